namespace Garbetix.Douban.Radio.Search
{
    /// <summary>
    /// Holds the searches the search service registers, such as the search menu.
    /// </summary>
    public interface ISearchContainer
    {
        void Add(ISearch search);

        void Remove(ISearch search);
    }
}
