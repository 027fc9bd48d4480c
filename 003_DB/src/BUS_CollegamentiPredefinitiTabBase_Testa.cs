/*
 * Maps one row of BUS_CollegamentiPredefinitiTabBase_Testa to an object and back. Reads go through
 * GetByDataReader, which runs a command on a new connection from TnetSql.ConnectionString and
 * builds one object per row with GetByReaderRow; GetByPk and the query class reach the same path.
 * Writes go through AddParameters, which supplies every field as a typed parameter, and
 * GetInsertCommand and GetUpdateCommand first run Verifica's length checks. IsNew picks between
 * INSERT and UPDATE in Save and GetSaveCommand: it is true for a constructed object and false for
 * one read from the database.
 */
using System;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;


namespace DB
{
	/// <summary>
	/// Summary description for BUS_CollegamentiPredefinitiTabBase_Testa.
	/// </summary>
	public class BUS_CollegamentiPredefinitiTabBase_Testa : EntityGeneric
	{
		/// <summary>
		/// Strings start empty rather than null and Attivo starts as "S", so a new object writes
		/// those values unless they are changed. CodTabBase stays null.
		/// </summary>
		public BUS_CollegamentiPredefinitiTabBase_Testa()
		{
			this._DescrTabBase = "";
			this._TabellaGestionale = "";
			this._FiltroWhere = "";
			this._CampoCodiceDittaGestionale = "";
			this._Attivo = "S";
			this._IsNew = true;
			
		}
		#region "proprieta e variabili"


		private int? _CodTabBase;
		public int? CodTabBase
		{
			get { return _CodTabBase;}
			set { _CodTabBase = value;}
		}

		private string _DescrTabBase;
		public string DescrTabBase
		{
			get { return _DescrTabBase;}
			set { _DescrTabBase = value;}
		}

		private string _TabellaGestionale;
		public string TabellaGestionale
		{
			get { return _TabellaGestionale;}
			set { _TabellaGestionale = value;}
		}

		private string _FiltroWhere;
		public string FiltroWhere
		{
			get { return _FiltroWhere;}
			set { _FiltroWhere = value;}
		}

		private string _CampoCodiceDittaGestionale;
		public string CampoCodiceDittaGestionale
		{
			get { return _CampoCodiceDittaGestionale;}
			set { _CampoCodiceDittaGestionale = value;}
		}

		private string _Attivo;
		public string Attivo
		{
			get { return _Attivo;}
			set { _Attivo = value;}
		}

		/// <summary>
		/// Returns the key as a plain int. A null CodTabBase reaches Convert.ToInt32 as a null
		/// object and gives 0, and the catch also yields 0.
		/// </summary>
		public int NN_CodTabBase
		{
			get
			{
				try
				{
					return Convert.ToInt32(this._CodTabBase);
				}
				catch
				{
					return 0;
				}
			}
		}
		private bool _IsNew;
		public bool IsNew
		{

			get {return this._IsNew;}
			set {	this._IsNew = value;}

		}
		#endregion

		#region "Generazione codice SelectSingleRow,SelectAll,Update,Insert"

		/// <summary>
		/// Columns holding DBNull are skipped, so the property keeps its constructor default, for
		/// example an empty DescrTabBase or "S" for Attivo. IsNew is cleared so that Save on this
		/// object updates rather than inserts.
		/// </summary>
		private static BUS_CollegamentiPredefinitiTabBase_Testa GetByReaderRow(SqlDataReader rd)
		{
			BUS_CollegamentiPredefinitiTabBase_Testa c = new BUS_CollegamentiPredefinitiTabBase_Testa();
			if(rd["CodTabBase"] != System.DBNull.Value) c.CodTabBase = Convert.ToInt32(rd["CodTabBase"]);
			if(rd["DescrTabBase"] != System.DBNull.Value) c.DescrTabBase = Convert.ToString(rd["DescrTabBase"]);
			if(rd["TabellaGestionale"] != System.DBNull.Value) c.TabellaGestionale = Convert.ToString(rd["TabellaGestionale"]);
			if(rd["FiltroWhere"] != System.DBNull.Value) c.FiltroWhere = Convert.ToString(rd["FiltroWhere"]);
			if(rd["CampoCodiceDittaGestionale"] != System.DBNull.Value) c.CampoCodiceDittaGestionale = Convert.ToString(rd["CampoCodiceDittaGestionale"]);
			if(rd["Attivo"] != System.DBNull.Value) c.Attivo = Convert.ToString(rd["Attivo"]);
			c.IsNew = false;
			return c;
		}

