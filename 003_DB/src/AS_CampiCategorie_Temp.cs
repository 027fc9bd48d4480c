/*
 * Maps rows of the AS_CampiCategorie_Temp table to objects and back. Reads go through
 * GetByDataReader, which runs a command on its own connection, turns each row into an object with
 * GetByReaderRow and gathers the objects in an AS_CampiCategorie_Temp_Collection;
 * GetAllCollection, GetByPk and the query class all supply commands to it. Writes start from an
 * object's fields: Verifica checks string lengths, AddParameters binds all eighteen columns, and
 * Insert, Update and Delete hand the built commands to BranotorSql, matching rows on instid plus
 * NumCampo_Cat. IsNew is true after the constructor and false once a row is loaded or inserted,
 * and it decides whether Save inserts or updates.
 */
namespace DB
{
   using System;
   using System.Collections.Generic;
   using System.Data.SqlClient;
   using System.Data;
   using System.Text.RegularExpressions;

   /// <summary>
   /// Questa classe rappresenta la tabella: AS_CampiCategorie_Temp
   /// </summary>
   public class AS_CampiCategorie_Temp : EntityGeneric
   {
      #region colonne
      /// <summary>
      /// Backing fields, one per column. Numeric columns use nullable types so a value can be
      /// absent, but the constructor gives most of them a non-null default; only _instid and
      /// _NumCampo_Cat start out null.
      /// </summary>
      private System.Nullable<int> _instid; 
      private System.Nullable<int> _NumCampo_Cat; 
      private System.Nullable<int> _Posizione_Cat; 
      private System.Nullable<int> _CodTabella_Cat; 
      private System.Nullable<int> _CodCampo_Cat; 
      private System.Nullable<int> _CodGruppo_Cat; 
      private string _Tipo_Cat; 
      private System.Nullable<short> _Lunghezza_Cat; 
      private string _NomeTabellaBaseProvienienza_Cat; 
      private string _ChiavePrimaria_Cat; 
      private string _Descrizione_Cat; 
      private System.Nullable<int> _CodCampo_TD; 
      private string _Descrizione_TD; 
      private string _Tipo_TD; 
      private System.Nullable<short> _Lunghezza_TD; 
      private string _ProgressivoNumerico_TD; 
      private string _ProgressivoDataDa_TD; 
      private string _ProgressivoDataA_TD; 
      /// <summary>
      /// Each constant equals its column name. The SQL strings and reader lookups below spell the
      /// names out directly, so renaming a column means changing these constants and those literals
      /// together.
      /// </summary>
      public struct Columns
      {
         public const string instid = "instid";
         public const string NumCampo_Cat = "NumCampo_Cat";
         public const string Posizione_Cat = "Posizione_Cat";
         public const string CodTabella_Cat = "CodTabella_Cat";
         public const string CodCampo_Cat = "CodCampo_Cat";
         public const string CodGruppo_Cat = "CodGruppo_Cat";
         public const string Tipo_Cat = "Tipo_Cat";
         public const string Lunghezza_Cat = "Lunghezza_Cat";
         public const string NomeTabellaBaseProvienienza_Cat = "NomeTabellaBaseProvienienza_Cat";
         public const string ChiavePrimaria_Cat = "ChiavePrimaria_Cat";
         public const string Descrizione_Cat = "Descrizione_Cat";
         public const string CodCampo_TD = "CodCampo_TD";
         public const string Descrizione_TD = "Descrizione_TD";
         public const string Tipo_TD = "Tipo_TD";
         public const string Lunghezza_TD = "Lunghezza_TD";
         public const string ProgressivoNumerico_TD = "ProgressivoNumerico_TD";
         public const string ProgressivoDataDa_TD = "ProgressivoDataDa_TD";
         public const string ProgressivoDataA_TD = "ProgressivoDataA_TD";
      }
      #endregion

      #region Properties
      /// <summary>
      /// First half of the composite key. Update and Delete match rows on instid together with
      /// NumCampo_Cat, and GetByPk filters on the same pair.
      /// </summary>
      public System.Nullable<int> instid
      {
         get { return _instid; }
         set { _instid = value; }
      }

      /// <summary>
      /// Second half of the composite key. It has no constructor default, so a new object sends
      /// NULL for this column unless the caller sets it.
      /// </summary>
      public System.Nullable<int> NumCampo_Cat
      {
         get { return _NumCampo_Cat; }
         set { _NumCampo_Cat = value; }
      }

      public System.Nullable<int> Posizione_Cat
      {
         get { return _Posizione_Cat; }
         set { _Posizione_Cat = value; }
      }

      public System.Nullable<int> CodTabella_Cat
      {
         get { return _CodTabella_Cat; }
         set { _CodTabella_Cat = value; }
      }

      public System.Nullable<int> CodCampo_Cat
      {
         get { return _CodCampo_Cat; }
         set { _CodCampo_Cat = value; }
      }

      public System.Nullable<int> CodGruppo_Cat
      {
         get { return _CodGruppo_Cat; }
         set { _CodGruppo_Cat = value; }
      }

      public string Tipo_Cat
      {
         get { return _Tipo_Cat; }
         set { _Tipo_Cat = value; }
      }

