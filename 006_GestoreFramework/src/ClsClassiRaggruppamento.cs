/*
 * Wraps the grouping-class records from the DB layer as objects with a code and a description, and
 * adds a generic list type for them. Static lookups (`GetByPk`, `GetByDescrizione`,
 * `GetAllCollection`) pass each DB record through `GetDB` to build an instance. Instance writes
 * (`Insert`, `Update`, `Delete`) go the other way: `ValorizzaRecordFormatoFoglioByDB` builds a
 * fresh DB record from the current properties. Every method except `IsInCategoria` catches its own
 * exceptions, reports them through `GeneraErrore`, and returns `false`, `null` or `0`.
 */
using System;
using System.Collections.Generic;


namespace GestoreFramework
{
    /// <summary>
    /// Summary description for ClsClassiRaggruppamento
    /// </summary>
    public class ClsClassiRaggruppamento : Cls_Base
    {
        #region Variabili di classe

        /// <summary>
        /// Combined with each method's name by `GetChiamante` to build the caller label sent with
        /// every error report.
        /// </summary>
        private const string NomeClasse = "ClsClassiRaggruppamento";

        /// <summary>
        /// Static, so one value is shared by all instances; the static methods report errors
        /// against it. Setting it from any caller changes the sender for all later static error
        /// reports.
        /// </summary>
        public static object senderStatico;

        #endregion

        #region Proprieta

        private string _Codice;
        public string Codice
        {
            get { return _Codice; }
            set { _Codice = value; }
        }

        private string _Descrizione;
        public string Descrizione
        {
            get { return _Descrizione; }
            set { _Descrizione = value; }
        }

        #endregion

        #region Costruttore

        public ClsClassiRaggruppamento()
        { }

        public ClsClassiRaggruppamento(object sender) : base(sender)
        {

        }

        #endregion

        #region Metodi

        /// <summary>
        /// True when the category lookup by `Codice` returns a non-null result. There is no
        /// try/catch here, so exceptions from the lookup reach the caller.
        /// </summary>
        public bool IsInCategoria()
        {
            if (DB.AS_Categorie.GetByCodClasseRaggruppamento(Codice) != null)
                return true;

            return false;
        }

        /// <summary>
        /// The return value only tells whether the query ran without throwing. The result comes
        /// back through the ref parameter: `null` when the collection is null or empty, otherwise
        /// the first row converted by `GetDB`. For example, with two rows matching, only the first
        /// is returned.
        /// </summary>
        public static bool GetByDescrizione(string Descrizione, ref ClsClassiRaggruppamento classeRaggruppamento)
        {
            string metodo = "GetByDescrizione";
            string chiamante = GetChiamante(NomeClasse, metodo);

            try
            {

                DB.AS_ClassiRaggruppamento_Collection classiRaggruppamenti = DB.AS_ClassiRaggruppamento.GetByDescrizione(Descrizione);

                // This reset happens after the query. A successful call with no match always
                // leaves `null`, but an exception thrown by the query leaves the caller's object
                // unchanged while the method returns `false`.
                classeRaggruppamento = null;

                if (classiRaggruppamenti != null)
                {
                    if (classiRaggruppamenti.Count > 0)
                        classeRaggruppamento = GetDB(classiRaggruppamenti[0]);
                }
                else
                {
                    classeRaggruppamento = null;
                }

                return true;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);

                return false;
            }

        }

