using System;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace Garbetix.Common.PluginFramework
{
    /// <summary>
    /// 主程序接口
    /// </summary>
    public interface IApplication : IServiceContainer, IServiceProvider
    {
        /// <summary>
        /// 当前活动窗口
        /// </summary>
        Form ActiveMdiChildForm { get; }
        
        /// <summary>
        /// 主程序执行命令
        /// </summary>
        /// <param name="command">命令</param>
        void Execute(int command);

        /// <summary>
        /// 主程序信息提示
        /// </summary>
        /// <param name="message"></param>
        void PopInfo(string message);

        /// <summary>
        /// 主程序添加工具条项目
        /// </summary>
        /// <param name="control"></param>
        void AddToolStripItem(ToolStripItem control);

        /// <summary>
        /// 主程序移除工具条项目
        /// </summary>
        /// <param name="control"></param>
        void RemoveToolStripItem(ToolStripItem control);
    }
}
