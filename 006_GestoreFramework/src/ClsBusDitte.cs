/*
 * Maps rows of DB.BUS_Ditte to and from this business object. Each row links a DittaBed value to
 * an AziendaBusiness plus DittaBusiness pair. The static getters read through DB.BUS_Ditte and
 * turn each row into an instance via GetBUS_DitteGestitiByDB. Insert, Update and Delete go the
 * other way, building a DB record with ValorizzaRecordBUS_DitteByDB. No method throws to its
 * caller: each one reports through ClsGestioneMessaggi and returns null, false or 0 instead.
 * Instance methods report with senderPerGestore, while the static ones, which have no instance,
 * use senderStatico.
 */
using System;
using System.Collections.Generic;
using GestoreMessaggi;
using Utility;

namespace GestoreFramework
{
    public class ClsBusDitte : Cls_Base
    {
        #region Costanti, Variabili, Proprieta'
        private const string NomeClasse = "ClsBusDitte";
        /// <summary>
        /// Sender for error messages raised by the static methods, which cannot reach an instance
        /// sender; it is shared by all instances of the class.
        /// </summary>
        private static object senderStatico;

        private string dittaBed;
        /// <summary>
        /// The description fields are for display only. Only GetByPKAziendaBusiness fills them, and
        /// ValorizzaRecordBUS_DitteByDB leaves them out of the record sent to the database.
        /// </summary>
        private string descrizioneDittaBed;

        private string aziendaBusiness; //azienda ditta business
        private string dittaBusiness; // ditta di business
        private string descrizioneDittaBusiness; //Ragione sociale ditla business
        #endregion

        #region Constructor
        public ClsBusDitte() { }
        public ClsBusDitte(object sender) : base(sender) { }
        #endregion

        #region Property
        public string DittaBed
        {
            get { return dittaBed; }
            set { dittaBed = value; }
        }

        public string DescrizioneDittaBed
        {
            get { return descrizioneDittaBed; }
            set { descrizioneDittaBed = value; }
        }

        public string AziendaBusiness
        {
            get { return aziendaBusiness; }
            set { aziendaBusiness = value; }
        }

        public string DittaBusiness
        {
            get { return dittaBusiness; }
            set { dittaBusiness = value; }
        }

        public string DescrizioneDittaBusiness
        {
            get { return descrizioneDittaBusiness; }
            set { descrizioneDittaBusiness = value; }
        }
        #endregion

        #region Metodi

        /// <summary>
        /// Controlla che i dati siano coerenti e possano andare in pancia alla chiamata sql
        /// num.controlli = 3
        /// </summary>
        /// solo le chiavi primarie vanno controllate perchè i campi rimanenti vanno in delete
        /// <returns></returns>
        public bool ValidaDati()
        {
            string NomeMetodo = "ValidaDati";
            string NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                #region Controllo Chiavi Primarie
                // The keys are checked in the order azienda, ditta business, DittaBed, and only
                // the first missing one is reported. A record missing all three therefore yields
                // only the azienda message. Null and empty strings are rejected, but a string of
                // spaces passes.
                if (aziendaBusiness == null || aziendaBusiness == string.Empty)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzione, "Il nome azienda non può essere nullo.");
                    return false;
                }

