/*
 * Installs the server side of the product. The constructor writes its arguments, and paths derived
 * from them, into the shared Kostants.Instance singleton, and the step methods read their inputs
 * from there rather than from fields. performInstall first asks dbExists whether a database named
 * after the sigla is on the server. If it is, performInstall only reads a version value and
 * reports success; if not, it runs a fixed chain: copy the backup files, restore them, replace the
 * TOREPLACE placeholder, store network folder paths, run two SQL script files, create the local
 * folders, then share them and grant rights on them. Each step returns a Boolean, logs between
 * PushLog and PopLog, and turns failures or exceptions into a call to Terminate.Instance.AbEnd,
 * whose result it returns; performInstall stops at the first false. Progress is shown on the
 * formProgressoInstallazione singleton, and frequent Application.DoEvents calls keep that form
 * repainting while this synchronous work runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace GisFileInstaller
{
    class ServerInstaller
    {
        /// <summary>
        /// Stores every argument except Is64Bit into Kostants.Instance and derives the dependent
        /// paths, so it must run before performInstall. Only four of the arguments are logged;
        /// gisstudiopath and Is64Bit are not.
        /// </summary>
        public ServerInstaller(string gideskpath, string sigla, string servername, string serverip, string gisstudiopath, Boolean Is64Bit)
        {
            Logging.Instance.Writelog("ServerInstaller, (in)parms:");
            Logging.Instance.Writelog("gisfilePath: " + gideskpath);
            Logging.Instance.Writelog("sigla......: " + sigla);
            Logging.Instance.Writelog("servername.: " + servername);
            Logging.Instance.Writelog("serverip...: " + serverip);
            
            Kostants.Instance.gf__gisstudiopath = gisstudiopath;
            Kostants.Instance.gf__gideskpath = gideskpath;
            // The GIS system folder is gideskpath, "Gis" and "System" joined with Kostants.k__dsp.
            // For example, a gideskpath of D:\GiDesk yields the parts D:\GiDesk, Gis and System in
            // that order.
            Kostants.Instance.gf__gisfilepath = gideskpath + Kostants.k__dsp + "Gis" + Kostants.k__dsp + "System";
            Kostants.Instance.gf__sigla = sigla;
            Kostants.Instance.gf__serverhost = servername;
            Kostants.Instance.gf__serverip = serverip;
            // Takes the first two characters of the studio path, so "C:\GisStudio" gives "C:". A
            // path shorter than two characters throws ArgumentOutOfRangeException, and a null path
            // throws NullReferenceException. Either exception leaves the constructor, because
            // nothing here catches it.
            Kostants.Instance.k__systemdrive = Kostants.Instance.gf__gisstudiopath.Substring(0,2);
            // Reads gf__sharedlocalbasedocpath from Kostants, so that value must already be set
            // before construction. The result is the base document path plus the sigla, e.g. a
            // Docs folder plus "ABC". This is the folder that creaCartelleCondivise creates, net
            // share publishes and cacls grants rights on.
            Kostants.Instance.gf__sharedlocalbasepath = Kostants.Instance.gf__sharedlocalbasedocpath + Kostants.k__dsp + sigla;

            // Is64Bit only chooses which SSMS installer file name is stored. Both names sit under
            // gf__temp_installerpath.
            if (Is64Bit)
            { Kostants.Instance.gf__mssqlmanagement = Kostants.gf__temp_installerpath + Kostants.k__dsp + "SQLManagementStudio_x64_ITA.exe"; }
            else
            { Kostants.Instance.gf__mssqlmanagement = Kostants.gf__temp_installerpath + Kostants.k__dsp + "SQLManagementStudio_x86_ITA.exe"; }
        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted T-SQL literal by doubling each quote, so
        /// "D'Amico" becomes "D''Amico". Null passes through unchanged, and concatenating null into
        /// the command adds empty text.
        /// </summary>
        private static String sqlText(String value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Escapes a value for use inside a bracketed T-SQL identifier by doubling each closing
        /// bracket, so "A]B" placed in brackets reads "[A]]B]". Null passes through unchanged.
        /// </summary>
        private static String sqlName(String value)
        {
            return value == null ? value : value.Replace("]", "]]");
        }

        /// <summary>
        /// Returns true when the install chain finishes or when the database already exists.
        /// Otherwise it returns the value that AbEnd produced in the failing step or in the catch
        /// below.
        /// </summary>
        public Boolean performInstall()
        {
            Logging.Instance.PushLog();
            Logging.Instance.Writelog("(ServerInstaller)-performInstall: INIZIO");
            try
            {
                Int32 passo;
                Int32 tot_passi;
                DbManager dbmanager;
                String query;
                String versione;

                // The close button stays hidden while the steps run. Only the two success paths
                // below make it visible and enabled again.
                formProgressoInstallazione.Instance.PulsanteChiudi.Visible = false;

                // dbExists chooses between the full install and the no-op path. When the check
                // itself fails, dbExists calls AbEnd, and the value AbEnd returns then selects the
                // branch.
                if (!dbExists())
                {
                    passo = 1;
                    tot_passi = 7;
                    Logging.Instance.Writelog("(ServerInstaller)-performInstall: Passo " + passo + " di " + tot_passi + " - Eseguo copia backup db originale");
                    formProgressoInstallazione.Instance.ProgressLabel = "Passo " + passo + " di " + tot_passi + " - Copia del backup del DB originale";
                    // Every step follows the same pattern: log, update the progress label, call,
                    // and return on false so that later steps never run on a partial setup. The
                    // order is required: importDb restores the backup that copyDbBackup placed in
                    // the destination folder, the two Db updates and the scripts need the restored
                    // database, and sharing needs the folders to exist.
                    if (!copyDbBackup()) { return false; }

                    passo++;
                    Logging.Instance.Writelog("(ServerInstaller)-performInstall: Passo " + passo + " di " + tot_passi + " - Eseguo importazione del db di base");
                    formProgressoInstallazione.Instance.ProgressLabel = "Passo " + passo + " di " + tot_passi + " -  Importazione del DB di base";
                    // Restores the copied backup as a database named after the sigla.
                    if (!importDb()) { return false; }
                    
                    passo++;
                    Logging.Instance.Writelog("(ServerInstaller)-performInstall: Passo " + passo + " di " + tot_passi + " - Imposto la ditta nel db");
                    formProgressoInstallazione.Instance.ProgressLabel = "Passo " + passo + " di " + tot_passi + " - Impostazione della ditta nel DB";
                    // Replaces the TOREPLACE placeholder codes in the restored data with the
                    // sigla.
                    if (!impostaDittaDb()) { return false; }

                    passo++;
                    Logging.Instance.Writelog("(ServerInstaller)-performInstall: Passo " + passo + " di " + tot_passi + " - Imposto le cartelle condivise nel db");
                    formProgressoInstallazione.Instance.ProgressLabel = "Passo " + passo + " di " + tot_passi + " - Impostazione delle cartelle condivise nel DB";
                    // Writes the network folder paths held in Kostants into the configuration
                    // tables.
                    if (!impostaCartelleCondiviseDb()) { return false; }

                    passo++;
                    Logging.Instance.Writelog("(ServerInstaller)-performInstall: Passo " + passo + " di " + tot_passi + " - Esegui script Db");
                    formProgressoInstallazione.Instance.ProgressLabel = "Passo " + passo + " di " + tot_passi + " - Esegui script Db";
                    // Runs the two script files against the new database. The second script runs
                    // only if the first succeeded.
                    if (!eseguiScriptDb()) { return false; }

                    Logging.Instance.Writelog("(ServerInstaller)-performInstall: Passo " + passo + " di " + tot_passi + " - Creo le cartelle da condividere");
                    formProgressoInstallazione.Instance.ProgressLabel = "Passo " + passo + " di " + tot_passi + " - Creazione delle cartelle da condividere";
                    // Creates the local folder tree. This includes gf__sharedlocalbasepath, which
                    // the next step shares.
                    if (!creaCartelleCondivise()) { return false; }

                    passo++;
                    Logging.Instance.Writelog("(ServerInstaller)-performInstall: Passo " + passo + " di " + tot_passi + " - Abilito la condivisione sulle cartelle");
                    formProgressoInstallazione.Instance.ProgressLabel = "Passo " + passo + " di " + tot_passi + " - Abilitazione della condivisione delle cartelle";
                    // Publishes gf__sharedlocalbasepath as a network share and grants rights on
                    // it.
                    if (!abilitaCondivisioneCartelle()) { return false; }
                    
                    passo++;
                    formProgressoInstallazione.Instance.ProgressLabel = "Installazione di GisFile Server completata con successo";
                    formProgressoInstallazione.Instance.PulsanteChiudi.Enabled = true;
                    formProgressoInstallazione.Instance.PulsanteChiudi.Visible = true;
                    Logging.Instance.Writelog("(ServerInstaller)-performInstall: FINE (return true)");
                    Logging.Instance.PopLog();
                    return true;
                }
                else //il db era già presente
                {
                    // Existing-database path: it opens a DbManager on the sigla and reads Versione
                    // from the Parametri row with id 0. Nothing is restored, renamed, created or
                    // shared, and the method still reports success.
                    dbmanager = new DbManager(Kostants.Instance.gf__sigla);
                    query = "SELECT Versione FROM [dbo].[Parametri] WHERE id = 0";

                    // Pumps pending window messages before the blocking query, so the form can
                    // repaint first.
                    Application.DoEvents();
                    versione = dbmanager.retrieveSingleVal(query);

                    Logging.Instance.Writelog("(ServerInstaller)-performInstall: Sigla già installata");
                    formProgressoInstallazione.Instance.ProgressLabel = "Database " + Kostants.Instance.gf__sigla + " già esistente";
                    formProgressoInstallazione.Instance.PulsanteChiudi.Enabled = true;
                    formProgressoInstallazione.Instance.PulsanteChiudi.Visible = true;
                    Logging.Instance.Writelog("(ServerInstaller)-performInstall: FINE (return true)");
                    Logging.Instance.PopLog();
                    return true;
                }
               
            }
            catch (Exception e)
            {
                // Each step catches its own exceptions. This handler therefore mainly sees errors
                // from the progress form, from dbExists's caller-side use, or from the DbManager
                // calls made directly in this method.
                Logging.Instance.Writelog("(ServerInstaller)-performInstall: ERRORE - " + e.Message);
                return Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, e.StackTrace, e.Message, null);
            }

        }

        private Boolean installSqlExpressMS()
        {
            Logging.Instance.PushLog();
            Logging.Instance.Writelog("(ClientInstaller)-installSqlExpressMS: INIZIO");
            try
            {
                Process p = new Process();
                p.StartInfo.Arguments = " /ACTION=Install /QUIETSIMPLE /FEATURES=SSMS,ADV_SSMS /IAcceptSQLServerLicenseTerms";
                p.StartInfo.CreateNoWindow = false;
                p.StartInfo.ErrorDialog = true;
                p.StartInfo.WorkingDirectory = Kostants.gf__temp_installerpath;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Normal;

                if (!Directory.Exists(Kostants.Instance.gf__gisfilepath))
                {
                    Directory.CreateDirectory(Kostants.Instance.gf__gisfilepath);
                }

                p.StartInfo.FileName = Kostants.Instance.gf__mssqlmanagement;
            
                Logging.Instance.Writelog("(ClientInstaller)-installSqlExpressMS: Comando installazione sqlexpress Management Studio" + p.StartInfo.FileName);

                p.Start();
                while (!p.HasExited)
                {
                    Application.DoEvents();
                }

                Logging.Instance.Writelog("(ClientInstaller)-installSqlExpressMS: Installazione SqlExpress Management Studio effettuata");
                Logging.Instance.Writelog("(ClientInstaller)-installSqlExpressMS: FINE (return true)");
                Logging.Instance.PopLog();

            }
            catch (Exception e)
            {
                Logging.Instance.Writelog("(ClientInstaller)-installSqlExpressMS: ERRORE - " + e.Message);
                return Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, e.StackTrace, e.Message, null);
            }
            return true;
        }

        /// <summary>
        /// Copies every file at the top level of gf__DB_temp_path into
        /// gf__bdbackup_destination_path. Directory.GetFiles without a pattern does not recurse
        /// into subfolders. An empty source folder skips the loop and returns true. A missing
        /// source folder throws DirectoryNotFoundException, which the catch turns into AbEnd.
        /// </summary>
        private Boolean copyDbBackup()
        {
            Logging.Instance.PushLog();
            Logging.Instance.Writelog("(ServerInstaller)-copyDbBackup: INIZIO");
            try
            {
                // Get Info of Sorce Directory
                Application.DoEvents();
                Logging.Instance.Writelog("(ServerInstaller)-copyDbBackup: Recupero files da " + Kostants.gf__DB_temp_path);
                
                // The DoEvents calls placed between every operation pump window messages. This
                // keeps the progress form responsive while the file work blocks the same thread.
                Application.DoEvents();
                String[] source_files_path = Directory.GetFiles(Kostants.gf__DB_temp_path);

                Application.DoEvents();
                Logging.Instance.Writelog("(ServerInstaller)-copyDbBackup: File recuperati da " + Kostants.gf__DB_temp_path);

                // Check if Destination Directory exits
                Application.DoEvents();
                if (!Directory.Exists(Kostants.Instance.gf__bdbackup_destination_path))
                {
                    Application.DoEvents();
                    Logging.Instance.Writelog("(ServerInstaller)-copyDbBackup: Directory " + Kostants.Instance.gf__bdbackup_destination_path + " da creare");

                    // if no, then create it
                    Application.DoEvents();
                    // CreateDirectory also creates any missing parent folders of the destination
                    // path.
                    Directory.CreateDirectory(Kostants.Instance.gf__bdbackup_destination_path);

                    Application.DoEvents();
                    Logging.Instance.Writelog("(ServerInstaller)-copyDbBackup: Directory " + Kostants.Instance.gf__bdbackup_destination_path + " creata");

                    Application.DoEvents();
                }

                for (int i = 0; i < source_files_path.Length; i++)
                {
                    Application.DoEvents();
                    FileInfo fileinfo = new FileInfo(source_files_path[i]);

                    Application.DoEvents();
                    Logging.Instance.Writelog("(ServerInstaller)-copyDbBackup: File backup db " + fileinfo.FullName + " da copiare in " + Kostants.Instance.gf__bdbackup_destination_path + Kostants.k__dsp + fileinfo.Name);

                    Application.DoEvents();
                    // The overwrite flag is true, so a second run replaces files left by an
                    // earlier attempt instead of throwing IOException.
                    File.Copy(fileinfo.FullName, Kostants.Instance.gf__bdbackup_destination_path + Kostants.k__dsp + fileinfo.Name, true);

                    Application.DoEvents();
                    Logging.Instance.Writelog("(ServerInstaller)-copyDbBackup: File backup db " + fileinfo.FullName + " copiato in "  + Kostants.Instance.gf__bdbackup_destination_path + Kostants.k__dsp + fileinfo.Name);

                    Application.DoEvents();
                }

                Logging.Instance.Writelog("(ServerInstaller)-copyDbBackup: FINE (return true)");
                Logging.Instance.PopLog();
                
                return true;
            }
            catch (Exception e)
            {
                Logging.Instance.Writelog("(ServerInstaller)-copyDbBackup: ERRORE - " + e.Message);
                return Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, e.StackTrace, e.Message, null);
            }
        }

        /// <summary>
        /// Restores TOREPLACE.bak from the destination folder as a database named after the sigla.
        /// Its logical files TOREPLACE and TOREPLACE_log are moved to sigla-named physical files in
        /// the same folder, and the placeholder files are removed afterwards.
        /// </summary>
        private Boolean importDb()
        {
            try
            {
                Logging.Instance.PushLog();
                Logging.Instance.Writelog("(ClientInstaller)-importDb: INIZIO");
                // Any sigla.mdf or sigla_log.LDF left by an earlier attempt is deleted first, so
                // the RESTORE MOVE targets are not already occupied. If one of these files is
                // locked, File.Delete throws, and the outer catch calls AbEnd.
                if (File.Exists(Kostants.Instance.gf__bdbackup_destination_path + Kostants.k__dsp + Kostants.Instance.gf__sigla + ".mdf"))
                {
                    Application.DoEvents();
                    File.Delete(Kostants.Instance.gf__bdbackup_destination_path + Kostants.k__dsp + Kostants.Instance.gf__sigla + ".mdf");
                    
                    Application.DoEvents();
                    Logging.Instance.Writelog("(ClientInstaller)-importDb: Eliminato il file già presente: " + Kostants.Instance.gf__bdbackup_destination_path + Kostants.k__dsp + Kostants.Instance.gf__sigla + ".mdf");
                    
                    Application.DoEvents();
                }
                if (File.Exists(Kostants.Instance.gf__bdbackup_destination_path + Kostants.k__dsp + Kostants.Instance.gf__sigla + "_log.LDF"))
                {
                    Application.DoEvents();
                    File.Delete(Kostants.Instance.gf__bdbackup_destination_path + Kostants.k__dsp + Kostants.Instance.gf__sigla + "_log.LDF");
                    
                    Application.DoEvents();
                    Logging.Instance.Writelog("(ClientInstaller)-importDb: Eliminato il file già presente: " + Kostants.Instance.gf__bdbackup_destination_path + Kostants.k__dsp + Kostants.Instance.gf__sigla + "_log.LDF");
                    
                    Application.DoEvents();
                }

                Application.DoEvents();
                DbManager dbman = new DbManager(Kostants.Instance.gf__sigla);
                Application.DoEvents();

                Application.DoEvents();
                // For sigla ABC and destination folder P, the command reads: RESTORE DATABASE
                // [ABC] FROM DISK = 'P…TOREPLACE.bak' WITH FILE=1, MOVE 'TOREPLACE' TO
                // 'P…ABC.mdf', MOVE 'TOREPLACE_log' TO 'P…ABC_log.LDF', RECOVERY. FILE=1 selects
                // the first backup set in the file, and RECOVERY leaves the database online.
                String command = " RESTORE DATABASE [" + sqlName(Kostants.Instance.gf__sigla) + "]";
                command = command + " FROM DISK = '" + sqlText(Kostants.Instance.gf__bdbackup_destination_path + Kostants.k__dsp + "TOREPLACE.bak") + "'";
                command = command + " WITH FILE=1,";
                command = command + " MOVE 'TOREPLACE' TO '" + sqlText(Kostants.Instance.gf__bdbackup_destination_path + Kostants.k__dsp + Kostants.Instance.gf__sigla + ".mdf") + "',";
                command = command + " MOVE 'TOREPLACE_log' TO '" + sqlText(Kostants.Instance.gf__bdbackup_destination_path + Kostants.k__dsp + Kostants.Instance.gf__sigla + "_log.LDF") + "',";
                command = command + " RECOVERY";                

                Application.DoEvents();
                dbman.NewDBname = dbman.DBname;

                Application.DoEvents();
                Logging.Instance.Writelog("__________________________________________________________________________________________________________________________________________________________________");
                Logging.Instance.Writelog(command);
                Logging.Instance.Writelog("__________________________________________________________________________________________________________________________________________________________________");
                
                // A false result from executeSpecialCommand ends the step through AbEnd with a
                // fixed message instead of an exception.
                if (!dbman.executeSpecialCommand(command))
                {
                    Application.DoEvents();
                    Logging.Instance.Writelog("dbman.executeSpecialCommand(command)");
                    return (Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, "Impossibile accedere al DB", "dbman.executeCommand(command)) ha restituito false", null));
                }

                Application.DoEvents();
                Logging.Instance.Writelog("(ClientInstaller)-importDb: Importazione DB effettuata con successo");

                Application.DoEvents();
                Logging.Instance.Writelog("(ClientInstaller)-importDb: Importazione DB effettuata con success1");

                // Removes the placeholder files after the restore. Each deletion has its own
                // try/catch, so a file that cannot be deleted is only logged and the import still
                // counts as successful.
                if (File.Exists(Kostants.Instance.gf__bdbackup_destination_path + Kostants.k__dsp + "TOREPLACE.bak"))
                {
                    try
                    {
                        File.Delete(Kostants.Instance.gf__bdbackup_destination_path + Kostants.k__dsp + "TOREPLACE.bak");
                        Logging.Instance.Writelog("(ClientInstaller)-importDb: File " + Kostants.Instance.gf__bdbackup_destination_path + Kostants.k__dsp + "TOREPLACE.bak eliminato");
                    }
                    catch (Exception e)
                    {
                        Logging.Instance.Writelog("(ClientInstaller)-importDb: Impossibile eliminare il file: " + Kostants.Instance.gf__bdbackup_destination_path + Kostants.k__dsp + "TOREPLACE.bak - " + e.Message);
                    }
                }
                if (File.Exists(Kostants.Instance.gf__bdbackup_destination_path + Kostants.k__dsp + "TOREPLACE.mdf"))
                {
                    try
                    {
                        File.Delete(Kostants.Instance.gf__bdbackup_destination_path + Kostants.k__dsp + "TOREPLACE.mdf");
                        Logging.Instance.Writelog("(ClientInstaller)-importDb: File " + Kostants.Instance.gf__bdbackup_destination_path + Kostants.k__dsp + "TOREPLACE.mdf eliminato");
                    }
                    catch (Exception e)
                    {
                        Logging.Instance.Writelog("(ClientInstaller)-importDb: Impossibile eliminare il file: " + Kostants.Instance.gf__bdbackup_destination_path + Kostants.k__dsp + "TOREPLACE.mdf - " + e.Message);
                    }
                }
                if (File.Exists(Kostants.Instance.gf__bdbackup_destination_path + Kostants.k__dsp + "TOREPLACE_log.mdf"))
                {
                    try
                    {
                        File.Delete(Kostants.Instance.gf__bdbackup_destination_path + Kostants.k__dsp + "TOREPLACE_log.mdf");
                        Logging.Instance.Writelog("(ClientInstaller)-importDb: File " + Kostants.Instance.gf__bdbackup_destination_path + Kostants.k__dsp + "TOREPLACE_log.mdf eliminato");
                    }
                    catch (Exception e)
                    {
                        Logging.Instance.Writelog("(ClientInstaller)-importDb: Impossibile eliminare il file: " + Kostants.Instance.gf__bdbackup_destination_path + Kostants.k__dsp + "TOREPLACE_log.mdf - " + e.Message);
                    }
                }


                Logging.Instance.Writelog("(ClientInstaller)-importDb: FINE (return true)");
                Logging.Instance.PopLog();
                return true;
            }
            catch (Exception e)
            {
                Logging.Instance.Writelog("(ClientInstaller)-importDb: ERRORE - " + e.Message);
                return (Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, e.StackTrace, e.Message, null));
            }
        }

        /// <summary>
        /// Reads the whole text of gf__scriptdaeseguirepath, fills in its placeholders and sends it
        /// as a single executeCommand call. The second script, gf__scriptdaeseguirepath1, is
        /// handled the same way, but only after the first succeeds. Either false result logs the
        /// full command text, then returns the value of AbEnd.
        /// </summary>
        private Boolean eseguiScriptDb()
        {
            Logging.Instance.PushLog();
            Logging.Instance.Writelog("(ClientInstaller)-eseguiScriptDb: INIZIO");
            try
            {
                Application.DoEvents();
                DbManager dbman = new DbManager(Kostants.Instance.gf__sigla);
                
                Application.DoEvents();
                StreamReader sr = new StreamReader(Kostants.gf__scriptdaeseguirepath);

                string command = sr.ReadToEnd();
                // These are plain, case-sensitive replacements of every occurrence. "GISFILE-TEST"
                // becomes the server IP and "{SIGLADASOSTITUIRE}" becomes the sigla, so a line
                // naming GISFILE-TEST and {SIGLADASOSTITUIRE} comes out naming the configured IP
                // and, for example, ABC.
                command = command.Replace(@"GISFILE-TEST", Kostants.Instance.gf__serverip);
                command = command.Replace(@"{SIGLADASOSTITUIRE}", Kostants.Instance.gf__sigla);
                                        
                Logging.Instance.Writelog("__________________________________________________________________________________________________________________________________________________________________");
                Logging.Instance.Writelog(command);
                Logging.Instance.Writelog("__________________________________________________________________________________________________________________________________________________________________");

                Application.DoEvents();
                
                if (dbman.executeCommand(command))
                {
                    Application.DoEvents();
                    Logging.Instance.Writelog("(ClientInstaller)-eseguiScriptDb: Script1 " + Kostants.gf__scriptdaeseguirepath + " eseguito");
                    // The second script gets the same two substitutions as the first.
                    StreamReader sr1 = new StreamReader(Kostants.gf__scriptdaeseguirepath1);

                    string command1 = sr1.ReadToEnd();
                    command1 = command1.Replace(@"GISFILE-TEST", Kostants.Instance.gf__serverip);
                    command1 = command1.Replace(@"{SIGLADASOSTITUIRE}", Kostants.Instance.gf__sigla);

                    Logging.Instance.Writelog("__________________________________________________________________________________________________________________________________________________________________");
                    Logging.Instance.Writelog(command1);
                    Logging.Instance.Writelog("__________________________________________________________________________________________________________________________________________________________________");
                    
                    Application.DoEvents();
                    
                    if (dbman.executeCommand(command1))
                    {
                        Application.DoEvents();
                        Logging.Instance.Writelog("(ClientInstaller)-eseguiScriptDb: Script2 " + Kostants.gf__scriptdaeseguirepath1 + " eseguito");
                    }
                    else
                    {
                        Application.DoEvents();
                        Logging.Instance.Writelog("(ClientInstaller)-eseguiScriptDb: ERRORE: impossibile accedere al DB, script2" + Kostants.gf__scriptdaeseguirepath1 + " dbman.executeCommand(command1)) ha restituito false, command: " + command1);
                        return (Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, "Impossibile accedere al DB", "script2 " + Kostants.gf__scriptdaeseguirepath1 + " dbman.executeCommand(command1)) ha restituito false, command: " + command1, null));
                    }
                }
                else
                {
                    Application.DoEvents();
                    Logging.Instance.Writelog("(ClientInstaller)-eseguiScriptDb: ERRORE: impossibile accedere al DB, script " + Kostants.gf__scriptdaeseguirepath + " dbman.executeCommand(command)) ha restituito false, command: " + command);
                    return (Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, "Impossibile accedere al DB", "script " + Kostants.gf__scriptdaeseguirepath + " dbman.executeCommand(command)) ha restituito false, command: " + command, null));
                }

                Logging.Instance.Writelog("(ClientInstaller)-eseguiScriptDb: FINE (return true)");
                Logging.Instance.PopLog();
                return true;
            }
            catch (Exception e)
            {
                Logging.Instance.Writelog("(ClientInstaller)-eseguiScriptDb: ERRORE - " + e.Message);
                return (Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, e.StackTrace, e.Message, null));
            }
        }
        
        private Boolean eseguiScriptDbAggiornamento402()
        {
            Logging.Instance.PushLog();
            Logging.Instance.Writelog("(ClientInstaller)-eseguiScriptDbAggiornamento402: INIZIO");
            try
            {
                Application.DoEvents();
                DbManager dbman = new DbManager(Kostants.Instance.gf__sigla);

                Application.DoEvents();
                StreamReader sr = new StreamReader(Kostants.gf__scriptdaeseguirepath402);

                string command = sr.ReadToEnd();
                command = command.Replace(@"GISFILE-TEST", Kostants.Instance.gf__serverip);
                command = command.Replace(@"{SIGLADASOSTITUIRE}", Kostants.Instance.gf__sigla);

                Logging.Instance.Writelog("__________________________________________________________________________________________________________________________________________________________________");
                Logging.Instance.Writelog(command);
                Logging.Instance.Writelog("__________________________________________________________________________________________________________________________________________________________________");

                Application.DoEvents();

                if (dbman.executeCommand(command))
                {
                    Application.DoEvents();
                    Logging.Instance.Writelog("(ClientInstaller)-eseguiScriptDbAggiornamento402: Script1 " + Kostants.gf__scriptdaeseguirepath402 + " eseguito");
                    StreamReader sr1 = new StreamReader(Kostants.gf__scriptdaeseguirepath1);

                    string command1 = sr1.ReadToEnd();
                    command1 = command1.Replace(@"GISFILE-TEST", Kostants.Instance.gf__serverip);
                    command1 = command1.Replace(@"{SIGLADASOSTITUIRE}", Kostants.Instance.gf__sigla);

                    Logging.Instance.Writelog("__________________________________________________________________________________________________________________________________________________________________");
                    Logging.Instance.Writelog(command1);
                    Logging.Instance.Writelog("__________________________________________________________________________________________________________________________________________________________________");

                    Application.DoEvents();

                    if (dbman.executeCommand(command1))
                    {
                        Application.DoEvents();
                        Logging.Instance.Writelog("(ClientInstaller)-eseguiScriptDb: Script2 " + Kostants.gf__scriptdaeseguirepath1 + " eseguito");
                    }
                    else
                    {
                        Application.DoEvents();
                        Logging.Instance.Writelog("(ClientInstaller)-eseguiScriptDb: ERRORE: impossibile accedere al DB, script2" + Kostants.gf__scriptdaeseguirepath1 + " dbman.executeCommand(command1)) ha restituito false, command: " + command1);
                        return (Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, "Impossibile accedere al DB", "script2 " + Kostants.gf__scriptdaeseguirepath1 + " dbman.executeCommand(command1)) ha restituito false, command: " + command1, null));
                    }
                }
                else
                {
                    Application.DoEvents();
                    Logging.Instance.Writelog("(ClientInstaller)-eseguiScriptDbAggiornamento402: ERRORE: impossibile accedere al DB, script " + Kostants.gf__scriptdaeseguirepath402 + " dbman.executeCommand(command)) ha restituito false, command: " + command);
                    return (Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, "Impossibile accedere al DB", "script " + Kostants.gf__scriptdaeseguirepath402 + " dbman.executeCommand(command)) ha restituito false, command: " + command, null));
                }

                Logging.Instance.Writelog("(ClientInstaller)-eseguiScriptDbAggiornamento402: FINE (return true)");
                Logging.Instance.PopLog();
                return true;
            }
            catch (Exception e)
            {
                Logging.Instance.Writelog("(ClientInstaller)-eseguiScriptDb: ERRORE - " + e.Message);
                return (Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, e.StackTrace, e.Message, null));
            }
        }

        /// <summary>
        /// Builds one batch that switches to the sigla database and rewrites the TOREPLACE
        /// placeholder codes carried by the restored backup. The batch runs in a single
        /// executeCommand call.
        /// </summary>
        private Boolean impostaDittaDb()
        {
            Logging.Instance.PushLog();
            Logging.Instance.Writelog("(ClientInstaller)-impostaDittaDb: INIZIO");
            try
            {
                Application.DoEvents();
                DbManager dbman = new DbManager(Kostants.Instance.gf__sigla);
                
                Application.DoEvents();
                // USE comes first so that the [dbo] names below resolve in the restored database,
                // not in whatever database the connection opened on.
                String command = "USE [" + sqlName(Kostants.Instance.gf__sigla) + "];";

                // The batch uses two update patterns. WHERE ... LIKE 'TOREPLACE' has no wildcard,
                // so it only matches values equal to TOREPLACE under the column's collation, and
                // it replaces the whole value with the sigla. The replace() pattern below has no
                // WHERE and rewrites every row, changing only the substring.
                command = command + " UPDATE [dbo].[Ditte]";
                command = command + " SET [Codice] ='" + sqlText(Kostants.Instance.gf__sigla) + "', [Descrizione] = '" + sqlText(Kostants.Instance.gf__sigla) + "'";
                command = command + " WHERE [Codice] LIKE 'TOREPLACE'";

                command = command + " UPDATE [dbo].[Gruppi_Anagrafe]";
                command = command + " SET [CodGruppo] ='" + sqlText(Kostants.Instance.gf__sigla) + "', [DescrizioneEstesa] = '" + sqlText(Kostants.Instance.gf__sigla) + "'";
                command = command + " WHERE [CodGruppo] LIKE 'TOREPLACE'";

                // Example for sigla ABC: a CodGruppo of "TOREPLACE_ADM" becomes "ABC_ADM", and
                // rows without the token keep their value.
                command = command + " UPDATE [dbo].[DirittiGruppi]";
                command = command + " SET [CodGruppo] = replace([CodGruppo], 'TOREPLACE', '" + sqlText(Kostants.Instance.gf__sigla) + "')";

                command = command + " UPDATE [dbo].[DirittiDitta]";
                command = command + " SET [Ditta] = replace([Ditta], 'TOREPLACE', '" + sqlText(Kostants.Instance.gf__sigla) + "')";

                command = command + " UPDATE [dbo].[DirittiGruppiDitta]";
                // Both code columns of DirittiGruppiDitta are rewritten in the same statement.
                command = command + " SET [CodGruppo] = replace([CodGruppo], 'TOREPLACE', '" + sqlText(Kostants.Instance.gf__sigla) + "'),";
                command = command + " [CodiceDitta] = replace([CodiceDitta], 'TOREPLACE', '" + sqlText(Kostants.Instance.gf__sigla) + "')";

                command = command + " UPDATE [dbo].[Gruppi_AssociazioneUtenti]";
                command = command + " SET [CodGruppo] = replace([CodGruppo], 'TOREPLACE', '" + sqlText(Kostants.Instance.gf__sigla) + "')";

                command = command + " UPDATE [dbo].[TipiFileGestiti]";
                command = command + " SET [CodGruppo] ='" + sqlText(Kostants.Instance.gf__sigla) + "'";
                command = command + " WHERE [CodGruppo] LIKE 'TOREPLACE'";

                // Table names that contain spaces only work because they are bracketed.
                command = command + " UPDATE [dbo].[T_TIPO STAMPE DI PAGHE]";
                command = command + " SET [CodiceDitta] = replace([CodiceDitta], 'TOREPLACE', '" + sqlText(Kostants.Instance.gf__sigla) + "')";

                command = command + " UPDATE [dbo].[T_TIPO STAMPE DI CONTABILITA]";
                command = command + " SET [CodiceDitta] = replace([CodiceDitta], 'TOREPLACE', '" + sqlText(Kostants.Instance.gf__sigla) + "')";

                command = command + " UPDATE [dbo].[T_TIPO STAMPE DI REDDITI]";
                command = command + " SET [CodiceDitta] = replace([CodiceDitta], 'TOREPLACE', '" + sqlText(Kostants.Instance.gf__sigla) + "')";

                // The statements are separated only by spaces. T-SQL accepts consecutive
                // statements in one batch without semicolons.
                Logging.Instance.Writelog("__________________________________________________________________________________________________________________________________________________________________");
                Logging.Instance.Writelog(command);
                Logging.Instance.Writelog("__________________________________________________________________________________________________________________________________________________________________");

                Application.DoEvents();

                // The whole batch succeeds or fails as one call, and a false result ends the step
                // through AbEnd.
                if (dbman.executeCommand(command))
                {
                    Application.DoEvents();
                    Logging.Instance.Writelog("(ClientInstaller)-impostaDittaDb: Ditta impostata");
                }
                else
                {
                    Application.DoEvents();
                    Logging.Instance.Writelog("(ClientInstaller)-impostaDittaDb: ERRORE: impossibile accedere al DB, dbman.executeCommand(command)) ha restituito false");
                    return (Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, "Impossibile accedere al DB", "dbman.executeCommand(command)) ha restituito false", null));
                }

                Logging.Instance.Writelog("(ClientInstaller)-impostaDittaDb: FINE (return true)");
                Logging.Instance.PopLog();
                return true;
            }
            catch (Exception e)
            {
                Logging.Instance.Writelog("(ClientInstaller)-impostaDittaDb: ERRORE - " + e.Message);
                return (Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, e.StackTrace, e.Message, null));
            }
        }

        /// <summary>
        /// Stores the network folder paths kept in Kostants into the configuration tables. This
        /// class never sets the gf__networkpath fields, so they must be filled before this step
        /// runs.
        /// </summary>
        private Boolean impostaCartelleCondiviseDb()
        {
            Logging.Instance.PushLog();
            Logging.Instance.Writelog("(ClientInstaller)-impostaCartelleCondiviseDb: INIZIO");
            try
            {
                Application.DoEvents();
                DbManager dbman = new DbManager(Kostants.Instance.gf__sigla);

                Application.DoEvents();
                String command = "USE [" + sqlName(Kostants.Instance.gf__sigla) + "];";

                // Parametri is limited to its row with Id 0. Both backup columns receive the same
                // backup network path.
                command = command + " UPDATE [dbo].[Parametri]";
                command = command + " SET [CartellaAppoggioBackupDb] ='" + sqlText(Kostants.Instance.gf__networkpathbackup) + "', [DestinazioneBackup] = '" + sqlText(Kostants.Instance.gf__networkpathbackup) + "', [PathBaseFileIndicizzati] = '" + sqlText(Kostants.Instance.gf__networkpathindicizzati) + "'";
                command = command + " WHERE [Id] = 0";

                // Utenti has no WHERE clause, so every user row gets the same four folders.
                command = command + " UPDATE [dbo].[Utenti]";
                command = command + " SET [CartellaSorgente] = '" + sqlText(Kostants.Instance.gf__networkpathsorgenti) + "',";
                command = command + " [CartellaScollegati] = '" + sqlText(Kostants.Instance.gf__networkpathscollegati) + "',";
                command = command + " [CartellaReindicizzati] = '" + sqlText(Kostants.Instance.gf__networkpathreindicizzati) + "',";
                command = command + " [CartellaModificati] = '" + sqlText(Kostants.Instance.gf__networkpathmodificati) + "'";

                // ASFD_Parametri is also limited to its row with Id 0.
                command = command + " UPDATE [dbo].[ASFD_Parametri]";
                command = command + " SET [PathBaseFileFirmati] ='" + sqlText(Kostants.Instance.gf__networkpathfirmati) + "',";
                command = command + " [PathBaseLottiFirmati] = '" + sqlText(Kostants.Instance.gf__networkpathlotti) + "',";
                command = command + " [PathBaseLottiMasterizzati] = '" + sqlText(Kostants.Instance.gf__networkpathmasterizzati) + "'";
                command = command + " WHERE [Id] = 0";

                Application.DoEvents();
                Logging.Instance.Writelog("__________________________________________________________________________________________________________________________________________________________________");
                Logging.Instance.Writelog(command);
                Logging.Instance.Writelog("__________________________________________________________________________________________________________________________________________________________________");

                // One executeCommand call runs all three updates, and a false result ends the step
                // through AbEnd.
                if (!dbman.executeCommand(command))
                {
                    Application.DoEvents();
                    Logging.Instance.Writelog("(ClientInstaller)-impostaCartelleCondiviseDb: ERRORE: impossibile accedere al DB, dbman.executeCommand(command)) ha restituito false");
                    return (Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, "Impossibile accedere al DB", "dbman.executeCommand(command)) ha restituito false", null));
                }

                Application.DoEvents();
                Logging.Instance.Writelog("(ClientInstaller)-impostaCartelleCondiviseDb: Ditta impostata");

                Application.DoEvents();
                Logging.Instance.Writelog("(ClientInstaller)-impostaCartelleCondiviseDb: FINE (return true)");
                Logging.Instance.PopLog();
                return true;
            }
            catch (Exception e)
            {
                Logging.Instance.Writelog("(ClientInstaller)-impostaCartelleCondiviseDb: ERRORE - " + e.Message);
                return (Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, e.StackTrace, e.Message, null));
            }
        }

        /// <summary>
        /// Makes sure twelve local folders exist, in list order. Folders that already exist are
        /// logged and left as they are.
        /// </summary>
        private Boolean creaCartelleCondivise()
        {
            Logging.Instance.PushLog();
            Logging.Instance.Writelog("(ServerInstaller)-creaCartelleCondivise: INIZIO");
            try
            {
                string[] _pathsCondivisi = {Kostants.Instance.gf__gistudiogisfilepath, 
                                              Kostants.Instance.gf__sharedlocalbasedocpath, 
                                              Kostants.Instance.gf__sharedlocalbasepath, 
                                              Kostants.Instance.gf__pathindicizzati, 
                                              Kostants.Instance.gf__pathreindicizzati,
                                              Kostants.Instance.gf__pathscollegati,
                                              Kostants.Instance.gf__pathsorgenti,
                                              Kostants.Instance.gf__pathbackup,
                                              Kostants.Instance.gf__pathmodificati,
                                              Kostants.Instance.gf__pathfirmati,
                                              Kostants.Instance.gf__pathlotti,
                                              Kostants.Instance.gf__pathmasterizzati};

                // CreateDirectory builds missing intermediate folders, so the list order is not
                // needed for nesting. A null entry fails Directory.Exists, then makes
                // CreateDirectory throw ArgumentNullException, which the catch turns into AbEnd.
                for (int i = 0; i < _pathsCondivisi.Length; ++i )
                {
                    Application.DoEvents();
                    if (!Directory.Exists(_pathsCondivisi[i]))
                    {
                        Application.DoEvents();
                        Directory.CreateDirectory(_pathsCondivisi[i]);                        
                        Application.DoEvents();
                        Logging.Instance.Writelog("(ServerInstaller)-creaCartelleCondivise: cartella " + _pathsCondivisi[i] + " creata");
                        Application.DoEvents();
                    }
                    else
                    {
                        Application.DoEvents();
                        Logging.Instance.Writelog("(ServerInstaller)-creaCartelleCondivise: cartella " + _pathsCondivisi[i] + " già esistente, nessuna azione effettuata");
                    }
                }
                Logging.Instance.Writelog("(ServerInstaller)-creaCartelleCondivise: FINE (return true)");
                Logging.Instance.PopLog();
                return true;
            }
            catch (Exception e)
            {
                Logging.Instance.Writelog("(ServerInstaller)-creaCartelleCondivise: ERRORE - " + e.Message);
                return (Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, e.StackTrace, e.Message, null));
            }
        }

        /// <summary>
        /// Runs net share and then cacls on gf__sharedlocalbasepath. It waits for each process to
        /// exit and treats any nonzero exit code as a failure that goes through AbEnd.
        /// </summary>
        private Boolean abilitaCondivisioneCartelle()
        {
            Logging.Instance.PushLog();
            Logging.Instance.Writelog("(ServerInstaller)-abilitaCondivisioneCartelle: INIZIO");
            try
            {
                Process p = new Process();
                p.StartInfo.WorkingDirectory = Environment.GetEnvironmentVariable("windir") + Kostants.k__dsp + "System32";
                p.StartInfo.FileName = "net.exe";

                // When k__osname is "7" or "XP", no /GRANT switch is added; every other value
                // appends /GRANT:Everyone,CHANGE. For sigla ABC and a path such as D:\Docs\ABC,
                // the first form is: share gisfiledocs_ABC="D:\Docs\ABC" /REMARK:gisfiledocs_ABC.
                // The path is quoted so that spaces in it survive.
                if (Kostants.Instance.k__osname == "7" || Kostants.Instance.k__osname == "XP")
                {
                    p.StartInfo.Arguments = " share gisfiledocs_" + Kostants.Instance.gf__sigla + "=\"" + Kostants.Instance.gf__sharedlocalbasepath + "\" /REMARK:gisfiledocs_" + Kostants.Instance.gf__sigla;
                }
                else
                {
                    p.StartInfo.Arguments = " share gisfiledocs_" + Kostants.Instance.gf__sigla + "=\"" + Kostants.Instance.gf__sharedlocalbasepath + "\" /REMARK:gisfiledocs_" + Kostants.Instance.gf__sigla + " /GRANT:Everyone,CHANGE";
                }

                p.StartInfo.UseShellExecute = false;
                p.Start();
                Logging.Instance.Writelog("(ClientInstaller)-abilitaCondivisioneCartelle: NET SHARE gisfiledocs_" + Kostants.Instance.gf__sigla + "=" + Kostants.Instance.gf__sharedlocalbasepath + "/REMARK:gisfiledocs" + Kostants.Instance.gf__sigla + " eseguito");
                // WaitForExit blocks without pumping messages, so the form does not repaint until
                // net exits. ExitCode can only be read after the exit.
                p.WaitForExit();
                if (p.ExitCode != 0) { return (Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, "Impossibile condividere la cartella", "net share ha restituito " + p.ExitCode, null)); }
                p.Close();

                // The same Process object is reused after Close. WorkingDirectory, FileName,
                // Arguments and UseShellExecute are all set again before the second Start.
                p.StartInfo.WorkingDirectory = Environment.GetEnvironmentVariable("windir") + Kostants.k__dsp + "System32";
                p.StartInfo.FileName = "cacls.exe";
                // The cacls switches work as follows: /T applies the change to the folder and
                // everything below it, /E edits the existing ACL instead of replacing it, /C
                // continues past access errors, and /G Everyone:F grants full control.
                p.StartInfo.Arguments = "\"" + Kostants.Instance.gf__sharedlocalbasepath + "\" /T /E /C /G Everyone:F";
                p.StartInfo.UseShellExecute = false;
                p.Start();
                Logging.Instance.Writelog("(ClientInstaller)-abilitaCondivisioneCartelle: calcs " + Kostants.Instance.gf__sharedlocalbasepath + " /T /E /C /G " + Kostants.Instance.gf__sigla + ":F");
                p.WaitForExit();
                if (p.ExitCode != 0) { return (Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, "Impossibile impostare i permessi della cartella", "cacls ha restituito " + p.ExitCode, null)); }
                p.Close();
                Logging.Instance.Writelog("(ServerInstaller)-abilitaCondivisioneCartelle: FINE (return true)");
                Logging.Instance.PopLog();
                return true;
            }
            catch (Exception e)
            {
                Logging.Instance.Writelog("(ServerInstaller)-abilitaCondivisioneCartelle: ERRORE - " + e.Message);
                return (Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, e.StackTrace, e.Message, null));
            }
        }
        /// <summary>
        /// Looks up a row for the sigla in sys.databases through executeRSCommand and maps the
        /// Int32 result. A value above 0 returns true, meaning the database is present. A value of
        /// -1 ends in AbEnd, and the caller receives whatever AbEnd returns. Any other value,
        /// including 0, returns false, meaning the database must be created.
        /// </summary>
        private Boolean dbExists()
        {
            Logging.Instance.PushLog();
            Logging.Instance.Writelog("(ServerInstaller)-dbExists: INIZIO");
            try
            {
                Application.DoEvents();
                DbManager dbman = new DbManager(Kostants.Instance.gf__sigla);

                Application.DoEvents();
                // The sigla is inserted as an escaped string literal. Whether the name matches
                // follows the server's collation.
                String command = "SELECT 1 FROM sys.databases WHERE name = '" + sqlText(Kostants.Instance.gf__sigla) + "'";

                Application.DoEvents();

                Int32 result = dbman.executeRSCommand(command);

                if (result > 0)
                {
                    Application.DoEvents();
                    Logging.Instance.Writelog("(ServerInstaller)-dbExists: Db già esistente");

                    Application.DoEvents();
                    Logging.Instance.Writelog("(ServerInstaller)-dbExists: FINE (return true)");

                    Application.DoEvents();
                    Logging.Instance.PopLog();

                    Application.DoEvents();
                    return true;
                }
                else if (result == -1)
                {
                    Logging.Instance.Writelog("(ServerInstaller)-dbExists: ERRORE - Impossibile eseguire il controllo del db");
                    return (Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, "Impossibile eseguire il controllo del db", "Impossibile eseguire il controllo del db", null));
                }
                else
                {
                    Logging.Instance.Writelog("(ServerInstaller)-dbExists: Db da creare");
                    Logging.Instance.Writelog("(ServerInstaller)-dbExists: FINE (return true)");
                    Logging.Instance.PopLog();

                    return false;
                }
            }
            catch (Exception e)
            {
                Logging.Instance.Writelog("(ServerInstaller)-dbExists: ERRORE - " + e.Message);
                return (Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, e.StackTrace, e.Message, null));
            }
        }
    }
}
