/*
 * Maps rows of FE_ModalitaPagamento, each pairing a CodGestionale key with a CodFE value, to
 * objects and back. Reads go through GetByDataReader, which builds a collection row by row via
 * GetByReaderRow, or through the _Query helper for lookups by key. Writes build parameterized
 * SqlCommands that BranotorSql runs, and Save picks insert or update from IsNew. Length limits of
 * 10 and 4 characters are enforced by Verifica before insert or update and are reported by
 * GetLength.
 */
using System;
using System.Data.SqlClient;
using System.Data;
namespace DB 
{
    public class  FE_ModalitaPagamento: EntityGeneric
    {
		/// <summary>
		/// CodGestionale is the key used by update, delete and both lookups. CodFE is the only
		/// column an update changes.
		/// </summary>
		private String _CodGestionale;
		private String _CodFE;
		
		bool _IsNew;
		
		/// <summary>
		/// Metodo GetByCodGestionale
		/// </summary>
		/// <returns>FE_ModalitaPagamento</returns>
		public static FE_ModalitaPagamento GetByCodGestionale(String param) 
		{ 
		// Same lookup as GetByPk: it returns the first row whose CodGestionale equals the
		// argument, or null when none does.
		FE_ModalitaPagamento_Query Cq = new FE_ModalitaPagamento_Query();
		Cq.AddWhereUguale("CodGestionale", param);
		FE_ModalitaPagamento_Collection Cc = Cq.GetCollection();
		if (Cc.Count>0) return Cc[0];
		else return null;
		}
		

		/// <summary>
		/// CodGestionale 
		/// </summary>
		public String CodGestionale
		{
			get
			{
				return _CodGestionale;
			}
			set
			{
				_CodGestionale=value;
			}
			
		}
        
