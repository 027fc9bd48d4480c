/*
 * Installs or reconfigures one client workstation for a given sigla, using a shared progress form
 * to show each step. The constructor stores the install paths and server details in the Kostants
 * singleton, and the later steps read them from there, so it must run before performInstall.
 * performInstall looks up an installation path in the registry. If none is found, it first runs
 * the bundled setup executable; in both cases it then writes the connection file, copies
 * Accessodb.ini into the installation folder, maps the sigla's network share through a generated
 * batch file, and writes db.ini. A step that returns false ends the sequence, and exceptions are
 * handed to Terminate.Instance.AbEnd.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace GisFileInstaller
{
    /// <summary>
    /// Has no fields of its own: every path, name and credential it uses is kept in
    /// Kostants.Instance, which is filled by the constructor and by code outside this class.
    /// </summary>
    class ClientInstaller
    {
        /// <summary>
        /// Derives every path from gideskpath by joining parts with Kostants.k__dsp. With
        /// gideskpath "D:\Gidesk" and sigla "ABC", gf__gisfilepath becomes D:\Gidesk, Gis, System,
        /// GisFile joined by k__dsp, and gf__siglainipath becomes D:\Gidesk, ABC, ini joined the
        /// same way.
        /// </summary>
        public ClientInstaller(String gideskpath, String sigla, String servername, String serverip, Boolean Is64Bit)
        {
            Logging.Instance.Writelog("ClientInstaller, (in)parms:");
            Logging.Instance.Writelog("gisdeskPath: " + gideskpath);
            Logging.Instance.Writelog("sigla......: " + sigla);
            Logging.Instance.Writelog("servername.: " + servername);
            Logging.Instance.Writelog("serverip...: " + serverip);
            Kostants.Instance.gf__gideskpath = gideskpath;
            Kostants.Instance.gf__gisfilepath = gideskpath + Kostants.k__dsp + "Gis" + Kostants.k__dsp + "System" + Kostants.k__dsp + "GisFile";
            // Takes the first two characters of the GisFile path as the system drive, so
            // "D:\Gidesk..." gives "D:". A gideskpath shorter than two characters makes Substring
            // throw ArgumentOutOfRangeException here, in the constructor.
            Kostants.Instance.k__systemdrive = Kostants.Instance.gf__gisfilepath.Substring(0, 2);
            Kostants.Instance.gf__gisarchiviopath = gideskpath + Kostants.k__dsp + "Gis" + Kostants.k__dsp + "System" + Kostants.k__dsp + "gisarchivia";
            Kostants.Instance.gf__siglainipath = gideskpath + Kostants.k__dsp + sigla + Kostants.k__dsp + "ini";
            Kostants.Instance.gf__sigla = sigla;
            Kostants.Instance.gf__serverhost = servername;
            Kostants.Instance.gf__serverip = serverip;
            // Relies on gf__sharedlocalbasedocpath already being set in Kostants before this
            // constructor runs; the sigla is appended to it as a subfolder.
            Kostants.Instance.gf__sharedlocalbasepath = Kostants.Instance.gf__sharedlocalbasedocpath + Kostants.k__dsp + sigla;
        }
        /// <summary>
        /// Runs the install steps in order and returns true only when all of them succeed. When a
        /// step returns false, performInstall returns false at once and leaves the close button
        /// hidden. When an exception reaches the outer catch, the result of
        /// Terminate.Instance.AbEnd is returned.
        /// </summary>
        public Boolean performInstall()
        {
            Logging.Instance.PushLog();
            Logging.Instance.Writelog("(ClientInstaller)-performInstall: INIZIO");
            try
            {
                Int32 npasso, ntotpassi;
                Boolean esito;
                // The branch depends only on whether either registry view holds a non-empty
                // installation path. With no path, the setup executable runs first; with a path,
                // only the per-sigla configuration steps run.
                Boolean isGisFileinstalled = this.isGisFileinstalled();
                if(isGisFileinstalled == false)
                {
                    // npasso advances after each step and is used only to build the log and
                    // progress-label text; it does not control which steps run.
                    ntotpassi = 4; npasso = 1;
                    Logging.Instance.Writelog("(ClientInstaller)-performInstall: Business File NON INSTALLATO");
                    Logging.Instance.Writelog("(ClientInstaller)-performInstall: Passo " + npasso + " - Avvio Installatore Business File");
                    // The close button stays hidden while the steps run, so the user cannot
                    // dismiss the form partway through. It becomes visible again only after the
                    // last step succeeds.
                    formProgressoInstallazione.Instance.PulsanteChiudi.Visible = false;
                    formProgressoInstallazione.Instance.ProgressLabel = "Passo " + npasso + " - Avvio Installatore Business File";
                    // The setup process is waited on until it exits, so the connection file is
                    // written only after the installer has finished.
                    this.avvioInstallatoreBusinessFile();
                    npasso++;
                    Logging.Instance.Writelog("(ClientInstaller)-performInstall: Passo " + npasso + " - Scrivo il file accessodb.ini");
                    formProgressoInstallazione.Instance.ProgressLabel = "Passo " + npasso + " di " + ntotpassi + " - " + "Scrittura del file accessodb.ini";
                    // Must run before moveAccessoDb, which expects an Accessodb.ini next to the
                    // running executable and fails if that file is absent.
                    esito = this.scriviAccessoDb();
                    if (esito == false) return false;
                    npasso++;
                    Logging.Instance.Writelog("(ClientInstaller)-performInstall: Passo " + npasso + " - Sposto file AccessoDb.ini");
                    formProgressoInstallazione.Instance.ProgressLabel = "Passo " + npasso + " di " + ntotpassi + " - " + "Spostamento del file AccessoDb.ini";
                    esito = this.moveAccessoDb();
                    if (esito == false) return false;
                    npasso++;
                    Logging.Instance.Writelog("(ClientInstaller)-performInstall: Passo " + npasso + " - Abilito sistema alle cartelle condivise");
                    formProgressoInstallazione.Instance.ProgressLabel = "Passo " + npasso + " di " + ntotpassi + " - " + "Abilitazione delle cartelle condivise";
                    // Writes and runs the batch file that maps the server share for this sigla. A
                    // failure there ends the sequence before db.ini is written.
                    esito = this.enablesharedfolders();
                    if (esito == false) return false;
                    npasso++;
                    Logging.Instance.Writelog("(ClientInstaller)-performInstall: Passo " + npasso + " - Scrivo dati connessione DB su file");
                    formProgressoInstallazione.Instance.ProgressLabel = "Passo " + npasso + " di " + ntotpassi + " - " + "Scrittura dei dati di connessione al DB";
                    // Last step: db.ini with host and instance goes into the sigla's ini folder
                    // under gideskpath.
                    esito = this.writedbdata();
                    if (esito == false) return false;
                    npasso++;
                    formProgressoInstallazione.Instance.ProgressLabel = "Installazione Client di Business File Completata";
                    formProgressoInstallazione.Instance.PulsanteChiudi.Visible = true;
                    Logging.Instance.Writelog("(ClientInstaller)-performInstall: FINE (return true)");
                    Logging.Instance.PopLog();
                    return true;
                }
                else
                {
                    // An existing installation skips the setup executable, but the remaining four
                    // steps are the same and run in the same order as in the first branch.
                    ntotpassi = 4; npasso = 1;
                    Logging.Instance.Writelog("(ClientInstaller)-performInstall: BUSINESS FILE INSTALLATO configuro nuova sigla");
                    Logging.Instance.Writelog("(ClientInstaller)-performInstall: Passo " + npasso + " di " + ntotpassi + " - Scrivo il file accessodb.ini");
                    formProgressoInstallazione.Instance.PulsanteChiudi.Visible = false;
                    formProgressoInstallazione.Instance.ProgressLabel = "Passo " + npasso + " di " + ntotpassi + " - " + "Scrittura del file accessodb.ini";
                    esito = this.scriviAccessoDb();
                    if (esito == false) return false;
                    npasso++;
                    Logging.Instance.Writelog("(ClientInstaller)-performInstall: Passo " + npasso + " - Sposto file AccessoDb.ini");
                    formProgressoInstallazione.Instance.ProgressLabel = "Passo " + npasso + " di " + ntotpassi + " - " + "Spostamento del file AccessoDb.ini";
                    esito = this.moveAccessoDb();
                    if (esito == false) return false;
                    npasso++;
                    Logging.Instance.Writelog("(ClientInstaller)-performInstall: Passo " + npasso + " - Abilito sistema alle cartelle condivise");
                    formProgressoInstallazione.Instance.ProgressLabel = "Passo " + npasso + " di " + ntotpassi + " - " + "Abilitazione delle cartelle condivise";
                    esito = this.enablesharedfolders();
                    if (esito == false) return false;
                    npasso++;
                    Logging.Instance.Writelog("(ClientInstaller)-performInstall: Passo " + npasso + " - Scrivo dati connessione DB su file");
                    formProgressoInstallazione.Instance.ProgressLabel = "Passo " + npasso + " di " + ntotpassi + " - " + "Scrittura dei dati di connessione al DB";
                    esito = this.writedbdata();
                    if (esito == false) return false;
                    npasso++;
                    formProgressoInstallazione.Instance.ProgressLabel = "Installazione Client di Business File Completata";
                    formProgressoInstallazione.Instance.PulsanteChiudi.Visible = true;
                    Logging.Instance.Writelog("(ClientInstaller)-performInstall: FINE (return true)");
                    Logging.Instance.PopLog();
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logging.Instance.Writelog("(ClientInstaller)-performInstall: ERRORE - " + ex.Message);
                // The stack trace and message go to AbEnd, and whatever it returns becomes
                // performInstall's result.
                return Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, ex.StackTrace, ex.Message, null);
            }
        }
        /// <summary>
        /// Runs the setup file named by gf__mssqlmanagement with quiet-install command-line
        /// switches, after making sure the GisFile folder exists. It returns true once that process
        /// has exited.
        /// </summary>
        private Boolean installSqlExpressMS()
        {
            Logging.Instance.PushLog();
            Logging.Instance.Writelog("(ClientInstaller)-installSqlExpressMS: INIZIO");
            //avvio installazioni Microsoft
            try
            {
                //creo un processo di installazione
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                //setto i parametri dell'installazione, sia del processo sia dell'installer
                p.StartInfo.Arguments = " /ACTION=Install /QUIETSIMPLE /FEATURES=SSMS,ADV_SSMS /IAcceptSQLServerLicenseTerms";
                p.StartInfo.CreateNoWindow = false;
                p.StartInfo.ErrorDialog = true;
                // The working directory is the temporary installer folder, so any relative paths
                // the setup resolves point there.
                p.StartInfo.WorkingDirectory = Kostants.gf__temp_installerpath;
                p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                //creo la cartella gisfile se non c'e'
                Boolean exist = Directory.Exists(Kostants.Instance.gf__gisfilepath);
                if (exist == false)
                {
                    Directory.CreateDirectory(Kostants.Instance.gf__gisfilepath);
                }
                //imposto il nome completo del file di setup
                p.StartInfo.FileName = Kostants.Instance.gf__mssqlmanagement;
                //avvio l'installazione
                Logging.Instance.Writelog("(ClientInstaller)-installSqlExpressMS: Comando installazione sqlexpress Management Studio" + p.StartInfo.FileName);
                p.Start();
                // Polls HasExited and pumps window messages so the progress form keeps repainting.
                // A plain WaitForExit would freeze the UI thread until the setup ends.
                while (!p.HasExited)
                {
                    Application.DoEvents();
                }
                Logging.Instance.Writelog("(ClientInstaller)-installSqlExpressMS: Installazione SqlExpress Management Studio effettuata");
                Logging.Instance.Writelog("(ClientInstaller)-installSqlExpressMS: FINE (return true)");
                Logging.Instance.PopLog();
                return true;
            }
            catch (Exception ex)
            {
                Logging.Instance.Writelog("(ClientInstaller)-installSqlExpressMS: ERRORE - " + ex.Message);
                return Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, ex.StackTrace, ex.Message, null);
            }
        }
        /// <summary>
        /// Starts the setup executable found in gf__temp_installerpath and blocks, while pumping
        /// messages, until it exits. Success is logged whenever the process exits, whatever its
        /// exit code.
        /// </summary>
        private Boolean avvioInstallatoreBusinessFile()
        {
            Logging.Instance.PushLog();
            Logging.Instance.Writelog("(ClientInstaller)-avvioInstallatoreBusinessFile: INIZIO");
            try
            {
                //avvio l'installer di businessfile
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                // Redirecting standard output requires UseShellExecute to be false, which the next
                // line sets; otherwise Start throws InvalidOperationException.
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.WorkingDirectory = Kostants.gf__temp_installerpath;
                Logging.Instance.Writelog("(ClientInstaller)-path installatore: " + Kostants.gf__temp_installerpath + Kostants.k__dsp + "Setup Business File 6.1.1.exe");
                // The executable name is fixed, so a different installer file in the temporary
                // folder will not be picked up; a missing file makes Start throw and the catch
                // block calls AbEnd.
                p.StartInfo.FileName = Kostants.gf__temp_installerpath + Kostants.k__dsp + "Setup Business File 6.1.1.exe";
                p.Start();
                while (!p.HasExited)
                {
                    Application.DoEvents();
                }
                Logging.Instance.Writelog("(ClientInstaller)-avvioInstallatoreBusinessFile: Installazione Business File effettuata con successo");
                Logging.Instance.Writelog("(ClientInstaller)-avvioInstallatoreBusinessFile: FINE (return true)");
                return true;
                
            }
            catch (Exception ex)
            {
                Logging.Instance.Writelog("(ClientInstaller)-avvioInstallatoreBusinessFile: ERRORE - " + ex.Message);
                return Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, ex.StackTrace, ex.Message, null);
            }
        }
        /// <summary>
        /// Copies every top-level file of gf__gisarchivio_temp_path into the gisarchivia folder,
        /// overwriting files with the same name. Subfolders are not copied.
        /// </summary>
        private Boolean copyGisArchivio() 
        {
            Logging.Instance.PushLog();
            Logging.Instance.Writelog("(ClientInstaller)-copyGisArchivio: INIZIO");
            try
            {
                //leggo la lista dei file da copiare
                String[] listfiles;
                // The source list is read before the target folder is checked, so a missing source
                // folder throws DirectoryNotFoundException and ends in AbEnd before anything is
                // created.
                listfiles = Directory.GetFiles(Kostants.gf__gisarchivio_temp_path);
                //prima di tutto mi assicuro che ci sia la cartella gisarchivia
                Boolean exist = Directory.Exists(Kostants.Instance.gf__gisarchiviopath);
                if (exist == false)
                {
                    Directory.CreateDirectory(Kostants.Instance.gf__gisarchiviopath);
                    Logging.Instance.Writelog("(ClientInstaller)-copyGisArchivio: Creata cartella " + Kostants.Instance.gf__gisarchiviopath);
                }
                //copio i file dbf o i file ini
                for (int i = 0; i < listfiles.Length; i++)
                {
                    FileInfo file = new FileInfo(listfiles[i]);
                    // The overwrite flag lets a rerun replace files from an earlier copy instead
                    // of failing with IOException.
                    File.Copy(file.FullName, Kostants.Instance.gf__gisarchiviopath + Kostants.k__dsp + file.Name, true);
                    Logging.Instance.Writelog("(ClientInstaller)-copyGisArchivio: File " + file.FullName + " copiato in " + Kostants.Instance.gf__gisarchiviopath + Kostants.k__dsp + file.Name);
                }
                Logging.Instance.Writelog("(ClientInstaller)-copyGisArchivio: FINE (return true)");
                Logging.Instance.PopLog();
                return true;
            }
            catch (Exception ex)
            {
                Logging.Instance.Writelog("(ClientInstaller)-copyGisArchivio: ERRORE - " + ex.Message);
                return Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, ex.StackTrace, ex.Message, null);
            }
        }

        /// <summary>
        /// Launches the installed executable from the GisFile folder and returns only after that
        /// process has exited, pumping messages meanwhile so the form stays responsive.
        /// </summary>
        private Boolean startGFmoduleAbilitation()
        {
            Logging.Instance.PushLog();
            Logging.Instance.Writelog("(ClientInstaller)-startGFmoduleAbilitation: INIZIO");
            try
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                
                //imposto il percorso reale dove sono installate le dll
                p.StartInfo.FileName = Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "BusinessFile.exe";
                p.StartInfo.UseShellExecute = false;
                p.Start();
                Logging.Instance.Writelog("(ClientInstaller)-startGFmoduleAbilitation: Primo avvio GISFile per abilitazione moduli");
                while (!p.HasExited)
                {
                    Application.DoEvents();
                }
                Logging.Instance.Writelog("(ClientInstaller)-startGFmoduleAbilitation: FINE (return true)");
                Logging.Instance.PopLog();
                return true;
            }
            catch (Exception ex)
            {
                Logging.Instance.Writelog("(ClientInstaller)-startGFmoduleAbilitation: ERRORE - " + ex.Message);
                return Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, ex.StackTrace, ex.Message, null);
            }
        }
        /// <summary>
        /// Finds the installation folder in the registry, makes sure its Sigle and per-sigla
        /// subfolders exist, and copies Accessodb.ini from beside the running executable to two
        /// places. One copy goes into that per-sigla subfolder and the other into the installation
        /// root.
        /// </summary>
        private Boolean moveAccessoDb()
        {
            Logging.Instance.PushLog();
            Logging.Instance.Writelog("(ClientInstaller)-moveAccessoDb: INIZIO");
            try
            {
                //leggo il path di installazione di BusinessFile da Registry
                String pathBusinessFile = "";
                // Tries the 32-bit registry view under Wow6432Node first. OpenSubKey returns null
                // when the key is missing, so key.GetValue then throws NullReferenceException; the
                // exception is caught and logged, and the path stays empty.
                try
                {
                    var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\NTS_PROJECT");
                    Object tmppath = key.GetValue("PathInstallazione");
                    pathBusinessFile = tmppath.ToString();
                }
                catch (Exception ex)
                {
                    Logging.Instance.Writelog(ex.Message);
                }
                // Only when the first view gave nothing does it fall back to the native key with
                // the same value name.
                if (pathBusinessFile == "")
                {
                    try
                    {
                        var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\NTS_PROJECT");
                        Object tmppath = key.GetValue("PathInstallazione");
                        pathBusinessFile = tmppath.ToString();
                    }
                    catch (Exception ex)
                    {
                        Logging.Instance.Writelog(ex.Message);
                    }
                }

                Logging.Instance.Writelog("Path dove è installato business file" + pathBusinessFile);
                if (pathBusinessFile == "")
                {
                    // Turning an empty path into an exception routes it to the outer catch, so the
                    // caller gets AbEnd's result rather than a plain false.
                    throw new InvalidOperationException("Path di installazione di Business File non trovato nel registro");
                }

                //mi assicuro che ci sia la cartella della sigla
                Boolean exist = Directory.Exists(pathBusinessFile + Kostants.k__dsp + "Sigle" + Kostants.k__dsp + Kostants.Instance.gf__sigla);
                if (exist == false)
                {
                    exist = Directory.Exists(pathBusinessFile + Kostants.k__dsp + "Sigle");

                    if (exist == false)
                    {
                        Directory.CreateDirectory(pathBusinessFile + Kostants.k__dsp + "Sigle");
                        Logging.Instance.Writelog("(ClientInstaller)-moveAccessoDb: Creata cartella " + pathBusinessFile + Kostants.k__dsp + "Sigle");
                    }

                    Directory.CreateDirectory(pathBusinessFile + Kostants.k__dsp + "Sigle" + Kostants.k__dsp + Kostants.Instance.gf__sigla);
                    Logging.Instance.Writelog("(ClientInstaller)-moveAccessoDb: Creata cartella " + pathBusinessFile + Kostants.k__dsp + "Sigle" + Kostants.k__dsp + Kostants.Instance.gf__sigla);
                }
                //se esiste il file AccessoDb.ini lo cancello
                if (File.Exists(pathBusinessFile + Kostants.k__dsp + "Sigle" + Kostants.k__dsp + Kostants.Instance.gf__sigla + Kostants.k__dsp + "Accessodb.ini") == true)
                {
                    File.Delete(pathBusinessFile + Kostants.k__dsp + "Sigle" + Kostants.k__dsp + Kostants.Instance.gf__sigla + Kostants.k__dsp + "Accessodb.ini");
                }
                //prendo il percorso dell'eseguibile, dove mi aspetto di trovare il file Accessodb.ini
                String percorsoEseguibile = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                Logging.Instance.Writelog("(ClientInstaller)-moveAccessoDb: path attuale: " + percorsoEseguibile);
                String pathAccessoDb = percorsoEseguibile + Kostants.k__dsp + "Accessodb.ini";
                //copio il file Accessodb.ini
                File.Copy(pathAccessoDb, pathBusinessFile + Kostants.k__dsp + "Sigle" + Kostants.k__dsp + Kostants.Instance.gf__sigla + Kostants.k__dsp + "Accessodb.ini");
                //se esiste il file AccessoDb.ini lo cancello
                if (File.Exists(pathBusinessFile + Kostants.k__dsp + "Accessodb.ini") == true)
                {
                    File.Delete(pathBusinessFile + Kostants.k__dsp + "Accessodb.ini");
                }
                //copio il nuovo file Accessodb.ini
                File.Copy(percorsoEseguibile + Kostants.k__dsp + "Accessodb.ini", pathBusinessFile + Kostants.k__dsp + "Accessodb.ini");
                Logging.Instance.Writelog("(ClientInstaller)-moveAccessoDb: Primo avvio GISFile per abilitazione moduli");

                Logging.Instance.Writelog("(ClientInstaller)-moveAccessoDb: FINE (return true)");
                Logging.Instance.PopLog();
                return true;
            }
            catch (Exception ex)
            {
                Logging.Instance.Writelog("(ClientInstaller)-moveAccessoDb: ERRORE - " + ex.Message);
                return Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, ex.StackTrace, ex.Message, null);
            }
        }
        /// <summary>
        /// Reports whether an installation path string is found in either registry view, using the
        /// same two lookups as moveAccessoDb. The lookup exceptions are caught, so a missing key or
        /// value gives false instead of an error.
        /// </summary>
        private Boolean isGisFileinstalled()
        {
            //leggo il path di installazione di BusinessFile da Registry
            String pathBusinessFile = "";
            try
            {
                var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\NTS_PROJECT");
                Object tmppath = key.GetValue("PathInstallazione");
                pathBusinessFile = tmppath.ToString();
            }
            catch (Exception ex)
            {
                Logging.Instance.Writelog(ex.Message);
            }

            if (pathBusinessFile == "")
            {
                try
                {
                    var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\NTS_PROJECT");
                    Object tmppath = key.GetValue("PathInstallazione");
                    pathBusinessFile = tmppath.ToString();
                }
                catch (Exception ex)
                {
                    Logging.Instance.Writelog(ex.Message);
                }
            }

            Logging.Instance.Writelog("Path dove è installato business file" + pathBusinessFile);

            // Only an empty string means not installed; the path is not checked to exist on disk.
            if (pathBusinessFile == "")
            {
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Ensures an esecuzioneautomatica folder exists under GisFile, writes a two-line batch
        /// file there for the current sigla, and runs it. It returns true after the batch process
        /// exits.
        /// </summary>
        private Boolean enablesharedfolders()
        {
            Logging.Instance.PushLog();
            Logging.Instance.Writelog("(ClientInstaller)-enablesharedfolders: INIZIO");
            //mi assicuro che esista la cartella esecuzioneautomatica dentro gisfile
            Boolean exist = Directory.Exists(Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "esecuzioneautomatica");
            if (exist == false)
            {
                Directory.CreateDirectory(Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "esecuzioneautomatica");
            }
            //creo un file di batch
            String batchfilepath = Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "esecuzioneautomatica" + Kostants.k__dsp + "sharedloader_" + Kostants.Instance.gf__sigla + ".bat";
            try
            {
                //creo le stringhe di comando batch
                String comando1, comando2;
                // Sends 10 echo requests with a 10000 ms timeout each, output discarded. This
                // delays the share mapping until the server answers or the attempts run out.
                comando1 = "ping -n 10 -w 10000 " + Kostants.Instance.gf__serverip + " >NUL 2>NUL";
                comando2 = "net use \\\\" + Kostants.Instance.gf__serverip + "\\gisfiledocs_" + Kostants.Instance.gf__sigla + " " + Kostants.Instance.gf__userpw + " " + "/USER:" + Kostants.Instance.gf__sigla;
                Logging.Instance.Writelog("(ClientInstaller)-writefile: " + batchfilepath);
                using (StreamWriter outputFile = File.CreateText(batchfilepath))
                {
                    outputFile.WriteLine(comando1);
                    outputFile.WriteLine(comando2);
                    outputFile.Close();
                }
                //lancio l'esecuzione del file di batch
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.ErrorDialog = true;
                p.StartInfo.FileName = batchfilepath;
                // CreateNoWindow with shell execution disabled keeps the console window of the
                // batch hidden.
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                p.Start();
                Logging.Instance.Writelog("(ClientInstaller)-enablesharedfolders, p.StartInfo.FileName: " + p.StartInfo.FileName);
                // Sleeps one second between polls, because the batch can run for many seconds
                // while ping waits; the form is repainted once per poll.
                while (!p.HasExited)
                {
                    System.Threading.Thread.Sleep(1000);
                    Application.DoEvents();
                }
                Logging.Instance.Writelog("(ClientInstaller)-enablesharedfolders: FINE (return true)");
                Logging.Instance.PopLog();
                return true;
            }
            catch (Exception ex2)
            {
                Logging.Instance.Writelog("(ClientInstaller)-enablesharedfolders, process error: " + ex2.Message);
                return Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, ex2.StackTrace, ex2.Message, null);
            }
        }

        /// <summary>
        /// Creates or opens the key under HKEY_LOCAL_MACHINE and sets the VersioneProgramma string
        /// value; writing there needs administrative rights, and without them CreateSubKey throws.
        /// No try block surrounds this, so the exception goes to the caller.
        /// </summary>
        private Boolean scriviRegistro()
        {
            Logging.Instance.PushLog();
            Logging.Instance.Writelog("(ClientInstaller)-scriviRegistro: INIZIO");
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\NTS_PROJECT\").SetValue("VersioneProgramma", "GIS");
            Logging.Instance.Writelog("(ClientInstaller)-scriviRegistro: SOFTWARE\\NTS_PROJECT\\ VersioneProgramma GIS scritto correttamente");
            Microsoft.Win32.Registry.LocalMachine.Close();
            Logging.Instance.Writelog("(ClientInstaller)-scriviRegistro: FINE");
            Logging.Instance.PopLog();
            return true;
        }
        /// <summary>
        /// Deletes any previous Accessodb.ini in the GisFile folder, waits, and asks the SDK to
        /// write the connection file. It returns the SDK's boolean result.
        /// </summary>
        private Boolean scriviAccessoDb()
        {
            Logging.Instance.PushLog();
            Logging.Instance.Writelog("(ClientInstaller)-scriviAccessoDb: INIZIO");
            //cancello eventuale precedente file
            if (File.Exists(Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "Accessodb.ini") == true)
            {
                File.Delete(Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "Accessodb.ini");
                Logging.Instance.Writelog("(ClientInstaller)-scriviAccessoDb: File Accessodb.ini precedente eliminato");
            }
            // Two pauses of two seconds each run before the SDK call, so this step always takes at
            // least four seconds.
            System.Threading.Thread.Sleep(2000);
            Logging.Instance.Writelog("(ClientInstaller)-scriviAccessoDb: Primo Sleep di 2 sec");
            try
            {
                // PopLog is called here, before the SDK call, so the log lines written after it
                // belong to the caller's log level.
                Logging.Instance.Writelog("(ClientInstaller)-scriviAccessoDb: File accessodb.ini creato con successo");
                Logging.Instance.Writelog("(ClientInstaller)-scriviAccessoDb: FINE");
                Logging.Instance.PopLog();
                System.Threading.Thread.Sleep(2000);
                Logging.Instance.Writelog("(ClientInstaller)-scriviAccessoDb: Secondo Sleep di 2 sec");
                // Starts as false so that an SDK exception, caught below, yields false.
                // performInstall then stops and returns false instead of going through AbEnd.
                Boolean result = false;
                try
                {
                    // The password is masked as **** in the log while the other connection details
                    // are written in clear.
                    Logging.Instance.Writelog("(ClientInstaller)-scriviAccessoDb: connessione a:  " + Kostants.Instance.gf__serverip + Kostants.k__backslash + Kostants.Instance.gf__dbistance + " SIGLA: " + Kostants.Instance.gf__dbSigla + " USERNAME: " + Kostants.Instance.gf__dbadmin + " PWD: ****");
                    // The server argument is the IP and gf__dbistance joined by k__backslash. The
                    // database argument is gf__dbSigla, which is a separate value from gf__sigla.
                    result = IntegrazioneSdk.IntegrazioneXML.SDKXML_ScriviFileConnessione(Kostants.Instance.gf__serverip + Kostants.k__backslash + Kostants.Instance.gf__dbistance, Kostants.Instance.gf__dbSigla, Kostants.Instance.gf__dbadmin, Kostants.Instance.gf__dbpassword);
                    Logging.Instance.Writelog("(ClientInstaller)-scriviAccessoDb: risultato: " + result);
                }
                catch (Exception ex3)
                {
                    Logging.Instance.Writelog("(ClientInstaller)-scriviAccessoDb: ERRORE: " + ex3.Message);

                }
                return result;
            }
            catch (Exception ex)
            {
                Logging.Instance.Writelog("(ClientInstaller)-scriviAccessoDb - ERRORE: Impossibile procedere alla scrittura del file accessodb.ini: " + ex.Message);
                return Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, ex.StackTrace, ex.Message, null);
            }

        }
        /// <summary>
        /// Writes db.ini into the sigla's ini folder, creating that folder first when needed. The
        /// file holds a [general] section with host and istance keys.
        /// </summary>
        private Boolean writedbdata()
        {
            Logging.Instance.PushLog();
            Logging.Instance.Writelog("(ClientInstaller)-writedbdata: INIZIO");
            try
            {
                //creo la cartella ini della sigla se non esiste
                if (Directory.Exists(Kostants.Instance.gf__siglainipath) == false)
                {
                    Directory.CreateDirectory(Kostants.Instance.gf__siglainipath);
                    Logging.Instance.Writelog("(ClientInstaller)-writedbdata: Creata cartella che non esisteva: " + Kostants.Instance.gf__siglainipath);
                }

                FileInfo f = new FileInfo(Kostants.Instance.gf__siglainipath + Kostants.k__dsp + "db.ini");
                StreamWriter fout = f.CreateText();
                Logging.Instance.Writelog("(ClientInstaller)-writedbdata: Creato file: " + f.FullName);
                fout.WriteLine("[general]");
                fout.WriteLine("host=" + Kostants.Instance.gf__serverip);
                fout.WriteLine("istance=" + Kostants.Instance.gf__dbistance);
                // Close flushes the writer, so the file content is complete only after this line.
                fout.Close();

                Logging.Instance.Writelog("(ClientInstaller)-writedbdata: FINE");
                Logging.Instance.PopLog();
                return true;
            }
            catch (Exception ex)
            {
                Logging.Instance.Writelog("(ClientInstaller)-writedbdata: impossibile creare il file: messaggio di eccezione" + ex.Message + " - path: " + Kostants.Instance.gf__siglainipath + Kostants.k__dsp + "db.ini");
                return Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, ex.StackTrace, ex.Message, null);
            }
        }
        /// <summary>
        /// Copies every top-level file from gf__dll_temp_path into the GisFile folder, overwriting
        /// existing ones. The target folder is not created here, so a missing folder throws
        /// DirectoryNotFoundException and ends in AbEnd.
        /// </summary>
        private Boolean copyDll()
        {
            Logging.Instance.PushLog();
            Logging.Instance.Writelog("(ClientInstaller)-copyDll: INIZIO");
            try
            {
                //leggo la lista dei file da copiare
                String[] listfiles;
                listfiles = Directory.GetFiles(Kostants.gf__dll_temp_path);
                for (int i = 0; i < listfiles.Length; i++)
                {
                    // DoEvents between each file operation lets the form repaint during long
                    // copies; it does not change what is copied.
                    Application.DoEvents();
                    FileInfo file = new FileInfo(listfiles[i]);
                    Application.DoEvents();
                    File.Copy(file.FullName, Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + file.Name, true);
                    Application.DoEvents();
                    Logging.Instance.Writelog("(ClientInstaller)-copyDll: File dll " + file.FullName + " copiato in " + Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + file.Name);
                    Application.DoEvents();
                }
                Application.DoEvents();
                Logging.Instance.Writelog("(ClientInstaller)-copyDll: FINE (return true)");
                Logging.Instance.PopLog();
                return true;
            }
            catch (Exception ex)
            {
                Logging.Instance.Writelog("(ClientInstaller)-copyDll: ERRORE - " + ex.Message);
                return Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, ex.StackTrace, ex.Message, null);
            }
        }
        /// <summary>
        /// Re-registers the GisFile executable as a COM server and then runs regsvr32 silently for
        /// each listed component. One Process object is reused, and each Start begins a new process
        /// with the StartInfo current at that moment.
        /// </summary>
        private Boolean regDll()
        {
            Logging.Instance.PushLog();
            Logging.Instance.Writelog("(ClientInstaller)-regDll: INIZIO");
            try
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                // The 52 entries form 26 pairs, one pair per component. Each pair unregisters
                // first with /u /s and then registers with /s, so an older registration is removed
                // before the new one is written.
                String[] comandi = new String[] {
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "BSHHNTSP.dll /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "BSHHNTSP.dll /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPAcq.dll /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPAcq.dll /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPArchSost.dll /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPArchSost.dll /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPBarcode.dll /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPBarcode.dll /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPCal.dll /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPCal.dll /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPComm.dll /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPComm.dll /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPCrypt.dll /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPCrypt.dll /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPExpFile.dll /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPExpFile.dll /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPFWK.dll /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPFWK.dll /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPIMouseWheel.dll /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPIMouseWheel.dll /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPJViwrWeb.ocx /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPJViwrWeb.ocx /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPMail.dll /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPMail.dll /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPMutex.dll /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPMutex.dll /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPPrint.dll /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPPrint.dll /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPSecurity.dll /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPSecurity.dll /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPViwr.ocx /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPViwr.ocx /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPViwrCampi.ocx /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPViwrCampi.ocx /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPZip.dll /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPZip.dll /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPZoom.dll /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPZoom.dll /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPIntExt.dll /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "NTSPIntExt.dll /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "SinaEGLX.dll /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "SinaEGLX.dll /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "SinaVDIX.ocx /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "SinaVDIX.ocx /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "TwainX.dll /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "TwainX.dll /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "ChilkatCrypt2.dll /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "ChilkatCrypt2.dll /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "ChilkatHttp.dll /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "ChilkatHttp.dll /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "ChilkatXml.dll /u /s ",
                    Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "ChilkatXml.dll /s "
                };

                // Unregistration runs before registration and each waits for exit, so the two runs
                // of the executable never overlap.
                p.StartInfo.FileName = Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "BusinessFile.exe";
                p.StartInfo.Arguments = "/unregserver";
                p.StartInfo.UseShellExecute = false;
                p.Start();
                Logging.Instance.Writelog("(ClientInstaller)-regDll: unregserver BusinessFile.exe");
                while (!p.HasExited)
                {
                    Application.DoEvents();
                }
                p.StartInfo.FileName = Kostants.Instance.gf__gisfilepath + Kostants.k__dsp + "BusinessFile.exe";
                p.StartInfo.Arguments = "/regserver";
                p.StartInfo.UseShellExecute = false;
                p.Start();
                Logging.Instance.Writelog("(ClientInstaller)-regDll: regserver BusinessFile.exe");
                while (!p.HasExited)
                {
                    Application.DoEvents();
                }
                for (int i = 0; i < comandi.Length; i++)
                {
                    // regsvr32.exe is given by name and found through the normal executable
                    // search. Its exit code is not read, so a component that fails to register
                    // does not stop the loop.
                    p.StartInfo.FileName = "regsvr32.exe";
                    p.StartInfo.Arguments = comandi[i];
                    p.StartInfo.UseShellExecute = false;
                    p.Start();
                    Logging.Instance.Writelog("(ClientInstaller)-regDll: regsvr32.exe " + comandi[i]);
                    while (!p.HasExited)
                    {
                        Application.DoEvents();
                    }
                }
                Logging.Instance.Writelog("(ClientInstaller)-regDll: FINE (return true)");
                Logging.Instance.PopLog();
                return true;
            }
            catch (Exception ex)
            {
                Logging.Instance.Writelog("(ClientInstaller)-regDll: ERRORE - " + ex.Message);
                return Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, ex.StackTrace, ex.Message, null);
            }
        }
    }
}
