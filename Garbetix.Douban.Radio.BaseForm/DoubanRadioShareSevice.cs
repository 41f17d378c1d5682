using System.Collections.Generic;
using Garbetix.Douban.Radio.Share;

namespace Garbetix.Douban.Radio.BaseForm
{
    /// <summary>
    /// Keeps the name-to-sharer map and the share menu in step; names must be unique or Add throws.
    /// </summary>
    public class DoubanRadioShareSevice : IShareService
    {
        private readonly IShareContainer _container;
        private readonly Dictionary<string, ISharer> _shares = new Dictionary<string, ISharer>();

        internal DoubanRadioShareSevice(IShareContainer container)
        {
            _container = container;
        }

        #region IShareService 成员

        public Dictionary<string, ISharer> Shares
        {
            get { return _shares; }
        }

        public void AddShare(ISharer share)
        {
            _shares.Add(share.Name, share);
            _container.Add(share);
        }

        public void RemoveShare(ISharer share)
        {
            _shares.Remove(share.Name);
            _container.Remove(share);
        }

        #endregion
    }
}
