/*
 * Wraps the DB.AS_ImprontaInf_DitteDelegati record, which links a company code
 * (CodiceAnagrafeDittaImprInf) to a delegate id, in a framework object. The static readers fetch
 * DB records and turn each one into a ClsASImprontaInfDitteDelegati through GetDB. Insert, Update
 * and Delete copy the two properties into a fresh DB record via ValorizzaRecordByDB and then call
 * the matching record method. Every method catches its own exceptions, reports them to
 * ClsGestioneMessaggi.GeneraErrore as BLOCCANTE, and returns null or 0 instead of throwing. Static
 * methods report with the shared senderStatico field and instance methods with senderPerGestore.
 */
using System;
using System.Collections.Generic;
using Utility;
using GestoreMessaggi;

namespace GestoreFramework
{
    public class ClsASImprontaInfDitteDelegati : Cls_Base
    {
        private const string NomeClasse = "ClsASImprontaInfDitteDelegati";

        /// <summary>
        /// Sender passed to the message handler by the static methods. It is shared by every caller
        /// and is never assigned in this class, so it must be set from outside for errors to be
        /// reported against a specific sender.
        /// </summary>
        public static object senderStatico;

        /// <summary>
        /// Together with _IdDelegato, these two fields are the whole state of the object, and they
        /// are the only values copied to and from the DB record.
        /// </summary>
        private string _CodiceAnagrafeDittaImprInf;
        private int? _IdDelegato;

        public ClsASImprontaInfDitteDelegati() { }

        //costruttore con firma
        public ClsASImprontaInfDitteDelegati(Object sender) : base(sender) { }

        public string CodiceAnagrafeDittaImprInf
        {
            get { return _CodiceAnagrafeDittaImprInf; }
            set { _CodiceAnagrafeDittaImprInf = value; }
        }

        public int? IdDelegato
        {
            get { return _IdDelegato; }
            set { _IdDelegato = value; }
        }




        #region CRUD
        /// <summary>
        /// Looks up one link by company code and delegate id. It returns null both when no record
        /// matches and when the lookup throws, so the result alone cannot tell the two apart.
        /// </summary>
        public static ClsASImprontaInfDitteDelegati GetByPk(object par_CodiceDitta, object par_IdDelegato)
        {
            const string NomeMetodo = "GetByPK";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.AS_ImprontaInf_DitteDelegati t = DB.AS_ImprontaInf_DitteDelegati.GetByPk(par_CodiceDitta, par_IdDelegato);
                if (t != null)
                {
                    return GetDB(t);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BLOCCANTE);
                return null;
            }

        }

