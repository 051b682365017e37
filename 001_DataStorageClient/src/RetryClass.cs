using System;

using DataStorageClient.Exceptions;
using DataStorageServices;

using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Exceptions;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.ModelAccess;
using Autodesk.Revit.RS.Common.ClientServer.ServiceContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.Proxy;
using Autodesk.Revit.RS.Common.ClientServer.Helper;
using Autodesk.Revit.RS.Common.ClientServer.ServiceContract.Local;
using System.ServiceModel;

namespace DataStorageClient
{
    public class HostFailoverRetryAlgo : IRetryAlgorithm
    {

        private ModelIdentity m_modelIdentity;

        private uint m_nRetryCount = 1;

        public HostFailoverRetryAlgo(ModelIdentity modeIdentity)
        {
            m_modelIdentity = modeIdentity;
        }

        public HostFailoverRetryAlgo(ModelIdentity modeIdentity, uint nRetryCount)
        {
            m_modelIdentity = modeIdentity;
            m_nRetryCount = nRetryCount;

        }

        virtual public object retryMethod(MulticastDelegate del, ref object[] argList)
        {
            if (false == RevitDBService.serverBasedOperationIsAllowed())
            {
                throw new ServerCommandSkippedException();
            }

            object oReturn = null;

            int i = 0;

            Exception centralFoundtLockBusyException = null;

            while (i <= m_nRetryCount)
            {
                try
                {
                    DateTime l_dateStart = DateTime.Now;
                    DataStorageClientUtils.LogMessage(string.Format("Time: {0}:{1:d3} Calling: {2}", l_dateStart.ToString("M/d/yyyy HH:mm:ss"), l_dateStart.Millisecond, del.Method.Name));

                    oReturn = del.DynamicInvoke(argList);

                    DateTime l_dateEnd = DateTime.Now;
                    DataStorageClientUtils.LogMessage(string.Format("Time: {0}:{1:d3} Returned from: {2}", l_dateEnd.ToString("M/d/yyyy HH:mm:ss"), l_dateEnd.Millisecond, del.Method.Name));
                }
                catch (Exception e)
                {
                    // Always clear the proxy otherwise you may see inconsistent states
                    ProxyProvider.Instance.ClearProxyCache();

                    DataStorageClientUtils.LogMessage("Retry Count: " + i + " . Caught exception: ");
                    DataStoragePermissionsClient.outputExceptionMessageToJournal(e.InnerException);

                    if (i == 0)
                    {
                        if (DataStorageExceptionHandlerUtility.IsServiceCommunicationException(e.InnerException))
                        {
                            centralFoundtLockBusyException = e.InnerException;
                        }
                        else
                        {
                            throw e.InnerException;
                        }
                    }

                    if (DataStorageExceptionHandlerUtility.IsLocalToCentralCommunicationException(e.InnerException))
                    {
                        throw e.InnerException;
                    }

                    i++;

                    if (i > m_nRetryCount)
                    {
                        if (DataStorageExceptionHandlerUtility.IsServiceCommunicationException(e.InnerException)
                            && NodeInfoManager.Instance.ConnectionState != ConnectionState.Failover
                            && !string.IsNullOrEmpty(ServerInfo.CurrentRevitServerAccelerator()))
                        {
                            NodeInfoManager.Instance.ConnectionState = ConnectionState.Failover;

                            // Start over retry count since retry newly started in failover state
                            i = 0;
                            continue;
                        }
                        else
                        {
                            throw centralFoundtLockBusyException;
                        }                       
                    }
                    else
                    {
                        continue;
                    }                    
                }

                break;
            }

            return oReturn;
        }
    }

    internal class HostFailoverRetry : IDisposable
    {
        Retry mRetryObj = null;
        IRetryAlgorithm mOriginalRetryAlgo = null;
        public HostFailoverRetry(Retry retry, HostFailoverRetryAlgo hostFailoverRetryAlgo)
        {
            if (null == retry)
            {
                return;
            }

            mRetryObj = retry;
            mOriginalRetryAlgo = retry.RetryAlgorithm;
            retry.RetryAlgorithm = hostFailoverRetryAlgo;
        }

