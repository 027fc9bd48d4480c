/*
 * Represents a workflow activity row and converts it to and from the DB.WF_Attivita record. GetDB
 * copies a data record into a new object, and ValorizzaRecordByDB copies the object back into a
 * new record. Static lookups fetch data collections, most filtered by ClsFramework.CodiceDitta,
 * and convert each item through GetDB. Insert, both Update overloads and Delete build a record
 * with ValorizzaRecordByDB and write it once Valida or ValidaCancellazione passes. Insert rewrites
 * the generated insert command so the database picks the next id and returns it into
 * IdAttivitaWorkFlow. Static methods report errors with the shared senderStatico; instance methods
 * other than Update(ref string) report them with senderPerGestore.
 */
using System;
using GestoreMessaggi;
using Utility;

namespace GestoreFramework  
{
	public class ClsWF_Attivita : Cls_Base
	{
		const string NomeClasse = "ClsWF_Attivita";
		
		#region "Campi Classe"

		/// <summary>
		/// Shared by every instance. The static methods pass it to GeneraErrore because they have
		/// no senderPerGestore, so whatever was last assigned here becomes the sender for every
		/// static error report.
		/// </summary>
		public static object senderStatico;
		
		/// <summary>
		/// Key of the activity. It is 0 when loaded from a record with no id (see GetDB), and
		/// Insert overwrites it with the id the database assigned.
		/// </summary>
		private int _IdAttivitaWorkFlow;
		
		public int IdAttivitaWorkFlow
		{
			get 
			{ 
				return _IdAttivitaWorkFlow; 
			}
			set 
			{ 
				_IdAttivitaWorkFlow = value; 
			}
		}
		
		/// <summary>
		/// Nullable and copied unchanged in both directions, unlike IdAttivitaWorkFlow, which GetDB
		/// turns from null into 0.
		/// </summary>
		private Nullable<int> _IdAttivitaWorkFlowPadre;
		
		public Nullable<int> IdAttivitaWorkFlowPadre
		{
			get 
			{ 
				return _IdAttivitaWorkFlowPadre; 
			}
			set 
			{ 
				_IdAttivitaWorkFlowPadre = value; 
			}
		}
		
		private string _CodiceDitta;
		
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
		
		private Nullable<int> _wmt_Codice;
		
		public Nullable<int> wmt_Codice
		{
			get 
			{ 
				return _wmt_Codice; 
			}
			set 
			{ 
				_wmt_Codice = value; 
			}
		}
		
		private Nullable<int> _codiceFascicolo;
		
		public Nullable<int> codiceFascicolo
		{
			get 
			{ 
				return _codiceFascicolo; 
			}
			set 
			{ 
				_codiceFascicolo = value; 
			}
		}
		
		private Nullable<int> _wmc_codice;
		
		public Nullable<int> wmc_codice
		{
			get 
			{ 
				return _wmc_codice; 
			}
			set 
			{ 
				_wmc_codice = value; 
			}
		}
		
		private Nullable<DateTime> _dataCreazione;
		
		public Nullable<DateTime> dataCreazione
		{
			get 
			{ 
				return _dataCreazione; 
			}
			set 
			{ 
				_dataCreazione = value; 
			}
		}
		
		private Nullable<DateTime> _dataPrevistaChiusura;
		
		public Nullable<DateTime> dataPrevistaChiusura
		{
			get 
			{ 
				return _dataPrevistaChiusura; 
			}
			set 
			{ 
				_dataPrevistaChiusura = value; 
			}
		}
		
		private Nullable<DateTime> _dataChiusura;
		
		public Nullable<DateTime> dataChiusura
		{
			get 
			{ 
				return _dataChiusura; 
			}
			set 
			{ 
				_dataChiusura = value; 
			}
		}
		
		private string _CodGruppoInCarico;

		public string CodGruppoInCarico
		{
			get { return _CodGruppoInCarico; }
			set { _CodGruppoInCarico = value; }
		}		

		private string _UtenteChiusura;
		
		public string UtenteChiusura
		{
			get 
			{ 
				return _UtenteChiusura; 
			}
			set 
			{ 
				_UtenteChiusura = value; 
			}
		}
		
		private string _UtenteApertura;
		
