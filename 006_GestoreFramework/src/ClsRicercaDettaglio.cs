/*
 * Maps one filter line of a saved search between its RicercaDettaglio table record and an editable
 * object, and checks it before it is written. The line's type, one of the three TIPO_FILTRO
 * constants, decides which field it needs: a metadata name, a system field name or a category
 * list. Insert and Update call Valida(false), which only checks that a metadata or system line
 * names its field. Valida(true) also checks the categories, the operator and the values, each
 * value typed after its metadata or system field. GetByTestata loads every line of one search
 * header, and ClsRicercaDettaglio_Collection holds them along with a paging total.
 */
using System;
using GestoreMessaggi;
using Utility;


namespace GestoreFramework
{
    /// <summary>
    /// Classe per gestire la tabella RicercaDettaglio
    /// </summary>
    public class ClsRicercaDettaglio : Cls_Base
    {
        /// <summary>
        /// Values held in Tipo. Valida compares Tipo with them exactly, so any other value, null
        /// included, passes validation with no checks.
        /// </summary>
        public const string TIPO_FILTRO_METADATO = "M";
        public const string TIPO_FILTRO_SISTEMA = "S";
        public const string TIPO_FILTRO_CATEGORIA = "C";

        private const string NomeClasse = "ClsRicercaDettaglio";
        /// <summary>
        /// Sender for the error reports of the static GetDB and GetByTestata; instance methods
        /// report through senderPerGestore.
        /// </summary>
        public static object senderStatico = null;


        /// <summary>
        /// Nullable key and parent header id, copied unchanged between this object and the DB
        /// record in both directions.
        /// </summary>
        private int? _idProgressivo;
        private int? _idTestataRicerca;
        private string _tipo;
        private string _nomeMetadato;
        /// <summary>
        /// Checked only when Tipo is the category constant and validation runs with bElaborazione
        /// true.
        /// </summary>
        private string _elencoCategorie;
        private string _nomeCampoSistema;
        /// <summary>
        /// Compared after Trim. The value "da" is the only operator that also requires
        /// ValoreRicerca2.
        /// </summary>
        private string _operatore;
        /// <summary>
        /// Parsed against the field's data type by CoerenzaValoriTipo only during full validation;
        /// otherwise kept as plain text.
        /// </summary>
        private string _valoreRicerca1;
        private string _valoreRicerca2;

        /// <summary>
        /// Editing-side flags only: ValorizzaRecordByDB does not copy them, so they never reach the
        /// table.
        /// </summary>
        private bool _deleted;
        /// <summary>
        /// Gates the value checks in VerificaFiltroValori. GetDB sets it true for every loaded
        /// line, so stored lines get those checks in full validation.
        /// </summary>
        private bool _selected;


        #region Costruttori
        /// <summary>
        /// Inizializza il tipo ClsRicercaDettaglio
        /// </summary>
        public ClsRicercaDettaglio() { }


        /// <summary>
        /// Inizializza il tipo ClsRicercaDettaglio
        /// </summary>
        /// <param name="sender">object</param> 
        public ClsRicercaDettaglio(object sender)
            : base(sender)
        {

        }
        #endregion


        public int? IdProgressivo
        {
            get { return _idProgressivo; }
            set { _idProgressivo = value; }

        }

        public int? IdTestataRicerca
        {
            get { return _idTestataRicerca; }
            set { _idTestataRicerca = value; }

        }


