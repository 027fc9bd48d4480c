/*
 * Holds the installer's shared settings. Constants give file names, exit codes and log separators.
 * Static paths under the TEMP working folder are built once in the static constructor, and
 * instance fields hold paths for the installed product. The single instance is reached only
 * through Instance, whose getter reruns reloadAll on every call. The document, ini and backup
 * paths therefore always follow the current gf__gideskpath, gf__gisstudiopath, gf__sigla and
 * gf__serverip. The private constructor reads the Windows version from the registry into k__osver
 * and maps it to a short name in k__osname.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace GisFileInstaller
{
    class Kostants
    {
        internal const string k__newline="\r\n";
        internal const string k__backslash = @"\";
        
        /// <summary>
        /// Name of an environment variable, not a path; the static constructor and gsys__prelogpath
        /// both resolve it with Environment.GetEnvironmentVariable.
        /// </summary>
        internal const string k__tempvar = @"TEMP";

        //Distribuzione
        internal const string gf__ghostscriptinstallerexecutable = @"setupgs.exe";
        internal const string gf__ghostscriptuninstallerexecutable = @"uninstgs.exe";
        internal const string gf__DS3XPROinstallerexecutable = @"DS31_Pro_RC25.exe";
        internal const string gf__BusinessFileInstaller ="Setup Business File 6.1.1.exe";
        internal const string gf__gisfileexecutable = @"BusinessFile.exe";
        internal const string gf__gisfileRegexecutable = @"RegistraBF.exe";
        internal const string gf__accessodbini = @"Accessodb.ini";
        internal const string gf__uninstalllogfile = @"GisFileUnst.LOG";
        internal const string gf__uninstalllogfileserver = @"GisFileUnstSrv.LOG";
        internal const string gf__temp_folder = @"GisFileInstaller";
        internal const string gf__sqlexpressinstallerexecutable = @"setup.exe";
        internal const string gf__mssqlmanagementexecutable64 = @"SQLManagementStudio_x64_ITA.exe";
        internal const string gf__mssqlmanagementexecutable = @"SQLManagementStudio_x86_ITA.exe";
        /// <summary>
        /// Relative to TEMP; Logging builds its default path from TEMP and the same text, so
        /// gsys__prelogpath and Logging's default file name the same file.
        /// </summary>
        internal const string k__LogRelativePath = @"GISFileInstaller.logs\log\GISFileInstaller.log";
        internal const string k__sepline_entry = @">>>>>___________________________________________________________________________________________________";
        internal const string k__sepline_exit = @"<<<<<___________________________________________________________________________________________________";
        internal const string GISFileVersion = "3.35.14215.0906";
        internal const string GISFileInstallerVersion = "3.35.14215.0906";

        /// <summary>
        /// Process exit codes handed to Terminate.AbEnd and Environment.Exit, where 0 means
        /// success.
        /// </summary>
        internal const int k__TERMINATE_GenericError = 1;
        internal const int k__TERMINATE_CriticalError = 2147483615;
        internal const int k__TERMINATE_NOerror = 0;

        /// <summary>
        /// The static fields below are set once by the static constructor, which runs before the
        /// first instance is built or static member used, and every caller shares them.
        /// </summary>
        internal static string k__gisfiletitle ;
        internal static string k__dsp;
        internal static string system32path;
        internal static string gf__temp;
        internal static string gf__temp_installerpath;
        internal static string gf__gisarchivio_temp_path;
        internal static string gf__ghostcript_temp_path;
        internal static string gf__dll_temp_path;
        internal static string gf__gisfile_installer_temp_path;
        internal static string gf__gisfile_installer_executable;
        internal static string gf__system32dll_temp_path;
        internal static string gf__sqlexpress_temp_path;
        internal static string gf__patchWinXpKB921337_temp_path;
        internal static string gf__patchWinXpKB921337_executable;
        internal static string gf__sqlexpresstemplate_temp_path;
        internal static string gf__bdbackup_temp_path;
        internal static string gf__DB_temp_path;
        internal static string gf__scriptdaeseguirepath;
        internal static string gf__scriptdaeseguirepath1;
        internal static string gf__scriptdaeseguirepath402;
        internal static System.Windows.Forms.ProgressBar gf__pb;
        internal static string gsys__prelogpath;
        internal bool k__nolicenseinserted = true;
        
        //Informazioni sul Sistema Operativo.
        private Kostants()
        {
            // Runs once, when the nested holder creates the single instance; GetValue returns the
            // empty default when the CurrentVersion value is missing.
            String v_Operative_System = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion").ToString();
            k__osver = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CurrentVersion", "").ToString();
            Microsoft.Win32.Registry.LocalMachine.Close();

            // Maps the NT version number to a display name, e.g. "6.1" gives "7" and "5.1" gives
            // "XP"; any version not listed leaves k__osname null.
            switch (k__osver)
            {
                case "6.1": k__osname = @"7"; break;
                case "6.0": k__osname = @"VISTA"; break;
                case "5.2": k__osname = @"2003"; break;
                case "5.1": k__osname = @"XP"; break;
                case "5.0": k__osname = @"2000"; break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Instance fields receive their initializers before the constructor body runs, so the
        /// constructor can assign these although they are declared after it.
        /// </summary>
        internal string k__osver;
        internal string k__osname;
        internal string k__systemdrive;//==>Disco di boot

        /// <summary>
        /// Inputs to reloadAll: set them, then read Instance again so the derived paths are rebuilt
        /// from the new values.
        /// </summary>
        internal string gf__gisfilepath;
        internal string gf__gisstudiopath;
        internal string gf__gideskpath;
        internal string gf__gisarchiviopath;
        internal string gf__siglainipath;
        internal string gf__sigla;
        internal string gf__serverhost;
        internal string gf__serverip;

        /// <summary>
        /// This and the path fields below are derived by reloadAll, so a value assigned to them
        /// directly is overwritten on the next Instance access.
        /// </summary>
        internal string gf__gistudiogisfilepath;

        internal string gf__sharedlocalbasedocpath ;
        internal string gf__sharedlocalbasepath ;
        internal string gf__sharednetworkbasepath ;
        
        internal string gf__pathindicizzati;
        internal string gf__pathreindicizzati;
        internal string gf__pathsorgenti;
        internal string gf__pathscollegati;
        internal string gf__pathbackup;
        internal string gf__pathmodificati;
        internal string gf__pathfirmati;
        internal string gf__pathlotti;
        internal string gf__pathmasterizzati;

        internal string gf__networkpathindicizzati;
        internal string gf__networkpathreindicizzati;
        internal string gf__networkpathsorgenti;
        internal string gf__networkpathscollegati;
        internal string gf__networkpathbackup;
        internal string gf__networkpathmodificati;
        internal string gf__networkpathfirmati;
        internal string gf__networkpathlotti;
        internal string gf__networkpathmasterizzati;

        /// <summary>
        /// Copied from gf__sigla on every reloadAll.
        /// </summary>
        internal string gf__dbSigla ;//gf__sigla
        internal string gf__gistudio="GISTUDIO";
        internal string gf__dbistance="gis" ;
        internal string gf__dbadmin="sa" ;
        internal string gf__dbpassword="<DB_PASSWORD>" ;
        internal string gf__dbAuthType="SQL";
        internal string gf__dbMaster="master";
 
        public string gf__userpw = "<USER_PASSWORD>";


        internal string gf__bdbackup_destination_path ;
        internal string gf__mssqlmanagement ;
        /// <summary>
        /// Evaluated once when the instance is created, after the static constructor has set
        /// gf__temp_installerpath and k__dsp; unlike the reloadAll fields it is never rebuilt.
        /// </summary>
        internal string gf__license_path = gf__temp_installerpath + k__dsp + "licenza_GISFILE.dat";

        /// <summary>
        /// NoTempFilesRemove takes the implicit value 1.
        /// </summary>
        internal enum e__DebugLevel
        {
            Disabled = 0,
            NoTempFilesRemove
        };

        /// <summary>
        /// Rebuilds every derived path from gf__gideskpath, gf__gisstudiopath, gf__sigla and
        /// gf__serverip. Null inputs concatenate as empty text, so calling it before they are set
        /// gives partial paths rather than an exception.
        /// </summary>
        internal void reloadAll()
        {
            // With gf__gideskpath C:\GI and gf__sigla AB this gives C:\GI\Gis\System\gisarchivia
            // and C:\GI\AB\ini.
            gf__gisarchiviopath = gf__gideskpath + k__dsp + "Gis" + k__dsp + "System" + k__dsp + "gisarchivia";
            gf__siglainipath = gf__gideskpath + k__dsp + gf__sigla + k__dsp + "ini";
            gf__gistudiogisfilepath = gf__gisstudiopath + k__dsp + gf__sigla + k__dsp + "gisfile";

            gf__sharedlocalbasedocpath = gf__gistudiogisfilepath + k__dsp + "documenti";
            // The local base is the documenti folder itself, so every gf__path* folder sits
            // directly inside documenti.
            gf__sharedlocalbasepath = gf__sharedlocalbasedocpath;

            // Two leading separators make a UNC path: gf__serverip srv and gf__sigla AB give
            // \\srv\gisfiledocs_AB, and the network folders below hang off it.
            gf__sharednetworkbasepath = k__dsp + k__dsp + gf__serverip + k__dsp + "gisfiledocs_" + gf__sigla;

            gf__pathindicizzati = gf__sharedlocalbasepath + k__dsp + "indicizzati";
            gf__pathreindicizzati = gf__sharedlocalbasepath + k__dsp + "reindicizzati";
            gf__pathsorgenti = gf__sharedlocalbasepath + k__dsp + "sorgenti";
            gf__pathscollegati = gf__sharedlocalbasepath + k__dsp + "scollegati";
            gf__pathbackup = gf__sharedlocalbasepath + k__dsp + "backup";
            gf__pathmodificati = gf__sharedlocalbasepath + k__dsp + "modificati";
            gf__pathfirmati = gf__sharedlocalbasepath + k__dsp + "firmati";
            gf__pathlotti = gf__sharedlocalbasepath + k__dsp + "lotti";
            gf__pathmasterizzati = gf__sharedlocalbasepath + k__dsp + "masterizzati";

            gf__networkpathindicizzati = gf__sharednetworkbasepath + k__dsp + "indicizzati";
            gf__networkpathreindicizzati = gf__sharednetworkbasepath + k__dsp + "reindicizzati";
            gf__networkpathsorgenti = gf__sharednetworkbasepath + k__dsp + "sorgenti";
            gf__networkpathscollegati = gf__sharednetworkbasepath + k__dsp + "scollegati";
            gf__networkpathbackup = gf__sharednetworkbasepath + k__dsp + "backup";
            gf__networkpathmodificati = gf__sharednetworkbasepath + k__dsp + "modificati";
            gf__networkpathfirmati = gf__sharednetworkbasepath + k__dsp + "firmati";
            gf__networkpathlotti = gf__sharednetworkbasepath + k__dsp + "lotti";
            gf__networkpathmasterizzati = gf__sharednetworkbasepath + k__dsp + "masterizzati";

            gf__dbSigla = gf__sigla;
            // The backup destination is the DB folder beside documenti under
            // gf__gistudiogisfilepath.
            gf__bdbackup_destination_path = gf__gistudiogisfilepath + k__dsp + "DB";
        }

        /// <summary>
        /// Holder type whose static readonly field the runtime initializes once, with thread-safe
        /// type initialization, giving the single Kostants instance.
        /// </summary>
        private class NestedKostants
        {
            internal static readonly Kostants instance = new Kostants();
        }
        
        internal static Kostants Instance
        {
            get
            {
                // Recomputing on each read means callers never see stale derived paths, at the
                // cost of rebuilding them all every time.
                NestedKostants.instance.reloadAll();
                return NestedKostants.instance;
            }

        }

        /// <summary>
        /// Every temp path descends from TEMP plus the GisFileInstaller folder, e.g. TEMP C:\T
        /// gives C:\T\GisFileInstaller\DB\script1.sql.
        /// </summary>
        static Kostants()
        {
            k__gisfiletitle = "GISFileInstaller";
            k__dsp = ""+Path.DirectorySeparatorChar;
            system32path = Environment.GetEnvironmentVariable("windir") + @"\System32";
            gf__temp = Environment.GetEnvironmentVariable(k__tempvar);
            gf__temp_installerpath = gf__temp + k__dsp + gf__temp_folder;
            gf__gisarchivio_temp_path = gf__temp_installerpath + k__dsp + @"gisarchivio";
            gf__ghostcript_temp_path = gf__temp_installerpath + k__dsp + @"ghostscript";
            gf__dll_temp_path = gf__temp_installerpath + k__dsp + @"gisfile";
            gf__gisfile_installer_temp_path = gf__temp_installerpath + k__dsp + @"GF";
            // Shares the setup.exe file name with gf__sqlexpressinstallerexecutable.
            gf__gisfile_installer_executable = gf__sqlexpressinstallerexecutable;
            gf__system32dll_temp_path = gf__temp_installerpath + k__dsp + @"system32";
            gf__sqlexpress_temp_path = gf__temp_installerpath + k__dsp + @"SQLExpress2005";
            gf__patchWinXpKB921337_temp_path = gf__temp_installerpath + k__dsp + @"patchWinXpKB921337";
            gf__patchWinXpKB921337_executable = @"WindowsXP-KB921337-x86-ITA.exe";
            gf__sqlexpresstemplate_temp_path = gf__sqlexpress_temp_path + k__dsp + @"template_valdetia_gisfile.ini";

            gf__bdbackup_temp_path = gf__temp_installerpath + k__dsp + "DB" + k__dsp + "TOREPLACE.bak";
            gf__DB_temp_path = gf__temp_installerpath + k__dsp + @"DB";
            gf__scriptdaeseguirepath = gf__temp_installerpath + k__dsp + @"DB" + k__dsp + @"script1.sql";
            gf__scriptdaeseguirepath1 = gf__temp_installerpath + k__dsp + @"DB" + k__dsp + @"script2.sql";
            gf__scriptdaeseguirepath402 = gf__temp_installerpath + k__dsp + @"DB" + k__dsp + @"aggiornamento402.sql";

            // Path.Combine needs TEMP to be set, while the concatenations above turn a missing
            // value into empty text.
            gsys__prelogpath = Path.Combine(Environment.GetEnvironmentVariable(Kostants.k__tempvar), Kostants.k__LogRelativePath);
        }
   }
}