		private static string VerificaOrdinamento(string colsOrder)
		{
			// The ORDER BY text is concatenated into the SQL, so only letters, digits,
			// underscores, whitespace, commas, dots and square brackets are accepted. For example,
			// "DescrTabBase DESC, Attivo" passes, while text with a quote or a parenthesis throws.
			// Null or empty input is returned unchanged.
			if(!string.IsNullOrEmpty(colsOrder) && !Regex.IsMatch(colsOrder, @"^[\w\s,\.\[\]]*$"))
				throw new ArgumentException("Ordinamento non valido");
			return colsOrder;
		}

		public static BUS_CollegamentiPredefinitiTabBase_Testa_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM BUS_CollegamentiPredefinitiTabBase_Testa "));
		}

		public static BUS_CollegamentiPredefinitiTabBase_Testa_Collection GetAllCollection_Ord(string ColsOrder){
			return GetByDataReader(new SqlCommand("SELECT * FROM BUS_CollegamentiPredefinitiTabBase_Testa ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}

		public static DataTable GetAllDatatable()
		{
			return TnetSql.ExecuteReader("SELECT * FROM BUS_CollegamentiPredefinitiTabBase_Testa");
		}

		public static DataTable GetAllDatatable_Ord(string ColsOrder){
			return TnetSql.ExecuteReader("SELECT * FROM BUS_CollegamentiPredefinitiTabBase_Testa ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
		}
	
		/// <summary>
		/// Opens its own connection and closes and disposes it in finally, so the caller only
		/// supplies the command. Any connection already set on cmd is replaced.
		/// </summary>
		public static BUS_CollegamentiPredefinitiTabBase_Testa_Collection GetByDataReader(SqlCommand cmd){
			BUS_CollegamentiPredefinitiTabBase_Testa_Collection result = new BUS_CollegamentiPredefinitiTabBase_Testa_Collection();
			SqlConnection conn = new SqlConnection(TnetSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = conn;
			conn.Open();
			// Only the first row is checked for a totaleRigheQuery column. When that column is
			// missing or not an int, the lookup or cast throws and the empty catch leaves
			// TotaleRighePerPaginazione at 0.
			bool primaRigaCalcolataQueryConConteggio=true;//param per back compatibility
			try{
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
                    if (primaRigaCalcolataQueryConConteggio == true)
                    {
                        primaRigaCalcolataQueryConConteggio = false;
                        try
                        {
                            result.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch
                        {
    
                        }
                    }
					result.Add(GetByReaderRow(rd));
				}
			}
			catch(SqlException se)
			{
				// Errors are rethrown as a plain Exception with the same message and the original
				// as InnerException. Callers that want the SqlException must look at the inner
				// exception.
				throw new Exception(se.Message, se);//rilancia l'eccezione al chiamante
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message, ex);//rilancia l'eccezione al chiamante
			}
			finally
			{
				if(rd != null && rd.IsClosed == false) rd.Close();
                conn.Close(); 
                conn.Dispose();
			}

			return result;
		}

		/// <summary>
		/// Builds a query filtered on CodTabBase through AddWhereUguale and returns the first
		/// object of the result, or null when no row matches.
		/// </summary>
		public static BUS_CollegamentiPredefinitiTabBase_Testa GetByPk(object par_CodTabBase)
		{
			BUS_CollegamentiPredefinitiTabBase_Testa_Query q = new BUS_CollegamentiPredefinitiTabBase_Testa_Query();
			q.AddWhereUguale(BUS_CollegamentiPredefinitiTabBase_Testa.Columns.CodTabBase, par_CodTabBase);
			BUS_CollegamentiPredefinitiTabBase_Testa_Collection c = q.GetCollection();
			if(c.Count > 0) return c[0];
			else return null;
		}



		/// <summary>
		/// Adds one parameter per field, and a null field is sent as DBNull.Value. SqlDbType is set
		/// after construction so that a DBNull parameter still gets the column's type. The
		/// parameter names must match the placeholders in both the INSERT and UPDATE texts, which
		/// share this method.
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter p;
			if(this._CodTabBase==null)	
			{
				p = new SqlParameter("@CodTabBase", System.DBNull.Value);	
			}
			else
			{
				p = new SqlParameter("@CodTabBase", this._CodTabBase);
			}
			p.SqlDbType = SqlDbType.Int ;
			cmd.Parameters.Add(p);

			if(this._DescrTabBase==null)	
			{
				p = new SqlParameter("@DescrTabBase", System.DBNull.Value);	
			}
			else
			{
				p = new SqlParameter("@DescrTabBase", this._DescrTabBase);
			}
			p.SqlDbType = SqlDbType.VarChar ;
			cmd.Parameters.Add(p);

			if(this._TabellaGestionale==null)	
			{
				p = new SqlParameter("@TabellaGestionale", System.DBNull.Value);	
			}
			else
			{
				p = new SqlParameter("@TabellaGestionale", this._TabellaGestionale);
			}
			p.SqlDbType = SqlDbType.VarChar ;
			cmd.Parameters.Add(p);

			if(this._FiltroWhere==null)	
			{
				p = new SqlParameter("@FiltroWhere", System.DBNull.Value);	
			}
			else
			{
				p = new SqlParameter("@FiltroWhere", this._FiltroWhere);
			}
			p.SqlDbType = SqlDbType.VarChar ;
			cmd.Parameters.Add(p);

			if(this._CampoCodiceDittaGestionale==null)	
			{
				p = new SqlParameter("@CampoCodiceDittaGestionale", System.DBNull.Value);	
			}
			else
			{
				p = new SqlParameter("@CampoCodiceDittaGestionale", this._CampoCodiceDittaGestionale);
			}
			p.SqlDbType = SqlDbType.VarChar ;
			cmd.Parameters.Add(p);

			if(this._Attivo==null)	
			{
				p = new SqlParameter("@Attivo", System.DBNull.Value);	
			}
			else
			{
				p = new SqlParameter("@Attivo", this._Attivo);
			}
			p.SqlDbType = SqlDbType.VarChar ;
			cmd.Parameters.Add(p);

		}


		/// <summary>
		/// The key is part of the INSERT, so the value in CodTabBase is written as is, and a null
		/// one is sent as DBNull.
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
			this.Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			cmd.CommandText = "INSERT INTO BUS_CollegamentiPredefinitiTabBase_Testa(CodTabBase, DescrTabBase, TabellaGestionale, FiltroWhere, CampoCodiceDittaGestionale, Attivo) " +
					"VALUES (@CodTabBase, @DescrTabBase, @TabellaGestionale, @FiltroWhere, @CampoCodiceDittaGestionale, @Attivo)";
			return cmd;
		}

		public int Insert()
		{
			return TnetSql.ExecuteNonQuery( this.GetInsertCommand() );
		}

		public SqlCommand GetUpdateCommand()
		{
			this.Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);

			// Every non-key column is overwritten from the object, and CodTabBase only selects the
			// row. An object with a changed key therefore updates whichever row has the new key.
			cmd.CommandText = "UPDATE BUS_CollegamentiPredefinitiTabBase_Testa SET " +
					"DescrTabBase = @DescrTabBase," +
					"TabellaGestionale = @TabellaGestionale," +
					"FiltroWhere = @FiltroWhere," +
					"CampoCodiceDittaGestionale = @CampoCodiceDittaGestionale," +
					"Attivo = @Attivo WHERE CodTabBase = @CodTabBase";
			return cmd;
		}

		public int Update()
		{
			return TnetSql.ExecuteNonQuery( this.GetUpdateCommand() );
		}

		/// <summary>
		/// Only the key parameter is needed here, and Verifica is not run because no field values
		/// are written.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand cmd = new SqlCommand();
			SqlParameter p;
			if(this._CodTabBase==null)	
			{
				p = new SqlParameter("@CodTabBase", System.DBNull.Value);	
			}
			else
			{
				p = new SqlParameter("@CodTabBase", this._CodTabBase);
			}
			p.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(p);


			cmd.CommandText = "DELETE BUS_CollegamentiPredefinitiTabBase_Testa WHERE CodTabBase = @CodTabBase";
			return cmd;
		}

