/*
 * Contract for a search that takes an album instead of free text.
 */
using Garbetix.Douban.Radio.Assist;

namespace Garbetix.Douban.Radio.Search
{
    public interface ISearchAlbum
    {
        void Search(Album album);
    }
}
