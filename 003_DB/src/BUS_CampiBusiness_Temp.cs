using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
	/// <summary>
	/// Classe per la validazione dei dati
	///</summary>
	public class BUS_CampiBusiness_Temp_Validation{
	}
	/// <summary>
	/// Entity for one row of BUS_CampiBusiness_Temp, keyed by the pair instid and NomeCampo.
	/// </summary>
	public class BUS_CampiBusiness_Temp : EntityGeneric
	{
		public struct Columns
		{
			public const string instid = "instid";
			public const string NomeCampo = "NomeCampo";
			public const string Descrizione = "Descrizione";
		} // fine struct

		#region "Dichiaro le variabili locali"
		#region "Chiave"
		private Int32? _instid;
		private string _NomeCampo;
		#endregion
		#region "FK"
		#endregion
		#region "Altri campi"
		private string _Descrizione;
		#endregion
		#endregion
		#region "Override di metodi statici"
		#endregion
		#region "Proprietà"

		public Int32? instid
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


		public string NomeCampo
		{
			get
			{
				return _NomeCampo;
			}
			set
			{
				_NomeCampo = value;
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
		#region "Proprietà non nullable"

		public Int32 NN_instid
		{
			get
			{
				try
				{
					return Convert.ToInt32(_instid);
				}
				catch
				{
					return 0; // DATO NULLO DAL DB
				}
			}
		}

		#endregion


		#region "Proprietà per il funzionamento classe interna"
		private bool _IsNew;
		public bool IsNew {get {return _IsNew;} set {_IsNew = value;}}
		#endregion
		#region "Costruttore"
		public BUS_CampiBusiness_Temp()
		{
			_IsNew = true; //ATTENZIONE! lasciare sempre a true
			// Descrizione starts as an empty string, so a new row saves "" rather than NULL unless
			// it is set to null explicitly.
			_Descrizione = "";
		}

		#endregion

		#region "Recupero di singole entità"
		private static BUS_CampiBusiness_Temp GetByReaderRow(SqlDataReader rd)
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			BUS_CampiBusiness_Temp o = new BUS_CampiBusiness_Temp();
			if (rd["instid"] != DBNull.Value) o.instid = Convert.ToInt32(rd["instid"]);
			if (rd["NomeCampo"] != DBNull.Value) o.NomeCampo = Convert.ToString(rd["NomeCampo"]);
			if (rd["Descrizione"] != DBNull.Value) o.Descrizione = Convert.ToString(rd["Descrizione"]);
			o.IsNew = false;
			return o;
		}
		#endregion
		#region "Filling della property Collection"
		public static BUS_CampiBusiness_Temp_Collection GetAllCollection()
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			return GetByDataReader(new SqlCommand ("SELECT * FROM BUS_CampiBusiness_Temp "));
		}

		public static BUS_CampiBusiness_Temp_Collection GetAllCollection_Ord(string ColsOrder)
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			return GetByDataReader(new SqlCommand ("SELECT * FROM BUS_CampiBusiness_Temp ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}
		#endregion
		#region "Filling della property Datatable senza usare DataReader"
		public static System.Data.DataTable GetAllDatatable()
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			return BranotorSql.ExecuteReader("SELECT * FROM BUS_CampiBusiness_Temp");
		}

		public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			return BranotorSql.ExecuteReader("SELECT * FROM BUS_CampiBusiness_Temp ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
		}
		#endregion
		#region "Override di rappresentazioni oggetti"
		public static BUS_CampiBusiness_Temp_Collection GetByDataReader(SqlCommand cmd)
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			DB.BUS_CampiBusiness_Temp_Collection coll = new DB.BUS_CampiBusiness_Temp_Collection();
			SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = cn;
			cn.Open();
			Boolean fr = true;
			try
			{
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
					//memorizza il totale di righe disponibili, nel caso la query
					// sia prelevata per la paginazione
					if (fr)
					{
						fr = false;
						try
						{
							// Read only from the first row; missing column is swallowed and the
							// total stays 0.
							coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
						}
						catch { }
					}

					coll.Add(GetByReaderRow(rd));
				}
			}
			catch (SqlException ex)
			{
				// All errors are rewrapped as plain Exception with the original as InnerException.
				throw new System.Exception(ex.Message, ex);
			}
			catch (System.Exception ex)
			{
				throw new System.Exception(ex.Message, ex);
			}
			finally
			{
				if (rd != null && !rd.IsClosed) rd.Close();
				cn.Close();
				cn.Dispose();
			}
			return coll;
		}
		#endregion
		#region "Metodi statici di valorizzazione diretta"
		public static BUS_CampiBusiness_Temp GetByPk(
			object par_instid
			, object par_NomeCampo
			)
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			DB.BUS_CampiBusiness_Temp_Query c = new DB.BUS_CampiBusiness_Temp_Query();
			c.AddWhereUguale("instid", par_instid);
			c.AddWhereUguale("NomeCampo", par_NomeCampo);
			BUS_CampiBusiness_Temp_Collection coll = c.GetCollection();
			// Both key parts are filtered; returns null when no row matches.
			if(coll.Count > 0) return coll[0]; else return null;
		}
		#endregion
		#region "Metodi SQL generati dalla classe e inaccessibili"
		private void AddParameters(SqlCommand cmd)
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			SqlParameter par;
			/// instid /////////////////////////////////////////////////////////
			if (!_instid.HasValue)
			{
				par = new SqlParameter("@instid", DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@instid", _instid);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);
			/// NomeCampo //////////////////////////////////////////////////////
			if (_NomeCampo == null)
			{
				par = new SqlParameter("@NomeCampo", DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@NomeCampo", _NomeCampo);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);
			/// Descrizione ////////////////////////////////////////////////////
			if (_Descrizione == null)
			{
				par = new SqlParameter("@Descrizione", DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@Descrizione", _Descrizione);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);
		}

		public SqlCommand GetInsertCommand()
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			///Metodo sempre chiamato prima di un insert o di un update
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			cmd.CommandText = "INSERT INTO BUS_CampiBusiness_Temp(instid, NomeCampo, Descrizione) VALUES (@instid, @NomeCampo, @Descrizione)";
			return cmd;
		}

		public int Insert()
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			return BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}

		public SqlCommand GetUpdateCommand()
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			///Metodo sempre chiamato prima di un insert o di un update
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// Only Descrizione changes; both key columns identify the row and cannot be altered
			// through Update.
			cmd.CommandText = "UPDATE BUS_CampiBusiness_Temp SET Descrizione = @Descrizione WHERE instid = @instid AND NomeCampo = @NomeCampo";
			return cmd;
		}

		public int Update()
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}

		public SqlCommand GetDeleteCommand()
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			SqlCommand cmd = new SqlCommand();
			SqlParameter par;
			/// instid ///////////////////////////////////////
			if (!_instid.HasValue)
			{
				par = new SqlParameter("@instid", DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@instid", _instid);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);
			/// NomeCampo ////////////////////////////////////
			if (_NomeCampo == null)
			{
				par = new SqlParameter("@NomeCampo", DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@NomeCampo", _NomeCampo);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);
			// Both key parts must match; a null key part binds as NULL and the equality then
			// matches nothing.
			cmd.CommandText = "DELETE BUS_CampiBusiness_Temp WHERE instid = @instid AND NomeCampo = @NomeCampo";
			return cmd;
		}

		public int Delete()
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}

		public void Save()
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			// Rows affected are ignored, so a missing row on update does not raise an error.
			if (IsNew) Insert(); else Update();
		}

		public SqlCommand GetSaveCommand()
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			if (IsNew) return GetInsertCommand(); else return GetUpdateCommand();
		}
		#endregion

		#region "Metodi per la validazione del dato"
		private void Verifica()
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			/// Controlli per i campi stringa
			if (!String.IsNullOrEmpty(_NomeCampo)) if (_NomeCampo.Length > 100) throw new Exception("Campo NomeCampo: la lunghezza eccede i 100 caratteri consentiti");
			// NomeCampo allows 100 characters and Descrizione 200; null or empty values skip the
			// check.
			if (!String.IsNullOrEmpty(_Descrizione)) if (_Descrizione.Length > 200) throw new Exception("Campo Descrizione: la lunghezza eccede i 200 caratteri consentiti");
		}

		/// <summary>
		/// Ammette solo nomi di colonna, separati da virgola, con ASC/DESC facoltativo
		/// </summary>
		private static string VerificaOrdinamento(string ColsOrder)
		{
			// A null or empty order, or any part that is not a column name with optional ASC or
			// DESC, throws ArgumentException.
			foreach (string parte in (ColsOrder ?? "").Split(','))
			{
				if (!Regex.IsMatch(parte.Trim(), @"^[\w\.\[\]]+(\s+(ASC|DESC))?$", RegexOptions.IgnoreCase))
					throw new ArgumentException("Ordinamento non valido: " + ColsOrder);
			}
			return ColsOrder;
		}
		#endregion
	}
}
