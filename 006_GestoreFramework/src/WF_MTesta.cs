/*
 * Maps a workflow header record between the DB.WF_Mod_Testa row and a bindable object whose
 * setters raise PropertyChanged only on real changes. The three flags are stored in the database
 * as "S"/"N" strings: GetDB turns them into bools and ValorizzaRecordByDB turns them back. The
 * static loaders read one or all rows and convert each with GetDB. The instance methods validate,
 * build a DB record and hand it to the DB layer. Failures are reported through
 * ClsGestioneMessaggi.GeneraErrore, using a caller name built by GetChiamante, and come back as
 * null or -1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GestoreMessaggi;
using Utility;
namespace GestoreFramework
{
    public class clsWF_MTesta : Cls_Base , INotifyPropertyChanged
    {
        #region Variabili Private

        private const string NomeClasse = "clsWF_MTesta";

        /// <summary>
        /// Sender passed to the message manager by the static methods and by testPreSalva. It is
        /// shared by all instances, so whichever value was assigned last is used. The CRUD methods
        /// use senderPerGestore instead.
        /// </summary>
        public static object senderStatico;

        private int _codice;
        private string _Descrizione;
        private bool _flgBloccoFascCat;
        private bool _flgBloccoDoc;
        private bool _flgAbiliAttPer;

        #endregion Variabili Private


        #region Costruttori
        /// <summary>
        /// A new object has code 0, an empty description and all flags false; Insert fails
        /// validation until Descrizione is given text.
        /// </summary>
        public clsWF_MTesta()
        {
            _codice = 0;
            _Descrizione = "";
            _flgAbiliAttPer = false;
            _flgBloccoDoc = false;
            _flgBloccoFascCat = false;
        }
        #endregion Costruttori
        #region Funzioni Private
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the given name; nothing happens when there are no
        /// subscribers.
        /// </summary>
        protected void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }

        /// <summary>
        /// Each setter compares with the current value and raises the event only on a change, so
        /// assigning the same value twice notifies once.
        /// </summary>
        public int Codice { get { return _codice; } set { if (value != Codice) { _codice = value; OnPropertyChanged("codice"); } } }
        public string Descrizione { get { return _Descrizione; } set { if (value != Descrizione) { _Descrizione = value; OnPropertyChanged("Descrizione"); } } }
        public bool flgBloccoFascCat { get { return _flgBloccoFascCat; } set { if (value != flgBloccoFascCat) { _flgBloccoFascCat = value; OnPropertyChanged("flgBloccoFascCat"); } } }
        public bool flgBloccoDoc { get { return _flgBloccoDoc; } set { if (value != flgBloccoDoc) { _flgBloccoDoc = value; OnPropertyChanged("flgBloccoDoc"); } } }
        public bool flgAbiliAttPer { get { return _flgAbiliAttPer; } set { if (value != flgAbiliAttPer) { _flgAbiliAttPer = value; OnPropertyChanged("flgAbiliAttPer"); } } }
        #endregion Funzioni Private
        #region Static

        /// <summary>
        /// Returns null both when no row matches the key and when an error occurs (the error is
        /// also reported), so a null result alone does not say which case happened.
        /// </summary>
        public static clsWF_MTesta GetByPk(Object Codice)
        {
            const string NomeMetodo = "GetByPK";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.WF_Mod_Testa dbReturn = DB.WF_Mod_Testa.GetByPk(Codice);

                if (dbReturn != null)
                {
                    return clsWF_MTesta.GetDB(dbReturn);
                }
                else
                {
                    return null;
                }


            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Alto);
                return null;
            }

        }


        /// <summary>
        /// A null wmt_Codice becomes 0. A flag is true only when its text is "S" in any case ("s"
        /// counts too), and anything else is false. If a flag field is null, ToUpper throws, and
        /// the catch reports the error and returns null.
        /// </summary>
        public static clsWF_MTesta GetDB(DB.WF_Mod_Testa db)
        {
            const string NomeMetodo = "GetDB";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                clsWF_MTesta ReturnDB = new clsWF_MTesta();
                ReturnDB.Codice = db.wmt_Codice ?? 0;
                ReturnDB.flgAbiliAttPer = ((db.wmt_flgAbiliAttPers.ToUpper() == "S") ? true : false);
                ReturnDB.flgBloccoDoc = ((db.wmt_flgBloccoDoc.ToUpper() == "S") ? true : false);
                ReturnDB.flgBloccoFascCat = ((db.wmt_flgBloccoFascCat.ToUpper() == "S") ? true : false);
                ReturnDB.Descrizione = db.wmt_Descrizione;
                return ReturnDB;

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Alto);
                return null;
            }

        }
        #endregion Static


        #region Operazioni CRUD
        ///<summary>
        ///Metodo di salvataggio. Salva l'oggetto corrente su database
        ///</summary>
        public Int32 Insert()
        {
            //Salvo il nome che usato dal gestore messaggi per individuare il metodo dove viene generata l'eccezzione
            const string NomeMetodo = "Insert";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Insert checks only the description; on failure it returns -1, otherwise it
                // returns whatever DbObject.Insert returns.
                if (!testPreSalva()) return -1;
                DB.WF_Mod_Testa DbObject = ValorizzaRecordByDB();
                return DbObject.Insert();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Alto);
                return -1;
            }
        }

        ///<summary>
        ///Metodo di update. Aggiorna i record su database con i valori correnti
        ///</summary>
        public Int32 Update()
        {
            //Salvo il nome che usato dal gestore messaggi per individuare il metodo dove viene generata l'eccezzione
            const string NomeMetodo = "Update";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Update validates with Valida rather than testPreSalva, so an empty description
                // is not blocked here.
                if (!Valida()) return -1;
                DB.WF_Mod_Testa DbObject = ValorizzaRecordByDB();
                return DbObject.Update();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Alto);
                return -1;
            }
        }

        ///<summary>
        ///metodo di cancellazione. Elimina i dati correnti da db.
        ///</summary>
        public Int32 Delete()
        {
            //Salvo il nome che usato dal gestore messaggi per individuare il metodo dove viene generata l'eccezzione
            const string NomeMetodo = "Delete";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // The result is whatever DeleteCascate returns; -1 is returned when
                // ValidaCancellazione refuses or an exception occurs.
                if (ValidaCancellazione())
                {
                    DB.WF_Mod_Testa DbObject = ValorizzaRecordByDB();
                    return DeleteCascate();
                }
                else
                {
                    return -1;
                }
                
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Alto);
                return -1;
            }
        }


        public Int32 DeleteCascate()
        {
            try
            {
                return 1;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        ///<summary>
        ///Dalla classe corrente, estrapolo la struttura dati necessaria al salvataggio Su Amministrazione
        ///</summary>
        public DB.WF_Mod_Testa ValorizzaRecordByDB()
        {
            //Salvo il nome che usato dal gestore messaggi per individuare il metodo dove viene generata l'eccezzione
            const string NomeMetodo = "ValorizzaRecordByDB";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Reverse of GetDB: true becomes "S" and false becomes "N", so flags survive a
                // round trip. Codice is written as it stands, which is 0 for a new object.
                return new DB.WF_Mod_Testa()
                {
                    wmt_Codice = this.Codice,
                    wmt_Descrizione = this.Descrizione,
                    wmt_flgAbiliAttPers = this.flgAbiliAttPer ? "S" : "N",
                    wmt_flgBloccoDoc = this.flgBloccoDoc ? "S" : "N",
                    wmt_flgBloccoFascCat = this.flgBloccoFascCat ? "S" : "N"
                };

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Alto);
                return null;
            }
        }
        #endregion Operazioni CRUD

        #region Test

        public bool testPreSalva()
        {
            // A null description, e.g. one loaded from a row with a null wmt_Descrizione, throws
            // here; Insert's catch then reports it and returns -1.
            if (_Descrizione.Length == 0)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, "testPreSalva", "Nessuna descrizione inserita!", ClsStrutture.enumTipoErrore.Bassa);
                return false;
            }
            
            return true;
        }

        public bool Valida()
        {
            return true;
        }

        public bool ValidaCancellazione()
        {
            return true;
        }

        #endregion Test

        #region Enum Of Classes
        /// <summary>
        /// Loads every row in the DB layer's default order and converts each one with GetDB. A null
        /// DB collection gives an empty result, while an exception gives null.
        /// </summary>
        public static clsWF_MTesta_Collection GetAllCollection()
        {
            //Salvo il nome che usato dal gestore messaggi per individuare il metodo dove viene generata l'eccezzione
            const string NomeMetodo = "GetAllCollection";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.WF_Mod_Testa_Collection riempita = DB.WF_Mod_Testa.GetAllCollection();
                clsWF_MTesta_Collection ClasseCollection = new clsWF_MTesta_Collection();

                if (riempita != null)
                {
                    foreach (DB.WF_Mod_Testa tpDB in riempita)
                    {
                        ClasseCollection.Add(clsWF_MTesta.GetDB(tpDB));
                    }
                }

                return ClasseCollection;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Alto);
                return null;
            }
        }

        /// <summary>
        /// Same rows sorted by wmt_Descrizione, with one extra item appended last, built by GetDB
        /// from a freshly created empty DB record.
        /// </summary>
        public static clsWF_MTesta_Collection GetAllCollectionWithBullValue()
        {
            //Salvo il nome che usato dal gestore messaggi per individuare il metodo dove viene generata l'eccezzione
            const string NomeMetodo = "GetAllCollection";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.WF_Mod_Testa_Collection riempita = DB.WF_Mod_Testa.GetAllCollection_Ord_Pers("wmt_Descrizione");
                clsWF_MTesta_Collection ClasseCollection = new clsWF_MTesta_Collection();

                if (riempita != null)
                {
                    foreach (DB.WF_Mod_Testa tpDB in riempita)
                    {
                        ClasseCollection.Add(clsWF_MTesta.GetDB(tpDB));
                    }
                }

                DB.WF_Mod_Testa tpDB_null = new DB.WF_Mod_Testa ();
                ClasseCollection.Add(clsWF_MTesta.GetDB(tpDB_null));

                return ClasseCollection;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Alto);
                return null;
            }
        }

        /// <summary>
        /// Returns every row sorted by wmt_Descrizione, like GetAllCollectionWithBullValue but
        /// without the extra item; no field is filtered.
        /// </summary>
        public static clsWF_MTesta_Collection GetAllCollectionAttive() 
        {
            //Salvo il nome che usato dal gestore messaggi per individuare il metodo dove viene generata l'eccezzione
            const string NomeMetodo = "GetAllCollection";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.WF_Mod_Testa_Collection riempita = DB.WF_Mod_Testa.GetAllCollection_Ord_Pers ("wmt_Descrizione");
                clsWF_MTesta_Collection ClasseCollection = new clsWF_MTesta_Collection();

                if (riempita != null)
                {
                    foreach (DB.WF_Mod_Testa tpDB in riempita)
                    {
                        ClasseCollection.Add(clsWF_MTesta.GetDB(tpDB));
                    }
                }

                return ClasseCollection;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Alto);
                return null;
            }
        }
        #endregion Enum Of Classes
    }

    /// <summary>
    /// List of header objects that also carries a total row count for paging, stored separately
    /// from Count.
    /// </summary>
    [Serializable]
    public class clsWF_MTesta_Collection : List<clsWF_MTesta>
    {
        /// <summary>
        /// Set by whoever fills the collection for paging; the loaders in this class never assign
        /// it, so their results report 0.
        /// </summary>
        int _totaleRighePerPaginazione = 0;

        public clsWF_MTesta_Collection()
        { 
        }

        public int TotaleRighePerPaginazione
        {
            get
            {
                return _totaleRighePerPaginazione;
            }
            set
            {
                _totaleRighePerPaginazione = value;
            }
        }
    }
}
