using System;
using AddInJournalClient;
using Autodesk.Revit.ApplicationServices;

namespace AddInJournaling
{
    partial class AddInJournalPlaybackDriver
    {
        private static bool m_replaying;

        /// <summary>
        /// An entry is picked when the host has one queued and none is being replayed:
        /// a replay pumps messages, so the timer may tick again during it.
        /// </summary>
        static bool CanPickJournal()
        {
            return !m_replaying && Application.PlaybackLines.Count > 0;
        }

        /// <summary>
        /// Replays the next entry as an instruction, a WinForm event or a WPF event.
        /// </summary>
        static void ReplayJournal()
        {
            m_replaying = true;
            try
            {
                string journal = Application.PlaybackLines.Dequeue();
                if (!AddInJournalInstruction.Parse(journal) && !WinformJournalManager.Playback(journal) && !WPFJournalManager.Playback(journal))
                {
                    AddInJournalWriter.WriteFatalError("Unknown journal entry: " + journal);
                }
            }
            catch (Exception ex)
            {
                AddInJournalWriter.WriteFatalError(ex.ToString());
            }
            finally
            {
                m_replaying = false;
            }
        }
    }
}
