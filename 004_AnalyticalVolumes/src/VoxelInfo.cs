/*
 * Per-voxel classification state: a bounding/space bit, virtual-face, shade and VFEV markers, a
 * deduplicated set of annotation ids and the ids of the spaces the voxel belongs to. VoxelType
 * flags are not stored but rebuilt from these fields on each read of Type, and AsString renders
 * the same state compactly. A space voxel keeps at most one space id, while a bounding voxel
 * collects several in descending order. ResetVoxelInfo returns an instance to its constructed
 * state so it can be reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AnalyticalVolumes
{
        /// <summary>
        /// Bit flags, so one voxel can combine them; Unclassified is zero with no bits set, and the
        /// others are 1, 2, 4 and 8.
        /// </summary>
        [Flags]
        public enum VoxelType
            {
            Unclassified = 0
            , Bounding = 1 << 0
            , Edge = 1 << 1
            , vFace = 1 << 2
            , Space = 1 << 3
        };
}


namespace AnalyticalVolumes
{
    public class VoxelInfo
    {
        #region private data methods

        /// <summary>
        /// Public and mutable; Initialize clears this same list instance rather than replacing it,
        /// so a caller holding a reference sees it emptied on reset.
        /// </summary>
        public List<int> InSpaces = new List<int>();
        List<int> _annotations = new List<int>();

        VoxelType _voxelType;
        bool _isBounding;

        bool _isvFace;
        int _vFaceId;

        bool _isShade;


        bool _isVFEV;
        bool _wasSpace;
        bool _isVFEVOutlier;

        bool _isAir;


        /// <summary>
        /// Returns String with s=shade, e=vfev, o=voloutlier, annotation numbers in H:[...], and the list of spaces in S:[...]
        /// </summary>
        public string AsString()
        {
            // Example: a bounding voxel on virtual face 4, VFEV but not outlier, unshaded,
            // annotations 2 and -1, in spaces 5 and 3 gives "B, VF4(e   ) H:[2,] S:[5,3,]";
            // negative annotations are dropped and each id keeps a trailing comma.
            string sbool = (_isBounding) ? "B" : "S";

            // place from which projected bounding came from or is overlapped by
            sbool += (_isvFace) ? ", VF" + _vFaceId : "";

            // s = shade b = bounding x = was a space
            sbool += (_isVFEV ? "(e" : "( ");
            sbool += (_isVFEVOutlier ? "o" : " "); // o=outlier
            sbool += (_wasSpace ? "x" : " ");
            sbool += _isShade ? "s) H:[" : " ) H:[";

            foreach (int hl in _annotations)
            {
                if (hl >= 0)
                {
                    sbool += hl + ",";
                }
            }
            sbool += "] S:[";
            foreach (int junc in InSpaces)
            {
                sbool += junc + ",";
            }

            sbool += "]";

            return sbool;
        }

        #endregion
        #region constructor

        public VoxelInfo()
        {
            Initialize();
        }
        #endregion

        #region public methods

        public void ResetVoxelInfo()
        {
            Initialize();
        }

        public bool IsBounding
        {
            get { return _isBounding; }
            set { _isBounding = value; }
        }

        public bool WasSpace
        {
            get
            {
                return this._wasSpace;
            }
            set
            {
                this._wasSpace = value;
            }
        }

        public bool IsVFEV
        {
            get
            {
                return _isVFEV;
            }
            set
            {
                this._isVFEV = value;
            }
        }

        public bool IsVFEVOutlier
        {
            get
            {
                return _isVFEVOutlier;
            }
            set
            {
                _isVFEVOutlier = value;
            }
        }

        public bool IsShade

        {
            get
            {
                return _isShade;
            }
            set
            {
                _isShade = value;
            }
        }

        /// <summary>
        /// Not a separate field: a voxel is a space exactly when it is not bounding, so setting
        /// either property changes the other.
        /// </summary>
        public bool IsSpace
        {
            get
            {
                return !IsBounding;
            }
            set
            {
                IsBounding = !value;
            }
        }

        // is the virtual face virtual face of wall etc
        public bool IsvFace
        {
            get
            {
                return _isvFace;
            }
            set
            {
                _isvFace = value;
            }
        }

        /// <summary>
        /// True only with two or more distinct annotations, since AddAnnotation skips ids already
        /// present.
        /// </summary>
        public bool IsEdge
        {
            get
            {
                return AnnotationCount() > 1;
            }
        }

        public void AddAnnotation(int nAnnotation)
        {
            if (!_annotations.Contains(nAnnotation))
            {
                _annotations.Add(nAnnotation);
            }
        }
        public List<int> Annotations
        {
            get
            {
                return _annotations;
            }
        }

        public int AnnotationCount()
        {
            return _annotations.Count();
        }

        /// <summary>
        /// For a space voxel the first id is stored and kept: later calls return true only for that
        /// same id and never change the list. For a bounding voxel a new id is inserted before the
        /// first smaller one, keeping the list descending, e.g. [7,3] plus 5 gives [7,5,3];
        /// repeated ids are ignored and the call returns true.
        /// </summary>
        public bool AddToSpace(int nSpaceId)
        {
            if (IsSpace)
            {
                if (InSpaces.Count == 0)
                {
                    InSpaces.Add(nSpaceId);
                }
                else
                {
                    int oldSpaceId = InSpaces[0];
                    return (oldSpaceId == nSpaceId);
                }
            }
            if (InSpaces.Count == 0)
            {
                InSpaces.Add(nSpaceId);
            }
            else if (!InSpaces.Contains(nSpaceId))
            {
                int index = 0;
                foreach (int inSpaceId in InSpaces)
                {
                    if (nSpaceId > inSpaceId)
                    {
                        break;
                    }
                    index++;
                }
                InSpaces.Insert(index, nSpaceId);
            }
            return true;
        }

        public bool IsInSpace(int spaceId)
        {
            return InSpaces.Contains(spaceId);
        }

        public bool IsInSomeSpace()
        {
            return InSpaces.Count > 0;
        }

        /// <summary>
        /// Rebuilt on each read. Bounding and Space exclude each other because IsSpace is
        /// !IsBounding, so exactly one is set; vFace and Edge add on top. Example: a bounding
        /// virtual-face voxel with two annotations yields 1+2+4 = 7.
        /// </summary>
        public VoxelType Type
        {
            get
            {
                _voxelType = VoxelType.Unclassified;
                if (_voxelType == VoxelType.Unclassified)
                {
                    if (_isBounding)
                    {
                        _voxelType |= VoxelType.Bounding;
                        _voxelType &= ~VoxelType.Space;
                    }
                    if (IsSpace)
                    {
                        _voxelType |= VoxelType.Space;
                        _voxelType &= ~VoxelType.Bounding;
                    }
                    if (IsvFace)
                    {
                        _voxelType |= VoxelType.vFace;
                    }

                    if (IsEdge)
                    {
                        _voxelType |= VoxelType.Edge;
                    }
                }
                return _voxelType;
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Shared by the constructor and ResetVoxelInfo; each field returns to its default, with
        /// vFace id -1 and both lists emptied in place.
        /// </summary>
        private void Initialize()
        {
            IsBounding = false;
            _voxelType = VoxelType.Unclassified;
            _vFaceId = -1;
            _isvFace = false;
            _isShade = false;
            _annotations.Clear();
            _isVFEV = false;
            _wasSpace = false;
            _isVFEVOutlier = false ;
            InSpaces.Clear();
            _isAir = false;
        }

        /// <summary>
        /// Reads as -1 whenever IsvFace is false, whatever id was stored, so the id only shows once
        /// IsvFace is set too.
        /// </summary>
        public int vFaceId
        {
            get
            {
                if (!_isvFace)
                    return -1;
                return _vFaceId;
            }
            set
            {
                _vFaceId = value;
            }

        }

        public bool IsAir
        {
            get
            {
                return _isAir;
            }
            set
            {
                _isAir = value;
            }
        }
        #endregion        
    }
}
