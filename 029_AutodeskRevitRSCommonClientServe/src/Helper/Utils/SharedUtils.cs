using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Autodesk.Bcg.Logging;

namespace Autodesk.Revit.RS.Common.ClientServer.Helper.Utils
{
	public class SharedUtils
	{
		private static readonly ILog Log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Singleton instance
		/// </summary>
		public static SharedUtils Instance
		{
			get
			{

				if (instance == null)
				{
					lock (lockObj)
					{
						if (instance == null)
						{
							instance = new SharedUtils();
						}
					}
				}
				return instance;
			}
		}

		/// <summary>
		///  Determine if a host name is an IPv6 host name.
		/// </summary>
		public static Boolean isPrimaryIPv6Address(String serverName)
		{
			if (string.IsNullOrEmpty(serverName))
			{
				return false;
			}

			IPAddress serverAddress;
			return IPAddress.TryParse(serverName, out serverAddress) && serverAddress.AddressFamily == AddressFamily.InterNetworkV6;
		}

		/// <summary>
		/// Verify the URI is valid, not valid if the host name (or IP address) is malformed causing the
		/// result to have an unexpected number of colons resulting in an invalid URI.
		/// </summary>
		/// <param name="host">the host name to verify</param>
		/// <returns></returns>
		public static Boolean isWellFormedServerName(String host)
		{
			String serverUri = uriString(SharedConstants.gstrNetTcpSchemePrefix, host);
			try
			{
				Uri uri = new Uri(serverUri);
				return true;
			}
			catch (Exception)
			{
			}

			return false;
		}

		private static String uriString(String scheme, String host)
		{
			host = host.Trim();
			if (isPrimaryIPv6Address(host) && !host.StartsWith("["))
			{
				host = "[" + host + "]";
			}
			return scheme.Trim() + host;
		}

		private static volatile SharedUtils instance = null;
		private static object lockObj = new Object();
	}
}
