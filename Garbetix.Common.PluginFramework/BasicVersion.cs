/*
 * Fixed-version IVersion that only holds the parsed version mark: it reports version checking off
 * and has an empty description, and both async calls do nothing, so neither event is ever raised.
 */
using System;

namespace Garbetix.Common.PluginFramework
{
    /// <summary>
    /// 基本版本类
    /// </summary>
    public class BasicVersion:IVersion
    {

        public BasicVersion(string versionMark)
        {

            // System.Version needs at least major and minor parts, so "1.2.3" parses but "1" or
            // "v1" throws here.
            _version = new Version(versionMark);

        }
        /// <summary>
        /// 是否启用版本检查
        /// </summary>
        public bool IsVersionable
        {
            get { return false; }
        }

        private System.Version _version;
        /// <summary>
        /// 版本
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
            get { return string.Empty ; }
        }

        public void GetLatestVersionAsync()
        {
           
        }

        public event EventHandler<PluginVersionEventArgs> GetLatestVersionCompleted;


        public virtual void UpdateAsync()
        {

        }

        public event EventHandler<UpdateEventArgs> UpdateCompleted;
    }
}
