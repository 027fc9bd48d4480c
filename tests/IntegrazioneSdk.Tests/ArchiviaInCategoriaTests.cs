using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GestoreFramework;
using GestoreMessaggi;
using TelerikWinFormGriglie;
using Utility;
using Xunit;

namespace IntegrazioneSdk.Tests
{
    /// <summary>
    /// S5 (Ctx): archiving a file into a category made with the framework's own ClsCategoria.SalvaCategoria,
    /// after the administrator's login; the archive folder is set in Parametri through ClsParametri.
    /// </summary>
    [Collection("Messaggi")]
    public class ArchiviaInCategoriaTests
    {
        private static string _archivio;
        private static int _categoria;

        public ArchiviaInCategoriaTests(GestoreFramework.Tests.SqlServerStandIn server)
        {
            LoginSdkTests.CreaDatabase(server);
            Assert.True(ClsSecurity.ImpostaDatiLogin("Admin", "", "DEFAULT", true), LoginSdkTests.Messaggi());
            if (_categoria == 0)
            {
                _archivio = Path.Combine(Path.GetTempPath(), "sdk-archivio-" + System.Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(_archivio);
                ClsParametri parametri = ClsParametri.GetRecordParametri();
                parametri.PathBaseFileIndicizzati = _archivio;
                Assert.Equal(1, parametri.Update());

                ClsCategoria cat = new ClsCategoria(null);
                cat.TestataCAT.Descrizione = "Contratti";
                // the category screen (not in the repository) fills these lists; a new category has none
                cat.RegolaNomeFile = new List<ClsRegolaNomeFile>();
                cat.UtenteVisibilita = new List<ClsUtenteVisibilita>();
                cat.CorpoCAT = new List<CorpoCategoria>
                {
                    new CorpoCategoria(null) { Nome = "Protocollo", Descrizione = "Protocollo", Tipo = "A", Lunghezza = 20, Posizione = 1, Visibile = true }
                };
                Assert.True(cat.SalvaCategoria(ClsStrutture.enumOperazione.Insert), LoginSdkTests.Messaggi());
                TestaCategoria testa = null;
                Assert.True(TestaCategoria.GetByDescrizione("Contratti", ref testa));
                _categoria = testa.Codice.Value;
            }
        }

        // S5: the file is archived as a new document of the category, with the given attribute value.
        [Fact]
        public void SDKArchiviaDocumentoInCategoria_ArchiviaConAttributi()
        {
            string file = Path.Combine(_archivio, "contratto.txt");
            File.WriteAllText(file, "contratto");
            int idDoc;
            string msg;

            Assert.True(new ClsIntegrazioneSdk().SDKArchiviaDocumentoInCategoria(_categoria,
                new Dictionary<string, object> { { "Protocollo", "P-1" } }, file, true, out idDoc, out msg), msg + LoginSdkTests.Messaggi());

            Assert.True(idDoc > 0);
            ClsDocumento doc = ClsDocumento.GetDocumentoById(_categoria, idDoc);
            Assert.Equal("P-1", doc.ValoriCorpo.Find(v => v.CorpoCat.Nome == "Protocollo").Valore);
        }

        // S7: the indexing viewer opens on a document that has no category yet (an object linked to the category,
        // from an invoice, so without the licensed login); the caller gave no file, so the viewer names none.
        [Fact]
        public void SDKIndicizzazione_DocumentoSenzaCategoria_ApreVisualizzatore()
        {
            Assert.Equal(1, new DB.BUS_LinkOggettiCategorie { AziendaBusiness = "AZ", CodOggetto = "ORDINI", ProgressivoTipo = 0, CodCategoria = _categoria, TipologiaOggetto = "O",
                Serie = "A", Registro = "R", ArchiviazioneAutomatica = "N", ArchiviazioneConBarcode = "N", FascicoloAutomatico = "N", FiltroWhere = "", TabellaGestionale = "",
                FascicoliAutomaticiContabilizzazione = "N", ArchiviazioneAutomaticaMassiva = "N" }.Insert());
            ClsBusSalvataggio bus = new ClsBusSalvataggio { AziendaBus = "AZ", DittaBUS = "D1", UtenteBUS = "admin_erp", CodiceOggetto = "ORDINI", TipoOggetto = "O",
                Serie = "A", Registro = "R", Provenienza = enumTipoProvenienza.dafattura,
                ListaInfoSalvataggio = new List<ClsInfoSalvataggio> { new ClsInfoSalvataggio { bPrincipale = true, ListCampiValore = new Dictionary<string, string> { { "codditt", "D1" } } } } };
            string msg;
            ClsIntegrazioneSdk.TipoMessaggio = ClsStrutture.enumMessaggeType.NoMessage;

            Assert.True(new ClsIntegrazioneSdk().SDKIndicizzazione(bus, out msg), msg + LoginSdkTests.Messaggi());

            frm_Visualizzatore visualizzatore = Application.OpenForms.OfType<frm_Visualizzatore>().Single();
            Assert.Equal("Documento: ", visualizzatore.Controls.OfType<Label>().Single().Text);
            TreeView albero = visualizzatore.Controls.OfType<SplitContainer>().Single().Panel1.Controls.OfType<TreeView>().Single();
            Assert.Equal(new[] { "Documento" }, albero.Nodes.Cast<TreeNode>().Select(n => n.Text));
            visualizzatore.Close();
        }

        // S5: a file that does not exist is refused, with no document id and the reason in the message list.
        [Fact]
        public void SDKArchiviaDocumentoInCategoria_FileMancante_Rifiutato()
        {
            int idDoc;
            string msg;
            ClsGestioneMessaggi.AzzeraListaMessaggiErrore();

            Assert.False(new ClsIntegrazioneSdk().SDKArchiviaDocumentoInCategoria(_categoria,
                new Dictionary<string, object> { { "Protocollo", "P-2" } }, Path.Combine(_archivio, "manca.txt"), true, out idDoc, out msg));

            Assert.Equal(-1, idDoc);
            Assert.Contains("Il file è inesistente o irraggiungibile", LoginSdkTests.Messaggi());
        }
    }
}