      /// <summary>
      /// Maps to a SmallInt column. GetByReaderRow reads it with Convert.ToInt16, so a stored value
      /// outside the short range makes the read throw.
      /// </summary>
      public System.Nullable<short> Lunghezza_Cat
      {
         get { return _Lunghezza_Cat; }
         set { _Lunghezza_Cat = value; }
      }

      public string NomeTabellaBaseProvienienza_Cat
      {
         get { return _NomeTabellaBaseProvienienza_Cat; }
         set { _NomeTabellaBaseProvienienza_Cat = value; }
      }

      public string ChiavePrimaria_Cat
      {
         get { return _ChiavePrimaria_Cat; }
         set { _ChiavePrimaria_Cat = value; }
      }

      public string Descrizione_Cat
      {
         get { return _Descrizione_Cat; }
         set { _Descrizione_Cat = value; }
      }

      public System.Nullable<int> CodCampo_TD
      {
         get { return _CodCampo_TD; }
         set { _CodCampo_TD = value; }
      }

      public string Descrizione_TD
      {
         get { return _Descrizione_TD; }
         set { _Descrizione_TD = value; }
      }

      public string Tipo_TD
      {
         get { return _Tipo_TD; }
         set { _Tipo_TD = value; }
      }

      public System.Nullable<short> Lunghezza_TD
      {
         get { return _Lunghezza_TD; }
         set { _Lunghezza_TD = value; }
      }

      public string ProgressivoNumerico_TD
      {
         get { return _ProgressivoNumerico_TD; }
         set { _ProgressivoNumerico_TD = value; }
      }

      public string ProgressivoDataDa_TD
      {
         get { return _ProgressivoDataDa_TD; }
         set { _ProgressivoDataDa_TD = value; }
      }

      public string ProgressivoDataA_TD
      {
         get { return _ProgressivoDataA_TD; }
         set { _ProgressivoDataA_TD = value; }
      }

      /// <summary>
      /// Gives a non-nullable view of the field. A null _instid is boxed as a null object and
      /// Convert.ToInt32(null) returns 0, so unset values read as 0; the catch also returns 0. As a
      /// result, 0 cannot be told apart from "not set".
      /// </summary>
      public int NN_instid
      {
         get
         {
            try
            {
               return Convert.ToInt32(_instid);
            }
            catch
            {
               return 0;
            }
         }
      }

      public int NN_NumCampo_Cat
      {
         get
         {
            try
            {
               return Convert.ToInt32(_NumCampo_Cat);
            }
            catch
            {
               return 0;
            }
         }
      }

      public int NN_Posizione_Cat
      {
         get
         {
            try
            {
               return Convert.ToInt32(_Posizione_Cat);
            }
            catch
            {
               return 0;
            }
         }
      }

      public int NN_CodTabella_Cat
      {
         get
         {
            try
            {
               return Convert.ToInt32(_CodTabella_Cat);
            }
            catch
            {
               return 0;
            }
         }
      }

      public int NN_CodCampo_Cat
      {
         get
         {
            try
            {
               return Convert.ToInt32(_CodCampo_Cat);
            }
            catch
            {
               return 0;
            }
         }
      }

      public int NN_CodGruppo_Cat
      {
         get
         {
            try
            {
               return Convert.ToInt32(_CodGruppo_Cat);
            }
            catch
            {
               return 0;
            }
         }
      }

      /// <summary>
      /// Same pattern as the int NN_ properties but through Convert.ToInt16. A null _Lunghezza_Cat
      /// reads as 0.
      /// </summary>
      public short NN_Lunghezza_Cat
      {
         get
         {
            try
            {
               return Convert.ToInt16(_Lunghezza_Cat);
            }
            catch
            {
               return 0;
            }
         }
      }

      public int NN_CodCampo_TD
      {
         get
         {
            try
            {
               return Convert.ToInt32(_CodCampo_TD);
            }
            catch
            {
               return 0;
            }
         }
      }

      public short NN_Lunghezza_TD
      {
         get
         {
            try
            {
               return Convert.ToInt16(_Lunghezza_TD);
            }
            catch
            {
               return 0;
            }
         }
      }

      private bool _IsNew;
      /// <summary>
      /// Decides the branch taken by Save and GetSaveCommand. It is true after construction, set to
      /// false by GetByReaderRow and by a successful Save insert, and can also be set by hand.
      /// </summary>
      public bool IsNew
      {
         get { return _IsNew; }
         set { _IsNew=value; }
      }
      #endregion

      #region Funzioni Generate

