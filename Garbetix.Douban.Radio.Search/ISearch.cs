/*
 * Contract for a named search that takes either free text or a song.
 */
using Garbetix.Douban.Radio.Assist;

namespace Garbetix.Douban.Radio.Search
{
    public interface ISearch
    {
        string Name { get; }

        void Search(string keyword);

        void Search(Song song);
    }
}
