using System;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace GestoreBF.FatturaElettronica
{
    /// <summary>
    /// Documento della fattura elettronica (tracciato FatturaPA) come lo scrive XmlSerializer.
    /// Solo l'elemento radice sta nello spazio dei nomi del tracciato; gli elementi figli non
    /// sono qualificati, come nello schema XSD\FatturaElettronica.xsd.
    /// </summary>
    [XmlRoot("FatturaElettronica", Namespace = FatturaElettronicaType.NamespaceFatturaPA, IsNullable = false)]
    [XmlType(Namespace = FatturaElettronicaType.NamespaceFatturaPA)]
    public class FatturaElettronicaType
    {
        public const string NamespaceFatturaPA = "http://www.fatturapa.gov.it/sdi/fatturapa/v1.1";

        [XmlNamespaceDeclarations]
        public XmlSerializerNamespaces xmlns = Prefissi();

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public FatturaElettronicaHeaderType FatturaElettronicaHeader;

        [XmlElement("FatturaElettronicaBody", Form = XmlSchemaForm.Unqualified)]
        public FatturaElettronicaBodyType[] FatturaElettronicaBody;

        [XmlAttribute]
        public VersioneSchemaType versione;

        private static XmlSerializerNamespaces Prefissi()
        {
            XmlSerializerNamespaces n = new XmlSerializerNamespaces();
            n.Add("p", NamespaceFatturaPA);
            return n;
        }
    }

    public class FatturaElettronicaHeaderType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DatiTrasmissioneType DatiTrasmissione;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public CedentePrestatoreType CedentePrestatore;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public RappresentanteFiscaleType RappresentanteFiscale;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public CessionarioCommittenteType CessionarioCommittente;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public TerzoIntermediarioSoggettoEmittenteType TerzoIntermediarioOSoggettoEmittente;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public SoggettoEmittenteType SoggettoEmittente;
        [XmlIgnore] public bool SoggettoEmittenteSpecified;
    }

    public class DatiTrasmissioneType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public IdFiscaleType IdTrasmittente;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string ProgressivoInvio;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public FormatoTrasmissioneType FormatoTrasmissione;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CodiceDestinatario;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public ContattiTrasmittenteType ContattiTrasmittente;
    }

    public class IdFiscaleType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string IdPaese;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string IdCodice;
    }

    public class ContattiTrasmittenteType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string Telefono;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string Email;
    }

    public class CedentePrestatoreType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DatiAnagraficiCedenteType DatiAnagrafici;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public IndirizzoType Sede;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public IndirizzoType StabileOrganizzazione;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public IscrizioneREAType IscrizioneREA;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public ContattiType Contatti;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string RiferimentoAmministrazione;
    }

    public class DatiAnagraficiCedenteType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public IdFiscaleType IdFiscaleIVA;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CodiceFiscale;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public AnagraficaType Anagrafica;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string AlboProfessionale;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string ProvinciaAlbo;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NumeroIscrizioneAlbo;
        [XmlElement(DataType = "date", Form = XmlSchemaForm.Unqualified)] public DateTime DataIscrizioneAlbo;
        [XmlIgnore] public bool DataIscrizioneAlboSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public RegimeFiscaleType RegimeFiscale;
    }

    /// <summary>Denominazione oppure Nome e Cognome (scelta del tracciato), poi Titolo e CodEORI.</summary>
    public class AnagraficaType
    {
        [XmlElement("Cognome", typeof(string), Form = XmlSchemaForm.Unqualified)]
        [XmlElement("Denominazione", typeof(string), Form = XmlSchemaForm.Unqualified)]
        [XmlElement("Nome", typeof(string), Form = XmlSchemaForm.Unqualified)]
        [XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType3[] ItemsElementName;

        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string Titolo;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CodEORI;
    }

    public class IndirizzoType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string Indirizzo;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NumeroCivico;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CAP;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string Comune;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string Provincia;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string Nazione;
    }

    public class IscrizioneREAType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string Ufficio;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NumeroREA;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal CapitaleSociale;
        [XmlIgnore] public bool CapitaleSocialeSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public SocioUnicoType SocioUnico;
        [XmlIgnore] public bool SocioUnicoSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public StatoLiquidazioneType StatoLiquidazione;
    }

    public class ContattiType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string Telefono;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string Fax;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string Email;
    }

    public class RappresentanteFiscaleType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DatiAnagraficiRappresentanteType DatiAnagrafici;
    }

    public class DatiAnagraficiRappresentanteType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public IdFiscaleType IdFiscaleIVA;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CodiceFiscale;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public AnagraficaType Anagrafica;
    }

    public class CessionarioCommittenteType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DatiAnagraficiCessionarioType DatiAnagrafici;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public IndirizzoType Sede;
    }

    public class DatiAnagraficiCessionarioType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public IdFiscaleType IdFiscaleIVA;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CodiceFiscale;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public AnagraficaType Anagrafica;
    }

    public class TerzoIntermediarioSoggettoEmittenteType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DatiAnagraficiTerzoIntermediarioType DatiAnagrafici;
    }

    public class DatiAnagraficiTerzoIntermediarioType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public IdFiscaleType IdFiscaleIVA;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CodiceFiscale;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public AnagraficaType Anagrafica;
    }

    public class FatturaElettronicaBodyType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DatiGeneraliType DatiGenerali;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DatiBeniServiziType DatiBeniServizi;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DatiVeicoliType DatiVeicoli;
        [XmlElement("DatiPagamento", Form = XmlSchemaForm.Unqualified)] public DatiPagamentoType[] DatiPagamento;
        [XmlElement("Allegati", Form = XmlSchemaForm.Unqualified)] public AllegatiType[] Allegati;
    }

    public class DatiGeneraliType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DatiGeneraliDocumentoType DatiGeneraliDocumento;
        [XmlElement("DatiOrdineAcquisto", Form = XmlSchemaForm.Unqualified)] public DatiDocumentiCorrelatiType[] DatiOrdineAcquisto;
        [XmlElement("DatiContratto", Form = XmlSchemaForm.Unqualified)] public DatiDocumentiCorrelatiType[] DatiContratto;
        [XmlElement("DatiConvenzione", Form = XmlSchemaForm.Unqualified)] public DatiDocumentiCorrelatiType[] DatiConvenzione;
        [XmlElement("DatiRicezione", Form = XmlSchemaForm.Unqualified)] public DatiDocumentiCorrelatiType[] DatiRicezione;
        [XmlElement("DatiFattureCollegate", Form = XmlSchemaForm.Unqualified)] public DatiDocumentiCorrelatiType[] DatiFattureCollegate;
        [XmlElement("DatiSAL", Form = XmlSchemaForm.Unqualified)] public DatiSALType[] DatiSAL;
        [XmlElement("DatiDDT", Form = XmlSchemaForm.Unqualified)] public DatiDDTType[] DatiDDT;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DatiTrasportoType DatiTrasporto;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public FatturaPrincipaleType FatturaPrincipale;
    }

    public class DatiGeneraliDocumentoType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public TipoDocumentoType TipoDocumento;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string Divisa;
        [XmlElement(DataType = "date", Form = XmlSchemaForm.Unqualified)] public DateTime Data;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string Numero;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DatiRitenutaType DatiRitenuta;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DatiBolloType DatiBollo;
        [XmlElement("DatiCassaPrevidenziale", Form = XmlSchemaForm.Unqualified)] public DatiCassaPrevidenzialeType[] DatiCassaPrevidenziale;
        [XmlElement("ScontoMaggiorazione", Form = XmlSchemaForm.Unqualified)] public ScontoMaggiorazioneType[] ScontoMaggiorazione;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal ImportoTotaleDocumento;
        [XmlIgnore] public bool ImportoTotaleDocumentoSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal Arrotondamento;
        [XmlIgnore] public bool ArrotondamentoSpecified;
        [XmlElement("Causale", Form = XmlSchemaForm.Unqualified)] public string[] Causale;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public Art73Type Art73;
        [XmlIgnore] public bool Art73Specified;
    }

    public class DatiRitenutaType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public TipoRitenutaType TipoRitenuta;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal ImportoRitenuta;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal AliquotaRitenuta;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public CausalePagamentoType CausalePagamento;
    }

    public class DatiBolloType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public BolloVirtualeType BolloVirtuale;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal ImportoBollo;
    }

    public class DatiCassaPrevidenzialeType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public TipoCassaType TipoCassa;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal AlCassa;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal ImportoContributoCassa;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal ImponibileCassa;
        [XmlIgnore] public bool ImponibileCassaSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal AliquotaIVA;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public RitenutaType Ritenuta;
        [XmlIgnore] public bool RitenutaSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public NaturaType Natura;
        [XmlIgnore] public bool NaturaSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string RiferimentoAmministrazione;
    }

    public class ScontoMaggiorazioneType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public TipoScontoMaggiorazioneType Tipo;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal Percentuale;
        [XmlIgnore] public bool PercentualeSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal Importo;
        [XmlIgnore] public bool ImportoSpecified;
    }

    public class DatiDocumentiCorrelatiType
    {
        [XmlElement("RiferimentoNumeroLinea", Form = XmlSchemaForm.Unqualified)] public string[] RiferimentoNumeroLinea;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string IdDocumento;
        [XmlElement(DataType = "date", Form = XmlSchemaForm.Unqualified)] public DateTime Data;
        [XmlIgnore] public bool DataSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NumItem;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CodiceCommessaConvenzione;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CodiceCUP;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CodiceCIG;
    }

    public class DatiSALType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string RiferimentoFase;
    }

    public class DatiDDTType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NumeroDDT;
        [XmlElement(DataType = "date", Form = XmlSchemaForm.Unqualified)] public DateTime DataDDT;
        [XmlElement("RiferimentoNumeroLinea", Form = XmlSchemaForm.Unqualified)] public string[] RiferimentoNumeroLinea;
    }

    public class DatiTrasportoType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DatiAnagraficiVettoreType DatiAnagraficiVettore;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string MezzoTrasporto;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CausaleTrasporto;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NumeroColli;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string Descrizione;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string UnitaMisuraPeso;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal PesoLordo;
        [XmlIgnore] public bool PesoLordoSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal PesoNetto;
        [XmlIgnore] public bool PesoNettoSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DateTime DataOraRitiro;
        [XmlIgnore] public bool DataOraRitiroSpecified;
        [XmlElement(DataType = "date", Form = XmlSchemaForm.Unqualified)] public DateTime DataInizioTrasporto;
        [XmlIgnore] public bool DataInizioTrasportoSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string TipoResa;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public IndirizzoType IndirizzoResa;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DateTime DataOraConsegna;
        [XmlIgnore] public bool DataOraConsegnaSpecified;
    }

    public class DatiAnagraficiVettoreType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public IdFiscaleType IdFiscaleIVA;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CodiceFiscale;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public AnagraficaType Anagrafica;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NumeroLicenzaGuida;
    }

    public class FatturaPrincipaleType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NumeroFatturaPrincipale;
        [XmlElement(DataType = "date", Form = XmlSchemaForm.Unqualified)] public DateTime DataFatturaPrincipale;
    }

    public class DatiBeniServiziType
    {
        [XmlElement("DettaglioLinee", Form = XmlSchemaForm.Unqualified)] public DettaglioLineeType[] DettaglioLinee;
        [XmlElement("DatiRiepilogo", Form = XmlSchemaForm.Unqualified)] public DatiRiepilogoType[] DatiRiepilogo;
    }

    public class DettaglioLineeType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NumeroLinea;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public TipoCessionePrestazioneType TipoCessionePrestazione;
        [XmlIgnore] public bool TipoCessionePrestazioneSpecified;
        [XmlElement("CodiceArticolo", Form = XmlSchemaForm.Unqualified)] public CodiceArticoloType[] CodiceArticolo;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string Descrizione;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal Quantita;
        [XmlIgnore] public bool QuantitaSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string UnitaMisura;
        [XmlElement(DataType = "date", Form = XmlSchemaForm.Unqualified)] public DateTime DataInizioPeriodo;
        [XmlIgnore] public bool DataInizioPeriodoSpecified;
        [XmlElement(DataType = "date", Form = XmlSchemaForm.Unqualified)] public DateTime DataFinePeriodo;
        [XmlIgnore] public bool DataFinePeriodoSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal PrezzoUnitario;
        [XmlElement("ScontoMaggiorazione", Form = XmlSchemaForm.Unqualified)] public ScontoMaggiorazioneType[] ScontoMaggiorazione;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal PrezzoTotale;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal AliquotaIVA;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public RitenutaType Ritenuta;
        [XmlIgnore] public bool RitenutaSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public NaturaType Natura;
        [XmlIgnore] public bool NaturaSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string RiferimentoAmministrazione;
        [XmlElement("AltriDatiGestionali", Form = XmlSchemaForm.Unqualified)] public AltriDatiGestionaliType[] AltriDatiGestionali;
    }

    public class CodiceArticoloType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CodiceTipo;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CodiceValore;
    }

    public class AltriDatiGestionaliType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string TipoDato;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string RiferimentoTesto;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal RiferimentoNumero;
        [XmlIgnore] public bool RiferimentoNumeroSpecified;
        [XmlElement(DataType = "date", Form = XmlSchemaForm.Unqualified)] public DateTime RiferimentoData;
        [XmlIgnore] public bool RiferimentoDataSpecified;
    }

    public class DatiRiepilogoType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal AliquotaIVA;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public NaturaType Natura;
        [XmlIgnore] public bool NaturaSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal SpeseAccessorie;
        [XmlIgnore] public bool SpeseAccessorieSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal Arrotondamento;
        [XmlIgnore] public bool ArrotondamentoSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal ImponibileImporto;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal Imposta;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public EsigibilitaIVAType EsigibilitaIVA;
        [XmlIgnore] public bool EsigibilitaIVASpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string RiferimentoNormativo;
    }

    public class DatiVeicoliType
    {
        [XmlElement(DataType = "date", Form = XmlSchemaForm.Unqualified)] public DateTime Data;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string TotalePercorso;
    }

    public class DatiPagamentoType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public CondizioniPagamentoType CondizioniPagamento;
        [XmlElement("DettaglioPagamento", Form = XmlSchemaForm.Unqualified)] public DettaglioPagamentoType[] DettaglioPagamento;
    }

    public class DettaglioPagamentoType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string Beneficiario;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public ModalitaPagamentoType ModalitaPagamento;
        [XmlElement(DataType = "date", Form = XmlSchemaForm.Unqualified)] public DateTime DataRiferimentoTerminiPagamento;
        [XmlIgnore] public bool DataRiferimentoTerminiPagamentoSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string GiorniTerminiPagamento;
        [XmlElement(DataType = "date", Form = XmlSchemaForm.Unqualified)] public DateTime DataScadenzaPagamento;
        [XmlIgnore] public bool DataScadenzaPagamentoSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal ImportoPagamento;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CodUfficioPostale;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CognomeQuietanzante;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NomeQuietanzante;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CFQuietanzante;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string TitoloQuietanzante;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string IstitutoFinanziario;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string IBAN;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string ABI;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CAB;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string BIC;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal ScontoPagamentoAnticipato;
        [XmlIgnore] public bool ScontoPagamentoAnticipatoSpecified;
        [XmlElement(DataType = "date", Form = XmlSchemaForm.Unqualified)] public DateTime DataLimitePagamentoAnticipato;
        [XmlIgnore] public bool DataLimitePagamentoAnticipatoSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public decimal PenalitaPagamentiRitardati;
        [XmlIgnore] public bool PenalitaPagamentiRitardatiSpecified;
        [XmlElement(DataType = "date", Form = XmlSchemaForm.Unqualified)] public DateTime DataDecorrenzaPenale;
        [XmlIgnore] public bool DataDecorrenzaPenaleSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CodicePagamento;
    }

    public class AllegatiType
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NomeAttachment;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string AlgoritmoCompressione;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string FormatoAttachment;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DescrizioneAttachment;
        [XmlElement(DataType = "base64Binary", Form = XmlSchemaForm.Unqualified)] public byte[] Attachment;
    }
}
