// file:Filters/CustomFilter.cs
//
using System;
using Garbetix.Douban.Radio.Filter;

namespace Garbetix.Douban.Radio.Assist
{
    /// <summary>
    /// Custom Filter
    /// </summary>
    public class CustomFilter:IFilter
    {
        private string _key;
        /// <summary>
        /// Custom Filter Constructor
        /// </summary>
        /// <param name="key">Custom Filter Key</param>
        public CustomFilter(string key)
        {
            this._key = key;
        }
        /// <summary>
        /// The key is the filter's name
        /// </summary>
        public string Name
        {
            get { return _key; }
        }
        /// <summary>
        /// Using For Filter
        /// </summary>
        /// <param name="song">Song</param>
        /// <returns>true if filter</returns>
        public bool Filter(ref Song song)
        {
            // Case-sensitive, culture-sensitive substring match against the key fixed in the
            // constructor, so "Live" does not match "live".
            if (song.Title.IndexOf(_key) != -1)
            {
                return true;
            }
            return false;
        }
    }
}
