/*
 * Contract for a named filter that judges, and may replace, a song.
 */
using Garbetix.Douban.Radio.Assist;

namespace Garbetix.Douban.Radio.Filter
{
    public interface IFilter
    {
        string Name { get; }
        bool Filter(ref Song song);
    }
}
