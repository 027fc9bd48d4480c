/*
 * Reads and writes the document-to-business-data links kept in BUS_SalvataggioDoc and
 * BUS_FascicoliAutomatici, and resolves object-to-category mappings from BUS_LinkOggettiCategorie
 * and BUS_Link_CampiOggetto_CampiCategoria. An instance holds a category/record key, origin flags,
 * the business company, object code/type, series and register, and a list of ClsInfoSalvataggio
 * nodes whose dictionaries map column names to string values. Salva queues a delete of every row
 * for the key plus one insert per node and passes them to ExecuteTransaction; Get and
 * GetByIdFascicolo rebuild instances from rows. Search methods join a caller-supplied WHERE
 * fragment to named parameters typed from BUS_SalvataggioDoc columns, and the permission-aware
 * searches first list matching categories, then UNION one per-category query each. Mapping lookups
 * retry with '*' series, '*' register and a blank object type, stopping at the first step that
 * returns rows.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Utility;

namespace DB
{
    /// <summary>
    /// Instance methods take AziendaBusiness, CodiceOggetto, TipoOggetto, Serie, Registro,
    /// CodiceCategoria, ChiaveRecordCategoria or CodFascicolo as query keys from the instance's own
    /// state, so set those properties before calling them; the static members work only on their
    /// arguments.
    /// </summary>
    public class DB_InfoBus
    {
        #region properties
        private bool _IsNew;
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }
        /// <summary>
        /// Filled from the Id column by GetInfoGenerali; Salva does not bind it, because GetInsert
        /// computes each new Id in SQL as Max(Id)+1.
        /// </summary>
        private int? _Id;
        public int? Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        /// <summary>
        /// Together with ChiaveRecordCategoria this is the key that Salva and both Delete overloads
        /// match on. A null value is bound as DBNull, and under SQL Server's default ANSI_NULLS
        /// setting an '=' comparison with NULL matches no row.
        /// </summary>
        private int? _CodiceCategoria;
        public int? CodiceCategoria
        {
            get { return _CodiceCategoria; }
            set { _CodiceCategoria = value; }
        }
        private int? _ChiaveRecordCategoria;
        public int? ChiaveRecordCategoria
        {
            get { return _ChiaveRecordCategoria; }
            set { _ChiaveRecordCategoria = value; }
        }
        /// <summary>
        /// Single-character flag: GetInfoGenerali treats exactly "S" as set, and Verifica rejects
        /// anything longer than one character before Salva writes it.
        /// </summary>
        private String _DaArchiviazioneAutomatica;
        public String DaArchiviazioneAutomatica
        {
            get { return _DaArchiviazioneAutomatica; }
            set { _DaArchiviazioneAutomatica = value; }
        }
        /// <summary>
        /// Verifica limits this to 12 characters. GetInsert has no fixed slot for it, so a codditt
        /// column is filled only from a node's value dictionary.
        /// </summary>
        private String _codditt;
        public String codditt
        {
            get { return _codditt; }
            set { _codditt = value; }
        }
        private String _DaAssociazioneDifferita;
        public String DaAssociazioneDifferita
        {
            get { return _DaAssociazioneDifferita; }
            set { _DaAssociazioneDifferita = value; }
        }
        private String _DaArchiviazioneConBarcode;
        public String DaArchiviazioneConBarcode
        {
            get { return _DaArchiviazioneConBarcode; }
            set { _DaArchiviazioneConBarcode = value; }
        }
        private String _AziendaBusiness;
        public String AziendaBusiness
        {
            get { return _AziendaBusiness; }
            set { _AziendaBusiness = value; }
        }
        /// <summary>
        /// One node per stored row. Salva inserts one BUS_SalvataggioDoc row per node, while
        /// SalvaFascicolo and AddKeyBusToFascicolo write only nodes whose bPrincipale is true.
        /// </summary>
        private List<ClsInfoSalvataggio> _listaInfoSalvataggio;
        public List<ClsInfoSalvataggio> ListaInfoSalvataggio
        {
            get { return _listaInfoSalvataggio; }
            set { _listaInfoSalvataggio = value; }
        }
        /// <summary>
        /// Starts as an empty string, not null, so it is bound as '' unless a caller sets it to
        /// null, which binds DBNull instead.
        /// </summary>
        private String _codiceOggetto = string.Empty;
        public String CodiceOggetto
        {
            get { return _codiceOggetto; }
            set { _codiceOggetto = value; }
        }

        private String _tipoOggetto = string.Empty;
        public String TipoOggetto
        {
            get { return _tipoOggetto; }
            set { _tipoOggetto = value; }
        }

        /// <summary>
        /// The constructor sets this to "*". The mapping lookups fall back to "*" when the exact
        /// register finds no link row.
        /// </summary>
        private String _registro = string.Empty;
        public String Registro
        {
            get { return _registro; }
            set { _registro = value; }
        }

        private String _tipo = string.Empty;
        public String Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        /// <summary>
        /// The constructor sets this to "*". Loaders overwrite it from td_serie when that column is
        /// not null; the lookups fall back to "*" the same way as for Registro.
        /// </summary>
        private String _serie = string.Empty;
        public String Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        /// <summary>
        /// Defaults to -1 until a caller assigns a real dossier code. It keys every insert, update
        /// and delete on BUS_FascicoliAutomatici.
        /// </summary>
        private int _codFascicolo = -1;
        public int CodFascicolo
        {
            get { return _codFascicolo; }
            set { _codFascicolo = value; }
        }

        private Boolean _aggiornamentoListaCampiDaMappatua = false;
        public Boolean AggiornamentoListaCampiDaMappatua
        {
            get { return _aggiornamentoListaCampiDaMappatua; }
            set { _aggiornamentoListaCampiDaMappatua = value; }
        }

        /// <summary>
        /// Defaults to Manuale; GetInfoGenerali replaces it from the stored flags, and
        /// GetInfoGeneraliDaFascicolo sets it back to Manuale explicitly.
        /// </summary>
        private enumTipoProvenienza _provenienza = enumTipoProvenienza.Manuale;
        public enumTipoProvenienza Provenienza
        {
            get { return _provenienza; }
            set { _provenienza = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Setting series and register to "*" means a fresh instance that is queried without
        /// assigning them binds the wildcard values directly, so the exact-match lookup step
        /// already targets the generic link rows.
        /// </summary>
        public DB_InfoBus()
        {
            _provenienza = enumTipoProvenienza.Manuale;
            _registro = "*";
            _serie = "*";
        }

        public bool CheckFascicoloAutomaticoAssociato(String strWhere, Dictionary<String, String> ListaValoriPrincipali, bool bDeletePrimaNota, out List<int> codFascicolo)
        {
            codFascicolo = new List<int>();
            try
            {
                // strWhere is appended as raw SQL text; only the values in ListaValoriPrincipali
                // travel as parameters.
                String strQuery = "SELECT CodFascicolo FROM BUS_FascicoliAutomatici ";

                if (strWhere != string.Empty)
                    strQuery += " WHERE " + strWhere;

                // With bDeletePrimaNota only dossier rows whose tm_anno is null are kept. The
                // clause is joined with "and" when a WHERE already exists; otherwise it opens the
                // WHERE. Example: strWhere "" gives "SELECT CodFascicolo FROM
                // BUS_FascicoliAutomatici  where (tm_anno is null)".
                if (bDeletePrimaNota)
                {
                    if (strWhere != string.Empty)
                        strQuery += " and (tm_anno is null)";
                    else
                        strQuery += " where (tm_anno is null)";
                } 


                // The parameter types come from BUS_SalvataggioDoc column types looked up in
                // CreateSqlCommandParameter, whichever table the query text reads.
                SqlCommand cmd = CreateSqlCommandParameter(ListaValoriPrincipali);

                cmd.CommandText = strQuery;
                DataTable tableDati = TnetSql.ExecuteReader(cmd);

                if (tableDati != null)
                {
                    for (int i = 0; i < tableDati.Rows.Count; i++)
                    {
                        // The value goes through ToString before Convert.ToInt32. A null
                        // CodFascicolo becomes "" and throws FormatException, which the catch
                        // below turns into a false result.
                        codFascicolo.Add(Convert.ToInt32(tableDati.Rows[i]["CodFascicolo"].ToString()));
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public bool AggiornamentoVersioneFascicolazioneAutomatica(String strWhere, Dictionary<String, String> ListaValoriPrincipali, int newVersion)
        {
            try
            {
                // With an empty filter nothing is executed and true is still returned, so this
                // method never updates the whole table.
                if (strWhere != string.Empty)
                {
                    String strQuery = "update   BUS_FascicoliAutomatici  set mo_vers=" + newVersion + " ";

                    strQuery += " WHERE " + strWhere;

                    SqlCommand cmd = CreateSqlCommandParameter(ListaValoriPrincipali);

                    cmd.CommandText = strQuery;
                    // The UPDATE is sent through ExecuteReader and the returned table is ignored;
                    // success means only that no exception was thrown.
                    DataTable tableDati = TnetSql.ExecuteReader(cmd);
                }

                return true;

            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds an instance from a BUS_FascicoliAutomatici row. Only AziendaBusiness, codditt and
        /// td_serie are read; the three origin flags are forced to "N" and Provenienza to Manuale.
        /// The row must contain those three columns, or the DataRow indexer throws.
        /// </summary>
        private static DB_InfoBus GetInfoGeneraliDaFascicolo(DataRow rd)
        {
            DB_InfoBus info = new DB_InfoBus();
            info.AggiornamentoListaCampiDaMappatua = false;
            info.DaArchiviazioneAutomatica = "N";
            info.DaAssociazioneDifferita = "N";
            if (rd["AziendaBusiness"] != DBNull.Value)
                info.AziendaBusiness = Convert.ToString(rd["AziendaBusiness"]);

            if (rd["codditt"] != DBNull.Value)
                info.codditt = Convert.ToString(rd["codditt"]);

            if (rd["td_serie"] != DBNull.Value)
                info.Serie = Convert.ToString(rd["td_serie"]);

            info.DaArchiviazioneConBarcode = "N";

            info.Provenienza = enumTipoProvenienza.Manuale;

            return info;
        }

        /// <summary>
        /// Builds an instance from a BUS_SalvataggioDoc row, copying each general column only when
        /// it is not DBNull. Properties for null columns keep their defaults: null for most, and
        /// "*" for Serie. Every named column must exist in the row.
        /// </summary>
        private static DB_InfoBus GetInfoGenerali(DataRow rd)
        {
            DB_InfoBus info = new DB_InfoBus();
            info.AggiornamentoListaCampiDaMappatua = false;
            if (rd["Id"] != DBNull.Value)
                info.Id = Convert.ToInt32(rd["Id"]);

            if (rd["CodiceCategoria"] != DBNull.Value)
                info.CodiceCategoria = Convert.ToInt32(rd["CodiceCategoria"]);

            if (rd["ChiaveRecordCategoria"] != DBNull.Value)
                info.ChiaveRecordCategoria = Convert.ToInt32(rd["ChiaveRecordCategoria"]);

            if (rd["DaArchiviazioneAutomatica"] != DBNull.Value)
                info.DaArchiviazioneAutomatica = Convert.ToString(rd["DaArchiviazioneAutomatica"]);

            if (rd["codditt"] != DBNull.Value)
                info.codditt = Convert.ToString(rd["codditt"]);

            if (rd["td_serie"] != DBNull.Value)
                info.Serie = Convert.ToString(rd["td_serie"]);

            if (rd["DaAssociazioneDifferita"] != DBNull.Value)
                info.DaAssociazioneDifferita = Convert.ToString(rd["DaAssociazioneDifferita"]);

            if (rd["AziendaBusiness"] != DBNull.Value)
                info.AziendaBusiness = Convert.ToString(rd["AziendaBusiness"]);

            if (rd["DaArchiviazioneConBarcode"] != DBNull.Value)
                info.DaArchiviazioneConBarcode = Convert.ToString(rd["DaArchiviazioneConBarcode"]);

            // Precedence is automatic archiving, then barcode, then deferred association. Example:
            // DaArchiviazioneAutomatica "N", barcode "S", deferred "S" gives ArchivioBarcode. The
            // comparison is exact and case-sensitive, so "s" or "S " leaves the default Manuale.
            if (info.DaArchiviazioneAutomatica == "S")
                info.Provenienza = enumTipoProvenienza.ArchiviazioneAutomatica;
            else if (info.DaArchiviazioneConBarcode == "S")
                info.Provenienza = enumTipoProvenienza.ArchivioBarcode;
            else if (info.DaAssociazioneDifferita == "S")
                info.Provenienza = enumTipoProvenienza.AssociazioneDifferita;

            return info;
        }

        /// <summary>
        /// Column list of BUS_SalvataggioDoc; Get, Delete and Salva use it to read or write the
        /// dynamic value columns.
        /// </summary>
        private static List<Campo> GetElencoCampiBUS_SalvataggioDoc()
        {
            return GetElencoCampiBUS("BUS_SalvataggioDoc");

        }

        /// <summary>
        /// Column list of BUS_FascicoliAutomatici, used by GetByIdFascicolo and the dossier
        /// insert/update builders.
        /// </summary>
        public static List<Campo> GetElencoCampiBUS_FascicoliAutomatici()
        {
            return GetElencoCampiBUS("BUS_FascicoliAutomatici");
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal; null becomes
        /// an empty string. Example: "l'anno" becomes "l''anno".
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Wraps a name in square brackets and doubles any closing bracket inside it, so it is read
        /// as one identifier. Example: "a]b" becomes "[a]]b]"; null becomes "[]".
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Returns one Campo per column of the named table, with Nome from column_name and Tipo
        /// from data_type, in the order the server returns them (there is no ORDER BY). A null
        /// result or no rows gives an empty list, never null.
        /// </summary>
        private static List<Campo> GetElencoCampiBUS(string NomeTabella)
        {
            String strQuery = "SELECT column_name, data_type  FROM information_schema.COLUMNS  WHERE table_name LIKE '" + NomeTabella + "' ";
            DataTable trovati = TnetSql.ExecuteReader(strQuery);
            List<Campo> infoCampi = new List<Campo>();
            if (trovati != null)
            {
                for (int i = 0; i < trovati.Rows.Count; i++)
                {
                    infoCampi.Add(new Campo
                    {
                        Nome = trovati.Rows[i]["column_name"].ToString(),
                        Tipo = trovati.Rows[i]["data_type"].ToString()
                    });
                }

            }
            return infoCampi;
        }

        /// <summary>
        /// Same listing as the private overload, but the query runs against the database named by
        /// DBalternativo, and the table name is escaped before it goes into the literal.
        /// </summary>
        public static List<Campo> GetElencoCampiBUS(string NomeTabella, string DBalternativo)
        {
            String strQuery = "SELECT column_name, data_type  FROM information_schema.COLUMNS  WHERE table_name LIKE '" + EscapeSql(NomeTabella) + "' ";
            DataTable trovati = TnetSql.ExecuteReader(strQuery, DBalternativo);
            List<Campo> infoCampi = new List<Campo>();
            if (trovati != null)
            {
                for (int i = 0; i < trovati.Rows.Count; i++)
                {
                    infoCampi.Add(new Campo
                    {
                        Nome = trovati.Rows[i]["column_name"].ToString(),
                        Tipo = trovati.Rows[i]["data_type"].ToString()
                    });
                }

            }
            return infoCampi;
        }

        /// <summary>
        /// True when BUS_SalvataggioDoc has a column with exactly this name; false when the query
        /// gives no rows or a null table.
        /// </summary>
        public static bool ChekCampo(String campo)
        {
            String strQuery = "SELECT column_name  FROM information_schema.COLUMNS  WHERE table_name LIKE 'BUS_SalvataggioDoc'  and column_name='" + EscapeSql(campo) + "'";
            DataTable trovati = TnetSql.ExecuteReader(strQuery);
            if (trovati != null && trovati.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// True when INFORMATION_SCHEMA.TABLES has a row for the name in the current database,
        /// which covers views as well as tables.
        /// </summary>
        public static bool ChekTable(String tableName)
        {
            String strQuery = "SELECT 1 FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = '" + EscapeSql(tableName) + "'";
            DataTable trovati = TnetSql.ExecuteReader(strQuery);
            if (trovati != null && trovati.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the column's Data_Type text from the alternative database, or "" when the table
        /// has no such column, so callers can test existence and type in one call.
        /// </summary>
        public static string ChekCampo(String tableName, String ColumnName, String dbAlternativo)
        {
            String strQuery = "SELECT Data_Type FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '" + EscapeSql(tableName) + "' And column_name='" + EscapeSql(ColumnName) + "'";
            DataTable trovati = TnetSql.ExecuteReader(strQuery, dbAlternativo);
            if (trovati.Rows.Count == 0)
                return "";

            return trovati.Rows[0]["Data_Type"].ToString();
        }

        /// <summary>
        /// Returns the distinct BUS_SalvataggioDoc Ids for one category and record key. Only rows
        /// whose category exists in TestataProspettiva are kept, and strWhere and a Principale
        /// value can narrow them further. The fixed WHERE already holds the two key conditions, so
        /// every extra filter is appended with AND.
        /// </summary>
        private static List<int> GetIdRicerca(String strWhere, Dictionary<String, String> ListaValoriPrincipaleControllati, bool RicercaSulPrincipale, int codCategoria, int idDoc, string sTipoPrincipale)
        {
                 

            String strQuery = @"SELECT distinct id 
                                    FROM  BUS_SalvataggioDoc S JOIN TestataProspettiva C ON S.CodiceCategoria=C.Codice
                                    WHERE  S.CodiceCategoria=@CodiceCategoria and S.ChiaveRecordCategoria =@ChiaveRecordCategoria";

            if (strWhere != string.Empty)
                strQuery += " AND " + strWhere;

            // The Principale filter is applied only when RicercaSulPrincipale is true; otherwise
            // sTipoPrincipale has no effect.
            if (RicercaSulPrincipale)
                if (strWhere != string.Empty)
                    strQuery += " AND S.Principale='" + EscapeSql(sTipoPrincipale) + "'";
                else
                    strQuery += " AND S.Principale='" + EscapeSql(sTipoPrincipale) + "'";


            // Filter values become @key parameters; the two key parameters are added to the same
            // command afterwards, so a filter key must not also be named CodiceCategoria or
            // ChiaveRecordCategoria.
            SqlCommand cmd = CreateSqlCommandParameter(ListaValoriPrincipaleControllati);

            //entrambi i tipi sono integer per l'identificazione della categoria. però mettiamo lo stesso di tipo nvarchar
            SqlParameter paramIdCategoria = new SqlParameter("@CodiceCategoria", codCategoria);
            paramIdCategoria.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paramIdCategoria);

            SqlParameter paramIdDoc = new SqlParameter("@ChiaveRecordCategoria", idDoc);
            paramIdDoc.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paramIdDoc);

            cmd.CommandText = strQuery;
            DataTable tableDati = TnetSql.ExecuteReader(cmd);

            List<int> returnValue = new List<int>();

            if (tableDati != null)
            {
                for (int i = 0; i < tableDati.Rows.Count; i++)
                {
                    // Ids go through ToString and Convert.ToInt32. A null result table gives an
                    // empty list.
                    returnValue.Add(Convert.ToInt32(tableDati.Rows[i]["id"].ToString()));
                }
            }

            return returnValue;            
        }



        /// <summary>
        /// Questo metodo ritorna una lista di tutti i documenti associati al filtro, e che sono visibili all'utente in sessione.
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="ListaValoriPrincipaleControllati"></param>
        /// <param name="RicercaSulPrincipale"></param>
        /// <param name="TipoPrincipale"></param>
        /// <param name="archiviazioneAutomatica"></param>
        /// <param name="ArchiviazioneBarcode"></param>
        /// <param name="codCategoria"></param>
        /// <param name="CodiceDitta"></param>
        /// <param name="Utente"></param>
        /// <param name="IsAmministratore"></param>
        /// <param name="ByPassaControlliPermessi"></param>
        /// <returns></returns>
        public Dictionary<int, List<int>> GetListaDocumentiRicerca(String strWhere, Dictionary<String, String> ListaValoriPrincipaleControllati, bool RicercaSulPrincipale, String TipoPrincipale,
            bool archiviazioneAutomatica, bool ArchiviazioneBarcode, int? codCategoria, String CodiceDitta, String Utente, bool IsAmministratore, bool ByPassaControlliPermessi)
        {

            // GetQueryRicercaDocumentiVisibilita returns the final SQL text and, through cmd, the
            // parameter set that text refers to. The text must be run on that same command object,
            // or the @ placeholders have no values.
            String strQuery;
            SqlCommand cmd;

            //ricerca i documenti applicando i filtri e controllando i permessi dell'utente in sessione
            //la ricerca viene fatta in base alla primanota..perchè nei doc di primanota non esiste il campo codice categoria.
            strQuery = GetQueryRicercaDocumentiVisibilita(strWhere, ListaValoriPrincipaleControllati,
                RicercaSulPrincipale, TipoPrincipale, archiviazioneAutomatica, ArchiviazioneBarcode,
                codCategoria, CodiceDitta, Utente, IsAmministratore, ByPassaControlliPermessi, out cmd);


            cmd.CommandText = strQuery;
            // Each result row carries CodiceCategoria and ChiaveRecordCategoria. The UNION in the
            // query text has already removed duplicate pairs across the per-category parts.
            DataTable tableDati = TnetSql.ExecuteReader(cmd);

            Dictionary<int, List<int>> docRicercaTabs = new Dictionary<int, List<int>>();

            //GRUPPO I DOCUMENTI TROVATI IN BASE ALLA TAB IN CUI SARANNO VISUALIZZATI
            //ed aggiungo alla tabs la lista di chiavi_doc trovate

            if (tableDati != null)
                if (tableDati.Rows.Count > 0)
                {
                    // Groups the record keys by category. Example: rows (5,10), (5,11), (7,3) give
                    // {5:[10,11], 7:[3]}. Field<int> needs both columns to be non-null int values,
                    // otherwise it throws InvalidCastException. Group keys are unique, so
                    // Dictionary.Add cannot collide.
                    var results = from myRow in tableDati.AsEnumerable()
                                  group myRow by myRow.Field<int>("CodiceCategoria") into grp
                                  select new { CodiceCategoria = grp.Key, ChiaveRecordCategoria = grp };

                    foreach (var riga in results)
                    {
                        List<int> tempListCH = new List<int>();
                        foreach (DataRow t in riga.ChiaveRecordCategoria)
                        {
                            tempListCH.Add(t.Field<int>("ChiaveRecordCategoria"));
                        }
                        docRicercaTabs.Add(riga.CodiceCategoria, tempListCH);
                    }

                }
            return docRicercaTabs;
        }


        /// <summary>
        /// Runs a categories-only query with the page filters. For each category found it builds a
        /// per-record query restricted to that category: whole when the user may manage it (or
        /// checks are bypassed), otherwise inner-joined to the user's visibility rows. It joins the
        /// parts with UNION and returns the SQL text without executing it. cmd holds the parameters
        /// from the first GetQueryRicercaDocumenti call; cmd3 is rebuilt per category only to get
        /// the text.
        /// </summary>
        private static string GetQueryRicercaDocumentiVisibilita(String strWhere, Dictionary<String, String> ListaValoriPrincipaleControllati, 
            bool RicercaSulPrincipale, String TipoPrincipale, bool archiviazioneAutomatica, bool ArchiviazioneBarcode, 
            int? codCategoria,  String CodiceDitta, String Utente, bool IsAmministratore, bool ByPassaControlliPermessi
            , out SqlCommand cmd )
        {
            cmd = new SqlCommand();

            //ricerca i documenti applicando i filtri della pagina
            //la ricerca viene fatta in base alla primanota..perchè nei doc di primanota non esiste il campo codice categoria.
            String strQuery = GetQueryRicercaDocumenti(strWhere, ListaValoriPrincipaleControllati,
                RicercaSulPrincipale, TipoPrincipale, archiviazioneAutomatica, ArchiviazioneBarcode, codCategoria, out cmd, false);

            cmd.CommandText = strQuery;
            DataTable tableDati = TnetSql.ExecuteReader(cmd);


            String returnValue = "";
            // When the categories query finds nothing or returns null, the else branch returns the
            // unfiltered per-record query with the same filters, replacing cmd with that call's
            // command; with the same filters it is expected to return no rows either.
            if (tableDati != null && tableDati.Rows.Count > 0)
            {
                string query2 = "";

                for (int i = 0; i < tableDati.Rows.Count; i++)
                {
                    int idCat = 0;
                    // TryParse leaves idCat at 0 when the value does not parse; a DBNull category,
                    // for example, becomes "" and then 0.
                    Int32.TryParse(tableDati.Rows[i]["CodiceCategoria"].ToString(), out idCat);

                    
                    //competenza è in or perchè in whare abbiamo un produzione ed uno generico 
                    bool bGestiscSelezione = GetPermessoCategoria(CodiceDitta, idCat, Utente, IsAmministratore)
                                                ? true : ByPassaControlliPermessi;


                    query2 = "";

                    SqlCommand cmd3 = new SqlCommand();
                    // bAllDoc is true here, so each part also selects ChiaveRecordCategoria, which
                    // GetListaDocumentiRicerca groups by category.
                    query2 = GetQueryRicercaDocumenti(strWhere, ListaValoriPrincipaleControllati,
                        RicercaSulPrincipale, TipoPrincipale, archiviazioneAutomatica, ArchiviazioneBarcode, codCategoria, out cmd3, true);
                    
                    if (bGestiscSelezione)
                    {

                        // The category filter opens the WHERE only when neither strWhere nor the
                        // Principale filter added one. Example: strWhere "", RicercaSulPrincipale
                        // false, idCat 5 gives "... ON S.CodiceCategoria=C.Codice WHERE
                        // CodiceCategoria =5".
                        if (strWhere == string.Empty == true && RicercaSulPrincipale == false)
                        {
                            query2 = query2 + " WHERE CodiceCategoria =" + idCat.ToString();
                        }
                        else
                        {
                            query2 = query2 + " And  CodiceCategoria =" + idCat.ToString();
                        }

                        // UNION goes only between parts, never before the first; being UNION
                        // rather than UNION ALL, it also drops duplicate rows across parts.
                        if (!String.IsNullOrEmpty(returnValue))
                        {
                            returnValue += " UNION ";
                        }

                        returnValue += query2;

                    }
                    else
                    {
                        // For a category the user cannot manage, only records listed in the
                        // category's visibility query are kept: the inner join matches
                        // ChiaveRecordCategoria to that query's IdCampo.
                        string queryUtente = GetQueryRicercaDocVisibUtente(idCat, Utente, CodiceDitta);
                        
                        if (!string.IsNullOrEmpty(queryUtente))
                        {
                            if (!String.IsNullOrEmpty(returnValue))
                            {
                                returnValue += " UNION ";
                            }
                            //se non ho chiave_cat alcuna allora l'utente non può vedere alcun documento di questa categoria.

                            query2 = "Select  distinct CodiceCategoria  , ChiaveRecordCategoria  " +
                                    "  from ( " + query2 + " )as a inner join ( " + queryUtente + " ) as b on a.ChiaveRecordCategoria=b.IdCampo And a.CodiceCategoria =" + idCat.ToString();

                            returnValue += query2;
                        }
                    }
                }
            }
            else
            { 
                //non ho trovato niente
                returnValue = GetQueryRicercaDocumenti(strWhere, ListaValoriPrincipaleControllati,
                    RicercaSulPrincipale, TipoPrincipale, archiviazioneAutomatica, ArchiviazioneBarcode, codCategoria, out cmd, true);

            }

            // When every category was skipped, the result is still a query with the same two
            // columns. It selects only rows stored under category -1, so the caller can run and
            // group it as usual.
            if (String.IsNullOrEmpty(returnValue))//nel caso
            {
                returnValue = " SELECT distinct S.CodiceCategoria " +
                        ", S.ChiaveRecordCategoria " +
                        " FROM  BUS_SalvataggioDoc S " +
                        "where S.CodiceCategoria =-1";
            }


            return returnValue;
        }

        /// <summary>
        /// Questo metodo restituisce la query fondamentale per il recupero dei documenti passati i filtri per la categoria di attenzione ( della tabelle Bus_SalvataggioDoc)
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="ListaValoriPrincipaleControllati"></param>
        /// <param name="RicercaSulPrincipale"></param>
        /// <param name="TipoPrincipale"></param>
        /// <param name="archiviazioneAutomatica"></param>
        /// <param name="ArchiviazioneBarcode"></param>
        /// <param name="codCategoria"></param>
        /// <param name="cmd"></param>
        /// <returns></returns>
        private static string GetQueryRicercaDocumenti(String strWhere, Dictionary<String, String> ListaValoriPrincipaleControllati,
                            bool RicercaSulPrincipale, String TipoPrincipale, bool archiviazioneAutomatica, bool ArchiviazioneBarcode, 
                            int? codCategoria, out SqlCommand cmd, bool bAllDoc)
        {
            // Builds the base search over BUS_SalvataggioDoc joined to TestataProspettiva.
            // Example: strWhere "S.Campo1=@Campo1", RicercaSulPrincipale true, TipoPrincipale "S",
            // codCategoria 4, bAllDoc false gives "SELECT distinct S.CodiceCategoria FROM ...
            // WHERE S.Campo1=@Campo1 AND S.Principale='S' AND S.CodiceCategoria=@CodCategoria".
            String strQuery = "SELECT distinct S.CodiceCategoria ";
            // With bAllDoc the query returns category/record pairs; without it, only the distinct
            // categories used to drive the per-category loop.
            if (bAllDoc)
                strQuery += " , S.ChiaveRecordCategoria  ";

            strQuery += "FROM  BUS_SalvataggioDoc S inner JOIN TestataProspettiva C ON S.CodiceCategoria=C.Codice";

            if (strWhere != string.Empty)
            {
                strQuery += " WHERE " + strWhere;
            }

            if (RicercaSulPrincipale)
                if (strWhere != string.Empty)
                    strQuery += " AND S.Principale='" + EscapeSql(TipoPrincipale) + "'";
                else
                    strQuery += " WHERE S.Principale='" + EscapeSql(TipoPrincipale) + "'";

            // These flags keep only rows whose origin column is exactly 'S'; they are appended
            // with AND after whatever WHERE the filters above produced.
            if (archiviazioneAutomatica)
                strQuery += " AND DaArchiviazioneAutomatica='S'";

            if (ArchiviazioneBarcode)
                strQuery += " AND DaArchiviazioneConBarcode='S'";

            if (codCategoria != null)
            {
                strQuery += " AND S.CodiceCategoria=@CodCategoria";
            }

            // A fresh parameter set is built on every call. @CodCategoria is added under the same
            // codCategoria test that appended its placeholder above, so the two tests must stay in
            // step or the command refers to an undeclared parameter.
            SqlCommand cmd2 = CreateSqlCommandParameter(ListaValoriPrincipaleControllati);

            if (codCategoria != null)
            {
                SqlParameter paramIdCategoria = new SqlParameter("@CodCategoria", codCategoria.Value);
                paramIdCategoria.SqlDbType = System.Data.SqlDbType.Int;
                cmd2.Parameters.Add(paramIdCategoria);
            }
            cmd = cmd2; 
            return strQuery;

        }

        /// <summary>
        /// Same two-phase permission scheme as GetQueryRicercaDocumentiVisibilita, but it returns
        /// full BUS_SalvataggioDoc rows, with no join to TestataProspettiva and no bypass flag.
        /// Unlike that method, it also executes the final query and returns the DataTable.
        /// </summary>
        public DataTable GetBusDocRicerca(String strWhere, Dictionary<String, String> ListaValoriPrincipaleControllati, bool RicercaSulPrincipale, String TipoPrincipale, String CodiceDitta, String Utente, bool IsAmministratore)
        {
            // The first pass selects only distinct CodiceCategoria, so the permission check runs
            // once per category rather than once per row.
            String strQuery = GetQuery(strWhere, RicercaSulPrincipale, TipoPrincipale, true);

            SqlCommand cmd = CreateSqlCommandParameter(ListaValoriPrincipaleControllati);
            cmd.CommandText = strQuery;
            DataTable tableDati = TnetSql.ExecuteReader(cmd);

            if (tableDati != null && tableDati.Rows.Count > 0)
            {
                strQuery = "";
                String queryUnione = "";

                for (int i = 0; i < tableDati.Rows.Count; i++)
                {
                    int idCat = 0;
                    Int32.TryParse(tableDati.Rows[i]["CodiceCategoria"].ToString(), out idCat);

                    bool bPermesso = GetPermessoCategoria(CodiceDitta, idCat, Utente, IsAmministratore);

                    // The per-category text is rebuilt with SELECT * each time before the category
                    // condition is added, so the parts never accumulate conditions from earlier
                    // categories.
                    strQuery = GetQuery(strWhere, RicercaSulPrincipale, TipoPrincipale, false);

                    if (bPermesso)
                    {
                        if (strWhere == string.Empty && !RicercaSulPrincipale)
                        {
                            strQuery = strQuery + " WHERE CodiceCategoria =" + idCat.ToString();
                        }
                        else
                        {
                            strQuery = strQuery + " And  CodiceCategoria =" + idCat.ToString();
                        }

                        if (!String.IsNullOrEmpty(queryUnione))
                        {
                            queryUnione += " UNION ";
                        }

                        queryUnione += strQuery;
                    }
                    else
                    {
                        string queryUtente = GetQueryRicercaDocVisibUtente(idCat, Utente, CodiceDitta);

                        if (!string.IsNullOrEmpty(queryUtente))
                        {
                            if (!String.IsNullOrEmpty(queryUnione))
                            {
                                queryUnione += " UNION ";
                            }

                            // Only a.* is projected, so a wrapped part keeps exactly the
                            // BUS_SalvataggioDoc column list and stays UNION-compatible with the
                            // parts taken whole.
                            strQuery = "Select   a.*     from ( " + strQuery + " )as a inner join ( " + queryUtente + " ) as b on a.ChiaveRecordCategoria=b.IdCampo And a.CodiceCategoria =" + idCat.ToString();

                            queryUnione += strQuery;
                        }
                    }
                }

                if (!String.IsNullOrEmpty(queryUnione))
                    strQuery = queryUnione;
            }
            else
            {
                strQuery = GetQuery(strWhere, RicercaSulPrincipale, TipoPrincipale, false);
            }

            cmd.CommandText = strQuery;
            // The command from the first CreateSqlCommandParameter call is reused, so every UNION
            // part reads the same @key parameters.
            return TnetSql.ExecuteReader(cmd);
        }

        /// <summary>
        /// Returns a SELECT over the object named "P_" plus the category's Descrizione, filtered by
        /// the user's view-permission rule, or "" when EntityDinamica gives no rule. Example:
        /// Descrizione "Fatture" gives "select *  from [P_Fatture]  WHERE &lt;rule&gt;". Callers
        /// join on its IdCampo column.
        /// </summary>
        private static string GetQueryRicercaDocVisibUtente(int categoria, string utente, string CodiceDitta)
        {
            TestataProspettiva tp = TestataProspettiva.GetByPk(categoria);

            string _wherePerm = "";
            _wherePerm = EntityDinamica.EstraiWhereVisibilitaEstesa(utente, categoria, false, Utility.ClsStrutture.enumPermessi.visualizza);

            if (_wherePerm != string.Empty)
                return "select *  from [P_" + tp.Descrizione + "]  WHERE " + _wherePerm;
            else
                return "";
        }

        /// <summary>
        /// Administrators pass at once. Otherwise the user passes when either
        /// GetCategorieAssociateAUtente lookup (last argument true, then false) returns a non-empty
        /// list; the second lookup runs only when the first returns null or empty.
        /// </summary>
        private static bool GetPermessoCategoria(string CodiceDitta, int idCategoria, string Utente, bool IsAmministratore)
        {
            bool results = false;
            if (IsAmministratore)
                results = true;
            else
            {
                List<int> CategorieProduzioni = TestataProspettiva.GetCategorieAssociateAUtente(Utente, CodiceDitta, idCategoria, true);
                if (CategorieProduzioni != null && CategorieProduzioni.Count > 0)
                {
                    results = true;
                }
                else
                {
                    CategorieProduzioni = TestataProspettiva.GetCategorieAssociateAUtente(Utente, CodiceDitta, idCategoria, false);
                    if (CategorieProduzioni != null && CategorieProduzioni.Count > 0)
                    {
                        results = true;
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// bSoloCategorie selects the distinct categories; otherwise it selects every column.
        /// Example: strWhere "", RicercaSulPrincipale true, TipoPrincipale "N" gives "SELECT  *
        /// FROM BUS_SalvataggioDoc S WHERE S.Principale='N'".
        /// </summary>
        private static String GetQuery(String strWhere, bool RicercaSulPrincipale, String TipoPrincipale, bool bSoloCategorie)
        {
            String strQuery = "SELECT ";

            if (bSoloCategorie)
                strQuery += " distinct   CodiceCategoria ";
            else
                strQuery += " * ";

            strQuery += @"         FROM  BUS_SalvataggioDoc S  ";
           

            if (strWhere != string.Empty)
            {
                strQuery += " WHERE " + strWhere;
            }

            if (RicercaSulPrincipale)
                if (strWhere != string.Empty)
                    strQuery += " AND S.Principale='" + EscapeSql(TipoPrincipale) + "'";
                else
                    strQuery += " WHERE S.Principale='" + EscapeSql(TipoPrincipale) + "'";

            return strQuery;
        }

        #region Ricerca Standard

        /// <summary>
        /// True when the table named Tabella has column campo in the database selected by
        /// AziendaBusiness, passed where the static helpers pass an alternative database name.
        /// </summary>
        public bool ChekCampoBusiness(String campo , String Tabella)
        {
            String strQuery = "SELECT column_name  FROM information_schema.COLUMNS  WHERE table_name LIKE '" + EscapeSql(Tabella) + "'  and column_name='" + EscapeSql(campo) + "'";
            DataTable trovati = TnetSql.ExecuteReader(strQuery, AziendaBusiness);
            if (trovati != null && trovati.Rows.Count > 0 )
                return true;
            else
                return false;
        }

        /// <summary>
        /// Ricerca l'elenco delle categorie collegate ad questo oggetto Bustype con codOggetto e tipo oggetto passati 
        /// Se il campo progressivoTipo = 0 allora vuol dire categoria avente tutti i progressivi, quindi non specifica per il solo progressivo passato
        /// </summary>
        /// <returns></returns>
        public List<int> GetCategorieArchiviazione(out string serieCorretta, out string registroCorretto, bool ArchiviazioneAutomatica , bool ArchiviazioneBarcode, bool bPrimaNota, int? CodiceCategoria, bool bArchiviazioneMassiva)
        {
            // The outs start as the instance's series and register and become "*" only when a
            // wildcard retry is the step that returns rows. They tell the caller which combination
            // the categories were found under; the method reads only instance state besides its
            // arguments.
            serieCorretta = this.Serie;
            registroCorretto = this.Registro;
            List<int> ret = new List<int>();
            // Without prima nota, the join to TestataProspettiva keeps only link rows whose
            // category exists there; with bPrimaNota the link table is read alone.
            String strQuery = @"SELECT CB.CodCategoria as codice FROM BUS_LinkOggettiCategorie CB ";
            if(!bPrimaNota)strQuery +=@"  JOIN TestataProspettiva C ON CB.CodCategoria=C.Codice ";
            strQuery += @" WHERE CB.AziendaBusiness=@codAziendaBus AND CB.CodOggetto=@CodOggetto AND CB.TipologiaOggetto=@TipologiaOggetto AND CB.Serie=@Serie AND CB.Registro=@Registro";
            // Automatic archiving needs ArchiviazioneAutomatica='S'; with bArchiviazioneMassiva,
            // ArchiviazioneAutomaticaMassiva='S' is also accepted.
            if (ArchiviazioneAutomatica)
            {
                if (!bArchiviazioneMassiva)
                    strQuery += " AND ArchiviazioneAutomatica='S'";
                else
                    strQuery += " AND (ArchiviazioneAutomatica='S' or ArchiviazioneAutomaticaMassiva='S' )";
            }

            if (ArchiviazioneBarcode)
                strQuery += " AND  ArchiviazioneConBarcode='S'";
            SqlCommand cmd = new SqlCommand();
            // The category parameter exists only when a category filter is requested, and it is
            // added under the same test as its placeholder.
            if (CodiceCategoria.HasValue)
            {
                strQuery += " AND CB.CodCategoria=@CodCategoria";
                SqlParameter paramIdCategoria = new SqlParameter("@CodCategoria", CodiceCategoria.Value);
                paramIdCategoria.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(paramIdCategoria);
            }
            cmd.CommandText = strQuery;

            //Aggiungo il parametro azienda business
            SqlParameter paramAz;
            // Each null key property is bound as DBNull. Under the default ANSI_NULLS setting an
            // '=' comparison with NULL matches nothing, so that step finds no rows and the
            // wildcard retries below run.
            if (AziendaBusiness == null)
            {
                paramAz = new SqlParameter("@codAziendaBus", DBNull.Value);
            }
            else
            {
                paramAz = new SqlParameter("@codAziendaBus", AziendaBusiness);
            }
            paramAz.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paramAz);

            //Aggiungo il codice Oggetto BusType
            SqlParameter paraOgg;
            if (CodiceOggetto == null)
            {
                paraOgg = new SqlParameter("@CodOggetto", DBNull.Value);
            }
            else
            {
                paraOgg = new SqlParameter("@CodOggetto", CodiceOggetto);
            }
            paraOgg.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paraOgg);

            //Aggiungo la tipologia di Oggetto
            SqlParameter paraTipo;
            if (TipoOggetto == null)
            {
                paraTipo = new SqlParameter("@TipologiaOggetto", DBNull.Value);
            }
            else
            {
                paraTipo = new SqlParameter("@TipologiaOggetto", TipoOggetto);
            }
            paraTipo.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paraTipo);

            SqlParameter paraSerie = new SqlParameter("@Serie", DBNull.Value);
            if (Serie != null)
            {
                paraSerie.Value = Serie;
            }
            paraSerie.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paraSerie);

            SqlParameter paraRegistro;
            if (Registro == null)
            {
                paraRegistro = new SqlParameter("@Registro", DBNull.Value);
            }
            else
            {
                paraRegistro = new SqlParameter("@Registro", Registro);
            }
            paraRegistro.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paraRegistro);

            // Lookups go from most to least specific and stop at the first with rows. Without
            // prima nota: exact series and register, then series "*", then register "*" with the
            // original series, then both "*", then both "*" with a blank object type. Example:
            // Serie "A", Registro "V1" with a link row only under ("*", "V1") matches at the
            // second step, and serieCorretta becomes "*".
            bool bTrovato = false;
            DataTable tableDati = TnetSql.ExecuteReader(cmd);
            if (tableDati != null)
            {
                if (tableDati.Rows.Count > 0)
                    bTrovato = true;
            }

            // For prima nota the register is relaxed before the series, the reverse of the order
            // used for other documents further down.
            if (bPrimaNota)
            {
                if (!bTrovato)
                {
                    // Retries edit the existing parameters by name and re-run the same command, so
                    // a later step inherits any value an earlier step left unless it sets that
                    // value again.
                    cmd.Parameters[paraRegistro.ParameterName].Value = "*";
                    if (Serie == null)
                    {
                        cmd.Parameters[paraSerie.ParameterName].Value = DBNull.Value;
                    }
                    else
                    {
                        cmd.Parameters[paraSerie.ParameterName].Value = Serie;
                    }
                    tableDati = TnetSql.ExecuteReader(cmd);
                    if (tableDati != null)
                    {
                        if (tableDati.Rows.Count > 0)
                        {
                            bTrovato = true;
                            registroCorretto = "*";
                        }
                    }
                }
            }
            if (!bTrovato)
            {
                // This step sets only the series to "*"; the register keeps its current value,
                // which is still "*" if the prima nota step above already ran.
                cmd.Parameters[paraSerie.ParameterName].Value = "*";
                tableDati = TnetSql.ExecuteReader(cmd);
                if (tableDati != null)
                {
                    if (tableDati.Rows.Count > 0)
                    {
                        serieCorretta = "*";
                        bTrovato = true;
                    }
                }
            }
            if (!bPrimaNota)
            {
                if (!bTrovato)
                {
                    cmd.Parameters[paraRegistro.ParameterName].Value = "*";
                    if (Serie == null)
                    {
                        cmd.Parameters[paraSerie.ParameterName].Value = DBNull.Value;
                    }
                    else
                    {
                        cmd.Parameters[paraSerie.ParameterName].Value = Serie;
                    }
                    tableDati = TnetSql.ExecuteReader(cmd);
                    if (tableDati != null)
                    {
                        if (tableDati.Rows.Count > 0)
                        {
                            bTrovato = true;
                            registroCorretto = "*";
                        }
                    }
                }
            }
            if (!bTrovato)
            {
                cmd.Parameters[paraRegistro.ParameterName].Value = "*";
                cmd.Parameters[paraSerie.ParameterName].Value = "*";
                tableDati = TnetSql.ExecuteReader(cmd);
                if (tableDati != null)
                {
                    if (tableDati.Rows.Count > 0)
                    {
                        bTrovato = true;
                        serieCorretta = "*";
                        registroCorretto = "*";
                    }
                }
            }
            if (!bTrovato && bPrimaNota)
            {
                cmd.Parameters[paraRegistro.ParameterName].Value = "*";
                cmd.Parameters[paraSerie.ParameterName].Value = "*";
                // Blanking TipologiaOggetto tries link rows stored with an empty object type,
                // after every series/register combination has failed.
                cmd.Parameters[paraTipo.ParameterName].Value = "";
                tableDati = TnetSql.ExecuteReader(cmd);
                if (tableDati != null)
                {
                    if (tableDati.Rows.Count > 0)
                    {
                        bTrovato = true;
                        serieCorretta = "*";
                        registroCorretto = "*";
                    }
                }
            }

            if (!bTrovato)
            {
                cmd.Parameters[paraRegistro.ParameterName].Value = "*";
                cmd.Parameters[paraSerie.ParameterName].Value = "*";
                cmd.Parameters[paraTipo.ParameterName].Value = "";
                tableDati = TnetSql.ExecuteReader(cmd);
                if (tableDati != null)
                {
                    if (tableDati.Rows.Count > 0)
                    {
                        bTrovato = true;
                        serieCorretta = "*";
                        registroCorretto = "*";
                    }
                }
            }

            // The categories come from the last query that ran, which is the one that matched.
            // With no match the list is empty and the outs keep the values already assigned.
            if (bTrovato)
            {
                foreach (DataRow r in tableDati.Rows)
                    ret.Add(Convert.ToInt32(r["codice"]));
            }
            return ret;            
        }

        /// <summary>
        /// Ritorna il progressivo del tipo dell'oggetto Bus
        /// Il tipo può essere  * e di conseguanza non specifico, quindi
        /// da fascicolo il codice di accesso cerco prima l'accoppiata oggetto bus principale, con tipo * e con categorie altri fascicoli
        /// Se non ho metto serie e registro diverse di *
        /// 
        /// </summary>
        /// <returns></returns>
        public int TrovaProgressivoTipologiaOggetto(out string out_serie, out string out_registro)
        {
            // Returns ProgressivoTipo from the first row of the first matching step, or 0 when
            // none match. The ladder is exact, series "*", register "*" with the original series,
            // both "*", then both "*" with a blank object type. Example: only ("*", "*") rows
            // exist, so the fourth step matches and both outs become "*".
            String strQuery = @"SELECT ProgressivoTipo FROM BUS_LinkOggettiCategorie WHERE AziendaBusiness=@AziendaBusiness AND CodOggetto=@CodOggetto AND CodCategoria=@CodCategoria AND TipologiaOggetto=@TipologiaOggetto AND Serie=@Serie AND Registro=@Registro";
            out_serie = this.Serie;
            out_registro = this.Registro;

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = strQuery;

            //Aggiungo il parametro azienda business
            SqlParameter paramAz;
            if (AziendaBusiness == null)
            {
                paramAz = new SqlParameter("@AziendaBusiness", DBNull.Value);
            }
            else
            {
                paramAz = new SqlParameter("@AziendaBusiness", AziendaBusiness);
            }
            paramAz.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paramAz);

            //Aggiungo il codice Oggetto BusType
            SqlParameter paraOgg;
            if (CodiceOggetto == null)
            {
                paraOgg = new SqlParameter("@CodOggetto", DBNull.Value);
            }
            else
            {
                paraOgg = new SqlParameter("@CodOggetto", CodiceOggetto);
            }
            paraOgg.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paraOgg);

            SqlParameter paraCat;
            if (CodiceOggetto == null)
            {
                paraCat = new SqlParameter("@CodCategoria", DBNull.Value);
            }
            else
            {
                paraCat = new SqlParameter("@CodCategoria", CodiceCategoria);
            }
            paraCat.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(paraCat);

            //Aggiungo la tipologia di Oggetto
            SqlParameter paraTipo;
            if (TipoOggetto == null)
            {
                paraTipo = new SqlParameter("@TipologiaOggetto", DBNull.Value);
            }
            else
            {
                paraTipo = new SqlParameter("@TipologiaOggetto", TipoOggetto);
            }
            paraTipo.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paraTipo);

            SqlParameter paraSerie = new SqlParameter("@Serie", DBNull.Value);
            if (Serie != null)
            {
                paraSerie.Value = Serie;
            }
            paraSerie.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paraSerie);

            SqlParameter paraRegistro;
            if (Registro == null)
            {
                paraRegistro = new SqlParameter("@Registro", DBNull.Value);
            }
            else
            {
                paraRegistro = new SqlParameter("@Registro", Registro);
            }
            paraRegistro.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paraRegistro);


            DataTable tableDati = TnetSql.ExecuteReader(cmd);
            if (tableDati != null)
            {
                if (tableDati.Rows.Count > 0)
                    return Convert.ToInt32(tableDati.Rows[0]["ProgressivoTipo"]); 
            }
            
            // Only the series is widened here; the register still holds the instance value.
            cmd.Parameters[paraSerie.ParameterName].Value = "*";
            tableDati = TnetSql.ExecuteReader(cmd);
            if (tableDati != null)
            {
                if (tableDati.Rows.Count > 0)
                {
                    out_serie = "*";
                    return Convert.ToInt32(tableDati.Rows[0]["ProgressivoTipo"]);
                }
            }
            // The register is widened and the series restored, so a row under (original series,
            // "*") is found before the fully generic one.
            cmd.Parameters[paraRegistro.ParameterName].Value = "*";
            if (Serie == null)
            {
                cmd.Parameters[paraSerie.ParameterName].Value = DBNull.Value;
            }
            else
            {
                cmd.Parameters[paraSerie.ParameterName].Value = Serie;
            }
            tableDati = TnetSql.ExecuteReader(cmd);
            if (tableDati != null)
            {
                if (tableDati.Rows.Count > 0)
                {
                    out_registro = "*";
                    return Convert.ToInt32(tableDati.Rows[0]["ProgressivoTipo"]);
                }
            }
            cmd.Parameters[paraRegistro.ParameterName].Value = "*";
            cmd.Parameters[paraSerie.ParameterName].Value = "*";
            tableDati = TnetSql.ExecuteReader(cmd);
            if (tableDati != null)
            {
                if (tableDati.Rows.Count > 0)
                {
                    out_serie = "*";
                    out_registro = "*";
                    return Convert.ToInt32(tableDati.Rows[0]["ProgressivoTipo"]);
                }
            }
            
            // Series and register are both still "*" from the previous step; only the object type
            // changes here.
            cmd.Parameters[paraTipo.ParameterName].Value = "";
            tableDati = TnetSql.ExecuteReader(cmd);
            if (tableDati != null)
            {
                if (tableDati.Rows.Count > 0)
                {
                    out_serie = "*";
                    out_registro = "*";
                    return Convert.ToInt32(tableDati.Rows[0]["ProgressivoTipo"]); 
                }
            }

            return 0;
        }

        /// <summary>
        /// /// Mi ritorna lista dei del tipo oggetto per gestione del dettaglio del master indipendentemente dalla categoria
        /// </summary>
        /// <returns></returns>
        public bool ControllaCampiAssociazioneBusinessBusinessFile(int progressivoTipo, string serie,string registro, string TabellaBus)
        {
            // Reads the business field names mapped for this object, progressive, category, series
            // and register, then checks each one against the columns of TabellaBus. It returns
            // false at the first missing column and true when all exist, when there are no mapping
            // rows, or when the table is null.
            String strQuery = @"SELECT NomeCampoBus FROM BUS_Link_CampiOggetto_CampiCategoria WHERE AziendaBusiness=@AziendaBusiness AND CodOggetto=@CodOggetto AND ProgressivoTipo=@ProgressivoTipo AND CodCategoria=@CodCategoria AND Serie=@Serie AND Registro=@Registro";

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = strQuery;

            //Aggiungo il parametro azienda business
            SqlParameter paramAz;
            if (AziendaBusiness == null)
            {
                paramAz = new SqlParameter("@AziendaBusiness", DBNull.Value);
            }
            else
            {
                paramAz = new SqlParameter("@AziendaBusiness", AziendaBusiness);
            }
            paramAz.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paramAz);

            //Aggiungo il codice Oggetto BusType
            SqlParameter paraOgg;
            if (CodiceOggetto == null)
            {
                paraOgg = new SqlParameter("@CodOggetto", DBNull.Value);
            }
            else
            {
                paraOgg = new SqlParameter("@CodOggetto", CodiceOggetto);
            }
            paraOgg.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paraOgg);

            SqlParameter paraCat;
            if (CodiceOggetto == null)
            {
                paraCat = new SqlParameter("@CodCategoria", DBNull.Value);
            }
            else
            {
                paraCat = new SqlParameter("@CodCategoria", CodiceCategoria);
            }
            paraCat.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(paraCat);

            SqlParameter paramProgressivoTipo = new SqlParameter("@ProgressivoTipo", progressivoTipo);
            paramProgressivoTipo.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(paramProgressivoTipo);

            // Series and register are bound exactly as passed, with no null check and no "*" retry
            // in this method.
            SqlParameter paraSerie = new SqlParameter("@Serie", serie);
            paraSerie.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paraSerie);

            SqlParameter paraRegistro = new SqlParameter("@Registro", registro);
            paraRegistro.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paraRegistro);

            DataTable tableDati = TnetSql.ExecuteReader(cmd);
            if (tableDati != null)
            {
                foreach (DataRow dr in tableDati.Rows)
                {
                    // Each mapped field costs one information_schema query on the business
                    // database.
                    if (!ChekCampoBusiness(dr["NomeCampoBus"].ToString(), TabellaBus))
                        return false;
                }
            }

            return true;
        }

            
        /// <summary>
        /// /// Mi ritorna lista id campi oggetto-nome campo associazione per gestione del dettaglio del master indipendentemente dalla categoria
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, string> GetElencoCampiOggetto(int progressivoTipo, string serie, string registro)
        {
            // Maps CodiceCampoBed to NomeCampoBus for the mapping rows of this
            // object/progressive/category/series/register. The casts need CodiceCampoBed to be a
            // non-null int and NomeCampoBus a string, or they throw. Two rows with the same
            // CodiceCampoBed make ToDictionary throw ArgumentException.
            String strQuery = @"SELECT NomeCampoBus,CodiceCampoBed FROM BUS_Link_CampiOggetto_CampiCategoria WHERE AziendaBusiness=@AziendaBusiness AND CodOggetto=@CodOggetto AND ProgressivoTipo=@ProgressivoTipo AND CodCategoria=@CodCategoria AND Serie=@Serie AND Registro=@Registro";
           
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = strQuery;

            //Aggiungo il parametro azienda business
            SqlParameter paramAz;
            if (AziendaBusiness == null)
            {
                paramAz = new SqlParameter("@AziendaBusiness", DBNull.Value); 
            }
            else 
            {
                paramAz = new SqlParameter("@AziendaBusiness", AziendaBusiness);
            }
            paramAz.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paramAz);

            //Aggiungo il codice Oggetto BusType
            SqlParameter paraOgg;
            if (CodiceOggetto == null)
            {
                paraOgg = new SqlParameter("@CodOggetto", DBNull.Value);
            }
            else 
            {
                paraOgg = new SqlParameter("@CodOggetto", CodiceOggetto);
            }
            paraOgg.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paraOgg);

            SqlParameter paraCat;
            if (CodiceOggetto == null)
            {
                paraCat = new SqlParameter("@CodCategoria", DBNull.Value);
            }
            else
            {
                paraCat = new SqlParameter("@CodCategoria", CodiceCategoria);
            }
            paraCat.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(paraCat);

            SqlParameter paramProgressivoTipo = new SqlParameter("@ProgressivoTipo", progressivoTipo);
            paramProgressivoTipo.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(paramProgressivoTipo);

            SqlParameter paraSerie = new SqlParameter("@Serie", serie);
            paraSerie.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paraSerie);
            
            SqlParameter paraRegistro = new SqlParameter("@Registro", registro);
            paraRegistro.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paraRegistro);

            DataTable tableDati = TnetSql.ExecuteReader(cmd);
            Dictionary<int, string> returnValue = tableDati.AsEnumerable().Select(dr => new { key = dr["CodiceCampoBed"], value = dr["NomeCampoBus"] }).ToDictionary(kvp => (int)kvp.key, kvp => (string)kvp.value);
            return returnValue;
        }

        /// <summary>
        /// Ritorna la lista di idDocumenti che hanno il doc originale associato
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="ListaValoriPrincipaleControllati"></param>
        /// <param name="RicercaSulPrincipale"></param>
        /// <param name="codCategoria"></param>
        /// <param name="idDoc"></param>
        /// <returns></returns>
        public List<int> GetIdRicercaNonPrincipali(String strWhere, Dictionary<String, String> ListaValoriPrincipaleControllati, bool RicercaSulPrincipale, int codCategoria, int idDoc)
        {


            // Passes "N" as the Principale value, which is applied only when RicercaSulPrincipale
            // is true.
            return GetIdRicerca(strWhere, ListaValoriPrincipaleControllati, RicercaSulPrincipale, codCategoria, idDoc, "N");
        }

        /// <summary>
        /// /// Ritorna la lista di id_documenti di base usati per creare un doc da salvare in magazzino.
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="ListaValoriPrincipaleControllati"></param>
        /// <param name="RicercaSulPrincipale"></param>
        /// <param name="codCategoria"></param>
        /// <param name="idDoc"></param>
        /// <returns></returns>
        public List<int> GetIdRicercaPrincipali(String strWhere, Dictionary<String, String> ListaValoriPrincipaleControllati, bool RicercaSulPrincipale, int codCategoria, int idDoc)
        {
            // Passes "S" as the Principale value, which is applied only when RicercaSulPrincipale
            // is true.
            return GetIdRicerca(strWhere, ListaValoriPrincipaleControllati, RicercaSulPrincipale, codCategoria, idDoc, "S");
        }
        
        /// <summary>
        /// Fixes the Principale value to "S" and never bypasses permission checks.
        /// </summary>
        public Dictionary<int, List<int>> GetListaDocumentiRicerca(String strWhere, Dictionary<String, String> ListaValoriPrincipaleControllati, bool RicercaSulPrincipale, 
                        bool archiviazioneAutomatica, bool ArchiviazioneBarcode, int? CodiceCategoria, String CodiceDitta, String Utente, bool IsAmministratore)
        {
            return GetListaDocumentiRicerca(strWhere, ListaValoriPrincipaleControllati, RicercaSulPrincipale, "S", archiviazioneAutomatica, ArchiviazioneBarcode,
                    CodiceCategoria, CodiceDitta, Utente, IsAmministratore, false);
        }

        /// <summary>
        /// No origin flags and no category filter, with Principale "S".
        /// </summary>
        public Dictionary<int, List<int>> GetListaDocumentiRicerca(String strWhere, Dictionary<String, String> ListaValoriPrincipaleControllati, bool RicercaSulPrincipale, String CodiceDitta, String Utente, bool IsAmministratore)
        {
            return GetListaDocumentiRicerca(strWhere, ListaValoriPrincipaleControllati, RicercaSulPrincipale, "S", false, false, null, CodiceDitta, Utente, IsAmministratore, false);
        }

        /// <summary>
        /// Same as the overload above, but with Principale "N".
        /// </summary>
        public Dictionary<int, List<int>> GetListaDocumentiRicercaNonPrincipali(String strWhere, Dictionary<String, String> ListaValoriPrincipaleControllati, bool RicercaSulPrincipale, String CodiceDitta, String Utente, bool IsAmministratore)
        {
            return GetListaDocumentiRicerca(strWhere, ListaValoriPrincipaleControllati, RicercaSulPrincipale, "N", false, false, null, CodiceDitta, Utente, IsAmministratore, false);
        }

        /// <summary>
        /// Returns the first row's value of one business column as text, or "" when there is no row
        /// or a null table. It runs on the business database through ExecuteReaderBus, with the
        /// column and table names bracket-quoted.
        /// </summary>
        public string getValoreBusCampo(string nomeCampoBus, string tabellaBus, String strWhere, Dictionary<String, String> ListaValoriPrincipaleControllati)
        {
            String strQuery = "SELECT " + QuoteIdentifier(nomeCampoBus) + " FROM " + QuoteIdentifier(tabellaBus) + " ";

            if (strWhere != string.Empty)
                strQuery += " WHERE " + strWhere;

            // For the register number of the prinot table, rows are sorted descending, so the
            // value returned is the highest one that matches the filter.
            if (tabellaBus == "prinot" && nomeCampoBus == "pn_nregiva")
                strQuery += " ORDER BY " + QuoteIdentifier(nomeCampoBus) + " DESC";

            SqlCommand cmd = CreateSqlCommandParameter(ListaValoriPrincipaleControllati);

            cmd.CommandText = strQuery;

            DataTable tableDati = TnetSql.ExecuteReaderBus(cmd, this.AziendaBusiness);
            if (tableDati != null)
                if (tableDati.Rows.Count > 0)
                    return tableDati.Rows[0][0].ToString();

            return string.Empty;
        }

        /// <summary>
        /// Builds a command with one parameter per dictionary entry, named "@" + key, with the
        /// key's column type taken from BUS_SalvataggioDoc. Every key must be a column of that
        /// table: otherwise Select(filter) finds no row, and indexing [0] throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static SqlCommand CreateSqlCommandParameter(Dictionary<String, String> ListaValoriPrincipaleControllati)
        {
            SqlCommand cmd2 = new SqlCommand();

            // All keys go into a single IN list so the types come from one query. Example: keys
            // Campo1 and Campo2 give "'Campo1' , 'Campo2'".
            string param = string.Join(" , ", ListaValoriPrincipaleControllati.Select(x => "'" + EscapeSql(x.Key) + "'").ToArray());
            String strQuery = "SELECT column_name, data_type " +
                    "  FROM information_schema.COLUMNS  " +
                    " WHERE table_name LIKE 'BUS_SalvataggioDoc'  " +
                    "    and column_name in (" + param + ")";
            DataTable tableDati = TnetSql.ExecuteReader(strQuery);
            foreach (var kvp in ListaValoriPrincipaleControllati)
            {
	            // The value is always the dictionary's string. SqlClient converts it to the
	            // SqlDbType set below when the command runs, so a string that does not fit the
	            // column type makes the command fail.
	            SqlParameter param2 = new SqlParameter("@"+kvp.Key, kvp.Value);

                // The filter runs in memory on the DataTable; with DataTable's default
                // CaseSensitive false, a key whose case differs from the column name still finds
                // its type.
                String filter = "column_name" + "='" + kvp.Key + "'";
                string datatype=tableDati.Select(filter)[0]["data_type"].ToString();
                param2.SqlDbType = Utility.ClsUtilityCompareCampi.GetSqlDbType(datatype);
                cmd2.Parameters.Add(param2);
            }

            return cmd2;
        }

        public string GetTabellaGestionalePerRecuperoDati(int progressivoTipo, String serie, String registro)
        {
            String strQuery = @"SELECT TabellaGestionale FROM BUS_LinkOggettiCategorie WHERE AziendaBusiness=@AziendaBusiness AND CodOggetto=@CodOggetto AND CodCategoria=@CodCategoria AND ProgressivoTipo=@ProgressivoTipo AND Serie=@Serie AND Registro=@Registro";

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = strQuery;

            //Aggiungo il parametro azienda business
            SqlParameter paramAz;
            if (AziendaBusiness == null)
            {
                paramAz = new SqlParameter("@AziendaBusiness", DBNull.Value);
            }
            else
            {
                paramAz = new SqlParameter("@AziendaBusiness", AziendaBusiness);
            }
            paramAz.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paramAz);

            //Aggiungo il codice Oggetto BusType
            SqlParameter paraOgg;
            if (CodiceOggetto == null)
            {
                paraOgg = new SqlParameter("@CodOggetto", DBNull.Value);
            }
            else
            {
                paraOgg = new SqlParameter("@CodOggetto", CodiceOggetto);
            }
            paraOgg.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paraOgg);

            SqlParameter paraCat;
            if (CodiceOggetto == null)
            {
                paraCat = new SqlParameter("@CodCategoria", DBNull.Value);
            }
            else
            {
                paraCat = new SqlParameter("@CodCategoria", CodiceCategoria);
            }
            paraCat.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(paraCat);

            SqlParameter paramProgressivoTipo = new SqlParameter("@ProgressivoTipo", progressivoTipo);
            paramProgressivoTipo.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(paramProgressivoTipo);

            SqlParameter paraSerie = new SqlParameter("@Serie", serie);
            paraSerie.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paraSerie);

            SqlParameter paraRegistro = new SqlParameter("@Registro", registro);
            paraRegistro.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paraRegistro);

            DataTable tableDati = TnetSql.ExecuteReader(cmd);
            if (tableDati != null)
            {
                if (tableDati.Rows.Count > 0)
                {
                    return tableDati.Rows[0]["TabellaGestionale"].ToString();
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Metodo di Servizio: Serve per ritornare il DataTable per il dettaglio
        /// </summary>
        /// <param name="idDocumento"></param>
        /// <param name="idCategoria"></param>
        /// <returns></returns>
        public static DataTable GetDT(int idDocumento, int idCategoria)
        {
            // Returns every BUS_SalvataggioDoc row for the category/record pair. Both values are
            // ints, so they are written into the SQL text directly, and a null table passes
            // straight through.
            String strQuery = "SELECT * FROM BUS_SalvataggioDoc  where CodiceCategoria=" + idCategoria + "and ChiaveRecordCategoria=" + idDocumento;

            DataTable tableDati = TnetSql.ExecuteReader(strQuery);

            return tableDati;
        }

        /// <summary>
        /// General fields come from the first row only; each row then becomes one node. When the
        /// table is empty the instance is a default one with an empty node list, and when the table
        /// is null ListaInfoSalvataggio stays null.
        /// </summary>
        public static DB_InfoBus Get(int idDocumento, int idCategoria)
        {
            DB_InfoBus infobus = new DB_InfoBus();

            String strQuery = "SELECT * FROM BUS_SalvataggioDoc  where CodiceCategoria=" + idCategoria + "and ChiaveRecordCategoria=" + idDocumento; 

            DataTable tableDati = TnetSql.ExecuteReader(strQuery);
            List<Campo> elencocampiBusiness = GetElencoCampiBUS_SalvataggioDoc();

            if (tableDati != null)
            {
                if (tableDati.Rows.Count > 0)
                {
                    infobus = GetInfoGenerali(tableDati.Rows[0]);
                }

                infobus.ListaInfoSalvataggio = new List<ClsInfoSalvataggio>(); 

                for (int riga = 0; riga < tableDati.Rows.Count; riga++)
                {
                    DataRow rd = tableDati.Rows[riga];

                    ClsInfoSalvataggio infoNode = new ClsInfoSalvataggio();
                    infoNode.bPrincipale = false;

                    // Principale is trimmed and upper-cased before comparing, so "s" or "S " also
                    // count as principal.
                    if (rd["principale"] != DBNull.Value)
                        if (rd["principale"].ToString().Trim().ToUpper() == "S")
                            infoNode.bPrincipale = true;

                    if (rd["Id"] != DBNull.Value)
                    {
                        infoNode.ID = Convert.ToInt32(rd["Id"]);
                    }

                    // The node's dictionary holds every non-null column of the row, including key
                    // and flag columns; GetInsert drops those by name when this instance is saved
                    // again.
                    infoNode.ListCampiValore = LoadElencoCampiValori(rd, elencocampiBusiness);

                    infobus.ListaInfoSalvataggio.Add(infoNode);
                }
            }
            return infobus;


        }

        /// <summary>
        /// Builds an instance from the BUS_FascicoliAutomatici rows of one dossier code. Every node
        /// is marked principal, so the dossier save methods write all of them. Ids and origin flags
        /// are not read from these rows.
        /// </summary>
        public static DB_InfoBus GetByIdFascicolo(int idFascicolo)
        {
            DB_InfoBus infobus = new DB_InfoBus();

            String strQuery = "SELECT * FROM BUS_FascicoliAutomatici   where CodFascicolo=" + idFascicolo;

            DataTable tableDati = TnetSql.ExecuteReader(strQuery);
            List<Campo> elencocampiBusiness = GetElencoCampiBUS_FascicoliAutomatici();

            if (tableDati != null)
            {
                if (tableDati.Rows.Count > 0)
                {
                    infobus = GetInfoGeneraliDaFascicolo(tableDati.Rows[0]);
                }

                //Di solito su fascicolo ho una sola riga
                infobus.ListaInfoSalvataggio = new List<ClsInfoSalvataggio>();

                for (int riga = 0; riga < tableDati.Rows.Count; riga++)
                {
                    DataRow rd = tableDati.Rows[riga];

                    ClsInfoSalvataggio infoNode = new ClsInfoSalvataggio();
                    infoNode.bPrincipale = true;
                    infoNode.ListCampiValore = LoadElencoCampiValori(rd, elencocampiBusiness);
                    infobus.ListaInfoSalvataggio.Add(infoNode);
                }
            }
            return infobus;
        }

        /// <summary>
        /// Copies each listed column's value as text, skipping DBNull. ToString uses the current
        /// culture for dates and decimals, and GetInsert binds these same strings back as parameter
        /// values. Every listed column must exist in the row, or the indexer throws.
        /// </summary>
        private static Dictionary<string, string> LoadElencoCampiValori(DataRow rd, List<Campo> elencocampiBusiness)
        {
            //Leggo tutti i compmpi dinamici che sono stati successavamente messi nel custom
            Dictionary<string, string> returnValue = new Dictionary<string, string>();
            foreach (Campo c in elencocampiBusiness)
            {
                if (rd[c.Nome] != DBNull.Value)
                    returnValue.Add(c.Nome, rd[c.Nome].ToString());
            }
            return returnValue;
        }

        /// <summary>
        /// Deletes only the row with this Id that also carries the instance's category/record key,
        /// so an Id under a different key deletes nothing. Any exception becomes false, with its
        /// message in errore.
        /// </summary>
        public bool Delete(int idBus, out string errore)
        {
            errore = string.Empty;
            bool ret = true;
            TnetSqlCommandCollection cmdCollection = new TnetSqlCommandCollection();

            try
            {
                //cancello i dati in bus_salvataggioDoc
                SqlCommand cmdCancella = new SqlCommand();

                //Aggiungo il parametro codice Categoria
                SqlParameter paramCodiceCategoria;
                if (_CodiceCategoria == null)
                {
                    paramCodiceCategoria = new SqlParameter("@CodiceCategoria", DBNull.Value);
                }
                else
                {
                    paramCodiceCategoria = new SqlParameter("@CodiceCategoria", _CodiceCategoria);
                }
                paramCodiceCategoria.SqlDbType = System.Data.SqlDbType.Int;
                cmdCancella.Parameters.Add(paramCodiceCategoria);

                //Aggiungo il parametro codice record categoria
                SqlParameter paramIdDoc;
                if (_ChiaveRecordCategoria == null)
                {
                    paramIdDoc = new SqlParameter("@ChiaveRecordCategoria", DBNull.Value);
                }
                else
                {
                    paramIdDoc = new SqlParameter("@ChiaveRecordCategoria", _ChiaveRecordCategoria);
                }
                paramIdDoc.SqlDbType = System.Data.SqlDbType.Int;
                cmdCancella.Parameters.Add(paramIdDoc);

                SqlParameter paramId = new SqlParameter("@Id", idBus);
                paramId.SqlDbType = System.Data.SqlDbType.Int;
                cmdCancella.Parameters.Add(paramId);


                cmdCancella.CommandText = "DELETE BUS_SalvataggioDoc WHERE Id=@Id and  CodiceCategoria = @CodiceCategoria AND ChiaveRecordCategoria = @ChiaveRecordCategoria";
                cmdCollection.AddCommand(cmdCancella);

                TnetSql.ExecuteTransaction(cmdCollection);
            }
            catch (Exception ex)
            {
                ret = false;
                errore = ex.Message;
            }

            return ret;
        }

        /// <summary>
        /// Deletes every BUS_SalvataggioDoc row for the instance's category/record key; exceptions
        /// become false, with their message in errore.
        /// </summary>
        public bool Delete(out string errore)
        {
            errore = string.Empty;
            bool ret = true;
            TnetSqlCommandCollection cmdCollection = new TnetSqlCommandCollection();
            List<Campo> elencocampiBusiness = GetElencoCampiBUS_SalvataggioDoc();

            try
            {
                //cancello i dati in bus_salvataggioDoc
                SqlCommand cmdCancella = new SqlCommand();

                //Aggiungo il parametro codice Categoria
                SqlParameter paramCodiceCategoria;
                if (_CodiceCategoria == null)
                {
                    paramCodiceCategoria = new SqlParameter("@CodiceCategoria", DBNull.Value);
                }
                else
                {
                    paramCodiceCategoria = new SqlParameter("@CodiceCategoria", _CodiceCategoria);
                }
                paramCodiceCategoria.SqlDbType = System.Data.SqlDbType.Int;
                cmdCancella.Parameters.Add(paramCodiceCategoria);

                //Aggiungo il parametro codice record categoria
                SqlParameter paramIdDoc;
                if (_ChiaveRecordCategoria == null)
                {
                    paramIdDoc = new SqlParameter("@ChiaveRecordCategoria", DBNull.Value);
                }
                else
                {
                    paramIdDoc = new SqlParameter("@ChiaveRecordCategoria", _ChiaveRecordCategoria);
                }
                paramIdDoc.SqlDbType = System.Data.SqlDbType.Int;
                cmdCancella.Parameters.Add(paramIdDoc);

                cmdCancella.CommandText = "DELETE BUS_SalvataggioDoc WHERE CodiceCategoria = @CodiceCategoria AND ChiaveRecordCategoria = @ChiaveRecordCategoria";
                cmdCollection.AddCommand(cmdCancella);

                TnetSql.ExecuteTransaction(cmdCollection);
            }
            catch (Exception ex)
            {
                ret = false;
                errore = ex.Message;
            }

            return ret;
        }

        /// <summary>
        /// Verifica runs first, and its exceptions become a false result with a message. Otherwise
        /// a delete of every row for the key and one insert per node are queued and sent to
        /// ExecuteTransaction in a single call; an empty or null node list leaves only the delete.
        /// </summary>
        public bool Salva(out string errore)
        {
            errore = string.Empty;
            bool ret = true;
            TnetSqlCommandCollection cmdCollection = new TnetSqlCommandCollection();
            List<Campo> elencocampiBusiness = GetElencoCampiBUS_SalvataggioDoc();
            try
            {
                //Faccio verifiche su dati validi
                Verifica();

                //cancello i dati in bus_salvataggioDoc
                SqlCommand cmdCancella = new SqlCommand();

                //Aggiungo il parametro codice Categoria
                SqlParameter paramCodiceCategoria;
                if (_CodiceCategoria == null)
                {
                    paramCodiceCategoria = new SqlParameter("@CodiceCategoria", DBNull.Value);
                }
                else
                {
                    paramCodiceCategoria = new SqlParameter("@CodiceCategoria", _CodiceCategoria);
                }
                paramCodiceCategoria.SqlDbType = System.Data.SqlDbType.Int;
                cmdCancella.Parameters.Add(paramCodiceCategoria);

                //Aggiungo il parametro codice record categoria
                SqlParameter paramIdDoc;
                if (_ChiaveRecordCategoria == null)
                {
                    paramIdDoc = new SqlParameter("@ChiaveRecordCategoria", DBNull.Value);
                }
                else
                {
                    paramIdDoc = new SqlParameter("@ChiaveRecordCategoria", _ChiaveRecordCategoria);
                }
                paramIdDoc.SqlDbType = System.Data.SqlDbType.Int;
                cmdCancella.Parameters.Add(paramIdDoc);

                cmdCancella.CommandText = "DELETE BUS_SalvataggioDoc WHERE CodiceCategoria = @CodiceCategoria AND ChiaveRecordCategoria = @ChiaveRecordCategoria";
                cmdCollection.AddCommand(cmdCancella);

                if (ListaInfoSalvataggio != null)
                {
                    for (int i = 0; i < ListaInfoSalvataggio.Count; i++)
                    {
                        // The same elencocampiBusiness list goes to every GetInsert call. The
                        // first call removes the fixed columns from it in place, so later calls
                        // find nothing more to remove.
                        SqlCommand cmdInsert = GetInsert(this.CodiceCategoria, this.ChiaveRecordCategoria, ListaInfoSalvataggio[i].bPrincipale, ListaInfoSalvataggio[i].ListCampiValore, this.DaArchiviazioneAutomatica, this.DaArchiviazioneConBarcode, this.DaAssociazioneDifferita, elencocampiBusiness);
                        cmdCollection.AddCommand(cmdInsert);
                    }
                }

                TnetSql.ExecuteTransaction(cmdCollection);
            }
            catch (Exception ex)
            {
                ret = false;
                errore = ex.Message;
            }

            return ret;
        }

        /// <summary>
        /// Only updates rows: each principal node's values are written to the
        /// BUS_FascicoliAutomatici row for CodFascicolo and AziendaBusiness, and a missing row is
        /// not created. With no principal nodes an empty command collection is executed.
        /// </summary>
        public bool AddKeyBusToFascicolo(out string errore)
        {
            errore = string.Empty;
            bool ret = true;
            TnetSqlCommandCollection cmdCollection = new TnetSqlCommandCollection();
            List<Campo> elencocampiBusiness = GetElencoCampiBUS_FascicoliAutomatici();
            try
            {
                if (ListaInfoSalvataggio != null)
                {
                    for (int i = 0; i < ListaInfoSalvataggio.Count; i++)
                    {
                        if (ListaInfoSalvataggio[i].bPrincipale)
                        {
                            SqlCommand cmdUpdate = GetUpdateFascicolo(this.CodFascicolo, ListaInfoSalvataggio[i].ListCampiValore, elencocampiBusiness);
                            cmdCollection.AddCommand(cmdUpdate);
                        }
                    }
                }

                TnetSql.ExecuteTransaction(cmdCollection);
            }
            catch (Exception ex)
            {
                ret = false;

                errore = ex.Message;
            }

            return ret;
        }

        /// <summary>
        /// With bdelete the dossier rows are deleted and then re-inserted from the principal nodes.
        /// Without it, each principal node is inserted when no dossier exists yet, or updated when
        /// one does. Example: bdelete false with an existing dossier gives one UPDATE per principal
        /// node.
        /// </summary>
        public bool SalvaFascicolo(bool bdelete, out string errore)
        {
            errore = string.Empty;
            bool ret = true;
            TnetSqlCommandCollection cmdCollection = new TnetSqlCommandCollection();
            List<Campo> elencocampiBusiness = GetElencoCampiBUS_FascicoliAutomatici();
            try
            {
                if (bdelete)
                {
                    SqlCommand cmdCancella = new SqlCommand();
                    SqlParameter paramCodiceCategoria = new SqlParameter("@CodFascicolo", this.CodFascicolo);
                    paramCodiceCategoria.SqlDbType = System.Data.SqlDbType.Int;
                    cmdCancella.Parameters.Add(paramCodiceCategoria);

                    cmdCancella.CommandText = "DELETE BUS_FascicoliAutomatici WHERE CodFascicolo = @CodFascicolo";
                    cmdCollection.AddCommand(cmdCancella);
                }
                // GetByPk runs now, before any queued command, so it sees the table as it was
                // before the delete. Its result matters only when bdelete is false, since the
                // ternary yields true in every other case.
                bool bInsert = (BUS_FascicoliAutomatici.GetByPk(CodFascicolo) == null ? true : bdelete );

                if (ListaInfoSalvataggio != null)
                {
                    for (int i = 0; i < ListaInfoSalvataggio.Count; i++)
                    {
                        if (ListaInfoSalvataggio[i].bPrincipale)
                        {
                            if (bInsert)
                            {
                                SqlCommand cmdInsert = GetInsertFascicolo(this.CodFascicolo, ListaInfoSalvataggio[i].ListCampiValore, elencocampiBusiness);
                                cmdCollection.AddCommand(cmdInsert);
                            }
                            else 
                            {

                                SqlCommand cmdUpdate = GetUpdateFascicolo(this.CodFascicolo, ListaInfoSalvataggio[i].ListCampiValore, elencocampiBusiness);
                                cmdCollection.AddCommand(cmdUpdate);
                            }
                        }
                    }
                }

                TnetSql.ExecuteTransaction(cmdCollection);
            }
            catch (Exception ex)
            {
                ret = false;

                errore = ex.Message;
            }

            return ret;
        }

        #region private method INSERT / UPDATE / DELETE
        /// <summary>
        /// The fixed columns are removed from the dynamic list in both exact and lower-case form,
        /// so they are not listed twice next to the explicit column list below. All remaining
        /// columns are inserted, with DBNull where the node has no value.
        /// </summary>
        private SqlCommand GetInsert(int? CodiceCategoria, int? ChiaveRecordCategoria, Boolean principale, Dictionary<String, String> dValoriCampo, String DaArchiviazioneAutomatica, String DaArchiviazioneConBarcode, String DaAssociazioneDifferita, List<Campo> elencocampiBusiness)
        {
            elencocampiBusiness.RemoveAll(x => x.Nome == "Id");
            elencocampiBusiness.RemoveAll(x => x.Nome == "CodiceCategoria");
            elencocampiBusiness.RemoveAll(x => x.Nome == "ChiaveRecordCategoria");
            elencocampiBusiness.RemoveAll(x => x.Nome == "DaArchiviazioneAutomatica");
            elencocampiBusiness.RemoveAll(x => x.Nome == "DaAssociazioneDifferita");
            elencocampiBusiness.RemoveAll(x => x.Nome == "DaArchiviazioneConBarcode");
            elencocampiBusiness.RemoveAll(x => x.Nome == "Principale");
            elencocampiBusiness.RemoveAll(x => x.Nome.ToLower() == "principale");
            elencocampiBusiness.RemoveAll(x => x.Nome.ToLower() == "id");
            elencocampiBusiness.RemoveAll(x => x.Nome.ToLower() == "codicecategoria");
            elencocampiBusiness.RemoveAll(x => x.Nome.ToLower() == "chiaverecordcategoria");
            elencocampiBusiness.RemoveAll(x => x.Nome.ToLower() == "daarchiviazioneautomatica");
            elencocampiBusiness.RemoveAll(x => x.Nome.ToLower() == "daassociazionedifferita");
            elencocampiBusiness.RemoveAll(x => x.Nome.ToLower() == "daarchiviazioneconbarcode");
            elencocampiBusiness.RemoveAll(x => x.Nome == "AziendaBusiness");//sempre in fondo perchè nome colonna è anche campo standard nelle tabelle di business gestionale

            SqlCommand cmd = new SqlCommand();

            // The next Id is Max(Id)+1, or 1 on an empty table, computed inside the same batch as
            // the INSERT. Example: Max(Id) 41 gives 42.
            string strQuery = " declare @ID as int";
            strQuery += " select   @ID= ISnull( Max (Id),0)+1 from BUS_SalvataggioDoc";
            strQuery += @" INSERT INTO BUS_SalvataggioDoc
                                        (Id, CodiceCategoria, ChiaveRecordCategoria, DaArchiviazioneAutomatica,   DaAssociazioneDifferita,  DaArchiviazioneConBarcode, Principale, AziendaBusiness";
            string strQuery2 = ") VALUES (@Id, @CodiceCategoria,@ChiaveRecordCategoria,@DaArchiviazioneAutomatica,@DaAssociazioneDifferita,@DaArchiviazioneConBarcode,@Principale, @AziendaBusiness";
            // The remaining columns are appended in the same order to the column list and to the
            // VALUES list. Example: Campo1 and Campo2 give " , Campo1 , Campo2 " and " , @Campo1 ,
            // @Campo2".
            if (elencocampiBusiness.Count > 0)
                strQuery += " , " + String.Join(" , ", elencocampiBusiness.Select(x => x.Nome).ToArray()) + " ";
            if (elencocampiBusiness.Count > 0)
                strQuery2 += " , @" + String.Join(" , @", elencocampiBusiness.Select(x => x.Nome).ToArray()) + "";
            strQuery2 += ")";
            
            strQuery += strQuery2;

            SqlParameter param1;
            // Principale is stored as the single character "S" or "N" from the node's bPrincipale
            // flag.
            if(principale)
            {
                param1 = new SqlParameter("@Principale", "S");
            }   
            else
            {
                param1 = new SqlParameter("@Principale", "N");
            }
            param1.SqlDbType = System.Data.SqlDbType.Char;
            cmd.Parameters.Add(param1);

            //Aggiungo il parametro codice Categoria
            SqlParameter paramCodiceCategoria;
            // The key and flag values come from the instance fields; the method's own arguments
            // with the same names are not read here.
            if (_CodiceCategoria == null)
            {
                paramCodiceCategoria = new SqlParameter("@CodiceCategoria", DBNull.Value);
            }
            else
            {
                paramCodiceCategoria = new SqlParameter("@CodiceCategoria", _CodiceCategoria);
            }
            paramCodiceCategoria.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(paramCodiceCategoria);

            //Aggiungo il parametro codice record categoria
            SqlParameter paramIdDoc;
            if (_ChiaveRecordCategoria == null)
            {
                paramIdDoc = new SqlParameter("@ChiaveRecordCategoria", DBNull.Value);
            }
            else
            {
                paramIdDoc = new SqlParameter("@ChiaveRecordCategoria", _ChiaveRecordCategoria);
            }
            paramIdDoc.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(paramIdDoc);

            //Aggiungo il parametro DaArchiviazioneAutomatica
            SqlParameter paramDaArchiviazioneAutomatica;
            if (_DaArchiviazioneAutomatica == null)
            {
                paramDaArchiviazioneAutomatica = new SqlParameter("@DaArchiviazioneAutomatica", DBNull.Value);
            }
            else
            {
                paramDaArchiviazioneAutomatica = new SqlParameter("@DaArchiviazioneAutomatica", _DaArchiviazioneAutomatica);
            }
            paramDaArchiviazioneAutomatica.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paramDaArchiviazioneAutomatica);

            //Aggiungo il parametro DaAssociazioneDifferita
            SqlParameter paramDaAssociazioneDifferita;
            if (_DaAssociazioneDifferita == null)
            {
                paramDaAssociazioneDifferita = new SqlParameter("@DaAssociazioneDifferita", DBNull.Value);
            }
            else
            {
                paramDaAssociazioneDifferita = new SqlParameter("@DaAssociazioneDifferita", _DaAssociazioneDifferita);
            }
            paramDaAssociazioneDifferita.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paramDaAssociazioneDifferita);

            //Aggiungo il parametro Da Archiviazione Con Barcode
            SqlParameter paramDaArchiviazioneBarcode;
            if (_DaArchiviazioneConBarcode == null)
            {
                paramDaArchiviazioneBarcode = new SqlParameter("@DaArchiviazioneConBarcode", DBNull.Value);
            }
            else
            {
                paramDaArchiviazioneBarcode = new SqlParameter("@DaArchiviazioneConBarcode", _DaArchiviazioneConBarcode);
            }
            paramDaArchiviazioneBarcode.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paramDaArchiviazioneBarcode);

            //Aggiungo il parametro azienda business
            SqlParameter paramAz;
            if (this.AziendaBusiness == null)
            {
                paramAz = new SqlParameter("@AziendaBusiness", DBNull.Value);
            }
            else
            {
                paramAz = new SqlParameter("@AziendaBusiness", this.AziendaBusiness);
            }
            paramAz.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paramAz);
            
            // Each dynamic column gets a parameter typed from its data_type, and a value from the
            // first dictionary key equal to the column name ignoring case. Missing keys and null
            // values stay DBNull.
            foreach (Campo campo in elencocampiBusiness)
            {
                SqlParameter param = new SqlParameter("@" + campo.Nome, DBNull.Value);
                param.SqlDbType = ClsUtilityCompareCampi.GetSqlDbType(campo.Tipo);
                if (dValoriCampo.Where(x => x.Key.ToLower() == campo.Nome.ToLower()).Count() > 0)
                {

                    if (dValoriCampo.Where(x => x.Key.ToLower() == campo.Nome.ToLower()).First().Value != null)
                        param.Value = dValoriCampo.Where(x => x.Key.ToLower() == campo.Nome.ToLower()).First().Value;
                }
                cmd.Parameters.Add(param);
            }

            cmd.CommandText = strQuery;

            return cmd;
        }

        /// <summary>
        /// Inserts one BUS_FascicoliAutomatici row for the instance's dossier code. Here dictionary
        /// keys must match column names exactly, with case, unlike GetInsert. AziendaBusiness is
        /// removed from the dynamic list because it is appended explicitly after the other columns.
        /// </summary>
        private SqlCommand GetInsertFascicolo(int CodFascicolo, Dictionary<String, String> dValoriCampo, List<Campo> elencocampiBusiness)
        {
            elencocampiBusiness.RemoveAll(x => x.Nome == "AziendaBusiness");
            elencocampiBusiness.RemoveAll(x => x.Nome == "CodFascicolo");

            SqlCommand cmd = new SqlCommand();
            String strQuery = @"INSERT INTO BUS_FascicoliAutomatici  (CodFascicolo ";

            if (elencocampiBusiness.Count > 0) 
                strQuery += " , " + String.Join(" , ", elencocampiBusiness.Select(x => x.Nome).ToArray()) + " ";

            strQuery += ", AziendaBusiness";

            strQuery += @") VALUES ( @CodFascicolo ";

            if (elencocampiBusiness.Count > 0) 
                strQuery += " , @" + String.Join(" , @", elencocampiBusiness.Select( x=> x.Nome ).ToArray()) + "";

            strQuery += ", @AziendaBusiness";

            strQuery += ")";
            //Aggiungo il parametro codice Categoria
            SqlParameter paramCodFascicolo;
                paramCodFascicolo = new SqlParameter("@CodFascicolo", _codFascicolo);
            paramCodFascicolo.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(paramCodFascicolo);

            //Aggiungo il parametro azienda business
            SqlParameter paramAz;
            if (this.AziendaBusiness == null)
            {
                paramAz = new SqlParameter("@AziendaBusiness", DBNull.Value);
            }
            else
            {
                paramAz = new SqlParameter("@AziendaBusiness", this.AziendaBusiness);
            }
            paramAz.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paramAz);
            
            foreach (Campo campo in elencocampiBusiness)
            {
                SqlParameter param = new SqlParameter("@" + campo.Nome, DBNull.Value);
                param.SqlDbType = ClsUtilityCompareCampi.GetSqlDbType(campo.Tipo);
                // A column whose key is missing or whose value is null is inserted as DBNull.
                if (dValoriCampo.Where( x => x.Key == campo.Nome).Count() >0 )
                {
                    if( dValoriCampo.Where(x => x.Key == campo.Nome).First().Value!=null )
                        param.Value = dValoriCampo.Where(x => x.Key == campo.Nome).First().Value;
                }
                cmd.Parameters.Add(param);
            }


            cmd.CommandText = strQuery;

            return cmd;
        }

        private SqlCommand GetUpdateFascicolo(int CodFascicolo, Dictionary<String, String> dValoriCampo, List<Campo> elencocampiBusiness)
        {
            elencocampiBusiness.RemoveAll(x => x.Nome == "AziendaBusiness");
            elencocampiBusiness.RemoveAll(x => x.Nome == "CodFascicolo");

            SqlCommand cmd = new SqlCommand();
            String strQuery = " Update  BUS_FascicoliAutomatici set CodFascicolo=@CodFascicolo ";

            // The row is matched on both dossier code and business company, so a null
            // AziendaBusiness, bound as DBNull, updates no row.
            String strWhere = " CodFascicolo=@CodFascicolo and  AziendaBusiness=@AziendaBusiness";

            //Aggiungo il parametro codice Categoria
            SqlParameter paramCodFascicolo;
            paramCodFascicolo = new SqlParameter("@CodFascicolo", _codFascicolo);
            paramCodFascicolo.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(paramCodFascicolo);

            //Aggiungo il parametro azienda business
            SqlParameter paramAz;
            if (this.AziendaBusiness == null)
            {
                paramAz = new SqlParameter("@AziendaBusiness", DBNull.Value);
            }
            else
            {
                paramAz = new SqlParameter("@AziendaBusiness", this.AziendaBusiness);
            }
            paramAz.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paramAz);

            foreach (Campo campo in elencocampiBusiness)
            {
                if ( dValoriCampo.Where(x => x.Key == campo.Nome).Count() > 0)
                 {
                     if( dValoriCampo.Where(x => x.Key == campo.Nome).First().Value!=null )
                     {
                        strQuery += " , " + campo.Nome;
                        strQuery += " = @" + campo.Nome;

                        SqlParameter param = new SqlParameter("@" + campo.Nome, DBNull.Value);
                        param.SqlDbType = ClsUtilityCompareCampi.GetSqlDbType(campo.Tipo);
                        param.Value = dValoriCampo.Where(x => x.Key == campo.Nome).First().Value;
                        cmd.Parameters.Add(param);
                    }
                }
            }

            strQuery += " WHERE " + strWhere;
            cmd.CommandText = strQuery;

            return cmd;
        }
        #endregion

        public static bool AggiornamentoMassivo(Dictionary<String, object> filtriUpdate, Dictionary<String, object> filtriWhere, ref string msg)
        {
            SqlCommand cmd = new SqlCommand();

            string strUpdate = "";
            foreach (KeyValuePair<String, object> kvp in filtriUpdate)
            {
                // The first pair gets no separator. Example: {A:1, B:2} gives "A = @u_A, B =
                // @u_B".
                if(strUpdate=="")
                    strUpdate = "";
                else
                    strUpdate += ", ";
                strUpdate += kvp.Key + " = @u_" + kvp.Key;

                filtro info = filtro.GetSysColumnsType("BUS_SalvataggioDoc", kvp.Key);
                // An unknown column stops the method before anything runs, returns false and sets
                // msg. On an execution failure false is returned and msg is left unchanged.
                if (info==null) 
                {
                    msg =  "Campo " + kvp.Key + " non trovato nella tabella BUS_SalvataggioDoc. Aggiornamento massivo valori non effettuabile";
                    return false;
                }

                SqlParameter param2 = new SqlParameter("@u_" + kvp.Key, kvp.Value);
                param2.SqlDbType = (SqlDbType) System.Enum.Parse(typeof(SqlDbType), info.descrizione, true);
                cmd.Parameters.Add(param2);
            }

            string strWhere = "";
            // With filtriWhere null no WHERE is added, so the update applies to every row of
            // BUS_SalvataggioDoc.
            if (filtriWhere != null)
            {
                strWhere += " where ";
                string strWhere2 = "";

                foreach (KeyValuePair<String, object> kvp in filtriWhere)
                {
                    if (strWhere2 == "")
                        strWhere2 = "";
                    else
                        strWhere2 += " AND ";

                    strWhere2 += kvp.Key + " = @w_" + kvp.Key;

                    filtro info = filtro.GetSysColumnsType("BUS_SalvataggioDoc", kvp.Key);
                    if (info == null)
                    {
                        msg = "Campo " + kvp.Key + " non trovato nella tabella BUS_SalvataggioDoc. Aggiornamento massivo valori non effettuabile";
                        return false;
                    }

                    SqlParameter param2 = new SqlParameter("@w_" + kvp.Key, kvp.Value);
                    param2.SqlDbType = (SqlDbType)System.Enum.Parse(typeof(SqlDbType), info.descrizione, true);
                    cmd.Parameters.Add(param2);
                }
                strWhere += strWhere2;
            }
            string strQuery = "update BUS_SalvataggioDoc set " + strUpdate + strWhere;

            cmd.CommandText = strQuery;
            try
            {
                TnetSql.ExecuteNonQuery(cmd);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the named columns for one category/record pair, keeping only rows where all of
        /// them are non-null. The first distinct row is returned as name-to-text, with column names
        /// unbracketed. When no row qualifies, the result is null rather than empty. Example:
        /// "Campo1, Campo2" selects [Campo1], [Campo2] with "([Campo1] is not null)" and "([Campo2]
        /// is not null)".
        /// </summary>
        public static Dictionary<string, string> GetElencoCampiAggiornaMappatura(int codCategoria, int idDocumento, string listaCampi)
        {
            string[] tokens = listaCampi.Split(',').Select(t => QuoteIdentifier(t.Trim())).ToArray();

            String strQuery = "select distinct " + String.Join(", ", tokens) + "   " +
            "FROM         BUS_SalvataggioDoc  " +
            "WHERE     (CodiceCategoria = @CodCategoria) AND (ChiaveRecordCategoria = @idDoc) ";

            foreach (string item in tokens)
            {
                strQuery += " AND ("+item+" is not null) ";
            }

            SqlCommand cmd = new SqlCommand();

            cmd.CommandText = strQuery;

            SqlParameter paramIdCategoria = new SqlParameter("@CodCategoria", codCategoria);
            paramIdCategoria.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(paramIdCategoria);

            SqlParameter paramIdDoc = new SqlParameter("@idDoc", idDocumento);
            paramIdDoc.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(paramIdDoc);

            DataTable tmp = TnetSql.ExecuteReader(cmd);

            Dictionary<string, string> returnValue = null;
            if (tmp != null)
                if (tmp.Rows.Count > 0)
                {
                    returnValue = new Dictionary<string, string>();

                    // When DISTINCT leaves several rows, only the first is used; there is no ORDER
                    // BY, so which one that is depends on the server.
                    foreach (DataColumn column in tmp.Columns)
                    {
                        returnValue.Add(column.ColumnName, tmp.Rows[0][column.ColumnName].ToString());
                    }
                }


            return returnValue;
        }

        /// <summary>
        /// Checks lengths before Salva queues any command: at most 1 character for each origin
        /// flag, 12 for codditt and 100 for AziendaBusiness. Null or empty values pass, and the
        /// first violation throws an Exception whose message Salva returns in errore.
        /// </summary>
        private void Verifica()
        {
            if (!String.IsNullOrEmpty(_DaArchiviazioneAutomatica))
                if (_DaArchiviazioneAutomatica.Length > 1)
                    throw new Exception("Campo DaArchiviazioneAutomatica: la lunghezza eccede i 1 caratteri consentiti");

            if (!String.IsNullOrEmpty(_codditt))
                if (_codditt.Length > 12)
                    throw new Exception("Campo codditt: la lunghezza eccede i 12 caratteri consentiti");

            if (!String.IsNullOrEmpty(_DaAssociazioneDifferita))
                if (_DaAssociazioneDifferita.Length > 1)
                    throw new Exception("Campo DaAssociazioneDifferita: la lunghezza eccede i 1 caratteri consentiti");

            if (!String.IsNullOrEmpty(_AziendaBusiness))
                if (_AziendaBusiness.Length > 100)
                    throw new Exception("Campo AziendaBusiness: la lunghezza eccede i 100 caratteri consentiti");

            if (!String.IsNullOrEmpty(_DaArchiviazioneConBarcode))
                if (_DaArchiviazioneConBarcode.Length > 1)
                    throw new Exception("Campo DaArchiviazioneConBarcode: la lunghezza eccede i 1 caratteri consentiti");

        }

        #endregion

        #endregion

    }
}
