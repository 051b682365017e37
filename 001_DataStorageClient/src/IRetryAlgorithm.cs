/*
 * Contract used by Retry to run a delegate over an argument array and return the delegate's
 * result.
 */
using System;

using RSEnterpriseClient.Properties;

using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Locks;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Message;
using Autodesk.Revit.RS.Common.ClientServer.Helper;

namespace DataStorageClient
{
   public interface IRetryAlgorithm
   {
      /// <summary>
      /// argList is by ref; Retry reads out-parameter values back from it after the call.
      /// </summary>
      object retryMethod(MulticastDelegate del, ref object[] argList);
   }
}
