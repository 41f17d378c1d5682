// file:Searches/GoogleSearch.cs
//

namespace Garbetix.Douban.Radio.Assist
{
    /// <summary>
    /// Google Music Library GoogleSearch
    /// </summary>
    public class GoogleSearch:BaseSearch
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GoogleSearch()
        {
            this._searchUrl = "http://www.google.cn/music/search?q={0}&aq=t";
            // Overrides the base gb2312 default; this site expects the query word in UTF-8.
            this._encoder = "utf-8";
            this._name = "谷歌";
        }
    }
}
