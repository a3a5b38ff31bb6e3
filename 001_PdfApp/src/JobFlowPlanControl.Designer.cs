namespace PdfApp
{
    partial class JobFlowPlanControl
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.ddlJobFlow = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.cbCurrentMachine = new Telerik.WinControls.UI.RadCheckBox();
            this.txtMachineId = new Telerik.WinControls.UI.RadTextBox();
            this.ddlMachines = new Telerik.WinControls.UI.RadDropDownList();
            this.txtMachineName = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.txtSource = new Telerik.WinControls.UI.RadTextBox();
            this.btSourceFolder = new Telerik.WinControls.UI.RadButton();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.txtTarget = new Telerik.WinControls.UI.RadTextBox();
            this.btTargetFolder = new Telerik.WinControls.UI.RadButton();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.tbTrigger = new System.Windows.Forms.TextBox();
            this.toggleOnOff = new Telerik.WinControls.UI.RadToggleSwitch();
            this.tbJobFlowPlanId = new Telerik.WinControls.UI.RadTextBox();
            this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
            this.btSave = new Telerik.WinControls.UI.RadButton();
            this.btCancel = new Telerik.WinControls.UI.RadButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.visualStudio2012DarkTheme = new Telerik.WinControls.Themes.VisualStudio2012DarkTheme();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider2 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlJobFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCurrentMachine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMachineId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlMachines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMachineName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btSourceFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btTargetFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleOnOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbJobFlowPlanId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.ForeColor = System.Drawing.Color.White;
            this.radLabel1.Location = new System.Drawing.Point(20, 22);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(52, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Job Flow";
            this.radLabel1.ThemeName = "VisualStudio2012Dark";
            // 
            // ddlJobFlow
            // 
            this.ddlJobFlow.DropDownAnimationEnabled = false;
            this.ddlJobFlow.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlJobFlow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddlJobFlow.Location = new System.Drawing.Point(150, 20);
            this.ddlJobFlow.Name = "ddlJobFlow";
            this.ddlJobFlow.Size = new System.Drawing.Size(250, 24);
            this.ddlJobFlow.TabIndex = 1;
            this.ddlJobFlow.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel2
            // 
            this.radLabel2.ForeColor = System.Drawing.Color.White;
            this.radLabel2.Location = new System.Drawing.Point(20, 57);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(50, 18);
            this.radLabel2.TabIndex = 2;
            this.radLabel2.Text = "Machine";
            this.radLabel2.ThemeName = "VisualStudio2012Dark";
            // 
            // cbCurrentMachine
            // 
            this.cbCurrentMachine.ForeColor = System.Drawing.Color.White;
            this.cbCurrentMachine.Location = new System.Drawing.Point(150, 58);
            this.cbCurrentMachine.Name = "cbCurrentMachine";
            this.cbCurrentMachine.Size = new System.Drawing.Size(110, 18);
            this.cbCurrentMachine.TabIndex = 3;
            this.cbCurrentMachine.Text = "Current Machine";
            this.cbCurrentMachine.ThemeName = "VisualStudio2012Dark";
            this.cbCurrentMachine.CheckStateChanged += new System.EventHandler(this.cbCurrentMachine_CheckStateChanged);
            // 
            // txtMachineId
            // 
            this.txtMachineId.Location = new System.Drawing.Point(280, 55);
            this.txtMachineId.Name = "txtMachineId";
            this.txtMachineId.ReadOnly = true;
            this.txtMachineId.Size = new System.Drawing.Size(300, 24);
            this.txtMachineId.TabIndex = 4;
            this.txtMachineId.ThemeName = "VisualStudio2012Dark";
            // 
            // ddlMachines
            // 
            this.ddlMachines.DropDownAnimationEnabled = false;
            this.ddlMachines.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlMachines.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddlMachines.Location = new System.Drawing.Point(280, 55);
            this.ddlMachines.Name = "ddlMachines";
            this.ddlMachines.Size = new System.Drawing.Size(300, 24);
            this.ddlMachines.TabIndex = 5;
            this.ddlMachines.ThemeName = "VisualStudio2012Dark";
            this.ddlMachines.Visible = false;
            // 
            // txtMachineName
            // 
            this.txtMachineName.Location = new System.Drawing.Point(280, 90);
            this.txtMachineName.Name = "txtMachineName";
            this.txtMachineName.ReadOnly = true;
            this.txtMachineName.Size = new System.Drawing.Size(300, 24);
            this.txtMachineName.TabIndex = 6;
            this.txtMachineName.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel3
            // 
            this.radLabel3.ForeColor = System.Drawing.Color.White;
            this.radLabel3.Location = new System.Drawing.Point(20, 127);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(74, 18);
            this.radLabel3.TabIndex = 7;
            this.radLabel3.Text = "Source Folder";
            this.radLabel3.ThemeName = "VisualStudio2012Dark";
            // 
            // txtSource
            // 
            this.txtSource.Location = new System.Drawing.Point(150, 125);
            this.txtSource.Name = "txtSource";
            this.txtSource.Size = new System.Drawing.Size(400, 24);
            this.txtSource.TabIndex = 8;
            this.txtSource.ThemeName = "VisualStudio2012Dark";
            // 
            // btSourceFolder
            // 
            this.btSourceFolder.Location = new System.Drawing.Point(560, 125);
            this.btSourceFolder.Name = "btSourceFolder";
            this.btSourceFolder.Size = new System.Drawing.Size(30, 24);
            this.btSourceFolder.TabIndex = 9;
            this.btSourceFolder.Text = "...";
            this.btSourceFolder.ThemeName = "VisualStudio2012Dark";
            this.btSourceFolder.Click += new System.EventHandler(this.btSourceFolder_Click);
            // 
            // radLabel4
            // 
            this.radLabel4.ForeColor = System.Drawing.Color.White;
            this.radLabel4.Location = new System.Drawing.Point(20, 162);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(72, 18);
            this.radLabel4.TabIndex = 10;
            this.radLabel4.Text = "Target Folder";
            this.radLabel4.ThemeName = "VisualStudio2012Dark";
            // 
            // txtTarget
            // 
            this.txtTarget.Location = new System.Drawing.Point(150, 160);
            this.txtTarget.Name = "txtTarget";
            this.txtTarget.Size = new System.Drawing.Size(400, 24);
            this.txtTarget.TabIndex = 11;
            this.txtTarget.ThemeName = "VisualStudio2012Dark";
            // 
            // btTargetFolder
            // 
            this.btTargetFolder.Location = new System.Drawing.Point(560, 160);
            this.btTargetFolder.Name = "btTargetFolder";
            this.btTargetFolder.Size = new System.Drawing.Size(30, 24);
            this.btTargetFolder.TabIndex = 12;
            this.btTargetFolder.Text = "...";
            this.btTargetFolder.ThemeName = "VisualStudio2012Dark";
            this.btTargetFolder.Click += new System.EventHandler(this.btTargetFolder_Click);
            // 
            // radLabel5
            // 
            this.radLabel5.ForeColor = System.Drawing.Color.White;
            this.radLabel5.Location = new System.Drawing.Point(20, 197);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(43, 18);
            this.radLabel5.TabIndex = 13;
            this.radLabel5.Text = "Trigger";
            this.radLabel5.ThemeName = "VisualStudio2012Dark";
            // 
            // tbTrigger
            // 
            this.tbTrigger.Location = new System.Drawing.Point(150, 195);
            this.tbTrigger.Name = "tbTrigger";
            this.tbTrigger.Size = new System.Drawing.Size(250, 22);
            this.tbTrigger.TabIndex = 14;
            // 
            // toggleOnOff
            // 
            this.toggleOnOff.Location = new System.Drawing.Point(420, 194);
            this.toggleOnOff.Name = "toggleOnOff";
            this.toggleOnOff.OffText = "Disabled";
            this.toggleOnOff.OnText = "Enabled";
            this.toggleOnOff.Size = new System.Drawing.Size(90, 24);
            this.toggleOnOff.TabIndex = 15;
            this.toggleOnOff.ThemeName = "VisualStudio2012Dark";
            // 
            // tbJobFlowPlanId
            // 
            this.tbJobFlowPlanId.Location = new System.Drawing.Point(520, 20);
            this.tbJobFlowPlanId.Name = "tbJobFlowPlanId";
            this.tbJobFlowPlanId.ReadOnly = true;
            this.tbJobFlowPlanId.Size = new System.Drawing.Size(60, 24);
            this.tbJobFlowPlanId.TabIndex = 16;
            this.tbJobFlowPlanId.ThemeName = "VisualStudio2012Dark";
            this.tbJobFlowPlanId.Visible = false;
            // 
            // radTextBox1
            // 
            this.radTextBox1.Location = new System.Drawing.Point(520, 90);
            this.radTextBox1.Name = "radTextBox1";
            this.radTextBox1.Size = new System.Drawing.Size(60, 24);
            this.radTextBox1.TabIndex = 17;
            this.radTextBox1.ThemeName = "VisualStudio2012Dark";
            this.radTextBox1.Visible = false;
            // 
            // btSave
            // 
            this.btSave.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btSave.Location = new System.Drawing.Point(273, 249);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(76, 28);
            this.btSave.TabIndex = 18;
            this.btSave.Text = "Save";
            this.btSave.ThemeName = "VisualStudio2012Dark";
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btCancel
            // 
            this.btCancel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btCancel.Location = new System.Drawing.Point(366, 249);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(76, 28);
            this.btCancel.TabIndex = 19;
            this.btCancel.Text = "Cancel";
            this.btCancel.ThemeName = "VisualStudio2012Dark";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // errorProvider2
            // 
            this.errorProvider2.ContainerControl = this;
            // 
            // JobFlowPlanControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.radTextBox1);
            this.Controls.Add(this.tbJobFlowPlanId);
            this.Controls.Add(this.toggleOnOff);
            this.Controls.Add(this.tbTrigger);
            this.Controls.Add(this.radLabel5);
            this.Controls.Add(this.btTargetFolder);
            this.Controls.Add(this.txtTarget);
            this.Controls.Add(this.radLabel4);
            this.Controls.Add(this.btSourceFolder);
            this.Controls.Add(this.txtSource);
            this.Controls.Add(this.radLabel3);
            this.Controls.Add(this.txtMachineName);
            this.Controls.Add(this.ddlMachines);
            this.Controls.Add(this.txtMachineId);
            this.Controls.Add(this.cbCurrentMachine);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.ddlJobFlow);
            this.Controls.Add(this.radLabel1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "JobFlowPlanControl";
            this.Size = new System.Drawing.Size(700, 300);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlJobFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCurrentMachine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMachineId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlMachines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMachineName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btSourceFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btTargetFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleOnOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbJobFlowPlanId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
