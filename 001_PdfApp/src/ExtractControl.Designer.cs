namespace PdfApp
{
    partial class ExtractControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbExtractPage = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btSave = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.tbExtractPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btSave)).BeginInit();
            this.SuspendLayout();
            // 
            // tbExtractPage
            // 
            this.tbExtractPage.Location = new System.Drawing.Point(105, 22);
            this.tbExtractPage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbExtractPage.Name = "tbExtractPage";
            this.tbExtractPage.RootElement.ControlBounds = new System.Drawing.Rectangle(105, 22, 100, 20);
            this.tbExtractPage.RootElement.StretchVertically = true;
            this.tbExtractPage.Size = new System.Drawing.Size(158, 28);
            this.tbExtractPage.TabIndex = 14;
            this.tbExtractPage.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel5
            // 
            this.radLabel5.ForeColor = System.Drawing.Color.White;
            this.radLabel5.Location = new System.Drawing.Point(40, 27);
            this.radLabel5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.RootElement.ControlBounds = new System.Drawing.Rectangle(40, 27, 100, 18);
            this.radLabel5.Size = new System.Drawing.Size(36, 18);
            this.radLabel5.TabIndex = 13;
            this.radLabel5.Text = "Pages";
            this.radLabel5.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel1
            // 
            this.radLabel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radLabel1.Location = new System.Drawing.Point(50, 50);
            this.radLabel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.RootElement.ControlBounds = new System.Drawing.Rectangle(50, 50, 100, 18);
            this.radLabel1.Size = new System.Drawing.Size(36, 18);
            this.radLabel1.TabIndex = 13;
            this.radLabel1.Text = "enter page number";
            this.radLabel1.ThemeName = "VisualStudio2012Dark";
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(306, 24);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(85, 24);
            this.btSave.TabIndex = 15;
            this.btSave.Text = "Save";
            this.btSave.ThemeName = "VisualStudio2012Dark";
            this.btSave.Visible = false;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // ExtractControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.tbExtractPage);
            this.Controls.Add(this.radLabel5);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "ExtractControl";
            this.Size = new System.Drawing.Size(780, 106);
            ((System.ComponentModel.ISupportInitialize)(this.tbExtractPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btSave)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadTextBox tbExtractPage;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private Telerik.WinControls.UI.RadButton btSave;
    }
}
