/*
 * Wraps one row of the DB.WF_Email table, a code with two text fields, and copies it in both
 * directions. GetDB builds the object from a record, and ValorizzaRecordByDB builds a new record
 * from the object before Insert, Update or Delete call the record's own method. GetByPk and GetAll
 * load through GetDB, and ClsWF_Email_Collection holds the results. Failures are reported through
 * ClsGestioneMessaggi.GeneraErrore; the writes then return -1, GetByPk returns null and GetAll
 * returns its collection.
 */
using System;
using System.Collections.Generic;
using Utility;
using GestoreMessaggi;

namespace GestoreFramework
{
	public class ClsWF_Email : Cls_Base
	{
		private	const string NomeClasse = "ClsWF_Email";
		/// <summary>
		/// Public here, unlike in ClsBusOggetti. Static methods pass it as the sender in error
		/// reports; instance methods pass the inherited senderPerGestore.
		/// </summary>
		public static Object senderStatico;
		private string _wfe_CodiceEmail;
		private string _Testo;
		private string _Corpo;

		public ClsWF_Email()
		{ }
		public ClsWF_Email(Object senderPerGestore)
			: base(senderPerGestore)
		{ }
		public string wfe_CodiceEmail {
			get { return _wfe_CodiceEmail; }
			set { _wfe_CodiceEmail = value;	}
		}
		public string Testo {
			get { return _Testo; }
			set { _Testo = value;	}
		}
		public string Corpo {
			get { return _Corpo; }
			set { _Corpo = value;	}
		}


		/// <summary>
		/// Impostazione oggetto in base ai valori nel DB
		/// </summary>
		public static ClsWF_Email GetDB(DB.WF_Email db)
		{
			String nomeMetodo = "GetDB";
			String chiamante = GetChiamante(NomeClasse,nomeMetodo);
			try
			{
				// A null db throws on the first field access and ends in the catch with null.
				ClsWF_Email obje=new ClsWF_Email();

				obje.Corpo=db.Corpo;
				obje.Testo=db.Testo;
		obje.wfe_CodiceEmail=db.wfe_CodiceEmail;
		return obje;
			}
			catch(Exception e)
			{
				ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.CiclicoInterrompi);
				return null;
			}
		}

		/// <summary>
		/// Impostazione oggetto DB in base ai valorei della classe
		/// </summary>
		public DB.WF_Email ValorizzaRecordByDB()
		{
			String nomeMetodo = "ValorizzaRecordByDB";
			String chiamante = GetChiamante(NomeClasse,nomeMetodo);
			try {
				// Only the three fields are copied. Each call creates a new record, so every write
				// works on its own copy.
				DB.WF_Email obje=new DB.WF_Email();
				obje.Corpo=this.Corpo;
				obje.Testo=this.Testo;
		obje.wfe_CodiceEmail=this.wfe_CodiceEmail;
		return obje;
			}
			catch(Exception e)
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.CiclicoInterrompi);
				return null;
			}
		}


		/// <summary>
		/// Comandi del Gestore
		/// </summary>
		private bool Valida()
		{
			// Both checks return true unconditionally, so the -1 results of Insert, Update and
			// Delete come only from exceptions.
			return true;
		}
		private bool ValidaCancellazione()
		{
			return true;
		}
				
		/// <summary>
		/// Inserimento del record
		/// </summary>
		public int Insert()
		{
			String nomeMetodo = "Insert";
			String chiamante = GetChiamante(NomeClasse,nomeMetodo);
			try
			{
				if (!Valida()) return -1;
				DB.WF_Email _wf_Email=ValorizzaRecordByDB();
				return _wf_Email.Insert();
			}
			catch(Exception e)
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.CiclicoInterrompi);
				return -1;
			}
		}

		/// <summary>
		/// Update del record
		/// </summary>
		public int Update()
		{
			String nomeMetodo = "Update";
			String chiamante = GetChiamante(NomeClasse,nomeMetodo);
			try
			{
				if (!Valida()) return -1;
				DB.WF_Email _wf_Email=ValorizzaRecordByDB();
				return _wf_Email.Update();
			}
			catch(Exception e)
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.CiclicoInterrompi);
				return -1;
			}	
		}
		
		/// <summary>
		/// Delete del record
		/// </summary>
		public int Delete()
		{
			String nomeMetodo = "Delete";
			String chiamante = GetChiamante(NomeClasse,nomeMetodo);
			try {
				if (!ValidaCancellazione()) return -1;
				DB.WF_Email _wf_Email=ValorizzaRecordByDB();
				return _wf_Email.Delete();
			}
			catch(Exception e)
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.CiclicoInterrompi);
				return -1;
			}
		}

		/// <summary>
		/// Ricerca di un record specificato tramite la primary key
		/// Se non trova nulla torna null attenzione, va inizializzato
		/// </summary>
		public static ClsWF_Email GetByPk(Object Codice)
		{
			String nomeMetodo = "GetByPK";
			String chiamante = GetChiamante(NomeClasse,nomeMetodo);
			try{
				DB.WF_Email oggDB=DB.WF_Email.GetByPk(Codice);
				if (oggDB!=null)
				{
					return GetDB(oggDB);
				}
				else
				{
					return null;
				}				
			}
			catch(Exception e)
			{
				ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.CiclicoInterrompi);
				return null;
			}
		}
		
		/// <summary>
		/// Ritorna una collezione di tutti gli oggetti nella tabella
		/// In caso di errore torna la collection con numero = 0
		/// </summary>
		public static ClsWF_Email_Collection GetAll()
		{
			String nomeMetodo = "GetAll";
			String chiamante = GetChiamante(NomeClasse,nomeMetodo);
			ClsWF_Email_Collection collection=new ClsWF_Email_Collection();
			
			try{
				DB.WF_Email_Collection db_collection=DB.WF_Email.GetAllCollection();
				// A null from the DB layer is skipped, which leaves the collection empty.
				if (db_collection!=null)
				{
					foreach(DB.WF_Email oggDB in db_collection)
					{
						// GetDB reports a failing row and returns null, so such a row is added as
						// a null entry. If the loop itself throws, rows added before the exception
						// stay in the returned collection.
						collection.Add(GetDB(oggDB));
					}
				}
				return collection;
			}
			catch(Exception e)
			{
				ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.CiclicoInterrompi);
				return collection;
			}
		}
		

	}
	
	/// <summary>
	/// Same shape as ClsBusOggetti.BUS_Oggetti_Collection but declared at namespace level.
	/// TotaleRighePerPaginazione is not set anywhere in this file and stays 0 unless a caller
	/// assigns it.
	/// </summary>
	[Serializable]
	public class ClsWF_Email_Collection : List<ClsWF_Email>
	{
		private int _totaleRighePerPaginazione = 0;
		
		public ClsWF_Email_Collection()
		{}
		public int TotaleRighePerPaginazione
		{
			get {return _totaleRighePerPaginazione;}
			set {_totaleRighePerPaginazione = value;}
		}
	}
}