        #region IDisposable Members

        #region CloudTransaction
        /// <summary>
        /// Method to allow our objects to be wrapped in a using( ) clause
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                // The mRetryObj is created has higher scope that is passed in
                // This object is responsible for returning the scope back to the first retry object.
                if (null != mRetryObj)
                {
                    mRetryObj.RetryAlgorithm = mOriginalRetryAlgo;
                }
            }
        }
        #endregion
    }

    public class GeneralRetryAlgo : IRetryAlgorithm
    {
        private uint m_nRetryCount = 1;
        public GeneralRetryAlgo(uint nRetryCount)
        {
            m_nRetryCount = nRetryCount;
        }

        virtual public object retryMethod(MulticastDelegate del, ref object[] argList)
        {
            if (false == RevitDBService.serverBasedOperationIsAllowed())
            {
                throw new ServerCommandSkippedException();
            }

            object oReturn = null;

            int i = 0;

            Exception centralFoundtLockBusyException = null;

            while (i <= m_nRetryCount)
            {
                try
                {
                    DateTime l_dateStart = DateTime.Now;
                    DataStorageClientUtils.LogMessage(string.Format("Time: {0}:{1:d3} Calling: {2}", l_dateStart.ToString("M/d/yyyy HH:mm:ss"), l_dateStart.Millisecond, del.Method.Name));

                    oReturn = del.DynamicInvoke(argList);

                    DateTime l_dateEnd = DateTime.Now;
                    DataStorageClientUtils.LogMessage(string.Format("Time: {0}:{1:d3} Returned from: {2}", l_dateEnd.ToString("M/d/yyyy HH:mm:ss"), l_dateEnd.Millisecond, del.Method.Name));
                }
                catch (Exception e)
                {
                    // Always clear the proxy otherwise you may see inconsistent states
                    ProxyProvider.Instance.ClearProxyCache();

                    if (i == 0)
                    {                        
                        if (DataStorageExceptionHandlerUtility.IsServiceCommunicationException(e.InnerException))
                        {
                            // Central not found.
                            centralFoundtLockBusyException = e.InnerException;
                        }
                        else if(e.InnerException is System.ServiceModel.FaultException<ModelMissingFault>)
                        {
                            //N.B. When a model is missing on the Accelerator.  Catch the exception first time, find the ModelIdentity
                            //     in the exception message and delete its cached node info.  This will lead
                            //     to a re-try of the method.
                            centralFoundtLockBusyException = e.InnerException;

                            ModelIdentity mi = null;
                            try
                            {
                                // GUID constructor could accept empty string. 
                                //we don't want to delete the nodeinfo for empty guid
                                string[] split = e.InnerException.Message.ToString().Split(new Char [] {'(',')'}, StringSplitOptions.RemoveEmptyEntries);
                                if (split.Length == 2)
                                {
                                    string[] guidcomponent = split[1].Split("GUID".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                    mi = new ModelIdentity(new GUIDValue(new Guid(guidcomponent[0])));
                                }
                            }
                            catch(Exception)
                            {

                            }

                            if (mi != null)
                            {
                                // Delete any model specific information.                            
                                NodeInfoManager.Instance.DeleteNodeInfo(mi);
                            }
                            else
                            {
                                DataStorageClientUtils.LogMessage("No need to retry for ModelMissingFault exception as there is not valid ModelIdentity info in the exception:");
                                DataStoragePermissionsClient.outputExceptionMessageToJournal(e.InnerException);
                                throw e.InnerException;
                            }

                            // At this point do not increment the 'i' since the above trace should only be
                            //     output once for the call to retryCall.
                        }
                        else
                        {
                            DataStoragePermissionsClient.outputExceptionMessageToJournal(e.InnerException);
                            throw e.InnerException;
                        }
                    }

                    DataStorageClientUtils.LogMessage("Retry Count: " + i + " . Caught exception: ");
                    DataStoragePermissionsClient.outputExceptionMessageToJournal(e.InnerException);


                    if (null != e.InnerException
                        && null != e.InnerException.InnerException
                        && e.InnerException.InnerException is QuotaExceededException)
                    {
                        DataStorageClientUtils.LogMessage(e.InnerException.InnerException);

                        throw e.InnerException.InnerException;
                    }

                    // Failed to talk to local revit service.
                    if (DataStorageExceptionHandlerUtility.IsLocalToCentralCommunicationException(e.InnerException))
                    {
                        throw e.InnerException;
                    }

                    i++;

                    if (i > m_nRetryCount)
                    {
                        throw centralFoundtLockBusyException;

                    }

                    continue;
                }
        
                break;
            }

            return oReturn;
        }
    }

    internal abstract class PatientOperationRetryAlgo : IRetryAlgorithm, IAccessSurrogate
    {
        #region Member Declarations

        IAccessSurrogate mInnerAccessSurrogate;
        IRetryAlgorithm mBaseRetryAlgo;
        MulticastDelegate mDelegateMethod;
        object[] mArguments;
        object mReturnedValue;
        Exception mLastException;
        bool mIsReturned;
        bool mIsCancelled;

        CentralLockedCallBackWrapper mCentralLockedCallBackWrapper;

        #endregion

        #region Construction
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sessionToken"></param>
        public PatientOperationRetryAlgo(ServiceModelSessionToken sessionToken, string accessDescription)
            : this(sessionToken, accessDescription, null, null)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sessionToken"></param>
        /// <param name="centralLockedCallBackWrapper"></param>
        public PatientOperationRetryAlgo(ServiceModelSessionToken sessionToken, string accessDescription, IRetryAlgorithm baseRetryAlgo, CentralLockedCallBackWrapper centralLockedCallBackWrapper)
        {
            mInnerAccessSurrogate = null;
            mBaseRetryAlgo = baseRetryAlgo;
            SessionToken = sessionToken;
            AccessDescription = accessDescription;
            this.mCentralLockedCallBackWrapper = centralLockedCallBackWrapper;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerPatientOperationRetryAlgo"></param>
        public PatientOperationRetryAlgo(PatientOperationRetryAlgo innerPatientOperationRetryAlgo)
        {
            mInnerAccessSurrogate = innerPatientOperationRetryAlgo;
            mBaseRetryAlgo = null;
            mCentralLockedCallBackWrapper = innerPatientOperationRetryAlgo.mCentralLockedCallBackWrapper;
            SessionToken = innerPatientOperationRetryAlgo.SessionToken;
            AccessDescription = innerPatientOperationRetryAlgo.AccessDescription;
        }
      
        #endregion

        #region Utility Methods

        /// <summary>
        /// Virtual method allows determination on Exceptions
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        virtual protected bool shouldRetryForException(Exception e)
        {
            return false;
        }

        /// <summary>
        /// Virtual method allows determination on reurned value
        /// </summary>
        virtual protected bool shouldRetryForReturnedValue(object oReturn)
        {
            return false;
        }

        #endregion

        #region IRetryAlgorithm Members

        public ServiceModelSessionToken SessionToken { get; set;  }
        public string AccessDescription { get; set;  }

        private void setMethodAndArguments(MulticastDelegate delMethod, ref object[] argList)
        {
            mDelegateMethod = delMethod;
            mArguments = argList;
        }

        private object getReturnedValue()
        {
            if (null != mLastException)
            {
                throw mLastException;
            }

            return mReturnedValue;
        }

        virtual public object retryMethod(MulticastDelegate del, ref object[] argList)
        {
            if (false == RevitDBService.serverBasedOperationIsAllowed())
            {
                throw new ServerCommandSkippedException();
            }

            setMethodAndArguments(del, ref argList);

            ServiceSessionToken tempToken = SessionToken;

            ModelLocation modelLocation;

            if (tempToken == null)
            {
                string user = "Unknown";
                string rev = "Unknown";

                tempToken = new ServiceSessionToken(user, rev, string.Empty, Environment.MachineName, Guid.NewGuid().ToString());

                modelLocation = new ModelLocation(string.Empty, string.Empty, default(ModelLocationType));
            }
            else
            {
                // This will be used later to track the ModelLock
                tempToken.OperationGUID = Guid.NewGuid().ToString();

                modelLocation = SessionToken.ModelLocation;
            }

            DataStorageClientUtils.LogServiceSessionToken("PatientOperationRetryAlgo.retryMethod", tempToken);

            mIsCancelled = false;

            PatientModelAccessService.invokePatientModelAccess(this,
                                            modelLocation.CentralServer, modelLocation.RelativePath,
                                            AccessDescription, mCentralLockedCallBackWrapper);

            if (mIsCancelled && IsDone)
            {
                DataStorageClientUtils.LogMessage("Unexpected situation when canceling patient operation");
            }

            return getReturnedValue();
        }

        #endregion

        #region IAccessSurrogate Members

        //*** This is the IAccessSurrogate implementation that actually does what's needed to be done.
        //*** Refer to the above retryMethod(), it will call PatientModelAccessService to invoke 
        //*** "patient" access. Inside PatientModelAccessService, it depends on whether central is
        //*** located on this machine or not and whether a callback object is provided or not to decide
        //*** how to invoke doAccess. Refer to PatientModelAccessService.invokePatientModelAccess() method for more detail.

        public void doAccess()
        {
            mIsReturned = false;
            mReturnedValue = null;
            mLastException = null;

            try
            {
                if (null != mInnerAccessSurrogate)
                {
                    //*** This means it's another PatientOperationRetryAlgo instance, we need to invoke its doAccess to 
                    //*** let it possibly to retry the operation which is nested inside this operation.
                    PatientOperationRetryAlgo algo = mInnerAccessSurrogate as PatientOperationRetryAlgo;
                    algo.setMethodAndArguments(mDelegateMethod, ref mArguments);
                    algo.doAccess();
                    mReturnedValue = algo.getReturnedValue();
                }
                else
                {
                    //*** We have done with nested modelAccess, so by now this is the retry for original retryMethod invocation
                    //*** We first need setup the operation and then check if the base retry algo is set, if not, we use general retry plan. 
                    //*** Finally, directly call retryMethod
                    IRetryAlgorithm retryAlgo = mBaseRetryAlgo;
                    if (null == retryAlgo)
                    {
                        //*** This is the default plan to retry once, and client can use ModelAccessContentionRetryAlgo 
                        //*** or ModelLockBusyRetryAlgo to inherit from this. Basically the guiding principle is that 
                        //*** user already wait some time and don't want to wait more, it's better to throw exception back 
                        //*** and let the user know.
                        retryAlgo = new GeneralRetryAlgo(1);
                    }
                    mReturnedValue = retryAlgo.retryMethod(mDelegateMethod, ref mArguments);
                }

                mIsReturned = true;
            }
            catch (Exception e)
            {
                // Always clear the proxy otherwise you may see inconsistent states
                ProxyProvider.Instance.ClearProxyCache();

                mLastException = e;
                mIsReturned = false;
            }
        }

        public bool IsDone
        {
            get
            {
                //*** Only when both the inner operation and outer operation are done, 
                //***  then overall retryMethod is considered done.
                return (null == mInnerAccessSurrogate || mInnerAccessSurrogate.IsDone)
                             && ( //*** If exception is thrown, check if exception condition is to stop
                                 ( !mIsReturned && ! shouldRetryForException(mLastException))
                                 || //*** If value is returned, need to check on returned value too, for special condition.
                                 ( mIsReturned && ! shouldRetryForReturnedValue(mReturnedValue) )
                                );
            }
        }

        public bool Succeeded
        {
            get
            {
                //*** For returned value case, needs exception condition checked too.
                return (null == mInnerAccessSurrogate || mInnerAccessSurrogate.Succeeded)
                             && //*** Check if returned value condition is to stop
                                ( mIsReturned && ! shouldRetryForReturnedValue(mReturnedValue) );
            }
        }

        public void cancel()
        {
            mIsCancelled = true;
        }

        #endregion
    }

    //*** This class is used to handle automatic retry for model access contention situation.
    internal class ModelAccessContentionRetryAlgo : PatientOperationRetryAlgo
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sessionToken"></param>
        public ModelAccessContentionRetryAlgo(ServiceModelSessionToken sessionToken, string accessDesc, CentralLockedCallBackWrapper centralLockedCallBackWrapper)
            : this(sessionToken, accessDesc, null, centralLockedCallBackWrapper)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sessionToken"></param>
        /// <param name="centralLockedCallBackWrapper"></param>
        public ModelAccessContentionRetryAlgo(ServiceModelSessionToken sessionToken, string accessDesc, IRetryAlgorithm baseRetryAlgo, CentralLockedCallBackWrapper centralLockedCallBackWrapper)
            : base(sessionToken, accessDesc, baseRetryAlgo, centralLockedCallBackWrapper)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerPatientOperationRetryAlgo"></param>
        public ModelAccessContentionRetryAlgo(PatientOperationRetryAlgo innerPatientOperationRetryAlgo)
            : base(innerPatientOperationRetryAlgo)
        {
        }

        protected override bool shouldRetryForException(Exception e)
        {
            if (e is System.ServiceModel.FaultException<ModelAccessContentionFault>)
            {
                return true;
            }

            return base.shouldRetryForException(e);
        }
    }

    //*** This class is used to handle automatic retry for model lock DB contention situation.
    internal class ModelLockDBContentionRetryAlgo : PatientOperationRetryAlgo
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sessionToken"></param>
        public ModelLockDBContentionRetryAlgo(ServiceModelSessionToken sessionToken, string accessDesc)
            : this(sessionToken, accessDesc, null)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sessionToken"></param>
        /// <param name="baseRetryAlgo"></param>
        public ModelLockDBContentionRetryAlgo(ServiceModelSessionToken sessionToken, string accessDesc, IRetryAlgorithm baseRetryAlgo)
            : base(sessionToken, accessDesc, baseRetryAlgo, null)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerPatientOperationRetryAlgo"></param>
        public ModelLockDBContentionRetryAlgo(PatientOperationRetryAlgo innerPatientOperationRetryAlgo)
            : base(innerPatientOperationRetryAlgo)
        {
        }

        protected override bool shouldRetryForException(Exception e)
        {
            if (DataStorageExceptionHandlerUtility.IsModelLockDBContentionException(e))
            {
                return true;
            }

            return base.shouldRetryForException(e);
        }
    }

    internal class PatientOperationRetry : IDisposable
    {
        Retry mRetryObj = null;
        IRetryAlgorithm mOriginalRetryAlgo = null;
        public PatientOperationRetry(Retry retry, PatientOperationRetryAlgo patientRetryAlgo)
        {
            if (null == retry)
            {
                return;
            }

            mRetryObj = retry;
            mOriginalRetryAlgo = retry.RetryAlgorithm;
            retry.RetryAlgorithm = patientRetryAlgo;
        }

        #region IDisposable Members

        #region CloudTransaction
        /// <summary>
        /// Method to allow our objects to be wrapped in a using( ) clause
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                // The mRetryObj is created has higher scope that is passed in
                // This object is responsible for returning the scope back to the first retry object.
                if (null != mRetryObj)
                {
                    mRetryObj.RetryAlgorithm = mOriginalRetryAlgo;
                }
            }
        }
        #endregion
    }

    //*** This class is used to handle automatic retry for model lock busy situation.
    internal class ModelLockBusyRetryAlgo : PatientOperationRetryAlgo
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sessionToken"></param>
        public ModelLockBusyRetryAlgo(ServiceModelSessionToken sessionToken, string accessDescription)
            : this(sessionToken, accessDescription, null)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sessionToken"></param>
        /// <param name="baseRetryAlgo"></param>
        public ModelLockBusyRetryAlgo(ServiceModelSessionToken sessionToken, string accessDescription, IRetryAlgorithm baseRetryAlgo)
            : base(sessionToken, accessDescription, baseRetryAlgo, null)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerPatientOperationRetryAlgo"></param>
        public ModelLockBusyRetryAlgo(PatientOperationRetryAlgo innerPatientOperationRetryAlgo)
            : base(innerPatientOperationRetryAlgo)
        {
        }

        protected override bool shouldRetryForException(Exception e)
        {
            if (DataStorageExceptionHandlerUtility.IsModelLockBusyException(e))
            {
                return true;
            }

            return base.shouldRetryForException(e);
        }
    }
}
