/*
 * Wraps a PluginItem row so it can sit in a tool strip, named by the plugin's PluginName and drawn
 * on a transparent background.
 */
using Garbetix.Common.PluginFramework;
using System.Windows.Forms;
using System.Drawing;
using Garbetix.Douban.Radio.BaseForm.CustomControls;

namespace Garbetix.Douban.Radio.BaseForm
{
    class ToolStripPluginItem:ToolStripControlHost
    {
        public ToolStripPluginItem(PluginInfo pInfo, PluginManager pManager)
            : base(new PluginItem(pInfo, pManager), pInfo.PluginName)
        {
            DisplayStyle = ToolStripItemDisplayStyle.Text;

            BackColor = Color.Transparent;
        }

    }
}
