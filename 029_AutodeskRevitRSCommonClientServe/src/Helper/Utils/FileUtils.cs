/*
 * Static file-system helpers that add optional logging to delete, create and clear operations.
 * DeleteFile and DeleteFolder log the exception message, and swallow the exception unless the
 * silent flag is false. DumpDirectory empties a directory by moving it to a random folder under
 * the temp path and deleting it there, retrying on failure, and then can recreate it empty.
 */
using System;
using System.IO;
using Autodesk.Bcg.Logging;

namespace Autodesk.Revit.RS.Common.ClientServer.Helper.Utils
{
	public static class FileUtils
	{
		/// <exception cref="UnauthorizedAccessException">
		/// The caller does not have the required permission. -or-path describes a directory.
		/// </exception>
		/// <exception cref="System.Security.SecurityException">
		/// The caller does not have the required permission.
		/// </exception>
		public static void DeleteFile(string filePath, ILog logger = null, bool siliently = true)
		{
			try
			{
				File.Delete(filePath);
			}
			catch (Exception e)
			{
				if (logger != null)
				{
					logger.Error(e.Message);
				}

				if (!siliently)
				{
					throw e;
				}
			}
		}

		public static void DeleteFolder(string folderPath, ILog logger = null, bool siliently = true)
		{
			try
			{
				// Recursive, so all contents are deleted too.
				Directory.Delete(folderPath, true);
			}
			catch (Exception e)
			{
				if (logger != null)
				{
					logger.Error(e.Message);
				}

				if (!siliently)
				{
					throw e;
				}
			}
		}

		public static void CreateDirectory(string path, ILog logger = null)
		{
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
				if (logger != null)
				{
					logger.Info("Created directory: " + path);
				}
			}
		}

		public static bool DumpDirectory(string directory, ILog logger = null, int dumpRetryTimes = 10, bool reCreateDir = true)
		{
			bool ret = true;

			if (Directory.Exists(directory))
			{
				if (logger != null)
				{
					logger.Info("Clean up directory: " + directory);
				}

				// A new GUID for the folder name keeps clashes with existing temp folders
				// unlikely. The same path is reused on every retry.
				string dumpPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
				bool dumpSucceed = false;
				int remainingDumpTimes = 0;
				// The post-increment counts attempts from 0, so a dumpRetryTimes of 10 allows 10
				// tries (counter values 0 to 9), with a 10 ms sleep after each failure.
				while (!dumpSucceed && remainingDumpTimes ++ < dumpRetryTimes)
				{
					try
					{
						// This check lets a retry go straight to deleting dumpPath when an earlier
						// attempt moved the folder but failed to delete it.
						if (Directory.Exists(directory))
						{
							Directory.Move(directory, dumpPath);
						}

						Directory.Delete(dumpPath, true);
						dumpSucceed = true;
					}
					catch (Exception e)
					{
						if (logger != null)
						{
							logger.Error("Dump directory " + directory + " failed due to " + e.ToString());
						}

						dumpSucceed = false;
						System.Threading.Thread.Sleep(10);
					}
				}

				ret = dumpSucceed;
			}

			// Recreation runs even when the directory did not exist or the dump failed. The result
			// is false only after a failed dump or a failure here.
			try
			{
				if (reCreateDir)
				{
					CreateDirectory(directory);
				}
			}
			catch (Exception e)
			{
				ret = false;
				if (logger != null)
				{
					logger.Info(e);
				}
			}

			return ret;
		}
	}
}
