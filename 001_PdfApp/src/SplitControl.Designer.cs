namespace PdfApp
{
    partial class SplitControl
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
            Telerik.WinControls.UI.RadListDataItem radListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.ddSplitType = new Telerik.WinControls.UI.RadDropDownList();
            this.btnSave = new Telerik.WinControls.UI.RadButton();
            this.tbSequence = new Telerik.WinControls.UI.RadTextBox();
            this.sePageNo = new Telerik.WinControls.UI.RadSpinEditor();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddSplitType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSequence)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sePageNo)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.ForeColor = System.Drawing.Color.White;
            this.radLabel1.Location = new System.Drawing.Point(43, 47);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(55, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Split Type";
            // 
            // ddSplitType
            // 
            this.ddSplitType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            radListDataItem1.Text = "Split After Page";
            radListDataItem2.Text = "Recurring";
            radListDataItem3.Text = "Sequence";
            this.ddSplitType.Items.Add(radListDataItem1);
            this.ddSplitType.Items.Add(radListDataItem2);
            this.ddSplitType.Items.Add(radListDataItem3);
            this.ddSplitType.Location = new System.Drawing.Point(105, 44);
            this.ddSplitType.Name = "ddSplitType";
            this.ddSplitType.Size = new System.Drawing.Size(159, 24);
            this.ddSplitType.TabIndex = 1;
            this.ddSplitType.ThemeName = "VisualStudio2012Dark";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(504, 44);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(77, 24);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.ThemeName = "VisualStudio2012Dark";
            this.btnSave.Visible = false;
            // 
            // tbSequence
            // 
            this.tbSequence.Location = new System.Drawing.Point(283, 44);
            this.tbSequence.Name = "tbSequence";
            this.tbSequence.Size = new System.Drawing.Size(166, 24);
            this.tbSequence.TabIndex = 3;
            this.tbSequence.Text = "1";
            this.tbSequence.ThemeName = "VisualStudio2012Dark";
            // 
            // sePageNo
            // 
            this.sePageNo.Location = new System.Drawing.Point(283, 44);
            this.sePageNo.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.sePageNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sePageNo.Name = "sePageNo";
            this.sePageNo.NullableValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sePageNo.Size = new System.Drawing.Size(166, 24);
            this.sePageNo.TabIndex = 4;
            this.sePageNo.ThemeName = "VisualStudio2012Dark";
            this.sePageNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sePageNo.Visible = false;
            // 
            // SplitControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Controls.Add(this.sePageNo);
            this.Controls.Add(this.tbSequence);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.ddSplitType);
            this.Controls.Add(this.radLabel1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "SplitControl";
            this.Size = new System.Drawing.Size(780, 106);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddSplitType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSequence)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sePageNo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadDropDownList ddSplitType;
        private Telerik.WinControls.UI.RadButton btnSave;
        private Telerik.WinControls.UI.RadTextBox tbSequence;
        private Telerik.WinControls.UI.RadSpinEditor sePageNo;
    }
}
