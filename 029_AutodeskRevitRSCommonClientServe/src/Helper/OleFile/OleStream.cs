/*
 * Wraps one COM IStream inside a compound file and moves whole files into and out of it in
 * 4096-byte blocks. Import truncates the stream and writes a file's bytes into it. Export seeks to
 * the start of the stream and copies its reported size into a new file. Commit and Dispose follow
 * the same pattern as OleStorage.
 */
using System;

// Win32API
using Autodesk.Revit.RS.Common.ClientServer.Helper.Exceptions;

namespace Autodesk.Revit.RS.Common.ClientServer.Helper.OleFile
{
	public class OleStream : IDisposable
	{
		#region DataMembers
		/// <summary>
		/// Chunk size for both copy directions. For example, a 10000-byte file is moved as blocks
		/// of 4096, 4096 and 1808 bytes.
		/// </summary>
		private static readonly int BlockSize = 4096;
		private System.Runtime.InteropServices.ComTypes.IStream mCOMStream;
		public string StreamName
		{
			get { return mStreamName; }
		}
		protected string mStreamName = string.Empty;
		#endregion

		public OleStream(System.Runtime.InteropServices.ComTypes.IStream comStream, string streamName)
		{
			mCOMStream = comStream;
			mStreamName = streamName;
		}

		/// <summary>
		/// Import a whole file into an OLE stream
		/// </summary>
		/// <param name="filePath">the file path for import</param>
		/// <returns>true for success</returns>
		public bool Import(string filePath)
		{
			if (mCOMStream == null)
			{
				return false;
			}
			// discard the orignal value
			mCOMStream.SetSize(0);
			using (System.IO.FileStream fileStream = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
			{
				// lngPos counts the bytes still expected. The break on a zero-length read ends the
				// loop if the file yields fewer bytes than its starting Length.
				long lngPos = fileStream.Length;
				byte[] buf = new byte[BlockSize];
				while (lngPos > 0)
				{
					int byteRealRead = fileStream.Read(buf, 0, BlockSize);
					if (byteRealRead == 0)
					{
						break;
					}
					mCOMStream.Write(buf, byteRealRead, IntPtr.Zero);
					lngPos -= byteRealRead;
				}
			}
			return true;
		}

		/// <summary>
		/// Export a OLE stream to a file
		/// </summary>
		/// <param name="filePath">the file path for export</param>
		/// <returns>true for success</returns>
		public unsafe bool Export(string filePath)
		{
			if (mCOMStream == null)
			{
				return false;
			}
			System.IO.FileStream fileStream = null;
			try
			{
				fileStream = new System.IO.FileStream(filePath, System.IO.FileMode.Create);
				System.Runtime.InteropServices.ComTypes.STATSTG stg;
				// cbSize is the stream length that bounds the copy. Flag 0 is STATFLAG_DEFAULT.
				mCOMStream.Stat(out stg, 0);
				// read from the beginning of the stream (STREAM_SEEK_SET)
				mCOMStream.Seek(0, 0, IntPtr.Zero);
				int byteReallyRead = 0;

				// IStream.Read reports its byte count through a native pointer, so the address of
				// a local int is passed. This is why the method is unsafe; byteReallyRead is
				// updated by each Read call.
				IntPtr pread = new IntPtr(&byteReallyRead);
				long totalSize = stg.cbSize;
				byte[] content = new byte[BlockSize];
				while (totalSize > 0)
				{
					mCOMStream.Read(content, BlockSize, pread);
					if (byteReallyRead == 0)
					{
						break;
					}
					fileStream.Write(content, 0, byteReallyRead);
					totalSize -= byteReallyRead;
				}
			}
			catch (System.Exception)
			{
				// Any failure, including failing to open the target, returns false instead of
				// throwing. A partly written file can be left behind.
				return false;
			}
			finally
			{
				if (fileStream != null)
				{
					fileStream.Close();
				}
			}
			return true;
		}

		// commit any pending changes to storage changes
		public void Commit()
		{
			if (mCOMStream != null)
			{
				try
				{
					mCOMStream.Commit((int)STGC.STGC_ONLYIFCURRENT);
				}
				catch (System.Runtime.InteropServices.COMException e)
				{
					throw new OleCOMException(mStreamName, "Failed to commit stream.", e);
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
		/// Clearing the reference makes any later Dispose a no-op for the COM object.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (mCOMStream != null)
			{
				if (System.Runtime.InteropServices.Marshal.IsComObject(mCOMStream))
					System.Runtime.InteropServices.Marshal.ReleaseComObject(mCOMStream);
				else
					((IDisposable)mCOMStream).Dispose();
				mCOMStream = null;
			}
			if (disposing)
			{
				mStreamName = string.Empty;
			}
		}
		#endregion
	}
}
