using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;

namespace KeynoteDBServer
{
  public class DefaultServerGetRvtLinkPathForOpen : IGetLocalPathForOpenCallback
  {
    public string GetLocalPathForOpen(ExternalResourceReference desiredReference)
    {
      return desiredReference.InSessionPath;
    }
  }

  public class KeynoteDBServer : IExternalResourceServer, IExternalServer
  {
    //Note the Revit server cannot access Revit document
    //because it is a shared object and may be run in a different thread
    ControlledApplication m_revitApp = null;

    public KeynoteDBServer(ControlledApplication application)
    {
      m_revitApp = application;
    }

    /// <summary>
    /// Get the current version for the passed in resource reference.
    /// </summary>
    /// <param name="resourceReference"></param>
    /// <returns></returns>
    private string GetCurrentVersion(ExternalResourceReference resourceReference)
    {
      // The reference contains the in session path of the file, use one of the
      // FileInfo classes to get the last modified date and compare against what's in
      // the external resource reference.

      string pathName = resourceReference.InSessionPath;
      try
      {
        FileInfo fileInfo = new FileInfo(pathName);
        DateTime fiModified = fileInfo.LastWriteTimeUtc;
        CultureInfo cultInfo = new CultureInfo("en-us");
        string currentVersion = fiModified.ToString(cultInfo);

        return currentVersion;
      }
      catch (Exception)
      {
      }

      return "";
    }

    /// <summary>
    /// Determine the current version status of a given reference
    /// </summary>
    /// <param name="err"></param>
    /// <returns></returns>
    public ResourceVersionStatus GetResourceVersionStatus(ExternalResourceReference err)
    {
      if (!HasResource(err))
      {
        return ResourceVersionStatus.Missing;
      }

      if (GetCurrentVersion(err) == err.Version)
      {
        return ResourceVersionStatus.Current;
      }

      return ResourceVersionStatus.NotCurrent;
    }

    public bool AreSameResources(IDictionary<string, string> referenceInformation1,
       IDictionary<string, string> referenceInformation2)
    {
      bool res = true;

      if (referenceInformation1.Count != referenceInformation2.Count)
      {
        res = false;
      }
      else
      {
        foreach (string key1 in referenceInformation1.Keys)
        {
          if (!referenceInformation2.ContainsKey(key1) ||
            referenceInformation1[key1] != referenceInformation2[key1])
          {
            res = false;
            break;
          }
        }
      }

      return res;
    }

    /// <summary>
    /// Determine the session path of a given reference.
    /// </summary>
    /// <param name="err"></param>
    /// <param name="savedPath"></param>
    /// <returns></returns>
    public string GetInSessionPath(ExternalResourceReference err, string savedPath)
    {
      return savedPath;
    }

    /// <summary>
    /// Load the resource specified by the resource reference using the load context
    /// given.  The requested resource is put into the content argument for return to
    /// the caller.
    /// </summary>
    /// <param name="resourceType"></param>
    /// <param name="resourceReference"></param>
    /// <param name="loadContext"></param>
    /// <param name="content"></param>
    public void LoadResource(System.Guid loadRequestId, ExternalResourceType resourceType,
       ExternalResourceReference resourceReference, ExternalResourceLoadContext loadContext, ExternalResourceLoadContent content)
    {
      // This should be an invalid guid.
      if (loadRequestId.Equals(System.Guid.Empty) && m_revitApp != null)
      {
        m_revitApp.WriteJournalComment("The current load request is invalid.", true);
      }

      if (resourceReference == null)
      {
        content.LoadStatus = ExternalResourceLoadStatus.Failure;
        return;
      }

      // here we demonstrate that an external resource providing server can use the information in the resource reference
      // to record its operations.
      string savedPath = resourceReference.InSessionPath;

      if (String.IsNullOrEmpty(savedPath))
      {
        content.LoadStatus = ExternalResourceLoadStatus.Failure;
        return;
      }

      // The server can check if a load request was made as a result of an explicit user request or as an automatic result, ie: occuring on document open.
      // This can be used to call recording functions, etc.

      if (loadContext.LoadOperationType == LoadOperationType.Explicit)
      {
        m_revitApp.WriteJournalComment("The current load request is an explicit one.", true);
      }
      else
      {
        m_revitApp.WriteJournalComment("The current load request is an automated one.", true);
      }

      if (resourceType == ExternalResourceTypes.BuiltInExternalResourceTypes.KeynoteTable ||
         resourceType == ExternalResourceTypes.BuiltInExternalResourceTypes.AssemblyCodeTable)
      {
        KeyBasedTreeEntriesLoadContent keyContent = content as KeyBasedTreeEntriesLoadContent;
        if (keyContent != null)
        {
          keyContent.Version = GetCurrentVersion(resourceReference);

          keyContent.Reset();
          bool parseResult = ((resourceType == ExternalResourceTypes.BuiltInExternalResourceTypes.KeynoteTable)
            ? KeynoteEntries.LoadKeynoteEntriesFromFile(savedPath, keyContent)
            : ClassificationEntries.LoadClassificationEntriesFromFile(savedPath, keyContent)
          );

          // Calculate the entries
          keyContent.BuildEntries();

          keyContent.LoadStatus = parseResult ? ExternalResourceLoadStatus.Success : ExternalResourceLoadStatus.Failure;
        }
      }
      else if (resourceType == ExternalResourceTypes.BuiltInExternalResourceTypes.RevitLink)
      {
        LinkLoadContent loadContent = content as LinkLoadContent;
        if (loadContent != null)
        {
          ModelPath loadPath = ModelPathUtils.ConvertUserVisiblePathToModelPath(savedPath);
          loadContent.SetLinkDataPath(loadPath);
          loadContent.Version = GetCurrentVersion(resourceReference);

          // if we have a successful path, specify that the file was found.
          loadContent.LoadStatus = ExternalResourceLoadStatus.Success;
        }
      }
    }

