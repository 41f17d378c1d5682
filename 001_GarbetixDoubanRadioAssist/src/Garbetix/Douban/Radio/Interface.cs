using System.Windows.Forms;


namespace Garbetix.Douban.Radio
{
    /// <summary>
    /// The song is passed by ref, so a handler may replace the instance the caller holds.
    /// </summary>
    public delegate void PostFresh(ref Garbetix.Douban.Radio.Assist.Song song);
}

namespace Garbetix.Douban.Radio.Assist
{
    public interface Handler
    {
        void Hand(Song song);
    }

    public interface IFilter
    {
        /// <summary>
        /// The song is passed by ref, so a filter may change or replace it as well as returning its
        /// result.
        /// </summary>
        bool Filter(ref Song song);
    }

    public interface ITracker
    {
        System.Drawing.Image Icon{ get;}
        bool Track{ get;}
    }

    public interface ISearch
    {
        string Name { get; }
        void Search(string keyword);
    }

}
