/*
 * Web worker for Douban: an old Internet Explorer user agent, the login page as its login target,
 * a timeout of 30000 and 10 retries. Name-and-password login throws, so AccountControl logs in
 * with prepared data instead.
 */
using System;
using Garbetix.Utility.WebWorker;

namespace Garbetix.Douban.Radio.Assist
{
    public class DoubanWebWorker:AbstractWebWorker
    {
        /// <summary>
        /// http://www.douban.com/login
        /// </summary>
        public const string DoubanLoginUrl = @"http://www.douban.com/login";

        public DoubanWebWorker()
        {
            _userAgent = @"Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)";
            _loginUrl = DoubanLoginUrl;
            _timeOut = 30000;
            _retryTime = 10;
        }

        protected override byte[] SetLoginInfo(string username, string password)
        {
            throw new NotSupportedException();
        }
    }
}
