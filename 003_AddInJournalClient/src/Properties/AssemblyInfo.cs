using System.Runtime.CompilerServices;

// The playback driver replays WPF journal entries through the internal journal manager.
[assembly: InternalsVisibleTo("AddInJournaling")]
