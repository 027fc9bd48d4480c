using System.Data;
using System.Data.SqlClient;
using System;

/// <summary>
/// Accesso al database: stringhe di connessione ed esecuzione di query, comandi e stored procedure.
/// </summary>
public static class BranotorSql
{
    /// <summary>
    /// When an alternate id or alternate parameters are set, the string is rebuilt on every read
    /// and is never cached. Otherwise the default string is built once and reused until
    /// ResetStringaConnessione clears it.
    /// </summary>
    private static string _strConn
    {
        get
        {
            if(_idDbAlternativo != string.Empty || _parametriDbAlternativo != string.Empty)
            {
                return impostaStringaConnessione();
            }
            else
            {
                // An empty result is not cached as a value, so a failed build is retried on the
                // next read.
                if(_strConnDefault == string.Empty)
                {
                    _strConnDefault = impostaStringaConnessione();
                }
                return _strConnDefault;
            }
        }
    }

    /// <summary>
    /// Clears the cached default string so the next read of ConnectionString rebuilds it from the
    /// stored settings.
    /// </summary>
    public static void ResetStringaConnessione()
    {
        _strConnDefault = string.Empty;
    }

    /// <summary>
    /// Any exception from Open, including a malformed connection string, results in false.
    /// </summary>
    public static bool TestStringaConnessione(string _stringaConnessione)
    {
        //Test della connessione: apre e chiude, se c'è un errore ritorna false.
        bool toRet = false;
        try
        {
            SqlConnection cnn = new SqlConnection(_stringaConnessione);
            cnn.Open();
            cnn.Close();
            toRet = true;
        }
        catch(Exception)
        {
            toRet = false;
        }

        return toRet;
    }
    
    
    /// <summary>
    /// Priority order: the alternate id is tried first, then the literal alternate connection
    /// string in _parametriDbAlternativo, and finally the default settings. If the settings can't
    /// be read, it returns an empty string.
    /// </summary>
    private static string impostaStringaConnessione()
    {
        string strTipoDb = string.Empty;
        string NomeDb = string.Empty;
        string NomeServer = string.Empty;
        string UtenteDb = string.Empty;
        string passwordDb = string.Empty;
        bool toRet = false;

        if(_idDbAlternativo == string.Empty && _parametriDbAlternativo == string.Empty)
        { 
            //Se non c'è alcun riferimento definito alla connessione alternativa,
            //leggo i parametri della stringa di connessione di default.
            toRet = DB.ClsSecurityDB.GetParametriConnectionString(out strTipoDb, out NomeServer, out NomeDb, out UtenteDb, out passwordDb);
            
            _strTipoDb = strTipoDb;
            _NomeDb = NomeDb;
            _NomeServer = NomeServer;
            _UtenteDb = UtenteDb;
            _passwordDb = passwordDb;
        }
        else
        {
            if(_idDbAlternativo != string.Empty)
            {
                //nel caso in cui ho impostato l' id dell'azienda DB, carico la stringa di connessione ad esso relativo.
                toRet = ScriviConnessioneDbAlternativo(out strTipoDb, out NomeDb, out NomeServer, out UtenteDb, out passwordDb);
            }
            else
            {
                //Nel caso ho definito una stringa di connessione alternativa la restituisco
                return _parametriDbAlternativo; 
            }
        }
        
        if(toRet) 
            return getStringaConnessione(strTipoDb, NomeServer, NomeDb, UtenteDb, passwordDb);
        else
            return string.Empty;
    }

    /// <summary>
    /// This sets the shared _idDbAlternativo only for the duration of the lookup and then clears
    /// it. Any exception gives null instead of a string.
    /// </summary>
    public static string GetScringaconnessioneDbAlternativo(string idDbAlternativo)
    {
        //questo metodo serve per reperire il risultato del metodo 
        //getStringaConnessione senza incorrere in errori qualora ci fossero impostati 
        //dei dati per _idDbAlternativo

        try
        {
            string strTipoDb = string.Empty;
            string NomeDb = string.Empty;
            string NomeServer = string.Empty;
            string UtenteDb = string.Empty;
            string passwordDb = string.Empty;

            // The lookup reads _idDbAlternativo, so the id has to be set before the call.
            _idDbAlternativo = idDbAlternativo;
            bool trovata = ScriviConnessioneDbAlternativo(out strTipoDb, out NomeDb, out NomeServer, out UtenteDb, out passwordDb);
            _idDbAlternativo = string.Empty;

            return trovata ? getStringaConnessione(strTipoDb, NomeServer, NomeDb, UtenteDb, passwordDb) : string.Empty;
        }
        catch(Exception)
        {
            _idDbAlternativo = string.Empty;
            return null;
        }
    }
    
