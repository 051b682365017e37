#pragma warning disable 1591

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
  /// <summary>
  /// XML namespace of the model data contracts.
  /// </summary>
  public static class Customer
  {
     public const string NamespaceConst = "http://Autodesk.Revit.RevitServer.DataContract.Model";
  }
}

#pragma warning restore 1591
