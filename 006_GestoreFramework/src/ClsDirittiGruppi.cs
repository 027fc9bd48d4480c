/*
 * Wraps the group-rights records of the DB layer. Each record ties a group code to an object,
 * identified by a type letter and a numeric code, and carries three flags: read, write and file
 * copy. Instance methods map one record between this class and DB.DirittiGruppi, turning the
 * stored "S"/"N" strings into booleans and back, and pass Insert, Update and Delete on to the DB
 * object. Static methods read or replace all the rights of one object or one group. Reads merge
 * stored rows with placeholder rows for the groups or objects that have none. Writes queue deletes
 * of the current rows plus inserts of the new ones into one command collection and run it as a
 * transaction. Failures are reported through GestoreMessaggi and turned into a null, zero or false
 * result instead of an exception; only the non-out GetDirittiGruppiDaOggetto lets exceptions reach
 * the caller.
 */
using System;
using System.Collections.Generic;
using DB;
using Utility;

namespace GestoreFramework
{
    public class ClsDirittiGruppi : Cls_Base
    {
        #region Variabili

        /// <summary>
        /// Class name given to Cls_Base.GetChiamante, so every error report names the method that
        /// raised it as class plus method.
        /// </summary>
        private const string NomeClasse = "ClsDirittiGruppi";
        /// <summary>
        /// Sender passed to error reporting by every static method, which cannot reach an
        /// instance's senderPerGestore. It is only read in this class, so every static report
        /// carries whatever a caller last assigned here, shared by all callers.
        /// </summary>
        public static object senderStatico;
        private string codGruppo;
        /// <summary>
        /// Object type letter; the static read and write methods only act on "C", "F" and "T".
        /// </summary>
        private string tipo;
        /// <summary>
        /// Nullable object code. SetDirittiGruppoDaOggetto fills in entries equal to 0 but leaves
        /// null ones null, and a null code then fails its key check.
        /// </summary>
        private int? codice;
        /// <summary>
        /// The three flags are booleans here but are stored as "S" or "N" strings in the DB record.
        /// The mappings below convert them in both directions.
        /// </summary>
        private bool lettura;
        private bool scrittura;
        private bool copiaFile;
        /// <summary>
        /// Filled only by GetDirittiGruppiDaGruppi from the object's own description; no mapping to
        /// the DB record copies it, so it is never saved.
        /// </summary>
        private string descrizioneOggetto;

        #endregion


        #region Costruttori
        /// <summary>
        /// Used for the instances built inside this class, which are never given a sender.
        /// </summary>
        public ClsDirittiGruppi()
        {
        }

        /// <summary>
        /// Hands the sender to Cls_Base; the instance methods report errors with
        /// this.senderPerGestore.
        /// </summary>
        public ClsDirittiGruppi(object sender)
            : base(sender)
        {
        }
        #endregion

        #region Proprietà
        public string CodGruppo
        {
            get
            {
                return this.codGruppo;
            }
            set
            {
                this.codGruppo = value;
            }
        }

        public string Tipo
        {
            get
            {
                return this.tipo;
            }
            set
            {
                this.tipo = value;
            }
        }

        /// <summary>
        /// Key part together with CodGruppo and Tipo; GetByPK looks a record up by these three
        /// values.
        /// </summary>
        public int? Codice
        {
            get
            {
                return this.codice;
            }
            set
            {
                this.codice = value;
            }
        }

        public bool Lettura
        {
            get
            {
                return this.lettura;
            }
            set
            {
                this.lettura = value;
            }
        }

        public bool Scrittura
        {
            get
            {
                return this.scrittura;
            }
            set
            {
                this.scrittura = value;
            }
        }

        public bool CopiaFile
        {
            get
            {
                return this.copiaFile;
            }
            set
            {
                this.copiaFile = value;
            }
        }

        /// <summary>
        /// Display text only, set by GetDirittiGruppiDaGruppi; other reads leave it null.
        /// </summary>
        public string DescrizioneOggetto
        {
            get { return this.descrizioneOggetto; }
            set { this.descrizioneOggetto = value; }
        }

        #endregion
        #region Metodi

