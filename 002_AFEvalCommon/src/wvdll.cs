using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;


namespace AFEval.Common
{
    public class wvdll
    {
        #region DLLImports 
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct WvVersionNumber
        {
            public int Major;
            public int Minor;
            public int Release;
            public int Build;

            public WvVersionNumber(int major, int minor, int release, int build)
            {
                this.Major = major;
                this.Minor = minor;
                this.Release = release;
                this.Build = build;
            }
        }

        public enum WvDebugAccessMethod : int
        {
            MemoryMapped = (0x1000000 + 0),  /* fw access method, for DUT FPGA registers */
            SPI = (0x1000000 + 1),  /* fw access method, for writing to Spi-connected devices */
            PortFPGARegister = (0x1000000 + 2),   /* port 6 direct FPGA register access, for debugging only */
            I2C = (0x1000000 + 3), /* fw access method, for writing to i2c devices such as clock synthesizer chips */
            Unknown = (0x1000000 + 4),   /* unwritable access type that can be read */
            /// <summary>
            /// Max follows Unknown and so equals 0x1000005. It marks the end of the range of
            /// methods.
            /// </summary>
            Max,    /* this constant is not included in the dll interface file */
        } //WvDebugAccessMethod 

        public const int MAX_BOARD = 16;   /* max number of WaveVision boards supported */
        public const int MAX_DUT = 1;    /* max number of DUT's that can be connected to a WaveVision board */
        public const int MAX_CHANNEL = 32;   /* max number of channels that one DUT can have */
        public const int WV_MAX_NUM_SIMULTANEOUS_CAPTURES = 2; //we only use 2 for debug 

        /* The max samples to acquire at one time.
           This number was set arbitrarily, change as you wish... */
        public const int WV_ACQUISITION_MAX_SAMPLES = 8;

        private static byte wv5cmdok = 0;
        private static bool wv5InUse = false;
        private static bool wv5SystemOK = false;
        private static bool wv5BoardsOK = false;
        private static bool dutBoardsOK = false;
        private static bool fpgaLoadedOK = false;
        private static bool dutInfoOK = false;
        private static bool enableWV5IO = false;
        private static bool DataValid = false;
        private static int boardCount = 0;
        private static int boardIndex = 0;
        private static string[] boardNameArray = new string[MAX_BOARD];
        private static int dutIndex = 0;
        private static string[] dutNameArray = new string[MAX_BOARD];
        private static int dutCount = 0;
        private static int[] channelNumbers = new int[WV_MAX_NUM_SIMULTANEOUS_CAPTURES];
        private static int[] sampleLsbPositions = new int[WV_MAX_NUM_SIMULTANEOUS_CAPTURES];
        private static int CodeVersion = 0;
        static StringBuilder CodeFileFPGA = new StringBuilder("");
        static StringBuilder CodeFileCypress = new StringBuilder("");
        static StringBuilder lastErrorMessage = new StringBuilder(256);

        /* constant to tell WvFpgaRegisterWrite() which value to ignore when updating the FPGA register */
        public const int WV_CHANNEL_ID_IGNORE = 0xFFFF;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct WvCaptureSetup
        {

            public double DACFreq;

            public int TransferSize;

            public int ChannelDataIndex;

            public int HistogramEnable;

            public int HistogramMaxBin;

            public WvDataFormat DataFormat;

            public int tot_num_acqs;    /* total number of acqs in entire capture */

            public int num_bufs_used;   /* number of buffers used for acquisition.  This is the number that must be stored */

            public int num_acqs_per_set;    /* number of acqs in a single buffer */

            public int num_bufs_per_set;    /* number of buffers used per buffer set */

            public int MultiplexedChannelIndex;   /* only applicable for multiplexed capture */

            public WvCaptureSetup(
                  double dacFreq,
                 int transferSize,
                 int channelDataIndex,
                 int histogramEnable,
                 int histogramMaxBin,
                WvDataFormat dataformat,
                int totNumAcq,
                int numBufsUsed,
                int numAcqPerSet,
                int numBufsPerSet,
                int multiplexedChanIndex
                )
            {
                this.DACFreq = dacFreq;
                this.TransferSize = transferSize;
                this.ChannelDataIndex = channelDataIndex;
                this.HistogramEnable = histogramEnable;
                this.HistogramMaxBin = histogramMaxBin;
                this.DataFormat = dataformat;
                this.tot_num_acqs = totNumAcq;
                this.num_bufs_used = numBufsUsed;
                this.num_acqs_per_set = numAcqPerSet;
                this.num_bufs_per_set = numBufsPerSet;
                this.MultiplexedChannelIndex = multiplexedChanIndex;
            }
        } //WvCaptureSetup 

        public enum WvDataFormat : int
        {
            Binary = (0x1000000 + 0x0000),
            OffsetBinary = (0x1000000 + 0x0001),
            TwosComplement = (0x1000000 + 0x0002),
        }


