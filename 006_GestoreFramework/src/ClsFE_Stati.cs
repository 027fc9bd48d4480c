/*
 * Business object for one FE_Stati entry, made of a code, a description, an ordering value and the
 * IsSdi, IsPa, CodiceSdi and CodicePA strings. The static methods read from the DB layer and copy
 * each DB.FE_Stati into an instance through ValorizzaClasseByDB, while ValorizzaRecord builds the
 * opposite mapping. Lookups return null both when nothing is found and after a reported exception.
 * The list methods return an empty collection when the DB layer returns null, but return null
 * after an exception.
 */
using System;
using System.Collections.Generic;
using Utility;
using DB;
using GestioneMessaggi = GestoreMessaggi.ClsGestioneMessaggi;

namespace GestoreFramework
{
    public class ClsFE_Stati : Cls_Base
    {
        #region Membri

        /// <summary>
        /// Class name handed to GetChiamante, so error reports name this class and the failing
        /// method.
        /// </summary>
        private const string NomeClasse = "ClsFE_Stati";

        private string _codice,
                       _descr;

        private int? _order;

        /// <summary>
        /// IsSdi and IsPa are kept as strings exactly as the DB layer stores them; no conversion to
        /// bool is made anywhere in this class.
        /// </summary>
        private string _IsSdi;

        private string _IsPa;

        private string _CodiceSdi;

        private string _CodicePA;
        #endregion

        #region Spazio Get e Set
        /// <summary>
        /// Codice stato
        /// </summary>
        public string codice
        {
            get { return (_codice); }
            set { _codice = value; }
        }

        /// <summary>
        /// Descrizione stato
        /// </summary>
        public string descr
        {
            get { return (_descr); }
            set { _descr = value; }

        }

        /// <summary>
        /// Ordinamento
        /// </summary>
        public int? order
        {
            get { return (_order); }
            set { _order = value; }

        }

        /// <summary>
        /// SDI anche 
        /// </summary>
        public string IsSdi
        {
            get { return (_IsSdi); }
            set { _IsSdi = value; }
        }

        /// <summary>
        /// PA anche
        /// </summary>
        public string IsPa
        {
            get { return (_IsPa); }
            set { _IsPa = value; }
        }

        /// <summary>
        /// Codice Rientro SDI
        /// </summary>
        public string CodiceSdi
        {
            get { return (_CodiceSdi); }
            set { _CodiceSdi = value; }
        }
        /// <summary>
        /// Codice Rientro PA
        /// </summary>
        public string CodicePA
        {
            get { return (_CodicePA); }
            set { _CodicePA = value; }
        }

        #endregion

        #region Spazio Costruttori

        public ClsFE_Stati()
            : base()
        {
        }

        public ClsFE_Stati(Object senderPerGestore)
            : base(senderPerGestore)
        {
        }

        #endregion

        #region Metodi privati

        /// <summary>
        /// Copies all seven properties into a new DB.FE_Stati field for field, with no conversion
        /// or checks on null.
        /// </summary>
        private DB.FE_Stati ValorizzaRecord()
        {
            return new DB.FE_Stati
                {
                     codice = this.codice
                   , descr = this.descr
                   , order =  this.order
                   , IsSdi =  this.IsSdi
                   , IsPa = this.IsPa
                   , CodicePA = this.CodicePA
                   , CodiceSdi = this.CodiceSdi

                };
        }

        /// <summary>
        /// Builds an instance from a DB row with the parameterless constructor, so the result
        /// carries no sender. The same seven values are copied.
        /// </summary>
        private static ClsFE_Stati ValorizzaClasseByDB(FE_Stati objDb)
	    {
            return new ClsFE_Stati
            {
                      codice = objDb.codice
                    , descr = objDb.descr
                    , order = objDb.order
                    , IsSdi = objDb.IsSdi
                    , IsPa = objDb.IsPa
                    , CodicePA = objDb.CodicePA
                    , CodiceSdi = objDb.CodiceSdi
            };
	    }
        #endregion

        #region Metodi statici

        /// <summary>
        /// Returns the description for a code, or the empty string when GetByPk returns null.
        /// Because GetByPk also returns null after a reported error, callers cannot tell a missing
        /// code from a failure.
        /// </summary>
        public static string GetDescrizioneStato(string codice)
        {
            ClsFE_Stati ts = ClsFE_Stati.GetByPk(codice);
            if (ts != null)
                return ts.descr;
            else
                return "";
        }

