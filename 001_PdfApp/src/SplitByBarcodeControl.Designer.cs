namespace PdfApp
{
    partial class SplitByBarcodeControl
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
            this.ddBarcodeFilter = new Telerik.WinControls.UI.RadDropDownList();
            this.ddBarcodeType = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.txtBarcodeString = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.ddBarcodePage = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddBarcodeFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddBarcodeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcodeString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddBarcodePage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.ForeColor = System.Drawing.Color.White;
            this.radLabel1.Location = new System.Drawing.Point(39, 24);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(75, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Barcode Filter";
            // 
            // ddBarcodeFilter
            // 
            this.ddBarcodeFilter.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddBarcodeFilter.Location = new System.Drawing.Point(126, 24);
            this.ddBarcodeFilter.Name = "ddBarcodeFilter";
            this.ddBarcodeFilter.Size = new System.Drawing.Size(189, 20);
            this.ddBarcodeFilter.TabIndex = 1;
            this.ddBarcodeFilter.ThemeName = "VisualStudio2012Dark";
            // 
            // ddBarcodeType
            // 
            this.ddBarcodeType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddBarcodeType.Location = new System.Drawing.Point(126, 60);
            this.ddBarcodeType.Name = "ddBarcodeType";
            this.ddBarcodeType.Size = new System.Drawing.Size(189, 20);
            this.ddBarcodeType.TabIndex = 4;
            this.ddBarcodeType.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel2
            // 
            this.radLabel2.ForeColor = System.Drawing.Color.White;
            this.radLabel2.Location = new System.Drawing.Point(39, 63);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(74, 18);
            this.radLabel2.TabIndex = 3;
            this.radLabel2.Text = "Barcode Type";
            // 
            // txtBarcodeString
            // 
            this.txtBarcodeString.Location = new System.Drawing.Point(445, 23);
            this.txtBarcodeString.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtBarcodeString.Name = "txtBarcodeString";
            // 
            // 
            // 
            this.txtBarcodeString.RootElement.ControlBounds = new System.Drawing.Rectangle(445, 23, 100, 20);
            this.txtBarcodeString.RootElement.StretchVertically = true;
            this.txtBarcodeString.Size = new System.Drawing.Size(189, 28);
            this.txtBarcodeString.TabIndex = 16;
            this.txtBarcodeString.ThemeName = "VisualStudio2012Dark";

            // 
            // radLabel5
            // 
            this.radLabel5.ForeColor = System.Drawing.Color.White;
            this.radLabel5.Location = new System.Drawing.Point(358, 28);
            this.radLabel5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel5.Name = "radLabel5";
            // 
            // 
            // 
            this.radLabel5.RootElement.ControlBounds = new System.Drawing.Rectangle(358, 28, 100, 18);
            this.radLabel5.Size = new System.Drawing.Size(80, 18);
            this.radLabel5.TabIndex = 15;
            this.radLabel5.Text = "Barcode String";
            this.radLabel5.ThemeName = "VisualStudio2012Dark";

            // 
            // ddBarcodePage
            // 
            this.ddBarcodePage.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddBarcodePage.Location = new System.Drawing.Point(445, 63);
            this.ddBarcodePage.Name = "ddBarcodePage";
            this.ddBarcodePage.Size = new System.Drawing.Size(189, 20);
            this.ddBarcodePage.TabIndex = 18;
            this.ddBarcodePage.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel3
            // 
            this.radLabel3.ForeColor = System.Drawing.Color.White;
            this.radLabel3.Location = new System.Drawing.Point(358, 66);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(78, 18);
            this.radLabel3.TabIndex = 17;
            this.radLabel3.Text = "Barcode Page ";
            // 
            // SplitByBarcodeControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Controls.Add(this.ddBarcodePage);
            this.Controls.Add(this.radLabel3);
            this.Controls.Add(this.txtBarcodeString);
            this.Controls.Add(this.radLabel5);
            this.Controls.Add(this.ddBarcodeType);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.ddBarcodeFilter);
            this.Controls.Add(this.radLabel1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "SplitByBarcodeControl";
            this.Size = new System.Drawing.Size(780, 106);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddBarcodeFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddBarcodeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcodeString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddBarcodePage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadDropDownList ddBarcodeFilter;
        private Telerik.WinControls.UI.RadDropDownList ddBarcodeType;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadTextBox txtBarcodeString;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadDropDownList ddBarcodePage;
        private Telerik.WinControls.UI.RadLabel radLabel3;
    }
}
