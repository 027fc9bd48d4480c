/*
 * Builds lists of article codes and forwards them, with a company code, to DB.filtro queries that
 * return categories with document counts or return documents. When bEstesa is true, the single
 * code is replaced by the list GetArticoliEstesi returns; otherwise the list holds only that code.
 * Instance methods read table and column metadata from DB.filtro and turn each record into a
 * ClsFiltro through GetFiltroGestitiByDB. Several lookups return null on an exception, some after
 * reporting it through ClsGestioneMessaggi.GeneraErrore, so callers must test for null rather than
 * expect an empty list.
 */
using System;
using System.Collections.Generic;
using Utility;
using GestoreMessaggi;

namespace GestoreFramework
{
    /// <summary>
    /// A ClsFiltro carries four strings (Codice, Descrizione, tipo and dettaglio) that are copied
    /// to and from a DB.filtro record. The category and document lookups are static and use no
    /// instance state.
    /// </summary>
    public class ClsFiltro : Cls_Base
    {
        private const string NomeClasse = "ClsFiltro";
        private static object senderStatico=null;

       
        public ClsFiltro() { } 
        public ClsFiltro(object sender) : base(sender) { }

        /// <summary>
        /// Returned by GetAllTables and GetAllCololumns. TotaleRighePerPaginazione starts at 0 and
        /// neither of those methods sets it, so it stays 0 unless a caller assigns it.
        /// </summary>
        [Serializable]
        public class clsFiltro_Collection : List<ClsFiltro>
        {
            private int _totaleRighePerPaginazione = 0;
            public int TotaleRighePerPaginazione
            {
                get { return _totaleRighePerPaginazione; }
                set { _totaleRighePerPaginazione = value; }
            }
        }

        private string codice;
        public string Codice
        {
            get { return codice; }
            set { codice = value; }
        }


        private string descrizione;
        public string Descrizione
        {
            get { return descrizione; }
            set { descrizione = value; }
        }

        private string _tipo;
        public string tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        private string _dettaglio;
        public string dettaglio
        {
            get { return _dettaglio; }
            set { _dettaglio = value; }
        }

        /// <summary>
        /// Pass-through that expands one article code into the list of codes the other lookups
        /// search. The same call is made inline by those lookups when bEstesa is true.
        /// </summary>
        public static List<string> GetArticoliEstesi(string idDb, string DittaBusiness, string codiceArticolo)
        {
            return DB.filtro.GetArticoliEstesi(idDb, DittaBusiness, codiceArticolo);
        }


        /// <summary>
        /// Expansion uses the DittaBusiness parameter, but the category query runs for
        /// ClsFramework.CodiceDitta. Example: par_ar_CodArt "A1" with bEstesa false gives the list
        /// ["A1"]; with bEstesa true the list is whatever GetArticoliEstesi returns for A1.
        /// </summary>
        public static List<Categoria> GetListaCategorieWithCountDoc(string idDb, string DittaBusiness, string par_ar_CodArt, bool bEstesa)
        {
       
            List<string> ElencoArticoli = new List<string>();
            if (bEstesa)
            {
                ElencoArticoli = DB.filtro.GetArticoliEstesi(idDb, DittaBusiness, par_ar_CodArt);
            }
            else
                ElencoArticoli.Add(par_ar_CodArt);
           
            return DB.filtro.GetListaCategorieWithCountDoc(ClsFramework.CodiceDitta, ElencoArticoli);
        }

        /// <summary>
        /// Queries the single code with no expansion and uses ClsFramework.DittaBusiness as the
        /// company.
        /// </summary>
        public static List<Categoria> GetCategorieWithCountDoc(string par_ar_CodArt)
        {
            List<string> ElencoArticoli = new List<string>();
           
            return DB.filtro.GetCategorieWithCountDoc(ClsFramework.DittaBusiness, par_ar_CodArt);
        }

        /// <summary>
        /// Same expansion as GetListaCategorieWithCountDoc, then restricts the documents to
        /// category par_CodCategoria. The query company is ClsFramework.CodiceDitta whatever
        /// DittaBusiness holds.
        /// </summary>
        public static List<Documento> GetListaDocumentiByCategoriaByCodArticolo(string idDb, string DittaBusiness, string par_ar_CodArt, int par_CodCategoria, bool bEstesa)
        {
            List<string> ElencoArticoli = new List<string>();
            if (bEstesa)
            {
                ElencoArticoli = DB.filtro.GetArticoliEstesi(idDb, DittaBusiness, par_ar_CodArt);
            }
            else
                ElencoArticoli.Add(par_ar_CodArt);
            return DB.filtro.GetListaDocumentiByCategoriaByCodArticolo(ClsFramework.CodiceDitta, ElencoArticoli, par_CodCategoria);
        }

