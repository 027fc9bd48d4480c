/*
 * Maps one row of Acquisizione_PreferenzeUtenti, keyed by Utente, to an object and back. Reads go
 * through GetByDataReader, which opens its own connection and builds one entity per row with
 * GetByReaderRow, marking each as not new. Writes build parameterised INSERT, UPDATE or DELETE
 * commands from the fields and run them through TnetSql.ExecuteNonQuery. IsNew decides whether
 * Save inserts or updates. The collection type also carries the total row count used for paging.
 */
using System;
using System.Data.SqlClient;
namespace DB
{
    public class Acquisizione_PreferenzeUtenti : EntityGeneric
    {
        public struct Columns
        {
            public const string Utente = "Utente";
            public const string LastProfilo = "LastProfilo";
            public const string LastPeriferica = "LastPeriferica";
        }

        string _Utente;
        public string Utente
        {
            set { _Utente = value; }
            get { return _Utente; }
        }


        short? _LastProfilo;
        public short? LastProfilo
        {
            set { _LastProfilo = value; }
            get { return _LastProfilo; }
        }


        string _LastPeriferica;
        public string LastPeriferica
        {
            set { _LastPeriferica = value; }
            get { return _LastPeriferica; }
        }




        // campi di comodo 
        public short NN_LastProfilo
        {
            get
            {
                try
                {
                    // A null _LastProfilo is boxed to null, and Convert.ToInt16 turns that into 0.
                    // The catch also gives 0 if the conversion throws.
                    return Convert.ToInt16(_LastProfilo);
                }
                catch { return 0; }
            }
        }





        bool _IsNew;
        public bool IsNew
        {
            set { _IsNew = value; }
            get { return _IsNew; }
        }

        /// <summary>
        /// Utente is left null, but LastProfilo starts at 0 and LastPeriferica at "". An object
        /// saved without setting them therefore writes 0 and an empty string, not NULL.
        /// </summary>
        public Acquisizione_PreferenzeUtenti()
        {
            _IsNew = true;

            _LastProfilo = 0;
            _LastPeriferica = "";

        }


        /// <summary>
        /// Reads the columns by name and needs all three in the reader. A NULL column leaves the
        /// constructor default, so a NULL LastProfilo in the database reads back as 0, not null.
        /// </summary>
        static Acquisizione_PreferenzeUtenti GetByReaderRow(SqlDataReader rd)
        {
            Acquisizione_PreferenzeUtenti c = new Acquisizione_PreferenzeUtenti();



            if (rd["Utente"] != System.DBNull.Value)
                c.Utente = Convert.ToString(rd["Utente"]);


            if (rd["LastProfilo"] != System.DBNull.Value)
                c.LastProfilo = Convert.ToInt16(rd["LastProfilo"]);


            if (rd["LastPeriferica"] != System.DBNull.Value)
                c.LastPeriferica = Convert.ToString(rd["LastPeriferica"]);




            // Marking the row as loaded makes Save and GetSaveCommand choose UPDATE for it.
            c.IsNew = false;
            return c;
        }

        /// <summary>
        /// ColsOrder is pasted straight into an ORDER BY clause, so only letters, digits, '_', ',',
        /// ' ', '[', ']' and '.' are allowed. For example "Utente DESC, LastProfilo" passes, while
        /// "Utente;x" throws at ';'.
        /// </summary>
        static void VerificaOrdinamento(string ColsOrder)
        {
            if (string.IsNullOrEmpty(ColsOrder))
                return;
            foreach (char ch in ColsOrder)
            {
                if (!(char.IsLetterOrDigit(ch) || ch == '_' || ch == ',' || ch == ' ' || ch == '[' || ch == ']' || ch == '.'))
                    throw new ArgumentException("Ordinamento non valido", "ColsOrder");
            }
        }

        public static Acquisizione_PreferenzeUtenti_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM Acquisizione_PreferenzeUtenti "));
        }

        public static Acquisizione_PreferenzeUtenti_Collection GetAllCollection_Ord(string ColsOrder)
        {
            VerificaOrdinamento(ColsOrder);
            return GetByDataReader(new SqlCommand("SELECT * FROM Acquisizione_PreferenzeUtenti ORDER BY " + ColsOrder + " "));
        }

        public static System.Data.DataTable GetAllDatatable()
        {
            System.Data.DataTable rv = TnetSql.ExecuteReader("SELECT * FROM Acquisizione_PreferenzeUtenti");

            return rv;

        }

