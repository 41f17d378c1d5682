/*
 * Result of a version lookup: the latest version parsed from the page and the description text
 * beside it, both set by PluginUtility.GetVersion.
 */
using System;

namespace Garbetix.Common.PluginFramework
{
    /// <summary>
    /// 插件的版本
    /// </summary>
    public class PluginVersion
    {
        private Version _version;
        public Version Version { get => _version; set => _version = value; }

        /// <summary>
        /// 插件的更新信息
        /// </summary>

        private string _description;
        public string Description { get => _description; set => _description = value; }
    }
}
