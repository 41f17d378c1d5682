/*
 * Checks, one at a time, the rules the jobs rest on: song filters and their collection, the
 * command table, hotkeys, cookie and account parsing, listen counts, album pages, version
 * comparison and checking, web worker retries and decoding, plugin records, the services that take
 * plugin parts, the history tracker, the settings dialog's filter rules, window position, docking
 * and the click message filter. Tests that need the form build it with NewForm and reach private
 * members by name; the rest work on the types alone. Network tests point the static
 * AbstractWebWorker.Proxy at a local ProxyServer and empty it in finally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using Garbetix.Common.PluginFramework;
using Garbetix.Douban.Radio.Assist;
using Garbetix.Douban.Radio.BaseForm;
using Garbetix.Douban.Radio.BaseForm.CustomControls;
using Garbetix.Douban.Radio.Filter;
using Garbetix.Douban.Radio.Share;
using Garbetix.Douban.Radio.Tracker;
using Garbetix.Utility.WebWorker;
using Xunit;
using static Garbetix.Douban.Radio.Tests.TestSupport;

namespace Garbetix.Douban.Radio.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Filter that skips only the title "skip me". It shows that filters added by plugins reach
        /// the form's collection, and its key shows that NormalClear keeps them.
        /// </summary>
        private class PluginFilter : IFilter
        {
            public string Name { get { return "PluginFilter"; } }
            public bool Filter(ref Song song) { return song.Title == "skip me"; }
        }

        /// <summary>
        /// Tracker that logs each call by name. AddTracker and RemoveTracker do nothing, because
        /// the tests only ever add it to the form's service.
        /// </summary>
        private class RecordingTracker : ITrackerService
        {
            public readonly List<string> Calls = new List<string>();
            public Dictionary<string, ITracker> Trackers { get; set; }
            public string Name { get { return "Recording"; } }
            public void Track(Song song) { Calls.Add("Track " + song.Title); }
            public void TrackUpdate(ICommand command, Song song) { Calls.Add("Update " + command.Command); }
            public void Clear() { Calls.Add("Clear"); }
            public void Stop() { Calls.Add("Stop"); }
            public void AddTracker(ITracker tracker) { }
            public void RemoveTracker(ITracker tracker) { }
            public void Pause() { Calls.Add("Pause"); }
            public void Resume() { Calls.Add("Resume"); }
        }

        /// <summary>
        /// Sharer that counts its Share calls. Its Name is the text of its menu item, and its
        /// events are never raised.
        /// </summary>
        private class RecordingSharer : ISharer
        {
            public string Name { get { return "分享到示例"; } }
            public bool ErrorAlert { get { return false; } }
            public event EventHandler PreShare;
            public event EventHandler<RunWorkerCompletedEventArgs> PostShare;
            public int Shared;
            public void Share() { Shared++; }
            public void Track(Song song) { }
            public void TrackUpdate(ICommand command, Song song) { }
            public void Clear() { }
            public void Stop() { }
        }

        /// <summary>
        /// Hotkey executor that counts its runs; Hotkey is the key text the service registers for
        /// it.
        /// </summary>
        private class RecordingExecutor : IHotkeyExcutor
        {
            public int Executed;
            public string Hotkey { get; set; }
            public void Excute() { Executed++; }
        }

        /// <summary>
        /// Runs a filter on a new song with this title and returns true when the filter skips the
        /// song.
        /// </summary>
        private static bool Filtered(IFilter filter, string title)
        {
            var song = new Song { Title = title };
            return filter.Filter(ref song);
        }

        [Fact]
        public void Filters_PlaceholderTitlesAndTheLanguageAndCustomRules()
        {
            // NormalFilter passes only a title of the form name - artist - placeholder and cuts it
            // down to the name. It skips the placeholder alone, the placeholder with a suffix, a
            // name and artist with no placeholder, and a name followed straight by the
            // placeholder.
            var normal = new NormalFilter();
            Assert.True(Filtered(normal, Song.DefaultTitle));
            Assert.True(Filtered(normal, Song.DefaultTitle + " - 私人"));
            Assert.True(Filtered(normal, "Song A - Artist"));
            Assert.True(Filtered(normal, "Song A " + Song.DefaultTitle));
            var song = new Song { Title = "Song A - Artist - " + Song.DefaultTitle };
            Assert.False(normal.Filter(ref song));
            Assert.Equal("Song A", song.Title);

            // EnglishFilter skips a title of Latin letters, but not one with Chinese characters or
            // one of digits only. ChineseFilter skips titles that contain Chinese characters.
            // CustomFilter matches its text case-sensitively.
            Assert.True(Filtered(new EnglishFilter(), "Hello"));
            Assert.False(Filtered(new EnglishFilter(), "Hello 世界"));
            Assert.False(Filtered(new EnglishFilter(), "1999"));
            Assert.True(Filtered(new ChineseFilter(), "Hello 世界"));
            Assert.False(Filtered(new ChineseFilter(), "Hello"));
            Assert.True(Filtered(new CustomFilter("Live"), "Live at Home"));
            Assert.False(Filtered(new CustomFilter("Live"), "live at home"));
        }

        [Fact]
        public void FilterCollection_PassesTheRewrittenTitleOn_AndNormalClearKeepsPluginFilters()
        {
            // The collection reports true when one of its filters skips the song. The normal
            // filter's cut of the title to Live stays on the song passed by ref.
            var filters = new FilterCollection();
            filters["#Normal"] = new NormalFilter();
            filters["Live"] = new CustomFilter("Live");
            var song = new Song { Title = "Live - Band - " + Song.DefaultTitle };
            Assert.True(filters.Filter(ref song));
            Assert.Equal("Live", song.Title);

            // NormalClear drops the #EN and #CN language filters and the custom Live filter, and
            // keeps #Normal and the filter added by a plugin.
            filters["#EN"] = new EnglishFilter();
            filters["#CN"] = new ChineseFilter();
            filters["PluginFilter"] = new PluginFilter();
            filters.NormalClear();
            Assert.Equal(new[] { "#Normal", "PluginFilter" }, filters.Keys);
        }

        [Fact]
        public void CheckFilters_ReadsTheBuiltInAndCustomKeys()
        {
            var form = NewForm();
            try
            {
                // CheckFilters reads a comma list. #EN and #CN map to the language filters, any
                // other key becomes a custom filter and the empty entry is skipped, so four
                // entries give three filters.
                Call(form, "CheckFilters", "#EN,,Live,#CN");
                Assert.IsType<EnglishFilter>(form.Filters["#EN"]);
                Assert.IsType<ChineseFilter>(form.Filters["#CN"]);
                Assert.IsType<CustomFilter>(form.Filters["Live"]);
                Assert.Equal(3, form.Filters.Count);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void CommandFactory_NeverPlayOnlyWhereThePageHasIt_AndEachHotkeyHasItsOwnSetting()
        {
            // Drop maps to DelCommand on Mhz and All, but to a command of kind Other on Liked and
            // Idea. On Liked the like button sits at x 332.
            Assert.IsType<DelCommand>(CommandFactory.GetCommand(Command.Drop, RadioType.Mhz));
            Assert.IsType<DelCommand>(CommandFactory.GetCommand(Command.Drop, RadioType.All));
            Assert.Equal(Command.Other, CommandFactory.GetCommand(Command.Drop, RadioType.Liked).Command);
            Assert.Equal(Command.Other, CommandFactory.GetCommand(Command.Drop, RadioType.Idea).Command);
            Assert.Equal(332, CommandFactory.GetCommand(Command.Fav, RadioType.Liked).X);

            // NextW is a FilterCommand that keeps its own command value. FavUnFav clicks the like
            // button at x 282 but reports itself as Fav, and PopMessage keeps its value.
            ICommand filter = CommandFactory.GetCommand(Command.NextW, RadioType.Mhz);
            Assert.IsType<FilterCommand>(filter);
            Assert.Equal(Command.NextW, filter.Command);
            ICommand unlike = CommandFactory.GetCommand(Command.FavUnFav, RadioType.Mhz);
            Assert.Equal(282, unlike.X);
            Assert.Equal(Command.Fav, unlike.Command);
            Assert.Equal(Command.PopMessage, CommandFactory.GetCommand(Command.PopMessage, RadioType.Mhz).Command);

            // Each hotkey command has the same settings ID on every channel, that ID names a saved
            // setting, and no two commands share one.
            var ids = new HashSet<string>();
            foreach (Command command in new[] { Command.Play, Command.Fav, Command.FavUnFav, Command.Next, Command.Drop, Command.Search, Command.Mhz, Command.PopMessage })
            {
                string id = CommandFactory.GetCommand(command, RadioType.All).ID;
                Assert.Equal(id, CommandFactory.GetCommand(command, RadioType.Mhz).ID);
                Assert.NotNull(StaticResources.Settings.Properties[id]);
                Assert.True(ids.Add(id));
            }
        }

        [Fact]
        public void Hotkeys_LikeLeavesALikedSongToTheUnlikeKey_AndUnlikeActsOnlyOnALikedSong()
        {
            var form = NewForm();
            try
            {
                // FavUnFav gets a key of its own. With a liked song, Fav does nothing and FavUnFav
                // runs, which the throw shows; with an unliked song the two swap.
                StaticResources.SettingManager.SetString(CommandFactory.GetCommand(Command.FavUnFav, RadioType.Mhz).ID, "Ctrl+U");
                var song = new Song { Title = "A", FaveState = FavState.Like };
                Set(form, "_currentSong", song);
                // A command that runs clicks into the page through user32, which only the Windows host has.
                Call(form, "WndProc", Message.Create(form.Handle, 0x0312, (IntPtr)Command.Fav, IntPtr.Zero));
                Assert.ThrowsAny<TypeLoadException>(() => Call(form, "WndProc", Message.Create(form.Handle, 0x0312, (IntPtr)Command.FavUnFav, IntPtr.Zero)));
                song.FaveState = FavState.Unlike;
                Call(form, "WndProc", Message.Create(form.Handle, 0x0312, (IntPtr)Command.FavUnFav, IntPtr.Zero));
                Assert.ThrowsAny<TypeLoadException>(() => Call(form, "WndProc", Message.Create(form.Handle, 0x0312, (IntPtr)Command.Fav, IntPtr.Zero)));

                // A registered executor runs when WM_HOTKEY carries its ID. Updating an ID that
                // was never registered is expected not to throw.
                var executor = new RecordingExecutor { Hotkey = "Ctrl+Alt+9" };
                var hotkeys = (IHotkeyService)form.GetService(typeof(IHotkeyService));
                hotkeys.RegHotkey(9001, executor);
                hotkeys.UpdateHotkey("Ctrl+Alt+8", 9002);
                Call(form, "WndProc", Message.Create(form.Handle, 0x0312, (IntPtr)9001, IntPtr.Zero));
                Assert.Equal(1, executor.Executed);
                Assert.ThrowsAny<TypeLoadException>(() => hotkeys.RemoveHotkey(9001));
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void Cookie_DropsTrackingCookies_AndTheAccountFollowsTheSessionCookie()
        {
            // Cookies whose names start with __ are dropped, so ck, dbcl2 and ue remain, in that
            // order. Session is the ck value as written, quotes and inner = included, and with a
            // repeated ck the later value wins.
            var cookie = new DoubanCookie { CookieString = "ck=\"a=b\"; __utma=1; __gads=2; dbcl2=\"12:x\"; ue=\"me@x\"" };
            Assert.Equal(new[] { "ck", "dbcl2", "ue" }, cookie.Keys);
            Assert.Equal("\"a=b\"", cookie.Session);
            Assert.Equal("2", new DoubanCookie { CookieString = "ck=1; ck=2" }.Session);

            // This cookie makes the account both logged in and logged in with an ID, and Email is
            // the ue value, quotes included. Clearing CurrentSession logs the account out.
            var account = new DoubanAccount { Cookie = cookie };
            Assert.True(account.IsLoged && account.IsLoginWithID);
            Assert.Equal("\"me@x\"", account.Email);
            account.CurrentSession = null;
            Assert.False(account.IsLoged);
            // UnLogedAccount gives a new object on each read, so changing one leaves the next
            // untouched.
            Assert.NotSame(DoubanAccount.UnLogedAccount, DoubanAccount.UnLogedAccount);

            // Without ck the name on the page is ignored: the account stays logged out, with an
            // empty name.
            DoubanAccount guest = AccountControl.GetAccount("<h1>欢迎，小明</h1>", new DoubanCookie { CookieString = "bid=1" });
            Assert.False(guest.IsLoged);
            Assert.Equal(string.Empty, guest.Name);
        }

        [Fact]
        public void ListenInfo_ChangesOnlyWhenTheWholePatternMatches()
        {
            var form = NewForm();
            try
            {
                // The liked counter lacks its closing em, so the pattern does not match and the
                // count stays 0.
                Call(form, "GetListenInfo", "<em id=\"liked\" class=\"n\"><span class=\"v\">5</span>");
                Call(form, "SetListenInfo");
                Assert.Equal("加心 0 首", Get<LinkLabel>(form, "_favLabel").Text);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void SongInfo_ComesFromTheAlbumPageOfTheReportLink()
        {
            using (var server = new ProxyServer(request => "<span class=\"pl\">发行时间:</span> 1969-09-26<br/>"))
            {
                var song = new Song { Title = "Something" };
                try
                {
                    AbstractWebWorker.Proxy = server.Address;
                    // A link without a report song_id is ignored: no request is made and no album
                    // is set. The report link gives song ID 99 and album ID 1234, and only the
                    // album page is requested.
                    Song.SetInfo("http://www.douban.com/subject/1234/", song);
                    Assert.Null(song.Album);
                    Song.SetInfo("http://www.douban.com/subject/1234/report?song_id=99", song);
                }
                finally
                {
                    AbstractWebWorker.Proxy = string.Empty;
                }
                Assert.Equal("http://www.douban.com/subject/1234/", Assert.Single(server.Requests).RawUrl);
                Assert.Equal("99", song.SongID);
                Assert.Equal("1234", song.Album.AlbumID);
                // The publish date is the text after the label span, up to the line break.
                Assert.Equal("1969-09-26", song.Album.PublishDate);
                // ArtistString is empty when there are no artists and joins several with a slash.
                Assert.Equal(string.Empty, song.Album.ArtistString);
                song.Album.Artists = new List<string> { "甲", "乙" };
                Assert.Equal("甲/乙", song.Album.ArtistString);
            }
        }

        [Fact]
        public void Version_IsNewerByPart_AndTheCheckEndsInItsOwnMessages()
        {
            // Versions compare part by part as numbers, so 10 beats 2 in the last part; equal
            // versions are not newer.
            Assert.True(new RadioVersion("3.9.531.10").IsNewer(new RadioVersion("3.9.531.2")));
            Assert.False(new RadioVersion("3.9.530.9").IsNewer(new RadioVersion("3.9.531.2")));
            Assert.False(new RadioVersion("3.9.531.2").IsNewer(new RadioVersion("3.9.531.2")));
            Assert.True(new RadioVersion("3.9").IsNewer(new RadioVersion("3.9.531.2")));

            string page = "no version here";
            using (var server = new ProxyServer(request => page))
            {
                try
                {
                    AbstractWebWorker.Proxy = server.Address;
                    RadioVersion latest = null;
                    VersionControl.CheckVersion(RadioVersion.CurrentVersion, version => latest = version);
                    Assert.True(Pump(() => latest != null, 15000));
                    Assert.Equal("10.0.0.0", latest.VersionCode);
                    Assert.Contains("版本过低", latest.VersionDes);

                    page = null;
                    latest = null;
                    VersionControl.CheckVersion(RadioVersion.CurrentVersion, version => latest = version);
                    Assert.True(Pump(() => latest != null, 20000));
                    Assert.Contains("连接失败", latest.VersionDes);
                    Assert.Equal(6, server.Requests.Count);
                }
                finally
                {
                    AbstractWebWorker.Proxy = string.Empty;
                }
            }
        }

        [Fact]
        public void WebWorker_RetriesDecodesTheCharsetAndLogsIn()
        {
            // failures counts down, so the first two requests get no answer and the third gets the
            // page encoded in gb2312. The worker retries and decodes by the charset: three
            // requests in all.
            int failures = 2;
            using (var server = new ProxyServer(request => failures-- > 0 ? null : "中文页面", "gb2312"))
            {
                try
                {
                    AbstractWebWorker.Proxy = server.Address;
                    Assert.Equal("中文页面", new DoubanWebWorker().AchieveResponse("http://douban.fm/", null, null, true, RequestMethod.GET));
                    Assert.Equal(3, server.Requests.Count);

                    // BoxNetWebWorker tries once: a single failure raises WebException after just
                    // one more request.
                    failures = 1;
                    Assert.Throws<WebException>(() => new Garbetix.Douban.Radio.Assist.BoxNetWebWorker().AchieveResponse("http://douban.fm/", null, null));
                    Assert.Equal(4, server.Requests.Count);

                    // Login posts the data and returns the Set-Cookie header cut down to its
                    // name=value part; it is the fifth request, at index 4.
                    server.Headers["Set-Cookie"] = "ck=abc; path=/";
                    Assert.Equal("ck=abc", new DoubanWebWorker().Login(new byte[] { 1, 2 }));
                    Assert.Equal("POST", server.Requests[4].HttpMethod);
                }
                finally
                {
                    AbstractWebWorker.Proxy = string.Empty;
                }
            }
        }

        [Fact]
        public void PluginRecords_AreAddedRemovedAndDroppedWhenTheirPluginFailsToLoad()
        {
            var form = NewForm();
            try
            {
                // A record whose type cannot be loaded as a plugin is dropped by LoadAllPlugin,
                // and RemovePlugin drops a record by name.
                var service = (IPluginService)form.GetService(typeof(IPluginService));
                var info = new PluginInfo { PluginName = "Missing", PluginType = typeof(PluginInfo), PluginFile = "Missing.dll", PluginDescription = "x", PluginConfiguration = string.Empty };
                service.AddPlugin(info);
                Assert.True(service.Contains("Missing"));
                service.LoadAllPlugin();
                Assert.False(service.Contains("Missing"));

                service.AddPlugin(info);
                service.RemovePlugin("Missing");
                Assert.False(service.Contains("Missing"));
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void Services_PassPluginFiltersTrackersAndSharersIn()
        {
            var form = NewForm();
            try
            {
                ((IFilterService)form.GetService(typeof(IFilterService))).AddFilter(new PluginFilter());
                // A filter added through IFilterService is used by the form's own collection.
                var song = new Song { Title = "skip me" };
                Assert.True(form.Filters.Filter(ref song));

                // The service passes Track, TrackUpdate, Clear and Stop on to added trackers, and
                // Play through OnExecute resumes them, so the log holds exactly these five calls.
                var trackers = (ITrackerService)form.GetService(typeof(ITrackerService));
                var tracker = new RecordingTracker();
                trackers.AddTracker(tracker);
                trackers.Track(song);
                trackers.TrackUpdate(CommandFactory.GetCommand(Command.Next, RadioType.Mhz), song);
                Call(form, "OnExecute", Command.Play);
                trackers.Clear();
                trackers.Stop();
                Assert.Equal(new[] { "Track skip me", "Update Next", "Resume", "Clear", "Stop" }, tracker.Calls);

                // Adding a sharer adds a menu item that calls Share; removing the sharer removes
                // the item and leaves the menu empty.
                var sharer = new RecordingSharer();
                ((IShareService)form.GetService(typeof(IShareService))).AddShare(sharer);
                var menu = Get<ShareToolStripMenuItem>(form, "ShareToolStripMenuItem");
                menu.DropDownItems[0].PerformClick();
                Assert.Equal(1, sharer.Shared);
                ((IShareService)form.GetService(typeof(IShareService))).RemoveShare(sharer);
                Assert.Empty(menu.DropDownItems);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void HistoryTracker_NumbersHighlightsAndMarksOnlyTheNewestSong()
        {
            // ToolStripTracker numbers songs from 1 and highlights only the newest entry, turning
            // the previous one transparent.
            var tracker = new ToolStripTracker();
            var first = new Song { Title = "One" };
            var second = new Song { Title = "Two", FaveState = FavState.Like };
            tracker.Track(first);
            ToolStripMenuItem firstItem = tracker.CurrentHistoryItem;
            tracker.Track(second);
            Assert.Contains("2. Two", tracker.CurrentHistoryItem.Text);
            Assert.Equal(Color.Transparent, firstItem.BackColor);
            Assert.Equal(Color.LightSkyBlue, tracker.CurrentHistoryItem.BackColor);

            // An update for an older song leaves its entry without an image; the newest entry
            // shows the image of the last command, Fav and then Next.
            tracker.TrackUpdate(CommandFactory.GetCommand(Command.Drop, RadioType.Mhz), first);
            Assert.Null(firstItem.Image);
            tracker.TrackUpdate(CommandFactory.GetCommand(Command.Fav, RadioType.Mhz), second);
            Assert.Same(ImageCache.Fav, tracker.CurrentHistoryItem.Image);
            tracker.TrackUpdate(CommandFactory.GetCommand(Command.Next, RadioType.Mhz), second);
            Assert.Same(ImageCache.Next, tracker.CurrentHistoryItem.Image);

            // After Clear, numbering starts again at 1.
            tracker.Clear();
            tracker.Track(first);
            Assert.Contains("1. One", tracker.CurrentHistoryItem.Text);
        }

        [Fact]
        public void SettingsDialog_LanguageFiltersExcludeEachOther_AndADuplicateIsRefused()
        {
            var form = NewForm();
            var config = new ConfigForm { ParentDoubanForm = form };
            try
            {
                config.Show();
                Pump(() => Get<ComboBox>(config, "comboBoxLanguage").SelectedIndex == 0);
                // The two language filters exclude each other: ticking Chinese unticks English.
                Get<CheckBox>(config, "checkBoxFilterEnglish").Checked = true;
                Get<CheckBox>(config, "checkBoxFilterChinese").Checked = true;
                Assert.False(Get<CheckBox>(config, "checkBoxFilterEnglish").Checked);

                // Adding the same text twice shows a message box, answered here by closing it, and
                // the list keeps a single entry.
                Get<TextBox>(config, "textBoxFilter").Text = "Live";
                Call(config, "buttonFilterAdd_Click", config, EventArgs.Empty);
                bool told = false;
                Answer(() => Call(config, "buttonFilterAdd_Click", config, EventArgs.Empty), dialog =>
                {
                    told = true;
                    dialog.Close();
                });
                Assert.True(told);
                Assert.Single(Get<ListBox>(config, "listBoxFilter").Items);
            }
            finally
            {
                config.Dispose();
                Close(form);
            }
        }

        [Fact]
        public void Position_IsClampedToTheScreen_AndAZeroIsSavedAsMinusOne()
        {
            var form = NewForm();
            try
            {
                // SetPosition clamps the saved point into the working area: x 5000 becomes the
                // right edge minus the width, and y -20 becomes 0.
                StaticResources.Settings.Position = new Point(5000, -20);
                Call(form, "SetPosition");
                Assert.Equal(Screen.PrimaryScreen.WorkingArea.Width - form.Width, form.Left);
                Assert.Equal(0, form.Top);

                // SavePosition writes -1 for a coordinate of 0, so (0, 50) is saved as (-1, 50)
                // and (30, 0) as (30, -1).
                form.Location = new Point(0, 50);
                Call(form, "SavePosition");
                Assert.Equal(new Point(-1, 50), StaticResources.Settings.Position);
                form.Location = new Point(30, 0);
                Call(form, "SavePosition");
                Assert.Equal(new Point(30, -1), StaticResources.Settings.Position);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void Docking_OnlyANormalWindowDocks_AtTheEdgeItTouches()
        {
            var form = NewForm();
            try
            {
                form.Show();
                form.FormTopMost = true;
                var timer = Get<System.Windows.Forms.Timer>(form, "_dockTimer");
                Cursor.Position = new Point(900, 700);
                form.Location = new Point(2, 300);
                // A hidden window is not docked, even at x 2 beside the left edge.
                Set(form, "_currentState", RadioState.Hide);
                FormAutoDock.SideHideOrShow(form, timer);
                Assert.Equal(2, form.Left);

                // A normal window at x 2 docks to the left, and its right edge comes to rest at
                // DockSide + 1.
                Set(form, "_currentState", RadioState.Normal);
                FormAutoDock.SideHideOrShow(form, timer);
                Assert.Equal(FormAutoDock.DockSide + 1 - form.Width, form.Left);

                // With the cursor over the visible strip, the window comes back to x 0 with its
                // FixedSingle border.
                Cursor.Position = new Point(5, 310);
                FormAutoDock.SideHideOrShow(form, timer);
                Assert.Equal(0, form.Left);
                Assert.Equal(FormBorderStyle.FixedSingle, form.FormBorderStyle);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void MessageFilter_GivesTheClickPointOfItsOwnWindowOnly()
        {
            var clicks = new List<Point>();
            // The filter watches window handle 5. A mouse lParam holds y in its high word and x in
            // its low word, so (25 << 16) | 391 is the point (391, 25).
            var filter = new MessageFilter((IntPtr)5) { FilterClick = (x, y) => { clicks.Add(new Point(x, y)); return true; } };
            // 0x202 is WM_LBUTTONUP on the filter's own window, so it is handled and the point is
            // reported.
            Message up = Message.Create((IntPtr)5, 0x202, IntPtr.Zero, (IntPtr)((25 << 16) | 391));
            Assert.True(filter.PreFilterMessage(ref up));
            // The same message for another window passes through unreported.
            Message other = Message.Create((IntPtr)6, 0x202, IntPtr.Zero, (IntPtr)((25 << 16) | 391));
            Assert.False(filter.PreFilterMessage(ref other));
            // 0x201, WM_LBUTTONDOWN, also passes through, so only one click is recorded.
            Message down = Message.Create((IntPtr)5, 0x201, IntPtr.Zero, (IntPtr)((25 << 16) | 391));
            Assert.False(filter.PreFilterMessage(ref down));
            Assert.Equal(new Point(391, 25), Assert.Single(clicks));
        }
    }
}
