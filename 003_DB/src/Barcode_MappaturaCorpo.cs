using System;
using System.Data;
using System.Data.SqlClient;


namespace DB
{
	/// <summary>
    /// Classe di tipo Entity per la tabella Barcode_MappaturaCorpo.
	/// </summary>
	public class Barcode_MappaturaCorpo : EntityGeneric
	{
		#region Private Members

		private int? _Progressivo;
		private int? _CodiceTestaMappatura;
		private int? _CodCategoria;
		private int? _CodCampo;
		private int? _Inizio;
		private int? _Lunghezza;
		private string _Valore;
		private string _Note;
		private string _TipoDato;


		bool _IsNew;
		#endregion
		
		#region Public Properties

   		public int? Progressivo
		{
			get { return _Progressivo; }
			set { _Progressivo = value; }
		}
   		public int? CodiceTestaMappatura
		{
			get { return _CodiceTestaMappatura; }
			set { _CodiceTestaMappatura = value; }
		}
   		public int? CodCategoria
		{
			get { return _CodCategoria; }
			set { _CodCategoria = value; }
		}
   		public int? CodCampo
		{
			get { return _CodCampo; }
			set { _CodCampo = value; }
		}
   		public int? Inizio
		{
			get { return _Inizio; }
			set { _Inizio = value; }
		}
   		public int? Lunghezza
		{
			get { return _Lunghezza; }
			set { _Lunghezza = value; }
		}
   		public string Valore
		{
			get { return _Valore; }
			set { _Valore = value; }
		}
   		public string Note
		{
			get { return _Note; }
			set { _Note = value; }
		}
   		public string TipoDato
		{
			get { return _TipoDato; }
			set { _TipoDato = value; }
		}
		#endregion

        #region Convenience property

        //Metodo aggiunto a mano
        /// <summary>
        /// Restituisce il valore della property <see cref="Progressivo"/>
        /// se rappresenta un valore, altrimenti se è <see langword="null"/>
        /// ritorna 0 (ZERO)
        /// </summary>
        public int NN_Progressivo
        {
            get
            {
                // Convert.ToInt32 on a null boxed value gives 0, so 0 here cannot be told apart
                // from a missing value.
                try { return Convert.ToInt32(_Progressivo); }
                catch { return 0; }
            }
        }

        //Metodo aggiunto a mano
        /// <summary>
        /// Restituisce il valore della property <see cref="CodiceTestaMappatura"/>
        /// se rappresenta un valore, altrimenti se è <see langword="null"/>
        /// ritorna 0 (ZERO)
        /// </summary>
        public int NN_CodiceTestaMappatura
        {
            get
            {
                // A null key part reads as 0.
                try { return Convert.ToInt32(_CodiceTestaMappatura); }
                catch { return 0; }
            }
        }

        //Metodo aggiunto a mano
        /// <summary>
        /// Restituisce il valore della property <see cref="CodCategoria"/>
        /// se rappresenta un valore, altrimenti se è <see langword="null"/>
        /// ritorna 0 (ZERO)
        /// </summary>
        public int NN_CodCategoria
        {
            get
            {
                // A null category reads as 0.
                try { return Convert.ToInt32(_CodCategoria); }
                catch { return 0; }
            }
        }

        //Metodo aggiunto a mano
        /// <summary>
        /// Restituisce il valore della property <see cref="CodCampo"/>
        /// se rappresenta un valore, altrimenti se è <see langword="null"/>
        /// ritorna 0 (ZERO)
        /// </summary>
        public int NN_CodCampo
        {
            get
            {
                // A null field code reads as 0.
                try { return Convert.ToInt32(_CodCampo); }
                catch { return 0; }
            }
        }

        //Metodo aggiunto a mano
        /// <summary>
        /// Restituisce il valore della property <see cref="Inizio"/>
        /// se rappresenta un valore, altrimenti se è <see langword="null"/>
        /// ritorna 0 (ZERO)
        /// </summary>
        public int NN_Inizio
        {
            get
            {
                // A null start position reads as 0.
                try { return Convert.ToInt32(_Inizio); }
                catch { return 0; }
            }
        }