        /// <summary>
        /// Persists the current property values as a new record and returns the DB record's Insert
        /// result, or 0 if building or inserting the record throws.
        /// </summary>
        public int Insert()
        {
            const string NomeMetodo = "Insert";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.AS_ImprontaInf_DitteDelegati t = ValorizzaRecordByDB();
                return t.Insert();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BLOCCANTE);
                return 0;
            }
        }

        /// <summary>
        /// The record is built only from CodiceAnagrafeDittaImprInf and IdDelegato, so both must
        /// already hold the key of the row to change. Returns 0 on an exception.
        /// </summary>
        public int Update()
        {
            const string NomeMetodo = "Update";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.AS_ImprontaInf_DitteDelegati t = ValorizzaRecordByDB();
                return t.Update();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BLOCCANTE);
                return 0;
            }
        }

        /// <summary>
        /// Deletes the row identified by the current two properties; the object keeps its values
        /// afterwards.
        /// </summary>
        public int Delete()
        {
            const string NomeMetodo = "Delete";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.AS_ImprontaInf_DitteDelegati t = ValorizzaRecordByDB();
                return t.Delete();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BLOCCANTE);
                return 0;
            }
        }

        public bool IsDelegatoAssociatoADitta()
        {

            return true;
        }
        #endregion

        #region metodi di servizio

        /// <summary>
        /// Creates a new DB record carrying the two properties, so every write works on a fresh
        /// record rather than one read earlier. On an exception it returns null, and the caller's
        /// next call then throws and falls into that caller's own catch, which returns 0.
        /// </summary>
        private DB.AS_ImprontaInf_DitteDelegati ValorizzaRecordByDB()
        {

            const string NomeMetodo = "ValorizzaRecordByDB";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.AS_ImprontaInf_DitteDelegati t = new DB.AS_ImprontaInf_DitteDelegati()
                {
                    
                    IdDelegato = IdDelegato,
                    CodiceAnagrafeDittaImprInf = CodiceAnagrafeDittaImprInf

                };
                
                return t;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BLOCCANTE);
                return null;
            }
        }
        #endregion

        #region get

        /// <summary>
        /// Returns all links for one delegate, converting each DB record through GetDB. A record
        /// set with no rows gives an empty collection, and any exception gives null.
        /// </summary>
        public static ClsASImprontaInfDitteDelegati_Collection GetByIdDelegato(int IdDelegato)
        {
            const string NomeMetodo = "GetByIdDelegato";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.AS_ImprontaInf_DitteDelegati_Collection t = DB.AS_ImprontaInf_DitteDelegati.GetByIdDelegato(IdDelegato);
                ClsASImprontaInfDitteDelegati_Collection c = new ClsASImprontaInfDitteDelegati_Collection();

                if (c != null)
                {
                    foreach (DB.AS_ImprontaInf_DitteDelegati my in t)
                    {
                        c.Add(GetDB(my));
                    }
                }
                return c;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BLOCCANTE);
                return null;
            }
        }

        /// <summary>
        /// Returns all links for one company code. A null DB collection is skipped, so the method
        /// then returns an empty collection; an exception returns null.
        /// </summary>
        public static ClsASImprontaInfDitteDelegati_Collection GetByCodiceDittaAS(object CodiceDittaAS)
        {
            const string NomeMetodo = "GetByCodiceDittaAS";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.AS_ImprontaInf_DitteDelegati_Collection t = DB.AS_ImprontaInf_DitteDelegati.GetByCodiceDittaAS(CodiceDittaAS);
                ClsASImprontaInfDitteDelegati_Collection c = new ClsASImprontaInfDitteDelegati_Collection();

                if (t != null)
                {
                    foreach (DB.AS_ImprontaInf_DitteDelegati my in t)
                    {
                        c.Add(GetDB(my));
                    }
                }
                return c;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BLOCCANTE);
                return null;
            }
        }

        /// <summary>
        /// Converts every stored link, in the order the DB collection yields them, into a new
        /// collection. Returns null if reading or converting throws.
        /// </summary>
        public static ClsASImprontaInfDitteDelegati_Collection GetAllCollection()
        {
            const string NomeMetodo = "GetAllCollection";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.AS_ImprontaInf_DitteDelegati_Collection t = DB.AS_ImprontaInf_DitteDelegati.GetAllCollection();
                ClsASImprontaInfDitteDelegati_Collection c = new ClsASImprontaInfDitteDelegati_Collection();

                if (c != null)
                {
                    foreach (DB.AS_ImprontaInf_DitteDelegati my in t)
                    {
                        c.Add(GetDB(my));
                    }
                }
                return c;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BLOCCANTE);
                return null;
            }
        }

        #endregion


        /// <summary>
        /// Copies IdDelegato and CodiceAnagrafeDittaImprInf from a DB record into an object made
        /// with the parameterless constructor, so the result carries no sender of its own.
        /// </summary>
        private static ClsASImprontaInfDitteDelegati GetDB(DB.AS_ImprontaInf_DitteDelegati t)
        {
            const string NomeMetodo = "GetDB";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                ClsASImprontaInfDitteDelegati my = new ClsASImprontaInfDitteDelegati()
                {
                    IdDelegato = t.IdDelegato,
                     CodiceAnagrafeDittaImprInf = t.CodiceAnagrafeDittaImprInf
                    
                    
                    
                };
                return my;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BLOCCANTE);
                return null;
            }
        }
    }


    /// <summary>
    /// List returned by the static readers. TotaleRighePerPaginazione starts at 0 and none of the
    /// readers here fills it, so a caller that pages results has to set it.
    /// </summary>
    [Serializable()]
    public class ClsASImprontaInfDitteDelegati_Collection : List<ClsASImprontaInfDitteDelegati>
    {
        private int _totaleRighePerPaginazione = 0;

        public ClsASImprontaInfDitteDelegati_Collection() { }

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }


}
