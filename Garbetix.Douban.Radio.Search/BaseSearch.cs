/*
 * Shared search behaviour. Subclass constructors set only the URL template, the display name and
 * optionally the encoding. Both Search overloads trim the text, URL-encode it in that encoding,
 * put it into the template's {0} and pass the result to Process.Start.
 */
using System;
using System.Diagnostics;
using System.Web;
using Garbetix.Douban.Radio.Assist;

namespace Garbetix.Douban.Radio.Search
{
    public abstract class BaseSearch:ISearch
    {
        /// <summary>
        /// Subclasses that don't overwrite this send gb2312 bytes. With gb2312 a Chinese character
        /// becomes two %XX escapes; with utf-8 it becomes three.
        /// </summary>
        protected string _encoder = "gb2312";
        protected string _name=string.Empty;
        protected string _searchUrl = string.Empty;
        #region ISearch 成员

        public virtual void Search(string keyword)
        {
            string encodedKeyword = HttpUtility.UrlEncode(keyword.Trim(), System.Text.Encoding.GetEncoding(_encoder));
            Process.Start(string.Format(_searchUrl, encodedKeyword));
        }
        public virtual string Name
        {
            get { return _name; }
        }

        #endregion

        public virtual void Search(Song song)
        {
            string encodedKeyword = HttpUtility.UrlEncode(song.Title.Trim(), System.Text.Encoding.GetEncoding(_encoder));
            Process.Start(string.Format(_searchUrl, encodedKeyword));
        }
    }
}
