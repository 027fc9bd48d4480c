/*
 * Stores and reads per-user remembered values, each keyed by a user and a code, and packs form
 * sizes or login details into one '#'-separated string. AggiornaRecent first checks that the user
 * exists in DB.Utenti, then writes through DB.Recent directly, updating the row if it exists and
 * inserting it otherwise. Readers go through GetByPK or GetByPKLogin, which convert a DB.Recent
 * into a ClsRecent via GetRecentGestitiByDB. GetRecent and GetRecentLogin then split the value
 * with SpacchettaValoreRecent and parse its parts, deleting a stored value that has no '#'. Apart
 * from SpacchettaValoreRecent, each method catches errors, reports them as critical and returns
 * null, 0 or false.
 */
using System;
using GestoreMessaggi;
using Utility;

namespace GestoreFramework
{
    public class ClsRecent : Cls_Base
    {
        #region " Campi Privati "
        private const string NomeClasse = "ClsRecent";
        /// <summary>
        /// Separator between the packed parts of a value, as in "800#600". SpacchettaValoreRecent
        /// splits on this constant, while GetRecent and GetRecentLogin test for the literal "#", so
        /// both must change together.
        /// </summary>
        public const string C_SEPARATORE = "#";
        public static object senderStatico;
        private string utente;    // DB.Recent.Utente;
        private string codice;    // DB.Recent.Codice;
        private string valore;    // DB.Recent.Valore;
        #endregion

        #region " Costruttori "

        public ClsRecent()
        {}
        public ClsRecent(object sender)
            : base(sender)
        {
        }
        #endregion

        #region " Property "
        public string Utente
        {
            get { return utente; }
            set { utente = value; }
        }

        public string Codice
        {
            get { return codice; }
            set { codice = value; }
        }

        public string Valore
        {
            get { return valore; }
            set { valore = value; }
        }

        #endregion

        #region " Funzioni "

        /// <summary>
        /// Wraps GetByPK through a throwaway instance. Returns the found record, or null when no
        /// row exists or an error is caught.
        /// </summary>
        public ClsRecent RecuperaRecent(string strUtente, string strCodice)
        {
            string NomeFunzione = "RecuperaRecent";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                ClsRecent clsRecent = new ClsRecent();

                clsRecent = clsRecent.GetByPK(strUtente, strCodice);
                if (clsRecent != null)
                {
                    return clsRecent;
                    
                }
                else
                {
                    return null;
                }
            }
            catch (System.Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
        }

        /// <summary>
        /// Same as RecuperaRecent, but looks the row up by code alone through GetByPKLogin.
        /// </summary>
        public ClsRecent RecuperaRecentLogin(string strCodice)
        {
            string NomeFunzione = "RecuperaRecentLogin";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                ClsRecent clsRecent = new ClsRecent();

                clsRecent = clsRecent.GetByPKLogin(strCodice);
                if (clsRecent != null)
                {
                    return clsRecent;

                }
                else
                {
                    return null;
                }
            }
            catch (System.Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
        }

        /// <summary>
        /// Upsert of one value. It fails with "Utente non trovato" when strUtente is not in
        /// DB.Utenti. Otherwise it updates Valore on the existing (user, code) row or inserts a new
        /// row. The result stays true unless the user is missing or an exception is caught; what
        /// record.Update or record.Insert return does not affect it.
        /// </summary>
        public bool AggiornaRecent(string strUtente, string strCodice, string strValore)
        {
            string NomeFunzione = "AggiornaRecent";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            bool esito = true;
            try
            {
                DB.Utenti utente = DB.Utenti.GetByPk(strUtente);
                if (utente == null)
                {
                    esito = false;
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Utente non trovato" , ClsStrutture.enumTipoErrore.Critico);
                }
                else
                {
                    DB.Recent record = DB.Recent.GetByPk(strUtente, strCodice);

                    // Only Valore changes on an existing row; user and code are the lookup key and
                    // stay as loaded.
                    if (record != null)
                    {
                        record.Valore = strValore;
                        record.Update();
                    }
                    else
                    {
                        record = new DB.Recent();
                        record.Utente = strUtente;
                        record.Codice = strCodice;
                        record.Valore = strValore;
                        record.Insert();
                    }
                }
            }
            catch (System.Exception ex)
            {
                esito = false;
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante,ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
            }

            return esito;
        }     

        /// <summary>
        /// Splits the Valore of the passed record, not of this instance. "800#600" gives
        /// ["800","600"], and a value without '#' gives a one-element array. There is no try/catch,
        /// so a null record or a null Valore throws to the caller.
        /// </summary>
        public string[] SpacchettaValoreRecent(ClsRecent recent)
        {
            string valoreRecent = recent.Valore;
            string[] valori = valoreRecent.Split(C_SEPARATORE.ToCharArray());
            return valori;
        }

        /// <summary>
        /// Reads one row by user and code. Null means either no row or a caught error.
        /// </summary>
        public ClsRecent GetByPK(object utente, object codice)
        {
            string NomeFunzione = "GetByPK";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                DB.Recent recentDB = DB.Recent.GetByPk(utente, codice);
                if (recentDB != null)
                    return GetRecentGestitiByDB(recentDB);
                else return null;
            }
            catch (System.Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
        }

        /// <summary>
        /// Reads one row through DB.Recent.GetByPkLogin using only the code.
        /// </summary>
        public ClsRecent GetByPKLogin(object codice)
        {
            string NomeFunzione = "GetByPKLogin";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                DB.Recent recentDB = DB.Recent.GetByPkLogin(codice);
                if (recentDB != null)
                    return GetRecentGestitiByDB(recentDB);
                else return null;
            }
            catch (System.Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
        }

