/*
 * Writes the installer's timestamped, indented log to a text file through one shared instance. The
 * private constructor creates the default log folders under TEMP. StartLog opens the file,
 * optionally at another path seeded with the default log's content. Writelog appends lines with a
 * depth marker that PushLog and PopLog raise and lower, and StopLog writes a footer and closes the
 * file. Lines logged before StartLog or after StopLog are dropped. Exceptions go to
 * Terminate.AbEnd, and StartLog, StopLog and Writelog then exit the process.
 */
using System;
using System.IO;

namespace GisFileInstaller
{
    internal sealed class Logging
    {
        //Log su File
        public StreamWriter GISFileInstallerLogFile = null; //il log generico del programma
        /// <summary>
        /// Default target, the same file as Kostants.gsys__prelogpath; StartLog replaces it unless
        /// it is passed "default".
        /// </summary>
        public String GISFileInstallerLogFilePath = Environment.GetEnvironmentVariable("TEMP")+Kostants.k__dsp+@"GISFileInstaller.logs\log\GISFileInstaller.log";   //percorso fisico del file del log generico 

        /// <summary>
        /// Nesting depth shown in each line; PopLog keeps it at zero or above.
        /// </summary>
        private int pushlevel = 0;
        //utili per il limite della dimensione del file di log
        private int checksizecount = 0;
        private int sizelimit = 8388608; //8MB

        private bool PendingWrite = false;

        private Logging()
        {


            if (!File.Exists(GISFileInstallerLogFilePath))
            {
                if (!Directory.Exists(Environment.GetEnvironmentVariable("TEMP")))
                {
                    Directory.CreateDirectory(Environment.GetEnvironmentVariable("TEMP"));
                }

                // Creates each folder of the relative path under TEMP, skipping the last part, the
                // file name: the parts GISFileInstaller.logs, log and GISFileInstaller.log create
                // TEMP\GISFileInstaller.logs and then TEMP\GISFileInstaller.logs\log.
                string[] logpathparts = (@"GISFileInstaller.logs\log\GISFileInstaller.log").Split('\\');
                string logdir = Environment.GetEnvironmentVariable("TEMP");
                for (int i = 0; i < logpathparts.Length - 1; i++)
                {
                    logdir = logdir + Kostants.k__dsp + logpathparts[i];
                    if (!Directory.Exists(logdir))
                        Directory.CreateDirectory(logdir);
                }
            }
        }

        /// <summary>
        /// Same holder-class pattern as Kostants, so the constructor runs once.
        /// </summary>
        public static Logging Instance
        {
            get
            {
                //Strumento di LOG 
                return NestedLogging.instance;
            }
        }

