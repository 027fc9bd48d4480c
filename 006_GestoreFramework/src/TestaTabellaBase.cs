/*
 * Describes a logical table header and builds it from the DB layer's Tabelle record. Static
 * lookups by description or by key, and a full listing, all convert each record through
 * GetTestataDB. The lookups catch errors, report them with the shared senderStatico and return
 * null, so a null result can mean not found or failed. Only GetByNome treats a missing table as an
 * error in its own right.
 */
using System;

using DB;
using GestoreMessaggi;

namespace GestoreFramework
{
    /// <summary>
    /// denominazione logica della Tabella
    /// </summary>
    public class TestaTabellaBase : Cls_Base
    {
        /// <summary>
        /// Paired with each method name in GetChiamante to locate reported errors.
        /// </summary>
        private const string NomeClasse = "TestaTabellaBase";
        /// <summary>
        /// Static sender shared by every static method here for error reporting; it is separate
        /// from CorpoTabellaBase.senderStatico, so each must be set on its own.
        /// </summary>
        public static object senderStatico;

        private int? codice;
        private string descrizione;
        private string caricamentoAutomaticoDatiInCategorie;
        private string generale;
        private string schedulazione;
        private string _CodiceOggettoBus;
        /// <summary>
        /// Starts true for every instance, including those built by GetTestataDB, which does not
        /// copy it.
        /// </summary>
        private bool _Selected = true;

        public TestaTabellaBase()
            : base()
        {

        }

        public TestaTabellaBase(object sender)
            : base(sender)
        {
        }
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

        public string CaricamentoAutomaticoDatiInCategorie
        {
            get { return caricamentoAutomaticoDatiInCategorie; }
            set { caricamentoAutomaticoDatiInCategorie = value; }
        }

        public string Generale
        {
            get { return generale; }
            set { generale = value; }
        }

        public string Schedulazione
        {
            get { return schedulazione; }
            set { schedulazione = value; }
        }

        public bool Selected
        {
            get { return _Selected; }
            set { _Selected = value; }
        }

        public string CodiceOggettoBus
        {
            get { return _CodiceOggettoBus; }
            set { _CodiceOggettoBus = value; }
        }

        /// <summary>
        /// Looks up a table by its description. Unlike GetByPk, a missing table is raised as a
        /// Grave TABELLA_NON_TROVATA error carrying the searched value before null is returned.
        /// </summary>
        public static TestaTabellaBase GetByNome(object par_Nome)
        {
            string NomeMetodo = "GetByNome";
            string stackTrace = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                Tabelle tabelle = Tabelle.GetByDescrizione(par_Nome);
                if (tabelle == null)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderStatico, stackTrace, Utility.clsErrori.enumTipoErrore.TABELLA_NON_TROVATA, Utility.ClsStrutture.enumTipoErrore.Grave, par_Nome.ToString());
                    return null; 
                }
                return GetTestataDB(tabelle);
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, stackTrace, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return null;
            }
        }

        /// <summary>
        /// Torna la tabella a partire dal codice passato
        /// </summary>
        /// <param name="par_Codice"></param>
        /// <returns></returns>
        public static TestaTabellaBase GetByPk(object par_Codice)
        {
            
            string NomeMetodo = "GetByPk";
            string stackTrace = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // A missing key returns null without any message, leaving the caller to decide
                // whether that is an error.
                Tabelle tabelle = Tabelle.GetByPk(par_Codice);
                if (tabelle == null)
                {
                    return null;
                }
                return GetTestataDB(tabelle);
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, stackTrace, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return null;
            }
        }

        /// <summary>
        /// Crea la tabella a partire dalla Tabelle di DB
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static TestaTabellaBase GetTestataDB(Tabelle t)
        {
            string NomeMetodo = "GetTestataDB";
            string stackTrace = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Copies six fields from the DB record, while Selected keeps its default of true.
                // A null t throws inside the try, so it comes back as a reported error and null.
                return new TestaTabellaBase()
                {
                    Codice = t.Codice,
                    Descrizione = t.Descrizione,
                    Generale = t.Generale,
                    CaricamentoAutomaticoDatiInCategorie = t.CaricamentoAutomaticoDatiInCategorie,
                    CodiceOggettoBus = t.CodiceOggettoBus,
                    Schedulazione = t.Schedulazione
                };
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, stackTrace, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return null;
            }
        }

        /// <summary>
        /// Ritorna una collection di TestaTabellaBase a partire da quelle di DB
        /// </summary>
        /// <returns></returns>
        public static TestaTabellaBase_Collection GetAllCollection()
        {
            string NomeMetodo = "GetAllCollection";
            string stackTrace = GetChiamante(NomeClasse, NomeMetodo);

            // No try surrounds this method, so an exception thrown by Tabelle.GetAllCollection is
            // not caught here.
            Tabelle_Collection tabelle_Collection = Tabelle.GetAllCollection();
            TestaTabellaBase_Collection testataTabellaBase_Collection = new TestaTabellaBase_Collection();
            foreach (Tabelle tabelle in tabelle_Collection)
            {
                // GetTestataDB returns null when a conversion fails, and that null is added as an
                // entry, so the list always has one item per DB record.
                testataTabellaBase_Collection.Add(GetTestataDB(tabelle));
            }
            // TotaleRighePerPaginazione is never set here, so it stays 0.
            return testataTabellaBase_Collection;
        }
    }
}
