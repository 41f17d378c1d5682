/*
 * Drives the radio's main form through whole user jobs: startup, reading the account page, handing
 * songs on, player commands, search, liking, history, the tray, docking, closing, settings,
 * plugins, the version check, login and the taskbar. Each test builds the form with NewForm or new
 * Main and reaches private fields and methods by name through the Get, Set and Call helpers of
 * TestSupport. Every test closes its form in finally, so a failed assertion leaves no window
 * behind. Requests to the web go to a local ProxyServer whose address is put in the static
 * AbstractWebWorker.Proxy and emptied afterwards, so no later test talks to it. Modal dialogs are
 * answered with Answer, which runs its first lambda and hands the dialog that opens to the second.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using Garbetix.Common.PluginFramework;
using Garbetix.Douban.Radio.Assist;
using Garbetix.Douban.Radio.BaseForm;
using Garbetix.Douban.Radio.BaseForm.CustomControls;
using Garbetix.Douban.Radio.Handler;
using Garbetix.Douban.Radio.Search;
using Garbetix.Douban.Radio.Tracker;
using Garbetix.Utility.WebWorker;
using Microsoft.WindowsAPICodePack.Taskbar;
using Xunit;
using static Garbetix.Douban.Radio.Tests.TestSupport;

namespace Garbetix.Douban.Radio.Tests
{
    /// <summary>
    /// One test a job of the program, through the main form as Program builds it.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Search engine that only records the keywords it is given; a song search records the
        /// song's title, so a test can read back what the menu or a hotkey searched for.
        /// </summary>
        private class RecordingSearch : ISearch
        {
            public readonly List<string> Keywords = new List<string>();
            /// <summary>
            /// The Search test finds this engine's menu item by this name.
            /// </summary>
            public string Name { get { return "记录"; } }
            public void Search(string keyword) { Keywords.Add(keyword); }
            public void Search(Song song) { Keywords.Add(song.Title); }
        }

        /// <summary>
        /// Handler that records each Hand and Drop as text. Each write locks the list because the
        /// test does not read it right after the call but waits on its count with Pump.
        /// </summary>
        private class RecordingHandler : IHandler
        {
            public readonly List<string> Calls = new List<string>();
            public string Name { get { return "Recorder"; } }
            public void Hand(Song song) { lock (Calls) Calls.Add("Hand " + song.Title); }
            public void Drop(Song song) { lock (Calls) Calls.Add("Drop " + song.Title); }
        }

        [Fact]
        public void Start_ShowsTheWindowTheTrayAndTheSavedSettings()
        {
            // The settings are reset and saved before Main is built, so its constructor reads
            // exactly these values: OnTop must come out as TopMost, and MenuOpen must give a
            // client height above 186.
            StaticResources.Settings.Reset();
            StaticResources.Settings.OnTop = true;
            StaticResources.Settings.MenuOpen = true;
            StaticResources.Settings.Save();
            var form = new Main();
            try
            {
                Assert.Equal(420, form.ClientSize.Width);
                Assert.True(form.ClientSize.Height > 186);
                Assert.Equal(StringResource.Loading, Get<Label>(form, "labelLoading").Text);
                Assert.True(Get<NotifyIcon>(form, "notifyIcon").Visible);
                Assert.NotNull(Get<NotifyIcon>(form, "notifyIcon").Icon);
                Assert.True(form.TopMost);
                // The dock timer is expected to run from startup, with no user action needed.
                Assert.True(Get<System.Windows.Forms.Timer>(form, "_dockTimer").Enabled);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void PageLoaded_GivesTheAccountAndTheListeningCounts()
        {
            // A small page holding the greeting heading and the liked, total and banned counters,
            // each number in a span of class v inside an em with that id.
            const string page = "<h1>欢迎，小明</h1>" +
                "<em id=\"liked\" class=\"n\"><span class=\"v\">12345</span></em>" +
                "<em id=\"total\" class=\"n\"><span class=\"v\">678</span></em>" +
                "<em id=\"banned\" class=\"n\"><span class=\"v\">9</span></em>";
            // The cookie carries a ck value, and that is what makes the account count as logged
            // in; the name is read from the heading after the comma.
            DoubanAccount account = AccountControl.GetAccount(page, new DoubanCookie { CookieString = "ck=\"abc\"; bid=x" });
            Assert.True(account.IsLoged);
            Assert.Equal("小明", account.Name);

            var form = NewForm();
            try
            {
                // GetListenInfo reads the three counts from the page and SetListenInfo writes them
                // to the labels; 12345 comes back grouped as 12,345.
                Call(form, "GetListenInfo", page);
                Call(form, "SetListenInfo");
                Assert.Equal("加心 12,345 首", Get<LinkLabel>(form, "_favLabel").Text);
                Assert.Equal("累积收听 678 首", Get<LinkLabel>(form, "_totalLabel").Text);
                Assert.Equal("9 首不再播放", Get<LinkLabel>(form, "_delLabel").Text);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void NewSong_IsHandedOnAndQueuedForItsInfo_AndAPlaceholderTitleDropsIt()
        {
            var form = NewForm();
            try
            {
                var handler = new RecordingHandler();
                ((IHandlerService)form.GetService(typeof(IHandlerService))).AddHandler(handler);
                // No page is loaded to start playback, so the playing flag and the current song
                // are set directly.
                Set(form, "_isPlaying", true);
                var song = new Song { Title = "Yesterday" };
                Set(form, "_currentSong", song);
                var args = new object[] { song };
                // SongFreshed hands the song to the registered handlers and sets _getSongInfo, so
                // the song's details are fetched later.
                Call(form, "SongFreshed", args);
                Assert.True(Get<bool>(form, "_getSongInfo"));

                // The page shows no song: the one that played is dropped and playing stops.
                Call(form, "WbDoubanDocumentTitleChanged", form, EventArgs.Empty);
                // The title change may not have reached the handler when the call returns, so the
                // test waits until both the Hand and the Drop are recorded.
                Assert.True(Pump(() => handler.Calls.Count == 2));
                Assert.Contains("Hand Yesterday", handler.Calls);
                Assert.Contains("Drop Yesterday", handler.Calls);
                Assert.False(Get<bool>(form, "_isPlaying"));
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void PlayerCommand_PlayTogglesTheMenu_AndEachMenuItemClicksItsButton()
        {
            var form = NewForm();
            try
            {
                // Play toggles. The first call starts playing, turns the control item into Stop
                // and enables the drop item; the second call stops playing, and the like item is
                // disabled again.
                Call(form, "OnExecute", Command.Play);
                Assert.True(Get<bool>(form, "_isPlaying"));
                Assert.Equal(StringResource.Command_Stop, Get<ToolStripMenuItem>(form, "toolStripMenuItemControl").Text);
                Assert.True(Get<ToolStripMenuItem>(form, "toolStripMenuItemDel").Enabled);
                Call(form, "OnExecute", Command.Play);
                Assert.False(Get<ToolStripMenuItem>(form, "toolStripMenuItemFav").Enabled);

                // Each command clicks a fixed point in the page. On the Mhz channel Play sits at
                // (391, 25), and like, drop and next sit in a row at y 145, at x 282, 332 and 378.
                Assert.Equal(new Point(391, 25), ClickOf(CommandFactory.GetCommand(Command.Play, RadioType.Mhz)));
                Assert.Equal(new Point(282, 145), ClickOf(CommandFactory.GetCommand(Command.Fav, RadioType.Mhz)));
                Assert.Equal(new Point(332, 145), ClickOf(CommandFactory.GetCommand(Command.Drop, RadioType.Mhz)));
                Assert.Equal(new Point(378, 145), ClickOf(CommandFactory.GetCommand(Command.Next, RadioType.Mhz)));
            }
            finally
            {
                Close(form);
            }
        }

        /// <summary>
        /// Packs a command's click coordinates into a Point, so one assertion compares both.
        /// </summary>
        private static Point ClickOf(ICommand command)
        {
            return new Point(command.X, command.Y);
        }

        [Fact]
        public void Search_RemembersTheEngineAndSearchesTheSongByHotkey()
        {
            var form = NewForm();
            try
            {
                // The engine is added through the form's ISearchService, and a menu item under its
                // name is expected to appear in the search menu.
                var search = new RecordingSearch();
                ((ISearchService)form.GetService(typeof(ISearchService))).AddSearch(search);
                var menu = Get<SearchToolStripMenuItem>(form, "toolStripMenuItemSearch");
                // KeyWord is what a menu click searches for. Clicking the engine's item passes it
                // to Search(string), saves the engine as DefaultSearch and makes it the form's
                // default.
                menu.KeyWord = "Hey Jude";
                foreach (ToolStripItem item in menu.DropDownItems)
                {
                    if (item.Text == search.Name)
                    {
                        item.PerformClick();
                    }
                }
                Assert.Equal(new[] { "Hey Jude" }, search.Keywords);
                Assert.Equal(search.Name, StaticResources.Settings.DefaultSearch);
                Assert.Same(search, form.DefaultSearch);

                Set(form, "_currentSong", new Song { Title = "Let It Be" });
                // 0x0312 is WM_HOTKEY, and its wParam carries the Command value. Search makes the
                // default engine search the current song's title, which becomes the second
                // keyword.
                var message = Message.Create(form.Handle, 0x0312, (IntPtr)Command.Search, IntPtr.Zero);
                Call(form, "WndProc", message);
                Assert.Equal("Let It Be", search.Keywords[1]);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void LikeFromSearchMenu_AskesTheSiteForASongThatIsNotPlaying()
        {
            var form = NewForm();
            // The proxy answers every request with an empty JSON object, so the like request
            // succeeds without the real site.
            using (var server = new ProxyServer(request => "{}"))
            {
                try
                {
                    // Every web worker reads this static proxy, so finally empties it again to
                    // keep later tests off the local server.
                    AbstractWebWorker.Proxy = server.Address;
                    form.CurrentAccount.Cookie = new DoubanCookie { CookieString = "ck=\"abc\"; dbcl2=\"12:xyz\"" };
                    var song = new Song { Title = "Imagine", SongID = "1001", FaveState = FavState.Unlike };
                    var refreshed = new List<FavState>();
                    // MakeFav sends the like request for a song that is not the current one, then
                    // calls the callback with the updated song.
                    form.MakeFav(song, (ref Song s) => refreshed.Add(s.FaveState));

                    // The request goes to the song's interest path with action y, and the
                    // session's dbcl2 value travels in the Cookie header.
                    Assert.Equal("http://douban.fm/j/song/1001/interest?action=y&ck=CK_PLACEHOLDER", server.Requests[0].RawUrl);
                    Assert.Contains("dbcl2=\"12:xyz\"", server.Requests[0].Headers["Cookie"]);
                    // Unlike becomes Like once the request succeeds, and the callback runs exactly
                    // once, with that state.
                    Assert.Equal(FavState.Like, song.FaveState);
                    Assert.Equal(FavState.Like, Assert.Single(refreshed));
                }
                finally
                {
                    AbstractWebWorker.Proxy = string.Empty;
                    Close(form);
                }
            }
        }

        [Fact]
        public void History_ListsTheSong_CopiesAndSearchesItOnClick_AndClears()
        {
            var form = NewForm();
            try
            {
                Set(form, "_currentSong", new Song { Title = "Hello" });
                // Turning RecordHistory on lists the current song in the history menu. The menu's
                // first two entries are fixed items, so the song is the third entry and is
                // numbered 1.
                form.RecordHistory = true;
                var history = Get<ToolStripMenuItem>(form, "toolStripMenuItemHistory");
                Assert.Equal(3, history.DropDownItems.Count);
                ToolStripItem item = history.DropDownItems[2];
                Assert.Contains("1. Hello", item.Text);

                // Clicking a history entry puts its song title into the search menu's keyword.
                item.PerformClick();
                Assert.Equal("Hello", Get<SearchToolStripMenuItem>(form, "toolStripMenuItemSearch").KeyWord);

                // Clear removes the song entries and leaves the two fixed items.
                Get<ToolStripMenuItem>(form, "toolStripMenuItemClear").PerformClick();
                Assert.Equal(2, history.DropDownItems.Count);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void Tray_ClickHidesAndShows_AndTheTitleClickFillsTheSearch()
        {
            var form = NewForm();
            try
            {
                // A single left click on the tray icon hides the window by moving it to (-32000,
                // -32000).
                var click = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                Call(form, "notifyIcon_MouseClick", form, click);
                Assert.Equal(RadioState.Hide, form.CurrentState);
                Assert.Equal(new Point(-32000, -32000), form.Location);

                // Environment.TickCount counts milliseconds, so this dates the last click ten
                // seconds back and keeps the second click well apart from the first.
                Set(form, "_previousClick", Environment.TickCount - 10000);
                Call(form, "notifyIcon_MouseClick", form, click);
                Assert.Equal(RadioState.Normal, form.CurrentState);
                Assert.NotEqual(new Point(-32000, -32000), form.Location);

                Set(form, "_currentSong", new Song { Title = "Rain and Tears" });
                // The tray menu is opened before its title item is clicked, as a user would open
                // it.
                Get<ContextMenuStrip>(form, "contextMenuStripNotify").Show(new Point(900, 30));
                Call(form, "toolStripMenuItemTitle_Click", form, EventArgs.Empty);
                Assert.Equal("Rain and Tears", Get<SearchToolStripMenuItem>(form, "toolStripMenuItemSearch").KeyWord);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void Window_TogglesItsBars_AndDocksAtTheTop()
        {
            var form = NewForm();
            try
            {
                int height = form.Height;
                // The menu picture toggles the menu bar, so the window grows and MenuOpen is
                // saved; the bottom bar keeps its own setting.
                Call(form, "pictureBoxMenu_Click", form, EventArgs.Empty);
                Assert.True(form.Height > height);
                Assert.True(StaticResources.Settings.MenuOpen);
                Call(form, "pictureBoxMenuBottom_Click", form, EventArgs.Empty);
                Assert.True(StaticResources.Settings.BottomMenuOpen);

                // Docking needs a top-most window and the cursor away from it. At y 2 the window
                // touches the top edge, so it slides up until only 19 pixels show, and its border
                // is removed.
                form.FormTopMost = true;
                Cursor.Position = new Point(900, 700);
                form.Location = new Point(200, 2);
                FormAutoDock.SideHideOrShow(form, Get<System.Windows.Forms.Timer>(form, "_dockTimer"));
                Assert.Equal(19 - form.Height, form.Top);
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);

                // A window placed near the right edge still docks to the top; moving the cursor
                // onto the visible strip brings it back down to top 0.
                form.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - form.Width - 2, 2);
                FormAutoDock.SideHideOrShow(form, Get<System.Windows.Forms.Timer>(form, "_dockTimer"));
                Cursor.Position = new Point(form.Left + 10, 5);
                FormAutoDock.SideHideOrShow(form, Get<System.Windows.Forms.Timer>(form, "_dockTimer"));
                Assert.Equal(0, form.Top);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void Close_AsksOnce_AndARememberedHideHidesWithoutAsking()
        {
            var form = NewForm();
            try
            {
                // The first close asks with a dialog. Ticking its remember box and answering Yes
                // cancels the close, hides the window and saves CloseOption 2.
                var closing = new CancelEventArgs();
                Answer(() => { Call(form, "DoubanForm_Closing", form, closing); return 0; }, dialog =>
                {
                    foreach (Control control in dialog.Controls)
                    {
                        var remember = control as CheckBox;
                        if (remember != null)
                        {
                            remember.Checked = true;
                        }
                    }
                    dialog.DialogResult = DialogResult.Yes;
                });
                Assert.True(closing.Cancel);
                Assert.Equal(RadioState.Hide, form.CurrentState);
                Assert.Equal(2, StaticResources.Settings.CloseOption);

                // With the choice saved, a second close is cancelled again, without a dialog.
                closing = new CancelEventArgs();
                Call(form, "DoubanForm_Closing", form, closing);
                Assert.True(closing.Cancel);

                // With _realClose set, the close is allowed to go ahead.
                Set(form, "_realClose", true);
                closing = new CancelEventArgs();
                Call(form, "DoubanForm_Closing", form, closing);
                Assert.False(closing.Cancel);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void SettingsDialog_SavesTheHotkeyLanguageAndFilters_ThatTheFormReadsBack()
        {
            var form = NewForm();
            try
            {
                // The dialog works on its ParentDoubanForm. The test waits until the language box
                // shows index 0 before changing any control, so the dialog's own loading does not
                // overwrite the changes.
                var config = new ConfigForm { ParentDoubanForm = form };
                config.Show();
                Pump(() => Get<ComboBox>(config, "comboBoxLanguage").SelectedIndex == 0);
                // The hotkey box takes a key press with its modifiers and turns it into text such
                // as Ctrl+Alt+P.
                Call(config, "textBoxHotkey_KeyDown", Get<TextBox>(config, "textBoxControl"), new KeyEventArgs(Keys.Control | Keys.Alt | Keys.P));
                Get<ComboBox>(config, "comboBoxLanguage").SelectedIndex = 2;
                Get<CheckBox>(config, "checkBoxFilterEnglish").Checked = true;
                Get<TextBox>(config, "textBoxFilter").Text = "Live";
                Call(config, "buttonFilterAdd_Click", config, EventArgs.Empty);
                // Opacity follows the track bar at once, before anything is confirmed: 80 gives
                // 0.8.
                Get<TrackBar>(config, "trackBarOpacity").Value = 80;
                Assert.Equal(0.8, form.Opacity, 2);
                // Confirm saves the hotkey under the Play command's setting ID, language index 2
                // as zh-TW, and the filters as a comma list in which the English filter is #EN.
                Get<Button>(config, "buttonConfirm").PerformClick();

                Assert.Equal("Ctrl+Alt+P", StaticResources.SettingManager.GetString(CommandFactory.GetCommand(Command.Play, RadioType.Mhz).ID));
                Assert.Equal("zh-TW", form.Language);
                // The form's menus are expected to switch to the new language at once.
                Assert.Equal("清除歷史", Get<ToolStripMenuItem>(form, "toolStripMenuItemClear").Text);
                Assert.Equal(0.8, form.FormOpacity);
                Assert.Equal("#EN,Live", AppSetting("Filters"));
                Assert.True(form.Filters.ContainsKey("Live"));
            }
            finally
            {
                // The language, the thread's UI culture and the saved filters are put back, so
                // later tests start from the defaults.
                form.Language = "Auto";
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;
                RadioUtility.SetConfig("Filters", string.Empty);
                Close(form);
            }
        }

        [Fact]
        public void Plugins_EnableLoadsTheExampleIntoTheSearchMenu_ConfigureRenamesIt_DisableRemovesIt()
        {
            // A file that is not an assembly sits beside the example plugin, and InitialPlugins is
            // expected to pass over it.
            string file = InstallExamplePlugin();
            string native = System.IO.Path.Combine(StaticResources.PluginPath, "a_native.dll");
            System.IO.File.WriteAllText(native, "not an assembly");
            var form = NewForm();
            try
            {
                // The manager scans the plugin folder and reads the example's attributes: category
                // Search, configurable through its Config attribute and versionable through its
                // Version attribute.
                var manager = new PluginManager(form) { PluginPath = StaticResources.PluginPath };
                manager.InitialPlugins();
                PluginInfo info = manager.PluginInfos.Find(p => p.PluginFile == file);
                Assert.Equal(PluginCategory.Search, info.Category);
                Assert.True(info.IsConfigable && info.IsVersionable);

                PluginVersionEventArgs checkedVersion = null;
                info.PluginVersion.GetLatestVersionCompleted += (sender, e) => checkedVersion = e;
                // A proxy that answers nothing makes the version check fail. The completion event
                // must still arrive, with Succeed false and an Error set.
                using (var server = new ProxyServer(request => null))
                {
                    AbstractWebWorker.Proxy = server.Address;
                    info.PluginVersion.GetLatestVersionAsync();
                    Pump(() => checkedVersion != null, 15000);
                    AbstractWebWorker.Proxy = string.Empty;
                }
                Assert.False(checkedVersion.Succeed);
                Assert.NotNull(checkedVersion.Error);
                var searches = ((ISearchService)form.GetService(typeof(ISearchService))).Searches;

                // Enabling the plugin loads it, and its engine appears under its default name.
                // ReloadPlugin applies the stored configuration, a new menu name, which replaces
                // the old key.
                info.IsEnabled = true;
                manager.UpdatePlugin(info);
                Assert.True(searches.ContainsKey("示例"));
                Assert.Contains(info.PluginName, ((IPluginService)form.GetService(typeof(IPluginService))).GetAllPluginNames());

                info.PluginConfiguration = "示例二";
                manager.ReloadPlugin(info);
                Assert.True(searches.ContainsKey("示例二"));
                Assert.False(searches.ContainsKey("示例"));

                // Disabling the plugin removes both its engine and its name from the services.
                info.IsEnabled = false;
                manager.UpdatePlugin(info);
                Assert.False(searches.ContainsKey("示例二"));
                Assert.DoesNotContain(info.PluginName, ((IPluginService)form.GetService(typeof(IPluginService))).GetAllPluginNames());
            }
            finally
            {
                System.IO.File.Delete(native);
                Close(form);
            }
        }

        [Fact]
        public void VersionCheck_ReadsTheVersionPage()
        {
            // The version page holds the fields Latest, Down and Des. Latest and Down end at a
            // bar, Des ends at the next tag, and ## inside Des becomes a line break.
            using (var server = new ProxyServer(request => "<p>Latest=3.9.600.0|</p><p>Down=http://d.example/|</p><p>Des=新功能##修正<"))
            {
                RadioVersion latest = null;
                try
                {
                    AbstractWebWorker.Proxy = server.Address;
                    VersionControl.CheckVersion(RadioVersion.CurrentVersion, version => latest = version);
                    Assert.True(Pump(() => latest != null, 15000));
                }
                finally
                {
                    AbstractWebWorker.Proxy = string.Empty;
                }
                Assert.Equal("http://versions.example/shared/radio-version", server.Requests[0].RawUrl);
                Assert.True(latest.IsNewer(RadioVersion.CurrentVersion));
                Assert.Equal("新功能\n修正", latest.VersionDes);
                Assert.Equal("http://d.example/", latest.DownloadUrl);
            }
        }

        [Fact]
        public void Login_ALoggedInAccountIsAsked_AndCancelKeepsIt()
        {
            var form = NewForm();
            try
            {
                // With no account, login goes ahead without asking. Once a ck cookie makes the
                // account logged in, the dialog decides: Cancel keeps the current account and Yes
                // goes on.
                Assert.True((bool)Call(form, "ConfirmLogin"));
                form.CurrentAccount.Cookie = new DoubanCookie { CookieString = "ck=\"abc\"" };
                bool confirmed = Answer(() => (bool)Call(form, "ConfirmLogin"), dialog => dialog.DialogResult = DialogResult.Cancel);
                Assert.False(confirmed);
                confirmed = Answer(() => (bool)Call(form, "ConfirmLogin"), dialog => dialog.DialogResult = DialogResult.Yes);
                Assert.True(confirmed);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void Taskbar_DropButtonFollowsTheMenu_AndThePreviewSwitchIsSaved()
        {
            var form = NewForm();
            try
            {
                // The Liked channel has no drop command, so the taskbar drop button and the drop
                // menu item are both disabled; switching back to Mhz enables them again.
                Set(form, "_isPlaying", true);
                Call(form, "OnSetType", RadioType.Liked);
                Assert.False(Get<ThumbnailToolbarButton>(form, "_btnDel").Enabled);
                Assert.False(Get<ToolStripMenuItem>(form, "toolStripMenuItemDel").Enabled);
                Call(form, "OnSetType", RadioType.Mhz);
                Assert.True(Get<ThumbnailToolbarButton>(form, "_btnDel").Enabled);

                // The preview switch alternates between Info and Cover and saves the choice each
                // time.
                Call(form, "_btnSwitch_Click", form, null);
                Assert.Equal("Info", AppSetting("ThumbPreview"));
                Call(form, "_btnSwitch_Click", form, null);
                Assert.Equal("Cover", AppSetting("ThumbPreview"));
            }
            finally
            {
                Close(form);
            }
        }
    }
}
