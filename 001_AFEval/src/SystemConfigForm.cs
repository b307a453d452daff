/*
 * Runs the hardware-detection dialog. A refresh first tears down the current device environment
 * and reloads the plugin list into the tree view. It then runs AsyncPingWV5 on a BackgroundWorker,
 * which steps through capture-board and DUT discovery using the shared wvdll state and reports
 * progress at 0, 20, 40, 60 and 80. The completion handler puts the form in the failed or online
 * state. SetDeviceEnvironment matches a device name to a plugin by prefix, loads its XML
 * definition into Global.DeviceDS, rebuilds the page and register bindings, and swaps the plugin's
 * menu into the parent form; the tree view offers the same path without hardware.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using WaveVision;
using AFEval.Common;
using AFEval.Common.Types;
using System.IO;


namespace AFEval
{
    public partial class SystemConfigForm : Form
    {
        /// <summary>
        /// Only builds the designer controls; no detection runs until RefreshSystemStatus is called
        /// or the start button is clicked.
        /// </summary>
        public SystemConfigForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lets other forms trigger the same detection as the start button. It must not be called
        /// while a run is in progress, because RunWorkerAsync throws InvalidOperationException when
        /// the worker is busy.
        /// </summary>
        public void RefreshSystemStatus()
        {
            this.StartAsyncRefresh();
        }

        private void startAsyncButton_Click(object sender, System.EventArgs e)
        {
            this.StartAsyncRefresh();
        }

        /// <summary>
        /// The order matters. LoadPlugins resets Global.ActivePlugin and repopulates
        /// Global.Plugins.AvailablePlugins, and AsyncPingWV5 matches DUT names against that list,
        /// so both must finish before the worker starts.
        /// </summary>
        private void StartAsyncRefresh()
        {
            //Clear for a new hardware instance
            ClearDeviceEnvironment();

            //Load Device Definitions
            LoadPlugins();

            //Clear old values
            labelWVDescription.Text = "";
            labelVersion.Text = "";
            labelVID.Text = "";
            labelPID.Text = "";
            labelMemory.Text = "";
            labelDUT.Text = "";
            labelEBDescription.Text = "";

            //Clear connection status labels
            resultLabel.Text = "Establishing USB communication";
            // Start, OK, online and offline controls stay disabled until the completion handler
            // re-enables them through SetSystemOn or SetSystemFail, so the user cannot start a
            // second run or change state mid-detection.
            startAsyncButton.Enabled = false;
            cancelAsyncButton.Enabled = true;
            okButton.Enabled = false;
            checkBoxWVOnline.Enabled = false;
            chooseOfflineDeviceButton.Enabled = false;

            // Runs backgroundWorker_WV5_DoWork on a thread-pool thread; the start button was
            // disabled just above, so a second click cannot hit a busy worker.
            backgroundWorker_WV5.RunWorkerAsync();
        }

        private void cancelAsyncButton_Click(object sender, System.EventArgs e)
        {
            // CancelAsync only sets CancellationPending. The worker notices it at its next check,
            // so a wvdll call already in progress still finishes. OK is re-enabled immediately so
            // the dialog can be hidden before the worker completes.
            backgroundWorker_WV5.CancelAsync();
            cancelAsyncButton.Enabled = false;
            okButton.Enabled = true;
        }

        private void backgroundWorker_WV5_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            // Runs off the UI thread. The returned string becomes e.Result for the completion
            // handler, and an exception thrown inside arrives there as e.Error.
            e.Result = AsyncPingWV5(worker, e);
        }

        /// <summary>
        /// Runs back on the UI thread. Because SetSystemFail has just cleared the tree selection,
        /// the ChooseOfflineDevice calls in the error and cancel branches only clear the device
        /// environment. The user then picks a device in the re-enabled tree.
        /// </summary>
        private void backgroundWorker_WV5_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if ((e.Error != null))
            {
                MessageBox.Show(e.Error.Message);
                resultLabel.Text = "Error";
                this.SetSystemFail();
                ChooseOfflineDevice();
            }
            else if (e.Cancelled)
            {
                resultLabel.Text = "Canceled";
                this.SetSystemFail();
                ChooseOfflineDevice();
            }
            else
            {
                // A normal completion does not mean success: AsyncPingWV5 returns a message on
                // every path, including lookup failures. Success is decided by wvdll.WV5SystemOK,
                // not by the text.
                resultLabel.Text = e.Result.ToString();
                if (wvdll.WV5SystemOK)
                {
                    // The DUT name from the DUT EEPROM selects both the plugin and the definition
                    // file. The label text is set after SetSystemFail because that method writes
                    // "System not connected" over resultLabel.
                    if (SetDeviceEnvironment(wvdll.DUTEEPROM.DUT))
                    {
                        this.SetSystemOn();
                    }
                    else
                    {
                        this.SetSystemFail();
                        resultLabel.Text = "Could not find or open device defintion file";
                    }
                }
                else //No WV5 found or initialized
                {
                    this.SetSystemFail();
                }
            }
        }

        /// <summary>
        /// Raised on the UI thread for each ReportProgress call; AsyncPingWV5 only reports 0, 20,
        /// 40, 60 and 80. Update repaints the label before Sleep blocks the UI thread for one
        /// second, so each stage message stays visible while the worker keeps running.
        /// </summary>
        private void backgroundWorker_WV5_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
            switch (progressBar1.Value)
            {
                case 0:
                    resultLabel.Text = "Searching for Wavevision 5 Data Capture Board";
                    this.Update();
                    System.Threading.Thread.Sleep(1000);
                    break;

                case 20:
                    resultLabel.Text = "Wavevision 5 Board found, searching for DUT Evaluation Board";
                    this.Update();
                    System.Threading.Thread.Sleep(1000);
                    break;

                case 40:
                    resultLabel.Text = "DUT Evaluation Board found";
                    this.Update();
                    System.Threading.Thread.Sleep(1000);
                    break;

                case 60:
                    resultLabel.Text = "Loading Firmware for DUT Board, may take several seconds...";
                    this.Update();
                    System.Threading.Thread.Sleep(1000);
                    break;

                case 80:
                    resultLabel.Text = "Hardware Configuration Complete, loading device environment...";
                    this.Update();
                    System.Threading.Thread.Sleep(1000);
                    break;

                default:
                    resultLabel.Text = "";
                    break;
            }
        }

        /// <summary>
        /// Static, so it touches no controls; everything it finds goes into wvdll and Global.
        /// Failures return wvdll.LastErrorMessage or a fixed text rather than throwing.
        /// Cancellation is checked between stages, and setting e.Cancel makes the completion
        /// handler see Cancelled.
        /// </summary>
        private static string AsyncPingWV5(BackgroundWorker worker, DoWorkEventArgs e)
        {

            bool wv5BoardFound = false;
            bool dutBoardFound = false;

            wvdll.EnableWV5IO = true;


            int reportProgress = 0;
            // The success text is the default and is returned unchanged when both boards are found
            // and no cancel occurs.
            string resultMessage="Hardware Configuration Complete, loading device environment...";


            // Test for Cancel 
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return "Cancelation Pending...";
            }
            else
            {
                reportProgress = 0;
                worker.ReportProgress(reportProgress);

                //Search for Wavevision 5
                wvdll.OpenWV5Hardware();



                // If no board opened, the method stops here with the library's error text. No
                // cancel flag is set, so this counts as a normal completion.
                if (!wvdll.WV5BoardsOK)
                {
                    resultMessage = wvdll.LastErrorMessage;
                    return resultMessage;
                }

                // Test for Cancel 
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return "Cancelation Pending...";
                }
                else
                {
                    reportProgress = 20;
                    worker.ReportProgress(reportProgress);

                    //Search for WV5 Board
                    for (int i = 0; i < wvdll.HWInstance.HardwareInfo.BoardInfo.Count; i++)
                    {
                        if (wvdll.HWInstance.HardwareInfo.BoardInfo[i].Name.StartsWith("WV 5") & !wv5BoardFound)
                        {
                            wv5BoardFound = true;
                            // BoardIndex is set first because the device scan below reads
                            // DeviceInfo through wvdll.BoardIndex.
                            wvdll.BoardIndex = i;

                            wvdll.ReadCypressEEPROM();

                            //Search for DUT Board plugged into it
                            wvdll.OpenWV5DUTHardware();
                            if (wvdll.DUTBoardsOK)
                            {
                                reportProgress = 40;
                                worker.ReportProgress(reportProgress);
                                // Test for Cancel 
                                if (worker.CancellationPending)
                                {
                                    e.Cancel = true;
                                    return "Cancelation Pending...";
                                }

                                //Find the device
                                for (int j = 0; j < wvdll.HWInstance.HardwareInfo.BoardInfo[wvdll.BoardIndex].DeviceInfo.Count; j++)
                                {
                                    foreach (AvailablePlugin pluginInstance in Global.Plugins.AvailablePlugins)
                                    {
                                        if ((wvdll.HWInstance.HardwareInfo.BoardInfo[wvdll.BoardIndex].DeviceInfo[j].Name.StartsWith(pluginInstance.Instance.Name)) & !dutBoardFound)
                                        {
                                            dutBoardFound = true;
                                            wvdll.DUTIndex = j;
                                            Global.ActivePlugin = pluginInstance;
                                        }
                                    }
                                }//Find device
                            }//if wvdll.dutboardsok
                        }//if wv5 name starts
                    }//board loop

                    // Both flags are needed; a WV5 board without a recognised DUT falls to the
                    // else branch with IO disabled.
                    if (wv5BoardFound & dutBoardFound)
                    {
                        reportProgress = 60;
                        worker.ReportProgress(reportProgress);

                        //Test for Cancel
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return "Cancelation Pending...";
                        }
                        else
                        {
                            // Fills wvdll.DUTEEPROM, whose DUT name the completion handler passes
                            // to SetDeviceEnvironment.
                            wvdll.ReadDUTEEPROM();

                            //Start communication from USB "Operation Mode"
                            wvdll.EnableWV5IO = true;
                            wvdll.FPGALoadedOK = true;

                            reportProgress = 80;
                            worker.ReportProgress(reportProgress);

                            wvdll.EnableWV5IO = true;

                        }
                    }
                    else //no dut board
                    {
                        wvdll.EnableWV5IO = false;
                        // The user sees the library error when only the DUT lookup failed, and the
                        // fixed text when no WV5 board matched.
                        resultMessage = wvdll.LastErrorMessage;
                        if (!wv5BoardFound)
                        {
                            resultMessage = "Could not find or connect to Wavevision 5 Data Capture Hardware.";
                        }
                    }
                }
            }

            return resultMessage;
        }


        /// <summary>
        /// Callers can toggle the close button, but every state method below overwrites it on its
        /// next transition.
        /// </summary>
        public bool OKButtonEnabled
        {
            get { return okButton.Enabled; }
            set { okButton.Enabled = value; }
        }

        /// <summary>
        /// Hides rather than closes, so the controls and detection state survive for
        /// RefreshSystemStatus. As the form's CancelButton, this button also handles Escape.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Failed state: IO is off and the tree is enabled with no selection, so an offline device
        /// must be picked again. Board details stay shown when wvdll.WV5BoardsOK says the capture
        /// board opened.
        /// </summary>
        private void SetSystemFail()
        {
            wvdll.EnableWV5IO = false;
            startAsyncButton.Enabled = true;
            cancelAsyncButton.Enabled = false;
            okButton.Enabled = true;

            // If the box was checked, unchecking raises checkBoxWVOnline_CheckStateChanged. That
            // handler calls SetSystemOffline or SetSystemFail again before the rest of this method
            // runs and overwrites the controls.
            checkBoxWVOnline.CheckState = CheckState.Unchecked;
            checkBoxWVOnline.Enabled = false;

            chooseOfflineDeviceButton.Enabled = false;
            treeView_AvailableDevices.SelectedNode = null;
            treeView_AvailableDevices.Enabled = true;
            labelOfflineDeviceStatus.Text = "Choose DUT type for Offline configuration";

            progressBar1.Value = 0;
            if (wvdll.WV5BoardsOK)
            {
                labelWVDescription.Text = wvdll.CypressEEPROM.Description;
                labelVersion.Text = wvdll.CypressEEPROM.Version.ToString();
                // Convert.ToString with base 16 gives lowercase hex without padding; for example,
                // 1205 becomes "0x4b5".
                labelVID.Text = "0x" + Convert.ToString(wvdll.CypressEEPROM.VID, 16);
                labelPID.Text = "0x" + Convert.ToString(wvdll.CypressEEPROM.PID, 16);
                // Integer division truncates: 65536 bytes shows "64kB", 1500 shows "1kB".
                labelMemory.Text = Convert.ToString(Convert.ToUInt32(wvdll.CypressEEPROM.MemorySize) / 1024) + "kB";
            }
            else
            {
                labelWVDescription.Text = "Wavevision Board not present or initialized.";
                labelVersion.Text = "";
                labelVID.Text = "";
                labelPID.Text = "";
                labelMemory.Text = "";
            }
            labelDUT.Text = "DUT Board not present or initialized.";
            labelEBDescription.Text = "";
            resultLabel.Text = "System not connected";
        }

        /// <summary>
        /// Online state. Setting Checked from unchecked re-enters the checkbox handler, which calls
        /// this method again and re-applies the same values.
        /// </summary>
        private void SetSystemOn()
        {
            wvdll.EnableWV5IO = true;
            startAsyncButton.Enabled = true;
            cancelAsyncButton.Enabled = false;
            okButton.Enabled = true;

            checkBoxWVOnline.Enabled = true;
            chooseOfflineDeviceButton.Enabled = false;
            treeView_AvailableDevices.Enabled = false;

            checkBoxWVOnline.CheckState = CheckState.Checked;
            labelOfflineDeviceStatus.Text = "";

            progressBar1.Value = 100;
            labelWVDescription.Text = wvdll.CypressEEPROM.Description;
            labelVersion.Text = wvdll.CypressEEPROM.Version.ToString();
            labelVID.Text = "0x" + Convert.ToString(wvdll.CypressEEPROM.VID, 16);
            labelPID.Text = "0x" + Convert.ToString(wvdll.CypressEEPROM.PID, 16);
            labelMemory.Text = Convert.ToString(Convert.ToUInt32(wvdll.CypressEEPROM.MemorySize) / 1024) + "kB";
            labelDUT.Text = wvdll.DUTEEPROM.DUT;
            labelEBDescription.Text = wvdll.DUTEEPROM.Revision;
            resultLabel.Text = "System Configured and Online";
        }

        /// <summary>
        /// Reached only when the user unchecks the box while wvdll.WV5SystemOK is true. IO is off,
        /// but the loaded device environment and board details are kept. The box stays enabled, so
        /// re-checking it returns to SetSystemOn.
        /// </summary>
        private void SetSystemOffline()
        {
            wvdll.EnableWV5IO = false;
            startAsyncButton.Enabled = true;
            cancelAsyncButton.Enabled = false;
            okButton.Enabled = true;

            checkBoxWVOnline.Enabled = true;
            chooseOfflineDeviceButton.Enabled = false;
            treeView_AvailableDevices.Enabled = false;

            checkBoxWVOnline.CheckState = CheckState.Unchecked;
            labelOfflineDeviceStatus.Text = "System Offline but configured for " + wvdll.DUTEEPROM.DUT;

            progressBar1.Value = 100;
            labelWVDescription.Text=wvdll.CypressEEPROM.Description;
            labelVersion.Text = wvdll.CypressEEPROM.Version.ToString();
            labelVID.Text = "0x" + Convert.ToString(wvdll.CypressEEPROM.VID, 16);
            labelPID.Text = "0x" + Convert.ToString(wvdll.CypressEEPROM.PID, 16);
            labelMemory.Text = Convert.ToString(Convert.ToUInt32(wvdll.CypressEEPROM.MemorySize) / 1024) + "kB";
            labelDUT.Text = wvdll.DUTEEPROM.DUT;
            labelEBDescription.Text = wvdll.DUTEEPROM.Revision;
            resultLabel.Text = "System Offline (SPI communication and Data Capture disabled)";
        }

        /// <summary>
        /// Raised by user clicks and by the state methods setting CheckState. The image is swapped
        /// before the state method runs.
        /// </summary>
        private void checkBoxWVOnline_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.checkBoxWVOnline.CheckState == CheckState.Checked)
            {
                checkBoxWVOnline.Image = Properties.Resources.wv5online;
                this.SetSystemOn();
            }
            else
            {
                checkBoxWVOnline.Image = Properties.Resources.wv5offline;
                if (wvdll.WV5SystemOK)
                {
                    this.SetSystemOffline();
                }
                else
                {
                    this.SetSystemFail();
                }
            }
        }

        /// <summary>
        /// Clearing first means a failed lookup leaves no stale device loaded. Node text is a
        /// plugin name from LoadPlugins, so the plugin match normally succeeds, and failure usually
        /// means the definition XML is missing.
        /// </summary>
        private void ChooseOfflineDevice()
        {
           //Clear & Set from Available Device Choice
            ClearDeviceEnvironment();
            if (treeView_AvailableDevices.SelectedNode != null)
            {
                if (SetDeviceEnvironment(treeView_AvailableDevices.SelectedNode.Text))
                {
                    labelOfflineDeviceStatus.Text = "Offline Device Configured";
                }
                else
                {
                    labelOfflineDeviceStatus.Text = "Offline Device not recognized, choose new device";
                }
            }
        }

        private void chooseOfflineDeviceButton_Click(object sender, EventArgs e)
        {
            this.ChooseOfflineDevice();
        }

        /// <summary>
        /// Resets shared application state. It clears the dataset, closes every MDI child except
        /// the one named "SystemConfigForm", empties submenus of top-level menus whose Text
        /// contains "Device", and clears Global.DUT.
        /// </summary>
        private void ClearDeviceEnvironment()
        {
            Global.ParentForm.Cursor = Cursors.WaitCursor;
            //clear dataset
            Global.DeviceDS.Clear();

            //Close all MDI forms except the config form
            foreach (Form openForm in Global.ParentForm.MdiChildren)
            {
                if (openForm.Name != "SystemConfigForm")
                {
                    openForm.Close();
                }
            }

            //Reset the Create option
            foreach (MenuItem deviceMenuItem in Global.ParentForm.Menu.MenuItems)
            {
                // Matching here uses the menu Text, while SetDeviceEnvironment finds the device
                // menu by Name.
                if (deviceMenuItem.Text.Contains("Device"))
                {
                    deviceMenuItem.MenuItems.Clear();
                    deviceMenuItem.Visible = true;
                }
            }
            Global.DUT = "";
            Global.ParentForm.Cursor = Cursors.Default;
        }


        /// <summary>
        /// Closes the old plugins, then clears and disables the tree; SetSystemFail re-enables it.
        /// It rediscovers plugins and adds one root node per plugin name, in AvailablePlugins
        /// order.
        /// </summary>
        private void LoadPlugins()
        {
            //Close any open plugins
            Global.Plugins.ClosePlugins();

            //Clear the menu of any device that is not visible
            treeView_AvailableDevices.Nodes.Clear();
            treeView_AvailableDevices.SelectedNode = null;
            treeView_AvailableDevices.Enabled = false;

            //Reset the active device if one exists
            Global.ActivePlugin = null;

            //Find plugins in library folder
            Global.Plugins.FindPlugins();

            //Load Device Menu Items
            TreeNode currentNode;
            foreach (AvailablePlugin pluginInstance in Global.Plugins.AvailablePlugins)
            {
                currentNode = new TreeNode(pluginInstance.Instance.Name);
                treeView_AvailableDevices.Nodes.Add(currentNode);
            }
        }

        /// <summary>
        /// Returns true only when a plugin matches and its definition file loads. Unlike
        /// AsyncPingWV5, the loop has no guard, so the last plugin whose name is a prefix of device
        /// wins. If the file is missing, Global.ActivePlugin stays set to the matched plugin while
        /// false is returned.
        /// </summary>
        private bool SetDeviceEnvironment(string device)
        {
            bool result;

            Global.ParentForm.Cursor = Cursors.WaitCursor;
            // Reset the device, if needed
            Global.ActivePlugin = null;

            //Set active menu to clicked menu
            foreach (AvailablePlugin pluginInstance in Global.Plugins.AvailablePlugins)
            {
                if (device.StartsWith(pluginInstance.Instance.Name))
                {
                    Global.ActivePlugin = pluginInstance;
                }
            }

            if (Global.ActivePlugin != null)
            {
                if (OpenDeviceDefinition(device))
                {
                    // Set Main Form variable
                    Global.DUT = device;

                    // Index 2 is where the device menu is inserted when no top-level menu's Name
                    // contains "Device".
                    int newmenuIndex = 2;
                    bool deviceMenuFound = false;
                    //Close any open device menu
                    foreach (MenuItem currentMenuItem in Global.ParentForm.Menu.MenuItems)
                    {
                        if (currentMenuItem.Name.Contains("Device") & !deviceMenuFound)
                        {
                            newmenuIndex = currentMenuItem.Index;
                            deviceMenuFound = true;
                        }
                    }


                    if (deviceMenuFound)
                    {
                        // The old device menu is removed and the new one inserted at the same
                        // index, so it keeps its slot.
                        Global.ParentForm.Menu.MenuItems.RemoveAt(newmenuIndex);
                    }

                    //Add new device submenu
                    if (Global.ActivePlugin != null)
                    {
                        Global.ParentForm.Menu.MenuItems.Add(newmenuIndex, Global.ActivePlugin.Instance.AfeMainMenuItem);

                        //If not open, create the register tool and initialize it
                        AFEvalForm.OpenRegisterGUIMinimized();
                        Global.ActivePlugin.Instance.InitDevice();

                        //Read the registers into the register tool
                        if(AFEvalForm.RegMapForm !=null)
                        {
                            AFEvalForm.RegMapForm.ReadButtonPerformClick();
                        }

                        //Show plugin top level window if available
                        Global.ActivePlugin.Instance.OpenTopLevel();
                    }

                    result = true;

                }//Device Definition Found
                else
                {
                    result = false;
                }
            }//if plugin
            else
            {
                result = false; //no device driver could be found for the device
            }
            Global.ParentForm.Cursor = Cursors.Default;
            return result;
        }

        private bool OpenDeviceDefinition(string device)
        {
            bool result = false;
            //Read Device Definition xml
            Global.ParentForm.Cursor = Cursors.AppStarting;
            string DevicePath = Application.StartupPath;
            bool fileExist = false;

            // For example, device "X100" resolves to the startup folder plus "\def\X100.xml".
            string DefFileName = DevicePath + "\\def\\" + device + ".xml";

            fileExist = System.IO.File.Exists(DefFileName);

            // Auto read and write stay false while the dataset and bindings are replaced, and go
            // back to true whether or not the file was found.
            Global.WV5AutoWrite = false;
            Global.WV5AutoRead = false;
            if (fileExist)
            {
                Global.DeviceDS.Clear();
                Global.DeviceDS.ReadXml(DefFileName);
                //clear old bindings first
                for (int page = 0; page <= 15; page++)
                {
                    Global.PageBS[page] = new BindingSource();
                    Global.PageBS[page].DataSource = Global.DeviceDS;
                    Global.PageBS[page].DataMember = "Page";
                    Global.PageBS[page].Position = page;
                    for (int reg = 0; reg <= 31; reg++)
                    {
                        Global.RegisterBS[page, reg] = new BindingSource();
                        Global.RegisterBS[page, reg].DataSource = Global.PageBS[page];
                        Global.RegisterBS[page, reg].DataMember = "Page_AFERegister";
                        Global.RegisterBS[page, reg].Position = reg;
                    }
                }
                result = true;
            }
            else
            {
                result = false;
            }
            
            Global.WV5AutoWrite = true;
            Global.WV5AutoRead = true;
            Global.ParentForm.Cursor = Cursors.Default;
            return result;
        }

        private void treeView_AvailableDevices_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The offline button is usable only while a node is selected; SetSystemFail clears the
            // selection, so it starts disabled after a failure.
            if (treeView_AvailableDevices.SelectedNode != null)
            {
                chooseOfflineDeviceButton.Enabled = true;
            }
            else
            {
                chooseOfflineDeviceButton.Enabled = false;
            }
        }







    }//EOF

}
