/*
 * Maps rows of the anacesp table to anacesp objects and writes them back through parameterised
 * INSERT, UPDATE and DELETE commands keyed on codditt plus ae_codcesp. Reads go through
 * GetByDataReader, which runs a command on a connection it opens itself and turns each row into an
 * entity with GetByReaderRow. GetByPk instead builds a two-condition anacesp_Query. Writes go
 * through AddParameters, which binds every column from the private fields, after Verifica has
 * checked string lengths. The IsNew flag is the state the two paths share: the constructor sets it
 * true, GetByReaderRow sets it false, and Save and GetSaveCommand read it to choose between insert
 * and update.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
	/// <summary>
	/// Holds one anacesp row, with one nullable backing field per column. The column name, the
	/// parameter name without its @ and the property name are the same string for every column.
	/// GetByReaderRow, AddParameters, the SQL texts and the Columns constants all spell these names
	/// out separately, so renaming a column means editing each of them.
	/// </summary>
	public class anacesp : EntityGeneric
	{
		
		#region ToWrite
		/// <summary>
		/// Looks up one row by its two-part key in the database chosen by idDb. If several rows
		/// match, only the first one in the collection is returned. If none match, the result is
		/// null, so callers test for null before using it.
		/// </summary>
		public static anacesp GetByPk(object par_codditt, object par_ae_codcesp, string idDb)
		{
			anacesp_Query o = new anacesp_Query();
			
			// Both key values are passed as object with the Columns constants as names, so the
			// call does not depend on the field types declared below.
			o.AddWhereUguale(Columns.codditt, par_codditt);
			o.AddWhereUguale(Columns.ae_codcesp, par_ae_codcesp);
			
			// The idDb value is handed on to GetCollection. That is the only difference from the
			// GetByPk overload further down, which takes no idDb.
			anacesp_Collection coll = o.GetCollection(idDb);
			if( coll.Count > 0 )
				return coll[0];
			else
				return null;
		}
		/// <summary>
		/// Runs a SELECT built by the caller and returns one entity per row, in the order the
		/// reader returns them. Whatever Connection the caller put on cmd is replaced. The SELECT
		/// has to return every column GetByReaderRow reads by name; a missing one makes the reader
		/// throw, and that error surfaces as the wrapped Exception below.
		/// </summary>
		public static anacesp_Collection GetByDataReader(SqlCommand cmd, string idDb)
		{
			anacesp_Collection collection = new anacesp_Collection();
			// Each call creates its own connection from the string BranotorSql returns for idDb,
			// and disposes of it in the finally block. No connection is shared between calls.
			SqlConnection conn = new SqlConnection(BranotorSql.GetScringaconnessioneDbAlternativo(idDb));
			SqlDataReader rd = null;
			cmd.Connection = conn;
			// Open is called before the try, so a connection failure reaches the caller as the
			// original exception, not wrapped like the errors below.
			conn.Open();
			// firstRow makes the paging total be read from the first row only, not from every row.
			bool firstRow = true;
			try
			{
				rd = cmd.ExecuteReader();
				while( rd.Read() )
				{
					if( firstRow )
					{
							firstRow = false;
							try
							{
								// An optional totaleRigheQuery column carries a total row count
								// for paging. If the SELECT lacks it, or its value is not a boxed
								// int (a bigint fails this unboxing cast), the empty catch leaves
								// TotaleRighePerPaginazione as the collection already had it.
								collection.TotaleRighePerPaginazione = (int) rd["totaleRigheQuery"];
							}
							catch
							{}
					}
					// Rows are mapped one at a time. A conversion error in any row ends the whole
					// read, and the rows already collected are discarded with the exception.
					collection.Add( GetByReaderRow(rd) );
				}
			}
			catch( SqlException ex )
			{
				// The SqlException is rewrapped in a plain Exception that keeps the message and
				// holds the original as InnerException. A caller that catches SqlException
				// therefore has to look at InnerException. The general catch below does the same
				// for every other error.
				throw new Exception(ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message,ex);
			}
			finally
			{
				// rd is still null if ExecuteReader threw, hence the null test. The reader is
				// closed before its connection.
				if( rd != null && rd.IsClosed == false )
					rd.Close();
				conn.Close();
				conn.Dispose();
			}
			// An empty result gives an empty collection, not null.
			return collection;
		}
		#endregion
		
		
		#region non toccare

		#region public properties

		
		#region codditt
		/// <summary>
		/// First key part. AddParameters binds it as VarChar and Verifica caps it at 12 characters.
		/// The constructor leaves it null, so an unset key goes out as NULL.
		/// </summary>
		private string _codditt;
		public string codditt { 
			get {
				return _codditt; 
			}
			set
			{
				_codditt = value;
			}
		}
		#endregion
		#region ae_codcesp
		/// <summary>
		/// Second key part, also left null by the constructor. Together with codditt it forms the
		/// WHERE of both Update and Delete, so it decides which row those commands touch.
		/// </summary>
		private Nullable<Int32> _ae_codcesp;
		public Nullable<Int32> ae_codcesp { 
			get {
				return _ae_codcesp; 
			}
			set
			{
				_ae_codcesp = value;
			}
		}
		#endregion
		#region ae_descr1
		/// <summary>
		/// The constructor sets this to a single space rather than null, so a new entity writes a
		/// space unless the caller replaces it. Verifica allows up to 50 characters.
		/// </summary>
		private string _ae_descr1;
		public string ae_descr1 { 
			get {
				return _ae_descr1; 
			}
			set
			{
				_ae_descr1 = value;
			}
		}
		#endregion
		#region ae_descr2
		private string _ae_descr2;
		public string ae_descr2 { 
			get {
				return _ae_descr2; 
			}
			set
			{
				_ae_descr2 = value;
			}
		}
		#endregion
		#region ae_descr3
		private string _ae_descr3;
		public string ae_descr3 { 
			get {
				return _ae_descr3; 
			}
			set
			{
				_ae_descr3 = value;
			}
		}
		#endregion
		#region ae_codcace
		/// <summary>
		/// Int16 fields like this one are bound as SmallInt and read with Convert.ToInt16. That
		/// call throws OverflowException for a stored value outside -32768 to 32767, and the error
		/// then surfaces wrapped from GetByDataReader.
		/// </summary>
		private Nullable<Int16> _ae_codcace;
		public Nullable<Int16> ae_codcace { 
			get {
				return _ae_codcace; 
			}
			set
			{
				_ae_codcace = value;
			}
		}
		#endregion
		#region ae_speseman
		/// <summary>
		/// One-character flag field, limited to length 1 by Verifica. The constructor default is
		/// "N" here and "S" for each of the six fields that follow.
		/// </summary>
		private string _ae_speseman;
		public string ae_speseman { 
			get {
				return _ae_speseman; 
			}
			set
			{
				_ae_speseman = value;
			}
		}
		#endregion
		#region ae_ammtok
		private string _ae_ammtok;
		public string ae_ammtok { 
			get {
				return _ae_ammtok; 
			}
			set
			{
				_ae_ammtok = value;
			}
		}
		#endregion
		#region ae_ammant
		private string _ae_ammant;
		public string ae_ammant { 
			get {
				return _ae_ammant; 
			}
			set
			{
				_ae_ammant = value;
			}
		}
		#endregion
		#region ae_ammacc
		private string _ae_ammacc;
		public string ae_ammacc { 
			get {
				return _ae_ammacc; 
			}
			set
			{
				_ae_ammacc = value;
			}
		}
		#endregion
		#region ae_ammrid
		private string _ae_ammrid;
		public string ae_ammrid { 
			get {
				return _ae_ammrid; 
			}
			set
			{
				_ae_ammrid = value;
			}
		}
		#endregion
		#region ae_fisdim
		private string _ae_fisdim;
		public string ae_fisdim { 
			get {
				return _ae_fisdim; 
			}
			set
			{
				_ae_fisdim = value;
			}
		}
		#endregion
		#region ae_cividim
		private string _ae_cividim;
		public string ae_cividim { 
			get {
				return _ae_cividim; 
			}
			set
			{
				_ae_cividim = value;
			}
		}
		#endregion
		#region ae_alminis
		/// <summary>
		/// Decimal fields like this one are bound as SqlDbType.Float in AddParameters.
		/// ae_maxdedfisc is the exception and is bound as Decimal. All of them default to 0 in the
		/// constructor.
		/// </summary>
		private Nullable<decimal> _ae_alminis;
		public Nullable<decimal> ae_alminis { 
			get {
				return _ae_alminis; 
			}
			set
			{
				_ae_alminis = value;
			}
		}
		#endregion
		#region ae_alantic
		private Nullable<decimal> _ae_alantic;
		public Nullable<decimal> ae_alantic { 
			get {
				return _ae_alantic; 
			}
			set
			{
				_ae_alantic = value;
			}
		}
		#endregion
		#region ae_alamacc
		private Nullable<decimal> _ae_alamacc;
		public Nullable<decimal> ae_alamacc { 
			get {
				return _ae_alamacc; 
			}
			set
			{
				_ae_alamacc = value;
			}
		}
		#endregion
		#region ae_alamrid
		private Nullable<decimal> _ae_alamrid;
		public Nullable<decimal> ae_alamrid { 
			get {
				return _ae_alamrid; 
			}
			set
			{
				_ae_alamrid = value;
			}
		}
		#endregion
		#region ae_civalminis
		private Nullable<decimal> _ae_civalminis;
		public Nullable<decimal> ae_civalminis { 
			get {
				return _ae_civalminis; 
			}
			set
			{
				_ae_civalminis = value;
			}
		}
		#endregion
		#region ae_civalantic
		private Nullable<decimal> _ae_civalantic;
		public Nullable<decimal> ae_civalantic { 
			get {
				return _ae_civalantic; 
			}
			set
			{
				_ae_civalantic = value;
			}
		}
		#endregion
		#region ae_civalamacc
		private Nullable<decimal> _ae_civalamacc;
		public Nullable<decimal> ae_civalamacc { 
			get {
				return _ae_civalamacc; 
			}
			set
			{
				_ae_civalamacc = value;
			}
		}
		#endregion
		#region ae_civalamrid
		private Nullable<decimal> _ae_civalamrid;
		public Nullable<decimal> ae_civalamrid { 
			get {
				return _ae_civalamrid; 
			}
			set
			{
				_ae_civalamrid = value;
			}
		}
		#endregion
		#region ae_nuousa
		private string _ae_nuousa;
		public string ae_nuousa { 
			get {
				return _ae_nuousa; 
			}
			set
			{
				_ae_nuousa = value;
			}
		}
		#endregion
		#region ae_status
		private Nullable<Int16> _ae_status;
		public Nullable<Int16> ae_status { 
			get {
				return _ae_status; 
			}
			set
			{
				_ae_status = value;
			}
		}
		#endregion
		#region ae_percindfisc
		private Nullable<decimal> _ae_percindfisc;
		public Nullable<decimal> ae_percindfisc { 
			get {
				return _ae_percindfisc; 
			}
			set
			{
				_ae_percindfisc = value;
			}
		}
		#endregion
		#region ae_maxdedfisc
		/// <summary>
		/// The only decimal field that AddParameters binds as SqlDbType.Decimal rather than Float.
		/// </summary>
		private Nullable<decimal> _ae_maxdedfisc;
		public Nullable<decimal> ae_maxdedfisc { 
			get {
				return _ae_maxdedfisc; 
			}
			set
			{
				_ae_maxdedfisc = value;
			}
		}
		#endregion
		#region ae_annoacq
		private Nullable<Int16> _ae_annoacq;
		public Nullable<Int16> ae_annoacq { 
			get {
				return _ae_annoacq; 
			}
			set
			{
				_ae_annoacq = value;
			}
		}
		#endregion
		#region ae_aniniz
		private Nullable<Int16> _ae_aniniz;
		public Nullable<Int16> ae_aniniz { 
			get {
				return _ae_aniniz; 
			}
			set
			{
				_ae_aniniz = value;
			}
		}
		#endregion
		#region ae_codcepr
		private Nullable<Int32> _ae_codcepr;
		public Nullable<Int32> ae_codcepr { 
			get {
				return _ae_codcepr; 
			}
			set
			{
				_ae_codcepr = value;
			}
		}
		#endregion
		#region ae_civstatus
		private Nullable<Int16> _ae_civstatus;
		public Nullable<Int16> ae_civstatus { 
			get {
				return _ae_civstatus; 
			}
			set
			{
				_ae_civstatus = value;
			}
		}
		#endregion
		#region ae_tipoamm
		private Nullable<Int16> _ae_tipoamm;
		public Nullable<Int16> ae_tipoamm { 
			get {
				return _ae_tipoamm; 
			}
			set
			{
				_ae_tipoamm = value;
			}
		}
		#endregion
		#region ae_civtipoamm
		private Nullable<Int16> _ae_civtipoamm;
		public Nullable<Int16> ae_civtipoamm { 
			get {
				return _ae_civtipoamm; 
			}
			set
			{
				_ae_civtipoamm = value;
			}
		}
		#endregion
		#region ae_matric
		/// <summary>
		/// No constructor default, so on a new entity it stays null and goes out as NULL. Verifica
		/// caps it at 30 characters.
		/// </summary>
		private string _ae_matric;
		public string ae_matric { 
			get {
				return _ae_matric; 
			}
			set
			{
				_ae_matric = value;
			}
		}
		#endregion
		#region ae_locaz
		private Nullable<Int32> _ae_locaz;
		public Nullable<Int32> ae_locaz { 
			get {
				return _ae_locaz; 
			}
			set
			{
				_ae_locaz = value;
			}
		}
		#endregion
		#region ae_tipoce
		/// <summary>
		/// Defaults to "P" in the constructor and is limited to one character.
		/// </summary>
		private string _ae_tipoce;
		public string ae_tipoce { 
			get {
				return _ae_tipoce; 
			}
			set
			{
				_ae_tipoce = value;
			}
		}
		#endregion
		#region ae_punto
		/// <summary>
		/// Defaults to a single space. Unlike the one-character flags, its Verifica limit is 8
		/// characters.
		/// </summary>
		private string _ae_punto;
		public string ae_punto { 
			get {
				return _ae_punto; 
			}
			set
			{
				_ae_punto = value;
			}
		}
		#endregion
		#region ae_tipbene
		/// <summary>
		/// Defaults to "M" in the constructor and is limited to one character.
		/// </summary>
		private string _ae_tipbene;
		public string ae_tipbene { 
			get {
				return _ae_tipbene; 
			}
			set
			{
				_ae_tipbene = value;
			}
		}
		#endregion
		#region ae_alsim
		private Nullable<decimal> _ae_alsim;
		public Nullable<decimal> ae_alsim { 
			get {
				return _ae_alsim; 
			}
			set
			{
				_ae_alsim = value;
			}
		}
		#endregion
		#region ae_civalsim
		private Nullable<decimal> _ae_civalsim;
		public Nullable<decimal> ae_civalsim { 
			get {
				return _ae_civalsim; 
			}
			set
			{
				_ae_civalsim = value;
			}
		}
		#endregion
		#region ae_alorig
		private Nullable<decimal> _ae_alorig;
		public Nullable<decimal> ae_alorig { 
			get {
				return _ae_alorig; 
			}
			set
			{
				_ae_alorig = value;
			}
		}
		#endregion
		#region ae_usoprom
		private string _ae_usoprom;
		public string ae_usoprom { 
			get {
				return _ae_usoprom; 
			}
			set
			{
				_ae_usoprom = value;
			}
		}
		#endregion
		#region ae_codlmup
		private Nullable<Int16> _ae_codlmup;
		public Nullable<Int16> ae_codlmup { 
			get {
				return _ae_codlmup; 
			}
			set
			{
				_ae_codlmup = value;
			}
		}
		#endregion
		#region ae_spesab
		private string _ae_spesab;
		public string ae_spesab { 
			get {
				return _ae_spesab; 
			}
			set
			{
				_ae_spesab = value;
			}
		}
		#endregion
		#region ae_civspesab
		private string _ae_civspesab;
		public string ae_civspesab { 
			get {
				return _ae_civspesab; 
			}
			set
			{
				_ae_civspesab = value;
			}
		}
		#endregion
		#region ae_conto
		private Nullable<Int32> _ae_conto;
		public Nullable<Int32> ae_conto { 
			get {
				return _ae_conto; 
			}
			set
			{
				_ae_conto = value;
			}
		}
		#endregion
		#region ae_percmr
		private Nullable<decimal> _ae_percmr;
		public Nullable<decimal> ae_percmr { 
			get {
				return _ae_percmr; 
			}
			set
			{
				_ae_percmr = value;
			}
		}
		#endregion
		#region ae_soggcanm
		private string _ae_soggcanm;
		public string ae_soggcanm { 
			get {
				return _ae_soggcanm; 
			}
			set
			{
				_ae_soggcanm = value;
			}
		}
		#endregion
		#region ae_investim
		private string _ae_investim;
		public string ae_investim { 
			get {
				return _ae_investim; 
			}
			set
			{
				_ae_investim = value;
			}
		}
		#endregion
		#region ae_agev388
		private string _ae_agev388;
		public string ae_agev388 { 
			get {
				return _ae_agev388; 
			}
			set
			{
				_ae_agev388 = value;
			}
		}
		#endregion
		#region ae_ricavstu
		private string _ae_ricavstu;
		public string ae_ricavstu { 
			get {
				return _ae_ricavstu; 
			}
			set
			{
				_ae_ricavstu = value;
			}
		}
		#endregion
		#region ae_coce
		private Nullable<Int16> _ae_coce;
		public Nullable<Int16> ae_coce { 
			get {
				return _ae_coce; 
			}
			set
			{
				_ae_coce = value;
			}
		}
		#endregion
		#region ae_codtpce
		private Nullable<Int16> _ae_codtpce;
		public Nullable<Int16> ae_codtpce { 
			get {
				return _ae_codtpce; 
			}
			set
			{
				_ae_codtpce = value;
			}
		}
		#endregion
		#region ae_dataacq
		/// <summary>
		/// The constructor sets this to 1 January 1900 rather than null, so a new entity sends that
		/// date unless it is replaced. NN_ae_dataacq and ae_dataacq_Str read and write this same
		/// field.
		/// </summary>
		private Nullable<DateTime> _ae_dataacq;
		public Nullable<DateTime> ae_dataacq { 
			get {
				return _ae_dataacq; 
			}
			set
			{
				_ae_dataacq = value;
			}
		}
		#region ae_dataacq_Str
		/// <summary>
		/// Text form of ae_dataacq, converted through BranotorConvert in both directions. Setting it
		/// replaces the underlying date, and what the conversion yields for empty or unparsable
		/// text is decided by ToDatetimeOrNull.
		/// </summary>
		public string ae_dataacq_Str { 
			get {
				return  BranotorConvert.ToDataString(_ae_dataacq);
			}
			set
			{
				_ae_dataacq = BranotorConvert.ToDatetimeOrNull(value);
			}
		}
		#endregion
		#endregion
		#region ae_datainiz
		private Nullable<DateTime> _ae_datainiz;
		public Nullable<DateTime> ae_datainiz { 
			get {
				return _ae_datainiz; 
			}
			set
			{
				_ae_datainiz = value;
			}
		}
		#region ae_datainiz_Str
		/// <summary>
		/// Text view of _ae_datainiz through the same BranotorConvert pair used by ae_dataacq_Str.
		/// Assigning text overwrites the date field directly.
		/// </summary>
		public string ae_datainiz_Str { 
			get {
				return  BranotorConvert.ToDataString(_ae_datainiz);
			}
			set
			{
				_ae_datainiz = BranotorConvert.ToDatetimeOrNull(value);
			}
		}
		#endregion
		#endregion
		#region ae_mincalcut
		private Nullable<Int16> _ae_mincalcut;
		public Nullable<Int16> ae_mincalcut { 
			get {
				return _ae_mincalcut; 
			}
			set
			{
				_ae_mincalcut = value;
			}
		}
		#endregion

		/// <summary>
		/// The nullable value is boxed to object, and Convert.ToInt32(object) returns 0 for null.
		/// An unset key therefore reads as 0 without reaching the catch, and a stored 0 and a
		/// missing value look the same through this property.
		/// </summary>
		public Int32 NN_ae_codcesp {
			get {
				try { return Convert.ToInt32( _ae_codcesp ); } catch { return 0; }
			}
		}

		/// <summary>
		/// Same rule through Convert.ToInt16: null reads as 0, and the catch matters only if the
		/// conversion throws.
		/// </summary>
		public Int16 NN_ae_codcace {
			get {
				try { return Convert.ToInt16( _ae_codcace ); } catch { return 0; }
			}
		}

		/// <summary>
		/// Convert.ToDecimal(object) returns 0 for a null boxed value. Null and a stored 0 both
		/// read as 0 here and in the other decimal NN_ properties below.
		/// </summary>
		public decimal NN_ae_alminis {
			get {
				try { return Convert.ToDecimal( _ae_alminis ); } catch { return 0; }
			}
		}

		public decimal NN_ae_alantic {
			get {
				try { return Convert.ToDecimal( _ae_alantic ); } catch { return 0; }
			}
		}

		public decimal NN_ae_alamacc {
			get {
				try { return Convert.ToDecimal( _ae_alamacc ); } catch { return 0; }
			}
		}

		public decimal NN_ae_alamrid {
			get {
				try { return Convert.ToDecimal( _ae_alamrid ); } catch { return 0; }
			}
		}

		public decimal NN_ae_civalminis {
			get {
				try { return Convert.ToDecimal( _ae_civalminis ); } catch { return 0; }
			}
		}

		public decimal NN_ae_civalantic {
			get {
				try { return Convert.ToDecimal( _ae_civalantic ); } catch { return 0; }
			}
		}

		public decimal NN_ae_civalamacc {
			get {
				try { return Convert.ToDecimal( _ae_civalamacc ); } catch { return 0; }
			}
		}

		public decimal NN_ae_civalamrid {
			get {
				try { return Convert.ToDecimal( _ae_civalamrid ); } catch { return 0; }
			}
		}

		/// <summary>
		/// Null reads as 0, the same as the constructor default, so this property cannot show
		/// whether the value was ever set.
		/// </summary>
		public Int16 NN_ae_status {
			get {
				try { return Convert.ToInt16( _ae_status ); } catch { return 0; }
			}
		}

		public decimal NN_ae_percindfisc {
			get {
				try { return Convert.ToDecimal( _ae_percindfisc ); } catch { return 0; }
			}
		}

		public decimal NN_ae_maxdedfisc {
			get {
				try { return Convert.ToDecimal( _ae_maxdedfisc ); } catch { return 0; }
			}
		}

		public Int16 NN_ae_annoacq {
			get {
				try { return Convert.ToInt16( _ae_annoacq ); } catch { return 0; }
			}
		}

		public Int16 NN_ae_aniniz {
			get {
				try { return Convert.ToInt16( _ae_aniniz ); } catch { return 0; }
			}
		}

		/// <summary>
		/// Null reads as 0, the same as the constructor default.
		/// </summary>
		public Int32 NN_ae_codcepr {
			get {
				try { return Convert.ToInt32( _ae_codcepr ); } catch { return 0; }
			}
		}

		public Int16 NN_ae_civstatus {
			get {
				try { return Convert.ToInt16( _ae_civstatus ); } catch { return 0; }
			}
		}

		public Int16 NN_ae_tipoamm {
			get {
				try { return Convert.ToInt16( _ae_tipoamm ); } catch { return 0; }
			}
		}

		public Int16 NN_ae_civtipoamm {
			get {
				try { return Convert.ToInt16( _ae_civtipoamm ); } catch { return 0; }
			}
		}

		public Int32 NN_ae_locaz {
			get {
				try { return Convert.ToInt32( _ae_locaz ); } catch { return 0; }
			}
		}

		public decimal NN_ae_alsim {
			get {
				try { return Convert.ToDecimal( _ae_alsim ); } catch { return 0; }
			}
		}

		public decimal NN_ae_civalsim {
			get {
				try { return Convert.ToDecimal( _ae_civalsim ); } catch { return 0; }
			}
		}

		public decimal NN_ae_alorig {
			get {
				try { return Convert.ToDecimal( _ae_alorig ); } catch { return 0; }
			}
		}

		public Int16 NN_ae_codlmup {
			get {
				try { return Convert.ToInt16( _ae_codlmup ); } catch { return 0; }
			}
		}

		/// <summary>
		/// Null reads as 0 through Convert.ToInt32, like the other Int32 NN_ properties.
		/// </summary>
		public Int32 NN_ae_conto {
			get {
				try { return Convert.ToInt32( _ae_conto ); } catch { return 0; }
			}
		}

		public decimal NN_ae_percmr {
			get {
				try { return Convert.ToDecimal( _ae_percmr ); } catch { return 0; }
			}
		}

		public Int16 NN_ae_coce {
			get {
				try { return Convert.ToInt16( _ae_coce ); } catch { return 0; }
			}
		}

		public Int16 NN_ae_codtpce {
			get {
				try { return Convert.ToInt16( _ae_codtpce ); } catch { return 0; }
			}
		}

		/// <summary>
		/// A null date boxes to null, and Convert.ToDateTime(object) returns DateTime.MinValue for
		/// null. An unset date therefore reads as 1 January of year 1, not 1900. The 1 January 1900
		/// value comes only from the catch or from the constructor default stored in the field.
		/// </summary>
		public DateTime NN_ae_dataacq {
			get {
				try { return Convert.ToDateTime( _ae_dataacq ); } catch { return new DateTime(1900, 1, 1); }
			}
		}

		/// <summary>
		/// Same as NN_ae_dataacq: null gives DateTime.MinValue, and 1900 appears only from the
		/// catch or from the field's constructor default.
		/// </summary>
		public DateTime NN_ae_datainiz {
			get {
				try { return Convert.ToDateTime( _ae_datainiz ); } catch { return new DateTime(1900, 1, 1); }
			}
		}

		public Int16 NN_ae_mincalcut {
			get {
				try { return Convert.ToInt16( _ae_mincalcut ); } catch { return 0; }
			}
		}


		/// <summary>
		/// Set true by the constructor and false by GetByReaderRow. Insert, Update and Save leave
		/// it as it is, so it changes only through the setter or when a row is loaded.
		/// </summary>
		private bool _IsNew;
		public bool IsNew
		{
			get { return _IsNew; }
			set { _IsNew = value; }
		}

		#endregion
		
		#region constructors
		/// <summary>
		/// Marks the entity as new and fills the non-key fields with defaults. descr1 and punto get
		/// a single space, the flags get "N", "S", "P" or "M", numbers get 0 and both dates get 1
		/// January 1900. The key parts, ae_descr2, ae_descr3 and ae_matric stay null.
		/// GetByReaderRow also starts from this constructor, which decides what NULL columns read
		/// back as.
		/// </summary>
		public anacesp()
		{
			IsNew = true;
			
			_ae_descr1 = " ";
			_ae_codcace = 0;
			_ae_speseman = "N";
			_ae_ammtok = "S";
			_ae_ammant = "S";
			_ae_ammacc = "S";
			_ae_ammrid = "S";
			_ae_fisdim = "S";
			_ae_cividim = "S";
			_ae_alminis = 0;
			_ae_alantic = 0;
			_ae_alamacc = 0;
			_ae_alamrid = 0;
			_ae_civalminis = 0;
			_ae_civalantic = 0;
			_ae_civalamacc = 0;
			_ae_civalamrid = 0;
			_ae_nuousa = "N";
			_ae_status = 0;
			_ae_percindfisc = 0;
			_ae_maxdedfisc = 0;
			_ae_annoacq = 0;
			_ae_aniniz = 0;
			_ae_codcepr = 0;
			_ae_civstatus = 0;
			_ae_tipoamm = 0;
			_ae_civtipoamm = 0;
			_ae_locaz = 0;
			_ae_tipoce = "P";
			_ae_punto = " ";
			_ae_tipbene = "M";
			_ae_alsim = 0;
			_ae_civalsim = 0;
			_ae_alorig = 0;
			_ae_usoprom = "N";
			_ae_codlmup = 0;
			_ae_spesab = "N";
			_ae_civspesab = "N";
			_ae_conto = 0;
			_ae_percmr = 0;
			_ae_soggcanm = "N";
			_ae_investim = "N";
			_ae_agev388 = "N";
			_ae_ricavstu = "N";
			_ae_coce = 0;
			_ae_codtpce = 0;
			// Parsing "01/01/1900" with the it-IT culture gives 1 January 1900. Because day and
			// month are both 01, the day-first order of that culture does not change the result.
			_ae_dataacq = DateTime.Parse("01/01/1900", new System.Globalization.CultureInfo("it-IT", false)) ;
			_ae_datainiz = DateTime.Parse("01/01/1900", new System.Globalization.CultureInfo("it-IT", false)) ;
			_ae_mincalcut = 0;
		}

		/// <summary>
		/// Builds an entity from the reader's current row. A column is copied only when it is not
		/// DBNull, so a NULL column keeps the constructor default. For example, NULL ae_speseman
		/// reads back as "N" and NULL ae_dataacq as 1 January 1900, while NULL ae_descr2 stays
		/// null. Saving such an entity writes the default back, not NULL.
		/// </summary>
		private static anacesp GetByReaderRow(SqlDataReader rd)
		{
			anacesp tmpEntity = new anacesp();
				// Columns are looked up by name, so their order in the SELECT does not matter. Any
				// column absent from the result makes the indexer throw IndexOutOfRangeException.
				if( rd["codditt"] != System.DBNull.Value )
				 	tmpEntity.codditt = Convert.ToString(rd["codditt"]);
 				// Convert.ToInt32 accepts any convertible numeric value here, so a wider or
 				// narrower integer column works as long as the value fits in Int32. A value that
 				// does not fit throws OverflowException.
 				if( rd["ae_codcesp"] != System.DBNull.Value )
				 	tmpEntity.ae_codcesp = Convert.ToInt32(rd["ae_codcesp"]);
 				if( rd["ae_descr1"] != System.DBNull.Value )
				 	tmpEntity.ae_descr1 = Convert.ToString(rd["ae_descr1"]);
 				if( rd["ae_descr2"] != System.DBNull.Value )
				 	tmpEntity.ae_descr2 = Convert.ToString(rd["ae_descr2"]);
 				if( rd["ae_descr3"] != System.DBNull.Value )
				 	tmpEntity.ae_descr3 = Convert.ToString(rd["ae_descr3"]);
 				if( rd["ae_codcace"] != System.DBNull.Value )
				 	tmpEntity.ae_codcace = Convert.ToInt16(rd["ae_codcace"]);
 				if( rd["ae_speseman"] != System.DBNull.Value )
				 	tmpEntity.ae_speseman = Convert.ToString(rd["ae_speseman"]);
 				if( rd["ae_ammtok"] != System.DBNull.Value )
				 	tmpEntity.ae_ammtok = Convert.ToString(rd["ae_ammtok"]);
 				if( rd["ae_ammant"] != System.DBNull.Value )
				 	tmpEntity.ae_ammant = Convert.ToString(rd["ae_ammant"]);
 				if( rd["ae_ammacc"] != System.DBNull.Value )
				 	tmpEntity.ae_ammacc = Convert.ToString(rd["ae_ammacc"]);
 				if( rd["ae_ammrid"] != System.DBNull.Value )
				 	tmpEntity.ae_ammrid = Convert.ToString(rd["ae_ammrid"]);
 				if( rd["ae_fisdim"] != System.DBNull.Value )
				 	tmpEntity.ae_fisdim = Convert.ToString(rd["ae_fisdim"]);
 				if( rd["ae_cividim"] != System.DBNull.Value )
				 	tmpEntity.ae_cividim = Convert.ToString(rd["ae_cividim"]);
 				// Convert.ToDecimal accepts a float or real column value as well as a decimal one.
 				// A floating value is converted to the nearest decimal the conversion yields.
 				if( rd["ae_alminis"] != System.DBNull.Value )
				 	tmpEntity.ae_alminis = Convert.ToDecimal(rd["ae_alminis"]);
 				if( rd["ae_alantic"] != System.DBNull.Value )
				 	tmpEntity.ae_alantic = Convert.ToDecimal(rd["ae_alantic"]);
 				if( rd["ae_alamacc"] != System.DBNull.Value )
				 	tmpEntity.ae_alamacc = Convert.ToDecimal(rd["ae_alamacc"]);
 				if( rd["ae_alamrid"] != System.DBNull.Value )
				 	tmpEntity.ae_alamrid = Convert.ToDecimal(rd["ae_alamrid"]);
 				if( rd["ae_civalminis"] != System.DBNull.Value )
				 	tmpEntity.ae_civalminis = Convert.ToDecimal(rd["ae_civalminis"]);
 				if( rd["ae_civalantic"] != System.DBNull.Value )
				 	tmpEntity.ae_civalantic = Convert.ToDecimal(rd["ae_civalantic"]);
 				if( rd["ae_civalamacc"] != System.DBNull.Value )
				 	tmpEntity.ae_civalamacc = Convert.ToDecimal(rd["ae_civalamacc"]);
 				if( rd["ae_civalamrid"] != System.DBNull.Value )
				 	tmpEntity.ae_civalamrid = Convert.ToDecimal(rd["ae_civalamrid"]);
 				if( rd["ae_nuousa"] != System.DBNull.Value )
				 	tmpEntity.ae_nuousa = Convert.ToString(rd["ae_nuousa"]);
 				if( rd["ae_status"] != System.DBNull.Value )
				 	tmpEntity.ae_status = Convert.ToInt16(rd["ae_status"]);
 				if( rd["ae_percindfisc"] != System.DBNull.Value )
				 	tmpEntity.ae_percindfisc = Convert.ToDecimal(rd["ae_percindfisc"]);
 				if( rd["ae_maxdedfisc"] != System.DBNull.Value )
				 	tmpEntity.ae_maxdedfisc = Convert.ToDecimal(rd["ae_maxdedfisc"]);
 				if( rd["ae_annoacq"] != System.DBNull.Value )
				 	tmpEntity.ae_annoacq = Convert.ToInt16(rd["ae_annoacq"]);
 				if( rd["ae_aniniz"] != System.DBNull.Value )
				 	tmpEntity.ae_aniniz = Convert.ToInt16(rd["ae_aniniz"]);
 				if( rd["ae_codcepr"] != System.DBNull.Value )
				 	tmpEntity.ae_codcepr = Convert.ToInt32(rd["ae_codcepr"]);
 				if( rd["ae_civstatus"] != System.DBNull.Value )
				 	tmpEntity.ae_civstatus = Convert.ToInt16(rd["ae_civstatus"]);
 				if( rd["ae_tipoamm"] != System.DBNull.Value )
				 	tmpEntity.ae_tipoamm = Convert.ToInt16(rd["ae_tipoamm"]);
 				if( rd["ae_civtipoamm"] != System.DBNull.Value )
				 	tmpEntity.ae_civtipoamm = Convert.ToInt16(rd["ae_civtipoamm"]);
 				if( rd["ae_matric"] != System.DBNull.Value )
				 	tmpEntity.ae_matric = Convert.ToString(rd["ae_matric"]);
 				if( rd["ae_locaz"] != System.DBNull.Value )
				 	tmpEntity.ae_locaz = Convert.ToInt32(rd["ae_locaz"]);
 				if( rd["ae_tipoce"] != System.DBNull.Value )
				 	tmpEntity.ae_tipoce = Convert.ToString(rd["ae_tipoce"]);
 				if( rd["ae_punto"] != System.DBNull.Value )
				 	tmpEntity.ae_punto = Convert.ToString(rd["ae_punto"]);
 				if( rd["ae_tipbene"] != System.DBNull.Value )
				 	tmpEntity.ae_tipbene = Convert.ToString(rd["ae_tipbene"]);
 				if( rd["ae_alsim"] != System.DBNull.Value )
				 	tmpEntity.ae_alsim = Convert.ToDecimal(rd["ae_alsim"]);
 				if( rd["ae_civalsim"] != System.DBNull.Value )
				 	tmpEntity.ae_civalsim = Convert.ToDecimal(rd["ae_civalsim"]);
 				if( rd["ae_alorig"] != System.DBNull.Value )
				 	tmpEntity.ae_alorig = Convert.ToDecimal(rd["ae_alorig"]);
 				if( rd["ae_usoprom"] != System.DBNull.Value )
				 	tmpEntity.ae_usoprom = Convert.ToString(rd["ae_usoprom"]);
 				if( rd["ae_codlmup"] != System.DBNull.Value )
				 	tmpEntity.ae_codlmup = Convert.ToInt16(rd["ae_codlmup"]);
 				if( rd["ae_spesab"] != System.DBNull.Value )
				 	tmpEntity.ae_spesab = Convert.ToString(rd["ae_spesab"]);
 				if( rd["ae_civspesab"] != System.DBNull.Value )
				 	tmpEntity.ae_civspesab = Convert.ToString(rd["ae_civspesab"]);
 				if( rd["ae_conto"] != System.DBNull.Value )
				 	tmpEntity.ae_conto = Convert.ToInt32(rd["ae_conto"]);
 				if( rd["ae_percmr"] != System.DBNull.Value )
				 	tmpEntity.ae_percmr = Convert.ToDecimal(rd["ae_percmr"]);
 				if( rd["ae_soggcanm"] != System.DBNull.Value )
				 	tmpEntity.ae_soggcanm = Convert.ToString(rd["ae_soggcanm"]);
 				if( rd["ae_investim"] != System.DBNull.Value )
				 	tmpEntity.ae_investim = Convert.ToString(rd["ae_investim"]);
 				if( rd["ae_agev388"] != System.DBNull.Value )
				 	tmpEntity.ae_agev388 = Convert.ToString(rd["ae_agev388"]);
 				if( rd["ae_ricavstu"] != System.DBNull.Value )
				 	tmpEntity.ae_ricavstu = Convert.ToString(rd["ae_ricavstu"]);
 				if( rd["ae_coce"] != System.DBNull.Value )
				 	tmpEntity.ae_coce = Convert.ToInt16(rd["ae_coce"]);
 				if( rd["ae_codtpce"] != System.DBNull.Value )
				 	tmpEntity.ae_codtpce = Convert.ToInt16(rd["ae_codtpce"]);
 				// For a datetime column the reader yields a boxed DateTime, which
 				// Convert.ToDateTime returns unchanged. A string value would instead be parsed
 				// with the current culture.
 				if( rd["ae_dataacq"] != System.DBNull.Value )
				 	tmpEntity.ae_dataacq = Convert.ToDateTime(rd["ae_dataacq"]);
 				if( rd["ae_datainiz"] != System.DBNull.Value )
				 	tmpEntity.ae_datainiz = Convert.ToDateTime(rd["ae_datainiz"]);
 				if( rd["ae_mincalcut"] != System.DBNull.Value )
				 	tmpEntity.ae_mincalcut = Convert.ToInt16(rd["ae_mincalcut"]);
				// Marks the entity as loaded, so a later Save issues an UPDATE keyed on the
				// codditt and ae_codcesp values just read.
				tmpEntity.IsNew = false;
			return tmpEntity;
			
		}

		/// <summary>
		/// Reads every row and column of anacesp through the default-connection overload. There is
		/// no filter on codditt and, with no ORDER BY, no guaranteed row order.
		/// </summary>
		public static anacesp_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM anacesp "));
		}

		/// <summary>
		/// ColsOrder is checked by VerificaOrdinamento before it is concatenated into the ORDER BY,
		/// for example "ae_descr1 DESC, ae_codcesp". Text that fails the check throws
		/// ArgumentException before any query runs.
		/// </summary>
		public static anacesp_Collection GetAllCollection_Ord(string ColsOrder)
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM anacesp ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}

		/// <summary>
		/// Returns raw rows through BranotorSql as a DataTable. Constructor defaults are not applied
		/// to NULL columns, unlike the collection methods.
		/// </summary>
		public static DataTable GetAllDatatable()
		{
			DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM anacesp");
			
			return dt;
		}

		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			// Same validation as GetAllCollection_Ord. The result is a DataTable built by
			// BranotorSql rather than entities.
			DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM anacesp ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
			
			return dt;
		}

		//accetta solo nomi di colonna, eventualmente seguiti da ASC/DESC, separati da virgola
		private static string VerificaOrdinamento(string ColsOrder)
		{
			// Null or empty text is returned untouched, with no check, so the ORDER BY built by
			// the callers has nothing after it.
			if( string.IsNullOrEmpty(ColsOrder) )
				return ColsOrder;
			// The pattern accepts a comma-separated list of names, each made of letters, digits,
			// underscores or dots and starting with a letter or underscore. Each name may be
			// wrapped in square brackets and may be followed by ASC or DESC in any case.
			// "[ae_codcesp] asc, codditt" passes, while "codditt; x" fails on the semicolon and
			// "len(codditt)" fails on the parenthesis. Names are checked for shape only, not
			// against Columns.
			if( Regex.IsMatch(ColsOrder, @"^\s*\[?[A-Za-z_][A-Za-z0-9_\.]*\]?(\s+(ASC|DESC))?\s*(,\s*\[?[A-Za-z_][A-Za-z0-9_\.]*\]?(\s+(ASC|DESC))?\s*)*$", RegexOptions.IgnoreCase) == false )
				throw new ArgumentException("Ordinamento non valido");
			// Text that passes is returned exactly as given, not normalised.
			return ColsOrder;
		}

			
		//restituisce una collection raccogliendo i dati da una SqlCommand
		public static anacesp_Collection GetByDataReader(SqlCommand cmd)
			{
			// Same mapping as the idDb overload, but the connection comes from
			// BranotorSql.ConnectionString.
			anacesp_Collection collection = new anacesp_Collection();
			SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = conn;
			conn.Open();
            // The two GetByDataReader overloads share no code. A change to the paging read, the
            // mapping loop or the error wrapping has to be made in both.
            bool firstRow = true;
    		try
			{
				rd = cmd.ExecuteReader();
				while( rd.Read() )
				{
					if( firstRow )
					{
							firstRow = false;
							try
							{
								// Same optional paging total as the idDb overload. A missing or
								// non-int totaleRigheQuery is silently ignored.
								collection.TotaleRighePerPaginazione = (int) rd["totaleRigheQuery"];
							}
							catch
							{}
					}
					collection.Add( GetByReaderRow(rd) );
				}
			}
			catch( SqlException ex )
			{
				throw new Exception(ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message,ex);
			}
			finally
			{
				if( rd != null && rd.IsClosed == false )
					rd.Close();
				conn.Close();
				conn.Dispose();
			}
			return collection;
		}
		
		#region public static Get..By--PkDbType--

		/// <summary>
		/// Same two-condition lookup as the idDb overload, but GetCollection is called without a
		/// database id. It returns the first match, or null when no row matches.
		/// </summary>
		public static anacesp GetByPk(object par_codditt, object par_ae_codcesp)
		{
			anacesp_Query o = new anacesp_Query();
			
			o.AddWhereUguale(Columns.codditt, par_codditt);
			o.AddWhereUguale(Columns.ae_codcesp, par_ae_codcesp);
			
			anacesp_Collection coll = o.GetCollection();
			if( coll.Count > 0 )
				return coll[0];
			else
				return null;
		}
		
		#endregion
		
		#endregion
		
		#region metodi di instanza per l'inserimento/modifica/cancellazione
		/// <summary>
		/// Adds one parameter per column, named "@" plus the column name; GetInsertCommand and
		/// GetUpdateCommand both use this same set. A null field becomes DBNull.Value, because a
		/// parameter whose Value is null counts as not supplied. SqlDbType is set after
		/// construction and overrides the type inferred from the value, so a NULL still carries its
		/// column type.
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
			// parametro is reused for every column. Each new SqlParameter is added to cmd before
			// the variable is overwritten.
			SqlParameter parametro; 
			
			//codditt
			if (_codditt == null)
			{
				parametro = new SqlParameter("@codditt", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@codditt", _codditt);
			}
			// No Size is set, so the VarChar length is taken from the value. Verifica has already
			// capped codditt at 12 characters by the time this runs.
			parametro.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parametro);
			//ae_codcesp
			if (_ae_codcesp == null)
			{
				parametro = new SqlParameter("@ae_codcesp", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_codcesp", _ae_codcesp);
			}
			// Int matches the Int32? field. The boxed value carries the number, and this line
			// fixes its wire type, including when it is DBNull.
			parametro.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(parametro);
			//ae_descr1
			if (_ae_descr1 == null)
			{
				parametro = new SqlParameter("@ae_descr1", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_descr1", _ae_descr1);
			}
			parametro.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parametro);
			//ae_descr2
			if (_ae_descr2 == null)
			{
				parametro = new SqlParameter("@ae_descr2", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_descr2", _ae_descr2);
			}
			parametro.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parametro);
			//ae_descr3
			if (_ae_descr3 == null)
			{
				parametro = new SqlParameter("@ae_descr3", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_descr3", _ae_descr3);
			}
			parametro.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parametro);
			//ae_codcace
			if (_ae_codcace == null)
			{
				parametro = new SqlParameter("@ae_codcace", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_codcace", _ae_codcace);
			}
			// SmallInt matches the Int16? fields. The same pairing holds for every Int16 field
			// below.
			parametro.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(parametro);
			//ae_speseman
			if (_ae_speseman == null)
			{
				parametro = new SqlParameter("@ae_speseman", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_speseman", _ae_speseman);
			}
			parametro.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parametro);
			//ae_ammtok
			if (_ae_ammtok == null)
			{
				parametro = new SqlParameter("@ae_ammtok", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_ammtok", _ae_ammtok);
			}
			parametro.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parametro);
			//ae_ammant
			if (_ae_ammant == null)
			{
				parametro = new SqlParameter("@ae_ammant", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_ammant", _ae_ammant);
			}
			parametro.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parametro);
			//ae_ammacc
			if (_ae_ammacc == null)
			{
				parametro = new SqlParameter("@ae_ammacc", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_ammacc", _ae_ammacc);
			}
			parametro.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parametro);
			//ae_ammrid
			if (_ae_ammrid == null)
			{
				parametro = new SqlParameter("@ae_ammrid", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_ammrid", _ae_ammrid);
			}
			parametro.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parametro);
			//ae_fisdim
			if (_ae_fisdim == null)
			{
				parametro = new SqlParameter("@ae_fisdim", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_fisdim", _ae_fisdim);
			}
			parametro.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parametro);
			//ae_cividim
			if (_ae_cividim == null)
			{
				parametro = new SqlParameter("@ae_cividim", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_cividim", _ae_cividim);
			}
			parametro.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parametro);
			//ae_alminis
			if (_ae_alminis == null)
			{
				parametro = new SqlParameter("@ae_alminis", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_alminis", _ae_alminis);
			}
			// ae_alminis is a decimal field, but it is sent as Float, so the server receives a
			// floating-point value. The same holds for each decimal field bound as Float below.
			parametro.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(parametro);
			//ae_alantic
			if (_ae_alantic == null)
			{
				parametro = new SqlParameter("@ae_alantic", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_alantic", _ae_alantic);
			}
			parametro.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(parametro);
			//ae_alamacc
			if (_ae_alamacc == null)
			{
				parametro = new SqlParameter("@ae_alamacc", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_alamacc", _ae_alamacc);
			}
			parametro.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(parametro);
			//ae_alamrid
			if (_ae_alamrid == null)
			{
				parametro = new SqlParameter("@ae_alamrid", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_alamrid", _ae_alamrid);
			}
			parametro.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(parametro);
			//ae_civalminis
			if (_ae_civalminis == null)
			{
				parametro = new SqlParameter("@ae_civalminis", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_civalminis", _ae_civalminis);
			}
			parametro.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(parametro);
			//ae_civalantic
			if (_ae_civalantic == null)
			{
				parametro = new SqlParameter("@ae_civalantic", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_civalantic", _ae_civalantic);
			}
			parametro.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(parametro);
			//ae_civalamacc
			if (_ae_civalamacc == null)
			{
				parametro = new SqlParameter("@ae_civalamacc", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_civalamacc", _ae_civalamacc);
			}
			parametro.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(parametro);
			//ae_civalamrid
			if (_ae_civalamrid == null)
			{
				parametro = new SqlParameter("@ae_civalamrid", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_civalamrid", _ae_civalamrid);
			}
			parametro.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(parametro);
			//ae_nuousa
			if (_ae_nuousa == null)
			{
				parametro = new SqlParameter("@ae_nuousa", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_nuousa", _ae_nuousa);
			}
			parametro.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parametro);
			//ae_status
			if (_ae_status == null)
			{
				parametro = new SqlParameter("@ae_status", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_status", _ae_status);
			}
			parametro.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(parametro);
			//ae_percindfisc
			if (_ae_percindfisc == null)
			{
				parametro = new SqlParameter("@ae_percindfisc", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_percindfisc", _ae_percindfisc);
			}
			parametro.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(parametro);
			//ae_maxdedfisc
			if (_ae_maxdedfisc == null)
			{
				parametro = new SqlParameter("@ae_maxdedfisc", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_maxdedfisc", _ae_maxdedfisc);
			}
			// Unlike the other decimal fields, ae_maxdedfisc is bound as SqlDbType.Decimal.
			parametro.SqlDbType = SqlDbType.Decimal;
			cmd.Parameters.Add(parametro);
			//ae_annoacq
			if (_ae_annoacq == null)
			{
				parametro = new SqlParameter("@ae_annoacq", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_annoacq", _ae_annoacq);
			}
			parametro.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(parametro);
			//ae_aniniz
			if (_ae_aniniz == null)
			{
				parametro = new SqlParameter("@ae_aniniz", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_aniniz", _ae_aniniz);
			}
			parametro.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(parametro);
			//ae_codcepr
			if (_ae_codcepr == null)
			{
				parametro = new SqlParameter("@ae_codcepr", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_codcepr", _ae_codcepr);
			}
			parametro.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(parametro);
			//ae_civstatus
			if (_ae_civstatus == null)
			{
				parametro = new SqlParameter("@ae_civstatus", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_civstatus", _ae_civstatus);
			}
			parametro.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(parametro);
			//ae_tipoamm
			if (_ae_tipoamm == null)
			{
				parametro = new SqlParameter("@ae_tipoamm", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_tipoamm", _ae_tipoamm);
			}
			parametro.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(parametro);
			//ae_civtipoamm
			if (_ae_civtipoamm == null)
			{
				parametro = new SqlParameter("@ae_civtipoamm", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_civtipoamm", _ae_civtipoamm);
			}
			parametro.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(parametro);
			//ae_matric
			if (_ae_matric == null)
			{
				parametro = new SqlParameter("@ae_matric", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_matric", _ae_matric);
			}
			parametro.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parametro);
			//ae_locaz
			if (_ae_locaz == null)
			{
				parametro = new SqlParameter("@ae_locaz", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_locaz", _ae_locaz);
			}
			parametro.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(parametro);
			//ae_tipoce
			if (_ae_tipoce == null)
			{
				parametro = new SqlParameter("@ae_tipoce", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_tipoce", _ae_tipoce);
			}
			parametro.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parametro);
			//ae_punto
			if (_ae_punto == null)
			{
				parametro = new SqlParameter("@ae_punto", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_punto", _ae_punto);
			}
			parametro.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parametro);
			//ae_tipbene
			if (_ae_tipbene == null)
			{
				parametro = new SqlParameter("@ae_tipbene", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_tipbene", _ae_tipbene);
			}
			parametro.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parametro);
			//ae_alsim
			if (_ae_alsim == null)
			{
				parametro = new SqlParameter("@ae_alsim", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_alsim", _ae_alsim);
			}
			parametro.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(parametro);
			//ae_civalsim
			if (_ae_civalsim == null)
			{
				parametro = new SqlParameter("@ae_civalsim", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_civalsim", _ae_civalsim);
			}
			parametro.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(parametro);
			//ae_alorig
			if (_ae_alorig == null)
			{
				parametro = new SqlParameter("@ae_alorig", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_alorig", _ae_alorig);
			}
			parametro.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(parametro);
			//ae_usoprom
			if (_ae_usoprom == null)
			{
				parametro = new SqlParameter("@ae_usoprom", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_usoprom", _ae_usoprom);
			}
			parametro.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parametro);
			//ae_codlmup
			if (_ae_codlmup == null)
			{
				parametro = new SqlParameter("@ae_codlmup", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_codlmup", _ae_codlmup);
			}
			parametro.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(parametro);
			//ae_spesab
			if (_ae_spesab == null)
			{
				parametro = new SqlParameter("@ae_spesab", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_spesab", _ae_spesab);
			}
			parametro.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parametro);
			//ae_civspesab
			if (_ae_civspesab == null)
			{
				parametro = new SqlParameter("@ae_civspesab", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_civspesab", _ae_civspesab);
			}
			parametro.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parametro);
			//ae_conto
			if (_ae_conto == null)
			{
				parametro = new SqlParameter("@ae_conto", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_conto", _ae_conto);
			}
			parametro.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(parametro);
			//ae_percmr
			if (_ae_percmr == null)
			{
				parametro = new SqlParameter("@ae_percmr", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_percmr", _ae_percmr);
			}
			parametro.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(parametro);
			//ae_soggcanm
			if (_ae_soggcanm == null)
			{
				parametro = new SqlParameter("@ae_soggcanm", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_soggcanm", _ae_soggcanm);
			}
			parametro.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parametro);
			//ae_investim
			if (_ae_investim == null)
			{
				parametro = new SqlParameter("@ae_investim", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_investim", _ae_investim);
			}
			parametro.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parametro);
			//ae_agev388
			if (_ae_agev388 == null)
			{
				parametro = new SqlParameter("@ae_agev388", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_agev388", _ae_agev388);
			}
			parametro.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parametro);
			//ae_ricavstu
			if (_ae_ricavstu == null)
			{
				parametro = new SqlParameter("@ae_ricavstu", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_ricavstu", _ae_ricavstu);
			}
			parametro.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parametro);
			//ae_coce
			if (_ae_coce == null)
			{
				parametro = new SqlParameter("@ae_coce", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_coce", _ae_coce);
			}
			parametro.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(parametro);
			//ae_codtpce
			if (_ae_codtpce == null)
			{
				parametro = new SqlParameter("@ae_codtpce", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_codtpce", _ae_codtpce);
			}
			parametro.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(parametro);
			//ae_dataacq
			if (_ae_dataacq == null)
			{
				parametro = new SqlParameter("@ae_dataacq", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_dataacq", _ae_dataacq);
			}
			// Dates are bound as SqlDbType.DateTime, whose range starts at 1 January 1753. The
			// constructor's 1900 default fits, but an earlier value such as DateTime.MinValue
			// fails when the command runs.
			parametro.SqlDbType = SqlDbType.DateTime;
			cmd.Parameters.Add(parametro);
			//ae_datainiz
			if (_ae_datainiz == null)
			{
				parametro = new SqlParameter("@ae_datainiz", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_datainiz", _ae_datainiz);
			}
			parametro.SqlDbType = SqlDbType.DateTime;
			cmd.Parameters.Add(parametro);
			//ae_mincalcut
			if (_ae_mincalcut == null)
			{
				parametro = new SqlParameter("@ae_mincalcut", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_mincalcut", _ae_mincalcut);
			}
			parametro.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(parametro);
		}

		/// <summary>
		/// Builds the INSERT without running it. Verifica runs first, so an over-long string throws
		/// before any parameter is built. The returned command has no Connection set; whoever
		/// executes it supplies one. All 54 columns are written, both key parts included.
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// Parameters are matched by name, so their order in the collection does not need to
			// follow this list. Every @name here must be one that AddParameters added.
			cmd.CommandText = "INSERT INTO anacesp(codditt, ae_codcesp, ae_descr1, ae_descr2, ae_descr3, ae_codcace, ae_speseman, ae_ammtok, ae_ammant, ae_ammacc, ae_ammrid, ae_fisdim, ae_cividim, ae_alminis, ae_alantic, ae_alamacc, ae_alamrid, ae_civalminis, ae_civalantic, ae_civalamacc, ae_civalamrid, ae_nuousa, ae_status, ae_percindfisc, ae_maxdedfisc, ae_annoacq, ae_aniniz, ae_codcepr, ae_civstatus, ae_tipoamm, ae_civtipoamm, ae_matric, ae_locaz, ae_tipoce, ae_punto, ae_tipbene, ae_alsim, ae_civalsim, ae_alorig, ae_usoprom, ae_codlmup, ae_spesab, ae_civspesab, ae_conto, ae_percmr, ae_soggcanm, ae_investim, ae_agev388, ae_ricavstu, ae_coce, ae_codtpce, ae_dataacq, ae_datainiz, ae_mincalcut) VALUES (@codditt, @ae_codcesp, @ae_descr1, @ae_descr2, @ae_descr3, @ae_codcace, @ae_speseman, @ae_ammtok, @ae_ammant, @ae_ammacc, @ae_ammrid, @ae_fisdim, @ae_cividim, @ae_alminis, @ae_alantic, @ae_alamacc, @ae_alamrid, @ae_civalminis, @ae_civalantic, @ae_civalamacc, @ae_civalamrid, @ae_nuousa, @ae_status, @ae_percindfisc, @ae_maxdedfisc, @ae_annoacq, @ae_aniniz, @ae_codcepr, @ae_civstatus, @ae_tipoamm, @ae_civtipoamm, @ae_matric, @ae_locaz, @ae_tipoce, @ae_punto, @ae_tipbene, @ae_alsim, @ae_civalsim, @ae_alorig, @ae_usoprom, @ae_codlmup, @ae_spesab, @ae_civspesab, @ae_conto, @ae_percmr, @ae_soggcanm, @ae_investim, @ae_agev388, @ae_ricavstu, @ae_coce, @ae_codtpce, @ae_dataacq, @ae_datainiz, @ae_mincalcut)";
			
			return cmd;
		}
	
		/// <summary>
		/// Returns the rows affected as reported by BranotorSql.ExecuteNonQuery. A duplicate key
		/// surfaces as the database error.
		/// </summary>
		public int Insert()
		{
			return BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}

		/// <summary>
		/// Builds the UPDATE with the same parameter set as the insert. The key parts appear only
		/// in the WHERE. Changing codditt or ae_codcesp on a loaded entity therefore makes Update
		/// target the row with the new key, not rename the old row.
		/// </summary>
		public SqlCommand GetUpdateCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// Every non-key column is overwritten, including those the caller never changed, so
			// the entity's whole in-memory state replaces the stored row.
			cmd.CommandText = "UPDATE anacesp SET ae_descr1 = @ae_descr1,ae_descr2 = @ae_descr2,ae_descr3 = @ae_descr3,ae_codcace = @ae_codcace,ae_speseman = @ae_speseman,ae_ammtok = @ae_ammtok,ae_ammant = @ae_ammant,ae_ammacc = @ae_ammacc,ae_ammrid = @ae_ammrid,ae_fisdim = @ae_fisdim,ae_cividim = @ae_cividim,ae_alminis = @ae_alminis,ae_alantic = @ae_alantic,ae_alamacc = @ae_alamacc,ae_alamrid = @ae_alamrid,ae_civalminis = @ae_civalminis,ae_civalantic = @ae_civalantic,ae_civalamacc = @ae_civalamacc,ae_civalamrid = @ae_civalamrid,ae_nuousa = @ae_nuousa,ae_status = @ae_status,ae_percindfisc = @ae_percindfisc,ae_maxdedfisc = @ae_maxdedfisc,ae_annoacq = @ae_annoacq,ae_aniniz = @ae_aniniz,ae_codcepr = @ae_codcepr,ae_civstatus = @ae_civstatus,ae_tipoamm = @ae_tipoamm,ae_civtipoamm = @ae_civtipoamm,ae_matric = @ae_matric,ae_locaz = @ae_locaz,ae_tipoce = @ae_tipoce,ae_punto = @ae_punto,ae_tipbene = @ae_tipbene,ae_alsim = @ae_alsim,ae_civalsim = @ae_civalsim,ae_alorig = @ae_alorig,ae_usoprom = @ae_usoprom,ae_codlmup = @ae_codlmup,ae_spesab = @ae_spesab,ae_civspesab = @ae_civspesab,ae_conto = @ae_conto,ae_percmr = @ae_percmr,ae_soggcanm = @ae_soggcanm,ae_investim = @ae_investim,ae_agev388 = @ae_agev388,ae_ricavstu = @ae_ricavstu,ae_coce = @ae_coce,ae_codtpce = @ae_codtpce,ae_dataacq = @ae_dataacq,ae_datainiz = @ae_datainiz,ae_mincalcut = @ae_mincalcut WHERE codditt = @codditt AND ae_codcesp = @ae_codcesp";
			
			return cmd;
		}
	
		/// <summary>
		/// Verifica runs inside GetUpdateCommand, so length errors throw before BranotorSql is
		/// called. The returned count is whatever ExecuteNonQuery reports.
		/// </summary>
		public int Update()
		{
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}

		/// <summary>
		/// Binds only the two key fields and skips Verifica, since no other value is sent. A null
		/// key part goes out as NULL. Under SQL Server's default ANSI_NULLS setting, an equality
		/// test against NULL matches no row.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand cmd = new SqlCommand();
			SqlParameter parametro; 
			
			//codditt
			if (_codditt == null)
			{
				parametro = new SqlParameter("@codditt", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@codditt", _codditt);
			}
			parametro.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parametro);
			//ae_codcesp
			if (_ae_codcesp == null)
			{
				parametro = new SqlParameter("@ae_codcesp", DBNull.Value);
			} 
			else 
			{
				parametro = new SqlParameter("@ae_codcesp", _ae_codcesp);
			}
			parametro.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(parametro);
			
			// DELETE without FROM is valid T-SQL. The WHERE restricts it to rows with this
			// entity's key.
			cmd.CommandText = "DELETE anacesp WHERE codditt = @codditt AND ae_codcesp = @ae_codcesp";
			
			return cmd;
		}	
	
		/// <summary>
		/// Returns what BranotorSql.ExecuteNonQuery reports for the delete. The entity's fields and
		/// IsNew are not changed.
		/// </summary>
		public int Delete()
		{
			return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}

		#endregion
		
		#region Save
		/// <summary>
		/// Issues an INSERT for an entity built by the constructor and an UPDATE for one loaded by
		/// GetByReaderRow, unless IsNew was changed through its setter. The count returned by
		/// Insert or Update is dropped.
		/// </summary>
		public void Save()
		{
			if(IsNew) 
				Insert(); 
			else 
				Update();
		}

		/// <summary>
		/// Uses the same IsNew test as Save, but returns the command, with no connection set, so
		/// the caller decides how and when it runs.
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			if( IsNew == true )
				return GetInsertCommand();
			else
				return GetUpdateCommand();
		}
		#endregion
		
		#region Verifica

		/// <summary>
		/// Checks only the maximum length of each string field, using the same limits GetLength
		/// returns. Null and empty strings are skipped, and numeric and date fields are not
		/// checked. The first field over its limit throws a plain Exception that names it; a
		/// 13-character codditt, for example, fails on the first test and no later field is
		/// examined.
		/// </summary>
		private void Verifica()
		{
			if(string.IsNullOrEmpty(_codditt) == false)
				if(_codditt.Length > 12)
					throw new Exception("Campo codditt: la lunghezza eccede i 12 caratteri consentiti");
 			if(string.IsNullOrEmpty(_ae_descr1) == false)
				if(_ae_descr1.Length > 50)
					throw new Exception("Campo ae_descr1: la lunghezza eccede i 50 caratteri consentiti");
 			if(string.IsNullOrEmpty(_ae_descr2) == false)
				if(_ae_descr2.Length > 50)
					throw new Exception("Campo ae_descr2: la lunghezza eccede i 50 caratteri consentiti");
 			if(string.IsNullOrEmpty(_ae_descr3) == false)
				if(_ae_descr3.Length > 50)
					throw new Exception("Campo ae_descr3: la lunghezza eccede i 50 caratteri consentiti");
 			// The one-character flags are checked for length only, not content. Any single
 			// character passes, and each constructor default fits.
 			if(string.IsNullOrEmpty(_ae_speseman) == false)
				if(_ae_speseman.Length > 1)
					throw new Exception("Campo ae_speseman: la lunghezza eccede i 1 caratteri consentiti");
 			if(string.IsNullOrEmpty(_ae_ammtok) == false)
				if(_ae_ammtok.Length > 1)
					throw new Exception("Campo ae_ammtok: la lunghezza eccede i 1 caratteri consentiti");
 			if(string.IsNullOrEmpty(_ae_ammant) == false)
				if(_ae_ammant.Length > 1)
					throw new Exception("Campo ae_ammant: la lunghezza eccede i 1 caratteri consentiti");
 			if(string.IsNullOrEmpty(_ae_ammacc) == false)
				if(_ae_ammacc.Length > 1)
					throw new Exception("Campo ae_ammacc: la lunghezza eccede i 1 caratteri consentiti");
 			if(string.IsNullOrEmpty(_ae_ammrid) == false)
				if(_ae_ammrid.Length > 1)
					throw new Exception("Campo ae_ammrid: la lunghezza eccede i 1 caratteri consentiti");
 			if(string.IsNullOrEmpty(_ae_fisdim) == false)
				if(_ae_fisdim.Length > 1)
					throw new Exception("Campo ae_fisdim: la lunghezza eccede i 1 caratteri consentiti");
 			if(string.IsNullOrEmpty(_ae_cividim) == false)
				if(_ae_cividim.Length > 1)
					throw new Exception("Campo ae_cividim: la lunghezza eccede i 1 caratteri consentiti");
 			if(string.IsNullOrEmpty(_ae_nuousa) == false)
				if(_ae_nuousa.Length > 1)
					throw new Exception("Campo ae_nuousa: la lunghezza eccede i 1 caratteri consentiti");
 			// ae_matric is the only string field besides codditt and the descriptions with a limit
 			// above one character other than ae_punto, which follows.
 			if(string.IsNullOrEmpty(_ae_matric) == false)
				if(_ae_matric.Length > 30)
					throw new Exception("Campo ae_matric: la lunghezza eccede i 30 caratteri consentiti");
 			if(string.IsNullOrEmpty(_ae_tipoce) == false)
				if(_ae_tipoce.Length > 1)
					throw new Exception("Campo ae_tipoce: la lunghezza eccede i 1 caratteri consentiti");
 			// ae_punto allows up to 8 characters, so its single-space default passes.
 			if(string.IsNullOrEmpty(_ae_punto) == false)
				if(_ae_punto.Length > 8)
					throw new Exception("Campo ae_punto: la lunghezza eccede i 8 caratteri consentiti");
 			if(string.IsNullOrEmpty(_ae_tipbene) == false)
				if(_ae_tipbene.Length > 1)
					throw new Exception("Campo ae_tipbene: la lunghezza eccede i 1 caratteri consentiti");
 			if(string.IsNullOrEmpty(_ae_usoprom) == false)
				if(_ae_usoprom.Length > 1)
					throw new Exception("Campo ae_usoprom: la lunghezza eccede i 1 caratteri consentiti");
 			if(string.IsNullOrEmpty(_ae_spesab) == false)
				if(_ae_spesab.Length > 1)
					throw new Exception("Campo ae_spesab: la lunghezza eccede i 1 caratteri consentiti");
 			if(string.IsNullOrEmpty(_ae_civspesab) == false)
				if(_ae_civspesab.Length > 1)
					throw new Exception("Campo ae_civspesab: la lunghezza eccede i 1 caratteri consentiti");
 			if(string.IsNullOrEmpty(_ae_soggcanm) == false)
				if(_ae_soggcanm.Length > 1)
					throw new Exception("Campo ae_soggcanm: la lunghezza eccede i 1 caratteri consentiti");
 			if(string.IsNullOrEmpty(_ae_investim) == false)
				if(_ae_investim.Length > 1)
					throw new Exception("Campo ae_investim: la lunghezza eccede i 1 caratteri consentiti");
 			if(string.IsNullOrEmpty(_ae_agev388) == false)
				if(_ae_agev388.Length > 1)
					throw new Exception("Campo ae_agev388: la lunghezza eccede i 1 caratteri consentiti");
 			if(string.IsNullOrEmpty(_ae_ricavstu) == false)
				if(_ae_ricavstu.Length > 1)
					throw new Exception("Campo ae_ricavstu: la lunghezza eccede i 1 caratteri consentiti");
 
		}
		#endregion			
		
		#endregion
		
		#region GetLength
		//restituisce la lunghezza del campo. -1 se non e' una stringa.
		public static int GetLength(string campo)
		{
			// Returns the character limits that Verifica enforces, so the two have to change
			// together. Names are compared with ==, which is case-sensitive: "ae_matric" gives 30,
			// while "AE_MATRIC" gives -1.
			if( campo == "codditt")
			{
 				return 12;
			}
 			else if( campo == "ae_descr1")
			{
 				return 50;
			}
 			else if( campo == "ae_descr2")
			{
 				return 50;
			}
 			else if( campo == "ae_descr3")
			{
 				return 50;
			}
 			else if( campo == "ae_speseman")
			{
 				return 1;
			}
 			else if( campo == "ae_ammtok")
			{
 				return 1;
			}
 			else if( campo == "ae_ammant")
			{
 				return 1;
			}
 			else if( campo == "ae_ammacc")
			{
 				return 1;
			}
 			else if( campo == "ae_ammrid")
			{
 				return 1;
			}
 			else if( campo == "ae_fisdim")
			{
 				return 1;
			}
 			else if( campo == "ae_cividim")
			{
 				return 1;
			}
 			else if( campo == "ae_nuousa")
			{
 				return 1;
			}
 			else if( campo == "ae_matric")
			{
 				return 30;
			}
 			else if( campo == "ae_tipoce")
			{
 				return 1;
			}
 			else if( campo == "ae_punto")
			{
 				return 8;
			}
 			else if( campo == "ae_tipbene")
			{
 				return 1;
			}
 			else if( campo == "ae_usoprom")
			{
 				return 1;
			}
 			else if( campo == "ae_spesab")
			{
 				return 1;
			}
 			else if( campo == "ae_civspesab")
			{
 				return 1;
			}
 			else if( campo == "ae_soggcanm")
			{
 				return 1;
			}
 			else if( campo == "ae_investim")
			{
 				return 1;
			}
 			else if( campo == "ae_agev388")
			{
 				return 1;
			}
 			else if( campo == "ae_ricavstu")
			{
 				return 1;
			}
			else
			{
				// -1 covers both non-string columns, such as ae_codcesp or ae_dataacq, and names
				// that are not columns at all.
				return -1;
			}
		}	
		#endregion	
		
		#region Columns Struct
		/// <summary>
		/// Column-name constants, each equal to its own name. GetByPk passes codditt and ae_codcesp
		/// from here as the names in its two query conditions.
		/// </summary>
		public struct Columns
		{
																														
			public const string codditt = "codditt";			
			public const string ae_codcesp = "ae_codcesp";			
			public const string ae_descr1 = "ae_descr1";			
			public const string ae_descr2 = "ae_descr2";			
			public const string ae_descr3 = "ae_descr3";			
			public const string ae_codcace = "ae_codcace";			
			public const string ae_speseman = "ae_speseman";			
			public const string ae_ammtok = "ae_ammtok";			
			public const string ae_ammant = "ae_ammant";			
			public const string ae_ammacc = "ae_ammacc";			
			public const string ae_ammrid = "ae_ammrid";			
			public const string ae_fisdim = "ae_fisdim";			
			public const string ae_cividim = "ae_cividim";			
			public const string ae_alminis = "ae_alminis";			
			public const string ae_alantic = "ae_alantic";			
			public const string ae_alamacc = "ae_alamacc";			
			public const string ae_alamrid = "ae_alamrid";			
			public const string ae_civalminis = "ae_civalminis";			
			public const string ae_civalantic = "ae_civalantic";			
			public const string ae_civalamacc = "ae_civalamacc";			
			public const string ae_civalamrid = "ae_civalamrid";			
			public const string ae_nuousa = "ae_nuousa";			
			public const string ae_status = "ae_status";			
			public const string ae_percindfisc = "ae_percindfisc";			
			public const string ae_maxdedfisc = "ae_maxdedfisc";			
			public const string ae_annoacq = "ae_annoacq";			
			public const string ae_aniniz = "ae_aniniz";			
			public const string ae_codcepr = "ae_codcepr";			
			public const string ae_civstatus = "ae_civstatus";			
			public const string ae_tipoamm = "ae_tipoamm";			
			public const string ae_civtipoamm = "ae_civtipoamm";			
			public const string ae_matric = "ae_matric";			
			public const string ae_locaz = "ae_locaz";			
			public const string ae_tipoce = "ae_tipoce";			
			public const string ae_punto = "ae_punto";			
			public const string ae_tipbene = "ae_tipbene";			
			public const string ae_alsim = "ae_alsim";			
			public const string ae_civalsim = "ae_civalsim";			
			public const string ae_alorig = "ae_alorig";			
			public const string ae_usoprom = "ae_usoprom";			
			public const string ae_codlmup = "ae_codlmup";			
			public const string ae_spesab = "ae_spesab";			
			public const string ae_civspesab = "ae_civspesab";			
			public const string ae_conto = "ae_conto";			
			public const string ae_percmr = "ae_percmr";			
			public const string ae_soggcanm = "ae_soggcanm";			
			public const string ae_investim = "ae_investim";			
			public const string ae_agev388 = "ae_agev388";			
			public const string ae_ricavstu = "ae_ricavstu";			
			public const string ae_coce = "ae_coce";			
			public const string ae_codtpce = "ae_codtpce";			
			public const string ae_dataacq = "ae_dataacq";			
			public const string ae_datainiz = "ae_datainiz";			
			public const string ae_mincalcut = "ae_mincalcut";			
		}
		#endregion
		
		#region ColumnsFix Struct
		/// <summary>
		/// Names of the two text date properties, ae_dataacq_Str and ae_datainiz_Str. They are
		/// properties of this class, not table columns, so no SQL here refers to them.
		/// </summary>
		public struct ColumnsFix
		{
			public const string ae_dataacq_Str = "ae_dataacq_Str";
			public const string ae_datainiz_Str = "ae_datainiz_Str";
		}
		#endregion
	}
}
