namespace Garbetix.Common.PluginFramework
{
    /// <summary>
    /// 接受程序接口
    /// </summary>
    public interface IApplicationProvider
    {
        /// <summary>
        /// 主程序
        /// </summary>
        IApplication Application { get; set; }
    }
}
