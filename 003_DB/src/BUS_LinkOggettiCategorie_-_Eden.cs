/*
 * Holds the core of BUS_LinkOggettiCategorie: column-name constants, the reader loop that turns
 * query results into a collection, the lookup by full key, and the insert, update and delete
 * commands. AddParameters feeds insert and update from the private fields. Delete sends only the
 * seven key columns: company, object, ProgressivoTipo, category, series, registry and filter.
 * Verifica and GetLength encode the same column length limits, and Verifica runs before insert and
 * update commands are built. Save and GetSaveCommand pick insert or update from IsNew.
 */
using System;
using System.Data.SqlClient;
using System.Data;



namespace DB
{
	public partial class BUS_LinkOggettiCategorie : EntityGeneric
	{
		/// <summary>
		/// Column names as constants, usable as switch labels in GetLength and as names passed to
		/// query filters.
		/// </summary>
		public struct Columns
		{
			public const string AziendaBusiness = "AziendaBusiness";
			public const string CodOggetto = "CodOggetto";
			public const string ProgressivoTipo = "ProgressivoTipo";
			public const string CodCategoria = "CodCategoria";
			public const string TipologiaOggetto = "TipologiaOggetto";
			public const string ArchiviazioneAutomatica = "ArchiviazioneAutomatica";
			public const string Serie = "Serie";
			public const string FascicoloAutomatico = "FascicoloAutomatico";
			public const string TabellaGestionale = "TabellaGestionale";
			public const string ArchiviazioneConBarcode = "ArchiviazioneConBarcode";
			public const string Registro = "Registro";
			public const string FiltroWhere = "FiltroWhere";
			public const string wmt_Codice = "wmt_Codice";
			public const string FascicoliAutomaticiContabilizzazione = "FascicoliAutomaticiContabilizzazione";
			public const string ArchiviazioneAutomaticaMassiva = "ArchiviazioneAutomaticaMassiva";
		}

		#region Ad Hoc Methods

		/// <summary>
		/// Runs cmd on a new connection from TnetSql.ConnectionString and turns each row into an
		/// entity through GetByReaderRow. The connection is opened before the try block, so a
		/// failure to open propagates unwrapped. Errors while reading are rethrown as plain
		/// Exception with the original as inner exception. The result is never null; it is empty
		/// when no row is read.
		/// </summary>
		public static BUS_LinkOggettiCategorie_Collection GetByDataReader(SqlCommand cmd)
		{
			BUS_LinkOggettiCategorie_Collection coll = new BUS_LinkOggettiCategorie_Collection();
			
			SqlConnection cn = new SqlConnection(TnetSql.ConnectionString);
			SqlDataReader dr = null;

			cmd.Connection = cn;
			cn.Open();

			bool firstItem = true;
			try
			{
				dr = cmd.ExecuteReader();
				while(dr.Read())
				{
					// Only the first row is probed for a totaleRigheQuery column, the total row
					// count of a paged query. A missing or non-int column throws inside the inner
					// try and is ignored, leaving TotaleRighePerPaginazione unset.
					if (firstItem) 
					{
						firstItem=false;
						try
						{
							coll.TotaleRighePerPaginazione = (int)dr["totaleRigheQuery"];
						}
						catch
						{
							//ci passa quando non c'è il campo
						}
					}
					coll.Add(GetByReaderRow(dr));
				}
			}
			catch(SqlException sqlex)
			{
				throw new Exception(sqlex.Message, sqlex);
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message, ex); 
			}
			finally
			{
				// The reader is closed before the connection, and both close whether reading
				// succeeded or threw.
				if(dr != null && !dr.IsClosed) dr.Close();
				cn.Close();
				cn.Dispose();
			}
			return coll;
		}

		/// <summary>
		/// Looks up by all seven key columns and returns the first match, or null if none.
		/// </summary>
		public static BUS_LinkOggettiCategorie GetByPk(Object par_AziendaBusiness, Object par_CodOggetto, Object par_ProgressivoTipo, Object par_CodCategoria, Object par_Serie, Object par_Registro, Object par_FiltroWhere)
		{
			BUS_LinkOggettiCategorie_Query q = new BUS_LinkOggettiCategorie_Query();
			q.AddWhereUguale("AziendaBusiness",par_AziendaBusiness);
			q.AddWhereUguale("CodOggetto",par_CodOggetto);
			q.AddWhereUguale("ProgressivoTipo",par_ProgressivoTipo);
			q.AddWhereUguale("CodCategoria",par_CodCategoria);
			q.AddWhereUguale("Serie",par_Serie);
			q.AddWhereUguale("Registro",par_Registro);
			q.AddWhereUguale("FiltroWhere",par_FiltroWhere);
			BUS_LinkOggettiCategorie_Collection coll = q.GetCollection();
			if (coll.Count > 0) return coll[0];
			return null;
		}
		#endregion

