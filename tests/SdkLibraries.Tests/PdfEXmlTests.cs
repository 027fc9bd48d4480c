/*
 * Tests that build a five-page PDF with PdfSharp, then check how ClsGestorePdf copies a page range
 * and how ClsXml reads a key XML and splits a PDF according to an XML plan. xUnit creates a new
 * instance for each test, so the constructor gives every test its own empty temp folder and
 * Dispose removes it afterwards. Each test calls CreaPdfDiProva to get origine.pdf inside that
 * folder. Pagine then reopens any output file to count its pages.
 */
using System;
using System.IO;
using GestoreBF;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PRIRITORGestoreXML;
using Utility;
using Xunit;

namespace SdkLibraries.Tests
{
    public class PdfEXmlTests : IDisposable
    {
        /// <summary>
        /// The Guid in "N" format (32 hex digits, no hyphens) keeps folders of parallel test
        /// instances apart.
        /// </summary>
        private readonly string cartella = Path.Combine(Path.GetTempPath(), "sdklib_" + Guid.NewGuid().ToString("N"));

        public PdfEXmlTests()
        {
            Directory.CreateDirectory(cartella);
        }

        public void Dispose()
        {
            // The recursive delete also removes outputs in subfolders, such as the lavoro folder
            // of the split test.
            Directory.Delete(cartella, true);
        }

        /// <summary>PDF di 5 pagine; la pagina 3 è bianca, le altre hanno un rettangolo alto 100 + 10 * indice.</summary>
        private string CreaPdfDiProva()
        {
            string path = Path.Combine(cartella, "origine.pdf");
            using (PdfDocument doc = new PdfDocument())
            {
                for (int i = 0; i < 5; i++)
                {
                    PdfPage pagina = doc.AddPage();
                    // Page index 2 (the third page) is added but never drawn on, so the document
                    // still has 5 pages and this one is blank. The other rectangles are 100, 110,
                    // 130 and 140 tall.
                    if (i == 2) continue;
                    using (XGraphics g = XGraphics.FromPdfPage(pagina))
                        g.DrawRectangle(XBrushes.Black, 10, 10, 100, 100 + i * 10);
                }
                doc.Save(path);
            }
            return path;
        }

        private static int Pagine(string path)
        {
            // Import mode is enough to read PageCount, and the using block closes the file before
            // the count is returned.
            using (PdfDocument doc = PdfReader.Open(path, PdfDocumentOpenMode.Import))
                return doc.PageCount;
        }

        [Fact]
        public void CreaPdfCopiaLePagineChiesteSaltandoLeBianche()
        {
            string origine = CreaPdfDiProva();
            string err = "";
            ClsGestorePdf pdf = new ClsGestorePdf();

            // The test expects a 1-based inclusive range, so 2 to 4 gives pages 2, 3 and 4, which
            // is 3 pages. With the skip flag set, blank page 3 is dropped, leaving 2. err is
            // passed as the assertion message.
            Assert.True(pdf.CreaPdf(origine, 2, 4, Path.Combine(cartella, "tutte.pdf"), false, ref err), err);
            Assert.Equal(3, Pagine(Path.Combine(cartella, "tutte.pdf")));

            Assert.True(pdf.CreaPdf(origine, 2, 4, Path.Combine(cartella, "senzabianche.pdf"), true, ref err), err);
            Assert.Equal(2, Pagine(Path.Combine(cartella, "senzabianche.pdf")));
        }

        [Fact]
        public void CreaPdfRifiutaPagineFuoriDalDocumento()
        {
            string origine = CreaPdfDiProva();
            string err = "";
            // Pages 4 to 9 go past the 5-page source. The call must fail, name the real page count
            // in err, and leave no output file behind.
            Assert.False(new ClsGestorePdf().CreaPdf(origine, 4, 9, Path.Combine(cartella, "no.pdf"), false, ref err));
            Assert.Contains("5 pagine", err);
            Assert.False(File.Exists(Path.Combine(cartella, "no.pdf")));
        }

