/*
 * Maps rows of the CampiTabella table, keyed by the pair CodTabella and CodCampo, to objects and
 * back. Static finders build a CampiTabella_Query from equality, inequality and ordering clauses.
 * They run it through GetByDataReader, which opens its own connection and turns each reader row
 * into an entity via GetByReaderRow. A few helpers instead run raw SQL for aggregates and counts.
 * Objects built in code start with IsNew true, while rows loaded from the database get IsNew
 * false, so Save picks INSERT or UPDATE. Both of those commands run Verifica and bind all fourteen
 * columns through AddParameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
    /// <summary>
    /// Entity class that maps the 'CampiTabella' table of type 'TABLE
    /// </summary>
    public class CampiTabella : EntityGeneric
    {
        
        /// <summary>
        /// Together with _CodCampo this is the key used in the WHERE clauses of the update and
        /// delete commands. It stays null on a new object until it is set.
        /// </summary>
        private Nullable<int> _CodTabella =null;
        
        /// <summary>
        /// Second half of the key. The constructor does not set it, so a new object sends NULL
        /// unless the caller assigns a value.
        /// </summary>
        private Nullable<int> _CodCampo =null;
        
        /// <summary>
        /// Defaults to 0. Several finders order by this value, and GetPosizioneMinima and
        /// GetPosizioneMassima aggregate it per CodTabella.
        /// </summary>
        private Nullable<int> _Posizione = new Nullable<int>(0);
        
        private string _Nome = "";
        
        /// <summary>
        /// Single-character value, as enforced by Verifica. It defaults to "A".
        /// </summary>
        private string _Tipo = "A";
        
        /// <summary>
        /// Defaults to 0 and is bound as SMALLINT by AddParameters.
        /// </summary>
        private Nullable<short> _Lunghezza = new Nullable<short>(0);
        
        /// <summary>
        /// "S"/"N" flag. GetCampoKeyTabella searches for rows where it is "S".
        /// </summary>
        private string _ChiavePrimaria = "N";
        
        /// <summary>
        /// May hold up to 4000 characters before Verifica rejects it.
        /// </summary>
        private string _ValDefault = "";
        
        private string _Univoco = "N";
        
        private string _Obbligatorio = "N";
        
        /// <summary>
        /// Defaults to "S", so a new row is counted by GetNumCampiTabellaVisibili_Not_Autoincrement
        /// unless this flag or Autoincrementante is changed.
        /// </summary>
        private string _Visibile = "S";
        
        /// <summary>
        /// Defaults to "N". GetNomeCollection_Autoinc and GetCollection_NotAutoinc split rows on
        /// "S" versus "N" in this column.
        /// </summary>
        private string _Autoincrementante = "N";
        
        /// <summary>
        /// This is the only string field without a default value, so a new object binds it as NULL
        /// unless it is set.
        /// </summary>
        private string _Metadato;
        
        /// <summary>
        /// GetByCodiceMultifile returns only rows where this column is neither NULL nor an empty
        /// string.
        /// </summary>
        private string _CampoOggettoBus = "";

        /// <summary>
        /// Returns the first row of the given CodTabella with ChiavePrimaria "S", excluding the row
        /// whose Nome is "CodiceDitta". It returns null when nothing matches.
        /// </summary>
        public static CampiTabella GetCampoKeyTabella(object par_CodTabella)
        {
            CampiTabella_Query query = new CampiTabella_Query();

            // A null argument, or one whose text is "0" (the int 0 or the string "0"), adds no
            // filter at all. The query then runs unfiltered, and the method returns the first row
            // of the whole table, if there is one.
            if (par_CodTabella != null && ! par_CodTabella.ToString().Equals("0"))
            {
                query.AddWhereUguale("CodTabella", par_CodTabella);
                query.AddWhereUguale("ChiavePrimaria", "S");
                //per evitare che l'utente tenti di agire su un campo chiave(che è codiceditta) 
                query.AddWhereDiverso("Nome", "CodiceDitta");
            }

            // The query returns rows in no particular order, so with several key fields the choice
            // of result[0] depends on the order the database returns them in.
            CampiTabella_Collection result = query.GetCollection();
            if (result.Count > 0)
                return result[0];
            return null; 
        }


        /// <summary>
        /// Torna la collection.
        /// </summary>
        /// <param name="par_CodTabella"></param>
        /// <returns></returns>
        public static CampiTabella_Collection GetByCodiceMultifile(object par_CodTabella)
        {
            // Same "0"/null rule as the other finders. When the rule applies, every row is
            // returned, with no CampoOggettoBus filter and no ordering.
            CampiTabella_Query query = new CampiTabella_Query();

            if (par_CodTabella != null && ! par_CodTabella.ToString().Equals("0"))
            {
                query.AddWhereUguale("CodTabella", par_CodTabella);
                // Both the IS NOT NULL test and the <> "" test are needed to keep only rows with a
                // non-empty CampoOggettoBus.
                query.AddWhereIsNotNull("CampoOggettoBus");
                query.AddWhereDiverso("CampoOggettoBus", "");
                query.AddOrderBy("Posizione");
            }

            CampiTabella_Collection result = query.GetCollection();
            // GetByDataReader returns an empty collection when there are no rows. This method
            // turns that into null, so callers must check for null rather than for Count 0.
            if (result.Count > 0)
                return result;
            return null; 
        }
        
        /// <summary>
        /// Returns all fields of one CodTabella ordered by Posizione, or null when there are none.
        /// A null or "0" code drops both the filter and the ordering.
        /// </summary>
        public static CampiTabella_Collection GetByCodice(object par_CodTabella)
        {
            CampiTabella_Query query = new CampiTabella_Query();

            if (par_CodTabella != null && !par_CodTabella.ToString().Equals("0"))
            {
                query.AddWhereUguale("CodTabella", par_CodTabella);
                query.AddOrderBy("Posizione");
            }

            CampiTabella_Collection result = query.GetCollection();
            if (result.Count > 0)
                return result;
            return null;
        }

        /// <summary>
        /// 
        /// Verifica se il par_CodTabella è diverso da 0 se lo è non
        /// effettua la ricerca
        /// Verifica se il par_CodCampo è diverso da 0 se lo è non
        /// effettua la ricerca
        /// Se non riceve risultati ritorna nulla altrimenti torna
        /// solo il primo valore della ricerca perché sono chiave primaria
        /// e quindi dovrebbero essere unici.
        /// </summary>
        /// <param name="par_CodTabella"></param>
        /// <param name="par_CodCampo"></param>
        /// <returns></returns>
        public static CampiTabella GetByCodiceNumCampo(object par_CodTabella, object par_CodCampo)
        {
            // Each of the two filters is added on its own. For example, (5, 0) filters only on
            // CodTabella 5 and returns that table's first row, while (0, 0) returns the first row
            // of the whole table.
            CampiTabella_Query query = new CampiTabella_Query();
            if (par_CodTabella != null && ! par_CodTabella.ToString().Equals("0"))
            {
                query.AddWhereUguale("CodTabella", par_CodTabella);
            }
            if (par_CodCampo != null && ! par_CodCampo.ToString().Equals("0"))
            {
                query.AddWhereUguale("CodCampo", par_CodCampo);
            }

            // The first match is taken, since the pair forms the key used by the update and delete
            // commands.
            CampiTabella_Collection result = query.GetCollection();
            if (result.Count > 0)
                return result[0];
            return null; 
        }
        /// <summary>
        /// Looks up a field by table code and Nome. The name is skipped under the same "0" rule as
        /// the codes, so a field literally named "0" cannot be searched for.
        /// </summary>
        public static CampiTabella GetByCodiceNomeCampo(object par_CodTabella,object par_NomeCampo)
        {
            CampiTabella_Query query = new CampiTabella_Query();
            if (par_CodTabella != null && ! par_CodTabella.ToString().Equals("0"))
            {
                query.AddWhereUguale("CodTabella", par_CodTabella);
            }
            if (par_NomeCampo != null && ! par_NomeCampo.ToString().Equals("0"))
            {
                query.AddWhereUguale("Nome", par_NomeCampo);
            }

            CampiTabella_Collection result = query.GetCollection();
            if (result.Count > 0)
                return result[0];
            return null; 
        }
        /// <summary>
        /// Builds the same query as GetByCodiceNumCampo, with the same skip rules for null or "0".
        /// </summary>
        public static CampiTabella GetByCodiceTabellaCodiceCampo(object par_CodTabella, object par_CodCampo)
        {
            CampiTabella_Query query = new CampiTabella_Query();
            if (par_CodTabella != null && ! par_CodTabella.ToString().Equals("0"))
            {
                query.AddWhereUguale("CodTabella", par_CodTabella);
            }
            if (par_CodCampo != null && ! par_CodCampo.ToString().Equals("0"))
            {
                query.AddWhereUguale("CodCampo", par_CodCampo);
            }

            CampiTabella_Collection result = query.GetCollection();
            if (result.Count > 0)
                return result[0];
            return null; 
        }
        
        /// <summary>
        /// Finds the field at a given Posizione. A posizione of 0 adds no position filter, so it
        /// returns the table's first row rather than a field at position 0.
        /// </summary>
        public static CampiTabella GetByCodicePosizione(object par_CodTabella, object posizione)
        {
            CampiTabella_Query query = new CampiTabella_Query();
            if (par_CodTabella != null && ! par_CodTabella.ToString().Equals("0"))
            {
                query.AddWhereUguale("CodTabella", par_CodTabella);
            }
            if (posizione != null && ! posizione.ToString().Equals("0"))
            {
                query.AddWhereUguale("Posizione", posizione);
            }

            CampiTabella_Collection result = query.GetCollection();
            if (result.Count > 0)
                return result[0];
            return null; 
        }

        /// <summary>
        /// Esegue una query con il parametro @CodTabella e ne ritorna i risultati
        /// </summary>
        private static System.Data.DataTable ExecuteReaderCodTabella(string query, object codiceTabellaBase)
        {
            // The table is filled by the adapter. The connection and command are disposed by the
            // using blocks even when Fill throws.
            System.Data.DataTable table = new System.Data.DataTable();
            using (SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString))
            using (SqlCommand cmd = new SqlCommand(query, conn))
            {
                // A null code is sent as DBNull. Because "= NULL" matches no row in SQL, the
                // aggregate queries below then fall back to their isnull value of 0.
                cmd.Parameters.AddWithValue("@CodTabella", codiceTabellaBase ?? System.DBNull.Value);
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    // SqlDataAdapter.Fill opens the closed connection itself and closes it again
                    // afterwards, so no explicit Open is needed.
                    adapter.Fill(table);
                }
            }
            return table;
        }

        /// <summary>
        /// Ritorna la posizione minima nella tabella
        /// </summary>
        /// <returns></returns>
        public static int GetPosizioneMinima(object codiceTabellaBase)
        {
            // An aggregate without GROUP BY returns exactly one row even when nothing matches, so
            // Rows[0] exists. MIN over no rows is NULL, and isnull turns it into 0.
            String query = @"SELECT isnull( min(Posizione),0) AS minimo FROM  [CampiTabella] where [CodTabella] = @CodTabella";
            System.Data.DataTable table = ExecuteReaderCodTabella(query, codiceTabellaBase);
            // Field<int> requires the column to come back as a non-null int. The isnull wrapper
            // guarantees this. For example, positions 3, 7 and 9 give 3, and a table with no
            // fields gives 0.
            return table.Rows[0].Field<int>(0);
        }
        /// <summary>
        /// Ritorna la posizione massima nella tabella
        /// </summary>
        /// <returns></returns>
        public static int GetPosizioneMassima(object codiceTabellaBase)
        {
            // Mirrors GetPosizioneMinima with MAX. For example, positions 3, 7 and 9 give 9, and
            // no rows gives 0.
            String query = @"SELECT isnull( max(Posizione),0) AS massimo FROM  [CampiTabella] where [CodTabella] = @CodTabella";
            System.Data.DataTable table = ExecuteReaderCodTabella(query, codiceTabellaBase);
            return table.Rows[0].Field<int>(0);
        }
        /// <summary>
        /// Ritorna il codice campo massimo nella tabella
        /// </summary>
        /// <returns></returns>
        public static int GetMaxIdCampo(object codiceTabellaBase)
        {
            // Highest CodCampo under one CodTabella. For example, codes 1, 2 and 5 give 5, and a
            // table with no fields gives 0.
            String query = @"SELECT isnull( max(CodCampo),0) AS massimo FROM  [CampiTabella] where [CodTabella] = @CodTabella";
            System.Data.DataTable table = ExecuteReaderCodTabella(query, codiceTabellaBase);
            return table.Rows[0].Field<int>(0);
        }
        /// <summary>
        /// Torna la collection.
        /// </summary>
        /// <param name="par_metadato"></param>
        /// <returns></returns>
        public static CampiTabella_Collection GetCollectionMetadato(object par_metadato)
        {
            CampiTabella_Query query = new CampiTabella_Query();

            // A null metadato, or one whose text is "0", leaves the query without filter or
            // ordering. The non-empty result then holds every row.
            if (par_metadato != null && ! par_metadato.ToString().Equals("0"))
            {
                query.AddWhereUguale("Metadato", par_metadato);
                query.AddOrderBy("Posizione");
            }

            CampiTabella_Collection result = query.GetCollection();
            // An empty result becomes null, as in the other collection finders.
            if (result.Count > 0)
                return result;
            return null; 
        }

        public static int GetNumCampiTabellaVisibili_Not_Autoincrement(int? codiceTabella)
        {
            // Unlike the aggregates above, the code is written into the SQL text and not bound as
            // a parameter. COUNT(*) returns one row with an int, so Rows[0].Field<int>(0) reads it
            // directly.
            String query = @"SELECT COUNT(*) FROM CampiTabella WHERE CodTabella ="+ codiceTabella + " AND Visibile='S'  AND Autoincrementante='N'";
            System.Data.DataTable table = BranotorSql.ExecuteReader(query);
            return table.Rows[0].Field<int>(0);
        }

        /// <summary>
        /// Every column is selected here, since GetByReaderRow reads every column by name from the
        /// reader.
        /// </summary>
        public static CampiTabella_Collection GetNomeCollection_Autoinc(int? codiceTabella)
        {
            string query = @"SELECT * FROM CampiTabella WHERE CodTabella="+ codiceTabella + " AND Autoincrementante='S'";
            // The command has no connection yet. GetByDataReader attaches a new one and opens it.
            return GetByDataReader(new SqlCommand(query));
        }

        public static CampiTabella_Collection GetCollection_NotAutoinc(int? codiceTabella)
        {
            // Returns the fields with Autoincrementante "N" in Posizione order. Unlike the
            // query-based finders, it returns an empty collection rather than null when nothing
            // matches.
            string query = @" SELECT *  FROM CampiTabella "
                          + " WHERE CodTabella= " + codiceTabella
                          + " AND Autoincrementante='N' "
                          +" ORDER BY Posizione ";
            return GetByDataReader(new SqlCommand(query));
        }

        #region Proprietà
        /// <summary>
        /// Number: 10 -INT 
        /// 
        /// </summary>
        public Nullable<int> CodTabella
        {
            get
            {
                return _CodTabella;
            }
            set
            {
                _CodTabella = value;
            }
        }
        /// <summary>
        /// Number: 10 -INT 
        /// 
        /// </summary>
        public Nullable<int> CodCampo
        {
            get
            {
                return _CodCampo;
            }
            set
            {
                _CodCampo = value;
            }
        }
        /// <summary>
        /// Number: 10 -INT 
        /// 
        /// </summary>
        public Nullable<int> Posizione
        {
            get
            {
                return _Posizione;
            }
            set
            {
                _Posizione = value;
            }
        }
        /// <summary>
        /// Lenght 100 -VARCHAR 
        /// 
        /// </summary>
        public string Nome
        {
            get
            {
                return _Nome;
            }
            set
            {
                _Nome = value;
            }
        }
        /// <summary>
        /// Lenght 1 -VARCHAR 
        /// 
        /// </summary>
        public string Tipo
        {
            get
            {
                return _Tipo;
            }
            set
            {
                _Tipo = value;
            }
        }
        /// <summary>
        /// Number: 5 -SMALLINT 
        /// 
        /// </summary>
        public Nullable<short> Lunghezza
        {
            get
            {
                return _Lunghezza;
            }
            set
            {
                _Lunghezza = value;
            }
        }
        /// <summary>
        /// Lenght 1 -VARCHAR 
        /// 
        /// </summary>
        public string ChiavePrimaria
        {
            get
            {
                return _ChiavePrimaria;
            }
            set
            {
                _ChiavePrimaria = value;
            }
        }
        /// <summary>
        /// Lenght 4000 -VARCHAR 
        /// 
        /// </summary>
        public string ValDefault
        {
            get
            {
                return _ValDefault;
            }
            set
            {
                _ValDefault = value;
            }
        }
        /// <summary>
        /// Lenght 1 -VARCHAR 
        /// 
        /// </summary>
        public string Univoco
        {
            get
            {
                return _Univoco;
            }
            set
            {
                _Univoco = value;
            }
        }
        /// <summary>
        /// Lenght 1 -VARCHAR 
        /// 
        /// </summary>
        public string Obbligatorio
        {
            get
            {
                return _Obbligatorio;
            }
            set
            {
                _Obbligatorio = value;
            }
        }
        /// <summary>
        /// Lenght 1 -VARCHAR 
        /// 
        /// </summary>
        public string Visibile
        {
            get
            {
                return _Visibile;
            }
            set
            {
                _Visibile = value;
            }
        }
        /// <summary>
        /// Lenght 1 -VARCHAR 
        /// 
        /// </summary>
        public string Autoincrementante
        {
            get
            {
                return _Autoincrementante;
            }
            set
            {
                _Autoincrementante = value;
            }
        }
        /// <summary>
        /// Lenght 100 -VARCHAR 
        /// 
        /// </summary>
        public string Metadato
        {
            get
            {
                return _Metadato;
            }
            set
            {
                _Metadato = value;
            }
        }
        /// <summary>
        /// Lenght 50 -VARCHAR 
        /// 
        /// </summary>
        public string CampoOggettoBus
        {
            get
            {
                return _CampoOggettoBus;
            }
            set
            {
                _CampoOggettoBus = value;
            }
        }
        


        #region Proprietà di lettura
        /// <summary>
        /// Number: 10 -INT 
        /// 
        /// </summary>
        public int NN_CodTabella
        {
            get
            {
                try
                {
                    // Convert.ToInt32 receives the Nullable boxed. A null value boxes to null,
                    // which converts to 0, so an unset code reads as 0 and does not throw. The
                    // catch covers any other conversion failure.
                    return Convert.ToInt32(_CodTabella);
                }
                catch
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Number: 10 -INT 
        /// 
        /// </summary>
        public int NN_CodCampo
        {
            get
            {
                try
                {
                    // Same conversion as NN_CodTabella: an unset CodCampo reads as 0.
                    return Convert.ToInt32(_CodCampo);
                }
                catch
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Number: 10 -INT 
        /// 
        /// </summary>
        public int NN_Posizione
        {
            get
            {
                try
                {
                    // Same conversion: a null Posizione reads as 0, which matches the constructor
                    // default.
                    return Convert.ToInt32(_Posizione);
                }
                catch
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Number: 5 -SMALLINT 
        /// 
        /// </summary>
        public short NN_Lunghezza
        {
            get
            {
                try
                {
                    // Convert.ToInt16 on a boxed null gives 0, so an unset Lunghezza reads as 0.
                    return Convert.ToInt16(_Lunghezza);
                }
                catch
                {
                    return 0;
                }
            }
        }
        #endregion



        #endregion

        #region Metodi di Istanza

        /// <summary>
        /// Decides whether Save and GetSaveCommand produce an INSERT or an UPDATE. Callers may set
        /// it directly, for example to force an update of an object built by hand.
        /// </summary>
        public bool IsNew
        {
            get
            {
                return _IsNew;
            }
            set
            {
                _IsNew = value;
            }
        }
        /// <summary>
        /// It is set to true by the constructor and to false by GetByReaderRow and by Save after an
        /// insert.
        /// </summary>
        private bool _IsNew;
        #endregion

        #region Metodi Statici

        /// <summary>
        /// Re-applies the same defaults as the field initializers and marks the object as new, so a
        /// first Save inserts it. CodTabella, CodCampo and Metadato stay null.
        /// </summary>
        public CampiTabella()
        {
            // Imposta le proprietà di default
            _IsNew=true;
            _Posizione = new Nullable<int>(0);
            _Nome = "";
            _Tipo = "A";
            _Lunghezza = new Nullable<short>(0);
            _ChiavePrimaria = "N";
            _ValDefault = "";
            _Univoco = "N";
            _Obbligatorio = "N";
            _Visibile = "S";
            _Autoincrementante = "N";
            _CampoOggettoBus = "";
        }
        /// <summary>
        /// Get an instance of class from current row in SqlDataReader
        /// </summary>
        /// <param name="rd">An SqlDataReader object that's placed in a correct record position</param>
        /// <returns>A CampiTabella object with the values taken from current record of SqlDataReader</returns>
        /// <remarks>Implementazione consigliata da www.codesmithtools.com, non viene usata dentro il modello ma fornita all'utente</remarks>
        private static CampiTabella GetByReaderRow(SqlDataReader rd)
        {
            // Starts from the constructor defaults, so any column that comes back as DBNull keeps
            // its default. For example, a NULL Visibile reads as "S".
            CampiTabella entity = new CampiTabella();
            // Reading each column by name means every query fed to GetByDataReader must return all
            // fourteen columns. A missing name makes the reader indexer throw.
            if(rd["CodTabella"] != System.DBNull.Value )  entity.CodTabella = Convert.ToInt32(rd["CodTabella"]);
            if(rd["CodCampo"] != System.DBNull.Value )  entity.CodCampo = Convert.ToInt32(rd["CodCampo"]);
            if(rd["Posizione"] != System.DBNull.Value )  entity.Posizione = Convert.ToInt32(rd["Posizione"]);
            if(rd["Nome"] != System.DBNull.Value )  entity.Nome= Convert.ToString(rd["Nome"]);
            if(rd["Tipo"] != System.DBNull.Value )  entity.Tipo= Convert.ToString(rd["Tipo"]);
            // Lunghezza is converted with ToInt16 to match its SMALLINT type. A stored value
            // outside the short range would make Convert throw.
            if(rd["Lunghezza"] != System.DBNull.Value )  entity.Lunghezza = Convert.ToInt16(rd["Lunghezza"]);
            if(rd["ChiavePrimaria"] != System.DBNull.Value )  entity.ChiavePrimaria= Convert.ToString(rd["ChiavePrimaria"]);
            if(rd["ValDefault"] != System.DBNull.Value )  entity.ValDefault= Convert.ToString(rd["ValDefault"]);
            if(rd["Univoco"] != System.DBNull.Value )  entity.Univoco= Convert.ToString(rd["Univoco"]);
            if(rd["Obbligatorio"] != System.DBNull.Value )  entity.Obbligatorio= Convert.ToString(rd["Obbligatorio"]);
            if(rd["Visibile"] != System.DBNull.Value )  entity.Visibile= Convert.ToString(rd["Visibile"]);
            if(rd["Autoincrementante"] != System.DBNull.Value )  entity.Autoincrementante= Convert.ToString(rd["Autoincrementante"]);
            if(rd["Metadato"] != System.DBNull.Value )  entity.Metadato= Convert.ToString(rd["Metadato"]);
            if(rd["CampoOggettoBus"] != System.DBNull.Value )  entity.CampoOggettoBus= Convert.ToString(rd["CampoOggettoBus"]);
            // Marks the row as loaded, so that a later Save issues an UPDATE keyed on CodTabella
            // and CodCampo rather than an INSERT.
            entity.IsNew= false;
            return entity;
        }

        public static CampiTabella_Collection GetAllCollection()
        {
            // Reads the whole table in no particular order through the shared reader loop.
            return CampiTabella.GetByDataReader(new SqlCommand("SELECT * FROM CampiTabella "));
        }

        public static CampiTabella_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // The ordering text cannot be bound as a parameter, so it is checked by
            // VerificaOrdinamento before being appended to the SQL.
            return CampiTabella.GetByDataReader(new SqlCommand("SELECT * FROM CampiTabella ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }

        /// <summary>
        /// Whitelist of column names accepted in an ORDER BY. It is built from the Columns
        /// constants, so it always matches the names used elsewhere in this class.
        /// </summary>
        private static readonly string[] ColonneOrdinabili = new string[]
        {
            Columns.CodTabella, Columns.CodCampo, Columns.Posizione, Columns.Nome, Columns.Tipo,
            Columns.Lunghezza, Columns.ChiavePrimaria, Columns.ValDefault, Columns.Univoco,
            Columns.Obbligatorio, Columns.Visibile, Columns.Autoincrementante, Columns.Metadato,
            Columns.CampoOggettoBus
        };

        /// <summary>
        /// Controlla che l'ordinamento contenga solo colonne della tabella, con ASC o DESC facoltativi
        /// </summary>
        private static string VerificaOrdinamento(string colsOrder)
        {
            // A null ordering is rejected with the same ArgumentException as any other invalid
            // text, rather than being sent to the database.
            if (colsOrder == null)
                throw new ArgumentException("Ordinamento non valido", "ColsOrder");
            // Each comma-separated part must be a single column with an optional direction. For
            // example, "Posizione DESC, [Nome]" passes, while "Nome," fails because its empty
            // second part has no tokens.
            foreach (string parte in colsOrder.Split(','))
            {
                string[] token = parte.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                // Zero tokens means an empty part (an empty string, a doubled comma or a trailing
                // comma). More than two tokens means extra words, as in "Nome ASC X". Both cases
                // throw.
                if (token.Length == 0 || token.Length > 2)
                    throw new ArgumentException("Ordinamento non valido", "ColsOrder");
                string nome = token[0];
                // Strips one pair of square brackets, so "[Nome]" is checked as Nome. The length
                // test leaves "[]" unchanged, and "[]" then fails the whitelist check.
                if (nome.Length > 2 && nome.StartsWith("[") && nome.EndsWith("]"))
                    nome = nome.Substring(1, nome.Length - 2);
                // The match ignores case, so "posizione" passes. It must still equal a whole
                // column name, so expressions or functions are rejected.
                if (!Array.Exists(ColonneOrdinabili, c => string.Equals(c, nome, StringComparison.OrdinalIgnoreCase)))
                    throw new ArgumentException("Ordinamento non valido", "ColsOrder");
                // The optional second token may only be ASC or DESC, in any case.
                if (token.Length == 2
                    && !token[1].Equals("ASC", StringComparison.OrdinalIgnoreCase)
                    && !token[1].Equals("DESC", StringComparison.OrdinalIgnoreCase))
                    throw new ArgumentException("Ordinamento non valido", "ColsOrder");
            }
            // The original text is returned unchanged, including its brackets and spacing, once
            // every part has passed the checks.
            return colsOrder;
        }
        public static System.Data.DataTable GetAllDatatable()
        {
            // Returns the raw rows as a DataTable through BranotorSql, without building
            // CampiTabella objects.
            return BranotorSql.ExecuteReader("SELECT * FROM CampiTabella");
        }
        public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            // Same whitelist check as GetAllCollection_Ord before the ORDER BY text is
            // concatenated.
            return BranotorSql.ExecuteReader("SELECT * FROM CampiTabella ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
        }
        /// <summary>
        /// Returns a collection of CampiTabella objects with the data taken from an SqlCommand object
        /// </summary>
        /// <param name="cmd">An SqlCommand that specifies the desired query</param>
        /// <returns>A CampiTabella_Collection collection</returns>
        /// <remarks>This method uses the GetByReader method in a straightforward way</remarks>
        public static CampiTabella_Collection GetByDataReader(SqlCommand cmd)
        {
            CampiTabella_Collection entities = new CampiTabella_Collection();
            // Each call opens its own connection and closes it in the finally block. The caller's
            // command only supplies the SQL and any parameters.
            SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = conn;
            conn.Open();
            bool primo = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    if (primo == true)
                    {
                        primo = false;
                        // Paged queries can return a totaleRigheQuery column. It is read once from
                        // the first row into TotaleRighePerPaginazione. For a plain query the
                        // column is missing, the exception is swallowed, and the total stays 0.
                        try { entities.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"]; }
                        catch { }
                    }
                    // Every row, including the first, becomes an entity. The collection is empty,
                    // not null, when the reader returns no rows.
                    entities.Add(CampiTabella.GetByReaderRow(rd));
                }
            }
            catch (SqlException sqlexc)
            {
                // SQL errors are rewrapped as a plain Exception with the same message. The
                // original exception is kept as InnerException.
                throw new Exception(sqlexc.Message, sqlexc);
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message, exc);
            }
            finally
            {
                // The reader is closed before the connection, and both are released even when
                // reading throws.
                if (rd != null && rd.IsClosed == false)
                    rd.Close();
                conn.Close();
                conn.Dispose();
            }
            return entities;
        }
        /// <summary>
        /// Static method Get
        /// </summary>
        /// <param name="par_CodTabella"></param>
        /// <param name="par_CodCampo"></param>
        /// <returns>An entity of class CampiTabella</returns>
        public static CampiTabella GetByPk(object par_CodTabella, object par_CodCampo)
        {
            // No "0" or null skip here: both key values are always added as filters. The first
            // match is returned, or null when there is none.
            CampiTabella_Query query = new CampiTabella_Query();
            query.AddWhereUguale("CodTabella", par_CodTabella);
            query.AddWhereUguale("CodCampo", par_CodCampo);
            CampiTabella_Collection result = query.GetCollection();
            if (result.Count > 0)
                return result[0];
            return null;
        }
        /// <summary>
        /// Private method that adds all parameters to a SqlCommand object referencing a record in the CampiTabella table
        /// </summary>
        /// <param name="cmd">An SqlCommand object representing an sql command that refers to a CampiTabella record</param>
        private void AddParameters(SqlCommand cmd)
        {
            // Every column is bound with an explicit SqlDbType. A null field becomes DBNull, so
            // that the column is written as SQL NULL.
            SqlParameter par_CodTabella;
            if (_CodTabella == null)
            {
                par_CodTabella = new SqlParameter("@CodTabella", System.DBNull.Value);
            }
            else
            {
                par_CodTabella = new SqlParameter("@CodTabella", _CodTabella);
            }
            par_CodTabella.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(par_CodTabella);
            SqlParameter par_CodCampo;
            if (_CodCampo == null)
            {
                par_CodCampo = new SqlParameter("@CodCampo", System.DBNull.Value);
            }
            else
            {
                par_CodCampo = new SqlParameter("@CodCampo", _CodCampo);
            }
            par_CodCampo.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(par_CodCampo);
            SqlParameter par_Posizione;
            if (_Posizione == null)
            {
                par_Posizione = new SqlParameter("@Posizione", System.DBNull.Value);
            }
            else
            {
                par_Posizione = new SqlParameter("@Posizione", _Posizione);
            }
            par_Posizione.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(par_Posizione);
            SqlParameter par_Nome;
            if (_Nome == null)
            {
                par_Nome = new SqlParameter("@Nome", System.DBNull.Value);
            }
            else
            {
                par_Nome = new SqlParameter("@Nome", _Nome);
            }
            par_Nome.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(par_Nome);
            SqlParameter par_Tipo;
            if (_Tipo == null)
            {
                par_Tipo = new SqlParameter("@Tipo", System.DBNull.Value);
            }
            else
            {
                par_Tipo = new SqlParameter("@Tipo", _Tipo);
            }
            par_Tipo.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(par_Tipo);
            SqlParameter par_Lunghezza;
            if (_Lunghezza == null)
            {
                par_Lunghezza = new SqlParameter("@Lunghezza", System.DBNull.Value);
            }
            else
            {
                // The short value is bound as SMALLINT, matching the Lunghezza column.
                par_Lunghezza = new SqlParameter("@Lunghezza", _Lunghezza);
            }
            par_Lunghezza.SqlDbType = System.Data.SqlDbType.SmallInt;
            cmd.Parameters.Add(par_Lunghezza);
            SqlParameter par_ChiavePrimaria;
            if (_ChiavePrimaria == null)
            {
                par_ChiavePrimaria = new SqlParameter("@ChiavePrimaria", System.DBNull.Value);
            }
            else
            {
                par_ChiavePrimaria = new SqlParameter("@ChiavePrimaria", _ChiavePrimaria);
            }
            par_ChiavePrimaria.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(par_ChiavePrimaria);
            SqlParameter par_ValDefault;
            if (_ValDefault == null)
            {
                par_ValDefault = new SqlParameter("@ValDefault", System.DBNull.Value);
            }
            else
            {
                par_ValDefault = new SqlParameter("@ValDefault", _ValDefault);
            }
            par_ValDefault.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(par_ValDefault);
            SqlParameter par_Univoco;
            if (_Univoco == null)
            {
                par_Univoco = new SqlParameter("@Univoco", System.DBNull.Value);
            }
            else
            {
                par_Univoco = new SqlParameter("@Univoco", _Univoco);
            }
            par_Univoco.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(par_Univoco);
            SqlParameter par_Obbligatorio;
            if (_Obbligatorio == null)
            {
                par_Obbligatorio = new SqlParameter("@Obbligatorio", System.DBNull.Value);
            }
            else
            {
                par_Obbligatorio = new SqlParameter("@Obbligatorio", _Obbligatorio);
            }
            par_Obbligatorio.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(par_Obbligatorio);
            SqlParameter par_Visibile;
            if (_Visibile == null)
            {
                par_Visibile = new SqlParameter("@Visibile", System.DBNull.Value);
            }
            else
            {
                par_Visibile = new SqlParameter("@Visibile", _Visibile);
            }
            par_Visibile.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(par_Visibile);
            SqlParameter par_Autoincrementante;
            if (_Autoincrementante == null)
            {
                par_Autoincrementante = new SqlParameter("@Autoincrementante", System.DBNull.Value);
            }
            else
            {
                par_Autoincrementante = new SqlParameter("@Autoincrementante", _Autoincrementante);
            }
            par_Autoincrementante.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(par_Autoincrementante);
            SqlParameter par_Metadato;
            // Metadato has no default, so on a new object this branch usually sends DBNull.
            if (_Metadato == null)
            {
                par_Metadato = new SqlParameter("@Metadato", System.DBNull.Value);
            }
            else
            {
                par_Metadato = new SqlParameter("@Metadato", _Metadato);
            }
            par_Metadato.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(par_Metadato);
            SqlParameter par_CampoOggettoBus;
            if (_CampoOggettoBus == null)
            {
                par_CampoOggettoBus = new SqlParameter("@CampoOggettoBus", System.DBNull.Value);
            }
            else
            {
                par_CampoOggettoBus = new SqlParameter("@CampoOggettoBus", _CampoOggettoBus);
            }
            par_CampoOggettoBus.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(par_CampoOggettoBus);
        }
        /// <summary>
        /// Method that creates a new sql command object that can be used to invoke the Insert method
        /// </summary>
        /// <returns>An SqlCommand object that can be used to call the Insert method</returns>
        public SqlCommand GetInsertCommand()
        {
            // Length checks run before the command is built. An oversized value throws here and
            // never reaches the database.
            this.Verifica();
            SqlCommand cmd = new SqlCommand();

            // All fourteen parameters are added, and the INSERT below uses every one of them.
            AddParameters(cmd);
            // The key values are inserted as given. The command carries no connection, so it must
            // be run through a helper such as BranotorSql.ExecuteNonQuery.
            cmd.CommandText = "INSERT INTO CampiTabella(CodTabella, CodCampo, Posizione, Nome, Tipo, Lunghezza, ChiavePrimaria, ValDefault, Univoco, Obbligatorio, Visibile, Autoincrementante, Metadato, CampoOggettoBus) VALUES (@CodTabella, @CodCampo, @Posizione, @Nome, @Tipo, @Lunghezza, @ChiavePrimaria, @ValDefault, @Univoco, @Obbligatorio, @Visibile, @Autoincrementante, @Metadato, @CampoOggettoBus)";
            return cmd;
        }
        /// <summary>
        /// Executes an insert command into the database 
        /// </summary>
        /// <returns>If successful, returns the number of records inserted in the datatable</returns>
        public int Insert()
        {
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }
        /// <summary>
        /// Method that creates a new sql command object that can be used to invoke the Update method
        /// </summary>
        /// <returns>An SqlCommand object that can be used to call the Update method</returns>
        public SqlCommand GetUpdateCommand()
        {
            this.Verifica();
            SqlCommand cmd = new SqlCommand();

            // The same fourteen parameters are reused. Here @CodTabella and @CodCampo only select
            // the row and are not updated, so an UPDATE cannot change a row's key.
            AddParameters(cmd);
            // If no row has this key pair, the UPDATE affects zero rows and Update returns 0
            // without an error.
            cmd.CommandText = "UPDATE CampiTabella SET Posizione = @Posizione,Nome = @Nome,Tipo = @Tipo,Lunghezza = @Lunghezza,ChiavePrimaria = @ChiavePrimaria,ValDefault = @ValDefault,Univoco = @Univoco,Obbligatorio = @Obbligatorio,Visibile = @Visibile,Autoincrementante = @Autoincrementante,Metadato = @Metadato,CampoOggettoBus = @CampoOggettoBus WHERE CodTabella = @CodTabella AND CodCampo = @CodCampo";
            return cmd;
        }
        /// <summary>
        /// Executes an update command into the database 
        /// </summary>
        /// <returns>If successful, returns the number of records involved in the update</returns>
        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }
        /// <summary>
        /// Method that creates a new sql command object that can be used to invoke the Delete method
        /// </summary>
        /// <returns>An SqlCommand object that can be used to call the Delete method</returns>
        public SqlCommand GetDeleteCommand()
        {
            // Only the two key parameters are bound, and no Verifica call is needed, since no
            // other column is written.
            SqlCommand cmd = new SqlCommand();
            SqlParameter par_CodTabella;
            if (_CodTabella == null)
            {
                par_CodTabella = new SqlParameter("@CodTabella", System.DBNull.Value);
            }
            else
            {
                par_CodTabella = new SqlParameter("@CodTabella", _CodTabella);
            }
            par_CodTabella.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(par_CodTabella);
            SqlParameter par_CodCampo;
            if (_CodCampo == null)
            {
                par_CodCampo = new SqlParameter("@CodCampo", System.DBNull.Value);
            }
            else
            {
                par_CodCampo = new SqlParameter("@CodCampo", _CodCampo);
            }
            par_CodCampo.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(par_CodCampo);
            // A null key part binds as NULL, and "= NULL" matches no row, so Delete then returns
            // 0.
            cmd.CommandText = "DELETE CampiTabella WHERE CodTabella = @CodTabella AND CodCampo = @CodCampo";
            return cmd;
        }
        /// <summary>
        /// Executes a delete command into the database 
        /// </summary>
        /// <returns>If successful, returns the number of records deleted</returns>
        public int Delete()
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }
        /// <summary>
        /// Method that decides whether to execute an insert or update command
        /// </summary>
        public void Save()
        {
            // After a successful insert the flag is cleared, so a second Save updates the same
            // row. If Insert throws, IsNew stays true.
            if (IsNew)
            {
                Insert();
                IsNew = false;
            }
            else
                Update();
        }
        /// <summary>
        /// Method that decides whether to execute an insert or update command
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            // Unlike Save, this only builds the command and leaves IsNew unchanged. The caller
            // must clear IsNew after running an insert command.
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }
        /// <summary>
        /// Limits here match GetLength and the column sizes in the property summaries. Null values
        /// pass and are later bound as DBNull.
        /// </summary>
        private void Verifica()
        {
            if (_Nome != null)
                if (_Nome.Length > 100)
                    throw new Exception("Campo Nome: la lunghezza eccede i 100 caratteri consentiti");
            if (_Tipo != null)
                if (_Tipo.Length > 1)
                    throw new Exception("Campo Tipo: la lunghezza eccede i 1 caratteri consentiti");
            if (_ChiavePrimaria != null)
                if (_ChiavePrimaria.Length > 1)
                    throw new Exception("Campo ChiavePrimaria: la lunghezza eccede i 1 caratteri consentiti");
            if (_ValDefault != null)
                if (_ValDefault.Length > 4000)
                    throw new Exception("Campo ValDefault: la lunghezza eccede i 4000 caratteri consentiti");
            if (_Univoco != null)
                if (_Univoco.Length > 1)
                    throw new Exception("Campo Univoco: la lunghezza eccede i 1 caratteri consentiti");
            if (_Obbligatorio != null)
                if (_Obbligatorio.Length > 1)
                    throw new Exception("Campo Obbligatorio: la lunghezza eccede i 1 caratteri consentiti");
            if (_Visibile != null)
                if (_Visibile.Length > 1)
                    throw new Exception("Campo Visibile: la lunghezza eccede i 1 caratteri consentiti");
            if (_Autoincrementante != null)
                if (_Autoincrementante.Length > 1)
                    throw new Exception("Campo Autoincrementante: la lunghezza eccede i 1 caratteri consentiti");
            if (_Metadato != null)
                if (_Metadato.Length > 100)
                    throw new Exception("Campo Metadato: la lunghezza eccede i 100 caratteri consentiti");
            if (_CampoOggettoBus != null)
                if (_CampoOggettoBus.Length > 50)
                    throw new Exception("Campo CampoOggettoBus: la lunghezza eccede i 50 caratteri consentiti");
        }
        /// <summary>
        /// Returns the number of characters allowed for a table field
        /// </summary>
        /// <param name="campo">Nome del campo della tabella</param>
        /// <returns>Lunghezza del campo</returns>
        public static int GetLength(string campo)
        {
            // Comparison is exact and case-sensitive, so "nome" does not match "Nome".
            if (campo == "Nome")
            {
                return 100;
            }
            if (campo == "Tipo")
            {
                return 1;
            }
            if (campo == "ChiavePrimaria")
            {
                return 1;
            }
            if (campo == "ValDefault")
            {
                return 4000;
            }
            if (campo == "Univoco")
            {
                return 1;
            }
            if (campo == "Obbligatorio")
            {
                return 1;
            }
            if (campo == "Visibile")
            {
                return 1;
            }
            if (campo == "Autoincrementante")
            {
                return 1;
            }
            if (campo == "Metadato")
            {
                return 100;
            }
            if (campo == "CampoOggettoBus")
            {
                return 50;
            }
            // Numeric columns and unknown names both return -1.
            return -1;
        }
        #endregion
        #region Classe Columns
        /// <summary>
        /// Column-name constants shared with ColonneOrdinabili. They keep the ORDER BY whitelist
        /// and this class's column names in step.
        /// </summary>
        public struct Columns
        {
            
            public const string CodTabella = "CodTabella";
            
            public const string CodCampo = "CodCampo";
            
            public const string Posizione = "Posizione";
            
            public const string Nome = "Nome";
            
            public const string Tipo = "Tipo";
            
            public const string Lunghezza = "Lunghezza";
            
            public const string ChiavePrimaria = "ChiavePrimaria";
            
            public const string ValDefault = "ValDefault";
            
            public const string Univoco = "Univoco";
            
            public const string Obbligatorio = "Obbligatorio";
            
            public const string Visibile = "Visibile";
            
            public const string Autoincrementante = "Autoincrementante";
            
            public const string Metadato = "Metadato";
            
            public const string CampoOggettoBus = "CampoOggettoBus";
            
        }
        #endregion
    }
}
