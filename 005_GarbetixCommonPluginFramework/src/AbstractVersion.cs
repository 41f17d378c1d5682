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
                    PluginVersion version = e.Result as PluginVersion;
                    if (GetLatestVersionCompleted != null)
                    {
                        // Succeed is false when the page failed, did not match or the worker
                        // threw, because Result is then null.
                        GetLatestVersionCompleted(this, new PluginVersionEventArgs { Succeed = version != null, Version = version });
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
                        // Succeed reflects only whether a URL was set, not whether the page
                        // opened.
                        UpdateCompleted(this, new UpdateEventArgs { Succeed = downloadUrl!=null});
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
