using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Garbetix.Utility.WebWorker
{
    /// <summary>
    /// HTTP requests for one site; subclasses set the agent, time-out, login address and retries.
    /// </summary>
    public abstract class AbstractWebWorker : IWebWorker, IDisposable
    {
        protected string _userAgent = string.Empty;
        protected int _timeOut = 100000;
        protected string _loginUrl = string.Empty;
        /// <summary>
        /// Further attempts after a failed one; 0 tries once.
        /// </summary>
        protected int _retryTime = 0;

        private static string _proxy = string.Empty;
        /// <summary>
        /// Proxy of every worker, such as "http://127.0.0.1:8080"; empty keeps the request's
        /// default proxy.
        /// </summary>
        public static string Proxy
        {
            get { return _proxy; }
            set { _proxy = value; }
        }

        protected abstract byte[] SetLoginInfo(string username, string password);

        /// <summary>
        /// GET without post data, POST with it, and the page read.
        /// </summary>
        public string AchieveResponse(string url, byte[] postData, string cookie)
        {
            return AchieveResponse(url, postData, cookie, true, postData == null ? RequestMethod.GET : RequestMethod.POST);
        }

        public string AchieveResponse(string url, byte[] postData, string cookie, bool readResponse, RequestMethod method)
        {
            int tryTime = _retryTime;
            while (true)
            {
                try
                {
                    using (HttpWebResponse response = GetResponse(url, postData, cookie, method, true))
                    {
                        return readResponse ? ReadText(response) : string.Empty;
                    }
                }
                catch (WebException)
                {
                    if (tryTime-- <= 0)
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Posts the login data to the login address and returns the cookies the site sets, as
        /// "name=value;name=value".
        /// </summary>
        public string Login(byte[] loginData)
        {
            StringBuilder cookie = new StringBuilder();
            using (HttpWebResponse response = GetResponse(_loginUrl, loginData, null, RequestMethod.POST, false))
            {
                foreach (System.Net.Cookie responseCookie in response.Cookies)
                {
                    cookie.AppendFormat("{0}={1};", responseCookie.Name, responseCookie.Value);
                }
            }
            return cookie.ToString().TrimEnd(';');
        }

        private HttpWebResponse GetResponse(string url, byte[] postData, string cookie, RequestMethod method, bool allowRedirect)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method.ToString();
            request.UserAgent = _userAgent;
            request.Timeout = _timeOut;
            request.AllowAutoRedirect = allowRedirect;
            // A container takes the cookies the site sets, but it replaces a cookie header of our
            // own, so it is there only when no cookie is sent.
            if (!string.IsNullOrEmpty(cookie))
            {
                request.Headers[HttpRequestHeader.Cookie] = cookie;
            }
            else
            {
                request.CookieContainer = new CookieContainer();
            }
            if (!string.IsNullOrEmpty(_proxy))
            {
                request.Proxy = new WebProxy(_proxy);
            }
            if (postData != null)
            {
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = postData.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(postData, 0, postData.Length);
                }
            }
            return (HttpWebResponse)request.GetResponse();
        }

        /// <summary>
        /// The page in the charset its Content-Type names, else UTF-8.
        /// </summary>
        private static string ReadText(HttpWebResponse response)
        {
            Encoding encoding = Encoding.UTF8;
            Match charset = Regex.Match(response.ContentType ?? string.Empty, @"charset=\s*""?(?<c>[\w-]+)", RegexOptions.IgnoreCase);
            if (charset.Success)
            {
                encoding = Encoding.GetEncoding(charset.Groups["c"].Value);
            }
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
            {
                return reader.ReadToEnd();
            }
        }

        public void Dispose()
        {
            // Each request is closed when it ends; a worker holds nothing more to release.
        }
    }
}
