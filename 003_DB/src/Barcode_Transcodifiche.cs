/*
 * Maps one row of Barcode_Transcodifiche to an object and back, with Id generated by the database.
 * Reads go through GetByDataReader, which builds one object per row with GetByReaderRow and is
 * reached from GetAllCollection, GetByPk, GetByTipo and the query class. Writes send every field
 * through AddParameters after Verifica's length checks. An insert leaves Id to the database and
 * returns the new value, which Save stores. IsNew decides between INSERT and UPDATE and is false
 * for objects read from the database.
 */
using System;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;


namespace DB
{
	/// <summary>
	/// Summary description for Barcode_Transcodifiche.
	/// </summary>
	public class Barcode_Transcodifiche : EntityGeneric
	{
		/// <summary>
		/// Strings start empty, and Id stays null until an insert through Save assigns it.
		/// </summary>
		public Barcode_Transcodifiche()
		{
			this._Tipo = "";
			this._StringaDaSostituire = "";
			this._StringaSostitutiva = "";
			this._IsNew = true;
			
		}
		#region "proprieta e variabili"


		private int? _Id;
		public int? Id
		{
			get { return _Id;}
			set { _Id = value;}
		}

		private string _Tipo;
		public string Tipo
		{
			get { return _Tipo;}
			set { _Tipo = value;}
		}

		private string _StringaDaSostituire;
		public string StringaDaSostituire
		{
			get { return _StringaDaSostituire;}
			set { _StringaDaSostituire = value;}
		}

		private string _StringaSostitutiva;
		public string StringaSostitutiva
		{
			get { return _StringaSostitutiva;}
			set { _StringaSostitutiva = value;}
		}