        /* Information abour the data captured */

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct WvChannelData
        {
            public string Name;

            public int MultiplexedChannels;

            public int TransferMinSize;

            public int TransferMaxSize;

            /// <summary>
            /// Buffer bytes equal num_channels_returned_to_user times
            /// acquisition_num_samples_per_channel times 4. For example, 2 channels and 4096
            /// samples give 32768 bytes.
            /// </summary>
            public int num_channels_returned_to_user;   /* num_channels_returned_to_user * acquisition_num_samples_per_channel * 4 = sizeof_buffer */

            public int acquisition_num_channels;      /* number of channels channels acquired by the sampling hardware during one acquisition */

            public int acquisition_num_samples_per_channel;   /* number of samples per channel, for a given acquisition */

            public int[] channel_numbers;   /* the 32 bit words in the data buffer,  0:31:  ADC channel A acquisition 1, ADC channel B, Ch C, Ch D -- Acq 2, Ch A, Ch B, Ch C, Ch D, Acq 3 ... */

            public int tot_num_channels;  /* tot number of channels on the ADC; if more than 4, add new channel_numbers as needed */

            public int max_num_acqs_per_buf;  /* max number of acqs in a single buffer */

            public int max_num_bufs_per_set;  /* maximum number of buffers used per buffer set */

            public int num_sets;   /* number of buffer sets of which maximum num_bufs_per_set buffers are used for capture */

            public int[] sample_lsb_positions;

            private WvDataFormat default_data_format;

            public WvChannelData(
                string name,

                int multiplexedChannels,

                int transferMinSize,

                int transferMaxSize,

                int numChannelsReturnedToUser,   /* num_channels_returned_to_user * acquisition_num_samples_per_channel * 4 = sizeof_buffer */

                int acqNumChannels,      /* number of channels channels acquired by the sampling hardware during one acquisition */

                int acqNumSamplesPerChannel,   /* number of samples per channel, for a given acquisition */

                int[] channelNumbers,   /* the 32 bit words in the data buffer,  0:31:  ADC channel A acquisition 1, ADC channel B, Ch C, Ch D -- Acq 2, Ch A, Ch B, Ch C, Ch D, Acq 3 ... */

                int totNumChannels,  /* tot number of channels on the ADC; if more than 4, add new channel_numbers as needed */

                int maxNumAcqsPerBuf,  /* max number of acqs in a single buffer */

                int maxNumBufPerSet,  /* maximum number of buffers used per buffer set */

                int numSets,   /* number of buffer sets of which maximum num_bufs_per_set buffers are used for capture */

                int[] sampleLsbPositions,

                WvDataFormat defaultDataFormat
                )
            {
                this.Name = name;
                this.MultiplexedChannels = multiplexedChannels;
                this.TransferMinSize = transferMinSize;
                this.TransferMaxSize = transferMaxSize;
                this.num_channels_returned_to_user = numChannelsReturnedToUser;
                this.acquisition_num_channels = acqNumChannels;
                this.acquisition_num_samples_per_channel = acqNumSamplesPerChannel;
                this.channel_numbers = channelNumbers;
                this.tot_num_channels = totNumChannels;
                this.max_num_acqs_per_buf = maxNumAcqsPerBuf;
                this.max_num_bufs_per_set = maxNumBufPerSet;
                this.num_sets = numSets;
                this.sample_lsb_positions = sampleLsbPositions;
                this.default_data_format = defaultDataFormat;
            }

        } //WvChannelData 

        /*****************************************************************************/
        /* >> WV EEPROM INFO << */

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct WvCypressEEPROM
        {

            public int VID;

            public int PID;

            public int Version;

            public int MemorySize;

            public int MemorySpeed;

            public string Description;

            public string DUTEEPROMFile;

            public WvCypressEEPROM(
            int vid,

            int pid,

            int version,

            int memorySize,

            int memorySpeed,

            string description,

            string dutEEPROMFile
                )
            {
                this.VID = vid;
                this.PID = pid;
                this.Version = version;
                this.MemorySize = memorySize;
                this.MemorySpeed = memorySpeed;
                this.Description = description;
                this.DUTEEPROMFile = dutEEPROMFile;
            }
        } //192 byte EEPROM definition 

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct WvDUTEEPROM
        {


            public string DUT;


            public string Firmware;


            public string DataParams;


            public string ControlPanel;

            public string Revision;

            public WvDUTEEPROM(
string dut,

string firmware,

string dataParams,

string controlPanel,

string revision
        )
            {
                this.DUT = dut;
                this.Firmware = firmware;
                this.DataParams = dataParams;
                this.ControlPanel = controlPanel;
                this.Revision = revision;
            }
        } //756 byte EEPROM definition 

        /* DUT version data structure -- does not apply to old DUT EEPROMS that don't have DUT version info on it */
        /* Data Structure for DUT capabilities/types - pushed 
        down from DUT EEPROM, but also indexed against capabilities 
        loaded from ini files or similar representations in 
        memory/hardware */

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct WvDUTInfo
        {
            public double ClockFreq;

            public double DACMinFreq;

            public double DACMaxFreq;

            public int Type;

            public int BitSize;

            public int TemperatureInfo;

            public int HistogramInfo;

            public int ChannelCount;

            public IntPtr pWvChannelData;

            public string Revision;

            public int num_selectable_channels;

            public int num_bytes_per_acquisition;

            public IntPtr sample_lsb_position;

            public WvDUTInfo(

          double clockFreq,

          double dacMinFreq,

          double dacMaxFreq,

          int type,

          int bitSize,

          int temperatureInfo,

          int histogramInfo,

          int channelCount,

          IntPtr pwvChannelData,

          string revision,

          int numSelectableChannels,

          int numBytesPerAcq,

          IntPtr sampleLsbposition

             )
            {
                this.ClockFreq = clockFreq;
                this.DACMinFreq = dacMinFreq;
                this.DACMaxFreq = dacMaxFreq;
                this.Type = type;
                this.BitSize = bitSize;
                this.TemperatureInfo = temperatureInfo;
                this.HistogramInfo = histogramInfo;
                this.ChannelCount = channelCount;
                this.pWvChannelData = pwvChannelData;
                this.Revision = revision;
                this.num_selectable_channels = numSelectableChannels;
                this.num_bytes_per_acquisition = numBytesPerAcq;
                this.sample_lsb_position = sampleLsbposition;
            }

        } //WvDUTInfo ;   



