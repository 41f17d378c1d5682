/*
 * Outcome of UpdateAsync: whether the download page was opened, and any exception raised while
 * opening it.
 */
using System;

namespace Garbetix.Common.PluginFramework
{
    public sealed class UpdateEventArgs:EventArgs 
    {
        private bool _succeed;
        public bool Succeed { get => _succeed; set => _succeed = value; }

        private Exception _error;
        public Exception Error { get => _error; set => _error = value; }
    }
}
