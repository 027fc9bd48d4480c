/*
 * Maps one row of the MultiFile_Associazione table to an entity object, with static readers,
 * parameterised insert, update and delete commands, and a guard on caller-supplied ORDER BY text.
 * Reads go either through MultiFile_Associazione_Query for filtered lookups or through
 * GetByDataReader, which turns each reader row into an entity via GetByReaderRow. Writes share
 * AddParameters, so the insert and update commands bind the same seven named parameters, and
 * Verifica checks string lengths before either command is built. InsertWithBus and DeleteWithBus
 * extend the plain insert and delete so that a matching row in BUS_SalvataggioDoc is created or
 * removed, keyed on this entity's IdAssociazione. IsNew decides in Save and GetSaveCommand whether
 * an insert or an update is produced.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
	/// <summary>
    /// Classe che rappresenta l'entity della tabella <b>MultiFile_Associazione</b>.
	/// </summary>
	public class MultiFile_Associazione : EntityGeneric
	{
		#region Fields
		/// <summary>
		/// Backing fields; the constructor sets the numeric codes to 0 and most strings to "",
		/// while _IdAssociazione and _CodiceDittaTabBase stay null until assigned or read from the
		/// database.
		/// </summary>
		private int? _IdAssociazione;
        private int? _CodiceCategoria;
        private int? _CodCampoCategoria;
        private string _CodiceDittaCategoria;
        private int? _CodiceTabBase;
        private string _CodiceDittaTabBase;
        private string _ValoreKeyTabBase;
		#endregion
		
		#region Static
		/// <summary>
		/// Struct <b>Columns</b> contenente i nomi delle colonne delal tabella.
		/// </summary>
		public struct Columns
		{
			/// <summary>
			/// These names feed AddWhereUguale filters and the whitelist in ValidaOrdinamento, so a
			/// renamed column must be changed here to keep both working.
			/// </summary>
			public const string IdAssociazione = "IdAssociazione";
			public const string CodiceCategoria = "CodiceCategoria";
			public const string CodCampoCategoria = "CodCampoCategoria";
			public const string CodiceDittaCategoria = "CodiceDittaCategoria";
			public const string CodiceTabBase = "CodiceTabBase";
			public const string CodiceDittaTabBase = "CodiceDittaTabBase";
			public const string ValoreKeyTabBase = "ValoreKeyTabBase";
		}

        /// <summary>
        /// Preleva il massimo IdAssociazione dalla tabella
        /// </summary>
        public static int GetMax() {
            // isnull turns the empty-table case into 0, so callers computing a next Id as GetMax()
            // + 1 get 1 on an empty table.
            string query = " SELECT  isnull(max(IdAssociazione),0) AS massimo FROM  MultiFile_Associazione ";
            DataTable dt = TnetSql.ExecuteReader(query);
            // Reads the single value from the first row; the query always returns exactly one row
            // because it is an aggregate without GROUP BY.
            return Convert.ToInt32(dt.Rows[0].Field<int>(0).ToString());            
        }


		/// <summary>
		/// Preleva dalla tabella gli oggetti in base a categoria, campo categoria e ditta.
		/// </summary>
		public static MultiFile_Associazione_Collection GetByKeyDocumento(object par_CodiceCategoria , object par_CodCampoCategoria, object par_CodiceDittaCategoria)
		{
            // All three filters are added, so a row matches only when category, category field and
            // company code all equal the given values.
            MultiFile_Associazione_Query myQuery = new MultiFile_Associazione_Query();
            myQuery.AddWhereUguale(MultiFile_Associazione.Columns.CodiceCategoria, par_CodiceCategoria);
            myQuery.AddWhereUguale(MultiFile_Associazione.Columns.CodCampoCategoria, par_CodCampoCategoria);
            myQuery.AddWhereUguale(MultiFile_Associazione.Columns.CodiceDittaCategoria, par_CodiceDittaCategoria);
            
            // An empty result is replaced by a fresh empty collection, so callers can iterate
            // without a null check, unlike GetByPk, which returns null.
            MultiFile_Associazione_Collection collection = myQuery.GetCollection();
			if (collection.Count > 0)
				return collection;
			else
                return new MultiFile_Associazione_Collection();
        }

        public int DeleteWithBus()
        {
            // Exchange rows pointing at this association are removed first, and only when an Id is
            // set, since the WHERE clause needs a value to match.
            if (_IdAssociazione.HasValue)
            {
                SqlCommand comandoBus = new SqlCommand();
                SqlParameter par = new SqlParameter("@par_IdAssociazioneMultifile", _IdAssociazione);
                par.SqlDbType = SqlDbType.Int;
                comandoBus.Parameters.Add(par);
                comandoBus.CommandText = "DELETE BUS_SalvataggioDoc " +
                                         "WHERE IdAssociazioneMultifile = @par_IdAssociazioneMultifile";

                // The row count of this first delete is discarded; the method returns only the
                // count from deleting the association row itself.
                TnetSql.ExecuteNonQuery(comandoBus);

            }
            // Runs even when no Id is set; in that case @IdAssociazione is bound to DBNull and the
            // equality test matches no row.
            return TnetSql.ExecuteNonQuery(GetDeleteCommand());
        }



        #region "OGGETTI DI BUSINESS"
        /// <summary>
        /// Esegue la insert nella tabella associazione e se è previsto la insert nel bus
        /// </summary>
        /// <returns></returns>
        public int InsertWithBus()
        {
            // The association row is written first; every later step only adds a
            // BUS_SalvataggioDoc row and leaves this row in place if it stops early.
            int ritorno = TnetSql.ExecuteNonQuery(GetInsertCommand());

            // Each early return below hands back the association insert count, so a caller seeing
            // 1 cannot tell whether the exchange row was also written.
            if (ritorno > 0)
            {
                //Lettura dei campi della tabella di origine per cui creare una riga sul bus
                Tabelle tabella = Tabelle.GetByPk(CodiceTabBase);
                if (tabella == null)
                    return ritorno;

                // A table with no CodiceOggettoBus has no exchange mapping, so nothing more is
                // written for it.
                if (string.IsNullOrEmpty(tabella.CodiceOggettoBus))
                    return ritorno;

                // These records map columns of the source table (Nome) to columns of the exchange
                // table (CampoOggettoBus), and drive the dynamic column list built further down.
                CampiTabella_Collection colCampiTabella = CampiTabella.GetByCodiceMultifile(CodiceTabBase);
                if (colCampiTabella == null)
                    return ritorno;

                if (colCampiTabella.Count == 0)
                    return ritorno;

                //Recupero i valori da inserire nelle colonne del bus
                CampiTabella campoKey = CampiTabella.GetCampoKeyTabella(CodiceTabBase);
                // Without a key column the source row cannot be located, so the exchange insert is
                // skipped.
                if (campoKey == null)
                    return ritorno;
                // The first filter selects the source row whose key column equals
                // ValoreKeyTabBase, with the comparison type taken from the key column's Tipo
                // letter.
                List<Utility.ClsFiltroGenerico> filtri = new List<Utility.ClsFiltroGenerico>();
                Utility.ClsFiltroGenerico f = new Utility.ClsFiltroGenerico();
                f.NomeFiltro = campoKey.Nome;
                f.Operatore = "=";
                f.Tipo = Utility.Tipo.GetTipoGenericByLettera(campoKey.Tipo);
                f.Valore = ValoreKeyTabBase;
                filtri.Add(f);

                f = null;
                // A second filter on the CodiceDitta column is added only when a company code is
                // set for the source table, narrowing the row lookup to that company.
                if (!string.IsNullOrEmpty(CodiceDittaTabBase))
                {
                    f = new Utility.ClsFiltroGenerico();
                    f.NomeFiltro = "CodiceDitta";
                    f.Tipo = Utility.Tipo.GetTipoGenericByLettera("A");
                    f.Operatore = "=";
                    f.Valore = CodiceDittaTabBase;
                    filtri.Add(f);
                }

                string query = "";
                // Filters are combined with AND; the generated SQL comes back through the out
                // parameter and is not used here.
                DataTable dtDatiTabella = EntityDinamica.GetTabellaBase(false, CodiceTabBase.Value, filtri, "AND", CodiceDittaTabBase, out query);
                if (dtDatiTabella == null)
                {
                    return ritorno;
                }
                // Only the first returned row is used later, so an empty result ends the method
                // before any column value is read.
                if (dtDatiTabella.Rows.Count == 0)
                {
                    return ritorno;
                }
                //Preleva i dati collegati al bus
                //l'inserimento sul bus non avviene se la ditta NON è presente su BUS_Ditte
                BUS_Ditte collDitte = BUS_Ditte.GetByDittaBed(CodiceDittaCategoria);

                if (collDitte == null)
                {
                    return ritorno;
                }

                string aziendaBusiness = collDitte.AziendaBusiness;
                string dittaBusiness = collDitte.DittaBusiness;
                SqlCommand cmdSalvataggio = new SqlCommand();
                // The new Id is computed as max plus one inside the same batch, so an empty
                // exchange table gets Id 1. The read and the insert run in one transaction that
                // locks the table range, so concurrent inserts wait instead of sharing a value.
                string strTestaIns = " SET XACT_ABORT ON declare @ID as int BEGIN TRAN";
                strTestaIns += " select   @ID= ISnull( Max (Id),0)+1 from BUS_SalvataggioDoc WITH (UPDLOCK, HOLDLOCK)";
                // The fixed column list always includes codditt, so the mapped-field loop further
                // down skips that name to avoid listing the same column twice.
                strTestaIns += " INSERT INTO BUS_SalvataggioDoc (Id, CodiceCategoria, ChiaveRecordCategoria, DaArchiviazioneAutomatica,   DaAssociazioneDifferita,  DaArchiviazioneConBarcode, Principale, AziendaBusiness,codditt,IdAssociazioneMultifile";
                // The three 'N' flags and the 'S' for Principale are literals, so every row
                // written here carries the same values in those four columns.
                string strBodyIns = " VALUES (@Id, @CodiceCategoria, @ChiaveRecordCategoria, 'N', 'N',  'N', 'S', @AziendaBusiness,@codditt,@IdAssociazioneMultifile";


                //Aggiungo i parametri base necessario per l'inserimento sul BUS
                SqlParameter parCodiceCategoria = new SqlParameter("@CodiceCategoria", CodiceCategoria);
                parCodiceCategoria.SqlDbType = SqlDbType.Int;
                cmdSalvataggio.Parameters.Add(parCodiceCategoria);

                // ChiaveRecordCategoria is filled from CodCampoCategoria, not from a separate
                // field of this entity.
                SqlParameter parChiaveRecordCategoria = new SqlParameter("@ChiaveRecordCategoria", CodCampoCategoria);
                parChiaveRecordCategoria.SqlDbType = SqlDbType.Int;
                cmdSalvataggio.Parameters.Add(parChiaveRecordCategoria);

                SqlParameter parAziendaBusiness = new SqlParameter("@AziendaBusiness", aziendaBusiness);
                parAziendaBusiness.SqlDbType = SqlDbType.VarChar;
                cmdSalvataggio.Parameters.Add(parAziendaBusiness);

                SqlParameter parcodditt = new SqlParameter("@codditt", dittaBusiness);
                parcodditt.SqlDbType = SqlDbType.VarChar;
                cmdSalvataggio.Parameters.Add(parcodditt);

                // The association Id links the exchange row back to this entity; DeleteWithBus
                // relies on this column to find and remove it.
                SqlParameter parIdAssociazioneMultifile = new SqlParameter("@IdAssociazioneMultifile", IdAssociazione);
                parIdAssociazioneMultifile.SqlDbType = SqlDbType.Int;
                cmdSalvataggio.Parameters.Add(parIdAssociazioneMultifile);



                //Aggiungo i campi da inserire in background
                foreach (CampiTabella campo in colCampiTabella)
                {
                    // Names are compared after trimming and lowering, so " CODDITT" is skipped as
                    // well; each other mapped field adds one column and one matching parameter.
                    if (campo.CampoOggettoBus.Trim().ToLower() != "codditt") //il campo codditt non va gestito perchè non previsto in output
                    {
                        strTestaIns += " , " + campo.CampoOggettoBus;
                        strBodyIns += " , @" + campo.CampoOggettoBus;

                        // The parameter name is derived from the exchange column name, so two
                        // mappings to the same CampoOggettoBus would produce a duplicate
                        // parameter.
                        SqlParameter par = new SqlParameter("@" + campo.CampoOggettoBus, DBNull.Value);
                        par.SqlDbType = Utility.ClsUtilityCompareCampi.GetSqlDbTypeFromTipoBF(campo.Tipo);
                        // The value comes from the first source row by the source column name,
                        // replacing the DBNull placeholder set at creation; the SQL type follows
                        // the field's Tipo.
                        par.Value = dtDatiTabella.Rows[0][campo.Nome];
                        cmdSalvataggio.Parameters.Add(par);
                    }
                }
                //chiusura della insert  
                strTestaIns += " )";

                // The body closes the VALUES list and commits the transaction opened in the head,
                // so head and body must be joined in this order.
                strBodyIns += " ) COMMIT TRAN";

                // Example of the result: "... INSERT INTO BUS_SalvataggioDoc (Id, ...,
                // IdAssociazioneMultifile , ColA ) VALUES (@Id, ..., @IdAssociazioneMultifile ,
                // @ColA ) COMMIT TRAN" as one batch.
                strTestaIns += strBodyIns;

                cmdSalvataggio.CommandText = strTestaIns;

                // On success the returned count becomes that of the exchange insert, replacing the
                // association insert count.
                ritorno = TnetSql.ExecuteNonQuery(cmdSalvataggio);
            }
            return ritorno;
        }

        #endregion



        public int? IdAssociazione
		{
			get
			{
				return _IdAssociazione;
			}
			set
			{
				_IdAssociazione = value;
			}
		}
        public int? CodiceCategoria
        {
			get
			{
				return _CodiceCategoria;
			}
			set
			{
				_CodiceCategoria = value;
			}
        }
        public int? CodCampoCategoria
        {
			get
			{
				return _CodCampoCategoria;
			}
			set
			{
				_CodCampoCategoria = value;
			}
        }
        public string CodiceDittaCategoria
        {
			get
			{
				return _CodiceDittaCategoria;
			}
			set
			{
				_CodiceDittaCategoria = value;
			}
        }
        public int? CodiceTabBase
        {
			get
			{
				return _CodiceTabBase;
			}
			set
			{
				_CodiceTabBase = value;
			}
        }
        public string CodiceDittaTabBase
        {
			get
			{
				return _CodiceDittaTabBase;
			}
			set
			{
				_CodiceDittaTabBase = value;
			}
        }
        public string ValoreKeyTabBase
        {
			get
			{
				return _ValoreKeyTabBase;
			}
			set
			{
				_ValoreKeyTabBase = value;
			}
		}
        /// <summary>
        /// Convert.ToInt32 boxes the nullable value and returns 0 for null, so this yields 0 for an
        /// unset Id instead of throwing.
        /// </summary>
        public int NN_IdAssociazione
        {
			get
			{
														try
															{return Convert.ToInt32(_IdAssociazione);}
														catch{return 0;}
			}
		}
        public int NN_CodiceCategoria
        {
			get
			{
														try
															{return Convert.ToInt32(_CodiceCategoria);}
														catch{return 0;}
			}
		}
        public int NN_CodCampoCategoria
        {
			get
			{
														try
															{return Convert.ToInt32(_CodCampoCategoria);}
														catch{return 0;}
			}
		}
        public int NN_CodiceTabBase
        {
			get
			{
														try
															{return Convert.ToInt32(_CodiceTabBase);}
														catch{return 0;}
			}
		}

        /// <summary>
        /// True for objects built by the constructor and false for those read by GetByReaderRow;
        /// Save uses it to choose between insert and update.
        /// </summary>
        private bool _IsNew;
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Defaults of 0 and "" mean a new entity inserted without assignments writes these values,
        /// not NULL, for those columns.
        /// </summary>
        public MultiFile_Associazione()
        {
            _IsNew = true;
            _CodiceCategoria = 0;
            _CodCampoCategoria = 0;
            _CodiceDittaCategoria = "";
            _CodiceTabBase = 0;
            _ValoreKeyTabBase = "";
        }
        #endregion

        #region Collections Methods
        /// <summary>
        /// Columns that are NULL in the database are left at the constructor defaults, so a NULL
        /// CodiceCategoria reads back as 0 rather than null.
        /// </summary>
        private static MultiFile_Associazione GetByReaderRow(SqlDataReader rd)
        {
            MultiFile_Associazione entMultiFile_Associazione = new MultiFile_Associazione();
            if (rd["IdAssociazione"] != DBNull.Value)
                entMultiFile_Associazione.IdAssociazione = Convert.ToInt32(rd["IdAssociazione"]);
            if (rd["CodiceCategoria"] != DBNull.Value)
                entMultiFile_Associazione.CodiceCategoria = Convert.ToInt32(rd["CodiceCategoria"]);
            if (rd["CodCampoCategoria"] != DBNull.Value)
                entMultiFile_Associazione.CodCampoCategoria = Convert.ToInt32(rd["CodCampoCategoria"]);
            if (rd["CodiceDittaCategoria"] != DBNull.Value)
                entMultiFile_Associazione.CodiceDittaCategoria = Convert.ToString(rd["CodiceDittaCategoria"]);
            if (rd["CodiceTabBase"] != DBNull.Value)
                entMultiFile_Associazione.CodiceTabBase = Convert.ToInt32(rd["CodiceTabBase"]);
            if (rd["CodiceDittaTabBase"] != DBNull.Value)
                entMultiFile_Associazione.CodiceDittaTabBase = Convert.ToString(rd["CodiceDittaTabBase"]);
            if (rd["ValoreKeyTabBase"] != DBNull.Value)
                entMultiFile_Associazione.ValoreKeyTabBase = Convert.ToString(rd["ValoreKeyTabBase"]);
            // Marks the entity as already stored, so a later Save issues an UPDATE keyed on the
            // loaded Id.
            entMultiFile_Associazione.IsNew = false;
            return entMultiFile_Associazione;
        }

        /// <summary>
        /// Verifica che la stringa di ordinamento contenga solo colonne della tabella, con ASC o DESC facoltativi.
        /// </summary>
        /// <param name="ColsOrder">Stringa di ordinamento.</param>
        private static string ValidaOrdinamento(string ColsOrder)
        {
            // Whitelist of the seven table columns; any sort term naming another column is
            // rejected.
            string[] colonne = { Columns.IdAssociazione, Columns.CodiceCategoria, Columns.CodCampoCategoria, Columns.CodiceDittaCategoria, Columns.CodiceTabBase, Columns.CodiceDittaTabBase, Columns.ValoreKeyTabBase };
            // Null, empty or blank input throws instead of producing "ORDER BY " with nothing
            // after it.
            if (string.IsNullOrWhiteSpace(ColsOrder))
                throw new ArgumentException("Stringa di ordinamento non valida");
            foreach (string parte in ColsOrder.Split(','))
            {
                // Each comma-separated part must be a column name, optionally bracketed, followed
                // at most by ASC or DESC; e.g. "[CodiceCategoria] desc, IdAssociazione" passes,
                // while "CodiceCategoria DESC NULLS" fails with three tokens.
                string[] token = parte.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // Brackets are stripped only for the whitelist comparison; the original text is
                // returned unchanged and goes into the SQL as written.
                bool valido = token.Length >= 1 && token.Length <= 2
                    && Array.Exists(colonne, col => string.Equals(col, token[0].Trim('[', ']'), StringComparison.OrdinalIgnoreCase))
                    && (token.Length == 1
                        || string.Equals(token[1], "ASC", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(token[1], "DESC", StringComparison.OrdinalIgnoreCase));
                if (!valido)
                    throw new ArgumentException("Stringa di ordinamento non valida: " + ColsOrder);
            }
            return ColsOrder;
        }
        
        /// <summary>
        /// Preleva tutti gli oggetti dalla tabella.
        /// </summary>
        public static MultiFile_Associazione_Collection GetAllCollection()
        {
            SqlCommand cmd = new SqlCommand("SELECT * FROM MultiFile_Associazione ");
            return GetByDataReader(cmd);
        }
        
        /// <summary>
        /// Preleva tutti gli oggetti dalla tabella ordinati secondo il criterio specificato nella stringa.
        /// </summary>
        /// <param name="ColsOrder">Stringa di ordinamento.</param>
        public static MultiFile_Associazione_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // The order text is checked by ValidaOrdinamento before concatenation, so an invalid
            // string throws before any query runs.
            SqlCommand cmd = new SqlCommand("SELECT * FROM MultiFile_Associazione ORDER BY " + ValidaOrdinamento(ColsOrder) + " ");
            return GetByDataReader(cmd);
        }
        
        /// <summary>
        /// Preleva tutti gli oggetti dalla tabella.
        /// </summary>
        public static DataTable GetAllDatatable()
        {
            DataTable dt = TnetSql.ExecuteReader("SELECT * FROM MultiFile_Associazione");
            return dt;
        }
        
        /// <summary>
        /// Preleva tutti gli oggetti dalla tabella ordinati secondo il criterio specificato nella stringa.
        /// </summary>
        /// <param name="ColsOrder">Stringa di ordinamento.</param>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            DataTable dt = TnetSql.ExecuteReader("SELECT * FROM MultiFile_Associazione ORDER BY " + ValidaOrdinamento(ColsOrder) + " ");
            return dt;
        }
        
        /// <summary>
		/// Ottiene i dati in base alla query.
		/// </summary>
		/// <param name="cmd">Oggetto SqlCommand.</param>
		/// <returns>Start <b>entity</b> object.</returns>
		public static MultiFile_Associazione_Collection GetByDataReader(SqlCommand cmd)
		{
			// Rows are accumulated in a new collection, so a query with no rows returns an empty
			// collection, not null.
			MultiFile_Associazione_Collection collection = new MultiFile_Associazione_Collection();
			SqlConnection conn = new SqlConnection(TnetSql.ConnectionString);
			SqlDataReader rd = null;
			// The command gets its own connection here, so any connection already set on cmd is
			// replaced.
			cmd.Connection = conn;
			conn.Open();
			bool prendiTotaleRighePerQuery = true;
			try
			{
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{	
					///setto il totale delle righe
					if (prendiTotaleRighePerQuery)
					{
						prendiTotaleRighePerQuery = false;
						try { collection.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];}catch { }
					}

					collection.Add(GetByReaderRow(rd));
				}
				
			}
			catch (SqlException sqlExc)
			{	
				// Both catch blocks wrap the error in a plain Exception with the same message,
				// keeping the original as InnerException.
				throw new Exception(sqlExc.Message, sqlExc);
			}
			catch (Exception exc)
			{
				throw new Exception(exc.Message, exc);
			}
			finally
			{
				// The reader is closed before the connection, and both happen in finally, so the
				// connection is released on success and on failure.
				if (rd != null && !rd.IsClosed) rd.Close();
				conn.Close();
				conn.Dispose();
			}
			return collection;
		}
		#endregion

		#region Custom Methods
		/// <summary>
		/// Preleva dalla tabella l'oggetto in base alla chiave primaria.
		/// </summary>
		public static MultiFile_Associazione GetByPk(object par_IdAssociazione)
		{
            // Filters only on the primary key, so at most one row is expected and any further rows
            // are ignored.
            MultiFile_Associazione_Query myQuery = new MultiFile_Associazione_Query();
            myQuery.AddWhereUguale(MultiFile_Associazione.Columns.IdAssociazione, par_IdAssociazione);
            
            MultiFile_Associazione_Collection collection = myQuery.GetCollection();
			if (collection.Count > 0)
				return collection[0];
			else
				return null;
		}
		#endregion

		#region Metodi Insert/Update/Delete
		private void AddParameters(SqlCommand cmd)
		{
            // Each parameter is bound to DBNull when its field is null and to its value otherwise,
            // with the SQL type set explicitly so a DBNull still gets the right type.
            SqlParameter parIdAssociazione;
            if (!_IdAssociazione.HasValue) {
                parIdAssociazione = new SqlParameter("@IdAssociazione", DBNull.Value);
            }
			else {
                parIdAssociazione = new SqlParameter("@IdAssociazione", _IdAssociazione);
            }
            parIdAssociazione.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(parIdAssociazione);

            SqlParameter parCodiceCategoria;
            if (!_CodiceCategoria.HasValue) {
                parCodiceCategoria = new SqlParameter("@CodiceCategoria", DBNull.Value);
            }
            else {
                parCodiceCategoria = new SqlParameter("@CodiceCategoria", _CodiceCategoria);
            }
            parCodiceCategoria.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(parCodiceCategoria);

            SqlParameter parCodCampoCategoria;
            if (!_CodCampoCategoria.HasValue) {
                parCodCampoCategoria = new SqlParameter("@CodCampoCategoria", DBNull.Value);
            }
            else {
                parCodCampoCategoria = new SqlParameter("@CodCampoCategoria", _CodCampoCategoria);
            }
            parCodCampoCategoria.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(parCodCampoCategoria);

            SqlParameter parCodiceDittaCategoria;
            if (_CodiceDittaCategoria == null) {
                parCodiceDittaCategoria = new SqlParameter("@CodiceDittaCategoria", DBNull.Value);
            }
			else {
                parCodiceDittaCategoria = new SqlParameter("@CodiceDittaCategoria", _CodiceDittaCategoria);
            }
            parCodiceDittaCategoria.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(parCodiceDittaCategoria);

            SqlParameter parCodiceTabBase;
            if (!_CodiceTabBase.HasValue) {
                parCodiceTabBase = new SqlParameter("@CodiceTabBase", DBNull.Value);
            }
            else {
                parCodiceTabBase = new SqlParameter("@CodiceTabBase", _CodiceTabBase);
            }
            parCodiceTabBase.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(parCodiceTabBase);

            SqlParameter parCodiceDittaTabBase;
            if (_CodiceDittaTabBase == null) {
                parCodiceDittaTabBase = new SqlParameter("@CodiceDittaTabBase", DBNull.Value);
            }
			else {
                parCodiceDittaTabBase = new SqlParameter("@CodiceDittaTabBase", _CodiceDittaTabBase);
            }
            parCodiceDittaTabBase.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(parCodiceDittaTabBase);

            SqlParameter parValoreKeyTabBase;
            if (_ValoreKeyTabBase == null) {
                parValoreKeyTabBase = new SqlParameter("@ValoreKeyTabBase", DBNull.Value);
            }
			else {
                parValoreKeyTabBase = new SqlParameter("@ValoreKeyTabBase", _ValoreKeyTabBase);
            }
            parValoreKeyTabBase.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(parValoreKeyTabBase);
        }
        
		/// <summary>
		/// Restituisce il dbCommand per Inserimento su DataBase.
		/// </summary>
		/// <returns>Oggetto SqlCommand.</returns>
		public SqlCommand GetInsertCommand()
		{
			// Length checks run before the command is built, so an over-long company code throws
			// here and no command is returned.
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
            // IdAssociazione is supplied by the caller, not generated by this command, so it must
            // be set beforehand (for example from GetMax() + 1) or NULL is written.
            cmd.CommandText = "INSERT INTO MultiFile_Associazione(IdAssociazione, CodiceCategoria, CodCampoCategoria, CodiceDittaCategoria, CodiceTabBase, CodiceDittaTabBase, ValoreKeyTabBase) VALUES (@IdAssociazione, @CodiceCategoria, @CodCampoCategoria, @CodiceDittaCategoria, @CodiceTabBase, @CodiceDittaTabBase, @ValoreKeyTabBase)";
			return cmd;
		}
		
        /// <summary>
		/// Inserisce un nuovo oggetto su database.
		/// </summary>
		/// <returns>Numero di righe inserite.</returns>
		public int Insert()
		{
			return TnetSql.ExecuteNonQuery(GetInsertCommand());
		}

		/// <summary>
		/// Restituisce il dbCommand per Aggiornamento su Database.
		/// </summary>
		/// <returns>Oggetto SqlCommand.</returns>
		public SqlCommand GetUpdateCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
            // Every column except the key is overwritten, so fields never assigned replace the
            // stored values with the constructor defaults or NULL.
            cmd.CommandText = "UPDATE MultiFile_Associazione SET CodiceCategoria = @CodiceCategoria,CodCampoCategoria = @CodCampoCategoria,CodiceDittaCategoria = @CodiceDittaCategoria,CodiceTabBase = @CodiceTabBase,CodiceDittaTabBase = @CodiceDittaTabBase,ValoreKeyTabBase = @ValoreKeyTabBase WHERE IdAssociazione = @IdAssociazione";
			return cmd;
		}
		
        /// <summary>
		/// Aggiorna l'oggetto su database.
		/// </summary>
		/// <returns>Numero di righe aggiornate.</returns>
		public int Update()
		{
			return TnetSql.ExecuteNonQuery(GetUpdateCommand());
		}
		
		/// <summary>
		/// Restituisce il dbCommand per Cancellazione su Database.
		/// </summary>
		/// <returns>Oggetto SqlCommand.</returns>
		public SqlCommand GetDeleteCommand()
		{
			// Only the key parameter is bound, since the delete filters on IdAssociazione alone.
			SqlCommand cmd = new SqlCommand();
            SqlParameter parIdAssociazione;
            if (!_IdAssociazione.HasValue) {
                parIdAssociazione = new SqlParameter("@IdAssociazione", DBNull.Value);
            }
			else {
                parIdAssociazione = new SqlParameter("@IdAssociazione", _IdAssociazione);
            }
            parIdAssociazione.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(parIdAssociazione);
            cmd.CommandText = "DELETE MultiFile_Associazione WHERE IdAssociazione = @IdAssociazione";
			return cmd;
		}
		
        /// <summary>
		/// Cancella l'oggetto da database.
		/// </summary>
		/// <returns>Numero di righe cancellate.</returns>
		public int Delete()
		{
			return TnetSql.ExecuteNonQuery(GetDeleteCommand());
		}
		
        /// <summary>
        /// Salva (Insert/Update) l'oggetto su database.
        /// </summary>
		public void Save()
        {
            // IsNew is cleared only after a successful insert; if Insert throws, the entity stays
            // new and the next Save tries the insert again.
            if (IsNew) { Insert(); IsNew = false; }
            else Update();
        }

		/// <summary>
		/// Restituisce il dbCommand per il salvataggio su Database.
		/// </summary>
		/// <returns>Oggetto SqlCommand.</returns>
		public SqlCommand GetSaveCommand()
		{
			// Unlike Save, this does not change IsNew, so the caller must reset it after running
			// the returned insert command.
			if (IsNew) return GetInsertCommand();
			else return GetUpdateCommand();
		}

		private void Verifica()
		{
			// Null and empty strings skip the check; the 15-character limit matches the lengths
			// returned by GetLength.
			if (!string.IsNullOrEmpty(_CodiceDittaCategoria))
				if (_CodiceDittaCategoria.Length > 15)
					throw new Exception("Campo CodiceDittaCategoria: la lunghezza eccede i 15 caratteri consentiti");
			if (!string.IsNullOrEmpty(_CodiceDittaTabBase))
				if (_CodiceDittaTabBase.Length > 15)
					throw new Exception("Campo CodiceDittaTabBase: la lunghezza eccede i 15 caratteri consentiti");
		}
		#endregion
		
		#region GetLength
		/// <summary>
		/// Restituisce la lunghezza massima del campo letta dal database.
		/// </summary>
		/// <param name="campo">Nome del campo.</param>
		/// <returns>Intero che indica la lunghezza.</returns>
		public static int GetLength(string campo)
		{
			// Returns 15 for the two company-code columns and -1 for ValoreKeyTabBase and for any
			// other name, including numeric columns.
			if (campo == "CodiceDittaCategoria")
			{
				return 15;
			}
			else if (campo == "CodiceDittaTabBase")
			{
				return 15;
			}
			else if (campo == "ValoreKeyTabBase")
			{
				return -1;
			}
			else return -1;
		}
        #endregion
    }
}
