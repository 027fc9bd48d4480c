/*
 * Maps rows of the CampiTabella_Temp table to objects and writes them back with parameterized SQL.
 * Reads go through GetByDataReader, which opens its own connection and builds each object with
 * GetByReaderRow; GetByPk reaches it through CampiTabella_Temp_Query. Insert and update both bind
 * their values through AddParameters, and both run Verifica first to reject strings that are too
 * long. The IsNew flag decides whether Save and GetSaveCommand insert or update; it is true after
 * construction and false after loading or after an insert done by Save. A row is identified by
 * instid, CodTabellaTemp and CodCampo together.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
namespace DB
{
	public class CampiTabella_Temp : EntityGeneric
	{
		/// <summary>
		/// The three key fields start as null, so a new object has no key until they are set; the
		/// constructor then replaces most of the other starting values.
		/// </summary>
		private Nullable<int> _instid=null;
		private Nullable<int> _CodTabellaTemp=null;
		private Nullable<int> _CodCampo=null;
		private string _Nome=String.Empty;
		private string _Tipo=String.Empty;
		private Nullable<short> _Lunghezza=0;
		private string _ChiavePrimaria=String.Empty;
		private string _ValDefault=String.Empty;
		private string _Univoco=String.Empty;
		private string _Obbligatorio=String.Empty;
		private string _Visibile=String.Empty;
		private Nullable<int> _Posizione=null;
		private string _Autoincrementante=String.Empty;
		
		/// <summary>
		/// _IsNew is set to true by the constructor, and to false by GetByReaderRow and by Save
		/// after an insert.
		/// </summary>
		private bool _IsNew;
		public Nullable<int> instid { get{return _instid;} set {_instid = value;} }
		public Nullable<int> CodTabellaTemp { get{return _CodTabellaTemp;} set {_CodTabellaTemp = value;} }
		public Nullable<int> CodCampo { get{return _CodCampo;} set {_CodCampo = value;} }
		public string Nome { get{return _Nome;} set {_Nome = value;} }
		public string Tipo { get{return _Tipo;} set {_Tipo = value;} }
		public Nullable<short> Lunghezza { get{return _Lunghezza;} set {_Lunghezza = value;} }
		public string ChiavePrimaria { get{return _ChiavePrimaria;} set {_ChiavePrimaria = value;} }
		public string ValDefault { get{return _ValDefault;} set {_ValDefault = value;} }
		public string Univoco { get{return _Univoco;} set {_Univoco = value;} }
		public string Obbligatorio { get{return _Obbligatorio;} set {_Obbligatorio = value;} }
		public string Visibile { get{return _Visibile;} set {_Visibile = value;} }
		public Nullable<int> Posizione { get{return _Posizione;} set {_Posizione = value;} }
		public string Autoincrementante { get{return _Autoincrementante;} set {_Autoincrementante = value;} }
		
		/// <summary>
		/// Convert.ToInt32 on an empty nullable gets a boxed null and returns 0. So each NN_
		/// property gives 0 for a missing value: instid null yields 0, instid 7 yields 7.
		/// </summary>
		public int NN_instid { get { try{return Convert.ToInt32(_instid);} catch{return 0;} } }
		public int NN_CodTabellaTemp { get { try{return Convert.ToInt32(_CodTabellaTemp);} catch{return 0;} } }
		public int NN_CodCampo { get { try{return Convert.ToInt32(_CodCampo);} catch{return 0;} } }
		public short NN_Lunghezza { get { try{return Convert.ToInt16(_Lunghezza);} catch{return 0;} } }
		public int NN_Posizione { get { try{return Convert.ToInt32(_Posizione);} catch{return 0;} } }
	
		public bool IsNew { get{return _IsNew;} set {_IsNew = value;} }
		/// <summary>
		/// Gives every non-key column a starting value: an empty Nome and ValDefault, Tipo "A", the
		/// flag columns "N" except Visibile "S", and zero for Lunghezza and Posizione. All of these
		/// fit the limits in Verifica.
		/// </summary>
		public CampiTabella_Temp()
		{
			_IsNew=true;
			Nome = "";
			Tipo = "A";
			Lunghezza = 0;
			ChiavePrimaria = "N";
			ValDefault = "";
			Univoco = "N";
			Obbligatorio = "N";
			Visibile = "S";
			Posizione = 0;
			Autoincrementante = "N";
		}
		
		
		/// <summary>
		/// Reads all thirteen columns by name, so the command must return each one or the reader's
		/// indexer throws. A DBNull column leaves the constructor's value in place, so a null Tipo
		/// reads back as "A" and a null Posizione as 0, while null keys stay null.
		/// </summary>
		private static CampiTabella_Temp GetByReaderRow(SqlDataReader rd)
		{
			CampiTabella_Temp risultato = new CampiTabella_Temp();
 
                      
			if (rd["instid"] != DBNull.Value) risultato.instid = Convert.ToInt32(rd["instid"]);
 
			
			
			if (rd["CodTabellaTemp"] != DBNull.Value) risultato.CodTabellaTemp = Convert.ToInt32(rd["CodTabellaTemp"]);
 
			
			
			if (rd["CodCampo"] != DBNull.Value) risultato.CodCampo = Convert.ToInt32(rd["CodCampo"]);
 
			
			
			if (rd["Nome"] != DBNull.Value) risultato.Nome = Convert.ToString(rd["Nome"]);
 
			
			
			if (rd["Tipo"] != DBNull.Value) risultato.Tipo = Convert.ToString(rd["Tipo"]);
 
			
			
			if (rd["Lunghezza"] != DBNull.Value) risultato.Lunghezza = Convert.ToInt16(rd["Lunghezza"]);
 
			
			
			if (rd["ChiavePrimaria"] != DBNull.Value) risultato.ChiavePrimaria = Convert.ToString(rd["ChiavePrimaria"]);
 
			
			
			if (rd["ValDefault"] != DBNull.Value) risultato.ValDefault = Convert.ToString(rd["ValDefault"]);
 
			
			
			if (rd["Univoco"] != DBNull.Value) risultato.Univoco = Convert.ToString(rd["Univoco"]);
 
			
			
			if (rd["Obbligatorio"] != DBNull.Value) risultato.Obbligatorio = Convert.ToString(rd["Obbligatorio"]);
 
			
			
			if (rd["Visibile"] != DBNull.Value) risultato.Visibile = Convert.ToString(rd["Visibile"]);
 
			
			
			if (rd["Posizione"] != DBNull.Value) risultato.Posizione = Convert.ToInt32(rd["Posizione"]);
 
			
			
			if (rd["Autoincrementante"] != DBNull.Value) risultato.Autoincrementante = Convert.ToString(rd["Autoincrementante"]);
 
			
			
			// Clearing IsNew makes a later Save on this object run an UPDATE instead of an INSERT.
			risultato.IsNew = false;
			return risultato;
		}
		
		/// <summary>
		/// Returns every row in no guaranteed order; GetByDataReader gives the command its
		/// connection.
		/// </summary>
		public static CampiTabella_Temp_Collection GetAllCollection()
		{
 
SqlCommand cmd = new SqlCommand("SELECT * FROM CampiTabella_Temp ");
 
return GetByDataReader(cmd);
 
		}
		/// <summary>
		/// ColsOrder is checked by VerificaOrdinamento before it is joined into the SQL, because
		/// column names cannot be passed as parameters. An invalid list throws before any
		/// connection is opened.
		/// </summary>
		public static CampiTabella_Temp_Collection GetAllCollection_Ord(string ColsOrder)
		{
 
SqlCommand cmd = new SqlCommand("SELECT * FROM CampiTabella_Temp ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
 
return GetByDataReader(cmd);
 
		}
		/// <summary>
		/// Returns the same rows as GetAllCollection, but as a DataTable from
		/// TnetSql.ExecuteReader, without mapping them to objects and without a row total.
		/// </summary>
		public static System.Data.DataTable GetAllDatatable()
		{
 
System.Data.DataTable dt = TnetSql.ExecuteReader("SELECT * FROM CampiTabella_Temp");
 
return dt;
 
		}
		public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
		{
 
System.Data.DataTable dt = TnetSql.ExecuteReader("SELECT * FROM CampiTabella_Temp ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
 
return dt;
 
		}

		/// <summary>
		/// This allows only a comma-separated list of column names, each optionally followed by ASC
		/// or DESC. That covers "Nome, Posizione DESC" or "[Nome]", but rejects any other word,
		/// quotes, parentheses, semicolons and dashes. The input is returned unchanged when it is
		/// null or empty.
		/// </summary>
		private static string VerificaOrdinamento(string ColsOrder)
		{
			// The character class also accepts underscores and dots, so a qualified name such as
			// CampiTabella_Temp.Nome passes. "Nome DESC, Posizione" matches, while "Nome; DELETE"
			// fails at the semicolon and throws.
			if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?(\s*,\s*[\w\.\[\]]+(\s+(ASC|DESC))?)*\s*$", RegexOptions.IgnoreCase))
				throw new Exception("Ordinamento non valido");
			return ColsOrder;
		}

		/// <summary>
		/// Runs cmd on a new connection built from TnetSql.ConnectionString, replacing any
		/// connection already set on it, and returns one object per row. An empty result gives an
		/// empty collection with a total of 0.
		/// </summary>
		public static CampiTabella_Temp_Collection GetByDataReader(SqlCommand cmd)
		{
 
CampiTabella_Temp_Collection collection = new CampiTabella_Temp_Collection();
 			SqlConnection cn = new SqlConnection(TnetSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = cn;
			cn.Open();
			
			// The total is read only once, from the first row; later rows are not checked for it.
			bool leggitotrighe=true;
			
			try
			{

				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
					
if (leggitotrighe)
{
	leggitotrighe=false;
	// If the totaleRigheQuery column is missing, or its value is not a boxed int (a bigint, for
	// example), this cast throws. The catch swallows the error and the total stays 0, so queries
	// without a total still load.
	try
	{
		collection.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
	}
	catch
	{
	}
}
 
					collection.Add(GetByReaderRow(rd));
				}
			}
			catch (SqlException err)
			{
				// Both handlers rethrow as a plain Exception with the same message and keep the
				// original as InnerException.
				throw new Exception(err.Message,err);
			}
			catch (Exception err)
			{
				throw new Exception(err.Message, err);
			}
			finally
			{
				// rd is still null if ExecuteReader failed. The finally block closes the reader
				// and then the connection whether reading succeeded or threw.
				if (rd != null && !rd.IsClosed)
					rd.Close();
				
				
				cn.Close();
				cn.Dispose();
			}
			
			
return collection;
 
		}
		
		/// <summary>
		/// Filters on all three key columns, using the names in Columns, and returns the first
		/// match, or null when nothing matches. The keys arrive as objects and go to AddWhereUguale
		/// as they are.
		/// </summary>
		public static CampiTabella_Temp GetByPk(
												Object par_instid,
												Object par_CodTabellaTemp,
												Object par_CodCampo
											)
		{
			
CampiTabella_Temp_Query qry = new CampiTabella_Temp_Query();
			qry.AddWhereUguale(Columns.instid,par_instid);
			qry.AddWhereUguale(Columns.CodTabellaTemp,par_CodTabellaTemp);
			qry.AddWhereUguale(Columns.CodCampo,par_CodCampo);
			CampiTabella_Temp_Collection collection = qry.GetCollection();
			if (collection.Count > 0)
				return collection[0];
			else
				return null;
 
		}

		/// <summary>
		/// Binds all thirteen fields as named parameters, turning a null field into DBNull.Value.
		/// SqlDbType is set explicitly afterwards, so a null parameter still carries its column
		/// type. Insert and update both call this method, so they use the same parameter names.
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
 
SqlParameter paramINSTID;
			if (_instid==null) 
			{
				paramINSTID= new SqlParameter("@instid",DBNull.Value);
			}
			else
			{
				paramINSTID= new SqlParameter("@instid",_instid);
			}
			
			paramINSTID.SqlDbType=System.Data.SqlDbType.Int;
			cmd.Parameters.Add(paramINSTID);
			
			
SqlParameter paramCODTABELLATEMP;
			if (_CodTabellaTemp==null) 
			{
				paramCODTABELLATEMP= new SqlParameter("@CodTabellaTemp",DBNull.Value);
			}
			else
			{
				paramCODTABELLATEMP= new SqlParameter("@CodTabellaTemp",_CodTabellaTemp);
			}
			
			paramCODTABELLATEMP.SqlDbType=System.Data.SqlDbType.Int;
			cmd.Parameters.Add(paramCODTABELLATEMP);
			
			
SqlParameter paramCODCAMPO;
			if (_CodCampo==null) 
			{
				paramCODCAMPO= new SqlParameter("@CodCampo",DBNull.Value);
			}
			else
			{
				paramCODCAMPO= new SqlParameter("@CodCampo",_CodCampo);
			}
			
			paramCODCAMPO.SqlDbType=System.Data.SqlDbType.Int;
			cmd.Parameters.Add(paramCODCAMPO);
			
			
SqlParameter paramNOME;
			if (_Nome==null) 
			{
				paramNOME= new SqlParameter("@Nome",DBNull.Value);
			}
			else
			{
				paramNOME= new SqlParameter("@Nome",_Nome);
			}
			
			paramNOME.SqlDbType=System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(paramNOME);
			
			
SqlParameter paramTIPO;
			if (_Tipo==null) 
			{
				paramTIPO= new SqlParameter("@Tipo",DBNull.Value);
			}
			else
			{
				paramTIPO= new SqlParameter("@Tipo",_Tipo);
			}
			
			paramTIPO.SqlDbType=System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(paramTIPO);
			
			
SqlParameter paramLUNGHEZZA;
			if (_Lunghezza==null) 
			{
				paramLUNGHEZZA= new SqlParameter("@Lunghezza",DBNull.Value);
			}
			else
			{
				paramLUNGHEZZA= new SqlParameter("@Lunghezza",_Lunghezza);
			}
			
			// Lunghezza is a short in the object and is bound as SmallInt, which matches the
			// column map in CampiTabella_Temp_Query.
			paramLUNGHEZZA.SqlDbType=System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(paramLUNGHEZZA);
			
			
SqlParameter paramCHIAVEPRIMARIA;
			if (_ChiavePrimaria==null) 
			{
				paramCHIAVEPRIMARIA= new SqlParameter("@ChiavePrimaria",DBNull.Value);
			}
			else
			{
				paramCHIAVEPRIMARIA= new SqlParameter("@ChiavePrimaria",_ChiavePrimaria);
			}
			
			paramCHIAVEPRIMARIA.SqlDbType=System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(paramCHIAVEPRIMARIA);
			
			
SqlParameter paramVALDEFAULT;
			if (_ValDefault==null) 
			{
				paramVALDEFAULT= new SqlParameter("@ValDefault",DBNull.Value);
			}
			else
			{
				paramVALDEFAULT= new SqlParameter("@ValDefault",_ValDefault);
			}
			
			paramVALDEFAULT.SqlDbType=System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(paramVALDEFAULT);
			
			
SqlParameter paramUNIVOCO;
			if (_Univoco==null) 
			{
				paramUNIVOCO= new SqlParameter("@Univoco",DBNull.Value);
			}
			else
			{
				paramUNIVOCO= new SqlParameter("@Univoco",_Univoco);
			}
			
			paramUNIVOCO.SqlDbType=System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(paramUNIVOCO);
			
			
SqlParameter paramOBBLIGATORIO;
			if (_Obbligatorio==null) 
			{
				paramOBBLIGATORIO= new SqlParameter("@Obbligatorio",DBNull.Value);
			}
			else
			{
				paramOBBLIGATORIO= new SqlParameter("@Obbligatorio",_Obbligatorio);
			}
			
			paramOBBLIGATORIO.SqlDbType=System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(paramOBBLIGATORIO);
			
			
SqlParameter paramVISIBILE;
			if (_Visibile==null) 
			{
				paramVISIBILE= new SqlParameter("@Visibile",DBNull.Value);
			}
			else
			{
				paramVISIBILE= new SqlParameter("@Visibile",_Visibile);
			}
			
			paramVISIBILE.SqlDbType=System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(paramVISIBILE);
			
			
SqlParameter paramPOSIZIONE;
			if (_Posizione==null) 
			{
				paramPOSIZIONE= new SqlParameter("@Posizione",DBNull.Value);
			}
			else
			{
				paramPOSIZIONE= new SqlParameter("@Posizione",_Posizione);
			}
			
			paramPOSIZIONE.SqlDbType=System.Data.SqlDbType.Int;
			cmd.Parameters.Add(paramPOSIZIONE);
			
			
SqlParameter paramAUTOINCREMENTANTE;
			if (_Autoincrementante==null) 
			{
				paramAUTOINCREMENTANTE= new SqlParameter("@Autoincrementante",DBNull.Value);
			}
			else
			{
				paramAUTOINCREMENTANTE= new SqlParameter("@Autoincrementante",_Autoincrementante);
			}
			
			paramAUTOINCREMENTANTE.SqlDbType=System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(paramAUTOINCREMENTANTE);
			
		}
		
		/// <summary>
		/// Validates first, so a string over its limit throws before any SQL is built. The returned
		/// command has no connection; Insert runs it through TnetSql.ExecuteNonQuery, or the caller
		/// of GetSaveCommand runs it.
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
 
			Verifica();
			SqlCommand cmd = new SqlCommand();
			
			
			AddParameters(cmd);
			
			// The column list and the VALUES list are in the same order. The key values also come
			// from the object, so a null instid, CodTabellaTemp or CodCampo is sent as NULL.
			cmd.CommandText = "INSERT INTO CampiTabella_Temp("
								+ "instid"
								+ ", CodTabellaTemp"
								+ ", CodCampo"
								+ ", Nome"
								+ ", Tipo"
								+ ", Lunghezza"
								+ ", ChiavePrimaria"
								+ ", ValDefault"
								+ ", Univoco"
								+ ", Obbligatorio"
								+ ", Visibile"
								+ ", Posizione"
								+ ", Autoincrementante"
							+ ") VALUES ("
								+ "@instid"
								+ ", @CodTabellaTemp"
								+ ", @CodCampo"
								+ ", @Nome"
								+ ", @Tipo"
								+ ", @Lunghezza"
								+ ", @ChiavePrimaria"
								+ ", @ValDefault"
								+ ", @Univoco"
								+ ", @Obbligatorio"
								+ ", @Visibile"
								+ ", @Posizione"
								+ ", @Autoincrementante"
							+ ")";
			
			return cmd;
 
		}
		
		/// <summary>
		/// Returns whatever TnetSql.ExecuteNonQuery returns and does not change IsNew; only Save
		/// does that.
		/// </summary>
		public int Insert()
		{
 
			SqlCommand cmd = GetInsertCommand();
			
return TnetSql.ExecuteNonQuery(cmd);
 
		}
		
		public SqlCommand GetUpdateCommand()
		{
 
			Verifica();
			SqlCommand cmd = new SqlCommand();
			
			AddParameters(cmd);
			// The key columns appear only in WHERE, never in SET. Changing instid, CodTabellaTemp
			// or CodCampo on a loaded object therefore makes the update target the row with the
			// new key instead of re-keying the old row. With ANSI_NULLS on, a null key matches no
			// row.
			cmd.CommandText = "UPDATE CampiTabella_Temp SET "
				
				+ "Nome = @Nome"
				+ ",Tipo = @Tipo"
				+ ",Lunghezza = @Lunghezza"
				+ ",ChiavePrimaria = @ChiavePrimaria"
				+ ",ValDefault = @ValDefault"
				+ ",Univoco = @Univoco"
				+ ",Obbligatorio = @Obbligatorio"
				+ ",Visibile = @Visibile"
				+ ",Posizione = @Posizione"
				+ ",Autoincrementante = @Autoincrementante"
			
				+ " WHERE "
				+ " instid = @instid"
				+ " AND CodTabellaTemp = @CodTabellaTemp"
				+ " AND CodCampo = @CodCampo"
				;
			return cmd;
 
		}
		
		public int Update()
		{
 
			SqlCommand cmd = GetUpdateCommand();
			return TnetSql.ExecuteNonQuery(cmd);
 
		}
		
		/// <summary>
		/// Builds only the three key parameters and skips Verifica, because no other field reaches
		/// this statement.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
 
			SqlCommand cmd = new SqlCommand();
			
SqlParameter paramINSTID;
			if (_instid==null) 
			{
				paramINSTID= new SqlParameter("@instid",DBNull.Value);
			}
			else
			{
				paramINSTID= new SqlParameter("@instid",_instid);
			}
			
			paramINSTID.SqlDbType=System.Data.SqlDbType.Int;
			cmd.Parameters.Add(paramINSTID);
			
			
SqlParameter paramCODTABELLATEMP;
			if (_CodTabellaTemp==null) 
			{
				paramCODTABELLATEMP= new SqlParameter("@CodTabellaTemp",DBNull.Value);
			}
			else
			{
				paramCODTABELLATEMP= new SqlParameter("@CodTabellaTemp",_CodTabellaTemp);
			}
			
			paramCODTABELLATEMP.SqlDbType=System.Data.SqlDbType.Int;
			cmd.Parameters.Add(paramCODTABELLATEMP);
			
			
SqlParameter paramCODCAMPO;
			if (_CodCampo==null) 
			{
				paramCODCAMPO= new SqlParameter("@CodCampo",DBNull.Value);
			}
			else
			{
				paramCODCAMPO= new SqlParameter("@CodCampo",_CodCampo);
			}
			
			paramCODCAMPO.SqlDbType=System.Data.SqlDbType.Int;
			cmd.Parameters.Add(paramCODCAMPO);
			
			// All three keys must match. With ANSI_NULLS on, a null key compares as unknown and
			// nothing is deleted.
			cmd.CommandText = "DELETE CampiTabella_Temp WHERE "
				+ " instid = @instid"
				+ " AND CodTabellaTemp = @CodTabellaTemp"
				+ " AND CodCampo = @CodCampo"
				;
			return cmd;
 
		}
		
		public int Delete()
		{
 
			SqlCommand cmd = GetDeleteCommand();
			
			return TnetSql.ExecuteNonQuery(cmd);
 
		}
		
		/// <summary>
		/// Insert on an object that already exists in the database fails on the key. IsNew is
		/// cleared after a successful Insert, so a second Save updates.
		/// </summary>
		public void Save()
		{
 
			// If Insert throws, _IsNew stays true, so calling Save again retries the insert.
			if (_IsNew)
			{
				Insert();
				_IsNew = false;
			}
			else
				Update();
 
		}
		
		/// <summary>
		/// Returns the command Save would run without running it, and leaves IsNew unchanged. After
		/// executing an insert obtained here, the caller must clear IsNew for a later Save to
		/// update.
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
 
			if (_IsNew)
				return GetInsertCommand();
			else
				return GetUpdateCommand();
 
		}
		
		/// <summary>
		/// Checks only string lengths: Nome up to 100 characters, ValDefault up to 4000, and each
		/// flag column up to 1; null or empty strings pass. For example, Tipo "AB" throws, while
		/// Tipo "" passes and is stored as an empty string.
		/// </summary>
		private void Verifica()
		{
 
			if (!string.IsNullOrEmpty(_Nome))
				if (_Nome.Length > 100)
					throw new Exception("Campo Nome: la lunghezza eccede i 100 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Tipo))
				if (_Tipo.Length > 1)
					throw new Exception("Campo Tipo: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ChiavePrimaria))
				if (_ChiavePrimaria.Length > 1)
					throw new Exception("Campo ChiavePrimaria: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ValDefault))
				if (_ValDefault.Length > 4000)
					throw new Exception("Campo ValDefault: la lunghezza eccede i 4000 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Univoco))
				if (_Univoco.Length > 1)
					throw new Exception("Campo Univoco: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Obbligatorio))
				if (_Obbligatorio.Length > 1)
					throw new Exception("Campo Obbligatorio: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Visibile))
				if (_Visibile.Length > 1)
					throw new Exception("Campo Visibile: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Autoincrementante))
				if (_Autoincrementante.Length > 1)
					throw new Exception("Campo Autoincrementante: la lunghezza eccede i 1 caratteri consentiti");
 
		}

		#region Struttura Columns
		/// <summary>
		/// Constants equal to the column names; GetByPk uses them to name its filter columns
		/// instead of literal strings.
		/// </summary>
		public struct Columns
		{
			public const string instid  = "instid" ;
			public const string CodTabellaTemp  = "CodTabellaTemp" ;
			public const string CodCampo  = "CodCampo" ;
			public const string Nome  = "Nome" ;
			public const string Tipo  = "Tipo" ;
			public const string Lunghezza  = "Lunghezza" ;
			public const string ChiavePrimaria  = "ChiavePrimaria" ;
			public const string ValDefault  = "ValDefault" ;
			public const string Univoco  = "Univoco" ;
			public const string Obbligatorio  = "Obbligatorio" ;
			public const string Visibile  = "Visibile" ;
			public const string Posizione  = "Posizione" ;
			public const string Autoincrementante  = "Autoincrementante" ;
		}
		#endregion Struttura Columns
		
	}
		

	/// <summary>
	/// The list holds the loaded objects in reader order. GetByDataReader fills
	/// TotaleRighePerPaginazione from the first row's totaleRigheQuery column; otherwise it stays
	/// 0.
	/// </summary>
	[Serializable]
	public class CampiTabella_Temp_Collection : List<CampiTabella_Temp>
	{
		private int _totaleRighePerPaginazione=0;
		public CampiTabella_Temp_Collection()
		{}
		public int TotaleRighePerPaginazione {get {return _totaleRighePerPaginazione;} set {_totaleRighePerPaginazione = value;}}

	}
	
}
