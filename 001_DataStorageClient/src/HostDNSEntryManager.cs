/*
 * Resolves host names or addresses to their DNS host names through a process-wide singleton. Each
 * successful lookup is cached under the lowercased input, so later calls skip the network. A
 * single lock guards the cache, so lookups run one at a time.
 */
using System;
using System.Net;
using System.Collections.Generic;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;
using Autodesk.Revit.RS.Common.ClientServer.Helper;
using RSEnterpriseClient.Properties;
using System.Threading;

namespace DataStorageClient
{
   public class HostDNSEntryManager
   {
      // Single Instance of this HostDNSEntryManager class
      private static volatile HostDNSEntryManager sHostDNSEntryManager = null;

      // Lock objects to guarantee thread-safety of member functions
      private static object lockForCreateInstance = new object();
      private static object lockForAccessMap = new object();

      private Dictionary<string, IPHostEntry> m_hostNameToDNSEntryMap;

      private HostDNSEntryManager()
      {
         m_hostNameToDNSEntryMap = new Dictionary<string, IPHostEntry>();
      }

      public static HostDNSEntryManager Instance
      {
         get
         {
            if (sHostDNSEntryManager == null)
            {
               lock (lockForCreateInstance)
               {
                  if (sHostDNSEntryManager == null)
                     sHostDNSEntryManager = new HostDNSEntryManager();
               }
            }
            return sHostDNSEntryManager;
         }
      }

      public string GetHostDNSName(string hostNameOrAddress)
      {
         if (string.IsNullOrEmpty(hostNameOrAddress))
            return string.Empty;

         // Lowercasing makes the cache key case-insensitive, so "SERVER01" and "server01" share
         // one entry.
         string hostname = hostNameOrAddress.ToLower();
         string hostDNSName;

         // The lock is held across Dns.GetHostEntry, so concurrent callers wait until one
         // resolution finishes.
         lock (lockForAccessMap)
         {
            if (m_hostNameToDNSEntryMap.ContainsKey(hostname))
               hostDNSName = m_hostNameToDNSEntryMap[hostname].HostName;
            else
            {
               IPHostEntry hostEntry = null;
               try
               {
                  hostEntry = System.Net.Dns.GetHostEntry(hostname);
               }
               catch (Exception e)
               {
                  DataStorageClientUtils.LogMessage(String.Format("Failed to resolve DNS entry of Host {0}: {1}", hostNameOrAddress, e.Message));
                  // On failure the original input comes back unchanged and nothing is cached, so
                  // the next call tries the lookup again.
                  return hostNameOrAddress;
               }
               m_hostNameToDNSEntryMap[hostname] = hostEntry;
               hostDNSName = hostEntry.HostName;
            }
         }
         return hostDNSName;
      }
   }
}
