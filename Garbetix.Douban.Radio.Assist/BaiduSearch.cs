/*
 * Sets Baidu's MP3 search address and display name; the keyword keeps the inherited gb2312
 * encoding.
 */
namespace Garbetix.Douban.Radio.Assist
{
   /// <summary>
   /// Baidu MP3 Library BaiduSearch
   /// </summary>
   public class BaiduSearch:BaseSearch
    {
       public BaiduSearch()
       {
           this._searchUrl = "http://mp3.baidu.com/m?tn=baidump3&ct=134217732&lm=-1&word={0}";
           this._name = "百度";
       }
    }
}
