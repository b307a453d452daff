using WaveVision;

namespace AFEval.Common.Types
{
    /// <summary>A plugin found by PluginServices: the DLL it came from and its instance.</summary>
    public class AvailablePlugin
    {
        public string AssemblyPath;
        public IAfePlugin Instance;
    }
}
