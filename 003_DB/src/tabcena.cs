/*
 * Maps rows of the tabcena table to tabcena objects and back through SqlClient. Reads go through
 * GetByDataReader, which runs a command, turns each row into an object with GetByReaderRow and
 * collects them in a tabcena_Collection; GetByPk and tabcena_Query build filtered commands that
 * feed the same path, and the idDb overloads do the same on another connection string. Writes
 * build parameterized commands from the object's fields with AddParameters after Verifica has
 * checked string lengths, and Save chooses insert or update from IsNew. ORDER BY text from callers
 * passes through VerificaOrdinamento before it is concatenated into the SQL.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
namespace DB
{


/// <summary>
/// One instance holds one row; codditt together with tb_codcena is the key used by GetByPk and by
/// the WHERE clauses of update and delete.
/// </summary>
public class tabcena : EntityGeneric {

	//declare a variables for each database field like this: 

	private string _codditt;




	/// <summary>
	/// Nullable so that a key not yet assigned is sent as DBNull by AddParameters and
	/// GetDeleteCommand instead of as 0.
	/// </summary>
	private System.Nullable<System.Int16 > _tb_codcena;


	private string _tb_descena;


	private string _tb_nomresp;


	private string _tb_tipcena;


	private System.Nullable<System.Int16 > _tb_codsett;


	private string _tb_tipripa;


	private System.Nullable<System.Int32 > _tb_contoripa;


	private string _tb_origripa;


	private string _tb_artfam;


	private System.Nullable<System.Int32 > _tb_mastroripa;


	private System.Nullable<System.Int16 > _tb_coddivi;


	/// <summary>
	/// Held as decimal in memory but declared as Float both in AddParameters and in the query type
	/// map, so the driver converts the value on every write and filter.
	/// </summary>
	private System.Nullable<decimal > _tb_nteste;


	private System.Nullable<decimal > _tb_nmq;


	private System.Nullable<decimal > _tb_naltro;


	private System.Nullable<System.Int32 > _tb_codstab;


	private string _tb_coddica;


	private string _tb_coddicv;


	private System.Nullable<System.Int16 > _tb_codtcdc;

	/// <summary>
	/// Plain pass-through properties with no checks; length limits are enforced only later, when
	/// Verifica runs while a write command is built.
	/// </summary>
	public string codditt { get { return _codditt; } set { _codditt = value; } }

	public System.Nullable<System.Int16 > tb_codcena{get{return _tb_codcena;}set{_tb_codcena=value;}}
	public string tb_descena{get{return _tb_descena;}set{_tb_descena=value;}}
	public string tb_nomresp{get{return _tb_nomresp;}set{_tb_nomresp=value;}}
	public string tb_tipcena{get{return _tb_tipcena;}set{_tb_tipcena=value;}}
	public System.Nullable<System.Int16 > tb_codsett{get{return _tb_codsett;}set{_tb_codsett=value;}}
	public string tb_tipripa{get{return _tb_tipripa;}set{_tb_tipripa=value;}}
	public System.Nullable<System.Int32 > tb_contoripa{get{return _tb_contoripa;}set{_tb_contoripa=value;}}
	public string tb_origripa{get{return _tb_origripa;}set{_tb_origripa=value;}}
	public string tb_artfam{get{return _tb_artfam;}set{_tb_artfam=value;}}
	public System.Nullable<System.Int32 > tb_mastroripa{get{return _tb_mastroripa;}set{_tb_mastroripa=value;}}
	public System.Nullable<System.Int16 > tb_coddivi{get{return _tb_coddivi;}set{_tb_coddivi=value;}}
	public System.Nullable<decimal > tb_nteste{get{return _tb_nteste;}set{_tb_nteste=value;}}
	public System.Nullable<decimal > tb_nmq{get{return _tb_nmq;}set{_tb_nmq=value;}}
	public System.Nullable<decimal > tb_naltro{get{return _tb_naltro;}set{_tb_naltro=value;}}
	public System.Nullable<System.Int32 > tb_codstab{get{return _tb_codstab;}set{_tb_codstab=value;}}
	public string tb_coddica{get{return _tb_coddica;}set{_tb_coddica=value;}}
	public string tb_coddicv{get{return _tb_coddicv;}set{_tb_coddicv=value;}}
	public System.Nullable<System.Int16 > tb_codtcdc{get{return _tb_codtcdc;}set{_tb_codtcdc=value;}}


	/// <summary>
	/// Boxing a null Nullable gives a null object, and Convert turns null into 0, so a missing
	/// value reads as 0; the catch also maps any conversion failure to 0, which means 0 cannot tell
	/// "unset" apart from a real zero.
	/// </summary>
	public System.Int16 NN_tb_codcena
	{ 
		get 
		{ 
			try{ return System.Convert.ToInt16(_tb_codcena);}catch{return 0;} 
		}
	}  //Not Null property


	public System.Int16 NN_tb_codsett
	{ 
		get 
		{ 
			try{ return System.Convert.ToInt16(_tb_codsett);}catch{return 0;} 
		}
	}  //Not Null property


	public System.Int32 NN_tb_contoripa
	{ 
		get 
		{ 
			try{ return System.Convert.ToInt32(_tb_contoripa);}catch{return 0;} 
		}
	}  //Not Null property


	public System.Int32 NN_tb_mastroripa
	{ 
		get 
		{ 
			try{ return System.Convert.ToInt32(_tb_mastroripa);}catch{return 0;} 
		}
	}  //Not Null property


	public System.Int16 NN_tb_coddivi
	{ 
		get 
		{ 
			try{ return System.Convert.ToInt16(_tb_coddivi);}catch{return 0;} 
		}
	}  //Not Null property


	public decimal NN_tb_nteste
	{ 
		get 
		{ 
			// Same rule for the decimal fields: a null _tb_nteste reads as 0m, and a stored 2.5
			// reads as 2.5.
			try{ return System.Convert.ToDecimal(_tb_nteste);}catch{return 0;} 
		}
	}  //Not Null property


	public decimal NN_tb_nmq
	{ 
		get 
		{ 
			try{ return System.Convert.ToDecimal(_tb_nmq);}catch{return 0;} 
		}
	}  //Not Null property


	public decimal NN_tb_naltro
	{ 
		get 
		{ 
			try{ return System.Convert.ToDecimal(_tb_naltro);}catch{return 0;} 
		}
	}  //Not Null property


	public System.Int32 NN_tb_codstab
	{ 
		get 
		{ 
			try{ return System.Convert.ToInt32(_tb_codstab);}catch{return 0;} 
		}
	}  //Not Null property


	public System.Int16 NN_tb_codtcdc
	{ 
		get 
		{ 
			try{ return System.Convert.ToInt16(_tb_codtcdc);}catch{return 0;} 
		}
	}  //Not Null property


	private bool _IsNew;
	/// <summary>
	/// Settable from outside, so a caller can force Save to update an object it built by hand for a
	/// row that already exists.
	/// </summary>
	public bool IsNew { get { return _IsNew; } set { _IsNew = value; } }


	/// <summary>
	/// Starts as a new record; key, description and responsible fields stay null, while the other
	/// columns get fixed defaults (for example tb_tipcena "P", numeric columns 0, tb_coddica a
	/// single space).
	/// </summary>
	public tabcena()
	{
		_IsNew = true;
		// inizializzazione impostata dal modello fisico 
		_tb_tipcena= "P";
		// inizializzazione impostata dal modello fisico 
		_tb_codsett= System.Convert.ToInt16("0");
		// inizializzazione impostata dal modello fisico 
		_tb_tipripa= "C";
		// inizializzazione impostata dal modello fisico 
		_tb_contoripa= System.Convert.ToInt32("0");
		// inizializzazione impostata dal modello fisico 
		_tb_origripa= "M";
		// inizializzazione impostata dal modello fisico 
		_tb_artfam= "F";
		// inizializzazione impostata dal modello fisico 
		_tb_mastroripa= System.Convert.ToInt32("0");
		// inizializzazione impostata dal modello fisico 
		_tb_coddivi= System.Convert.ToInt16("0");
		// inizializzazione impostata dal modello fisico 
		_tb_nteste= System.Convert.ToDecimal("0");
		// inizializzazione impostata dal modello fisico 
		_tb_nmq= System.Convert.ToDecimal("0");
		// inizializzazione impostata dal modello fisico 
		_tb_naltro= System.Convert.ToDecimal("0");
		// inizializzazione impostata dal modello fisico 
		_tb_codstab= System.Convert.ToInt32("0");
		// inizializzazione impostata dal modello fisico 
		_tb_coddica= " ";
		// inizializzazione impostata dal modello fisico 
		_tb_coddicv= " ";
		// inizializzazione impostata dal modello fisico 
		_tb_codtcdc= System.Convert.ToInt16("0");
		
	}// fine new()

	#region struttura Tabella





	/// <summary>
	/// Constants equal to the column names, so callers can name columns (for example in filters or
	/// ordering strings) without repeating literals.
	/// </summary>
	public struct Columns
	{





		public const string codditt = "codditt";





		public const string tb_codcena = "tb_codcena";





		public const string tb_descena = "tb_descena";





		public const string tb_nomresp = "tb_nomresp";





		public const string tb_tipcena = "tb_tipcena";





		public const string tb_codsett = "tb_codsett";





		public const string tb_tipripa = "tb_tipripa";





		public const string tb_contoripa = "tb_contoripa";





		public const string tb_origripa = "tb_origripa";





		public const string tb_artfam = "tb_artfam";





		public const string tb_mastroripa = "tb_mastroripa";





		public const string tb_coddivi = "tb_coddivi";





		public const string tb_nteste = "tb_nteste";





		public const string tb_nmq = "tb_nmq";





		public const string tb_naltro = "tb_naltro";





		public const string tb_codstab = "tb_codstab";





		public const string tb_coddica = "tb_coddica";





		public const string tb_coddicv = "tb_coddicv";





		public const string tb_codtcdc = "tb_codtcdc";

			}



	#endregion

	#region serializzazione/deserializzazione
	/// <summary>
	/// Reads every column by name, so the result set must contain all of them or the reader indexer
	/// throws; the SELECT * queries in this file satisfy that.
	/// </summary>
	private static tabcena GetByReaderRow(SqlDataReader rd)
	{
		// Because the object is built by the constructor, a column that is NULL in the database
		// keeps the constructor default: a NULL tb_tipcena comes back as "P" and a NULL tb_nteste
		// as 0, not as null.
		tabcena obj=new tabcena();

		if (rd["codditt"]!=System.DBNull.Value) obj.codditt = System.Convert.ToString(rd["codditt"]); 




		if (rd["tb_codcena"]!=System.DBNull.Value) obj.tb_codcena = System.Convert.ToInt16(rd["tb_codcena"]); 

		if (rd["tb_descena"]!=System.DBNull.Value) obj.tb_descena = System.Convert.ToString(rd["tb_descena"]); 

		if (rd["tb_nomresp"]!=System.DBNull.Value) obj.tb_nomresp = System.Convert.ToString(rd["tb_nomresp"]); 

		if (rd["tb_tipcena"]!=System.DBNull.Value) obj.tb_tipcena = System.Convert.ToString(rd["tb_tipcena"]); 

		if (rd["tb_codsett"]!=System.DBNull.Value) obj.tb_codsett = System.Convert.ToInt16(rd["tb_codsett"]); 

		if (rd["tb_tipripa"]!=System.DBNull.Value) obj.tb_tipripa = System.Convert.ToString(rd["tb_tipripa"]); 

		if (rd["tb_contoripa"]!=System.DBNull.Value) obj.tb_contoripa = System.Convert.ToInt32(rd["tb_contoripa"]); 

		if (rd["tb_origripa"]!=System.DBNull.Value) obj.tb_origripa = System.Convert.ToString(rd["tb_origripa"]); 

		if (rd["tb_artfam"]!=System.DBNull.Value) obj.tb_artfam = System.Convert.ToString(rd["tb_artfam"]); 

		if (rd["tb_mastroripa"]!=System.DBNull.Value) obj.tb_mastroripa = System.Convert.ToInt32(rd["tb_mastroripa"]); 

		if (rd["tb_coddivi"]!=System.DBNull.Value) obj.tb_coddivi = System.Convert.ToInt16(rd["tb_coddivi"]); 

		if (rd["tb_nteste"]!=System.DBNull.Value) obj.tb_nteste = System.Convert.ToDecimal(rd["tb_nteste"]); 

		if (rd["tb_nmq"]!=System.DBNull.Value) obj.tb_nmq = System.Convert.ToDecimal(rd["tb_nmq"]); 

		if (rd["tb_naltro"]!=System.DBNull.Value) obj.tb_naltro = System.Convert.ToDecimal(rd["tb_naltro"]); 

		if (rd["tb_codstab"]!=System.DBNull.Value) obj.tb_codstab = System.Convert.ToInt32(rd["tb_codstab"]); 

		if (rd["tb_coddica"]!=System.DBNull.Value) obj.tb_coddica = System.Convert.ToString(rd["tb_coddica"]); 

		if (rd["tb_coddicv"]!=System.DBNull.Value) obj.tb_coddicv = System.Convert.ToString(rd["tb_coddicv"]); 

		if (rd["tb_codtcdc"]!=System.DBNull.Value) obj.tb_codtcdc = System.Convert.ToInt16(rd["tb_codtcdc"]); 

		// Marks the object as already stored, so a later Save issues an UPDATE keyed on codditt
		// and tb_codcena.
		obj.IsNew = false;

		return obj;
	}
	#endregion

	#region LOAD
	/// <summary>
	/// Restituisce tutti i record.
	/// </summary>
	/// <returns>tabcena_Collection</returns>
	///	

	public static tabcena_Collection GetAllCollection()
	{
		// Returns every row with no filter and no ordering, so the row order is whatever the
		// server returns.
		return GetByDataReader(new SqlCommand("SELECT * FROM tabcena "));
	}

	public static tabcena_Collection GetAllCollection_Ord(string ColsOrder)
	{
			// The ordering text is checked by VerificaOrdinamento before it is concatenated, since
			// it cannot be passed as a parameter; an invalid list throws ArgumentException before
			// any connection is opened.
			return GetByDataReader(new SqlCommand("SELECT * FROM tabcena ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
	}

	/// <summary>
	/// Restituisce un DataTable.
	/// </summary>
	/// <returns>System.Data.DataTable</returns>
	public static DataTable GetAllDatatable()
	{
		// Returns the raw rows as a DataTable; no object mapping happens here, so NULLs stay
		// DBNull rather than turning into constructor defaults.
		DataTable dt = TnetSql.ExecuteReader("SELECT * FROM tabcena");
		return dt;
	}
	/// <summary>
	/// Restituisce un DataTable con i risultati ordinati.
	/// </summary>
	/// <returns>System.Data.DataTable</returns>
	public static DataTable GetAllDatatable_Ord(string ColsOrder)
	{
		// Same check of the ordering text as in GetAllCollection_Ord, but the result is a
		// DataTable.
		DataTable dt = TnetSql.ExecuteReader("SELECT * FROM tabcena ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
		return dt;
	}

	// ammette solo elenchi di colonne con ASC/DESC opzionale
	private static string VerificaOrdinamento(string ColsOrder)
	{
		// Null or empty input is returned unchanged without further checks.
		if (string.IsNullOrEmpty(ColsOrder))
			return ColsOrder;
		// Each comma-separated part must be a column reference, optionally followed by ASC or
		// DESC; for example "tb_descena DESC, codditt" passes, while "a b c" (three tokens) or
		// "codditt," (the empty part after the comma has no tokens) throws.
		foreach (string parte in ColsOrder.Split(','))
		{
			string[] token = parte.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			// The column token may contain only word characters, dots and square brackets, so
			// "[dbo].tabcena.tb_descena" passes but "len(tb_descena)" fails because of the
			// parentheses.
			if (token.Length < 1 || token.Length > 2 || !Regex.IsMatch(token[0], @"^[\w\.\[\]]+$"))
				throw new ArgumentException("Ordinamento non valido", "ColsOrder");
			// The direction word is compared ignoring case, so "desc" and "Asc" are accepted.
			if (token.Length == 2 && !string.Equals(token[1], "ASC", StringComparison.OrdinalIgnoreCase) && !string.Equals(token[1], "DESC", StringComparison.OrdinalIgnoreCase))
				throw new ArgumentException("Ordinamento non valido", "ColsOrder");
		}
		// Returns the original string, not the trimmed tokens, so the caller's spacing and case
		// reach the SQL as written.
		return ColsOrder;
	}
	
	/// <summary>
	/// Attaches the command to a new connection on the default connection string, opens it, and
	/// owns it until the finally block closes and disposes it.
	/// </summary>
	public static tabcena_Collection GetByDataReader(SqlCommand cmd)
	{
		tabcena_Collection objColl = new tabcena_Collection();
		SqlConnection conn = new SqlConnection(TnetSql.ConnectionString);
		SqlDataReader rd = null;
		cmd.Connection = conn;
		conn.Open();

		// Only the first row is probed for the paging total, because every row of a paged result
		// carries the same value.
		bool conta = true;

		try
		{
			rd = cmd.ExecuteReader();
			while (rd.Read())
			{
				if(conta)
				{
					conta = false;
					try
					{
						// Reads the optional totaleRigheQuery column; if it is missing or not a
						// boxed int the exception is swallowed and the total stays 0.
						objColl.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
					}
					catch
					{
					}
				}
				// Each row becomes a new object with IsNew false; an empty result set yields an
				// empty collection, not null.
				objColl.Add(GetByReaderRow(rd));
			}			
		}
		catch(SqlException err)
		{
			// SQL and other errors are rethrown as a plain Exception with the original kept as
			// InnerException, so callers that catch SqlException by type will not see it here.
			throw new Exception(err.Message,err);
		}
		catch(Exception err)
		{
			throw new Exception(err.Message,err);
		}
		finally
		{
			// Closes the reader before the connection on every path, including after an exception.
			if(rd != null && !rd.IsClosed)
				rd.Close();
			conn.Close();
			conn.Dispose();
		}
		return objColl;
	}

	/// <summary>
	/// Restituisce il record nel database avente la chiave specificata.
	/// Se il record non esiste restituisce valore Nothing|null|nullptr.
	/// </summary>
	public static tabcena GetByPk
	(
		object par_codditt , object par_tb_codcena 
	)
	{
		// Builds the filter through tabcena_Query, so the lookup goes through GetCollection and
		// GetByDataReader like any other query.
		tabcena_Query qry=new tabcena_Query();

		qry.AddWhereUguale("codditt", par_codditt); 
		qry.AddWhereUguale("tb_codcena", par_tb_codcena); 

		tabcena_Collection coll = qry.GetCollection();

		// Takes the first match and returns null when nothing matches; with both key parts given,
		// at most one row is expected.
		if (coll.Count>0)
			return coll[0];
		else
			return null;
	}//fine GetByPk

	#endregion

	#region INSERT

	/// <summary>
	/// Adds the 19 parameters, one per column, in the same order as the INSERT column list; both
	/// insert and update rely on this single set, so a renamed parameter must change in the SQL
	/// texts too.
	/// </summary>
	private void AddParameters(SqlCommand cmd)
	{


		//define parametro codditt


		SqlParameter prmcodditt;
		// A null string is sent as DBNull.Value; an empty string is sent as an empty string, not
		// as NULL.
		if (_codditt==null)
		{
			prmcodditt = new SqlParameter("@codditt",DBNull.Value);
		}
		else
		{
			prmcodditt = new SqlParameter("@codditt",_codditt);
		}
		// The type is set explicitly after construction so that a DBNull value still carries the
		// column's SQL type.
		prmcodditt.SqlDbType =System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(prmcodditt);




		//define parametro tb_codcena




		SqlParameter prmtb_codcena;
		// For a Nullable field, comparing with null tests HasValue, so an unset key part is sent
		// as SQL NULL.
		if ( _tb_codcena == null) 
		{

			prmtb_codcena = new SqlParameter("@tb_codcena",DBNull.Value);
			
		}
		else
		{
			prmtb_codcena = new SqlParameter("@tb_codcena",_tb_codcena);
		}
		prmtb_codcena.SqlDbType =System.Data.SqlDbType.SmallInt;
		cmd.Parameters.Add(prmtb_codcena);




		//define parametro tb_descena


		SqlParameter prmtb_descena;
		if (_tb_descena==null)
		{
			prmtb_descena = new SqlParameter("@tb_descena",DBNull.Value);
		}
		else
		{
			prmtb_descena = new SqlParameter("@tb_descena",_tb_descena);
		}
		prmtb_descena.SqlDbType =System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(prmtb_descena);




		//define parametro tb_nomresp


		SqlParameter prmtb_nomresp;
		if (_tb_nomresp==null)
		{
			prmtb_nomresp = new SqlParameter("@tb_nomresp",DBNull.Value);
		}
		else
		{
			prmtb_nomresp = new SqlParameter("@tb_nomresp",_tb_nomresp);
		}
		prmtb_nomresp.SqlDbType =System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(prmtb_nomresp);




		//define parametro tb_tipcena


		SqlParameter prmtb_tipcena;
		if (_tb_tipcena==null)
		{
			prmtb_tipcena = new SqlParameter("@tb_tipcena",DBNull.Value);
		}
		else
		{
			prmtb_tipcena = new SqlParameter("@tb_tipcena",_tb_tipcena);
		}
		prmtb_tipcena.SqlDbType =System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(prmtb_tipcena);




		//define parametro tb_codsett




		SqlParameter prmtb_codsett;
		if ( _tb_codsett == null) 
		{

			prmtb_codsett = new SqlParameter("@tb_codsett",DBNull.Value);
			
		}
		else
		{
			prmtb_codsett = new SqlParameter("@tb_codsett",_tb_codsett);
		}
		prmtb_codsett.SqlDbType =System.Data.SqlDbType.SmallInt;
		cmd.Parameters.Add(prmtb_codsett);




		//define parametro tb_tipripa


		SqlParameter prmtb_tipripa;
		if (_tb_tipripa==null)
		{
			prmtb_tipripa = new SqlParameter("@tb_tipripa",DBNull.Value);
		}
		else
		{
			prmtb_tipripa = new SqlParameter("@tb_tipripa",_tb_tipripa);
		}
		prmtb_tipripa.SqlDbType =System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(prmtb_tipripa);




		//define parametro tb_contoripa




		SqlParameter prmtb_contoripa;
		if ( _tb_contoripa == null) 
		{

			prmtb_contoripa = new SqlParameter("@tb_contoripa",DBNull.Value);
			
		}
		else
		{
			prmtb_contoripa = new SqlParameter("@tb_contoripa",_tb_contoripa);
		}
		prmtb_contoripa.SqlDbType =System.Data.SqlDbType.Int;
		cmd.Parameters.Add(prmtb_contoripa);




		//define parametro tb_origripa


		SqlParameter prmtb_origripa;
		if (_tb_origripa==null)
		{
			prmtb_origripa = new SqlParameter("@tb_origripa",DBNull.Value);
		}
		else
		{
			prmtb_origripa = new SqlParameter("@tb_origripa",_tb_origripa);
		}
		prmtb_origripa.SqlDbType =System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(prmtb_origripa);




		//define parametro tb_artfam


		SqlParameter prmtb_artfam;
		if (_tb_artfam==null)
		{
			prmtb_artfam = new SqlParameter("@tb_artfam",DBNull.Value);
		}
		else
		{
			prmtb_artfam = new SqlParameter("@tb_artfam",_tb_artfam);
		}
		prmtb_artfam.SqlDbType =System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(prmtb_artfam);




		//define parametro tb_mastroripa




		SqlParameter prmtb_mastroripa;
		if ( _tb_mastroripa == null) 
		{

			prmtb_mastroripa = new SqlParameter("@tb_mastroripa",DBNull.Value);
			
		}
		else
		{
			prmtb_mastroripa = new SqlParameter("@tb_mastroripa",_tb_mastroripa);
		}
		prmtb_mastroripa.SqlDbType =System.Data.SqlDbType.Int;
		cmd.Parameters.Add(prmtb_mastroripa);




		//define parametro tb_coddivi




		SqlParameter prmtb_coddivi;
		if ( _tb_coddivi == null) 
		{

			prmtb_coddivi = new SqlParameter("@tb_coddivi",DBNull.Value);
			
		}
		else
		{
			prmtb_coddivi = new SqlParameter("@tb_coddivi",_tb_coddivi);
		}
		prmtb_coddivi.SqlDbType =System.Data.SqlDbType.SmallInt;
		cmd.Parameters.Add(prmtb_coddivi);




		//define parametro tb_nteste




		SqlParameter prmtb_nteste;
		if ( _tb_nteste == null) 
		{

			prmtb_nteste = new SqlParameter("@tb_nteste",DBNull.Value);
			
		}
		else
		{
			prmtb_nteste = new SqlParameter("@tb_nteste",_tb_nteste);
		}
		// The decimal value is sent with Float type, matching the type used for this column in the
		// tabcena_Query map.
		prmtb_nteste.SqlDbType =System.Data.SqlDbType.Float;
		cmd.Parameters.Add(prmtb_nteste);




		//define parametro tb_nmq




		SqlParameter prmtb_nmq;
		if ( _tb_nmq == null) 
		{

			prmtb_nmq = new SqlParameter("@tb_nmq",DBNull.Value);
			
		}
		else
		{
			prmtb_nmq = new SqlParameter("@tb_nmq",_tb_nmq);
		}
		prmtb_nmq.SqlDbType =System.Data.SqlDbType.Float;
		cmd.Parameters.Add(prmtb_nmq);




		//define parametro tb_naltro




		SqlParameter prmtb_naltro;
		if ( _tb_naltro == null) 
		{

			prmtb_naltro = new SqlParameter("@tb_naltro",DBNull.Value);
			
		}
		else
		{
			prmtb_naltro = new SqlParameter("@tb_naltro",_tb_naltro);
		}
		prmtb_naltro.SqlDbType =System.Data.SqlDbType.Float;
		cmd.Parameters.Add(prmtb_naltro);




		//define parametro tb_codstab




		SqlParameter prmtb_codstab;
		if ( _tb_codstab == null) 
		{

			prmtb_codstab = new SqlParameter("@tb_codstab",DBNull.Value);
			
		}
		else
		{
			prmtb_codstab = new SqlParameter("@tb_codstab",_tb_codstab);
		}
		prmtb_codstab.SqlDbType =System.Data.SqlDbType.Int;
		cmd.Parameters.Add(prmtb_codstab);




		//define parametro tb_coddica


		SqlParameter prmtb_coddica;
		if (_tb_coddica==null)
		{
			prmtb_coddica = new SqlParameter("@tb_coddica",DBNull.Value);
		}
		else
		{
			prmtb_coddica = new SqlParameter("@tb_coddica",_tb_coddica);
		}
		prmtb_coddica.SqlDbType =System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(prmtb_coddica);




		//define parametro tb_coddicv


		SqlParameter prmtb_coddicv;
		if (_tb_coddicv==null)
		{
			prmtb_coddicv = new SqlParameter("@tb_coddicv",DBNull.Value);
		}
		else
		{
			prmtb_coddicv = new SqlParameter("@tb_coddicv",_tb_coddicv);
		}
		prmtb_coddicv.SqlDbType =System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(prmtb_coddicv);




		//define parametro tb_codtcdc




		SqlParameter prmtb_codtcdc;
		if ( _tb_codtcdc == null) 
		{

			prmtb_codtcdc = new SqlParameter("@tb_codtcdc",DBNull.Value);
			
		}
		else
		{
			prmtb_codtcdc = new SqlParameter("@tb_codtcdc",_tb_codtcdc);
		}
		prmtb_codtcdc.SqlDbType =System.Data.SqlDbType.SmallInt;
		cmd.Parameters.Add(prmtb_codtcdc);

	}//fine

	/// <summary>
	/// Throws before building anything if Verifica finds a string that is too long, so no command
	/// is returned for an invalid object.
	/// </summary>
	public SqlCommand GetInsertCommand()
	{
		//controlli di validita

		Verifica();

		SqlCommand cmd=new SqlCommand();
		AddParameters(cmd);
		// Writes all 19 columns, including nulls; a column left null is stored as NULL rather than
		// taking a database default.
		cmd.CommandText="INSERT INTO tabcena(codditt, tb_codcena, tb_descena, tb_nomresp, tb_tipcena, tb_codsett, tb_tipripa, tb_contoripa, tb_origripa, tb_artfam, tb_mastroripa, tb_coddivi, tb_nteste, tb_nmq, tb_naltro, tb_codstab, tb_coddica, tb_coddicv, tb_codtcdc) VALUES (@codditt, @tb_codcena, @tb_descena, @tb_nomresp, @tb_tipcena, @tb_codsett, @tb_tipripa, @tb_contoripa, @tb_origripa, @tb_artfam, @tb_mastroripa, @tb_coddivi, @tb_nteste, @tb_nmq, @tb_naltro, @tb_codstab, @tb_coddica, @tb_coddicv, @tb_codtcdc)";
		return cmd;

	}//fine GetInsertCommand

	public int Insert()
	{
		// Runs the command through TnetSql and returns its result; IsNew is not changed here, only
		// in Save.
		return TnetSql.ExecuteNonQuery(GetInsertCommand());
	}
	#endregion

	#region UPDATE
	public SqlCommand GetUpdateCommand()
	{
		//controlli di validita

		Verifica();

		SqlCommand cmd=new SqlCommand();
		AddParameters(cmd);
		// The two key columns are not in SET and appear only in WHERE, so an update can never
		// change a row's key; to move a row, delete it and insert it again.
		cmd.CommandText = "UPDATE tabcena SET tb_descena = @tb_descena"
		+ ",tb_nomresp = @tb_nomresp"
		+ ",tb_tipcena = @tb_tipcena"
		+ ",tb_codsett = @tb_codsett"
		+ ",tb_tipripa = @tb_tipripa"
		+ ",tb_contoripa = @tb_contoripa"
		+ ",tb_origripa = @tb_origripa"
		+ ",tb_artfam = @tb_artfam"
		+ ",tb_mastroripa = @tb_mastroripa"
		+ ",tb_coddivi = @tb_coddivi"
		+ ",tb_nteste = @tb_nteste"
		+ ",tb_nmq = @tb_nmq"
		+ ",tb_naltro = @tb_naltro"
		+ ",tb_codstab = @tb_codstab"
		+ ",tb_coddica = @tb_coddica"
		+ ",tb_coddicv = @tb_coddicv"
		+ ",tb_codtcdc = @tb_codtcdc"
		+ " WHERE codditt = @codditt AND tb_codcena = @tb_codcena"
		;
		return cmd;

	}//fine GetUpdateCommand

	public int Update()
	{
		// If no row has the object's key, the UPDATE changes nothing and raises no error of its
		// own.
		return TnetSql.ExecuteNonQuery(GetUpdateCommand());
	}
	#endregion

	#region DELETE
	/// <summary>
	/// Builds only the two key parameters and does not call Verifica, so a delete works even when
	/// other fields hold values too long to save.
	/// </summary>
	public SqlCommand GetDeleteCommand()
	{

		//definizione command
		SqlCommand cmd = new SqlCommand();

		//definizione parametri
		SqlParameter prmcodditt;
		if (_codditt==null)
		{
			prmcodditt = new SqlParameter("@codditt",DBNull.Value);
		}
		else
		{
			prmcodditt = new SqlParameter("@codditt",_codditt);
		}
		prmcodditt.SqlDbType =System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(prmcodditt);

		SqlParameter prmtb_codcena;
		// A null tb_codcena becomes NULL in the WHERE clause, and "= NULL" matches no row in SQL,
		// so deleting an object without a key removes nothing.
		if (_tb_codcena==null) 
		{
			prmtb_codcena = new SqlParameter("@tb_codcena",DBNull.Value);	
		}
		else
		{
			prmtb_codcena = new SqlParameter("@tb_codcena",_tb_codcena);
		}
		prmtb_codcena.SqlDbType =System.Data.SqlDbType.SmallInt;
		cmd.Parameters.Add(prmtb_codcena);

		//definizione query
		cmd.CommandText = "DELETE tabcena " 
		+ " WHERE codditt = @codditt AND tb_codcena = @tb_codcena";

		return cmd;
	}//fine GetDeleteCommand

	public int Delete()
	{
		return TnetSql.ExecuteNonQuery(GetDeleteCommand());
	}
	#endregion

	#region SAVE
	/// <summary>
	/// Salva il record nel database utilizzando il comando restituito da GetInsertCommand o GetUpdateCommand.
	/// </summary>
	public void Save()
	{
		// IsNew is true after construction and false after loading or after Save has inserted the
		// record; Insert and Update alone do not change it.
		if (IsNew)
		{
			// Insert runs before the flag changes; if it throws, IsNew stays true and a later Save
			// tries the insert again.
			Insert();	
			IsNew = false;
		}
		else
			Update();	
	}
		
	/// <summary>
	/// Only returns the command and leaves IsNew untouched, so a caller that executes the insert
	/// command itself must set IsNew to false to get updates afterwards.
	/// </summary>
	public SqlCommand GetSaveCommand()
	{
		if (IsNew)
			return GetInsertCommand();	
		else
			return GetUpdateCommand();	
	}
	#endregion

	#region lunghezza campi
	/// <summary>
	/// Checks only the string fields; null and empty values are skipped and numeric fields are not
	/// range-checked. For example, a 31-character tb_descena throws, while 30 characters pass.
	/// </summary>
	private void Verifica()
	{  // funzione richiamata prima di Insert Update and Save
		// in caso di errori lanciare eccezione
		if (!string.IsNullOrEmpty(_codditt)) if (_codditt.Length>12 ) throw new Exception("Campo codditt: la lunghezza eccede i 12 caratteri consentiti"); 
		if (!string.IsNullOrEmpty(_tb_descena)) if (_tb_descena.Length>30 ) throw new Exception("Campo tb_descena: la lunghezza eccede i 30 caratteri consentiti"); 
		if (!string.IsNullOrEmpty(_tb_nomresp)) if (_tb_nomresp.Length>30 ) throw new Exception("Campo tb_nomresp: la lunghezza eccede i 30 caratteri consentiti"); 
		if (!string.IsNullOrEmpty(_tb_tipcena)) if (_tb_tipcena.Length>1 ) throw new Exception("Campo tb_tipcena: la lunghezza eccede i 1 caratteri consentiti"); 
		if (!string.IsNullOrEmpty(_tb_tipripa)) if (_tb_tipripa.Length>1 ) throw new Exception("Campo tb_tipripa: la lunghezza eccede i 1 caratteri consentiti"); 
		if (!string.IsNullOrEmpty(_tb_origripa)) if (_tb_origripa.Length>1 ) throw new Exception("Campo tb_origripa: la lunghezza eccede i 1 caratteri consentiti"); 
		if (!string.IsNullOrEmpty(_tb_artfam)) if (_tb_artfam.Length>1 ) throw new Exception("Campo tb_artfam: la lunghezza eccede i 1 caratteri consentiti"); 
		if (!string.IsNullOrEmpty(_tb_coddica)) if (_tb_coddica.Length>12 ) throw new Exception("Campo tb_coddica: la lunghezza eccede i 12 caratteri consentiti"); 
		if (!string.IsNullOrEmpty(_tb_coddicv)) if (_tb_coddicv.Length>12 ) throw new Exception("Campo tb_coddicv: la lunghezza eccede i 12 caratteri consentiti"); 
	}

	/// <summary>
	/// Gives the same limits Verifica enforces, keyed by exact, case-sensitive column name.
	/// </summary>
	public static int GetLength(string campo)
	{
		switch(campo)
		{
			case "codditt": return 12; 
			case "tb_descena": return 30; 
			case "tb_nomresp": return 30; 
			case "tb_tipcena": return 1; 
			case "tb_tipripa": return 1; 
			case "tb_origripa": return 1; 
			case "tb_artfam": return 1; 
			case "tb_coddica": return 12; 
			case "tb_coddicv": return 12; 
		}
		// Non-string columns, key or not, and any unknown name return -1.
		return -1;
	}
	#endregion

	//--------------------alternativo con database=nomedatabase------------------------

	#region LOAD
	public static tabcena GetByPk
	(
		object par_codditt , object par_tb_codcena 
		, string idDb
	)
	{
		// Same lookup as the other GetByPk, but the query runs on the connection string selected
		// by idDb.
		tabcena_Query qry=new tabcena_Query();

		qry.AddWhereUguale("codditt", par_codditt); 
		qry.AddWhereUguale("tb_codcena", par_tb_codcena); 
		tabcena_Collection coll = qry.GetCollection(idDb);

		if (coll.Count>0)
			return coll[0];
		else
			return null;
	}//fine GetByPk
	
	#endregion LOAD

	/// <summary>
	/// Same reading, paging probe, error wrapping and cleanup as the single-argument
	/// GetByDataReader; only the connection string differs, and it is taken from TnetSql for the
	/// given idDb.
	/// </summary>
	public static tabcena_Collection GetByDataReader(SqlCommand cmd, string idDb)
	{
		tabcena_Collection objColl = new tabcena_Collection();
		// The idDb value is resolved by TnetSql before the connection is opened, so a connection
		// failure surfaces at Open, outside the try block.
		SqlConnection conn = new SqlConnection(TnetSql.GetScringaconnessioneDbAlternativo(idDb));
		SqlDataReader rd = null;
		cmd.Connection = conn;
		conn.Open();

		bool conta = true;

		try
		{
			rd = cmd.ExecuteReader();
			while (rd.Read())
			{
				if(conta)
				{
					conta = false;
					try
					{
						objColl.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
					}
					catch
					{
					}
				}
				objColl.Add(GetByReaderRow(rd));
			}			
		}
		catch(SqlException err)
		{
			throw new Exception(err.Message,err);
		}
		catch(Exception err)
		{
			throw new Exception(err.Message,err);
		}
		finally
		{
			if(rd != null && !rd.IsClosed)
				rd.Close();
			conn.Close();
			conn.Dispose();
		}
		return objColl;
	}

	/*	# alternativo con database=nomedatabase*/
}//fine classe record

