/*
 * Answers which Revit Server nodes exist, which node hosts a model and which accelerator a client
 * should use. Node lists come from the ini file via NodeInfoIniFileHandler and are filtered by
 * asking each node whether it is a host. Per-model host and accelerator lookups go through the
 * NodeInfoManager singleton. The accelerator setting is read from the user environment variable,
 * then the machine one, then the profile; it is then normalized and cached in a static field,
 * which SetCurrentRevitServerAccelerator overwrites and pushes to NodeInfoManager.
 */
using Autodesk.Revit.RS.Common.ClientServer.Helper;
using System;
using System.Collections;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.Helper.Utils;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;
using RSEnterpriseClient.Properties;
using DataStorageClient.Exceptions;

using PermUtils = DataStorageClient.DataStoragePermissionsClient;

namespace DataStorageClient
{
   #region ServerInfo

   public static class ServerInfo
   {
      /// <summary>
      /// Profile section consulted last, when neither environment variable holds an accelerator.
      /// </summary>
      private static string sDataStorageServerSection = "DataStorageServer";

      /// <summary>
      /// Cached accelerator; empty means not yet known, so CurrentRevitServerAccelerator reads the
      /// sources again on its next call.
      /// </summary>
      private static string sCurrentRevitServerAccelerator = string.Empty;

      /// <summary>
      /// Returns true if all nodes were retrieved
      /// </summary>
      public static bool RevitServerNodes(out ArrayList nodes)
      {
         nodes = null;
         string installLocation = null;
         // During journal playback the ini file is looked up under the installed directory;
         // otherwise a null location is passed to the handler.
         if (DataStorageServices.JournalService.isJournalPlaying())
         {
            installLocation = DataStorageServices.AutoNameService.getInstalledDirectory();
         }

         try
         {
            using (NodeInfoIniFileHandler nodeInfoIni = new NodeInfoIniFileHandler(installLocation))
            {
               nodes = nodeInfoIni.Nodes();
            }
            return true;
         }
         catch (Exception ex) 
         {
            // Any failure while reading the ini file leaves nodes null and returns false after
            // logging.
            DataStorageClientUtils.LogMessage("An exception occurred when attempting to get Revit Server nodes from ini file.");
            DataStorageClientUtils.LogMessage(ex);
            nodes = null;
            return false;
         }
      }

      public static bool RevitServerHostNodes(out ArrayList nodes)
      {
         nodes = new ArrayList();
         // Stays true only if the ini read succeeded and no node raised
         // ServerCommunicationException; host nodes before and after a failing node are still
         // collected.
         bool bNoExceptionThrown = true;
         ArrayList allNodes = null;
         if (RevitServerNodes(out allNodes))
         {
            foreach (string nd in allNodes)
            {
               try
               {
                  if (DataStorageDataClient.IsHostNode(nd))
                  {
                     nodes.Add(nd);
                  }
               }
               catch (ServerCommunicationException)
               {
                  bNoExceptionThrown = false;
               }
            }
         }
         else
            bNoExceptionThrown = false;
         return bNoExceptionThrown;
      }

      public static string RevitServerHostNode(ModelIdentity modelIdentity, string possibleHostNode)
      {
         string result = string.Empty;

         // The object cast forces a reference comparison, bypassing any overloaded == on
         // ModelIdentity.
         if ((object)modelIdentity == null || !(modelIdentity.isValid()))
            return result;

         // Asks NodeInfoManager with bRefresh false; an empty string is returned when no NodeInfo
         // comes back.
         NodeInfo nodeInfo = NodeInfoManager.Instance.GetNodeInfo(modelIdentity, possibleHostNode, false);
         if (nodeInfo != null)
            return nodeInfo.HostNode;

         return result;
      }

      public static string RevitServerHostNode(ServiceModelSessionToken sessionToken)
      {
         string hostNode = string.Empty;
         if ((object)sessionToken == null)
            return hostNode;

         string possibleHostNode = string.Empty;
         // The model location's central server, when present, becomes the possible host node;
         // otherwise an empty hint is passed.
         if ((object)sessionToken.ModelLocation != null)
            possibleHostNode = sessionToken.ModelLocation.CentralServer;

         hostNode = RevitServerHostNode(sessionToken.ModelIdentity, possibleHostNode);

         return hostNode;
      }

      public static string RevitServerAcceleratorNode(ServiceModelSessionToken sessionToken)
      {
         if ((object)sessionToken == null || (object)sessionToken.ModelIdentity == null || !sessionToken.ModelIdentity.isValid())
            return string.Empty;

         string possibleHostNode = string.Empty;
         if ((object)sessionToken.ModelLocation != null)
            possibleHostNode = sessionToken.ModelLocation.CentralServer;
         NodeInfo nodeInfo = NodeInfoManager.Instance.GetNodeInfo(sessionToken.ModelIdentity, possibleHostNode, false);
         if (nodeInfo != null)
         {
            // During failover the host node is returned even when an accelerator is recorded.
            // Otherwise the accelerator wins, falling back to the host node when none is set.
            if (NodeInfoManager.Instance.ConnectionState == ConnectionState.Failover)
               return nodeInfo.HostNode;
            else 
            {
               if (string.IsNullOrEmpty(nodeInfo.AcceleratorNode))
                  return nodeInfo.HostNode;
               else
                  return nodeInfo.AcceleratorNode;
            }
         }

         return string.Empty;
      }