    /// <summary>
    /// Get the server id.
    /// </summary>
    /// <returns></returns>
    public Guid GetServerId()
    {
      return new Guid("BD4F0F53-394A-4468-B37E-1E7949013382");
    }

    /// <summary>
    /// Get the server service id.
    /// </summary>
    /// <returns></returns>
    public ExternalServiceId GetServiceId()
    {
      return ExternalServices.BuiltInExternalServices.ExternalResourceService;
    }

    /// <summary>
    /// Get the server name.
    /// </summary>
    /// <returns></returns>
    public String GetName()
    {
      return "Revit Default DB Server".ToString();
    }

    /// <summary>
    /// Get the server vendor id.
    /// </summary>
    /// <returns></returns>
    public String GetVendorId()
    {
      return "ADSK".ToString();
    }

    /// <summary>
    /// Return the server description.
    /// </summary>
    /// <returns></returns>
    public String GetDescription()
    {
      return "Revit BuiltIn server for loading local resources.".ToString();
    }

    /// <summary>
    /// Allow extension operations to be setup for resource type specific operations.  The extensions
    /// are scoped to the server id.
    /// </summary>
    /// <param name="extensions"></param>
    public void GetTypeSpecificServerOperations(ExternalResourceServerExtensions extensions)
    {
      // Get a Revit link operations object and hook in our implementation.
      RevitLinkOperations revitLinkOps = extensions.GetRevitLinkOperations();
      revitLinkOps.SetGetLocalPathForOpenCallback(new DefaultServerGetRvtLinkPathForOpen());
    }

    /// <summary>
    /// Setup the browser data.  Do not use.  This data was used in a previous implementation.
    /// </summary>
    /// <param name="browserData"></param>
    public void SetupBrowserData(ExternalResourceBrowserData browserData)
    {
    }

    /// <summary>
    /// Determine if the resource is well formed and can be handled by this server.
    /// </summary>
    /// <param name="extRef"></param>
    /// <returns></returns>
    public bool IsResourceWellFormed(ExternalResourceReference extRef)
    {
      IDictionary<string, string> refInfo = extRef.GetReferenceInformation();
      if (refInfo.ContainsKey("Path") && refInfo.ContainsKey("PathType"))
      {
        return true;
      }

      return false;
    }

    private bool HasResource(ExternalResourceReference extRef)
    {
      if (!IsResourceWellFormed(extRef))
      {
        return false;
      }

      string inSessionPath = extRef.InSessionPath;
      if (string.IsNullOrEmpty(inSessionPath))
      {
        return false;
      }
      else
      {
        return File.Exists(inSessionPath);
      }
    }

    /// <summary>
    /// Get the server path to the current small icon.  This is intended to allow a server provider
    /// to set the icon used when the UI lists the non-currently selected server option.
    /// </summary>
    /// <returns></returns>
    public string GetIconPath()
    {
      return string.Empty;
    }

    /// <summary>
    /// Get a shortname if needed.
    /// </summary>
    /// <returns></returns>
    public string GetShortName()
    {
      return GetName();
    }

    /// <summary>
    /// Get web hyperlink for use in the UI, if needed.
    /// </summary>
    /// <returns></returns>
    public virtual string GetInformationLink()
    {
      return "http://www.keynote-server.example";
    }

    /// <summary>
    /// Determine if the passed in resource type is one of the supported types.
    /// </summary>
    /// <param name="resourceType"></param>
    /// <returns></returns>
    public bool SupportsExternalResourceType(ExternalResourceType resourceType)
    {
      return resourceType == ExternalResourceTypes.BuiltInExternalResourceTypes.KeynoteTable ||
         resourceType == ExternalResourceTypes.BuiltInExternalResourceTypes.AssemblyCodeTable ||
         resourceType == ExternalResourceTypes.BuiltInExternalResourceTypes.RevitLink;
    }
  }

public class ServerApp : IExternalDBApplication
{
public ExternalDBApplicationResult OnStartup(Autodesk.Revit.ApplicationServices.ControlledApplication application)
{
    // Implement required functionality during startup.
    ExternalService externalService = ExternalServiceRegistry.GetService(ExternalServices.BuiltInExternalServices.ExternalResourceService);

    IExternalResourceServer dbServer = new KeynoteDBServer(application);
    if (externalService != null) externalService.AddServer(dbServer);
            
    return ExternalDBApplicationResult.Succeeded;
}

public ExternalDBApplicationResult OnShutdown(Autodesk.Revit.ApplicationServices.ControlledApplication application)
{
    // Implement required functionality during shutdown.
            
    return ExternalDBApplicationResult.Succeeded;
}

}

}
