using System;
using Autodesk.Revit.Proxy.Geometry;


namespace Autodesk.Revit.Proxy.DB
{
//
///<summary> 
///Represents the wrapper of LocationPoint class.
///</summary>
///<remarks>
///An instance of LocationPoint represents the location of an element as a point and an orientation.
///It could be: 
///<br> LocationPointImplModelText </br>
///<br> LocationPointImplSpotDimension </br>
///Pleaser reference the class of above types for additional information about them.
///</remarks>
///
 class LocationPointProxy : LocationProxy
{
   private LocationPointImpl m_pLocationPointImpl = null;

   #region Constructors & Destructor
   internal LocationPointProxy(ElementProxy pElement, System.Type pType)
      : base(pElement)
   {
      // Disposes the half-built proxy if creation fails, so an exception does not leave it holding
      // resources.
      bool success = false;

      try
      {
         Object[] args = new Object[1];

         args[0] = this;

         // pType needs a public constructor taking one LocationProxy. A type that is not a
         // LocationPointImpl leaves the field null with no exception.
         m_pLocationPointImpl = System.Activator.CreateInstance(pType, args) as LocationPointImpl;      

         success = true;
      }
      finally
      {
         if (!success)
            this.Dispose(true);
      }
   }
   #endregion

   private protected LocationPointImpl LocationPointImpl
   {
      get { return m_pLocationPointImpl; }
   }
}
}
