using System.Runtime.CompilerServices;

// The host's side (the example host, the tests) reaches the server wrappers the way the host does.
[assembly: InternalsVisibleTo("example")]
[assembly: InternalsVisibleTo("Tests")]