    /// <summary>
    /// Reads BUS_Connessioni through the default database and takes the first row whose
    /// AziendaBusiness equals _idDbAlternativo. If no row matches, the out values keep the default
    /// settings and the method returns false.
    /// </summary>
    private static bool ScriviConnessioneDbAlternativo(out string strTipoDb, out string NomeDb, out string NomeServer, out string UtenteDb, out string passwordDb)
    {
        bool toRet = false;
        string strConn = string.Empty;

        if(DB.ClsSecurityDB.GetParametriConnectionString(out strTipoDb, out NomeServer, out NomeDb, out UtenteDb, out passwordDb))
        {
            strConn = getStringaConnessione(strTipoDb, NomeServer, NomeDb, UtenteDb, passwordDb);
        }

        // If the default settings can't be read, strConn stays empty and ExecuteReader is given an
        // empty connection string.
        DataTable dt = ExecuteReader(new SqlCommand(){CommandText = "select * from   BUS_Connessioni "},strConn);
        
        if(dt != null)
        {
            try
            {
                // Single quotes are doubled because the id is embedded inside a DataTable.Select
                // filter literal.
                DataRow[] rows = dt.Select("AziendaBusiness = '" + _idDbAlternativo.Replace("'", "''") +"'");
                
                if(rows.Length > 0)
                {
                    DataRow row = rows[0];
                    NomeServer = row.Field<string>("Server");
                    NomeDb = row.Field<string>("Db");
                    UtenteDb = row.Field<string>("Login");
                    passwordDb = row.Field<string>("Password");
                    strTipoDb = row.Field<string>("TipoDatabase");
                    toRet = true;
                }

            }
            catch(Exception)
            {
                return false;
            }
        }
                
        return toRet;
    }

    /// <summary>
    /// The type "" is treated as SQLSERVER. Any type that isn't recognised leaves the result as an
    /// empty string.
    /// </summary>
    public static string getStringaConnessione(string strTipoDb, string NomeServer, string NomeDb, string UtenteDb, string passwordDb)
    {
        string strConn = string.Empty;

        if (strTipoDb.Equals("SQLSERVER") || strTipoDb.Equals(""))
        {
            strConn = "Initial Catalog=" + NomeDb +
                             ";Password=" + passwordDb + ";Persist Security Info=True;User ID=" + UtenteDb +
                             ";Data Source=" + NomeServer + ";" +
                             "LANGUAGE=us_english;";
                             // This is only added when _bNoTimeOut is set. A connection timeout of
                             // 0 means wait indefinitely while connecting.
                             if(_bNoTimeOut) strConn += "connection timeout = 0;";
        }

        if (strTipoDb.Equals("SQLSERVER_INTSEC"))
        {
            strConn = "Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=" + NomeDb + ";Data Source=" + NomeServer + ";LANGUAGE=us_english;";
                        if(_bNoTimeOut) strConn += "connection timeout = 0;";
        }

        if (strTipoDb.Equals("MYSQL"))
            strConn = "TODO";

        return strConn;
    }
    
    /// <summary>
    /// Get per la stringa di connessione dell'applicazione
    /// </summary>
    public static string ConnectionString { get { return _strConn;} }
       
    /// <summary>
    /// Esegue una query SELECT sul database e ritorna una DataTable contenente i risultati della query.
    /// </summary>
    /// <param name="sql">Query da eseguire</param>
    /// <param name="idDbAlternativo">prende la stringa di connessione in base all'idDB passato</param>
    /// <param name="parametriDbAlternativo">prende la stringa di connessione impostata in parametriDbAlternativo</param>
    /// <returns>DataTable contenente i risultati della query</returns>
    public static DataTable ExecuteReader(string sql, string idDbAlternativo, string parametriDbAlternativo)
    {
        // The alternate string stays set only for the nested call and is cleared afterwards. If
        // the call throws, the inner handler clears it.
        _parametriDbAlternativo = parametriDbAlternativo;
        DataTable toRet = new DataTable();

        if(Utility.ClsDebug.bAttivaDebugSQL)
        {
            Utility.ClsDebug.ScriviLogQuery(sql,idDbAlternativo);
        }

        toRet = ExecuteReader(sql,idDbAlternativo);
        _parametriDbAlternativo = string.Empty;

        return toRet;
    }
    
