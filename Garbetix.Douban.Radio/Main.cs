/*
 * Adds Windows taskbar integration to the radio's main window: seven thumbnail toolbar buttons, an
 * overlay icon, a clipped thumbnail preview and a jump list. Base-class hooks for display, the
 * play command, favourite and radio type changes, and tray hide and show all feed into
 * ConfirmTaskBar and UpdateButton. These keep button icons, tooltips and enabled states in step
 * with the inherited _isPlaying, _currentType and _currentSong state. The _taskBarBuilt flag gates
 * every icon change, so buttons are registered when the window appears in the taskbar and
 * registered again after returning from the tray. The preview choice is read from and saved to the
 * ThumbPreview setting.
 */
namespace Garbetix.Douban.Radio
{
    using System;
    using System.Collections.Specialized;
    using System.Configuration;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.WindowsAPICodePack.Taskbar;
    using Microsoft.WindowsAPICodePack.Shell;
    using Garbetix.Douban.Radio.Assist;
    using Garbetix.Douban.Radio.BaseForm;
    using Garbetix.Douban.Radio.Properties;

    public class Main : DoubanForm
    {
        /// <summary>
        /// Thumbnail toolbar buttons, each created once with its initial icon and tooltip,
        /// registered with the taskbar in CreateTaskbar and then updated in place through
        /// UpdateButton.
        /// </summary>
        private ThumbnailToolbarButton _btnFav = new ThumbnailToolbarButton(Resources.UnFav, "我喜欢");
        private ThumbnailToolbarButton _btnDel = new ThumbnailToolbarButton(Resources.Del, "不再播放");
        private ThumbnailToolbarButton _btnNext = new ThumbnailToolbarButton(Resources.Next, "跳过曲目");
        private ThumbnailToolbarButton _btnSearch = new ThumbnailToolbarButton(Resources.Search, "搜索");
        private ThumbnailToolbarButton _btnControl = new ThumbnailToolbarButton(Resources.Shut, "停止");
        private ThumbnailToolbarButton _btnSwitch = new ThumbnailToolbarButton(Resources.Info, "显示信息");
        private ThumbnailToolbarButton _btnNotify = new ThumbnailToolbarButton(Resources.Notify, "隐藏到托盘");
        /// <summary>
        /// Window regions used as the taskbar thumbnail clip: a 120 by 120 square at (34, 34) for
        /// the cover, or a 215 by 42 strip at (185, 47) for the song info.
        /// </summary>
        private Rectangle _coverRect = new Rectangle(34, 34, 120, 120);
        private Rectangle _infoRect = new Rectangle(185, 47, 215, 42);
        /// <summary>
        /// Region currently applied as the clip; _btnSwitch_Click compares it by value against
        /// _infoRect to decide which way to toggle.
        /// </summary>
        private Rectangle _currentRect = new Rectangle();
        /// <summary>
        /// True once buttons and jump list are registered; UpdateButton ignores all changes while
        /// false, and HideToNotify clears it so the next ConfirmTaskBar registers them again.
        /// </summary>
        private bool _taskBarBuilt;

        protected override void InitialFields()
        {
            CurrentVersion.VersionMark = "W7";
        }

        protected override void InitialControls()
        {
            base.InitialControls();
            InitialThumbnailButtons();
        }

        /// <summary>
        /// Fav, Del, Next and Control share btn_Click, which maps the sender to a command; Search,
        /// Notify and Switch have their own handlers.
        /// </summary>
        private void InitialThumbnailButtons()
        {
            _btnControl.Click += new EventHandler<ThumbnailButtonClickedEventArgs>(btn_Click);
            _btnDel.Click += new EventHandler<ThumbnailButtonClickedEventArgs>(btn_Click);
            _btnFav.Click += new EventHandler<ThumbnailButtonClickedEventArgs>(btn_Click);
            _btnNext.Click += new EventHandler<ThumbnailButtonClickedEventArgs>(btn_Click);
            _btnSearch.Click += new EventHandler<ThumbnailButtonClickedEventArgs>(_btnSearch_Click);
            _btnNotify.Click += new EventHandler<ThumbnailButtonClickedEventArgs>(_btnNotify_Click);
            _btnSwitch.Click += new EventHandler<ThumbnailButtonClickedEventArgs>(_btnSwitch_Click);
        }

