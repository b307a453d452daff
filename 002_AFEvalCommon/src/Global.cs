using System.Data;
using System.Windows.Forms;
using AFEval.Common.Types;

namespace AFEval.Common
{
    /// <summary>The state that the main program and the device plugins share.</summary>
    public static class Global
    {
        public static PluginServices Plugins = new PluginServices();
        public static AvailablePlugin ActivePlugin;
        public static Form ParentForm;
        public static DataSet DeviceDS = new DataSet();
        public static string DUT = "";
        /// <summary>While true, a change of a register's value is written to the board.</summary>
        public static bool WV5AutoWrite = true;
        public static bool WV5AutoRead = true;
        public static BindingSource[] PageBS = new BindingSource[16];
        public static BindingSource[,] RegisterBS = new BindingSource[16, 32];
    }
}