		public string UtenteApertura
		{
			get 
			{ 
				return _UtenteApertura; 
			}
			set 
			{ 
				_UtenteApertura = value; 
			}
		}
		
		private string _Stato;
		
		public string Stato
		{
			get 
			{ 
				return _Stato; 
			}
			set 
			{ 
				_Stato = value; 
			}
		}
		
		private string _NotePerRespinta;
		
		public string NotePerRespinta
		{
			get 
			{ 
				return _NotePerRespinta; 
			}
			set 
			{ 
				_NotePerRespinta = value; 
			}
		}
		
		private string _NoteUtente;
		
		public string NoteUtente
		{
			get 
			{ 
				return _NoteUtente; 
			}
			set 
			{ 
				_NoteUtente = value; 
			}
		}

		private Nullable<int> _wmc_CodicePadre;
		
		public Nullable<int> wmc_CodicePadre
		{
			get 
			{ 
				return _wmc_CodicePadre; 
			}
			set 
			{ 
				_wmc_CodicePadre = value; 
			}
		}

		string _DescrizioneFascicolo;
		public string DescrizioneFascicolo
		{
            get
            {
				return _DescrizioneFascicolo;
            }
            set
            {
				_DescrizioneFascicolo = value;
            }
		}
        /// <summary>
        /// Defaults to false and is copied to and from the data record. The Insert and Update shown
        /// here do not read it, while ClsWF_Attivita_Collection.InsertUpdateAll uses it to decide
        /// which items get a new id.
        /// </summary>
        bool _IsNew = false;
		
        public bool IsNew
		{
			get 
			{ 
				return _IsNew; 
			}
			set 
			{ 
				_IsNew = value; 
			}
		}
		#endregion
		
		#region "Metodi"

		public ClsWF_Attivita()
		{}
		
		public ClsWF_Attivita(object senderPerGestore):base(senderPerGestore)
		{
		}

		/// <summary>
		/// Static so the lookups can use it without an instance. The new object comes from the
		/// parameterless constructor and so has no senderPerGestore of its own. A null db throws
		/// inside the try and comes back as null after a critical report.
		/// </summary>
		public static ClsWF_Attivita GetDB(DB.WF_Attivita db)
		{
			string nomeFunzione = "GetDB";
			string nomeFunzioneChiamante = GetChiamante(NomeClasse,nomeFunzione);

			try
			{
                ClsWF_Attivita cls = new ClsWF_Attivita();

				// A null id on the data record becomes 0. For example, a record with
				// IdAttivitaWorkFlow null gives 0, and one with 42 gives 42.
				cls.IdAttivitaWorkFlow = db.IdAttivitaWorkFlow.HasValue ? db.IdAttivitaWorkFlow.GetValueOrDefault() : 0;
				cls.IdAttivitaWorkFlowPadre = db.IdAttivitaWorkFlowPadre;
				cls.CodiceDitta = db.CodiceDitta;
				cls.wmt_Codice = db.wmt_Codice;
				cls.wmc_CodicePadre = db.wmc_CodicePadre;
				cls.codiceFascicolo = db.codiceFascicolo;
				cls.wmc_codice = db.wmc_codice;
				cls.dataCreazione = db.dataCreazione;
				cls.dataPrevistaChiusura = db.dataPrevistaChiusura;
				cls.dataChiusura = db.dataChiusura;
                cls.CodGruppoInCarico = db.CodGruppoInCarico;
				cls.UtenteChiusura = db.UtenteChiusura;
				cls.UtenteApertura = db.UtenteApertura;
				cls.Stato = db.Stato;
				cls.NotePerRespinta = db.NotePerRespinta;
				cls.NoteUtente = db.NoteUtente;
				cls.DescrizioneFascicolo = db.DescrizioneFascicolo;
				cls.IsNew = db.IsNew;

                return cls;
			}
			catch(Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
				return null;
			}
		}
		
