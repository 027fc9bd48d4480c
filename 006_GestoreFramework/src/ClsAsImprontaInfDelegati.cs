/*
 * Holds one delegate row of the AS_ImprontaInf_Delegati table as plain properties and converts it
 * to and from the DB-layer record type. The static readers load DB records and turn each one into
 * an instance through GetDB. The instance writers go the other way through ValorizzaRecordByDB.
 * Insert and Update first run Valida, which checks the required fields according to TipoSoggetto
 * and then the column lengths. Every method except IsDelegatoAssociatoADitta catches exceptions,
 * reports them through ClsGestioneMessaggi.GeneraErrore with a caller string built by
 * GetChiamante, and returns a fallback value instead of throwing.
 */
using System;
using GestoreMessaggi;

namespace GestoreFramework
{
	public class ClsAsImprontaInfDelegati : Cls_Base
	{
		#region ===============================================importo sempre

		/// <summary>
		/// Combined with each method's NomeFunzione by GetChiamante to build the caller text
		/// attached to every error message this class raises.
		/// </summary>
		private const string NomeClasse = "ClsAsImprontaInfDelegati";

		/// <summary>
		/// Static methods have no instance sender, so they report errors against this shared value.
		/// Valida's catch also uses it. Assigning it changes where errors from every static call of
		/// this class are routed.
		/// </summary>
		public static object senderStatico;

		public ClsAsImprontaInfDelegati()
			: base()
		{
		}

		/// <summary>
		/// The sender goes to Cls_Base. GetDB uses the parameterless constructor instead, so
		/// records loaded from the DB get no sender of their own.
		/// </summary>
		public ClsAsImprontaInfDelegati(object sender) : base(sender)
		{
		}

		#endregion

		#region ==============================================variabili

		/// <summary>
		/// Null until the record is loaded or Insert assigns it. While it is null,
		/// IsDelegatoAssociatoADitta answers false without querying.
		/// </summary>
		private int? _Id;

		private bool _IsNew;

		/// <summary>
		/// The strings start empty rather than null, so a freshly built instance fails Valida's
		/// first IsNullOrEmpty check until DescrSintetica is set.
		/// </summary>
		private string _DescrSintetica = "";
		private string _CodFiscale = "";
		private string _TipoSoggetto = "";
		private string _Cognome = "";
		private string _Nome = "";
		private string _Sesso = "";
		private string _ComuneStatoNascita = "";
		private string _Provincia = "";
		/// <summary>
		/// Defaults to a non-null date, so Valida's HasValue check passes unless a null is assigned
		/// explicitly, by DataNascita_Str or by GetDB copying a DB value. Day and month are both
		/// 01, so the result does not depend on the culture's day/month order.
		/// </summary>
		private DateTime? _DataNascita = Convert.ToDateTime("01/01/1900");
		private string _Denominazione = "";
		private string _DomFisc_ComuneStato = "";
		private string _DomFisc_Provincia = "";
		private string _DomFisc_FrazVia = "";
		private string _DomFisc_NumCivico = "";
		private string _DomFisc_Cap = "";

		#endregion
		#region ==================================================proprietà

		public int? Id
		{
			get { return _Id; }
			set { _Id = value; }
		}

		public string DescrSintetica
		{
			get { return _DescrSintetica; }
			set { _DescrSintetica = value; }
		}

		public string CodFiscale
		{
			get { return _CodFiscale; }
			set { _CodFiscale = value; }
		}

		public string TipoSoggetto
		{
			get { return _TipoSoggetto; }
			set { _TipoSoggetto = value; }
		}

		public string Cognome
		{
			get { return _Cognome; }
			set { _Cognome = value; }
		}

		public string Nome
		{
			get { return _Nome; }
			set { _Nome = value; }
		}

		public string Sesso
		{
			get { return _Sesso; }
			set { _Sesso = value; }
		}

		public string ComuneStatoNascita
		{
			get { return _ComuneStatoNascita; }
			set { _ComuneStatoNascita = value; }
		}

		public string Provincia
		{
			get { return _Provincia; }
			set { _Provincia = value; }
		}

		public DateTime? DataNascita
		{
			get { return _DataNascita; }
			set { _DataNascita = value; }
		}