		public int Delete()
		{
			return TnetSql.ExecuteNonQuery(this.GetDeleteCommand());
		}

		/// <summary>
		/// Chooses INSERT or UPDATE by IsNew alone and does not change IsNew afterwards.
		/// </summary>
		public void Save()
		{
			if(this.IsNew) this.Insert();
			else this.Update();
		}

		/// <summary>
		/// Returns the command Save would run, built the same way, without executing it.
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			if(this.IsNew) return GetInsertCommand();
			else return GetUpdateCommand();
		}

		#endregion

		#region "Validazioni"

		/// <summary>
		/// Checks only lengths, against limits of 100, 100, 4000, 100 and 1 characters. Null fields
		/// pass, and the first field over its limit throws. An Attivo of "Yes" fails, while the
		/// default "S" fits.
		/// </summary>
		private void Verifica(){

			if(_DescrTabBase != null)
				if(_DescrTabBase.Length > 100) throw new Exception("Campo DescrTabBase: la lunghezza eccede i 100 caratteri consentiti");

			if(_TabellaGestionale != null)
				if(_TabellaGestionale.Length > 100) throw new Exception("Campo TabellaGestionale: la lunghezza eccede i 100 caratteri consentiti");

			if(_FiltroWhere != null)
				if(_FiltroWhere.Length > 4000) throw new Exception("Campo FiltroWhere: la lunghezza eccede i 4000 caratteri consentiti");

			if(_CampoCodiceDittaGestionale != null)
				if(_CampoCodiceDittaGestionale.Length > 100) throw new Exception("Campo CampoCodiceDittaGestionale: la lunghezza eccede i 100 caratteri consentiti");

			if(_Attivo != null)
				if(_Attivo.Length > 1) throw new Exception("Campo Attivo: la lunghezza eccede i 1 caratteri consentiti");

		}

		#endregion


		#region "Subclass Columns, ecc"

		/// <summary>
		/// Column names as constants, used to name columns in queries such as GetByPk's filter.
		/// </summary>
		public struct Columns{
			public const string CodTabBase = "CodTabBase";
			public const string DescrTabBase = "DescrTabBase";
			public const string TabellaGestionale = "TabellaGestionale";
			public const string FiltroWhere = "FiltroWhere";
			public const string CampoCodiceDittaGestionale = "CampoCodiceDittaGestionale";
			public const string Attivo = "Attivo";
		}

		#endregion
	}


	/// <summary>
	/// Collezione di BUS_CollegamentiPredefinitiTabBase_Testa
	/// </summary>
	[Serializable()]
	public class BUS_CollegamentiPredefinitiTabBase_Testa_Collection : List<BUS_CollegamentiPredefinitiTabBase_Testa>
	{
        /// <summary>
        /// Stays 0 unless GetByDataReader finds a readable totaleRigheQuery column on the first
        /// row.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;

        public BUS_CollegamentiPredefinitiTabBase_Testa_Collection()
            : base()
        {
        }
        /// <summary>
        /// Contiene il totale di righe di una select se questa è stata fatta per paginazione
        /// </summary>
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
}
