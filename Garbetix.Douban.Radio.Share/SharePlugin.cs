using System;
using System.Collections.Generic;
using System.ComponentModel;
using Garbetix.Common.PluginFramework;
using Garbetix.Douban.Radio.Tracker;

namespace Garbetix.Douban.Radio.Share
{
    /// <summary>
    /// Base for an add-on whose only job is to register one sharer with the host; subclasses supply
    /// it through Sharer.
    /// </summary>
    public abstract class SharePlugin : IPlugin
    {
        #region IPlugin Members
        protected IApplication _application;
        public IApplication Application
        {
            get { return _application; }
            set { _application = value; }
        }

        protected string _name = "";
        public string Name
        {
            // Setter discards the value, so Name stays whatever a subclass put in _name.
            set
            {
            }
            get
            {
                return _name;
            }
        }

        protected string _description = "";
        public string Description
        {
            // Setter discards the value; Description comes only from _description.
            set
            {
            }
            get { return _description; }
        }

        private EventHandler _Loaded;
        public event EventHandler Loaded
        {
            add
            {
                EventHandler oldHandler;
                EventHandler newHandler;
                // Lock-free add: retry until no other thread replaced the delegate between the
                // read and the swap, so concurrent subscriptions are never lost.
                do
                {
                    oldHandler = _Loaded;
                    newHandler = (EventHandler)Delegate.Combine(oldHandler, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref _Loaded, newHandler, oldHandler) != oldHandler);
            }
            remove
            {
                EventHandler oldHandler;
                EventHandler newHandler;
                // Same compare-and-swap retry as add; removing a handler that was never added
                // leaves the list unchanged.
                do
                {
                    oldHandler = _Loaded;
                    newHandler = (EventHandler)Delegate.Remove(oldHandler, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref _Loaded, newHandler, oldHandler) != oldHandler);
            }
        }

        private EventHandler _UnLoaded;
        public event EventHandler UnLoaded
        {
            add
            {
                EventHandler oldHandler;
                EventHandler newHandler;
                do
                {
                    oldHandler = _UnLoaded;
                    newHandler = (EventHandler)Delegate.Combine(oldHandler, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref _UnLoaded, newHandler, oldHandler) != oldHandler);
            }
            remove
            {
                EventHandler oldHandler;
                EventHandler newHandler;
                do
                {
                    oldHandler = _UnLoaded;
                    newHandler = (EventHandler)Delegate.Remove(oldHandler, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref _UnLoaded, newHandler, oldHandler) != oldHandler);
            }
        }


        public void Load()
        {
            // Without a host nothing is registered and Loaded is not raised.
            if (_application != null)
            {
                IShareService ss = (IShareService)_application.GetService(typeof(IShareService));
                if (ss != null)
                {
                    // Missing services are skipped independently, so a host may offer sharing,
                    // tracking, both or neither.
                    ss.AddShare(Sharer);
                }
                ITrackerService ts = (ITrackerService)_application.GetService(typeof(ITrackerService));
                if (ts != null)
                {
                    // The cast cannot yield null while Sharer is non-null, since ISharer extends
                    // ITracker.
                    ts.AddTracker(Sharer as ITracker);
                }
                if (_Loaded != null)
                {
                    // Raised after registration, with null event args.
                    _Loaded(this, null);
                }
            }
        }

        /// <summary>
        /// Mirrors Load: removes from the same services, then raises UnLoaded with null event args.
        /// </summary>
        public void UnLoad()
        {
            if (_application != null)
            {
                IShareService ss = (IShareService)_application.GetService(typeof(IShareService));
                if (ss != null)
                {
                    ss.RemoveShare(Sharer);
                }
                ITrackerService ts = (ITrackerService)_application.GetService(typeof(ITrackerService));
                if (ts != null)
                {
                    ts.RemoveTracker(Sharer as ITracker);
                }

                if (_UnLoaded != null)
                {
                    _UnLoaded(this, null);
                }
            }
        }

        #endregion

        /// <summary>
        /// Read on each Load and UnLoad, so it should return the same instance both times for
        /// removal to match.
        /// </summary>
        protected abstract ISharer Sharer { get; }
    }
}