		/// <summary>
		/// A string view of the same field. Setting it replaces _DataNascita with whatever
		/// BranotorConvert.ToDatetimeOrNull returns for the text.
		/// </summary>
		public string DataNascita_Str
		{
			get { return BranotorConvert.ToDataString(_DataNascita); }
			set { _DataNascita = BranotorConvert.ToDatetimeOrNull(value); }
		}

		public string Denominazione
		{
			get { return _Denominazione; }
			set { _Denominazione = value; }
		}

		public string DomFisc_ComuneStato
		{
			get { return _DomFisc_ComuneStato; }
			set { _DomFisc_ComuneStato = value; }
		}

		public string DomFisc_Provincia
		{
			get { return _DomFisc_Provincia; }
			set { _DomFisc_Provincia = value; }
		}

		public string DomFisc_FrazVia
		{
			get { return _DomFisc_FrazVia; }
			set { _DomFisc_FrazVia = value; }
		}

		public string DomFisc_NumCivico
		{
			get { return _DomFisc_NumCivico; }
			set { _DomFisc_NumCivico = value; }
		}

		public string DomFisc_Cap
		{
			get { return _DomFisc_Cap; }
			set { _DomFisc_Cap = value; }
		}
		public bool IsNew
		{
			get { return _IsNew; }
			set { _IsNew = value; }
		}

		#endregion
		#region =================================================funzioni

		/// <summary>
		/// Ritorna il record in base alla chiave primaria.
		/// </summary>
		public static ClsAsImprontaInfDelegati GetByPk(object id)
		{
			string NomeFunzione = "GetByPK";
			string Chiamante = GetChiamante(NomeClasse, NomeFunzione);

			try
			{
				// A missing row and an exception both end in null, so callers cannot tell "not
				// found" from "failed" by the return value alone.
				DB.AS_ImprontaInf_Delegati dt = DB.AS_ImprontaInf_Delegati.GetByPk(id);
				if (dt != null)
				{
					return GetDB(dt);
				}
				else
				{
					return null;
				}
			}
			catch (Exception ex)
			{
				// This is a static method, so it reports against senderStatico rather than an
				// instance sender.
				ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
				return null;
			}
		}

		/// <summary>
		/// Scrive il record su DB assegnando il nuovo id. Ritorna -1 se il record
		/// non è valido o in caso di errore.
		/// </summary>
		public int Insert()
		{
			string NomeFunzione = "Insert";
			string Chiamante = GetChiamante(NomeClasse, NomeFunzione);
			
			try
			{
				// Valida has already raised its own message for the first failing field, so Insert
				// only returns -1 here.
				if (!Valida())
					return -1;

				// The new key is the current maximum plus one, e.g. a maximum of 41 gives 42. It
				// is written to this instance before the DB insert, so the object keeps that Id
				// even if the insert then fails.
				Id = DB.AS_ImprontaInf_Delegati.GetMax() + 1;
				// The record is built after the Id assignment so that it carries the new key.
				DB.AS_ImprontaInf_Delegati dt = ValorizzaRecordByDB();
				return dt.Insert();
			}
			catch (Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
				return -1;
			}
		}
		/// <summary>
		/// Aggiorna il record su DB.
		/// </summary>
		public int Update()
		{
			string NomeFunzione = "Update";
			string Chiamante = GetChiamante(NomeClasse, NomeFunzione);

			try
			{
				if (!Valida())
					return -1;

				// Id is not touched here, so the record carries whatever Id the instance already
				// holds, normally the one loaded by GetByPk or set by Insert.
				DB.AS_ImprontaInf_Delegati dt = ValorizzaRecordByDB();

				return dt.Update();
			}
			catch (Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
				return -1;
			}
		}

		/// <summary>
		/// Cancella il record su DB.
		/// </summary>
		public int Delete()
		{
			string NomeFunzione = "Delete";
			string Chiamante = GetChiamante(NomeClasse, NomeFunzione);

			try
			{
				// Delete does not run Valida. It rebuilds the full record from the current
				// property values and passes it to the DB layer.
				DB.AS_ImprontaInf_Delegati dt = ValorizzaRecordByDB();

				return dt.Delete();//<<==  Cancellazione FISICO line
			}
			catch (Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
				// On an exception Delete returns 0, not the -1 that Insert and Update use.
				return 0;
			}
		}

