
namespace GestoreFramework
{
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class TipoDoc
    {

        private string descrizioneField;

        private string codiceLottoField;

        private object noteLottoField;

        private string dataCreazioneLottoField;

        private string dataChiusuraLottoField;

        private string dataFirmaLottoField;

        private string daProgressivoLottoField;

        private string aProgressivoLottoField;

        private string ragioneSocialeField;

        private string partitaIvaField;

        private string codiceFiscaleField;

        private TipoDocDocumento[] documentoField;

        public string Descrizione
        {
            get
            {
                return this.descrizioneField;
            }
            set
            {
                this.descrizioneField = value;
            }
        }

        public string CodiceLotto
        {
            get
            {
                return this.codiceLottoField;
            }
            set
            {
                this.codiceLottoField = value;
            }
        }

        public object NoteLotto
        {
            get
            {
                return this.noteLottoField;
            }
            set
            {
                this.noteLottoField = value;
            }
        }

        public string DataCreazioneLotto
        {
            get
            {
                return this.dataCreazioneLottoField;
            }
            set
            {
                this.dataCreazioneLottoField = value;
            }
        }

        public string DataChiusuraLotto
        {
            get
            {
                return this.dataChiusuraLottoField;
            }
            set
            {
                this.dataChiusuraLottoField = value;
            }
        }

        public string DataFirmaLotto
        {
            get
            {
                return this.dataFirmaLottoField;
            }
            set
            {
                this.dataFirmaLottoField = value;
            }
        }

        public string DaProgressivoLotto
        {
            get
            {
                return this.daProgressivoLottoField;
            }
            set
            {
                this.daProgressivoLottoField = value;
            }
        }

        public string AProgressivoLotto
        {
            get
            {
                return this.aProgressivoLottoField;
            }
            set
            {
                this.aProgressivoLottoField = value;
            }
        }

        public string RagioneSociale
        {
            get
            {
                return this.ragioneSocialeField;
            }
            set
            {
                this.ragioneSocialeField = value;
            }
        }

        public string PartitaIva
        {
            get
            {
                return this.partitaIvaField;
            }
            set
            {
                this.partitaIvaField = value;
            }
        }

        public string CodiceFiscale
        {
            get
            {
                return this.codiceFiscaleField;
            }
            set
            {
                this.codiceFiscaleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Documento")]
        public TipoDocDocumento[] Documento
        {
            get
            {
                return this.documentoField;
            }
            set
            {
                this.documentoField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TipoDocDocumento
    {

        private byte numeroField;

        private TipoDocDocumentoAttributo[] attributoField;

        private string nomeFileField;

        public byte Numero
        {
            get
            {
                return this.numeroField;
            }
            set
            {
                this.numeroField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Attributo")]
        public TipoDocDocumentoAttributo[] Attributo
        {
            get
            {
                return this.attributoField;
            }
            set
            {
                this.attributoField = value;
            }
        }

        public string NomeFile
        {
            get
            {
                return this.nomeFileField;
            }
            set
            {
                this.nomeFileField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TipoDocDocumentoAttributo
    {

        private string nomeField;

        private string valoreField;

        public string Nome
        {
            get
            {
                return this.nomeField;
            }
            set
            {
                this.nomeField = value;
            }
        }

        public string Valore
        {
            get
            {
                return this.valoreField;
            }
            set
            {
                this.valoreField = value;
            }
        }
    }
}
