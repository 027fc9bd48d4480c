/*
 * Maps the composite-key table BUS_CollegamentiPredefinitiTabBase_Corpo to entity objects and a
 * list collection. Reads go through BUS_CollegamentiPredefinitiTabBase_Corpo_Query or a raw
 * SqlCommand into GetByDataReader, which fills the collection row by row with GetByReaderRow.
 * Writes build parametric INSERT, UPDATE and DELETE commands keyed on CodTabBase plus
 * CodCampoTabBase. Before an insert or update, Verifica checks the length of the two text columns.
 * The IsNew flag selects insert or update in Save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
	/// <summary>
	/// Classe di validazione per la tabella "BUS_CollegamentiPredefinitiTabBase_Corpo" (Collegamenti predefiniti )
	/// </summary>
	public class BUS_CollegamentiPredefinitiTabBase_Corpo_Validation
	{
		/// <summary>
		/// The validation class holds no members besides its empty constructor.
		/// </summary>
		public BUS_CollegamentiPredefinitiTabBase_Corpo_Validation()
		{
		}
	}

	/// <summary>
	/// Classe per la tabella "BUS_CollegamentiPredefinitiTabBase_Corpo" (Collegamenti predefiniti)
	/// </summary>
	public class BUS_CollegamentiPredefinitiTabBase_Corpo : EntityGeneric
	{
		#region Constructors
		/// <summary>
		/// The two key fields stay null, while both text fields start as "". A new instance is
		/// marked for insertion.
		/// </summary>
		public BUS_CollegamentiPredefinitiTabBase_Corpo()
		{
			isNew = true;
			_DescrCampoTabBase = "";
			_CampoTabellaGestionale = "";
		}
		#endregion

		#region Metodi di Classe
		/// <summary>
		/// A column holding DBNull leaves that property at its constructor value. Rows read from
		/// the database are marked as not new, so Save will update them.
		/// </summary>
		private static BUS_CollegamentiPredefinitiTabBase_Corpo GetByReaderRow(SqlDataReader rd)
		{
			BUS_CollegamentiPredefinitiTabBase_Corpo e = new BUS_CollegamentiPredefinitiTabBase_Corpo();
			if (rd["CodTabBase"] != DBNull.Value) e.CodTabBase = Convert.ToInt32(rd["CodTabBase"]);
			if (rd["CodCampoTabBase"] != DBNull.Value) e.CodCampoTabBase = Convert.ToInt32(rd["CodCampoTabBase"]);
			if (rd["DescrCampoTabBase"] != DBNull.Value) e.DescrCampoTabBase = Convert.ToString(rd["DescrCampoTabBase"]);
			if (rd["CampoTabellaGestionale"] != DBNull.Value) e.CampoTabellaGestionale = Convert.ToString(rd["CampoTabellaGestionale"]);
			e.isNew = false;
			return e;
		}

		/// <summary>
		/// Ritorna tutte le righe della tabella.
		/// </summary>
		///<remarks>
		/// Le righe vengono caricate in memoria. Usare con tabelle non di grosse dimensioni.
		///</remarks>
		public static BUS_CollegamentiPredefinitiTabBase_Corpo_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM BUS_CollegamentiPredefinitiTabBase_Corpo "));
		}
	
		/// <summary>
		/// Ritorna tutte le righe della tabella ordinamento passato.
		/// </summary>
		///<remarks>
		/// Le righe vengono caricate in memoria. Usare con tabelle non di grosse dimensioni.
		///</remarks>
		public static BUS_CollegamentiPredefinitiTabBase_Corpo_Collection GetAllCollection_Ord(string ColsOrder)
		{
			// The order text is concatenated into the SQL after VerificaOrdinamento has checked it
			// against the same allowed characters used for AS_Categorie. A null value passes that
			// check unchanged.
			return GetByDataReader(new SqlCommand("SELECT * FROM BUS_CollegamentiPredefinitiTabBase_Corpo ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}

		/// <summary>
		/// Ritorna tutte le righe della tabella
		/// </summary>
		/// <remarks>
		/// Le righe vengono caricate in memoria. Usare con tabelle non di grosse dimensioni.
		/// </remarks>
		public static System.Data.DataTable GetAllDatatable()
		{
			return BranotorSql.ExecuteReader("SELECT * FROM BUS_CollegamentiPredefinitiTabBase_Corpo");
		}
		/// <summary>
		/// Ritorna tutte le righe della tabella  con ordinamento passato.
		/// </summary>
		/// <remarks>
		/// Le righe vengono caricate in memoria. Usare con tabelle non di grosse dimensioni.
		/// </remarks>
		public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			return BranotorSql.ExecuteReader("SELECT * FROM BUS_CollegamentiPredefinitiTabBase_Corpo ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
		}

		private static string VerificaOrdinamento(string ColsOrder)
		{
			if (ColsOrder != null && !Regex.IsMatch(ColsOrder, @"^[\w\s,.\[\]]*$"))
				throw new ArgumentException("Ordinamento non valido");
			return ColsOrder;
		}
	
		/// <summary>
		/// Opens a dedicated connection from BranotorSql.ConnectionString and maps each row to one
		/// entity. On the first row it reads totaleRigheQuery when it is present. Errors are
		/// rethrown as Exception with the original as inner exception, and the finally block closes
		/// the reader and connection.
		/// </summary>
		public static BUS_CollegamentiPredefinitiTabBase_Corpo_Collection GetByDataReader(SqlCommand cmd)
		{
			BUS_CollegamentiPredefinitiTabBase_Corpo_Collection c = new BUS_CollegamentiPredefinitiTabBase_Corpo_Collection();
			SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = cn;
			cn.Open();
			bool primo = true;
			try
			{
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
					// Paged queries add a totaleRigheQuery column; for other queries the lookup
					// fails silently and the total stays 0.
					if (primo)
					{
						primo = false;
						try
						{
							c.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
						}
						catch { }
					}
					c.Add(GetByReaderRow(rd));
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
				cn.Close();
				cn.Dispose();
			}
			return c;
		}
		/// <summary>
		/// Both key parts are added as equality filters, so at most the first matching row is
		/// returned. Null is returned when there is no match.
		/// </summary>
		public static BUS_CollegamentiPredefinitiTabBase_Corpo GetByPk(object par_CodTabBase, object par_CodCampoTabBase)
		{
			// costruisco la query parametrica
			BUS_CollegamentiPredefinitiTabBase_Corpo_Query q = new BUS_CollegamentiPredefinitiTabBase_Corpo_Query();
			q.AddWhereUguale("CodTabBase", par_CodTabBase);
			q.AddWhereUguale("CodCampoTabBase", par_CodCampoTabBase);
			// eseguo la query e ritorno il dato letto
			BUS_CollegamentiPredefinitiTabBase_Corpo_Collection c = q.GetCollection();
			if (c.Count > 0)
				return c[0];
			else
				return null;
		}
		#endregion

		#region Campi

		#region Colonne
		/// <summary>
		/// Column-name constants, spelled as in the table, for use in query filters.
		/// </summary>
		public struct Columns
		{

			public const string CodTabBase = "CodTabBase";
			public const string CodCampoTabBase = "CodCampoTabBase";
			public const string DescrCampoTabBase = "DescrCampoTabBase";
			public const string CampoTabellaGestionale = "CampoTabellaGestionale";
		}
		#endregion

		#region _CodTabBase Valore di default DB: (0)
		private int? _CodTabBase;
		public int? CodTabBase { get { return _CodTabBase; } set { _CodTabBase = value; } 		}
		#endregion

		#region _CodCampoTabBase Valore di default DB: (0)
		private int? _CodCampoTabBase;
		public int? CodCampoTabBase { get { return _CodCampoTabBase; } set { _CodCampoTabBase = value; } 		}
		#endregion
	
		#region _DescrCampoTabBase Valore di default DB: ((''))
		private string _DescrCampoTabBase;
		public string DescrCampoTabBase { get { return _DescrCampoTabBase; } set { _DescrCampoTabBase = value; } 		}
		#endregion

		#region _CampoTabellaGestionale Valore di default DB: ((''))
		private string _CampoTabellaGestionale;
		public string CampoTabellaGestionale { get { return _CampoTabellaGestionale; } set { _CampoTabellaGestionale = value; } 		}
		#endregion

		#endregion

		#region Proprietà e Metodi Aggiunti

		/// <summary>
		/// Null becomes 0 through Convert.ToInt32, and the catch returns 0 too. NN_CodCampoTabBase
		/// below follows the same rule.
		/// </summary>
		public int NN_CodTabBase
		{
			get
			{
				try
				{
					return Convert.ToInt32(_CodTabBase);
				}
				catch
				{
					return 0;
				}
			}
		}

		public int NN_CodCampoTabBase
		{
			get
			{
				try
				{
					return Convert.ToInt32(_CodCampoTabBase);
				}
				catch
				{
					return 0;
				}
			}
		}

		
		private bool isNew;
		public bool IsNew { get { return isNew; } set { isNew = value; } }



		/// <summary>
		/// Null fields become DBNull parameters, with the two keys typed Int and the two text
		/// fields typed VarChar. Insert and update both use this method.
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{                    
			SqlParameter parCodTabBase;
			if (_CodTabBase == null) parCodTabBase = new SqlParameter("@CodTabBase", System.DBNull.Value);
			else parCodTabBase = new SqlParameter("@CodTabBase", _CodTabBase);
			parCodTabBase.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parCodTabBase);
	
			SqlParameter parCodCampoTabBase;
			if (_CodCampoTabBase == null) parCodCampoTabBase = new SqlParameter("@CodCampoTabBase", System.DBNull.Value);
			else parCodCampoTabBase = new SqlParameter("@CodCampoTabBase", _CodCampoTabBase);
			parCodCampoTabBase.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parCodCampoTabBase);
	
			SqlParameter parDescrCampoTabBase;
			if (_DescrCampoTabBase == null) parDescrCampoTabBase = new SqlParameter("@DescrCampoTabBase", System.DBNull.Value);
			else parDescrCampoTabBase = new SqlParameter("@DescrCampoTabBase", _DescrCampoTabBase);
			parDescrCampoTabBase.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parDescrCampoTabBase);
	
			SqlParameter parCampoTabellaGestionale;
			if (_CampoTabellaGestionale == null) parCampoTabellaGestionale = new SqlParameter("@CampoTabellaGestionale", System.DBNull.Value);
			else parCampoTabellaGestionale = new SqlParameter("@CampoTabellaGestionale", _CampoTabellaGestionale);
			parCampoTabellaGestionale.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parCampoTabellaGestionale);
	
		}

		public SqlCommand GetInsertCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			cmd.CommandText = "INSERT INTO BUS_CollegamentiPredefinitiTabBase_Corpo(CodTabBase, CodCampoTabBase, DescrCampoTabBase, CampoTabellaGestionale) VALUES (@CodTabBase, @CodCampoTabBase, @DescrCampoTabBase, @CampoTabellaGestionale)";
			return cmd;
		}

		public int Insert()
		{
			return BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}

		public SqlCommand GetUpdateCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// Both key columns appear only in the WHERE clause, so the composite key is never
			// changed by an update; only the description and the management-table field are
			// rewritten.
			cmd.CommandText = "UPDATE BUS_CollegamentiPredefinitiTabBase_Corpo SET DescrCampoTabBase = @DescrCampoTabBase,CampoTabellaGestionale = @CampoTabellaGestionale WHERE CodTabBase = @CodTabBase AND CodCampoTabBase = @CodCampoTabBase";
			return cmd;
		}

		public int Update()
		{
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}

		/// <summary>
		/// Builds only the two key parameters, with no Verifica call, and removes the row that
		/// matches both.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand cmd = new SqlCommand();
			SqlParameter parCodTabBase;
			if (_CodTabBase == null) parCodTabBase = new SqlParameter("@CodTabBase", System.DBNull.Value);
			else parCodTabBase = new SqlParameter("@CodTabBase", _CodTabBase);
			parCodTabBase.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parCodTabBase);
			SqlParameter parCodCampoTabBase;
			if (_CodCampoTabBase == null) parCodCampoTabBase = new SqlParameter("@CodCampoTabBase", System.DBNull.Value);
			else parCodCampoTabBase = new SqlParameter("@CodCampoTabBase", _CodCampoTabBase);
			parCodCampoTabBase.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parCodCampoTabBase);
			cmd.CommandText = "DELETE BUS_CollegamentiPredefinitiTabBase_Corpo WHERE CodTabBase = @CodTabBase AND CodCampoTabBase = @CodCampoTabBase";
			return cmd;
		}

		public int Delete()
		{
			return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}

		public void Save()
		{
			// After a successful insert, isNew is cleared, so a second Save on the same object
			// issues an UPDATE. If Insert throws, the flag stays true.
			if (IsNew) { Insert(); isNew = false; }
			else Update();
		}


		public SqlCommand GetSaveCommand()
		{
			if (IsNew) return GetInsertCommand();
			else return GetUpdateCommand();
		}


		private void Verifica()
		{
		// Null or empty text passes; more than 100 characters throws. For example, a 101-character
		// description is rejected before any SQL is built.
		if (!string.IsNullOrEmpty(_DescrCampoTabBase)) if (_DescrCampoTabBase.Length > 100 ) throw new Exception("Campo DescrCampoTabBase: la lunghezza eccede i 100 caratteri consentiti");
		if (!string.IsNullOrEmpty(_CampoTabellaGestionale)) if (_CampoTabellaGestionale.Length > 100 ) throw new Exception("Campo CampoTabellaGestionale: la lunghezza eccede i 100 caratteri consentiti");
		}
		#endregion
	}
	/// <summary>
	/// Collection della tabella/vista "BUS_CollegamentiPredefinitiTabBase_Corpo".
	/// </summary>
	[Serializable]
	public class BUS_CollegamentiPredefinitiTabBase_Corpo_Collection : List<BUS_CollegamentiPredefinitiTabBase_Corpo>
	{
		/// <summary>
		/// Stays 0 unless GetByDataReader finds a totaleRigheQuery value on the first row.
		/// </summary>
		private int _totaleRighePerPaginazione = 0;

		public BUS_CollegamentiPredefinitiTabBase_Corpo_Collection()
		{
		}

		/// <summary>
		/// In caso di collection ritornata da una proc di paginazione questo campo indica il numero di righe filtrate, utile per calcolare il numero di pagine
		/// </summary>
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
}
