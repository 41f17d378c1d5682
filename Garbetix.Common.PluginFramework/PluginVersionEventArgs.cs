/*
 * Carries the outcome of GetLatestVersionAsync. Succeed is true only when a PluginVersion was
 * found, Error holds any exception from the lookup, and Version is null on failure.
 */
using System;

namespace Garbetix.Common.PluginFramework
{
    /// <summary>
    /// 插件版本事件参数
    /// </summary>
    public sealed class PluginVersionEventArgs : EventArgs
    {
        private bool _succeed;
        public bool Succeed { get => _succeed; set => _succeed = value; }

        private Exception _error;
        public Exception Error { get => _error; set => _error = value; }

        private PluginVersion _version;
        public PluginVersion Version { get => _version; set => _version = value; }
    }
}
