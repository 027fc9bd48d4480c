/*
 * Maps rows of BUS_LinkCampiTabBaseCampiGestionale, each keyed by company, table code and field
 * code and carrying a description and a management field name, to objects and back. Reads go
 * through GetByDataReader, which builds a collection row by row via GetByReaderRow, or through the
 * _Query helper for filtered lookups. Writes build parameterized SqlCommands that BranotorSql
 * runs. IsNew is false for loaded objects and true for new ones, and it makes Save and
 * GetSaveCommand choose between insert and update. Sort strings are checked against the Columns
 * names before they reach ORDER BY.
 */
using System;
using System.Data.SqlClient;
using System.Data;
namespace DB 
{
    public class  BUS_LinkCampiTabBaseCampiGestionale: EntityGeneric
    {
		/// <summary>
		/// The three key parts, AziendaBusiness, CodTabBase and CodCampoTabBase, are what the
		/// update and delete WHERE clauses match on. The codes are nullable, so an unset key is
		/// sent as DBNull.
		/// </summary>
		private  String _AziendaBusiness;		private  Int32? _CodTabBase;		private  Int32? _CodCampoTabBase;		private  String _DescrCampoTabBase;		private  String _CampoTabellaGestionale;		bool _IsNew;
		
		/// <summary>
		/// Metodo GetDeleteCommand: Permette di eliminare i dati dalla tabella dei link  
		/// </summary>
		public static SqlCommand GetDeleteCommand(int _TabBase)
		{
			// Removes every link row for the given table code across all companies, since only
			// CodTabBase is filtered. No connection is attached here.
			SqlCommand cmd = new SqlCommand();

			SqlParameter param;	

			            param = new SqlParameter("@CodTabBase", _TabBase);
            param.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(param);
			cmd.CommandText = "DELETE BUS_LinkCampiTabBaseCampiGestionale WHERE  CodTabBase = @CodTabBase ";
			return cmd;
		}
		/// <summary>
		/// Metodo GetUpdateDescrizioneCommand: Modifica la descrizione del campo della tabella di business nella tabella dei link. 
		/// </summary>
		public static SqlCommand GetUpdateDescrizioneCommand(String AziendaBusiness, Int32? CodTabBase)
		{
			SqlCommand cmd = new SqlCommand();

			SqlParameter param;

			            // A null company is sent as DBNull, and under standard SQL null semantics
			            // the equality test in the WHERE clause then matches no rows.
			            if (AziendaBusiness == null)
            {
				                param = new SqlParameter("@AziendaBusiness", System.DBNull.Value);
            }
            else
            {
				                param = new SqlParameter("@AziendaBusiness", AziendaBusiness);
            }
            param.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(param);
			            if (CodTabBase == null)
            {
				                param = new SqlParameter("@CodTabBase", System.DBNull.Value);
            }
            else
            {
				                param = new SqlParameter("@CodTabBase", CodTabBase);
            }
            param.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(param);

			String query = "";
			// Copies Nome from CampiTabella into DescrCampoTabBase for each link row of the
			// company and table, matching CodTabBase to CodTabella and CodCampoTabBase to
			// CodCampo. Because this is an inner join, link rows with no matching CampiTabella row
			// keep their old description.
			query += "UPDATE L SET L.DescrCampoTabBase=C.Nome ";
			query += "FROM BUS_LinkCampiTabBaseCampiGestionale L JOIN CampiTabella C ON L.CodTabBase=C.CodTabella AND L.CodCampoTabBase=C.CodCampo ";
			query += "WHERE L.AziendaBusiness = @AziendaBusiness ";
			query += " AND L.CodTabBase=@CodTabBase";

			cmd.CommandText = query;
			
			return cmd;
		}
		public static bool UpdateDescrizione(string AziendaBusiness, int CodTabBase)
		{
			// Any exception from building or running the update is swallowed and reported only as
			// false. A true result does not mean that any row changed.
			try
			{
				BranotorSql.ExecuteNonQuery(GetUpdateDescrizioneCommand(AziendaBusiness, CodTabBase));
				return true;
            }
            catch (Exception)
            {
				return false;
			}
		}
		