        /// <summary>
        /// Returns `null` both when no record has that key and when the lookup throws, so a `null`
        /// result alone does not separate the two cases.
        /// </summary>
        public static ClsClassiRaggruppamento GetByPk(object codice)
        {
            string metodo = "GetByPK";
            string chiamante = GetChiamante(NomeClasse, metodo);

            try
            {
                DB.AS_ClassiRaggruppamento classeRaggruppmento =
                    DB.AS_ClassiRaggruppamento.GetByPk(codice);

                if (classeRaggruppmento != null)
                {
                    return GetDB(classeRaggruppmento);
                }
                return null;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);

                return null;
            }
        }

        /// <summary>
        /// `Insert`, `Update` and `Delete` share one pattern: build a new DB record from the
        /// current `Codice` and `Descrizione`, call the matching method on it, and return its int.
        /// On any exception they report through `senderPerGestore` and return `0`.
        /// </summary>
        public int Insert()
        {
            string metodo = "Insert";
            string chiamante = GetChiamante(NomeClasse, metodo);

            try
            {
                // If the mapping step fails and returns `null`, the call on `record` throws here
                // and the catch turns it into `0`.
                DB.AS_ClassiRaggruppamento record = ValorizzaRecordFormatoFoglioByDB();
                return record.Insert();
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);

                return 0;
            }
        }

        /// <summary>
        /// Works like `Insert`, sending the record built from the current property values.
        /// </summary>
        public int Update()
        {
            string metodo = "Update";
            string chiamante = GetChiamante(NomeClasse, metodo);

            try
            {
                DB.AS_ClassiRaggruppamento record = ValorizzaRecordFormatoFoglioByDB();
                return record.Update();
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);

                return 0;
            }
        }

        /// <summary>
        /// Works like `Insert`; the record passed on carries both the code and the description.
        /// </summary>
        public int Delete()
        {
            string metodo = "Delete";
            string chiamante = GetChiamante(NomeClasse, metodo);

            try
            {
                DB.AS_ClassiRaggruppamento record = ValorizzaRecordFormatoFoglioByDB();
                return record.Delete();
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);

                return 0;
            }
        }

        /// <summary>
        /// The inverse of `GetDB`. Any property added to this class must be mapped in both methods,
        /// or it will not survive a read-then-write round trip.
        /// </summary>
        private DB.AS_ClassiRaggruppamento ValorizzaRecordFormatoFoglioByDB()
        {
            string metodo = "ValorizzaRecordFormatoFoglioByDB";
            string chiamante = GetChiamante(NomeClasse, metodo);

            try
            {
                return new DB.AS_ClassiRaggruppamento()
                {
                    Descrizione = this.Descrizione,
					Codice = this.Codice,
                };
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);

                return null;
            }
        }

        /// <summary>
        /// Converts every DB record in source order. Any exception, including one from iterating a
        /// null result, returns `null` rather than a partial list, so callers must tell `null`
        /// apart from an empty collection.
        /// </summary>
        public static ClsClassiRaggruppamento_Collection GetAllCollection()
        {
            string metodo = "GetAllCollection";
            string chiamante = GetChiamante(NomeClasse, metodo);

            try
            {
                DB.AS_ClassiRaggruppamento_Collection temp = DB.AS_ClassiRaggruppamento.GetAllCollection();

                ClsClassiRaggruppamento_Collection collection = new ClsClassiRaggruppamento_Collection();

                foreach (DB.AS_ClassiRaggruppamento record in temp)
                {
                    collection.Add(GetDB(record));
                }
                return collection;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);

                return null;
            }
        }

        /// <summary>
        /// Uses the parameterless constructor, so instances built here carry no sender. A `null`
        /// argument throws on the property reads and is returned as `null` after reporting.
        /// </summary>
        private static ClsClassiRaggruppamento GetDB(DB.AS_ClassiRaggruppamento t)
        {
            string metodo = "GetDB";
            string chiamante = GetChiamante(NomeClasse, metodo);
            try
            {
                return new ClsClassiRaggruppamento()
                {
					Codice = t.Codice,
                    Descrizione = t.Descrizione,
                };
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);

                return null;
            }
        }
        #endregion

    }

    #region Class Generica Collection

    /// <summary>
    /// Nothing in this file sets `TotaleRighePerPaginazione`; it stays `0` unless a caller assigns
    /// a paging total.
    /// </summary>
    [Serializable]
    public class ClsClassiRaggruppamento_Collection : List<ClsClassiRaggruppamento>
    {
        private int _totaleRighePerPaginazione = 0;

        public ClsClassiRaggruppamento_Collection() : base()
        { }

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }

    #endregion
}
