/*
 * Maps rows of AS_ImprontaInf_DitteBFDitteImpronta to entity objects and back; each row pairs a
 * CodiceDittaBF with a CodiceAnagrafeDittaImprInf and carries a one-character Predefinito flag.
 * Reads go through ReadCollection, which opens its own connection, runs a command and turns each
 * row into an entity with one of two row readers. The second reader also fills a description taken
 * from a join. Writes build parameterised INSERT, UPDATE and DELETE commands keyed on the two code
 * columns, and Save chooses insert or update from IsNew. A companion collection carries a
 * pagination total, and a query class feeds EntityQuery-built commands into the same reader.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using System.Collections.Generic;

namespace DB
{
       public class AS_ImprontaInf_DitteBFDitteImpronta : EntityGeneric {
              string _CodiceDittaBF;
              string _CodiceAnagrafeDittaImprInf;
              string _Predefinito;
              /// <summary>
              /// Decides whether Save and GetSaveCommand insert or update; it is not a table
              /// column.
              /// </summary>
              bool _IsNew;
              /// <summary>
              /// Filled only by the description reader and never written back by insert or update.
              /// </summary>
              string _DescrDittaImpronta;

              public string CodiceDittaBF { get => _CodiceDittaBF; set => _CodiceDittaBF = value; }
              public string CodiceAnagrafeDittaImprInf { get => _CodiceAnagrafeDittaImprInf; set => _CodiceAnagrafeDittaImprInf = value; }
              public string Predefinito { get => _Predefinito; set => _Predefinito = value; }
              public bool IsNew { get => _IsNew; set => _IsNew = value; }
              public string DescrDittaImpronta { get => _DescrDittaImpronta; set => _DescrDittaImpronta = value; }

              public AS_ImprontaInf_DitteBFDitteImpronta() {
                     // New instances are inserted by Save, which then marks them not new; rows read
                     // from the database start not new, so they get updated instead.
                     _IsNew = true;
                     // Default flag for new rows; GetByReaderRow keeps this value when the column
                     // is NULL.
                     _Predefinito = "N";
              }

              /// <summary>
              /// Copies the three table columns and leaves any NULL column at its constructor
              /// default (null for the codes, "N" for Predefinito). It then marks the entity as
              /// already stored.
              /// </summary>
              private static AS_ImprontaInf_DitteBFDitteImpronta GetByReaderRow(SqlDataReader rd) {
                     AS_ImprontaInf_DitteBFDitteImpronta entity = new AS_ImprontaInf_DitteBFDitteImpronta();
                     if (rd["CodiceDittaBF"] != DBNull.Value) entity.CodiceDittaBF = Convert.ToString(rd["CodiceDittaBF"]);
                     if (rd["CodiceAnagrafeDittaImprInf"] != DBNull.Value) entity.CodiceAnagrafeDittaImprInf = Convert.ToString(rd["CodiceAnagrafeDittaImprInf"]);
                     if (rd["Predefinito"] != DBNull.Value) entity.Predefinito = Convert.ToString(rd["Predefinito"]);
                     entity.IsNew = false;
                     return entity;
              }

              /// <summary>
              /// Needs a result set that also has a DescrDittaImpronta column, as produced by
              /// GetDitteImprontaConDescrizione; if that column is missing, the reader's name
              /// indexer throws.
              /// </summary>
              private static AS_ImprontaInf_DitteBFDitteImpronta GetByReaderRow_Descr(SqlDataReader rd) {
                     AS_ImprontaInf_DitteBFDitteImpronta entity = GetByReaderRow(rd);
                     if (rd["DescrDittaImpronta"] != DBNull.Value) entity.DescrDittaImpronta = Convert.ToString(rd["DescrDittaImpronta"]);
                     return entity;
              }

              /// <summary>
              /// Builds ORDER BY text only from known column names and ASC/DESC, taken from the
              /// caller's text. Each comma-separated item must be one column name, optionally in
              /// square brackets and matched case-insensitively, followed by at most one direction
              /// word. Anything else throws ArgumentException, including an empty or
              /// whitespace-only item such as the one after a trailing comma. Example: "predefinito
              /// desc, [CodiceDittaBF]" becomes "[Predefinito] DESC, [CodiceDittaBF]".
              /// </summary>
              private static string BuildOrderBy(string colsOrder) {
                     if (string.IsNullOrWhiteSpace(colsOrder))
                            throw new ArgumentException("Ordinamento non valido", "ColsOrder");

                     string[] allowed = { Columns.CodiceDittaBF, Columns.CodiceAnagrafeDittaImprInf, Columns.Predefinito };
                     List<string> parts = new List<string>();
                     foreach (string part in colsOrder.Split(',')) {
                            string[] tokens = part.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                            if (tokens.Length < 1 || tokens.Length > 2)
                                   throw new ArgumentException("Ordinamento non valido", "ColsOrder");

                            // Brackets are trimmed only from the ends of the token; the output
                            // uses the canonical name from Columns, so its casing and brackets
                            // come out the same for every input spelling.
                            string column = tokens[0].Trim('[', ']');
                            string matched = null;
                            foreach (string name in allowed) {
                                   if (string.Equals(name, column, StringComparison.OrdinalIgnoreCase)) matched = name;
                            }
                            if (matched == null)
                                   throw new ArgumentException("Ordinamento non valido", "ColsOrder");

                            // Without a direction word nothing is emitted, so SQL Server sorts
                            // that column ascending.
                            string direction = "";
                            if (tokens.Length == 2) {
                                   if (string.Equals(tokens[1], "ASC", StringComparison.OrdinalIgnoreCase)) direction = " ASC";
                                   else if (string.Equals(tokens[1], "DESC", StringComparison.OrdinalIgnoreCase)) direction = " DESC";
                                   else throw new ArgumentException("Ordinamento non valido", "ColsOrder");
                            }
                            parts.Add("[" + matched + "]" + direction);
                     }
                     // Items keep the caller's order, and a repeated column is emitted twice
                     // rather than rejected.
                     return string.Join(", ", parts.ToArray());
              }

              public static AS_ImprontaInf_DitteBFDitteImpronta_Collection GetAllCollection() {
                     return GetByDataReader(new SqlCommand("SELECT * FROM AS_ImprontaInf_DitteBFDitteImpronta "));
              }

              /// <summary>
              /// The order text passes through BuildOrderBy first, so an invalid order throws
              /// before any query runs.
              /// </summary>
              public static AS_ImprontaInf_DitteBFDitteImpronta_Collection GetAllCollection_Ord(string ColsOrder) {
                     return GetByDataReader(new SqlCommand("SELECT * FROM AS_ImprontaInf_DitteBFDitteImpronta ORDER BY " + BuildOrderBy(ColsOrder) + " "));
              }

              /// <summary>
              /// Returns an untyped DataTable from BranotorSql instead of entities.
              /// </summary>
              public static DataTable GetAllDatatable() {
                     return BranotorSql.ExecuteReader("SELECT * FROM AS_ImprontaInf_DitteBFDitteImpronta");
              }

              public static DataTable GetAllDatatable_Ord(string ColsOrder) {
                     return BranotorSql.ExecuteReader("SELECT * FROM AS_ImprontaInf_DitteBFDitteImpronta ORDER BY " + BuildOrderBy(ColsOrder) + " ");
              }

              /// <summary>
              /// Shared reading loop used by both GetByDataReader variants. It attaches a new
              /// connection built from BranotorSql.ConnectionString to the given command and reads
              /// every row with readRow. The finally block closes the reader and the connection
              /// whether reading succeeds or throws.
              /// </summary>
              private static AS_ImprontaInf_DitteBFDitteImpronta_Collection ReadCollection(SqlCommand cmd, Func<SqlDataReader, AS_ImprontaInf_DitteBFDitteImpronta> readRow) {
                     AS_ImprontaInf_DitteBFDitteImpronta_Collection collection = new AS_ImprontaInf_DitteBFDitteImpronta_Collection();
                     SqlConnection connection = new SqlConnection(BranotorSql.ConnectionString);
                     SqlDataReader reader = null;
                     cmd.Connection = connection;
                     connection.Open();
                     bool firstRow = true;
                     try {
                            try {
                                   reader = cmd.ExecuteReader();
                                   while (reader.Read()) {
                                          // Only the first row is checked for a totaleRigheQuery
                                          // column. When that column is absent or not an int, the
                                          // exception is swallowed and TotaleRighePerPaginazione
                                          // stays 0, so plain SELECTs work unchanged.
                                          if (firstRow) {
                                                 firstRow = false;
                                                 try {
                                                        collection.TotaleRighePerPaginazione = (int)reader["totaleRigheQuery"];
                                                 } catch {
                                                 }
                                          }
                                          collection.Add(readRow(reader));
                                   }
                            } catch (SqlException sqlEx) {
                                   throw new Exception(sqlEx.Message, sqlEx);
                            } catch (Exception ex) {
                                   throw new Exception(ex.Message, ex);
                            }
                     } finally {
                            if (reader != null && !reader.IsClosed) reader.Close();
                            connection.Close();
                            connection.Dispose();
                     }
                     // An empty result set gives an empty collection, not null.
                     return collection;
              }

              public static AS_ImprontaInf_DitteBFDitteImpronta_Collection GetByDataReader(SqlCommand cmd) {
                     return ReadCollection(cmd, GetByReaderRow);
              }

              public static AS_ImprontaInf_DitteBFDitteImpronta_Collection GetByDataReader_Descr(SqlCommand cmd) {
                     return ReadCollection(cmd, GetByReaderRow_Descr);
              }

              /// <summary>
              /// Filters on both key columns and returns the first match, or null when there is
              /// none.
              /// </summary>
              public static AS_ImprontaInf_DitteBFDitteImpronta GetByPk(object par_CodiceDittaBF, object par_CodiceAnagrafeDittaImprInf) {
                     AS_ImprontaInf_DitteBFDitteImpronta_Query query = new AS_ImprontaInf_DitteBFDitteImpronta_Query();
                     query.AddWhereUguale("CodiceDittaBF", par_CodiceDittaBF);
                     query.AddWhereUguale("CodiceAnagrafeDittaImprInf", par_CodiceAnagrafeDittaImprInf);
                     AS_ImprontaInf_DitteBFDitteImpronta_Collection result = query.GetCollection();
                     if (result.Count > 0) return result[0];
                     return null;
              }

              /// <summary>
              /// Maps a null string to DBNull.Value so the parameter sends SQL NULL; every
              /// parameter built here is typed VarChar.
              /// </summary>
              private static SqlParameter CreateVarCharParameter(string name, string value) {
                     SqlParameter parameter = new SqlParameter(name, value == null ? (object)DBNull.Value : (object)value);
                     parameter.SqlDbType = SqlDbType.VarChar;
                     return parameter;
              }

              /// <summary>
              /// All three parameters are added even for UPDATE, where the two codes form the WHERE
              /// key and only Predefinito is set.
              /// </summary>
              private void AddParameters(SqlCommand cmd) {
                     cmd.Parameters.Add(CreateVarCharParameter("@CodiceDittaBF", _CodiceDittaBF));
                     cmd.Parameters.Add(CreateVarCharParameter("@CodiceAnagrafeDittaImprInf", _CodiceAnagrafeDittaImprInf));
                     cmd.Parameters.Add(CreateVarCharParameter("@Predefinito", _Predefinito));
              }

              /// <summary>
              /// Verifica runs first, so an over-long field throws and no command is returned.
              /// </summary>
              public SqlCommand GetInsertCommand() {
                     Verifica();
                     SqlCommand cmd = new SqlCommand();
                     AddParameters(cmd);
                     cmd.CommandText = "INSERT INTO AS_ImprontaInf_DitteBFDitteImpronta(CodiceDittaBF, CodiceAnagrafeDittaImprInf, Predefinito) VALUES (@CodiceDittaBF, @CodiceAnagrafeDittaImprInf, @Predefinito)";
                     return cmd;
              }

              public int Insert() {
                     return BranotorSql.ExecuteNonQuery(GetInsertCommand());
              }

              /// <summary>
              /// Only Predefinito changes; the row is found by the two codes, so changing a code on
              /// a loaded entity updates a different row, or none.
              /// </summary>
              public SqlCommand GetUpdateCommand() {
                     Verifica();
                     SqlCommand cmd = new SqlCommand();
                     AddParameters(cmd);
                     cmd.CommandText = "UPDATE AS_ImprontaInf_DitteBFDitteImpronta SET Predefinito = @Predefinito WHERE CodiceDittaBF = @CodiceDittaBF AND CodiceAnagrafeDittaImprInf = @CodiceAnagrafeDittaImprInf";
                     return cmd;
              }

              public int Update() {
                     return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
              }

              /// <summary>
              /// Skips Verifica and sends only the two key parameters.
              /// </summary>
              public SqlCommand GetDeleteCommand() {
                     SqlCommand cmd = new SqlCommand();
                     cmd.Parameters.Add(CreateVarCharParameter("@CodiceDittaBF", _CodiceDittaBF));
                     cmd.Parameters.Add(CreateVarCharParameter("@CodiceAnagrafeDittaImprInf", _CodiceAnagrafeDittaImprInf));
                     cmd.CommandText = "DELETE AS_ImprontaInf_DitteBFDitteImpronta WHERE CodiceDittaBF = @CodiceDittaBF AND CodiceAnagrafeDittaImprInf = @CodiceAnagrafeDittaImprInf";
                     return cmd;
              }

              public int Delete() {
                     return BranotorSql.ExecuteNonQuery(this.GetDeleteCommand());
              }

              /// <summary>
              /// IsNew turns false only after Insert returns, so a failed insert leaves the entity
              /// marked new and a later Save tries the insert again. The affected-row counts are
              /// discarded.
              /// </summary>
              public void Save() {
                     if (IsNew) { Insert(); IsNew = false; }
                     else Update();
              }

              /// <summary>
              /// Unlike Save, this leaves IsNew unchanged, so the caller must update it after
              /// running an insert command.
              /// </summary>
              public SqlCommand GetSaveCommand() {
                     if (IsNew) return GetInsertCommand();
                     return GetUpdateCommand();
              }

              /// <summary>
              /// Null or empty values skip the checks; the limits are 15, 20 and 1 characters, the
              /// same values GetLength reports.
              /// </summary>
              private void Verifica() {
                     if (!string.IsNullOrEmpty(_CodiceDittaBF) && _CodiceDittaBF.Length > 15)
                            throw new Exception("Campo CodiceDittaBF: la lunghezza eccede i 15 caratteri consentiti");
                     if (!string.IsNullOrEmpty(_CodiceAnagrafeDittaImprInf) && _CodiceAnagrafeDittaImprInf.Length > 20)
                            throw new Exception("Campo CodiceAnagrafeDittaImprInf: la lunghezza eccede i 20 caratteri consentiti");
                     if (!string.IsNullOrEmpty(_Predefinito) && _Predefinito.Length > 1)
                            throw new Exception("Campo Predefinito: la lunghezza eccede i 1 caratteri consentiti");
              }

              /// <summary>
              /// The match is exact and case-sensitive; any other name, including
              /// DescrDittaImpronta, gives -1.
              /// </summary>
              public static int GetLength(string campo) {
                     switch (campo) {
                            case "CodiceDittaBF": return 15;
                            case "CodiceAnagrafeDittaImprInf": return 20;
                            case "Predefinito": return 1;
                            default: return -1;
                     }
              }

              /// <summary>
              /// Looks for a row of the given CodiceDittaBF whose Predefinito equals the char 'S'.
              /// If several rows match, the first one returned wins; null means none matched.
              /// </summary>
              public static AS_ImprontaInf_DitteBFDitteImpronta GetPredefinitoByCodiceDittaBF(object par_CodiceDittaBF) {
                     AS_ImprontaInf_DitteBFDitteImpronta_Query query = new AS_ImprontaInf_DitteBFDitteImpronta_Query();
                     query.AddWhereUguale("CodiceDittaBF", par_CodiceDittaBF);
                     query.AddWhereUguale("Predefinito", 'S');
                     AS_ImprontaInf_DitteBFDitteImpronta_Collection result = query.GetCollection();
                     if (result != null && result.Count > 0) return result[0];
                     return null;
              }

              public static AS_ImprontaInf_DitteBFDitteImpronta_Collection GetBypar_CodiceAnagrafeDittaImprInf(object par_CodiceAnagrafeDittaImprInf) {
                     AS_ImprontaInf_DitteBFDitteImpronta_Query query = new AS_ImprontaInf_DitteBFDitteImpronta_Query();
                     query.AddWhereUguale("CodiceAnagrafeDittaImprInf", par_CodiceAnagrafeDittaImprInf);
                     return query.GetCollection();
              }

              /// <summary>
              /// Static overload that builds a command removing every row of one CodiceDittaBF,
              /// whatever its CodiceAnagrafeDittaImprInf; the caller executes it.
              /// </summary>
              public static SqlCommand GetDeleteCommand(string nomeDitta) {
                     SqlCommand cmd = new SqlCommand();
                     cmd.Parameters.Add(CreateVarCharParameter("@Ditta", nomeDitta));
                     cmd.CommandText = "DELETE FROM AS_ImprontaInf_DitteBFDitteImpronta  WHERE CodiceDittaBF = @Ditta";
                     return cmd;
              }

              /// <summary>
              /// Joins with AS_ImprontaInf_AnagrafiDitte to add the registry Descrizione as
              /// DescrDittaImpronta, and the inner join drops rows with no matching registry entry.
              /// Returns null rather than an empty collection when nothing matches.
              /// </summary>
              public static AS_ImprontaInf_DitteBFDitteImpronta_Collection GetDitteImprontaConDescrizione(string codiceDitta) {
                     string sql = "SELECT D.CodiceDittaBF, I.Descrizione DescrDittaImpronta, D.Predefinito, D.CodiceAnagrafeDittaImprInf\r\n" +
                                  "FROM AS_ImprontaInf_AnagrafiDitte AS I INNER JOIN AS_ImprontaInf_DitteBFDitteImpronta AS D \r\n" +
                                  "    ON I.Codice = D.CodiceAnagrafeDittaImprInf\r\n" +
                                  "WHERE D.CodiceDittaBF = @codiceDitta";
                     SqlCommand cmd = new SqlCommand(sql);
                     SqlParameter parameter = new SqlParameter("@codiceDitta", codiceDitta);
                     parameter.SqlDbType = SqlDbType.VarChar;
                     cmd.Parameters.Add(parameter);
                     AS_ImprontaInf_DitteBFDitteImpronta_Collection result = GetByDataReader_Descr(cmd);
                     if (result.Count > 0) return result;
                     return null;
              }

              /// <summary>
              /// Column-name constants that BuildOrderBy uses as its list of allowed sort columns.
              /// </summary>
              public struct Columns {
                     public const string CodiceDittaBF = "CodiceDittaBF";
                     public const string CodiceAnagrafeDittaImprInf = "CodiceAnagrafeDittaImprInf";
                     public const string Predefinito = "Predefinito";
              }
       }

       [Serializable]
       public class AS_ImprontaInf_DitteBFDitteImpronta_Collection : List<AS_ImprontaInf_DitteBFDitteImpronta> {
              int _totaleRighePerPaginazione = 0;

              public AS_ImprontaInf_DitteBFDitteImpronta_Collection() { }

              public int TotaleRighePerPaginazione { get => _totaleRighePerPaginazione; set => _totaleRighePerPaginazione = value; }
       }

       /// <summary>
       /// Query builder for this table: it registers each column as VarChar and sends the command
       /// built by its EntityQuery base through GetByDataReader, so its results never carry a
       /// description.
       /// </summary>
       public class AS_ImprontaInf_DitteBFDitteImpronta_Query : EntityQuery {
              public AS_ImprontaInf_DitteBFDitteImpronta_Query() {
                     select = "SELECT * FROM (SELECT * FROM AS_ImprontaInf_DitteBFDitteImpronta) AS AS_ImprontaInf_DitteBFDitteImpronta";
                     selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM AS_ImprontaInf_DitteBFDitteImpronta) AS AS_ImprontaInf_DitteBFDitteImpronta";

                     EntityQuery_ColumnSqlDbType ColumnSqldbtype = new EntityQuery_ColumnSqlDbType();
                     ColumnSqldbtype.Add("CodiceDittaBF", SqlDbType.VarChar);
                     ColumnSqldbtype.Add("CodiceAnagrafeDittaImprInf", SqlDbType.VarChar);
                     ColumnSqldbtype.Add("Predefinito", SqlDbType.VarChar);

                     ColumnCollectionSqldbtype = ColumnSqldbtype;
              }

              public AS_ImprontaInf_DitteBFDitteImpronta_Collection GetCollection() {
                     return AS_ImprontaInf_DitteBFDitteImpronta.GetByDataReader(this.GetSqlCommand());
              }

              public AS_ImprontaInf_DitteBFDitteImpronta_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia) {
                     return AS_ImprontaInf_DitteBFDitteImpronta.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
              }
       }

}
