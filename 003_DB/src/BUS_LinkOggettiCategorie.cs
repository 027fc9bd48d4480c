/*
 * Reads and writes the rows of BUS_LinkOggettiCategorie, each tying a company and object code to a
 * category, series, registry and filter, together with flags that default to "N". Plain lookups
 * build a BUS_LinkOggettiCategorie_Query from equality filters, and most of them return null
 * instead of an empty collection. Serie, Registro, CodCategoria and ProgressivoTipo sit in the
 * WHERE clause of every update, so changing them goes through methods that match on the old value.
 * Three of these also queue a command on the linked BUS_Link_CampiOggetto_CampiCategoria rows and
 * send both commands to TnetSql.ExecuteTransaction. Copy methods clear and refill both tables for
 * a destination company.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using Utility;



namespace DB
{
	public partial class BUS_LinkOggettiCategorie : EntityGeneric
	{

        /// <summary>
        /// Updates one row and lets its key parts change in place. The row is found by this
        /// object's AziendaBusiness, CodOggetto and CodCategoria plus the ProgressivoTipo, Serie,
        /// Registro and FiltroWhere taken from objOriginale. It then gets this object's current
        /// values in every SET column. The caller must pass the object as it was read before
        /// editing. Verifica runs first and throws on any over-long field.
        /// </summary>
        public int Update(BUS_LinkOggettiCategorie objOriginale)
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();

            // AddParameters supplies every @ name used in SET and in the company, object and
            // category terms of the WHERE; the @Originale parameters added below come only from
            // objOriginale.
            AddParameters(cmd);

            cmd.CommandText = " UPDATE " + "BUS_LinkOggettiCategorie " +
                " SET " +
                " TipologiaOggetto = @TipologiaOggetto, " +
                " ArchiviazioneAutomatica = @ArchiviazioneAutomatica, " +
                " FascicoloAutomatico = @FascicoloAutomatico, " +
                " TabellaGestionale = @TabellaGestionale, " +
                " ArchiviazioneConBarcode = @ArchiviazioneConBarcode, " +
                " ProgressivoTipo = @ProgressivoTipo, " +
                " wmt_Codice = @wmt_Codice,"+
                " Serie = @Serie " +
                " ,Registro = @Registro " +
                " , FiltroWhere = @FiltroWhere " +
                " , FascicoliAutomaticiContabilizzazione=@FascicoliAutomaticiContabilizzazione "
                + ", ArchiviazioneAutomaticaMassiva=@ArchiviazioneAutomaticaMassiva "
                + " WHERE AziendaBusiness = @AziendaBusiness AND CodOggetto = @CodOggetto  "
                + " AND ProgressivoTipo = @OriginaleProgressivoTipo AND CodCategoria = @CodCategoria  "
                + " AND Serie = @OriginaleSerie AND Registro = @OriginaleRegistro AND FiltroWhere = @OriginaleFiltroWhere";


            // A null original value is sent as DBNull; under SQL Server's default ANSI_NULLS
            // setting a comparison with NULL is not true, so that case matches no row.
            SqlParameter param_OriginaleProgressivoTipo;
            if (objOriginale.ProgressivoTipo == null) param_OriginaleProgressivoTipo = new SqlParameter("@OriginaleProgressivoTipo", System.DBNull.Value);
            else param_OriginaleProgressivoTipo = new SqlParameter("@OriginaleProgressivoTipo", objOriginale.ProgressivoTipo);
            param_OriginaleProgressivoTipo.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param_OriginaleProgressivoTipo);
            SqlParameter param_OriginaleSerie;
            if (objOriginale.Serie == null) param_OriginaleSerie = new SqlParameter("@OriginaleSerie", System.DBNull.Value);
            else param_OriginaleSerie = new SqlParameter("@OriginaleSerie", objOriginale.Serie);
            param_OriginaleSerie.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param_OriginaleSerie);
            SqlParameter param_OriginaleRegistro;
            if (objOriginale.Registro == null) param_OriginaleRegistro = new SqlParameter("@OriginaleRegistro", System.DBNull.Value);
            else param_OriginaleRegistro = new SqlParameter("@OriginaleRegistro", objOriginale.Registro);
            param_OriginaleRegistro.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param_OriginaleRegistro);
            SqlParameter param_OriginaleFiltroWhere;
            if (objOriginale.FiltroWhere == null) param_OriginaleFiltroWhere = new SqlParameter("@OriginaleFiltroWhere", System.DBNull.Value);
            else param_OriginaleFiltroWhere = new SqlParameter("@OriginaleFiltroWhere", objOriginale.FiltroWhere);
            // NVarChar matches the type AddParameters gives @FiltroWhere, while the Serie and
            // Registro parameters are VarChar.
            param_OriginaleFiltroWhere.SqlDbType = SqlDbType.NVarChar;
            cmd.Parameters.Add(param_OriginaleFiltroWhere);

            // The result is whatever TnetSql.ExecuteNonQuery reports for this single statement.
            return TnetSql.ExecuteNonQuery(cmd);

            
        }
        public SqlCommand GetUpdateSerieCommand(string _SerieOld)
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();

            // AddParametersSerie adds the full parameter set plus @SerieOld, typed VarChar, with
            // DBNull for a null _SerieOld.
            AddParametersSerie(cmd, _SerieOld);

            cmd.CommandText = "UPDATE " + "BUS_LinkOggettiCategorie " +
                "SET " +
                "TipologiaOggetto = @TipologiaOggetto, " +
                "ArchiviazioneAutomatica = @ArchiviazioneAutomatica, " +
                "FascicoloAutomatico = @FascicoloAutomatico," +
                "TabellaGestionale = @TabellaGestionale," +
                "Serie = @Serie," +
                "ArchiviazioneConBarcode = @ArchiviazioneConBarcode " +
                "WHERE AziendaBusiness = @AziendaBusiness AND CodOggetto = @CodOggetto AND " +
                "ProgressivoTipo = @ProgressivoTipo AND CodCategoria = @CodCategoria AND Serie = @SerieOld AND Registro = @Registro";
            return cmd;
        }

        /// <summary>
        /// Changes this link row's series from _SerieOld to the value already stored in Serie, and
        /// carries the change to the linked field mappings in the same transaction call. The caller
        /// sets Serie to the new value first and passes the previous one. Returns 0 when the
        /// transaction call completes and -1 on any exception, which is swallowed, so callers see
        /// only success or failure.
        /// </summary>
        public int UpdateSerie(string _SerieOld)
        {
            try
            {
                TnetSqlCommandCollection cmds = new TnetSqlCommandCollection();
                //prima di aggiornare le serie devo aggiornare le tabelle collegate
                SqlCommand cmd = GetUpdateSerieCommand(_SerieOld);

                // Mappings are looked up with _SerieOld, the value they still carry; this read
                // happens before, and outside, the transaction.
                BUS_Link_CampiOggetto_CampiCategoria_Collection coll = BUS_Link_CampiOggetto_CampiCategoria.GetByTestata(_AziendaBusiness, _CodOggetto, _CodCategoria, _ProgressivoTipo, _Registro, _SerieOld);
                cmds.AddCommand(cmd);
                if (coll != null && coll.Count > 0)
                {
                    // Only the first mapping is used: it is given the new series and builds its
                    // command with _SerieOld as the value to replace. Example: Serie changed from
                    // A1 to B1 sets coll[0].Serie to B1 and passes A1. Which rows that command
                    // touches is decided by GetUpdateSerieCampiCommand.
                    coll[0].Serie = _Serie;
                    SqlCommand cmd2 = coll[0].GetUpdateSerieCampiCommand(_SerieOld);
                    cmds.AddCommand(cmd2);
                }
                // The link-row update is queued first and the mapping command second, and both go
                // to a single ExecuteTransaction call.
                TnetSql.ExecuteTransaction(cmds);
                return 0;
            }
            catch
            {
                return -1;
            }
        }        
        private void AddParametersSerie(SqlCommand cmd, string _SerieOld)
        {
            AddParameters(cmd);
            SqlParameter param;
            if (_SerieOld == null) param = new SqlParameter("@SerieOld", System.DBNull.Value);
            else param = new SqlParameter("@SerieOld", _SerieOld);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);
        }



        /// <summary>
        /// Same pattern as GetUpdateSerieCommand, but for the registry. The WHERE matches the old
        /// registry _RegistroOld together with the current Serie and FiltroWhere, and SET writes
        /// the current Registro. Serie is not in SET, so it cannot change through this command.
        /// </summary>
        public SqlCommand GetUpdateRegistroCommand(string _RegistroOld)
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();

            AddParameters(cmd);

            SqlParameter paramRegistroOld;
            // A null old registry is sent as DBNull, typed VarChar like @Registro.
            if (_RegistroOld == null) paramRegistroOld = new SqlParameter("@RegistroOld", System.DBNull.Value);
            else paramRegistroOld = new SqlParameter("@RegistroOld", _RegistroOld);
            paramRegistroOld.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(paramRegistroOld);

            cmd.CommandText = "UPDATE " + "BUS_LinkOggettiCategorie " +
                "SET " +
                "TipologiaOggetto = @TipologiaOggetto, " +
                "ArchiviazioneAutomatica = @ArchiviazioneAutomatica, " +
                "FascicoloAutomatico = @FascicoloAutomatico," +
                "TabellaGestionale = @TabellaGestionale," +
                "Registro= @Registro," +
                "ArchiviazioneConBarcode = @ArchiviazioneConBarcode " +
                "WHERE AziendaBusiness = @AziendaBusiness AND CodOggetto = @CodOggetto AND " +
                "ProgressivoTipo = @ProgressivoTipo AND CodCategoria = @CodCategoria AND Serie = @Serie AND Registro = @RegistroOld AND FiltroWhere = @FiltroWhere";
            return cmd;
        }

        /// <summary>
        /// Moves this link row from _RegistroOld to the Registro already set on the object and
        /// updates the first linked field mapping in the same transaction call. Returns 0 on
        /// completion and -1 on any exception, which is swallowed.
        /// </summary>
        public int UpdateRegistro(string _RegistroOld)
        {
            try
            {
                TnetSqlCommandCollection cmds = new TnetSqlCommandCollection();
                SqlCommand cmd = GetUpdateRegistroCommand(_RegistroOld);

                // Mappings are fetched with the old registry and the current series, the values
                // they carry before the change.
                BUS_Link_CampiOggetto_CampiCategoria_Collection coll = BUS_Link_CampiOggetto_CampiCategoria.GetByTestata(_AziendaBusiness, _CodOggetto, _CodCategoria, _ProgressivoTipo, _RegistroOld, _Serie);
                cmds.AddCommand(cmd);
                if (coll != null && coll.Count > 0)
                {
                    // The first mapping takes the new registry, while
                    // GetUpdateRegistroCampiCommand receives the old one as the value to replace.
                    coll[0].Registro = _Registro;
                    SqlCommand cmd2 = coll[0].GetUpdateRegistroCampiCommand(_RegistroOld);
                    cmds.AddCommand(cmd2);
                }
                TnetSql.ExecuteTransaction(cmds);
                return 0;
            }
            catch
            {
                return -1;
            }
        }

        private void AddParametersRegistro(SqlCommand cmd, string _RegistroOld)
        {
            AddParameters(cmd);
            SqlParameter param;
            if (_RegistroOld == null) param = new SqlParameter("@RegistroNuovo", System.DBNull.Value);
            else param = new SqlParameter("@RegistroNuovo", _RegistroOld);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);
            cmd.Parameters.Add(param);
        }

        public SqlCommand GetUpdateCategoriaCommand(int _CategoriaOld)
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();

            AddParameters(cmd);

            // The old category is an int and cannot be null, so unlike the Serie and Registro
            // variants there is no DBNull branch.
            SqlParameter paramCategoriaOld = new SqlParameter("@CategoriaOld", _CategoriaOld);
            paramCategoriaOld.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(paramCategoriaOld);

            cmd.CommandText = "UPDATE " + "BUS_LinkOggettiCategorie " +
                "SET " +
                "TipologiaOggetto = @TipologiaOggetto, " +
                "ArchiviazioneAutomatica = @ArchiviazioneAutomatica, " +
                "FascicoloAutomatico = @FascicoloAutomatico," +
                "TabellaGestionale = @TabellaGestionale," +
                "Registro= @Registro," +
                "CodCategoria = @CodCategoria," +
                "ArchiviazioneConBarcode = @ArchiviazioneConBarcode " +
                "WHERE AziendaBusiness = @AziendaBusiness AND CodOggetto = @CodOggetto AND " +
                "ProgressivoTipo = @ProgressivoTipo AND CodCategoria = @CategoriaOld AND Serie = @Serie AND Registro = @Registro AND FiltroWhere = @FiltroWhere ";
            return cmd;
        }

        /// <summary>
        /// Moves this link row from _CategoriaOld to the CodCategoria already set on the object.
        /// Unlike UpdateSerie and UpdateRegistro, the second command comes from
        /// GetDeleteCategoriaCampiCommand on the first linked mapping. The category change is
        /// therefore paired with a delete on the mapping table rather than an update. Returns 0 on
        /// completion and -1 on any exception.
        /// </summary>
        public int UpdateCategoria(int _CategoriaOld)
        {
            try
            {
                TnetSqlCommandCollection cmds = new TnetSqlCommandCollection();
                SqlCommand cmd = GetUpdateCategoriaCommand(_CategoriaOld);

                // The mappings are searched under the old category, where they are filed before
                // the change.
                BUS_Link_CampiOggetto_CampiCategoria_Collection coll = BUS_Link_CampiOggetto_CampiCategoria.GetByTestata(_AziendaBusiness, _CodOggetto, _CategoriaOld, _ProgressivoTipo, _Registro, _Serie);
                cmds.AddCommand(cmd);
                if (coll != null && coll.Count > 0)
                {
                    // coll[0] gets the new category before its delete command is built; which rows
                    // that command removes depends on GetDeleteCategoriaCampiCommand.
                    coll[0].CodCategoria = _CodCategoria;
                    SqlCommand cmd2 = coll[0].GetDeleteCategoriaCampiCommand();
                    cmds.AddCommand(cmd2);
                }
                TnetSql.ExecuteTransaction(cmds);
                return 0;
            }
            catch
            {
                return -1;
            }
        }

        private void AddParametersCategoria(SqlCommand cmd, string _CategoriaOld)
        {
            AddParameters(cmd);
            SqlParameter param;
            if (_CategoriaOld == null) param = new SqlParameter("@CategoriaOld", System.DBNull.Value);
            else param = new SqlParameter("@CategoriaOld", _CategoriaOld);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);
            cmd.Parameters.Add(param);
        }

        /// <summary>
        /// Returns one link row for the company, object and category. It prefers the first row
        /// whose ArchiviazioneAutomatica is exactly "S", compared case-sensitively. Example: three
        /// matches flagged N, S, N return the second, three flagged N, N, N return the first, and
        /// no match returns null.
        /// </summary>
        public static BUS_LinkOggettiCategorie GetTipoOggetto(Object par_AziendaBusiness, Object par_CodOggetto, Object par_CodCategoria)
        {
            BUS_LinkOggettiCategorie_Query q = new BUS_LinkOggettiCategorie_Query();
            q.AddWhereUguale("AziendaBusiness", par_AziendaBusiness);
            q.AddWhereUguale("CodOggetto", par_CodOggetto);
            q.AddWhereUguale("CodCategoria", par_CodCategoria);
            BUS_LinkOggettiCategorie_Collection coll = q.GetCollection();
            if (coll.Count > 0)
            {
                // List.Find scans in collection order and stops at the first row that satisfies
                // the predicate.
                BUS_LinkOggettiCategorie cat = coll.Find(delegate (BUS_LinkOggettiCategorie x) { return x.ArchiviazioneAutomatica == "S"; });
                if (cat != null)
                    return cat;
                else
                    return coll[0];
            }
            return null;
        }



        /// <summary>
        /// Picks the link row for a company, object and category, using the document IdDocumento to
        /// break ties. One match is returned directly, and no match gives null. With several
        /// matches, it reads the document's saved key fields and looks the document up in the
        /// object's management table to get its type. It then returns the single link row with that
        /// TipologiaOggetto. Any path that does not reach exactly one match returns null.
        /// </summary>
        public static BUS_LinkOggettiCategorie GetTipoOggettoBF(Object par_AziendaBusiness, Object par_CodOggetto, Object par_CodCategoria, int IdDocumento)
        {
            BUS_LinkOggettiCategorie_Query q = new BUS_LinkOggettiCategorie_Query();
            q.AddWhereUguale("AziendaBusiness", par_AziendaBusiness);
            q.AddWhereUguale("CodOggetto", par_CodOggetto);
            q.AddWhereUguale("CodCategoria", par_CodCategoria);
            BUS_LinkOggettiCategorie_Collection coll = q.GetCollection();
            if (coll.Count > 0)
            {
                if (coll.Count == 1)
                {
                    return coll[0];
                }
                else
                {
                    // The tie-break needs the object's type column, management table and
                    // saved-field list; if any of the three is empty the method falls through to
                    // null.
                    BUS_Oggetti bus_oggetti = BUS_Oggetti.GetByPk(par_CodOggetto);
                    if(bus_oggetti!=null)
                    {
                        if (!string.IsNullOrEmpty(bus_oggetti.CampoTipoDoc) && !string.IsNullOrEmpty(bus_oggetti.TabellaGestionale) && !string.IsNullOrEmpty(bus_oggetti.CampiSalvataggioDoc))
                        {
                            // The query is built in two parts, this FROM/WHERE tail and a Select
                            // list built below. Each chosen field adds an "is not null" test, so
                            // only a row with all of them filled qualifies. Principale='S'
                            // restricts it to the main saved record.
                            string query = " FROM [BUS_SalvataggioDoc]   where [CodiceCategoria]=" + par_CodCategoria.ToString() + " and [ChiaveRecordCategoria]=" + IdDocumento +" And Principale='S'  ";
                            string query_Select = "Select ";

                            // CampiSalvataggioDoc is a comma-separated list, and a field whose
                            // trimmed, lower-cased name is codditt is left out. Example:
                            // "CodDitt,Anno,Numero" yields "Select Anno , Numero FROM
                            // [BUS_SalvataggioDoc] where ... And Anno is not null And Numero is
                            // not null".
                            string[] fields = bus_oggetti.CampiSalvataggioDoc.Split(',');
                            // first suppresses the separator before the first kept field, so a
                            // skipped codditt in first position leaves no leading comma.
                            bool first = true;

                            foreach (string campo in fields)
                            {
                                if (campo.Trim().ToLower() != "codditt")
                                {
                                    if (!first)
                                    {
                                        query_Select += " , ";                                        
                                    }
                                    else
                                        first = false;
                                    query_Select += campo;
                                    query += " And " + campo + " is not null";
                                }
                            }
                            query = query_Select + query;
                            // dt holds the saved key values of the document. dt_Filter describes
                            // the same query, and its ColumnName and ProviderType columns give the
                            // SQL type of each selected column.
                            DataTable dt= TnetSql.ExecuteReader(query);
                            DataTable dt_Filter = TnetSql.GetSchemaTable(query);

                            if (dt!=null)
                            {
                                if(dt.Rows.Count>0)
                                {
                                    // Only the first row of dt is used. Each of its columns
                                    // becomes one equality term and one parameter named after the
                                    // column. Example: columns Anno and Numero give " WHERE Anno =
                                    // @Anno AND Numero = @Numero".
                                    SqlCommand cmd = new SqlCommand();

                                    string where =  "";
                                    bool firstR = true;
                                    foreach (DataColumn col in dt.Columns)
                                    {

                                        if (!firstR)
                                            where += " AND ";
                                        else
                                        {
                                            where += " WHERE ";
                                            firstR = false;
                                        }

                                        where += col.ColumnName + " = @" + col.ColumnName;

                                        // Values are passed as strings obtained by ToString and
                                        // then typed from the matching schema row.
                                        string valore = dt.Rows[0][col.ColumnName].ToString();

                                        SqlParameter paramNew = new SqlParameter("@" + col.ColumnName, valore);

                                        foreach (DataRow dr in dt_Filter.Rows)
                                        {
                                            if(dr["ColumnName"].ToString()== col.ColumnName.ToString())
                                            {
                                                // ProviderType is cast to SqlDbType. The parameter
                                                // is added only when a schema row with the same
                                                // column name is found, and the inner loop stops at
                                                // the first such row.
                                                paramNew.SqlDbType = (SqlDbType)(int)dr["ProviderType"];
                                                cmd.Parameters.Add(paramNew);
                                                break;
                                            }
                                        }
                                    }

                                    string query2 = " Select " + bus_oggetti.CampoTipoDoc + " FROM " + bus_oggetti.TabellaGestionale + where;
                                    cmd.CommandText = query2;
                                    // This read goes through ExecuteReaderBus with the company
                                    // code, unlike the two earlier reads through ExecuteReader and
                                    // GetSchemaTable.
                                    DataTable dt2= TnetSql.ExecuteReaderBus(cmd, par_AziendaBusiness.ToString());

                                    if (dt2 != null)
                                        if (dt2.Rows.Count > 0)
                                        {
                                            // The first column of the first row is taken as the
                                            // document type, and the link lookup is repeated with
                                            // it as TipologiaOggetto. A result is returned only
                                            // when exactly one row matches.
                                            q = new BUS_LinkOggettiCategorie_Query();
                                            q.AddWhereUguale("AziendaBusiness", par_AziendaBusiness);
                                            q.AddWhereUguale("CodOggetto", par_CodOggetto);
                                            q.AddWhereUguale("CodCategoria", par_CodCategoria);
                                            q.AddWhereUguale("TipologiaOggetto", dt2.Rows[0][0].ToString());
                                            coll = q.GetCollection();
                                            if (coll.Count > 0)
                                            {
                                                if (coll.Count == 1)
                                                {
                                                    return coll[0];
                                                }
                                            }
                                        }

                                }
                            }

                        }                        
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Lists the distinct object codes linked to a category, limited to one company when
        /// par_AziendaBusiness is non-empty. Returns an empty list, not null, when nothing matches
        /// or the read yields no table.
        /// </summary>
        public static List<string> GetOggettiByCodCategoria(string par_AziendaBusiness, int par_CodCategoria)
        {
            List<string> ListCodOggetto = new List<string>();
            TnetSqlCommandCollection cmds = new TnetSqlCommandCollection();
            string query = "SELECT DISTINCT CodOggetto from  BUS_LinkOggettiCategorie  WHERE  CodCategoria = " + par_CodCategoria;
            if(!string.IsNullOrEmpty(par_AziendaBusiness) )
            {
                // The company code is embedded in the text with each single quote doubled, so O'B
                // becomes 'O''B'.
                query += "    AND  AziendaBusiness = '" + par_AziendaBusiness.Replace("'", "''") + "'";
            }
            SqlCommand cmd = new SqlCommand(query);
            cmds.AddCommand(cmd);
            DataTable dt = TnetSql.ExecuteReader(query);
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    // Field<string> turns a database NULL into a null entry in the list.
                    ListCodOggetto = dt.AsEnumerable().Select(r => r.Field<string>("CodOggetto")).ToList();
                }
            }

            return ListCodOggetto;
        }


        /// <summary>
        /// Filters on seven columns at once: company, object, category, type, series, registry and
        /// filter. It returns null instead of an empty collection. The two shorter overloads below
        /// narrow the filter to company and object, or to company alone, and keep the same null
        /// rule.
        /// </summary>
        public static BUS_LinkOggettiCategorie_Collection GetAllCollection(Object par_AziendaBusiness, Object par_CodOggetto, Object par_CodCategoria, Object par_TipologiaOggetto, Object par_Serie, Object par_Registro, Object par_FiltroWhere)
        {
            BUS_LinkOggettiCategorie_Query q = new BUS_LinkOggettiCategorie_Query();
            q.AddWhereUguale("AziendaBusiness", par_AziendaBusiness);
            q.AddWhereUguale("CodOggetto", par_CodOggetto);
            q.AddWhereUguale("CodCategoria", par_CodCategoria);
            q.AddWhereUguale("TipologiaOggetto", par_TipologiaOggetto);
            q.AddWhereUguale("Serie", par_Serie);
            q.AddWhereUguale("Registro", par_Registro);
            q.AddWhereUguale("FiltroWhere", par_FiltroWhere);
            BUS_LinkOggettiCategorie_Collection coll = q.GetCollection();
            if (coll.Count > 0) return coll;
            return null;
        }


        public static BUS_LinkOggettiCategorie_Collection GetAllCollection(Object par_AziendaBusiness, Object par_CodOggetto)
        {
            BUS_LinkOggettiCategorie_Query q = new BUS_LinkOggettiCategorie_Query();
            q.AddWhereUguale("AziendaBusiness", par_AziendaBusiness);
            q.AddWhereUguale("CodOggetto", par_CodOggetto);
            BUS_LinkOggettiCategorie_Collection coll = q.GetCollection();
            if (coll.Count > 0) return coll;
            return null;
        }


        public static BUS_LinkOggettiCategorie_Collection GetAllCollection(Object par_AziendaBusiness)
        {
            BUS_LinkOggettiCategorie_Query q = new BUS_LinkOggettiCategorie_Query();
            q.AddWhereUguale("AziendaBusiness", par_AziendaBusiness);
            BUS_LinkOggettiCategorie_Collection coll = q.GetCollection();
            if (coll.Count > 0) return coll;
            return null;
        }
        /// <summary>
        /// Searches by company, object, type, series and registry, leaving category,
        /// ProgressivoTipo and FiltroWhere open, so rows from several categories can come back;
        /// null when nothing matches.
        /// </summary>
        public static BUS_LinkOggettiCategorie_Collection GetBy(Object par_azienda, Object par_oggetto, Object par_tipologiaOggetto, Object par_serie, Object par_registro)
        {
            BUS_LinkOggettiCategorie_Query q = new BUS_LinkOggettiCategorie_Query();
            q.AddWhereUguale("AziendaBusiness", par_azienda);
            q.AddWhereUguale("CodOggetto", par_oggetto);
            q.AddWhereUguale("TipologiaOggetto", par_tipologiaOggetto);
            q.AddWhereUguale("Serie", par_serie);
            q.AddWhereUguale("Registro", par_registro);
            BUS_LinkOggettiCategorie_Collection coll = q.GetCollection();
            if (coll.Count > 0) return coll;
            return null;
        }

        // CONTROLLO SE CI SONO RECORD
        public static bool GetChekVerificaWhereFascicoloAutomatico(Dictionary<string, string> ListCampiValoreChiave, string tabellaGestionale, string FiltroWhere, string AziendaBusiness)
        {
            // Returns true when tabellaGestionale has at least one row that satisfies the stored
            // filter FiltroWhere and the given column values. FiltroWhere must not be null, since
            // Trim is called on it, and a blank filter adds no condition. With a blank filter and
            // a null dictionary there is no WHERE at all, so any row in the table gives true.
            SqlCommand cmd = new SqlCommand();
           
            string queryFrom = " From [" + tabellaGestionale + "] ";
            string queryWhere = "";
            
            if (FiltroWhere.Trim() != string.Empty)
            {
                // The filter is wrapped in parentheses so an OR inside it stays grouped and cannot
                // escape the AND terms appended after it.
                queryWhere = " Where (" + FiltroWhere + ")";
            }

            if (ListCampiValoreChiave != null)
            {
                // 1=1 gives the key terms a WHERE to attach to when there is no filter, so every
                // term can begin with AND. Example: an empty filter and {Numero: "15"} give "
                // Where 1=1  AND Numero = @Numero".
                if (queryWhere == "")
                    queryWhere += " Where 1=1 ";
                foreach (KeyValuePair<string, string> valorePk in ListCampiValoreChiave)
                {
                    // A key is used only when filtro.GetSysColumnsType finds that column of the
                    // table for this company; otherwise it is dropped without notice, which widens
                    // the match. Its descrizione is mapped to the parameter type by
                    // ClsUtilityCompareCampi.GetSqlDbType.
                    filtro infoCampo = filtro.GetSysColumnsType(AziendaBusiness, tabellaGestionale, valorePk.Key);

                    if (infoCampo != null)
                    {
                        queryWhere += " AND " + valorePk.Key + " = @" + valorePk.Key;
                        SqlParameter param;
                        param = new SqlParameter("@" + valorePk.Key, valorePk.Value);
                        param.SqlDbType = ClsUtilityCompareCampi.GetSqlDbType(infoCampo.descrizione);
                        cmd.Parameters.Add(param);
                    }
                }
            }

            string query = "select * " + queryFrom + queryWhere;

            cmd.CommandText = query;
           
            // The query runs through ExecuteReaderBus for the company, and only the number of
            // returned rows is examined.
            DataTable dt = TnetSql.ExecuteReaderBus(cmd, AziendaBusiness);

            return dt.Rows.Count > 0;
        }
        
        /// <summary>
        /// Tells whether any link row exists for company, object, type, series and registry,
        /// whatever the category. On true, collLinkOggetti holds the matches; on false it is set
        /// back to null, so null in the out value means no match.
        /// </summary>
        public static bool GetFascicoloAutomatico(Object par_aziendaBusiness, Object par_CodOggetto, Object par_tipologiaOggetto, Object par_serie, Object par_registro, out BUS_LinkOggettiCategorie_Collection collLinkOggetti)
        {
            collLinkOggetti = null;
            BUS_LinkOggettiCategorie_Query q = new BUS_LinkOggettiCategorie_Query();
            q.AddWhereUguale("AziendaBusiness", par_aziendaBusiness);
            q.AddWhereUguale("CodOggetto", par_CodOggetto);
            q.AddWhereUguale("TipologiaOggetto", par_tipologiaOggetto);
            q.AddWhereUguale("Serie", par_serie);
            q.AddWhereUguale("Registro", par_registro);
            
            collLinkOggetti = q.GetCollection();
            if (collLinkOggetti.Count > 0)
            {
                return true;
            }
            else
            {
                collLinkOggetti = null;
                return false;
            }
        }

        /// <summary>
        /// Lookup by company, object, series and registry across every type and category; null when
        /// nothing matches.
        /// </summary>
        public static BUS_LinkOggettiCategorie_Collection GetBy(Object par_AziendaBusiness, Object par_CodOggetto, Object par_Serie, Object par_Registro)
        {
            BUS_LinkOggettiCategorie_Query q = new BUS_LinkOggettiCategorie_Query();
            q.AddWhereUguale("AziendaBusiness", par_AziendaBusiness);
            q.AddWhereUguale("CodOggetto", par_CodOggetto);
            q.AddWhereUguale("Serie", par_Serie);
            q.AddWhereUguale("Registro", par_Registro);
            BUS_LinkOggettiCategorie_Collection coll = q.GetCollection();
            if (coll.Count > 0) return coll;
            return null;
        }

        /// <summary>
        /// Uses the same seven filters as the seven-argument GetAllCollection; null when nothing
        /// matches.
        /// </summary>
        public static BUS_LinkOggettiCategorie_Collection GetByTipo(Object par_azienda, Object par_oggetto, Object par_TipologiaOggetto, Object par_codCategoria, Object par_serie, Object par_registro, Object par_FiltroWhere)
        {
            BUS_LinkOggettiCategorie_Query q = new BUS_LinkOggettiCategorie_Query();
            q.AddWhereUguale("AziendaBusiness", par_azienda);
            q.AddWhereUguale("CodOggetto", par_oggetto);
            q.AddWhereUguale("TipologiaOggetto", par_TipologiaOggetto);
            q.AddWhereUguale("CodCategoria", par_codCategoria);
            q.AddWhereUguale("Serie", par_serie);
            q.AddWhereUguale("Registro", par_registro);
            q.AddWhereUguale("FiltroWhere", par_FiltroWhere);
            BUS_LinkOggettiCategorie_Collection coll = q.GetCollection();
            if (coll.Count > 0) return coll;
            return null;
        }
        /// <summary>
        /// Filters on the full key of the table, the same seven columns GetByPk uses, but returns
        /// the whole collection, or null, instead of the first row.
        /// </summary>
        public static BUS_LinkOggettiCategorie_Collection GetByProg(Object par_azienda, Object par_oggetto, Object par_ProgressivoTipo, Object par_codCategoria, Object par_serie, Object par_registro, Object par_filtroWhere)
        {
            BUS_LinkOggettiCategorie_Query q = new BUS_LinkOggettiCategorie_Query();
            q.AddWhereUguale("AziendaBusiness", par_azienda);
            q.AddWhereUguale("CodOggetto", par_oggetto);
            q.AddWhereUguale("ProgressivoTipo", par_ProgressivoTipo);
            q.AddWhereUguale("CodCategoria", par_codCategoria);
            q.AddWhereUguale("Serie", par_serie);
            q.AddWhereUguale("Registro", par_registro);
            q.AddWhereUguale("FiltroWhere", par_filtroWhere);
            BUS_LinkOggettiCategorie_Collection coll = q.GetCollection();
            if (coll.Count > 0) return coll;
            return null;
        }

        /// <summary>
        /// Finds rows for the same object, type, series and registry that sit under a category
        /// other than par_codCategoria, using AddWhereDiverso; null when there are none.
        /// </summary>
        public static BUS_LinkOggettiCategorie_Collection GetByDiversoDaCategoria(Object par_azienda, Object par_oggetto, Object par_tipologiaOggetto, Object par_codCategoria, Object par_serie, Object par_registro)
        {
            BUS_LinkOggettiCategorie_Query q = new BUS_LinkOggettiCategorie_Query();
            q.AddWhereUguale("AziendaBusiness", par_azienda);
            q.AddWhereUguale("CodOggetto", par_oggetto);
            q.AddWhereUguale("TipologiaOggetto", par_tipologiaOggetto);
            q.AddWhereDiverso("CodCategoria", par_codCategoria);
            q.AddWhereUguale("Serie", par_serie);
            q.AddWhereUguale("Registro", par_registro);
            BUS_LinkOggettiCategorie_Collection coll = q.GetCollection();
            if (coll.Count > 0) return coll;
            return null;
        }


        /// <summary>
        /// Same filter as the two-argument GetAllCollection, with the same null result on no match.
        /// </summary>
        public static BUS_LinkOggettiCategorie_Collection GetByAziendaOggetto(Object par_azienda, Object par_oggetto)
        {
            BUS_LinkOggettiCategorie_Query q = new BUS_LinkOggettiCategorie_Query();
            q.AddWhereUguale("AziendaBusiness", par_azienda);
            q.AddWhereUguale("CodOggetto", par_oggetto);
            BUS_LinkOggettiCategorie_Collection coll = q.GetCollection();
            if (coll.Count > 0) return coll;
            return null;
        }

        /// <summary>
        /// Replaces the destination company's link rows and field mappings for one object with
        /// copies of the origin company's rows. Four commands run in order: delete mappings, delete
        /// links, insert links, then insert mappings. Each insert is an INSERT ... SELECT with the
        /// company column swapped. All four go to one TnetSql.ExecuteTransaction call, and null
        /// arguments become empty strings. Returns true when the call completes and false on any
        /// exception.
        /// </summary>
        public static bool DuplicaAssociazioniOggettoAziende(string AziendaBusinessOrigine, string AziendaBusinessDestinazione, string codiceOggetto)
        {
            string errore = string.Empty;
            bool ret = true;
            try
            {
                TnetSqlCommandCollection cmds = new TnetSqlCommandCollection();

                string queryDeleteCampiOggCamp = "DELETE BUS_Link_CampiOggetto_CampiCategoria " +
                                                 " WHERE AziendaBusiness = @AziendaDestinazione AND CodOggetto = @CodOggetto";

                SqlCommand cmdDeleteCampiOggCamp = new SqlCommand(queryDeleteCampiOggCamp);
                cmdDeleteCampiOggCamp.Parameters.AddWithValue("@AziendaDestinazione", AziendaBusinessDestinazione ?? string.Empty);
                cmdDeleteCampiOggCamp.Parameters.AddWithValue("@CodOggetto", codiceOggetto ?? string.Empty);
                cmds.AddCommand(cmdDeleteCampiOggCamp);

                string queryDelete = "DELETE FROM BUS_LinkOggettiCategorie" +
                                   " WHERE AziendaBusiness = @AziendaDestinazione AND CodOggetto = @CodOggetto";

                SqlCommand cmdDelete = new SqlCommand(queryDelete);
                cmdDelete.Parameters.AddWithValue("@AziendaDestinazione", AziendaBusinessDestinazione ?? string.Empty);
                cmdDelete.Parameters.AddWithValue("@CodOggetto", codiceOggetto ?? string.Empty);
                cmds.AddCommand(cmdDelete);


                // If origin and destination are the same company, the deletes queued above have
                // already removed the rows these SELECTs read, so the object ends up with no rows
                // at all.
                string queryLink = "INSERT INTO BUS_LinkOggettiCategorie (AziendaBusiness,CodOggetto,ProgressivoTipo,CodCategoria,Serie,TipologiaOggetto,ArchiviazioneAutomatica,FascicoloAutomatico,TabellaGestionale,ArchiviazioneConBarcode, Registro, wmt_Codice, FiltroWhere,FascicoliAutomaticiContabilizzazione,ArchiviazioneAutomaticaMassiva)" +
                        " SELECT @AziendaDestinazione,CodOggetto,ProgressivoTipo,CodCategoria,Serie,TipologiaOggetto,ArchiviazioneAutomatica,FascicoloAutomatico,TabellaGestionale,ArchiviazioneConBarcode, Registro, wmt_Codice, FiltroWhere,FascicoliAutomaticiContabilizzazione,ArchiviazioneAutomaticaMassiva" +
                        " FROM BUS_LinkOggettiCategorie" +
                        " WHERE AziendaBusiness = @AziendaOrigine AND CodOggetto = @CodOggetto";

                SqlCommand cmdInsertLink = new SqlCommand(queryLink);
                cmdInsertLink.Parameters.AddWithValue("@AziendaDestinazione", AziendaBusinessDestinazione ?? string.Empty);
                cmdInsertLink.Parameters.AddWithValue("@AziendaOrigine", AziendaBusinessOrigine ?? string.Empty);
                cmdInsertLink.Parameters.AddWithValue("@CodOggetto", codiceOggetto ?? string.Empty);
                cmds.AddCommand(cmdInsertLink);
                // Mappings keep their series, registry, category and ProgressivoTipo, so they line
                // up with the link rows copied by the previous command.
                string queryInsertCampi = "INSERT INTO BUS_Link_CampiOggetto_CampiCategoria (AziendaBusiness, CodOggetto, ProgressivoTipo, CodCategoria, Serie, CodiceCampoBed, NomeCampoBus, Registro) SELECT @AziendaDestinazione, CodOggetto, ProgressivoTipo, CodCategoria, Serie, CodiceCampoBed, NomeCampoBus, Registro FROM BUS_Link_CampiOggetto_CampiCategoria  WHERE AziendaBusiness = @AziendaOrigine AND CodOggetto = @CodOggetto";
                SqlCommand cmdInsertCampi = new SqlCommand(queryInsertCampi);
                cmdInsertCampi.Parameters.AddWithValue("@AziendaDestinazione", AziendaBusinessDestinazione ?? string.Empty);
                cmdInsertCampi.Parameters.AddWithValue("@AziendaOrigine", AziendaBusinessOrigine ?? string.Empty);
                cmdInsertCampi.Parameters.AddWithValue("@CodOggetto", codiceOggetto ?? string.Empty);
                cmds.AddCommand(cmdInsertCampi);

                TnetSql.ExecuteTransaction(cmds);

                ret = true;
            }
            catch (Exception ex)
            {
                errore = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Company-wide form of DuplicaAssociazioniOggettoAziende. Every link row and mapping of
        /// the destination company is deleted and replaced by copies of all the origin company's
        /// rows. The deletes and inserts run in the same order within one transaction call. On
        /// failure it returns false and puts the exception message in errore; on success errore is
        /// empty.
        /// </summary>
        public static bool DuplicaAssociazioneTraAziende(string AziendaBusinessOrigine, string AziendaBusinessDestinazione, out string errore)
        {
            errore = string.Empty;
            bool ret = true;
            try
            {
                TnetSqlCommandCollection cmds = new TnetSqlCommandCollection();

                string queryDeleteCampiOggCamp = "DELETE FROM BUS_Link_CampiOggetto_CampiCategoria WHERE AziendaBusiness=@AziendaDestinazione";

                SqlCommand cmdDeleteCampiOggCamp = new SqlCommand(queryDeleteCampiOggCamp);
                cmdDeleteCampiOggCamp.Parameters.AddWithValue("@AziendaDestinazione", AziendaBusinessDestinazione ?? string.Empty);
                cmds.AddCommand(cmdDeleteCampiOggCamp);

                string queryDelete = "DELETE FROM BUS_LinkOggettiCategorie WHERE AziendaBusiness=@AziendaDestinazione";

                SqlCommand cmdDelete = new SqlCommand(queryDelete);
                cmdDelete.Parameters.AddWithValue("@AziendaDestinazione", AziendaBusinessDestinazione ?? string.Empty);
                cmds.AddCommand(cmdDelete);


                // The column order differs from DuplicaAssociazioniOggettoAziende, but here the
                // INSERT list and the SELECT list match position by position, which is what
                // decides where each value lands.
                string queryLink = "INSERT INTO BUS_LinkOggettiCategorie (AziendaBusiness, CodOggetto, ProgressivoTipo, CodCategoria, TipologiaOggetto, ArchiviazioneAutomatica, Serie, FascicoloAutomatico, TabellaGestionale, ArchiviazioneConBarcode, Registro, wmt_Codice, FiltroWhere, FascicoliAutomaticiContabilizzazione,ArchiviazioneAutomaticaMassiva) " +
                                   "  Select @AziendaDestinazione ,CodOggetto, ProgressivoTipo, CodCategoria, TipologiaOggetto, ArchiviazioneAutomatica, Serie, FascicoloAutomatico, TabellaGestionale, ArchiviazioneConBarcode, Registro, wmt_Codice, FiltroWhere,FascicoliAutomaticiContabilizzazione,ArchiviazioneAutomaticaMassiva FROM BUS_LinkOggettiCategorie " +
                                    " WHERE AziendaBusiness=@AziendaOrigine";

                SqlCommand cmdInsertLink = new SqlCommand(queryLink);
                cmdInsertLink.Parameters.AddWithValue("@AziendaDestinazione", AziendaBusinessDestinazione ?? string.Empty);
                cmdInsertLink.Parameters.AddWithValue("@AziendaOrigine", AziendaBusinessOrigine ?? string.Empty);
                cmds.AddCommand(cmdInsertLink);

                string queryInsertCampi = "INSERT INTO BUS_Link_CampiOggetto_CampiCategoria (AziendaBusiness, CodOggetto, ProgressivoTipo, CodCategoria, NomeCampoBus, CodiceCampoBed, Serie, Registro) " +
                                          "SELECT @AziendaDestinazione, CodOggetto, ProgressivoTipo, CodCategoria, NomeCampoBus, CodiceCampoBed, Serie, Registro " +
                                          "FROM BUS_Link_CampiOggetto_CampiCategoria " +
                                          "WHERE AziendaBusiness=@AziendaOrigine";

                SqlCommand cmdInsertCampi = new SqlCommand(queryInsertCampi);
                cmdInsertCampi.Parameters.AddWithValue("@AziendaDestinazione", AziendaBusinessDestinazione ?? string.Empty);
                cmdInsertCampi.Parameters.AddWithValue("@AziendaOrigine", AziendaBusinessOrigine ?? string.Empty);
                cmds.AddCommand(cmdInsertCampi);

                TnetSql.ExecuteTransaction(cmds);

                ret = true;
            }
            catch (Exception ex)
            {
                errore = ex.Message;
                ret = false;
            }
            return ret;
        }

        public static bool DuplicaAssociazioneCategorieOggetto(int iCodiceCategoria, string aziendaBus, string codiceOggetto, out string errore)
        {
            errore = string.Empty;
            bool ret = true;
            try
            {
            }
            catch (Exception ex)
            {
                errore = ex.Message;
                ret = false;
            }
            return ret;
        }



        #region Proprietà
        /// <summary>
        /// Each field backs one table column, and AddParameters sends any null string or int field
        /// as DBNull.
        /// </summary>
        private string _AziendaBusiness;

        public string AziendaBusiness
        {
            get
            {
                return _AziendaBusiness;
            }
            set
            {
                _AziendaBusiness = value;
            }
        }
        private string _CodOggetto;

        public string CodOggetto
        {
            get
            {
                return _CodOggetto;
            }
            set
            {
                _CodOggetto = value;
            }
        }
        /// <summary>
        /// ProgressivoTipo, CodCategoria, Serie, Registro and FiltroWhere belong to the WHERE key
        /// of Update, GetUpdateCommand and GetDeleteCommand. Changing them on a loaded object and
        /// then calling Update therefore targets a different row. Update(objOriginale) or the
        /// UpdateSerie, UpdateRegistro and UpdateCategoria methods handle such changes.
        /// </summary>
        private Nullable<int> _ProgressivoTipo;

        public Nullable<int> ProgressivoTipo
        {
            get
            {
                return _ProgressivoTipo;
            }
            set
            {
                _ProgressivoTipo = value;
            }
        }
        private Nullable<int> _CodCategoria;

        public Nullable<int> CodCategoria
        {
            get
            {
                return _CodCategoria;
            }
            set
            {
                _CodCategoria = value;
            }
        }
        private string _TipologiaOggetto;

        public string TipologiaOggetto
        {
            get
            {
                return _TipologiaOggetto;
            }
            set
            {
                _TipologiaOggetto = value;
            }
        }
        private string _ArchiviazioneAutomatica;

        public string ArchiviazioneAutomatica
        {
            get
            {
                return _ArchiviazioneAutomatica;
            }
            set
            {
                _ArchiviazioneAutomatica = value;
            }
        }
        private string _Serie;

        public string Serie
        {
            get
            {
                return _Serie;
            }
            set
            {
                _Serie = value;
            }
        }
        private string _FascicoloAutomatico;

        public string FascicoloAutomatico
        {
            get
            {
                return _FascicoloAutomatico;
            }
            set
            {
                _FascicoloAutomatico = value;
            }
        }
        private string _TabellaGestionale;

        public string TabellaGestionale
        {
            get
            {
                return _TabellaGestionale;
            }
            set
            {
                _TabellaGestionale = value;
            }
        }
        private string _ArchiviazioneConBarcode;

        public string ArchiviazioneConBarcode
        {
            get
            {
                return _ArchiviazioneConBarcode;
            }
            set
            {
                _ArchiviazioneConBarcode = value;
            }
        }
        private string _Registro;

        public string Registro
        {
            get
            {
                return _Registro;
            }
            set
            {
                _Registro = value;
            }
        }
        private string _FiltroWhere;

        public string FiltroWhere
        {
            get
            {
                return _FiltroWhere;
            }
            set
            {
                _FiltroWhere = value;
            }
        }
        private Nullable<int> _wmt_Codice;

        public Nullable<int> wmt_Codice
        {
            get
            {
                return _wmt_Codice;
            }
            set
            {
                _wmt_Codice = value;
            }
        }
        private string _FascicoliAutomaticiContabilizzazione;

        public string FascicoliAutomaticiContabilizzazione
        {
            get
            {
                return _FascicoliAutomaticiContabilizzazione;
            }
            set
            {
                _FascicoliAutomaticiContabilizzazione = value;
            }
        }
        private string _ArchiviazioneAutomaticaMassiva;

        public string ArchiviazioneAutomaticaMassiva
        {
            get
            {
                return _ArchiviazioneAutomaticaMassiva;
            }
            set
            {
                _ArchiviazioneAutomaticaMassiva = value;
            }
        }
        #endregion
        #region Proprietà NotNullable
        /// <summary>
        /// The NN_ properties give null-free ints: Convert.ToInt32 turns a null Nullable&lt;int&gt;
        /// into 0, and any conversion error also yields 0.
        /// </summary>
        public int NN_ProgressivoTipo
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_ProgressivoTipo);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_CodCategoria
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_CodCategoria);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public int NN_wmt_Codice
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_wmt_Codice);
                }
                catch
                {
                    return 0;
                }
            }
        }
        #endregion
        #region IsNew
        /// <summary>
        /// True for objects built by the constructor and false for those produced by
        /// GetByReaderRow; Save and GetSaveCommand use it to choose between insert and update.
        /// </summary>
        private bool _IsNew;
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }
        #endregion

		/// <summary>
		/// Flag columns start as "N" and TipologiaOggetto and TabellaGestionale as empty strings,
		/// so a new row sends those values rather than DBNull; every other field starts null.
		/// </summary>
		public BUS_LinkOggettiCategorie()
		{
			_IsNew=true;
            _TipologiaOggetto="";
            _ArchiviazioneAutomatica="N";
            _FascicoloAutomatico="N";
            _TabellaGestionale="";
            _ArchiviazioneConBarcode="N";
            _FascicoliAutomaticiContabilizzazione="N";
            _ArchiviazioneAutomaticaMassiva="N";
		}

		#region GetByReader

		/// <summary>
		/// Maps the current reader row to an entity. Every listed column must exist in the reader,
		/// or the indexer throws. A DBNull column is skipped and the constructor default stays, so
		/// a NULL ArchiviazioneAutomatica reads back as "N" and a NULL Serie as null.
		/// </summary>
		private static BUS_LinkOggettiCategorie GetByReaderRow(SqlDataReader rd)
		{
			BUS_LinkOggettiCategorie retItem = new BUS_LinkOggettiCategorie();

			
			
			if (rd["AziendaBusiness"] != System.DBNull.Value) retItem.AziendaBusiness = Convert.ToString(rd["AziendaBusiness"]);
			
			if (rd["CodOggetto"] != System.DBNull.Value) retItem.CodOggetto = Convert.ToString(rd["CodOggetto"]);
			
			if (rd["ProgressivoTipo"] != System.DBNull.Value) retItem.ProgressivoTipo = Convert.ToInt32(rd["ProgressivoTipo"]);
			
			if (rd["CodCategoria"] != System.DBNull.Value) retItem.CodCategoria = Convert.ToInt32(rd["CodCategoria"]);
			
			if (rd["TipologiaOggetto"] != System.DBNull.Value) retItem.TipologiaOggetto = Convert.ToString(rd["TipologiaOggetto"]);
			
			if (rd["ArchiviazioneAutomatica"] != System.DBNull.Value) retItem.ArchiviazioneAutomatica = Convert.ToString(rd["ArchiviazioneAutomatica"]);
			
			if (rd["Serie"] != System.DBNull.Value) retItem.Serie = Convert.ToString(rd["Serie"]);
			
			if (rd["FascicoloAutomatico"] != System.DBNull.Value) retItem.FascicoloAutomatico = Convert.ToString(rd["FascicoloAutomatico"]);
			
			if (rd["TabellaGestionale"] != System.DBNull.Value) retItem.TabellaGestionale = Convert.ToString(rd["TabellaGestionale"]);
			
			if (rd["ArchiviazioneConBarcode"] != System.DBNull.Value) retItem.ArchiviazioneConBarcode = Convert.ToString(rd["ArchiviazioneConBarcode"]);
			
			if (rd["Registro"] != System.DBNull.Value) retItem.Registro = Convert.ToString(rd["Registro"]);
			
			if (rd["FiltroWhere"] != System.DBNull.Value) retItem.FiltroWhere = Convert.ToString(rd["FiltroWhere"]);
			
			if (rd["wmt_Codice"] != System.DBNull.Value) retItem.wmt_Codice = Convert.ToInt32(rd["wmt_Codice"]);
			
			if (rd["FascicoliAutomaticiContabilizzazione"] != System.DBNull.Value) retItem.FascicoliAutomaticiContabilizzazione = Convert.ToString(rd["FascicoliAutomaticiContabilizzazione"]);
			
			if (rd["ArchiviazioneAutomaticaMassiva"] != System.DBNull.Value) retItem.ArchiviazioneAutomaticaMassiva = Convert.ToString(rd["ArchiviazioneAutomaticaMassiva"]);
			
			// Marks the object as loaded so Save updates it instead of inserting.
			retItem.IsNew=false;

			return retItem;
		}

		#endregion

		#region Ad Hoc Methods
        /// <summary>
        /// Loads every row without a filter; GetByDataReader returns an empty collection rather
        /// than null when the table is empty.
        /// </summary>
        public static BUS_LinkOggettiCategorie_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM " + "BUS_LinkOggettiCategorie" + " "));
        }

        /// <summary>
        /// ColsOrder is placed directly in the SQL text, so VerificaOrdinamento checks it first.
        /// </summary>
        public static BUS_LinkOggettiCategorie_Collection GetAllCollection_Ord(string ColsOrder)
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM " + "BUS_LinkOggettiCategorie" + " ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }

        /// <summary>
        /// Same full read as GetAllCollection, returned as the DataTable produced by
        /// TnetSql.ExecuteReader.
        /// </summary>
        public static DataTable GetAllDatatable()
        {
            return TnetSql.ExecuteReader("SELECT * FROM " + "BUS_LinkOggettiCategorie");
        }

        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            return TnetSql.ExecuteReader("SELECT * FROM " + "BUS_LinkOggettiCategorie" + " ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
        }

        /// <summary>
        /// Accepts a comma-separated list of names made of word characters, dots and square
        /// brackets, each optionally followed by ASC or DESC in any case. Example: "CodOggetto,
        /// [Serie] desc" passes, while "Serie)" throws ArgumentException. A null or empty value is
        /// returned unchanged without the check.
        /// </summary>
        private static string VerificaOrdinamento(string ColsOrder)
        {
            if (!String.IsNullOrEmpty(ColsOrder) && !System.Text.RegularExpressions.Regex.IsMatch(ColsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?(\s*,\s*[\w\.\[\]]+(\s+(ASC|DESC))?)*\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                throw new ArgumentException("Ordinamento non valido", "ColsOrder");
            return ColsOrder;
        }

        #endregion
	}
}
