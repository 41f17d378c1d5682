// file:Searches/KuwoSearch.cs
//

namespace Garbetix.Douban.Radio.Assist
{
    /// <summary>
    /// Kuwo Music Library Search
    /// </summary>
    public class KuwoSearch:BaseSearch
    {
        public KuwoSearch()
        {
            // The {0} slot receives the trimmed keyword, URL-encoded as UTF-8 because the next
            // line overrides the inherited gb2312.
            this._searchUrl = "http://sou.kuwo.cn/ws/Search?pn=1&key={0}&type=yinyue&cat=music";
            this._encoder = "utf-8";
            this._name = "酷我";
        }
    }
}
