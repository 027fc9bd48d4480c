// Stand-in for the Windows Firewall COM interop (NetFwTypeLib): the interfaces and enum values
// that 005_GisFileInstaller/src/FirewallManager.cs uses, and nothing else.
namespace NetFwTypeLib
{
    public enum NET_FW_SCOPE_
    {
        NET_FW_SCOPE_ALL,
        NET_FW_SCOPE_LOCAL_SUBNET
    }

    public enum NET_FW_SERVICE_TYPE_
    {
        NET_FW_SERVICE_FILE_AND_PRINT
    }

    /// <summary>
    /// This enum has no members here, while NetFwTypeLib defines TCP as 6, UDP as 17 and ANY as
    /// 256, so any cast value passes unchecked.
    /// </summary>
    public enum NET_FW_IP_PROTOCOL_
    {
    }

    public enum NET_FW_IP_VERSION_
    {
    }

    public interface INetFwMgr
    {
        INetFwPolicy LocalPolicy { get; }
    }

    public interface INetFwPolicy
    {
        INetFwProfile CurrentProfile { get; }
    }

    public interface INetFwProfile
    {
        bool FirewallEnabled { get; set; }
        INetFwServices Services { get; }
        INetFwOpenPorts GloballyOpenPorts { get; }
        INetFwAuthorizedApplications AuthorizedApplications { get; }
    }

    public interface INetFwServices
    {
        INetFwService Item(NET_FW_SERVICE_TYPE_ svcType);
    }

    public interface INetFwService
    {
        bool Enabled { get; set; }
        NET_FW_SCOPE_ Scope { get; set; }
    }

    public interface INetFwOpenPorts
    {
        void Add(INetFwOpenPort port);
    }

    public interface INetFwOpenPort
    {
        string Name { get; set; }
        int Port { get; set; }
        NET_FW_SCOPE_ Scope { get; set; }
        NET_FW_IP_PROTOCOL_ Protocol { get; set; }
        NET_FW_IP_VERSION_ IpVersion { get; set; }
    }

    public interface INetFwAuthorizedApplications
    {
        void Add(INetFwAuthorizedApplication app);
    }

    public interface INetFwAuthorizedApplication
    {
        string Name { get; set; }
        string ProcessImageFileName { get; set; }
        NET_FW_SCOPE_ Scope { get; set; }
        NET_FW_IP_VERSION_ IpVersion { get; set; }
        bool Enabled { get; set; }
    }
}
