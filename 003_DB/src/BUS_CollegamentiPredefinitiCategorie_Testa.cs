/*
 * Maps rows of the BUS_CollegamentiPredefinitiCategorie_Testa table to entity objects and writes
 * them back with parameterized INSERT, UPDATE and DELETE commands. Reads go through either the SQL
 * strings built here or the Query class, and both end in GetByDataReader, which turns each row
 * into an entity via GetByReaderRow and gathers them in the typed collection. A row is identified
 * by five key columns (CodOggetto, ProgressivoTipo, CodCategoria, Serie, Registro), and Update
 * changes only the other five. The IsNew flag is true on construction and false once a row is
 * loaded or inserted, and it makes Save choose between Insert and Update. Verifica checks string
 * lengths before any insert or update command is built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
namespace DB {
/// <summary>
/// One instance holds one table row, with every column kept as a private field behind a plain
/// property.
/// </summary>
public class BUS_CollegamentiPredefinitiCategorie_Testa : EntityGeneric {

    private string _CodOggetto;
    private int? _ProgressivoTipo;
    private int? _CodCategoria;
    private string _TipologiaOggetto;
    private string _ArchiviazioneAutomatica;
    private string _Serie;
    private string _FascicoloAutomatico;
    private string _TabellaGestionale;
    private string _ArchiviazioneConBarcode;
    private string _Registro;
    /// <summary>
    /// Decides whether Save and GetSaveCommand produce an INSERT (true) or an UPDATE (false).
    /// </summary>
    private bool _IsNew;
    #region Metodi

    /// <summary>
    /// The defaults here also apply to loaded rows whose column is NULL, because GetByReaderRow
    /// starts from this constructor and skips DBNull columns. For example, a row with
    /// ArchiviazioneAutomatica NULL reads back as "N", not null.
    /// </summary>
    public BUS_CollegamentiPredefinitiCategorie_Testa() {
        _IsNew = true;
        _TipologiaOggetto = "";
        _ArchiviazioneAutomatica = "N";
        _FascicoloAutomatico = "N";
        _TabellaGestionale = "";
        _ArchiviazioneConBarcode = "N";
    }

    /// <summary>
    /// Reads columns by name, so the reader's result set must contain all ten columns; a missing
    /// column makes the indexer throw, not skip.
    /// </summary>
    private static BUS_CollegamentiPredefinitiCategorie_Testa GetByReaderRow(SqlDataReader rd) {
        BUS_CollegamentiPredefinitiCategorie_Testa entity = new BUS_CollegamentiPredefinitiCategorie_Testa();

        if (rd["CodOggetto"] != DBNull.Value)
            entity.CodOggetto = Convert.ToString(rd["CodOggetto"]);
        if (rd["ProgressivoTipo"] != DBNull.Value)
            entity.ProgressivoTipo = Convert.ToInt32(rd["ProgressivoTipo"]);
        if (rd["CodCategoria"] != DBNull.Value)
            entity.CodCategoria = Convert.ToInt32(rd["CodCategoria"]);
        if (rd["TipologiaOggetto"] != DBNull.Value)
            entity.TipologiaOggetto = Convert.ToString(rd["TipologiaOggetto"]);
        if (rd["ArchiviazioneAutomatica"] != DBNull.Value)
            entity.ArchiviazioneAutomatica = Convert.ToString(rd["ArchiviazioneAutomatica"]);
        if (rd["Serie"] != DBNull.Value)
            entity.Serie = Convert.ToString(rd["Serie"]);
        if (rd["FascicoloAutomatico"] != DBNull.Value)
            entity.FascicoloAutomatico = Convert.ToString(rd["FascicoloAutomatico"]);
        if (rd["TabellaGestionale"] != DBNull.Value)
            entity.TabellaGestionale = Convert.ToString(rd["TabellaGestionale"]);
        if (rd["ArchiviazioneConBarcode"] != DBNull.Value)
            entity.ArchiviazioneConBarcode = Convert.ToString(rd["ArchiviazioneConBarcode"]);
        if (rd["Registro"] != DBNull.Value)
            entity.Registro = Convert.ToString(rd["Registro"]);
        // A row read from the database already exists, so a later Save on it runs Update instead
        // of a second Insert.
        entity.IsNew = false;                
        return entity;
    }
    #region Generazione Classi e Stored
    public static BUS_CollegamentiPredefinitiCategorie_Testa_Collection GetAllCollection() {
        string query = "SELECT * FROM BUS_CollegamentiPredefinitiCategorie_Testa ";
        return GetByDataReader(new SqlCommand(query));
    }

    /// <summary>
    /// ColsOrder is spliced into the SQL text as written, after VerificaOrdinamento has limited its
    /// characters.
    /// </summary>
    public static BUS_CollegamentiPredefinitiCategorie_Testa_Collection GetAllCollection_Ord(string ColsOrder) {
        string query = "SELECT * FROM BUS_CollegamentiPredefinitiCategorie_Testa " +
                        "ORDER BY " + VerificaOrdinamento(ColsOrder) + " ";
        return GetByDataReader(new SqlCommand(query));
    }

    /// <summary>
    /// Returns the raw table as a DataTable without building entities, so the column defaults and
    /// the IsNew flag do not apply to these rows.
    /// </summary>
    public static DataTable GetAllDatatable() {
        string query = "SELECT * FROM BUS_CollegamentiPredefinitiCategorie_Testa";
        return BranotorSql.ExecuteReader(query);
    }

    public static DataTable GetAllDatatable_Ord(string ColsOrder) {
        string query = "SELECT * FROM BUS_CollegamentiPredefinitiCategorie_Testa " +
                        "ORDER BY " + VerificaOrdinamento(ColsOrder) + " ";
        return BranotorSql.ExecuteReader(query);
    }

    /// <summary>
    /// Allows only word characters, whitespace, commas, dots and square brackets. For example,
    /// "Serie DESC, [CodOggetto]" passes, while "Serie;x" throws because ';' is outside the set. An
    /// empty string matches because of the '*', and null skips the check; both are returned
    /// unchanged.
    /// </summary>
    private static string VerificaOrdinamento(string ColsOrder) {
        if (ColsOrder != null && !System.Text.RegularExpressions.Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]*$"))
            throw new ArgumentException("Ordinamento non valido");
        return ColsOrder;
    }

    #endregion

    /// <summary>
    /// Shared by every read path in this file, including the Query class. It opens its own
    /// connection, sets it on the caller's command, and always closes and disposes that connection
    /// in the finally block, even when reading fails.
    /// </summary>
    public static BUS_CollegamentiPredefinitiCategorie_Testa_Collection GetByDataReader(SqlCommand cmd) {
        BUS_CollegamentiPredefinitiCategorie_Testa_Collection myColl =
            new BUS_CollegamentiPredefinitiCategorie_Testa_Collection();       
            SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;            
            
            cmd.Connection = cn;
            cn.Open();
            // Ensures the pagination total is read only from the first row, since each row of a
            // paged result carries the same total.
            bool primaVolta = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    if (primaVolta)
                    {
                        primaVolta = false;
                        try
                        {
                            // The cast needs an Int32 column named totaleRigheQuery; if the column
                            // is absent or has another type, the exception is swallowed and the
                            // total stays 0.
                            myColl.TotaleRighePerPaginazione = (Int32)rd["totaleRigheQuery"];
                        }
                        catch
                        {
                            //Non c'è la colonna non devo gestirla
                        }
                    }
                    myColl.Add(GetByReaderRow(rd));
                }

            }
            catch (SqlException ex)
            {
                // Wraps the error while keeping its message, and keeps the original as
                // InnerException so a caller can still reach the SqlException.
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // The reader is closed before the connection so its resources are released in
                // order; rd stays null if ExecuteReader itself threw.
                if (rd != null && !rd.IsClosed)
                    rd.Close();
                cn.Close();
                cn.Dispose();
            }
        return myColl;
    }

    /// <summary>
    /// Adds one equality filter for each of the five key columns. It returns the first match or
    /// null, so a caller must check for null before using the result.
    /// </summary>
    public static BUS_CollegamentiPredefinitiCategorie_Testa GetByPk(object par_CodOggetto, object par_ProgressivoTipo, object par_CodCategoria, object par_Serie, object par_Registro) {
        BUS_CollegamentiPredefinitiCategorie_Testa_Query myQuery = new BUS_CollegamentiPredefinitiCategorie_Testa_Query();
         myQuery.AddWhereUguale(Columns.CodOggetto, par_CodOggetto);
        myQuery.AddWhereUguale(Columns.ProgressivoTipo, par_ProgressivoTipo);
        myQuery.AddWhereUguale(Columns.CodCategoria, par_CodCategoria);
        myQuery.AddWhereUguale(Columns.Serie, par_Serie);
        myQuery.AddWhereUguale(Columns.Registro, par_Registro);
        BUS_CollegamentiPredefinitiCategorie_Testa_Collection col = myQuery.GetCollection();
        // Only the first row is used; the key filters are expected to match at most one row.
        if (col.Count > 0)
            return col[0];
       
          return null;
        
    }

    public string CodOggetto {
        get { return _CodOggetto; }
        set { _CodOggetto = value; }
    }

    public int? ProgressivoTipo {
        get { return _ProgressivoTipo; }
        set { _ProgressivoTipo = value; }
    }

    public int? CodCategoria {
        get { return _CodCategoria; }
        set { _CodCategoria = value; }
    }

    public string TipologiaOggetto {
        get { return _TipologiaOggetto; }
        set { _TipologiaOggetto = value; }
    }

    public string ArchiviazioneAutomatica {
        get { return _ArchiviazioneAutomatica; }
        set { _ArchiviazioneAutomatica = value; }
    }

    public string Serie {
        get { return _Serie; }
        set { _Serie = value; }
    }

    public string FascicoloAutomatico {
        get { return _FascicoloAutomatico; }
        set { _FascicoloAutomatico = value; }
    }

    public string TabellaGestionale {
        get { return _TabellaGestionale; }
        set { _TabellaGestionale = value; }
    }

    public string ArchiviazioneConBarcode {
        get { return _ArchiviazioneConBarcode; }
        set { _ArchiviazioneConBarcode = value; }
    }

    public string Registro {
        get { return _Registro; }
        set { _Registro = value; }
    }

    /// <summary>
    /// Questa funzione consente di leggere correttamente il campo ProgressivoTipo anche quando il valore è NULL, restituendo 0.
    /// </summary>
public int NN_ProgressivoTipo {
    	get { 
			// A null int? boxes to a null object, and Convert.ToInt32 returns 0 for it, so this
			// normally yields 0 without reaching the catch.
			try { return Convert.ToInt32( _ProgressivoTipo ); }
			catch { return 0; }
        }
     }
    /// <summary>
    /// Questa funzione consente di leggere correttamente il campo CodCategoria anche quando il valore è NULL, restituendo 0.
    /// </summary>
public int NN_CodCategoria {
    	get { 
			try { return Convert.ToInt32( _CodCategoria ); }
			catch { return 0; }
        }
     }
    public bool IsNew {
        get { return _IsNew; }
        set { _IsNew = value; }
    }

    /// <summary>
    /// Adds all ten columns as parameters, turning null fields into DBNull, and is shared by the
    /// insert and update commands. Their SQL texts must use exactly these parameter names.
    /// </summary>
    private void AddParameters(SqlCommand myCommand) {
      SqlParameter _CodOggetto_par;
        if (this._CodOggetto == null) {
_CodOggetto_par = new SqlParameter("@CodOggetto", System.DBNull.Value);
} else {
_CodOggetto_par = new SqlParameter("@CodOggetto", this._CodOggetto);
}
// The type is set after construction so that a DBNull value still gets an explicit column type
// instead of an inferred one.
_CodOggetto_par.SqlDbType = System.Data.SqlDbType.VarChar;
        myCommand.Parameters.Add(_CodOggetto_par);             
      SqlParameter _ProgressivoTipo_par;
        if (!_ProgressivoTipo.HasValue) {
_ProgressivoTipo_par = new SqlParameter("@ProgressivoTipo", System.DBNull.Value);
} else {
_ProgressivoTipo_par = new SqlParameter("@ProgressivoTipo", this._ProgressivoTipo);
}
_ProgressivoTipo_par.SqlDbType = System.Data.SqlDbType.Int;
        myCommand.Parameters.Add(_ProgressivoTipo_par);             
      SqlParameter _CodCategoria_par;
        if (!_CodCategoria.HasValue) {
_CodCategoria_par = new SqlParameter("@CodCategoria", System.DBNull.Value);
} else {
_CodCategoria_par = new SqlParameter("@CodCategoria", this._CodCategoria);
}
_CodCategoria_par.SqlDbType = System.Data.SqlDbType.Int;
        myCommand.Parameters.Add(_CodCategoria_par);             
      SqlParameter _TipologiaOggetto_par;
        if (this._TipologiaOggetto == null) {
_TipologiaOggetto_par = new SqlParameter("@TipologiaOggetto", System.DBNull.Value);
} else {
_TipologiaOggetto_par = new SqlParameter("@TipologiaOggetto", this._TipologiaOggetto);
}
_TipologiaOggetto_par.SqlDbType = System.Data.SqlDbType.VarChar;
        myCommand.Parameters.Add(_TipologiaOggetto_par);             
      SqlParameter _ArchiviazioneAutomatica_par;
        if (this._ArchiviazioneAutomatica == null) {
_ArchiviazioneAutomatica_par = new SqlParameter("@ArchiviazioneAutomatica", System.DBNull.Value);
} else {
_ArchiviazioneAutomatica_par = new SqlParameter("@ArchiviazioneAutomatica", this._ArchiviazioneAutomatica);
}
_ArchiviazioneAutomatica_par.SqlDbType = System.Data.SqlDbType.VarChar;
        myCommand.Parameters.Add(_ArchiviazioneAutomatica_par);             
      SqlParameter _Serie_par;
        if (this._Serie == null) {
_Serie_par = new SqlParameter("@Serie", System.DBNull.Value);
} else {
_Serie_par = new SqlParameter("@Serie", this._Serie);
}
// Serie is the only string column sent as NVarChar, matching its entry in the Query class's type
// map.
_Serie_par.SqlDbType = System.Data.SqlDbType.NVarChar;
        myCommand.Parameters.Add(_Serie_par);             
      SqlParameter _FascicoloAutomatico_par;
        if (this._FascicoloAutomatico == null) {
_FascicoloAutomatico_par = new SqlParameter("@FascicoloAutomatico", System.DBNull.Value);
} else {
_FascicoloAutomatico_par = new SqlParameter("@FascicoloAutomatico", this._FascicoloAutomatico);
}
_FascicoloAutomatico_par.SqlDbType = System.Data.SqlDbType.VarChar;
        myCommand.Parameters.Add(_FascicoloAutomatico_par);             
      SqlParameter _TabellaGestionale_par;
        if (this._TabellaGestionale == null) {
_TabellaGestionale_par = new SqlParameter("@TabellaGestionale", System.DBNull.Value);
} else {
_TabellaGestionale_par = new SqlParameter("@TabellaGestionale", this._TabellaGestionale);
}
_TabellaGestionale_par.SqlDbType = System.Data.SqlDbType.VarChar;
        myCommand.Parameters.Add(_TabellaGestionale_par);             
      SqlParameter _ArchiviazioneConBarcode_par;
        if (this._ArchiviazioneConBarcode == null) {
_ArchiviazioneConBarcode_par = new SqlParameter("@ArchiviazioneConBarcode", System.DBNull.Value);
} else {
_ArchiviazioneConBarcode_par = new SqlParameter("@ArchiviazioneConBarcode", this._ArchiviazioneConBarcode);
}
_ArchiviazioneConBarcode_par.SqlDbType = System.Data.SqlDbType.VarChar;
        myCommand.Parameters.Add(_ArchiviazioneConBarcode_par);             
      SqlParameter _Registro_par;
        if (this._Registro == null) {
_Registro_par = new SqlParameter("@Registro", System.DBNull.Value);
} else {
_Registro_par = new SqlParameter("@Registro", this._Registro);
}
_Registro_par.SqlDbType = System.Data.SqlDbType.VarChar;
        myCommand.Parameters.Add(_Registro_par);             
    }

    /// <summary>
    /// Builds the command without a connection, so whoever runs it, such as
    /// BranotorSql.ExecuteNonQuery or a caller batching commands, supplies one.
    /// </summary>
    public SqlCommand GetInsertCommand() {
    string query =     "INSERT INTO BUS_CollegamentiPredefinitiCategorie_Testa(CodOggetto, ProgressivoTipo, CodCategoria, TipologiaOggetto, ArchiviazioneAutomatica, Serie, FascicoloAutomatico, TabellaGestionale, ArchiviazioneConBarcode, Registro) VALUES (@CodOggetto, @ProgressivoTipo, @CodCategoria, @TipologiaOggetto, @ArchiviazioneAutomatica, @Serie, @FascicoloAutomatico, @TabellaGestionale, @ArchiviazioneConBarcode, @Registro)";
        
        // Runs before any parameter is added, so a field that is too long throws before a command
        // exists.
        Verifica();
        SqlCommand myCommand = new SqlCommand();

        AddParameters(myCommand);
        
        myCommand.CommandText = query;
        return myCommand;
    }

    public int Insert() {
        SqlCommand cmd = GetInsertCommand();
        return BranotorSql.ExecuteNonQuery(cmd);
    }

    /// <summary>
    /// Key columns appear only in the WHERE clause and match the current field values. Changing a
    /// key property and then calling Update targets the row with the new key, not the row that was
    /// loaded.
    /// </summary>
    public SqlCommand GetUpdateCommand() {
    string query =   "UPDATE BUS_CollegamentiPredefinitiCategorie_Testa SET TipologiaOggetto = @TipologiaOggetto,ArchiviazioneAutomatica = @ArchiviazioneAutomatica,FascicoloAutomatico = @FascicoloAutomatico,TabellaGestionale = @TabellaGestionale,ArchiviazioneConBarcode = @ArchiviazioneConBarcode WHERE CodOggetto = @CodOggetto AND ProgressivoTipo = @ProgressivoTipo AND CodCategoria = @CodCategoria AND Serie = @Serie AND Registro = @Registro";
        
        Verifica();
        SqlCommand myCommand = new SqlCommand();

        AddParameters(myCommand);

        myCommand.CommandText = query;
        return myCommand;
    }

    public int Update() {
        SqlCommand cmd = GetUpdateCommand();
        return BranotorSql.ExecuteNonQuery(cmd);
    }

    /// <summary>
    /// Builds only the five key parameters inline rather than through AddParameters, because the
    /// DELETE text needs no other columns; it also skips Verifica.
    /// </summary>
    public SqlCommand GetDeleteCommand() {
        SqlCommand myCommand = new SqlCommand();
      SqlParameter _CodOggetto_par;
        if (this._CodOggetto == null) {
_CodOggetto_par = new SqlParameter("@CodOggetto", System.DBNull.Value);
} else {
_CodOggetto_par = new SqlParameter("@CodOggetto", this._CodOggetto);
}
_CodOggetto_par.SqlDbType = System.Data.SqlDbType.VarChar;
        myCommand.Parameters.Add(_CodOggetto_par);             
      SqlParameter _ProgressivoTipo_par;
        if (!_ProgressivoTipo.HasValue) {
_ProgressivoTipo_par = new SqlParameter("@ProgressivoTipo", System.DBNull.Value);
} else {
_ProgressivoTipo_par = new SqlParameter("@ProgressivoTipo", this._ProgressivoTipo);
}
_ProgressivoTipo_par.SqlDbType = System.Data.SqlDbType.Int;
        myCommand.Parameters.Add(_ProgressivoTipo_par);             
      SqlParameter _CodCategoria_par;
        if (!_CodCategoria.HasValue) {
_CodCategoria_par = new SqlParameter("@CodCategoria", System.DBNull.Value);
} else {
_CodCategoria_par = new SqlParameter("@CodCategoria", this._CodCategoria);
}
_CodCategoria_par.SqlDbType = System.Data.SqlDbType.Int;
        myCommand.Parameters.Add(_CodCategoria_par);             
      SqlParameter _Serie_par;
        if (this._Serie == null) {
_Serie_par = new SqlParameter("@Serie", System.DBNull.Value);
} else {
_Serie_par = new SqlParameter("@Serie", this._Serie);
}
_Serie_par.SqlDbType = System.Data.SqlDbType.NVarChar;
        myCommand.Parameters.Add(_Serie_par);             
      SqlParameter _Registro_par;
        if (this._Registro == null) {
_Registro_par = new SqlParameter("@Registro", System.DBNull.Value);
} else {
_Registro_par = new SqlParameter("@Registro", this._Registro);
}
_Registro_par.SqlDbType = System.Data.SqlDbType.VarChar;
        myCommand.Parameters.Add(_Registro_par);             

        myCommand.CommandText = "DELETE BUS_CollegamentiPredefinitiCategorie_Testa WHERE CodOggetto = @CodOggetto AND ProgressivoTipo = @ProgressivoTipo AND CodCategoria = @CodCategoria AND Serie = @Serie AND Registro = @Registro";
        return myCommand;
    }

    public int Delete() {
        SqlCommand cmd = GetDeleteCommand();
        return BranotorSql.ExecuteNonQuery(cmd);
    }

    /// <summary>
    /// Insert's result is ignored, and IsNew becomes false only after Insert returns, so a failed
    /// insert leaves the entity marked new.
    /// </summary>
    public void Save() {
        if (IsNew)
        {
            Insert();
            IsNew = false;
        }
        else
            Update();
    }
    /// <summary>
    /// Unlike Save, this does not reset IsNew, so after running an insert command the caller must
    /// set IsNew to false itself, or a later Save will insert again.
    /// </summary>
    public SqlCommand GetSaveCommand() {
        if (IsNew)
            return GetInsertCommand();
        else
            return GetUpdateCommand();
    }

    /// <summary>
    /// Empty or null strings are skipped; any other value longer than the column limit throws. For
    /// example, Serie = "ABCD" has length 4, which is over 3, so it throws before the insert or
    /// update command is built.
    /// </summary>
    private void Verifica() {
		if(!string.IsNullOrEmpty(this._CodOggetto))
		if(this._CodOggetto.Length>16) throw new Exception("Campo CodOggetto: la lunghezza eccede i 16 caratteri consentiti");
		if(!string.IsNullOrEmpty(this._TipologiaOggetto))
		if(this._TipologiaOggetto.Length>10) throw new Exception("Campo TipologiaOggetto: la lunghezza eccede i 10 caratteri consentiti");
		if(!string.IsNullOrEmpty(this._ArchiviazioneAutomatica))
		if(this._ArchiviazioneAutomatica.Length>1) throw new Exception("Campo ArchiviazioneAutomatica: la lunghezza eccede i 1 caratteri consentiti");
		if(!string.IsNullOrEmpty(this._Serie))
		if(this._Serie.Length>3) throw new Exception("Campo Serie: la lunghezza eccede i 3 caratteri consentiti");
		if(!string.IsNullOrEmpty(this._FascicoloAutomatico))
		if(this._FascicoloAutomatico.Length>1) throw new Exception("Campo FascicoloAutomatico: la lunghezza eccede i 1 caratteri consentiti");
		if(!string.IsNullOrEmpty(this._TabellaGestionale))
		if(this._TabellaGestionale.Length>50) throw new Exception("Campo TabellaGestionale: la lunghezza eccede i 50 caratteri consentiti");
		if(!string.IsNullOrEmpty(this._ArchiviazioneConBarcode))
		if(this._ArchiviazioneConBarcode.Length>1) throw new Exception("Campo ArchiviazioneConBarcode: la lunghezza eccede i 1 caratteri consentiti");
		if(!string.IsNullOrEmpty(this._Registro))
		if(this._Registro.Length>1) throw new Exception("Campo Registro: la lunghezza eccede i 1 caratteri consentiti");
    }

    /// <summary>
    /// Repeats the limits enforced in Verifica, by exact, case-sensitive column name; the two must
    /// be kept in step when a column size changes.
    /// </summary>
    public static int GetLength(string campo) {
        switch (campo) {
            case "CodOggetto": 
                return 16;            case "TipologiaOggetto": 
                return 10;            case "ArchiviazioneAutomatica": 
                return 1;            case "Serie": 
                return 3;            case "FascicoloAutomatico": 
                return 1;            case "TabellaGestionale": 
                return 50;            case "ArchiviazioneConBarcode": 
                return 1;            case "Registro": 
                return 1;
            // Returns -1 for the integer columns ProgressivoTipo and CodCategoria and for any
            // unknown name.
            default:
                return -1;
        }
    }

#endregion
    /// <summary>
    /// Column names used as filter keys, for example in GetByPk, so filters refer to the same names
    /// as the SQL.
    /// </summary>
    public struct Columns
    {
        public const string CodOggetto = "CodOggetto";
        public const string ProgressivoTipo = "ProgressivoTipo";
        public const string CodCategoria = "CodCategoria";
        public const string TipologiaOggetto = "TipologiaOggetto";
        public const string ArchiviazioneAutomatica = "ArchiviazioneAutomatica";
        public const string Serie = "Serie";
        public const string FascicoloAutomatico = "FascicoloAutomatico";
        public const string TabellaGestionale = "TabellaGestionale";
        public const string ArchiviazioneConBarcode = "ArchiviazioneConBarcode";
        public const string Registro = "Registro";
}
}
/// <summary>
/// List of entities plus the total row count that a paged query reports through its
/// totaleRigheQuery column.
/// </summary>
[Serializable()]
public class BUS_CollegamentiPredefinitiCategorie_Testa_Collection : List<BUS_CollegamentiPredefinitiCategorie_Testa> {
    /// <summary>
    /// Stays 0 when the result has no rows or no totaleRigheQuery column.
    /// </summary>
    private Int32 _totaleRighePerPaginazione = 0;
    
        public Int32 TotaleRighePerPaginazione {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
}
#region Query di ricerca
/// <summary>
/// Supplies the base SELECT texts and the column type map to EntityQuery, and returns its results
/// as typed collections.
/// </summary>
public class BUS_CollegamentiPredefinitiCategorie_Testa_Query : EntityQuery {
    public BUS_CollegamentiPredefinitiCategorie_Testa_Query() {
        // The table is wrapped in a subquery aliased with its own name, so filters added to the
        // outer query can still use the plain column names.
        select = "SELECT * FROM (SELECT * FROM BUS_CollegamentiPredefinitiCategorie_Testa) AS BUS_CollegamentiPredefinitiCategorie_Testa";
        // Top 1 is taken on the outer select, so it applies after any outer WHERE and returns
        // the first matching row.
        selectTop1 = "SELECT Top 1 * FROM (SELECT * FROM BUS_CollegamentiPredefinitiCategorie_Testa) AS BUS_CollegamentiPredefinitiCategorie_Testa";
        // Gives each column the same SqlDbType that AddParameters uses, so filter values are typed
        // the same way as written values.
        EntityQuery_ColumnSqlDbType c = new EntityQuery_ColumnSqlDbType();
        c.Add("CodOggetto",System.Data.SqlDbType.VarChar);
        c.Add("ProgressivoTipo",System.Data.SqlDbType.Int);
        c.Add("CodCategoria",System.Data.SqlDbType.Int);
        c.Add("TipologiaOggetto",System.Data.SqlDbType.VarChar);
        c.Add("ArchiviazioneAutomatica",System.Data.SqlDbType.VarChar);
        c.Add("Serie",System.Data.SqlDbType.NVarChar);
        c.Add("FascicoloAutomatico",System.Data.SqlDbType.VarChar);
        c.Add("TabellaGestionale",System.Data.SqlDbType.VarChar);
        c.Add("ArchiviazioneConBarcode",System.Data.SqlDbType.VarChar);
        c.Add("Registro",System.Data.SqlDbType.VarChar);

        ColumnCollectionSqldbtype = c;
    }

    /// <summary>
    /// Hides the base method with 'new' to return the typed collection, with rows mapped through
    /// GetByDataReader.
    /// </summary>
    public new BUS_CollegamentiPredefinitiCategorie_Testa_Collection GetCollection() {
        return BUS_CollegamentiPredefinitiCategorie_Testa.GetByDataReader(GetSqlCommand());
    }
    /// <summary>
    /// The total for paging reaches the collection only if the paged command's result includes a
    /// totaleRigheQuery column.
    /// </summary>
    public new BUS_CollegamentiPredefinitiCategorie_Testa_Collection GetCollectionPaged(Int32? numPagina, Int32 dimPagina, string ordineGriglia) {
        return BUS_CollegamentiPredefinitiCategorie_Testa.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
    }
}
#endregion
}
