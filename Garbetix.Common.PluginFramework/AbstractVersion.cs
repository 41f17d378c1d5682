using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Garbetix.Common.PluginFramework
{
    /// <summary>
    /// 版本抽象类
    /// </summary>
    public abstract class AbstractVersion : IVersion
    {
        /// <summary>
        /// Name that marks this plugin's entry on the shared version page.
        /// </summary>
        protected abstract string key { get; }
        /// <summary>
        /// Page opened by UpdateAsync.
        /// </summary>
        protected abstract string downloadUrl { get; }

        private readonly string _url = "http://updates.example/shared/plugin-versions";
        public AbstractVersion(string versionMark)
        {

            _version = new Version(versionMark);

        }
        /// <summary>
        /// 是否启用版本检查
        /// </summary>
        public bool IsVersionable
        {
            get { return true; }
        }

        private System.Version _version;
        /// <summary>
        /// 当前版本
        /// </summary>
        public System.Version Version
        {
            get { return _version; }
        }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get { return string.Empty; }
        }


        private PluginVersion GetVersion()
        {

            // Matches text like ">key::ver=1.2.3##des=notes<"; des takes everything up to the next
            // '<'.
            string regex = string.Format(@">\W*{0}::ver=(?<ver>[\d\.]+)##des=(?<des>[^<]*)<"
                ,key );

            return PluginUtility.GetVersion(_url,regex , "ver", "des");

        }
        /// <summary>
        /// 异步获取最新版
        /// </summary>
        public void GetLatestVersionAsync()
        {
            // Disposing the worker after RunWorkerAsync does not stop the work that has started;
            // the completed handler still runs.
            using (BackgroundWorker worker = new BackgroundWorker())
            {
                worker.DoWork += delegate(object sender, DoWorkEventArgs e)
                {
                    e.Result = this.GetVersion();
                };
                // Runs on the thread that started the worker, so a UI thread handler may touch
                // controls.
                worker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e)
                {
                    // Result throws when the worker threw, so it is read only without an error.
                    PluginVersion version = e.Error == null ? e.Result as PluginVersion : null;
                    if (GetLatestVersionCompleted != null)
                    {
                        // Succeed is false when the page failed, did not match or the worker
                        // threw; the worker's exception goes on in Error.
                        GetLatestVersionCompleted(this, new PluginVersionEventArgs { Succeed = version != null, Error = e.Error, Version = version });
                    }
                };
                worker.RunWorkerAsync();
            }
        }
        /// <summary>
        /// 获取完成事件
        /// </summary>
        public event EventHandler<PluginVersionEventArgs> GetLatestVersionCompleted;

        /// <summary>
        /// 异步更新
        /// </summary>
        public virtual void UpdateAsync()
        {
            using (BackgroundWorker worker = new BackgroundWorker())
            {
                worker.DoWork += delegate(object sender, DoWorkEventArgs e)
                {
                    // Opens the download page with the shell's default handler.
                    Process.Start(downloadUrl);
                };
                worker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e)
                {
                    if (UpdateCompleted != null)
                    {
                        // Succeed needs a URL and a page that opened without an error.
                        UpdateCompleted(this, new UpdateEventArgs { Succeed = downloadUrl!=null && e.Error == null, Error = e.Error });
                    }
                };
                worker.RunWorkerAsync();
            }
        }
        /// <summary>
        /// 更新结束事件
        /// </summary>
        public event EventHandler<UpdateEventArgs> UpdateCompleted;
    }
}
