/*
 * Holds the header facts of a model file (worksharing state, identities, paths, locale and version
 * counters) as plain settable properties, and renders them as readable text. The constructor gives
 * every property a default, so a fresh instance describes a workshared central model with invalid
 * identities. The file builder reads an instance from a finished file, changes a few fields and
 * writes it back. ToString prints a fixed core block, then one line per field group whose gating
 * stream version is at or below Version, so the object reports only what its stream version can
 * carry.
 */
using System;
using System.IO;
using System.Text;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.Helper.OleFile;

namespace Autodesk.Revit.RS.Common.ClientServer.Helper.ModelStorage
{
    /// <summary>
    /// Basic file information stored in a model file.
    /// </summary>
    public class BasicFileInfo
    {
        /// <summary>
        /// Stored into OpenWorksetDefault both by the constructor and when a caller asks the file
        /// builder to reset the workset default; the property holds it as a plain int.
        /// </summary>
        public const int sWorksetConfigType_Custom = 3;

        /// <summary>
        /// Initializes a new instance of the BasicFileInfo class
        /// </summary>
        public BasicFileInfo()
        {
            // Defaults to BFISV_ModelIdentity, so ToString prints every version-gated group whose
            // gate is not greater than that value.
            Version = BasicFileInfoStreamVersion.BFISV_ModelIdentity;
            // Worksharing is on and the state is central by default; the two properties are
            // independent, so setting one never updates the other.
            IsWorkshared = true;
            WorksharingState = WorksharingState.WS_Central;
            Username = string.Empty;
            CentralPath = string.Empty;
            BuildVersion = string.Empty;
            SavedPath = string.Empty;
            OpenWorksetDefault = sWorksetConfigType_Custom;
            IsLT = false;
            // Both identities start as ModelIdentity.InvalidModelIdentity and must be assigned
            // before the object describes a real model; the file builder sets them from the
            // identities it is given.
            CentralIdentity = ModelIdentity.InvalidModelIdentity;
            LocaleWhenSaved = "???";
            AllLocalChangesSavedToCentral = false;
            // The reload fields start at -1 and GUIDValue.Invalid; ToString prints them as they
            // are whenever Version reaches their gate.
            LatestCentralVersion = -1;
            LatestCentralEpisodeGUID = GUIDValue.Invalid;
            UniqueDocumentVersionGUID = GUIDValue.Invalid;
            // The sequence starts at zero, and ToString reports it as the number of saves next to
            // UniqueDocumentVersionGUID.
            UniqueDocumentVersionSequence = 0;
            Identity = ModelIdentity.InvalidModelIdentity;
        }

        /// <summary>
        /// Get/set the version of the BasicFileInfo stream.
        /// </summary>
        public BasicFileInfoStreamVersion Version { get; set; }

        /// <summary>
        /// Get/set whether worksharing is enabled - this does not tell whether the model is the central model, which is stored in WorksharingState.
        /// </summary>
        public bool IsWorkshared { get; set; }

        /// <summary>
        /// Get/set the worksharing state - this does not tell whether worksharing is enabled, which is stored in IsWorkshared.
        /// </summary>
        public WorksharingState WorksharingState { get; set; }

        /// <summary>
        /// Get/set the username.
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// Get/set the path to the central model on disk.
        /// </summary>
        public string CentralPath { get; set; }

        /// <summary>
        /// Get/set what build of Revit created the file.
        /// </summary>
        public string BuildVersion { get; set; }

        /// <summary>
        /// Get/set the path associated with the file when it was last saved.
        /// </summary>
        public string SavedPath { get; set; }

        /// <summary>
        /// Get/set the open workset default of the file. This is actually an WorksetConfiguratonType.
        /// </summary>
        public int OpenWorksetDefault { get; set; }

        /// <summary>
        /// Get/set whether the saved file was saved by Revit LT.
        /// </summary>
        public bool IsLT { get; set; }

        /// <summary>
        /// Get/set the unique central model identity of the file.
        /// </summary>
        public ModelIdentity CentralIdentity { get; set; }

        /// <summary>
        /// Get/Set the locale when the model was saved. Added in Revit2011.
        /// </summary>
        public string LocaleWhenSaved { get; set; }

        /// <summary>
        /// Get/Set a flag which is true if all local changes are saved to central. Added in Revit2011.
        /// </summary>
        public bool AllLocalChangesSavedToCentral { get; set; }

        /// <summary>
        /// Get/Set a version number corresponding to the last reload latest. Added in Revit2011. It is not updated by third party API
        /// </summary>
        public int LatestCentralVersion { get; set; }

        /// <summary>
        /// Get/Set an episode GUID corresponding to the last reload latest. Added in Revit2011.
        /// </summary>
        public GUIDValue LatestCentralEpisodeGUID { get; set; }

