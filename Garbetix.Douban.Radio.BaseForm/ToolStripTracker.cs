using System;
using System.Drawing;
using System.Windows.Forms;
using Garbetix.Douban.Radio.Assist;
using Garbetix.Douban.Radio.Tracker;

namespace Garbetix.Douban.Radio.BaseForm
{
    /// <summary>
    /// The history menu's tracker: each song tracked becomes a menu item, the newest one
    /// highlighted and marked by the commands that reach it.
    /// </summary>
    public class ToolStripTracker : ITracker
    {
        private int _index;
        private ToolStripMenuItem _currentHistoryItem;

        /// <summary>
        /// The item of the song tracked last; its Tag is the song.
        /// </summary>
        public ToolStripMenuItem CurrentHistoryItem
        {
            get { return _currentHistoryItem; }
        }

        #region ITracker Members

        public string Name
        {
            get { return "History"; }
        }

        public void Track(Song song)
        {
            if (_currentHistoryItem != null)
            {
                _currentHistoryItem.BackColor = Color.Transparent;
            }
            // The entry reads "(time) n. title"; the number grows with each entry and starts at 1
            // again after the history is cleared.
            _currentHistoryItem = new ToolStripMenuItem(
                String.Format("({2}) {1}. {0}",
                song.Title,
                ++_index,
                DateTime.Now.ToShortTimeString()))
            {
                Tag = song,
                BackColor = Color.LightSkyBlue,
                ToolTipText = StringResource.ClickToCopy
            };
        }

        /// <summary>
        /// The icon is set only while the newest entry still holds the song: a heart by the like
        /// state, or the mark of a dropped or skipped song.
        /// </summary>
        public void TrackUpdate(ICommand command, Song song)
        {
            if (_currentHistoryItem != null && _currentHistoryItem.Tag == song)
            {
                switch (command.Command)
                {
                    case Command.Fav:
                        _currentHistoryItem.Image = song.FaveState == FavState.Like ? ImageCache.Fav : ImageCache.UnFav;
                        break;
                    case Command.Drop:
                        _currentHistoryItem.Image = ImageCache.Del;
                        break;
                    case Command.Next:
                        _currentHistoryItem.Image = ImageCache.Next;
                        break;
                }
            }
        }

        public void Clear()
        {
            _index = 0;
            _currentHistoryItem = null;
        }

        public void Stop()
        {
        }

        #endregion
    }
}
