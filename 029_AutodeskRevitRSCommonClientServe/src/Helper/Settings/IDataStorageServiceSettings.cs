using System;
using System.Collections.Generic;
using Autodesk.Revit.RS.Common.ClientServer.Helper.Configuration;

namespace Autodesk.Revit.RS.Common.ClientServer.Helper.Settings
{
   public interface IDataStorageServiceSettings
    {
        /// <summary>
        /// Obtains the readonly property ModelToStorageMapEntries. ModelToStorageMapEntryElement defines mapping between model file setId and SDB file in DataStorage.
        /// </summary>
        IEnumerable<ModelToStorageMapEntryElement> ModelToStorageMapEntries { get; }

        /// <summary>
        /// Gets read session expire time from configuration file.
        /// </summary>
        TimeSpan GetReadSessionExpireTime();

        /// <summary>
        /// Gets write session expire time from configuration file.
        /// </summary>
        TimeSpan GetWriteSessionExpireTime();

        /// <summary>
        /// Gets RetryCountOnContention from configuration file.
        /// </summary>
        uint GetRetryCountOnContention();

        /// <summary>
        /// Gets FirstRetryIntervalOnContention from configuration file.
        /// </summary>
        uint GetFirstRetryIntervalOnContention();

        /// <summary>
        /// Gets MaxRetryIntervalOnContention from configuration file.
        /// </summary>
        uint GetMaxRetryIntervalOnContention();
    }
}
