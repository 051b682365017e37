// Stand-in for the CAD host playing a journal back: it reads the journal file that a run names and
// keeps its entries (its comment lines, starting with "'", are not played) for the add-in journaling
// to take one at a time.
using System.Collections.Generic;
using System.IO;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        public static Queue<string> PlaybackLines { get; } = new Queue<string>();

        public static void PlayJournal(string path)
        {
            foreach (string line in File.ReadAllLines(path))
            {
                if (!line.StartsWith("'"))
                    PlaybackLines.Enqueue(line);
            }
        }
    }
}
