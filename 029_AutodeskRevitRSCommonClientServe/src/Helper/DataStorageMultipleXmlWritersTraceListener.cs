using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Autodesk.Revit.RS.Common.ClientServer.Helper
{
    public class DataStorageMultipleXmlWritersTraceListener : XmlWriterTraceListener
    {
        private string mDirectoryPath = String.Empty;

        private string mFileNameWithoutExt = String.Empty;
        private string mFileExtention = String.Empty;

        private const string sFileCountQuotaAttribute = "maxFileCount";
        private const string sFileSizeQuotaAttribute = "maxFileSizeInKB";

        private const string sDefaultLogFileName = "defaultLogFile";
        private const string sDefaultLogFileExtention = ".svclog";

        private const int sDefaultMaxFileCount = 4;
        private const int sDefaultMaxFileSize = 268435456;

        private int mMaxFileCount = -1;
        private int mMaxFileSize = -1;

        private Queue<string> mExistingNumberedFilePathQueue;

        private int mExistingGreatestFileNum = -1;

        private FileStream mCurrentFileStream;

        public DataStorageMultipleXmlWritersTraceListener(string filePath)
            : base(new MemoryStream())
        {
            mDirectoryPath = Path.GetDirectoryName(filePath);
            mFileNameWithoutExt = Path.GetFileNameWithoutExtension(filePath);
            mFileExtention = Path.GetExtension(filePath);
        }

        public DataStorageMultipleXmlWritersTraceListener()
            : this(String.Format("{0}.{1}{2}", sDefaultLogFileName, Guid.NewGuid(), sDefaultLogFileExtention))
        {
        }

        protected override string[] GetSupportedAttributes()
        {
            string[] attributes = base.GetSupportedAttributes();
            int index = (attributes != null ? attributes.Length : 0) + 2;

            string[] resultAttributes = new string[index];

            if (attributes != null)
            {
                Array.Copy(attributes, resultAttributes, attributes.Length);
            }

            resultAttributes[index - 2] = sFileCountQuotaAttribute;
            resultAttributes[index - 1] = sFileSizeQuotaAttribute;

            return resultAttributes;
        }

        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            checkQuota();

            base.TraceData(eventCache, source, eventType, id, data);
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id)
        {
            checkQuota();

            base.TraceEvent(eventCache, source, eventType, id);
        }

        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, params object[] data)
        {
            checkQuota();

            base.TraceData(eventCache, source, eventType, id, data);
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
        {
            checkQuota();

            base.TraceEvent(eventCache, source, eventType, id, format, args);
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
        {
            checkQuota();

            base.TraceEvent(eventCache, source, eventType, id, message);
        }

        public override void TraceTransfer(TraceEventCache eventCache, string source, int id, string message, Guid relatedActivityId)
        {
            checkQuota();

            base.TraceTransfer(eventCache, source, id, message, relatedActivityId);
        }

        private int MaxFileCount
        {
            get
            {
                if (mMaxFileCount <= 0)
                {
                    try
                    {
                        string attribute = Attributes[sFileCountQuotaAttribute];
                        if (attribute != null)
                        {
                            mMaxFileCount = int.Parse(attribute);
                        }
                    }
                    catch (Exception)
                    {
                    }

                    if (mMaxFileCount <= 0)
                    {
                        mMaxFileCount = sDefaultMaxFileCount;
                    }
                }

                return mMaxFileCount;
            }
        }

        private int MaxFileSize
        {
            get
            {
                if (mMaxFileSize <= 0)
                {
                    try
                    {
                        string attribute = Attributes[sFileSizeQuotaAttribute];
                        if (attribute != null)
                        {
                            mMaxFileSize = int.Parse(attribute) * 1024;
                        }
                    }
                    catch (Exception)
                    {
                    }

                    if (mMaxFileSize <= 0)
                    {
                        mMaxFileSize = sDefaultMaxFileSize;
                    }
                }
                return mMaxFileSize;
            }
        }

        private void checkQuota()
        {
            if (mCurrentFileStream == null || mCurrentFileStream.Length >= MaxFileSize)
            {
                createNewFileStream();
            }
        }

        private void createNewFileStream()
        {
            if (mExistingNumberedFilePathQueue == null)
            {
                retrieveExistingNumberedFilePaths();
            }

            int newFileNum = 0;
            if (mExistingGreatestFileNum < int.MaxValue)
            {
                newFileNum = mExistingGreatestFileNum + 1;
            }

            string newFilePath = compileNumberedFilePath(newFileNum);
            FileStream oldFileStream = mCurrentFileStream;
            mCurrentFileStream = new FileStream(newFilePath, FileMode.Create);

            mExistingNumberedFilePathQueue.Enqueue(newFilePath);
            mExistingGreatestFileNum = newFileNum;

            TextWriter oldTextWriter = Writer;
            Writer = new StreamWriter(mCurrentFileStream, oldTextWriter.Encoding);
            oldTextWriter.Close();

            // close the old file stream
            if (oldFileStream != null)
            {
                oldFileStream.Close();
            }

            while (mExistingNumberedFilePathQueue.Count > MaxFileCount)
            {
                try
                {
                    File.Delete(mExistingNumberedFilePathQueue.Dequeue());
                }
                catch (Exception) { }
            }

            // when the file number has wrapped around to 0, remove every older file so only the new one remains
            if (newFileNum == 0 && mExistingNumberedFilePathQueue.Count > 1)
            {
                while (mExistingNumberedFilePathQueue.Count > 1)
                {
                    try
                    {
                        File.Delete(mExistingNumberedFilePathQueue.Dequeue());
                    }
                    catch (Exception) { }
                }
            }
        }

        private void retrieveExistingNumberedFilePaths()
        {
            // retrieve the existing file list
            SortedDictionary<int, string> filePathDict = new SortedDictionary<int, string>();
            mExistingGreatestFileNum = -1;

            DirectoryInfo dirInfo = new DirectoryInfo(String.IsNullOrEmpty(mDirectoryPath) ? "." : mDirectoryPath);
            FileInfo[] fileInfoList = dirInfo.GetFiles(String.Format("{0}.*{1}", mFileNameWithoutExt, mFileExtention), SearchOption.TopDirectoryOnly);
            foreach (FileInfo fileInfo in fileInfoList)
            {
                int fileNum = -1;
                try
                {
                    String fileNumString = fileInfo.Name.Substring(mFileNameWithoutExt.Length + 1).Split('.')[0];
                    fileNum = int.Parse(fileNumString);
                }
                catch (Exception) { }

                if (fileNum < 0)
                {
                    continue;
                }

                if (mExistingGreatestFileNum < fileNum)
                {
                    mExistingGreatestFileNum = fileNum;
                }

                filePathDict.Add(fileNum, fileInfo.FullName);
            }

            mExistingNumberedFilePathQueue = new Queue<string>(filePathDict.Values);
        }

        private string compileNumberedFilePath(int fileNum)
        {
            return Path.Combine(mDirectoryPath, String.Format("{0}.{1}{2}", mFileNameWithoutExt, fileNum, mFileExtention));
        }

    }

}
