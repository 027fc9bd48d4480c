/*
 * Maps rows of the Fascicoli_Testa table to objects and back. GetByReaderRow turns one reader row
 * into an object. GetByDataReader runs any command on its own connection and collects those
 * objects into a Fascicoli_Testa_Collection, and the listing and search methods build SELECT text
 * that ends up there. Writes go the other way: Verifica checks string lengths, AddParameters
 * copies every field into SQL parameters, and the Get…Command methods return commands that Insert,
 * Update, Delete or a caller's batch run through BranotorSql. IsNew is set by the constructor and
 * cleared when a row is loaded, and it decides whether Save inserts or updates.
 */
#region using 

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Utility;



#endregion


namespace DB{
	/// <summary>
	/// Each instance mirrors one Fascicoli_Testa row. The static members query or change the table
	/// as a whole.
	/// </summary>
	public class Fascicoli_Testa : EntityGeneric
	{
		/// <summary>
		/// Table key. The constructor leaves it null, and it is sent as NULL when unset; Update,
		/// Delete, DeleteCascate and SetBloccoFascicolo all locate the row by it.
		/// </summary>
		private Nullable<int> _Codice ;
		private string  _CodiceDitta ;
		private string  _Descrizione ;
		private string  _UtenteCreatore ;
		/// <summary>
		/// Single-character flag: the constructor sets "N" and Verifica rejects anything longer
		/// than one character. _Temporaneo, _Blocco and _Completo follow the same rule, except that
		/// _Blocco starts as null; SetBloccoFascicolo writes "S" or "N" to its column.
		/// </summary>
		private string  _Automatico ;
		private string  _Temporaneo ;
		/// <summary>
		/// Starts at 1 January 1900 rather than null, so a new record with no opening date still
		/// sends a concrete date on insert; _DataChiusura does the same.
		/// </summary>
		private Nullable<DateTime> _DataApertura ;
		private Nullable<DateTime> _DataChiusura ;
		private string  _Note ;
		private string  _Riferimento1 ;
		private string  _Riferimento2 ;
		private string  _Riferimento3 ;
		private Nullable<int> _idWorkFlow ;
		private string  _Blocco ;
		private string  _Completo ;
		/// <summary>
		/// True for objects built by the constructor, false for those loaded by GetByReaderRow.
		/// Save and GetSaveCommand read it to choose between INSERT and UPDATE.
		/// </summary>
		private bool _IsNew ;
	
	
		public  Nullable<int>  Codice 
		{
			get { return _Codice;}
			set { _Codice = value;}
		}


		public string CodiceDitta 
		{
			get { return _CodiceDitta;}
			set { _CodiceDitta = value;}
		}


		public string Descrizione 
		{
			get { return _Descrizione;}
			set { _Descrizione = value;}
		}


		public string UtenteCreatore 
		{
			get { return _UtenteCreatore;}
			set { _UtenteCreatore = value;}
		}


		public string Automatico 
		{
			get { return _Automatico;}
			set { _Automatico = value;}
		}


		public string Temporaneo 
		{
			get { return _Temporaneo;}
			set { _Temporaneo = value;}
		}


		public Nullable<DateTime>  DataApertura 
		{
			get { return _DataApertura;}
			set { _DataApertura = value;}
		}

        /// <summary>
        /// String view of DataApertura, converted through BranotorConvert. The setter overwrites
        /// the same field DataApertura uses, so the two properties always agree.
        /// </summary>
        public string DataApertura_Str
        {
            get { return BranotorConvert.ToDataString(_DataApertura); }
            set { _DataApertura = BranotorConvert.ToDatetimeOrNull(value); }
        }

		public Nullable<DateTime>  DataChiusura 
		{
			get { return _DataChiusura;}
			set { _DataChiusura = value;}
		}

        /// <summary>
        /// Same pairing as DataApertura_Str, over the _DataChiusura field.
        /// </summary>
        public string DataChiusura_Str
        {
            get { return BranotorConvert.ToDataString(_DataChiusura); }
            set { _DataChiusura = BranotorConvert.ToDatetimeOrNull(value); }
        }

		public string Note 
		{
			get { return _Note;}
			set { _Note = value;}
		}


		public string Riferimento1 
		{
			get { return _Riferimento1;}
			set { _Riferimento1 = value;}
		}


		public string Riferimento2 
		{
			get { return _Riferimento2;}
			set { _Riferimento2 = value;}
		}


		public string Riferimento3 
		{
			get { return _Riferimento3;}
			set { _Riferimento3 = value;}
		}


		public Nullable<int>  idWorkFlow 
		{
			get { return _idWorkFlow;}
			set { _idWorkFlow = value;}
		}


		public string Blocco 
		{
			get { return _Blocco;}
			set { _Blocco = value;}
		}


		public string Completo 
		{
			get { return _Completo;}
			set { _Completo = value;}
		}

		/// <summary>
		/// Non-nullable view of Codice: Convert.ToInt32 turns the boxed null into 0, and the catch
		/// also returns 0 on any conversion failure. NN_idWorkFlow works the same way.
		/// </summary>
		public int NN_Codice 
		{
			get {try{return Convert.ToInt32(_Codice);}catch{return 0;}}
		}
		
		/// <summary>
		/// Convert.ToDateTime maps a null to DateTime.MinValue; the catch returns 1 January 1900
		/// only if the conversion itself throws. NN_DataChiusura behaves the same.
		/// </summary>
		public System.DateTime NN_DataApertura 
		{
			get{try{return Convert.ToDateTime(_DataApertura);}catch{return (new  DateTime(1900,1,1));}}
		}
		
