using System;
using System.Collections.Generic;


namespace GestoreFramework
{
    /// <summary>
    /// Summary description for clsDiff_log
    /// </summary>
    public class clsDiff_log : GestoreFramework.Cls_Base
    {
        private const string NomeClasse = "clsDiff_log";

        private int _id_Elab = new int();
        private int _nRiga = new int();
        private DateTime _dataElab = new DateTime();
        private string _tipoElab;
        private string _utente;
        private string _esito;
        private string _note;
        private int _codCategoria = new int();
        private string _DittaBusiness;

        private bool _IsNew;


        /// <summary>
        /// This sender is shared by all static calls and is the one passed to error reporting from
        /// the static loaders. Whatever was last assigned applies everywhere.
        /// </summary>
        public static object senderStatico;

        [Serializable]
        public class clsDiff_log_Collection : List<clsDiff_log>
        {
            /// <summary>
            /// None of the loaders in this class set the paging total, so it stays 0 on the
            /// collections they return.
            /// </summary>
            private int _totaleRighePerPaginazione = 0;
            public clsDiff_log_Collection() : base() { }

            public int TotaleRighePerPaginazione
            {
                get { return _totaleRighePerPaginazione; }
                set { _totaleRighePerPaginazione = value; }
            }
        }


        public clsDiff_log()
        {

        }

        public clsDiff_log(object sender) : base(sender)
        {

        }

        public int Id_Elab
        {
            get { return _id_Elab; }
            set { if (_id_Elab != value) { _id_Elab = value; } }
        }

        public int NRiga
        {
            get { return _nRiga; }
            set { if (_nRiga != value) { _nRiga = value; } }
        }

        public DateTime DataElab
        {
            get { return _dataElab; }
            set { if (_dataElab != value) { _dataElab = value; } }
        }

        public string TipoElab
        {
            get { return _tipoElab; }
            set { if (_tipoElab != value) { _tipoElab = value; } }
        }

        public string Utente
        {
            get { return _utente; }
            set { if (_utente != value) { _utente = value; } }
        }

        public string Esito
        {
            get { return _esito; }
            set { if (_esito != value) { _esito = value; } }
        }

        public string Note
        {
            get { return _note; }
            set { if (_note != value) { _note = value; } }
        }

        public int CodCategoria
        {
            get { return _codCategoria; }
            set { if (_codCategoria != value) { _codCategoria = value; } }
        }

        public string DittaBusiness
        {
            get { return _DittaBusiness; }
            set { if (_DittaBusiness != value) { _DittaBusiness = value; } }
        }

        /// <summary>
        /// Saves one run row from the current fields.
        /// </summary>
        public bool salva()
        {
            try
            {
                string NomeMetodo = "SetUtente";
                string nFunzione = GestoreFramework.Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

                //Istanzio il recordset
                DB.DIFF_log oDBDIFF = new DB.DIFF_log();

                oDBDIFF.CodCategoria = _codCategoria;
                oDBDIFF.DataElab = _dataElab;
                oDBDIFF.DittaBusiness = _DittaBusiness;
                oDBDIFF.Esito = _esito;
                oDBDIFF.Note = _note;
                oDBDIFF.Utente = _utente;
                oDBDIFF.Id_Elab = _id_Elab;
                oDBDIFF.NRiga = _nRiga;
                oDBDIFF.TipoElab = _tipoElab;

                Int32 Result = oDBDIFF.Insert();

                // Any positive count from Insert counts as saved. Zero or a negative value gives
                // false.
                return Result > 0;
            }
            catch (Exception)
            {
                // Every exception is turned into false and nothing is reported, so the caller
                // cannot tell a failed insert from an error.
                return false;
            }
        }

        /// <summary>
        /// Recupera in log una determinata elaborazione
        /// </summary>
        public static clsDiff_log_Collection GetByPk(string AziendaBusiness, Int32 idLog)
        {
            string NomeMetodo = "GetByPk";
            string nFunzione = GestoreFramework.Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                DB.DIFF_log_Collection LstDB;//Istanzio la lista del db
                // The DB method takes the id first and the company second, the reverse of this
                // method's parameters.
                LstDB = DB.DIFF_log.GetByPk(idLog, AziendaBusiness);//Carico la lista dal db

                // Each DB row becomes one entry in the list, so an id with several rows yields
                // several entries, one per row number.
                clsDiff_log_Collection result = new clsDiff_log_Collection();//Lista di appoggio
                
                // A null list from the DB is treated as no rows, so the caller gets an empty
                // collection rather than null.
                if(LstDB != null)//Se in DB trovai
                {
                    foreach (DB.DIFF_log Items in LstDB)//Faccio un ciclo dei record da passare al dB
                    {
                        clsDiff_log lst = new clsDiff_log();//Creo il log
                        lst.DittaBusiness = Items.DittaBusiness;//Setto la ditta
                        lst.CodCategoria = Items.CodCategoria;//Metto la categoria
                        lst.DataElab = Items.DataElab;//Setto la data di elaborazione
                        lst.Esito = Items.Esito;//Setto l'esito
                        lst.Id_Elab = Items.Id_Elab;//Setto l'id di elab
                        lst.Note = Items.Note;//Setto le note
                        lst.NRiga = Items.NRiga;//Setto il num di riga
                        lst.TipoElab = Items.TipoElab;//Setto il tipo di elaborazione
                        lst.Utente = Items.Utente;//Setto l'utente

                        result.Add(lst);//Aggiungo il log alla lista di appoggio
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nFunzione, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.Normale);
                // Null here means the read failed and the error was reported. An empty collection
                // means no rows were found, so callers must tell the two apart.
                return null;

            }

        }

