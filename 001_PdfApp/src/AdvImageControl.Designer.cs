namespace PdfApp
{
    partial class AdvImageControl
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

        private void InitializeComponent()
        {
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.ddImageFormat = new Telerik.WinControls.UI.RadDropDownList();
            this.tbPages = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.seWidth = new Telerik.WinControls.UI.RadSpinEditor();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.menuNavigation1 = new PdfApp.MenuNavigation();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddImageFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.ForeColor = System.Drawing.Color.White;
            this.radLabel1.Location = new System.Drawing.Point(38, 65);
            this.radLabel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(36, 18);
            this.radLabel1.TabIndex = 1;
            this.radLabel1.Text = "Width";
            this.radLabel1.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel2
            // 
            this.radLabel2.ForeColor = System.Drawing.Color.White;
            this.radLabel2.Location = new System.Drawing.Point(38, 22);
            this.radLabel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(76, 18);
            this.radLabel2.TabIndex = 1;
            this.radLabel2.Text = "Image Format";
            this.radLabel2.ThemeName = "VisualStudio2012Dark";
            // 
            // ddImageFormat
            // 
            this.ddImageFormat.DropDownHeight = 159;
            this.ddImageFormat.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddImageFormat.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddImageFormat.Location = new System.Drawing.Point(126, 19);
            this.ddImageFormat.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ddImageFormat.Name = "ddImageFormat";
            this.ddImageFormat.RootElement.AutoSize = false;
            this.ddImageFormat.RootElement.ZIndex = 9999;
            this.ddImageFormat.Size = new System.Drawing.Size(120, 20);
            this.ddImageFormat.TabIndex = 1;
            this.ddImageFormat.ThemeName = "VisualStudio2012Dark";
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.ddImageFormat.GetChildAt(0))).DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.ddImageFormat.GetChildAt(0))).Font = new System.Drawing.Font("Segoe UI", 8.25F);
            // 
            // tbPages
            // 
            this.tbPages.Location = new System.Drawing.Point(417, 19);
            this.tbPages.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbPages.Name = "tbPages";
            this.tbPages.Size = new System.Drawing.Size(120, 20);
            this.tbPages.TabIndex = 0;
            this.tbPages.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel3
            // 
            this.radLabel3.ForeColor = System.Drawing.Color.White;
            this.radLabel3.Location = new System.Drawing.Point(353, 22);
            this.radLabel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(36, 18);
            this.radLabel3.TabIndex = 1;
            this.radLabel3.Text = "Pages";
            this.radLabel3.ThemeName = "VisualStudio2012Dark";
            // 
            // seWidth
            // 
            this.seWidth.Location = new System.Drawing.Point(126, 62);
            this.seWidth.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.seWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.seWidth.Name = "seWidth";
            this.seWidth.NullableValue = new decimal(new int[] { 1000, 0, 0, 0 });
            this.seWidth.Size = new System.Drawing.Size(120, 20);
            this.seWidth.TabIndex = 2;
            this.seWidth.ThemeName = "VisualStudio2012Dark";
            this.seWidth.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // radPanel1
            // 
            this.radPanel1.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.radPanel1.Controls.Add(this.radLabel2);
            this.radPanel1.Controls.Add(this.seWidth);
            this.radPanel1.Controls.Add(this.radLabel1);
            this.radPanel1.Controls.Add(this.ddImageFormat);
            this.radPanel1.Controls.Add(this.tbPages);
            this.radPanel1.Controls.Add(this.radLabel3);
            this.radPanel1.Location = new System.Drawing.Point(0, 0);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(586, 106);
            this.radPanel1.TabIndex = 13;
            this.radPanel1.ThemeName = "VisualStudio2012Dark";
            // 
            // menuNavigation1
            // 
            this.menuNavigation1.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.menuNavigation1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuNavigation1.Location = new System.Drawing.Point(339, 409);
            this.menuNavigation1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.menuNavigation1.Name = "menuNavigation1";
            this.menuNavigation1.Size = new System.Drawing.Size(244, 39);
            this.menuNavigation1.TabIndex = 19;
            // 
            // radPanel2
            // 
            this.radPanel2.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.radPanel2.ForeColor = System.Drawing.Color.Black;
            this.radPanel2.Location = new System.Drawing.Point(0, 107);
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(586, 346);
            this.radPanel2.TabIndex = 21;
            this.radPanel2.ThemeName = "VisualStudio2012Dark";
            // 
            // AdvImageControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.Controls.Add(this.menuNavigation1);
            this.Controls.Add(this.radPanel1);
            this.Controls.Add(this.radPanel2);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "AdvImageControl";
            this.Size = new System.Drawing.Size(621, 617);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddImageFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadDropDownList ddImageFormat;
        private Telerik.WinControls.UI.RadTextBox tbPages;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadSpinEditor seWidth;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private MenuNavigation menuNavigation1;
        private Telerik.WinControls.UI.RadPanel radPanel2;
    }
}
