/*
 * Holds the set of integer annotations for one bounding voxel. The set is created on the first
 * AddAnnotation and dropped again by ClearVoxelInfo, so a voxel with no annotations carries no set
 * at all.
 */
using System.Linq;
using System.Collections.Generic;

namespace AnalyticalVolumes
{


    public class BoundingVoxelInfo
    {
        /// <summary>
        /// There is minimal error checking for duplicate or illegal info, The builtin MS new functions must throw an exception when out of available memory
        /// </summary>
        private HashSet<int> m_Annotations;  
        
        public string AsString()
        {
            string result = "B";
            if(m_Annotations != null)
            {
                foreach(var annotation in m_Annotations)
                {
                    // Negative annotations are skipped. For example, {3, 7, -1} gives "B3,7," with
                    // a trailing comma, in the set's enumeration order, and a null or empty set
                    // gives just "B".
                    if(0 <= annotation){
                        result += annotation + ",";
                    }
                }
            }
            return result;
        }

        private void Initialize()
        {
            m_Annotations = null;
        }

        public BoundingVoxelInfo()
        {
            Initialize();
        }

        public void ClearVoxelInfo()
        {
            Initialize();
        }

        public void AddAnnotation(int nAnnotation)
        {
            if (m_Annotations == null)
            {                
                m_Annotations = new HashSet<int>();
            }
            m_Annotations.Add(nAnnotation);
        }

        /// <summary>
        /// Returns null until the first AddAnnotation and again after ClearVoxelInfo;
        /// AnnotationCount is the null-safe way to get a size.
        /// </summary>
        public HashSet<int> Annotations { get { return m_Annotations; } }

        public int AnnotationCount()
        {
            return m_Annotations != null ? m_Annotations.Count() : 0;
        }
    }
}
