/*
 * Reads query definitions from XML files into queryXml objects and finds the directory holding the
 * executing assembly. ReadXml with a folder collects every .xml file beneath it, including
 * subfolders, and hands the paths to the array overload, which merges all files' queries into one
 * list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Utility
{
    public class queryXml
    {
        private string _query;
        private int _ordine=0;
        private List<string> _parametri;

        public string query
        {
            get { return _query; }
            set { _query = value; }
        }

        public List<string> parametri
        {
            get { return _parametri; }
            set { _parametri = value; }
        }

        public int ordine
        {
            get { return _ordine; }
            set { _ordine = value; }
        }
    }

    public static class clsFile
    {
        public static string GetPathApplicazione()
        {
            //Recupero il percorso dell'applicazione in esecuzione
            string sPath = Assembly.GetExecutingAssembly().Location;
            // Splitting on both separators takes the name after the last slash of either kind;
            // cutting its length off keeps the trailing separator, e.g. "C:\app\bin\Utility.dll"
            // gives "C:\app\bin\".
            string[] filenameroot = sPath.Split('\\', '/');
            string filename = filenameroot[filenameroot.Count() - 1];


            sPath = sPath.Substring(0, sPath.Length - filename.Length);

            return sPath;
        }



        public static List<queryXml> ReadXml(string Path)
        {
            //Ottenemre i percorsi dei file xml presenti nel percorso specificato
            string[] filePaths =
                Directory.GetFiles(Path, "*.xml", SearchOption.AllDirectories);

            return ReadXml(filePaths);
        }

        public static List<queryXml> ReadXml(string[] filePaths)
        {
            List<queryXml> mescola = null;
            // Files are read in sorted path order and their Query elements appended in document
            // order; ordine is stored but not used for sorting here.
            foreach (string filePath in filePaths.OrderBy(s => s))
            {
                // A Query without a Text child throws NullReferenceException; a missing ordine
                // attribute gives 0, a non-numeric one throws FormatException; no Parametri gives
                // an empty list.
                List<queryXml> query = XDocument.Load(filePath).Descendants("Query").Select(c => new queryXml()
                {

                    ordine=c.Attribute("ordine") !=null? Convert.ToInt32(c.Attribute("ordine").Value):0,
                    query = c.Element("Text").Value,
                    parametri =
                        c.Elements("Parametri").Elements("parametro").Select(f => f.Value).ToList()

                }).ToList();

                if (mescola == null)
                    mescola = query;
                else
                    mescola= mescola.Concat(query).ToList();
            }

            // Returns null, not an empty list, when no file paths are given.
            return mescola;
        }
    }
}