        /// <summary>
        /// Recupera in log una determinata elaborazione
        /// </summary>
        public static clsDiff_log_Collection GetByPkEsito(string AziendaBusiness, Int32 idLog, string Esito)
        {
            string NomeMetodo = "GetByPkEsito";
            string nFunzione = GestoreFramework.Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                DB.DIFF_log_Collection LstDB;//Istanzio la lista del db
                // The DB call takes id, company, then outcome, in a different order from this
                // method's parameters.
                LstDB = DB.DIFF_log.GetByEsito(idLog, AziendaBusiness,Esito);//Carico la lista dal db

                clsDiff_log_Collection result = new clsDiff_log_Collection();//Lista di appoggio

                if (LstDB != null)//Se in DB trovai
                {
                    foreach (DB.DIFF_log Items in LstDB)//Faccio un ciclo dei record da passare al dB
                    {
                        clsDiff_log lst = new clsDiff_log();//Creo il log
                        lst.DittaBusiness = Items.DittaBusiness;//Setto la ditta
                        lst.CodCategoria = Items.CodCategoria;//Metto la categoria
                        lst.DataElab = Items.DataElab;//Setto la data di elaborazione
                        lst.Esito = Items.Esito;//Setto l'esito
                        lst.Id_Elab = Items.Id_Elab;//Setto l'id di elab
                        lst.Note = Items.Note;//Setto le note
                        lst.NRiga = Items.NRiga;//Setto il num di riga
                        lst.TipoElab = Items.TipoElab;//Setto il tipo di elaborazione
                        lst.Utente = Items.Utente;//Setto l'utente

                        result.Add(lst);//Aggiungo il log alla lista di appoggio
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nFunzione, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.Normale);
                // Null signals an error that has already been reported, unlike the empty
                // collection returned when there are no rows.
                return null;

            }

        }

        /// <summary>
        /// Recupera in log tutte le date di elaborazioni senza ripetizione
        /// </summary>
        public static clsDiff_log_Collection GetByDataElabDistinct(string AziendaBusiness)
        {
            string NomeMetodo = "GetByDataElabDistinct";
            string nFunzione = GestoreFramework.Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                //Carico tutto dal db 
                DB.DIFF_log_Collection LstDB = DB.DIFF_log.GetByDataElabDistinct(AziendaBusiness);
                
                //Creo la collection di appoggio
                clsDiff_log_Collection result = new clsDiff_log_Collection();

                //se non vi sono righe rendo vuota la collection e concludo
                if (LstDB == null) { return result; }

                foreach (DB.DIFF_log Items in LstDB)//Faccio un ciclo dei record da passare al dB
                {
                    // Only the company, date and id are copied here. Category, outcome, user, type
                    // and row number keep their defaults.
                    clsDiff_log lst = new clsDiff_log();//Creo il log
                    lst.DittaBusiness = Items.DittaBusiness;//Setto la ditta
                    lst.DataElab = Items.DataElab;//Setto la data di elaborazione
                    lst.Id_Elab = Items.Id_Elab;//Setto l'id di elab
                    // Note is reused as a display label for picking a run: the id is padded to
                    // four digits and followed by the date as dd/MM/yyyy, so id 42 becomes "0042 |
                    // " plus the date. Ids of five or more digits are printed in full.
                    lst.Note = Items.Id_Elab.ToString("0000") + " | " + Items.DataElab.ToString("dd/MM/yyyy");
                    result.Add(lst);//Aggiungo il log alla lista di appoggio
                }
                
                return result;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nFunzione, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.Normale);
                // Null signals an error that has already been reported, unlike the empty
                // collection returned when there are no rows.
                return null;

            }

        }
    }

    /// <summary>
    /// A plain start/end pair. Neither setter checks that the start comes before the end.
    /// </summary>
    public class ProgressivoData
    {
        private DateTime _dataInizio, _dataFine;

        public DateTime DataInizio
        {
            get => _dataInizio;
            set => _dataInizio = value;

        }
        
        public DateTime DataFine
        {
            get => _dataFine;
            set => _dataFine = value;

        }
    }

}
