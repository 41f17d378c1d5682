using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Garbetix.Common.PluginFramework;
using Garbetix.Douban.Radio.Assist;
using Garbetix.Douban.Radio.BaseForm.CustomControls;
using Garbetix.Douban.Radio.BaseForm.Properties;
using Garbetix.Douban.Radio.Filter;
using Garbetix.Douban.Radio.Handler;
using Garbetix.Douban.Radio.Search;
using Garbetix.Douban.Radio.Share;
using Garbetix.Douban.Radio.Tracker;
using Garbetix.Utility.WebWorker;
using Timer = System.Windows.Forms.Timer;

namespace Garbetix.Douban.Radio.BaseForm
{
    /// <summary>
    /// 已经完成涉及豆瓣的功能
    /// </summary>
    public partial class DoubanForm : Form, IApplication, IServiceContainer
    {
        #region Field

        #region Services and Managers

        /// <summary>
        /// These service references are created in InitialServices and are also registered in
        /// _serviceContainer; code in this form uses the fields directly rather than looking them
        /// up.
        /// </summary>
        private IFilterService _filterService;
        private IHandlerService _handlerService;
        private PluginService _pluginService;
        private ISearchService _searchService;
        private ITrackerService _trackerService;
        private IShareService _shareService;
        private IHotkeyService _hotKeyService;
        /// <summary>
        /// Assigned on a pool thread by SetMenuPlugins and read only in that worker's completion
        /// handler, so it stays null until plugin discovery has finished.
        /// </summary>
        private PluginManager _pluginManager;

        /// <summary>
        /// ISearch对象集合，不包括自动搜索
        /// </summary>
        private readonly List<ISearch> _searchEngines = new List<ISearch>
                                                            {
                                                                new BaiduSearch(),
                                                                new DoubanSearch(),
                                                                new SougouSearch(),
                                                                new KuwoSearch(),
                                                            };

        /// <summary>
        /// Backing store for the IServiceContainer members below; every AddService and
        /// RemoveService overload forwards here, and ServiceContainer throws if the same service
        /// type is added twice.
        /// </summary>
        private readonly ServiceContainer _serviceContainer = new ServiceContainer();

        #endregion

        /// <summary>
        /// Pulls three listening counts out of the page HTML in the order liked, total, banned.
        /// Each [\w\W]*? is a lazy run of any character, so the match can span line breaks and
        /// stops at the nearest next marker; GetListenInfo reads the named groups like, total and
        /// ban.
        /// </summary>
        private const string _listenInfoPattern =
            @"<em id=""liked"" class=""n""><span class=""v"">(?<like>\d+)[\w\W]*?" +
            @"<em id=""total"" class=""n""><span class=""v"">(?<total>\d+)[\w\W]*?" +
            @"<em id=""banned"" class=""n""><span class=""v"">(?<ban>\d+)";

        /// <summary>
        /// Longest title shown in full in the tray menu's title item; SetTitles cuts longer ones to
        /// this many characters and adds "...".
        /// </summary>
        private const int _toolTipTitleLength = 18;
        /// <summary>
        /// Cap for the window caption, tray text and info balloon. NotifyIcon.Text in .NET
        /// Framework rejects strings over 63 characters, so song titles are cut to this length
        /// before they are assigned.
        /// </summary>
        private const int _textTitleLength = 63;

        /// <summary>
        /// Fixed client size of the radio page. The browser, panel, bottom bar and form are laid
        /// out from these values, and Main_Shown shrinks the form back if the browser came out
        /// larger.
        /// </summary>
        protected const int _strictWidth = 420;
        protected const int _strictHeight = 186;

        private IContainer components = null;
        private bool _autoRun;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip contextMenuStripNotify;
        private ToolStripMenuItem toolStripMenuItemTitle;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem toolStripMenuItemHistory;
        private ToolStripMenuItem toolStripMenuItemClear;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItemControl;
        private ToolStripMenuItem toolStripMenuItemFav;
        private ToolStripMenuItem toolStripMenuItemDel;
        private ToolStripMenuItem toolStripMenuItemNext;
        private SearchToolStripMenuItem toolStripMenuItemSearch;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItemShow;
        private ToolStripMenuItem toolStripMenuItemRefresh;
        private ToolStripMenuItem toolStripMenuItemClose;
        private Panel panelMain;
        private WebBrowser webBrowserDouban;
        private ToolStripMenuItem toolStripMenuItemMostTop;
        private ToolStripMenuItem toolStripMenuItemPop;
        private ToolStripMenuItem toolStripMenuItemAdvance;
        private DockPanel dockPanel;
        private ToolTip toolTipMain;
        /// <summary>
        /// Tick count of the last left click on the tray icon. Starting at DoubleClickTime makes
        /// the first click count as a new click once TickCount exceeds twice that value.
        /// </summary>
        private int _previousClick = SystemInformation.DoubleClickTime;
        /// <summary>
        /// Guards both the replacement of _loadingTimer and the unregister-then-register sequence
        /// for hotkeys.
        /// </summary>
        private object _forLock = new object();
        /// <summary>
        /// Set only by the tray menu's close item. While it is false, DoubanForm_Closing applies
        /// the CloseOption setting instead of letting the form close.
        /// </summary>
        private bool _realClose = false;
        private ConfigForm _configForm;
        private ToolStripMenuItem toolStripMenuItemLogin;
        private ToolStripMenuItem toolStripMenuItemGetInfo;
        private Label labelLoading;
        private MenuStrip menuStripTop;
        private PictureBox pictureBoxMenu;

        /// <summary>
        /// Bottom-bar links for the liked, total and banned counts. The "..." placeholder stays
        /// until SetListenInfo fills in the numbers parsed from the page.
        /// </summary>
        private readonly LinkLabel _favLabel = new LinkLabel
                                                  {
                                                      Text = "加心 ... 首",
                                                      TextAlign = ContentAlignment.BottomCenter,
                                                      ForeColor = Color.Gray,
                                                      LinkColor = Color.Black,
                                                  };

        private readonly LinkLabel _totalLabel = new LinkLabel
                                                    {
                                                        Text = "累积收听 ... 首",
                                                        TextAlign = ContentAlignment.BottomCenter,
                                                        ForeColor = Color.Gray,
                                                        LinkColor = Color.Black,
                                                    };

        private readonly LinkLabel _delLabel = new LinkLabel
                                                  {
                                                      Text = "... 首不再播放",
                                                      TextAlign = ContentAlignment.BottomCenter,
                                                      ForeColor = Color.Gray,
                                                      LinkColor = Color.Black,
                                                  };

        private ToolStripContainer toolStripContainer;
        private ToolStripMenuItem toolStripMenuItemPlugins;
        private ToolStripMenuItem toolStripMenuItemRestart;
        private ToolStripMenuItem toolStripMenuItemClearCache;
        private ShareToolStripMenuItem ShareToolStripMenuItem;
        private ToolStripMenuItem loginToolStripMenuItem;
        private ToolStripMenuItem configToolStripMenuItem;
        private ToolStrip toolStripBottom;
        private PictureBox pictureBoxMenuBottom;
        /// <summary>
        /// Height added to the form for the top menu, or zero while the menu is hidden. ShowTopMenu
        /// checks it so that the form grows or shrinks only once per change.
        /// </summary>
        private int _addtionHeight = 0;
        /// <summary>
        /// Listening counts parsed from the page. _total is also incremented locally on each new
        /// track, so the label advances without the page being reloaded.
        /// </summary>
        private int _like = 0;
        private int _total = 0;
        private int _ban = 0;
        /// <summary>
        /// Read once when the form is built. The dots animation always resets to this text, even
        /// after a language change.
        /// </summary>
        private readonly string _loadingString = StringResource.Loading;

        #region Scripts
        /// <summary>
        /// COM browser object behind webBrowserDouban, taken on the first Navigated event. It
        /// supplies the NewWindow3 and BeforeNavigate2 events, which the managed control does not
        /// expose.
        /// </summary>
        private SHDocVw.WebBrowser _axBrowser;

        #endregion

        /// <summary>
        /// 获取歌曲信息
        /// </summary>
        private bool _getSongInfo = false;

        #region State

        /// <summary>
        /// A shared, mutable account object. It is never replaced; only its fields change, and
        /// DocumentCompleted locks on it while it reads the page and updates those fields.
        /// </summary>
        private readonly DoubanAccount _currentAccount = DoubanAccount.UnLogedAccount;
        private readonly LoginForm _loginForm = new LoginForm();
        /// <summary>
        /// Song for the current page title. Each title change replaces it with a new instance, so
        /// delayed callbacks compare references with it to tell whether the song is still the same
        /// one.
        /// </summary>
        protected Song _currentSong = Song.DefaultSong;

        /// <summary>
        /// 播放状态
        /// </summary>
        protected RadioState _currentState = RadioState.Normal;
        /// <summary>
        /// Play mode last read from the page pixels. It decides whether drop is allowed and which
        /// coordinates CommandFactory returns for a command.
        /// </summary>
        protected RadioType _currentType = RadioType.Mhz;

        /// <summary>
        /// 品种
        /// </summary>
        protected RadioVersion _currentVersion = RadioVersion.CurrentVersion;

        /// <summary>
        /// 随机音乐或其他不需要下一步其他操作的音乐的检查器
        /// </summary>
        protected IFilter _normalFilter = new NormalFilter();

        /// <summary>
        /// Handle of the browser's inner document window, found lazily by ConfirmHandler. It is
        /// zero until then; device contexts, synthetic clicks and the message filter all use it.
        /// </summary>
        protected IntPtr _wbHandle = IntPtr.Zero;

        #region 界面、消息处理
        /// <summary>
        /// Set when the form is restored from Mini while top-most. The next Deactivate clears it
        /// and starts _reactiveTimer, which activates the form again after 100 ms.
        /// </summary>
        private bool _reactive = false;
        private bool _activeshow = false;
        private readonly Timer _reactiveTimer = new Timer {Interval = 100};

        /// <summary>
        /// Set by GetSongInfo just before it clicks the page. The next NewWindow3 event consumes it
        /// and parses the popup address for song data instead of opening that address.
        /// </summary>
        private bool _isFakeClick;

        /// <summary>
        /// 流式载入提示
        /// </summary>
        private Timer _loadingTimer;

        /// <summary>
        /// Commands whose RegisterHotKey call succeeded. UnHotkeys unregisters only these, and
        /// RegHotkeys clears the list before it registers again.
        /// </summary>
        private readonly List<Command> _hkCommands = new List<Command>();

        /// <summary>
        /// Maps each built-in hotkey command to the menu item that shows its shortcut, or to null
        /// where no item does. RegHotkeys rebuilds it.
        /// </summary>
        private Dictionary<Command, ToolStripMenuItem> _commands = new Dictionary<Command, ToolStripMenuItem>();

        #endregion

        #endregion

        #endregion

        #region View

        /// <summary>
        /// User filters keyed by their text from the Filters app setting; CheckFilters writes them
        /// under the collection's ForLock.
        /// </summary>
        private readonly FilterCollection _filters = new FilterCollection();
        /// <summary>
        /// The form is hidden by moving it to this point. HideMainWindow never saves this point as
        /// the place to return to.
        /// </summary>
        private readonly Point _hidePoint = new Point(-32000, -32000);
        /// <summary>
        /// Where ShowMainWindow puts the form back; SavePosition also stores this point when the
        /// form is not in the Normal state.
        /// </summary>
        private Point _originalLocation = new Point(100, 100);
        private readonly Properties.Settings _settings = StaticResources.Settings;
        /// <summary>
        /// These two flags feed DropdownOpen, which stops GetSongInfo from clicking the page while
        /// a menu is open.
        /// </summary>
        private bool _contextMenuStripNotifyOpened = false;
        private bool _menuStripTopOpened = false;
        private readonly ToolStripTracker _toolStripTracker = new ToolStripTracker();
        private readonly ClosingForm _closingForm = new ClosingForm();

        /// <summary>
        /// Current song at the moment a command is issued. ExcuteCommand and RedirectClick set it,
        /// and OnExecute copies it and then clears it.
        /// </summary>
        private Garbetix.Douban.Radio.Assist.Song _targetSong;
        #endregion
        /// <summary>
        /// The form's own view of whether the radio is playing. Every Play command toggles it, and
        /// it gates the menu items, the info-fetch loop and how redirected clicks are read.
        /// </summary>
        protected bool _isPlaying;

        #region 界面窗口

        public Form ActiveMdiChildForm
        {
            get { return this; }
        }

        /// <summary>
        /// 服务器消息拦截
        /// </summary>
        private MessageFilter _msgFilter;

        public Panel MainPanel
        {
            get { return panelMain; }
        }

        #endregion

        /// <summary>
        /// Polls every 1500 ms for docking at a screen edge. InitialDock creates it, and it runs
        /// only while FormTopMost is on.
        /// </summary>
        private Timer _dockTimer; 

        #region 服务管理
        /// <summary>
        /// 添加服务
        /// </summary>
        /// <param name="serviceType">类型</param>
        /// <param name="callback">回调类</param>
        /// <param name="promote">是否传输</param>
        public void AddService(Type serviceType, ServiceCreatorCallback callback, bool promote)
        {
            _serviceContainer.AddService(serviceType, callback, promote);
        }

        /// <summary>
        /// 添加服务
        /// </summary>
        /// <param name="serviceType">类型</param>
        /// <param name="callback">回调类</param>
        public void AddService(Type serviceType, ServiceCreatorCallback callback)
        {
            _serviceContainer.AddService(serviceType, callback);
        }

        /// <summary>
        /// 添加服务
        /// </summary>
        /// <param name="serviceType">类型</param>
        /// <param name="serviceInstance">具体服务</param>
        /// <param name="promote">是否传输</param>
        public void AddService(Type serviceType, object serviceInstance, bool promote)
        {
            _serviceContainer.AddService(serviceType, serviceInstance, promote);
        }

        /// <summary>
        /// 添加服务
        /// </summary>
        /// <param name="serviceType">类型</param>
        /// <param name="serviceInstance">具体服务</param>
        public void AddService(Type serviceType, object serviceInstance)
        {
            _serviceContainer.AddService(serviceType, serviceInstance);
        }

        /// <summary>
        /// 移除服务
        /// </summary>
        /// <param name="serviceType">类型</param>
        /// <param name="promote">是否传输</param>
        public void RemoveService(Type serviceType, bool promote)
        {
            _serviceContainer.RemoveService(serviceType, promote);
        }

        /// <summary>
        /// 移除服务
        /// </summary>
        /// <param name="serviceType">类型</param>
        public void RemoveService(Type serviceType)
        {
            _serviceContainer.RemoveService(serviceType);
        }

        /// <summary>
        /// 获取所需类型的类
        /// </summary>
        /// <param name="serviceType">类型</param>
        /// <returns>所需类型的类</returns>
        public object GetService(Type serviceType)
        {
            return _serviceContainer.GetService(serviceType);
        }

        #endregion

