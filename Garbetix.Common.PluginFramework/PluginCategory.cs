namespace Garbetix.Common.PluginFramework
{
    /// <summary>
    /// 插件类型
    /// </summary>
    public enum PluginCategory
    {
        /// <summary>
        /// 其他类型
        /// </summary>
        Other = 0,
        
        /// <summary>
        /// 搜索类型
        /// </summary>
        Search =1,
        
        /// <summary>
        /// 过滤类型
        /// </summary>
        Filter,
        
        /// <summary>
        /// 处理类型
        /// </summary>
        Handler,
        
        /// <summary>
        /// 跟踪类型
        /// </summary>
        Tracker
    }
}