                if (dittaBusiness == null || dittaBusiness == string.Empty)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzione, "La ditta business non può essere nullo.");
                    return false;
                }


                if (dittaBed == null || dittaBed == string.Empty)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzione, "La ditta non può essere nullo.");
                    return false;
                }
                #endregion

                return true;
            }

            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzione, ex.ToString());
                return false;
            }
        }

        #region Get
        /// <summary>
        /// Reads every BUS_Ditte row and converts each one with GetBUS_DitteGestitiByDB, so the
        /// descriptions stay null here, unlike in GetByPKAziendaBusiness. If the DB layer returns
        /// null, the foreach throws and the method returns null rather than an empty list.
        /// </summary>
        public BUS_Ditte_Collection GetAllCollection()
        {
            string NomeMetodo = "GetAllCollection";
            string NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.BUS_Ditte_Collection tipiBUS_DitteDB = DB.BUS_Ditte.GetAllCollection();
                BUS_Ditte_Collection BUS_DitteGestiti = new BUS_Ditte_Collection();

                foreach (DB.BUS_Ditte busDitteDB in tipiBUS_DitteDB)
                {
                    BUS_DitteGestiti.Add(GetBUS_DitteGestitiByDB(busDitteDB));
                }
                return BUS_DitteGestiti;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzione, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// tramite il campo di Business "" posso ottenere le ditte Gestite tramite l'INNER JOIN
        /// </summary>
        /// <param name="par_AziendaBusiness"></param>
        /// <returns></returns>
        public static BUS_Ditte_Collection GetByPKAziendaBusiness(object par_AziendaBusiness)
        {
            string NomeMetodo = "GetByPKAziendaBusiness";
            string NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Rows are filtered on the AziendaBusiness key. A null result from the DB layer
                // yields an empty collection, not null.
                DB.BUS_Ditte_Collection tipiBUS_DitteDB = DB.BUS_Ditte.GetByPkAziendaBusiness(par_AziendaBusiness);
                BUS_Ditte_Collection DitteGestite = new BUS_Ditte_Collection();
                ClsDitte dittaBED = new ClsDitte();

                if (tipiBUS_DitteDB != null)
                {
                    DB.tabanaz dittaBusiness;
                    ClsBusDitte DittaConfigurazione;
                    foreach (DB.BUS_Ditte busDitteDB in tipiBUS_DitteDB)
                    {
                        // For each row, the business company is looked up in tabanaz by ditta and
                        // azienda, and the DittaBed description comes from ClsDitte.GetByPK. That
                        // DittaBed lookup runs before the tabanaz check, so an exception in it
                        // ends the whole call in the catch.
                        dittaBusiness = DB.tabanaz.GetByPk(busDitteDB.DittaBusiness, busDitteDB.AziendaBusiness);
                        DittaConfigurazione = GetBUS_DitteGestitiByDB(busDitteDB);
                        DittaConfigurazione.DescrizioneDittaBed = dittaBED.GetByPK(busDitteDB.DittaBed).Descrizione;
                        // Rows whose tabanaz entry is missing are dropped, so the returned list
                        // can be shorter than the set of rows read from BUS_Ditte.
                        if (dittaBusiness != null)
                        { 
                            DittaConfigurazione.DescrizioneDittaBusiness = dittaBusiness.tb_azrags1;
                            DitteGestite.Add(DittaConfigurazione);
                        }
                    }
                }

                return DitteGestite;
            }
            catch
            {
                // Unlike the other getters, this catch discards the exception text. It raises the
                // fixed error type ErroreTaskDbBed with ATTENZIONE severity and no message
                // arguments.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeFunzione, clsErrori.enumTipoErrore.ErroreTaskDbBed, ClsStrutture.enumTipoErrore.ATTENZIONE, new string[0]);
                return null;
            }
        }

        /// <summary>
        /// Looks up a single row by the business pair, with ditta passed before azienda. It returns
        /// null both when no row matches and on error, so the result alone does not tell the two
        /// cases apart.
        /// </summary>
        public static ClsBusDitte GetByDittaBusiness(object par_DittaBusiness, object par_AziendaBusiness)
        {
            string NomeMetodo = "GetByDittaBusiness";
            string NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.BUS_Ditte tipiBUS_DitteDB = DB.BUS_Ditte.GetByDittaBusiness(par_DittaBusiness, par_AziendaBusiness);

                if (tipiBUS_DitteDB != null)
                {
                    return GetBUS_DitteGestitiByDB(tipiBUS_DitteDB);
                }
                return null;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeFunzione, ex.ToString());
                return null;
            }
        }

        /// <summary>
        ///Metodo Get OverLoaded
        /// </summary>
        /// <param name="par_DittaBed"></param>
        /// <returns></returns>
        public static ClsBusDitte GetByDittaBed(object par_DittaBed)
        {
            string NomeMetodo = "GetByDittaBed";
            string NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Same lookup-and-convert pattern as GetByDittaBusiness, keyed on DittaBed only. A
                // null result means no row or an error.
                DB.BUS_Ditte tipiBUS_DitteDB = DB.BUS_Ditte.GetByDittaBed(par_DittaBed);

                if (tipiBUS_DitteDB != null)
                {
                    return GetBUS_DitteGestitiByDB(tipiBUS_DitteDB);
                }
                return null;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeFunzione, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Questo metodo industriale permette di ricavare un'istanza della Classe Cls_*****
        /// </summary>
        /// <param name="par_DittaBed"></param>
        /// <param name="par_AziendaBusiness"></param>
        /// <param name="par_DittaBusines"></param>
        /// <returns></returns>
        public static ClsBusDitte GetByPK(object par_DittaBed, object par_AziendaBusiness, object par_DittaBusines)
        {
            string NomeMetodo = "GetByPK";
            string NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // The full key is passed in the order DittaBed, azienda, ditta business. A match
                // returns an instance holding only those three keys.
                DB.BUS_Ditte tipiBUS_DitteDB = DB.BUS_Ditte.GetByPk(par_DittaBed, par_AziendaBusiness, par_DittaBusines);

                if (tipiBUS_DitteDB != null)
                {
                    return GetBUS_DitteGestitiByDB(tipiBUS_DitteDB);
                }
                return null;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeFunzione, ex.ToString());
                return null;
            }
        }
        #endregion

        #region Insert Gestiti

        /// <summary>
        /// Sends the three keys to the DB layer without calling ValidaDati first, unlike Update. It
        /// returns whatever the DB layer's Insert returns, or 0 after reporting an exception.
        /// </summary>
        public int Insert()
        {
            string NomeMetodo = "Insert";
            string NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                #region valorizzo il record
                // If ValorizzaRecordBUS_DitteByDB fails, it returns null, the Insert call below
                // throws, and the catch returns 0.
                DB.BUS_Ditte dateDicDB = ValorizzaRecordBUS_DitteByDB();
                #endregion

                return dateDicDB.Insert();

            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzione, ex.ToString());
                return 0;
            }
        }
        #endregion

        #region Update Gestiti
        ///Viene fatto un controllo iniziale sulla validita dei dati obbligatori prima di inviare le informazioni al lato SQL
        public int Update()
        {
            string NomeMetodo = "Update";
            string NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                #region valorizzo il record
                DB.BUS_Ditte tipiBUS_DitteDB = ValorizzaRecordBUS_DitteByDB();
                #endregion


                // The record is built before validation. When ValidaDati fails, it has already
                // reported its own message, and Update returns 0 without calling the database.
                if (ValidaDati()) return tipiBUS_DitteDB.Update();
                else return 0;

            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzione, ex.ToString());
                return 0;
            }
        }
        #endregion // Update

        #region Delete Gestiti

        /// <summary>
        /// Also skips ValidaDati, so the DB layer receives whatever keys are currently set,
        /// including null ones.
        /// </summary>
        public int Delete()
        {
            string NomeMetodo = "Delete";
            string NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                #region valorizzo il record
                DB.BUS_Ditte tipiBUS_DitteDB = ValorizzaRecordBUS_DitteByDB();
                #endregion

                return tipiBUS_DitteDB.Delete();
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzione, ex.ToString());
                return 0;
            }
        }
        #endregion

        #region Funzioni Private
        /// <summary>
        /// Torna un'istanza della classe con le caratteristiche dell'oggetto del database
        /// </summary>
        /// <param name="tipiBUS_DitteDB"></param>
        /// <returns></returns>
        private static ClsBusDitte GetBUS_DitteGestitiByDB(DB.BUS_Ditte tipiBUS_DitteDB)
        {
            string NomeMetodo = "GetBUS_DitteGestitiByDB";
            string NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Copies only the three key columns, so the new instance has no descriptions.
                // dittaBusiness is set through the field and the other keys through properties,
                // with the same effect.
                return new ClsBusDitte()
                {
                    AziendaBusiness = tipiBUS_DitteDB.AziendaBusiness,
                    dittaBusiness = tipiBUS_DitteDB.DittaBusiness,
                    DittaBed = tipiBUS_DitteDB.DittaBed,
                };
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeFunzione, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Valorizza il record con i dati da passare alla Storeprocedur
        /// </summary>
        /// <returns></returns>
        private DB.BUS_Ditte ValorizzaRecordBUS_DitteByDB()
        {
            string NomeMetodo = "ValorizzaRecordBUS_DitteByDB";
            string NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Because the record carries just the keys, Insert, Update and Delete all act on
                // the same three values from this instance.
                return new DB.BUS_Ditte()
                {
                    /*praticamente sono tutte chiavi primarie*/
                    DittaBed = this.DittaBed,
                    AziendaBusiness = this.AziendaBusiness,
                    DittaBusiness = this.DittaBusiness,
                };
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzione, ex.ToString());
                return null;
            }
        }
        #endregion

        #endregion

        #region Classi
        /// <summary>
        /// Classe specifica per elencare una collection
        /// </summary>
        [Serializable()]
        public class BUS_Ditte_Collection : List<ClsBusDitte>
        {
            ///Oggetto di appoggio pe indicare un parametro di ritorno riguardante i totali prima della paginazione
            private int _totaleRighePerPaginazione = 0;
            /// <summary>
            /// Stays 0 unless a caller sets it; none of the getters in this class fill it.
            /// </summary>
            public Int32 TotaleRighePerPaginazione
            {
                get { return _totaleRighePerPaginazione; }
                set { _totaleRighePerPaginazione = value; }
            }
        }
        #endregion
    }
}
