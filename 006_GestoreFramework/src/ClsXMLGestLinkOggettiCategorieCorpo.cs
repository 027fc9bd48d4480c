using System;
using DB;

namespace GestoreFramework
{
    public class ClsXMLGestLinkOggettiCategorieCorpo :Cls_Base
    {
        private const string NomeClasse = "ClsXMLGestLinkOggettiCategorieCorpo";
        /// <summary>
        /// Shared sender used by the static methods when reporting errors, since they have no
        /// instance sender; it stays null unless a caller assigns it.
        /// </summary>
        public static Object senderStatico;

        #region PRoperties
        private String _CodOggetto;
        private String _CodTipoDocumento;
        private Nullable<Int32> _CodCategoria;
        private Nullable<Int32> _CodCampoCategoria;
        private String _TagXml;
        #endregion PRoperties
        
        
        
        #region Costruttori
        
        public ClsXMLGestLinkOggettiCategorieCorpo () 
        { }
        public ClsXMLGestLinkOggettiCategorieCorpo(Object sender)
            : base(sender)
        { }
        
        
        #endregion Costruttori

        #region Metodi Pubblici

        #region Proprietà Public
        
        /// <summary>
        /// Proprietà che permette di settare e di fornire la proprietà CodOggetto.
        /// </summary>
        public String CodOggetto
        {
            get { return _CodOggetto; }
            set { _CodOggetto = value; }
        }
		/// <summary>
        /// Proprietà che permette di settare e di fornire la proprietà CodTipoDocumento.
        /// </summary>
        public String CodTipoDocumento
        {
            get { return _CodTipoDocumento; }
            set { _CodTipoDocumento = value; }
        }
		/// <summary>
        /// Proprietà che permette di settare e di fornire la proprietà CodCategoria.
        /// </summary>
        public Nullable<Int32> CodCategoria
        {
            get { return _CodCategoria; }
            set { _CodCategoria = value; }
        }
		/// <summary>
        /// Proprietà che permette di settare e di fornire la proprietà CodCampoCategoria.
        /// </summary>
        public Nullable<Int32> CodCampoCategoria
        {
            get { return _CodCampoCategoria; }
            set { _CodCampoCategoria = value; }
        }
		/// <summary>
        /// Proprietà che permette di settare e di fornire la proprietà TagXml.
        /// </summary>
        public String TagXml
        {
            get { return _TagXml; }
            set { _TagXml = value; }
        }
		
        #endregion Proprietà Public


        #region Sql Dinamica
        /// <summary>
        /// Funzione che crea una classe ClsXMLGestLinkOggettiCategorieCorpo prendendola dal db.
        /// </summary>
        /// <param name="t">Tipo DB.XMLGest_LinkOggettiCategorie_Corpo della tabella XMLGest_LinkOggettiCategorie_Corpo.</param>
        /// <returns>Ritorna la classe ClsXMLGestLinkOggettiCategorieCorpo valorizzata.</returns>
        private static ClsXMLGestLinkOggettiCategorieCorpo GetFromDB(XMLGest_LinkOggettiCategorie_Corpo t)
        {
            // This label differs from the method name, so error messages from here name GetDB as
            // the caller.
            const string NomeFunzione = "GetDB";
            String Chiamante = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                ClsXMLGestLinkOggettiCategorieCorpo req = new ClsXMLGestLinkOggettiCategorieCorpo();
                req.CodOggetto = t.CodOggetto;
                req.CodTipoDocumento = t.CodTipoDocumento;
                req.CodCategoria = t.CodCategoria;
                req.CodCampoCategoria = t.CodCampoCategoria;
                req.TagXml = t.TagXml;
                return req;
            }
            catch (Exception ex)
            {
                // On failure the error is reported and null is returned, so callers must handle
                // null as well as a filled object.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }
        
        /// <summary>
        /// Inverse of GetFromDB: copies the five fields into a new database record, and on failure
        /// reports through the instance sender and returns null.
        /// </summary>
        private DB.XMLGest_LinkOggettiCategorie_Corpo ValorizzaRecordByDB()
        {
            const string NomeFunzione = "ValorizzaRecordByDB";
            String Chiamante = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                XMLGest_LinkOggettiCategorie_Corpo record = new XMLGest_LinkOggettiCategorie_Corpo();
                record.CodOggetto = CodOggetto;
                record.CodTipoDocumento = CodTipoDocumento;
                record.CodCategoria = CodCategoria;
                record.CodCampoCategoria = CodCampoCategoria;
                record.TagXml = TagXml;
                return record;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }
        
        #endregion Sql Dinamica

        #region Metodi Statici

        /// <summary>
        /// Funzione che permette di prendere i dati da XMLGest_LinkOggettiCategorie_Corpo
        /// </summary>
        /// <param name="par_CodOggetto">Object contenete il campo CodOggetto.</param>
        /// <param name="par_CodTipoDocumento">Object contenete il campo CodTipoDocumento.</param>
        /// <param name="par_CodCategoria">Object contenete il campo CodCategoria.</param>
        /// <param name="par_TagXml">Object contenete il campo TagXml.</param>
        /// <returns>Classe ClsXMLGestLinkOggettiCategorieCorpo.</returns>
        public static ClsXMLGestLinkOggettiCategorieCorpo GetCorpo(Object par_CodOggetto, Object par_CodTipoDocumento, Object par_CodCategoria, Object par_TagXml)
        {
            // This label is shared with the other GetCorpo overload, so error messages from either
            // name GetCategorieArchiviazione.
            const string NomeFunzione = "GetCategorieArchiviazione";
            String Chiamante = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                // Starts with an empty object so that a lookup with no match returns an instance
                // with all fields null rather than null itself.
                ClsXMLGestLinkOggettiCategorieCorpo raw = new ClsXMLGestLinkOggettiCategorieCorpo();
                XMLGest_LinkOggettiCategorie_Corpo t = XMLGest_LinkOggettiCategorie_Corpo.GetByTag(par_CodOggetto, par_CodTipoDocumento, par_CodCategoria, par_TagXml);
                // When the lookup finds nothing the empty object is returned; null is returned
                // only when an exception occurs.
                if (t != null) raw = GetFromDB(t);
                return raw;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }

        /// <summary>
        /// Funzione che permette di prendere i dati da XMLGest_LinkOggettiCategorie_Corpo.
        /// </summary>
        /// <param name="par_CodCategoria">Object contenete il campo CodCategoria.</param>
        /// <param name="par_TagXml">Object contenete il campo TagXml.</param>
        /// <returns>Classe ClsXMLGestLinkOggettiCategorieCorpo.</returns>
        public static ClsXMLGestLinkOggettiCategorieCorpo GetCorpo(Object par_CodCategoria, Object par_TagXml)
        {
            const string NomeFunzione = "GetCategorieArchiviazione";
            String Chiamante = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                ClsXMLGestLinkOggettiCategorieCorpo raw = new ClsXMLGestLinkOggettiCategorieCorpo();
                XMLGest_LinkOggettiCategorie_Corpo t = XMLGest_LinkOggettiCategorie_Corpo.GetByTag(par_CodCategoria, par_TagXml);
                if (t != null) raw = GetFromDB(t);
                return raw;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }

        #endregion Metodi Statici
        #endregion Metodi Pubblici
    }
}
