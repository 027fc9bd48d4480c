/*
 * Reads archive and schema metadata from SQL Server and turns it either into filtro objects or
 * into Utility.Categoria and Utility.Documento lists. Queries that return filtro collections go
 * through one of the two GetByDataReader overloads. Each overload opens its own connection (the
 * default one, or the one resolved for idDb), runs the command and builds one filtro per row
 * through GetByReaderRow, which maps columns by position. The other queries pass their command to
 * BranotorSql and project the returned DataTable with LINQ. The chek methods reuse GetByDataReader
 * only to learn whether a statement runs without error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
namespace DB
{
    /// <summary>
    /// A row holder with four string fields. Their meaning depends on the query that filled them,
    /// because GetByReaderRow assigns by column position and not by column name.
    /// </summary>
    [Serializable()]
    public class filtro : EntityGeneric
    {
		/// <summary>
		/// Column name constants. GetByReaderRow reads ordinals 0 to 3 instead, so these names
		/// matter only to code that looks columns up by name.
		/// </summary>
		public struct Columns
			{
			public const String Codice = "Codice";
			public const String Descrizione = "Descrizione";
			public const String Tipo = "Tipo";
			public const String Dettaglio = "Dettaglio";
			}
		
		private String _codice;
		public String codice
		{
		get {return _codice;}
		set {_codice = value;}
		}
		
		private String _descrizione;
		public String descrizione
		{
		get {return _descrizione;}
		set {_descrizione = value;}
		}
		
		private String _tipo;
		public String tipo
		{
		get {return _tipo;}
		set {_tipo = value;}
		}
		
		private String _dettaglio;
		public String dettaglio
		{
		get {return _dettaglio;}
		set {_dettaglio = value;}
		}
		
		
		/// <summary>
		/// True when the object comes from the constructor. GetByReaderRow sets it to false, so it
		/// separates objects built in memory from rows loaded from a query.
		/// </summary>
		private bool _IsNew;
		public bool IsNew
		{
		get {return _IsNew;}
		set {_IsNew = value;}
		}

        public filtro()
		{
			_IsNew = true;
		}

       /// <summary>
       /// Runs cmd on the connection resolved for idDb and returns one filtro per row. Unlike the
       /// default-connection overload, it reads no pagination total.
       /// </summary>
       public static filtro_Collection GetByDataReader(System.Data.SqlClient.SqlCommand cmd, string idDb)
		{
           filtro_Collection Collection = new filtro_Collection();
           SqlConnection Conn = new SqlConnection(BranotorSql.GetScringaconnessioneDbAlternativo(idDb));
			System.Data.SqlClient.SqlDataReader Rd = null;
			// Any connection already set on cmd is replaced, so callers only build the text and
			// parameters.
			cmd.Connection = Conn;
			Conn.Open();
			bool first = true;
			try
			{
				Rd = cmd.ExecuteReader();
				while (Rd.Read())
				{
					// Only the first row's mapping error escapes, and it is rewrapped by the catch
					// blocks below. Mapping errors on later rows are swallowed and the row is left
					// out. For example, if row 2 of 3 fails, the collection holds 2 items.
					if (first)
                    {
						first = false;                       
                        Collection.Add(GetByReaderRow(Rd));                       
                    }
                    else
                    {
                        try
                        {
                            Collection.Add(GetByReaderRow(Rd));
                        }
                        catch (Exception e)
                        { }
                    }

				}
			}
			catch (System.Data.SqlClient.SqlException Ex)
			{
				// Both catch blocks rethrow a plain Exception with the same message, keeping the
				// original as InnerException.
				throw new Exception(Ex.Message, Ex);
			}
			catch (Exception Ex)
			{
				throw new Exception(Ex.Message, Ex);
			}
			finally
			{
				// The reader is closed before the connection, and the connection is disposed even
				// when reading threw.
				if(Rd != null && !Rd.IsClosed) Rd.Close();
				Conn.Close();
				Conn.Dispose();
			}
			return Collection;
		}



       /// <summary>
       /// Same loop on the default BranotorSql connection, and it also fills the collection's
       /// pagination total.
       /// </summary>
       public static filtro_Collection GetByDataReader(System.Data.SqlClient.SqlCommand cmd)
       {
           filtro_Collection Collection = new filtro_Collection();
           SqlConnection Conn = new SqlConnection(BranotorSql.ConnectionString);
           System.Data.SqlClient.SqlDataReader Rd = null;
           cmd.Connection = Conn;
           Conn.Open();
           bool first = true;
           try
           {
               Rd = cmd.ExecuteReader();
               while (Rd.Read())
               {
                   if (first)
                   {
                       first = false;
                       try
                       {
                           // The total is read only once, from the first row. If the column is
                           // missing or is not an int, the empty catch leaves
                           // TotaleRighePerPaginazione unchanged and the row is still added.
                           Collection.TotaleRighePerPaginazione = (int)Rd["totaleRigheQuery"];
                       }
                       catch { }
                   }
                   Collection.Add(GetByReaderRow(Rd));
               }
           }
           catch (System.Data.SqlClient.SqlException Ex)
           {
               throw new Exception(Ex.Message, Ex);
           }
           catch (Exception Ex)
           {
               throw new Exception(Ex.Message, Ex);
           }
           finally
           {
               if (Rd != null && !Rd.IsClosed) Rd.Close();
               Conn.Close();
               Conn.Dispose();
           }
           return Collection;
       }

    

		/// <summary>
		/// Fills codice, descrizione, tipo and dettaglio from ordinals 0 to 3, converting each
		/// value to string. For example, an int 7 becomes "7". DBNull leaves the field null.
		/// </summary>
		private static filtro GetByReaderRow(SqlDataReader rd)
		{
			filtro Obj = new filtro();
			if(rd[0] != System.DBNull.Value) Obj.codice = System.Convert.ToString(rd[0]);
			// The FieldCount guards let narrower queries map without error. A two-column result
			// leaves tipo and dettaglio null. Columns after the fourth are never read.
			if(rd.FieldCount>1)if(rd[1] != System.DBNull.Value) Obj.descrizione = System.Convert.ToString(rd[1]);
			if(rd.FieldCount>2)if(rd[2] != System.DBNull.Value) Obj.tipo = System.Convert.ToString(rd[2]);
			if(rd.FieldCount>3)if(rd[3] != System.DBNull.Value) Obj.dettaglio = System.Convert.ToString(rd[3]);
			Obj.IsNew = false;
			return Obj;
		}

        /// <summary>
        /// Restituisce i campi di una categoria
        /// </summary>        
        public static filtro_Collection GetAllColumnsCategoria(int CodCategoria)
        {
            // Six columns are selected, but only four are mapped. NumCampo goes to codice, Nome to
            // descrizione, ChiavePrimariaDato to tipo and TipoDato to dettaglio; LunghezzaDato and
            // ObbligatorioDato are dropped. For example, NumCampo 3, Nome 'Cliente',
            // ChiavePrimaria 'S', Tipo 'A' gives codice "3", descrizione "Cliente", tipo "Si",
            // dettaglio "Alfanumerico". A code outside a CASE list yields NULL, which leaves the
            // field null.
            string sql =
                        @"SELECT NumCampo,Nome , CASE ChiavePrimaria WHEN 'S' then 'Si' WHEN 'N' then 'No' END AS ChiavePrimariaDato,  
 	 CASE Tipo WHEN 'A' then 'Alfanumerico'
	 WHEN 'D' then 'Data' WHEN 'N' then 'Numerico intero' WHEN 'V' then 'Numerico con virgola' END AS TipoDato, 
 	 CASE WHEN Tipo='A' then CAST(Lunghezza AS varchar)
	 ELSE ''
	 END AS LunghezzaDato, 
 	 CASE Obbligatorio WHEN 'S' then 'Si' WHEN 'N' then 'No'  END AS ObbligatorioDato
	FROM StrutturaProspettive    
	WHERE CodCategoria=@CodCategoria";
            SqlCommand cmd = new SqlCommand(sql);
            SqlParameter p = new SqlParameter("@CodCategoria", CodCategoria);

            // The parameter type is set explicitly to Int, matching the int argument.
            p.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(p);
            // Runs on the default connection, so BranotorSql.ConnectionString must point at the
            // database that holds StrutturaProspettive.
            return GetByDataReader(cmd);
        }


        /// <summary>
        /// Restituisce i campi visibili di una tabella
        /// </summary>        
        public static filtro_Collection GetAllCololumns(int CodTabella)
        {
            // Same column layout and mapping as GetAllColumnsCategoria, read from CampiTabella.
            // Only fields with Visibile='S' and Autoincrementante='N' are kept.
            string sql =
                        @"SELECT CodCampo,Nome , CASE ChiavePrimaria WHEN 'S' then 'Si' WHEN 'N' then 'No' END AS ChiavePrimariaDato,  
 	 CASE Tipo WHEN 'A' then 'Alfanumerico'
	 WHEN 'D' then 'Data' WHEN 'N' then 'Numerico intero' WHEN 'V' then 'Numerico con virgola' END AS TipoDato, 
 	 CASE WHEN Tipo='A' then CAST(Lunghezza AS varchar)
	 ELSE ''
	 END AS LunghezzaDato, 
 	 CASE Obbligatorio WHEN 'S' then 'Si' WHEN 'N' then 'No'  END AS ObbligatorioDato
	FROM CampiTabella    
	WHERE CodTabella=@CodTabella AND Visibile='S'AND Autoincrementante='N'	";
            SqlCommand cmd = new SqlCommand(sql);
            SqlParameter p = new SqlParameter("@CodTabella", CodTabella);
            
            p.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(p);
            return GetByDataReader(cmd);
        }

        /// <summary>
        /// Restituisce la lista di tutte le tabelle utente e delle viste del db. 
        /// </summary>      
        public static filtro_Collection GetSysobjectsCollection(string idDb)
        {
            // name maps to codice and TipoTabella to descrizione. Sorting by the translated label
            // puts 'Tabella utente' before 'Vista', so tables are listed before views, each group
            // by name.
            string sql =
                        @"
			SELECT name, CASE xtype	WHEN 'U' then 'Tabella utente' WHEN 'V' then 'Vista' END AS TipoTabella  FROM sysobjects				
				WHERE (xtype = 'U' OR xtype = 'V') order by TipoTabella,name ";
            return GetByDataReader(new SqlCommand(sql), idDb);
        }


        /// <summary>
        /// Restituisce il tipo di un campo di una tabella/vista dato il nome della tabella 
        /// e nome del campo. 
        /// </summary>
        /// <param name="sysobjectsName">Nome della tabella/vista.</param>
        /// <param name="syscolumnsName">Nome del campo.</param>
        public static filtro GetSysColumnsType(string sysobjectsName, string syscolumnsName)
        {
            // column_name maps to codice, NomeTipo to descrizione and Lunghezza to tipo.
            // character_maximum_length is NULL for types without a character length, which leaves
            // tipo null.
            string sql =
                        @"SELECT column_name
                            ,data_type AS NomeTipo
                            ,CAST(character_maximum_length AS varchar) AS Lunghezza
                        FROM information_schema.columns
                        WHERE table_name = @sysobjectsName
                            AND column_name = @syscolumnsName";

            SqlCommand cmd = new SqlCommand(sql);
			// A null name is sent as DBNull. Under the default ANSI_NULLS setting, the comparison
			// = NULL matches no row, so the method then returns null.
			if (sysobjectsName == null)
			{
				cmd.Parameters.Add("@sysobjectsName", System.Data.SqlDbType.VarChar).Value = System.DBNull.Value;
			}
			else
			{
				cmd.Parameters.Add("@sysobjectsName", System.Data.SqlDbType.VarChar).Value = sysobjectsName;
			}
			if (syscolumnsName== null)
			{
				cmd.Parameters.Add("@syscolumnsName", System.Data.SqlDbType.VarChar).Value = System.DBNull.Value;
			}
			else
			{
				cmd.Parameters.Add("@syscolumnsName", System.Data.SqlDbType.VarChar).Value = syscolumnsName;
			}
			
			  // Runs on the default connection. It returns the first matching row, or null when
			  // nothing matched.
			  filtro_Collection Coll = GetByDataReader(cmd);
            if (Coll.Count > 0)
            {
                return Coll[0];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Restituisce il tipo di un campo di una tabella/vista dato il nome della tabella 
        /// e nome del campo. 
        /// </summary>
        /// <param name="sysobjectsName">Nome della tabella/vista.</param>
        /// <param name="syscolumnsName">Nome del campo.</param>
        public static filtro GetSysColumnsType(string idDb, string sysobjectsName, string syscolumnsName)
        {
            string sql =
                        @"SELECT column_name
                            ,data_type AS NomeTipo
                            ,CAST(character_maximum_length AS varchar) AS Lunghezza
                        FROM information_schema.columns
                        WHERE table_name = @sysobjectsName
                            AND column_name = @syscolumnsName";

            SqlCommand cmd = new SqlCommand(sql);
            if (sysobjectsName == null)
            {
                cmd.Parameters.Add("@sysobjectsName", System.Data.SqlDbType.VarChar).Value = System.DBNull.Value;
            }
            else
            {
                cmd.Parameters.Add("@sysobjectsName", System.Data.SqlDbType.VarChar).Value = sysobjectsName;
            }
            if (syscolumnsName == null)
            {
                cmd.Parameters.Add("@syscolumnsName", System.Data.SqlDbType.VarChar).Value = System.DBNull.Value;
            }
            else
            {
                cmd.Parameters.Add("@syscolumnsName", System.Data.SqlDbType.VarChar).Value = syscolumnsName;
            }
            // Same lookup as the overload above, but run against the database resolved for idDb.
            filtro_Collection Coll = GetByDataReader(cmd,idDb);
            if (Coll != null)
            {
                if (Coll.Count > 0)
                {
                    return Coll[0];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }



        /// <summary>
        /// Restituisce la lista dei campi di una tabella/vista
        /// (di tutte se il nome è nullo). 
        /// </summary>
        /// <param name="sysobjectsName">Nome della tabella/vista.</param>
        public static filtro_Collection GetSysColumnsCollection(string idDb, string sysobjectsName)
        {
            // Joins each column to its object and its type. name maps to codice, NomeTipo to
            // descrizione and Lunghezza to tipo. Lunghezza is filled only for the four listed
            // xtype values; every other type gets an empty string, not NULL, so tipo is "" rather
            // than null.
            string sql =
                        @"
	SELECT syscolumns.name,  
	 systypes.name AS NomeTipo,   
	 CASE  
		WHEN (syscolumns.xtype = 175 OR syscolumns.xtype = 239 OR syscolumns.xtype = 231 OR syscolumns.xtype = 167) THEN CAST(syscolumns.length AS varchar)  
		ELSE ''   
	 END AS Lunghezza   FROM  sysobjects JOIN syscolumns  
			ON sysobjects.id = syscolumns.id   
			JOIN systypes   
				ON syscolumns.xusertype = systypes.xusertype  WHERE sysobjects.name=@sysobjectsName or  @sysobjectsName is null
	 order by syscolumns.name";

            SqlCommand cmd = new SqlCommand(sql);
	// A null name becomes DBNull. That makes the "@sysobjectsName is null" branch true, so the
	// result lists the columns of every object, ordered by column name.
	if (sysobjectsName == null)
	{
		cmd.Parameters.Add("@sysobjectsName", System.Data.SqlDbType.VarChar).Value = System.DBNull.Value;
	}
	else
	{
		cmd.Parameters.Add("@sysobjectsName", System.Data.SqlDbType.VarChar).Value = sysobjectsName;
	}    
         
            return GetByDataReader(cmd, idDb);
        }


        public static bool chekSelect(string idDb, string Tabella, string campo)
        {
            // Brackets both identifiers and doubles any ']' inside them. For example, campo "a]b"
            // and Tabella "T" give "Select top 1 [a]]b] from [T]". A campo of "*" is kept
            // unbracketed so that all columns are selected.
            string sql = "Select top 1 " + (campo == "*" ? campo : "[" + (campo ?? "").Replace("]", "]]") + "]") + " from [" + (Tabella ?? "").Replace("]", "]]") + "]";
            return chekSql(idDb, sql);
        }
        public static bool chekFiltro(string idDb, string filtro, string Tabella)
        {
            // The filtro text is placed verbatim after Where, so it must be a complete SQL
            // predicate. The table name gets the same bracket quoting as in chekSelect.
            string sql = "Select top 1  * from [" + (Tabella ?? "").Replace("]", "]]") + "] Where " + filtro;
            return chekSql(idDb, sql);
        }

        /// <summary>
        /// Runs sqltest against the idDb database through GetByDataReader and discards the rows. It
        /// returns true if nothing threw and false for any error, such as bad syntax, an unknown
        /// object or a connection failure. The statement really executes; it is not only parsed.
        /// </summary>
        public static bool chekSql(string idDb, string sqltest)
        {
            SqlCommand cmd = new SqlCommand(sqltest);
            try
            {
                GetByDataReader(cmd, idDb);
                return true;
            }
            catch (Exception Ex)
            {
                return false;
            }
        }
        public static List<string> GetArticoliEstesi(string idDb, string DittaBusiness, string codiceArticolo)
        {

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "NTSPJ_SP_TrovaArticoliDaDistBase";
            cmd.Parameters.Add("@Ditta", System.Data.SqlDbType.VarChar).Value = DittaBusiness;
            cmd.Parameters.Add("@CodDB", System.Data.SqlDbType.VarChar).Value = codiceArticolo;
            cmd.Parameters.Add("@DataDB", System.Data.SqlDbType.DateTime).Value = DateTime.Now;
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            DataTable dt = BranotorSql.ExecuteStoredProcedure(cmd, idDb);
            // For a DBNull first column, ToString gives an empty string rather than null.
            var query = dt.AsEnumerable().Select(x => x[0].ToString()).ToList();
            return query;
        }

        public static Dictionary<string, string> GetArticoliLottoByCodalfanumerico(string par_CodiceDitta, string par_alo_codalf, string idDb)
        {
            // By position, ar_codart maps to codice and ar_descr to descrizione, which become the
            // dictionary's keys and values.
            string sql = @" SELECT DISTINCT artico.ar_codart as codice, artico.ar_descr as descrizione  FROM  analotti INNER JOIN
            artico ON analotti.codditt = artico.codditt AND analotti.alo_codart = artico.ar_codart  WHERE
            (analotti.alo_codalf = @paralo_codalf) AND (analotti.codditt = @CodiceDitta)";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("@paralo_codalf", System.Data.SqlDbType.VarChar).Value = par_alo_codalf;
            cmd.Parameters.Add("@CodiceDitta", System.Data.SqlDbType.VarChar).Value = par_CodiceDitta;
            filtro_Collection ColFiltro = GetByDataReader(cmd, idDb);
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (ColFiltro != null)
            {
                foreach (var item in ColFiltro)
                {
                    // Dictionary.Add throws ArgumentException when two rows share the same codice,
                    // and ArgumentNullException when codice is null.
                    dic.Add(item.codice, item.descrizione);
                }
            }
            return dic;
        }

        public static List<Utility.Categoria> GetCategorieWithCountDoc(string par_CodiceDitta, string par_ar_CodArt )
        {
            // The inner DISTINCT keeps one row per category and record key, so COUNT gives
            // distinct documents per category. For example, record keys 10, 10 and 11 in one
            // category give NumDoc 2. A row matches when the article code equals either ar_codart
            // or alo_codart.
            string sql = @" select COUNT(TT.Descrizione) as NumDoc, TT.Descrizione as Descrizione, TT.Codice 
  from (      SELECT DISTINCT TestataProspettiva.Descrizione, BUS_SalvataggioDoc.CodiceCategoria, TestataProspettiva.Codice, BUS_SalvataggioDoc.ChiaveRecordCategoria   FROM                                 BUS_SalvataggioDoc iNNER JOIN  TestataProspettiva    ON BUS_SalvataggioDoc.CodiceCategoria = TestataProspettiva.Codice    WHERE    (( BUS_SalvataggioDoc.ar_codart =@par_ar_CodArt ) or ( BUS_SalvataggioDoc.alo_codart =@par_ar_CodArt )) 
   and  BUS_SalvataggioDoc.codditt=@CodiceDitta)TT 
   GROUP BY TT.Descrizione, TT.Codice ";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("@par_ar_CodArt", System.Data.SqlDbType.VarChar).Value = par_ar_CodArt;
            cmd.Parameters.Add("@CodiceDitta", System.Data.SqlDbType.VarChar).Value = par_CodiceDitta;
            // Uses BranotorSql.ExecuteReader without idDb, so the query runs on the default
            // connection.
            DataTable dt = BranotorSql.ExecuteReader(cmd);

            // Convert.ToInt32 throws on a DBNull Codice or NumDoc, which aborts the whole
            // projection.
            var query = dt.AsEnumerable().Select(x => new Utility.Categoria { DescrizioneCategoria = x["Descrizione"].ToString(), idCategoria = Convert.ToInt32(x["Codice"]), numDocInCat = Convert.ToInt32(x["NumDoc"]) }).ToList();
            return query;
        }

        public static List<Utility.Categoria> GetListaCategorieWithCountDoc(string par_CodiceDitta, List<string> par_ar_CodArts)
        {
            // The IN list is built below with one placeholder per article code. Counting works as
            // in GetCategorieWithCountDoc, but through the automatic fascicolo tables.
            string sql = @"select COUNT(TT.Descrizione) as NumDoc, TT.Descrizione as Descrizione, TT.Codice
  from (  SELECT DISTINCT TestataProspettiva.Descrizione, Fascicoli_Corpo.ChiaveProspettiva, TestataProspettiva.Codice
  FROM         Fascicoli_Corpo INNER JOIN  BUS_FascicoliAutomatici ON Fascicoli_Corpo.CodFascicolo = BUS_FascicoliAutomatici.CodFascicolo INNER JOIN
  TestataProspettiva ON Fascicoli_Corpo.CodProspettiva = TestataProspettiva.Codice  WHERE     (BUS_FascicoliAutomatici.ar_codart IN (";
            bool first = true;
            // For 3 codes the list becomes "@par_ar_CodArt0 , @par_ar_CodArt1 , @par_ar_CodArt2".
            // With an empty list the text ends up as "IN ()", which SQL Server rejects as a syntax
            // error.
            for (int i = 0; i < par_ar_CodArts.Count; i++)
            {
                if (!first) { sql += " , "; } else first = false;
                sql = sql + "@par_ar_CodArt" + i.ToString();

            }
            sql += ") ) AND (Fascicoli_Corpo.CodiceDitta = @CodiceDitta)) TT  GROUP BY TT.Descrizione, TT.Codice";

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = sql;
            // Parameter names are built with the same index as the placeholders, so the list order
            // must not change between the two loops.
            for (int i = 0; i < par_ar_CodArts.Count; i++)
            {
                cmd.Parameters.Add("@par_ar_CodArt" + i.ToString(), System.Data.SqlDbType.VarChar).Value = par_ar_CodArts[i];

            }
            cmd.Parameters.Add("@CodiceDitta", System.Data.SqlDbType.VarChar).Value = par_CodiceDitta;
            DataTable dt = BranotorSql.ExecuteReader(cmd);

            var query = dt.AsEnumerable().Select(x => new Utility.Categoria { DescrizioneCategoria = x["Descrizione"].ToString(), idCategoria = Convert.ToInt32(x["Codice"]), numDocInCat = Convert.ToInt32(x["NumDoc"]) }).ToList();
            return query;
        }


        public static List<Utility.Categoria> GetListaCategorieByFascicolo(string par_CodiceDitta, int par_CodFascicolo)
        {
            // Returns the distinct categories of one fascicolo. numDocInCat is not selected, so it
            // keeps its default value.
            string sql = @"SELECT DISTINCT TestataProspettiva.Descrizione as Descrizione, TestataProspettiva.Codice as Codice
FROM         Fascicoli_Corpo INNER JOIN
                      TestataProspettiva ON Fascicoli_Corpo.CodProspettiva = TestataProspettiva.Codice
WHERE     (Fascicoli_Corpo.CodFascicolo = @CodFascicolo) AND (Fascicoli_Corpo.CodiceDitta = @CodiceDitta)";

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("@CodiceDitta", System.Data.SqlDbType.VarChar).Value = par_CodiceDitta;
            cmd.Parameters.Add("@CodFascicolo", System.Data.SqlDbType.Int).Value = par_CodFascicolo;
            DataTable dt = BranotorSql.ExecuteReader(cmd);

            var query = dt.AsEnumerable().Select(x => new Utility.Categoria { DescrizioneCategoria = x["Descrizione"].ToString(), idCategoria = Convert.ToInt32(x["Codice"]) }).ToList();

            return query;
        }

        public static List<Utility.Documento> GetListaDocumentiByCategoriaByCodArticoloNoFascicolo(string par_CodiceDitta, string par_ar_CodArts, int par_CodCategoria, bool principale)
        {
            // There is no DISTINCT here, so each matching BUS_SalvataggioDoc row becomes its own
            // Documento.
            string sql = @"SELECT   TestataProspettiva.Descrizione, TestataProspettiva.Codice,
     BUS_SalvataggioDoc.ChiaveRecordCategoria as ChiaveProspettiva FROM  BUS_SalvataggioDoc INNER JOIN TestataProspettiva ON BUS_SalvataggioDoc.CodiceCategoria = TestataProspettiva.Codice
WHERE";
            // The optional clause ends with "and", so the fixed conditions below always follow it.
            // With principale false, WHERE goes straight to the codditt test.
            if (principale)
                sql += "  BUS_SalvataggioDoc.Principale ='S' and   ";

            sql += @" BUS_SalvataggioDoc.codditt= @CodiceDitta AND TestataProspettiva.Codice = @Codice 
 AND (BUS_SalvataggioDoc.ar_codart=@codart or BUS_SalvataggioDoc.alo_codart=@codart ) "; ;
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = sql;
            // One @codart value is compared with both ar_codart and alo_codart.
            cmd.Parameters.Add("@codart", System.Data.SqlDbType.VarChar).Value = par_ar_CodArts;
            cmd.Parameters.Add("@CodiceDitta", System.Data.SqlDbType.VarChar).Value = par_CodiceDitta;
            cmd.Parameters.Add("@Codice", System.Data.SqlDbType.Int).Value = par_CodCategoria;
            DataTable dt = BranotorSql.ExecuteReader(cmd);

            // Descrizione is selected but not copied into the Documento.
            var query = dt.AsEnumerable().Select(x => new Utility.Documento
            {
                idCategoria = Convert.ToInt32(x["Codice"]),
                idDocumento = Convert.ToInt32(x["ChiaveProspettiva"])
            }).ToList();

            return query;
        }

        public static List<Utility.Documento> GetListaDocumentiByCategoriaByCodArticolo(string par_CodiceDitta, List<string> par_ar_CodArts, int par_CodCategoria)
        {
            // Uses the same placeholder IN list as GetListaCategorieWithCountDoc, narrowed to a
            // single category through @Codice.
            string sql = @" SELECT DISTINCT TestataProspettiva.Descrizione, Fascicoli_Corpo.ChiaveProspettiva, TestataProspettiva.Codice
 FROM         Fascicoli_Corpo INNER JOIN  BUS_FascicoliAutomatici ON Fascicoli_Corpo.CodFascicolo = BUS_FascicoliAutomatici.CodFascicolo INNER JOIN
  TestataProspettiva ON Fascicoli_Corpo.CodProspettiva = TestataProspettiva.Codice  WHERE     (BUS_FascicoliAutomatici.ar_codart IN (";
            bool first = true;
            for (int i = 0; i < par_ar_CodArts.Count; i++)
            {
                if (!first) { sql += " , "; } else first = false;
                sql = sql + "@par_ar_CodArt" + i.ToString();

            }
            sql += @"))  AND (Fascicoli_Corpo.CodiceDitta = @CodiceDitta)  AND (TestataProspettiva.Codice = @Codice) ";

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < par_ar_CodArts.Count; i++)
            {
                cmd.Parameters.Add("@par_ar_CodArt" + i.ToString(), System.Data.SqlDbType.VarChar).Value = par_ar_CodArts[i];

            }
            cmd.Parameters.Add("@CodiceDitta", System.Data.SqlDbType.VarChar).Value = par_CodiceDitta;
            cmd.Parameters.Add("@Codice", System.Data.SqlDbType.Int).Value = par_CodCategoria;
            DataTable dt = BranotorSql.ExecuteReader(cmd);

            var query = dt.AsEnumerable().Select(x => new Utility.Documento
            {
                idCategoria = Convert.ToInt32(x["Codice"]),
                idDocumento = Convert.ToInt32(x["ChiaveProspettiva"])
            }).ToList();

            return query;
        }

        public static List<Utility.Documento> GetListaDocumentiByCodArticolo(string par_CodiceDitta, List<string> par_ar_CodArts)
        {
            // Same query without the category filter, returning documents from every category
            // linked to the articles.
            string sql = @" SELECT DISTINCT TestataProspettiva.Descrizione, Fascicoli_Corpo.ChiaveProspettiva, TestataProspettiva.Codice
 FROM         Fascicoli_Corpo INNER JOIN  BUS_FascicoliAutomatici ON Fascicoli_Corpo.CodFascicolo = BUS_FascicoliAutomatici.CodFascicolo INNER JOIN
  TestataProspettiva ON Fascicoli_Corpo.CodProspettiva = TestataProspettiva.Codice  WHERE     (BUS_FascicoliAutomatici.ar_codart IN (";
            bool first = true;
            for (int i = 0; i < par_ar_CodArts.Count; i++)
            {
                if (!first) { sql += " , "; } else first = false;
                sql = sql + "@par_ar_CodArt" + i.ToString();

            }
            sql += "))  AND (Fascicoli_Corpo.CodiceDitta = @CodiceDitta) ";

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < par_ar_CodArts.Count; i++)
            {
                cmd.Parameters.Add("@par_ar_CodArt" + i.ToString(), System.Data.SqlDbType.VarChar).Value = par_ar_CodArts[i];

            }
            cmd.Parameters.Add("@CodiceDitta", System.Data.SqlDbType.VarChar).Value = par_CodiceDitta;
            DataTable dt = BranotorSql.ExecuteReader(cmd);

            var query = dt.AsEnumerable().Select(x => new Utility.Documento
            {
                idCategoria = Convert.ToInt32(x["Codice"]),
                idDocumento = Convert.ToInt32(x["ChiaveProspettiva"])
            }).ToList();

            return query;
        }

        public static List<Utility.Documento> GetListaDocumentiByDocMagazzino(string par_CodiceDitta, string par_Tipork, string par_Anno, string par_Serie, string par_Numero)
        {
            // Finds documents by the stock document key (type, year, series, number) within the
            // company. DISTINCT removes repeated category and record pairs.
            string sql = @" SELECT   distinct  CodiceCategoria, ChiaveRecordCategoria  FROM         BUS_SalvataggioDoc  WHERE     (tm_tipork = @tm_tipork) AND (codditt = @CodiceDitta)  
 AND (tm_anno = @tm_anno) AND (tm_serie = @tm_serie) AND (tm_numdoc = @tm_numdoc)";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("@CodiceDitta", System.Data.SqlDbType.VarChar).Value = par_CodiceDitta;
            cmd.Parameters.Add("@tm_tipork", System.Data.SqlDbType.VarChar).Value = par_Tipork;
            cmd.Parameters.Add("@tm_anno", System.Data.SqlDbType.VarChar).Value = par_Anno;
            cmd.Parameters.Add("@tm_serie", System.Data.SqlDbType.VarChar).Value = par_Serie;
            cmd.Parameters.Add("@tm_numdoc", System.Data.SqlDbType.VarChar).Value = par_Numero;
            DataTable dt = BranotorSql.ExecuteReader(cmd);

            var query = dt.AsEnumerable().Select(x => new Utility.Documento { idCategoria = Convert.ToInt32(x["CodiceCategoria"]), idDocumento = Convert.ToInt32(x["ChiaveRecordCategoria"]) }).ToList();
            return query;
        }
        public static List<Utility.Documento> GetListaDocumentiByCodAlafnumericoLotto(string par_CodiceDitta, string par_CodAlfanumericoLotto, int parCodCategoria)
        {
            // The inner TOP 1 ordered by ID DESC keeps only the most recent row for the lot and
            // category. The result therefore holds at most one Documento.
            string sql = @" SELECT   distinct CodiceCategoria, ChiaveRecordCategoria 
  FROM  (  Select   top 1 [ID],CodiceCategoria, ChiaveRecordCategoria 
  FROM         BUS_SalvataggioDoc
  WHERE     (alo_codalf = @alo_codalf) AND (codditt = @CodiceDitta) AND (CodiceCategoria=@CodiceCategoria) ORDER BY [ID] Desc  ) A  ";
            SqlCommand cmd = new SqlCommand();
            cmd.Parameters.Add("@CodiceDitta", System.Data.SqlDbType.VarChar).Value = par_CodiceDitta;
            cmd.Parameters.Add("@alo_codalf", System.Data.SqlDbType.VarChar).Value = par_CodAlfanumericoLotto;
            cmd.Parameters.Add("@CodiceCategoria", System.Data.SqlDbType.Int).Value = parCodCategoria;
            // CommandText is assigned after the parameters. SqlCommand binds parameters by name at
            // execution, so this order makes no difference.
            cmd.CommandText = sql;
            DataTable dt = BranotorSql.ExecuteReader(cmd);

            var query = dt.AsEnumerable().Select(x => new Utility.Documento
            {
                idCategoria = Convert.ToInt32(x["CodiceCategoria"]),
                idDocumento = Convert.ToInt32(x["ChiaveRecordCategoria"])
            }).ToList();
            return query;
        }
        public static List<Utility.Documento> GetListaDocumentiByOrdini(string par_CodiceDitta, string par_Tipork, string par_Anno, string par_Serie, string par_Numero, int? par_versione)
        {
            // The @td_numdoc parameter is compared with the td_numord column.
            string sql = @" SELECT   distinct  CodiceCategoria, ChiaveRecordCategoria  FROM         BUS_SalvataggioDoc  WHERE     (td_tipork = @td_tipork) AND (codditt = @CodiceDitta) 
  AND (td_anno = @td_anno) AND (td_serie = @td_serie) AND (td_numord = @td_numdoc)";
            SqlCommand cmd = new SqlCommand();
            cmd.Parameters.Add("@CodiceDitta", System.Data.SqlDbType.VarChar).Value = par_CodiceDitta;
            cmd.Parameters.Add("@td_tipork", System.Data.SqlDbType.VarChar).Value = par_Tipork;
            cmd.Parameters.Add("@td_anno", System.Data.SqlDbType.VarChar).Value = par_Anno;
            cmd.Parameters.Add("@td_serie", System.Data.SqlDbType.VarChar).Value = par_Serie;
            cmd.Parameters.Add("@td_numdoc", System.Data.SqlDbType.VarChar).Value = par_Numero;
            // The version clause must be appended before CommandText is assigned below. Assigning
            // the text earlier would drop the filter, while @td_vers would still be sent.
            if (par_versione.HasValue)
            {
                sql += "  and td_vers=@td_vers ";
                cmd.Parameters.Add("@td_vers", System.Data.SqlDbType.Int).Value = par_versione;
            }
            cmd.CommandText = sql;
            DataTable dt = BranotorSql.ExecuteReader(cmd);

            var query = dt.AsEnumerable().Select(x => new Utility.Documento { idCategoria = Convert.ToInt32(x["CodiceCategoria"]), idDocumento = Convert.ToInt32(x["ChiaveRecordCategoria"]) }).ToList();
            return query;
        }
        /// <summary>
        /// Sets ar_hhdoccompleta to 'S' for one article of one company. It returns true whenever no
        /// exception occurs, including when no row matched, because the affected-row count is not
        /// checked. It returns false for any exception.
        /// </summary>
        public static bool updateDocCompleta(string idDb, object par_codditt, object par_ar_codart)
        {
            string sql = "UPDATE artico  SET    ar_hhdoccompleta = 'S' WHERE ar_codart=@ar_codart and codditt=@codditt";
            SqlCommand cmd = new SqlCommand(sql);
            // The object arguments are assigned unchanged as parameter values, with a VarChar
            // type.
            cmd.Parameters.Add("@ar_codart", System.Data.SqlDbType.VarChar).Value = par_ar_codart;
            cmd.Parameters.Add("@codditt", System.Data.SqlDbType.VarChar).Value = par_codditt;
            try
            {
                BranotorSql.ExecuteNonQuery(cmd, idDb);
                return true;
            }
            catch (Exception Ex)
	        {
                return false;
	        }
           
        }

    }

}