        // EXTERNAL FUNCTIONS  
        // the structure members index against the API function calls in (wvdll_func.h) 



        [DllImport("wvdll.dll", CharSet = CharSet.Ansi)]
        public static extern byte WvBoardEnum(            // OUT Bool Wriitten if undefined, set to zero, primarily for debug purposes. indicates whether this function is able to write to the data acquisition hardware part of the wavevision platform.        
        ref int pBoardCount,		// Number of Boards enumerated by the software. OUT 
        ref string[] pBoardNameArray,	// string[] pastes array of board name, warns if number of names passed in is less than number of board count.   OUT 
        ref WvVersionNumber pDllVersion	// type of WvVersionNumber struct, indicate the DLL version corresponding to versions listed at Board Level IN 
	);



        [DllImport("wvdll.dll", CharSet = CharSet.Ansi)]
        public static extern byte WvBoardOpen(	// Must be called first before making any calls on a given board. OUT 
         int boardIndex,		// Index to a board.  This is not an index send to software, type integer.  Must be called before making any calls of any board.   HW interface selector passed to software. Used to select which hardware to talk to.this value corresponds to 
                                //	pBoardNameArray[boardIndex].  Valid index values are >= to 0 and , pBoardCount - 1. IN
         string codeFile,        //:	Optional code file to load string,  no file or bad filename will be ignore by SW, and FW will be loaded from memory. FW names are stored in flash, alongside of the HW. 
                   // “cypress eepom firmware”,  this is  being used to store the name of the file which is stored on the host “firmware\wavevision5_cypress_fw.bin”.  Names or paths are not stored on the WaveVision system, because only 192. 
                   //	IN 
         ref int pCypressDeviceVersion,	// Int Cypress eeprom contains devoce version information which is a 4 byte word integer,  allowing for the data to be read back Returns Version of Cypress FX2 code to program RAM ,used for debuggin 
         ref WvVersionNumber pFirmwareVersion	// This value points to the firmware version which can be read back from flash. OUT	
                 );



        [DllImport("wvdll.dll", CharSet = CharSet.Ansi)]
        public static extern byte WvBoardClose(
        int boardIndex  // Call to close a board. 
	);  // no pointers or structures a part of the argument list.



        [DllImport("wvdll.dll", CharSet = CharSet.Ansi)]
        public static extern byte WvBoardDUTEnum(	// List name of all DUTss( device under test)  connected to host or not connected.  Type OUT 
         int boardIndex,		// Index of WaveVision Board. 
         ref int pDUTCount,		// Count of the Number of DUT's this value corresponds to pDUTNameArray (the number of DUT's returned by the DLL). OUT 
         ref string[] pDUTNameArray	// Array of names of all DUT OUT with a count of pDUTCount  This returns a pointer, that is, the memory is returned in main memory.
	);



        [DllImport("wvdll.dll", CharSet = CharSet.Ansi)]
        public static extern byte WvBoardLoadFPGA(	// IN 
         int boardIndex,		// WaveVision  board IN 
         int dutIndex,			// 	DUT on the board IN 
         string FPGAFile,               // Can code name or NULL, NULL to load flash on FPGA, file name with explicit path. Possible to hard code in some type of directory. HW_interface/FPGA/ a different extension for debug. Possible to load actual binaries. IN 
         ref WvVersionNumber pFPGAVersion);   // string version, at point OUT 



        [DllImport("wvdll.dll", CharSet = CharSet.Ansi)]
        public static extern byte WvBoardReadCypressEEPROM(	// Read bytes from the Cypress EEPROM IN 
        int boardIndex,		        // WaveVision board IN 
        IntPtr pStream,      // IntPtr to bytes passed to the call OUT 
        int streamSize	        // How many bytes to read IN 
	);



        [DllImport("wvdll.dll", CharSet = CharSet.Ansi)]
        public static extern byte WvBoardWriteCypressEEPROM(// Write to the WaveVision board cypress EEPROM IN 
        int boardIndex,		// WaveVision Board IN 
        IntPtr pStream,		// Pointer to buffer that contains the write data. IN 
        int streamSize		// Size of buffer, i.e. how many bytes to write  IN 
	);
        [DllImport("wvdll.dll", CharSet = CharSet.Ansi)]
        public static extern byte WvBoardReadDUTEEPROM(// read bytes from DUT EEPROM IN 
         int boardIndex,		// WaveVision Board IN 
         int dutIndex,		        // DUT on board IN 
         IntPtr pStream,        // Whenthis function returns it contains the buffer that was read from EEPROM. OUT 
         int streamSize		// How many bytes to read IN 
	);



        [DllImport("wvdll.dll", CharSet = CharSet.Ansi)]
        public static extern byte WvBoardWriteDUTEEPROM(// Write to DUT EEPROM IN 
         int boardIndex,		// WaveVision Board IN 
         int dutIndex,		// DUT on board IN 
         IntPtr pStream,		// When this function returns the buffer pointt points to is the data to write ot EEPROM OUT 
         int streamSize		// Number of bytes to write IN
	);



