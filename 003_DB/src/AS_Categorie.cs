/*
 * Maps rows of the AS_Categorie table to AS_Categorie objects and writes them back as INSERT,
 * UPDATE or DELETE commands. The static finders build a parametric query through
 * AS_Categorie_Query, or a hand-written SqlCommand, and all end in GetByDataReader.
 * GetByDataReader turns each reader row into an entity through GetByReaderRow. Instances carry an
 * IsNew flag, which Save and GetSaveCommand use to choose between insert and update. AddParameters
 * and Verifica are shared by the insert and update paths.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;

namespace DB
{
	/// <summary>
	/// Classe per la tabella "AS_Categorie" (Categorie documenti di Archivio)
	/// </summary>
	public class AS_Categorie : EntityGeneric
	{
		#region Constructors
		/// <summary>
		/// A new instance starts with CodTipoDocumento 0 and CodClasseRaggruppamento "", while
		/// CodCategoria stays null. A null key is sent as DBNull by AddParameters.
		/// </summary>
		public AS_Categorie()
		{
			isNew = true;
			_CodTipoDocumento = 0;
			_CodClasseRaggruppamento = "";
		}
		#endregion

		#region Metodi di Classe
		/// <summary>
		/// Filters on CodCategoria equality and returns the first row, or null when nothing
		/// matches. It builds the same query as GetByPk.
		/// </summary>
		public static AS_Categorie GetByCodCategoria(object par_CodCategoria)
		{
			// costruisco la query parametrica
			AS_Categorie_Query q = new AS_Categorie_Query();
			q.AddWhereUguale("CodCategoria", par_CodCategoria);
			// eseguo la query e ritorno il dato letto
			AS_Categorie_Collection c = q.GetCollection();
			if (c.Count > 0)
				return c[0];
			else
				return null;
		}

		/// <summary>
		/// Returns null rather than an empty collection when no category has the given grouping
		/// class, so callers must check for null before iterating.
		/// </summary>
		public static AS_Categorie_Collection GetByCodClasseRaggruppamento(object par_CodClasseRaggruppamento)
		{
			// costruisco la query parametrica
			AS_Categorie_Query q = new AS_Categorie_Query();
			q.AddWhereUguale("CodClasseRaggruppamento", par_CodClasseRaggruppamento);
			// eseguo la query e ritorno il dato letto
			AS_Categorie_Collection c = q.GetCollection();
			if (c.Count > 0)
				return c;
			else
				return null;
		}
	
		/// <summary>
		/// As with the grouping-class lookup, an empty result comes back as null, not as an empty
		/// collection.
		/// </summary>
		public static AS_Categorie_Collection GetByCodTipoDocumento(object par_CodTipoDocumento)
		{
			// costruisco la query parametrica
			AS_Categorie_Query q = new AS_Categorie_Query();
			q.AddWhereUguale("CodTipoDocumento", par_CodTipoDocumento);
			// eseguo la query e ritorno il dato letto
			AS_Categorie_Collection c = q.GetCollection();
			if (c.Count > 0)
				return c;
			else
				return null;
		}
	
		/// <summary>
		/// Joins each category to TestataProspettiva on CodCategoria = Codice and returns the
		/// distinct descriptions for one document type. The parameter is typed Int, so the value
		/// passed must convert to an integer.
		/// </summary>
		public static List<string> GetDescrizioneCategorieByTipoDocumento(object par_CodTipoDocumento)
		{
			string Query = "SELECT    distinct TestataProspettiva.Descrizione  " +
							"FROM AS_Categorie  " +
							"INNER JOIN TestataProspettiva ON AS_Categorie.CodCategoria = TestataProspettiva.Codice  " +
							"WHERE CodTipoDocumento=@CodTipoDocumento ";

			// costruisco la query parametrica
			SqlCommand cmd = new SqlCommand(Query);
			SqlParameter par = new SqlParameter("@CodTipoDocumento", par_CodTipoDocumento);
			par.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(par);

			// eseguo la query e ritorno il dato letto
			DataTable dt = BranotorSql.ExecuteReader(cmd);
			// Only the first column of each row is read and converted with ToString. A null
			// DataTable yields an empty list, never null.
			if (dt != null)
				return new List<string>(from x in dt.AsEnumerable() select x[0].ToString());
			else
				return new List<string>();
		}
		/// <summary>
		/// Selects only the AS_Categorie columns of the join with AS_CampiCategorie, so
		/// GetByReaderRow finds exactly the columns it maps. Both parameters are typed Int.
		/// </summary>
		public static AS_Categorie_Collection GetByCodDocumentoCodiceCampo(object par_CodTipoDocumento, object par_CodCampoTipoDocumento)
		{
			// costruisco la query parametrica
			SqlCommand cmd = new SqlCommand("SELECT AS_Categorie.* " +
											"FROM AS_Categorie JOIN AS_CampiCategorie ON " +
											"        AS_Categorie.CodCategoria=AS_CampiCategorie.CodCategoria  " +
											"WHERE CodTipoDocumento=@CodTipoDocumento  " +
											"and CodCampoTipoDocumento=@CodCampoTipoDocumento "
											);


			SqlParameter par = new SqlParameter("@CodTipoDocumento", par_CodTipoDocumento);
			par.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(par);
			SqlParameter par1 = new SqlParameter("@CodCampoTipoDocumento", par_CodCampoTipoDocumento);
			par1.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(par1);

			// eseguo la query e ritorno il dato letto
			return GetByDataReader(cmd);
		}

		/// <summary>
		/// A category matches when some AS_Lotti_Testata row has the same document type and
		/// grouping class and Stato 'A' or 'C'. There is no DISTINCT, so a category linked to two
		/// such lots appears twice in the result.
		/// </summary>
		public static AS_Categorie_Collection GetCollegateALottiApertiOChiusiByCodDocumento(object par_CodTipoDocumento)
		{
			// costruisco la query parametrica
			SqlCommand cmd = new SqlCommand("SELECT AS_Categorie.* " +
											"FROM AS_Categorie  " +
											"JOIN AS_Lotti_Testata  " +
											"ON AS_Categorie.CodTipoDocumento = AS_Lotti_Testata.TipoDocumento  " +
											" AND AS_Categorie.CodClasseRaggruppamento = AS_Lotti_Testata.ClasseRaggruppamento "+
											"WHERE CodTipoDocumento=@CodTipoDocumento "+
											"AND (AS_Lotti_Testata.Stato='A' OR AS_Lotti_Testata.Stato='C')"
											);


			SqlParameter par = new SqlParameter("@CodTipoDocumento", par_CodTipoDocumento);
			par.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(par);

			// eseguo la query e ritorno il dato letto
			return GetByDataReader(cmd);
		}

		/// <summary>
		/// A column holding DBNull leaves the property at its constructor value; for example, a
		/// null CodClasseRaggruppamento stays "". Setting isNew to false makes a later Save issue
		/// an UPDATE.
		/// </summary>
		private static AS_Categorie GetByReaderRow(SqlDataReader rd)
		{
			AS_Categorie e = new AS_Categorie();
			if (rd["CodCategoria"] != DBNull.Value) e.CodCategoria = Convert.ToInt32(rd["CodCategoria"]);
			if (rd["CodTipoDocumento"] != DBNull.Value) e.CodTipoDocumento = Convert.ToInt32(rd["CodTipoDocumento"]);
			if (rd["CodClasseRaggruppamento"] != DBNull.Value) e.CodClasseRaggruppamento = Convert.ToString(rd["CodClasseRaggruppamento"]);
			e.isNew = false;
			return e;
		}

		/// <summary>
		/// Ritorna tutte le righe della tabella.
		/// </summary>
		///<remarks>
		/// Le righe vengono caricate in memoria. Usare con tabelle non di grosse dimensioni.
		///</remarks>
		public static AS_Categorie_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM AS_Categorie "));
		}
	
		/// <summary>
		/// Ritorna tutte le righe della tabella ordinamento passato.
		/// </summary>
		///<remarks>
		/// Le righe vengono caricate in memoria. Usare con tabelle non di grosse dimensioni.
		///</remarks>
		public static AS_Categorie_Collection GetAllCollection_Ord(string ColsOrder)
		{
			// The caller's order text is pasted into the SQL, so it passes through
			// VerificaOrdinamento first.
			return GetByDataReader(new SqlCommand("SELECT * FROM AS_Categorie ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}

		/// <summary>
		/// Ritorna tutte le righe della tabella
		/// </summary>
		/// <remarks>
		/// Le righe vengono caricate in memoria. Usare con tabelle non di grosse dimensioni.
		/// </remarks>
		public static System.Data.DataTable GetAllDatatable()
		{
			return BranotorSql.ExecuteReader("SELECT * FROM AS_Categorie");
		}
		/// <summary>
		/// Ritorna tutte le righe della tabella  con ordinamento passato.
		/// </summary>
		/// <remarks>
		/// Le righe vengono caricate in memoria. Usare con tabelle non di grosse dimensioni.
		/// </remarks>
		public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			return BranotorSql.ExecuteReader("SELECT * FROM AS_Categorie ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
		}

		private static string VerificaOrdinamento(string ColsOrder)
		{
			// Only letters, digits, underscore, whitespace, commas, dots and square brackets are
			// accepted. "[CodCategoria] DESC, CodTipoDocumento" passes, while any text containing
			// a quote or semicolon throws ArgumentException. Null is returned unchanged.
			if (ColsOrder != null && !Regex.IsMatch(ColsOrder, @"^[\w\s,.\[\]]*$"))
				throw new ArgumentException("Ordinamento non valido");
			return ColsOrder;
		}
	
		/// <summary>
		/// The caller supplies only the command text and parameters; this method attaches its own
		/// connection, built from BranotorSql.ConnectionString. Every row becomes one entity, in
		/// reader order, and no rows give an empty collection.
		/// </summary>
		public static AS_Categorie_Collection GetByDataReader(SqlCommand cmd)
		{
			AS_Categorie_Collection c = new AS_Categorie_Collection();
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
					// Only the first row is probed for a totaleRigheQuery column, which paged
					// queries return. If the column is missing or not an int, the exception is
					// swallowed and TotaleRighePerPaginazione stays 0.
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
				// Both branches rethrow a plain Exception with the same message and keep the
				// original as InnerException.
				throw new Exception(ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
			finally
			{
				// Runs on success and on failure, closing the reader before the connection that it
				// uses.
				if (rd != null && !rd.IsClosed) rd.Close();
				cn.Close();
				cn.Dispose();
			}
			return c;
		}
		/// <summary>
		/// Looks up by the single key column and returns the first match or null.
		/// </summary>
		public static AS_Categorie GetByPk(object par_CodCategoria)
		{
			// costruisco la query parametrica
			AS_Categorie_Query q = new AS_Categorie_Query();
			q.AddWhereUguale("CodCategoria", par_CodCategoria);
			// eseguo la query e ritorno il dato letto
			AS_Categorie_Collection c = q.GetCollection();
			if (c.Count > 0)
				return c[0];
			else
				return null;
		}
		#endregion

		#region Campi

		#region Colonne
		/// <summary>
		/// Column-name constants, spelled as in the table, for use in queries instead of literal
		/// strings.
		/// </summary>
		public struct Columns
		{

			public const string CodCategoria = "CodCategoria";
			public const string CodTipoDocumento = "CodTipoDocumento";
			public const string CodClasseRaggruppamento = "CodClasseRaggruppamento";
		}
		#endregion

		#region _CodCategoria Valore di default DB: (0)
		private int? _CodCategoria;
		public int? CodCategoria { get { return _CodCategoria; } set { _CodCategoria = value; } 		}
		#endregion

		#region _CodTipoDocumento Valore di default DB: ((0))
		private int? _CodTipoDocumento;
		public int? CodTipoDocumento { get { return _CodTipoDocumento; } set { _CodTipoDocumento = value; } 		}
		#endregion

		#region _CodClasseRaggruppamento Valore di default DB: ((''))
		private string _CodClasseRaggruppamento;
		public string CodClasseRaggruppamento { get { return _CodClasseRaggruppamento; } set { _CodClasseRaggruppamento = value; } 		}
		#endregion

		#endregion

		#region Proprietà e Metodi Aggiunti

		/// <summary>
		/// Gives the key as a plain int. Convert.ToInt32 turns a null value into 0, and the catch
		/// also falls back to 0.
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

		public int NN_CodTipoDocumento
		{
			get
			{
				try
				{
					return Convert.ToInt32(_CodTipoDocumento);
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
		/// Adds all three columns as parameters, with null fields sent as DBNull. Insert uses all
		/// three; update uses CodCategoria only in its WHERE clause.
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{                    
			SqlParameter parCodCategoria;
			if (_CodCategoria == null) parCodCategoria = new SqlParameter("@CodCategoria", System.DBNull.Value);
			else parCodCategoria = new SqlParameter("@CodCategoria", _CodCategoria);
			parCodCategoria.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parCodCategoria);
	
			SqlParameter parCodTipoDocumento;
			if (_CodTipoDocumento == null) parCodTipoDocumento = new SqlParameter("@CodTipoDocumento", System.DBNull.Value);
			else parCodTipoDocumento = new SqlParameter("@CodTipoDocumento", _CodTipoDocumento);
			parCodTipoDocumento.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parCodTipoDocumento);
	
			SqlParameter parCodClasseRaggruppamento;
			if (_CodClasseRaggruppamento == null) parCodClasseRaggruppamento = new SqlParameter("@CodClasseRaggruppamento", System.DBNull.Value);
			else parCodClasseRaggruppamento = new SqlParameter("@CodClasseRaggruppamento", _CodClasseRaggruppamento);
			parCodClasseRaggruppamento.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parCodClasseRaggruppamento);
	
		}

		/// <summary>
		/// Verifica runs before any parameter is built, so an over-long grouping class throws
		/// before a command exists.
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			cmd.CommandText = "INSERT INTO AS_Categorie(CodCategoria, CodTipoDocumento, CodClasseRaggruppamento) VALUES (@CodCategoria, @CodTipoDocumento, @CodClasseRaggruppamento)";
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
			// CodCategoria is the row key here and is never changed; only the other two columns
			// are rewritten.
			cmd.CommandText = "UPDATE AS_Categorie SET CodTipoDocumento = @CodTipoDocumento,CodClasseRaggruppamento = @CodClasseRaggruppamento WHERE CodCategoria = @CodCategoria";
			return cmd;
		}

		public int Update()
		{
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}

		/// <summary>
		/// Carries only the key parameter and skips Verifica, so deletion works whatever the other
		/// fields hold.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand cmd = new SqlCommand();
			SqlParameter parCodCategoria;
			if (_CodCategoria == null) parCodCategoria = new SqlParameter("@CodCategoria", System.DBNull.Value);
			else parCodCategoria = new SqlParameter("@CodCategoria", _CodCategoria);
			parCodCategoria.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parCodCategoria);
			cmd.CommandText = "DELETE AS_Categorie WHERE CodCategoria = @CodCategoria";
			return cmd;
		}

		public int Delete()
		{
			return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}

		/// <summary>
		/// The return values of Insert and Update are discarded. The choice between them depends
		/// only on IsNew.
		/// </summary>
		public void Save()
		{
			if (IsNew) Insert();
			else Update();
		}


		public SqlCommand GetSaveCommand()
		{
			if (IsNew) return GetInsertCommand();
			else return GetUpdateCommand();
		}


		private void Verifica()
		{
		// Null or empty values pass; any value longer than 15 characters throws. For example, a
		// 16-character code is rejected.
		if (!string.IsNullOrEmpty(_CodClasseRaggruppamento)) if (_CodClasseRaggruppamento.Length > 15 ) throw new Exception("Campo CodClasseRaggruppamento: la lunghezza eccede i 15 caratteri consentiti");
		}
		#endregion
	}
}
