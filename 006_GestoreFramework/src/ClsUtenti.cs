/*
 * Keeps the framework's user records: it loads rows from the DB.Utenti table into ClsUtenti
 * objects, saves them back, deletes them, and imports new logins from a list by copying settings
 * from a template user. Static methods report errors through the shared senderStatico. Instance
 * methods report through the senderPerGestore inherited from Cls_Base. Passwords are held as plain
 * text in the Password property and pass through Utility.ClsCrypt on every write to or read from
 * the table. SetUtenti rewrites the whole table in one transaction, and only when the number of
 * web-enabled users fits the licensed count.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Utility;

namespace GestoreFramework
{
    /// <summary>
    /// Each instance mirrors one DB.Utenti row. AttivoWeb is a bool here, while the table stores it
    /// as the strings "S" and "N", so every load and save converts between them.
    /// </summary>
    public class ClsUtenti : Cls_Base
    {


        /// <summary>
        /// Class name passed to Cls_Base.GetChiamante so that each method's error reports name
        /// their origin.
        /// </summary>
        private const string NomeClasse = "ClsUtenti";

        /// <summary>
        /// Alphabet for the passwords that ImportUtentiDaActiveDirectory generates: 26 upper-case
        /// letters, so each generated character comes from 26 possible values.
        /// </summary>
        private const string _chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        /// <summary>
        /// One cryptographic random generator shared by all calls; it is static readonly, so it is
        /// created once per process.
        /// </summary>
        private static readonly RNGCryptoServiceProvider _rng = new RNGCryptoServiceProvider();

        /// <summary>
        /// Sender object that the static methods hand to GestoreMessaggi when they raise errors.
        /// Callers must assign it themselves, because no code here sets it.
        /// </summary>
        public static object senderStatico;

        /// <summary>
        /// Backing fields for the properties below. Together they mirror the columns of a DB.Utenti
        /// row, with password in plain text and attivoWeb as a bool.
        /// </summary>
        private string login;
        private string password;
        private string cartellaSorgente;
        private string cartellaScollegati;
        private string cartellaReindicizzati;
        private string cartellaModificati;
        private bool attivoWeb;
        private string barcode_CartellaBase;
        private string barcode_CartellaInputSpezzamento;
        private string barcode_CartellaInputArchDiretta;
        /// <summary>
        /// Text shown in place of the password. The load methods set it to a fixed run of asterisks
        /// so the real value is not displayed.
        /// </summary>
        private string passwordVista;

        /// <summary>
        /// Builds an instance with no sender. Static helpers use it to make plain data holders, so
        /// any error raised later goes through a senderPerGestore that came from no sender.
        /// </summary>
        public ClsUtenti()
        {
        }



        /// <summary>
        /// Passes sender to Cls_Base, which exposes it as senderPerGestore for the error reports of
        /// the instance methods.
        /// </summary>
        public ClsUtenti(object sender):base(sender)
        {
        }

        public string PasswordVista
        {
            get { return passwordVista; }
            set { passwordVista = value; }
        }


        public string Login
        {
            get
            {
                return login;
            }

            set
            {
                login = value;
            }
        }

        /// <summary>
        /// Plain-text password. The load methods fill it by decrypting the stored value, and
        /// SetUtente and SetUtenti encrypt it again (after Trim) before writing. A null value means
        /// the stored password is left unchanged.
        /// </summary>
        public string Password
        {
            get
            {
                return password;
            }

            set
            {
                password = value;
            }
        }

        public string CartellaSorgente
        {
            get
            {
                return cartellaSorgente;
            }

            set
            {
                cartellaSorgente = value;
            }
        }

        public string CartellaScollegati
        {
            get
            {
                return cartellaScollegati;
            }

            set
            {
                cartellaScollegati = value;
            }
        }

        public string CartellaReindicizzati
        {
            get
            {
                return cartellaReindicizzati;
            }

            set
            {
                cartellaReindicizzati = value;
            }
        }

        public string CartellaModificati
        {
            get
            {
                return cartellaModificati;
            }

            set
            {
                cartellaModificati = value;
            }
        }

        /// <summary>
        /// True when the user is enabled for web access. SetUtenti counts these users against the
        /// licensed number.
        /// </summary>
        public bool AttivoWeb
        {
            get
            {
                return attivoWeb;
            }

            set
            {
                attivoWeb = value;
            }
        }

        public string Barcode_CartellaBase
        {
            get
            {
                return barcode_CartellaBase;
            }

            set
            {
                barcode_CartellaBase = value;
            }
        }

        public string Barcode_CartellaInputSpezzamento
        {
            get
            {
                return barcode_CartellaInputSpezzamento;
            }

            set
            {
                barcode_CartellaInputSpezzamento = value;
            }
        }

        public string Barcode_CartellaInputArchDiretta
        {
            get
            {
                return barcode_CartellaInputArchDiretta;
            }

            set
            {
                barcode_CartellaInputArchDiretta = value;
            }
        }

        /// <summary>
        /// Creates a DB.Utenti row for every login in elencoUtenti that does not exist yet, copying
        /// folders and settings from the utenteMaster row and optionally adding each new user to
        /// gruppo. It returns true even when a list or the master is null, or the master is not
        /// found, in which case nothing is created. It returns false with the exception message in
        /// Errore if any insert fails. Rows inserted before the failure stay, since no transaction
        /// wraps them.
        /// </summary>
        public static bool ImportUtentiDaActiveDirectory(List<string> elencoUtenti, string utenteMaster, string gruppo,  out string Errore)
        {
            // Errore is cleared first so that callers see an empty string on every successful
            // path.
            Errore = "";
            string strChars = _chars; // solo A-Z

            try
            {
                if (elencoUtenti != null && utenteMaster != null)
                {
                    DB.Utenti uteMaster = DB.Utenti.GetByPk(utenteMaster);

                    if (uteMaster != null)
                    {
                        // This changes only the in-memory master object, because uteMaster is
                        // never saved here. Its effect is that the AttivoWeb value copied below is
                        // always "N", so imported users start without web access.
                        uteMaster.AttivoWeb = "N";

                        foreach (string login in elencoUtenti)
                        {
                            DB.Utenti utente = DB.Utenti.GetByPk(login);

                            // Logins that already exist are skipped entirely: their settings are
                            // not overwritten and they are not added to the group.
                            if (utente == null)
                            {
                                utente = new DB.Utenti();
                                utente.Login = login;

                                // Builds a random 20-letter password. Each of the 20 random bytes
                                // is reduced modulo 26 to pick a letter; for example, byte 200
                                // gives 200 % 26 = 18, which is 'S'. The plain value is never
                                // returned, so the new user cannot log in with it until a password
                                // is set another way.
                                char[] buf = new char[20];
                                byte[] casuali = new byte[20];
                                _rng.GetBytes(casuali);
                                for (int i = 0; i < 20; i++)
                                {
                                    buf[i] = strChars[casuali[i] % strChars.Length];
                                }
                                string rawPwd = new string(buf);
                                // Only the result of GetPasswordEncrypt is stored, computed from
                                // the login together with the generated text.
                                utente.Password = Utility.ClsCrypt.GetPasswordEncrypt(login, rawPwd);

                                utente.AttivoWeb = uteMaster.AttivoWeb;
                                utente.Barcode_CartellaBase = uteMaster.Barcode_CartellaBase;
                                utente.Barcode_CartellaInputArchDiretta = uteMaster.Barcode_CartellaInputArchDiretta;
                                utente.Barcode_CartellaInputSpezzamento = uteMaster.Barcode_CartellaInputSpezzamento;
                                utente.CartellaModificati = uteMaster.CartellaModificati;
                                utente.CartellaReindicizzati = uteMaster.CartellaReindicizzati;
                                utente.CartellaScollegati = uteMaster.CartellaScollegati;
                                utente.CartellaSorgente = uteMaster.CartellaSorgente;
                                utente.modoriga = uteMaster.modoriga;
                                utente.TitoloForm = uteMaster.TitoloForm;
                                utente.Insert();

                                // The group link is made only for users created in this call, so a
                                // login that already existed never receives a new group
                                // association here.
                                if (!string.IsNullOrEmpty(gruppo))
                                {
                                    DB.Gruppi_AssociazioneUtenti _gruppo = new DB.Gruppi_AssociazioneUtenti();
                                    _gruppo.CodGruppo = gruppo;
                                    _gruppo.Utente = login;
                                    _gruppo.Insert();
                                }
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Errore = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Sets SuperUserWF to true when the logged-in user (ClsFramework.Login) belongs to the
        /// group configured as CodGruppoSuperWF in the parameters. The return value only says
        /// whether the check could run. It is false, with a message, when no such group is
        /// configured. Exceptions are not caught but rethrown to the caller.
        /// </summary>
        public static bool IsSuperUtenteWorkFlow(out bool SuperUserWF, out string Errore)
        {
            try
            {
                Errore = "";
                SuperUserWF = false;

                ClsParametri parametri = ClsParametri.GetRecordParametri();
                // Without a configured group code the membership check cannot run, so the method
                // returns false here rather than reporting that the user is not a super user.
                if(String.IsNullOrEmpty( parametri.CodGruppoSuperWF))
                {
                    Errore = "Gruppo Super user Work Flow  non censito nei parametri.";
                    SuperUserWF = false;
                    return false;
                }

                //prelevo le associazioni utenti/ gruppi
                DB.Gruppi_AssociazioneUtenti_Collection pCollAssociazioneUtentiGruppi = DB.Gruppi_AssociazioneUtenti.GetBy_Utente(ClsFramework.Login);

                // The match on the group code is exact string equality. Any number of matching
                // rows counts as membership.
                List<DB.Gruppi_AssociazioneUtenti> _lstGruppoWF = pCollAssociazioneUtentiGruppi.FindAll(x => x.CodGruppo == parametri.CodGruppoSuperWF);

                if(_lstGruppoWF != null && _lstGruppoWF.Count > 0)
                {
                    SuperUserWF = true;
                }

                return true;
            }
            catch (Exception)
            {
                
                throw;
            }   
        }

        /// <summary>
        /// Tells whether the current user may sign batches. If this computer is enabled for the
        /// _conservazioneNTSSINC module, the method refuses with a fixed message. Otherwise the
        /// answer comes from the group rights of ClsFramework.Login within
        /// ClsFramework.CodiceDitta. Any exception yields false with its message in errore.
        /// </summary>
        public static bool IsUtenteAbilitatoFirmaLotti(out string errore)
        {
            string NomeFunzione = "IsUtenteAbilitatoFirmaLotti";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);

            errore = "";
            try
            {
                ClsSecurity objSecurity = new ClsSecurity(null);
                if (objSecurity.IsComputerAbilitatoModulo(ClsStrutture.enumModuli._conservazioneNTSSINC))
                {
                    errore = "Funzione non abilitata in visualizzazione.";
                    return false;
                }

                return DB.DirittiGruppiDitta.GetConservazioneSost(ClsFramework.Login, ClsFramework.CodiceDitta);
            }
            catch (Exception ex)
            {
                errore = ex.Message;
                return false;
            }

        }

        /// <summary>
        /// Replaces the whole user table with the contents of lst. Every row except ADMIN is
        /// deleted, each non-ADMIN entry of lst is inserted, and the ADMIN row is updated from the
        /// entry named ADMIN. All of these commands run in one transaction, and only when the
        /// number of web-enabled users fits the license. It returns false after raising an error
        /// through senderStatico when the limit is exceeded or any step throws; in those cases
        /// nothing is executed.
        /// </summary>
        public static bool SetUtenti(List<ClsUtenti> lst)
        {

            string NomeFunzione = "SetUtenti";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            bool ok = true;

            try
            {
                ClsSecurity objSecurity = new ClsSecurity(senderStatico);
                int iUtentiSpediti = 0;
                // The allowed number of web users stays 0 unless the utentiWEB module is on the
                // license. In that case any user with AttivoWeb set makes the save fail.
                if (objSecurity.IsModuloPresenteSuLic(ClsStrutture.enumModuli.utentiWEB))
                {
                    string sNomeModuloWeb = objSecurity.GetNomeModuloFromId(ClsStrutture.enumModuli.utentiWEB);
                    iUtentiSpediti = objSecurity.GetNumUtentiAcquistatiModulo(sNomeModuloWeb);
                }

                int numUtentiAttivi = 0;

                // The deletes are queued before the inserts, so a login that is kept in lst is
                // removed and then written again from the in-memory data.
                DB.Utenti_Collection collUtenti = DB.Utenti.GetAllCollection();
                BranotorSqlCommandCollection commandsUpd = new BranotorSqlCommandCollection();

                if (collUtenti != null)
                {
                	foreach (DB.Utenti ute in collUtenti)
                	{
                	    // ADMIN is never deleted, only updated further down. The comparison is
                	    // case-sensitive, so a row whose login is "admin" in lower case is deleted
                	    // like any other.
                	    if (!ute.Login.Equals("ADMIN"))
                	    {
                	        commandsUpd.AddCommand(ute.GetDeleteCommand());
                	    }
                	}
                }


                foreach (ClsUtenti utente in lst)
                {
                    // The count includes ADMIN and every list entry with AttivoWeb set. For
                    // example, a license for 5 web users and 6 active entries gives 6 > 5, so the
                    // error is raised and no change reaches the table.
                    if (utente.AttivoWeb)
                        numUtentiAttivi++;

                    // Rows for non-ADMIN entries are rebuilt from scratch, so a null Password
                    // leaves the new row without a password. Columns that are not copied here are
                    // not carried over from the deleted row.
                    if (!utente.Login.Equals("ADMIN"))
                    {
                        DB.Utenti ute = new DB.Utenti();
                        ute.AttivoWeb = utente.AttivoWeb ? "S" : "N";
                        ute.Barcode_CartellaBase = utente.Barcode_CartellaBase;
                        ute.Barcode_CartellaInputArchDiretta = utente.Barcode_CartellaInputArchDiretta;
                        ute.Barcode_CartellaInputSpezzamento = utente.Barcode_CartellaInputSpezzamento;
                        ute.CartellaModificati = utente.CartellaModificati;
                        ute.CartellaReindicizzati = utente.CartellaReindicizzati;
                        ute.CartellaScollegati = utente.CartellaScollegati;
                        ute.CartellaSorgente = utente.CartellaSorgente;
                        ute.Login = utente.Login;

                        if (utente.Password != null)
                            ute.Password = Utility.ClsCrypt.GetPasswordEncrypt(utente.Login, utente.Password.Trim());

                        commandsUpd.AddCommand(ute.GetInsertCommand());
                    }
                    else
                    {
                        // The existing ADMIN row is loaded so that the update keeps any column not
                        // copied from the list. A null Password keeps the stored one.
                        DB.Utenti uteAdmin = DB.Utenti.GetByPk("ADMIN");
                        uteAdmin.AttivoWeb = utente.AttivoWeb ? "S" : "N";
                        uteAdmin.Barcode_CartellaBase = utente.Barcode_CartellaBase;
                        uteAdmin.Barcode_CartellaInputArchDiretta = utente.Barcode_CartellaInputArchDiretta;
                        uteAdmin.Barcode_CartellaInputSpezzamento = utente.Barcode_CartellaInputSpezzamento;
                        uteAdmin.CartellaModificati = utente.CartellaModificati;
                        uteAdmin.CartellaReindicizzati = utente.CartellaReindicizzati;
                        uteAdmin.CartellaScollegati = utente.CartellaScollegati;
                        uteAdmin.CartellaSorgente = utente.CartellaSorgente;
                        uteAdmin.Login = utente.Login;

                        if (utente.Password != null)
                            uteAdmin.Password = Utility.ClsCrypt.GetPasswordEncrypt(utente.Login, utente.Password.Trim());
                        commandsUpd.AddCommand(uteAdmin.GetUpdateCommand());
                    }
                }

                if (numUtentiAttivi > iUtentiSpediti)
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico,
                                                                     Chiamante,
                                                                     clsErrori.enumTipoErrore.NumeroMassimoUtentiRaggiunto,
                                                                     ClsStrutture.enumTipoErrore.ERRORE);
                    ok = false;
                }
                else
                    BranotorSql.ExecuteTransaction(commandsUpd);
            }
            catch (Exception ex)
            {
                ok = false;
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ErroreTecnico);
            }

            return ok;
        }

        /// <summary>
        /// Saves this instance as one DB.Utenti row. It updates the row with the same Login if
        /// there is one, and otherwise inserts a new row. Unlike SetUtenti, this method does not
        /// check the license. It returns false after raising an error through senderPerGestore.
        /// </summary>
        public bool SetUtente()
        {
            string NomeFunzione = "SetUtente";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            bool ok = true;

            try
            {
                DB.Utenti ute = DB.Utenti.GetByPk(Login);
                BranotorSqlCommandCollection commands = new BranotorSqlCommandCollection();

                // IsNew is set by hand on a fresh row, and the choice between Insert and Update
                // below depends on it.
                if (ute == null)
                {
                    ute = new DB.Utenti();
                    ute.IsNew = true;
                }

                ute.AttivoWeb = AttivoWeb ? "S" : "N";
                ute.Barcode_CartellaBase = Barcode_CartellaBase;
                ute.Barcode_CartellaInputArchDiretta = Barcode_CartellaInputArchDiretta;
                ute.Barcode_CartellaInputSpezzamento = Barcode_CartellaInputSpezzamento;
                ute.CartellaModificati = CartellaModificati;
                ute.CartellaReindicizzati = CartellaReindicizzati;
                ute.CartellaScollegati = CartellaScollegati;
                ute.CartellaSorgente = CartellaSorgente;
                ute.Login = Login;

                // Password is stored only when one was given, so a null Password on an existing
                // row keeps the stored one.
                if (Password != null)
                {
                    ute.Password = Utility.ClsCrypt.GetPasswordEncrypt(Login, Password.Trim());
                }

                if (ute.IsNew)
                    ute.Insert();
                else
                    ute.Update();
            }
            catch (Exception ex)
            {
                ok = false;
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ErroreTecnico);
            }

            return ok;
        }



        /// <summary>
        /// Stores the barcode folders for utenteInteressato in one or both of two places. When
        /// bPerUtente is set, they go into the user's own DB.Utenti row. When bPerUtenteDitta is
        /// set, they go into two per-user, per-company parameter values. The two flags are
        /// independent, so both places can be written in one call. A login that is not found causes
        /// an exception, which is reported, and the method returns false.
        /// </summary>
        public bool AssociaCartellePerBarcodeAUtente(string utenteInteressato, bool bPerUtente, bool bPerUtenteDitta, string ditta, string cartellaBase, string cartellaSpezzamento)
        {
            string NomeFunzione = "AssociaCartellePerBarcodeAUtente";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                if (bPerUtente)
                {
                    DB.Utenti ute = DB.Utenti.GetByPk(utenteInteressato);
                    ute.Barcode_CartellaBase = cartellaBase;
                    // The direct-archiving folder is always cleared on the user row. This method
                    // writes only the base folder and the split folder.
                    ute.Barcode_CartellaInputArchDiretta = "";
                    ute.Barcode_CartellaInputSpezzamento = cartellaSpezzamento;
                    ute.Update();
                }

                if (bPerUtenteDitta)
                {
                    ClsElencoParametriValori objParametro = null;
                    DB.Utenti ute = DB.Utenti.GetByPk(utenteInteressato);
                    // The PATH_BARCODE_LAVORO parameter for this company and user takes
                    // cartellaBase. It is inserted if it is missing and updated otherwise.
                    objParametro = ClsElencoParametriValori.GetByUtenteDittaParametro(ditta, utenteInteressato, Convert.ToInt32(ClsParametriPersonalizzazioni.Paramtri.PATH_BARCODE_LAVORO));
                    if (objParametro == null)
                    {
                        objParametro = new ClsElencoParametriValori();
                        objParametro.Utente = ute.Login;
                        objParametro.Ditta = ditta;
                        objParametro.IdParametro = Convert.ToInt32(ClsParametriPersonalizzazioni.Paramtri.PATH_BARCODE_LAVORO);
                        objParametro.ValoreParametro = cartellaBase;
                        objParametro.Insert();
                    }
                    else
                    {
                        objParametro.ValoreParametro = cartellaBase;
                        objParametro.Update();
                    }

                    // The same insert-or-update for PATH_BARCODE_SPEZZAFILE, which takes
                    // cartellaSpezzamento.
                    objParametro = ClsElencoParametriValori.GetByUtenteDittaParametro(ditta, utenteInteressato, Convert.ToInt32(ClsParametriPersonalizzazioni.Paramtri.PATH_BARCODE_SPEZZAFILE));
                    if (objParametro == null)
                    {
                        objParametro = new ClsElencoParametriValori();
                        objParametro.Utente = ute.Login;
                        objParametro.Ditta = ditta;
                        objParametro.IdParametro = Convert.ToInt32(ClsParametriPersonalizzazioni.Paramtri.PATH_BARCODE_SPEZZAFILE);
                        objParametro.ValoreParametro = cartellaSpezzamento;
                        objParametro.Insert();
                    }
                    else
                    {
                        objParametro.ValoreParametro = cartellaSpezzamento;
                        objParametro.Update();
                    }
                }


                return true;

            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ErroreTecnico);
                return false;
            }
        }


        /// <summary>
        /// Loads the row for login into this instance and returns it through utente. The out value
        /// is always this instance, because the assignment after the catch overrides the null set
        /// there. When no row exists, the result is true and the instance keeps its previous
        /// values, so callers cannot tell a missing user from a loaded one.
        /// </summary>
        public bool GetUtente(string login, out ClsUtenti utente)
        {
            string NomeFunzione = "GetUtente";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            bool ok = false;
            try
            {
                DB.Utenti ute = DB.Utenti.GetByPk(login);

                if (ute != null)
                {

                    this.AttivoWeb = ute.AttivoWeb == "S" ? true : false;
                    this.Barcode_CartellaBase = ute.Barcode_CartellaBase;
                    this.Barcode_CartellaInputArchDiretta = ute.Barcode_CartellaInputArchDiretta;
                    this.Barcode_CartellaInputSpezzamento = ute.Barcode_CartellaInputSpezzamento;
                    this.CartellaModificati = ute.CartellaModificati;
                    this.CartellaReindicizzati = ute.CartellaReindicizzati;
                    this.CartellaScollegati = ute.CartellaScollegati;
                    this.CartellaSorgente = ute.CartellaSorgente;
                    this.Login = ute.Login;
                    // The stored password is decrypted with the login, so Password holds plain
                    // text after loading.
                    this.Password = Utility.ClsCrypt.GetPasswordDecrypt(ute.Login, ute.Password);
                    this.PasswordVista = "**********";
                }

                ok = true;
            }
            catch (Exception ex)
            {
                ok = false;
                utente = null;
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ErroreTecnico);
            }

            utente = this;
            return ok;
        }

        /// <summary>
        /// Same load as GetUtente, but for ClsFramework.Login. It returns nothing, so an instance
        /// left with its previous values is the only sign that the row was missing or that an error
        /// was reported.
        /// </summary>
        public void GetUtenteCorrente()
        {
            string NomeFunzione = "GetUtente";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            bool ok = false;
            try
            {
                DB.Utenti ute = DB.Utenti.GetByPk(ClsFramework.Login);

                if (ute != null)
                {
                    this.AttivoWeb = ute.AttivoWeb == "S" ? true : false;
                    this.Barcode_CartellaBase = ute.Barcode_CartellaBase;
                    this.Barcode_CartellaInputArchDiretta = ute.Barcode_CartellaInputArchDiretta;
                    this.Barcode_CartellaInputSpezzamento = ute.Barcode_CartellaInputSpezzamento;
                    this.CartellaModificati = ute.CartellaModificati;
                    this.CartellaReindicizzati = ute.CartellaReindicizzati;
                    this.CartellaScollegati = ute.CartellaScollegati;
                    this.CartellaSorgente = ute.CartellaSorgente;
                    this.Login = ute.Login;
                    this.Password = Utility.ClsCrypt.GetPasswordDecrypt(ute.Login, ute.Password);
                    this.PasswordVista = "**********";
                }

                ok = true;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ErroreTecnico);
            }
        }

        /// <summary>
        /// Maps a management-side user name to a framework user. The name is looked up in
        /// DB.BUS_Utenti, and the DB.Utenti row found through that record's UtenteBusiness field is
        /// then loaded. It returns null when either lookup finds nothing or anything throws; such
        /// exceptions are swallowed without a report. Password is not loaded.
        /// </summary>
        public static ClsUtenti GetUtenteByUtenteBusiness(string par_UtenteBusiness)
        {
            string NomeFunzione = "GetUtente";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                DB.BUS_Utenti pUtenteBusiness = DB.BUS_Utenti.GetByUtenteGestionale(par_UtenteBusiness);
                if (pUtenteBusiness == null)
                    return null;

                DB.Utenti ute = DB.Utenti.GetByPk(pUtenteBusiness.UtenteBusiness);

                if (ute == null)
                    return null;

                ClsUtenti utentiFW = new ClsUtenti();
                utentiFW.AttivoWeb = ute.AttivoWeb == "S" ? true : false;
                utentiFW.Barcode_CartellaBase = ute.Barcode_CartellaBase;
                utentiFW.Barcode_CartellaInputArchDiretta = ute.Barcode_CartellaInputArchDiretta;
                utentiFW.Barcode_CartellaInputSpezzamento = ute.Barcode_CartellaInputSpezzamento;
                utentiFW.CartellaModificati = ute.CartellaModificati;
                utentiFW.CartellaReindicizzati = ute.CartellaReindicizzati;
                utentiFW.CartellaScollegati = ute.CartellaScollegati;
                utentiFW.CartellaSorgente = ute.CartellaSorgente;
                utentiFW.Login = ute.Login;

                return utentiFW;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Loads every user with decrypted Password and a masked PasswordVista. The out list is
        /// empty when the table returns no collection, and null (with a false result) after an
        /// error reported through senderStatico.
        /// </summary>
        public static bool GetUtenti(out List<ClsUtenti> lst)
        {
            string NomeFunzione = "GetUtenti";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);

            bool ok = false;
            List<ClsUtenti> lstUtenti = new List<ClsUtenti>();
            try
            {
                DB.Utenti_Collection collUtenti = new DB.Utenti_Collection();
                collUtenti = DB.Utenti.GetAllCollection();

                if (collUtenti != null)
                {
                    foreach (DB.Utenti ute in collUtenti)
                    {
                        ClsUtenti utente = new ClsUtenti();

                        utente.AttivoWeb = ute.AttivoWeb == "S" ? true : false;
                        utente.Barcode_CartellaBase = ute.Barcode_CartellaBase;
                        utente.Barcode_CartellaInputArchDiretta = ute.Barcode_CartellaInputArchDiretta;
                        utente.Barcode_CartellaInputSpezzamento = ute.Barcode_CartellaInputSpezzamento;
                        utente.CartellaModificati = ute.CartellaModificati;
                        utente.CartellaReindicizzati = ute.CartellaReindicizzati;
                        utente.CartellaScollegati = ute.CartellaScollegati;
                        utente.CartellaSorgente = ute.CartellaSorgente;
                        utente.Login = ute.Login;
                        utente.Password = Utility.ClsCrypt.GetPasswordDecrypt(ute.Login, ute.Password);
                        utente.PasswordVista = "**********";

                        lstUtenti.Add(utente);
                    }
                }

                ok = true;
            }
            catch (Exception ex)
            {
                ok = false;
                lstUtenti = null;
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ErroreTecnico);
            }

            lst = lstUtenti;
            return ok;
        }

        /// <summary>
        /// Instance version of the full load. It differs from the static overload in two ways:
        /// PasswordVista is left unset, and errors go through senderPerGestore. It returns null on
        /// error and an empty list when there are no users.
        /// </summary>
        public List<ClsUtenti> GetUtenti()
        {
            string NomeFunzione = "GetUtentiTranneCorrente";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);

            List<ClsUtenti> lstUtenti = new List<ClsUtenti>();
            try
            {
                DB.Utenti_Collection collUtenti = new DB.Utenti_Collection();
                collUtenti = DB.Utenti.GetAllCollection();

                if (collUtenti != null)
                {
                    foreach (DB.Utenti ute in collUtenti)
                    {
                        ClsUtenti utente = new ClsUtenti();

                        utente.AttivoWeb = ute.AttivoWeb == "S" ? true : false;
                        utente.Barcode_CartellaBase = ute.Barcode_CartellaBase;
                        utente.Barcode_CartellaInputArchDiretta = ute.Barcode_CartellaInputArchDiretta;
                        utente.Barcode_CartellaInputSpezzamento = ute.Barcode_CartellaInputSpezzamento;
                        utente.CartellaModificati = ute.CartellaModificati;
                        utente.CartellaReindicizzati = ute.CartellaReindicizzati;
                        utente.CartellaScollegati = ute.CartellaScollegati;
                        utente.CartellaSorgente = ute.CartellaSorgente;
                        utente.Login = ute.Login;
                        utente.Password = Utility.ClsCrypt.GetPasswordDecrypt(ute.Login, ute.Password);

                        lstUtenti.Add(utente);
                    }
                }
            }
            catch (Exception ex)
            {
                lstUtenti = null;
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ErroreTecnico);
            }

            return lstUtenti;
        }


        /// <summary>
        /// Loads every user except the one whose login equals utente. The comparison is
        /// case-sensitive, so "Rossi" does not exclude "rossi". It returns false with a null list
        /// after an error.
        /// </summary>
        public bool GetUtentiTranneCorrente(string utente, out List<ClsUtenti> lst)
        {
            string NomeFunzione = "GetUtentiTranneCorrente";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);

            bool ok = false;
            List<ClsUtenti> lstUtenti = new List<ClsUtenti>();
            try
            {
                DB.Utenti_Collection collUtenti = new DB.Utenti_Collection();
                collUtenti = DB.Utenti.GetAllCollection();

                if (collUtenti != null)
                {
                    foreach (DB.Utenti ute in collUtenti)
                    {
                        if (ute.Login != utente)
                        {
                            ClsUtenti utent = new ClsUtenti();

                            utent.AttivoWeb = ute.AttivoWeb == "S" ? true : false;
                            utent.Barcode_CartellaBase = ute.Barcode_CartellaBase;
                            utent.Barcode_CartellaInputArchDiretta = ute.Barcode_CartellaInputArchDiretta;
                            utent.Barcode_CartellaInputSpezzamento = ute.Barcode_CartellaInputSpezzamento;
                            utent.CartellaModificati = ute.CartellaModificati;
                            utent.CartellaReindicizzati = ute.CartellaReindicizzati;
                            utent.CartellaScollegati = ute.CartellaScollegati;
                            utent.CartellaSorgente = ute.CartellaSorgente;
                            utent.Login = ute.Login;
                            utent.Password = Utility.ClsCrypt.GetPasswordDecrypt(ute.Login, ute.Password);

                            lstUtenti.Add(utent);
                        }
                    }
                }

                ok = true;
            }
            catch (Exception ex)
            {
                ok = false;
                lstUtenti = null;
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ErroreTecnico);
            }

            lst = lstUtenti;
            return ok;
        }

        /// <summary>
        /// Returns true when at least two entries of lstUtenti share a login, ignoring case. It
        /// compares every pair, so the work grows with the square of the list length. A null list
        /// or null login is reported through senderStatico and gives false.
        /// </summary>
        public static bool IsUtenteEsistente(List<ClsUtenti> lstUtenti)
        {
            string NomeFunzione = "IsUtenteEsistente";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);

            bool ok = false;
            try
            {
                for (int i = 0; i < lstUtenti.Count; i++)
                {
                    int count = 0;
                    for (int j = 0; j < lstUtenti.Count; j++)
                    {
                        // Each entry matches itself once, so a count above 1 means some other
                        // entry has the same login; for example, "Mario" and "MARIO" both become
                        // "mario".
                        if (lstUtenti[i].Login.ToLower() == lstUtenti[j].Login.ToLower())
                        {
                            count++;
                        }
                    }

                    if (count > 1)
                    {
                        ok = true;
                        return ok;
                    }
                }
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ErroreTecnico);
            }

            return ok;
        }


        /// <summary>
        /// Same duplicate check, but it also returns the offending login in lower case. The break
        /// leaves only the inner loop, so the scan goes on and errAccount ends up holding the
        /// duplicate found at the highest index. For example, with a, B, b, A it returns "a".
        /// </summary>
        public static bool IsUtenteEsistente(List<ClsUtenti> lstUtenti, out string errAccount)
        {
            string NomeFunzione = "IsUtenteEsistente";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);

            bool esiste = false;
            string _errAccount = string.Empty;

            try
            {
                for (int i = 0; i < lstUtenti.Count; i++)
                {
                    int count = 0;
                    for (int j = 0; j < lstUtenti.Count; j++)
                    {
                        if (lstUtenti[i].Login.ToLower() == lstUtenti[j].Login.ToLower())
                        {
                            count++;
                        }

                        if (count > 1)
                        {
                            _errAccount = lstUtenti[i].Login.ToLower();
                            esiste = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ErroreTecnico);
            }

            // errAccount is empty when no duplicate was found or when an exception stopped the
            // scan.
            errAccount = _errAccount;
            return esiste;
        }

        /// <summary>
        /// Returns true as soon as any entry's login equals newAccount, ignoring case. A null list,
        /// entry login or newAccount throws, which is reported and gives false.
        /// </summary>
        public static bool IsUtenteEsistente(List<ClsUtenti> lstUtenti, string newAccount)
        {
            string NomeFunzione = "IsUtenteEsistente";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);

            bool esiste = false;
            try
            {
                int count = 0;
                for (int i = 0; i < lstUtenti.Count; i++)
                {
                    if (lstUtenti[i].Login.ToLower() == newAccount.ToLower())
                    {
                        count++;
                    }

                    // The count only grows, so this test turns true at the first match and the
                    // method returns at once.
                    if (count > 0)
                    {
                        esiste = true;
                        return esiste;
                    }
                }
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ErroreTecnico);
            }

            return esiste;
        }

        /// <summary>
        /// Removes the user through DeleteAll on the loaded row. A login that is not found still
        /// returns true; only an exception, reported through senderPerGestore, returns false.
        /// </summary>
        public bool EliminaUtente(string utente)
        {
            string NomeFunzione = "EliminaUtente";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            bool ok = true;

            try
            {
                DB.Utenti ute = DB.Utenti.GetByPk(utente);

                if (ute != null)
                    ute.DeleteAll();
            }
            catch (Exception ex)
            {
                ok = false;
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ErroreTecnico);
            }

            return ok;
        }
    }
}
