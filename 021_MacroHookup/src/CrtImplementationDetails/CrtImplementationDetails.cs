namespace CrtImplementationDetails
{
    /// <summary>
    /// The load progress of the C++ module's initialization steps.
    /// </summary>
    internal static class Progress
    {
        internal enum State
        {
            NotStarted,
            Started,
            Completed
        }
    }

    /// <summary>
    /// Holds the message of the initialization step that is running, for a load failure to report.
    /// </summary>
    internal struct LanguageSupport
    {
        private long handle;
    }

    /// <summary>
    /// A type of this module, to find the module's handle by.
    /// </summary>
    internal class ThisModule
    {
    }
}
