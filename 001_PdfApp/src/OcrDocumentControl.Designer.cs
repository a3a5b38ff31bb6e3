namespace PdfApp
{
    partial class OcrDocumentControl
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
            this.cbOutputType = new Telerik.WinControls.UI.RadDropDownList();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOutputType)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.ForeColor = System.Drawing.Color.White;
            this.radLabel1.Location = new System.Drawing.Point(54, 23);
            this.radLabel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.RootElement.ControlBounds = new System.Drawing.Rectangle(54, 23, 100, 18);
            this.radLabel1.Size = new System.Drawing.Size(70, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Output Type";
            this.radLabel1.ThemeName = "VisualStudio2012Dark";
            // 
            // cbOutputType
            // 
            this.cbOutputType.DropDownAnimationEnabled = false;
            this.cbOutputType.DropDownHeight = 159;
            this.cbOutputType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbOutputType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cbOutputType.Location = new System.Drawing.Point(184, 20);
            this.cbOutputType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbOutputType.Name = "cbOutputType";
            this.cbOutputType.Size = new System.Drawing.Size(188, 24);
            this.cbOutputType.TabIndex = 1;
            this.cbOutputType.ThemeName = "VisualStudio2012Dark";
            // 
            // OcrDocumentControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.cbOutputType);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "OcrDocumentControl";
            this.Size = new System.Drawing.Size(780, 106);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOutputType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadDropDownList cbOutputType;
    }
}
