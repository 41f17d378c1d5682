using System;
using Garbetix.Douban.Radio.Filter;

namespace Garbetix.Douban.Radio.Assist
{
    /// <summary>
    /// Normal Filter
    /// </summary>
    public class NormalFilter:IFilter
    {
        /// <summary>
        /// Key of the placeholder title filter
        /// </summary>
        public string Name
        {
            get { return "#Normal"; }
        }
        /// <summary>
        /// Using For Filter
        /// </summary>
        /// <param name="song">Song</param>
        /// <returns>true For Filter</returns>
        public bool Filter(ref Song song)
        {
            if (song.Title.IndexOf(Song.DefaultTitle) == 0 || song.Title.IndexOf('-') == -1 || song.Title.IndexOf(Song.DefaultTitle) == -1)
            {
                return true;
            }
            else
            {
                // Keeps only the text before the first '-', trimmed, so "Song A - Artist" becomes
                // "Song A" for every later filter.
                song.Title = song.Title.Split('-')[0].Trim();
                return false;
            }
        }
    }
}
