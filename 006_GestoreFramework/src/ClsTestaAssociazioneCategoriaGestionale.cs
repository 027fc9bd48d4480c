using System;
using System.Collections.Generic;
using System.Linq;
using DB;
using enumTipoErrore = Utility.ClsStrutture.enumTipoErrore;
using enumErrori = Utility.clsErrori.enumTipoErrore;

namespace GestoreFramework
{
    /// <summary>
    /// Rappresentazione del master di associazione categoria -gestionale (associazione documenti)
    /// </summary>
    public class ClsTestaAssociazioneCategoriaGestionale : Cls_Base
    {
        /// <summary>
        /// GetChiamante joins this name with each method's name to build the caller label that goes
        /// into this class's error reports.
        /// </summary>
        private const string NomeClasse = "TestaAssociazioneCategoriaGestionale";

        /// <summary>
        /// classe Collection per il data binding delle griglie
        /// </summary>
        [Serializable]
        public class TestaAssociazioneCategoriaGestionale_Collection : List<ClsTestaAssociazioneCategoriaGestionale>
        {
            /// <summary>
            /// Starts at 0. None of the query methods in this class assign it, so a collection they
            /// return carries 0 unless the caller sets it.
            /// </summary>
            private int _totaleRighePerPaginazione = 0;

            public int TotaleRighePerPaginazione
            {
                get { return _totaleRighePerPaginazione; }
                set { _totaleRighePerPaginazione = value; }
            }
        }

        /// <summary>
        /// Static and public, so every instance shares one value. The static methods report errors
        /// with it, and each instance created by GetLinkCategoriaTabGestionaleGestitiByDB or
        /// CreazioneAssociazioneCategorie_OggettiGestionale receives it as its sender. It stays
        /// null until a caller assigns it.
        /// </summary>
        public static object senderStatico;

        /// <summary>
        /// Passes the sender to the base class and also keeps it in senderPerGestore, the value the
        /// instance methods hand to their error reports.
        /// </summary>
        public ClsTestaAssociazioneCategoriaGestionale(object sender)
            : base(sender)
        {
            senderPerGestore = sender;
        }


        /// <summary>
        /// Leaves senderPerGestore at the base class default, so error reports from instances built
        /// this way carry that default instead of a caller-supplied sender.
        /// </summary>
        public ClsTestaAssociazioneCategoriaGestionale()
        {

        }


        private string _AziendaBusiness;
        /// <summary>
        /// Valida caps this at 100 characters and MessaggioValida rejects it when null or empty. It
        /// also selects the company database in which VerificaEsistenzaTabellaInDbBusiness and the
        /// ClsFiltro checks look for the management table.
        /// </summary>
        public string AziendaBusiness
        {
            get { return _AziendaBusiness; }
            set { _AziendaBusiness = value; }
        }
        private string _CodOggetto;
        /// <summary>
        /// Valida caps this at 16 characters. It is also the key for loading the BUS_Oggetti row
        /// whose field list ValidazioneCampiTabellaAssociazioneOggettiCategorie checks.
        /// </summary>
        public string CodOggetto
        {
            get { return _CodOggetto; }
            set { _CodOggetto = value; }
        }
        private Nullable<int> _ProgressivoTipo;
        /// <summary>
        /// Set from TrovaNextProgressivo when a header is created. It is part of the key Delete
        /// uses to find body rows and the key DuplicaAssociazioneCategorieOggetto uses to find the
        /// source field links.
        /// </summary>
        public Nullable<int> ProgressivoTipo
        {
            get { return _ProgressivoTipo; }
            set { _ProgressivoTipo = value; }
        }
        private Nullable<int> _CodCategoria;
        /// <summary>
        /// Nullable, so a header without a category can be held. MessaggioValida treats null and 0
        /// the same way, as a missing category.
        /// </summary>
        public Nullable<int> CodCategoria
        {
            get { return _CodCategoria; }
            set { _CodCategoria = value; }
        }
        private string _TipologiaOggetto;
        /// <summary>
        /// Sub-type code. TrovaDescrizioneTipologiaOggetto turns it into a label together with the
        /// object code, and the GetBy and GetByTipo queries filter on it.
        /// </summary>
        public string TipologiaOggetto
        {
            get { return _TipologiaOggetto; }
            set { _TipologiaOggetto = value; }
        }
        private bool _ArchiviazioneAutomatica;
        /// <summary>
        /// Stored in the record as "S" or "N". When
        /// CreazioneAssociazioneCategorie_OggettiGestionale inserts a header with this set,
        /// GestioneUnivocitaArchiviazioneAutomatica clears it on the rows of the other categories
        /// with the same key.
        /// </summary>
        public bool ArchiviazioneAutomatica
        {
            get { return _ArchiviazioneAutomatica; }
            set { _ArchiviazioneAutomatica = value; }
        }
        private string _Serie;
        /// <summary>
        /// Valida caps this at 3 characters: "AB1" passes and "AB12" is rejected.
        /// </summary>
        public string Serie
        {
            get { return _Serie; }
            set { _Serie = value; }
        }
        private bool _FascicoloAutomatico;
        /// <summary>
        /// Stored as "S" or "N". On creation it may be copied from an existing row with the same
        /// company, object, sub-type, series and register instead of being taken from the request.
        /// </summary>
        public bool FascicoloAutomatico
        {
            get { return _FascicoloAutomatico; }
            set { _FascicoloAutomatico = value; }
        }
        private string _TabellaGestionale;
        /// <summary>
        /// Names the management table the association reads from. Valida caps it at 50 characters,
        /// and MessaggioValida counts it as existing only when listing its columns returns at least
        /// one column.
        /// </summary>
        public string TabellaGestionale
        {
            get { return _TabellaGestionale; }
            set { _TabellaGestionale = value; }
        }
        private bool _ArchiviazioneConBarcode;
        /// <summary>
        /// Stored as "S" or "N". When a header is created with it set,
        /// GestioneUnivocitaArchiviazioneTramiteBarcode clears it on the other categories' rows
        /// with the same key.
        /// </summary>
        public bool ArchiviazioneConBarcode
        {
            get { return _ArchiviazioneConBarcode; }
            set { _ArchiviazioneConBarcode = value; }
        }
        private string _Registro;
        /// <summary>
        /// Valida caps this at 10 characters; null or empty passes.
        /// </summary>
        public string Registro
        {
            get { return _Registro; }
            set { _Registro = value; }
        }
        /// <summary>
        /// Not stored in the record. The filtered GetAllCollection overloads fill it by looking up
        /// the category name, and neither mapper reads or writes it.
        /// </summary>
        public string DescrizioneCategoria
        {
            get { return _DescrizioneCategoria; }
            set { _DescrizioneCategoria = value; }
        }
        /// <summary>
        /// Defaults to a single space. MessaggioValida trims that to empty and so skips the filter
        /// check; a non-blank value is checked with DB.filtro.chekFiltro against the management
        /// table.
        /// </summary>
        private string _FiltroWhere = " ";
        public string FiltroWhere
        {
            get { return _FiltroWhere; }
            set { _FiltroWhere = value; }
        }
        

        private Nullable<int> _wmt_Codice;
        /// <summary>
        /// Copied to and from the record unchanged; creation passes it through from the caller.
        /// </summary>
        public Nullable<int> wmt_Codice
        {
            get { return _wmt_Codice; }
            set { _wmt_Codice = value; }
        }
        private bool _IsNew;

        /// <summary>
        /// Carried to and from the record. In MessaggioValida it decides whether a single matching
        /// row already counts as a duplicate.
        /// </summary>
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        private bool _FascicoliAutomaticiContabilizzazione = false;
        /// <summary>
        /// Stored as "S" or "N" and starts false. CreazioneAssociazioneCategorie_OggettiGestionale
        /// does not set it, so headers created there keep false.
        /// </summary>
        public bool FascicoliAutomaticiContabilizzazione
        {
            get { return _FascicoliAutomaticiContabilizzazione; }
            set { _FascicoliAutomaticiContabilizzazione = value; }
        }

        private bool _ArchiviazioneAutomaticaMassiva = false;
        /// <summary>
        /// Same "S"/"N" encoding as the other flags and starts false; creation here leaves it at
        /// that default.
        /// </summary>
        public bool ArchiviazioneAutomaticaMassiva
        {
            get { return _ArchiviazioneAutomaticaMassiva; }
            set { _ArchiviazioneAutomaticaMassiva = value; }
        }

        /// <summary>
        /// Starts empty, so rows whose category is null keep an empty description rather than null.
        /// </summary>
        private string _DescrizioneCategoria = "";

        /// <summary>
        /// Body rows of this header. MessaggioValida appends each row's ValidaDatiMessaggio to its
        /// result, but the mappers leave them out, so Insert and Update do not save them.
        /// </summary>
        private List<ClsCorpoAssociazioneCategoriaGestionale> _listaCorpo;
        /// <summary>
        /// Lista dei campi della tabella categoria - Corpo associazione
        /// </summary>
        public List<ClsCorpoAssociazioneCategoriaGestionale> ListaCorpo
        {
            get { return _listaCorpo; }
            set { _listaCorpo = value; }

        }


