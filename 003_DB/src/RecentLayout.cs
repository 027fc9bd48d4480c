using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
    public class RecentLayout_Validation
    {
        public RecentLayout_Validation()
        {
        }
    }
    /// <summary>
    /// Classe di manipolazione della tabella RecentLayout.
    /// </summary>
    public class RecentLayout : EntityGeneric
    {
        #region Attributi
        /// <summary>
        /// Utente, Ditta and Identificatico together form the key used by update, delete and the
        /// three-argument GetByPk.
        /// </summary>
        private string _Utente;
        private string _Ditta;
        private string _Identificatico;
        private string _LayoutStr;
        private bool _IsNew;
        #endregion

        #region Proprieta
        public string Utente
        {
            get { return _Utente; }
            set { _Utente = value; }
        }
        public string Ditta
        {
            get { return _Ditta; }
            set { _Ditta = value; }
        }
        public string Identificatico
        {
            get { return _Identificatico; }
            set { _Identificatico = value; }
        }
        public string LayoutStr
        {
            get { return _LayoutStr; }
            set { _LayoutStr = value; }
        }
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }
        #endregion

        #region Construction / Destruction
        /// <summary>
        /// Costruttore di default per la classe. 
        /// </summary>
        public RecentLayout()
        {
            // valori di default delle proprietà
            this._IsNew = true;
        }
        #endregion

        #region Select sulla tabella

        /// <summary>
        /// NULL columns leave the field null; this class sets no defaults apart from IsNew.
        /// </summary>
        private static RecentLayout GetByReaderRow(SqlDataReader rd)
        {
            RecentLayout obj = new RecentLayout();
            if (rd["Utente"] != DBNull.Value) obj.Utente = System.Convert.ToString(rd["Utente"]);
            if (rd["Ditta"] != DBNull.Value) obj.Ditta = System.Convert.ToString(rd["Ditta"]);
            if (rd["Identificatico"] != DBNull.Value) obj.Identificatico = System.Convert.ToString(rd["Identificatico"]);
            if (rd["LayoutStr"] != DBNull.Value) obj.LayoutStr = System.Convert.ToString(rd["LayoutStr"]);
            
            obj.IsNew = false;
            return obj;
        }
        /// <summary>
        /// Mantiene nell'ordinamento solo i caratteri ammessi per nomi di colonna e direzioni.
        /// </summary>
        private static string PulisciOrdinamento(string ColsOrder)
        {
            // Same character filter as in Utenti; each item is then limited to a column and an
            // optional ASC/DESC. A null order produces an ORDER BY with no columns.
            if (ColsOrder == null) return null;
            StringBuilder sb = new StringBuilder();
            foreach (char ch in ColsOrder)
                if (char.IsLetterOrDigit(ch) || ch == '_' || ch == ',' || ch == ' ' || ch == '.') sb.Append(ch);
            string pulito = sb.ToString();
            foreach (string parte in pulito.Split(','))
            {
                string[] parole = parte.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (parole.Length > 2 || (parole.Length == 2 && !parole[1].Equals("ASC", StringComparison.OrdinalIgnoreCase) && !parole[1].Equals("DESC", StringComparison.OrdinalIgnoreCase)))
                    throw new ArgumentException("Ordinamento non valido", "ColsOrder");
            }
            return pulito;
        }
        /// <summary>
        /// Ritorna tutti gli oggetti della tabella codificati in un oggetto <see cref="RecentLayout_Collection">RecentLayout_Collection</see>.
        /// </summary>
        /// <returns></returns>
        public static RecentLayout_Collection GetAllCollection()
        {
            return GetByDataReader(new System.Data.SqlClient.SqlCommand("SELECT * FROM RecentLayout "));
        }
        /// <summary>
        /// Ritorna tutti gli oggetti della tabella codificati in un oggetto <see cref="RecentLayout_Collection">RecentLayout_Collection</see> ordinati
        /// in base all'ordine passato.
        /// </summary>
        /// <returns></returns>
        public static RecentLayout_Collection GetAllCollection_Ord(string ColsOrder)
        {
            return GetByDataReader(new System.Data.SqlClient.SqlCommand("SELECT * FROM RecentLayout ORDER BY " + PulisciOrdinamento(ColsOrder) + " "));
        }
        /// <summary>
        /// Ritorna tutti gli oggetti della tabella codificati in un <see cref="DataTable">DataTable</see>.
        /// </summary>
        /// <returns></returns>
        public static DataTable GetAllDatatable()
        {
            DataTable res = BranotorSql.ExecuteReader("SELECT * FROM RecentLayout");
            return res;
        }
        /// <summary>
        /// Ritorna tutti gli oggetti della tabella codificati in un <see cref="DataTable">DataTable</see> ordinati
        /// in base all'ordine passato.
        /// </summary>
        /// <returns></returns>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            DataTable res = BranotorSql.ExecuteReader("SELECT * FROM RecentLayout ORDER BY " + PulisciOrdinamento(ColsOrder) + " ");
            return res;
        }
        /// <summary>
        /// Ritorna gli oggetti codificati in un'oggetto <see cref="RecentLayout_Collection">RecentLayout_Collection</see>.
        /// </summary>
        /// <param name="cmd">Oggetto <see cref="SqlCommand">SqlCommand</see> da eseguire.</param>
        /// <returns></returns>
        public static RecentLayout_Collection GetByDataReader(SqlCommand cmd)
        {
            RecentLayout_Collection coll = new RecentLayout_Collection();
            SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = conn;
            conn.Open();
            bool first = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    if (first)
                    {
                        first = false;
                        try { coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"]; }
                        catch { }
                    }
                    coll.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException sqle)
            {
                throw new Exception(sqle.Message, sqle);
            }
            catch (Exception se)
            {
                throw new Exception(se.Message, se);
            }
            finally
            {
                if (rd != null && !rd.IsClosed) rd.Close();
                conn.Close();
                conn.Dispose();
            }
            return coll;
        }
        /// <summary>
        /// Ritorna l'oggetto codificato in un'oggetto <see cref="RecentLayout">RecentLayout</see>.
        /// </summary>
        /// <param name="par_Utente">Valore della chiave Utente.</param>
        /// <param name="par_Ditta">Valore della chiave Ditta.</param>
        /// <param name="par_Identificatico">Valore della chiave Identificatico.</param>
        /// <returns></returns>
        public static RecentLayout GetByPk(object par_Utente, object par_Ditta, object par_Identificatico)
        {
            RecentLayout_Query qry = new RecentLayout_Query();
            qry.AddWhereUguale("Utente", par_Utente); qry.AddWhereUguale("Ditta", par_Ditta); qry.AddWhereUguale("Identificatico", par_Identificatico); RecentLayout_Collection coll = qry.GetCollection();
            if (coll.Count > 0) return coll[0];
            else return null;
        }
        /// <summary>
        /// Matches Identificatico alone, across all users and companies. Returns null instead of an
        /// empty collection when nothing matches.
        /// </summary>
        public static RecentLayout_Collection GetByPk(object par_Identificatico)
        {
            RecentLayout_Query qry = new RecentLayout_Query();
            qry.AddWhereUguale("Identificatico", par_Identificatico); 
            RecentLayout_Collection coll = qry.GetCollection();
            if (coll.Count > 0) return coll;
            else return null;
        }
        #endregion

        

        #region Insert/Update/Delete

        /// <summary>
        /// Utente and Ditta are sent as VarChar, while Identificatico and LayoutStr are sent as
        /// NVarChar.
        /// </summary>
        private void AddParameters(System.Data.SqlClient.SqlCommand cmd)
        {
            SqlParameter parUtente;
            if (this._Utente == null)
                parUtente = new SqlParameter("@Utente", DBNull.Value);
            else
                parUtente = new SqlParameter("@Utente", this._Utente);
            parUtente.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parUtente);
            SqlParameter parDitta;
            if (this._Ditta == null)
                parDitta = new SqlParameter("@Ditta", DBNull.Value);
            else
                parDitta = new SqlParameter("@Ditta", this._Ditta);
            parDitta.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parDitta);
            SqlParameter parIdentificatico;
            if (this._Identificatico == null)
                parIdentificatico = new SqlParameter("@Identificatico", DBNull.Value);
            else
                parIdentificatico = new SqlParameter("@Identificatico", this._Identificatico);
            parIdentificatico.SqlDbType = System.Data.SqlDbType.NVarChar;
            cmd.Parameters.Add(parIdentificatico);
            SqlParameter parLayoutStr;
            if (this._LayoutStr == null)
                parLayoutStr = new SqlParameter("@LayoutStr", DBNull.Value);
            else
                parLayoutStr = new SqlParameter("@LayoutStr", this._LayoutStr);
            parLayoutStr.SqlDbType = System.Data.SqlDbType.NVarChar;
            cmd.Parameters.Add(parLayoutStr);
        }
        /// <summary>
        /// Ritorna un comando <see cref="SqlCommand">SqlCommand</see> per l'inserimento del record nella tabella (INSERT).
        /// </summary>
        /// <returns></returns>
        public System.Data.SqlClient.SqlCommand GetInsertCommand()
        {
            Verifica();
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand();
            AddParameters(command);
            command.CommandText = "INSERT INTO RecentLayout(Utente, Ditta, Identificatico, LayoutStr) VALUES (@Utente, @Ditta, @Identificatico, @LayoutStr)";
            return command;
        }
        /// <summary>
        /// Lancia il comando di insert del record nella tabella. 
        /// </summary>
        /// <returns></returns>
        public int Insert()
        {
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }
        /// <summary>
        /// Ritorna un comando <see cref="SqlCommand">SqlCommand</see> per l'aggiornamento del record nella tabella (UPDATE).
        /// </summary>
        /// <returns></returns>
        public System.Data.SqlClient.SqlCommand GetUpdateCommand()
        {
            Verifica();
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand();
            AddParameters(command);
            // Changes only LayoutStr. The key fields select the row and cannot be changed through
            // this command.
            command.CommandText = "UPDATE RecentLayout SET LayoutStr = @LayoutStr WHERE Utente = @Utente AND Ditta = @Ditta AND Identificatico = @Identificatico";
            return command;
        }
        /// <summary>
        /// Lancia il comando di aggiornamento del record nella tabella. 
        /// </summary>
        /// <returns></returns>
        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }
        /// <summary>
        /// Ritorna un comando <see cref="SqlCommand">SqlCommand</see> per la cancellazione del record nella tabella (DELETE).
        /// </summary>
        /// <returns></returns>
        public System.Data.SqlClient.SqlCommand GetDeleteCommand()
        {
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand();
            SqlParameter parUtente;
            if (this._Utente == null)
                parUtente = new SqlParameter("@Utente", DBNull.Value);
            else
                parUtente = new SqlParameter("@Utente", this._Utente);
            parUtente.SqlDbType = System.Data.SqlDbType.VarChar;
            command.Parameters.Add(parUtente);
            SqlParameter parDitta;
            if (this._Ditta == null)
                parDitta = new SqlParameter("@Ditta", DBNull.Value);
            else
                parDitta = new SqlParameter("@Ditta", this._Ditta);
            parDitta.SqlDbType = System.Data.SqlDbType.VarChar;
            command.Parameters.Add(parDitta);
            SqlParameter parIdentificatico;
            if (this._Identificatico == null)
                parIdentificatico = new SqlParameter("@Identificatico", DBNull.Value);
            else
                parIdentificatico = new SqlParameter("@Identificatico", this._Identificatico);
            parIdentificatico.SqlDbType = System.Data.SqlDbType.NVarChar;
            command.Parameters.Add(parIdentificatico);
            // A null key part matches no row, because "= NULL" is never true.
            command.CommandText = "DELETE RecentLayout WHERE Utente = @Utente AND Ditta = @Ditta AND Identificatico = @Identificatico";
            return command;
        }
        /// <summary>
        /// Lancia il comando di cancellazione del record nella tabella. 
        /// </summary>
        /// <returns></returns>
        public int Delete()
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }
        /// <summary>
        /// Salva. Se l'oggetto è stato caricato tramite il caricamento di un record della tabella lo aggiorna, altrimenti lo inserisce.
        /// </summary>
        public void Save()
        {
            if (IsNew) { Insert(); IsNew = false; }
            else Update();
        }
        /// <summary>
        /// Ritorna un comando <see cref="SqlCommand">SqlCommand</see> per il salvataggio che effettua un INSERT se
        /// l'oggetto è stato caricato tramite new dalla classe, oppure un UPDATE se è stato caricato attraverso il caricamento 
        /// di un oggetto-record tramite le query.
        /// </summary>
        /// <returns></returns>
        public System.Data.SqlClient.SqlCommand GetSaveCommand()
        {
            if (IsNew) return GetInsertCommand(); else return GetUpdateCommand();
        }

        /// <summary>
        /// LayoutStr is not length-checked; GetLength reports 0 for it.
        /// </summary>
        private void Verifica()
        {
            if (!string.IsNullOrEmpty(_Utente)) if (_Utente.Length > 50) throw new Exception("Campo Utente: la lunghezza eccede i 50 caratteri consentiti");
            if (!string.IsNullOrEmpty(_Ditta)) if (_Ditta.Length > 15) throw new Exception("Campo Ditta: la lunghezza eccede i 15 caratteri consentiti");
            if (!string.IsNullOrEmpty(_Identificatico)) if (_Identificatico.Length > 255) throw new Exception("Campo Identificatico: la lunghezza eccede i 255 caratteri consentiti");
        }
        #endregion

        #region Query di selezione del valore max lunghezza
        public static int GetLength(string campo)
        {
            if (campo == "Utente")
            {
                return 50;
            }
            else if (campo == "Ditta")
            {
                return 15;
            }
            else if (campo == "Identificatico")
            {
                return 255;
            }
            else if (campo == "LayoutStr")
            {
                // 0 stands for a column with no fixed limit here, unlike -1, which means an
                // unknown column.
                return 0;
            }
            else
                return -1;
        }
        #endregion

        #region Struct delle colonne
        /// <summary>
        /// Nomi colonne della tabella.
        /// </summary>
        public struct Columns
        {
            public const string Utente = "Utente";
            public const string Ditta = "Ditta";
            public const string Identificatico = "Identificatico";
            public const string LayoutStr = "LayoutStr";
        }
        #endregion

    }
    
}
