/*
 * Registry contract for adding and removing filters, exposed as a string-keyed dictionary.
 */
using System.Collections.Generic;

namespace Garbetix.Douban.Radio.Filter
{
    public interface IFilterService
    {
        Dictionary<string, IFilter> Filters
        {
            get;
        }
        void AddFilter(IFilter filter);
        void RemoveFilter(IFilter filter);
    }
}
