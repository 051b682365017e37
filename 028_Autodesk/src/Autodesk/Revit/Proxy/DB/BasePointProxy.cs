using Autodesk.Revit.Proxy.Geometry;

namespace Autodesk.Revit.Proxy.DB
{
   class BasePointProxy : ElementProxy
   {
      /// <summary>
      /// Returns the element's native pointer typed as BasePoint.
      /// </summary>
      internal unsafe global::BasePoint * getNativeObjectAsBasePoint()
      {
         return getBasePoint();
      }
   }

   class GenericFormProxy : CombinableElementProxy
   {
      /// <summary>
      /// Returns the native pointer typed as GenSweep, which is the native base used by the blend
      /// and extrusion forms.
      /// </summary>
      internal unsafe global::GenSweep* getNativeObjectAsGenSweep()
      {
         return getGenSweep();
      }
   }


   class BlendProxy : GenericFormProxy
   {      
      /// <summary>
      /// BlendElem is cast to GenSweep because the base constructors take that type.
      /// </summary>
      internal unsafe BlendProxy(global::BlendElem* @object, bool owned)
      : base((global::GenSweep*)@object, owned)
      {
      }

      internal unsafe BlendProxy(global::BlendElem* @object)
      : base((global::GenSweep*)@object)
      {
      }
      
      internal unsafe BlendProxy(global::ControlledDocAccess* doc, global::ElementId* id)
      : base(doc, id)
      {
      }

      /// <summary>
      /// Returns the native pointer typed as BlendElem.
      /// </summary>
      internal unsafe global::BlendElem* getNativeObjectAsBlendElem()
      {
          return getBlendElem();
      }
   }

}
