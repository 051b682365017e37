/*
 * Passes fatal error messages through unchanged to the journal engine's JournalWriter.
 */
using AddInJournalEngine;
using AddInJournalClient;

namespace AddInJournaling
{
    class AddInJournalWriter
    {
        public static void WriteFatalError(string message)
        {
            JournalWriter.WriteFatalError(message);
        }
    }
}