        /// <summary>
        /// The ERP company is DittaBusiness, else ClsFramework.DittaBusiness. Only the single article code is
        /// searched, with no expansion.
        /// </summary>
        public static List<Documento> GetListaDocumentiByCategoriaByCodArticoloNoFascicolo(string idDb, string DittaBusiness, string par_ar_CodArt,  int par_CodCategoria, bool bPrincipale)
        {
            return DB.filtro.GetListaDocumentiByCategoriaByCodArticoloNoFascicolo(string.IsNullOrEmpty(DittaBusiness) ? ClsFramework.DittaBusiness : DittaBusiness, par_ar_CodArt, par_CodCategoria, bPrincipale);
        }

        /// <summary>
        /// Like GetListaDocumentiByCategoriaByCodArticolo but with no category filter: returns
        /// documents for every code in the expanded or single-code list, for
        /// ClsFramework.CodiceDitta.
        /// </summary>
        public static List<Documento> GetListaDocumentiByCodArticolo(string idDb, string DittaBusiness, string par_ar_CodArt, bool bEstesa)
        {
            List<string> ElencoArticoli = new List<string>();
            if (bEstesa)
            {
                ElencoArticoli = DB.filtro.GetArticoliEstesi(idDb, DittaBusiness, par_ar_CodArt);
            }
            else
                ElencoArticoli.Add(par_ar_CodArt);
            return DB.filtro.GetListaDocumentiByCodArticolo(ClsFramework.CodiceDitta, ElencoArticoli);
        }

