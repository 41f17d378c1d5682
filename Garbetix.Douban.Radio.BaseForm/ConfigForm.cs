/*
 * Edits the radio's settings for the main DoubanForm given through ParentDoubanForm, which must be
 * set before the form is shown. OnShown copies the parent's current values into the controls and
 * loads plugins on a background worker. Confirm writes them back through ConfirmConfigs and then
 * closes. Every close runs ResetConfigs, which re-registers hotkeys and restores the last
 * confirmed opacity, so opacity previews and hotkey edits made while open are dropped on Cancel.
 * Plugin update states live in a static dictionary keyed by plugin name, so they last beyond one
 * instance of the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Garbetix.Douban.Radio.Filter;
using Garbetix.Common.PluginFramework;
using Garbetix.Douban.Radio.BaseForm.Properties;
using System.Drawing;
using Garbetix.Douban.Radio.Assist;

namespace Garbetix.Douban.Radio.BaseForm
{
    public partial class ConfigForm : Form
    {
        private DoubanForm _parentDoubanForm;
        private PluginManager _pluginManager;
        /// <summary>
        /// Maps each hotkey command to the text box that edits it; SetHotKeys builds it and
        /// ConfirmConfigs reads it, so the form must have been shown before Confirm.
        /// </summary>
        private Dictionary<Command, TextBox> _commands;
        /// <summary>
        /// Last confirmed opacity (0.5 to 1), restored on close so an unconfirmed preview from the
        /// track bar is undone.
        /// </summary>
        private double _originalOpacity = 1d;

        public ConfigForm()
        {
            InitializeComponent();

            // Replaces the designer's fixed texts with localized resource strings, so these
            // assignments must follow InitializeComponent.
            InitializeText();
        }

        /// <summary>
        /// 初始化语言包
        /// </summary>
        private void InitializeText()
        {
            this.Text = StringResource.D_ConfigForm;

            label1.Text = StringResource.D_label1;
            label2.Text = StringResource.D_label2;
            label3.Text = StringResource.D_label3;
            label4.Text = StringResource.D_label4;
            label5.Text = StringResource.D_label5;
            label6.Text = StringResource.D_label6;
            label7.Text = StringResource.D_label7;
            label8.Text = StringResource.D_label8;
            label9.Text = StringResource.D_label9;
            label10.Text = StringResource.D_label10;
            label11.Text = StringResource.D_label11;
            label12.Text = StringResource.D_label12;
            labelAppTitle.Text = StringResource.D_labelAppTitle;
            labelAuthor.Text = StringResource.D_labelAuthor;
            labelHead.Text = StringResource.D_labelHead;
            labelOpacity.Text = StringResource.D_labelOpacity;
            labelVersion.Text = StringResource.Version_CurrentVersion;

            buttonCancel.Text = StringResource.D_buttonCancel;
            buttonConfig.Text = StringResource.D_buttonConfig;
            buttonConfirm.Text = StringResource.D_buttonConfirm;
            buttonDelete.Text = StringResource.D_buttonDelete;
            buttonFilterAdd.Text = StringResource.D_buttonFilterAdd;
            buttonPluginUpdate.Text = StringResource.D_buttonPluginUpdate;
            buttonReset.Text = StringResource.D_buttonReset;
            buttonUpdate.Text = StringResource.Version_UpdateCheck;
            
            checkBoxAutoMin.Text = StringResource.D_checkBoxAutoMin;
            checkBoxAutoRun.Text = StringResource.D_checkBoxAutoRun;
            checkBoxAutoUpdate.Text = StringResource.D_checkBoxAutoUpdate;
            checkBoxDifShortKey.Text = StringResource.D_checkBoxDifShortKey;
            checkBoxFilterChinese.Text = StringResource.D_checkBoxFilterChinese;
            checkBoxFilterEnglish.Text = StringResource.D_checkBoxFilterEnglish;
            checkBoxHotKey.Text = StringResource.D_checkBoxHotKey;
            checkBoxInfo.Text = StringResource.D_checkBoxInfo;
            checkBoxProxy.Text = StringResource.D_checkBoxProxy;
            checkBoxRecord.Text = StringResource.D_checkBoxRecord;
            checkBoxCloseConfirm.Text = StringResource.D_checkBoxCloseConfirm;
            checkBoxShowInTaskBar.Text = StringResource.D_checkBoxShowInTaskBar;

            tabPageAbout.Text = StringResource.D_tabPageAbout;
            tabPageBasic.Text = StringResource.D_tabPageBasic;
            tabPageFilter.Text = StringResource.D_tabPageFilter;
            tabPageHotKey.Text = StringResource.D_tabPageHotKey;
            tabPagePrivate.Text = StringResource.D_tabPagePrivate;

            linkLabelBug.Text = StringResource.D_linkLabelBug;
            linkLabelIcon.Text = StringResource.D_linkLabelIcon;
            linkLabelInfo.Text = StringResource.D_linkLabelInfo;
            linkLabelPlugin.Text = StringResource.D_linkLabelPlugin;
        }

        public DoubanForm ParentDoubanForm
        {
            get { return this._parentDoubanForm; }
            set { this._parentDoubanForm = value; }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Loading waits until the form is shown because it reads _parentDoubanForm, which is
            // only set through the property after construction.
            InitializeConfigs();
            InitializePlugins();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            // Runs on every close, whether through Confirm, Cancel or the title bar.
            ResetConfigs();

            RadioUtility.ReleaseMemory();
        }

        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            // Must come before Close, because closing calls ResetConfigs, which relies on the
            // EnableHotKey and _originalOpacity values that ConfirmConfigs has just set.
            ConfirmConfigs();

            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            DialogResult dResult = MessageBox.Show(Resources.ConfigForm_Reset_Confirm, StringResource.Message_Alert, MessageBoxButtons.OKCancel);

            if (dResult == DialogResult.OK)
            {
                // Persists the defaults immediately and lets the parent react before the controls
                // are reloaded from the parent's new values.
                StaticResources.Settings.Reset();
                StaticResources.Settings.Save();

                _parentDoubanForm.OnResetting();

                // Reloading is safe to repeat: the filter list is cleared first and the command
                // map is rebuilt, so nothing is doubled.
                InitializeConfigs();
            }
        }

        private void InitializeConfigs()
        {
            String language = _parentDoubanForm.Language;
            if (language != null)
            {
                // The cases follow the combo box item order Auto, Simplified, Traditional; any
                // other value leaves the current selection unchanged.
                switch (language)
                {
                    case "Auto":
                        comboBoxLanguage.SelectedIndex = 0;
                        break;
                    case "zh-CN":
                        comboBoxLanguage.SelectedIndex = 1;
                        break;
                    case "zh-TW":
                        comboBoxLanguage.SelectedIndex = 2;
                        break;
                }
            }

            this.labelVersion.Text = StringResource.Version_CurrentVersion + _parentDoubanForm.CurrentVersion.VersionCode;
            if (_parentDoubanForm.CurrentVersion.IsLatest)
            {
                this.labelVersion.Text += string.Format("({0})", StringResource.Version_Latest);
            }
            // A version check may already be running from elsewhere, so the button reflects
            // VersionControl's state instead of assuming it is idle.
            if (VersionControl.IsChecking)
            {
                buttonUpdate.Text = StringResource.Version_UpdateChecking;
                buttonUpdate.Enabled = false;
            }
            else
            {
                buttonUpdate.Text = StringResource.Version_UpdateCheck;
                buttonUpdate.Enabled = true;
            }

            checkBoxAutoRun.Checked = _parentDoubanForm.AutoRun;
            checkBoxAutoUpdate.Checked = _parentDoubanForm.AutoUpdate;
            checkBoxHotKey.Checked = _parentDoubanForm.EnableHotKey;
            // Setting Checked fires checkBoxProxy_CheckStateChanged, which enables or disables the
            // address and port boxes to match.
            checkBoxProxy.Checked = _parentDoubanForm.UseProxy;
            textBoxAdd.Text = _parentDoubanForm.ProxyAddress;
            textBoxPort.Text = _parentDoubanForm.ProxyPort;
            checkBoxShowInTaskBar.Checked = _parentDoubanForm.IsTaskbarShow;

            if (_parentDoubanForm.EnableHotKey)
            {
                // Global hotkeys are released while the form is open, so key presses in the hotkey
                // boxes are captured as text instead of triggering commands; ResetConfigs
                // registers them again on close.
                _parentDoubanForm.UnHotkeys();
            }

            checkBoxRecord.Checked = _parentDoubanForm.RecordHistory;
            checkBoxAutoMin.Checked = _parentDoubanForm.AutoMin;
            checkBoxAutoUpdate.Checked = _parentDoubanForm.AutoUpdate;
            checkBoxInfo.Checked = _parentDoubanForm.GetInfo;
            checkBoxCloseConfirm.Checked = _parentDoubanForm.CloseConfirm;

            // The two checkboxes exclude each other through their CheckedChanged handlers. If both
            // "#EN" and "#CN" keys exist, checking Chinese second unchecks English, so only
            // Chinese stays checked.
            checkBoxFilterEnglish.Checked = _parentDoubanForm.Filters.ContainsKey("#EN");
            checkBoxFilterChinese.Checked = _parentDoubanForm.Filters.ContainsKey("#CN");
            SetCustomFilters(_parentDoubanForm.Filters);

            SetHotKeys();

            _originalOpacity = _parentDoubanForm.FormOpacity;
            // The track bar accepts 50 to 100. For example, a FormOpacity of 0.8 becomes 80, and
            // rounding keeps 0.57 at 57; a FormOpacity below 0.5 would make this assignment throw.
            this.trackBarOpacity.Value = (int)Math.Round(_originalOpacity * 100);
        }

        private void ConfirmConfigs()
        {
            // An index of -1 (nothing selected) matches no case and leaves the parent's language
            // unchanged.
            switch (comboBoxLanguage.SelectedIndex)
            {
                case 0:
                    _parentDoubanForm.Language = "Auto";
                    break;
                case 1:
                    _parentDoubanForm.Language = "zh-CN";
                    break;
                case 2:
                    _parentDoubanForm.Language = "zh-TW";
                    break;
            }

            _parentDoubanForm.AutoRun = checkBoxAutoRun.Checked;
            _parentDoubanForm.AutoUpdate = checkBoxAutoUpdate.Checked;
            _parentDoubanForm.EnableHotKey = checkBoxHotKey.Checked;

            _parentDoubanForm.RecordHistory = checkBoxRecord.Checked;
            _parentDoubanForm.AutoMin = checkBoxAutoMin.Checked;
            _parentDoubanForm.AutoUpdate = checkBoxAutoUpdate.Checked;
            _parentDoubanForm.GetInfo = checkBoxInfo.Checked;
            _parentDoubanForm.CloseConfirm = checkBoxCloseConfirm.Checked;
            _parentDoubanForm.IsTaskbarShow = checkBoxShowInTaskBar.Checked;

            _parentDoubanForm.ProxyAddress = textBoxAdd.Text;
            _parentDoubanForm.ProxyPort = textBoxPort.Text;
            _parentDoubanForm.UseProxy = checkBoxProxy.Checked;

            // The filter collection is rebuilt under its lock so no other thread sees it half
            // cleared.
            lock (_parentDoubanForm.Filters.ForLock)
            {
                _parentDoubanForm.Filters.NormalClear();

                if (checkBoxFilterEnglish.Checked)
                {
                    // Built-in filters use keys starting with '#', which SetCustomFilters leaves
                    // out of the custom list.
                    _parentDoubanForm.Filters["#EN"] = new EnglishFilter();
                }
                if (checkBoxFilterChinese.Checked)
                {
                    _parentDoubanForm.Filters["#CN"] = new ChineseFilter();
                }
                // Each custom filter is keyed by its own text, so equal texts collapse into one
                // entry and empty entries are skipped.
                foreach (String note in listBoxFilter.Items)
                {
                    if (!string.IsNullOrEmpty(note))
                    {
                        _parentDoubanForm.Filters[note] = new CustomFilter(note);
                    }
                }

                _parentDoubanForm.Filters.Update();
                _parentDoubanForm.Filter();
            }

            foreach (Command command in _commands.Keys)
            {
                ICommand cmd = CommandFactory.GetCommand(command, RadioType.All);
                // Stores each box's text under the command's ID, including an empty string when
                // the box was cleared; SetHotKeys reads the same IDs back.
                StaticResources.SettingManager.SetString(cmd.ID, _commands[command].Text);
            }

            // Updating _originalOpacity here makes the closing ResetConfigs keep the confirmed
            // value instead of reverting it; for example, a value of 75 becomes 0.75.
            _originalOpacity = ((double)trackBarOpacity.Value / 100.0);
            ParentDoubanForm.FormOpacity = _originalOpacity;
        }

        private void ResetConfigs()
        {
            // Re-registers hotkeys only if they are enabled after any confirm, so unchecking the
            // option before confirming leaves them released.
            if (_parentDoubanForm.EnableHotKey)
            {
                _parentDoubanForm.RegHotkeys();
            }

            // Sets the live Opacity, not FormOpacity, undoing the preview from
            // trackBarOpacity_ValueChanged.
            _parentDoubanForm.Opacity = _originalOpacity;
        }

        #region 插件

        /// <summary>
        /// Plugin name to update-button state: Key is whether the button is enabled, Value is its
        /// text. Being static, the state survives when the form is closed and opened again.
        /// </summary>
        private static readonly Dictionary<String, KeyValuePair<bool, string>> _pluginUpdates = new Dictionary<string, KeyValuePair<bool, string>>();
        /// <summary>
        /// Version objects that already have a GetLatestVersionCompleted handler attached, so
        /// repeated checks do not stack handlers.
        /// </summary>
        private readonly List<IVersion> _handledVersions = new List<IVersion>();

        #region 基本操作

        private void InitializePlugins()
        {
            // Plugin discovery runs in DoWork off the UI thread; the list is filled in
            // RunWorkerCompleted, which runs on the UI thread that started the worker.
            using (BackgroundWorker bw = new BackgroundWorker())
            {
                bw.DoWork +=
                    (sender, e) =>
                    {
                        _pluginManager = new PluginManager(_parentDoubanForm) { PluginPath = StaticResources.PluginPath };
                        _pluginManager.InitialPlugins();
                    };
                bw.RunWorkerCompleted += (sender, e) =>
                {
                    this.SetListPlugins();
                };
                
                bw.RunWorkerAsync();
            }
        }

        private void SetListPlugins()
        {
            foreach (PluginInfo pInfo in _pluginManager.PluginInfos)
            {
                // Columns are display name (falling back to the plugin name), version or "-", and
                // plugin file.
                ListViewItem viewItem = new ListViewItem(pInfo.PluginName);
                if (!String.IsNullOrEmpty(pInfo.DisplayName))
                {
                    viewItem.Text = pInfo.DisplayName;
                }
                if (pInfo.PluginVersion != null)
                {
                    viewItem.SubItems.Add(pInfo.PluginVersion.Version.ToString());
                }
                else
                {
                    viewItem.SubItems.Add("-");
                }
                viewItem.SubItems.Add(pInfo.PluginFile);
                // Group indexes follow the designer's group order: Search, Filter, Handler,
                // Tracker, then Other for any other category.
                switch (pInfo.Category)
                {
                    case PluginCategory.Search:
                        listViewPlugins.Groups[0].Items.Add(viewItem);
                        break;
                    case PluginCategory.Filter:
                        listViewPlugins.Groups[1].Items.Add(viewItem);
                        break;
                    case PluginCategory.Handler:
                        listViewPlugins.Groups[2].Items.Add(viewItem);
                        break;
                    case PluginCategory.Tracker:
                        listViewPlugins.Groups[3].Items.Add(viewItem);
                        break;
                    default:
                        listViewPlugins.Groups[4].Items.Add(viewItem);
                        break;
                }
                this.listViewPlugins.Items.Add(viewItem);
                // Tag is still null here, so if ItemCheck fires for this assignment its handler
                // finds no PluginInfo and does nothing; setting Tag first would turn loading into
                // an update call.
                viewItem.Checked = pInfo.IsEnabled;
                viewItem.Tag = pInfo;
            }
        }

        private void listViewPlugins_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so this is the single selection; on deselection the count is 0
            // and the description stays as it was.
            if (this.listViewPlugins.SelectedItems.Count == 1)
            {
                PluginInfo pInfo = this.listViewPlugins.SelectedItems[0].Tag as PluginInfo;

                SetPluginDes(pInfo);
            }
        }

        private void listViewPlugins_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            PluginInfo pInfo = this.listViewPlugins.Items[e.Index].Tag as PluginInfo;
            // Acts only when the enabled state really changes, so check events that repeat the
            // current state do not call UpdatePlugin.
            if (pInfo != null && pInfo.IsEnabled != (e.NewValue == CheckState.Checked))
            {
                pInfo.IsEnabled = e.NewValue == CheckState.Checked;
                // The description is refreshed because the Config button's Enabled state follows
                // IsEnabled.
                this.SetPluginDes(pInfo);
                _pluginManager.UpdatePlugin(pInfo);
            }
        }

        private void listViewPlugins_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
        }

        private void SetPluginDes(PluginInfo pInfo)
        {
            if (pInfo != null)
            {
                string prefix = string.Empty;
                if (pInfo.Author != null)
                {
                    // For example, this yields "<Plugin_Author text> : name (url)" on a line
                    // before the description.
                    prefix = string.Format("{2} : {0} ({1})", pInfo.Author.AuthorName, pInfo.Author.AuthorUrl, StringResource.Plugin_Author) + Environment.NewLine;
                }
                textBoxDescription.Text = prefix + pInfo.PluginDescription;
                buttonConfig.Visible = pInfo.IsConfigable;
                buttonConfig.Enabled = pInfo.IsEnabled;
                buttonPluginUpdate.Visible = pInfo.IsVersionable;

                // Both buttons carry the selected plugin in Tag, which their click handlers and
                // the asynchronous update callbacks use to find or compare it.
                buttonConfig.Tag = pInfo;
                buttonPluginUpdate.Tag = pInfo;
                this.SetUpdateButton(pInfo);
            }
        }

        private void buttonConfig_Click(object sender, EventArgs e)
        {
            PluginInfo pInfo = ((Control)sender).Tag as PluginInfo;
            if (pInfo != null)
            {
                IPlugin plugin = _pluginManager.GetPluginInstance(pInfo);
                if (plugin != null)
                {
                    // Config receives the instance by reference; it returns true when the plugin
                    // should be reloaded with its new settings.
                    if (pInfo.Config(ref plugin))
                    {
                        _pluginManager.ReloadPlugin(pInfo);
                    }
                }
            }
        }

        #endregion

        #region 更新

        private void buttonPluginUpdate_Click(object sender, EventArgs e)
        {
            PluginInfo pInfo = ((Control)sender).Tag as PluginInfo;
            if (pInfo != null && pInfo.IsVersionable)
            {
                // The button text doubles as state: it reads Plugin_Update only after a newer
                // version was found and the user declined, and then a click installs directly
                // instead of checking again.
                if (buttonPluginUpdate.Text != StringResource.Plugin_Update)
                {
                    var pVersion = pInfo.PluginVersion;

                    // Marks the check as in progress with the button disabled until the callback
                    // stores a result.
                    _pluginUpdates[pInfo.PluginName] = new KeyValuePair<bool, string>(false, StringResource.Plugin_Checking);

                    if (!this._handledVersions.Contains(pVersion))
                    {
                        pVersion.GetLatestVersionCompleted +=
                            (lsender, le) =>
                                {
                                    PluginVersion latestVersion = le.Version;

                                    if (le.Succeed && latestVersion != null)
                                    {
                                        // An equal or older remote version counts as latest; only
                                        // a strictly greater version offers an update.
                                        if (latestVersion.Version.CompareTo(pVersion.Version) <= 0)
                                        {
                                            _pluginUpdates[pInfo.PluginName] = new KeyValuePair<bool, string>(true, StringResource.Plugin_Latest);
                                        }
                                        else
                                        {
                                            if (MessageBox.Show(string.Format(StringResource.Plugin_UpdateMessage, pInfo.DisplayName, latestVersion.Description), string.Empty, MessageBoxButtons.OKCancel) == DialogResult.OK)
                                            {
                                                Update(pInfo);
                                            }
                                            else
                                            {
                                                // Re-enables the button with Plugin_Update text so
                                                // the next click goes straight to Update.
                                                _pluginUpdates[pInfo.PluginName] = new KeyValuePair<bool, string>(true, StringResource.Plugin_Update);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        _pluginUpdates[pInfo.PluginName] = new KeyValuePair<bool, string>(true, StringResource.Plugin_CheckFailed);
                                    }

                                    // The callback may arrive after the user selected another
                                    // plugin, and the button is refreshed only if it still belongs
                                    // to this one.
                                    if (this.buttonPluginUpdate.Tag == pInfo)
                                    {
                                        this.SetUpdateButton(pInfo);
                                    }
                                };

                        this._handledVersions.Add(pVersion);
                    }

                    pVersion.GetLatestVersionAsync();

                    // Shows the stored "checking" state, which disables the button.
                    this.SetUpdateButton(pInfo);
                }
                else
                {
                    this.Update(pInfo);
                }
            }
        }

        private void Update(PluginInfo pInfo)
        {
            var pVersion = pInfo.PluginVersion;

            // Disables the button while the update runs; the completion handler re-enables it with
            // a success or failure text.
            _pluginUpdates[pInfo.PluginName] = new KeyValuePair<bool, string>(false, StringResource.Plugin_Updating);

            pVersion.UpdateCompleted += (uSender, uE) =>
            {
                if (!uE.Succeed)
                {
                    _pluginUpdates[pInfo.PluginName] = new KeyValuePair<bool, string>(true, StringResource.Plugin_UpdateFailed);
                }
                else
                {
                    _pluginUpdates[pInfo.PluginName] = new KeyValuePair<bool, string>(true, StringResource.Plugin_UpdateSucceed);
                }

                if (this.buttonPluginUpdate.Tag == pInfo)
                {
                    this.SetUpdateButton(pInfo);
                }
            };

            pVersion.UpdateAsync();
        }

        private void SetUpdateButton(PluginInfo pInfo)
        {
            // A plugin never checked in this process gets an enabled button with the generic
            // update-check text.
            if (_pluginUpdates.ContainsKey(pInfo.PluginName))
            {
                this.buttonPluginUpdate.Enabled = _pluginUpdates[pInfo.PluginName].Key;
                this.buttonPluginUpdate.Text = _pluginUpdates[pInfo.PluginName].Value;
            }
            else
            {
                this.buttonPluginUpdate.Enabled = true;
                this.buttonPluginUpdate.Text = StringResource.Version_UpdateCheck;
            }
        }

        #endregion

        #endregion

        private void textBoxDescription_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            RadioUtility.Browse(e.LinkText);
        }

        #region 快捷键

        private void SetHotKeys()
        {
            _commands = new Dictionary<Command, TextBox>
            {
                { Command.Play, textBoxControl },
                { Command.Fav, textBoxFav },
                { Command.FavUnFav, textBoxUnFav },
                { Command.Next, textBoxNext },
                { Command.Drop, textBoxDel },
                { Command.Search, textBoxSearch },
                { Command.Mhz, textBoxDisplay },
                { Command.PopMessage, textBoxShow }
            };

            foreach (Command command in _commands.Keys)
            {
                var cmd = CommandFactory.GetCommand(command, RadioType.All);
                if (string.IsNullOrEmpty(StaticResources.SettingManager.GetString(cmd.ID)))
                {
                    // A missing (null) setting is shown as an empty box, so ConfirmConfigs later
                    // stores an empty string for it.
                    _commands[command].Text = string.Empty;
                }
                else
                {
                    _commands[command].Text = StaticResources.SettingManager.GetString(cmd.ID);
                }
            }
            ICommand unlikeCommand = CommandFactory.GetCommand(Command.FavUnFav, RadioType.All);
            // A stored separate unlike key turns on the separate-shortcut option, which enables
            // textBoxUnFav through its CheckStateChanged handler.
            if (!string.IsNullOrEmpty(StaticResources.SettingManager.GetString(unlikeCommand.ID)))
            {
                checkBoxDifShortKey.Checked = true;
            }
        }

        private void textBoxHotkey_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox tb = (sender as TextBox);
            var strKey = string.Empty;

            // Builds "+Mod+Mod+Key" and strips the leading '+'. For example, Ctrl+Shift+F5 gives
            // "Ctrl+Shift+F5"; Ctrl alone gives "Ctrl".
            if (e.Control)
            {
                strKey += '+' + "Ctrl";
            }
            if (e.Alt)
            {
                strKey += '+' + "Alt";
            }
            if (e.Shift)
            {
                strKey += '+' + "Shift";
            }
            if (e.Modifiers == Keys.LWin || e.Modifiers == Keys.RWin)
            {
                strKey += '+' + "Win";
            }
            // Accepted keys are letters, F1 to F12, the top-row digits, the browser and media keys
            // and the numeric keypad operators; the else branch adds the PageUp to Help range,
            // covering the navigation, Insert and Delete keys.
            if (((e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z) ||
                (e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F12) ||
                (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) ||
                (e.KeyCode >= Keys.BrowserBack && e.KeyCode <= Keys.MediaPlayPause)) ||
                (e.KeyCode >= Keys.Multiply && e.KeyCode <= Keys.Divide))
            {
                strKey += '+' + e.KeyCode.ToString();
            }
            else
            {
                if (e.KeyCode >= Keys.PageUp && e.KeyCode <= Keys.Help)
                {
                    strKey += '+' + e.KeyCode.ToString();
                }
            }
            // With no modifier and a key outside these ranges, such as Enter, the text becomes
            // empty and the box is cleared.
            strKey = strKey.TrimStart(new char[] { '+' });

            if (tb != null)
                tb.Text = strKey;

            // Marks the key as handled so the box shows only the built name.
            e.Handled = true;
        }

        private void textBoxHotkey_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void textBoxHotkey_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

        }

        private void textBoxHotKey_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
                if (!string.IsNullOrEmpty(tb.Text))
                {
                    // Names from textBoxHotkey_KeyDown always start with an uppercase letter, so a
                    // leading lowercase letter or digit comes from typing and is dropped. Setting
                    // Text raises this handler again, so the check repeats until the first
                    // character passes.
                    if ((tb.Text[0] >= 'a' && tb.Text[0] <= 'z') || (tb.Text[0] >= '0' && tb.Text[0] <= '9'))
                    {
                        tb.Text = tb.Text.Remove(0, 1);
                    }
                }
        }

        private void checkBoxDifShortKey_CheckStateChanged(object sender, EventArgs e)
        {
            // With separate shortcuts, textBoxFav's label switches to the plain "like" text;
            // turning the option off clears textBoxUnFav, so an empty key is saved for it.
            if (checkBoxDifShortKey.Checked)
            {
                textBoxUnFav.Enabled = true;
                label2.Text = StringResource.Command_Like;
            }
            else
            {
                textBoxUnFav.Enabled = false;
                textBoxUnFav.Text = string.Empty;
                label2.Text = StringResource.D_label2;
            }
        }

        #endregion

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            buttonUpdate.Text = StringResource.Version_UpdateChecking;
            buttonUpdate.Enabled = false;
            // VersionCheckEnd is passed as the callback and restores the button when the check
            // finishes.
            VersionControl.CheckVersion(_parentDoubanForm.CurrentVersion, VersionCheckEnd);
        }

        private void VersionCheckEnd(RadioVersion newVersion)
        {
            if (newVersion.IsNewer(_parentDoubanForm.CurrentVersion))
            {
                DialogResult dr = MessageBox.Show(String.Format(StringResource.Message_UpdateAlert, Environment.NewLine + newVersion.VersionDes), StringResource.Message_NewVersion, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (dr == DialogResult.Yes)
                {
                    // Opens the download address with a query carrying source "download", the
                    // current version code and mark.
                    RadioUtility.Browse(string.Format("{0}?s=download&v={1}&t={2}", newVersion.DownloadUrl, _parentDoubanForm.CurrentVersion.VersionCode, _parentDoubanForm.CurrentVersion.VersionMark));
                }
            }
            else
            {
                MessageBox.Show(StringResource.Message_VersionLatest);
                // Marking IsLatest here makes later InitializeConfigs calls append the "latest"
                // suffix.
                _parentDoubanForm.CurrentVersion.IsLatest = true;
                this.labelVersion.Text = StringResource.Version_CurrentVersion + _parentDoubanForm.CurrentVersion.VersionCode + string.Format("({0})", StringResource.Version_Latest);

            }
            buttonUpdate.Text = StringResource.Version_UpdateCheck;
            buttonUpdate.Enabled = true;
        }


        #region 过滤器操作

        private void SetCustomFilters(FilterCollection filters)
        {
            listBoxFilter.Items.Clear();
            foreach (String note in filters.Keys)
            {
                // Keys beginning with '#' belong to the built-in language filters and are kept out
                // of the editable list.
                if (!string.IsNullOrEmpty(note) && note.IndexOf('#') != 0)
                {
                    this.listBoxFilter.Items.Add(note);
                }
            }
        }

        private void checkBoxFilterEnglish_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxFilterEnglish.Checked)
            {
                this.checkBoxFilterChinese.Checked = false;
            }
        }

        private void checkBoxFilterChinese_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxFilterChinese.Checked)
            {
                this.checkBoxFilterEnglish.Checked = false;
            }
        }

        private void buttonFilterAdd_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.textBoxFilter.Text))
            {
                // Items.Contains compares the strings case-sensitively, so texts differing only in
                // case are both accepted.
                if (this.listBoxFilter.Items.Contains(this.textBoxFilter.Text))
                {
                    MessageBox.Show(StringResource.Message_SameFilter);
                }
                else
                {
                    this.listBoxFilter.Items.Add(this.textBoxFilter.Text);
                }
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (this.listBoxFilter.SelectedItem != null)
            {
                // Removes the first selected item, then copies the rest of the selection before
                // removing it, because removing items while enumerating SelectedItems would change
                // that collection during the loop. For example, selecting "a" and "c" removes "a"
                // here and "c" below.
                this.listBoxFilter.Items.Remove(this.listBoxFilter.SelectedItem);
            }
            List<String> toDelete = new List<string>();

            #region 删除选中的项目

            foreach (Object obj in this.listBoxFilter.SelectedItems)
            {
                String note = (String)obj;
                toDelete.Add(note);
            }

            foreach (String note in toDelete)
            {
                this.listBoxFilter.Items.Remove(note);
            }
            #endregion
        }

        private void listBoxFilter_DrawItem(object sender, DrawItemEventArgs e)
        {
            // With owner drawing, an index of -1 can arrive when the list is empty, and there is
            // nothing to draw.
            if (e.Index >= 0)
            {
                e.DrawBackground();
                e.DrawFocusRectangle();
                using (SolidBrush brush = new SolidBrush(e.ForeColor))
                {
                    e.Graphics.DrawString(this.listBoxFilter.Items[e.Index].ToString(), e.Font, brush, e.Bounds);
                }
            }
        }

        #endregion

        private void trackBarOpacity_ValueChanged(object sender, EventArgs e)
        {
            // Previews live on the parent; for example, 75 gives 0.75, shown with the "P" format
            // as a percent in the current culture's style. The value is kept only if Confirm is
            // pressed.
            double opacity = (double)trackBarOpacity.Value / 100;
            labelOpacity.Text = opacity.ToString("P");

            _parentDoubanForm.Opacity = opacity;
        }

        private void linkLabelBug_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RadioUtility.Browse(BuildTrackLink("http://radio-author.example/logs/64747931.html", "bug"));
        }

        private void linkLabelPlugin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RadioUtility.Browse(BuildTrackLink("http://radio-author.example/logs/62940673.html", "plugin"));
        }

        private void linkLabelInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RadioUtility.Browse(BuildTrackLink("http://radio-author.example/logs/62644175.html", "info"));
        }

        private void labelAuthor_Click(object sender, EventArgs e)
        {
            RadioUtility.Browse(BuildTrackLink("http://radio-author.example/", "title"));
        }

        private void linkLabelIcon_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RadioUtility.Browse("http://icon-designer.example/");
        }

        private string BuildTrackLink(string url, string source)
        {
            // Appends a query to url, so url must not already have one. For example, "U" with
            // source "bug", version code 3 and mark X gives "U?s=bug&v=3&t=X".
            return string.Format("{0}?s={1}&v={2}&t={3}", url, source, _parentDoubanForm.CurrentVersion.VersionCode, _parentDoubanForm.CurrentVersion.VersionMark);
        }

        private void checkBoxProxy_CheckStateChanged(object sender, EventArgs e)
        {
            // Address and port can only be edited while the proxy option is checked; the designer
            // starts both disabled.
            this.textBoxAdd.Enabled = this.textBoxPort.Enabled = this.checkBoxProxy.Checked;
        }
    }
}
