/*
 * Maps rows of the DirittiDitta table to objects and builds the SQL that reads, inserts, updates
 * and deletes them. Reads go through DirittiDitta_Query filters or through GetByDataReader, which
 * opens its own connection and turns each row into an object in GetByReaderRow. Writes run
 * Verifica, bind fields in AddParameters and pass the command to TnetSql.ExecuteNonQuery. IsNew is
 * true after construction and false after loading, and Save uses it to choose insert or update;
 * Ditta, Tipo and Codice together act as the key.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB {
	public class DirittiDitta : EntityGeneric {
		private String _Ditta;
		private String _Tipo;
		private int? _Codice;
		private String _Lettura;
		private String _Scrittura;
		private bool _IsNew;
		/// <summary>
		/// Filters on Tipo and Codice only, so rows for any Ditta can come back. An empty result
		/// becomes null rather than an empty collection, so callers must test for null. The new
		/// modifier hides a member of the same name in EntityGeneric.
		/// </summary>
		public static new DirittiDitta_Collection GetByTipoCodice(Object par_Tipo, Object par_Codice) {
			DirittiDitta_Query qry = new DirittiDitta_Query();
			qry.AddWhereUguale("Tipo", par_Tipo);
			qry.AddWhereUguale("Codice", par_Codice);
			DirittiDitta_Collection coll = qry.GetCollection();
			if (coll.Count > 0) return coll;
			else return null;
		}

		/// <summary>
		/// Same as GetByTipoCodice but filtered on Tipo and Ditta, so it returns rows for every
		/// Codice; null means no match.
		/// </summary>
		public static new DirittiDitta_Collection GetByTipoDitta(Object par_Tipo, Object par_Ditta) {
			DirittiDitta_Query qry = new DirittiDitta_Query();
			qry.AddWhereUguale("Tipo", par_Tipo);
			qry.AddWhereUguale("Ditta", par_Ditta);
			DirittiDitta_Collection coll = qry.GetCollection();
			if (coll.Count > 0) return coll;
			else return null;
		}
        
        
		public struct Columns {
			public const String Ditta="Ditta";
			public const String Tipo="Tipo";
			public const String Codice="Codice";
			public const String Lettura="Lettura";
			public const String Scrittura="Scrittura"; 
		}

		/// <summary>
		/// Builds, without running, a command that removes every row for one Ditta whatever its
		/// Tipo and Codice; a null name is sent as DBNull. The caller supplies the connection.
		/// </summary>
		public static SqlCommand GetDeleteCommand(String nomeDitta) {
			SqlCommand cmdTmp = new SqlCommand();
			SqlParameter parDitta;
			if (nomeDitta == null) { 
				parDitta = new SqlParameter("@Ditta", DBNull.Value);
			}	else {
				parDitta = new SqlParameter("@Ditta", nomeDitta);
			}
			parDitta.SqlDbType = System.Data.SqlDbType.VarChar;
			cmdTmp.Parameters.Add(parDitta);
			cmdTmp.CommandText = "DELETE DirittiDitta WHERE Ditta = @Ditta"  ;
			return cmdTmp;
		}
		public String Ditta {
			get {return _Ditta;}
			set {_Ditta = value;}
		}
		public String Tipo {
			get {return _Tipo;}
			set {_Tipo = value;}
		}
		public int? Codice {
			get {return _Codice;}
			set {_Codice = value;}
		}
		public String Lettura {
			get {return _Lettura;}
			set {_Lettura = value;}
		}
		public String Scrittura {
			get {return _Scrittura;}
			set {_Scrittura = value;}
		}
		/// <summary>
		/// Gives Codice as a plain int: Convert.ToInt32 on a null object yields 0, so a missing
		/// code and a code of 0 look the same.
		/// </summary>
		public int NN_Codice {
			get {
				try { 
					return Convert.ToInt32(_Codice); 
				}	catch { 
					return 0; 
				}
			}
		}
		public bool IsNew {
			get { return _IsNew;}
			set { _IsNew = value;}
		}
		/// <summary>
		/// Both rights default to "N". The same defaults survive loading when the row holds NULL,
		/// because GetByReaderRow skips DBNull columns.
		/// </summary>
		public DirittiDitta() {
			_IsNew = true;
			_Lettura = "N";
			_Scrittura = "N";
		}

		/// <summary>
		/// Copies the current reader row into a new object and marks it as not new, so a later Save
		/// updates instead of inserting. The reader must expose all five columns by name.
		/// </summary>
		private static DirittiDitta GetByReaderRow(SqlDataReader rd) {
			DirittiDitta obj = new DirittiDitta();
			if (rd["Ditta"] != System.DBNull.Value) obj.Ditta = Convert.ToString(rd["Ditta"]); 
			if (rd["Tipo"] != System.DBNull.Value) obj.Tipo = Convert.ToString(rd["Tipo"]); 
			if (rd["Codice"] != System.DBNull.Value) obj.Codice = Convert.ToInt32(rd["Codice"]); 
			if (rd["Lettura"] != System.DBNull.Value) obj.Lettura = Convert.ToString(rd["Lettura"]); 
			if (rd["Scrittura"] != System.DBNull.Value) obj.Scrittura = Convert.ToString(rd["Scrittura"]); 
			obj.IsNew = false;
			return obj;
		} // fine metodo GetByReaderRow


		public static new DirittiDitta_Collection GetAllCollection() 
		{ return   GetByDataReader(new SqlCommand("SELECT * FROM DirittiDitta " ));}
		
		/// <summary>
		/// The order text is concatenated into the SQL, so VerificaOrdinamento checks it first:
		/// "Tipo DESC, Codice" gives ORDER BY Tipo DESC, Codice.
		/// </summary>
		public static new DirittiDitta_Collection GetAllCollection_Ord(String ColsOrder) 
		{ return   GetByDataReader(new SqlCommand("SELECT * FROM DirittiDitta ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));}

		
		public static new DataTable GetAllDatatable()
		{   DataTable tbl = TnetSql.ExecuteReader("SELECT * FROM DirittiDitta");
		    return tbl;
		}
		public static new DataTable GetAllDatatable_Ord(String ColsOrder) 
		{   DataTable tbl = TnetSql.ExecuteReader("SELECT * FROM DirittiDitta ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");			    return tbl;
		}

		/// <summary>
		/// Allows only letters, digits, underscores, whitespace, commas, dots and square brackets,
		/// and throws ArgumentException otherwise. For example, "[Ditta], Codice" passes and
		/// "Ditta;" fails on the semicolon. Null is returned unchanged.
		/// </summary>
		private static String VerificaOrdinamento(String ColsOrder) {
			if (ColsOrder != null && !Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]*$")) throw new ArgumentException("Ordinamento non valido");
			return ColsOrder;
		}

		/// <summary>
		/// Replaces any connection already set on the command with a new one. The finally block
		/// closes the reader and the connection whether reading succeeds or fails.
		/// </summary>
		public static new DirittiDitta_Collection GetByDataReader(SqlCommand cmd) {
			DirittiDitta_Collection coll = new DirittiDitta_Collection();
			SqlConnection cn = new SqlConnection(TnetSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = cn;
			cn.Open();
			bool first = true;
			try {
				rd = cmd.ExecuteReader();
				while (rd.Read()) {
					if (first) {
						first = false;
						// A paging query may add a totaleRigheQuery column. It is read from the
						// first row only; if it is missing or not an Int32, the error is swallowed
						// and the total is left unset.
						try{ 
						  coll.TotaleRighePerPaginazione = (Int32)rd["totaleRigheQuery"];
						}catch{}
					}
					coll.Add(GetByReaderRow(rd)); 
				}
			} catch (System.Data.SqlClient.SqlException s) {
				throw new System.Exception(s.Message, s);
			} catch (System.Exception e) {
				throw new System.Exception(e.Message, e);
			} finally {
				if (rd != null && !rd.IsClosed) rd.Close();
				cn.Close();
				cn.Dispose();
			}
			return coll;
		} // fine metodo GetByDataReader

		public static new DirittiDitta GetByPk( Object par_Ditta, Object par_Tipo, Object par_Codice) {
			DirittiDitta_Query qry = new DirittiDitta_Query();
			qry.AddWhereUguale("Ditta", par_Ditta);
			qry.AddWhereUguale("Tipo", par_Tipo);
			qry.AddWhereUguale("Codice", par_Codice);
			DirittiDitta_Collection coll = qry.GetCollection();
			if (coll.Count > 0) return coll[0];
			else return null;
		}

		/// <summary>
		/// Binds all five fields and sends each null as DBNull; both the insert and the update text
		/// refer to this full set.
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter parDitta;
			if (_Ditta == null) { 
				parDitta = new SqlParameter("@Ditta", DBNull.Value);
			}	else {
				parDitta = new SqlParameter("@Ditta", _Ditta);
			}
			parDitta.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parDitta);
			SqlParameter parTipo;
			if (_Tipo == null) { 
				parTipo = new SqlParameter("@Tipo", DBNull.Value);
			}	else {
				parTipo = new SqlParameter("@Tipo", _Tipo);
			}
			parTipo.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parTipo);
			SqlParameter parCodice;
			if (_Codice == null) { 
				parCodice = new SqlParameter("@Codice", DBNull.Value);
			}	else {
				parCodice = new SqlParameter("@Codice", _Codice);
			}
			parCodice.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parCodice);
			SqlParameter parLettura;
			if (_Lettura == null) { 
				parLettura = new SqlParameter("@Lettura", DBNull.Value);
			}	else {
				parLettura = new SqlParameter("@Lettura", _Lettura);
			}
			parLettura.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parLettura);
			SqlParameter parScrittura;
			if (_Scrittura == null) { 
				parScrittura = new SqlParameter("@Scrittura", DBNull.Value);
			}	else {
				parScrittura = new SqlParameter("@Scrittura", _Scrittura);
			}
			parScrittura.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parScrittura);
		} // Add Parameters

		/// <summary>
		/// Verifica runs before the command is built, so an over-long field throws before any SQL
		/// exists.
		/// </summary>
		public new SqlCommand GetInsertCommand(){
			Verifica();
			SqlCommand cmdTmp = new SqlCommand();
			AddParameters(cmdTmp);
			cmdTmp.CommandText = "INSERT INTO DirittiDitta(Ditta, Tipo, Codice, Lettura, Scrittura)"
				+ " VALUES (@Ditta, @Tipo, @Codice, @Lettura, @Scrittura)"; 
			return cmdTmp;
		}

		public int Insert() {
			return TnetSql.ExecuteNonQuery(GetInsertCommand());
		}

		public new SqlCommand GetUpdateCommand() {
			Verifica();
			SqlCommand cmdTmp = new SqlCommand();
			AddParameters(cmdTmp);
			// Only the two rights change; the three key fields are used in WHERE, so editing one
			// of them on a loaded object makes the update aim at another row.
			cmdTmp.CommandText = "UPDATE DirittiDitta SET " 
					+ "Lettura = @Lettura,Scrittura = @Scrittura"
					+ " WHERE Ditta = @Ditta AND Tipo = @Tipo AND Codice = @Codice"  ;
			return cmdTmp;
		}
		
		public int Update() {
			return TnetSql.ExecuteNonQuery(GetUpdateCommand());
		}
		
		/// <summary>
		/// Removes only the row matching this object's three key fields, unlike the static
		/// overload, which clears every row for the Ditta.
		/// </summary>
		public new SqlCommand GetDeleteCommand() {
			SqlCommand cmdTmp = new SqlCommand();
			SqlParameter parDitta;
			if (_Ditta == null) { 
				parDitta = new SqlParameter("@Ditta", DBNull.Value);
			}	else {
				parDitta = new SqlParameter("@Ditta", _Ditta);
			}
			parDitta.SqlDbType = System.Data.SqlDbType.VarChar;
			cmdTmp.Parameters.Add(parDitta);
			SqlParameter parTipo;
			if (_Tipo == null) { 
				parTipo = new SqlParameter("@Tipo", DBNull.Value);
			}	else {
				parTipo = new SqlParameter("@Tipo", _Tipo);
			}
			parTipo.SqlDbType = System.Data.SqlDbType.VarChar;
			cmdTmp.Parameters.Add(parTipo);
			SqlParameter parCodice;
			if (_Codice == null) { 
				parCodice = new SqlParameter("@Codice", DBNull.Value);
			}	else {
				parCodice = new SqlParameter("@Codice", _Codice);
			}
			parCodice.SqlDbType = System.Data.SqlDbType.Int;
			cmdTmp.Parameters.Add(parCodice);
			cmdTmp.CommandText = "DELETE DirittiDitta WHERE Ditta = @Ditta AND Tipo = @Tipo AND Codice = @Codice"  ;
			return cmdTmp;
		}

		public int Delete() {
			return TnetSql.ExecuteNonQuery(this.GetDeleteCommand());
		}

		/// <summary>
		/// Ignores the affected-row count and leaves IsNew unchanged, so after an insert a second
		/// Save inserts again unless the caller clears the flag.
		/// </summary>
		public void Save() {
			if (_IsNew) Insert();
			else Update();
		}

		public new SqlCommand GetSaveCommand() {
			if (_IsNew) return GetInsertCommand();
			else return GetUpdateCommand();			
		}

		/// <summary>
		/// Null or empty strings are skipped. Ditta allows 15 characters, and Tipo, Lettura and
		/// Scrittura allow one each, so Tipo = "AB" throws. Codice is not checked.
		/// </summary>
		private void Verifica() {
			if (!String.IsNullOrEmpty(_Ditta)) if (_Ditta.Length > 15) throw new Exception("Campo Ditta: la lunghezza eccede i 15 caratteri consentiti");
			if (!String.IsNullOrEmpty(_Tipo)) if (_Tipo.Length > 1) throw new Exception("Campo Tipo: la lunghezza eccede i 1 caratteri consentiti");
			if (!String.IsNullOrEmpty(_Lettura)) if (_Lettura.Length > 1) throw new Exception("Campo Lettura: la lunghezza eccede i 1 caratteri consentiti");
			if (!String.IsNullOrEmpty(_Scrittura)) if (_Scrittura.Length > 1) throw new Exception("Campo Scrittura: la lunghezza eccede i 1 caratteri consentiti");
		} // verifica

	// fine classe
	}


} // Namespace
