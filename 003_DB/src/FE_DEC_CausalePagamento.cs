/*
 * Maps rows of table FE_DEC_CausalePagamento to objects and back. Static readers turn query
 * results into FE_DEC_CausalePagamento_Collection lists or DataTables, and instance methods build
 * parameterized INSERT, UPDATE and DELETE commands. Every collection read goes through
 * GetByDataReader, which also copies a totaleRigheQuery value from the first row into the
 * collection for paging, while GetByPk goes through FE_DEC_CausalePagamento_Query. The IsNew flag
 * is true after construction and false for rows read from the database, and it makes Save choose
 * Insert or Update. Verifica enforces the length limits that GetLength reports, before any insert
 * or update command is built.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
/// <summary>
/// Represent a record of the "FE_DEC_CausalePagamento" table.
/// </summary>
namespace DB
{
	public class FE_DEC_CausalePagamento : EntityGeneric
	{
		#region Definitions
			/// <summary>
			/// Column names as strings, used to build filters such as the one in GetByPk; they must
			/// match the table's real column names.
			/// </summary>
			public struct Columns
			{
				public const String Codice = "Codice";
				public const String Descrizione = "Descrizione";

            }
		#endregion
		#region Properties
            private string _Codice;
            private string _Descrizione;            
            /// <summary>
            /// True for objects built in code, false for those produced by GetByReaderRow; Save and
            /// GetSaveCommand branch on it.
            /// </summary>
            private bool _IsNew;            

            
            public string Codice
            {
                get
                {
                    return _Codice;
                }
                set
                {
                    _Codice = value;
                }
            }
            
            public string Descrizione
            {
                get
                {
                    return _Descrizione;
                }
                set
                {
                    _Descrizione = value;
                }
            }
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
        #region Constructors
        /// <summary>
        /// Codice and Descrizione start as null, which AddParameters later sends as DBNull.
        /// </summary>
        public FE_DEC_CausalePagamento()
        {
            //Default values
            _IsNew = true;            
        }
        /// <summary>
        /// Builds one object from the reader's current row; a DBNull column leaves its property
        /// null, and IsNew is cleared so a later Save on this object runs an UPDATE.
        /// </summary>
        private static FE_DEC_CausalePagamento GetByReaderRow(SqlDataReader rd)
        {
        	FE_DEC_CausalePagamento temp = new FE_DEC_CausalePagamento();
        	//Parse the fields
        	if (rd["Codice"] != System.DBNull.Value)
                temp.Codice = Convert.ToString(rd["Codice"]);
            if (rd["Descrizione"] != System.DBNull.Value)
                temp.Descrizione = Convert.ToString(rd["Descrizione"]);
            temp.IsNew = false;
            return temp;
        }
        #endregion
        #region Static Methods
        ///<summary>Read records.</summary>
        public static FE_DEC_CausalePagamento_Collection GetAllCollection()
        {
            // A plain SELECT of the whole table; the collection's row total stays 0 unless the
            // result carries a totaleRigheQuery column.
            return GetByDataReader(new SqlCommand("SELECT * FROM FE_DEC_CausalePagamento "));
        }
        ///<summary>Read records ordered.</summary>
        public static FE_DEC_CausalePagamento_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // The order text is checked by VerificaOrdine and then pasted into the SQL, because
            // ORDER BY column names cannot be passed as parameters.
            return GetByDataReader(new SqlCommand("SELECT * FROM FE_DEC_CausalePagamento ORDER BY " + VerificaOrdine(ColsOrder) + " "));
        }
		///<summary>Read DataTable.</summary>
        public static DataTable GetAllDatatable()
        {
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM FE_DEC_CausalePagamento");
			return dt;
        }
		///<summary>Read DataTable ordered.</summary>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM FE_DEC_CausalePagamento ORDER BY " + VerificaOrdine(ColsOrder) + " ");
			return dt;
        }
        ///<summary>Accepts only column names, commas and sort directions in an ORDER BY list.</summary>
        private static string VerificaOrdine(string ColsOrder)
        {
            // Allows only word characters, whitespace, commas, dots and square brackets, so
            // "Codice DESC, [Descrizione]" passes while "Codice'" throws; null and the empty
            // string pass through unchanged.
            if (ColsOrder != null && !Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]*$"))
                throw new ArgumentException("Ordinamento non valido", "ColsOrder");
            return ColsOrder;
        }
        ///<summary>Read records.</summary>
        public static FE_DEC_CausalePagamento_Collection GetByDataReader(SqlCommand cmd)
        {
            FE_DEC_CausalePagamento_Collection coll = new FE_DEC_CausalePagamento_Collection();
            SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = conn;
            // Once Open succeeds, the reader and connection are closed in the finally block
            // whatever the loop does.
            conn.Open();
            // Marks the first row, the only one from which the paging total is read.
            bool primaVolta = true; 
            try 
            {
                rd = cmd.ExecuteReader();
                while (rd.Read()) 
                {
                	// Nella prima riga della query c'è il numero totale delle righe della query, senza le operazioni di paginazione (ovvero senza il limit o offset)
                	// Serve per poter paginarla e fare i vari "pagina successiva/precedente" etc..
                	if (primaVolta) 
                	{   
                		primaVolta = false;
                	
                		// If the result has no totaleRigheQuery column, or its value is not a
                		// boxed int, the error is swallowed and TotaleRighePerPaginazione stays 0.
                		try 
                		{
                			coll.TotaleRighePerPaginazione = (int) rd["totaleRigheQuery"];       
                		}
                		catch 
                		{							
                		}
                	}
                    // The first row is also added as an ordinary record; the total travels as an
                    // extra column of the data rows, not as a separate row.
                    coll.Add(GetByReaderRow(rd));
                }
            }
            catch(SqlException ex)
	        {
	            // Any failure, SQL or otherwise, is rethrown as a plain Exception with the same
	            // message and the original as InnerException, so callers cannot catch SqlException
	            // directly.
	            throw new Exception(ex.Message, ex);
	        }
	        catch(Exception ex)
	        {
	            throw new Exception(ex.Message, ex);
	        }
	        finally 
	        {
	            // The reader is closed before the connection it reads from.
	            if (rd != null && !rd.IsClosed) rd.Close();
	            conn.Close();
	            conn.Dispose();
	        }
	        return coll;
        }
		
        #endregion
        #region Generic Get Methods
        
        /// <summary>Read record by Primary key.</summary>
		/// <param name="par_Codice">(Primary key)</param>
        public static FE_DEC_CausalePagamento GetByPk(object par_Codice)
        {
            // Returns the first row of the filtered query, or null when nothing matches;
            // par_Codice is typed object and handed to AddWhereUguale as it is.
            FE_DEC_CausalePagamento_Query qry = new FE_DEC_CausalePagamento_Query();
            qry.AddWhereUguale(FE_DEC_CausalePagamento.Columns.Codice, par_Codice);
            
            FE_DEC_CausalePagamento_Collection coll = qry.GetCollection();
            
            if (coll.Count > 0)
                return coll[0];
            return null;
        }
        #endregion
        #region Commands
        /// <summary>Populate the Sqlcommand with the class properties.</summary>
        /// <param name="cmd">Sqlcommand to populate</param>
        private void AddParameters(SqlCommand cmd)
        {
            SqlParameter param;
            
            // A null field becomes DBNull, because a parameter whose Value is null is not sent as
            // SQL NULL.
            if (_Codice == null)
                param = new SqlParameter("@Codice", DBNull.Value);
            else
                param = new SqlParameter("@Codice", _Codice);
            // The type is forced to VarChar; left alone, a string value would be inferred as
            // NVarChar.
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (_Descrizione == null)
                param = new SqlParameter("@Descrizione", DBNull.Value);
            else
                param = new SqlParameter("@Descrizione", _Descrizione);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

        }
        
        /// <summary>Get the SqlCommand to insert this record.</summary>
        public SqlCommand GetInsertCommand()
        {
            // Length checks run first, so an oversized field throws before any command exists.
            Verifica();
            SqlCommand cmd = new SqlCommand();
            
            this.AddParameters(cmd);

			// No connection is set on the command here; whoever executes it must supply one.
			cmd.CommandText = "INSERT INTO FE_DEC_CausalePagamento(Codice, Descrizione) VALUES (@Codice, @Descrizione)";
            
            return cmd;
        }  
        /// <summary>Insert this record.</summary>
        public int Insert()
        {
            // Passes on whatever BranotorSql.ExecuteNonQuery returns for the insert command.
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }
        /// <summary>Get the SqlCommand to update this record.</summary>
        public SqlCommand GetUpdateCommand()
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();
            
            this.AddParameters(cmd);
            // Only Descrizione is written and Codice selects the row, so a row loaded as "01"
            // whose Codice is changed to "02" updates row "02", if one exists, and leaves "01"
            // untouched.
            cmd.CommandText = "UPDATE FE_DEC_CausalePagamento SET " + "Descrizione = @Descrizione" + " WHERE " + "Codice = @Codice";
            return cmd;
        }
        /// <summary>Save this record.</summary>
        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }
        /// <summary>Get the SqlCommand to delete this record.</summary>
        public SqlCommand GetDeleteCommand()
        {
            // Unlike insert and update, delete runs no Verifica and adds only the key parameter.
            SqlCommand cmd = new SqlCommand();
            
            SqlParameter param;
            if (_Codice == null)
                param = new SqlParameter("@Codice", DBNull.Value);
            else
                param = new SqlParameter("@Codice", _Codice);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            cmd.CommandText = "DELETE FE_DEC_CausalePagamento WHERE " + "Codice = @Codice";
            return cmd;
        }
        /// <summary>Delete this record.</summary>
        public int Delete()
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }
        /// <summary>Save this record.</summary>
        public void Save()
        {
            // IsNew is left unchanged and the row count from Insert or Update is discarded, so
            // calling Save twice on a new object runs Insert both times.
            if (IsNew)
                Insert();
            else
                Update();
        }
        /// <summary>Get the SqlCommand to save this record.</summary>
        public SqlCommand GetSaveCommand()
        {
            // Builds the command that Save would run, but neither executes it nor touches IsNew.
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }
        #endregion
		#region Verifica
        private void Verifica()
        {
			// Null or empty values skip the check; a Codice of "ABC" (3 characters) throws, "AB"
			// passes. These limits must stay in step with GetLength.
			if (!String.IsNullOrEmpty(_Codice))
		        if (_Codice.Length > 2) 
		            throw new Exception("Campo Codice: la lunghezza eccede i 2 caratteri consentiti");
			if (!String.IsNullOrEmpty(_Descrizione))
		        if (_Descrizione.Length > 500) 
		            throw new Exception("Campo Descrizione: la lunghezza eccede i 500 caratteri consentiti");
		}
		#endregion
		#region Lengths
		///<summary>This method returns -1 if no length found.</summary>
		public static int GetLength(string campo)
		{
            // Names are compared case-sensitively, so "codice" returns -1; the values mirror the
            // limits in Verifica.
            if (campo == "Codice")
            {
                return 2;
            }
            else if (campo == "Descrizione")
            {
                return 500;
            }
			return -1;
		}
		#endregion
    }
}