        [Fact]
        public void RicercaTramiteXmlLeggeLaChiaveDelloggetto()
        {
            string pathXml = Path.Combine(cartella, "chiave.xml");
            // The XML holds the key of one archived object: company, firm, user, object code and
            // type, one main table with one field, one tag and the document path.
            File.WriteAllText(pathXml,
                "<ARCHIVIAZIONEXML><AZIENDABUS>AZ</AZIENDABUS><DITTABUS>DITTA1</DITTABUS><UTENTEBUS>admin</UTENTEBUS>" +
                "<CODICEOGGETTO>ORDINI</CODICEOGGETTO><TIPOOGGETTO>O</TIPOOGGETTO>" +
                "<TABELLA NOME=\"testord\" PRINCIPALE=\"true\"><CAMPO NOME=\"td_numord\" VALORE=\"12\"/></TABELLA>" +
                "<TAG NOME=\"NUMERO\" VALORE=\"12\"/><PATHFILE>C:\\Doc\\ordine12.pdf</PATHFILE></ARCHIVIAZIONEXML>");
            ClsBusSalvataggio bus = new ClsBusSalvataggio();
            string msgOrPath = "";

            // msgOrPath does two jobs. On success it receives PATHFILE, and on failure it receives
            // the reason. TABELLA becomes one entry whose PRINCIPALE sets bPrincipale, CAMPO
            // values are keyed by NOME, and TAG values go into ListCampiCategoriaValore.
            Assert.True(ClsXml.RicercaTramiteXml(pathXml, ref bus, ref msgOrPath), msgOrPath);
            Assert.Equal("C:\\Doc\\ordine12.pdf", msgOrPath);
            Assert.Equal("DITTA1", bus.DittaBUS);
            Assert.Equal("ORDINI", bus.CodiceOggetto);
            Assert.Single(bus.ListaInfoSalvataggio);
            Assert.True(bus.ListaInfoSalvataggio[0].bPrincipale);
            Assert.Equal("12", bus.ListaInfoSalvataggio[0].ListCampiValore["td_numord"]);
            Assert.Equal("12", bus.ListCampiCategoriaValore["NUMERO"]);
        }

        [Fact]
        public void RicercaTramiteXmlSenzaFileDaIlMotivo()
        {
            ClsBusSalvataggio bus = new ClsBusSalvataggio();
            string msgOrPath = "";
            // A missing XML file gives false, with the reason in msgOrPath instead of an
            // exception.
            Assert.False(ClsXml.RicercaTramiteXml(Path.Combine(cartella, "manca.xml"), ref bus, ref msgOrPath));
            Assert.Contains("non trovato", msgOrPath);
        }

        [Fact]
        public void SpezzamentoPdfPreparaPartiEChiavi()
        {
            string origine = CreaPdfDiProva();
            string pathXml = Path.Combine(cartella, "spezza.xml");
            // Two parts are defined. Pages 1 to 2 have an explicit file name and a nested
            // ARCHIVIAZIONEXML key. Pages 3 to 5 have neither.
            File.WriteAllText(pathXml,
                "<SPEZZAMENTOPDF><PARTE DAPAGINA=\"1\" APAGINA=\"2\" NOMEFILE=\"ordine1.pdf\"><ARCHIVIAZIONEXML><CODICEOGGETTO>ORDINI</CODICEOGGETTO></ARCHIVIAZIONEXML></PARTE>" +
                "<PARTE DAPAGINA=\"3\" APAGINA=\"5\"/></SPEZZAMENTOPDF>");
            string lavoro = Path.Combine(cartella, "lavoro");
            string err = "";

            // The lavoro folder is never created by the test. A part without NOMEFILE is expected
            // to take the source base name plus its part number: origine plus _2 gives
            // origine_2.pdf, with pages 3 to 5.
            Assert.True(ClsXml.PreparaziooneArchiviazioneAutomaticaMassivaTramiteSpezzamentoPdf(pathXml, origine, lavoro, ref err), err);
            Assert.Equal(2, Pagine(Path.Combine(lavoro, "ordine1.pdf")));
            Assert.Equal(3, Pagine(Path.Combine(lavoro, "origine_2.pdf")));

            ClsBusSalvataggio bus = new ClsBusSalvataggio();
            string pathFile = "";
            // The nested key is expected as ordine1.xml next to ordine1.pdf, and its path must
            // point to the split file in lavoro.
            Assert.True(ClsXml.RicercaTramiteXml(Path.Combine(lavoro, "ordine1.xml"), ref bus, ref pathFile), pathFile);
            Assert.Equal(Path.Combine(lavoro, "ordine1.pdf"), pathFile);
            Assert.Equal("ORDINI", bus.CodiceOggetto);
        }
    }
}
