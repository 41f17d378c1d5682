/*
 * Sets the base search up to open Google's music search, encoding keywords as UTF-8.
 */
namespace Garbetix.Douban.Radio.Search
{
    public class GoogleSearch : BaseSearch
    {
        public GoogleSearch()
        {
            _searchUrl = "http://www.google.cn/music/search?q={0}&aq=t";
            _encoder = "utf-8";
            _name = "谷歌";
        }
    }
}
