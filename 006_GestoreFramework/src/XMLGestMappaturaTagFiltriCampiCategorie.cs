/*
 * Represents one XMLGest_MappaturaTagFiltri_CampiCategorie row, which links a CodCategoria and a
 * CodCampoCategoria to a TagXml string. GetCorpo looks the row up by category and tag through the
 * DB layer and converts it with GetFromDB. ValorizzaRecordByDB builds the DB record from the
 * current properties. Failures are reported to ClsGestioneMessaggi as FATALE and come back as
 * null.
 */
using DB;
using GestoreMessaggi;
using static Utility.ClsStrutture;

namespace GestoreFramework
{
    /// <summary>
    /// Descrizione di XMLGestMappaturaTagFiltriCampiCategorie
    /// </summary>
    public class ClsXMLGestMappaturaTagFiltriCampiCategorie : Cls_Base
    {
        #region Fields

        /// <summary>
        /// Passed to GetChiamante together with each method's name to label the error reports.
        /// </summary>
        const string NomeClasse = "ClsXMLGestMappaturaTagFiltriCampiCategorie";
        /// <summary>
        /// The static methods hand this sender to the error handler, while ValorizzaRecordByDB uses
        /// senderPerGestore. One value is shared by every caller.
        /// </summary>
        public static object senderStatico;

        /// <summary>
        /// These values are stored exactly as read from or written to the DB record, so null codes
        /// and a null tag stay null.
        /// </summary>
        private int? _CodCategoria;
        private int? _CodCampoCategoria;
        private string _TagXml;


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

        public string TagXml
        {
            get { return _TagXml; }
            set { _TagXml = value; }
        }


        #endregion

        #region Constructors

        public ClsXMLGestMappaturaTagFiltriCampiCategorie() : base()
        {

        }

        public ClsXMLGestMappaturaTagFiltriCampiCategorie(object sender) : base(sender)
        {

        }

        #endregion

        /// <summary>
        /// Copies the three values from the DB row into a new object. A null row makes the first
        /// member access throw, and the error is reported and null is returned.
        /// </summary>
        static ClsXMLGestMappaturaTagFiltriCampiCategorie GetFromDB(XMLGest_MappaturaTagFiltri_CampiCategorie t)
        {
            string NomeFunzione = "GetFromDB";
            string FullMethodName = GetChiamante(NomeClasse, NomeFunzione);


            try
            {
                ClsXMLGestMappaturaTagFiltriCampiCategorie n = new ClsXMLGestMappaturaTagFiltriCampiCategorie
                {
                    CodCampoCategoria = t.CodCampoCategoria,
                    CodCategoria = t.CodCategoria,
					TagXml = t.TagXml

                };
                return n;
            }

            catch (System.Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(ClsXMLGestMappaturaTagFiltriCampiCategorie.senderStatico, FullMethodName, exc.ToString(), enumTipoErrore.FATALE);
                return null;
            }
        }
		/// <summary>
		/// This is the reverse of GetFromDB and builds a new DB record from the three properties.
		/// It returns null if the constructor or a setter throws.
		/// </summary>
		XMLGest_MappaturaTagFiltri_CampiCategorie ValorizzaRecordByDB()
        {

            string NomeFunzione = "ValorizzaRecordByDB";
            string FullMethodName = GetChiamante(NomeClasse, NomeFunzione);


            try
            {
				XMLGest_MappaturaTagFiltri_CampiCategorie t = new XMLGest_MappaturaTagFiltri_CampiCategorie
                {

                    CodCampoCategoria = this.CodCampoCategoria,
                    CodCategoria = this.CodCategoria,
					TagXml = this.TagXml
                };

                return t;
            }
            catch (System.Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, FullMethodName, exc.ToString(), enumTipoErrore.FATALE);
                return null;
            }


        }



        #region Metodi

        /// <summary>
        /// Legge la mappatura per categoria e tag XML
        /// </summary>
        public static ClsXMLGestMappaturaTagFiltriCampiCategorie GetCorpo(object par_CodCategoria, object par_TagXml)
        {
            string NomeFunzione = "GetCategorieArchiviazione";
            string FullMethodName = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                // The result starts as an empty object. When the lookup yields null, for example
                // for a category with no row for the requested tag, the caller gets an instance
                // with all three properties null rather than null itself.
                ClsXMLGestMappaturaTagFiltriCampiCategorie retMapp = new ClsXMLGestMappaturaTagFiltriCampiCategorie();

                XMLGest_MappaturaTagFiltri_CampiCategorie mapp = XMLGest_MappaturaTagFiltri_CampiCategorie.GetByCodCat_tag(par_CodCategoria, par_TagXml);

                // If GetFromDB fails, its null replaces the empty object, so the result can still
                // be null even though a row was found.
                if (mapp != null)
                    retMapp = GetFromDB(mapp);
                 
                return retMapp;
            }
            catch (System.Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(ClsXMLGestMappaturaTagFiltriCampiCategorie.senderStatico, FullMethodName, exc.ToString(), enumTipoErrore.FATALE);
                return null;
            }
        }


        #endregion

    }

    #region CLASS, CAST and HELPER


    [System.Serializable]
    public class ClsXMLGestMappaturaTagFiltriCampiCategorie_Collection : System.Collections.Generic.List<ClsXMLGestMappaturaTagFiltriCampiCategorie>
    {
        /// <summary>
        /// This paging total is kept separate from Count. It starts at 0.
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
