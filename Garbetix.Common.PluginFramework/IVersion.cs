using System;

namespace Garbetix.Common.PluginFramework
{
    /// <summary>
    /// 检测更新
    /// </summary>
    public interface IVersion
    {
        /// <summary>
        /// 插件版本
        /// </summary>
        Version Version { get; }
        
        /// <summary>
        /// 插件描述
        /// </summary>
        string Description { get; }
        
        /// <summary>
        /// 能否更新
        /// </summary>
        bool IsVersionable { get; }
        
        /// <summary>
        /// 获取最新版本
        /// </summary>
        void GetLatestVersionAsync();
        
        /// <summary>
        /// 获取最新版本结束事件
        /// </summary>
        event EventHandler<PluginVersionEventArgs> GetLatestVersionCompleted;

        /// <summary>
        /// 获取插件更新
        /// </summary>
        void UpdateAsync();

        /// <summary>
        /// 更新插件结束事件
        /// </summary>
        event EventHandler<UpdateEventArgs> UpdateCompleted;
    }
}
