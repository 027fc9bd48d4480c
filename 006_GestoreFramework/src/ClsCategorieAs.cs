/*
 * Wraps the DB layer's AS_Categorie record, which carries CodCategoria, CodTipoDocumento and
 * CodClasseRaggruppamento, as a framework object. The static readers query AS_Categorie in several
 * ways and convert each row with GetDB, which also sets IsNew to false. Insert, Update and Delete
 * rebuild a DB record from the properties through ValorizzaRecordByDB and run the operation on it.
 * Every method catches any exception, reports it to ClsGestioneMessaggi as FATALE with the
 * exception text, and returns null or 0 instead of rethrowing.
 */
using DB;
using GestoreMessaggi;
using static Utility.ClsStrutture;

namespace GestoreFramework
{
    public class ClsCategorieAs : Cls_Base
    {
        #region Fileds

        /// <summary>
        /// Passed to GetChiamante together with each method's name to label the error reports.
        /// </summary>
        const string NomeClasse = "ClsCategorieAs";
        /// <summary>
        /// The static readers hand this sender to the error handler, while the instance methods use
        /// senderPerGestore. One value is shared by every caller.
        /// </summary>
        public static object senderStatico;

        /// <summary>
        /// GetByCodCategoria searches by CodCategoria alone. All three values are copied to and
        /// from the DB record as they are, so null stays null for the nullable ones.
        /// </summary>
        private int? _CodCategoria;
        private int? _CodTipoDocumento;
        private string _CodClasseRaggruppamento;

        /// <summary>
        /// GetDB sets this to false for every object it reads from the database. A new instance
        /// also starts as false, because that is the bool default. ValorizzaRecordByDB does not
        /// copy it, so it never reaches the DB record.
        /// </summary>
        private bool _IsNew;

        #endregion

        #region constructor

        public ClsCategorieAs()
            : base()
        {

        }

        public ClsCategorieAs(object sender)
            : base(sender)
        {

        }

        #endregion

        #region Properties

        public int? CodCategoria
        {
            get { return _CodCategoria; }
            set { _CodCategoria = value; }
        }

        public int? CodTipoDocumento
        {
            get { return _CodTipoDocumento; }
            set { _CodTipoDocumento = value; }
        }

        public string CodClasseRaggruppamento
        {
            get { return _CodClasseRaggruppamento; }
            set { _CodClasseRaggruppamento = value; }
        }

        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }



        #endregion

        #region Metodi

        /// <summary>
        /// Restituisce il numero di righe modificate
        /// </summary>

