using System.Collections.Generic;
using Garbetix.Douban.Radio.Assist;

namespace Garbetix.Douban.Radio.Tracker
{
    /// <summary>
    /// A service is itself a tracker, so one call on it can reach every tracker it holds.
    /// </summary>
    public interface ITracker
    {
        /// <summary>
        /// 声明Tracker的名字
        /// </summary>
        string Name
        {
            get;
        }

        /// <summary>
        /// 跟踪一首歌的开始
        /// </summary>
        /// <param name="song"></param>
        void Track(Song song);

        /// <summary>
        /// 跟踪一个命令
        /// </summary>
        /// <param name="command"></param>
        /// <param name="song"></param>
        void TrackUpdate(ICommand command, Song song);

        /// <summary>
        /// 清空记录
        /// </summary>
        void Clear();

        /// <summary>
        /// 退出Tracker时操作
        /// </summary>
        void Stop();
    }



	/// <summary>
	/// 服务性接口
	/// </summary>
	public interface ITrackerService : ITracker
	{
		/// <summary>
		/// 获取或设置所有的Tracker
		/// </summary>
		Dictionary<string, ITracker> Trackers
		{
			// Keyed by string, which suits the tracker's Name; duplicate names would collide in
			// the dictionary.
			get;
			set;
		}

		/// <summary>
		/// Plugins call AddTracker on load and RemoveTracker on unload with the same tracker.
		/// </summary>
		void AddTracker(ITracker tracker);
		void RemoveTracker(ITracker tracker);

		/// <summary>
		/// 播放暂停时操作
		/// </summary>
		void Pause();

		/// <summary>
		/// 播放继续时操作
		/// </summary>
		void Resume();
	}

}
