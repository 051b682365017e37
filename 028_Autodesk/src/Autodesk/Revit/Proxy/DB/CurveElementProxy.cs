using Autodesk.Revit.Proxy.Geometry;

namespace Autodesk.Revit.Proxy.DB
{
   //
   ///<summary> 
   ///An abstract base class for geometric curves drawn on a sketch plane. 
   ///</summary>
   ///<remarks>
   ///Elements of this class are two-dimensional in the project plan, corresponding to Detail Curves (drawn in a view), or in 3D views, corresponding to Model Curves (drawn on a sketch plane). The endpoints of these curves are constrained to be on the sketch plane and thus all of the curves have a finite thickness.  
   ///</remarks>
   ///
   class CurveElementProxy : ElementProxy
   {
      internal unsafe CurveElementProxy(global::CurveElem* @object, bool owned)
         : base(@object, owned)
      {
      }

      internal unsafe CurveElementProxy(global::CurveElem* @object)
         : base(@object)
      {
      }

      internal unsafe CurveElementProxy(global::ControlledDocAccess* doc, global::ElementId* id)
         : base(doc, id)
      {
      }

      #region Class Member Methods
      //
      ///<summary> 
      ///Calls the native function which is wrapped by this proxy class.
      ///</summary>
      ///
      internal unsafe global::CurveElem * getNativeObjectAsCurveElem()
      {
         // Returns the native pointer typed as CurveElem for the curve wrappers that derive from
         // this class.
         return getCurveElem();
      }
      #endregion

      /// <summary>
      /// Returns null unless the element exists and is a CurveElem.
      /// </summary>
      internal unsafe global::CurveElem* getCurveElem()
      {
         global::AObject* element = (global::AObject*)getElement();
         if (element != null && Module1.dtIsKindOf(element, Module1.getCurveElemRuntimeClass()))
            return (global::CurveElem*)element;
         return null;
      }
   }

   //
   ///<summary> 
   ///Represents the wrapper of ModelCurve.
   ///</summary>
   ///<remarks>
   /// ModelCurve serves as an abstract base class for all
   /// Revit elements which are drawn on the sketch plane in 3D views.
   ///</remarks>
   ///
   class ModelCurveProxy : CurveElementProxy
   {
      #region Constructors & Destructor
      //
      ///<summary> 
      ///The wrapper of unmanaged class ModelCurveProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///<param name="owned"> 
      /// If true, the object is owned and deleted on disposition.
      /// If false, the caller is responsible to delete the object.
      /// </param>
      ///
      internal unsafe ModelCurveProxy(global::CurveElem* @object, bool owned)
         : base(@object, owned)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class ModelCurveProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///
      internal unsafe ModelCurveProxy(global::CurveElem* @object)
         : base(@object)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class ModelCurveProxy.
      ///</summary>
      ///<param name="doc"> The pointer to unmanaged object </param>
      ///<param name="id"> The pointer to unmanaged object </param>
      ///
      internal unsafe ModelCurveProxy(global::ControlledDocAccess* doc, global::ElementId* id)
         : base(doc, id)
      {
      }
      #endregion
   }

   //
   ///<summary> 
   ///Represents the wrapper of ModelArc.
   ///</summary>
   ///<remarks>
   ///Arcs are model curves whose geometric shape is a circular arc.   
   ///</remarks>
   ///
   class ModelArcProxy : ModelCurveProxy
   {
      #region Constructors & Destructor
      //
      ///<summary> 
      ///The wrapper of unmanaged class ModelArcProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///<param name="owned"> 
      /// If true, the object is owned and deleted on disposition.
      /// If false, the caller is responsible to delete the object.
      /// </param>
      ///
      internal unsafe ModelArcProxy(global::CurveElem* @object, bool owned)
         : base(@object, owned)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class ModelArcProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///
      internal unsafe ModelArcProxy(global::CurveElem* @object)
         : base(@object)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class ModelArcProxy.
      ///</summary>
      ///<param name="doc"> The pointer to unmanaged object </param>
      ///<param name="id"> The pointer to unmanaged object </param>
      ///
      internal unsafe ModelArcProxy(global::ControlledDocAccess* doc, global::ElementId* id)
         : base(doc, id)
      {
      }
      #endregion
   }

