/*
 * Maps notification records for electronic invoices between this business class and the
 * DB.FE_Consolle_Notifiche data layer. Every write method first copies the properties into a fresh
 * DB record through ValorizzaRecord, calls the matching DB operation, and reports failure by
 * appending text to the caller's strError instead of throwing. The read methods run a DB query and
 * turn each returned row into a new instance through ValorizzaClasseByDB. The second Insert
 * overload can also update a ClsFE_Consolle object once the notification is stored. Selezionata
 * lives only on the object and is never copied to or from the DB record.
 */
using System;
using System.Collections.Generic;
using DB;

namespace GestoreFramework
{
    /// <summary>
    ///  fatture elettroniche - notifiche derivanti dalla ricezione pec o dallo SDI
    /// </summary>
    public class ClsFE_Consolle_Notifiche : Cls_Base
    {
        #region constants

        /// <summary>
        /// Joined with the method name by GetChiamante to build the caller label that error reports
        /// carry.
        /// </summary>
        private const string NomeClasse = "ClsFE_Consolle_Notifiche";

        #endregion

        #region variables

        /// <summary>
        /// Record key; the plain Insert sends it as set, while the overload taking a consolle
        /// replaces it with a newly computed value.
        /// </summary>
        private int? _Id_Notifica;
        public int? Id_Notifica
        {
            get { return _Id_Notifica; }
            set { _Id_Notifica = value; }
        }
        private int? _ID_Record;
        public int? ID_Record
        {
            get { return _ID_Record; }
            set { _ID_Record = value; }
        }
        /// <summary>
        /// Together with ChiaveRecordCategoria it describes the linked document; GetByPkDocumento
        /// looks a notification up by the same pair plus the current company code.
        /// </summary>
        private int? _CodiceCategoria;
        public int? CodiceCategoria
        {
            get { return _CodiceCategoria; }
            set { _CodiceCategoria = value; }
        }
        private int? _ChiaveRecordCategoria;
        public int? ChiaveRecordCategoria
        {
            get { return _ChiaveRecordCategoria; }
            set { _ChiaveRecordCategoria = value; }
        }
        private string _Tipo;
        public string Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }
        private DateTime? _DataArrivoMail;
        public DateTime? DataArrivoMail
        {
            get { return _DataArrivoMail; }
            set { _DataArrivoMail = value; }
        }
        private string _FileXml;
        public string FileXml
        {
            get { return _FileXml; }
            set { _FileXml = value; }
        }
        private short? _TipoPec;
        public short? TipoPec
        {
            get { return _TipoPec; }
            set { _TipoPec = value; }
        }
        private string _Oggetto;
        public string Oggetto
        {
            get { return _Oggetto; }
            set { _Oggetto = value; }
        }
        private short? _TipoSDI;
        public short? TipoSDI
        {
            get { return _TipoSDI; }
            set { _TipoSDI = value; }
        }
        private string _Errori;
        public string Errori
        {
            get { return _Errori; }
            set { _Errori = value; }
        }
        private string _Descrizione;
        public string Descrizione
        {
            get { return _Descrizione; }
            set { _Descrizione = value; }
        }
        /// <summary>
        /// Used with the record id and a type number to filter notifications in
        /// GetnotifichePAByIdRecordTipoU_IdNotifica and GetNotificheSDI_ByIdRecordTipoU_IdNotifica.
        /// </summary>
        private string _U_IdNotifica;
        public string U_IdNotifica
        {
            get { return _U_IdNotifica; }
            set { _U_IdNotifica = value; }
        }

        #endregion

        #region CONSTRUCTOR

        //This constructor class has no parameters
        public ClsFE_Consolle_Notifiche()
        { }

        //This constructor class has sender for Gestore Messaggi
        public ClsFE_Consolle_Notifiche(object senderPerGestore)
            : base(senderPerGestore)
        { }

        #endregion

        /// <summary>
        /// Neither ValorizzaRecord nor ValorizzaClasseByDB copies this flag, so it is never saved
        /// and is false on every instance loaded from the database.
        /// </summary>
        private bool _Selezionata = false;
        public bool Selezionata
        {
            get { return _Selezionata; }
            set { _Selezionata = value; }
        }

        #region privateMethod

        #region DbMethod

        #region Insert

        /// <summary>
        /// Every insert, update and delete builds its DB record here, so a new persisted field has
        /// to be added both here and in ValorizzaClasseByDB or it is silently dropped.
        /// </summary>
        private DB.FE_Consolle_Notifiche ValorizzaRecord()
        {
            DB.FE_Consolle_Notifiche notifiche = new DB.FE_Consolle_Notifiche
            {
                Id_Notifica = Id_Notifica,
                ID_Record = ID_Record,
                CodiceCategoria = CodiceCategoria,
                ChiaveRecordCategoria = ChiaveRecordCategoria,
                Tipo = Tipo,
                DataArrivoMail = DataArrivoMail,
                FileXml = FileXml,
                TipoPec = TipoPec,
                Oggetto = Oggetto,
                TipoSDI = TipoSDI,
                Errori = Errori,
                Descrizione = Descrizione,
                U_IdNotifica = U_IdNotifica
            };

            return notifiche;
        }

