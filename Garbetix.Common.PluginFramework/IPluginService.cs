namespace Garbetix.Common.PluginFramework
{
    /// <summary>
    /// 插件服务
    /// </summary>
    public interface IPluginService
    {
        /// <summary>
        /// 主程序
        /// </summary>
        IApplication Application { get; set; }

        /// <summary>
        /// 增加插件到服务中
        /// </summary>
        /// <param name="pInfo">插件</param>
        void AddPlugin(PluginInfo pInfo);

        /// <summary>
        /// 移除指定插件
        /// </summary>
        /// <param name="pluginName">插件名</param>
        void RemovePlugin(string pluginName);

        /// <summary>
        /// 重载指定插件
        /// </summary>
        /// <param name="pInfo">插件</param>
        void ReloadPlugin(PluginInfo pInfo);

        /// <summary>
        /// 获取插件名列表
        /// </summary>
        /// <returns>插件名列表</returns>
        string[] GetAllPluginNames();

        /// <summary>
        /// 判断是否已含有指定插件
        /// </summary>
        /// <param name="pluginName">插件名</param>
        /// <returns>是否含有</returns>
        bool Contains(string pluginName);

        /// <summary>
        /// 加载指定插件
        /// </summary>
        /// <param name="pluginName">插件名</param>
        /// <returns>是否成功</returns>
        bool LoadPlugin(string pluginName);

        /// <summary>
        /// 卸载指定插件
        /// </summary>
        /// <param name="pluginName">插件名</param>
        /// <returns>是否成功</returns>
        bool UnLoadPlugin(string pluginName);

        /// <summary>
        /// 获取指定插件实例
        /// </summary>
        /// <param name="pluginName">插件名</param>
        /// <returns>插件实例</returns>
        IPlugin GetPluginInstance(string pluginName);

        /// <summary>
        /// 加载所有插件
        /// </summary>
        void LoadAllPlugin();

        /// <summary>
        /// 配置插件
        /// </summary>
        /// <param name="pInfo"></param>
        void SetConfig(PluginInfo pInfo);
    }
}
