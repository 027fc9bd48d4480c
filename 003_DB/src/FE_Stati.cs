/*
 * Maps rows of the FE_Stati table, keyed by codice, to objects and builds the SQL that reads,
 * inserts, updates and deletes them. Loading goes through GetByDataReader, which opens its own
 * connection and converts each row in GetByReaderRow, or through FE_Stati_Query filters such as
 * the IsSdi and IsPa lookups. Writes check lengths in Verifica, bind all seven fields in
 * AddParameters and run through TnetSql.ExecuteNonQuery. IsNew, true after construction and false
 * after loading, decides whether Save inserts or updates, and GetLength reports the same limits
 * that Verifica enforces.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB {
	public class FE_Stati : EntityGeneric {
		private string _codice;
		private string _descr;
		private int? _order;
		private string _IsSdi;
		private string _IsPa;
		private string _CodiceSdi;
		private string _CodicePA;
		private bool _IsNew;
        /// <summary>
        /// Returns the rows whose IsSdi is "S". When nothing matches, the result is an empty
        /// collection, not null.
        /// </summary>
        public static FE_Stati_Collection GetCollectionIsSDI()
        {
            FE_Stati_Query qry = new FE_Stati_Query();
            qry.AddWhereUguale("IsSdi", "S");
            FE_Stati_Collection coll = qry.GetCollection();
            return coll;
        }
        /// <summary>
        /// Same as GetCollectionIsSDI, but filtered on IsPa = "S".
        /// </summary>
        public static FE_Stati_Collection GetCollectionIsPA()
        {
            FE_Stati_Query qry = new FE_Stati_Query();
            qry.AddWhereUguale("IsPa", "S");
            FE_Stati_Collection coll = qry.GetCollection();
            return coll;
        }
        
        
		/// <summary>
		/// The name order is stored unbracketed here, while the insert and update text writes
		/// [order] because ORDER is a reserved word in T-SQL.
		/// </summary>
		public struct Columns {
			public const String codice="codice";
			public const String descr="descr";
			public const String order="order";
			public const String IsSdi="IsSdi";
			public const String IsPa="IsPa";
			public const String CodiceSdi="CodiceSdi";
			public const String CodicePA="CodicePA"; 
		}

		public string codice {
			get {return _codice;}
			set {_codice = value;}
		}
		public string descr {
			get {return _descr;}
			set {_descr = value;}
		}
		public int? order {
			get {return _order;}
			set {_order = value;}
		}
		public string IsSdi {
			get {return _IsSdi;}
			set {_IsSdi = value;}
		}
		public string IsPa {
			get {return _IsPa;}
			set {_IsPa = value;}
		}
		public string CodiceSdi {
			get {return _CodiceSdi;}
			set {_CodiceSdi = value;}
		}
		public string CodicePA {
			get {return _CodicePA;}
			set {_CodicePA = value;}
		}
		/// <summary>
		/// Gives order as a plain int; null converts to 0, so a missing order and order 0 are
		/// indistinguishable.
		/// </summary>
		public int NN_order {
			get {
				try { 
					return Convert.ToInt32(_order); 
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
		/// Only IsNew is set; every field starts null and is sent as DBNull if saved without being
		/// assigned.
		/// </summary>
		public FE_Stati() {
			_IsNew = true;
		}

		/// <summary>
		/// Copies the current row and leaves DBNull columns null. It marks the object as not new,
		/// so Save on a loaded state updates it.
		/// </summary>
		private static FE_Stati GetByReaderRow(SqlDataReader rd) {
			FE_Stati obj = new FE_Stati();
			if (rd["codice"] != System.DBNull.Value) obj.codice = Convert.ToString(rd["codice"]); 
			if (rd["descr"] != System.DBNull.Value) obj.descr = Convert.ToString(rd["descr"]); 
			if (rd["order"] != System.DBNull.Value) obj.order = Convert.ToInt32(rd["order"]); 
			if (rd["IsSdi"] != System.DBNull.Value) obj.IsSdi = Convert.ToString(rd["IsSdi"]); 
			if (rd["IsPa"] != System.DBNull.Value) obj.IsPa = Convert.ToString(rd["IsPa"]); 
			if (rd["CodiceSdi"] != System.DBNull.Value) obj.CodiceSdi = Convert.ToString(rd["CodiceSdi"]); 
			if (rd["CodicePA"] != System.DBNull.Value) obj.CodicePA = Convert.ToString(rd["CodicePA"]); 
			obj.IsNew = false;
			return obj;
		} // fine metodo GetByReaderRow


		public static new FE_Stati_Collection GetAllCollection() 
		{ return   GetByDataReader(new SqlCommand("SELECT * FROM FE_Stati " ));}
		
		/// <summary>
		/// ColsOrder is pasted into the SQL only after VerificaOrdinamento accepts it; "[order],
		/// descr" passes and sorts by order, then descr.
		/// </summary>
		public static new FE_Stati_Collection GetAllCollection_Ord(String ColsOrder) 
		{ return   GetByDataReader(new SqlCommand("SELECT * FROM FE_Stati ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));}

		
		public static new DataTable GetAllDatatable()
		{   DataTable tbl = TnetSql.ExecuteReader("SELECT * FROM FE_Stati");
		    return tbl;
		}
		public static new DataTable GetAllDatatable_Ord(String ColsOrder) 
		{   DataTable tbl = TnetSql.ExecuteReader("SELECT * FROM FE_Stati ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");			    return tbl;
		}

		/// <summary>
		/// Allows only letters, digits, underscores, whitespace, commas, dots and square brackets,
		/// and throws ArgumentException otherwise. For example, "descr DESC" passes and "codice--"
		/// fails on the hyphen. Null is returned unchanged.
		/// </summary>
		private static String VerificaOrdinamento(String ColsOrder) {
			if (ColsOrder != null && !Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]*$")) throw new ArgumentException("Ordinamento non valido");
			return ColsOrder;
		}

		/// <summary>
		/// Opens a new connection for every call and replaces any connection already set on the
		/// command. The reader and connection are closed in finally, and errors are rethrown as a
		/// plain Exception that keeps the original as inner.
		/// </summary>
		public static new FE_Stati_Collection GetByDataReader(SqlCommand cmd) {
			FE_Stati_Collection coll = new FE_Stati_Collection();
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
						// Only the first row is checked for a paging total in totaleRigheQuery; if
						// the column is missing or not an Int32, the error is swallowed.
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

		/// <summary>
		/// Returns the single state with this codice, or null when none matches.
		/// </summary>
		public static new FE_Stati GetByPk( Object par_codice) {
			FE_Stati_Query qry = new FE_Stati_Query();
			qry.AddWhereUguale("codice", par_codice);
			FE_Stati_Collection coll = qry.GetCollection();
			if (coll.Count > 0) return coll[0];
			else return null;
		}

		/// <summary>
		/// Binds all seven fields, with nulls sent as DBNull. IsSdi and IsPa are typed NVarChar,
		/// order Int, and the rest VarChar.
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter parcodice;
			if (_codice == null) { 
				parcodice = new SqlParameter("@codice", DBNull.Value);
			}	else {
				parcodice = new SqlParameter("@codice", _codice);
			}
			parcodice.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parcodice);
			SqlParameter pardescr;
			if (_descr == null) { 
				pardescr = new SqlParameter("@descr", DBNull.Value);
			}	else {
				pardescr = new SqlParameter("@descr", _descr);
			}
			pardescr.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(pardescr);
			SqlParameter parOrder;
			if (_order == null) { 
				parOrder = new SqlParameter("@order", DBNull.Value);
			}	else {
				parOrder = new SqlParameter("@order", _order);
			}
			parOrder.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parOrder);
			SqlParameter parIsSdi;
			if (_IsSdi == null) { 
				parIsSdi = new SqlParameter("@IsSdi", DBNull.Value);
			}	else {
				parIsSdi = new SqlParameter("@IsSdi", _IsSdi);
			}
			parIsSdi.SqlDbType = System.Data.SqlDbType.NVarChar;
			cmd.Parameters.Add(parIsSdi);
			SqlParameter parIsPa;
			if (_IsPa == null) { 
				parIsPa = new SqlParameter("@IsPa", DBNull.Value);
			}	else {
				parIsPa = new SqlParameter("@IsPa", _IsPa);
			}
			parIsPa.SqlDbType = System.Data.SqlDbType.NVarChar;
			cmd.Parameters.Add(parIsPa);
			SqlParameter parCodiceSdi;
			if (_CodiceSdi == null) { 
				parCodiceSdi = new SqlParameter("@CodiceSdi", DBNull.Value);
			}	else {
				parCodiceSdi = new SqlParameter("@CodiceSdi", _CodiceSdi);
			}
			parCodiceSdi.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parCodiceSdi);
			SqlParameter parCodicePA;
			if (_CodicePA == null) { 
				parCodicePA = new SqlParameter("@CodicePA", DBNull.Value);
			}	else {
				parCodicePA = new SqlParameter("@CodicePA", _CodicePA);
			}
			parCodicePA.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parCodicePA);
		} // Add Parameters

		public new SqlCommand GetInsertCommand(){
			Verifica();
			SqlCommand cmdTmp = new SqlCommand();
			AddParameters(cmdTmp);
			cmdTmp.CommandText = "INSERT INTO FE_Stati(codice, descr, [order], IsSdi, IsPa, CodiceSdi, CodicePA)"
				+ " VALUES (@codice, @descr, @order, @IsSdi, @IsPa, @CodiceSdi, @CodicePA)"; 
			return cmdTmp;
		}

		public int Insert() {
			return TnetSql.ExecuteNonQuery(GetInsertCommand());
		}

		public new SqlCommand GetUpdateCommand() {
			Verifica();
			SqlCommand cmdTmp = new SqlCommand();
			AddParameters(cmdTmp);
			// Every column except codice is overwritten, and codice selects the row, so changing
			// codice on a loaded object updates a different state or none.
			cmdTmp.CommandText = "UPDATE FE_Stati SET " 
						+ "descr = @descr,[order] = @order,IsSdi = @IsSdi,IsPa = @IsPa,CodiceSdi = @CodiceSdi,CodicePA = @CodicePA"
					+ " WHERE codice = @codice"  ;
			return cmdTmp;
		}
		
		public int Update() {
			return TnetSql.ExecuteNonQuery(GetUpdateCommand());
		}
		
		/// <summary>
		/// Deletes by codice alone, which is the table's only key here.
		/// </summary>
		public new SqlCommand GetDeleteCommand() {
			SqlCommand cmdTmp = new SqlCommand();
			SqlParameter parcodice;
			if (_codice == null) { 
				parcodice = new SqlParameter("@codice", DBNull.Value);
			}	else {
				parcodice = new SqlParameter("@codice", _codice);
			}
			parcodice.SqlDbType = System.Data.SqlDbType.VarChar;
			cmdTmp.Parameters.Add(parcodice);
			cmdTmp.CommandText = "DELETE FE_Stati WHERE codice = @codice"  ;
			return cmdTmp;
		}

		public int Delete() {
			return TnetSql.ExecuteNonQuery(this.GetDeleteCommand());
		}

		/// <summary>
		/// Ignores the affected-row count and never resets IsNew, so after an insert a second Save
		/// inserts again unless the caller clears the flag.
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
		/// Null or empty strings pass. Otherwise codice, CodiceSdi and CodicePA allow 5 characters,
		/// descr 100, and IsSdi and IsPa one, so a 101-character descr throws. order is not
		/// checked.
		/// </summary>
		private void Verifica() {
			if (!String.IsNullOrEmpty(_codice)) if (_codice.Length > 5) throw new Exception("Campo codice: la lunghezza eccede i 5 caratteri consentiti");
			if (!String.IsNullOrEmpty(_descr)) if (_descr.Length > 100) throw new Exception("Campo descr: la lunghezza eccede i 100 caratteri consentiti");
			if (!String.IsNullOrEmpty(_IsSdi)) if (_IsSdi.Length > 1) throw new Exception("Campo IsSdi: la lunghezza eccede i 1 caratteri consentiti");
			if (!String.IsNullOrEmpty(_IsPa)) if (_IsPa.Length > 1) throw new Exception("Campo IsPa: la lunghezza eccede i 1 caratteri consentiti");
			if (!String.IsNullOrEmpty(_CodiceSdi)) if (_CodiceSdi.Length > 5) throw new Exception("Campo CodiceSdi: la lunghezza eccede i 5 caratteri consentiti");
			if (!String.IsNullOrEmpty(_CodicePA)) if (_CodicePA.Length > 5) throw new Exception("Campo CodicePA: la lunghezza eccede i 5 caratteri consentiti");
		} // verifica
		/// <summary>
		/// Reports the maximum length Verifica allows for a column name, matched case-sensitively:
		/// GetLength("descr") returns 100, while "order" or an unknown name returns -1. A change to
		/// a limit in Verifica needs the same change here.
		/// </summary>
		public static int GetLength(string campo){
			if (campo == "codice" ){ 
				return 5 ;
			}else if (campo == "descr" ){ 
				return 100 ;
			}else if (campo == "IsSdi" ){ 
				return 1 ;
			}else if (campo == "IsPa" ){ 
				return 1 ;
			}else if (campo == "CodiceSdi" ){ 
				return 5 ;
			}else if (campo == "CodicePA" ){ 
				return 5 ;
			}else return -1;
		}
		// fine classe
	}


} // Namespace