        [DllImport("wvdll.dll", CharSet = CharSet.Ansi)]
        public static extern byte WvBoardReadDUTInfo(// Read DUT Info IN 
         int boardIndex,		// WaveVision Board IN 
         int dutIndex,		// DUT 0 IN 
         IntPtr pDUTInfo,       // This ptr is to the type WvDUTInfo which returns info about DUT, It returns the clock frequency for example. OUT 
         IntPtr pDutVersion	// 	Actual type is WvVersionNumber, This function returns the DUT firmware version looks for lagacy support, if this is not supported. OUT 
	);


        [DllImport("wvdll.dll", CharSet = CharSet.Ansi)]
        public static extern byte WvBoardWriteCaptureStart(// This function sets the capture configuration nand starts the capture, which allows the software to write the registers to the FPGA, and then calls the wvdll function WvBoardReadCaptureData, which reads out the buffer. IN 
         int boardIndex,		// WaveVision board IN 
         int DUTIndex,		// DUT on board IN
         ref WvCaptureSetup pData	// Address of structure defined by WvCaptureSetup Type, the struct does not contain pointers, so it can be used wihtout the intptr. IN 
	);



        [DllImport("wvdll.dll", CharSet = CharSet.Ansi)]
        public static extern byte WvBoardWriteCaptureEnd(// End capture, setting bit back to zero. Write the register back to FPGA, right now this only supports writes. WvBoardReadCaptureData, which reads out the buffer. IN 
        int boardIndex,		// WaveVision  board IN 
        int DUTIndex 		// DUTboard IN 
	);



        [DllImport("wvdll.dll", CharSet = CharSet.Ansi)]
        public static extern byte WvBoardReadCaptureData(	// After a capture has been configured by the preceeding calls, This function reads acquired data from the WaveVision board into the host’s memory.  The registers HAVE BEEN set correctly BEFORE this function can be called.
         int boardIndex,		// WaveVision baord IN 
         int dutIndex,		// DUT id. IN 
         IntPtr pData,          // pointer to buffer,intptr is exported definition used in C# for pointers. Most of the time the script will allocate the memory locations here, dynam…. 
         int dataSize,		// number of bytes ot read from Waveboard.  If this is too few values returned, it will be incorrect.  This is a pointer. IN 
        ref bool pDataValid     // if data is valid, then acq was OK. Flag, used to indidate that no acqusition has occured. See the value.  OUT
	);



        [DllImport("wvdll.dll", CharSet = CharSet.Ansi)]
        public static extern byte WvBoardReadLastError(	// Read last error message ,   StringBuilder is defined externally.  This allows all the memory used by a string to be passed,  System.Collections.Generic IN 
         int boardIndex,		// WaveVision board ref Stringbuilder can be defined, the allocations are initialize and they are manage by the externally, default size is definable.  This returns a point the start of the memory. Resizeable IN 
        ref StringBuilder pMsg		// last string error OUT	
	);



        [DllImport("wvdll.dll", CharSet = CharSet.Ansi)]
        public static extern byte WvDebugAccessWrite(// Writes data to the selected acccess method; can write to FPGA registers, SPI or I2C connected devices.  Key considerations with this function, does noe specify size, must specify size on each entry, must check for field validity.  Sanity checks prevent confusion. IN 
         int boardIndex,		// WAVE VISION BOARD IN 
         int dutIndex,			// DUT IN 
         WvDebugAccessMethod accessMethod,	// IN 
         int WriteAddress,			// write addreess, must be number can't specify top or bottom serdes.  All FPGA addresses are explicit LE or BE, signifies MSB, LSB, that is big-endian or little endian. Indicate that ot is an integer, with a 32 bit width limitation; might support float signed and unsigned through decimal for BER check changes must be made through an ADD or OR, the fields are ADC type,  + SUB or compare. 
         int WriteData			// Write data OUT
	);



        [DllImport("wvdll.dll", CharSet = CharSet.Ansi)]
        public static extern byte WvDebugAccessRead(// Reads data from the selected access method; can read  FPGA registers, SPI or I2C connected devices. IN 
         int boardIndex,		// waveivision board IN 
         int dutIndex,			// DUT IN 
         WvDebugAccessMethod accessMethod,	// IN 
         int ReadAddress,		// Read Addess, FPGA registes, SPI, or I2C 32-bit integer ,  Must specify size for buffer.  Spifi Winbond device for MCU, address write IN 
        ref int pReadData      		// data OUT
	);



        [DllImport("wvdll.dll", CharSet = CharSet.Ansi)]
        public static extern byte WvDebugModuleModifyAll(// Write enable  OK to write?  Host pc has not enabled ability to write to the boards.  IN 
        bool enable
	);




        [DllImport("wvdll.dll", CharSet = CharSet.Ansi)]
        public static extern byte WvShutdown();



        [DllImport("wvdll.dll", CharSet = CharSet.Ansi)]
        public static extern byte WvBoardReset(
        int boardIndex
	);



        [DllImport("wvdll.dll", CharSet = CharSet.Ansi)]
        public static extern byte WvBoardResetAll();
        #endregion



        /* Methods to determine if WV5 is being used */

        public static bool WV5InUse
        {
            get { return CheckWV5InUse(); }
        }

        public static bool WV5SystemOK
        {
            get { return CheckWV5OK(); }
        }

        public static bool WV5BoardsOK
        {
            get { return wv5BoardsOK; }
        }

