namespace PdfApp
{
    partial class AdvStampControl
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
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            this.ddAlignX = new Telerik.WinControls.UI.RadDropDownList();
            this.ddAlignY = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.tbPages = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.tbText = new Telerik.WinControls.UI.RadTextBox();
            this.seFontSize = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.seAlpha = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.seRotate = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.ddlpageSequenceType = new Telerik.WinControls.UI.RadDropDownList();
            this.menuNavigation1 = new PdfApp.MenuNavigation();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ddAlignX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAlignY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seAlpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seRotate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlpageSequenceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
            this.SuspendLayout();
            // 
            // ddAlignX
            // 
            this.ddAlignX.DropDownHeight = 159;
            this.ddAlignX.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddAlignX.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddAlignX.Location = new System.Drawing.Point(137, 92);
            this.ddAlignX.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ddAlignX.Name = "ddAlignX";
            // 
            // 
            // 
            this.ddAlignX.RootElement.AutoSize = false;
            this.ddAlignX.RootElement.ZIndex = 9999;
            this.ddAlignX.Size = new System.Drawing.Size(98, 20);
            this.ddAlignX.TabIndex = 1;
            this.ddAlignX.ThemeName = "VisualStudio2012Dark";
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.ddAlignX.GetChildAt(0))).DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.ddAlignX.GetChildAt(0))).Font = new System.Drawing.Font("Segoe UI", 8.25F);
            // 
            // ddAlignY
            // 
            this.ddAlignY.DropDownHeight = 159;
            this.ddAlignY.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddAlignY.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddAlignY.Location = new System.Drawing.Point(469, 92);
            this.ddAlignY.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ddAlignY.Name = "ddAlignY";
            // 
            // 
            // 
            this.ddAlignY.RootElement.AutoSize = false;
            this.ddAlignY.RootElement.ZIndex = 9999;
            this.ddAlignY.Size = new System.Drawing.Size(98, 20);
            this.ddAlignY.TabIndex = 3;
            this.ddAlignY.ThemeName = "VisualStudio2012Dark";
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.ddAlignY.GetChildAt(0))).DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.ddAlignY.GetChildAt(0))).Font = new System.Drawing.Font("Segoe UI", 8.25F);
            // 
            // radLabel1
            // 
            this.radLabel1.ForeColor = System.Drawing.Color.White;
            this.radLabel1.Location = new System.Drawing.Point(32, 20);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(27, 18);
            this.radLabel1.TabIndex = 2;
            this.radLabel1.Text = "Text";
            // 
            // radLabel2
            // 
            this.radLabel2.ForeColor = System.Drawing.Color.White;
            this.radLabel2.Location = new System.Drawing.Point(32, 58);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(82, 18);
            this.radLabel2.TabIndex = 3;
            this.radLabel2.Text = "Page Sequence";
            // 
            // tbPages
            // 
            this.tbPages.Location = new System.Drawing.Point(219, 55);
            this.tbPages.Name = "tbPages";
            this.tbPages.Size = new System.Drawing.Size(111, 20);
            this.tbPages.TabIndex = 4;
            this.tbPages.ThemeName = "VisualStudio2012Dark";
            this.tbPages.Visible = false;
            // 
            // radLabel3
            // 
            this.radLabel3.ForeColor = System.Drawing.Color.White;
            this.radLabel3.Location = new System.Drawing.Point(32, 95);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(87, 18);
            this.radLabel3.TabIndex = 5;
            this.radLabel3.Text = "Horizontal Align";
            // 
            // radLabel4
            // 
            this.radLabel4.ForeColor = System.Drawing.Color.White;
            this.radLabel4.Location = new System.Drawing.Point(374, 95);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(72, 18);
            this.radLabel4.TabIndex = 6;
            this.radLabel4.Text = "Vertical Align";
            // 
            // tbText
            // 
            this.tbText.Location = new System.Drawing.Point(137, 17);
            this.tbText.Name = "tbText";
            this.tbText.Size = new System.Drawing.Size(217, 20);
            this.tbText.TabIndex = 0;
            this.tbText.ThemeName = "VisualStudio2012Dark";
            // 
            // seFontSize
            // 
            this.seFontSize.Location = new System.Drawing.Point(469, 17);
            this.seFontSize.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.seFontSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seFontSize.Name = "seFontSize";
            this.seFontSize.NullableValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.seFontSize.Size = new System.Drawing.Size(64, 20);
            this.seFontSize.TabIndex = 2;
            this.seFontSize.ThemeName = "VisualStudio2012Dark";
            this.seFontSize.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // radLabel5
            // 
            this.radLabel5.ForeColor = System.Drawing.Color.White;
            this.radLabel5.Location = new System.Drawing.Point(394, 20);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(52, 18);
            this.radLabel5.TabIndex = 8;
            this.radLabel5.Text = "Font Size";
            // 
            // seAlpha
            // 
            this.seAlpha.DecimalPlaces = 2;
            this.seAlpha.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.seAlpha.Location = new System.Drawing.Point(137, 125);
            this.seAlpha.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seAlpha.Name = "seAlpha";
            this.seAlpha.Size = new System.Drawing.Size(64, 20);
            this.seAlpha.TabIndex = 10;
            this.seAlpha.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel6
            // 
            this.radLabel6.ForeColor = System.Drawing.Color.White;
            this.radLabel6.Location = new System.Drawing.Point(32, 128);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(44, 18);
            this.radLabel6.TabIndex = 11;
            this.radLabel6.Text = "Opacity";
            this.radLabel6.ThemeName = "VisualStudio2012Dark";
            // 
            // radPanel1
            // 
            this.radPanel1.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.radPanel1.Controls.Add(this.seRotate);
            this.radPanel1.Controls.Add(this.radLabel7);
            this.radPanel1.Controls.Add(this.ddlpageSequenceType);
            this.radPanel1.Controls.Add(this.radLabel1);
            this.radPanel1.Controls.Add(this.radLabel6);
            this.radPanel1.Controls.Add(this.ddAlignX);
            this.radPanel1.Controls.Add(this.seAlpha);
            this.radPanel1.Controls.Add(this.ddAlignY);
            this.radPanel1.Controls.Add(this.radLabel5);
            this.radPanel1.Controls.Add(this.radLabel2);
            this.radPanel1.Controls.Add(this.seFontSize);
            this.radPanel1.Controls.Add(this.tbPages);
            this.radPanel1.Controls.Add(this.tbText);
            this.radPanel1.Controls.Add(this.radLabel3);
            this.radPanel1.Controls.Add(this.radLabel4);
            this.radPanel1.Location = new System.Drawing.Point(0, 0);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(586, 168);
            this.radPanel1.TabIndex = 5;
            this.radPanel1.ThemeName = "VisualStudio2012Dark";
            // 
            // seRotate
            // 
            this.seRotate.Location = new System.Drawing.Point(469, 55);
            this.seRotate.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.seRotate.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.seRotate.Name = "seRotate";
            this.seRotate.Size = new System.Drawing.Size(64, 20);
            this.seRotate.TabIndex = 14;
            this.seRotate.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel7
            // 
            this.radLabel7.ForeColor = System.Drawing.Color.White;
            this.radLabel7.Location = new System.Drawing.Point(407, 58);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(39, 18);
            this.radLabel7.TabIndex = 13;
            this.radLabel7.Text = "Rotate";
            // 
            // ddlpageSequenceType
            // 
            this.ddlpageSequenceType.DropDownHeight = 159;
            this.ddlpageSequenceType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlpageSequenceType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            radListDataItem1.Text = "All";
            radListDataItem2.Text = "Custom";
            this.ddlpageSequenceType.Items.Add(radListDataItem1);
            this.ddlpageSequenceType.Items.Add(radListDataItem2);
            this.ddlpageSequenceType.Location = new System.Drawing.Point(137, 55);
            this.ddlpageSequenceType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ddlpageSequenceType.Name = "ddlpageSequenceType";
            // 
            // 
            // 
            this.ddlpageSequenceType.RootElement.AutoSize = false;
            this.ddlpageSequenceType.RootElement.ZIndex = 9999;
            this.ddlpageSequenceType.Size = new System.Drawing.Size(64, 20);
            this.ddlpageSequenceType.TabIndex = 12;
            this.ddlpageSequenceType.ThemeName = "VisualStudio2012Dark";
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.ddlpageSequenceType.GetChildAt(0))).DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.ddlpageSequenceType.GetChildAt(0))).Font = new System.Drawing.Font("Segoe UI", 8.25F);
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
            this.radPanel2.Location = new System.Drawing.Point(0, 169);
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(586, 284);
            this.radPanel2.TabIndex = 21;
            this.radPanel2.ThemeName = "VisualStudio2012Dark";
            // 
            // AdvStampControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.Controls.Add(this.menuNavigation1);
            this.Controls.Add(this.radPanel1);
            this.Controls.Add(this.radPanel2);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "AdvStampControl";
            this.Size = new System.Drawing.Size(621, 617);
            ((System.ComponentModel.ISupportInitialize)(this.ddAlignX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAlignY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seAlpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seRotate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlpageSequenceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadDropDownList ddAlignX;
        private Telerik.WinControls.UI.RadDropDownList ddAlignY;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadTextBox tbPages;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadTextBox tbText;
        private Telerik.WinControls.UI.RadSpinEditor seFontSize;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadSpinEditor seAlpha;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private MenuNavigation menuNavigation1;
        private Telerik.WinControls.UI.RadDropDownList ddlpageSequenceType;
        private Telerik.WinControls.UI.RadSpinEditor seRotate;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadPanel radPanel2;
    }
}