        public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            VerificaOrdinamento(ColsOrder);
            System.Data.DataTable rv = TnetSql.ExecuteReader("SELECT * FROM Acquisizione_PreferenzeUtenti ORDER BY " + ColsOrder + " ");
            return rv;
        }

        /// <summary>
        /// Any connection already on cmd is replaced with a new one built from
        /// TnetSql.ConnectionString. The finally block closes the reader and the connection whether
        /// or not reading succeeds.
        /// </summary>
        public static Acquisizione_PreferenzeUtenti_Collection GetByDataReader(SqlCommand cmd)
        {
            Acquisizione_PreferenzeUtenti_Collection c = new Acquisizione_PreferenzeUtenti_Collection();
            SqlConnection cn = new SqlConnection(TnetSql.ConnectionString);

            SqlDataReader rd = null;

            cmd.Connection = cn;
            cn.Open();
            bool leggiNumRecords = true;
            try
            {
                rd = cmd.ExecuteReader();

                while (rd.Read())
                {
                    // The total for paging is read from the first row only. If there is no
                    // totaleRigheQuery column, the error is swallowed and
                    // TotaleRighePerPaginazione stays 0.
                    if (leggiNumRecords)
                    {
                        leggiNumRecords = false;
                        try
                        {
                            c.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch { }
                    }
                    c.Add(GetByReaderRow(rd));
                }

            }
            catch (System.Data.SqlClient.SqlException sqle)
            {
                // Both handlers wrap the error in a plain Exception with the same message and keep
                // the original as InnerException.
                throw new Exception(sqle.Message, sqle);
            }
            catch (System.Exception e)
            {
                throw new Exception(e.Message, e);
            }
            finally
            {
                if (rd != null && !rd.IsClosed)
                    rd.Close();

                cn.Close();
                cn.Dispose();
            }



            return c;

        }




        /// <summary>
        /// Filters on Utente equality through the query class and returns the first match, or null
        /// when no row matches.
        /// </summary>
        public static Acquisizione_PreferenzeUtenti GetByPk(object par_Utente)
        {

            Acquisizione_PreferenzeUtenti_Query q = new Acquisizione_PreferenzeUtenti_Query();

            q.AddWhereUguale("Utente", par_Utente);


            Acquisizione_PreferenzeUtenti_Collection c = q.GetCollection();

            if (c.Count > 0)
                return c[0];
            else
                return null;
        }


        /// <summary>
        /// Insert and update share this method, so each command gets all three parameters. A null
        /// field becomes DBNull, and the SQL type is set by hand rather than inferred from the
        /// value.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
            SqlParameter p;



            //*** parametro   Utente    varchar  50
            if (_Utente == null)
            {
                p = new SqlParameter("@Utente", System.DBNull.Value);
            }
            else
            {
                p = new SqlParameter("@Utente", _Utente);
            }
            p.SqlDbType = System.Data.SqlDbType.VarChar; cmd.Parameters.Add(p);


            //*** parametro   LastProfilo    smallint  5

            if (_LastProfilo == null)
            {
                p = new SqlParameter("@LastProfilo", System.DBNull.Value);
            }
            else
            {
                p = new SqlParameter("@LastProfilo", _LastProfilo);
            }
            p.SqlDbType = System.Data.SqlDbType.SmallInt; cmd.Parameters.Add(p);


            //*** parametro   LastPeriferica    varchar  50

            if (_LastPeriferica == null)
            {
                p = new SqlParameter("@LastPeriferica", System.DBNull.Value);
            }
            else
            {
                p = new SqlParameter("@LastPeriferica", _LastPeriferica);
            }
            p.SqlDbType = System.Data.SqlDbType.VarChar; cmd.Parameters.Add(p);





        }

        /// <summary>
        /// Verifica runs first, so a value longer than 50 characters throws before any command is
        /// built.
        /// </summary>
        public SqlCommand GetInsertCommand()
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();



            AddParameters(cmd);


            cmd.CommandText = "INSERT INTO Acquisizione_PreferenzeUtenti(Utente, LastProfilo, LastPeriferica) VALUES (@Utente, @LastProfilo, @LastPeriferica)";
            return cmd;
        }

        public int Insert()
        {
            return TnetSql.ExecuteNonQuery(GetInsertCommand());
        }

        /// <summary>
        /// Utente is only used in the WHERE clause. If the key is changed on a loaded object, the
        /// update targets the row with the new key, not the one it was read from.
        /// </summary>
        public SqlCommand GetUpdateCommand()
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();



            AddParameters(cmd);

            cmd.CommandText = "UPDATE Acquisizione_PreferenzeUtenti SET LastProfilo = @LastProfilo,LastPeriferica = @LastPeriferica WHERE Utente = @Utente";

            return cmd;
        }

        public int Update()
        {
            return TnetSql.ExecuteNonQuery(GetUpdateCommand());
        }


        public SqlCommand GetDeleteCommand()
        {
            SqlCommand cmd = new SqlCommand();



            //*** parametro   Utente    varchar  50
            SqlParameter p;
            if (_Utente == null)
            {
                p = new SqlParameter("@Utente", System.DBNull.Value);
            }
            else
            {
                p = new SqlParameter("@Utente", _Utente);
            }
            p.SqlDbType = System.Data.SqlDbType.VarChar; cmd.Parameters.Add(p);


            cmd.CommandText = "DELETE Acquisizione_PreferenzeUtenti WHERE Utente = @Utente";

            return cmd;
        }


        public int Delete()
        {
            return TnetSql.ExecuteNonQuery(GetDeleteCommand());
        }

        /// <summary>
        /// IsNew is not changed here. After Insert the object is still new, so a second Save on it
        /// runs Insert again.
        /// </summary>
        public void Save()
        {
            if (IsNew)
                Insert();
            else
                Update();
        }

        /// <summary>
        /// Makes the same insert-or-update choice as Save but returns the command without running
        /// it.
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }

        /// <summary>
        /// Null or empty values skip the check. Lengths up to 50 pass, so 51 characters throws.
        /// </summary>
        void Verifica()
        {

            if (!string.IsNullOrEmpty(_Utente))
                if (_Utente.Length > 50)
                    throw new Exception("Campo Utente: la lunghezza eccede i 50 caratteri consentiti");
            if (!string.IsNullOrEmpty(_LastPeriferica))
                if (_LastPeriferica.Length > 50)
                    throw new Exception("Campo LastPeriferica: la lunghezza eccede i 50 caratteri consentiti");
        }
    }

    /// <summary>
    /// A List of entities that also holds the total row count reported by a paged query.
    /// </summary>
    [Serializable]
    public class Acquisizione_PreferenzeUtenti_Collection : System.Collections.Generic.List<Acquisizione_PreferenzeUtenti>
    {
        /// <summary>
        /// Stays 0 unless GetByDataReader finds a totaleRigheQuery column in the first row.
        /// </summary>
        int _totaleRighePerPaginazione = 0;
        public Acquisizione_PreferenzeUtenti_Collection() { }
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
}
