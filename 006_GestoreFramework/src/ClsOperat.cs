/*
 * Wraps DB.OPERAT operator records and user import for the business layer. Reads convert each
 * DB.OPERAT into a ClsOperat that carries only the operator name, and writes build a DB.OPERAT
 * from that name and pass on the data layer's result. ImportUtenti reads operator names from
 * another database and creates a matching user for each one that does not exist yet, copying
 * folder and display settings from a master user. It also links each new login through
 * ClsBusUtenti. Errors are sent to ClsGestioneMessaggi and turned into null, 0 or false return
 * values.
 */
using System;
using System.Data;
using Utility;

using GestoreMessaggi;

namespace GestoreFramework
{
    /// <summary>
    /// Gestore di OPERAT
    /// </summary>
    public class ClsOperat : Cls_Base
    {
        #region constants

        /// <summary>
        /// Joined with the method name by GetChiamante to label error reports.
        /// </summary>
        private const string NomeClasse = "ClsOperat";

        #endregion

        #region static objects

        /// <summary>
        /// Static methods pass this as the error sender because they have no instance
        /// senderPerGestore.
        /// </summary>
        private static object senderStatico;

        #endregion

        #region variables

        /// <summary>
        /// The only data copied between this class and DB.OPERAT, in both directions.
        /// </summary>
        private string opNome;
        
        #endregion

        #region CONSTRUCTOR

        public ClsOperat()
        { }

        public ClsOperat(object sender)
            : base(sender)
        { }

        #endregion

        #region Properties

        public string OpNome
        {
            get { return opNome; }
            set { opNome = value; }
        }

        #endregion

        #region publicMethod

