using System;
using System.Collections.Generic;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace KeynoteUIServer
{
   /// <summary>
   /// This class handles the user interface operation type events raised by Revit's builtIn local DB server and reports them by dialogs.
   /// </summary>
   public class KeynoteUIServer : IExternalResourceUIServer
   {
      /// <inheritdoc/>
      public Guid GetDBServerId()
      {
         return new Guid("BD4F0F53-394A-4468-B37E-1E7949013382");
      }

      /// <summary>
      /// Shows the load success dialog.
      /// </summary>
      /// <param name="instruction">The main instruction.</param>
      public void ShowLoadSuccessDlg(string instruction)
      {
         TaskDialog loadSucceededDialog = new TaskDialog(KeynoteUIServerResources.ReloadSuccessfulTitle);
         loadSucceededDialog.MainInstruction = instruction;
         loadSucceededDialog.CommonButtons = TaskDialogCommonButtons.Ok;
         loadSucceededDialog.TitleAutoPrefix = false;
         loadSucceededDialog.Show();
      }

      /// <summary>
      /// This method notifies the user by dialogs to show the results of loading the resource.
      /// </summary>
      /// <param name="doc">The Revit document.</param>
      /// <param name="loadDataList">The ExternalResourceLoadData list.</param> 
      public void HandleLoadResourceResults(Document doc, IList<ExternalResourceLoadData> loadDataList)
      {
         foreach (ExternalResourceLoadData loadData in loadDataList)
         {
            {
               ExternalResourceLoadContent content = loadData.GetLoadContent();
               KeyBasedTreeEntriesLoadContent ketteLoadContext = content as KeyBasedTreeEntriesLoadContent;
               if (ExternalResourceTypes.BuiltInExternalResourceTypes.KeynoteTable == loadData.ExternalResourceType ||
               ExternalResourceTypes.BuiltInExternalResourceTypes.AssemblyCodeTable == loadData.ExternalResourceType)
               {
                  string loadType = (ExternalResourceTypes.BuiltInExternalResourceTypes.KeynoteTable == loadData.ExternalResourceType) ? KeynoteUIServerResources.Keynotetable : KeynoteUIServerResources.Assemblycode;
                  string xReloadSuccessful = string.Format(KeynoteUIServerResources.XReloadSuccessful, loadType);

                  if (loadData.LoadStatus == ExternalResourceLoadStatus.ResourceAlreadyCurrent && loadData.GetLoadContext().LoadOperationType == LoadOperationType.Explicit)
                  {
                     // Show a modal dialog box if this is user initiated reload
                     ShowLoadSuccessDlg(xReloadSuccessful);
                     continue;
                  }

                  // Further checking is needed only if the external resource is of KeyBasedTreeEntries type.
                  // There is no accessible failure messages for non-KeyBasedTreeEntries type, which must have a valid load result.
                  if (ketteLoadContext == null)
                     continue;

                  KeyBasedTreeEntriesLoadResults loadResult = (KeyBasedTreeEntriesLoadContent.IsEntriesBuilt(ketteLoadContext)) ? ketteLoadContext.GetLoadResults() : null;

                  // If the result is still valid and there is no read error we will check further
                  if (loadData.GetLoadContext().LoadOperationType == LoadOperationType.Explicit)
                  {
                     if (loadData.LoadStatus == ExternalResourceLoadStatus.Success)
                     {
                        if (loadResult == null || loadResult.GetFailureMessages().Count == 0)
                        {
                           // No failure message means no problem. Show a modal dialog box if this is user initiated reload
                           ShowLoadSuccessDlg(xReloadSuccessful);
                        }
                     }
                     else if (loadResult == null || loadResult.GetFileReadErrors().Count == 0)
                     {
                        TaskDialog failedReladDlg = new TaskDialog(KeynoteUIServerResources.ReloadUnsuccessfulTitle);
                        failedReladDlg.MainInstruction = string.Format(KeynoteUIServerResources.ReloadUnsuccessfulX, loadType.ToLower());
                        failedReladDlg.CommonButtons = TaskDialogCommonButtons.Ok;
                        failedReladDlg.MainIcon = TaskDialogIcon.TaskDialogIconWarning;
                        failedReladDlg.TitleAutoPrefix = false;
                        failedReladDlg.Show();
                     }
                  }

                  // Report user with the failure messages only if the load results are available.
                  if (loadResult != null)
                  {
                     // If the result still exists, handle the failure message by dialog. Failure messages could contain warning messages requiring user acknowledge.
                     IList<FailureMessage> failureMessages = loadResult.GetFailureMessages();
                     foreach (FailureMessage failureMessage in failureMessages)
                     {
                        if (failureMessage.GetFailureDefinitionId() != BuiltInFailures.KeyBasedTreeFileFailures.CannotOpenFileForRead
                           || loadData.GetLoadContext().LoadOperationType != LoadOperationType.Automatic)
                        {
                           // Post failure message to Revit's builtin failure handling mechanism.
                           // Revit's default failure processor will pop up message dialogs in batch.
                           doc.PostFailure(failureMessage);
                        }
                     }
                  }
               }
            }
         }
      }

      /// <inheritdoc/>
      public void HandleBrowseResult(ExternalResourceUIBrowseResultType resultType, string browsingItemPath)
      {
         // There is nothing specific by the app itself to do with the browsing item path.
      }

      /// <inheritdoc/>
      public Guid GetServerId()
      {
         return new Guid("3FFC688A-BB2E-4145-90AB-9443DA02AEF6");
      }

      /// <inheritdoc/>
      public ExternalServiceId GetServiceId()
      {
         // The external UI service is identified by BuiltInExternalService.ExternalResourceUIService.
         return ExternalServices.BuiltInExternalServices.ExternalResourceUIService;
      }

      /// <inheritdoc/>
      public string GetName()
      {
         return "Revit Default UI Server.";
      }

      /// <inheritdoc/>
      public string GetVendorId()
      {
         return "ADSK";
      }

      /// <inheritdoc/>
      public string GetDescription()
      {
         return "Handles user interface operations related to Revit builtIn DB server for local resources.";
      }
   }
}
