using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using RunEnergySimulationLib.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;

namespace RunEnergySimulationLib
{
	/// <summary>
	/// This is the Wrapper function class for this library
	/// </summary>
	public class RunEnergySimulation
	{
		/// <summary>
		/// Temp dir for storing intermediary data such as the serialization data
		/// </summary>
		public string CacheDir { get; private set; }
		/// <summary>
		/// Server URL
		/// </summary>
		public string ServerUrl { get; private set; }
		/// <summary>
		/// User under which the dialog is called
		/// </summary>
		public string UserName { get; private set; }
		/// <summary>
		/// Obtained RunName
		/// </summary>
		public string RunName { get; private set; }
		/// <summary>
		/// Project name
		/// </summary>
		public string ProjectName { get; private set; }
		/// <summary>
		/// Project unique ID
		/// </summary>
		public int ProjectId { get; private set; }
		/// <summary>
		/// Obtained Weather ID
		/// </summary>
		public int WeatherId { get; private set; }
		/// <summary>
		/// Obtained Weather Year
		/// </summary>
		public int WeatherYear { get; private set; }
		/// <summary>
		/// Provided by Geometry analysis - Deprecated!
		/// </summary>
		public string City { get; private set; }
		/// <summary>
		/// Provided by Geomtery analysis - Deprecated!
		/// </summary>
		public string State { get; private set; }
		/// <summary>
		/// Provided by Geometry analysis
		/// </summary>
		public double Latitude { get; private set; }
		/// <summary>
		/// Provided by Geometry Analysis
		/// </summary>
		public double Longitude { get; private set; }
		/// <summary>
		/// User-selected
		/// </summary>
		public bool UpdateRevitModel { get; private set; }
		/// <summary>
		/// RunID GUID provided by the Server
		/// </summary>
		public string AccessKey { get; private set; }
		/// <summary>
		/// RunID OLD - Potentially deprecated!
		/// </summary>
		public string UtilityDataId { get; private set; }

		public int BuildingTypeId { get; private set; }

		public int ScheduleId { get; private set; }

		public string BuildingTypeLocalizedName { get; private set; }
		public string ScheduleLocalizedName { get; private set; }

		public bool SuppressServerSync = false;

		/// <summary>
		/// Private no-op constructor; Use the non-virtual constructor!
		/// </summary>
		private RunEnergySimulation()
		{
			this.State = this.City = this.ProjectName = this.RunName = this.CacheDocFullPath = this.UserName = this.AccessKey = this.ServerUrl = this.CacheDir = string.Empty;
			this.Latitude = this.Longitude = double.NaN;
			this.WeatherYear = this.WeatherId = this.ProjectId = ID_UNDEFINED;
			this.SuppressServerSync = false;
		}

		/// <summary>
		/// Constructs the RunEnergySimulation with supplied KEY data
		/// </summary>
		/// <param name="cacheDir">Temp folder to cache data; Generally comes in the form of RevitAddin.CacheDir</param>
		/// <param name="serverUrl">Server URL, comes in the form of RevitAddin.ServerUltimateDestination</param>
		/// <param name="accessKey">RunID GUID</param>
		/// <param name="userName">Typically RevitSession.ActualUser</param>
		/// <param name="runName">AnaRunID</param>
		/// <param name="projName">AnaProjectName</param>
		/// <param name="weatherId">AnaWeatherID</param>
		/// <param name="weatherYear">AnaWeatherYear</param>
		/// <param name="latitude">AnaLatitude</param>
		/// <param name="longitude">AnaLongitude</param>
		public RunEnergySimulation(string cacheDir, string serverUrl, string accessKey, string userName, string runName, string projName, int weatherId, int weatherYear, int buildingTypeId, int scheduleId, double latitude, double longitude)
		{
			this.CacheDir = cacheDir;
			this.ServerUrl = serverUrl;
			this.AccessKey = accessKey;
			this.UserName = userName;
			this.RunName = runName;
			this.ProjectName = projName;
			this.ProjectId = ID_UNDEFINED;
			this.WeatherId = weatherId;
			this.WeatherYear = weatherYear;
			this.BuildingTypeId = buildingTypeId;
			this.ScheduleId = scheduleId;
			this.Latitude = latitude;
			this.Longitude = longitude;
			this.SuppressServerSync = false;
			ConstructCacheDocPathAndPattern();
		}

		/// <summary>
		/// Call this function after the non-virtual constructor and before opening the dialog
		/// </summary>
		/// <returns>returns a code of the same formatting used by Dialogs</returns>
		public int ShowDialog()
		{
			DialogResult res = DialogResult.None; // init == cancel
			try
			{
				RunEnergySimulationDialogXml doc = ReadCacheDoc();
				if(doc!=null)
					if(!string.IsNullOrWhiteSpace(doc.RunName))
						this.RunName = doc.RunName;

				// Strip out compass marks if there are any
				this.RunName = CeaNamingConvention.BaseName(this.RunName);
				this.ProjectName = CeaNamingConvention.BaseName(this.ProjectName);

				using (RunEnergySimulationDialog dialog = new RunEnergySimulationDialog(this.ServerUrl, this.AccessKey, this.RunName, this.ProjectName, this.WeatherId, this.WeatherYear, this.BuildingTypeId, this.ScheduleId, this.Latitude, this.Longitude))
				{
					if (this.SuppressServerSync)
						dialog.SuppressServerSync = true;

					dialog.Document = doc;

					Application.EnableVisualStyles();
					res = dialog.ShowDialog();
					if (DialogResult.OK == res)
					{
						WriteCacheDoc(dialog.Document);
						this.CopyDialogValues(dialog);
					}
				}
			}
			catch { }
			return (int)res;
		}

