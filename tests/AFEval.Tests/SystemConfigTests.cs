/*
 * Drives the whole program through AppUnderTest with no hardware folder, with the build's hardware
 * folder, and with temporary folders that hold a board alone or a named pipe as the board list.
 * Register and Values read the AFERegister table of Global.DeviceDS, which the program fills when
 * a device is set up; Values returns the rows in table order, and the first row is CONTROL.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AFEval.Common;
using Xunit;

namespace AFEval.Tests
{
    [Collection("App")]
    public class SystemConfigTests
    {
        private static DataRow Register(string name)
        {
            // Single throws unless exactly one row has the name.
            return Global.DeviceDS.Tables["AFERegister"].Rows.Cast<DataRow>().Single(row => (string)row["name"] == name);
        }

        private static string[] Values()
        {
            return Global.DeviceDS.Tables["AFERegister"].Rows.Cast<DataRow>().Select(row => (string)row["value"]).ToArray();
        }

        [Fact]
        public void SearchWithNothingAttachedEndsReadyForAnOfflineChoice()
        {
            using (AppUnderTest app = new AppUnderTest(null))
            {
                // With WV5_HARDWARE unset, the first search finds no board and leaves the device
                // tree enabled for an offline choice.
                Assert.Equal("System not connected", app.Text("resultLabel"));
                Assert.Equal("Wavevision Board not present or initialized.", app.Text("labelWVDescription"));
                Assert.Equal("Choose DUT type for Offline configuration", app.Text("labelOfflineDeviceStatus"));
                Assert.True(app.Find<TreeView>("treeView_AvailableDevices").Enabled);
                Assert.Equal(new[] { "AFE1" }, app.Find<TreeView>("treeView_AvailableDevices").Nodes.Cast<TreeNode>().Select(node => node.Text));

                // OK only hides the dialog, and the first item of the first menu shows the same
                // form again.
                app.Find<Button>("okButton").PerformClick();
                Assert.False(app.Config.Visible);
                app.Main.Menu.MenuItems[0].MenuItems[0].PerformClick();
                Assert.True(app.Config.Visible);

                // The start button stays disabled while a search runs, which WaitForSearch relies
                // on.
                app.Find<Button>("startAsyncButton").PerformClick();
                Assert.False(app.Find<Button>("startAsyncButton").Enabled);
                app.WaitForSearch();
                Assert.Equal("System not connected", app.Text("resultLabel"));
            }
        }

        [Fact]
        public void OfflineChoiceSetsUpTheDeviceOnceAndTheRegisterToolFollowsThePanel()
        {
            using (AppUnderTest app = new AppUnderTest(null))
            {
                // Choosing the same device twice must not add a second menu, register tool or
                // panel.
                for (int choice = 0; choice < 2; choice++)
                {
                    app.ChooseOffline("AFE1");
                    Assert.Equal("Offline Device Configured", app.Text("labelOfflineDeviceStatus"));
                    Assert.Equal(new[] { "menuItemSystem", "menuItemAFE1Device" }, app.Main.Menu.MenuItems.Cast<MenuItem>().Select(item => item.Name));
                    Assert.Single(app.Main.Menu.MenuItems[1].MenuItems);
                    Assert.Equal(1, app.Count("RegMapForm"));
                    Assert.Equal(1, app.Count("AFE1Panel"));
                }
                // The register tool opens minimized alongside the panel.
                Assert.Equal(FormWindowState.Minimized, AFEvalForm.RegMapForm.WindowState);
                Assert.Equal(new[] { "22", "100", "2", "88", "5" }, Values());
                Assert.Equal(5, app.Find<DataGridView>("registerGrid").Rows.Count);

                Radio2Bit input = app.Find<Radio2Bit>("inputRadio");
                Radio3Bit filter = app.Find<Radio3Bit>("filterRadio");
                Radio4bit mode = app.Find<Radio4bit>("modeRadio");
                // CONTROL 22 is 1 0110, so bits 1..0 give input 2 and bits 4..2 give filter 5.
                Assert.Equal(2, input.Value);
                Assert.Equal(5, filter.Value);
                Assert.Equal(5, mode.Value);
                input.Value = 3;
                // 22 & ~3 = 20, and 20 | 3 = 23.
                Assert.Equal("23", Register("CONTROL")["value"]);
                filter.Value = 2;
                mode.Value = 8;
                // 23 & ~0x1C = 3, and 3 | (2 << 2) = 11; the register grid shows the same row's
                // new value.
                Assert.Equal("11", Register("CONTROL")["value"]);
                Assert.Equal("8", Register("MODE")["value"]);
                Assert.Equal("11", app.Find<DataGridView>("registerGrid").Rows[0].Cells["value"].FormattedValue);

                // A value set in the register table shows in the panel at once.
                Register("CONTROL")["value"] = "0";
                Register("MODE")["value"] = "9";
                Assert.Equal(0, input.Value);
                Assert.Equal(9, mode.Value);
                // With CONTROL at 0, filter 7 gives 7 << 2 = 28.
                filter.Value = 7;
                Assert.Equal("28", Register("CONTROL")["value"]);
            }
        }

        /// <summary>
        /// Makes a named pipe through the C library, which returns 0 on success; mode octal 600
        /// lets only the owner read and write it.
        /// </summary>
        [DllImport("libc")]
        private static extern int mkfifo(string path, uint mode);

        [Fact]
        public void CancelDuringTheSearchEndsReadyForAnOfflineChoice()
        {
            // boards.txt is a named pipe, so the search waits on the board list until it is written.
            string folder = Path.Combine(Path.GetTempPath(), "afeval-held-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            try
            {
                Assert.Equal(0, mkfifo(Path.Combine(folder, "boards.txt"), Convert.ToUInt32("600", 8)));
                using (AppUnderTest app = new AppUnderTest(null))
                {
                    // The folder changes only after the first search, run with no hardware, has
                    // finished, so only the restarted search meets the pipe.
                    AppUnderTest.SetHardware(folder);
                    app.Find<Button>("startAsyncButton").PerformClick();
                    AppUnderTest.Pump(() => app.Text("resultLabel") == "Searching for Wavevision 5 Data Capture Board");
                    // Cancel is pressed while the search is held on the pipe; the write below then
                    // lets it end, and although the line names AFE1, no device is set up.
                    app.Find<Button>("cancelAsyncButton").PerformClick();
                    // Written by another process: Mono refuses this one a second handle on the pipe.
                    Process.Start("sh", "-c \"echo 'WV 5 Data Capture Board;AFE1' > '" + folder + "/boards.txt'\"").Dispose();
                    // Disposing the Process does not wait for sh, so WaitForSearch waits up to 30
                    // s for the search to end.
                    app.WaitForSearch();

                    Assert.True(app.Find<Button>("okButton").Enabled);
                    Assert.False(app.Find<Button>("cancelAsyncButton").Enabled);
                    Assert.True(app.Find<TreeView>("treeView_AvailableDevices").Enabled);
                    Assert.Equal("", Global.DUT);
                    Assert.Equal(0, app.Count("AFE1Panel"));
                }
            }
            finally
            {
                // The recursive delete also removes the pipe.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void DeviceWithoutADefinitionFileIsNotRecognized()
        {
            string definition = Path.Combine(Application.StartupPath, "def", "AFE1.xml");
            using (AppUnderTest app = new AppUnderTest(AppUnderTest.Hardware))
            {
                // The build's hardware folder describes a board with the device attached, so the
                // first search goes online.
                Assert.True(app.Find<CheckBox>("checkBoxWVOnline").Checked);
                // The definition is moved aside only after the first search configured the device,
                // and moved back in finally because the rest of the collection shares the def
                // folder.
                File.Move(definition, definition + ".moved");
                try
                {
                    // The board is found again, the definition isn't: the failed state can't go online.
                    app.Find<Button>("startAsyncButton").PerformClick();
                    app.WaitForSearch();
                    Assert.Equal("Could not find or open device defintion file", app.Text("resultLabel"));
                    Assert.False(app.Find<CheckBox>("checkBoxWVOnline").Enabled);

                    app.ChooseOffline("AFE1");
                    Assert.Equal("Offline Device not recognized, choose new device", app.Text("labelOfflineDeviceStatus"));
                    // No open panel is left from the first search's configuration.
                    Assert.Equal(0, app.Count("AFE1Panel"));
                }
                finally
                {
                    File.Move(definition + ".moved", definition);
                }
            }
        }

        [Fact]
        public void OnlineSearchConfiguresTheAttachedDeviceAndReadsItsRegisters()
        {
            using (AppUnderTest app = new AppUnderTest(AppUnderTest.Hardware))
            {
                Assert.Equal("System Configured and Online", app.Text("resultLabel"));
                Assert.StartsWith("WV 5 Data Capture Board (stand-in)", app.Text("labelWVDescription"));
                Assert.Equal("0x1234", app.Text("labelVID"));
                Assert.Equal("0x5678", app.Text("labelPID"));
                Assert.Equal("65536kB", app.Text("labelMemory"));
                Assert.Equal("AFE1", app.Text("labelDUT"));
                Assert.Equal("Rev B", app.Text("labelEBDescription"));
                Assert.Equal("menuItemAFE1Device", app.Main.Menu.MenuItems[1].Name);

                // Read takes the values that InitDevice wrote, and a panel change is written too.
                app.Find<Radio4bit>("modeRadio").Value = 9;
                // Auto-write is off while the table is zeroed, so the board keeps its values, and
                // the read then brings back InitDevice's values and the 9 set above.
                Global.WV5AutoWrite = false;
                foreach (DataRow row in Global.DeviceDS.Tables["AFERegister"].Rows)
                    row["value"] = "0";
                Global.WV5AutoWrite = true;
                AFEvalForm.RegMapForm.ReadButtonPerformClick();
                Assert.Equal(new[] { "22", "100", "2", "88", "9" }, Values());

                int[] samples = AppUnderTest.CaptureSamples();
                Scope scope = app.Find<Scope>("scope");
                app.Find<Button>("captureButton").PerformClick();
                Waveform captured = scope.Plots[0];
                // The capture repeats capture.txt from its start, with index i holding samples[i %
                // length], so a capture longer than the file wraps round.
                Assert.Equal(Enumerable.Range(0, captured.YCount).Select(i => (double)samples[i % samples.Length]), captured.YData);
                Assert.Equal(samples.Min(), scope.YGridStart);
                Assert.Equal(samples.Max(), scope.YGridEnd);

                // Offline, Capture leaves the scope's plot as it was, and the same Waveform object
                // remains.
                app.Find<CheckBox>("checkBoxWVOnline").CheckState = CheckState.Unchecked;
                Assert.Equal("System Offline (SPI communication and Data Capture disabled)", app.Text("resultLabel"));
                app.Find<Button>("captureButton").PerformClick();
                Assert.Same(captured, scope.Plots[0]);
                // Checking the box again restores the online state.
                app.Find<CheckBox>("checkBoxWVOnline").CheckState = CheckState.Checked;
                Assert.Equal("System Configured and Online", app.Text("resultLabel"));
            }
        }

        [Fact]
        public void SearchWithABoardWithoutADeviceBoardFails()
        {
            // The caller owns this folder and deletes it in finally.
            string folder = AppUnderTest.BoardWithoutDevice();
            try
            {
                using (AppUnderTest app = new AppUnderTest(folder))
                {
                    Assert.Equal("System not connected", app.Text("resultLabel"));
                    // The capture board is still described, but the search stops at the missing
                    // device board and no panel opens.
                    Assert.Equal("DUT Board not present or initialized.", app.Text("labelDUT"));
                    Assert.StartsWith("WV 5 Data Capture Board (stand-in)", app.Text("labelWVDescription"));
                    Assert.Equal(0, app.Count("AFE1Panel"));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
