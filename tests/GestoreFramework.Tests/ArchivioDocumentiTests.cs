using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using GestoreFramework;
using GestoreMessaggi;
using Utility;
using Xunit;

namespace GestoreFramework.Tests
{
    /// <summary>
    /// F13 categories, F17 archiving, F18 read-back and F19 delete of documents, S16 dossier copy, on a database made by
    /// ClsGestioneDB.CreaNuovoDatabase; the archive folder is set in Parametri through ClsParametri.
    /// </summary>
    [Collection("Messaggi")]
    public class ArchivioDocumentiTests
    {
        private const string Database = "BF_Archivio";
        private readonly SqlServerStandIn _server;
        private static string _archivio;
        private static int _categoria;

        public ArchivioDocumentiTests(SqlServerStandIn server)
        {
            _server = server;
            _archivio = _server.ApriArchivio(Database);
        }

        private static ClsCategoria NuovaCategoria(string nome)
        {
            ClsCategoria cat = new ClsCategoria(null);
            cat.TestataCAT.Descrizione = nome;
            // the category screen (not in the repository) fills these lists; a new category has none
            cat.RegolaNomeFile = new List<ClsRegolaNomeFile>();
            cat.UtenteVisibilita = new List<ClsUtenteVisibilita>();
            cat.CorpoCAT = new List<CorpoCategoria>
            {
                new CorpoCategoria(null) { Nome = "Cliente", Descrizione = "Cliente", Tipo = "A", Lunghezza = 50, Posizione = 1, Visibile = true, ValDefault = "" }
            };
            return cat;
        }

        // One category for the class, made once.
        private static int Categoria()
        {
            if (_categoria == 0)
            {
                Assert.True(NuovaCategoria("Fatture").SalvaCategoria(ClsStrutture.enumOperazione.Insert), SqlServerStandIn.Messaggi());
                TestaCategoria testa = null;
                Assert.True(TestaCategoria.GetByDescrizione("Fatture", ref testa));
                _categoria = testa.Codice.Value;
            }
            return _categoria;
        }

        private ClsDocumento Archivia(int codCategoria, string nomeFile, string contenuto)
        {
            string sorgente = Path.Combine(_archivio, nomeFile);
            File.WriteAllText(sorgente, contenuto);
            ClsDocumento doc = ClsDocumento.GetDocumentoById(codCategoria, 0);
            doc.LoadStreamFromfile(sorgente);
            doc.SetNomeFile(nomeFile);
            doc.ValoriCorpo.Find(v => v.CorpoCat.Nome == "Cliente").Valore = "Rossi";
            Assert.True(doc.SalvaDocumento(), SqlServerStandIn.Messaggi());
            return doc;
        }

        // F13: header row, field rows (the field plus the system fields) and the table P_<name>.
        [Fact]
        public void SalvaCategoria_CreaTestataStrutturaETabella()
        {
            int codice = Categoria();

            Assert.Equal("Fatture", (string)_server.Scalare(Database, "SELECT Descrizione FROM TestataProspettiva WHERE Codice = " + codice));
            Assert.Equal(1, Convert.ToInt32(_server.Scalare(Database, "SELECT COUNT(*) FROM StrutturaProspettive WHERE CodScheda = " + codice + " AND Nome = 'Cliente'")));
            Assert.Equal(1, Convert.ToInt32(_server.Scalare(Database, "SELECT COUNT(*) FROM StrutturaProspettive WHERE CodScheda = " + codice + " AND Nome = 'PathFile' AND CampoDiSistema = 'S'")));
            Assert.Equal(3, Convert.ToInt32(_server.Scalare(Database, "SELECT COUNT(*) FROM information_schema.COLUMNS WHERE TABLE_NAME = 'P_Fatture' AND COLUMN_NAME IN ('Cliente', 'PathFile', 'IdCampo')")));

            // The next category takes a code of its own.
            Assert.True(NuovaCategoria("Ordini").SalvaCategoria(ClsStrutture.enumOperazione.Insert), SqlServerStandIn.Messaggi());

            // A new category that was given no file-name rules or user visibility is saved too.
            ClsCategoria senzaRegole = NuovaCategoria("Bolle");
            senzaRegole.RegolaNomeFile = null;
            senzaRegole.UtenteVisibilita = null;
            Assert.True(senzaRegole.SalvaCategoria(ClsStrutture.enumOperazione.Insert), SqlServerStandIn.Messaggi());
        }