		#region "Insert - Update - Delete"
		/// <summary>
		/// Adds one parameter per column, fifteen in all, with DBNull for null fields. FiltroWhere
		/// is NVarChar, ProgressivoTipo, CodCategoria and wmt_Codice are Int, and the rest are
		/// VarChar. Commands whose SQL uses only some of these names still receive all of them.
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter param;

			if (_AziendaBusiness == null) param = new SqlParameter("@AziendaBusiness", System.DBNull.Value);
			else param = new SqlParameter("@AziendaBusiness", _AziendaBusiness);
			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);
			
			if (_CodOggetto == null) param = new SqlParameter("@CodOggetto", System.DBNull.Value);
			else param = new SqlParameter("@CodOggetto", _CodOggetto);
			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);
			
			if (_ProgressivoTipo == null) param = new SqlParameter("@ProgressivoTipo", System.DBNull.Value);
			else param = new SqlParameter("@ProgressivoTipo", _ProgressivoTipo);
			param.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(param);
			
			if (_CodCategoria == null) param = new SqlParameter("@CodCategoria", System.DBNull.Value);
			else param = new SqlParameter("@CodCategoria", _CodCategoria);
			param.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(param);
			
			if (_TipologiaOggetto == null) param = new SqlParameter("@TipologiaOggetto", System.DBNull.Value);
			else param = new SqlParameter("@TipologiaOggetto", _TipologiaOggetto);
			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);
			
			if (_ArchiviazioneAutomatica == null) param = new SqlParameter("@ArchiviazioneAutomatica", System.DBNull.Value);
			else param = new SqlParameter("@ArchiviazioneAutomatica", _ArchiviazioneAutomatica);
			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);
			
			if (_Serie == null) param = new SqlParameter("@Serie", System.DBNull.Value);
			else param = new SqlParameter("@Serie", _Serie);
			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);
			
			if (_FascicoloAutomatico == null) param = new SqlParameter("@FascicoloAutomatico", System.DBNull.Value);
			else param = new SqlParameter("@FascicoloAutomatico", _FascicoloAutomatico);
			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);
			
			if (_TabellaGestionale == null) param = new SqlParameter("@TabellaGestionale", System.DBNull.Value);
			else param = new SqlParameter("@TabellaGestionale", _TabellaGestionale);
			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);
			
			if (_ArchiviazioneConBarcode == null) param = new SqlParameter("@ArchiviazioneConBarcode", System.DBNull.Value);
			else param = new SqlParameter("@ArchiviazioneConBarcode", _ArchiviazioneConBarcode);
			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);
			
			if (_Registro == null) param = new SqlParameter("@Registro", System.DBNull.Value);
			else param = new SqlParameter("@Registro", _Registro);
			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);
			
			if (_FiltroWhere == null) param = new SqlParameter("@FiltroWhere", System.DBNull.Value);
			else param = new SqlParameter("@FiltroWhere", _FiltroWhere);
			param.SqlDbType = SqlDbType.NVarChar;
			cmd.Parameters.Add(param);
			
			if (_wmt_Codice == null) param = new SqlParameter("@wmt_Codice", System.DBNull.Value);
			else param = new SqlParameter("@wmt_Codice", _wmt_Codice);
			param.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(param);
			
			if (_FascicoliAutomaticiContabilizzazione == null) param = new SqlParameter("@FascicoliAutomaticiContabilizzazione", System.DBNull.Value);
			else param = new SqlParameter("@FascicoliAutomaticiContabilizzazione", _FascicoliAutomaticiContabilizzazione);
			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);
			
			if (_ArchiviazioneAutomaticaMassiva == null) param = new SqlParameter("@ArchiviazioneAutomaticaMassiva", System.DBNull.Value);
			else param = new SqlParameter("@ArchiviazioneAutomaticaMassiva", _ArchiviazioneAutomaticaMassiva);
			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);
			
		}

		/// <summary>
		/// Verifica runs before the parameters are built, so an over-long field throws before any
		/// SQL is sent.
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();

			AddParameters(cmd);

			cmd.CommandText = "INSERT INTO " + "BUS_LinkOggettiCategorie" +"(AziendaBusiness, CodOggetto, ProgressivoTipo, CodCategoria, TipologiaOggetto, ArchiviazioneAutomatica, Serie, FascicoloAutomatico, TabellaGestionale, ArchiviazioneConBarcode, Registro, FiltroWhere, wmt_Codice, FascicoliAutomaticiContabilizzazione, ArchiviazioneAutomaticaMassiva) " +
							"VALUES (@AziendaBusiness, @CodOggetto, @ProgressivoTipo, @CodCategoria, @TipologiaOggetto, @ArchiviazioneAutomatica, @Serie, @FascicoloAutomatico, @TabellaGestionale, @ArchiviazioneConBarcode, @Registro, @FiltroWhere, @wmt_Codice, @FascicoliAutomaticiContabilizzazione, @ArchiviazioneAutomaticaMassiva)";
			return cmd;
		}

		/// <summary>
		/// Builds and runs the insert at once, returning TnetSql.ExecuteNonQuery's result.
		/// </summary>
		public int Insert()
		{
			return TnetSql.ExecuteNonQuery(GetInsertCommand());
		}

		/// <summary>
		/// Updates only the non-key columns of the row matched by all seven key columns. Serie,
		/// Registro, ProgressivoTipo, CodCategoria and FiltroWhere therefore cannot change through
		/// it.
		/// </summary>
		public SqlCommand GetUpdateCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();

			AddParameters(cmd);

			cmd.CommandText = "UPDATE " + "BUS_LinkOggettiCategorie" + " SET TipologiaOggetto = @TipologiaOggetto,ArchiviazioneAutomatica = @ArchiviazioneAutomatica,FascicoloAutomatico = @FascicoloAutomatico,TabellaGestionale = @TabellaGestionale,ArchiviazioneConBarcode = @ArchiviazioneConBarcode,wmt_Codice = @wmt_Codice,FascicoliAutomaticiContabilizzazione = @FascicoliAutomaticiContabilizzazione,ArchiviazioneAutomaticaMassiva = @ArchiviazioneAutomaticaMassiva" +
							" WHERE AziendaBusiness = @AziendaBusiness AND CodOggetto = @CodOggetto AND ProgressivoTipo = @ProgressivoTipo AND CodCategoria = @CodCategoria AND Serie = @Serie AND Registro = @Registro AND FiltroWhere = @FiltroWhere";
			return cmd;
		}

		public int Update()
		{
			return TnetSql.ExecuteNonQuery(GetUpdateCommand());
		}

		/// <summary>
		/// Builds its own parameters for just the seven key columns instead of calling
		/// AddParameters, and does not call Verifica.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand cmd = new SqlCommand();

			SqlParameter param;
			
			if (_AziendaBusiness == null) param = new SqlParameter("@AziendaBusiness", System.DBNull.Value);
			else param = new SqlParameter("@AziendaBusiness", _AziendaBusiness);
			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);
			
			if (_CodOggetto == null) param = new SqlParameter("@CodOggetto", System.DBNull.Value);
			else param = new SqlParameter("@CodOggetto", _CodOggetto);
			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);
			
			if (_ProgressivoTipo == null) param = new SqlParameter("@ProgressivoTipo", System.DBNull.Value);
			else param = new SqlParameter("@ProgressivoTipo", _ProgressivoTipo);
			param.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(param);
			
			if (_CodCategoria == null) param = new SqlParameter("@CodCategoria", System.DBNull.Value);
			else param = new SqlParameter("@CodCategoria", _CodCategoria);
			param.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(param);
			
			if (_Serie == null) param = new SqlParameter("@Serie", System.DBNull.Value);
			else param = new SqlParameter("@Serie", _Serie);
			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);
			
			if (_Registro == null) param = new SqlParameter("@Registro", System.DBNull.Value);
			else param = new SqlParameter("@Registro", _Registro);
			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);
			
			if (_FiltroWhere == null) param = new SqlParameter("@FiltroWhere", System.DBNull.Value);
			else param = new SqlParameter("@FiltroWhere", _FiltroWhere);
			param.SqlDbType = SqlDbType.NVarChar;
			cmd.Parameters.Add(param);
			
			cmd.CommandText = "DELETE " + "BUS_LinkOggettiCategorie" + " WHERE AziendaBusiness = @AziendaBusiness AND CodOggetto = @CodOggetto AND ProgressivoTipo = @ProgressivoTipo AND CodCategoria = @CodCategoria AND Serie = @Serie AND Registro = @Registro AND FiltroWhere = @FiltroWhere";
			return cmd;
		}

		public int Delete()
		{
			return TnetSql.ExecuteNonQuery(GetDeleteCommand());
		}


		/// <summary>
		/// Inserts when IsNew is true and updates otherwise.
		/// </summary>
		public void Save()
		{
			if (IsNew) Insert();
			else Update();
		}

		/// <summary>
		/// Returns the command Save would run, without running it, so it can be queued with others.
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			if (IsNew) return GetInsertCommand();
			else return GetUpdateCommand();
		}

		/// <summary>
		/// Throws when a string field is longer than its column allows, while null and empty
		/// strings pass unchecked. Example: Serie "ABCD" has four characters against a limit of 3
		/// and throws, while "AB" passes. The limits are the same ones GetLength reports.
		/// </summary>
		private void Verifica()
		{
			
			if (!string.IsNullOrEmpty(_AziendaBusiness))
			{
				if (_AziendaBusiness.Length>100) throw new Exception("Campo AziendaBusiness: la lunghezza eccede i 100 caratteri consentiti");
			}
			
			if (!string.IsNullOrEmpty(_CodOggetto))
			{
				if (_CodOggetto.Length>16) throw new Exception("Campo CodOggetto: la lunghezza eccede i 16 caratteri consentiti");
			}
			
			if (!string.IsNullOrEmpty(_TipologiaOggetto))
			{
				if (_TipologiaOggetto.Length>10) throw new Exception("Campo TipologiaOggetto: la lunghezza eccede i 10 caratteri consentiti");
			}
			
			if (!string.IsNullOrEmpty(_ArchiviazioneAutomatica))
			{
				if (_ArchiviazioneAutomatica.Length>1) throw new Exception("Campo ArchiviazioneAutomatica: la lunghezza eccede i 1 caratteri consentiti");
			}
			
			if (!string.IsNullOrEmpty(_Serie))
			{
				if (_Serie.Length>3) throw new Exception("Campo Serie: la lunghezza eccede i 3 caratteri consentiti");
			}
			
			if (!string.IsNullOrEmpty(_FascicoloAutomatico))
			{
				if (_FascicoloAutomatico.Length>1) throw new Exception("Campo FascicoloAutomatico: la lunghezza eccede i 1 caratteri consentiti");
			}
			
			if (!string.IsNullOrEmpty(_TabellaGestionale))
			{
				if (_TabellaGestionale.Length>50) throw new Exception("Campo TabellaGestionale: la lunghezza eccede i 50 caratteri consentiti");
			}
			
			if (!string.IsNullOrEmpty(_ArchiviazioneConBarcode))
			{
				if (_ArchiviazioneConBarcode.Length>1) throw new Exception("Campo ArchiviazioneConBarcode: la lunghezza eccede i 1 caratteri consentiti");
			}
			
			if (!string.IsNullOrEmpty(_Registro))
			{
				if (_Registro.Length>10) throw new Exception("Campo Registro: la lunghezza eccede i 10 caratteri consentiti");
			}
			
			if (!string.IsNullOrEmpty(_FiltroWhere))
			{
				if (_FiltroWhere.Length>250) throw new Exception("Campo FiltroWhere: la lunghezza eccede i 250 caratteri consentiti");
			}
			
			if (!string.IsNullOrEmpty(_FascicoliAutomaticiContabilizzazione))
			{
				if (_FascicoliAutomaticiContabilizzazione.Length>1) throw new Exception("Campo FascicoliAutomaticiContabilizzazione: la lunghezza eccede i 1 caratteri consentiti");
			}
			
			if (!string.IsNullOrEmpty(_ArchiviazioneAutomaticaMassiva))
			{
				if (_ArchiviazioneAutomaticaMassiva.Length>1) throw new Exception("Campo ArchiviazioneAutomaticaMassiva: la lunghezza eccede i 1 caratteri consentiti");
			}
			
		}
		
		/// <summary>
		/// Returns the maximum length of a string column by name. It returns -1 for the int columns
		/// ProgressivoTipo, CodCategoria and wmt_Codice and for any unknown name. Matching is
		/// case-sensitive, so "serie" also gives -1.
		/// </summary>
		public static int GetLength(string campo)
		{
			switch (campo)
			{
				case Columns.AziendaBusiness :
					return 100;
				case Columns.CodOggetto :
					return 16;
				case Columns.TipologiaOggetto :
					return 10;
				case Columns.ArchiviazioneAutomatica :
					return 1;
				case Columns.Serie :
					return 3;
				case Columns.FascicoloAutomatico :
					return 1;
				case Columns.TabellaGestionale :
					return 50;
				case Columns.ArchiviazioneConBarcode :
					return 1;
				case Columns.Registro :
					return 10;
				case Columns.FiltroWhere :
					return 250;
				case Columns.FascicoliAutomaticiContabilizzazione :
					return 1;
				case Columns.ArchiviazioneAutomaticaMassiva :
					return 1;
				default :
					return -1;			
			}
		}

		#endregion
	}
}
