/*
 * Loads category header records from the DB layer (DB.TestataProspettiva) and turns them into
 * TestaCategoria objects. Each static lookup calls the DB layer, converts each returned row
 * through GetTestataDB, and catches any exception. On an exception it reports the error through
 * ClsGestioneMessaggi.GeneraErrore with the shared static senderStatico and returns false or null
 * instead of throwing. TestaCategoria_Collection is a list of these objects with an extra
 * pagination total.
 */
using System;
using System.Collections.Generic;
using GestoreMessaggi;
using Utility;

namespace GestoreFramework
{
    public class TestaCategoria : Cls_Base
    {
        #region Variabili e costanti

        private const string NomeClasse = "TestaCategoria";

        /// <summary>
        /// Object che rappresenta il sender statico utilizzati in tutti i
        /// metodi di questa classe.
        /// </summary>
        public static object senderStatico;

        /// <summary>
        /// The fields are nullable, but the constructor gives them non-null defaults; GetTestataDB
        /// then overwrites them with the database values.
        /// </summary>
        private int? codice;
        private string descrizione;
        private int? cartellaCorrente;
        private int? progressivoFile;
        private bool versioning;
        private bool selected = false;
 
        #endregion

        /// <summary>
        /// Starts a new header at code 0, folder 1 and file counter 0, with an empty description;
        /// versioning and selection stay false. GetTestataDB passes a null sender here.
        /// </summary>
        public TestaCategoria(object sender)
            : base(sender)
        {
            codice = 0;
            cartellaCorrente = 1;
            progressivoFile = 0;
            descrizione = string.Empty;
            // The sender is kept in senderPerGestore as well as being handed to the base
            // constructor.
            senderPerGestore = sender;
        }

        #region Proprietà

        public int? Codice
        {
            get { return codice; }
            set { codice = value; }
        }

        public string Descrizione
        {
            get { return descrizione; }
            set { descrizione = value; }
        }

        public int? CartellaCorrente
        {
            get { return cartellaCorrente; }
            set { cartellaCorrente = value; }
        }

        public int? ProgressivoFile
        {
            get { return progressivoFile; }
            set { progressivoFile = value; }
        }

        public bool Versioning
        {
            get { return versioning; }
            set { versioning = value; }
        }

        /// <summary>
        /// Indica se la categoria è stata selezionata o meno per essere trasmessa/utilizzata da un'altra procedura
        /// Non è collegata ad alcun campo del DB.
        /// </summary>
        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }        
        #endregion

        /// <summary>
        /// Funzione per ottenere l'elenco di tutte le categorie, assegnate alla ditta in uso, di un determinato fascicolo.
        /// </summary>
        /// <param name="idCodFascicolo"></param>
        /// <returns>null se non ci sono categorie associate, altrimenti le categorie assegnate</returns>
        public static List<Utility.Categoria> GetListaCategorieByFascicolo(int idCodFascicolo)
        {
            // Restricts the result to the current company through ClsFramework.CodiceDitta. Unlike
            // the other lookups there is no try/catch here, so DB exceptions reach the caller.
            return DB.filtro.GetListaCategorieByFascicolo(ClsFramework.CodiceDitta, idCodFascicolo);
        }

