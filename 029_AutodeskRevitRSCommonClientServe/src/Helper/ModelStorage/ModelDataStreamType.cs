/*
 * Numbers the streams of a stored model; the non-element streams run from 0 (mdstGlobalData) to 12
 * (mdstLinkData), and alias members mark the ends of that range.
 */
namespace Autodesk.Revit.RS.Common.ClientServer.Helper.ModelStorage
{
   public enum ModelDataStreamType
   {
      mdstFirstNonElementStream = mdstGlobalData,
      mdstGlobalData = 0,
      mdstHistoryTable,
      mdstElementTable,
      mdstWorksetTable,
      mdstIncrementTable,
      mdstFormats,
      mdstContents,
      mdstPreview,
      mdstBasicFileInfo,
      mdstContentDocuments,
      mdstTransmissionData,
      mdstProjectInformation,
      mdstLinkData,
      mdstElementStream,
      /// <summary>
      /// Aliases share values with other members (8, 10, 11 and 12), while mdstElementStream is 13,
      /// one past the last alias.
      /// </summary>
      mdstLastNonElementStream2011 = mdstBasicFileInfo,
      mdstLastNonElementStream2012 = mdstTransmissionData,
      mdstLastNonElementStream2013 = mdstProjectInformation,
      mdstLastNonElementStream2015 = mdstLinkData,
      mdstLastNonElementStream = mdstLastNonElementStream2015,
   }
}
