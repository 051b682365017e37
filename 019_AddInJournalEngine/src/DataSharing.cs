/*
 * Declares an empty public class with no fields, methods or state.
 */
namespace AddInJournalEngine
{
    public class DataSharing
    {
    }
}
