/*
 * Plugin base that, on Load, gets the host's filter service and registers the subclass's filter,
 * then raises Loaded; UnLoad mirrors this with RemoveFilter and UnLoaded. Both do nothing until
 * Application is set. Subclasses supply the filter and fill the name and description fields.
 */
using System;
using Garbetix.Common.PluginFramework;

namespace Garbetix.Douban.Radio.Filter
{
    public abstract class FilterPlugin :IPlugin
    {
        protected IApplication _application;
        protected string _description="";
        protected string _name="";
        
        #region IPlugin Members
        public IApplication Application
		{
			get
			{
				return this._application;
			}
			set
			{
				this._application = value;
			}
		}
		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
			}
		}
        public string Description
		{
			get
			{
				return this._description;
			}
			set
			{
			}
		}
		/// <summary>
		/// If the host returns no filter service, Loaded is still raised, and its event arguments
		/// are null.
		/// </summary>
		public void Load()
		{
			if (_application != null)
			{
                IFilterService filterService = (IFilterService)_application.GetService(typeof(IFilterService));
                if (filterService != null)
				{
					filterService.AddFilter(this.Filter);
				}
				if (this.Loaded != null)
				{
					this.Loaded(this, null);
				}
			}
		}
		public void UnLoad()
		{
			if (this._application != null)
			{
                IFilterService filterService = (IFilterService)_application.GetService(typeof(IFilterService));
                if (filterService != null)
				{
					filterService.RemoveFilter(this.Filter);
				}
				if (this.UnLoaded != null)
				{
					this.UnLoaded(this, null);
				}
			}
		}
		public event EventHandler Loaded;
		public event EventHandler UnLoaded;

        #endregion

        /// <summary>
        /// Load and UnLoad each read this anew, so removal receives whatever instance it returns at
        /// that time.
        /// </summary>
        protected abstract IFilter Filter
        {
            get;
        }

    }
}
