using System;

using RSEnterpriseClient.Properties;

using Autodesk.RevitServer.Enterprise.Common.ClientServer.DataContract.Model;
using Autodesk.RevitServer.Enterprise.Common.ClientServer.DataContract.Criteria;
using Autodesk.RevitServer.Enterprise.Common.ClientServer.DataContract.Locks;
using Autodesk.RevitServer.Enterprise.Common.ClientServer.DataContract.Users;
using Autodesk.RevitServer.Enterprise.Common.ClientServer.DataContract.Permissions;
using Autodesk.RevitServer.Enterprise.Common.ClientServer.DataContract.SessionToken;
using Autodesk.RevitServer.Enterprise.Common.ClientServer.DataContract.Edits;
using Autodesk.RevitServer.Enterprise.Common.ClientServer.DataContract.Synchronization;
using Autodesk.RevitServer.Enterprise.Common.ClientServer.DataContract.Message;
using Autodesk.RevitServer.Enterprise.Common.ClientServer.Helper;

namespace DataStorageClient
{
   public interface IRetryAlgorithm
   {
      object retryMethod(MulticastDelegate del, ref object[] argList);
   }
}
