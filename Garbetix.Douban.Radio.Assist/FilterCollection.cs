// file:FilterCollection.cs
//
using System;
using System.Collections.Generic;

using Garbetix.Utility;
using Garbetix.Douban.Radio.Filter;

namespace Garbetix.Douban.Radio.Assist
{
    /// <summary>
    /// FilterCollection
    /// </summary>
    public class FilterCollection : Dictionary<string, IFilter>
    {
        /// <summary>
        /// Object For Lock
        /// </summary>
        public object ForLock = new object();

        /// <summary>
        /// Using For Filter
        /// </summary>
        /// <param name="song">Song</param>
        /// <returns>True For Filter</returns>
        public bool Filter(ref Song song)
        {
            // Same lock as Update, so the filter walk never sees the dictionary mid-change; code
            // that adds or removes filters should also take ForLock.
            lock (ForLock)
            {
                // Filters get the song by ref and may rewrite its title for the filters after
                // them; the walk stops at the first filter that returns true.
                foreach (IFilter filter in this.Values)
                {
                    if (filter.Filter(ref song))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Removes the filters the settings dialog manages, the built-in and the custom ones, and
        /// keeps those that plugins added.
        /// </summary>
        public void NormalClear()
        {
            lock (ForLock)
            {
                List<string> keys = new List<string>();
                foreach (KeyValuePair<string, IFilter> pair in this)
                {
                    if (pair.Value is EnglishFilter || pair.Value is ChineseFilter || pair.Value is CustomFilter)
                    {
                        keys.Add(pair.Key);
                    }
                }
                foreach (string key in keys)
                {
                    Remove(key);
                }
            }
        }

        /// <summary>
        /// Update
        /// </summary>
        public void Update()
        {
            lock (ForLock)
            {
                string keys = string.Empty;
                foreach (string key in this.Keys)
                {
                    if (!string.IsNullOrEmpty(key))
                    {
                        // Non-empty keys are joined with commas, so keys "a" and "b" are stored as
                        // "a,b" once the leading comma is trimmed; an empty collection stores an
                        // empty string.
                        keys += "," + key;
                    }
                }
                keys = keys.TrimStart(',');
                RadioUtility.SetConfig("Filters", keys);
            }
        }

    }
}
