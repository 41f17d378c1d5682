namespace Garbetix.Douban.Radio.Share
{
    /// <summary>
    /// Holds the sharers the share service registers, such as the share menu.
    /// </summary>
    public interface IShareContainer
    {
        void Add(ISharer share);

        void Remove(ISharer share);
    }
}