        // F13: a second category with the same name is refused on insert.
        [Fact]
        public void SalvaCategoria_NomeDuplicato_Rifiutato()
        {
            Categoria();

            Assert.False(NuovaCategoria("Fatture").SalvaCategoria(ClsStrutture.enumOperazione.Insert));
            Assert.Contains("Nome categoria duplicato", SqlServerStandIn.Messaggi());
            Assert.Equal(1, Convert.ToInt32(_server.Scalare(Database, "SELECT COUNT(*) FROM TestataProspettiva WHERE Descrizione = 'Fatture'")));
        }

        // F17: the document gets a new id, its row in P_<name>, and its file in the archive folder; a file
        // given as a stream (no PathCompletoFile from the caller), original not kept: no "file missing" error.
        [Fact]
        public void SalvaDocumento_ArchiviaRecordEFile()
        {
            int codice = Categoria();
            ClsGestioneMessaggi.AzzeraListaMessaggiErrore();

            ClsDocumento doc = Archivia(codice, "fattura1.txt", "contenuto fattura");

            Assert.Equal("", SqlServerStandIn.Messaggi());
            Assert.True(doc.IdDocumento > 0);
            string pathFile = doc.GetPathNomeFile();
            Assert.StartsWith("Cartella Indicizzati\\Fatture\\", pathFile);
            Assert.Equal("contenuto fattura", File.ReadAllText(Path.Combine(_archivio, pathFile.Replace('\\', Path.DirectorySeparatorChar))));
            Assert.Equal("Rossi", (string)_server.Scalare(Database, "SELECT Cliente FROM [P_Fatture] WHERE IdCampo = " + doc.IdDocumento + " AND CodiceDitta = 'DEFAULT'"));
        }

        // F17: without the archive folder in Parametri the document is refused and nothing is written;
        // a new signed document whose file could not be read is refused too;
        // F5: saving Parametri keeps its backup folders.
        [Fact]
        public void SalvaDocumento_SenzaCartellaArchivio_Rifiutato()
        {
            int codice = Categoria();
            ClsDocumento firmato = ClsDocumento.GetDocumentoById(codice, 0);
            firmato.LoadStreamFromfile(Path.Combine(_archivio, "mancante.xml.p7m"));
            firmato.SetNomeFile("mancante.xml.p7m");
            firmato.ValoriCorpo.Find(v => v.CorpoCat.Nome == "Cliente").Valore = "Neri";
            Assert.False(firmato.SalvaDocumentoByFE());
            Assert.Equal(0, Convert.ToInt32(_server.Scalare(Database, "SELECT COUNT(*) FROM [P_Fatture] WHERE Cliente = 'Neri'")));

            _server.Scalare(Database, "UPDATE Parametri SET CartellaAppoggioBackupDb = 'Appoggio', DestinazioneBackup = 'Backup'");
            ClsParametri parametri = ClsParametri.GetRecordParametri();
            parametri.PathBaseFileIndicizzati = "";
            Assert.Equal(1, parametri.Update());
            Assert.Equal("Appoggio", (string)_server.Scalare(Database, "SELECT CartellaAppoggioBackupDb FROM Parametri"));
            Assert.Equal("Backup", (string)_server.Scalare(Database, "SELECT DestinazioneBackup FROM Parametri"));
            ClsDocumento doc = ClsDocumento.GetDocumentoById(codice, 0);
            doc.StreamFile = new MemoryStream(Encoding.UTF8.GetBytes("x"));
            doc.SetNomeFile("bolla.txt");
            doc.ValoriCorpo.Find(v => v.CorpoCat.Nome == "Cliente").Valore = "Bianchi";

            Assert.False(doc.SalvaDocumento());
            Assert.Equal(0, Convert.ToInt32(_server.Scalare(Database, "SELECT COUNT(*) FROM [P_Fatture] WHERE Cliente = 'Bianchi'")));
        }

