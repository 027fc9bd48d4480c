/*
 * Maps rows of DirittiGruppi to objects and back, and answers which flags a user's groups hold for
 * one Tipo and Codice; a row is keyed by CodGruppo, Tipo and Codice and carries three
 * one-character flags. Every read that returns objects ends in GetByDataReader, which opens its
 * own connection, builds each object with GetByReaderRow and takes an optional total-row count
 * from the first row. Writes build parameterised commands after Verifica checks string lengths,
 * and Save and GetSaveCommand choose INSERT or UPDATE from IsNew. GetByTipoGruppiUtenteCodiceTab
 * gets the user's group list from Gruppi_AssociazioneUtenti and returns a DataTable, or null on
 * any error.
 */
using System;
using System.Data.SqlClient;
using System.Data;


namespace DB 
{
	public class DirittiGruppi : EntityGeneric
	{
		#region struct Columns
		/// <summary>
		/// Column names as constants; they match the reader keys and the parameter names used
		/// below.
		/// </summary>
		public struct Columns 
		{
			public const string CodGruppo = "CodGruppo";
			public const string Tipo = "Tipo";
			public const string Codice = "Codice";
			public const string Lettura = "Lettura";
			public const string Scrittura = "Scrittura";
			public const string CopiaFile = "CopiaFile";
		}
		#endregion
		#region class
		/// <summary>
		/// CodGruppo, Tipo and Codice together form the key used by GetByPk, the UPDATE WHERE and
		/// the DELETE; Lettura, Scrittura and CopiaFile are the flags that UPDATE rewrites.
		/// </summary>
		private string _CodGruppo ;
		private string _Tipo ;
		private int? _Codice ;
		private string _Lettura ;
		private string _Scrittura ;
		private string _CopiaFile ;
		
		public string CodGruppo
		{
			get
			{
                return _CodGruppo;
			}
			set
			{
				_CodGruppo = value;
			}
		}			
		
		public string Tipo
		{
			get
			{
                return _Tipo;
			}
			set
			{
				_Tipo = value;
			}
		}			
		
		public int? Codice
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
        /// <summary>
        /// Gives Codice with null read as 0: the nullable int is boxed to a null object, and
        /// Convert.ToInt32 returns 0 for null, so Codice null gives 0 and Codice 7 gives 7.
        /// </summary>
        public int NN_Codice 
        {
            get
            {
                try 
                { 
                    return Convert.ToInt32(_Codice);
                }
                catch
                {
                    return 0;
                }
            }
        }		

		public string Lettura
		{
			get
			{
                return _Lettura;
			}
			set
			{
				_Lettura = value;
			}
		}			
		
		public string Scrittura
		{
			get
			{
                return _Scrittura;
			}
			set
			{
				_Scrittura = value;
			}
		}			
		
		public string CopiaFile
		{
			get
			{
                return _CopiaFile;
			}
			set
			{
				_CopiaFile = value;
			}
		}			
		
		#endregion
				
		#region Eventi - IsNew
		// ***** se IsNew = false accade che l'oggetto è stato costruito riempiendo la sua struttura dati attraverso le specifiche properties,
		// ***** tutto questo però non equivale a effettuare una query di inserimento al DBMS
		// ***** Il metodo Save seleziona la query di UPDATE o INSERT in base a isNew
		private bool _IsNew ;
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
 
		/// <summary>
		/// New objects start with IsNew true and all three flags at "S", so an Insert that never
		/// sets them writes "S" to each flag.
		/// </summary>
		public DirittiGruppi()
		{
			IsNew = true;
			Lettura = "S";
			Scrittura = "S";
			CopiaFile = "S";
		}
		#endregion Eventi - IsNew--------

        #region GetByReaderRow
        /// <summary>
        /// A NULL column leaves the property at its constructor value, so a NULL Lettura reads back
        /// as "S" rather than null. Setting IsNew false marks the object as already stored, which
        /// steers a later Save to UPDATE.
        /// </summary>
        private static DirittiGruppi GetByReaderRow(SqlDataReader rd)
        {
            DirittiGruppi Field = new DirittiGruppi();
            
            if (rd["CodGruppo"] != DBNull.Value) Field.CodGruppo=Convert.ToString(rd["CodGruppo"]);
            if (rd["Tipo"] != DBNull.Value) Field.Tipo=Convert.ToString(rd["Tipo"]);
            if (rd["Codice"] != DBNull.Value) Field.Codice=Convert.ToInt32(rd["Codice"]);
            if (rd["Lettura"] != DBNull.Value) Field.Lettura=Convert.ToString(rd["Lettura"]);
            if (rd["Scrittura"] != DBNull.Value) Field.Scrittura=Convert.ToString(rd["Scrittura"]);
            if (rd["CopiaFile"] != DBNull.Value) Field.CopiaFile=Convert.ToString(rd["CopiaFile"]);
            Field.IsNew=false;
            return Field;
         }
        #endregion
        #region GetAll
		// ------------------------------------GetAll--------------------------------

