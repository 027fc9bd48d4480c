/*
 * Keeps database connection settings (server, database, user, password, type) in an encrypted file
 * found under the path returned by clsFile.GetPathApplicazione, and runs database maintenance
 * through BranotorSql. SetParametriConnectionString replaces that file with five encrypted
 * KEY:value lines, and EseguiLetturaParametriConnessione reads them back by key; both locate the
 * file through the lazily cached PATH_APPLICAZIONE. CreaNuovoDatabase points the settings at
 * master, issues CREATE DATABASE, then points them at the new name. The script runners either
 * split a text script on GO and comment lines into one command collection, or hand XML update
 * lists to QueryCustom. The varchar-to-nvarchar conversion switches the recovery model to SIMPLE,
 * runs one large dynamic batch, then has TruncateFileLog shrink the log and restore the model. The
 * four database-changing methods report failure as false plus a message in an out string instead
 * of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Utility;
using System.Data;
using System.Data.SqlClient;


namespace DB
{
    /// <summary>
    /// Holds only static members, so the cached path and the g-prefixed fields are shared by the
    /// whole process.
    /// </summary>
    public class ClsSecurityDB
    {
        /// <summary>
        /// Joined directly to PATH_APPLICAZIONE with no separator added, so that path has to end
        /// with a directory separator for the two to form a valid file path.
        /// </summary>
        private const string nOME_FILE_CONN = "Accessodb.ini";
        /// <summary>
        /// Cache for the application path; it is internal, so other code in this assembly can
        /// preset it, and an empty or null value triggers a lookup on the next read.
        /// </summary>
        internal static string pATH_APPLICAZIONE = string.Empty;

        public static string PATH_APPLICAZIONE
        {
            get
            {
                // Both null and empty force a new call to GetPathApplicazione, so clearing the
                // field makes the next read look the path up again.
                if (pATH_APPLICAZIONE == string.Empty || pATH_APPLICAZIONE == null)
                    pATH_APPLICAZIONE = GetPathApplicazione();

                return pATH_APPLICAZIONE;
            }
        }

        public static string NOME_FILE_CONN
        {
            get { return nOME_FILE_CONN; }

        }

        public static string gNomeServer;

        public static string gNomeDb;

        public static string gUserid;

        public static string gPasswordDb;

        public static string gTipoDB;


        /// <summary>
        /// Overwrites the settings file with exactly five lines, each a KEY:value string passed
        /// through ClsCrypt.Crypta, in the order SERVER, DATABASE, UTENTE, PASSWORD, TIPODB. The
        /// TIPODB value comes from the first parameter, tipoDB. Nothing is caught here, so I/O or
        /// encryption exceptions reach the caller; when the writes complete the result is true.
        /// </summary>
        public static bool SetParametriConnectionString(string tipoDB, string NomeServer, string NomeDb, string UtenteDb, string passwordDb, string TipoDb)
        {

            // The path is read through the property, so the first save can trigger the path
            // lookup.
            string strFile = PATH_APPLICAZIONE + NOME_FILE_CONN;
            string strRiga = string.Empty;
            string strRigaCript = string.Empty;

            // An existing file is emptied first so that the append stream below writes onto a
            // blank file and the file ends up holding only these five lines instead of growing on
            // every save.
            if (File.Exists(strFile))
            {
                File.WriteAllText(strFile, string.Empty);
            }
            //open the file stream
            using (StreamWriter sW = File.AppendText(strFile))
            {
                // Keys are written in upper case and are split on the first colon when read, so a
                // value such as a:b comes back intact.
                strRiga = "SERVER:" + NomeServer;
                // Each line is encrypted on its own with the third argument false, and the reader
                // decrypts each line on its own with true, so the file must keep one encrypted
                // entry per line.
                ClsCrypt.Crypta(strRiga, out strRigaCript, false);
                sW.WriteLine(strRigaCript);

                strRiga = "DATABASE:" + NomeDb;
                ClsCrypt.Crypta(strRiga, out strRigaCript, false);
                sW.WriteLine(strRigaCript);

                strRiga = "UTENTE:" + UtenteDb;
                ClsCrypt.Crypta(strRiga, out strRigaCript, false);
                sW.WriteLine(strRigaCript);

                strRiga = "PASSWORD:" + passwordDb;
                ClsCrypt.Crypta(strRiga, out strRigaCript, false);
                sW.WriteLine(strRigaCript);

                strRiga = "TIPODB:" + tipoDB;
                ClsCrypt.Crypta(strRiga, out strRigaCript, false);
                sW.WriteLine(strRigaCript);
            }

            return true;
        }


        /// <summary>
        /// Crea un nuovo database con le ultime impostazioni inserite
        /// </summary>
        /// <param name="NomeServer"></param>
        /// <param name="NomeDb"></param>
        /// <param name="UtenteDb"></param>
        /// <param name="passwordDb"></param>
        public static bool CreaNuovoDatabase(string NomeServer, string NomeDb, string UtenteDb, string passwordDb, string TipoDb, out string strErrore)
        {

            // Set up front so every return path leaves the out parameter assigned, empty on
            // success.
            strErrore = string.Empty;
            try
            {
                // Only these two type codes are accepted; any other value, including null, goes to
                // the else branch and returns false with a message.
                if (TipoDb == "SQLSERVER" || TipoDb == "SQLSERVER_INTSEC")
                {
                    // The name is bracketed by QuotaNomeDb, so a name like a]b appears as [a]]b]
                    // in the statement.
                    string strSql = "CREATE DATABASE " + QuotaNomeDb(NomeDb);
                    // Reset is called here, before the settings are rewritten to name master, and
                    // again at the end after they are rewritten to name the new database.
                    BranotorSql.ResetStringaConnessione();

                    // Points the saved settings at master before the CREATE DATABASE is sent.
                    SetParametriConnectionString(TipoDb, NomeServer, "master", UtenteDb, passwordDb, TipoDb);
                    BranotorSql.ExecuteNonQuery(strSql);
                    // Waits three seconds after the CREATE before the settings are switched to the
                    // new database name.
                    System.Threading.Thread.Sleep(3000);

                    // Rewrites the settings to name the new database; if the CREATE above throws,
                    // this line is skipped and the file is left naming master.
                    SetParametriConnectionString(TipoDb, NomeServer, NomeDb, UtenteDb, passwordDb, TipoDb);

                    BranotorSql.ResetStringaConnessione();
                    return true;
                }
                else
                {
                    // The message includes the rejected type code, and no settings file is written
                    // in this case.
                    strErrore = "Tipo database " + TipoDb + " non valido.";
                    return false;
                }
            }
            catch (Exception exc)
            {
                // Any exception, including one from writing the settings file, is reduced to its
                // message and a false result.
                strErrore = exc.Message;
                return false;
            }
        }

        /// <summary>
        /// Esegue script aggionramento Sql Server XML
        /// </summary>
        /// <param name="queriesAggiornamento">All'interno di questa variabile è contenuta la lista dei file xml di aggiornamento per ogni release </param>
        /// <param name="bSimulazione">Se true, viene generato solo il log di aggiornamento senza effettuare le operazioni di aggiornamento</param>
        /// <param name="strErrore">Ritorna la stringa dell'errore eventualmente verificatasi durante l'aggiornamento</param>
        /// <returns></returns>
        public static bool EseguiScriptSuDatabaseXML(List<queryXml> queriesAggiornamento, BranotorSqlCommandCollection lstCmd, bool bSimulazione, out string strErrore)
        {
            try
            {
                strErrore = string.Empty;
                // Passes null as the last argument and returns whatever ExcuteByXML returns, so a
                // false result from it arrives with an empty strErrore; only an exception fills in
                // the message.
                return QueryCustom.ExcuteByXML(queriesAggiornamento,lstCmd,bSimulazione,null);
            }
            catch (Exception exc)
            {
                strErrore = exc.Message;
                return false;
            }
        }

        /// <summary>
        /// controlla tutti i campi varchar del database e li converte in nvarchar
        /// </summary>
        /// <param name="strErrore"></param>
        /// <returns></returns>
        public static bool EseguiConversioneCharToNvarCharSuDatabase(string NomeDb, out string strErrore)
        {
            // Records the recovery model, switches to SIMPLE if needed, runs the conversion batch,
            // then lets TruncateFileLog shrink the log and restore the model on both success and
            // failure.
            strErrore = string.Empty;
            // Stays empty unless the model was changed to SIMPLE here; TruncateFileLog restores
            // the model only when this holds a value.
            string sTipoRecoveryOriginale = "";
            string strSQL;
            DataTable dt;
            try
            {
                strSQL = string.Empty;
                // The name is embedded as a string literal with its quotes doubled by QuotaValore,
                // e.g. it's becomes it''s inside the quotes.
                strSQL = "SELECT  recovery_model_desc as tipo  FROM sys.databases      WHERE name = '" + QuotaValore(NomeDb) + "'";
                dt = BranotorSql.ExecuteReader(strSQL);
                
                // A null table, or any result other than exactly one row, skips the switch and
                // leaves sTipoRecoveryOriginale empty, so nothing is restored later.
                if (dt != null && dt.Rows.Count==1)
                {
                    // Compared after trimming and upper-casing; for a model such as FULL the
                    // original text is kept and SIMPLE is set, while a database already in SIMPLE
                    // is left alone.
                    if (dt.Rows[0]["tipo"].ToString().Trim().ToUpper() != "SIMPLE")
                   {
                        sTipoRecoveryOriginale = dt.Rows[0]["tipo"].ToString();
                        strSQL = "ALTER DATABASE " + QuotaNomeDb(NomeDb) + " SET RECOVERY SIMPLE";
                        try
                        {
                            BranotorSql.ExecuteNonQuery(strSQL);
                        }
                        catch (Exception es)
                        {
                            // A failed switch is only a warning: the conversion still runs, and
                            // the saved model is cleared so that TruncateFileLog does not try to
                            // set it back.
                            strErrore = strErrore + "Attenzione non è stato possibile impostare il recovery type a simply. Err: " + es.ToString();
                            sTipoRecoveryOriginale = "";
                       }
                    }
                }

                // The flag is raised around the long batch and lowered again both after success
                // and in the catch. The batch is one sp_executesql call whose text is an N'...'
                // literal, so every quote inside it is doubled, and quotes inside the dynamic
                // strings it builds are doubled again. It walks a cursor over every varchar column
                // of every base table, ordered by table name, reading each column's length ('MAX'
                // when the catalog reports -1) and a ' NULL' or ' NOT NULL' suffix.
                BranotorSql._bNoTimeOut = true;
            
                //STRINGA SQL
                strSQL = "EXEC sp_executesql N'  " + System.Environment.NewLine + " " + System.Environment.NewLine +
                "   SET NOCOUNT ON " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  DECLARE @TABLE_NAME AS VARCHAR(100)  " + System.Environment.NewLine +
                "   	,@COLUMN_NAME AS VARCHAR(100) " + System.Environment.NewLine +
                "  	,@CHARACTER_MAXIMUM_LENGTH AS VARCHAR(100) " + System.Environment.NewLine +
                "  	,@IS_NULLABLE AS VARCHAR(100) " + System.Environment.NewLine +
                "  	,@TMP_TABLE_NAME AS VARCHAR(100) " + System.Environment.NewLine +
                "  	,@COUNTER_ROW AS INT " + System.Environment.NewLine +
                "  DECLARE @SQL_ALTER_COLUMN AS NVARCHAR(4000) " + System.Environment.NewLine +
                "  	,@SQL_FIND_CONSTR AS NVARCHAR(4000) " + System.Environment.NewLine +
                "  	,@SQL_DROP_CONSTR AS NVARCHAR(4000) " + System.Environment.NewLine +
                "  	,@SQL_ADD_CONSTR AS NVARCHAR(4000) " + System.Environment.NewLine +
                "  DECLARE @PKCOLUMNS VARCHAR(1000) " + System.Environment.NewLine +
                "  	,@PKNAME VARCHAR(1000) " + System.Environment.NewLine +
                "  	,@COUNTER INT " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  SET @TMP_TABLE_NAME = '''' " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  DECLARE @CURSOR CURSOR SET @CURSOR = CURSOR " + System.Environment.NewLine +
                "  FOR " + System.Environment.NewLine +
                "  SELECT INFORMATION_SCHEMA.COLUMNS.TABLE_NAME " + System.Environment.NewLine +
                "  	,COLUMN_NAME " + System.Environment.NewLine +
                "  	,CASE  " + System.Environment.NewLine +
                "  		WHEN CAST(CHARACTER_MAXIMUM_LENGTH AS INT) = - 1 " + System.Environment.NewLine +
                "  			THEN ''MAX'' " + System.Environment.NewLine +
                "  		ELSE CAST(CHARACTER_MAXIMUM_LENGTH AS VARCHAR(5)) " + System.Environment.NewLine +
                "  		END " + System.Environment.NewLine +
                "  	,CASE  " + System.Environment.NewLine +
                "  		WHEN IS_NULLABLE = ''NO'' " + System.Environment.NewLine +
                "  			THEN '' NOT NULL'' " + System.Environment.NewLine +
                "  		ELSE '' NULL'' " + System.Environment.NewLine +
                "  		END AS IS_NULLABLE " + System.Environment.NewLine +
                "  FROM INFORMATION_SCHEMA.COLUMNS " + System.Environment.NewLine +
                "  INNER JOIN INFORMATION_SCHEMA.TABLES ON INFORMATION_SCHEMA.COLUMNS.TABLE_CATALOG = INFORMATION_SCHEMA.TABLES.TABLE_CATALOG " + System.Environment.NewLine +
                "  	AND INFORMATION_SCHEMA.COLUMNS.TABLE_SCHEMA = INFORMATION_SCHEMA.TABLES.TABLE_SCHEMA " + System.Environment.NewLine +
                "  	AND INFORMATION_SCHEMA.COLUMNS.TABLE_NAME = INFORMATION_SCHEMA.TABLES.TABLE_NAME " + System.Environment.NewLine +
                "  WHERE DATA_TYPE IN (''varchar'') " + System.Environment.NewLine +
                "  	AND INFORMATION_SCHEMA.TABLES.TABLE_TYPE = ''BASE TABLE'' " + System.Environment.NewLine +
                "  ORDER BY INFORMATION_SCHEMA.COLUMNS.TABLE_NAME " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  SET @COUNTER_ROW = 0 " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  OPEN @CURSOR " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  FETCH NEXT " + System.Environment.NewLine +
                "  FROM @CURSOR " + System.Environment.NewLine +
                "  INTO @TABLE_NAME " + System.Environment.NewLine +
                "  	,@COLUMN_NAME " + System.Environment.NewLine +
                "  	,@CHARACTER_MAXIMUM_LENGTH " + System.Environment.NewLine +
                "  	,@IS_NULLABLE " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  	WHILE (@@FETCH_STATUS = 0) " + System.Environment.NewLine +
                "  	BEGIN " + System.Environment.NewLine +
                "  		IF (@TMP_TABLE_NAME <> @TABLE_NAME) " + System.Environment.NewLine +
                "  		BEGIN " + System.Environment.NewLine +
                "  DECLARE @SQL_DROP_PK NVARCHAR(1000) " + System.Environment.NewLine +
                "  	,@SQL_ADD_PK NVARCHAR(1000) " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  IF ( " + System.Environment.NewLine +
                "  		@TMP_TABLE_NAME <> '''' " + System.Environment.NewLine +
                "  		AND @PKNAME <> '''' " + System.Environment.NewLine +
                "  		) " + System.Environment.NewLine +
                "  BEGIN " + System.Environment.NewLine +
                "  	SET @SQL_ADD_PK = ''ALTER TABLE ['' + @TMP_TABLE_NAME + '']  '' + '' ADD CONSTRAINT ['' + @PKNAME + ''] '' + + '' PRIMARY KEY CLUSTERED ('' + @PKCOLUMNS + '') '' + '' WITH( PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]'' " + System.Environment.NewLine +
                "  	SET @PKCOLUMNS = '''' " + System.Environment.NewLine +
                "  	SET @PKNAME = '''' " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  	PRINT ''RESTORE PK#1'' " + System.Environment.NewLine +
                "  	PRINT @SQL_ADD_PK " + System.Environment.NewLine +
                "  	PRINT '''' " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  	EXEC sp_executesql @SQL_ADD_PK " + System.Environment.NewLine +
                "  END " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  DECLARE @PKCOLUMN_NAME SYSNAME " + System.Environment.NewLine +
                "  	,@PK_NAME SYSNAME " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  -- Ricerca delle PK nella tabella per eliminarle temporaneamente " + System.Environment.NewLine +
                "  DECLARE CURSOR_PKCOL CURSOR " + System.Environment.NewLine +
                "  FOR " + System.Environment.NewLine +
                "  SELECT c.NAME AS pkName " + System.Environment.NewLine +
                "  	,i.NAME AS columnName " + System.Environment.NewLine +
                "  FROM sys.objects o " + System.Environment.NewLine +
                "  INNER JOIN sys.indexes i ON o.object_id = i.object_id " + System.Environment.NewLine +
                "  INNER JOIN sys.index_columns ic ON i.object_id = ic.object_id " + System.Environment.NewLine +
                "  	AND i.index_id = ic.index_id " + System.Environment.NewLine +
                "  INNER JOIN sys.columns c ON ic.object_id = c.object_id " + System.Environment.NewLine +
                "  	AND ic.column_id = c.column_id " + System.Environment.NewLine +
                "  WHERE OBJECT_NAME(ic.OBJECT_ID) = '''' + @TABLE_NAME + '''' " + System.Environment.NewLine +
                "  	AND EXISTS ( " + System.Environment.NewLine +
                "  		SELECT TOP 1 c.NAME AS pkName " + System.Environment.NewLine +
                "  		FROM sys.objects o " + System.Environment.NewLine +
                "  		INNER JOIN sys.indexes i ON o.object_id = i.object_id " + System.Environment.NewLine +
                "  		INNER JOIN sys.index_columns ic ON i.object_id = ic.object_id " + System.Environment.NewLine +
                "  			AND i.index_id = ic.index_id " + System.Environment.NewLine +
                "  		INNER JOIN sys.columns c ON ic.object_id = c.object_id " + System.Environment.NewLine +
                "  			AND ic.column_id = c.column_id " + System.Environment.NewLine +
                "  		WHERE OBJECT_NAME(ic.OBJECT_ID) = '''' + @TABLE_NAME + '''' " + System.Environment.NewLine +
                "  			AND c.system_type_id = 167 " + System.Environment.NewLine +
                "  		) " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  OPEN CURSOR_PKCOL " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  FETCH NEXT " + System.Environment.NewLine +
                "  FROM CURSOR_PKCOL " + System.Environment.NewLine +
                "  INTO @PKCOLUMN_NAME " + System.Environment.NewLine +
                "  	,@PK_NAME " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  SET @COUNTER = 1 " + System.Environment.NewLine +
                "  SET @PKCOLUMNS = '''' " + System.Environment.NewLine +
                "  SET @PKNAME = '''' " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  WHILE @@FETCH_STATUS = 0 " + System.Environment.NewLine +
                "  BEGIN " + System.Environment.NewLine +
                "  	IF @COUNTER > 1 " + System.Environment.NewLine +
                "  	BEGIN " + System.Environment.NewLine +
                "  		SET @PKCOLUMNS = @PKCOLUMNS + '','' " + System.Environment.NewLine +
                "  	END " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  	SET @PKNAME = @PK_NAME " + System.Environment.NewLine +
                "  	SET @PKCOLUMNS = @PKCOLUMNS + ''['' + @PKCOLUMN_NAME + '']'' " + System.Environment.NewLine +
                "  	SET @COUNTER = @COUNTER + 1 " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  	FETCH NEXT " + System.Environment.NewLine +
                "  	FROM CURSOR_PKCOL " + System.Environment.NewLine +
                "  	INTO @PKCOLUMN_NAME " + System.Environment.NewLine +
                "  		,@PK_NAME " + System.Environment.NewLine +
                "  END " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  CLOSE CURSOR_PKCOL " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  DEALLOCATE CURSOR_PKCOL " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  IF (@PKNAME <> '''') " + System.Environment.NewLine +
                "  BEGIN " + System.Environment.NewLine +
                "  	SET @SQL_DROP_PK = ''ALTER TABLE '' + QUOTENAME(@TABLE_NAME) + '' DROP CONSTRAINT ['' + @PKNAME + '']'' " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  	PRINT ''DROP PRIMARY KEY'' " + System.Environment.NewLine +
                "  	PRINT @SQL_DROP_PK " + System.Environment.NewLine +
                "  	PRINT '''' " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  	EXEC sp_executesql @SQL_DROP_PK " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  	SET @TMP_TABLE_NAME = @TABLE_NAME " + System.Environment.NewLine +
                "  END " + System.Environment.NewLine +
                "  		END " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  		DECLARE @VAL_OUT AS VARCHAR(100) " + System.Environment.NewLine +
                "  			,@VAL2_OUT AS VARCHAR(100) " + System.Environment.NewLine +
                "  			,@VAL3_OUT AS VARCHAR(100) " + System.Environment.NewLine +
                "  			,@VAL4_OUT AS VARCHAR(100) " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  		SET @VAL_OUT = '''' " + System.Environment.NewLine +
                "  		SET @VAL2_OUT = '''' " + System.Environment.NewLine +
                "  		SET @VAL3_OUT = '''' " + System.Environment.NewLine +
                "  		SET @VAL4_OUT = '''' " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  		-- query FIND CONSTRAIN DF " + System.Environment.NewLine +
                "  		SELECT @SQL_FIND_CONSTR = ''SELECT @val1 = t.name,@val2 = o.name,@val3 = s.text,@val4 = c.name FROM sysobjects o '' + ''INNER JOIN syscolumns c ON o.id = c.cdefault '' + ''INNER JOIN sysobjects t ON c.id = t.id '' + ''INNER JOIN syscomments s ON o.id = s.id '' + ''WHERE o.xtype = ''''D'''''' + ''	AND c.NAME = '''''' + @COLUMN_NAME + ''''''	AND t.NAME = '''''' + @TABLE_NAME + '''''''' " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  		--PRINT @SQL_FIND_CONSTR " + System.Environment.NewLine +
                "  		EXEC sp_executesql @SQL_FIND_CONSTR " + System.Environment.NewLine +
                "  			,N'' @val1 varchar(100) output, @val2 varchar(100) output, @val3 varchar(100) output, @val4 varchar(100) output '' " + System.Environment.NewLine +
                "  			,@VAL_OUT OUTPUT " + System.Environment.NewLine +
                "  			,@VAL2_OUT OUTPUT " + System.Environment.NewLine +
                "  			,@VAL3_OUT OUTPUT " + System.Environment.NewLine +
                "  			,@VAL4_OUT OUTPUT " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  		IF (len(@VAL_OUT) > 0) " + System.Environment.NewLine +
                "  		BEGIN " + System.Environment.NewLine +
                "  			-- query DROP CONSTRAIN " + System.Environment.NewLine +
                "  			SELECT @SQL_DROP_CONSTR = ''ALTER TABLE '' + QUOTENAME(@VAL_OUT) + '' DROP CONSTRAINT '' + QUOTENAME(@VAL2_OUT); " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  			PRINT @SQL_DROP_CONSTR; " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  			EXEC sp_executesql @SQL_DROP_CONSTR; " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  			-- query ALTER COLUMN " + System.Environment.NewLine +
                "  			SELECT @SQL_ALTER_COLUMN = ''ALTER TABLE '' + QUOTENAME(@TABLE_NAME) + '' ALTER COLUMN '' + QUOTENAME(@COLUMN_NAME) + '' NVARCHAR('' + CAST(@CHARACTER_MAXIMUM_LENGTH AS VARCHAR(5)) + '')'' + @IS_NULLABLE; " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  			PRINT @SQL_ALTER_COLUMN; " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  			EXEC sp_executesql @SQL_ALTER_COLUMN; " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  			-- query ADD CONSTRAIN " + System.Environment.NewLine +
                "  			SELECT @SQL_ADD_CONSTR = ''ALTER TABLE '' + QUOTENAME(@VAL_OUT) + '' ADD CONSTRAINT '' + QUOTENAME(@VAL2_OUT) + '' DEFAULT ('' + @VAL3_OUT + '') FOR '' + QUOTENAME(@VAL4_OUT); " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  			PRINT @SQL_ADD_CONSTR; " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  			EXEC sp_executesql @SQL_ADD_CONSTR; " + System.Environment.NewLine +
                "  		END " + System.Environment.NewLine +
                "  		ELSE " + System.Environment.NewLine +
                "  		BEGIN " + System.Environment.NewLine +
                "  			-- query ALTER COLUMN " + System.Environment.NewLine +
                "  			SELECT @SQL_ALTER_COLUMN = ''ALTER TABLE '' + QUOTENAME(@TABLE_NAME) + '' ALTER COLUMN '' + QUOTENAME(@COLUMN_NAME) + '' NVARCHAR('' + CAST(@CHARACTER_MAXIMUM_LENGTH AS VARCHAR(5)) + '')'' + @IS_NULLABLE; " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  			PRINT @SQL_ALTER_COLUMN; " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  			EXEC sp_executesql @SQL_ALTER_COLUMN; " + System.Environment.NewLine +
                "  		END " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  		SET @COUNTER_ROW = @COUNTER_ROW + 1 " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  		FETCH NEXT " + System.Environment.NewLine +
                "  		FROM @CURSOR " + System.Environment.NewLine +
                "  		INTO @TABLE_NAME " + System.Environment.NewLine +
                "  			,@COLUMN_NAME " + System.Environment.NewLine +
                "  			,@CHARACTER_MAXIMUM_LENGTH " + System.Environment.NewLine +
                "  			,@IS_NULLABLE " + System.Environment.NewLine +
                "  	END " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  	IF ( " + System.Environment.NewLine +
                "  			@TMP_TABLE_NAME <> '''' " + System.Environment.NewLine +
                "  			AND @PKNAME <> '''' " + System.Environment.NewLine +
                "  			) " + System.Environment.NewLine +
                "  	BEGIN " + System.Environment.NewLine +
                "  		SET @SQL_ADD_PK = ''ALTER TABLE ['' + @TMP_TABLE_NAME + '']  '' + '' ADD CONSTRAINT ['' + @PKNAME + ''] PRIMARY KEY CLUSTERED ('' + @PKCOLUMNS + '') WITH( PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]'' " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  		PRINT @SQL_ADD_PK " + System.Environment.NewLine +
                "  		PRINT ''RESTORE PK#2'' " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                "  		EXEC sp_executesql @SQL_ADD_PK  " + System.Environment.NewLine +
                " 	END  " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                " CLOSE @CURSOR  " + System.Environment.NewLine +
                "   " + System.Environment.NewLine +
                " DEALLOCATE @CURSOR  " + System.Environment.NewLine +
                " ' "; 

                // When the cursor reaches a new table, the batch first re-adds the clustered key
                // it dropped on the previous table, then collects the current table's index
                // columns into a bracketed list such as [Id],[Code] and drops that constraint.
                // Each column is then altered to NVARCHAR with the same length and nullability,
                // e.g. varchar(50) NOT NULL becomes NVARCHAR(50) NOT NULL; a default constraint
                // found through syscomments is dropped before the change and re-created after it.
                // After the loop the last table's key is restored.
                BranotorSql.ExecuteNonQuery(strSQL);
                BranotorSql._bNoTimeOut = false;
                // Shrinks the log and restores the recovery model; its warnings are appended to
                // strErrore even though the method still returns true.
                TruncateFileLog(NomeDb, sTipoRecoveryOriginale, ref strErrore);
                return true;
            }
            catch (Exception exc)
            {
                BranotorSql._bNoTimeOut = false;
                // The same cleanup runs when the batch fails, so a model switched to SIMPLE is put
                // back on either path.
                TruncateFileLog(NomeDb, sTipoRecoveryOriginale, ref strErrore);
                // The resulting text places the exception message between two copies of whatever
                // warnings strErrore held before this line.
                strErrore = strErrore + "Errore in fase di conversione da varchar in nvarchar:  Error: " + exc.Message + System.Environment.NewLine + strErrore;
                return false;
            }
        }


        /// <summary>
        /// Shrinks every log file of the current database with TRUNCATEONLY, then sets the recovery
        /// model back to STipoRecoveryOriginale when that is not empty. Failures only append text
        /// to strErrore; a failed shrink also skips the restore, because the catch clears the
        /// parameter before the check.
        /// </summary>
        private static void TruncateFileLog(string NomeDb, string STipoRecoveryOriginale, ref string strErrore)
        {
            string strSQL = "";

            try
            {
                // sys.database_files lists the files of the database the connection is currently
                // using; NomeDb is used only in the ALTER below.
                strSQL = "select file_id  FROM sys.database_files where type_desc='LOG'";
                DataTable dtb = BranotorSql.ExecuteReader(strSQL);
                if (dtb != null)
                {
                    foreach (DataRow dr in dtb.Rows)
                    {
                        // Each file id is inserted as text, e.g. file id 2 gives DBCC SHRINKFILE
                        // (2, TRUNCATEONLY); a null table skips the loop.
                        strSQL = " DBCC SHRINKFILE (" + dr["file_id"].ToString() + ", TRUNCATEONLY)";
                        BranotorSql.ExecuteNonQuery(strSQL);
                    }
                }
            }
            catch (Exception ess)
            {
                strErrore = strErrore + "Attenzione non è stato possibile impostare ridurre le dimensione del file di log del database. . Err: " + ess.ToString();
                STipoRecoveryOriginale = "";
            }

            if (STipoRecoveryOriginale != string.Empty)
            {
                // Restores the text read earlier from sys.databases, e.g. FULL gives ALTER
                // DATABASE [name] SET RECOVERY FULL.
                strSQL = "ALTER DATABASE " + QuotaNomeDb(NomeDb) + " SET RECOVERY " + STipoRecoveryOriginale;
                try
                {
                    BranotorSql.ExecuteNonQuery(strSQL);
                }
                catch (Exception es)
                {
                    strErrore = strErrore + "Attenzione non è stato possibile impostare il recovery type a " + STipoRecoveryOriginale + ". Err: " + es.ToString();
                    STipoRecoveryOriginale = "";
                }
            }
        }

        /// <summary>
        /// Racchiude il nome del database tra parentesi quadre
        /// </summary>
        private static string QuotaNomeDb(string nomeDb)
        {
            // Doubling each ] keeps the name inside one bracketed identifier: a]b gives [a]]b],
            // and null gives [].
            return "[" + (nomeDb ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Raddoppia gli apici per l'uso in una stringa SQL
        /// </summary>
        private static string QuotaValore(string valore)
        {
            // Null becomes empty, and it's becomes it''s, which SQL reads back as the original
            // text inside single quotes.
            return (valore ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Esegue script aggionramento Sql Server
        /// </summary>
        /// <param name="NomeServer"></param>
        /// <param name="NomeDb"></param>
        /// <param name="UtenteDb"></param>
        /// <param name="passwordDb"></param>
        /// <param name="TipoDb"></param>
        /// <param name="nomeFile"></param>
        /// <param name="strErrore"></param>
        /// <returns></returns>
        public static bool EseguiScriptSuDatabase(string NomeServer, string NomeDb, string UtenteDb, string passwordDb, string TipoDb, string nomeFile, out string strErrore)
        {
            strErrore = string.Empty;
            // Counts the lines read so far and is reported in the error text; a failure during
            // execution, after the whole file has been read, reports the file's total line count.
            int nRiga = 0;

            try
            {
                if (TipoDb == "SQLSERVER" || TipoDb == "SQLSERVER_INTSEC")
                {
                    StreamReader srFileName;
                    // The file path is used as given, not joined to PATH_APPLICAZIONE.
                    srFileName = new StreamReader(nomeFile);
                    string line;
                    string strQueryScript = string.Empty;
                    // All statements collect here and are executed together in one
                    // ExecuteTransaction call once the whole file has been parsed.
                    BranotorSqlCommandCollection cmdColl = new BranotorSqlCommandCollection();

                    while ((line = srFileName.ReadLine()) != null)
                    {
                        nRiga++;
                        // Removes that two-character sequence wherever it appears in the line,
                        // before trimming.
                        line = line.Replace("ÿþ", "");
                        // a volte occorre aggiungere almeno due spazi alla riga perchè il tipo del carattere letto dal file visibile a video sparisce a vantaggio di un altro carattere
                        line = line.Trim();
                        // Padding to two characters keeps the Substring(0, 2) checks below from
                        // throwing; as a result a blank line becomes two spaces and is appended to
                        // the current statement rather than ending it.
                        if (line.Length < 2) line = line + "  ";

                        if (line != "GO" && line != "" && line.Substring(0, 2) != "/*" && line.Substring(0, 2) != "--")
                        {
                            strQueryScript = strQueryScript + line + " ";
                        }
                        else
                        {
                            // After padding a line is never empty, so every GO or comment line
                            // closes the current statement, which is queued only if it holds
                            // non-blank text; text after the last such line is not queued.
                            if (line != "")
                            {
                                if (strQueryScript.Trim() != "")
                                {
                                    SqlCommand cmd = new SqlCommand();
                                    cmd.CommandText = strQueryScript;
                                    cmdColl.AddCommand(cmd);
                                }
                            }
                            strQueryScript = string.Empty;
                        }
                    }
                    srFileName.Close();

                    // Pauses three seconds between parsing and execution.
                    System.Threading.Thread.Sleep(3000);

                    // Nothing runs until the entire file has been read; an exception here is
                    // reported with the final line count.
                    BranotorSql.ExecuteTransaction(cmdColl);
                }
                else
                {
                    strErrore = "Tipo database " + TipoDb + " non valido.";
                    return false;
                }
                return true;
            }
            catch (Exception exc)
            {
                strErrore = "Riga: " + nRiga.ToString() + @" --> " + exc.Message;
                return false;
            }
        }


        public static bool GetParametriConnectionString(out string tipoDB, out string NomeServer, out string NomeDb, out string UtenteDb, out string passwordDb)
        {
            string strTipoDB1 = string.Empty;

            // Returns the reader's success flag; on false the outputs hold whatever was read
            // before the failure, and the rest are empty.
            bool Ritorno = EseguiLetturaParametriConnessione(out strTipoDB1, out NomeServer, out NomeDb, out UtenteDb, out passwordDb);
            tipoDB = strTipoDB1;

            return Ritorno;
        }

        /// <summary>
        /// Delegates to clsFile; PATH_APPLICAZIONE caches the value returned here.
        /// </summary>
        public static string GetPathApplicazione()
        {
            return clsFile.GetPathApplicazione();
        }


        /// <summary>
        /// Reads the settings file line by line, decrypts each line with ClsCrypt.Decrypt and
        /// assigns values by key. All outputs start empty, so a missing key yields an empty string,
        /// a repeated key keeps its last value, and any exception, such as a missing file, returns
        /// false with whatever was read so far.
        /// </summary>
        private static bool EseguiLetturaParametriConnessione(out string strTipoDB, out string NomeServer, out string NomeDb, out string UtenteDb, out string passwordDb)
        {
            string strFile = string.Empty;

            strTipoDB = string.Empty;
            NomeServer = string.Empty;
            NomeDb = string.Empty;
            UtenteDb = string.Empty;
            passwordDb = string.Empty;
            try
            {
                strFile = PATH_APPLICAZIONE + NOME_FILE_CONN;

                string riga;
                int i = 0;

                StreamReader sr = new StreamReader(strFile);	//Carica il file in memoria

                //legge le righe del file accessoDB
                while ((riga = sr.ReadLine()) != null)
                {
                    string DatoDecriptato = string.Empty;
                    ClsCrypt.Decrypt(riga, out DatoDecriptato, true);

                    // Splits on the first colon only, so SERVER:a:b gives key SERVER and value
                    // a:b; a line with no colon, or one starting with a colon, leaves the key
                    // empty and falls to the default case.
                    int lunRiga = DatoDecriptato.IndexOf(':');
                    string strParametro = "";
                    string strValore = "";

                    if (lunRiga > 0)
                    {
                        // Keys are matched case-insensitively and both parts are trimmed, so "
                        // server : x " sets NomeServer to x.
                        strParametro = DatoDecriptato.Substring(0, lunRiga).ToUpper().Trim();
                        strValore = DatoDecriptato.Substring(lunRiga + 1).Trim();
                    }
                    switch (strParametro)
                    {
                        case "SERVER":
                            NomeServer = strValore;
                            break;
                        case "DATABASE":
                            NomeDb = strValore;
                            break;
                        case "UTENTE":
                            UtenteDb = strValore;
                            break;
                        case "PASSWORD":
                            passwordDb = strValore;
                            break;
                        case "TIPODB":
                            strTipoDB = strValore;
                            break;
                        // Unknown keys are ignored.
                        default:
                            break;
                    }
                    i += 1;
                }

                sr.Close();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
            
        }
    }
}
