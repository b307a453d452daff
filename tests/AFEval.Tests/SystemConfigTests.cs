using System;
using System.Data;
using System.IO;
using System.Linq;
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
                Assert.Equal("System not connected", app.Text("resultLabel"));
                Assert.Equal("Wavevision Board not present or initialized.", app.Text("labelWVDescription"));
                Assert.Equal("Choose DUT type for Offline configuration", app.Text("labelOfflineDeviceStatus"));
                Assert.True(app.Find<TreeView>("treeView_AvailableDevices").Enabled);
                Assert.Equal(new[] { "AFE1" }, app.Find<TreeView>("treeView_AvailableDevices").Nodes.Cast<TreeNode>().Select(node => node.Text));

                app.Find<Button>("okButton").PerformClick();
                Assert.False(app.Config.Visible);
                app.Main.Menu.MenuItems[0].MenuItems[0].PerformClick();
                Assert.True(app.Config.Visible);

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
                for (int choice = 0; choice < 2; choice++)
                {
                    app.ChooseOffline("AFE1");
                    Assert.Equal("Offline Device Configured", app.Text("labelOfflineDeviceStatus"));
                    Assert.Equal(new[] { "menuItemSystem", "menuItemAFE1Device" }, app.Main.Menu.MenuItems.Cast<MenuItem>().Select(item => item.Name));
                    Assert.Single(app.Main.Menu.MenuItems[1].MenuItems);
                    Assert.Equal(1, app.Count("RegMapForm"));
                    Assert.Equal(1, app.Count("AFE1Panel"));
                }
                Assert.Equal(FormWindowState.Minimized, AFEvalForm.RegMapForm.WindowState);
                Assert.Equal(new[] { "22", "100", "2", "88", "5" }, Values());
                Assert.Equal(5, app.Find<DataGridView>("registerGrid").Rows.Count);

                Radio2Bit input = app.Find<Radio2Bit>("inputRadio");
                Assert.Equal(2, input.Value);
                Assert.Equal(5, app.Find<Radio3Bit>("filterRadio").Value);
                Assert.Equal(5, app.Find<Radio4bit>("modeRadio").Value);
                input.Value = 3;
                app.Find<Radio4bit>("modeRadio").Value = 8;
                Assert.Equal("23", Register("CONTROL")["value"]);
                Assert.Equal("8", Register("MODE")["value"]);
                Assert.Equal("23", app.Find<DataGridView>("registerGrid").Rows[0].Cells["value"].FormattedValue);
            }
        }

        [Fact]
        public void OfflineChoiceWithoutADefinitionFileIsNotRecognized()
        {
            string definition = Path.Combine(Application.StartupPath, "def", "AFE1.xml");
            File.Move(definition, definition + ".moved");
            try
            {
                using (AppUnderTest app = new AppUnderTest(null))
                {
                    app.ChooseOffline("AFE1");
                    Assert.Equal("Offline Device not recognized, choose new device", app.Text("labelOfflineDeviceStatus"));
                    Assert.Equal(0, app.Count("AFE1Panel"));
                }
            }
            finally
            {
                File.Move(definition + ".moved", definition);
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
                Assert.Equal(Enumerable.Range(0, captured.YCount).Select(i => (double)samples[i % samples.Length]), captured.YData);
                Assert.Equal(samples.Min(), scope.YGridStart);
                Assert.Equal(samples.Max(), scope.YGridEnd);

                app.Find<CheckBox>("checkBoxWVOnline").CheckState = CheckState.Unchecked;
                Assert.Equal("System Offline (SPI communication and Data Capture disabled)", app.Text("resultLabel"));
                app.Find<Button>("captureButton").PerformClick();
                Assert.Same(captured, scope.Plots[0]);
                app.Find<CheckBox>("checkBoxWVOnline").CheckState = CheckState.Checked;
                Assert.Equal("System Configured and Online", app.Text("resultLabel"));
            }
        }

        [Fact]
        public void SearchWithABoardWithoutADeviceBoardFails()
        {
            string folder = AppUnderTest.BoardWithoutDevice();
            try
            {
                using (AppUnderTest app = new AppUnderTest(folder))
                {
                    Assert.Equal("System not connected", app.Text("resultLabel"));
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