        /// <summary>
        /// 执行指定的命令。请查看<see cref="Command"/>
        /// </summary>
        /// <param name="command">命令ID</param>
        public void Execute(int command)
        {
            // The int is cast straight to Command, so callers must pass Command values. The click
            // coordinates come from CommandFactory for the current play mode.
            ExcuteCommand(CommandFactory.GetCommand((Command)command, _currentType));
        }

        #region 窗体初始化

        #region Initialization

        /// <summary>
        /// 初始化各种服务
        /// </summary>
        protected virtual void InitialServices()
        {
            // Each service is built around this form or one of its controls, so this must run
            // after InitializeComponent. The search and share services are given their menu items
            // to fill.
            _pluginService = new PluginService(this);
            _searchService = new DoubanRadioSearchService(toolStripMenuItemSearch);
            _filterService = new DoubanRadioFilterService(_filters);
            _trackerService = new DoubanRadioTrackerService();
            _handlerService = new DoubanRadioHandlerService();
            _shareService = new DoubanRadioShareSevice(ShareToolStripMenuItem);
            _hotKeyService = new DoubanRadioHotkeyService(this.Handle);

            // Services are registered under their interface types. ServiceContainer throws when a
            // type is registered a second time, so this method may run only once per form.
            _serviceContainer.AddService(typeof(IPluginService), _pluginService);
            _serviceContainer.AddService(typeof(ISearchService), _searchService);
            _serviceContainer.AddService(typeof(IFilterService), _filterService);
            _serviceContainer.AddService(typeof(ITrackerService), _trackerService);
            _serviceContainer.AddService(typeof(IHandlerService), _handlerService);
            _serviceContainer.AddService(typeof(IShareService), _shareService);
            _serviceContainer.AddService(typeof(IHotkeyService), _hotKeyService);

            // Only the fixed engines from _searchEngines are added, in list order.
            foreach (ISearch search in _searchEngines)
            {
                _searchService.AddSearch(search);
            }
            // Plugins load only after every service is in the container, and the plugin menu is
            // built last.
            _pluginService.LoadAllPlugin();
            InitialPluginsMenuItem();
        }

        /// <summary>
        /// 添加item
        /// </summary>
        /// <param name="item"></param>
        public void AddToolStripItem(ToolStripItem item)
        {
            menuStripTop.Items.Add(item);
        }

        /// <summary>
        /// 删除item
        /// </summary>
        /// <param name="item"></param>
        public void RemoveToolStripItem(ToolStripItem item)
        {
            menuStripTop.Items.Remove(item);
        }

        /// <summary>
        /// Plugin discovery runs on a pool thread. The menu is built in RunWorkerCompleted, which
        /// BackgroundWorker raises on the UI thread because RunWorkerAsync is called from it, so
        /// controls are touched only there.
        /// </summary>
        private void InitialPluginsMenuItem()
        {
            #region 插件加载，使用线程池
            using (var worker = new BackgroundWorker())
            {
                worker.DoWork += (sender, e) => SetMenuPlugins();
                worker.RunWorkerCompleted += (sender, e) =>
                {
                    // Groups the plugin items by category, so that each category becomes a run of
                    // items followed by a separator.
                    var plugins = new Dictionary<PluginCategory, List<ToolStripPluginItem>>();
                    ToolStripPluginItem item;
                    foreach (PluginInfo info in _pluginManager.PluginInfos)
                    {
                        item = new ToolStripPluginItem(info, _pluginManager);
                        if (!plugins.ContainsKey(info.Category))
                        {
                            plugins[info.Category] = new List<ToolStripPluginItem>();
                        }
                        plugins[info.Category].Add(item);
                    }

                    foreach (List<ToolStripPluginItem> items in plugins.Values)
                    {
                        foreach (ToolStripPluginItem stripPluginItem in items)
                        {
                            toolStripMenuItemPlugins.DropDownItems.Add(stripPluginItem);
                        }
                        toolStripMenuItemPlugins.DropDownItems.Add(new ToolStripSeparator { Width = 30 });
                    }

                    // A link item at the end of the menu opens the plugin page in the external
                    // browser.
                    var pluginLabel = new LinkLabel
                    {
                        Text = StringResource.D_linkLabelPlugin,
                        TextAlign = ContentAlignment.MiddleLeft,
                    };
                    var pluginHost = new ToolStripControlHost(pluginLabel)
                    {
                        BackColor = Color.Transparent,
                        Height = 20,
                        Width = 30,
                    };

                    pluginLabel.LinkClicked += (pSender, pE) => RadioUtility.Browse("http://plugins.example/logs/62940673.html?s=moreplugin");
                    toolStripMenuItemPlugins.DropDownItems.Add(pluginHost);
                    toolStripMenuItemPlugins.DropDownItems.Add(new ToolStripSeparator { Width = 30 });
                };
                worker.RunWorkerAsync();
            }
            #endregion
        }

        private void SetMenuPlugins()
        {
            // The PluginManager is created here on the worker thread; the completion handler reads
            // it only after this method has returned.
            _pluginManager = new PluginManager(this) { PluginPath = StaticResources.PluginPath };
            _pluginManager.InitialPlugins();
        }

        /// <summary>
        /// Writes the setting and saves it on every set, whether the value changed or not.
        /// </summary>
        public bool NotifyPop
        {
            get { return _settings.NotifyPop; }
            set
            {
                _settings.NotifyPop = value;
                _settings.Save();
            }
        }

        public bool RecordHistory
        {
            get { return _settings.RecordHistory; }
            set
            {
                // The guard keeps a repeated set to the same value from adding the tracker twice.
                if (_settings.RecordHistory != value)
                {
                    _settings.RecordHistory = value;
                    _settings.Save();
                    if (_settings.RecordHistory)
                    {
                        // When history is turned on, the current song is recorded at once and its
                        // menu item is added, so the history starts with what is playing now.
                        _trackerService.AddTracker(_toolStripTracker);
                        _toolStripTracker.Track(_currentSong);
                        AppendHistoryItem(_toolStripTracker.CurrentHistoryItem);
                    }
                    else
                    {
                        _trackerService.RemoveTracker(_toolStripTracker);
                    }
                }
            }
        }

        public bool AutoMin
        {
            get { return _settings.AutoMin; }
            set
            {
                if (_settings.AutoMin != value)
                {
                    _settings.AutoMin = value;
                    _settings.Save();
                }
            }
        }

        public bool EnableHotKey
        {
            get { return _settings.EnableHotkey; }
            set
            {
                if (_settings.EnableHotkey != value)
                {
                    _settings.EnableHotkey = value;
                    _settings.Save();
                }
            }
        }

        public bool GetInfo
        {
            get { return _settings.GetInfo; }
            set
            {
                if (_settings.GetInfo != value)
                {
                    _settings.GetInfo = value;
                    _settings.Save();
                }
            }
        }

        /// <summary>
        /// Not a stored setting. The value mirrors the registry Run entry read in
        /// InitialProperties, and SetAutoRun writes it back.
        /// </summary>
        public bool AutoRun
        {
            get { return _autoRun; }
            set
            {
                if (_autoRun != value)
                {
                    _autoRun = value;
                    SetAutoRun(value);
                }
            }
        }

        public bool AutoUpdate
        {
            get { return _settings.AutoUpdate; }
            set
            {
                if (_settings.AutoUpdate != value)
                {
                    _settings.AutoUpdate = value;
                    _settings.Save();
                }
            }
        }

        public double FormOpacity
        {
            get { return _settings.FormOpacity; }
            set
            {
                _settings.FormOpacity = value;
                _settings.Save();
                Opacity = value;
            }
        }

        public bool FormTopMost
        {
            get { return _settings.OnTop; }
            set
            {
                if (_settings.OnTop != value)
                {
                    _settings.OnTop = value;
                    _settings.Save();
                }
                // TopMost is applied even when the value is unchanged, so that InitialProperties
                // can push the saved value onto the form. Edge docking runs only while the window
                // is top-most.
                TopMost = value;
                if (TopMost)
                {
                    _dockTimer.Start();
                }
                else
                {
                    _dockTimer.Stop();
                    FormAutoDock.ResetDockForm(this);
                }
            }
        }

        public FilterCollection Filters
        {
            get { return _filters; }
        }

        /// <summary>
        /// Falls back to a new instance of the first engine type in _searchEngines when the search
        /// menu has no default.
        /// </summary>
        public ISearch DefaultSearch
        {
            get
            {
                if (toolStripMenuItemSearch.DefaultSearch != null)
                {
                    return toolStripMenuItemSearch.DefaultSearch;
                }
                return new BaiduSearch();
            }
        }

