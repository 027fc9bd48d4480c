using System.Xml.Serialization;

namespace GestoreBF.FatturaElettronica
{
    /// <summary>Versione dello schema scritta nell'attributo versione della radice.</summary>
    public enum VersioneSchemaType
    {
        [XmlEnum("1.2")]
        Item120
    }

    /// <summary>Formato di trasmissione (DatiTrasmissione).</summary>
    public enum FormatoTrasmissioneType
    {
        SDI10,
        SDI11,
        FPA12,
        FPR12
    }

    /// <summary>Regime fiscale del cedente.</summary>
    public enum RegimeFiscaleType
    {
        RF01,
        RF02,
        RF03,
        RF04,
        RF05,
        RF06,
        RF07,
        RF08,
        RF09,
        RF10,
        RF11,
        RF12,
        RF13,
        RF14,
        RF15,
        RF16,
        RF17,
        RF18,
        RF19
    }

    /// <summary>Socio unico o più soci (IscrizioneREA).</summary>
    public enum SocioUnicoType
    {
        SU,
        SM
    }

    /// <summary>In liquidazione / non in liquidazione.</summary>
    public enum StatoLiquidazioneType
    {
        LS,
        LN
    }

    /// <summary>Cessionario o terzo che emette la fattura.</summary>
    public enum SoggettoEmittenteType
    {
        CC,
        TZ
    }

    /// <summary>Tipo del documento.</summary>
    public enum TipoDocumentoType
    {
        TD01,
        TD02,
        TD03,
        TD04,
        TD05,
        TD06
    }

    /// <summary>Ritenuta persone fisiche / giuridiche.</summary>
    public enum TipoRitenutaType
    {
        RT01,
        RT02
    }

    /// <summary>Causale del pagamento della ritenuta (modello 770).</summary>
    public enum CausalePagamentoType
    {
        A,
        B,
        C,
        D,
        E,
        G,
        H,
        I,
        L,
        M,
        N,
        O,
        P,
        Q,
        R,
        S,
        T,
        U,
        V,
        W,
        X,
        Y,
        Z
    }

    /// <summary>Bollo assolto in modo virtuale.</summary>
    public enum BolloVirtualeType
    {
        SI
    }

    /// <summary>Cassa previdenziale.</summary>
    public enum TipoCassaType
    {
        TC01,
        TC02,
        TC03,
        TC04,
        TC05,
        TC06,
        TC07,
        TC08,
        TC09,
        TC10,
        TC11,
        TC12,
        TC13,
        TC14,
        TC15,
        TC16,
        TC17,
        TC18,
        TC19,
        TC20,
        TC21,
        TC22
    }

    /// <summary>Natura dell'operazione senza IVA.</summary>
    public enum NaturaType
    {
        N1,
        N2,
        N3,
        N4,
        N5,
        N6,
        N7
    }

    /// <summary>A rate, completo, anticipo.</summary>
    public enum CondizioniPagamentoType
    {
        TP01,
        TP02,
        TP03
    }

    /// <summary>Modalità di pagamento.</summary>
    public enum ModalitaPagamentoType
    {
        MP01,
        MP02,
        MP03,
        MP04,
        MP05,
        MP06,
        MP07,
        MP08,
        MP09,
        MP10,
        MP11,
        MP12,
        MP13,
        MP14,
        MP15,
        MP16,
        MP17,
        MP18,
        MP19,
        MP20,
        MP21
    }

    /// <summary>Nome dell'elemento scelto in AnagraficaType.Items.</summary>
    public enum ItemsChoiceType3
    {
        Cognome,
        Denominazione,
        Nome
    }

    /// <summary>Documento emesso secondo l'art. 73.</summary>
    public enum Art73Type
    {
        SI
    }

    /// <summary>Linea o cassa soggetta a ritenuta.</summary>
    public enum RitenutaType
    {
        SI
    }

    /// <summary>Esigibilità differita, immediata, scissione dei pagamenti.</summary>
    public enum EsigibilitaIVAType
    {
        D,
        I,
        S
    }

    /// <summary>Sconto, premio, abbuono, spesa accessoria.</summary>
    public enum TipoCessionePrestazioneType
    {
        SC,
        PR,
        AB,
        AC
    }

    /// <summary>Sconto o maggiorazione.</summary>
    public enum TipoScontoMaggiorazioneType
    {
        SC,
        MG
    }
}
