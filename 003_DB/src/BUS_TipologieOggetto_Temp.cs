using System;

namespace DB
{
	public class BUS_TipologieOggetto_Temp_Validation
	{
		
	}
	/// <summary>
	/// CREATE TABLE BUS_TipologieOggetto_Temp(
	/// instid int NOT NULL,
	/// Codice varchar(10) NOT NULL,
	/// Descrizione varchar(300) NULL DEFAULT ''
	/// )
	/// </summary>
	public class BUS_TipologieOggetto_Temp : EntityGeneric
	{
		private Nullable<int> _instid;
		private string _Codice;
		private string _Descrizione;

		private bool _IsNew;

		#region Public Properties

		public Nullable<int> instid
		{
			get
			{
				return _instid;
			}
			set
			{
				_instid = value;
			}
		}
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
		#endregion

		#region Public Not nullable Properties

		public int NN_instid
		{
			get
			{
				try
				{
					return Convert.ToInt32(_instid);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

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
		public BUS_TipologieOggetto_Temp()
		{
			_IsNew = true;
			// Matches the column default of an empty string, so a new instance does not send NULL
			// for Descrizione.
			_Descrizione = "";

		}
		#region Static methods
		private static BUS_TipologieOggetto_Temp GetByReaderRow(System.Data.SqlClient.SqlDataReader rd)
		{
			BUS_TipologieOggetto_Temp x = new BUS_TipologieOggetto_Temp();
			#region Fill of the entity

			if (rd["instid"] != DBNull.Value)
			x.instid = Convert.ToInt32(rd["instid"]);

			if (rd["Codice"] != DBNull.Value)
			x.Codice = Convert.ToString(rd["Codice"]);

			if (rd["Descrizione"] != DBNull.Value)
			x.Descrizione = Convert.ToString(rd["Descrizione"]);

			#endregion
			x.IsNew = false;
			return x;
		}

		private static string VerificaOrdinamento(string ColsOrder)
		{
			if (!string.IsNullOrEmpty(ColsOrder) && !System.Text.RegularExpressions.Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]*$"))
				throw new ArgumentException("Ordinamento non valido");
			return ColsOrder;
		}

		public static BUS_TipologieOggetto_Temp_Collection GetAllCollection()
		{
			return GetByDataReader(new System.Data.SqlClient.SqlCommand
				("SELECT * FROM BUS_TipologieOggetto_Temp "));
		}

		public static BUS_TipologieOggetto_Temp_Collection GetAllCollection_Ord(string ColsOrder)
		{
			return GetByDataReader(
				new System.Data.SqlClient.SqlCommand(
					"SELECT * FROM BUS_TipologieOggetto_Temp ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}

		/// <summary>
		/// Ritorna tutte le istanze della classe BUS_TipologieOggetto_Temp in un oggetto DataTable.
		/// </summary>       
		public static System.Data.DataTable GetAllDatatable()
		{
			return BranotorSql.ExecuteReader("SELECT * FROM BUS_TipologieOggetto_Temp");
		}

		/// <summary>
		/// Ritorna tutte le istanze della classe BUS_TipologieOggetto_Temp in un oggetto DataTable.
		/// </summary>       
		public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			return BranotorSql.ExecuteReader("SELECT * FROM BUS_TipologieOggetto_Temp ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
		}

		public static BUS_TipologieOggetto_Temp_Collection GetByDataReader(System.Data.SqlClient.SqlCommand cmd)
		{
			BUS_TipologieOggetto_Temp_Collection coll = new BUS_TipologieOggetto_Temp_Collection();
			System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(BranotorSql.ConnectionString);
			System.Data.SqlClient.SqlDataReader rd = null;
			cmd.Connection = connection;

			// execute
			connection.Open();
			Boolean prendiTotaleRighePerPaginazione = true;
			try
			{
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
					if (prendiTotaleRighePerPaginazione)
					{
						prendiTotaleRighePerPaginazione = false;
						try
						{
							// prendo il totale delle righe mi serve per fare la paginazione
							coll.TotaleRighePerPaginazione = (Int32)rd["totaleRigheQuery"];
						}
						catch
						{ }
					}
					coll.Add(GetByReaderRow(rd));
				}

			}
			catch (System.Data.SqlClient.SqlException sqlEx)
			{

				throw new Exception(sqlEx.Message, sqlEx);
			}
			catch (Exception ex)
			{

				throw new Exception(ex.Message, ex);
			}
			finally
			{
				//close reader
				if (rd != null && !rd.IsClosed)
					rd.Close();

				//close connection
				connection.Close();
				connection.Dispose();
			}
			return coll;
		}
		#endregion
		#region Generated Public Methods

		/// <summary>
		/// The key is made of both instid and Codice; a match on only one of them is not enough.
		/// </summary>
		public static BUS_TipologieOggetto_Temp GetByPk(object par_instid, object par_Codice)
		{
			BUS_TipologieOggetto_Temp_Query q = new BUS_TipologieOggetto_Temp_Query();
			q.AddWhereUguale("instid", par_instid);
			q.AddWhereUguale("Codice", par_Codice);
			BUS_TipologieOggetto_Temp_Collection coll = q.GetCollection();
			if (coll.Count > 0)
				return coll[0];
			else
				return null;
		}
		private void AddParameters(System.Data.SqlClient.SqlCommand cmd)
		{
			System.Data.SqlClient.SqlParameter parameter;
			if (_instid == null)
			{
				parameter = new System.Data.SqlClient.SqlParameter("@instid", System.DBNull.Value);
			}
			else
			{
				parameter = new System.Data.SqlClient.SqlParameter("@instid", _instid);
			}
			parameter.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parameter);
			if(_Codice == null)
			{
				parameter = new System.Data.SqlClient.SqlParameter("@Codice", System.DBNull.Value);
			}
			else
			{
				parameter = new System.Data.SqlClient.SqlParameter("@Codice", _Codice);
			}
			parameter.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parameter);
			if(_Descrizione == null)
			{
				parameter = new System.Data.SqlClient.SqlParameter("@Descrizione", System.DBNull.Value);
			}
			else
			{
				parameter = new System.Data.SqlClient.SqlParameter("@Descrizione", _Descrizione);
			}
			parameter.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parameter);
		}
		/// <summary>
		/// Restituisce un command di inserimento
		/// </summary>
		public System.Data.SqlClient.SqlCommand GetInsertCommand()
		{
			Verifica();
			System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
			this.AddParameters(cmd);
			cmd.CommandText = @"INSERT INTO BUS_TipologieOggetto_Temp(instid, Codice, Descrizione
			) VALUES (@instid, @Codice, @Descrizione)";
			return cmd;
		}
		/// <summary>
		/// Inserimento su BUS_TipologieOggetto_Temp
		/// </summary>
		public int Insert()
		{
			return BranotorSql.ExecuteNonQuery(this.GetInsertCommand());
		}

		/// <summary>
		/// Restituisce un command di update
		/// </summary>
		public System.Data.SqlClient.SqlCommand GetUpdateCommand()
		{
			Verifica();
			System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
			this.AddParameters(cmd);
			// Only Descrizione can change, because both key columns are used in WHERE.
			cmd.CommandText = @"UPDATE BUS_TipologieOggetto_Temp SET Descrizione = @Descrizione WHERE instid = @instid AND Codice = @Codice";
			return cmd;
		}
		/// <summary>
		/// Aggiornamento di BUS_TipologieOggetto_Temp
		/// </summary>
		public int Update()
		{
			return BranotorSql.ExecuteNonQuery(this.GetUpdateCommand());
		}
		/// <summary>
		///  Cancellazione di una BUS_TipologieOggetto_Temp usando la Pk
		/// </summary>
		public System.Data.SqlClient.SqlCommand GetDeleteCommand()
		{
			System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
			System.Data.SqlClient.SqlParameter parameter;
			if (_instid == null)
			{
				parameter = new System.Data.SqlClient.SqlParameter("@instid", System.DBNull.Value);
			}
			else
			{
				parameter = new System.Data.SqlClient.SqlParameter("@instid", _instid);
			}
			parameter.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parameter);
			if(_Codice == null)
			{
				parameter = new System.Data.SqlClient.SqlParameter("@Codice", System.DBNull.Value);
			}
			else
			{
				parameter = new System.Data.SqlClient.SqlParameter("@Codice", _Codice);
			}
			parameter.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parameter);
			cmd.CommandText = "DELETE BUS_TipologieOggetto_Temp WHERE instid = @instid AND Codice = @Codice";
			return cmd;
		}
		/// <summary>
		///  Cancellazione di una BUS_TipologieOggetto_Temp usando la Pk
		/// </summary>
		public int Delete()
		{
			return BranotorSql.ExecuteNonQuery(this.GetDeleteCommand());
		}
		/// <summary>
		///  Save di una BUS_TipologieOggetto_Temp, se la entity è nuova fa una insert, se non è nuova effettua un update
		/// </summary>
		public void Save()
		{
			if (IsNew)
				Insert();
			else
				Update();
		}
		/// <summary>
		///  GetSaveCommand di una BUS_TipologieOggetto_Temp, se la entity è nuova usa il command di insert, se non è nuova usa il command di update
		/// </summary>
		public System.Data.SqlClient.SqlCommand GetSaveCommand()
		{
			if (IsNew)
				return GetInsertCommand();
			else
				return GetUpdateCommand();
		}
		#endregion
 		/// <summary>
 		/// The limits of 10 and 300 come from the varchar sizes of the table; an 11-character
 		/// Codice throws before any command is built.
 		/// </summary>
 		private void Verifica()
		{
			
			if(!string.IsNullOrEmpty(_Codice))
			if(_Codice.Length > 10)
			throw new Exception("Campo Codice: la lunghezza eccede i 10 caratteri consentiti");

			if(!string.IsNullOrEmpty(_Descrizione))
			if(_Descrizione.Length > 300)
			throw new Exception("Campo Descrizione: la lunghezza eccede i 300 caratteri consentiti");

		}

