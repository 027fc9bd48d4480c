/*
 * Maps the XMLGest_LinkOggettiCategorie_Testa table, whose rows link an object code and a document
 * type code to a category and carry a one-character automatic-archiving flag. Instances are loaded
 * through GetByDataReader, either from fixed SELECTs or from commands built by the query class,
 * and GetByReaderRow copies each row's fields in. The three codes together identify a row for
 * GetByPk, Update and Delete, while Update rewrites only the flag. Two static lookups serve
 * archiving: one lists the linked categories with their descriptions from TestataProspettiva, and
 * the other finds the first link flagged 'S'.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;

namespace DB
{
	/// <summary>
	/// Classe che mappa la tabella "XMLGest_LinkOggettiCategorie_Testa".
	/// </summary>
	public class XMLGest_LinkOggettiCategorie_Testa : EntityGeneric
	{
		private string _CodOggetto;
		private string _CodTipoDocumento;
		/// <summary>
		/// Nullable because the column may be DBNull; when unset it is bound as DBNull in every
		/// command.
		/// </summary>
		private int? _CodCategoria;
		/// <summary>
		/// Holds a single character, which Verifica checks. The constructor defaults it to "N", and
		/// the archiving lookup matches "S".
		/// </summary>
		private string _ArchiviazioneAutomatica;

        /// <summary>
        /// Ritorna le categorie (codice e descrizione) collegate a un codice oggetto e a un codice tipo documento
        /// </summary>
        public static Dictionary<int, string> GetCategorieArchiviazione(object par_CodOggetto, object par_CodTipoDocumento)
        {
            #region SQL
            // DISTINCT applies to the Codice and Descrizione pair joined on CodCategoria. Both
            // codes are passed as parameters rather than concatenated into the text.
            string sql = "SELECT  distinct C.Codice,C.Descrizione "+
                    " FROM         XMLGest_LinkOggettiCategorie_Testa A JOIN TestataProspettiva C ON A.CodCategoria=C.Codice"+
                    "    WHERE     ( A.CodOggetto = @CodOggetto) AND (A.CodTipoDocumento = @CodTipoDocumento)";
                    
                    
            #endregion

            SqlCommand cmd = new SqlCommand(sql);

            #region Parameters
            // A null argument is sent as DBNull, and both parameters are typed VarChar.
            SqlParameter prmPar_CodOggetto; if (par_CodOggetto == null) { prmPar_CodOggetto = new SqlParameter("@CodOggetto", DBNull.Value); } else { prmPar_CodOggetto = new SqlParameter("@CodOggetto", par_CodOggetto); }
            prmPar_CodOggetto.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(prmPar_CodOggetto);
            SqlParameter prmPar_CodTipoDocumento; if (par_CodTipoDocumento == null) { prmPar_CodTipoDocumento = new SqlParameter("@CodTipoDocumento", DBNull.Value); } else { prmPar_CodTipoDocumento = new SqlParameter("@CodTipoDocumento", par_CodTipoDocumento); }
            prmPar_CodTipoDocumento.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(prmPar_CodTipoDocumento);

            #endregion

            DataTable dt = TnetSql.ExecuteReader(cmd);

            Dictionary<int, string> MyResult = new Dictionary<int, string>();

            // A null table yields an empty dictionary rather than null, so callers can enumerate
            // the result directly.
            if(dt == null) 
                return new Dictionary<int, string>();

            // Each row becomes a Codice to Descrizione entry. The casts require Codice to arrive
            // as int and Descrizione as string, so a DBNull description fails the cast.
            // ToDictionary throws ArgumentException if one Codice comes back with two
            // descriptions, as with the rows (3,'A') and (3,'B').
            MyResult = (from a in dt.AsEnumerable()
                            select new
                            {
                                    a1 = new KeyValuePair<object,object>(a["Codice"],a["Descrizione"])
                            }).Select(f=>f.a1).ToDictionary(kvp => (int)kvp.Key, kvp => (string)kvp.Value);

            return MyResult;

        }

        /// <summary>
        /// Ritorna la prima occorrenza per un Codice tipo documento e un codice oggetto che ha come stato archivfiaizione automatica = 'S'
        /// </summary>
        public static XMLGest_LinkOggettiCategorie_Testa GetBy_CodOggetto_CodTipoDocumento_ArchiviazioneAutomatica (object par_CodOggetto, object par_CodTipoDocumento)
        {
            // Combines three equality filters, one of them the fixed flag value "S". Returns the
            // first row read, or null when none matches; any other matching rows are ignored.
            XMLGest_LinkOggettiCategorie_Testa_Query myQuery = new XMLGest_LinkOggettiCategorie_Testa_Query();

            myQuery.AddWhereUguale("CodOggetto", par_CodOggetto);
            myQuery.AddWhereUguale("CodTipoDocumento", par_CodTipoDocumento);
            myQuery.AddWhereUguale("ArchiviazioneAutomatica","S");
            XMLGest_LinkOggettiCategorie_Testa_Collection MyResult = myQuery.GetCollection();

            if (MyResult.Count > 0)
                return MyResult[0];
            return null;
        }

		public string CodOggetto
		{
			get { return _CodOggetto;}
			set { _CodOggetto = value;}
		}
		public string CodTipoDocumento
		{
			get { return _CodTipoDocumento;}
			set { _CodTipoDocumento = value;}
		}
		public int? CodCategoria
		{
			get { return _CodCategoria;}
			set { _CodCategoria = value;}
		}
        public string ArchiviazioneAutomatica
        {
            get { return _ArchiviazioneAutomatica; }
            set { _ArchiviazioneAutomatica = value; }
        }

        /// <summary>
        /// Converts the nullable category to a plain int, with null giving 0: a CodCategoria of 7
        /// gives 7, and an unset one gives 0.
        /// </summary>
        public int NN_CodCategoria
        {
            get
            {
                try
                {
                    return Convert.ToInt32(this._CodCategoria);
                }
                catch
                {
                    return 0;
                }
            }
        }

		private bool _IsNew;
		public bool IsNew
		{
			get { return _IsNew; }
			set { _IsNew = value; }
		}

		public XMLGest_LinkOggettiCategorie_Testa()
		{
			this._IsNew = true;
			// New links default to "N", so an insert that never sets the flag stores "N" rather
			// than NULL. The three codes start as null.
			this._ArchiviazioneAutomatica = "N";
		}

		/// <summary>
		/// Columns that are DBNull leave the constructor defaults in place, so a NULL
		/// ArchiviazioneAutomatica reads back as "N". CodCategoria goes through Convert.ToInt32, so
		/// an integer column of another type still loads as long as its value fits.
		/// </summary>
		private static XMLGest_LinkOggettiCategorie_Testa GetByReaderRow(SqlDataReader rd)
		{
			XMLGest_LinkOggettiCategorie_Testa localXMLGest_LinkOggettiCategorie_Testa = new XMLGest_LinkOggettiCategorie_Testa();
			if (!DBNull.Value.Equals(rd["CodOggetto"]))
				localXMLGest_LinkOggettiCategorie_Testa.CodOggetto = Convert.ToString(rd["CodOggetto"]);
			if (!DBNull.Value.Equals(rd["CodTipoDocumento"]))
				localXMLGest_LinkOggettiCategorie_Testa.CodTipoDocumento = Convert.ToString(rd["CodTipoDocumento"]);
			if (!DBNull.Value.Equals(rd["CodCategoria"]))
				localXMLGest_LinkOggettiCategorie_Testa.CodCategoria = Convert.ToInt32(rd["CodCategoria"]);
			if (!DBNull.Value.Equals(rd["ArchiviazioneAutomatica"]))
				localXMLGest_LinkOggettiCategorie_Testa.ArchiviazioneAutomatica = Convert.ToString(rd["ArchiviazioneAutomatica"]);
			localXMLGest_LinkOggettiCategorie_Testa.IsNew = false;
			return localXMLGest_LinkOggettiCategorie_Testa;
		}

		/// <summary>
		/// Only letters, digits, underscore, space, comma, period and square brackets may reach the
		/// ORDER BY. "CodOggetto, [CodCategoria] DESC" passes, while "CodOggetto--" throws
		/// ArgumentException. Null or empty input is returned unchanged.
		/// </summary>
		private static string VerificaOrdinamento(string ColsOrder)
		{
			if (string.IsNullOrEmpty(ColsOrder))
				return ColsOrder;
			foreach (char ch in ColsOrder)
			{
				if (!char.IsLetterOrDigit(ch) && ch != '_' && ch != ' ' && ch != ',' && ch != '.' && ch != '[' && ch != ']')
					throw new System.ArgumentException("Ordinamento non valido: " + ColsOrder);
			}
			return ColsOrder;
		}

		public static XMLGest_LinkOggettiCategorie_Testa_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM XMLGest_LinkOggettiCategorie_Testa "));
		}

		public static XMLGest_LinkOggettiCategorie_Testa_Collection GetAllCollection_Ord(string ColsOrder)
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM XMLGest_LinkOggettiCategorie_Testa ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}

		public static DataTable GetAllDatatable()
		{
			DataTable dt = TnetSql.ExecuteReader("SELECT * FROM XMLGest_LinkOggettiCategorie_Testa");
			return dt;
		}

		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			DataTable dt = TnetSql.ExecuteReader("SELECT * FROM XMLGest_LinkOggettiCategorie_Testa ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
			return dt;
		}

		/// <summary>
		/// Runs cmd on a connection created here and released in finally, building one object per
		/// row. Errors raised while reading come back as Exception, with the cause as the inner
		/// exception.
		/// </summary>
		public static XMLGest_LinkOggettiCategorie_Testa_Collection GetByDataReader(SqlCommand cmd)
		{
			XMLGest_LinkOggettiCategorie_Testa_Collection myCollection = new XMLGest_LinkOggettiCategorie_Testa_Collection();
			SqlConnection localSqlConnection = new SqlConnection(TnetSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = localSqlConnection;
			localSqlConnection.Open();
			bool primaRiga = true;
			try
			{
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
					// The paging total is read once, from the first row, and an absent column
					// leaves it at 0 through the empty catch. An empty result gives an empty
					// collection with a total of 0.
					if (primaRiga)
					{
						primaRiga = false;
						try
						{
							myCollection.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
						}
						catch
						{ }
					}
					myCollection.Add(GetByReaderRow(rd));
				}
			}
			catch (SqlException exc)
			{
				throw new System.Exception(exc.Message, exc);
			}
			catch (Exception exc)
			{
				throw new System.Exception(exc.Message, exc);
			}
			finally
			{
				if (rd != null && !rd.IsClosed) rd.Close();
				localSqlConnection.Close();
				localSqlConnection.Dispose();
			}
			return myCollection;
		}

		/// <summary>
		/// Filters all three key parts by equality and returns the first match, or null.
		/// </summary>
		public static XMLGest_LinkOggettiCategorie_Testa GetByPk(object par_CodOggetto, object par_CodTipoDocumento, object par_CodCategoria)
		{
			XMLGest_LinkOggettiCategorie_Testa_Query myQuery = new XMLGest_LinkOggettiCategorie_Testa_Query();
			myQuery.AddWhereUguale("CodOggetto", par_CodOggetto);
			myQuery.AddWhereUguale("CodTipoDocumento", par_CodTipoDocumento);
			myQuery.AddWhereUguale("CodCategoria", par_CodCategoria);
			XMLGest_LinkOggettiCategorie_Testa_Collection coll = myQuery.GetCollection();
			if (coll.Count > 0)
				return coll[0];
			return null;
		}

		/// <summary>
		/// Binds all four fields with explicit SQL types, so insert and update share one parameter
		/// set. Null strings and an unset CodCategoria become DBNull.
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter prmCodOggetto; if (this._CodOggetto == null) { prmCodOggetto = new SqlParameter("@CodOggetto", DBNull.Value); } else { prmCodOggetto = new SqlParameter("@CodOggetto", this._CodOggetto); }
			prmCodOggetto.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prmCodOggetto);
			SqlParameter prmCodTipoDocumento; if (this._CodTipoDocumento == null) { prmCodTipoDocumento = new SqlParameter("@CodTipoDocumento", DBNull.Value); } else { prmCodTipoDocumento = new SqlParameter("@CodTipoDocumento", this._CodTipoDocumento); }
			prmCodTipoDocumento.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prmCodTipoDocumento);
			SqlParameter prmCodCategoria; if (!(this._CodCategoria.HasValue)) { prmCodCategoria = new SqlParameter("@CodCategoria", DBNull.Value); } else { prmCodCategoria = new SqlParameter("@CodCategoria", this._CodCategoria); }
			prmCodCategoria.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(prmCodCategoria);
			SqlParameter prmArchiviazioneAutomatica; if (this._ArchiviazioneAutomatica == null) { prmArchiviazioneAutomatica = new SqlParameter("@ArchiviazioneAutomatica", DBNull.Value); } else { prmArchiviazioneAutomatica = new SqlParameter("@ArchiviazioneAutomatica", this._ArchiviazioneAutomatica); }
			prmArchiviazioneAutomatica.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prmArchiviazioneAutomatica);
		}

		public SqlCommand GetInsertCommand()
		{
			this.Verifica();
			SqlCommand myCommand = new SqlCommand();
			this.AddParameters(myCommand);
			myCommand.CommandText = "INSERT INTO XMLGest_LinkOggettiCategorie_Testa(CodOggetto, CodTipoDocumento, CodCategoria, ArchiviazioneAutomatica) VALUES (@CodOggetto, @CodTipoDocumento, @CodCategoria, @ArchiviazioneAutomatica)";
			return myCommand;
		}

		public int Insert()
		{
			return TnetSql.ExecuteNonQuery(this.GetInsertCommand());
		}

		public SqlCommand GetUpdateCommand()
		{
			this.Verifica();
			SqlCommand myCommand = new SqlCommand();
			this.AddParameters(myCommand);
			// The three codes form the WHERE clause and only the flag is written, so changing a
			// code before Update targets a different row instead of moving this one.
			myCommand.CommandText = "UPDATE XMLGest_LinkOggettiCategorie_Testa SET ArchiviazioneAutomatica = @ArchiviazioneAutomatica WHERE CodOggetto = @CodOggetto AND CodTipoDocumento = @CodTipoDocumento AND CodCategoria = @CodCategoria";
			return myCommand;
		}

		public int Update()
		{
			return TnetSql.ExecuteNonQuery(this.GetUpdateCommand());
		}

		/// <summary>
		/// Binds only the three key parts and skips Verifica.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand myCommand = new SqlCommand();
			SqlParameter prmCodOggetto; if (this._CodOggetto == null) { prmCodOggetto = new SqlParameter("@CodOggetto", DBNull.Value); } else { prmCodOggetto = new SqlParameter("@CodOggetto", this._CodOggetto); }
			prmCodOggetto.SqlDbType = SqlDbType.VarChar;
			myCommand.Parameters.Add(prmCodOggetto);
			SqlParameter prmCodTipoDocumento; if (this._CodTipoDocumento == null) { prmCodTipoDocumento = new SqlParameter("@CodTipoDocumento", DBNull.Value); } else { prmCodTipoDocumento = new SqlParameter("@CodTipoDocumento", this._CodTipoDocumento); }
			prmCodTipoDocumento.SqlDbType = SqlDbType.VarChar;
			myCommand.Parameters.Add(prmCodTipoDocumento);
			SqlParameter prmCodCategoria; if (!(this._CodCategoria.HasValue)) { prmCodCategoria = new SqlParameter("@CodCategoria", DBNull.Value); } else { prmCodCategoria = new SqlParameter("@CodCategoria", this._CodCategoria); }
			prmCodCategoria.SqlDbType = SqlDbType.Int;
			myCommand.Parameters.Add(prmCodCategoria);
			myCommand.CommandText = "DELETE XMLGest_LinkOggettiCategorie_Testa WHERE CodOggetto = @CodOggetto AND CodTipoDocumento = @CodTipoDocumento AND CodCategoria = @CodCategoria";
			return myCommand;
		}

		public int Delete()
		{
			return TnetSql.ExecuteNonQuery(this.GetDeleteCommand());
		}

		/// <summary>
		/// Runs INSERT for objects built in code and UPDATE for objects loaded from the database,
		/// as IsNew decides. The affected-row count is discarded.
		/// </summary>
		public void Save()
		{
			if (IsNew)
				Insert();
			else
				Update();
		}

		/// <summary>
		/// Returns the command that Save would run, without executing it.
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			if (IsNew)
				return GetInsertCommand();
			else
				return GetUpdateCommand();
		}

		/// <summary>
		/// The limits are 16 characters for CodOggetto, 5 for CodTipoDocumento and 1 for the flag,
		/// so "SI" throws. CodCategoria is not checked, and null or empty strings pass.
		/// </summary>
		private void Verifica()
		{
			if (!string.IsNullOrEmpty(this._CodOggetto))
				if (this._CodOggetto.Length > 16)
					throw new System.Exception("Campo CodOggetto: la lunghezza eccede i 16 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._CodTipoDocumento))
				if (this._CodTipoDocumento.Length > 5)
					throw new System.Exception("Campo CodTipoDocumento: la lunghezza eccede i 5 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._ArchiviazioneAutomatica))
				if (this._ArchiviazioneAutomatica.Length > 1)
					throw new System.Exception("Campo ArchiviazioneAutomatica: la lunghezza eccede i 1 caratteri consentiti");
		}

		/// <summary>
		/// Mirrors the limits in Verifica. CodCategoria, which is numeric, returns -1, as does any
		/// other name.
		/// </summary>
		public static int GetLength(string campo)
		{
			if (campo == "CodOggetto") { return 16; }
			if (campo == "CodTipoDocumento") { return 5; }
			if (campo == "ArchiviazioneAutomatica") { return 1; }
			else return -1;
		}
		
		public struct Columns
		{
			public const string CodOggetto = "CodOggetto";
			public const string CodTipoDocumento = "CodTipoDocumento";
			public const string CodCategoria = "CodCategoria";
			public const string ArchiviazioneAutomatica = "ArchiviazioneAutomatica";
		}
	}
}
