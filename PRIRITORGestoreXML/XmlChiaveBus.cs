using System.Collections.Generic;
using System.Xml.Serialization;

namespace PRIRITORGestoreXML
{
    /// <summary>
    /// Contenuto del file XML con cui un programma esterno chiede una ricerca, un'archiviazione
    /// o l'aggiunta a un lotto: la chiave dell'oggetto del gestionale (azienda, ditta, utente,
    /// oggetto, tipo, registro, serie), le tabelle del gestionale con i valori dei campi chiave,
    /// i valori dei tag della mappatura XML, il file da archiviare e, se serve, la categoria e il
    /// lotto. Esempio:
    /// <code>
    /// &lt;ARCHIVIAZIONEXML&gt;
    ///   &lt;AZIENDABUS&gt;AZ&lt;/AZIENDABUS&gt;&lt;DITTABUS&gt;DITTA1&lt;/DITTABUS&gt;&lt;UTENTEBUS&gt;admin&lt;/UTENTEBUS&gt;
    ///   &lt;CODICEOGGETTO&gt;ORDINI&lt;/CODICEOGGETTO&gt;&lt;TIPOOGGETTO&gt;O&lt;/TIPOOGGETTO&gt;
    ///   &lt;TABELLA NOME="testord" PRINCIPALE="true"&gt;&lt;CAMPO NOME="td_numord" VALORE="12"/&gt;&lt;/TABELLA&gt;
    ///   &lt;TAG NOME="NUMERO" VALORE="12"/&gt;
    ///   &lt;PATHFILE&gt;C:\Documenti\ordine12.pdf&lt;/PATHFILE&gt;
    /// &lt;/ARCHIVIAZIONEXML&gt;
    /// </code>
    /// </summary>
    [XmlRoot("ARCHIVIAZIONEXML")]
    public class XmlChiaveBus
    {
        public string AZIENDABUS;
        public string DITTABUS;
        public string UTENTEBUS;
        public string CODICEOGGETTO;
        public string TIPOOGGETTO;
        public string REGISTRO;
        public string SERIE;
        public string TIPO;
        [XmlElement("TABELLA")] public List<XmlTabella> TABELLE = new List<XmlTabella>();
        [XmlElement("TAG")] public List<XmlCampo> TAG = new List<XmlCampo>();
        public string PATHFILE;
        /// <summary>Categoria in cui archiviare, quando l'oggetto ne ha più di una.</summary>
        public string CODCATEGORIA;
        /// <summary>Lotto a cui aggiungere i documenti trovati.</summary>
        public string CODLOTTO;
    }

    public class XmlTabella
    {
        [XmlAttribute] public string NOME;
        [XmlAttribute] public bool PRINCIPALE;
        [XmlAttribute] public bool FORZARICERCA;
        [XmlElement("CAMPO")] public List<XmlCampo> CAMPI = new List<XmlCampo>();
    }

    public class XmlCampo
    {
        [XmlAttribute] public string NOME;
        [XmlAttribute] public string VALORE;
    }

    /// <summary>
    /// File XML che descrive come spezzare un PDF: per ogni parte le pagine, il nome del file
    /// da creare nella cartella di lavoro e il file XML di archiviazione che lo accompagna.
    /// </summary>
    [XmlRoot("SPEZZAMENTOPDF")]
    public class XmlSpezzamentoPdf
    {
        [XmlAttribute] public bool SALTAPAGINEBIANCHE;
        [XmlElement("PARTE")] public List<XmlPartePdf> PARTI = new List<XmlPartePdf>();
    }

    public class XmlPartePdf
    {
        [XmlAttribute] public int DAPAGINA;
        [XmlAttribute] public int APAGINA;
        [XmlAttribute] public string NOMEFILE;
        /// <summary>Chiave di archiviazione della parte; PATHFILE viene scritto con il file creato.</summary>
        public XmlChiaveBus ARCHIVIAZIONEXML;
    }
}