        // F18: the archived document reads back with its values and its file downloads.
        [Fact]
        public void GetDocumentoById_RileggeValoriEFile()
        {
            int codice = Categoria();
            int id = Archivia(codice, "preventivo.txt", "testo preventivo").IdDocumento.Value;

            ClsDocumento letto = ClsDocumento.GetDocumentoById(codice, id);

            Assert.True(letto != null, SqlServerStandIn.Messaggi());
            // the fingerprint of a freshly loaded document is taken from its resolved file
            string erroreImpronta;
            Assert.True(letto.TrovaImprontaFile(out erroreImpronta) is byte[], erroreImpronta);
            Assert.StartsWith("Nome file originale: preventivo.txt", letto.getInfoFile());
            Assert.Equal("Rossi", letto.ValoriCorpo.Find(v => v.CorpoCat.Nome == "Cliente").Valore);
            Assert.Equal("preventivo.txt", letto.ValoriCorpo.Find(v => v.CorpoCat.Nome == "NomeFileOriginale").Valore);
            string destinazione = Path.Combine(_archivio, "scaricato-" + id + ".txt");
            Assert.True(letto.DowloadFile(destinazione), SqlServerStandIn.Messaggi());
            Assert.Equal("testo preventivo", File.ReadAllText(destinazione));

            // F24: exported into a zip with no comment asked for, the zip carries none
            string zip = Path.Combine(_archivio, "export-" + id + ".zip"), pathTmp, errore;
            Assert.True(ClsZip.CompattaZipOld(new List<Documento> { new Documento(codice, id) }, zip, false, false, "", false, "nota", out pathTmp, out errore), errore);
            using (System.IO.Packaging.Package pacchetto = System.IO.Packaging.Package.Open(zip, FileMode.Open, FileAccess.Read))
                Assert.True(string.IsNullOrEmpty(pacchetto.PackageProperties.Description));
        }

        // F19: deleting removes the row and moves the archived file to the user's folder of unlinked files.
        [Fact]
        public void CancellaDocumento_RimuoveRecordESpostaFile()
        {
            int codice = Categoria();
            ClsDocumento doc = Archivia(codice, "verbale.txt", "testo verbale");
            string file = Path.Combine(_archivio, doc.GetPathNomeFile().Replace('\\', Path.DirectorySeparatorChar));
            string scollegati = Path.Combine(_archivio, "scollegati");
            Directory.CreateDirectory(scollegati);
            ClsUtenti utente = new ClsUtenti();
            utente.GetUtenteCorrente();
            utente.CartellaScollegati = scollegati;
            Assert.True(utente.SetUtente(), SqlServerStandIn.Messaggi());

            ClsDocumento letto = ClsDocumento.GetDocumentoById(codice, doc.IdDocumento.Value);
            // as an FE document it is refused outside the FE entry; the muted messages are switched back
            string log;
            letto.IsFE = true;
            ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.NoMessage;
            Assert.False(letto.CancellaDocumento(false, false, false, false, out log));
            Assert.Equal(ClsStrutture.enumMessaggeType.NoMessage, ClsGestioneMessaggi.TipoMessaggio);
            ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.ARRAY_DI_MESSAGGI;
            letto.IsFE = false;
            Assert.True(letto.CancellaDocumento(), SqlServerStandIn.Messaggi());

            Assert.Equal(0, Convert.ToInt32(_server.Scalare(Database, "SELECT COUNT(*) FROM [P_Fatture] WHERE IdCampo = " + doc.IdDocumento)));
            Assert.False(File.Exists(file));
            Assert.Equal("testo verbale", File.ReadAllText(Path.Combine(scollegati, "Fatture", Path.GetFileName(file))));
        }

        // S16: duplicating a dossier into one with no workflow copies its document as a new document of
        // the same category, with its values and its file, in the destination dossier.
        [Fact]
        public void DuplicaFascicolo_DestinazioneSenzaWorkFlow_CopiaDocumento()
        {
            int codice = Categoria();
            var origine = new TestaFascicolo(null) { Descrizione = "Pratica origine", DataApertura = DateTime.Today, DataChiusura = DateTime.Today.AddYears(1) };
            var destinazione = new TestaFascicolo(null) { Descrizione = "Pratica copia", DataApertura = DateTime.Today, DataChiusura = DateTime.Today.AddYears(1) };
            Assert.Equal(1, origine.Insert());
            Assert.Equal(1, destinazione.Insert());
            ClsDocumento doc = Archivia(codice, "contratto.txt", "testo contratto");
            doc.Fascicolo.Add(new CorpoFascicolo { CodFascicolo = origine.Codice, ChiaveProspettiva = doc.IdDocumento, CodCategoria = codice, CodiceDitta = ClsFramework.CodiceDitta, DaFascicolazioneAutomatica = "N" });
            Assert.True(doc.Fascicolo.Aggiorna(codice, doc.IdDocumento.Value), SqlServerStandIn.Messaggi());
            // the import switches the messages to boxes for its run: none is shown here
            ClsGestioneMessaggi.VisualizzaMessaggio = false;
            string errore;

            Assert.True(ClsFascicolo.DuplicaFascicolo(origine.Codice.Value, destinazione.Codice.Value, true, out errore), errore);

            Assert.Equal("", errore);
            int copia = Convert.ToInt32(_server.Scalare(Database, "SELECT ChiaveProspettiva FROM Fascicoli_Corpo WHERE CodFascicolo = " + destinazione.Codice + " AND CodProspettiva = " + codice));
            Assert.NotEqual(doc.IdDocumento.Value, copia);
            Assert.Equal("Rossi", (string)_server.Scalare(Database, "SELECT Cliente FROM [P_Fatture] WHERE IdCampo = " + copia));
            string pathCopia = ClsDocumento.GetDocumentoById(codice, copia).GetPathNomeFile();
            Assert.Equal("testo contratto", File.ReadAllText(Path.Combine(_archivio, pathCopia.Replace('\\', Path.DirectorySeparatorChar))));
        }

