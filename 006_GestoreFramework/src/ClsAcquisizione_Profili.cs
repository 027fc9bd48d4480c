/*
 * Maps DB.Acquisizione_Profili records, which hold Utente, Codice and Descrizione, to
 * ClsAcquisizione_Profili objects and writes them back. The readers call the DB lookups and
 * convert each record through GetClsAcquisizione_ProfiliByDB. The writers build a fresh DB record
 * from the current fields with ValorizzaRecordByDB and call Insert, Update or Delete on it. Insert
 * also picks the next Codice for the user by scanning the rows the login lookup returns for
 * Utente. Every method catches its exceptions, reports them to ClsGestioneMessaggi.GeneraErrore as
 * BLOCCANTE, and returns null, 0 or false.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using Utility;
using GestoreMessaggi;

#endregion

namespace GestoreFramework
{
    public class ClsAcquisizione_Profili : Cls_Base
    {
        private const string NomeClasse = "ClsAcquisizione_Profili";
        /// <summary>
        /// Sender used for error reports by the reader methods. It is shared by every caller and is
        /// never assigned in this class.
        /// </summary>
        public static object senderStatico;

        // colonne della tabella ------------------------
        private int codice;
        private string utente;
        private string descrizione;

        public ClsAcquisizione_Profili() { }

        //costruttore con firma
        public ClsAcquisizione_Profili(object sender) : base(sender) { senderPerGestore = sender; }
               

       
        #region proprieta base
        public int Codice
        {
            get { return codice; }
            set { codice = value; }
        }

        public string Utente
        {
            get { return utente; }
            set { utente = value; }
        }

        public string Descrizione
        {
            get { return descrizione; }
            set { descrizione = value; }
        }
        #endregion
       

        #region CRUD
        /// <summary>
        /// Returns all profiles for one login. The collection is empty when the DB gives null or no
        /// rows, and the method returns null when an exception occurs. It does not read the fields
        /// of the instance it is called on.
        /// </summary>
        public ClsAcquisizione_Profili.ClsAcquisizione_Profili_Collection GetByPKlogin(object par_login)
        {
            const string NomeMetodo = "GetByPKlogin";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.Acquisizione_Profili_Collection t = DB.Acquisizione_Profili.GetBylogin(par_login);
                ClsAcquisizione_Profili_Collection c = new ClsAcquisizione_Profili_Collection();
                ClsDitte clsDitta = new ClsDitte();
                
                
                if (t != null)
                {
                    foreach (DB.Acquisizione_Profili myRecord in t)
                    {
                        c.Add(GetClsAcquisizione_ProfiliByDB(myRecord));
                    }
                }
                return c;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BLOCCANTE);
                return null;
            }

        }

        /// <summary>
        /// Reports whether a profile with this description exists for the login. An exception also
        /// yields false, so false means either that no profile exists or that the lookup failed.
        /// </summary>
        public static bool GetEsistenzaByDescrizioneLogin(object par_Descrizione, object par_Login)
        {
            const string NomeMetodo = "GetEsistenzaByDescrizioneLogin";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {                
                DB.Acquisizione_Profili myRecord = DB.Acquisizione_Profili.GetByDescrizioneLogin(par_Descrizione, par_Login);
                
                if (myRecord != null)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BLOCCANTE);
                return false;
            }
        }

        /// <summary>
        /// Uses the same lookup as GetEsistenzaByDescrizioneLogin but returns the converted
        /// profile. It returns null when nothing matches or when the lookup throws.
        /// </summary>
        public ClsAcquisizione_Profili GetByPKLoginDescrizione(object par_Descrizione, object par_Login)
        {
            const string NomeMetodo = "GetEsistenzaByDescrizioneLogin";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.Acquisizione_Profili myRecord = DB.Acquisizione_Profili.GetByDescrizioneLogin(par_Descrizione, par_Login);

                if (myRecord != null)
                {
                    return  GetClsAcquisizione_ProfiliByDB(myRecord);

                }
                return null;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BLOCCANTE);
                return null;
            }
        }


        /// <summary>
        /// Fetches one profile by Codice and login; a missing row and an error both give null.
        /// </summary>
        public ClsAcquisizione_Profili GetByPK(object par_Codice, object par_Login)
        {
            const string NomeMetodo = "GetByPKlogin";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.Acquisizione_Profili t = DB.Acquisizione_Profili.GetByPk(par_Codice, par_Login);
                if (t != null)
                {
                    return GetClsAcquisizione_ProfiliByDB(t);
                }
                return null;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BLOCCANTE);
                return null;
            }
        }

        #endregion
        
        /// <summary>
        /// Inserts the current profile under a Codice one above the highest Codice already stored
        /// for this.utente. It returns that Codice rather than the result of the DB insert, so 0
        /// means an exception was caught, since a successful call returns at least 1.
        /// </summary>
        public int Insert()
        {
            const string NomeMetodo = "Insert";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.Acquisizione_Profili t = ValorizzaRecordByDB();
                DB.Acquisizione_Profili_Collection l = DB.Acquisizione_Profili.GetBylogin(this.utente);
                // Example: if the user's rows have Codice 1, 3 and one null, max ends at 3 and the
                // new profile gets Codice 4. With no rows, or a null collection, it gets 1.
                int max = 0;
                if (l != null)
                {
                    foreach (DB.Acquisizione_Profili t2 in l)
                    {
                        if (t2.Codice.HasValue)
                            if (t2.Codice.Value > max) max = t2.Codice.Value;
                    }
                }
                max++;
                // Overwrites the Codice that ValorizzaRecordByDB copied from the property. The
                // property itself is not updated, so callers must use the returned value.
                t.Codice = (short)max;
                t.Insert();
                return max;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BLOCCANTE);
                return 0;
            }
        }

        /// <summary>
        /// Writes Utente, Codice and Descrizione through a fresh DB record, so Codice and Utente
        /// must identify the intended row. Returns the record's Update result, or 0 on an
        /// exception.
        /// </summary>
        public int Update()
        {
            const string NomeMetodo = "Update";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.Acquisizione_Profili t = ValorizzaRecordByDB();
                return t.Update();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BLOCCANTE);
                return 0;
            }
        }

        /// <summary>
        /// Deletes the row matching the current fields and returns the record's Delete result, or 0
        /// on an exception.
        /// </summary>
        public int Delete()
        {
            const string NomeMetodo = "Delete";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.Acquisizione_Profili t = ValorizzaRecordByDB();
                return t.Delete();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BLOCCANTE);
                return 0;
            }
        }
        #region metodi di servizio

        /// <summary>
        /// Copies the three fields into a new DB record, narrowing Codice to short; the inner
        /// braces only group the assignments. On an exception it returns null, and the calling
        /// write method then throws and returns 0.
        /// </summary>
        private DB.Acquisizione_Profili ValorizzaRecordByDB()
        {

            const string NomeMetodo = "GetClsAcquisizione_ProfiliByDB";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.Acquisizione_Profili x = new DB.Acquisizione_Profili();
                 {

                     x.Utente = this.utente;
                     x.Codice = (short)this.Codice;
                     x.Descrizione = this.descrizione;
                }
                return x;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BLOCCANTE);
                return null;
            }
        }
        /// <summary>
        /// Builds a new profile from a DB record, and a null Codice leaves Codice at its default of
        /// 0. The object is made with the parameterless constructor, so it has no sender.
        /// </summary>
        private ClsAcquisizione_Profili GetClsAcquisizione_ProfiliByDB(DB.Acquisizione_Profili DBAcquisizione)
        {

            const string NomeMetodo = "GetClsAcquisizione_ProfiliByDB";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                ClsAcquisizione_Profili x = new ClsAcquisizione_Profili();
                x.Utente = DBAcquisizione.Utente;
                if (DBAcquisizione.Codice.HasValue) x.Codice = DBAcquisizione.Codice.Value; 
                x.Descrizione = DBAcquisizione.Descrizione;
                return x;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BLOCCANTE);
                return null;
            }
        }
        #endregion



        /// <summary>
        /// Collection type returned by GetByPKlogin. TotaleRighePerPaginazione starts at 0, and no
        /// method here sets it.
        /// </summary>
        [Serializable()]
        public class ClsAcquisizione_Profili_Collection : List<ClsAcquisizione_Profili>
        {
            private int _totaleRighePerPaginazione = 0;

            public ClsAcquisizione_Profili_Collection() { }

            public int TotaleRighePerPaginazione
            {
                get { return _totaleRighePerPaginazione; }
                set { _totaleRighePerPaginazione = value; }
            }
        }

    }
}
