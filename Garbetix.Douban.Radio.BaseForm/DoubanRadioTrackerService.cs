/*
 * Fans calls out to trackers the way the handler service does: each call to the service goes to
 * every tracker registered under its Name, and a same-named tracker replaces the earlier one.
 * Pause and Resume reach only trackers that are services themselves, so a nested service passes
 * them on to its own trackers.
 */
using System.Collections.Generic;
using Garbetix.Douban.Radio.Assist;
using Garbetix.Douban.Radio.Tracker;

namespace Garbetix.Douban.Radio.BaseForm
{
    /// <summary>
    /// Holds the trackers by Name and passes every call on to each of them.
    /// </summary>
    public class DoubanRadioTrackerService : ITrackerService
    {
        public DoubanRadioTrackerService()
        {
            // Starts empty so that AddTracker and the fan-out calls work at once. The public
            // setter lets a caller swap in another dictionary, and Add and Remove then act on that
            // one.
            Trackers = new Dictionary<string, ITracker>();
        }

        #region ITrackerService 成员

        public Dictionary<string, ITracker> Trackers { get; set; }

        public void AddTracker(ITracker tracker)
        {
            Trackers[tracker.Name] = tracker;
        }

        public void RemoveTracker(ITracker tracker)
        {
            Trackers.Remove(tracker.Name);
        }

        /// <summary>
        /// A plain tracker has no pause; the services among the trackers get it.
        /// </summary>
        public void Pause()
        {
            foreach (ITracker tracker in Trackers.Values)
            {
                // A plain tracker gives null here and is skipped: with History and a nested
                // service registered, only the nested service pauses.
                ITrackerService service = tracker as ITrackerService;
                if (service != null)
                {
                    service.Pause();
                }
            }
        }

        public void Resume()
        {
            foreach (ITracker tracker in Trackers.Values)
            {
                ITrackerService service = tracker as ITrackerService;
                if (service != null)
                {
                    service.Resume();
                }
            }
        }

        #endregion

        #region ITracker 成员

        public string Name
        {
            get { return "DoubanRadioTrackerService"; }
        }

        public void Track(Song song)
        {
            foreach (ITracker tracker in Trackers.Values)
            {
                tracker.Track(song);
            }
        }

        /// <summary>
        /// Every tracker gets the same command and song; the history tracker acts only if that song
        /// is still its newest entry.
        /// </summary>
        public void TrackUpdate(ICommand command, Song song)
        {
            foreach (ITracker tracker in Trackers.Values)
            {
                tracker.TrackUpdate(command, song);
            }
        }

        public void Clear()
        {
            foreach (ITracker tracker in Trackers.Values)
            {
                tracker.Clear();
            }
        }

        public void Stop()
        {
            foreach (ITracker tracker in Trackers.Values)
            {
                tracker.Stop();
            }
        }

        #endregion
    }
}