   //
   ///<summary> 
   ///Represents the wrapper of ModelEllipse.
   ///</summary>
   ///<remarks>
   ///Ellipses are model curves whose geometric shape is an Ellipse.
   ///</remarks>
   ///
   class ModelEllipseProxy : ModelCurveProxy
   {
      #region Constructors & Destructor
      //
      ///<summary> 
      ///The wrapper of unmanaged class ModelEllipseProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///<param name="owned"> 
      /// If true, the object is owned and deleted on disposition.
      /// If false, the caller is responsible to delete the object.
      /// </param>
      ///
      internal unsafe ModelEllipseProxy(global::CurveElem* @object, bool owned)
         : base(@object, owned)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class ModelEllipseProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///
      internal unsafe ModelEllipseProxy(global::CurveElem* @object)
         : base(@object)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class ModelEllipseProxy.
      ///</summary>
      ///<param name="doc"> The pointer to unmanaged object </param>
      ///<param name="id"> The pointer to unmanaged object </param>
      ///
      internal unsafe ModelEllipseProxy(global::ControlledDocAccess* doc, global::ElementId* id)
         : base(doc, id)
      {
      }
      #endregion
   }

   //
   ///<summary> 
   ///Represents the wrapper of ModelLine.
   ///</summary>
   ///<remarks>
   ///Lines are-model curves whose geometric shape is a straight line. 
   ///</remarks>
   ///
   class ModelLineProxy : ModelCurveProxy
   {
      #region Constructors & Destructor
      //
      ///<summary> 
      ///The wrapper of unmanaged class ModelLineProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///<param name="owned"> 
      /// If true, the object is owned and deleted on disposition.
      /// If false, the caller is responsible to delete the object.
      /// </param>
      ///
      internal unsafe ModelLineProxy(global::CurveElem* @object, bool owned)
         : base(@object, owned)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class ModelLineProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///
      internal unsafe ModelLineProxy(global::CurveElem* @object)
         : base(@object)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class ModelLineProxy.
      ///</summary>
      ///<param name="doc"> The pointer to unmanaged object </param>
      ///<param name="id"> The pointer to unmanaged object </param>
      ///
      internal unsafe ModelLineProxy(global::ControlledDocAccess* doc, global::ElementId* id)
         : base(doc, id)
      {
      }
      #endregion
   }

   //
   ///<summary> 
   ///Represents the wrapper of ModelHermiteSpline.
   ///</summary>
   ///<remarks>
   ///HermiteSplines are ModelCurves whose geometric shape is a Hermite Spline.
   ///</remarks>
   ///
   class ModelHermiteSplineProxy : ModelCurveProxy
   {
      #region Constructors & Destructor
      //
      ///<summary> 
      ///The wrapper of unmanaged class ModelHermiteSplineProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///<param name="owned"> 
      /// If true, the object is owned and deleted on disposition.
      /// If false, the caller is responsible to delete the object.
      /// </param>
      ///
      internal unsafe ModelHermiteSplineProxy(global::CurveElem* @object, bool owned)
         : base(@object, owned)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class ModelHermiteSplineProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///
      internal unsafe ModelHermiteSplineProxy(global::CurveElem* @object)
         : base(@object)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class ModelHermiteSplineProxy.
      ///</summary>
      ///<param name="doc"> The pointer to unmanaged object </param>
      ///<param name="id"> The pointer to unmanaged object </param>
      ///
      internal unsafe ModelHermiteSplineProxy(global::ControlledDocAccess* doc, global::ElementId* id)
         : base(doc, id)
      {
      }
      #endregion
   }

   //
   ///<summary> 
   ///Represents the wrapper of ModelNurbSpline.
   ///</summary>
   ///<remarks>
   ///NurbSplines are ModelCurves whose geometric shape is a Nurbs Spline.
   ///</remarks>
   ///
   class ModelNurbSplineProxy : ModelCurveProxy
   {
      #region Constructors & Destructor
      //
      ///<summary> 
      ///The wrapper of unmanaged class ModelNurbSplineProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///<param name="owned"> 
      /// If true, the object is owned and deleted on disposition.
      /// If false, the caller is responsible to delete the object.
      /// </param>
      ///
      internal unsafe ModelNurbSplineProxy(global::CurveElem* @object, bool owned)
         : base(@object, owned)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class ModelNurbSplineProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///
      internal unsafe ModelNurbSplineProxy(global::CurveElem* @object)
         : base(@object)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class ModelNurbSplineProxy.
      ///</summary>
      ///<param name="doc"> The pointer to unmanaged object </param>
      ///<param name="id"> The pointer to unmanaged object </param>
      ///
      internal unsafe ModelNurbSplineProxy(global::ControlledDocAccess* doc, global::ElementId* id)
         : base(doc, id)
      {
      }
      #endregion
   }

