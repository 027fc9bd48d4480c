/*
 * Maps a fascicolo header between TestaFascicolo and a DB.Fascicoli_Testa row: GetTestataByDB
 * turns "S" flags into booleans, and GetTestataByBF turns them back to "S"/"N", filling company
 * and creator from ClsFramework. The static lookups and filters wrap the rows in a
 * TestaFascicolo_Collection. Insert assigns a code and, for temporary headers, a generated
 * description, then stores the row, writes group rights with InsertDiritti and may start a
 * workflow. Update and Delete are gated by the security module check, user permissions and
 * IsModificabile. getDescrizioneDefaultSDK builds a header name, either from a configured function
 * or from an internal object code plus field values.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Linq;

namespace GestoreFramework
{
    public class TestaFascicolo : Cls_Base
    {
        /// <summary>
        /// Joined with the method name by Cls_Base.GetChiamante to make the caller label used in
        /// error reports.
        /// </summary>
        private const string NomeClasse = "TestaFascicoli";
        //statico dove mettere il riferimento al chiamante
        public static object senderStatico;

        #region Proprieta

        /// <summary>
        /// Stored in the row as "S" or "N"; the default false becomes "N" when the row is built.
        /// </summary>
        private bool _Blocco = false;
        private bool _Completo = false;
        private Nullable<int> _Codice;
        private string _CodiceDitta;
        private string _Descrizione;
        private string _UtenteCreatore;
        private bool _Automatico;
        private bool _Temporaneo;
        private Nullable<DateTime> _DataApertura;
        private Nullable<DateTime> _DataChiusura;
        private string _Note;
        private string _Riferimento1;
        private string _Riferimento2;
        private string _Riferimento3;
        private Nullable<int> _idWorkFlow;
        private bool _Associato;

        public bool Associato
        {
            get { return _Associato; }
            set { _Associato = value; }
        }
        public Nullable<int> Codice
        {
            get { return _Codice; }
            set { _Codice = value; }
        }
        public string CodiceDitta
        {
            get { return _CodiceDitta; }
            set { _CodiceDitta = value; }
        }
        public string Descrizione
        {
            get { return _Descrizione; }
            set { _Descrizione = value; }
        }
        public string UtenteCreatore
        {
            get { return _UtenteCreatore; }
            set { _UtenteCreatore = value; }
        }
        public bool Automatico
        {
            get { return _Automatico; }
            set { _Automatico = value; }
        }
        public bool Temporaneo
        {
            get { return _Temporaneo; }
            set { _Temporaneo = value; }
        }
        public Nullable<DateTime> DataApertura
        {
            get { return _DataApertura; }
            set { _DataApertura = value; }
        }
        public Nullable<DateTime> DataChiusura
        {
            get { return _DataChiusura; }
            set { _DataChiusura = value; }
        }
        public string Note
        {
            get { return _Note; }
            set { _Note = value; }
        }
        public string Riferimento1
        {
            get { return _Riferimento1; }
            set { _Riferimento1 = value; }
        }
        public string Riferimento2
        {
            get { return _Riferimento2; }
            set { _Riferimento2 = value; }
        }
        public string Riferimento3
        {
            get { return _Riferimento3; }
            set { _Riferimento3 = value; }
        }
        public Nullable<int> idWorkFlow
        {
            get { return _idWorkFlow; }
            set { _idWorkFlow = value; }
        }
        public bool Blocco
        {
            get { return _Blocco; }
            set { _Blocco = value; }
        }
        public bool Completo
        {
            get { return _Completo; }
            set { _Completo = value; }
        }
        #endregion

        /// <summary>
        /// //inizializza gestore
        /// </summary>
        /// <param name="sender"></param>
        public TestaFascicolo(object sender)
            : base(sender)
        {
            senderPerGestore = sender;
        }

        /// <summary>
        /// The ref dictionary is replaced with an empty one first, so a caller that passes no
        /// codFascicolo, or hits an exception, gets an empty dictionary. The result is true only
        /// for a non-empty list; if the lookup returns null, the ref holds null and the result is
        /// false.
        /// </summary>
        public static bool GetFascicoliAssociabiliAFascicolo(Nullable<int> codFascicolo, ref Dictionary<int, string> ElencoFascicoliAssociabili)
        {
            string nomeMetodo = "GetFascicoliAssociabiliAFascicolo";
            string chiamante = Cls_Base.GetChiamante(TestaFascicolo.NomeClasse, nomeMetodo);

            ElencoFascicoliAssociabili = new Dictionary<int, string>();

            try
            {
                if (codFascicolo.HasValue)
                {
                    ElencoFascicoliAssociabili = DB.BUS_FascicoliAutomatici.GetFascicoliAssociabiliAFascicolo(ClsFramework.CodiceDitta, codFascicolo.Value, ClsFramework.IsAmministratore, ClsFramework.Login);

                    if (ElencoFascicoliAssociabili != null)
                        if (ElencoFascicoliAssociabili.Count > 0)
                            return true;

                }
                return false;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(TestaFascicolo.senderStatico, chiamante, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Any exception becomes false, with Error naming the object code and holding the inner
        /// exception text, which is empty when there is none.
        /// </summary>
        private static bool GetNomeFascicoloByFunzione(string codOggettoGestionale, Dictionary<string, string> ElencoCampi, out string Error, out string NomeFascicolo)
        {
            NomeFascicolo = "";
            Error = "";
            try
            {
                return DB.BUS_Oggetti.GetNomeFascicolo(ClsFramework.AziendaBusiness, codOggettoGestionale, ElencoCampi, out Error, out NomeFascicolo);
            }
            catch (Exception ex)
            {
                Error += "Errore in fase di valorizzazione del nome fascicolo. Verificare la funzione per l'oggetto: '" + codOggettoGestionale + "' Err:" + ex.InnerException;
                return false;
            }
        }
        /// <summary>
        /// Returns false only when the name function fails. A non-empty name is cut to 100
        /// characters and each "/" becomes "_", so "A/B" gives "A_B". Otherwise it falls back to an
        /// internal code, and to "AUTO" when none is found.
        /// </summary>
        public static bool getDescrizioneDefaultSDK(string codOggettoGestionale, String tipoOggettoGestionale, Dictionary<string, string> ElencoCampi, out string Error, out string NomeFascicolo)
        {
            String NomeFascicoloNew = "AUTO";
            if (!GetNomeFascicoloByFunzione(codOggettoGestionale, ElencoCampi, out Error, out NomeFascicolo))
            {
                return false;
            }
            else if (!String.IsNullOrEmpty(NomeFascicolo))
            {
                if (NomeFascicolo.Length > 100) NomeFascicolo = NomeFascicolo.Substring(0, 100);
                NomeFascicolo = NomeFascicolo.Replace("/", "_");
                return true;
            }
            else
            {
                // Removes the "codditt" entry from the caller's own dictionary before its values
                // are joined into the name.
                ElencoCampi.Remove("codditt");
                ClsBus_CodificaInternaOggetti.ClsBus_CodificaInternaOggetti_Collection codificainternaoggetti = ClsBus_CodificaInternaOggetti.GetByPk(codOggettoGestionale, tipoOggettoGestionale);
                if (codificainternaoggetti != null)
                {
                    // When the given object type finds nothing, the lookup is retried with an
                    // empty type.
                    if (codificainternaoggetti.Count == 0) codificainternaoggetti = ClsBus_CodificaInternaOggetti.GetByPk(codOggettoGestionale, "");
                    if (codificainternaoggetti.Count > 0)
                    {
                        NomeFascicoloNew = codificainternaoggetti[0].CodificaInterna;
                        // Strips single quotes from each value and joins everything with "_", in
                        // dictionary order: a code "CLI" with values "'001'" and "A/1" gives
                        // "CLI_001_A/1", and the next line's "/" replacement turns it into
                        // "CLI_001_A_1".
                        NomeFascicoloNew = NomeFascicoloNew + "_" + String.Join("_", ElencoCampi.Select(x => x.Value.ToString().Replace("'", "")).ToArray());
                        if (NomeFascicoloNew.Length > 100) NomeFascicoloNew = NomeFascicoloNew.Substring(0, 100);
                        NomeFascicoloNew = NomeFascicoloNew.Replace("/", "_");
                    }
                }
                NomeFascicolo = NomeFascicoloNew;
                return true;

            }


        }

        /// <summary>
        /// A flag is true only for the exact value "S"; "N", null or anything else gives false.
        /// Returns null after reporting an exception.
        /// </summary>
        private static TestaFascicolo GetTestataByDB(DB.Fascicoli_Testa t)
        {
            string nomeMetodo = "GetTestataByDB";
            string chiamante = Cls_Base.GetChiamante(TestaFascicolo.NomeClasse, nomeMetodo);
            try
            {
                TestaFascicolo testa = new TestaFascicolo(null)
                {
                    _Automatico = (t.Automatico == "S"),
                    _Codice = t.Codice,
                    _CodiceDitta = t.CodiceDitta,
                    _DataApertura = t.DataApertura,
                    _DataChiusura = t.DataChiusura,
                    _Descrizione = t.Descrizione,
                    _Note = t.Note,
                    _Riferimento1 = t.Riferimento1,
                    _Riferimento2 = t.Riferimento2,
                    _Riferimento3 = t.Riferimento3,
                    _Temporaneo = (t.Temporaneo == "S"),
                    _UtenteCreatore = t.UtenteCreatore,
                    idWorkFlow = t.idWorkFlow,
                    Blocco = (t.Blocco == "S"),
                    Completo = (t.Completo == "S")
                };


                return testa;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(TestaFascicolo.senderStatico, chiamante, ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// Builds a new row without touching the database. Booleans become "S"/"N". An empty or
        /// null company code is replaced by ClsFramework.CodiceDitta, and a null creator by
        /// ClsFramework.Login.
        /// </summary>
        private DB.Fascicoli_Testa GetTestataByBF()
        {
            string nomeMetodo = "GetTestataByBF";
            string chiamante = Cls_Base.GetChiamante(TestaFascicolo.NomeClasse, nomeMetodo);
            try
            {
                DB.Fascicoli_Testa testa = new DB.Fascicoli_Testa();

                testa.Automatico = Automatico ? "S" : "N";
                testa.Codice = Codice;
                if (CodiceDitta != String.Empty && CodiceDitta != null) testa.CodiceDitta = CodiceDitta; else testa.CodiceDitta = ClsFramework.CodiceDitta;
                testa.DataApertura = DataApertura;
                testa.DataChiusura = DataChiusura;
                testa.Descrizione = Descrizione;
                // A null note or reference passes through as null, because only String.Empty goes
                // to the else branch.
                if (Note != String.Empty) testa.Note = Note; else testa.Note = "";
                if (Riferimento1 != String.Empty) testa.Riferimento1 = Riferimento1; else testa.Riferimento1 = "";
                if (Riferimento2 != String.Empty) testa.Riferimento2 = Riferimento2; else testa.Riferimento2 = "";
                if (Riferimento3 != String.Empty) testa.Riferimento3 = Riferimento3; else testa.Riferimento3 = "";
                testa.Temporaneo = Temporaneo ? "S" : "N";
                if (UtenteCreatore != null) testa.UtenteCreatore = UtenteCreatore; else testa.UtenteCreatore = ClsFramework.Login;
                testa.Blocco = Blocco ? "S" : "N";
                testa.Completo = Completo ? "S" : "N";
                testa.idWorkFlow = idWorkFlow;

                return testa;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(TestaFascicolo.senderStatico, chiamante, ex.ToString());
                return null;
            }
        }


        /// <summary>
        /// Returns null both when the code is not found and after a caught exception.
        /// </summary>
        public static TestaFascicolo GetByPk(int codice)
        {
            string nomeMetodo = "GetByPk";
            string chiamante = Cls_Base.GetChiamante(TestaFascicolo.NomeClasse, nomeMetodo);
            try
            {
                DB.Fascicoli_Testa t = DB.Fascicoli_Testa.GetByPk(codice);
                if (t != null)
                {
                    return TestaFascicolo.GetTestataByDB(t);
                }
                return null;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(TestaFascicolo.senderStatico, chiamante, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Searches for the code with a numeric "Codice =" filter, using the current login and
        /// administrator flag, so the row has to be visible to this user. The result is true only
        /// when a row is found and the security check does not report the Fascicoli module for this
        /// computer.
        /// </summary>
        public static bool IsModificabile(int idCodiceFascicolo)
        {
            List<Utility.ClsFiltroGenerico> filtri = new List<Utility.ClsFiltroGenerico>();
            Utility.ClsFiltroGenerico filtro = new Utility.ClsFiltroGenerico();
            filtro.NomeFiltro = "Codice";
            // The type comes from the letter "N" through Utility.Tipo, as RicercaFiltro expects
            // for the Codice column.
            filtro.Tipo = Utility.Tipo.GetTipoGenericByLettera("N");
            filtro.Operatore = "=";
            filtro.Valore = idCodiceFascicolo.ToString();

            filtri.Add(filtro);

            DB.Fascicoli_Testa_Collection fascicoliModificabili = DB.Fascicoli_Testa.RicercaFiltro(filtri, "AND", idCodiceFascicolo.ToString(), "", ClsFramework.Login, false, ClsFramework.IsAmministratore);
            if (fascicoliModificabili != null)
                if (fascicoliModificabili.Count > 0)
                {
                    ClsSecurity s = new ClsSecurity(TestaFascicolo.senderStatico);
                    if (s.IsComputerAbilitatoModulo(Utility.ClsStrutture.enumModuli.Fascicoli))
                        return false;
                    return true;
                }
            return false;
        }



        /// <summary>
        /// Always joins the filters with "AND"; elencoFascicoli and Operatore go to RicercaFiltro
        /// unchanged. A null search result gives null, not an empty collection.
        /// </summary>
        public static TestaFascicolo_Collection GetCollectionFilter(List<Utility.ClsFiltroGenerico> filtri, string elencoFascicoli, string Operatore)
        {
            string nomeMetodo = "GetAllCollection";
            string chiamante = Cls_Base.GetChiamante(TestaFascicolo.NomeClasse, nomeMetodo);
            try
            {
                DB.Fascicoli_Testa_Collection t = DB.Fascicoli_Testa.RicercaFiltro(filtri, "AND", elencoFascicoli, Operatore, ClsFramework.Login, false, ClsFramework.IsAmministratore);
                if (t != null)
                {
                    TestaFascicolo_Collection TestaCollection = new TestaFascicolo_Collection();
                    foreach (DB.Fascicoli_Testa TestaDB in t)
                    {
                        TestaCollection.Add(TestaFascicolo.GetTestataByDB(TestaDB));
                    }

                    return TestaCollection;
                }
                return null;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(TestaFascicolo.senderStatico, chiamante, ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// Same as the overload above, with top passed on to RicercaFiltro.
        /// </summary>
        public static TestaFascicolo_Collection GetCollectionFilter(List<Utility.ClsFiltroGenerico> filtri, string elencoFascicoli, string Operatore, int top)
        {
            string nomeMetodo = "GetAllCollection";
            string chiamante = Cls_Base.GetChiamante(TestaFascicolo.NomeClasse, nomeMetodo);
            try
            {
                DB.Fascicoli_Testa_Collection t = DB.Fascicoli_Testa.RicercaFiltro(filtri, "AND", elencoFascicoli, Operatore, ClsFramework.Login, false, ClsFramework.IsAmministratore, top);
                if (t != null)
                {
                    TestaFascicolo_Collection TestaCollection = new TestaFascicolo_Collection();
                    foreach (DB.Fascicoli_Testa TestaDB in t)
                    {
                        TestaCollection.Add(TestaFascicolo.GetTestataByDB(TestaDB));
                    }

                    return TestaCollection;
                }
                return null;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(TestaFascicolo.senderStatico, chiamante, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Returns every header row that DB.Fascicoli_Testa.GetAllCollection gives back, with no
        /// user filter applied here; null from the query gives null.
        /// </summary>
        public static TestaFascicolo_Collection GetAllCollection()
        {
            string nomeMetodo = "GetAllCollection";
            string chiamante = Cls_Base.GetChiamante(TestaFascicolo.NomeClasse, nomeMetodo);
            try
            {
                DB.Fascicoli_Testa_Collection t = DB.Fascicoli_Testa.GetAllCollection();
                if (t != null)
                {
                    TestaFascicolo_Collection TestaCollection = new TestaFascicolo_Collection();
                    foreach (DB.Fascicoli_Testa TestaDB in t)
                    {
                        TestaCollection.Add(TestaFascicolo.GetTestataByDB(TestaDB));
                    }

                    return TestaCollection;
                }
                return null;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(TestaFascicolo.senderStatico, chiamante, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Runs every check and concatenates the messages, so msgError can hold several errors at
        /// once. The description must be non-empty and at most 100 characters, and both dates must
        /// be set.
        /// </summary>
        public bool ValidaDati(out string msgError)
        {
            string nomeMetodo = "ValidaDati";
            string chiamante = Cls_Base.GetChiamante(TestaFascicolo.NomeClasse, nomeMetodo);
            Boolean ret = true;
            msgError = "";

            if (String.IsNullOrEmpty(this.Descrizione))
            {
                msgError = Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.GF_TESTFASC_DESCR);
                ret = false;
            }
            else
                if (this.Descrizione.Length > 100)
                {
                    msgError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.GF_TESTFASC_DESCRLENGTH);
                    ret = false;
                }
            if (this.DataApertura == null)
            {
                msgError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.GF_TESTFASC_DATAAPE);
                ret = false;
            }
            if (this.DataChiusura == null)
            {
                msgError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.GF_TESTFASC_DATACHIUSURA);
                ret = false;
            }
            return ret;
        }

        public int Insert()
        {
            // Inserts with no workflow.
            return Insert(null);
        }
        public int Insert(Nullable<int> idWorkFlow)
        {
            string nomeMetodo = "Insert";
            string chiamante = Cls_Base.GetChiamante(TestaFascicolo.NomeClasse, nomeMetodo);
            try
            {
                ClsSecurity s = new ClsSecurity(TestaFascicolo.senderStatico);
                // Stops with 0, inserting nothing, when the security check reports the Fascicoli
                // module for this computer.
                if (s.IsComputerAbilitatoModulo(Utility.ClsStrutture.enumModuli.Fascicoli)) return 0;
                DB.Fascicoli_Testa t = GetTestataByBF();

                // A temporary header gets the description "FT_" plus the next code: with a highest
                // code of 41, it becomes "FT_42", replacing any description set by the caller.
                if (this.Temporaneo)
                {
                    int k = DB.Fascicoli_Testa.GetMaxCodice() + 1;
                    this.Descrizione = "FT_" + k.ToString();
                }

                // Only the row gets the result of ValidaDescrizioNew; this.Descrizione keeps its
                // earlier value.
                t.Descrizione = DB.Fascicoli_Testa.ValidaDescrizioNew(this.Descrizione);

                // A new code is the highest code plus one, read again here, so in the same example
                // it is also 42. The company code and creator defaulted in GetTestataByBF are then
                // copied back to the object.
                if (!t.Codice.HasValue)
                {
                    t.Codice = DB.Fascicoli_Testa.GetMaxCodice() + 1;
                    this.Codice = t.Codice;
                    this.CodiceDitta = t.CodiceDitta;
                    this.UtenteCreatore = t.UtenteCreatore;
                }

                if (!this.Temporaneo)
                {
                    // A workflow is attached only to headers that are not temporary and only when
                    // an id is passed.
                    if (idWorkFlow.HasValue)
                    {
                        this.idWorkFlow = idWorkFlow.Value;
                        t.idWorkFlow = idWorkFlow.Value;
                    }
                }

                int j = t.Insert();

                // Runs after the row is written and the code is set, because each rights record
                // uses this.Codice; its result is not checked.
                InsertDiritti();

                if (!this.Temporaneo)
                {
                    if (idWorkFlow.HasValue)
                    {
                        string msg;
                        //se ha passato idWorkflow aggiorno oppurtunamente il database
                        if (!ClsWF_Attivita_Funzionalita.GeneraPrimaAttivita(this.idWorkFlow.Value, t.Codice.Value, out msg))
                        {
                            GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, msg);
                        }
                    }
                }
                return j;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, ex.ToString());
                return 0;
            }
        }
        /// <summary>
        /// Gives full rights, for type "F" and this code, to every group the login belongs to.
        /// Every other group gets read access from the Fascicoli_VisibilitaDefault parameter and no
        /// write or copy rights, except administrator groups, which get full rights. It returns
        /// true, and any exception goes up to the caller.
        /// </summary>
        private bool InsertDiritti()
        {
            //leggo i gruppi di appartenenza dell'utente
            List<string> lGruppiAppartenenza = DB.Gruppi_AssociazioneUtenti.GetListaGruppiAppartenenzaUtente(ClsFramework.Login);
            ClsGruppi t;
            ClsDirittiGruppi q;
            //imposto i diritti di lettura,scrittura,copiaFile per tutti i gruppi a cui apparteiene l'utente
            foreach (string Gruppi in lGruppiAppartenenza)
            {
                t = ClsGruppi.GetByPk(Gruppi);
                if (t != null)
                {
                    q = new ClsDirittiGruppi();
                    q.CodGruppo = t.CodGruppo;
                    q.Tipo = "F";
                    q.Codice = this.Codice;
                    q.Lettura = true;
                    q.Scrittura = true;
                    q.CopiaFile = true;
                    q.Insert();
                }
            }

            //imposto i diritti (se non presenti) di lettura a false,scrittura a false e copia file a false sui restanti gruppi
            ClsParametri p = new ClsParametri(this);
            // The parameter record replaces the ClsParametri built just above, and only its
            // Fascicoli_VisibilitaDefault is used here.
            p = ClsParametri.GetRecordParametri();

            ClsGruppi clsGruppi = new ClsGruppi();
            List<ClsGruppi> ListaGruppi = new List<ClsGruppi>();

            if (clsGruppi.GetGruppi(out ListaGruppi))
            {
                for (int i = 0; i < ListaGruppi.Count; i++)
                {

                    // Skips the user's own groups, which already got a record in the first loop.
                    if (!lGruppiAppartenenza.Contains(ListaGruppi[i].CodGruppo))
                    {

                        q = new ClsDirittiGruppi();
                        q.CodGruppo = ListaGruppi[i].CodGruppo;
                        q.Tipo = "F";
                        q.Codice = this.Codice;
                        q.Lettura = p.Fascicoli_VisibilitaDefault;
                        q.Scrittura = false;
                        q.CopiaFile = false;
                        if (ListaGruppi[i].IsAmministratore)
                        {
                            q.Scrittura = true;
                            q.CopiaFile = true;
                            q.Lettura = true;

                        }
                        q.Insert();
                    }
                }


            }
            return true;


        }


        public int Update()
        {
            string nomeMetodo = "Update";
            string chiamante = Cls_Base.GetChiamante(TestaFascicolo.NomeClasse, nomeMetodo);
            try
            {
                ClsSecurity s = new ClsSecurity(TestaFascicolo.senderStatico);
                if (s.IsComputerAbilitatoModulo(Utility.ClsStrutture.enumModuli.Fascicoli)) return 0;
                // Only an administrator, or a login with write permission on this code, may
                // update; the code must be set, or Codice.Value throws and the catch returns 0.
                if (ClsFramework.IsAmministratore || DB.Fascicoli_Testa.IsPermessoUtenteScrittura(this.Codice.Value, ClsFramework.Login))
                {
                    DB.Fascicoli_Testa t = GetTestataByBF();

                    int k = t.Update();
                    return k;
                }
                else
                {
                    // A denied update is reported as an error, and the result is 0, just as when
                    // nothing was written.
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, "Utente non abilitato alla modifica");
                    return 0;
                }
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, ex.ToString());
                return 0;
            }
        }

        public int Delete()
        {
            string nomeMetodo = "Delete";
            string chiamante = Cls_Base.GetChiamante(TestaFascicolo.NomeClasse, nomeMetodo);
            try
            {
                // Deletes only when IsModificabile finds the header for this user; Codice must be
                // set, or the exception is caught and the result is 0.
                if (!IsModificabile(this.Codice.Value))
                {
                    return 0;
                }
                DB.Fascicoli_Testa t = GetTestataByBF();

                // DeleteCascate's boolean is mapped to 1 for success and 0 for failure.
                bool esito = t.DeleteCascate();
                if (!esito)
                    return 0;
                else
                    return 1;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, ex.ToString());
                return 0;
            }
        }

    }

    /// <summary>
    /// A list of headers that also carries a total row count for paging, kept apart from Count.
    /// </summary>
    [Serializable()]
    public class TestaFascicolo_Collection : List<TestaFascicolo>
    {
        int _totaleRighePerPaginazione = 0;

        public TestaFascicolo_Collection() { }

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }

    }

}
