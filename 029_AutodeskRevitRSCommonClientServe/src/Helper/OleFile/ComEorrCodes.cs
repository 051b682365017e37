namespace Autodesk.Revit.RS.Common.ClientServer.Helper.OleFile
{
    /// <summary>
    /// The definition of the COM error code used in this project
    /// </summary>
    public enum ComEorrCodes : uint
    {
        /// 
        /// Error Code: Access is denied. 
        /// 
        STG_E_ACCESSDENIED = 0X80030005,

        /// 
        /// Error Code: The file already exists.
        /// 
        STG_E_FILEALREADYEXISTS = 0X80030050,

        /// 
        /// Error Code: There is insufficient memory available to complete the operation. 
        /// 
        STG_E_INSUFFICIENTMEMORY = 0X80030008,

        /// 
        /// Error Code: Invalid flag value.
        /// 
        STG_E_INVALIDFLAG = 0X800300FF,

        /// 
        /// Error Code: The specified name is invalid.
        /// 
        STG_E_INVALIDNAME = 0X800300FC,

        /// 
        /// Error Code: An invalid pointer or memory allocation occurred.
        /// 
        STG_E_INVALIDPOINTER = 0X80030009,

        /// 
        /// Error Code: An access violation happened.
        /// 
        STG_E_LOCKVIOLATION = 0X80030021,

        /// 
        /// Error Code: A sharing violation happened.
        /// 
        STG_E_SHAREVIOLATION = 0X80030020,

        /// 
        /// Error Code: There are too many open files.
        /// 
        STG_E_TOOMANYOPENFILES = 0X80030004,

        /// 
        /// Error Code: The function is invalid.
        /// 
        STG_E_INVALIDFUNCTION = 0X80030001,

        /// 
        /// Error Code: The parameter is invalid.
        /// 
        STG_E_INVALIDPARAMETER = 0X80030057,

        /// 
        /// Error Code: Error occurs when reverting the file.
        /// 
        STG_E_REVERTED = 0X80030102,

        /// 
        /// Error Code: The file can't be found.
        /// 
        STG_E_FILENOTFOUND = 0x80030002
    }
}