      #region Costruttori
      /// <summary>
      /// Fills in defaults so that reading a property on a fresh object does not return null.
      /// Numbers start at 0, Tipo_Cat and Tipo_TD start at "A", and the flag-like strings start at
      /// "N". The key fields instid and NumCampo_Cat stay null.
      /// </summary>
      public AS_CampiCategorie_Temp()
      {
         #region Previene i NullReferenceException su campi che sono nulli
         _IsNew = true;
         _Posizione_Cat = 0; 
         _CodTabella_Cat = 0; 
         _CodCampo_Cat = 0; 
         _CodGruppo_Cat = 0; 
         _Tipo_Cat = "A"; 
         _Lunghezza_Cat = 0; 
         _NomeTabellaBaseProvienienza_Cat = ""; 
         _ChiavePrimaria_Cat = "N"; 
         _Descrizione_Cat = ""; 
         _CodCampo_TD = 0; 
         _Descrizione_TD = ""; 
         _Tipo_TD = "A"; 
         _Lunghezza_TD = 0; 
         _ProgressivoNumerico_TD = "N"; 
         _ProgressivoDataDa_TD = "N"; 
         _ProgressivoDataA_TD = "N"; 
         #endregion
      }
      #endregion

      #region GetByReaderRow
      /// <summary>
      /// Builds one object from the reader's current row. A DBNull column is skipped, so the object
      /// keeps its constructor default: a NULL Tipo_Cat reads as "A" and a NULL Posizione_Cat reads
      /// as 0, not null. Every listed column must be present in the result set, because
      /// SqlDataReader's name indexer throws for an unknown column.
      /// </summary>
      private static AS_CampiCategorie_Temp GetByReaderRow(SqlDataReader rd)
      {
         AS_CampiCategorie_Temp obj = new AS_CampiCategorie_Temp(); 
         if (rd["instid"]!= DBNull.Value) obj.instid = Convert.ToInt32(rd["instid"]); 
         if (rd["NumCampo_Cat"]!= DBNull.Value) obj.NumCampo_Cat = Convert.ToInt32(rd["NumCampo_Cat"]); 
         if (rd["Posizione_Cat"]!= DBNull.Value) obj.Posizione_Cat = Convert.ToInt32(rd["Posizione_Cat"]); 
         if (rd["CodTabella_Cat"]!= DBNull.Value) obj.CodTabella_Cat = Convert.ToInt32(rd["CodTabella_Cat"]); 
         if (rd["CodCampo_Cat"]!= DBNull.Value) obj.CodCampo_Cat = Convert.ToInt32(rd["CodCampo_Cat"]); 
         if (rd["CodGruppo_Cat"]!= DBNull.Value) obj.CodGruppo_Cat = Convert.ToInt32(rd["CodGruppo_Cat"]); 
         if (rd["Tipo_Cat"]!= DBNull.Value) obj.Tipo_Cat = Convert.ToString(rd["Tipo_Cat"]); 
         if (rd["Lunghezza_Cat"]!= DBNull.Value) obj.Lunghezza_Cat = Convert.ToInt16(rd["Lunghezza_Cat"]); 
         if (rd["NomeTabellaBaseProvienienza_Cat"]!= DBNull.Value) obj.NomeTabellaBaseProvienienza_Cat = Convert.ToString(rd["NomeTabellaBaseProvienienza_Cat"]); 
         if (rd["ChiavePrimaria_Cat"]!= DBNull.Value) obj.ChiavePrimaria_Cat = Convert.ToString(rd["ChiavePrimaria_Cat"]); 
         if (rd["Descrizione_Cat"]!= DBNull.Value) obj.Descrizione_Cat = Convert.ToString(rd["Descrizione_Cat"]); 
         if (rd["CodCampo_TD"]!= DBNull.Value) obj.CodCampo_TD = Convert.ToInt32(rd["CodCampo_TD"]); 
         if (rd["Descrizione_TD"]!= DBNull.Value) obj.Descrizione_TD = Convert.ToString(rd["Descrizione_TD"]); 
         if (rd["Tipo_TD"]!= DBNull.Value) obj.Tipo_TD = Convert.ToString(rd["Tipo_TD"]); 
         if (rd["Lunghezza_TD"]!= DBNull.Value) obj.Lunghezza_TD = Convert.ToInt16(rd["Lunghezza_TD"]); 
         if (rd["ProgressivoNumerico_TD"]!= DBNull.Value) obj.ProgressivoNumerico_TD = Convert.ToString(rd["ProgressivoNumerico_TD"]); 
         if (rd["ProgressivoDataDa_TD"]!= DBNull.Value) obj.ProgressivoDataDa_TD = Convert.ToString(rd["ProgressivoDataDa_TD"]); 
         if (rd["ProgressivoDataA_TD"]!= DBNull.Value) obj.ProgressivoDataA_TD = Convert.ToString(rd["ProgressivoDataA_TD"]); 
         // Marks the object as already stored, so a later Save issues an UPDATE rather than a
         // second INSERT.
         obj.IsNew = false;
         return obj;
      }
      #endregion

      #region VerificaOrdinamento
      /// <summary>
      /// Checks an ORDER BY fragment that is pasted into SQL text. Only letters, digits,
      /// underscores, whitespace, commas, dots and square brackets are allowed. "Posizione_Cat
      /// DESC, instid" passes, while anything containing a quote, semicolon or parenthesis throws
      /// ArgumentException. A null argument skips the check and is returned as is.
      /// </summary>
      private static string VerificaOrdinamento(string ColsOrder)
      {
         if (ColsOrder != null && !Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]*$"))
            throw new ArgumentException("Ordinamento non valido: " + ColsOrder);
         return ColsOrder;
      }
      #endregion

