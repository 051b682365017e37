/*
 * Base for voxel crawling space algorithms: ComputeSpatialDataFor runs the overridable
 * ComputeSpaces step and stores its result in Spaces. It times the step and logs statistics only
 * when the model has the AV_DumpVoxelModelStatistics debug mode set. Subclasses supply Name and
 * ComputeSpaces; the base step just wraps the model's voxelized bounding space.
 */
using System;
using System.Diagnostics;
using AnalyticalVolumes.Interfaces;
using AnalyticalVolumes.Visualizers;

namespace AnalyticalVolumes.Algorithms
{
    /// <summary>
    /// A base class for all our voxel crawling space algs
    /// </summary>
    public class VoxelCrawlingAlgorithm : IAlgorithm
    {
        public VoxelCrawlingAlgorithm()
        {
            // Default statistics sink; callers may replace it through the setter before computing.
            Statistics = new MinStatistics();
        }

        public virtual String Name
        {
            get
            {
                return "VoxelCrawlingAlgorithm";
            }
        }

        public IStatistics Statistics { set; get; }

        public void ComputeSpatialDataFor(IModel imodel)
        {
            try
            {
                // Stays 0 when debug mode is off; EndTimer runs only under the same check, so the
                // handle is not read then.
                int timerHandle = 0;
                if (imodel.isDebugModeSet("AV_DumpVoxelModelStatistics"))
                {
                    Statistics.StartMemoryAllocationTracking();
                    timerHandle = Statistics.StartTimer();
                }              
                                     
                // Spaces is assigned only when ComputeSpaces returns; if it throws, the previous
                // value remains.
                Spaces = ComputeSpaces(imodel);
                if (imodel.isDebugModeSet("AV_DumpVoxelModelStatistics"))
                {
                    TimeSpan elapsed = Statistics.EndTimer(timerHandle);
                    Statistics.LogAccumulators();
                    Statistics.Log(String.Format("Time For Space identification: {0}", elapsed));
                }
            }

            catch (InvalidOperationException ec)
            {
                // InvalidOperationException is passed on without the logging the general handler
                // does.
                throw ec;
            }

            catch (Exception e)
            {
                // Other exceptions are formatted with message and stack trace, logged to
                // Statistics in debug mode, sent as a warning, then rethrown.
                String msg = String.Format("Exception caught in ComputeSpatialDataFor(): {0}\n {1}",
                    e.Message,
                    e.StackTrace);
                if (imodel.isDebugModeSet("AV_DumpVoxelModelStatistics"))
                {
                    Statistics.Log(msg);
                }
                DebugMessage.Warn(msg, "Pat Doe", "10/13/2011");
                throw e;
            }
        }

        public Spaces Spaces { get; private set; }
        
        /// <summary>
        /// Return the ground floor spacial objects for the model
        /// </summary>
        protected virtual Spaces ComputeSpaces(IModel imodel)
        {
            return new Spaces(imodel.VoxelizedBoundingSpace);
        }

        /// <summary>
        /// Obsolete; always throws an InvalidOperationException
        /// </summary>
        protected static Spaces CollectContiguousSpaceVoxels(VoxelizedBoundingSpace vbs)
        {
            throw new InvalidOperationException("CollectContiguousSpaceVoxels is obsolete - it was part of the the old \"flood fill\" algorithm for computing voxelized spaces.");
        }
    }
}
