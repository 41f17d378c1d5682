/*
 * Web worker for the version server: an old Internet Explorer user agent and a timeout of 2500,
 * with name-and-password login refused by throwing.
 */
using System;
using Garbetix.Utility.WebWorker;

namespace Garbetix.Douban.Radio.Assist
{
    class BoxNetWebWorker : AbstractWebWorker
    {
        public BoxNetWebWorker()
        {
            _userAgent = @"Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)";
            _timeOut = 2500;
        }

        protected override byte[] SetLoginInfo(string username, string password)
        {
            throw new NotSupportedException();
        }
    }
}
