/*
 * Converts between a CorpoFascicolo object and a DB.Fascicoli_Corpo row, with CodCategoria stored
 * in the row's CodProspettiva column. The static lookups ask DB.Fascicoli_Corpo for rows and turn
 * each one into a CorpoFascicolo through GetCorpoDB, collecting them in a
 * CorpoFascicoli_Collection. Insert, Update and Delete go the other way: GetCorpoByBF builds a row
 * from the current properties, and the row's own method writes it. Every method catches its
 * exceptions, reports them through GestoreMessaggi with a caller label from Cls_Base.GetChiamante,
 * and returns null or 0 instead of throwing.
 */
using System;

namespace GestoreFramework
{
    public class CorpoFascicolo : Cls_Base
    {
        /// <summary>
        /// Joined with each method's name by Cls_Base.GetChiamante to build the caller label that
        /// goes with every error report.
        /// </summary>
        private const string NomeClasse = "CorpoFascicolo";
        //statico dove mettere il riferimento al chiamante
        public static object senderStatico;

        #region Proprieta
        private Nullable<int> _CodFascicolo;
        private string _CodiceDitta;
        /// <summary>
        /// Copied to and from the row's CodProspettiva column, both in GetCorpoByBF and in
        /// GetCorpoDB.
        /// </summary>
        private Nullable<int> _CodCategoria;
        private Nullable<int> _ChiaveProspettiva;
        private string _DaFascicolazioneAutomatica;

        public Nullable<int> CodFascicolo
        {
            get { return _CodFascicolo; }
            set { _CodFascicolo = value; }
        }
        public string CodiceDitta
        {
            get { return _CodiceDitta; }
            set { _CodiceDitta = value; }
        }
        public Nullable<int> CodCategoria
        {
            get { return _CodCategoria; }
            set { _CodCategoria = value; }
        }
        public Nullable<int> ChiaveProspettiva
        {
            get { return _ChiaveProspettiva; }
            set { _ChiaveProspettiva = value; }
        }
        public string DaFascicolazioneAutomatica
        {
            get { return _DaFascicolazioneAutomatica; }
            set { _DaFascicolazioneAutomatica = value; }
        }
        #endregion

        /// <summary>
        /// Keeps the sender in senderPerGestore so that errors from Insert, Update and Delete are
        /// reported back to it.
        /// </summary>
        public CorpoFascicolo(object sender)
            : base(sender)
        {
            senderPerGestore = sender;
        }

        /// <summary>
        /// With no sender, errors from the instance write methods are reported with a null sender.
        /// </summary>
        public CorpoFascicolo()
        {
            senderPerGestore = null;
        }

