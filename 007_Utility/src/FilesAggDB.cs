/*
 * Builds the list of database update XML files with their version labels. It starts from a fixed
 * set of known files under Agg/ and adds any further AggDb file found in the application's Agg
 * folder. Versions of the found files are derived from their names, and the combined list is
 * sorted by file name before it is returned. Instances only carry a name, a version string and a
 * numeric version.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Utility
{
    public class FilesAggDB
    {
        private String nomeFile;
        private string versione;
        private double versioneDouble;

        public FilesAggDB(String nomeFile, String versione, double versioneDouble)
        {
            this.nomeFile = nomeFile;
            this.versione = versione;
            this.versioneDouble = versioneDouble;
        }

        public string Versione
        {
            get { return versione; }
            set { versione = value; }
        }

        public double VersioneDouble
        {
            get { return versioneDouble; }
            set { versioneDouble = value; }
        }

        public String NomeFile
        {
            get { return nomeFile; }
            set { nomeFile = value; }
        }



        public static List<FilesAggDB> GetListaFiles()
        {
            List<FilesAggDB> lista = new List<FilesAggDB>();
            // The fixed names use the same "Agg/" prefix that scanned files receive below, which
            // lets Find recognise files already listed.
            lista.Add(new FilesAggDB("Agg/AggDb2_1.xml", "2.1", 2.1));
            lista.Add(new FilesAggDB("Agg/AggDb2_2.xml", "2.2", 2.2));
            lista.Add(new FilesAggDB("Agg/AggDb2_3.xml", "2.3", 2.3));
            lista.Add(new FilesAggDB("Agg/AggDb3_0.xml", "3#", 3));
            lista.Add(new FilesAggDB("Agg/AggDb3_0_1.xml", "30001", 30001));
            lista.Add(new FilesAggDB("Agg/AggDb3_1.xml", "30100", 30100));
            lista.Add(new FilesAggDB("Agg/AggDb3_2.xml", "30200", 30200));
            lista.Add(new FilesAggDB("Agg/AggDb4_0.xml", "40000", 40000));
            lista.Add(new FilesAggDB("Agg/AggDb4_0_1.xml", "40001", 40001));
            lista.Add(new FilesAggDB("Agg/AggDb4_0_2.xml", "40002", 40002));
            lista.Add(new FilesAggDB("Agg/AggDb5_0_0.xml", "50000", 50000));
            lista.Add(new FilesAggDB("Agg/AggDb5_0_1.xml", "50001", 50001));
            lista.Add(new FilesAggDB("Agg/AggDb5_0_2.xml", "50002", 50002));
            lista.Add(new FilesAggDB("Agg/AggDb5_1_0.xml", "50100", 50100));
            lista.Add(new FilesAggDB("Agg/AggDb5_1_1.xml", "50101", 50101));
            lista.Add(new FilesAggDB("Agg/AggDb5_1_2.xml", "50102", 50102));
            lista.Add(new FilesAggDB("Agg/AggDb5_2_0.xml", "50200", 50200));
            lista.Add(new FilesAggDB("Agg/AggDb5_2_1.xml", "50201", 50201));
            lista.Add(new FilesAggDB("Agg/AggDb5_3_0.xml", "50300", 50300));
            lista.Add(new FilesAggDB("Agg/AggDb6_0_0.xml", "60000", 60000));
            lista.Add(new FilesAggDB("Agg/AggDb6_0_1.xml", "60001", 60001));
            lista.Add(new FilesAggDB("Agg/AggDb6_1_0.xml", "60100", 60100));
            string path = clsFile.GetPathApplicazione() + "Agg";
            // GetFiles lists only files directly in the folder and throws if the folder is
            // missing.
            string[] lstDir = System.IO.Directory.GetFiles(path);

            foreach (string p in lstDir)
            {
                string nomeFile = "Agg/" + System.IO.Path.GetFileName(p);
                // Matching is exact and case-sensitive: a listed file is never added twice, but a
                // differently cased name counts as new.
                if (lista.Find(x => x.nomeFile == nomeFile) == null)
                {
                    FilesAggDB aggCartella = new FilesAggDB(nomeFile, "", 0);
                    if (nomeFile.StartsWith("Agg/AggDb", StringComparison.Ordinal))
                    {
                        nomeFile = nomeFile.Replace(".xml", "");
                        nomeFile = nomeFile.Replace("Agg/AggDb", "");
                        string[] splittedName = nomeFile.Split('_');
                        // Names with fewer than three underscore parts, such as AggDb7_0.xml, are
                        // skipped, as are files whose names do not start with AggDb.
                        if (splittedName.Length >= 3)
                        {
                            if (splittedName[1].Length == 1) { splittedName[1] = "0" + splittedName[1]; }
                            if (splittedName[2].Length == 1) { splittedName[2] = "0" + splittedName[2]; }
                            String versioneString = splittedName[0] + splittedName[1] + splittedName[2];
                            aggCartella.versione = versioneString;
                            aggCartella.versioneDouble = Convert.ToDouble(versioneString);
                            lista.Add(aggCartella);
                        }
                    }
                }
            }
            // Ordering is by file name as text, not by VersioneDouble, so AggDb10_0_0.xml would
            // sort before AggDb2_1.xml.
            lista = lista.OrderBy(x => x.nomeFile).ToList();
            return lista;

        }
    }
}
