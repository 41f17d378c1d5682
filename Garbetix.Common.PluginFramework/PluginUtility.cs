/*
 * Fetches the shared version page for AbstractVersion and parses a version and description from it
 * with a caller-supplied regex. It uses a web worker set up with a fixed user agent and timeout.
 */
using System.Text.RegularExpressions;
using System;
using Garbetix.Utility;
using Garbetix.Utility.WebWorker;

namespace Garbetix.Common.PluginFramework
{
    /// <summary>
    /// 工具类
    /// </summary>
    internal static class PluginUtility
    {
        /// <summary>
        /// Fetches the page and reads a version and description from the named regex groups;
        /// returns null when nothing matches, and throws the last error when every attempt fails.
        /// </summary>
        public static PluginVersion GetVersion(string url, string pattern, string versionKey, string desKey)
        {

            // Allows up to five fetches. An exception, from the network or from a version text
            // that Version cannot parse, waits one second and retries, and the fifth rethrows,
            // where BackgroundWorker puts it in Error.
            int tryCount = 5;

            using (BoxNetWebWorker worker = new BoxNetWebWorker())
            {
                while (tryCount > 0)
                {
                    try
                    {
                        string page = worker.AchieveResponse(url, null, null);
                        // With AbstractVersion's pattern and key Foo, the text
                        // ">Foo::ver=1.2.0##des=Fixes<" matches with ver "1.2.0" and des "Fixes".
                        Match match = Regex.Match(page, pattern);
                        if (match.Success)
                        {
                            return new PluginVersion
                            {
                                Version = new Version(match.Groups[versionKey].Value.Trim()),
                                Description = match.Groups[desKey].Value.Trim()
                            };
                        }
                        // A page that loads but does not match returns null at once, without a
                        // retry.
                        return null;
                    }
                    catch
                    {
                        tryCount--;
                        if (tryCount == 0)
                        {
                            throw;
                        }
                        System.Threading.Thread.Sleep(1000);
                    }
                }
                return null;
            }
        }
    }
    internal class BoxNetWebWorker : AbstractWebWorker
    {
        public BoxNetWebWorker()
        {
            _userAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)";
            _timeOut = 2500;
        }
        /// <summary>
        /// Any login attempt throws NotSupportedException.
        /// </summary>
        protected override byte[] SetLoginInfo(string username, string password)
        {
            throw new NotSupportedException();
        }
    }
}
