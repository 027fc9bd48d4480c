// Stand-in for the Windows Firewall behind NetFwTypeLib: one in-process firewall with a single
// current profile that keeps the services, open ports and authorized programs it is given.
// The classes carry the ProgIDs and CLSID that FirewallManager asks for.
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NetFwTypeLib
{
    [ComVisible(true), Guid("304CE942-6E39-40D8-943A-B913C40C9CD4"), ProgId("HNetCfg.FwMgr")]
    public class NetFwMgr : INetFwMgr
    {
        // All managers share the machine's one firewall.
        private static readonly NetFwPolicy policy = new NetFwPolicy();

        public INetFwPolicy LocalPolicy
        {
            get { return policy; }
        }
    }

    public class NetFwPolicy : INetFwPolicy
    {
        private readonly NetFwProfile profile = new NetFwProfile();

        public INetFwProfile CurrentProfile
        {
            get { return profile; }
        }
    }

    public class NetFwProfile : INetFwProfile
    {
        private readonly NetFwServices services = new NetFwServices();
        private readonly NetFwOpenPorts ports = new NetFwOpenPorts();
        private readonly NetFwAuthorizedApplications applications = new NetFwAuthorizedApplications();

        /// <summary>
        /// FirewallEnabled starts false, and setting it changes nothing outside this process,
        /// whereas Windows reads and switches the profile's real firewall.
        /// </summary>
        public bool FirewallEnabled { get; set; }
        public INetFwServices Services { get { return services; } }
        public INetFwOpenPorts GloballyOpenPorts { get { return ports; } }
        public INetFwAuthorizedApplications AuthorizedApplications { get { return applications; } }
    }

    public class NetFwServices : INetFwServices
    {
        /// <summary>
        /// Item makes a new service with Enabled false and scope ALL the first time a type is
        /// asked, whereas Windows returns that service's actual settings.
        /// </summary>
        private readonly Dictionary<NET_FW_SERVICE_TYPE_, NetFwService> services = new Dictionary<NET_FW_SERVICE_TYPE_, NetFwService>();

        public INetFwService Item(NET_FW_SERVICE_TYPE_ svcType)
        {
            NetFwService service;
            if (!services.TryGetValue(svcType, out service))
                services[svcType] = service = new NetFwService();
            return service;
        }
    }

    public class NetFwService : INetFwService
    {
        public bool Enabled { get; set; }
        public NET_FW_SCOPE_ Scope { get; set; }
    }

    public class NetFwOpenPorts : INetFwOpenPorts
    {
        public List<INetFwOpenPort> Elenco { get; } = new List<INetFwOpenPort>();

        public void Add(INetFwOpenPort port)
        {
            Elenco.Add(port);
        }
    }

    [ComVisible(true), ProgId("HNetCfg.FWOpenPort")]
    public class NetFwOpenPort : INetFwOpenPort
    {
        public string Name { get; set; }
        public int Port { get; set; }
        public NET_FW_SCOPE_ Scope { get; set; }
        public NET_FW_IP_PROTOCOL_ Protocol { get; set; }
        public NET_FW_IP_VERSION_ IpVersion { get; set; }
    }

    public class NetFwAuthorizedApplications : INetFwAuthorizedApplications
    {
        public List<INetFwAuthorizedApplication> Elenco { get; } = new List<INetFwAuthorizedApplication>();

        public void Add(INetFwAuthorizedApplication app)
        {
            Elenco.Add(app);
        }
    }

    [ComVisible(true), ProgId("HNetCfg.FwAuthorizedApplication")]
    public class NetFwAuthorizedApplication : INetFwAuthorizedApplication
    {
        public string Name { get; set; }
        public string ProcessImageFileName { get; set; }
        public NET_FW_SCOPE_ Scope { get; set; }
        public NET_FW_IP_VERSION_ IpVersion { get; set; }
        public bool Enabled { get; set; }
    }
}
