/*
 * Classes that XmlSerializer maps to and from the exchange file: a root with one header and a list
 * of bodies, each body holding general data, lines, summaries, payments and attachments, every
 * class filling the element of the same name. A null string, object or array field is left out of
 * the XML, while a value-type field is written every time, even at its default, unless it has a
 * matching bool ...Specified flag marked XmlIgnore. The serializer writes the element only when
 * that flag is true and sets the flag when it reads the element. An array marked XmlElement is
 * written as the element repeated once per item, with no wrapping element. A DateTime marked
 * DataType "date" carries only the day, as yyyy-MM-dd.
 */
using System;
using System.Xml.Serialization;
using GestoreBF.FatturaElettronica;

namespace GestoreBF.Scambio
{
    /// <summary>
    /// Dati di scambio con cui il gestionale passa una fattura da generare: il cessionario e il
    /// corpo del documento. Cedente, trasmittente e rappresentante vengono invece dai parametri
    /// della fattura elettronica. I codici (tipo documento, natura, ritenuta, cassa, pagamento)
    /// sono i codici del gestionale, in stringa; la conversione nei codici del tracciato la fa
    /// chi genera la fattura. Schema: XSD\ScambioDati.xsd (senza spazio dei nomi).
    /// </summary>
    [XmlRoot("FatturaElettronica", IsNullable = false)]
    public class FatturaElettronicaType
    {
        /// <summary>
        /// A null header leaves the FatturaElettronicaHeader element out of the root.
        /// </summary>
        public FatturaElettronicaHeaderType FatturaElettronicaHeader;
        /// <summary>
        /// Each entry becomes its own FatturaElettronicaBody element directly under the root, so
        /// two documents sent together give two sibling bodies; a null array writes none.
        /// </summary>
        [XmlElement("FatturaElettronicaBody")] public FatturaElettronicaBodyType[] FatturaElettronicaBody;
    }

    public class FatturaElettronicaHeaderType
    {
        public string CodiceDestinatario;
        public string RiferimentoAmministrazione;
        public CessionarioCommittenteType CessionarioCommittente;
    }

    public class CessionarioCommittenteType
    {
        public DatiAnagraficiType DatiAnagrafici;
        public IndirizzoType Sede;
    }

    public class DatiAnagraficiType
    {
        public IdFiscaleType IdFiscaleIVA;
        public string CodiceFiscale;
        public AnagraficaType Anagrafica;
    }

    /// <summary>
    /// Same fields as DatiAnagraficiType plus NumeroLicenzaGuida; in this file it is used only for
    /// the carrier of DatiTrasportoType.
    /// </summary>
    public class DatiAnagraficiVettoreType
    {
        public IdFiscaleType IdFiscaleIVA;
        public string CodiceFiscale;
        public AnagraficaType Anagrafica;
        public string NumeroLicenzaGuida;
    }

    public class IdFiscaleType
    {
        public string IdPaese;
        public string IdCodice;
    }

