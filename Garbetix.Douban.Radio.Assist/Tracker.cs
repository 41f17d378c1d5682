// file:Trackers/Tracker.cs
//
using System;
using System.Drawing;

namespace Garbetix.Douban.Radio.Assist
{
    /// <summary>
    /// Action Tracker
    /// </summary>
    public class Tracker:ITracker
    {
        /// <summary>
        /// False unless GetTracker builds this for Del or Next.
        /// </summary>
        private bool _track = false;
        private Image _icon = null;
        /// <summary>
        /// Get Tracker Object
        /// </summary>
        /// <param name="command">Command</param>
        /// <returns></returns>
        public static ITracker GetTracker(Command command)
        {
            // Only Del and Next yield a tracked tracker with an icon; any other command gets an
            // untracked one with a null Icon.
            switch (command)
            {
                case Command.Del:
                    // Object initializers can set the private fields here because this static
                    // factory is inside Tracker.
                    return new Tracker() {_icon = Properties.Resources.Del, _track = true };
                case Command.Next:
                    return new Tracker() {_icon = Properties.Resources.Next, _track = true};
                default:
                    return new Tracker();
            }
        }
        /// <summary>
        /// Icon
        /// </summary>
        public Image Icon
        {
            // Null unless built for Del or Next.
            get { return this._icon; }
        }
        /// <summary>
        /// If Tracked
        /// </summary>
        public bool Track
        {
            get { return this._track; }
        }
    }
}