        public static bool DUTBoardsOK
        {
            get { return dutBoardsOK; }
        }

        public static bool FPGALoadedOK
        {
            get { return fpgaLoadedOK; }
            set { fpgaLoadedOK = value; }
        }

        public static bool DUTInfoOK
        {
            get { return dutInfoOK; }
        }

        public static bool EnableWV5IO
        {
            get { return enableWV5IO; }
            set { enableWV5IO = value; }
        }


        /* Public Properties for parameters need to configure the sampling hardware */

        public static int BoardCount
        {
            get { return boardCount; }
        }

        public static int BoardIndex
        {
            get { return boardIndex; }
            // Assigned values below boardCount are accepted, and anything larger is ignored
            // without an error.
            set
            {
                if (value < boardCount)
                    boardIndex = value;
            }
        }

        public static string[] BoardNameArray
        {
            get { return boardNameArray; }
        }

        public static int DUTIndex
        {
            get { return dutIndex; }
            set
            {
                // The limit is the length of the DUT name array, which is MAX_BOARD unless
                // enumeration replaced that array, and not dutCount.
                if (value < dutNameArray.Length)
                    dutIndex = value;
            }
        }

        public static string[] DUTNameArray
        {
            get { return dutNameArray; }
        }

        public static int DUTCount
        {
            get { return dutCount; }
        }

        public static int[] ChannelNumbers
        {
            get { return channelNumbers; }
        }

        public static int[] SampleLsbPositions
        {
            get { return sampleLsbPositions; }
        }

        public static WvCaptureSetup CaptureSetup = new WvCaptureSetup();


        /// <summary>
        /// The channel data shares the channelNumbers and sampleLsbPositions arrays, so changes
        /// made through either the struct or the properties are visible through both.
        /// </summary>
        public static WvChannelData ChannelData = new WvChannelData("", 1, 8192, 0x10000, 1, 1, 1, channelNumbers, 1, 1, 2, 1, sampleLsbPositions, WvDataFormat.Binary);



        public static WvCypressEEPROM CypressEEPROM = new WvCypressEEPROM();
        public static int CypressDeviceVersion = new int();
        public static WvDUTEEPROM DUTEEPROM = new WvDUTEEPROM();
        public static WvDUTInfo DUTInfo = new WvDUTInfo();
        public static WvVersionNumber DUTVersion = new WvVersionNumber();
        public static WvVersionNumber DllVersion = new WvVersionNumber();
        public static WvVersionNumber FirmwareVersion = new WvVersionNumber();
        public static WvVersionNumber FPGAVersion = new WvVersionNumber();

        public static WaveVisionHardwareInterface.THardwareInterface HWInstance = new WaveVisionHardwareInterface.THardwareInterface(true, false);



        public static string LastErrorMessage
        {
            get { return lastErrorMessage.ToString(); }
        }



        /* Method to determine if WV5 is in use */
        public static bool CheckWV5InUse()
        {
            if (enableWV5IO && wv5BoardsOK && dutBoardsOK && fpgaLoadedOK)
            {
                wv5InUse = true;
                if ((boardIndex < boardCount) & (boardCount > 0) & (dutIndex < dutNameArray.Length))
                    wv5InUse = true;
                else
                    wv5InUse = false;
            }
            else
                wv5InUse = false;

            return (wv5InUse);
        }

        /// <summary>
        /// Applies the same test as CheckWV5InUse without the enableWV5IO requirement.
        /// </summary>
        private static bool CheckWV5OK()
        {
            if (wv5BoardsOK && dutBoardsOK && fpgaLoadedOK)
            {
                wv5SystemOK = true;
                if ((boardIndex < boardCount) & (boardCount > 0) & (dutIndex < dutNameArray.Length))
                    wv5SystemOK = true;
                else
                    wv5SystemOK = false;
            }
            else
                wv5SystemOK = false;

            return (wv5SystemOK);
        }

        /// <summary>
        /// Closes every board before shutting the DLL down. If a close fails, false is returned,
        /// and the boards are still marked not OK.
        /// </summary>
        public static bool CloseWV5()
        {
            bool closed = true;
            if (wv5BoardsOK)
            {
                for (int board = 0; board < boardCount; board++)
                {
                    wv5cmdok = WvBoardClose(board);
                    if (wv5cmdok == 0)
                        closed = false;
                }
                wv5cmdok = WvShutdown();
            }
            wv5BoardsOK = false;

            return (closed);

        }

