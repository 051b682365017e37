/*
 * Drives the import of annotated points into a voxel model. The caller sets debug modes and calls
 * StartAPC. It then calls SetCurrentAnnotation and AddPoint per point, inside
 * StartElement/EndElement or the horizontal bounding curve calls where needed. EndAPC finishes the
 * import by running the model's EndImport. The Importer wraps a given model, builds a Model from a
 * voxel size and box, or swaps in one read from XML in Load. When AV_DumpVoxelModelStatistics is
 * on, Statistics times the import and measures its memory.
 */
using System;
using System.Collections.Generic;
using AnalyticalVolumes.Interfaces;

namespace AnalyticalVolumes.ImportExport
{
    public class Importer
    {
        IModel _model;
        /// <summary>
        /// The annotation stamped on every later AddPoint; it is 0 until SetCurrentAnnotation is
        /// called.
        /// </summary>
        int _annotation;
        
        /// <summary>
        /// Timer id from StartAPC, read back by EndAPC.
        /// </summary>
        int importStatsId;
        string _fileName;
        
        public IStatistics Statistics { get; set; }
        private string StatisticsHeader { get; set; }
        
        public Model Model
        {
            // Null when the wrapped model is some other IModel implementation.
            get { return _model as Model; }
        }
        protected HashSet<string> EnabledDebugModes { get; set; }

        public Importer(IModel model)
        {
            _model = model;
            Statistics = new MinStatistics();
            StatisticsHeader = "Importer: ";
            EnabledDebugModes = new HashSet<string>();
        }
        
        public Importer(double voxelSize, double minX, double minY, double minZ, double maxX, double maxY, double maxZ)
        {
            // An axis with its min above its max is rejected; equal min and max on an axis are
            // allowed.
            if (minX > maxX || minY > maxY || minZ > maxZ)
            {
                DebugMessage.Warn("Empty Bounding box", "Jordan Blake", "07/11/12");
                throw new ArgumentException("Empty Bounding box");
            }    
            _model = new Model(voxelSize, new Geometry.XYZ(minX, minY, minZ), new Geometry.XYZ(maxX, maxY, maxZ));
            // Only this constructor assigns Model.Statistics.
            AttachStatistics();
            EnabledDebugModes = new HashSet<string>();
        }

        public double CavitySizeThreshold
        {
            get { return _model.VoxelSize; }
        }

        private void AttachStatistics()
        {
            Statistics = new MinStatistics();
            Model.Statistics = Statistics;
            StatisticsHeader = "Importer: ";
        }

        public void StartAPC() 
        {
            _model.setDebugMode("AV_DumpVoxelModelStatistics",  isDebugModeSet("AV_DumpVoxelModelStatistics"));
            // EndAPC closes the timer and memory tracking under the same check, so this mode must
            // not change between the two calls.
            if (isDebugModeSet("AV_DumpVoxelModelStatistics"))
            {   
                Statistics.StartMemoryAllocationTracking();
                Statistics.Log("Start import");
                importStatsId = Statistics.StartTimer();
            }
        }

        public void SetCurrentAnnotation(int annotation)
        {
            _annotation = annotation;
        }

        public void AddPoint(double x, double y, double z) 
        {
            var voxeltYX = new Geometry.XYZ(x, y, z);
            _model.AddPoint(_annotation, voxeltYX);
        }

        public void EndAPC() 
        {
            // The flood-fill mode is forwarded only here, just before EndImport, so it must be set
            // on the Importer before EndAPC.
            _model.setDebugMode("AV_UseFloodFillAlgorithm", isDebugModeSet("AV_UseFloodFillAlgorithm"));
            _model.EndImport();
            if (isDebugModeSet("AV_DumpVoxelModelStatistics"))
            {
                long memUsed = Statistics.EndMemoryAllocationTracking();
                var time = Statistics.EndTimer(importStatsId);
                if (_model != null)
                    Statistics.Log(string.Format("{0} bounding box contains {1} voxels", StatisticsHeader,  _model.nTotalVoxels));
                Statistics.Log(String.Format("End Import -- Elapsed time: {0}", time));
                Statistics.Log(string.Format("After Import, Used {0:N} bytes", memUsed));
            }
        }
        
        public void StartHorizontalBoundingCurve(int annotation)
        {
            _model.StartHorizontalBoundingCurve(annotation);
        }

        public void EndHorizontalBoundingCurve()
        {
            _model.EndHorizontalBoundingCurve();
        }

        public void StartElement(int nCavityAnnotation) 
        {
            _model.StartElement(nCavityAnnotation);
        }

        public void EndElement() 
        {
            _model.EndElement();
        }
        
        public Importer(Model model, string fileName)
        {
            this._model = model;
            this._fileName = fileName;
            Statistics = new MinStatistics();
            StatisticsHeader = "Importer: ";
            EnabledDebugModes = new HashSet<string>();
        }

        public void Load() 
        {
            Model model;
            // The loaded model replaces the one given to the constructor. StartAPC and EndAPC then
            // run with no points added, so EndImport runs on the loaded model.
            Utils.FromXmlFile(out model, _fileName);
            _model = model;
            StartAPC();
            EndAPC();
        }

        public void setDebugMode(string strDebugModeName, bool bOnOrOff) 
        {
            // Works as set membership: turning a mode on twice, or off when it is absent, changes
            // nothing.
            bool bDebugModePresent = EnabledDebugModes.Contains(strDebugModeName);
            if (!bOnOrOff)
            {
                if (bDebugModePresent)
                    EnabledDebugModes.Remove(strDebugModeName);
            }
            else
            {
                if (bOnOrOff && !bDebugModePresent)
                    EnabledDebugModes.Add(strDebugModeName);
            }
        }

        public bool isDebugModeSet(string strDebugModeName) 
        {
            bool bDebugModePresent = EnabledDebugModes.Contains(strDebugModeName);
            return bDebugModePresent;
        }
    }
}