        public int Insert()
        {

            string NomeFunzione = "Insert";
            string FullMethodName = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                // If building the record fails, it comes back as null, so the call on it throws
                // and the catch reports a second error. A result of 0 therefore means either a
                // failure or a statement that changed no rows.
                AS_Categorie t = ValorizzaRecordByDB();

                return t.Insert();
            }
            catch (System.Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, FullMethodName, exc.ToString(), enumTipoErrore.FATALE);
                return 0;
            }


        }
        /// <summary>
        /// Restituisce il numero di righe modificate
        /// </summary>
        public int Update()
        {
            string NomeFunzione = "Update";
            string FullMethodName = GetChiamante(NomeClasse, NomeFunzione);


            try
            {
                // The record is built the same way as for Insert, with all three properties handed
                // to the DB layer's update, and a failure returns 0.
                AS_Categorie t = ValorizzaRecordByDB();
                return t.Update();
            }
            catch (System.Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, FullMethodName, exc.ToString(), enumTipoErrore.FATALE);
                return 0;
            }


        }
        /// <summary>
        /// Restituisce il numero di righe modificate
        /// </summary>
        public int Delete()
        {
            string NomeFunzione = "Delete";
            string FullMethodName = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                // A fresh record carrying the current CodCategoria, CodTipoDocumento and
                // CodClasseRaggruppamento is deleted, and an exception from either step yields 0.
                AS_Categorie t = ValorizzaRecordByDB();
                return t.Delete();
            }
            catch (System.Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, FullMethodName, exc.ToString(), enumTipoErrore.FATALE);
                return 0;
            }



        }

        /// <summary>
        /// This is the reverse of GetDB: it copies the three properties into a new AS_Categorie and
        /// leaves IsNew behind. It returns null if the constructor or a setter throws.
        /// </summary>
        AS_Categorie ValorizzaRecordByDB()
        {

            string NomeFunzione = "ValorizzaRecordByDB";
            string FullMethodName = GetChiamante(NomeClasse, NomeFunzione);


            try
            {
                AS_Categorie t = new AS_Categorie
                {
                    CodCategoria = this.CodCategoria,
                    CodClasseRaggruppamento = this.CodClasseRaggruppamento,
                    CodTipoDocumento = this.CodTipoDocumento


                };

                return t;
            }
            catch (System.Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, FullMethodName, exc.ToString(), enumTipoErrore.FATALE);
                return null;
            }


        }


        #endregion

        #region Read

        /// <summary>
        /// Every category row is converted in enumeration order. If GetDB cannot convert a row,
        /// null is added in its place, so Count matches the DB row count. The DB collection is
        /// enumerated directly, so if it is null the foreach throws and the method returns null.
        /// </summary>
        public static ClsCategorieAs_Collection GetAllCollection()
        {
            string NomeFunzione = "GetAllCollection";
            string FullMethodName = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                AS_Categorie_Collection aSCategorieCollDB = AS_Categorie.GetAllCollection();

                ClsCategorieAs_Collection retColl = new ClsCategorieAs_Collection();

                foreach (var item in aSCategorieCollDB)
                {
                    retColl.Add(GetDB(item));
                }
                return retColl;

            }
            catch (System.Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(ClsCategorieAs.senderStatico, FullMethodName, exc.ToString(), enumTipoErrore.FATALE);
                return null;
            }
        }


        /// <summary>
        /// This overload converts only the rows that GetByCodDocumentoCodiceCampo returns for the
        /// given CodTipoDocumento and CodCampoTipoDocumento. Conversion and failure handling work
        /// the same way as in the parameterless version.
        /// </summary>
        public static ClsCategorieAs_Collection GetAllCollection(int CodTipoDocumento, int CodCampoTipoDocumento)
        {
            string NomeFunzione = "GetAllCollection";
            string FullMethodName = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                AS_Categorie_Collection aSCategorieCollDB = AS_Categorie.GetByCodDocumentoCodiceCampo(CodTipoDocumento, CodCampoTipoDocumento);

                ClsCategorieAs_Collection retColl = new ClsCategorieAs_Collection();

                foreach (var item in aSCategorieCollDB)
                {
                    retColl.Add(GetDB(item));
                }
                return retColl;

            }
            catch (System.Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(ClsCategorieAs.senderStatico, FullMethodName, exc.ToString(), enumTipoErrore.FATALE);
                return null;
            }
        }
        /// <summary>
        /// Legge le Categorie per PK (CodCategoria)
        /// </summary>
        public static ClsCategorieAs GetByCodCategoria(int codicecategoria)
        {
            string NomeFunzione = "GetAllCollection";
            string FullMethodName = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                // A single record is fetched here. When the lookup yields null, for example for a
                // code that has no row, the method returns null without logging. An exception also
                // yields null but is reported as FATALE.
                AS_Categorie aSCategorieCollDB = AS_Categorie.GetByCodCategoria(codicecategoria);

                if (aSCategorieCollDB != null)
                    return GetDB(aSCategorieCollDB);

                return null;
            }
            catch (System.Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(ClsCategorieAs.senderStatico, FullMethodName, exc.ToString(), enumTipoErrore.FATALE);
                return null;
            }
        }

        /// <summary>
        /// Legge categorie per TipoDocumento
        /// </summary>
        public static System.Collections.Generic.List<string> GetCategorieByTipoDocumento(int CodTipoDocumento)
        {
            string NomeFunzione = "GetAllCollection";
            string FullMethodName = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                // The DB layer's list of strings is returned as it is, with no conversion into
                // framework objects. Any exception gives null.
                return AS_Categorie.GetDescrizioneCategorieByTipoDocumento(CodTipoDocumento);
            }
            catch (System.Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(ClsCategorieAs.senderStatico, FullMethodName, exc.ToString(), enumTipoErrore.FATALE);
                return null;
            }
        }

        /// <summary>
        /// Legge le Categorie per CodTipoDocumento
        /// </summary>
       
        public static ClsCategorieAs_Collection GetByCodTipoDocumento(int CodTipoDocumento)
        {
            string NomeFunzione = "GetAllCollection";
            string FullMethodName = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                // This is the only collection reader here that tests the DB collection for null,
                // and it turns a null into an empty collection. A null result from this method
                // therefore always means an exception was reported.
                AS_Categorie_Collection aSCategorieCollDB = AS_Categorie.GetByCodTipoDocumento(CodTipoDocumento);
                ClsCategorieAs_Collection retColl = new ClsCategorieAs_Collection();

                if (aSCategorieCollDB != null)
                {
                    foreach (var item in aSCategorieCollDB)
                    {
                        retColl.Add(GetDB(item));
                    }
                }

                return retColl;
            }
            catch (System.Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(ClsCategorieAs.senderStatico, FullMethodName, exc.ToString(), enumTipoErrore.FATALE);
                return null;
            }
        }

        /// <summary>
        /// Converts the rows that GetCollegateALottiApertiOChiusiByCodDocumento returns for the
        /// given document type. Unlike GetByCodTipoDocumento, it enumerates the DB collection
        /// without a null test, so a null there ends in a reported error and a null result.
        /// </summary>
        public static ClsCategorieAs_Collection GetAllCollectionCollegateALottiApertiOChiusi(int CodTipoDocumento)
        {
            string NomeFunzione = "GetAllCollection";
            string FullMethodName = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                AS_Categorie_Collection aSCategorieCollDB = AS_Categorie.GetCollegateALottiApertiOChiusiByCodDocumento(CodTipoDocumento);

                ClsCategorieAs_Collection retColl = new ClsCategorieAs_Collection();

                foreach (var item in aSCategorieCollDB)
                {
                    retColl.Add(GetDB(item));
                }
                return retColl;

            }
            catch (System.Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(ClsCategorieAs.senderStatico, FullMethodName, exc.ToString(), enumTipoErrore.FATALE);
                return null;
            }
        }




        /// <summary>
        /// Copies the three codes from the DB record and sets IsNew to false. A null record makes
        /// the first member access throw, and the error is reported and null is returned. The
        /// collection readers then add that null as an item.
        /// </summary>
        static ClsCategorieAs GetDB(AS_Categorie cdb)
        {
            string NomeFunzione = "GetDB";
            string FullMethodName = GetChiamante(NomeClasse, NomeFunzione);


            try
            {
                ClsCategorieAs n = new ClsCategorieAs
                {
                  CodCategoria = cdb.CodCategoria,
                  CodClasseRaggruppamento = cdb.CodClasseRaggruppamento,
                  CodTipoDocumento = cdb.CodTipoDocumento,
                  IsNew = false



                };
                return n;
            }

            catch (System.Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(ClsCategorieAs.senderStatico, FullMethodName, exc.ToString(), enumTipoErrore.FATALE);
                return null;
            }
        }



        #endregion

    }

    #region CLASS, CAST and HELPER


    [System.Serializable]
    public class ClsCategorieAs_Collection : System.Collections.Generic.List<ClsCategorieAs>
    {
        /// <summary>
        /// This total is kept separate from Count. It starts at 0, and none of the readers in this
        /// file change it.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }



    #endregion
}
