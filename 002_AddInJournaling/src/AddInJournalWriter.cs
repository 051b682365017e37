using AddInJournalEngine;

namespace AddInJournaling
{
    class AddInJournalWriter
    {
    }
}
