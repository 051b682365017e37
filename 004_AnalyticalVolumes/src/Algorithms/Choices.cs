/*
 * Static factory for the space-finding algorithms; each property builds a new instance on every
 * read.
 */
using AnalyticalVolumes.Interfaces;

namespace AnalyticalVolumes.Algorithms
{
    /// <summary>
    /// Choices for AnalyticalVolumes Algorithms
    /// </summary>
    public class Choices
    {
        public static IAlgorithm FloodFillSpacesAlgorithm
        {
            get { return new FloodFillSpacesAlgorithm(); }
        }

        public static IAlgorithm DisjointSetsAlgorithm
        {
            get { return new FindSpacesAsDisjointSetsAlgorithm(); }
        }

        /// <summary>
        /// Resolves through DisjointSetsAlgorithm, so the default is a fresh
        /// FindSpacesAsDisjointSetsAlgorithm.
        /// </summary>
        public static IAlgorithm DefaultAlgorithm
        {
            get { return DisjointSetsAlgorithm; }
        }
    }
}