#region collezioni di record
/// <summary>
/// Collezione tipizzata di DB.tabcena
/// </summary>
[Serializable()]
public class tabcena_Collection : System.Collections.Generic.List<tabcena> 
{

	/// <summary>
	/// Stays 0 unless the first row read by GetByDataReader carried an int totaleRigheQuery column.
	/// </summary>
	int _totaleRighePerPaginazione=0;
	public int TotaleRighePerPaginazione { get { return _totaleRighePerPaginazione; } set { _totaleRighePerPaginazione = value; } }

}
#endregion

#region QUERYver3_01
/// <summary>
/// Supplies the base EntityQuery with this table's SELECT texts and a column-to-SqlDbType map, and
/// exposes GetCollection methods that run the built command through tabcena.GetByDataReader.
/// </summary>
public class tabcena_Query : EntityQuery 
{

	public tabcena_Query()
	{
		// Wraps the table in a derived table aliased tabcena, so the outer query still exposes the
		// same column names under the table's own name.
		select = "SELECT * FROM (SELECT * FROM tabcena) AS tabcena";
		selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM tabcena) AS tabcena";
		
		
		// The SQL types here match those used in AddParameters and GetDeleteCommand, so filter
		// parameters and write parameters get the same types.
		EntityQuery_ColumnSqlDbType _v=new EntityQuery_ColumnSqlDbType();
		
