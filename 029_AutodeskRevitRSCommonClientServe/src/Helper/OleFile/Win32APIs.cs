using System;

using System.Runtime.InteropServices;


namespace Autodesk.Revit.RS.Common.ClientServer.Helper.OleFile
{
	public class Win32APIs
	{
		public struct STGOPTIONS
		{
			public UInt16 usVersion;
			public UInt16 reserved;
			public UInt32 ulSectorSize;

			[MarshalAs(UnmanagedType.LPWStr)]
			public String pwcsTemplateFile;
		}

		[DllImport("ole32.dll")]
		public static extern uint StgCreateStorageEx([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName,
			Int32 grfMode,
			Int32 stgfmt, // 0 = compound file
			UInt32 grfAttrs,  // reserved -> 0
			[In] ref STGOPTIONS pStgOptions,
			[In] IntPtr reserved2,
			[In] ref Guid riid,
			[MarshalAs(UnmanagedType.IUnknown)] out object ppObjectOpen);

		[DllImport("ole32.dll")]
		public static extern uint StgOpenStorageEx([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName,
			Int32 grfMode,
			Int32 stgfmt, // 0 = compound file
			UInt32 grfAttrs,  // reserved -> Must by zero
			[In] ref STGOPTIONS pStgOptions,
			[In] IntPtr reserved2,
			[In] ref Guid riid,
			[MarshalAs(UnmanagedType.IUnknown)] out object ppObjectOpen);
	}
}