		/// <summary>
		/// Controlla che il record sia valido per l'inserimento/aggiornamento.
		/// </summary>
		public bool Valida()
		{
			// Checks run in a fixed order and stop at the first failure, so exactly one message is
			// raised per call. The presence checks come first, then the length limits.
			string NomeFunzione = "Valida";
			string Chiamante = GetChiamante(NomeClasse, NomeFunzione);

			try
			{
				if (string.IsNullOrEmpty(DescrSintetica))
				{
					ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Inserire la descrizione.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
					return false;
				}

				if (string.IsNullOrEmpty(CodFiscale))
				{
					ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Inserire il codice fiscale per il delegato.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
					return false;
				}

				// Only the exact value "F" selects this group. Any other value, including empty,
				// falls to the else branch and requires Denominazione instead.
				if (TipoSoggetto == "F")
				{
					if (string.IsNullOrEmpty(Cognome))
					{
						ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Inserire il cognome per il delegato.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
						return false;
					}

					if (string.IsNullOrEmpty(Nome))
					{
						ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Inserire il nome per il delegato.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
						return false;
					}

					if (string.IsNullOrEmpty(ComuneStatoNascita))
					{
						ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Inserire il comune/stato nascita per il delegato.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
						return false;
					}

					if (string.IsNullOrEmpty(Provincia))
					{
						ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Inserire la provincia per il delegato.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
						return false;
					}

					// Only fails when DataNascita was explicitly set to null, because the field's
					// default is a date.
					if (!DataNascita.HasValue)
					{
						ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Inserire la data di nascita per il delegato.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
						return false;
					}
				}
				else
				{
					if (string.IsNullOrEmpty(Denominazione))
					{
						ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Inserire la denominazione per il delegato.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
						return false;
					}
				}

				// The fiscal-domicile fields are required for both branches above.
				if (string.IsNullOrEmpty(DomFisc_ComuneStato))
				{
					ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Inserire il comune/stato domicilio fiscale per il delegato.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
					return false;
				}

				if (string.IsNullOrEmpty(DomFisc_Provincia))
				{
					ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Inserire la provincia domicilio fiscale per il delegato.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
					return false;
				}

				if (string.IsNullOrEmpty(DomFisc_FrazVia))
				{
					ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Inserire la frazione/via domicilio fiscale per il delegato.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
					return false;
				}

				if (string.IsNullOrEmpty(DomFisc_NumCivico))
				{
					ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Inserire il numero civico domicilio fiscale per il delegato.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
					return false;
				}

				if (string.IsNullOrEmpty(DomFisc_Cap))
				{
					ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Inserire il cap domicilio fiscale per il delegato.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
					return false;
				}

				//++++++++++  Controlli di correttezza sulla lunghezza dei campi in base alla corrispondente
				//     colonna della tabella di DB

		if (!string.IsNullOrEmpty(_DescrSintetica))
		     if ( _DescrSintetica.Length > 100)
		     {
		       // Each limit is compared only when the value is non-empty. Required fields were
		       // already checked above, so these checks only reject values that are too long.
		       ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Campo DescrSintetica: la lunghezza eccede i 100 caratteri consentiti.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
		       return false;
		     }
		if (!string.IsNullOrEmpty(_CodFiscale))
		     if ( _CodFiscale.Length > 16)
		     {
		       // A 17-character CodFiscale passes the presence check but is rejected here because
		       // 17 > 16. Exactly 16 characters passes.
		       ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Campo CodFiscale: la lunghezza eccede i 16 caratteri consentiti.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
		       return false;
		     }
		if (!string.IsNullOrEmpty(_TipoSoggetto))
		     if ( _TipoSoggetto.Length > 1)
		     {
		       ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Campo TipoSoggetto: la lunghezza eccede i 1 caratteri consentiti.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
		       return false;
		     }
		if (!string.IsNullOrEmpty(_Cognome))
		     if ( _Cognome.Length > 60)
		     {
		       ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Campo Cognome: la lunghezza eccede i 60 caratteri consentiti.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
		       return false;
		     }
		if (!string.IsNullOrEmpty(_Nome))
		     if ( _Nome.Length > 60)
		     {
		       ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Campo Nome: la lunghezza eccede i 60 caratteri consentiti.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
		       return false;
		     }
		// Sesso is never required, only limited to one character, so an empty value is accepted
		// even when TipoSoggetto is "F".
		if (!string.IsNullOrEmpty(_Sesso))
		     if ( _Sesso.Length > 1)
		     {
		       ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Campo Sesso: la lunghezza eccede i 1 caratteri consentiti.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
		       return false;
		     }
		if (!string.IsNullOrEmpty(_ComuneStatoNascita))
		     if ( _ComuneStatoNascita.Length > 40)
		     {
		       ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Campo Comune  Stato Nascita: la lunghezza eccede i 40 caratteri consentiti.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
		       return false;
		     }
		if (!string.IsNullOrEmpty(_Provincia))
		     if ( _Provincia.Length > 2)
		     {
		       ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Campo Provincia: la lunghezza eccede i 2 caratteri consentiti.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
		       return false;
		     }
		if (!string.IsNullOrEmpty(_Denominazione))
		     if ( _Denominazione.Length > 60)
		     {
		       ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Campo Denominazione: la lunghezza eccede i 60 caratteri consentiti.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
		       return false;
		     }
		if (!string.IsNullOrEmpty(_DomFisc_ComuneStato))
		     if ( _DomFisc_ComuneStato.Length > 40)
		     {
		       ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Campo DomFisc Comune/Stato: la lunghezza eccede i 40 caratteri consentiti.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
		       return false;
		     }
		if (!string.IsNullOrEmpty(_DomFisc_Provincia))
		     if ( _DomFisc_Provincia.Length > 2)
		     {
		       ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Campo Dom Fisc Provincia: la lunghezza eccede i 2 caratteri consentiti.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
		       return false;
		     }
		if (!string.IsNullOrEmpty(_DomFisc_FrazVia))
		     if ( _DomFisc_FrazVia.Length > 35)
		     {
		       ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Campo DomFisc_FrazVia: la lunghezza eccede i 35 caratteri consentiti.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
		       return false;
		     }
		if (!string.IsNullOrEmpty(_DomFisc_NumCivico))
		     if ( _DomFisc_NumCivico.Length > 6)
		     {
		       ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Campo DomFisc_NumCivico: la lunghezza eccede i 6 caratteri consentiti.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
		       return false;
		     }
		if (!string.IsNullOrEmpty(_DomFisc_Cap))
		     if ( _DomFisc_Cap.Length > 5)
		     {
		       ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Campo DomFisc_Cap: la lunghezza eccede i 5 caratteri consentiti.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
		       return false;
		     }
		
				
				// Reached only when every presence and length check above has passed.
				return true;
			}
			catch (Exception ex)
			{
				// Unlike the field checks above, which report against senderPerGestore, an
				// exception here is reported against the static senderStatico.
				ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
				return false;
			}
		}

