/*
 * Classifies an exception from a storage service call and rethrows it as the client's own
 * exception type. Each Handle method checks for one fault: on a match it throws, otherwise it
 * answers false so the caller can try the next handler. HandleServiceInsideException always
 * throws, so any handler tried after it is never reached. The Is methods only test and never
 * throw. Most handlers go through Map, which matches the generic FaultException<TFault> for one
 * fault type and builds the client exception from the fault's message.
 */
namespace DataStorageClient
{
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Authorization;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Exceptions;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;
    using Autodesk.Revit.RS.Common.ClientServer.Helper.Exceptions;
    using DataStorageClient.Exceptions;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// Maps what a service call threw to the client's exceptions. A Handle method throws the client exception
    /// when the fault is the one it handles and answers false otherwise; an Is method only tells.
    /// </summary>
    internal static class DataStorageExceptionHandlerUtility
    {
        public static bool IsLocalToCentralCommunicationException(Exception e)
        {
            // A central-server failure arrives as a plain FaultException. Its message begins with
            // the fault type's full name,
            // "Autodesk.Revit.RS.Common.ClientServer.DataContract.Exceptions.CentralServerCommunicationFault",
            // so the test is on the text rather than the type.
            return e is FaultException && e.Message.StartsWith(typeof(CentralServerCommunicationFault).ToString());
        }

        public static bool IsServiceCommunicationException(Exception e)
        {
            if (IsLocalToCentralCommunicationException(e) || e is ProxyGenerationException)
            {
                return true;
            }
            // This check must follow the central-server test. FaultException derives from
            // CommunicationException, so without this early return every service fault would count
            // as a communication failure.
            if (e is FaultException)
            {
                return false;
            }
            return e is CommunicationException || e is ObjectDisposedException || e is TimeoutException
                || e is UriFormatException || e is QuotaExceededException;
        }

        public static bool IsModelLockBusyException(Exception e)
        {
            // A busy lock counts whether it arrives as the raw typed fault or as the client
            // exception already mapped from it.
            return e is FaultException<ModelLockBusyFault> || e is ServerModelLockBusyException;
        }

        public static bool IsModelLockDBContentionException(Exception e)
        {
            return e is FaultException<ModelLockDBContentionFault>;
        }

        public static bool IsMissingRoleEnvironmentVariableException(Exception e)
        {
            return e is FaultException<MissingRoleEnvironmentVariableFault>;
        }

        public static bool HandleServiceCommunicationException(Exception e)
        {
            // An exception already of the client type is rethrown instead of being wrapped a
            // second time.
            if (e is ServerCommunicationException)
            {
                throw e;
            }
            if (IsServiceCommunicationException(e))
            {
                throw new ServerCommunicationException(e.Message, e);
            }
            return false;
        }

        public static bool HandleModelMissingException(Exception e, ServiceModelSessionToken sessionToken)
        {
            if (e is FaultException<ModelMissingFault> || e is ServerModelMissingException)
            {
                // Before throwing, NodeInfoManager drops its entry for the model's identity; with
                // no token or no identity, nothing is deleted.
                if (sessionToken != null && sessionToken.ModelIdentity != null)
                {
                    NodeInfoManager.Instance.DeleteNodeInfo(sessionToken.ModelIdentity);
                }
                throw new ServerModelMissingException(e.Message, e);
            }
            return false;
        }

        public static bool HandleModelCorruptedException(Exception e)
        {
            return Map<ModelCorruptedFault>(e, m => new ServerModelCorruptedException(m, e));
        }

        public static bool HandleModelLockAbortedException(Exception e)
        {
            return Map<ModelLockAbortedFault>(e, m => new ServerModelLockAbortedException(m, e));
        }

        public static bool HandleModelIncompatibleOldVersionException(Exception e)
        {
            // These two client exceptions get only the message, without the original exception as
            // inner.
            return Map<ModelIncompatibleOldVersionFault>(e, m => new CentralModelIsOldVersionException(m));
        }

        public static bool HandleIncompatibleOverwritten(Exception e)
        {
            return Map<ModelIncompatibleOverwrittenFault>(e, m => new CentralModelIncompatibleOverwrittenException(m));
        }

        public static bool HandleAuthorizationException(Exception e)
        {
            return Map<UnauthorizedResourceFault>(e, m => new UnauthorizedResourceException(m, e));
        }

        public static bool HandleServerLowDiskSpaceException(Exception e)
        {
            return Map<ServerLowDiskSpaceFault>(e, m => new ServerLowDiskSpaceException(m, e));
        }

        public static bool HandleServiceDataException(Exception e)
        {
            return Map<ServiceDataFault>(e, m => new ServerDataException(m, e));
        }

        public static bool HandleServicePermissionException(Exception e)
        {
            return Map<PermissionsFault>(e, m => new ServerPermissionException(m, e));
        }

        public static bool HandlePermissionsRelatedException(Exception e)
        {
            // Only permission faults count here; it is the same test as
            // HandleServicePermissionException.
            return HandleServicePermissionException(e);
        }

        public static bool HandleAdminLockDBException(Exception e)
        {
            return Map<AdminLockDBFault>(e, m => new ServerAdminLockDBException(m, e));
        }

        public static bool HandleAdminLockBusyException(Exception e)
        {
            return Map<AdminLockBusyFault>(e, m => new ServerAdminLockBusyException(m, e));
        }

        public static bool HandleModelLockDBException(Exception e)
        {
            return Map<ModelLockDBFault>(e, m => new ServerModelLockDBException(m, e));
        }

        /// <summary>What no other handler took: a fault inside the service.</summary>
        public static bool HandleServiceInsideException(Exception e)
        {
            // Writes the exception's type and message to the trace output, then always throws.
            DataStorageClientUtils.LogMessage(e);
            throw new ServerServiceInsideException(e.Message, e);
        }

        private static bool Map<TFault>(Exception e, Func<string, Exception> create)
        {
            // The test is on the exact detail type: a FaultException with no detail, or with
            // another detail type, falls through to false.
            if (e is FaultException<TFault>)
            {
                throw create(e.Message);
            }
            return false;
        }
    }
}