		/// <summary>
		/// CodFE 
		/// </summary>
		public String CodFE
		{
			get
			{
				return _CodFE;
			}
			set
			{
				_CodFE=value;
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
		public FE_ModalitaPagamento()
        {
			// CodFE starts as an empty string while CodGestionale stays null, so an unset key is
			// sent as DBNull.
			_IsNew=true;_CodFE  = "";
        }
		
		
		/// <summary>
		/// GetByReaderRow 
		/// </summary>
		/// <returns>FE_ModalitaPagamento</returns>
		private static FE_ModalitaPagamento GetByReaderRow(SqlDataReader rd)
        {
            FE_ModalitaPagamento c = new FE_ModalitaPagamento();
			
			// NULL columns are skipped, leaving CodFE empty and CodGestionale null. IsNew is then
			// cleared so that Save updates.
			if (!(rd["CodGestionale"]==DBNull.Value)) c.CodGestionale = Convert.ToString(rd["CodGestionale"]); 
			if (!(rd["CodFE"]==DBNull.Value)) c.CodFE = Convert.ToString(rd["CodFE"]); 
            
            c.IsNew = false;
            return c;
        }
		
        /// <summary>
		/// GetAllCollection 
		/// </summary>
		/// <returns>FE_ModalitaPagamento_Collection</returns>
		public static FE_ModalitaPagamento_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM FE_ModalitaPagamento "));
        }
		
		/// <summary>
		/// GetAllCollection_Ord 
		/// </summary>
		/// <returns>FE_ModalitaPagamento_Collection</returns>
		public static FE_ModalitaPagamento_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // The sort string must pass VerificaOrdinamento before it is concatenated unchanged
            // into ORDER BY.
            return GetByDataReader(new SqlCommand("SELECT * FROM FE_ModalitaPagamento ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }

		/// <summary>
		/// Only CodGestionale and CodFE are accepted. For example, "CodFE DESC" passes and is
		/// returned as is. "CodFE, Descrizione" throws ArgumentException because the second name is
		/// not listed, as do an empty string and any part with three tokens.
		/// </summary>
		private static string VerificaOrdinamento(string ColsOrder)
		{
			string[] colonne = { Columns.CodGestionale, Columns.CodFE };
			if (string.IsNullOrEmpty(ColsOrder) || ColsOrder.Trim().Length == 0) throw new ArgumentException("Ordinamento non valido", "ColsOrder");
			foreach (string parte in ColsOrder.Split(','))
			{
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
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM FE_ModalitaPagamento");
            return dt;
        }
        
		/// <summary>
		/// GetAllDatatable_Ord 
		/// </summary>
		/// <returns>DataTable</returns>
		public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM FE_ModalitaPagamento ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
            return dt;
        }		
        
		/// <summary>
		/// GetByDataReader 
		/// </summary>
		/// <returns>FE_ModalitaPagamento_Collection</returns>
		public static FE_ModalitaPagamento_Collection GetByDataReader(System.Data.SqlClient.SqlCommand cmd)
        {
            FE_ModalitaPagamento_Collection cc = new FE_ModalitaPagamento_Collection();
            SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader dr = null;
            // A new connection is attached and opened here and disposed in finally, so the command
            // passed in needs none.
            cmd.Connection = cn;
            cn.Open();
            bool prendiTotaleRighe = true;
            try
            {
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
					if(prendiTotaleRighe){ prendiTotaleRighe = false;
			        // The paging total comes from the first row's totaleRigheQuery column if it is
			        // present and an int. Any error reading it is ignored.
			        try{ cc.TotaleRighePerPaginazione = (int)dr["totaleRigheQuery"]; }catch{}
					}
                    cc.Add(GetByReaderRow(dr));
                }
            }
            catch(System.Data.SqlClient.SqlException e)
            {
                // Both kinds of failure are rethrown as a plain Exception that wraps the original
                // as InnerException.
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
		/// <returns>FE_ModalitaPagamento</returns>
		public static FE_ModalitaPagamento GetByPk(Object par_CodGestionale)
        {
            FE_ModalitaPagamento_Query Cq = new FE_ModalitaPagamento_Query();
				Cq.AddWhereUguale("CodGestionale", par_CodGestionale);
			FE_ModalitaPagamento_Collection Cc = Cq.GetCollection();
            if (Cc.Count>0) return Cc[0];
            else return null;
        }

        private void AddParameters(SqlCommand cmd)
        {
					// Both parameters are always added, with null sent as DBNull. Insert uses
					// both, and update puts CodFE in SET and CodGestionale in WHERE.
					if (_CodGestionale==null) 
			{
				SqlParameter param = new SqlParameter("@CodGestionale", System.DBNull.Value);
				param.SqlDbType = System.Data.SqlDbType.VarChar;
				
				cmd.Parameters.Add(param);
			}
			else 
			{
				SqlParameter param = new SqlParameter("@CodGestionale", _CodGestionale);
				param.SqlDbType = System.Data.SqlDbType.VarChar;
				
				cmd.Parameters.Add(param);
			}
				
					if (_CodFE==null) 
			{
				SqlParameter param = new SqlParameter("@CodFE", System.DBNull.Value);
				param.SqlDbType = System.Data.SqlDbType.VarChar;
				
				cmd.Parameters.Add(param);
			}
			else 
			{
				SqlParameter param = new SqlParameter("@CodFE", _CodFE);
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
			// Throws before any command exists if CodGestionale exceeds 10 characters or CodFE
			// exceeds 4.
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			
			cmd.CommandText = "INSERT INTO FE_ModalitaPagamento(CodGestionale, CodFE) VALUES (@CodGestionale, @CodFE)";
			
            return cmd;
		}
		
		/// <summary>
        /// Insert 
        /// </summary>
        /// <returns>Return number of row inserted.</returns>
        public int Insert()
        {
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
			
			// The key itself is never updated, so changing CodGestionale on a loaded object makes
			// the update target another row.
			cmd.CommandText = "UPDATE FE_ModalitaPagamento SET CodFE = @CodFE WHERE CodGestionale = @CodGestionale";
			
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
			SqlCommand cmd = new SqlCommand();
			
			// Delete filters on CodGestionale only and skips Verifica.
			if (_CodGestionale==null) 
			{
				SqlParameter param = new SqlParameter("@CodGestionale", System.DBNull.Value);
				param.SqlDbType = System.Data.SqlDbType.VarChar;
				
				cmd.Parameters.Add(param);
			}
			else 
			{
				SqlParameter param = new SqlParameter("@CodGestionale", _CodGestionale);
				param.SqlDbType = System.Data.SqlDbType.VarChar;
				
				cmd.Parameters.Add(param);
			}
						
			cmd.CommandText = "DELETE FE_ModalitaPagamento WHERE CodGestionale = @CodGestionale";
			
			return cmd;
		}

        /// <summary>
        /// Delete 
        /// </summary>
		/// <returns>Return number of row delete.</returns>
        public int Delete()
        {
			return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }
		
		/// <summary>
		/// Save 
		/// </summary>
        public void Save()
        {
            // IsNew alone picks insert or update, and neither method resets it.
            if (IsNew) Insert(); else Update();
        }

		/// <summary>
		/// GetSaveCommand 
		/// </summary>
		/// <returns>SqlCommand</returns>
		public SqlCommand GetSaveCommand()
        {
            if (IsNew) return GetInsertCommand(); else return GetUpdateCommand();
        }
		
        private void Verifica()
        {
			// Null or empty values skip the check. For example, a CodFE of five characters throws
			// while four characters pass.
			if (!string.IsNullOrEmpty(_CodGestionale))if (_CodGestionale.Length>10)throw new Exception("Campo CodGestionale: la lunghezza eccede i 10 caratteri consentiti");			if (!string.IsNullOrEmpty(_CodFE))if (_CodFE.Length>4)throw new Exception("Campo CodFE: la lunghezza eccede i 4 caratteri consentiti");		
        }
		
		/// <summary>
		/// GetLength 
		/// </summary>
		/// <returns>int</returns>
		public static int GetLength(string campo)
		{
		// Returns the same limits Verifica enforces, 10 and 4, matching names exactly and
		// case-sensitively. Any other name, including "codfe", gives -1.
		if(campo  == "CodGestionale") {
return 10;
		}
		else if(campo  == "CodFE") {
return 4;
		}
		else return -1;
		}


		/// <summary>
		/// Columns 
		/// </summary>
		public struct Columns
		{
 
            ///<summary>
			///CodGestionale 
			///</summary>
            public const string CodGestionale = "CodGestionale";
          
            ///<summary>
			///CodFE 
			///</summary>
            public const string CodFE = "CodFE";
          
        }
    }
}
