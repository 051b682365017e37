/*
 * Read-only display queries over a computed Model, built on model.Vbs and model.Spaces. They list
 * spaces, convert between voxel ids, grid coordinates and world positions, and classify voxels as
 * bounding or space voxels. A space's voxels split into a shell, those with at least one bounding
 * neighbor, and the fill inside it. The bounding voxels around a space are found by scanning the
 * neighbors of its voxels. Most checks only warn through DebugMessage.Warn and carry on, so an
 * invalid id still reaches the model calls after it. AllSpaceVoxelsForSameSpace throws for a voxel
 * with no space, and so do the queries that call it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AnalyticalVolumes.Visualizers
{
    public class ModelVisualizer
    {
        /// <summary>
        /// Change the Format if you need more info
        /// </summary>
        static private string voxelInfoFormat = "Id{0}@[{1},{2},{3}],{4},\\n faceTags={5},\\n Spaces={6}";

        private Model model;
        
        internal ModelVisualizer(Model model)
        {
            this.model = model;
        }

        /// <summary>
        /// Ids come in the order model.Spaces enumerates its spaces.
        /// </summary>
        public List<int> GetAllVSpaces()
        {
            List<int> S = new List<int> ();
            foreach (var space in model.Spaces)
            {
                S.Add(space.Id);
            }
            return S;
        }

        /// <summary>
        /// This function will get all voxels for a speciefed space
        ///     Note: space voxels and bounding voxels are obtained (AKA fill and shell)
        /// </summary>
        /// <param name="spaceId"></param>
        /// <returns></returns>
        public List<int> AllVoxelsForSpace(int spaceId)
        {
            List<int> selVoxels = SpaceVoxelsForSpace(spaceId);
            // The fill comes first, then the bounding voxels around the space in the order
            // BoundingVoxelsForSpace finds them.
            selVoxels.AddRange(BoundingVoxelsForSpace(spaceId));
            return selVoxels;
        }

        /// <summary>
        /// No bounding voxels are obtained (just fill)
        /// </summary>
        /// <param name="spaceId"></param>
        /// <returns></returns>
        public List<int> SpaceVoxelsForSpace(int spaceId)
        {
            List<int> selVoxels = new List<int>();
            // An invalid id or a null space entry gives an empty list, not an error.
            if (!model.Spaces.IsSpaceIdValid(spaceId)) return selVoxels;
            Space space = model.Spaces[spaceId];
            if (space == null) return selVoxels;            
            foreach (int vid in space.VoxelIds)
                    selVoxels.Add(vid);
            return selVoxels;
        }

        public bool IsValidVoxelId(int vid)
        {
            // Valid ids run from 0 to VoxelCount - 1, matching GetMaxVoxelId.
            bool bIsValidVoxelId = vid >= 0 && vid <= GetMaxVoxelId;
            return bIsValidVoxelId;
        }

        private void TestVoxelId(int vid)
        {
            // Only warns; the caller carries on with the out-of-range id.
            if (!IsValidVoxelId(vid))
            {
                Exception e = new ArgumentException("out of bounds", "vid");
                DebugMessage.Warn(e.Message, "Alex Morgan", "12/15/2011");
            }
        }

        /// <summary>
        /// The meta label information for voxels isn't necessarily completed until and algorithm has
        /// been run. This node of code is used to catch a possible
        /// </summary>
        public void TestSpatialInfoComputed()
        {
            // Like TestVoxelId, this warns without throwing.
            if (model.Spaces == null)
            {
                Exception e = new InvalidOperationException("This function requires Spaces to be computed (by Algorithm)");
                DebugMessage.Warn(e.Message, "Alex Morgan", "12/15/2011");
            }
        }
        
        public int GetMaxVoxelId { get { return model.Vbs.VoxelCount - 1; } }

        /// <summary>
        /// World coordinates of the voxel's minimum corner, read from Vbs.MinCorner.
        /// </summary>
        public double GetMinXofVoxel(int vid) { return model.Vbs.MinCorner(vid).X; }
        public double GetMinYofVoxel(int vid) { return model.Vbs.MinCorner(vid).Y; }
        public double GetMinZofVoxel(int vid) { return model.Vbs.MinCorner(vid).Z; }

        public int GetVoxelIdFromVoxelCoordinates(int nX, int nY, int nZ)
        {
            // Ids are row-major with X fastest. With StrideY 10 and StrideZ 100, coordinates (3,
            // 4, 5) give 500 + 40 + 3 = 543.
            return model.Vbs.StrideZ * nZ + model.Vbs.StrideY * nY + nX;
        }

        protected void GetVoxelCoordinatesFromVoxelId(int nId, ref List<int> anXYZCoordinates)
        {
            // The inverse of GetVoxelIdFromVoxelCoordinates: 543 gives z = 543 / 100 = 5 with
            // remainder 43, then x = 43 % 10 = 3 and y = 43 / 10 = 4. The values are appended as
            // x, y, z after anything already in the list.
            int z = (int)(nId / model.Vbs.StrideZ);
            int tmp = nId % model.Vbs.StrideZ;
            int x = (int)(tmp % model.Vbs.StrideY);
            int y = (int)(tmp / model.Vbs.StrideY);
            
            anXYZCoordinates.Add(x);
            anXYZCoordinates.Add(y);
            anXYZCoordinates.Add(z);
        }

        public List<int> GetVoxelCoordinatesFromVoxelId(int nId)
        {
            List<int> anXYZCoordinates = new List<int>();
            GetVoxelCoordinatesFromVoxelId(nId, ref anXYZCoordinates);
            return anXYZCoordinates;
        }

        public ISet<int> GetAnnotationsFromBVoxel(int vid)
        {
            TestVoxelId(vid);
            ISet<int> pAnnotations;
            bool bIsBoundingVoxel = model.Vbs.VoxelIsBounding(vid, out pAnnotations);
            // A null annotation set from the model becomes an empty set.
            if(pAnnotations == null)
                return new HashSet<int>();
            return pAnnotations;
        }

        public string AllInfo(int vid)
        {
            TestVoxelId(vid);
            List<int> BoundingVoxelAnnotations = new List<int>();
            
            int spaceId = Spaces.InvalidSpaceId;
            ISet<int> annotationIds;
            // Bounding voxels keep spaceId invalid and contribute their annotations; other voxels
            // look up their space instead and list no annotations.
            bool bIsBoundingVoxel =  model.Vbs.VoxelIsBounding(vid, out annotationIds);

            if (bIsBoundingVoxel)
            {
                if (annotationIds != null)
                {
                    foreach (int annotationId in annotationIds)
                    {                       
                        BoundingVoxelAnnotations.Add(annotationId);
                    }
                }

            }
            else
            {
                spaceId = model.Vbs.GetSpaceId(vid);
            }

            string str;
            // The tag follows the space id, not bIsBoundingVoxel, so a non-bounding voxel whose
            // space id is invalid is also tagged B, with an empty list.
            if (spaceId == Spaces.InvalidSpaceId)
            {
                str = string.Format(voxelInfoFormat,
                                   vid,
                                   model.Vbs.MinCorner(vid).X,
                                   model.Vbs.MinCorner(vid).Y,
                                   model.Vbs.MinCorner(vid).Z,
                                   "B",
                                   Utils.MakeString(BoundingVoxelAnnotations, ','),
                                   spaceId);
            }
            else
            {
                str = string.Format(voxelInfoFormat,
                                   vid,
                                   model.Vbs.MinCorner(vid).X,
                                   model.Vbs.MinCorner(vid).Y,
                                   model.Vbs.MinCorner(vid).Z,
                                   "S",
                                   Utils.MakeString(BoundingVoxelAnnotations, ','),
                                   spaceId);
            }

            return str;
            
        }        

        public List<int> GetVoxelsFromVSpace(int spaceId, bool includeSpaceShell, bool includeSpaceFill, bool includeOther)
        {
            List<int> selVoxels = new List<int>();

            if (!model.Spaces.IsSpaceIdValid(spaceId)) return selVoxels;

            List<int> space_fill_and_shell = model.Spaces[spaceId].VoxelIds.ToList();
            if (space_fill_and_shell.Count == 0) return selVoxels;

            // The shell comes from the space's first voxel through OuterSpaceVoxelsForSameSpace.
            // That method resolves the space again from that voxel's own space id and throws if it
            // has none.
            List<int> space_outer_shell = OuterSpaceVoxelsForSameSpace(space_fill_and_shell[0]);
            List<int> space_fill = new List<int>();
            List<int> other = new List<int>();

            if (includeSpaceShell && includeSpaceFill)
            {
                // With both parts requested, the ids keep their stored order; otherwise the shell
                // comes before the fill.
                selVoxels.AddRange(space_fill_and_shell);
            }
            else
            {
                if (includeSpaceFill)
                {
                    space_fill.AddRange(space_fill_and_shell);
                    // The fill is the space minus its shell; List.Remove drops one occurrence per
                    // shell id.
                    foreach (int vid in space_outer_shell)
                        space_fill.Remove(vid);
                }
                if (includeSpaceShell) selVoxels.AddRange(space_outer_shell);
                if (includeSpaceFill) selVoxels.AddRange(space_fill);
            }

            if (includeOther)
            {
                // Bounding neighbors of the shell, deduplicated by the set and appended last. With
                // only includeOther set, the result holds just these.
                HashSet<int> selOther = new HashSet<int>();
                foreach (int vid in space_outer_shell)
                {
                    List<int> neighbors = model.Vbs.Neighbors(vid);
                    foreach (int neighbor in neighbors)
                        if (model.Vbs.VoxelIsBounding(neighbor)) selOther.Add(neighbor);
                }
                other.AddRange(selOther.ToList());                
            }
                        
            if (includeOther) selVoxels.AddRange(other);
            
            return selVoxels;
        }

        /// <summary>
        /// If the voxel is not a space voxel, Spaces.InvalidSpaceId is returned 
        /// </summary>
        /// <param VoxelID="vid"></param>
        /// <returns></returns>
        public int GetVSpaceFromSVoxel(int spaceVoxelId) 
        {
            /// No space voxel has this id if...
            if (!IsValidVoxelId(spaceVoxelId))
            {
                Exception e = new ArgumentException(String.Format("{0} is not a valid voxel Id", spaceVoxelId));
                DebugMessage.Warn(e.Message, "Sam Rivera", "9/27/2012");
                // Both failure cases warn and return model.InvalidSpaceId() instead of throwing.
                return model.InvalidSpaceId();
            }

            int sid = model.Vbs.GetSpaceId(spaceVoxelId);
            if (sid == Spaces.InvalidSpaceId)
            {
                Exception e = new ArgumentException(String.Format("{0} doesn't belong to any space", spaceVoxelId));
                DebugMessage.Warn(e.Message, "Alex Morgan", "12/15/2011");
                return model.InvalidSpaceId();
            }
            else return sid;
        }

        /// <summary>
        /// This function will only get space voxels (fill and shell)
        /// </summary>
        /// <param VoxelID="vid"></param>
        /// <returns></returns>
        public List<int> AllSpaceVoxelsForSameSpace(int vid)
        {
            TestVoxelId(vid);
            var spaceId = GetVSpaceFromSVoxel(vid);
            // Unlike the other checks this one throws, so OuterSpaceVoxelsForSameSpace and
            // GetVoxelsFromVSpace can throw too.
            if (spaceId == Spaces.InvalidSpaceId) throw new ArgumentException("Not a space voxel", "vid");            
            var selVoxels = AllSpaceVoxelsInSpace(spaceId);
            // Cross-checks the voxel's space id in Vbs against the space's voxel list and only
            // warns when they disagree.
            if (!selVoxels.Contains(vid))
            {
                Exception e = new ArgumentException("VoxelInfo and Spaces show incompatible data for", "vid");
                DebugMessage.Warn(e.Message, "Alex Morgan", "12/15/2011");
            }
            return selVoxels;
        }

        public List<int> AllSpaceVoxelsInSpace(int spaceId)
        {
            List<int> selVoxels = new List<int>();
            if (!model.Spaces.IsSpaceIdValid(spaceId)) return selVoxels;
            foreach (int vid in model.Spaces[spaceId].VoxelIds) 
                selVoxels.Add(vid);
            return selVoxels;
        }

        public List<int> OuterSpaceVoxelsForSameSpace(int voxelId)
        {
            TestVoxelId(voxelId);
            // A bounding voxel is only warned about here. It then reaches
            // AllSpaceVoxelsForSameSpace, which throws if the voxel has no space id.
            if (model.Vbs.VoxelIsBounding(voxelId))
            {
                Exception e = new ArgumentException("Not a space voxel", "voxelId");
                DebugMessage.Warn(e.Message, "Alex Morgan", "12/15/2011");
            }
            var allSvids = AllSpaceVoxelsForSameSpace(voxelId);
            var outerSvids = new List<int>();
            foreach (var svid in allSvids)
            {
                var nids = model.Vbs.Neighbors(svid);
                foreach (var nid in nids)
                {
                    // One bounding neighbor is enough to make svid a shell voxel; the break keeps
                    // it from being added more than once.
                    if (model.Vbs.VoxelIsBounding(nid))
                    {
                        outerSvids.Add(svid);
                        break;
                    }
                } 
            }
            return outerSvids;
        }

        public int GetVoxelIdForPoint(double x, double y, double z)
        {
            Geometry.XYZ xyz = new Geometry.XYZ(x, y, z);
            // How a point maps to an id, including points outside the box, is left to Vbs.
            int index = model.Vbs.GetVoxelIdForPoint(xyz);
            return index;
        }

        /// <summary>
        /// Is this voxel a bounding voxel
        /// </summary>
        /// <param VoxelID="voxelId"></param>
        /// <returns></returns>
        public bool GetVoxelIsBounding(int voxelId)
        {
            return model.Vbs.VoxelIsBounding(voxelId);
        }

        public List<int> BoundingVoxelsForSameSpace(int voxelId)
        {
            TestVoxelId(voxelId);
            if (model.Vbs.VoxelIsBounding(voxelId))
            {
                Exception e = new ArgumentException("Not a space voxel", "voxelId");
                DebugMessage.Warn(e.Message, "Alex Morgan", "12/15/2011");
            }
            // If the voxel has no space, GetVSpaceFromSVoxel returns model.InvalidSpaceId(), and
            // the result is empty when IsSpaceIdValid rejects that id.
            return BoundingVoxelsForSpace(GetVSpaceFromSVoxel(voxelId));
        }

        public List<int> BoundingVoxelsForSpace(int spaceId)
        {
            var svids = AllSpaceVoxelsInSpace(spaceId);
            List<int> nidsUnique = new List<int>();             
            foreach (var svid in svids)
            {
                var nids = model.Vbs.Neighbors(svid);
                foreach (var nid in nids)               
                    if (!nidsUnique.Contains(nid) && model.Vbs.VoxelIsBounding(nid))
                        nidsUnique.Add(nid);               
            }

            return nidsUnique;
        }

    }
}
