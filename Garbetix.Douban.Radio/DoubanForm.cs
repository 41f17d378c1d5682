/*
 * Hosts the radio web page in an embedded browser and drives it from a tray icon, global hot keys
 * and mouse redirects, keeping local play, favourite and station-type state in step. Page title
 * changes are the main input: each one builds a new current Song, runs the filters, records
 * history and updates captions, and a one-second timer later samples pixels of the browser surface
 * to set the station type and favourite state. Commands go through ExcuteCommand, which passes the
 * command's coordinates to the browser window and then lets OnExecute update menus and state.
 * Settings are read once in the constructor from the application config and the registry, and the
 * Config properties write changes back. Hiding moves the form off screen rather than minimising
 * it, and the dock timer runs only while the form is top-most.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using Garbetix.Douban.Radio.Assist;
using Garbetix.Douban.Radio.Assist.Properties;
using Microsoft.Win32;

namespace Garbetix.Douban.Radio
{
    public partial class DoubanForm : Form
    {
        #region Fields

        /// <summary>
        /// Registry path of the per-machine Run key; SetAutoRun writes and InitialProperties reads
        /// a DoubanRadio value under it that holds the executable path.
        /// </summary>
        protected readonly string _autoRunPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        /// <summary>
        /// Address the browser is sent back to when navigation lands on the site root; see
        /// webBrowserDouban_Navigated.
        /// </summary>
        private readonly string _radioUrl = @"http://douban.fm/radio";

        #region IE related

        /// <summary>
        /// Cached handle of the browser's inner Internet Explorer_Server window. ConfirmHandler
        /// finds it on first use, and it is then used for drawing-context reads and for command
        /// coordinates.
        /// </summary>
        protected IntPtr _wbHandle = IntPtr.Zero;

        #endregion

        #region Radio State

        /// <summary>
        /// Local play flag, not read from the page; in this code only OnExecute(Command.Control)
        /// flips it.
        /// </summary>
        protected bool _isPlaying = false;
        /// <summary>
        /// Window state machine driven by Main_SizeChanged, HideToNotify and ShowFromNotify; the
        /// Temp values are transient and only appear inside Main_SizeChanged.
        /// </summary>
        protected RadioState _currentState = RadioState.Normal;
        /// <summary>
        /// Station type last read by CheckType; it selects the command variant CommandFactory
        /// returns and the pixel CheckFav samples.
        /// </summary>
        protected RadioType _currentType = RadioType.PrivateRadio;
        /// <summary>
        /// Replaced by a new Song on every title change; FreshInfo later fills in its favourite
        /// state.
        /// </summary>
        protected Song _currentSong = Song.DefaultSong;


        /// <summary>
        /// Applied to every new title before anything else. A match is handled as a non-song title:
        /// play state is set to stopped, and history, captions and the user filters are skipped.
        /// </summary>
        protected IFilter _normalFilter = new NormalFilter();
        protected IFilter _enFilter = new EnglishFilter();
        /// <summary>
        /// Engine used by the Search hot key on the current title.
        /// </summary>
        protected ISearch _defaultSearch = new BaiduSearch();
        /// <summary>
        /// One-shot delay: Filter starts it when a user filter matches, and its tick stops it and
        /// sends Next, so a filtered song is skipped about 150 ms after its title appears.
        /// </summary>
        private Timer _filterTimer = new Timer() { Interval = 150 };

        #endregion

        #region version Related

        protected RadioVersion _currentVersion = RadioVersion.CurrentVersion;

        #endregion

        #region hot key

        /// <summary>
        /// Maps each hot-key command to the menu item that shows its shortcut text. Search maps to
        /// null because it has no item. Each RegHotkeys call rebuilds the map.
        /// </summary>
        private Dictionary<Command, ToolStripMenuItem> _commands = new Dictionary<Command, ToolStripMenuItem>();
        /// <summary>
        /// Only commands whose registration succeeded, so UnHotkeys releases just those.
        /// </summary>
        private List<Command> _hkCommands = new List<Command>();

        #endregion

        #region Track

        /// <summary>
        /// Running number shown in history entries; it is pre-incremented, so the first entry is 1,
        /// and Clear resets it to 0.
        /// </summary>
        private int _index = 0;
        /// <summary>
        /// Placeholder tagged with the default song, so RecordHistory and TrackUpdate can read its
        /// Tag before any real entry exists.
        /// </summary>
        private ToolStripMenuItem _currentHistoryItem = new ToolStripMenuItem() { Tag = Song.DefaultSong };

        #endregion

        #region Dock related

        /// <summary>
        /// Off-screen position used to hide the form while its window state stays Normal.
        /// </summary>
        private Point _hidePoint = new Point(-32000, -32000);
        /// <summary>
        /// Position restored by ShowMainWindow; this default applies if the form is shown before it
        /// was ever hidden.
        /// </summary>
        private Point _originalLocation = new Point(100, 100);

        /// <summary>
        /// Created in InitialDock. The FormTopMost setter starts or stops it, and it already runs
        /// from InitialProperties.
        /// </summary>
        private Timer _dockTimer = null;
        /// <summary>
        /// Passed by reference to FormAutoDock, which keeps its value across ticks.
        /// </summary>
        private int _dockFormHeight = 0;

        #endregion

        #region Search related

        /// <summary>
        /// The order here is the order of the search menu entries built by InitialContextMenu.
        /// </summary>
        private List<ISearch> _searchEngines = new List<ISearch>(){
            new DoubanSearch(),
            new SougouSearch(),
            new BaiduSearch(),
            new KuwoSearch()};

        #endregion

        #region Config

        /// <summary>
        /// Single settings window, created on first use and again after it has been disposed.
        /// </summary>
        private ConfigForm _configForm = null;

        #region Normal Properties

        /// <summary>
        /// Each flag mirrors a config value read in InitialProperties; the setters under Config
        /// write changes back.
        /// </summary>
        private bool _notifyPop = false;
        private bool _recordHistory = false;
        private bool _autoMin = false;
        private bool _hotKey = false;
        private bool _autoRun = false;
        private bool _autoUpdate = false;

        #endregion

        #region Filter
        /// <summary>
        /// Keyed by the filter text from the Filters setting; CheckFilters fills it under its
        /// ForLock object.
        /// </summary>
        private FilterCollection _filters = new FilterCollection();
        #endregion

        #endregion

        #endregion

        #region Properties

        public RadioState CurrentState
        {
            get
            {
                return _currentState;
            }
        }

        public RadioVersion CurrentVersion
        {
            get
            {
                return _currentVersion;
            }
        }

        #endregion
        /// <summary>
        /// Events are wired first. InitialDock must run before InitialProperties, because the
        /// FormTopMost setter used there starts or stops _dockTimer.
        /// </summary>
        public DoubanForm()
        {
            InitializeComponent();

            this.Shown += new EventHandler(Main_Shown);
            this.Closed += new EventHandler(Main_Closed);
            this.SizeChanged += new EventHandler(Main_SizeChanged);

            _filterTimer.Tick += new EventHandler(_filterTimer_Tick);

            this.InitialDock();
            this.InitialFields();
            this.InitialConrols();
            this.InitialProperties();
        }

        #region Initial

        /// <summary>
        /// Empty hook for subclasses. It runs after InitialDock and before the controls and
        /// settings are set up.
        /// </summary>
        protected virtual void InitialFields()
        {

        }

        #region Version Check

        /// <summary>
        /// Callback passed to VersionControl.CheckVersion. When the reported version is newer, it
        /// offers to open its download address; otherwise it marks the current version as latest.
        /// Declining the offer leaves IsLatest unchanged.
        /// </summary>
        private void VersionCheckEnd(RadioVersion newVersion)
        {
            if (newVersion.IsNewer(_currentVersion))
            {
                DialogResult result = MessageBox.Show(
                    String.Format(
                    "有更新版本,是否下载?\n{0}",
                    newVersion.VersionDes),
                    "新版本提示",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Asterisk);


                if (result == DialogResult.Yes)
                {
                    RadioUtility.Browse(newVersion.DownloadUrl);
                }
            }
            else
            {
                _currentVersion.IsLatest = true;
            }
        }

        #endregion

        /// <summary>
        /// Stopping first makes the timer fire once per Filter call; it then sends Next for the
        /// current station type.
        /// </summary>
        private void _filterTimer_Tick(object sender, EventArgs e)
        {
            _filterTimer.Stop();
            ExcuteCommand(
                CommandFactory.GetCommand(Command.Next, _currentType)
                );
        }

        /// <summary>
        /// Turns the minimise button into a hide/show toggle. From Normal, a minimise sets
        /// TempMinimized, restores the window state, then moves to Minimized and hides the form off
        /// screen. The next minimise goes Minimized, TempNormal, Normal and shows it again. Setting
        /// WindowState to Normal re-enters this handler, where the Normal case does nothing.
        /// </summary>
        private void Main_SizeChanged(object sender, EventArgs e)
        {
            switch (WindowState)
            {
                case FormWindowState.Minimized:
                    if (_currentState == RadioState.Minimized)
                    {
                        _currentState = RadioState.TempNormal;
                        WindowState = FormWindowState.Normal;
                    }
                    else if (_currentState == RadioState.Normal)
                    {
                        _currentState = RadioState.TempMinimized;
                        WindowState = FormWindowState.Normal;
                    }

                    if (_currentState == RadioState.TempMinimized)
                    {
                        _currentState = RadioState.Minimized;
                        HideMainWindow();
                    }

                    if (_currentState == RadioState.TempNormal)
                    {
                        _currentState = RadioState.Normal;
                        ShowMainWindow();
                    }
                    break;
                case FormWindowState.Normal:
                case FormWindowState.Maximized:
                default:
                    break;
            }
        }
        /// <summary>
        /// Trims the form when the browser came out taller than its designed 186 pixels; a
        /// 206-pixel browser takes 20 pixels off the form height. Hot keys are registered here,
        /// where the form handle exists, and AutoMin sends the form to the tray at start-up.
        /// </summary>
        private void Main_Shown(object sender, EventArgs e)
        {
            if (webBrowserDouban.Height > 186)
            {
                this.Height -= (webBrowserDouban.Height - 186);
            }

            if (_hotKey)
            {
                this.RegHotkeys();
            }

            if (_autoMin)
            {
                this.HideToNotify();
            }

            this.OnShow();
        }
        /// <summary>
        /// Sends a last RadioUtility.SendMSNMessage with play state false and empty text, then
        /// unregisters hot keys before the OnClosed hook.
        /// </summary>
        private void Main_Closed(object sender, System.EventArgs e)
        {
            RadioUtility.SendMSNMessage(false, "Office", "");
            this.UnHotkeys();
            this.OnClosed();
        }
        protected virtual void OnShow()
        {

        }
        protected virtual void OnClosed()
        {
        }

        #region HotKey
        /// <summary>
        /// Rebuilds the command-to-item map. It registers each command whose config key, the Name
        /// that CommandFactory gives for the current station type, holds a non-empty value.
        /// _hkCommands is cleared, but earlier registrations are not released here, so HideToNotify
        /// and ShowFromNotify call UnHotkeys before it.
        /// </summary>
        public void RegHotkeys()
        {
            _hkCommands.Clear();

            System.Collections.Specialized.NameValueCollection settings = ConfigurationManager.AppSettings;
            _commands = new Dictionary<Command, ToolStripMenuItem>
            {
                {Command.Control,toolStripMenuItemControl}
                ,{Command.Fav,toolStripMenuItemFav}
                ,{Command.Next,toolStripMenuItemNext}
                ,{Command.Del,toolStripMenuItemDel}
                ,{Command.Search,null}
                ,{Command.Notify,toolStripMenuItemShow}
            };

            ICommand command;
            foreach (Command c in _commands.Keys)
            {
                command = CommandFactory.GetCommand(c, _currentType);
                if (!String.IsNullOrEmpty(settings[command.Name]))
                {
                    this.RegHotKey(settings[command.Name], c, _commands[c]);
                }
            }
        }
        /// <summary>
        /// Only a successful registration shows the key text on the menu item and is recorded for
        /// later unregistering.
        /// </summary>
        private void RegHotKey(string hotKey, Command command, ToolStripMenuItem item)
        {
            if (HotKey.RegisterHotKey(this.Handle, hotKey, command))
            {
                if (item != null)
                {
                    item.ShortcutKeyDisplayString = hotKey;
                    item.ShowShortcutKeys = true;
                }

                _hkCommands.Add(command);
            }
        }
        /// <summary>
        /// Walks only the commands that registered successfully; the next RegHotkeys call clears
        /// the list.
        /// </summary>
        public void UnHotkeys()
        {
            foreach (Command c in _hkCommands)
            {
                this.UnHotKey(c, _commands[c]);
            }
        }
        /// <summary>
        /// The hot-key id is the Command value cast to int, the same value WndProc casts back from
        /// WParam.
        /// </summary>
        private void UnHotKey(Command command, ToolStripMenuItem item)
        {
            if (item != null)
            {
                item.ShortcutKeyDisplayString = string.Empty;
                item.ShowShortcutKeys = false;
            }

            HotKey.UnregisterHotKey(this.Handle, (int)command);
        }
        #endregion
        #region Mouse Click

        /// <summary>
        /// Maps a click position to a command and returns true when it handled the click. In the
        /// band y 125 to 165: x 260 to 300 sends Fav on private radio; x 310 to 350 sends Del, or
        /// Fav on public radio; x 360 to 400 sends Next. For example, (280, 140) on public radio
        /// returns false, since the first range needs private radio. Outside the band, x 370 to 400
        /// with y 50 to 67 opens a page in the external browser.
        /// </summary>
        public bool RedirectClick(int x, int y)
        {
            if (y <= 165 && y >= 125)
            {
                if (_currentType == RadioType.PrivateRadio && (x <= 300 && x >= 260))
                {
                    ExcuteCommand(CommandFactory.GetCommand(Command.Fav, _currentType));
                    return true;
                }
                else if (x <= 350 && x >= 310)
                {
                    if (_currentType != RadioType.PublicRadio)
                    {
                        ExcuteCommand(CommandFactory.GetCommand(Command.Del, _currentType));
                    }
                    else
                    {
                        ExcuteCommand(CommandFactory.GetCommand(Command.Fav, _currentType));
                    }
                    return true;
                }
                else if (x <= 400 && x >= 360)
                {
                    ExcuteCommand(CommandFactory.GetCommand(Command.Next, _currentType));
                    return true;
                }
                return false;
            }
            else if (x >= 370 && x <= 400 && y <= 67 && y >= 50)
            {
                RadioUtility.Browse(@"http://douban.fm/mine");
                return true;
            }
            return false;
        }
        #endregion
        #region Override Method
        /// <summary>
        /// Handles WM_HOTKEY, whose WParam carries the id registered for a Command. Play commands
        /// go through ExcuteCommand, Notify toggles tray state the same way the Show menu item
        /// does, and Search looks up the current title. Every message still reaches base.WndProc.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message message)
        {
            int msg = message.Msg;
            switch (msg)
            {
                case 0x0312: // WM_HOTKEY
                    IntPtr param = message.WParam;
                    switch ((Command)(param.ToInt32()))
                    {
                        case Command.Fav:
                        case Command.Del:
                        case Command.Next:
                        case Command.Control:
                            param = message.WParam;
                            this.ExcuteCommand(
                                CommandFactory.GetCommand((Command)(param.ToInt32()), _currentType)
                                );
                            break;
                        case Command.Notify:
                            if (_currentState == RadioState.Notify)
                            {
                                _currentState = RadioState.Normal;
                                this.ShowFromNotify();
                            }
                            else
                            {
                                this.HideToNotify();
                            }
                            break;
                        case Command.Search:
                            _defaultSearch.Search(_currentSong.Title);
                            break;
                        default:
                            break;
                    }
                    break;
            }

            base.WndProc(ref message);
        }
        #endregion

        #region History

        /// <summary>
        /// Clears the highlight of the previous entry and builds the new one from time, running
        /// number and title; the third song reads "(time) 3. title". The icon comes from the
        /// FaveState the Song carries when this runs.
        /// </summary>
        private void TrackHistory(Song song)
        {
            if (_currentHistoryItem != null)
            {
                _currentHistoryItem.BackColor = Color.Transparent;
            }
            ToolStripMenuItem item = new ToolStripMenuItem(
                String.Format("({2}) {1}. {0}",
                song.Title,
                ++_index,
                DateTime.Now.ToShortTimeString()))
            {
                Tag = song,
                BackColor = Color.LightSkyBlue,
                ToolTipText = @"点击复制歌名"
            };

            // The new entry becomes the current one first, so that TrackUpdate sets its icon.
            _currentHistoryItem = item;
            // From the title handler this runs before FreshInfo's one-second read, and OnSetFav
            // updates the icon after that read.
            if (song.FaveState == FavState.Fav)
            {
                this.TrackUpdate(Resources.Fav);
            }
            else
            {
                this.TrackUpdate(Resources.UnFav);
            }


            this.AppendHistoryItem(_currentHistoryItem);
        }

        /// <summary>
        /// Changes the icon only while the current history entry still belongs to the current song.
        /// With history off, or after the song changed, a late update leaves older entries alone.
        /// </summary>
        private void TrackUpdate(Image Icon)
        {
            if ((_currentHistoryItem.Tag as Song) == _currentSong)
            {
                _currentHistoryItem.Image = Icon;
            }
        }

        /// <summary>
        /// Applies the tracker's icon only when its Track flag is set; OnExecute uses this for
        /// commands other than Control and Fav.
        /// </summary>
        private void TrackUpdate(ITracker tracker)
        {
            if (tracker.Track)
            {
                this.TrackUpdate(tracker.Icon);
            }
        }

        #endregion

        #region Window Control
        /// <summary>
        /// Remembers the position only when the form is not already hidden, so hiding twice does
        /// not overwrite it with the hide point.
        /// </summary>
        private void HideMainWindow()
        {
            if (this.Location != _hidePoint)
            {
                _originalLocation = this.Location;
            }
            this.Location = _hidePoint;
        }
        private void ShowMainWindow()
        {
            this.Location = _originalLocation;
        }
        #endregion

        #region Dock
        /// <summary>
        /// Ticks every 200 ms while enabled; FormTopMost is what starts and stops it.
        /// </summary>
        private void InitialDock()
        {
            _dockTimer = new Timer();
            _dockTimer.Enabled = false;
            _dockTimer.Interval = 200;
            _dockTimer.Tick += new EventHandler(DockTimerAutoHide_Tick);
        }

        private void SetDockLabel(string text)
        {
            this.dockPanel.DockText = text;
            this.dockPanel.UpdateDockLayout();
        }

        /// <summary>
        /// Passes the form, the stored height and the timer to FormAutoDock.SideHideOrShow on each
        /// tick, then pumps pending messages with Application.DoEvents.
        /// </summary>
        private void DockTimerAutoHide_Tick(object sender, EventArgs e)
        {
            FormAutoDock.SideHideOrShow(this, ref _dockFormHeight, _dockTimer);
            Application.DoEvents();
        }

        /// <summary>
        /// A Left dock puts the strip on the form's right side, Right on its left side, Top on its
        /// bottom; each removes the border. None hides the strip and restores the fixed border.
        /// Side strips are 22 pixels wide at form height, and the top strip is 18 pixels high at
        /// form width. Each case acts only when the strip's visibility must change, so repeated
        /// calls with the same type do nothing, and other dock types are ignored.
        /// </summary>
        public void OnDock(DockType dockType)
        {
            switch (dockType)
            {
                case DockType.None:
                    if (dockPanel.Visible)
                    {
                        dockPanel.Visible = false;
                        this.FormBorderStyle = FormBorderStyle.FixedSingle;
                    }
                    break;
                case DockType.Left:
                    if (!dockPanel.Visible)
                    {
                        dockPanel.Dock = DockStyle.Right;
                        dockPanel.Width = 22;
                        dockPanel.Height = this.Height;
                        dockPanel.UpdateDockLayout();
                        dockPanel.Visible = true;
                        this.FormBorderStyle = FormBorderStyle.None;
                    }
                    break;
                case DockType.Right:
                    if (!dockPanel.Visible)
                    {
                        dockPanel.Dock = DockStyle.Left;
                        dockPanel.Width = 22;
                        dockPanel.Height = this.Height;
                        dockPanel.UpdateDockLayout();
                        dockPanel.Visible = true;
                        this.FormBorderStyle = FormBorderStyle.None;
                    }
                    break;
                case DockType.Top:
                    if (!dockPanel.Visible)
                    {
                        dockPanel.Dock = DockStyle.Bottom;
                        dockPanel.Width = this.Width;
                        dockPanel.Height = 18;
                        dockPanel.UpdateDockLayout();
                        dockPanel.Visible = true;
                        this.FormBorderStyle = FormBorderStyle.None;
                    }
                    break;
            }
        }
        #endregion

        #region Control IE

        /// <summary>
        /// Looks up the handle only while it is still zero, so a failed lookup is retried on the
        /// next call and a found one is reused.
        /// </summary>
        private void ConfirmHandler()
        {
            if (_wbHandle == IntPtr.Zero)
            {
                _wbHandle = RadioUtility.GetHandler(this.webBrowserDouban.Handle, "Internet Explorer_Server");
            }
        }

        /// <summary>
        /// Reads one pixel of the browser surface, at (325, 150) on public radio and (280, 150)
        /// otherwise, and decides from its colour. An alpha byte of 255 gives Unknown, a green byte
        /// below 100 gives Fav, and anything else gives UnFav. A zero drawing context also gives
        /// Unknown.
        /// </summary>
        private FavState CheckFav(IntPtr hdc)
        {
            if (hdc != IntPtr.Zero)
            {
                int color = 0;
                if (_currentType == RadioType.PublicRadio)
                {
                    color = RadioUtility.GetPixel(hdc, 325, 150);
                }
                else
                {
                    color = RadioUtility.GetPixel(hdc, 280, 150);
                }
                Color c = Color.FromArgb(color);
                if (c.A == 255)
                {
                    return FavState.Unknown;
                }
                else
                {
                    if (c.G < 100)
                    {
                        return FavState.Fav;
                    }
                    else
                    {
                        return FavState.UnFav;
                    }
                }
            }
            return FavState.Unknown;
        }

        /// <summary>
        /// Samples (280, 150). An alpha byte of 255 gives Unknown, a blue byte above 220 gives
        /// PrivateRadio, and anything else gives PublicRadio.
        /// </summary>
        private RadioType CheckType(IntPtr hdc)
        {
            if (hdc != IntPtr.Zero)
            {
                int color = RadioUtility.GetPixel(hdc, 280, 150);
                Color c = Color.FromArgb(color);
                if (c.A == 255)
                {
                    return RadioType.Unknown;
                }
                else
                {
                    if (c.B > 220)
                    {
                        return RadioType.PrivateRadio;
                    }
                    else
                    {
                        return RadioType.PublicRadio;
                    }
                }
            }
            return RadioType.Unknown;
        }

        /// <summary>
        /// Rebuilds the search submenu as keyword box, separator, then one item per engine with the
        /// engine in its Tag. It then sets the play-dependent items from _isPlaying.
        /// </summary>
        private void InitialContextMenu()
        {
            toolStripMenuItemSearch.DropDownItems.Clear();
            toolStripMenuItemSearch.DropDownItems.Add(toolStripTextBoxKeyword);
            toolStripMenuItemSearch.DropDownItems.Add(toolStripSeparator5);
            ToolStripMenuItem item;
            foreach (ISearch search in _searchEngines)
            {
                item = new ToolStripMenuItem(search.Name) { Tag = search };
                item.Click += new EventHandler(searchItem_Click);
                toolStripMenuItemSearch.DropDownItems.Add(item);
            }

            toolStripMenuItemDel.Enabled = _isPlaying;
            toolStripMenuItemFav.Enabled = _isPlaying;
            toolStripMenuItemNext.Enabled = _isPlaying;
            toolStripMenuItemControl.Text = _isPlaying ? @"停止" : @"播放";
        }

        #endregion

        #region Notify Icon

        /// <summary>
        /// Double-clicking the tray icon acts like the Show/Hide item.
        /// </summary>
        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            this.toolStripMenuItemShow_Click(null, null);
        }

        /// <summary>
        /// The Tag set in InitialContextMenu supplies the engine, and the keyword box text is the
        /// query.
        /// </summary>
        private void searchItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            ISearch search = item.Tag as ISearch;
            search.Search(toolStripTextBoxKeyword.Text);
        }

        /// <summary>
        /// Hides by moving the form off screen, not by minimising. When hot keys are enabled it
        /// re-registers them, so CommandFactory names come from the current station type.
        /// </summary>
        protected virtual void HideToNotify()
        {
            _currentState = RadioState.Notify;
            notifyIcon.Visible = true;
            toolStripMenuItemShow.Text = "显示";
            HideMainWindow();
            if (_hotKey)
            {
                UnHotkeys();
                RegHotkeys();
            }
        }

        /// <summary>
        /// Callers here set the state to Normal first; any other state makes it hide the form again
        /// right after ShowMainWindow. FreshInfo re-reads type and favourite state one second
        /// later.
        /// </summary>
        protected virtual void ShowFromNotify()
        {
            toolStripMenuItemShow.Text = "隐藏";
            FreshInfo();
            ShowMainWindow();
            if (_currentState == RadioState.Normal)
            {
                this.Activate();
                this.BringToFront();
            }
            else
            {
                this.HideMainWindow();
            }
            if (_hotKey)
            {
                UnHotkeys();
                RegHotkeys();
            }
        }

        /// <summary>
        /// The toggle persists through the NotifyPop setter, and then the menu is shown again.
        /// </summary>
        private void toolStripMenuItemPop_Click(object sender, EventArgs e)
        {
            this.NotifyPop = toolStripMenuItemPop.Checked;
            contextMenuStripNotify.Show();
        }

        /// <summary>
        /// Stores OnTop as 0 or 1 and applies it through FormTopMost, which also starts or stops
        /// the dock timer, then shows the menu again.
        /// </summary>
        private void toolStripMenuItemMostTop_Click(object sender, EventArgs e)
        {
            RadioUtility.SetConfig("OnTop", Convert.ToInt16(toolStripMenuItemMostTop.Checked));
            FormTopMost = toolStripMenuItemMostTop.Checked;

            contextMenuStripNotify.Show();
        }

        /// <summary>
        /// Reuses one settings window and passes this form to it as ParentDoubanForm.
        /// </summary>
        private void toolStripMenuItemAdvance_Click(object sender, EventArgs e)
        {
            if (_configForm == null || _configForm.IsDisposed)
            {
                _configForm = new ConfigForm();
                _configForm.ParentDoubanForm = this;
            }
            _configForm.Show();
            _configForm.Activate();
            _configForm.BringToFront();
        }

        /// <summary>
        /// Resets the numbering and replaces the current entry with a placeholder. It then restores
        /// Clear and a new separator, so the insert at index 2 in AppendHistoryItem still lands
        /// below them.
        /// </summary>
        private void toolStripMenuItemClear_Click(object sender, EventArgs e)
        {
            _index = 0;
            _currentHistoryItem = new ToolStripMenuItem() { Tag = Song.DefaultSong };
            toolStripMenuItemHistory.DropDownItems.Clear();
            toolStripMenuItemHistory.DropDownItems.Add(toolStripMenuItemClear);
            toolStripMenuItemHistory.DropDownItems.Add(new ToolStripSeparator());
        }

        private void toolStripMenuItemFav_Click(object sender, EventArgs e)
        {
            ExcuteCommand(
                CommandFactory.GetCommand(Command.Fav, _currentType)
                );
        }

        private void toolStripMenuItemNext_Click(object sender, EventArgs e)
        {
            ExcuteCommand(
                CommandFactory.GetCommand(Command.Next, _currentType)
                );
        }

        private void toolStripMenuItemDel_Click(object sender, EventArgs e)
        {
            ExcuteCommand(
                CommandFactory.GetCommand(Command.Del, _currentType)
                );
        }

        private void toolStripMenuItemControl_Click(object sender, EventArgs e)
        {
            this.ExcuteCommand(
                CommandFactory.GetCommand(Command.Control, _currentType)
                );
        }

        private void toolStripMenuItemClose_Click(Object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Toggles between tray and window. The state must be Normal before ShowFromNotify, or
        /// ShowFromNotify hides the form again.
        /// </summary>
        private void toolStripMenuItemShow_Click(Object sender, EventArgs e)
        {
            if (_currentState == RadioState.Notify)
            {
                _currentState = RadioState.Normal;
                this.ShowFromNotify();
            }
            else
            {
                this.HideToNotify();
            }
        }

        /// <summary>
        /// Copies the full current title, not the shortened menu text, puts it in the search box
        /// and opens the search submenu.
        /// </summary>
        private void toolStripMenuItemTitle_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(_currentSong.Title);
            toolStripTextBoxKeyword.Text = _currentSong.Title;
            contextMenuStripNotify.Show();
            toolStripMenuItemSearch.ShowDropDown();
        }

        private void toolStripMenuItemRefresh_Click(object sender, EventArgs e)
        {
            webBrowserDouban.Refresh();
        }

        #endregion

        /// <summary>
        /// Hooks the browser events that drive song tracking, then builds the context menu; runs
        /// after InitialFields and before InitialProperties.
        /// </summary>
        protected virtual void InitialConrols()
        {
            this.webBrowserDouban.DocumentTitleChanged += new EventHandler(WbDoubanDocumentTitleChanged);
            this.webBrowserDouban.Navigated += new WebBrowserNavigatedEventHandler(webBrowserDouban_Navigated);
            InitialContextMenu();
        }


        #endregion

        #region Config

        #region Normal Properties


        /// <summary>
        /// Stored in config as 0 or 1 and written only when the value changes; RecordHistory,
        /// AutoMin, EnableHotKey and AutoUpdate follow the same pattern.
        /// </summary>
        public bool NotifyPop
        {
            get
            {
                return _notifyPop;
            }
            set
            {
                if (_notifyPop != value)
                {
                    _notifyPop = value;
                    RadioUtility.SetConfig("NotifyPop", Convert.ToInt16(value));
                }
            }
        }

        /// <summary>
        /// Turning history on records the current song at once, unless the current entry already
        /// belongs to it.
        /// </summary>
        public bool RecordHistory
        {
            get
            {
                return _recordHistory;
            }
            set
            {
                if (_recordHistory != value)
                {
                    _recordHistory = value;
                    RadioUtility.SetConfig("RecordHistory", Convert.ToInt16(value));
                    if (_recordHistory && _currentSong != (_currentHistoryItem.Tag as Song))
                    {
                        TrackHistory(_currentSong);
                    }
                }
            }
        }

        /// <summary>
        /// Written under the AutoNotify key, which InitialProperties reads back into _autoMin.
        /// </summary>
        public bool AutoMin
        {
            get
            {
                return _autoMin;
            }
            set
            {
                if (_autoMin != value)
                {
                    _autoMin = value;
                    RadioUtility.SetConfig("AutoNotify", Convert.ToInt16(value));
                }
            }
        }

        /// <summary>
        /// Only records the flag. Hot keys are registered or released when the form is shown or
        /// moved to and from the tray, not by this setter.
        /// </summary>
        public bool EnableHotKey
        {
            get
            {
                return _hotKey;
            }
            set
            {
                if (_hotKey != value)
                {
                    _hotKey = value;
                    RadioUtility.SetConfig("HotKey", Convert.ToInt16(value));
                }
            }
        }

        /// <summary>
        /// Stores the value before SetAutoRun, which sets the field back if the registry write
        /// fails.
        /// </summary>
        public bool AutoRun
        {
            get
            {
                return _autoRun;
            }
            set
            {
                if (_autoRun != value)
                {
                    _autoRun = value;
                    SetAutoRun(value);
                }
            }
        }

        private void SetAutoRun(bool value)
        {
            string entryPath = Application.ExecutablePath;
            try
            {
                // Writing under HKLM needs administrator rights; any failure shows that message
                // and sets _autoRun back to the value still in the registry.
                using (RegistryKey key = Registry.LocalMachine)
                {
                    using (RegistryKey runKey = key.CreateSubKey(_autoRunPath))
                    {
                        if (value)
                        {
                            runKey.SetValue("DoubanRadio", entryPath);
                        }
                        else
                        {
                            // With the second argument false, a missing value does not throw, so
                            // turning off an entry that does not exist succeeds.
                            runKey.DeleteValue("DoubanRadio", false);
                        }
                    }
                }
            }
            catch (Exception)
            {
                _autoRun = !value;
                MessageBox.Show("您需要管理员权限修改", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public bool AutoUpdate
        {
            get
            {
                return _autoUpdate;
            }
            set
            {
                if (_autoUpdate != value)
                {
                    _autoUpdate = value;
                    RadioUtility.SetConfig("AutoUpdate", Convert.ToInt16(value));
                }
            }
        }

        /// <summary>
        /// Written to config on every set, even when unchanged; InitialProperties only applies
        /// stored values above 0.5.
        /// </summary>
        public double FormOpacity
        {
            get
            {
                return this.Opacity;
            }
            set
            {
                this.Opacity = value;
                RadioUtility.SetConfig("Opacity", value);
            }
        }

        /// <summary>
        /// Starts the dock timer whenever the form ends up top-most; otherwise it stops the timer
        /// and resets the form through FormAutoDock, even when TopMost did not change.
        /// </summary>
        public bool FormTopMost
        {
            get
            {
                return this.TopMost;
            }
            set
            {
                if (this.TopMost != value)
                {
                    this.TopMost = value;
                }

                if (this.TopMost)
                {
                    _dockTimer.Start();
                }
                else
                {
                    _dockTimer.Stop();
                    FormAutoDock.ResetDockForm(this, ref _dockFormHeight);
                }
            }
        }

        #endregion

        #region Filter

        /// <summary>
        /// A config flag is true only for the exact string "1", so a missing or different value is
        /// false. Opacity "0.8" is applied, while "0.4" or an unparsable value, which TryParse
        /// leaves at 0, keeps the designer opacity.
        /// </summary>
        private void InitialProperties()
        {
            System.Collections.Specialized.NameValueCollection settings = ConfigurationManager.AppSettings;
            double d = 0;
            this.toolStripMenuItemPop.Checked = (_notifyPop = settings["NotifyPop"] == "1");
            _autoMin = settings["AutoNotify"] == "1";
            _autoUpdate = settings["AutoUpdate"] == "1";
            _recordHistory = settings["RecordHistory"] == "1";
            _hotKey = settings["HotKey"] == "1";


            // Goes through the FormTopMost setter rather than the field, so the dock timer starts
            // at launch when OnTop is set.
            this.toolStripMenuItemMostTop.Checked = FormTopMost = (settings["OnTop"] == "1");
            double.TryParse(settings["Opacity"], out d);
            if (d > 0.5)
            {
                this.Opacity = d;
            }

            try
            {
                using (RegistryKey key = Registry.LocalMachine)
                {
                    // Opened for reading only, which needs no administrator rights; a missing key
                    // throws on the null below and leaves it off.
                    using (RegistryKey runKey = key.OpenSubKey(_autoRunPath))
                    {
                        // Counts as on only when the stored path equals this executable's path, so
                        // an entry for another copy reads as off.
                        _autoRun = runKey.GetValue("DoubanRadio") != null && runKey.GetValue("DoubanRadio").ToString() == Application.ExecutablePath;
                    }
                }
            }
            catch
            {
            }

            // Filters load before the version check, which runs only when AutoUpdate is on and
            // reports through VersionCheckEnd.
            CheckFilters(settings["Filters"]);
            if (_autoUpdate)
            {
                VersionControl.CheckVersion(_currentVersion, VersionCheckEnd);
            }
        }

        public FilterCollection Filters
        {
            get
            {
                return _filters;
            }
        }

        /// <summary>
        /// Parses a comma-separated list. "#EN" and "#CN" create the English and Chinese filters,
        /// and any other non-empty key creates a custom filter on that text; empty pieces are
        /// skipped. "#EN,,abc" assigns entries for "#EN" and "abc" through the collection's
        /// indexer.
        /// </summary>
        private void CheckFilters(string filters)
        {
            if (!String.IsNullOrEmpty(filters))
            {
                string[] filterKeys = filters.Split(',');
                IFilter filter;
                lock (_filters.ForLock)
                {
                    foreach (string key in filterKeys)
                    {
                        if (!string.IsNullOrEmpty(key))
                        {
                            filter = null;
                            switch (key)
                            {
                                case "#EN":
                                    filter = new EnglishFilter();
                                    break;
                                case "#CN":
                                    filter = new ChineseFilter();
                                    break;
                                default:
                                    filter = new CustomFilter(key);
                                    break;
                            }

                            _filters[key] = filter;
                        }
                    }
                }
            }
        }

        #endregion

        #endregion

        #region Events

        #region Web Radio related

        /// <summary>
        /// Landing on the site root sends the browser back to _radioUrl; any other address is left
        /// alone.
        /// </summary>
        private void webBrowserDouban_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            if (e.Url.AbsoluteUri == @"http://douban.fm/")
            {
                this.webBrowserDouban.Url = new Uri(_radioUrl);
            }
        }

        /// <summary>
        /// Each title change is taken as a new song. A title caught by _normalFilter is treated as
        /// stopped: play state turns off if it was on, and a tray-hidden window comes back unless
        /// the title contains Song.DefaultTitle. Any other title turns play on, updates the search
        /// box and history, then runs the user filters.
        /// </summary>
        private void WbDoubanDocumentTitleChanged(object sender, EventArgs e)
        {
            _currentSong = new Song() { Title = this.webBrowserDouban.DocumentTitle };
            if (_normalFilter.Filter(ref _currentSong))
            {
                if (_isPlaying)
                {
                    OnExecute(Command.Control);
                }

                if (_currentSong.Title.IndexOf(Song.DefaultTitle) == -1)
                {
                    if (_currentState == RadioState.Notify)
                    {
                        _currentState = RadioState.Normal;
                        ShowFromNotify();
                    }
                }
            }
            else
            {

                // OnExecute only flips local state here; nothing is sent to the browser.
                if (!_isPlaying)
                {
                    OnExecute(Command.Control);
                }


                toolStripTextBoxKeyword.Text = _currentSong.Title;
                if (_recordHistory)
                {
                    TrackHistory(_currentSong);
                }

                // When a user filter matches, the skip timer is already running, so the balloon,
                // refresh and status message are left out; the captions below still change.
                if (!Filter())
                {
                    if (_notifyPop)
                    {
                        PopInfo(_currentSong.Title);
                    }
                    FreshInfo();

                    RadioUtility.SendMSNMessage(
                        _isPlaying,
                        "Music",
                        _currentSong.Title);
                }

                this.Text = _currentSong.Title;
                // The NotifyIcon text is limited to 63 characters, and longer text throws.
                notifyIcon.Text = this.Text.Length > 63 ? this.Text.Substring(0, 63) : this.Text;
                toolStripMenuItemTitle.Text = this.Text;
                SetDockLabel(this.Text);

                // The tray menu title is shortened to 10 characters plus "..."; the window caption
                // and dock label keep the full title.
                if (this.Text.Length > 10)
                {
                    toolStripMenuItemTitle.Text = this.Text.Substring(0, 10) + @"...";
                }
            }
        }

        /// <summary>
        /// Runs the user filter collection on the current song, passed by reference, and starts the
        /// skip timer on a match.
        /// </summary>
        public bool Filter()
        {
            bool filter = _filters.Filter(ref _currentSong);
            if (filter)
            {
                _filterTimer.Start();
            }
            return filter;
        }

        /// <summary>
        /// Shows the text as an info balloon with no title.
        /// </summary>
        private void PopInfo(string message)
        {
            notifyIcon.ShowBalloonTip(500, String.Empty, message, ToolTipIcon.Info);
        }

        /// <summary>
        /// Waits one second, then reads the browser surface once to set station type and favourite
        /// state, and runs each callback on the current song in order. Each call makes its own
        /// one-shot timer that disposes itself, so overlapping calls each do their own read.
        /// </summary>
        private void FreshInfo(params PostFresh[] postFreshs)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 1000;
            timer.Tick += new EventHandler(delegate(object sender, EventArgs e)
            {
                timer.Stop();
                this.ConfirmHandler();
                // The drawing context is released right after both reads and before the callbacks
                // run.
                IntPtr hdc = RadioUtility.GetDC(_wbHandle);
                this.SetType(hdc);
                this.SetFav(hdc);
                RadioUtility.ReleaseDC(_wbHandle, hdc);
                if (postFreshs != null)
                {
                    foreach (PostFresh postFresh in postFreshs)
                    {
                        postFresh(ref _currentSong);
                    }
                }
                timer.Dispose();
            });
            timer.Start();
        }

        private void SetType(IntPtr hdc)
        {
            _currentType = this.CheckType(hdc);
            this.OnSetType(_currentType);
        }

        private void SetFav(IntPtr hdc)
        {
            _currentSong.FaveState = this.CheckFav(hdc);
            this.OnSetFav(_currentSong);
        }

        /// <summary>
        /// Public radio always disables Del; private and unknown types enable it only while
        /// playing.
        /// </summary>
        protected virtual void OnSetType(RadioType currentType)
        {
            switch (currentType)
            {
                case RadioType.PrivateRadio:
                    toolStripMenuItemDel.Enabled = _isPlaying;
                    break;
                case RadioType.PublicRadio:
                    toolStripMenuItemDel.Enabled = false;
                    break;
                case RadioType.Unknown:
                    toolStripMenuItemDel.Enabled = _isPlaying;
                    break;
            }
        }

        /// <summary>
        /// Sets the Fav item text to the action it would take. For a known state it also sets the
        /// current history icon and the dock icon; Unknown leaves both icons as they were.
        /// </summary>
        protected virtual void OnSetFav(Song song)
        {
            switch (song.FaveState)
            {
                case FavState.Unknown:
                    toolStripMenuItemFav.Text = "我喜欢/取消";
                    break;
                case FavState.Fav:
                    toolStripMenuItemFav.Text = "取消";
                    this.TrackUpdate(Resources.Fav);
                    dockPanel.IconImage = Resources.Fav;
                    break;
                case FavState.UnFav:
                    toolStripMenuItemFav.Text = "我喜欢";
                    this.TrackUpdate(Resources.UnFav);
                    dockPanel.IconImage = Resources.UnFav;
                    break;
            }
        }

        /// <summary>
        /// Makes sure the browser window handle is known and passes it with the command's X and Y
        /// to RadioUtility.ControlFlash. Only then does OnExecute update local state for the
        /// command.
        /// </summary>
        protected void ExcuteCommand(ICommand command)
        {
            ConfirmHandler();
            RadioUtility.ControlFlash(_wbHandle, command.X, command.Y);
            this.OnExecute(command.Command);
        }

        /// <summary>
        /// Control flips the local play flag and the play-dependent items. Fav re-reads the
        /// favourite state after the one-second refresh and announces the result. Every other
        /// command goes to its tracker for a history icon.
        /// </summary>
        protected virtual void OnExecute(Command command)
        {
            switch (command)
            {
                case Command.Control:
                    _isPlaying = !_isPlaying;
                    toolStripMenuItemDel.Enabled = _isPlaying && _currentType != RadioType.PublicRadio;
                    toolStripMenuItemFav.Enabled = _isPlaying;
                    toolStripMenuItemNext.Enabled = _isPlaying;
                    if (!_isPlaying)
                    {
                        toolStripMenuItemControl.Text = "播放";
                        PopInfo("停止");
                    }
                    else
                    {
                        toolStripMenuItemControl.Text = "停止";
                        PopInfo("播放");
                    }
                    break;
                case Command.Fav:
                    this.FreshInfo(
                        (ref Song song) =>
                        {
                            if (song.FaveState == FavState.Fav)
                            {
                                PopInfo("我喜欢");
                            }
                            else
                            {
                                PopInfo("取消\"我喜欢\"");
                            }
                        }
                        );
                    break;
                default:
                    TrackUpdate(Tracker.GetTracker(command));
                    break;
            }
        }

        /// <summary>
        /// Index 2 is just below Clear and its separator, so the newest entry comes first.
        /// </summary>
        private void AppendHistoryItem(ToolStripMenuItem historyItem)
        {
            historyItem.Click += new EventHandler(historyItem_Click);
            toolStripMenuItemHistory.DropDownItems.Insert(2, historyItem);
        }

        /// <summary>
        /// The entry's Tag holds its Song. Its title is copied and put into the search box, and the
        /// search submenu is opened.
        /// </summary>
        private void historyItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            Clipboard.SetText((item.Tag as Song).Title);
            toolStripTextBoxKeyword.Text = (item.Tag as Song).Title;
            contextMenuStripNotify.Show();
            toolStripMenuItemSearch.ShowDropDown();
        }

        #endregion

        #endregion

    }
}