        //Logging di livello
        public void PushLog()
        {
            try
            {

                // The marker is written at the old depth, so it lines up with the caller's lines
                // that come before the nested block.
                Writelog(@">>>>>___________________________________________________________________________________________________");
                pushlevel++;   
            }
            catch (Exception exept)
            {
                Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, exept.StackTrace, exept.Message, null);
            }
        }
        public void PopLog()
        {
            try
            {
                // The closing marker is written while still at the inner depth, and only then does
                // the depth drop.
                Writelog(@"<<<<<___________________________________________________________________________________________________");
                pushlevel--;
                if (pushlevel < 0) pushlevel = 0;

            }
            catch (Exception exept)
            {
                Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, exept.StackTrace, exept.Message, null);
            }
        }

        /// <summary>
        /// Call once before logging. The comparison ignores case, so "DEFAULT" also keeps the
        /// default path; a null argument throws in ToLower and ends the process through the catch.
        /// </summary>
        public bool StartLog(String p_TLogFilePath)
        {
            try
            {
                //se non sto usando il log di default, aggiorno l'attributo path al percorso del file Dblog che è stato passato come parametro al metodo start
                if (p_TLogFilePath.ToLower() != "default")
                    GISFileInstallerLogFilePath = p_TLogFilePath;
                //se esiste un file di log, lo rimuovo 
                if (File.Exists(GISFileInstallerLogFilePath))
                    File.Delete(GISFileInstallerLogFilePath);

                // With the default path the target was just deleted, so nothing is copied. With
                // another path, the pre-log content at the default location is carried into the
                // new file before the header is appended.
                if (File.Exists(Kostants.gsys__prelogpath))
                    File.Copy(Kostants.gsys__prelogpath, GISFileInstallerLogFilePath);

                //Definisco il percorso generico del file di log
                GISFileInstallerLogFile = new StreamWriter(GISFileInstallerLogFilePath, true);
                // Each line is flushed at once, so the file is complete even when the process ends
                // through Environment.Exit.
                GISFileInstallerLogFile.AutoFlush = true;

                GISFileInstallerLogFile.WriteLine(@">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
                GISFileInstallerLogFile.WriteLine(@"Apertura LogFile GISFILEInstaller: "+Kostants.GISFileInstallerVersion);
                GISFileInstallerLogFile.WriteLine(DateTime.Today.ToLongDateString());
                GISFileInstallerLogFile.WriteLine(DateTime.Now.ToLongTimeString());

                GISFileInstallerLogFile.WriteLine(@">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
            }
            catch (Exception exception)
            {
                Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, exception.StackTrace, exception.Message, null);
                Environment.Exit(Kostants.k__TERMINATE_GenericError);
                return false;
            }

            return true;
        }

        public bool StopLog()
        {
            try
            {
                // Returns false when StartLog was never called or StopLog already ran.
                if (GISFileInstallerLogFile == null) return false; //se il logfile è null esci

                GISFileInstallerLogFile.WriteLine(@"<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<");
                GISFileInstallerLogFile.WriteLine(@"Chiusura Logfile GISFileInstaller: "+Kostants.GISFileInstallerVersion);
                GISFileInstallerLogFile.WriteLine(DateTime.Today.ToLongDateString());
                GISFileInstallerLogFile.WriteLine(DateTime.Now.ToLongTimeString());
                GISFileInstallerLogFile.WriteLine(@"<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<");

                GISFileInstallerLogFile.Close(); //chiude il file di log
                // Clearing the writer turns later Writelog calls into no-ops until StartLog runs
                // again.
                GISFileInstallerLogFile = null;  //azzera il logger
            }
            catch (Exception exception)
            {
                Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, exception.StackTrace, exception.Message, null);
                Environment.Exit(Kostants.k__TERMINATE_GenericError);
                return false;
            }
            return true;
        }

        public void Writelog(String p_Line)
        {
            try
            {
                if (GISFileInstallerLogFile == null) return;
                
                PendingWrite = true;
                //Formattazione della stringa di log aggiungendo necessari spazi di indentazione
                String logline = p_Line;
                // The prefix for depth n is n padded to two characters in brackets, then 2n+1
                // dots: depth 0 gives "[0 ]." and depth 2 gives "[2 ].....". The full line reads
                // hh.mm.ss.mmm - prefix text, with hours 00 to 23.
                String logparents = "[" + pushlevel.ToString().PadRight(2) + "]" + new String('.', (pushlevel * 2) + 1);
                //linea temporale e invio riga di log
                GISFileInstallerLogFile.WriteLine(DateTime.Now.Hour.ToString().PadLeft(2,'0') + "." +
                                                          DateTime.Now.Minute.ToString().PadLeft(2, '0') + "." +
                                                          DateTime.Now.Second.ToString().PadLeft(2, '0') + "." +
                                                          DateTime.Now.Millisecond.ToString().PadLeft(3, '0') + " - " + logparents + logline);

                //Controllo la lunghezza del logfile
                Logging.Instance.checksizecount++;
                // The counter must exceed 16384, so on every 16385th line the writer is closed so
                // FileInfo reads the current length, then reopened in append mode, and the size is
                // logged.
                if (Logging.Instance.checksizecount > 16384)
                {
                    // Reset before the recursive Writelog call below, since otherwise that call
                    // would take this branch again.
                    Logging.Instance.checksizecount = 0;
                    //controlla la dimensione del log
                    GISFileInstallerLogFile.Close();
                    System.IO.FileInfo f_logfile = new System.IO.FileInfo(GISFileInstallerLogFilePath);
                    //Awaken
                    GISFileInstallerLogFile = new StreamWriter(GISFileInstallerLogFilePath, true);
                    Logging.Instance.Writelog("CheckLogSize: " + f_logfile.Length.ToString());
                    GISFileInstallerLogFile.AutoFlush = true;
                }

                PendingWrite = false;
            }
            catch (Exception exception)
            {
                Terminate.Instance.AbEnd(Kostants.k__TERMINATE_GenericError, exception.StackTrace, exception.Message, null);
                Environment.Exit(Kostants.k__TERMINATE_GenericError);
            }

        }

        #region Private Methods

        
        private class NestedLogging
        {
            internal static readonly Logging instance = new Logging();
        }
        #endregion

    }
}
