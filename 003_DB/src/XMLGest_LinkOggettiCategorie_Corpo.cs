/*
 * Maps rows of the XMLGest_LinkOggettiCategorie_Corpo table to entity objects and back. Reads
 * either use the query helper, which adds equality filters with AddWhereUguale and then calls
 * GetCollection, or pass a raw SqlCommand to GetByDataReader, which opens its own connection and
 * turns each row into an entity through GetByReaderRow. Writes build parameterized commands:
 * Verifica checks string lengths first, AddParameters binds the field values, and Save picks
 * insert or update from IsNew. IsNew is true for a constructed object and false for one read from
 * the database. Update and delete locate the row by CodOggetto, CodTipoDocumento, CodCategoria and
 * CodCampoCategoria together.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace DB
{
	public class XMLGest_LinkOggettiCategorie_Corpo : EntityGeneric
	{
		/// <summary>
		/// Column names of the table, matching the names used in the SQL text and reader lookups
		/// below.
		/// </summary>
		public struct Columns
		{
			public const string CodOggetto = "CodOggetto";
			public const string CodTipoDocumento = "CodTipoDocumento";
			public const string CodCategoria = "CodCategoria";
			public const string CodCampoCategoria = "CodCampoCategoria";
			public const string TagXml = "TagXml";
		}

		private string _CodOggetto;
		private string _CodTipoDocumento;
		/// <summary>
		/// Nullable so that a missing category can be told apart from zero; AddParameters sends
		/// null as DBNull.
		/// </summary>
		private int? _CodCategoria;
		private int? _CodCampoCategoria;
		private string _TagXml;
		/// <summary>
		/// Drives Save and GetSaveCommand: true runs the INSERT, false runs the UPDATE.
		/// </summary>
		private bool _IsNew;



        #region "Funzioni di select"

        /// <summary>
        /// Ottiene tutti i tag associati ad un determinato campo: torna dei campi che dovranno sovrascrivere la definizione del tag ma mai il valore
        /// </summary>
        /// <param name="par_CodCategoria"></param>
        /// <param name="par_CodCampoCategoria"></param>
        /// <returns></returns>
        public static XMLGest_LinkOggettiCategorie_Corpo_Collection GetByCodCat_CampiToDelinCodiceCampoBed(object par_CodCategoria, List<object> par_CodCampoCategoria)
        {
            // Unlike the GetByTag methods this returns every matching row, but it returns null
            // instead of an empty collection when nothing matches, so callers must check for null
            // before iterating.
            XMLGest_LinkOggettiCategorie_Corpo_Query t = new XMLGest_LinkOggettiCategorie_Corpo_Query();

            t.AddWhereUguale("CodCategoria", par_CodCategoria);
            t.AddWhereUguale("CodCampoCategoria", par_CodCampoCategoria);

            XMLGest_LinkOggettiCategorie_Corpo_Collection coll = t.GetCollection();
            if (coll.Count > 0)
                return coll;
            return null;
        }


        /// <summary>
        /// Torna il tag giusto per rettificare il valore di un determinato campo
        /// </summary>
        /// <param name="par_CodOggetto"></param>
        /// <param name="par_CodTipoDocumento"></param>
        /// <param name="par_CodCategoria"></param>
        /// <param name="par_TagXml"></param>
        /// <returns></returns>
        public static XMLGest_LinkOggettiCategorie_Corpo GetByTag(object par_CodOggetto,
            object par_CodTipoDocumento,
            object par_CodCategoria,
            object par_TagXml)
        {
            // When several rows match all four filters, only the first in the order GetCollection
            // yields is returned; no match gives null.
            XMLGest_LinkOggettiCategorie_Corpo_Query t = new XMLGest_LinkOggettiCategorie_Corpo_Query();
            t.AddWhereUguale("CodOggetto", par_CodOggetto);
            t.AddWhereUguale("CodTipoDocumento", par_CodTipoDocumento);
            t.AddWhereUguale("CodCategoria", par_CodCategoria);
            t.AddWhereUguale("TagXml", par_TagXml);
            XMLGest_LinkOggettiCategorie_Corpo_Collection coll = t.GetCollection();
            if (coll.Count > 0)
                return ((XMLGest_LinkOggettiCategorie_Corpo)(coll[0]));
            return null;
        }

        /// <summary>
        /// Torna il tag giusto per rettificare il valore di un determinato campo
        /// </summary>
        /// <param name="par_CodCategoria"></param>
        /// <param name="par_TagXml"></param>
        /// <returns></returns>
        public static XMLGest_LinkOggettiCategorie_Corpo GetByTag(object par_CodCategoria,
            object par_TagXml)
        {
            // Filters on category and tag only, so rows of different CodOggetto or
            // CodTipoDocumento values can match; only the first is returned.
            XMLGest_LinkOggettiCategorie_Corpo_Query t = new XMLGest_LinkOggettiCategorie_Corpo_Query();
            t.AddWhereUguale("CodCategoria", par_CodCategoria);
            t.AddWhereUguale("TagXml", par_TagXml);
            XMLGest_LinkOggettiCategorie_Corpo_Collection coll = t.GetCollection();
            if (coll.Count > 0)
                return ((XMLGest_LinkOggettiCategorie_Corpo)(coll[0]));
            return null;
        }
        #endregion

        #region "Proprieta"

		public string CodOggetto
		{ 
			get { return _CodOggetto; } 
			set { _CodOggetto = value; } 
	
		}

		public string CodTipoDocumento
		{ 
			get { return _CodTipoDocumento; } 
			set { _CodTipoDocumento = value; } 
	
		}

		public int? CodCategoria
		{ 
			get { return _CodCategoria; } 
			set { _CodCategoria = value; } 
	
		}

		public int? CodCampoCategoria
		{ 
			get { return _CodCampoCategoria; } 
			set { _CodCampoCategoria = value; } 
	
		}

		public string TagXml
		{ 
			get { return _TagXml; } 
			set { _TagXml = value; } 
	
		}

        /// <summary>
        /// Torna il valore della get property in un formato da poterci effettuare operazioni
        /// In pratica, ti torna zero se il valore è nullo, rendendotela più facilmente utilizzabile
        /// </summary>
		public int NN_CodCategoria
		{ 
			// The int? is boxed, and Convert.ToInt32 on a null object gives 0, so a null
			// CodCategoria reads as 0 and a value of 7 reads as 7.
			get { try { return Convert.ToInt32(_CodCategoria); } catch { return 0; } } 
		}

        /// <summary>
        /// Torna il valore della get property in un formato da poterci effettuare operazioni
        /// In pratica, ti torna zero se il valore è nullo, rendendotela più facilmente utilizzabile
        /// </summary>
		public int NN_CodCampoCategoria
		{ 
			// Same conversion as NN_CodCategoria: null CodCampoCategoria yields 0.
			get { try { return Convert.ToInt32(_CodCampoCategoria); } catch { return 0; } } 
		}

		public bool IsNew
		{ 
			get { return _IsNew; } 
			set { _IsNew = value; } 
		}
        #endregion

        public XMLGest_LinkOggettiCategorie_Corpo()
        {
            // A freshly built entity counts as not yet stored, so Save on it runs Insert.
            _IsNew = true;


			// TagXml starts as an empty string, so unless it is set to null explicitly,
			// AddParameters sends '' rather than DBNull.
			_TagXml = ""; 


        }


		/// <summary>
		/// Columns that hold DBNull leave the constructor defaults in place: null for the codes and
		/// "" for TagXml. The entity is marked as already stored, so Save on it runs Update.
		/// </summary>
		private static XMLGest_LinkOggettiCategorie_Corpo GetByReaderRow(SqlDataReader rd)
		{
			XMLGest_LinkOggettiCategorie_Corpo entity = new  XMLGest_LinkOggettiCategorie_Corpo ();
			if (rd["CodOggetto"] != DBNull.Value) entity.CodOggetto = Convert.ToString(rd["CodOggetto"]);
			if (rd["CodTipoDocumento"] != DBNull.Value) entity.CodTipoDocumento = Convert.ToString(rd["CodTipoDocumento"]);
			if (rd["CodCategoria"] != DBNull.Value) entity.CodCategoria = Convert.ToInt32(rd["CodCategoria"]);
			if (rd["CodCampoCategoria"] != DBNull.Value) entity.CodCampoCategoria = Convert.ToInt32(rd["CodCampoCategoria"]);
			if (rd["TagXml"] != DBNull.Value) entity.TagXml = Convert.ToString(rd["TagXml"]);
			entity.IsNew=false;
			return entity;
		}	
	

        #region "Funzioni speciali di restituzione della classe"


        public static XMLGest_LinkOggettiCategorie_Corpo_Collection GetAllCollection()
        {
            // No filter: every row of the table is loaded into memory.
            return GetByDataReader(new SqlCommand ("SELECT * FROM XMLGest_LinkOggettiCategorie_Corpo "));
        }

        public static XMLGest_LinkOggettiCategorie_Corpo_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // ColsOrder is placed into the SQL text as is, so CheckOrder must pass it first; for
            // example "CodCategoria, TagXml" is accepted.
            return GetByDataReader(new SqlCommand("SELECT * FROM XMLGest_LinkOggettiCategorie_Corpo " + "" + " ORDER BY " + CheckOrder(ColsOrder) + " "));
        }



        public static DataTable GetAllDatatable()
        {
            // Same full read as GetAllCollection, but returned as a DataTable built by BranotorSql
            // instead of entity objects.
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM XMLGest_LinkOggettiCategorie_Corpo");
            return dt;
        }

        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM XMLGest_LinkOggettiCategorie_Corpo" + "" + " ORDER BY " + CheckOrder(ColsOrder) + " ");
            return dt;
        }

        /// <summary>
        /// Accetta solo nomi di colonna, virgole, spazi, punti e parentesi quadre nella clausola di ordinamento
        /// </summary>
        private static string CheckOrder(string ColsOrder)
        {
            // Null or empty input is returned unchanged; any other input must consist only of the
            // allowed characters.
            if (string.IsNullOrEmpty(ColsOrder))
                return ColsOrder;
            foreach (char ch in ColsOrder)
            {
                // char.IsLetterOrDigit accepts Unicode letters and digits, not only ASCII;
                // "TagXml;x" throws at the ';'.
                if (!(char.IsLetterOrDigit(ch) || ch == '_' || ch == ',' || ch == ' ' || ch == '.' || ch == '[' || ch == ']'))
                    throw new ArgumentException("Clausola di ordinamento non valida", "ColsOrder");
            }
            return ColsOrder;
        }



        /// <summary>
        /// Runs any caller-built command against a new connection from
        /// BranotorSql.ConnectionString, replacing whatever connection the command already had. The
        /// reader and connection are closed in finally whether reading succeeds or fails.
        /// </summary>
        public static XMLGest_LinkOggettiCategorie_Corpo_Collection GetByDataReader(SqlCommand cmd)
        {
            XMLGest_LinkOggettiCategorie_Corpo_Collection coll = new XMLGest_LinkOggettiCategorie_Corpo_Collection();
            SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = cn;
            // The connection is opened before the try block, so an exception from Open reaches the
            // caller without the wrapping done below.
            cn.Open();
            Boolean isFirsttime = true;

            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    if (isFirsttime)
                    {
                        // The paging total is read from the first row only, since a windowed query
                        // repeats the same total on every row.
                        isFirsttime = false;
                        // Prova a assegnare se c'è inserita nella query
                        try
                        {
                            // The value must be an Int32 in a column named totaleRigheQuery; a
                            // missing column or another type throws, is swallowed, and leaves
                            // TotaleRighePerPaginazione as the collection had it.
                            coll.TotaleRighePerPaginazione = ((System.Int32)rd["totaleRigheQuery"]);
                        }
                        catch
                        {

                        }
                    }
                    coll.Add(GetByReaderRow(rd));

                }
            }
            catch (SqlException sqlex)
            {
                // Both handlers rethrow a plain Exception with the same message and the original
                // as InnerException, so callers cannot catch SqlException directly.
                throw new Exception(sqlex.Message, sqlex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }

            finally
            {
                if (rd != null && !rd.IsClosed) rd.Close();
                cn.Close();
                cn.Dispose();
            }

            return coll;

        }

        #endregion
		
		#region "Funzioni static di selezione della classe"

        /// <summary>
        /// Ottiene un oggetto di questa classe dato un id
        /// </summary>
        /// <returns></returns>
        public static XMLGest_LinkOggettiCategorie_Corpo GetByPk(
		 object par_CodOggetto, 
            object par_CodTipoDocumento, 
            object par_CodCategoria, 
            object par_CodCampoCategoria             )
        {

            // All four columns together form the lookup; null is returned when no row matches.
            XMLGest_LinkOggettiCategorie_Corpo_Query t = new XMLGest_LinkOggettiCategorie_Corpo_Query();
			t.AddWhereUguale("CodOggetto", par_CodOggetto); 
            t.AddWhereUguale("CodTipoDocumento", par_CodTipoDocumento); 
            t.AddWhereUguale("CodCategoria", par_CodCategoria); 
            t.AddWhereUguale("CodCampoCategoria", par_CodCampoCategoria); 
			XMLGest_LinkOggettiCategorie_Corpo_Collection coll = t.GetCollection();
			if (coll.Count > 0)
				return ((XMLGest_LinkOggettiCategorie_Corpo)(coll[0]));
            return null;
        }

        /// <summary>
        /// Binds all five fields for INSERT and UPDATE. Null strings and null ints become DBNull,
        /// while an empty string is sent as ''.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
			SqlParameter param;
			if (_CodOggetto == null)
			{
				param = new SqlParameter("@CodOggetto", DBNull.Value);
				
			}
			else
			{
				param = new SqlParameter("@CodOggetto", _CodOggetto);
			}
				// SqlDbType is set after the value, so the explicit VarChar replaces the NVarChar
				// the parameter would infer from a .NET string.
				param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);
			if (_CodTipoDocumento == null)
			{
				param = new SqlParameter("@CodTipoDocumento", DBNull.Value);
				
			}
			else
			{
				param = new SqlParameter("@CodTipoDocumento", _CodTipoDocumento);
			}
				param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);
			if (!_CodCategoria.HasValue)
			{
				param = new SqlParameter("@CodCategoria", DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@CodCategoria", _CodCategoria);
			}
				param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);
			if (!_CodCampoCategoria.HasValue)
			{
				param = new SqlParameter("@CodCampoCategoria", DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@CodCampoCategoria", _CodCampoCategoria);
			}
				param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);
			if (_TagXml == null)
			{
				param = new SqlParameter("@TagXml", DBNull.Value);
				
			}
			else
			{
				param = new SqlParameter("@TagXml", _TagXml);
			}
				param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);
        }

        #endregion
		
        #region "Funzioni di modifica anagrafica (Insert, Update, Delete)"


        public SqlCommand GetInsertCommand()
        {
            // Length checks run before any command is built, so an over-long field throws and
            // nothing reaches the database.
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            // Values are matched to columns by parameter name, so the order of Parameters.Add in
            // AddParameters does not matter.
            cmd.CommandText = "INSERT INTO XMLGest_LinkOggettiCategorie_Corpo(CodOggetto, CodTipoDocumento, CodCategoria, CodCampoCategoria, TagXml) VALUES (@CodOggetto, @CodTipoDocumento, @CodCategoria, @CodCampoCategoria, @TagXml)";
            return cmd;
        }

        public int Insert() 
        {
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }

        public SqlCommand GetUpdateCommand()
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            // Only TagXml is changed; the WHERE uses the current key fields, so editing a key
            // field before Update targets another row or none. A null key is sent as DBNull, and
            // with SQL Server's default ANSI_NULLS an "= NULL" comparison matches no row.
            cmd.CommandText = "UPDATE XMLGest_LinkOggettiCategorie_Corpo SET TagXml = @TagXml WHERE CodOggetto = @CodOggetto AND CodTipoDocumento = @CodTipoDocumento AND CodCategoria = @CodCategoria AND CodCampoCategoria = @CodCampoCategoria";
            return cmd;
        }

        public int Update() 
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }

        /// <summary>
        /// Binds only the four key columns, since TagXml is not needed to find the row, and does
        /// not call Verifica.
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            SqlCommand cmd = new SqlCommand();
			SqlParameter param;
			if (_CodOggetto == null)
			{
				param = new SqlParameter("@CodOggetto", DBNull.Value);
				
			}
			else
			{
				param = new SqlParameter("@CodOggetto", _CodOggetto);
			}
				param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);
			if (_CodTipoDocumento == null)
			{
				param = new SqlParameter("@CodTipoDocumento", DBNull.Value);
				
			}
			else
			{
				param = new SqlParameter("@CodTipoDocumento", _CodTipoDocumento);
			}
				param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);
			if (!_CodCategoria.HasValue)
			{
				param = new SqlParameter("@CodCategoria", DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@CodCategoria", _CodCategoria);
			}
				param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);
			if (!_CodCampoCategoria.HasValue)
			{
				param = new SqlParameter("@CodCampoCategoria", DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@CodCampoCategoria", _CodCampoCategoria);
			}
				param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);            
            cmd.CommandText = "DELETE XMLGest_LinkOggettiCategorie_Corpo WHERE CodOggetto = @CodOggetto AND CodTipoDocumento = @CodTipoDocumento AND CodCategoria = @CodCategoria AND CodCampoCategoria = @CodCampoCategoria";
            return cmd;
        }

        public int Delete() 
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }

        /// <summary>
        /// Save does not change IsNew and ignores the affected-row count, so calling it twice on a
        /// new entity runs Insert twice.
        /// </summary>
        public void Save()
        {
            if (IsNew)
                Insert();
            else
                Update();
        }

        /// <summary>
        /// Makes the same insert-or-update choice as Save but returns the command unexecuted, so
        /// the caller decides how and when to run it.
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }

        #endregion

        /// <summary>
        /// Limits of 16, 5 and 20 characters match those reported by GetLength; null or empty
        /// values skip the check, so a CodTipoDocumento of "ABCDEF" (6 characters) throws while ""
        /// passes.
        /// </summary>
        private void Verifica()
        {
			if(!string.IsNullOrEmpty(_CodOggetto ))
				if(_CodOggetto .Length > 16) throw new Exception("Campo CodOggetto: la lunghezza eccede i 16 caratteri consentiti");
			if(!string.IsNullOrEmpty(_CodTipoDocumento ))
				if(_CodTipoDocumento .Length > 5) throw new Exception("Campo CodTipoDocumento: la lunghezza eccede i 5 caratteri consentiti");
			if(!string.IsNullOrEmpty(_TagXml ))
				if(_TagXml .Length > 20) throw new Exception("Campo TagXml: la lunghezza eccede i 20 caratteri consentiti");
        }

        #region "Funzioni get length del db"
        /// <summary>
        /// Matching is exact and case-sensitive; the integer columns and any unknown name return
        /// -1.
        /// </summary>
        public static int GetLength(string campo)
        {
            if (campo == "CodOggetto")
            {
                return 16;
            }
            else if (campo == "CodTipoDocumento")
            {
                return 5;
            }
            else if (campo == "TagXml")
            {
                return 20;
            }
            else
                return -1;

        }
        #endregion
    }
}