        /// <summary>
        /// Enumerates capture boards, then opens each one and reads its Cypress EEPROM. It stops at
        /// the first board that fails to open and closes the ones opened before it. On success
        /// boardIndex is the first board.
        /// </summary>
        public static bool DiscoverWV5Boards()
        {
            if (enableWV5IO)
            {
                // Enables write access in the DLL before enumeration. The result of this call is
                // not checked.
                wv5cmdok = WvDebugModuleModifyAll(true);
                wv5cmdok = WvBoardEnum(ref boardCount, ref boardNameArray, ref DllVersion);
                if (wv5cmdok == 0 || boardCount <= 0)
                {
                    // The DLL's error text is read into lastErrorMessage and then replaced
                    // straight away by a fixed message.
                    wv5cmdok = WvBoardReadLastError(0, ref lastErrorMessage);
                    lastErrorMessage = new StringBuilder("Could not find Wavevision 5 Data Capture Board.");
                    wv5BoardsOK = false;
                    return (wv5BoardsOK);
                }
                else
                {
                    boardIndex = 0;
                    while (boardIndex < BoardCount)
                    {
                        wv5cmdok = WvBoardOpen(boardIndex, "", ref CypressDeviceVersion, ref FirmwareVersion);
                        if (wv5cmdok == 0)
                        {
                            wv5cmdok = WvBoardReadLastError(boardIndex, ref lastErrorMessage);
                            lastErrorMessage = new StringBuilder("Found Wavevision 5 Data Capture Board, but could not initialize.");
                            for (int board = 0; board < boardIndex; board++)
                                WvBoardClose(board);
                            wv5BoardsOK = false;
                            return (wv5BoardsOK);
                        }
                        else
                        {
                            // Whatever ReadCypressEEPROM decoded into the description is replaced
                            // with 256 spaces.
                            String blankDescription = new String(' ', 256);
                            if (ReadCypressEEPROM())
                            {
                                CypressEEPROM.Description = blankDescription;
                                // wv5BoardsOK becomes true only if at least one board's EEPROM
                                // read succeeds.
                                wv5BoardsOK = true;
                            }
                        }
                        boardIndex++;
                    }
                    boardIndex = 0;
                    return (wv5BoardsOK);
                }
            }
            return (false);
        }

        /// <summary>
        /// Enumerates DUTs on the current boardIndex, which DiscoverWV5Boards leaves at the first
        /// board.
        /// </summary>
        public static bool DiscoverDUTBoards()
        {
            if (enableWV5IO && wv5BoardsOK)
            {
                wv5cmdok = WvBoardDUTEnum(boardIndex, ref dutCount, ref dutNameArray);
                if (wv5cmdok == 0)
                {
                    wv5cmdok = WvBoardReadLastError(boardIndex, ref lastErrorMessage);
                    lastErrorMessage = new StringBuilder("Could not find DUT Board.");
                    dutBoardsOK = false;
                    return (dutBoardsOK);
                }
                else
                {
                    if (dutCount == 0)
                    {
                        lastErrorMessage = new StringBuilder("DUT Board not found, verify connections.");
                        dutBoardsOK = false;
                        return (dutBoardsOK);
                    }
                    // A DUT EEPROM read that fails leaves dutBoardsOK at its previous value and
                    // sets no message.
                    if (ReadDUTEEPROM())
                    {
                        dutBoardsOK = true;
                    }
                }
                return (dutBoardsOK);
            }
            lastErrorMessage = new StringBuilder("Error in Discovery of DUT Boards, hardware not enabled or functional.");
            return (false);
        }

        public static bool LoadFPGA()
        {
            if (enableWV5IO && wv5BoardsOK && dutBoardsOK)
            {
                wv5cmdok = WvBoardLoadFPGA(boardIndex, dutIndex, CodeFileFPGA.ToString(), ref FPGAVersion);
                if (wv5cmdok == 0)
                {
                    wv5cmdok = WvBoardReadLastError(boardIndex, ref lastErrorMessage);
                    lastErrorMessage = new StringBuilder("Failure loading FPGA firmware.");
                    fpgaLoadedOK = false;
                    return (fpgaLoadedOK);
                }
                fpgaLoadedOK = true;
                return (fpgaLoadedOK);
            }
            else
            {
                fpgaLoadedOK = false;
                lastErrorMessage = new StringBuilder("Error loading firmware, hardware not enabled or functional");
                return (fpgaLoadedOK);
            }
        }

        /// <summary>
        /// Sends the channel data and DUT info structures to the DLL through unmanaged copies, then
        /// reads back only DUTInfo. ChannelData and DUTVersion in memory are left unchanged.
        /// </summary>
        public static bool GetDUTInfo()
        {
            if (enableWV5IO && wv5BoardsOK && dutBoardsOK)
            {
                int chanSize = Marshal.SizeOf(ChannelData);
                int dutSize = Marshal.SizeOf(DUTInfo);
                int verSize = Marshal.SizeOf(DUTVersion);
                IntPtr channelPtr = Marshal.AllocHGlobal(chanSize);
                IntPtr dutInfoPtr = Marshal.AllocHGlobal(dutSize);
                IntPtr versionPtr = Marshal.AllocHGlobal(verSize);
                try
                {
                    // DUTInfo.pWvChannelData is set to this buffer, which is freed in finally.
                    // After the call it points to released memory and must not be dereferenced.
                    // The buffers are fresh, so there is no old structure in them to delete.
                    Marshal.StructureToPtr(ChannelData, channelPtr, false);
                    DUTInfo.pWvChannelData = channelPtr;
                    Marshal.StructureToPtr(DUTInfo, dutInfoPtr, false);

                    Marshal.StructureToPtr(DUTVersion, versionPtr, false);
                    wv5cmdok = WvBoardReadDUTInfo(boardIndex, dutIndex, dutInfoPtr, versionPtr);
                    DUTInfo = (WvDUTInfo)Marshal.PtrToStructure(dutInfoPtr, typeof(WvDUTInfo));
                }
                catch
                {
                    Console.WriteLine("Caught exception");
                    wv5cmdok = 0;
                }
                finally
                {
                    Marshal.FreeHGlobal(channelPtr);
                    Marshal.FreeHGlobal(dutInfoPtr);
                    Marshal.FreeHGlobal(versionPtr);
                }
                // An exception fails the call, whether it came before or after the DLL call.
                if (wv5cmdok == 0)
                {
                    dutInfoOK = false;
                    return (dutInfoOK);
                }
                dutInfoOK = true;
                return (dutInfoOK);
            }
            else
            {
                dutInfoOK = false;
                lastErrorMessage = new StringBuilder("Error getting DUT Info");
                return (dutInfoOK);
            }
        }

