namespace Garbetix.Douban.Radio.Search
{
    public class SougouSearch : BaseSearch
    {
        public SougouSearch()
        {
            // Uses the inherited gb2312 encoding for the query.
            _searchUrl = "http://mp3.sogou.com/music.so?query={0}";
            _name = "搜狗";
        }
    }
}
