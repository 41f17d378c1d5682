/*
 * Sets the base search up to open Douban's song search, encoding keywords as UTF-8.
 */
namespace Garbetix.Douban.Radio.Search
{
    public class DoubanSearch : BaseSearch
    {
        public DoubanSearch()
        {
            _searchUrl = "http://music.douban.com/song_search?q={0}";
            _encoder = "utf-8";
            _name = "豆瓣";
        }
    }
}
