/*
 * Maps one notification-field row between the DB.CampiNotifiche record and this business object in
 * both directions: GetDB builds an object from a record, and ValorizzaRecordByDB builds a record
 * from the object's properties. Insert runs Valida, defaults CodiceDitta from ClsFramework,
 * assigns the next Progressivo and then writes; Update runs Valida and then writes; Delete writes
 * without validating. The static readers query DB.CampiNotifiche and pass each record through
 * GetDB. Every method catches its own exceptions, reports them through
 * ClsGestioneMessaggi.GeneraErrore as BLOCCANTE, and returns -1, false or null instead of
 * throwing; static methods report with senderStatico and instance methods with the inherited
 * senderPerGestore.
 */
using System;
using System.Collections.Generic;

namespace GestoreFramework
{
    public class ClsCampiNotifiche : Cls_Base
    {
        private const string NomeClasse = "ClsCampiNotifiche";
        /// <summary>
        /// Shared by all instances and used only by the static methods as the sender for error
        /// reports; it stays null unless some caller assigns it.
        /// </summary>
        public static object senderStatico;
        private string _CodiceDitta;
        private Nullable<int> _CodScheda;
        private Nullable<int> _NumCampo;
        private Nullable<int> _Progressivo;
        private string _ValoreCampo;
        private string _TestoOggetto;
        private string _TestoEmail;
        private string _indirizziEmail;
        #region Costruttori
        public ClsCampiNotifiche(){ }
        public ClsCampiNotifiche(object sender) : base(sender){}

        #endregion
        #region Properties
        public string CodiceDitta
        {
            get
            {
                return _CodiceDitta;
            }
            set
            {
                _CodiceDitta = value;
            }
        }
        public Nullable<int> CodScheda
        {
            get
            {
                return _CodScheda;
            }
            set
            {
                _CodScheda = value;
            }
        }
        public Nullable<int> NumCampo
        {
            get
            {
                return _NumCampo;
            }
            set
            {
                _NumCampo = value;
            }
        }
        public Nullable<int> Progressivo
        {
            get
            {
                return _Progressivo;
            }
            set
            {
                _Progressivo = value;
            }
        }
        public string ValoreCampo
        {
            get
            {
                return _ValoreCampo;
            }
            set
            {
                _ValoreCampo = value;
            }
        }
        public string TestoOggetto
        {
            get
            {
                return _TestoOggetto;
            }
            set
            {
                _TestoOggetto = value;
            }
        }
        public string TestoEmail
        {
            get
            {
                return _TestoEmail;
            }
            set
            {
                _TestoEmail = value;
            }
        }

        public string indirizziEmail
        {
            get
            {
                return _indirizziEmail;
            }
            set
            {
                _indirizziEmail = value;
            }
        }


