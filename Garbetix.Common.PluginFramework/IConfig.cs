namespace Garbetix.Common.PluginFramework
{
    /// <summary>
    /// 可供用户配置接口
    /// </summary>
    public interface IConfig
    {
        /// <summary>
        /// 设置 
        /// </summary>
        /// <param name="plugin">插件</param>
        /// <param name="config">配置</param>
        bool Config(ref IPlugin plugin, out object config);

        /// <summary>
        /// 更新配置
        /// </summary>
        /// <param name="plugin">插件</param>
        /// <param name="config">配置</param>
        void Update(ref IPlugin plugin, ref object config);

        /// <summary>
        /// 插件复原
        /// </summary>
        /// <param name="plugin">插件</param>
        void Reset(ref IPlugin plugin);
    }
}
