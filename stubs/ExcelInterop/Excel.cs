// Stand-in for Microsoft.Office.Interop.Excel (COM automation of the Excel program, which is not
// installed here and cannot be started under Mono). Only the members that
// GestoreFramework.ClsFramework.ApriCartellaConProgrammaPredefinito calls. It is a plain stand-in
// for the program: no spreadsheet host exists, so Workbooks.Open opens nothing and throws, as the
// interop does when Excel cannot be reached.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        private readonly Workbooks _workbooks = new Workbooks();

        public Workbooks Workbooks { get { return _workbooks; } }

        public bool Visible { get; set; }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        /// <summary>Opens nothing: there is no Excel program to hand the file to.</summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
                             object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter,
                             object Editable, object Notify, object Converter, object AddToMru, object Local,
                             object CorruptLoad)
        {
            // 0x800401E3 (MK_E_UNAVAILABLE): the automation server is not available.
            throw new COMException("Microsoft Excel non è disponibile: impossibile aprire " + Filename, unchecked((int)0x800401E3));
        }
    }

    public class Workbook
    {
    }
}