		/// <summary>
		/// Returns true only when Id has a value and GetByIdDelegato returns a non-null collection
		/// with at least one element. An unsaved delegate always gives false. There is no try/catch
		/// here, so an exception from the lookup reaches the caller.
		/// </summary>
		public bool IsDelegatoAssociatoADitta()
		{
			ClsASImprontaInfDitteDelegati_Collection dittePerDelegati = new ClsASImprontaInfDitteDelegati_Collection();

			if (this.Id.HasValue)
			{
				dittePerDelegati = ClsASImprontaInfDitteDelegati.GetByIdDelegato(this.Id.Value);
				if (dittePerDelegati != null)
					if (dittePerDelegati.Count > 0)
						return true;
			}

			return false;
		}


		#endregion

		#region ===============================================importo sempre

		/// <summary>
		/// Ritorna il record settato in base ai membri della classe.
		/// </summary>
		private DB.AS_ImprontaInf_Delegati ValorizzaRecordByDB()
		{
			// Copies every property one-to-one into a new DB record; IsNew is not part of it. If
			// this returns null, the caller's Insert, Update or Delete call on it throws and ends
			// in that caller's catch.
			string NomeFunzione = "ValorizzaRecordByDB";
			string Chiamante = GetChiamante(NomeClasse, NomeFunzione);

			try
			{
				DB.AS_ImprontaInf_Delegati res = new DB.AS_ImprontaInf_Delegati()
				{
					CodFiscale = this.CodFiscale
					,Cognome = this.Cognome
					,ComuneStatoNascita = this.ComuneStatoNascita
					,Id = this.Id
					,DescrSintetica = this.DescrSintetica
					,TipoSoggetto = this.TipoSoggetto
					,Nome = this.Nome
					,Sesso = this.Sesso
					,Provincia = this.Provincia
					,DataNascita = this.DataNascita
					,Denominazione = this.Denominazione
					,DomFisc_ComuneStato = this.DomFisc_ComuneStato
					,DomFisc_Provincia = this.DomFisc_Provincia
					,DomFisc_FrazVia = this.DomFisc_FrazVia
					,DomFisc_NumCivico = this.DomFisc_NumCivico
					,DomFisc_Cap = this.DomFisc_Cap
					
				};

				return res;
			}
			catch (Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
				return null;
			}
		}

