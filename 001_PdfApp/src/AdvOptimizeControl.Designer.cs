namespace PdfApp
{
    partial class AdvOptimizeControl
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.chkUseProfile = new Telerik.WinControls.UI.RadCheckBox();
            this.cbOptimizeProfile = new Telerik.WinControls.UI.RadDropDownList();
            this.chkSubsetFonts = new Telerik.WinControls.UI.RadCheckBox();
            this.chkRemoveReduantObjects = new Telerik.WinControls.UI.RadCheckBox();
            this.chkOptimizeResources = new Telerik.WinControls.UI.RadCheckBox();
            this.chkMergeEmbeddedFonts = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.tbThresholdDPI = new Telerik.WinControls.UI.RadTextBox();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.menuNavigation1 = new PdfApp.MenuNavigation();
            this.visualStudio2012DarkTheme = new Telerik.WinControls.Themes.VisualStudio2012DarkTheme();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOptimizeProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSubsetFonts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveReduantObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOptimizeResources)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMergeEmbeddedFonts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbThresholdDPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
            this.SuspendLayout();
            // 
            // radPanel1
            // 
            this.radPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.radPanel1.Controls.Add(this.chkUseProfile);
            this.radPanel1.Controls.Add(this.cbOptimizeProfile);
            this.radPanel1.Controls.Add(this.chkSubsetFonts);
            this.radPanel1.Controls.Add(this.chkRemoveReduantObjects);
            this.radPanel1.Controls.Add(this.chkOptimizeResources);
            this.radPanel1.Controls.Add(this.chkMergeEmbeddedFonts);
            this.radPanel1.Controls.Add(this.radLabel1);
            this.radPanel1.Controls.Add(this.tbThresholdDPI);
            this.radPanel1.Location = new System.Drawing.Point(0, 0);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(586, 169);
            this.radPanel1.TabIndex = 13;
            this.radPanel1.ThemeName = "VisualStudio2012Dark";
            // 
            // chkUseProfile
            // 
            this.chkUseProfile.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.chkUseProfile.ForeColor = System.Drawing.Color.White;
            this.chkUseProfile.Location = new System.Drawing.Point(24, 14);
            this.chkUseProfile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkUseProfile.Name = "chkUseProfile";
            this.chkUseProfile.Size = new System.Drawing.Size(80, 18);
            this.chkUseProfile.TabIndex = 0;
            this.chkUseProfile.Text = "Use Profile";
            this.chkUseProfile.ThemeName = "VisualStudio2012Dark";
            // 
            // cbOptimizeProfile
            // 
            this.cbOptimizeProfile.DropDownAnimationEnabled = false;
            this.cbOptimizeProfile.DropDownHeight = 159;
            this.cbOptimizeProfile.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbOptimizeProfile.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cbOptimizeProfile.Location = new System.Drawing.Point(130, 12);
            this.cbOptimizeProfile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbOptimizeProfile.Name = "cbOptimizeProfile";
            this.cbOptimizeProfile.Size = new System.Drawing.Size(150, 20);
            this.cbOptimizeProfile.TabIndex = 1;
            this.cbOptimizeProfile.ThemeName = "VisualStudio2012Dark";
            // 
            // chkSubsetFonts
            // 
            this.chkSubsetFonts.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.chkSubsetFonts.ForeColor = System.Drawing.Color.White;
            this.chkSubsetFonts.Location = new System.Drawing.Point(24, 46);
            this.chkSubsetFonts.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkSubsetFonts.Name = "chkSubsetFonts";
            this.chkSubsetFonts.Size = new System.Drawing.Size(150, 18);
            this.chkSubsetFonts.TabIndex = 2;
            this.chkSubsetFonts.Text = "Subset Fonts";
            this.chkSubsetFonts.ThemeName = "VisualStudio2012Dark";
            // 
            // chkRemoveReduantObjects
            // 
            this.chkRemoveReduantObjects.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.chkRemoveReduantObjects.ForeColor = System.Drawing.Color.White;
            this.chkRemoveReduantObjects.Location = new System.Drawing.Point(24, 74);
            this.chkRemoveReduantObjects.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkRemoveReduantObjects.Name = "chkRemoveReduantObjects";
            this.chkRemoveReduantObjects.Size = new System.Drawing.Size(170, 18);
            this.chkRemoveReduantObjects.TabIndex = 3;
            this.chkRemoveReduantObjects.Text = "Remove Redundant Objects";
            this.chkRemoveReduantObjects.ThemeName = "VisualStudio2012Dark";
            // 
            // chkOptimizeResources
            // 
            this.chkOptimizeResources.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.chkOptimizeResources.ForeColor = System.Drawing.Color.White;
            this.chkOptimizeResources.Location = new System.Drawing.Point(210, 46);
            this.chkOptimizeResources.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkOptimizeResources.Name = "chkOptimizeResources";
            this.chkOptimizeResources.Size = new System.Drawing.Size(150, 18);
            this.chkOptimizeResources.TabIndex = 4;
            this.chkOptimizeResources.Text = "Optimize Resources";
            this.chkOptimizeResources.ThemeName = "VisualStudio2012Dark";
            // 
            // chkMergeEmbeddedFonts
            // 
            this.chkMergeEmbeddedFonts.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.chkMergeEmbeddedFonts.ForeColor = System.Drawing.Color.White;
            this.chkMergeEmbeddedFonts.Location = new System.Drawing.Point(210, 74);
            this.chkMergeEmbeddedFonts.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkMergeEmbeddedFonts.Name = "chkMergeEmbeddedFonts";
            this.chkMergeEmbeddedFonts.Size = new System.Drawing.Size(150, 18);
            this.chkMergeEmbeddedFonts.TabIndex = 5;
            this.chkMergeEmbeddedFonts.Text = "Merge Embedded Fonts";
            this.chkMergeEmbeddedFonts.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel1
            // 
            this.radLabel1.ForeColor = System.Drawing.Color.White;
            this.radLabel1.Location = new System.Drawing.Point(390, 47);
            this.radLabel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.RootElement.ControlBounds = new System.Drawing.Rectangle(390, 47, 100, 18);
            this.radLabel1.Size = new System.Drawing.Size(80, 18);
            this.radLabel1.TabIndex = 6;
            this.radLabel1.Text = "Threshold DPI";
            this.radLabel1.ThemeName = "VisualStudio2012Dark";
            // 
            // tbThresholdDPI
            // 
            this.tbThresholdDPI.Location = new System.Drawing.Point(480, 45);
            this.tbThresholdDPI.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbThresholdDPI.Name = "tbThresholdDPI";
            this.tbThresholdDPI.RootElement.ControlBounds = new System.Drawing.Rectangle(480, 45, 100, 20);
            this.tbThresholdDPI.RootElement.StretchVertically = true;
            this.tbThresholdDPI.Size = new System.Drawing.Size(70, 20);
            this.tbThresholdDPI.TabIndex = 7;
            this.tbThresholdDPI.ThemeName = "VisualStudio2012Dark";
            // 
            // radPanel2
            // 
            this.radPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.radPanel2.ForeColor = System.Drawing.Color.Black;
            this.radPanel2.Location = new System.Drawing.Point(0, 170);
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(586, 283);
            this.radPanel2.TabIndex = 22;
            this.radPanel2.ThemeName = "VisualStudio2012Dark";
            // 
            // menuNavigation1
            // 
            this.menuNavigation1.BackColor = System.Drawing.Color.Black;
            this.menuNavigation1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuNavigation1.Location = new System.Drawing.Point(339, 409);
            this.menuNavigation1.Margin = new System.Windows.Forms.Padding(0);
            this.menuNavigation1.Name = "menuNavigation1";
            this.menuNavigation1.Size = new System.Drawing.Size(244, 39);
            this.menuNavigation1.TabIndex = 19;
            // 
            // AdvOptimizeControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.Controls.Add(this.menuNavigation1);
            this.Controls.Add(this.radPanel1);
            this.Controls.Add(this.radPanel2);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "AdvOptimizeControl";
            this.Size = new System.Drawing.Size(621, 617);
            this.Leave += new System.EventHandler(this.OptimizeControl_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOptimizeProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSubsetFonts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemoveReduantObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOptimizeResources)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMergeEmbeddedFonts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbThresholdDPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