        protected override void OnDisplayed()
        {
            base.OnDisplayed();
            ConfirmTaskBar();
        }

        /// <summary>
        /// Unregisters this form's tabbed thumbnail preview, if one exists, when the platform
        /// supports taskbar extensions.
        /// </summary>
        protected override void OnClosed()
        {
            if (TaskbarManager.IsPlatformSupported)
            {
                TabbedThumbnail preview = TaskbarManager.Instance.TabbedThumbnail.GetThumbnailPreview(this);
                if (preview != null)
                {
                    TaskbarManager.Instance.TabbedThumbnail.RemoveThumbnailPreview(preview);
                }
            }
        }

        /// <summary>
        /// Swaps the heart button icon, tooltip and overlay to match the song's like state; other
        /// states leave the button unchanged, and nothing changes before the taskbar is built.
        /// </summary>
        protected override void OnSetFav(Song song)
        {
            base.OnSetFav(song);
            switch (song.FaveState)
            {
                case FavState.Like:
                    UpdateButton(_btnFav, Resources.Fav, "取消", true);
                    break;
                case FavState.Unlike:
                    UpdateButton(_btnFav, Resources.UnFav, "我喜欢", true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Mhz and Idea radios allow Del only while playing, the liked radio never allows it, and
        /// other types keep the current state.
        /// </summary>
        protected override void OnSetType(RadioType radioType)
        {
            base.OnSetType(radioType);
            switch (radioType)
            {
                case RadioType.Mhz:
                    _btnDel.Enabled = _isPlaying;
                    break;
                case RadioType.Idea:
                    _btnDel.Enabled = _isPlaying;
                    break;
                case RadioType.Liked:
                    _btnDel.Enabled = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Starting playback can change _isPlaying, so ConfirmTaskBar refreshes the control button
        /// and enabled states after the base has run the command.
        /// </summary>
        protected override void OnExecute(Command command)
        {
            base.OnExecute(command);
            switch (command)
            {
                case Command.Play:
                    ConfirmTaskBar();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Does nothing unless the platform supports taskbar extensions and the window is shown in
        /// the taskbar. The first build registers the buttons and the jump list, then sets the
        /// switch button to offer the view opposite to the current preview.
        /// </summary>
        private void ConfirmTaskBar()
        {
            if (TaskbarManager.IsPlatformSupported)
            {
                if (this.ShowInTaskbar)
                {
                    if (!_taskBarBuilt)
                    {
                        CreateTaskbar();
                        CreateJumpList();
                        // Set before the UpdateButton calls below, because UpdateButton skips
                        // every change while this flag is false.
                        _taskBarBuilt = true;

                        NameValueCollection appSettings = ConfigurationManager.AppSettings;
                        if (appSettings.Get("ThumbPreview") == "Info")
                        {
                            UpdateButton(_btnSwitch, Resources.Cover, "显示封面", false);
                        }
                        else
                        {
                            UpdateButton(_btnSwitch, Resources.Info, "显示信息", false);
                        }
                    }
                    // The control icon, tooltip and overlay follow _isPlaying on every call, not
                    // only on the first build.
                    if (_isPlaying)
                    {
                        UpdateButton(_btnControl, Resources.Play, "停止", true);
                    }
                    else
                    {
                        UpdateButton(_btnControl, Resources.Shut, "播放", true);
                    }
                    // Next, Fav and Search act on the current song (Search reads
                    // _currentSong.Title), so they are enabled only while playing.
                    _btnNext.Enabled = _isPlaying;
                    _btnFav.Enabled = _isPlaying;
                    // The liked radio never allows Del, even while playing.
                    _btnDel.Enabled = _isPlaying && _currentType != RadioType.Liked;
                    _btnSearch.Enabled = _isPlaying;
                }
            }
        }

        #region PrivateMethods

        /// <summary>
        /// Registers all seven buttons against the window handle. It clips the preview to the info
        /// strip when ThumbPreview is "Info" and otherwise to the cover, so a missing setting falls
        /// back to the cover.
        /// </summary>
        private void CreateTaskbar()
        {
            //pack all thumb-buttons to TaskBar
            TaskbarManager.Instance.ThumbnailToolbars.AddButtons(this.Handle, _btnFav, _btnDel, _btnNext, _btnControl, _btnSearch, _btnSwitch, _btnNotify);

            //set thumbnail preview
            NameValueCollection appSettings = ConfigurationManager.AppSettings;
            if (appSettings.Get("ThumbPreview") == "Info")
            {
                _currentRect = _infoRect;
            }
            else
            {
                _currentRect = _coverRect;
            }
            TaskbarManager.Instance.TabbedThumbnail.SetThumbnailClip(this.Handle, _currentRect);

        }

        /// <summary>
        /// Adds a separator and two web links as user tasks; Refresh commits them to the taskbar.
        /// </summary>
        private void CreateJumpList()
        {
            //bind jumplist
            JumpList jumplist = JumpList.CreateJumpList();
            jumplist.AddUserTasks(new JumpListSeparator(), new JumpListLink("http://douban.fm/radio", "豆瓣电台"), new JumpListLink("http://douban.com/", "豆瓣"));
            jumplist.Refresh();
        }

        /// <summary>
        /// Icon and tooltip change only after the taskbar is built; with updateOverlay set, the
        /// same icon and tooltip also become the window's taskbar overlay.
        /// </summary>
        private void UpdateButton(ThumbnailToolbarButton button, Icon icon, string toolTip, bool updateOverlay)
        {
            if (_taskBarBuilt)
            {
                button.Icon = icon;
                button.Tooltip = toolTip;
                if (updateOverlay)
                {
                    TaskbarManager.Instance.SetOverlayIcon(this.Handle, icon, toolTip);
                }
            }
        }

        #endregion

        #region EventHandler

        private void _btnSearch_Click(object sender, ThumbnailButtonClickedEventArgs e)
        {
            DefaultSearch.Search(_currentSong.Title);
        }

        /// <summary>
        /// Toggles the clip between info and cover and sets the button to offer the other view. It
        /// also saves the choice so that CreateTaskbar restores it on the next start.
        /// </summary>
        private void _btnSwitch_Click(object sender, ThumbnailButtonClickedEventArgs e)
        {
            if (_currentRect == _infoRect)
            {
                _currentRect = _coverRect;
                UpdateButton(_btnSwitch, Resources.Info, "显示信息", false);

                RadioUtility.SetConfig("ThumbPreview", "Cover");
            }
            else
            {
                _currentRect = _infoRect;
                UpdateButton(_btnSwitch, Resources.Cover, "显示封面", false);

                RadioUtility.SetConfig("ThumbPreview", "Info");
            }

            if (TaskbarManager.IsPlatformSupported)
            {
                TaskbarManager.Instance.TabbedThumbnail.SetThumbnailClip(this.Handle, _currentRect);
            }

        }

        private void _btnNotify_Click(object sender, ThumbnailButtonClickedEventArgs e)
        {
            HideToNotify();
        }

        /// <summary>
        /// The command defaults to Next for any button not matched below; each command is created
        /// for the current radio type.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            ThumbnailToolbarButton button = (ThumbnailToolbarButton)sender;
            ICommand command = CommandFactory.GetCommand(Command.Next, _currentType); //default exec

            if (button == _btnFav)
            {
                command = CommandFactory.GetCommand(Command.Fav, _currentType);
            }
            else if (button == _btnDel)
            {
                command = CommandFactory.GetCommand(Command.Drop, _currentType);
            }
            else if (button == _btnNext)
            {
                command = CommandFactory.GetCommand(Command.Next, _currentType);
            }
            else if (button == _btnControl)
            {
                command = CommandFactory.GetCommand(Command.Play, _currentType);
            }
            ExcuteCommand(command);
        }

        #endregion

        #region OverrideMethods

        /// <summary>
        /// Clearing _taskBarBuilt before hiding makes ShowFromNotify register the buttons and jump
        /// list again.
        /// </summary>
        protected override void HideToNotify()
        {
            _taskBarBuilt = false;
            this.ShowInTaskbar = false;
            base.HideToNotify();
        }

        /// <summary>
        /// ShowInTaskbar must be true before ConfirmTaskBar runs, because that method returns early
        /// otherwise.
        /// </summary>
        protected override void ShowFromNotify()
        {
            this.ShowInTaskbar = true;
            ConfirmTaskBar();
            base.ShowFromNotify();
        }

        #endregion

        #region InitializeComponent

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // Main
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            ClientSize = new System.Drawing.Size(_strictWidth, _strictHeight);
            Name = "Main";
            Text = "";
            ResumeLayout(false);
        }

        #endregion
    }
}