        /// <summary>
        /// Writes this executable's path under the application's value in the HKLM Run key, or
        /// deletes that value. Passing false to DeleteValue means a value that is already absent
        /// raises no error.
        /// </summary>
        private void SetAutoRun(bool value)
        {
            string executablePath = Application.ExecutablePath;
            try
            {
                // HKLM needs administrator rights. Any failure shows the admin-required message,
                // and _autoRun goes back to the value that is still in the registry.
                using (RegistryKey localMachine = Registry.LocalMachine)
                {
                    // CreateSubKey opens the key if it exists and creates it otherwise.
                    using (RegistryKey runKey = localMachine.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run"))
                    {
                        if (value)
                        {
                            if (runKey != null)
                            {
                                runKey.SetValue("DoubanRadio", executablePath);
                            }
                        }
                        else
                        {
                            if (runKey != null)
                            {
                                runKey.DeleteValue("DoubanRadio", false);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                _autoRun = !value;
                MessageBox.Show(StringResource.Message_AdminRequire,
                                StringResource.Message_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The setting is saved even while the form is hidden, but the taskbar button changes only
        /// in a visible state; HideToNotify and ShowFromNotify apply the setting later.
        /// </summary>
        public bool IsTaskbarShow
        {
            get { return _settings.ShowTaskBar; }
            set
            {
                _settings.ShowTaskBar = value;
                _settings.Save();
                if (_currentState != RadioState.Hide)
                {
                    if (value)
                    {
                        ShowTaskBar();
                    }
                    else
                    {
                        HideTaskBar();
                    }
                }
            }
        }

        /// <summary>
        /// CloseOption 0 means ask on close; DoubanForm_Closing treats 1 as close and 2 as hide to
        /// the tray. Clearing this flag turns 0 into 1 but leaves 2 as it is.
        /// </summary>
        public bool CloseConfirm
        {
            get { return _settings.CloseOption == 0; }
            set
            {
                if (value)
                {
                    _settings.CloseOption = 0;
                }
                else if (_settings.CloseOption == 0)
                {
                    _settings.CloseOption = 1;
                }
                _settings.Save();
            }
        }


        /// <summary>
        /// Virtual so that derived forms can change how the taskbar button is shown and hidden.
        /// </summary>
        protected virtual void ShowTaskBar()
        {
            ShowInTaskbar = true;
        }
        protected virtual void HideTaskBar()
        {
            ShowInTaskbar = false;
        }

        

        /// <summary>
        /// Whether the top menu strip is shown. pictureBoxMenu toggles it, and InitialProperties
        /// restores it at start-up.
        /// </summary>
        public bool MenuOpen
        {
            get { return _settings.MenuOpen; }
            set
            {
                if (_settings.MenuOpen != value)
                {
                    _settings.MenuOpen = value;
                    _settings.Save();
                }
            }
        }

        public bool BottomMenuOpen
        {
            get { return _settings.BottomMenuOpen; }
            set
            {
                if (_settings.BottomMenuOpen != value)
                {
                    _settings.BottomMenuOpen = value;
                    _settings.Save();
                }
            }
        }

        /// <summary>
        /// Holds either a culture name or "Auto".
        /// </summary>
        public string Language
        {
            get { return _settings.Language; }
            set
            {
                if (_settings.Language != value)
                {
                    _settings.Language = value;
                    _settings.Save();
                }
                // The culture is applied even when the setting did not change, so that start-up
                // can apply the saved one. "Auto" keeps the current UI culture. Anything else must
                // be a valid culture name, or CultureInfo throws.
                if (value != "Auto")
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(value);
                }
                else
                {
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.CurrentUICulture;
                }
                // Reloads the resource texts in the new culture into the menus, labels and login
                // form.
                RefreshLanguages();
            }
        }

        public string ProxyAddress
        {
            get { return _settings.ProxyAddress; }
            set
            {
                if (_settings.ProxyAddress != value)
                {
                    _settings.ProxyAddress = value;
                }
            }
        }
        public string ProxyPort
        {
            get { return _settings.ProxyPort; }
            set
            {
                if (_settings.ProxyPort != value)
                {
                    _settings.ProxyPort = value;
                }
            }
        }
        /// <summary>
        /// A change re-applies the proxy and reloads the page through _axBrowser, which is set only
        /// after the first navigation. This setter therefore must not run before the page has
        /// loaded once.
        /// </summary>
        public bool UseProxy
        {
            get { return _settings.UseProxy; }
            set
            {
                if (_settings.UseProxy != value)
                {
                    _settings.UseProxy = value;
                    CheckProxy();
                    _axBrowser.Refresh();
                }
            }
        }
        /// <summary>
        /// Builds the proxy string: empty when the proxy is off or no address is set, otherwise the
        /// http scheme followed by address:port. The same string goes to the IE settings and to
        /// DoubanWebWorker, so browser traffic and direct requests use the same proxy.
        /// </summary>
        private void CheckProxy()
        {
            string proxy;
            if (UseProxy)
            {
                proxy = string.Empty;
                if (ProxyAddress != string.Empty)
                {
                    proxy = string.Format("http://{0}:{1}", ProxyAddress, ProxyPort);
                }
                RadioUtility.RefreshIESettings(proxy);
                DoubanWebWorker.Proxy = proxy;
            }
            else
            {
                proxy = string.Empty;
                RadioUtility.RefreshIESettings(proxy);
                DoubanWebWorker.Proxy = proxy;
            }
        }
        #endregion

        #region Languages
        /// <summary>
        /// Title texts are reset only when _currentSong is null. The login text is reset only while
        /// logged out, because when logged in that item shows the account name.
        /// </summary>
        private void RefreshLanguages()
        {
            if (_currentSong == null)
            {
                Text = StringResource.Title;
                notifyIcon.Text = StringResource.Title;
                toolStripMenuItemTitle.Text = StringResource.Title;
            }
            else
            {
                toolStripMenuItemGetInfo.Text = StringResource.D_toolStripMenuItemGetInfo;
            }
            if (!_currentAccount.IsLoged)
            {
                loginToolStripMenuItem.Text = StringResource.Loggin;
            }
            toolStripMenuItemTitle.ToolTipText = StringResource.ClickToCopy;
            toolStripMenuItemMostTop.Text = StringResource.D_toolStripMenuItemMostTop;
            toolStripMenuItemPop.Text = StringResource.D_toolStripMenuItemPop;
            toolStripMenuItemAdvance.Text = StringResource.D_toolStripMenuItemAdvance;
            toolStripMenuItemHistory.Text = StringResource.D_toolStripMenuItemHistory;
            toolStripMenuItemClear.Text = StringResource.D_toolStripMenuItemClear;
            toolStripMenuItemShow.Text = StringResource.D_toolStripMenuItemShow;
            toolStripMenuItemRefresh.Text = StringResource.D_toolStripMenuItemRefresh;
            toolStripMenuItemLogin.Text = StringResource.D_toolStripMenuItemLogin;
            toolStripMenuItemRestart.Text = StringResource.D_toolStripMenuItemRestart;
            toolStripMenuItemClose.Text = StringResource.D_toolStripMenuItemClose;
            labelLoading.Text = StringResource.Loading;
            toolStripMenuItemPlugins.Text = StringResource.PluginManager;
            toolTipMain.SetToolTip(pictureBoxMenu, StringResource.D_pictureBoxMenu_TT);
            dockPanel.DockText = StringResource.Title;
            ShareToolStripMenuItem.Text = StringResource.D_ShareToolStripMenuItem;
            // The login form keeps its own texts and refreshes them itself.
            _loginForm.RefreshLanguage();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Runs last in InitializeForm. It relies on _dockTimer from InitialControls and the
        /// tracker service from InitialServices.
        /// </summary>
        protected virtual void InitialProperties()
        {
            // ApplicationSettingsBase.Upgrade copies values from a previous application version's
            // settings store, so it runs before any setting is read.
            _settings.Upgrade();
            SuspendLayout();
            // The self-assignment runs the Language setter, which applies the saved culture and
            // refreshes the texts.
            Language = Language;
            toolStripMenuItemPop.Checked = NotifyPop;
            // Also runs the FormTopMost setter, which sets TopMost and starts or stops the dock
            // timer.
            FormTopMost = toolStripMenuItemMostTop.Checked = FormTopMost;
            ShowInTaskbar = IsTaskbarShow;
            toolStripMenuItemSearch.SetDefault(_settings.DefaultSearch);
            Opacity = FormOpacity;
            ResumeLayout();

            try
            {
                using (RegistryKey localMachine = Registry.LocalMachine)
                {
                    // Opened for reading only, which needs no administrator rights.
                    using (RegistryKey runKey = localMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run"))
                    {
                        // Auto-run counts as on only when the value exists and matches this
                        // executable's path exactly. Any read error leaves it false.
                        if (runKey != null)
                            _autoRun = (runKey.GetValue("DoubanRadio") != null) &&
                                       (runKey.GetValue("DoubanRadio").ToString() == Application.ExecutablePath);
                    }
                }
            }
            catch
            {
            }
            // Reads the filters from the app configuration as a comma-separated list.
            CheckFilters(System.Configuration.ConfigurationManager.AppSettings["Filters"]);
            if (AutoUpdate)
            {
                // The result arrives in VersionCheckEnd.
                VersionControl.CheckVersion(_currentVersion, VersionCheckEnd);
            }
            if (RecordHistory)
            {
                _trackerService.AddTracker(_toolStripTracker);
            }
            // When the top menu was saved as open, this also grows the form by the menu's height.
            ShowTopMenu(MenuOpen);
            ShowBottomMenu(BottomMenuOpen);
            // Applies the saved proxy before Main_Shown loads the page for the first time.
            CheckProxy();
        }

        /// <summary>
        /// Re-applies the settings the configuration form can reset: pop-up, top-most, opacity and
        /// filters.
        /// </summary>
        protected internal virtual void OnResetting()
        {
            toolStripMenuItemPop.Checked = NotifyPop;
            FormTopMost = toolStripMenuItemMostTop.Checked = FormTopMost;
            Opacity = FormOpacity;
            CheckFilters(System.Configuration.ConfigurationManager.AppSettings["Filters"]);
        }
        #endregion

        /// <summary>
        /// Keys are only added or replaced here, never removed, so a repeated key keeps a single
        /// filter. For example "#EN,,rock" stores an EnglishFilter under "#EN", skips the empty
        /// entry and stores a CustomFilter built from "rock".
        /// </summary>
        private void CheckFilters(string filters)
        {
            if (!string.IsNullOrEmpty(filters))
            {
                string[] filterKeys = filters.Split(',');
                lock (_filters.ForLock)
                {
                    foreach (string filterKey in filterKeys)
                    {
                        if (!string.IsNullOrEmpty(filterKey))
                        {
                            IFilter filter;
                            switch (filterKey)
                            {
                                case "#EN":
                                    filter = new EnglishFilter();
                                    break;
                                case "#CN":
                                    filter = new ChineseFilter();
                                    break;
                                default:
                                    filter = new CustomFilter(filterKey);
                                    break;
                            }
                            _filters[filterKey] = filter;
                        }
                    }
                }
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer components, which include the tray icon and the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: builds the tray menu, the panel holding the browser, loading label and
        /// bottom bar, the top menu inside a ToolStripContainer, the menu button and the dock
        /// panel, all sized from _strictWidth and _strictHeight. Navigation to the radio page
        /// starts later, in Main_Shown.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DoubanForm));
            notifyIcon = new NotifyIcon(components);
            contextMenuStripNotify = new ContextMenuStrip(components);
            toolStripMenuItemTitle = new ToolStripMenuItem();
            toolStripMenuItemGetInfo = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            toolStripMenuItemMostTop = new ToolStripMenuItem();
            toolStripMenuItemPop = new ToolStripMenuItem();
            toolStripMenuItemAdvance = new ToolStripMenuItem();
            toolStripMenuItemHistory = new ToolStripMenuItem();
            toolStripMenuItemClear = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripMenuItemControl = new ToolStripMenuItem();
            toolStripMenuItemFav = new ToolStripMenuItem();
            toolStripMenuItemDel = new ToolStripMenuItem();
            toolStripMenuItemNext = new ToolStripMenuItem();
            toolStripMenuItemSearch = new SearchToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripMenuItemShow = new ToolStripMenuItem();
            toolStripMenuItemRefresh = new ToolStripMenuItem();
            toolStripMenuItemClearCache = new ToolStripMenuItem();
            toolStripMenuItemLogin = new ToolStripMenuItem();
            toolStripMenuItemRestart = new ToolStripMenuItem();
            toolStripMenuItemClose = new ToolStripMenuItem();
            panelMain = new Panel();
            pictureBoxMenuBottom = new PictureBox();
            labelLoading = new Label();
            toolStripBottom = new ToolStrip();
            webBrowserDouban = new WebBrowser();
            toolStripContainer = new ToolStripContainer();
            menuStripTop = new MenuStrip();
            loginToolStripMenuItem = new ToolStripMenuItem();
            configToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItemPlugins = new ToolStripMenuItem();
            ShareToolStripMenuItem = new CustomControls.ShareToolStripMenuItem();
            pictureBoxMenu = new PictureBox();
            toolTipMain = new ToolTip(components);
            dockPanel = new DockPanel();
            contextMenuStripNotify.SuspendLayout();
            panelMain.SuspendLayout();
            ((ISupportInitialize)pictureBoxMenuBottom).BeginInit();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.TopToolStripPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            menuStripTop.SuspendLayout();
            ((ISupportInitialize)pictureBoxMenu).BeginInit();
            SuspendLayout();
            // notifyIcon
            notifyIcon.ContextMenuStrip = contextMenuStripNotify;
            notifyIcon.Icon = (Icon)resources.GetObject("notifyIcon.Icon");
            notifyIcon.Text = StringResource.Title;
            notifyIcon.Visible = true;
            notifyIcon.DoubleClick += notifyIcon_DoubleClick;
            notifyIcon.MouseClick += notifyIcon_MouseClick;
            // contextMenuStripNotify
            contextMenuStripNotify.Items.AddRange(new ToolStripItem[] { toolStripMenuItemTitle, toolStripMenuItemGetInfo, toolStripSeparator3, toolStripMenuItemMostTop, toolStripMenuItemPop, toolStripMenuItemAdvance, toolStripMenuItemHistory, toolStripSeparator2, toolStripMenuItemControl, toolStripMenuItemFav, toolStripMenuItemDel, toolStripMenuItemNext, toolStripMenuItemSearch, toolStripSeparator1, toolStripMenuItemShow, toolStripMenuItemRefresh, toolStripMenuItemClearCache, toolStripMenuItemLogin, toolStripMenuItemRestart, toolStripMenuItemClose });
            contextMenuStripNotify.Name = "contextMenuStripNotify";
            contextMenuStripNotify.ShowCheckMargin = true;
            contextMenuStripNotify.ShowImageMargin = false;
            contextMenuStripNotify.Size = new Size(173, 396);
            // toolStripMenuItemTitle
            toolStripMenuItemTitle.Font = new Font("Microsoft YaHei", 9F, FontStyle.Bold);
            toolStripMenuItemTitle.Name = "toolStripMenuItemTitle";
            toolStripMenuItemTitle.Size = new Size(172, 22);
            toolStripMenuItemTitle.Text = StringResource.Title;
            toolStripMenuItemTitle.ToolTipText = StringResource.ClickToCopy;
            toolStripMenuItemTitle.Click += toolStripMenuItemTitle_Click;
            // toolStripMenuItemGetInfo
            toolStripMenuItemGetInfo.Name = "toolStripMenuItemGetInfo";
            toolStripMenuItemGetInfo.Size = new Size(172, 22);
            toolStripMenuItemGetInfo.Text = StringResource.D_toolStripMenuItemGetInfo;
            toolStripMenuItemGetInfo.Click += toolStripMenuItemGetInfo_Click;
            // toolStripSeparator3
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(169, 6);
            // toolStripMenuItemMostTop
            toolStripMenuItemMostTop.CheckOnClick = true;
            toolStripMenuItemMostTop.Name = "toolStripMenuItemMostTop";
            toolStripMenuItemMostTop.Size = new Size(172, 22);
            toolStripMenuItemMostTop.Text = StringResource.D_toolStripMenuItemMostTop;
            toolStripMenuItemMostTop.Click += toolStripMenuItemMostTop_Click;
            // toolStripMenuItemPop
            toolStripMenuItemPop.CheckOnClick = true;
            toolStripMenuItemPop.Name = "toolStripMenuItemPop";
            toolStripMenuItemPop.Size = new Size(172, 22);
            toolStripMenuItemPop.Text = StringResource.D_toolStripMenuItemPop;
            toolStripMenuItemPop.Click += toolStripMenuItemPop_Click;
            // toolStripMenuItemAdvance
            toolStripMenuItemAdvance.Name = "toolStripMenuItemAdvance";
            toolStripMenuItemAdvance.Size = new Size(172, 22);
            toolStripMenuItemAdvance.Text = StringResource.D_toolStripMenuItemAdvance;
            toolStripMenuItemAdvance.Click += toolStripMenuItemAdvance_Click;
            // toolStripMenuItemHistory
            toolStripMenuItemHistory.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItemClear, toolStripSeparator4 });
            toolStripMenuItemHistory.Name = "toolStripMenuItemHistory";
            toolStripMenuItemHistory.Size = new Size(172, 22);
            toolStripMenuItemHistory.Text = StringResource.D_toolStripMenuItemHistory;
            // toolStripMenuItemClear
            toolStripMenuItemClear.Name = "toolStripMenuItemClear";
            toolStripMenuItemClear.Size = new Size(124, 22);
            toolStripMenuItemClear.Text = StringResource.D_toolStripMenuItemClear;
            toolStripMenuItemClear.Click += toolStripMenuItemClear_Click;
            // toolStripSeparator4
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(121, 6);
            // toolStripSeparator2
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(169, 6);
            // toolStripMenuItemControl
            toolStripMenuItemControl.Name = "toolStripMenuItemControl";
            toolStripMenuItemControl.Size = new Size(172, 22);
            toolStripMenuItemControl.Text = "播放";
            toolStripMenuItemControl.Click += toolStripMenuItemControl_Click;
            // toolStripMenuItemFav
            toolStripMenuItemFav.Name = "toolStripMenuItemFav";
            toolStripMenuItemFav.Size = new Size(172, 22);
            toolStripMenuItemFav.Text = "我喜欢";
            toolStripMenuItemFav.Click += toolStripMenuItemFav_Click;
            // toolStripMenuItemDel
            toolStripMenuItemDel.Name = "toolStripMenuItemDel";
            toolStripMenuItemDel.Size = new Size(172, 22);
            toolStripMenuItemDel.Text = "不再播放";
            toolStripMenuItemDel.Click += toolStripMenuItemDel_Click;
            // toolStripMenuItemNext
            toolStripMenuItemNext.Name = "toolStripMenuItemNext";
            toolStripMenuItemNext.Size = new Size(172, 22);
            toolStripMenuItemNext.Text = "跳过曲目";
            toolStripMenuItemNext.Click += toolStripMenuItemNext_Click;
            // toolStripMenuItemSearch
            toolStripMenuItemSearch.KeyWord = "";
            toolStripMenuItemSearch.MainApplication = null;
            toolStripMenuItemSearch.Name = "toolStripMenuItemSearch";
            toolStripMenuItemSearch.SearchSong = null;
            toolStripMenuItemSearch.Size = new Size(172, 22);
            toolStripMenuItemSearch.Text = "搜索";
            // toolStripSeparator1
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(169, 6);
            // toolStripMenuItemShow
            toolStripMenuItemShow.Name = "toolStripMenuItemShow";
            toolStripMenuItemShow.Size = new Size(172, 22);
            toolStripMenuItemShow.Text = StringResource.D_toolStripMenuItemShow;
            toolStripMenuItemShow.Click += toolStripMenuItemShow_Click;
            // toolStripMenuItemRefresh
            toolStripMenuItemRefresh.Name = "toolStripMenuItemRefresh";
            toolStripMenuItemRefresh.Size = new Size(172, 22);
            toolStripMenuItemRefresh.Text = StringResource.D_toolStripMenuItemRefresh;
            toolStripMenuItemRefresh.Click += toolStripMenuItemRefresh_Click;
            // toolStripMenuItemClearCache
            toolStripMenuItemClearCache.Name = "toolStripMenuItemClearCache";
            toolStripMenuItemClearCache.Size = new Size(172, 22);
            toolStripMenuItemClearCache.Text = StringResource.D_toolStripMenuItemClearCache;
            toolStripMenuItemClearCache.Click += toolStripMenuItemClearCache_Click;
            // toolStripMenuItemLogin
            toolStripMenuItemLogin.Name = "toolStripMenuItemLogin";
            toolStripMenuItemLogin.Size = new Size(172, 22);
            toolStripMenuItemLogin.Text = StringResource.D_toolStripMenuItemLogin;
            toolStripMenuItemLogin.Click += toolStripMenuItemLogin_Click;
            // toolStripMenuItemRestart
            toolStripMenuItemRestart.Name = "toolStripMenuItemRestart";
            toolStripMenuItemRestart.Size = new Size(172, 22);
            toolStripMenuItemRestart.Text = StringResource.D_toolStripMenuItemRestart;
            toolStripMenuItemRestart.Click += toolStripMenuItemRestart_Click;
            // toolStripMenuItemClose
            toolStripMenuItemClose.Name = "toolStripMenuItemClose";
            toolStripMenuItemClose.Size = new Size(172, 22);
            toolStripMenuItemClose.Text = StringResource.D_toolStripMenuItemClose;
            toolStripMenuItemClose.Click += toolStripMenuItemClose_Click;
            // panelMain
            panelMain.BackColor = Color.Transparent;
            panelMain.Controls.Add(pictureBoxMenuBottom);
            panelMain.Controls.Add(labelLoading);
            panelMain.Controls.Add(toolStripBottom);
            panelMain.Controls.Add(webBrowserDouban);
            panelMain.Location = new Point(0, 0);
            panelMain.Name = "panelMain";
            panelMain.Size = new Size(_strictWidth, _strictHeight);
            panelMain.TabIndex = 1;
            // pictureBoxMenuBottom
            pictureBoxMenuBottom.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
            pictureBoxMenuBottom.BackColor = SystemColors.Control;
            pictureBoxMenuBottom.Cursor = Cursors.Hand;
            pictureBoxMenuBottom.Image = Resources.MenuBottom;
            pictureBoxMenuBottom.Location = new Point(0, 178);
            pictureBoxMenuBottom.Name = "pictureBoxMenuBottom";
            pictureBoxMenuBottom.Size = new Size(8, 8);
            pictureBoxMenuBottom.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBoxMenuBottom.TabIndex = 12;
            pictureBoxMenuBottom.TabStop = false;
            toolTipMain.SetToolTip(pictureBoxMenuBottom, "收听信息");
            pictureBoxMenuBottom.Click += pictureBoxMenuBottom_Click;
            // labelLoading
            labelLoading.BackColor = Color.White;
            labelLoading.Dock = DockStyle.Fill;
            labelLoading.Font = new Font("SimSun", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            labelLoading.ImageAlign = ContentAlignment.MiddleRight;
            labelLoading.Location = new Point(0, 0);
            labelLoading.Name = "labelLoading";
            labelLoading.Size = new Size(_strictWidth, 166);
            labelLoading.TabIndex = 10;
            labelLoading.Text = "豆瓣电台加载中";
            labelLoading.TextAlign = ContentAlignment.MiddleCenter;
            // toolStripBottom
            toolStripBottom.AutoSize = false;
            toolStripBottom.BackColor = SystemColors.Control;
            toolStripBottom.Dock = DockStyle.Bottom;
            toolStripBottom.GripStyle = ToolStripGripStyle.Hidden;
            toolStripBottom.Location = new Point(0, 166);
            toolStripBottom.Name = "toolStripBottom";
            toolStripBottom.Size = new Size(_strictWidth, 20);
            toolStripBottom.TabIndex = 11;
            // webBrowserDouban
            webBrowserDouban.CausesValidation = false;
            webBrowserDouban.Location = new Point(0, 0);
            webBrowserDouban.MaximumSize = new Size(_strictWidth, _strictHeight);
            webBrowserDouban.Name = "webBrowserDouban";
            webBrowserDouban.ScriptErrorsSuppressed = true;
            webBrowserDouban.ScrollBarsEnabled = false;
            webBrowserDouban.Size = new Size(_strictWidth, _strictHeight);
            webBrowserDouban.TabIndex = 1;
            webBrowserDouban.Url = new Uri("", UriKind.Relative);
            webBrowserDouban.WebBrowserShortcutsEnabled = false;
            // toolStripContainer
            toolStripContainer.BottomToolStripPanelVisible = false;
            // toolStripContainer.ContentPanel
            toolStripContainer.ContentPanel.Controls.Add(panelMain);
            toolStripContainer.ContentPanel.Size = new Size(_strictWidth, 162);
            toolStripContainer.Dock = DockStyle.Fill;
            toolStripContainer.LeftToolStripPanelVisible = false;
            toolStripContainer.Location = new Point(0, 0);
            toolStripContainer.Name = "toolStripContainer";
            toolStripContainer.RightToolStripPanelVisible = false;
            toolStripContainer.Size = new Size(_strictWidth, _strictHeight);
            toolStripContainer.TabIndex = 14;
            toolStripContainer.Text = "toolStripContainer";
            // toolStripContainer.TopToolStripPanel
            // Mono's ToolStripPanel takes no transparent colour and throws; it keeps its own there.
            if (Type.GetType("Mono.Runtime") == null)
            {
                toolStripContainer.TopToolStripPanel.BackColor = Color.Transparent;
            }
            toolStripContainer.TopToolStripPanel.Controls.Add(menuStripTop);
            toolStripContainer.TopToolStripPanelVisible = false;
            // menuStripTop
            menuStripTop.BackColor = Color.Transparent;
            menuStripTop.Dock = DockStyle.None;
            menuStripTop.Font = new Font("SimSun", 9F);
            menuStripTop.GripMargin = new Padding(2, 1, 0, 1);
            menuStripTop.Items.AddRange(new ToolStripItem[] { loginToolStripMenuItem, configToolStripMenuItem, toolStripMenuItemPlugins, ShareToolStripMenuItem });
            menuStripTop.Location = new Point(0, 0);
            menuStripTop.Name = "menuStripTop";
            menuStripTop.ShowItemToolTips = true;
            menuStripTop.Size = new Size(_strictWidth, 24);
            menuStripTop.TabIndex = 11;
            menuStripTop.Text = "Menu";
            menuStripTop.Visible = false;
            // loginToolStripMenuItem
            loginToolStripMenuItem.Font = new Font("SimSun", 9F, ((FontStyle.Bold | FontStyle.Underline)));
            loginToolStripMenuItem.ForeColor = SystemColors.ControlText;
            loginToolStripMenuItem.Name = "loginToolStripMenuItem";
            loginToolStripMenuItem.Size = new Size(56, 20);
            loginToolStripMenuItem.Text = "登录中";
            loginToolStripMenuItem.Click += loginToolStripMenuItem_Click;
            // configToolStripMenuItem
            configToolStripMenuItem.Name = "configToolStripMenuItem";
            configToolStripMenuItem.Size = new Size(41, 20);
            configToolStripMenuItem.Text = "设置";
            configToolStripMenuItem.Click += configToolStripMenuItem_Click;
            // toolStripMenuItemPlugins
            toolStripMenuItemPlugins.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripMenuItemPlugins.Name = "toolStripMenuItemPlugins";
            toolStripMenuItemPlugins.Size = new Size(65, 20);
            toolStripMenuItemPlugins.Text = StringResource.PluginManager;
            toolStripMenuItemPlugins.TextImageRelation = TextImageRelation.Overlay;
            // ShareToolStripMenuItem
            ShareToolStripMenuItem.Name = "ShareToolStripMenuItem";
            ShareToolStripMenuItem.Size = new Size(53, 20);
            ShareToolStripMenuItem.Text = StringResource.D_ShareToolStripMenuItem;
            // pictureBoxMenu
            pictureBoxMenu.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            pictureBoxMenu.Cursor = Cursors.Hand;
            pictureBoxMenu.Image = Resources.Menu;
            pictureBoxMenu.Location = new Point(412, 0);
            pictureBoxMenu.Name = "pictureBoxMenu";
            pictureBoxMenu.Size = new Size(8, 8);
            pictureBoxMenu.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxMenu.TabIndex = 12;
            pictureBoxMenu.TabStop = false;
            toolTipMain.SetToolTip(pictureBoxMenu, StringResource.D_pictureBoxMenu_TT);
            pictureBoxMenu.Click += pictureBoxMenu_Click;
            // toolTipMain
            toolTipMain.AutomaticDelay = 150;
            // dockPanel
            dockPanel.BackColor = Color.WhiteSmoke;
            dockPanel.BorderStyle = BorderStyle.FixedSingle;
            dockPanel.DockText = StringResource.Title;
            dockPanel.IconImage = (Image)resources.GetObject("dockPanel.IconImage");
            dockPanel.Location = new Point(0, 0);
            dockPanel.Margin = new Padding(0);
            dockPanel.Name = "dockPanel";
            dockPanel.Size = new Size(63, 30);
            dockPanel.TabIndex = 3;
            dockPanel.Visible = false;
            // DoubanForm
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(_strictWidth, _strictHeight);
            Controls.Add(dockPanel);
            Controls.Add(pictureBoxMenu);
            Controls.Add(toolStripContainer);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = menuStripTop;
            MaximizeBox = false;
            Name = "DoubanForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "豆瓣电台";
            contextMenuStripNotify.ResumeLayout(false);
            panelMain.ResumeLayout(false);
            panelMain.PerformLayout();
            ((ISupportInitialize)pictureBoxMenuBottom).EndInit();
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            toolStripContainer.TopToolStripPanel.PerformLayout();
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            menuStripTop.ResumeLayout(false);
            menuStripTop.PerformLayout();
            ((ISupportInitialize)pictureBoxMenu).EndInit();
            ResumeLayout(false);
        }

        #endregion    

        /// <summary>
        /// 初始化菜单
        /// </summary>
        private void InitialContextMenu()
        {
            // Tracks whether the tray menu is open, for DropdownOpen.
            contextMenuStripNotify.Opened += (sender, e) => _contextMenuStripNotifyOpened = true;
            contextMenuStripNotify.Closed += (sender, e) => _contextMenuStripNotifyOpened = false;
            // Nothing is playing yet at this point, so the song commands start disabled and the
            // control item offers Play.
            toolStripMenuItemDel.Enabled = _isPlaying;
            toolStripMenuItemFav.Enabled = _isPlaying;
            toolStripMenuItemNext.Enabled = _isPlaying;
            toolStripMenuItemControl.Text = _isPlaying ? StringResource.Command_Stop : StringResource.Command_Play;
        }

        #region notifyIcon事件
        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles left clicks only. A click within the double-click time of the previous click is
        /// ignored, so a double click toggles once. With a 500 ms double-click time, clicks at
        /// 10000 and 10300 ms toggle only on the first; because the time is stored either way, a
        /// third click at 10700 is ignored too.
        /// </summary>
        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int clickTime = Environment.TickCount;
                if (clickTime - _previousClick > SystemInformation.DoubleClickTime)
                    ShowHide();
                _previousClick = clickTime;
            }
        }
        #endregion
        /// <summary>
        /// Toggles between hidden and shown from the tray. ShowFromNotify needs the state set to
        /// Normal first, because in any other state it moves the form off-screen again.
        /// </summary>
        private void ShowHide()
        {
            if (_currentState == RadioState.Hide)
            {
                _currentState = RadioState.Normal;
                ShowFromNotify();
            }
            else
            {
                HideToNotify();
            }
        }

        /// <summary>
        /// 隐藏窗体各种外露单元
        /// </summary>
        protected virtual void HideToNotify()
        {
            // Hidden means state Hide plus an off-screen position. Hotkeys are unregistered and
            // registered again under _forLock, so the active set matches the current settings.
            _currentState = RadioState.Hide;
            toolStripMenuItemShow.Text = Resources.DoubanForm_Common_Display;
            // IsTaskbarShow true means the taskbar button is normally shown, so hiding to the tray
            // removes it.
            if (IsTaskbarShow)
            {
                HideTaskBar();
            }
            HideMainWindow();
            if (EnableHotKey)
            {
                lock (_forLock)
                {
                    UnHotkeys();
                    RegHotkeys();
                }
            }
        }

        /// <summary>
        /// 从托盘恢复
        /// </summary>
        protected virtual void ShowFromNotify()
        {
            // The caller sets the state before calling this; only the Normal state ends in a
            // visible, activated window.
            toolStripMenuItemShow.Text = Resources.DoubanForm_Common_Hide;
            if (IsTaskbarShow)
            {
                ShowTaskBar();
            }
            ShowMainWindow();
            // 已经获取信息
            if (_currentSong != Song.DefaultSong)
            {
                // A real song is known, so the play mode and like state are read again 750 ms
                // after the window returns.
                FreshInfo(0.75);
            }
            if (_currentState == RadioState.Normal)
            {
                Activate();
                BringToFront();
            }
            else
            {
                HideMainWindow();
            }
            if (EnableHotKey)
            {
                lock (_forLock)
                {
                    UnHotkeys();
                    RegHotkeys();
                }
            }
        }
        #region Menu Events

        #region 隐藏右键菜单项

        /// <summary>
        /// Rebuilds the history submenu with only the clear item and a separator. AppendHistoryItem
        /// inserts at index 2, right after these two, so the newest entries come first.
        /// </summary>
        private void toolStripMenuItemClear_Click(object sender, EventArgs e)
        {
            _toolStripTracker.Clear();
            this.contextMenuStripNotify.SuspendLayout();
            toolStripMenuItemHistory.DropDownItems.Clear();
            toolStripMenuItemHistory.DropDownItems.Add(toolStripMenuItemClear);
            toolStripMenuItemHistory.DropDownItems.Add(new ToolStripSeparator());
            this.contextMenuStripNotify.ResumeLayout();
            RadioUtility.ReleaseMemory();
        }

        /// <summary>
        /// Each menu command clicks the page at the command's coordinates and then updates the
        /// local state.
        /// </summary>
        private void toolStripMenuItemFav_Click(object sender, EventArgs e)
        {
            ExcuteCommand(CommandFactory.GetCommand(Command.Fav, _currentType));
        }

        private void toolStripMenuItemNext_Click(object sender, EventArgs e)
        {
            ExcuteCommand(CommandFactory.GetCommand(Command.Next, _currentType));
        }

        private void toolStripMenuItemDel_Click(object sender, EventArgs e)
        {
            ExcuteCommand(CommandFactory.GetCommand(Command.Drop, _currentType));
        }

        private void toolStripMenuItemControl_Click(object sender, EventArgs e)
        {
            ExcuteCommand(CommandFactory.GetCommand(Command.Play, _currentType));
        }


        #endregion

        private void toolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            // Marks a real exit, so DoubanForm_Closing does not cancel it.
            _realClose = true;
            this.Close();
        }

        private void toolStripMenuItemShow_Click(object sender, EventArgs e)
        {
            ShowHide();
        }

        /// <summary>
        /// Reopens the tray menu with the search submenu open for the current song, then copies the
        /// song's title.
        /// </summary>
        private void toolStripMenuItemTitle_Click(object sender, EventArgs e)
        {
            contextMenuStripNotify.SuspendLayout();
            toolStripMenuItemSearch.SearchSong = _currentSong;
            contextMenuStripNotify.Show();
            toolStripMenuItemSearch.ShowDropDown();
            contextMenuStripNotify.ResumeLayout();
            CopyInfo(_currentSong.Title);
        }

        private void toolStripMenuItemRefresh_Click(object sender, EventArgs e)
        {
            // Reloads the radio page from its start address.
            webBrowserDouban.Navigate(StaticResources.RadioUrl);
        }

        private void toolStripMenuItemPop_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already flipped Checked. The menu is shown again so it stays open
            // after the toggle.
            NotifyPop = toolStripMenuItemPop.Checked;
            contextMenuStripNotify.Show();
        }

        private void toolStripMenuItemMostTop_Click(object sender, EventArgs e)
        {
            FormTopMost = toolStripMenuItemMostTop.Checked;
            contextMenuStripNotify.Show();
        }

        private void toolStripMenuItemAdvance_Click(object sender, EventArgs e)
        {
            ShowConfig();
        }

        /// <summary>
        /// Keeps one config form at a time; a new one is created only after the previous one has
        /// been disposed.
        /// </summary>
        private void ShowConfig()
        {
            if (_configForm == null || _configForm.IsDisposed)
            {
                _configForm = new ConfigForm
                    {
                        ParentDoubanForm = this,
                    };
            }
            _configForm.Show();
            _configForm.Activate();
            _configForm.BringToFront();
        }

        private void toolStripMenuItemLogin_Click(object sender, EventArgs e)
        {
            // ConfirmLogin returns false when the login dialog is cancelled. Otherwise the window
            // is brought into view so the login page can be seen.
            if (ConfirmLogin())
            {
                if (_currentState == RadioState.Hide)
                {
                    _currentState = RadioState.Normal;
                    ShowFromNotify();
                }
                else if (_currentState == RadioState.Mini)
                {
                    _currentState = RadioState.Normal;
                    ShowMainWindow();
                }
                else
                {
                    Activate();
                }
            }
        }

        private void toolStripMenuItemRestart_Click(object sender, EventArgs e)
        {
            Application.Restart();
        }

        private void toolStripMenuItemGetInfo_Click(object sender, EventArgs e)
        {
            GetSongInfo();
        }

        private void toolStripMenuItemClearCache_Click(object sender, EventArgs e)
        {
            Process.Start("RunDll32.exe", "InetCpl.cpl,ClearMyTracksByProcess 8");
        }

        #region 隐藏界面项目
        /// <summary>
        /// Gives the menu button a fixed grey background.
        /// </summary>
        private void InitialColors()
        {
            var backColor = Color.FromArgb(201, 201, 201);
            pictureBoxMenu.BackColor = backColor;
        }

        private void InitialBottomMenu()
        {
            // Each count label opens the matching list page of the account in the external
            // browser.
            _favLabel.Click += (e, a) => RadioUtility.Browse("http://douban.fm/mine?type=liked");
            _totalLabel.Click += (e, a) => RadioUtility.Browse("http://douban.fm/mine?type=played");
            _delLabel.Click += (e, a) => RadioUtility.Browse("http://douban.fm/mine?type=banned");

            // The labels are wrapped in ToolStripControlHost so that the bottom tool strip can
            // hold them.
            var favHost = new ToolStripControlHost(_favLabel)
                              {
                                  Margin = new Padding(10, 0, 5, 0),
                              };
            var totalHost = new ToolStripControlHost(_totalLabel)
                              {
                                  Margin = new Padding(5, 0, 5, 0),
                              };
            var delHost = new ToolStripControlHost(_delLabel)
                              {
                                  Margin = new Padding(5, 0, 5, 0),
                              };
            toolStripBottom.Items.Add(favHost);
            toolStripBottom.Items.Add(totalHost);
            toolStripBottom.Items.Add(delHost);
        }

        /// <summary>
        /// The new state is saved before it is applied.
        /// </summary>
        private void pictureBoxMenu_Click(object sender, EventArgs e)
        {
            MenuOpen = !MenuOpen;
            ShowTopMenu(MenuOpen);
        }
        /// <summary>
        /// Shows or hides the top menu and resizes the form by the menu's height. With a 24-pixel
        /// menu, showing sets _addtionHeight to 24, adds 24 to Height and reports +24; hiding
        /// resets it to 0, subtracts 24 and reports -24. A second show, or a second hide, in a row
        /// leaves the height alone.
        /// </summary>
        public void ShowTopMenu(bool show)
        {
            toolStripContainer.TopToolStripPanelVisible = show;
            menuStripTop.Visible = show;
            if (show)
            {
                if (_addtionHeight == 0)
                {
                    _addtionHeight = menuStripTop.Height;
                    Height += _addtionHeight;
                    OnHeightChanged(_addtionHeight);
                }
            }
            else
            {
                if (_addtionHeight != 0)
                {
                    _addtionHeight = 0;
                    Height -= menuStripTop.Height;
                    OnHeightChanged(-menuStripTop.Height);
                }
            }
        }
        /// <summary>
        /// Hook for derived forms to adjust their own layout by the reported change in height.
        /// </summary>
        protected virtual void OnHeightChanged(int height)
        {
        }
        private void loginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfirmLogin();
        }

        private void configToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowConfig();
        }

        private void pictureBoxMenuBottom_Click(object sender, EventArgs e)
        {
            BottomMenuOpen = !BottomMenuOpen;
            ShowBottomMenu(BottomMenuOpen);
        }
        /// <summary>
        /// Only the bottom strip's visibility changes; the form's height stays the same.
        /// </summary>
        public void ShowBottomMenu(bool show)
        {
            toolStripBottom.Visible = show;
        }

        #region Script
        /// <summary>
        /// Every new window the page tries to open is cancelled. After GetSongInfo's click, the
        /// popup's address is parsed for album data on a pool thread; any other popup address is
        /// opened in the external browser.
        /// </summary>
        private void axBrowser_NewWindow3(ref object ppDisp, ref bool Cancel, uint dwFlags, string bstrUrlContext, string bstrUrl)
        {
            if (_isFakeClick)
            {
                _isFakeClick = false;
                using (var worker = new BackgroundWorker())
                {
                    // SetInfo fills whichever song is current when the worker runs.
                    worker.DoWork += (sender, e) => e.Result = SetInfo(e.Argument);
                    worker.RunWorkerCompleted += (sender, e) =>
                    {
                        var song = e.Result as Song;
                        if (song != null)
                        {
                            // The UI changes only if the song is still the current one. The parsed
                            // result is tracked even after the song has changed, as long as album
                            // data was found.
                            if (song == _currentSong)
                            {
                                if (song.Album != null)
                                {
                                    SetInfoToolStripItem(true);
                                    SetTitles(string.Format("{0} - {1}", song.Title, song.Album.ArtistString));
                                    string infoBalloon = string.Format("{0} - {1} ({2})", song.Title, song.Album.ArtistString, song.Album.Mark);
                                    toolStripMenuItemSearch.SearchSong = _currentSong;
                                    // Capped because the caption and the tray text hold at most 63
                                    // characters.
                                    if (infoBalloon.Length > _textTitleLength)
                                    {
                                        infoBalloon = infoBalloon.Substring(0, _textTitleLength);
                                    }
                                    Text = infoBalloon;
                                    notifyIcon.Text = infoBalloon;
                                }
                                else
                                {
                                    // No album data was found, so the item shows failure. If the
                                    // song has an ID, Application_Idle is asked to start another
                                    // attempt.
                                    SetInfoToolStripItem(false);
                                    if (!string.IsNullOrEmpty(song.SongID))
                                    {
                                        _getSongInfo = true;
                                    }
                                }
                            }
                            if (song.Album != null)
                            {
                                TrackUpdate(CommandFactory.GetCommand(Command.GetInfo, _currentType), song);
                            }

                        }
                    };
                    worker.RunWorkerAsync(bstrUrl);
                }
            }
            else
            {
                RadioUtility.Browse(bstrUrl);
                RadioUtility.ReleaseMemory();
            }
            // Set on both paths, so the browser never opens a window of its own.
            Cancel = true;
        }

        private void _axBrowser_BeforeNavigate2(object pDisp, ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers, ref bool Cancel)
        {
            // Every navigation starts the loading animation; webBrowserDouban_Navigated hides it
            // again.
            ShowLoading();
            if (URL.ToString().ToLower() == "http://www.douban.com/login")
            {
            }
        }

        /// <summary>
        /// Runs after each page load, but only for pages whose address starts with RadioUrl. For
        /// those it scrolls to a fixed offset, reads the cookie and HTML, and updates the shared
        /// account and the listening counts; any other page disables the login item.
        /// </summary>
        private void webBrowserDouban_DocumentCompleted(Object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            loginToolStripMenuItem.Text = StringResource.Loggin;
            if (e.Url.AbsoluteUri.IndexOf(StaticResources.RadioUrl, StringComparison.Ordinal) == 0)
            {
                // The HTML and cookie are read only once the browser is idle and the document
                // exists.
                if (!webBrowserDouban.IsBusy && webBrowserDouban.ReadyState == WebBrowserReadyState.Complete &&webBrowserDouban.Document != null)
                {
                    if (webBrowserDouban.Document.Window != null)
                    {
                        webBrowserDouban.Document.Window.ScrollTo(440, 160);
                    }
                    var cookie = new DoubanCookie { CookieString = webBrowserDouban.Document.Cookie };
                    string doc;
                    // The shared account object stays locked while the page is parsed and its
                    // fields are updated.
                    lock (_currentAccount)
                    {
                        doc = webBrowserDouban.DocumentText;
                        DoubanAccount newAccout = AccountControl.GetAccount(doc, cookie);
                        // The name and the counts change only when the page shows a logged-in
                        // account; the cookie and the log state are updated in every case.
                        if (newAccout.IsLoged)
                        {
                            if (_currentAccount.Name != newAccout.Name)
                            {
                                _currentAccount.Name = newAccout.Name;
                            }
                            GetListenInfo(doc);
                            SetListenInfo();
                        }
                        _currentAccount.Cookie = newAccout.Cookie;
                        // SetAccountInfo updates the login item only when the state is UnChanged.
                        _currentAccount.LogState = LogState.UnChanged;
                        SetAccountInfo();
                    }
                }
                // Hook for derived forms, raised on every radio page load whether or not the
                // account could be read.
                OnRadioLoaded();
            }
            else
            {
                loginToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// The counts keep their old values when the pattern does not match. Each group is all
        /// digits, so TryParse can fail only on overflow, which stores 0.
        /// </summary>
        private void GetListenInfo(string doc)
        {
            var regex = new Regex(_listenInfoPattern);
            Match match = regex.Match(doc);
            if (match.Success)
            {
                int.TryParse(match.Groups["like"].Value, out _like);
                int.TryParse(match.Groups["total"].Value, out _total);
                int.TryParse(match.Groups["ban"].Value, out _ban);
            }
        }

        /// <summary>
        /// N0 adds group separators and no decimals, so 12345 shows as 12,345 under a culture that
        /// groups digits with commas.
        /// </summary>
        private void SetListenInfo()
        {
            _favLabel.Text = string.Format("加心 {0:N0} 首", _like);
            _totalLabel.Text = string.Format("累积收听 {0:N0} 首", _total);
            _delLabel.Text = string.Format("{0:N0} 首不再播放", _ban);
        }

        protected virtual void OnRadioLoaded()
        {
        }

        /// <summary>
        /// Ends the loading animation. After a logout, the login form page is loaded straight away.
        /// </summary>
        private void webBrowserDouban_Navigated(Object sender, WebBrowserNavigatedEventArgs e)
        {
            HideLoading();
            if (e.Url.AbsolutePath == "/logout")
            {
                webBrowserDouban.Navigate("http://douban.fm/j/misc/login_form");
            }
        }

        #region Document Changed Blow

        /// <summary>
        /// A change of page title is how a new song is noticed. The old song goes to the handlers,
        /// a new Song is built from the title, and the normal filter decides whether it is a real
        /// track. OnExecute(Play) is used here rather than ExcuteCommand because only the local
        /// state has to follow the page; no click is sent.
        /// </summary>
        private void WbDoubanDocumentTitleChanged(object sender, EventArgs e)
        {
            Drop(_currentSong);
            _currentSong = new Song { Title = webBrowserDouban.DocumentTitle };
            // True from the normal filter means the title is not a track. If the form believed it
            // was playing, this toggles it to stopped.
            if (_normalFilter.Filter(ref _currentSong))
            {
                if (_isPlaying)
                {
                    OnExecute(Command.Play);
                }
                // A title other than the default one, arriving while the form is hidden, brings
                // the window back from the tray.
                if (!_currentSong.Title.Contains(Song.DefaultTitle))
                {
                    if (_currentState == RadioState.Hide)
                    {
                        _currentState = RadioState.Normal;
                        ShowFromNotify();
                    }
                }
            }
            else
            {
                // A real track means the page is playing, so a stopped local state is toggled to
                // playing.
                if (!_isPlaying)
                {
                    OnExecute(Command.Play);
                }
                // Counted locally, so the total label advances with each track without a page
                // reload.
                _total++;
                SetListenInfo();
                toolStripMenuItemSearch.KeyWord = _currentSong.Title;
                TrackHistory(_currentSong);
                // After 750 ms the mode and like pixels are read, and then SongFreshed runs the
                // filters, the handlers and the info fetch.
                FreshInfo(0.75, SongFreshed);
            }
            SetTitles(_currentSong.Title);
            RadioUtility.ReleaseMemory();
        }


        /// <summary>
        /// Restarts the dots animation. Every 500 ms a dot is added, and when the text is empty or
        /// longer than 9 characters it resets to the loading text; a 7-character text goes to 8, 9
        /// and 10, then back to 7.
        /// </summary>
        private void ShowLoading()
        {
            labelLoading.Visible = true;
            lock (_forLock)
            {
                if (_loadingTimer != null)
                {
                    // Any old timer is stopped before a new one replaces it, so only one animation
                    // runs at a time.
                    _loadingTimer.Stop();
                    _loadingTimer = null;
                }
                _loadingTimer = new Timer { Interval = 500 };
                _loadingTimer.Tick += (sender, e) =>
                                          {
                                              if (labelLoading.Text.Length == 0 || labelLoading.Text.Length > 9)
                                              {
                                                  labelLoading.Text = _loadingString;
                                              }
                                              else
                                              {
                                                  labelLoading.Text = labelLoading.Text + ".";
                                              }
                                          };
                _loadingTimer.Start();
            }
        }

        /// <summary>
        /// Emptying the text makes the first tick of the next ShowLoading restore the base text.
        /// </summary>
        private void HideLoading()
        {
            labelLoading.Visible = false;
            labelLoading.Text = string.Empty;
            lock (_forLock)
            {
                if (_loadingTimer != null)
                {
                    _loadingTimer.Stop();
                    _loadingTimer = null;
                }
            }
        }

        /// <summary>
        /// The menu title gets the first 18 characters plus "...", with the full title as its
        /// tooltip; the caption, tray text and dock label get at most 63 characters. A 25-character
        /// title shows 18 characters and "..." in the menu and all 25 everywhere else.
        /// </summary>
        private void SetTitles(string title)
        {
            SuspendLayout();
            if (title.Length > _toolTipTitleLength)
            {
                toolStripMenuItemTitle.Text = title.Substring(0, _toolTipTitleLength) + "...";
            }
            else
            {
                toolStripMenuItemTitle.Text = title;
            }
            toolStripMenuItemTitle.ToolTipText = title;
            if (title.Length > _textTitleLength)
            {
                title = title.Substring(0, _textTitleLength);
            }
            Text = title;
            notifyIcon.Text = title;
            SetDockLabel(title);
            ResumeLayout();
        }

        #endregion

        #endregion

        #endregion

        #endregion

        #region Operation

        /// <summary>
        /// Gets album data for the current song by clicking the page so that it opens a popup,
        /// which axBrowser_NewWindow3 then parses. The worker makes at most one click, skipped
        /// while a menu is open, then waits 2.5 s. If the flag is still set after that, no popup
        /// came, so the item shows failure and Application_Idle starts another try.
        /// </summary>
        private void GetSongInfo()
        {
            toolStripMenuItemGetInfo.Text = Resources.DoubanForm_GetSongInfo_InfoGeting;
            toolStripMenuItemGetInfo.Enabled = false;
            using (var worker = new BackgroundWorker())
            {
                worker.DoWork += (sender, e) =>
                                     {
                                         int times = 1;
                                         var song = e.Argument as Song;
                                         // Set before the click so that the popup handler knows to
                                         // parse the popup's address.
                                         _isFakeClick = true;
                                         // The loop stops early if the song changes, playback
                                         // stops or the popup has already consumed the flag.
                                         while (times > 0 && _isFakeClick && song == _currentSong && _isPlaying)
                                         {
                                             if (!DropdownOpen)
                                             {
                                                 // The click and the refresh it schedules touch
                                                 // the form, so they run on the UI thread.
                                                 Invoke(new MethodInvoker(() => ExcuteCommand(new FakeClickCommand(100, 100))));
                                             }
                                             times--;
                                             Thread.Sleep(2500);
                                         }
                                         // The original song is passed back so that the completion
                                         // handler can compare it with the current one.
                                         e.Result = song;
                                     };
                worker.RunWorkerCompleted += (sender, e) =>
                                                 {
                                                     var song = e.Result as Song;
                                                     if (_isPlaying && song == _currentSong)
                                                     {
                                                         if (_isFakeClick)
                                                         {
                                                             _isFakeClick = false;
                                                             SetInfoToolStripItem(false);
                                                             _getSongInfo = true;
                                                         }
                                                     }
                                                 };
                worker.RunWorkerAsync(_currentSong);
            }
        }

        /// <summary>
        /// Parses song data from the popup address into the current song object in place and
        /// returns that object. The caller compares the reference with _currentSong to see whether
        /// the result still applies.
        /// </summary>
        private Song SetInfo(object bstrUrl)
        {
            Song adjustSong = _currentSong;
            Song.SetInfo(bstrUrl.ToString(), adjustSong);
            RadioUtility.ReleaseMemory();
            return adjustSong;
        }

        /// <summary>
        /// Success disables the item because there is nothing left to fetch. Failure enables it for
        /// a manual retry and sets an explanatory tooltip.
        /// </summary>
        private void SetInfoToolStripItem(bool succeed)
        {
            if (succeed)
            {
                toolStripMenuItemGetInfo.Text = Resources.DoubanForm_GetSongInfo_Succeed;
                toolStripMenuItemGetInfo.Enabled = false;
                toolStripMenuItemGetInfo.ToolTipText = string.Empty;
            }
            else
            {
                toolStripMenuItemGetInfo.Text = Resources.DoubanForm_GetSongInfo_Failed;
                toolStripMenuItemGetInfo.Enabled = true;
                toolStripMenuItemGetInfo.ToolTipText = Resources.DoubanForm_GetSongInfo_FailedToolTip;
            }
        }


        /// <summary>
        /// 处理歌曲
        /// </summary>
        /// <param name="song"></param>
        private void Hand(Song song)
        {
            // The handler service runs on a pool thread, off the UI thread.
            using (var worker = new BackgroundWorker())
            {
                worker.DoWork += (sender, e) =>
                                     {
                                         _handlerService.Hand(song);
                                         RadioUtility.ReleaseMemory();
                                     };
                worker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// 处理歌曲
        /// </summary>
        /// <param name="song"></param>
        private void Drop(Song song)
        {
            // Called with the outgoing song on each title change and again when the form closes.
            using (var worker = new BackgroundWorker())
            {
                worker.DoWork += (sender, e) =>
                                     {
                                         _handlerService.Drop(song);
                                         RadioUtility.ReleaseMemory();
                                     };
                worker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// User filters may change the current song through ref. A match skips the track with the
        /// NextW command.
        /// </summary>
        internal bool Filter()
        {
            bool filtered = _filters.Filter(ref _currentSong);
            if (filtered)
            {
                ExcuteCommand(CommandFactory.GetCommand(Command.NextW, _currentType));
            }
            return filtered;
        }

        #region Feedback
        /// <summary>
        /// Shows the current song regardless of the NotifyPop setting; only the string overload
        /// honours that setting.
        /// </summary>
        public void PopInfo()
        {
            if (_currentSong != null) PopInfo(_currentSong);
        }

        /// <summary>
        /// The balloon shows the title and, when album data exists, the artist joined to it by "-".
        /// </summary>
        public void PopInfo(Song song)
        {
            string message = song.Title;
            if (song.Album != null)
            {
                message = string.Format("{0}-{1}", song.Title, song.Album.ArtistString);
            }
            notifyIcon.ShowBalloonTip(1000, StringResource.Title,
                                      message,
                                      ToolTipIcon.Info);
        }

        public void PopInfo(string message)
        {
            if (NotifyPop)
                notifyIcon.ShowBalloonTip(1000, StringResource.Title,
                                          message, ToolTipIcon.Info);
        }

        /// <summary>
        /// Clipboard.SetText throws when another process holds the clipboard, so the copy is tried
        /// up to three times. If all three attempts fail, nothing is copied and no message is
        /// shown.
        /// </summary>
        private void CopyInfo(string info)
        {
            int times = 3;
            while (times > 0)
            {
                try
                {
                    Clipboard.SetText(info);
                    PopInfo(StringResource.Copied);
                    times = 0;
                }
                catch (Exception)
                {
                    times--;
                }
            }
        }
        #endregion

        /// <summary>
        /// A one-shot WinForms timer, so the work runs on the UI thread after the delay; 0.75 gives
        /// 750 ms. It then finds the browser window, reads the mode and like pixels from one device
        /// context, runs each callback with the current song by ref, and disposes itself.
        /// </summary>
        private void FreshInfo(double second, params PostFresh[] postFreshs)
        {
            var timer = new Timer { Interval = (int)(second * 1000) };
            timer.Tick += (sender, e) =>
                              {
                                  timer.Stop();
                                  ConfirmHandler();
                                  // The device context is released right after both pixel reads.
                                  var hdc = RadioUtility.GetDC(_wbHandle);
                                  SetType(hdc);
                                  SetFav(hdc);
                                  RadioUtility.ReleaseDC(_wbHandle, hdc);
                                  if (postFreshs != null)
                                  {
                                      foreach (PostFresh post in postFreshs)
                                      {
                                          post(ref _currentSong);
                                      }
                                  }
                                  timer.Dispose();
                                  timer = null;
                                  RadioUtility.ReleaseMemory();
                              };
            timer.Start();
        }

        /// <summary>
        /// Idea here means the pixel could not decide the mode, so the last known mode is kept;
        /// OnSetType still runs with that mode.
        /// </summary>
        private void SetType(IntPtr hdc)
        {
            RadioType type = CheckType(hdc);
            if (type != RadioType.Idea)
            {
                _currentType = type;
            }
            OnSetType(_currentType);
        }

        private void SetFav(IntPtr hdc)
        {
            _currentSong.FaveState = CheckFav(hdc);
            OnSetFav(_currentSong);
        }

        /// <summary>
        /// Drop is unavailable in Liked mode; in the other modes it follows _isPlaying.
        /// </summary>
        protected virtual void OnSetType(RadioType currentType)
        {
            switch (currentType)
            {
                case RadioType.Mhz:
                    toolStripMenuItemDel.Enabled = _isPlaying;
                    break;
                case RadioType.Liked:
                    toolStripMenuItemDel.Enabled = false;
                    break;
                case RadioType.Idea:
                    toolStripMenuItemDel.Enabled = _isPlaying;
                    break;
            }
        }

        /// <summary>
        /// LikeUnlike means the state could not be read, so neither the tracker nor the dock icon
        /// changes.
        /// </summary>
        protected virtual void OnSetFav(Song song)
        {
            switch (song.FaveState)
            {
                case FavState.Unlike:
                    toolStripMenuItemFav.Text = StringResource.Command_Like;
                    TrackUpdate(CommandFactory.GetCommand(Command.Fav, RadioType.Mhz));
                    dockPanel.IconImage = ImageCache.UnFav;
                    break;
                case FavState.LikeUnlike:
                    toolStripMenuItemFav.Text = StringResource.Command_LikeUnlike;
                    break;
                case FavState.Like:
                    toolStripMenuItemFav.Text = StringResource.Command_Unlike;
                    TrackUpdate(CommandFactory.GetCommand(Command.Fav, RadioType.Mhz));
                    dockPanel.IconImage = ImageCache.Fav;
                    break;
            }
        }

        /// <summary>
        /// Drives the page with a synthetic click at the command's coordinates in the browser's
        /// inner window, then lets OnExecute bring the local state into line. _targetSong records
        /// which song the command was aimed at.
        /// </summary>
        protected void ExcuteCommand(ICommand command)
        {
            _targetSong = _currentSong;
            ConfirmHandler();
            RadioUtility.ControlFlash(_wbHandle, command.X, command.Y);
            OnExecute(command.Command);
        }

        /// <summary>
        /// 执行完成某命令后组织被封装的其他操作
        /// </summary>
        /// <param name="command"></param>
        protected virtual void OnExecute(Command command)
        {
            // Play only toggles the state and the menus. Like commands read the like pixel again
            // after 150 ms. Other commands wait 500 ms and record the command only if the song has
            // changed by then.
            switch (command)
            {
                case Command.Play:
                    _isPlaying = !_isPlaying;
                    // Drop stays disabled in Liked mode, even while playing.
                    toolStripMenuItemDel.Enabled = _isPlaying && _currentType != RadioType.Liked;
                    toolStripMenuItemFav.Enabled = _isPlaying;
                    toolStripMenuItemNext.Enabled = _isPlaying;
                    if (!_isPlaying)
                    {
                        toolStripMenuItemControl.Text = StringResource.Command_Play;
                        PopInfo(StringResource.Command_Stop);
                        TrackPause();
                    }
                    else
                    {
                        toolStripMenuItemControl.Text = StringResource.Command_Stop;
                        PopInfo(StringResource.Command_Play);
                        TrackResume();
                    }
                    break;
                case Command.FavUnFav:
                case Command.Fav:
                    // The like state before the click. The message pops up only if the state read
                    // after 150 ms is different and the song is still the same.
                    var currentFavState = _currentSong.FaveState;
                    FreshInfo(0.15, (ref Song song) =>
                                        {
                                            if (_currentSong == song && _currentSong.FaveState != currentFavState)
                                            {
                                                if (song.FaveState == FavState.Like)
                                                {
                                                    PopInfo(StringResource.Command_Like);
                                                }
                                                else
                                                {
                                                    PopInfo(StringResource.Command_Unlike);
                                                }
                                            }
                                        });
                    break;
                default:
                    // Copied to a local because _targetSong is cleared below, before the delayed
                    // check runs.
                    var targetSong = _targetSong;
                    FreshInfo(0.5, (ref Song song) =>
                                       {
                                           if (targetSong != _currentSong)
                                           {
                                               TrackUpdate(CommandFactory.GetCommand(command, RadioType.Mhz));
                                           }
                                       });
                    break;
            }
            // Cleared at once; the delayed check above compares the song it kept when it was
            // scheduled.
            _targetSong = null;
        }

        internal DoubanAccount CurrentAccount
        {
            get { return _currentAccount; }
        }

        /// <summary>
        /// When logged out, this goes straight to the login page. When logged in, the dialog's OK
        /// logs in again, Yes logs out fully first, and any other result cancels and returns false.
        /// </summary>
        private bool ConfirmLogin()
        {
            if (!_currentAccount.IsLoged)
            {
                Login();
            }
            else
            {
                switch (_loginForm.ShowDialog())
                {
                    case DialogResult.OK:
                        Login();
                        break;
                    case DialogResult.Yes:
                        TotallyLogin();
                        break;
                    default:
                        return false;
                }
            }
            return true;
        }

        private void Login()
        {
            webBrowserDouban.Navigate("http://douban.fm/j/misc/login_form");
        }

        /// <summary>
        /// Logs out with the session token after stripping its quotes, so "\"abc\"" becomes abc.
        /// Without a session it falls back to the login page.
        /// </summary>
        private void TotallyLogin()
        {
            var session = _currentAccount.CurrentSession;
            if (session != null)
            {
                webBrowserDouban.Navigate(string.Format("http://www.douban.com/logout?ck={0}",
                                   session.Replace("\"", "")));
            }
            else
            {
                Login();
            }
        }

        /// <summary>
        /// Writes the account's session and ID as cookies for the radio address into the system
        /// cookie store.
        /// </summary>
        internal void SetCookie()
        {
            RadioUtility.InternetSetCookie(StaticResources.RadioUrl, "ck", _currentAccount.CurrentSession);
            RadioUtility.InternetSetCookie(StaticResources.RadioUrl, "dbcl2", _currentAccount.ID);
        }

        /// <summary>
        /// Acts only once the account state is UnChanged. When logged in, the name is shown, and
        /// the tooltip gets a "*" prefix unless the login used an ID, so "abc" reads "*abc".
        /// </summary>
        private void SetAccountInfo()
        {
            if (_currentAccount.LogState == LogState.UnChanged)
            {
                if (_currentAccount.IsLoged)
                {
                    Trace.WriteLine(_currentAccount.Name);
                    loginToolStripMenuItem.Text = _currentAccount.Name;
                    if (_currentAccount.IsLoginWithID)
                    {
                        loginToolStripMenuItem.ToolTipText = _currentAccount.Name;
                    }
                    else
                    {
                        loginToolStripMenuItem.ToolTipText = string.Format("*{0}", _currentAccount.Name);
                    }
                    loginToolStripMenuItem.Enabled = true;
                }
                else
                {
                    loginToolStripMenuItem.Text = Resources.DoubanForm_GetAccountInfo_UnLogin;
                    loginToolStripMenuItem.ToolTipText = StringResource.AccountInfo_ClickToLogin;
                    loginToolStripMenuItem.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The Contains check keeps an item from being inserted twice or getting a second Click
        /// handler. Index 2 places it after the clear item and the separator.
        /// </summary>
        private void AppendHistoryItem(ToolStripMenuItem historyItem)
        {
            if (!toolStripMenuItemHistory.DropDownItems.Contains(historyItem))
            {
                historyItem.Click += historyItem_Click;
                toolStripMenuItemHistory.DropDownItems.Insert(2, historyItem);
            }
        }

        /// <summary>
        /// The item's Tag must hold a Song. Its title is copied, and the tray menu reopens with
        /// search set to that song.
        /// </summary>
        private void historyItem_Click(object sender, EventArgs e)
        {
            var historyItem = sender as ToolStripMenuItem;
            if (historyItem != null)
            {
                var song = (Song)historyItem.Tag;
                CopyInfo(song.Title);
                toolStripMenuItemSearch.SearchSong = song;
                contextMenuStripNotify.Show();
                toolStripMenuItemSearch.ShowDropDown();
            }
        }

        public RadioState CurrentState
        {
            get { return _currentState; }
        }

        public RadioVersion CurrentVersion
        {
            get { return _currentVersion; }
        }


        /// <summary>
        /// 重写消息体
        /// </summary>
        /// <param name="message"></param>
        protected override void WndProc(ref Message message)
        {
            // A 0x0312 message carries the registered id in WParam. RegHotKey uses the Command
            // value as that id, so WParam maps straight back to a Command.
            switch (message.Msg)
            {
                case 0x0312: //WM_HOTKEY
                    switch (message.WParam.ToInt32())
                    {
                        case (int)Command.Drop:
                        case (int)Command.Next:
                        case (int)Command.Play:
                        case (int)Command.NextW:
                            ExcuteCommand(CommandFactory.GetCommand((Command)message.WParam.ToInt32(), _currentType));
                            break;
                        case (int)Command.Fav:
                            // When a separate unlike hotkey is configured, the like hotkey acts
                            // only on songs not yet liked, so one key only likes and the other
                            // only unlikes. Without one, the like hotkey always acts.
                            if (!DifUnFav
                                || _currentSong.FaveState != FavState.Like)
                                ExcuteCommand(CommandFactory.GetCommand((Command)message.WParam.ToInt32(), _currentType));
                            break;
                        case (int)Command.FavUnFav:
                            // The unlike hotkey acts only on a song that is currently liked.
                            if (_currentSong.FaveState == FavState.Like)
                                ExcuteCommand(CommandFactory.GetCommand((Command)message.WParam.ToInt32(), _currentType));
                            break;
                        case (int)Command.Mhz:
                            if (_currentState == RadioState.Hide)
                            {
                                _currentState = RadioState.Normal;
                                ShowFromNotify();
                            }
                            else
                            {
                                HideToNotify();
                            }
                            break;
                        case (int)Command.Search:
                            DefaultSearch.Search(_currentSong.Title);
                            break;
                        case (int)Command.PopMessage:
                            PopInfo();
                            break;
                        default:
                            // Ids that are not built-in commands belong to hotkeys registered
                            // through the hotkey service.
                            _hotKeyService.Check(message.WParam.ToInt32());
                            break;
                    }
                    break;
                default:
                    break;
            }
            // Every message, hotkey or not, still reaches the base handler.
            base.WndProc(ref message);
        }

        #region DataBase
        /// <summary>
        /// Tracks on a pool thread. The history item is added on the UI thread only while the
        /// tool-strip tracker is registered, which the RecordHistory setter controls.
        /// </summary>
        private void TrackHistory(Song song)
        {
            using (var worker = new BackgroundWorker())
            {
                worker.DoWork += (sender, e) => _trackerService.Track(song);
                worker.RunWorkerCompleted += (sender, e) =>
                                                 {
                                                     if (_trackerService.Trackers.ContainsKey(_toolStripTracker.Name))
                                                     {
                                                         AppendHistoryItem(_toolStripTracker.CurrentHistoryItem);
                                                     }
                                                 };
                worker.RunWorkerAsync();
            }
        }

        private void TrackUpdate(ICommand command)
        {
            _trackerService.TrackUpdate(command, _currentSong);
        }
        internal void TrackUpdate(ICommand command, Song song)
        {
            _trackerService.TrackUpdate(command, song);
        }
        private void TrackStop()
        {
            _trackerService.Stop();
        }

        private void TrackPause()
        {
            _trackerService.Pause();
        }

        private void TrackResume()
        {
            _trackerService.Resume();
        }
        #endregion

        /// <summary>
        /// The current position is saved only when the form is not already at the hide point, so
        /// hiding twice keeps the real position.
        /// </summary>
        private void HideMainWindow()
        {
            if (Location != _hidePoint)
            {
                _originalLocation = Location;
            }
            Location = _hidePoint;
        }

        /// <summary>
        /// Also re-applies the top-most setting, which minimising turns off.
        /// </summary>
        private void ShowMainWindow()
        {
            Location = _originalLocation;
            TopMost = FormTopMost;
        }

        #region 窗体停靠操作
        /// <summary>
        /// Starts disabled; the FormTopMost setter starts and stops it.
        /// </summary>
        private void InitialDock()
        {
            _dockTimer = new Timer { Enabled = false, Interval = 1500 };
            _dockTimer.Tick += DockTimerAutoHide_Tick;
        }

        private void SetDockLabel(string text)
        {
            dockPanel.DockText = text;
            dockPanel.UpdateDockLayout();
        }
        private void DockTimerAutoHide_Tick(object sender, EventArgs e)
        {
            FormAutoDock.SideHideOrShow(this, _dockTimer);
        }

        /// <summary>
        /// Places the dock panel on the form's inner side: when docked at the left edge it sits on
        /// the right, at the right edge on the left, and at the top along the bottom. The border is
        /// removed while docked and restored when undocked. Each case acts only when the panel's
        /// visibility changes, so repeated calls do nothing.
        /// </summary>
        public void OnDock(DockType dockType)
        {
            switch (dockType)
            {
                case DockType.None:
                    if (dockPanel.Visible)
                    {
                        dockPanel.Visible = false;
                        FormBorderStyle = FormBorderStyle.FixedSingle;
                    }
                    break;
                case DockType.Left:
                    if (!dockPanel.Visible)
                    {
                        dockPanel.Dock = DockStyle.Right;
                        dockPanel.Width = FormAutoDock.DockSide;
                        dockPanel.Height = Height;
                        dockPanel.UpdateDockLayout();
                        dockPanel.Visible = true;
                        FormBorderStyle = FormBorderStyle.None;
                    }
                    break;
                case DockType.Right:
                    if (!dockPanel.Visible)
                    {
                        dockPanel.Dock = DockStyle.Left;
                        dockPanel.Width = FormAutoDock.DockSide;
                        dockPanel.Height = Height;
                        dockPanel.UpdateDockLayout();
                        dockPanel.Visible = true;
                        FormBorderStyle = FormBorderStyle.None;
                    }
                    break;
                case DockType.Top:
                    if (!dockPanel.Visible)
                    {
                        dockPanel.Dock = DockStyle.Bottom;
                        dockPanel.Width = Width;
                        dockPanel.Height = FormAutoDock.DockTop;
                        dockPanel.UpdateDockLayout();
                        dockPanel.Visible = true;
                        FormBorderStyle = FormBorderStyle.None;
                    }
                    break;
            }
        }
        #endregion
        /// <summary>
        /// True while either the top menu or the tray menu has a drop-down open.
        /// </summary>
        public bool DropdownOpen
        {
            get
            {
                return _menuStripTopOpened || _contextMenuStripNotifyOpened;
            }
        }

        /// <summary>
        /// The current song is liked through the normal page click, and refreshedFav runs 200 ms
        /// later. Any other song needs a login and a song ID: ID logins send the request directly
        /// with the stored cookie, other logins go through a hidden browser. Otherwise nothing
        /// happens.
        /// </summary>
        public void MakeFav(Song song, PostFresh refreshedFav)
        {
            if (song.Equals(_currentSong))
            {
                Execute((int)Command.Fav);
                if(refreshedFav!=null)
                {
                    FreshInfo(0.2, refreshedFav);
                }
            }
            else if (_currentAccount.IsLoged && !string.IsNullOrEmpty(song.SongID))
            {
                if (_currentAccount.IsLoginWithID)
                {
                    MakeFaveWithWebWorker(song, refreshedFav);
                }
                else
                {
                    MakeFaveWithWebBrowser(song, refreshedFav);
                }
            }
        }

        /// <summary>
        /// {0} takes the song ID and {1} the action. Callers pass "y" for a song that is now
        /// unliked and "n" for one that is liked.
        /// </summary>
        private const string _favUrlForGet = "http://douban.fm/j/song/{0}/interest?action={1}&ck=CK_PLACEHOLDER";
        private const string _favUrlForPost = "http://douban.fm/j/song/{0}/interest";

        /// <summary>
        /// LikeUnlike returns before any request is sent and before RefreshFave runs. RefreshFave
        /// flips the stored state after the request has been sent.
        /// </summary>
        private void MakeFaveWithWebWorker(Song song, PostFresh refreshedFav)
        {
            IWebWorker webWorker = new DoubanWebWorker();
            switch (song.FaveState)
            {
                case FavState.Unlike:
                    webWorker.AchieveResponse(string.Format(_favUrlForGet, song.SongID, "y"),
                                              null, _currentAccount.Cookie.CookieString, false, RequestMethod.GET);
                    break;
                case FavState.LikeUnlike:
                    // With the like state unknown no request is sent, so nothing is marked.
                    return;
                case FavState.Like:
                    webWorker.AchieveResponse(string.Format(_favUrlForGet, song.SongID, "n"),
                                              null, _currentAccount.Cookie.CookieString, false, RequestMethod.GET);
                    break;
            }

            RefreshFave(song, refreshedFav);
        }

        private void MakeFaveWithWebBrowser(Song song, PostFresh refreshedFav)
        {
            var favBrowser = new WebBrowser
                                 {
                                     ScriptErrorsSuppressed = false,
                                     Visible = false,
                                 };
            favBrowser.DocumentCompleted += (dSender, dE) =>
                                                {
                                                    // The hidden browser is disposed once its page has
                                                    // loaded. If the state is neither Like nor Unlike it
                                                    // never navigates, and is disposed at once below.
                                                    favBrowser.Dispose();
                                                    RefreshFave(song, refreshedFav);
                                                };
            // Like sends "n" and Unlike sends "y"; RefreshFave runs only after the hidden page has
            // loaded.
            switch (song.FaveState)
            {
                case FavState.Like:
                    favBrowser.Navigate(string.Format(_favUrlForGet, song.SongID, "n"));
                    break;
                case FavState.Unlike:
                    favBrowser.Navigate(string.Format(_favUrlForGet, song.SongID, "y"));
                    break;
                default:
                    favBrowser.Dispose();
                    break;
            }
        }

        /// <summary>
        /// Flips the stored state: Like becomes Unlike, and anything else becomes Like. It then
        /// tracks the change, runs the callback and pops up a message with the command text before
        /// the title.
        /// </summary>
        private void RefreshFave(Song song, PostFresh refreshedFav)
        {
            song.FaveState = song.FaveState == FavState.Like ? FavState.Unlike : FavState.Like;
            TrackUpdate(CommandFactory.GetCommand(Command.Fav, RadioType.Mhz), song);
            RadioUtility.ReleaseMemory();
            if (refreshedFav != null)
            {
                refreshedFav(ref song);
            }
            PopInfo(song.FaveState == FavState.Like
                ? string.Format("{1}：{0}", song.Title, StringResource.Command_Like)
                : string.Format("{1}：{0}", song.Title, StringResource.Command_Unlike));
        }

        /// <summary>
        /// With CloseOption 0 the dialog decides: OK closes, Yes hides to the tray, anything else
        /// keeps the window open. When ConfirmResult is set, OK stores option 1 and Yes stores
        /// option 2, so later closes skip the dialog. Option 1 always closes and option 2 always
        /// hides.
        /// </summary>
        private void DoubanForm_Closing(object sender, CancelEventArgs e)
        {
            if (!_realClose)
            {
                switch (_settings.CloseOption)
                {
                    case 0:
                        var result = _closingForm.ShowDialog();
                        switch (result)
                        {
                            case DialogResult.OK:
                                break;
                            case DialogResult.Yes:
                                e.Cancel = true;
                                HideToNotify();
                                break;
                            default:
                                e.Cancel = true;
                                break;
                        }
                        if (_closingForm.ConfirmResult)
                        {
                            switch (result)
                            {
                                case DialogResult.OK:
                                    _settings.CloseOption = 1;
                                    break;
                                case DialogResult.Yes:
                                    _settings.CloseOption = 2;
                                    break;
                            }
                            _settings.Save();
                        }
                        break;
                    case 1:
                        break;
                    case 2:
                        e.Cancel = true;
                        HideToNotify();
                        break;
                }
            }
        }

        /// <summary>
        /// Runs the queued info fetch when the application is idle. The flag is cleared first, so
        /// each request starts exactly one fetch.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            if (_getSongInfo)
            {
                _getSongInfo = false;
                GetSongInfo();
            }
        }


        private void DoubanForm_Activated(object sender, EventArgs e)
        {
            if (_activeshow)
            {
                _activeshow = false;
            }
        }

        /// <summary>
        /// Reactivates the form once after a restore from Mini while top-most.
        /// </summary>
        private void DoubanForm_Deactivate(object sender, EventArgs e)
        {
            if (_reactive)
            {
                _reactive = false;
                _reactiveTimer.Start();
            }
        }

        /// <summary>
        /// F5 reloads the radio start page rather than refreshing the current page.
        /// </summary>
        private void webBrowserDouban_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                webBrowserDouban.Navigate(StaticResources.RadioUrl);
            }
        }

        private void menuStripTop_DropDownOpened(object sender, EventArgs e)
        {
            _menuStripTopOpened = true;
        }

        private void menuStripTop_DropDownClosed(object sender, EventArgs e)
        {
            _menuStripTopOpened = false;
        }

        /// <summary>
        /// 歌曲信息已抓取
        /// </summary>
        /// <param name="song">使用ref,保证不会出错</param>
        private void SongFreshed(ref Song song)
        {
            // Runs 750 ms after a title change. Only if the song is still current and no user
            // filter skipped it does the title pop up and the handlers run; the info is then
            // fetched on idle or offered on the menu, depending on GetInfo.
            if (_currentSong == song)
            {
                if (!Filter())
                {
                    PopInfo(_currentSong.Title);
                    Hand(_currentSong);
                    if (GetInfo)
                    {
                        _getSongInfo = true;
                    }
                    else
                    {
                        toolStripMenuItemGetInfo.Text = StringResource.SongInfo_UnGot;
                        toolStripMenuItemGetInfo.ToolTipText = Resources.DoubanForm_GetSongInfo_FailedToolTip;
                        toolStripMenuItemGetInfo.Enabled = true;
                    }
                }
            }
        }

        #region 窗体形变
        /// <summary>
        /// Intercepts minimising. From Normal, top-most is turned off, the window state goes back
        /// to Normal and the form moves off-screen, ending in Mini. From Mini, the form is
        /// restored. The Switch states cover the nested SizeChanged that setting WindowState
        /// raises, because neither branch matches them.
        /// </summary>
        private void Main_SizeChanged(object sender, EventArgs e)
        {
            switch (WindowState)
            {
                case FormWindowState.Minimized:
                    if (_currentState == RadioState.Mini)
                    {
                        _currentState = RadioState.SwitchNormal;
                        WindowState = FormWindowState.Normal;
                        ShowMainWindow();
                        _currentState = RadioState.Normal;
                        // A top-most window restored here is reactivated once after it is next
                        // deactivated.
                        _reactive = TopMost;
                    }
                    else if (_currentState == RadioState.Normal)
                    {
                        TopMost = false;
                        _currentState = RadioState.SwitchMini;
                        WindowState = FormWindowState.Normal;
                        HideMainWindow();
                        _currentState = RadioState.Mini;
                    }
                    break;
                case FormWindowState.Normal:
                    break;
                case FormWindowState.Maximized:
                    break;
            }
        }
        #endregion

        #region 窗体来去
        /// <summary>
        /// Shrinks the form by any extra size the browser took beyond the strict size; a browser
        /// 200 pixels high is cut to 186 and the form loses 14 pixels. Hotkey registration, the
        /// optional hide to the tray and the first page load follow.
        /// </summary>
        private void Main_Shown(object sender, EventArgs e)
        {
            if (webBrowserDouban.Height > _strictHeight)
            {
                Height -= webBrowserDouban.Height - _strictHeight;
                webBrowserDouban.Height = _strictHeight;
            }
            if(webBrowserDouban.Width > _strictWidth)
            {
                Width -= webBrowserDouban.Width - _strictWidth;
                webBrowserDouban.Width = _strictWidth;
            }
            if (EnableHotKey)
            {
                RegHotkeys();
            }
            if (AutoMin)
            {
                HideToNotify();
            }
            Navigate();
            OnDisplayed();
        }

        private void Navigate()
        {
            webBrowserDouban.Navigate(StaticResources.RadioUrl);
        }

        /// <summary>
        /// Shutdown order: idle handler removed, hotkeys released, position saved, current song
        /// dropped, tracker stopped, then the derived hook.
        /// </summary>
        private void Main_Closed(object sender, EventArgs e)
        {
            Application.Idle -= Application_Idle;
            UnHotkeys();
            SavePosition();
            Drop(_currentSong);
            TrackStop();
            OnClosed();
            // The tray icon goes before the form is disposed; Mono hangs on disposing a shown one.
            notifyIcon.Visible = false;
        }

        /// <summary>
        /// Turning Visible off and on makes the tray icon be added again once the form is shown.
        /// </summary>
        protected virtual void OnDisplayed()
        {
            notifyIcon.Visible = false;
            notifyIcon.Visible = true;
        }

        protected virtual void OnClosed()
        {
        }

        /// <summary>
        /// A saved (0,0) means nothing was saved, so the centred start position stays. Otherwise
        /// each axis is kept inside the primary work area: with a 1280-wide area and a 426-wide
        /// form, X 1000 gives Left 854 and X -1 gives Left 0.
        /// </summary>
        private void SetPosition()
        {
            var point = _settings.Position;
            if (point.X != 0 || point.Y != 0)
            {
                StartPosition = FormStartPosition.Manual;
                if (point.X > 0 && point.X + Width < Screen.PrimaryScreen.WorkingArea.Width)
                {
                    Left = point.X;
                }
                else if (point.X < 0)
                {
                    Left = 0;
                }
                else if (point.X + Width >= Screen.PrimaryScreen.WorkingArea.Width)
                {
                    Left = Screen.PrimaryScreen.WorkingArea.Width - Width;
                }

                if (point.Y > 0 && point.Y + Height < Screen.PrimaryScreen.WorkingArea.Height)
                {
                    Top = point.Y;
                }
                else if (point.Y < 0)
                {
                    Top = 0;
                }
                else if (point.Y + Height >= Screen.PrimaryScreen.WorkingArea.Height)
                {
                    Top = Screen.PrimaryScreen.WorkingArea.Height - Height;
                }
            }
        }

        /// <summary>
        /// Stores the on-screen position, or the pre-hide position when the state is not Normal. A
        /// zero X is stored as -1 (otherwise a zero Y is), so the point never reads as (0,0), which
        /// SetPosition ignores; SetPosition then clamps the -1 back to 0.
        /// </summary>
        private void SavePosition()
        {
            Point point;
            if (_currentState == RadioState.Normal)
            {
                point = new Point(Left, Top);
            }
            else
            {
                point = _originalLocation;
            }
            if (point.X == 0)
            {
                point.X = -1;
            }
            else if (point.Y == 0)
            {
                point.Y = -1;
            }
            _settings.Position = point;
            _settings.Save();
        }
        #endregion

        #endregion

        #region HotKey

        /// <summary>
        /// True when a hotkey string is stored for the unlike command.
        /// </summary>
        private bool DifUnFav
        {
            get
            {
                ICommand command = CommandFactory.GetCommand(Command.FavUnFav, RadioType.Mhz);
                return !string.IsNullOrEmpty(StaticResources.SettingManager.GetString(command.ID));
            }
        }

        /// <summary>
        /// Registers each built-in command that has a hotkey string in the settings, then the
        /// service's hotkeys with the current handle. Callers unregister first, because this method
        /// clears _hkCommands.
        /// </summary>
        internal void RegHotkeys()
        {
            _hkCommands.Clear();
            _commands = new Dictionary<Command, ToolStripMenuItem>
                                {
                                    {Command.Play, toolStripMenuItemControl},
                                    {Command.Fav, toolStripMenuItemFav},
                                    {Command.FavUnFav, null},
                                    {Command.Next, toolStripMenuItemNext},
                                    {Command.Drop, toolStripMenuItemDel},
                                    {Command.Search, null},
                                    {Command.Mhz, toolStripMenuItemShow},
                                    {Command.PopMessage, null},
                                };
            foreach (Command comm in _commands.Keys)
            {
                ICommand command = CommandFactory.GetCommand(comm, RadioType.Mhz);
                if (!string.IsNullOrEmpty(StaticResources.SettingManager.GetString(command.ID)))
                {
                    RegHotKey(StaticResources.SettingManager.GetString(command.ID), comm, _commands[comm]);
                }
            }
            _hotKeyService.Handle = Handle;
            _hotKeyService.RegAll();
        }

        /// <summary>
        /// A failed registration is left out of _hkCommands, and its menu item shows no shortcut.
        /// </summary>
        private void RegHotKey(string hotKey, Command command, ToolStripMenuItem item)
        {
            if (HotKey.RegisterHotKey(Handle, hotKey, (int)command))
            {
                if (item != null)
                {
                    if (item.ShortcutKeyDisplayString != hotKey)
                    {
                        item.ShortcutKeyDisplayString = hotKey;
                    }
                    item.ShowShortcutKeys = true;
                }
                _hkCommands.Add(command);
            }
        }

        /// <summary>
        /// _hkCommands is not cleared here; RegHotkeys clears it before registering again.
        /// </summary>
        internal void UnHotkeys()
        {
            foreach (Command command in _hkCommands)
            {
                UnHotKey(command, _commands[command]);
            }
            _hotKeyService.Handle = Handle;
            _hotKeyService.RemoveAll();
        }

        private void UnHotKey(Command command, ToolStripMenuItem item)
        {
            if (item != null)
            {
                item.ShowShortcutKeys = false;
            }
            HotKey.UnregisterHotKey(Handle, (int)command);
        }

        #endregion

        /// <summary>
        /// Created before InitializeComponent with a zero handle; ConfirmHandler later gives it the
        /// browser's inner window. The clicks it reports go to RedirectClick.
        /// </summary>
        private void InitialMessageFilter()
        {
            _msgFilter = new MessageFilter(_wbHandle)
            {
                FilterClick = RedirectClick
            };
            Application.AddMessageFilter(_msgFilter);
        }

        /// <summary>
        /// Mirrors a real click on the page into the local state without sending another click.
        /// While playing, the row y 125 to 165 holds like at x 245 to 285, drop at 300 to 340 (not
        /// in Liked mode) and next at 350 to 390, and y 55 to 95 with x 180 to 370 toggles play.
        /// While stopped, any click inside the page toggles play. A click at (260, 150) runs Fav.
        /// The method always returns false.
        /// </summary>
        public bool RedirectClick(int x, int y)
        {
            ConfirmHandler();
            var dc = RadioUtility.GetDC(_wbHandle);
            RadioType type = _currentType;
            RadioUtility.ReleaseDC(_wbHandle, dc);
            if (_isPlaying)
            {
                _currentType = type;
                if (y <= 165 && y >= 125)
                {
                    _targetSong = _currentSong;
                    if (x <= 285 && x >= 245)
                    {
                        OnExecute(Command.Fav);
                    }
                    if (x <= 340 && x >= 300)
                    {
                        if (_currentType != RadioType.Liked) OnExecute(Command.Drop);
                    }
                    if (x <= 390 && x >= 350)
                    {
                        OnExecute(Command.Next);
                    }
                }
                else if (y >= 55 && y <= 95 && x >= 180 && x <= 370)
                {
                    OnExecute(Command.Play);
                }
            }
            else
            {
                if (x > 0 && x <= _strictWidth && y > 0 && y <= 190)
                {
                    OnExecute(Command.Play);
                }
            }
            return false;
        }

        #region RadioService
        #region 页面状态监测

        /// <summary>
        /// Looks up the child window of class Internet Explorer_Server under the browser and hands
        /// it to the message filter. While no such window is found the handle stays zero, and the
        /// next call tries again.
        /// </summary>
        private void ConfirmHandler()
        {
            if (_wbHandle == IntPtr.Zero)
            {
                _wbHandle = RadioUtility.GetHandler(webBrowserDouban.Handle, "Internet Explorer_Server");
                _msgFilter.Handler = _wbHandle;
            }
        }

        /// <summary>
        /// Reads the pixel at (267, 147). Alpha 255, or no device context, gives LikeUnlike.
        /// Otherwise a red-blue gap over 100 means Like: R 230 and B 60 differ by 170 and give
        /// Like, while R and B both at 120 give Unlike.
        /// </summary>
        private static FavState CheckFav(IntPtr hdc)
        {
            if (hdc != IntPtr.Zero)
            {
                int argb = RadioUtility.GetPixel(hdc, 267, 147);
                var color = Color.FromArgb(argb);
                if (color.A == 255)
                {
                    return FavState.LikeUnlike;
                }
                if (Math.Abs(color.R - color.B) > 100)
                {
                    return FavState.Like;
                }
                return FavState.Unlike;
            }
            return FavState.LikeUnlike;
        }

        /// <summary>
        /// Reads the pixel at (330, 145). Alpha 255, or no device context, gives Idea, which
        /// SetType treats as unknown. Otherwise a blue value under 150 means Mhz, so B 90 gives Mhz
        /// and B 200 gives Liked.
        /// </summary>
        private RadioType CheckType(IntPtr hdc)
        {
            if (hdc != IntPtr.Zero)
            {
                int argb = RadioUtility.GetPixel(hdc, 330, 145);
                var color = Color.FromArgb(argb);
                if (color.A == 255)
                {
                    return RadioType.Idea;
                }
                if (color.B < 150)
                {
                    return RadioType.Mhz;
                }
                return RadioType.Liked;
            }
            return RadioType.Idea;
        }
        #endregion
        /// <summary>
        /// 初始化界面状态（最大、paused、暂停）
        /// </summary>
        private void InitializeMiniNormal()
        {
            // Hooks the minimise interception and the reactivation timer; the timer stops itself
            // before activating, so it fires once per start.
            SizeChanged += Main_SizeChanged;
            Activated += DoubanForm_Activated;
            Deactivate += DoubanForm_Deactivate;
            _reactiveTimer.Tick += (senderT, eT) =>
                                       {
                                           _reactiveTimer.Stop();
                                           Activate();
                                       };
        }

        #endregion

        /// <summary>
        /// The message filter comes first because ConfirmHandler writes to it. The designer
        /// controls must exist before any event is hooked and before InitializeForm uses them.
        /// </summary>
        public DoubanForm()
        {
            InitialMessageFilter();
            InitializeComponent();
            Shown += Main_Shown;
            Closing += DoubanForm_Closing;
            Closed += Main_Closed;
            InitializeMiniNormal();
            InitializeForm();
            Application.Idle += Application_Idle;
        }

        private void InitializeForm()
        {
            // The order matters: the position uses the designer size, InitialControls creates the
            // dock timer, InitialServices creates the tracker, and InitialProperties uses both.
            SetPosition();
            InitialFields();
            InitialControls();
            InitialServices();
            InitialProperties();
        }

        /// <summary>
        /// 初始化控件：停靠、菜单、颜色、底部信息栏与页面事件
        /// </summary>
        protected virtual void InitialControls()
        {
            // The dock timer is created first, because the FormTopMost setter called from
            // InitialProperties starts it.
            InitialDock();
            InitialContextMenu();
            InitialColors();
            InitialBottomMenu();
            webBrowserDouban.DocumentTitleChanged += WbDoubanDocumentTitleChanged;
            webBrowserDouban.DocumentCompleted += webBrowserDouban_DocumentCompleted;
            webBrowserDouban.Navigated += webBrowserDouban_Navigated;
            webBrowserDouban.PreviewKeyDown += webBrowserDouban_PreviewKeyDown;
            // IE hands its browser object on once the page has navigated; before that, and where
            // there is no IE, the control has none to give.
            webBrowserDouban.Navigated += (sender, e) =>
                                              {
                                                  // The COM object exists only after a navigation, so
                                                  // it is taken on the first Navigated event and its
                                                  // events are hooked once.
                                                  if (_axBrowser == null)
                                                  {
                                                      _axBrowser = (SHDocVw.WebBrowser)webBrowserDouban.ActiveXInstance;
                                                      _axBrowser.NewWindow3 += axBrowser_NewWindow3;
                                                      _axBrowser.BeforeNavigate2 += _axBrowser_BeforeNavigate2;
                                                  }
                                              };
            // Each top-menu item reports when its drop-down opens and closes, for DropdownOpen.
            foreach (ToolStripMenuItem item in menuStripTop.Items)
            {
                item.DropDownOpened += menuStripTop_DropDownOpened;
                item.DropDownClosed += menuStripTop_DropDownClosed;
            }
            // Gives the search menu a reference to this form.
            toolStripMenuItemSearch.MainApplication = this;
        }

        #region update version
        /// <summary>
        /// Hook for derived forms; it runs before the controls and services are set up.
        /// </summary>
        protected virtual void InitialFields()
        {
        }

        /// <summary>
        /// 在线检查完成后的回调
        /// </summary>
        /// <param name="newVersion"></param>
        private void VersionCheckEnd(RadioVersion newVersion)
        {
            // A newer version prompts the user, and Yes opens the download page with the current
            // version's code and mark in the query. Otherwise the current version is marked as the
            // latest.
            if (newVersion.IsNewer(_currentVersion))
            {
                var result = MessageBox.Show(string.Format(StringResource.Message_UpdateAlert, Environment.NewLine + newVersion.VersionDes), StringResource.Message_NewVersion, 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (result == DialogResult.Yes)
                {
                    RadioUtility.Browse(string.Format("{0}?s=download&v={1}&t={2}", 
                        newVersion.DownloadUrl, CurrentVersion.VersionCode, CurrentVersion.VersionMark));
                }
            }
            else
            {
                _currentVersion.IsLatest = true;
            }
        }
        #endregion

        #endregion
    }
}