   //
   ///<summary> 
   ///Represents the wrapper of DetailCurve.
   ///</summary>
   ///<remarks>
   /// DetailCurve is used for placing drafting elements in Revit
   /// Detail views.  This class can be used to create a collection of dumb
   /// lines, arcs, circles etc. in a view, without their being any association with a
   /// sketch plane or external geometry. Typically, these might be used for
   /// annotation purposes or details.
   /// </remarks>
   ///
   class DetailCurveProxy : CurveElementProxy
   {
      #region Constructors & Destructor
      //
      ///<summary> 
      ///The wrapper of unmanaged class DetailCurveProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///<param name="owned"> 
      /// If true, the object is owned and deleted on disposition.
      /// If false, the caller is responsible to delete the object.
      /// </param>
      ///
      internal unsafe DetailCurveProxy(global::CurveElem* @object, bool owned)
         : base(@object, owned)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class DetailCurveProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///
      internal unsafe DetailCurveProxy(global::CurveElem* @object)
         : base(@object)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class DetailCurveProxy.
      ///</summary>
      ///<param name="doc"> The pointer to unmanaged object </param>
      ///<param name="id"> The pointer to unmanaged object </param>
      ///
      internal unsafe DetailCurveProxy(global::ControlledDocAccess* doc, global::ElementId* id)
         : base(doc, id)
      {
      }
      #endregion
   }

   //
   ///<summary> 
   ///Represents the wrapper of DetailArc.
   ///</summary>
   ///<remarks>
   ///DetailArcs are dumb-lines
   ///whose geometric shape is a circular arc.
   ///</remarks>
   ///
   class DetailArcProxy : DetailCurveProxy
   {
      #region Constructors & Destructor
      //
      ///<summary> 
      ///The wrapper of unmanaged class DetailArcProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///<param name="owned"> 
      /// If true, the object is owned and deleted on disposition.
      /// If false, the caller is responsible to delete the object.
      /// </param>
      ///
      internal unsafe DetailArcProxy(global::CurveElem* @object, bool owned)
         : base(@object, owned)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class DetailArcProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///
      internal unsafe DetailArcProxy(global::CurveElem* @object)
         : base(@object)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class DetailArcProxy.
      ///</summary>
      ///<param name="doc"> The pointer to unmanaged object </param>
      ///<param name="id"> The pointer to unmanaged object </param>
      ///
      internal unsafe DetailArcProxy(global::ControlledDocAccess* doc, global::ElementId* id)
         : base(doc, id)
      {
      }
      #endregion
   }

   //
   ///<summary> 
   ///Represents the wrapper of DetailEllipse.
   ///</summary>
   ///<remarks>
   ///DetailEllipses are Detail curves whose geometric shape is an Ellipse.
   ///</remarks>
   ///
   class DetailEllipseProxy : DetailCurveProxy
   {
      #region Constructors & Destructor
      //
      ///<summary> 
      ///The wrapper of unmanaged class DetailEllipseProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///<param name="owned"> 
      /// If true, the object is owned and deleted on disposition.
      /// If false, the caller is responsible to delete the object.
      /// </param>
      ///
      internal unsafe DetailEllipseProxy(global::CurveElem* @object, bool owned)
         : base(@object, owned)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class DetailEllipseProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///
      internal unsafe DetailEllipseProxy(global::CurveElem* @object)
         : base(@object)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class DetailEllipseProxy.
      ///</summary>
      ///<param name="doc"> The pointer to unmanaged object </param>
      ///<param name="id"> The pointer to unmanaged object </param>
      ///
      internal unsafe DetailEllipseProxy(global::ControlledDocAccess* doc, global::ElementId* id)
         : base(doc, id)
      {
      }
      #endregion
   }

   //
   ///<summary> 
   ///Represents the wrapper of DetailLine.
   ///</summary>
   ///<remarks>
   ///DetailLines are dumb-lines
   ///whose geometric shape is a straight line.
   ///</remarks>
   ///
   class DetailLineProxy : DetailCurveProxy
   {
      #region Constructors & Destructor
      //
      ///<summary> 
      ///The wrapper of unmanaged class DetailLineProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///<param name="owned"> 
      /// If true, the object is owned and deleted on disposition.
      /// If false, the caller is responsible to delete the object.
      /// </param>
      ///
      internal unsafe DetailLineProxy(global::CurveElem* @object, bool owned)
         : base(@object, owned)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class DetailLineProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///
      internal unsafe DetailLineProxy(global::CurveElem* @object)
         : base(@object)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class DetailLineProxy.
      ///</summary>
      ///<param name="doc"> The pointer to unmanaged object </param>
      ///<param name="id"> The pointer to unmanaged object </param>
      ///
      internal unsafe DetailLineProxy(global::ControlledDocAccess* doc, global::ElementId* id)
         : base(doc, id)
      {
      }
      #endregion
   }

