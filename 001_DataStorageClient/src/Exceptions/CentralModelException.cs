/*
 * Turns fault exceptions received from the service into a hierarchy of central-model exceptions.
 * On first use, every CentralModelException type in this assembly is scanned for
 * FaultToExceptionMap attributes, and a static dictionary from fault exception type to exception
 * type is built under a lock. CreateCentralModelException looks up the exact runtime type of an
 * incoming exception and throws the mapped exception with the same message, throws
 * CentralModelMissingException for a ServerModelMissingException, and otherwise returns false. The
 * derived classes only add fault mappings and, for some, their own display text.
 */
namespace DataStorageClient.Exceptions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Exceptions;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.ModelAccess;

    /// <summary>
    /// Central-model related exception base class 
    /// </summary>
    [FaultToExceptionMap(typeof(FaultException<ModelCorruptedFault>))]
    [FaultToExceptionMap(typeof(FaultException<ModelFault>))]
    public class CentralModelException : Exception
    {
        public CentralModelException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public CentralModelException()
            : base()
        {
        }

        public CentralModelException(string message) 
            : base(message)
        {
        }

        protected CentralModelException(SerializationInfo info, StreamingContext context) 
            : base(info, context)
        {
        }

        /// <summary>
        /// Fixed display text for the base class and for subclasses that don't override it, such as
        /// the data access token and new-version exceptions; unlike Message, it never carries
        /// server detail.
        /// </summary>
        public virtual string GetErrorDesciption()
        {
            return "An internal error happened on the central model, please contact the server administrator.";
        }

        /// <summary>
        /// Despite the bool return type, this never returns true: a recognized exception ends the
        /// call by throwing its converted form, and false means the exception was not recognized
        /// and is still the caller's to handle.
        /// </summary>
        public static bool CreateCentralModelException(Exception ex)
        {
            if (CanTransformToCentralModelException(ex))
            {
                // Activator picks the constructor that takes one string, which each mapped class
                // here declares; for example, a FaultException<ModelMissingFault> becomes a
                // CentralModelMissingException with the same Message, and the fault is not kept as
                // InnerException.
                throw Activator.CreateInstance(sMap[ex.GetType()], ex.Message) as CentralModelException;
            }
            else if (ex is ServerModelMissingException)
            {
                // ServerModelMissingException has no fault mapping, so it is converted here by
                // type; the parameterless constructor is used, so the original message is not
                // carried over.
                throw new CentralModelMissingException();
            }

            return false;
        }

        /// <summary>
        /// convert a FaultException to its corresponding CentralModelException based on FaultToExceptionMapAttribute
        /// located on each exception class 
        /// </summary>
        private static void InitializeMap()
        {
            // The flag is checked again inside the lock because another thread may have finished
            // building the dictionary while this one waited, and building it twice would hit
            // duplicate keys.
            lock (sMap)
            {
                if (!sMapIntialized)
                {
                    foreach (Type type in FindAllDerivedExceptionTypesAndSelf()) 
	                {
		                // Passing false for inherit means a subclass does not pick up its base
		                // class's mappings, so each fault type is registered only for the class
		                // that declares it.
		                object[] ret = type.GetCustomAttributes(typeof(FaultToExceptionMapAttribute), false);
                        if (ret != null)
                        {
                            foreach (Attribute attr in ret)
                            {
                                // Dictionary.Add throws ArgumentException if two classes declare
                                // the same fault type, which stops the build before the flag is
                                // set.
                                sMap.Add((attr as FaultToExceptionMapAttribute).FaultType, type);
                            }
                        }
	                }
                    sMapIntialized = true;
                }
            }
        }

        private static bool CanTransformToCentralModelException(Exception ex)
        {
            if (!sMapIntialized)
            {
                InitializeMap();
            }

            // Matching uses the exact runtime type, so an exception type derived from a mapped
            // FaultException<T> is not found.
            if (sMap.ContainsKey(ex.GetType()))
            {
                // IsSubclassOf is false for the type itself, so the equivalence test is what lets
                // faults mapped to the base class, such as FaultException<ModelFault>, be
                // converted.
                if (sMap[ex.GetType()].IsSubclassOf(typeof(CentralModelException))
                    || sMap[ex.GetType()].IsEquivalentTo(typeof(CentralModelException)))
                {
                    return true;
                }
            }

            return false;
        }

        private static IEnumerable<Type> FindAllDerivedExceptionTypesAndSelf()
        {
            
            // Only the executing assembly is searched, and IsSubclassOf also matches indirect
            // subclasses; exception classes defined in other assemblies never contribute mappings.
            var types = Assembly.GetExecutingAssembly().GetTypes().Where(t => 
            { 
                return t.IsSubclassOf(typeof(CentralModelException)); 
            });

            foreach (Type t in types)
            {
                yield return t;
            }
            // Yielded last so the base class's own ModelCorruptedFault and ModelFault mappings are
            // registered too.
            yield return typeof(CentralModelException);
        }

        private static bool sMapIntialized = false;

        /// <summary>
        /// Keys are closed FaultException&lt;T&gt; types taken from the attributes, and values are
        /// the CentralModelException types to instantiate; the dictionary is also the lock object.
        /// </summary>
        private static Dictionary<Type, Type> sMap = new Dictionary<Type, Type>();
    }

    /// <summary>
    /// Thrown by the converter for FaultException&lt;ModelDataAccessTokenExpiredFault&gt;; it keeps
    /// the base class's generic display text.
    /// </summary>
    [FaultToExceptionMap(typeof(FaultException<ModelDataAccessTokenExpiredFault>))]
    public class CentralModelDataAccessTokenExpiredException : CentralModelException
    {
        public CentralModelDataAccessTokenExpiredException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public CentralModelDataAccessTokenExpiredException()
            : base()
        {
        }

        public CentralModelDataAccessTokenExpiredException(string message)
            : base(message)
        {
        }

        protected CentralModelDataAccessTokenExpiredException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    [FaultToExceptionMap(typeof(FaultException<ModelDataAccessTokenInvalidFault>))]
    public class CentralModelDataAccessTokenInvalidException : CentralModelException
    {
        public CentralModelDataAccessTokenInvalidException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public CentralModelDataAccessTokenInvalidException()
            : base()
        {
        }

        public CentralModelDataAccessTokenInvalidException(string message)
            : base(message)
        {
        }

        protected CentralModelDataAccessTokenInvalidException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    [FaultToExceptionMap(typeof(FaultException<ModelHasNewVersionFault>))]
    public class CentralModelHasNewVersionException : CentralModelException
    {
        public CentralModelHasNewVersionException()
            : base()
        {
        }

        public CentralModelHasNewVersionException(string message)
            : base(message)
        {
        }

        public CentralModelHasNewVersionException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public CentralModelHasNewVersionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    [FaultToExceptionMap(typeof(FaultException<ModelIncompatibleOldVersionFault>))]
    public class CentralModelIsOldVersionException : CentralModelException
    {
        public CentralModelIsOldVersionException()
            : base()
        {
        }

        public CentralModelIsOldVersionException(string message)
            : base(message)
        {
        }

        public CentralModelIsOldVersionException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public CentralModelIsOldVersionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Fixed text for a converted FaultException&lt;ModelIncompatibleOldVersionFault&gt;,
        /// replacing the generic base description.
        /// </summary>
        public override string GetErrorDesciption()
        {
            return "Overwrite old-version model is not supported.";
        }
    }

    /// <summary>
    /// It derives from CentralModelException, not ServerPermissionException, so a central-model
    /// handler catches it and a permissions handler does not.
    /// </summary>
    [FaultToExceptionMap(typeof(FaultException<PermissionsKeepOwnershipFailedFault>))]
    public class PermissionsKeepOwnershipFailedException : CentralModelException
    {
        public PermissionsKeepOwnershipFailedException(string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
        }

        public PermissionsKeepOwnershipFailedException()
            : base()
        {
        }

        public PermissionsKeepOwnershipFailedException(string message)
            : base(message)
        {
        }

        protected PermissionsKeepOwnershipFailedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
