/*
 * Location-point implementation that adds nothing beyond passing its LocationProxy to
 * LocationPointImpl.
 */
using Autodesk.Revit.Proxy.Geometry;

namespace Autodesk.Revit.Proxy.DB
{
   class LocationPointImplModelText : LocationPointImpl
   {
      public LocationPointImplModelText(LocationProxy pLocation)
         : base(pLocation)
      {
      }      
   }




}