		/// <summary>
		/// Returns Id as a plain int, giving 0 while Id is null.
		/// </summary>
		public int NN_Id
		{
			get
			{
				try
				{
					return Convert.ToInt32(this._Id);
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
		/// Columns holding DBNull keep the constructor defaults. IsNew is cleared so that Save
		/// updates this row.
		/// </summary>
		private static Barcode_Transcodifiche GetByReaderRow(SqlDataReader rd)
		{
			Barcode_Transcodifiche c = new Barcode_Transcodifiche();
			if(rd["Id"] != System.DBNull.Value) c.Id = Convert.ToInt32(rd["Id"]);
			if(rd["Tipo"] != System.DBNull.Value) c.Tipo = Convert.ToString(rd["Tipo"]);
			if(rd["StringaDaSostituire"] != System.DBNull.Value) c.StringaDaSostituire = Convert.ToString(rd["StringaDaSostituire"]);
			if(rd["StringaSostitutiva"] != System.DBNull.Value) c.StringaSostitutiva = Convert.ToString(rd["StringaSostitutiva"]);
			c.IsNew = false;
			return c;
		}

		/// <summary>
		/// The ORDER BY text is concatenated, so only a comma-separated list of column names (word
		/// characters, dots, square brackets), each optionally followed by ASC or DESC, is accepted.
		/// For example, "Tipo, StringaDaSostituire DESC" passes. Null or empty input is returned as is.
		/// </summary>
		private static string VerificaOrdinamento(string colsOrder)
		{
			// IgnoreCase lets "tipo desc" pass. "Tipo DESCENDING" fails, because after DESC only
			// whitespace, a comma or the end may follow.
			if(!string.IsNullOrEmpty(colsOrder) && !Regex.IsMatch(colsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?(\s*,\s*[\w\.\[\]]+(\s+(ASC|DESC))?)*\s*$", RegexOptions.IgnoreCase))
				throw new ArgumentException("Ordinamento non valido");
			return colsOrder;
		}

		public static Barcode_Transcodifiche_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM Barcode_Transcodifiche "));
		}

		public static Barcode_Transcodifiche_Collection GetAllCollection_Ord(string ColsOrder){
			return GetByDataReader(new SqlCommand("SELECT * FROM Barcode_Transcodifiche ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}

		public static DataTable GetAllDatatable()
		{
			return TnetSql.ExecuteReader("SELECT * FROM Barcode_Transcodifiche");
		}

		public static DataTable GetAllDatatable_Ord(string ColsOrder){
			return TnetSql.ExecuteReader("SELECT * FROM Barcode_Transcodifiche ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
		}
	
		/// <summary>
		/// Uses its own connection, replacing any already set on cmd, and closes and disposes it in
		/// finally. Only the first row is probed for totaleRigheQuery; if that column is missing or
		/// not an int, the empty catch leaves the total at 0. Errors come back as a plain Exception
		/// that wraps the original.
		/// </summary>
		public static Barcode_Transcodifiche_Collection GetByDataReader(SqlCommand cmd){
			Barcode_Transcodifiche_Collection result = new Barcode_Transcodifiche_Collection();
			SqlConnection conn = new SqlConnection(TnetSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = conn;
			conn.Open();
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
		/// Returns the first matching object, or null when no row has this Id.
		/// </summary>
		public static Barcode_Transcodifiche GetByPk(object par_Id)
		{
			Barcode_Transcodifiche_Query q = new Barcode_Transcodifiche_Query();
			q.AddWhereUguale(Barcode_Transcodifiche.Columns.Id, par_Id);
			Barcode_Transcodifiche_Collection c = q.GetCollection();
			if(c.Count > 0) return c[0];
			else return null;
		}



		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter p;
			if(this._Id==null)	
			{
				p = new SqlParameter("@Id", System.DBNull.Value);	
			}
			else
			{
				p = new SqlParameter("@Id", this._Id);
			}
			p.SqlDbType = SqlDbType.Int ;
			cmd.Parameters.Add(p);

			if(this._Tipo==null)	
			{
				p = new SqlParameter("@Tipo", System.DBNull.Value);	
			}
			else
			{
				p = new SqlParameter("@Tipo", this._Tipo);
			}
			p.SqlDbType = SqlDbType.VarChar ;
			cmd.Parameters.Add(p);

			if(this._StringaDaSostituire==null)	
			{
				p = new SqlParameter("@StringaDaSostituire", System.DBNull.Value);	
			}
			else
			{
				p = new SqlParameter("@StringaDaSostituire", this._StringaDaSostituire);
			}
			p.SqlDbType = SqlDbType.VarChar ;
			cmd.Parameters.Add(p);

			if(this._StringaSostitutiva==null)	
			{
				p = new SqlParameter("@StringaSostitutiva", System.DBNull.Value);	
			}
			else
			{
				p = new SqlParameter("@StringaSostitutiva", this._StringaSostitutiva);
			}
			p.SqlDbType = SqlDbType.VarChar ;
			cmd.Parameters.Add(p);

		}


		public SqlCommand GetInsertCommand()
		{
			this.Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			
			// Id is left out of the column list so the database assigns it, and SELECT @@IDENTITY
			// in the same batch returns that value as the command's scalar result.
			cmd.CommandText = "INSERT INTO Barcode_Transcodifiche(Tipo, StringaDaSostituire, StringaSostitutiva) " +
			"VALUES (@Tipo, @StringaDaSostituire, @StringaSostitutiva) " +
			"SELECT @@IDENTITY " +
			"";
			return cmd;
		}



		public int Insert()
		{
            // The scalar is converted through its string form, so a returned identity of 42 gives
            // the int 42.
            return Convert.ToInt32(TnetSql.ExecuteScalar(this.GetInsertCommand()).ToString());
		}

		public SqlCommand GetUpdateCommand()
		{
			this.Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);

			// All non-key columns are overwritten and the row is chosen by Id. With a null Id, the
			// WHERE matches nothing and zero rows change.
			cmd.CommandText = "UPDATE Barcode_Transcodifiche SET " +
					"Tipo = @Tipo," +
					"StringaDaSostituire = @StringaDaSostituire," +
					"StringaSostitutiva = @StringaSostitutiva WHERE Id = @Id";
			return cmd;
		}

		public int Update()
		{
			return TnetSql.ExecuteNonQuery( this.GetUpdateCommand() );
		}

		/// <summary>
		/// Only the key is sent and no length check runs. A null Id deletes nothing, for the same
		/// reason as in UPDATE.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand cmd = new SqlCommand();
			SqlParameter p;
			if(this._Id==null)	
			{
				p = new SqlParameter("@Id", System.DBNull.Value);	
			}
			else
			{
				p = new SqlParameter("@Id", this._Id);
			}
			p.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(p);


			cmd.CommandText = "DELETE Barcode_Transcodifiche WHERE Id = @Id";
			return cmd;
		}

		public int Delete()
		{
			return TnetSql.ExecuteNonQuery(this.GetDeleteCommand());
		}

		/// <summary>
		/// The return value of Insert, the new Id, is stored on this instance and IsNew is cleared,
		/// so a later Save updates.
		/// </summary>
		public void Save()
		{
			if(this.IsNew) { this.Id = this.Insert(); this.IsNew = false; }
			else this.Update();
		}

		public SqlCommand GetSaveCommand()
		{
			// Returns the command Save would run, without executing it. Running it directly leaves
			// Id and IsNew unchanged, unlike Save.
			if(this.IsNew) return GetInsertCommand();
			else return GetUpdateCommand();
		}

		#endregion

		#region "Validazioni"

		/// <summary>
		/// The limits are 1, 10 and 10 characters and match GetLength. Null fields pass, and the
		/// first oversized field throws, for example a Tipo of "AB".
		/// </summary>
		private void Verifica(){

			if(_Tipo != null)
				if(_Tipo.Length > 1) throw new Exception("Campo Tipo: la lunghezza eccede i 1 caratteri consentiti");

			if(_StringaDaSostituire != null)
				if(_StringaDaSostituire.Length > 10) throw new Exception("Campo StringaDaSostituire: la lunghezza eccede i 10 caratteri consentiti");

			if(_StringaSostitutiva != null)
				if(_StringaSostitutiva.Length > 10) throw new Exception("Campo StringaSostitutiva: la lunghezza eccede i 10 caratteri consentiti");

		}

		/// <summary> Ritorna la lunghezza massima consentita per il campo </summary>
		public static int GetLength(string campo)
		{
			// The comparison is exact and case-sensitive, and any other name, including "Id",
			// gives -1.
			if(campo == "Tipo")
			{
				return 1;  
			}
			else if(campo == "StringaDaSostituire")
			{
				return 10;  
			}
			else if(campo == "StringaSostitutiva")
			{
				return 10;  
			}
			else
				 return -1;
		}
		/// <summary>
		/// Filters on Tipo and returns null rather than an empty collection when nothing matches,
		/// so callers must check for null before iterating.
		/// </summary>
		public static Barcode_Transcodifiche_Collection GetByTipo(string par_Tipo)
		{
			Barcode_Transcodifiche_Query q = new Barcode_Transcodifiche_Query();
			q.AddWhereUguale(Barcode_Transcodifiche.Columns.Tipo, par_Tipo);
			Barcode_Transcodifiche_Collection c = q.GetCollection();
			if(c.Count > 0) return c;
			else return null;
		}
	


		#endregion


		#region "Subclass Columns, ecc"

		/// <summary>
		/// Column name constants, used in query filters such as those in GetByPk and GetByTipo.
		/// </summary>
		public struct Columns{
			public const string Id = "Id";
			public const string Tipo = "Tipo";
			public const string StringaDaSostituire = "StringaDaSostituire";
			public const string StringaSostitutiva = "StringaSostitutiva";
		}

		#endregion
	}


	/// <summary>
	/// Collezione di Barcode_Transcodifiche
	/// </summary>
	[Serializable()]
	public class Barcode_Transcodifiche_Collection : List<Barcode_Transcodifiche>
	{
        /// <summary>
        /// Stays 0 unless GetByDataReader reads a totaleRigheQuery int from the first row.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;

        public Barcode_Transcodifiche_Collection()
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