        /// <summary>
        /// Built with the parameterless constructor, so loaded instances carry no sender for the
        /// message manager.
        /// </summary>
        private static ClsFE_Consolle_Notifiche ValorizzaClasseByDB(DB.FE_Consolle_Notifiche objDb)
        {
            return new ClsFE_Consolle_Notifiche
            {
                Id_Notifica = objDb.Id_Notifica,
                ID_Record = objDb.ID_Record,
                CodiceCategoria = objDb.CodiceCategoria,
                ChiaveRecordCategoria = objDb.ChiaveRecordCategoria,
                Tipo = objDb.Tipo,
                DataArrivoMail = objDb.DataArrivoMail,
                FileXml = objDb.FileXml,
                TipoPec = objDb.TipoPec,
                Oggetto = objDb.Oggetto,
                TipoSDI = objDb.TipoSDI,
                Errori = objDb.Errori,
                Descrizione = objDb.Descrizione,
                U_IdNotifica = objDb.U_IdNotifica
            };
        }

        /// <summary>
        /// Inserts with Id_Notifica exactly as the caller set it; messages are appended to
        /// strError, so text from earlier calls is kept.
        /// </summary>
        public bool Insert(ref string strError)
        {
            string nomeFunzione = "Insert";
            string chiamante = GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.FE_Consolle_Notifiche objDb = ValorizzaRecord();

                int result = objDb.Insert();

                // Only -1 from the data layer counts as failure; any other return value is treated
                // as success.
                if (result == -1)
                {
                    strError = strError + "Errore nel salvataggio dei dati della consolle. ";
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                strError = strError + "Errore nel salvataggio dei dati della consolle. Err: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Computes a new key, inserts, writes the key back, and if bAggConsolle is true then saves
        /// objConsolle as well; the whole call succeeds only if every step it runs succeeds.
        /// </summary>
        public bool Insert(ClsFE_Consolle objConsolle, bool bAggConsolle, ref string strError)
        {
            string nomeFunzione = "Insert";
            string chiamante = GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.FE_Consolle_Notifiche objDb = ValorizzaRecord();
                // The key is the current maximum plus one: if GetMaxCodice returns 41, the new
                // notification gets 42.
                objDb.Id_Notifica = (DB.FE_Consolle_Notifiche.GetMaxCodice() + 1);
                string strErrore = "";
                // The boolean result is mapped to 0 or -1 so the same -1 check as the other write
                // methods can follow; only the fixed message is added to strError.
                int result = objDb.Insert(null, false, ref strErrore) ? 0 : -1;

                if (result == -1)
                {
                    strError = strError + "Errore nel salvataggio dei dati della consolle. ";
                    return false;
                }

                // Copies the assigned key back so the caller's object matches the stored row.
                Id_Notifica = objDb.Id_Notifica;

                // Runs only after the notification is stored, so a false result here means the
                // notification was saved but the consolle update failed.
                if (bAggConsolle)
                    return objConsolle.Update(ref strError);

                return true;
            }
            catch (Exception ex)
            {
                strError = strError + "Errore nel salvataggio dei dati della consolle. Err: " + ex.Message;
                return false;
            }
        }

        #endregion

        #region Update

        /// <summary>
        /// The row to change is identified by the values ValorizzaRecord copies, so the key
        /// properties must already match an existing record.
        /// </summary>
        public bool Update(ref string strError)
        {
            string nomeFunzione = "Update";
            string chiamante = GetChiamante(NomeClasse, nomeFunzione);
            
            try
            {
                DB.FE_Consolle_Notifiche objDb = ValorizzaRecord();
                int result = objDb.Update();

                if (result == -1)
                {
                    strError = strError + "Errore nell'aggiornamento  dei dati della consolle. ";
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                strError = strError + "Errore nell'aggiornamento  dei dati della consolle. Err: " + ex.Message;
                return false;
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Like Update, the target row is identified by the copied property values.
        /// </summary>
        public bool Delete(ref string strError)
        {
            string nomeFunzione = "Delete";
            string chiamante = GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.FE_Consolle_Notifiche objDb = ValorizzaRecord();
                int result = objDb.Delete();

                if (result == -1)
                {
                    strError = strError + "Errore nella Cancellazione dei dati della consolle. ";
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                strError = strError + "Errore nella Cancellazione dei dati della consolle. Err: " + ex.Message;
                return false;
            }
        }

        #endregion

        #region Get

        /// <summary>
        /// Returns an empty collection when the data layer gives null, and null only when an
        /// exception was caught and logged.
        /// </summary>
        public static ClsFE_Consolle_Notifiche_Collection GetByIdRecord(int idRecord)
        {
            string nomeFunzione = "GetAllCollection";
            string chiamante = GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.FE_Consolle_Notifiche_Collection arraydbCollaction = DB.FE_Consolle_Notifiche.GetByIdRecord(idRecord);
                ClsFE_Consolle_Notifiche_Collection arrayCls = new ClsFE_Consolle_Notifiche_Collection();
                if (arraydbCollaction != null)
                {
                    foreach (DB.FE_Consolle_Notifiche tipiOperatDB in arraydbCollaction)
                    {
                        arrayCls.Add(ValorizzaClasseByDB(tipiOperatDB));
                    }
                }

                return arrayCls;
            }
            catch (Exception ex)
            {
                // Logged with a null sender because a static method has no instance sender.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(null, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.BUSINESSLOGIC);
                return null;
            }
        }

        public static ClsFE_Consolle_Notifiche_Collection GetnotifichePAByIdRecordTipoU_IdNotifica(int idRecord, int tipo, string U_IdNotifica)
        {
            string nomeFunzione = "GetAllCollection";
            string chiamante = GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                // Calls the PEC query of the data layer, passing the literal "P" alongside the
                // caller's filters.
                DB.FE_Consolle_Notifiche_Collection arraydbCollaction = DB.FE_Consolle_Notifiche.PEC_GetByTipoU_IdNotifica(idRecord, "P", U_IdNotifica, tipo);
                ClsFE_Consolle_Notifiche_Collection arrayCls = new ClsFE_Consolle_Notifiche_Collection();
                if (arraydbCollaction != null)
                {
                    foreach (DB.FE_Consolle_Notifiche tipiOperatDB in arraydbCollaction)
                    {
                        arrayCls.Add(ValorizzaClasseByDB(tipiOperatDB));
                    }
                }

                return arrayCls;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(null, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.BUSINESSLOGIC);
                return null;
            }
        }

        public static ClsFE_Consolle_Notifiche_Collection GetNotificheSDI_ByIdRecordTipoU_IdNotifica(int idRecord, int tipo, string U_IdNotifica)
        {
            string nomeFunzione = "GetAllCollection";
            string chiamante = GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                // Same mapping as the PEC variant, but calls the SDI query with the literal "S".
                DB.FE_Consolle_Notifiche_Collection arraydbCollaction = DB.FE_Consolle_Notifiche.SDI_GetByTipoU_IdNotifica(idRecord, "S", U_IdNotifica, tipo);
                ClsFE_Consolle_Notifiche_Collection arrayCls = new ClsFE_Consolle_Notifiche_Collection();
                if (arraydbCollaction != null)
                {
                    foreach (DB.FE_Consolle_Notifiche tipiOperatDB in arraydbCollaction)
                    {
                        arrayCls.Add(ValorizzaClasseByDB(tipiOperatDB));
                    }
                }

                return arrayCls;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(null, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.BUSINESSLOGIC);
                return null;
            }
        }

        /// <summary>
        /// The parameters, not the instance properties with the same names, are passed to the
        /// query; the instance itself is not changed.
        /// </summary>
        public ClsFE_Consolle_Notifiche GetByPkDocumento(object CodiceCategoria, object ChiaveRecordCategoria)
        {
            string nomeFunzione = "GetByPkDocumento";
            string chiamante = GetChiamante(NomeClasse, nomeFunzione);
            ClsFE_Consolle_Notifiche Gestione = null;
            try
            {
                // The lookup is also restricted to ClsFramework.CodiceDitta, so the result depends
                // on the company currently set in that shared static value.
                DB.FE_Consolle_Notifiche objDbGestione = FE_Consolle_Notifiche.GetByCodDoc(CodiceCategoria, ChiaveRecordCategoria, ClsFramework.CodiceDitta);
                if (objDbGestione != null)
                    Gestione = ValorizzaClasseByDB(objDbGestione);

                return Gestione;
            }
            catch (Exception )
            {
                // On any exception the method returns null without reporting it, so callers cannot
                // tell a failed lookup from a missing record.
                return Gestione;
            }
        }

        #endregion

        #endregion

        #endregion
    }

    #region collection

    /// <summary>
    /// List of notifications; TotaleRighePerPaginazione holds a total separate from Count and stays
    /// 0 in every method shown here.
    /// </summary>
    [Serializable]
    public class ClsFE_Consolle_Notifiche_Collection : List<ClsFE_Consolle_Notifiche>
    {
        int _totaleRighePerPaginazione = 0;

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }

    }

    #endregion
}
