/*
 * Wraps the DB layer's AS_CampiCategorie record, which carries CodCategoria, CodCampoCategoria and
 * CodCampoTipoDocumento, in a framework object with the same nullable properties. Static readers
 * fetch DB rows and turn each one into a ClsASCampiCategorie through GetDB. Insert, Update and
 * Delete go the other way: each rebuilds a DB record from the current properties through
 * ValorizzaRecordByDB and runs the operation on it. Every reading and writing method except
 * GetCodCampiCategoriaDateValiditaDocumenti catches any exception, reports it to
 * ClsGestioneMessaggi as FATALE with the full exception text, and returns null or 0 instead of
 * rethrowing.
 */
using DB;
using GestoreMessaggi;
using static Utility.ClsStrutture;

namespace GestoreFramework
{
    public class ClsASCampiCategorie : Cls_Base
    {
        #region Fields

        /// <summary>
        /// Passed to GetChiamante together with each method's own name, and the result labels that
        /// method's error reports.
        /// </summary>
        const string NomeClasse = "ClsASCampiCategorie";
        /// <summary>
        /// The static methods hand this sender to the error handler, while the instance methods use
        /// the inherited senderPerGestore. Because it is static, one value is shared by every
        /// instance and caller.
        /// </summary>
        public static object senderStatico;

        /// <summary>
        /// GetByPk looks a row up by these three codes together. All three are copied unchanged
        /// into the DB record built for Insert, Update and Delete, so a null stays null.
        /// </summary>
        private int? _CodCategoria;
        private int? _CodCampoCategoria;
        private int? _CodCampoTipoDocumento;



        #endregion

        #region constructor

        public ClsASCampiCategorie()
            : base()
        {

        }

        public ClsASCampiCategorie(object sender)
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

        public int? CodCampoCategoria
        {
            get { return _CodCampoCategoria; }
            set { _CodCampoCategoria = value; }
        }

        public int? CodCampoTipoDocumento
        {
            get { return _CodCampoTipoDocumento; }
            set { _CodCampoTipoDocumento = value; }
        }




        #endregion


        #region Metodi