        // F13/F3/F34: a category with no document type is edited twice: the first update writes its
        // association with type 0, the second loads that association and saves again without an error.
        [Fact]
        public void SalvaCategoria_SenzaTipoDocumento_SecondaModifica()
        {
            Assert.True(NuovaCategoria("Contratti").SalvaCategoria(ClsStrutture.enumOperazione.Insert), SqlServerStandIn.Messaggi());
            TestaCategoria testa = null;
            Assert.True(TestaCategoria.GetByDescrizione("Contratti", ref testa));

            for (int modifica = 1; modifica <= 2; modifica++)
            {
                ClsCategoria cat = new ClsCategoria(null);
                Assert.True(cat.ValorizzaClasseCategoriaByCodice(testa.Codice.Value), SqlServerStandIn.Messaggi());
                Assert.True(cat.SalvaCategoria(ClsStrutture.enumOperazione.Update), SqlServerStandIn.Messaggi());
            }

            Assert.Equal(0, Convert.ToInt32(_server.Scalare(Database, "SELECT CodTipoDocumento FROM AS_Categorie WHERE CodCategoria = " + testa.Codice.Value)));
            Assert.Empty(ClsGestioneMessaggi.GetListaMessaggiErrore());
        }

        // F34/S17: a barcode whose constant prefix does not match the mapping gives no data.
        [Fact]
        public void EstraiDatiDaBarcode_PrefissoErrato_Rifiutato()
        {
            int codice = Categoria();
            var mappatura = new CorpoMappaturaBarcode_Collection { new CorpoMappaturaBarcode(null) { CodCategoria = codice, TipoDato = "C", Inizio = 0, Lunghezza = 2, Valore = "FT" } };
            ClsDocumento doc = ClsDocumento.GetDocumentoById(codice, 0);

            Assert.True(doc.EstraiDatiDaBarcode(codice, 1, mappatura, "FT0001"), SqlServerStandIn.Messaggi());
            Assert.False(doc.EstraiDatiDaBarcode(codice, 1, mappatura, "XX0001"));
        }

        // F17/F18: in a category with revisions each edit of the latest revision saves a new one; the
        // revisions of a document are all the rows whose parent is that document, not only the latest.
        [Fact]
        public void GetListaRevisioniDocumento_RigheConQuelPadre()
        {
            ClsCategoria cat = NuovaCategoria("Disegni");
            cat.TestataCAT.Versioning = true;
            Assert.True(cat.SalvaCategoria(ClsStrutture.enumOperazione.Insert), SqlServerStandIn.Messaggi());
            TestaCategoria testa = null;
            Assert.True(TestaCategoria.GetByDescrizione("Disegni", ref testa));
            int codice = testa.Codice.Value;
            int id = Archivia(codice, "ddt.txt", "testo ddt").IdDocumento.Value;
            List<int> revisioni = new List<int> { id };

            foreach (string cliente in new[] { "Bianchi", "Verdi" })
            {
                ClsDocumento doc = ClsDocumento.GetDocumentoById(codice, revisioni.Last());
                doc.ValoriCorpo.Find(v => v.CorpoCat.Nome == "Cliente").Valore = cliente;
                Assert.True(doc.SalvaDocumento(), SqlServerStandIn.Messaggi());
                revisioni.Add(doc.IdDocumento.Value);
            }

            Assert.Equal(3, revisioni.Distinct().Count());
            Assert.Equal(revisioni, ClsDocumento.GetListaRevisioniDocumento(codice, id).OrderBy(i => i));

            // An electronic-invoice document saved through the FE entry: when its new revision is not
            // saved, the edit is not reported as saved.
            ClsDocumento fe = ClsDocumento.GetDocumentoById(codice, revisioni.Last());
            fe.IsFE = true;
            fe.ValoriCorpo.Find(v => v.CorpoCat.Nome == "Cliente").Valore = "Gialli";
            Assert.False(fe.SalvaDocumentoByFE());
            Assert.Equal(0, Convert.ToInt32(_server.Scalare(Database, "SELECT COUNT(*) FROM [P_Disegni] WHERE Cliente = 'Gialli'")));
        }
    }
}
