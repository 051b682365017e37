#pragma warning disable 1591

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.TransactionalSafety
{
  /// <summary>
  /// XML namespace of the transactional safety (save) message contracts.
  /// </summary>
  public static class TransactionalSafetyCustomer
  {
    public const string NamespaceConst = "http://Autodesk.Revit.RevitServer.DataContract.TransactionalSafety";
  }
}

#pragma warning restore 1591