		public System.DateTime NN_DataChiusura 
		{
			get{try{return Convert.ToDateTime(_DataChiusura);}catch{return (new  DateTime(1900,1,1));}}
		}
		
		public int NN_idWorkFlow 
		{
			get {try{return Convert.ToInt32(_idWorkFlow);}catch{return 0;}}
		}
		


		public bool IsNew 
		{ 
			get {return _IsNew;} 
			set {_IsNew = value;}
		}
		

		/// <summary>
		/// Sets the defaults for new records; GetByReaderRow also starts from these and overwrites
		/// them. Codice, idWorkFlow and Blocco stay null.
		/// </summary>
		public Fascicoli_Testa()
		{
			_IsNew =true;
			_CodiceDitta ="" ;
			 _Descrizione ="" ;
			 _UtenteCreatore ="" ;
			 _Automatico ="N" ;
			 _Temporaneo ="N" ;
			 // Parsing "01/01/1900" with the it-IT culture yields 1 January 1900; since day and
			 // month are both 01, the culture's field order cannot change the result.
			 _DataApertura =DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false)) ;
			 _DataChiusura =DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false)) ;
			 _Note ="" ;
			 _Riferimento1 ="" ;
			 _Riferimento2 ="" ;
			 _Riferimento3 ="" ;
			 _Completo ="N" ;
			
		}
		
		/// <summary>
		/// Column names as they appear in the table. GetLength compares its argument against them,
		/// and GetByPk uses Codice as its filter column.
		/// </summary>
		public struct Columns 
		{

			public const string Codice = "Codice";
			public const string CodiceDitta = "CodiceDitta";
			public const string Descrizione = "Descrizione";
			public const string UtenteCreatore = "UtenteCreatore";
			public const string Automatico = "Automatico";
			public const string Temporaneo = "Temporaneo";
			public const string DataApertura = "DataApertura";
			public const string DataChiusura = "DataChiusura";
			public const string Note = "Note";
			public const string Riferimento1 = "Riferimento1";
			public const string Riferimento2 = "Riferimento2";
			public const string Riferimento3 = "Riferimento3";
			public const string idWorkFlow = "idWorkFlow";
			public const string Blocco = "Blocco";
			public const string Completo = "Completo";
		}
        /// <summary>
        /// Names of the two string date properties. None of the SQL built in this class uses them
        /// as columns.
        /// </summary>
        public struct ColumnsFix
        {
            public const string DataApertura_Str = "DataApertura_Str";
            public const string DataChiusura_Str = "DataChiusura_Str";
        }

		/// <summary>
		/// Builds one object from the reader's current row. Each column is read by name, so the
		/// query must return all fifteen columns or the indexer throws. A DBNull leaves the
		/// constructor default in place; for example, a NULL Automatico stays "N".
		/// </summary>
		private static Fascicoli_Testa GetByReaderRow(SqlDataReader rd)
		{
			
		
			Fascicoli_Testa classBase=new Fascicoli_Testa();
					if (rd["Codice"] != DBNull.Value) 
					classBase.Codice=Convert.ToInt32(rd["Codice"]); 
				
					if (rd["CodiceDitta"] != DBNull.Value) 
					classBase.CodiceDitta=Convert.ToString(rd["CodiceDitta"]); 
				
					if (rd["Descrizione"] != DBNull.Value) 
					classBase.Descrizione=Convert.ToString(rd["Descrizione"]); 
				
					if (rd["UtenteCreatore"] != DBNull.Value) 
					classBase.UtenteCreatore=Convert.ToString(rd["UtenteCreatore"]); 
				
					if (rd["Automatico"] != DBNull.Value) 
					classBase.Automatico=Convert.ToString(rd["Automatico"]); 
				
					if (rd["Temporaneo"] != DBNull.Value) 
					classBase.Temporaneo=Convert.ToString(rd["Temporaneo"]); 
				
					if (rd["DataApertura"] != DBNull.Value) 
					classBase.DataApertura=Convert.ToDateTime(rd["DataApertura"]); 
				
					if (rd["DataChiusura"] != DBNull.Value) 
					classBase.DataChiusura=Convert.ToDateTime(rd["DataChiusura"]); 
				
					if (rd["Note"] != DBNull.Value) 
					classBase.Note=Convert.ToString(rd["Note"]); 
				
					if (rd["Riferimento1"] != DBNull.Value) 
					classBase.Riferimento1=Convert.ToString(rd["Riferimento1"]); 
				
					if (rd["Riferimento2"] != DBNull.Value) 
					classBase.Riferimento2=Convert.ToString(rd["Riferimento2"]); 
				
					if (rd["Riferimento3"] != DBNull.Value) 
					classBase.Riferimento3=Convert.ToString(rd["Riferimento3"]); 
				
					if (rd["idWorkFlow"] != DBNull.Value) 
					classBase.idWorkFlow=Convert.ToInt32(rd["idWorkFlow"]); 
				
					if (rd["Blocco"] != DBNull.Value) 
					classBase.Blocco=Convert.ToString(rd["Blocco"]); 
				
					if (rd["Completo"] != DBNull.Value) 
					classBase.Completo=Convert.ToString(rd["Completo"]); 
				

					// Marks the object as loaded, so a later Save issues an UPDATE rather than a
					// second INSERT.
					classBase.IsNew=false;
			return classBase;
		}

		/// <summary>
		/// Maps every row of the table into objects through GetByDataReader.
		/// </summary>
		public static Fascicoli_Testa_Collection GetAllCollection()
		{
			return  GetByDataReader(new SqlCommand("SELECT * FROM Fascicoli_Testa "));
		}
		/// <summary>
		/// ColsOrder is appended as-is after ORDER BY, so it must be valid column text such as
		/// "Descrizione DESC".
		/// </summary>
		public static Fascicoli_Testa_Collection GetAllCollection_Ord(string ColsOrder)
		{
			return  GetByDataReader(new SqlCommand("SELECT * FROM Fascicoli_Testa ORDER BY " + ColsOrder + " "));
		}
		/// <summary>
		/// Same rows as GetAllCollection, but returned as the DataTable that
		/// BranotorSql.ExecuteReader builds, without mapping to objects.
		/// </summary>
		public static DataTable  GetAllDatatable()
		{
				DataTable _rec;

				 _rec = BranotorSql.ExecuteReader("SELECT * FROM Fascicoli_Testa");
			return _rec;
		}
		public static DataTable  GetAllDatatable_Ord(string ColsOrder)
		{
				DataTable _rec;

				 _rec = BranotorSql.ExecuteReader("SELECT * FROM Fascicoli_Testa ORDER BY " + ColsOrder + " ");
			return _rec;
		}
		
		/// <summary>
		/// Shared reader for every collection-returning query here. It attaches its own connection
		/// to cmd, replacing any the caller set, maps each row through GetByReaderRow, and closes
		/// reader and connection in finally. Every command passed in must therefore return all the
		/// Fascicoli_Testa columns.
		/// </summary>
		public static Fascicoli_Testa_Collection GetByDataReader(SqlCommand cmd)
		{
			Fascicoli_Testa_Collection BaseC=new  Fascicoli_Testa_Collection();
			SqlConnection myConnection=new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader myReader=null;
			cmd.Connection=myConnection;
			myConnection.Open();
			// primo limits the paging-total lookup to the first row read.
			bool primo=true;
			try
			{
				myReader = cmd.ExecuteReader();
				while (myReader.Read())
				{
                    if (primo)
                    {
                        primo = false;
                        try
                        {
                            // If the result has no totaleRigheQuery column, or the value is not an
                            // int, the empty catch swallows the error and
                            // TotaleRighePerPaginazione keeps its initial value.
                            BaseC.TotaleRighePerPaginazione = (int)myReader["totaleRigheQuery"];
                        }
                        catch
                        {
                        }
                    }
					BaseC.Add(GetByReaderRow(myReader));
				}
			}
			catch(SqlException  sqlExc)
			{
				// Both catch blocks rethrow a plain Exception with the same message and keep the
				// original as InnerException, so callers cannot catch SqlException directly.
				throw new  Exception(sqlExc.Message,sqlExc);
			}
			catch(Exception exc)
			{
				throw new  Exception(exc.Message,exc);
			}
			finally
			{
				// myReader is still null if ExecuteReader failed, hence the check before closing
				// it.
				if(myReader != null && ! myReader.IsClosed)myReader.Close();
				myConnection.Close();
				myConnection.Dispose();
			}
			return BaseC;
		}

		/// <summary>
		/// Looks the row up by key through Fascicoli_Testa_Query and returns the first match, or
		/// null when there is none.
		/// </summary>
		public static Fascicoli_Testa GetByPk(object par_Codice)
		{
			Fascicoli_Testa_Query q=new Fascicoli_Testa_Query();
			q.AddWhereUguale(Fascicoli_Testa.Columns.Codice, par_Codice);
			Fascicoli_Testa_Collection objs=q.GetCollection();
			if (objs.Count>0)
				return objs[0]; 
			else
				// Se non trovo il record torno null
				return null;
		}
		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter  p;
			
			if(_Codice == null)
			{
			
				p = new SqlParameter("@Codice",DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@Codice",_Codice);
			}
			p.SqlDbType=SqlDbType.Int;
			cmd.Parameters.Add(p);


			if(_CodiceDitta == null)
			{
			
				p = new SqlParameter("@CodiceDitta",DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@CodiceDitta",_CodiceDitta);
			}
			p.SqlDbType=SqlDbType.VarChar;
			cmd.Parameters.Add(p);


			if(_Descrizione == null)
			{
			
				p = new SqlParameter("@Descrizione",DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@Descrizione",_Descrizione);
			}
			p.SqlDbType=SqlDbType.VarChar;
			cmd.Parameters.Add(p);


			if(_UtenteCreatore == null)
			{
			
				p = new SqlParameter("@UtenteCreatore",DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@UtenteCreatore",_UtenteCreatore);
			}
			p.SqlDbType=SqlDbType.VarChar;
			cmd.Parameters.Add(p);


			if(_Automatico == null)
			{
			
				p = new SqlParameter("@Automatico",DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@Automatico",_Automatico);
			}
			p.SqlDbType=SqlDbType.VarChar;
			cmd.Parameters.Add(p);


			if(_Temporaneo == null)
			{
			
				p = new SqlParameter("@Temporaneo",DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@Temporaneo",_Temporaneo);
			}
			p.SqlDbType=SqlDbType.VarChar;
			cmd.Parameters.Add(p);


			if(_DataApertura == null)
			{
			
				p = new SqlParameter("@DataApertura",DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@DataApertura",_DataApertura);
			}
			p.SqlDbType=SqlDbType.DateTime;
			cmd.Parameters.Add(p);


			if(_DataChiusura == null)
			{
			
				p = new SqlParameter("@DataChiusura",DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@DataChiusura",_DataChiusura);
			}
			p.SqlDbType=SqlDbType.DateTime;
			cmd.Parameters.Add(p);


			if(_Note == null)
			{
			
				p = new SqlParameter("@Note",DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@Note",_Note);
			}
			p.SqlDbType=SqlDbType.VarChar;
			cmd.Parameters.Add(p);


			if(_Riferimento1 == null)
			{
			
				p = new SqlParameter("@Riferimento1",DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@Riferimento1",_Riferimento1);
			}
			p.SqlDbType=SqlDbType.VarChar;
			cmd.Parameters.Add(p);


			if(_Riferimento2 == null)
			{
			
				p = new SqlParameter("@Riferimento2",DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@Riferimento2",_Riferimento2);
			}
			p.SqlDbType=SqlDbType.VarChar;
			cmd.Parameters.Add(p);


			if(_Riferimento3 == null)
			{
			
				p = new SqlParameter("@Riferimento3",DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@Riferimento3",_Riferimento3);
			}
			p.SqlDbType=SqlDbType.VarChar;
			cmd.Parameters.Add(p);


			if(_idWorkFlow == null)
			{
			
				p = new SqlParameter("@idWorkFlow",DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@idWorkFlow",_idWorkFlow);
			}
			p.SqlDbType=SqlDbType.Int;
			cmd.Parameters.Add(p);


			if(_Blocco == null)
			{
			
				p = new SqlParameter("@Blocco",DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@Blocco",_Blocco);
			}
			p.SqlDbType=SqlDbType.VarChar;
			cmd.Parameters.Add(p);


			if(_Completo == null)
			{
			
				p = new SqlParameter("@Completo",DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@Completo",_Completo);
			}
			p.SqlDbType=SqlDbType.VarChar;
			cmd.Parameters.Add(p);


		}
		
		/// <summary>
		/// Verifica runs first, so an over-long string throws before any command is built. The
		/// command has no connection; Insert or the caller executes it. Codice is listed among the
		/// inserted columns, so the key value comes from the object and not from the database.
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
			Verifica();
			SqlCommand  cmd=new SqlCommand();
			AddParameters(cmd);
			cmd.CommandText="INSERT INTO Fascicoli_Testa(Codice, CodiceDitta, Descrizione, UtenteCreatore, Automatico, Temporaneo, DataApertura, DataChiusura, Note, Riferimento1, Riferimento2, Riferimento3, idWorkFlow, Blocco, Completo) VALUES (@Codice, @CodiceDitta, @Descrizione, @UtenteCreatore, @Automatico, @Temporaneo, @DataApertura, @DataChiusura, @Note, @Riferimento1, @Riferimento2, @Riferimento3, @idWorkFlow, @Blocco, @Completo)";
			return cmd;
		}

        public int Insert()
        {
            

            // Returns whatever BranotorSql.ExecuteNonQuery returns. IsNew is not changed here, so
            // calling Save again on the same object issues another INSERT unless the caller clears
            // IsNew.
            return  BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }

		public SqlCommand GetUpdateCommand()
		{
			Verifica();
			SqlCommand  cmd=new SqlCommand();
			AddParameters(cmd);
			// Every column except Codice is overwritten. Codice serves only as the WHERE key, and
			// a null Codice compares as NULL and matches no row.
			cmd.CommandText="UPDATE Fascicoli_Testa SET CodiceDitta = @CodiceDitta,Descrizione = @Descrizione,UtenteCreatore = @UtenteCreatore,Automatico = @Automatico,Temporaneo = @Temporaneo,DataApertura = @DataApertura,DataChiusura = @DataChiusura,Note = @Note,Riferimento1 = @Riferimento1,Riferimento2 = @Riferimento2,Riferimento3 = @Riferimento3,idWorkFlow = @idWorkFlow,Blocco = @Blocco,Completo = @Completo WHERE Codice = @Codice";
			return cmd;
		}

        public int Update()
        {
                return  BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }

		/// <summary>
		/// Builds only the key parameter. Verifica is not called, since no string field is written.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand  cmd=new SqlCommand();
			SqlParameter  p;
			
			if(_Codice == null)
			{
			
				p = new SqlParameter("@Codice",DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@Codice",_Codice);
			}
			p.SqlDbType=SqlDbType.Int;
			cmd.Parameters.Add(p);


			// Like the UPDATE, a null Codice produces "Codice = NULL", which matches no rows.
			cmd.CommandText="DELETE Fascicoli_Testa WHERE Codice = @Codice";
			return cmd;
		}

		
		public int Delete()
		{
			
			return  BranotorSql.ExecuteNonQuery(this.GetDeleteCommand());
		}

		/// <summary>
		/// The return values of Insert and Update are not used, so a zero row count is not reported
		/// to the caller.
		/// </summary>
		public void Save()
		{
			if(IsNew)
                Insert();
				else
				Update();
		}
		
		/// <summary>
		/// Makes the same choice as Save but returns the command unexecuted, for example to add it
		/// to a batch with other commands.
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			if(IsNew)
				return GetInsertCommand();
				else
				return GetUpdateCommand();
		}
		
		/// <summary>
		/// Throws on the first string field longer than its column limit; null or empty values
		/// pass. The limits match GetLength: a 101-character Descrizione throws, while 100
		/// characters are accepted. Dates and numbers are not checked.
		/// </summary>
		private void Verifica()
		{
			if (! string.IsNullOrEmpty( _CodiceDitta))
				if(_CodiceDitta.Length>15)
					throw new Exception("Campo CodiceDitta: la lunghezza eccede i 15 caratteri consentiti");
		
			if (! string.IsNullOrEmpty( _Descrizione))
				if(_Descrizione.Length>100)
					throw new Exception("Campo Descrizione: la lunghezza eccede i 100 caratteri consentiti");
		
			if (! string.IsNullOrEmpty( _UtenteCreatore))
				if(_UtenteCreatore.Length>50)
					throw new Exception("Campo UtenteCreatore: la lunghezza eccede i 50 caratteri consentiti");
		
			if (! string.IsNullOrEmpty( _Automatico))
				if(_Automatico.Length>1)
					throw new Exception("Campo Automatico: la lunghezza eccede i 1 caratteri consentiti");
		
			if (! string.IsNullOrEmpty( _Temporaneo))
				if(_Temporaneo.Length>1)
					throw new Exception("Campo Temporaneo: la lunghezza eccede i 1 caratteri consentiti");
		
			if (! string.IsNullOrEmpty( _Note))
				if(_Note.Length>500)
					throw new Exception("Campo Note: la lunghezza eccede i 500 caratteri consentiti");
		
			if (! string.IsNullOrEmpty( _Riferimento1))
				if(_Riferimento1.Length>100)
					throw new Exception("Campo Riferimento1: la lunghezza eccede i 100 caratteri consentiti");
		
			if (! string.IsNullOrEmpty( _Riferimento2))
				if(_Riferimento2.Length>100)
					throw new Exception("Campo Riferimento2: la lunghezza eccede i 100 caratteri consentiti");
		
			if (! string.IsNullOrEmpty( _Riferimento3))
				if(_Riferimento3.Length>100)
					throw new Exception("Campo Riferimento3: la lunghezza eccede i 100 caratteri consentiti");
		
			if (! string.IsNullOrEmpty( _Blocco))
				if(_Blocco.Length>1)
					throw new Exception("Campo Blocco: la lunghezza eccede i 1 caratteri consentiti");
		
			if (! string.IsNullOrEmpty( _Completo))
				if(_Completo.Length>1)
					throw new Exception("Campo Completo: la lunghezza eccede i 1 caratteri consentiti");
		}
	
		
		
		
		/// <summary>
		/// Returns the maximum length of a string column named as in Columns. The result is -1 for
		/// the key, date and numeric columns and for any unknown name. The comparison is exact, so
		/// "descrizione" also yields -1.
		/// </summary>
		public static int GetLength(string campo)
		{
			
				if(campo==Columns.CodiceDitta) 
				{
					return 15;
				}
				else
				if(campo==Columns.Descrizione) 
				{
					return 100;
				}
				else
				if(campo==Columns.UtenteCreatore) 
				{
					return 50;
				}
				else
				if(campo==Columns.Automatico) 
				{
					return 1;
				}
				else
				if(campo==Columns.Temporaneo) 
				{
					return 1;
				}
				else
				if(campo==Columns.Note) 
				{
					return 500;
				}
				else
				if(campo==Columns.Riferimento1) 
				{
					return 100;
				}
				else
				if(campo==Columns.Riferimento2) 
				{
					return 100;
				}
				else
				if(campo==Columns.Riferimento3) 
				{
					return 100;
				}
				else
				if(campo==Columns.Blocco) 
				{
					return 1;
				}
				else
				if(campo==Columns.Completo) 
				{
					return 1;
				}
				else
			return -1;
		}
	
		/// <summary>
		/// Cancellazione totale di ditta
		/// </summary>
		/// <param name="nomeDitta"></param>
		/// <returns></returns>
		public static SqlCommand GetDeleteCommand(string nomeDitta)
		{
				// Deletes every row whose CodiceDitta equals nomeDitta. A null name becomes NULL,
				// and "= NULL" matches no rows.
				SqlCommand  cmd=new SqlCommand();
				SqlParameter  p;
				
				if(nomeDitta == null)
				{	
					p = new SqlParameter("@Ditta",DBNull.Value);
				}
				else
				{
					p = new SqlParameter("@Ditta",nomeDitta);
				}
				p.SqlDbType=SqlDbType.VarChar;
				cmd.Parameters.Add(p);
				cmd.CommandText="DELETE FROM Fascicoli_Testa  WHERE CodiceDitta =  @Ditta";
				return cmd;
		}
		

        /// <summary>
        /// Returns the highest Codice, or 0 when the table is empty: MAX over no rows gives NULL,
        /// ToString turns that into "", and TryParse then yields 0. With codes 3, 7 and 42 in the
        /// table it returns 42.
        /// </summary>
        public static int GetMaxCodice()
        {
            string qry;
            qry = "SELECT max(Codice) AS massimo FROM  [Fascicoli_Testa] ";
            DataTable dt;
            dt = BranotorSql.ExecuteReader(qry);
            int numImport = 0;
            string strNum = "";
            if (dt != null && dt.Rows.Count > 0)
            {
                strNum = dt.Rows[0]["massimo"].ToString();
                int.TryParse(strNum, out numImport);
            }
            return numImport;

        }
		
        /// <summary>
        /// Verifico se esiste la descrizione
        /// </summary>
        /// <param name="Desc"></param>
        /// <returns></returns>
        public static String ValidaDescrizioNew(string Desc)
        {
            string qry;
            // Returns Desc if no row has that description; otherwise it returns the first unused
            // candidate among Desc_1, Desc_2 and so on. With "Pratica" and "Pratica_1" taken, the
            // first count is 1, the _1 check gives 1, the _2 check gives 0, and "Pratica_2" is
            // returned. A null Desc is looked up as an empty string.
            qry = "SELECT count(Codice) AS massimo FROM  [Fascicoli_Testa] where Descrizione = @Descrizione";
            SqlCommand cmd = new SqlCommand(qry);
            SqlParameter p = new SqlParameter("@Descrizione", Desc ?? "");
            p.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(p);
            DataTable dt;
            dt = BranotorSql.ExecuteReader(cmd);
            int numImport = 0;
            string strNum = "";
            if (dt != null && dt.Rows.Count > 0)
            {
                strNum = dt.Rows[0]["massimo"].ToString();
                int.TryParse(strNum, out numImport);
            }
            if (numImport == 0)
            {
                return Desc;
            }
            else
            {
                int parProgressivo = 1;
                // If a query returns no table or no rows, numImport keeps its previous positive
                // value and the loop moves on to the next suffix.
                while (numImport > 0)
                {
                    cmd = new SqlCommand(qry);
                    p = new SqlParameter("@Descrizione", Desc + "_" + parProgressivo.ToString());
                    p.SqlDbType = SqlDbType.VarChar;
                    cmd.Parameters.Add(p);
                    dt = BranotorSql.ExecuteReader(cmd);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        strNum = dt.Rows[0]["massimo"].ToString();
                        int.TryParse(strNum, out numImport);
                    }
                    if (numImport == 0)
                    {
                        return Desc + "_" + parProgressivo.ToString();
                    }
                    parProgressivo ++;
                }
                return Desc;
            }
        }

        //cancellazione fascicolo con tutto

        public bool DeleteCascate()
        {
            // Queues deletes keyed by this Codice in a fixed order: BUS_FascicoliAutomatici,
            // Fascicoli_Corpo, DirittiGruppi, WF_Attivita, and the Fascicoli_Testa row last. All
            // five commands go to BranotorSql.ExecuteTransaction together. Any exception is caught
            // and reported only as false.
            try
            {
                BranotorSqlCommandCollection comandi = new BranotorSqlCommandCollection(); 
                // Each command gets its own SqlParameter because a parameter can belong to only
                // one SqlParameterCollection; adding p to a second command would throw
                // ArgumentException.
                SqlCommand cmd = new SqlCommand();
                SqlParameter p;

                if (Codice == null)
                {
                    p = new SqlParameter("@Codice", DBNull.Value);
                }
                else
                {
                    p = new SqlParameter("@Codice", Codice);
                }
                p.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(p);

                cmd.CommandText = "DELETE BUS_FascicoliAutomatici  WHERE CodFascicolo = @Codice";
                comandi.AddCommand(cmd); 
        
                SqlCommand cmd2 = new SqlCommand();
                SqlParameter p2;
                if (Codice == null)
                {
                    p2 = new SqlParameter("@Codice", DBNull.Value);
                }
                else
                {
                    p2 = new SqlParameter("@Codice", Codice);
                }
                p2.SqlDbType = SqlDbType.Int;
                cmd2.Parameters.Add(p2);
                cmd2.CommandText = "DELETE Fascicoli_Corpo  WHERE CodFascicolo = @Codice";
                comandi.AddCommand(cmd2);
                
                SqlCommand cmd3 = new SqlCommand();
                SqlParameter p3;
                if (Codice == null)
                {
                    p3 = new SqlParameter("@Codice", DBNull.Value);
                }
                else
                {
                    p3 = new SqlParameter("@Codice", Codice);
                }
                p3.SqlDbType = SqlDbType.Int;
                cmd3.Parameters.Add(p3);
                // Restricts the DirittiGruppi delete to rows of Tipo 'F'; rows of other types with
                // the same Codice are kept.
                SqlParameter p0 = new SqlParameter("@Tipo", "F");
                p0.SqlDbType = SqlDbType.NVarChar;
                cmd3.Parameters.Add(p0);
                
                cmd3.CommandText = "DELETE DirittiGruppi  WHERE Codice = @Codice and Tipo=@Tipo ";
                comandi.AddCommand(cmd3);


                SqlCommand cmd4 = new SqlCommand();
                SqlParameter p4 = new SqlParameter();
                if (Codice == null)
                {
                    p4 = new SqlParameter("@Codice", DBNull.Value);

                }
                else
                {
                    p4 = new SqlParameter("@Codice", Codice);
                }
                p4.SqlDbType = SqlDbType.Int;
                cmd4.Parameters.Add(p4);

                cmd4.CommandText = "DELETE WF_Attivita  WHERE codiceFascicolo = @Codice";
                comandi.AddCommand(cmd4);
                 
                SqlCommand cmd1 = new SqlCommand();
                SqlParameter p1;
                if (Codice == null)
                {
                    p1 = new SqlParameter("@Codice", DBNull.Value);
                }
                else
                {
                    p1 = new SqlParameter("@Codice", Codice);
                }
                p1.SqlDbType = SqlDbType.Int;
                cmd1.Parameters.Add(p1);

                cmd1.CommandText = "DELETE Fascicoli_Testa  WHERE Codice = @Codice";
                comandi.AddCommand(cmd1);
                // true is returned only when ExecuteTransaction completes without an exception.
                BranotorSql.ExecuteTransaction(comandi);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        public static bool IsPermessoUtenteScrittura(int par_codFascicolo, object par_Utente)
        {

            // True when the user belongs to a group holding a Tipo 'F' DirittiGruppi row for this
            // code with Scrittura 'S', and that group's DirittiGruppiDitta rows also have
            // Scrittura 'S'. The read-or-write conditions are implied by the final write
            // conditions. A null table gives false.
            string qry = " SELECT DISTINCT DirittiGruppi.Codice as codFasc  " +
            " FROM         Gruppi_AssociazioneUtenti   INNER JOIN " +
            " DirittiGruppi   ON Gruppi_AssociazioneUtenti.CodGruppo = DirittiGruppi.CodGruppo  " +
            "  INNER JOIN " +
            "  DirittiGruppiDitta   ON Gruppi_AssociazioneUtenti.CodGruppo = DirittiGruppiDitta.CodGruppo  " +
            "  WHERE     (Gruppi_AssociazioneUtenti.Utente = @Utente)  " +
            "  AND      (DirittiGruppi.Tipo = 'F')  " +
            "  AND (DirittiGruppi.Lettura = 'S' or DirittiGruppi.Scrittura = 'S')" +
            "  AND (DirittiGruppiDitta.Lettura = 'S' or DirittiGruppiDitta.Scrittura = 'S')" +
            "  And DirittiGruppi.Codice=@Codice" +
            "  AND (DirittiGruppi.Scrittura = 'S') and (DirittiGruppiDitta.Scrittura = 'S') ";

            SqlCommand cmd = new SqlCommand();

            SqlParameter p2;

            p2 = new SqlParameter("@Codice", par_codFascicolo);

            p2.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(p2);

            cmd.CommandText = qry;
            SqlParameter p;
            p = new SqlParameter("@Utente", par_Utente);
            p.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(p);
            DataTable dt = BranotorSql.ExecuteReader(cmd);
            if (dt == null) return false;
            return (dt.Rows.Count > 0);
           
        }

        /// <summary>
        /// /RicercaFiltro
        /// </summary>
        /// <returns></returns>
        public static Fascicoli_Testa_Collection RicercaFiltro(List<ClsFiltroGenerico> filtriFascicoli, string filtroAndOr, string elencoFascicoli, string Operatore, object par_Utente, bool bScrittura, bool bAmministratore)
        {
            // The TOP limit comes from Parametri.GetTopGriglia; a null or non-positive value
            // leaves the SELECT without TOP.
            Nullable<int> topGriglia = Parametri.GetTopGriglia();
            // Prefixes every filter's column with the table name. This changes the caller's filter
            // objects as well.
            for (int i = 0; i < filtriFascicoli.Count; i++)
            {
                filtriFascicoli[i].Suffisso = " Fascicoli_Testa.";
            }
            // wh is appended right after FROM or after the rights join, and the code below puts
            // "And" after a non-empty wh. It therefore expects CostruisciFiltri to return either
            // "" or text that starts with its own WHERE.
            string wh = EntityDinamica.CostruisciFiltri(filtriFascicoli, filtroAndOr);
            string qryStr = " SELECT  distinct ";
            if (topGriglia.HasValue)
                if (topGriglia.Value > 0)
                    qryStr = qryStr + " Top " + topGriglia.ToString();
            qryStr += "  Fascicoli_Testa.* FROM Fascicoli_Testa ";

            // Subquery of record codes the user can read or write through a group, checked in both
            // DirittiGruppi (Tipo 'F') and DirittiGruppiDitta. bScrittura narrows it to write
            // rights. The inner join keeps only records whose Codice is in that list.
            string strJoinDiritti = " inner join "+
                " (SELECT DISTINCT DirittiGruppi.Codice as codFasc  " +
            " FROM         Gruppi_AssociazioneUtenti   INNER JOIN " +
            " DirittiGruppi   ON Gruppi_AssociazioneUtenti.CodGruppo = DirittiGruppi.CodGruppo  " +
            "  INNER JOIN " +
            "  DirittiGruppiDitta   ON Gruppi_AssociazioneUtenti.CodGruppo = DirittiGruppiDitta.CodGruppo  " +
            "  WHERE     (Gruppi_AssociazioneUtenti.Utente = @Utente)  " +
            "  AND      (DirittiGruppi.Tipo = 'F')  " +
           "  AND (DirittiGruppi.Lettura = 'S' or DirittiGruppi.Scrittura = 'S')" +
            "  AND (DirittiGruppiDitta.Lettura = 'S' or DirittiGruppiDitta.Scrittura = 'S')  ";
            if (bScrittura)
            {
                strJoinDiritti += " AND (DirittiGruppi.Scrittura = 'S') and (DirittiGruppiDitta.Scrittura = 'S') ";
            }
            strJoinDiritti += "  )as diritti "+
            "  on diritti.codFasc=Fascicoli_Testa.Codice " ;
            
            // Administrators skip the rights join. The @Utente parameter is then not added either,
            // since the text no longer refers to it.
            if (!bAmministratore)
            {
                qryStr = qryStr + strJoinDiritti + wh;
            }
            else
            {
                qryStr += wh;
            }
            // Adds a Codice condition built from Operatore and the comma-separated list. For
            // example, Operatore "NOT IN" with elencoFascicoli "4,9" gives "Fascicoli_Testa.Codice
            // NOT IN (4,9)". An empty list is replaced by -1, so the parentheses still hold a
            // value.
            if (Operatore != string.Empty)
            {
                if (wh == string.Empty)
                    qryStr += " WHERE ";
                else
                    qryStr += " And ";
                if (elencoFascicoli == string.Empty) elencoFascicoli = "-1";
                qryStr = qryStr + " Fascicoli_Testa.Codice " + Operatore + " (" + elencoFascicoli + ")";
            }
            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandText = qryStr;
            if (!bAmministratore)
            {
                SqlParameter p;
                p = new SqlParameter("@Utente", par_Utente);
                p.SqlDbType = SqlDbType.VarChar;
                myCommand.Parameters.Add(p);
            }
            // The selected columns are Fascicoli_Testa.*, which is exactly what GetByReaderRow
            // reads by name.
            return GetByDataReader(myCommand);

        }
        public static Fascicoli_Testa_Collection RicercaFiltro(List<ClsFiltroGenerico> filtriFascicoli, string filtroAndOr, string elencoFascicoli, string Operatore, object par_Utente, bool bScrittura, bool bAmministratore, int top)
        {
            // Same query as the overload above, but the TOP limit is the top argument; 0 or a
            // negative value means no TOP clause.
            Nullable<int> topGriglia = top;
            for (int i = 0; i < filtriFascicoli.Count; i++)
            {
                filtriFascicoli[i].Suffisso = " Fascicoli_Testa.";
            }
            string wh = EntityDinamica.CostruisciFiltri(filtriFascicoli, filtroAndOr);
            string qryStr = "SELECT  distinct ";
            if (topGriglia > 0)
            {
                qryStr += " Top " + topGriglia.ToString();
            }
            qryStr += " Fascicoli_Testa.* FROM Fascicoli_Testa ";
           
           string strJoinDiritti = " inner join " +
                " (SELECT DISTINCT DirittiGruppi.Codice as codFasc  " +
            " FROM         Gruppi_AssociazioneUtenti   INNER JOIN " +
            " DirittiGruppi   ON Gruppi_AssociazioneUtenti.CodGruppo = DirittiGruppi.CodGruppo  " +
            "  INNER JOIN " +
            "  DirittiGruppiDitta   ON Gruppi_AssociazioneUtenti.CodGruppo = DirittiGruppiDitta.CodGruppo  " +
            "  WHERE     (Gruppi_AssociazioneUtenti.Utente = @Utente)  " +
            "  AND      (DirittiGruppi.Tipo = 'F')  " +
           "  AND (DirittiGruppi.Lettura = 'S' or DirittiGruppi.Scrittura = 'S')" +
            "  AND (DirittiGruppiDitta.Lettura = 'S' or DirittiGruppiDitta.Scrittura = 'S')  ";
           if (bScrittura)
            {
                strJoinDiritti += " AND (DirittiGruppi.Scrittura = 'S') and (DirittiGruppiDitta.Scrittura = 'S') ";
            }
            strJoinDiritti += "  )as diritti "+
            "  on diritti.codFasc=Fascicoli_Testa.Codice " ;
            if (!bAmministratore)
            {
                qryStr = qryStr + strJoinDiritti + wh;
            }
            else
            {
                qryStr += wh;
            }
            if (Operatore != string.Empty)
            {
                if (wh == string.Empty)
                    qryStr += " WHERE ";
                else
                    qryStr += " And ";
                if (elencoFascicoli == string.Empty) elencoFascicoli = "-1";
                qryStr = qryStr + " Fascicoli_Testa.Codice " + Operatore + " (" + elencoFascicoli + ")";
            }
            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandText = qryStr;
            if (!bAmministratore)
            {
                SqlParameter p;
                p = new SqlParameter("@Utente", par_Utente);
                p.SqlDbType = SqlDbType.VarChar;
                myCommand.Parameters.Add(p);
            }
            return GetByDataReader(myCommand);
        }

        //Funzioni di gestione dei Fascicoli
        /// <summary>
        /// Funzione per il blocco del fascicolo
        /// </summary>
        public static bool SetBloccoFascicolo(Int32 fascicolo_testa_ID, bool isBloccato)
        {
            // Writes "S" to Blocco when isBloccato is true and "N" otherwise, for the given
            // Codice. A true result means only that ExecuteTransaction raised no exception;
            // whether any row matched is not checked. Any exception is returned as false.
            BranotorSqlCommandCollection comandi = new BranotorSqlCommandCollection(); 
            string del = "UPDATE [Fascicoli_Testa] SET [Blocco] = @IsBloccato WHERE [Codice] = @ID";
            SqlCommand cmd = new SqlCommand();
            SqlParameter p2 = new SqlParameter("@ID", fascicolo_testa_ID);
            p2.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(p2);
            SqlParameter p1 = new SqlParameter("@IsBloccato", (isBloccato ? "S" : "N"));
            p1.SqlDbType = SqlDbType.NVarChar;
            cmd.Parameters.Add(p1);
            cmd.CommandText = del;
            comandi.AddCommand(cmd);
            
            try
            {
                BranotorSql.ExecuteTransaction(comandi);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
	}
}