      /// <summary>
      /// Returns empty when the Revit Server UI is disabled or an environment read throws.
      /// Otherwise it returns the first non-empty value of the user variable and the machine
      /// variable, or else whatever the profile lookup gives.
      /// </summary>
      private static string GetCurrentRevitServerAccelerator()
      {
         if (DataStorageServices.RevitDBService.revitServerUIDisabled()) 
            return string.Empty;
         string rsAccelerator = string.Empty;
         if (string.IsNullOrEmpty( rsAccelerator))
         {
            try
            {
               rsAccelerator = Environment.GetEnvironmentVariable("RSACCELERATOR2015", EnvironmentVariableTarget.User);
            }
            catch (Exception e)
            {
               DataStorageClientUtils.LogMessage("ServerInfo.GetCurrentRevitServerAccelerator failed to get RSACCELERATOR2015 user environment variable.");
               PermUtils.outputExceptionMessageToJournal(e);
               return string.Empty;
            }

            if (string.IsNullOrEmpty(rsAccelerator))
            {
               try
               {
                  rsAccelerator = Environment.GetEnvironmentVariable("RSACCELERATOR2015", EnvironmentVariableTarget.Machine);
               }
               catch (Exception e)
               {
                  DataStorageClientUtils.LogMessage("ServerInfo.GetCurrentRevitServerAccelerator failed to get RSACCELERATOR2015 system environment variable.");
                  PermUtils.outputExceptionMessageToJournal(e);
                  return string.Empty;
               }
            }
            
            if (string.IsNullOrEmpty(rsAccelerator))
            {
               rsAccelerator = DataStorageServices.OptionsService.getProfileString(sDataStorageServerSection, "RSACCELERATOR2015");
            }
         }

         return rsAccelerator;
         
      }

      public static string CurrentRevitServerAccelerator()
      {
         // Only an unset cache triggers a read, so once a valid accelerator is cached, the
         // environment and profile are not consulted again until the Set method replaces it.
         if(string.IsNullOrEmpty(sCurrentRevitServerAccelerator))
         {   
            sCurrentRevitServerAccelerator = GetCurrentRevitServerAccelerator();
            // A null result leaves the cache null, which IsNullOrEmpty treats as unset on the next
            // call.
            if (sCurrentRevitServerAccelerator == null)
               return string.Empty;

            sCurrentRevitServerAccelerator = sCurrentRevitServerAccelerator.Trim();
            // The localized STR_NONE text and the literal "None", in any letter case, both mean no
            // accelerator, as does a name failing isWellFormedServerName. For example, " none "
            // trims to "none" and clears the cache.
            if (sCurrentRevitServerAccelerator.Equals(Resources.STR_NONE, StringComparison.CurrentCultureIgnoreCase) || sCurrentRevitServerAccelerator.Equals("None", StringComparison.InvariantCultureIgnoreCase))
               sCurrentRevitServerAccelerator = string.Empty;
            else if (!Autodesk.Revit.RS.Common.ClientServer.Helper.Utils.SharedUtils.isWellFormedServerName(sCurrentRevitServerAccelerator))
               sCurrentRevitServerAccelerator = string.Empty;
         }
         return sCurrentRevitServerAccelerator;
      }

      public static bool SetCurrentRevitServerAccelerator(ServiceSessionToken sessionToken,string newRSAccelerator)
      {
         // An empty request is written as STR_NONE, which CurrentRevitServerAccelerator later maps
         // back to empty.
         if (string.IsNullOrEmpty(newRSAccelerator))
            newRSAccelerator = Resources.STR_NONE;

         bool isSucceed = false;
         try
         {
            Environment.SetEnvironmentVariable("RSACCELERATOR2015", newRSAccelerator, EnvironmentVariableTarget.User);
            // Success means that reading the user variable back gives exactly the written text.
            isSucceed = (Environment.GetEnvironmentVariable("RSACCELERATOR2015", EnvironmentVariableTarget.User) == newRSAccelerator);
         }
         catch (Exception ex)
         {
            DataStorageClientUtils.LogMessage("ServerInfo.SetCurrentRevitServerAccelerator failed to set RSACCELERATOR2015 user environment variable.");
            PermUtils.outputExceptionMessageToJournal(ex);
            return false;
         }


         if (isSucceed)
         {
            // STR_NONE is cached as empty, matching what CurrentRevitServerAccelerator would
            // produce.
            if (newRSAccelerator != Resources.STR_NONE)
               sCurrentRevitServerAccelerator = newRSAccelerator;
            else
               sCurrentRevitServerAccelerator = string.Empty;
            NodeInfoManager.Instance.UpdateCurrentAccelerator(sCurrentRevitServerAccelerator);
            // After the accelerator changes, the connection state is reset from any failover or
            // failback to None.
            NodeInfoManager.Instance.ConnectionState = ConnectionState.None;
         }

         return isSucceed;
      }
   }

   #endregion

}
