/*
 * Maps rows of table FE_TipoRitenuta, keyed by CodGestionale, to objects and back. Static readers
 * return FE_TipoRitenuta_Collection lists or DataTables, GetByCodGestionale and GetByPk look up
 * one row through FE_TipoRitenuta_Query, and instance methods build parameterized INSERT, UPDATE
 * and DELETE commands. GetByDataReader underlies every collection read and copies a
 * totaleRigheQuery value from the first row for paging. IsNew drives Save, which clears it after a
 * successful insert, and Verifica enforces the lengths that GetLength reports.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

/// <summary>
/// Represent a record of the "FE_TipoRitenuta" table.
/// </summary>
namespace DB
{
	public class FE_TipoRitenuta : EntityGeneric
	{
		#region Definitions

			/// <summary>
			/// Column name constants used in filters such as the lookups below; they must match the
			/// table's real column names.
			/// </summary>
			public struct Columns
			{
				public const String CodGestionale = "CodGestionale";
				public const String CodFE = "CodFE";
            }

		#endregion
		
		#region Properties

            private string _CodGestionale;            
            private string _CodFE;            
            /// <summary>
            /// True for objects created in code; GetByReaderRow and a successful Save set it false.
            /// </summary>
            private bool _IsNew;            

            /// <summary>
            /// Returns the first row whose filter on CodGestionale matches, or null; it follows the
            /// same path as GetByPk but takes a string.
            /// </summary>
            public static FE_TipoRitenuta GetByCodGestionale(string par_CodGestionale)
            {
            	FE_TipoRitenuta_Query qry = new FE_TipoRitenuta_Query();
            	qry.AddWhereUguale(FE_TipoRitenuta.Columns.CodGestionale, par_CodGestionale);
            	
            	FE_TipoRitenuta_Collection coll = qry.GetCollection();
            	
            	if (coll.Count > 0)
                	return coll[0];
                else
                	return null;
            }
            
            public string CodGestionale
            {
                get
                {
                    return _CodGestionale;
                }
                set
                {
                    _CodGestionale = value;
                }
            }
            
            public string CodFE
            {
                get
                {
                    return _CodFE;
                }
                set
                {
                    _CodFE = value;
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

        public FE_TipoRitenuta()
        {
            //Default values
            _IsNew = true;            
            // CodFE starts as "" rather than null, so an unassigned CodFE is inserted as an empty
            // string, not NULL.
            _CodFE = ""; 
        }
        
        /// <summary>
        /// Fills one object from the current row; because the constructor runs first, a DBNull
        /// CodFE leaves "" in place while a DBNull CodGestionale leaves null.
        /// </summary>
        private static FE_TipoRitenuta GetByReaderRow(SqlDataReader rd)
        {
        	FE_TipoRitenuta temp = new FE_TipoRitenuta();
        	
        	//Parse the fields
        	if (rd["CodGestionale"] != System.DBNull.Value)
                temp.CodGestionale = Convert.ToString(rd["CodGestionale"]);
            if (rd["CodFE"] != System.DBNull.Value)
                temp.CodFE = Convert.ToString(rd["CodFE"]);
            temp.IsNew = false;
            return temp;
        }

        #endregion
        
        #region Static Methods

        ///<summary>Read records.</summary>
        public static FE_TipoRitenuta_Collection GetAllCollection()
        {
            // Whole-table read; the paging total stays 0 unless the result has a totaleRigheQuery
            // column.
            return GetByDataReader(new SqlCommand("SELECT * FROM FE_TipoRitenuta "));
        }

        ///<summary>Read records ordered.</summary>
        public static FE_TipoRitenuta_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // Column names cannot be parameters, so the order text goes through VerificaOrdine
            // before concatenation.
            return GetByDataReader(new SqlCommand("SELECT * FROM FE_TipoRitenuta ORDER BY " + VerificaOrdine(ColsOrder) + " "));
        }

		///<summary>Read DataTable.</summary>
        public static DataTable GetAllDatatable()
        {
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM FE_TipoRitenuta");
			return dt;
        }

		///<summary>Read DataTable ordered.</summary>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM FE_TipoRitenuta ORDER BY " + VerificaOrdine(ColsOrder) + " ");
			return dt;
        }

        ///<summary>Accepts only column names, commas and sort directions in an ORDER BY list.</summary>
        private static string VerificaOrdine(string ColsOrder)
        {
            // Null passes through unchanged and yields "ORDER BY " with no columns; anything but
            // column names, each optionally followed by ASC or DESC and separated by commas, raises
            // ArgumentException before the text reaches the SQL string.
            if (ColsOrder != null && !Regex.IsMatch(ColsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?(\s*,\s*[\w\.\[\]]+(\s+(ASC|DESC))?)*\s*$", RegexOptions.IgnoreCase))
                throw new ArgumentException("Ordinamento non valido", "ColsOrder");
            // For example "CodFE desc, CodGestionale" passes thanks to IgnoreCase, while "CodFE
            // DESC DESC" or "CodFE;" throw.
            return ColsOrder;
        }
        
        ///<summary>Read records.</summary>
        public static FE_TipoRitenuta_Collection GetByDataReader(SqlCommand cmd)
        {
            FE_TipoRitenuta_Collection coll = new FE_TipoRitenuta_Collection();

            SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = conn;

            // If Open succeeds, the finally block below closes the reader and disposes the
            // connection.
            conn.Open();
            // Guards the one-time read of the paging total from the first row.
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
                	
                		// Without a totaleRigheQuery column, or with a value that is not a boxed
                		// int, the error is swallowed and the total stays 0.
                		try 
                		{
                			coll.TotaleRighePerPaginazione = (int) rd["totaleRigheQuery"];       
                		}
                		catch 
                		{							
                		}
                	}
                    // The first row is kept as a record too; the total rides as an extra column of
                    // data rows.
                    coll.Add(GetByReaderRow(rd));
                }
            }
            catch(SqlException ex)
	        {
	            // Every failure is rethrown as a plain Exception with the original message and
	            // InnerException, so SqlException does not reach callers as such.
	            throw new Exception(ex.Message, ex);
	        }
	        catch(Exception ex)
	        {
	            throw new Exception(ex.Message, ex);
	        }
	        finally 
	        {
	            // The reader is closed before the connection is closed and disposed.
	            if (rd != null && !rd.IsClosed) rd.Close();
	            conn.Close();
	            conn.Dispose();
	        }
	        return coll;
        }
		
        #endregion

        #region Generic Get Methods
        
        /// <summary>Read record by Primary key.</summary>
		/// <param name="par_CodGestionale">(Primary key)</param>
        public static FE_TipoRitenuta GetByPk(object par_CodGestionale)
        {
            // par_CodGestionale is typed object and passed to AddWhereUguale as is; the first
            // matching row or null is returned.
            FE_TipoRitenuta_Query qry = new FE_TipoRitenuta_Query();
            qry.AddWhereUguale(FE_TipoRitenuta.Columns.CodGestionale, par_CodGestionale);
            
            FE_TipoRitenuta_Collection coll = qry.GetCollection();
            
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
            
            // Null becomes DBNull so that SQL NULL is sent; a parameter with a null Value is not
            // sent at all.
            if (_CodGestionale == null)
                param = new SqlParameter("@CodGestionale", DBNull.Value);
            else
                param = new SqlParameter("@CodGestionale", _CodGestionale);
            // Forced to VarChar, since a string value would otherwise be inferred as NVarChar.
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (_CodFE == null)
                param = new SqlParameter("@CodFE", DBNull.Value);
            else
                param = new SqlParameter("@CodFE", _CodFE);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

        }
        
        /// <summary>Get the SqlCommand to insert this record.</summary>
        public SqlCommand GetInsertCommand()
        {
            // Lengths are checked before the command is built, so over-long values throw early.
            Verifica();
            SqlCommand cmd = new SqlCommand();
            
            this.AddParameters(cmd);

			// The command carries no connection; its executor must supply one.
			cmd.CommandText = "INSERT INTO FE_TipoRitenuta(CodGestionale, CodFE) VALUES (@CodGestionale, @CodFE)";
            
            return cmd;
        }  

        /// <summary>Insert this record.</summary>
        public int Insert()
        {
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }

        /// <summary>Get the SqlCommand to update this record.</summary>
        public SqlCommand GetUpdateCommand()
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();
            
            this.AddParameters(cmd);
            // Only CodFE is written; the row is found by the current CodGestionale, so editing the
            // key on a loaded object moves the update to a different row.
            cmd.CommandText = "UPDATE FE_TipoRitenuta SET " + "CodFE = @CodFE" + " WHERE " + "CodGestionale = @CodGestionale";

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
            // Delete skips Verifica and binds only the key.
            SqlCommand cmd = new SqlCommand();
            
            SqlParameter param;
            if (_CodGestionale == null)
                param = new SqlParameter("@CodGestionale", DBNull.Value);
            else
                param = new SqlParameter("@CodGestionale", _CodGestionale);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);


            cmd.CommandText = "DELETE FE_TipoRitenuta WHERE " + "CodGestionale = @CodGestionale";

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
            if (IsNew)
            {
                Insert();
                // Runs only if Insert returned without throwing, so a later Save on the same
                // object issues an UPDATE; a failed insert leaves IsNew true.
                IsNew = false;
            }
            else
                Update();
        }

        /// <summary>Get the SqlCommand to save this record.</summary>
        public SqlCommand GetSaveCommand()
        {
            // Builds the command Save would run without executing it or clearing IsNew.
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }

        #endregion

		#region Verifica
		
        private void Verifica()
        {
			// Null or empty values skip the check; a CodGestionale of 11 characters throws, and a
			// CodFE of "ABCDE" (5) throws while "ABCD" passes. Keep these limits in step with
			// GetLength.
			if (!String.IsNullOrEmpty(_CodGestionale))
		        if (_CodGestionale.Length > 10) 
		            throw new Exception("Campo CodGestionale: la lunghezza eccede i 10 caratteri consentiti");
			if (!String.IsNullOrEmpty(_CodFE))
		        if (_CodFE.Length > 4) 
		            throw new Exception("Campo CodFE: la lunghezza eccede i 4 caratteri consentiti");
		}
		
		#endregion
		
		#region Lengths
		
		///<summary>This method returns -1 if no length found.</summary>
		public static int GetLength(string campo)
		{
            // Case-sensitive match, so "codfe" returns -1; the values mirror Verifica.
            if (campo == "CodGestionale")
            {
                return 10;
            }
            else if (campo == "CodFE")
            {
                return 4;
            }
			return -1;
		}
		
		#endregion
    }
}