        /// <summary>
        /// Metodo statico per la selezione da chiave primaria
        /// </summary>
        /// <param name="codice"></param>
        /// <returns></returns>
        public static ClsFE_Stati GetByPk(string codice)
        {
            string nomeFunzione = "GetByPk";
            string funzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.FE_Stati objDB = DB.FE_Stati.GetByPk(codice);

                // A null DB result means no row: the method returns null without reporting
                // anything.
                if (objDB != null)
                {
                    return ValorizzaClasseByDB(objDB);
                }
                return null;
            }
            catch (Exception ex)
            {
                // The method is static, so the error is reported with a null sender. The caller
                // gets null, just as for a missing code.
                GestioneMessaggi.GeneraErrore(null, funzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BUSINESSEXCEPTION);
                return null;
            }
        }

        /// <summary>
        /// Ritorna l'elenco di tutti gli stati o un elenco vuoto.
        /// </summary>
        /// <returns></returns>
        public static ClsFE_Stati_Collection GetAllCollection()
        {
            string nomeFunzione = "GetAllCollection";
            string funzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.FE_Stati_Collection objDB = DB.FE_Stati.GetAllCollection();

                ClsFE_Stati_Collection objColl = new ClsFE_Stati_Collection();

                // A null DB result yields an empty collection, while an exception yields null, so
                // callers must handle both.
                if (objDB != null)
                {
                    foreach (FE_Stati item in objDB)
                    {
                        objColl.Add(ValorizzaClasseByDB(item));
                    }
                }
                return objColl;
            }
            catch (Exception ex)
            {
                GestioneMessaggi.GeneraErrore(null, funzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BUSINESSEXCEPTION);
                return null;
            }
        }

        /// <summary>
        /// Talbella CollectionPa ritorna gli stati che possono essere processati tramite PA
        /// </summary>
        /// <returns></returns>
        public static ClsFE_Stati_Collection GetAllCollectionPa()
        {
            // Errors here are reported under the function name GetAllCollection. Otherwise this
            // mirrors GetAllCollection, but it reads only what GetCollectionIsPA returns.
            string nomeFunzione = "GetAllCollection";
            string funzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.FE_Stati_Collection objDB = DB.FE_Stati.GetCollectionIsPA();

                ClsFE_Stati_Collection objColl = new ClsFE_Stati_Collection();

                if (objDB != null)
                {
                    foreach (FE_Stati item in objDB)
                    {
                        objColl.Add(ValorizzaClasseByDB(item));
                    }
                }
                return objColl;
            }
            catch (Exception ex)
            {
                GestioneMessaggi.GeneraErrore(null, funzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BUSINESSEXCEPTION);
                return null;
            }
        }

        /// <summary>
        /// Talbella CollectionSDI ritorna gli stati che possono essere processati tramite SDI
        /// </summary>
        /// <returns></returns>
        public static ClsFE_Stati_Collection GetAllCollectionSDI()
        {
            // Also reports errors under the name GetAllCollection, and mirrors it using
            // GetCollectionIsSDI as the source.
            string nomeFunzione = "GetAllCollection";
            string funzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.FE_Stati_Collection objDB = DB.FE_Stati.GetCollectionIsSDI();

                ClsFE_Stati_Collection objColl = new ClsFE_Stati_Collection();

                if (objDB != null)
                {
                    foreach (FE_Stati item in objDB)
                    {
                        objColl.Add(ValorizzaClasseByDB(item));
                    }
                }
                return objColl;
            }
            catch (Exception ex)
            {
                GestioneMessaggi.GeneraErrore(null, funzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BUSINESSEXCEPTION);
                return null;
            }
        }
        #endregion
    }

    /// <summary>
    /// List of states. TotaleRighePerPaginazione is a paging total kept apart from Count and stays
    /// 0 unless assigned.
    /// </summary>
    [Serializable]
    public class ClsFE_Stati_Collection : List<ClsFE_Stati>
    {
        private int _totaleRighePerPaginazione = 0;
        public ClsFE_Stati_Collection()
        { }
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
}
