/*
 * Shows one row per plugin: a check box switches the plugin on or off and a link opens its
 * settings. Both actions write back through the shared PluginInfo and PluginManager. The link is
 * usable only while the plugin is both enabled and configurable.
 */
using System;
using Garbetix.Common.PluginFramework;
using System.Windows.Forms;

namespace Garbetix.Douban.Radio.BaseForm.CustomControls
{
    public partial class PluginItem : UserControl
    {
        readonly PluginInfo _pInfo;
        readonly PluginManager _pluginManager;

        public PluginItem(PluginInfo pInfo, PluginManager pManager)
        {
            InitializeComponent();
            
            _pInfo = pInfo;
            _pluginManager = pManager;

            linkLabelPlugin.Text = _pInfo.DisplayName;
            checkBoxEnabled.Checked = _pInfo.IsEnabled;
            linkLabelPlugin.Enabled=(_pInfo.IsEnabled && _pInfo.IsConfigable);
            if (_pInfo.IsConfigable)
            {
                linkLabelPlugin.LinkBehavior = LinkBehavior.AlwaysUnderline;
            }
            else
            {
                linkLabelPlugin.LinkBehavior = LinkBehavior.NeverUnderline;
            }
            // Subscribed only after the initial Checked assignment, so loading the saved state
            // does not call UpdatePlugin.
            checkBoxEnabled.CheckStateChanged += new EventHandler(ToolStripPluginItem_CheckStateChanged);
        }


        void ToolStripPluginItem_CheckStateChanged(object sender, EventArgs e)
        {
            // The comparison skips the update when the box already matches IsEnabled, so only a
            // real change reaches UpdatePlugin.
            if (_pInfo != null)
                if (_pInfo.IsEnabled!=(checkBoxEnabled.CheckState == CheckState.Checked))
                {
                    _pInfo.IsEnabled = (checkBoxEnabled.CheckState == CheckState.Checked);
                    linkLabelPlugin.Enabled = (_pInfo.IsEnabled && _pInfo.IsConfigable);
                    _pluginManager.UpdatePlugin(_pInfo);

                }
        }

        private void linkLabelPlugin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_pInfo != null)
            {
                IPlugin plugin = _pluginManager.GetPluginInstance(_pInfo);
                if (plugin != null)
                {
                    // Config receives the live instance by reference, and the plugin is reloaded
                    // only when Config returns true.
                    if (_pInfo.Config(ref plugin))
                    {
                        _pluginManager.ReloadPlugin(_pInfo);
                    }
                }
            }
        }


    }
}
