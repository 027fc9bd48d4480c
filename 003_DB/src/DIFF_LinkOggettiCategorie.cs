/*
 * Maps rows of the DIFF_LinkOggettiCategorie table to objects and writes them back. Reads go
 * through the query builder or raw commands into GetByDataReader, which builds each object with
 * GetByReaderRow. That step snapshots the loaded values and clears IsNew. Save then picks insert
 * or update from IsNew, and update uses the snapshot to find the row it loaded. Delete removes the
 * matching DIFF_Link_CampiOggetto_CampiCategoria rows and this row in one command collection.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DB
{	
	///<summary>
	/// Classe di oggetti DIFF_LinkOggettiCategorie
	///</summary>
	public class DIFF_LinkOggettiCategorie : EntityGeneric
	{
		/// <summary>
		/// The six value fields start null, which means "no value", and are written to the database
		/// as DBNull.
		/// </summary>
		private string _AziendaBusiness = null;
		private string _CodOggetto = null;
		private string _TipologiaOggetto = null;
		private int? _CodCategoria = null;
        private string _Serie = null;
		private string _Registro = null;
		/// <summary>
		/// Set to true by the constructor and false after a load or insert, so a new object is
		/// inserted and a loaded one is updated.
		/// </summary>
		private bool _IsNew = false;
		/// <summary>
		/// Snapshot of the six values in column order, taken at load or after a save; it stays null
		/// until then, and AddParametriOriginali falls back to the current values.
		/// </summary>
		private object[] _Originale = null;
		/// <summary>
		/// These names are handed to the query builder and also form the only columns
		/// ValidaOrdinamento accepts for sorting.
		/// </summary>
		public struct Columns
		{				
			public const string AziendaBusiness = "AziendaBusiness";				
			public const string CodOggetto = "CodOggetto";				
			public const string TipologiaOggetto = "TipologiaOggetto";				
			public const string CodCategoria = "CodCategoria";				
			public const string Serie = "Serie";				
			public const string Registro = "Registro";
		}

		/// <summary>
		/// Convert.ToString turns a null argument into an empty string, so null matches empty
		/// values rather than being ignored; unlike the GetBy methods, this returns an empty
		/// collection rather than null.
		/// </summary>
		public static DIFF_LinkOggettiCategorie_Collection GetByAziendaBusCodOggetto(Object AziendaBus, Object CodOggettoBus)
		{
			SqlCommand cmd = new SqlCommand("SELECT * FROM DIFF_LinkOggettiCategorie WHERE AziendaBusiness = @AziendaBus AND CodOggetto = @CodOggettoBus");
			cmd.Parameters.AddWithValue("@AziendaBus", Convert.ToString(AziendaBus));
			cmd.Parameters.AddWithValue("@CodOggettoBus", Convert.ToString(CodOggettoBus));
			return DIFF_LinkOggettiCategorie.GetByDataReader(cmd);
		}

        /// <summary>
        /// Each argument goes to the query builder under its column name. An empty result comes
        /// back as null, so callers must test for null rather than Count == 0.
        /// </summary>
        public static DIFF_LinkOggettiCategorie_Collection GetBy(Object par_AziendaBusiness, Object par_CodOggetto, Object par_Serie,Object par_Registro)
        {
            DIFF_LinkOggettiCategorie_Query q = new DIFF_LinkOggettiCategorie_Query();
            q.AddWhereUguale(DIFF_LinkOggettiCategorie.Columns.AziendaBusiness, par_AziendaBusiness);
            q.AddWhereUguale(DIFF_LinkOggettiCategorie.Columns.CodOggetto, par_CodOggetto);
            q.AddWhereUguale(DIFF_LinkOggettiCategorie.Columns.Serie, par_Serie);
            q.AddWhereUguale(DIFF_LinkOggettiCategorie.Columns.Registro, par_Registro);


            DIFF_LinkOggettiCategorie_Collection coll = q.GetCollection();
            if (coll.Count > 0) return coll;
            else return null;
        }

        /// <summary>
        /// Same six columns as GetByPk, but all matches are returned, and null is returned when
        /// there are none.
        /// </summary>
        public static DIFF_LinkOggettiCategorie_Collection GetBy(Object par_azienda, Object par_oggetto, Object par_tipologiaOggetto, Object par_codCategoria, Object par_serie, Object par_registro)
        {
            DIFF_LinkOggettiCategorie_Query q = new DIFF_LinkOggettiCategorie_Query();
            q.AddWhereUguale(DIFF_LinkOggettiCategorie.Columns.AziendaBusiness, par_azienda);
            q.AddWhereUguale(DIFF_LinkOggettiCategorie.Columns.CodOggetto, par_oggetto);
            q.AddWhereUguale(DIFF_LinkOggettiCategorie.Columns.TipologiaOggetto, par_tipologiaOggetto);

            q.AddWhereUguale(DIFF_LinkOggettiCategorie.Columns.CodCategoria, par_codCategoria);
            q.AddWhereUguale(DIFF_LinkOggettiCategorie.Columns.Serie, par_serie);
            q.AddWhereUguale(DIFF_LinkOggettiCategorie.Columns.Registro, par_registro);


            DIFF_LinkOggettiCategorie_Collection coll = q.GetCollection();
            if (coll.Count > 0) return coll;
            else return null;
        }

        public static DIFF_LinkOggettiCategorie_Collection GetByDiversoDaCategoria(Object par_azienda, Object par_oggetto, Object par_tipologiaOggetto, Object par_codCategoria, Object par_serie, Object par_registro)
        {
            DIFF_LinkOggettiCategorie_Query q = new DIFF_LinkOggettiCategorie_Query();
            q.AddWhereUguale(DIFF_LinkOggettiCategorie.Columns.AziendaBusiness, par_azienda);
            q.AddWhereUguale(DIFF_LinkOggettiCategorie.Columns.CodOggetto, par_oggetto);
            q.AddWhereUguale(DIFF_LinkOggettiCategorie.Columns.TipologiaOggetto, par_tipologiaOggetto);

            // Only the category goes to AddWhereDiverso; the other five columns go to
            // AddWhereUguale.
            q.AddWhereDiverso(DIFF_LinkOggettiCategorie.Columns.CodCategoria, par_codCategoria);

            q.AddWhereUguale(DIFF_LinkOggettiCategorie.Columns.Serie, par_serie);
            q.AddWhereUguale(DIFF_LinkOggettiCategorie.Columns.Registro, par_registro);


            DIFF_LinkOggettiCategorie_Collection coll = q.GetCollection();
            if (coll.Count > 0) return coll;
            else return null;
        }

        /// <summary>
        /// Uses only company, object type and object code, so every category, Serie and Registro
        /// for that object can come back; null when nothing matches.
        /// </summary>
        public static DIFF_LinkOggettiCategorie_Collection GetByAzCodOggTipOgg(Object par_azienda, Object par_codOggetto, Object par_tipologiaOggetto)
        {
            DIFF_LinkOggettiCategorie_Query q = new DIFF_LinkOggettiCategorie_Query();
            q.AddWhereUguale(DIFF_LinkOggettiCategorie.Columns.AziendaBusiness, par_azienda);
            q.AddWhereUguale(DIFF_LinkOggettiCategorie.Columns.TipologiaOggetto, par_tipologiaOggetto);
            q.AddWhereUguale(DIFF_LinkOggettiCategorie.Columns.CodOggetto, par_codOggetto);

            DIFF_LinkOggettiCategorie_Collection coll = q.GetCollection();
            if (coll.Count > 0) return coll;
            else return null;
        }

        /// <summary>
		/// Campo AziendaBusiness di tipo string.
		/// Lunghezza 100.
		/// </summary>
		public string AziendaBusiness
		{
			get { return _AziendaBusiness; }
			set { _AziendaBusiness = value; }
		}
						
		/// <summary>
		/// Campo CodOggetto di tipo string.
		/// Lunghezza 16.
		/// </summary>
		public string CodOggetto
		{
			get { return _CodOggetto; }
			set { _CodOggetto = value; }
		}
						
		/// <summary>
		/// Campo TipologiaOggetto di tipo string.
		/// Lunghezza 10.
		/// </summary>
		public string TipologiaOggetto
		{
			get { return _TipologiaOggetto; }
			set { _TipologiaOggetto = value; }
		}
						
		/// <summary>
		/// Campo CodCategoria di tipo int.
		/// </summary>
		public int? CodCategoria
		{
			get { return _CodCategoria; }
			set { _CodCategoria = value; }
		}

        /// <summary>
        /// Convert.ToInt32 of a null boxed value gives 0, so a missing category reads as 0, for
        /// example null gives 0 and 7 gives 7.
        /// </summary>
        public int NN_CodCategoria
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_CodCategoria);
                }
                catch { return 0; }
            }
        }

		/// <summary>
		/// Campo Serie di tipo string.
		/// Lunghezza 3.
		/// </summary>
		public string Serie
		{
			get { return _Serie; }
			set { _Serie = value; }
		}
						
		/// <summary>
		/// Campo Registro di tipo string.
		/// Lunghezza 1.
		/// </summary>
		public string Registro
		{
			get { return _Registro; }
			set { _Registro = value; }
		}
        /// <summary>
        /// Indica se l'entity è da considerare nuova ovvero se i dati sono da inserire o da modificare
        /// </summary>
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

		public DIFF_LinkOggettiCategorie()
		{
			// Marks a hand-built object for insert; GetByReaderRow resets this after loading.
			_IsNew = true;
		}

		private static DIFF_LinkOggettiCategorie GetByReaderRow(SqlDataReader rd)
		{
            DIFF_LinkOggettiCategorie result = new DIFF_LinkOggettiCategorie();
			// Columns holding DBNull are skipped, leaving the property null.
			if (rd["AziendaBusiness"] != System.DBNull.Value) result.AziendaBusiness = Convert.ToString(rd["AziendaBusiness"]);			
			if (rd["CodOggetto"] != System.DBNull.Value) result.CodOggetto = Convert.ToString(rd["CodOggetto"]);			
			if (rd["TipologiaOggetto"] != System.DBNull.Value) result.TipologiaOggetto = Convert.ToString(rd["TipologiaOggetto"]);			
			if (rd["CodCategoria"] != System.DBNull.Value) result.CodCategoria = Convert.ToInt32(rd["CodCategoria"]);
            if (rd["Serie"] != System.DBNull.Value) result.Serie = Convert.ToString(rd["Serie"]);
			if (rd["Registro"] != System.DBNull.Value) result.Registro = Convert.ToString(rd["Registro"]);			
			// The snapshot must come after every property is set, since GetUpdateCommand uses it
			// in its WHERE clause to find this row again.
			result.MemorizzaOriginale();
			result.IsNew = false;
			return result;
		}

		public static DIFF_LinkOggettiCategorie_Collection GetAllCollection()
		{
			return DIFF_LinkOggettiCategorie.GetByDataReader(new SqlCommand("SELECT * FROM DIFF_LinkOggettiCategorie "));
		}

		public static DIFF_LinkOggettiCategorie_Collection GetAllCollection_Ord(string ColsOrder)
		{
			// The ORDER BY text is rebuilt by ValidaOrdinamento, so no caller text reaches the SQL
			// unchanged.
			return DIFF_LinkOggettiCategorie.GetByDataReader(new SqlCommand("SELECT * FROM DIFF_LinkOggettiCategorie ORDER BY " + ValidaOrdinamento(ColsOrder) + " "));
		}

		/// <summary>
		/// Splits the list on commas and accepts one column name, optionally bracketed and
		/// optionally followed by ASC or DESC, per part. The canonical name is then emitted in
		/// brackets. For example "codoggetto desc, [Serie]" becomes "[CodOggetto] DESC, [Serie]". A
		/// null or blank input, an empty part as in "A,,B", more than two words, an unknown column
		/// or another direction word all throw ArgumentException.
		/// </summary>
		private static string ValidaOrdinamento(string ColsOrder)
		{
			string[] colonne = { Columns.AziendaBusiness, Columns.CodOggetto, Columns.TipologiaOggetto, Columns.CodCategoria, Columns.Serie, Columns.Registro };
			if (ColsOrder == null || ColsOrder.Trim().Length == 0)
				throw new ArgumentException("Ordinamento non valido", "ColsOrder");
			string[] parti = ColsOrder.Split(',');
			for (int i = 0; i < parti.Length; i++)
			{
				string[] token = parti[i].Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (token.Length < 1 || token.Length > 2)
					throw new ArgumentException("Ordinamento non valido", "ColsOrder");
				string nome = token[0].Trim('[', ']');
				// The match ignores case, but the output uses the spelling from Columns, not the
				// caller's.
				string colonna = Array.Find(colonne, c => string.Equals(c, nome, StringComparison.OrdinalIgnoreCase));
				if (colonna == null)
					throw new ArgumentException("Ordinamento non valido", "ColsOrder");
				string direzione = "";
				if (token.Length == 2)
				{
					if (string.Equals(token[1], "ASC", StringComparison.OrdinalIgnoreCase)) direzione = " ASC";
					else if (string.Equals(token[1], "DESC", StringComparison.OrdinalIgnoreCase)) direzione = " DESC";
					else throw new ArgumentException("Ordinamento non valido", "ColsOrder");
				}
				parti[i] = "[" + colonna + "]" + direzione;
			}
			return string.Join(", ", parti);
		}

        public static DataTable GetAllDatatable()
		{
			return BranotorSql.ExecuteReader("SELECT * FROM DIFF_LinkOggettiCategorie");
		}

		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			return BranotorSql.ExecuteReader("SELECT * FROM DIFF_LinkOggettiCategorie ORDER BY " + ValidaOrdinamento(ColsOrder) + " ");
		}

		/// <summary>
		/// Runs the caller's command on a new connection and converts each row. The connection is
		/// closed and disposed in finally, whether reading succeeds or throws. Any error during
		/// reading is rethrown as a plain Exception carrying the same message, with the original as
		/// inner exception. With no rows the collection is empty, never null.
		/// </summary>
		public static DIFF_LinkOggettiCategorie_Collection GetByDataReader(SqlCommand cmd)
		{
			DIFF_LinkOggettiCategorie_Collection result = new DIFF_LinkOggettiCategorie_Collection();	
			// The command gets this connection here, so a connection already set on it is
			// replaced.
			SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = conn;
			conn.Open();
            bool isFirstRow = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    if (isFirstRow)
                    {
                        isFirstRow = false;
                        // totale righe di tutte le pagine per la paginazione
                        try { result.TotaleRighePerPaginazione = (Int32)rd["totaleRigheQuery"]; } catch { }
                    }
                    result.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                if (rd != null && !rd.IsClosed) rd.Close();
                conn.Close();
                conn.Dispose();
            }
            return result;
		}

		/// <summary>
		/// Filters on all six columns and returns the first match, or null when none.
		/// </summary>
		public static DIFF_LinkOggettiCategorie GetByPk(Object par_AziendaBusiness, Object par_CodOggetto, Object par_TipologiaOggetto, Object par_CodCategoria, Object par_Serie, Object par_Registro)
		{
			DIFF_LinkOggettiCategorie_Query q = new DIFF_LinkOggettiCategorie_Query();

			q.AddWhereUguale(DIFF_LinkOggettiCategorie.Columns.AziendaBusiness, par_AziendaBusiness); 
			q.AddWhereUguale(DIFF_LinkOggettiCategorie.Columns.CodOggetto, par_CodOggetto); 
			q.AddWhereUguale(DIFF_LinkOggettiCategorie.Columns.TipologiaOggetto, par_TipologiaOggetto); 
			q.AddWhereUguale(DIFF_LinkOggettiCategorie.Columns.CodCategoria, par_CodCategoria);
            q.AddWhereUguale(DIFF_LinkOggettiCategorie.Columns.Serie, par_Serie); 
			q.AddWhereUguale(DIFF_LinkOggettiCategorie.Columns.Registro, par_Registro); 
	

			DIFF_LinkOggettiCategorie_Collection coll = q.GetCollection();
			if (coll.Count > 0) return coll[0];
			else return null;	
		}

		private void MemorizzaOriginale()
		{
			_Originale = new object[] { _AziendaBusiness, _CodOggetto, _TipologiaOggetto, _CodCategoria, _Serie, _Registro };
		}

		/// <summary>
		/// The names follow the same order as the snapshot array, and index 3 is CodCategoria,
		/// which is why it alone gets the Int type. Reordering either array breaks that pairing.
		/// </summary>
		private void AddParametriOriginali(SqlCommand cmd)
		{
			object[] valori = _Originale ?? new object[] { _AziendaBusiness, _CodOggetto, _TipologiaOggetto, _CodCategoria, _Serie, _Registro };
			string[] nomi = { "@Orig_AziendaBusiness", "@Orig_CodOggetto", "@Orig_TipologiaOggetto", "@Orig_CodCategoria", "@Orig_Serie", "@Orig_Registro" };
			for (int i = 0; i < nomi.Length; i++)
			{
				SqlParameter prm = new SqlParameter(nomi[i], valori[i] ?? System.DBNull.Value);
				prm.SqlDbType = i == 3 ? System.Data.SqlDbType.Int : System.Data.SqlDbType.VarChar;
				cmd.Parameters.Add(prm);
			}
		}

		/// <summary>
		/// Parameter names match the placeholders in the insert and update text; each null field is
		/// sent as DBNull with an explicit type.
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{			
			SqlParameter prm_AziendaBusiness;
		 	if (_AziendaBusiness == null)
			{
				prm_AziendaBusiness = new SqlParameter("@AziendaBusiness", System.DBNull.Value);
			}
			else
			{
				prm_AziendaBusiness = new SqlParameter("@AziendaBusiness", _AziendaBusiness);
			}
			prm_AziendaBusiness.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_AziendaBusiness);			
						
			SqlParameter prm_CodOggetto;
		 	if (_CodOggetto == null)
			{
				prm_CodOggetto = new SqlParameter("@CodOggetto", System.DBNull.Value);
			}
			else
			{
				prm_CodOggetto = new SqlParameter("@CodOggetto", _CodOggetto);
			}
			prm_CodOggetto.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_CodOggetto);			
						
			SqlParameter prm_TipologiaOggetto;
		 	if (_TipologiaOggetto == null)
			{
				prm_TipologiaOggetto = new SqlParameter("@TipologiaOggetto", System.DBNull.Value);
			}
			else
			{
				prm_TipologiaOggetto = new SqlParameter("@TipologiaOggetto", _TipologiaOggetto);
			}
			prm_TipologiaOggetto.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_TipologiaOggetto);			
						
			SqlParameter prm_CodCategoria;
			if (!_CodCategoria.HasValue)
			{
				prm_CodCategoria = new SqlParameter("@CodCategoria", System.DBNull.Value);
			}
			else
			{
				prm_CodCategoria = new SqlParameter("@CodCategoria", _CodCategoria);
			}
			prm_CodCategoria.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(prm_CodCategoria);			
						
			SqlParameter prm_Serie;
		 	if (_Serie == null)
			{
				prm_Serie = new SqlParameter("@Serie", System.DBNull.Value);
			}
			else
			{
				prm_Serie = new SqlParameter("@Serie", _Serie);
			}
			prm_Serie.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Serie);			
						
			SqlParameter prm_Registro;
		 	if (_Registro == null)
			{
				prm_Registro = new SqlParameter("@Registro", System.DBNull.Value);
			}
			else
			{
				prm_Registro = new SqlParameter("@Registro", _Registro);
			}
			prm_Registro.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Registro);			
			
		}

		/// <summary>
		/// Verifica runs first, so an overlong field throws before any command is built. The
		/// command has no connection; Insert passes it to BranotorSql.ExecuteNonQuery.
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			this.AddParameters(cmd);
			
			cmd.CommandText = "INSERT INTO DIFF_LinkOggettiCategorie(AziendaBusiness, CodOggetto, TipologiaOggetto, CodCategoria, Serie,Registro) " +
						"VALUES (@AziendaBusiness, @CodOggetto, @TipologiaOggetto, @CodCategoria, @Serie,@Registro)";
			return cmd;
		}

		public int Insert()
		{			
			return BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}

        /// <summary>
        /// The SET clause uses the current values and the WHERE clause the values read at load
        /// or last saved, so a changed key field is written to the loaded row. Null fields never
        /// match, because "= NULL" is not true in SQL.
        /// </summary>
        public SqlCommand GetUpdateCommand()
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();
            this.AddParameters(cmd);
            // Two parameter sets coexist: @X carries the new values for SET and @Orig_X the
            // snapshot for WHERE.
            this.AddParametriOriginali(cmd);

            cmd.CommandText = "UPDATE DIFF_LinkOggettiCategorie SET " +
                    "AziendaBusiness = @AziendaBusiness " +
                    ", CodOggetto = @CodOggetto " +
                    ", TipologiaOggetto = @TipologiaOggetto " +
                    ", CodCategoria = @CodCategoria " +
                    ",Serie = @Serie " +
                    ", Registro = @Registro " +                    
                "WHERE AziendaBusiness = @Orig_AziendaBusiness AND CodOggetto = @Orig_CodOggetto " +
                "  AND TipologiaOggetto = @Orig_TipologiaOggetto and CodCategoria = @Orig_CodCategoria " +
                "and Serie = @Orig_Serie and Registro = @Orig_Registro ";
            return cmd;
        }
        /// <summary>
        /// Returns the affected row count, which is 0 when no row matched. The snapshot is
        /// refreshed only after the command returns, so when it throws the old snapshot stays and a
        /// retry targets the same row.
        /// </summary>
        public int Update()
        {			
			int righe = BranotorSql.ExecuteNonQuery(GetUpdateCommand());
			MemorizzaOriginale();
			return righe;
        }

        /// <summary>
        /// Queues the delete of the matching DIFF_Link_CampiOggetto_CampiCategoria rows ahead of
        /// this row's own delete, and runs both through ExecuteTransaction. It returns true once
        /// that call completes without throwing. Only SqlException is wrapped; any other exception
        /// propagates as thrown.
        /// </summary>
        public bool Delete()
        {
            try
            {
                BranotorSqlCommandCollection coll = new BranotorSqlCommandCollection();
                string queryCatego = "";
                queryCatego = " DELETE FROM DIFF_Link_CampiOggetto_CampiCategoria " +
                    "WHERE AziendaBusiness = @AziendaBusiness " +
                    "AND CodOggetto = @CodOggetto " +
                    "AND CodCategoria = @CodCategoria " +
                    "AND TipologiaOggetto = @TipologiaOggetto " +
                    "AND Serie = @Serie " +
                    "AND Registro = @Registro";

                SqlCommand cmdEliminaCollegamentoCategorie = new SqlCommand(queryCatego);
                // Here null strings are sent as empty strings, while a null category is sent as
                // DBNull.
                cmdEliminaCollegamentoCategorie.Parameters.AddWithValue("@AziendaBusiness", this.AziendaBusiness ?? "");
                cmdEliminaCollegamentoCategorie.Parameters.AddWithValue("@CodOggetto", this.CodOggetto ?? "");
                cmdEliminaCollegamentoCategorie.Parameters.AddWithValue("@CodCategoria", this.CodCategoria.HasValue ? (object)this.CodCategoria.Value : System.DBNull.Value);
                cmdEliminaCollegamentoCategorie.Parameters.AddWithValue("@TipologiaOggetto", this.TipologiaOggetto ?? "");
                cmdEliminaCollegamentoCategorie.Parameters.AddWithValue("@Serie", this.Serie ?? "");
                cmdEliminaCollegamentoCategorie.Parameters.AddWithValue("@Registro", this.Registro ?? "");
                coll.AddCommand(cmdEliminaCollegamentoCategorie);

                SqlCommand cmdEliminaLink = this.GetDeleteCommand();
                coll.AddCommand(cmdEliminaLink);

                BranotorSql.ExecuteTransaction(coll);

                return true;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Matches on the current property values, not the snapshot, and does not run Verifica; a
        /// changed key field therefore targets a different row than the one loaded.
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            SqlCommand cmd = new SqlCommand();

            SqlParameter prm_AziendaBusiness;
            if (_AziendaBusiness == null)
            {
                prm_AziendaBusiness = new SqlParameter("@AziendaBusiness", System.DBNull.Value);
            }
            else
            {
                prm_AziendaBusiness = new SqlParameter("@AziendaBusiness", _AziendaBusiness);
            }
            prm_AziendaBusiness.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(prm_AziendaBusiness);

            SqlParameter prm_CodOggetto;
            if (_CodOggetto == null)
            {
                prm_CodOggetto = new SqlParameter("@CodOggetto", System.DBNull.Value);
            }
            else
            {
                prm_CodOggetto = new SqlParameter("@CodOggetto", _CodOggetto);
            }
            prm_CodOggetto.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(prm_CodOggetto);

            SqlParameter prm_TipologiaOggetto;
            if (_TipologiaOggetto == null)
            {
                prm_TipologiaOggetto = new SqlParameter("@TipologiaOggetto", System.DBNull.Value);
            }
            else
            {
                prm_TipologiaOggetto = new SqlParameter("@TipologiaOggetto", _TipologiaOggetto);
            }
            prm_TipologiaOggetto.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(prm_TipologiaOggetto);

            SqlParameter prm_CodCategoria;
            if (!_CodCategoria.HasValue)
            {
                prm_CodCategoria = new SqlParameter("@CodCategoria", System.DBNull.Value);
            }
            else
            {
                prm_CodCategoria = new SqlParameter("@CodCategoria", _CodCategoria);
            }
            prm_CodCategoria.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(prm_CodCategoria);

            SqlParameter prm_Serie;
            if (_Serie == null)
            {
                prm_Serie = new SqlParameter("@Serie", System.DBNull.Value);
            }
            else
            {
                prm_Serie = new SqlParameter("@Serie", _Serie);
            }
            prm_Serie.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(prm_Serie);

            SqlParameter prm_Registro;
            if (_Registro == null)
            {
                prm_Registro = new SqlParameter("@Registro", System.DBNull.Value);
            }
            else
            {
                prm_Registro = new SqlParameter("@Registro", _Registro);
            }
            prm_Registro.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(prm_Registro);

            cmd.CommandText = "DELETE DIFF_LinkOggettiCategorie WHERE AziendaBusiness = @AziendaBusiness AND CodOggetto = @CodOggetto AND TipologiaOggetto = @TipologiaOggetto AND CodCategoria = @CodCategoria AND Serie = @Serie AND Registro = @Registro";
            return cmd;
        }

        /// <summary>
        /// Chooses insert or update from IsNew. After a successful Insert, IsNew is cleared, so a
        /// second Save runs an update.
        /// </summary>
        public void Save()
        {
            if (this.IsNew)
            {
                this.Insert();
                // The snapshot taken after the insert lets the next Update find the row just
                // written.
                this.MemorizzaOriginale();
                this.IsNew = false;
            }
            else
                this.Update();
        }

        /// <summary>
        /// Only builds the command. IsNew and the snapshot are not changed, so after running an
        /// insert command from here a later Save still inserts.
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            if (this.IsNew)
                return this.GetInsertCommand();
            else
                return this.GetUpdateCommand();
        }

		/// <summary>
		/// Checks only lengths, for each string field in turn, and throws on the first one over its
		/// limit; null and empty values pass, and CodCategoria is not checked. For example,
		/// Registro "AB" has length 2, which exceeds 1, and throws.
		/// </summary>
		private void Verifica()
		{
		   if(!string.IsNullOrEmpty(_AziendaBusiness))
				if(_AziendaBusiness.Length > 100)
					throw new Exception("Campo AziendaBusiness: la lunghezza eccede i 100 caratteri consentiti");
		   if(!string.IsNullOrEmpty(_CodOggetto))
				if(_CodOggetto.Length > 16)
					throw new Exception("Campo CodOggetto: la lunghezza eccede i 16 caratteri consentiti");
		   if(!string.IsNullOrEmpty(_TipologiaOggetto))
				if(_TipologiaOggetto.Length > 10)
					throw new Exception("Campo TipologiaOggetto: la lunghezza eccede i 10 caratteri consentiti");
		   if(!string.IsNullOrEmpty(_Serie))
				if(_Serie.Length > 3)
					throw new Exception("Campo Serie: la lunghezza eccede i 3 caratteri consentiti");
		   if(!string.IsNullOrEmpty(_Registro))
				if(_Registro.Length > 1)
					throw new Exception("Campo Registro: la lunghezza eccede i 1 caratteri consentiti");
		}
	}
}