   //
   ///<summary> 
   ///Represents the wrapper of DetailNurbSpline.
   ///</summary>
   ///<remarks>
   ///NurbSplines are dumb-lines whose geometric shape is a Nurbs Spline.
   ///</remarks>
   ///
   class DetailNurbSplineProxy : DetailCurveProxy
   {
      #region Constructors & Destructor
      //
      ///<summary> 
      ///The wrapper of unmanaged class DetailNurbSplineProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///<param name="owned"> 
      /// If true, the object is owned and deleted on disposition.
      /// If false, the caller is responsible to delete the object.
      /// </param>
      ///
      internal unsafe DetailNurbSplineProxy(global::CurveElem* @object, bool owned)
         : base(@object, owned)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class DetailNurbSplineProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///
      internal unsafe DetailNurbSplineProxy(global::CurveElem* @object)
         : base(@object)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class DetailNurbSplineProxy.
      ///</summary>
      ///<param name="doc"> The pointer to unmanaged object </param>
      ///<param name="id"> The pointer to unmanaged object </param>
      ///
      internal unsafe DetailNurbSplineProxy(global::ControlledDocAccess* doc, global::ElementId* id)
         : base(doc, id)
      {
      }
      #endregion
   }

   //
   ///<summary> 
   ///Represents the wrapper of SymbolicCurve.
   ///</summary>
   ///<remarks>
   /// SymbolicCurve is used for symbols in Revit Families.  It must be explicitly created in a family document. Symbolic curves, when placed into a
   /// drawing view, behave like Detail Curve elements. However, when
   /// the concrete instance of a symbol is added to the model via a
   /// SymbolElement, the family-graphic instance is added to the
   /// model, instead of a detail curve.
   /// </remarks>
   ///
   class SymbolicCurveProxy : CurveElementProxy
   {
      #region Constructors & Destructor
      //
      ///<summary> 
      ///The wrapper of unmanaged class SymbolicCurveProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///<param name="owned"> 
      /// If true, the object is owned and deleted on disposition.
      /// If false, the caller is responsible to delete the object.
      /// </param>
      ///
      internal unsafe SymbolicCurveProxy(global::CurveElem* @object, bool owned)
         : base(@object, owned)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class SymbolicCurveProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///
      internal unsafe SymbolicCurveProxy(global::CurveElem* @object)
         : base(@object)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class SymbolicCurveProxy.
      ///</summary>
      ///<param name="doc"> The pointer to unmanaged object </param>
      ///<param name="id"> The pointer to unmanaged object </param>
      ///
      internal unsafe SymbolicCurveProxy(global::ControlledDocAccess* doc, global::ElementId* id)
         : base(doc, id)
      {
      }
      #endregion
   }

   //
   ///<summary> 
   ///Represents the wrapper of CurveByPoints.
   ///</summary>
   ///<remarks>
   ///CurveByPoints represents a flexible curve that is defined by a
   ///series of conectiong the dots. Each fit point has both a position and a 3D
   ///orientation specified by specifying a tangent vector for the curve segments
   ///that join up at the fit point.
   ///</remarks>
   ///
   class CurveByPointsProxy : CurveElementProxy
   {
      #region Constructors & Destructor
      //
      ///<summary> 
      ///The wrapper of unmanaged class CurveByPointsProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///<param name="owned"> 
      /// If true, the object is owned and deleted on disposition.
      /// If false, the caller is responsible to delete the object.
      /// </param>
      ///
      internal unsafe CurveByPointsProxy(global::CurveElem* @object, bool owned)
         : base(@object, owned)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class CurveByPointsProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///
      internal unsafe CurveByPointsProxy(global::CurveElem* @object)
         : base(@object)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class CurveByPointsProxy.
      ///</summary>
      ///<param name="doc"> The pointer to unmanaged object </param>
      ///<param name="id"> The pointer to unmanaged object </param>
      ///
      internal unsafe CurveByPointsProxy(global::ControlledDocAccess* doc, global::ElementId* id)
         : base(doc, id)
      {
      }
      #endregion
   }
}