        /// <summary>
        /// Makes two separate lookups. First, the ref dictionary is replaced by the lot articles
        /// found for CodAlfanumerico; this is the only use of AziendaBusiness. Then documents are
        /// fetched by DittaBusiness, code and iCategoria. Any exception returns null without
        /// reporting it, and if the second call throws, the caller's dictionary has already been
        /// replaced.
        /// </summary>
        public static List<Documento> GetListaDocumentiByCodAlafnumericoLotto(string AziendaBusiness, string DittaBusiness, string CodAlfanumerico,int iCategoria, ref Dictionary<string, string> ElencoArticoli)
        {
            try {
                List<string> ElencoArticoli2 = new List<string>();
                ElencoArticoli = DB.filtro.GetArticoliLottoByCodalfanumerico(DittaBusiness, CodAlfanumerico, AziendaBusiness);
          
                return DB.filtro.GetListaDocumentiByCodAlafnumericoLotto(DittaBusiness, CodAlfanumerico, iCategoria);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Forwards the order key (Tipork, Anno, Serie, Numero and an optional versione) unchanged.
        /// Any exception yields null with no message, so null means failure and any other result is
        /// exactly what DB.filtro returned.
        /// </summary>
        public static List<Documento> GetListaDocumentiByOrdini(string DittaBusiness, string Tipork, string Anno, string Serie, string Numero, int? versione)
        {
            try
            {
                List<string> ElencoArticoli = new List<string>();
                return DB.filtro.GetListaDocumentiByOrdini(DittaBusiness, Tipork, Anno, Serie, Numero, versione);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Same contract as GetListaDocumentiByOrdini for a warehouse document key, without a
        /// version: null on any exception, and nothing reported.
        /// </summary>
        public static List<Documento> GetListaDocumentiByDocMagazzino(string DittaBusiness, string Tipork, string Anno, string Serie, string Numero)
        {
            try
            {
                List<string> ElencoArticoli = new List<string>();
                return DB.filtro.GetListaDocumentiByDocMagazzino(DittaBusiness, Tipork, Anno, Serie, Numero);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public bool chekSelect(string idDb, string Tabella, string campo)
        {
            const String NomeMetodo = "chekSelect";
            string sNomeMetodoCompleto = GetChiamante(NomeClasse, NomeMetodo);

            return DB.filtro.chekSelect(idDb, Tabella, campo);
        }

        public bool ChekFiltro(string idDb, string filtro, string Tabella)
        {
            const String NomeMetodo = "ChekFiltro";
            string sNomeMetodoCompleto = GetChiamante(NomeClasse, NomeMetodo);

            return DB.filtro.chekFiltro(idDb,filtro,Tabella);
        }


        /// <summary>
        /// Reads the object list of database idDb through GetSysobjectsCollection and wraps each
        /// record in a ClsFiltro. A null DB collection gives an empty collection, not null.
        /// </summary>
        public clsFiltro_Collection GetAllTables(string idDb)
        {
            const String NomeMetodo = "GetAllCollection";
            string sNomeMetodoCompleto = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.filtro_Collection DBCollection = DB.filtro.GetSysobjectsCollection(idDb);
                clsFiltro_Collection tipocollection = new clsFiltro_Collection();
                if (DBCollection != null)
                {
                    foreach (DB.filtro dbtipo in DBCollection)
                    {
                        // If copying a record throws, GetFiltroGestitiByDB returns null and that
                        // null is added as an item.
                        tipocollection.Add(GetFiltroGestitiByDB(dbtipo));
                    }
                }

                return tipocollection;
            }
            catch
            {
                // Every exception here is reported as a failed connection to idDb before null is
                // returned, whatever its actual cause.
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, sNomeMetodoCompleto, "Connessione al db " + idDb + " non possibile", ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }

        /// <summary>
        /// Returns the record GetSysColumnsType gives for column NomeColonna of nomeTabella in
        /// idDb. There is no error handling here, so its exceptions reach the caller.
        /// </summary>
        public static DB.filtro GetTipoColonna(string idDb, string nomeTabella, string NomeColonna)
        {
            const String NomeMetodo = "GetTipoColonna";
            string sNomeMetodoCompleto = GetChiamante(NomeClasse, NomeMetodo);

                 
            return DB.filtro.GetSysColumnsType(idDb, nomeTabella, NomeColonna);
        }


        /// <summary>
        /// Same as the overload above, but calls the GetSysColumnsType overload that takes no
        /// database id.
        /// </summary>
        public static DB.filtro GetTipoColonna(string nomeTabella, string NomeColonna)
        {
            const String NomeMetodo = "GetTipoColonna";
            string sNomeMetodoCompleto = GetChiamante(NomeClasse, NomeMetodo);


            return DB.filtro.GetSysColumnsType(nomeTabella, NomeColonna);
        }

        /// <summary>
        /// Same flow as GetAllTables for the columns of nomeTabella: a null DB collection gives an
        /// empty collection, and any exception is reported as a connection error and gives null.
        /// </summary>
        public clsFiltro_Collection GetAllCololumns(string idDb, string nomeTabella)
        {
            const String NomeMetodo = "GetAllCololumns";
            string sNomeMetodoCompleto = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.filtro_Collection DBCollection = DB.filtro.GetSysColumnsCollection(idDb, nomeTabella);
                clsFiltro_Collection tipocollection = new clsFiltro_Collection();
                if (DBCollection != null)
                {
                    foreach (DB.filtro dbtipo in DBCollection)
                    {
                        tipocollection.Add(GetFiltroGestitiByDB(dbtipo));
                    }
                }

                return tipocollection;
            }
            catch (Exception)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, sNomeMetodoCompleto, "Connessione al database: " + idDb + "  non possibile", ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }

        }


        /// <summary>
        /// Copies the four string fields of a DB record into a new ClsFiltro. If the copy throws,
        /// for instance when tipoDB is null, it reports through GeneraErrore with senderStatico and
        /// returns null.
        /// </summary>
        private static ClsFiltro GetFiltroGestitiByDB(DB.filtro tipoDB)
        {
            const String NomeMetodo = "GetFiltroGestitiByDB";
            string sNomeMetodoCompleto = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                ClsFiltro tipo = new ClsFiltro();
                tipo.codice = tipoDB.codice;
                tipo.descrizione = tipoDB.descrizione;
                tipo.tipo = tipoDB.tipo;
                tipo.dettaglio = tipoDB.dettaglio;

                return tipo;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, sNomeMetodoCompleto, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }

        /// <summary>
        /// Reverse of GetFiltroGestitiByDB: builds a DB.filtro from this instance's four strings.
        /// It has the same null-on-exception handling but reports through senderPerGestore.
        /// </summary>
        private DB.filtro ValorizzaRecordGestitiByDB()
        {
            const String NomeMetodo = "ValorizzaRecordMetadatoByDB";
            string sNomeMetodoCompleto = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.filtro dbTipoMetadato = new DB.filtro();
                dbTipoMetadato.codice = codice;
                dbTipoMetadato.descrizione = descrizione;
                dbTipoMetadato.tipo = tipo;
                dbTipoMetadato.dettaglio = dettaglio;

                return dbTipoMetadato;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, sNomeMetodoCompleto, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }

    }

}
