/*
 * Supplies data storage service settings that are read from the application config section on
 * first use and cached for the life of the instance. Every getter goes through ServiceConfig, so a
 * missing section raises ConfigurationErrorsException when the first setting is read, not at
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;


using Autodesk.Revit.RS.Common.ClientServer.Helper.Configuration;


namespace Autodesk.Revit.RS.Common.ClientServer.Helper.Settings
{
	public class DataStorageServiceSettings : IDataStorageServiceSettings
	{
		private DataStorageServiceConfiguration m_serviceConfig;

		private DataStorageServiceConfiguration ServiceConfig
		{
			get
			{
				if (m_serviceConfig == null)
				{
					string sectionName = "DataStorageServiceConfiguration";
					// RefreshSection forces the first load to reread the file instead of using a
					// cached copy. Later reads use m_serviceConfig and never refresh.
					ConfigurationManager.RefreshSection(sectionName);
					m_serviceConfig = (DataStorageServiceConfiguration)ConfigurationManager.GetSection(sectionName);
					if (m_serviceConfig == null)
					{
						throw new ConfigurationErrorsException(sectionName + " section not found in application config file");
					}
				}
				return m_serviceConfig;
			}
		}

		/// <summary>
		/// Cast is deferred, so an entry of the wrong type throws only when the sequence is
		/// enumerated.
		/// </summary>
		public IEnumerable<ModelToStorageMapEntryElement> ModelToStorageMapEntries
		{
			get { return ServiceConfig.ModelToStorageMapEntries.Cast<ModelToStorageMapEntryElement>(); }
		}

		public TimeSpan GetReadSessionExpireTime()
		{
			return ServiceConfig.ReadSessionExpireTime;
		}

		public TimeSpan GetWriteSessionExpireTime()
		{
			return ServiceConfig.WriteSessionExpireTime;
		}

		public uint GetRetryCountOnContention()
		{
			return ServiceConfig.RetryCountOnContention;
		}

		public uint GetFirstRetryIntervalOnContention()
		{
			return ServiceConfig.FirstRetryIntervalOnContention;
		}

		public uint GetMaxRetryIntervalOnContention()
		{
			return ServiceConfig.MaxRetryIntervalOnContention;
		}
	}
}
