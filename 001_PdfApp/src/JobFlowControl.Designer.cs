namespace PdfApp
{
    partial class JobFlowControl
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
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.btnSave = new Telerik.WinControls.UI.RadButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.visualStudio2012DarkTheme = new Telerik.WinControls.Themes.VisualStudio2012DarkTheme();
            this.txtJobFlowId = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.txtName = new Telerik.WinControls.UI.RadTextBox();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.gvActions = new Telerik.WinControls.UI.RadGridView();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnAdd = new Telerik.WinControls.UI.RadButton();
            this.btnConfigure = new Telerik.WinControls.UI.RadButton();
            this.btnDeleteAction = new Telerik.WinControls.UI.RadButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobFlowId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvActions.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnConfigure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteAction)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(200, 253);
            this.btnSave.Margin = new System.Windows.Forms.Padding(0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(76, 25);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Save";
            this.btnSave.ThemeName = "VisualStudio2012Dark";
            this.btnSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // txtJobFlowId
            // 
            this.txtJobFlowId.Location = new System.Drawing.Point(86, 256);
            this.txtJobFlowId.Name = "txtJobFlowId";
            this.txtJobFlowId.Size = new System.Drawing.Size(100, 20);
            this.txtJobFlowId.TabIndex = 13;
            this.txtJobFlowId.Visible = false;
            // 
            // radLabel6
            // 
            this.radLabel6.Location = new System.Drawing.Point(44, 38);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(36, 18);
            this.radLabel6.TabIndex = 16;
            this.radLabel6.Text = "Name";
            this.radLabel6.ThemeName = "VisualStudio2012Dark";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(125, 36);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(239, 20);
            this.txtName.TabIndex = 17;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(292, 254);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 24);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeName = "VisualStudio2012Dark";
            this.btnCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // gvActions
            // 
            this.gvActions.AllowDrop = true;
            this.gvActions.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.gvActions.Location = new System.Drawing.Point(125, 73);
            this.gvActions.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            // 
            // 
            // 
            this.gvActions.MasterTemplate.AllowAddNewRow = false;
            this.gvActions.MasterTemplate.AllowColumnChooser = false;
            this.gvActions.MasterTemplate.AllowDragToGroup = false;
            this.gvActions.MasterTemplate.AllowEditRow = false;
            this.gvActions.MasterTemplate.AllowRowReorder = true;
            this.gvActions.MasterTemplate.ShowFilteringRow = false;
            this.gvActions.MasterTemplate.ShowRowHeaderColumn = false;
            this.gvActions.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvActions.Name = "gvActions";
            // 
            // 
            // 
            this.gvActions.RootElement.ControlBounds = new System.Drawing.Rectangle(125, 73, 240, 150);
            this.gvActions.ShowGroupPanel = false;
            this.gvActions.ShowGroupPanelScrollbars = false;
            this.gvActions.Size = new System.Drawing.Size(239, 159);
            this.gvActions.TabIndex = 22;
            this.gvActions.ThemeName = "VisualStudio2012Dark";
            this.gvActions.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.GvActions_CellDoubleClick);
            this.gvActions.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.gvActions_ContextMenuOpening);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(44, 73);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(43, 18);
            this.radLabel1.TabIndex = 23;
            this.radLabel1.Text = "Actions";
            this.radLabel1.ThemeName = "VisualStudio2012Dark";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(20, 26);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(76, 25);
            this.btnAdd.TabIndex = 24;
            this.btnAdd.Text = "Add";
            this.btnAdd.ThemeName = "VisualStudio2012Dark";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnConfigure
            // 
            this.btnConfigure.Location = new System.Drawing.Point(20, 70);
            this.btnConfigure.Margin = new System.Windows.Forms.Padding(0);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Size = new System.Drawing.Size(76, 25);
            this.btnConfigure.TabIndex = 25;
            this.btnConfigure.Text = "Configure";
            this.btnConfigure.ThemeName = "VisualStudio2012Dark";
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            // 
            // btnDeleteAction
            // 
            this.btnDeleteAction.Location = new System.Drawing.Point(20, 114);
            this.btnDeleteAction.Margin = new System.Windows.Forms.Padding(0);
            this.btnDeleteAction.Name = "btnDeleteAction";
            this.btnDeleteAction.Size = new System.Drawing.Size(76, 25);
            this.btnDeleteAction.TabIndex = 26;
            this.btnDeleteAction.Text = "Delete";
            this.btnDeleteAction.ThemeName = "VisualStudio2012Dark";
            this.btnDeleteAction.Click += new System.EventHandler(this.btnDeleteAction_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDeleteAction);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.btnConfigure);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.groupBox1.Location = new System.Drawing.Point(425, 73);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(116, 159);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            // 
            // JobFlowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.gvActions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.radLabel6);
            this.Controls.Add(this.txtJobFlowId);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "JobFlowControl";
            this.Size = new System.Drawing.Size(606, 300);
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobFlowId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvActions.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnConfigure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteAction)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telerik.WinControls.UI.RadButton btnSave;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private Telerik.WinControls.Themes.VisualStudio2012DarkTheme visualStudio2012DarkTheme;
        private Telerik.WinControls.UI.RadTextBox txtJobFlowId;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadTextBox txtName;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadGridView gvActions;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.GroupBox groupBox1;
        private Telerik.WinControls.UI.RadButton btnDeleteAction;
        private Telerik.WinControls.UI.RadButton btnAdd;
        private Telerik.WinControls.UI.RadButton btnConfigure;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
