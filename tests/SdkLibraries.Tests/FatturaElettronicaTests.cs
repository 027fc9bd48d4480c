/*
 * Tests for the electronic invoice classes and ClsXml. Fattura builds one complete invoice object
 * that three tests share: one validates it against the invoice schema, one breaks it so validation
 * fails, and one serialises it and renders it with the XSL stylesheet. The exchange-data test
 * writes its own object to a temporary file, reads it back and validates it against the exchange
 * schema. The last test checks that a truncated XML file gives null and an error text instead of
 * an object.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using PRIRITORGestoreXML;
using Xunit;
using FE = GestoreBF.FatturaElettronica;
using Scambio = GestoreBF.Scambio;

namespace SdkLibraries.Tests
{
    public class FatturaElettronicaTests
    {
        /// <summary>
        /// Each call returns a new object, so a test can change its copy freely. The amounts agree
        /// with each other: one line of 100.00 at 22% gives 22.00 of tax in the summary, and 122.00
        /// is both the document total and the single payment.
        /// </summary>
        internal static FE.FatturaElettronicaType Fattura()
        {
            FE.FatturaElettronicaType f = new FE.FatturaElettronicaType();
            f.versione = FE.VersioneSchemaType.Item120;
            // The new header is kept in h so that the following assignments fill the same object
            // that the invoice holds.
            FE.FatturaElettronicaHeaderType h = f.FatturaElettronicaHeader = new FE.FatturaElettronicaHeaderType();
            h.DatiTrasmissione = new FE.DatiTrasmissioneType
            {
                IdTrasmittente = new FE.IdFiscaleType { IdPaese = "IT", IdCodice = "01234567890" },
                ProgressivoInvio = "0000A",
                FormatoTrasmissione = FE.FormatoTrasmissioneType.SDI11,
                CodiceDestinatario = "ABC123"
            };
            // Items and ItemsElementName are parallel arrays: each value is written under the
            // element name at the same index. Here that is one Denominazione for the seller, and
            // Nome then Cognome for the buyer.
            h.CedentePrestatore = new FE.CedentePrestatoreType
            {
                DatiAnagrafici = new FE.DatiAnagraficiCedenteType
                {
                    IdFiscaleIVA = new FE.IdFiscaleType { IdPaese = "IT", IdCodice = "01234567890" },
                    Anagrafica = new FE.AnagraficaType { Items = new[] { "Ditta Srl" }, ItemsElementName = new[] { FE.ItemsChoiceType3.Denominazione } },
                    RegimeFiscale = FE.RegimeFiscaleType.RF01
                },
                Sede = new FE.IndirizzoType { Indirizzo = "Via Roma", NumeroCivico = "1", CAP = "00100", Comune = "Roma", Provincia = "RM", Nazione = "IT" }
            };
            h.CessionarioCommittente = new FE.CessionarioCommittenteType
            {
                DatiAnagrafici = new FE.DatiAnagraficiCessionarioType
                {
                    CodiceFiscale = "RSSMRA80A01H501U",
                    Anagrafica = new FE.AnagraficaType { Items = new[] { "Mario", "Rossi" }, ItemsElementName = new[] { FE.ItemsChoiceType3.Nome, FE.ItemsChoiceType3.Cognome } }
                },
                Sede = new FE.IndirizzoType { Indirizzo = "Via Po 2", CAP = "10100", Comune = "Torino", Nazione = "IT" }
            };
            FE.FatturaElettronicaBodyType b = new FE.FatturaElettronicaBodyType();
            // ImportoTotaleDocumentoSpecified is set to true because XmlSerializer leaves out an
            // optional value type whose Specified flag is false, so the total would not appear in
            // the XML.
            b.DatiGenerali = new FE.DatiGeneraliType
            {
                DatiGeneraliDocumento = new FE.DatiGeneraliDocumentoType
                {
                    TipoDocumento = FE.TipoDocumentoType.TD01, Divisa = "EUR", Data = new DateTime(2024, 5, 2), Numero = "12",
                    ImportoTotaleDocumento = 122.00m, ImportoTotaleDocumentoSpecified = true
                }
            };
            b.DatiBeniServizi = new FE.DatiBeniServiziType
            {
                DettaglioLinee = new[] { new FE.DettaglioLineeType { NumeroLinea = "1", Descrizione = "Consulenza", PrezzoUnitario = 100.00m, PrezzoTotale = 100.00m, AliquotaIVA = 22.00m } },
                DatiRiepilogo = new[] { new FE.DatiRiepilogoType { AliquotaIVA = 22.00m, ImponibileImporto = 100.00m, Imposta = 22.00m, EsigibilitaIVA = FE.EsigibilitaIVAType.I, EsigibilitaIVASpecified = true } }
            };
            b.DatiPagamento = new[] { new FE.DatiPagamentoType { CondizioniPagamento = FE.CondizioniPagamentoType.TP02,
                DettaglioPagamento = new[] { new FE.DettaglioPagamentoType { ModalitaPagamento = FE.ModalitaPagamentoType.MP05, ImportoPagamento = 122.00m } } } };
            f.FatturaElettronicaBody = new[] { b };
            return f;
        }

        [Fact]
        public void FatturaCompletaRispettaLoSchema()
        {
            ClsXml xml = new ClsXml();
            string err = "";
            // err is passed as the assertion message, so a failing validation shows the
            // validator's own text.
            Assert.True(xml.ValidazioneXml(typeof(FE.FatturaElettronicaType), Fattura(), xml.XsdFatturaElettronica, ref err), err);
        }

        [Fact]
        public void FatturaSenzaCedenteNonRispettaLoSchema()
        {
            FE.FatturaElettronicaType f = Fattura();
            // Both parallel arrays are cleared together, so Anagrafica is left with no child
            // element; the schema rejects this, and the error text is expected to name Anagrafica.
            f.FatturaElettronicaHeader.CedentePrestatore.DatiAnagrafici.Anagrafica.Items = null;
            f.FatturaElettronicaHeader.CedentePrestatore.DatiAnagrafici.Anagrafica.ItemsElementName = null;
            ClsXml xml = new ClsXml();
            string err = "";
            Assert.False(xml.ValidazioneXml(typeof(FE.FatturaElettronicaType), f, xml.XsdFatturaElettronica, ref err));
            Assert.Contains("Anagrafica", err);
        }

        [Fact]
        public void IlFoglioDiStileMostraLaFattura()
        {
            // The invoice is serialised to a string and transformed with the stylesheet in the XSL
            // folder beside the test binaries. The resulting HTML must show the seller's name and
            // the line description taken from Fattura.
            string xmlFattura = ClsXml.SerializzaXml(typeof(FE.FatturaElettronicaType), Fattura());
            XslCompiledTransform xslt = new XslCompiledTransform();
            xslt.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XSL", "fatturapa_v1.1.xslt"));
            StringWriter html = new StringWriter();
            using (XmlReader r = XmlReader.Create(new StringReader(xmlFattura)))
                xslt.Transform(r, null, html);
            Assert.Contains("Ditta Srl", html.ToString());
            Assert.Contains("Consulenza", html.ToString());
        }

        [Fact]
        public void DatiDiScambioFannoAndataERitornoDaFile()
        {
            // The exchange types form a separate set: TipoDocumento is a plain string here and not
            // an enum. Anagrafica still takes its element names from FE.ItemsChoiceType3.
            Scambio.FatturaElettronicaType dati = new Scambio.FatturaElettronicaType();
            dati.FatturaElettronicaHeader = new Scambio.FatturaElettronicaHeaderType
            {
                CodiceDestinatario = "ABC123",
                CessionarioCommittente = new Scambio.CessionarioCommittenteType
                {
                    DatiAnagrafici = new Scambio.DatiAnagraficiType { Anagrafica = new Scambio.AnagraficaType { Items = new[] { "Cliente Spa" }, ItemsElementName = new[] { FE.ItemsChoiceType3.Denominazione } } },
                    Sede = new Scambio.IndirizzoType { Indirizzo = "Via Po 2", CAP = "10100", Comune = "Torino", Nazione = "IT" }
                }
            };
            dati.FatturaElettronicaBody = new[] { new Scambio.FatturaElettronicaBodyType
            {
                DatiGenerali = new Scambio.DatiGeneraliType { DatiGeneraliDocumento = new Scambio.DatiGeneraliDocumentoType { TipoDocumento = "FT", Divisa = "EUR", Data = new DateTime(2024, 5, 2), Numero = "12" } },
                DatiBeniServizi = new Scambio.DatiBeniServiziType
                {
                    DettaglioLinee = new[] { new Scambio.DettaglioLineeType { NumeroLinea = "1", Descrizione = "Consulenza", PrezzoUnitario = 100.5m, PrezzoTotale = 100.5m, AliquotaIVA = 22m, Natura = "N1" } },
                    DatiRiepilogo = new[] { new Scambio.DatiRiepilogoType { AliquotaIVA = 22m, ImponibileImporto = 100.5m, Imposta = 22.11m } }
                }
            } };

            // A GUID in the file name keeps runs from colliding in the temp folder, and the
            // finally block deletes the file even when an assertion fails.
            string path = Path.Combine(Path.GetTempPath(), "scambio_" + Guid.NewGuid().ToString("N") + ".xml");
            string err = "";
            try
            {
                Assert.True(ClsXml.SerializzaXml(typeof(Scambio.FatturaElettronicaType), dati, path, ref err), err);
                // DeserializzaXml returns an object that must be cast. The checks confirm that the
                // name, its element name, the date, the decimal 100.5 and Natura all come back
                // unchanged from the file.
                Scambio.FatturaElettronicaType letto = (Scambio.FatturaElettronicaType)ClsXml.DeserializzaXml(typeof(Scambio.FatturaElettronicaType), path, ref err);
                Assert.NotNull(letto);
                Assert.Equal("Cliente Spa", letto.FatturaElettronicaHeader.CessionarioCommittente.DatiAnagrafici.Anagrafica.Items[0]);
                Assert.Equal(FE.ItemsChoiceType3.Denominazione, letto.FatturaElettronicaHeader.CessionarioCommittente.DatiAnagrafici.Anagrafica.ItemsElementName[0]);
                Assert.Equal(new DateTime(2024, 5, 2), letto.FatturaElettronicaBody[0].DatiGenerali.DatiGeneraliDocumento.Data);
                Assert.Equal(100.5m, letto.FatturaElettronicaBody[0].DatiBeniServizi.DettaglioLinee[0].PrezzoUnitario);
                Assert.Equal("N1", letto.FatturaElettronicaBody[0].DatiBeniServizi.DettaglioLinee[0].Natura);

                ClsXml xml = new ClsXml();
                // The object read back must also satisfy XsdScambioDati, so the round trip keeps
                // the data valid as well as equal.
                Assert.True(xml.ValidazioneXml(typeof(Scambio.FatturaElettronicaType), letto, xml.XsdScambioDati, ref err), err);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void FileNonXmlNonSiLegge()
        {
            string path = Path.Combine(Path.GetTempPath(), "rotto_" + Guid.NewGuid().ToString("N") + ".xml");
            // The file holds two opening tags and no closing tags, so it is not well-formed XML.
            // DeserializzaXml is expected to return null and fill err rather than throw.
            File.WriteAllText(path, "<FatturaElettronica><FatturaElettronicaHeader>");
            try
            {
                string err = "";
                Assert.Null(ClsXml.DeserializzaXml(typeof(Scambio.FatturaElettronicaType), path, ref err));
                Assert.NotEqual("", err);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