        //Metodo aggiunto a mano
        /// <summary>
        /// Restituisce il valore della property <see cref="Lunghezza"/>
        /// se rappresenta un valore, altrimenti se è <see langword="null"/>
        /// ritorna 0 (ZERO)
        /// </summary>
        public int NN_Lunghezza
        {
            get
            {
                // A null length reads as 0.
                try { return Convert.ToInt32(_Lunghezza); }
                catch { return 0; }
            }
        }

        /// <summary>
        /// Variabile utilizzata all'interno dei settaggi delle properties.
        /// Indica se istanza è nuova oppure no. In base allo stato di questa variabile viene deciso se fare
        /// una insert oppure una update applicando lo Sql risultato.
        /// </summary>
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }
		#endregion
		
		#region Costruttore
		public Barcode_MappaturaCorpo()
		{
			// New instances are saved with INSERT. Rows loaded through GetByReaderRow are marked
			// not new, so they are saved with UPDATE.
			_IsNew = true;
            // The default is one character, which is the most Verifica allows for TipoDato.
            _TipoDato = "C";
		}
		#endregion
		
		#region Metodi Static
		private static Barcode_MappaturaCorpo GetByReaderRow(SqlDataReader rd)
		{
			Barcode_MappaturaCorpo cEntity = new Barcode_MappaturaCorpo();
			
			if (rd["Progressivo"] != DBNull.Value)
				cEntity.Progressivo = Convert.ToInt32(rd["Progressivo"]);

			if (rd["CodiceTestaMappatura"] != DBNull.Value)
				cEntity.CodiceTestaMappatura = Convert.ToInt32(rd["CodiceTestaMappatura"]);

			if (rd["CodCategoria"] != DBNull.Value)
				cEntity.CodCategoria = Convert.ToInt32(rd["CodCategoria"]);

			if (rd["CodCampo"] != DBNull.Value)
				cEntity.CodCampo = Convert.ToInt32(rd["CodCampo"]);

			if (rd["Inizio"] != DBNull.Value)
				cEntity.Inizio = Convert.ToInt32(rd["Inizio"]);

			if (rd["Lunghezza"] != DBNull.Value)
				cEntity.Lunghezza = Convert.ToInt32(rd["Lunghezza"]);

			if (rd["Valore"] != DBNull.Value)
				cEntity.Valore = Convert.ToString(rd["Valore"]);

			if (rd["Note"] != DBNull.Value)
				cEntity.Note = Convert.ToString(rd["Note"]);

			// A NULL TipoDato in the database leaves the value the constructor set, so such a row
			// loads with TipoDato "C", not null. The other columns stay null when they are NULL.
			if (rd["TipoDato"] != DBNull.Value)
				cEntity.TipoDato = Convert.ToString(rd["TipoDato"]);

			// Loaded rows must not be inserted again, so Save will run an UPDATE for them.
			cEntity.IsNew = false;
			return cEntity;
		}
		
  		/// <summary>
		/// Ritorna tutte le istanze della classe <see cref="Barcode_MappaturaCorpo"/> lette
		/// dal database. 
		/// </summary>
		/// <returns>Collection di oggetti <see cref="Barcode_MappaturaCorpo_Collection"/> collection</returns>
   		public static Barcode_MappaturaCorpo_Collection GetAllCollection()
		{
  			// No parameters or ordering are applied, so the row order is whatever SQL Server
  			// returns.
  			return Barcode_MappaturaCorpo.GetByDataReader(new SqlCommand("SELECT * FROM Barcode_MappaturaCorpo "));
		}

  		/// <summary>
		/// Ritorna tutte le istanze della classe <see cref="Barcode_MappaturaCorpo"/> lette
		/// dal database, ordinate secondo il parametro "ColsOrder", 
		/// dove in ColsOrder andrà messo il nome delle colonne su cui fare l'ordinamento con le 
		/// ASC o DESC a seconda di cosa si vuole, 
		/// ad esempio: "COGNOME DESC, NOME ASC" ordinerà per cognome decrescente e poi per nome crescente 
		/// all'interno dello stesso cognome.  
		/// </summary>
		/// <returns>Collection di oggetti <see cref="Barcode_MappaturaCorpo_Collection"/></returns>
   		public static Barcode_MappaturaCorpo_Collection GetAllCollection_Ord(string ColsOrder)
		{
  			// The ORDER BY text is concatenated, so it must go through ValidaOrdinamento first, as
  			// it does here.
  			return Barcode_MappaturaCorpo.GetByDataReader(new SqlCommand("SELECT * FROM Barcode_MappaturaCorpo ORDER BY " + ValidaOrdinamento(ColsOrder) + " "));
		}

