using System;
using System.Collections.Generic;
using System.Linq;
using GestoreMessaggi;
using Utility;

namespace GestoreFramework
{
    /// <summary>
    /// Login, permissions, machine identity and licence checks of the framework.
    /// Login state is kept in ClsFramework. Passwords are stored as Utility.ClsCrypt.GetPasswordEncrypt
    /// writes them (ClsUtenti, ClsOperat), so they are compared after GetPasswordDecrypt.
    /// A licence counts only when its check code (KEY_DatiLicenza.CodiceControllo) verifies. The way to
    /// verify that code is not part of this product's sources, so no licence verifies: every module
    /// answers "not present / not enabled", purchased users are 0 and the licence counts as expired.
    /// </summary>
    public class ClsSecurity : Cls_Base
    {
        const string NomeClasse = "ClsSecurity";

        public ClsSecurity(object sender) : base(sender)
        {
        }

        #region Login

        /// <summary>
        /// Checks user, password (when bControlloPwd) and company. Failures are reported through
        /// GeneraErrore and answer false. cambioPassword is set when the password must be renewed;
        /// the users table keeps no expiry, so it stays false.
        /// </summary>
        public static bool ValidaLoginBusinessFile(string login, string pwd, string codDitta, ref bool cambioPassword, bool bLanciatoDaSDK, bool bControlloPwd)
        {
            string chiamante = GetChiamante(NomeClasse, "ValidaLoginBusinessFile");
            cambioPassword = false;
            try
            {
                if (!VerificaCredenziali(login, pwd, codDitta, bControlloPwd, true, chiamante))
                    return false;

                // The user must reach the company through at least one of its groups.
                ClsStrutture.enumPermessi permessoDitta = GetPermessoUtenteVersoDitta(login, codDitta);
                if (permessoDitta == ClsStrutture.enumPermessi.NESSUN_PERMESSO)
                {
                    ClsGestioneMessaggi.GeneraErrore(ClsFramework.senderFramework, chiamante, "L'utente " + login + " non ha accesso alla ditta " + codDitta + ".", ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                }
                ClsFramework.gIsLanciatoDaSDK = bLanciatoDaSDK;
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(ClsFramework.senderFramework, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
        }

        /// <summary>
        /// Sets the login state of ClsFramework (login, company, administrator flag) after checking
        /// that user and company exist and, with bControlloPwd, that the password matches.
        /// </summary>
        public static bool ImpostaDatiLogin(string login, string pwd, string codDitta, bool bControlloPwd, bool bVisMsg = true)
        {
            string chiamante = GetChiamante(NomeClasse, "ImpostaDatiLogin");
            try
            {
                if (!VerificaCredenziali(login, pwd, codDitta, bControlloPwd, bVisMsg, chiamante))
                    return false;

                ClsFramework.gLogin = login;
                ClsFramework.gCodiceDitta = codDitta;
                ClsFramework.gIsAmministratore = IsUtenteAmministratore(login);
                // The ERP company/user are cached per login and company: a new login reads them again.
                ClsFramework.gAziendaBusiness = string.Empty;
                ClsFramework.gDittaBusiness = string.Empty;
                ClsFramework.gUtenteBusiness = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                if (bVisMsg)
                    ClsGestioneMessaggi.GeneraErrore(ClsFramework.senderFramework, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
        }

        private static bool VerificaCredenziali(string login, string pwd, string codDitta, bool bControlloPwd, bool bVisMsg, string chiamante)
        {
            DB.Utenti utente = string.IsNullOrEmpty(login) ? null : DB.Utenti.GetByPk(login);
            if (utente == null)
            {
                if (bVisMsg)
                    ClsGestioneMessaggi.GeneraErrore(ClsFramework.senderFramework, chiamante, "Utente " + login + " inesistente.", ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
            if (bControlloPwd)
            {
                string pwdMemorizzata = ClsCrypt.GetPasswordDecrypt(utente.Login, utente.Password ?? string.Empty);
                if (!string.Equals(pwdMemorizzata, (pwd ?? string.Empty).Trim(), StringComparison.Ordinal))
                {
                    if (bVisMsg)
                        ClsGestioneMessaggi.GeneraErrore(ClsFramework.senderFramework, chiamante, "Password errata per l'utente " + login + ".", ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                }
            }
            if (string.IsNullOrEmpty(codDitta) || DB.Ditte.GetByPk(codDitta) == null)
            {
                if (bVisMsg)
                    ClsGestioneMessaggi.GeneraErrore(ClsFramework.senderFramework, chiamante, "Ditta " + codDitta + " inesistente.", ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Switches off the permission checks on documents and dossiers (SDK option).
        /// </summary>
        public static void SetBypassControlliDocFascicoli(bool bDisabilitaControlli)
        {
            ClsFramework.gBypassControlliDocFascicoli = bDisabilitaControlli;
        }

        #endregion Login

        #region Permessi

        /// <summary>
        /// True when the user belongs to a group flagged as administrator.
        /// </summary>
        public static bool IsUtenteAmministratore(string login)
        {
            string gruppi;
            if (!ClsFramework.GetGruppiAppartenenzaUtente(login, out gruppi, false, false))
                return false;
            foreach (string gruppo in gruppi.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (ClsFramework.IsGruppoAmministratore(gruppo))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Permission of the user toward the company, from the rights of its groups on the company
        /// (administrators have full rights).
        /// </summary>
        public static ClsStrutture.enumPermessi GetPermessoUtenteVersoDitta(string login, string codDitta)
        {
            string errore = string.Empty;
            return DB.DirittiGruppiDitta.GetPermessoUtenteVersoDitta(IsUtenteAmministratore(login), login, codDitta, errore);
        }

        /// <summary>
        /// Permission of the user on an object (category, base table, dossier) for the company:
        /// the lowest of the group rights toward the company, the company rights on the object and
        /// the best right of the user's groups on the object. Administrators get Amministrazione.
        /// </summary>
        public static ClsStrutture.enumPermessi GetPermesso(string login, string codDitta, ClsStrutture.enumTipoDiOggetto tipoOggetto, int codice)
        {
            if (IsUtenteAmministratore(login))
                return ClsStrutture.enumPermessi.Amministrazione;

            string tipo = GetTipoDiritto(tipoOggetto);

            // Level 0 none, 1 read, 2 read and copy, 3 write.
            ClsStrutture.enumPermessi permessoDitta = GetPermessoUtenteVersoDitta(login, codDitta);
            int livelloDitta = permessoDitta == ClsStrutture.enumPermessi.SCRITTURA_LETTURA ? 3 : (permessoDitta == ClsStrutture.enumPermessi.NESSUN_PERMESSO ? 0 : 2);

            int livelloOggettoDitta = 0;
            DB.DirittiDitta dirittoDitta = DB.DirittiDitta.GetByPk(codDitta, tipo, codice);
            if (dirittoDitta != null)
                livelloOggettoDitta = dirittoDitta.Scrittura == "S" ? 3 : (dirittoDitta.Lettura == "S" ? 2 : 0);

            int livelloGruppi = 0;
            System.Data.DataTable dt = DB.DirittiGruppi.GetByTipoGruppiUtenteCodiceTab(login, tipo, codice);
            if (dt != null)
            {
                foreach (System.Data.DataRow r in dt.Rows)
                {
                    int livello = r["Scrittura"].ToString() == "S" ? 3 : (r["CopiaFile"].ToString() == "S" ? 2 : (r["Lettura"].ToString() == "S" ? 1 : 0));
                    livelloGruppi = Math.Max(livelloGruppi, livello);
                }
            }

            switch (Math.Min(livelloDitta, Math.Min(livelloOggettoDitta, livelloGruppi)))
            {
                // Write rights allow saving and deleting documents (ClsDocumento requires ELIMINAZIONE).
                case 3: return ClsStrutture.enumPermessi.ELIMINAZIONE;
                case 2: return ClsStrutture.enumPermessi.LETTURA_COPIA_FILE;
                case 1: return ClsStrutture.enumPermessi.LETTURA;
                default: return ClsStrutture.enumPermessi.NESSUN_PERMESSO;
            }
        }

        // Rights rows name the object kind with one letter: C category, T base table, F dossier.
        private static string GetTipoDiritto(ClsStrutture.enumTipoDiOggetto tipoOggetto)
        {
            switch (tipoOggetto)
            {
                case ClsStrutture.enumTipoDiOggetto.ANAGRAFE: return "T";
                case ClsStrutture.enumTipoDiOggetto.FASCICOLO: return "F";
                default: return "C";
            }
        }

        public static bool TabellaEsistente(string nomeTabella)
        {
            return DB.EntityDinamica.IsTabellaEsistente(nomeTabella);
        }

        #endregion Permessi

        #region Macchina

        public static string GetPathApplicazione()
        {
            return clsFile.GetPathApplicazione();
        }

        public string GetNomeMacchina()
        {
            return clsUtilitySecurity.getNomeMacchina();
        }

        public string GetHardwareId()
        {
            return clsUtilitySecurity.getIDMacchina();
        }

        #endregion Macchina

        #region Licenza

        /// <summary>
        /// The licence data as stored (first row of KEY_DatiLicenza), or an empty record.
        /// </summary>
        public static DB.KEY_DatiLicenza infoLicenza
        {
            get
            {
                DB.KEY_DatiLicenza_Collection coll = DB.KEY_DatiLicenza.GetAllCollection();
                if (coll != null && coll.Count > 0)
                    return coll[0];
                return new DB.KEY_DatiLicenza();
            }
        }

        /// <summary>
        /// Whether the archive key of the licence is valid; it is part of the licence, so it holds
        /// only for a verified licence.
        /// </summary>
        public static bool bChiaveNTSProjectValida
        {
            get { return IsLicenzaVerificata(); }
        }

        /// <summary>
        /// A licence counts only when its check code verifies. The verification of
        /// KEY_DatiLicenza.CodiceControllo is not part of this product's sources, so no licence
        /// verifies.
        /// </summary>
        private static bool IsLicenzaVerificata()
        {
            return false;
        }

        public bool IsLicenzaScaduta()
        {
            if (!IsLicenzaVerificata())
                return true;
            DateTime scadenza;
            string dataScadenza = infoLicenza.DataScadenza;
            if (string.IsNullOrEmpty(dataScadenza))
                return false;
            if (!DateTime.TryParse(dataScadenza, out scadenza))
                return true;
            return scadenza.Date < DateTime.Today;
        }

        public string GetNomeModuloFromId(ClsStrutture.enumModuli modulo)
        {
            return modulo.ToString();
        }

        /// <summary>
        /// No table of module descriptions exists; "" lets the caller show the module name.
        /// </summary>
        public string GetDescrizioneFromNomeModulo(string nomeModulo)
        {
            return string.Empty;
        }

        public bool IsModuloPresenteSuLic(ClsStrutture.enumModuli modulo)
        {
            if (!IsLicenzaVerificata())
                return false;
            string nome = GetNomeModuloFromId(modulo);
            return DB.KEY_ModuliAcquistati.GetAllCollection().Any(m => string.Equals(m.NomeModulo, nome, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Users purchased for the module; 0 when the licence does not verify.
        /// </summary>
        public int GetNumUtentiAcquistatiModulo(string nomeModulo)
        {
            if (!IsLicenzaVerificata())
                return 0;
            DB.KEY_ModuliAcquistati acquistato = DB.KEY_ModuliAcquistati.GetAllCollection().FirstOrDefault(m => string.Equals(m.NomeModulo, nomeModulo, StringComparison.OrdinalIgnoreCase));
            return acquistato == null ? 0 : Convert.ToInt32(acquistato.UtentiAcquistati);
        }

        /// <summary>
        /// Computers on which the module is activated.
        /// </summary>
        public int GetNumUtentiAttiviModulo(string nomeModulo)
        {
            return DB.KEY_ModuliAttivati.GetAllCollection().Where(m => string.Equals(m.NomeModulo, nomeModulo, StringComparison.OrdinalIgnoreCase))
                .Select(m => m.IdMacchina + "|" + m.NomeMacchina).Distinct().Count();
        }

        /// <summary>
        /// True when a verified, unexpired licence holds the module and it is activated for this
        /// computer (machine name and hardware id).
        /// </summary>
        public bool IsComputerAbilitatoModulo(ClsStrutture.enumModuli modulo)
        {
            if (!IsLicenzaVerificata() || IsLicenzaScaduta() || !IsModuloPresenteSuLic(modulo))
                return false;
            DB.KEY_ModuliAttivati_Collection attivati = DB.KEY_ModuliAttivati.GetModuliAttivati(GetNomeMacchina(), GetNomeModuloFromId(modulo));
            return attivati != null && attivati.Any(m => m.IdMacchina == GetHardwareId());
        }

        #endregion Licenza
    }
}
