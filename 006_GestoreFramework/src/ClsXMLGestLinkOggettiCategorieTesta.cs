/*
 * Converts rows that link an object, a document type and a category, with an automatic-archiving
 * flag, between the DB record and a business object. Two static methods serve document attachment:
 * one checks a single link, the other lists the linked categories. Both let a category through
 * only when ClsUtenteVisibilita does not give the current user ACCESSO_ESCLUSO for it. A list type
 * adds a row total for paging.
 */
using System;
using System.Collections.Generic;

namespace GestoreFramework
{
    public class ClsXMLGestLinkOggettiCategorieTesta : Cls_Base
    {
        private const string NomeClasse = "ClsXMLGestLinkOggettiCategorieTesta";
        /// <summary>
        /// The static methods have no instance sender, so GetDB and GetCategorieArchiviazione pass
        /// this shared field to the error handler.
        /// </summary>
        public static Object senderStatico;

        #region Proprietà ClsXMLGestLinkOggettiCategorieTesta

        private String _CodOggetto;
        private String _CodTipoDocumento;
        private Int32? _CodCategoria;
        /// <summary>
        /// Held here as a bool but stored in the DB row as the text "S" or "N".
        /// </summary>
        private Boolean _ArchiviazioneAutomatica;

        #endregion

        #region Costruttori ClsXMLGestLinkOggettiCategorieTesta

        public ClsXMLGestLinkOggettiCategorieTesta()
        {
        }

        public ClsXMLGestLinkOggettiCategorieTesta(Object sender)
            : base(sender)
        {
        }

        #endregion

        #region Accessors ClsXMLGestLinkOggettiCategorieTesta

        public String CodOggetto
        {
            set { _CodOggetto = value; }
            get { return _CodOggetto; }
        }

        public String CodTipoDocumento
        {
            set { _CodTipoDocumento = value; }
            get { return _CodTipoDocumento; }
        }

        public Int32? CodCategoria
        {
            set { _CodCategoria = value; }
            get { return _CodCategoria; }
        }

        public Boolean ArchiviazioneAutomatica
        {
            set { _ArchiviazioneAutomatica = value; }
            get { return _ArchiviazioneAutomatica; }
        }

        #endregion

        #region GetDB