		/// <summary>
		/// Public because ClsWF_Attivita_Collection calls it to build the records it writes in
		/// bulk. IsNew is carried over, so the data layer sees the same flag.
		/// </summary>
		public  DB.WF_Attivita ValorizzaRecordByDB()
		{
			string nomeFunzione = "ValorizzaRecordByDB";
			string nomeFunzioneChiamante = GetChiamante(NomeClasse,nomeFunzione);

			try
			{
                DB.WF_Attivita cls = new DB.WF_Attivita();
				
				cls.IdAttivitaWorkFlow = this.IdAttivitaWorkFlow;
				cls.IdAttivitaWorkFlowPadre = this.IdAttivitaWorkFlowPadre;
				cls.CodiceDitta = this.CodiceDitta;
				cls.wmt_Codice = this.wmt_Codice;
				cls.codiceFascicolo = this.codiceFascicolo;
				cls.wmc_codice = this.wmc_codice;
				cls.wmc_CodicePadre = this.wmc_CodicePadre;
				cls.dataCreazione = this.dataCreazione;
				cls.dataPrevistaChiusura = this.dataPrevistaChiusura;
				cls.dataChiusura = this.dataChiusura;
                cls.CodGruppoInCarico = this.CodGruppoInCarico;
				cls.UtenteChiusura = this.UtenteChiusura;
				cls.UtenteApertura = this.UtenteApertura;
				cls.Stato = this.Stato;
				cls.NotePerRespinta = this.NotePerRespinta;
				cls.NoteUtente = this.NoteUtente;
                cls.DescrizioneFascicolo = this.DescrizioneFascicolo;
				cls.IsNew = this.IsNew;
				
				return cls;
			}
			catch(Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore,nomeFunzioneChiamante,ex.ToString(),ClsStrutture.enumTipoErrore.Critico);
				return null;
			}
		}

		#region Validazione

		/// <summary>
		/// Returns true in every case, so Insert and both Update overloads always go on to the
		/// database step.
		/// </summary>
		private bool Valida()
		{
			return true;
		}
		
		/// <summary>
		/// Returns true in every case, so Delete always reaches the data layer.
		/// </summary>
		private bool ValidaCancellazione()
		{
			return true;
		}
		#endregion
		
		#region Metodi Insert Update e Delete

