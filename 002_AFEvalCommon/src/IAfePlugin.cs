using System.Windows.Forms;

namespace WaveVision
{
    /// <summary>
    /// The contract of a device plugin. PluginServices loads each public class that implements it
    /// from the DLLs in the lib folder; SystemConfigForm matches a device name against Name.
    /// </summary>
    public interface IAfePlugin
    {
        string Name { get; }

        /// <summary>
        /// The device menu that replaces the main menu's "Device" item; its Name and Text contain
        /// "Device".
        /// </summary>
        MenuItem AfeMainMenuItem { get; }

        /// <summary>Writes the loaded definition's register values to the device.</summary>
        void InitDevice();

        /// <summary>Opens the device's top level window, an MDI child of Global.ParentForm.</summary>
        void OpenTopLevel();
    }
}
