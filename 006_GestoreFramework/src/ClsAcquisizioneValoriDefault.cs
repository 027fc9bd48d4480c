/*
 * Moves a set of acquisition default values between this business object and the
 * DB.Acquisizione_ValoriDefault record, which is looked up by profile code and user. Reads go
 * through GetByPK, which wraps the row it finds in a new instance and clears IsNew on it. Writes
 * copy the twelve current property values into a fresh record through ValorizzaRecordByDB, then
 * call Insert, Update or Delete on that record. IsNew is the state that lets Update decide between
 * inserting and updating. Each public method catches its own exceptions, reports them as technical
 * errors through ClsGestioneMessaggi.GeneraErrore, and returns null or 0 instead of throwing.
 */
using System;
using System.Collections.Generic;

namespace GestoreFramework
{
    public class ClsAcquisizioneValoriDefault : ClsAcquisizioneValori
    {
        /// <summary>
        /// Class label that GetChiamante combines with each method name to build the caller
        /// identifier attached to every error report from this class.
        /// </summary>
        const string NomeClasse = "ClsAcquisizioneValoriDefault";

        #region Constructors
        /// <summary>
        /// Costruttore senza parametri
        /// </summary>
        public ClsAcquisizioneValoriDefault() : base() {
            // An object that a caller builds starts as new, so a later Update call inserts it
            // rather than updating it; only GetGestioneByDB clears this flag.
            IsNew = true;
        }

        public ClsAcquisizioneValoriDefault(object senderPerGestore)
            : base (senderPerGestore) {
            // Same starting state as the parameterless constructor; the sender goes to the base
            // constructor, and senderPerGestore is what this class passes to GeneraErrore.
            IsNew = true;
        }
        #endregion

        #region Metodi Pubblici

        /// <summary>
        /// Restituisce un record tramite chiave primaria dalla tabella delle gestioni.
        /// </summary>
        /// <param name="parcodiceProfilo">Codice del profilo.</param>
        /// <param name="utente">Utente.</param>
        /// <returns>Record dal DB valorizzato.</returns>
        public ClsAcquisizioneValoriDefault GetByPK(Object parcodiceProfilo, Object utente)
        {
            const string NomeMetodo = "GetByPK";
            string chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // Both key parts are passed through untyped; when no row is found the result is
                // null, which is returned as is and not reported as an error.
                DB.Acquisizione_ValoriDefault gestioneDB = DB.Acquisizione_ValoriDefault.GetByPk(parcodiceProfilo, utente);
                if (gestioneDB != null)
                {
                    // The result is a separate instance built by GetGestioneByDB, not this object,
                    // so the values of this instance stay unchanged.
                    return GetGestioneByDB(gestioneDB);
                }
                return null;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return null;
            }
        }

