namespace Autodesk.Revit.RS.Common.ClientServer.Helper.ModelStorage
{
    /// BasicFileInfo const values for this table related to the Autodesk::Revit::DB namespace (such as BasicFileInfo)
    // The stored version is used when loading the document to help distinguish how to load the stream.
    public enum BasicFileInfoStreamVersion
    {
        /// The original
        BFISV_Orig = 0,
        /// New path information to support Backup and Relinquish Broken File Prevention
        BFISV_LastSavePath = 1,
        /// Will separate the part of the BuildVersion not changed by Internal Builds from the rest of the BuildVersion.
        BFISV_DetailedBuildVersion = 2,
        /// OpenWorksetDefault added
        BFISV_OpenWorksetDefault = 3,
        /// IsLT added
        BFISV_IsLT = 4,
        /// CentralModelIdentity added
        BFISV_CentralModelIdentity = 5,
        /// LocaleWhenSaved added
        BFISV_LocaleWhenSaved = 6,
        /// AllLocalChangesSavedToCentral added
        BFISV_AllLocalChangesSavedToCentral = 7,
        /// LatestCentralVersionAndEpisode added
        BFISV_LatestCentralVersionAndEpisode = 8,
        /// UniqueDocumentVersionIdentifier added
        BFISV_UniqueDocumentVersionIdentifier = 9,
        /// ModelIdentity added
        BFISV_ModelIdentity = 10,
        /// Not used -- in place to postpone initialization of BFI till actually needed
        BFISV_Max = 11
    }
}