        /// <summary>
        /// Ottiene la testata di una categoria dalla sua descrizione. 
        /// Restituisce true anche se la categoria non esiste.
        /// </summary>
        /// <param name="descCategoria"></param>
        /// <param name="t"></param>
        /// <returns>true/false</returns>
        public static bool GetByDescrizione(string descCategoria, ref TestaCategoria t)
        {
            string NomeMetodo = "GetByDescrizione";
            // NomeFunzione identifies this method in the error report written by the catch block.
            string NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // A missing category is not treated as an error. t becomes null and the method
                // still returns true. Callers tell "not found" (true, t null) apart from "failed"
                // (false, t unchanged).
                DB.TestataProspettiva testa = DB.TestataProspettiva.GetByDescrizione(descCategoria);
                if (testa != null)
                    //imposto la testata
                    t = GetTestataDB(testa);
                else
                    t = null;

                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeFunzione, ex.ToString(), ClsStrutture.enumTipoErrore.SINGOLO);
                // On failure t keeps whatever value the caller passed in.
                return false;
            }
        }

        /// <summary>
        /// Ottiene le testate delle categorie dai loro codici. 
        /// </summary>
        /// <param name="codCategorie"></param>
        /// <returns>null se non ci sono codici validi o testate, altrimenti le testate</returns>
        public static TestaCategoria_Collection GetCategorieTestataInLista(string[] codCategorie)
        {
            string NomeMetodo = "GetCategorieTestataInLista";
            string NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                List<string> c = new List<string>();
                // Null and empty codes are dropped before the query. If codCategorie itself is
                // null, the foreach throws, and the catch logs the error and returns null.
                foreach (string cod in codCategorie)
                {
                    if (!string.IsNullOrEmpty(cod))
                        c.Add(cod);
                }
                // If every code is blank, the method returns null without querying the database.
                if (c.Count == 0)
                    return null;
                codCategorie = c.ToArray();

                // Results are filtered by the logged-in user unless the parameter allows all
                // categories in search, or the user is an administrator. For example, a parameter
                // value of false for a non-administrator gives filtraPerUtente = true, while an
                // administrator always gets false.
                bool filtraPerUtente = !ClsParametri.GetRecordParametri().VisualizzaTutteCategorieInRicerca;
                if (ClsFramework.IsAmministratore) filtraPerUtente = false;

                // The cleaned codes, the user filter flag, the login and the company code all go
                // to the DB query.
                DB.TestataProspettiva_Collection testa = DB.TestataProspettiva.GetCategorieTestataInLista(codCategorie, filtraPerUtente, ClsFramework.Login, ClsFramework.CodiceDitta);
                TestaCategoria_Collection categorie = new TestaCategoria_Collection();
                // A null DB result gives null. An empty DB collection gives an empty
                // TestaCategoria_Collection, not null.
                if (testa != null)
                {
                    //imposto la testata
                    foreach (DB.TestataProspettiva t in testa)
                    {
                        // GetTestataDB returns null when a row fails to convert, so the collection
                        // can hold null entries.
                        categorie.Add(GetTestataDB(t));
                    }
                    return categorie;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeFunzione, ex.ToString(), ClsStrutture.enumTipoErrore.SINGOLO);
                return null;
            }
        }

        /// <summary>
        /// Copies one DB row into a new TestaCategoria. This is the only place the DB values are
        /// mapped to the object, so a new column must be added here.
        /// </summary>
        private static TestaCategoria GetTestataDB(DB.TestataProspettiva t)
        {
            string NomeMetodo = "GetTestataDB";
            string NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                return new TestaCategoria(null)
                {
                    CartellaCorrente = t.CartellaCorrente,
                    Codice = t.Codice,
                    Descrizione = t.Descrizione,
                    ProgressivoFile = t.ProgressivoFile,
                    Versioning = t.Versioning == "S" ? true : false
                };
            }
            catch (Exception ex)
            {
                // A conversion error is logged and null is returned; callers add that null as it
                // is.
                ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeFunzione, ex.ToString(), ClsStrutture.enumTipoErrore.SINGOLO);
                return null;
            }
        }

        /// <summary>
        /// Ottiene una testata di categoria dal suo identificativo
        /// </summary>
        /// <param name="codCategoria"></param>
        /// <returns></returns>
        public static TestaCategoria GetByPk(int codCategoria)
        {
            string NomeMetodo = "GetByPk";
            string NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // A missing key gives null, the same value returned on failure, so callers cannot
                // tell the two cases apart.
                DB.TestataProspettiva testa = DB.TestataProspettiva.GetByPk(codCategoria);
                if (testa != null)
                {
                    return GetTestataDB(testa);
                }
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeFunzione, ex.ToString(), ClsStrutture.enumTipoErrore.SINGOLO);
                return null;
            }
        }

        /// <summary>
        /// Ottiene l'elenco di tutte le testate di categoria
        /// </summary>
        /// <returns></returns>
        public static TestaCategoria_Collection GetAllCollection()
        {
            string NomeMetodo = "GetAllCollection";
            string NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Reads every header, ordered by the Descrizione column. Unlike
                // GetCategorieTestataInLista, there is no company or user filter here.
                DB.TestataProspettiva_Collection tc = DB.TestataProspettiva.GetAllCollection_Ord("Descrizione");
                TestaCategoria_Collection Res = new TestaCategoria_Collection();
                if (tc != null)
                {
                    //imposto la testata
                    foreach (DB.TestataProspettiva t in tc)
                    {
                        Res.Add(GetTestataDB(t));
                    }
                    return Res;
                }
                // Null is returned only when the DB layer returns null. An empty table gives an
                // empty collection.
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeFunzione, ex.ToString(), ClsStrutture.enumTipoErrore.SINGOLO);
                return null;
            }
        }
    }

    /// <summary>
    /// Collection di testate delle categorie
    /// </summary>
    [Serializable]
    public class TestaCategoria_Collection : System.Collections.Generic.List<TestaCategoria>
    {
        /// <summary>
        /// The total number of rows for paging, separate from Count, which is only the rows loaded.
        /// It starts at 0, and none of the methods here set it.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;
        public TestaCategoria_Collection()
            : base()
        { }
        public int TotaleRighePerPaginazione { get { return _totaleRighePerPaginazione; } set { _totaleRighePerPaginazione = value; } }
    }
}
