using System;
using System.Windows.Forms;
using AFEval.Common;

namespace AFEval
{
    /// <summary>
    /// The MDI main window. It opens the System Configuration dialog on load; the device menu and
    /// the device windows are set up by that dialog.
    /// </summary>
    public class AFEvalForm : Form
    {
        public static RegMapForm RegMapForm;
        private SystemConfigForm systemConfigForm;

        public AFEvalForm()
        {
            this.Name = "AFEvalForm";
            this.Text = "AFEval";
            this.IsMdiContainer = true;
            this.Size = new System.Drawing.Size(1024, 768);

            // SystemConfigForm finds the device menu by Name and clears it by Text.
            MenuItem systemMenuItem = new MenuItem("&System");
            systemMenuItem.Name = "menuItemSystem";
            MenuItem configMenuItem = new MenuItem("System &Configuration...", new EventHandler(configMenuItem_Click));
            configMenuItem.Name = "menuItemSystemConfiguration";
            systemMenuItem.MenuItems.Add(configMenuItem);
            MenuItem deviceMenuItem = new MenuItem("&Device");
            deviceMenuItem.Name = "menuItemDevice";
            this.Menu = new MainMenu(new MenuItem[] { systemMenuItem, deviceMenuItem });

            Global.ParentForm = this;
            this.Load += new EventHandler(AFEvalForm_Load);
        }

        private void AFEvalForm_Load(object sender, EventArgs e)
        {
            systemConfigForm = new SystemConfigForm();
            systemConfigForm.MdiParent = this;
            systemConfigForm.Show();
            systemConfigForm.RefreshSystemStatus();
        }

        private void configMenuItem_Click(object sender, EventArgs e)
        {
            systemConfigForm.Show();
            systemConfigForm.Activate();
        }

        /// <summary>
        /// Creates the register tool when there is none or the last one was closed, and shows it
        /// minimized.
        /// </summary>
        public static void OpenRegisterGUIMinimized()
        {
            if (RegMapForm == null || RegMapForm.IsDisposed)
            {
                RegMapForm = new RegMapForm();
                RegMapForm.MdiParent = Global.ParentForm;
            }
            RegMapForm.WindowState = FormWindowState.Minimized;
            RegMapForm.Show();
        }
    }
}
