using System.Runtime.CompilerServices;

// The host starts and stops playback; here the example host and the tests do.
[assembly: InternalsVisibleTo("example")]
[assembly: InternalsVisibleTo("Tests")]
