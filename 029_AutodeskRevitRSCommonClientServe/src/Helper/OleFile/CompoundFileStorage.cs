/*
 * Gives the IStorage and IStream contracts a managed body on a compound file read and written
 * through OpenMcdf. Create and Open make a root wrapper that owns the file. CreateStorage and
 * OpenStorage hand out child wrappers that share the same file but own nothing, so only the root
 * flushes and closes it. A stream wrapper keeps just its parent storage, its name and its own
 * position, and reopens the named stream on every call. Members outside the supported set throw
 * NotSupportedException.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

using FILETIME = System.Runtime.InteropServices.ComTypes.FILETIME;
using IStream = System.Runtime.InteropServices.ComTypes.IStream;
using STATSTG = System.Runtime.InteropServices.ComTypes.STATSTG;

namespace Autodesk.Revit.RS.Common.ClientServer.Helper.OleFile
{
	/// <summary>
	/// Structured storage where ole32 is absent (e.g. on Mono): the IStorage calls that OleStorage makes,
	/// carried out on a compound file through OpenMcdf.
	/// </summary>
	internal class CompoundFileStorage : IStorage, IDisposable
	{
		/// <summary>
		/// HRESULT carried by every COMException thrown here when a named stream, storage or
		/// element is missing.
		/// </summary>
		private const int STG_E_FILENOTFOUND = unchecked((int)0x80030002);

		/// <summary>
		/// Storage whose entries this instance creates, opens and deletes; for a root wrapper it is
		/// the same object as mRoot.
		/// </summary>
		private OpenMcdf.Storage mStorage;
		/// <summary>
		/// Set only by Create and Open; child wrappers get null, so their Commit and Dispose leave
		/// the file untouched.
		/// </summary>
		private OpenMcdf.RootStorage mRoot;

		private CompoundFileStorage(OpenMcdf.Storage storage, OpenMcdf.RootStorage root)
		{
			mStorage = storage;
			mRoot = root;
		}

		public static CompoundFileStorage Create(string filePath, uint sectorSize)
		{
			// The sector size picks the file version: 512 or less gives V3, anything larger (4096,
			// say) gives V4.
			OpenMcdf.Version version = sectorSize > 512 ? OpenMcdf.Version.V4 : OpenMcdf.Version.V3;
			OpenMcdf.RootStorage root = OpenMcdf.RootStorage.Create(filePath, version, OpenMcdf.StorageModeFlags.None);
			return new CompoundFileStorage(root, root);
		}

		public static CompoundFileStorage Open(string filePath, int grfMode)
		{
			// Any Write or ReadWrite bit in grfMode opens the file read-write; a mode with neither
			// bit opens it read-only.
			FileAccess access = (grfMode & (int)(StorageMode.Write | StorageMode.ReadWrite)) == 0 ? FileAccess.Read : FileAccess.ReadWrite;
			OpenMcdf.RootStorage root = OpenMcdf.RootStorage.Open(filePath, FileMode.Open, access, OpenMcdf.StorageModeFlags.None);
			return new CompoundFileStorage(root, root);
		}

		public void CreateStream(string pwcsName, uint grfMode, uint reserved1, uint reserved2, out IStream ppstm)
		{
			// An existing entry of that name, stream or storage, is deleted first, so creating
			// replaces rather than fails; grfMode is not consulted.
			if (mStorage.ContainsEntry(pwcsName))
			{
				mStorage.Delete(pwcsName);
			}
			// The stream is created empty and closed at once; the returned wrapper reopens it by
			// name on each call.
			mStorage.CreateStream(pwcsName).Dispose();
			ppstm = new CompoundFileStream(mStorage, pwcsName);
		}

		public void OpenStream(string pwcsName, IntPtr reserved1, uint grfMode, uint reserved2, out IStream ppstm)
		{
			OpenMcdf.CfbStream stream;
			// Opening here only proves the stream exists; it is closed straight away and reopened
			// by the wrapper per call.
			if (!mStorage.TryOpenStream(pwcsName, out stream))
			{
				throw new COMException("Stream not found: " + pwcsName, STG_E_FILENOTFOUND);
			}
			stream.Dispose();
			ppstm = new CompoundFileStream(mStorage, pwcsName);
		}

		public void CreateStorage(string pwcsName, uint grfMode, uint reserved1, uint reserved2, out IStorage ppstg)
		{
			if (mStorage.ContainsEntry(pwcsName))
			{
				mStorage.Delete(pwcsName);
			}
			// Same replace-on-create rule as CreateStream; the child wrapper gets a null root.
			ppstg = new CompoundFileStorage(mStorage.CreateStorage(pwcsName), null);
		}

		public void OpenStorage(string pwcsName, IStorage pstgPriority, uint grfMode, IntPtr snbExclude, uint reserved, out IStorage ppstg)
		{
			OpenMcdf.Storage storage;
			if (!mStorage.TryOpenStorage(pwcsName, out storage))
			{
				throw new COMException("Storage not found: " + pwcsName, STG_E_FILENOTFOUND);
			}
			ppstg = new CompoundFileStorage(storage, null);
		}

		/// <summary>
		/// Only a root wrapper flushes the file; on a child, and for any grfCommitFlags, nothing
		/// else happens.
		/// </summary>
		public void Commit(uint grfCommitFlags)
		{
			if (mRoot != null)
			{
				mRoot.Flush(false);
			}
		}

		public void DestroyElement(string pwcsName)
		{
			// A missing name is reported as an error rather than ignored.
			if (!mStorage.ContainsEntry(pwcsName))
			{
				throw new COMException("Element not found: " + pwcsName, STG_E_FILENOTFOUND);
			}
			mStorage.Delete(pwcsName);
		}

		/// <summary>
		/// The remaining IStorage members are not carried out; each throws NotSupportedException.
		/// </summary>
		public void CopyTo(uint ciidExclude, Guid[] rgiidExclude, IntPtr snbExclude, IStorage pstgDest) { throw new NotSupportedException(); }
		public void MoveElementTo(string pwcsName, IStorage pstgDest, string pwcsNewName, uint grfFlags) { throw new NotSupportedException(); }
		public void Revert() { throw new NotSupportedException(); }
		public void EnumElements(uint reserved1, IntPtr reserved2, uint reserved3, out IntPtr ppenum) { throw new NotSupportedException(); }
		public void RenameElement(string pwcsOldName, string pwcsNewName) { throw new NotSupportedException(); }
		public void SetElementTimes(string pwcsName, FILETIME pctime, FILETIME patime, FILETIME pmtime) { throw new NotSupportedException(); }
		public void SetClass(ref Guid clsid) { throw new NotSupportedException(); }
		public void SetStateBits(uint grfStateBits, uint grfMask) { throw new NotSupportedException(); }
		public void Stat(out STATSTG pstatstg, uint grfStatFlag) { throw new NotSupportedException(); }

		/// <summary>
		/// Closes the file only for a root wrapper; clearing mStorage makes any later call on this
		/// instance throw.
		/// </summary>
		public void Dispose()
		{
			if (mRoot != null)
			{
				mRoot.Dispose();
				mRoot = null;
			}
			mStorage = null;
		}
	}

	/// <summary>
	/// The IStream calls that OleStream makes, carried out on a compound file stream through OpenMcdf.
	/// Each call opens the stream and closes it again, so that no stream holds a stale directory entry
	/// while its siblings are created.
	/// </summary>
	internal class CompoundFileStream : IStream, IDisposable
	{
		private readonly OpenMcdf.Storage mStorage;
		private readonly string mName;
		/// <summary>
		/// Offset kept between calls, since the underlying stream is reopened for every Read, Write
		/// and Stat.
		/// </summary>
		private long mPosition;

		public CompoundFileStream(OpenMcdf.Storage storage, string name)
		{
			mStorage = storage;
			mName = name;
		}

		/// <summary>
		/// Reads up to cb bytes into pv from index 0 and advances by the count actually read: at
		/// position 10 of a 12-byte stream with cb 8, two bytes arrive and the position becomes 12.
		/// </summary>
		public void Read(byte[] pv, int cb, IntPtr pcbRead)
		{
			int read;
			using (OpenMcdf.CfbStream stream = mStorage.OpenStream(mName))
			{
				stream.Position = mPosition;
				read = stream.Read(pv, 0, cb);
			}
			mPosition += read;
			if (pcbRead != IntPtr.Zero)
			{
				Marshal.WriteInt32(pcbRead, read);
			}
		}

		/// <summary>
		/// The position advances by cb, and cb is reported as written.
		/// </summary>
		public void Write(byte[] pv, int cb, IntPtr pcbWritten)
		{
			using (OpenMcdf.CfbStream stream = mStorage.OpenStream(mName))
			{
				stream.Position = mPosition;
				stream.Write(pv, 0, cb);
			}
			mPosition += cb;
			if (pcbWritten != IntPtr.Zero)
			{
				Marshal.WriteInt32(pcbWritten, cb);
			}
		}

		/// <summary>
		/// Changes the length only; the kept position is left as it was.
		/// </summary>
		public void SetSize(long libNewSize)
		{
			using (OpenMcdf.CfbStream stream = mStorage.OpenStream(mName))
			{
				stream.SetLength(libNewSize);
			}
		}

		public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition)
		{
			// only STREAM_SEEK_SET
			if (dwOrigin != 0)
			{
				throw new NotSupportedException();
			}
			// The new position is taken as given, with no check against the stream length.
			mPosition = dlibMove;
			if (plibNewPosition != IntPtr.Zero)
			{
				Marshal.WriteInt64(plibNewPosition, mPosition);
			}
		}

		public void Stat(out STATSTG pstatstg, int grfStatFlag)
		{
			using (OpenMcdf.CfbStream stream = mStorage.OpenStream(mName))
			{
				// Type 2 is STGTY_STREAM; only the name, type and size are filled, and grfStatFlag
				// is ignored.
				pstatstg = new STATSTG { pwcsName = mName, type = 2, cbSize = stream.Length };
			}
		}

		/// <summary>
		/// Nothing is buffered here: each Write has already gone through a closed stream, and the
		/// root's Commit flushes the file.
		/// </summary>
		public void Commit(int grfCommitFlags)
		{
		}

		public void Clone(out IStream ppstm) { throw new NotSupportedException(); }
		public void CopyTo(IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten) { throw new NotSupportedException(); }
		public void LockRegion(long libOffset, long cb, int dwLockType) { throw new NotSupportedException(); }
		public void Revert() { throw new NotSupportedException(); }
		public void UnlockRegion(long libOffset, long cb, int dwLockType) { throw new NotSupportedException(); }

		/// <summary>
		/// No stream stays open between calls, so there is nothing to release.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