		/// <summary>
		/// Call this function after the user successfully commits the Converstion since the initial data has been consumed.
		/// </summary>
		public void ClearCache()
		{
			// In case the XML Cache File has been wiped out from the Cache dir.
			string[] files = Directory.GetFiles(CacheDir, this.CacheDocPattern, SearchOption.AllDirectories);
			foreach(string file in files)
				try { File.Delete(file); } catch { }
		}

		private void CopyDialogValues(RunEnergySimulationDialog dialog)
		{
			this.RunName = dialog.RunName; // Non-editable unique Analysis identifier
			this.ProjectId = dialog.ProjectId; // Will only change if the user creates a NEW Project as opposed to selecting an EXISTING one
			this.ProjectName = dialog.ProjectName; // users can edit these 3 parts of the address
			this.WeatherId = dialog.ProjectWeatherId; // users select from the list of regional and global weather sites
			this.WeatherYear = dialog.ProjectWeatherYear; // user can select from the years.
			this.City = dialog.ProjectCity; // will come from Rev Model Analysis; IGNORABLE if 'Update Model' is unchecked.
			this.State = dialog.ProjectState; // will come from Rev Model Analysis; IGNORABLE if 'Update Model' is unchecked.
			this.Latitude = dialog.ProjectLatitude; // will come from Rev Model Analysis or Geocoding; IGNORABLE if 'Update Model' is unchecked and Insight WS handles lat/long separately (its going to have to) isn't specified.
			this.Longitude = dialog.ProjectLongitude; // will come from Rev Model Analysis or Geocoding; IGNORABLE if 'Update Model' is unchecked and Insight WS handles lat/long separately (its going to have to) isn't specified.
			this.UtilityDataId = dialog.ProjectUtilityDataId.HasValue ? dialog.ProjectUtilityDataId.ToString() : string.Empty; // OPTIONAL: Provide Historic/existing UtilityData Information to check against a known value.
			this.UpdateRevitModel = dialog.UpdateRevitModel; // User is given Geom resulsts / recommend values and it the user wants to Overwrite the Model, this flag is turned on.
			this.BuildingTypeId = dialog.ProjectBuildingTypeId;
			this.ScheduleId = dialog.ProjectScheduleId;
			this.BuildingTypeLocalizedName = dialog.PojectBuildingTypeLocalizedName;
			this.ScheduleLocalizedName = dialog.PojectScheduleLocalizedName;
		}

		private void ConstructCacheDocPathAndPattern()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("RunEnergySimulation.");
			sb.Append(this.UserName);
			sb.Append(".");
			string pref = sb.ToString();
			sb.Append(Process.GetCurrentProcess().Id); // enable multi-file key for multiple instances
			sb.Append(".xml");
			this.CacheDocFullPath = Path.Combine(CacheDir, sb.ToString());
			sb.Clear();
			sb.Append(pref);
			sb.Append("*.xml");
			this.CacheDocPattern = sb.ToString();
		}

		private const int ID_UNDEFINED = -1;

		private string CacheDocPattern { get; set; }
		private string CacheDocFullPath { get; set; }

		private RunEnergySimulationDialogXml ReadCacheDoc()
		{
			RunEnergySimulationDialogXml doc = null;
			if (File.Exists(this.CacheDocFullPath))
			{
				try {
					using (StreamReader sr = new StreamReader(this.CacheDocFullPath))
					{
						XmlReaderSettings vSet = new XmlReaderSettings();
						using (XmlReader xr = XmlReader.Create(sr,vSet))
						{
							XmlSerializer ser = new XmlSerializer(typeof(RunEnergySimulationDialogXml));
							doc = ser.Deserialize(xr) as RunEnergySimulationDialogXml;
						}
					}
				} catch {
					doc = null;
				}
			}
			return doc;
		}

		private void WriteCacheDoc(RunEnergySimulationDialogXml doc)
		{
			try {
				using (StreamWriter sw = new StreamWriter(this.CacheDocFullPath))
				{
					XmlWriterSettings vSet = new XmlWriterSettings();
					vSet.Indent = true;
					vSet.NewLineHandling = NewLineHandling.Entitize;
					using (XmlWriter xw = XmlWriter.Create(sw,vSet))
					{
						XmlSerializer ser = new XmlSerializer(typeof(RunEnergySimulationDialogXml));
						ser.Serialize(xw, doc);
					}
				}
			} catch { }
		}
	}
}
