/*
 * Registry of searches, exposed as a string-keyed dictionary, with add and remove operations.
 */
using System.Collections.Generic;

namespace Garbetix.Douban.Radio.Search
{
    public interface ISearchService
    {
        Dictionary<string, ISearch> Searches { get; set; }

        void AddSearch(ISearch search);

        void RemoveSearch(ISearch search);
    }
}
