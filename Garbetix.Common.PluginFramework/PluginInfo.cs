/*
 * Describes one plugin type for the host. GetPluginInfo builds it from the type's attributes, and
 * the IConfig and IVersion it finds drive IsConfigable and IsVersionable. PluginConfiguration
 * carries the plugin's settings object: Config fills it through the IConfig, and Update pushes it
 * into a plugin instance. PluginService.GetPlugin calls Update while loading, AddPlugin saves
 * PluginConfiguration.ToString() to the config file, and SetConfig copies remembered settings back
 * in.
 */
using System;
using System.ComponentModel;

namespace Garbetix.Common.PluginFramework
{
    /// <summary>
    /// 插件详细信息
    /// </summary>
    public class PluginInfo
    {

        private System.Type _pluginType;
        public System.Type PluginType { get => _pluginType; set => _pluginType = value; }

        private PluginCategory _category;
        public PluginCategory Category { get => _category; set => _category = value; }

        private string _pluginName;
        public string PluginName { get => _pluginName; set => _pluginName = value; }
        /// <summary>
        /// 插件的DisplayName属性
        /// </summary>

        private string _displayName;
        public string DisplayName { get => _displayName; set => _displayName = value; }

        private string _pluginFile;
        public string PluginFile { get => _pluginFile; set => _pluginFile = value; }

        private string _pluginDescription;
        public string PluginDescription { get => _pluginDescription; set => _pluginDescription = value; }

        private object _pluginConfiguration;
        /// <summary>
        /// 配置信息
        /// </summary>
        public object PluginConfiguration
        {
            get
            {
                return _pluginConfiguration;
            }
            set
            {
                _pluginConfiguration = value;

            }
        }
        /// <summary>
        /// 是否启动
        /// </summary>
        private bool _isEnabled;
        public bool IsEnabled { get => _isEnabled; set => _isEnabled = value; }
        /// <summary>
        /// True once GetPluginInfo has found a ConfigAttribute or a caller has assigned
        /// PluginConfig.
        /// </summary>
        public bool IsConfigable
        {
            get
            {
                return PluginConfig != null;
            }
        }
        private IConfig _config;
        public IConfig PluginConfig { get => _config; set => _config = value; }

        public bool IsVersionable 
        {

            // A VersionAttribute built from a string wraps BasicVersion, which reports false. Only
            // a wrapped type whose own IsVersionable is true, such as an AbstractVersion subclass,
            // makes this true.
            get { return PluginVersion!=null&& PluginVersion.IsVersionable; }

        }

        private IVersion _version;
        public IVersion PluginVersion { get => _version; set => _version = value; }

        /// <summary>
        /// 作者
        /// </summary>

        private PluginAuthor _author;
        public PluginAuthor Author { get => _author; set => _author = value; }


        public static PluginInfo GetPluginInfo(Type type)
        {
            // PluginConfiguration starts as an empty string, which AddPlugin saves as an empty
            // Configuration attribute when no settings are chosen; PluginFile is left for the
            // caller to set.
            PluginInfo pInfo = new PluginInfo { PluginType =type, PluginName = type.Name,PluginConfiguration =string.Empty  };

            // For attribute types with a default instance, as DescriptionAttribute and
            // DisplayNameAttribute have, the collection indexer returns that instance when the
            // attribute is missing, giving an empty string. For the framework's own attributes,
            // which lack a parameterless constructor, it yields null, which the checks guard.
            DescriptionAttribute descriptionAttribute = TypeDescriptor.GetAttributes(type)[typeof(DescriptionAttribute)] as DescriptionAttribute;
            if (descriptionAttribute != null)
            {
                pInfo.PluginDescription = descriptionAttribute.Description;
            }

            DisplayNameAttribute displayNameAttribute = TypeDescriptor.GetAttributes(type)[typeof(DisplayNameAttribute)] as DisplayNameAttribute;
            if(displayNameAttribute !=null )
            {
                pInfo.DisplayName = displayNameAttribute.DisplayName;
            }

           AuthorAttribute authorAttribute = TypeDescriptor.GetAttributes(type)[typeof(AuthorAttribute)] as AuthorAttribute;
           if(authorAttribute !=null )
           {
               pInfo.Author   = authorAttribute.Author ;
               
           }

           VersionAttribute versionAttribute  = TypeDescriptor.GetAttributes(type)[typeof(VersionAttribute)] as VersionAttribute ;
           if(versionAttribute !=null )
           {
               // The attribute itself is stored, since VersionAttribute implements IVersion by
               // forwarding to the instance it built.
               pInfo.PluginVersion  = versionAttribute  ;
               
           }

           PluginCategoryAttribute pluginCategoryAttribute=   TypeDescriptor.GetAttributes(type)[typeof(PluginCategoryAttribute)] as  PluginCategoryAttribute ; 
           if(pluginCategoryAttribute!=null )
           {
               pInfo.Category  = pluginCategoryAttribute.Category  ;
               
           }

           ConfigAttribute configAttribute = TypeDescriptor.GetAttributes(type)[typeof(ConfigAttribute)] as ConfigAttribute;
           if (configAttribute != null)
           {
               // The attribute is its own IConfig, forwarding to the instance created in its
               // constructor.
               pInfo.PluginConfig = configAttribute;

           }

            return pInfo;
        }

        /// <summary>
        /// 配置插件实例
        /// </summary>
        public bool Config(ref IPlugin instance)
        {
            if (PluginConfig != null)
            {
                // The out argument writes straight into the backing field, so even a false return
                // replaces the stored settings with whatever the IConfig assigned.
                return PluginConfig.Config(ref instance, out _pluginConfiguration);
            }
            // Without an IConfig, the stored settings are left untouched.
            return false;
        }
        public void Update(ref IPlugin instance)
        {
            // There is no null check here, so call this only when IsConfigable is true, as
            // GetPlugin does.
            PluginConfig.Update(ref instance, ref _pluginConfiguration);
        }

    }
}
