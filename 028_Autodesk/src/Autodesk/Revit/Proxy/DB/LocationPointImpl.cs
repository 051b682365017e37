/*
 * Base for location-point implementations; stores the LocationProxy given to its constructor.
 */
namespace Autodesk.Revit.Proxy.DB
{
   abstract class LocationPointImpl
   {
      private LocationProxy m_pLocation = null;

      public LocationPointImpl(LocationProxy pLocation)
      {
         m_pLocation = pLocation;
      }
     
   }
}
