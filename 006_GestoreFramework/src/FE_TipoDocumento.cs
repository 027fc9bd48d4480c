/*
 * Maps CodGestionale values to CodFE values, loading each pair from the DB layer by CodGestionale.
 * ClsFE_TipoDocumento also carries a category number, nullable field numbers and an
 * idCartellaDocEasy string, and writes itself back through ValorizzaRecord and Update.
 * ClsFE_CondizioniPagamento holds only the two codes and offers a lookup but no public write
 * method. Lookups turn both a missing row and an exception into null, logging only the exception.
 * Each class has a List-based collection that also carries a separate paging total.
 */
using System;
using System.Collections.Generic;
using DB;
using GestoreMessaggi;

namespace GestoreFramework
{
    public class ClsFE_TipoDocumento : Cls_Base
    {
        #region PrivateMembers
        private const string NomeClasse = "ClsFE_TipoDocumento";
        private string _CodGestionale;

        private string _CodFE;

        /// <summary>
        /// Defaults to 0. On load it is read through .Value, so a null category in the row makes
        /// loading throw.
        /// </summary>
        private int _CodiceCategoria = 0;

        public string CodGestionale
        {
            get { return _CodGestionale; }
            set { _CodGestionale = value; }
        }
        public string CodFE
        {
            get { return _CodFE; }
            set { _CodFE = value; }
        }
        public int CodiceCategoria
        {
            get { return _CodiceCategoria; }
            set { _CodiceCategoria = value; }
        }
        /// <summary>
        /// Nullable field numbers: a null stays null both on load and on save, unlike
        /// CodiceCategoria.
        /// </summary>
        private int? _NumCampoDocData;
        private int? _NumCampoDocNum;
        private int? _NumCampoDocTipo;
        private int? _NumCampoDocCliente;
        private int? _NumCampoDocClienteRagioneSociale;
        private int? _NumCampoDocSerie;
        /// <summary>
        /// A new object starts with an empty string, but loading copies the DB value as-is, which
        /// may be null.
        /// </summary>
        private string _idCartellaDocEasy = "";
        public int? NumCampoDocData
        {
            get { return _NumCampoDocData; }
            set { _NumCampoDocData = value; }
        }
        public int? NumCampoDocNum
        {
            get { return _NumCampoDocNum; }
            set { _NumCampoDocNum = value; }
        }
        public int? NumCampoDocTipo
        {
            get { return _NumCampoDocTipo; }
            set { _NumCampoDocTipo = value; }
        }
        public int? NumCampoDocCliente
        {
            get { return _NumCampoDocCliente; }
            set { _NumCampoDocCliente = value; }
        }
        public int? NumCampoDocClienteRagioneSociale
        {
            get { return _NumCampoDocClienteRagioneSociale; }
            set { _NumCampoDocClienteRagioneSociale = value; }
        }
        public int? NumCampoDocSerie
        {
            get { return _NumCampoDocSerie; }
            set { _NumCampoDocSerie = value; }
        }
        public string idCartellaDocEasy
        {
            get { return _idCartellaDocEasy; }
            set { _idCartellaDocEasy = value; }
        }

        #endregion
        #region Costruttori
        public ClsFE_TipoDocumento()
            : base()
        {
        }

        public ClsFE_TipoDocumento(object senderPerGestore)
            : base(senderPerGestore)
        {

        }
        #endregion
        #region Metodi Statici
        /// <summary>
        /// Builds the object with the parameterless constructor, so it gets no sender.
        /// param.CodiceCategoria.Value throws when the column is null, and the catch in
        /// GetByCodGestionale then returns null.
        /// </summary>
        private static ClsFE_TipoDocumento GetFE_TipoDocumentoByDb(DB.FE_TipoDocumento param)
        {
            ClsFE_TipoDocumento result = new ClsFE_TipoDocumento()
            {
                CodFE = param.CodFE,
                CodGestionale = param.CodGestionale,
                CodiceCategoria = param.CodiceCategoria.Value,
                NumCampoDocData = param.NumCampoDocData,
                NumCampoDocNum = param.NumCampoDocNum,
                NumCampoDocTipo = param.NumCampoDocTipo,
                NumCampoDocCliente = param.NumCampoDocCliente,
                NumCampoDocClienteRagioneSociale = param.NumCampoDocClienteRagioneSociale,
                NumCampoDocSerie = param.NumCampoDocSerie,
                idCartellaDocEasy = param.idCartellaDocEasy
            };
            return result;
        }
        /// <summary>
        /// Copies every property into a new DB row. CodiceCategoria goes back as a plain int, so a
        /// category left at 0 is written as 0, never as null.
        /// </summary>
        private DB.FE_TipoDocumento ValorizzaRecord()
        {
            DB.FE_TipoDocumento result = new FE_TipoDocumento()
            {
                CodFE = CodFE,
                CodGestionale = CodGestionale,
                CodiceCategoria = CodiceCategoria,
                NumCampoDocData = NumCampoDocData,
                NumCampoDocNum = NumCampoDocNum,
                NumCampoDocTipo = NumCampoDocTipo,
                NumCampoDocCliente = NumCampoDocCliente,
                NumCampoDocClienteRagioneSociale = NumCampoDocClienteRagioneSociale,
                NumCampoDocSerie = NumCampoDocSerie,
                idCartellaDocEasy = idCartellaDocEasy
            };
            return result;
        }