        #endregion
        #region Metodi
        /// <summary>
        /// Copies every field of the record one to one. On an exception it returns null, and the
        /// collection readers add that null to their result as it is.
        /// </summary>
        private static ClsCampiNotifiche GetDB(DB.CampiNotifiche db)
        {
            string metodo = "GetDB";
            string nomeMetodo = GetChiamante(NomeClasse, metodo);
            try
            {
                return      new ClsCampiNotifiche()
		{
 CodiceDitta = db.CodiceDitta, 
 CodScheda = db.CodScheda, 
 indirizziEmail = db.indirizziEmail, 
 NumCampo = db.NumCampo, 
 Progressivo = db.Progressivo, 
 ValoreCampo = db.ValoreCampo, 
 TestoOggetto = db.TestoOggetto, 
 TestoEmail = db.TestoEmail
		}
;
            }
            catch (Exception Err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodo, Err.ToString(), Utility.ClsStrutture.enumTipoErrore.BLOCCANTE);
                return null;
            }
        }
        /// <summary>
        /// Builds a fresh record from the current property values with no checks of its own.
        /// Insert, Update and Delete all depend on it, so a property added here must also be added
        /// to GetDB for values to round-trip.
        /// </summary>
        private DB.CampiNotifiche ValorizzaRecordByDB()
        {
            string metodo = "ValorizzaRecordByDB";
            string nomeMetodo = GetChiamante(NomeClasse, metodo);
            try
            {
                return  new DB.CampiNotifiche()
		{
 CodiceDitta = CodiceDitta, 
 CodScheda = CodScheda, 
 indirizziEmail = indirizziEmail, 
 NumCampo = NumCampo, 
 Progressivo = Progressivo, 
 ValoreCampo = ValoreCampo, 
 TestoOggetto = TestoOggetto, 
 TestoEmail = TestoEmail
		}
;
            }
            catch (Exception Err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeMetodo, Err.ToString(), Utility.ClsStrutture.enumTipoErrore.BLOCCANTE);
                return null;
            }
        }
        /// <summary>
        /// Returns -1 both when validation fails and when an exception is caught, and otherwise the
        /// value returned by record.Insert. Validation runs first, so an invalid object never
        /// triggers the GetMax query or changes Progressivo.
        /// </summary>
        public int Insert()
        {
            string metodo = "Insert";
            string nomeMetodo = GetChiamante(NomeClasse, metodo);
            try
            {
                if (!Valida())
                    return -1;

				// CodiceDitta has to be settled before GetMax, because the maximum is looked up
				// per CodiceDitta, CodScheda and NumCampo.
				if(String.IsNullOrEmpty(CodiceDitta))
					CodiceDitta = ClsFramework.CodiceDitta;
                    
                // Any Progressivo set by the caller is overwritten: if the highest stored value
                // for this CodiceDitta, CodScheda and NumCampo is 3, the new row gets 4.
                Progressivo =  DB.CampiNotifiche.GetMax(CodiceDitta,CodScheda,NumCampo) + 1;

                DB.CampiNotifiche record  = ValorizzaRecordByDB();
		        return record.Insert();
            }
            catch (Exception Err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeMetodo, Err.ToString(), Utility.ClsStrutture.enumTipoErrore.BLOCCANTE);
                return -1;
            }
        }
        /// <summary>
        /// Unlike Insert, it neither defaults CodiceDitta nor recomputes Progressivo; the
        /// properties are sent exactly as they stand, so an object read through one of the static
        /// getters keeps the values it was loaded with.
        /// </summary>
        public int Update()
        {
            string metodo = "Update";
            string nomeMetodo = GetChiamante(NomeClasse, metodo);
            try
            {
                if (!Valida())
                    return -1;

                DB.CampiNotifiche record  = ValorizzaRecordByDB();
		        return record.Update();
            }
            catch (Exception Err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeMetodo, Err.ToString(), Utility.ClsStrutture.enumTipoErrore.BLOCCANTE);
                return -1;
            }
        }
        /// <summary>
        /// Skips Valida, so a row can be deleted even when its values would fail validation, for
        /// example an empty ValoreCampo or indirizziEmail.
        /// </summary>
        public int Delete()
        {

            string metodo = "Delete";
            string nomeMetodo = GetChiamante(NomeClasse, metodo);
            try
            {
                DB.CampiNotifiche record  = ValorizzaRecordByDB();
		        return record.Delete();
            }
            catch (Exception Err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeMetodo, Err.ToString(), Utility.ClsStrutture.enumTipoErrore.BLOCCANTE);
                return -1;
            }
        }
        /// <summary>
        /// Stops at the first failing rule and reports only that rule's message. Length limits are
        /// checked before required fields: TestoEmail may hold at most 500 characters, and
        /// TestoOggetto and ValoreCampo at most 250, while indirizziEmail has no length limit here.
        /// TestoEmail and TestoOggetto may be null or empty.
        /// </summary>
        public bool Valida()
        {
            string metodo = "Valida";
            string nomeMetodo = GetChiamante(NomeClasse, metodo);
            try
            {
                if(this.TestoEmail != null)
		            if(TestoEmail.Length > 500){
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeMetodo, "Il campo Testo e.mail ha superato la lunghezza massima consentita.", Utility.ClsStrutture.enumTipoErrore.BLOCCANTE);
			            return false;
		            }
if(this.TestoOggetto != null)
		            if(TestoOggetto.Length > 250){
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeMetodo, "Il campo Testo oggetto  ha superato la lunghezza massima consentita.", Utility.ClsStrutture.enumTipoErrore.BLOCCANTE);
			            return false;
		            }
