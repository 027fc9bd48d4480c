/*
 * Maps rows of the TestataProspettiva table, keyed by the int Codice, to objects and back, and
 * works out which category codes a company or a user may read or write. Row access follows the
 * same pattern as the other entity classes: GetByDataReader owns a connection and builds objects
 * with GetByReaderRow, lookups go through TestataProspettiva_Query, and insert, update and delete
 * build parameterized commands that BranotorSql runs. GetProgressivo reads the 'C' counter from
 * Progressivi. GetCategorieTestataInLista loads the requested codes and can keep only those
 * returned by GetCategorieAssociateAUtente, which joins group and company rights and, in read
 * mode, adds categories from UtenteVisibilita.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DB {
public class TestataProspettiva : EntityGeneric
{
	/// <summary>
	/// Primary key, and the only column in the WHERE clauses of update and delete.
	/// </summary>
	private System.Nullable<int> _Codice;
	private string _Descrizione;
	private System.Nullable<int> _CartellaCorrente;
	private System.Nullable<int> _ProgressivoFile;
	/// <summary>
	/// Single-character text: Verifica and GetLength cap it at 1 character, and new objects start
	/// with "N".
	/// </summary>
	private string _Versioning;

	private bool _IsNew;


	public System.Nullable<int> Codice
	{
		get { return _Codice; }
		set { _Codice = value; }
	}

	public string Descrizione
	{
		get { return _Descrizione; }
		set { _Descrizione = value; }
	}

	public System.Nullable<int> CartellaCorrente
	{
		get { return _CartellaCorrente; }
		set { _CartellaCorrente = value; }
	}

	public System.Nullable<int> ProgressivoFile
	{
		get { return _ProgressivoFile; }
		set { _ProgressivoFile = value; }
	}

	public string Versioning
	{
		get { return _Versioning; }
		set { _Versioning = value; }
	}

	/// <summary>
	/// A null Codice, or any conversion failure caught here, gives 0. NN_CartellaCorrente and
	/// NN_ProgressivoFile below behave the same way.
	/// </summary>
	public int NN_Codice
	{
            get { try { return Convert.ToInt32(_Codice); } catch { return 0; } } 
	}

	public int NN_CartellaCorrente
	{
            get { try { return Convert.ToInt32(_CartellaCorrente); } catch { return 0; } } 
	}

	public int NN_ProgressivoFile
	{
            get { try { return Convert.ToInt32(_ProgressivoFile); } catch { return 0; } } 
	}

	public bool IsNew
	{
		get { return _IsNew; }
		set { _IsNew = value; }
	}


	/// <summary>
	/// Defaults are: unsaved, empty Descrizione, CartellaCorrente 1, ProgressivoFile 0 and
	/// Versioning "N". Codice stays null, so an insert sends DBNull for it unless it is set first.
	/// </summary>
	public TestataProspettiva()
	{
		_IsNew = true;
		_Descrizione = "";
		_CartellaCorrente = 1;
		_ProgressivoFile = 0;
		_Versioning = "N";
	}


	/// <summary>
	/// Starts from a default-constructed object and overwrites only the columns that are not
	/// DBNull. A NULL CartellaCorrente in the database therefore reads back as 1, and a NULL
	/// Versioning as "N". The object is marked as not new, so Save updates it.
	/// </summary>
	static TestataProspettiva GetByReaderRow(SqlDataReader rd)
	{

		TestataProspettiva c = new TestataProspettiva();
		if (rd["Codice"] != DBNull.Value) 
			c.Codice = Convert.ToInt32(rd["Codice"]);
		if (rd["Descrizione"] != DBNull.Value)
			c.Descrizione = Convert.ToString(rd["Descrizione"]);
		if (rd["CartellaCorrente"] != DBNull.Value) 
			c.CartellaCorrente = Convert.ToInt32(rd["CartellaCorrente"]);
		if (rd["ProgressivoFile"] != DBNull.Value) 
			c.ProgressivoFile = Convert.ToInt32(rd["ProgressivoFile"]);
		if (rd["Versioning"] != DBNull.Value)
			c.Versioning = Convert.ToString(rd["Versioning"]);
		c.IsNew = false;

		return c;
	}


	

	public static TestataProspettiva_Collection GetAllCollection()
	{
		SqlCommand cmd = new SqlCommand("SELECT * FROM TestataProspettiva ");
		return GetByDataReader(cmd);
	}

	/// <summary>
	/// ColsOrder is concatenated into the SQL only after the VerificaOrdinamento character check.
	/// </summary>
	public static TestataProspettiva_Collection GetAllCollection_Ord(string ColsOrder)
	{
		SqlCommand cmd = new SqlCommand("SELECT * FROM TestataProspettiva ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
		return GetByDataReader(cmd);		
	}

	public  static System.Data.DataTable GetAllDatatable()
	{
		System.Data.DataTable dt;
		dt=dt=BranotorSql.ExecuteReader("SELECT * FROM TestataProspettiva");
		return dt;
	}

	public  static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
	{
		System.Data.DataTable dt;
		dt=dt=BranotorSql.ExecuteReader("SELECT * FROM TestataProspettiva ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
		return dt;
	}

	/// <summary>
	/// Allows only word characters, whitespace, commas, dots and brackets, and throws
	/// ArgumentException otherwise; null or empty input passes unchanged.
	/// </summary>
	private static string VerificaOrdinamento(string ColsOrder)
	{
		if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]+$"))
			throw new ArgumentException("Ordinamento non valido", "ColsOrder");
		return ColsOrder;
	}


	/// <summary>
	/// Attaches and owns a new connection, maps every row, and closes reader and connection in the
	/// finally block. Errors are rethrown as Exception with the original as InnerException.
	/// </summary>
	public static TestataProspettiva_Collection GetByDataReader(SqlCommand cmd)
	{
		TestataProspettiva_Collection c = new TestataProspettiva_Collection();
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
				// Only the first row is probed for totaleRigheQuery. If that column is absent or
				// is not an int, the exception is ignored and the total stays 0.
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
	/// Returns the first row with the given Codice, or null.
	/// </summary>
	public static TestataProspettiva GetByPk(object par_Codice)
	{
		TestataProspettiva_Query Q = new TestataProspettiva_Query();

			Q.AddWhereUguale("Codice", par_Codice);

		TestataProspettiva_Collection c = Q.GetCollection();
		
		if (c.Count > 0)
		   return c[0];
		else	
		   return null;
	}

	/// <summary>
	/// Adds all five parameters with explicit types, sending DBNull for null fields. Insert and
	/// update share this method, and their command texts rely on these parameter names.
	/// </summary>
	private void AddParameters(SqlCommand cmd)
	{
		SqlParameter prmCodice;
		if (_Codice == null)
		{
			prmCodice = new SqlParameter("@Codice", DBNull.Value);
		}
		else
		{
			prmCodice = new SqlParameter("@Codice", _Codice);
		}
		prmCodice.SqlDbType = SqlDbType.Int;
		cmd.Parameters.Add(prmCodice);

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

		SqlParameter prmCartellaCorrente;
		if (_CartellaCorrente == null)
		{
			prmCartellaCorrente = new SqlParameter("@CartellaCorrente", DBNull.Value);
		}
		else
		{
			prmCartellaCorrente = new SqlParameter("@CartellaCorrente", _CartellaCorrente);
		}
		prmCartellaCorrente.SqlDbType = SqlDbType.Int;
		cmd.Parameters.Add(prmCartellaCorrente);

		SqlParameter prmProgressivoFile;
		if (_ProgressivoFile == null)
		{
			prmProgressivoFile = new SqlParameter("@ProgressivoFile", DBNull.Value);
		}
		else
		{
			prmProgressivoFile = new SqlParameter("@ProgressivoFile", _ProgressivoFile);
		}
		prmProgressivoFile.SqlDbType = SqlDbType.Int;
		cmd.Parameters.Add(prmProgressivoFile);

		SqlParameter prmVersioning;
		if (_Versioning == null)
		{
			prmVersioning = new SqlParameter("@Versioning", DBNull.Value);
		}
		else
		{
			prmVersioning = new SqlParameter("@Versioning", _Versioning);
		}
		prmVersioning.SqlDbType = SqlDbType.VarChar;
		cmd.Parameters.Add(prmVersioning);
	}

	/// <summary>
	/// Verifica throws before any command exists when Descrizione or Versioning is too long.
	/// </summary>
	public SqlCommand GetInsertCommand()
	{
		Verifica();
		SqlCommand cmd = new SqlCommand();
		AddParameters(cmd);
		cmd.CommandText = "INSERT INTO TestataProspettiva(Codice, Descrizione, CartellaCorrente, ProgressivoFile, Versioning) VALUES (@Codice, @Descrizione, @CartellaCorrente, @ProgressivoFile, @Versioning)";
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
		// Every non-key column is overwritten, and a field set to null is written as DBNull.
		cmd.CommandText = "UPDATE TestataProspettiva SET Descrizione = @Descrizione,CartellaCorrente = @CartellaCorrente,ProgressivoFile = @ProgressivoFile,Versioning = @Versioning WHERE Codice = @Codice";
		return cmd;
	}

	public int Update()
	{
		return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
	}

	public SqlCommand GetDeleteCommand()
	{
		SqlCommand cmd = new SqlCommand();
		SqlParameter prmCodice;
		if (_Codice == null)
		{
			prmCodice = new SqlParameter("@Codice", DBNull.Value);
		}
		else
		{
			prmCodice = new SqlParameter("@Codice", _Codice);
		}
		prmCodice.SqlDbType = SqlDbType.Int;
		cmd.Parameters.Add(prmCodice);

		cmd.CommandText = "DELETE TestataProspettiva WHERE Codice = @Codice";
		return cmd;
	}

	public int Delete()
	{
		return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
	}

	/// <summary>
	/// IsNew picks insert or update and is left unchanged afterward.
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
	/// Descrizione may have at most 255 characters and Versioning at most 1; null or empty values
	/// skip the check. These limits must stay in step with GetLength.
	/// </summary>
	private void Verifica()
	{
		if (!string.IsNullOrEmpty(_Descrizione))
			if (_Descrizione.Length> 255)
				throw new Exception("Campo Descrizione: la lunghezza eccede i 255 caratteri consentiti");
		if (!string.IsNullOrEmpty(_Versioning))
			if (_Versioning.Length> 1)
				throw new Exception("Campo Versioning: la lunghezza eccede i 1 caratteri consentiti");
	}
	/// <summary>
	/// Reports the length limit that Verifica enforces for a column name, compared
	/// case-sensitively: 255 for Descrizione, 1 for Versioning, and -1 for any other name,
	/// including the numeric columns.
	/// </summary>
	public static int GetLength(string campo)
	{
            if (campo == "Descrizione")
            {
                return 255;
            }
            else
                if (campo == "Versioning")
            {
                return 1;
            }
            return -1;
	}

	public struct Columns
	{
		public const string Codice = "Codice";
		public const string Descrizione = "Descrizione";
		public const string CartellaCorrente = "CartellaCorrente";
		public const string ProgressivoFile = "ProgressivoFile";
		public const string Versioning = "Versioning";
	}

	/// <summary>
	/// Returns the next value of the 'C' counter in Progressivi without storing it; for example, a
	/// stored Progressivo of 7 gives 8. When no 'C' row exists, or the read returns null, it
	/// inserts one with Progressivo 0 and returns 1. If several rows match, only the first is used.
	/// </summary>
	public static int GetProgressivo()
	{
		string sql = "SELECT * FROM   Progressivi WHERE     (Tipologia = 'C')";
		bool daInserire = false;
		int progressivo = 0;

		System.Data.DataTable dt = BranotorSql.ExecuteReader(sql);;
		if (dt == null)
		{
			daInserire = true;
		}
		else
			if (dt.Rows.Count == 0)
			daInserire = true;
		else
		{
			// The value goes through text before conversion, so any numeric column type works; a
			// non-numeric or NULL value makes Convert.ToInt32 throw FormatException.
			progressivo = Convert.ToInt32(dt.Rows[0]["Progressivo"].ToString());
		}
		if (daInserire)
		{
			sql = "INSERT INTO Progressivi (Tipologia, Codice, Progressivo) Values ('C', 0, 0)";
			BranotorSql.ExecuteNonQuery(sql);
		}

		return progressivo + 1;

	}
	/// <summary>
	/// Returns the first row whose Descrizione equals the argument, or null.
	/// </summary>
	public static TestataProspettiva GetByDescrizione(object par_Descrizione)
	{
		TestataProspettiva_Query Q = new TestataProspettiva_Query();

			Q.AddWhereUguale("Descrizione", par_Descrizione);

		TestataProspettiva_Collection c = Q.GetCollection();
		
		if (c.Count > 0)
		   return c[0];
		else	
		   return null;
	}
	/// <summary>
	/// Returns null when codCategorie is null. Otherwise it loads the rows whose Codice is in the
	/// list. If bvisibiliUtente is true, it keeps only the codes that GetCategorieAssociateAUtente
	/// returns for this user and company in read mode with no category filter, so codes coming from
	/// UtenteVisibilita count too.
	/// </summary>
	public static TestataProspettiva_Collection GetCategorieTestataInLista(string[] codCategorie, bool bvisibiliUtente, object par_Utente, object par_Ditta)
	{
		TestataProspettiva_Query Q = new TestataProspettiva_Query();
                if (codCategorie != null)
                    Q.AddWhereIn("Codice", codCategorie);
                else
                    return null;
                //fa la query
                TestataProspettiva_Collection c = Q.GetCollection();
                if (!bvisibiliUtente)
                    return c;
                else//controllo le categorie visibili dall'utente. Le retituisco solo se visibili all'utente
                {
                    List<int> catVisibiliUtente = GetCategorieAssociateAUtente(par_Utente, par_Ditta, null, false);
                    List<TestataProspettiva> lFinale = c.FindAll(x => catVisibiliUtente.Contains(x.Codice.Value));
                    // FindAll returns a plain List, so the matching rows are copied into a fresh
                    // collection, whose TotaleRighePerPaginazione is 0.
                    c = new TestataProspettiva_Collection();
                    foreach (TestataProspettiva testata in lFinale)
                        c.Add(testata);
                    return c;
                }
	}
        /// <summary>
        /// Restituisce un elenco di categorie associate a Ditta. Non tiene conto del ruolo
        /// </summary>
        /// <param name="par_Ditta">Ditta da cercare</param>
        /// <param name="bScrittura">Se true, restituisce le categorie su cui ha i diritti di scrittura, altrimenti restituisce quelle 
        /// in lettura</param>
        /// <returns></returns>
        public static List<int>  GetCategorieAssociateADitta(object par_Ditta, bool bScrittura)
        {
            string sqlDitta;
            SqlCommand cmd = new SqlCommand();
            // Stays empty when the read returns null, so callers always get a list back.
            List<int> elencoCategorie = new List<int>();
            //trova racc da ditta
            sqlDitta = "  select DISTINCT Codice as codiceCategoria  from DirittiDitta  WHERE      (DirittiDitta.Ditta = @Ditta)    and  DirittiDitta.Tipo ='C'   AND  (DirittiDitta.Lettura = 'S' or DirittiDitta.Scrittura='S')";
            // The base query accepts read or write rights on type 'C'; with bScrittura, the write
            // flag becomes required as well.
            if (bScrittura)
            {
                sqlDitta = sqlDitta + "  AND (DirittiDitta.Scrittura = 'S') ";
            }
            cmd.CommandText = sqlDitta;
            SqlParameter prmCodice = new SqlParameter("@Ditta", par_Ditta);
            prmCodice.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(prmCodice);
            System.Data.DataTable dt = BranotorSql.ExecuteReader(cmd);
            if (dt != null)
            {
                elencoCategorie = dt.AsEnumerable().Select(row => Convert.ToInt32(row["codiceCategoria"])).ToList();
            }
            return elencoCategorie;
        }


	/// <summary>
	/// Restituisce l'elenco di categorie su cui l'utente ha diritti. 
	/// </summary>
	/// <param name="par_Utente"></param>
	/// <returns></returns>
        public static List<int> GetCategorieAssociateAUtente(object par_Utente, object par_Ditta, object par_CodCategoria, bool bScrittura)
	{
            string sqlUtente;
            SqlCommand cmd = new SqlCommand();
            // Starts empty, so a null or empty result still returns a list.
            List<int> elencoCategorie = new List<int>();
            //trova racc da utente
            sqlUtente = " SELECT DISTINCT DirittiGruppi.Codice as codiceCategoria  FROM         Gruppi_AssociazioneUtenti  INNER JOIN  DirittiGruppi   ON Gruppi_AssociazioneUtenti.CodGruppo = DirittiGruppi.CodGruppo  INNER JOIN DirittiDitta  ON DirittiGruppi.Tipo = DirittiDitta.Tipo AND DirittiGruppi.Codice = DirittiDitta.Codice  INNER JOIN  DirittiGruppiDitta  ON Gruppi_AssociazioneUtenti.CodGruppo = DirittiGruppiDitta.CodGruppo AND DirittiDitta.Ditta = DirittiGruppiDitta.CodiceDitta  WHERE     (Gruppi_AssociazioneUtenti.Utente = @Utente)   AND (DirittiDitta.Ditta = @Ditta)  AND (DirittiGruppi.Tipo = 'C')   AND (DirittiDitta.Lettura = 'S' or DirittiDitta.Scrittura='S')  AND (DirittiGruppi.Lettura = 'S' or DirittiGruppi.Scrittura = 'S') AND (DirittiGruppiDitta.Lettura = 'S' or DirittiGruppiDitta.Scrittura = 'S')";
            // The base query needs read or write at three levels: the group's right on the
            // category, the company's right on the category, and the group's right on the company.
            // With bScrittura, write is required at all three levels.
            if (bScrittura)
            {
                sqlUtente = sqlUtente + " AND (DirittiGruppi.Scrittura = 'S') AND (DirittiDitta.Scrittura = 'S') and (DirittiGruppiDitta.Scrittura = 'S') ";
            }
            // A category code narrows the result to that single code and also turns off the
            // visibility merge below.
            if (par_CodCategoria != null)
            {
                sqlUtente += " And DirittiGruppi.Codice =@CodCategoria";
                SqlParameter prm1 = new SqlParameter("@CodCategoria", par_CodCategoria);
                prm1.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(prm1);

            }
            cmd.CommandText = sqlUtente;
            SqlParameter prmUtente = new SqlParameter("@Utente", par_Utente);
            prmUtente.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(prmUtente);
            SqlParameter prmDitta = new SqlParameter("@Ditta", par_Ditta);
            prmDitta.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(prmDitta);

            System.Data.DataTable dt = BranotorSql.ExecuteReader(cmd);
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                    elencoCategorie = dt.AsEnumerable().Select(row => Convert.ToInt32(row["codiceCategoria"])).ToList();
            }
            //prima di restituire, verifico se deve aggiungere anche per la visibilità, se è in modalità lettura
            if (!bScrittura && par_CodCategoria == null)
            {
                // Runs only in read mode with no category filter. Categories from
                // UtenteVisibilita, looked up by user alone, are appended when missing. The first
                // column is parsed with TryParse, so an unparsable value adds 0.
                System.Data.DataTable visRow = UtenteVisibilita.GetCategoriaByUtenteDitta(par_Utente);
                if (visRow != null)
                {
                    if (visRow.Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow row2 in visRow.Rows)
                        {
                            int num = 0;
                            int.TryParse(row2[0].ToString(), out num);
                            if (!elencoCategorie.Contains(num))
                                elencoCategorie.Add(num);
                        }
                    }
                }
            }
            return elencoCategorie;
        }
}
}
