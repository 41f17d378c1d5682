/*
 * Sets the base search up to open Kuwo's music search, encoding keywords as UTF-8.
 */
namespace Garbetix.Douban.Radio.Search
{
    public class KuwoSearch:BaseSearch
    {
        public KuwoSearch() {
            _searchUrl = "http://sou.kuwo.cn/ws/Search?pn=1&key={0}&type=yinyue&cat=music";
            _encoder = "utf-8";
            _name = "酷我";
        }
    }
}
