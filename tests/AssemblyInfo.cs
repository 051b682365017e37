using Xunit;

// The host stand-in keeps static state (raised events, the journal, registered servers): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