if(this.ValoreCampo != null)
		            if(ValoreCampo.Length > 250){
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeMetodo, "Il campo valore ha superato la lunghezza massima consentita.", Utility.ClsStrutture.enumTipoErrore.BLOCCANTE);
			            return false;
		            }

                // A null or empty ValoreCampo passes the length test above and is rejected only
                // here; a value of exactly 250 characters passes both checks, while 251 fails the
                // first.
                if (String.IsNullOrEmpty(ValoreCampo ))
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeMetodo, "Il campo valore deve essere valorizzato.", Utility.ClsStrutture.enumTipoErrore.BLOCCANTE);
                    return false;
                }
                
                if(String.IsNullOrEmpty(indirizziEmail))
		        {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeMetodo, "Il campo indirizzi Email deve essere valorizzato.", Utility.ClsStrutture.enumTipoErrore.BLOCCANTE);
			        return false;
		        }

                return true;
            }
            catch (Exception Err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeMetodo, Err.ToString(), Utility.ClsStrutture.enumTipoErrore.BLOCCANTE);
                return false;
            }
        }


        /// <summary>
        /// Reads all records with no company filter, unlike GetByCodiceCategoria. Any exception,
        /// including one raised while iterating dataContainer, is reported and yields null rather
        /// than an empty collection.
        /// </summary>
        public static ClsCampiNotifiche_Collection GetAllCollection()
        {
            string metodo = "GetAllCollection";
            string nomeMetodo = GetChiamante(NomeClasse, metodo);
            try
            {
                DB.CampiNotifiche_Collection dataContainer = DB.CampiNotifiche.GetAllCollection();
                ClsCampiNotifiche_Collection ret = new ClsCampiNotifiche_Collection();

                 if(ret !=null) {
                    foreach( DB.CampiNotifiche i in dataContainer  )
                    {
                       ret.Add(GetDB(i));
                    }
                }

                return ret;

            }
            catch (Exception Err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodo, Err.ToString(), Utility.ClsStrutture.enumTipoErrore.BLOCCANTE);
                return null;
            }
        }

         /// <summary>
         /// The company comes from ClsFramework.CodiceDitta, not from a parameter. A null container
         /// gives an empty collection, while an exception gives null, so callers can tell the two
         /// apart.
         /// </summary>
         public static ClsCampiNotifiche_Collection GetByCodiceCategoria(int codCategoria)
        {
            string metodo = "GetByCodiceCategoria";
            string nomeMetodo = GetChiamante(NomeClasse, metodo);
            try
            {
                DB.CampiNotifiche_Collection dataContainer = DB.CampiNotifiche.GetByCodiceCategoria( ClsFramework.CodiceDitta, codCategoria);
                ClsCampiNotifiche_Collection ret = new ClsCampiNotifiche_Collection();

                 if(dataContainer != null) {
                    foreach( DB.CampiNotifiche i in dataContainer  )
                    {
                       ret.Add(GetDB(i));
                    }
                }

                return ret;

            }
            catch (Exception Err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodo, Err.ToString(), Utility.ClsStrutture.enumTipoErrore.BLOCCANTE);
                return null;
            }
        }

         /// <summary>
         /// Returns null both when no record matches and when an exception occurs; only the latter
         /// also raises an error report.
         /// </summary>
         public static ClsCampiNotifiche GetByCodiceCategoriaNumCampo(int codCategoria,int NumCampo)
        {
            string metodo = "GetByCodiceCategoriaNumCampo";
            string nomeMetodo = GetChiamante(NomeClasse, metodo);
            try
            {
                DB.CampiNotifiche dataContainer = DB.CampiNotifiche.GetByCodiceCategoriaNumCampo(ClsFramework.CodiceDitta, codCategoria,NumCampo);

                 if(dataContainer != null) {
                    return GetDB(dataContainer);
                    
                }

                return null;

            }
            catch (Exception Err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodo, Err.ToString(), Utility.ClsStrutture.enumTipoErrore.BLOCCANTE);
                return null;
            }
        }





        #endregion
    }

    /// <summary>
    /// TotaleRighePerPaginazione is never set in this file, so it stays 0 unless a caller fills it.
    /// </summary>
    [Serializable()]
    public class ClsCampiNotifiche_Collection : List<ClsCampiNotifiche>
    {
        private int _totaleRighePerPaginazione = 0;

        #region Properties
        public int TotaleRighePerPaginazione
        {
            get {return _totaleRighePerPaginazione; }
            set {_totaleRighePerPaginazione = value; }
        }
        #endregion
    }
}
