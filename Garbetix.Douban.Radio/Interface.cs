using System.Collections.Generic;
using System.Windows.Forms;
using Garbetix.Douban.Radio.Assist;


namespace Garbetix.Douban.Radio
{
    /// <summary>
    /// The song is passed by ref, so a handler may replace the instance the caller holds.
    /// </summary>
    public delegate void PostFresh(ref Garbetix.Douban.Radio.Assist.Song song);
}

namespace Garbetix.Douban.Radio.Handler
{
    /// <summary>
    /// A service is itself a handler, so one call on it reaches every handler it holds.
    /// </summary>
    public interface IHandler
    {
        /// <summary>
        /// 声明Handler的名字
        /// </summary>
        string Name { get; }

        /// <summary>
        /// 处理一首已经开始的歌曲
        /// </summary>
        void Hand(Song song);

        /// <summary>
        /// 放下一首已经结束的歌曲
        /// </summary>
        void Drop(Song song);
    }

    /// <summary>
    /// 服务性接口
    /// </summary>
    public interface IHandlerService : IHandler
    {
        /// <summary>
        /// 获取所有的Handler，以Name为键
        /// </summary>
        Dictionary<string, IHandler> Handlers { get; }

        void AddHandler(IHandler handler);
        void RemoveHandler(IHandler handler);
    }
}