        #region Metodi statici
        /// <summary>
        /// Trova la descrizione della tipologia oggetto
        /// </summary>
        /// <param name="aziendaBus">Codice azienda business file</param>
        /// <param name="oggetto">codice tipo oggetto</param>
        /// <param name="tipoOggetto">tipo oggetto</param>
        /// <returns></returns>
        public static string TrovaDescrizioneTipologiaOggetto(string aziendaBus, string oggetto, string tipoOggetto)
        {
            string metodo = "TrovaDescrizione";
            // The label names "TrovaDescrizione", not the full method name, so error reports from
            // this method carry that shorter label.
            string chiamante = GetChiamante(NomeClasse, metodo);
            string ret = String.Empty;
            try
            {

                // The object code chooses the label source. ANAGRAFE_CLIENTI, RDA, RDO and
                // CRM_OFFERTE use fixed labels, DOC_MAG and ORDINI read BUS_CodificaInternaOggetti
                // by object and sub-type, and PRIMA_NOTA reads tabcauc. Any other object code, or
                // a sub-type not listed, leaves the empty string: ("RDA", "H") gives "RDA
                // Lavorazione" and ("RDA", "X") gives "".
                switch (oggetto)
                {
                    case "ANAGRAFE_CLIENTI":
                        if (tipoOggetto == "C")
                        {
                            ret = "Clienti";
                        }
                        else if (tipoOggetto.Equals("F"))
                        {
                            ret = "Fornitori";
                        }
                        break;
                    case "DOC_MAG":
                        {
                            // A missing row gives an empty string, not an error report.
                            BUS_CodificaInternaOggetti cspOggetto = BUS_CodificaInternaOggetti.GetByPk(oggetto, tipoOggetto);
                            if (cspOggetto != null)
                            {
                                ret = cspOggetto.DescrizioneEstesa;
                            }
                            else
                            {
                                ret = String.Empty;
                            }
                        }
                        break;
                    case "ORDINI":
                        {
                            BUS_CodificaInternaOggetti cspOggetto = BUS_CodificaInternaOggetti.GetByPk(oggetto, tipoOggetto);
                            if (cspOggetto != null)
                            {
                                ret = cspOggetto.DescrizioneEstesa;
                            }
                            else
                            {
                                ret = String.Empty;
                            }
                        }
                        break;
                    case "PRIMA_NOTA":
                        {
                            // The key order here is sub-type first, then company. aziendaBus is
                            // read only in this branch.
                            tabcauc primaNota = tabcauc.GetByPk(tipoOggetto, aziendaBus);
                            if (primaNota != null)
                            {
                                ret = primaNota.tb_descauc;
                            }
                            else
                            {
                                ret = String.Empty;
                            }
                        }
                        break;
                    case "RDA":
                        if (tipoOggetto == "O")
                        {
                            ret = "RDA Acquisto";
                        }
                        else if (tipoOggetto == "H")
                        {
                            ret = "RDA Lavorazione";
                        }
                        break;
                    case "RDO":
                        if (tipoOggetto == "O")
                        {
                            ret = "RDO Acquisto";
                        }
                        else if (tipoOggetto == "H")
                        {
                            ret = "RDO Lavorazione";
                        }
                        break;
                    case "CRM_OFFERTE":
                        // Only the sub-type "!" yields a label; any other sub-type stays empty.
                        if (tipoOggetto == "!")
                        {
                            ret = "Offerte";
                        }
                        break;
                    default:
                        break;
                }
                return ret;
            }
            catch (Exception err)
            {
                // Because the method is static, errors are reported with senderStatico. The caller
                // still gets an empty string, the same value as an unknown code.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, err.ToString(), enumTipoErrore.EccezioneGestita);
                return String.Empty;
            }
        }


        /// <summary>
        /// trova tutti i progressivi e le categorie associate
        /// </summary>
        /// <returns></returns>
        public TestaAssociazioneCategoriaGestionale_Collection GetAllCollection()
        {
            string metodo = "GetAllCollection";
            string chiamante = GetChiamante(NomeClasse, metodo);

            try
            {


                TestaAssociazioneCategoriaGestionale_Collection objCollection = new TestaAssociazioneCategoriaGestionale_Collection();
                // Loads every link row without any filter and converts each record in the order
                // the query returns them.
                BUS_LinkOggettiCategorie_Collection dbCollection = BUS_LinkOggettiCategorie.GetAllCollection();
                foreach (BUS_LinkOggettiCategorie objRecord in dbCollection)
                {
                    // This overload does not fill DescrizioneCategoria, and when there are no rows
                    // it returns an empty collection rather than null.
                    objCollection.Add(GetLinkCategoriaTabGestionaleGestitiByDB(objRecord));
                }
                return objCollection;
            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, err.ToString(), enumTipoErrore.EccezioneGestita);
                // A failure gives null, while an empty result gives an empty collection, so the
                // caller can tell the two apart.
                return null;

            }
        }


