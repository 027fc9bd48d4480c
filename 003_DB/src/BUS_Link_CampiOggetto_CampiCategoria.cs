/*
 * Maps rows of the BUS_Link_CampiOggetto_CampiCategoria table to objects and back, with static
 * readers and instance commands for insert, update and delete. Reads that return entities go
 * through a raw SqlCommand or a BUS_Link_CampiOggetto_CampiCategoria_Query and end in
 * GetByDataReader, which opens its own connection and turns each row into an entity with
 * GetByReaderRow; the DataTable reads go straight to BranotorSql.ExecuteReader. Writes build
 * parameterized commands from the instance fields through AddParameters, check string lengths in
 * Verifica first, and run through BranotorSql.ExecuteNonQuery. The IsNew flag is true for
 * constructed objects and false for loaded ones, and it decides whether Save inserts or updates.
 * GetByPk, the plain update and the plain delete match a row on seven columns, while Serie and
 * Registro have their own rename commands that take the old value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
	/// <summary>
	/// Classe per la gestione di BUS_Link_CampiOggetto_CampiCategoria
	/// </summary>
	public class BUS_Link_CampiOggetto_CampiCategoria : EntityGeneric
	{
		#region Campi Privati

		/// <summary>
		/// Backing fields mirror the table's eight columns; a null string or a Nullable&lt;int&gt;
		/// without a value stands for a database NULL, both when GetByReaderRow reads a row and
		/// when AddParameters writes one.
		/// </summary>
		private string _AziendaBusiness;
		private string _CodOggetto;
		private System.Nullable<Int32> _ProgressivoTipo;
		private System.Nullable<Int32> _CodCategoria;
		private string _NomeCampoBus;
		private System.Nullable<Int32> _CodiceCampoBed;
		private string _Serie;
		private string _Registro;

		/// <summary>
		/// True for objects made by the constructor and set false by GetByReaderRow; Save and
		/// GetSaveCommand branch on it, and nothing in this class sets it back after an insert.
		/// </summary>
		private bool _IsNew;

		#endregion Campi Privati

		#region Campi Pubblici

		public string AziendaBusiness
		{
			get
			{
				return _AziendaBusiness;
			}
			set
			{
				_AziendaBusiness = value;
			}
		}

		public string CodOggetto
		{
			get
			{
				return _CodOggetto;
			}
			set
			{
				_CodOggetto = value;
			}
		}

		public System.Nullable<Int32>  ProgressivoTipo
		{
			get
			{
				return _ProgressivoTipo;
			}
			set
			{
				_ProgressivoTipo = value;
			}
		}

		public System.Nullable<Int32>  CodCategoria
		{
			get
			{
				return _CodCategoria;
			}
			set
			{
				_CodCategoria = value;
			}
		}

		public string NomeCampoBus
		{
			get
			{
				return _NomeCampoBus;
			}
			set
			{
				_NomeCampoBus = value;
			}
		}

		public System.Nullable<Int32>  CodiceCampoBed
		{
			get
			{
				return _CodiceCampoBed;
			}
			set
			{
				_CodiceCampoBed = value;
			}
		}

		public string Serie
		{
			get
			{
				return _Serie;
			}
			set
			{
				_Serie = value;
			}
		}

		public string Registro
		{
			get
			{
				return _Registro;
			}
			set
			{
				_Registro = value;
			}
		}

		/// <summary>
		/// Returns ProgressivoTipo as a plain int: a null value gives 0 because Convert.ToInt32 on
		/// a null object returns 0, and any conversion error is also turned into 0.
		/// </summary>
		public int NN_ProgressivoTipo
		{
			get
			{
				try
                {
                    return Convert.ToInt32(_ProgressivoTipo);
                }
                catch
                {
                    return 0;
                }
				}
		}

		/// <summary>
		/// Same null-to-0 conversion as NN_ProgressivoTipo, applied to CodCategoria.
		/// </summary>
		public int NN_CodCategoria
		{
			get
			{
				try
                {
                    return Convert.ToInt32(_CodCategoria);
                }
                catch
                {
                    return 0;
                }
				}
		}

		/// <summary>
		/// Same null-to-0 conversion as NN_ProgressivoTipo, applied to CodiceCampoBed.
		/// </summary>
		public int NN_CodiceCampoBed
		{
			get
			{
				try
                {
                    return Convert.ToInt32(_CodiceCampoBed);
                }
                catch
                {
                    return 0;
                }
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

		#endregion Campi Pubblici

		#region Costruttore

		public BUS_Link_CampiOggetto_CampiCategoria()
		{
			_IsNew = true;
		}

		#endregion Costruttore

		#region Shared

		#region Lettura generica

		/// <summary>
		/// Builds one entity from the reader's current row, so the caller must already have
		/// advanced with Read. All eight columns must be present in the result set, because
		/// indexing a reader by a missing name throws; a DBNull column leaves its property null.
		/// Integer columns go through Convert.ToInt32, so a value that cannot convert throws.
		/// </summary>
		private static BUS_Link_CampiOggetto_CampiCategoria GetByReaderRow(SqlDataReader rd)
		{
			BUS_Link_CampiOggetto_CampiCategoria myEntity = new BUS_Link_CampiOggetto_CampiCategoria();

			if (rd["AziendaBusiness"] != System.DBNull.Value) myEntity.AziendaBusiness = Convert.ToString(rd["AziendaBusiness"]);
			if (rd["CodOggetto"] != System.DBNull.Value) myEntity.CodOggetto = Convert.ToString(rd["CodOggetto"]);
			if (rd["ProgressivoTipo"] != System.DBNull.Value) myEntity.ProgressivoTipo = (Int32?)Convert.ToInt32(rd["ProgressivoTipo"]);
			if (rd["CodCategoria"] != System.DBNull.Value) myEntity.CodCategoria = (Int32?)Convert.ToInt32(rd["CodCategoria"]);
			if (rd["NomeCampoBus"] != System.DBNull.Value) myEntity.NomeCampoBus = Convert.ToString(rd["NomeCampoBus"]);
			if (rd["CodiceCampoBed"] != System.DBNull.Value) myEntity.CodiceCampoBed = (Int32?)Convert.ToInt32(rd["CodiceCampoBed"]);
			if (rd["Serie"] != System.DBNull.Value) myEntity.Serie = Convert.ToString(rd["Serie"]);
			if (rd["Registro"] != System.DBNull.Value) myEntity.Registro = Convert.ToString(rd["Registro"]);

													// Marks the entity as loaded so that Save on it
													// issues an UPDATE instead of an INSERT.
													myEntity.IsNew = false;

			return myEntity;
		}

		#endregion Lettura generica

		#region Collection

		/// <summary>
		/// Loads every row with no filter or order, through GetByDataReader.
		/// </summary>
		public static BUS_Link_CampiOggetto_CampiCategoria_Collection GetAllCollection()
		{
			return (BUS_Link_CampiOggetto_CampiCategoria.GetByDataReader(new SqlCommand("SELECT * FROM BUS_Link_CampiOggetto_CampiCategoria ")));
		}
		/// <summary>
		/// ColsOrder is checked by VerificaOrdinamento before it is pasted into the SQL, so a bad
		/// value raises ArgumentException before any connection opens. Example: "Serie DESC,
		/// CodOggetto" produces ORDER BY Serie DESC, CodOggetto.
		/// </summary>
		public static BUS_Link_CampiOggetto_CampiCategoria_Collection GetAllCollection_Ord(string ColsOrder)
		{
			return (BUS_Link_CampiOggetto_CampiCategoria.GetByDataReader(new SqlCommand("SELECT * FROM BUS_Link_CampiOggetto_CampiCategoria ORDER BY " + VerificaOrdinamento(ColsOrder) + " ")));
		}

		#endregion Collection

		#region Datatable

		/// <summary>
		/// Same unfiltered read as GetAllCollection, but returned as a DataTable from
		/// BranotorSql.ExecuteReader instead of as entities, so neither IsNew nor the paging total
		/// is involved.
		/// </summary>
		public static DataTable GetAllDatatable()
		{
			return (BranotorSql.ExecuteReader("SELECT * FROM BUS_Link_CampiOggetto_CampiCategoria"));
		}
		/// <summary>
		/// The ORDER BY list is checked the same way as in GetAllCollection_Ord.
		/// </summary>
		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			return (BranotorSql.ExecuteReader("SELECT * FROM BUS_Link_CampiOggetto_CampiCategoria ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}
		#endregion Datatable

		#region SqlCommand

		/// <summary>
		/// Runs any SELECT on a fresh connection and maps each row with GetByReaderRow, so the
		/// command's result set must contain all eight columns. The connection is assigned and
		/// opened here, replacing any connection the caller set on cmd. An empty result gives an
		/// empty collection, never null.
		/// </summary>
		public static BUS_Link_CampiOggetto_CampiCategoria_Collection GetByDataReader(SqlCommand cmd)
		{
			BUS_Link_CampiOggetto_CampiCategoria_Collection Collection = new BUS_Link_CampiOggetto_CampiCategoria_Collection();

			SqlConnection myConnection = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = myConnection;
			// The connection is opened before the try, so an error while opening is thrown as is,
			// without the wrapping below.
			myConnection.Open();

            bool _LeggiTotaleRighe = true;  // memorizzo il totale righe disponibili, solo la prima volta
			try
			{
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
                    // memorizzo il totale righe disponibili, solo la prima volta
                    if (_LeggiTotaleRighe)
                    {
                        _LeggiTotaleRighe = false;
                        // A missing totaleRigheQuery column, or a value that is not a boxed int,
                        // throws here and is ignored, which leaves TotaleRighePerPaginazione at 0;
                        // plain table reads such as GetAllCollection take this path.
                        try
                        {
                            Collection.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch
                        { }
                    }
                    // Every row becomes an entity, including the first one, because probing for
                    // the total does not consume a row.
                    Collection.Add(GetByReaderRow(rd));
				}
			}
			catch (SqlException dbex)
			{
				// Errors are rethrown as plain Exception with the same message and the original as
				// InnerException, so callers catching SqlException directly will not see it here.
				throw new Exception(dbex.Message, dbex);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
			finally
			{
				// Runs on success and on failure: it closes the reader if one was opened, then
				// closes and disposes the connection, so the returned entities are fully loaded
				// and hold no open reader.
				if (rd != null && !rd.IsClosed)
				{
					rd.Close();
				}
				myConnection.Close();
				myConnection.Dispose();
			}

			return Collection;
		}

		#endregion SqlCommand

		#region ELEMENT

        /// <summary>
        /// Looks up one row by seven columns; NomeCampoBus is the only column not matched. Returns
        /// the first entity of the query result, or null when nothing matches.
        /// </summary>
        public static BUS_Link_CampiOggetto_CampiCategoria GetByPk(object par_AziendaBusiness,object par_CodOggetto,object par_ProgressivoTipo,object par_CodCategoria,object par_CodiceCampoBed,object par_Serie,object par_Registro)
		{
			BUS_Link_CampiOggetto_CampiCategoria_Query myQuery = new BUS_Link_CampiOggetto_CampiCategoria_Query();
            myQuery.AddWhereUguale("AziendaBusiness",par_AziendaBusiness);
			myQuery.AddWhereUguale("CodOggetto",par_CodOggetto);
			myQuery.AddWhereUguale("ProgressivoTipo",par_ProgressivoTipo);
			myQuery.AddWhereUguale("CodCategoria",par_CodCategoria);
			myQuery.AddWhereUguale("CodiceCampoBed",par_CodiceCampoBed);
			myQuery.AddWhereUguale("Serie",par_Serie);
			myQuery.AddWhereUguale("Registro",par_Registro);

			BUS_Link_CampiOggetto_CampiCategoria_Collection myCollection = myQuery.GetCollection();

			if (myCollection.Count > 0)
				return myCollection[0];
			else
				return null;
		}

		#endregion ELEMENT

		#region Insert

		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter parAziendaBusiness;
			if (_AziendaBusiness == null)
			{
				parAziendaBusiness = new SqlParameter("@AziendaBusiness", DBNull.Value);
			}
			else
			{
				parAziendaBusiness = new SqlParameter("@AziendaBusiness", _AziendaBusiness);
			}
			parAziendaBusiness.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parAziendaBusiness);

			SqlParameter parCodOggetto;
			if (_CodOggetto == null)
			{
				parCodOggetto = new SqlParameter("@CodOggetto", DBNull.Value);
			}
			else
			{
				parCodOggetto = new SqlParameter("@CodOggetto", _CodOggetto);
			}
			parCodOggetto.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parCodOggetto);

			// Nullable ints are tested with HasValue, and SqlDbType is set explicitly on every
			// parameter so that a DBNull parameter still carries a type.
			SqlParameter parProgressivoTipo;
			if (!_ProgressivoTipo.HasValue)
			{
				parProgressivoTipo = new SqlParameter("@ProgressivoTipo", DBNull.Value);
			}
			else
			{
				parProgressivoTipo = new SqlParameter("@ProgressivoTipo", _ProgressivoTipo);
			}
			parProgressivoTipo.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parProgressivoTipo);

			SqlParameter parCodCategoria;
			if (!_CodCategoria.HasValue)
			{
				parCodCategoria = new SqlParameter("@CodCategoria", DBNull.Value);
			}
			else
			{
				parCodCategoria = new SqlParameter("@CodCategoria", _CodCategoria);
			}
			parCodCategoria.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parCodCategoria);

			SqlParameter parNomeCampoBus;
			if (_NomeCampoBus == null)
			{
				parNomeCampoBus = new SqlParameter("@NomeCampoBus", DBNull.Value);
			}
			else
			{
				parNomeCampoBus = new SqlParameter("@NomeCampoBus", _NomeCampoBus);
			}
			parNomeCampoBus.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parNomeCampoBus);

			SqlParameter parCodiceCampoBed;
			if (!_CodiceCampoBed.HasValue)
			{
				parCodiceCampoBed = new SqlParameter("@CodiceCampoBed", DBNull.Value);
			}
			else
			{
				parCodiceCampoBed = new SqlParameter("@CodiceCampoBed", _CodiceCampoBed);
			}
			parCodiceCampoBed.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parCodiceCampoBed);

			SqlParameter parSerie;
			if (_Serie == null)
			{
				parSerie = new SqlParameter("@Serie", DBNull.Value);
			}
			else
			{
				parSerie = new SqlParameter("@Serie", _Serie);
			}
			parSerie.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parSerie);

			SqlParameter parRegistro;
			if (_Registro == null)
			{
				parRegistro = new SqlParameter("@Registro", DBNull.Value);
			}
			else
			{
				parRegistro = new SqlParameter("@Registro", _Registro);
			}
			parRegistro.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parRegistro);
		}

		/// <summary>
		/// Verifica runs first, so an over-long string throws before any command exists. The
		/// returned command has no connection set; Insert hands it to BranotorSql.ExecuteNonQuery,
		/// and GetSaveCommand returns it to callers who run it themselves.
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
			this.Verifica();
			SqlCommand cmd = new SqlCommand();
			this.AddParameters(cmd);

			// The column list and the VALUES list are in the same order, and AddParameters
			// supplies every name used here.
			cmd.CommandText = "INSERT INTO BUS_Link_CampiOggetto_CampiCategoria(AziendaBusiness, CodOggetto, ProgressivoTipo, CodCategoria, NomeCampoBus, CodiceCampoBed, Serie, Registro) VALUES (@AziendaBusiness, @CodOggetto, @ProgressivoTipo, @CodCategoria, @NomeCampoBus, @CodiceCampoBed, @Serie, @Registro)";

			return cmd;
		}

		public int Insert()
		{
			// Returns the result of BranotorSql.ExecuteNonQuery for the INSERT; IsNew stays true
			// afterwards.
			return BranotorSql.ExecuteNonQuery(this.GetInsertCommand());
		}

		#endregion Insert

		#region Update

        /// <summary>
        /// Changes only NomeCampoBus, and the current values of the other seven columns pick the
        /// row. If Serie or Registro was changed in memory, this matches rows with the new value
        /// rather than the stored one; GetUpdateSerieCampiCommand and GetUpdateRegistroCampiCommand
        /// take the old value for that case. A null key field is sent as NULL, and under SQL
        /// Server's default ANSI_NULLS setting "= NULL" matches no row.
        /// </summary>
        public SqlCommand GetUpdateCommand()
		{
			this.Verifica();
			SqlCommand cmd = new SqlCommand();
			this.AddParameters(cmd);

			cmd.CommandText =
										"UPDATE BUS_Link_CampiOggetto_CampiCategoria " +
										"SET " +
										"NomeCampoBus = @NomeCampoBus "+
										"WHERE AziendaBusiness = @AziendaBusiness " +
										"AND CodOggetto = @CodOggetto " +
										"AND ProgressivoTipo = @ProgressivoTipo " +
										"AND CodCategoria = @CodCategoria " +
                                        "AND CodiceCampoBed = @CodiceCampoBed " +
                                        "AND Serie = @Serie " +
                                        "AND Registro = @Registro";

			return cmd;
		}

        /// <summary>
        /// Returns the row count from BranotorSql.ExecuteNonQuery; 0 means no row had this key.
        /// </summary>
        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(this.GetUpdateCommand());
        }
        #endregion Update

		#region Delete

		/// <summary>
		/// Cancella il record corrente
		/// </summary>
		/// <returns>Comando di cancellazione</returns>
		public SqlCommand GetDeleteCommand()
		{
			// Builds the same seven key parameters as the WHERE of GetUpdateCommand, leaving out
			// NomeCampoBus, and does not call Verifica, so lengths are not checked before
			// deleting.
			SqlCommand cmd = new SqlCommand();
			SqlParameter parAziendaBusiness;
			if (_AziendaBusiness == null)
			{
				parAziendaBusiness = new SqlParameter("@AziendaBusiness", DBNull.Value);
			}
			else
			{
				parAziendaBusiness = new SqlParameter("@AziendaBusiness", _AziendaBusiness);
			}
			parAziendaBusiness.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parAziendaBusiness);

			SqlParameter parCodOggetto;
			if (_CodOggetto == null)
			{
				parCodOggetto = new SqlParameter("@CodOggetto", DBNull.Value);
			}
			else
			{
				parCodOggetto = new SqlParameter("@CodOggetto", _CodOggetto);
			}
			parCodOggetto.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parCodOggetto);

			SqlParameter parProgressivoTipo;
			if (!_ProgressivoTipo.HasValue)
			{
				parProgressivoTipo = new SqlParameter("@ProgressivoTipo", DBNull.Value);
			}
			else
			{
				parProgressivoTipo = new SqlParameter("@ProgressivoTipo", _ProgressivoTipo);
			}
			parProgressivoTipo.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parProgressivoTipo);

			SqlParameter parCodCategoria;
			if (!_CodCategoria.HasValue)
			{
				parCodCategoria = new SqlParameter("@CodCategoria", DBNull.Value);
			}
			else
			{
				parCodCategoria = new SqlParameter("@CodCategoria", _CodCategoria);
			}
			parCodCategoria.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parCodCategoria);

			SqlParameter parCodiceCampoBed;
			if (!_CodiceCampoBed.HasValue)
			{
				parCodiceCampoBed = new SqlParameter("@CodiceCampoBed", DBNull.Value);
			}
			else
			{
				parCodiceCampoBed = new SqlParameter("@CodiceCampoBed", _CodiceCampoBed);
			}
			parCodiceCampoBed.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parCodiceCampoBed);

			SqlParameter parSerie;
			if (_Serie == null)
			{
				parSerie = new SqlParameter("@Serie", DBNull.Value);
			}
			else
			{
				parSerie = new SqlParameter("@Serie", _Serie);
			}
			parSerie.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parSerie);

			SqlParameter parRegistro;
			if (_Registro == null)
			{
				parRegistro = new SqlParameter("@Registro", DBNull.Value);
			}
			else
			{
				parRegistro = new SqlParameter("@Registro", _Registro);
			}
			parRegistro.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parRegistro);

			// Removes the rows that match all seven key columns; a null key field matches nothing
			// under the default ANSI_NULLS setting.
			cmd.CommandText = "DELETE BUS_Link_CampiOggetto_CampiCategoria WHERE AziendaBusiness = @AziendaBusiness AND CodOggetto = @CodOggetto AND ProgressivoTipo = @ProgressivoTipo AND CodCategoria = @CodCategoria AND CodiceCampoBed = @CodiceCampoBed AND Serie = @Serie AND Registro = @Registro";
			return cmd;
		}
		/// <summary>
		/// Cancella il record corrente
		/// </summary>
		public int Delete()
		{
			// Passes the command to BranotorSql.ExecuteNonQuery and returns its result; the object
			// itself, IsNew included, is left unchanged.
			return BranotorSql.ExecuteNonQuery(this.GetDeleteCommand());
		}

		#endregion Delete
		#region Save

		/// <summary>
		/// Inserts when IsNew is true and updates otherwise, and the result of either call is
		/// discarded. Because Insert does not clear IsNew, calling Save twice on a new object
		/// issues two inserts.
		/// </summary>
		public void Save()
		{
			if (IsNew)
				Insert();
			else
				Update();
		}

		/// <summary>
		/// Makes the same choice as Save but returns the command without running it, already
		/// checked by Verifica.
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			if (IsNew)
				return GetInsertCommand();
			else
				return GetUpdateCommand();
		}

		#endregion Save
		#region Struttura Tabella (verifica)

		/// <summary>
		/// Throws when a string field is longer than its column: AziendaBusiness 100, CodOggetto
		/// 16, NomeCampoBus 100, Serie 3, Registro 10. Null and empty strings pass, and the int
		/// columns are not checked. Example: Serie "ABCD" has length 4 and throws, while "ABC"
		/// passes. Checks run in this order, so only the first failing field is reported.
		/// </summary>
		private void Verifica()
		{
			#region AziendaBusiness

			if (!string.IsNullOrEmpty(_AziendaBusiness))
				if (_AziendaBusiness.Length > 100)
					throw new Exception("Campo AziendaBusiness: la lunghezza eccede i 100 caratteri consentiti");

			#endregion AziendaBusiness
			#region CodOggetto

			if (!string.IsNullOrEmpty(_CodOggetto))
				if (_CodOggetto.Length > 16)
					throw new Exception("Campo CodOggetto: la lunghezza eccede i 16 caratteri consentiti");

			#endregion CodOggetto
			#region NomeCampoBus

			if (!string.IsNullOrEmpty(_NomeCampoBus))
				if (_NomeCampoBus.Length > 100)
					throw new Exception("Campo NomeCampoBus: la lunghezza eccede i 100 caratteri consentiti");

			#endregion NomeCampoBus
			#region Serie

			if (!string.IsNullOrEmpty(_Serie))
				if (_Serie.Length > 3)
					throw new Exception("Campo Serie: la lunghezza eccede i 3 caratteri consentiti");

			#endregion Serie
			#region Registro

			if (!string.IsNullOrEmpty(_Registro))
				if (_Registro.Length > 10)
					throw new Exception("Campo Registro: la lunghezza eccede i 10 caratteri consentiti");

			#endregion Registro
		}

		/// <summary>
		/// Returns the maximum length of a string column by exact, case-sensitive name, using the
		/// same limits that Verifica enforces; int columns and unknown names give -1. If a column
		/// size changes, this method and Verifica must change together.
		/// </summary>
		public static int GetLength(string campo)
		{
			if (campo == "AziendaBusiness")
			{
				return 100;
			}
			else if (campo == "CodOggetto")
			{
				return 16;
			}
			else if (campo == "NomeCampoBus")
			{
				return 100;
			}
			else if (campo == "Serie")
			{
				return 3;
			}
			else if (campo == "Registro")
			{
				return 10;
			}
			else
				return -1;
		}

		/// <summary>
		/// Checks each comma-separated part of an ORDER BY list: one identifier, optionally in
		/// square brackets, optionally followed by ASC or DESC in any case. Example: "Serie desc,
		/// [Registro]" passes, while "Serie DESC NULLS LAST", an empty string and "Serie,,Registro"
		/// fail with ArgumentException. A null list is returned unchanged.
		/// </summary>
		private static string VerificaOrdinamento(string ColsOrder)
		{
			if (ColsOrder != null)
				foreach (string parte in ColsOrder.Split(','))
					if (!Regex.IsMatch(parte, @"^\s*\[?[A-Za-z_][A-Za-z0-9_]*\]?(\s+(ASC|DESC))?\s*$", RegexOptions.IgnoreCase))
						throw new ArgumentException("Ordinamento non valido: " + ColsOrder);
			return ColsOrder;
		}

		#endregion Struttura Tabella (verifica)



		#region Ulteriore

        /// <summary>
        /// Renames Serie from _SerieOld to the current Serie on every row that matches
        /// AziendaBusiness, CodOggetto, ProgressivoTipo, CodCategoria and Registro, whatever its
        /// CodiceCampoBed. Example: load a row with Serie "A", set Serie to "B", then call this
        /// method with "A". Verifica checks only the new value, not _SerieOld, and the command is
        /// returned without being run.
        /// </summary>
        public SqlCommand GetUpdateSerieCampiCommand(string _SerieOld)
        {
            this.Verifica();
            SqlCommand cmd = new SqlCommand();
            this.AddParametersSerie(cmd, _SerieOld);

            cmd.CommandText =
                                        "UPDATE BUS_Link_CampiOggetto_CampiCategoria " +
                                        " SET Serie = @Serie " +
                                        "WHERE AziendaBusiness = @AziendaBusiness " +
                                        " AND CodOggetto = @CodOggetto " +
                                        " AND ProgressivoTipo = @ProgressivoTipo " +
                                        " AND CodCategoria = @CodCategoria " +
                                        " AND Serie = @SerieOld " +
                                        " AND Registro = @Registro ";

            return cmd;
        }

        #region parameters 

        private void AddParametersSerie(SqlCommand cmd, string _SerieOld)
        {
            this.AddParameters(cmd);

            SqlParameter parIDBis;
            if (_SerieOld == null)
            {
                parIDBis = new SqlParameter("@SerieOld", DBNull.Value);
            }
            else
            {
                parIDBis = new SqlParameter("@SerieOld", _SerieOld);
            }
            parIDBis.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parIDBis);
        }

        #endregion


        /// <summary>
        /// Same rename pattern as GetUpdateSerieCampiCommand, applied to Registro: the current
        /// Registro is the new value, _RegistroOld selects the rows, and CodiceCampoBed is not part
        /// of the match.
        /// </summary>
        public SqlCommand GetUpdateRegistroCampiCommand(string _RegistroOld)
        {
            this.Verifica();
            SqlCommand cmd = new SqlCommand();
            this.AddParametersRegistro(cmd, _RegistroOld);

            cmd.CommandText =
                                        "UPDATE BUS_Link_CampiOggetto_CampiCategoria " +
                                        " SET Registro = @Registro " +
                                        "WHERE AziendaBusiness = @AziendaBusiness " +
                                        " AND CodOggetto = @CodOggetto " +
                                        " AND ProgressivoTipo = @ProgressivoTipo " +
                                        " AND CodCategoria = @CodCategoria " +
                                        " AND Serie = @Serie " +
                                        " AND Registro = @RegistroOld ";

            return cmd;
        }

        #region parameters

        private void AddParametersRegistro(SqlCommand cmd, string _RegistroOld)
        {
            this.AddParameters(cmd);

            SqlParameter parIDBis;
            if (_RegistroOld == null)
            {
                parIDBis = new SqlParameter("@RegistroOld", DBNull.Value);
            }
            else
            {
                parIDBis = new SqlParameter("@RegistroOld", _RegistroOld);
            }
            parIDBis.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parIDBis);
        }

        #endregion


        /// <summary>
        /// Builds the seven key parameters as GetDeleteCommand does, but the WHERE leaves out
        /// CodiceCampoBed, so every row of this object, category, Serie and Registro is removed at
        /// once. Verifica is not called.
        /// </summary>
        public SqlCommand GetDeleteCategoriaCampiCommand()
        {
            SqlCommand cmd = new SqlCommand();
            SqlParameter parAziendaBusiness;
            if (_AziendaBusiness == null)
            {
                parAziendaBusiness = new SqlParameter("@AziendaBusiness", DBNull.Value);
            }
            else
            {
                parAziendaBusiness = new SqlParameter("@AziendaBusiness", _AziendaBusiness);
            }
            parAziendaBusiness.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parAziendaBusiness);

            SqlParameter parCodOggetto;
            if (_CodOggetto == null)
            {
                parCodOggetto = new SqlParameter("@CodOggetto", DBNull.Value);
            }
            else
            {
                parCodOggetto = new SqlParameter("@CodOggetto", _CodOggetto);
            }
            parCodOggetto.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parCodOggetto);

            SqlParameter parProgressivoTipo;
            if (!_ProgressivoTipo.HasValue)
            {
                parProgressivoTipo = new SqlParameter("@ProgressivoTipo", DBNull.Value);
            }
            else
            {
                parProgressivoTipo = new SqlParameter("@ProgressivoTipo", _ProgressivoTipo);
            }
            parProgressivoTipo.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(parProgressivoTipo);

            SqlParameter parCodCategoria;
            if (!_CodCategoria.HasValue)
            {
                parCodCategoria = new SqlParameter("@CodCategoria", DBNull.Value);
            }
            else
            {
                parCodCategoria = new SqlParameter("@CodCategoria", _CodCategoria);
            }
            parCodCategoria.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(parCodCategoria);

            SqlParameter parCodiceCampoBed;
            if (!_CodiceCampoBed.HasValue)
            {
                parCodiceCampoBed = new SqlParameter("@CodiceCampoBed", DBNull.Value);
            }
            else
            {
                parCodiceCampoBed = new SqlParameter("@CodiceCampoBed", _CodiceCampoBed);
            }
            parCodiceCampoBed.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(parCodiceCampoBed);

            SqlParameter parSerie;
            if (_Serie == null)
            {
                parSerie = new SqlParameter("@Serie", DBNull.Value);
            }
            else
            {
                parSerie = new SqlParameter("@Serie", _Serie);
            }
            parSerie.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parSerie);

            SqlParameter parRegistro;
            if (_Registro == null)
            {
                parRegistro = new SqlParameter("@Registro", DBNull.Value);
            }
            else
            {
                parRegistro = new SqlParameter("@Registro", _Registro);
            }
            parRegistro.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parRegistro);
            cmd.CommandText = " DELETE BUS_Link_CampiOggetto_CampiCategoria" +
                                        " WHERE AziendaBusiness = @AziendaBusiness" +
                                        " AND CodOggetto = @CodOggetto" +
                                        " AND ProgressivoTipo = @ProgressivoTipo" +
                                        " AND CodCategoria = @CodCategoria" +
                                        " AND Serie = @Serie" +
                                        " AND Registro = @Registro";

            return cmd;
        }

        public int DeleteOnCategoriaChange()
        {
            // Runs the wider delete from GetDeleteCategoriaCampiCommand and returns the result of
            // BranotorSql.ExecuteNonQuery.
            return BranotorSql.ExecuteNonQuery(this.GetDeleteCategoriaCampiCommand());
        }

        /// <summary>
        /// Finds the rows of one category whose CodiceCampoBed is in the given list. It returns
        /// null, not an empty collection, when none match, and a null list throws
        /// NullReferenceException at ToArray.
        /// </summary>
        public static BUS_Link_CampiOggetto_CampiCategoria_Collection GetByCodCat_CampiToDelinCodiceCampoBed(System.Nullable<int> codCategoria, System.Collections.Generic.List<object> lstObjCampiDaEliminare)
        {
            BUS_Link_CampiOggetto_CampiCategoria_Query myQuery = new BUS_Link_CampiOggetto_CampiCategoria_Query();
            myQuery.AddWhereUguale("CodCategoria", codCategoria);
            myQuery.AddWhereIn("CodiceCampoBed", lstObjCampiDaEliminare.ToArray());
            BUS_Link_CampiOggetto_CampiCategoria_Collection myCollection = myQuery.GetCollection();
            if (myCollection.Count > 0)
                return myCollection;
            else
                return null;
        }

        /// <summary>
        /// Returns the rows of one category that have the given CodiceCampoBed, or null when none
        /// match.
        /// </summary>
        public static BUS_Link_CampiOggetto_CampiCategoria_Collection GetByCodCatCodiceCampoBed(System.Nullable<int> codCategoria, int NumCampoBed)
        {
            BUS_Link_CampiOggetto_CampiCategoria_Query myQuery = new BUS_Link_CampiOggetto_CampiCategoria_Query();
            myQuery.AddWhereUguale("CodCategoria", codCategoria);
            myQuery.AddWhereUguale("CodiceCampoBed", NumCampoBed);
            BUS_Link_CampiOggetto_CampiCategoria_Collection myCollection = myQuery.GetCollection();

            if (myCollection.Count > 0)
                return myCollection;
            else
                return null;
        }




        /// <summary>
        /// Returns only the first of possibly several rows that share this company and object code,
        /// or null when none match.
        /// </summary>
        public static BUS_Link_CampiOggetto_CampiCategoria GetByAziendaCodOggetto(object par_AziendaBusiness, object par_CodOggetto)
        {
            BUS_Link_CampiOggetto_CampiCategoria_Query myQuery = new BUS_Link_CampiOggetto_CampiCategoria_Query();
            myQuery.AddWhereUguale("AziendaBusiness", par_AziendaBusiness);
            myQuery.AddWhereUguale("CodOggetto", par_CodOggetto);


            BUS_Link_CampiOggetto_CampiCategoria_Collection myCollection = myQuery.GetCollection();

            if (myCollection.Count > 0)
                return myCollection[0];
            else
                return null;

        }

        #region getbytestata

        /// <summary>
        /// Returns every row for six matching columns, covering all their CodiceCampoBed values, or
        /// null when none match. The argument order differs from GetByPk: CodCategoria comes before
        /// ProgressivoTipo, and Registro before Serie.
        /// </summary>
        public static BUS_Link_CampiOggetto_CampiCategoria_Collection GetByTestata(object par_AziendaBusiness, object par_CodOggetto, object par_CodCategoria, object par_ProgressivoTipo, object par_Registro, object par_Serie)
        {
            BUS_Link_CampiOggetto_CampiCategoria_Query myQuery = new BUS_Link_CampiOggetto_CampiCategoria_Query();
            myQuery.AddWhereUguale("AziendaBusiness", par_AziendaBusiness);
            myQuery.AddWhereUguale("CodOggetto", par_CodOggetto);
            myQuery.AddWhereUguale("CodCategoria", par_CodCategoria);
            myQuery.AddWhereUguale("ProgressivoTipo", par_ProgressivoTipo);
            myQuery.AddWhereUguale("Registro", par_Registro);
            myQuery.AddWhereUguale("Serie", par_Serie);

            BUS_Link_CampiOggetto_CampiCategoria_Collection myCollection = myQuery.GetCollection();

            if (myCollection.Count > 0)
                return myCollection;
            else
                return null;
        }

        #endregion getbytestata
        #region new collection

        /// <summary>
        /// Unlike the lookups above, these overloads return the query's collection as it is, so the
        /// result is empty rather than null when nothing matches; the int parameters cannot ask for
        /// a NULL filter.
        /// </summary>
        public static BUS_Link_CampiOggetto_CampiCategoria_Collection GetAllCollection(string AziendaBusiness, int CodCategoria, int ProgrTipo)
        {
            BUS_Link_CampiOggetto_CampiCategoria_Query myQuery = new BUS_Link_CampiOggetto_CampiCategoria_Query();
            myQuery.AddWhereUguale("AziendaBusiness", AziendaBusiness);
            myQuery.AddWhereUguale("CodCategoria", CodCategoria);
            myQuery.AddWhereUguale("ProgressivoTipo", ProgrTipo);
            return myQuery.GetCollection();
        }

        /// <summary>
        /// Returns every row of one company.
        /// </summary>
        public static BUS_Link_CampiOggetto_CampiCategoria_Collection GetAllCollection(string AziendaBusiness)
        {
            BUS_Link_CampiOggetto_CampiCategoria_Query myQuery = new BUS_Link_CampiOggetto_CampiCategoria_Query();
            myQuery.AddWhereUguale("AziendaBusiness", AziendaBusiness);
            return myQuery.GetCollection();
        }

        /// <summary>
        /// Adds a CodOggetto filter to the three filters of the first overload.
        /// </summary>
        public static BUS_Link_CampiOggetto_CampiCategoria_Collection GetAllCollection(string AziendaBusiness, int CodCategoria, string CodOggetto, int ProgrTipo)
        {
            BUS_Link_CampiOggetto_CampiCategoria_Query myQuery = new BUS_Link_CampiOggetto_CampiCategoria_Query();
            myQuery.AddWhereUguale("AziendaBusiness", AziendaBusiness);
            myQuery.AddWhereUguale("CodCategoria", CodCategoria);
            myQuery.AddWhereUguale("CodOggetto", CodOggetto);
            myQuery.AddWhereUguale("ProgressivoTipo", ProgrTipo);

            return myQuery.GetCollection();
        }
        #endregion

		#endregion Ulteriore

		#endregion Shared

		#region Struttura DB

		/// <summary>
		/// Column-name constants that match the names used in the SQL text and parameter names
		/// above; renaming a column means updating both places.
		/// </summary>
		public struct Columns
		{
			public const string AziendaBusiness = "AziendaBusiness";
			public const string CodOggetto = "CodOggetto";
			public const string ProgressivoTipo = "ProgressivoTipo";
			public const string CodCategoria = "CodCategoria";
			public const string NomeCampoBus = "NomeCampoBus";
			public const string CodiceCampoBed = "CodiceCampoBed";
			public const string Serie = "Serie";
			public const string Registro = "Registro";
		}

		#endregion Struttura DB


	}
}
