/*
 * Builds a DoubanAccount in one of two ways: from a page already fetched together with its cookie,
 * or by logging in with prepared form data and then loading the home page with the returned cookie
 * string. Either way the name comes from the page's welcome heading when that heading is present.
 * A failed login or a home page that never loads ends in a fresh not-logged account.
 */
using Garbetix.Utility.WebWorker;
using System.Text.RegularExpressions;
using System.Threading;

namespace Garbetix.Douban.Radio.Assist
{
    public static class AccountControl
    {
        private const string _requestUrl = @"http://www.douban.com/";
        /// <summary>
        /// Captures the user name from the welcome heading of the home page.
        /// </summary>
        private const string _namePattern = @"<h1>欢迎，(?<aName>.*)</h1>";

        /// <summary>
        /// The account of a page and its cookies: logged in when the session cookie is there, and
        /// then named from the page when the page holds the name.
        /// </summary>
        public static DoubanAccount GetAccount(string doc, DoubanCookie cookie)
        {
            DoubanAccount account = DoubanAccount.UnLogedAccount;
            account.Cookie = cookie;
            if (account.IsLoged)
            {
                Match match = Regex.Match(doc, _namePattern);
                if (match.Success)
                {
                    account.Name = match.Groups["aName"].Value;
                }
            }
            return account;
        }

        public static DoubanAccount GetAccount(byte[] loginData)
        {
            // Login runs once; only the home-page request that follows is retried, up to 10 times,
            // with a one-second pause after each failure.
            int tryTime = 10;
            using (DoubanWebWorker worker = new DoubanWebWorker())
            {
                string cookieString = worker.Login(loginData);
                string response;
                DoubanAccount account;
                Match match;
                // An empty or null cookie string means the login gave nothing back, so the loop is
                // skipped and the not-logged account is returned.
                while (tryTime > 0 && !string.IsNullOrEmpty(cookieString))
                {
                    try
                    {
                        response = worker.AchieveResponse(_requestUrl, null, cookieString, true, RequestMethod.GET);
                        account = new DoubanAccount();
                        account.Cookie = new DoubanCookie() { CookieString = cookieString };
                       
                        match = Regex.Match(response, _namePattern);
                        if (match.Success)
                        {
                            account.Name = match.Groups["aName"].Value;
                        }
                        tryTime = 0;
                        return account;
                    }
                    catch
                    {
                        tryTime--;
                        Thread.Sleep(1000);
                    }
                } 
            }
            return DoubanAccount.UnLogedAccount;
        }
    }
}