        /// <summary>
        /// An identifier for a unique document version for Application API users. 
        /// This should be used by Application API users instead of the identifiers that come 
        /// from the BasicFileInfoStream.
        /// </summary>
        public GUIDValue UniqueDocumentVersionGUID { get; set; }

        /// <summary>
        ///  The sequence number for this instance of model data.
        ///  This is incremented every time the UniqueDocumentVersionGUID is changed.
        ///  They are stored separately so that the GUID can be changed, which will indicate to observers that something has changed in the file,
        ///  without modifying the BasicFileInfo stream, which is O(1) and doesn't scale.
        /// </summary>
        public int UniqueDocumentVersionSequence { get; set; }

        /// <summary>
        /// Get/Set the archived model identity.
        /// </summary>
        public ModelIdentity Identity { get; set; }

        /// <summary>
        /// Report the data members contained in this object as a multi-line string.
        /// </summary>
        /// <returns>The data members contained in this object.</returns>
        public override string ToString()
        {
            // Every field ends up on its own line; the worksharing line is built in pieces and is
            // closed by the AppendLine that follows the branch.
            StringBuilder result = new StringBuilder();
            result.Append("Worksharing: ");
            // When worksharing is off, the state is not printed at all, even though
            // WorksharingState still holds a value (WS_Central by default).
            if (IsWorkshared == false)
            {
                result.Append("Not enabled");
            }
            else
            {
                if (WorksharingState == WorksharingState.WS_Local)
                {
                    result.Append("Local");
                }
                else if (WorksharingState == WorksharingState.WS_Central)
                {
                    result.Append("Central");
                }
                else if (WorksharingState == WorksharingState.WS_InProgress)
                {
                    result.Append("In progress");
                }
                else if (WorksharingState == WorksharingState.WS_CreatedLocal)
                {
                    result.Append("Created Local");
                }
                else
                {
                    // Any WorksharingState value not matched above prints as Unknown instead of
                    // throwing.
                    result.Append("Unknown");
                }
            }

            result.AppendLine();
            result.Append("Username: ");
            result.AppendLine(Username);
            result.Append("Central Model Path: ");
            result.AppendLine(CentralPath);
            result.Append("Revit Build: ");
            result.AppendLine(BuildVersion);

            // Each block below is printed only when Version compares greater than or equal to its
            // gating enum value, so a lower Version hides the newer fields instead of failing.
            if (Version >= BasicFileInfoStreamVersion.BFISV_LastSavePath)
                result.AppendLine(String.Format("Last Save Path: {0}", SavedPath));

            if (Version >= BasicFileInfoStreamVersion.BFISV_OpenWorksetDefault)
                result.AppendLine(String.Format("Open Workset Default: {0}", OpenWorksetDefault));

            if (Version >= BasicFileInfoStreamVersion.BFISV_IsLT)
                result.AppendLine(String.Format("Revit LT File: {0}", IsLT));

            if (Version >= BasicFileInfoStreamVersion.BFISV_CentralModelIdentity)
                result.AppendLine(String.Format("Central Model Identity: {0}", CentralIdentity.IdentityGUID.GUID.ToString()));

            if (Version >= BasicFileInfoStreamVersion.BFISV_LocaleWhenSaved)
                result.AppendLine(String.Format("Locale When Saved: {0}", LocaleWhenSaved));

            if (Version >= BasicFileInfoStreamVersion.BFISV_AllLocalChangesSavedToCentral)
                result.AppendLine(String.Format("All Local Changes Saved To Central: {0}", AllLocalChangesSavedToCentral));

            // Both reload fields share one gate, so they always appear together or not at all.
            if (Version >= BasicFileInfoStreamVersion.BFISV_LatestCentralVersionAndEpisode)
            {
                result.AppendLine(String.Format("Central model's version number corresponding to the last reload latest: {0}", LatestCentralVersion));
                result.AppendLine(String.Format("Central model's episode GUID corresponding to the last reload latest: {0}", LatestCentralEpisodeGUID.ToString()));
            }

            // The GUID and the sequence go into one sentence; with constructor defaults at this
            // level the count reads 0.
            if (Version >= BasicFileInfoStreamVersion.BFISV_UniqueDocumentVersionIdentifier)
                result.AppendLine(String.Format("The unique document version identifier is {0} for {1} saves.", UniqueDocumentVersionGUID.GUID.ToString(), UniqueDocumentVersionSequence));

            if (Version >= BasicFileInfoStreamVersion.BFISV_ModelIdentity)
                result.AppendLine(String.Format("Model Identity: {0}", Identity.IdentityGUID.GUID.ToString()));

            return result.ToString();
        }
    };
}