        /// <summary>
        /// Insert, Update and Delete all send a record rebuilt from the current Utente, Codice and
        /// Valore. Each returns the DB layer's result, or 0 after a caught exception.
        /// </summary>
        public int Insert()
        {
            string NomeFunzione = "Insert";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                DB.Recent recentDB = ValorizzaRecordRecentByDB();

                return recentDB.Insert();
            }
            catch (System.Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return 0;
            }
        }

        public int Update()
        {
            string NomeFunzione = "Update";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                DB.Recent recentDB = ValorizzaRecordRecentByDB();

                return recentDB.Update();
            }
            catch (System.Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return 0;
            }
        }

        public int Delete()
        {
            string NomeFunzione = "Delete";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                DB.Recent recentDB = ValorizzaRecordRecentByDB();

                return recentDB.Delete();
            }
            catch (System.Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return 0;
            }
        }

        /// <summary>
        /// Copies the three fields of a DB row into a new ClsRecent created without a sender.
        /// </summary>
        private ClsRecent GetRecentGestitiByDB(DB.Recent recent)
        {
            string NomeFunzione = "GetRecentGestitiByDB";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                ClsRecent recentGestiti = new ClsRecent()
                {
                    Utente = recent.Utente,
                    Codice = recent.Codice,
                    Valore = recent.Valore,
                    
                };
                return recentGestiti;
            }
            catch (System.Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
        }

        /// <summary>
        /// Reverse mapping used by Insert, Update and Delete; it builds a new DB.Recent on each
        /// call.
        /// </summary>
        private DB.Recent ValorizzaRecordRecentByDB()
        {
            string NomeFunzione = "ValorizzaRecordRecentByDB";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                DB.Recent recentDB = new DB.Recent()
                {
                    Utente = Utente,
                    Codice = Codice,
                    Valore = Valore
                };

                return recentDB;
            }
            catch (System.Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
        }

        /// <summary>
        /// Stores a form size as "width#height" under (login, FormRecent); for example, 800 and 600
        /// become "800#600". A size below 150 in either dimension is not stored, yet the method
        /// still returns true. It also returns true when AggiornaRecent reports failure, since that
        /// result is not read. Only a caught exception gives false.
        /// </summary>
        public bool SetRecent(string login, string FormRecent, int width, int height)
        {
            string NomeFunzione = "SetRecent";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            bool esito = false;
            try
            {
                ClsRecent newRecent = new ClsRecent();
                
                if(width >=150 && height >= 150)
                    newRecent.AggiornaRecent(login, FormRecent, width.ToString() + ClsRecent.C_SEPARATORE + height.ToString());
                esito = true;
            }
            catch (System.Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
            }

            return esito;
        }

        /// <summary>
        /// Reads a size saved by SetRecent. The outputs start at 0 and esito at false, so every
        /// path that finds nothing leaves 0, 0 and false.
        /// </summary>
        public bool GetRecent(string login, string FormRecent, out int width, out int height)
        {
            string NomeFunzione = "GetRecent";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            bool esito = false;

            width = 0;
            height =0;
            try
            {
                ClsRecent recent = new ClsRecent();
                recent = recent.GetByPK(login, FormRecent);
                if (recent != null)
                {
                    // A value without '#' cannot hold two numbers, so the row is deleted and
                    // treated as missing. A null Valore throws here and is caught.
                    if (recent.valore.Contains("#") == false)
                    {
                        recent.Delete();
                        recent = null;
                    }
                }

                if (recent != null)
                {
                    // Trace: "800#600" sets width 800 and height 600 and returns true. "800#"
                    // makes Convert.ToInt16 throw on the empty part, and "800#90000" overflows
                    // Int16. Both are caught and return false, with width possibly already set to
                    // 800.
                    string[] WH = recent.SpacchettaValoreRecent(recent);
                    width = Convert.ToInt16(WH[0]);
                    height = Convert.ToInt16(WH[1]);

                    // Negative parts such as "-1#600" are parsed and written to the outputs, but
                    // they make the result false.
                    if (width >= 0 && height >= 0)
                        esito = true;
                }
            }
            catch (System.Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                esito = false;
            }

            return esito;
        }

        /// <summary>
        /// Reads login details stored under the code FormRecent, found by code alone through
        /// GetByPKLogin. The value must hold four '#'-separated parts, in order utente, ditta,
        /// width and height. All outputs start empty or 0 and the result starts false.
        /// </summary>
        public bool GetRecentLogin(string login, string FormRecent, out string utente, out string ditta, out int width, out int height)
        {
            string NomeFunzione = "GetRecentLogin";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            bool esito = false;

            width = 0;
            height = 0;
            utente = string.Empty;
            ditta = string.Empty;

            try
            {
                ClsRecent recent = new ClsRecent();
                recent = recent.GetByPKLogin(FormRecent);

                //SE VALORE NON E' VALIDO (OSSIA NON HA COME "SEPARATORE" #) VIENE CANCELLATO
                if (recent != null)
                {
                    if (recent.valore.Contains("#") == false)
                    {
                        recent.Delete();
                        recent = null;
                    }
                }

                if (recent != null)
                {
                    // Trace: "u1#d1#1024#768" yields utente "u1", ditta "d1", width 1024 and
                    // height 768. Fewer than four parts throws IndexOutOfRangeException, which is
                    // caught and returns false, possibly with the string outputs already filled.
                    // Unlike GetRecent, negative sizes still return true.
                    string[] WH = recent.SpacchettaValoreRecent(recent);
                    utente = WH[0];
                    ditta = WH[1];
                    width = Convert.ToInt16(WH[2]);
                    height = Convert.ToInt16(WH[3]);

                    esito = true;
                    

                }
            }
            catch (System.Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                esito = false;
            }

            return esito;
        }

        #endregion
    }
}
