/*
 * Builds a voxel grid around a padded bounding box, marks the voxels hit by annotated input points
 * as bounding, and then splits the grid into analytic spaces that can be queried. Callers stream
 * points through AddPoint. Points sent between StartElement and EndElement are also tracked so
 * that enclosed pockets get a cavity annotation when the element ends. Points sent between
 * StartHorizontalBoundingCurve and EndHorizontalBoundingCurve are stored as curves instead.
 * EndImport extrudes those curves into bounding voxels, closes the import and runs the algorithm
 * that builds the spaces and picks the environment space. Every query checks _bSpacesWereComputed
 * first, and the ray queries walk voxels from a start point and collect annotations until they
 * reach a non-bounding voxel.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using AnalyticalVolumes.Geometry;
using AnalyticalVolumes.Interfaces;
using AnalyticalVolumes.Visualizers;

namespace AnalyticalVolumes
{
    // Model functions are broadly in 3 types:

    // (1) generating an internal voxel representation of the model
    // (2) Computing and maintaining analytic spaces, and querying counts of voxels inside each space
    // (3) Sampling points on the analytic spaces, and querying whether point exists within a space, and querying inter-space voxels between 2 points

    public class Model : IModel, IModelPointImporter
    {
        /// <summary>
        /// The grid is padded by this many voxel layers on every side of the caller's box. With a
        /// voxel size of 0.5, each face moves outward by 1.0.
        /// </summary>
        internal static readonly int NumberOfBufferLayers = 2;
        /// <summary>
        /// Marks that no horizontal curve is open. It is negative, so IdentifyInterSpaceStructure
        /// would reject it as an annotation.
        /// </summary>
        private const int UnsetAnnotation = -1;
        private VoxelizedBoundingSpace _voxelizedBoundingSpace;
        /// <summary>
        /// Curves finished by EndHorizontalBoundingCurve, each paired with its annotation. They are
        /// only consumed by ExtrudeHorizCurveVoxels during EndImport, in insertion order.
        /// </summary>
        private List<KeyValuePair<Curve, int>> _curvesAndAnnotations = new List<KeyValuePair<Curve, int>>();
        /// <summary>
        /// While true, AddPoint appends points to _currHorizontalCurve and does not annotate any
        /// voxel.
        /// </summary>
        private bool _isAcceptingHorizBoundingCurve;
        /// <summary>
        /// Holds the curve being recorded during import. During extrusion it is reassigned to the
        /// curve being processed, so FillAirSurface can read neighbouring curve points from it.
        /// </summary>
        private Curve _currHorizontalCurve;
        /// <summary>
        /// Set only by ComputeSpaces. Every public query returns an empty or invalid result while
        /// this is false.
        /// </summary>
        private bool _bSpacesWereComputed;
        private int _separationCurveAnnotation = UnsetAnnotation;
        private IAlgorithm _algorithm = new Algorithms.FindSpacesAsDisjointSetsAlgorithm();
        /// <summary>
        /// Starts true and is cleared by EndImport. After that, AddPoint drops points with a
        /// warning.
        /// </summary>
        private bool _bInImportingState = true;
        /// <summary>
        /// While true, AddPoint also records each point's voxel id and grows _voxelBB; EndElement
        /// consumes both in RemoveCavities.
        /// </summary>
        private bool _isAcceptingPudgyElem;
        private HashSet<int> _pudgyElementBoundingVoxelIds = new HashSet<int>();
        private int _cavityAnnotation;
        private VoxelBoundingBox _voxelBB = new VoxelBoundingBox();
        /// <summary>
        /// Filled through the algorithm's out parameter in ComputeSpaces. It stays invalid until
        /// then.
        /// </summary>
        private int _environmentSpaceId = AnalyticalVolumes.Spaces.InvalidSpaceId;
        /// <summary>
        /// Read only when EndImport calls ComputeSpaces, so it must be set before EndImport to have
        /// any effect.
        /// </summary>
        private bool m_DBGStoreVoxelIdsInSpaces;

        protected HashSet<string> EnabledDebugModes { get; set; }

        // bboxMinCorner and bboxMaxCorner must have the same values as those passed to the GeometryConverter instance.
        public Model(double voxelSize, XYZ bboxMinCorner, XYZ bboxMaxCorner)
        {
            if (bboxMinCorner == null || bboxMaxCorner == null)
            {
                DebugMessage.Warn("bboxMinCorner or bboxMaxCorner is null", "Alex Morgan", "07/11/12");
                throw new ArgumentNullException("bboxMinCorner or bboxMaxCorner is null");
            }
            // Only strictly inverted axes are rejected. Equal min and max values on an axis are
            // accepted, and the buffer layers still give the grid a positive size.
            if (bboxMinCorner.X > bboxMaxCorner.X || bboxMinCorner.Y > bboxMaxCorner.Y || bboxMinCorner.Z > bboxMaxCorner.Z)
            {
                DebugMessage.Warn("Empty Bounding box", "Alex Morgan", "07/11/12");
                throw new ArgumentException("Empty Bounding box");
            }
            Statistics = new MinStatistics();
            // The grid is built from the padded corners, not from the caller's corners.
            SetVoxelizedBoundingSpace(bboxMinCorner, bboxMaxCorner, voxelSize);
            EnabledDebugModes = new HashSet<string>();
        }

        /// <summary>
        /// Moves each corner outward by NumberOfBufferLayers voxels on every axis. For example, min
        /// (0,0,0), max (10,10,10) and voxel size 0.5 give a grid from (-1,-1,-1) to (11,11,11).
        /// </summary>
        private void SetVoxelizedBoundingSpace(XYZ bboxMinCorner, XYZ bboxMaxCorner, double voxelSize)
        {
            XYZ adjustedMin = new XYZ(bboxMinCorner);
            XYZ adjustedMax = new XYZ(bboxMaxCorner);
            // Mult(-NumberOfBufferLayers) turns (s,s,s) into (-2s,-2s,-2s), so Add shifts the
            // minimum corner down on all three axes.
            adjustedMin.Add(new XYZ(voxelSize, voxelSize, voxelSize).Mult(-NumberOfBufferLayers));
            adjustedMax.Add(new XYZ(voxelSize, voxelSize, voxelSize).Mult(NumberOfBufferLayers));
            _voxelizedBoundingSpace = new VoxelizedBoundingSpace(voxelSize, adjustedMin, adjustedMax);
        }

        //-------------------------------------------------------------------------------
        // Debugging functions. 
        // The user sets up debugging calling DBGStoreVoxelIdsInSpaces() setDebugMode().
        //-------------------------------------------------------------------------------

        // This function must be called before EndImport() if callers wish to store voxel-id sets, indicating which voxel id's belong to which space.
        // This is a useful debugging tool.

        // bValue indicates whether to store the voxel-id's in each constructed space
        public bool DBGStoreVoxelIdsInSpaces(bool bValue)
        {
            // Returns the previous setting so the caller can restore it later.
            bool bPreviousValue = m_DBGStoreVoxelIdsInSpaces;
            m_DBGStoreVoxelIdsInSpaces = bValue;
            return bPreviousValue;
        }

        /// <summary>
        /// Adds the name when turning a mode on and removes it when turning it off. Repeating
        /// either call changes nothing.
        /// </summary>
        public void setDebugMode(string strDebugModeName, bool bOnOrOff)
        {
            bool isDebugModeEnabled = EnabledDebugModes.Contains(strDebugModeName);
            if (bOnOrOff == false)
            {
                if (isDebugModeEnabled)
                {
                    EnabledDebugModes.Remove(strDebugModeName);
                }
            }
            else if (bOnOrOff == true && !isDebugModeEnabled)
            {
                EnabledDebugModes.Add(strDebugModeName);
            }
        }

        /// <summary>
        /// The mode name checked in this file is "AV_DumpVoxelModelStatistics", which turns on
        /// statistics logging in EndImport and ComputeSpaces.
        /// </summary>
        public bool isDebugModeSet(string strDebugModeName)
        {
            bool isInDebugMode = EnabledDebugModes.Contains(strDebugModeName);
            return isInDebugMode;
        }

        /*------------------------------------------------------------*/

        public ModelVisualizer Visualizer
        {
            // A new visualizer object is created on every read.
            get { return new ModelVisualizer(this); }
        }

        public IVoxelizedBoundingSpace VoxelizedBoundingSpace
        {
            get { return _voxelizedBoundingSpace; }
        }

        /// <summary>
        /// Returns the same object as VoxelizedBoundingSpace, typed as the concrete class.
        /// </summary>
        public VoxelizedBoundingSpace Vbs
        {
            get { return _voxelizedBoundingSpace; }
        }

        public IStatistics Statistics { get; set; }

        public Spaces Spaces
        {
            get
            {
                // Spaces belong to the algorithm instance; this model only exposes them.
                return _algorithm.Spaces;
            }
        }

        public double VoxelSize
        {
            get { return _voxelizedBoundingSpace.VoxelSize; }
        }

        /*************************
         * Getting data into the Model
         * *************************/

        public void AddPoint(int annotation, XYZ xyz)
        {
            // Points added after EndImport are dropped with a warning. The exception object is
            // only used for its message and is never thrown.
            if (!_bInImportingState)
            {
                Exception e = new InvalidOperationException("Adding point to an already-fixed model will fail");
                DebugMessage.Warn(e.Message, "Alex Morgan", "12/15/2011");
                return;
            }
            // In curve mode, points are stored for extrusion at EndImport and are not voxelized
            // now. If no curve object exists, the point is discarded.
            if (_isAcceptingHorizBoundingCurve)
            {
                if (_currHorizontalCurve != null)
                {
                    _currHorizontalCurve.Add(xyz);
                }
                return;
            }
            // The voxel id is computed once and used both for element tracking and for the
            // annotation below.
            int voxelId = _voxelizedBoundingSpace.GetVoxelIdForPoint(xyz);
            if (_isAcceptingPudgyElem)
            {
                if ((_pudgyElementBoundingVoxelIds == null) || (_voxelBB == null))
                {
                    DebugMessage.Warn("_pudgyElementBoundingVoxelIds or _voxelBB is null in Model::AddPoint().", "Sam Carter", "5/23/2012");
                }
                else
                {
                    // Records the element's voxel and grows the element's voxel box to include it.
                    // A failed growth only produces a warning.
                    _pudgyElementBoundingVoxelIds.Add(voxelId);
                    bool wasExpansionNecessary = true;
                    Int3 xyzCoords = default(Int3);
                    Vbs.VoxelIdToVoxelCoordinates(voxelId, ref xyzCoords);

                    if (!_voxelBB.AddVoxel(xyzCoords, ref wasExpansionNecessary))
                    {
                        DebugMessage.Warn("VoxelBoundingBox::AddVoxel() failed in Model::AddPoint().", "Sam Carter", "5/23/2012");
                    }
                }
            }
            // Every point that reaches here is annotated, including points inside an element.
            _voxelizedBoundingSpace.AddAnnotationToBoundingVoxel(voxelId, annotation, true, false);
        }

        /// <summary>
        /// Calling this again before EndHorizontalBoundingCurve replaces the unfinished curve, and
        /// its points are lost.
        /// </summary>
        public void StartHorizontalBoundingCurve(int annotation)
        {
            _isAcceptingHorizBoundingCurve = true;
            _separationCurveAnnotation = annotation;
            _currHorizontalCurve = new Curve();
        }

        public void EndHorizontalBoundingCurve()
        {
            if (!_isAcceptingHorizBoundingCurve)
            {
                Exception e = new InvalidOperationException("Calling EndHorizontalBoundingCurve before StartHorizontalBoundingCurve");
                DebugMessage.Warn(e.Message, "Alex Morgan", "04/27/2012");
                return;
            }
            // Keeps the curve with the annotation that was given when it started.
            _curvesAndAnnotations.Add(new KeyValuePair<Curve, int>(_currHorizontalCurve.Clone, _separationCurveAnnotation));
            _separationCurveAnnotation = UnsetAnnotation; ;
            _currHorizontalCurve = null;
            _isAcceptingHorizBoundingCurve = false;
        }

        /// <summary>
        /// A nested StartElement is ignored with a warning, so the open element keeps its
        /// annotation and its collected voxels.
        /// </summary>
        public void StartElement(int nCavityAnnotation)
        {
            if (_isAcceptingPudgyElem)
            {
                DebugMessage.Warn("StartElement called before EndElement was called for previous element", "Alex Morgan", "06/07/2012");
                return;
            }
            _cavityAnnotation = nCavityAnnotation;
            _isAcceptingPudgyElem = true;
            // Per-element state is reset here, so cavity detection only sees the voxels of this
            // element.
            _pudgyElementBoundingVoxelIds.Clear();
            _voxelBB.MakeEmpty();
        }

        public void EndElement()
        {
            if (!_isAcceptingPudgyElem)
            {
                DebugMessage.Warn("EndElement called before StartElement", "Alex Morgan", "06/07/2012");
                return;
            }
            // The flag is cleared before cavity removal, so points added afterward are no longer
            // counted toward this element.
            _isAcceptingPudgyElem = false;
            RemoveCavities();
        }

        /// <summary>
        /// Finds pockets enclosed by the current element's voxels inside the element's voxel box
        /// and gives their voxels the cavity annotation. It returns early with a warning if no
        /// voxels were collected, if the box is empty, or if the grown box does not fit the grid.
        /// </summary>
        private void RemoveCavities()
        {
            if ((_pudgyElementBoundingVoxelIds == null) || (_voxelBB == null))
            {
                DebugMessage.Warn("_pudgyElementBoundingVoxelIds or _voxelBB is null in Model::RemoveCavities().", "Sam Carter", "5/23/2012");
                return;
            }
            if (_pudgyElementBoundingVoxelIds.Count == 0)
            {
                DebugMessage.Warn("_pudgyElementBoundingVoxelIds is empty in RemoveCavities(). This may be because point cloud generation failed, or it may be due to a bug in the Model class.", "Sam Carter", "5/23/2012");
                return;
            }
            if (_voxelBB.IsEmpty())
            {
                DebugMessage.Warn("_voxelBB is empty in RemoveCavities(), but _pudgyElementBoundingVoxelIds is not empty. This must be due to a bug in the Model class.", "Sam Carter", "5/23/2012");
                return;
            }
            // The set-membership predicate is wrapped in a negation, and GetNegation of that
            // wrapper is what is passed to the connected-component search.
            VoxelIdIsInSet voxelIdIsInSetPred = new VoxelIdIsInSet(_pudgyElementBoundingVoxelIds);
            VoxelPredicateNegation voxelIdIsNotInSetPred = new VoxelPredicateNegation(new VoxelPredicate(voxelIdIsInSetPred.IsVoxelInSet));
            // Grows the box by 1. Its minimum-corner voxel is then the reference cell used below
            // to tell the exterior apart from cavities.
            _voxelBB.Expand(1);
            // If the grown box leaves the grid, no cavities are marked. The buffer layers added in
            // the constructor leave room for elements near the caller's box edges.
            if (!Vbs.VoxelBBoxIsValid(_voxelBB))
            {
                Exception e = new ArgumentException(string.Format("VoxelBBox is not valid."));
                DebugMessage.Warn(e.Message, "Alex Morgan", "05/08/2012");
                return;
            }
            // Each connected component is a face-connected component of the voxels that are not in _pudgyElementBoundingVoxelIds.
            // The component containing the minimum corner of the bounding box is the exterior; all others are cavities.
            HashSet<int>[] connectedComponentsVoxelIdSet = Vbs.GetFaceConnectedComponents(new VoxelPredicate(voxelIdIsNotInSetPred.GetNegation), _voxelBB);
            Int3 bbMinVoxelCoords = default(Int3);
            Int3 bbMaxVoxelCoords = default(Int3);
            _voxelBB.GetMinMaxCoords(ref bbMinVoxelCoords, ref bbMaxVoxelCoords);
            // The id of the grown box's minimum-corner voxel. The component that contains it is
            // treated as the exterior.
            int minCoordsVoxelId = Vbs.VoxelCoordinatesToId(bbMinVoxelCoords.X, bbMinVoxelCoords.Y, bbMinVoxelCoords.Z);
            // Despite its name, this is a flag that records whether any component contained the
            // corner voxel.
            Boolean exteriorSpaceId = false;
            foreach (HashSet<int> connectedComponentVoxelIdSet in connectedComponentsVoxelIdSet)
            {
                // Only the component that holds the corner voxel is left alone. Every other
                // component's voxels get the cavity annotation, which adds them to the bounding
                // voxels.
                if (connectedComponentVoxelIdSet.Contains(minCoordsVoxelId))
                {
                    exteriorSpaceId = true;
                }
                else
                {
                    foreach (int voxelId in connectedComponentVoxelIdSet)
                    {
                        Vbs.AddAnnotationToBoundingVoxel(voxelId, _cavityAnnotation, true, false);
                    }
                }
            }
            // If no component holds the corner, every component was annotated as a cavity above;
            // this case only produces a warning.
            if (exteriorSpaceId == false)
            {
                DebugMessage.Warn("No exterior space was identified in RemoveCavities()", "Alex Morgan", "05/09/2012");
            }
        }

        /// <summary>
        /// Ends the import and computes the spaces.
        /// </summary>
        public void EndImport()
        {
            try
            {
                // A repeated call only warns. It still extrudes the stored curves and recomputes
                // the spaces.
                if (!_bInImportingState)
                {
                    DebugMessage.Warn("Calling EndImport on an already-fixed model.", "Alex Morgan", "12/15/2011");
                }
                // An element left open never has its cavities removed; this case only produces a
                // warning.
                if (_isAcceptingPudgyElem)
                {
                    DebugMessage.Warn("EndImport called after StartElement was called, without a matching call to EndElement.", "Sam Carter", "5/23/2012");
                }
                // Extrusion must run while _bInImportingState is still true, because
                // FillAirSurface annotates voxels through AddPoint, which drops points once
                // importing has ended.
                ExtrudeHorizCurveVoxels();
                _bInImportingState = false;
                // Failure here only produces a warning. Queries then see _bSpacesWereComputed in
                // whatever state ComputeSpaces left it.
                bool bDidComputeSpaces = ComputeSpaces(m_DBGStoreVoxelIdsInSpaces);
                if (!bDidComputeSpaces)
                {
                    DebugMessage.Warn("Cannot compute analytic spaces.", "Sam Carter", "4/14/2014");
                }
            }
            catch (InvalidOperationException e)
            {
                // Things like calling EndImport multiple times will not be handled by a catch-all. Rethrow the exception.
                throw e;
            }
            catch (Exception e)
            {
                // Any exception other than InvalidOperationException is logged, and also written
                // to the statistics log when the debug mode is set, and then rethrown.
                string s = string.Format("Exception caught in Model.EndImport(): {0}", e.Message);
                if (isDebugModeSet("AV_DumpVoxelModelStatistics"))
                {
                    Statistics.Log(s);
                }
                DebugMessage.Warn(s, "Alex Morgan", "12/15/2011");
                throw e;
            }
        }

        /// <summary>
        /// Runs the algorithm over this model, which fills the Spaces collection and the
        /// environment space id. Returns false if there is no algorithm, if the algorithm fails, or
        /// if no valid environment space comes back.
        /// </summary>
        private bool ComputeSpaces(bool bStoreVoxelIdsInSpaces)
        {
            if (_algorithm == null)
            {
                DebugMessage.Warn("Model.Algorithm was not initialized. Please file a bug report.", "Sam Carter", "4/16/2014");
                return false;
            }
            try
            {
                // The timer is only started and stopped when the statistics mode is set. Both
                // checks read the same mode, and nothing in between changes it.
                int timerId = 0;
                if (isDebugModeSet("AV_DumpVoxelModelStatistics"))
                {
                    Statistics.StartMemoryAllocationTracking();
                    timerId = Statistics.StartTimer();
                }
                // _bSpacesWereComputed is set directly from the algorithm's result, so queries are
                // enabled as soon as the algorithm succeeds.
                _bSpacesWereComputed = _algorithm.ComputeSpacesForModel(this, bStoreVoxelIdsInSpaces, out _environmentSpaceId);
                if (!_bSpacesWereComputed)
                {
                    DebugMessage.Warn("Cannot compute analytic spaces.", "Sam Carter", "4/14/2014");
                    return false;
                }
                // If the environment id is invalid, this returns false but leaves
                // _bSpacesWereComputed true, so queries still run.
                if (!Spaces.IsSpaceIdValid(_environmentSpaceId))
                {
                    DebugMessage.Warn("Environment space id was not determined.", "Sam Carter", "4/14/2014");
                    return false;
                }
                if (isDebugModeSet("AV_DumpVoxelModelStatistics"))
                {
                    TimeSpan threadcreationDuration = Statistics.EndTimer(timerId);
                    Statistics.LogAccumulators();
                    Statistics.Log(string.Format("Time For Space identification: {0}", threadcreationDuration.ToString()));
                }
            }
            catch (InvalidOperationException e)
            {
                // Things like calling EndImport multiple times will not be handled by a catch-all. Rethrow the exception.
                throw e;
            }
            catch (Exception e)
            {
                // The stack trace is included so the failure point inside the algorithm shows up
                // in the log.
                string s = string.Format("Exception caught in Model.ComputeSpaces(): {0}\n {1}",
                                         e.Message, e.StackTrace);
                if (isDebugModeSet("AV_DumpVoxelModelStatistics"))
                {
                    Statistics.Log(s);
                }
                DebugMessage.Warn(s, "BPA team", "10/13/2011");
                throw e;
            }
            return true;
        }

        /*************************
          * Dealing with analytic spaces (local handles for the computedSpaces structure).
          * *************************/

        // A convenience function, to allow clients to identify a space id that is invalid.
        public int InvalidSpaceId()
        {
            return AnalyticalVolumes.Spaces.InvalidSpaceId;
        }

        /// <summary>
        /// Returns InvalidSpaceId until ComputeSpaces has run successfully.
        /// </summary>
        public int GetEnvironmentSpaceId()
        {
            return _environmentSpaceId;
        }

        // Inside of the algorithm, we need to ensure that only one pseudo-point is added to
        // voxels in consecutive segments of the horizBoundingCurve.
        // For example, if Point1Horizontal and Point2Horizontal are on the horizBoundingCurve,
        // and map to the same voxel, then we need not check the midpoint.

        private void ExtrudeHorizCurveVoxels()
        {
            // For each stored curve, this walks its points. From each point whose voxel is
            // bounding, it climbs one voxel at a time; once it has passed a non-bounding voxel and
            // reaches a bounding one again, the voxel just below that one seeds FillAirSurface.
            // The fill returns the highest curve index it reached, and the walk resumes after that
            // index.
            if (_curvesAndAnnotations.Count == 0)
                return;
            foreach (KeyValuePair<Curve, int> curveAndAnnotation in _curvesAndAnnotations)
            {
                // Reassigning the field lets FillAirSurface read neighbouring points from the
                // curve being extruded.
                _currHorizontalCurve = curveAndAnnotation.Key;
                int annotation = curveAndAnnotation.Value;
                int i = 0;
                while (i <= _currHorizontalCurve.Count - 1)
                {
                    XYZ ptSeg = _currHorizontalCurve.GetItemAt(i);
                    int segVoxelId = _voxelizedBoundingSpace.GetVoxelIdForPoint(ptSeg);
                    // Curve points that fall outside the grid are skipped.
                    if (!Vbs.IsVoxelIdValid(segVoxelId))
                    {
                        i++;
                        continue;
                    }
                    XYZ ptCenterOfSegVoxel = Vbs.Center(segVoxelId);
                    if (Vbs.VoxelIsBounding(segVoxelId))
                    {
                        XYZ ptUp = ptCenterOfSegVoxel.Clone;
                        bool passedNonBoundingVoxel = false;
                        // The loop condition itself moves ptUp up by one voxel before each test.
                        // Starting from a voxel centred at z 0.5 with size 1, the first voxel
                        // tested is centred at z 1.5.
                        while (!Vbs.IsPointOutOfRange(ptUp.Add(new XYZ(0, 0, VoxelSize))))
                        {
                            int newPtUpVoxelId = Vbs.GetVoxelIdForPoint(ptUp);
                            if (!Vbs.IsVoxelIdValid(newPtUpVoxelId))
                            {
                                DebugMessage.Warn("ExtrudeHorizCurveVoxels: newPtUpVoxelId is invalid even though newPtUp is within the voxel grid.", "Sam Carter", "10/3/2012");
                                i++;
                                continue;
                            }
                            // Records that the climb has left the starting surface and entered an
                            // air gap.
                            if (!Vbs.VoxelIsBounding(newPtUpVoxelId))
                            {
                                passedNonBoundingVoxel = true;
                            }
                            // This is the first bounding voxel above a gap, so a closed air column
                            // lies between the start surface and this voxel.
                            if (Vbs.VoxelIsBounding(newPtUpVoxelId) && passedNonBoundingVoxel)
                            {
                                // ptBottom is one voxel below the upper bounding voxel, which is
                                // the top voxel of the air gap.
                                XYZ ptBottom = ptUp.Clone;
                                ptBottom.Add(new XYZ(0, 0, -VoxelSize));
                                // now fill air surface from ptBottom, add bounding points
                                i = FillAirSurface(ptBottom, i, annotation);
                                break;
                            }
                        }
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Flood-fills the air region with a depth-first stack of (curve index, point) pairs and
        /// annotates each reached voxel through AddPoint. It spreads down, up, and to the next and
        /// previous curve points at the same height. It stops at bounding voxels, and the stop
        /// depends on voxels annotated here reporting as bounding when they are reached again. It
        /// returns the largest curve index among the bounding voxels that stopped it.
        /// </summary>
        private int FillAirSurface(XYZ ptOrig, int startIdx, int annotation)
        {
            int maxIdx = startIdx;
            Stack<KeyValuePair<int, XYZ>> pStack = new Stack<KeyValuePair<int, XYZ>>();
            pStack.Push(new KeyValuePair<int, XYZ>(startIdx, ptOrig));
            while (pStack.Count != 0)
            {
                KeyValuePair<int, XYZ> stackTop = pStack.Pop();
                int idx = stackTop.Key;
                XYZ pt = stackTop.Value;
                int voxelId = Vbs.GetVoxelIdForPoint(pt);
                if (!Vbs.IsVoxelIdValid(voxelId))
                {
                    continue;
                }
                XYZ ptCenter = Vbs.Center(voxelId);
                // The voxel centre is mapped back to a voxel id so that centres that do not map to
                // a valid voxel can be detected.
                int voxelId2 = Vbs.GetVoxelIdForPoint(ptCenter);
                // A bounding voxel is annotated too, but the fill does not spread from it. Only
                // these stops update maxIdx.
                if (Vbs.VoxelIsBounding(voxelId))
                {
                    AddPoint(annotation, ptCenter);
                    if (Vbs.IsVoxelIdValid(voxelId2))
                    {
                        if (idx > maxIdx) 
                            maxIdx = idx;
                        continue;
                    }
                }
                if (Vbs.IsPointOutOfRange(ptCenter) || (!Vbs.IsVoxelIdValid(voxelId2)))
                {
                    DebugMessage.Warn("Space shouldn't expand here", "Alex Morgan", "02/24/12");
                    continue;
                }
                
                AddPoint(annotation, ptCenter);

                // A voxel below is pushed only if the centre is more than two voxels above the
                // grid floor; 1e-9 absorbs rounding. With floor -1 and size 0.5, the centre 0.25
                // pushes -0.25, but -0.25 pushes nothing, so the lowest voxel layer (centre -0.75)
                // is never filled.
                if (ptCenter.Z - 2 * VoxelSize - 1e-9 > Vbs.MinXYZ.Z)
                {
                    XYZ ptDown = new XYZ(ptCenter.X, ptCenter.Y, ptCenter.Z - VoxelSize);
                    pStack.Push(new KeyValuePair<int, XYZ>(idx, ptDown));
                }
                // Moves forward along the curve, skipping curve points that land in the current
                // voxel at this height. Each push therefore targets a different voxel, unless the
                // end of the curve is reached first.
                if (idx < (_currHorizontalCurve.Count - 1))
                {
                    int neighborIdx = idx + 1;
                    XYZ neighborPt = _currHorizontalCurve.GetItemAt(neighborIdx);
                    // Uses the neighbour's x and y with the current z, so the fill follows the
                    // curve's footprint at every height.
                    XYZ newNeighborPt = new XYZ(neighborPt.X, neighborPt.Y, ptCenter.Z);
                    // avoid points mapped into same voxel id with the old point
                    while (Vbs.GetVoxelIdForPoint(newNeighborPt) == voxelId && neighborIdx < _currHorizontalCurve.Count - 1)
                    {
                        neighborIdx++;
                        neighborPt = _currHorizontalCurve.GetItemAt(neighborIdx);
                        newNeighborPt = new XYZ(neighborPt.X, neighborPt.Y, ptCenter.Z);
                    }
                    pStack.Push(new KeyValuePair<int, XYZ>(neighborIdx, newNeighborPt));
                }
                // Does the same walk backward along the curve and stops at index 0.
                if (idx > 0)
                {
                    int neighborIdx = idx - 1;
                    XYZ neighborPt = _currHorizontalCurve.GetItemAt(neighborIdx);
                    XYZ newNeighborPt = new XYZ(neighborPt.X, neighborPt.Y, ptCenter.Z);
                    while (Vbs.GetVoxelIdForPoint(newNeighborPt) == voxelId && neighborIdx > 0)
                    {
                        neighborIdx--;
                        neighborPt = _currHorizontalCurve.GetItemAt(neighborIdx);
                        newNeighborPt = new XYZ(neighborPt.X, neighborPt.Y, ptCenter.Z);
                    }
                    pStack.Push(new KeyValuePair<int, XYZ>(neighborIdx, newNeighborPt));
                }
                // This is the upward version of the floor check, and it keeps the fill out of the
                // top buffer layers.
                if (ptCenter.Z + 2 * VoxelSize + 1e-9 < Vbs.MaxXYZ.Z)
                {
                    XYZ ptUp = new XYZ(ptCenter.X, ptCenter.Y, ptCenter.Z + VoxelSize);
                    pStack.Push(new KeyValuePair<int, XYZ>(idx, ptUp));
                }
            }
            return maxIdx;
        }

        /*************************
         * Publically exported analytic spaces functions
         * *************************/

        public bool IsSpaceIdValid(int spaceId)
        {
            // Before spaces are computed, every id is reported as invalid.
            if (!_bSpacesWereComputed)
            {
                DebugMessage.Warn("IsSpaceIdValid called before spaces have been computed.", "Sam Carter", "4/11/2014");
                return false;
            }
            return Spaces.IsSpaceIdValid(spaceId);

        }

        public int GetNumSpaces()
        {
            if (!_bSpacesWereComputed)
            {
                DebugMessage.Warn("GetNumSpaces called before spaces have been computed.", "Sam Carter", "4/11/2014");
                return 0;
            }
            return Spaces.NumSpaces;
        }
        public int GetNumVoxelsInSpace(int spaceId)
        {
            if (!_bSpacesWereComputed)
            {
                DebugMessage.Warn("GetNumVoxelsInSpace called before spaces have been computed.", "Sam Carter", "4/16/2014");
                return 0;
            }
            // IsSpaceIdValid repeats the computed check, then tests the range 0 up to NumSpaces -
            // 1.
            if (!IsSpaceIdValid(spaceId))
            {
                DebugMessage.Warn("Invalid input for GetNumVoxelsInSpace: spaceId is out of range.", "Sam Carter", "4/16/2014");
                return 0;
            }
            return Spaces[spaceId].NumVoxels;
        }

        public double GetVoxelizedSpaceVolume(int spaceId)
        {
            // Value to return is a volume voxelized by _voxelSize, not the geometric model volume.
            int nVoxels = GetNumVoxelsInSpace(spaceId);
            double dVoxelSize = VoxelizedBoundingSpace.VoxelSize;
            // For example, 1000 voxels of size 0.1 give 1000 × 0.001 = 1.0. An invalid id gives 0
            // voxels and therefore a volume of 0.
            double volume = (double)(nVoxels) * dVoxelSize * dVoxelSize * dVoxelSize;

            return volume;
        }
        
        /*************************
         * Point sampling
         *************************/

        public bool IsPointOutOfRange(XYZ point)
        {
            // Before computation, every point is treated as out of range.
            if (!_bSpacesWereComputed)
            {
                DebugMessage.Warn("IsPointOutOfRange called before spaces have been computed.", "Sam Carter", "4/11/2014");
                return true;
            }
            return Vbs.IsPointOutOfRange(point);
        }

        public int GetSpaceIdFor3DPoint(XYZ point)
        {
            if (!_bSpacesWereComputed)
            {
                DebugMessage.Warn("GetSpaceIdFor3DPoint called before spaces have been computed.", "Sam Carter", "4/11/2014");
                return InvalidSpaceId();
            }
            int nVoxelId = Vbs.GetVoxelIdForPoint(point);
            // Points that do not map to a valid voxel get InvalidSpaceId and do not cause an
            // exception.
            if (!Vbs.IsVoxelIdValid(nVoxelId))
            {
                return InvalidSpaceId();
            }
            // For a bounding voxel, the returned value comes from the grid's own space lookup.
            return Vbs.GetSpaceId(nVoxelId);
        }
        
        /*************************
         * Miscellaneous functions
         * *************************/

        public int nTotalVoxels
        {
            // Counts every voxel in the padded grid, including the buffer layers.
            get { return VoxelizedBoundingSpace.VoxelCount; }
        }

        /// <summary>
        /// Casts two rays from the start point, against and along the direction, and returns the
        /// sorted union of the annotations met plus the given annotation. spaceId1 is the space
        /// reached going backward and spaceId2 the one going forward.
        /// </summary>
        public ISet<int> IdentifyInterSpaceStructure(XYZ startPoint, XYZ direction, int annotation, out int spaceId1,
            out int spaceId2)
        {
            spaceId1 = Spaces.InvalidSpaceId;
            spaceId2 = Spaces.InvalidSpaceId;
            if (!_bSpacesWereComputed)
            {
                DebugMessage.Warn("IdentifyInterSpaceStructure called before spaces have been computed.", "Sam Carter", "4/11/2014");
                return new SortedSet<int>();
            }
            // Negative annotations are rejected, and -1 is what UnsetAnnotation uses.
            if ((startPoint == null) || (direction== null) || (annotation < 0))
            {
                DebugMessage.Warn("IdentifyInterSpaceStructure has Invalid input(s).", "Lee Parker", "02/13/2012");
                return new SortedSet<int>();
            }
            try
            {
                bool shouldIgnore = true;
                // shouldIgnore is shared by reference. If the backward ray meets no bounding
                // voxel, the flag stays true, and the forward ray skips its first bounding voxel
                // instead, so at most one bounding voxel is skipped overall.
                ISet<int> setInOneWay = IdentifyOrderedVoxelAnnotationsSetReturn(startPoint, direction.ReverseCopy,
                    ref shouldIgnore, out spaceId1);
                // The helper returns InvalidSpaceId only on its failure paths. The exception turns
                // that into an empty result, while any space id already written to the out
                // parameters keeps its value.
                if (AnalyticalVolumes.Spaces.InvalidSpaceId == spaceId1)
                {
                    throw new InvalidOperationException("IdentifyOrderedVoxelAnnotations returns invalid spaceId(s).");
                }
                ISet<int> setInOtherWay = IdentifyOrderedVoxelAnnotationsSetReturn(startPoint, direction,
                    ref shouldIgnore, out spaceId2);
                if (AnalyticalVolumes.Spaces.InvalidSpaceId == spaceId2)
                {
                    throw new InvalidOperationException("IdentifyOrderedVoxelAnnotations returns invalid spaceId(s).");
                }

                // The first set is changed in place and returned. It is a SortedSet, so the caller
                // gets the annotations in ascending order.
                ISet<int> setReturn = setInOneWay;
                setReturn.UnionWith(setInOtherWay); setReturn.Add(annotation);
                return setReturn;
            }
            catch (ArgumentException argEx)
            {
                // Bad input and walks that never reach a space both end up as an empty set, with a
                // warning.
                DebugMessage.Warn(argEx.Message, "Lee Parker", "03/16/2013");
                return new SortedSet<int>();
            }
            catch (InvalidOperationException invalidOpEx)
            {
                DebugMessage.Warn(invalidOpEx.Message, "Lee Parker", "03/16/2013");
                return new SortedSet<int>();
            }
        }

        // Identify a voxel ordered annotations along the given startPoint and direction
        // Caller must ensure that:
        // (1) the given startPoint is not lying outside the bounding space
        // (2) the bounding space must be enclosed
        // Caller must identify ignoring annotations if the start point is lying on a surface.
        // Client shouldn NOT deallocate returned list
        public IList<int> IdentifyOrderedVoxelAnnotations(XYZ startPoint, XYZ direction, out IList<int> setSizes,
            out int spaceId)
        {
            // Returns the annotations of the bounding voxels crossed, flattened in walk order.
            // setSizes holds how many annotations each voxel contributed. For example, voxels with
            // {3,7} and then {5} give a list of 3,7,5 and sizes of 2,1.
            spaceId = Spaces.InvalidSpaceId;
            setSizes = new List<int>();
            if (!_bSpacesWereComputed)
            {
                DebugMessage.Warn("IdentifyOrderedVoxelAnnotations called before spaces have been computed.", "Sam Carter", "4/11/2014");
                return new List<int>();
            }
            if ((startPoint == null) || (direction== null))
            {
                DebugMessage.Warn("IdentifyOrderedVoxelAnnotations has Invalid input(s).", "Lee Parker", "02/13/2012");
                return new List<int>();
            }
            IVoxelizedBoundingSpace voxelSpace = VoxelizedBoundingSpace;
            try
            {
                // new UnitVector3D normalizes the direction, so its length does not affect the
                // walk.
                VoxelsAlongLineCollection voxelCollection = new VoxelsAlongLineCollection(voxelSpace, startPoint,
                                                                new UnitVector3D(direction));
                List<int> listReturn = new List<int>();
                // bFirst_ marks the start voxel. bOutsideFirst_ records whether the start voxel
                // was non-bounding.
                bool bFirst_ = true;
                bool bOutsideFirst_ = false;
                foreach(int voxelId in voxelCollection)
                {
                    ISet<int> setCurrent;
                    bool bBounding = voxelSpace.VoxelIsBounding(voxelId, out setCurrent);
                    if (bBounding)
                    {
                        if (setCurrent == null)
                        {
                            throw new InvalidOperationException("A bounding voxel should have at least 1 annotation inside.");
                        }
                        // Sizes are recorded in the same order as the flattened annotations, so
                        // the list can be split back into one group per voxel.
                        setSizes.Add(setCurrent.Count);
                        listReturn.AddRange(setCurrent);
                    }
                    // The start voxel is never taken as the destination, even when it is
                    // non-bounding. The walk always has to step past it.
                    if (bFirst_)
                    {
                        bFirst_ = false;
                        bOutsideFirst_ = !bBounding;
                    }
                    else if (!bBounding) 
                    {
                        // The first non-bounding voxel after the start ends the walk, and its
                        // space is reported.
                        spaceId = voxelSpace.GetSpaceId(voxelId);
                        break;
                    }
                }
                // If no voxel was visited, the start point is outside the grid.
                if (bFirst_)
                {
                    throw new ArgumentException("voxelCollection is empty which may result from the start point lies outside the Voxelized Bounding Space.");
                }
                // If the walk leaves the grid without reaching a non-bounding voxel, the result
                // depends on the start voxel. A non-bounding start reports the environment space,
                // and a bounding start is an error. After an error, setSizes may still hold
                // entries even though the list returned is empty.
                if (Spaces.InvalidSpaceId == spaceId)
                {
                    if (bOutsideFirst_)
                    {
                        // For now, the client does want to know that the search ended at the environment space.
                        spaceId = GetEnvironmentSpaceId();
                    }
                    else 
                    {
                        throw new InvalidOperationException("A space voxel is not reached.");
                    }
                }
                return listReturn;
            }
            catch (ArgumentException argEx)
            {
                DebugMessage.Warn(argEx.Message, "Lee Parker", "03/16/2013");
                return new List<int>();
            }
            catch (InvalidOperationException invalidOpEx)
            {
                DebugMessage.Warn(invalidOpEx.Message, "Lee Parker", "03/16/2013");
                return new List<int>();
            }
        }

        // Helper function for IdentifyInterSpaceStructure().
        // Will return an ISet no matter whether there is voxel(s).
        //      If not, the returning ISet will be empty.
        //      Only the first located bounding voxel will be ignored 
        //          and only once (no matter there is a bounding voxel or not).
        // If there is no valid voxel reached (possible when the initail voxel is in space), reutrn an empty set, 
        //      and spaceId will have a value of InvalidSpace.
        // Client shouldn NOT deallocate returned ISet
        public ISet<int> IdentifyOrderedVoxelAnnotationsSetReturn(XYZ startPoint, XYZ direction, ref bool ignoreFirst,
            out int spaceId)
        {
            // This works the same way as IdentifyOrderedVoxelAnnotations, but it merges
            // annotations into a sorted set and can skip the first bounding voxel met.
            spaceId = Spaces.InvalidSpaceId;
            if (!_bSpacesWereComputed)
            {
                DebugMessage.Warn("IdentifyOrderedVoxelAnnotationsSetReturn called before spaces have been computed.", "Sam Carter", "4/11/2014");
                return new SortedSet<int>();

            }
            if ((startPoint == null) || (direction == null))
            {
                DebugMessage.Warn("IdentifyOrderedVoxelAnnotations has Invalid input(s).", "Lee Parker", "02/13/2012");
                return new SortedSet<int>();
            }
            IVoxelizedBoundingSpace voxelSpace = VoxelizedBoundingSpace;
            try
            {
                SortedSet<int> retSet = new SortedSet<int>();
                VoxelsAlongLineCollection voxelCollection = new VoxelsAlongLineCollection(voxelSpace, startPoint,
                                                                new UnitVector3D(direction));
                bool bFirst_ = true;
                bool bOutsideFirst_ = false;
                foreach (int voxelId in voxelCollection)
                {
                    ISet<int> setCurrent;
                    bool bBounding = voxelSpace.VoxelIsBounding(voxelId, out setCurrent);
                    if (bBounding)
                    {
                        if (setCurrent == null)
                        {
                            throw new InvalidOperationException("A bounding voxel should have at least 1 annotation inside.");
                        }
                        // The flag is consumed by the first bounding voxel and written back to the
                        // caller. A later call that shares the flag will therefore not skip
                        // another voxel.
                        if (ignoreFirst)
                        {
                            ignoreFirst = false;
                        }
                        else
                        {
                            // Duplicate annotations from different voxels are merged into one
                            // entry.
                            retSet.UnionWith(setCurrent);
                        }
                    }
                    if (bFirst_)
                    {
                        bFirst_ = false;
                        bOutsideFirst_ = !bBounding;
                    }
                    else if (!bBounding)
                    {
                        spaceId = voxelSpace.GetSpaceId(voxelId);
                        break;
                    }
                }
                if (bFirst_)
                {
                    throw new ArgumentException("voxelCollection is empty which may result from the start point lies outside the Voxelized Bounding Space.");
                }
                // The end-of-walk rules match those of IdentifyOrderedVoxelAnnotations. A
                // non-bounding start voxel reports the environment space, and a bounding one leads
                // to an empty set with a warning.
                if (Spaces.InvalidSpaceId == spaceId)
                {
                    if (bOutsideFirst_)
                    {
                        // For now, the client does want to know that the search ended at the environment space.
                        spaceId = GetEnvironmentSpaceId();
                    }
                    else
                    {
                        throw new InvalidOperationException("A space voxel is not reached.");
                    }
                }
                return retSet;
            }
            catch (ArgumentException argEx)
            {
                DebugMessage.Warn(argEx.Message, "Lee Parker", "03/16/2013");
                return new SortedSet<int>();
            }
            catch (InvalidOperationException invalidOpEx)
            {
                DebugMessage.Warn(invalidOpEx.Message, "Lee Parker", "03/16/2013");
                return new SortedSet<int>();
            }
        }
    }
}
