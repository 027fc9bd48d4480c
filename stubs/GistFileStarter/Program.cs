// Stand-in for GistFileStarter.exe, the next program of the product, which 001_GistFilePre starts
// from its own folder (its real code is not in the tree). It only reports that it was started:
// a line on standard output and a line appended to GistFileStarter.log beside itself.
using System;
using System.IO;
using System.Reflection;

namespace GistFileStarter
{
    static class Program
    {
        static int Main(string[] args)
        {
            string riga = "GistFileStarter (stand-in): started " + DateTime.Now.ToString("s");
            Console.WriteLine(riga);
            string cartella = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            File.AppendAllText(Path.Combine(cartella, "GistFileStarter.log"), riga + Environment.NewLine);
            return 0;
        }
    }
}
