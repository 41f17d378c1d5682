// file:Searches/SougouSearch.cs
//

namespace Garbetix.Douban.Radio.Assist
{
    /// <summary>
    /// Sougou Music Library
    /// </summary>
    public class SougouSearch:BaseSearch
    {
        public SougouSearch()
        {
            // No encoder is set here, so the {0} keyword is URL-encoded with the inherited gb2312
            // default.
            this._searchUrl = "http://mp3.sogou.com/music.so?query={0}";
            this._name = "搜狗";
        }
    }
}