		// Metodi Custom per gestione Link
		public static BUS_LinkCampiTabBaseCampiGestionale_Collection GetAllCollection(string AziendaBusiness, int CodTabBase)
		{
			BUS_LinkCampiTabBaseCampiGestionale_Query Cq = new BUS_LinkCampiTabBaseCampiGestionale_Query();
			Cq.AddWhereUguale("AziendaBusiness", AziendaBusiness);
			Cq.AddWhereUguale("CodTabBase", CodTabBase);
			return Cq.GetCollection();
		}
		
		public static BUS_LinkCampiTabBaseCampiGestionale_Collection GetAllCollection(string AziendaBusiness)
		{
			BUS_LinkCampiTabBaseCampiGestionale_Query Cq = new BUS_LinkCampiTabBaseCampiGestionale_Query();
			// Same as the overload above but filtered on company only, so rows for every table
			// code come back.
			Cq.AddWhereUguale("AziendaBusiness", AziendaBusiness);
			return Cq.GetCollection();
		}          
     
		/// <summary>
		/// AziendaBusiness 
		/// </summary>
		public  String AziendaBusiness
		{
			get
			{
				return _AziendaBusiness;
			}
			set
			{
				_AziendaBusiness=value;
			}
			
		}
		/// <summary>
		/// CodTabBase 
		/// </summary>
		public  Int32? CodTabBase
		{
			get
			{
				return _CodTabBase;
			}
			set
			{
				_CodTabBase=value;
			}
			
		}
		/// <summary>
		/// CodCampoTabBase 
		/// </summary>
		public  Int32? CodCampoTabBase
		{
			get
			{
				return _CodCampoTabBase;
			}
			set
			{
				_CodCampoTabBase=value;
			}
			
		}
		/// <summary>
		/// DescrCampoTabBase 
		/// </summary>
		public  String DescrCampoTabBase
		{
			get
			{
				return _DescrCampoTabBase;
			}
			set
			{
				_DescrCampoTabBase=value;
			}
			
		}
		/// <summary>
		/// CampoTabellaGestionale 
		/// </summary>
		public  String CampoTabellaGestionale
		{
			get
			{
				return _CampoTabellaGestionale;
			}
			set
			{
				_CampoTabellaGestionale=value;
			}
			
		}
		
		/// <summary>
		/// NN_CodTabBase 
		/// </summary>
		public  int NN_CodTabBase
		{
			get
			{
			try{
				// Convert.ToInt32 receives a null Int32? as a null object and returns 0, so an
				// unset code reads as 0, while a set value such as 7 comes back as 7.
				return Convert.ToInt32(_CodTabBase);
				}catch {return 0;}
			}
			
		}
		
		/// <summary>
		/// NN_CodCampoTabBase 
		/// </summary>
		public  int NN_CodCampoTabBase
		{
			get
			{
			try{
				return Convert.ToInt32(_CodCampoTabBase);
				}catch {return 0;}
			}
			
		}
        
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }
		/// <summary>
		/// Costruttore 
		/// </summary>
		public BUS_LinkCampiTabBaseCampiGestionale()
        {
			// New objects start unsaved, with an empty rather than null description and management
			// field. The company and both codes stay null until they are set.
			_IsNew=true;_DescrCampoTabBase = "";_CampoTabellaGestionale = "";
        }
		
		
		/// <summary>
		/// GetByReaderRow 
		/// </summary>
		/// <returns>BUS_LinkCampiTabBaseCampiGestionale</returns>
		private static BUS_LinkCampiTabBaseCampiGestionale GetByReaderRow(SqlDataReader rd)
        {
            BUS_LinkCampiTabBaseCampiGestionale c = new BUS_LinkCampiTabBaseCampiGestionale();
			
			// Each column is copied only when it is not DBNull, so a NULL DescrCampoTabBase keeps
			// the constructor's empty string and a NULL code leaves the property null. Every named
			// column must exist in the result, or the indexer throws.
			if (!(rd["AziendaBusiness"]==DBNull.Value)) c.AziendaBusiness = Convert.ToString(rd["AziendaBusiness"]); 
			if (!(rd["CodTabBase"]==DBNull.Value)) c.CodTabBase = Convert.ToInt32(rd["CodTabBase"]); 
			if (!(rd["CodCampoTabBase"]==DBNull.Value)) c.CodCampoTabBase = Convert.ToInt32(rd["CodCampoTabBase"]); 
			if (!(rd["DescrCampoTabBase"]==DBNull.Value)) c.DescrCampoTabBase = Convert.ToString(rd["DescrCampoTabBase"]); 
			if (!(rd["CampoTabellaGestionale"]==DBNull.Value)) c.CampoTabellaGestionale = Convert.ToString(rd["CampoTabellaGestionale"]); 
            
            
            
            c.IsNew = false;
            return c;
        }
		