		#endregion
		#region ===================================================SPECIALI

		/// <summary>
		/// Ritorna la collection di tutti gli elementi.
		/// </summary>
		public static ClsAsImprontaInfDelegati_Collection GetAllCollection()
		{
			string NomeFunzione = "GetAllCollection";
			string Chiamante = GetChiamante(NomeClasse, NomeFunzione);

			try
			{
				// A null collection from the DB layer yields an empty result. Null is returned
				// only when an exception occurs.
				DB.AS_ImprontaInf_Delegati_Collection colDB = DB.AS_ImprontaInf_Delegati.GetAllCollection();
				ClsAsImprontaInfDelegati_Collection colCLS = new ClsAsImprontaInfDelegati_Collection();
        if (colDB != null)
				{
					foreach (DB.AS_ImprontaInf_Delegati t in colDB)
					{
						// Each element is converted through GetDB. If a conversion fails, GetDB
						// returns null and that null is added to the list.
						colCLS.Add(GetDB(t));
					}
				}
				return colCLS;
			}
			catch (Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
				return null;
			}
		}
		/// <summary>
		/// Ricostruisce il record da record su DB.
		/// </summary>
		private static ClsAsImprontaInfDelegati GetDB(DB.AS_ImprontaInf_Delegati t)
		{
			// The mirror of ValorizzaRecordByDB. The DB values overwrite the field defaults,
			// including a null DataNascita, and IsNew stays at its default false.
			string NomeFunzione = "GetDB";
			string Chiamante = GetChiamante(NomeClasse, NomeFunzione);

			try
			{
				ClsAsImprontaInfDelegati res = new ClsAsImprontaInfDelegati()
				{
					CodFiscale = t.CodFiscale
					,Cognome = t.Cognome
					,ComuneStatoNascita = t.ComuneStatoNascita
					,Id = t.Id
					,DescrSintetica = t.DescrSintetica
					,TipoSoggetto = t.TipoSoggetto
					,Nome = t.Nome
					,Sesso = t.Sesso
					,Provincia = t.Provincia
					,DataNascita = t.DataNascita
					,Denominazione = t.Denominazione
					,DomFisc_ComuneStato = t.DomFisc_ComuneStato
					,DomFisc_Provincia = t.DomFisc_Provincia
					,DomFisc_FrazVia = t.DomFisc_FrazVia
					,DomFisc_NumCivico = t.DomFisc_NumCivico
					,DomFisc_Cap = t.DomFisc_Cap
					
				};

				return res;
			}
			catch (Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
				return null;
			}
		}


    #endregion

		#region ===================================================SPECIALI

		public static ClsAsImprontaInfDelegati_Collection GetDelegatiByCodDittaImprInf(string codiceDittaImprInf)
		{
			string NomeFunzione = "GetDelegatiByCodDittaImprInf";
			string Chiamante = GetChiamante(NomeClasse, NomeFunzione);

			try
			{
				// Same pattern as GetAllCollection, restricted to the delegates that the DB layer
				// links to the given ditta code.
				DB.AS_ImprontaInf_Delegati_Collection colDB = DB.AS_ImprontaInf_Delegati.GetDelegatiByCodDittaImprInf(codiceDittaImprInf);
				ClsAsImprontaInfDelegati_Collection colCLS = new ClsAsImprontaInfDelegati_Collection();
				if (colDB != null)
				{
					foreach (DB.AS_ImprontaInf_Delegati t in colDB)
					{
						colCLS.Add(GetDB(t));
					}
				}
				return colCLS;
			}
			catch (Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
				return null;
			}
		}

		#endregion
	}
}
