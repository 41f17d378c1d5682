/*
 * Contract for a search that takes an artist name as text.
 */
namespace Garbetix.Douban.Radio.Search
{
    public interface ISearchArtist
    {
        void SearchArtist(string artist);
    }
}
