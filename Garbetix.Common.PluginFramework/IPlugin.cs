using System;

namespace Garbetix.Common.PluginFramework
{
    /// <summary>
    /// 插件接口
    /// </summary>
    public interface IPlugin
    {
        /// <summary>
        /// 主程序
        /// </summary>
        IApplication Application { get; set; }

        /// <summary>
        /// 插件名
        /// </summary>
        string Name { get; set; }
        
        /// <summary>
        /// 插件说明
        /// </summary>
        string Description { get; set; }
        
        /// <summary>
        /// 插件加载
        /// </summary>
        void Load();
        
        /// <summary>
        /// 插件卸载
        /// </summary>
        void UnLoad();

        /// <summary>
        /// 加载结束事件
        /// </summary>
        event EventHandler Loaded;
        /// <summary>
        /// 卸载结束事件
        /// </summary>
        event EventHandler UnLoaded;
    }
}
