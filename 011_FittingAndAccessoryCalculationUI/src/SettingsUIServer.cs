/*
 * What the settings UI servers share: the id that names a server, the id of the calculation server
 * whose settings it shows (the host pairs the two through GetDBServerId), and its name.
 */
using System;

namespace FittingAndAccessoryCalculationUIServers
{
  public abstract class SettingsUIServer
  {
    private readonly Guid m_serverId;
    private readonly Guid m_dbServerId;
    private readonly string m_name;

    protected SettingsUIServer(string serverId, string dbServerId, string name)
    {
      m_serverId = new Guid(serverId);
      m_dbServerId = new Guid(dbServerId);
      m_name = name;
    }

    public Guid GetServerId()
    {
      return m_serverId;
    }

    public Guid GetDBServerId()
    {
      return m_dbServerId;
    }

    public string GetName()
    {
      return m_name;
    }

    public string GetVendorId()
    {
      return "ADSK";
    }

    public string GetDescription()
    {
      return m_name + " settings";
    }
  }
}
