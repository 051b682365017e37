/*
 * Drives journal playback from one Windows Forms timer: StartPlayback creates it only when none
 * exists, and each tick replays a journal only if CanPickJournal allows. StopPlayback stops and
 * drops the timer so that a later start builds a new one.
 */
using System;
using System.Windows.Forms;

namespace AddInJournaling
{
    partial class AddInJournalPlaybackDriver
    {
        private static Timer m_playbackTimer;

        public static void StartPlayback(int interval)
        {
            if (null == m_playbackTimer)
            {
                // An interval of 0 becomes 200 ms and a negative one is negated, so -50 becomes
                // 50.
                if (interval == 0)
                {
                    interval = 200;
                }
                else if (interval < 0)
                {
                    interval = -interval;
                }
                m_playbackTimer = new Timer();
                m_playbackTimer.Interval = interval;
                m_playbackTimer.Tick += new EventHandler(OnTimerTick);
                m_playbackTimer.Start();
            }
        }

        public static void StopPlayback()
        {
            if (m_playbackTimer != null)
            {
                m_playbackTimer.Stop();
                m_playbackTimer = null;
            }
        }

        static void OnTimerTick(Object source, EventArgs e)
        {
            if (CanPickJournal())
            {
                ReplayJournal();
            }
        }
    }
}