        public string Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }

        }

        public string NomeMetadato
        {
            get { return _nomeMetadato; }
            set { _nomeMetadato = value; }

        }

        public string ElencoCategorie
        {
            get { return _elencoCategorie; }
            set { _elencoCategorie = value; }

        }

        public string NomeCampoSistema
        {
            get { return _nomeCampoSistema; }
            set { _nomeCampoSistema = value; }

        }

        public string Operatore
        {
            get { return _operatore; }
            set { _operatore = value; }

        }

        public string ValoreRicerca1
        {
            get { return _valoreRicerca1; }
            set { _valoreRicerca1 = value; }

        }

        public string ValoreRicerca2
        {
            get { return _valoreRicerca2; }
            set { _valoreRicerca2 = value; }

        }

        /// <summary>
        /// se true il record è stato cancellato
        /// </summary>
        public bool deleted
        { get { return _deleted; } set { _deleted = value; } }

        /// <summary>
        /// se true il record è stato selezionato
        /// </summary>
        public bool selected
        { get { return _selected; } set { _selected = value; } }

        
        /// <summary>
        /// Popola l'oggetto passandogli il record del DB
        /// </summary>
        ///  <param name="db">DB.RicercaDettaglio</param>
        /// <returns>ClsRicercaDettaglio</returns>
        private static ClsRicercaDettaglio GetDB(DB.RicercaDettaglio db)
        {
            string NomeMetodo = "GetDB";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Builds a fresh object from the record. A null record makes the first read throw,
                // which is reported and makes the result null.
                ClsRicercaDettaglio cls = new ClsRicercaDettaglio();

                cls.IdProgressivo = db.IdProgressivo;
                cls.IdTestataRicerca = db.IdTestataRicerca;
                cls.Tipo = db.Tipo;
                cls.NomeMetadato = db.NomeMetadato;

                cls.ElencoCategorie = db.ElencoCategorie;
                cls.NomeCampoSistema = db.NomeCampoSistema;

                cls.Operatore = db.Operatore;
                cls.ValoreRicerca1 = db.ValoreRicerca1;
                cls.ValoreRicerca2 = db.ValoreRicerca2;
          
                // Loaded lines start as not deleted and selected, so a later Valida(true) runs the
                // value checks on them.
                cls.deleted = false;
                cls.selected = true;

                return cls;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }


        /// <summary>
        /// Valorizza un oggetto di tipo DB a partire da un cls
        /// </summary>
        /// <returns>DB.RicercaDettaglio</returns>
        private DB.RicercaDettaglio ValorizzaRecordByDB()
        {
            string NomeMetodo = "ValorizzaRecordByDB";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {

                // Copies the nine table columns into a new record; the deleted and selected flags
                // stay behind. Insert, Update and Delete all build their record here, so a new
                // column has to be added both here and in GetDB.
                DB.RicercaDettaglio rd = new DB.RicercaDettaglio();

                rd.IdProgressivo = IdProgressivo;
                rd.IdTestataRicerca = IdTestataRicerca;
                rd.Tipo = Tipo;
                rd.NomeMetadato = NomeMetadato;

                rd.ElencoCategorie = ElencoCategorie;
                rd.NomeCampoSistema = NomeCampoSistema;


                rd.Operatore = Operatore;
                rd.ValoreRicerca1 = ValoreRicerca1;
                rd.ValoreRicerca2 = ValoreRicerca2;

                return rd;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, e.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }

        /// <summary>
        /// Metodo per l'inserimento di un record nella tabella
        /// </summary>
        /// <returns>Numero di righe inserite</returns>
        public int Insert()
        {
            string NomeMetodo = "Insert";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // Valida(false) skips the category list and every operator and value check, so a
                // line is refused here only when a metadata or system line lacks its name.
                // Example: Tipo M with an empty NomeMetadato returns -1, while Tipo C with no
                // categories is inserted.
                if (!Valida(false)) return -1;

                DB.RicercaDettaglio RicercaTestata = ValorizzaRecordByDB();
                // Returns the count the record's Insert reports; -1 from this method marks a
                // refused or failed insert.
                return RicercaTestata.Insert();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return -1;
            }
        }

        /// <summary>
        /// Metodo per l'aggiornamento di un record nella tabella
        /// </summary>
        /// <returns>Numero di righe aggiornate, -1 in caso di errore</returns>
        public int Update()
        {

            string NomeMetodo = "Update";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                if (!Valida(false)) return -1;


                // Same validation as Insert, then a record built from the current property values
                // is updated.
                DB.RicercaDettaglio RicercaTestata = ValorizzaRecordByDB();
                return RicercaTestata.Update();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return -1;
            }
        }

        /// <summary>
        /// Metodo per la cancellazione di un record nella tabella
        /// </summary>
        /// <returns>Numero di righe cancellate, -1 in caso di errore</returns>
        public int Delete()
        {

            string NomeMetodo = "Delete";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // Deletion skips Valida, so a line that would fail validation can still be
                // removed.
                DB.RicercaDettaglio RicercaTestata = ValorizzaRecordByDB();
                return RicercaTestata.Delete();

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return -1;
            }
        }

        public Boolean Valida(Boolean bElaborazione)
        {

            string NomeMetodo = "Valida";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // With bElaborazione false this branch checks nothing. With true, a null, empty or
                // blank category list fails. Example: ElencoCategorie "  " passes IsNullOrEmpty,
                // but Trim leaves an empty string, so the second check rejects it.
                if (Tipo == ClsRicercaDettaglio.TIPO_FILTRO_CATEGORIA)
                {
                    if (bElaborazione)
                    {
                        if (string.IsNullOrEmpty(ElencoCategorie))
                        {
                            ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Attenzione si è scelto un filtro di tipo categoria ma non si sono valorizzate le categorie.", ClsStrutture.enumTipoErrore.ERRORE);
                            return false;
                        }

                        if (ElencoCategorie.Trim() == string.Empty)
                        {
                            ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Attenzione si è scelto un filtro di tipo categoria ma non si sono valorizzate le categorie.", ClsStrutture.enumTipoErrore.ERRORE);
                            return false;
                        }
                    }
                }

                // Metadata and system lines need their name in either mode. Whether the value
                // checks run then depends on bElaborazione, inside VerificaFiltroValori.
                if (Tipo == ClsRicercaDettaglio.TIPO_FILTRO_METADATO)
                {
                    if (string.IsNullOrEmpty(NomeMetadato))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Attenzione si è scelto un filtro di tipo metadato  ma non si è selezionato il metadato.", ClsStrutture.enumTipoErrore.ERRORE);
                        return false;
                    }

                    if (!VerificaFiltroValori(bElaborazione)) return false;
                }
                if (Tipo == ClsRicercaDettaglio.TIPO_FILTRO_SISTEMA)
                {
                    if (string.IsNullOrEmpty(NomeCampoSistema))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Attenzione si è scelto un filtro di tipo campo sistema  ma non si è selezionato il campo di sistema.", ClsStrutture.enumTipoErrore.ERRORE);
                        return false;
                    }

                    if (!VerificaFiltroValori(bElaborazione)) return false;
                }


                // Also reached when Tipo matches no constant, so a line of unknown type is
                // accepted.
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }

        }

        private bool VerificaFiltroValori(bool bElaborazione)
        {

            string NomeMetodo = "VerificaFiltroValori";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // With bElaborazione false, or selected false, nothing is checked and the result
                // is true. Only selected lines get the operator and value checks.
                if (bElaborazione)
                {
                    if (selected)
                    {
                        // Filled from the metadata definition or from the system field's type. An
                        // empty value makes CoerenzaValoriTipo accept any text.
                        string TipoDato="";

                        if (Tipo == ClsRicercaDettaglio.TIPO_FILTRO_METADATO)
                        {
                            // A metadata name that matches no stored metadata fails here, before
                            // the operator is looked at.
                            DB.Metadato Metadato = DB.Metadato.GetByPk(NomeMetadato);
                            if (Metadato == null)
                            {
                                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Attenzione si è scelto un filtro di tipo metadato  ma il metadato non è esistene.", ClsStrutture.enumTipoErrore.ERRORE);
                                return false;
                            }
                            TipoDato = Metadato.Tipo;
                        }
                        if (Tipo == ClsRicercaDettaglio.TIPO_FILTRO_SISTEMA)
                        {
                            TipoDato = Utility.Tipo.GetTipoCampoSistema(NomeCampoSistema);
                        }



                        // Every operator needs a non-blank operator text and a non-empty first
                        // value, and the first value is then checked against the data type.
                        if (string.IsNullOrEmpty(Operatore.Trim()))
                        {
                            ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Attenzione si è scelto un filtro di tipo metadato  ma non si è selezionato l'operatore del filtro.", ClsStrutture.enumTipoErrore.ERRORE);
                            return false;
                        }

                        if (string.IsNullOrEmpty(ValoreRicerca1))
                        {
                            ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Attenzione si è scelto un filtro di tipo metadato  ma non si è valorizzato il valore del filtro.", ClsStrutture.enumTipoErrore.ERRORE);
                            return false;
                        }

                        if (!CoerenzaValoriTipo(TipoDato, ValoreRicerca1)) return false;

                        // Only the "da" operator uses a second value, which gets the same type
                        // check. Example: on an integer field, "da" with values "10" and "x" fails
                        // on the second value. Any other operator ignores ValoreRicerca2.
                        if (Operatore.Trim() == "da")
                        {
                            if (string.IsNullOrEmpty(ValoreRicerca2))
                            {
                                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Attenzione si è scelto un filtro di tipo metadato  ma non si è valorizzato il secondo valore  del filtro.", ClsStrutture.enumTipoErrore.ERRORE);
                                return false;
                            }
                            if (!CoerenzaValoriTipo(TipoDato, ValoreRicerca2)) return false;
                        }
                    }
                }
                return true;

            }

            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
        }


        private bool CoerenzaValoriTipo(string TipoDato, string valore)
        {

            string NomeMetodo = "CoerenzaValoriTipo";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {

                // An empty type or the alphanumeric type accepts any value. Date, integer and
                // decimal values must parse, and a type matching none of these also passes.
                // Example: an integer field takes "12" but rejects "12.5". Date and decimal
                // parsing follow the current culture, so the accepted decimal separator depends on
                // it.
                if (TipoDato != string.Empty)
                {
                    if (TipoDato != Utility.Tipo.GetAlfanumerico())
                    {
                        if (TipoDato == Utility.Tipo.GetData())
                        {
                            DateTime Data;
                            if (!DateTime.TryParse(valore, out Data))
                            {
                                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Attenzione si è scelto un filtro di tipo data ma non si è valorizzato il  valore  del filtro in modo non corretto.", ClsStrutture.enumTipoErrore.ERRORE);
                                return false;
                            }
                        }
                        if (TipoDato == Utility.Tipo.GetIntero())
                        {
                            int n;
                            if (!int.TryParse(valore, out n))
                            {
                                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Attenzione si è scelto un filtro di tipo intero ma non si è valorizzato il  valore  del filtro in modo non corretto.", ClsStrutture.enumTipoErrore.ERRORE);
                                return false;
                            }
                        }
                        if (TipoDato == Utility.Tipo.GetVirgolaMobile())
                        {
                            decimal num;
                            if (!decimal.TryParse(valore, out num))
                            {
                                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Attenzione si è scelto un filtro di tipo decimal ma non si è valorizzato il  valore  del filtro in modo non corretto.", ClsStrutture.enumTipoErrore.ERRORE);
                                return false;
                            }
                        }
                    }
                }


                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
        }

        /// <summary>
        /// Restituisce la collezione degli elementi in base alla testata della ricerca
        /// </summary>
        /// <returns>Classe di tipo ClsRicercaDettaglio_Collection</returns>
        public static ClsRicercaDettaglio_Collection GetByTestata(int IdTestataRicerca)
        {
            string NomeMetodo = "GetAllCollection";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Only lines of the given header are read. Each record goes through GetDB, so a
                // record that fails to map adds a null entry instead of stopping the loop.
                DB.RicercaDettaglio_Collection lista = DB.RicercaDettaglio.GetByIdTestataRicerca(IdTestataRicerca);
                ClsRicercaDettaglio_Collection listaCls = new ClsRicercaDettaglio_Collection();

                if (lista != null)
                {
                    foreach (DB.RicercaDettaglio item in lista)
                    {
                        listaCls.Add(GetDB(item));
                    }
                }

                // An empty collection means the header has no lines; null from the catch means the
                // read failed and was reported.
                return listaCls;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }


        }


    }

    /// <summary>
    /// Classe di tipo Collection per gestire la tabella RicercaDettaglio
    /// </summary>
    [System.Serializable]
    public class ClsRicercaDettaglio_Collection : System.Collections.Generic.List<ClsRicercaDettaglio>
    {
        /// <summary>
        /// Independent of Count and not set by GetByTestata, so it stays 0 unless a caller assigns
        /// it.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;


        public ClsRicercaDettaglio_Collection()
        {

        }

        #region metodi

        /// <summary>
        /// Totale righe  solo per uso paginazione
        /// </summary>
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
        #endregion
    }




}
