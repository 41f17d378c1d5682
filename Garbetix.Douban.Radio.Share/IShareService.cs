/*
 * Service contract holding sharers in a string-keyed dictionary, with add and remove.
 */
using System.Collections.Generic;

namespace Garbetix.Douban.Radio.Share
{
    public interface IShareService
    {
        Dictionary<string, ISharer> Shares { get; }

        void AddShare(ISharer share);

        void RemoveShare(ISharer share);
    }
}
