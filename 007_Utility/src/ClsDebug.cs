/*
 * Switches file-based debug logging on from a flag file named BF_Debug.txt in the executing
 * assembly's folder. A line exactly "SQL:S" enables SQL logging and a line exactly "NOTIFICHE:S"
 * enables notification logging; each creates its empty log file beside the assembly and stores the
 * path in a static field. SetAttivaDebug must run before ScriviLogQuery or ScriviLogNotifiche
 * write anything, because those two only append when the matching flag is set and a path is known.
 * ScriviLogActiveDirectory and ScriviLog append without checking any flag, and every entry ends
 * with a dashed separator line.
 */
using System;

namespace Utility
{
    public static class ClsDebug
    {
        /// <summary>
        /// Set true only by SetAttivaDebug; ScriviLogQuery also needs NomeFile to be non-empty
        /// before it writes.
        /// </summary>
        public static bool bAttivaDebugSQL;
        public static bool bAttivaDebugNotifiche;
        /// <summary>
        /// Empty until an "SQL:S" line is read; while it is empty, SQL logging stays off even if
        /// the flag is true.
        /// </summary>
        public static string NomeFile = "";
        /// <summary>
        /// Default notification log path; ScriviLogNotifiche copies it into a local variable, so a
        /// per-call folder override never changes this field.
        /// </summary>
        public static string NomeFileNotifiche = "";
        /// <summary>
        /// Flags are only turned on here and turned off only in the catch, so calling this again
        /// after removing a line from the flag file leaves that logging enabled. With no flag file
        /// both flags keep their values, false at startup.
        /// </summary>
        public static void SetAttivaDebug()
        {
            try
            {
                System.IO.FileStream stream;
                string strLocationApplication = System.Reflection.Assembly.GetExecutingAssembly().Location;
                strLocationApplication = System.IO.Path.GetDirectoryName(strLocationApplication);
                string pathLog = strLocationApplication;
                // pathLog keeps the bare folder so the log files are created next to the flag
                // file.
                strLocationApplication = System.IO.Path.Combine(strLocationApplication, "BF_Debug.txt");
                if (System.IO.File.Exists(strLocationApplication))
                {
                    String line = "";
                    // Read the file and display it line by line.
                    System.IO.StreamReader file = new System.IO.StreamReader(strLocationApplication);
                    while ((line = file.ReadLine()) != null)
                    {
                        // Matching is exact and case-sensitive: "sql:s", or "SQL:S " with a
                        // trailing space, is ignored, and a repeated line just reruns the same
                        // steps.
                        if (!String.IsNullOrEmpty(line) && line == "SQL:S")
                        {
                            NomeFile = System.IO.Path.Combine(pathLog, "DB_DEBUG_SQL_EXCUTE.txt");
                            if (System.IO.File.Exists(NomeFile) == false)
                            {
                                // Created empty and closed straight away so the log file exists as
                                // soon as debugging is enabled.
                                stream = new System.IO.FileStream(NomeFile, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                                stream.Close();
                            }
                            bAttivaDebugSQL = true;
                        }
                        if (!String.IsNullOrEmpty(line) && line == "NOTIFICHE:S")
                        {
                            NomeFileNotifiche = System.IO.Path.Combine(pathLog, "NOTIFICHE_DEBUG.txt");
                            if (System.IO.File.Exists(NomeFileNotifiche) == false)
                            {
                                stream = new System.IO.FileStream(NomeFileNotifiche, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                                stream.Close();
                            }
                            bAttivaDebugNotifiche = true;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // Any I/O or path failure turns both kinds of logging off; NomeFileNotifiche keeps
                // its value, but the cleared flag stops writes to it.
                NomeFile = "";
                bAttivaDebugSQL = false;
                bAttivaDebugNotifiche = false;
            }
        }
        public static void ScriviLogQuery(string sql)
        {
            // An empty DB suppresses the "DATABASE:" header line in the two-argument overload.
            ScriviLogQuery(sql, "");
        }
        public static void ScriviLogQuery(string sql, string DB)
        {
            try
            {
                // Each call opens the file in append mode and closes it again, so entries from
                // successive calls accumulate; write errors are swallowed.
                if (bAttivaDebugSQL == true && NomeFile != "")
                {

                    System.IO.StreamWriter file = new System.IO.StreamWriter(NomeFile, true);
                    if (DB != string.Empty)
                    {
                        file.WriteLine("DATABASE:" + DB);
                    }
                    file.WriteLine(sql);
                    file.WriteLine("--------------------------------");
                    file.Flush();
                    file.Close();
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// When PathAppNotifiche is non-empty the entry goes to NOTIFICHE_DEBUG.txt in that folder,
        /// e.g. "C:\App" gives "C:\App\NOTIFICHE_DEBUG.txt"; if that file cannot be created, the
        /// default path from SetAttivaDebug is used instead.
        /// </summary>
        public static void ScriviLogNotifiche(string Errore, string PathAppNotifiche)
        {
            try
            {
                string NomeFileNotifiche = ClsDebug.NomeFileNotifiche;
                if (!String.IsNullOrEmpty(PathAppNotifiche))
                {
                    string pathnotifica = System.IO.Path.Combine(PathAppNotifiche, "NOTIFICHE_DEBUG.txt");
                    if (System.IO.File.Exists(pathnotifica) == false)
                    {
                        try
                        {
                            System.IO.FileStream stream = new System.IO.FileStream(pathnotifica, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                            stream.Close();
                            NomeFileNotifiche = pathnotifica;
                        }
                        catch (System.Exception)
                        {

                        }
                    }
                    else
                    {
                        NomeFileNotifiche = pathnotifica;
                    }
                }
                // The notification flag is still required, so a caller-supplied folder on its own
                // does not enable logging.
                if (bAttivaDebugNotifiche == true && NomeFileNotifiche != "")
                {
                    System.IO.StreamWriter file = new System.IO.StreamWriter(NomeFileNotifiche, true);

                    file.WriteLine(Errore);

                    file.WriteLine("--------------------------------");
                    file.Flush();
                    file.Close();
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Writes to DB_DEBUG_AD.txt beside the assembly regardless of any flag, framing each entry
        /// with separators and the current time of day (no date), and swallows all errors.
        /// </summary>
        public static void ScriviLogActiveDirectory(string sLog)
        {
            try
            {
                System.IO.FileStream stream;
                string strLocationApplication = System.Reflection.Assembly.GetExecutingAssembly().Location;
                strLocationApplication = System.IO.Path.GetDirectoryName(strLocationApplication);
                string pathLog = System.IO.Path.Combine(strLocationApplication, "DB_DEBUG_AD.txt");
                if (System.IO.File.Exists(pathLog) == false)
                {
                    stream = new System.IO.FileStream(pathLog, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                    stream.Close();
                }
                System.IO.StreamWriter file = new System.IO.StreamWriter(pathLog, true);
                file.WriteLine("--------------------------------");
                file.WriteLine(DateTime.Now.ToLongTimeString());
                file.WriteLine(sLog);
                file.WriteLine("--------------------------------");
                file.Flush();
                file.Close();
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Unlike the other writers this has no try/catch, so a bad path or a locked file throws to
        /// the caller; the file is created first if missing and then appended to.
        /// </summary>
        public static void ScriviLog(string PathFile, string log)
        {
            System.IO.FileStream stream;
            if (System.IO.File.Exists(PathFile) == false)
            {
                stream = new System.IO.FileStream(PathFile, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                stream.Close();
            }
            System.IO.StreamWriter file = new System.IO.StreamWriter(PathFile, true);
            file.WriteLine(log);
            file.WriteLine("--------------------------------");
            file.Flush();
            file.Close();
        }
    }
}
