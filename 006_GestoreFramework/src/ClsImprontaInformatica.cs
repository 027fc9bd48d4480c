/*
 * Wraps AS_ImprontaInf_TipiDocumento data-layer rows as objects carrying a code, a description and
 * an XML tag value, and offers two queries that return them as a collection. Both queries read
 * data-layer rows, convert each through the private GetByDB and add it to a new
 * ClsASImprontaInfTipiDocumento_Collection. The static query filters by fiscal year, company code
 * and an anagraphic code passed in by the caller. In either query, an exception is logged as fatal
 * and the result is null.
 */
using System;
using DB;
using Utility;


namespace GestoreFramework
{
    public class ClsASImprontaInfTipiDocumento : Cls_Base
    {
        #region Const e Var
        private const string NomeClasse = "ClsASImprontaInfTipiDocumento";
        /// <summary>
        /// Static methods pass this to the error logger in place of an instance sender. It is
        /// public and shared by all instances, and it is null until some caller assigns it.
        /// </summary>
        public static object senderStatico;
        #endregion

        #region  COSTRUTTORI
        public ClsASImprontaInfTipiDocumento()
        {
        }

        public ClsASImprontaInfTipiDocumento(object senderPerGestore) : base(senderPerGestore)
        {
        }
        #endregion

        #region PROPRIETA'
        /// <summary>
        /// Nullable, so an instance can hold no code at all.
        /// </summary>
        private short? _codice;

        private string _descrizione;

        private string _valoreTagXml;

        /// <summary>
        /// GetByDB does not fill this field, so objects built by the queries here keep 0 until a
        /// caller sets it.
        /// </summary>
        private int _numDocAssociati;

        public short? Codice
        {
            get
            {
                return this._codice;
            }

            set
            {
                this._codice = value;
            }
        }

        public string Descrizione
        {
            get
            {
                return this._descrizione;
            }

            set
            {
                this._descrizione = value;
            }
        }

        public string ValoreTagXml
        {
            get
            {
                return this._valoreTagXml;
            }

            set
            {
                this._valoreTagXml = value;
            }
        }

        public int NumDocAssociati { get => _numDocAssociati; set => _numDocAssociati = value; }
        #endregion

        #region METODI
        /// <summary>
        /// This is an instance method, so errors are logged with this object's senderPerGestore.
        /// The data-layer result is enumerated without a null test, and any exception during the
        /// loop ends in the catch with a null return.
        /// </summary>
        public ClsASImprontaInfTipiDocumento_Collection GetAllCollection()
        {
            String NomeMetodo = "GetAllCollection";
            String NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                AS_ImprontaInf_TipiDocumento_Collection impronteInf_db_col = AS_ImprontaInf_TipiDocumento.GetAllCollection();
                ClsASImprontaInfTipiDocumento_Collection imptonteInf_cla_col = new ClsASImprontaInfTipiDocumento_Collection();

                foreach (AS_ImprontaInf_TipiDocumento rec in impronteInf_db_col)
                {
                    imptonteInf_cla_col.Add(GetByDB(rec));
                }

                return imptonteInf_cla_col;
            }
            catch (System.Exception e)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzione, e.ToString(), ClsStrutture.enumTipoErrore.err_Fatale);

                return null;
            }
        }

        private static ClsASImprontaInfTipiDocumento GetByDB(AS_ImprontaInf_TipiDocumento obj_db)
        {
            // Writes the private fields directly, so no property setter runs. NumDocAssociati is
            // not copied.
            ClsASImprontaInfTipiDocumento obj_cla = new ClsASImprontaInfTipiDocumento
            {
                _codice = obj_db.Codice,
                _descrizione = obj_db.Descrizione,
                _valoreTagXml = obj_db.ValoreTagXml
            };

            return obj_cla;
        }


        /// <summary>
        /// Preso un anno fiscale selezionato e il codice dell'acaneda della ditta utente, restituisce l'elenco dei tipi doc per il quale
        /// è possibile associare una serie al fine di generare l'impronta informatica per quel tipo doc.
        /// </summary>
        /// <param name="annoFiscale"></param>
        /// <param name="codiceDitta"></param>
        /// <param name="codAnagrafeDittaImprInf"></param>
        public static ClsASImprontaInfTipiDocumento_Collection GetListaTipiDocImprontaInfPerGenerazImprontaInformatica(int annoFiscale, string codiceDitta, string codAnagrafeDittaImprInf)
        {
            String NomeMetodo = "GetListaTipiDocImprontaInfPerGenerazImprontaInformatica";
            String NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                AS_ImprontaInf_TipiDocumento_Collection impronteInf_db_col = AS_ImprontaInf_TipiDocumento.GetListaTipiDocImprontaInfPerGenerazImprontaInformatica(annoFiscale, codiceDitta, codAnagrafeDittaImprInf);
                ClsASImprontaInfTipiDocumento_Collection imptonteInf_cla_col = new ClsASImprontaInfTipiDocumento_Collection();
                // A null result from the data layer yields an empty collection. A null return from
                // this method therefore means only that an exception was logged.
                if (impronteInf_db_col != null)
                {
                    foreach (AS_ImprontaInf_TipiDocumento rec in impronteInf_db_col)
                    {
                        imptonteInf_cla_col.Add(GetByDB(rec));
                    }
                }
                return imptonteInf_cla_col;
            }
            catch (System.Exception e)
            {
                // Logs with the shared senderStatico, which stays null unless some caller has set
                // it.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeFunzione, e.ToString(), ClsStrutture.enumTipoErrore.err_Fatale);

                return null;
            }
        }
        #endregion
    }

    /// <summary>
    /// Collection di oggetti di tipo ClsASImprontaInfTipiDocumento
    /// </summary>
    [System.Serializable]
    public class ClsASImprontaInfTipiDocumento_Collection : System.Collections.Generic.List<ClsASImprontaInfTipiDocumento>
    {
        #region COSTRUTTORI - const
        public ClsASImprontaInfTipiDocumento_Collection()
        { }

        /// <summary>
        /// This counter is separate from the list's Count and starts at 0. Neither query sets it.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
        #endregion
    }
}
