using System;
using System.Collections.Generic;
using System.Data;

namespace Utility
{
    /// <summary>
    /// Where a document being saved comes from. Manuale, ArchiviazioneAutomatica, ArchivioBarcode
    /// and AssociazioneDifferita match the S/N flags of the save record (DaArchiviazioneAutomatica,
    /// DaArchiviazioneConBarcode, DaAssociazioneDifferita; none set is Manuale).
    /// </summary>
    public enum enumTipoProvenienza
    {
        Manuale,
        ArchiviazioneAutomatica,
        ArchivioBarcode,
        AssociazioneDifferita,
        DOCUMENT,
        Sdk,
        Protocollatore,
        ProtocolloLetteraInCaricoVista,
        DaMovDocClientiFrontEnd,
        dafattura,
        Mail,
        MailCertificata,
        Scanner
    }

    /// <summary>
    /// One row of the keys of a business record: the field values of one table of the business
    /// program, with bPrincipale set on the main table of the record.
    /// </summary>
    public class ClsInfoSalvataggio
    {
        private int _ID;
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private bool _bPrincipale = false;
        public bool bPrincipale
        {
            get { return _bPrincipale; }
            set { _bPrincipale = value; }
        }

        private String _TabellaGestionale = string.Empty;
        public String TabellaGestionale
        {
            get { return _TabellaGestionale; }
            set { _TabellaGestionale = value; }
        }

        private bool _ForzaRicerca = false;
        public bool ForzaRicerca
        {
            get { return _ForzaRicerca; }
            set { _ForzaRicerca = value; }
        }

        private Dictionary<String, String> _ListCampiValore;
        public Dictionary<String, String> ListCampiValore
        {
            get { return _ListCampiValore; }
            set { _ListCampiValore = value; }
        }
    }

    /// <summary>
    /// The save key of a business record (company, user, object and its keys) that documents and
    /// dossiers are linked to. The DB side has the same data in DB.DB_InfoBus.
    /// </summary>
    public class ClsBusSalvataggio
    {
        private String _AziendaBus = string.Empty;
        public String AziendaBus
        {
            get { return _AziendaBus; }
            set { _AziendaBus = value; }
        }

        private String _DittaBUS = string.Empty;
        public String DittaBUS
        {
            get { return _DittaBUS; }
            set { _DittaBUS = value; }
        }

        private String _UtenteBUS = string.Empty;
        public String UtenteBUS
        {
            get { return _UtenteBUS; }
            set { _UtenteBUS = value; }
        }

        private String _codiceOggetto = string.Empty;
        public String CodiceOggetto
        {
            get { return _codiceOggetto; }
            set { _codiceOggetto = value; }
        }

        private String _tipoOggetto = string.Empty;
        public String TipoOggetto
        {
            get { return _tipoOggetto; }
            set { _tipoOggetto = value; }
        }

        private String _registro = string.Empty;
        public String Registro
        {
            get { return _registro; }
            set { _registro = value; }
        }

        private String _serie = string.Empty;
        public String Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        private String _tipo = string.Empty;
        public String Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        private List<ClsInfoSalvataggio> _listaInfoSalvataggio;
        public List<ClsInfoSalvataggio> ListaInfoSalvataggio
        {
            get { return _listaInfoSalvataggio; }
            set { _listaInfoSalvataggio = value; }
        }

        private enumTipoProvenienza _provenienza = enumTipoProvenienza.Manuale;
        public enumTipoProvenienza Provenienza
        {
            get { return _provenienza; }
            set { _provenienza = value; }
        }

        private Boolean _aggiornamentoListaCampiDaMappatua = false;
        public Boolean AggiornamentoListaCampiDaMappatua
        {
            get { return _aggiornamentoListaCampiDaMappatua; }
            set { _aggiornamentoListaCampiDaMappatua = value; }
        }

        private Dictionary<String, String> _ListCampiCategoriaValore;
        public Dictionary<String, String> ListCampiCategoriaValore
        {
            get { return _ListCampiCategoriaValore; }
            set { _ListCampiCategoriaValore = value; }
        }

        private DataRow _DataRowMappatura;
        public DataRow DataRowMappatura
        {
            get { return _DataRowMappatura; }
            set { _DataRowMappatura = value; }
        }

        private bool _FromXml = false;
        public bool FromXml
        {
            get { return _FromXml; }
            set { _FromXml = value; }
        }
    }
}
