#pragma warning disable 1591

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken
{
    /// <summary>
    /// XML namespace of the session token contracts.
    /// </summary>
    public static class Customer
    {
        public const string NamespaceConst = "http://Autodesk.Revit.RevitServer.DataContract.SessionToken";
    }
}

#pragma warning restore 1591