        /// <summary>
        /// Only copies the five properties into a new row and does not touch the database; Insert,
        /// Update and Delete all depend on it, so the key properties must be set before they are
        /// called.
        /// </summary>
        public DB.Fascicoli_Corpo GetCorpoByBF()
        {
            string nomeMetodo = "GetCorpoByBF";
            string chiamante = Cls_Base.GetChiamante(CorpoFascicolo.NomeClasse, nomeMetodo);

            try
            {
                DB.Fascicoli_Corpo corpo = new DB.Fascicoli_Corpo()
                {
                    ChiaveProspettiva = this.ChiaveProspettiva,
                    CodFascicolo = this.CodFascicolo,
                    CodiceDitta = this.CodiceDitta,
                    CodProspettiva = this.CodCategoria,
                    DaFascicolazioneAutomatica = this.DaFascicolazioneAutomatica
                };
                return corpo;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(CorpoFascicolo.senderStatico, chiamante, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// The company code comes from ClsFramework.CodiceDitta, not from the caller. When the
        /// lookup returns null, the result is an empty collection, and null means that an exception
        /// was caught.
        /// </summary>
        public static CorpoFascicoli_Collection GetByDocumento(object codCategoria, object codDocumento)
        {
            string nomeMetodo = "GetByDocumento";
            string chiamante = Cls_Base.GetChiamante(CorpoFascicolo.NomeClasse, nomeMetodo);
            try
            {
                CorpoFascicoli_Collection corpoCollection = new CorpoFascicoli_Collection();
                DB.Fascicoli_Corpo_Collection ElencoCorpi = DB.Fascicoli_Corpo.GetByDocumento(codCategoria, codDocumento, ClsFramework.CodiceDitta);
                if (ElencoCorpi != null)
                {
                    foreach (DB.Fascicoli_Corpo t in ElencoCorpi)
                    {
                        corpoCollection.Add(CorpoFascicolo.GetCorpoDB(t));
                    }
                }
                return corpoCollection;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(CorpoFascicolo.senderStatico, chiamante, ex.ToString());
                return null;
            }

        }

        /// <summary>
        /// There is no null check on ElencoCorpi here, so a null from the lookup makes the foreach
        /// throw and the catch returns null.
        /// </summary>
        public static CorpoFascicoli_Collection GetByCodiceCategoria(object codCategoria, object codiceDitta)
        {
            string nomeMetodo = "GetByCodice";
            string chiamante = Cls_Base.GetChiamante(CorpoFascicolo.NomeClasse, nomeMetodo);
            try
            {
                CorpoFascicoli_Collection corpoCollection = new CorpoFascicoli_Collection();
                DB.Fascicoli_Corpo_Collection ElencoCorpi = DB.Fascicoli_Corpo.GetByCodCategoriaCodiceDitta(codCategoria, codiceDitta);
                foreach (DB.Fascicoli_Corpo t in ElencoCorpi)
                {
                    corpoCollection.Add(CorpoFascicolo.GetCorpoDB(t));
                }
                return corpoCollection;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(CorpoFascicolo.senderStatico, chiamante, ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// Same as GetByDocumento except that the company code is passed in: a null lookup gives an
        /// empty collection, and null comes only from an exception.
        /// </summary>
        public static CorpoFascicoli_Collection GetByCodice(object codice, object codiceDitta)
        {
            string nomeMetodo = "GetByCodice";
            string chiamante = Cls_Base.GetChiamante(CorpoFascicolo.NomeClasse, nomeMetodo);
            try
            {
                CorpoFascicoli_Collection corpoCollection = new CorpoFascicoli_Collection();
                DB.Fascicoli_Corpo_Collection ElencoCorpi = DB.Fascicoli_Corpo.GetByCodice(codice, codiceDitta);
                if (ElencoCorpi != null)
                {
                    foreach (DB.Fascicoli_Corpo t in ElencoCorpi)
                    {
                        corpoCollection.Add(CorpoFascicolo.GetCorpoDB(t));
                    }
                }
                return corpoCollection;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(CorpoFascicolo.senderStatico, chiamante, ex.ToString());
                return null;
            }
        }


        public static CorpoFascicoli_Collection GetAutomaticiDaPrimaNotaByCodiceFascicolo(object CodiceFascicolo, object dataRegistrazione, object numeroRegistrazione, object codiceDitta, object AziendaBusiness)
        {
            string nomeMetodo = "GetAutomaticiDaPrimaNotaByCodiceFascicolo";
            string chiamante = Cls_Base.GetChiamante(CorpoFascicolo.NomeClasse, nomeMetodo);
            try
            {
                CorpoFascicoli_Collection corpoCollection = new CorpoFascicoli_Collection();
                DB.Fascicoli_Corpo_Collection ElencoCorpi = DB.Fascicoli_Corpo.GetAutomaticiDaPrimaNotaByCodiceFascicolo(CodiceFascicolo, dataRegistrazione, numeroRegistrazione, codiceDitta, AziendaBusiness);
                // Returns null, not an empty collection, when the lookup finds nothing to list, so
                // callers cannot tell this case from a caught exception.
                if (ElencoCorpi == null) return null;
                foreach (DB.Fascicoli_Corpo t in ElencoCorpi)
                {
                    corpoCollection.Add(CorpoFascicolo.GetCorpoDB(t));
                }
                return corpoCollection;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(CorpoFascicolo.senderStatico, chiamante, ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// Follows the same null rules as GetAutomaticiDaPrimaNotaByCodiceFascicolo, but filters on
        /// the fascicolo code alone.
        /// </summary>
        public static CorpoFascicoli_Collection GetAutomaticiByCodiceFascicolo(object CodiceFascicolo)
        {
            string nomeMetodo = "GetByCodice";
            string chiamante = Cls_Base.GetChiamante(CorpoFascicolo.NomeClasse, nomeMetodo);
            try
            {
                CorpoFascicoli_Collection corpoCollection = new CorpoFascicoli_Collection();
                DB.Fascicoli_Corpo_Collection ElencoCorpi = DB.Fascicoli_Corpo.GetAutomaticiByCodiceFascicolo(CodiceFascicolo);
                if (ElencoCorpi == null) return null;
                foreach (DB.Fascicoli_Corpo t in ElencoCorpi)
                {
                    corpoCollection.Add(CorpoFascicolo.GetCorpoDB(t));
                }
                return corpoCollection;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(CorpoFascicolo.senderStatico, chiamante, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Fills the private fields directly through an object initializer, and uses a null sender
        /// because the returned objects are built for reading.
        /// </summary>
        private static CorpoFascicolo GetCorpoDB(DB.Fascicoli_Corpo t)
        {
            string nomeMetodo = "GetCorpoDB";
            string chiamante = Cls_Base.GetChiamante(CorpoFascicolo.NomeClasse, nomeMetodo);

            try
            {
                CorpoFascicolo corpo = new CorpoFascicolo(null)
                {
                    _ChiaveProspettiva = t.ChiaveProspettiva,
                    _CodCategoria = t.CodProspettiva,
                    _CodFascicolo = t.CodFascicolo,
                    _CodiceDitta = t.CodiceDitta,
                    _DaFascicolazioneAutomatica = t.DaFascicolazioneAutomatica
                };


                return corpo;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(CorpoFascicolo.senderStatico, chiamante, ex.ToString());
                return null;
            }
        }


        /// <summary>
        /// When no row matches, this returns a CorpoFascicolo whose properties are all null, not
        /// null; the result is null only after an exception, so callers should test a key such as
        /// CodFascicolo.
        /// </summary>
        public static CorpoFascicolo GetByPk(object codFascicolo, object codCategoria, object codice)
        {
            string nomeMetodo = "GetByPk";
            string chiamante = Cls_Base.GetChiamante(CorpoFascicolo.NomeClasse, nomeMetodo);
            try
            {
                CorpoFascicolo corpo = new CorpoFascicolo(null);
                DB.Fascicoli_Corpo t = DB.Fascicoli_Corpo.GetByPk(codFascicolo, codCategoria, codice);
                if (t != null)
                {
                    corpo._ChiaveProspettiva = t.ChiaveProspettiva;
                    corpo._CodCategoria = t.CodProspettiva;
                    corpo._CodFascicolo = t.CodFascicolo;
                    corpo._CodiceDitta = t.CodiceDitta;
                    corpo._DaFascicolazioneAutomatica = t.DaFascicolazioneAutomatica;
                }
                return corpo;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(CorpoFascicolo.senderStatico, chiamante, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Adds ClsFramework.CodiceDitta as a fourth key and, unlike GetByPk, returns null when no
        /// row matches.
        /// </summary>
        public static CorpoFascicolo GetByPkFascicolo(object codFascicolo, object codCategoria, object codicedocumento)
        {
            string nomeMetodo = "GetByPk";
            string chiamante = Cls_Base.GetChiamante(CorpoFascicolo.NomeClasse, nomeMetodo);
            try
            {
                CorpoFascicolo corpo = new CorpoFascicolo(null);
                DB.Fascicoli_Corpo t = DB.Fascicoli_Corpo.GetByPk(codFascicolo, codCategoria, codicedocumento, ClsFramework.CodiceDitta);
                if (t != null)
                {
                    corpo._ChiaveProspettiva = t.ChiaveProspettiva;
                    corpo._CodCategoria = t.CodProspettiva;
                    corpo._CodFascicolo = t.CodFascicolo;
                    corpo._CodiceDitta = t.CodiceDitta;
                    corpo._DaFascicolazioneAutomatica = t.DaFascicolazioneAutomatica;
                }
                else
                {
                    return null;
                }
                return corpo;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(CorpoFascicolo.senderStatico, chiamante, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Returns whatever the row's Insert returns; any exception, including one from a null row,
        /// is reported and gives 0.
        /// </summary>
        public int Insert()
        {
            string nomeMetodo = "Insert";
            string chiamante = Cls_Base.GetChiamante(CorpoFascicolo.NomeClasse, nomeMetodo);
            try
            {
                DB.Fascicoli_Corpo t = GetCorpoByBF();

                int j = t.Insert();
                return j;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// The key properties identify the row to change, because GetCorpoByBF rebuilds the whole
        /// row from them; exceptions give 0.
        /// </summary>
        public int Update()
        {
            string nomeMetodo = "Update";
            string chiamante = Cls_Base.GetChiamante(CorpoFascicolo.NomeClasse, nomeMetodo);
            try
            {
                DB.Fascicoli_Corpo t = GetCorpoByBF();

                int j = t.Update();
                return j;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Deletes the row identified by the current key properties; the count comes from the row's
        /// Delete, and an exception gives 0.
        /// </summary>
        public int Delete()
        {
            string nomeMetodo = "Delete";
            string chiamante = Cls_Base.GetChiamante(CorpoFascicolo.NomeClasse, nomeMetodo);
            try
            {
                DB.Fascicoli_Corpo t = GetCorpoByBF();

                int j = t.Delete();

                return j;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, ex.ToString());
                return 0;
            }
        }

    }
}
