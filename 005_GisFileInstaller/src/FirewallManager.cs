using NetFwTypeLib;
using System;

namespace GisFileInstaller
{
    /// <summary>
    /// Wraps the Windows Firewall COM API; every entry point obtains its own manager, so no COM
    /// object is held between calls.
    /// </summary>
    static class FirewallManager
    {
        private const string CLSID_FIREWALL_MANAGER = "{304CE942-6E39-40D8-943A-B913C40C9CD4}";
        private const string PROGID_OPEN_PORT = "HNetCfg.FWOpenPort";
        private const string PROGID_SRV_PORT = "HNetCfg.FwMgr";
        private const string PROGID_AUTHORIZED_APPLICATION = "HNetCfg.FwAuthorizedApplication";

        /// <summary>
        /// Creates the firewall manager from its CLSID; the 'as' cast yields null rather than
        /// throwing if the object lacks INetFwMgr, which would surface later as a
        /// NullReferenceException at the first member access.
        /// </summary>
        private static INetFwMgr GetFirewallManager()
        {
            System.Type objectType = System.Type.GetTypeFromCLSID(new Guid(CLSID_FIREWALL_MANAGER));
            return System.Activator.CreateInstance(objectType) as INetFwMgr;
        }
        static void firewallEnable()
        {
            INetFwMgr manager = GetFirewallManager();
            bool enabled = manager.LocalPolicy.CurrentProfile.FirewallEnabled;
            // Writes only when the firewall is off, so an already enabled profile is left
            // untouched.
            if (!enabled) manager.LocalPolicy.CurrentProfile.FirewallEnabled = true;
        }
        public static bool fileAndPrintServiceActivate()
        {
            // Gets the current firewall manager instance
            // CLSID_FIREWALL_MANAGER is defined as constant with value of "{304CE942-6E39-40D8-943A-B913C40C9CD4}" 
            INetFwMgr manager = GetFirewallManager(); 
            // Builds the current firewall profile (union of firewall profiles of 
            // all network interfaces 
            INetFwProfile profile = manager.LocalPolicy.CurrentProfile;
            // 'File and Printer Sharing' service
            INetFwService fileAndPrintService = profile.Services.Item(NET_FW_SERVICE_TYPE_.NET_FW_SERVICE_FILE_AND_PRINT);
            // Unlike the other two operations, failures here are not caught: a COM error
            // propagates to the caller, so the method returns either true or throws, never false.
            fileAndPrintService.Enabled = true;
            // NET_FW_SCOPE_LOCAL_SUBNET admits traffic only from the local subnet rather than from any address.
            fileAndPrintService.Scope = NET_FW_SCOPE_.NET_FW_SCOPE_LOCAL_SUBNET; //Scope can be every internet connection -or- only local network

            return true;
        }
        /// <summary>
        /// Opens the given port on firewalls of all network interfaces (profiles).
        /// </summary>
        /// <param name="title">(Internal) name and description of the port to be opened</param>
        /// <param name="portNo">Port number to be opened</param>
        /// <param name="scope">Scope of the port to be opened</param>
        /// <param name="protocol">IP protocol type of the port to be opened</param>
        /// <param name="ipVersion">IP version type of the port to be opened</param>
        /// <returns>True if operation succeed, false otherwise</returns>
        public static bool GloballyOpenPort(string title, int portNo, NET_FW_SCOPE_ scope, NET_FW_IP_PROTOCOL_ protocol, NET_FW_IP_VERSION_ ipVersion)
        {
            // http://msdn.microsoft.com/en-us/library/aa365264(VS.85).aspx (INetFwOpenPort)
            System.Type type = System.Type.GetTypeFromProgID(PROGID_OPEN_PORT);
            INetFwOpenPort port = System.Activator.CreateInstance(type) as INetFwOpenPort;
            // All port settings are fixed before the object is added; the collection takes the
            // port as configured at Add time.
            port.Name = title; port.Port = portNo; port.Scope = scope; port.Protocol = protocol; port.IpVersion = ipVersion;

            // Opens the port for the whole network
            type = System.Type.GetTypeFromProgID(PROGID_SRV_PORT);
            // This instance is never used afterwards; the port is added through the manager below
            // instead.
            object optPortsColl = System.Activator.CreateInstance(type);

            // Gets the current firewall manager instance
            INetFwMgr manager = GetFirewallManager(); 

            try
            {
                // Applies only to the current profile, not to every profile on the machine.
                manager.LocalPolicy.CurrentProfile.GloballyOpenPorts.Add(port);
            }
            catch (Exception e)
            {
                // The message is captured but not reported; callers see only false.
                string err = e.Message;
                return false;
            }

            return true;
        }
        /// <summary>
        /// Authorize the given application for access through on firewalls of all network interfaces (profiles).
        /// </summary>
        /// <param name="title">(Internal) name and description of the authorization</param>
        /// <param name="applicationPath">Full path to the application file to be authorized</param>
        /// <param name="scope">Scope of the access that is authorized for the application</param>
        /// <param name="ipVersion">IP version type of the application to be authorized</param>
        /// <returns>True if operation succeed, false otherwise</returns>
        public static bool AuthorizeApplication(string title, string applicationPath, NET_FW_SCOPE_ scope, NET_FW_IP_VERSION_ ipVersion)
        {
            // http://msdn.microsoft.com/en-us/library/aa365449(VS.85).aspx (INetFwAuthorizedApplication)
            System.Type type = System.Type.GetTypeFromProgID(PROGID_AUTHORIZED_APPLICATION);
            INetFwAuthorizedApplication auth = System.Activator.CreateInstance(type) as INetFwAuthorizedApplication;
            // Enabled is set explicitly so the rule is active as soon as it is added.
            auth.Name = title; auth.ProcessImageFileName = applicationPath; auth.Scope = scope; auth.IpVersion = ipVersion; auth.Enabled = true;
            
            // Get firewall manager instance
            // http://msdn.microsoft.com/en-us/library/aa365316(VS.85).aspx (INetFwMgr)
            INetFwMgr manager = GetFirewallManager();

            // Add the application to the authorized application collection
            try
            {
                // As with ports, only the current profile receives the authorization.
                manager.LocalPolicy.CurrentProfile.AuthorizedApplications.Add(auth);
            }
            catch (Exception e)
            {
                string err = e.Message;
                return false;
            }

            return true;
        }

    }
}