  		/// <summary>
		/// Ritorna tutte le istanze della classe <see cref="Barcode_MappaturaCorpo" /> lette
		/// dal database. 
		/// </summary>
		/// <returns><see cref="DataTable"/>. Tabella <b>Barcode_MappaturaCorpo</b> di tutte le istanze della classe
		/// <see cref="Barcode_MappaturaCorpo"/>
		/// </returns>
		public static DataTable GetAllDatatable()
		{
  			return BranotorSql.ExecuteReader("SELECT * FROM Barcode_MappaturaCorpo");
		}

  		/// <summary>
		/// Ritorna tutte le istanze della classe <see cref="Barcode_MappaturaCorpo" /> lette
		/// dal database, ordinate secondo il parametro "ColsOrder", 
		/// dove in ColsOrder andrà messo il nome delle colonne su cui fare l'ordinamento con le 
		/// ASC o DESC a seconda di cosa si vuole, 
		/// ad esempio: "COGNOME DESC, NOME ASC" ordinerà per cognome decrescente e poi per nome crescente 
		/// all'interno dello stesso cognome.  
		/// </summary>
		/// <returns><see cref="DataTable" />. Tabella <b>Barcode_MappaturaCorpo</b> di tutte le istanze della classe
		/// <see cref="Barcode_MappaturaCorpo" />
		/// </returns>
		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
  			// This must pass through the same check as GetAllCollection_Ord before it is
  			// concatenated into the SQL.
  			return BranotorSql.ExecuteReader("SELECT * FROM Barcode_MappaturaCorpo ORDER BY " + ValidaOrdinamento(ColsOrder) + " ");
		}

		/// <summary>
		/// Verifica che l'ordinamento contenga solo nomi di colonne della tabella,
		/// ciascuno seguito facoltativamente da ASC o DESC.
		/// </summary>
		private static string ValidaOrdinamento(string ColsOrder)
		{
			// A null or empty order is returned unchanged and not checked.
			if (string.IsNullOrEmpty(ColsOrder))
				return ColsOrder;

			// This list must be extended when a column is added, or sorting on that column will be
			// rejected.
			string[] colonne = new string[] { Columns.Progressivo, Columns.CodiceTestaMappatura, Columns.CodCategoria, Columns.CodCampo, Columns.Inizio, Columns.Lunghezza, Columns.Valore, Columns.Note, Columns.TipoDato };
			// Each comma-separated part must be one column name, optionally followed by ASC or
			// DESC, compared without regard to case. For example, "Inizio DESC, CodCampo" passes.
			// "Inizio DESC NULLS" fails because it has three tokens, and "Inizio; x" fails because
			// "Inizio;" is not a column name.
			foreach (string parte in ColsOrder.Split(','))
			{
				string[] tokens = parte.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				bool valido = tokens.Length == 1 || tokens.Length == 2;
				if (valido)
				{
					bool colonnaTrovata = false;
					foreach (string colonna in colonne)
						if (string.Equals(colonna, tokens[0], StringComparison.OrdinalIgnoreCase))
							colonnaTrovata = true;
					valido = colonnaTrovata;
				}
				if (valido && tokens.Length == 2)
					valido = string.Equals(tokens[1], "ASC", StringComparison.OrdinalIgnoreCase) || string.Equals(tokens[1], "DESC", StringComparison.OrdinalIgnoreCase);
				// One bad part rejects the whole order string.
				if (!valido)
					throw new ArgumentException("Ordinamento non valido: " + ColsOrder);
			}
			// The caller's original string is returned, not a rebuilt one. Only strings that
			// passed every check reach the ORDER BY.
			return ColsOrder;
		}

  		/// <summary>
		/// Carica all'interno di un oggetto <see cref="Barcode_MappaturaCorpo" /> i valori di una riga specifica
		/// dal database
		/// </summary>
		/// <param name="cmd"> Sql da eseguire </param>
		/// <returns><see cref="Barcode_MappaturaCorpo_Collection" /> Collection></returns>
		public static Barcode_MappaturaCorpo_Collection GetByDataReader(SqlCommand cmd)
		{
			Barcode_MappaturaCorpo_Collection cEntityCollection = new Barcode_MappaturaCorpo_Collection();
            SqlConnection sqlCon = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = sqlCon;
			sqlCon.Open();
            // This makes sure the paging total is read at most once per result set.
            bool primaVolta = true;
			try
			{
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
					if (primaVolta)
					{
						primaVolta = false;
						// The total is read only from the first row, since it is the same on every
						// row. If the result has no totaleRigheQuery column, or its value is not a
						// boxed int, the exception is swallowed and TotaleRighePerPaginazione
						// stays 0.
						try { cEntityCollection.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"]; }
						catch { /* se exception ignora la valorizzazione della variabile */ }
					}
					cEntityCollection.Add(Barcode_MappaturaCorpo.GetByReaderRow(rd));
				}
			}
			catch(SqlException ex)
			{
				// The exception is rewrapped with the same message, and the original is kept as
				// InnerException. Callers that catch SqlException directly will not see it here.
				throw new Exception(ex.Message ,ex);
			}
            catch (Exception ex)
			{
				throw new Exception(ex.Message,ex);
			}
			finally
			{
                // The reader and the connection are closed on both success and failure.
                if (rd != null && !rd.IsClosed)
                    rd.Close();
                sqlCon.Close();
                sqlCon.Dispose();
			}
			return cEntityCollection;
		}

  		/// <summary>
		/// Legge e carica from database all'interno di un oggetto <see cref="Barcode_MappaturaCorpo" />
		/// il record con chiave primaria uguale a quella passata come parametro.
		/// </summary>
		/// <param name="par_Progressivo">Parametro da accoppiare a campo Progressivo.</param>
		/// <param name="par_CodiceTestaMappatura">Parametro da accoppiare a campo CodiceTestaMappatura.</param>
		/// <param name="par_CodCategoria">Parametro da accoppiare a campo CodCategoria.</param>
		/// <param name="par_CodCampo">Parametro da accoppiare a campo CodCampo.</param>
		/// <returns><see cref="Barcode_MappaturaCorpo" />Classe Barcode_MappaturaCorpo</returns>
 		public static Barcode_MappaturaCorpo GetByPk(object par_Progressivo, object par_CodiceTestaMappatura, object par_CodCategoria, object par_CodCampo)
		{
			Barcode_MappaturaCorpo_Query cSelectQuery = new Barcode_MappaturaCorpo_Query();
			cSelectQuery.AddWhereUguale("Progressivo", par_Progressivo);
			cSelectQuery.AddWhereUguale("CodiceTestaMappatura", par_CodiceTestaMappatura);
			cSelectQuery.AddWhereUguale("CodCategoria", par_CodCategoria);
			cSelectQuery.AddWhereUguale("CodCampo", par_CodCampo);
			Barcode_MappaturaCorpo_Collection cEntityCollection = cSelectQuery.GetCollection();
			// The key has four parts. If more than one row matched, only the first would be
			// returned. When nothing matches, the result is null.
			if (cEntityCollection.Count > 0) return cEntityCollection[0]; else return null;
		}
		#endregion
		#region Savings Methods

        private void AddParameters(SqlCommand cmd)
        {
			// Every nullable value is sent as DBNull with an explicit SqlDbType, so NULL
			// parameters still carry the column type.
			SqlParameter SQLParam_par_Progressivo;
			if (!_Progressivo.HasValue)
			{
				SQLParam_par_Progressivo = new SqlParameter("@Progressivo", DBNull.Value);
			}
			else
			{
				SQLParam_par_Progressivo = new SqlParameter("@Progressivo", _Progressivo);
			}
			SQLParam_par_Progressivo.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(SQLParam_par_Progressivo);

			SqlParameter SQLParam_par_CodiceTestaMappatura;
			if (!_CodiceTestaMappatura.HasValue)
			{
				SQLParam_par_CodiceTestaMappatura = new SqlParameter("@CodiceTestaMappatura", DBNull.Value);
			}
			else
			{
				SQLParam_par_CodiceTestaMappatura = new SqlParameter("@CodiceTestaMappatura", _CodiceTestaMappatura);
			}
			SQLParam_par_CodiceTestaMappatura.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(SQLParam_par_CodiceTestaMappatura);

			SqlParameter SQLParam_par_CodCategoria;
			if (!_CodCategoria.HasValue)
			{
				SQLParam_par_CodCategoria = new SqlParameter("@CodCategoria", DBNull.Value);
			}
			else
			{
				SQLParam_par_CodCategoria = new SqlParameter("@CodCategoria", _CodCategoria);
			}
			SQLParam_par_CodCategoria.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(SQLParam_par_CodCategoria);

			SqlParameter SQLParam_par_CodCampo;
			if (!_CodCampo.HasValue)
			{
				SQLParam_par_CodCampo = new SqlParameter("@CodCampo", DBNull.Value);
			}
			else
			{
				SQLParam_par_CodCampo = new SqlParameter("@CodCampo", _CodCampo);
			}
			SQLParam_par_CodCampo.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(SQLParam_par_CodCampo);

			SqlParameter SQLParam_par_Inizio;
			if (!_Inizio.HasValue)
			{
				SQLParam_par_Inizio = new SqlParameter("@Inizio", DBNull.Value);
			}
			else
			{
				SQLParam_par_Inizio = new SqlParameter("@Inizio", _Inizio);
			}
			SQLParam_par_Inizio.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(SQLParam_par_Inizio);

			SqlParameter SQLParam_par_Lunghezza;
			if (!_Lunghezza.HasValue)
			{
				SQLParam_par_Lunghezza = new SqlParameter("@Lunghezza", DBNull.Value);
			}
			else
			{
				SQLParam_par_Lunghezza = new SqlParameter("@Lunghezza", _Lunghezza);
			}
			SQLParam_par_Lunghezza.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(SQLParam_par_Lunghezza);

			SqlParameter SQLParam_par_Valore;
			if (_Valore == null)
			{
				SQLParam_par_Valore = new SqlParameter("@Valore", DBNull.Value);
			}
			else
			{
				SQLParam_par_Valore = new SqlParameter("@Valore", _Valore);
			}
			// The VarChar type is set explicitly, so the string is not sent as NVarChar.
			SQLParam_par_Valore.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(SQLParam_par_Valore);

			SqlParameter SQLParam_par_Note;
			if (_Note == null)
			{
				SQLParam_par_Note = new SqlParameter("@Note", DBNull.Value);
			}
			else
			{
				SQLParam_par_Note = new SqlParameter("@Note", _Note);
			}
			SQLParam_par_Note.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(SQLParam_par_Note);

			SqlParameter SQLParam_par_TipoDato;
			if (_TipoDato == null)
			{
				SQLParam_par_TipoDato = new SqlParameter("@TipoDato", DBNull.Value);
			}
			else
			{
				SQLParam_par_TipoDato = new SqlParameter("@TipoDato", _TipoDato);
			}
			SQLParam_par_TipoDato.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(SQLParam_par_TipoDato);


        }

        /// <summary>
		/// Esegue il comando SQL di <b>insert</b> nel database dei valori correnti delle properties
		/// </summary>
        public SqlCommand GetInsertCommand()
        {
            //Aggiunto da me
            this.Verifica();
            //------------

            System.Data.SqlClient.SqlCommand cmd = new SqlCommand();
			
            // The list also adds @Progressivo, which the INSERT text does not use. SQL Server
            // ignores parameters that the statement does not reference.
            AddParameters(cmd);
			// ** il campo Progressivo è auto-incrementale ed è primaria

			cmd.CommandText = "INSERT INTO Barcode_MappaturaCorpo(CodiceTestaMappatura, CodCategoria, CodCampo, Inizio, Lunghezza, Valore, Note, TipoDato) VALUES (@CodiceTestaMappatura, @CodCategoria, @CodCampo, @Inizio, @Lunghezza, @Valore, @Note, @TipoDato) SELECT @@IDENTITY ";
            return cmd;
        }

        public int Insert()
        {
            // The new key is stored in Progressivo and IsNew is cleared, so calling Save again
            // on the same instance runs an UPDATE.
            int nuovoProgressivo = Convert.ToInt32(BranotorSql.ExecuteScalar(GetInsertCommand()).ToString());
            _Progressivo = nuovoProgressivo;
            _IsNew = false;
            return nuovoProgressivo;
        }


		/// <summary>
		/// Esegue il comando SQL di <b>update</b> nel database dei valori correnti delle properties
		/// </summary>
        public SqlCommand GetUpdateCommand()
        { 
            //Aggiunto da me
            this.Verifica();
            //------------

            System.Data.SqlClient.SqlCommand cmd = new SqlCommand();

            AddParameters(cmd);			

			// The four key columns appear only in the WHERE clause, so they can never be changed
			// here. If a key property is changed before Update, the statement targets another row
			// or no row at all. Update then returns the affected-row count, which is 0 when
			// nothing matched.
			cmd.CommandText = "UPDATE Barcode_MappaturaCorpo SET Inizio = @Inizio,Lunghezza = @Lunghezza,Valore = @Valore,Note = @Note,TipoDato = @TipoDato WHERE Progressivo = @Progressivo AND CodiceTestaMappatura = @CodiceTestaMappatura AND CodCategoria = @CodCategoria AND CodCampo = @CodCampo";

            return cmd;
        }

        public int Update()
        {
            // This returns the number of rows the UPDATE touched.
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }

		/// <summary>
		/// Metodo che utilizza i valori correnti delle properties per cancellare un record nel database
		/// </summary>
        public SqlCommand GetDeleteCommand()
        {
            System.Data.SqlClient.SqlCommand cmd = new SqlCommand();
            SqlParameter SQLParam_par_Progressivo;
			if (!_Progressivo.HasValue)
			{
				SQLParam_par_Progressivo = new SqlParameter("@Progressivo", DBNull.Value);
			}
			else
			{
				SQLParam_par_Progressivo = new SqlParameter("@Progressivo", _Progressivo);
			}
			SQLParam_par_Progressivo.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(SQLParam_par_Progressivo);

			SqlParameter SQLParam_par_CodiceTestaMappatura;
			if (!_CodiceTestaMappatura.HasValue)
			{
				SQLParam_par_CodiceTestaMappatura = new SqlParameter("@CodiceTestaMappatura", DBNull.Value);
			}
			else
			{
				SQLParam_par_CodiceTestaMappatura = new SqlParameter("@CodiceTestaMappatura", _CodiceTestaMappatura);
			}
			SQLParam_par_CodiceTestaMappatura.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(SQLParam_par_CodiceTestaMappatura);

			SqlParameter SQLParam_par_CodCategoria;
			if (!_CodCategoria.HasValue)
			{
				SQLParam_par_CodCategoria = new SqlParameter("@CodCategoria", DBNull.Value);
			}
			else
			{
				SQLParam_par_CodCategoria = new SqlParameter("@CodCategoria", _CodCategoria);
			}
			SQLParam_par_CodCategoria.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(SQLParam_par_CodCategoria);

			SqlParameter SQLParam_par_CodCampo;
			if (!_CodCampo.HasValue)
			{
				SQLParam_par_CodCampo = new SqlParameter("@CodCampo", DBNull.Value);
			}
			else
			{
				SQLParam_par_CodCampo = new SqlParameter("@CodCampo", _CodCampo);
			}
			SQLParam_par_CodCampo.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(SQLParam_par_CodCampo);

			// All four key parts must match. A null key property is sent as NULL, and "= NULL"
			// matches no row, so Delete returns 0.
			cmd.CommandText = "DELETE Barcode_MappaturaCorpo WHERE Progressivo = @Progressivo AND CodiceTestaMappatura = @CodiceTestaMappatura AND CodCategoria = @CodCategoria AND CodCampo = @CodCampo";
			//---------------------------------------------
  			return cmd;
		}

        public int Delete()
        {
            // This returns the number of rows deleted. Delete does not call Verifica.
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }


		/// <summary>
		/// Il comando principale di salvataggio risultato del campo  <see cref="IsNew"/>
		/// </summary>
        public void Save()
        {
            // Insert or Update is chosen only from IsNew. Both paths call Verifica and may throw
            // before touching the database.
            if (IsNew)
                Insert();
            else
                Update();
        }
        public SqlCommand GetSaveCommand()
        {
            // This builds the same command Save would execute, without running it.
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }

        //METODO AGGIUNTO A MANO - NON E' AUTOGENERATED
        /// <summary>
        /// Metodo per verificare che gli attributi non eccedino le lunghezze
        /// consentite
        /// </summary>
        private void Verifica()
        {
            // These limits must stay in step with GetLength and with the column sizes. Null and
            // empty strings skip the check.
            if (!string.IsNullOrEmpty(_Valore))
                if (_Valore.Length > 50)
                    throw new Exception("Campo Valore: la lunghezza eccede i 50 caratteri consentiti");


            if (!string.IsNullOrEmpty(_Note))
                if (_Note.Length > 500)
                    throw new Exception("Campo Note: la lunghezza eccede i 500 caratteri consentiti");


            // TipoDato may hold at most one character. For example, "C" passes and "CC" throws.
            if (!string.IsNullOrEmpty(_TipoDato))
                if (_TipoDato.Length > 1)
                    throw new Exception("Campo TipoDato: la lunghezza eccede i 1 caratteri consentiti");

        }

		/// <summary>
		/// Restituisce il numero di caratteri disponibili per il campo indicato
		/// </summary>
		/// <returns>Il numero di caratteri consentiti, oppure -1</returns>
		/// <remarks>
		/// Metodo che restituisce al chiamante il numero di caratteri disponibili per il campo dove è stata richiesta la lunghezza.
		/// Se il campo è di tipo NUMERICO o non trova il campo indicato restituisce "-1" invece il numero di caratteri
		/// </remarks>
		public static int GetLength(string campo)
		{
			// The comparison is case-sensitive, so "valore" returns -1. Numeric columns and
			// unknown names also return -1.
			if (campo == "Valore")
			{
				return 50;
            }
            else
			if (campo == "Note")
			{
				return 500;
            }
            else
			if (campo == "TipoDato")
			{
				return 1;
            }
			
			return -1;
		}


        public static Barcode_MappaturaCorpo_Collection GetByCategoriaTestata(object par_CodiceTestaMappatura, object par_CodCategoria)
        {
            Barcode_MappaturaCorpo_Query cSelectQuery = new Barcode_MappaturaCorpo_Query();
            cSelectQuery.AddWhereUguale("CodiceTestaMappatura", par_CodiceTestaMappatura);
            cSelectQuery.AddWhereUguale("CodCategoria", par_CodCategoria);
            Barcode_MappaturaCorpo_Collection cEntityCollection = cSelectQuery.GetCollection();
            // When no rows match, this returns null, not an empty collection, so callers must
            // check for null.
            if (cEntityCollection.Count > 0) return cEntityCollection; else return null;
            
        }

        public static Barcode_MappaturaCorpo_Collection GetByCategoria(object par_CodCategoria)
        {
            Barcode_MappaturaCorpo_Query cSelectQuery = new Barcode_MappaturaCorpo_Query();
            cSelectQuery.AddWhereUguale("CodCategoria", par_CodCategoria);
            Barcode_MappaturaCorpo_Collection cEntityCollection = cSelectQuery.GetCollection();
            // This returns null when no row has the category.
            if (cEntityCollection.Count > 0) return cEntityCollection; else return null;

        }

        public static Barcode_MappaturaCorpo_Collection GetByCategoriaCodCampo(object par_CodCategoria,object par_CodCampo, object par_CodiceTestaMappatura)
        {
            Barcode_MappaturaCorpo_Query cSelectQuery = new Barcode_MappaturaCorpo_Query();
            cSelectQuery.AddWhereUguale("CodCategoria", par_CodCategoria);
            cSelectQuery.AddWhereUguale("CodCampo", par_CodCampo);
            cSelectQuery.AddWhereUguale("CodiceTestaMappatura", par_CodiceTestaMappatura);
            Barcode_MappaturaCorpo_Collection cEntityCollection = cSelectQuery.GetCollection();
            // This returns null when nothing matches. The parameter order differs from
            // GetByCategoriaTestata, with the category first and the header last.
            if (cEntityCollection.Count > 0) return cEntityCollection; else return null;

        }

        

        /// <summary>
        /// Classe che identifica le colonne della tabella Barcode_MappaturaCorpo
        /// </summary>
        public struct Columns
		{ 
			
			/// <summary>
			/// Identifica la colonna barcode_mappaturacorpo.Progressivo del database
			/// </summary>
			public const string Progressivo = "Progressivo";
			
			/// <summary>
			/// Identifica la colonna barcode_mappaturacorpo.CodiceTestaMappatura del database
			/// </summary>
			public const string CodiceTestaMappatura = "CodiceTestaMappatura";
			
			/// <summary>
			/// Identifica la colonna barcode_mappaturacorpo.CodCategoria del database
			/// </summary>
			public const string CodCategoria = "CodCategoria";
			
			/// <summary>
			/// Identifica la colonna barcode_mappaturacorpo.CodCampo del database
			/// </summary>
			public const string CodCampo = "CodCampo";
			
			/// <summary>
			/// Identifica la colonna barcode_mappaturacorpo.Inizio del database
			/// </summary>
			public const string Inizio = "Inizio";
			
			/// <summary>
			/// Identifica la colonna barcode_mappaturacorpo.Lunghezza del database
			/// </summary>
			public const string Lunghezza = "Lunghezza";
			
			/// <summary>
			/// Identifica la colonna barcode_mappaturacorpo.Valore del database
			/// </summary>
			public const string Valore = "Valore";
			
			/// <summary>
			/// Identifica la colonna barcode_mappaturacorpo.Note del database
			/// </summary>
			public const string Note = "Note";
			
			/// <summary>
			/// Identifica la colonna barcode_mappaturacorpo.TipoDato del database
			/// </summary>
			public const string TipoDato = "TipoDato";
		}
		#endregion
	}
	/// <summary>
	/// Classe di tipo Collection Generica per la tabella <b>Barcode_MappaturaCorpo</b>
	/// </summary>
	[Serializable] 
	public class Barcode_MappaturaCorpo_Collection : System.Collections.Generic.List<Barcode_MappaturaCorpo>
	{
	    /// <summary>
	    /// This stays 0 unless the result set carries totaleRigheQuery.
	    /// </summary>
	    int _totaleRighePerPaginazione = 0;

		public Barcode_MappaturaCorpo_Collection () { }

        /// <summary>
        /// Il totale delle righe che posso visualizzare se non ci fosse nessuna limitazione di pagina
        /// </summary>
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }

	}

	/// <summary>
	/// Classe di tipo Query utilizzata per le Select su database della tabella <b>Barcode_MappaturaCorpo</b>
	/// </summary>
	public class Barcode_MappaturaCorpo_Query : EntityQuery
	{	
		#region Costruttori
		public Barcode_MappaturaCorpo_Query()
		{
			// The inner table is aliased with the table's own name, so column references written
			// against Barcode_MappaturaCorpo still resolve on the wrapped form.
			base.select = "SELECT * FROM (SELECT * FROM Barcode_MappaturaCorpo) AS Barcode_MappaturaCorpo";
			base.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM Barcode_MappaturaCorpo) AS Barcode_MappaturaCorpo";

            // These column types should match those used in AddParameters. A column added to the
            // table must be added here, in Columns and in GetByReaderRow.
            EntityQuery_ColumnSqlDbType myColSqlDbType = new EntityQuery_ColumnSqlDbType();
			myColSqlDbType.Add("Progressivo", SqlDbType.Int);
			myColSqlDbType.Add("CodiceTestaMappatura", SqlDbType.Int);
			myColSqlDbType.Add("CodCategoria", SqlDbType.Int);
			myColSqlDbType.Add("CodCampo", SqlDbType.Int);
			myColSqlDbType.Add("Inizio", SqlDbType.Int);
			myColSqlDbType.Add("Lunghezza", SqlDbType.Int);
			myColSqlDbType.Add("Valore", SqlDbType.VarChar);
			myColSqlDbType.Add("Note", SqlDbType.VarChar);
			myColSqlDbType.Add("TipoDato", SqlDbType.VarChar);
            ColumnCollectionSqldbtype = myColSqlDbType;

		}
		#endregion
		
		#region Public Methods

		/// <summary>
		/// Esegue la query e mette nella collection il risultato
		/// </summary>
        /// <returns><see cref="Barcode_MappaturaCorpo_Collection"/>Restituisce la collection di tipo Barcode_MappaturaCorpo_Collection</returns>
		public Barcode_MappaturaCorpo_Collection GetCollection()
		{
            return Barcode_MappaturaCorpo.GetByDataReader(this.GetSqlCommand());
		}

		/// <summary>
		/// Esegue la query e mette nella collection il risultato, ma in modo PAGINATO.
		/// </summary>
        /// <returns><see cref="Barcode_MappaturaCorpo_Collection"/>Restituisce la collection di tipo Barcode_MappaturaCorpo_Collection</returns>
		public Barcode_MappaturaCorpo_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
            return Barcode_MappaturaCorpo.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}		
		#endregion
	}
}