    public class AnagraficaType
    {
        /// <summary>
        /// Items and ItemsElementName are parallel arrays: Items[i] is written under the element
        /// that ItemsElementName[i] names. They need the same length and order. For example, a
        /// person gives two items named Cognome and Nome, and a company gives one item named
        /// Denominazione.
        /// </summary>
        [XmlElement("Cognome", typeof(string))]
        [XmlElement("Denominazione", typeof(string))]
        [XmlElement("Nome", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items;

        /// <summary>
        /// XmlIgnore keeps this array out of the XML; the serializer reads it only to name each
        /// entry of Items, and fills it back when reading.
        /// </summary>
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType3[] ItemsElementName;

        public string Titolo;
        public string CodEORI;
    }

    public class IndirizzoType
    {
        public string Indirizzo;
        public string NumeroCivico;
        public string CAP;
        public string Comune;
        public string Provincia;
        public string Nazione;
    }

    public class FatturaElettronicaBodyType
    {
        public DatiGeneraliType DatiGenerali;
        public DatiBeniServiziType DatiBeniServizi;
        public DatiVeicoliType DatiVeicoli;
        /// <summary>
        /// Each payment becomes a separate DatiPagamento element, in array order.
        /// </summary>
        [XmlElement("DatiPagamento")] public DatiPagamentoType[] DatiPagamento;
        [XmlElement("Allegati")] public AllegatiType[] Allegati;
    }

    public class DatiGeneraliType
    {
        public DatiGeneraliDocumentoType DatiGeneraliDocumento;
        [XmlElement("DatiOrdineAcquisto")] public DatiDocumentiCorrelatiType[] DatiOrdineAcquisto;
        [XmlElement("DatiContratto")] public DatiDocumentiCorrelatiType[] DatiContratto;
        [XmlElement("DatiConvenzione")] public DatiDocumentiCorrelatiType[] DatiConvenzione;
        [XmlElement("DatiRicezione")] public DatiDocumentiCorrelatiType[] DatiRicezione;
        [XmlElement("DatiFattureCollegate")] public DatiDocumentiCorrelatiType[] DatiFattureCollegate;
        [XmlElement("DatiSAL")] public DatiSALType[] DatiSAL;
        [XmlElement("DatiDDT")] public DatiDDTType[] DatiDDT;
        public DatiTrasportoType DatiTrasporto;
        public FatturaPrincipaleType FatturaPrincipale;
    }

    public class DatiGeneraliDocumentoType
    {
        /// <summary>Codice del tipo documento del gestionale (tabella dei tipi documento FE).</summary>
        public string TipoDocumento;
        public string Divisa;
        /// <summary>
        /// Data has no Specified flag, so it is always written; an unset value goes out as
        /// 0001-01-01.
        /// </summary>
        [XmlElement(DataType = "date")] public DateTime Data;
        public string Numero;
        public DatiRitenutaType DatiRitenuta;
        public DatiBolloType DatiBollo;
        [XmlElement("DatiCassaPrevidenziale")] public DatiCassaPrevidenzialeType[] DatiCassaPrevidenziale;
        [XmlElement("ScontoMaggiorazione")] public ScontoMaggiorazioneType[] ScontoMaggiorazione;
        /// <summary>
        /// The total is written only when ImportoTotaleDocumentoSpecified is true. With the flag
        /// set, a total of 0 is written as 0; with the flag false, any value is dropped.
        /// </summary>
        public decimal ImportoTotaleDocumento;
        [XmlIgnore] public bool ImportoTotaleDocumentoSpecified;
        public decimal Arrotondamento;
        [XmlIgnore] public bool ArrotondamentoSpecified;
        /// <summary>
        /// Each string of the array becomes a separate Causale element.
        /// </summary>
        [XmlElement("Causale")] public string[] Causale;
        public Art73Type Art73;
        [XmlIgnore] public bool Art73Specified;
    }

    public class DatiRitenutaType
    {
        public string TipoRitenuta;
        public decimal ImportoRitenuta;
        public decimal AliquotaRitenuta;
        public string CausalePagamento;
    }

    /// <summary>Solo l'importo: il bollo è sempre virtuale.</summary>
    public class DatiBolloType
    {
        /// <summary>
        /// ImportoBollo is always written once DatiBollo is set, so leaving DatiBollo null is the
        /// only way to send no stamp data.
        /// </summary>
        public decimal ImportoBollo;
    }

    public class DatiCassaPrevidenzialeType
    {
        public string TipoCassa;
        public decimal AlCassa;
        public decimal ImportoContributoCassa;
        public decimal ImponibileCassa;
        /// <summary>
        /// ImponibileCassa and Ritenuta are optional through their flags, while AlCassa,
        /// ImportoContributoCassa and AliquotaIVA are always written.
        /// </summary>
        [XmlIgnore] public bool ImponibileCassaSpecified;
        public decimal AliquotaIVA;
        public RitenutaType Ritenuta;
        [XmlIgnore] public bool RitenutaSpecified;
        public string Natura;
        public string RiferimentoAmministrazione;
    }

    public class ScontoMaggiorazioneType
    {
        /// <summary>
        /// Tipo is always written, while Percentuale and Importo each need their own flag; with
        /// both flags false, only the type goes out.
        /// </summary>
        public TipoScontoMaggiorazioneType Tipo;
        public decimal Percentuale;
        [XmlIgnore] public bool PercentualeSpecified;
        public decimal Importo;
        [XmlIgnore] public bool ImportoSpecified;
    }

    public class DatiDocumentiCorrelatiType
    {
        [XmlElement("RiferimentoNumeroLinea")] public string[] RiferimentoNumeroLinea;
        public string IdDocumento;
        /// <summary>
        /// Unlike DataDDT in DatiDDTType, this date is optional and is written only with
        /// DataSpecified.
        /// </summary>
        [XmlElement(DataType = "date")] public DateTime Data;
        [XmlIgnore] public bool DataSpecified;
        public string NumItem;
        public string CodiceCommessaConvenzione;
        public string CodiceCUP;
        public string CodiceCIG;
    }

    public class DatiSALType
    {
        public string RiferimentoFase;
    }

    public class DatiDDTType
    {
        public string NumeroDDT;
        /// <summary>
        /// DataDDT has no flag: every DDT reference carries a date, 0001-01-01 when unset.
        /// </summary>
        [XmlElement(DataType = "date")] public DateTime DataDDT;
        [XmlElement("RiferimentoNumeroLinea")] public string[] RiferimentoNumeroLinea;
    }

    public class DatiTrasportoType
    {
        public DatiAnagraficiVettoreType DatiAnagraficiVettore;
        public string MezzoTrasporto;
        public string CausaleTrasporto;
        public string NumeroColli;
        public string Descrizione;
        public string UnitaMisuraPeso;
        public decimal PesoLordo;
        [XmlIgnore] public bool PesoLordoSpecified;
        public decimal PesoNetto;
        [XmlIgnore] public bool PesoNettoSpecified;
        /// <summary>
        /// This DateTime has no DataType, so it is written as a full xs:dateTime with the time.
        /// With the serializer's default handling, a Local value adds its UTC offset, a Utc value
        /// ends in Z and an Unspecified value has no zone.
        /// </summary>
        public DateTime DataOraRitiro;
        [XmlIgnore] public bool DataOraRitiroSpecified;
        [XmlElement(DataType = "date")] public DateTime DataInizioTrasporto;
        [XmlIgnore] public bool DataInizioTrasportoSpecified;
        public string TipoResa;
        public IndirizzoType IndirizzoResa;
        /// <summary>
        /// Written like DataOraRitiro, as date and time, and only with its flag.
        /// </summary>
        public DateTime DataOraConsegna;
        [XmlIgnore] public bool DataOraConsegnaSpecified;
    }

    public class FatturaPrincipaleType
    {
        public string NumeroFatturaPrincipale;
        [XmlElement(DataType = "date")] public DateTime DataFatturaPrincipale;
    }

    public class DatiBeniServiziType
    {
        [XmlElement("DettaglioLinee")] public DettaglioLineeType[] DettaglioLinee;
        [XmlElement("DatiRiepilogo")] public DatiRiepilogoType[] DatiRiepilogo;
    }

    public class DettaglioLineeType
    {
        /// <summary>
        /// The line number is text: this class does no numeric check on it.
        /// </summary>
        public string NumeroLinea;
        public TipoCessionePrestazioneType TipoCessionePrestazione;
        [XmlIgnore] public bool TipoCessionePrestazioneSpecified;
        [XmlElement("CodiceArticolo")] public CodiceArticoloType[] CodiceArticolo;
        public string Descrizione;
        public decimal Quantita;
        [XmlIgnore] public bool QuantitaSpecified;
        public string UnitaMisura;
        [XmlElement(DataType = "date")] public DateTime DataInizioPeriodo;
        [XmlIgnore] public bool DataInizioPeriodoSpecified;
        [XmlElement(DataType = "date")] public DateTime DataFinePeriodo;
        [XmlIgnore] public bool DataFinePeriodoSpecified;
        /// <summary>
        /// PrezzoUnitario, PrezzoTotale and AliquotaIVA have no flag, so a line without a price
        /// still writes them as 0; only Quantita, the period dates and Ritenuta can be left out.
        /// </summary>
        public decimal PrezzoUnitario;
        [XmlElement("ScontoMaggiorazione")] public ScontoMaggiorazioneType[] ScontoMaggiorazione;
        public decimal PrezzoTotale;
        public decimal AliquotaIVA;
        public RitenutaType Ritenuta;
        [XmlIgnore] public bool RitenutaSpecified;
        public string Natura;
        public string RiferimentoAmministrazione;
        [XmlElement("AltriDatiGestionali")] public AltriDatiGestionaliType[] AltriDatiGestionali;
    }

    public class CodiceArticoloType
    {
        public string CodiceTipo;
        public string CodiceValore;
    }

    public class AltriDatiGestionaliType
    {
        public string TipoDato;
        public string RiferimentoTesto;
        public decimal RiferimentoNumero;
        [XmlIgnore] public bool RiferimentoNumeroSpecified;
        [XmlElement(DataType = "date")] public DateTime RiferimentoData;
        [XmlIgnore] public bool RiferimentoDataSpecified;
    }

    public class DatiRiepilogoType
    {
        /// <summary>
        /// AliquotaIVA, ImponibileImporto and Imposta are always written; SpeseAccessorie,
        /// Arrotondamento and EsigibilitaIVA appear only when their flags are true.
        /// </summary>
        public decimal AliquotaIVA;
        public string Natura;
        public decimal SpeseAccessorie;
        [XmlIgnore] public bool SpeseAccessorieSpecified;
        public decimal Arrotondamento;
        [XmlIgnore] public bool ArrotondamentoSpecified;
        public decimal ImponibileImporto;
        public decimal Imposta;
        /// <summary>
        /// Without EsigibilitaIVASpecified, the element is left out; otherwise the enum's current
        /// value is written, its default if never set.
        /// </summary>
        public EsigibilitaIVAType EsigibilitaIVA;
        [XmlIgnore] public bool EsigibilitaIVASpecified;
        public string RiferimentoNormativo;
    }

    public class DatiVeicoliType
    {
        /// <summary>
        /// Data has no flag, so it is always written when DatiVeicoli is set.
        /// </summary>
        [XmlElement(DataType = "date")] public DateTime Data;
        public string TotalePercorso;
    }

    public class DatiPagamentoType
    {
        public string CondizioniPagamento;
        [XmlElement("DettaglioPagamento")] public DettaglioPagamentoType[] DettaglioPagamento;
    }

    public class DettaglioPagamentoType
    {
        public string Beneficiario;
        public string ModalitaPagamento;
        [XmlElement(DataType = "date")] public DateTime DataRiferimentoTerminiPagamento;
        [XmlIgnore] public bool DataRiferimentoTerminiPagamentoSpecified;
        public string GiorniTerminiPagamento;
        [XmlElement(DataType = "date")] public DateTime DataScadenzaPagamento;
        [XmlIgnore] public bool DataScadenzaPagamentoSpecified;
        /// <summary>
        /// ImportoPagamento is the one amount of a payment detail that is always written; the two
        /// dates, the early payment discount and its limit date, and the penalty with its start
        /// date each need their flag.
        /// </summary>
        public decimal ImportoPagamento;
        public string CodUfficioPostale;
        public string CognomeQuietanzante;
        public string NomeQuietanzante;
        public string CFQuietanzante;
        public string TitoloQuietanzante;
        public string IstitutoFinanziario;
        public string IBAN;
        public string ABI;
        public string CAB;
        public string BIC;
        public decimal ScontoPagamentoAnticipato;
        [XmlIgnore] public bool ScontoPagamentoAnticipatoSpecified;
        [XmlElement(DataType = "date")] public DateTime DataLimitePagamentoAnticipato;
        [XmlIgnore] public bool DataLimitePagamentoAnticipatoSpecified;
        public decimal PenalitaPagamentiRitardati;
        [XmlIgnore] public bool PenalitaPagamentiRitardatiSpecified;
        [XmlElement(DataType = "date")] public DateTime DataDecorrenzaPenale;
        [XmlIgnore] public bool DataDecorrenzaPenaleSpecified;
        public string CodicePagamento;
    }

    public class AllegatiType
    {
        public string NomeAttachment;
        public string AlgoritmoCompressione;
        public string FormatoAttachment;
        public string DescrizioneAttachment;
        /// <summary>
        /// The bytes are written as base64 text inside Attachment and decoded back to bytes on
        /// reading; a null array leaves the element out.
        /// </summary>
        [XmlElement(DataType = "base64Binary")] public byte[] Attachment;
    }
}