		 _v.Add("codditt",System.Data.SqlDbType.VarChar);
		 _v.Add("tb_codcena",System.Data.SqlDbType.SmallInt);
		 _v.Add("tb_descena",System.Data.SqlDbType.VarChar);
		 _v.Add("tb_nomresp",System.Data.SqlDbType.VarChar);
		 _v.Add("tb_tipcena",System.Data.SqlDbType.VarChar);
		 _v.Add("tb_codsett",System.Data.SqlDbType.SmallInt);
		 _v.Add("tb_tipripa",System.Data.SqlDbType.VarChar);
		 _v.Add("tb_contoripa",System.Data.SqlDbType.Int);
		 _v.Add("tb_origripa",System.Data.SqlDbType.VarChar);
		 _v.Add("tb_artfam",System.Data.SqlDbType.VarChar);
		 _v.Add("tb_mastroripa",System.Data.SqlDbType.Int);
		 _v.Add("tb_coddivi",System.Data.SqlDbType.SmallInt);
		 _v.Add("tb_nteste",System.Data.SqlDbType.Float);
		 _v.Add("tb_nmq",System.Data.SqlDbType.Float);
		 _v.Add("tb_naltro",System.Data.SqlDbType.Float);
		 _v.Add("tb_codstab",System.Data.SqlDbType.Int);
		 _v.Add("tb_coddica",System.Data.SqlDbType.VarChar);
		 _v.Add("tb_coddicv",System.Data.SqlDbType.VarChar);
		 _v.Add("tb_codtcdc",System.Data.SqlDbType.SmallInt);
		this.ColumnCollectionSqldbtype = _v;			
	}

	public tabcena_Collection GetCollection() 
	{	
		// Runs on the default connection string; the result has every column GetByReaderRow needs
		// because the select uses SELECT *.
		return tabcena.GetByDataReader(this.GetSqlCommand());
	} //GetCollection
	
	public tabcena_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia) 
	{	
		// The page total in the returned collection is filled only if the paged command adds a
		// totaleRigheQuery column; otherwise TotaleRighePerPaginazione stays 0.
		return tabcena.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
	} //GetCollectionPaged

	public tabcena_Collection GetCollection(string idDb) 
	{	
		// Same as GetCollection, but executed on the connection string resolved from idDb.
		return tabcena.GetByDataReader(this.GetSqlCommand(), idDb);
	} //GetCollection
	
}//fine classe

#endregion

/// <summary>
/// Declares no members.
/// </summary>
public class KEY_ModuliAcquistati_Validation
{

}

} //namespace
