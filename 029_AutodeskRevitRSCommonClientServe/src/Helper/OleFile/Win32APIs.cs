/*
 * Provides the two storage entry points used by the root storage. Each calls ole32's
 * StgCreateStorageEx or StgOpenStorageEx through P/Invoke, and builds the storage through
 * CompoundFileStorage when ole32 cannot be loaded. On that fallback path the returned HRESULT is
 * always 0. Only the path and either the sector size (create) or grfMode (open) are passed on;
 * stgfmt, the IID and the other options are not used.
 */
using System;

using System.Runtime.InteropServices;


namespace Autodesk.Revit.RS.Common.ClientServer.Helper.OleFile
{
	public class Win32APIs
	{
		/// <summary>
		/// The field order matches the native STGOPTIONS, so the struct can be passed by reference.
		/// ulSectorSize is the only field the fallback path reads.
		/// </summary>
		public struct STGOPTIONS
		{
			public UInt16 usVersion;
			public UInt16 reserved;
			public UInt32 ulSectorSize;

			[MarshalAs(UnmanagedType.LPWStr)]
			public String pwcsTemplateFile;
		}

		/// <summary>
		/// ole32's StgCreateStorageEx; where ole32 is absent the compound file is created through OpenMcdf.
		/// </summary>
		public static uint StgCreateStorageEx(string pwcsName, Int32 grfMode, Int32 stgfmt, UInt32 grfAttrs, ref STGOPTIONS pStgOptions, IntPtr reserved2, ref Guid riid, out object ppObjectOpen)
		{
			try
			{
				return Ole32StgCreateStorageEx(pwcsName, grfMode, stgfmt, grfAttrs, ref pStgOptions, reserved2, ref riid, out ppObjectOpen);
			}
			catch (DllNotFoundException)
			{
				ppObjectOpen = CompoundFileStorage.Create(pwcsName, pStgOptions.ulSectorSize);
				return 0;
			}
		}

		/// <summary>
		/// ole32's StgOpenStorageEx; where ole32 is absent the compound file is opened through OpenMcdf.
		/// </summary>
		public static uint StgOpenStorageEx(string pwcsName, Int32 grfMode, Int32 stgfmt, UInt32 grfAttrs, ref STGOPTIONS pStgOptions, IntPtr reserved2, ref Guid riid, out object ppObjectOpen)
		{
			try
			{
				return Ole32StgOpenStorageEx(pwcsName, grfMode, stgfmt, grfAttrs, ref pStgOptions, reserved2, ref riid, out ppObjectOpen);
			}
			catch (DllNotFoundException)
			{
				ppObjectOpen = CompoundFileStorage.Open(pwcsName, grfMode);
				return 0;
			}
		}

		[DllImport("ole32.dll", EntryPoint = "StgCreateStorageEx")]
		private static extern uint Ole32StgCreateStorageEx([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName,
			Int32 grfMode,
			Int32 stgfmt, // 0 = compound file
			UInt32 grfAttrs,  // reserved -> 0
			[In] ref STGOPTIONS pStgOptions,
			[In] IntPtr reserved2,
			[In] ref Guid riid,
			[MarshalAs(UnmanagedType.IUnknown)] out object ppObjectOpen);

		[DllImport("ole32.dll", EntryPoint = "StgOpenStorageEx")]
		private static extern uint Ole32StgOpenStorageEx([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName,
			Int32 grfMode,
			Int32 stgfmt, // 0 = compound file
			UInt32 grfAttrs,  // reserved -> Must by zero
			[In] ref STGOPTIONS pStgOptions,
			[In] IntPtr reserved2,
			[In] ref Guid riid,
			[MarshalAs(UnmanagedType.IUnknown)] out object ppObjectOpen);
	}
}
