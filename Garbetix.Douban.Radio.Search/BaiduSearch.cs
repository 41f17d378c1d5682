/*
 * Sets the base search up to open Baidu music results, keeping the default gb2312 keyword
 * encoding.
 */
namespace Garbetix.Douban.Radio.Search
{
    public class BaiduSearch : BaseSearch
    {
        public BaiduSearch()
        {
            _searchUrl = "http://mp3.baidu.com/m?tn=baidump3&ct=134217732&lm=-1&word={0}";
            _name = "百度";
        }
    }
}
