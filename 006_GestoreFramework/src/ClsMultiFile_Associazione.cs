/*
 * Holds records identified by IdAssociazione. Each record carries category fields
 * (CodiceCategoria, CodCampoCategoria, CodiceDittaCategoria) and base table fields (CodiceTabBase,
 * CodiceDittaTabBase, ValoreKeyTabBase), copied to and from DB.MultiFile_Associazione. Static
 * queries read data-layer rows and convert each one through GetDB. Insert, Update and Delete go
 * the other way through ValorizzaRecordByDB, which copies the current property values into a new
 * record. Insert computes a new IdAssociazione before copying, while Update and Delete use
 * whatever IdAssociazione the object already holds. Failures come back as false, -1 or null, with
 * the exception text logged or placed in an out string.
 */
using Utility;

namespace GestoreFramework
{
    public class ClsMultiFile_Associazione : Cls_Base
    {
        #region Const e Var
        private const string NomeClasse = "ClsMultiFile_Associazione";
        /// <summary>
        /// The static methods use this as the logging sender. It is public and shared by all
        /// instances, and it stays null until some caller assigns it.
        /// </summary>
        public static object senderStatico;

        int _IdAssociazione;
        int _CodiceCategoria;
        int _CodCampoCategoria;
        string _CodiceDittaCategoria;
        int _CodiceTabBase;
        string _CodiceDittaTabBase;
        string _ValoreKeyTabBase;

        bool bCancella = false;
        #endregion

        #region COSTRUTTORI E PROPERTIES

        public ClsMultiFile_Associazione() { }

        public ClsMultiFile_Associazione( object senderPerGestore)
            : base(senderPerGestore)
        { }

        /// <summary>
        /// This is the association key. GetByPk reads by it, and Insert overwrites it with a newly
        /// computed value.
        /// </summary>
        public int IdAssociazione
        {
            get { return _IdAssociazione; }
            set { _IdAssociazione = value; }
        }

        public int CodiceCategoria
        {
            get { return _CodiceCategoria; }
            set { _CodiceCategoria = value; }
        }

        public int CodCampoCategoria
        {
            get { return _CodCampoCategoria; }
            set { _CodCampoCategoria = value; }
        }

        public string CodiceDittaCategoria
        {
            get { return _CodiceDittaCategoria; }
            set { _CodiceDittaCategoria = value; }
        }

        public int CodiceTabBase
        {
            get { return _CodiceTabBase; }
            set { _CodiceTabBase = value; }
        }

        public string CodiceDittaTabBase
        {
            get { return _CodiceDittaTabBase; }
            set { _CodiceDittaTabBase = value; }
        }

        public string ValoreKeyTabBase
        {
            get { return _ValoreKeyTabBase; }
            set { _ValoreKeyTabBase = value; }          
        }
        
        public bool Cancella
        {
            get { return bCancella; }
            set { bCancella = value; }
        }
        #endregion


        #region METODI

        /// <summary>
        /// Restituisce un ClsMultiFile_Associazione a partire da MultiFile_Associazione 
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public static ClsMultiFile_Associazione GetDB(DB.MultiFile_Associazione db)
        {
            string NomeMetodo = "GetDB";
            string nomeFunzione = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // Each nullable key field is read with .Value, so a record lacking IdAssociazione,
                // CodiceCategoria, CodCampoCategoria or CodiceTabBase throws here. The catch logs
                // that as fatal and the method returns null instead of an object.
                ClsMultiFile_Associazione cla = new ClsMultiFile_Associazione()
                {
                    IdAssociazione = db.IdAssociazione.Value,
                    CodiceCategoria = db.CodiceCategoria.Value,
                    CodCampoCategoria = db.CodCampoCategoria.Value,
                    CodiceDittaCategoria = db.CodiceDittaCategoria,
                    CodiceTabBase = db.CodiceTabBase.Value,
                    CodiceDittaTabBase = db.CodiceDittaTabBase,
                    ValoreKeyTabBase = db.ValoreKeyTabBase
                };
                return cla;
            }
            catch (System.Exception e)
            {
                // GetDB is static, so it logs through senderStatico. The string fields are copied
                // as they are, null included.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzione, e.ToString(), ClsStrutture.enumTipoErrore.err_Fatale);
                return null;
            }
        }


