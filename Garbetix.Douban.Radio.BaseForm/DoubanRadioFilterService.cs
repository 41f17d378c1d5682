using System.Collections.Generic;
using Garbetix.Douban.Radio.Assist;
using Garbetix.Douban.Radio.Filter;

namespace Garbetix.Douban.Radio.BaseForm
{
    /// <summary>
    /// Puts the filters of plugins into the form's own collection, keyed by Name, so that they
    /// take part in skipping songs.
    /// </summary>
    public class DoubanRadioFilterService : IFilterService
    {
        private readonly FilterCollection _filters;

        public DoubanRadioFilterService(FilterCollection filters)
        {
            _filters = filters;
        }

        #region IFilterService 成员

        public Dictionary<string, IFilter> Filters
        {
            get { return _filters; }
        }

        public void AddFilter(IFilter filter)
        {
            lock (_filters.ForLock)
            {
                _filters[filter.Name] = filter;
            }
        }

        public void RemoveFilter(IFilter filter)
        {
            lock (_filters.ForLock)
            {
                _filters.Remove(filter.Name);
            }
        }

        #endregion
    }
}