        /// <summary>
		/// GetAllCollection 
		/// </summary>
		/// <returns>BUS_LinkCampiTabBaseCampiGestionale_Collection</returns>
		public static BUS_LinkCampiTabBaseCampiGestionale_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM BUS_LinkCampiTabBaseCampiGestionale "));
        }
		
		/// <summary>
		/// GetAllCollection_Ord 
		/// </summary>
		/// <returns>BUS_LinkCampiTabBaseCampiGestionale_Collection</returns>
		public static BUS_LinkCampiTabBaseCampiGestionale_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // ColsOrder is validated first and then concatenated unchanged into the query text. An
            // invalid value throws ArgumentException before any command is created.
            return GetByDataReader(new SqlCommand("SELECT * FROM BUS_LinkCampiTabBaseCampiGestionale ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }

		/// <summary>
		/// Accepts a comma-separated list of names from Columns, each optionally in square brackets
		/// and optionally followed by ASC or DESC, all compared case-insensitively. Null, empty or
		/// blank input and any other shape throw ArgumentException, and accepted input is returned
		/// exactly as given.
		/// </summary>
		private static string VerificaOrdinamento(string ColsOrder)
		{
			string[] colonne = { Columns.AziendaBusiness, Columns.CodTabBase, Columns.CodCampoTabBase, Columns.DescrCampoTabBase, Columns.CampoTabellaGestionale };
			if (string.IsNullOrEmpty(ColsOrder) || ColsOrder.Trim().Length == 0) throw new ArgumentException("Ordinamento non valido", "ColsOrder");
			foreach (string parte in ColsOrder.Split(','))
			{
				// Example: "codtabbase desc, [DescrCampoTabBase]" gives two parts, with tokens
				// codtabbase and desc, then one token whose brackets are trimmed, and both names
				// match. A trailing comma leaves an empty part with zero tokens, and "CodTabBase
				// DESC X" gives three tokens, so both throw.
				string[] token = parte.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
				if (token.Length < 1 || token.Length > 2) throw new ArgumentException("Ordinamento non valido", "ColsOrder");
				string nome = token[0].Trim('[', ']');
				if (!Array.Exists(colonne, c => string.Equals(c, nome, StringComparison.OrdinalIgnoreCase))) throw new ArgumentException("Ordinamento non valido", "ColsOrder");
				if (token.Length == 2 && !string.Equals(token[1], "ASC", StringComparison.OrdinalIgnoreCase) && !string.Equals(token[1], "DESC", StringComparison.OrdinalIgnoreCase)) throw new ArgumentException("Ordinamento non valido", "ColsOrder");
			}
			return ColsOrder;
		}
        
		/// <summary>
		/// GetAllDatatable 
		/// </summary>
		/// <returns>DataTable</returns>
		public static DataTable GetAllDatatable()
        {
            return BranotorSql.ExecuteReader("SELECT * FROM BUS_LinkCampiTabBaseCampiGestionale");
        }
        
		/// <summary>
		/// GetAllDatatable_Ord 
		/// </summary>
		/// <returns>DataTable</returns>
		public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            // Uses the same validation as GetAllCollection_Ord, but the rows come back as a
            // DataTable from BranotorSql instead of entity objects.
            return BranotorSql.ExecuteReader("SELECT * FROM BUS_LinkCampiTabBaseCampiGestionale ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
        }		
        
		/// <summary>
		/// GetByDataReader 
		/// </summary>
		/// <returns>BUS_LinkCampiTabBaseCampiGestionale_Collection</returns>
		public static BUS_LinkCampiTabBaseCampiGestionale_Collection GetByDataReader(System.Data.SqlClient.SqlCommand cmd)
        {
            BUS_LinkCampiTabBaseCampiGestionale_Collection cc = new BUS_LinkCampiTabBaseCampiGestionale_Collection();
            SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader dr = null;
            // Any connection already on the command is replaced by a new one, which is opened here
            // and closed and disposed in finally.
            cmd.Connection = cn;
            cn.Open();
            bool prendiTotaleRighe = true;
            try
            {
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
					// The paging total is read from the first row only. If totaleRigheQuery is
					// missing or is not an int, the error is ignored and the total is left as it
					// was. An empty result returns an empty collection.
					if(prendiTotaleRighe){ prendiTotaleRighe = false;
			        try{ cc.TotaleRighePerPaginazione = (int)dr["totaleRigheQuery"]; }catch{}
					}
                    cc.Add(GetByReaderRow(dr));
                }
            }
            catch(System.Data.SqlClient.SqlException e)
            {
                // Both handlers rethrow a plain Exception with the same message and the original
                // as InnerException, so callers that need the SqlException must look at
                // InnerException.
                throw new System.Exception(e.Message, e);
            }
            catch(System.Exception e)
            {
                throw new System.Exception(e.Message, e);
            }
            finally
            {
                if (dr != null && !dr.IsClosed) dr.Close();
                cn.Close();
                cn.Dispose();
            }
            return cc;
        }
    
        /// <summary>
		/// GetByPk 	
		/// </summary>
		/// <returns>BUS_LinkCampiTabBaseCampiGestionale</returns>
		public static BUS_LinkCampiTabBaseCampiGestionale GetByPk(Object par_AziendaBusiness, Object par_CodTabBase, Object par_CodCampoTabBase)
        {
            BUS_LinkCampiTabBaseCampiGestionale_Query Cq = new BUS_LinkCampiTabBaseCampiGestionale_Query();
				Cq.AddWhereUguale("AziendaBusiness", par_AziendaBusiness);
				Cq.AddWhereUguale("CodTabBase", par_CodTabBase);
				Cq.AddWhereUguale("CodCampoTabBase", par_CodCampoTabBase);
			BUS_LinkCampiTabBaseCampiGestionale_Collection Cc = Cq.GetCollection();
            // Returns the first row matching all three key parts, or null when none matches.
            if (Cc.Count>0) return Cc[0];
            else return null;
        }

        /// <summary>
        /// Adds all five columns under the names that the insert and update texts use, each null
        /// field as DBNull, typed VarChar for strings and Int for codes.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
					if (_AziendaBusiness==null) 
			{
				SqlParameter param = new SqlParameter("@AziendaBusiness", System.DBNull.Value);
				param.SqlDbType = System.Data.SqlDbType.VarChar;
				
				cmd.Parameters.Add(param);
			}
			else 
			{
				SqlParameter param = new SqlParameter("@AziendaBusiness", _AziendaBusiness);
				param.SqlDbType = System.Data.SqlDbType.VarChar;
				
				cmd.Parameters.Add(param);
			}
				
					if (_CodTabBase==null) 
			{
				SqlParameter param = new SqlParameter("@CodTabBase", System.DBNull.Value);
				param.SqlDbType = System.Data.SqlDbType.Int;
				
				cmd.Parameters.Add(param);
			}
			else 
			{
				SqlParameter param = new SqlParameter("@CodTabBase", _CodTabBase);
				param.SqlDbType = System.Data.SqlDbType.Int;
				
				cmd.Parameters.Add(param);
			}
				
					if (_CodCampoTabBase==null) 
			{
				SqlParameter param = new SqlParameter("@CodCampoTabBase", System.DBNull.Value);
				param.SqlDbType = System.Data.SqlDbType.Int;
				
				cmd.Parameters.Add(param);
			}
			else 
			{
				SqlParameter param = new SqlParameter("@CodCampoTabBase", _CodCampoTabBase);
				param.SqlDbType = System.Data.SqlDbType.Int;
				
				cmd.Parameters.Add(param);
			}
				
					if (_DescrCampoTabBase==null) 
			{
				SqlParameter param = new SqlParameter("@DescrCampoTabBase", System.DBNull.Value);
				param.SqlDbType = System.Data.SqlDbType.VarChar;
				
				cmd.Parameters.Add(param);
			}
			else 
			{
				SqlParameter param = new SqlParameter("@DescrCampoTabBase", _DescrCampoTabBase);
				param.SqlDbType = System.Data.SqlDbType.VarChar;
				
				cmd.Parameters.Add(param);
			}
				
					if (_CampoTabellaGestionale==null) 
			{
				SqlParameter param = new SqlParameter("@CampoTabellaGestionale", System.DBNull.Value);
				param.SqlDbType = System.Data.SqlDbType.VarChar;
				
				cmd.Parameters.Add(param);
			}
			else 
			{
				SqlParameter param = new SqlParameter("@CampoTabellaGestionale", _CampoTabellaGestionale);
				param.SqlDbType = System.Data.SqlDbType.VarChar;
				
				cmd.Parameters.Add(param);
			}
				
        }
		
        /// <summary>
		/// GetInsertCommand 
		/// </summary>
		/// <returns>SqlCommand</returns>
		public SqlCommand GetInsertCommand() 
		{
			// Length checks run first, so a value over the limit throws and no command is
			// returned.
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			
			cmd.CommandText = "INSERT INTO BUS_LinkCampiTabBaseCampiGestionale(AziendaBusiness, CodTabBase, CodCampoTabBase, DescrCampoTabBase, CampoTabellaGestionale) VALUES (@AziendaBusiness, @CodTabBase, @CodCampoTabBase, @DescrCampoTabBase, @CampoTabellaGestionale)";
			
            return cmd;
		}
		
		/// <summary>
        /// Insert 
        /// </summary>
        /// <returns>Return number of row inserted.</returns>
        public int Insert()
        {
			// IsNew is left as it was, so Save keeps choosing insert until the flag is set to
			// false.
			return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }
		
		/// <summary>
		/// GetUpdateCommand 
		/// </summary>
		/// <returns>SqlCommand</returns>
		public SqlCommand GetUpdateCommand() 
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			
			// Only DescrCampoTabBase and CampoTabellaGestionale are written, and the three key
			// parts locate the row. Changing a key property therefore makes the update target a
			// different row, or none.
			cmd.CommandText = "UPDATE BUS_LinkCampiTabBaseCampiGestionale SET DescrCampoTabBase = @DescrCampoTabBase,CampoTabellaGestionale = @CampoTabellaGestionale WHERE AziendaBusiness = @AziendaBusiness AND CodTabBase = @CodTabBase AND CodCampoTabBase = @CodCampoTabBase";
			
			return cmd;
		}
		
        /// <summary>
        /// Update 
        /// </summary>
        /// <returns>Return number of row updated.</returns>
        public int Update()
        {
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }
		
		/// <summary>
		/// GetDeleteCommand 
		/// </summary>
		/// <returns>SqlCommand</returns>
		public SqlCommand GetDeleteCommand() 
		{
			// Only the three key parameters are built, and Verifica is not called, because delete
			// sends no descriptive fields.
			SqlCommand cmd = new SqlCommand();
			
			if (_AziendaBusiness==null) 
			{
				SqlParameter param = new SqlParameter("@AziendaBusiness", System.DBNull.Value);
				param.SqlDbType = System.Data.SqlDbType.VarChar;
				
				cmd.Parameters.Add(param);
			}
			else 
			{
				SqlParameter param = new SqlParameter("@AziendaBusiness", _AziendaBusiness);
				param.SqlDbType = System.Data.SqlDbType.VarChar;
				
				cmd.Parameters.Add(param);
			}
						
			if (_CodTabBase==null) 
			{
				SqlParameter param = new SqlParameter("@CodTabBase", System.DBNull.Value);
				param.SqlDbType = System.Data.SqlDbType.Int;
				
				cmd.Parameters.Add(param);
			}
			else 
			{
				SqlParameter param = new SqlParameter("@CodTabBase", _CodTabBase);
				param.SqlDbType = System.Data.SqlDbType.Int;
				
				cmd.Parameters.Add(param);
			}
						
			if (_CodCampoTabBase==null) 
			{
				SqlParameter param = new SqlParameter("@CodCampoTabBase", System.DBNull.Value);
				param.SqlDbType = System.Data.SqlDbType.Int;
				
				cmd.Parameters.Add(param);
			}
			else 
			{
				SqlParameter param = new SqlParameter("@CodCampoTabBase", _CodCampoTabBase);
				param.SqlDbType = System.Data.SqlDbType.Int;
				
				cmd.Parameters.Add(param);
			}
						
			cmd.CommandText = "DELETE BUS_LinkCampiTabBaseCampiGestionale WHERE AziendaBusiness = @AziendaBusiness AND CodTabBase = @CodTabBase AND CodCampoTabBase = @CodCampoTabBase";
			
			return cmd;
		}

        /// <summary>
        /// Delete 
        /// </summary>
		/// <returns>Return number of row delete.</returns>
        public int Delete()
        {
			return BranotorSql.ExecuteNonQuery(this.GetDeleteCommand());
        }
		
		/// <summary>
		/// Save 
		/// </summary>
        public void Save()
        {
            // Runs the command at once and discards the returned row count.
            if (IsNew) Insert(); else Update();
        }

		/// <summary>
		/// GetSaveCommand 
		/// </summary>
		/// <returns>SqlCommand</returns>
		public SqlCommand GetSaveCommand()
        {
            // Makes the same choice as Save but returns the command without running it.
            if (IsNew) return GetInsertCommand(); else return GetUpdateCommand();
        }
		
        private void Verifica()
        {
			// Only the three string columns are checked, each against 100 characters, and the
			// integer codes are not checked. Null or empty strings pass. For example, a
			// 101-character DescrCampoTabBase throws while 100 characters pass.
			if (!string.IsNullOrEmpty(_AziendaBusiness))if (_AziendaBusiness.Length>100)throw new Exception("Campo AziendaBusiness: la lunghezza eccede i 100 caratteri consentiti");			if (!string.IsNullOrEmpty(_DescrCampoTabBase))if (_DescrCampoTabBase.Length>100)throw new Exception("Campo DescrCampoTabBase: la lunghezza eccede i 100 caratteri consentiti");			if (!string.IsNullOrEmpty(_CampoTabellaGestionale))if (_CampoTabellaGestionale.Length>100)throw new Exception("Campo CampoTabellaGestionale: la lunghezza eccede i 100 caratteri consentiti");		
        }
		

		/// <summary>
		/// Columns 
		/// </summary>
		public struct Columns
		{
 
            ///<summary>
			///AziendaBusiness 
			///</summary>
            public const string AziendaBusiness = "AziendaBusiness";
          
            ///<summary>
			///CodTabBase 
			///</summary>
            public const string CodTabBase = "CodTabBase";
          
            ///<summary>
			///CodCampoTabBase 
			///</summary>
            public const string CodCampoTabBase = "CodCampoTabBase";
          
            ///<summary>
			///DescrCampoTabBase 
			///</summary>
            public const string DescrCampoTabBase = "DescrCampoTabBase";
          
            ///<summary>
			///CampoTabellaGestionale 
			///</summary>
            public const string CampoTabellaGestionale = "CampoTabellaGestionale";
          
        }
    }
}
