/*
 * Maps rows of the StrutturaProspettive table, keyed by CodScheda plus NumCampo, to objects with
 * nullable fields, and offers static lookups plus instance commands that write a row back. Reads
 * take one of three paths: StrutturaProspettive_Query filters whose GetCollection result is turned
 * into null when empty, raw SQL run through BranotorSql.ExecuteReader, or GetByDataReader, which
 * opens its own connection and builds each object with GetByReaderRow. Writes start from an
 * instance: GetInsertCommand and GetUpdateCommand first run Verifica's length checks, then
 * AddParameters binds every field, and Save picks insert or update from the IsNew flag that the
 * constructor sets and GetByReaderRow clears. OrdinamentoColonne and GetLength both depend on the
 * names held in the nested Columns struct.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
    /// <summary>
    /// Classe che mappa la tabella StrutturaProspettive
    /// </summary>	
    public class StrutturaProspettive : EntityGeneric
    {
        #region Variabili d'Istanza o Private

        /// <summary>
        /// CodScheda and NumCampo are the pair used in the WHERE clause of GetUpdateCommand and
        /// GetDeleteCommand. They are the only Int32 fields the constructor leaves null, so a new
        /// object must have both assigned before it is saved.
        /// </summary>
        private Int32? _CodScheda;
        private Int32? _NumCampo;
        private Int32? _Posizione;
        private Int32? _CodTabella;
        private Int32? _CodCampo;
        private Int32? _CodGruppo;
        private String _Nome;
        private String _Tipo;
        private Int16? _Lunghezza;
        /// <summary>
        /// ChiavePrimaria, CampoAggiuntivo, Univoco, Obbligatorio, Visibile, CampoDiSistema and
        /// NascondiAdUtente are one-character text fields, limited to one character by Verifica.
        /// The constructor starts each at "N", except Visibile at "S".
        /// </summary>
        private String _ChiavePrimaria;
        private String _ValDefault;
        private String _CampoAggiuntivo;
        private String _Descrizione;
        private String _Univoco;
        private String _Obbligatorio;
        private String _Visibile;
        private String _CampoDiSistema;
        /// <summary>
        /// The constructor does not set Metadato, so a new object sends DBNull for it unless it is
        /// assigned. It is also the filter column used by GetByCodiceMetadato.
        /// </summary>
        private String _Metadato;
        private String _NascondiAdUtente;

        #endregion

        #region Factory Methods

        /// <summary>
        /// Both filters are always added, even when a value is null or 0, unlike the GetByCodice
        /// overloads that drop a zero code. An empty result is turned into null rather than an
        /// empty collection, so callers must check for null before iterating.
        /// </summary>
        public static StrutturaProspettive_Collection GetByCodiceMetadato(object par_CodScheda, object par_Metadato)
        {
            StrutturaProspettive_Query qry = new StrutturaProspettive_Query();

            qry.AddWhereUguale(StrutturaProspettive.Columns.Metadato, par_Metadato);
            qry.AddWhereUguale(StrutturaProspettive.Columns.CodScheda, par_CodScheda);

            StrutturaProspettive_Collection coll = qry.GetCollection();

            // Every lookup in this region returns null when the query matches nothing, never an
            // empty collection.
            if (coll.Count > 0)
                return coll;
            return null;
        }

        /// <summary>
        /// When par_CodScheda is null or prints as "0", neither the filter nor the ordering is
        /// added. For example, GetByCodice(0, "Posizione") returns the whole table in no particular
        /// order. colOrder goes straight to AddOrderBy and does not pass through
        /// OrdinamentoColonne.
        /// </summary>
        public static StrutturaProspettive_Collection GetByCodice(object par_CodScheda, string colOrder)
        {
            StrutturaProspettive_Query qry = new StrutturaProspettive_Query();
            // The zero test compares the text form, so an int 0 and the string "0" both skip the
            // filter, while "00" or " 0" still add it.
            if (par_CodScheda != null && !par_CodScheda.ToString().Equals("0"))
            {
                qry.AddWhereUguale(StrutturaProspettive.Columns.CodScheda, par_CodScheda);
                qry.AddOrderBy(colOrder);
            }
            StrutturaProspettive_Collection coll = qry.GetCollection();

            if (coll.Count > 0)
                return coll;
            return null;
        }

        /// <summary>
        /// Unlike the overload taking colOrder, this one orders by Posizione even when the
        /// CodScheda filter is skipped. So GetByCodice(null) returns every row sorted by Posizione.
        /// </summary>
        public static StrutturaProspettive_Collection GetByCodice(object par_CodScheda)
        {
            StrutturaProspettive_Query qry = new StrutturaProspettive_Query();
            if (par_CodScheda != null && !par_CodScheda.ToString().Equals("0"))
            {
                qry.AddWhereUguale(StrutturaProspettive.Columns.CodScheda, par_CodScheda);
            }

            qry.AddOrderBy(StrutturaProspettive.Columns.Posizione);
            StrutturaProspettive_Collection coll = qry.GetCollection();

            if (coll.Count > 0)
                return coll;
            return null;
        }

        /// <summary>
        /// Each filter is added independently. Passing 5 and 0 filters on CodTabella only, and
        /// passing 0 and 0 returns the entire table.
        /// </summary>
        public static StrutturaProspettive_Collection GetByCodiceTabellaCodiceCampo(object par_CodTabella, object par_CodCampo)
        {
            StrutturaProspettive_Query qry = new StrutturaProspettive_Query();
            if (par_CodTabella != null && !par_CodTabella.ToString().Equals("0"))
            {
                qry.AddWhereUguale(StrutturaProspettive.Columns.CodTabella, par_CodTabella);
            }
            if (par_CodCampo != null && !par_CodCampo.ToString().Equals("0"))
            {
                qry.AddWhereUguale(StrutturaProspettive.Columns.CodCampo, par_CodCampo);
            }
            StrutturaProspettive_Collection coll = qry.GetCollection();

            if (coll.Count > 0)
                return coll;
            return null;
        }

        /// <summary>
        /// A null or "0" table code adds no filter, so the call then returns every row in the
        /// table.
        /// </summary>
        public static StrutturaProspettive_Collection GetByCodiceTabella(object par_CodTabella)
        {
            StrutturaProspettive_Query qry = new StrutturaProspettive_Query();
            if (par_CodTabella != null && !par_CodTabella.ToString().Equals("0"))
            {
                qry.AddWhereUguale(StrutturaProspettive.Columns.CodTabella, par_CodTabella);
            }
            StrutturaProspettive_Collection coll = qry.GetCollection();

            if (coll.Count > 0)
                return coll;
            return null;
        }

        /// <summary>
        /// Only the first row of the collection is returned. If both values are null or "0", no
        /// filter is applied and the first row of the whole table comes back, in an order this
        /// query does not fix. A field named "0" is treated as no filter.
        /// </summary>
        public static StrutturaProspettive GetByCodiceNomeCampo(object par_CodScheda, object par_NomeCampo)
        {
            StrutturaProspettive_Query qry = new StrutturaProspettive_Query();
            if (par_CodScheda != null && !par_CodScheda.ToString().Equals("0"))
            {
                qry.AddWhereUguale(StrutturaProspettive.Columns.CodScheda, par_CodScheda);
            }
            if (par_NomeCampo != null && !par_NomeCampo.ToString().Equals("0"))
            {
                qry.AddWhereUguale(StrutturaProspettive.Columns.Nome, par_NomeCampo);
            }
            StrutturaProspettive_Collection coll = qry.GetCollection();

            if (coll.Count > 0)
                return coll[0];
            return null;
        }

        /// <summary>
        /// Same shape as GetByCodiceNomeCampo but matches on NumCampo. With a non-zero CodScheda
        /// and NumCampo it matches at most the one row identified by the key pair.
        /// </summary>
        public static StrutturaProspettive GetByCodiceNumCampo(object par_CodScheda, object par_NumCampo)
        {
            StrutturaProspettive_Query qry = new StrutturaProspettive_Query();
            if (par_CodScheda != null && !par_CodScheda.ToString().Equals("0"))
            {
                qry.AddWhereUguale(StrutturaProspettive.Columns.CodScheda, par_CodScheda);
            }
            if (par_NumCampo != null && !par_NumCampo.ToString().Equals("0"))
            {
                qry.AddWhereUguale(StrutturaProspettive.Columns.NumCampo, par_NumCampo);
            }
            StrutturaProspettive_Collection coll = qry.GetCollection();

            if (coll.Count > 0)
                return coll[0];
            return null;
        }

        /// <summary>
        /// par_CodScheda is converted to int before it is placed into the SQL text, so non-numeric
        /// text throws FormatException before any query runs, and null converts to 0, which queries
        /// CodScheda = 0.
        /// </summary>
        public static int GetPosizioneMassima(object par_CodScheda)
        {
            string sql = "SELECT max(Posizione) AS massimo FROM  [StrutturaProspettive] where [CodScheda] = " + Convert.ToInt32(par_CodScheda);
            DataTable dt = BranotorSql.ExecuteReader(sql);
            // An aggregate without GROUP BY always returns exactly one row. For a scheda with no
            // rows MAX gives NULL, Field<int?> yields null, and ?? turns it into 0. For positions
            // 1, 3 and 7 the result is 7.
            int rs = dt.Rows[0].Field<int?>(0) ?? 0;   
            
            return rs;
        }

        /// <summary>
        /// Unlike GetPosizioneMassima, every failure here is swallowed. A bad parameter, a database
        /// error and an empty scheda all return 0.
        /// </summary>
        public static int GetMaxNumCampo(object codiceCategoria)
        {
            try
            {
                string sql = "SELECT max(NumCampo) AS massimo FROM  [StrutturaProspettive] where [CodScheda] = " + Convert.ToInt32(codiceCategoria);
                DataTable dt = BranotorSql.ExecuteReader(sql);
                // For a scheda with no rows MAX returns NULL, and Field<int> throws on it, so the
                // catch returns 0. For rows numbered 1, 2 and 4 the result is 4. The ToString
                // round trip gives back the same integer.
                int rs = Convert.ToInt32(dt.Rows[0].Field<int>(0).ToString()); 
                return rs;
            }
            catch
            {
                return 0;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// IsNew starts true, so the first Save on a fresh object inserts. CodScheda, NumCampo and
        /// Metadato are left null, while the other fields get the defaults below.
        /// </summary>
        public StrutturaProspettive()
        {
            _IsNew = true;
            _Posizione = 0;
            _CodTabella = 0;
            _CodCampo = 0;
            _CodGruppo = 0;
            _Nome = "";
            // Tipo defaults to "A". Verifica only limits it to one character and does not check
            // which letter it holds.
            _Tipo = "A";
            _Lunghezza = 0;
            _ChiavePrimaria = "N";
            _ValDefault = "";
            _CampoAggiuntivo = "N";
            _Descrizione = "";
            _Univoco = "N";
            _Obbligatorio = "N";
            _Visibile = "S";
            _CampoDiSistema = "N";
            _NascondiAdUtente = "N";
        }

        #endregion    

        #region Public Properties

        public Int32? CodScheda
        {
        
            get { return _CodScheda; }
            
        
            set { _CodScheda = value; }
        
        }
        public Int32? NumCampo
        {
        
            get { return _NumCampo; }
            
        
            set { _NumCampo = value; }
        
        }
        public Int32? Posizione
        {
        
            get { return _Posizione; }
            
        
            set { _Posizione = value; }
        
        }
        public Int32? CodTabella
        {
        
            get { return _CodTabella; }
            
        
            set { _CodTabella = value; }
        
        }
        public Int32? CodCampo
        {
        
            get { return _CodCampo; }
            
        
            set { _CodCampo = value; }
        
        }
        public Int32? CodGruppo
        {
        
            get { return _CodGruppo; }
            
        
            set { _CodGruppo = value; }
        
        }
        /// <summary>
        /// The setters store values without checks. Length limits are enforced only by Verifica,
        /// when an insert or update command is built.
        /// </summary>
        public String Nome
        {
        
            get { return _Nome; }
            
        
            set { _Nome = value; }
        
        }
        public String Tipo
        {
        
            get { return _Tipo; }
            
        
            set { _Tipo = value; }
        
        }
        public Int16? Lunghezza
        {
        
            get { return _Lunghezza; }
            
        
            set { _Lunghezza = value; }
        
        }
        public String ChiavePrimaria
        {
        
            get { return _ChiavePrimaria; }
            
        
            set { _ChiavePrimaria = value; }
        
        }
        public String ValDefault
        {
        
            get { return _ValDefault; }
            
        
            set { _ValDefault = value; }
        
        }
        public String CampoAggiuntivo
        {
        
            get { return _CampoAggiuntivo; }
            
        
            set { _CampoAggiuntivo = value; }
        
        }
        public String Descrizione
        {
        
            get { return _Descrizione; }
            
        
            set { _Descrizione = value; }
        
        }
        public String Univoco
        {
        
            get { return _Univoco; }
            
        
            set { _Univoco = value; }
        
        }
        public String Obbligatorio
        {
        
            get { return _Obbligatorio; }
            
        
            set { _Obbligatorio = value; }
        
        }
        public String Visibile
        {
        
            get { return _Visibile; }
            
        
            set { _Visibile = value; }
        
        }
        public String CampoDiSistema
        {
        
            get { return _CampoDiSistema; }
            
        
            set { _CampoDiSistema = value; }
        
        }
        public String Metadato
        {
        
            get { return _Metadato; }
            
        
            set { _Metadato = value; }
        
        }
        public String NascondiAdUtente
        {
        
            get { return _NascondiAdUtente; }
            
        
            set { _NascondiAdUtente = value; }
        
        }

        //===================================================================
        /// <summary>
        /// Ritorna il valore contenuto nella proprietà Int32 CodScheda o 0 se il campo CodScheda della classe è null
        /// </summary>
        public Int32 NN_CodScheda
        {

            // A null _CodScheda is boxed to a null object, for which Convert.ToInt32 returns 0, so
            // the null case yields 0 as the summary states. Any other conversion exception is also
            // turned into 0 by the catch.
            get
            {
                try
                {
                    
                    return System.Convert.ToInt32(_CodScheda);

                }

                catch
                {
                    
                    return 0;

                }
            }
            

        }

        //===================================================================
        /// <summary>
        /// Ritorna il valore contenuto nella proprietà Int32 NumCampo o 0 se il campo NumCampo della classe è null
        /// </summary>
        public Int32 NN_NumCampo
        {

            // Same null-to-0 conversion as NN_CodScheda, applied to NumCampo.
            get
            {
                try
                {
                    
                    return System.Convert.ToInt32(_NumCampo);

                }

                catch
                {
                    
                    return 0;

                }
            }
            

        }

        //===================================================================
        /// <summary>
        /// Ritorna il valore contenuto nella proprietà Int32 Posizione o 0 se il campo Posizione della classe è null
        /// </summary>
        public Int32 NN_Posizione
        {

            // Posizione starts at 0 on new objects, so this returns 0 either when the field is
            // null or when it was never set.
            get
            {
                try
                {
                    
                    return System.Convert.ToInt32(_Posizione);

                }

                catch
                {
                    
                    return 0;

                }
            }
            

        }

        //===================================================================
        /// <summary>
        /// Ritorna il valore contenuto nella proprietà Int32 CodTabella o 0 se il campo CodTabella della classe è null
        /// </summary>
        public Int32 NN_CodTabella
        {

            // Same null-to-0 conversion, applied to CodTabella.
            get
            {
                try
                {
                    
                    return System.Convert.ToInt32(_CodTabella);

                }

                catch
                {
                    
                    return 0;

                }
            }
            

        }

        //===================================================================
        /// <summary>
        /// Ritorna il valore contenuto nella proprietà Int32 CodCampo o 0 se il campo CodCampo della classe è null
        /// </summary>
        public Int32 NN_CodCampo
        {

            // Same null-to-0 conversion, applied to CodCampo.
            get
            {
                try
                {
                    
                    return System.Convert.ToInt32(_CodCampo);

                }

                catch
                {
                    
                    return 0;

                }
            }
            

        }

        //===================================================================
        /// <summary>
        /// Ritorna il valore contenuto nella proprietà Int32 CodGruppo o 0 se il campo CodGruppo della classe è null
        /// </summary>
        public Int32 NN_CodGruppo
        {

            // Same null-to-0 conversion, applied to CodGruppo.
            get
            {
                try
                {
                    
                    return System.Convert.ToInt32(_CodGruppo);

                }

                catch
                {
                    
                    return 0;

                }
            }
            

        }

        //===================================================================
        /// <summary>
        /// Ritorna il valore contenuto nella proprietà Int16 Lunghezza o 0 se il campo Lunghezza della classe è null
        /// </summary>
        public Int16 NN_Lunghezza
        {

            // Uses Convert.ToInt16 to match the Int16 type of Lunghezza. A null field likewise
            // gives 0.
            get
            {
                try
                {
                    
                    return System.Convert.ToInt16(_Lunghezza);

                }

                catch
                {
                    
                    return 0;

                }
            }
            

        }

        
        //===================================================================
        // Booleano impostato a TRUE se la classe è stata appena creata
        private bool _IsNew;
        //===================================================================
        /// <summary>
        /// Ritorna TRUE se la classe è stata appena creata
        /// </summary>
        public bool IsNew
        {
        
            // The setter is public, so a caller can flip the flag and make Save or GetSaveCommand
            // pick the other statement.
            get { return _IsNew; }
        
            set { _IsNew = value; }
        
        }
        
        #endregion

        #region Private Methods
        /// <summary>
        /// The object starts from the constructor, so a column that is DBNull keeps the constructor
        /// default rather than becoming null. A NULL Tipo reads back as "A" and a NULL Visibile as
        /// "S", while NULL CodScheda or Metadato stay null. Indexing the reader by a name missing
        /// from the result throws IndexOutOfRangeException, so every query passed to
        /// GetByDataReader must return all nineteen columns.
        /// </summary>
        private static StrutturaProspettive GetByReaderRow(SqlDataReader rd)
        {
            StrutturaProspettive obj = new StrutturaProspettive();

            if (rd[StrutturaProspettive.Columns.CodScheda] != DBNull.Value)
                obj.CodScheda = Convert.ToInt32(rd[StrutturaProspettive.Columns.CodScheda]);
            if (rd[StrutturaProspettive.Columns.NumCampo] != DBNull.Value)
                obj.NumCampo = Convert.ToInt32(rd[StrutturaProspettive.Columns.NumCampo]);
            if (rd[StrutturaProspettive.Columns.Posizione] != DBNull.Value)
                obj.Posizione = Convert.ToInt32(rd[StrutturaProspettive.Columns.Posizione]);
            if (rd[StrutturaProspettive.Columns.CodTabella] != DBNull.Value)
                obj.CodTabella = Convert.ToInt32(rd[StrutturaProspettive.Columns.CodTabella]);
            if (rd[StrutturaProspettive.Columns.CodCampo] != DBNull.Value)
                obj.CodCampo = Convert.ToInt32(rd[StrutturaProspettive.Columns.CodCampo]);
            if (rd[StrutturaProspettive.Columns.CodGruppo] != DBNull.Value)
                obj.CodGruppo = Convert.ToInt32(rd[StrutturaProspettive.Columns.CodGruppo]);
            if (rd[StrutturaProspettive.Columns.Nome] != DBNull.Value)
                obj.Nome = Convert.ToString(rd[StrutturaProspettive.Columns.Nome]);
            if (rd[StrutturaProspettive.Columns.Tipo] != DBNull.Value)
                obj.Tipo = Convert.ToString(rd[StrutturaProspettive.Columns.Tipo]);
            if (rd[StrutturaProspettive.Columns.Lunghezza] != DBNull.Value)
                obj.Lunghezza = Convert.ToInt16(rd[StrutturaProspettive.Columns.Lunghezza]);
            if (rd[StrutturaProspettive.Columns.ChiavePrimaria] != DBNull.Value)
                obj.ChiavePrimaria = Convert.ToString(rd[StrutturaProspettive.Columns.ChiavePrimaria]);
            if (rd[StrutturaProspettive.Columns.ValDefault] != DBNull.Value)
                obj.ValDefault = Convert.ToString(rd[StrutturaProspettive.Columns.ValDefault]);
            if (rd[StrutturaProspettive.Columns.CampoAggiuntivo] != DBNull.Value)
                obj.CampoAggiuntivo = Convert.ToString(rd[StrutturaProspettive.Columns.CampoAggiuntivo]);
            if (rd[StrutturaProspettive.Columns.Descrizione] != DBNull.Value)
                obj.Descrizione = Convert.ToString(rd[StrutturaProspettive.Columns.Descrizione]);
            if (rd[StrutturaProspettive.Columns.Univoco] != DBNull.Value)
                obj.Univoco = Convert.ToString(rd[StrutturaProspettive.Columns.Univoco]);
            if (rd[StrutturaProspettive.Columns.Obbligatorio] != DBNull.Value)
                obj.Obbligatorio = Convert.ToString(rd[StrutturaProspettive.Columns.Obbligatorio]);
            if (rd[StrutturaProspettive.Columns.Visibile] != DBNull.Value)
                obj.Visibile = Convert.ToString(rd[StrutturaProspettive.Columns.Visibile]);
            if (rd[StrutturaProspettive.Columns.CampoDiSistema] != DBNull.Value)
                obj.CampoDiSistema = Convert.ToString(rd[StrutturaProspettive.Columns.CampoDiSistema]);
            if (rd[StrutturaProspettive.Columns.Metadato] != DBNull.Value)
                obj.Metadato = Convert.ToString(rd[StrutturaProspettive.Columns.Metadato]);
            if (rd[StrutturaProspettive.Columns.NascondiAdUtente] != DBNull.Value)
                obj.NascondiAdUtente = Convert.ToString(rd[StrutturaProspettive.Columns.NascondiAdUtente]);
            
            // Marks the object as loaded from the database, so a later Save on it runs an UPDATE
            // keyed by its CodScheda and NumCampo.
            obj.IsNew = false;
            return obj;
        }
        #endregion

        #region GetAll METODI GetAll
        public static StrutturaProspettive_Collection GetAllCollection()
        {
            // The command is created without a connection. GetByDataReader attaches one built from
            // BranotorSql.ConnectionString.
            return GetByDataReader(new SqlCommand("SELECT * FROM StrutturaProspettive "));
        }

        public static StrutturaProspettive_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // OrdinamentoColonne validates and rebuilds the order text first, throwing
            // ArgumentException before any connection is opened if the text is rejected.
            return GetByDataReader(new SqlCommand("SELECT * FROM StrutturaProspettive ORDER BY " + OrdinamentoColonne(ColsOrder) + " "));
        }

        public static DataTable GetAllDatatable()
        {
            // This returns raw rows without mapping them, so DBNull values stay as they are and
            // the constructor defaults are not applied.
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM StrutturaProspettive");
            return dt;
        }

        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            // The same order validation as GetAllCollection_Ord is applied before the text is
            // appended.
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM StrutturaProspettive ORDER BY " + OrdinamentoColonne(ColsOrder) + " ");
            return dt;
        }

        // Ricostruisce la clausola di ordinamento ammettendo solo i campi della tabella e le direzioni ASC/DESC
        private static string OrdinamentoColonne(string colsOrder)
        {
            // Null, empty or whitespace-only input is rejected rather than producing an ORDER BY
            // with nothing after it.
            if (string.IsNullOrWhiteSpace(colsOrder))
                throw new ArgumentException("Ordinamento non valido", "colsOrder");
            // Each comma-separated part is handled as one column name with an optional direction.
            string[] parti = colsOrder.Split(',');
            for (int i = 0; i < parti.Length; i++)
            {
                // Spaces and tabs separate tokens, and empty entries are dropped, so "Nome   desc"
                // gives two tokens. A trailing comma, as in "Nome,", leaves an empty part with
                // zero tokens, and "Nome DESC X" has three tokens; both are rejected.
                string[] tok = parti[i].Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (tok.Length < 1 || tok.Length > 2)
                    throw new ArgumentException("Ordinamento non valido", "colsOrder");
                // Removes surrounding brackets so "[Nome]" is accepted. TrimStart and TrimEnd
                // strip every leading "[" and every trailing "]".
                string col = tok[0].TrimStart('[').TrimEnd(']');
                string nome = null;
                // Reflection walks the public constants of Columns and compares them
                // case-insensitively. The stored name keeps the constant's own casing, so
                // "posizione" becomes "Posizione". An unknown column leaves nome null.
                foreach (System.Reflection.FieldInfo f in typeof(Columns).GetFields())
                    if (string.Equals((string)f.GetRawConstantValue(), col, StringComparison.OrdinalIgnoreCase))
                        nome = (string)f.GetRawConstantValue();
                // The direction is upper-cased, so "desc" and "Desc" both pass. Only ASC or DESC
                // are allowed.
                string dir = tok.Length == 2 ? tok[1].ToUpperInvariant() : null;
                if (nome == null || (dir != null && dir != "ASC" && dir != "DESC"))
                    throw new ArgumentException("Ordinamento non valido", "colsOrder");
                // The part is rebuilt only from the matched constant and the checked direction, so
                // the caller's original text is never copied into the SQL. For example, "nome,
                // [posizione] asc" becomes "[Nome], [Posizione] ASC".
                parti[i] = "[" + nome + "]" + (dir != null ? " " + dir : "");
            }
            return string.Join(", ", parti);
        }



        // Ritorna una collection a partire da una SqlCommand passata come parametro, utilizzando un SqlDataReader
        public static StrutturaProspettive_Collection GetByDataReader(SqlCommand cmd)
        {
            // The collection is created up front, so a query with no rows returns an empty
            // collection here rather than null.
            StrutturaProspettive_Collection coll = new StrutturaProspettive_Collection();
            // Any connection already set on cmd is replaced by a new one built from
            // BranotorSql.ConnectionString.
            SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader reader = null;
            cmd.Connection = conn;
            // The connection is opened before the try, so an exception from Open propagates
            // unwrapped and skips the finally block.
            conn.Open();
            // Guards the paging-total probe so it is attempted only on the first row.
            bool first = true;
            try
            {
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    if (first)
                    {
                        first = false;
                        // Reading totaleRigheQuery throws when the column is absent, and the cast
                        // also throws if the value is not an int. The empty catch ignores both
                        // cases, leaving TotaleRighePerPaginazione with whatever value the
                        // collection already held.
                        try
                        {
                            // provo a prendere un campo che esiste solo se la query prevedeva una paginazione
                            coll.TotaleRighePerPaginazione = (Int32)reader["totaleRigheQuery"];
                        }
                        catch { }// finchè non vedo il campo che non c'è resto inerte
                    }
                    // Each row is mapped by GetByReaderRow, which requires every table column to
                    // be present in the result.
                    coll.Add(GetByReaderRow(reader));
                }
            }
            catch (SqlException ex)
            {
                // Errors are rewrapped as plain Exception with the same message and the original
                // as InnerException. Callers therefore cannot catch SqlException directly and must
                // inspect InnerException.
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // Runs on both success and failure: the reader is closed first, then the
                // connection is closed and disposed.
                if (reader != null && !reader.IsClosed) reader.Close();
                conn.Close();
                conn.Dispose();
            }
            // Ritorna la collection
            return coll;
        }
        #endregion

        #region Factory Methods
        /// <summary>
        /// Both key filters are always added, including null values. The first match is returned,
        /// or null when there is none.
        /// </summary>
        public static StrutturaProspettive GetByPk(object par_CodScheda, object par_NumCampo)
        {
            StrutturaProspettive_Query qry = new StrutturaProspettive_Query();

            qry.AddWhereUguale(StrutturaProspettive.Columns.CodScheda, par_CodScheda);
            qry.AddWhereUguale(StrutturaProspettive.Columns.NumCampo, par_NumCampo);

            StrutturaProspettive_Collection coll = qry.GetCollection();

            if (coll.Count > 0)
                return coll[0];
            return null;
        }
        #endregion

        #region Comandi / Parametri
        // Metodo utilizzato internamente per aggiungere i parametri ad un SqlCommand
        private void AddParameters(SqlCommand cmd)
        {
            // Every one of the nineteen fields is bound, with DBNull for null values and an
            // explicit SqlDbType so the parameter type is set even when the value is null. Insert
            // and update share this list; update uses CodScheda and NumCampo only in its WHERE
            // clause.
            if (_CodScheda == null)
            {
                SqlParameter param = new SqlParameter("@CodScheda", DBNull.Value);
                param.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(param);
            }
            else
            {
                SqlParameter param = new SqlParameter("@CodScheda", _CodScheda);
                param.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(param);
            }
            if (_NumCampo == null)
            {
                SqlParameter param = new SqlParameter("@NumCampo", DBNull.Value);
                param.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(param);
            }
            else
            {
                SqlParameter param = new SqlParameter("@NumCampo", _NumCampo);
                param.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(param);
            }
            if (_Posizione == null)
            {
                SqlParameter param = new SqlParameter("@Posizione", DBNull.Value);
                param.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(param);
            }
            else
            {
                SqlParameter param = new SqlParameter("@Posizione", _Posizione);
                param.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(param);
            }
            if (_CodTabella == null)
            {
                SqlParameter param = new SqlParameter("@CodTabella", DBNull.Value);
                param.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(param);
            }
            else
            {
                SqlParameter param = new SqlParameter("@CodTabella", _CodTabella);
                param.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(param);
            }
            if (_CodCampo == null)
            {
                SqlParameter param = new SqlParameter("@CodCampo", DBNull.Value);
                param.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(param);
            }
            else
            {
                SqlParameter param = new SqlParameter("@CodCampo", _CodCampo);
                param.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(param);
            }
            if (_CodGruppo == null)
            {
                SqlParameter param = new SqlParameter("@CodGruppo", DBNull.Value);
                param.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(param);
            }
            else
            {
                SqlParameter param = new SqlParameter("@CodGruppo", _CodGruppo);
                param.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(param);
            }
            if (_Nome == null)
            {
                SqlParameter param = new SqlParameter("@Nome", DBNull.Value);
                // String fields are bound as VarChar and Lunghezza as SmallInt, matching its Int16
                // type. No parameter Size is set here, so length limits come only from Verifica.
                param.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(param);
            }
            else
            {
                SqlParameter param = new SqlParameter("@Nome", _Nome);
                param.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(param);
            }
            if (_Tipo == null)
            {
                SqlParameter param = new SqlParameter("@Tipo", DBNull.Value);
                param.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(param);
            }
            else
            {
                SqlParameter param = new SqlParameter("@Tipo", _Tipo);
                param.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(param);
            }
            if (_Lunghezza == null)
            {
                SqlParameter param = new SqlParameter("@Lunghezza", DBNull.Value);
                param.SqlDbType = SqlDbType.SmallInt;
                cmd.Parameters.Add(param);
            }
            else
            {
                SqlParameter param = new SqlParameter("@Lunghezza", _Lunghezza);
                param.SqlDbType = SqlDbType.SmallInt;
                cmd.Parameters.Add(param);
            }
            if (_ChiavePrimaria == null)
            {
                SqlParameter param = new SqlParameter("@ChiavePrimaria", DBNull.Value);
                param.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(param);
            }
            else
            {
                SqlParameter param = new SqlParameter("@ChiavePrimaria", _ChiavePrimaria);
                param.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(param);
            }
            if (_ValDefault == null)
            {
                SqlParameter param = new SqlParameter("@ValDefault", DBNull.Value);
                param.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(param);
            }
            else
            {
                SqlParameter param = new SqlParameter("@ValDefault", _ValDefault);
                param.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(param);
            }
            if (_CampoAggiuntivo == null)
            {
                SqlParameter param = new SqlParameter("@CampoAggiuntivo", DBNull.Value);
                param.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(param);
            }
            else
            {
                SqlParameter param = new SqlParameter("@CampoAggiuntivo", _CampoAggiuntivo);
                param.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(param);
            }
            if (_Descrizione == null)
            {
                SqlParameter param = new SqlParameter("@Descrizione", DBNull.Value);
                param.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(param);
            }
            else
            {
                SqlParameter param = new SqlParameter("@Descrizione", _Descrizione);
                param.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(param);
            }
            if (_Univoco == null)
            {
                SqlParameter param = new SqlParameter("@Univoco", DBNull.Value);
                param.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(param);
            }
            else
            {
                SqlParameter param = new SqlParameter("@Univoco", _Univoco);
                param.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(param);
            }
            if (_Obbligatorio == null)
            {
                SqlParameter param = new SqlParameter("@Obbligatorio", DBNull.Value);
                param.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(param);
            }
            else
            {
                SqlParameter param = new SqlParameter("@Obbligatorio", _Obbligatorio);
                param.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(param);
            }
            if (_Visibile == null)
            {
                SqlParameter param = new SqlParameter("@Visibile", DBNull.Value);
                param.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(param);
            }
            else
            {
                SqlParameter param = new SqlParameter("@Visibile", _Visibile);
                param.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(param);
            }
            if (_CampoDiSistema == null)
            {
                SqlParameter param = new SqlParameter("@CampoDiSistema", DBNull.Value);
                param.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(param);
            }
            else
            {
                SqlParameter param = new SqlParameter("@CampoDiSistema", _CampoDiSistema);
                param.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(param);
            }
            if (_Metadato == null)
            {
                SqlParameter param = new SqlParameter("@Metadato", DBNull.Value);
                param.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(param);
            }
            else
            {
                SqlParameter param = new SqlParameter("@Metadato", _Metadato);
                param.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(param);
            }
            if (_NascondiAdUtente == null)
            {
                SqlParameter param = new SqlParameter("@NascondiAdUtente", DBNull.Value);
                param.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(param);
            }
            else
            {
                SqlParameter param = new SqlParameter("@NascondiAdUtente", _NascondiAdUtente);
                param.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(param);
            }
        }

        // INSERT

        /// <summary>
        /// Metodo da utilizzare per ottenere il comando SqlCommand per l'inserimento dei dati. Compatibilità EntLib
        /// </summary>
        public SqlCommand GetInsertCommand()
        {
            // Verifica runs before anything is built, so an overlong string throws and no command
            // is returned. The command has no connection; BranotorSql.ExecuteNonQuery receives it
            // as is.
            Verifica();
            SqlCommand cmd = new SqlCommand();
            // The parameter names added here match the @ placeholders in the INSERT text one to
            // one. Renaming either side breaks the statement.
            AddParameters(cmd);

            // Comando per l'inserimento dei dati
            cmd.CommandText = "INSERT INTO StrutturaProspettive(CodScheda, NumCampo, Posizione, CodTabella, CodCampo, CodGruppo, Nome, Tipo, Lunghezza, ChiavePrimaria, ValDefault, CampoAggiuntivo, Descrizione, Univoco, Obbligatorio, Visibile, CampoDiSistema, Metadato, NascondiAdUtente) VALUES (@CodScheda, @NumCampo, @Posizione, @CodTabella, @CodCampo, @CodGruppo, @Nome, @Tipo, @Lunghezza, @ChiavePrimaria, @ValDefault, @CampoAggiuntivo, @Descrizione, @Univoco, @Obbligatorio, @Visibile, @CampoDiSistema, @Metadato, @NascondiAdUtente)";
            return cmd;
        }
        
        /// <summary>
        /// Metodo da utilizzare per l'inserimento dei dati. Compatibilità VB.Net
        /// </summary>
        public int Insert()
        {
            // Returns the value from BranotorSql.ExecuteNonQuery unchanged. Insert does not touch
            // IsNew; only Save clears it.
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }

        // UPDATE

        /// <summary>
        /// Metodo da utilizzare per ottenere il comando SqlCommand per l'aggiornamento dei dati. Compatibilità EntLib
        /// </summary>
        public SqlCommand GetUpdateCommand()
        {
            // CodScheda and NumCampo are absent from SET and appear only in WHERE, so an update
            // cannot change the key. Changing those fields on a loaded object makes the UPDATE
            // target a different row.
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);

            // Comando per l'aggiornamento dei dati
            cmd.CommandText = "UPDATE StrutturaProspettive SET Posizione = @Posizione,CodTabella = @CodTabella,CodCampo = @CodCampo,CodGruppo = @CodGruppo,Nome = @Nome,Tipo = @Tipo,Lunghezza = @Lunghezza,ChiavePrimaria = @ChiavePrimaria,ValDefault = @ValDefault,CampoAggiuntivo = @CampoAggiuntivo,Descrizione = @Descrizione,Univoco = @Univoco,Obbligatorio = @Obbligatorio,Visibile = @Visibile,CampoDiSistema = @CampoDiSistema,Metadato = @Metadato,NascondiAdUtente = @NascondiAdUtente WHERE CodScheda = @CodScheda AND NumCampo = @NumCampo";
            return cmd;
        }
        
        /// <summary>
        /// Metodo da utilizzare per l'aggiornamento dei dati. Compatibilità VB.Net
        /// </summary>
        public int Update()
        {
            // The result of BranotorSql.ExecuteNonQuery for the UPDATE is passed back as is.
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }

        // DELETE

        /// <summary>
        /// Metodo da utilizzare per ottenere il comando SqlCommand per l'eliminazione dei dati. Compatibilità EntLib
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            // Delete skips Verifica and binds only the two key parameters, so the other field
            // values have no effect on which rows are removed.
            SqlCommand cmd = new SqlCommand();
            SqlParameter param;
            if (_CodScheda == null)
            {
                param = new SqlParameter("@CodScheda", DBNull.Value);
                param.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(param);
            }
            else
            {
                param = new SqlParameter("@CodScheda", _CodScheda);
                param.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(param);
            }
            if (_NumCampo == null)
            {
                param = new SqlParameter("@NumCampo", DBNull.Value);
                param.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(param);
            }
            else
            {
                param = new SqlParameter("@NumCampo", _NumCampo);
                param.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(param);
            }

            // Comando per l'eliminazione dei dati
            cmd.CommandText = "DELETE StrutturaProspettive WHERE CodScheda = @CodScheda AND NumCampo = @NumCampo";
            return cmd;
        }
        
        /// <summary>
        /// Metodo da utilizzare per l'eliminazione dei dati. Compatibilità VB.Net
        /// </summary>
        public int Delete()
        {
            // Deleting does not change IsNew, so a later Save on the same object still runs an
            // UPDATE.
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }
        
        /// <summary>
        /// Metodo da utilizzare per l'inserimento o l'aggiornamento dei dati (a seconda che si tratti di un'istanza NEW o no). Compatibilità VB.Net
        /// </summary>
        public void Save()
        {
            // The choice depends only on IsNew. Save clears IsNew after the insert, so calling Save
            // twice on a new instance updates the second time.
            if (IsNew)
            {
                Insert();
                // The flag is cleared only after Insert returns. If Insert throws, IsNew stays
                // true and a retried Save inserts again.
                IsNew = false;
            }
            else
                Update();
        }

        /// <summary>
        /// Unlike Save, this never clears IsNew. A caller that runs the returned insert command
        /// must set IsNew to false itself, or a later Save will insert again.
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }


        /// <summary>
        /// Only string lengths are checked, and null or empty strings are skipped, so null key
        /// fields or numeric values pass unchecked. For example, Tipo "AB" throws a plain Exception
        /// naming the field. The limits match those returned by GetLength.
        /// </summary>
        private void Verifica()
        {

        if (!string.IsNullOrEmpty(_Nome))
            if (_Nome.Length > 400)
                throw new Exception("Campo Nome: la lunghezza eccede i 400 caratteri consentiti");


        if (!string.IsNullOrEmpty(_Tipo))
            if (_Tipo.Length > 1)
                throw new Exception("Campo Tipo: la lunghezza eccede i 1 caratteri consentiti");


        if (!string.IsNullOrEmpty(_ChiavePrimaria))
            if (_ChiavePrimaria.Length > 1)
                throw new Exception("Campo ChiavePrimaria: la lunghezza eccede i 1 caratteri consentiti");


        if (!string.IsNullOrEmpty(_ValDefault))
            if (_ValDefault.Length > 4000)
                throw new Exception("Campo ValDefault: la lunghezza eccede i 4000 caratteri consentiti");


        if (!string.IsNullOrEmpty(_CampoAggiuntivo))
            if (_CampoAggiuntivo.Length > 1)
                throw new Exception("Campo CampoAggiuntivo: la lunghezza eccede i 1 caratteri consentiti");


        if (!string.IsNullOrEmpty(_Descrizione))
            if (_Descrizione.Length > 255)
                throw new Exception("Campo Descrizione: la lunghezza eccede i 255 caratteri consentiti");


        if (!string.IsNullOrEmpty(_Univoco))
            if (_Univoco.Length > 1)
                throw new Exception("Campo Univoco: la lunghezza eccede i 1 caratteri consentiti");


        if (!string.IsNullOrEmpty(_Obbligatorio))
            if (_Obbligatorio.Length > 1)
                throw new Exception("Campo Obbligatorio: la lunghezza eccede i 1 caratteri consentiti");


        if (!string.IsNullOrEmpty(_Visibile))
            if (_Visibile.Length > 1)
                throw new Exception("Campo Visibile: la lunghezza eccede i 1 caratteri consentiti");


        if (!string.IsNullOrEmpty(_CampoDiSistema))
            if (_CampoDiSistema.Length > 1)
                throw new Exception("Campo CampoDiSistema: la lunghezza eccede i 1 caratteri consentiti");


        if (!string.IsNullOrEmpty(_Metadato))
            if (_Metadato.Length > 100)
                throw new Exception("Campo Metadato: la lunghezza eccede i 100 caratteri consentiti");


        if (!string.IsNullOrEmpty(_NascondiAdUtente))
            if (_NascondiAdUtente.Length > 1)
                throw new Exception("Campo NascondiAdUtente: la lunghezza eccede i 1 caratteri consentiti");

        }
        #endregion

        #region MaxSize
        // Ritorna la lunghezza massima consentita per il campo passato come parametro
        public static int GetLength(string campo)
        {
            // The comparison is ordinal and case-sensitive, unlike OrdinamentoColonne, so "nome"
            // returns -1. The numeric columns also return -1.
            if (campo == StrutturaProspettive.Columns.Nome) return 400;
            if (campo == StrutturaProspettive.Columns.Tipo) return 1;
            if (campo == StrutturaProspettive.Columns.ChiavePrimaria) return 1;
            if (campo == StrutturaProspettive.Columns.ValDefault) return 4000;
            if (campo == StrutturaProspettive.Columns.CampoAggiuntivo) return 1;
            if (campo == StrutturaProspettive.Columns.Descrizione) return 255;
            if (campo == StrutturaProspettive.Columns.Univoco) return 1;
            if (campo == StrutturaProspettive.Columns.Obbligatorio) return 1;
            if (campo == StrutturaProspettive.Columns.Visibile) return 1;
            if (campo == StrutturaProspettive.Columns.CampoDiSistema) return 1;
            if (campo == StrutturaProspettive.Columns.Metadato) return 100;
            // The else belongs only to this last if, but every earlier if returns, so any name not
            // matched above gets -1.
            if (campo == StrutturaProspettive.Columns.NascondiAdUtente) return 1;
            else return -1;
        }
        #endregion

        #region Nested type: Columns
        // L'interno di questa struttura può essere utilizzato per conoscere il nome dei campi a runtime, senza doverlo imporre in maniera statica.
        public struct Columns
        {
            /// <summary>
            /// Each constant's value is the real column name. GetByReaderRow uses these values as
            /// reader indexes, and OrdinamentoColonne reads them by reflection, so any constant
            /// added here becomes an accepted sort column.
            /// </summary>
            public const string CodScheda = "CodScheda";
            public const string NumCampo = "NumCampo";
            public const string Posizione = "Posizione";
            public const string CodTabella = "CodTabella";
            public const string CodCampo = "CodCampo";
            public const string CodGruppo = "CodGruppo";
            public const string Nome = "Nome";
            public const string Tipo = "Tipo";
            public const string Lunghezza = "Lunghezza";
            public const string ChiavePrimaria = "ChiavePrimaria";
            public const string ValDefault = "ValDefault";
            public const string CampoAggiuntivo = "CampoAggiuntivo";
            public const string Descrizione = "Descrizione";
            public const string Univoco = "Univoco";
            public const string Obbligatorio = "Obbligatorio";
            public const string Visibile = "Visibile";
            public const string CampoDiSistema = "CampoDiSistema";
            public const string Metadato = "Metadato";
            public const string NascondiAdUtente = "NascondiAdUtente";
        }
        #endregion
    }
}
