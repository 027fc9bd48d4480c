/*
 * Maps the DB.Tabelle rows to and from clsTabelle objects; each row describes a table through a
 * nullable integer code, a description, a bus object code and three flags stored as "S"/"N" text.
 * GetTabelleGestitiByDB turns a DB row into an object, and ValorizzaRecordTabelleGestitiByDB does
 * the reverse. The readers GetByPK, GetByPKStatic, GetAllCollection and GetTabelleByCodici use the
 * first, and the writers Insert, Update and Delete use the second before they call the DB layer.
 * Each method catches its own exceptions, reports them as technical errors and returns null or 0.
 */
using System;
using System.Collections.Generic;
using GestoreMessaggi;

namespace GestoreFramework
{
    public class clsTabelle: Cls_Base
    {
        const string NomeClasse = "clsTabelle";

        /// <summary>
        /// Private and only read in this file; it is the sender that the static conversion uses
        /// when it reports an error.
        /// </summary>
        private static new object senderStatico;

        #region Variabili

        /// <summary>
        /// Nullable, so an unset code stays null on its way to the DB record instead of becoming 0.
        /// </summary>
        private Int32? codice;
        private String descrizione;
        private Boolean caricamentoAutomaticoDatiInCategorie;
        private Boolean generale;
        private Boolean schedulazione;
        private String _CodiceOggettoBus;

        #endregion

        #region Costruttore

        public clsTabelle(): base ()
        {

        }

        public clsTabelle(Object sender)
            : base (sender)
        {

        }

        #endregion

        #region Properties

        public Int32? Codice
        {
            get { return codice; }
            set { codice = value; }
        }

        public String Descrizione
        {
            get { return descrizione; }
            set { descrizione = value; }
        }

        public Boolean CaricamentoAutomaticoDatiInCategorie
        {
            get { return caricamentoAutomaticoDatiInCategorie; }
            set { caricamentoAutomaticoDatiInCategorie = value; }
        }

        public Boolean Generale
        {
            get { return generale; }
            set { generale = value; }
        }

        public Boolean Schedulazione
        {
            get { return schedulazione; }
            set { schedulazione = value; }
        }

        public String CodiceOggettoBus
        {
            get { return _CodiceOggettoBus; }
            set { _CodiceOggettoBus = value; }
        }

        #endregion

        #region Metodi Privati

        /// <summary>
        /// Valorizza il record delle tabelle partendo da un oggetto di tipo Tabelle inserito come parametro.
        /// </summary>
        /// <param name="tipoDB">Oggetto (riga db) dal quale prelevare le informazioni.</param>
        /// <returns>Record valorizzato.</returns>
        private static clsTabelle GetTabelleGestitiByDB(DB.Tabelle tipoDB)
        {
            const string NomeMetodo = "GetTabelleGestitiByDB";
            string chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // Each flag is true only for the exact text "S"; "N", null or any other text
                // becomes false. CodiceOggettoBus is set through its property, the other values
                // straight through the fields.
                clsTabelle dbTipo = new clsTabelle()
                {
                    generale = tipoDB.Generale == "S" ? true : false,
                    schedulazione = tipoDB.Schedulazione == "S" ? true : false,
                    caricamentoAutomaticoDatiInCategorie = tipoDB.CaricamentoAutomaticoDatiInCategorie == "S" ? true : false,
                    descrizione = tipoDB.Descrizione,
                    codice = tipoDB.Codice,
                    CodiceOggettoBus = tipoDB.CodiceOggettoBus
                };

                return dbTipo;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return null;
            }
        }

