namespace Jalvanor.SRM3006.ObjectModel.Extras.NetworkSettings.Interfaces
{
    /// <summary>
    /// The IP servers of the device; the remote command server is the one the program talks to.
    /// </summary>
    public enum IpServerType
    {
        Remote
    }

    /// <summary>
    /// How the device's server hands out its sockets: dynamically or statically.
    /// </summary>
    public enum SocketMode
    {
        Dyn,
        Stat
    }

    /// <summary>
    /// Settings of one IP server of the device as read by IP_SERVER?.
    /// </summary>
    public interface IIpServerSettings
    {
        void Set(IpServerType type, uint port, uint udpPort, SocketMode socketMode, uint maxConnections);
    }
}
