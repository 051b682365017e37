/*
 * Three element proxies share one pattern: constructors forward to their base proxy, and each
 * getNativeObjectAsX returns getX. That method asks the base for the native element and returns it
 * cast to the narrower type only when dtIsKindOf matches that type's runtime class, otherwise
 * null. BlendProxy builds on GenericFormProxy by casting its BlendElem pointer to GenSweep for the
 * base constructors.
 */
using Autodesk.Revit.Proxy.Geometry;

namespace Autodesk.Revit.Proxy.DB
{
   class BasePointProxy : ElementProxy
   {
      internal unsafe BasePointProxy(global::BasePoint* @object, bool owned)
         : base(@object, owned)
      {
      }

      internal unsafe global::BasePoint * getNativeObjectAsBasePoint()
      {
         return getBasePoint();
      }

      /// <summary>
      /// Returns null unless the element exists and is a BasePoint.
      /// </summary>
      internal unsafe global::BasePoint* getBasePoint()
      {
         global::AObject* element = (global::AObject*)getElement();
         // The null check comes first, so dtIsKindOf is never called with a null element.
         if (element != null && Module1.dtIsKindOf(element, Module1.getBasePointRuntimeClass()))
            return (global::BasePoint*)element;
         return null;
      }
   }

   class GenericFormProxy : CombinableElementProxy
   {
      internal unsafe GenericFormProxy(global::GenSweep* @object, bool owned)
         : base(@object, owned)
      {
      }

      internal unsafe GenericFormProxy(global::GenSweep* @object)
         : base(@object)
      {
      }

      /// <summary>
      /// Builds the proxy from a document access and element id instead of a native pointer.
      /// </summary>
      internal unsafe GenericFormProxy(global::ControlledDocAccess* doc, global::ElementId* id)
         : base(doc, id)
      {
      }

      internal unsafe global::GenSweep* getNativeObjectAsGenSweep()
      {
         return getGenSweep();
      }

      /// <summary>
      /// Returns null unless the element exists and is a GenSweep.
      /// </summary>
      internal unsafe global::GenSweep* getGenSweep()
      {
         global::AObject* element = (global::AObject*)getElement();
         if (element != null && Module1.dtIsKindOf(element, Module1.getGenSweepRuntimeClass()))
            return (global::GenSweep*)element;
         return null;
      }
   }


   class BlendProxy : GenericFormProxy
   {      
      /// <summary>
      /// The cast lets a BlendElem go through the GenSweep constructors; getBlendElem narrows it
      /// back only after the runtime kind check.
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

      internal unsafe global::BlendElem* getNativeObjectAsBlendElem()
      {
          return getBlendElem();
      }

      /// <summary>
      /// Returns null unless the element exists and is a BlendElem.
      /// </summary>
      internal unsafe global::BlendElem* getBlendElem()
      {
         global::AObject* element = (global::AObject*)getElement();
         // Checks the BlendElem class, so this returns null for any element that dtIsKindOf does
         // not report as a BlendElem.
         if (element != null && Module1.dtIsKindOf(element, Module1.getBlendElemRuntimeClass()))
            return (global::BlendElem*)element;
         return null;
      }
   }

}