        public DB.MultiFile_Associazione ValorizzaRecordByDB()
        {
            string NomeMetodo = "ValorizzaRecordByDB";
            string nomeFunzione = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // The int properties widen into the record's nullable fields, so every field of
                // the new record gets a value. A property that was never assigned becomes 0.
                DB.MultiFile_Associazione mfa = new DB.MultiFile_Associazione()
                {
                    IdAssociazione = IdAssociazione,
                    CodiceCategoria = CodiceCategoria,
                    CodCampoCategoria = CodCampoCategoria,
                    CodiceDittaCategoria = CodiceDittaCategoria,
                    CodiceTabBase = CodiceTabBase,
                    CodiceDittaTabBase = CodiceDittaTabBase,
                    ValoreKeyTabBase = ValoreKeyTabBase
                };
                return mfa;
            }
            catch (System.Exception e)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzione, e.ToString(), ClsStrutture.enumTipoErrore.err_Fatale);
                return null;
            }
        }


        /// <summary>
        /// Validazine dei dati
        /// </summary>
        /// <returns></returns>
        bool Valida()
        {
            // Accepts every instance. Insert and Update call it before touching the database.
            return true;
        }

        /// <summary>
        /// Validazine cancellazioni
        /// </summary>
        /// <returns></returns>
        bool ValidaCancellazione()
        {
            // Accepts every instance. Delete checks it before removing the record.
            return true;
        }
        #endregion

        #region METODI DI accesso ai dati

        /// <summary>
        /// Inserisce un record di associazione multifile nel databaase
        /// </summary>
        /// <param name="err"></param>
        /// <returns></returns>
        public bool Insert(out string err)
        {
            string NomeMetodo = "Insert";
            string nomeFunzione = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // err is assigned first because an out parameter must be set on every return path.
                // It stays empty on success.
                err = "";
                if (!Valida())
                {
                    err = "Inserimento non possibile.";
                    return false;
                }
                // The new key is one more than the largest stored IdAssociazione; for example, a
                // maximum of 41 gives 42. It must be set before ValorizzaRecordByDB, which copies
                // the current IdAssociazione into the record.
                IdAssociazione = DB.MultiFile_Associazione.GetMax() + 1;
                DB.MultiFile_Associazione mfa = ValorizzaRecordByDB();
                mfa.InsertWithBus();
                return true;
            }
            catch (System.Exception e)
            {
                // Unlike Update, failures here are returned in err and not sent to the message
                // manager. IdAssociazione may already hold the new value computed above.
                err = "Inserimento non effettuato. Err: '" + e.ToString() + "'";
                return false;
            }
        }

        /// <summary>
        /// Aggiorna un record di associazione multifile nel databaase
        /// </summary>
        /// <returns></returns>
        public int Update()
        {
            string NomeMetodo = "Update";
            string nomeFunzione = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                if (!Valida())
                    return -1;
                DB.MultiFile_Associazione mfa = ValorizzaRecordByDB();
                // Returns the data-layer Update's int result unchanged. This method itself uses -1
                // for a rejected validation or an exception, and it logs the exception as fatal.
                return mfa.Update();
            }
            catch (System.Exception e)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzione, e.ToString(), ClsStrutture.enumTipoErrore.err_Fatale);
                return -1;
            }
        }

        /// <summary>
        /// Cancella un record di associazione multifile nel db di riferimento
        /// </summary>
        /// <param name="err"></param>
        /// <returns></returns>
        public bool Delete(out string err)
        {
            string NomeMetodo = "Delete";
            string nomeFunzione = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                err = "";
                if (ValidaCancellazione())
                {
                    // The record handed to the data layer is built from this object's current
                    // property values. Those values must already be loaded, for example through
                    // GetByPk.
                    DB.MultiFile_Associazione mfa = ValorizzaRecordByDB();
                    mfa.DeleteWithBus();
                    return true;
                }
                else
                {
                    err = "Cancellazione non possibile.";
                    return false;
                }
            }
            catch (System.Exception e)
            {
                // As in Insert, the exception text goes into err and is not logged.
                err = "Cancellazione non effettuata. Err: '" + e.ToString() + "'";
                return false;
            }
        }

        /// <summary>
        /// Restituisce una collection di record di associazione multifile per un determiato documento
        /// </summary>
        /// <param name="idCategoria"></param>
        /// <param name="idDocumento"></param>
        /// <returns></returns>
        public static ClsMultiFile_Associazione_Collection GetByKeyDocumento(int idCategoria, int idDocumento)
        {
            string NomeMetodo = "GetByPK";
            string NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                ClsMultiFile_Associazione_Collection Lista = new ClsMultiFile_Associazione_Collection();
                // The third argument comes from ClsFramework.CodiceDitta, which is shared
                // framework state, not from a parameter.
                DB.MultiFile_Associazione_Collection mac_db = DB.MultiFile_Associazione.GetByKeyDocumento(idCategoria, idDocumento, ClsFramework.CodiceDitta);
                if (mac_db != null)
                {
                    // A null or empty data-layer result gives an empty collection. Null is
                    // returned only after a logged exception.
                    if (mac_db.Count > 0)
                    {
                        foreach (DB.MultiFile_Associazione mfa in mac_db)
                        {
                            Lista.Add(GetDB(mfa));
                        }
                    }
                }
                return Lista;
            }
            catch (System.Exception e)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeFunzione, e.ToString(), ClsStrutture.enumTipoErrore.err_Fatale);
                return null;
            }
        }
        /// <summary>
        /// Restituisce un record di tipo ClsMultiFile_Associazione in base alla PK passata come parametro
        /// </summary>
        /// <param name="idAssociazione"></param>
        /// <returns></returns>
        public static ClsMultiFile_Associazione GetByPk(int idAssociazione)
        {
            string NomeMetodo = "GetByPK";
            string nomeFunzione = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // A missing row returns null without logging. An exception also returns null, but
                // only after it has been logged.
                DB.MultiFile_Associazione mfa = DB.MultiFile_Associazione.GetByPk(idAssociazione);
                if (mfa != null)
                {
                    return GetDB(mfa);
                }
                return null;
            }
            catch (System.Exception e)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzione, e.ToString(), ClsStrutture.enumTipoErrore.err_Fatale);
                return null;
            }
        }


        /// <summary>
        /// Restituisce l'elenco delle associazioni multifile
        /// </summary>
        /// <returns></returns>
        public static ClsMultiFile_Associazione_Collection GetAll()
        {
            string NomeMetodo = "GetAll";
            string nomeFunzione = GetChiamante(NomeClasse, NomeMetodo);
            // The list is created before the try so that the catch can still return it, possibly
            // partly filled.
            ClsMultiFile_Associazione_Collection Lista = new ClsMultiFile_Associazione_Collection();
            try
            {
                DB.MultiFile_Associazione_Collection mfa_db = DB.MultiFile_Associazione.GetAllCollection();
                if (mfa_db != null)
                {
                    foreach (DB.MultiFile_Associazione mfa in mfa_db)
                    {
                        Lista.Add(GetDB(mfa));
                    }
                }
                return Lista;
            }
            catch (System.Exception e)
            {
                // Unlike the other queries, an exception here still returns a collection, holding
                // the items converted before the failure. Callers cannot tell an error from a
                // shorter list by the result alone.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzione, e.ToString(), ClsStrutture.enumTipoErrore.err_Fatale);
                return Lista;
            }
        }
        #endregion
    }

    /// <summary>
    /// Collection di oggetti di tipo ClsMultiFile_Associazione
    /// </summary>
    [System.Serializable]
    public class ClsMultiFile_Associazione_Collection : System.Collections.Generic.List<ClsMultiFile_Associazione>
    {
        #region COSTRUTTORI - const
        public ClsMultiFile_Associazione_Collection()
        { }

        /// <summary>
        /// This counter is separate from the list's Count and starts at 0. Nothing in this class
        /// sets it.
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
