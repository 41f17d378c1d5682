using System.Drawing;
using Garbetix.Douban.Radio.BaseForm.Properties;

namespace Garbetix.Douban.Radio.BaseForm
{
    /// <summary>
    /// One instance of each icon that the dock strip and the history items show, read once.
    /// </summary>
    internal static class ImageCache
    {
        public static readonly Image Fav = Resources.Fav;
        public static readonly Image UnFav = Resources.UnFav;
        public static readonly Image Del = Resources.Del;
        public static readonly Image Next = Resources.Next;
    }
}
