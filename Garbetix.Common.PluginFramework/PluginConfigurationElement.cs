/*
 * Maps one "add" record under PluginSection in the application's config file to string properties.
 * Each property is backed by the ConfigurationElement indexer under the same key as its XML
 * attribute. PluginService.AddPlugin writes these attributes by hand, and LoadPlugin and GetPlugin
 * read them back through this class, so the key names here must match the attribute names written
 * there.
 */
using System;
using System.Configuration;

namespace Garbetix.Common.PluginFramework
{
    /// <summary>
    /// 插件集合元素配置
    /// </summary>
    public class PluginConfigurationElement : ConfigurationElement
    {
        /// <summary>
        /// 插件名称
        /// </summary>
        [ConfigurationProperty("Name")]
        public string Name
        {
            get
            {
                return (string)base["Name"];
            }
            set
            {
                base["Name"] = value;
            }

        }
        /// <summary>
        /// 插件类型
        /// </summary>
        [ConfigurationProperty("Type")]
        public string Type
        {
            get
            {
                return (string)base["Type"];
            }
            set
            {
                base["Type"] = value;
            }
        }
        /// <summary>
        /// 程序集
        /// </summary>
        [ConfigurationProperty("Assembly")]
        public string Assembly
        {
            // Holds a file name that GetPlugin resolves against the Plugin folder beside the
            // executable.
            get
            {
                return (string)base["Assembly"];
            }
            set
            {
                base["Assembly"] = value;
            }
        }
        /// <summary>
        /// 描述
        /// </summary>
        [ConfigurationProperty("Description")]
        public string Description
        {
            get
            {
                return (string)base["Description"];
            }
            set
            {
                base["Description"] = value;
            }
        }
        /// <summary>
        /// Holds the ToString text of PluginInfo.PluginConfiguration. GetPlugin hands it to the
        /// plugin's IConfig only when it is non-empty.
        /// </summary>
        [ConfigurationProperty("Configuration")]
        public string Configuration
        {
            get
            {
                return (string)base["Configuration"];
            }
            set
            {
                base["Configuration"] = value;
            }
        }
    }
}