        /// <summary>
        /// The three key values are typed as object and are handed to the DB layer untouched. If
        /// the lookup yields null, this method returns null and logs nothing. An exception also
        /// gives null, but it is reported as FATALE, so the two cases can only be told apart in the
        /// log.
        /// </summary>
        public static ClsASCampiCategorie GetByPk(object par_CodCategoria, object par_CodCampoCategoria, object par_CodCampoTipoDocumento)
        {
            string NomeFunzione = "GetByPK";
            string FullMethodName = GetChiamante(NomeClasse, NomeFunzione);



            try
            {
                AS_CampiCategorie categoria = AS_CampiCategorie.GetByPk(par_CodCategoria, par_CodCampoCategoria, par_CodCampoTipoDocumento);
                if (categoria != null)
                {
                    return GetDB(categoria);
                }
                else
                {
                    return null;
                }
            }
            catch (System.Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(ClsASCampiCategorie.senderStatico, FullMethodName, exc.ToString(), enumTipoErrore.FATALE);
                return null;
            }
        }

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
                AS_CampiCategorie t = ValorizzaRecordByDB();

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
                // The record is built the same way as for Insert, and a failure at either step is
                // reported and returns 0.
                AS_CampiCategorie t = ValorizzaRecordByDB();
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
                // A fresh record is built from the current three codes before the delete runs, and
                // any exception yields 0.
                AS_CampiCategorie t = ValorizzaRecordByDB();
                return t.Delete();
            }
            catch (System.Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, FullMethodName, exc.ToString(), enumTipoErrore.FATALE);
                return 0;
            }

        }

        /// <summary>
        /// This is the reverse of GetDB and copies the three codes into a new DB record. Only the
        /// DB type's constructor or its setters can throw here, and in that case the caller gets
        /// null.
        /// </summary>
        AS_CampiCategorie ValorizzaRecordByDB()
        {

            string NomeFunzione = "ValorizzaRecordByDB";
            string FullMethodName = GetChiamante(NomeClasse, NomeFunzione);


            try
            {
                AS_CampiCategorie t = new AS_CampiCategorie
                {
                    CodCampoCategoria = this.CodCampoCategoria,
                    CodCampoTipoDocumento = this.CodCampoTipoDocumento,
                    CodCategoria = this.CodCategoria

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
        /// Every row is converted through GetDB and appended in the order the DB collection
        /// enumerates. If GetDB cannot convert a row, null is added in its place, so Count still
        /// equals the row count. A null DB collection makes the foreach throw, and then the method
        /// returns null.
        /// </summary>
        public static ClsASCampiCategorie_Collection GetAllCollection()
        {
            string NomeFunzione = "GetAllCollection";
            string FullMethodName = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                AS_CampiCategorie_Collection aSCampiCategorieCollDB = AS_CampiCategorie.GetAllCollection();
                ClsASCampiCategorie_Collection retColl = new ClsASCampiCategorie_Collection();
                if (retColl != null)
                {
                    foreach (var item in aSCampiCategorieCollDB)
                    {
                        retColl.Add(GetDB(item));
                    }
                }
                return retColl;
            }
            catch (System.Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(ClsASCampiCategorie.senderStatico, FullMethodName, exc.ToString(), enumTipoErrore.FATALE);
                return null;
            }
        }

        /// <summary>
        /// The conversion is the same as in GetAllCollection, applied only to the rows the DB layer
        /// selects for the given CodCategoria and CodCampoTipoDocumento. These arguments are plain
        /// ints, so unlike GetByPk they can never be null.
        /// </summary>
        public static ClsASCampiCategorie_Collection GetByCodiceCategoriaCodCampoTipoDocumento(int CodCategoria, int CodCampoTipoDocumento)
        {
            string NomeFunzione = "GetAllCollection";
            string FullMethodName = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                AS_CampiCategorie_Collection aSCampiCategorieCollDB = AS_CampiCategorie.GetByCodiceCategoriaCodCampoTipoDocumento(CodCategoria, CodCampoTipoDocumento);
                ClsASCampiCategorie_Collection retColl = new ClsASCampiCategorie_Collection();
                if (retColl != null)
                {
                    foreach (var item in aSCampiCategorieCollDB)
                    {
                        retColl.Add(GetDB(item));
                    }
                }
                return retColl;
            }
            catch (System.Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(ClsASCampiCategorie.senderStatico, FullMethodName, exc.ToString(), enumTipoErrore.FATALE);
                return null;
            }
        }




        /// <summary>
        /// Builds a new object by copying the three codes from the DB record. A null record makes
        /// the first member access throw, and the error is reported and null is returned.
        /// </summary>
        static ClsASCampiCategorie GetDB(AS_CampiCategorie t)
        {
            string NomeFunzione = "GetDB";
            string FullMethodName = GetChiamante(NomeClasse, NomeFunzione);


            try
            {
                ClsASCampiCategorie n = new ClsASCampiCategorie
                {
                    CodCampoCategoria = t.CodCampoCategoria,
                    CodCampoTipoDocumento = t.CodCampoTipoDocumento,
                    CodCategoria = t.CodCategoria

                };
                return n;
            }

            catch (System.Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(ClsASCampiCategorie.senderStatico, FullMethodName, exc.ToString(), enumTipoErrore.FATALE);
                return null;
            }
        }



        #endregion




        /// <summary>
        /// A direct pass-through with no catch, so any exception reaches the caller. The two ref
        /// ints are handed on so the DB layer can write both codes back into the caller's
        /// variables, and the bool comes back unchanged.
        /// </summary>
        public static bool GetCodCampiCategoriaDateValiditaDocumenti(int codCategoria, ref int codCampoCategoriaDataInizioValidita, ref int codCampoCategoriaDataFineValidita)
        {
            return AS_CampiCategorie.GetCodCampiCategoriaDateValiditaDocumenti(codCategoria, ref codCampoCategoriaDataInizioValidita, ref codCampoCategoriaDataFineValidita);
        }
    }

    #region CLASS, CAST and HELPER


    [System.Serializable]
    public class ClsASCampiCategorie_Collection : System.Collections.Generic.List<ClsASCampiCategorie>
    {
        /// <summary>
        /// This total is kept separate from the list's Count. It starts at 0, and the readers in
        /// this file leave it at 0.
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
