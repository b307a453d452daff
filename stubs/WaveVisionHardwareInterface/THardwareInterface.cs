// STAND-IN: this file stands in for the capture board's .NET hardware interface
// (WaveVisionHardwareInterface.THardwareInterface), which can't be had here. It holds only the
// members that wvdll.cs calls. The attached boards are read from the folder that the environment
// variable WV5_HARDWARE names (boards.txt: a line per capture board, its name, then ";" and the
// name of each DUT board on it). Registers are kept in memory.
using System;
using System.Collections.Generic;
using System.IO;

namespace WaveVisionHardwareInterface
{
    public class THardwareInterface
    {
        public enum TAccessType { MemoryMapped }

        public class TDeviceInfo
        {
            public string Name;
        }

        public class TBoardInfo
        {
            public string Name;
            public List<TDeviceInfo> DeviceInfo = new List<TDeviceInfo>();
        }

        public class THardwareInfo
        {
            public List<TBoardInfo> BoardInfo = new List<TBoardInfo>();
        }

        public THardwareInfo HardwareInfo = new THardwareInfo();
        private readonly Dictionary<string, int> registers = new Dictionary<string, int>();

        // The real interface's two flags change nothing in this stand-in.
        public THardwareInterface(bool flag1, bool flag2)
        {
        }

        /// <summary>The non-blank lines of boards.txt, a line per capture board.</summary>
        private static string[] ReadBoardLines()
        {
            string folder = Environment.GetEnvironmentVariable("WV5_HARDWARE");
            if (string.IsNullOrEmpty(folder) || !File.Exists(Path.Combine(folder, "boards.txt")))
                return new string[0];
            return Array.FindAll(File.ReadAllLines(Path.Combine(folder, "boards.txt")), line => line.Trim().Length > 0);
        }

        public void OpenWVHardware()
        {
            HardwareInfo.BoardInfo.Clear();
            foreach (string line in ReadBoardLines())
                HardwareInfo.BoardInfo.Add(new TBoardInfo { Name = line.Split(';')[0].Trim() });
        }

        public void OpenDUTBoards()
        {
            string[] lines = ReadBoardLines();
            for (int board = 0; board < HardwareInfo.BoardInfo.Count && board < lines.Length; board++)
            {
                string[] names = lines[board].Split(';');
                HardwareInfo.BoardInfo[board].DeviceInfo.Clear();
                for (int dut = 1; dut < names.Length; dut++)
                {
                    if (names[dut].Trim().Length > 0)
                        HardwareInfo.BoardInfo[board].DeviceInfo.Add(new TDeviceInfo { Name = names[dut].Trim() });
                }
            }
        }

        private void CheckPresent(int boardIndex, int dutIndex)
        {
            if (boardIndex < 0 || boardIndex >= HardwareInfo.BoardInfo.Count)
                throw new ArgumentOutOfRangeException("boardIndex", "No capture board at index " + boardIndex);
            if (dutIndex < 0 || dutIndex >= HardwareInfo.BoardInfo[boardIndex].DeviceInfo.Count)
                throw new ArgumentOutOfRangeException("dutIndex", "No DUT board at index " + dutIndex);
        }

        public void GetDUTInfo(int boardIndex, int dutIndex)
        {
            CheckPresent(boardIndex, dutIndex);
        }

        public void WriteRegister(int boardIndex, int dutIndex, TAccessType access, int address, int value)
        {
            CheckPresent(boardIndex, dutIndex);
            registers[boardIndex + "/" + dutIndex + "/" + address] = value;
        }

        public int ReadRegister(int boardIndex, int dutIndex, TAccessType access, int address)
        {
            CheckPresent(boardIndex, dutIndex);
            int value;
            registers.TryGetValue(boardIndex + "/" + dutIndex + "/" + address, out value);
            return value;
        }
    }
}
