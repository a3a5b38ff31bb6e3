using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using WelvoTec;

namespace PdfApp
{
    /// <summary>
    /// The buttons at the foot of each action's settings page: a switch that shows or hides the
    /// action's tab pair on the ribbon, and two buttons that move the pair one place left or right.
    /// MainForm.ShowHideTopMenu and ChangeMenuPosition do the work and save WelvoTec_TopMenu; the
    /// buttons follow MainForm.menus, which lists the shown actions in ribbon order.
    /// </summary>
    public class MenuNavigation : UserControl
    {
        private ValbetraActionActionType _actionType;
        private bool _updating;

        private RadCheckBox chkShowInMenu;
        private RadButton btnLeft;
        private RadButton btnRight;

        public MenuNavigation()
        {
            InitializeComponent();
            chkShowInMenu.ToggleStateChanged += chkShowInMenu_ToggleStateChanged;
            btnLeft.Click += (s, e) => Move(true);
            btnRight.Click += (s, e) => Move(false);
        }

        /// <summary>Binds the buttons to the action of the settings page that holds them.</summary>
        internal void InitValues(ValbetraActionActionType actionType, UserControl owner)
        {
            _actionType = actionType;
            ToggleButtons();
        }

        /// <summary>
        /// Checks the switch when the action has a tab on the ribbon, and enables a move button only
        /// when the tab has a neighbour on that side.
        /// </summary>
        internal void ToggleButtons()
        {
            List<string> menus = WorkingSet.Instance.MainForm?.menus ?? new List<string>();
            int index = menus.IndexOf(_actionType.ToString());
            _updating = true;
            chkShowInMenu.Checked = index >= 0;
            _updating = false;
            btnLeft.Enabled = index > 0;
            btnRight.Enabled = index >= 0 && index < menus.Count - 1;
        }

        private void chkShowInMenu_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            MainForm mainForm = WorkingSet.Instance.MainForm;
            if (_updating || mainForm == null)
                return;
            // At the tab limit the ribbon refuses the tab, and the switch goes back.
            mainForm.ShowHideTopMenu(_actionType, chkShowInMenu.Checked);
            ToggleButtons();
        }

        private void Move(bool isLeft)
        {
            WorkingSet.Instance.MainForm?.ChangeMenuPosition(_actionType, isLeft);
            ToggleButtons();
        }

        private void InitializeComponent()
        {
            this.chkShowInMenu = new RadCheckBox();
            this.btnLeft = new RadButton();
            this.btnRight = new RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowInMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRight)).BeginInit();
            this.SuspendLayout();
            // 
            // chkShowInMenu
            // 
            this.chkShowInMenu.ForeColor = Color.White;
            this.chkShowInMenu.Location = new Point(3, 10);
            this.chkShowInMenu.Name = "chkShowInMenu";
            this.chkShowInMenu.Size = new Size(104, 20);
            this.chkShowInMenu.TabIndex = 0;
            this.chkShowInMenu.Text = "Show in menu";
            this.chkShowInMenu.ThemeName = "VisualStudio2012Dark";
            // 
            // btnLeft
            // 
            this.btnLeft.Location = new Point(110, 7);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new Size(64, 25);
            this.btnLeft.TabIndex = 1;
            this.btnLeft.Text = "< Left";
            this.btnLeft.ThemeName = "VisualStudio2012Dark";
            // 
            // btnRight
            // 
            this.btnRight.Location = new Point(177, 7);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new Size(64, 25);
            this.btnRight.TabIndex = 2;
            this.btnRight.Text = "Right >";
            this.btnRight.ThemeName = "VisualStudio2012Dark";
            // 
            // MenuNavigation
            // 
            this.Controls.Add(this.chkShowInMenu);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.btnRight);
            this.Name = "MenuNavigation";
            this.Size = new Size(244, 39);
            ((System.ComponentModel.ISupportInitialize)(this.chkShowInMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRight)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
