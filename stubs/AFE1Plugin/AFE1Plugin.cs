// STAND-IN: this file stands in for a device's plugin, which can't be had here. It is the plugin of
// the stand-in device AFE1, whose register definition is def/AFE1.xml.
using System;
using System.Data;
using System.Windows.Forms;
using AFEval.Common;
using WaveVision;

namespace AFE1Plugin
{
    public class AFE1Plugin : IAfePlugin
    {
        public string Name
        {
            get { return "AFE1"; }
        }

        /// <summary>
        /// A new menu on each call, because the main window clears the items of its device menu
        /// before a device is set up again.
        /// </summary>
        public MenuItem AfeMainMenuItem
        {
            get
            {
                MenuItem deviceMenuItem = new MenuItem("AFE1 &Device");
                deviceMenuItem.Name = "menuItemAFE1Device";
                deviceMenuItem.MenuItems.Add(new MenuItem("AFE1 &Panel", delegate { OpenTopLevel(); }));
                return deviceMenuItem;
            }
        }

        public void InitDevice()
        {
            foreach (DataRow register in Global.DeviceDS.Tables["AFERegister"].Rows)
            {
                wvdll.WriteFPGAReg(Convert.ToInt32(register["address"]), Convert.ToInt32(register["value"]));
            }
        }

        public void OpenTopLevel()
        {
            AFE1Panel panel = new AFE1Panel();
            panel.MdiParent = Global.ParentForm;
            panel.Show();
        }
    }
}
