/*
 * Maps rows of the WF_Attivita table to objects and writes them back. The static readers either
 * build SQL text themselves or hand filters to WF_Attivita_Query. SQL text is run through
 * GetByDataReader or GetByDataReaderPersonalizzato, and both turn each row into an object with
 * GetByReaderRow, which marks it as already stored. On the write side, AddParameters binds every
 * field to the insert and update commands, and Verifica checks string lengths before those
 * commands are built. IsNew decides whether Save inserts or updates.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
	public class WF_Attivita : EntityGeneric
	{
		/// <summary>
		/// Key used by GetByPk, by the WHERE of Update and by Delete. Insert sends it exactly as
		/// set and nothing here generates it, so it must be assigned before inserting; an unset key
		/// is sent as NULL.
		/// </summary>
		private Nullable<int> _IdAttivitaWorkFlow; 
		private Nullable<int> _IdAttivitaWorkFlowPadre; 
		private string _CodiceDitta; 
		private Nullable<int> _wmt_Codice; 
		private Nullable<int> _codiceFascicolo; 
		private Nullable<int> _wmc_codice; 
		private Nullable<DateTime> _dataCreazione; 
		private Nullable<DateTime> _dataPrevistaChiusura; 
		private Nullable<DateTime> _dataChiusura; 
		private string _CodGruppoInCarico; 
		private string _UtenteChiusura; 
		private string _UtenteApertura; 
		private string _Stato; 
		private string _NotePerRespinta; 
		private string _NoteUtente; 
		private Nullable<int> _wmc_CodicePadre; 
		/// <summary>
		/// Stays false for an object read from the database; the constructor sets it to true for a
		/// new object.
		/// </summary>
		private bool _IsNew;

		/// <summary>
		/// Not a WF_Attivita column. Only GetByDataReaderPersonalizzato fills it, from the joined
		/// Fascicoli_Testa description, and AddParameters does not bind it, so it is never written
		/// back.
		/// </summary>
		string _DescrizioneFascicolo;  
		public string DescrizioneFascicolo 
		{ 
			get { return _DescrizioneFascicolo; }  
			set { _DescrizioneFascicolo = value; }  
		}
		
		/// <summary>
		/// The isnull turns the NULL max of an empty table into 0, so the result is 0 when there
		/// are no rows and the highest IdAttivitaWorkFlow otherwise. It reads the first column of
		/// the single result row as an int.
		/// </summary>
		public static int GetMax()
		{
		
			string sel = " SELECT  isnull(max(IdAttivitaWorkFlow),0) AS massimo FROM  WF_Attivita ";
			
			DataTable dt = TnetSql.ExecuteReader(sel);
            return Convert.ToInt32(dt.Rows[0].Field<int>(0).ToString());
		
		}
		
		/// <summary>
		/// Builds the query in this order: optional TOP, the row plus the joined fascicolo
		/// description, the CodiceDitta filter, an optional open-state filter, an optional group
		/// filter, and finally ORDER BY dataCreazione. The result goes through
		/// GetByDataReaderPersonalizzato because only that reader picks up the joined column.
		/// </summary>
		public static WF_Attivita_Collection GetAllCollection_Ord(string parCodiceDitta, bool bDesc, int iTop, bool isAdministator, string par_utente, bool bAperte, bool bViewAttivitaAllUser)
		{
			SqlCommand cmd = new SqlCommand();
			string sel = "SELECT ";

			// With iTop of 0 or less there is no TOP clause. With iTop = 20 the text starts
			// "SELECT  top 20 WF_Attivita.*".
			if(iTop>0)
			sel += " top "+ iTop;

			sel += " WF_Attivita.*, Fascicoli_Testa.Descrizione as  DescrizioneFascicolo FROM WF_Attivita  LEFT OUTER JOIN     Fascicoli_Testa ON WF_Attivita.codiceFascicolo = Fascicoli_Testa.Codice  " +
				" where WF_Attivita.CodiceDitta=@CodiceDitta ";

			// With bAperte set, only rows whose Stato is 'A' are returned; otherwise rows in every
			// state are returned.
			if (bAperte)
				sel += " AND Stato='A'";

			// The group filter is skipped only when both flags are true. A non-administrator, or
			// an administrator without bViewAttivitaAllUser, sees only rows whose
			// CodGruppoInCarico is one of the groups linked to par_utente in
			// Gruppi_AssociazioneUtenti. @utente is added only in this branch because only this
			// branch's text refers to it.
			if (!isAdministator || !bViewAttivitaAllUser)
			{
				sel += 
				" AND  CodGruppoInCarico in ( SELECT     Gruppi_Anagrafe.CodGruppo " +
				" FROM         Gruppi_AssociazioneUtenti INNER JOIN  " +
				" Gruppi_Anagrafe ON Gruppi_AssociazioneUtenti.CodGruppo = Gruppi_Anagrafe.CodGruppo " +
				" WHERE     (Gruppi_AssociazioneUtenti.Utente = @utente) )";

				cmd.Parameters.Add("@utente",System.Data.SqlDbType.VarChar).Value = par_utente ;
			}

			// ORDER BY is appended after every WHERE condition, so it must stay last.
			sel += "    ORDER BY dataCreazione";

			if(bDesc)
				sel += " DESC";
			else
				sel += " ASC";

			cmd.CommandText=sel;

			// Parameters are matched by name, so adding @CodiceDitta after the text is set is
			// fine.
			cmd.Parameters.Add("@CodiceDitta",System.Data.SqlDbType.VarChar).Value = parCodiceDitta ;

			return GetByDataReaderPersonalizzato(cmd);
		}
	

		/// <summary>
		/// Works like GetByDataReader but also copies the DescrizioneFascicolo column. It replaces
		/// the command's connection with a new one, opens it, and closes and disposes it before
		/// returning, so the caller passes in only the text and parameters.
		/// </summary>
		public static WF_Attivita_Collection GetByDataReaderPersonalizzato(SqlCommand cmd)
		{
			WF_Attivita_Collection  collection  = new WF_Attivita_Collection ();
			SqlConnection cn = new SqlConnection(TnetSql.ConnectionString);
			SqlDataReader dr = null;
			cmd.Connection = cn;
			cn.Open();
			bool bTotaleRighePerPaginazione = true;
			// A failure while executing or reading is rethrown as a plain Exception with the same
			// message, and the original exception becomes the inner exception.
			try
			{
				dr = cmd.ExecuteReader();
				while (dr.Read())
				{

					// Only the first row is checked for totaleRigheQuery. If that column is
					// missing or is not an int, the exception is swallowed and
					// TotaleRighePerPaginazione stays at 0.
					if (bTotaleRighePerPaginazione)
					{
						bTotaleRighePerPaginazione = false;
						try
						{
							collection.TotaleRighePerPaginazione = (int)dr["totaleRigheQuery"];
						}
						catch { }

					}

					WF_Attivita classObj = DB.WF_Attivita.GetByReaderRow(dr);
						// The reader's indexer throws when a column is absent, so the query must
						// project DescrizioneFascicolo. A NULL from an unmatched left join leaves
						// the property null.
						if(dr["DescrizioneFascicolo"]!= DBNull.Value)	classObj.DescrizioneFascicolo	= Convert.ToString(dr["DescrizioneFascicolo"]);

					collection.Add(classObj);
				}
			}	
			catch (SqlException ex)
			{throw new Exception(ex.Message,ex);}
			catch (Exception ex)
			{throw new Exception(ex.Message,ex);}
			finally
			{
				// Runs on success and on failure. The reader is closed before its connection.
				if (dr != null && !dr.IsClosed) dr.Close();
				cn.Close();
				cn.Dispose();
			}
			return collection;

		}

		/// <summary>
		/// Returns the rows in state 'A' for one CodiceDitta, wmt_Codice and codiceFascicolo. Stato
		/// is compared with the char 'A', not a string.
		/// </summary>
		public static WF_Attivita_Collection GetAperteByCodFascicoloCodFlusso(object par_CodiceDitta, object par_wmt_Codice,object par_codiceFascicolo)
		{
			WF_Attivita_Query Filtro = new WF_Attivita_Query();
			Filtro.AddWhereUguale(WF_Attivita.Columns.wmt_Codice, par_wmt_Codice);
			Filtro.AddWhereUguale(WF_Attivita.Columns.CodiceDitta, par_CodiceDitta);
			Filtro.AddWhereUguale(WF_Attivita.Columns.codiceFascicolo, par_codiceFascicolo);		
			Filtro.AddWhereUguale(WF_Attivita.Columns.Stato, 'A');

			WF_Attivita_Collection coll = Filtro.GetCollection();

			return coll;
		}

		/// <summary>
		/// Same as GetAperteByCodFascicoloCodFlusso, but it also matches wmc_codice.
		/// </summary>
		public static WF_Attivita_Collection GetAperteByCodFascicoloCodFlussoCodAttivita(object par_CodiceDitta,object par_codiceFascicolo, object par_wmt_Codice,object par_wmc_codice)
		{
			WF_Attivita_Query Filtro = new WF_Attivita_Query();
			Filtro.AddWhereUguale(WF_Attivita.Columns.CodiceDitta, par_CodiceDitta);
			Filtro.AddWhereUguale(WF_Attivita.Columns.codiceFascicolo, par_codiceFascicolo);
			Filtro.AddWhereUguale(WF_Attivita.Columns.wmt_Codice, par_wmt_Codice);
			Filtro.AddWhereUguale(WF_Attivita.Columns.wmc_codice, par_wmc_codice);
			Filtro.AddWhereUguale(WF_Attivita.Columns.Stato, 'A');

			WF_Attivita_Collection coll = Filtro.GetCollection();

			return coll;
		}

		/// <summary>
		/// Returns every row of the fascicolo in any state, ordered by dataCreazione.
		/// </summary>
		public static WF_Attivita_Collection GetByCodFascicolo(object par_CodiceDitta,object par_codiceFascicolo)
		{
			WF_Attivita_Query Filtro = new WF_Attivita_Query();
			Filtro.AddWhereUguale(WF_Attivita.Columns.codiceFascicolo, par_codiceFascicolo);
			Filtro.AddWhereUguale(WF_Attivita.Columns.CodiceDitta, par_CodiceDitta);

			Filtro.AddOrderBy(WF_Attivita.Columns.dataCreazione);

			WF_Attivita_Collection coll = Filtro.GetCollection();

			return coll;
		}

		

		/// <summary>
		/// There is no CodiceDitta filter, so matches can come from any CodiceDitta value.
		/// </summary>
		public static WF_Attivita_Collection GetBywmc_codice(object par_wmc_codice)
		{
			WF_Attivita_Query Filtro = new WF_Attivita_Query();
			Filtro.AddWhereUguale(WF_Attivita.Columns.wmc_codice, par_wmc_codice);
			
			WF_Attivita_Collection coll = Filtro.GetCollection();
			
			return coll;
		}



		public Nullable<int> IdAttivitaWorkFlow 
		{ 
			get { return _IdAttivitaWorkFlow; }  
			set { _IdAttivitaWorkFlow = value; }  
		} 

		public Nullable<int> IdAttivitaWorkFlowPadre 
		{ 
			get { return _IdAttivitaWorkFlowPadre; }  
			set { _IdAttivitaWorkFlowPadre = value; }  
		} 

		public string CodiceDitta 
		{ 
			get { return _CodiceDitta; }  
			set { _CodiceDitta = value; }  
		} 

		public Nullable<int> wmt_Codice 
		{ 
			get { return _wmt_Codice; }  
			set { _wmt_Codice = value; }  
		} 

		public Nullable<int> codiceFascicolo 
		{ 
			get { return _codiceFascicolo; }  
			set { _codiceFascicolo = value; }  
		} 

		public Nullable<int> wmc_codice 
		{ 
			get { return _wmc_codice; }  
			set { _wmc_codice = value; }  
		} 

		public Nullable<DateTime> dataCreazione 
		{ 
			get { return _dataCreazione; }  
			set { _dataCreazione = value; }  
		} 
		/// <summary>
		/// This and the other _Str properties share their backing field with the matching date
		/// property. The getter formats the date through TnetConvert, and the setter replaces the
		/// date with TnetConvert's result for the string.
		/// </summary>
		public string dataCreazione_Str
		{ 
			get { return TnetConvert.ToDataString(_dataCreazione); }  
			set { _dataCreazione = TnetConvert.ToDatetimeOrNull(value); }  
		} 

		public Nullable<DateTime> dataPrevistaChiusura 
		{ 
			get { return _dataPrevistaChiusura; }  
			set { _dataPrevistaChiusura = value; }  
		} 
		public string dataPrevistaChiusura_Str
		{ 
			get { return TnetConvert.ToDataString(_dataPrevistaChiusura); }  
			set { _dataPrevistaChiusura = TnetConvert.ToDatetimeOrNull(value); }  
		} 

		public Nullable<DateTime> dataChiusura 
		{ 
			get { return _dataChiusura; }  
			set { _dataChiusura = value; }  
		} 
		public string dataChiusura_Str
		{ 
			get { return TnetConvert.ToDataString(_dataChiusura); }  
			set { _dataChiusura = TnetConvert.ToDatetimeOrNull(value); }  
		} 

		public string CodGruppoInCarico 
		{ 
			get { return _CodGruppoInCarico; }  
			set { _CodGruppoInCarico = value; }  
		} 

		public string UtenteChiusura 
		{ 
			get { return _UtenteChiusura; }  
			set { _UtenteChiusura = value; }  
		} 

		public string UtenteApertura 
		{ 
			get { return _UtenteApertura; }  
			set { _UtenteApertura = value; }  
		} 

		public string Stato 
		{ 
			get { return _Stato; }  
			set { _Stato = value; }  
		} 

		public string NotePerRespinta 
		{ 
			get { return _NotePerRespinta; }  
			set { _NotePerRespinta = value; }  
		} 

		public string NoteUtente 
		{ 
			get { return _NoteUtente; }  
			set { _NoteUtente = value; }  
		} 

		public Nullable<int> wmc_CodicePadre 
		{ 
			get { return _wmc_CodicePadre; }  
			set { _wmc_CodicePadre = value; }  
		} 
		/// <summary>
		/// Convert.ToInt32 gets the boxed Nullable. A null field converts to 0 without throwing, so
		/// a NN_ property reads 0 both for a null field and for a stored 0.
		/// </summary>
		public int NN_IdAttivitaWorkFlow
		{ 
			get {try{ return  Convert.ToInt32(_IdAttivitaWorkFlow);}catch{ return 0;}}
		}
		public int NN_IdAttivitaWorkFlowPadre
		{ 
			get {try{ return  Convert.ToInt32(_IdAttivitaWorkFlowPadre);}catch{ return 0;}}
		}
		public int NN_wmt_Codice
		{ 
			get {try{ return  Convert.ToInt32(_wmt_Codice);}catch{ return 0;}}
		}
		public int NN_codiceFascicolo
		{ 
			get {try{ return  Convert.ToInt32(_codiceFascicolo);}catch{ return 0;}}
		}
		public int NN_wmc_codice
		{ 
			get {try{ return  Convert.ToInt32(_wmc_codice);}catch{ return 0;}}
		}
		public DateTime NN_dataCreazione
		{ 
			get {try{ return  Convert.ToDateTime(_dataCreazione);}catch{ return new DateTime(1900, 1,1);}}
		}
		public DateTime NN_dataPrevistaChiusura
		{ 
			get {try{ return  Convert.ToDateTime(_dataPrevistaChiusura);}catch{ return new DateTime(1900, 1,1);}}
		}
		public DateTime NN_dataChiusura
		{ 
			get {try{ return  Convert.ToDateTime(_dataChiusura);}catch{ return new DateTime(1900, 1,1);}}
		}
		public int NN_wmc_CodicePadre
		{ 
			get {try{ return  Convert.ToInt32(_wmc_CodicePadre);}catch{ return 0;}}
		}

		/// <summary>
		/// Save, GetSaveCommand and the collection's InsertUpdateAll use this flag to choose
		/// between insert and update. None of them changes it after writing.
		/// </summary>
		public bool IsNew
		{
			get
			{  return _IsNew ;}  
			set{ _IsNew = value; } 
		}


		public WF_Attivita()
		{ 
			_IsNew = true;
		} 


		/// <summary>
		/// Reads each column by name, so the result set must contain every column listed here, or
		/// the indexer throws. A DBNull value leaves the field null. The object is marked as not
		/// new.
		/// </summary>
		private static  WF_Attivita GetByReaderRow(SqlDataReader rd)
		{
			WF_Attivita classe = new WF_Attivita ();

          	 if(rd["IdAttivitaWorkFlow"]!= DBNull.Value)	classe.IdAttivitaWorkFlow	= Convert.ToInt32(rd["IdAttivitaWorkFlow"]); 

			 if(rd["IdAttivitaWorkFlowPadre"]!= DBNull.Value)	classe.IdAttivitaWorkFlowPadre	= Convert.ToInt32(rd["IdAttivitaWorkFlowPadre"]); 

			 if(rd["CodiceDitta"]!= DBNull.Value)	classe.CodiceDitta	= Convert.ToString(rd["CodiceDitta"]);

			 if(rd["wmt_Codice"]!= DBNull.Value)	classe.wmt_Codice	= Convert.ToInt32(rd["wmt_Codice"]); 

			 if(rd["codiceFascicolo"]!= DBNull.Value)	classe.codiceFascicolo	= Convert.ToInt32(rd["codiceFascicolo"]); 

			 if(rd["wmc_codice"]!= DBNull.Value)	classe.wmc_codice	= Convert.ToInt32(rd["wmc_codice"]); 

			 if(rd["dataCreazione"]!= DBNull.Value)	classe.dataCreazione	= Convert.ToDateTime(rd["dataCreazione"]); 

			 if(rd["dataPrevistaChiusura"]!= DBNull.Value)	classe.dataPrevistaChiusura	= Convert.ToDateTime(rd["dataPrevistaChiusura"]); 

			 if(rd["dataChiusura"]!= DBNull.Value)	classe.dataChiusura	= Convert.ToDateTime(rd["dataChiusura"]); 

			 if(rd["CodGruppoInCarico"]!= DBNull.Value)	classe.CodGruppoInCarico	= Convert.ToString(rd["CodGruppoInCarico"]);

			 if(rd["UtenteChiusura"]!= DBNull.Value)	classe.UtenteChiusura	= Convert.ToString(rd["UtenteChiusura"]);

			 if(rd["UtenteApertura"]!= DBNull.Value)	classe.UtenteApertura	= Convert.ToString(rd["UtenteApertura"]);

			 if(rd["Stato"]!= DBNull.Value)	classe.Stato	= Convert.ToString(rd["Stato"]);

			 if(rd["NotePerRespinta"]!= DBNull.Value)	classe.NotePerRespinta	= Convert.ToString(rd["NotePerRespinta"]);

			 if(rd["NoteUtente"]!= DBNull.Value)	classe.NoteUtente	= Convert.ToString(rd["NoteUtente"]);

			 if(rd["wmc_CodicePadre"]!= DBNull.Value)	classe.wmc_CodicePadre	= Convert.ToInt32(rd["wmc_CodicePadre"]); 

			 classe.IsNew = false;

			return classe; 
		} 

		

		/// <summary>
		/// Returns every row of the table with no filter and no order.
		/// </summary>
		public static WF_Attivita_Collection GetAllCollection()
		{
			
			return GetByDataReader(new SqlCommand("SELECT * FROM WF_Attivita "));
			
		}

		/// <summary>
		/// ColsOrder is placed directly into the SQL text after VerificaOrderBy has accepted it,
		/// for example "dataCreazione DESC".
		/// </summary>
		public static WF_Attivita_Collection GetAllCollection_Ord(string ColsOrder)
		{
			
			return GetByDataReader(new SqlCommand("SELECT * FROM WF_Attivita ORDER BY " + VerificaOrderBy(ColsOrder) +" "));
			
		}


		/// <summary>
		/// Returns the raw DataTable from TnetSql.ExecuteReader and does not build WF_Attivita
		/// objects.
		/// </summary>
		public static DataTable GetAllDatatable()
		{

			string sel = "SELECT * FROM WF_Attivita";
			
			DataTable dt = TnetSql.ExecuteReader(sel);
			return dt;
			
		}

		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{

			string sel = "SELECT * FROM WF_Attivita ORDER BY " + VerificaOrderBy(ColsOrder) +" ";
			
			DataTable dt = TnetSql.ExecuteReader(sel);
			return dt;
			
		}

		/// <summary>
		/// Only letters, digits, underscores, whitespace, commas, dots and square brackets pass.
		/// "Stato, [dataCreazione] DESC" is returned unchanged, while "Stato;" or "len(Stato)"
		/// throws ArgumentException. Null and empty strings pass the check and are returned as they
		/// are.
		/// </summary>
		private static string VerificaOrderBy(string ColsOrder)
		{
			if (ColsOrder != null && !Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]*$"))
				throw new ArgumentException("Ordinamento non valido", "ColsOrder");
			return ColsOrder;
		}

		
		/// <summary>
		/// Owns the connection in the same way as GetByDataReaderPersonalizzato, and it also reads
		/// totaleRigheQuery from the first row. It does not read DescrizioneFascicolo, so it works
		/// with plain SELECT * queries.
		/// </summary>
		public static WF_Attivita_Collection GetByDataReader(SqlCommand cmd)
		{
			WF_Attivita_Collection  collection  = new WF_Attivita_Collection ();
			SqlConnection cn = new SqlConnection(TnetSql.ConnectionString);
			SqlDataReader dr = null;
			cmd.Connection = cn;
			cn.Open();
			bool bTotaleRighePerPaginazione = true;
			try
			{
				dr = cmd.ExecuteReader();
				while (dr.Read())
				{

					if (bTotaleRighePerPaginazione)
					{
						bTotaleRighePerPaginazione = false;
						try
						{
							collection.TotaleRighePerPaginazione = (int)dr["totaleRigheQuery"];
						}
						catch { }

					}

					collection.Add(GetByReaderRow(dr));
				}
			}	
			catch (SqlException ex)
			{throw new Exception(ex.Message,ex);}
			catch (Exception ex)
			{throw new Exception(ex.Message,ex);}
			finally
			{
				if (dr != null && !dr.IsClosed) dr.Close();
				cn.Close();
						cn.Dispose();
			}
			return collection;

		} 
		
		 

		/// <summary>
		/// Returns the first row that matches the key, or null if none matches.
		/// </summary>
		public static WF_Attivita GetByPk(object par_IdAttivitaWorkFlow)
		{
			WF_Attivita_Query Filtro = new WF_Attivita_Query();
			Filtro.AddWhereUguale(WF_Attivita.Columns.IdAttivitaWorkFlow, par_IdAttivitaWorkFlow);
			
			WF_Attivita_Collection coll  = Filtro.GetCollection();

			if (coll.Count > 0) 
				return coll[0]; 
			else 
				return null;
		}

		/// <summary>
		/// Binds all sixteen fields for both the insert and the update text. Each parameter name is
		/// "@" plus the Columns constant, so it must match the placeholders written in those
		/// commands. A null field is sent as DBNull.Value.
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter param;

			if( !_IdAttivitaWorkFlow.HasValue)
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.IdAttivitaWorkFlow, DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.IdAttivitaWorkFlow, _IdAttivitaWorkFlow);
			}

			// The type is set explicitly after construction, so a DBNull value still goes out as
			// Int rather than a type inferred from the value.
			param.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(param);

			if( !_IdAttivitaWorkFlowPadre.HasValue)
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.IdAttivitaWorkFlowPadre, DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.IdAttivitaWorkFlowPadre, _IdAttivitaWorkFlowPadre);
			}

			param.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(param);

			if (_CodiceDitta == null)
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.CodiceDitta, DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.CodiceDitta, _CodiceDitta);
			}

			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);

			if( !_wmt_Codice.HasValue)
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.wmt_Codice, DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.wmt_Codice, _wmt_Codice);
			}

			param.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(param);

			if( !_codiceFascicolo.HasValue)
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.codiceFascicolo, DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.codiceFascicolo, _codiceFascicolo);
			}

			param.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(param);

			if( !_wmc_codice.HasValue)
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.wmc_codice, DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.wmc_codice, _wmc_codice);
			}

			param.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(param);

			if( !_dataCreazione.HasValue)
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.dataCreazione, DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.dataCreazione, _dataCreazione);
			}

			param.SqlDbType = SqlDbType.DateTime;
			cmd.Parameters.Add(param);

			if( !_dataPrevistaChiusura.HasValue)
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.dataPrevistaChiusura, DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.dataPrevistaChiusura, _dataPrevistaChiusura);
			}

			param.SqlDbType = SqlDbType.DateTime;
			cmd.Parameters.Add(param);

			if( !_dataChiusura.HasValue)
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.dataChiusura, DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.dataChiusura, _dataChiusura);
			}

			param.SqlDbType = SqlDbType.DateTime;
			cmd.Parameters.Add(param);

			if (_CodGruppoInCarico == null)
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.CodGruppoInCarico, DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.CodGruppoInCarico, _CodGruppoInCarico);
			}

			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);

			if (_UtenteChiusura == null)
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.UtenteChiusura, DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.UtenteChiusura, _UtenteChiusura);
			}

			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);

			if (_UtenteApertura == null)
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.UtenteApertura, DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.UtenteApertura, _UtenteApertura);
			}

			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);

			if (_Stato == null)
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.Stato, DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.Stato, _Stato);
			}

			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);

			if (_NotePerRespinta == null)
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.NotePerRespinta, DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.NotePerRespinta, _NotePerRespinta);
			}

			// The two note fields are NVarChar, while the other strings are VarChar. Verifica does
			// not check their length.
			param.SqlDbType = SqlDbType.NVarChar;
			cmd.Parameters.Add(param);

			if (_NoteUtente == null)
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.NoteUtente, DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.NoteUtente, _NoteUtente);
			}

			param.SqlDbType = SqlDbType.NVarChar;
			cmd.Parameters.Add(param);

			if( !_wmc_CodicePadre.HasValue)
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.wmc_CodicePadre, DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.wmc_CodicePadre, _wmc_CodicePadre);
			}

			param.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(param);

		} 


		/// <summary>
		/// Verifica runs first, so a string that is too long throws before any command exists. The
		/// command returned has no connection. Insert passes it to TnetSql.ExecuteNonQuery, and
		/// InsertUpdateAll adds it to a batch.
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();

			AddParameters(cmd);

			cmd.CommandText = "INSERT INTO WF_Attivita(IdAttivitaWorkFlow, IdAttivitaWorkFlowPadre, CodiceDitta, wmt_Codice, codiceFascicolo, wmc_codice, dataCreazione, dataPrevistaChiusura, dataChiusura, CodGruppoInCarico, UtenteChiusura, UtenteApertura, Stato, NotePerRespinta, NoteUtente, wmc_CodicePadre) VALUES (@IdAttivitaWorkFlow, @IdAttivitaWorkFlowPadre, @CodiceDitta, @wmt_Codice, @codiceFascicolo, @wmc_codice, @dataCreazione, @dataPrevistaChiusura, @dataChiusura, @CodGruppoInCarico, @UtenteChiusura, @UtenteApertura, @Stato, @NotePerRespinta, @NoteUtente, @wmc_CodicePadre)";

			return cmd;
		}

		/// <summary>
		/// Returns the result of TnetSql.ExecuteNonQuery for the insert.
		/// </summary>
		public int Insert()
		{
			return  TnetSql.ExecuteNonQuery(GetInsertCommand());
		}



		/// <summary>
		/// Sets every column except the key and finds the row by IdAttivitaWorkFlow. Changing the
		/// key on an object therefore updates a different row, or none.
		/// </summary>
		public SqlCommand GetUpdateCommand()
		{

			Verifica();
			SqlCommand cmd = new SqlCommand();

			AddParameters(cmd);			
			  


			cmd.CommandText = "UPDATE WF_Attivita SET IdAttivitaWorkFlowPadre = @IdAttivitaWorkFlowPadre,CodiceDitta = @CodiceDitta,wmt_Codice = @wmt_Codice,codiceFascicolo = @codiceFascicolo,wmc_codice = @wmc_codice,dataCreazione = @dataCreazione,dataPrevistaChiusura = @dataPrevistaChiusura,dataChiusura = @dataChiusura,CodGruppoInCarico = @CodGruppoInCarico,UtenteChiusura = @UtenteChiusura,UtenteApertura = @UtenteApertura,Stato = @Stato,NotePerRespinta = @NotePerRespinta,NoteUtente = @NoteUtente,wmc_CodicePadre = @wmc_CodicePadre " +
			" WHERE IdAttivitaWorkFlow = @IdAttivitaWorkFlow";

			return cmd;
		}

		public int Update()
		{
			return TnetSql.ExecuteNonQuery(GetUpdateCommand());


		}

		 

		/// <summary>
		/// Binds only the key and does not call Verifica, so the string fields do not affect a
		/// delete.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{

			SqlCommand cmd = new SqlCommand();

			SqlParameter param;
			if( !_IdAttivitaWorkFlow.HasValue)
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.IdAttivitaWorkFlow, DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@" + WF_Attivita.Columns.IdAttivitaWorkFlow, _IdAttivitaWorkFlow);
			}

			param.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(param);
			 


			cmd.CommandText = "DELETE WF_Attivita WHERE IdAttivitaWorkFlow = @IdAttivitaWorkFlow";

			return cmd;
		}

		public int Delete()
		{
			return  TnetSql.ExecuteNonQuery(GetDeleteCommand());
		}

		/// <summary>
		/// Chooses insert or update from IsNew and runs it at once. It does not change IsNew.
		/// </summary>
		public void Save()
		{
			if (IsNew) Insert();
			else Update();
		}

		/// <summary>
		/// Returns the same command Save would run, without running it, so a caller can add it to a
		/// batch.
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			if (IsNew)	return GetInsertCommand();
			else return GetUpdateCommand();
		}


		/// <summary>
		/// The limits are CodiceDitta 15, CodGruppoInCarico 50, UtenteChiusura 50, UtenteApertura
		/// 50 and Stato 1, the same values GetLength returns. Null and empty strings skip the
		/// check. A 16-character CodiceDitta throws, and a 15-character one passes.
		/// </summary>
		private void Verifica()
		{

			if(!String.IsNullOrEmpty(_CodiceDitta))
			if(_CodiceDitta.Length > 15) throw new Exception("Campo CodiceDitta: la lunghezza eccede i 15 caratteri consentiti");
			
			if(!String.IsNullOrEmpty(_CodGruppoInCarico))
			if(_CodGruppoInCarico.Length > 50) throw new Exception("Campo CodGruppoInCarico: la lunghezza eccede i 50 caratteri consentiti");
			
			if(!String.IsNullOrEmpty(_UtenteChiusura))
			if(_UtenteChiusura.Length > 50) throw new Exception("Campo UtenteChiusura: la lunghezza eccede i 50 caratteri consentiti");
			
			if(!String.IsNullOrEmpty(_UtenteApertura))
			if(_UtenteApertura.Length > 50) throw new Exception("Campo UtenteApertura: la lunghezza eccede i 50 caratteri consentiti");
			
			if(!String.IsNullOrEmpty(_Stato))
			if(_Stato.Length > 1) throw new Exception("Campo Stato: la lunghezza eccede i 1 caratteri consentiti");
			 

		}

		/// <summary>
		/// These names are used both as column names for query filters and, with "@" in front, as
		/// parameter names. They must match the table and the SQL text in this class.
		/// </summary>
		public struct Columns 
		{ 
			public const string IdAttivitaWorkFlow = "IdAttivitaWorkFlow"; 
			public const string IdAttivitaWorkFlowPadre = "IdAttivitaWorkFlowPadre"; 
			public const string CodiceDitta = "CodiceDitta"; 
			public const string wmt_Codice = "wmt_Codice"; 
			public const string codiceFascicolo = "codiceFascicolo"; 
			public const string wmc_codice = "wmc_codice"; 
			public const string dataCreazione = "dataCreazione"; 
			public const string dataPrevistaChiusura = "dataPrevistaChiusura"; 
			public const string dataChiusura = "dataChiusura"; 
			public const string CodGruppoInCarico = "CodGruppoInCarico"; 
			public const string UtenteChiusura = "UtenteChiusura"; 
			public const string UtenteApertura = "UtenteApertura"; 
			public const string Stato = "Stato"; 
			public const string NotePerRespinta = "NotePerRespinta"; 
			public const string NoteUtente = "NoteUtente"; 
			public const string wmc_CodicePadre = "wmc_CodicePadre"; 
			 
		}
	
		/// <summary>
		/// Names of the string date properties; these are not table columns.
		/// </summary>
		public struct ColumnsFix 
		{ 
			
			public const string dataCreazione_Str = "dataCreazione_Str"; 
			public const string dataPrevistaChiusura_Str = "dataPrevistaChiusura_Str"; 
			public const string dataChiusura_Str = "dataChiusura_Str"; 
		}


		/// <summary>
		/// Compares names with case-sensitive equality. It returns 0 for the two note fields, which
		/// have no enforced limit, and -1 for any other name. For example, "Stato" gives 1 and
		/// "stato" gives -1.
		/// </summary>
		public static int GetLength(string campo)
    	{

			if(campo == "CodiceDitta")
			{
				return 15;
			}
			else if(campo =="CodGruppoInCarico")
			{
				return 50;
			}
			else if(campo =="UtenteChiusura")
			{
				return 50;
			}
			else if(campo =="UtenteApertura")
			{
				return 50;
			}
			else if(campo =="Stato")
			{
				return 1;
			}
			else if(campo =="NotePerRespinta")
			{
				return 0;
			}
			else if(campo =="NoteUtente")
			{
				return 0;
			}
			else return -1;
		}
	}
} 
