/*
 * Plugin base that adds a subclass-supplied search to the host's search service on Load and
 * removes it on UnLoad, then raises the matching event. Both steps need Application to be set
 * first. Without it they do nothing and raise no event.
 */
using System;
using Garbetix.Common.PluginFramework;

namespace Garbetix.Douban.Radio.Search
{
    public abstract class SearchPlugin : IPlugin
    {
        protected IApplication _application;
        protected string _description = "";
        protected string _name = "";
        private EventHandler _loaded;
        private EventHandler _unLoaded;

        /// <summary>
        /// Load and UnLoad each read this separately, so it should return a search that the service
        /// recognises as the one it added.
        /// </summary>
        protected abstract ISearch Search { get; }

        #region IPlugin 成员

        public event EventHandler Loaded
        {
            add { _loaded += value; }
            remove { _loaded -= value; }
        }

        public event EventHandler UnLoaded
        {
            add { _unLoaded += value; }
            remove { _unLoaded -= value; }
        }

        public IApplication Application
        {
            get { return _application; }
            set { _application = value; }
        }

        public string Name
        {
            get { return _name; }
            // Assignments are discarded; the value comes only from _name as a subclass sets it.
            set { }
        }

        public string Description
        {
            get { return _description; }
            set { }
        }

        public void Load()
        {
            if (_application != null)
            {
                var searchService = (ISearchService)_application.GetService(typeof(ISearchService));
                if (searchService != null)
                {
                    searchService.AddSearch(Search);
                }
                if (_loaded != null)
                {
                    // Raised with null event arguments, even when no search service was found.
                    _loaded(this, null);
                }
            }
        }

        public void UnLoad()
        {
            if (_application != null)
            {
                var searchService = (ISearchService)_application.GetService(typeof(ISearchService));
                if (searchService != null)
                {
                    searchService.RemoveSearch(Search);
                }
                if (_unLoaded != null)
                {
                    _unLoaded(this, null);
                }
            }
        }

        #endregion
    }
}
