/*
 * Spot-dimension variant of LocationPointImpl; its constructor only forwards the LocationProxy to
 * the base.
 */
using Autodesk.Revit.Proxy.Geometry;

namespace Autodesk.Revit.Proxy.DB
{
   class LocationPointImplSpotDimension : LocationPointImpl
   {
      public LocationPointImplSpotDimension(LocationProxy pLocation)
         : base(pLocation)
      {
      }      
   }

}
