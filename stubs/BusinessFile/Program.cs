// Stand-in for businessfile.exe, the product's desktop program, which the SDK starts by its bare name
// (IntegrazioneXML.SDKXML_AperturaStandalone); its real code is not in the tree. It only reports that it
// was started and with which arguments: a line on standard output and a line appended to businessfile.log
// beside itself.
using System;
using System.IO;
using System.Reflection;

namespace BusinessFile
{
    static class Program
    {
        static int Main(string[] args)
        {
            string riga = "businessfile (stand-in): started " + DateTime.Now.ToString("s") + ", arguments: [" + string.Join(" ", args) + "]";
            Console.WriteLine(riga);
            string cartella = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            File.AppendAllText(Path.Combine(cartella, "businessfile.log"), riga + Environment.NewLine);
            return 0;
        }
    }
}
