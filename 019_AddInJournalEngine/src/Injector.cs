/*
 * Declares a public class whose only member is a parameterless constructor that does nothing.
 */
namespace AddInJournalEngine
{
    public class Injector
    {
        public Injector()
        {         
        }

    }
}
