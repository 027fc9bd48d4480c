// Gestione dell'aggiornamento e conversioni del database

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Utility;
using GestoreFiles;
using GestoreMessaggi;

namespace GestoreFramework
{
    /// <summary>
    /// Drives maintenance of the application database: saving the initial folder settings, checking
    /// connection parameters, running the XML update scripts for the versions still missing,
    /// converting char columns to nvarchar, creating a new database from a SQL script, and
    /// re-saving every category and base table. Each public method validates its input, tests the
    /// connection, points the shared connection settings at the chosen server, and then delegates
    /// to the private helpers. Outcomes, including successes, reach the user through
    /// ClsGestioneMessaggi.GeneraErrore, with ATTENZIONE for notices and Parametrico for errors,
    /// rather than through exceptions.
    /// </summary>
    public class ClsGestioneDB : Cls_Base
    {
        #region Variabili locali

        /// <summary>
        /// Combined with each method name by Cls_Base.GetChiamante to build the Chiamante label
        /// attached to every message raised by this class.
        /// </summary>
        private const string NomeClasse = "ClsGestioneDB";

        public static object senderStatico;
        #endregion


        #region Metodi costruttori
        /// <summary>
        /// Parameterless constructor: nothing is passed to Cls_Base, so whatever sender the base
        /// supplies by default is the one used for messages.
        /// </summary>
        public ClsGestioneDB()
        {

        }
        /// <summary>
        /// Forwards the sender to Cls_Base; the inherited senderPerGestore is the value every
        /// GeneraErrore call in this class passes to the message handler.
        /// </summary>
        public ClsGestioneDB(object sender) : base(sender)
        {

        }
        #endregion

        #region metodi pubblici