        /// <summary>
        /// Builds the business object from a DB row. A null row makes the first read throw, which
        /// is caught and reported, and null is returned.
        /// </summary>
        private static ClsXMLGestLinkOggettiCategorieTesta GetDB(DB.XMLGest_LinkOggettiCategorie_Testa t)
        {
            const String nomeMetodo = "GetDB";
            String chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                ClsXMLGestLinkOggettiCategorieTesta r = new ClsXMLGestLinkOggettiCategorieTesta();

                // Only an exact "S" gives true, so "s", "N" or null all read as false.
                r.ArchiviazioneAutomatica = (t.ArchiviazioneAutomatica == "S" ? true : false);
                r.CodOggetto = t.CodOggetto;
                r.CodCategoria = t.CodCategoria;
                r.CodTipoDocumento = t.CodTipoDocumento;                

                return r;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE_CODICE);
                return null;
            }
        }

        #endregion

        #region ValorizzaRecordByDB

        /// <summary>
        /// Does the reverse of GetDB, writing true as "S" and false as "N". Errors are reported
        /// with the instance's senderPerGestore.
        /// </summary>
        private DB.XMLGest_LinkOggettiCategorie_Testa ValorizzaRecordByDB()
        {
            const String nomeMetodo = "ValorizzaRecordByDB";
            String chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                DB.XMLGest_LinkOggettiCategorie_Testa t = new DB.XMLGest_LinkOggettiCategorie_Testa();

                t.ArchiviazioneAutomatica = (ArchiviazioneAutomatica ? "S" : "N");
                t.CodOggetto = CodOggetto;
                t.CodCategoria  = CodCategoria;
                t.CodTipoDocumento = CodTipoDocumento;               

                return t;

            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE_CODICE);
                return null;
            }
        }        
        #endregion

        #region MetodoAggiunto per allegare i docuemnti
        /// <summary>
        /// Returns true only when a link row exists for all three keys and the user's permission on
        /// the category is not ACCESSO_ESCLUSO. Messages are appended to strError, not assigned, so
        /// the caller's earlier text is kept.
        /// </summary>
        public static Boolean chkCategorieArchiviazione(Object par_CodOggetto, Object par_CodTipoDocumento,int codcategoria, ref String strError)
        {
            const String nomeMetodo = "GetCategorieArchiviazione";
            String chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                DB.XMLGest_LinkOggettiCategorie_Testa XmlGest_LinkOggettiCategorie_Testa = DB.XMLGest_LinkOggettiCategorie_Testa.GetByPk(par_CodOggetto, par_CodTipoDocumento, codcategoria);
                if (XmlGest_LinkOggettiCategorie_Testa != null)
                {
                    //Verifico i permessi dell'utente
                    if (ClsUtenteVisibilita.GetPermessoUtenteCategoria(codcategoria) != Utility.ClsStrutture.enumPermessi.ACCESSO_ESCLUSO)
                    {
                        return true;
                    }
                    else
                    {
                        strError +=" Categoria non visibile all'utente corrente";
                        return false;
                    }
                }
                else
                {
                    strError += " Categoria inesistentein mappatura xml.";
                    return false;
                
                }
            }
            catch (Exception ex)
            {
                // Appends the exception's full text to strError instead of raising it, and the
                // method reports false.
                strError += ex;
                return false;
            }

            
        }
        
        /// <summary>
        /// Returns only the categories of the object and document type that the current user can
        /// see: if the source holds 1, 2 and 3 and 2 is ACCESSO_ESCLUSO, the result holds 1 and 3.
        /// </summary>
        public static Dictionary<Int32, String> GetCategorieArchiviazione(Object par_CodOggetto, Object par_CodTipoDocumento)
        {
            const String nomeMetodo = "GetCategorieArchiviazione";
            String chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                Dictionary<Int32,String> CatArchiviazione = DB.XMLGest_LinkOggettiCategorie_Testa.GetCategorieArchiviazione(par_CodOggetto, par_CodTipoDocumento);
                Dictionary<Int32, String> CatabilitateXML = new Dictionary<int , string>();
                // A null source gives an empty dictionary, so null comes back only when an
                // exception is caught.
                if (CatArchiviazione != null)
                {
                    foreach (KeyValuePair<Int32,String> itmCat in CatArchiviazione)
                    {

                        //Verifico i permessi dell'utente
                        if (ClsUtenteVisibilita.GetPermessoUtenteCategoria(itmCat.Key) != Utility.ClsStrutture.enumPermessi.ACCESSO_ESCLUSO)
                        {

                            // Add cannot meet a duplicate key here, because the keys come from
                            // another dictionary.
                            CatabilitateXML.Add(itmCat.Key, itmCat.Value);
                        }
                        else continue;
                        
                        }
                    }
                
                return CatabilitateXML;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE_CODICE);
                return null;
            }
        }
        #endregion

    }

    #region Lista Collection

    /// <summary>
    /// A list of link objects that also holds a row total apart from Count, so the total can differ
    /// from the items held.
    /// </summary>
    [Serializable]
    public class ClsXMLGestLinkOggettiCategorieTesta_Collection : List<ClsXMLGestLinkOggettiCategorieTesta>
    {
        private Int32 _totaleRighePerPaginazione = 0;

        public ClsXMLGestLinkOggettiCategorieTesta_Collection()
        {
        }

        public Int32 TotaleRighePerPaginazione
        {
            set { _totaleRighePerPaginazione = value; }
            get { return _totaleRighePerPaginazione; }
        }
    }

    #endregion
}
