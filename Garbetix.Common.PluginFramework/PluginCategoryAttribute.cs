/*
 * Attribute that tags a plugin type with a PluginCategory. PluginInfo.GetPluginInfo copies it into
 * Category, which otherwise keeps the enum's default.
 */
using System;

namespace Garbetix.Common.PluginFramework
{
    /// <summary>
    /// 插件的种类
    /// </summary>
   public class PluginCategoryAttribute : Attribute 
    {

        private PluginCategory _category;
        /// <summary>
        /// 插件类别
        /// </summary>
        public PluginCategory Category
        {
            get { return _category; }
        }

        public PluginCategoryAttribute(PluginCategory category)
        {

            _category = category;

        }
    }
}