        /// <summary>
        /// Inserisce un nuovo record nella tabella delle gestioni.
        /// </summary>
        public int Insert()
        {
            const string NomeMetodo = "Insert";
            string chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // Copies the current property values into a new DB record; if that copy fails it
                // reports the error and returns null, the call below then throws, and this catch
                // returns 0.
                DB.Acquisizione_ValoriDefault tipiDB = ValorizzaRecordByDB();
                return tipiDB.Insert();
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return 0;
            }
        }

        /// <summary>
        /// Aggiorna un record della tabella delle gestioni.
        /// </summary>
        public int Update()
        {
            const string NomeMetodo = "Update";
            string chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                DB.Acquisizione_ValoriDefault gestioniDB = ValorizzaRecordByDB();
                // Acts as insert-or-update: an instance still marked as new, meaning it was
                // constructed directly, is inserted, while one loaded through GetByPK is updated.
                if (IsNew) return gestioniDB.Insert();
                else return gestioniDB.Update();
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return 0;
            }
        }

        /// <summary>
        /// Cancella un record della tabella delle gestioni.
        /// </summary>
        public int Delete()
        {
            const string NomeMetodo = "Delete";
            string chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // The record is rebuilt from all the current values, not only the key, before the
                // DB layer deletes it.
                DB.Acquisizione_ValoriDefault gestioneDB = ValorizzaRecordByDB();
                return gestioneDB.Delete();
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return 0;
            }

        }

        #endregion

        #region Metodi Privati
        /// <summary>
        /// Valorizza il record della tabella delle gestioni partendo da un oggetto di tipo Gestione.
        /// </summary>
        /// <param name="tipiDB">Oggetto (riga db) dal quale prelevare le informazioni.</param>
        /// <returns>Record valorizzato.</returns>
        private ClsAcquisizioneValoriDefault GetGestioneByDB(DB.Acquisizione_ValoriDefault tipiDB)
        {
            const string NomeMetodo = "GetGestioneByDB";
            string chiamante = GetChiamante(NomeClasse, NomeMetodo);
            // Built with the parameterless constructor, so the sender given to this instance is
            // not passed on to the returned object.
            ClsAcquisizioneValoriDefault dbGestione = new ClsAcquisizioneValoriDefault()
            {
                TipoAcquisizione = tipiDB.TipoAcquisizione,
                Alimentazione = tipiDB.Alimentazione,
                TipoImmagine = tipiDB.TipoImmagine,
                Luminosita = tipiDB.Luminosita,
                Contrasto = tipiDB.Contrasto,
                Risoluzione = tipiDB.Risoluzione,
                FormatoPagina = tipiDB.FormatoPagina,
                Deskew = tipiDB.Deskew,
                Duplex = tipiDB.Duplex,
                EliminaPagineBianche = tipiDB.EliminaPagineBianche,
                CodiceProfilo = tipiDB.CodiceProfilo,
                Utente = tipiDB.Utente
            };

            // Marks the object as loaded from the database, which makes a later Update call update
            // the row instead of inserting it.
            dbGestione.IsNew = false;

            return dbGestione;
        }

        /// <summary>
        /// Valorizza il record nel formato per il DB per poterlo gestire dalle classi sul database.
        /// </summary>
        /// <returns>Record del DB valorizzato.</returns>
        private DB.Acquisizione_ValoriDefault ValorizzaRecordByDB()
        {
            const string NomeMetodo = "ValorizzaRecordByDB";
            string chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // Field-for-field copy of the twelve values, the reverse of GetGestioneByDB; a
                // field added to only one of the two mappings is lost on a read-then-write round
                // trip.
                DB.Acquisizione_ValoriDefault dbGestione = new DB.Acquisizione_ValoriDefault()
                {
                    TipoAcquisizione = this.TipoAcquisizione,
                    Alimentazione = this.Alimentazione,
                    TipoImmagine = this.TipoImmagine,
                    Luminosita = this.Luminosita,
                    Contrasto = this.Contrasto,
                    Risoluzione = this.Risoluzione,
                    FormatoPagina = this.FormatoPagina,
                    Deskew = this.Deskew,
                    Duplex = this.Duplex,
                    EliminaPagineBianche = this.EliminaPagineBianche,
                    CodiceProfilo = this.CodiceProfilo,
                    Utente = this.Utente

                };

                return dbGestione;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return null;
            }
        }

        #endregion

        #region Classi e Collection Interne
        /// <summary>
        /// Collezione di classi di tipo ClsAcquisizioneValoriDefault
        /// </summary>
        [Serializable]
        public class ClsAcquisizioneValoriDefault_Collection : List<ClsAcquisizioneValoriDefault>
        {
            /// <summary>
            /// Row total for a paged search, kept apart from Count because a page holds fewer items
            /// than the full result; nothing in this class sets it, so it stays 0 unless a caller
            /// assigns it.
            /// </summary>
            private int _totaleRighePerPaginazione = 0;

            public ClsAcquisizioneValoriDefault_Collection()
                : base()
            {

            }

            public int TotaleRighePerPaginazione
            {
                get { return _totaleRighePerPaginazione; }
                set { _totaleRighePerPaginazione = value; }
            }


        }


        #endregion
    }
}