        /// <summary>
        /// Same as the parameterless overload but reads the operators of the database identified by
        /// idDb.
        /// </summary>
        public OPERAT_Collection GetAllCollection(string idDb)
        {
            string nomeFunzione = "GetAllCollection";
            string chiamante = GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.OPERAT_Collection operatDBCollaction = DB.OPERAT.GetAllCollection(idDb);
                OPERAT_Collection operatCollection = new OPERAT_Collection();

                // No null check on the DB collection: a null result would throw here, be logged,
                // and give null to the caller.
                foreach (DB.OPERAT tipiOperatDB in operatDBCollaction)
                {
                    operatCollection.Add(GetOperatGestitiByDB(tipiOperatDB));
                }

                return operatCollection;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.BUSINESSLOGIC);
                return null;
            }
        }

        /// <summary>
        /// Reads all operators through the data layer's parameterless query, then maps each row to
        /// a name-only ClsOperat.
        /// </summary>
        public OPERAT_Collection GetAllCollection()
        {
            string nomeFunzione = "GetAllCollection";
            string chiamante = GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.OPERAT_Collection operatDBCollaction = DB.OPERAT.GetAllCollection();
                OPERAT_Collection operatCollection = new OPERAT_Collection();

                foreach (DB.OPERAT tipiOperatDB in operatDBCollaction)
                {
                    operatCollection.Add(GetOperatGestitiByDB(tipiOperatDB));
                }

                return operatCollection;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.BUSINESSLOGIC);
                return null;
            }
        }

        /// <summary>
        /// Static lookup by operator name; returns null both when no record exists and when an
        /// exception is logged.
        /// </summary>
        public static ClsOperat GetByPK(object OpNome)
        {
            string nomeFunzione = "GetByPK";
            string chiamante = GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.OPERAT opDb = DB.OPERAT.GetByPk(OpNome);
                if (opDb != null)
                {
                    return GetOperatGestitiByDB(opDb);
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.BUSINESSLOGIC);
                return null;
            }
        }

        /// <summary>
        /// Returns what DB.OPERAT.Insert returns, or 0 after logging an exception, so 0 can mean
        /// either outcome.
        /// </summary>
        public int Insert()
        {
            string nomeFunzione = "Insert";
            string chiamante = GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.OPERAT objDb = ValorizzaRecordOperatByDB();

                return objDb.Insert();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.BUSINESSLOGIC);
                return 0;
            }
        }

        /// <summary>
        /// The row is identified only by OpNome, the single field ValorizzaRecordOperatByDB copies.
        /// </summary>
        public int Update()
        {
            string nomeFunzione = "Update";
            string chiamante = GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.OPERAT objDb = ValorizzaRecordOperatByDB();
                return objDb.Update();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.BUSINESSLOGIC);
                return 0;
            }
        }

        /// <summary>
        /// Deletes the row matching OpNome; 0 is returned after a logged exception.
        /// </summary>
        public int Delete()
        {
            string nomeFunzione = "Delete";
            string chiamante = GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.OPERAT objDb = ValorizzaRecordOperatByDB();
                return objDb.Delete();

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.BUSINESSLOGIC);
                return 0;
            }
        }

        #endregion

        #region privateMethod

        /// <summary>
        /// Copies only OpNome; the new object is built without a sender.
        /// </summary>
        private static ClsOperat GetOperatGestitiByDB(DB.OPERAT tipiOperatDB)
        {
            string nomeFunzione = "GetOperatGestitiByDB";
            string chiamante = GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                ClsOperat operatoreClass = new ClsOperat();
                operatoreClass.opNome = tipiOperatDB.OpNome;

                return operatoreClass;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.BUSINESSLOGIC);
                return null;
            }
        }

        /// <summary>
        /// Builds the DB record that Insert, Update and Delete send, holding only the current
        /// OpNome.
        /// </summary>
        private DB.OPERAT ValorizzaRecordOperatByDB()
        {
            string nomeFunzione = "ValorizzaRecordOperatByDB";
            string chiamante = GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.OPERAT operatoreDB = new DB.OPERAT();
                operatoreDB.OpNome = opNome;
                return operatoreDB;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.BUSINESSLOGIC);
                return null;
            }
        }

        /// <summary>
        /// Returns true whenever no exception reaches the outer catch, including when the source
        /// table or the master user is missing and nothing is imported.
        /// </summary>
        public bool ImportUtenti(string idDbArcProc, string idUtenteMaster)
        {
            string nomeFunzione = "ImportUtenti";
            string chiamante = GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                // Operator list from the database identified by idDbArcProc; each row must have an
                // OpNome column.
                DataTable dtUtentiArcProc = DB.BUS_Connessioni.GetUtentiArcProc(idDbArcProc);
                if (dtUtentiArcProc != null && idUtenteMaster != null)
                {
                    DB.Utenti objUtenteMaster = DB.Utenti.GetByPk(idUtenteMaster);

                    if (objUtenteMaster != null)
                    {
                        // Le utenze importate avranno sempre l'accesso web disattivato
                        objUtenteMaster.AttivoWeb = "N";

                        // AttivoWeb is set to "N" on the in-memory master first, so every user
                        // created below copies "N" along with the master's folders and settings.
                        foreach (DataRow dr in dtUtentiArcProc.Rows)
                        {
                            // An existing user with the same login is left untouched; only logins
                            // not found are created.
                            DB.Utenti objUtenteImportare = DB.Utenti.GetByPk(dr["OpNome"]);

                            if (objUtenteImportare == null)
                            {
                                objUtenteImportare = new DB.Utenti();
                                objUtenteImportare.Login = dr["OpNome"].ToString();
                                // The initial password is produced by ClsCrypt.GetPasswordEncrypt
                                // from the login name, passed as both arguments.
                                objUtenteImportare.Password = ClsCrypt.GetPasswordEncrypt(dr["OpNome"].ToString(), dr["OpNome"].ToString());
                                objUtenteImportare.AttivoWeb = objUtenteMaster.AttivoWeb;
                                objUtenteImportare.Barcode_CartellaBase = objUtenteMaster.Barcode_CartellaBase;
                                objUtenteImportare.Barcode_CartellaInputArchDiretta = objUtenteMaster.Barcode_CartellaInputArchDiretta;
                                objUtenteImportare.Barcode_CartellaInputSpezzamento = objUtenteMaster.Barcode_CartellaInputSpezzamento;
                                objUtenteImportare.CartellaModificati = objUtenteMaster.CartellaModificati;
                                objUtenteImportare.CartellaReindicizzati = objUtenteMaster.CartellaReindicizzati;
                                objUtenteImportare.CartellaScollegati = objUtenteMaster.CartellaScollegati;
                                objUtenteImportare.CartellaSorgente = objUtenteMaster.CartellaSorgente;
                                objUtenteImportare.modoriga = objUtenteMaster.modoriga;
                                objUtenteImportare.TitoloForm = objUtenteMaster.TitoloForm;

                                // The user is inserted before the link below; if linking fails the
                                // user stays created.
                                objUtenteImportare.Insert();

                                // Failures while linking are swallowed, so one login that cannot
                                // be linked does not stop the import of the remaining rows.
                                try
                                {
                                    ClsBusUtenti objBusUtente = new ClsBusUtenti();
                                    // A link counts as existing if the login matches either
                                    // UtenteBed or UtenteBusiness; only if neither matches is a
                                    // new link written with the login in both fields.
                                    objBusUtente = ClsBusUtenti.GetByUtenteBed(objUtenteImportare.Login);

                                    if (objBusUtente == null)
                                    {
                                        objBusUtente = ClsBusUtenti.GetByUtenteBusiness(objUtenteImportare.Login);

                                        if (objBusUtente == null)
                                        {
                                            objBusUtente = new ClsBusUtenti();

                                            objBusUtente.UtenteBed = objUtenteImportare.Login;
                                            objBusUtente.UtenteBusiness = objUtenteImportare.Login;
                                            objBusUtente.Insert();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                { }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.BUSINESSLOGIC);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Collection di OPERAT
        /// </summary>
        [Serializable]
        public class OPERAT_Collection : System.Collections.Generic.List<ClsOperat>
        {
            /// <summary>
            /// Total kept apart from Count; nothing shown here sets it, so it stays 0.
            /// </summary>
            int _totaleRighePerPaginazione = 0;

            public int TotaleRighePerPaginazione
            {
                get { return _totaleRighePerPaginazione; }
                set { _totaleRighePerPaginazione = value; }
            }
        }
    }
}