        /// <summary>
        /// Valorizza il record nel formato per il DB per poterlo gestire dalle classi sul database.
        /// </summary>
        /// <returns>Record del DB valorizzato.</returns>
        private DB.Tabelle ValorizzaRecordTabelleGestitiByDB()
        {
            const string NomeMetodo = "ValorizzaRecordTabelleGestitiByDB";
            string chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                DB.Tabelle dbTipo = new DB.Tabelle()
                {
                    Generale = generale ? "S" : "N",
                    CaricamentoAutomaticoDatiInCategorie = caricamentoAutomaticoDatiInCategorie ? "S" : "N",
                    CodiceOggettoBus = CodiceOggettoBus,
                    Schedulazione = schedulazione ? "S" : "N",
                    Codice = codice,
                    Descrizione = descrizione
                    
                };
                return dbTipo;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return null;
            }
        }

        #endregion

        #region Metodi Pubblici
        /// <summary>
        /// Restituisce un record tramite chiave primaria dalla tabella delle tabelle.
        /// </summary>
        /// <param name="codiceTabella">Codice della tabella.</param>
        /// <returns>Record dal DB valorizzato.</returns>
        public clsTabelle GetByPK(Object codiceTabella)
        {
            const string NomeMetodo = "GetByPK";
            string chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // When no row is found the result is null, returned without an error report.
                DB.Tabelle tipiDB = DB.Tabelle.GetByPk(codiceTabella);
                if (tipiDB != null) return GetTabelleGestitiByDB(tipiDB);
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return null;
            }

        }

        /// <summary>
        /// Same lookup as GetByPK but with no instance needed; errors are reported with an empty
        /// string as sender, since there is no instance sender.
        /// </summary>
        public static clsTabelle GetByPKStatic(Object codiceTabella)
        {
            const string NomeMetodo = "GetByPKStatic";
            string chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                DB.Tabelle tipiDB = DB.Tabelle.GetByPk(codiceTabella);
                if (tipiDB != null) return GetTabelleGestitiByDB(tipiDB);
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore("", chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return null;
            }

        }

        /// <summary>
        /// Restituisce l'elenco delle tabelle ordinato per descrizione.
        /// </summary>
        /// <returns>Collezione dei record dal DB valorizzati.</returns>
        public clsTabelle_Collection GetAllCollection()
        {
            const string NomeMetodo = "GetAllCollection";
            string chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                clsTabelle_Collection lstTabelle = new clsTabelle_Collection();
                // Rows come back ordered by the Descrizione column, and the loop keeps that order.
                // A null collection from the DB makes the foreach throw, which ends as a reported
                // error and a null result.
                DB.Tabelle_Collection dbLstTABEL = DB.Tabelle.GetAllCollection_Ord("Descrizione");
                foreach (DB.Tabelle dbTab in dbLstTABEL)
                {
                    lstTabelle.Add(GetTabelleGestitiByDB(dbTab));
                }
                return lstTabelle;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return null;
            }
        }

        /// <summary>
        /// Returns the tables for the given codes in the order the caller gave them, not in the
        /// order the DB returns them.
        /// </summary>
        public static clsTabelle_Collection GetTabelleByCodici(List<Object> elencocodiciTabelle)
        {
            const string NomeMetodo = "GetTabelleByCodici";
            string chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                clsTabelle_Collection lstTabelle = new clsTabelle_Collection();
                DB.Tabelle_Collection dbLstTABEL = DB.Tabelle.GetTabelleByCodici(elencocodiciTabelle);
                if (dbLstTABEL != null) 
                {
                    // A null or empty DB result gives an empty collection, not null.
                    if (dbLstTABEL.Count > 0)
                    {
                        // Walking the requested codes, not the DB rows, keeps the input order: a
                        // repeated code yields a repeated entry, and a code with no row is
                        // skipped. Example: codes 5, 2, 9, 5 with rows 2 and 5 found give tables
                        // 5, 2, 5.
                        foreach (Object item in elencocodiciTabelle)
                        {
                            // Each item is converted with Convert.ToInt32 during the search; an
                            // item that cannot be converted throws and the whole call returns
                            // null. A row whose Codice is null never matches.
                            DB.Tabelle dbTab = dbLstTABEL.Find(x => x.Codice == Convert.ToInt32(item));
                            if (dbTab != null)
                            {
                                lstTabelle.Add(GetTabelleGestitiByDB(dbTab));
                            }
                        }
                    }
                }
                return lstTabelle;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore("", chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return null;
            }
        }

        /// <summary>
        /// Inserisce un nuovo record nella tabella delle tabelle.
        /// </summary>
        public int Insert()
        {
            const string NomeMetodo = "Insert";
            string chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // The record carries every current value, the flags included as "S"/"N"; 0 is the
                // error value shared by the three write methods.
                DB.Tabelle dbRecord = ValorizzaRecordTabelleGestitiByDB();
                return dbRecord.Insert();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return 0;
            }
        }

        /// <summary>
        /// Aggiorna un record della tabella delle tabelle.
        /// </summary>
        public int Update()
        {
            const string NomeMetodo = "Update";
            string chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                DB.Tabelle dbRecord = ValorizzaRecordTabelleGestitiByDB();
                return dbRecord.Update();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return 0;
            }
        }

        /// <summary>
        /// Cancella un record della tabella delle tabelle.
        /// </summary>
        public int Delete()
        {
            const string NomeMetodo = "Delete";
            string chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // Built from all the current values, as in Insert and Update, before the DB layer
                // deletes it.
                DB.Tabelle dbRecord = ValorizzaRecordTabelleGestitiByDB();
                return dbRecord.Delete();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return 0;
            }

        }


        #endregion

    }

    /// <summary>
    /// Collezione di classi di tipo clsTabelle
    /// </summary>
    [Serializable]
    public class clsTabelle_Collection : List<clsTabelle>
    {
        /// <summary>
        /// Row total for a paged search, kept apart from Count; it starts at 0 and nothing in this
        /// class sets it.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;

        public clsTabelle_Collection()
            : base()
        {

        }

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }


    }
}
