/*
 * Keeps the installed plugins as "add" records in the PluginSection of the executable's config
 * file, and keeps loaded instances in memory by name. AddPlugin and RemovePlugin edit the file as
 * raw XML, then reopen _config so that the typed reads in GetAllPluginNames, Contains, LoadPlugin
 * and LoadAllPlugin see the change. Loading goes through GetPlugin, which loads the assembly from
 * the Plugin folder, creates the type, hands it the IApplication and applies any saved settings. A
 * record whose plugin cannot be created or loaded is removed from the file.
 */
using System.Windows.Forms;
using System.Configuration;
using System.Xml;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Garbetix.Common.PluginFramework
{
    /// <summary>
    /// 插件的服务实现
    /// </summary>
    public class PluginService : IPluginService
    {


        private IApplication _application;
        private PluginConfigurationSection _pluginConfig;
        /// <summary>
        /// With XmlResolver null, the document does not resolve external resources such as DTDs
        /// while loading the config file.
        /// </summary>
        private readonly XmlDocument _doc = new XmlDocument { XmlResolver = null };
        /// <summary>
        /// Maps plugin names to loaded instances. Load methods fill it, GetPluginInstance reads it
        /// and UnLoadPlugin removes entries.
        /// </summary>
        private readonly Dictionary<string, IPlugin> _plugins = new Dictionary<string, IPlugin>();
        /// <summary>
        /// Settings objects applied during load, keyed by plugin name, which SetConfig copies back
        /// into a PluginInfo.
        /// </summary>
        private readonly Dictionary<string, object> _pluginConfigurations = new Dictionary<string, object>();
        /// <summary>
        /// A Configuration object is a snapshot of the file, so it is reopened after each edit made
        /// through _doc.
        /// </summary>
        private Configuration _config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);




        public PluginService() { }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="application">
        /// IApplication对象
        /// </param>
        public PluginService(IApplication application)
        {
            this._application = application;
        }

        /// <summary>
        /// 添加到配置文件中
        /// </summary>
        public void AddPlugin(PluginInfo pInfo)
        {

            // The file is read fresh before each edit, so records saved through _config since the
            // last edit are kept.
            _doc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            XmlNode section = _doc.SelectSingleNode("/configuration/PluginSection");
            // 如果配置文件中的PluginSection对象不存在,则添加
            if (section == null)
            {

                // Only the element is created here; the configSections declaration that lets
                // _config read it as a PluginConfigurationSection is written by LoadAllPlugin
                // through Sections.Add.
                XmlNode configuration = _doc.SelectSingleNode("/configuration");
                section = _doc.CreateElement("PluginSection");
                configuration.AppendChild(section);

            }

            #region 新建配置节
            // Each attribute name matches a ConfigurationProperty in PluginConfigurationElement,
            // which reads the record back.
            XmlElement node = _doc.CreateElement("add");

            XmlAttribute name = _doc.CreateAttribute("Name");
            name.Value = pInfo.PluginName;
            node.SetAttributeNode(name);

            XmlAttribute type = _doc.CreateAttribute("Type");
            // GetPlugin passes this to Assembly.GetType, so it must be the namespace-qualified
            // name.
            type.Value = pInfo.PluginType.FullName;
            node.SetAttributeNode(type);

            XmlAttribute assembly = _doc.CreateAttribute("Assembly");
            assembly.Value = pInfo.PluginFile;
            node.SetAttributeNode(assembly);

            XmlAttribute description = _doc.CreateAttribute("Description");
            description.Value = pInfo.PluginDescription;
            node.SetAttributeNode(description);

            XmlAttribute configurationAttribute = _doc.CreateAttribute("Configuration");
            // Only the settings object's text is saved. GetPlugin later hands that string to
            // IConfig.Update, so the IConfig must be able to rebuild its settings from it.
            configurationAttribute.Value = pInfo.PluginConfiguration.ToString();
            node.SetAttributeNode(configurationAttribute);
            #endregion

            // A name already present gets a second record; ReloadPlugin removes the old record
            // before calling this.
            section.AppendChild(node);

            _doc.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            // Reopened so that the next typed read sees the new record.
            _config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

        }

        /// <summary>
        /// 从配置文件中删除
        /// </summary>
        public void RemovePlugin(string pluginName)
        {

            _doc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            XmlNode section = _doc.SelectSingleNode("/configuration/PluginSection");
            // A copy of the list is walked, since removing a node from the live list ends its
            // enumeration and would leave a second record of the same name.
            foreach (XmlNode node in section.ChildNodes.Cast<XmlNode>().ToList())
            {
                // Nodes such as comments have no attribute collection and are skipped.
                if (node.Attributes != null)
                {
                    // Matching uses the first attribute, which is Name for records written by
                    // AddPlugin.
                    if (node.Attributes[0].Value == pluginName)
                    {
                        section.RemoveChild(node);
                    }
                }
            }

            _doc.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            _config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

        }

        /// <summary>
        /// 获得所有插件名
        /// </summary>
        public string[] GetAllPluginNames()
        {
            // The names come from _config, so they reflect the file as of the last reopen.
            _pluginConfig = _config.GetSection("PluginSection") as PluginConfigurationSection;
            System.Collections.ArrayList pluginNames = new System.Collections.ArrayList();
            for (int i = 0; i < _pluginConfig.PluginCollection.Count; i++)
            {
                PluginConfigurationElement element = _pluginConfig.PluginCollection[i];
                pluginNames.Add(element.Name);
            }
            return (string[])pluginNames.ToArray(typeof(string));
        }

        /// <summary>
        /// 是否存在
        /// </summary>
        public bool Contains(string pluginName)
        {

            _pluginConfig = _config.GetSection("PluginSection") as PluginConfigurationSection;
            List<string> plugins = new List<string>();
            for (int i = 0; i < _pluginConfig.PluginCollection.Count; i++)
            {

                PluginConfigurationElement element = _pluginConfig.PluginCollection[i];
                plugins.Add(element.Name);

            }
            // List.Contains compares ordinally, so the match is case-sensitive.
            return plugins.Contains(pluginName);

        }

        /// <summary>
        /// 卸载安装
        /// </summary>
        public bool UnLoadPlugin(string pluginName)
        {
            bool unLoaded = false;
            try
            {
                // A name that is not loaded gives null, so UnLoad throws and the message box shows
                // the error. In that case the dictionary and the config file are left unchanged.
                IPlugin plugin = this.GetPluginInstance(pluginName);

                plugin.UnLoad();
                _plugins.Remove(pluginName);
                unLoaded = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return unLoaded;
        }

        /// <summary>
        /// 加载插件
        /// </summary>
        public bool LoadPlugin(string pluginName)
        {
            bool isLoaded = false;
            _pluginConfig = _config.GetSection("PluginSection") as PluginConfigurationSection;

            try
            {

                // Only the first record with the matching name is loaded, because of the break.
                for (int i = 0; i < _pluginConfig.PluginCollection.Count; i++)
                {

                    PluginConfigurationElement element = _pluginConfig.PluginCollection[i];

                    if (element.Name == pluginName)
                    {
                        IPlugin plugin = GetPlugin(element);
                        if (plugin != null)
                        {
                            plugin.Load();
                            // The indexer assignment replaces any instance already stored under
                            // this name.
                            this._plugins[element.Name] = plugin;
                            isLoaded = true;

                        }
                        else
                        {
                            // Drops the record and returns at once, without the not-found message
                            // below.
                            RemovePlugin(pluginName);
                            return false;
                        }

                        break;

                    }

                }
                // isLoaded is false here only when no record has the name.
                if (!isLoaded)
                {
                    MessageBox.Show("没找到相关插件");

                }
            }
            catch (Exception e)
            {
                isLoaded = false;
                Trace.TraceError(e.Message);
            }
            // This runs both after the not-found message and after an exception from Load, so both
            // cases remove the name from the file; for a missing name, RemovePlugin drops nothing.
            if (!isLoaded)
            {
                //加载插件出错,则把配置文件中相应的记录删掉
                RemovePlugin(pluginName);

            }
            return isLoaded;
        }

        /// <summary>
        /// 加载所有插件
        /// </summary>
        public void LoadAllPlugin()
        {

            try
            {
                // The cast throws when the stored section cannot be read as a
                // PluginConfigurationSection. The handler then reopens and saves the file, leaving
                // _pluginConfig unchanged, which is null on a first call.
                _pluginConfig = (PluginConfigurationSection)_config.GetSection("PluginSection");
            }
            catch
            {
                _config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                _config.Save(ConfigurationSaveMode.Modified);
            }

            if (_pluginConfig == null)
            {

                // Adding and saving writes both an empty PluginSection element and its
                // configSections declaration. The file is then reopened so that the section is
                // read from disk.
                _config.Sections.Add("PluginSection", new PluginConfigurationSection());
                _config.Save(ConfigurationSaveMode.Modified);
                _config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                _pluginConfig = _config.GetSection("PluginSection") as PluginConfigurationSection;

            }

            // RemovePlugin reopens _config but not _pluginConfig, so this loop keeps walking the
            // records read before it began.
            for (int i = 0; i < _pluginConfig.PluginCollection.Count; i++)
            {

                PluginConfigurationElement element = _pluginConfig.PluginCollection[i];

                try
                {
                    IPlugin plugin = GetPlugin(element);
                    if (plugin != null)
                    {
                        plugin.Load();
                        this._plugins[element.Name] = plugin;
                    }
                    else
                    {
                        // GetPlugin returns null for any failure to find or create the type, and
                        // such a record is dropped just like one whose Load throws.
                        RemovePlugin(element.Name  );
                    }
                }
                catch (Exception )
                {
                    //加载插件出错,则把配置文件中相应的记录删掉
                    RemovePlugin(element.Name );
                }


            }
        }
        /// <summary>
        /// 获得插件的实例
        /// </summary>
        private IPlugin GetPlugin(PluginConfigurationElement element)
        {
            try
            {
                // For an executable in C:\App with Assembly "Foo.dll", the file loaded is
                // C:\App\Plugin\Foo.dll.
                string pluginPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Plugin";
                // LoadFile needs an absolute path, and the loaded assembly stays in the current
                // AppDomain after the plugin is unloaded.
                Assembly assembly = Assembly.LoadFile(pluginPath + "\\" + element.Assembly);

                // GetType returns null for an unknown name, and CreateInstance then throws. The
                // catch turns that, like a failed IPlugin cast, into a null result.
                Type pluginType = assembly.GetType(element.Type);

                IPlugin plugin = (IPlugin)Activator.CreateInstance(pluginType );

                // The application is set before settings are applied and before the caller's Load.
                plugin.Application = this._application;
                PluginInfo info = PluginInfo.GetPluginInfo(pluginType);
                // Settings are applied only when the type has a ConfigAttribute and the record
                // holds non-empty text. The saved string goes through Update into the new
                // instance, and the resulting object is remembered for SetConfig.
                if (info.IsConfigable && !string.IsNullOrEmpty (element.Configuration))
                {
                    info.PluginConfiguration = element.Configuration;
                    info.Update(ref plugin);
                    _pluginConfigurations[info.PluginName] = info.PluginConfiguration;
                }

                return plugin;

            }
            catch (Exception )
            {
                return null;
            }

        }


        /// <summary>
        /// Copies the settings object remembered from the last load into pInfo. A plugin never
        /// loaded with settings leaves pInfo unchanged.
        /// </summary>
        public void SetConfig(PluginInfo pInfo)
        {
            if (_pluginConfigurations.ContainsKey(pInfo.PluginName))
            {
                pInfo.PluginConfiguration = _pluginConfigurations[pInfo.PluginName];
            }
        }
        /// <summary>
        /// IApplication对象
        /// </summary>
        public IApplication Application
        {
            get { return _application; }
            set { _application = value; }
        }

        /// <summary>
        /// 返回指定插件的实例
        /// <remarks>主要用于菜单和面板对插件的获取</remarks>
        /// </summary>
        public IPlugin GetPluginInstance(string pluginName)
        {
            // Returns null for a name that is not currently loaded.
            IPlugin plugin = null;
            if (_plugins.ContainsKey(pluginName))
            {
                plugin = _plugins[pluginName];
            }
            return plugin;
        }

        /// <summary>
        /// The order matters. The instance is unloaded while still in _plugins, the old record is
        /// removed so AddPlugin adds no duplicate, and the new record is written and _config
        /// reopened before LoadPlugin reads it.
        /// </summary>
        public void ReloadPlugin(PluginInfo pInfo)
        {
            UnLoadPlugin(pInfo.PluginName);
            RemovePlugin(pInfo.PluginName);
            AddPlugin(pInfo);
            LoadPlugin(pInfo.PluginName);
        }
    }
}
