using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.Proxy.Creation
{
   /// <summary>
   /// Represents a set of data which is used in the Application.NewAreas.
   /// </summary>
   class AreaCreationDataProxy
   {
      /// <summary>
      /// Stores the view and point as given; the tag is off and has no point until set on the
      /// instance.
      /// </summary>
      public AreaCreationDataProxy(ViewPlanProxy areaView, UVProxy point)
      {
         m_areaView = areaView;
         m_areaPoint = point;
      }

      internal ViewPlanProxy m_areaView;
      internal UVProxy m_areaPoint;
      /// <summary>
      /// Defaults to false, so no tag is requested unless a caller sets it.
      /// </summary>
      internal bool m_createTag = false;
      /// <summary>
      /// Stays null until TagPoint is assigned; the create flag is set separately, so null here can
      /// coexist with a tag request.
      /// </summary>
      private UVProxy m_tagPoint = null;

      public UVProxy TagPoint
      {
         get { return m_tagPoint; }
         set { m_tagPoint = value; }
      }
   }
}
