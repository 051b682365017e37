/*
 * Holds shared string constants: a version string, the net.tcp scheme prefix, folder and file
 * names, file extensions for model data, host name fragments, an app pool account name, and a port
 * number with its setting key.
 */
namespace Autodesk.Revit.RS.Common.ClientServer.Helper
{
	public class SharedConstants
	{
		public const string REVITSERVER_VERSION = "2015";
		/// <summary>
		/// SharedUtils.uriString prepends this to a trimmed host name, bracketing an IPv6 literal
		/// first, to test whether the server name forms a valid URI.
		/// </summary>
		public const string gstrNetTcpSchemePrefix = "net.tcp://";
		public const string gstrCentralFolderRvtExt = ".rvt";

		// Permission related
		public const string ElementPermissionsTempFilePrefix = "ElementPermissions";


		public const string AppPoolUserName = "IIS APPPOOL\\RevitServerAppPool2015";
		public const string modelDataFolderName = "Data";
		public const string RevitModelIdentificationFile = "Model.rvt";
		/// <summary>
		/// These three extensions tell apart the files that hold non-element streams, element
		/// streams and permission data.
		/// </summary>
		public const string NonElementStreamFileExtension = ".dat";
		public const string ElementStreamFileExtension = ".rws";
		public const string PermssionsDataFileExtension = ".psd";
		public const string LoadBalancerInitials = "revitserver-stag-vpc";

		// naming convention for host names supported
		public const string AmazonAwsHostName = "amazonaws";
		public const string SkyscraperHostName = "cloudhost.example";
		public const string SkyscraperDevHostName = "cloudhost-dev.example";
		public const string SkyscraperNightlyHostName = "cloudhost-nightly.example";
		public const string SkyscraperOndemandHostName = "cloudhost-ondemand.example";
		public const string SkyscraperOpenHouseHostName = "cloudhost-oh.example"; // added oh alias for open house and removed openhouse for consistency in new user envs.
		public const string SkyscraperProdStagingHostName = "cloudhost-staging.example";


		//java modelService port
		public const string ModelServicePort = "443";
		public const string ModelServicePortKey = "ModelServicePort";
	}
}
