/*
 * Keeps one configurable base table in memory and turns it into DB objects for creating, altering
 * and deleting that table and for reading and writing its rows. The table is held as a header
 * (TestataTB), visible and hidden column definitions (CorpoTB, CorpoTBNonVisibili) and lists of
 * group and ditta rights. An instance is normally filled by ValorizzaClasseTabellaByCodice or the
 * int constructor and then edited, for example reordered with Sposta. CreaTabellaBase and
 * ModificaTabellaBase then run ValidaDati, AggiungiCampiDiSistema and ValorizzaDB_ByClsTabellaBase
 * in that order before the DB.EntityDinamica call. Row operations and queries are keyed on
 * TestataTB.Codice and usually on ClsFramework.CodiceDitta. Failures are reported through
 * ClsGestioneMessaggi.GeneraErrore, and the method then returns false, null or -1.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using Utility;
using GestoreMessaggi;

namespace GestoreFramework
{
    #region BF
    /// <summary>
    /// Instance methods share the two column lists and the header through their fields rather than
    /// through parameters. Sorting, validation, system-field insertion and conversion to DB objects
    /// therefore all act on whatever lists are loaded at the time, so those lists must be set
    /// before any of these methods runs.
    /// </summary>
    public class ClsTabellaBase : Cls_Base
    {
        #region Const e Var
        /// <summary>
        /// Passed with each method name to Cls_Base.GetChiamante, which builds the caller label
        /// attached to every error message raised here.
        /// </summary>
        private const string NomeClasse = "ClsTabellaBase";
        /// <summary>
        /// Static methods cannot reach senderPerGestore, so they report errors with this field.
        /// Being static, it holds one value for every instance, and whichever code assigned it last
        /// decides where messages from static methods go.
        /// </summary>
        public static object senderStatico;
        private TestaTabellaBase _testaTabellaBase;
        /// <summary>
        /// Filled with only the visible columns by ValorizzaClasseTabellaByCodice. The int
        /// constructor fills it with every column of the table. Sorting, moving, key and name
        /// checks and GetMaxPosizioneInCorpoTB read only this list.
        /// </summary>
        private List<CorpoTabellaBase> _corpoTabellaBase;
        /// <summary>
        /// Holds hidden columns, including the system fields CodiceDitta and Importato added by
        /// AggiungiCampiDiSistema. It stays null until ValorizzaClasseTabellaByCodice or
        /// AggiungiCampiDiSistema assigns it.
        /// </summary>
        private List<CorpoTabellaBase> _corpoTabellaBaseNonVisibili;

        /// <summary>
        /// Loaded for object type "T" and the table code, then converted by
        /// ClsDirittiGruppi.GetListaDirittiGruppiByBF when the table is written.
        /// </summary>
        private List<ClsDirittiGruppi> listaDirittiGruppi;
        private List<ClsDirittiDitta> listaDirittiDitta;
        #endregion

        #region Costruttori
        /// <summary>
        /// The sender is handed to the Cls_Base constructor. Instance methods report their errors
        /// with senderPerGestore.
        /// </summary>
        public ClsTabellaBase(object senderPerGestore)
            : base(senderPerGestore)
        {
        }

        /// <summary>
        /// Loads a table in one step. This constructor chains to the base's parameterless
        /// constructor, so no sender is passed in here. CorpoTB receives every column, visible or
        /// not, and CorpoTBNonVisibili is left unassigned. Methods that iterate the hidden list
        /// therefore need it set first, either by ValorizzaClasseTabellaByCodice or by
        /// AggiungiCampiDiSistema.
        /// </summary>
        public ClsTabellaBase(int codiceTabella) {
            TestataTB = TestaTabellaBase.GetByPk(codiceTabella);
            CorpoTB = GetListaCampiTabellaByCodice(codiceTabella);
            DirittiGruppi = ClsDirittiGruppi.GetDirittiGruppiDaOggetto("T", codiceTabella);
            DirittiDitta = ClsDirittiDitta.GetDirittiDittaDaOggetto(ClsFramework.CodiceDitta, "T", codiceTabella);
        }
        #endregion

        #region Proprieta
        public TestaTabellaBase TestataTB
        {
            get { return _testaTabellaBase; }
            set { _testaTabellaBase = value; }
        }

        /// <summary>
        /// OrdinaCorpoByPosizione can replace the list behind this property with a newly built one.
        /// A reference read from here before a sort may then point to the old list, which the sort
        /// has emptied.
        /// </summary>
        public List<CorpoTabellaBase> CorpoTB
        {
            get { return _corpoTabellaBase; }
            set { _corpoTabellaBase = value; }
        }

        /// <summary>
        /// May be null until loaded or until AggiungiCampiDiSistema creates it;
        /// GetListaCampiTabellaByTabellaBase iterates it directly.
        /// </summary>
        public List<CorpoTabellaBase> CorpoTBNonVisibili
        {
            get { return _corpoTabellaBaseNonVisibili; }
            set { _corpoTabellaBaseNonVisibili = value; }
        }

        public List<ClsDirittiGruppi> DirittiGruppi
        {
            get { return listaDirittiGruppi; }
            set { listaDirittiGruppi = value; }
        }

        public List<ClsDirittiDitta> DirittiDitta
        {
            get { return listaDirittiDitta; }
            set { listaDirittiDitta = value; }
        }
        #endregion

        #region Metodi

        #region Stato

        #endregion

        #region SPROC

        /// <summary>
        /// Reads every table header ordered by the given column name and wraps each DB.Tabelle row
        /// with TestaTabellaBase.GetTestataDB, keeping the order returned. Any exception is
        /// reported through senderStatico and turns into null, not an empty collection.
        /// </summary>
        public static TestaTabellaBase_Collection GetTestateTabellaBaseOrderBy(string strNomeColonna)
        {
            string nomeMetodo = "GetTestateTabellaBaseOrderBy";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {

                DB.Tabelle_Collection coll = DB.Tabelle.GetAllCollection_Ord(strNomeColonna);
                TestaTabellaBase_Collection colRit = new TestaTabellaBase_Collection();
                foreach (DB.Tabelle item in coll)
                {
                    colRit.Add(TestaTabellaBase.GetTestataDB(item));
                }
                return colRit;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Visibili solo quelle associate alla ditta o all'utente
        /// </summary>
        /// <param name="bscrittura"></param>
        /// <param name="strNomeColonna"></param>
        /// <returns></returns>
        public static TestaTabellaBase_Collection GetTestateTabellaBaseVisibilityOrderBy(bool bscrittura, string strNomeColonna)
        {
            string nomeMetodo = "GetTestateTabellaBaseOrderBy";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Returns the ordered table headers that the current login may see. Every header
                // is loaded first and then filtered against a list of table codes allowed either
                // for the ditta (administrators) or for the user within the ditta. The bscrittura
                // flag is passed through to both lookups.
                DB.Tabelle_Collection coll = DB.Tabelle.GetAllCollection_Ord(strNomeColonna);
                TestaTabellaBase_Collection collRit = new TestaTabellaBase_Collection();
                TestaTabellaBase_Collection collDefinitivo = new TestaTabellaBase_Collection();

                // The conversion keeps the order produced by the column sort, and the final filter
                // keeps that order too.
                foreach (DB.Tabelle item in coll)
                    collRit.Add(TestaTabellaBase.GetTestataDB(item));

                if (collRit == null)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, Utility.clsErrori.enumTipoErrore.ERRRE_GetAllCollection_Ord);
                    return collRit;
                }

                // With no tables at all, an error is raised and the empty collection is returned,
                // so callers receive an empty result rather than null.
                if (collRit.Count == 0)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, Utility.clsErrori.enumTipoErrore.ERRRE_GetAllCollection_Ord);
                    return collRit;
                }

                List<int> lValori = null;

                // Administrators are filtered by the tables associated with the current ditta;
                // everyone else by the tables associated with their login in that ditta.
                if (ClsFramework.IsAmministratore)
                {
                    lValori = DB.Tabelle.GetTabelleBaseAssociateADitta(ClsFramework.CodiceDitta, bscrittura);
                    if (lValori == null)
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, Utility.clsErrori.enumTipoErrore.ERRRE_GetTabelleBaseAssociateADitta);
                        return new TestaTabellaBase_Collection();
                    }
                    // An empty allowed list is also treated as an error, and a new empty
                    // collection is returned instead of the unfiltered one.
                    if (lValori.Count == 0)
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, Utility.clsErrori.enumTipoErrore.ERRRE_GetTabelleBaseAssociateADitta);
                        return new TestaTabellaBase_Collection();
                    }
                }
                else
                {
                    // Uses ClsFramework.Login together with the ditta code, so the same user can
                    // see different tables in different ditte.
                    lValori = DB.Tabelle.GetTabelleBaseAssociateAUtente(ClsFramework.Login, ClsFramework.CodiceDitta, bscrittura);
                    if (lValori == null)
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, Utility.clsErrori.enumTipoErrore.ERRRE_GetTabelleBaseAssociateAUtente);
                        return new TestaTabellaBase_Collection();
                    }
                    if (lValori.Count == 0)
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, Utility.clsErrori.enumTipoErrore.ERRRE_GetTabelleBaseAssociateAUtente);
                        return new TestaTabellaBase_Collection();
                    }
                }
                if (lValori != null)
                {
                    // Membership test on the header code. Example: sorted headers with codes 1, 2,
                    // 3 and allowed list {3, 1} give headers 1 and 3 in that sorted order. A
                    // header whose Codice is null throws on .Value, which ends in the catch and a
                    // null result.
                    foreach (TestaTabellaBase item in collRit)
                        if (lValori.Contains(item.Codice.Value)) collDefinitivo.Add(item);

                    return collDefinitivo;
                }
                else
                    ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, Utility.clsErrori.enumTipoErrore.ERRRE_GetTestateTabellaBaseVisibilityOrderBy);

                return collRit;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString());
                return null;
            }
        }

        public List<ClsFiltroGenerico> GetFiltroCodiceDittaImportato(object codiceTabella, string strCodiceDitta, string strImportato)
        {
            string nomeMetodo = "GetFiltroCodiceDittaImportato";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                // Builds two equality filters of generic type "A": one on CodiceDitta with the
                // given ditta code and one on Importato with the given flag value.
                ClsFiltroGenerico filtro = new ClsFiltroGenerico();
                filtro.Operatore = "=";
                filtro.Valore = strCodiceDitta;
                filtro.Tipo = Tipo.GetTipoGenericByLettera("A");
                filtro.NomeFiltro = "CodiceDitta";
                ClsFiltroGenerico filtro1 = new ClsFiltroGenerico();
                filtro1.Valore = strImportato;
                filtro1.Tipo = Tipo.GetTipoGenericByLettera("A");
                filtro1.Operatore = "=";
                filtro1.NomeFiltro = "Importato";
                // The Importato filter comes first in the returned list and the CodiceDitta filter
                // second.
                return new List<ClsFiltroGenerico>() { filtro1, filtro };
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return null;
            }
        }

        public static int GetNumCampiTabellaVisibili_Not_Autoincrement(int? codiceTabella)
        {
            string nomeMetodo = "GetNumCampiTabellaVisibili_Not_Autoincrement";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                // Delegates the count to DB.CampiTabella. Any exception is reported and becomes
                // -1, which callers can tell apart from a valid count of zero.
                return DB.CampiTabella.GetNumCampiTabellaVisibili_Not_Autoincrement(codiceTabella);
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString());
                return -1;
            }
        }

        /// <summary>
        /// Turns a record, given as column definitions carrying their values, into one equality
        /// filter per column. The filter type comes from each column's Tipo letter, and the value
        /// is the text form of ValorePerAlimenta.
        /// </summary>
        public static List<ClsFiltroGenerico> ValorizzaFiltriByRecord(List<CorpoTabellaBase> listaChiaveValore, bool bIncludiChiaveDiSistema)
        {
            string nomeMetodo = "ValorizzaFiltriByRecord";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                List<ClsFiltroGenerico> lista = new List<ClsFiltroGenerico>();
                foreach (CorpoTabellaBase item in listaChiaveValore)
                {
                    // The filter is built before the skip test below. A null ValorePerAlimenta on
                    // any column, even a skipped one, therefore throws in ToString, and the whole
                    // method returns null through the catch.
                    ClsFiltroGenerico filtro = new ClsFiltroGenerico();
                    filtro.Tipo = Tipo.GetTipoGenericByLettera(item.Tipo);
                    filtro.Operatore = "=";
                    filtro.NomeFiltro = item.Nome;
                    filtro.Valore = item.ValorePerAlimenta.ToString();
                    // Only an exact, case-sensitive "CodiceDitta" is left out when the flag is
                    // false. Example: columns Nome and CodiceDitta with false give a single filter
                    // on Nome; with true they give two.
                    if (!bIncludiChiaveDiSistema && item.Nome == "CodiceDitta") continue;
                    lista.Add(filtro);

                }
                return lista;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Reads the stored definition of one column by table code and column name and attaches a
        /// value ready for writing. There is no try/catch here, so a failed lookup or a value that
        /// cannot be converted to a date reaches the caller as an exception.
        /// </summary>
        public static CorpoTabellaBase ValorizzaImpostazioniColonna(int codiceTabella, object valoreColonna, string nomeColonna)
        {
            CorpoTabellaBase bfRecord = new CorpoTabellaBase();
            bfRecord = GetByCodTabellaNomeCampo(codiceTabella, nomeColonna);
            // Date columns ("D") store the value as a short date string in the current culture.
            // Example: a DateTime with a time part keeps only the date part, formatted as that
            // culture's short date. Every other type keeps the value object as given.
            if (bfRecord.Tipo.Equals("D"))
                bfRecord.ValorePerAlimenta = Convert.ToDateTime(valoreColonna).ToShortDateString();
            else
                bfRecord.ValorePerAlimenta = valoreColonna;
            return bfRecord;
        }

        /// <summary>
        /// Valorizza la classe 
        /// </summary>
        /// <param name="iCodiceTabella"></param>
        /// <returns></returns>
        public bool ValorizzaClasseTabellaByCodice(int? iCodiceTabella)
        {
            NomeMetodo = "ValorizzaClasseTabellaByCodice";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // The header is reset before the guard. A call with a missing code therefore
                // leaves an empty header in place of any header loaded earlier.
                TestataTB = new TestaTabellaBase(senderPerGestore);
                // Both null and 0 count as "no table"; this is reported as an informational
                // message rather than an error.
                if (!iCodiceTabella.HasValue || iCodiceTabella == 0)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Codice tabella nullo. Selezionare una tabella di base esistente.", ClsStrutture.enumTipoErrore.INFORMAZIONE);
                    return false;
                }

                // Loads the header, then splits the columns by their Visibile flag into the
                // visible body and the hidden list, so system fields end up in CorpoTBNonVisibili.
                TestataTB = TestaTabellaBase.GetByPk(iCodiceTabella);
                CorpoTB = GetVisibiliByCodice(iCodiceTabella);
                CorpoTBNonVisibili = GetNotVisibiliByCodice(iCodiceTabella);

                // Rights are reloaded for object type "T" and the table code, with ditta rights
                // limited to the current ClsFramework.CodiceDitta.
                listaDirittiDitta = ClsDirittiDitta.GetDirittiDittaDaOggetto(ClsFramework.CodiceDitta, "T", Convert.ToInt32(iCodiceTabella));
                listaDirittiGruppi = ClsDirittiGruppi.GetDirittiGruppiDaOggetto("T", Convert.ToInt32(iCodiceTabella));

                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Swaps the position of the column at iPosizioneCorrente with its neighbour in the sorted
        /// body, backwards (INDIETRO) or forwards (any other direction). Only Posizione values
        /// change; the list order is not rebuilt after the swap.
        /// </summary>
        public bool Sposta(int iPosizioneCorrente, ClsStrutture.enumDirezioni direzione)
        {
            NomeMetodo = "Sposta";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // The neighbour helpers look at list indexes, so the body must be in ascending
                // position order before they are asked for the previous or next position.
                if (OrdinaCorpoByPosizione())
                {
                    if (direzione == ClsStrutture.enumDirezioni.INDIETRO)
                    {
                        // Example: positions 1, 3, 5 with current 3 give 1. With current 1 (the
                        // first entry) the helper returns 1 itself, so nothing is swapped and the
                        // call still reports success.
                        int posizioneInteressata = GetMaxPosizioneMinoreDiCorrente(iPosizioneCorrente);
                        if (posizioneInteressata != 0)
                        {
                            if (posizioneInteressata != iPosizioneCorrente)
                            {
                                // Swaps two Posizione values in one pass. With positions 1, 3, 5,
                                // current 3 and neighbour 1, the item at 1 becomes 3 and the item
                                // at 3 becomes 1; the else-if keeps an item from being changed
                                // twice.
                                foreach (CorpoTabellaBase item in _corpoTabellaBase)
                                {
                                    if (item.Posizione == posizioneInteressata)
                                        item.Posizione = iPosizioneCorrente;
                                    else if (item.Posizione == iPosizioneCorrente)
                                        item.Posizione = posizioneInteressata;
                                }
                            }
                            return true;
                        }
                        return false;
                    }
                    else
                    {
                        // Example: positions 1, 3, 5 with current 3 give 5. With current 5 (the
                        // last entry) the helper returns 5, so no swap happens and true is
                        // returned.
                        int posizioneInteressata = GetMinPosizioneMaggioreDiCorrente(iPosizioneCorrente);
                        if (posizioneInteressata != iPosizioneCorrente)
                        {
                            foreach (CorpoTabellaBase item in _corpoTabellaBase)
                            {
                                if (item.Posizione == iPosizioneCorrente)
                                    item.Posizione = posizioneInteressata;
                                else if (item.Posizione == posizioneInteressata)
                                    item.Posizione = iPosizioneCorrente;
                            }
                        }
                        return true;
                    }
                }

                // Reached when sorting failed; OrdinaCorpoByPosizione has already reported the
                // exception behind it.
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Ordinamento errato.");
                return false;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Refreshes the stored rows of this table from the external management data for the
        /// current ditta. All outcomes, including exceptions, come back through the return value
        /// and sErrore; this method raises no GeneraErrore message itself.
        /// </summary>
        public bool AllineaGestionale(string ValoreFiltroChiave ,out string sErrore)
        {
            NomeMetodo = "AllineaGestionale";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            bool esito;
            try
            {
                esito = true;
                sErrore = string.Empty;
                string sCampoIDacAzienda = string.Empty;

                // Any visible autoincrement column blocks the alignment. The loop does not stop at
                // the first match, but every match writes the same message naming the table.
                foreach(var item in _corpoTabellaBase)
                {
                    if (item.Autoincrementante.Equals("S"))
                    {
                        sErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRRE_Allinea_Autoincrement, new string[] { TestataTB.Descrizione });
                        esito = false;
                    }
                }

                if (esito)
                {
                    // The ditta record supplies AziendaBusiness, whose text form is passed on as
                    // the company identifier. A missing ditta stops the alignment with a message
                    // naming the ditta code.
                    ClsBusDitte ditta = ClsBusDitte.GetByDittaBed(ClsFramework.CodiceDitta);
                    if(ditta == null)
                    {
                        sErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRRE_Allinea_DittaNonTrovata, new string[] { ClsFramework.CodiceDitta });
                        esito = false;
                    }else
                        sCampoIDacAzienda = ditta.AziendaBusiness.ToString();
                }
                
                if (esito)
                {
                    // Filter on the ditta code, used only for tables with Generale "N"; tables
                    // shared by every ditta are not narrowed by ditta.
                    ClsFiltroGenerico filtro1 = new ClsFiltroGenerico();
                    filtro1.Operatore = "=";
                    filtro1.Valore = ClsFramework.CodiceDitta;
                    filtro1.Tipo = Tipo.GetTipoGenericByLettera("A");
                    filtro1.NomeFiltro = "CodiceDitta";
                    // Importato = "S" is always applied. Rows are selected by both filters
                    // together when the table is per ditta, otherwise by Importato alone.
                    ClsFiltroGenerico filtro2 = new ClsFiltroGenerico();
                    filtro2.Valore = "S";
                    filtro2.Tipo = Tipo.GetTipoGenericByLettera("A");
                    filtro2.Operatore = "=";
                    filtro2.NomeFiltro = "Importato";
                    List<ClsFiltroGenerico> lFiltri = new List<ClsFiltroGenerico>();
                    lFiltri.Add(filtro2);
                    if(TestataTB.Generale == "N")   lFiltri.Add(filtro1);

                    // A fresh DB.Tabelle built from the in-memory header, not a record reread from
                    // storage. Edits to TestataTB that have not been saved are therefore what
                    // AggiornaDaGestionale receives.
                    DB.Tabelle t = new DB.Tabelle()
                    {
                        Codice = TestataTB.Codice,
                        CaricamentoAutomaticoDatiInCategorie = TestataTB.CaricamentoAutomaticoDatiInCategorie,
                        CodiceOggettoBus = TestataTB.CodiceOggettoBus,
                        Descrizione = TestataTB.Descrizione,
                        Generale = TestataTB.Generale,
                        Schedulazione = _testaTabellaBase.Schedulazione
                    };

                    // The DB call sets sErrore itself and its result becomes the method's result.
                    esito = t.AggiornaDaGestionale(sCampoIDacAzienda, ClsFramework.CodiceDitta, ValoreFiltroChiave, lFiltri, out sErrore);
                }
                return esito;
            }
            catch (Exception ex)
            {
                // sErrore must be assigned on every path because it is an out parameter, so the
                // exception text is wrapped into the unexpected-exception description here.
                sErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.UNEXPECTED_EXCEPTION, new string[] { ex.ToString() });
                return false;
            }
        }
        #endregion

        #region  ALTRI METODI
        /// <summary>
        /// Ordina il corpo tabella per posizione della colonna
        /// </summary>
        private bool OrdinaCorpoByPosizione()
        {
            string nomeMetodo = "OrdinaCorpoByPosizione";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Sorting is skipped when positions are already strictly ascending. Duplicates,
                // descending pairs or null positions all lead to a rebuild.
                if (!ValidaOrdinamentoLista())
                {
                    List<CorpoTabellaBase> listaRicostruita = new List<CorpoTabellaBase>();
                    int iCount = _corpoTabellaBase.Count;
                    // Selection sort: each pass removes the current minimum from the old list and
                    // appends it to the new one. Example: positions 3, 1, 2 become 1, 2, 3 after
                    // three passes. Ties keep their list order because GetMinPosizione only
                    // replaces its candidate on a strictly smaller value.
                    for (int i = 0; i < iCount; i++)
                    {
                        CorpoTabellaBase minPosRecord = GetMinPosizione();
                        if (minPosRecord != null)
                        {
                            _corpoTabellaBase.Remove(minPosRecord);
                            listaRicostruita.Add(minPosRecord);
                        }
                    }
                    // The field now points at the rebuilt list. The old instance has had every
                    // item removed, which matters to any caller still holding the list it got from
                    // CorpoTB.
                    _corpoTabellaBase = listaRicostruita;
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Restituiscie il record con valore di posizione minore
        /// </summary>
        private CorpoTabellaBase GetMinPosizione()
        {
            string nomeMetodo = "GetMinPosizione";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Starts from the first item so that a list where no item has a position still
                // returns something. An empty list gives null, which the sort loop skips.
                CorpoTabellaBase minimo = _corpoTabellaBase.FirstOrDefault();
                // The search starts at Int32.MaxValue, so any stored position wins. A null
                // Posizione compares false and is returned only when no stored position remains.
                int iMinPosizione = Int32.MaxValue;
                foreach (CorpoTabellaBase item in _corpoTabellaBase)
                {
                    if (item.Posizione < iMinPosizione)
                    {
                        iMinPosizione = Convert.ToInt32(item.Posizione);
                        minimo = item;
                    }
                }
                return minimo;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Calcola la posizione minore a partire dalla posizione corrente
        /// </summary>
        /// <param name="iPosizioneCorrente"></param>
        /// <returns></returns>
        private int GetMinPosizioneMaggioreDiCorrente(int iPosizioneCorrente)
        {
            string nomeMetodo = "GetMinPosizioneMaggioreDiCorrente";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Walks the list by index, so the answer is the list neighbour, not a search over
                // values. Example: sorted positions 2, 4, 7 with current 4 return 7; with current
                // 7 they return 7, since there is no next item.
                for (int i = 0; i < _corpoTabellaBase.Count(); i++)
                {
                    if (_corpoTabellaBase[i].Posizione == iPosizioneCorrente)
                    {
                        if (i + 1 < _corpoTabellaBase.Count())
                        {
                            return Convert.ToInt32(_corpoTabellaBase[i + 1].Posizione);
                        }
                        return iPosizioneCorrente;
                    }
                }
                // When no item holds the current position, the result is 1. An exception is also
                // mapped to 1 after being reported.
                return 1;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return 1;
            }
        }

        /// <summary>
        /// Calcola la posizione maggiore a partire dalla posizione corrente
        /// </summary>
        /// <param name="iPosizioneCorrente"></param>
        /// <returns></returns>
        private int GetMaxPosizioneMinoreDiCorrente(int iPosizioneCorrente)
        {
            string nomeMetodo = "GetMaxPosizioneMinoreDiCorrente";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Mirror of the forward helper using the previous index. Example: sorted positions
                // 2, 4, 7 with current 4 return 2; with current 2 they return 2.
                for (int i = 0; i < _corpoTabellaBase.Count(); i++)
                {
                    if (_corpoTabellaBase[i].Posizione == iPosizioneCorrente)
                    {
                        if (i > 0)
                        {
                            return Convert.ToInt32(_corpoTabellaBase[i - 1].Posizione);
                        }
                        return iPosizioneCorrente;
                    }
                }
                return 1;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return 1;
            }
        }

        /// <summary>
        /// Verifica la univocità del campo
        /// </summary>
        /// <param name="nomeCampo"></param>
        /// <returns></returns>
        public bool IsNomeCampoTabellaUnivoco(string nomeCampo)
        {
            string nomeMetodo = "IsNomeCampoTabellaUnivoco";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            int i = 0;
            try
            {
                // The name being checked is normally itself in the list, so a count of 1 is the
                // expected case and only 2 or more means a duplicate. The comparison is ordinal
                // and case-sensitive: "Nome" and "nome" count separately.
                foreach (CorpoTabellaBase item in _corpoTabellaBase)
                {
                    if (item.Nome.Equals(nomeCampo)) i++;
                }
                if (i > 1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Verifica il numero dei campi chiave primaria
        /// </summary>
        /// <returns></returns>
        public bool IsChiavePrimariaUnivoca()
        {
            string nomeMetodo = "IsChiavePrimariaUnivoca";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            int i = 0;
            try
            {
                // Counts columns whose ChiavePrimaria is exactly "S". Up to two such columns pass;
                // a third makes the result false. A null flag throws and ends as false through the
                // catch.
                foreach (CorpoTabellaBase item in _corpoTabellaBase)
                {
                    if (item.ChiavePrimaria.Equals("S")) i++;
                }
                if (i > 2)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Verifica che sul database non ci sia una tabella con lo stesso nome
        /// </summary>
        /// <param name="descrizioneTabella"></param>
        /// <returns></returns>
        private bool IsNomeTabellaBaseDuplicato(string descrizioneTabella)
        {
            string nomeMetodo = "IsNomeTabellaBaseDuplicato";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Any header found for the description counts as a duplicate. Errors are reported
                // and answered with false, so a failed lookup does not block an insert here.
                DB.Tabelle tabella = DB.Tabelle.GetByDescrizione(descrizioneTabella);

                if (tabella != null)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Aggiunge le colonne di sistema
        /// </summary>
        private void AggiungiCampiDiSistema()
        {
            // Per-ditta tables (Generale "N") receive a hidden CodiceDitta column that is part of
            // the primary key, 15 characters long and required. Tables with Generale "S" get no
            // such column.
            if (_testaTabellaBase.Generale ==  "N")
            {//Backoffice per ditta
                //Aggiungo il campo di sistema ad uso interno con il codice della ditta
                if (!EsiteCampoSistema("CodiceDitta"))
                {
                    CorpoTabellaBase campoSistema = new CorpoTabellaBase();
                    campoSistema.Autoincrementante = ClsBoolean.GetString(false);
                    campoSistema.ChiavePrimaria = ClsBoolean.GetString(true);
                    campoSistema.CodCampo = null;
                    campoSistema.CodTabella = null;
                    campoSistema.Lunghezza = 15;
                    campoSistema.Metadato = null;
                    campoSistema.Nome = "CodiceDitta";
                    campoSistema.Obbligatorio = ClsBoolean.GetString(true);
                    // Positions are counted only from the visible body, so the new hidden column
                    // goes after the highest visible position. Example: visible positions 1, 2, 5
                    // give 6.
                    campoSistema.Posizione = GetMaxPosizioneInCorpoTB() + 1;
                    campoSistema.Tipo = "A";
                    campoSistema.Univoco = ClsBoolean.GetString(false);
                    campoSistema.ValDefault = " ";
                    campoSistema.Visibile = ClsBoolean.GetString(false);
                    // The hidden list is created on demand, so a freshly built instance with no
                    // hidden list still receives its system fields.
                    if (_corpoTabellaBaseNonVisibili == null)
                    {
                        _corpoTabellaBaseNonVisibili = new List<CorpoTabellaBase>();
                    }
                    _corpoTabellaBaseNonVisibili.Add(campoSistema);
                }
            }

            //Aggiungo il campo di sistema ad uso interno; mi serve per gestire se il record è stato messo in storico o no
            if (!EsiteCampoSistema("Importato"))
            {
                // Every table gets a hidden one-character Importato column, required, defaulting
                // to "N" and not part of the key. GetFiltroCodiceDittaImportato and
                // AllineaGestionale filter on it.
                CorpoTabellaBase campoSistema = new CorpoTabellaBase();
                campoSistema.Autoincrementante = ClsBoolean.GetString(false);
                campoSistema.ChiavePrimaria = ClsBoolean.GetString(false);
                campoSistema.CodCampo = null;
                campoSistema.CodTabella = null;
                campoSistema.Lunghezza =1;
                campoSistema.Metadato = null;
                campoSistema.Nome = "Importato";
                campoSistema.Obbligatorio = ClsBoolean.GetString(true);
                // This reads the visible body again. When CodiceDitta was added in the same call,
                // Importato gets the same number. Example: with a highest visible position of 5,
                // both system columns receive 6.
                campoSistema.Posizione = GetMaxPosizioneInCorpoTB() + 1;
                campoSistema.Tipo = "A";
                campoSistema.Univoco = ClsBoolean.GetString(false);
                campoSistema.ValDefault = "N";
                campoSistema.Visibile = ClsBoolean.GetString(false);
                if (_corpoTabellaBaseNonVisibili == null)
                {
                    _corpoTabellaBaseNonVisibili = new List<CorpoTabellaBase>();
                }
                _corpoTabellaBaseNonVisibili.Add(campoSistema);
            }
        }

        /// <summary>
        /// Restituisce il valore di posizione massimo all'interno della tabella campiTabella
        /// </summary>
        /// <returns></returns>
        public int GetMaxPosizioneDB()
        {
            // Reads the highest stored position for the table code, as opposed to
            // GetMaxPosizioneInCorpoTB, which looks at the list in memory.
            return DB.CampiTabella.GetPosizioneMassima(TestataTB.Codice);
        }

        /// <summary>
        /// Restituisce il valore di posizione massimo all'interno del corpotabella
        /// </summary>
        /// <returns></returns>
        public int GetMaxPosizioneInCorpoTB()
        {
            // Starts at 0, so an empty body gives 0 and the first added column gets position 1.
            // Null positions compare false and are ignored.
            int iMaxPosizione = 0;
            foreach (CorpoTabellaBase campoTb in _corpoTabellaBase)
            {
                if (campoTb.Posizione > iMaxPosizione)
                {
                    iMaxPosizione = Convert.ToInt32(campoTb.Posizione);
                }
            }
            return iMaxPosizione;
        }

        /// <summary>
        /// Verifica che il campo di sistema esista
        /// </summary>
        /// <param name="nomeCampoSistema"></param>
        /// <returns></returns>
        private bool EsiteCampoSistema(string nomeCampoSistema)
        {
            // Looks only in the hidden list with an exact, case-sensitive name match, so a visible
            // column of the same name does not count as an existing system field.
            if (_corpoTabellaBaseNonVisibili == null) return false;
            foreach (CorpoTabellaBase item in _corpoTabellaBaseNonVisibili)
            {
                if (item.Nome.Equals(nomeCampoSistema))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Valorizza gli oggetti DB a partire dalla classe
        /// </summary>
        /// <param name="operazione"></param>
        /// <param name="tabella"></param>
        /// <param name="lstCampiTabella"></param>
        /// <param name="lstDirittiGruppi"></param>
        /// <param name="lstDirittiDitta"></param>
        /// <returns></returns>
        private bool ValorizzaDB_ByClsTabellaBase(ClsStrutture.enumOperazione operazione, out DB.Tabelle tabella, out List<DB.CampiTabella> lstCampiTabella, out List<DB.DirittiGruppi> lstDirittiGruppi, out List<DB.DirittiDitta> lstDirittiDitta)
        {
            string nomeMetodo = "ValorizzaDB_ByClsTabellaBase";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Out parameters have to be definitely assigned before anything can throw, which
                // is why they are cleared first and again in the catch.
                tabella = null;
                lstCampiTabella = null;
                lstDirittiDitta = null;
                lstDirittiGruppi = null;

                // The header goes through the operation-specific path of GetTestataDB; the column
                // list covers visible and hidden columns; both rights lists are converted by their
                // own classes. The true result means only that no exception escaped, and the out
                // values are handed on exactly as those helpers returned them.
                tabella = GetTestataDB(operazione);
                lstCampiTabella = GetListaCampiTabellaByTabellaBase();
                lstDirittiGruppi = ClsDirittiGruppi.GetListaDirittiGruppiByBF(listaDirittiGruppi);
                lstDirittiDitta = ClsDirittiDitta.GetListaDirittiDittaByBF(listaDirittiDitta);

                return true;
            }
            catch (Exception ex)
            {
                tabella = null;
                lstCampiTabella = null;
                lstDirittiDitta = null;
                lstDirittiGruppi = null;
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Valorizza la testata della tabella a partire da TabellaTestaBF
        /// </summary>
        /// <param name="operazione"></param>
        /// <returns></returns>
        private DB.Tabelle GetTestataDB(ClsStrutture.enumOperazione operazione)
        {
            string nomeMetodo = "GetTestataDB";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                DB.Tabelle tT;
                // Insert path: refuses a description already stored, then builds a new DB.Tabelle
                // with a code from DB.Tabelle.GetProgressivo and copies the editable header
                // fields.
                if (operazione == ClsStrutture.enumOperazione.Insert)
                {
                    if (EsisteTabellaBase(_testaTabellaBase.Descrizione))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "La tabella " + TestataTB.Descrizione + "esiste già nel db.");
                        return null;
                    }
                    tT = new DB.Tabelle();
                    tT.Codice = DB.Tabelle.GetProgressivo();
                    tT.Descrizione = _testaTabellaBase.Descrizione;
                    tT.CaricamentoAutomaticoDatiInCategorie = _testaTabellaBase.CaricamentoAutomaticoDatiInCategorie;
                    tT.CodiceOggettoBus = _testaTabellaBase.CodiceOggettoBus;
                    tT.Generale = _testaTabellaBase.Generale;
                    tT.Schedulazione = _testaTabellaBase.Schedulazione;

                    return tT;
                }
                else if(operazione == ClsStrutture.enumOperazione.Delete)
                {
                    // Delete path: the stored record is reloaded by code and returned unchanged;
                    // edits in the in-memory header play no part in a delete.
                    tT = DB.Tabelle.GetByPk(_testaTabellaBase.Codice);
                    return tT;
                }
                else if(operazione == ClsStrutture.enumOperazione.Update)
                {
                    // Update path: reloads the stored record and overwrites the five editable
                    // header fields, keeping the stored Codice.
                    tT = DB.Tabelle.GetByPk(_testaTabellaBase.Codice);
                    tT.Descrizione = _testaTabellaBase.Descrizione;
                    tT.CaricamentoAutomaticoDatiInCategorie = _testaTabellaBase.CaricamentoAutomaticoDatiInCategorie;
                    tT.CodiceOggettoBus = _testaTabellaBase.CodiceOggettoBus;
                    tT.Generale = _testaTabellaBase.Generale;
                    tT.Schedulazione = _testaTabellaBase.Schedulazione;

                    return tT;
                }
                // Any other operation value yields null without a message.
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Verifica che esista la tabella nel db
        /// </summary>
        /// <param name="descrizioneTabella"></param>
        /// <returns></returns>
        private bool EsisteTabellaBase(string descrizioneTabella)
        {
            string nomeMetodo = "Esiste";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // A null or whitespace-only description is treated as "does not exist" without
                // querying.
                if (descrizioneTabella == null || descrizioneTabella.Trim().Equals(string.Empty)) return false;

                DB.Tabelle testaTabella = DB.Tabelle.GetByDescrizione(descrizioneTabella);

                if (testaTabella == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Verifica che esista una tabella nel db 
        /// </summary>
        /// <param name="nomeTabella"></param>
        /// <returns></returns>
        public bool IsTabellaEsistente(string nomeTabella)
        {
            string nomeMetodo = "IsTabellaEsistente";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Delegates to DB.EntityDinamica; an exception is reported and answered with
                // false.
                return DB.EntityDinamica.IsTabellaEsistente(nomeTabella);
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Valorizza DB.CampiTabella associati a tabella
        /// </summary>
        /// <returns></returns>
        private List<DB.CampiTabella> GetListaCampiTabellaByTabellaBase()
        {
            string nomeMetodo = "GetListaCampiTabellaByTabellaBase";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                List<DB.CampiTabella> lCTB = new List<DB.CampiTabella>();
                DB.CampiTabella cTB;
                // Visible columns are converted first and hidden ones after, so system columns
                // follow user columns in the list written to storage.
                foreach (CorpoTabellaBase cTBF in CorpoTB)
                {
                    cTB = GetCampiTabellaDB(cTBF);
                    lCTB.Add(cTB);
                }

                DB.CampiTabella cTB1;
                // The hidden list is iterated without a null check. If it is null, the foreach
                // throws and the catch returns null; CreaTabellaBase and ModificaTabellaBase avoid
                // this by calling AggiungiCampiDiSistema first.
                foreach (CorpoTabellaBase cTBF in CorpoTBNonVisibili)
                {
                    cTB1 = GetCampiTabellaDB(cTBF);
                    lCTB.Add(cTB1);
                }

                return lCTB;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Converte un record CorpoTabellaBase in un record DB.CampiTabella
        /// </summary>
        /// <param name="campiTabellaBF"></param>
        /// <returns></returns>
        private DB.CampiTabella GetCampiTabellaDB(CorpoTabellaBase campiTabellaBF)
        {
            string nomeMetodo = "GetCampiTabellaDB";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            // Returns null for a null input, so callers such as GetValoriCorpoTabBaseDB can pass a
            // value whose column definition is missing.
            if (campiTabellaBF == null) return null;

            DB.CampiTabella cT = new DB.CampiTabella();
            cT.CodTabella = campiTabellaBF.CodTabella;
            cT.CodCampo = campiTabellaBF.CodCampo;
            cT.Posizione = campiTabellaBF.Posizione;
            cT.Nome = campiTabellaBF.Nome;
            cT.Tipo = campiTabellaBF.Tipo;
            cT.Lunghezza = campiTabellaBF.Lunghezza;
            cT.ChiavePrimaria = campiTabellaBF.ChiavePrimaria;
            // The "*" default marker is replaced by a fixed date written in short-date form. Both
            // the parse and the format use the current culture. Any other default is copied
            // unchanged.
            if (campiTabellaBF.ValDefault == "*") cT.ValDefault = DateTime.Parse("01/01/1800").ToShortDateString();
            else cT.ValDefault = campiTabellaBF.ValDefault;
            cT.Univoco = campiTabellaBF.Univoco;
            cT.Obbligatorio = campiTabellaBF.Obbligatorio;
            cT.Visibile = campiTabellaBF.Visibile;
            cT.Autoincrementante = campiTabellaBF.Autoincrementante;
            cT.Metadato = campiTabellaBF.Metadato;

            return cT;
        }

        /// <summary>
        /// Funzione per verificare se un campo tabella può essere 
        /// eliminato o se è legato alle categorie
        /// </summary>
        /// <param name="codiceCampo">The codice campo.</param>
        /// <param name="elencoCat">The elenco cat.</param>
        /// <returns>
        ///   <c>true</c> if [is campo cancellabile] [the specified codice campo]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsCampoCancellabile(string codiceCampo, out string elencoCat)
        {
            string nomeMetodo = "IsCampoCancellabile";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            // The categories linked to the field come back as one text. An empty text means the
            // field can be deleted; any other text, null included, means it cannot, and the text
            // stays in elencoCat for display.
            elencoCat = DB.EntityDinamica.GetCategorieAssociateAlCampoTabellaBase(Convert.ToInt32(codiceCampo), TestataTB.Codice);
            if (elencoCat == string.Empty)
                return true;
            else
            {
                return false;
            }

        }

        #endregion

        #region OPERAZIONI TABELLA BASE
        /// <summary>
        /// Fa la CREATE sul database della tabella
        /// </summary>
        public bool CreaTabellaBase()
        {
            string nomeMetodo = "CreaTabellaBase";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            // Validation runs before the system columns are added. The insert check that rejects
            // user columns named CodiceDitta or Importato therefore sees only the user's columns,
            // and the hidden system columns are never validated as user input.
            if (!ValidaDati(ClsStrutture.enumOperazione.Insert)) return false;
            // Guarantees the hidden list exists and holds the system columns before conversion,
            // since conversion iterates it.
            AggiungiCampiDiSistema();

            DB.Tabelle Tabella = new DB.Tabelle();
            List<DB.CampiTabella> lCampiTabella = new List<DB.CampiTabella>();
            List<DB.DirittiDitta> lstDirittiDitta = new List<DB.DirittiDitta>();
            List<DB.DirittiGruppi> lstDirittiGruppi = new List<DB.DirittiGruppi>();

            // The instances created above are replaced by the out values.
            if (ValorizzaDB_ByClsTabellaBase(ClsStrutture.enumOperazione.Insert, out Tabella, out lCampiTabella, out lstDirittiGruppi, out lstDirittiDitta))
            {
                string sErrore = string.Empty;
                // A failure with an empty error text is still reported, with a generic message.
                if (!DB.EntityDinamica.CreaNuovaTabellaBase(Tabella, lCampiTabella, lstDirittiGruppi, lstDirittiDitta, out sErrore))
                {
                    if (!sErrore.Equals(string.Empty))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, sErrore);
                    }
                    else
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Errore in creazione tabella base.");
                    }
                    return false;
                }

            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Verifica se la tabella può essere eliminata e fornisce il numero di record interessati dall'operazione
        /// </summary>
        /// <returns></returns>
        public bool ValidaEliminazione(out int numeroRecordInteressati)
        {
            string nomeMetodo = "ValidaEliminazione";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                // Without a table code there is nothing to check, and false is returned with no
                // message.
                if (TestataTB.Codice != null)
                {
                    // Redirects CorpoCategoria's static error reporting to this instance's sender
                    // before calling its static counter.
                    CorpoCategoria.senderStatico = senderPerGestore;

                    // Any category field that refers to this table blocks the deletion with a
                    // warning-level message and a count of 0.
                    int iCount = CorpoCategoria.GetCountByCodiceTabellaBase(TestataTB.Codice);
                    if (iCount > 0)
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Impossibile cancellare la Tabella. Essa ha dei campi che sono referenziati in alcune Categorie", ClsStrutture.enumTipoErrore.ATTENZIONE);
                        numeroRecordInteressati = 0;
                        return false;
                    }
                }
                else
                {
                    numeroRecordInteressati = 0;
                    return false;
                }


                List<ClsFiltroGenerico> filtri = new List<ClsFiltroGenerico>();

                // Counts the rows by reading the whole table with no filters, unpaged and
                // restricted to the current ditta. A failed read (null) gives 0 but still allows
                // the deletion.
                DataTable dtDati = GetTabellaBase(false, filtri, " AND ");
                if (dtDati != null)
                {
                    numeroRecordInteressati = dtDati.Rows.Count;
                }
                else
                {
                    numeroRecordInteressati = 0;
                }

                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                numeroRecordInteressati = 0;
                return false;
            }
        }

        /// <summary>
        /// Cancella la tabella base e il suo contenuto
        /// </summary>
        public bool EliminaTabellaBase(bool bForzaEliminazione)
        {
            bool bRit = true;
            string nomeMetodo = "EliminaTabellaBase";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                DB.Tabelle tabella = new DB.Tabelle();
                List<DB.CampiTabella> campiTabella = new List<DB.CampiTabella>();
                List<DB.DirittiGruppi> lstDirittiGruppi = null;
                List<DB.DirittiDitta> lstDirittiDitta = null;

                // Delete path: the header is the stored record reloaded by code, and the column
                // list is built from the lists in memory.
                if (ValorizzaDB_ByClsTabellaBase(ClsStrutture.enumOperazione.Delete, out tabella, out campiTabella, out lstDirittiGruppi, out lstDirittiDitta))
                {
                    string sErrore = string.Empty;
                    // This call receives the ditta rights before the group rights, unlike the
                    // create and modify calls. A failure with an empty error text returns false
                    // without a message.
                    if (!DB.EntityDinamica.EliminaTabellaBase(bForzaEliminazione, tabella, campiTabella, lstDirittiDitta, lstDirittiGruppi, out sErrore))
                    {
                        if (!sErrore.Equals(string.Empty))
                        {
                            ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, sErrore);
                        }
                        bRit = false;
                    }
                }
                else
                {
                    bRit = false;
                }
                return bRit;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Fa l'ALTER sul database della tabella e aggiorna il corpo
        /// </summary>
        public bool ModificaTabellaBase()
        {
            string nomeMetodo = "ModificaTabellaBase";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            // On Update the validation skips the duplicate-name check and the reserved-name checks
            // for CodiceDitta and Importato.
            if (!ValidaDati(ClsStrutture.enumOperazione.Update)) return false;
            // Adds the system columns only where the hidden list does not already hold them by
            // name, so a table reloaded with its hidden columns is not given a second copy.
            AggiungiCampiDiSistema();

            DB.Tabelle tabella = new DB.Tabelle();
            List<DB.CampiTabella> campiTabella = new List<DB.CampiTabella>();
            List<DB.DirittiDitta> lstDirittiDitta = new List<DB.DirittiDitta>();
            List<DB.DirittiGruppi> lstDirittiGruppi = new List<DB.DirittiGruppi>();

            if (ValorizzaDB_ByClsTabellaBase(ClsStrutture.enumOperazione.Update, out tabella, out campiTabella, out lstDirittiGruppi, out lstDirittiDitta))
            {
                string sErrore = string.Empty;
                if (!DB.EntityDinamica.ModificaTabellaBase(tabella, campiTabella, lstDirittiGruppi, lstDirittiDitta,out sErrore))
                {
                    if (!sErrore.Equals(string.Empty))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, sErrore);
                    }
                    else
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Errore in creazione tabella base.");
                    }
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region OPERAZIONI TABELLE DINAMICHE BASE
        /// <summary>
        /// Fa l'INSERT sul database della tabella
        /// </summary>
        public int InsertTabDinamicaTabellaBase(List<ClsValoriCorpoTabellaBase> lstValori)
        {
            string nomeMetodo = "InsertTabDinamicaTabellaBase";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Each value is paired with its column definition converted to DB.CampiTabella; a
                // value without a definition is paired with null.
                List<DB.ClsValoriCorpoTabellaBase> lstValoriDB = GetListaValoriCorpoTabBaseDB(lstValori);
                // The result of the DB insert is returned as is; -1 marks an exception caught
                // here.
                return DB.EntityDinamica.InsertTabDinamicaTabelleBase(Convert.ToInt32(TestataTB.Codice), lstValoriDB);
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return -1;
            }
        }
        /// <summary>
        /// converte il valore corpo tabella base nel corrispondente oggetto DB
        /// </summary>
        /// <param name="valoreBF"></param>
        /// <returns></returns>
        private DB.ClsValoriCorpoTabellaBase GetValoriCorpoTabBaseDB(ClsValoriCorpoTabellaBase valoreBF)
        {
            DB.ClsValoriCorpoTabellaBase valoreDB = new DB.ClsValoriCorpoTabellaBase();
            valoreDB.Valore = valoreBF.Valore;
            // Reuses the column conversion, including the replacement of the "*" default.
            valoreDB.RecordCampiTabella = GetCampiTabellaDB(valoreBF.CorpoTabellaBase);
            return valoreDB;
        }
        /// <summary>
        /// converte la lista di valori corpo tabella base nei corrispondenti oggetti DB
        /// </summary>
        /// <param name="lstValoreBF"></param>
        /// <returns></returns>
        private List<DB.ClsValoriCorpoTabellaBase> GetListaValoriCorpoTabBaseDB(List<ClsValoriCorpoTabellaBase> lstValoreBF)
        {
            List<DB.ClsValoriCorpoTabellaBase> lstValoreDB = new List<DB.ClsValoriCorpoTabellaBase>();
            DB.ClsValoriCorpoTabellaBase valoreDB;
            // Keeps the input order; a null input list throws and is not caught here, but callers
            // in this class wrap it in try/catch.
            foreach (ClsValoriCorpoTabellaBase valoreBF in lstValoreBF)
            {
                valoreDB = GetValoriCorpoTabBaseDB(valoreBF);
                lstValoreDB.Add(valoreDB);
            }
            return lstValoreDB;
        }
        /// <summary>
        /// Fa la UPDATE sul database della tabella
        /// </summary>
        public int UpdateTabDinamicaTabellaBase(int iCodice, List<ClsValoriCorpoTabellaBase> lstValori, List<ClsFiltroGenerico> lstFiltri)
        {
            string nomeMetodo = "UpdateTabDinamicaTabellaBase";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                List<DB.ClsValoriCorpoTabellaBase> lstValoriDB = GetListaValoriCorpoTabBaseDB(lstValori);
                // Values are converted as for the insert; lstFiltri selects the rows to change.
                // The iCodice parameter plays no part in the call.
                return DB.EntityDinamica.UpdateTabDinamica(Convert.ToInt32(TestataTB.Codice), lstValoriDB, lstFiltri);
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return -1;
            }
        }

        /// <summary>
        /// Fa la DELETE sul database della tabella
        /// </summary>
        public int DeleteTabDinamicaTabelleBase(List<ClsFiltroGenerico>  lstFiltri)
        {
            string nomeMetodo = "DeleteTabDinamicaTabelleBase";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Rows matching lstFiltri are deleted from the table identified by the header
                // code.
                return DB.EntityDinamica.DeleteTabDinamicaTabBase(Convert.ToInt32(TestataTB.Codice), lstFiltri);
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return -1;
            }
        }

        /// <summary>
        /// Estare i dati della tabella associata sul database
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetTabellaBaseAssociazione(int iTop, List<ClsFiltroGenerico> lstFiltro, string strFiltroAndOr, int idCategoria, int idDocumento)
        {
            string nomeMetodo = "GetTabellaBase";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // A missing header code or code 0 is rejected before querying, with a fixed error
                // code sent through senderStatico.
                if (TestataTB.Codice == null || TestataTB.Codice == 0)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, Utility.clsErrori.enumTipoErrore.ERRRE_GetTabellaBase);
                    return null;
                }

                DataTable dtDati = new DataTable();
                string sErrore = string.Empty;
                // The reading method signals failure through sErrore rather than by throwing, so
                // the data table is returned only when the error text is empty.
                dtDati = DB.EntityDinamica.GetTabellaBaseMultifileAssociazione(iTop, Convert.ToInt32(TestataTB.Codice), lstFiltro, strFiltroAndOr, ClsFramework.CodiceDitta, idCategoria, idDocumento, out sErrore);
                if (sErrore.Equals(string.Empty))
                {
                    return dtDati;
                }
                else
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Errore: " + sErrore);
                    return null;
                }
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Estare i dati della tabella associata sul database
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetTabellaBase(bool bIsPaginato, List<ClsFiltroGenerico> lstFiltro, string strFiltroAndOr)
        {
            string nomeMetodo = "GetTabellaBase";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Same guard as the other readers, but the message here is a literal text instead
                // of an error code.
                if (TestataTB.Codice == null || TestataTB.Codice == 0)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, "Codice Tabella nullo. Selezionare una tabella di base.");
                    return null;
                }

                DataTable dtDati = new DataTable();
                string sErrore = string.Empty;
                // This overload restricts by the current ditta code; the sorted overload below
                // does not pass it.
                dtDati = DB.EntityDinamica.GetTabellaBase(bIsPaginato, Convert.ToInt32(TestataTB.Codice), lstFiltro, strFiltroAndOr, ClsFramework.CodiceDitta, out sErrore);
                if (sErrore.Equals(string.Empty))
                {
                    return dtDati;
                }
                else
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Errore: " + sErrore);
                    return null;
                }
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Estare i dati della tabella associata sul database
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetTabellaBase(bool bIsPaginato, List<ClsFiltroGenerico> lstFiltro, string strFiltroAndOr, string[] campiOrdinamento)
        {
            string nomeMetodo = "GetTabellaBase";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                if (TestataTB.Codice == null || TestataTB.Codice == 0)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, Utility.clsErrori.enumTipoErrore.ERRRE_GetTabellaBase);
                    return null;
                }

                DataTable dtDati = new DataTable();
                string sErrore = string.Empty;
                // Passes sort columns instead of the ditta code; the error text is reported
                // without the "Errore: " prefix used by the other readers.
                dtDati = DB.EntityDinamica.GetTabellaBase(bIsPaginato, Convert.ToInt32(TestataTB.Codice), lstFiltro, strFiltroAndOr, campiOrdinamento, out sErrore);
                if (sErrore.Equals(string.Empty))
                {
                    return dtDati;
                }
                else
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, sErrore);
                    return null;
                }
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Estare i dati della tabella associata sul database
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetTabellaBase(bool bIsPaginato, int iTop, List<ClsFiltroGenerico> lstFiltro, string[] campiOrdinamento)
        {
            string nomeMetodo = "GetTabellaBase";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                if (TestataTB.Codice == null || TestataTB.Codice == 0)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, Utility.clsErrori.enumTipoErrore.ERRRE_GetTabellaBase);
                    return null;
                }
                DataTable dtDati = new DataTable();
                string sErrore = string.Empty;
                // Joins the filters with " AND " and limits the result with iTop, together with
                // the sort columns.
                dtDati = DB.EntityDinamica.GetTabellaBase(bIsPaginato, iTop, Convert.ToInt32(TestataTB.Codice), lstFiltro, " AND ", campiOrdinamento, out sErrore);
                if (sErrore.Equals(string.Empty))
                {
                    return dtDati;
                }
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Errore: " + sErrore);
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString());
                return null;
            }
        }

        #endregion
        #region VALIDAZIONE DATI
        /// <summary>
        /// Verifica la coerenza dei dati inseriti nel grid
        /// </summary>
        /// <returns></returns>
        private bool ValidaListaCorpoTabellaBase(ClsStrutture.enumOperazione operazione)
        {
            string nomeMetodo = "ValidaListaCorpoTabellaBase";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            string sErrore = string.Empty;
            string msgErrore = string.Empty;
            // A null or empty body is rejected before any column is checked.
            if (_corpoTabellaBase == null)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Il corpo tabella base non può essere nullo.");
                return false;
            }
            if (_corpoTabellaBase.Count() < 1)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Nel corpo tabella base deve esistere almeno un record.");
                return false;
            }

            CorpoTabellaBase record;
            foreach (CorpoTabellaBase item in _corpoTabellaBase)
            {
                record = item;
                // Each column reports through this instance's sender, so its own row validation
                // messages reach the same receiver.
                record.senderPerGestore = senderPerGestore;
                // A row that fails its own validation stops the loop at once; the message text it
                // returns is not re-raised here.
                if (!record.ValidaRigaCorpoTabellaBase(out msgErrore))
                {
                    return false;
                }
                // Uniqueness is counted over the whole body, so the first column whose name
                // appears twice reports the duplicate.
                if (!IsNomeCampoTabellaUnivoco(record.Nome))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Il nome campo :" + record.Nome + ", non è univoco all'interno della lista dei campi.");
                    return false;
                }

                if (!record.ValidaNomeCampo())
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Il nome campo :" + record.Nome + ", contiene caratteri non ammessi.");
                    return false;
                }

                // The reserved names are refused case-insensitively, and only on Insert. Example:
                // "codiceditta" or "IMPORTATO" entered as a user column fails.
                if (operazione == ClsStrutture.enumOperazione.Insert)
                {
                    if (record.Nome.ToLower().Equals(("CodiceDitta".ToLower())))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Nessun Campo può avere come nome CodiceDitta");
                        return false;
                    }

                    if (record.Nome.ToLower().Equals(("Importato".ToLower())))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Nessun Campo può avere come nome Importato");
                        return false;
                    }
                }

                // The key count check runs again for every key column, with the same result each
                // time, because it counts the whole list.
                if (record.ChiavePrimaria == "S")
                {
                    if (!IsChiavePrimariaUnivoca())
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "La chiave primaria deve essere univoca.");
                        return false;
                    }
                }
            }

            int iChiaveP = 0;
            int iAutoincrement = 0;
            // Second pass: counts key and autoincrement columns and checks that each autoincrement
            // column has type "N" and is marked as a key.
            foreach (CorpoTabellaBase item in _corpoTabellaBase)
            {
                record = item;
                if (record.ChiavePrimaria.Equals("S"))
                {
                    iChiaveP++;
                }
                if (record.Autoincrementante.Equals("S"))
                {
                    iAutoincrement++;
                    if (!record.Tipo.Equals("N"))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Un campo autoincrement deve essere di tipo intero.");
                        return false;
                    }
                    if (record.ChiavePrimaria.Equals("N"))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Un campo Autoincrementante deve essere chiave priamria.");
                        return false;
                    }
                }
            }
            // At least one visible key column is required; the hidden CodiceDitta key is added
            // only later by AggiungiCampiDiSistema.
            if (iChiaveP == 0)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Selezionare una chiave primaria.");
                return false;
            }
            if (TestataTB.Generale.Equals("N"))
            {
                if (iChiaveP == 1)
                {
                    if (EsiteCampoSistema("codiceditta"))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Selezionare una chiave primaria.");
                        return false;
                    }
                }
            }
            // Up to two key columns are accepted here, matching IsChiavePrimariaUnivoca.
            if (iChiaveP > 2)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Può esistere una sola chiave primaria.");
                return false;
            }
            // At most one autoincrement column is allowed. Together with the checks above it must
            // be numeric and part of the key.
            if (iAutoincrement > 1)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Può essere definito un solo campo Autoincrement associato alla chiave primaria e di tipo Numerico.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Verifica se il corpo-tabella base è ordinato
        /// </summary>
        /// <returns></returns>
        private bool ValidaOrdinamentoLista()
        {
            string nomeMetodo = "ValidaOrdinamentoLista";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Requires strictly increasing neighbours. Example: 1, 2, 2 fails because 2 < 2 is
                // false, and any null position fails because the comparison with null is false.
                // Lists of zero or one item pass.
                for (int i = 0; i < _corpoTabellaBase.Count; i++)
                {
                    int j = i + 1;
                    if (j < _corpoTabellaBase.Count)
                    {
                        if (_corpoTabellaBase[i].Posizione < _corpoTabellaBase[j].Posizione)
                        {

                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Valida l'oggetto nel suo complesso
        /// </summary>
        /// <returns></returns>
        public bool ValidaDati(ClsStrutture.enumOperazione operazione)
        {
            string nomeMetodo = "ValidaDati";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // The header is checked before the body, so only the first failure is reported.
                if (!ValidaTestaTabellaBase(operazione))
                {
                    return false;
                }
                if (!ValidaListaCorpoTabellaBase(operazione))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Verifica i dati inseriti nella testata tabella
        /// </summary>
        /// <returns></returns>
        private bool ValidaTestaTabellaBase(ClsStrutture.enumOperazione operazione)
        {
            string nomeMetodo = "ValidaTestaTabellaBase";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            if (_testaTabellaBase == null)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "La testata non può essere nulla.");
                return false;
            }
            // Checks run in a fixed order: description, the three S/N flags being present, their
            // values, then the duplicate name on Insert. The first failure returns.
            if (_testaTabellaBase.Descrizione == null || _testaTabellaBase.Descrizione.Equals(string.Empty))
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Il nome della tabella è un dato obbligatorio.");
                return false;
            }
            if (_testaTabellaBase.CaricamentoAutomaticoDatiInCategorie == null || _testaTabellaBase.CaricamentoAutomaticoDatiInCategorie.Equals(string.Empty))
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Il CaricamentoAutomaticoDatiInCategorie è un dato obbligatorio.");
                return false;
            }
            if (_testaTabellaBase.Schedulazione == null || _testaTabellaBase.Schedulazione.Equals(string.Empty))
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Il Schedulazione è un dato obbligatorio.");
                return false;
            }
            if (_testaTabellaBase.Generale == null || _testaTabellaBase.Generale.Equals(string.Empty))
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Il Schedulazione è un dato obbligatorio.");
                return false;
            }
            // Only the upper-case letters "S" and "N" are accepted; "s" or "n" fail.
            if (!_testaTabellaBase.CaricamentoAutomaticoDatiInCategorie.Equals("S") &&
                !_testaTabellaBase.CaricamentoAutomaticoDatiInCategorie.Equals("N"))
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Il campo Caricamento Automatico in categorie ammette i valori S/N");
                return false;
            }
            if (!_testaTabellaBase.Generale.Equals("S") &&
                !_testaTabellaBase.Generale.Equals("N"))
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Il campo Generale ammette i valori S/N");
                return false;
            }
            if (!_testaTabellaBase.Schedulazione.Equals("S") &&
                !_testaTabellaBase.Schedulazione.Equals("N"))
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Il campo Schedulazione ammette i valori S/N");
                return false;
            }

            // Only a new table must have a description that is not already stored; an update may
            // keep its current name.
            if (ClsStrutture.enumOperazione.Insert == operazione)
            {
                if (IsNomeTabellaBaseDuplicato(_testaTabellaBase.Descrizione))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Nome tabella base duplicato.");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Valida la riga della tabella durante la fase di inserimento
        /// </summary>
        /// <param name="colonnaCorrente"></param>
        public bool ValidaInserimentoRigaTabellaBase(CorpoTabellaBase colonnaCorrente, int codiceTabellaBase)
        {
            string nomeMetodo = "ValidaInserimentoRigaTabellaBase";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Order of checks: autoincrement progressive, required value, unique value,
                // length, then type. The first failure ends the validation.
                if (!ValidaAutoIncrement(colonnaCorrente, codiceTabellaBase))
                {
                    return false;
                }
                if (!ValidaObbligatorio(colonnaCorrente))
                {
                    return false;
                }
                if (!ValidaUnivoco("I", colonnaCorrente, codiceTabellaBase))
                {
                    return false;
                }

                // Length is checked only when a value is present and the column is not of type
                // "V". The limit comes from the stored definition looked up by name, not from
                // colonnaCorrente.Lunghezza.
                if (colonnaCorrente.ValorePerAlimenta != null)
                {
                    if (colonnaCorrente.Tipo != "V")
                    {
                        // GetLunghezza gives -1 when its lookup fails, so any non-null value is
                        // then longer than the limit and reported as too long.
                        if (colonnaCorrente.ValorePerAlimenta.ToString().Length > GetLunghezza(colonnaCorrente, codiceTabellaBase))
                        {
                            ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, colonnaCorrente.Nome + "- La lunghezza massima consentita è errata.");
                            return false;
                        }
                    }
                }
                if (!ValidaTipo(colonnaCorrente))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Valida la riga della tabella durante la fase di aggiornamento
        /// </summary>
        /// <param name="colonnaCorrente"></param>
        public bool ValidaModificaRigaTabellaBase(CorpoTabellaBase colonnaCorrente, int codiceTabellaBase)
        {
            string nomeMetodo = "ValidaModificaRigaTabellaBase";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Unlike insert, modify does not check the autoincrement progressive, and it
                // checks uniqueness last.
                if (!ValidaObbligatorio(colonnaCorrente))
                {
                    return false;
                }
                // A lookup failure (-1) ends the validation with false and no further message;
                // GetLunghezza has already reported the exception.
                if((GetLunghezza(colonnaCorrente, codiceTabellaBase)) != -1)
                {
                    // The limit is read a second time here, so the stored definition is queried
                    // twice.
                    if (colonnaCorrente.Tipo != "V" && colonnaCorrente.ValorePerAlimenta != null && colonnaCorrente.ValorePerAlimenta.ToString().Length > GetLunghezza(colonnaCorrente, codiceTabellaBase))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, colonnaCorrente.Nome + "- La lunghezza massima consentita è errata.");
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                if (!ValidaTipo(colonnaCorrente))
                {
                    return false;
                }
                if (!ValidaUnivoco("M", colonnaCorrente, codiceTabellaBase))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Verifica che per un campo autoincrementante sia disponibile il progressivo
        /// </summary>
        /// <param name="colonnaCorrente"></param>
        /// <returns></returns>
        private bool ValidaAutoIncrement(CorpoTabellaBase colonnaCorrente, int codiceTabellaBase)
        {
            string nomeMetodo = "ValidaAutoIncrement";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Only autoincrement columns are checked; others pass.
                if (colonnaCorrente.Autoincrementante == "S")
                {
                    int max = 0;
                    DB.Tabelle t = DB.Tabelle.GetByPk(codiceTabellaBase);
                    // Asks for the next progressive of this column, using the column name and the
                    // table's stored description.
                    max = DB.EntityDinamica.GetProgressivoTabellaBase(colonnaCorrente.Nome, t.Descrizione);
                    // A progressive of 0 fails the validation without a message of its own.
                    if (max == 0)
                    {
                        return false;
                    }
                    return true;
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Fornisce la lunghezza massima del campo tanto in inserimento che in modifica
        /// </summary>
        /// <param name="colonnaCorrente"></param>
        /// <param name="codiceTabellaBase"></param>
        /// <returns></returns>
        private int GetLunghezza(CorpoTabellaBase colonnaCorrente, object codiceTabellaBase)
        {
            string nomeMetodo = "GetLunghezza";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // The limit is read from storage by table code and column name, so a column
                // renamed in memory but not saved is not found and the method reports -1.
                CorpoTabellaBase bF = CorpoTabellaBase.GetByCodiceNomeCampo(Convert.ToInt32(codiceTabellaBase), colonnaCorrente.Nome);
                // "V" columns report length 0. The callers skip the length check for them on
                // insert and on modify.
                if (bF.Tipo == "V") return 0;
                // Convert.ToInt16 limits the stored length to the short range; a larger value
                // throws and is turned into -1.
                return Convert.ToInt16(bF.Lunghezza);
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return -1;
            }
        }

        /// <summary>
        /// Effettua la verifica sull'univocità della colonna a dispetto della stessa property nella definizione
        /// del corpo tabella base.
        /// </summary>
        /// <param name="operazione"></param>
        /// <param name="colonnaCorrente"></param>
        /// <returns></returns>
        private bool ValidaUnivoco(string operazione, CorpoTabellaBase colonnaCorrente, object codiceTabellaBase)
        {
            string nomeMetodo = "ValidaUnivoco";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Only columns marked unique and carrying a value are queried; a null value
                // passes.
                if (colonnaCorrente.Univoco == "S" && colonnaCorrente.ValorePerAlimenta!= null)
                {
                    List<ClsFiltroGenerico> lstFiltro = new List<ClsFiltroGenerico>();
                    ClsFiltroGenerico filtro = new ClsFiltroGenerico();
                    filtro.NomeFiltro = colonnaCorrente.Nome;
                    filtro.Valore = colonnaCorrente.ValorePerAlimenta.ToString();
                    filtro.Operatore = "=";
                    filtro.Tipo = Tipo.GetTipoGenericByLettera(colonnaCorrente.Tipo);
                    lstFiltro.Add(filtro);
                    // Reads rows where the column equals the new value, unpaged and restricted to
                    // the current ditta.
                    DataTable dtDati = this.GetTabellaBase(false, lstFiltro, " AND ");
                    // A failed read (null) counts as no match, so the value passes.
                    if (dtDati != null && dtDati.Rows.Count > 0)
                    {
                        if (operazione.Equals("M"))
                        {
                            // On modify, a single matching row holding the same text as the new
                            // value is accepted, which lets a row keep its own unique value.
                            if (dtDati.Rows.Count == 1)
                            {
                                if (dtDati.Rows[0][colonnaCorrente.Nome].ToString() == colonnaCorrente.ValorePerAlimenta.ToString())
                                {
                                    return true;
                                }
                            }
                        }
                        // On insert, any existing row with the value makes it a duplicate.
                        if (operazione.Equals("I"))
                        {
                            ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, colonnaCorrente.Nome + " - Il dato inserito deve essere univoco.");
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Verifica che sia stato inserito un valore a dispetto
        /// di un campo obbligatorio
        /// </summary>
        /// <param name="colonnaCorrente"></param>
        /// <returns></returns>
        private bool ValidaObbligatorio(CorpoTabellaBase colonnaCorrente)
        {
            string nomeMetodo = "ValidaObbligatorio";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            // A required autoincrement column is exempt, since its value is generated.
            if (colonnaCorrente.Obbligatorio == "S")
            {
                if (colonnaCorrente.Autoincrementante == "S")
                {
                }
                else
                {
                    // A value whose text is empty counts as missing, just like null.
                    if (colonnaCorrente.ValorePerAlimenta == null || colonnaCorrente.ValorePerAlimenta.ToString().Equals(string.Empty))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, colonnaCorrente.Nome + " - E' obbligatorio inserire un valore.");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Valida il dato presente sulla colonna a dispetto delle caratteristiche
        /// previste dalla equivalente row di tipo CorpoTabellaBase
        /// </summary>
        /// <param name="colonnaCorrente"></param>
        /// <returns></returns>
        private static bool ValidaTipo(CorpoTabellaBase colonnaCorrente)
        {
            string nomeMetodo = "ValidaTipo";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Empty values are not type-checked; whether they may be empty is decided by
                // ValidaObbligatorio.
                if (colonnaCorrente.ValorePerAlimenta != null && !colonnaCorrente.ValorePerAlimenta.ToString().Equals(string.Empty))
                {
                    // The column's type letter decides how the value text is parsed. On failure
                    // the message includes that type's description.
                    if (!Tipo.ValidaDefaultTipo(colonnaCorrente.Tipo, colonnaCorrente.ValorePerAlimenta.ToString()))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, colonnaCorrente.Nome + " - Tipo non valido. - " + Tipo.GetTipoGenericByLettera(colonnaCorrente.Tipo).Descrizione);
                        return false;
                    }
                    return true;
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Verifica la lunghezza del dato
        /// </summary>
        /// <param name="strValore"></param>
        /// <param name="iLunghezza"></param>
        /// <returns></returns>
        private static bool IsLunghezzaCorretta(string strValore, short? iLunghezza)
        {
            string nomeMetodo = "IsLunghezzaCorretta";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // A null length throws on .Value and ends as false through the catch. Example:
                // "abcd" with length 3 fails; "abc" passes.
                if (strValore.Length > iLunghezza.Value)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, Utility.clsErrori.enumTipoErrore.ERRRE_IsLunghezzaCorretta, ClsStrutture.enumTipoErrore.ERRORE, Convert.ToString(iLunghezza));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Verifica che il valore della colonna corrente posso essere castato 
        /// nel tipo che l'utente ha assegnato ad esso nella definizione
        /// </summary>
        /// <param name="strTipo"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        private static string IsTipoCorretto(string strTipo, string p)
        {
            string sbRit;
            // The letter is upper-cased, so "n" is handled as "N". The result is "OK" when the
            // value converts to the expected kind, otherwise a message naming that kind.
            switch (strTipo.ToUpper())
            {
                case "A":
                    try
                    {
                        string strDatiPerValidazioneTipo = p.ToString();
                        sbRit = "OK";
                    }
                    catch (Exception)
                    {

                        sbRit = "Il valore non è di tipo stringa.";
                    }
                    break;
                case "N":
                    try
                    {
                        // Convert.ToDecimal uses the current culture, so the accepted decimal
                        // separator follows it.
                        decimal strDatiPerValidazioneTipo = Convert.ToDecimal(p);
                        sbRit = "OK";
                    }
                    catch (Exception)
                    {
                        sbRit = "Il valore non è di tipo numerico.";
                    }
                    break;
                case "D":
                    try
                    {
                        DateTime strDatiPerValidazioneTipo = Convert.ToDateTime(p);
                        sbRit = "OK";
                    }
                    catch (Exception)
                    {
                        sbRit = "Il valore non è di tipo data.";
                    }
                    break;
                default:
                    try
                    {
                        string strDatiPerValidazioneTipo = p.ToString();
                        sbRit = "OK";
                    }
                    catch (Exception)
                    {
                        sbRit = "Il valore non è di tipo stringa.";
                    }
                    break;
            }
            return sbRit;
        }
        #endregion

        #region Metodi Statici
        #region private
        public static CorpoTabellaBase GetByCodTabellaCodCampo(object par_CodTabella, object par_CodCampo)
        {
            string nomeMetodo = "GetByCodTabellaNomeCampo";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Looks up one stored column by table code and column code and converts it; a
                // missing column gives null.
                DB.CampiTabella tmp = DB.CampiTabella.GetByCodiceTabellaCodiceCampo(par_CodTabella, par_CodCampo);

                return GetCampiTabelleGestitiByDB(tmp);
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString());
                return null;
            }
        }

        public static CorpoTabellaBase GetByCodTabellaNomeCampo(object par_CodTabella, object par_NomeCampo)
        {
            string nomeMetodo = "GetByCodTabellaNomeCampo";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Same as the lookup above but by column name, which is the lookup
                // ValorizzaImpostazioniColonna relies on.
                DB.CampiTabella tmp = DB.CampiTabella.GetByCodiceNomeCampo(par_CodTabella, par_NomeCampo);

                return GetCampiTabelleGestitiByDB(tmp);
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Converte una classe DB.CampiTabella in un record CorpoTabellaBase
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        private static CorpoTabellaBase GetCampiTabelleGestitiByDB(DB.CampiTabella t)
        {
            string nomeMetodo = "GetCampiTabelleGestitiByDB";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // A null DB record gives null, so the collection builders below can add null
                // entries when the DB side yields them.
                if (t != null)
                {
                    CorpoTabellaBase c = new CorpoTabellaBase();
                    c.Autoincrementante = t.Autoincrementante;
                    c.ChiavePrimaria = t.ChiavePrimaria;
                    c.CodCampo = t.CodCampo;
                    c.CodTabella = t.CodTabella;
                    c.Lunghezza = t.Lunghezza;
                    c.Metadato = t.Metadato;
                    c.Nome = t.Nome;
                    c.Obbligatorio = t.Obbligatorio;
                    c.Posizione = t.Posizione;
                    c.Tipo = t.Tipo;
                    c.Univoco = t.Univoco;
                    // A stored default that does not fit the column type is replaced with the
                    // type's standard default. Example: a non-date default on a "D" column becomes
                    // Tipo.GetValDefaultByTipo("D").
                    if (Tipo.ValidaDefaultTipo(t.Tipo, t.ValDefault))
                    {
                        c.ValDefault = t.ValDefault;
                    }
                    else
                    {
                        c.ValDefault = Tipo.GetValDefaultByTipo(t.Tipo);
                    }
                    c.Visibile = t.Visibile;
                    c.CampoOggettoBus = t.CampoOggettoBus;
                    return c;
                }
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString());
                return null;
            }
        }
        #endregion
        #region public 
        public static CorpoTabellaBase_Collection GetCollectionMetadato(object metadato)
        {
            string nomeMetodo = "GetCollectionMetadato";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                DB.CampiTabella_Collection tmp = DB.CampiTabella.GetCollectionMetadato(metadato);

                CorpoTabellaBase_Collection list = new CorpoTabellaBase_Collection();

                // A null result from the metadata query gives an empty collection, unlike the
                // by-code readers below, which return null.
                if (tmp != null)
                {
                    foreach (DB.CampiTabella item in tmp)
                    {
                        list.Add(GetCampiTabelleGestitiByDB(item));
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString());
                return null;
            }
        }

        public static CorpoTabellaBase_Collection GetCollection_NotAutoinc(int? codiceTabella)
        {
            string nomeMetodo = "GetCollection_NotAutoinc";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                DB.CampiTabella_Collection tmp = DB.CampiTabella.GetCollection_NotAutoinc(codiceTabella);
                CorpoTabellaBase_Collection list = new CorpoTabellaBase_Collection();
                // No null check on the query result; a null result throws here and the catch
                // returns null.
                foreach (DB.CampiTabella item in tmp)
                {
                    list.Add(GetCampiTabelleGestitiByDB(item));
                }
                return list;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Ritorna la lista di campiTabella di un tabella tabella esclusi CodiceDitta e Importato
        /// </summary>
        /// <param name="par_CodTabella"></param>
        /// <returns></returns>
        public CorpoTabellaBase_Collection GetAllNoSistemaByCodice(object par_CodTabella)
        {
            string nomeMetodo = "GetVisibiliByCodice";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                DB.CampiTabella_Collection tmp = DB.CampiTabella.GetByCodice(par_CodTabella);

                CorpoTabellaBase_Collection list = new CorpoTabellaBase_Collection();

                if (tmp != null)
                {
                    foreach (DB.CampiTabella item in tmp)
                    {
                        // The system columns are excluded by trimmed, upper-cased name, so any
                        // spelling or padding of CodiceDitta and Importato is dropped.
                        if (item.Nome.ToUpper().Trim() != "CODICEDITTA" && item.Nome.ToUpper().Trim() != "IMPORTATO")
                            list.Add(GetCampiTabelleGestitiByDB(item));

                    }
                    return list;
                }
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Returna le colonne visibili della tabella
        /// </summary>
        /// <param name="par_CodTabella"></param>
        /// <returns></returns>
        public CorpoTabellaBase_Collection GetVisibiliByCodice(object par_CodTabella)
        {
            string nomeMetodo = "GetVisibiliByCodice";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                DB.CampiTabella_Collection tmp = DB.CampiTabella.GetByCodice(par_CodTabella);

                CorpoTabellaBase_Collection list = new CorpoTabellaBase_Collection();

                if (tmp != null)
                {
                    foreach (DB.CampiTabella item in tmp)
                    {
                        // Compares against ClsBoolean.GetString(true), the same helper that marks
                        // system columns as hidden.
                        if (item.Visibile == ClsBoolean.GetString(true))
                            list.Add(GetCampiTabelleGestitiByDB(item));

                    }
                    return list;
                }
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return null;
            }
        }

        public CorpoTabellaBase_Collection GetNotVisibiliByCodice(object par_CodTabella)
        {
            string nomeMetodo = "GetNotVisibiliByCodice";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                DB.CampiTabella_Collection tmp = DB.CampiTabella.GetByCodice(par_CodTabella);

                CorpoTabellaBase_Collection list = new CorpoTabellaBase_Collection();

                if (tmp != null)
                {
                    foreach (DB.CampiTabella item in tmp)
                    {
                        // Keeps only columns whose flag equals ClsBoolean.GetString(false); a flag
                        // with any other value lands in neither this list nor the visible one.
                        if (item.Visibile == ClsBoolean.GetString(false))
                            list.Add(GetCampiTabelleGestitiByDB(item));

                    }
                    return list;
                }
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Returna la lista di campi tabella utenti
        /// </summary>
        /// <param name="par_CodTabella"></param>
        /// <returns></returns>
        public CorpoTabellaBase_Collection GetListaCampiTabellaByCodice(object par_CodTabella)
        {
            string nomeMetodo = "GetListaCampiTabellaByCodice";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                DB.CampiTabella_Collection tmp = DB.CampiTabella.GetByCodice(par_CodTabella);

                CorpoTabellaBase_Collection list = new CorpoTabellaBase_Collection();

                if (tmp != null)
                {
                    foreach (DB.CampiTabella item in tmp)
                    {
                        // Every column is kept, visible or hidden; the int constructor uses this
                        // list as CorpoTB.
                        list.Add(GetCampiTabelleGestitiByDB(item));

                    }
                    return list;
                }
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Returna la lista di campi tabella visibili
        /// </summary>
        /// <param name="par_CodTabella"></param>
        /// <returns></returns>
        public CorpoTabellaBase_Collection GetListaCampiVisibiliTabellaByCodice(object par_CodTabella)
        {
            string nomeMetodo = "GetListaCampiTabellaByCodice";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Same filter as GetVisibiliByCodice, but written as the literal "S" instead of
                // ClsBoolean.GetString(true).
                DB.CampiTabella_Collection tmp = DB.CampiTabella.GetByCodice(par_CodTabella);

                CorpoTabellaBase_Collection list = new CorpoTabellaBase_Collection();

                if (tmp != null)
                {
                    foreach (DB.CampiTabella item in tmp)
                        if(item.Visibile=="S")
                        list.Add(GetCampiTabelleGestitiByDB(item));
                    return list;
                }
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString());
                return null;
            }
        }


        /// <summary>
        /// Ritorna il campo chiave primaria della tabella
        /// </summary>
        /// <returns></returns>
        public string GetNomeCampKeyPrincipale()
        {
            // Returns the first key column other than the system CodiceDitta, in list order, or ""
            // when there is none. CorpoTB must not be null.
            CorpoTabellaBase c = CorpoTB.Find(x => x.ChiavePrimaria == "S" && x.Nome != "CodiceDitta");
            if (c != null) return c.Nome;
            else return "";
        }
        #endregion

        /// <summary>
        /// Restituisce un elenco di tabelle non legate alla categoria
        /// </summary>
        /// <param name="par_CodiceCategoria"></param>
        /// <returns></returns>
        public static DataTable ListaTabelleBaseNonLegateACategoria(int par_CodiceCategoria)
        {
            // Returns the tables that the DB.Tabelle query reports as not linked to the given
            // category, as a raw DataTable.
            return DB.Tabelle.GetTabelleNonLegateACategoria(par_CodiceCategoria);
        }
        #endregion
        #endregion

    }
    #endregion
}
