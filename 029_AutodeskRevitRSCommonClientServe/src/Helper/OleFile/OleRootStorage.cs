using System;
using System.Runtime.InteropServices.ComTypes;

using System.IO;

// Win32API
using Autodesk.Revit.RS.Common.ClientServer.Helper.Exceptions;
using System.Runtime.InteropServices;


namespace Autodesk.Revit.RS.Common.ClientServer.Helper.OleFile
{

	public class OleRootStorage : OleStorage
	{
		#region Data Members
		public static readonly Guid IID_IStorage = new Guid("0000000B-0000-0000-C000-000000000046");
		public string StoragePath
		{
			get { return mStoragePath; }
		}
		private string mStoragePath = string.Empty;
		#endregion

		public OleRootStorage()
		{

		}

		public bool Create(string filePath)
		{
			StorageMode e = StorageMode.Write | StorageMode.ShareExclusive | StorageMode.Create;

			return Create(filePath, e);
		}

		public bool Create(string filePath, StorageMode grfMode)
		{
			Dispose(true);
			if (!string.IsNullOrEmpty(System.IO.Path.GetDirectoryName(filePath)) && !Directory.Exists(System.IO.Path.GetDirectoryName(filePath)))
			{
				Directory.CreateDirectory(System.IO.Path.GetDirectoryName(filePath));
			}
			mStoragePath = filePath;

			// replace StgCreateDocfile to StgCreateStorageEx for supporting sector size larger than 512 bytes
			object comStorage;
			Guid iid = new Guid(IID_IStorage.ToByteArray());
			Win32APIs.STGOPTIONS opts = GetDefaultStgOptions();
			uint hr = Win32APIs.StgCreateStorageEx(StoragePath, (int)grfMode, (int)STGFMT.STGFMT_STORAGE, 0, ref opts, IntPtr.Zero, ref iid, out comStorage);
			if (hr != 0)
			{
				throw new OleCOMException(filePath, new System.Runtime.InteropServices.COMException("Failed to create ole file.", (int)hr));
			}

			if (comStorage == null)
			{
				mStoragePath = string.Empty;
				return false;
			}
			COMStorage = (comStorage as IStorage);
			if (COMStorage == null)
			{
				Marshal.ReleaseComObject(comStorage);
				mStoragePath = string.Empty;
				return false;
			}
			mStorageName = filePath;
			return true;
		}
		/// <param name="grfMode">0 can be READ mode</param>
		public bool Open(string filePath, int grfMode)
		{
			Dispose(true);
			mStoragePath = filePath;

			// replace StgOpenStorage to StgOpenStorageEx for supporting sector size larger than 512 bytes
			object comStorage;
			Guid iid = new Guid(IID_IStorage.ToByteArray());
			Win32APIs.STGOPTIONS opts = GetDefaultStgOptions();
			uint hr = Win32APIs.StgOpenStorageEx(StoragePath, grfMode, (int)STGFMT.STGFMT_STORAGE, 0, ref opts, IntPtr.Zero, ref iid, out comStorage);
			if (hr != 0)
			{
				throw new OleCOMException(filePath, new System.Runtime.InteropServices.COMException("Failed to open ole file.", (int)hr));
			}

			if (comStorage == null)
			{
				mStoragePath = string.Empty;
				return false;
			}
			COMStorage = (comStorage as IStorage);
			if (COMStorage == null)
			{
				System.Runtime.InteropServices.Marshal.ReleaseComObject(comStorage);
				mStoragePath = string.Empty;
				return false;
			}
			mStorageName = filePath;
			return true;
		}

		/// <summary>
		/// Commit the change to storage file and do necessary cleanup
		/// </summary>
		/// <param name="isSave">whether pending changes are committed before closing</param>
		public void Close(bool isSave)
		{
			if (isSave)
			{
				// commit any pending changing to storage file
				Commit();
			}
			mStoragePath = string.Empty;
			Dispose(true);
		}

		/// <summary>
		///  Get the default STGOPTIONS
		///  When calling StgCreateStorageEx, if pStgOptions->ulSectorSize > 512,the resulting root storage object will be opened in large-sector mode,
		///  thus supporting sector sizes greater than 512 bytes.
		///  We hardly coding the large sector size to 4096 because the rootstorage object could only be opened in large-sector mode with its substorages
		///  and streams share the same sector size. The child streams will inherit the sector size from storage file.
		/// </summary>
		/// <returns></returns>
		private Win32APIs.STGOPTIONS GetDefaultStgOptions()
		{
			//16.5.2.5 (MS Structured Storage format)
			//the format version (bits 15-0): MUST be set to 3 or 4
			//Header: uSectorShift (2 bytes) - MUST uniquely determine the sector size.
			//    512-byte sectors(2^9 = 512)
			//    4096 - byte sectors(2^12 = 4096)
			// Each substorage and stream inherits the sector and minisector size of the storage file, which is defined in the header.
			// When creating a new storage file, these settings must be selected. Other values of an unsigned 16-bit integer are undefined.
			return new Win32APIs.STGOPTIONS
			{
				usVersion = 1,
				reserved = 0,
				ulSectorSize = 4096, // or 512
				pwcsTemplateFile = null,
			};
		}
	}
}
