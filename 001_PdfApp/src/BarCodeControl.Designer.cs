namespace PdfApp
{
    partial class BarCodeControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.cddlBarCodeTypes = new Telerik.WinControls.UI.RadCheckedDropDownList();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cddlBarCodeTypes)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.ForeColor = System.Drawing.Color.White;
            this.radLabel1.Location = new System.Drawing.Point(39, 24);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(80, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Barcode Types";
            this.radLabel1.ThemeName = "VisualStudio2012Dark";
            // 
            // cddlBarCodeTypes
            // 
            this.cddlBarCodeTypes.DropDownAnimationEnabled = false;
            this.cddlBarCodeTypes.Location = new System.Drawing.Point(126, 24);
            this.cddlBarCodeTypes.Name = "cddlBarCodeTypes";
            this.cddlBarCodeTypes.Size = new System.Drawing.Size(250, 20);
            this.cddlBarCodeTypes.TabIndex = 1;
            this.cddlBarCodeTypes.ThemeName = "VisualStudio2012Dark";
            // 
            // BarCodeControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.Controls.Add(this.cddlBarCodeTypes);
            this.Controls.Add(this.radLabel1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "BarCodeControl";
            this.Size = new System.Drawing.Size(780, 106);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cddlBarCodeTypes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadCheckedDropDownList cddlBarCodeTypes;
    }
}