        public static bool ReadCypressEEPROM()
        {
            int eepromSize = 256;
            byte[] eepromBytes = new byte[eepromSize];
            char[] eepromChars = new char[eepromSize];
            bool success = true;
            IntPtr ptr = new IntPtr();
            try
            {
                ptr = Marshal.AllocHGlobal(eepromSize);
                // Zero-filling the unmanaged buffer first means any bytes the DLL leaves unwritten
                // read back as zero.
                Marshal.Copy(eepromBytes, 0, ptr, eepromSize);
                wv5cmdok = WvBoardReadCypressEEPROM(boardIndex, ptr, eepromSize);
                if (wv5cmdok != 0)
                    Marshal.Copy(ptr, eepromBytes, 0, eepromSize);
                else
                {
                    success = false;
                    wv5cmdok = WvBoardReadLastError(0, ref lastErrorMessage);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                success = false;
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }

            // This decoding also runs when the read failed or threw. In that case the zeroed
            // buffer is parsed, and VID, PID and MemorySize become 0.
            for (int index = 0; index < eepromBytes.Length; ++index)
                eepromChars[index] = Convert.ToChar(eepromBytes[index]);
            // VID and PID are read little-endian from bytes 3-4 and 1-2. For example, byte 4 =
            // 0x12 and byte 3 = 0x34 give VID 0x1234.
            CypressEEPROM.VID = (eepromBytes[4] << 8) + eepromBytes[3];
            CypressEEPROM.PID = (eepromBytes[2] << 8) + eepromBytes[1];
            // MemorySize is read big-endian from bytes 9 to 12, with byte 9 as the most
            // significant byte.
            CypressEEPROM.MemorySize = (eepromBytes[9] << 24) + (eepromBytes[10] << 16) + (eepromBytes[11] << 8) + eepromBytes[12];
            StringBuilder description = new StringBuilder();
            bool terminatorFound = false;
            // The description starts at byte 18 and runs up to and including the first zero byte.
            // That terminating '\0' therefore stays in Description.
            for (int index = 18; index < eepromSize && !terminatorFound; ++index)
            {
                description.Insert(index - 18, eepromChars[index].ToString());
                if (eepromChars[index] == 0)
                    terminatorFound = true;
            }
            CypressEEPROM.Description = description.ToString();
            return (success);
        }

        public static bool ReadDUTEEPROM()
        {
            byte[] eepromBytes = new byte[256];
            char[] eepromChars = new char[256];
            bool success = true;
            IntPtr ptr = new IntPtr();
            try
            {
                ptr = Marshal.AllocHGlobal(256);
                Marshal.Copy(eepromBytes, 0, ptr, 256);
                wv5cmdok = WvBoardReadDUTEEPROM(boardIndex, dutIndex, ptr, 256);
                if (wv5cmdok != 0)
                    Marshal.Copy(ptr, eepromBytes, 0, 256);
                else
                {
                    success = false;
                    wv5cmdok = WvBoardReadLastError(0, ref lastErrorMessage);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                success = false;
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }

            // The fields are parsed only on a successful read, so DUT and Revision keep their
            // previous values on failure.
            if (success)
            {
                for (int index = 0; index < eepromBytes.Length; ++index)
                    eepromChars[index] = Convert.ToChar(eepromBytes[index]);
                int nameStart = 0;
                bool nameStartFound = false;
                bool nameTerminated = false;
                StringBuilder dutName = new StringBuilder();
                // The DUT name is the string that follows the first zero byte. It is taken up to
                // the next zero byte, and that terminator is then removed.
                while (nameStart < eepromChars.Length && !nameStartFound)
                {
                    if (eepromChars[nameStart] == 0)
                        nameStartFound = true;
                    ++nameStart;
                }
                if (nameStartFound)
                {
                    for (int index = nameStart; index < eepromChars.Length && !nameTerminated; ++index)
                    {
                        dutName.Insert(index - nameStart, eepromChars[index].ToString());
                        if (eepromChars[index] == 0)
                            nameTerminated = true;
                    }
                    // The text ends in its zero terminator only if a second zero byte was found.
                    if (nameTerminated)
                        dutName.Remove(dutName.Length - 1, 1);
                    DUTEEPROM.DUT = dutName.ToString();
                }
                int revisionStart = 0;
                bool revisionStartFound = false;
                bool revisionTerminated = false;
                StringBuilder revision = new StringBuilder();
                // Revision is the text that follows the first byte equal to 1, searched from the
                // start of the buffer, and it is trimmed the same way as the DUT name.
                while (revisionStart < eepromChars.Length && !revisionStartFound)
                {
                    if (eepromChars[revisionStart] == 1)
                        revisionStartFound = true;
                    ++revisionStart;
                }
                if (revisionStartFound)
                {
                    for (int index = revisionStart; index < eepromChars.Length && !revisionTerminated; ++index)
                    {
                        revision.Insert(index - revisionStart, eepromChars[index].ToString());
                        if (eepromChars[index] == 0)
                            revisionTerminated = true;
                    }
                    if (revisionTerminated)
                        revision.Remove(revision.Length - 1, 1);
                    DUTEEPROM.Revision = revision.ToString();
                }
            }

            return (success);

        }



        /// <summary>
        /// Captures SampleCount samples per channel into DataBuffer, which must hold at least
        /// SampleCount * NumChannels ints. Start, read and end are issued in that order, and each
        /// step runs only if the previous one returned nonzero. The result is true only when all
        /// three succeed and the DLL marked the data valid.
        /// </summary>
        public static bool ReadData(ref int[] DataBuffer, int SampleCount, int NumChannels)
        {
            bool success = true;
            // Only a capture that runs in this call can mark the data valid.
            DataValid = false;
            // The unmanaged buffer is sized in bytes as samples times channels times 4. For
            // example, 8192 samples on 2 channels gives 65536 bytes. It is freed in the finally
            // block on every path.
            IntPtr allocPtr = Marshal.AllocHGlobal(SampleCount * sizeof(int) * NumChannels);
            try
            {
                if (CheckWV5InUse())
                {
                    // TransferSize is overwritten on each call, so any value set on CaptureSetup
                    // beforehand is replaced by this call's sample count.
                    CaptureSetup.TransferSize = SampleCount;
                    wv5cmdok = WvBoardWriteCaptureStart(boardIndex, dutIndex, ref CaptureSetup);
                    if (wv5cmdok != 0)
                    {
                        // The size passed here is the byte size used for the allocation.
                        wv5cmdok = WvBoardReadCaptureData(boardIndex, dutIndex, allocPtr, SampleCount * sizeof(int) * NumChannels, ref DataValid);
                        if (wv5cmdok != 0)
                        {
                            wv5cmdok = WvBoardWriteCaptureEnd(boardIndex, dutIndex);
                            if (wv5cmdok != 0)
                                success = true;
                            else
                            {
                                success = false;
                                wv5cmdok = WvBoardReadLastError(boardIndex, ref lastErrorMessage);
                            }
                        }
                        else
                        {
                            success = false;
                            wv5cmdok = WvBoardReadLastError(boardIndex, ref lastErrorMessage);
                        }

                    }
                    else
                    {
                        success = false;
                        wv5cmdok = WvBoardReadLastError(boardIndex, ref lastErrorMessage);
                    }
                }

                // If CheckWV5InUse fails, no capture runs and DataValid stays false.
                if (DataValid)
                    Marshal.Copy(allocPtr, DataBuffer, 0, SampleCount * NumChannels);
                else
                {
                    success = false;
                    wv5cmdok = WvBoardReadLastError(boardIndex, ref lastErrorMessage);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                success = false;
            }
            finally
            {
                Marshal.FreeHGlobal(allocPtr);
            }

            return (success);
        }

        public static void OpenWV5Hardware()
        {
            if (enableWV5IO)
            {
                try
                {
                    HWInstance.OpenWVHardware();
                    boardCount = HWInstance.HardwareInfo.BoardInfo.Count;
                    if (HWInstance.HardwareInfo.BoardInfo.Count > 0)
                    {
                        wv5BoardsOK = true;
                    }
                    else
                    {
                        wv5BoardsOK = false;
                    }
                }
                catch
                {
                    wv5BoardsOK = false;
                }
            }
        }

        /// <summary>
        /// Opens DUT boards through the hardware interface object. An exception, including a
        /// boardIndex outside BoardInfo, leaves dutBoardsOK false.
        /// </summary>
        public static void OpenWV5DUTHardware()
        {
            if (enableWV5IO)
            {
                try
                {
                    HWInstance.OpenDUTBoards();
                    if (HWInstance.HardwareInfo.BoardInfo[boardIndex].DeviceInfo.Count > 0)
                    {
                        dutBoardsOK = true;
                    }
                    else
                    {
                        dutBoardsOK = false;
                    }
                }
                catch
                {
                    dutBoardsOK = false;
                }
            }
        }

        public static void GetWV5DUTInfo()
        {
            if (enableWV5IO)
            {
                try
                {
                    // Once dutInfoOK is true, from either GetDUTInfo or this method, later calls
                    // do not query the hardware again.
                    if (!dutInfoOK)
                    {
                        HWInstance.GetDUTInfo(boardIndex, dutIndex);

                        // The flag is set only if GetDUTInfo does not throw. Exceptions are
                        // swallowed, so failure leaves it false without a message.
                        dutInfoOK = true;
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Writes a memory-mapped FPGA register and returns whether it was written. It does nothing
        /// when I/O is disabled.
        /// </summary>
        public static bool WriteFPGAReg(int RegNum, int Value)
        {
            bool written = false;
            if (enableWV5IO)
            {
                try
                {
                    HWInstance.WriteRegister(
                        BoardIndex,
                        DUTIndex,
                        WaveVisionHardwareInterface.THardwareInterface.TAccessType.MemoryMapped,
                        RegNum,
                        Value);
                    written = true;
                }
                catch
                {
                }
            }
            return written;
        }

        /// <summary>
        /// Returns 0 both when I/O is disabled and when the read throws, so a 0 result cannot be
        /// told apart from a register value of 0.
        /// </summary>
        public static int ReadFPGAReg(int RegNum)
        {
            int regVal = 0;
            if (enableWV5IO)
            {
                try
                {
                    regVal = HWInstance.ReadRegister(
                        BoardIndex,
                        DUTIndex,
                        WaveVisionHardwareInterface.THardwareInterface.TAccessType.MemoryMapped,
                        RegNum);
                }
                catch
                {
                }
            }

            return regVal;
        }



    }
}