    /// <summary>
    /// Esegue una query SELECT sul database e ritorna una DataTable contenente i risultati della query.
    /// </summary>
    /// <param name="sql">Query da eseguire</param>
    /// <param name="idDbAlternativo">Database alternativo sul quale eseguire la query</param>
    /// <returns>DataTable contenente i risultati della query</returns>
    public static DataTable ExecuteReader(string sql, string idDbAlternativo)
    {
        
    try
      {
        // _idDbAlternativo is static shared state. It is set here so that _strConn, read inside
        // ExecuteReader(sql), resolves to the alternate database.
        _idDbAlternativo = idDbAlternativo;
        DataTable toRet = new DataTable();

        if(Utility.ClsDebug.bAttivaDebugSQL)
        {
            Utility.ClsDebug.ScriviLogQuery(sql,idDbAlternativo);
        }

        toRet = ExecuteReader(sql);
        _idDbAlternativo = string.Empty;

        return toRet;
      }
      catch (Exception ex)
      {
        _idDbAlternativo = string.Empty;
        _parametriDbAlternativo = string.Empty;
        throw new Exception(ex.Message, ex);
      }
    }
                                              
    /// <summary>
    /// Esegue una query SELECT sul database e ritorna una DataTable contenente i risultati della query.
    /// </summary>
    /// <param name="sql">Query da eseguire</param>
    /// <returns>DataTable contenente i risultati della query</returns>
    public static DataTable ExecuteReader(string sql)
    {
        // _strConn is evaluated once, here, so the alternate id must already be set when this line
        // runs.
        SqlConnection cnn = new SqlConnection(_strConn);
        SqlDataAdapter da = new SqlDataAdapter(sql, cnn);
        DataTable dt = new DataTable();
        cnn.Open();
        try
        {
            if(Utility.ClsDebug.bAttivaDebugSQL)
            {
                Utility.ClsDebug.ScriviLogQuery(sql);
            }
            
            da.Fill(dt);
            return dt;
        }
        catch (SqlException ex)
        {
            throw new Exception(ex.Message, ex);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message, ex);
        }
        finally
        {
            da.Dispose();
            cnn.Close();
            cnn.Dispose();

            // Both alternate selectors are cleared even on success. Any caller that sets them
            // therefore affects only this one query.
            _idDbAlternativo = string.Empty;
            _parametriDbAlternativo = string.Empty;
        }
    }
    
    /// <summary>
    /// Esegue un comando SELECT contenuto in un oggetto SqlCommand sul database e ritorna una DataTable contenente i risultati della query.
    /// </summary>
    /// <param name="cmd">SqlCommand da eseguire</param>
    /// <returns>DataTable contenente i risultati della query</returns>
    public static DataTable ExecuteReader(SqlCommand cmd)
    {
        if(Utility.ClsDebug.bAttivaDebugSQL)
            {
                Utility.ClsDebug.ScriviLogQuery(BranotorSql.GetSqlQuery(cmd));
            }
            
        // This always uses the connection string that is current when the call is made, including
        // any alternate id set by the caller.
        return ExecuteReader(cmd, _strConn);
    }


    /// <summary>
    /// Esegue un comando SELECT contenuto in un oggetto SqlCommand sul database e ritorna una DataTable contenente i risultati della query.
    /// </summary>
    /// <param name="cmd">SqlCommand da eseguire</param>
    /// <param name="idDbAlternativo">database da utilizzare per query</param>
    /// <returns>DataTable contenente i risultati della query</returns>
    public static DataTable ExecuteReaderBus(SqlCommand cmd, string idDbAlternativo)
    {
      try
      {
        // The id must be set before _strConn is read on the next call. It is cleared afterwards on
        // every path.
        _idDbAlternativo = idDbAlternativo;    

        if(Utility.ClsDebug.bAttivaDebugSQL)
        {
            Utility.ClsDebug.ScriviLogQuery(BranotorSql.GetSqlQuery(cmd),idDbAlternativo);
        }
        
        DataTable dt = ExecuteReader(cmd, _strConn);
        _idDbAlternativo = string.Empty;

        return dt;

      }
      catch (Exception ex)
      {
        _idDbAlternativo = string.Empty;
        _parametriDbAlternativo = string.Empty;
        throw new Exception(ex.Message, ex);
      }
    }
    
    /// <summary>
    /// Esegue un comando SELECT contenuto in un oggetto SqlCommand sul database e ritorna una DataTable contenente i risultati della query.
    /// </summary>
    /// <param name="cmd">SqlCommand da eseguire</param>
    /// <param name="connessione">Stringa di connessione di default</param>
    /// <returns>DataTable contenente i risultati della query</returns>
    public static DataTable ExecuteReader(SqlCommand cmd, string connessione)
    {
        SqlConnection cnn = new SqlConnection(connessione);
        SqlDataAdapter da = new SqlDataAdapter(cmd);
        // The command is bound to a new connection here. The caller's SqlCommand is left attached
        // to this connection, which is disposed in finally.
        cmd.Connection = cnn;
        DataTable dt = new DataTable();
        cnn.Open();
        try
        {
            if(Utility.ClsDebug.bAttivaDebugSQL)
            {
                Utility.ClsDebug.ScriviLogQuery(BranotorSql.GetSqlQuery(cmd));
            }
            
            da.Fill(dt);
            return dt;
        }
        catch (SqlException ex)
        {
            throw new Exception(ex.Message, ex);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message, ex);
        }
        finally
        {
            da.Dispose();
            cnn.Close();
            cnn.Dispose();
        }
    }

    /// <summary>
    /// Ritorna un oggetto SqlDataReader corrispondente ai risultati del comando contenuto in un oggetto SqlCommand su un database alternativo.
    /// </summary>
    /// <param name="cmd">SqlCommand da eseguire</param>
    /// <param name="idDbAlternativo">database da utilizzare per query</param>
    /// <returns>SqlDataReader contenente il risultato della query</returns>
    public static SqlDataReader GetReader(SqlCommand cmd, string idDbAlternativo)
    {
        // _strConn is read in the next line, so the alternate id can be cleared right after the
        // connection is created.
        _idDbAlternativo = idDbAlternativo;
        SqlConnection cnn;
        try
        {
            cnn = new SqlConnection(_strConn);
        }
        finally
        {
            _idDbAlternativo = string.Empty;
        }
        cmd.Connection = cnn;
        cnn.Open();
        _idDbAlternativo = string.Empty;
        
        try
        {
            if(Utility.ClsDebug.bAttivaDebugSQL)
            {
                Utility.ClsDebug.ScriviLogQuery(BranotorSql.GetSqlQuery(cmd),idDbAlternativo);
            }

            // CommandBehavior.CloseConnection makes closing the returned reader also close the
            // connection. The caller owns the reader and must close it.
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
        catch (SqlException ex)
        {
            _idDbAlternativo = string.Empty;
            cnn.Close();
            cnn.Dispose();
            throw new Exception(ex.Message, ex);
        }
        catch (Exception ex)
        {
            _idDbAlternativo = string.Empty;
            cnn.Close();
            cnn.Dispose();
            throw new Exception(ex.Message, ex);
        }
        finally
        {
             _idDbAlternativo = string.Empty;
        }
    }
    
    /// <summary>
    /// Ritorna un oggetto SqlDataReader corrispondente ai risultati del comando contenuto in un oggetto SqlCommand sul database di default.
    /// </summary>
    /// <param name="cmd">SqlCommand da eseguire</param>
    /// <returns>SqlDataReader contenente il risultato della query</returns>
    public static SqlDataReader GetReader(SqlCommand cmd)
    {
        // On success the connection stays open and is owned by the returned reader.
        SqlConnection cnn = new SqlConnection(_strConn);
        cmd.Connection = cnn;
        cnn.Open();

        try
        {
            if(Utility.ClsDebug.bAttivaDebugSQL)
            {
                Utility.ClsDebug.ScriviLogQuery(BranotorSql.GetSqlQuery(cmd));
            }

            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
        catch (SqlException ex)
        {
            cnn.Close();
            cnn.Dispose();
            throw new Exception(ex.Message, ex);
        }
        catch (Exception ex)
        {
            cnn.Close();
            cnn.Dispose();
            throw new Exception(ex.Message, ex);
        }
    }
    
    /// <summary>
    /// Ritorna lo schema dei risultati della query passata in input.
    /// </summary>
    /// <param name="sql">Query di cui ottenere lo schema</param>
    /// <returns>DataTable contenente lo schema</returns>
    public static DataTable GetSchemaTable(string sql)
    {
        SqlCommand cmd = new SqlCommand(sql);
        SqlConnection cnn = new SqlConnection(_strConn);
        cmd.Connection = cnn;
        cnn.Open();
        try
        {
            if(Utility.ClsDebug.bAttivaDebugSQL)
            {
                Utility.ClsDebug.ScriviLogQuery(BranotorSql.GetSqlQuery(cmd));
            }

            // SchemaOnly returns column metadata without running the query for data rows.
            SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly);
            DataTable schema = reader.GetSchemaTable();
            reader.Close();
            return schema;
        }
        catch (SqlException ex)
        {
            throw new Exception(ex.Message, ex);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message, ex);
        }
        finally
        {
            cnn.Close();
            cnn.Dispose();
        }
    }
    
    #region ESEGUE COMANDI SQL NON SELECT (UPDATE,DELETE,INSERT,STORED PROC,FUNC,ALTER).
    /// <summary>
    /// Esegue un comando SQL (INSERT, UPDATE, DELETE) sul database considerato e ritorna il numero di righe modificate.
    /// </summary>
    /// <param name="sql">Query da eseguire</param>
    /// <returns>Numero di righe modificate</returns>
    public static int ExecuteNonQuery(string sql)
    {
        SqlConnection cnn = new SqlConnection(_strConn);
        SqlCommand cmd = new SqlCommand(sql,cnn);
        cnn.Open();

        try
        {
            // The connection timeout in the string covers only the connection. The command timeout
            // has to be set separately to remove the execution limit.
            if(_bNoTimeOut)
            {
                cmd.CommandTimeout = 0;
            }
             if(Utility.ClsDebug.bAttivaDebugSQL)
            {
                Utility.ClsDebug.ScriviLogQuery(sql);
            }

            return cmd.ExecuteNonQuery();
        }
        catch (SqlException ex)
        {
            throw new Exception(ex.Message, ex);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message, ex);
        }
        finally
        {
            cmd.Dispose();
            cnn.Close();
            cnn.Dispose();
        }
    }

    /// <summary>
    /// Esegue un comando SQL (INSERT, UPDATE, DELETE) sul database considerato e ritorna il numero di righe modificate.
    /// </summary>
    /// <param name="cmd">SqlCommand da eseguire</param>
    /// <param name="idDbAlternativo">database da utilizzare per query</param>
    /// <returns>Numero di righe modificate</returns>
    public static int ExecuteNonQuery(SqlCommand cmd, string idDbAlternativo)
    {
      SqlConnection cnn = null;
      try
      {
        // The alternate id is read by _strConn when the connection is created below. It is cleared
        // after execution or on failure.
        _idDbAlternativo = idDbAlternativo;                   
        cnn = new SqlConnection(_strConn);
        cmd.Connection = cnn;
        cnn.Open();

        if(Utility.ClsDebug.bAttivaDebugSQL)
        {
            Utility.ClsDebug.ScriviLogQuery(BranotorSql.GetSqlQuery(cmd),idDbAlternativo);
        }

        int toRet = cmd.ExecuteNonQuery();
        _idDbAlternativo = string.Empty;

        return toRet;
      }
      catch (Exception ex)
      {
        _idDbAlternativo = string.Empty;
        _parametriDbAlternativo = string.Empty;
        throw new Exception(ex.Message, ex);
      }
      finally
      {
        if (cnn != null)
        {
            cnn.Close();
            cnn.Dispose();
        }
      }
    }

    /// <summary>
    /// Esegue un comando SQL (INSERT, UPDATE, DELETE) sul database considerato e ritorna il numero di righe modificate.
    /// </summary>
    /// <param name="cmd">SqlCommand da eseguire</param>
    /// <returns>Numero di righe modificate</returns>
    public static int ExecuteNonQuery(SqlCommand cmd)
    {
        SqlConnection cnn = new SqlConnection(_strConn);
        cmd.Connection = cnn;
        cnn.Open();
        try
        {
            if(Utility.ClsDebug.bAttivaDebugSQL)
            {
                Utility.ClsDebug.ScriviLogQuery(BranotorSql.GetSqlQuery(cmd));
            }
            
            return cmd.ExecuteNonQuery();
        }
        catch (SqlException ex)
        {
            throw new Exception(ex.Message, ex);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message, ex);
        }
        finally
        {
            cmd.Dispose();
            cnn.Close();
            cnn.Dispose();
        }
    }
    #endregion

    /// <summary>
    /// Esegue un comando SQL in una transazione e ritorna il valore della prima colonna della prima riga del risultato.
    /// </summary>
    /// <param name="cmd">SqlCommand da eseguire</param>
    /// <returns>Valore scalare restituito dal comando</returns>
    public static object ExecuteScalar(SqlCommand cmd)
    {
        SqlConnection cnn = new SqlConnection(_strConn);
        cnn.Open();
        // Even a single scalar command runs inside its own transaction, which is committed
        // immediately after the value is read.
        SqlTransaction tran = cnn.BeginTransaction();
        cmd.Connection = cnn;
        cmd.Transaction = tran;
        try
        {
            if(Utility.ClsDebug.bAttivaDebugSQL)
            {
                Utility.ClsDebug.ScriviLogQuery(BranotorSql.GetSqlQuery(cmd));
            }
            
            object ret = cmd.ExecuteScalar();
            tran.Commit();

            return ret;
        }
        catch (SqlException ex)
        {
            tran.Rollback();
            _idDbAlternativo = string.Empty;
            throw new Exception(ex.Message, ex);
        }
        catch (Exception ex)
        {
            tran.Rollback();
            _idDbAlternativo = string.Empty;
            throw new Exception(ex.Message, ex);
        }
        finally
        {
            // Clearing here also affects the overload that takes an id, so the alternate selection
            // lasts for one call only.
            _idDbAlternativo = string.Empty;
            cmd.Dispose();
            cnn.Close();
            cnn.Dispose();
            tran.Dispose();
        }
    }

    /// <summary>
    /// Esegue un comando SQL in una transazione e ritorna il valore della prima colonna della prima riga del risultato.
    /// </summary>
    /// <param name="cmd">SqlCommand da eseguire</param>
    /// <param name="idDbAlternativo">database da utilizzare per query</param>
    /// <returns>Valore scalare restituito dal comando</returns>
    public static object ExecuteScalar(SqlCommand cmd, string idDbAlternativo)
    {
        // _strConn is read inside ExecuteScalar(cmd), so the id must be set before that call.
        _idDbAlternativo = idDbAlternativo;
        object toRet;
        try
        {
            toRet = ExecuteScalar(cmd);
        }
        finally
        {
            _idDbAlternativo = string.Empty;
        }

        return toRet;
    }

    /// <summary>
    /// Esegue una query in una transazione e ritorna il valore della prima colonna della prima riga del risultato.
    /// </summary>
    /// <param name="sql"></param>
    /// <returns></returns>
    public static object ExecuteScalar(string sql)
    {
        SqlConnection cnn = new SqlConnection(_strConn);
        SqlCommand cmd = new SqlCommand(sql, cnn);        
        cnn.Open();
        SqlTransaction tran = cnn.BeginTransaction();
        cmd.Transaction = tran;
        
        try
        {
            if(Utility.ClsDebug.bAttivaDebugSQL)
            {
                Utility.ClsDebug.ScriviLogQuery(sql);
            }
            
            object ret = cmd.ExecuteScalar();
            tran.Commit();

            return ret;
        }
         catch (SqlException ex)
        {
            tran.Rollback();
            throw new Exception(ex.Message, ex);
        }
        catch (Exception ex)
        {
            tran.Rollback();
            throw new Exception(ex.Message, ex);
        }
        finally
        {
            cmd.Dispose();
            cnn.Close();
            cnn.Dispose();
            tran.Dispose();
        }
    }

    /// <summary>
    /// Ritorna una string contenente la query eseguita con i parametri quotati con Quote.
    /// </summary>
    /// <param name="command">SqlCommand da eseguire</param>
    /// <returns>Stringa contenente la query sql da eseguire</returns>
    private static string GetSqlQuery(SqlCommand command)
    {
        string text = command.CommandText;

        // do not replace parameters if command is stored procedure call
        if (command.CommandType == CommandType.Text)
        {
            foreach (SqlParameter par in command.Parameters)
            {
                string value;    
                switch (par.DbType)
                {
                    case DbType.Boolean:
                        value = (par.Value == null || par.Value == DBNull.Value) ? "NULL" : (Convert.ToBoolean(par.Value) ? "1" : "0");
                        break;
                    case DbType.String:
                        value = "'" + par.Value + "'";
                        break;
                    case DbType.AnsiString:
                        value = "'" + par.Value + "'";
                        break;
                    case DbType.Int32:
                        value = Convert.ToString(par.Value);
                        break;
                    case DbType.Int16:
                        value = Convert.ToString(par.Value);
                        break;
                    default:
                        value = Convert.ToString(par.Value);
                        break;
                }

                // Plain text replacement: a name like "@Id" also matches inside "@IdArticolo". For
                // example, with @Id=5, "@IdArticolo" becomes "5Articolo".
                text = text.Replace(par.ParameterName, value);
            }
        }
        return text;
    }

    #region ESEGUE BLOCCHI DI QUERY

    /// <summary>
    /// Esegue i comandi di una collection sulla stessa transazione.
    /// </summary>
    /// <param name="coll">Collection dei comandi da eseguire. In caso di errore viene eseguito il rollback.</param>
    public static void ExecuteTransaction(BranotorSqlCommandCollection coll)
    {
      ExecuteTransaction(coll, false);
    }

    /// <summary>
    /// Esegue i comandi di una collection sulla stessa transazione.
    /// </summary>
    /// <param name="coll">Collection dei comandi da eseguire. In caso di errore viene eseguito il rollback.</param>
    /// <param name="bSimulazione">Se = true non esegue la commit, ma fa rollback</param>
    /// <param name="idDbAlternativo">database da utilizzare per query</param>
    public static void ExecuteTransaction(BranotorSqlCommandCollection coll, bool bSimulazione, string idDbAlternativo)
    {
      try
      {
        _idDbAlternativo = idDbAlternativo;      
        ExecuteTransaction(coll, bSimulazione);
        _idDbAlternativo = string.Empty;      
      }      
      catch (Exception ex)
      {
        _idDbAlternativo = string.Empty;
        throw new Exception(ex.Message, ex);
      }
    }
    
    /// <summary>
    /// All commands share one connection and one transaction, and they run in key order 0..Count-1.
    /// Any failure rolls back every command in the collection.
    /// </summary>
    public static void ExecuteTransaction(BranotorSqlCommandCollection coll, bool bSimulazione)
    {
        SqlConnection cnn = new SqlConnection(_strConn);
        cnn.Open();
        SqlTransaction tran = cnn.BeginTransaction();
        string sql = "";

        try
        {

            for (int intC = 0; intC < coll.Count; intC++)
            {
                coll[intC].Connection = cnn;
                // Every command in the batch runs with no execution timeout.
                coll[intC].CommandTimeout = 0;
                coll[intC].Transaction = tran;

                System.Diagnostics.Debug.Print(BranotorSql.GetSqlQuery(coll[intC]));
                // This keeps the text of the current command so that a SqlException can report
                // which statement failed.
                sql = BranotorSql.GetSqlQuery(coll[intC]);

                if(Utility.ClsDebug.bAttivaDebugSQL)
                {
                    Utility.ClsDebug.ScriviLogQuery(sql);
                }
                
                coll[intC].ExecuteNonQuery();

            }
            // In simulation mode the whole batch runs and then is rolled back, so errors are
            // detected without leaving any changes.
            if (bSimulazione)
                tran.Rollback();
            else
                tran.Commit();
        }
        catch(SqlException ex)
        {
            // The transaction's Connection becomes null once the server has already ended the
            // transaction, and calling Rollback at that point would throw.
            if (tran.Connection != null)
                tran.Rollback();
            // The statement text is included in the message with double spaces removed, to help
            // tell which command failed.
            throw new Exception(ex.Message + Environment.NewLine + "Sql: " + sql.Replace("  ",""), ex);
        }
        catch(Exception ex)
        {
            tran.Rollback();
            throw new Exception(ex.Message, ex);
        }
        finally
        {
            cnn.Close();
            cnn.Dispose();
            tran.Dispose();
        }
    }

    public static void ExecuteTransaction(SqlCommand cmd)
    {
        SqlConnection cnn = new SqlConnection(_strConn);
        cnn.Open();
        SqlTransaction tran = cnn.BeginTransaction();

        try
        {
            if(Utility.ClsDebug.bAttivaDebugSQL)
            {
                Utility.ClsDebug.ScriviLogQuery(GetSqlQuery(cmd));
            }
            
            cmd.Connection = cnn;
            cmd.Transaction = tran;

            cmd.ExecuteNonQuery();
            
            tran.Commit();
        }
        catch (SqlException ex)
        {
            tran.Rollback();
            throw new Exception(ex.Message, ex);
        }
        catch (Exception ex)
        {
            tran.Rollback();
            throw new Exception(ex.Message, ex);
        }
        finally
        {
            cnn.Close();
            cnn.Dispose();
            tran.Dispose();
        }
    }

    public static void ExecuteTransactionNoTimeout(SqlCommand cmd)
    {
        SqlConnection cnn = new SqlConnection(_strConn);
        cnn.Open();
        SqlTransaction tran = cnn.BeginTransaction();

        try
        {
           // Timeout 0 removes the command time limit for long-running statements.
           cmd.CommandTimeout = 0;
           cmd.Connection = cnn;
           cmd.Transaction = tran;

            if(Utility.ClsDebug.bAttivaDebugSQL)
            {
                Utility.ClsDebug.ScriviLogQuery(GetSqlQuery(cmd));
            }
            cmd.ExecuteNonQuery();
            tran.Commit();
        }
        catch (SqlException ex)
        {
            tran.Rollback();
            throw new Exception(ex.Message, ex);
        }
        catch (Exception ex)
        {
            tran.Rollback();
            throw new Exception(ex.Message, ex);
        }
        finally
        {
            cnn.Close();
            cnn.Dispose();
            tran.Dispose();
        }
    }
    #endregion
        
    #region STORED PROCEDURE

    /// <summary>
    /// Esegue una stored procedure di cui viene passato il nome ed i parametri da passare sotto forma di Collection di Parametri.
    /// </summary>
    /// <param name="name">Nome della stored procedure da eseguire</param>
    /// <param name="coll">Collection dei parametri collegati ai parametri della stored</param>
    /// <returns>Numero di righe modificate</returns>
    public static int ExecuteStoredProcedure(string name, BranotorSqlParameterCollection coll)
    {
        SqlConnection cnn = new SqlConnection(_strConn);
        SqlCommand cmd = GetStoredProcedureSqlCommand(name, coll);
        cmd.Connection = cnn;
        cnn.Open();
        try
        {
            if(Utility.ClsDebug.bAttivaDebugSQL)
            {
                Utility.ClsDebug.ScriviLogQuery(BranotorSql.GetSqlQuery(cmd));
            }
            
            return cmd.ExecuteNonQuery();
        }
        catch (SqlException ex)
        {
            throw new Exception(ex.Message, ex);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message, ex);
        }
        finally
        {
            cmd.Dispose();
            cnn.Close();
            cnn.Dispose();
        }
    }

    /// <summary>
    /// Esegue una stored procedure di cui viene passato il command.
    /// </summary>
    /// <param name="cmd">Sql Command contenete il nome della sp ed il set di parametri da passare alla stessa</param>
    /// <returns>Numero di righe modificate</returns>
    public static object ExecuteStoredProcedure(SqlCommand cmd)
    {
        SqlConnection cnn = new SqlConnection(_strConn);
        cmd.Connection = cnn;
        cnn.Open();
        try
        {
            if(Utility.ClsDebug.bAttivaDebugSQL)
            {
                Utility.ClsDebug.ScriviLogQuery(BranotorSql.GetSqlQuery(cmd));
            }
            
            return cmd.ExecuteNonQuery();
        }
        catch (SqlException ex)
        {
            throw new Exception(ex.Message, ex);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message, ex);
        }
        finally
        {
            cmd.Dispose();
            cnn.Close();
            cnn.Dispose();
        }
    }

    /// <summary>
    /// Esegue una stored procedure di cui viene passato il command e si collega ad una base dati alternativa.
    /// </summary>
    /// <param name="cmd">Sql Command contenete il nome della sp ed il set di parametri da passare alla stessa</param>
    /// <param name="idDbAlternativo">DB alternativo al quale collegarsi.</param>
    /// <returns>Il risultato è un DataTable contenente i dati restituiti dalla SP</returns>
    public static DataTable ExecuteStoredProcedure(SqlCommand cmd,string idDbAlternativo)
    {
        DataTable dt = new DataTable();
        // _strConn is read when the connection is created on the next line, so the id must be set
        // before that.
        _idDbAlternativo = idDbAlternativo;
        SqlConnection cnn;
        try
        {
            cnn = new SqlConnection(_strConn);
        }
        finally
        {
            _idDbAlternativo = string.Empty;
        }
        cmd.Connection = cnn;
        cnn.Open();
        try
        {
            if(Utility.ClsDebug.bAttivaDebugSQL)
            {
                Utility.ClsDebug.ScriviLogQuery(BranotorSql.GetSqlQuery(cmd));
            }
            
            SqlDataAdapter sdr = new SqlDataAdapter(cmd);
            sdr.Fill(dt);
            _idDbAlternativo = string.Empty;
            return dt;
        }
        catch (SqlException ex)
        {
            _idDbAlternativo = string.Empty;
            throw new Exception(ex.Message, ex);
        }
        catch (Exception ex)
        {
            _idDbAlternativo = string.Empty;
            throw new Exception(ex.Message, ex);
        }
        finally
        {
            cmd.Dispose();
            cnn.Close();
            cnn.Dispose();
            _idDbAlternativo = string.Empty;
        }
    }

    /// <summary>
    /// Ritorna un sql command basato sulla stored procedure di cui viene passato il nome  ed i parametri da passare sotto forma di Collection di Parametri.
    /// </summary>
    /// <param name="name">Nome della stored procedure da eseguire</param>
    /// <param name="coll">Collection dei parametri collegati ai parametri della stored</param>
    public static SqlCommand GetStoredProcedureSqlCommand(string name, BranotorSqlParameterCollection coll)
    {
        // The caller's parameter objects are added directly. An SqlParameter can belong to only
        // one command, so the same collection can't be reused for a second command.
        SqlCommand cmd = new SqlCommand(name);
        cmd.CommandType = CommandType.StoredProcedure;
        for (int intC = 0; intC < coll.Count; intC++)
        {
            cmd.Parameters.Add(coll[intC]);
        }
        return cmd;
    }
        
    /// <summary>
    /// Crea un sqlcommand di tipo testo (ad esempio "select funzione(parametri)") con i parametri della collection.
    /// </summary>
    /// <param name="testo"></param>
    /// <param name="coll"></param>
    public static SqlCommand GetFunctionScalarSqlCommand(string testo, BranotorSqlParameterCollection coll)
    {
        SqlCommand cmd = new SqlCommand(testo);
        cmd.CommandType = CommandType.Text;
        for (int intC = 0; intC < coll.Count; intC++)
        {
            cmd.Parameters.Add(coll[intC]);
        }
        return cmd;
    }

    #endregion

    /// <summary>
    /// This is public and process-wide. It removes the connection timeout in built connection
    /// strings and the timeout in ExecuteNonQuery(string).
    /// </summary>
    public static bool _bNoTimeOut = false;
    /// <summary>
    /// These are static fields shared by all callers. Each alternate-db method sets them for one
    /// call and clears them afterwards.
    /// </summary>
    private static string _idDbAlternativo = string.Empty;
    private static string _parametriDbAlternativo = string.Empty;
    private static string _strConnDefault = string.Empty;
    private static string _strTipoDb = string.Empty;
    private static string _NomeDb = string.Empty;
    private static string _NomeServer = string.Empty;
    private static string _UtenteDb = string.Empty;
    private static string _passwordDb = string.Empty;
}
