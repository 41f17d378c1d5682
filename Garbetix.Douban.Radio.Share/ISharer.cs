/*
 * Tracker contract extended with Share, two share events (the second carrying worker completion
 * arguments) and ErrorAlert.
 */
using System;
using System.ComponentModel;
using Garbetix.Douban.Radio.Tracker;

namespace Garbetix.Douban.Radio.Share
{
    public interface ISharer : ITracker
    {
        void Share();

        event EventHandler PreShare;

        event EventHandler<RunWorkerCompletedEventArgs> PostShare;

        bool ErrorAlert { get; }

    }
}
