/*
 * Maps rows of the UtenteVisibilita table to objects and back, and runs the lookups built on them.
 * Object reads go through UtenteVisibilita_Query or a raw SqlCommand into GetByDataReader, which
 * opens its own connection and builds each object with GetByReaderRow. The DataTable reads and the
 * category lookup go through BranotorSql instead. Writes pass through Verifica and AddParameters,
 * and Save chooses insert or update from IsNew, which the constructor sets and GetByReaderRow and
 * Insert clear. Progressivo is the key that update, delete and GetByPk match on.
 */
using System;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
	public class UtenteVisibilita : EntityGeneric
	{
		#region Fields

		private int? _CodCategoria;
		private int? _CodCampo;
		private string _CodUtente;
		private string _ValoreAttributo;
		private string _CodDitta;
		/// <summary>
		/// Row key: filled by GetByReaderRow or by Insert from the identity value. Update and
		/// Delete match on it, so it must be set before either runs.
		/// </summary>
		private int? _Progressivo;
		private string _Lettura;
		private string _Scrittura;
		private string _CopiaFile;
		private string _CodGruppo;
		private string _Operatore;
		private string _ValoreAttributo2;
		private short? _Ordinamento;
		/// <summary>
		/// True for objects built by the constructor, false for ones read from the database or just
		/// inserted. Save uses it to choose between INSERT and UPDATE.
		/// </summary>
		private bool _IsNew;

		#endregion
        #region RICERCA
        /// <summary>
        /// Filters on both columns at once. Like the other GetBy lookups, it returns null rather
        /// than an empty collection when nothing matches, so callers must check for null before
        /// using Count.
        /// </summary>
        public static UtenteVisibilita_Collection GetByCategoriaCodiceDitta(object par_CodCategoria, object par_CodDitta)
        {
            UtenteVisibilita_Query qry = new UtenteVisibilita_Query();
            qry.AddWhereUguale("CodCategoria", par_CodCategoria);
            qry.AddWhereUguale("CodDitta", par_CodDitta);
            UtenteVisibilita_Collection coll = qry.GetCollection();
            if (coll.Count > 0) { return coll; } else { return null; }
        }

        public static UtenteVisibilita_Collection GetByCategoria(object par_CodCategoria)
        {
            UtenteVisibilita_Query qry = new UtenteVisibilita_Query();
            qry.AddWhereUguale("CodCategoria", par_CodCategoria);
            
            UtenteVisibilita_Collection coll = qry.GetCollection();
            if (coll.Count > 0) { return coll; } else { return null; }
        }

        public static UtenteVisibilita_Collection GetByUtente(object par_CodUtente)
        {
            UtenteVisibilita_Query qry = new UtenteVisibilita_Query();
            qry.AddWhereUguale("CodUtente", par_CodUtente);

            UtenteVisibilita_Collection coll = qry.GetCollection();
            if (coll.Count > 0) { return coll; } else { return null; }
        }

        /// <summary>
        /// Returns true if par_CodCategoria appears among the categories from
        /// GetCategoriaByUtenteDitta. For example, with rows 3 and 7 it returns true for 7 and
        /// false for 5. A null table or no rows gives false.
        /// </summary>
        public static bool GetByCategoriaUtenteDitta(int par_CodCategoria, object par_Utente )
        {
            System.Data.DataTable dt = UtenteVisibilita.GetCategoriaByUtenteDitta(par_Utente );

                if (dt != null) if (dt.Rows.Count > 0)
                    {
                        int i;
                        foreach (System.Data.DataRow rigatrovata in dt.Rows)
                        {
                            i = -1;
                            // TryParse sets i to 0 when it fails, so a non-numeric or DBNull value
                            // (whose ToString is empty) counts as category 0 and matches a
                            // par_CodCategoria of 0.
                            int.TryParse(rigatrovata["CodCategoria"].ToString(), out i);
                            if (i == par_CodCategoria)
                            {
                                return true;
                            }
                        }
                    }

                return false;
        }

        public static System.Data.DataTable  GetCategoriaByUtenteDitta( object par_Utente)
        {

            // Categories from rows whose CodUtente is the login, or whose CodGruppo is any group
            // the login belongs to. The RIGHT OUTER JOIN keeps the user even with no group, so a
            // direct CodUtente match still works.
            string q1 = "  SELECT    distinct  UTENTEVISIBILITA.CodCategoria  as CodCategoria       FROM         UTENTEVISIBILITA INNER JOIN        (   SELECT     Gruppi_Anagrafe.CodGruppo AS gRUPPO, Utenti.Login AS UTENTE FROM         Gruppi_AssociazioneUtenti INNER JOIN                       Gruppi_Anagrafe ON Gruppi_AssociazioneUtenti.CodGruppo = Gruppi_Anagrafe.CodGruppo RIGHT OUTER JOIN                       Utenti ON Gruppi_AssociazioneUtenti.Utente = Utenti.Login                                          Where Utenti.Login=@LoginUtente) U  ON U.UTENTE=UTENTEVISIBILITA.cODuTENTE  OR U.gRUPPO=UTENTEVISIBILITA.CodGruppo   ";
            // Categories from strutturaprospettive reached through rows of the user's groups,
            // matched on both category and field number, and only where at least one of Lettura,
            // Scrittura or CopiaFile is 'S'.
            string q2 = " SELECT     distinct strutturaprospettive.codscheda as CodCategoria     FROM [UTENTEVISIBILITA]   inner join Gruppi_AssociazioneUtenti on      Gruppi_AssociazioneUtenti.CodGruppo=[UTENTEVISIBILITA].CodGruppo      inner join strutturaprospettive on [UTENTEVISIBILITA].Codcategoria = strutturaprospettive.codscheda     and [UTENTEVISIBILITA].Codcampo = strutturaprospettive.numcampo      where           Gruppi_AssociazioneUtenti.utente=@LoginUtente\t and  ([LETTURA]='S' or  [SCRITTURA]='S' or [COPIAFILE]='S' )";
            // UNION joins the two lists and drops duplicate category codes. Each part must return
            // exactly one column.
            string qr = q1 + "UNION " + q2;



            System.Data.SqlClient.SqlCommand c = new System.Data.SqlClient.SqlCommand();
            c.CommandText = qr;
            // The login is passed as a parameter. Both halves of the query read the same
            // @LoginUtente.
            c.Parameters.Add("@LoginUtente", System.Data.SqlDbType.VarChar).Value = par_Utente;

            System.Data.DataTable dt = BranotorSql.ExecuteReader(c);


            return dt;

        }

        #endregion



		#region Properties

		public int? CodCategoria
		{
            get { return this._CodCategoria; }
            set { this._CodCategoria = value; }
        }

		public int? CodCampo
		{
            get { return this._CodCampo; }
            set { this._CodCampo = value; }
        }

		public string CodUtente
		{
            get { return this._CodUtente; }
            set { this._CodUtente = value; }
        }

		public string ValoreAttributo
		{
            get { return this._ValoreAttributo; }
            set { this._ValoreAttributo = value; }
        }

		public string CodDitta
		{
            get { return this._CodDitta; }
            set { this._CodDitta = value; }
        }

		public int? Progressivo
		{
            get { return this._Progressivo; }
            set { this._Progressivo = value; }
        }

		public string Lettura
		{
            get { return this._Lettura; }
            set { this._Lettura = value; }
        }

		public string Scrittura
		{
            get { return this._Scrittura; }
            set { this._Scrittura = value; }
        }

		public string CopiaFile
		{
            get { return this._CopiaFile; }
            set { this._CopiaFile = value; }
        }

		public string CodGruppo
		{
            get { return this._CodGruppo; }
            set { this._CodGruppo = value; }
        }

		public string Operatore
		{
            get { return this._Operatore; }
            set { this._Operatore = value; }
        }

		public string ValoreAttributo2
		{
            get { return this._ValoreAttributo2; }
            set { this._ValoreAttributo2 = value; }
        }

		public short? Ordinamento
		{
            get { return this._Ordinamento; }
            set { this._Ordinamento = value; }
        }

		/// <summary>
		/// The NN_ properties give the nullable values as plain numbers. Convert turns a null boxed
		/// value into 0, so a missing value reads as 0.
		/// </summary>
		public int NN_CodCategoria
		{
			get { try { return Convert.ToInt32(this._CodCategoria); } catch { return 0; } }
		}

		public int NN_CodCampo
		{
			get { try { return Convert.ToInt32(this._CodCampo); } catch { return 0; } }
		}

		public int NN_Progressivo
		{
			get { try { return Convert.ToInt32(this._Progressivo); } catch { return 0; } }
		}

		public short NN_Ordinamento
		{
			get { try { return Convert.ToInt16(this._Ordinamento); } catch { return 0; } }
		}

		public bool IsNew
		{
			get { return _IsNew; }
			set { _IsNew = value; }
		}

		#endregion

		/// <summary>
		/// Defaults for a new row: Lettura "S", Scrittura and CopiaFile "N", Operatore "=",
		/// Ordinamento 0, empty strings elsewhere. CodCategoria, CodCampo and Progressivo stay
		/// null.
		/// </summary>
		public UtenteVisibilita()
		{
			this._IsNew = true;

			this._CodUtente = "";
			this._ValoreAttributo = "";
			this._CodDitta = "";
			this._Lettura = @"S";
			this._Scrittura = @"N";
			this._CopiaFile = @"N";
			this._CodGruppo = "";
			this._Operatore = @"=";
			this._ValoreAttributo2 = "";
			this._Ordinamento = 0;
		}

		/// <summary>
		/// Reads every column by name, so the command must select all thirteen columns; a missing
		/// one throws and GetByDataReader wraps it. A DBNull column leaves the constructor default
		/// in place, so a null Lettura still reads as "S".
		/// </summary>
		private static UtenteVisibilita GetByReaderRow(SqlDataReader rd)
		{
			UtenteVisibilita o = new UtenteVisibilita();
			
			if (rd["CodCategoria"] != DBNull.Value) o.CodCategoria = Convert.ToInt32(rd["CodCategoria"]);
			if (rd["CodCampo"] != DBNull.Value) o.CodCampo = Convert.ToInt32(rd["CodCampo"]);
			if (rd["CodUtente"] != DBNull.Value) o.CodUtente = Convert.ToString(rd["CodUtente"]);
			if (rd["ValoreAttributo"] != DBNull.Value) o.ValoreAttributo = Convert.ToString(rd["ValoreAttributo"]);
			if (rd["CodDitta"] != DBNull.Value) o.CodDitta = Convert.ToString(rd["CodDitta"]);
			if (rd["Progressivo"] != DBNull.Value) o.Progressivo = Convert.ToInt32(rd["Progressivo"]);
			if (rd["Lettura"] != DBNull.Value) o.Lettura = Convert.ToString(rd["Lettura"]);
			if (rd["Scrittura"] != DBNull.Value) o.Scrittura = Convert.ToString(rd["Scrittura"]);
			if (rd["CopiaFile"] != DBNull.Value) o.CopiaFile = Convert.ToString(rd["CopiaFile"]);
			if (rd["CodGruppo"] != DBNull.Value) o.CodGruppo = Convert.ToString(rd["CodGruppo"]);
			if (rd["Operatore"] != DBNull.Value) o.Operatore = Convert.ToString(rd["Operatore"]);
			if (rd["ValoreAttributo2"] != DBNull.Value) o.ValoreAttributo2 = Convert.ToString(rd["ValoreAttributo2"]);
			if (rd["Ordinamento"] != DBNull.Value) o.Ordinamento = Convert.ToInt16(rd["Ordinamento"]);

			// Marks the object as stored, so Save on it runs UPDATE.
			o.IsNew = false;
            return o;
		}

		/// <summary>
		/// Allows only letters, digits, underscore, square brackets, dot, comma and whitespace,
		/// because the text is pasted straight into ORDER BY. "CodCategoria, Ordinamento DESC"
		/// passes; anything with a semicolon or a quote throws ArgumentException. A null or empty
		/// value is returned unchecked.
		/// </summary>
		private static string VerificaOrdinamento(string ColsOrder)
		{
			if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^[A-Za-z0-9_\[\]\.,\s]*$"))
				throw new ArgumentException("Ordinamento non valido", "ColsOrder");
			return ColsOrder;
		}

		public static UtenteVisibilita_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM UtenteVisibilita "));
		}

		public static UtenteVisibilita_Collection GetAllCollection_Ord(string ColsOrder)
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM UtenteVisibilita ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}

		public static System.Data.DataTable GetAllDatatable()
		{
			System.Data.DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM UtenteVisibilita");
			return dt;
		}

		public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			System.Data.DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM UtenteVisibilita ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
			return dt;
		}

		/// <summary>
		/// Runs any command that selects full UtenteVisibilita rows on a new connection from
		/// BranotorSql.ConnectionString. Any connection already set on cmd is replaced. The reader
		/// and connection are closed in finally. Errors while reading are rethrown as a plain
		/// Exception with the same message and the original as inner exception.
		/// </summary>
		public static UtenteVisibilita_Collection GetByDataReader(SqlCommand cmd)
		{
			UtenteVisibilita_Collection coll= new UtenteVisibilita_Collection();
			string conS = BranotorSql.ConnectionString;
			SqlConnection conn = new SqlConnection(conS);
			SqlDataReader rd = null;
			cmd.Connection = conn;
			conn.Open();
			bool isFirstRow = true;
			try
			{
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
					// Only the first row is checked for a totaleRigheQuery column. If it is absent
					// or not an int, the error is swallowed and TotaleRighePerPaginazione keeps
					// its default.
					if(isFirstRow)
					{
						isFirstRow = false;
						try
						{
							coll.TotaleRighePerPaginazione = (int) rd["totaleRigheQuery"];
						}
						catch{}
					}
					coll.Add(GetByReaderRow(rd));
				}

			}
			catch (SqlException ex)
			{
				throw new Exception(ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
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
		/// Takes the first match on Progressivo, or null when none exists.
		/// </summary>
		public static UtenteVisibilita GetByPk(object par_Progressivo)
		{
			UtenteVisibilita_Query qry = new UtenteVisibilita_Query();
			qry.AddWhereUguale("Progressivo", par_Progressivo);
			UtenteVisibilita_Collection coll = qry.GetCollection();
			if (coll.Count > 0) { return coll[0]; } else { return null; }
		}

		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter oCodCategoria;
			if (_CodCategoria == null)
			{
				oCodCategoria = new SqlParameter("@CodCategoria", DBNull.Value);
			}
			else
			{
				oCodCategoria = new SqlParameter("@CodCategoria", _CodCategoria);
			}
			oCodCategoria.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(oCodCategoria);

			SqlParameter oCodCampo;
			if (_CodCampo == null)
			{
				oCodCampo = new SqlParameter("@CodCampo", DBNull.Value);
			}
			else
			{
				oCodCampo = new SqlParameter("@CodCampo", _CodCampo);
			}
			oCodCampo.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(oCodCampo);

			SqlParameter oCodUtente;
			if (_CodUtente == null)
			{
				oCodUtente = new SqlParameter("@CodUtente", DBNull.Value);
			}
			else
			{
				oCodUtente = new SqlParameter("@CodUtente", _CodUtente);
			}
			oCodUtente.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(oCodUtente);

			SqlParameter oValoreAttributo;
			if (_ValoreAttributo == null)
			{
				oValoreAttributo = new SqlParameter("@ValoreAttributo", DBNull.Value);
			}
			else
			{
				oValoreAttributo = new SqlParameter("@ValoreAttributo", _ValoreAttributo);
			}
			oValoreAttributo.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(oValoreAttributo);

			SqlParameter oCodDitta;
			if (_CodDitta == null)
			{
				oCodDitta = new SqlParameter("@CodDitta", DBNull.Value);
			}
			else
			{
				oCodDitta = new SqlParameter("@CodDitta", _CodDitta);
			}
			oCodDitta.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(oCodDitta);

			SqlParameter oProgressivo;
			if (_Progressivo == null)
			{
				oProgressivo = new SqlParameter("@Progressivo", DBNull.Value);
			}
			else
			{
				oProgressivo = new SqlParameter("@Progressivo", _Progressivo);
			}
			oProgressivo.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(oProgressivo);

			SqlParameter oLettura;
			if (_Lettura == null)
			{
				oLettura = new SqlParameter("@Lettura", DBNull.Value);
			}
			else
			{
				oLettura = new SqlParameter("@Lettura", _Lettura);
			}
			oLettura.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(oLettura);

			SqlParameter oScrittura;
			if (_Scrittura == null)
			{
				oScrittura = new SqlParameter("@Scrittura", DBNull.Value);
			}
			else
			{
				oScrittura = new SqlParameter("@Scrittura", _Scrittura);
			}
			oScrittura.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(oScrittura);

			SqlParameter oCopiaFile;
			if (_CopiaFile == null)
			{
				oCopiaFile = new SqlParameter("@CopiaFile", DBNull.Value);
			}
			else
			{
				oCopiaFile = new SqlParameter("@CopiaFile", _CopiaFile);
			}
			oCopiaFile.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(oCopiaFile);

			SqlParameter oCodGruppo;
			if (_CodGruppo == null)
			{
				oCodGruppo = new SqlParameter("@CodGruppo", DBNull.Value);
			}
			else
			{
				oCodGruppo = new SqlParameter("@CodGruppo", _CodGruppo);
			}
			oCodGruppo.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(oCodGruppo);

			SqlParameter oOperatore;
			if (_Operatore == null)
			{
				oOperatore = new SqlParameter("@Operatore", DBNull.Value);
			}
			else
			{
				oOperatore = new SqlParameter("@Operatore", _Operatore);
			}
			oOperatore.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(oOperatore);

			SqlParameter oValoreAttributo2;
			if (_ValoreAttributo2 == null)
			{
				oValoreAttributo2 = new SqlParameter("@ValoreAttributo2", DBNull.Value);
			}
			else
			{
				oValoreAttributo2 = new SqlParameter("@ValoreAttributo2", _ValoreAttributo2);
			}
			oValoreAttributo2.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(oValoreAttributo2);

			SqlParameter oOrdinamento;
			if (_Ordinamento == null)
			{
				oOrdinamento = new SqlParameter("@Ordinamento", DBNull.Value);
			}
			else
			{
				oOrdinamento = new SqlParameter("@Ordinamento", _Ordinamento);
			}
			oOrdinamento.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(oOrdinamento);
		}

		public SqlCommand GetInsertCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			cmd.CommandText = "INSERT INTO UtenteVisibilita(CodCategoria, CodCampo, CodUtente, ValoreAttributo, CodDitta, Lettura, Scrittura, CopiaFile, CodGruppo, Operatore, ValoreAttributo2, Ordinamento) VALUES (@CodCategoria, @CodCampo, @CodUtente, @ValoreAttributo, @CodDitta, @Lettura, @Scrittura, @CopiaFile, @CodGruppo, @Operatore, @ValoreAttributo2, @Ordinamento) SELECT @@IDENTITY ";
			return cmd;
		}

		public int Insert()
		{
			// Returns the new Progressivo, stores it in this object and clears IsNew, so a
			// second Save updates the same row.
			int nuovoProgressivo = Convert.ToInt32(BranotorSql.ExecuteScalar(GetInsertCommand()).ToString());
			this._Progressivo = nuovoProgressivo;
			this._IsNew = false;
			return nuovoProgressivo;
		}

		/// <summary>
		/// Writes every column except the key. If Progressivo is null, the WHERE compares with NULL
		/// and matches no row. Unlike Insert, it leaves IsNew unchanged.
		/// </summary>
		public SqlCommand GetUpdateCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			cmd.CommandText = "UPDATE UtenteVisibilita SET CodCategoria = @CodCategoria,CodCampo = @CodCampo,CodUtente = @CodUtente,ValoreAttributo = @ValoreAttributo,CodDitta = @CodDitta,Lettura = @Lettura,Scrittura = @Scrittura,CopiaFile = @CopiaFile,CodGruppo = @CodGruppo,Operatore = @Operatore,ValoreAttributo2 = @ValoreAttributo2,Ordinamento = @Ordinamento WHERE Progressivo = @Progressivo";			return cmd;
		}

		public int Update()
		{
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}

		/// <summary>
		/// Needs only the key, so it skips Verifica and the other parameters.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand cmd = new SqlCommand();

			SqlParameter oProgressivo;
			if (_Progressivo == null)
			{
				oProgressivo = new SqlParameter("@Progressivo", DBNull.Value);
			}
			else
			{
				oProgressivo = new SqlParameter("@Progressivo", _Progressivo);
			}
			oProgressivo.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(oProgressivo);

			cmd.CommandText = "DELETE UtenteVisibilita WHERE Progressivo = @Progressivo";						return cmd;
		}

		public int Delete()
		{
			return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}

		public void Save()
		{
			if (IsNew) Insert(); else Update();
		}

		/// <summary>
		/// Only builds the command. Running it does not update Progressivo or IsNew, which Insert
		/// and Save do.
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			if (IsNew) return GetInsertCommand(); else return GetUpdateCommand();
		}

		/// <summary>
		/// Checks string lengths against the column limits also listed in GetLength. Null or empty
		/// strings are skipped. For example, a six-character Lettura throws, while "S" passes.
		/// </summary>
		private void Verifica()
		{
			if (! string.IsNullOrEmpty(_CodUtente)) if (_CodUtente.Length > 50) throw new Exception("Campo CodUtente: la lunghezza eccede i 50 caratteri consentiti");
			if (! string.IsNullOrEmpty(_ValoreAttributo)) if (_ValoreAttributo.Length > 200) throw new Exception("Campo ValoreAttributo: la lunghezza eccede i 200 caratteri consentiti");
			if (! string.IsNullOrEmpty(_CodDitta)) if (_CodDitta.Length > 15) throw new Exception("Campo CodDitta: la lunghezza eccede i 15 caratteri consentiti");
			if (! string.IsNullOrEmpty(_Lettura)) if (_Lettura.Length > 1) throw new Exception("Campo Lettura: la lunghezza eccede i 1 caratteri consentiti");
			if (! string.IsNullOrEmpty(_Scrittura)) if (_Scrittura.Length > 1) throw new Exception("Campo Scrittura: la lunghezza eccede i 1 caratteri consentiti");
			if (! string.IsNullOrEmpty(_CopiaFile)) if (_CopiaFile.Length > 1) throw new Exception("Campo CopiaFile: la lunghezza eccede i 1 caratteri consentiti");
			if (! string.IsNullOrEmpty(_CodGruppo)) if (_CodGruppo.Length > 50) throw new Exception("Campo CodGruppo: la lunghezza eccede i 50 caratteri consentiti");
			if (! string.IsNullOrEmpty(_Operatore)) if (_Operatore.Length > 10) throw new Exception("Campo Operatore: la lunghezza eccede i 10 caratteri consentiti");
			if (! string.IsNullOrEmpty(_ValoreAttributo2)) if (_ValoreAttributo2.Length > 200) throw new Exception("Campo ValoreAttributo2: la lunghezza eccede i 200 caratteri consentiti");
		}

		/// <summary>
		/// Gives the same limits Verifica checks, by column name. Numeric columns and unknown names
		/// return -1.
		/// </summary>
		public static int GetLength(string campo)
		{
			if (campo == "CodUtente")
			{
				return 50;
			}
			else if (campo == "ValoreAttributo")
			{
				return 200;
			}
			else if (campo == "CodDitta")
			{
				return 15;
			}
			else if (campo == "Lettura")
			{
				return 1;
			}
			else if (campo == "Scrittura")
			{
				return 1;
			}
			else if (campo == "CopiaFile")
			{
				return 1;
			}
			else if (campo == "CodGruppo")
			{
				return 50;
			}
			else if (campo == "Operatore")
			{
				return 10;
			}
			else if (campo == "ValoreAttributo2")
			{
				return 200;
			}
			else return -1;
		}

		/// <summary>
		/// Column names as used in the SQL text, for callers that build filters or orderings.
		/// </summary>
		public struct Columns
		{
			public const string CodCategoria = "CodCategoria";
			public const string CodCampo = "CodCampo";
			public const string CodUtente = "CodUtente";
			public const string ValoreAttributo = "ValoreAttributo";
			public const string CodDitta = "CodDitta";
			public const string Progressivo = "Progressivo";
			public const string Lettura = "Lettura";
			public const string Scrittura = "Scrittura";
			public const string CopiaFile = "CopiaFile";
			public const string CodGruppo = "CodGruppo";
			public const string Operatore = "Operatore";
			public const string ValoreAttributo2 = "ValoreAttributo2";
			public const string Ordinamento = "Ordinamento";
		}
	}
}
