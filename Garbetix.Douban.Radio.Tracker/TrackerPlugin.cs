/*
 * Base for tracker plugins: on load it looks up the application's ITrackerService and registers
 * the subclass's tracker, and on unload it stops the tracker and unregisters it. Subclasses supply
 * Tracker and fill _name and _description, and Application must be set before Load for any
 * registration to happen.
 */
using System;
using Garbetix.Douban.Radio.Assist;
using Garbetix.Common.PluginFramework;


namespace Garbetix.Douban.Radio.Tracker
{
    /// <summary>
    /// 音乐Tracker插件
    /// </summary>
    public abstract class TrackerPlugin : IPlugin
    {
        protected string _description = "";
        protected string _name = "";
        protected IApplication _application;
        public IApplication Application
        {
            get
            {
                return _application;
            }
            set
            {
                _application = value;
            }
        }

        #region IPlugin Members

        /// <summary>
        /// The setter discards its value, so the name comes only from _name.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
            }
        }

        /// <summary>
        /// With no application, nothing is registered and Loaded is not raised; with no tracker
        /// service, Loaded is still raised.
        /// </summary>
        public virtual void Load()
        {
            if (_application!=null)
            {
                ITrackerService trackerService = (ITrackerService)_application.GetService(typeof(ITrackerService));
                if (trackerService != null)
                {
                    trackerService.AddTracker(this.Tracker);
                }
                if (Loaded != null)
                {
                    Loaded(this, null);
                }
            }
          
        }

        /// <summary>
        /// Stop runs before the application check, so it happens even when no application is set.
        /// </summary>
        public virtual void UnLoad()
        {
            // Tracker退出
            this.Tracker.Stop();

            if (_application != null)
            {
                ITrackerService trackerService = (ITrackerService)_application.GetService(typeof(ITrackerService));
                if (trackerService != null)
                {
                    trackerService.RemoveTracker(this.Tracker);
                }
                if (UnLoaded != null)
                {
                    UnLoaded(this, null);
                }
               
            }
        }

        public event EventHandler Loaded;

        public event EventHandler UnLoaded;
        #endregion


        /// <summary>
        /// Read on every Load and UnLoad call.
        /// </summary>
        protected abstract ITracker Tracker
        {
            get;
        }
    }
}
