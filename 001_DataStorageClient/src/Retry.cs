/*
 * Runs service calls through an IRetryAlgorithm and unpacks their results. Each typed wrapper
 * packs the delegate's arguments, including default-filled out slots, into an object array.
 * WorkerMethodForRetrying passes that array by ref to the algorithm and returns a list whose index
 * 0 holds the delegate's return value and whose index i+1 holds argument i. Wrappers cast those
 * slots back into their out parameters and return values. The algorithm and the exception mode are
 * per-instance state shared by every wrapper.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.RS.Common.ClientServer.Helper;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Locks;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Exceptions;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Message;
using DataStorageClient.Exceptions;

namespace DataStorageClient
{
   internal class Retry
   {
      private IRetryAlgorithm m_retryAlgo;
      private bool m_interceptException; // true means exception catched for Retry need to be thrown as managed exception

      /// <summary>
      /// interceptException defaults to false, so exceptions from the algorithm are rethrown
      /// unchanged unless a caller opts in.
      /// </summary>
      public Retry(IRetryAlgorithm retryAlgo, bool interceptException = false) { m_retryAlgo = retryAlgo; m_interceptException = interceptException; }

      /// <summary>
      /// Can be swapped between calls; a null value is replaced by a GeneralRetryAlgo on the next
      /// call.
      /// </summary>
      public IRetryAlgorithm RetryAlgorithm { get { return m_retryAlgo; } set { m_retryAlgo = value; } }

      // Define Delegates for Interface Signature:

      public delegate void delVoidSTUiio<S,T,V>(S s, T t, out V v);
      /// <summary>
      /// Delegate shapes with out parameters, which Action and Func cannot express; their parameter
      /// order fixes which list slots the wrappers read back.
      /// </summary>
      public delegate void delVoidSTUViiio<S,T,U,V>(S s, T t, U u, out V v);
      public delegate void delVoidSTTTUiiiio<S, T, U>(S s, T t, T t2, T t3, out U v);
      public delegate bool delBoolSTio<S, T>(S s, out T t);
      public delegate bool delBoolSTUiio<S, T, U>(S s, T t, out U u);
      public delegate bool delBoolSTUioo<S, T, U>(S s, out T t, out U u);
      public delegate bool delBoolSTTUUiiioo<S, T, U>(S s, T t1, T t2, out U u1, out U u2);
      public delegate bool delBoolSTUViiio<S, T, U, V>(S s, T t, U u, out V v);
      public delegate bool delBoolSTUViooo<S, T, U, V>(S s, out T t, out U u, out V v);
      public delegate bool delBoolSTUVVWiiiiio<S, T, U, V, W>(S s, T t, U u, V v1, V v2, out W w);
      public delegate bool delBoolSTUVVWXiiiiiio<S, T, U, V, W, X>(S s, T t, U u, V v1, V v2, W w, out X x);
      public delegate bool delBoolSTUUViiooo<S, T, U, V>(S s, T t, out U u, out U u2, out V v);
      public delegate LockStatus delLockStatusSTUV<S,T,U,V>(S s, T t, U u, out V v);
      public delegate LockStatus delLockStatusRSTUV<R, S, T, U, V>(R r, S s, T t, U u, out V v);
      public delegate ValidationStatus delValStatSTio<S, T>(S s, out T t);
      public delegate List<R> delGenericListSTUiioo<R, S, T, U, V>(S s, T t, out U u, out V v);
      public delegate ServerStatisticsResponseMessage delServerStatisticsResponseMessageSTUiii<S, T, U>(S s, T t, U u);

      /// <summary>
      /// Arguments s, t and u fill list slots 1 to 3, so the out value is read from list[3]. u is
      /// set to default first because an out parameter must be assigned before it can be passed on
      /// as an argument.
      /// </summary>
      public void RetVoidThreeDiffParamIIO<S,T,U>(delVoidSTUiio<S,T,U> del, S s, T t, out U u)
      { List<Object> list = new List<object>(); u = default(U); list = WorkerMethodForRetrying(del, s, t, u); u = (U)list[3]; }
      public void RetVoidFiveDiffParamIIIIO<S,T,U>(delVoidSTTTUiiiio<S,T,U> del, S s, T t, T t2, T t3, out U u)
      { List<Object> list = new List<object>(); u = default(U); list = WorkerMethodForRetrying(del, s, t, t2, t3, u); u = (U)list[5]; }
      /// <summary>
      /// Convert.ToBoolean turns the boxed return value at list[0] back into a bool; a null there,
      /// as left after an intercepted exception, gives false.
      /// </summary>
      public bool RetBoolTwoDiffParamIO<S, T>(delBoolSTio<S, T> del, S s, out T t)
      { List<Object> list = new List<object>(); t = default(T); list = WorkerMethodForRetrying(del, s, t); t = (T)list[2]; return Convert.ToBoolean(list[0]); }
      public bool RetBoolThreeDiffParamIIO<S, T, U>(delBoolSTUiio<S, T, U> del, S s, T t, out U u)
      { List<Object> list = new List<object>(); u = default(U); list = WorkerMethodForRetrying(del, s, t, u); u = (U)list[3]; return Convert.ToBoolean(list[0]); }
      public bool RetBoolThreeDiffParamIOO<S, T, U>(delBoolSTUioo<S,T,U> del, S s, out T t, out U u)
      { List<Object> list = new List<object>(); t = default(T); u = default(U); list = WorkerMethodForRetrying(del, s, t, u); t = (T)list[2]; u = (U)list[3]; return Convert.ToBoolean(list[0]); }
      /// <summary>
      /// Two inputs of type T and two outs of type U follow s, so the outs land at list[4] and
      /// list[5].
      /// </summary>
      public bool RetBoolThreeDiffParamIIIOO<S, T, U>(delBoolSTTUUiiioo<S, T, U> del, S s, T t1, T t2, out U u1, out U u2)
      { List<Object> list = new List<object>(); u1 = default(U); u2 = default(U); list = WorkerMethodForRetrying(del, s, t1, t2, u1, u2); u1 = (U)list[4]; u2 = (U)list[5]; return Convert.ToBoolean(list[0]); }
      public bool RetBoolFourDiffParamIIIO<S, T, U, V>(delBoolSTUViiio<S, T, U, V> del, S s, T t, U u, out V v)
      { List<Object> list = new List<object>(); v = default(V); list = WorkerMethodForRetrying(del, s, t, u,  v); v = (V)list[4]; return Convert.ToBoolean(list[0]); }
      public void RetVoidFourDiffParamIIIO<S, T, U, V>(delVoidSTUViiio<S,T,U,V> del, S s, T t, U u, out V v)
      { List<Object> list = new List<object>(); v = default(V); list = WorkerMethodForRetrying(del, s, t, u, v); v = (V)list[4]; }

      /// <summary>
      /// All three outs follow s, so they are read from list[2], list[3] and list[4].
      /// </summary>
      public bool RetBoolFourDiffParamIOOO<S,T,U,V> (delBoolSTUViooo<S,T,U,V> del, S s, out T t, out U u, out V v)
      { List<Object> list = new List<object>(); t = default(T); u = default(U); v = default(V); list = WorkerMethodForRetrying(del, s, t, u, v); t = (T)list[2]; u = (U)list[3];  v = (V)list[4]; return Convert.ToBoolean(list[0]); }
      public bool RetBoolSixDiffParamIIIIIO<S, T, U, V, W>(delBoolSTUVVWiiiiio<S, T, U, V, W> del, S s, T t, U u, V v1, V v2, out W w)
      { List<Object> list = new List<object>(); w = default(W); list = WorkerMethodForRetrying(del, s, t, u, v1, v2, w); w = (W)list[6]; return Convert.ToBoolean(list[0]); }
      /// <summary>
      /// Six inputs precede x, so x lands at list[7].
      /// </summary>
      public bool RetBoolSixDiffParamIIIIIIO<S, T, U, V, W, X>(delBoolSTUVVWXiiiiiio<S, T, U, V, W, X> del, S s, T t, U u, V v1, V v2, W w, out X x)
      { List<Object> list = new List<object>(); x = default(X); list = WorkerMethodForRetrying(del, s, t, u, v1, v2, w, x); x = (X)list[7]; return Convert.ToBoolean(list[0]); }

      public bool RetBoolFiveDiffParamIIOOO<S, T, U, V>(delBoolSTUUViiooo<S, T, U, V> del, S s, T t, out U u1, out U u2, out V v)
      {
         List<Object> list = new List<object>(); u1 = default(U);  u2 = default(U); v = default(V); list = WorkerMethodForRetrying(del, s, t, u1, u2, v); u1 = (U)list[3]; u2 = (U)list[4]; 
         v = (V)list[5]; return Convert.ToBoolean(list[0]);
      }


      /// <summary>
      /// The boxed return is unboxed straight to LockStatus rather than converted, so list[0] must
      /// hold a LockStatus.
      /// </summary>
      public LockStatus RetLockStatusFourDiffParamIIIO<S, T, U, V>(delLockStatusSTUV<S, T, U, V> del, S s, T t, U u, out V v)
      { List<Object> list = new List<object>(); v = default(V); list = WorkerMethodForRetrying(del, s, t, u, v); v = (V)list[4]; return (LockStatus)list[0]; }
      public LockStatus RetLockStatusFiveDiffParamIIIIO<R,S,T,U,V>(delLockStatusRSTUV<R,S,T,U,V> del, R r, S s, T t, U u, out V v)
      { List<Object> list = new List<object>(); v = default(V); list = WorkerMethodForRetrying(del, r, s, t, u, v); v = (V)list[5]; return (LockStatus)list[0]; }

      public ValidationStatus RetValidationStatusTwoDiffParamIO<S, T>(delValStatSTio<S, T> del, S s, out T t)
      {
         List<Object> list = new List<object>(); t = default(T); list = WorkerMethodForRetrying(del, s, t); t = (T)list[2]; return (ValidationStatus)list[0];
      }

      /// <summary>
      /// list[0] is cast to List&lt;R&gt; directly; a null there yields a null list.
      /// </summary>
      public List<R> RetGenericListFourDiffParamIIOO<R, S, T, U, V>(delGenericListSTUiioo<R, S, T, U, V> del, S s, T t, out U u, out V v)
      {
         u = default(U); v = default(V); List<object> list = WorkerMethodForRetrying(del, s, t, u, v); u = (U)list[3]; v = (V)list[4]; return (List<R>)list[0];
      }


      // For Action<> and Func<> defined Delegates

      public void ActWith1Params<S>(Action<S> del, S s)
      { WorkerMethodForRetrying(del, s); }
      /// <summary>
      /// Action wrappers discard the returned list because there is no result or out value to
      /// unpack.
      /// </summary>
      public void ActWith2Params<S, T>(Action<S, T> del, S s, T t)
      { WorkerMethodForRetrying(del, s, t); }
      public void ActWith4Params<S, T, U, V>(Action<S, T, U, V> del, S s, T t, U u, V v)
      { WorkerMethodForRetrying(del, s, t, u, v); }
      public void ActWith6Params<S, T, U, V, W, X>(Action<S, T, U, V, W, X> del, S s, T t, U u, V v, W w, X x)
      { WorkerMethodForRetrying(del, s, t, u, v, w, x); }

      /// <summary>
      /// Func wrappers need only slot 0, the delegate's return value, cast to R.
      /// </summary>
      public R FuncWith1Params<R, S>(Func<S, R> del, S s)
      { return (R)WorkerMethodForRetrying(del, s)[0]; }
      public R FuncWith2Params<R, S, T>(Func<S, T, R> del, S s, T t)
      { return (R)WorkerMethodForRetrying(del, s, t)[0]; }
      public R FuncWith3Params<R, S, T, U>(Func<S, T, U, R> del, S s, T t, U u)
      { return (R)WorkerMethodForRetrying(del, s, t, u)[0]; }
      public R FuncWith4Params<R, S, T, U, V>(Func<S, T, U, V, R> del, S s, T t, U u, V v)
      { return (R)WorkerMethodForRetrying(del, s, t, u, v)[0]; }
      public R FuncWith5Params<R, S, T, U, V, W>(Func<S, T, U, V, W, R> del, S s, T t, U u, V v, W w)
      { return (R)WorkerMethodForRetrying(del, s, t, u, v, w)[0]; }
      public R FuncWith6Params<R, S, T, U, V, W, X>(Func<S, T, U, V, W, X, R> del, S s, T t, U u, V v, W w, X x)
      { return (R)WorkerMethodForRetrying(del, s, t, u, v, w, x)[0]; }

      public ServerStatisticsResponseMessage RetServerStatisticsResponseMessageParamIII<S, T, U>(delServerStatisticsResponseMessageSTUiii<S, T, U> del, S s, T t, U u)
      { return (ServerStatisticsResponseMessage)WorkerMethodForRetrying(del, s, t, u)[0]; }

      /// <summary>
      /// When no algorithm is set, lazily installs a GeneralRetryAlgo built with 1u and keeps it
      /// for later calls on this instance.
      /// </summary>
      private List<Object> WorkerMethodForRetrying(MulticastDelegate del, params Object[] list)
      {
         if(m_retryAlgo == null) { m_retryAlgo = new GeneralRetryAlgo(1u); }
         Object returnObj = null;

         try
         {
            // list is passed by ref so the algorithm can write the delegate's out values back into
            // it, or replace the array, before the slots are copied out.
            returnObj = m_retryAlgo.retryMethod(del, ref list);
         }
         catch (Exception e)
         {
            // In intercept mode the two factory helpers see the exception first. A
            // ServiceException is thrown only when both report false; otherwise execution
            // continues with returnObj still null.
            if (m_interceptException)
            {
               if (!CentralModelException.CreateCentralModelException(e) && !ServiceException.CreateServiceOrServiceCommunicationException(e))
                  throw new ServiceException("The current FaultException do not have corresponding managed exception. Please check if it is implemented.");
            }
            else
               throw;
         }

         // Slot 0 is always the return value, null for void delegates, so argument i always sits
         // at index i+1.
         List<Object> returnList = new List<Object>();
         returnList.Add(returnObj);
         // If the algorithm leaves list null, only slot 0 is returned.
         if (list != null)
         {
            for (int i = 0; i < list.GetLength(0); i++)
               returnList.Add(list.GetValue(i));
         }
         return returnList;
      }

   }
}