        /// <summary>
        /// Validates the six folders and then stores them in two places: the Admin user row holds
        /// sources, disconnected, reindexed and modified, while the first Parametri row holds
        /// updates and the indexed-files base path. A blank (whitespace-only) folder skips its
        /// check and is still saved as given. A null argument makes Trim throw; the catch reports
        /// it and returns false. Checks run in parameter order and stop at the first failing
        /// folder, so only one error is shown per call.
        /// </summary>
        public bool SalvaImpostazioniIniziali(string cartellaSorgenti, string cartellaScollegati, string cartellaReindicizzati, string cartellaModificati, string cartellaBaseFileIndicizzati, string cartellaAggiornamenti)
        {
            string nomeMetodo = "SalvaImpostazioniIniziali";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {

                if (cartellaSorgenti.Trim() != "")
                {
                    if (!ClsGestoreFiles.EsistenzaCartella(cartellaSorgenti))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, clsErrori.enumTipoErrore.CartellaSorgentiInesistente, ClsStrutture.enumTipoErrore.Normale, cartellaSorgenti);
                        return false;
                    }
                }
                if (cartellaScollegati.Trim() != "")
                {
                    if (!ClsGestoreFiles.EsistenzaCartella(cartellaScollegati))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, clsErrori.enumTipoErrore.CartellaScollegatiInesistente, ClsStrutture.enumTipoErrore.Normale, cartellaScollegati);
                        return false;
                    }
                }
                if (cartellaReindicizzati.Trim() != "")
                {
                    if (!ClsGestoreFiles.EsistenzaCartella(cartellaReindicizzati))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, clsErrori.enumTipoErrore.CartellaReindicizzatiInesistente, ClsStrutture.enumTipoErrore.Normale, cartellaReindicizzati);
                        return false;
                    }
                }
                if (cartellaModificati.Trim() != "")
                {
                    if (!ClsGestoreFiles.EsistenzaCartella(cartellaModificati))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, clsErrori.enumTipoErrore.CartellaModificatiInesistente, ClsStrutture.enumTipoErrore.Normale, cartellaModificati);
                        return false;
                    }
                }
                if (cartellaBaseFileIndicizzati.Trim() != "")
                {
                    if (!ClsGestoreFiles.EsistenzaCartella(cartellaBaseFileIndicizzati))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, clsErrori.enumTipoErrore.CartellaBaseFileIndicizzatiInesistente, ClsStrutture.enumTipoErrore.Normale, cartellaBaseFileIndicizzati);
                        return false;
                    }
                }

                // Besides existing, the updates folder must be empty; a folder that exists but
                // contains anything is rejected with CartellaAggiornamentiNonVuota.
                if (cartellaAggiornamenti.Trim() != "")
                {
                    if (!ClsGestoreFiles.EsistenzaCartella(cartellaAggiornamenti))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, clsErrori.enumTipoErrore.CartellaAggiornamentiInesistente, ClsStrutture.enumTipoErrore.Normale, cartellaAggiornamenti);
                        return false;
                    }
                    if(!ClsGestoreFiles.IsCartellaVuota(cartellaAggiornamenti))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, clsErrori.enumTipoErrore.CartellaAggiornamentiNonVuota, ClsStrutture.enumTipoErrore.Normale, cartellaAggiornamenti);
                        return false;
                    }
                }

                // The settings are tied to the user with primary key "Admin"; if that row is
                // missing, nothing is written and the method fails before any update.
                DB.Utenti utente = DB.Utenti.GetByPk("Admin");
                if (utente == null)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, clsErrori.enumTipoErrore.Utenti_DatiErrati_Admin, ClsStrutture.enumTipoErrore.Normale);
                    return false;
                }
                // The Admin row is updated before Parametri is read, so if the Parametri step
                // throws, the user folders stay saved while the two global folders do not.
                utente.CartellaSorgente = cartellaSorgenti;
                utente.CartellaScollegati = cartellaScollegati;
                utente.CartellaReindicizzati = cartellaReindicizzati;
                utente.CartellaModificati = cartellaModificati;
                utente.Update();

                // Only the first row of Parametri is changed. With an empty table the updates and
                // indexed-files folders are silently not stored, yet the method still returns
                // true.
                DB.Parametri_Collection parametri = DB.Parametri.GetAllCollection();
                if (parametri.Count > 0)
                {
                    parametri[0].CartellaAggiornamenti = cartellaAggiornamenti;
                    parametri[0].PathBaseFileIndicizzati = cartellaBaseFileIndicizzati;
                    parametri[0].Update();
                }

                return true;

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Parametrico);
                return false;
            }
        }

        /// <summary>
        /// Re-saves every category against a database that is already at the framework version.
        /// Server and database names are always required; the user is required only when tipoDb is
        /// exactly "SQLSERVER", a case-sensitive comparison. Returns true once the categories have
        /// been processed, whatever their individual outcome; per-category results appear only in
        /// the summary message.
        /// </summary>
        public bool AggiornaCategorie(string nomeServer, string nomeDb, string utente, string pwd, string tipoDb)
        {
            string nomeMetodo = "AggiornaCategorie";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                if (nomeServer.Trim() == "")
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Nome del Server obbligatorio.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }
                if (utente.Trim() == "" && tipoDb == "SQLSERVER")
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Nome utente obbligatorio.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }
                if (nomeDb.Trim() == "")
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Nome database obbligatorio.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }

                bool esitoCTLNomeComputer;
                // The out flag esitoCTLNomeComputer, not the returned esitoConnessione, decides
                // whether the method continues.
                bool esitoConnessione = DB.BUS_Connessioni.TestConnessione(false, false, nomeServer, nomeDb, utente, pwd, tipoDb, out esitoCTLNomeComputer);
                if (!esitoCTLNomeComputer)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Connessione al database non valida, controllare i parametri.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }
                // The connection string held by BranotorSql is reset before
                // SetParametriConnectionString installs the parameters just tested, so the version
                // lookup and category loading that follow work on the chosen server and database.
                BranotorSql.ResetStringaConnessione();
                

                ClsFramework.SetParametriConnectionString(tipoDb, nomeServer, nomeDb, utente, pwd, tipoDb);

                //controllo della versione del database
                double versioneDB = 0;
                // TrovaVersioneDatabase returning false ends the method with no message raised
                // here.
                if (!ClsFramework.TrovaVersioneDatabase(out versioneDB))
                {
                    return false;
                }
                // The version must match the framework version exactly: an older database and a
                // newer one are both refused, each with the same message.
                if (versioneDB != ClsFramework.Versione_Double())
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Il database non è aggiornato alla versione 6.1.0" + Environment.NewLine +
                                                        " Aggiornare il database prima di aggiornare le categorie.", ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }

                string strErr = string.Empty;
                string strAggiornate = string.Empty;
                // The two strings start empty and are filled by the helper; their contents are not
                // used afterwards here, since the helper shows its own summary.
                AggiornaCategorieApriChiude(Chiamante, ref strAggiornate, ref strErr);

                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Parametrico);
                return false;
            }
        }

        /// <summary>
        /// Same validation, connection and exact-version checks as AggiornaCategorie, but it
        /// re-saves the base tables instead. The version message still speaks of categories because
        /// the text is shared. Returns true once all tables have been processed, whatever each
        /// one's outcome.
        /// </summary>
        public bool AggiornaTabelleBase(string nomeServer, string nomeDb, string utente, string pwd, string tipoDb)
        {
            string nomeMetodo = "AggiornaTabelleBase";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                if (nomeServer.Trim() == "")
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Nome del Server obbligatorio.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }
                if (utente.Trim() == "" && tipoDb == "SQLSERVER")
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Nome utente obbligatorio.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }
                if (nomeDb.Trim() == "")
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Nome database obbligatorio.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }

                bool esitoCTLNomeComputer;
                bool esitoConnessione = DB.BUS_Connessioni.TestConnessione(false, false, nomeServer, nomeDb, utente, pwd, tipoDb, out esitoCTLNomeComputer);
                if (!esitoCTLNomeComputer)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Connessione al database non valida, controllare i parametri.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }
                BranotorSql.ResetStringaConnessione();


                ClsFramework.SetParametriConnectionString(tipoDb, nomeServer, nomeDb, utente, pwd, tipoDb);

                //controllo della versione del database
                double versioneDB = 0;
                if (!ClsFramework.TrovaVersioneDatabase(out versioneDB))
                {
                    return false;
                }
                if (versioneDB != ClsFramework.Versione_Double())
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Il database non è aggiornato alla versione 6.1.0" + Environment.NewLine +
                                                        " Aggiornare il database prima di aggiornare le categorie.", ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }

                string strErr = string.Empty;
                string strAggiornate = string.Empty;
                // Per-table results are shown by the helper in its own summary message.
                AggiornaTabelleApriChiude(Chiamante, ref strAggiornate, ref strErr);

                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Parametrico);
                return false;
            }
        }

        /// <summary>
        /// Runs only the char-to-nvarchar conversion on the named database, with no version check.
        /// The same validation and connection test as the other public methods come first. The
        /// outcome, together with any text returned in strError, is shown as an ATTENZIONE message
        /// in both the success and the failure case.
        /// </summary>
        public bool ConversioneCharToNvarCharSuDatabase(string nomeServer, string nomeDb, string utente, string pwd, string tipoDb)
        {
            string nomeMetodo = "AggiornaDatabase";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                if (nomeServer.Trim() == "")
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Nome del Server obbligatorio.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }
                if (utente.Trim() == "" && tipoDb == "SQLSERVER")
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Nome utente obbligatorio.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }
                if (nomeDb.Trim() == "")
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Nome database obbligatorio.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }

                bool esitoCTLNomeComputer;
                bool esitoConnessione = DB.BUS_Connessioni.TestConnessione(false, false, nomeServer, nomeDb, utente, pwd, tipoDb, out esitoCTLNomeComputer);
                if (!esitoCTLNomeComputer)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Connessione al database non valida, controllare i parametri.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }
                BranotorSql.ResetStringaConnessione();
                // Disables the command timeout on BranotorSql before the conversion, which can
                // take several minutes on a large database.
                BranotorSql._bNoTimeOut = true;

                ClsFramework.SetParametriConnectionString(tipoDb, nomeServer, nomeDb, utente, pwd, tipoDb);

                string strError = "";
                // nomeDb is passed explicitly; the connection itself comes from the parameters set
                // just above.
                if (DB.ClsSecurityDB.EseguiConversioneCharToNvarCharSuDatabase(nomeDb, out strError))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Conversione effettuata." + Environment.NewLine + strError, ClsStrutture.enumTipoErrore.ATTENZIONE);
                }
                else ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Conversione non  effettuata." + Environment.NewLine + strError, ClsStrutture.enumTipoErrore.ATTENZIONE);


                // The method returns false on this path whether or not the conversion succeeded;
                // the outcome reaches the user only through the messages above.
                return false;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Parametrico);
                return false;
            }
        }

        /// <param name="ver1">Versione Database iniziale</param>
        /// <param name="ver2">Versione Database dopo che e' stato fatto l'aggiornamento</param>
        public bool AggiornaDatabase(bool bSimulazione, string nomeServer, string nomeDb, string utente, string pwd, string tipoDb,out decimal ver1, out decimal ver2)
        {
            // Full update: it validates, connects, runs ControlliIniziali to pick the range of
            // script files, asks for confirmation of the password resets, runs the scripts, and
            // then, when not simulating, converts char columns if needed and re-saves categories
            // and tables. ver1 holds the version read before the scripts and ver2 the version read
            // after them. With bSimulazione the scripts run in simulation mode and the
            // confirmations, conversion and re-saves are skipped.
            string nomeMetodo = "AggiornaDatabase";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            // Both outputs start at 0, so every early return leaves ver2 at 0; a caller can tell
            // that no completed update took place when ver2 is 0.
            ver1 = 0;
            ver2 = 0;
            try
            {
                if (nomeServer.Trim() == "")
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Nome del Server obbligatorio.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }
                if (utente.Trim() == "" && tipoDb == "SQLSERVER")
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Nome utente obbligatorio.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }
                if (nomeDb.Trim() == "")
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Nome database obbligatorio.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }

                bool esitoCTLNomeComputer;
                bool esitoConnessione = DB.BUS_Connessioni.TestConnessione(false, false, nomeServer, nomeDb, utente, pwd, tipoDb, out esitoCTLNomeComputer);
                if (!esitoCTLNomeComputer)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Connessione al database non valida, controllare i parametri.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }
                BranotorSql.ResetStringaConnessione();
                // No timeout for the long script run. The refusal paths and the failed-script path
                // below reset it to false before returning, and it is reset again right after a
                // successful run.
                BranotorSql._bNoTimeOut = true;
                ClsFramework.SetParametriConnectionString(tipoDb, nomeServer, nomeDb, utente, pwd, tipoDb);

                int indicePartenza, indiceFine;
                bool bResetPasswordUtenti;
                bool bResetPasswordDBBus;
                // Besides the range, ControlliIniziali sets the two reset flags from the database
                // version: below 40000 user passwords are reset, and below 50000 BUS connection
                // passwords are reset.
                if (!ControlliIniziali(out indicePartenza, out indiceFine, out bResetPasswordUtenti, out bResetPasswordDBBus))
                    return false;

                // Read before any script runs, so ver1 is the starting version even if the update
                // later fails.
                ver1 = ClsParametri.GetVersionedb();
                //messaggi
                double versioneDB = 0;
                // versioneDB is read only outside simulation and before the scripts, so the check
                // against 60100 further down sees the pre-update version, not the one the scripts
                // produce.
                if (!bSimulazione)
                {
                    ClsFramework.TrovaVersioneDatabase(out versioneDB);
                    if (bResetPasswordUtenti)
                    {
                        // The user must confirm each reset that applies, shown with the current
                        // database version and the target version string. Answering No to either
                        // prompt ends the method before any script runs.
                        ClsGestioneMessaggi.DialogResultBF esitoAnnulla = UtilityInterfaccia.clsMessaggioCustom.showOptionSiNo(clsErrori.enumTipoErrore.AggiornaPasswordUtenti, versioneDB.ToString(), ClsFramework.Versione_StringConPunto());
                        if (esitoAnnulla == ClsGestioneMessaggi.DialogResultBF.No)
                        {
                            BranotorSql._bNoTimeOut = false;
                            return false;
                        }
                    }
                    if (bResetPasswordDBBus)
                    {
                        ClsGestioneMessaggi.DialogResultBF esitoAnnulla = UtilityInterfaccia.clsMessaggioCustom.showOptionSiNo(clsErrori.enumTipoErrore.AggiornaPasswordDbBus, versioneDB.ToString(), ClsFramework.Versione_StringConPunto());
                        if (esitoAnnulla == ClsGestioneMessaggi.DialogResultBF.No)
                        {
                            BranotorSql._bNoTimeOut = false;
                            return false;
                        }
                    }
                }
                // Both reset flags are passed through so the password update commands are executed
                // together with the scripts.
                if (!LanciaScriptAggiornamento(indicePartenza, indiceFine, bSimulazione, bResetPasswordUtenti, bResetPasswordDBBus))
                {
                    BranotorSql._bNoTimeOut = false;
                    return false;
                }
                BranotorSql._bNoTimeOut = false;

                if (!bSimulazione)
                {
                    // A database that started below 60100 gets its char columns converted to
                    // nvarchar after the scripts. For example, a start of 50000 triggers the
                    // conversion, while 60000 would too and 60100 would not. A failed conversion
                    // is only reported and does not stop the category and table re-save.
                    if (versioneDB < 60100)
                    {
                        string strErr = "";
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Attenzione saranno convertiti i tipi dei campi del database da varchar in nvarchar. " + Environment.NewLine
                        + "L'operazione potrà richiedere alcuni minuti. ", ClsStrutture.enumTipoErrore.ATTENZIONE);

                        if (DB.ClsSecurityDB.EseguiConversioneCharToNvarCharSuDatabase(nomeDb, out strErr))
                        {
                            ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Conversione effettuata." + Environment.NewLine + strErr, ClsStrutture.enumTipoErrore.ATTENZIONE);
                        }
                        else ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Conversione non  effettuata." + Environment.NewLine + strErr, ClsStrutture.enumTipoErrore.ATTENZIONE);
                    }
                    string strErr2 = string.Empty;
                    string strAggiornate = string.Empty;
                    // The category and table re-save runs under the Admin login with the "DEFAULT"
                    // argument; if that login cannot be set, the method returns false even though
                    // the scripts have already been applied.
                    if (!ClsSecurity.ImpostaDatiLogin("Admin", "", "DEFAULT", false, false))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Aggiornamento categorie non possibile in automatico.", ClsStrutture.enumTipoErrore.ATTENZIONE);
                        return false;
                    }
                    AggiornaCategorieApriChiude(Chiamante, ref strAggiornate, ref strErr2);

                    // The strings are cleared between the two passes, so the table summary lists
                    // only tables and not the categories from the pass before.
                    strErr2 = string.Empty;
                    strAggiornate = string.Empty;
                    AggiornaTabelleApriChiude(Chiamante, ref strAggiornate, ref strErr2);
                }
                // Read again after the scripts and re-saves; a successful real run normally gives
                // ver2 greater than ver1, while a simulation leaves them equal unless the
                // simulation itself writes the version.
                ver2 = ClsParametri.GetVersionedb();
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Parametrico);
                return false;
            }
        }

        /// <summary>
        /// Earlier form of AggiornaDatabase: the same checks, confirmations and script run, but no
        /// timeout toggling, no version outputs and no nvarchar conversion. It reports under the
        /// same method name, "AggiornaDatabase".
        /// </summary>
        public bool AggiornaDatabaseOld(bool bSimulazione, string nomeServer, string nomeDb, string utente, string pwd, string tipoDb)
        {
            string nomeMetodo = "AggiornaDatabase";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                if (nomeServer.Trim() == "")
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Nome del Server obbligatorio.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }
                if (utente.Trim() == "" && tipoDb == "SQLSERVER")
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Nome utente obbligatorio.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }
                if (nomeDb.Trim() == "")
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Nome database obbligatorio.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }

                bool esitoCTLNomeComputer;
                bool esitoConnessione = DB.BUS_Connessioni.TestConnessione(false, false, nomeServer, nomeDb, utente, pwd, tipoDb, out esitoCTLNomeComputer);
                if (!esitoCTLNomeComputer)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Connessione al database non valida, controllare i parametri.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }
                BranotorSql.ResetStringaConnessione();

                ClsFramework.SetParametriConnectionString(tipoDb, nomeServer, nomeDb, utente, pwd, tipoDb);

                int indicePartenza, indiceFine;
                bool bResetPasswordUtenti;
                bool bResetPasswordDBBus;
                if (!ControlliIniziali(out indicePartenza, out indiceFine, out bResetPasswordUtenti, out bResetPasswordDBBus))
                    return false;

                //messaggi
                double versioneDB = 0;
                if (!bSimulazione)
                {
                    ClsFramework.TrovaVersioneDatabase(out versioneDB);
                    if (bResetPasswordUtenti)
                    {
                        ClsGestioneMessaggi.DialogResultBF esitoAnnulla = UtilityInterfaccia.clsMessaggioCustom.showOptionSiNo(clsErrori.enumTipoErrore.AggiornaPasswordUtenti, versioneDB.ToString(), ClsFramework.Versione_StringConPunto());
                        if (esitoAnnulla == ClsGestioneMessaggi.DialogResultBF.No)
                        {
                            return false;
                        }
                    }
                    if (bResetPasswordDBBus)
                    {
                        ClsGestioneMessaggi.DialogResultBF esitoAnnulla = UtilityInterfaccia.clsMessaggioCustom.showOptionSiNo(clsErrori.enumTipoErrore.AggiornaPasswordDbBus, versioneDB.ToString(), ClsFramework.Versione_StringConPunto());
                        if (esitoAnnulla == ClsGestioneMessaggi.DialogResultBF.No)
                        {
                            return false;
                        }
                    }
                }
                if (!LanciaScriptAggiornamento(indicePartenza, indiceFine, bSimulazione, bResetPasswordUtenti, bResetPasswordDBBus))
                    return false;
                if (!bSimulazione)
                {
                    string strErr = string.Empty;
                    string strAggiornate = string.Empty;
                    if (!ClsSecurity.ImpostaDatiLogin("Admin", "", "DEFAULT", false, false))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Aggiornamento categorie non possibile in automatico.", ClsStrutture.enumTipoErrore.ATTENZIONE);
                        return false;
                    }
                    AggiornaCategorieApriChiude(Chiamante, ref strAggiornate, ref strErr);
                    // The same two strings are reused without being cleared, so the table summary
                    // also repeats the category lines collected by the call above.
                    AggiornaTabelleApriChiude(Chiamante, ref strAggiornate, ref strErr);
                }
                return true;

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Parametrico);
                return false;
            }
        }

        /// <summary>
        /// Creates a database and fills it from the SQL script stored next to the application. Here
        /// the user is required for every tipoDb except exactly "SQLSERVER_INTSEC", unlike the
        /// other methods, which require it only for "SQLSERVER".
        /// </summary>
        public bool CreaNuovoDatabase(string nomeServer, string nomeDb, string utente, string pwd, string tipoDb)
        {
            string nomeMetodo = "CreaNuovoDatabase";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                if (nomeServer.Trim() == "")
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Nome del Server obbligatorio.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }
                if (utente.Trim() == "" && tipoDb != "SQLSERVER_INTSEC")
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Nome utente obbligatorio.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }
                if (nomeDb.Trim() == "")
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Nome database obbligatorio.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }

                // The script file name is fixed and resolved against
                // ClsFramework.PathApplicazione; without that file nothing is created.
                string nomeFileScript = ClsFramework.PathApplicazione + "Crea database BusinessFile6_1_0.SQL";
                if (!ClsGestoreFiles.EsistenzaFile(nomeFileScript))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Il file degli script " + nomeFileScript + " non è stato trovato.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }

                bool esitoCTLNomeComputer;
                bool esitoConnessione = DB.BUS_Connessioni.TestConnessione(false, false, nomeServer, nomeDb, utente, pwd, tipoDb, out esitoCTLNomeComputer);
                // The connection test is used in reverse: if it succeeds, the database is taken to
                // exist already and creation is refused.
                if (esitoCTLNomeComputer)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Il database " + nomeDb + " è già esistente! Scegliere un altro nome di database.", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }

                string errore = null;
                // Creation and script execution are two separate steps. If the script fails, the
                // error is shown and false is returned, and nothing here removes the database
                // created in the step before.
                if (!DB.ClsSecurityDB.CreaNuovoDatabase(nomeServer, nomeDb, utente, pwd, tipoDb, out errore))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, errore, ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }
                if (!DB.ClsSecurityDB.EseguiScriptSuDatabase(nomeServer, nomeDb, utente, pwd, tipoDb, nomeFileScript, out errore))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, errore, ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Database creato correttamente.", ClsStrutture.enumTipoErrore.ATTENZIONE);
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Parametrico);
                return false;
            }
        }



        #endregion

        #region Metodi privati
        /// <summary>
        /// Loads every category header, rebuilds each category through ClsCategoria and saves it
        /// with an Update operation. Each result is appended to the caller's strings, so text
        /// already in them is kept. Finally, one ATTENZIONE summary is shown with the updated lines
        /// first and the failed lines after the separator. A null collection produces no summary at
        /// all, while an empty collection produces a summary with empty lists.
        /// </summary>
        private void AggiornaCategorieApriChiude(string Chiamante, ref string strlistaAggiornate, ref string strlistaErrate)
        {

            TestaCategoria_Collection testateCategorie = TestaCategoria.GetAllCollection();
            if (testateCategorie != null)
            {
                ClsCategoria t;
                foreach (TestaCategoria testataCategoria in testateCategorie)
                {
                    // A fresh ClsCategoria for each header, so no data from the previous category
                    // carries over.
                    t = new ClsCategoria(senderPerGestore);

                    // A category that cannot be loaded by its code is listed as not updated, with
                    // the same text as one whose save failed.
                    if (t.ValorizzaClasseCategoriaByCodice(testataCategoria.Codice.Value))
                    {
                        if (t.SalvaCategoria(ClsStrutture.enumOperazione.Update, true))
                        {
                            strlistaAggiornate += "Categoria: " + testataCategoria.Descrizione + "  --> Aggiornata correttamente" + Environment.NewLine;
                            // Runs only after a successful save. If it fails, the category stays
                            // in the updated list with an extra warning line beneath it rather
                            // than being moved to the failed list.
                            if (!DB.EntityDinamica.ResetRevisionePadre(testataCategoria.Codice.Value))//Aggiorna la revisione con l'ultima revisione delle sottocategorie
                                strlistaAggiornate += "  --> VERIFICARE I DATI DELLE REVISIONI NELLA CATEGRIA" + Environment.NewLine;
                        }
                        else
                            strlistaErrate += "Categoria: " + testataCategoria.Descrizione + "  --> Non Aggiornata" + Environment.NewLine;
                    }
                    else
                        strlistaErrate += "Categoria: " + testataCategoria.Descrizione + "  --> Non Aggiornata" + Environment.NewLine;
                }
                string strlista = "Riepilogo aggiornamento categorie: " + Environment.NewLine;
                strlista += ("------------------------------------------" + Environment.NewLine);
                strlista += strlistaAggiornate + Environment.NewLine;
                strlista += ("------------------------------------------" + Environment.NewLine);
                strlista += strlistaErrate;
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, strlista, ClsStrutture.enumTipoErrore.ATTENZIONE);
            }
        }

        /// <summary>
        /// Re-saves every base table, ordered by Descrizione. For each header it builds a fresh
        /// ClsTabellaBase with its rows, non-visible rows and rights, then calls
        /// ModificaTabellaBase. Results are appended to the caller's strings and summarised in one
        /// ATTENZIONE message. As with categories, a null collection produces no summary.
        /// </summary>
        private void AggiornaTabelleApriChiude(string Chiamante, ref string strlistaAggiornate, ref string strlistaErrate)
        {

            TestaTabellaBase_Collection testateTabelle = ClsTabellaBase.GetTestateTabellaBaseOrderBy("Descrizione");
            if (testateTabelle != null)
            {
                // This instance is replaced at the start of every iteration; each table gets its
                // own object and its own CorpoTB list.
                ClsTabellaBase tabella = new ClsTabellaBase(null);
                foreach (TestaTabellaBase testTabella in testateTabelle)
                {
                    tabella = new ClsTabellaBase(null);

                    tabella.CorpoTB = new List<CorpoTabellaBase>();

                    tabella.TestataTB = testTabella;
                    // CorpoTB gets the rows returned by GetAllNoSistemaByCodice, while the
                    // non-visible rows are kept apart in CorpoTBNonVisibili, so both sets are
                    // present when the table is saved.
                    tabella.CorpoTB.AddRange(tabella.GetAllNoSistemaByCodice(testTabella.Codice.Value));
                    tabella.CorpoTBNonVisibili = tabella.GetNotVisibiliByCodice(testTabella.Codice.Value);
                    // Rights are loaded for the current ClsFramework.CodiceDitta and for the
                    // groups, with object type "T" and the table code, so the save writes them
                    // back along with the table.
                    tabella.DirittiDitta = ClsDirittiDitta.GetDirittiDittaDaOggetto(ClsFramework.CodiceDitta, "T", testTabella.Codice.Value);
                    tabella.DirittiGruppi = ClsDirittiGruppi.GetDirittiGruppiDaOggetto("T", testTabella.Codice.Value);

                    if (tabella.ModificaTabellaBase())
                    {
                        strlistaAggiornate += "Tabella: " + testTabella.Descrizione + "  --> Aggiornata correttamente" + Environment.NewLine;
                    }
                    else
                        strlistaErrate += "Tabella: " + testTabella.Descrizione + "  --> Non Aggiornata" + Environment.NewLine;
                }
                string strlista = "Riepilogo aggiornamento tabelle: " + Environment.NewLine;
                strlista += ("------------------------------------------" + Environment.NewLine);
                strlista += strlistaAggiornate + Environment.NewLine;
                strlista += ("------------------------------------------" + Environment.NewLine);
                strlista += strlistaErrate;
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, strlista, ClsStrutture.enumTipoErrore.ATTENZIONE);
            }
        }

        /// <summary>
        /// Builds the list of XML script files from indicePartenza to indiceFine inclusive, adds
        /// the password update commands required by the flags, and hands everything to
        /// EseguiScriptSuDatabaseXML in one call. The outcome is judged only by whether errore
        /// comes back empty; the call's own return value is not used. Success and failure are
        /// reported with messages that differ between simulation and a real run.
        /// </summary>
        private bool LanciaScriptAggiornamento(int indicePartenza, int indiceFine, bool bSimulazione, bool bResetPasswordUtenti, bool bResetPasswordDBBus)
        {
            string nomeMetodo = "LanciaScriptAggiornamento";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            int contatore;
            string[] listaFiles;

            List<string> listaFilesGenerica = new List<string>();

            List<FilesAggDB> arrayListaFiles = FilesAggDB.GetListaFiles();
            // Inclusive range over the list from FilesAggDB.GetListaFiles. For example, start 2
            // and end 3 give two files; if start is greater than end, no file is added and the
            // script list is empty.
            for (contatore = indicePartenza; contatore <= indiceFine; contatore++)
            {
                string nomeFile = DB.ClsSecurityDB.PATH_APPLICAZIONE + arrayListaFiles[contatore].NomeFile;
                listaFilesGenerica.Add(nomeFile);
            }
            listaFiles = listaFilesGenerica.ToArray();

            string errore = string.Empty;
            bool esito;

            // All selected files are read into a single list of queries, so they are executed in
            // the same order as the indices.
            List<queryXml> listaScript = clsFile.ReadXml(listaFiles);

            BranotorSqlCommandCollection listaCommandExtra = new BranotorSqlCommandCollection();

            // Every user returned by GetUtentiAggiornamento, and every DIFF_Schedulazione entry,
            // gets a password built by ClsCrypt.GetPasswordEncrypt from its own login passed as
            // both arguments. Only the update commands are collected here; they run together with
            // the scripts.
            if (bResetPasswordUtenti)
            {
                DB.Utenti_Collection listaUtenti = DB.Utenti.GetUtentiAggiornamento();
                foreach (DB.Utenti u in listaUtenti)
                {
                    string login = u.Login;
                    u.Password = ClsCrypt.GetPasswordEncrypt(login, login);
                    SqlCommand commandExtra = u.GetUpdateCommandAggiornaPwd();
                    listaCommandExtra.AddCommand(commandExtra);
                }
                DB.DIFF_Schedulazione_Collection listaDiffschedulaz = DB.DIFF_Schedulazione.GetUtentiAggiornamento();
                foreach (DB.DIFF_Schedulazione d in listaDiffschedulaz)
                {
                    string login = d.Login;
                    d.Password = ClsCrypt.GetPasswordEncrypt(login, login);
                    SqlCommand commandExtra = d.GetUpdateCommandAggiornaPwd();
                    listaCommandExtra.AddCommand(commandExtra);
                }
            }

            if (bResetPasswordDBBus)
            {
                DB.BUS_Connessioni_Collection element = DB.BUS_Connessioni.GetBUS_ConnessioniAggiornamento();
                foreach (DB.BUS_Connessioni c in element)
                {
                    // Each BUS connection gets the password built from two empty strings,
                    // TipoArcProc "N" and DbBusiness "S".
                    c.Password = ClsCrypt.GetPasswordEncrypt("", "");
                    c.TipoArcProc = "N";
                    c.DbBusiness = "S";

                    // A blank database type is filled in as "SQLSERVER"; a type already set is
                    // kept as it is.
                    if (c.TipoDatabase.Trim() == "")
                        c.TipoDatabase = "SQLSERVER";

                    SqlCommand commandExtra = c.GetUpdateCommandAggiornaPwd();
                    listaCommandExtra.AddCommand(commandExtra);
                }
            }
            // bSimulazione is passed on, so the same scripts and extra commands go through the
            // simulation path when requested.
            DB.ClsSecurityDB.EseguiScriptSuDatabaseXML(listaScript, listaCommandExtra, bSimulazione, out errore);

            // Both branches below set esito again; this initial value is always overwritten.
            esito = true;

            if (bSimulazione)
            {
                if (errore == string.Empty)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "La simulazione aggiornamento non ha rilevato errori.", ClsStrutture.enumTipoErrore.ATTENZIONE);
                    esito = true;
                }
                else
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "La simulazione aggiornamento ha restituito il seguente errore: " + errore, ClsStrutture.enumTipoErrore.Parametrico);
                    esito = false;
                }
            }
            else
            {
                if (errore == string.Empty)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Conversione database correttamente effettuata!", ClsStrutture.enumTipoErrore.ATTENZIONE);
                    esito = true;
                }
                else
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Conversione database annullata, errore: " + errore, ClsStrutture.enumTipoErrore.Parametrico);
                    esito = false;
                }
            }
            return esito;
        }

        /// <summary>
        /// Runs the preconditions of an update in a fixed order: all update files present, version
        /// readable, version not above and not equal to the framework version. It then sets the
        /// reset flags and finds the file range. Any failure returns false with the outputs left at
        /// their defaults: 0 for the indices and false for the flags, unless a later step has
        /// already set them.
        /// </summary>
        private bool ControlliIniziali(out int indicePartenza, out int indiceFine, out bool bResetPasswordUtenti, out bool bResetPasswordDBBus)
        {
            string nomeMetodo = "ControlliIniziali";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            indicePartenza = 0;
            indiceFine = 0;

            int contatore;
            bResetPasswordUtenti = false;
            bResetPasswordDBBus = false;

            try
            {
                if (!EsistenzaFilesAggiornamento())
                {
                    return false;
                }
                double versioneDatabase = 0;
                if (!ClsFramework.TrovaVersioneDatabase(out versioneDatabase))
                {
                    return false;
                }
                // A database newer than the framework is refused, and so is one already at the
                // framework version, which gets its own message.
                if (versioneDatabase > ClsFramework.Versione_Double())
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Il database è di una versione superiore rispetto alla versione d'aggiornamento!", ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }
                if (versioneDatabase == ClsFramework.Versione_Double())
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Il database è già aggiornato alla versione 6.1.0", ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }
                // The two thresholds are independent. For example, 35000 sets both flags, 45000
                // sets only bResetPasswordDBBus, and 50000 sets neither.
                if (versioneDatabase < 40000)
                    bResetPasswordUtenti = true;
                if (versioneDatabase < 50000)
                    bResetPasswordDBBus = true;
                // indiceFine is written directly, while the start passes through contatore into
                // indicePartenza.
                if (!TrovaPosizioneFilePartenzaEFine(versioneDatabase, out contatore, out indiceFine))
                    return false;
                indicePartenza = contatore;
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Parametrico);
                return false;
            }
        }

        /// <summary>
        /// Checks every file in FilesAggDB.GetListaFiles, not only those the current database
        /// needs, and collects all missing paths into one message instead of stopping at the first.
        /// </summary>
        private bool EsistenzaFilesAggiornamento()
        {
            string nomeMetodo = "EsistenzaFilesAggiornamento";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                List<FilesAggDB> arrayListaFiles = FilesAggDB.GetListaFiles();
                string strFileMancanti = string.Empty;
                foreach (FilesAggDB i in arrayListaFiles)
                {
                    string nomeFile = DB.ClsSecurityDB.PATH_APPLICAZIONE + i.NomeFile;
                    if (!ClsGestoreFiles.EsistenzaFile(nomeFile))
                    {
                        strFileMancanti += (nomeFile + Environment.NewLine);
                    }
                }
                // Any single missing file blocks the whole update.
                if (strFileMancanti != string.Empty)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "E' stata rilevata la mancanza dei seguenti file(s) d'aggiornamento: " + strFileMancanti + " Aggiornamento non effettuabile!", ClsStrutture.enumTipoErrore.Parametrico);
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Parametrico);
                return false;
            }
        }

        /// <summary>
        /// Scans the update list once. The start is the first index whose VersioneDouble is above
        /// the database version, and the end is the last index whose VersioneDouble is not above
        /// the framework version. For example, with versions [40000, 50000, 60000, 60100], a
        /// database at 50000 and a framework at 60100, the start is 2 and the end is 3. The pair is
        /// a contiguous range only when GetListaFiles returns the files in ascending version order.
        /// </summary>
        private bool TrovaPosizioneFilePartenzaEFine(double versioneDatabase, out int posizionePartenza, out int posizioneFine)
        {
            int contatore;
            string nomeMetodo = "TrovaPosizioneFilePartenzaEFine";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            posizionePartenza = -1;
            posizioneFine = -1;
            try
            {
                List<FilesAggDB> arrayListaFiles = FilesAggDB.GetListaFiles();
                string strFileMancanti = string.Empty;
                contatore = 0;
                foreach (FilesAggDB i in arrayListaFiles)
                {
                    // posizionePartenza is set only while it is still -1, so later matches do not
                    // move it.
                    if (i.VersioneDouble > versioneDatabase)
                    {
                        if (posizionePartenza == -1)
                            posizionePartenza = contatore;
                    }
                    // posizioneFine is overwritten at each match, so it ends on the last
                    // qualifying index.
                    if (i.VersioneDouble <= ClsFramework.Versione_Double())
                    {
                        posizioneFine = contatore;
                    }

                    contatore++;
                }

                // If no file is newer than the database, or none is within the framework version,
                // the method reports that no updates were found and returns false.
                if (posizionePartenza == -1 || posizioneFine == -1)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Non sono stati trovati aggiornamenti per il database corrente!", ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Parametrico);
                return false;
            }
        }
        #endregion
    }
}