        /// <summary>
        /// Loads every rights record and maps each one through GetDirittiGruppiGestitiByDB. An
        /// administrator group therefore appears with all three flags true whatever its row stores.
        /// </summary>
        public DirittiGruppi_Collection GetAllCollection()
        {
            string nomeMetodo = "GetAllCollection";
            // Computed before the try so the catch block can name the failing method.
            string nomeMetodoChiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                DB.DirittiGruppi_Collection lstDitteDb = DB.DirittiGruppi.GetAllCollection();
                DirittiGruppi_Collection lstDitte = new DirittiGruppi_Collection();

                foreach (DB.DirittiGruppi ditteDB in lstDitteDb)
                {
                    // If a mapping fails, GetDirittiGruppiGestitiByDB reports the error and
                    // returns null, and that null is added as an element; the loop goes on with
                    // the next record.
                    lstDitte.Add(this.GetDirittiGruppiGestitiByDB(ditteDB));
                }
                return lstDitte;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeMetodoChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.AltroErrore);
                // A null result means the load failed, while an empty collection means the table
                // holds no rows.
                return null;
            }
        }

        /// <summary>
        /// Takes the key as group, code, type, but the DB lookup receives group, type, code.
        /// Callers must keep this order in mind when passing the three objects.
        /// </summary>
        public ClsDirittiGruppi GetByPK(object gruppo, object codice, object tipo)
        {
            string nomeMetodo = "GetByPK";
            string nomeMetodoChiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                DB.DirittiGruppi dtDB = DB.DirittiGruppi.GetByPk(gruppo, tipo, codice);
                // A missing record gives null without any error report, so callers cannot tell it
                // apart from a failure reported in the catch.
                if (dtDB != null)
                {
                    return this.GetDirittiGruppiGestitiByDB(dtDB);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeMetodoChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.AltroErrore);
                return null;
            }
        }

        /// <summary>
        /// Builds a DB record from the current property values and inserts it. The integer result
        /// comes straight from the DB layer.
        /// </summary>
        public int Insert()
        {
            string nomeMetodo = "Insert";
            string nomeMetodoChiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                // If ValorizzaRecordDirittiGruppiByDB fails it returns null, and the following
                // call then throws into the catch below.
                DB.DirittiGruppi dtDB = ValorizzaRecordDirittiGruppiByDB();
                return dtDB.Insert();
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeMetodoChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.AltroErrore);
                // Zero is returned for any exception, after the error has been reported.
                return 0;
            }
        }

        /// <summary>
        /// Updates the stored record that matches this instance's key (group, type, code) with the
        /// current flag values.
        /// </summary>
        public int Update()
        {
            string nomeMetodo = "Update";
            string nomeMetodoChiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                DB.DirittiGruppi dtDB = ValorizzaRecordDirittiGruppiByDB();
                return dtDB.Update();
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeMetodoChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.AltroErrore);
                return 0;
            }
        }

        /// <summary>
        /// Deletes by the key held in the current properties; the flag values play no part in
        /// finding the row.
        /// </summary>
        public int Delete()
        {
            string nomeMetodo = "Delete";
            string nomeMetodoChiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                DB.DirittiGruppi dtDB = ValorizzaRecordDirittiGruppiByDB();
                return dtDB.Delete();
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeMetodoChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.AltroErrore);
                return 0;
            }
        }

        /// <summary>
        /// Converts one DB row into a new instance. This is the only place outside the static
        /// readers where the administrator rule is applied to a single record.
        /// </summary>
        private ClsDirittiGruppi GetDirittiGruppiGestitiByDB(DB.DirittiGruppi ditteDB)
        {
            string nomeMetodo = "GetDirittiGruppiGestitiByDB";
            string nomeMetodoChiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                ClsDirittiGruppi ditteGestite = new ClsDirittiGruppi();
                ditteGestite.Codice = ditteDB.Codice;
                ditteGestite.CodGruppo = ditteDB.CodGruppo;
                // Only an exact "S" counts as true; "N", null or any other string gives false.
                ditteGestite.CopiaFile = (ditteDB.CopiaFile == "S" ? true : false);
                ditteGestite.Lettura = (ditteDB.Lettura == "S" ? true : false);
                ditteGestite.Scrittura = (ditteDB.Scrittura == "S" ? true : false);

                // One group lookup per record, so reading N records costs N extra queries.
                ClsGruppi gruppo = ClsGruppi.GetByPk(ditteGestite.CodGruppo);
                if (gruppo != null)
                {
                    // Administrator groups get full rights whatever is stored. If such an instance
                    // is saved back, "S" is written for all three flags.
                    if (gruppo.IsAmministratore)
                    {
                        ditteGestite.Scrittura = true;
                        ditteGestite.Lettura = true;
                        ditteGestite.CopiaFile = true;
                    }
                }

                // DescrizioneOggetto is not filled here, so instances from GetAllCollection and
                // GetByPK carry no description.
                ditteGestite.Tipo = ditteDB.Tipo;

                return ditteGestite;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeMetodoChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.AltroErrore);
                return null;
            }
        }

        /// <summary>
        /// Reverse of GetDirittiGruppiGestitiByDB: true becomes "S" and false becomes "N". Codice
        /// is copied as a nullable value and Tipo as it stands.
        /// </summary>
        private DB.DirittiGruppi ValorizzaRecordDirittiGruppiByDB()
        {
            string nomeMetodo = "ValorizzaRecordDirittiGruppiByDB";
            string nomeMetodoChiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                DB.DirittiGruppi diritti = new DB.DirittiGruppi
                {
                    Codice = Codice,
                    CodGruppo = CodGruppo,
                    CopiaFile = CopiaFile ? "S" : "N",
                    Lettura = Lettura ? "S" : "N",
                    Scrittura = Scrittura ? "S" : "N",
                    Tipo = Tipo
                };

                return diritti;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeMetodoChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.AltroErrore);
                return null;
            }
        }

        /// <summary>
        /// Replaces every group's rights on one object (tipo, codice) with the list given. The
        /// steps run in order: check the type, check that the object exists, fill in missing codes,
        /// check each entry, then delete and insert in one transaction. Returns true when the
        /// rights were written, and also when codice is 0 and the checks pass but nothing is
        /// written.
        /// </summary>
        public static bool SetDirittiGruppoDaOggetto(List<ClsDirittiGruppi> lst, string tipo, int codice)
        {
            string nomeMetodo = "SetDirittiGruppoDaOggetto";
            string nomeMetodoChiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            // Every step below runs only while ret is still true. Some failures return at once
            // instead of setting ret.
            bool ret = true;
            try
            {
                // Any type other than these three letters is rejected before any database access,
                // and the code is passed as an extra detail for the message.
                if (tipo != "C" && tipo != "F" && tipo != "T")
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodoChiamante, clsErrori.enumTipoErrore.TipoDirittiGruppoErrato, ClsStrutture.enumTipoErrore.ERRORE, codice.ToString());
                    ret = false;
                }

                if (ret)
                {
                    // For tables a code of 0 skips the existence check; any other code must match
                    // an existing DB.Tabelle row, or the method returns false at once.
                    if (tipo == "T")
                    {
                        if (codice != 0)
                        {
                            DB.Tabelle tabella = DB.Tabelle.GetByPk(codice);
                            if (tabella == null)
                            {
                                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodoChiamante, clsErrori.enumTipoErrore.TABELLA_NON_TROVATA, ClsStrutture.enumTipoErrore.ERRORE);
                                return false;
                            }
                        }
                    }

                    // Prospects follow the same rule as tables. A missing one sets ret to false
                    // and lets the method reach its end, rather than returning here.
                    if (tipo == "C")
                    {
                        if (codice != 0)
                        {
                            DB.TestataProspettiva prospettiva = DB.TestataProspettiva.GetByPk(codice);
                            if (prospettiva == null)
                            {
                                ret = false;
                                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodoChiamante, clsErrori.enumTipoErrore.ProspettivaNonTrovata, ClsStrutture.enumTipoErrore.ERRORE);
                            }
                        }
                    }

                    // Fascicoli are always looked up, even with code 0, so a zero code passes only
                    // if a fascicolo with that key exists.
                    if (tipo == "F")
                    {
                        DB.Fascicoli_Testa fascicolo = DB.Fascicoli_Testa.GetByPk(codice);
                        if (fascicolo == null)
                        {
                            ret = false;
                            GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodoChiamante, clsErrori.enumTipoErrore.FascicoloNonTrovato, ClsStrutture.enumTipoErrore.ERRORE);
                        }
                    }
                }

                if (ret)
                {
                    for (int i = 0; i < lst.Count; i++)
                    {
                        // Entries still at code 0 take the object's code. A null Codice does not
                        // equal 0 and stays null, so the key check below rejects it.
                        if (lst[i].Codice == 0)
                        {
                            lst[i].Codice = codice;
                        }
                    }
                    //2018_06_12 aggiunto controllo tra il diritto di ciascun oggetto e quello da aggiungere
                    foreach (ClsDirittiGruppi dirittoGruppo in lst)
                    {
                        // Every entry's group must exist. A missing group sets ret to false
                        // without an error report, and the loop still checks the entries after it.
                        Gruppi_Anagrafe grup = Gruppi_Anagrafe.GetByPk(dirittoGruppo.CodGruppo);
                        if (grup == null)
                        {
                            ret = false;
                        }
                        else
                        {
                            // Each entry must point to the same object as the call. Example: tipo
                            // "T", codice 42, entries {Codice 0, Tipo "T"} and {Codice 7, Tipo
                            // "T"}. The first was set to 42 above and passes; the second fails,
                            // reports both codes and types, and the method returns false with
                            // nothing written.
                            if (dirittoGruppo.Codice == codice && dirittoGruppo.Tipo == tipo)
                            {
                                //la chiave è uguale al codice inserito e al tipo inserito per le tabelle quindi OK
                            }
                            else
                            {
                                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodoChiamante, clsErrori.enumTipoErrore.ErroreDirittiOggettoGruppo, ClsStrutture.enumTipoErrore.ERRORE, Convert.ToString(dirittoGruppo.codice), codice.ToString(), dirittoGruppo.Tipo, tipo);
                                return false;
                            }



                        }
                    }
                }

                if (ret)
                {
                    // With code 0 all checks may pass, but no rows are deleted or written and the
                    // method still returns true.
                    if (codice != 0)
                    {
                        // Current rows for this object, whichever group they belong to; all of
                        // them are deleted before the list is inserted.
                        DB.DirittiGruppi_Collection diritti = DB.DirittiGruppi.GetByTipoCodice(tipo, codice);

                        BranotorSqlCommandCollection cmd = new BranotorSqlCommandCollection();

                        if (diritti != null)
                        {
                            foreach (DB.DirittiGruppi d in diritti)
                            {
                                // Delete commands are queued before the inserts, so a row with the
                                // same key as an old one is inserted after the old one is gone in
                                // the same transaction.
                                cmd.AddCommand(d.GetDeleteCommand());
                            }
                        }

                        // Only the entries in the list are written back, so groups left out of the
                        // list lose their rights on the object.
                        foreach (ClsDirittiGruppi dirittoGruppo in lst)
                        {
                            DB.DirittiGruppi diritto = new DB.DirittiGruppi();
                            diritto.CodGruppo = dirittoGruppo.CodGruppo;
                            diritto.Codice = dirittoGruppo.Codice;
                            diritto.CopiaFile = dirittoGruppo.CopiaFile ? "S" : "N";
                            diritto.Lettura = dirittoGruppo.Lettura ? "S" : "N";
                            diritto.Scrittura = dirittoGruppo.Scrittura ? "S" : "N";
                            diritto.Tipo = dirittoGruppo.Tipo;
                            cmd.AddCommand(diritto.GetInsertCommand());
                        }

                        // The queued deletes and inserts run as one transaction. An exception from
                        // it is caught below, reported, and turned into false.
                        BranotorSql.ExecuteTransaction(cmd);
                    }
                }
            }
            catch (Exception ex)
            {
                ret = false;
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodoChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.AltroErrore);
            }
            return ret;
        }

        /// <summary>
        /// Replaces all rights of one group for one object type. The entries' own CodGruppo and
        /// Tipo are written as they stand and are not checked against codGruppo and tipo.
        /// </summary>
        public static bool SetDirittiGruppoDaGruppo(List<ClsDirittiGruppi> lst, string tipo, string codGruppo)
        {
            string nomeMetodo = "SetDirittiGruppoDaGruppo";
            string nomeMetodoChiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            bool ret = true;
            try
            {
                // The type check comes first; for a bad type the group code is the extra detail in
                // the message.
                if (tipo != "C" && tipo != "F" && tipo != "T")
                {
                    ret = false;
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodoChiamante, clsErrori.enumTipoErrore.TipoDirittiGruppoErrato, ClsStrutture.enumTipoErrore.ERRORE, codGruppo);
                }

                if (ret)
                {
                    // The group must exist in Gruppi_Anagrafe, otherwise nothing is deleted or
                    // written.
                    DB.Gruppi_Anagrafe gruppo = DB.Gruppi_Anagrafe.GetByPk(codGruppo);
                    if (gruppo == null)
                    {
                        ret = false;
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodoChiamante, clsErrori.enumTipoErrore.GruppoNonTrovato, ClsStrutture.enumTipoErrore.ERRORE);
                    }
                }

                if (ret)
                {
                    // Rows for this group and type only; the group's rights on the other two types
                    // are left untouched.
                    DB.DirittiGruppi_Collection diritti = DB.DirittiGruppi.GetByTipoCodiceGruppo(tipo, codGruppo);

                    BranotorSqlCommandCollection cmd = new BranotorSqlCommandCollection();

                    if (diritti != null)
                    {
                        foreach (DB.DirittiGruppi d in diritti)
                        {
                            cmd.AddCommand(d.GetDeleteCommand());
                        }
                    }

                    // Insert commands follow the deletes in the same collection, so one
                    // transaction replaces the group's rights for this type.
                    foreach (ClsDirittiGruppi dirittoGruppo in lst)
                    {
                        DB.DirittiGruppi diritto = new DB.DirittiGruppi();
                        diritto.CodGruppo = dirittoGruppo.CodGruppo;
                        diritto.Codice = dirittoGruppo.Codice;
                        diritto.CopiaFile = dirittoGruppo.CopiaFile ? "S" : "N";
                        diritto.Lettura = dirittoGruppo.Lettura ? "S" : "N";
                        diritto.Scrittura = dirittoGruppo.Scrittura ? "S" : "N";
                        diritto.Tipo = dirittoGruppo.Tipo;
                        cmd.AddCommand(diritto.GetInsertCommand());
                    }

                    // Runs deletes and inserts together; any exception is caught below and gives
                    // false.
                    BranotorSql.ExecuteTransaction(cmd);
                }
            }
            catch (Exception ex)
            {
                ret = false;
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodoChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.AltroErrore);
            }
            return ret;
        }


        /// <summary>
        /// Builds, without running, the commands that replace every right of one group across all
        /// three types. The caller decides when to execute them, for example together with other
        /// commands. Returns null when the group is missing or an exception occurs.
        /// </summary>
        public static BranotorSqlCommandCollection SqlCommandSetDirittiGruppoDaGruppo(List<ClsDirittiGruppi> lst, string codGruppo)
        {
            string nomeMetodo = "SqlCommandSetDirittiGruppoDaGruppo";
            string nomeMetodoChiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            BranotorSqlCommandCollection cmd = new BranotorSqlCommandCollection();
            // Starts as true, so the first check below always runs.
            bool ret = true;
            try
            {
                if (ret)
                {
                    DB.Gruppi_Anagrafe gruppo = DB.Gruppi_Anagrafe.GetByPk(codGruppo);
                    if (gruppo == null)
                    {
                        ret = false;
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodoChiamante, clsErrori.enumTipoErrore.GruppoNonTrovato, ClsStrutture.enumTipoErrore.ERRORE);
                    }
                }

                if (ret)
                {
                    DB.DirittiGruppi_Collection lstTmp = new DB.DirittiGruppi_Collection();
                    // Collects the group's rows of all three types, so that every existing right
                    // of the group gets a delete command.
                    DB.DirittiGruppi_Collection lstTabelle = DB.DirittiGruppi.GetByTipoCodiceGruppo("C", codGruppo);
                    DB.DirittiGruppi_Collection lstProspettive = DB.DirittiGruppi.GetByTipoCodiceGruppo("F", codGruppo);
                    DB.DirittiGruppi_Collection lstFascicoli = DB.DirittiGruppi.GetByTipoCodiceGruppo("T", codGruppo);

                    if (lstTabelle != null) lstTmp.AddRange(lstTabelle);
                    if (lstProspettive != null) lstTmp.AddRange(lstProspettive);
                    if (lstFascicoli != null) lstTmp.AddRange(lstFascicoli);
                    
                    // lstTmp is created just above, so this check always passes; the deletes are
                    // queued even when the collection is empty.
                    if (lstTmp != null)
                    {
                        foreach (DB.DirittiGruppi d in lstTmp)
                        {
                            cmd.AddCommand(d.GetDeleteCommand());
                        }
                    }

                    // Each entry is written with its own group and type, so the list can mix types
                    // but should hold entries for codGruppo only.
                    foreach (ClsDirittiGruppi dirittoGruppo in lst)
                    {
                        DB.DirittiGruppi diritto = new DB.DirittiGruppi();
                        diritto.CodGruppo = dirittoGruppo.CodGruppo;
                        diritto.Codice = dirittoGruppo.Codice;
                        diritto.CopiaFile = dirittoGruppo.CopiaFile ? "S" : "N";
                        diritto.Lettura = dirittoGruppo.Lettura ? "S" : "N";
                        diritto.Scrittura = dirittoGruppo.Scrittura ? "S" : "N";
                        diritto.Tipo = dirittoGruppo.Tipo;
                        cmd.AddCommand(diritto.GetInsertCommand());
                    }
                }
            }
            catch (Exception ex)
            {
                ret = false;
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodoChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.AltroErrore);
            }
            if (ret)
            {
                // The result can be an empty collection when the group has no rows and the list is
                // empty; callers should check for null, not for an empty result.
                return cmd;
            }
            return null;
        }

        /// <summary>
        /// Reads the rights of every group on one object (tipo, codice) into lst. Stored rows come
        /// first, then placeholders for groups with no row. Returns false and reports the error if
        /// anything throws.
        /// </summary>
        public static bool GetDirittiGruppiDaOggetto(string tipo, int codice, out List<ClsDirittiGruppi> lst)
        {
            string nomeMetodo = "GetDirittiGruppiDaOggetto";
            string nomeMetodoChiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            bool ret = false;
            // Assigned before the try so the out parameter is always set; after an exception it
            // may hold only the entries read up to that point.
            lst = new List<ClsDirittiGruppi>();
            try
            {
                DB.DirittiGruppi_Collection listaDiritti = new DB.DirittiGruppi_Collection();

                listaDiritti = DB.DirittiGruppi.GetByTipoCodice(tipo, codice);

                ClsDirittiGruppi dirittoT;
                if (listaDiritti != null)
                {
                    foreach (DB.DirittiGruppi dir in listaDiritti)
                    {
                        dirittoT = new ClsDirittiGruppi();
                        dirittoT.CodGruppo = dir.CodGruppo;
                        dirittoT.Codice = dir.Codice;
                        dirittoT.Tipo = dir.Tipo;
                        // Equals on a null flag string would throw and end the whole read through
                        // the catch, whereas the instance mapping uses == and turns null into
                        // false.
                        dirittoT.CopiaFile = dir.CopiaFile.Equals("S") ? true : false;
                        dirittoT.Lettura = dir.Lettura.Equals("S") ? true : false;
                        dirittoT.Scrittura = dir.Scrittura.Equals("S") ? true : false;

                        // Administrator groups show all three flags true on their stored rows.
                        ClsGruppi grup = ClsGruppi.GetByPk(dirittoT.CodGruppo);
                        if (grup != null)
                        {
                            if (grup.IsAmministratore)
                            {
                                dirittoT.Scrittura = true;
                                dirittoT.Lettura = true;
                                dirittoT.CopiaFile = true;
                            }
                        }

                        lst.Add(dirittoT);
                    }
                }

                //2018_06_13 Inserisco i gruppi che non hanno diritti su oggetto richiesti in "lst"
                DB.Gruppi_Anagrafe_Collection listGruppi = DB.Gruppi_Anagrafe.GetAllCollection();
                // Example: groups A, B and C, with a stored row only for A. Then B and C are added
                // with code and type from the call and all flags false. In this overload the
                // placeholders are not raised to full rights even for administrator groups.
                bool trovato = false;
                if (listGruppi != null)
                {
                    foreach (DB.Gruppi_Anagrafe gruppo in listGruppi)
                    {
                        trovato = false;
                        foreach (ClsDirittiGruppi dir in lst)
                        {
                            if (gruppo.CodGruppo == dir.CodGruppo)
                            {
                                trovato = true;
                                break;
                            }
                        }
                        if (trovato == false)
                        {
                            dirittoT = new ClsDirittiGruppi();
                            dirittoT.CodGruppo = gruppo.CodGruppo;
                            dirittoT.Codice = codice;
                            dirittoT.Tipo = tipo;
                            dirittoT.CopiaFile = false;
                            dirittoT.Lettura = false;
                            dirittoT.Scrittura = false;
                            lst.Add(dirittoT);
                        }
                    }
                }

                // Set only after both stages finish, so true means the list is complete.
                ret = true;
            }
            catch (Exception ex)
            {
                ret = false;
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodoChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.AltroErrore);
            }
            return ret;
        }

        /// <summary>
        /// Same merge as the out overload, but with no try block: any exception from the DB layer
        /// reaches the caller instead of being reported here.
        /// </summary>
        public static List<ClsDirittiGruppi> GetDirittiGruppiDaOggetto(string tipo, int codice)
        {
            string nomeMetodo = "GetDirittiGruppiDaOggetto";
            string nomeMetodoChiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            List<ClsDirittiGruppi> lst = new List<ClsDirittiGruppi>();

            DB.DirittiGruppi_Collection listaDiritti = new DB.DirittiGruppi_Collection();

            listaDiritti = DB.DirittiGruppi.GetByTipoCodice(tipo, codice);

            ClsDirittiGruppi dirittoT;
            if (listaDiritti != null)
            {
                foreach (DB.DirittiGruppi dir in listaDiritti)
                {
                    dirittoT = new ClsDirittiGruppi();
                    dirittoT.CodGruppo = dir.CodGruppo;
                    dirittoT.Codice = dir.Codice;
                    dirittoT.Tipo = dir.Tipo;
                    dirittoT.CopiaFile = dir.CopiaFile.Equals("S") ? true : false;
                    dirittoT.Lettura = dir.Lettura.Equals("S") ? true : false;
                    dirittoT.Scrittura = dir.Scrittura.Equals("S") ? true : false;

                    ClsGruppi grup = ClsGruppi.GetByPk(dirittoT.CodGruppo);
                    if (grup != null)
                    {
                        if (grup.IsAmministratore)
                        {
                            dirittoT.Scrittura = true;
                            dirittoT.Lettura = true;
                            dirittoT.CopiaFile = true;
                        }
                    }

                    lst.Add(dirittoT);
                }
            }

            //2018_06_13 Inserisco i gruppi che non hanno diritti su oggetto richiesti in "lst"
            DB.Gruppi_Anagrafe_Collection listGruppi = DB.Gruppi_Anagrafe.GetAllCollection();
            bool trovato = false;
            if (listGruppi != null)
            {
                foreach (DB.Gruppi_Anagrafe gruppo in listGruppi)
                {
                    trovato = false;
                    foreach (ClsDirittiGruppi dir in lst)
                    {
                        if (gruppo.CodGruppo == dir.CodGruppo)
                        {
                            trovato = true;
                            break;
                        }
                    }
                    if (trovato == false)
                    {
                        dirittoT = new ClsDirittiGruppi();
                        dirittoT.CodGruppo = gruppo.CodGruppo;
                        dirittoT.Codice = codice;
                        dirittoT.Tipo = tipo;
                        dirittoT.CopiaFile = false;
                        dirittoT.Lettura = false;
                        dirittoT.Scrittura = false;

                        //Controlla se diritti MASSIMO
                        if (tipo != "F")
                        {
                            // Unlike the out overload, an administrator group with no stored row
                            // is shown with full rights, except on fascicoli ("F"), where
                            // placeholders always stay false.
                            ClsGruppi gruppoT = ClsGruppi.GetByPk(dirittoT.CodGruppo);
                            if (gruppoT != null)
                            {
                                if (gruppoT.IsAmministratore)
                                {
                                    dirittoT.Scrittura = true;
                                    dirittoT.Lettura = true;
                                    dirittoT.CopiaFile = true;
                                }
                            }
                        }

                        lst.Add(dirittoT);
                    }
                }
            }

            // Groups with a stored row come first in stored order, then the missing groups in
            // Gruppi_Anagrafe order.
            return lst;
        }

        /// <summary>
        /// Reads one group's rights on every object of one type. Each stored row is joined with its
        /// object to take its description, then placeholders are added for objects with no row.
        /// Returns null if anything throws.
        /// </summary>
        public static List<ClsDirittiGruppi> GetDirittiGruppiDaGruppi(string tipo, string codGruppo)
        {
            string nomeMetodo = "GetDirittiGruppiDaGruppi";
            string nomeMetodoChiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            List<ClsDirittiGruppi> lst = new List<ClsDirittiGruppi>();

            try
            {
                DB.DirittiGruppi_Collection listaDiritti = new DB.DirittiGruppi_Collection();

                listaDiritti = DB.DirittiGruppi.GetByTipoCodiceGruppo(tipo, codGruppo);

                ClsDirittiGruppi dirittoT;
                if (listaDiritti != null)
                {
                    foreach (DB.DirittiGruppi dir in listaDiritti)
                    {
                        dirittoT = new ClsDirittiGruppi();
                        dirittoT.CodGruppo = dir.CodGruppo;
                        dirittoT.Codice = dir.Codice;
                        // A stored row is kept only if its object still exists; rows that point to
                        // a deleted table, prospect or fascicolo are dropped from the list. Stored
                        // rows are not raised to full rights for administrators here.
                        if (tipo == "T")
                        {
                            DB.Tabelle t1 = DB.Tabelle.GetByPk(dir.Codice);
                            if (t1 != null)
                            {
                                dirittoT.DescrizioneOggetto = t1.Descrizione;
                                dirittoT.Tipo = dir.Tipo;
                                dirittoT.CopiaFile = dir.CopiaFile.Equals("S") ? true : false;
                                dirittoT.Lettura = dir.Lettura.Equals("S") ? true : false;
                                dirittoT.Scrittura = dir.Scrittura.Equals("S") ? true : false;

                                lst.Add(dirittoT);
                            }
                        }
                        else if (tipo == "C")
                        {
                            DB.TestataProspettiva t2 = DB.TestataProspettiva.GetByPk(dir.Codice);
                            if (t2 != null)
                            {
                                dirittoT.DescrizioneOggetto = t2.Descrizione;
                                dirittoT.Tipo = dir.Tipo;
                                dirittoT.CopiaFile = dir.CopiaFile.Equals("S") ? true : false;
                                dirittoT.Lettura = dir.Lettura.Equals("S") ? true : false;
                                dirittoT.Scrittura = dir.Scrittura.Equals("S") ? true : false;

                                lst.Add(dirittoT);
                            }
                        }
                        else if (tipo == "F")
                        {
                            DB.Fascicoli_Testa t3 = DB.Fascicoli_Testa.GetByPk(dir.Codice);
                            if (t3 != null)
                            {
                                dirittoT.DescrizioneOggetto = t3.Descrizione;
                                dirittoT.Tipo = dir.Tipo;
                                dirittoT.CopiaFile = dir.CopiaFile.Equals("S") ? true : false;
                                dirittoT.Lettura = dir.Lettura.Equals("S") ? true : false;
                                dirittoT.Scrittura = dir.Scrittura.Equals("S") ? true : false;

                                lst.Add(dirittoT);
                            }
                        }
                    }
                }

                //Inserisco i dati dei diritti NON presenti nel database ma presenti in modulo tipo-tabelle.
                if (tipo == "C")
                {
                    // Every prospect without a stored row for this group is added as a placeholder
                    // with the group code from the call and its own description.
                    DB.TestataProspettiva_Collection tabelle = DB.TestataProspettiva.GetAllCollection();
                    bool trovato = false;
                    if (tabelle != null)
                    {
                        foreach (DB.TestataProspettiva tab in tabelle)
                        {
                            trovato = false;
                            foreach (ClsDirittiGruppi dir in lst)
                            {
                                // Matching on Codice alone is enough here because every entry in
                                // lst belongs to codGruppo and to this type.
                                if (tab.Codice == dir.Codice)
                                {
                                    trovato = true;
                                    break;
                                }
                            }
                            if (trovato == false)
                            {
                                dirittoT = new ClsDirittiGruppi();
                                dirittoT.CodGruppo = codGruppo;
                                dirittoT.Codice = tab.Codice;
                                dirittoT.Tipo = tipo;
                                dirittoT.DescrizioneOggetto = tab.Descrizione;
                                dirittoT.CopiaFile = false;
                                dirittoT.Lettura = false;
                                dirittoT.Scrittura = false;

                                //Controlla se diritti MASSIMO
                                ClsGruppi gruppo = ClsGruppi.GetByPk(dirittoT.CodGruppo);
                                // One group lookup per missing prospect. An administrator group
                                // sees full rights on prospects it has no row for.
                                if (gruppo != null)
                                {
                                    if (gruppo.IsAmministratore)
                                    {
                                        dirittoT.Scrittura = true;
                                        dirittoT.Lettura = true;
                                        dirittoT.CopiaFile = true;
                                    }
                                }

                                lst.Add(dirittoT);
                            }
                        }
                    }
                }
                else if (tipo == "T")
                {
                    // Tables follow the same placeholder and administrator rule as prospects.
                    DB.Tabelle_Collection tabelle = DB.Tabelle.GetAllCollection();
                    bool trovato = false;
                    if (tabelle != null)
                    {
                        foreach (DB.Tabelle tab in tabelle)
                        {
                            trovato = false;
                            foreach (ClsDirittiGruppi dir in lst)
                            {
                                if (tab.Codice == dir.Codice)
                                {
                                    trovato = true;
                                    break;
                                }
                            }
                            if (trovato == false)
                            {
                                dirittoT = new ClsDirittiGruppi();
                                dirittoT.CodGruppo = codGruppo;
                                dirittoT.Codice = tab.Codice;
                                dirittoT.Tipo = tipo;
                                dirittoT.DescrizioneOggetto = tab.Descrizione;
                                dirittoT.CopiaFile = false;
                                dirittoT.Lettura = false;
                                dirittoT.Scrittura = false;

                                //Controlla se diritti MASSIMO
                                ClsGruppi gruppo = ClsGruppi.GetByPk(dirittoT.CodGruppo);
                                if (gruppo != null)
                                {
                                    if (gruppo.IsAmministratore)
                                    {
                                        dirittoT.Scrittura = true;
                                        dirittoT.Lettura = true;
                                        dirittoT.CopiaFile = true;
                                    }
                                }

                                lst.Add(dirittoT);
                            }
                        }
                    }
                }
                else if (tipo == "F")
                {
                    // Fascicoli get placeholders too, but with no administrator check, so missing
                    // rows always read as no rights.
                    DB.Fascicoli_Testa_Collection fascicoli = DB.Fascicoli_Testa.GetAllCollection();
                    bool trovato = false;
                    if (fascicoli != null)
                    {
                        foreach (DB.Fascicoli_Testa fasc in fascicoli)
                        {
                            trovato = false;
                            foreach (ClsDirittiGruppi dir in lst)
                            {
                                if (fasc.Codice == dir.Codice)
                                {
                                    trovato = true;
                                    break;
                                }
                            }
                            if (trovato == false)
                            {
                                dirittoT = new ClsDirittiGruppi();
                                dirittoT.CodGruppo = codGruppo;
                                dirittoT.Codice = fasc.Codice;
                                dirittoT.Tipo = tipo;
                                dirittoT.DescrizioneOggetto = fasc.Descrizione;
                                dirittoT.CopiaFile = false;
                                dirittoT.Lettura = false;
                                dirittoT.Scrittura = false;
                                lst.Add(dirittoT);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // On failure the partly built list is dropped and null is returned, so callers
                // never get incomplete data from this method.
                lst = null;
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodoChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.AltroErrore);
            }
            return lst;
        }

        /// <summary>
        /// Maps business entries to DB records through GetDirittiGruppoDB without touching the
        /// database. A null list throws inside the try and gives null.
        /// </summary>
        public static List<DB.DirittiGruppi> GetListaDirittiGruppiByBF(List<ClsDirittiGruppi> lstDirittiGruppi)
        {
            string nomeMetodo = "GetListaDirittiGruppiByBF";
            string nomeMetodoChiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            List<DB.DirittiGruppi> lstBf = new List<DirittiGruppi>();

            try
            {
                DB.DirittiGruppi diritto;

                foreach (ClsDirittiGruppi dirittoGruppo in lstDirittiGruppi)
                {
                    // A null entry is reported and becomes a null element; the loop goes on, so
                    // the result keeps the same count and order as the input.
                    diritto = GetDirittiGruppoDB(dirittoGruppo);
                    lstBf.Add(diritto);
                }
                return lstBf;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodoChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.AltroErrore);
                return null;
            }
        }

        /// <summary>
        /// Static twin of ValorizzaRecordDirittiGruppiByDB. It reports DirittoGruppoNonTrovato for
        /// a null argument instead of throwing.
        /// </summary>
        private static DB.DirittiGruppi GetDirittiGruppoDB(ClsDirittiGruppi dirittoGruppoBF)
        {
            string nomeMetodo = "GetDirittiGruppoDB";
            string nomeMetodoChiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            if (dirittoGruppoBF == null)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodoChiamante, clsErrori.enumTipoErrore.DirittoGruppoNonTrovato, ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
            else
            {
                DB.DirittiGruppi diritto = new DB.DirittiGruppi
                {
                    CodGruppo = dirittoGruppoBF.CodGruppo,
                    Codice = dirittoGruppoBF.Codice,
                    CopiaFile = dirittoGruppoBF.CopiaFile ? "S" : "N",
                    Lettura = dirittoGruppoBF.Lettura ? "S" : "N",
                    Scrittura = dirittoGruppoBF.Scrittura ? "S" : "N",
                    Tipo = dirittoGruppoBF.Tipo
                };

                return diritto;
            }
        }
        #endregion

        #region Collezioni
        /// <summary>
        /// Collection returned by GetAllCollection. It adds a total row count meant for paging to a
        /// plain list.
        /// </summary>
        [Serializable]
        public class DirittiGruppi_Collection : List<ClsDirittiGruppi>
        {
            /// <summary>
            /// Starts at 0, and nothing in this class sets it; it keeps whatever value a caller
            /// assigns.
            /// </summary>
            private int _totaleRighePerPaginazione = 0;

            public DirittiGruppi_Collection()
            {
            }

            public int TotaleRighePerPaginazione
            {
                get
                {
                    return this._totaleRighePerPaginazione;
                }
                set
                {
                    this._totaleRighePerPaginazione = value;
                }
            }
        }
        #endregion
    }
}
