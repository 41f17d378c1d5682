/*
 * Base plugin that registers a subclass-supplied sharer with the host application's share and
 * tracker services on Load, and removes it from both on UnLoad. Each method looks up both services
 * through the application's GetService, skips any service that comes back null, and then raises
 * Loaded or UnLoaded. With no application assigned, Load and UnLoad do nothing and raise no event,
 * so Application must be set before Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Garbetix.Common.PluginFramework;
using Garbetix.Douban.Radio.Tracker;

namespace Garbetix.Douban.Radio.Share
{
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
            // The setter ignores the assigned value; only a subclass writing _name changes what
            // Name returns.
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
            set
            {
            }
            get { return _description; }
        }

        public event EventHandler Loaded;

        public event EventHandler UnLoaded;

        public void Load()
        {
            if (_application != null)
            {
                // Sharer is read again for each call, so a subclass should return the same
                // instance every time, or UnLoad would pass RemoveShare a different object than
                // Load passed to AddShare.
                IShareService shareService = (IShareService)_application.GetService(typeof(IShareService));
                if (shareService != null)
                {
                    shareService.AddShare(Sharer);
                }
                ITrackerService trackerService = (ITrackerService)_application.GetService(typeof(ITrackerService));
                if (trackerService != null)
                {
                    // ISharer extends ITracker, so the sharer is added as a tracker as it is.
                    trackerService.AddTracker(Sharer);
                }
                if (Loaded != null)
                {
                    // Handlers receive null, not EventArgs.Empty, as the event data.
                    Loaded(this, null);
                }
            }
        }

        public void UnLoad()
        {
            if (_application != null)
            {
                IShareService shareService = (IShareService)_application.GetService(typeof(IShareService));
                if (shareService != null)
                {
                    shareService.RemoveShare(Sharer);
                }
                ITrackerService trackerService = (ITrackerService)_application.GetService(typeof(ITrackerService));
                if (trackerService != null)
                {
                    trackerService.RemoveTracker(Sharer);
                }

                if (UnLoaded != null)
                {
                    UnLoaded(this, null);
                }
            }
        }

        #endregion

        protected abstract ISharer Sharer { get; }
    }
}