		/// <summary>
		/// Metodo <b>Statico</b> che estrae tutto il contenuto di	<see cref="DirittiGruppi"/> .
		/// </summary>
		/// <returns><see cref="DirittiGruppi_Collection"/> </returns>
        public static DirittiGruppi_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM DirittiGruppi "));
        }

		/// <summary>
		/// Metodo <b>Statico</b> che estrae tutto il contenuto di	<see cref="DirittiGruppi"/> ordinandoli
		/// </summary>
		/// <param name="ColsOrder">Nome delle colonne per l'ordinamento</param>
		/// <returns><see cref="DirittiGruppi_Collection"/></returns>
		public static DirittiGruppi_Collection GetAllCollection_Ord(string ColsOrder)
		{
			// ColsOrder is placed into the statement exactly as given, for example "Tipo, Codice
			// DESC", so it must be valid ORDER BY text for this table.
			return GetByDataReader(new SqlCommand("SELECT * FROM DirittiGruppi ORDER BY " + ColsOrder + " "));
		}
		
		/// <summary>
		/// Metodo <b>Statico</b> che estrae tutto il contenuto di	<see cref="DirittiGruppi"/> in un dataTable.
		/// </summary>
		/// <returns>DataTable</returns>
		public static DataTable GetAllDatatable()
		{
			// Returns the same rows as GetAllCollection, but as an untyped DataTable from
			// BranotorSql.ExecuteReader, with no DirittiGruppi objects and no IsNew.
			return BranotorSql.ExecuteReader("SELECT * FROM DirittiGruppi");
		}
		
