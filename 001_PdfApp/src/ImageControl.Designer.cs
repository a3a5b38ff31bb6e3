namespace PdfApp
{
    partial class ImageControl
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
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.ddImageFormat = new Telerik.WinControls.UI.RadDropDownList();
            this.tbPages = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.seWidth = new Telerik.WinControls.UI.RadSpinEditor();
            this.btSave = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddImageFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btSave)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.ForeColor = System.Drawing.Color.White;
            this.radLabel1.Location = new System.Drawing.Point(34, 59);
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
            this.radLabel2.Location = new System.Drawing.Point(34, 21);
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
            this.ddImageFormat.Location = new System.Drawing.Point(128, 18);
            this.ddImageFormat.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ddImageFormat.Name = "ddImageFormat";
            this.ddImageFormat.RootElement.AutoSize = false;
            this.ddImageFormat.RootElement.ZIndex = 9999;
            this.ddImageFormat.Size = new System.Drawing.Size(120, 24);
            this.ddImageFormat.TabIndex = 1;
            this.ddImageFormat.ThemeName = "VisualStudio2012Dark";
            // 
            // 
            // 
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.ddImageFormat.GetChildAt(0))).DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.ddImageFormat.GetChildAt(0))).Font = new System.Drawing.Font("Segoe UI", 8.25F);
            // 
            // tbPages
            // 
            this.tbPages.Location = new System.Drawing.Point(363, 18);
            this.tbPages.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbPages.Name = "tbPages";
            this.tbPages.Size = new System.Drawing.Size(120, 24);
            this.tbPages.TabIndex = 0;
            this.tbPages.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel3
            // 
            this.radLabel3.ForeColor = System.Drawing.Color.White;
            this.radLabel3.Location = new System.Drawing.Point(319, 21);
            this.radLabel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(36, 18);
            this.radLabel3.TabIndex = 1;
            this.radLabel3.Text = "Pages";
            this.radLabel3.ThemeName = "VisualStudio2012Dark";
            // 
            // seWidth
            // 
            this.seWidth.Location = new System.Drawing.Point(128, 56);
            this.seWidth.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.seWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seWidth.Name = "seWidth";
            this.seWidth.NullableValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.seWidth.Size = new System.Drawing.Size(120, 24);
            this.seWidth.TabIndex = 2;
            this.seWidth.ThemeName = "VisualStudio2012Dark";
            this.seWidth.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(414, 59);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(69, 24);
            this.btSave.TabIndex = 3;
            this.btSave.Text = "Save";
            this.btSave.ThemeName = "VisualStudio2012Dark";
            this.btSave.Visible = false;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // ImageControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.seWidth);
            this.Controls.Add(this.ddImageFormat);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.radLabel3);
            this.Controls.Add(this.tbPages);
            this.Controls.Add(this.radLabel1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "ImageControl";
            this.Size = new System.Drawing.Size(780, 106);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddImageFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btSave)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadDropDownList ddImageFormat;
        private Telerik.WinControls.UI.RadTextBox tbPages;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadSpinEditor seWidth;
        private Telerik.WinControls.UI.RadButton btSave;
    }
}
