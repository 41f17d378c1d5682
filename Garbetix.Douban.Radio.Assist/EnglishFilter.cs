using Garbetix.Douban.Radio.Filter;

namespace Garbetix.Douban.Radio.Assist
{
    /// <summary>
    /// English Filter
    /// </summary>
    public class EnglishFilter:IFilter
    {
        /// <summary>
        /// Key of the built-in English filter
        /// </summary>
        public string Name
        {
            get { return "#EN"; }
        }
        /// <summary>
        /// Using For Filter
        /// </summary>
        /// <param name="song">Song</param>
        /// <returns>True If Filter</returns>
        public bool Filter(ref Song song)
        {
            bool result = false;
            foreach (char c in song.Title)
            {
                // One CJK ideograph anywhere makes the title not English, even if Latin letters
                // came before it.
                if (c >= 0x4E00 && c <= 0x9FA5)
                {
                    return false;
                }
                if ((c>='a'&&c<='z')||(c>='A' && c<='Z'))
                {
                    result = true;
                }
            }
            // True only when at least one ASCII letter appears and no CJK ideograph does; digits
            // or punctuation alone give false.
            return result;
        }
    }
}
