/*
 * Maps the FE_Consolle table to and from this entity using ADO.NET with SqlClient. Reads go
 * through GetByDataReader, which opens its own connection, runs a command, and turns each row into
 * an object via GetByReaderRow, marking it as already stored. Writes run Verifica first, then
 * AddParameters to bind every field as a typed SQL parameter, and finally the INSERT or UPDATE
 * text; Save chooses between them using IsNew. Caller-supplied ORDER BY text is checked against
 * the Columns constants before it is joined into SQL. Columns, GetLength and Verifica carry the
 * column names and length limits that the rest of the class relies on.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
    /// <summary>
    /// Summary description for FE_Consolle.
    /// </summary>
    public partial class FE_Consolle : EntityGeneric
    {

        /// <summary>
        /// Builds one entity from the reader's current row. Every listed column must be present in
        /// the result set, because reading a missing name from SqlDataReader throws
        /// IndexOutOfRangeException. This is why callers select whole rows.
        /// </summary>
        private static FE_Consolle GetByReaderRow(SqlDataReader rd)
        {
            FE_Consolle myObject = new FE_Consolle();
    
            // A database NULL skips the assignment, leaving the field at its default of null; only
            // non-null values are converted.
            if (rd["ID_Record"] != DBNull.Value)
                myObject.ID_Record = Convert.ToInt32(rd["ID_Record"]);
    
            if (rd["CodiceCategoria"] != DBNull.Value)
                myObject.CodiceCategoria = Convert.ToInt32(rd["CodiceCategoria"]);
    
            if (rd["ChiaveRecordCategoria"] != DBNull.Value)
                myObject.ChiaveRecordCategoria = Convert.ToInt32(rd["ChiaveRecordCategoria"]);

            if (rd["CodiceDitta"] != DBNull.Value)
                myObject.CodiceDitta = Convert.ToString(rd["CodiceDitta"]);
    
            if (rd["CodiceDittaImprontaInformatica"] != DBNull.Value)
                myObject.CodiceDittaImprontaInformatica = Convert.ToString(rd["CodiceDittaImprontaInformatica"]);
    
            if (rd["StatoCodice"] != DBNull.Value)
                myObject.StatoCodice = Convert.ToString(rd["StatoCodice"]);
    
            if (rd["StatoSDI"] != DBNull.Value)
                myObject.StatoSDI = Convert.ToString(rd["StatoSDI"]);

            if (rd["StatoPA"] != DBNull.Value)
                myObject.StatoPA = Convert.ToString(rd["StatoPA"]);

            if (rd["NomeFileOriginale"] != DBNull.Value)
                myObject.NomeFileOriginale = Convert.ToString(rd["NomeFileOriginale"]);
    
            if (rd["IdSdi"] != DBNull.Value)
                myObject.IdSdi = Convert.ToString(rd["IdSdi"]);
    
            if (rd["DataInvioSdi"] != DBNull.Value)
                myObject.DataInvioSdi = Convert.ToDateTime(rd["DataInvioSdi"]);

            if (rd["DataPresaInCaricoPA"] != DBNull.Value)
                myObject.DataPresaInCaricoPA = Convert.ToDateTime(rd["DataPresaInCaricoPA"]);

            if (rd["U_MsgIdPec"] != DBNull.Value)
                myObject.U_MsgIdPec = Convert.ToString(rd["U_MsgIdPec"]);

            if (rd["DataGenerazioneXML"] != DBNull.Value)
                myObject.DataGenerazioneXML = Convert.ToDateTime(rd["DataGenerazioneXML"]);

            if (rd["Note"] != DBNull.Value)
                myObject.Note = Convert.ToString(rd["Note"]);

            if (rd["DocData"] != DBNull.Value)
                myObject.DocData = Convert.ToDateTime(rd["DocData"]);

            if (rd["DocNum"] != DBNull.Value)
                myObject.DocNum = Convert.ToString(rd["DocNum"]);

            if (rd["DocTipo"] != DBNull.Value)
                myObject.DocTipo = Convert.ToString(rd["DocTipo"]);

            if (rd["DocCliente"] != DBNull.Value)
                myObject.DocCliente = Convert.ToString(rd["DocCliente"]);

            if (rd["DocClienteRagioneSociale"] != DBNull.Value)
                myObject.DocClienteRagioneSociale = Convert.ToString(rd["DocClienteRagioneSociale"]);

            if (rd["DocSerie"] != DBNull.Value)
                myObject.DocSerie = Convert.ToString(rd["DocSerie"]);

            if (rd["LoginModStatoManuale"] != DBNull.Value)
                myObject.LoginModStatoManuale = Convert.ToString(rd["LoginModStatoManuale"]);

            if (rd["TipoArchiviazione"] != DBNull.Value)
                myObject.TipoArchiviazione = Convert.ToString(rd["TipoArchiviazione"]);

            if (rd["StatoDocEasy"] != DBNull.Value)
                myObject.StatoDocEasy = Convert.ToString(rd["StatoDocEasy"]);

			// Marks the object as loaded, so a later Save on it runs UPDATE ... WHERE ID_Record
			// rather than INSERT.
			myObject.IsNew = false;
			
            return myObject;
        }
        /// <summary>
        /// Returns every row in table order; unlike the finders in the other half of the class,
        /// this returns an empty collection, not null, when the table is empty.
        /// </summary>
        public static FE_Consolle_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM FE_Consolle "));
        }
        public static FE_Consolle_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // Validation must run before concatenation, because ColsOrder goes into the SQL text
            // as-is, not as a parameter.
            VerificaOrdinamento(ColsOrder);
            return GetByDataReader(new SqlCommand("SELECT * FROM FE_Consolle ORDER BY "+ColsOrder+" "));
        }

        /// <summary>
        /// Returns the same rows as GetAllCollection, but as a raw DataTable from BranotorSql,
        /// without building entities.
        /// </summary>
        public static DataTable GetAllDatatable()
        {
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM FE_Consolle");
            return dt;
        }
        /// <summary>
        /// The ordering string goes through the same whitelist check as GetAllCollection_Ord before
        /// it is concatenated.
        /// </summary>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            VerificaOrdinamento(ColsOrder);
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM FE_Consolle ORDER BY "+ColsOrder+" ");
            return dt;
        }

        // Accetta solo nomi di colonna, eventualmente seguiti da ASC o DESC, separati da virgola
        private static void VerificaOrdinamento(string ColsOrder)
        {
            // A null or empty string passes the check; the _Ord methods would then produce a
            // statement ending in ORDER BY with nothing after it.
            if (string.IsNullOrEmpty(ColsOrder))
                return;
            // Each comma-separated part is checked alone; one invalid part rejects the whole
            // string.
            foreach (string parte in ColsOrder.Split(','))
            {
                // Splitting on spaces, tabs and line breaks with empty entries removed lets extra
                // whitespace around column names and directions through.
                string[] token = parte.Trim().Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                // A part is valid only if it is one or two tokens: a column name matching a
                // Columns constant (case-insensitive, square brackets trimmed for the check only)
                // and an optional ASC or DESC. For example, "DocData DESC, [ID_Record]" passes,
                // while "DocData DESC NULLS" fails because it has three tokens.
                bool valido = token.Length >= 1 && token.Length <= 2
                    && typeof(Columns).GetField(token[0].Trim('[', ']'), System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.IgnoreCase) != null
                    && (token.Length == 1 || string.Equals(token[1], "ASC", StringComparison.OrdinalIgnoreCase) || string.Equals(token[1], "DESC", StringComparison.OrdinalIgnoreCase));
                // The message includes the full ordering string that was received, not just the
                // part that failed.
                if (!valido)
                    throw new ArgumentException("Ordinamento non valido: " + ColsOrder);
            }
        }

        /// <summary>
        /// Runs any SELECT built for this table and returns the rows as entities. The command's
        /// Connection is replaced with a new connection to BranotorSql.ConnectionString, which is
        /// closed and disposed in finally, so the caller's own connection setting is not used.
        /// </summary>
        public static FE_Consolle_Collection GetByDataReader(SqlCommand cmd)
        {
            FE_Consolle_Collection coll = new FE_Consolle_Collection();
            SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
            
            SqlDataReader sqlrd = null;
            // The command is changed in place, so the caller's SqlCommand is left pointing at a
            // connection that has been closed.
            cmd.Connection = cn;
            cn.Open();
			bool first = true;
            try
            {
                sqlrd = cmd.ExecuteReader();
                while (sqlrd.Read())
                {
					// Only the first row is checked for the paging total; the value is assumed to
					// be the same on every row.
					if (first)
					{
						first = false;
						try
						{
							// The cast requires the totaleRigheQuery column to be present and
							// typed int. When the column is missing or has another type, the
							// exception is swallowed and the total is left unset.
							coll.TotaleRighePerPaginazione = (int)sqlrd["totaleRigheQuery"];
						}
						catch
						{
							
						}
					}
                    coll.Add(GetByReaderRow(sqlrd));
                }

            }
            catch (SqlException exc)
            {
                // Both catch blocks rewrap with the same message and keep the original as
                // InnerException, so callers see a plain Exception and must look inside it for the
                // SqlException.
                throw new Exception(exc.Message, exc);
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message, exc);
            }
            finally
            {
                // The reader is closed before the connection, and both happen even when reading
                // fails partway through.
                if (sqlrd != null && !sqlrd.IsClosed) sqlrd.Close();
                cn.Close();
                cn.Dispose();
            }
            return coll;
        }

        /// <summary>
        /// Looks up by primary key and returns the first match, or null when no row has that
        /// ID_Record.
        /// </summary>
        public static FE_Consolle GetByPk(Object par_ID_Record)
        {
            FE_Consolle_Query qry = new FE_Consolle_Query();
            qry.AddWhereUguale(FE_Consolle.Columns.ID_Record, par_ID_Record);
            FE_Consolle_Collection coll = qry.GetCollection();
            if (coll.Count > 0)
                return coll[0];
            else
                return null;
        }

        /// <summary>
        /// Adds one parameter for each of the 24 columns, with names matching the @ placeholders in
        /// the INSERT and UPDATE text. A null field is sent as DBNull and each parameter gets an
        /// explicit SqlDbType, so NULL values still carry the correct column type.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {

            SqlParameter par__ID_Record;
    
            // Nullable value fields are unwrapped with a cast only in the non-null branch; casting
            // a null int? there would throw.
            if (_ID_Record == null)
            {
                par__ID_Record=new SqlParameter("@ID_Record",DBNull.Value);
            }
            else
            {
                par__ID_Record=new SqlParameter("@ID_Record", (Int32)_ID_Record );
            }
            par__ID_Record.SqlDbType=SqlDbType.Int;
            cmd.Parameters.Add(par__ID_Record);
    
            SqlParameter par__CodiceCategoria;
    
            if (_CodiceCategoria == null)
            {
                par__CodiceCategoria=new SqlParameter("@CodiceCategoria",DBNull.Value);
            }
            else
            {
                par__CodiceCategoria=new SqlParameter("@CodiceCategoria", (Int32)_CodiceCategoria );
            }
            par__CodiceCategoria.SqlDbType=SqlDbType.Int;
            cmd.Parameters.Add(par__CodiceCategoria);
    
            SqlParameter par__ChiaveRecordCategoria;
    
            if (_ChiaveRecordCategoria == null)
            {
                par__ChiaveRecordCategoria=new SqlParameter("@ChiaveRecordCategoria",DBNull.Value);
            }
            else
            {
                par__ChiaveRecordCategoria=new SqlParameter("@ChiaveRecordCategoria", (Int32)_ChiaveRecordCategoria );
            }
            par__ChiaveRecordCategoria.SqlDbType=SqlDbType.Int;
            cmd.Parameters.Add(par__ChiaveRecordCategoria);

            SqlParameter par__CodiceDitta;

            if (_CodiceDitta == null)
            {
                par__CodiceDitta=new SqlParameter("@CodiceDitta",DBNull.Value);
            }
            else
            {
                par__CodiceDitta=new SqlParameter("@CodiceDitta", _CodiceDitta );
            }
            par__CodiceDitta.SqlDbType=SqlDbType.VarChar;
            cmd.Parameters.Add(par__CodiceDitta);
    
            SqlParameter par__CodiceDittaImprontaInformatica;
    
            if (_CodiceDittaImprontaInformatica == null)
            {
                par__CodiceDittaImprontaInformatica=new SqlParameter("@CodiceDittaImprontaInformatica",DBNull.Value);
            }
            else
            {
                par__CodiceDittaImprontaInformatica=new SqlParameter("@CodiceDittaImprontaInformatica", _CodiceDittaImprontaInformatica );
            }
            par__CodiceDittaImprontaInformatica.SqlDbType=SqlDbType.VarChar;
            cmd.Parameters.Add(par__CodiceDittaImprontaInformatica);
    
            SqlParameter par__StatoCodice;
    
            if (_StatoCodice == null)
            {
                par__StatoCodice=new SqlParameter("@StatoCodice",DBNull.Value);
            }
            else
            {
                par__StatoCodice=new SqlParameter("@StatoCodice", _StatoCodice );
            }
            par__StatoCodice.SqlDbType=SqlDbType.VarChar;
            cmd.Parameters.Add(par__StatoCodice);
    
            SqlParameter par__StatoSDI;
    
            if (_StatoSDI == null)
            {
                par__StatoSDI=new SqlParameter("@StatoSDI",DBNull.Value);
            }
            else
            {
                par__StatoSDI=new SqlParameter("@StatoSDI", _StatoSDI );
            }
            par__StatoSDI.SqlDbType=SqlDbType.VarChar;
            cmd.Parameters.Add(par__StatoSDI);

            SqlParameter par__StatoPA;

            if (_StatoPA == null)
            {
                par__StatoPA = new SqlParameter("@StatoPA", DBNull.Value);
            }
            else
            {
                par__StatoPA = new SqlParameter("@StatoPA", _StatoPA);
            }
            par__StatoPA.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par__StatoPA);

            SqlParameter par__NomeFileOriginale;
    
            if (_NomeFileOriginale == null)
            {
                par__NomeFileOriginale=new SqlParameter("@NomeFileOriginale",DBNull.Value);
            }
            else
            {
                par__NomeFileOriginale=new SqlParameter("@NomeFileOriginale", _NomeFileOriginale );
            }
            par__NomeFileOriginale.SqlDbType=SqlDbType.VarChar;
            cmd.Parameters.Add(par__NomeFileOriginale);
    
            SqlParameter par__IdSdi;
    
            if (_IdSdi == null)
            {
                par__IdSdi=new SqlParameter("@IdSdi",DBNull.Value);
            }
            else
            {
                par__IdSdi=new SqlParameter("@IdSdi", _IdSdi );
            }
            par__IdSdi.SqlDbType=SqlDbType.VarChar;
            cmd.Parameters.Add(par__IdSdi);
    
            SqlParameter par__DataInvioSdi;
    
            if (_DataInvioSdi == null)
            {
                par__DataInvioSdi=new SqlParameter("@DataInvioSdi",DBNull.Value);
            }
            else
            {
                par__DataInvioSdi=new SqlParameter("@DataInvioSdi", (DateTime)_DataInvioSdi );
            }
            par__DataInvioSdi.SqlDbType=SqlDbType.DateTime;
            cmd.Parameters.Add(par__DataInvioSdi);

            SqlParameter par__DataPresaInCaricoPA;

            if (_DataPresaInCaricoPA == null)
            {
                par__DataPresaInCaricoPA = new SqlParameter("@DataPresaInCaricoPA", DBNull.Value);
            }
            else
            {
                par__DataPresaInCaricoPA = new SqlParameter("@DataPresaInCaricoPA", (DateTime)_DataPresaInCaricoPA);
            }
            par__DataPresaInCaricoPA.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(par__DataPresaInCaricoPA);

            SqlParameter par__U_MsgIdPec;

            if (_U_MsgIdPec == null)
            {
                par__U_MsgIdPec=new SqlParameter("@U_MsgIdPec",DBNull.Value);
            }
            else
            {
                par__U_MsgIdPec=new SqlParameter("@U_MsgIdPec", _U_MsgIdPec );
            }
            par__U_MsgIdPec.SqlDbType=SqlDbType.VarChar;
            cmd.Parameters.Add(par__U_MsgIdPec);
    
            SqlParameter par__DataGenerazioneXML;
    
            if (_DataGenerazioneXML == null)
            {
                par__DataGenerazioneXML=new SqlParameter("@DataGenerazioneXML",DBNull.Value);
            }
            else
            {
                par__DataGenerazioneXML=new SqlParameter("@DataGenerazioneXML", (DateTime)_DataGenerazioneXML );
            }
            par__DataGenerazioneXML.SqlDbType=SqlDbType.DateTime;
            cmd.Parameters.Add(par__DataGenerazioneXML);
    
            SqlParameter par__Note;
    
            if (_Note == null)
            {
                par__Note=new SqlParameter("@Note",DBNull.Value);
            }
            else
            {
                par__Note=new SqlParameter("@Note", _Note );
            }
            par__Note.SqlDbType=SqlDbType.NVarChar;
            cmd.Parameters.Add(par__Note);

            SqlParameter par__DocData;

            if (_DocData == null)
            {
                par__DocData = new SqlParameter("@DocData", DBNull.Value);
            }
            else
            {
                par__DocData = new SqlParameter("@DocData", (DateTime)_DocData);
            }
            par__DocData.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(par__DocData);

            SqlParameter par__DocNum;

            if (_DocNum == null)
            {
                par__DocNum = new SqlParameter("@DocNum", DBNull.Value);
            }
            else
            {
                par__DocNum = new SqlParameter("@DocNum", _DocNum);
            }
            par__DocNum.SqlDbType = SqlDbType.NVarChar;
            cmd.Parameters.Add(par__DocNum);

            SqlParameter par__DocTipo;

            if (_DocTipo == null)
            {
                par__DocTipo = new SqlParameter("@DocTipo", DBNull.Value);
            }
            else
            {
                par__DocTipo = new SqlParameter("@DocTipo", _DocTipo);
            }
            par__DocTipo.SqlDbType = SqlDbType.NVarChar;
            cmd.Parameters.Add(par__DocTipo);

            SqlParameter par__DocCliente;

            if (_DocCliente == null)
            {
                par__DocCliente = new SqlParameter("@DocCliente", DBNull.Value);
            }
            else
            {
                par__DocCliente = new SqlParameter("@DocCliente", _DocCliente);
            }
            par__DocCliente.SqlDbType = SqlDbType.NVarChar;
            cmd.Parameters.Add(par__DocCliente);

            SqlParameter par__DocClienteRagioneSociale;

            if (_DocClienteRagioneSociale == null)
            {
                par__DocClienteRagioneSociale = new SqlParameter("@DocClienteRagioneSociale", DBNull.Value);
            }
            else
            {
                par__DocClienteRagioneSociale = new SqlParameter("@DocClienteRagioneSociale", _DocClienteRagioneSociale);
            }
            par__DocClienteRagioneSociale.SqlDbType = SqlDbType.NVarChar;
            cmd.Parameters.Add(par__DocClienteRagioneSociale);

            SqlParameter par__DocSerie;

            if (_DocSerie == null)
            {
                par__DocSerie = new SqlParameter("@DocSerie", DBNull.Value);
            }
            else
            {
                par__DocSerie = new SqlParameter("@DocSerie", _DocSerie);
            }
            par__DocSerie.SqlDbType = SqlDbType.NVarChar;
            cmd.Parameters.Add(par__DocSerie);

            SqlParameter par__LoginModStatoManuale;
    
            if (_LoginModStatoManuale == null)
            {
                par__LoginModStatoManuale=new SqlParameter("@LoginModStatoManuale",DBNull.Value);
            }
            else
            {
                par__LoginModStatoManuale=new SqlParameter("@LoginModStatoManuale", _LoginModStatoManuale );
            }
            par__LoginModStatoManuale.SqlDbType=SqlDbType.VarChar;
            cmd.Parameters.Add(par__LoginModStatoManuale);
    
            SqlParameter par__TipoArchiviazione;
    
            if (_TipoArchiviazione == null)
            {
                par__TipoArchiviazione=new SqlParameter("@TipoArchiviazione",DBNull.Value);
            }
            else
            {
                par__TipoArchiviazione=new SqlParameter("@TipoArchiviazione", _TipoArchiviazione );
            }
            par__TipoArchiviazione.SqlDbType=SqlDbType.NVarChar;
            cmd.Parameters.Add(par__TipoArchiviazione);

            SqlParameter par__StatoDocEasy;

            if (_StatoDocEasy == null)
            {
                par__StatoDocEasy = new SqlParameter("@StatoDocEasy", DBNull.Value);
            }
            else
            {
                par__StatoDocEasy = new SqlParameter("@StatoDocEasy", _StatoDocEasy);
            }
            par__StatoDocEasy.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par__StatoDocEasy);
        }

        /// <summary>
        /// Verifica runs before any parameter is built, so a value that is too long throws here and
        /// no command is returned.
        /// </summary>
        public SqlCommand GetInsertCommand()
        {
			Verifica();
            SqlCommand cmd =new SqlCommand();

            AddParameters(cmd);

            // ID_Record is inserted as a value taken from the object, not generated by this
            // statement, so the caller must set it before inserting.
            cmd.CommandText=
                "INSERT INTO FE_Consolle(ID_Record, CodiceCategoria, " +
                "ChiaveRecordCategoria, CodiceDitta, CodiceDittaImprontaInformatica, " +
                "StatoCodice, StatoSDI, StatoPA, NomeFileOriginale, IdSdi, DataInvioSdi, DataPresaInCaricoPA, U_MsgIdPec, " +
                "DataGenerazioneXML, Note, DocData, DocNum, DocTipo, DocCliente, DocClienteRagioneSociale, DocSerie, LoginModStatoManuale, TipoArchiviazione, StatoDocEasy)" +
                " VALUES " +
                "(@ID_Record, @CodiceCategoria, @ChiaveRecordCategoria, @CodiceDitta, @CodiceDittaImprontaInformatica, " +
                "@StatoCodice, @StatoSDI, @StatoPA, @NomeFileOriginale, @IdSdi, @DataInvioSdi, @DataPresaInCaricoPA, @U_MsgIdPec, " +
                "@DataGenerazioneXML, @Note, @DocData, @DocNum, @DocTipo, @DocCliente, @DocClienteRagioneSociale, @DocSerie, @LoginModStatoManuale, @TipoArchiviazione, @StatoDocEasy)";
            return cmd;
        }

        public int Insert()
        {
            // Returns the affected-row count from BranotorSql. It does not set IsNew to false, so
            // a second Save on the same object inserts again unless the caller clears the flag.
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }

        /// <summary>
        /// Uses the same checks and full parameter set as the insert; ID_Record is bound too, but
        /// only in the WHERE clause.
        /// </summary>
        public SqlCommand GetUpdateCommand()
        {
			Verifica();
            SqlCommand cmd =new SqlCommand();

            AddParameters(cmd);

            // Every column except the key is overwritten, so fields left null on the object set
            // the stored value to NULL.
            cmd.CommandText=
                "UPDATE FE_Consolle SET CodiceCategoria = @CodiceCategoria," +
                "ChiaveRecordCategoria = @ChiaveRecordCategoria,CodiceDitta = @CodiceDitta," +
                "CodiceDittaImprontaInformatica = @CodiceDittaImprontaInformatica,StatoCodice = @StatoCodice," +
                "StatoSDI = @StatoSDI,StatoPA = @StatoPA,NomeFileOriginale = @NomeFileOriginale,IdSdi = @IdSdi," +
                "DataInvioSdi = @DataInvioSdi,DataPresaInCaricoPA = @DataPresaInCaricoPA,U_MsgIdPec = @U_MsgIdPec,DataGenerazioneXML = @DataGenerazioneXML,Note = @Note," +
                "DocData = @DocData,DocNum = @DocNum,DocTipo = @DocTipo,DocCliente = @DocCliente,DocClienteRagioneSociale = @DocClienteRagioneSociale,DocSerie = @DocSerie," +
                "LoginModStatoManuale = @LoginModStatoManuale,TipoArchiviazione = @TipoArchiviazione,StatoDocEasy = @StatoDocEasy" +
                " WHERE ID_Record = @ID_Record";
            return cmd;
        }

        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }

        /// <summary>
        /// Skips Verifica and binds only the key, because the delete needs nothing else. A null
        /// ID_Record compares with = NULL and matches no row.
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            SqlCommand cmd =new SqlCommand();
            
            SqlParameter par__ID_Record;
    
            if (_ID_Record == null)
            {
                par__ID_Record=new SqlParameter("@ID_Record",DBNull.Value);
            }
            else
            {
                par__ID_Record=new SqlParameter("@ID_Record", (Int32)_ID_Record );
            }
            par__ID_Record.SqlDbType=SqlDbType.Int;
            cmd.Parameters.Add(par__ID_Record);
    
            cmd.CommandText=
                "DELETE FE_Consolle WHERE ID_Record = @ID_Record";
            return cmd;
        }

        public int Delete()
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }

		/// <summary>
		/// Chooses INSERT or UPDATE from IsNew and ignores the affected-row count that both return.
		/// </summary>
		public void Save()
		{
			if (this.IsNew)
				this.Insert();
			else
				this.Update();
		}

		/// <summary>
		/// Gives the same choice as Save but returns the command without running it, so the caller
		/// can execute it on its own connection or transaction.
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			if (this.IsNew)
				return this.GetInsertCommand();
			else
				return this.GetUpdateCommand();
		}
        /// <summary>
        /// Checks only string fields, one by one in declaration order, and throws on the first one
        /// over its limit. Null and empty strings are skipped, and the limits match the ones
        /// returned by GetLength.
        /// </summary>
        private void Verifica()
        {

            // controllo CodiceDitta
            if (!string.IsNullOrEmpty(this._CodiceDitta) )
                if (this._CodiceDitta.Length > 15)
                    throw new Exception("Campo CodiceDitta: la lunghezza eccede i 15 caratteri consentiti");
    
            // controllo CodiceDittaImprontaInformatica
            if (!string.IsNullOrEmpty(this._CodiceDittaImprontaInformatica) )
                if (this._CodiceDittaImprontaInformatica.Length > 20)
                    throw new Exception("Campo CodiceDittaImprontaInformatica: la lunghezza eccede i 20 caratteri consentiti");
    
            // controllo StatoCodice
            if (!string.IsNullOrEmpty(this._StatoCodice) )
                if (this._StatoCodice.Length > 5)
                    throw new Exception("Campo StatoCodice: la lunghezza eccede i 5 caratteri consentiti");
    
            // controllo StatoSDI
            if (!string.IsNullOrEmpty(this._StatoSDI) )
                if (this._StatoSDI.Length > 5)
                    throw new Exception("Campo StatoSDI: la lunghezza eccede i 5 caratteri consentiti");

            // controllo StatoPA
            if (!string.IsNullOrEmpty(this._StatoPA))
                if (this._StatoPA.Length > 5)
                    throw new Exception("Campo StatoPA: la lunghezza eccede i 5 caratteri consentiti");

            // controllo NomeFileOriginale
            if (!string.IsNullOrEmpty(this._NomeFileOriginale) )
                if (this._NomeFileOriginale.Length > 200)
                    throw new Exception("Campo NomeFileOriginale: la lunghezza eccede i 200 caratteri consentiti");
    
            // controllo IdSdi
            if (!string.IsNullOrEmpty(this._IdSdi) )
                if (this._IdSdi.Length > 12)
                    throw new Exception("Campo IdSdi: la lunghezza eccede i 12 caratteri consentiti");

            // controllo U_MsgIdPec
            if (!string.IsNullOrEmpty(this._U_MsgIdPec))
                if (this._U_MsgIdPec.Length > 100)
                    throw new Exception("Campo U_MsgIdPec: la lunghezza eccede i 100 caratteri consentiti");

            // controllo Note
            if (!string.IsNullOrEmpty(this._Note) )
                if (this._Note.Length > 1000)
                    throw new Exception("Campo Note: la lunghezza eccede i 1000 caratteri consentiti");
    
            // controllo DocNum
            if (!string.IsNullOrEmpty(this._DocNum) )
                if (this._DocNum.Length > 100)
                    throw new Exception("Campo DocNum: la lunghezza eccede i 100 caratteri consentiti");
    
            // controllo DocTipo
            if (!string.IsNullOrEmpty(this._DocTipo) )
                if (this._DocTipo.Length > 100)
                    throw new Exception("Campo DocTipo: la lunghezza eccede i 100 caratteri consentiti");
    
            // controllo DocCliente
            if (!string.IsNullOrEmpty(this._DocCliente) )
                if (this._DocCliente.Length > 100)
                    throw new Exception("Campo DocCliente: la lunghezza eccede i 100 caratteri consentiti");

            // controllo DocClienteRagioneSociale
            if (!string.IsNullOrEmpty(this._DocClienteRagioneSociale))
                if (this._DocClienteRagioneSociale.Length > 1000)
                    throw new Exception("Campo DocClienteRagioneSociale: la lunghezza eccede i 1000 caratteri consentiti");

            // controllo DocSerie
            if (!string.IsNullOrEmpty(this._DocSerie) )
                if (this._DocSerie.Length > 3)
                    throw new Exception("Campo DocSerie: la lunghezza eccede i 3 caratteri consentiti");
    
            // controllo LoginModStatoManuale
            if (!string.IsNullOrEmpty(this._LoginModStatoManuale) )
                if (this._LoginModStatoManuale.Length > 50)
                    throw new Exception("Campo LoginModStatoManuale: la lunghezza eccede i 50 caratteri consentiti");
    
            // controllo TipoArchiviazione
            if (!string.IsNullOrEmpty(this._TipoArchiviazione) )
                if (this._TipoArchiviazione.Length > 1)
                    throw new Exception("Campo TipoArchiviazione: la lunghezza eccede i 1 caratteri consentiti");

            // controllo StatoDocEasy
            if (!string.IsNullOrEmpty(this._StatoDocEasy))
                if (this._StatoDocEasy.Length > 256)
                    throw new Exception("Campo StatoDocEasy: la lunghezza eccede i 256 caratteri consentiti");
        }
		
		/// <summary>
		/// Returns the maximum length of a string column by exact, case-sensitive name, or -1 for a
		/// non-string column or an unknown name. For example, "DocSerie" gives 3 and "docserie"
		/// gives -1.
		/// </summary>
		public static int GetLength(string campo)
		{
			
            	
				if (campo == "CodiceDitta")
					return 15;
					else    
				if (campo == "CodiceDittaImprontaInformatica")
					return 20;
					else    
				if (campo == "StatoCodice")
					return 5;
					else    
				if (campo == "StatoSDI")
					return 5;
					else    
				if (campo == "StatoPA")
					return 5;
					else    
				if (campo == "NomeFileOriginale")
					return 200;
					else    
				if (campo == "IdSdi")
					return 12;
					else    
				if (campo == "U_MsgIdPec")
					return 100;
					else    
				if (campo == "Note")
					return 1000;
					else    
				if (campo == "DocNum")
					return 100;
					else    
				if (campo == "DocTipo")
					return 100;
					else    
				if (campo == "DocCliente")
					return 100;
					else    
				if (campo == "DocClienteRagioneSociale")
					return 1000;
					else    
				if (campo == "DocSerie")
					return 3;
					else    
				if (campo == "LoginModStatoManuale")
					return 50;
					else    
				if (campo == "TipoArchiviazione")
					return 1;
                    else
                if (campo == "StatoDocEasy")
                    return 256;
                    else  return -1;
        }

        /// <summary>
        /// Extends the base query so the row count can be capped with SQL TOP.
        /// </summary>
        public class FE_Consolle_QueryTop : FE_Consolle_Query
        {
            public FE_Consolle_Collection GetCollection(int? top)
            {
                // Only a positive top changes the SQL; null, 0 or negative values fall through to
                // the base query's default command with no cap.
                if (top != null)
                {
                    if (top.Value > 0)
                    {
                        // The number comes from an int, so only digits and an optional sign can
                        // enter the SQL text; for example, top=50 gives "SELECT TOP 50 * FROM
                        // FE_Consolle".
                        string sql = "SELECT TOP " + top.Value + " * FROM FE_Consolle";
                        return FE_Consolle.GetByDataReader(this.GetSqlCommand(sql));
                    }
                }
                return FE_Consolle.GetByDataReader(this.GetSqlCommand());
            }
        }
        
        // Struttura statica con le colonne della collection e una struttura di una colonna + stringa della funzione.
        public struct Columns 
        {
            /// <summary>
            /// These constants are the column names used for filters and ordering;
            /// VerificaOrdinamento accepts a sort column only if a constant here has the same name,
            /// so new sortable columns must be added here.
            /// </summary>
            public const string ID_Record = "ID_Record";
            public const string CodiceCategoria = "CodiceCategoria";
            public const string ChiaveRecordCategoria = "ChiaveRecordCategoria";
            public const string CodiceDitta = "CodiceDitta";
            public const string CodiceDittaImprontaInformatica = "CodiceDittaImprontaInformatica";
            public const string StatoCodice = "StatoCodice";
            public const string StatoSDI = "StatoSDI";
            public const string StatoPA = "StatoPA";
            public const string NomeFileOriginale = "NomeFileOriginale";
            public const string IdSdi = "IdSdi";
            public const string DataInvioSdi = "DataInvioSdi";
            public const string DataPresaInCaricoPA = "DataPresaInCaricoPA";
            public const string U_MsgIdPec = "U_MsgIdPec";
            public const string DataGenerazioneXML = "DataGenerazioneXML";
            public const string Note = "Note";
            public const string DocData = "DocData";
            public const string DocNum = "DocNum";
            public const string DocTipo = "DocTipo";
            public const string DocCliente = "DocCliente";
            public const string DocClienteRagioneSociale = "DocClienteRagioneSociale";
            public const string DocSerie = "DocSerie";
            public const string LoginModStatoManuale = "LoginModStatoManuale";
            public const string TipoArchiviazione = "TipoArchiviazione";
            public const string StatoDocEasy = "StatoDocEasy";
        }
        
        // Struttura di stringhe da usare in caso di notazione 'stringata'.
        public struct ColumnsFix 
        {
            /// <summary>
            /// Names of the string-formatted date properties, kept apart from Columns so they
            /// cannot pass the sort whitelist as database columns.
            /// </summary>
            public const string DataInvioSdi_Str = "DataInvioSdi_Str";
            public const string DataPresaInCaricoPA_Str = "DataPresaInCaricoPA_Str";
            public const string DataGenerazioneXML_Str = "DataGenerazioneXML_Str";
            public const string DocData_Str = "DocData_Str";
        }

    }
}
