// file:Searches/BaseSearch.cs
//
using System;
using System.Text;

using System.Web;
using System.Diagnostics;

namespace Garbetix.Douban.Radio.Assist
{
    /// <summary>
    /// Base Search
    /// </summary>
    public abstract class BaseSearch:ISearch
    {
        /// <summary>
        /// Encode Type
        /// </summary>
        protected string _encoder = "gb2312";
        /// <summary>
        /// Search Uri
        /// </summary>
        protected string _searchUrl = string.Empty;
        /// <summary>
        /// Music Library Name
        /// </summary>
        protected string _name = string.Empty;
        /// <summary>
        /// Using For Search
        /// </summary>
        /// <param name="keyword">Keyword For Search</param>
        public void Search(string keyword)
        {
            // The site's charset decides the percent-encoding, so one keyword yields different
            // bytes under gb2312 and utf-8; surrounding whitespace is removed first.
            string word = HttpUtility.UrlEncode(keyword.Trim(), Encoding.GetEncoding(this._encoder));
            // _searchUrl must contain a {0} placeholder; the finished URL is opened through the
            // shell in the default browser.
            Process.Start(string.Format(this._searchUrl, word));
        }
        /// <summary>
        /// Name
        /// </summary>
        public virtual string Name
        {
            get { return this._name; }
        }
    }
}
