/*
 * Maps rows of the DirittiDitta_Temp SQL Server table to objects and back. Reads go through
 * GetByDataReader, which opens its own connection, runs the given command and turns each row into
 * an object through GetByReaderRow; the query class and GetByPk build commands for it. Writes
 * build parameterized commands from the private fields, check string lengths in Verifica first,
 * and run them through TnetSql.ExecuteNonQuery. Save chooses INSERT or UPDATE from IsNew, which
 * the constructor sets and both loading and a successful Save insert clear.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;


namespace DB
{
	public  class DirittiDitta_Temp:EntityGeneric
	{
        #region field
        /// <summary>
        /// Column names as constants, used by GetByPk so its filters use the same names as the
        /// table and the reader.
        /// </summary>
        public struct Columns
        {
		    public const string instid="instid";
		    public const string CodiceDitta="CodiceDitta";
		    public const string Tipo="Tipo";
		    public const string Codice="Codice";
		    public const string DescrizioneDitta="DescrizioneDitta";
		    public const string DescrizioneOggetto="DescrizioneOggetto";
		    public const string Lettura="Lettura";
		    public const string Scrittura="Scrittura";
	    }

        #endregion

        #region declare
		/// <summary>
		/// Nullable key fields: null is sent to the database as DBNull by AddParameters and
		/// GetDeleteCommand.
		/// </summary>
		private Nullable<Int32> _instid;
		private string _CodiceDitta;
		private string _Tipo;
		private Nullable<Int32> _Codice;
		private string _DescrizioneDitta;
		private string _DescrizioneOggetto;
		private string _Lettura;
		private string _Scrittura;
		
        #endregion

        #region property
        public Nullable<Int32> instid
		{
			get { return _instid; }
			set {_instid = value; }
		}
        public string CodiceDitta
        {
            get { return _CodiceDitta; }
            set { _CodiceDitta = value; }
        }
        public string Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }
        public Nullable<Int32> Codice
        {
            get { return _Codice; }
            set { _Codice = value; }
        }
        public string DescrizioneDitta
        {
            get { return _DescrizioneDitta; }
            set { _DescrizioneDitta = value; }
        }
        
        public string DescrizioneOggetto
        {
            get { return _DescrizioneOggetto; }
            set { _DescrizioneOggetto = value; }
        }
        public string Lettura
        {
            get { return _Lettura; }
            set { _Lettura = value; }
        }

        public string Scrittura
        {
            get { return _Scrittura; }
            set { _Scrittura = value; }
        }
        /// <summary>
        /// A null _instid boxes to null and Convert.ToInt32 returns 0 for it, so this gives 0 for
        /// null and the stored value otherwise, e.g. 7 gives 7.
        /// </summary>
        public int NN_instid
        {
            get
            {
                try { return Convert.ToInt32(_instid); }
                catch { return 0; }
            }
        }
        /// <summary>
        /// Same rule as NN_instid: null Codice gives 0.
        /// </summary>
        public int NN_Codice
        {
            get
            {
                try { return Convert.ToInt32(_Codice); }
                catch { return 0; }
            }
        }

        #endregion

        #region IsNew
		/// <summary>
		/// True for objects built by the constructor, false for objects loaded from the database;
		/// Save and GetSaveCommand read it to choose INSERT or UPDATE.
		/// </summary>
		private bool _IsNew;
		public bool IsNew
		{
			get{return _IsNew;}
			set{_IsNew = value;}
		}
		#endregion
		
		#region constructors
		/// <summary>
		/// Descriptions start as empty strings and the flags as "N", so an unset description is
		/// written as '' rather than NULL; the four key fields stay null.
		/// </summary>
		public DirittiDitta_Temp()
		{
			_IsNew=true;
		    _DescrizioneDitta="";
		    _DescrizioneOggetto="";
		    _Lettura="N";
		    _Scrittura="N";
		}
		#endregion
		
		#region static method

        
        /// <summary>
        /// Reads every column by name, so the reader must return all eight; a DBNull leaves the
        /// constructor default, e.g. a NULL Lettura reads back as "N" and a NULL description as "".
        /// IsNew is cleared so a later Save updates this row instead of inserting it.
        /// </summary>
        private static DirittiDitta_Temp GetByReaderRow(SqlDataReader rd)
        {
            DirittiDitta_Temp record = new DirittiDitta_Temp();
            if (rd["instid"] != DBNull.Value) record.instid = Convert.ToInt32(rd["instid"]);
            if (rd["CodiceDitta"] != DBNull.Value) record.CodiceDitta =Convert.ToString(rd["CodiceDitta"]);
            if (rd["Tipo"] != DBNull.Value) record.Tipo =Convert.ToString(rd["Tipo"]);
            if (rd["Codice"] != DBNull.Value) record.Codice = Convert.ToInt32(rd["Codice"]);
            if (rd["DescrizioneDitta"] != DBNull.Value) record.DescrizioneDitta =Convert.ToString(rd["DescrizioneDitta"]);
            if (rd["DescrizioneOggetto"] != DBNull.Value) record.DescrizioneOggetto =Convert.ToString(rd["DescrizioneOggetto"]);
            if (rd["Lettura"] != DBNull.Value) record.Lettura =Convert.ToString(rd["Lettura"]);
            if (rd["Scrittura"] != DBNull.Value) record.Scrittura =Convert.ToString(rd["Scrittura"]);
            record.IsNew = false;
            return record;
        }

        /// <summary>
        /// Verifica che l'ordinamento contenga solo nomi di colonna, virgole, spazi e parentesi quadre
        /// </summary>
        private static string VerificaOrdinamento(string ColsOrder)
        {
            // Only a comma-separated list of column names, each optionally followed by ASC or
            // DESC, is accepted. For example, "Tipo DESC, [Codice]" passes and "Tipo; --" throws.
            // Null skips the check and is returned as is.
            if (ColsOrder != null && !Regex.IsMatch(ColsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?(\s*,\s*[\w\.\[\]]+(\s+(ASC|DESC))?)*\s*$", RegexOptions.IgnoreCase))
                throw new ArgumentException("Ordinamento non valido", "ColsOrder");
            // The checked text is returned unchanged so callers can splice it straight into ORDER
            // BY.
            return ColsOrder;
        }

        /// <summary>
        /// Restituisce una collection con tutti i record
        /// </summary>
        /// <returns></returns>
        public static DirittiDitta_Temp_Collection GetAllCollection()
        {
            // No ORDER BY, so row order is left to the server, and TotaleRighePerPaginazione stays
            // 0 because no totaleRigheQuery column is returned.
            return GetByDataReader(new SqlCommand("SELECT * FROM DirittiDitta_Temp "));
        }
		/// <summary>
		/// Restituisce una collection  con tutti i record ordinati 
		/// tramite la stringa passata come argomento 
		/// senza fare la paginazione
		/// </summary>
		/// <param name="ColsOrder"></param>
		/// <returns></returns>
		public static DirittiDitta_Temp_Collection GetAllCollection_Ord(string ColsOrder)
		{
			// ColsOrder is spliced into the SQL as text, so it passes through VerificaOrdinamento
			// first; a rejected value throws ArgumentException before any connection is opened.
			return GetByDataReader(new SqlCommand("SELECT * FROM DirittiDitta_Temp ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}
        /// <summary>
        /// Restituisce tutti i record di una datatable 
        /// </summary>
		/// <returns></returns>
		public static DataTable GetAllDatatable()
		{
            // Rows come back as a DataTable with no conversion to DirittiDitta_Temp objects and no
            // IsNew flag.
            return TnetSql.ExecuteReader("SELECT * FROM DirittiDitta_Temp");
		}
		/// <summary>
		/// Restituisce tutti i record di una datatable  ordinati 
		/// tramite la stringa passata come argomento 
		/// senza fare la paginazione
		/// </summary>
		/// <param name="ColsOrder"></param>
		/// <returns></returns>
		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
            // Same ordering check as GetAllCollection_Ord before the text reaches the query.
            return TnetSql.ExecuteReader("SELECT * FROM DirittiDitta_Temp ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
		}
        /// <summary>
		/// Restituisce una collection di oggetti
		/// a partire da una query
		/// </summary>
        public static DirittiDitta_Temp_Collection GetByDataReader(SqlCommand cmd)
        {
		    // Any connection already set on cmd is replaced, and each call opens and closes its
		    // own connection.
		    DirittiDitta_Temp_Collection creccords = new DirittiDitta_Temp_Collection();
		    SqlConnection con = new SqlConnection(TnetSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = con;
            // Open runs before the try, so a failure to connect propagates unwrapped and the
            // finally block does not run for it.
            con.Open();
            bool prima = true;
			try
			{
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
					// Only the first row is checked for totaleRigheQuery; if the column is missing
					// or is not an int, the exception is swallowed and the total stays 0.
					if(prima)
					{
						prima = false;
						try
						{
							creccords.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
						}
						catch{}
					}
                    creccords.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException ex)
            {
                // Errors are rethrown as a plain Exception with the same message and the original
                // as InnerException, so callers catching SqlException directly will not see it.
                throw new Exception(ex.Message, ex);
            }
			catch(Exception exc)
            {
                throw new Exception(exc.Message, exc);
            }
            finally
            {
                // Runs on success and failure alike; an empty result set yields an empty
                // collection with total 0.
                if (rd != null && !rd.IsClosed) rd.Close();
                con.Close();
				con.Dispose();
            }
            return creccords;
        }
		/// <summary>
		/// Restituisce un oggetto in base alla chiave primaria
		/// </summary>
		public static DirittiDitta_Temp GetByPk(object par_instid, object par_CodiceDitta, object par_Tipo, object par_Codice)
		{
			// Filters on all four key columns and returns the first match, or null when no row
			// matches.
			DirittiDitta_Temp_Query query=new DirittiDitta_Temp_Query();
			query.AddWhereUguale(DirittiDitta_Temp.Columns.instid,par_instid);
			query.AddWhereUguale(DirittiDitta_Temp.Columns.CodiceDitta,par_CodiceDitta);
			query.AddWhereUguale(DirittiDitta_Temp.Columns.Tipo,par_Tipo);
			query.AddWhereUguale(DirittiDitta_Temp.Columns.Codice,par_Codice);
			DirittiDitta_Temp_Collection records = query.GetCollection();
			if(records.Count > 0)
				return records[0];
			else
				return null;
		}
		#endregion
		
		#region insert, update, delete

        #region addparam
        /// <summary>
        /// Adds all eight parameters with explicit SqlDbType so DBNull values still carry a type;
        /// the insert uses all eight, the update uses four in SET and four in WHERE.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
            SqlParameter objParam;

            //instid
            if (_instid == null)
                objParam = new SqlParameter("@instid", DBNull.Value);
            else
                objParam = new SqlParameter("@instid", _instid);
            objParam.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(objParam);

            //CodiceDitta
            if (_CodiceDitta == null)
                objParam = new SqlParameter("@CodiceDitta", DBNull.Value);
            else
                objParam = new SqlParameter("@CodiceDitta", _CodiceDitta);
            objParam.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(objParam);

            //Tipo
            if (_Tipo == null)
                objParam = new SqlParameter("@Tipo", DBNull.Value);
            else
                objParam = new SqlParameter("@Tipo", _Tipo);
            objParam.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(objParam); //Codice
            if (_Codice == null)
                objParam = new SqlParameter("@Codice", DBNull.Value);
            else
                objParam = new SqlParameter("@Codice", _Codice);
            objParam.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(objParam);

            //DescrizioneDitta
            if (_DescrizioneDitta == null)
                objParam = new SqlParameter("@DescrizioneDitta", DBNull.Value);
            else
                objParam = new SqlParameter("@DescrizioneDitta", _DescrizioneDitta);
            objParam.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(objParam);
            
            //DescrizioneOggetto
            if (_DescrizioneOggetto == null)
                objParam = new SqlParameter("@DescrizioneOggetto", DBNull.Value);
            else
                objParam = new SqlParameter("@DescrizioneOggetto", _DescrizioneOggetto);
            objParam.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(objParam); //Lettura
            if (_Lettura == null)
                objParam = new SqlParameter("@Lettura", DBNull.Value);
            else
                objParam = new SqlParameter("@Lettura", _Lettura);
            objParam.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(objParam); //Scrittura
            if (_Scrittura == null)
                objParam = new SqlParameter("@Scrittura", DBNull.Value);
            else
                objParam = new SqlParameter("@Scrittura", _Scrittura);
            objParam.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(objParam);
        }
        #endregion
		
		#region GetInsertCommand
        /// <summary>
        /// Verifica runs first, so an over-length field throws before the command is built; the
        /// returned command has no connection set.
        /// </summary>
        public SqlCommand GetInsertCommand()
        {
			this.Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            cmd.CommandText = "INSERT INTO DirittiDitta_Temp(instid, CodiceDitta, Tipo, Codice, DescrizioneDitta, DescrizioneOggetto, Lettura, Scrittura) VALUES (@instid, @CodiceDitta, @Tipo, @Codice, @DescrizioneDitta, @DescrizioneOggetto, @Lettura, @Scrittura)";
            return cmd;
        }
		#endregion
		
		#region Insert
        public int Insert()
        {
            return TnetSql.ExecuteNonQuery(GetInsertCommand());
        }
		#endregion
		
		#region GetUpdateCommand
        /// <summary>
        /// Only the four non-key columns change; the key fields pick the row, so changing a key
        /// property before Update targets a different row or none, and with default ANSI_NULLS a
        /// null key matches nothing.
        /// </summary>
        public SqlCommand GetUpdateCommand()
        {
			this.Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            cmd.CommandText = "UPDATE DirittiDitta_Temp SET DescrizioneDitta = @DescrizioneDitta,DescrizioneOggetto = @DescrizioneOggetto,Lettura = @Lettura,Scrittura = @Scrittura WHERE instid = @instid AND CodiceDitta = @CodiceDitta AND Tipo = @Tipo AND Codice = @Codice";
            return cmd;
        }
        #endregion
		
		#region Update
        public int Update()
        {
            return TnetSql.ExecuteNonQuery(GetUpdateCommand());
        }
		#endregion

		#region GetDeleteCommand
        /// <summary>
        /// Only the four key parameters are needed, and Verifica is not called, so no length check
        /// runs before a delete.
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            SqlCommand cmd = new SqlCommand();

            //instid
            SqlParameter paramCOD_DITTA;
            if (_instid == null)
                paramCOD_DITTA = new SqlParameter("@instid", DBNull.Value);
            else
                paramCOD_DITTA = new SqlParameter("@instid", _instid);
            paramCOD_DITTA.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(paramCOD_DITTA);

            //CodiceDitta
            SqlParameter paramCODICE_DITTA_SPEDIZIONIERE;
            if (_CodiceDitta == null)
                paramCODICE_DITTA_SPEDIZIONIERE = new SqlParameter("@CodiceDitta", DBNull.Value);
            else
                paramCODICE_DITTA_SPEDIZIONIERE = new SqlParameter("@CodiceDitta", _CodiceDitta);
            paramCODICE_DITTA_SPEDIZIONIERE.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paramCODICE_DITTA_SPEDIZIONIERE);

            //Tipo
            SqlParameter paramCODICE_DITTA_COURIER;
            if (_Tipo == null)
                paramCODICE_DITTA_COURIER = new SqlParameter("@Tipo", DBNull.Value);
            else
                paramCODICE_DITTA_COURIER = new SqlParameter("@Tipo", _Tipo);
            paramCODICE_DITTA_COURIER.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paramCODICE_DITTA_COURIER);

            //Codice
            SqlParameter paramCODICE_DITTA_ESECUTORE;
            if (_Codice == null)
                paramCODICE_DITTA_ESECUTORE = new SqlParameter("@Codice", DBNull.Value);
            else
                paramCODICE_DITTA_ESECUTORE = new SqlParameter("@Codice", _Codice);
            paramCODICE_DITTA_ESECUTORE.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(paramCODICE_DITTA_ESECUTORE);

            // T-SQL accepts DELETE without FROM; all four key columns must match for a row to be
            // removed.
            cmd.CommandText = "DELETE DirittiDitta_Temp WHERE instid = @instid AND CodiceDitta = @CodiceDitta AND Tipo = @Tipo AND Codice = @Codice";
            return cmd;
        }
        #endregion
		
		#region Delete
        public  int Delete()
        {
            return TnetSql.ExecuteNonQuery(GetDeleteCommand());
        }
		#endregion
		
		#region Save
        /// <summary>
        /// IsNew is cleared after Insert, so a later Save on the same object issues an UPDATE.
        /// </summary>
        public void Save()
        {
			// If Insert throws, IsNew stays true, so calling Save again attempts another INSERT.
			if(IsNew)
			{
				this.Insert();
				IsNew = false;
			}
            else
				this.Update();
        }
		/// <summary>
		/// Does not change IsNew, so a caller that runs the returned insert command must clear
		/// IsNew itself or a later Save inserts again.
		/// </summary>
		public SqlCommand GetSaveCommand()
        {
			if(IsNew)
				return this.GetInsertCommand();
            else
				return this.GetUpdateCommand();
        }
		#endregion

		#endregion
	
		#region Verifica()
		/// <summary>
		/// Checks string lengths against column limits: CodiceDitta 15, Tipo, Lettura and Scrittura
		/// 1, DescrizioneDitta 200, DescrizioneOggetto 255. Null or empty strings skip the check
		/// and integers are not checked; e.g. Tipo "RW" has length 2 and throws.
		/// </summary>
		private void Verifica()
		{
			if(!String.IsNullOrEmpty(this._CodiceDitta))
				if(this._CodiceDitta.Length > 15)
					throw new Exception("Campo CodiceDitta: la lunghezza eccede i 15 caratteri consentiti");
			if(!String.IsNullOrEmpty(this._Tipo))
				if(this._Tipo.Length > 1)
					throw new Exception("Campo Tipo: la lunghezza eccede i 1 caratteri consentiti");
			if(!String.IsNullOrEmpty(this._DescrizioneDitta))
				if(this._DescrizioneDitta.Length > 200)
					throw new Exception("Campo DescrizioneDitta: la lunghezza eccede i 200 caratteri consentiti");
			if(!String.IsNullOrEmpty(this._DescrizioneOggetto))
				if(this._DescrizioneOggetto.Length > 255)
					throw new Exception("Campo DescrizioneOggetto: la lunghezza eccede i 255 caratteri consentiti");
			if(!String.IsNullOrEmpty(this._Lettura))
				if(this._Lettura.Length > 1)
					throw new Exception("Campo Lettura: la lunghezza eccede i 1 caratteri consentiti");
			if(!String.IsNullOrEmpty(this._Scrittura))
				if(this._Scrittura.Length > 1)
					throw new Exception("Campo Scrittura: la lunghezza eccede i 1 caratteri consentiti");
		}
		#endregion
		
	}
    #region Collection
    /// <summary>
    /// A list of records plus the total row count that paged queries report.
    /// </summary>
    [Serializable()]
    public class DirittiDitta_Temp_Collection : System.Collections.Generic.List<DirittiDitta_Temp>
    {
		/// <summary>
		/// Stays 0 unless GetByDataReader finds an int totaleRigheQuery column in the first row.
		/// </summary>
		private Int32 _totaleRighePerPaginazione = 0;
        public DirittiDitta_Temp_Collection() { }
		public Int32 TotaleRighePerPaginazione { 
			get{return _totaleRighePerPaginazione;}
			set{_totaleRighePerPaginazione=value;}}
    }
    #endregion

    #region Query
    /// <summary>
    /// Supplies EntityQuery with the SELECT text for this table and each column's SqlDbType,
    /// matching the types AddParameters uses.
    /// </summary>
    public class DirittiDitta_Temp_Query : EntityQuery
    {
		#region costructor
		public DirittiDitta_Temp_Query()
		{
			this.select="SELECT * FROM (SELECT * FROM DirittiDitta_Temp) AS DirittiDitta_Temp";
			this.selectTop1="SELECT * FROM (SELECT Top 1 * FROM DirittiDitta_Temp) AS DirittiDitta_Temp";
		    EntityQuery_ColumnSqlDbType columnSqlDbType=new EntityQuery_ColumnSqlDbType();
		    columnSqlDbType.Add("instid",SqlDbType.Int);
		    columnSqlDbType.Add("CodiceDitta",SqlDbType.VarChar);
		    columnSqlDbType.Add("Tipo",SqlDbType.VarChar);
		    columnSqlDbType.Add("Codice",SqlDbType.Int);
		    columnSqlDbType.Add("DescrizioneDitta",SqlDbType.VarChar);
		    columnSqlDbType.Add("DescrizioneOggetto",SqlDbType.VarChar);
		    columnSqlDbType.Add("Lettura",SqlDbType.VarChar);
		    columnSqlDbType.Add("Scrittura",SqlDbType.VarChar);
		    this.ColumnCollectionSqldbtype=columnSqlDbType;
        }
		#endregion
		
		#region public method

		/// <summary>
		/// Runs through GetByDataReader, so every returned record has IsNew false.
		/// </summary>
		public DirittiDitta_Temp_Collection GetCollection()
		{
			return DirittiDitta_Temp.GetByDataReader(this.GetSqlCommand());
		}

		/// <summary>
		/// The collection's TotaleRighePerPaginazione is filled only when the paged command returns
		/// a totaleRigheQuery int column; otherwise it stays 0.
		/// </summary>
		public DirittiDitta_Temp_Collection GetCollectionPaged(Int32? numPagina, Int32 dimPagina, string ordineGriglia)
		{
			return DirittiDitta_Temp.GetByDataReader(this.GetSqlCommandPaged(numPagina,dimPagina, ordineGriglia));
		}
        #endregion


    }
		#endregion

}
