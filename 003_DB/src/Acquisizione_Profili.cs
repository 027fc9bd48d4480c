/*
 * Maps rows of the Acquisizione_Profili table, keyed by Codice and Utente together, to objects and
 * back. Reads go either through GetByDataReader, which opens its own connection, runs a command
 * and builds one object per row with GetByReaderRow, or through BranotorSql for DataTable results.
 * Lookups build an Acquisizione_Profili_Query with equality filters and return its first match.
 * Writes build a parameterized SqlCommand from the current field values and hand it to
 * BranotorSql.ExecuteNonQuery; insert and update run Verifica first. IsNew picks between insert
 * and update in Save and GetSaveCommand.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB {
public class Acquisizione_Profili : EntityGeneric
{
	/// <summary>
	/// Nullable, so an unset key is sent as DBNull; together with Utente it forms the key used by
	/// GetByPk, update and delete.
	/// </summary>
	private System.Nullable<short> _Codice;
	private string _Utente;
	private string _Descrizione;

	private bool _IsNew;


	public System.Nullable<short> Codice
	{
		get { return _Codice; }
		set { _Codice = value; }
	}

	public string Utente
	{
		get { return _Utente; }
		set { _Utente = value; }
	}

	public string Descrizione
	{
		get { return _Descrizione; }
		set { _Descrizione = value; }
	}

	public short NN_Codice
	{
            // A null Codice becomes 0, and so does any conversion failure caught here, so callers
            // always get a plain short.
            get { try { return Convert.ToInt16(_Codice); } catch { return 0; } } 
	}

	public bool IsNew
	{
		get { return _IsNew; }
		set { _IsNew = value; }
	}


	/// <summary>
	/// New objects start as unsaved, so Save inserts them. Descrizione starts empty rather than
	/// null, so AddParameters sends an empty string instead of DBNull.
	/// </summary>
	public Acquisizione_Profili()
	{
		_IsNew = true;
		_Descrizione = "";
	}


	/// <summary>
	/// Builds an object from the reader's current row. Columns holding DBNull are skipped, so the
	/// constructor defaults stay: Codice and Utente remain null and Descrizione stays empty. The
	/// result is marked as not new, so Save on it updates.
	/// </summary>
	static Acquisizione_Profili GetByReaderRow(SqlDataReader rd)
	{

		Acquisizione_Profili c = new Acquisizione_Profili();
		if (rd["Codice"] != DBNull.Value) 
			c.Codice = Convert.ToInt16(rd["Codice"]);
		if (rd["Utente"] != DBNull.Value)
			c.Utente = Convert.ToString(rd["Utente"]);
		if (rd["Descrizione"] != DBNull.Value)
			c.Descrizione = Convert.ToString(rd["Descrizione"]);
		c.IsNew = false;

		return c;
	}


	

	public static Acquisizione_Profili_Collection GetAllCollection()
	{
		SqlCommand cmd = new SqlCommand("SELECT * FROM Acquisizione_Profili ");
		return GetByDataReader(cmd);
	}

	public static Acquisizione_Profili_Collection GetAllCollection_Ord(string ColsOrder)
	{
		// ColsOrder is pasted into the SQL text, so it passes through VerificaOrdinamento first; a
		// value such as "Utente DESC, Codice" is accepted.
		SqlCommand cmd = new SqlCommand("SELECT * FROM Acquisizione_Profili ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
		return GetByDataReader(cmd);		
	}

	public  static System.Data.DataTable GetAllDatatable()
	{
		System.Data.DataTable dt;
		dt=dt=BranotorSql.ExecuteReader("SELECT * FROM Acquisizione_Profili");
		return dt;
	}

	public  static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
	{
		System.Data.DataTable dt;
		dt=dt=BranotorSql.ExecuteReader("SELECT * FROM Acquisizione_Profili ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
		return dt;
	}

	/// <summary>
	/// Accepts only word characters, whitespace, commas, dots and square brackets, and throws
	/// ArgumentException on anything else, such as quotes, semicolons or parentheses. Null and
	/// empty strings pass unchanged.
	/// </summary>
	private static string VerificaOrdinamento(string ColsOrder)
	{
		if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]+$"))
			throw new ArgumentException("Ordinamento non valido", "ColsOrder");
		return ColsOrder;
	}


	/// <summary>
	/// Takes ownership of the command's connection. It attaches a new SqlConnection built from
	/// BranotorSql.ConnectionString, opens it, reads every row into the collection, and closes both
	/// reader and connection in the finally block. Any exception raised while reading is rethrown
	/// as a plain Exception with the same message and the original as InnerException.
	/// </summary>
	public static Acquisizione_Profili_Collection GetByDataReader(SqlCommand cmd)
	{
		Acquisizione_Profili_Collection c = new Acquisizione_Profili_Collection();
		SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
		SqlDataReader rd = null;
		cmd.Connection = conn;
		conn.Open();
		bool primaRigaDellaQuery = true;
		try
		{
			rd = cmd.ExecuteReader();
			while (rd.Read())
			{
				// Only the first row is checked for a totaleRigheQuery column. When that column is
				// missing or is not an int, the exception is swallowed and
				// TotaleRighePerPaginazione stays 0.
				if (primaRigaDellaQuery)
				{
					primaRigaDellaQuery = false;
					try { c.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"]; }
					catch { }
				}
				c.Add(GetByReaderRow(rd));
			}
		}
                catch (System.Data.SqlClient.SqlException ex)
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
		return c;
	}

	/// <summary>
	/// Filters on both key columns and returns the first match, or null when none is found.
	/// </summary>
	public static Acquisizione_Profili GetByPk(object par_Codice, object par_Utente)
	{
		Acquisizione_Profili_Query Q = new Acquisizione_Profili_Query();

			Q.AddWhereUguale("Codice", par_Codice);
			Q.AddWhereUguale("Utente", par_Utente);

		Acquisizione_Profili_Collection c = Q.GetCollection();
		
		if (c.Count > 0)
		   return c[0];
		else	
		   return null;
	}

	private void AddParameters(SqlCommand cmd)
	{
		SqlParameter prmCodice;
		if (_Codice == (int?)null)
		{
			prmCodice = new SqlParameter("@Codice", DBNull.Value);
		}
		else
		{
			prmCodice = new SqlParameter("@Codice", _Codice);
		}
		prmCodice.SqlDbType = SqlDbType.SmallInt;
		cmd.Parameters.Add(prmCodice);

		SqlParameter prmUtente;
		if (_Utente == null)
		{
			prmUtente = new SqlParameter("@Utente", DBNull.Value);
		}
		else
		{
			prmUtente = new SqlParameter("@Utente", _Utente);
		}
		prmUtente.SqlDbType = SqlDbType.VarChar;
		cmd.Parameters.Add(prmUtente);

		SqlParameter prmDescrizione;
		if (_Descrizione == null)
		{
			prmDescrizione = new SqlParameter("@Descrizione", DBNull.Value);
		}
		else
		{
			prmDescrizione = new SqlParameter("@Descrizione", _Descrizione);
		}
		prmDescrizione.SqlDbType = SqlDbType.VarChar;
		cmd.Parameters.Add(prmDescrizione);
	}

	/// <summary>
	/// Verifica runs before the command is built, so an over-long field throws here and nothing
	/// reaches the database.
	/// </summary>
	public SqlCommand GetInsertCommand()
	{
		Verifica();
		SqlCommand cmd = new SqlCommand();
		AddParameters(cmd);
		cmd.CommandText = "INSERT INTO Acquisizione_Profili(Codice, Utente, Descrizione) VALUES (@Codice, @Utente, @Descrizione)";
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
		// Only Descrizione is written. Codice and Utente select the row, so changing them on a
		// loaded object makes the update target another row or none.
		cmd.CommandText = "UPDATE Acquisizione_Profili SET Descrizione = @Descrizione WHERE Codice = @Codice AND Utente = @Utente";
		return cmd;
	}

	public int Update()
	{
		return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
	}

	/// <summary>
	/// Deletion needs only the two key parameters and skips Verifica.
	/// </summary>
	public SqlCommand GetDeleteCommand()
	{
		SqlCommand cmd = new SqlCommand();
		SqlParameter prmCodice;
		if (_Codice == (int?)null)
		{
			prmCodice = new SqlParameter("@Codice", DBNull.Value);
		}
		else
		{
			prmCodice = new SqlParameter("@Codice", _Codice);
		}
		prmCodice.SqlDbType = SqlDbType.SmallInt;
		cmd.Parameters.Add(prmCodice);

		SqlParameter prmUtente;
		if (_Utente == null)
		{
			prmUtente = new SqlParameter("@Utente", DBNull.Value);
		}
		else
		{
			prmUtente = new SqlParameter("@Utente", _Utente);
		}
		prmUtente.SqlDbType = SqlDbType.VarChar;
		cmd.Parameters.Add(prmUtente);

		cmd.CommandText = "DELETE Acquisizione_Profili WHERE Codice = @Codice AND Utente = @Utente";
		return cmd;
	}

	public int Delete()
	{
		return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
	}

	/// <summary>
	/// IsNew decides which statement runs and is not changed here, so the object still reports
	/// itself as new after an insert.
	/// </summary>
	public void Save()
	{
		if (IsNew)
			Insert();
		else
			Update();
	}

	public SqlCommand GetSaveCommand()
	{
		if (IsNew)
			return GetInsertCommand();
		else
			return GetUpdateCommand();
	}

	/// <summary>
	/// Limits Utente and Descrizione to 50 characters, throwing a plain Exception with an Italian
	/// message; null or empty values are not checked.
	/// </summary>
	private void Verifica()
	{
		if (!string.IsNullOrEmpty(_Utente))
			if (_Utente.Length> 50)
				throw new Exception("Campo Utente: la lunghezza eccede i 50 caratteri consentiti");
		if (!string.IsNullOrEmpty(_Descrizione))
			if (_Descrizione.Length> 50)
				throw new Exception("Campo Descrizione: la lunghezza eccede i 50 caratteri consentiti");
	}

	/// <summary>
	/// Column-name constants that match the names read in GetByReaderRow and used in the SQL texts.
	/// </summary>
	public struct Columns
	{
		public const string Codice = "Codice";
		public const string Utente = "Utente";
		public const string Descrizione = "Descrizione";
	}

	/// <summary>
	/// Same pattern as GetByPk, but filters on Descrizione and Utente; returns the first match or
	/// null.
	/// </summary>
	public static Acquisizione_Profili GetByDescrizioneLogin(object par_Descrizione, object par_Utente)
	{
		Acquisizione_Profili_Query Q = new Acquisizione_Profili_Query();

			Q.AddWhereUguale("Descrizione", par_Descrizione);
			Q.AddWhereUguale("Utente", par_Utente);

		Acquisizione_Profili_Collection c = Q.GetCollection();
		
		if (c.Count > 0)
		   return c[0];
		else	
		   return null;
	}
	/// <summary>
	/// Returns every row for the user, or null rather than an empty collection when there are none,
	/// so callers must test for null.
	/// </summary>
	public static Acquisizione_Profili_Collection GetBylogin(object par_Utente)
	{
		Acquisizione_Profili_Query Q = new Acquisizione_Profili_Query();

			Q.AddWhereUguale("Utente", par_Utente);

		Acquisizione_Profili_Collection c = Q.GetCollection();
		
		if (c.Count > 0)
		   return c;
		else	
		   return null;
	}

}
}
