/*
 * A FileStream that can snapshot its file into a backup and roll the file back when a later write,
 * flush, seek or position change throws. beginAtomWrite copies the current contents to a backup
 * file beside the original. Any failing I/O override then truncates the file, copies the backup
 * back, restores the saved position and records the outcome in AtomStatus before rethrowing.
 * endAtomWrite, which Close also runs, flushes and deletes the backup. Without beginAtomWrite no
 * backup exists, and a failing operation is simply rethrown.
 */
using System;
using System.IO;
using System.Reflection;
using Autodesk.Bcg.Logging;

namespace Autodesk.Revit.RS.Common.ClientServer.Helper.Utils
{
	public class AtomFileStream : FileStream
	{
		private static readonly ILog Log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
		/// <summary>
		/// Public and assignable, so code that builds streams through this delegate can be given a
		/// different constructor.
		/// </summary>
		public static Func<string, FileMode, FileAccess, FileShare, AtomFileStream> StreamConstructingFunc =
			 (fileName, fileMode, fileAccess, fileShare) => new AtomFileStream(fileName, fileMode, fileAccess, fileShare);
		private const string BACKUP_PREFIX = "~";
		private const string BACKUP_EXTENSION = ".bak";
		private static readonly int READBUFFER_LENGTH = 4096;

		private string mBackupFilePath;
		private AtomFileStatus mStatus;
		private FileStream mBackupFileStream;
		private long mOriginalPosition;

		public AtomFileStream(string filePath, FileMode fileMode, FileAccess fileAccess, FileShare fileShare) :
			base(filePath, fileMode, fileAccess, fileShare)
		{
			string pureFileName = Path.GetFileName(filePath);
			// For example, data/model.dat gets the backup path data/~model.dat.bak.
			mBackupFilePath = Path.Combine(Path.GetDirectoryName(filePath), BACKUP_PREFIX + pureFileName + BACKUP_EXTENSION);
			mStatus = AtomFileStatus.Success;
			// -1 means no position is saved, so a restore leaves the position unchanged.
			mOriginalPosition = -1;
		}

		public override void Write(byte[] array, int offset, int count)
		{
			try
			{
				base.Write(array, offset, count);
			}
			catch (Exception)
			{
				// restore
				restoreFromBackup();
				throw;
			}
		}

		public override void WriteByte(byte value)
		{
			try
			{
				base.WriteByte(value);
			}
			catch (Exception)
			{
				restoreFromBackup();
				throw;
			}

		}

		public override void Flush()
		{
			try
			{
				base.Flush();
			}
			catch (Exception)
			{
				restoreFromBackup();
				throw;
			}

		}

		/// <summary>
		/// Flushes, then always throws IOException so that the restore path runs. The caller always
		/// receives the exception.
		/// </summary>
		public void FlushForTest()
		{
			try
			{
				base.Flush();
				// trick to simulate an exception during flush which is usually the case
				throw new IOException();
			}
			catch (Exception)
			{
				restoreFromBackup();
				throw;
			}
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			try
			{
				return base.Seek(offset, origin);
			}
			catch (Exception)
			{
				Log.Debug("Trying to SEEK and AtomFileStream does NOT support this");
				restoreFromBackup();
				throw;
			}
		}

		public override long Position
		{
			get
			{
				try
				{
					return base.Position;
				}
				catch (Exception)
				{
					restoreFromBackup();
					throw;
				}
			}
			set
			{
				try
				{
					base.Position = value;
				}
				catch (Exception)
				{
					restoreFromBackup();
					throw;
				}
			}
		}

		/// <summary>
		/// finally makes the base close run even when the final flush throws. In that case the
		/// Flush override has already restored the file from the backup, which still exists.
		/// </summary>
		public override void Close()
		{
			try
			{
				endAtomWrite();
			}
			finally
			{
				base.Close();
			}
		}

		public void beginAtomWrite()
		{
			createBackup();
		}

		public void endAtomWrite()
		{
			Flush();
			deleteBackupIfExists();
		}

		/// <summary>
		/// Deletes any earlier backup and flushes so the bytes on disk are current. It then copies
		/// the whole file from offset 0 and returns to the saved position. On failure any partial
		/// backup is deleted, so a false result leaves no rollback in place; beginAtomWrite ignores
		/// this result.
		/// </summary>
		private Boolean createBackup()
		{
			deleteBackupIfExists();
			Flush();
			mOriginalPosition = base.Position;

			try
			{
				// copy the data to backup file
				base.Position = 0;
				mBackupFileStream = new FileStream(mBackupFilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
				byte[] buffer = new byte[READBUFFER_LENGTH];
				int ret = 0;
				while ((ret = base.Read(buffer, 0, READBUFFER_LENGTH)) > 0)
				{
					mBackupFileStream.Write(buffer, 0, ret);
				}
				mBackupFileStream.Flush();
				base.Position = mOriginalPosition;
				return true;
			}
			catch (Exception)
			{
				// restore
				base.Position = mOriginalPosition;
				// delete the probably created backup file
				deleteBackupIfExists();
				return false;
			}
		}

		/// <summary>
		/// Also resets mOriginalPosition to -1. Errors are swallowed; if closing throws,
		/// mBackupFileStream stays set and a later call tries again.
		/// </summary>
		private void deleteBackupIfExists()
		{
			// already deleted
			if (mBackupFileStream == null)
			{
				return;
			}
			mOriginalPosition = -1;
			try
			{
				mBackupFileStream.Close();
				mBackupFileStream = null;
				System.IO.File.Delete(mBackupFilePath);
			}
			catch (Exception)
			{
				// doesn't matter if we can't delete right now
			}
		}

		/// <summary>
		/// Uses base.SetLength and base.Write instead of the overrides, so a failure here cannot
		/// start another restore. The backup is kept afterwards, so a later failure can restore
		/// again.
		/// </summary>
		private void restoreFromBackup()
		{
			if (mBackupFileStream == null)
			{
				return;
			}

			try
			{
				base.SetLength(0);
				mBackupFileStream.Position = 0;
				byte[] buffer = new byte[READBUFFER_LENGTH];
				int ret = 0;
				while ((ret = mBackupFileStream.Read(buffer, 0, READBUFFER_LENGTH)) > 0)
				{
					base.Write(buffer, 0, ret);
				}
				if (mOriginalPosition >= 0)
				{
					base.Position = mOriginalPosition;
				}
				mStatus = AtomFileStatus.RestoreSuccess;

			}
			catch (Exception)
			{
				mStatus = AtomFileStatus.RestoreFailed;

			}
		}

		public FileStream BasicFileStream
		{
			get { return this; }
		}

		public AtomFileStatus AtomStatus
		{
			get { return mStatus; }
		}
	}
}
