/*
 * Moves acquisition-settings rows between the DB.Acquisizione_ValoriCorrenti data layer and
 * objects of this class, copying every field in both directions. Reads go through GetGestioneByDB,
 * which turns each data record into a fresh object marked as not new. Writes go through
 * ValorizzaRecordByDB, which builds a data record from the current fields before Insert, Update,
 * Delete or DeleteByUtente runs on it. The IsNew flag lets Update choose between inserting and
 * updating. Each public data method reports exceptions as critical through ClsGestioneMessaggi,
 * with the caller name from GetChiamante, and returns null or 0 instead of throwing.
 */
using System;
using GestoreMessaggi;
using Utility;

namespace GestoreFramework
{
	public class ClsAcquisizioneValoriCorrenti : ClsAcquisizioneValori
	{
		public ClsAcquisizioneValoriCorrenti()
		{
            // New objects start with IsNew true, so calling Update on them inserts a row instead
            // of updating one.
            IsNew = true;
        }

        const string NomeClasse = "ClsAcquisizioneValoriCorrenti";
		
		/// <summary>
		/// Passes the sender to the base class; every catch block in this class hands the inherited
		/// senderPerGestore to GeneraErrore.
		/// </summary>
		public ClsAcquisizioneValoriCorrenti(object senderPerGestore):base(senderPerGestore)
		{
            IsNew = true;
        }
		
        /// <summary>
        /// Converts each row from the data layer's GetAllCollection through GetGestioneByDB. An
        /// empty data result gives an empty collection, and an exception gives null.
        /// </summary>
        public ClsAcquisizioneValoriCorrenti_Collection GetAllCollection()
        {
            string nomeFunzione = "GetAllCollection";
            string nomeFunzioneChiamante = GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.Acquisizione_ValoriCorrenti_Collection lst = DB.Acquisizione_ValoriCorrenti.GetAllCollection();
                
                ClsAcquisizioneValoriCorrenti_Collection col = new ClsAcquisizioneValoriCorrenti_Collection();
                

                foreach(DB.Acquisizione_ValoriCorrenti db in lst)
                {
                    col.Add(GetGestioneByDB(db));
                }

                return col;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
        }


        /// <summary>
        /// Both key values go to the data layer unchanged. The method returns null both when no row
        /// matches and when an exception is reported, so the result alone cannot tell the two
        /// apart.
        /// </summary>
        public ClsAcquisizioneValoriCorrenti GetByPK(object parcodiceProfilo,object utente)
		{
			string nomeFunzione = "GetByPK";
			string nomeFunzioneChiamante = GetChiamante(NomeClasse, nomeFunzione);

			try
			{
				DB.Acquisizione_ValoriCorrenti db = DB.Acquisizione_ValoriCorrenti.GetByPk(parcodiceProfilo, utente);

				if(db != null)
				{
					return this.GetGestioneByDB(db);
				}
				else
					return null;
			}
			catch(Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
				return null;
			}
		}
		

		
		/// <summary>
		/// Inserts the current field values whatever IsNew holds and returns the data layer's
		/// result, or 0 after a reported exception; IsNew is left as it was.
		/// </summary>
		public int Insert()
		{
			string nomeFunzione = "Insert";
			string nomeFunzioneChiamante = GetChiamante(NomeClasse, nomeFunzione);

			try
			{
                DB.Acquisizione_ValoriCorrenti db = this.ValorizzaRecordByDB();
                return db.Insert();
            }
			catch(Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
				return 0;
			}
		}
		
		/// <summary>
		/// IsNew true (the state after construction) inserts, and IsNew false (the state of objects
		/// returned by GetByPK or GetAllCollection) updates. Neither branch changes IsNew
		/// afterwards.
		/// </summary>
		public int Update()
		{
			string nomeFunzione = "Update";
			string nomeFunzioneChiamante = GetChiamante(NomeClasse, nomeFunzione);

			try
			{
                DB.Acquisizione_ValoriCorrenti db = this.ValorizzaRecordByDB();
                if (this.IsNew) return db.Insert();
                else return db.Update();
			}
			catch(Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
				return 0;
			}
		}

		/// <summary>
		/// Deletes using a record built from all current fields; which of them the data layer
		/// matches on is decided there. Returns 0 after a reported exception.
		/// </summary>
		public int Delete()
		{
			string nomeFunzione = "Delete";
			string nomeFunzioneChiamante = GetChiamante(NomeClasse, nomeFunzione);

			try
			{
                DB.Acquisizione_ValoriCorrenti db = this.ValorizzaRecordByDB();

                return db.Delete();
			}
			catch(Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
				return 0;
			}
		}

