namespace DataStorageClient.Exceptions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Authorization;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Exceptions;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.SystemFault;
    using Autodesk.Revit.RS.Common.ClientServer.Helper.Exceptions;


    /// <summary>
    /// Service void exception base class 
    /// </summary>
    [FaultToExceptionMap(typeof(FaultException<ServiceFault>))]
    public class ServiceException : Exception
    {
        public ServiceException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public ServiceException()
            : base()
        {
        }

        public ServiceException(string message) 
            : base(message)
        {
        }

        protected ServiceException(SerializationInfo info, StreamingContext context) 
            : base(info, context)
        {
        }

        public virtual string GetErrorDesciption()
        {
            return "An internal error happened on the server, please contact the server administrator.";
        }

        /// <summary>
        /// convert platform-level exception to model or service specific platform-independent exception 
        /// </summary>
        public static bool CreateServiceOrServiceCommunicationException(Exception ex)
        {
            if (CanTransformToServiceException(ex))
            {
                throw Activator.CreateInstance(sMap[ex.GetType()], ex.Message) as ServiceException;
            }
            else if (ex is ServerCommunicationException)
            {
                throw ex;
            }
            else if (IsServiceCommunicationException(ex))
            {
                throw new ServerCommunicationException("", ex);
            }

            return false;
        }

        /// <summary>
        /// convert a FaultException to its corresponding ServiceException based on FaultToExceptionMapAttribute
        /// located on each exception class 
        /// </summary>
        private static void InitializeMap()
        {
            lock (sMap)
            {
                if (!sMapIntialized)
                {
                    foreach (Type type in FindAllDerivedExceptionTypesAndSelf())
                    {
                        object[] ret = type.GetCustomAttributes(typeof(FaultToExceptionMapAttribute), false);
                        if (ret != null)
                        {
                            foreach (Attribute attr in ret)
                            {
                                sMap.Add((attr as FaultToExceptionMapAttribute).FaultType, type);
                            }
                        }
                    }
                    sMapIntialized = true;
                }
            }
        }

        private static bool CanTransformToServiceException(Exception ex)
        {
            if (!sMapIntialized)
            {
                InitializeMap();
            }

            if (sMap.ContainsKey(ex.GetType()))
            {
                if (sMap[ex.GetType()].IsSubclassOf(typeof(ServiceException))
                    || sMap[ex.GetType()].IsEquivalentTo(typeof(ServiceException)))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only exceptions whose causes are external will be wrapped in 
        /// ServiceCommunicationException (non-model specific),
        /// as any possible ModelExceptions would have been wrapped in
        /// ServiceCommunicationException by the firewall.  The original
        /// platform exception will be in the InnerException of the returned 
        /// ServiceCommunicationException. 
        /// </summary>
        private static bool IsServiceCommunicationException(Exception e)
        {
            // These exceptions are all local to the central server, and were wrapped in the firewall
            // as a CentralServerCommunicationFault
            if (IsLocalToCentralCommunicationException(e))
            {
                return true;
            }

            // The model was on a different node, because of load balancing
            // All these cases are not real errors, just an 'expected' failure
            // due to operation on the wrong node
            if (e is ProxyGenerationException)
            {
                return true;
            }

            // Server faults should usually be permitted to flow through unchecked to 
            // the relevant exception handlers, unless they are specifically checked
            // for below in their capacity as ServerCommunicationFaults
            if (e is FaultException)
            {
                return false;
            }

            // Cases in which the endpoint could not be reached
            if (e is CommunicationException || e is ObjectDisposedException || e is TimeoutException ||
                e is ServiceActivationException || e is UriFormatException || e is QuotaExceededException)
            {
                return true;
            }

            return false;
        }

        private static bool IsLocalToCentralCommunicationException(Exception e)
        {
            if (e is FaultException)
            {
                CentralServerCommunicationFault commErrorFault = new CentralServerCommunicationFault();
                if (e.Message.StartsWith(commErrorFault.GetType().ToString()))
                {
                    return true;
                }
            }

            return false;
        }

        private static IEnumerable<Type> FindAllDerivedExceptionTypesAndSelf()
        {

            var types = Assembly.GetExecutingAssembly().GetTypes().Where(t =>
            {
                return t.IsSubclassOf(typeof(ServiceException));
            });

            foreach (Type t in types)
            {
                yield return t;
            }
            yield return typeof(ServiceException);
        }

        private static bool sMapIntialized = false;

        private static Dictionary<Type, Type> sMap = new Dictionary<Type,Type>();
    }

    [FaultToExceptionMap(typeof(FaultException<ServerLowDiskSpaceFault>))]
    public class ServerLowDiskSpaceException : ServiceException
    {
        public ServerLowDiskSpaceException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public ServerLowDiskSpaceException()
            : base()
        {
        }

        public ServerLowDiskSpaceException(string message)  
            : base(message)
        {
        }

        protected ServerLowDiskSpaceException(SerializationInfo info, StreamingContext context) 
            : base(info, context)
        {
        }

        public override string GetErrorDesciption()
        {
            return "The disk space is running low on server, please contact the server administrator.";
        }
    }

    [FaultToExceptionMap(typeof(FaultException<UnauthorizedResourceFault>))]
    public class UnauthorizedResourceException : ServiceException
    {
        public UnauthorizedResourceException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public UnauthorizedResourceException()
            : base()
        {
        }

        public UnauthorizedResourceException(string message) 
            : base(message)
        {
        }

        protected UnauthorizedResourceException(SerializationInfo info, StreamingContext context) 
            : base(info, context)
        {
        }

        public override string GetErrorDesciption()
        {
            return "You are unauthorized to access this resource on the server.";
        }
    }
}
