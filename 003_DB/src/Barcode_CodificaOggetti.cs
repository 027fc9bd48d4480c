/*
 * Maps rows of the Barcode_CodificaOggetti table, which pairs a CodiceOggetto key with a
 * CodicePerBarcode value, to objects and back. Reads run through GetByDataReader, called directly
 * or from Barcode_CodificaOggetti_Query, and GetByReaderRow turns each row into an object. Writes
 * build parameterised commands after Verifica checks lengths, and Save chooses INSERT or UPDATE
 * from IsNew. A lookup method turns a barcode code into its object code.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
	/// <summary>
	/// Definisce tutti i metodi di validazione dei dati per l'oggetto Barcode_CodificaOggetti
	/// </summary>
	public class Barcode_CodificaOggetti_Validation
	{
		#region Metodo New
		public Barcode_CodificaOggetti_Validation()
		{
		}
		#endregion
	}

	/// <summary>
	/// Object di convenienza per Tabella: Barcode_CodificaOggetti
	/// </summary>
	public class Barcode_CodificaOggetti:EntityGeneric
	{
		#region Metodo New
		/// <summary>
		/// New objects are marked IsNew for Save. CodicePerBarcode starts empty while the key
		/// CodiceOggetto stays null, which AddParameters sends as DBNull.
		/// </summary>
		public Barcode_CodificaOggetti()
		{
			_IsNew=true;
			_CodicePerBarcode="";
		}
		#endregion

		#region Private member
		private string _CodiceOggetto;
		private string _CodicePerBarcode;

		private bool _IsNew;
		#endregion

		#region Construct da DataReader
		/// <summary>
		/// Both columns must be in the result. A NULL column keeps the constructor default, so a
		/// NULL CodicePerBarcode reads back as an empty string. The object is marked as loaded so
		/// that Save will update it.
		/// </summary>
		private static Barcode_CodificaOggetti GetByReaderRow(SqlDataReader rd)
		{
			Barcode_CodificaOggetti e=new Barcode_CodificaOggetti();
			if (!(rd["CodiceOggetto"] == DBNull.Value)) e.CodiceOggetto=Convert.ToString(rd["CodiceOggetto"]);
			if (!(rd["CodicePerBarcode"] == DBNull.Value)) e.CodicePerBarcode=Convert.ToString(rd["CodicePerBarcode"]);
			e.IsNew=false;
			return e;
		}
		#endregion

		#region Verifica Ordinamento
		/// <summary>
		/// Same ORDER BY guard as for the other tables: only word characters, whitespace, commas,
		/// dots and square brackets are allowed. For example, "CodiceOggetto DESC" passes and
		/// "CodiceOggetto--" throws.
		/// </summary>
		private static string VerificaOrdinamento(string ColsOrder)
		{
			if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]*$"))
				throw new Exception("Ordinamento non valido: " + ColsOrder);
			return ColsOrder;
		}
		#endregion

		#region Funzioni GetAllCollection
		public static Barcode_CodificaOggetti_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM Barcode_CodificaOggetti "));
		}

		public static Barcode_CodificaOggetti_Collection GetAllCollection_Ord(string ColsOrder)
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM Barcode_CodificaOggetti ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}
		#endregion

		#region Funzioni GetAllDatatable
		public static DataTable GetAllDatatable()
		{
			DataTable dt;
			dt = BranotorSql.ExecuteReader("SELECT * FROM Barcode_CodificaOggetti" );
			return dt;
		}

		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			DataTable dt;
			dt = BranotorSql.ExecuteReader("SELECT * FROM Barcode_CodificaOggetti ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
			return dt;
		}
		#endregion

		#region Funzioni GetByDataReader
		/// <summary>
		/// Binds cmd to a new connection, reads every row into the list, and closes the reader and
		/// connection in finally. Failures are rethrown as Exception with the original as inner
		/// exception. If the first row has an int totaleRigheQuery column, it becomes
		/// TotaleRighePerPaginazione.
		/// </summary>
		public static Barcode_CodificaOggetti_Collection GetByDataReader(SqlCommand cmd)
		{
			Barcode_CodificaOggetti_Collection col=new Barcode_CodificaOggetti_Collection();

			SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd=null;
			cmd.Connection=conn;

			conn.Open();
			bool firstLine = true;
			try
			{
				rd=cmd.ExecuteReader();
				while (rd.Read())
				{
					if (firstLine)
					{
						firstLine = false;
						try {col.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];}
						catch{}
					}
					col.Add(GetByReaderRow(rd));
				}
			}
			catch (System.Data.SqlClient.SqlException s)
			{
				throw new Exception(s.Message,s);
			}
			catch (System.Exception e)
			{
				throw new Exception(e.Message,e);
			}
			finally
			{
                if (rd != null && !rd.IsClosed)
                    rd.Close();
                conn.Close();
				conn.Dispose();
			}
			return col;
		}
		#endregion

		#region Get By Primary Key
		/// <summary>
		/// Returns the first row matching CodiceOggetto, or null when no row matches.
		/// </summary>
		public static Barcode_CodificaOggetti GetByPk(object par_CodiceOggetto)
		{
			Barcode_CodificaOggetti_Query _DB=new Barcode_CodificaOggetti_Query();
			_DB.AddWhereUguale("CodiceOggetto",par_CodiceOggetto);

			Barcode_CodificaOggetti_Collection e=_DB.GetCollection();
			if (e.Count > 0)
				return e[0];
			else
				return null;
		}
		#endregion

		#region Metodi Sql Builder
		/// <summary>
		/// Sends both fields as VarChar parameters, with null fields as DBNull; the insert and
		/// update texts both use these parameters.
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter prmCodiceOggetto;
			if (_CodiceOggetto == null)
			{
				prmCodiceOggetto = new SqlParameter("@CodiceOggetto", DBNull.Value);
			}
			else
			{
				prmCodiceOggetto = new SqlParameter("@CodiceOggetto", _CodiceOggetto);
			}
			prmCodiceOggetto.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prmCodiceOggetto);

			SqlParameter prmCodicePerBarcode;
			if (_CodicePerBarcode == null)
			{
				prmCodicePerBarcode = new SqlParameter("@CodicePerBarcode", DBNull.Value);
			}
			else
			{
				prmCodicePerBarcode = new SqlParameter("@CodicePerBarcode", _CodicePerBarcode);
			}
			prmCodicePerBarcode.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prmCodicePerBarcode);
		}

		public SqlCommand GetInsertCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			cmd.CommandText="INSERT INTO Barcode_CodificaOggetti(CodiceOggetto, CodicePerBarcode)"
			+" VALUES (@CodiceOggetto, @CodicePerBarcode)";
			return cmd;
		}
		public int Insert()
		{
			return BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}

		/// <summary>
		/// Only CodicePerBarcode is changed. CodiceOggetto selects the row, so a changed key
		/// updates another row or none.
		/// </summary>
		public SqlCommand GetUpdateCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			cmd.CommandText="UPDATE Barcode_CodificaOggetti SET CodicePerBarcode = @CodicePerBarcode WHERE "
			+" CodiceOggetto = @CodiceOggetto";			return cmd;
		}

		public int Update()
		{
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}

		/// <summary>
		/// Deletes by key only and skips Verifica.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand cmd = new SqlCommand();

			SqlParameter prmCodiceOggetto;
			if (_CodiceOggetto == null)
			{
				prmCodiceOggetto = new SqlParameter("@CodiceOggetto", DBNull.Value);
			}
			else
			{
				prmCodiceOggetto = new SqlParameter("@CodiceOggetto", _CodiceOggetto);
			}
			prmCodiceOggetto.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prmCodiceOggetto);

			cmd.CommandText="DELETE Barcode_CodificaOggetti WHERE CodiceOggetto = @CodiceOggetto";
			return cmd;
		}
		public int Delete()
		{
			return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}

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
		#endregion

		#region Funzione Verifica
		/// <summary>
		/// CodiceOggetto may hold up to 16 characters and CodicePerBarcode up to 2, so a
		/// CodicePerBarcode of "ABC" throws before any command is built. Null or empty values are
		/// not checked.
		/// </summary>
		private void Verifica()
		{
			if(!string.IsNullOrEmpty(_CodiceOggetto))
				if(_CodiceOggetto.Length > 16)
					throw new Exception("Campo CodiceOggetto: la lunghezza eccede i 16 caratteri consentiti");
			if(!string.IsNullOrEmpty(_CodicePerBarcode))
				if(_CodicePerBarcode.Length > 2)
					throw new Exception("Campo CodicePerBarcode: la lunghezza eccede i 2 caratteri consentiti");
		}
		#endregion

		#region Proprietà
		public string CodiceOggetto
		{
			get {return _CodiceOggetto;}
			set {_CodiceOggetto=value;}
		}

		public string CodicePerBarcode
		{
			get {return _CodicePerBarcode;}
			set {_CodicePerBarcode=value;}
		}

		public bool IsNew
		{
			get {return _IsNew;}
			set {_IsNew=value;}
		}
		#endregion

		#region Struttura Colonne della classe
		public struct Columns
		{
			public const string CodiceOggetto="CodiceOggetto";
			public const string CodicePerBarcode="CodicePerBarcode";
		}
		#endregion

		#region Funzioni Aggiuntive
		/// <summary>
		/// Uses no field of this object. It looks up CodicePerBarcode = codiceBarcode; when at
		/// least one row matches, it sets bTrovato and copies the first row's CodiceOggetto. With
		/// no match, codiceOggettoBus keeps the caller's value. The method returns true on every
		/// path that returns, so callers must read bTrovato, and query errors propagate as
		/// exceptions.
		/// </summary>
		public bool GetCodiceOggettoGestionaleDatoCodiceBarcode(string codiceBarcode, ref string codiceOggettoBus,ref bool bTrovato) {
			bTrovato=false;
			Barcode_CodificaOggetti_Query q=new Barcode_CodificaOggetti_Query();
			q.AddWhereUguale("CodicePerBarcode",codiceBarcode);
			Barcode_CodificaOggetti_Collection coll=q.GetCollection();
			if (coll.Count>0)
			{
				bTrovato=true;
				codiceOggettoBus=coll[0].CodiceOggetto;
			}
			return true;

		}
		#endregion

	}
	#region Collection

	[Serializable]
	public class Barcode_CodificaOggetti_Collection : System.Collections.Generic.List<Barcode_CodificaOggetti>
	{
		/// <summary>
		/// Filled by GetByDataReader from the first row's totaleRigheQuery column; otherwise it
		/// stays 0.
		/// </summary>
		private int _totaleRighePerPaginazione = 0;
		public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
	}
	#endregion

	#region Query
	public class Barcode_CodificaOggetti_Query : EntityQuery
	{
		#region Costruttore
		public Barcode_CodificaOggetti_Query()
		{
			// The table is wrapped in a derived table aliased with its own name, and the map gives
			// both columns the VarChar type.
			this.select="SELECT * FROM (SELECT * FROM Barcode_CodificaOggetti) AS Barcode_CodificaOggetti";
			this.selectTop1="SELECT * FROM (SELECT Top 1 * FROM Barcode_CodificaOggetti) AS Barcode_CodificaOggetti";
			EntityQuery_ColumnSqlDbType ccsd=new EntityQuery_ColumnSqlDbType();
			ccsd.Add("CodiceOggetto",System.Data.SqlDbType.VarChar);
			ccsd.Add("CodicePerBarcode",System.Data.SqlDbType.VarChar);
			this.ColumnCollectionSqldbtype=ccsd;
		}
		#endregion

		#region funzioni di GetCollection
		/// <summary>
		/// Hides the base method with new, passing the command built by the base class to
		/// GetByDataReader to return typed objects.
		/// </summary>
		public new Barcode_CodificaOggetti_Collection  GetCollection()
		{ 
			return Barcode_CodificaOggetti.GetByDataReader(GetSqlCommand());
		}

		/// <summary>
		/// Paged read: the base class builds the command from the page number, page size and grid
		/// ordering.
		/// </summary>
		public Barcode_CodificaOggetti_Collection GetCollectionPaged(int? numPagina,int dimPagina,string ordineGriglia)
		{ 
			return Barcode_CodificaOggetti.GetByDataReader(GetSqlCommandPaged(numPagina,dimPagina,ordineGriglia));
		}
		#endregion
	
	}
	#endregion

}
