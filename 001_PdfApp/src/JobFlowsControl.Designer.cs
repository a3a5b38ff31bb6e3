namespace PdfApp
{
    partial class JobFlowsControl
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
            this.ddlJobFlows = new Telerik.WinControls.UI.RadDropDownList();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlJobFlows)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.ForeColor = System.Drawing.Color.White;
            this.radLabel1.Location = new System.Drawing.Point(54, 23);
            this.radLabel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(52, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Job Flow";
            this.radLabel1.ThemeName = "VisualStudio2012Dark";
            // 
            // ddlJobFlows
            // 
            this.ddlJobFlows.DropDownAnimationEnabled = false;
            this.ddlJobFlows.DropDownHeight = 159;
            this.ddlJobFlows.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlJobFlows.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddlJobFlows.Location = new System.Drawing.Point(184, 20);
            this.ddlJobFlows.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ddlJobFlows.Name = "ddlJobFlows";
            this.ddlJobFlows.Size = new System.Drawing.Size(250, 24);
            this.ddlJobFlows.TabIndex = 1;
            this.ddlJobFlows.ThemeName = "VisualStudio2012Dark";
            // 
            // JobFlowsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.ddlJobFlows);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "JobFlowsControl";
            this.Size = new System.Drawing.Size(780, 106);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlJobFlows)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadDropDownList ddlJobFlows;
    }
}
