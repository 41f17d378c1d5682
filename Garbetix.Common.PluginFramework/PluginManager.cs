/*
 * Finds plugin types in the libraries under PluginPath, keeps a PluginInfo for each one, and
 * brings the host's plugin service in line with those records. InitialPlugins rebuilds the list
 * and marks as enabled the plugins that the service already holds. After a caller changes
 * IsEnabled, UpdatePlugin or UpdatePlugins adds and loads the plugin, or unloads and removes it,
 * in the service. Every method shares the service taken from the application's container, and
 * PluginPath has to be set before InitialPlugins runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Garbetix.Common.PluginFramework
{
    public class PluginManager
    {
        private readonly IApplication _application;

        private readonly IPluginService _pluginService;

        private readonly List<PluginInfo> _pluginInfos = new List<PluginInfo>();

        public string PluginPath { get; set; }

        public PluginManager(IApplication application)
        {
            _application = application;
            // GetService gives null when no IPluginService is registered. CheckExistedPlugin and
            // UpdatePlugins then do nothing, while the other methods use the service directly and
            // need it registered.
            _pluginService = (IPluginService)_application.GetService(typeof(IPluginService));
            PluginPath = string.Empty;
        }

        public List<PluginInfo> PluginInfos
        {
            get { return _pluginInfos; }
        }

        public void InitialPlugins()
        {
            DirectoryInfo pluginDirectory = new DirectoryInfo(PluginPath);

            if (!pluginDirectory.Exists)
            {
                pluginDirectory.Create();
            }

            // Subfolders are searched too, and the list is cleared just before the scan, so each
            // call yields a fresh list for every library below PluginPath.
            FileInfo[] files = pluginDirectory.GetFiles("*.dll", SearchOption.AllDirectories);
            _pluginInfos.Clear();
            foreach (FileInfo file in files)
            {
                FindPluginFromAssembly(file);
            }

            CheckExistedPlugin();
        }

        private void FindPluginFromAssembly(FileInfo file)
        {
            try
            {
                Assembly assembly = Assembly.LoadFile(file.FullName);
                Type[] types = assembly.GetTypes();
                foreach (Type type in types)
                {
                    // GetInterface matches by the interface's simple name, so any concrete type
                    // that implements an interface called IPlugin is taken. Abstract types are
                    // skipped.
                    if (!type.IsAbstract && type.GetInterface("IPlugin") != null)
                    {
                        PluginInfo pluginInfo = PluginInfo.GetPluginInfo(type);
                        pluginInfo.PluginFile = GetFileName(file);
                        _pluginInfos.Add(pluginInfo);
                    }
                }
            }
            catch (ReflectionTypeLoadException)
            {
                // GetTypes throws before the loop starts, so nothing from this file is added. Load
                // errors of other kinds are not caught here and end the scan.
                MessageBox.Show(string.Format("{0} 中包含与当前程序版本不符的插件程序，请更新主程序或插件。",file.FullName));
            }
            catch (BadImageFormatException)
            {
                // A library that is not a managed assembly, such as a native helper, holds no
                // plugin; the scan goes on with the next file.
            }
        }

        private string GetFileName(FileInfo file)
        {
            DirectoryInfo pluginDirectory = new DirectoryInfo(PluginPath);
            // Trailing separators are trimmed on both paths so that "Plugins\" and "Plugins"
            // compare equal. With PluginPath C:\App\Plugins, the file C:\App\Plugins\Search\A.dll
            // gives Search\A.dll, and a file directly in the folder gives just A.dll.
            string pluginDirectoryPath = pluginDirectory.FullName.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string fileName = file.Name;
            for (DirectoryInfo directory = file.Directory; directory.FullName.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) != pluginDirectoryPath; directory = directory.Parent)
            {
                fileName = Path.Combine(directory.Name, fileName);
            }

            return fileName;
        }

        private void CheckExistedPlugin()
        {
            if (_pluginService != null)
            {
                List<string> pluginNames = new List<string>();
                string[] existedPluginNames = _pluginService.GetAllPluginNames();
                pluginNames.AddRange(existedPluginNames);
                foreach (PluginInfo pInfo in _pluginInfos)
                {
                    // Only plugins that the service already holds are marked enabled and have
                    // their configuration applied. The rest keep the IsEnabled value that
                    // GetPluginInfo gave them.
                    if (pluginNames.Contains(pInfo.PluginName))
                    {
                        pInfo.IsEnabled = true;
                        if (pInfo.IsConfigable)
                        {
                            _pluginService.SetConfig(pInfo);
                        }
                    }
                }
            }
        }

        public void ReloadPlugin(PluginInfo pInfo)
        {
            _pluginService.ReloadPlugin(pInfo);
        }

        public void UpdatePlugin(PluginInfo pInfo)
        {
            List<string> pluginNames = new List<string>();
            string[] existedPluginNames = _pluginService.GetAllPluginNames();
            pluginNames.AddRange(existedPluginNames);

            if (pInfo.IsEnabled)
            {
                // Add comes before Load because LoadPlugin finds the plugin by name. When
                // disabling, the plugin is unloaded before it is removed. If the record already
                // matches the service, nothing happens.
                if (!pluginNames.Contains(pInfo.PluginName))
                {
                    _pluginService.AddPlugin(pInfo);
                    _pluginService.LoadPlugin(pInfo.PluginName);
                }
            }
            else
            {
                if (pluginNames.Contains(pInfo.PluginName))
                {
                    _pluginService.UnLoadPlugin(pInfo.PluginName);
                    _pluginService.RemovePlugin(pInfo.PluginName);
                }
            }
        }

        public void UpdatePlugins()
        {
            if (_pluginService != null)
            {
                // The service's names are read once before the loop, and every record is checked
                // against that snapshot in the same way as in UpdatePlugin.
                List<string> pluginNames = new List<string>();
                string[] existedPluginNames = _pluginService.GetAllPluginNames();
                pluginNames.AddRange(existedPluginNames);

                foreach (PluginInfo pInfo in _pluginInfos)
                {
                    if (pInfo.IsEnabled)
                    {
                        if (!pluginNames.Contains(pInfo.PluginName))
                        {
                            _pluginService.AddPlugin(pInfo);
                            _pluginService.LoadPlugin(pInfo.PluginName);
                        }
                    }
                    else
                    {
                        if (pluginNames.Contains(pInfo.PluginName))
                        {
                            _pluginService.UnLoadPlugin(pInfo.PluginName);
                            _pluginService.RemovePlugin(pInfo.PluginName);
                        }
                    }
                }
            }
        }

        public IPlugin GetPluginInstance(PluginInfo pInfo)
        {
            return _pluginService.GetPluginInstance(pInfo.PluginName);
        }
    }
}
