using System;
using System.Configuration;

namespace Autodesk.Revit.RS.Common.ClientServer.Helper.Configuration
{
    class DataStorageServiceConfiguration : ConfigurationSection
    {
        [ConfigurationProperty("DefaultStoragePath", IsRequired = true)]
        public String DefaultStoragePath
        {
            get
            {
                String defaultStoragePath = (String)this["DefaultStoragePath"];

                if (String.IsNullOrEmpty(defaultStoragePath))
                    throw new Exception("DefaultStoragePath can not be empty");

                return defaultStoragePath;
            }

            set
            {
                this["DefaultStoragePath"] = value;
            }
        }

        private static TimeSpan DefaultReadSessionExpireTime = new TimeSpan(9, 0, 0);
        private static TimeSpan DefaultWriteSessionExpireTime = new TimeSpan(9, 0, 0);
        private static TimeSpan DefaultTransactionExpireTime = new TimeSpan(1, 0, 0);

        [ConfigurationProperty("ModelToStorageMapEntries", IsRequired = false)]
        public ModelToStorageMapEntriesCollection ModelToStorageMapEntries
        {
            get { return (ModelToStorageMapEntriesCollection)this["ModelToStorageMapEntries"]; }
        }

        [ConfigurationProperty("ReadSessionExpireTime", IsRequired = false)]
        public TimeSpan ReadSessionExpireTime
        {
            get
            {
                TimeSpan timeSpan;

                if (!TimeSpan.TryParse(Convert.ToString(this["ReadSessionExpireTime"]), out timeSpan) || timeSpan.Ticks == 0)
                {
                    timeSpan = DefaultReadSessionExpireTime;
                }

                return timeSpan;
            }
        }

        [ConfigurationProperty("WriteSessionExpireTime", IsRequired = false)]
        public TimeSpan WriteSessionExpireTime
        {
            get
            {
                TimeSpan timeSpan;

                if (!TimeSpan.TryParse(Convert.ToString(this["WriteSessionExpireTime"]), out timeSpan) || timeSpan.Ticks == 0)
                {
                    timeSpan = DefaultWriteSessionExpireTime;
                }

                return timeSpan;
            }
        }

        [ConfigurationProperty("RetryCountOnContention", IsRequired = false, DefaultValue = 0u)]
        public UInt32 RetryCountOnContention
        {
            get { return (UInt32)this["RetryCountOnContention"]; }
        }

        [ConfigurationProperty("FirstRetryIntervalOnContention", IsRequired = false, DefaultValue = 100u)]
        public UInt32 FirstRetryIntervalOnContention
        {
            get { return (UInt32)this["FirstRetryIntervalOnContention"]; }
        }

        [ConfigurationProperty("MaxRetryIntervalOnContention", IsRequired = false, DefaultValue = 6400u)]
        public UInt32 MaxRetryIntervalOnContention
        {
            get { return (UInt32)this["MaxRetryIntervalOnContention"]; }
        }
    }

    class ModelToStorageMapEntriesCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new ModelToStorageMapEntryElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((ModelToStorageMapEntryElement)element).ModelName;
        }

        public override ConfigurationElementCollectionType CollectionType
        {
            get { return ConfigurationElementCollectionType.BasicMap; }
        }

        protected override string ElementName
        {
            get { return "ModelToStorageMapEntry"; }
        }
    }

    public class ModelToStorageMapEntryElement : ConfigurationElement
    {
        [ConfigurationProperty("ModelName", IsRequired = true)]
        public String ModelName
        {
            get
            {
                String modelName = (String)this["ModelName"];

                if (String.IsNullOrEmpty(modelName))
                    throw new Exception("ModelName can not be empty");

                return modelName;
            }

            set { this["ModelName"] = value; }
        }

        [ConfigurationProperty("StorageName", IsRequired = false)]
        public String StorageName
        {
            get { return (String)this["StorageName"]; }
            set { this["StorageName"] = value; }
        }
    }

}
