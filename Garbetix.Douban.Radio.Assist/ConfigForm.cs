/*
 * The settings dialog copies the owning DoubanForm's state into its controls when shown, lets the
 * user edit them, and writes them back to the parent only on confirm. OnShown runs
 * InitializeConfigs, which fills every panel, unregisters the global hotkeys so the text boxes can
 * capture key presses, and records the starting opacity. OnClosing runs ResetConfigs on every
 * close, whether by confirm, cancel or the title bar. That re-registers hotkeys and reapplies
 * _originalOpacity. Confirm calls ConfirmConfigs before Close, so _originalOpacity already holds
 * the new value when the reset reapplies it. ParentDoubanForm must be set before the form is
 * shown, because initialisation, confirm, update and slider handlers all dereference it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Configuration;
using System.Collections.Specialized;

namespace Garbetix.Douban.Radio.Assist
{
    /// <summary>
    /// 配置对话框
    /// </summary>
    public partial class ConfigForm : Form
    {
        //所属主窗体
        private DoubanForm _parentDoubanForm = null;

        public DoubanForm ParentDoubanForm
        {
            get { return this._parentDoubanForm; }
            set { this._parentDoubanForm = value; }
        }

        /// <summary>
        /// Built anew on each show by SetHotKeys and iterated by ConfirmConfigs, so confirming
        /// relies on OnShown having run first.
        /// </summary>
        private Dictionary<Command, TextBox> _commands = null;

        //透明度
        private double _originalOpacity = 1;//原始透明度，取消时用到

        /// <summary>
        /// 构造函数
        /// </summary>
        public ConfigForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示事件
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Runs on show rather than in the constructor, so ParentDoubanForm, assigned after
            // construction, is available, and the controls are refreshed every time the dialog
            // opens.
            InitializeConfigs();
        }
        /// <summary>
        /// 已经关闭，用来取消所做的设置
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            // On confirm, the opacity restored here is the value ConfirmConfigs just stored, so it
            // sticks. On cancel, it undoes the slider's live preview.
            ResetConfigs();
        }

        /// <summary>
        /// 提交BUG
        /// </summary>
        private void linkLabelBug_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The feedback address carries the parent's version code and mark as query parameters.
            RadioUtility.Browse(string.Format("http://feedback.example/logs/62506744.html?s=bug&v={0}&t={1}"
                , _parentDoubanForm.CurrentVersion.VersionCode
                , _parentDoubanForm.CurrentVersion.VersionMark));
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            // Must come before Close, because Close leads to ResetConfigs, which reads the
            // _originalOpacity and EnableHotKey values that ConfirmConfigs sets.
            ConfirmConfigs();
            this.Close();
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written back to the parent. Only the live opacity change and the
            // unregistered hotkeys need undoing, and OnClosing does that.
            this.Close();
        }

        /// <summary>
        /// 设置对话框中设置初始化
        /// </summary>
        private void InitializeConfigs()
        {
            //关于面板
            this.labelVersion.Text = "当前版本:" + _parentDoubanForm.CurrentVersion.VersionCode;
            // The "(最新)" suffix appears only when the parent's version is already known to be
            // latest.
            if(_parentDoubanForm.CurrentVersion.IsLatest)
                this.labelVersion.Text += "(最新)";
            //检查是否已有检查在执行，有则禁止检查按钮
            if (VersionControl.IsChecking)
            {
                // A check already in progress keeps the button disabled, so a second check cannot
                // be started from this dialog.
                this.buttonUpdate.Text = "更新检查中...";
                this.buttonUpdate.Enabled = false;
            }
            else
            {
                this.buttonUpdate.Text = "检查更新";
                this.buttonUpdate.Enabled = true;
            }
            //基础面板
            this.checkBoxAutoRun.Checked = _parentDoubanForm.AutoRun;
            this.checkBoxAutoUpdate.Checked = _parentDoubanForm.AutoUpdate;
            this.checkBoxHotKey.Checked = _parentDoubanForm.EnableHotKey;
            //临时取消全局热键，使设置页面能捕捉热键
            if (_parentDoubanForm.EnableHotKey)
                _parentDoubanForm.UnHotkeys();
            this.checkBoxRecord.Checked = _parentDoubanForm.RecordHistory;
            this.checkBoxAutoMin.Checked = _parentDoubanForm.AutoMin;
            this.checkBoxAutoUpdate.Checked = _parentDoubanForm.AutoUpdate;

            //过滤面板
            this.checkBoxFilterEnglish.Checked = _parentDoubanForm.Filters.ContainsKey("#EN");
            // "#EN" and "#CN" are the keys for the built-in filters; SetCustomFilters skips
            // '#'-prefixed keys so they never show up as custom entries.
            this.checkBoxFilterChinese.Checked = _parentDoubanForm.Filters.ContainsKey("#CN");
            SetCustomFilters(_parentDoubanForm.Filters);

            //热键面板
            SetHotKeys();

            //透明度
            _originalOpacity = _parentDoubanForm.FormOpacity;
            // Scales the fraction to the 50–100 slider range, e.g. 0.856 gives Math.Round(85.6) =
            // 86. Setting Value raises ValueChanged, which also updates the label and the parent's
            // opacity.
            this.trackBarOpacity.Value = (int)Math.Round(_originalOpacity * 100);
        }

        /// <summary>
        /// 确认配置，应保存并生效
        /// </summary>
        private void ConfirmConfigs()
        {
            //对主窗体的相关项进行赋值，其setter会做相应的操作
            _parentDoubanForm.AutoRun = this.checkBoxAutoRun.Checked;
            _parentDoubanForm.AutoUpdate = this.checkBoxAutoUpdate.Checked;
            _parentDoubanForm.EnableHotKey = this.checkBoxHotKey.Checked;
            _parentDoubanForm.RecordHistory = this.checkBoxRecord.Checked;
            _parentDoubanForm.AutoMin = this.checkBoxAutoMin.Checked;
            _parentDoubanForm.AutoUpdate = this.checkBoxAutoUpdate.Checked;

            // The collection is cleared and rebuilt entirely from the controls while ForLock is
            // held, so the rebuild, Update and Filter are not interleaved with other code holding
            // that lock.
            lock (_parentDoubanForm.Filters.ForLock)
            {
                _parentDoubanForm.Filters.Clear();
                //英文过滤器
                if(this.checkBoxFilterEnglish.Checked)
                    _parentDoubanForm.Filters["#EN"] = new EnglishFilter();
                //中文过滤器
                if (this.checkBoxFilterChinese.Checked)
                    _parentDoubanForm.Filters["#CN"] = new ChineseFilter();
                //自定义过滤器
                foreach (string key in listBoxFilter.Items)
                {
                    // Empty entries are skipped. A key is stored through the indexer, so a
                    // repeated key would overwrite rather than throw.
                    if(!string.IsNullOrEmpty(key))
                        _parentDoubanForm.Filters[key] = new CustomFilter(key);
                }

                _parentDoubanForm.Filters.Update();
                _parentDoubanForm.Filter();
            }
            //保存热键设置
            foreach (Command cmd in _commands.Keys)
            {
                // Each command's Name is the appSettings key. The box text is saved even when
                // empty, and SetHotKeys ignores empty stored values when loading.
                ICommand iCommand = CommandFactory.GetCommand(cmd, Garbetix.Douban.Radio.Serialization.RadioType.PrivateRadio);
                RadioUtility.SetConfig(iCommand.Name, _commands[cmd].Text);
            }

            //设置透明度
            _originalOpacity = this.trackBarOpacity.Value / 100.0;
            // _originalOpacity is updated first, so the reset on close reapplies this same value
            // instead of the old one.
            this.ParentDoubanForm.FormOpacity = _originalOpacity;
        }

        /// <summary>
        /// 取消配置，应还原未保存之前的设置
        /// </summary>
        private void ResetConfigs()
        {
            // EnableHotKey here is the confirmed value after confirm or the unchanged one after
            // cancel, so hotkeys are registered again only when enabled.
            if (_parentDoubanForm.EnableHotKey)
                _parentDoubanForm.RegHotkeys();
            _parentDoubanForm.Opacity = _originalOpacity;//恢复透明度
        }

        /// <summary>
        /// 热键处理
        /// </summary>
        private void SetHotKeys()
        {
            // AppSettings are read on each show, so hotkeys saved by a previous confirm are loaded
            // into the boxes.
            NameValueCollection configs = ConfigurationManager.AppSettings;
            _commands = new Dictionary<Command, TextBox>
            {
                {Command.Control, textBoxControl},
                {Command.Fav, textBoxFav},
                {Command.Next, textBoxNext},
                {Command.Del, textBoxDel},
                {Command.Search, textBoxSearch},
                {Command.Notify, textBoxDisplay},
            };
            foreach (Command cmd in _commands.Keys)
            {
                ICommand iCommand = CommandFactory.GetCommand(cmd, Garbetix.Douban.Radio.Serialization.RadioType.PrivateRadio);
                // Only a non-empty stored value replaces the box text.
                if(!string.IsNullOrEmpty(configs[iCommand.Name]))
                    _commands[cmd].Text = configs[iCommand.Name];
            }
        }
        
        /// <summary>
        /// 热键按下的事件
        /// </summary>
        private void textBoxHotkey_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox source = sender as TextBox;
            string hotKey = string.Empty;
            // Builds text such as "Ctrl+Shift+A": modifiers in the fixed order Ctrl, Alt, Shift,
            // Win, then the key if it is a letter, F1–F12 or a digit, each part prefixed with '+'.
            // For Ctrl+Shift+A this gives "+Ctrl+Shift+A", and the trim makes it "Ctrl+Shift+A".
            if ((e.Control))
                hotKey += '+' + "Ctrl";
            if ((e.Alt))
                hotKey += '+' + "Alt";
            if ((e.Shift))
                hotKey += '+' + "Shift";
            if ((e.Modifiers == Keys.LWin) ||(e.Modifiers == Keys.RWin))
                hotKey += '+' + "Win";

            // Any other key, such as Delete, adds nothing. Pressed alone it yields an empty
            // string, which clears the hotkey.
            if (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z ||
                e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F12 ||
                e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)//如字母,功能键，数字键
            {
                hotKey += '+' + e.KeyCode.ToString();
            }
            hotKey = hotKey.TrimStart(new char[] { '+' });
            source.Text = hotKey;
            e.Handled = true;
        }

        private void textBoxHotKey_TextChanged(object sender, EventArgs e)
        {
            TextBox source = sender as TextBox;
            if(!string.IsNullOrEmpty(source.Text))
            {
                // If a typed lowercase letter lands in front of the text KeyDown wrote, e.g. "aA",
                // it is removed, leaving "A". Assigning Text raises this handler again, which
                // stops because 'A' is uppercase.
                if (source.Text[0] >= 'a' && source.Text[0] <= 'z')
                    source.Text = source.Text.Remove(0, 1);              
            }
        }

        #region 关于面板相关        
        //手工检查更新
        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            this.buttonUpdate.Text = "更新检查中...";
            this.buttonUpdate.Enabled = false;//不想把检查放到主线程，就只能禁用了
            // The button is re-enabled in VersionCheckEnd, the callback given here, once the check
            // completes.
            VersionControl.CheckVersion(_parentDoubanForm.CurrentVersion, VersionCheckEnd);
        }

        //版本检查完毕，对话框中无法获取，交给主窗体处理
        private void VersionCheckEnd(RadioVersion newVersion)
        {
            //对话框中访问当前版本为副本，所以比较已经的跟新版本的时候用的是原有对象
            if (newVersion.IsNewer(_parentDoubanForm.CurrentVersion))
            {
                DialogResult dialogResult = MessageBox.Show(
                    string.Format("有更新版本,是否下载?\n{0}",newVersion.VersionDes), "新版本提示",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Asterisk);
                // Only a "Yes" answer opens the new version's download address.
                if (dialogResult == DialogResult.Yes)
                    RadioUtility.Browse(newVersion.DownloadUrl);
            }
            else
            {
                MessageBox.Show("你的版本已经最新！");
                // Marks the parent's version as latest, so the next InitializeConfigs also shows
                // the "(最新)" suffix.
                _parentDoubanForm.CurrentVersion.IsLatest = true;
                this.labelVersion.Text = "当前版本:" + _parentDoubanForm.CurrentVersion.VersionCode + "(最新)";
            }
            // Both outcomes restore the button, undoing the disabling done when the check started.
            this.buttonUpdate.Text = "检查更新";
            this.buttonUpdate.Enabled = true;
        }
        #endregion
        #region 过滤面板相关
        //设置启动过滤列表
        private void SetCustomFilters(FilterCollection filters)
        {
            foreach (string key in filters.Keys)
            {
                // IndexOf('#') != 0 keeps keys whose first character is not '#', including keys
                // with '#' elsewhere.
                if (!string.IsNullOrEmpty(key) && key.IndexOf('#') != 0)//'#'打头的为系统保留
                    listBoxFilter.Items.Add(key);
            }
        }
        //过滤英文
        private void checkBoxFilterEnglish_CheckedChanged(object sender, EventArgs e)
        {
            // Checking one language filter unchecks the other. The unchecked box's handler then
            // sees Checked false and changes nothing, so the two handlers cannot loop.
            if (this.checkBoxFilterEnglish.Checked)
                this.checkBoxFilterChinese.Checked = false;
        }
        //过滤中文
        private void checkBoxFilterChinese_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxFilterChinese.Checked)
                this.checkBoxFilterEnglish.Checked = false;
        }
        //增加自定义过滤
        private void buttonFilterAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxFilter.Text))
                return;
            // Items.Contains compares strings exactly and case-sensitively, so "Abc" and "abc" can
            // both be added.
            if (listBoxFilter.Items.Contains(textBoxFilter.Text))
                MessageBox.Show("已有相同的过滤项!");
            else
                this.listBoxFilter.Items.Add(textBoxFilter.Text);
        }

        //移除自定义过滤
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // With multi-select, the focused SelectedItem is removed first. The remaining
            // selection is then removed too, and a string no longer in the list is simply not
            // found.
            if (listBoxFilter.SelectedItem != null)
                listBoxFilter.Items.Remove(listBoxFilter.SelectedItem);

            if(listBoxFilter.SelectedItems != null)
            {
                // The selection is copied to a list first because removing items while enumerating
                // SelectedItems would change the collection being enumerated.
                List<string> selectedFilters = new List<string>();
                foreach (var item in listBoxFilter.SelectedItems)
                {
                    string filter = item as string;
                    selectedFilters.Add(filter);
                }
                foreach (string filter in selectedFilters)
                {
                    listBoxFilter.Items.Remove(filter);
                }
            }
        }

        #endregion

        #region 基础设置相关
        private void trackBarOpacity_ValueChanged(object sender, EventArgs e)
        {
            // A slider value of 75 gives 0.75, shown in the label with the "P" percent format. It
            // is applied to the parent at once as a live preview that ResetConfigs reverts on
            // cancel.
            double opacity = this.trackBarOpacity.Value / 100.0;
            labelOpacity.Text = opacity.ToString("P");
            _parentDoubanForm.Opacity = opacity;
        }
        #endregion
    }
}
