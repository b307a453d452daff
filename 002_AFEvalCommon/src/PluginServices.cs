/*
 * Finds plugins by loading every DLL in the lib folder under the startup folder. For each exported
 * concrete class that implements IAfePlugin, it creates one instance and keeps it in
 * AvailablePlugins together with the DLL's path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AFEval.Common.Types;
using WaveVision;

namespace AFEval.Common
{
    public class PluginServices
    {
        public List<AvailablePlugin> AvailablePlugins = new List<AvailablePlugin>();

        /// <summary>
        /// Adds a plugin for each public class that implements IAfePlugin in the DLLs of the lib
        /// folder under the startup folder.
        /// </summary>
        public void FindPlugins()
        {
            string folder = Path.Combine(Application.StartupPath, "lib");
            if (!Directory.Exists(folder))
                return;
            // FindPlugins appends without clearing, so a second call adds each plugin again.
            foreach (string file in Directory.GetFiles(folder, "*.dll"))
            {
                Assembly assembly = Assembly.LoadFrom(file);
                foreach (Type type in assembly.GetExportedTypes())
                {
                    if (type.IsClass && !type.IsAbstract && typeof(IAfePlugin).IsAssignableFrom(type))
                    {
                        AvailablePlugin plugin = new AvailablePlugin();
                        plugin.AssemblyPath = file;
                        // The class needs a public parameterless constructor; a failed load or
                        // creation throws out of FindPlugins and stops the scan.
                        plugin.Instance = (IAfePlugin)Activator.CreateInstance(type);
                        AvailablePlugins.Add(plugin);
                    }
                }
            }
        }

        public void ClosePlugins()
        {
            AvailablePlugins.Clear();
        }
    }
}
