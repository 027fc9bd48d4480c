/*
 * Holds the settings that link an object type to a category, and decides through static lookups
 * whether an object can be filed automatically. FascicolazioneAutomaticaPossibile queries the link
 * table up to four times, going from the exact series and register down to wildcard rows. It hands
 * each row that has automatic filing enabled to SetValue. SetValue accepts a row when the row has
 * no filter, or when FascicolazioneAutomaticaPossibileVerificaWhere reports that the caller's key
 * values satisfy the filter. It then copies the row's settings into the caller's out parameters,
 * and the first accepted row ends the search.
 */
using System;
using System.Collections.Generic;

namespace GestoreFramework
{
    /// <summary>
    /// The instance properties only hold values and do no checking. The filing decision is made by
    /// the static methods, which read rows from the DB layer rather than these properties.
    /// </summary>
    public class ClsBUSLinkOggettiCategorie : Cls_Base
    {
        /// <summary>
        /// GetChiamante combines this name with each method name to label where logged errors come
        /// from.
        /// </summary>
        private const string NomeClasse = "ClsBUSLinkOggettiCategorie";

        #region Attributi Statici

        /// <summary>
        /// Variabile contenente il sender.
        /// </summary>
        public static object senderStatico;

        #endregion

        string _AziendaBusiness;
        string _CodOggetto;
        Nullable<int> _ProgressivoTipo;
        Nullable<int> _CodCategoria; //nel caso dell'archiviazione rappresenta CodProcedimento
        string _TipologiaOggetto;
        bool _ArchiviazioneAutomatica;
        string _Serie;
        bool _FascicoloAutomatico;
        string _TabellaGestionale;
        bool _ArchiviazioneConBarcode;

        string _Registro;
        string _FiltroWhere;
        Nullable<int> _wmt_Codice;
        bool _IsNew;

        public ClsBUSLinkOggettiCategorie()
            : base() { }

        public ClsBUSLinkOggettiCategorie(object sender)
            : base(sender) { }

        public string AziendaBusiness
        {
            get { return _AziendaBusiness; }
            set { _AziendaBusiness = value; }
        }

        public string CodOggetto
        {
            get { return _CodOggetto; }
            set { _CodOggetto = value; }
        }

        public Nullable<int> ProgressivoTipo
        {
            get { return _ProgressivoTipo; }
            set { _ProgressivoTipo = value; }
        }

        public Nullable<int> CodCategoria
        {
            get { return _CodCategoria; }
            set { _CodCategoria = value; }
        }

        public string TipologiaOggetto
        {
            get { return _TipologiaOggetto; }
            set { _TipologiaOggetto = value; }
        }

        public bool ArchiviazioneAutomatica
        {
            get { return _ArchiviazioneAutomatica; }
            set { _ArchiviazioneAutomatica = value; }
        }

        public string Serie
        {
            get { return _Serie; }
            set { _Serie = value; }
        }

        public bool FascicoloAutomatico
        {
            get { return _FascicoloAutomatico; }
            set { _FascicoloAutomatico = value; }
        }

        public string TabellaGestionale
        {
            get { return _TabellaGestionale; }
            set { _TabellaGestionale = value; }
        }

        public bool ArchiviazioneConBarcode
        {
            get { return _ArchiviazioneConBarcode; }
            set { _ArchiviazioneConBarcode = value; }
        }

        #region IPROT

        public string Registro
        {
            get { return _Registro; }
            set { _Registro = value; }
        }

        #endregion IPROT

        public string FiltroWhere
        {
            get { return _FiltroWhere; }
            set { _FiltroWhere = value; }
        }


        public Nullable<int> wmt_Codice
        {
            get { return _wmt_Codice; }
            set { _wmt_Codice = value; }
        }

        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }


