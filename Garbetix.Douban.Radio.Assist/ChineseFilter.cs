// file:Filters/ChineseFilter.cs
//
using Garbetix.Douban.Radio.Filter;

namespace Garbetix.Douban.Radio.Assist
{
    /// <summary>
    /// Chinese Filter
    /// </summary>
    public class ChineseFilter:IFilter
    {
        /// <summary>
        /// Key of the built-in Chinese filter
        /// </summary>
        public string Name
        {
            get { return "#CN"; }
        }
        /// <summary>
        /// Using For Filter
        /// </summary>
        /// <param name="song">Song</param>
        /// <returns>True If Filter </returns>
        public bool Filter(ref Song song)
        {
            
            foreach (char c in song.Title)
            {
                // U+4E00 to U+9FA5 is the CJK ideograph range; one such character is enough to
                // skip the song.
                if (c >= 0x4E00 && c <= 0x9FA5)
                {
                    return true;
                }
            }
            return false; 
        }
    }
}