        public static ClsFE_TipoDocumento GetByCodGestionale(string param)
        {
            string NomeMetodo = "GetByCodGestionale";
            string nomeF = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // Returns null both when no row matches and after an exception. The exception is
                // logged with a null sender, since no instance exists in this static method.
                DB.FE_TipoDocumento k = DB.FE_TipoDocumento.GetByCodGestionale(param);
                if (null != k)
                    return ClsFE_TipoDocumento.GetFE_TipoDocumentoByDb(k);
                else
                    return null;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(null, nomeF, e.ToString());
                return null;
            }
        }
        #endregion
        #region PublicMethods

        /// <summary>
        /// Any result other than -1 from the DB layer, 0 included, is reported as true.
        /// ClsASFDParametri, by contrast, needs a positive count. An exception is logged and gives
        /// false.
        /// </summary>
        public bool Update()
        {
            string NomeMetodo = "Update";
            string nomeF = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                DB.FE_TipoDocumento k = this.ValorizzaRecord();
                int result = k.Update();
                if (result == -1)
                    return false;
                else
                    return true;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeF, e.ToString());
                return false;
            }

        }
        #endregion

    }
    /// <summary>
    /// The total is stored alongside the items and is never derived from Count. It starts at 0, and
    /// a page of 20 items can carry a total of 135 set by the caller.
    /// </summary>
    [Serializable()]
    public class ClsFE_TipoDocumento_Collection : List<ClsFE_TipoDocumento>
    {
        /// <summary>
        /// Holds the row total for paging; nothing in this class updates it when items are added or
        /// removed.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;
        public ClsFE_TipoDocumento_Collection()
            : base()
        { }
        public int TotaleRighePerPaginazione
        {
            get
            {
                return _totaleRighePerPaginazione;
            }
            set
            {
                _totaleRighePerPaginazione = value;
            }
        }
    }


    /// <summary>
    /// Follows the same pattern as ClsFE_TipoDocumento, limited to the CodGestionale and CodFE
    /// pair.
    /// </summary>
    public class ClsFE_CondizioniPagamento : Cls_Base
    {
        #region PrivateMembers
        private const string NomeClasse = "ClsFE_CondizioniPagamento";
        private string _CodGestionale;

        private string _CodFE;

        public string CodGestionale
        {
            get { return _CodGestionale; }
            set { _CodGestionale = value; }
        }
        public string CodFE
        {
            get { return _CodFE; }
            set { _CodFE = value; }
        }

        #endregion
        #region Costruttori
        public ClsFE_CondizioniPagamento()
            : base()
        {
        }

        public ClsFE_CondizioniPagamento(object senderPerGestore)
            : base(senderPerGestore)
        {

        }
        #endregion
        #region Metodi Statici
        /// <summary>
        /// Copies only the two codes into an object built without a sender.
        /// </summary>
        private static ClsFE_CondizioniPagamento GetFE_CondizioniPagamentoByDb(DB.FE_CondizioniPagamento param)
        {
            ClsFE_CondizioniPagamento result = new ClsFE_CondizioniPagamento()
            {
                CodFE = param.CodFE,
                CodGestionale = param.CodGestionale,
            };
            return result;
        }
        private DB.FE_CondizioniPagamento ValorizzaRecord()
        {
            DB.FE_CondizioniPagamento result = new FE_CondizioniPagamento()
            {
                CodFE = CodFE,
                CodGestionale = CodGestionale,
            };
            return result;
        }
        /// <summary>
        /// Returns a null pair both for an unknown code and after an exception; only the exception
        /// is logged, with a null sender.
        /// </summary>
        public static ClsFE_CondizioniPagamento GetByCodGestionale(string param)
        {
            string NomeMetodo = "GetByCodGestionale";
            string nomeF = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                DB.FE_CondizioniPagamento k = DB.FE_CondizioniPagamento.GetByCodGestionale(param);
                if (null != k)
                    return ClsFE_CondizioniPagamento.GetFE_CondizioniPagamentoByDb(k);
                else
                    return null;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(null, nomeF, e.ToString());
                return null;
            }
        }
        #endregion
    }
    /// <summary>
    /// Like the document-type collection, keeps a paging total that is independent of the number of
    /// items held.
    /// </summary>
    [Serializable()]
    public class ClsFE_CondizioniPagamento_Collection : List<ClsFE_CondizioniPagamento>
    {
        private int _totaleRighePerPaginazione = 0;
        public ClsFE_CondizioniPagamento_Collection()
            : base()
        { }
        public int TotaleRighePerPaginazione
        {
            get
            {
                return _totaleRighePerPaginazione;
            }
            set
            {
                _totaleRighePerPaginazione = value;
            }
        }
    }
}
