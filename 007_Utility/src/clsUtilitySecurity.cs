/*
 * Reads details of the host machine: the volume serial number of drive C through WMI, the machine
 * name, and whether the running Windows counts as a server. The two string getters report failure
 * by returning the exception text in place of a value. The server check combines the major and
 * minor version from Environment.OSVersion with the product type that the native GetVersionEx call
 * writes into OSVERSIONINFOEX.
 */
using System;
using System.Management;
using System.Runtime.InteropServices;


namespace Utility
{
    public class clsUtilitySecurity
    {
        [DllImport("kernel32.dll", EntryPoint = "GetVersionEx")]
        private static extern bool GetVersionEx(ref OSVERSIONINFOEX osVersionInfo);

        /// <summary>
        /// Sequential layout with an inline 128-character buffer mirrors the native extended
        /// version structure so the native call can fill it in place. Field order and sizes must
        /// not change.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct OSVERSIONINFOEX
        {
            public int dwOSVersionInfoSize;
            public int dwMajorVersion;
            public int dwMinorVersion;
            public int dwBuildNumber;
            public int dwPlatformId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szCSDVersion;
            public short wServicePackMajor;
            public short wServicePackMinor;
            public short wSuiteMask;
            public byte wProductType;
            public byte wReserved;
        }

        public static String getIDMacchina() 
        {
            string strDrive = "C";
            string volumeStr = string.Empty;
			
			try
			{
	            // Binds the Win32_LogicalDisk instance for C: by its key, and Get loads its
	            // properties. A missing drive or a WMI failure throws into the catch.
	            ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"" + strDrive + ":\"");
	            disk.Get();
	            volumeStr = disk["VolumeSerialNumber"].ToString();
	            return volumeStr;
			}
			catch (Exception ex)
			{
				// Callers receive either the serial or the full exception text, with nothing else
				// to tell the two apart.
				return ex.ToString();
			}
        }

        public static String getNomeMacchina()
        {
            try
            {
                // If MachineName cannot be read it throws, and the exception text is returned
                // instead.
                return System.Environment.MachineName;
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }

        public static bool checkOperatingSystemServer()
        {
            // Any exception, including one from the native call, is rethrown unchanged by the
            // catch.
            try
            {
                string sys = "unknown";
                System.OperatingSystem osInfo = System.Environment.OSVersion;
                OSVERSIONINFOEX osVersionInfo;
                osVersionInfo = new OSVERSIONINFOEX();
                // The size field must be set before the call so the native function fills the
                // extended structure. Its bool result is not checked, so if the call fails
                // wProductType stays 0.
                osVersionInfo.dwOSVersionInfoSize = Marshal.SizeOf(typeof(OSVERSIONINFOEX));
                GetVersionEx(ref osVersionInfo);
                // The version numbers come from Environment.OSVersion; only the product type comes
                // from the native structure.
                int majorVersion = osInfo.Version.Major;
                int minorVersion = osInfo.Version.Minor;
                byte productType;

                switch (osInfo.Platform)
                {
                    case System.PlatformID.Win32Windows:
                        break;
                    case System.PlatformID.Win32NT:
                        productType = osVersionInfo.wProductType;
                        // Product type 1 is a workstation and 3 a server. Type 2, a domain
                        // controller, has no case, so 6.1 with type 2 ends in true.
                        switch (majorVersion)
                        {
                            case 3: /* windows nt server */
                                return true;
                            case 4:
                                switch (productType)
                                {
                                    case 1: /* windows nt */
                                        return true;
                                    case 3: /* windows nt server */
                                        return true;
                                }
                                break;
                            case 5:
                                switch (minorVersion)
                                {
                                    case 0: /* windows 2000 */
                                        return true;
                                    case 1: /* windows xp */
                                        return false;
                                    case 2: /* windows 2003 */
                                        return true;
                                }
                                break;

                            // Major version 10 returns false whatever the product type.
                            case 10: /* windows 10 */
                                return false;

                            case 6:
                                switch (minorVersion)
                                {
                                    case 0: /* windows vista */
                                        switch (productType)
                                        {
                                            case 1: /* windows vista */
                                                return false;
                                            case 3: /* windows 2008 */
                                                return true;
                                        }
                                        break;
                                    case 1: /* windows 7 */
                                        switch (productType)
                                        {
                                            case 1: /* windows 7 */
                                                return false;
                                            case 0: /* windows 7 */
                                                return false;
                                            case 3: /* windows 2008 */
                                                return true;
                                        }
                                        break;

                                    case 2: /* windows 8*/
                                        switch (productType)
                                        {
                                            case 1: /* windows 8 */
                                                return false;
                                            case 0: /* windows 8 */
                                                return false;
                                            case 3: /* windows 2012 */
                                                return true;
                                        }
                                        break;
                                    // For 6.3, only type 1 returns false. Other types, and minor
                                    // versions above 3, reach the final return true.
                                    case 3: /* windows 8.1 */
                                        switch (productType)
                                        {
                                            case 1: /* windows 8.1 */
                                                return false;
                                        } break;
                                }

                                break;
                        }
                        break;
                }
                // Win32Windows and every case that no switch matches end here with true.
                return true;
            }
            catch(Exception ex)
            { throw; }
        }
       
        
    }
}
