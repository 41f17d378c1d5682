/*
 * Checks for a newer release on a background worker. CheckVersion ignores calls while a check is
 * running, stores the callback in a static field and starts a BackgroundWorker. The worker's work
 * step downloads and parses the version record. Its completed step clears the flag, passes the
 * result to the callback and disposes the worker. The flag and the callback are static, so only
 * one check and one callback exist at a time.
 */
using System;
using Garbetix.Utility.WebWorker;
using System.Text.RegularExpressions;
using System.ComponentModel;

namespace Garbetix.Douban.Radio.Assist
{
    public static class VersionControl
    {
        private const string _requestUrl = @"http://versions.example/shared/radio-version";
        private const string _newestUrl = @"http://radio-news.example/logs/63221196.html";
        /// <summary>
        /// Holds the last version read from the server, or the one built for an unreadable
        /// response.
        /// </summary>
        private static RadioVersion _latestVersion = new RadioVersion("0.0.0.0");
        private static bool _isChecking;

        /// <summary>
        /// 查询版本过程中。
        /// </summary>
        public static bool IsChecking
        {
            get { return _isChecking; }
        }

        /// <summary>
        /// 从版本服务器下载版本信息
        /// </summary>
        private static RadioVersion GetVersion(RadioVersion version)
        {
            // Up to five attempts, one second apart; only an exception counts as a failure, so an
            // unreadable response returns at once.
            int tryTime = 5;
            using (BoxNetWebWorker worker = new BoxNetWebWorker())
            {
                string response;
                Match match;
                while (tryTime > 0)
                {
                    try
                    {
                        response = worker.AchieveResponse(_requestUrl, null, null, true, RequestMethod.GET);
                        // The record reads Latest=code|...Down=address|...Des=text< ; a trailing
                        // '|' is trimmed from each part, and "##" in the description becomes a
                        // line break.
                        string pattern = string.Format(@"Latest=(?<L>[\w\W]*?)\|[\w\W]*?Down=(?<U>[\w\W]*?)\|[\w\W]*?Des=(?<DES>[\w\W]*?)<");
                        match = Regex.Match(response,pattern );
                        if (match.Success)
                        {
                            _latestVersion = new RadioVersion(match.Groups["L"].Value.TrimEnd('|'));
                            _latestVersion.VersionMark = version.VersionMark;
                            _latestVersion.VersionDes = match.Groups["DES"].Value.TrimEnd('|').Replace(@"##", "\n");
                            _latestVersion.DownloadUrl = match.Groups["U"].Value.TrimEnd('|');
                        }
                        else
                        {
                            _latestVersion = new RadioVersion("10.0.0.0");
                            _latestVersion.VersionMark = version.VersionMark;
                            _latestVersion.VersionDes = "你的版本过低，请查看豆瓣电台桌面版最新进展。";
                            _latestVersion.DownloadUrl = _newestUrl; 
                        }
                        tryTime = 0;
                        return _latestVersion;
                    }
                    catch
                    {
                        tryTime--;
                        System.Threading.Thread.Sleep(1000);
                    }
                } 
                // Same fallback once every attempt has failed, with a message saying the server
                // could not be reached.
                RadioVersion failedVersion = new RadioVersion("10.0.0.0");
                failedVersion.VersionMark = version.VersionMark;
                failedVersion.VersionDes = "版本服务器连接失败，请查看豆瓣电台桌面版最新进展。";
                failedVersion.DownloadUrl = _newestUrl; 
                return failedVersion;
            }
        }



        private static VersionCheckCompleted _versionCheckCompleted;
        public static void CheckVersion(RadioVersion currentVersion, VersionCheckCompleted versionCheckCompleted)
        {
            if (_isChecking)
            {
                return;
            }
            _versionCheckCompleted = versionCheckCompleted;
            _isChecking = true;
            BackgroundWorker versionWorker = new BackgroundWorker();
            versionWorker.DoWork += new DoWorkEventHandler(versionWorker_DoWork);
            versionWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(versionWorker_RunWorkerCompleted);
            versionWorker.RunWorkerAsync(currentVersion);
        }
        /// <summary>
        /// Under a Windows Forms synchronization context this runs on the thread that called
        /// CheckVersion; the callback is skipped on an error or a null result.
        /// </summary>
        private static void versionWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _isChecking = false;
            if ((e.Error == null) && (e.Result != null))
            {
                RadioVersion version = e.Result as RadioVersion;
                if (_versionCheckCompleted != null)
                {
                    _versionCheckCompleted(version);
                }
            }
            ((BackgroundWorker)sender).Dispose();
        }
        private static void versionWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = GetVersion(e.Argument as RadioVersion);
        }
    }
}
