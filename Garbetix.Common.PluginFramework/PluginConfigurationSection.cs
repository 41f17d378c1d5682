/*
 * Config section whose unnamed default collection holds the plugin records, so the "add" elements
 * sit directly under PluginSection.
 */
using System.Configuration;

namespace Garbetix.Common.PluginFramework
{
    /// <summary>
    /// 插件配置集合
    /// </summary>
    public class PluginConfigurationSection : ConfigurationSection
    {

        [ConfigurationProperty("", IsDefaultCollection = true)]
        public PluginConfigurationCollection PluginCollection
        {
            get
            {
                return (PluginConfigurationCollection)base[""];
            }
        }
    }
}