		public struct Columns
		{
			public const string instid = "instid";
			public const string Codice = "Codice";
			public const string Descrizione = "Descrizione";
		}
	}
	/// <summary>
	/// Colleziona una lista tipizzata di DB.BUS_TipologieOggetto_Temp
	/// </summary>
	[Serializable]
	public class BUS_TipologieOggetto_Temp_Collection : System.Collections.Generic.List<BUS_TipologieOggetto_Temp>
	{
		public BUS_TipologieOggetto_Temp_Collection()
		{
		}
		/// <summary>
		/// Stays 0 unless the query returns a totaleRigheQuery column.
		/// </summary>
		int _totaleRighePerPaginazione = 0;
		/// <summary>
		/// Questo campo è utile per le query paginate, contiene il numero di righe di tutta la query anche se io carico solo una pagina
		/// </summary>
		public int TotaleRighePerPaginazione
		{
			get { return _totaleRighePerPaginazione;}
			set { _totaleRighePerPaginazione = value;}
		}
	}
	/// <summary>
	/// Classe che gestisce le query sulla tabella BUS_TipologieOggetto_Temp
	/// </summary>
	public class BUS_TipologieOggetto_Temp_Query : EntityQuery 
	{
		public BUS_TipologieOggetto_Temp_Query()
			: base()
		{
			// Wrapping the table in a derived table with the same alias lets the base query append
			// WHERE and ORDER BY clauses against the table's own name.
			this.select = @"SELECT * FROM 
							(SELECT * FROM BUS_TipologieOggetto_Temp) AS BUS_TipologieOggetto_Temp";
			this.selectTop1 = @"SELECT * FROM 
							(SELECT Top 1 * FROM BUS_TipologieOggetto_Temp) AS BUS_TipologieOggetto_Temp";
			// The SQL types here must match the table columns, because query parameters take their
			// types from this list.
			EntityQuery_ColumnSqlDbType collSqlDbType = new EntityQuery_ColumnSqlDbType();
			collSqlDbType.Add("instid" , System.Data.SqlDbType.Int);
			collSqlDbType.Add("Codice" , System.Data.SqlDbType.VarChar);
			collSqlDbType.Add("Descrizione" , System.Data.SqlDbType.VarChar);
			this.ColumnCollectionSqldbtype = collSqlDbType;
		}
		/// <summary>
		/// Restituisce la Collection basata su un datareader
		/// </summary>
		public BUS_TipologieOggetto_Temp_Collection GetCollection()
		{
			return BUS_TipologieOggetto_Temp.GetByDataReader(this.GetSqlCommand());
		}
		
		/// <summary>
		/// Restituisce la Collection basata su un datareader con paginazione 
		/// </summary>
		public BUS_TipologieOggetto_Temp_Collection GetCollectionPaged(Nullable<int> numPagina, int dimPagina, string ordineGriglia)
		{
			return BUS_TipologieOggetto_Temp.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
		
		
		
	}
}