		/// <summary>
		/// Returns 1 when the row is inserted, or -1 when validation fails or an exception is caught.
		/// </summary>
		public int Insert()
		{
			string nomeFunzione = "Insert";
			string nomeFunzioneChiamante = GetChiamante(NomeClasse,nomeFunzione);
			
			try
			{
				if(Valida())
				{
					// The new id is the current maximum plus one, read under lock in the same
					// transaction as the insert, so two inserts running at the same time wait for
					// each other instead of both writing the same id.
                    DB.WF_Attivita db = ValorizzaRecordByDB();
                    System.Data.SqlClient.SqlCommand cmd = db.GetInsertCommand();
                    // The command text from GetInsertCommand gets a leading declare that computes
                    // @ID, its VALUES list is pointed from @IdAttivitaWorkFlow to @ID, and a
                    // trailing SELECT @ID returns the value. The Replace needs the exact text
                    // "VALUES (@IdAttivitaWorkFlow,"; if the generated command differs, nothing is
                    // replaced and the row keeps the property's value. Example: with a highest id
                    // of 41, @ID is 42; with an empty table, isnull gives 0 and @ID is 1.
                    cmd.CommandText = "declare @ID as int select @ID = isnull(max(IdAttivitaWorkFlow),0) + 1 FROM WF_Attivita WITH (UPDLOCK, HOLDLOCK) " + cmd.CommandText.Replace("VALUES (@IdAttivitaWorkFlow,", "VALUES (@ID,") + " SELECT @ID";
                    // The value of the trailing SELECT @ID becomes the object's id, so after a
                    // successful Insert the object holds the key it was stored under.
                    IdAttivitaWorkFlow = Convert.ToInt32(BranotorSql.ExecuteScalar(cmd));
                    return 1;
				}
				else
					return -1;
			}
			catch(Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore,nomeFunzioneChiamante,ex.ToString(),ClsStrutture.enumTipoErrore.Critico);
				return -1;
			}
		}
		
		/// <summary>
		/// Ritorna true o false se l'aggiornamento ha avuto esito positivo e
		/// in caso di esito negativo riporta l'errore nella variabile "strError".
		/// </summary>
		/// <param name="strError">
		/// A <see cref="System.String"/>
		/// </param>
		/// <returns>
		/// A <see cref="System.Boolean"/>
		/// </returns>
		public bool Update(ref string strError)
		{
			string nomeFunzione = "Update";
			string nomeFunzioneChiamante = GetChiamante(NomeClasse, nomeFunzione);
			// Messages are appended to whatever strError already holds, so one string can collect
			// errors from several calls. This overload reports nothing through GeneraErrore. It
			// returns false both when the data layer returns 0 or less and when an exception is
			// caught.
			try
			{
				if (Valida())
				{
					DB.WF_Attivita db = ValorizzaRecordByDB();
					if (db.Update() <= 0)
					{
						strError = strError + "Errore nell'aggiornamento dei dati dell'attività.";
						return false;
					}

					return true;
				}
				else
					return false;
			}
			catch (Exception ex) 
			{
				strError = strError + "Errore nell'aggiornamento  dei dati della consolle. Err: " + ex.Message;
				return false;
			}
		}
		
		/// <summary>
		/// Returns the data layer's result unchanged, or -1 after a reported exception. Unlike the
		/// ref overload, a result of 0 is passed back as it is rather than turned into a failure.
		/// </summary>
		public int Update() 
		{
			string nomeFunzione = "Update";
			string nomeFunzioneChiamante = GetChiamante(NomeClasse,nomeFunzione);
			
			try
			{
				if(Valida())
				{
                    DB.WF_Attivita db = ValorizzaRecordByDB();

					return db.Update();
					
				}
				else
					return -1;
			}
			catch(Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore,nomeFunzioneChiamante,ex.ToString(),ClsStrutture.enumTipoErrore.Critico);
				return -1;
			}
		}

		/// <summary>
		/// Returns the data layer's result, or -1 after a reported exception.
		/// </summary>
		public int Delete()
		{
			string nomeFunzione = "Delete";
			string nomeFunzioneChiamante = GetChiamante(NomeClasse,nomeFunzione);
			
			try
			{
				if(ValidaCancellazione())
				{
                    DB.WF_Attivita db = ValorizzaRecordByDB();
					
					return db.Delete();
				}
				else
					return -1;
			}
			catch(Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore,nomeFunzioneChiamante,ex.ToString(),ClsStrutture.enumTipoErrore.Critico);
				return -1;
			}
		}
		
		#endregion
		
		#region Recupareo singolo caso

		/// <summary>
		/// Returns null both when no row matches Codice and after a reported exception; errors are
		/// reported under the name GetByPK.
		/// </summary>
		public static ClsWF_Attivita GetByPk(object Codice)
		{
			string nomeFunzione = "GetByPK";
			string nomeFunzioneChiamante = GetChiamante(NomeClasse, nomeFunzione);

			try
			{
                DB.WF_Attivita db = DB.WF_Attivita.GetByPk(Codice);
				
				if(db != null)
				{
					return GetDB(db);
				}
				else
					return null;
			}
			catch(Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
				return null;
			}
		}
		
		#endregion

		#region Get All

		/// <summary>
		/// Asks ClsUtenti whether the current user is a workflow super user. It passes that flag,
		/// ClsFramework.CodiceDitta and ClsFramework.Login to the data layer together with the
		/// caller's bOrderDesc, itop, bSoloAperte and bAllUtenti. The message from
		/// IsSuperUtenteWorkFlow is not used. A null data result gives an empty collection, and an
		/// exception gives null.
		/// </summary>
		public static ClsWF_Attivita_Collection GetAll(bool bOrderDesc, int itop, bool bSoloAperte, bool bAllUtenti)
		{
			string nomeFunzione = "GetAll";
			string nomeFunzioneChiamante = GetChiamante(NomeClasse, nomeFunzione);

			try
			{

                string _messaggio = "";
                bool bIsSuperUtenteWorkFlow = false;
                ClsUtenti.IsSuperUtenteWorkFlow(out bIsSuperUtenteWorkFlow, out _messaggio);

                DB.WF_Attivita_Collection db = DB.WF_Attivita.GetAllCollection_Ord(ClsFramework.CodiceDitta, bOrderDesc, itop, bIsSuperUtenteWorkFlow, ClsFramework.Login, bSoloAperte,bAllUtenti);
				ClsWF_Attivita_Collection col = new ClsWF_Attivita_Collection();
				
				if(db != null)
				{
					if(db!=null)
					{
						foreach(DB.WF_Attivita obj in db)
						{
							col.Add(GetDB(obj));
						}
					}
				}
				
				return col;
			}
			catch(Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
				return null;
			}
		}

		/// <summary>
		/// The argument order changes on the way down: the data layer receives CodiceDitta,
		/// CodFascicolo, codFlusso, CodAttivita. The next method passes codFlusso before
		/// CodFascicolo, so keep each call matched to its own data-layer signature when editing.
		/// Errors are reported under the name GetAll.
		/// </summary>
		public static ClsWF_Attivita_Collection GetAperteByCodFascicoloCodFlussoCodAttivita(object codFlusso, object CodFascicolo, object CodAttivita)
		{
            string nomeFunzione = "GetAll";
            string nomeFunzioneChiamante = GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.WF_Attivita_Collection db = DB.WF_Attivita.GetAperteByCodFascicoloCodFlussoCodAttivita(ClsFramework.CodiceDitta, CodFascicolo, codFlusso, CodAttivita);
                ClsWF_Attivita_Collection col = new ClsWF_Attivita_Collection();

                if (db != null)
                {
                    if (db != null)
                    {
                        foreach (DB.WF_Attivita obj in db)
                        {
                            col.Add(GetDB(obj));
                        }
                    }
                }

                return col;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
		}
		/// <summary>
		/// Passes CodiceDitta, codFlusso and CodFascicolo in the same order as its own parameters.
		/// A null data result gives an empty collection, and an exception gives null.
		/// </summary>
		public static ClsWF_Attivita_Collection GetAperteByCodFascicoloCodFlusso(object codFlusso, object CodFascicolo)
		{
            string nomeFunzione = "GetAll";
            string nomeFunzioneChiamante = GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.WF_Attivita_Collection db = DB.WF_Attivita.GetAperteByCodFascicoloCodFlusso(ClsFramework.CodiceDitta, codFlusso, CodFascicolo);
                ClsWF_Attivita_Collection col = new ClsWF_Attivita_Collection();

                if (db != null)
                {
                    if (db != null)
                    {
                        foreach (DB.WF_Attivita obj in db)
                        {
                            col.Add(GetDB(obj));
                        }
                    }
                }

                return col;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
		}

		/// <summary>
		/// Unlike the other lookups, no CodiceDitta is passed, so the data layer receives only the
		/// wmc_codice value.
		/// </summary>
		public static ClsWF_Attivita_Collection GetBywmc_codice(int _codAttivitaWF)
		{
			string nomeFunzione = "GetBywmc_codice";
			string nomeFunzioneChiamante = GetChiamante(NomeClasse, nomeFunzione);

			
            try
            {
                DB.WF_Attivita_Collection db = DB.WF_Attivita.GetBywmc_codice(_codAttivitaWF);
                ClsWF_Attivita_Collection col = new ClsWF_Attivita_Collection();

                if (db != null)
                {
                    if (db != null)
                    {
                        foreach (DB.WF_Attivita obj in db)
                        {
                            col.Add(GetDB(obj));
                        }
                    }
                }

                return col;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
		}

		/// <summary>
		/// Filters by ClsFramework.CodiceDitta and the given code. Like both GetAperte methods, it
		/// reports errors under the name GetAll.
		/// </summary>
		public static ClsWF_Attivita_Collection GetByCodFascicolo(int _codFascicolo)
		{
            string nomeFunzione = "GetAll";
            string nomeFunzioneChiamante = GetChiamante(NomeClasse, nomeFunzione);


            try
            {
                DB.WF_Attivita_Collection db = DB.WF_Attivita.GetByCodFascicolo(ClsFramework.CodiceDitta, _codFascicolo);
                ClsWF_Attivita_Collection col = new ClsWF_Attivita_Collection();

                if (db != null)
                {
                    if (db != null)
                    {
                        foreach (DB.WF_Attivita obj in db)
                        {
                            col.Add(GetDB(obj));
                        }
                    }
                }

                return col;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
        }
		#endregion

        #endregion

	}
}