        //ritorna se il bLinkOggettiCategorie verifica il filtro where e impostato per il fascicolazione automatica
        public static bool FascicolazioneAutomaticaPossibileVerificaWhere(string AziendaBusiness, Dictionary<string, string> ListCampiValoreChiave, string TabellaGestionale, string FiltroWhere, out string sErrore)
        {
            string nomeMetodo = "FascicolazioneAutomaticaPossibileVerificaWhere";
            string chiamante = GetChiamante(ClsBUSLinkOggettiCategorie.NomeClasse, nomeMetodo);

            // Cleared first so that a completed check always leaves an empty message; only the
            // catch below fills it.
            sErrore = "";
            try
            {
                // Passes the key/value pairs, the table name and the filter text to the DB layer
                // and returns its answer unchanged.
                return DB.BUS_LinkOggettiCategorie.
                     GetChekVerificaWhereFascicoloAutomatico(ListCampiValoreChiave, TabellaGestionale, FiltroWhere, AziendaBusiness);
            }
            catch (Exception err)
            {
                // A false result therefore means either that the filter was not met or that the
                // check failed; sErrore is non-empty only in the second case. The inner
                // exception's text is used when there is one, otherwise the full exception text.
                sErrore = err.InnerException != null ? err.InnerException.ToString() : err.ToString();
                return false;
            }
        }

