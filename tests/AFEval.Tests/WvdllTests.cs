/*
 * Runs the wvdll hardware layer against hardware folders chosen through AppUnderTest.SetHardware,
 * covering bring-up of the capture board, DUT board and FPGA, failures when hardware is missing,
 * and reading capture data. Each test picks its hardware before calling wvdll, because discovery
 * uses whatever was set last. The shared "App" collection keeps these tests from running in
 * parallel with others in that collection.
 */
using System;
using System.IO;
using System.Linq;
using AFEval.Common;
using Xunit;

namespace AFEval.Tests
{
    [Collection("App")]
    public class WvdllTests
    {
        /// <summary>
        /// Steps run in order: enable IO, find the capture board, find the DUT board, then load the
        /// FPGA. Each is asserted, so the test stops at the first step that fails.
        /// </summary>
        private static void BringUp()
        {
            wvdll.EnableWV5IO = true;
            Assert.True(wvdll.DiscoverWV5Boards());
            Assert.True(wvdll.DiscoverDUTBoards());
            Assert.True(wvdll.LoadFPGA());
        }

        [Fact]
        public void BringUpFindsTheBoardAndDeviceAndCloses()
        {
            AppUnderTest.SetHardware(AppUnderTest.Hardware);
            BringUp();
            Assert.Equal(1, wvdll.BoardCount);
            Assert.Equal(0x1234, wvdll.CypressEEPROM.VID);
            Assert.Equal(0x5678, wvdll.CypressEEPROM.PID);
            Assert.Equal(64 * 1024 * 1024, wvdll.CypressEEPROM.MemorySize);
            Assert.Equal(1, wvdll.DUTCount);
            Assert.Equal("AFE1", wvdll.DUTEEPROM.DUT);
            Assert.Equal("Rev B", wvdll.DUTEEPROM.Revision);
            Assert.True(wvdll.GetDUTInfo());
            Assert.True(wvdll.CloseWV5());
            // Once CloseWV5 succeeds, WV5BoardsOK reads false.
            Assert.False(wvdll.WV5BoardsOK);
        }

        [Fact]
        public void BringUpFailsWithoutBoardsOrDevice()
        {
            wvdll.EnableWV5IO = true;
            // With null hardware, no capture board is found.
            AppUnderTest.SetHardware(null);
            Assert.False(wvdll.DiscoverWV5Boards());
            Assert.Equal("Could not find Wavevision 5 Data Capture Board.", wvdll.LastErrorMessage);

            // The folder holds a capture board with no DUT board. The finally block deletes it
            // even when an assertion throws.
            string folder = AppUnderTest.BoardWithoutDevice();
            try
            {
                AppUnderTest.SetHardware(folder);
                Assert.True(wvdll.DiscoverWV5Boards());
                Assert.False(wvdll.DiscoverDUTBoards());
                Assert.Equal("DUT Board not found, verify connections.", wvdll.LastErrorMessage);
                Assert.False(wvdll.LoadFPGA());
                Assert.Equal("Error loading firmware, hardware not enabled or functional", wvdll.LastErrorMessage);
                Assert.False(wvdll.GetDUTInfo());
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ReadDataReturnsTheCaptureOnlyWhileInUse()
        {
            AppUnderTest.SetHardware(AppUnderTest.Hardware);
            BringUp();
            int[] samples = AppUnderTest.CaptureSamples();
            int[] buffer = new int[100];
            Assert.True(wvdll.ReadData(ref buffer, 100, 1));
            // The 100 values are expected to repeat the capture cyclically. For example, with 40
            // captured samples, index 45 holds samples[5].
            Assert.Equal(Enumerable.Range(0, 100).Select(i => samples[i % samples.Length]), buffer);

            // A capture that didn't run fails and leaves the buffer alone.
            wvdll.EnableWV5IO = false;
            // Filling the buffer with -7 makes any write by the failed ReadData visible.
            int[] untouched = Enumerable.Repeat(-7, 100).ToArray();
            Assert.False(wvdll.ReadData(ref untouched, 100, 1));
            Assert.All(untouched, value => Assert.Equal(-7, value));
        }
    }
}
