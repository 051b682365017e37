/*
 * Validates a requests pack by rejecting null entries and duplicate request ids, returning false
 * at the first problem found and true otherwise.
 */
using System;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

namespace Autodesk.Revit.RS.Common.ClientServer.PermissionSource
{
    /// <summary>
    /// Check if a Request is valid
    /// </summary>
    internal class RequestPermissionSourceUtility
    {
        public static bool checkRequestsPack(RequestsPack reqestsPack)
        {
            if (reqestsPack == null || reqestsPack.Requests == null)
            {
                return false;
            }
            foreach (var request in reqestsPack.Requests)
            {
                if (request == null)
                {
                    return false;
                }
                // Each element id inside a request must be non-null.
                foreach (var id in request.ElementIdSet)
                {
                    if (id == null)
                    {
                        return false;
                    }
                }
                // Counts the requests that share this request's id, itself included, so a count
                // above 1 means a duplicate; for ids 1, 2, 1 the scan for the first request
                // reaches 2 and returns false. The whole pass is quadratic in the number of
                // requests.
                int num = 0;
                foreach (var resp in reqestsPack.Requests)
                {
                    // Also catches a null request later in the list before the outer loop reaches
                    // it.
                    if (resp == null)
                    {
                        return false;
                    }
                    if (request.RequestId.Equals(resp.RequestId))
                    {
                        num++;
                    }
                    if (num > 1)
                    {
                        return false;
                    }
                }
            }
            // A missing map is allowed, but every key and value in it must be non-null.
            if (reqestsPack.ReadableElementInfoMap != null)
            {
                var enumerator = reqestsPack.ReadableElementInfoMap.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current.Key == null)
                    {
                        return false;
                    }
                    if (enumerator.Current.Value == null)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
