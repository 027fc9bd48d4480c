/*
 * Maps the DB.ElencoParametri table, a list of parameters each with an integer id and a
 * description, to and from ClsElencoParametri objects. The static readers GetByPk and GetAll load
 * DB rows and convert each one through GetDB. The instance writers Insert, Update and Delete first
 * check Valida or ValidaCancellazione, then build a record with ValorizzaRecordByDB and hand it to
 * the DB layer. Errors never escape: static methods report them with senderStatico and instance
 * methods with senderPerGestore. Results then fall back to null, to -1, or to a collection that
 * may be partial.
 */
using System;
using System.Collections.Generic;
using GestoreMessaggi;


namespace GestoreFramework
{
    public class ClsElencoParametri : Cls_Base
    {
        const string NomeClasse = "ClsElencoParametri";
        /// <summary>
        /// Hides the inherited static sender so that the static methods here report errors under a
        /// sender owned by this class; this file only reads it, so it holds whatever a caller has
        /// assigned.
        /// </summary>
        public static new object senderStatico;

        #region Variabili
        private Int32 _IdParametro;
        private String _DescrizioneParametro;
        #endregion

        #region Costruttori
        public ClsElencoParametri(): base()
        {
        }
        public ClsElencoParametri(Object senderPerGestore): base(senderPerGestore)
        {
        }
        #endregion

        #region Properties
        public Int32 IdParametro 
        {
            get { return _IdParametro ; } 
            set { _IdParametro = value ; } 
        }

        public String DescrizioneParametro
        {
            get { return _DescrizioneParametro ; } 
            set { _DescrizioneParametro = value ; } 
        }

        #endregion

        #region Metodi Privati

        /// <summary>
        /// Ritorna l'oggetto clsElencoParametri
        /// </summary>
        /// <param name="db">Oggetto persistente che contiene le informazioni</param>
        /// <returns></returns>
        public static ClsElencoParametri GetDB(DB.ElencoParametri db)
        {
            const string NomeMetodo = "GetDB";
            string chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
               // IdParametro.Value throws when the DB id is null; the catch then reports the error
               // and returns null instead of an object.
               return new ClsElencoParametri()
               {
                    IdParametro = db.IdParametro.Value,
                    DescrizioneParametro = db.DescrizioneParametro,
                };
               
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return null;
            }
        }

        /// <summary>
        /// Restituisce l'oggetto ElencoParametri pronto per le operazioni sul Database
        /// </summary>
        /// <returns></returns>
        public DB.ElencoParametri ValorizzaRecordByDB()
        {
            const string NomeMetodo = "ValorizzaRecordByDB";
            string chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                return new DB.ElencoParametri()
                {
                    IdParametro= new Nullable<int>(IdParametro),
                    DescrizioneParametro = DescrizioneParametro,
                };
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return null;
            }
        }

        /// <summary>
        /// Gate for Insert and Update: returning false makes them return -1 without building a
        /// record. It returns true for every object, so both methods always reach the database.
        /// </summary>
        private bool Valida()
        {
            return true;
        }

        /// <summary>
        /// Same role for Delete; returning true lets every delete go ahead.
        /// </summary>
        private bool ValidaCancellazione()
        {
            return true;
        }

        #endregion

        #region Metodi Pubblici
        /// <summary>
        /// Inserisci un record nella tabella ElencoParamemtro
        /// </summary>
        /// <returns></returns>
        public int Insert()
        {
            const string NomeMetodo = "Insert";
            string chiamante = GetChiamante( NomeClasse,NomeMetodo);
            try
            {
                // -1 is the failure value of all three write methods in this class, both when
                // validation refuses the object and when an exception is caught.
                if (!Valida()) return -1;
                    DB.ElencoParametri dbRecord = ValorizzaRecordByDB();
                    return (dbRecord.Insert());
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return -1;
            }
        }

        /// <summary>
        /// Aggiorna un record della tabella ElencoParametri
        /// </summary>
        public int Update()
        {
            const string NomeMetodo = "Update";
            string chiamante = GetChiamante( NomeClasse,NomeMetodo);
            try
            {
                if (!Valida()) return -1;
                DB.ElencoParametri dbRecord = ValorizzaRecordByDB();
                return dbRecord.Update(); 
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return -1;
            }
        }

        /// <summary>
        /// Cancella un record della tabella ElencoParametri
        /// </summary>
        public int Delete()
        {
            const string NomeMetodo = "Delete";
            string chiamante = GetChiamante( NomeClasse,NomeMetodo);
            try
            {
                if (ValidaCancellazione())
                {
                    DB.ElencoParametri dbRecord = ValorizzaRecordByDB();
                    return dbRecord.Delete();
                }
                return -1;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return -1;
            }

        }

        /// <summary>
        /// Restituisce il record dalla tabella ElencoParametri con l'id corrispondente
        /// </summary>
        /// <param name="Codice"></param>
        /// <returns></returns>
        public static ClsElencoParametri GetByPk(object Codice)
        {
            const string NomeMetodo = "GetByPK";
            string chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // When no row is found the result is null, returned without an error report; a row
                // that is found but fails conversion in GetDB also ends as null, this time with a
                // report.
                DB.ElencoParametri dbElencoParametri = DB.ElencoParametri.GetByPk(Codice);
                if (dbElencoParametri != null)
                {
                    return GetDB(dbElencoParametri);
                }
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return null;
            }
        }

        public static ClsElencoParametri_Collection  GetAll()
        {
            const string NomeMetodo = "GetAll";
            string chiamante = GetChiamante(NomeClasse, NomeMetodo);

            // Created before the try, so on an exception the caller gets the items converted so
            // far instead of null, and gets an empty collection when the DB returns none.
            ClsElencoParametri_Collection ret = new ClsElencoParametri_Collection();
            try
            {
                DB.ElencoParametri_Collection dbLstElenco = DB.ElencoParametri.GetAllCollection();
                if (dbLstElenco != null)
                {
                    foreach (DB.ElencoParametri elenco in dbLstElenco)
                    {
                        // GetDB returns null for a row it cannot convert, and that null is added
                        // as an entry, so callers may find null items in the result.
                        ret.Add(GetDB(elenco) );
                    }
                }
                return ret;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return ret ;
            }
        }
        #endregion
    }



    /// <summary>
    /// Collezione di classi di tipo ClsElencoParametri
    /// </summary>
    [Serializable]
    public class ClsElencoParametri_Collection : List<ClsElencoParametri>
    {
        //gestisce il numero delle righe ritornate da una ricerca delle classi di tipo ClsElencoParametri
        private int _totaleRighePerPaginazione = 0;

        public ClsElencoParametri_Collection()
            : base()
        {

        }

        /// <summary>
        /// Total rows of a paged search, separate from Count; it defaults to 0 and GetAll does not
        /// set it.
        /// </summary>
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
}
