/*
 * Wraps a COM IStorage node of a compound file and keeps track of the child storages and streams
 * created or opened through it, so that one Dispose releases the whole tree. Each create or open
 * call goes to the COM storage, wraps the result in a new OleStorage or OleStream, and adds that
 * wrapper to a list. An open call first returns any tracked child with the same name instead of
 * opening it again. COM failures are rethrown as OleCOMException carrying the element name.
 * Disposal releases the children before the storage itself.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;


using Autodesk.Revit.RS.Common.ClientServer.Helper.Exceptions;

namespace Autodesk.Revit.RS.Common.ClientServer.Helper.OleFile
{

	public class OleStorage : IDisposable
	{
		#region Data Members
		private IStorage mCOMStorage;
		/// <summary>
		/// Setting this first disposes the current COM storage and every tracked child, so a
		/// derived class can swap in a new root without keeping the old one alive.
		/// </summary>
		protected IStorage COMStorage
		{
			get { return mCOMStorage; }
			set
			{
				Dispose(true);
				mCOMStorage = value;
			}
		}
		protected string mStorageName = string.Empty;
		private List<OleStorage> mSubStorages = new List<OleStorage>();
		private List<OleStream> mStreams = new List<OleStream>();
		#endregion

		public OleStorage()
		{

		}

		/// <summary>
		/// Used for child wrappers. The wrapper takes ownership of the given COM storage and
		/// releases it when it is disposed.
		/// </summary>
		protected OleStorage(IStorage storage, string name)
		{
			mStorageName = name;
			mCOMStorage = storage;

		}

		public OleStorage CreateSubStorage(string subStorageName)
		{
			// Defaults to the write, exclusive-share and create flags.
			StorageMode e = StorageMode.Write | StorageMode.ShareExclusive | StorageMode.Create;

			return CreateSubStorage(subStorageName, e);
		}

		public OleStorage CreateSubStorage(string subStorageName, StorageMode grfMode)
		{
			// Returns null instead of throwing when no storage is held, such as before a root is
			// created or opened, or after Dispose.
			if (mCOMStorage == null)
			{
				return null;
			}
			IStorage comSubStorage = null;
			try
			{
				mCOMStorage.CreateStorage(subStorageName, (uint)grfMode, 0, 0, out comSubStorage);
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				throw new OleCOMException(subStorageName, "Failed to create sub storage.", e);
			}
			catch
			{
				throw;
			}
			OleStorage rsSubStorage = new OleStorage(comSubStorage, subStorageName);
			// Tracked so that Dispose releases it and a later OpenSubStorage with the same name
			// returns this same wrapper.
			mSubStorages.Add(rsSubStorage);
			return rsSubStorage;
		}

		public OleStorage OpenSubStorage(string storageName, StorageMode grfMode)
		{
			// A name that is already tracked returns the existing wrapper and ignores grfMode, so
			// the same child is not opened twice through this object.
			OleStorage rsSubStorage = FindSubStorage(storageName);
			if (rsSubStorage != null)
			{
				return rsSubStorage;
			}
			IStorage comSubStorage;

			try
			{
				mCOMStorage.OpenStorage(storageName, null, (uint)grfMode, IntPtr.Zero, 0, out comSubStorage);
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				throw new OleCOMException(storageName, "Failed to open sub storage.", e);
			}

			if (comSubStorage == null)
			{
				rsSubStorage = null;
			}
			else
			{
				rsSubStorage = new OleStorage(comSubStorage, storageName);
				mSubStorages.Add(rsSubStorage);
			}
			return rsSubStorage;
		}

		/// <summary>
		/// Linear search by exact, case-sensitive name. It only covers children created or opened
		/// through this wrapper, so an element that exists in the file but was never opened here is
		/// not found.
		/// </summary>
		private OleStorage FindSubStorage(string storageName)
		{
			foreach (OleStorage subStorage in mSubStorages)
			{
				if (storageName == subStorage.mStorageName)
				{
					return subStorage;
				}
			}
			return null;
		}

		public OleStream CreateStream(string streamName)
		{
			StorageMode e = StorageMode.Write | StorageMode.ShareExclusive | StorageMode.Create;

			return CreateStream(streamName, e);
		}

		/// <summary>
		/// Each call adds a new wrapper to the list even when one with the same name is already
		/// tracked, and FindStream then returns the earliest one.
		/// </summary>
		public OleStream CreateStream(string streamName, StorageMode grfMode)
		{
			System.Runtime.InteropServices.ComTypes.IStream comStream = null;
			try
			{
				mCOMStorage.CreateStream(streamName, (uint)grfMode, 0, 0, out comStream);
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				throw new OleCOMException(streamName, "Failed to create stream.", e);
			}
			catch
			{
				throw;
			}
			OleStream rsStream = new OleStream(comStream, streamName);
			mStreams.Add(rsStream);
			return rsStream;
		}

		public OleStream OpenStream(string streamName, StorageMode grfMode)
		{
			// Same reuse rule as OpenSubStorage: a tracked stream is returned as it is, whatever
			// grfMode is passed.
			OleStream rsStream = FindStream(streamName);
			if (rsStream != null)
			{
				return rsStream;
			}
			System.Runtime.InteropServices.ComTypes.IStream comStream;
			try
			{
				mCOMStorage.OpenStream(streamName, IntPtr.Zero, (uint)grfMode, 0, out comStream);
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				throw new OleCOMException(streamName, "Failed to open stream.", e);
			}
			if (COMStorage == null)
			{
				rsStream = null;
			}
			else
			{
				rsStream = new OleStream(comStream, streamName);
				mStreams.Add(rsStream);
			}
			return rsStream;
		}

		private OleStream FindStream(string streamName)
		{
			foreach (OleStream stream in mStreams)
			{
				if (stream.StreamName == streamName)
				{
					return stream;
				}
			}
			return null;
		}

		/// <summary>
		/// import a stream from a file
		/// </summary>
		/// <param name="streamName">name of stream</param>
		/// <param name="strStreamFilePath">the file stream will import from</param>
		public OleStream ImportStream(string streamName, string strStreamFilePath)
		{
			StorageMode e = StorageMode.Write | StorageMode.ShareExclusive | StorageMode.Create;

			return ImportStream(streamName, strStreamFilePath, e);
		}

		/// <summary>
		/// Creates the stream with grfMode, then copies the whole file into it through
		/// OleStream.Import.
		/// </summary>
		public OleStream ImportStream(string streamName, string strStreamFilePath, StorageMode grfMode)
		{
			// Create(overwrite the original one) a new storage for writing
			OleStream rsStream = CreateStream(streamName, grfMode);
			if (strStreamFilePath == null)
			{
				throw new ArgumentNullException();
			}
			rsStream.Import(strStreamFilePath);
			return rsStream;
		}

		/// <summary>
		/// Any tracked wrapper for the name is released and removed before the element is deleted.
		/// The element is deleted even if it was never opened here. Returns false only when no
		/// storage is held.
		/// </summary>
		public bool RemoveStream(string streamName)
		{
			if (mCOMStorage != null)
			{
				OleStream rsStream = FindStream(streamName);
				if (rsStream != null)
				{
					rsStream.Dispose();
					mStreams.Remove(rsStream);
				}
				try
				{
					mCOMStorage.DestroyElement(streamName);
				}
				catch (System.Runtime.InteropServices.COMException e)
				{
					throw new OleCOMException(streamName, "Failed to delete " + streamName, e);
				}
				return true;
			}
			return false;
		}

		// commit any pending changes to storage changes
		public void Commit()
		{
			if (mCOMStorage != null)
			{
				try
				{
					// STGC_ONLYIFCURRENT makes the commit fail, rather than overwrite, when
					// another opener has changed the storage since this one opened it.
					mCOMStorage.Commit((uint)(STGC.STGC_ONLYIFCURRENT));
				}
				catch (System.Runtime.InteropServices.COMException e)
				{
					throw new OleCOMException(mStorageName, "Failed to Commit storage.", e);
				}
				catch
				{
					throw;
				}
			}
		}

		#region Implement IDisposable
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Children are disposed first, then the storage itself. Marshal.ReleaseComObject handles a
		/// real COM object, while a managed IStorage implementation is disposed through
		/// IDisposable.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			foreach (OleStorage subStorage in mSubStorages)
			{
				subStorage.Dispose();
			}
			foreach (OleStream rStream in mStreams)
			{
				rStream.Dispose();
			}
			if (mCOMStorage != null)
			{
				if (System.Runtime.InteropServices.Marshal.IsComObject(mCOMStorage))
					System.Runtime.InteropServices.Marshal.ReleaseComObject(mCOMStorage);
				else
					((IDisposable)mCOMStorage).Dispose();
				mCOMStorage = null;
			}
			// The lists are cleared only when disposing is true, and every call in the shown code
			// passes true.
			if (disposing)
			{
				mSubStorages.Clear();
				mStreams.Clear();
			}
		}
		#endregion
	}
}
