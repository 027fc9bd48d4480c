/*
 * Wraps one row of the user-preferences table as a business object: the user, the last profile and
 * the last device. GetByLogin reads the row through Acquisizione_PreferenzeUtenti.GetByPk and
 * copies it into a new instance with GetAcquisizione_PreferenzeUtentiByDB, which leaves the
 * calling instance untouched. Insert, Update and Delete each rebuild a DB record from the current
 * property values through ValorizzaRecordByDB, then pass on the result of the matching record
 * method. Every method catches exceptions and reports them with ClsGestioneMessaggi.GeneraErrore,
 * tagged by Cls_Base.GetChiamante. It then returns null or 0 instead of throwing.
 */
#region riferimenti
using DB;
using System;
using GestoreMessaggi;
using System.Collections.Generic;
using Utility;
#endregion

namespace GestoreFramework
{
    public class ClsAcquisizione_PreferenzeUtenti : Cls_Base
    {
        #region "Gestione Azioni Dataset"

        private const string NomeClasse = "ClsAcquisizione_PreferenzeUtenti";
        public static object senderStatico;

        private string utente;
        /// <summary>
        /// Kept as a plain int, so a missing profile in the database reads as 0 and is written back
        /// as 0. Writes also narrow the value to short.
        /// </summary>
        private int lastProfilo;
        private string lastPeriferica;

        #endregion

        # region Costruttori
        public ClsAcquisizione_PreferenzeUtenti()
            : base()
        { }

        public ClsAcquisizione_PreferenzeUtenti(object sender)
            : base(sender)
        {
            // Also stores the sender in senderPerGestore, the field that every instance method
            // here passes to GeneraErrore when it reports an exception.
            this.senderPerGestore = sender;
        }
        #endregion

        #region "Proprietà"

        public string Utente
        {
            set { this.utente = value; }
            get { return this.utente; }
        }
        public int LastProfilo
        {
            set { this.lastProfilo = value; }
            get { return this.lastProfilo; }
        }
        public string LastPeriferica
        {
            set { this.lastPeriferica = value; }
            get { return this.lastPeriferica; }
        }

        #endregion


        #region "Funzioni"
        /// <summary>
        /// Looks up the preferences row whose key is login and returns it as a new object. Null
        /// means either that no row exists or that a failure was already reported, so callers
        /// cannot tell the two apart.
        /// </summary>
        public ClsAcquisizione_PreferenzeUtenti GetByLogin(string login)
        {
            const string strIdMetodo = "GetByLogin";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, strIdMetodo);
            try
            {
                Acquisizione_PreferenzeUtenti DBAcquisizione = Acquisizione_PreferenzeUtenti.GetByPk(login);
                if (DBAcquisizione != null)
                {
                    return GetAcquisizione_PreferenzeUtentiByDB(DBAcquisizione);
                }

                return null;
            }
            catch (Exception exc)
            {
                // Unlike the other methods, this report uses the overload that also tags the error
                // as a database error (BDError).
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, clsErrori.enumTipoErrore.BDError, Utility.ClsStrutture.enumTipoErrore.Eccezione, exc.ToString());
                return null;
            }
        }
        #endregion

        #region "GetDB"
        private ClsAcquisizione_PreferenzeUtenti GetAcquisizione_PreferenzeUtentiByDB(Acquisizione_PreferenzeUtenti DBAcquisizione)
        {
            const string strIdMetodo = "GetAcquisizione_PreferenzeUtentiByDB";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, strIdMetodo);
            try
            {
                // Built with the parameterless constructor, so the returned object does not
                // receive the sender of the instance that loaded it.
                ClsAcquisizione_PreferenzeUtenti ClsAcquisizione = new ClsAcquisizione_PreferenzeUtenti();

                ClsAcquisizione.Utente = DBAcquisizione.Utente;
                // A NULL profile in the record skips the assignment and leaves the default 0.
                // LastPeriferica is copied as it is, null included.
                if (DBAcquisizione.LastProfilo.HasValue) ClsAcquisizione.LastProfilo = DBAcquisizione.LastProfilo.Value;
                ClsAcquisizione.LastPeriferica = DBAcquisizione.LastPeriferica;

                return ClsAcquisizione;
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, exc.ToString(), Utility.ClsStrutture.enumTipoErrore.Eccezione);
                return null;
            }

        }
        #endregion

        #region "Insert"
        /// <summary>
        /// Returns whatever the DB record's Insert returns, or 0 after reporting an exception.
        /// </summary>
        public Int32 Insert()
        {
            const string strIdMetodo = "Insert";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, strIdMetodo);
            try
            {
                // If ValorizzaRecordByDB fails, it returns null after its own report. The call on
                // the next line then throws, so one failure produces two reports and a result of
                // 0.
                Acquisizione_PreferenzeUtenti ValoriAcquisizione = ValorizzaRecordByDB();

                return ValoriAcquisizione.Insert();
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, exc.ToString(), Utility.ClsStrutture.enumTipoErrore.Eccezione);
                return 0;
            }
        }
        #endregion

        #region "Update"
        public Int32 Update()
        {
            const string strIdMetodo = "Update";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, strIdMetodo);
            try
            {
                // The record sent is built from all current properties, not only the changed ones,
                // so every property must hold the intended value before the call.
                Acquisizione_PreferenzeUtenti ValoriAcquisizione = ValorizzaRecordByDB();


                return ValoriAcquisizione.Update();
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, exc.ToString(), Utility.ClsStrutture.enumTipoErrore.Eccezione);
                return 0;
            }
        }
        #endregion

        #region "Delete"
        public Int32 Delete()
        {
            const string strIdMetodo = "Delete";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, strIdMetodo);
            try
            {
                Acquisizione_PreferenzeUtenti ValoriAcquisizione = ValorizzaRecordByDB();

                // Returns the record's Delete result, or 0 after a reported exception.
                return ValoriAcquisizione.Delete();
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, exc.ToString(), Utility.ClsStrutture.enumTipoErrore.Eccezione);
                return 0;
            }
        }
        #endregion

        #region "ValorizzaRecord"
        /// <summary>
        /// Shared by Insert, Update and Delete: copies the three properties into a new DB record.
        /// </summary>
        private Acquisizione_PreferenzeUtenti ValorizzaRecordByDB()
        {
            const string strIdMetodo = "ValorizzaRecordByDB";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, strIdMetodo);
            try
            {
                // LastProfilo is narrowed with an explicit short cast, so it must lie within
                // -32768..32767 to be stored as given.
                Acquisizione_PreferenzeUtenti valori = new Acquisizione_PreferenzeUtenti
                {
                    Utente = this.Utente,
                    LastPeriferica = this.LastPeriferica,
                    LastProfilo = (short)this.LastProfilo

                };

                return valori;
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, exc.ToString(), Utility.ClsStrutture.enumTipoErrore.Eccezione);
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Eredito dalla lista
        /// </summary>
        [Serializable()]
        public class ClsAcquisizione_PreferenzeUtenti_Collection : List<ClsAcquisizione_PreferenzeUtenti>
        {
            /// <summary>
            /// Total row count for paging, kept apart from Count. It starts at 0, and nothing in
            /// the list updates it.
            /// </summary>
            private int _totaleRighePerPaginazione = 0;

            /// <summary>
            /// Informazione associata alla collection indispensabile per la paginazione
            /// </summary>
            public int TotaleRighePerPaginazione
            {
                get { return _totaleRighePerPaginazione; }
                set { _totaleRighePerPaginazione = value; }
            }
        }

    }
}