        /// <summary>
        /// trova tutti i record di associazione categoria-gestionale
        /// </summary>
        /// <param name="azienda"></param>
        /// <param name="codOggetto"></param>
        /// <param name="CodCategoria"></param>
        /// <param name="TipologiaOggetto"></param>
        /// <param name="Serie"></param>
        /// <param name="Registro"></param>
        /// <param name="FiltroWhere"></param>
        /// <returns></returns>
        public TestaAssociazioneCategoriaGestionale_Collection GetAllCollection(Object azienda, Object codOggetto, Object CodCategoria, Object TipologiaOggetto, Object Serie, Object Registro, Object FiltroWhere)
        {
            string metodo = "GetAllCollection";
            string chiamante = GetChiamante(NomeClasse, metodo);

            try
            {
                TestaAssociazioneCategoriaGestionale_Collection objCollection = new TestaAssociazioneCategoriaGestionale_Collection();
                // The query matches every key part, the filter text included.
                BUS_LinkOggettiCategorie_Collection dbCollection = BUS_LinkOggettiCategorie.GetAllCollection(azienda, codOggetto, CodCategoria, TipologiaOggetto, Serie, Registro, FiltroWhere);
                // A null or empty query result makes the method return null instead of an empty
                // collection. MessaggioValida relies on that null to mean no duplicate.
                if (dbCollection != null && dbCollection.Count > 0)
                {
                    foreach (BUS_LinkOggettiCategorie objRecord in dbCollection)
                    {
                        objCollection.Add(GetLinkCategoriaTabGestionaleGestitiByDB(objRecord));
                    }
                    // A second pass fills DescrizioneCategoria from
                    // ClsCategoria.TrovaNomeCategoria for each row that has a category; rows with
                    // a null category keep the empty description.
                    foreach (ClsTestaAssociazioneCategoriaGestionale objCls in objCollection)
                    {
                        if (objCls.CodCategoria.HasValue)
                            objCls.DescrizioneCategoria = ClsCategoria.TrovaNomeCategoria(objCls.CodCategoria.Value);
                    }
                    return objCollection;
                }
                return null;

            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, err.ToString(), enumTipoErrore.EccezioneGestita);
                return null;

            }
        }

        public TestaAssociazioneCategoriaGestionale_Collection GetAllCollection(Object azienda, Object codOggetto)
        {
            string metodo = "GetAllCollection";
            string chiamante = GetChiamante(NomeClasse, metodo);

            try
            {
                TestaAssociazioneCategoriaGestionale_Collection objCollection = new TestaAssociazioneCategoriaGestionale_Collection();
                BUS_LinkOggettiCategorie_Collection dbCollection = BUS_LinkOggettiCategorie.GetAllCollection(azienda, codOggetto);
                // The conversion and description lookup match the filtered overload.
                if (dbCollection != null && dbCollection.Count > 0)
                {
                    foreach (BUS_LinkOggettiCategorie objRecord in dbCollection)
                    {
                        objCollection.Add(GetLinkCategoriaTabGestionaleGestitiByDB(objRecord));
                    }
                    foreach (ClsTestaAssociazioneCategoriaGestionale objCls in objCollection)
                    {
                        if (objCls.CodCategoria.HasValue)
                            objCls.DescrizioneCategoria = ClsCategoria.TrovaNomeCategoria(objCls.CodCategoria.Value);
                    }

                }
                // Unlike the filtered overload, the collection is returned even when empty, so a
                // company and object with no rows give an empty collection and not null.
                return objCollection;

            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, err.ToString(), enumTipoErrore.EccezioneGestita);
                return null;

            }
        }

        /// <summary>
        /// Ritorna il tipo oggetto
        /// </summary>
        /// <param name="par_AziendaBusiness"></param>
        /// <param name="par_CodOggetto"></param>
        /// <param name="par_CodCategoria"></param>
        /// <returns></returns>
        public static ClsTestaAssociazioneCategoriaGestionale GetTipoOggetto(Object par_AziendaBusiness, Object par_CodOggetto, Object par_CodCategoria)
        {
            string metodo = "GetTipoOggetto";
            string chiamante = GetChiamante(NomeClasse, metodo);

            try
            {
                // Converts the record that BUS_LinkOggettiCategorie.GetTipoOggetto finds for the
                // company, object and category. No match gives null, and so does an error, which
                // is reported with senderStatico.
                BUS_LinkOggettiCategorie db = BUS_LinkOggettiCategorie.GetTipoOggetto(par_AziendaBusiness, par_CodOggetto, par_CodCategoria);
                if (db != null)
                {
                    return GetLinkCategoriaTabGestionaleGestitiByDB(db);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, err.ToString(), enumTipoErrore.EccezioneGestita);
                return null;

            }
        }


        /// <summary>
        /// Ritorna il tipo oggetto da Business File
        /// </summary>
        /// <param name="par_AziendaBusiness"></param>
        /// <param name="par_CodOggetto"></param>
        /// <param name="par_CodCategoria"></param>
        /// <param name="IdDocumento"></param>
        /// <returns></returns>
        public static ClsTestaAssociazioneCategoriaGestionale GetTipoOggettoBF(Object par_AziendaBusiness, Object par_CodOggetto, Object par_CodCategoria, int IdDocumento)
        {
            string metodo = "GetTipoOggettoBF";
            string chiamante = GetChiamante(NomeClasse, metodo);

            try
            {
                // Same as GetTipoOggetto, with the record lookup narrowed further by the document
                // id.
                BUS_LinkOggettiCategorie db = BUS_LinkOggettiCategorie.GetTipoOggettoBF(par_AziendaBusiness, par_CodOggetto, par_CodCategoria, IdDocumento);
                if (db != null)
                {
                    return GetLinkCategoriaTabGestionaleGestitiByDB(db);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, err.ToString(), enumTipoErrore.EccezioneGestita);
                return null;

            }
        }


        public static ClsTestaAssociazioneCategoriaGestionale GetByPK(Object par_AziendaBusiness, Object par_CodOggetto, Object par_ProgressivoTipo, Object par_CodCategoria, Object par_Serie, Object par_Registro, Object par_FltroWhere)
        {
            string metodo = "GetByPK";
            string chiamante = GetChiamante(NomeClasse, metodo);

            try
            {
                // Looks up one header by every key part, the filter text included. Null means no
                // match or an error; only the reported message tells them apart.
                BUS_LinkOggettiCategorie db = BUS_LinkOggettiCategorie.GetByPk(par_AziendaBusiness, par_CodOggetto, par_ProgressivoTipo, par_CodCategoria, par_Serie, par_Registro, par_FltroWhere);
                if (db != null)
                {
                    return GetLinkCategoriaTabGestionaleGestitiByDB(db);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, err.ToString(), enumTipoErrore.EccezioneGestita);
                return null;

            }
        }

        public static TestaAssociazioneCategoriaGestionale_Collection GetBy(Object par_AziendaBusiness, Object par_CodOggetto, Object par_tipologiaOggetto, Object par_Serie, Object par_Registro)
        {
            string metodo = "GetBy";
            string chiamante = GetChiamante(NomeClasse, metodo);

            try
            {
                TestaAssociazioneCategoriaGestionale_Collection resColl = new TestaAssociazioneCategoriaGestionale_Collection();
                // Gives an empty collection when nothing matches and null only on an exception.
                // GestioneFlagFascicoloAutomatico relies on the empty case to mean no existing
                // configuration.
                BUS_LinkOggettiCategorie_Collection dbColl = BUS_LinkOggettiCategorie.GetBy(par_AziendaBusiness, par_CodOggetto, par_tipologiaOggetto, par_Serie, par_Registro);
                if (dbColl != null && dbColl.Count > 0)
                {
                    foreach (BUS_LinkOggettiCategorie db in dbColl)
                    {
                        resColl.Add(GetLinkCategoriaTabGestionaleGestitiByDB(db));
                    }
                }
                return resColl;
            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, err.ToString(), enumTipoErrore.EccezioneGestita);
                return null;

            }
        }

        public static TestaAssociazioneCategoriaGestionale_Collection GetBy(Object par_AziendaBusiness, Object par_CodOggetto, Object par_Serie, Object par_Registro)
        {
            string metodo = "GetBy";
            string chiamante = GetChiamante(NomeClasse, metodo);

            try
            {
                TestaAssociazioneCategoriaGestionale_Collection resColl = new TestaAssociazioneCategoriaGestionale_Collection();
                // Like the five-argument GetBy, but without the sub-type filter.
                BUS_LinkOggettiCategorie_Collection dbColl = BUS_LinkOggettiCategorie.GetBy(par_AziendaBusiness, par_CodOggetto, par_Serie, par_Registro);
                if (dbColl != null && dbColl.Count > 0)
                {
                    foreach (BUS_LinkOggettiCategorie db in dbColl)
                    {
                        resColl.Add(GetLinkCategoriaTabGestionaleGestitiByDB(db));
                    }
                }
                return resColl;
            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, err.ToString(), enumTipoErrore.EccezioneGestita);
                return null;

            }
        }


        public static TestaAssociazioneCategoriaGestionale_Collection GetByTipo(Object par_AziendaBusiness, Object par_CodOggetto, Object par_tipologiaOggetto, Object par_CodCategoria, Object par_Serie, Object par_Registro, Object par_FiltroWhere)
        {
            string metodo = "GetBy";
            string chiamante = GetChiamante(NomeClasse, metodo);

            try
            {
                TestaAssociazioneCategoriaGestionale_Collection resColl = new TestaAssociazioneCategoriaGestionale_Collection();
                // Matches on sub-type and category as well as company, object, series, register
                // and filter. ValidateAssociazioneCategorie_OggettiGestionaleTipo runs the same
                // record-layer query directly.
                BUS_LinkOggettiCategorie_Collection dbColl = BUS_LinkOggettiCategorie.GetByTipo(par_AziendaBusiness, par_CodOggetto, par_tipologiaOggetto, par_CodCategoria, par_Serie, par_Registro, par_FiltroWhere);
                if (dbColl != null && dbColl.Count > 0)
                {
                    foreach (BUS_LinkOggettiCategorie db in dbColl)
                    {
                        resColl.Add(GetLinkCategoriaTabGestionaleGestitiByDB(db));
                    }
                }
                return resColl;
            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, err.ToString(), enumTipoErrore.EccezioneGestita);
                return null;

            }
        }

        public static TestaAssociazioneCategoriaGestionale_Collection GetByProgressivo(Object par_AziendaBusiness, Object par_CodOggetto, Object par_tipologiaOggetto, Object par_CodCategoria, Object par_Serie, Object par_Registro, Object par_FiltroWhere)
        {
            string metodo = "GetBy";
            string chiamante = GetChiamante(NomeClasse, metodo);

            try
            {
                TestaAssociazioneCategoriaGestionale_Collection resColl = new TestaAssociazioneCategoriaGestionale_Collection();
                // The argument in the sub-type position goes to GetByProg.
                // GetTabellaGestionalePerRecuperoDatiTipo passes the progressive number there.
                BUS_LinkOggettiCategorie_Collection dbColl = BUS_LinkOggettiCategorie.GetByProg(par_AziendaBusiness, par_CodOggetto, par_tipologiaOggetto, par_CodCategoria, par_Serie, par_Registro, par_FiltroWhere);
                if (dbColl != null && dbColl.Count > 0)
                {
                    foreach (BUS_LinkOggettiCategorie db in dbColl)
                    {
                        resColl.Add(GetLinkCategoriaTabGestionaleGestitiByDB(db));
                    }
                }
                return resColl;
            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, err.ToString(), enumTipoErrore.EccezioneGestita);
                return null;

            }
        }

        public static TestaAssociazioneCategoriaGestionale_Collection GetByDiversoDaCategoria(Object par_AziendaBusiness, Object par_CodOggetto, Object par_tipologiaOggetto, Object par_Serie, Object par_Registro, Object par_CodCategoria)
        {
            string metodo = "GetBy";
            string chiamante = GetChiamante(NomeClasse, metodo);

            try
            {
                TestaAssociazioneCategoriaGestionale_Collection resColl = new TestaAssociazioneCategoriaGestionale_Collection();
                // Fetches the rows that share company, object, sub-type, series and register but
                // have a different category. The two uniqueness methods switch flags off on
                // exactly these rows.
                BUS_LinkOggettiCategorie_Collection dbColl = BUS_LinkOggettiCategorie.GetByDiversoDaCategoria(par_AziendaBusiness, par_CodOggetto, par_tipologiaOggetto, par_Serie, par_Registro, par_CodCategoria);
                if (dbColl != null && dbColl.Count > 0)
                {
                    foreach (BUS_LinkOggettiCategorie db in dbColl)
                    {
                        resColl.Add(GetLinkCategoriaTabGestionaleGestitiByDB(db));
                    }
                }
                return resColl;
            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, err.ToString(), enumTipoErrore.EccezioneGestita);
                return null;

            }
        }

        public static TestaAssociazioneCategoriaGestionale_Collection GetByAziendaCodOggetto(Object codAzienda, Object codOggetto)
        {
            string metodo = "GetByAziendaCodOggetto";
            string chiamante = GetChiamante(NomeClasse, metodo);

            try
            {
                TestaAssociazioneCategoriaGestionale_Collection resColl = new TestaAssociazioneCategoriaGestionale_Collection();
                BUS_LinkOggettiCategorie_Collection dbColl = BUS_LinkOggettiCategorie.GetByAziendaOggetto(codAzienda, codOggetto);
                // Only a null result is tested, so an empty record collection simply yields an
                // empty result.
                if (dbColl != null)
                {
                    foreach (BUS_LinkOggettiCategorie db in dbColl)
                    {
                        resColl.Add(GetLinkCategoriaTabGestionaleGestitiByDB(db));
                    }
                }
                return resColl;

            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, err.ToString(), enumTipoErrore.EccezioneGestita);
                return null;
            }
        }

        #endregion

        #region Metodi di istanza

        public string MessaggioValida()
        {
            string metodo = "MessaggioValida";
            string chiamante = GetChiamante(NomeClasse, metodo);
            string msg = "";
            // Before any check, each relevant field value is written to the custom log one line at
            // a time, so the log shows the input that produced the validation result.
            msg = "Tabella Gestionale:" + TabellaGestionale;
            GestoreFiles.ClsGestoreFiles.CustomLog(msg);
            msg = "Archiviazione Automatica:" + _ArchiviazioneAutomatica.ToString();
            GestoreFiles.ClsGestoreFiles.CustomLog(msg);
            msg = "Archiviazione con barcode:" + _ArchiviazioneConBarcode.ToString();
            GestoreFiles.ClsGestoreFiles.CustomLog(msg);
            msg = "Fascicolo automatico:" + _FascicoloAutomatico.ToString();
            GestoreFiles.ClsGestoreFiles.CustomLog(msg);
            msg = "Codice Oggetto:" + CodOggetto;
            GestoreFiles.ClsGestoreFiles.CustomLog(msg);
            if(_listaCorpo!=null)
            {
                // The body row count is logged only when a body list is attached.
                msg = "Numero Oggetti campo associati:" + _listaCorpo.Count();
                GestoreFiles.ClsGestoreFiles.CustomLog(msg);
            }
            msg = "Serie:" + _Serie;
            GestoreFiles.ClsGestoreFiles.CustomLog(msg);
            msg = "TabellaGestionale:" + _TabellaGestionale;
            GestoreFiles.ClsGestoreFiles.CustomLog(msg);
            msg = "Registro:" + _Registro;
            GestoreFiles.ClsGestoreFiles.CustomLog(msg);
            msg = "TipologiaOggetto:" + _TipologiaOggetto;

            GestoreFiles.ClsGestoreFiles.CustomLog(msg);
            string messaggio = string.Empty;
            try
            {
                // Each check appends its own text to messaggio instead of stopping, so one call
                // can report several problems; an empty string at the end means valid. The single
                // | evaluates both sides, and comparing null with string.Empty simply yields
                // false.
                if (AziendaBusiness == null | AziendaBusiness == string.Empty)
                {
                    messaggio += "Il nome azienda non può essere nullo.";
                }
                // The lifted comparisons make a null category and a category of 0 both count as
                // missing.
                if (CodCategoria == null | CodCategoria == 0)
                {
                    messaggio += "La categoria non può essere nulla.";
                }
                if (CodOggetto == null || CodOggetto.Equals(string.Empty))
                {
                    messaggio += "Il codice oggetto non può essere nullo.";
                }
                if (CodCategoria.Equals(null) | CodCategoria.Equals(string.Empty))
                {
                    messaggio += "La categoria  non può essere nulla.";
                }
                if (_TabellaGestionale == null || _TabellaGestionale == string.Empty)
                {
                    messaggio += "Inserire la tabella del gestionale da cui prelevare i dati";
                }
                // The table counts as existing only when listing its columns in the company
                // database returns at least one column.
                if (!VerificaEsistenzaTabellaInDbBusiness(AziendaBusiness, _TabellaGestionale))
                {
                    messaggio += "La tabella " + _TabellaGestionale + " non esiste nel database del gestionale";
                }

                // The duplicate search runs only when no earlier check has added text. A null
                // result means no match. A new header conflicts with any match. An existing header
                // is expected to find itself, so only more than one row is a conflict: a header
                // whose key now matches one other row returns 2 rows and fails, while a header
                // that matches only itself returns 1 row and passes.
                if (messaggio == "")
                {

                    TestaAssociazioneCategoriaGestionale_Collection colGestCat = GetAllCollection(AziendaBusiness, CodOggetto, CodCategoria, TipologiaOggetto, Serie, Registro, FiltroWhere);
                    if (colGestCat != null)
                    {
                        if (IsNew)
                            messaggio += "Associazione già esistente esiste nel database del gestionale";
                        else
                        {
                            if (colGestCat.Count > 1)
                                messaggio += "Associazione già esistente esiste nel database del gestionale";
                        }
                    }
                }
                // The trim makes the default single space skip the filter check. A filter that
                // fails chekFiltro against the management table adds its message.
                if (!string.IsNullOrEmpty(FiltroWhere.Trim()))
                {
                    if (!DB.filtro.chekFiltro(AziendaBusiness,FiltroWhere,TabellaGestionale))
                    {
                        messaggio += "Attenzione errore nella creazione del filtro.";
                    }
                }
                
                string listaCampiOggetto = string.Empty;
                string err=string.Empty;

                // Convert.ToInt32 receives the boxed nullable category, so a null category arrives
                // as 0. This field and type check runs whatever earlier checks found, and only its
                // first failure text is appended.
                if (!ValidazioneCampiTabellaAssociazioneOggettiCategorie(Convert.ToInt32(CodCategoria), AziendaBusiness, CodOggetto, TabellaGestionale, out listaCampiOggetto, out err))
                {
                    messaggio += err;
                }
                if (ListaCorpo == null)
                {
                    _listaCorpo = ListaCorpo;
                }
                if (_listaCorpo != null)
                {
                    // Each body row adds its own validation text, so body problems are reported
                    // together with header problems in one string.
                    foreach (ClsCorpoAssociazioneCategoriaGestionale cls in _listaCorpo)
                    {
                        messaggio += cls.ValidaDatiMessaggio();
                    }
                }
                // The final text is logged whether empty or not, then returned unchanged to
                // ValidaDati or any other caller.
                GestoreFiles.ClsGestoreFiles.CustomLog(messaggio);
                return messaggio;
            }
            catch (Exception err)
            {
                // An exception never gives an empty result: its full text becomes the message, so
                // ValidaDati treats it as a validation failure.
                return err.ToString();
            }
        }

        public bool ValidazioneCampiTabellaAssociazioneOggettiCategorie(int CodCategoria, string AziendaBusiness, string codOggetto, string tabellaBus, out string listaCampiOggetto, out string err)
        {
            string metodo = "ValidazioneCampiTabellaAssociazioneOggettiCategorie";
            string chiamante = GetChiamante(NomeClasse, metodo);
            string msg = string.Empty;
            err = string.Empty;
            try
            {
                // A missing object definition ends the check at once with an error report, false
                // and an empty field list.
                BUS_Oggetti objOggetto = BUS_Oggetti.GetByPk(codOggetto);
                if (objOggetto == null)
                {
                     msg = "Nel database degli oggetti di Business File non è stato trovato l'oggetto ";
                     GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, msg, enumTipoErrore.EccezioneGestita);
                     listaCampiOggetto = string.Empty;
                     err = msg;
                     return false;
                }
                // The object's field list is a comma-separated string split without trimming, so
                // "A, B" yields "A" and " B", and the second is looked up with its leading space.
                listaCampiOggetto = objOggetto.CampiSalvataggioDoc;
                string[] campi = listaCampiOggetto.Split(',');
                //1,Controllo esistenza campi e chiavi del documento sulla tabella delle associazioni in bf
                foreach (string campo in campi)
                {
                    // The first field missing from BUS_SalvataggioDoc stops the loop and becomes
                    // err; the fields after it are not checked.
                    if (!VerificaEsistenzaCampoChiaveInDbBF(campo))
                    {
                        msg = "Il campo " + campo + " è un campo associato all'oggetto con codice " + codOggetto + " ma non è presente nella tabella delle associazioni (BUS_SalvataggioDoc)";
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, msg, enumTipoErrore.EccezioneGestita);
                        err = msg;
                        return false;
                    }
                }
                //2 controllo esistenza campi della tabella del gestionale
                ClsFiltro objConfronto = new ClsFiltro(senderPerGestore);
                // A select of every column probes the management table. When it fails, the
                // per-field checks are skipped entirely and the method still returns true;
                // MessaggioValida's own existence check covers that case.
                bool b = objConfronto.chekSelect(AziendaBusiness, tabellaBus, "*");
                if (b)
                {
                    foreach (string campo in campi)
                    {
                        // A new ClsFiltro is created for each field. Each field must be selectable
                        // from the management table, or the loop stops with that field's message.
                        ClsFiltro objConfrontoCampo = new ClsFiltro(senderPerGestore);
                        if (!objConfrontoCampo.chekSelect(AziendaBusiness, tabellaBus, campo))
                        {
                            msg = "La tabella del gestionale " + tabellaBus + " non possiede il campo obbligatorio " + campo;
                            GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, msg, enumTipoErrore.EccezioneGestita);
                            err = msg;
                            return false;
                        }

                        // Column types are read once from the management table and once from
                        // Bus_SalvataggioDoc. The management tipo is parsed as an int size and the
                        // Bus_SalvataggioDoc tipo as a short code; TryParse leaves 0 for
                        // non-numeric text, so a tipo of "abc" is compared as 0.
                        DB.filtro colType = ClsFiltro.GetTipoColonna(AziendaBusiness, tabellaBus, campo);
                        DB.filtro colTypeBf = ClsFiltro.GetTipoColonna("Bus_SalvataggioDoc", campo);
                        int iTipodbBfDimensioneCampo = 0;
                        int.TryParse(colType.tipo, out iTipodbBfDimensioneCampo);

                        short iTipodbBfCodiceCampo = 0;
                        short.TryParse(colTypeBf.tipo, out iTipodbBfCodiceCampo);
                        // ConfrontaCampiConTipoDB writes its reason into msg, which is then
                        // wrapped with both column names and descriptions. The error report and
                        // err carry different wordings of the same reason, and the first
                        // mismatching field ends the method.
                        if (!Utility.ClsUtilityCompareCampi.ConfrontaCampiConTipoDB(colTypeBf.descrizione, iTipodbBfCodiceCampo, colType.descrizione, iTipodbBfDimensioneCampo, out msg))
                        {
                            string nomeCategoria = ClsCategoria.TrovaNomeCategoria(CodCategoria);
                            msg = " Il confronto tra  il campo " + colTypeBf.codice + " (" + colTypeBf.descrizione + ") della tabella Bus_SalvataggioDoc di Business File  e il campo  " + colType.codice + " (" + colType.descrizione + ") della tabella " + tabellaBus + " del gestionale : " + msg;
                            GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Il campo " + campo + " della tabella del gestionale " + tabellaBus + " non è coerente con il campo relativo nella tabella di associazione documenti di Business File; motivazione:" + msg, enumTipoErrore.EccezioneGestita);
                            err = msg;
                            return false;
                        }
                    }
                }
               
                // Reached when every field passed, or when the initial select over the table
                // failed.
                return true;

            }
            catch (Exception errGenerico)
            {
                // Any exception ends here with false and the exception text in err; this includes
                // Split throwing on a null field list.
                msg = "Si è verificata la seguente eccezione nella routine di validazione campi tabella associazione oggetti categorie:" + errGenerico.ToString();
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, msg, enumTipoErrore.EccezioneGestita);
                listaCampiOggetto = string.Empty;
                err = msg;
                return false;
            }
        }

        private bool VerificaEsistenzaCampoChiaveInDbBF(string campo)
        {
            string metodo = "VerificaEsistenzaCampoChiaveInDbBF";
            string chiamante = GetChiamante(NomeClasse, metodo);
            try
            {
                // Delegates to BUS_SalvataggioDoc.ControllaEsistenzaCampo. An exception is
                // reported with senderPerGestore and counts as not found.
                if (BUS_SalvataggioDoc.ControllaEsistenzaCampo(campo))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception errGenerico)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, errGenerico.ToString(), enumTipoErrore.EccezioneGestita);
                return false;
            }
        }


        public bool ValidaDati()
        {
            string metodo = "ValidaDati";
            string chiamante = GetChiamante(NomeClasse, metodo);
            string sStringaErrore = "";
            // All the checks live in MessaggioValida. An empty message means valid. Any other
            // text, an exception's text included, is raised as one error and gives false.
            sStringaErrore = MessaggioValida();

            if (sStringaErrore == string.Empty)
            {
                GestoreFiles.ClsGestoreFiles.CustomLog("Validazione associazione  formalmente corretta.");
                return true;
            }
            else
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, sStringaErrore, enumTipoErrore.EccezioneGestita);
                return false;
            }
        }

        /// <summary>
        /// metodo di inserimento record
        /// </summary>
        /// <returns></returns>
        public Int32 Insert()
        {
            string metodo = "Insert";
            string chiamante = GetChiamante(NomeClasse, metodo);
            try
            {
                // The record is built before Valida runs, but nothing is written unless Valida
                // passes. The result is the record's Insert result, or 0 when validation fails or
                // an exception is caught; body rows are not inserted.
                BUS_LinkOggettiCategorie tipoDb = ValorizzaRecordLinkCategoriaTabGestionaleGestitiByDB();
                if (Valida()) return tipoDb.Insert();
                return 0;
            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, err.ToString(), enumTipoErrore.EccezioneGestita);
                return 0;

            }
        }

        /// <summary>
        /// metodo di validazione campi
        /// </summary>
        /// <returns></returns>
        public bool Valida()
        {
            // Only maximum lengths are checked: null or empty values pass, and required values are
            // left to MessaggioValida. The first field over its limit is reported with an empty
            // caller label and stops the checks, so a 101-character company code fails at once and
            // the later fields are never looked at.
            if (!string.IsNullOrEmpty(AziendaBusiness))
                if (AziendaBusiness.Length > 100)
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, "", "Campo AziendaBusiness: la lunghezza eccede i 100 caratteri consentiti", enumTipoErrore.EccezioneGestita);
                    return false;
                }
            if (!string.IsNullOrEmpty(CodOggetto))
                if (CodOggetto.Length > 16)
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, "", "Campo CodOggetto: la lunghezza eccede i 16 caratteri consentiti", enumTipoErrore.EccezioneGestita);
                    return false;
                }
            if (!string.IsNullOrEmpty(Serie))
                if (Serie.Length > 3)
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, "", "Campo Serie: la lunghezza eccede i 3 caratteri consentiti", enumTipoErrore.EccezioneGestita);
                    return false;
                }
            if (!string.IsNullOrEmpty(TabellaGestionale))
                if (TabellaGestionale.Length > 50)
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, "", "Campo TabellaGestionale: la lunghezza eccede i 50 caratteri consentiti", enumTipoErrore.EccezioneGestita);
                    return false;
                }
            if (!string.IsNullOrEmpty(Registro))
                if (Registro.Length > 10)
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, "", "Campo Registro: la lunghezza eccede i 10 caratteri consentiti", enumTipoErrore.EccezioneGestita);
                    return false;
                }
            return true;
        }

        /// <summary>
        /// Metodo di modifica record
        /// </summary>
        /// <returns></returns>
        public Int32 Update()
        {
            // Delegates with no original, so the record's parameterless Update is used.
            return Update(null);
        }

        /// <summary>
        /// Metodo di modifica record
        /// </summary>
        /// <returns></returns>
        public Int32 Update(ClsTestaAssociazioneCategoriaGestionale associazioneOriginale)
        {
            string metodo = "Update";
            string chiamante = GetChiamante(NomeClasse, metodo);
            try
            {
                // The current values and, when given, the original's values go through the same
                // mapper, and the original record is passed to the record layer's Update together
                // with the new one. As in Insert, nothing is written when Valida fails, and the
                // result is 0.
                BUS_LinkOggettiCategorie tipoDb = ValorizzaRecordLinkCategoriaTabGestionaleGestitiByDB();
                if (Valida())
                {
                    if (associazioneOriginale != null)
                    {
                        BUS_LinkOggettiCategorie tipoOriginaleDb = ValorizzaRecordLinkCategoriaTabGestionaleGestitiByDB(associazioneOriginale);
                        return tipoDb.Update(tipoOriginaleDb);
                    }
                    else
                    {
                        return tipoDb.Update();
                    }
                }
                else
                {
                    return 0;
                }
                
            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, err.ToString(), enumTipoErrore.EccezioneGestita);
                return 0;

            }
        }

        /// <summary>
        /// metodo di modifica serie
        /// </summary>
        /// <returns></returns>
        public Int32 UpdateSerie(string serieOld)
        {
            string metodo = "UpdateSerie";
            string chiamante = GetChiamante(NomeClasse, metodo);
            try
            {
                // Unlike Insert and Update, this does not run Valida. The current values and the
                // old series go straight to the record's UpdateSerie.
                BUS_LinkOggettiCategorie tipoDb = ValorizzaRecordLinkCategoriaTabGestionaleGestitiByDB();
                return tipoDb.UpdateSerie(serieOld);
            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, err.ToString(), enumTipoErrore.EccezioneGestita);
                return 0;

            }
        }

        /// <summary>
        /// metodo di modifica registro
        /// </summary>
        /// <returns></returns>
        public Int32 UpdateRegistro(string registroOld)
        {
            string metodo = "UpdateRegistro";
            string chiamante = GetChiamante(NomeClasse, metodo);
            try
            {

                // Also skips Valida. The current values and the old register go straight to the
                // record's UpdateRegistro.
                BUS_LinkOggettiCategorie tipoDb = ValorizzaRecordLinkCategoriaTabGestionaleGestitiByDB();
                return tipoDb.UpdateRegistro(registroOld);
            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, err.ToString(), enumTipoErrore.EccezioneGestita);
                return 0;

            }
        }


        /// <summary>
        /// Trova i codici oggetti definiti per una categoria
        /// </summary>
        /// <param name="codcategoria"></param>
        /// <param name="aziendaBusidaBusiness"></param>
        /// <returns></returns>
        public static List<string> GetOggettiByCodCategoria(int codcategoria, string aziendaBusidaBusiness)
        {
            string metodo = "GetOggettiByCodCategoria";
            string chiamante = GetChiamante(NomeClasse, metodo);
            try
            {
                // The record-layer call takes the company first and the category second, the
                // reverse of this method's parameters.
                return DB.BUS_LinkOggettiCategorie.GetOggettiByCodCategoria(aziendaBusidaBusiness, codcategoria);
            }
            catch (Exception err)
            {

                // Errors are reported with an empty sender and give an empty list, the same result
                // as a category with no objects.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(string.Empty, chiamante, err.ToString(), enumTipoErrore.EccezioneGestita);
                return new List<string>();

            }
        }

        /// <summary>
        /// metodo di modifica categoria
        /// </summary>
        /// <returns></returns>
        public Int32 UpdateCategoria(int categoriaOld)
        {
            string metodo = "UpdateCategoria";
            string chiamante = GetChiamante(NomeClasse, metodo);
            try
            {
                // Also skips Valida. The current values and the old category code go straight to
                // the record's UpdateCategoria.
                BUS_LinkOggettiCategorie tipoDb = ValorizzaRecordLinkCategoriaTabGestionaleGestitiByDB();
                return tipoDb.UpdateCategoria(categoriaOld);
            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, err.ToString(), enumTipoErrore.EccezioneGestita);
                return 0;

            }
        }

        /// <summary>
        /// metodo di cancellazione record
        /// </summary>
        /// <returns></returns>
        public Int32 Delete()
        {
            string metodo = "Delete";
            string chiamante = GetChiamante(NomeClasse, metodo);
            try
            {
                BUS_LinkOggettiCategorie tipoDb = ValorizzaRecordLinkCategoriaTabGestionaleGestitiByDB();
                // Body rows are found by every key part of this header, the filter text included.
                List<ClsCorpoAssociazioneCategoriaGestionale> lst = ClsCorpoAssociazioneCategoriaGestionale.GetByTestata(AziendaBusiness, CodOggetto, CodCategoria, ProgressivoTipo, Serie, Registro, FiltroWhere);
                if (lst != null)
                {
                    foreach (ClsCorpoAssociazioneCategoriaGestionale cls in lst)
                    {
                        // Each body row is deleted before the header, and its result is ignored.
                        // If a step throws, the method returns 0 and the rows already deleted stay
                        // deleted.
                        cls.Delete();
                    }
                }
                // The return value is the header record's Delete result.
                return tipoDb.Delete();



            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, err.ToString(), enumTipoErrore.EccezioneGestita);
                return 0;

            }
        }

        /// <summary>
        /// ritorna il un oggetto che mappa la tabella BUS_LinkOggettiCategorie a partire da un oggetto del BD
        /// </summary>
        /// <param name="tipoDB"></param>
        /// <returns></returns>
        private static ClsTestaAssociazioneCategoriaGestionale GetLinkCategoriaTabGestionaleGestitiByDB(DB.BUS_LinkOggettiCategorie tipoDB)
        {
            string metodo = "GetLinkCategoriaTabGestionaleGestitiByDB";
            string chiamante = GetChiamante(NomeClasse, metodo);
            try
            {
                // Each flag becomes true only for the exact text "S"; "N", null or any other value
                // gives false. ListaCorpo and DescrizioneCategoria stay unset, and the new
                // instance takes senderStatico as its sender.
                ClsTestaAssociazioneCategoriaGestionale ret = new ClsTestaAssociazioneCategoriaGestionale(senderStatico)
                {
                    ArchiviazioneAutomatica = ((tipoDB.ArchiviazioneAutomatica == "S") ? true : false),
                    ArchiviazioneConBarcode = ((tipoDB.ArchiviazioneConBarcode == "S") ? true : false),
                    AziendaBusiness = tipoDB.AziendaBusiness,
                    CodCategoria = tipoDB.CodCategoria,
                    CodOggetto = tipoDB.CodOggetto,
                    FascicoloAutomatico = (tipoDB.FascicoloAutomatico == "S") ? true : false,
                    IsNew = tipoDB.IsNew,
                    ProgressivoTipo = tipoDB.ProgressivoTipo,
                    Serie = tipoDB.Serie,
                    TabellaGestionale = tipoDB.TabellaGestionale,
                    TipologiaOggetto = tipoDB.TipologiaOggetto,
                    Registro = tipoDB.Registro,
                    FiltroWhere = tipoDB.FiltroWhere,
                    wmt_Codice = tipoDB.wmt_Codice,
                    FascicoliAutomaticiContabilizzazione = (tipoDB.FascicoliAutomaticiContabilizzazione == "S") ? true : false,
                    ArchiviazioneAutomaticaMassiva = (tipoDB.ArchiviazioneAutomaticaMassiva == "S") ? true : false

                };
                return ret;
            }
            catch (Exception err)
            {

                // A conversion failure gives null. The collection methods add whatever comes back,
                // so that null goes into their result as it is.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, err.ToString(), enumTipoErrore.EccezioneGestita);

                return null;
            }
        }

        /// <summary>
        /// ritorna un oggetto che mappa la tabella BUS_LinkOggettiCategorie
        /// </summary>
        /// <returns></returns>
        private DB.BUS_LinkOggettiCategorie ValorizzaRecordLinkCategoriaTabGestionaleGestitiByDB()
        {
            // Maps this instance. Update also uses the overload with a parameter, for the
            // original's values.
            return ValorizzaRecordLinkCategoriaTabGestionaleGestitiByDB(this);
        }

        /// <summary>
        /// ritorna un oggetto che mappa la tabella BUS_LinkOggettiCategorie a partire dall'oggetto di input
        /// </summary>
        /// <param name="objCls"></param>
        /// <returns></returns>
        private DB.BUS_LinkOggettiCategorie ValorizzaRecordLinkCategoriaTabGestionaleGestitiByDB(ClsTestaAssociazioneCategoriaGestionale objCls)
        {
            string metodo = "ValorizzaRecordLinkCategoriaTabGestionaleGestitiByDB";
            string chiamante = GetChiamante(NomeClasse, metodo);
            try
            {
                // Each bool flag is written as "S" when true and "N" otherwise, so a round trip
                // through GetLinkCategoriaTabGestionaleGestitiByDB restores the same flags. Most
                // values are read straight from the private fields, and the rest through
                // properties that return those same fields.
                DB.BUS_LinkOggettiCategorie tipoDb = new DB.BUS_LinkOggettiCategorie();
                tipoDb.ArchiviazioneAutomatica = ((objCls._ArchiviazioneAutomatica == true) ? "S" : "N");
                tipoDb.ArchiviazioneConBarcode = ((objCls._ArchiviazioneConBarcode == true) ? "S" : "N");
                tipoDb.FascicoloAutomatico = (objCls._FascicoloAutomatico == true) ? "S" : "N";
                tipoDb.AziendaBusiness = objCls._AziendaBusiness;
                tipoDb.CodCategoria = objCls._CodCategoria;
                tipoDb.CodOggetto = objCls._CodOggetto;
                tipoDb.IsNew = objCls._IsNew;
                tipoDb.ProgressivoTipo = objCls._ProgressivoTipo;
                tipoDb.Serie = objCls._Serie;
                tipoDb.TabellaGestionale = objCls._TabellaGestionale;
                tipoDb.TipologiaOggetto = objCls._TipologiaOggetto;
                tipoDb.AziendaBusiness = objCls.AziendaBusiness;
                tipoDb.Registro = objCls.Registro;
                tipoDb.FiltroWhere = objCls.FiltroWhere;
                tipoDb.wmt_Codice = objCls.wmt_Codice;
                // The two extra flags use the same "S"/"N" encoding, read through their public
                // properties.
                tipoDb.FascicoliAutomaticiContabilizzazione = (objCls.FascicoliAutomaticiContabilizzazione == true) ? "S" : "N";
                tipoDb.ArchiviazioneAutomaticaMassiva = (objCls.ArchiviazioneAutomaticaMassiva == true) ? "S" : "N";
                return tipoDb;

            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, err.ToString(), enumTipoErrore.EccezioneGestita);
                return null;
            }

        }


        public static bool DuplicaAssociazioniOggettoAziende(string dbBusinessOrigine, string dbBusinessDestinazione, string codOggetto)
        {
            string metodo = "DuplicaAssociazioniOggettoAziende";
            string chiamante = GetChiamante(NomeClasse, metodo);
            try
            {
                // The copy runs only when the source and target companies differ. The result is
                // true once the record-layer copy returns without throwing, because its own result
                // is not read here.
                if (ValidaDuplicazione(dbBusinessOrigine, dbBusinessDestinazione))
                {
                    BUS_LinkOggettiCategorie.DuplicaAssociazioniOggettoAziende(dbBusinessOrigine, dbBusinessDestinazione, codOggetto);
                    
                    return true;
                }
                else
                {
                    // Equal companies give false after ValidaDuplicazione has reported codErr39_L.
                    return false;
                }
            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, "Si è verificata la seguente eccezione nella routine di inserimento duplicato Associazione Categorie-Oggetti x Ditte:" + err.ToString(), enumTipoErrore.EccezioneGestita);
                return false;

            }
        }

        public static bool DuplicaAssociazioneTraAziende(string dbBusinessOrigine, string dbBusinessDestinazione)
        {
            string metodo = "DuplicaAssociazioneTraAziende";
            string chiamante = GetChiamante(NomeClasse, metodo);
            try
            {

                string codOggettoDaDuplicare = String.Empty;
                // The record layer returns a success flag and an object code through the out
                // parameter. A non-empty code is raised with codErr38_L, passing that code, and
                // turns the result into false; only success with an empty code returns true.
                if (DB.BUS_LinkOggettiCategorie.DuplicaAssociazioneTraAziende(dbBusinessOrigine, dbBusinessDestinazione, out codOggettoDaDuplicare))
                {
                    if (!codOggettoDaDuplicare.Equals(String.Empty))
                    {
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, enumErrori.codErr38_L, enumTipoErrore.EccezioneGestita, new string[] { codOggettoDaDuplicare });
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, "Si è verificata la seguente eccezione nella routine di elaborazione duplicazione impostazioni associazione con gestionale tra aziende:" + err.ToString(), enumTipoErrore.EccezioneGestita);
                return false;

            }
        }

        /// <summary>
        /// Convalida parametri di input
        /// </summary>
        /// <returns></returns>
        private static bool ValidaDuplicazione(string dbBusinessOrigine, string dbBusinessDestinazione)
        {
            string metodo = "ValidaDuplicazione";
            string chiamante = GetChiamante(NomeClasse, metodo);
            try
            {
                // Plain Equals is an ordinal, case-sensitive comparison, so "AZ1" and "az1" count
                // as different companies. A null origin makes Equals throw, and the catch turns
                // that into false.
                if (dbBusinessOrigine.Equals(dbBusinessDestinazione))
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, enumErrori.codErr39_L, enumTipoErrore.EccezioneStrutturata);
                    return false;
                }                
                return true;
            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, "Si è verificata la seguente eccezione nella routine di validazione duplicazione associazione categorie-oggetti tra aziende:" + err.ToString(), enumTipoErrore.EccezioneGestita);
                return false;

            }
        }

        public static bool DuplicaAssociazioneCategorieOggetto(int iCategoriaSel, string aziendaBus, string codiceOggetto, string serie, string registro, string strTipologiaOggetto, int iProgressivo, string tabellaGestionale, string serieSel, string registroSel, string sfiltroWhere, Nullable<int> wmt_Codice)
        {
            try
            {
                // The target series and register are validated with the sub-type check on. The
                // copy is refused when a header already exists for the same company, object,
                // sub-type, category, series, register and filter.
                if (!ValidateAssociazioneCategorie_OggettiGestionaleTipo(iCategoriaSel, aziendaBus, codiceOggetto, strTipologiaOggetto, serieSel, registroSel, sfiltroWhere, true, true, false))
                {
                    return false;
                }

                // Starts as the source progressive, but
                // CreazioneAssociazioneCategorie_OggettiGestionale overwrites it through its out
                // parameter with the new header's progressive.
                int newProgressivo = iProgressivo;

                // The copy is created with all three requested flags false, so automatic
                // archiving, automatic folders and barcode archiving are not taken from the
                // source. The folder flag can still be copied from an existing row with the same
                // key.
                if (!CreazioneAssociazioneCategorie_OggettiGestionale(aziendaBus, codiceOggetto, iCategoriaSel, strTipologiaOggetto, serieSel, registroSel, false, false, false, out newProgressivo, tabellaGestionale, sfiltroWhere, wmt_Codice))
                {
                    return false;
                }
                else
                {
                    //Crea anche nella tabella BUS_Link_CampiOggetto_CampiCategoria i record associati alla testata di origine

                    BUS_Link_CampiOggetto_CampiCategoria_Collection colCampi = BUS_Link_CampiOggetto_CampiCategoria.GetByTestata(aziendaBus, codiceOggetto, iCategoriaSel, iProgressivo, registro, serie);
                    // The source header's field links, found by its progressive, series and
                    // register, are re-created under the new progressive, series and register. The
                    // record query takes the register before the series. The first failed insert
                    // returns false, and the new header and any links already created remain.
                    if (colCampi != null)
                    {
                        foreach (BUS_Link_CampiOggetto_CampiCategoria record in colCampi)
                        {
                            if (!CreazioneAssociazioneCampiCategorie_CampiGestionale(aziendaBus, codiceOggetto, newProgressivo, iCategoriaSel, serieSel, registroSel, record.NomeCampoBus, Convert.ToInt32(record.CodiceCampoBed)))
                            {
                                return false;
                            }
                        }
                    }
                    return true;

                }
            }
            catch (Exception )
            {
                // Exceptions are swallowed without a report and give false.
                return false;
            }
        }


        public static bool CreazioneAssociazioneCampiCategorie_CampiGestionale(string codAzienda, string codOggetto, int progressivo, int codCategoria, string serie, string registro, string nomeCampoBusiness, int codCampoBusinessFile)
        {
            string metodo = "CreazioneAssociazioneCampiCategorie_CampiGestionale";
            string chiamante = GetChiamante(NomeClasse, metodo);

            try
            {

                // The link is inserted with the given keys. The return value of Insert is not
                // read, so only an exception makes the method return false.
                BUS_Link_CampiOggetto_CampiCategoria tabGestAss = new BUS_Link_CampiOggetto_CampiCategoria { AziendaBusiness = codAzienda, CodOggetto = codOggetto, ProgressivoTipo = progressivo, CodCategoria = codCategoria, Serie = serie, Registro = registro, NomeCampoBus = nomeCampoBusiness, CodiceCampoBed = codCampoBusinessFile };
                tabGestAss.Insert();

                return true;
            }

            catch (Exception err)
            {

                // The report names the program type from ClsFramework.TipoProgramma.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, "Si è verificata la seguente eccezione nella routine di creazione associazione campi del gestionale - campi " + ClsFramework.TipoProgramma + ":" + err.ToString(), enumTipoErrore.EccezioneGestita);
                return false;

            }

        }

        /// <summary>
        /// Controlla che la tipologia oggetto passata come parametro non sia già censita per l'oggetto e sulle tabelle BUS_LinkOggettiCategorie e BUS_LinkOggettiCampiCat
        /// </summary>
        /// <returns></returns>
        public static bool ValidateAssociazioneCategorie_OggettiGestionaleTipo(int codCategoria, string codAziendaBusiness, string codOggetto, string tipologiaOggetto, string serie, string registro, string FiltroWhere, bool bControllaTipoOggettoNonPresente, bool bValidaSingoleColonne, bool bChiamatoInternamenteAForm)
        {
            string metodo = "ValidateAssociazioneCategorie_OggettiGestionale";
            string chiamante = GetChiamante(NomeClasse, metodo);
            try
            {
                // Only bControllaTipoOggettoNonPresente changes the outcome; when it is false the
                // method returns true without querying. When it is true, any existing row for the
                // same key raises codErr40_L with the sub-type and gives false.
                if (bControllaTipoOggettoNonPresente)
                {
                    #region Controllo tipo oggetto non esistente
                    BUS_LinkOggettiCategorie_Collection listaCategorieOggetti = BUS_LinkOggettiCategorie.GetByTipo(codAziendaBusiness, codOggetto, tipologiaOggetto, codCategoria, serie, registro, FiltroWhere);
                    if (listaCategorieOggetti != null)
                    {
                        if (listaCategorieOggetti.Count > 0)
                        {
                            GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, enumErrori.codErr40_L, enumTipoErrore.EccezioneStrutturata, new string[] { tipologiaOggetto });
                            return false;
                        }
                    }
                    #endregion
                }
                return true;



            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, "Si è verificata la seguente eccezione nella routine di validazione salvataggio associazione categorie " + err.ToString(), enumTipoErrore.EccezioneGestita);
                return false;

            }
        }

        /// <summary>
        /// Trova il prossimo progressivo dell'oggetto sulla tabella BUS_Oggetti
        /// </summary>
        /// <param name="codAzienda"></param>
        /// <param name="codOggetto"></param>
        /// <returns></returns>
        public static bool TrovaNextProgressivo(string codAzienda, string codOggetto, out int progressivoRestituito)
        {
            string metodo = "TrovaNextProgressivo";
            string chiamante = GetChiamante(NomeClasse, metodo);
            int progressivo = -1;
            try
            {
                // The value from GetMax is used exactly as returned, with no increment here, and
                // -1 marks failure. A return of 7 gives progressivo 7 and true; a return of -1
                // gives codErr41_L, false and -1.
                int iType = BUS_Oggetti.GetMax(codAzienda, codOggetto);

                if (iType != -1)
                {
                    progressivo = iType;
                }
                else
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, enumErrori.codErr41_L, enumTipoErrore.EccezioneGestita);
                    progressivoRestituito = progressivo;
                    return false;
                }
                progressivoRestituito = progressivo;
                return true;
            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, "Si è verificata la seguente eccezione nella routine di ricerca progressivo oggetto:" + err.ToString(), enumTipoErrore.EccezioneGestita);
                progressivoRestituito = progressivo;
                return false;

            }
        }

        /// <summary>
        /// Crea le associazioni categorie-oggetto inserendo i dati nella tabella BUS_LinkOggettiCategorie e incrementando il totale della tipologia sul BUS_Oggetti
        /// </summary>
        /// <param name="codAzienda"></param>
        /// <param name="codOggetto"></param>
        /// <param name="codCategoria"></param>
        /// <param name="tipologiaOggetto"></param>
        /// <param name="serie"></param>
        /// <param name="registro"></param>
        /// <param name="bArchiviazioneAutomatica"></param>
        /// <param name="bFascicolazioneAutomatica"></param>
        /// <param name="bArchiviazioneTramiteBarcode"></param>
        /// <param name="progressivoReturned"></param>
        /// <param name="tabellaGestionale"></param>
        /// <param name="sfiltroWhere"></param>
        /// <returns></returns>
        public static bool CreazioneAssociazioneCategorie_OggettiGestionale(string codAzienda, string codOggetto, int codCategoria, string tipologiaOggetto, string serie, string registro, bool bArchiviazioneAutomatica, bool bFascicolazioneAutomatica, bool bArchiviazioneTramiteBarcode, out int progressivoReturned, string tabellaGestionale, string sfiltroWhere, Nullable<int> wmt_Codice)
        {
            string metodo = "CreazioneAssociazioneCategorie_OggettiGestionale";
            string chiamante = GetChiamante(NomeClasse, metodo);
            int progressivo = -1;
            bool bArchiviazioneAutoPermessa;
            bool bFascicolazioneAutoPermessa;
            bool bParamFAutomatici;
            bool bParamFAutomatici_Ammesso;
            bool bArchiviazioneConBarcodePermessa;
            try
            {
                // Loaded first because it supplies both the default management table and the
                // permission flags used below.
                ClsBusOggetti clsBusOggetti = ClsBusOggetti.GetByPK(codOggetto);
                // A blank table name, after Trim, is replaced by the object's own table. Without
                // an object definition the method stops with codErr42_L and progressive -1.
                if (tabellaGestionale.Trim().Equals(String.Empty))
                {
                    if (clsBusOggetti != null)
                    {
                        tabellaGestionale = clsBusOggetti.TabellaGestionale;
                    }
                    else
                    {
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, enumErrori.codErr42_L, enumTipoErrore.EccezioneStrutturata, new string[] { codOggetto });
                        progressivoReturned = progressivo;
                        return false;
                    }
                }

                // The progressive is obtained before the flags are resolved. Every later handled
                // failure returns it through progressivoReturned, while an unexpected exception in
                // the outer catch returns -1.
                if (!TrovaNextProgressivo(codAzienda, codOggetto, out progressivo))
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, enumErrori.codErr43_L, enumTipoErrore.EccezioneGestita, new string[] { codOggetto });
                    progressivoReturned = progressivo;
                    return false;
                }

                // A requested flag survives only when the object definition allows it: asking for
                // automatic archiving on an object whose AmmetteArchAuto is false gives false.
                if (bArchiviazioneAutomatica)
                {
                    bArchiviazioneAutoPermessa = (clsBusOggetti.AmmetteArchAuto) ? true : false;
                }
                else
                {
                    bArchiviazioneAutoPermessa = false;
                }

                // Looks for existing headers with the same company, object, sub-type, series and
                // register. An error in that lookup aborts creation before anything is inserted.
                if (!GestioneFlagFascicoloAutomatico(codAzienda, codOggetto, tipologiaOggetto, serie, registro, out bParamFAutomatici_Ammesso, out bParamFAutomatici))
                {
                    progressivoReturned = progressivo;
                    return false;
                }

                // When such a header exists, its folder flag is copied and the
                // bFascicolazioneAutomatica request is ignored. Only when none exists is the
                // request checked against AmmetteFascAuto, so an existing row with the flag on and
                // a request of false still gives true.
                if (bParamFAutomatici_Ammesso)
                {
                    bFascicolazioneAutoPermessa = bParamFAutomatici;
                }
                else
                {
                    if (bFascicolazioneAutomatica)
                    {
                        bFascicolazioneAutoPermessa = (clsBusOggetti.AmmetteFascAuto) ? true : false;
                    }
                    else
                    {
                        bFascicolazioneAutoPermessa = false;
                    }
                }

                // Same rule as automatic archiving: the flag is set only when requested and
                // allowed by AmmetteArchConBarcode.
                if (bArchiviazioneTramiteBarcode)
                {
                    bArchiviazioneConBarcodePermessa = (clsBusOggetti.AmmetteArchConBarcode) ? true : false;
                }
                else
                {
                    bArchiviazioneConBarcodePermessa = false;
                }

                try
                {
                    // The header is built with the resolved flags and progressive. ListaCorpo and
                    // the two extra flags keep their defaults.
                    ClsTestaAssociazioneCategoriaGestionale gestCat = new ClsTestaAssociazioneCategoriaGestionale(senderStatico)
                    {
                        _AziendaBusiness = codAzienda,
                        CodOggetto = codOggetto,
                        ProgressivoTipo = progressivo,
                        CodCategoria = codCategoria,
                        TipologiaOggetto = tipologiaOggetto,
                        Serie = serie,
                        ArchiviazioneAutomatica = bArchiviazioneAutoPermessa,
                        FascicoloAutomatico = bFascicolazioneAutoPermessa,
                        ArchiviazioneConBarcode = bArchiviazioneConBarcodePermessa,
                        TabellaGestionale = tabellaGestionale,
                        Registro = registro,
                        FiltroWhere = sfiltroWhere,
                        wmt_Codice = wmt_Codice
                    };
                    // Insert runs Valida and returns 0 when the record is too long. That path does
                    // not throw, so the result is checked here and the method returns false.
                    if (gestCat.Insert() == 0)
                    {
                        progressivoReturned = progressivo;
                        return false;
                    }
                }

                catch (Exception err)
                {

                    // An exception from the insert is reported with codErr44_L carrying the
                    // exception text, separately from the outer catch's generic report.
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, enumErrori.codErr44_L, enumTipoErrore.EccezioneGestita, new string[] { err.ToString() });
                    progressivoReturned = progressivo;
                    return false;

                }

                // After a successful insert, the same flags are switched off on the other
                // categories' rows with the same key, so that the new header is left holding
                // automatic or barcode archiving. The results of these calls are not checked.
                if (bArchiviazioneAutoPermessa)
                {
                    GestioneUnivocitaArchiviazioneAutomatica(codAzienda, codOggetto, tipologiaOggetto, codCategoria, serie, registro);
                }

                if (bArchiviazioneConBarcodePermessa)
                {
                    GestioneUnivocitaArchiviazioneTramiteBarcode(codAzienda, codOggetto, tipologiaOggetto, codCategoria, serie, registro);
                }

                progressivoReturned = progressivo;
                return true;
            }

            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, "Si è verificata la seguente eccezione nella routine di creazione associazione oggetti del gestionale - categorie " + ClsFramework.TitoloProgramma + ":" + err.ToString(), enumTipoErrore.EccezioneGestita);
                progressivoReturned = -1;
                return false;

            }
        }

        /// <summary>
        /// Gestisce la condizione di un oggetto sia associato a una sola categoria per quanto riguarda l'archiviazione tramite barcode
        /// </summary>
        /// <param name="codOggetto"></param>
        /// <param name="serie"></param>
        /// <param name="registro"></param>
        /// <param name="codCategoria"></param>
        /// <param name="codAzienda"></param>
        /// <param name="tipologiaOggetto"></param>
        /// <returns></returns>
        public static bool GestioneUnivocitaArchiviazioneTramiteBarcode(string codAzienda, string codOggetto, string tipologiaOggetto, int codCategoria, string serie, string registro)
        {
            string metodo = "GestioneUnivocitaArchiviazioneTramiteBarcode";
            string chiamante = GetChiamante(NomeClasse, metodo);
            try
            {
                // Each row of another category with the same key has barcode archiving cleared and
                // is updated; the update results are not checked.
                TestaAssociazioneCategoriaGestionale_Collection colGestCat = GetByDiversoDaCategoria(codAzienda, codOggetto, tipologiaOggetto, serie, registro, codCategoria);
                foreach (ClsTestaAssociazioneCategoriaGestionale gestCat in colGestCat)
                {
                    gestCat.ArchiviazioneConBarcode = false;
                    gestCat.Update();
                }
                return true;
            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, "Si è verificata la seguente eccezione nella routine di Gestione Univocita Archiviazione Tramite Barcode:" + err.ToString(), enumTipoErrore.EccezioneGestita);
                return false;

            }
        }

        /// <summary>
        /// Gestisce la condizione di un oggetto sia associato a una sola categoria per quanto riguarda l'archiviazione automatica
        /// </summary>
        /// <param name="codOggetto"></param>
        /// <param name="serie"></param>
        /// <param name="registro"></param>
        /// <param name="codCategoria"></param>
        /// <param name="codAzienda"></param>
        /// <param name="tipologiaOggetto"></param>
        /// <returns></returns>
        public static bool GestioneUnivocitaArchiviazioneAutomatica(string codAzienda, string codOggetto, string tipologiaOggetto, int codCategoria, string serie, string registro)
        {
            string metodo = "GestioneUnivocitaArchiviazioneAutomatica";
            string chiamante = GetChiamante(NomeClasse, metodo);
            try
            {
                // Same as the barcode variant, but for automatic archiving. A null or empty result
                // leaves nothing to update, and true is returned.
                TestaAssociazioneCategoriaGestionale_Collection colGestCat = GetByDiversoDaCategoria(codAzienda, codOggetto, tipologiaOggetto, serie, registro, codCategoria);
                if (colGestCat != null && colGestCat.Count > 0)
                {
                    foreach (ClsTestaAssociazioneCategoriaGestionale gestCat in colGestCat)
                    {
                        gestCat.ArchiviazioneAutomatica = false;
                        gestCat.Update();
                    }
                }
                return true;
            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, "Si è verificata la seguente eccezione nella routine di gestione univocità archiviazione automatica in update del record:" + err.ToString(), enumTipoErrore.EccezioneGestita);
                return false;

            }
        }
        #region GestioneFlagFascicoloAutomatico
        /// <summary>
        /// Determina se l'associazione prevede la valorizzazione automatica del campo FascicoloAutomatico
        /// </summary>
        /// <param name="azienda">Codice azienda (Business File)</param>
        /// <param name="oggetto">Codice Tipo Oggetto (di Business File)</param>
        /// <param name="tipologiaOggetto">Sigla Tipologia Oggetto (di Business File)</param>
        /// <param name="serie">Serie documento</param>
        /// <param name="registro">Registro documento</param>
        /// <param name="bImpostabile">true se bisogna valorizzare automaticamente il campo FascicoloAutomatico</param>
        /// <param name="valoreFlagFascicolo_Riga">valore del flag prelevato dalla riga di configurazione</param>
        /// <returns></returns>
        public static bool GestioneFlagFascicoloAutomatico(string azienda, string oggetto, string tipologiaOggetto, string serie, string registro, out bool bImpostabile, out bool valoreFlagFascicolo_Riga)
        {
            string metodo = "GestioneFlagFascicoloAutomatico";
            string chiamante = GetChiamante(NomeClasse, metodo);
            try
            {
                // Both outputs are cleared first, so they are defined on every path. With matching
                // rows, bImpostabile is true and the flag comes from the first row, in the order
                // GetBy returns them. A null result from GetBy makes Count throw, which ends in
                // the catch with false.
                valoreFlagFascicolo_Riga = false;
                bImpostabile = false;
                TestaAssociazioneCategoriaGestionale_Collection colGestCat = GetBy(azienda, oggetto, tipologiaOggetto, serie, registro);
                if (colGestCat.Count == 0)
                {
                    bImpostabile = false;
                }
                else
                {
                    bImpostabile = true;
                    valoreFlagFascicolo_Riga = colGestCat[0].FascicoloAutomatico;
                }
                return true;

            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, "Si è verificata la seguente eccezione nella routine di gestione flag fascicolo automatico:" + err.ToString(), enumTipoErrore.EccezioneGestita);
                valoreFlagFascicolo_Riga = false;
                bImpostabile = false;
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Estrae la tabella gestionale perchè sia possibilè prelevare le colonne ad essa collegate
        /// </summary>
        /// <param name="azienda"></param>
        /// <param name="oggetto"></param>
        /// <param name="progressivoTipo"></param>
        /// <param name="codCategoria"></param>
        /// <param name="serie"></param>
        /// <param name="registro"></param>
        /// <param name="FiltroWhere"></param>
        /// <param name="bVisMsgTabNonTrovata"></param>
        /// <param name="bTabellaTrovata"></param>
        /// <param name="tabellaGestionale"></param>
        /// <returns></returns>
        public static bool GetTabellaGestionalePerRecuperoDatiTipo(string azienda, string oggetto, int progressivoTipo, int codCategoria, string serie, string registro, string FiltroWhere, bool bVisMsgTabNonTrovata, out bool bTabellaTrovata, out string tabellaGestionale)
        {
            string metodo = "GetTabellaGestionalePerRecuperoDati";
            string chiamante = GetChiamante(NomeClasse, metodo);
            // The table name found is returned to the caller.
            tabellaGestionale = string.Empty;
            bTabellaTrovata = false;
            try
            {

                // The int progressivoTipo is passed to GetByProgressivo, so it is compared as the
                // progressive number.
                TestaAssociazioneCategoriaGestionale_Collection colGestCat = GetByProgressivo(azienda, oggetto, progressivoTipo, codCategoria, serie, registro, FiltroWhere);
                // No header for the progressive gives false. codErr45_L is raised only when
                // bVisMsgTabNonTrovata is set; clearing it suppresses the message but not the
                // false result.
                if (colGestCat.Count == 0)
                {
                    if (bVisMsgTabNonTrovata)
                    {
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, enumErrori.codErr45_L, enumTipoErrore.EccezioneStrutturata, new string[] { oggetto, azienda, codCategoria.ToString(), serie, registro });
                    }
                    return false;
                }
                // The first matching header supplies the table. If that table has no columns in
                // the company database, the name is cleared again and the method gives false,
                // raising codErr46_L only when messages are on.
                tabellaGestionale = colGestCat[0].TabellaGestionale;
                if (!VerificaEsistenzaTabellaInDbBusiness(azienda, tabellaGestionale))
                {
                    if (bVisMsgTabNonTrovata)
                    {
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, enumErrori.codErr46_L, enumTipoErrore.EccezioneStrutturata, new string[] { tabellaGestionale, oggetto, azienda, codCategoria.ToString(), serie, registro });
                    }
                    tabellaGestionale = string.Empty;
                    return false;
                }
                bTabellaTrovata = true;
                return true;

            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, "Si è verificata la seguente eccezione nella routine di ricerca tabella gestionale per recupero dati:" + err.ToString(), enumTipoErrore.EccezioneGestita);
                // On an exception the outputs keep their cleared values: an empty table name and
                // false.
                return false;

            }
        }

        /// <summary>
        /// ritorna true se la tabella passata come parametro esiste nel DB del gestionale 
        /// </summary>
        /// <param name="tabellaGestionale"></param>
        /// <returns></returns>
        private static bool VerificaEsistenzaTabellaInDbBusiness(string aziendaBus, string tabellaGestionale)
        {
            // A table counts as existing when its column list is non-empty. There is no try here,
            // so an exception from the column listing goes to the caller's own catch.
            ClsFiltro cl = new ClsFiltro();
            ClsFiltro.clsFiltro_Collection lstCampi = cl.GetAllCololumns(aziendaBus, tabellaGestionale);
            if (lstCampi.Count == 0)
            {
                return false;
            }
            else return true;
        }

        /// <summary>
        /// verifica se la gestione dell archiviazione auto è ammessa sulla tabella BUS_Oggetti per la tipologia in esame
        /// </summary>
        /// <param name="codOggetto"></param>
        /// <returns></returns>
        public static bool IsGestioneArchiviazioneAutomaticaAmmessa(string codOggetto)
        {
            string metodo = "GestioneUnivocitaArchiviazioneAutomatica";
            string chiamante = GetChiamante(NomeClasse, metodo);
            try
            {
                // The permission text must equal "S" exactly; "s", "N" or any other value gives
                // false. A missing object is reported with codErr47_L and also gives false, so
                // false alone does not tell the two cases apart.
                BUS_Oggetti objBusOggetti = BUS_Oggetti.GetByPk(codOggetto);
                if (objBusOggetti != null)
                {
                    if (objBusOggetti.AmmetteArchAuto.Equals("S"))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, enumErrori.codErr47_L, enumTipoErrore.EccezioneStrutturata, new string[] { codOggetto });
                    return false;
                }

            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, "Si è verificata la seguente eccezione nella routine di verifica gestione archiviazione automatica ammessa: " + err.ToString(), enumTipoErrore.EccezioneGestita);
                return false;

            }
        }

        /// <summary>
        /// verifica se la gestione dell archiviazione tramite barcode è ammessa sulla tabella BUS_Oggetti per la tipologia in esame
        /// </summary>
        /// <param name="codOggetto"></param>
        /// <returns></returns>
        public static bool IsGestioneArchiviazioneTramiteBarcodeAmmessa(string codOggetto)
        {
            string metodo = "IsGestioneArchiviazioneTramiteBarcodeAmmessa";
            string chiamante = GetChiamante(NomeClasse, metodo);
            try
            {
                // Same lookup as the automatic archiving check, reading AmmetteArchConBarcode
                // instead; only "S" gives true.
                BUS_Oggetti objBusOggetti = BUS_Oggetti.GetByPk(codOggetto);
                if (objBusOggetti != null)
                {
                    if (objBusOggetti.AmmetteArchConBarcode.Equals("S"))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, enumErrori.codErr47_L, enumTipoErrore.EccezioneStrutturata, new string[] { codOggetto });
                    return false;
                }

            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, "Si è verificata la seguente eccezione nella routine di verifica gestione archiviazione tramite barcode ammessa: " + err.ToString(), enumTipoErrore.EccezioneGestita);
                return false;

            }
        }

        /// <summary>
        /// verifica se la gestione del fascicolo automatico è ammessa sulla tabella BUS_Oggetti per la tipologia in esame
        /// </summary>
        /// <param name="codOggetto"></param>
        /// <returns></returns>
        public static bool IsGestioneFascicoloAutomaticoAmmesso(string codOggetto)
        {
            string metodo = "IsGestioneFascicoloAutomaticoAmmesso";
            string chiamante = GetChiamante(NomeClasse, metodo);
            try
            {
                // Same lookup again, reading AmmetteFascAuto; only "S" gives true, and a missing
                // object raises codErr47_L.
                BUS_Oggetti objBusOggetti = BUS_Oggetti.GetByPk(codOggetto);
                if (objBusOggetti != null)
                {
                    if (objBusOggetti.AmmetteFascAuto.Equals("S"))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, enumErrori.codErr47_L, enumTipoErrore.EccezioneStrutturata, new string[] { codOggetto });
                    return false;
                }

            }
            catch (Exception err)
            {

                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, "Si è verificata la seguente eccezione nella routine di verifica gestione fascicolo automatico ammessa: " + err.ToString(), enumTipoErrore.EccezioneGestita);
                return false;

            }
        }
        #endregion
    }
}
