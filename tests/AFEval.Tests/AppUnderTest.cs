/*
 * Supplies the harness for tests of the whole program, which run one at a time. StartupFolders is
 * shared by the App collection: it copies the build's lib and def folders to where the program
 * looks for them and removes them afterwards. AppUnderTest sets the hardware folder through
 * WV5_HARDWARE, opens AFEvalForm and waits for the System Configuration dialog's first search. Its
 * helpers find forms and controls by name and pump the message loop, because the tests run without
 * one of their own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using AFEval;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AFEval.Tests
{
    /// <summary>
    /// The program looks for lib\ and def\ under Application.StartupPath, which under the test
    /// host is the host's folder; this puts the build's copies there for the tests' run.
    /// </summary>
    public sealed class StartupFolders : IDisposable
    {
        private readonly List<string> copied = new List<string>();
        private readonly List<string> createdFolders = new List<string>();

        public StartupFolders()
        {
            string source = AppDomain.CurrentDomain.BaseDirectory;
            // When the test host runs from the build folder itself, nothing is copied and Dispose
            // deletes nothing; trailing slashes are trimmed, so "/a/bin/" equals "/a/bin".
            if (Path.GetFullPath(source).TrimEnd('/') == Path.GetFullPath(Application.StartupPath).TrimEnd('/'))
                return;
            foreach (string folder in new[] { "lib", "def" })
            {
                if (!Directory.Exists(Path.Combine(Application.StartupPath, folder)))
                    createdFolders.Add(Directory.CreateDirectory(Path.Combine(Application.StartupPath, folder)).FullName);
                foreach (string file in Directory.GetFiles(Path.Combine(source, folder)))
                {
                    string target = Path.Combine(Application.StartupPath, folder, Path.GetFileName(file));
                    File.Copy(file, target, true);
                    copied.Add(target);
                }
            }
        }

        public void Dispose()
        {
            foreach (string file in copied)
                File.Delete(file);
            foreach (string folder in createdFolders)
                Directory.Delete(folder);
        }
    }

    /// <summary>
    /// Classes marked [Collection("App")] share one StartupFolders, created before their first test
    /// and disposed after their last.
    /// </summary>
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<StartupFolders>
    {
    }

    /// <summary>
    /// The program as it starts: AFEvalForm shown, its System Configuration dialog's first search
    /// finished. hardware is the folder WV5_HARDWARE names, or null for nothing attached.
    /// </summary>
    internal sealed class AppUnderTest : IDisposable
    {
        public static readonly string Hardware = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hardware");
        public readonly AFEvalForm Main;
        public readonly Form Config;

        public AppUnderTest(string hardware)
        {
            // The hardware folder is set before AFEvalForm is made, because the form's first
            // search runs as it starts. The context lets asynchronous work that captures it report
            // back to this thread when Pump processes messages.
            SetHardware(hardware);
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Main = new AFEvalForm();
            Main.Show();
            Config = Child("SystemConfigForm");
            WaitForSearch();
        }

        /// <summary>A hardware folder with a capture board and no DUT board on it.</summary>
        public static string BoardWithoutDevice()
        {
            string folder = Path.Combine(Path.GetTempPath(), "afeval-no-dut-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            // One board line with nothing after it, where a line that names a device reads "WV 5
            // Data Capture Board;AFE1".
            File.WriteAllText(Path.Combine(folder, "boards.txt"), "WV 5 Data Capture Board\n");
            File.Copy(Path.Combine(Hardware, "cypress.eeprom"), Path.Combine(folder, "cypress.eeprom"));
            return folder;
        }

        /// <summary>The samples of the stand-in hardware's capture.txt.</summary>
        public static int[] CaptureSamples()
        {
            // Splits on any white space and drops empty entries before parsing.
            return File.ReadAllText(Path.Combine(Hardware, "capture.txt"))
                .Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
        }

        [DllImport("libc")]
        private static extern int setenv(string name, string value, int overwrite);

        [DllImport("libc")]
        private static extern int unsetenv(string name);

        /// <summary>Points both hardware stand-ins, the managed and the native, at a folder.</summary>
        public static void SetHardware(string folder)
        {
            // The managed variable serves managed readers, while setenv or unsetenv changes the C
            // library's environment that native code reads; null removes it from both.
            Environment.SetEnvironmentVariable("WV5_HARDWARE", folder);
            if (folder == null)
                unsetenv("WV5_HARDWARE");
            else
                setenv("WV5_HARDWARE", folder, 1);
        }

        public Form Child(string name)
        {
            return Main.MdiChildren.Single(form => form.Name == name);
        }

        public int Count(string name)
        {
            return Main.MdiChildren.Count(form => form.Name == name && !form.IsDisposed);
        }

        public T Find<T>(string name) where T : Control
        {
            // Searches every descendant, including controls on MDI children, and Single throws
            // unless exactly one control has the name.
            return (T)Main.Controls.Find(name, true).Single();
        }

        public string Text(string name)
        {
            return Find<Control>(name).Text;
        }

        public void WaitForSearch()
        {
            Pump(() => Find<Button>("startAsyncButton").Enabled);
        }

        public void ChooseOffline(string device)
        {
            TreeView devices = Find<TreeView>("treeView_AvailableDevices");
            devices.SelectedNode = devices.Nodes.Cast<TreeNode>().Single(node => node.Text == device);
            Find<Button>("chooseOfflineDeviceButton").PerformClick();
            Pump(() => true);
        }

        public static void Pump(Func<bool> done)
        {
            // Pumps at least once, then every 10 ms until done or 30 s have passed; the last
            // DoEvents runs work queued in the final round before the check.
            DateTime end = DateTime.Now.AddSeconds(30);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            while (!done() && DateTime.Now < end);
            Application.DoEvents();
            Assert.True(done(), "timed out");
        }

        public void Dispose()
        {
            Main.Close();
            Main.Dispose();
            Application.DoEvents();
        }
    }
}