        /// <summary>
        /// Builds the same full record as Delete but calls the data layer's DeleteByUtente on it;
        /// returns 0 after a reported exception.
        /// </summary>
        public int DeleteByUtente()
        {
            string nomeFunzione = "DeleteByUtente";
            string nomeFunzioneChiamante = GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.Acquisizione_ValoriCorrenti db = this.ValorizzaRecordByDB();

                return db.DeleteByUtente();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return 0;
            }
        }
		
		/// <summary>
		/// Builds the object with the parameterless constructor, so it does not receive this
		/// instance's senderPerGestore. IsNew is cleared because the row already exists. Exceptions
		/// are not caught here and reach the calling method's catch.
		/// </summary>
		private ClsAcquisizioneValoriCorrenti GetGestioneByDB(DB.Acquisizione_ValoriCorrenti tipiDB)
		{
			string nomeFunzione = "GetGestioneByDB";
			string nomeFunzioneChiamante = GetChiamante(NomeClasse, nomeFunzione);

			ClsAcquisizioneValoriCorrenti froobj = new ClsAcquisizioneValoriCorrenti();
			
			froobj.TipoAcquisizione = tipiDB.TipoAcquisizione;
			froobj.Alimentazione = tipiDB.Alimentazione;
			froobj.TipoImmagine = tipiDB.TipoImmagine;
			froobj.Luminosita = tipiDB.Luminosita;
			froobj.Contrasto = tipiDB.Contrasto;
			froobj.Risoluzione = tipiDB.Risoluzione;
			froobj.FormatoPagina = tipiDB.FormatoPagina;
			froobj.Deskew = tipiDB.Deskew;
			froobj.Duplex = tipiDB.Duplex;
			froobj.EliminaPagineBianche = tipiDB.EliminaPagineBianche;
			froobj.CodiceProfilo = tipiDB.CodiceProfilo;
			froobj.Utente = tipiDB.Utente;
            froobj.IsNew = false;
			return froobj;
		}

		/// <summary>
		/// The record's own IsNew is always false; the choice between insert and update is made
		/// from this class's IsNew in Update. A null return after a reported exception makes the
		/// caller's next call throw, and that caller then reports a second error and returns 0.
		/// </summary>
		private DB.Acquisizione_ValoriCorrenti ValorizzaRecordByDB()
		{
			string nomeFunzione = "ValorizzaRecordByDB";
			string nomeFunzioneChiamante = GetChiamante(NomeClasse, nomeFunzione);

			try
			{
                DB.Acquisizione_ValoriCorrenti tipiDB = new DB.Acquisizione_ValoriCorrenti();
				
				tipiDB.TipoAcquisizione = this.TipoAcquisizione;
				tipiDB.Alimentazione = this.Alimentazione;
				tipiDB.TipoImmagine = this.TipoImmagine;
				tipiDB.Luminosita = this.Luminosita;
				tipiDB.Contrasto = this.Contrasto;
				tipiDB.Risoluzione = this.Risoluzione;
				tipiDB.FormatoPagina = this.FormatoPagina;
				tipiDB.Deskew = this.Deskew;
				tipiDB.Duplex = this.Duplex;
				tipiDB.EliminaPagineBianche = this.EliminaPagineBianche;
				tipiDB.CodiceProfilo = this.CodiceProfilo;
				tipiDB.Utente = this.Utente;
                tipiDB.IsNew = false;
				return tipiDB;
			}
			catch(Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
				return null;
			}
		}

		#region Classi Collection
		/// <summary>
		/// List type returned by GetAllCollection. TotaleRighePerPaginazione is a separate settable
		/// count, 0 by default, that Add does not change.
		/// </summary>
		[Serializable()]
		public class ClsAcquisizioneValoriCorrenti_Collection : System.Collections.Generic.List<ClsAcquisizioneValoriCorrenti>
		{
			private int _totaleRighePerPaginazione = 0;
			
			public ClsAcquisizioneValoriCorrenti_Collection()
			{}
			
			public int TotaleRighePerPaginazione{
				get { return _totaleRighePerPaginazione; }
				set { _totaleRighePerPaginazione = value; }
			}
		}
		#endregion
	}
}
