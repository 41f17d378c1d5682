// file:Searches/DoubanSearch.cs
//

namespace Garbetix.Douban.Radio.Assist
{
    /// <summary>
    /// Douban Search
    /// </summary>
    public class DoubanSearch : BaseSearch
    {
        /// <summary>
        /// Douban Search
        /// </summary>
        public DoubanSearch()
        {
            this._searchUrl = "http://music.douban.com/song_search?q={0}";
            // Overrides the base gb2312 default so the keyword is percent-encoded as UTF-8.
            this._encoder = "utf-8";
            this._name = "豆瓣";
        }
    }
}
