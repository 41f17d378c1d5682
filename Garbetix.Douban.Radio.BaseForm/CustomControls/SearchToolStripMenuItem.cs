/*
 * Serves as the search container behind a menu item. Its dropdown holds a keyword box, a
 * like/unlike command, an album link and one entry per registered search, and searches that also
 * implement ISearchAlbum get a second entry beside the album link. Setting SearchSong fills the
 * box and shows the song items, setting KeyWord clears the song and hides them, and clicking a
 * search entry runs it and saves it as the default. DoubanRadioSearchService keeps its own
 * name-keyed dictionary and forwards each add and remove to the container. MainApplication must
 * hold a DoubanForm before a song is assigned or the like command is clicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Garbetix.Common.PluginFramework;
using Garbetix.Douban.Radio.Assist;
using Garbetix.Douban.Radio.Search;
using System.Windows.Forms;
using System.Drawing;

namespace Garbetix.Douban.Radio.BaseForm.CustomControls
{
    public class SearchToolStripMenuItem : ToolStripMenuItem, ISearchContainer
    {
        /// <summary>
        /// Search entries keyed by search name; names must be unique because Add uses
        /// Dictionary.Add.
        /// </summary>
        private Dictionary<string, ToolStripMenuItem> _searchItems = new Dictionary<string, ToolStripMenuItem>();
        /// <summary>
        /// Album entries keyed by the same name as the plain entry, so Remove can find both.
        /// </summary>
        private Dictionary<string, ToolStripMenuItem> _searchAlbumItems = new Dictionary<string, ToolStripMenuItem>();

        /// <summary>
        /// Read on each use; the cast fails until MainApplication holds a DoubanForm.
        /// </summary>
        private DoubanAccount _account { get { return ((DoubanForm)_mainApplication).CurrentAccount; } }

        private Song _searchSong = null;
        public Song SearchSong
        {
            get
            {
                return _searchSong;
            }
            set
            {
                _searchSong = value;
                // Album items show only when the song has an album; the like command also needs a
                // logged-in account, and its label offers Unlike for a liked song and Like
                // otherwise.
                if (_searchSong != null)
                {
                    toolStripTextBoxKeyword.Text = RadioUtility.VerifyText(_searchSong.Title);
                    if (_searchSong.Album != null)
                    {
                        _albumItem.Text = RadioUtility.VerifyText(string.Format("{1}：{0}", _searchSong.Album.Name, StringResource.Album));
                        SetItemsVisible(true);
                        if (_account.IsLoged)
                        {

                            _favItem.Text = RadioUtility.VerifyText((_searchSong.FaveState == FavState.Like) ?
                                (string.Format("{1}：{0}", _searchSong.Title, StringResource.Command_Unlike)) :
                                (string.Format("{1} : {0}", _searchSong.Title, StringResource.Command_Like)));
                            _favItem.Visible = true;
                        }
                        else
                            _favItem.Visible = false;

                    }
                    else
                    {
                        SetItemsVisible(false);
                        _favItem.Visible = false;
                    }
                }
                else
                {
                    SetItemsVisible(false);
                    _favItem.Visible = false;
                }

            }
        }

        /// <summary>
        /// Switches the album link, its separator and every album entry together; callers handle
        /// the like command separately.
        /// </summary>
        private void SetItemsVisible(bool visible)
        {

            _albumItem.Visible = visible;

            _albumSeparator.Visible = visible;

            foreach (ToolStripMenuItem item in _searchAlbumItems.Values)
            {
                item.Visible = visible;
            }
        }

        public string KeyWord
        {
            get { return toolStripTextBoxKeyword.Text; }
            set
            {
                toolStripTextBoxKeyword.Text = value;
                // Clearing the song makes the next search click use the typed text, and every song
                // item is hidden.
                _searchSong = null;
                _albumItem.Visible = false;
                _favItem.Visible = false;
                SetItemsVisible(false);
            }
        }

        /// <summary>
        /// Marks where album entries end: AddAlbum inserts each new one just before it, between the
        /// album link and this separator.
        /// </summary>
        ToolStripSeparator _albumSeparator = new ToolStripSeparator();

        IContainer components = null;
        ToolStripItem _albumItem = new ToolStripMenuItem() { Visible = false };
        ToolStripItem _favItem = new ToolStripMenuItem() { Visible = false };

        IApplication _mainApplication;
        public IApplication MainApplication
        {
            get
            {
                return _mainApplication;
            }
            set
            {
                _mainApplication = value;
            }
        }

        public SearchToolStripMenuItem()
        {
            InitializeComponent();

            // This item is visible only while a song with an album is set, so Album is present
            // here; it opens the album's page built from AlbumID.
            _albumItem.Click += (object sender, EventArgs e) =>
            {
                RadioUtility.Browse("http://music.douban.com/subject/" + _searchSong.Album.AlbumID + "/");
            };

            // RefreshedFav is passed as the callback so the label can flip once the like state has
            // changed.
            _favItem.Click += (object sender, EventArgs e) =>
                {
                    if (_searchSong != null)
                    {
                        ((DoubanForm)_mainApplication).MakeFav(_searchSong, new PostFresh(RefreshedFav));
                    }
                };
        }

        /// <summary>
        /// The first search added becomes the checked default; plain entries are appended after the
        /// album separator.
        /// </summary>
        public void Add(ISearch search)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(search.Name) { Tag = search, CheckOnClick = true };
            item.Click += new EventHandler(searchItem_Click);
            DropDownItems.Add(item);
            _searchItems.Add(search.Name, item);

            if (_defaultSearchItem == null)
            {
                DefaultSearchItem = item;
            }

            if (search is ISearchAlbum)
            {
                AddAlbum(search);
            }
        }

        public void AddAlbum(ISearch search)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(search.Name) { Tag = search };
            item.Click += new EventHandler(searchAlbumItem_Click);
            // Example: with box, like, separator, album link and album separator at indexes 0 to
            // 4, the first album entry goes in at 4 and pushes the separator to 5.
            DropDownItems.Insert(DropDownItems.IndexOf(_albumSeparator), item);
            _searchAlbumItems.Add(search.Name, item);

            // Hidden when there is no album to search, matching what the SearchSong setter would
            // choose.
            if (_searchSong == null || _searchSong.Album == null)
            {
                item.Visible = false;
            }
        }

        /// <summary>
        /// The name must have been added, since the dictionary indexer throws otherwise. Removing
        /// the default only clears the reference, so the next Add makes its search the default.
        /// </summary>
        public void Remove(ISearch search)
        {
            if (_searchItems[search.Name] == _defaultSearchItem)
                _defaultSearchItem = null;

            DropDownItems.Remove(_searchItems[search.Name]);
            _searchItems.Remove(search.Name);

            if (search is ISearchAlbum)
            {
                DropDownItems.Remove(_searchAlbumItems[search.Name]);
                _searchAlbumItems.Remove(search.Name);
            }
        }

        void searchItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null)
            {
                ISearch search = item.Tag as ISearch;
                if (search != null)
                {
                    // Unchecks the previous default and re-checks this item, which also undoes the
                    // toggle CheckOnClick made when the checked default is clicked again.
                    DefaultSearchItem = item;
                    StaticResources.Settings.DefaultSearch = search.Name;
                    StaticResources.Settings.Save();

                    // The song object is searched only while the box holds its exact title; if the
                    // user has added a word to the title, the plain text is searched instead.
                    if (_searchSong != null && KeyWord == _searchSong.Title)
                    {
                        search.Search(_searchSong);
                    }
                    else
                    {
                        search.Search(KeyWord);
                    }

                }
            }
        }

        void searchAlbumItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null)
            {
                ISearchAlbum search = item.Tag as ISearchAlbum;
                if (search != null)
                {
                    if (_searchSong != null && _searchSong.Album != null)
                    {
                        search.Search(_searchSong.Album);
                    }
                }
            }
        }

        private ToolStripMenuItem _defaultSearchItem = null;
        /// <summary>
        /// Write-only, and the value must not be null because the new item is checked without a
        /// test.
        /// </summary>
        public ToolStripMenuItem DefaultSearchItem
        {
            set
            {
                if (_defaultSearchItem != null)
                    _defaultSearchItem.Checked = false;
                _defaultSearchItem = value;
                _defaultSearchItem.Checked = true;
            }
        }
        public ISearch DefaultSearch
        {
            get
            {
                if (_defaultSearchItem != null)
                    return _defaultSearchItem.Tag as ISearch;
                else return null;
            }
        }
        /// <summary>
        /// Unknown keys are ignored, and unlike a click this neither saves settings nor runs a
        /// search.
        /// </summary>
        public void SetDefault(string searchKey)
        {
            if (_searchItems.ContainsKey(searchKey))
            {
                DefaultSearchItem = _searchItems[searchKey];
            }
        }

        ToolStripTextBox toolStripTextBoxKeyword = null;

        /// <summary>
        /// Runs as the PostFresh callback from MakeFav; the label follows the returned song's like
        /// state, and showing the owner and dropdown again brings the menu back with the new label.
        /// </summary>
        void RefreshedFav(ref Song song)
        {
            _favItem.Text = RadioUtility.VerifyText((song.FaveState == FavState.Like) ?
                (string.Format("{1}：{0}", _searchSong.Title, StringResource.Command_Unlike)) :
                    (string.Format("{1} : {0}", _searchSong.Title, StringResource.Command_Like)));
            Owner.Show();
            ShowDropDown();
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripTextBoxKeyword = new ToolStripTextBox();
            this.toolStripTextBoxKeyword.BorderStyle = BorderStyle.FixedSingle;
            this.toolStripTextBoxKeyword.Font = new Font("SimSun", 9F, FontStyle.Bold);
            this.toolStripTextBoxKeyword.ForeColor = Color.Black;
            this.toolStripTextBoxKeyword.Name = "toolStripTextBoxKeyword";
            this.toolStripTextBoxKeyword.Size = new Size(120, 23);

            this.DropDownItems.Add(this.toolStripTextBoxKeyword);
            this.DropDownItems.Add(_favItem);
            this.DropDownItems.Add(new ToolStripSeparator() );
            this.DropDownItems.Add(_albumItem);
            this.DropDownItems.Add(_albumSeparator);
        }
        #endregion
    }




    public class DoubanRadioSearchService : ISearchService
    {
        ISearchContainer _container;

        internal DoubanRadioSearchService(ISearchContainer container)
        {
            _container = container;
            Searches = new Dictionary<string, ISearch>();
        }

        #region ISearchService 成员

        /// <summary>
        /// Keyed by search name; AddSearch throws on a duplicate name before the container sees the
        /// search.
        /// </summary>
        public Dictionary<string, ISearch> Searches {get;set;}


        public void AddSearch(ISearch search)
        {
            Searches.Add(search.Name, search);
            _container.Add(search);
        }

        /// <summary>
        /// Dictionary.Remove ignores an unknown name, but the container's Remove needs one it was
        /// given.
        /// </summary>
        public void RemoveSearch(ISearch search)
        {
            Searches.Remove(search.Name);
            _container.Remove(search);
        }

        #endregion
    }
}