        //ritorna se il bLinkOggettiCategorie verifica il filtro where e impostato per il fascicolazione automatica
        public static bool FascicolazioneAutomaticaPossibile(string par_aziendaBusiness,
                                                             string par_CodOggetto, string par_tipologiaOggetto,
                                                             string par_serie, string par_registro,
                                                             Dictionary<string, string> ListCampiValoreChiave,
                                                             out int idwmt_Codice, out string TabellaGestionale, out string FiltroWhere,
                                                             out bool bFascicoliAutomaticiContabilizzazione)
        {
            string nomeMetodo = "FascicolazioneAutomaticaPossibile";
            string chiamante = GetChiamante(ClsBUSLinkOggettiCategorie.NomeClasse, nomeMetodo);

            // The out parameters get neutral values before anything else runs. A false result,
            // from no matching row or from an error, therefore leaves 0, empty strings and false.
            idwmt_Codice = 0;
            TabellaGestionale = string.Empty;
            FiltroWhere = string.Empty;
            bFascicoliAutomaticiContabilizzazione = false;
            try
            {
                string errore = string.Empty;
                DB.BUS_LinkOggettiCategorie_Collection lst = new DB.BUS_LinkOggettiCategorie_Collection();
                //cerco per codiceoggetto-serie-registro
                string sErrore = "";
                // The four passes run from most to least specific, and the method returns on the
                // first accepted row. A row for the exact series and register therefore takes
                // precedence over a wildcard row for the same object.
                if (DB.BUS_LinkOggettiCategorie.GetFascicoloAutomatico(par_aziendaBusiness, par_CodOggetto, par_tipologiaOggetto, par_serie, par_registro, out lst))
                {
                    foreach (DB.BUS_LinkOggettiCategorie item in lst)
                    {
                        if (item.FascicoloAutomatico == "S")//se non è attivo la fascicolazione automatica per questa categoria non faccio nulla
                        {
                            // A row whose filter is not met is skipped and the loop moves on to
                            // the next row of the same pass, instead of stopping the search.
                            if (SetValue(par_aziendaBusiness, ListCampiValoreChiave, ref idwmt_Codice, ref TabellaGestionale, ref FiltroWhere, ref  bFascicoliAutomaticiContabilizzazione, ref sErrore, item))
                            {

                                return true;
                            }
                        }
                    }
                }
                // Each pass starts from a fresh collection. If GetFascicoloAutomatico returns
                // false, that pass is skipped and the next, more general one is tried.
                lst = new DB.BUS_LinkOggettiCategorie_Collection();
                //cerco per codiceoggetto-serie
                if (DB.BUS_LinkOggettiCategorie.GetFascicoloAutomatico(par_aziendaBusiness, par_CodOggetto, par_tipologiaOggetto, par_serie, "*", out lst))
                {
                    foreach (DB.BUS_LinkOggettiCategorie item in lst)
                    {
                        if (item.FascicoloAutomatico == "S")//se non è attivo la fascicolazione automatica per questa categoria non faccio nulla
                        {
                            if (SetValue(par_aziendaBusiness, ListCampiValoreChiave, ref idwmt_Codice, ref TabellaGestionale, ref FiltroWhere, ref  bFascicoliAutomaticiContabilizzazione, ref sErrore, item))
                            {
                                return true;
                            }
                        }
                    }
                }

                lst = new DB.BUS_LinkOggettiCategorie_Collection();
                //cerco per codiceoggetto-registro
                if (DB.BUS_LinkOggettiCategorie.GetFascicoloAutomatico(par_aziendaBusiness, par_CodOggetto, par_tipologiaOggetto, "*", par_registro, out lst))
                {
                    foreach (DB.BUS_LinkOggettiCategorie item in lst)
                    {
                        if (item.FascicoloAutomatico == "S")//se non è attivo la fascicolazione automatica per questa categoria non faccio nulla
                        {
                            if (SetValue(par_aziendaBusiness, ListCampiValoreChiave, ref idwmt_Codice, ref TabellaGestionale, ref FiltroWhere, ref  bFascicoliAutomaticiContabilizzazione, ref sErrore, item))
                            {
                                return true;
                            }
                        }
                    }
                }

                lst = new DB.BUS_LinkOggettiCategorie_Collection();
                //cerco per codiceoggetto (qualsiasi serie e registro)
                if (DB.BUS_LinkOggettiCategorie.GetFascicoloAutomatico(par_aziendaBusiness, par_CodOggetto, par_tipologiaOggetto, "*", "*", out lst))
                {
                    foreach (DB.BUS_LinkOggettiCategorie item in lst)
                    {
                        if (item.FascicoloAutomatico == "S")//se non è attivo la fascicolazione automatica per questa categoria non faccio nulla
                        {
                            if (SetValue(par_aziendaBusiness, ListCampiValoreChiave, ref idwmt_Codice, ref TabellaGestionale, ref FiltroWhere, ref  bFascicoliAutomaticiContabilizzazione, ref sErrore, item))
                            {
                                return true;
                            }
                        }
                    }
                }
                // Reached only when none of the four passes produced an accepted row.
                return false;
            }
            catch (Exception err)
            {
                // The static sender is used because there is no instance here; the out parameters
                // keep the defaults set above.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
        }

        private static bool SetValue(string AziendaBus, Dictionary<string, string> ListCampiValoreChiave, ref int idwmt_Codice, ref string TabellaGestionale, ref string FiltroWhere, ref bool bFascicoliAutomaticiContabilizzazione, ref string errore, DB.BUS_LinkOggettiCategorie item)
        {
            bool bLink = false;
            // A filter that is blank after trimming accepts the row without any DB check; for
            // example "  " counts as blank. A non-blank filter is checked against the caller's key
            // values. A null FiltroWhere throws here, and the caller's catch logs it and returns
            // false.
            if (item.FiltroWhere.Trim() != string.Empty)
            {
                // errore receives the failure text, if any, produced by the check.
                if (FascicolazioneAutomaticaPossibileVerificaWhere(AziendaBus, ListCampiValoreChiave, item.TabellaGestionale, item.FiltroWhere, out errore))
                {
                    bLink = true;
                }
            }
            else
                bLink = true;

            if (bLink)
            {
                ClsSecurity c_sec = new ClsSecurity(null);
                // Only this module check decides whether wmt_Codice is handed back. When the
                // computer is not enabled for the module, or the row has no wmt_Codice,
                // idwmt_Codice keeps the value it came in with (0 from
                // FascicolazioneAutomaticaPossibile).
                if (c_sec.IsComputerAbilitatoModulo(Utility.ClsStrutture.enumModuli.BF09_WORKFLOW_DOCUMENTALE))//idmodule==9 is FlowManager
                {
                    //per fascicolazione manuale ricerco il wmt_Codice
                    //wmt_Codice è sottoposto al controlo del computer type
                    if (item.wmt_Codice.HasValue)
                        idwmt_Codice = item.wmt_Codice.Value;
                }

                #region rigo aggiunto per funzionamento contabilizzazione che prendeva il link 25/04/2017
                // These three values are copied for every accepted row, whatever the result of the
                // module check above.
                FiltroWhere = item.FiltroWhere.Trim();
                // Only "S" maps to true; "N", null or any other text gives false.
                bFascicoliAutomaticiContabilizzazione = item.FascicoliAutomaticiContabilizzazione == "S" ? true : false;
                TabellaGestionale = item.TabellaGestionale;
                #endregion
            }
            // On false, every ref parameter is left as it was except errore.
            return bLink;
        }

        [Serializable]
        public class ClsBUSLinkOggettiCategorie_Collection : List<ClsBUSLinkOggettiCategorie>
        {
            /// <summary>
            /// Separate from Count. Count is the number of items held in this list, while this
            /// field holds a total set by whoever fills the list, and it stays 0 until then.
            /// </summary>
            private int _totaleRighePerPaginazione = 0;

            public int TotaleRighePerPaginazione
            {
                get { return _totaleRighePerPaginazione; }
                set { _totaleRighePerPaginazione = value; }
            }
        }
    }
}