      #region GetAllCollection
      public static AS_CampiCategorie_Temp_Collection GetAllCollection()
      {
         // Loads every row as objects through GetByDataReader, so rows get the default handling of
         // GetByReaderRow.
         return GetByDataReader(new SqlCommand("SELECT * FROM AS_CampiCategorie_Temp "));
      }
      public static AS_CampiCategorie_Temp_Collection GetAllCollection_Ord(string ColsOrder)
      {
         // ColsOrder is validated before it is concatenated after ORDER BY. For example,
         // "Descrizione_Cat" yields "... ORDER BY Descrizione_Cat ".
         return GetByDataReader(new SqlCommand("SELECT * FROM AS_CampiCategorie_Temp ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
      }
      #endregion

      #region GetAllDatatable
      /// <summary>
      /// Returns the table as a DataTable from BranotorSql.ExecuteReader. It bypasses
      /// GetByReaderRow, so the constructor defaults are not applied to these rows.
      /// </summary>
      public static System.Data.DataTable GetAllDatatable()
      {
         return BranotorSql.ExecuteReader("SELECT * FROM AS_CampiCategorie_Temp");
      }
      public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
      {
         // Same ordering check as GetAllCollection_Ord, but the result is a DataTable rather than
         // a collection of objects.
         return BranotorSql.ExecuteReader("SELECT * FROM AS_CampiCategorie_Temp ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
      }
      #endregion

      #region GetByDataReader
      /// <summary>
      /// Opens its own connection from BranotorSql.ConnectionString and overwrites any connection
      /// already set on cmd. Returns an empty collection, never null, when no rows match.
      /// </summary>
      public static AS_CampiCategorie_Temp_Collection GetByDataReader(SqlCommand cmd)
      {
         AS_CampiCategorie_Temp_Collection coll = new AS_CampiCategorie_Temp_Collection();
         SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
         SqlDataReader rd = null;
         // Attaches the connection built on the line above to cmd, so cmd is left holding a
         // connection that is closed and disposed once this method returns.
         cmd.Connection = cn;
         cn.Open();
         // Ensures the paging total is read from the first row only. The total is assumed to be
         // repeated on every row, so reading it once is enough.
         bool isPrimaRiga = true;
         try
         {
            rd = cmd.ExecuteReader();
            while (rd.Read())
            {
               if (isPrimaRiga) {
                  isPrimaRiga = false;
                  try
                  {
                     // An optional column. When the command does not return totaleRigheQuery, or
                     // returns it as a type that cannot be unboxed to int, the empty catch leaves
                     // TotaleRighePerPaginazione at 0.
                     coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                  }
                  catch { }
               }
               coll.Add(GetByReaderRow(rd));
            }
         }
         catch (SqlException sqle)
         {
            // Rewraps the failure in a plain Exception with the same message. The original
            // SqlException stays available as InnerException, but callers cannot catch
            // SqlException directly.
            throw new Exception(sqle.Message, sqle);
         }
         catch (Exception ex)
         {
            throw new Exception(ex.Message, ex);
         }
         finally
         {
            // Runs on success and on failure alike. It closes the reader before closing and
            // disposing the connection it depends on.
            if (rd != null && !rd.IsClosed) rd.Close();
            cn.Close();
            cn.Dispose();
         }
         return coll;
      }
      #endregion
      
      #region GetByPk
      /// <summary>
      /// Returns the first row whose instid and NumCampo_Cat equal the arguments, or null when none
      /// match. The parameters are typed object and passed straight to AddWhereUguale. If several
      /// rows match, only the first one returned is used.
      /// </summary>
      public static AS_CampiCategorie_Temp GetByPk(object par_instid, object par_NumCampo_Cat)
      {
        AS_CampiCategorie_Temp_Query q = new AS_CampiCategorie_Temp_Query();
        q.AddWhereUguale("instid", par_instid);
        q.AddWhereUguale("NumCampo_Cat", par_NumCampo_Cat);
        AS_CampiCategorie_Temp_Collection coll = q.GetCollection();
        if (coll.Count > 0)
           return coll[0];
        else
           return null;
      }
      #endregion

      #region AddParameters
      /// <summary>
      /// Binds all eighteen fields as @-named parameters, shared by the insert and update commands.
      /// A null field becomes DBNull.Value. The SqlDbType is set after construction, so it
      /// overrides the type SqlParameter would infer from the value. Insert uses every parameter;
      /// Update uses the two key parameters in its WHERE clause and the rest in SET.
      /// </summary>
      private void AddParameters(SqlCommand cmd)
      {
         SqlParameter par_instid;
         if (_instid == null)
            par_instid = new SqlParameter("@instid", DBNull.Value);
         else
            par_instid = new SqlParameter("@instid", _instid);
         par_instid.SqlDbType = SqlDbType.Int;
         cmd.Parameters.Add(par_instid);

         SqlParameter par_NumCampo_Cat;
         if (_NumCampo_Cat == null)
            par_NumCampo_Cat = new SqlParameter("@NumCampo_Cat", DBNull.Value);
         else
            par_NumCampo_Cat = new SqlParameter("@NumCampo_Cat", _NumCampo_Cat);
         par_NumCampo_Cat.SqlDbType = SqlDbType.Int;
         cmd.Parameters.Add(par_NumCampo_Cat);

         SqlParameter par_Posizione_Cat;
         if (_Posizione_Cat == null)
            par_Posizione_Cat = new SqlParameter("@Posizione_Cat", DBNull.Value);
         else
            par_Posizione_Cat = new SqlParameter("@Posizione_Cat", _Posizione_Cat);
         par_Posizione_Cat.SqlDbType = SqlDbType.Int;
         cmd.Parameters.Add(par_Posizione_Cat);

         SqlParameter par_CodTabella_Cat;
         if (_CodTabella_Cat == null)
            par_CodTabella_Cat = new SqlParameter("@CodTabella_Cat", DBNull.Value);
         else
            par_CodTabella_Cat = new SqlParameter("@CodTabella_Cat", _CodTabella_Cat);
         par_CodTabella_Cat.SqlDbType = SqlDbType.Int;
         cmd.Parameters.Add(par_CodTabella_Cat);

         SqlParameter par_CodCampo_Cat;
         if (_CodCampo_Cat == null)
            par_CodCampo_Cat = new SqlParameter("@CodCampo_Cat", DBNull.Value);
         else
            par_CodCampo_Cat = new SqlParameter("@CodCampo_Cat", _CodCampo_Cat);
         par_CodCampo_Cat.SqlDbType = SqlDbType.Int;
         cmd.Parameters.Add(par_CodCampo_Cat);

         SqlParameter par_CodGruppo_Cat;
         if (_CodGruppo_Cat == null)
            par_CodGruppo_Cat = new SqlParameter("@CodGruppo_Cat", DBNull.Value);
         else
            par_CodGruppo_Cat = new SqlParameter("@CodGruppo_Cat", _CodGruppo_Cat);
         par_CodGruppo_Cat.SqlDbType = SqlDbType.Int;
         cmd.Parameters.Add(par_CodGruppo_Cat);

         SqlParameter par_Tipo_Cat;
         if (_Tipo_Cat == null)
            par_Tipo_Cat = new SqlParameter("@Tipo_Cat", DBNull.Value);
         else
            par_Tipo_Cat = new SqlParameter("@Tipo_Cat", _Tipo_Cat);
         par_Tipo_Cat.SqlDbType = SqlDbType.VarChar;
         cmd.Parameters.Add(par_Tipo_Cat);

         SqlParameter par_Lunghezza_Cat;
         if (_Lunghezza_Cat == null)
            par_Lunghezza_Cat = new SqlParameter("@Lunghezza_Cat", DBNull.Value);
         else
            par_Lunghezza_Cat = new SqlParameter("@Lunghezza_Cat", _Lunghezza_Cat);
         par_Lunghezza_Cat.SqlDbType = SqlDbType.SmallInt;
         cmd.Parameters.Add(par_Lunghezza_Cat);

         SqlParameter par_NomeTabellaBaseProvienienza_Cat;
         if (_NomeTabellaBaseProvienienza_Cat == null)
            par_NomeTabellaBaseProvienienza_Cat = new SqlParameter("@NomeTabellaBaseProvienienza_Cat", DBNull.Value);
         else
            par_NomeTabellaBaseProvienienza_Cat = new SqlParameter("@NomeTabellaBaseProvienienza_Cat", _NomeTabellaBaseProvienienza_Cat);
         par_NomeTabellaBaseProvienienza_Cat.SqlDbType = SqlDbType.VarChar;
         cmd.Parameters.Add(par_NomeTabellaBaseProvienienza_Cat);

         SqlParameter par_ChiavePrimaria_Cat;
         if (_ChiavePrimaria_Cat == null)
            par_ChiavePrimaria_Cat = new SqlParameter("@ChiavePrimaria_Cat", DBNull.Value);
         else
            par_ChiavePrimaria_Cat = new SqlParameter("@ChiavePrimaria_Cat", _ChiavePrimaria_Cat);
         par_ChiavePrimaria_Cat.SqlDbType = SqlDbType.VarChar;
         cmd.Parameters.Add(par_ChiavePrimaria_Cat);

         SqlParameter par_Descrizione_Cat;
         if (_Descrizione_Cat == null)
            par_Descrizione_Cat = new SqlParameter("@Descrizione_Cat", DBNull.Value);
         else
            par_Descrizione_Cat = new SqlParameter("@Descrizione_Cat", _Descrizione_Cat);
         par_Descrizione_Cat.SqlDbType = SqlDbType.VarChar;
         cmd.Parameters.Add(par_Descrizione_Cat);

         SqlParameter par_CodCampo_TD;
         if (_CodCampo_TD == null)
            par_CodCampo_TD = new SqlParameter("@CodCampo_TD", DBNull.Value);
         else
            par_CodCampo_TD = new SqlParameter("@CodCampo_TD", _CodCampo_TD);
         par_CodCampo_TD.SqlDbType = SqlDbType.Int;
         cmd.Parameters.Add(par_CodCampo_TD);

         SqlParameter par_Descrizione_TD;
         if (_Descrizione_TD == null)
            par_Descrizione_TD = new SqlParameter("@Descrizione_TD", DBNull.Value);
         else
            par_Descrizione_TD = new SqlParameter("@Descrizione_TD", _Descrizione_TD);
         par_Descrizione_TD.SqlDbType = SqlDbType.VarChar;
         cmd.Parameters.Add(par_Descrizione_TD);

         SqlParameter par_Tipo_TD;
         if (_Tipo_TD == null)
            par_Tipo_TD = new SqlParameter("@Tipo_TD", DBNull.Value);
         else
            par_Tipo_TD = new SqlParameter("@Tipo_TD", _Tipo_TD);
         par_Tipo_TD.SqlDbType = SqlDbType.VarChar;
         cmd.Parameters.Add(par_Tipo_TD);

         SqlParameter par_Lunghezza_TD;
         if (_Lunghezza_TD == null)
            par_Lunghezza_TD = new SqlParameter("@Lunghezza_TD", DBNull.Value);
         else
            par_Lunghezza_TD = new SqlParameter("@Lunghezza_TD", _Lunghezza_TD);
         par_Lunghezza_TD.SqlDbType = SqlDbType.SmallInt;
         cmd.Parameters.Add(par_Lunghezza_TD);

         SqlParameter par_ProgressivoNumerico_TD;
         if (_ProgressivoNumerico_TD == null)
            par_ProgressivoNumerico_TD = new SqlParameter("@ProgressivoNumerico_TD", DBNull.Value);
         else
            par_ProgressivoNumerico_TD = new SqlParameter("@ProgressivoNumerico_TD", _ProgressivoNumerico_TD);
         par_ProgressivoNumerico_TD.SqlDbType = SqlDbType.VarChar;
         cmd.Parameters.Add(par_ProgressivoNumerico_TD);

         SqlParameter par_ProgressivoDataDa_TD;
         if (_ProgressivoDataDa_TD == null)
            par_ProgressivoDataDa_TD = new SqlParameter("@ProgressivoDataDa_TD", DBNull.Value);
         else
            par_ProgressivoDataDa_TD = new SqlParameter("@ProgressivoDataDa_TD", _ProgressivoDataDa_TD);
         par_ProgressivoDataDa_TD.SqlDbType = SqlDbType.VarChar;
         cmd.Parameters.Add(par_ProgressivoDataDa_TD);

         SqlParameter par_ProgressivoDataA_TD;
         if (_ProgressivoDataA_TD == null)
            par_ProgressivoDataA_TD = new SqlParameter("@ProgressivoDataA_TD", DBNull.Value);
         else
            par_ProgressivoDataA_TD = new SqlParameter("@ProgressivoDataA_TD", _ProgressivoDataA_TD);
         par_ProgressivoDataA_TD.SqlDbType = SqlDbType.VarChar;
         cmd.Parameters.Add(par_ProgressivoDataA_TD);

      }
      #endregion

      #region GetInsertCommand
      /// <summary>
      /// Runs Verifica before building anything, so an over-long string throws before a command
      /// exists. The returned command has no connection, and IsNew is not changed here.
      /// </summary>
      public SqlCommand GetInsertCommand()
      {
         Verifica();
         SqlCommand cmd = new SqlCommand(); 
         AddParameters(cmd);
         // The column list and VALUES list must stay in the same order, and every @name must match
         // a parameter added by AddParameters.
         cmd.CommandText = "INSERT INTO AS_CampiCategorie_Temp(instid, NumCampo_Cat, Posizione_Cat, CodTabella_Cat, CodCampo_Cat, CodGruppo_Cat, Tipo_Cat, Lunghezza_Cat, NomeTabellaBaseProvienienza_Cat, ChiavePrimaria_Cat, Descrizione_Cat, CodCampo_TD, Descrizione_TD, Tipo_TD, Lunghezza_TD, ProgressivoNumerico_TD, ProgressivoDataDa_TD, ProgressivoDataA_TD) VALUES (@instid, @NumCampo_Cat, @Posizione_Cat, @CodTabella_Cat, @CodCampo_Cat, @CodGruppo_Cat, @Tipo_Cat, @Lunghezza_Cat, @NomeTabellaBaseProvienienza_Cat, @ChiavePrimaria_Cat, @Descrizione_Cat, @CodCampo_TD, @Descrizione_TD, @Tipo_TD, @Lunghezza_TD, @ProgressivoNumerico_TD, @ProgressivoDataDa_TD, @ProgressivoDataA_TD)";
         return cmd;
      }
      #endregion

      #region Insert
      public int Insert()
      {
         // Returns whatever BranotorSql.ExecuteNonQuery returns for the insert command. Unlike
         // Save, it does not change IsNew.
         return BranotorSql.ExecuteNonQuery(GetInsertCommand());
      }
      #endregion

      #region GetUpdateCommand
      /// <summary>
      /// Neither instid nor NumCampo_Cat is in the SET list; they only select the row. Changing
      /// them on a loaded object therefore aims the update at the row with the new key, and the row
      /// with the old key is left as it was.
      /// </summary>
      public SqlCommand GetUpdateCommand()
      {
         Verifica();
         SqlCommand cmd = new SqlCommand(); 
         AddParameters(cmd);
         cmd.CommandText = "UPDATE AS_CampiCategorie_Temp SET Posizione_Cat = @Posizione_Cat,CodTabella_Cat = @CodTabella_Cat,CodCampo_Cat = @CodCampo_Cat,CodGruppo_Cat = @CodGruppo_Cat,Tipo_Cat = @Tipo_Cat,Lunghezza_Cat = @Lunghezza_Cat,NomeTabellaBaseProvienienza_Cat = @NomeTabellaBaseProvienienza_Cat,ChiavePrimaria_Cat = @ChiavePrimaria_Cat,Descrizione_Cat = @Descrizione_Cat,CodCampo_TD = @CodCampo_TD,Descrizione_TD = @Descrizione_TD,Tipo_TD = @Tipo_TD,Lunghezza_TD = @Lunghezza_TD,ProgressivoNumerico_TD = @ProgressivoNumerico_TD,ProgressivoDataDa_TD = @ProgressivoDataDa_TD,ProgressivoDataA_TD = @ProgressivoDataA_TD WHERE instid = @instid AND NumCampo_Cat = @NumCampo_Cat";
         return cmd;
      }
      #endregion

      #region Update
      public int Update()
      {
         // Runs the update command through BranotorSql. If no row has the current key, nothing is
         // changed.
         return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
      }
      #endregion

      #region GetDeleteCommand
      /// <summary>
      /// Builds its own two key parameters instead of calling AddParameters, and skips Verifica, so
      /// a delete is possible even when the string fields are too long. A null key is sent as
      /// DBNull.
      /// </summary>
      public SqlCommand GetDeleteCommand()
      {
         SqlCommand cmd = new SqlCommand(); 
         SqlParameter par_instid;
         if (_instid == null)
            par_instid = new SqlParameter("@instid", DBNull.Value);
         else
            par_instid = new SqlParameter("@instid", _instid);
         par_instid.SqlDbType = SqlDbType.Int;
         cmd.Parameters.Add(par_instid);

         SqlParameter par_NumCampo_Cat;
         if (_NumCampo_Cat == null)
            par_NumCampo_Cat = new SqlParameter("@NumCampo_Cat", DBNull.Value);
         else
            par_NumCampo_Cat = new SqlParameter("@NumCampo_Cat", _NumCampo_Cat);
         par_NumCampo_Cat.SqlDbType = SqlDbType.Int;
         cmd.Parameters.Add(par_NumCampo_Cat);

         cmd.CommandText = "DELETE AS_CampiCategorie_Temp WHERE instid = @instid AND NumCampo_Cat = @NumCampo_Cat";
         return cmd;
      }
      #endregion
      
      #region Delete
      public int Delete()
      {
         // Deletes by the current instid and NumCampo_Cat, returning whatever
         // BranotorSql.ExecuteNonQuery returns.
         return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
      }
      #endregion
            
      #region Save
      /// <summary>
      /// Inserts when IsNew is true and updates otherwise. IsNew is cleared only after Insert
      /// returns, so if the insert throws, the object stays new and the next Save tries the insert
      /// again.
      /// </summary>
      public void Save()
      {
         if (IsNew)
         {
            Insert();
            IsNew = false;
         }
         else
            Update();
      }
      /// <summary>
      /// Only picks the command; it does not run it and does not clear IsNew. A caller that runs
      /// the insert command itself must set IsNew to false, or the next Save or GetSaveCommand will
      /// insert again.
      /// </summary>
      public SqlCommand GetSaveCommand()
      {
         if (IsNew)
           return GetInsertCommand();
         else
            return GetUpdateCommand();
      }
      #endregion

      #region VERIFICHE
      /// <summary>
      /// Enforces maximum string lengths before insert and update. Null or empty strings are
      /// skipped. Tipo_Cat, ChiavePrimaria_Cat, Tipo_TD and the three Progressivo fields allow 1
      /// character, so "AB" throws. NomeTabellaBaseProvienienza_Cat allows 150, Descrizione_Cat 255
      /// and Descrizione_TD 50. Numeric fields are not checked.
      /// </summary>
      private void Verifica()
      {
         if (!string.IsNullOrEmpty(_Tipo_Cat)) if (_Tipo_Cat.Length>1) throw new Exception("Campo Tipo_Cat: la lunghezza eccede i 1 caratteri consentiti");
         if (!string.IsNullOrEmpty(_NomeTabellaBaseProvienienza_Cat)) if (_NomeTabellaBaseProvienienza_Cat.Length>150) throw new Exception("Campo NomeTabellaBaseProvienienza_Cat: la lunghezza eccede i 150 caratteri consentiti");
         if (!string.IsNullOrEmpty(_ChiavePrimaria_Cat)) if (_ChiavePrimaria_Cat.Length>1) throw new Exception("Campo ChiavePrimaria_Cat: la lunghezza eccede i 1 caratteri consentiti");
         if (!string.IsNullOrEmpty(_Descrizione_Cat)) if (_Descrizione_Cat.Length>255) throw new Exception("Campo Descrizione_Cat: la lunghezza eccede i 255 caratteri consentiti");
         if (!string.IsNullOrEmpty(_Descrizione_TD)) if (_Descrizione_TD.Length>50) throw new Exception("Campo Descrizione_TD: la lunghezza eccede i 50 caratteri consentiti");
         if (!string.IsNullOrEmpty(_Tipo_TD)) if (_Tipo_TD.Length>1) throw new Exception("Campo Tipo_TD: la lunghezza eccede i 1 caratteri consentiti");
         if (!string.IsNullOrEmpty(_ProgressivoNumerico_TD)) if (_ProgressivoNumerico_TD.Length>1) throw new Exception("Campo ProgressivoNumerico_TD: la lunghezza eccede i 1 caratteri consentiti");
         if (!string.IsNullOrEmpty(_ProgressivoDataDa_TD)) if (_ProgressivoDataDa_TD.Length>1) throw new Exception("Campo ProgressivoDataDa_TD: la lunghezza eccede i 1 caratteri consentiti");
         if (!string.IsNullOrEmpty(_ProgressivoDataA_TD)) if (_ProgressivoDataA_TD.Length>1) throw new Exception("Campo ProgressivoDataA_TD: la lunghezza eccede i 1 caratteri consentiti");
      }
      #endregion

      #endregion

   }

   /// <summary>
   /// Questa classe rappresenta una lista di oggetti della classe AS_CampiCategorie_Temp
   /// </summary>
   [System.Serializable]
   public class AS_CampiCategorie_Temp_Collection : List<AS_CampiCategorie_Temp>
   {
      /// <summary>
      /// Stays 0 unless GetByDataReader finds a totaleRigheQuery column in the first row.
      /// </summary>
      private int _totaleRighePerPaginazione=0; 
      public AS_CampiCategorie_Temp_Collection() {}
      public int TotaleRighePerPaginazione
      {
         get { return _totaleRighePerPaginazione; }
         set { _totaleRighePerPaginazione=value; }
      }
   }

   /// <summary>
   /// Questa classe serve per interrogare la tabella: AS_CampiCategorie_Temp
   /// </summary>
   public class AS_CampiCategorie_Temp_Query : EntityQuery
   {
      public AS_CampiCategorie_Temp_Query()
      {
        // Wraps the table in a subquery aliased with the table's own name, so added clauses can
        // refer to columns as AS_CampiCategorie_Temp.column. selectTop1 is the same text limited
        // to one row.
        select = "SELECT * FROM (SELECT * FROM AS_CampiCategorie_Temp) AS AS_CampiCategorie_Temp";
        selectTop1 = "SELECT Top 1 * FROM (SELECT * FROM AS_CampiCategorie_Temp) AS AS_CampiCategorie_Temp";
        // Pairs each column name with its SqlDbType. The types match the ones AddParameters uses,
        // so a column's name or type must be changed in both places.
        EntityQuery_ColumnSqlDbType cfields = new EntityQuery_ColumnSqlDbType();
        cfields.Add("instid", SqlDbType.Int);
        cfields.Add("NumCampo_Cat", SqlDbType.Int);
        cfields.Add("Posizione_Cat", SqlDbType.Int);
        cfields.Add("CodTabella_Cat", SqlDbType.Int);
        cfields.Add("CodCampo_Cat", SqlDbType.Int);
        cfields.Add("CodGruppo_Cat", SqlDbType.Int);
        cfields.Add("Tipo_Cat", SqlDbType.VarChar);
        cfields.Add("Lunghezza_Cat", SqlDbType.SmallInt);
        cfields.Add("NomeTabellaBaseProvienienza_Cat", SqlDbType.VarChar);
        cfields.Add("ChiavePrimaria_Cat", SqlDbType.VarChar);
        cfields.Add("Descrizione_Cat", SqlDbType.VarChar);
        cfields.Add("CodCampo_TD", SqlDbType.Int);
        cfields.Add("Descrizione_TD", SqlDbType.VarChar);
        cfields.Add("Tipo_TD", SqlDbType.VarChar);
        cfields.Add("Lunghezza_TD", SqlDbType.SmallInt);
        cfields.Add("ProgressivoNumerico_TD", SqlDbType.VarChar);
        cfields.Add("ProgressivoDataDa_TD", SqlDbType.VarChar);
        cfields.Add("ProgressivoDataA_TD", SqlDbType.VarChar);
        ColumnCollectionSqldbtype = cfields;
      }

      /// <summary>
      /// Passes the command from GetSqlCommand to GetByDataReader, which replaces any connection on
      /// it with its own.
      /// </summary>
      public AS_CampiCategorie_Temp_Collection GetCollection()
      {
         return AS_CampiCategorie_Temp.GetByDataReader(GetSqlCommand());
      }
      public AS_CampiCategorie_Temp_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
      {
         // Like GetCollection but with a paged command. If that command's rows carry a
         // totaleRigheQuery column, GetByDataReader copies the first row's value into
         // TotaleRighePerPaginazione.
         return AS_CampiCategorie_Temp.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
      }

   }
}