		/// <summary>
		/// Metodo <b>Statico</b> che estrae tutto il contenuto di <see cref="DirittiGruppi"/> in un dataTable.
		/// </summary>
		/// <param name="ColsOrder">Nome delle colonne per l'ordinamento</param>
		/// <returns>DataTable</returns>
		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			return BranotorSql.ExecuteReader("SELECT * FROM DirittiGruppi ORDER BY " + ColsOrder + " ");
		}
		
		/// <summary>
		/// Turns any SELECT over this table into objects. The command must return every column that
		/// GetByReaderRow reads, or the lookup throws and the error is rethrown. Any connection
		/// already set on cmd is replaced by a new one built from BranotorSql.ConnectionString.
		/// </summary>
		public static DirittiGruppi_Collection GetByDataReader(SqlCommand cmd)
		{
			DirittiGruppi_Collection ret = new DirittiGruppi_Collection();
			SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = cn; cn.Open();
			bool isPrimaRiga=true;
			
			try
			{
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
					// Only the first row is read for totaleRigheQuery. If the result has no such
					// column, or its value is not an int, the lookup throws, the empty catch
					// swallows it, and TotaleRighePerPaginazione stays 0.
					if (isPrimaRiga) 
					{
						isPrimaRiga=false;
						try
						{
							ret.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
						}
						catch{}
					}
					ret.Add(GetByReaderRow(rd));
				}
			}
			catch (SqlException ex)
			{
                // Both catches rethrow a plain Exception with the original as InnerException, so
                // callers catch System.Exception rather than SqlException.
                throw new System.Exception(ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new System.Exception(ex.Message, ex);
			}
			finally
			{
				// Runs on success and on failure alike: it closes the reader first, then the
				// connection this method opened.
				if (rd != null && !rd.IsClosed) rd.Close();
				cn.Close(); cn.Dispose();
			}
			return ret;
		}
		
		/// <summary>
		/// Metodo <b>Statico</b> che estrae tutto il contenuto di <see cref="DirittiGruppi"/> PERCHE' VUOLE TRATTARE UNA PK.
		/// </summary>
		/// <returns><see cref="DirittiGruppi"/></returns>
		public static DirittiGruppi GetByPk(object par_CodGruppo, object par_Tipo, object par_Codice)
		{
			// Needs all three key values. It returns the first matching row, or null when nothing
			// matches.
			DirittiGruppi_Query qry = new DirittiGruppi_Query();
			qry.AddWhereUguale("CodGruppo", par_CodGruppo);
			qry.AddWhereUguale("Tipo", par_Tipo);
			qry.AddWhereUguale("Codice", par_Codice);
			DirittiGruppi_Collection rc = qry.GetCollection();
			if (rc.Count >0)
				return rc[0];
			else
				return null;
		}
		#endregion

		#region Metodi INSERT UPDATE DELETE

		/// <summary>
		/// Metodo <b>Privato</b> per impostare il SqlCommand con i parametri.
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
			// Adds the six parameters shared by INSERT and UPDATE. A null field is sent as
			// DBNull.Value, and each SqlDbType is then set explicitly so that the SQL type does
			// not depend on the value passed.
			SqlParameter parCodGruppo;
			if (_CodGruppo == null)
			{
				parCodGruppo = new SqlParameter("@CodGruppo", DBNull.Value);
			}
			else
			{
				parCodGruppo = new SqlParameter("@CodGruppo", _CodGruppo);
			}
			parCodGruppo.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parCodGruppo);
	
			SqlParameter parTipo;
			if (_Tipo == null)
			{
				parTipo = new SqlParameter("@Tipo", DBNull.Value);
			}
			else
			{
				parTipo = new SqlParameter("@Tipo", _Tipo);
			}
			parTipo.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parTipo);
	
			SqlParameter parCodice;
			if (_Codice == null)
			{
				parCodice = new SqlParameter("@Codice", DBNull.Value);
			}
			else
			{
				parCodice = new SqlParameter("@Codice", _Codice);
			}
			parCodice.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parCodice);
	
			SqlParameter parLettura;
			if (_Lettura == null)
			{
				parLettura = new SqlParameter("@Lettura", DBNull.Value);
			}
			else
			{
				parLettura = new SqlParameter("@Lettura", _Lettura);
			}
			parLettura.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parLettura);
	
			SqlParameter parScrittura;
			if (_Scrittura == null)
			{
				parScrittura = new SqlParameter("@Scrittura", DBNull.Value);
			}
			else
			{
				parScrittura = new SqlParameter("@Scrittura", _Scrittura);
			}
			parScrittura.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parScrittura);
	
			SqlParameter parCopiaFile;
			if (_CopiaFile == null)
			{
				parCopiaFile = new SqlParameter("@CopiaFile", DBNull.Value);
			}
			else
			{
				parCopiaFile = new SqlParameter("@CopiaFile", _CopiaFile);
			}
			parCopiaFile.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parCopiaFile);
	
		}

		public SqlCommand GetInsertCommand()
		{
			// Verifica runs before any parameter is built, so an over-long field throws and no
			// command is returned.
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// The parameters are matched by name, so the column order here only has to agree with
			// the VALUES list, not with AddParameters.
			cmd.CommandText = "INSERT INTO DirittiGruppi(CodGruppo, Tipo, Codice, Lettura, Scrittura, CopiaFile) VALUES (@CodGruppo, @Tipo, @Codice, @Lettura, @Scrittura, @CopiaFile)";
			return cmd;
		}

		public int Insert()
		{
            // Returns the result of BranotorSql.ExecuteNonQuery and leaves IsNew unchanged.
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}

        
		public SqlCommand GetUpdateCommand()
		{
            Verifica();
            SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// Only the three flags are written, and the key columns appear only in the WHERE.
			// Changing CodGruppo, Tipo or Codice on a loaded object therefore makes the UPDATE
			// target the row with the new key instead of renaming the old one.
			cmd.CommandText = "UPDATE DirittiGruppi SET Lettura = @Lettura,Scrittura = @Scrittura,CopiaFile = @CopiaFile WHERE CodGruppo = @CodGruppo AND Tipo = @Tipo AND Codice = @Codice";
			return cmd;
		}

		public int Update()
		{
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}

        
		public SqlCommand GetDeleteCommand()
		{
			// Binds only the three key parameters and skips Verifica.
			SqlCommand cmd = new SqlCommand();

			SqlParameter parCodGruppo;
			if (_CodGruppo == null)
			{
				parCodGruppo = new SqlParameter("@CodGruppo", DBNull.Value);
			}
			else
			{
				parCodGruppo = new SqlParameter("@CodGruppo", _CodGruppo);
			}
			parCodGruppo.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parCodGruppo);
	
			SqlParameter parTipo;
			if (_Tipo == null)
			{
				parTipo = new SqlParameter("@Tipo", DBNull.Value);
			}
			else
			{
				parTipo = new SqlParameter("@Tipo", _Tipo);
			}
			parTipo.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parTipo);
	
			SqlParameter parCodice;
			if (_Codice == null)
			{
				parCodice = new SqlParameter("@Codice", DBNull.Value);
			}
			else
			{
				parCodice = new SqlParameter("@Codice", _Codice);
			}
			parCodice.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parCodice);
	
			// A null key part is bound as NULL, and "= NULL" matches no row under the default
			// ANSI_NULLS setting, so such an object deletes nothing.
			cmd.CommandText = "DELETE DirittiGruppi WHERE CodGruppo = @CodGruppo AND Tipo = @Tipo AND Codice = @Codice";
			return cmd;

		}

		public int Delete()
		{
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}
		#endregion
		// ************** *************** **************** *************
		// ************** ******** Save ***** *************************
		public void Save()
		{
            // Objects made with new take INSERT and objects from GetByReaderRow take UPDATE. IsNew
            // is not changed afterwards, so calling Save twice on a new object issues two INSERTs.
            if (IsNew)
                Insert();
            else
                Update();
		}
		// *************** GetSaveCommand - x Transazioni ****************
		public SqlCommand GetSaveCommand()
		{
            // Makes the same choice as Save but returns the command without running it and without
            // a connection, so the caller can execute it, for example inside its own transaction.
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
		}

		// *********  Validazione Dati *************
		private void Verifica()
		{
			// Only lengths are checked, and null or empty values pass. For example, Tipo "AB"
			// (length 2) throws, while Tipo "" is accepted. Codice is an int and has no check.
			if (!string.IsNullOrEmpty(_CodGruppo))
				if (_CodGruppo.Length > 50)
					throw new Exception("Campo CodGruppo: la lunghezza eccede i 50 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Tipo))
				if (_Tipo.Length > 1)
					throw new Exception("Campo Tipo: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Lettura))
				if (_Lettura.Length > 1)
					throw new Exception("Campo Lettura: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Scrittura))
				if (_Scrittura.Length > 1)
					throw new Exception("Campo Scrittura: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_CopiaFile))
				if (_CopiaFile.Length > 1)
					throw new Exception("Campo CopiaFile: la lunghezza eccede i 1 caratteri consentiti");
		}		

        public static DataTable GetBySql(string sql)
        {
            try
            {
                // Runs the given SQL text. Any failure turns into null, so callers must test for
                // null and never see the error or its message.
                return BranotorSql.ExecuteReader(sql);
            }
            catch (Exception)
            {
                return null;
            }

        }

        public static DirittiGruppi_Collection GetByTipoCodice(object par_Tipo, object par_Codice)
        {
            // Returns null, not an empty collection, when nothing matches, so callers must check
            // for null before iterating.
            DirittiGruppi_Query qry = new DirittiGruppi_Query();
            qry.AddWhereUguale("Tipo", par_Tipo);
            qry.AddWhereUguale("Codice", par_Codice);
            DirittiGruppi_Collection rc = qry.GetCollection();
            if (rc.Count > 0)
                return rc;
            else
                return null;
        }
        public static DirittiGruppi_Collection GetByTipoCodiceCodGruppo(object par_Tipo, object par_Codice,object par_CodiceGruppo)
        {
            // Filters on all three key columns like GetByPk, but returns the collection, or null
            // when it is empty.
            DirittiGruppi_Query qry = new DirittiGruppi_Query();
            qry.AddWhereUguale("Tipo", par_Tipo);
            qry.AddWhereUguale("Codice", par_Codice);
            qry.AddWhereUguale("CodGruppo", par_CodiceGruppo);
            DirittiGruppi_Collection rc = qry.GetCollection();
            if (rc.Count > 0)
                return rc;
            else
                return null;
        }
        public static DirittiGruppi_Collection GetByTipoCodiceGruppo(object par_Tipo, object par_CodiceGruppo)
        {
            // Filters by Tipo and CodGruppo only, so it returns every Codice that group holds rows
            // for under that Tipo, or null when there are none.
            DirittiGruppi_Query qry = new DirittiGruppi_Query();
            qry.AddWhereUguale("Tipo", par_Tipo);
            qry.AddWhereUguale("CodGruppo", par_CodiceGruppo);
            DirittiGruppi_Collection rc = qry.GetCollection();
            if (rc.Count > 0)
                return rc;
            else
                return null;
        }

        public static System.Data.DataTable GetByTipoGruppiUtenteCodiceTab(string utente, object tipoTabella, object codice)
        {
            string listaGruppi = string.Empty;
            // listaGruppi is placed inside IN (...) exactly as it comes back, so it has to be a
            // comma-separated list of SQL values.
            bool haGruppi = Gruppi_AssociazioneUtenti.GetGruppiAppartenenzaUtente(utente, out listaGruppi);
            // Rows where the group can neither read nor write are dropped. Sorting Scrittura DESC
            // puts "S" before "N", so if one group grants N and another S, the first row grants
            // write access.
            string sqlQ = "SELECT Lettura,Scrittura ,  copiaFile" +
                          " FROM DirittiGruppi " +
                          " WHERE CodGruppo IN (" + listaGruppi + ") " +
                          " AND Tipo=@Tipo " +
                          " AND Codice=@Codice" +
                          " AND NOT (Lettura='N' AND Scrittura='N') " +
                          " ORDER BY Scrittura DESC";

            SqlCommand cmd = new SqlCommand(sqlQ);
            cmd.Parameters.AddWithValue("@Tipo", Convert.ToString(tipoTabella));
            // A null codice is sent as DBNull.Value, which under the default ANSI_NULLS setting
            // matches no row in Codice=@Codice and yields an empty table.
            cmd.Parameters.AddWithValue("@Codice", codice ?? DBNull.Value);
            try
            {
                // SqlDataAdapter.Fill opens the closed connection itself and closes it again, and
                // the using block disposes it. Any error, including one caused by the group list
                // text, returns null instead of throwing.
                using (SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString))
                {
                    cmd.Connection = cn;
                    DataTable dt = new DataTable();
                    new SqlDataAdapter(cmd).Fill(dt);
                    return dt;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
	}

    #region Collection

    [Serializable()]
    public class DirittiGruppi_Collection : System.Collections.Generic.List<DirittiGruppi>
	{
		/// <summary>
		/// Set by GetByDataReader from the first row's totaleRigheQuery; it stays 0 when that
		/// column is absent.
		/// </summary>
		private int _totaleRighePerPaginazione = 0;
		public DirittiGruppi_Collection()
		{
		}

		public int TotaleRighePerPaginazione
		{
			get
			{
				return _totaleRighePerPaginazione;
			}
			set
			{
				_totaleRighePerPaginazione = value;
			}
		}

	}
    #endregion
 
	#region Query
    public class DirittiGruppi_Query : EntityQuery
	{
        public DirittiGruppi_Query()
		{
            // The table is wrapped in a derived table aliased with its own name, so the outer
            // query exposes the columns under that name.
            select = "SELECT * FROM (SELECT * FROM DirittiGruppi) AS DirittiGruppi";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM DirittiGruppi) AS DirittiGruppi";

            EntityQuery_ColumnSqlDbType column = new EntityQuery_ColumnSqlDbType();

            // These names and types are given to the base class through ColumnCollectionSqldbtype;
            // Codice is the only Int column.
            column.Add("CodGruppo", System.Data.SqlDbType.VarChar);
            column.Add("Tipo", System.Data.SqlDbType.VarChar);
            column.Add("Codice", System.Data.SqlDbType.Int);
            column.Add("Lettura", System.Data.SqlDbType.VarChar);
            column.Add("Scrittura", System.Data.SqlDbType.VarChar);
            column.Add("CopiaFile", System.Data.SqlDbType.VarChar);
			this.ColumnCollectionSqldbtype = column;
		}

        public DirittiGruppi_Collection GetCollection()
		{
            // Hands the base class's built command to DirittiGruppi.GetByDataReader, so the same
            // row mapping and total-count rules apply.
            return DirittiGruppi.GetByDataReader(GetSqlCommand());
		}
        public DirittiGruppi_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
            // numPagina may be null and is passed on unchanged, together with page size and sort
            // text.
            return DirittiGruppi.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}
    #endregion
}
