/*
 * Maps rows of the ASFD_Parametri table to ASFD_Parametri objects and writes them back with
 * parameterized INSERT, UPDATE and DELETE commands. Every read ends in GetByDataReader, which
 * opens its own connection, turns each reader row into an object through GetByReaderRow and
 * returns an ASFD_Parametri_Collection; ASFD_Parametri_Query builds the filtered SELECT that
 * GetByPk, GetCollection and the GetPathBase getters pass to it. Writes bind one parameter per
 * column in AddParameters after Verifica has checked string lengths. The IsNew flag, true after
 * the public constructor and false after a read, makes Save choose between Insert and Update.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace DB
{
	#region ASFD_Parametri

	/// <summary>
	/// La classe rappresenta il risultato di un interrogazioni sulla tabella: ASFD_Parametri
	/// </summary>
	public class ASFD_Parametri : EntityGeneric
	{
		#region Fields

		/// <summary>
		/// Nullable key; the constructor leaves it null, and AddParameters and GetDeleteCommand
		/// bind a null value as DBNull.
		/// </summary>
		private int? _id;
		private string _PathBaseFileFirmati;
		private string _PathBaseLottiFirmati;
		private string _PathBaseLottiMasterizzati;
		/// <summary>
		/// Nullable date, but the constructor starts it at 1 January 1900, and a NULL column read
		/// from the database keeps that value instead of null.
		/// </summary>
		private DateTime? _UltimaModificaTipiDocumento;
		/// <summary>
		/// This and the other flag fields hold one-character codes; Verifica rejects any longer
		/// value before an insert or update.
		/// </summary>
		private string _ControlloValiditaCertificatoFirmaDigitale;
		private string _VerificaCRL;
		private string _RichiediTimestamp;
		private string _ProgrNumericiDaUno;
		private string _ServizioArchiviazioneSostitutiva;
		private string _PathBaseFilePostel;
		private string _CreazioneXmlPostelInChiusuraLotti;
		private string _CodGruppo;
		#endregion
		/// <summary>
		/// True for objects built by the public constructor and false for objects built by
		/// GetByReaderRow; Save and GetSaveCommand branch on it.
		/// </summary>
		private bool _IsNew;

		#region Properties

		public int? id
		{
			get { return _id; }
			set { _id = value; }
		}
		public string PathBaseFileFirmati
		{
			get { return _PathBaseFileFirmati; }
			set { _PathBaseFileFirmati = value; }
		}
		public string PathBaseLottiFirmati
		{
			get { return _PathBaseLottiFirmati; }
			set { _PathBaseLottiFirmati = value; }
		}
		public string PathBaseLottiMasterizzati
		{
			get { return _PathBaseLottiMasterizzati; }
			set { _PathBaseLottiMasterizzati = value; }
		}
		public DateTime? UltimaModificaTipiDocumento
		{
			get { return _UltimaModificaTipiDocumento; }
			set { _UltimaModificaTipiDocumento = value; }
		}
		public string UltimaModificaTipiDocumento_Str
		{
			// String form for binding; setting it parses the text back and stores null when
			// BranotorConvert cannot read it.
			get { return BranotorConvert.ToDataString(_UltimaModificaTipiDocumento); }
			set { _UltimaModificaTipiDocumento = BranotorConvert.ToDatetimeOrNull(value); }
		}
		public string ControlloValiditaCertificatoFirmaDigitale
		{
			get { return _ControlloValiditaCertificatoFirmaDigitale; }
			set { _ControlloValiditaCertificatoFirmaDigitale = value; }
		}
		public string VerificaCRL
		{
			get { return _VerificaCRL; }
			set { _VerificaCRL = value; }
		}
		public string RichiediTimestamp
		{
			get { return _RichiediTimestamp; }
			set { _RichiediTimestamp = value; }
		}
		public string ProgrNumericiDaUno
		{
			get { return _ProgrNumericiDaUno; }
			set { _ProgrNumericiDaUno = value; }
		}
		public string ServizioArchiviazioneSostitutiva
		{
			get { return _ServizioArchiviazioneSostitutiva; }
			set { _ServizioArchiviazioneSostitutiva = value; }
		}
		public string PathBaseFilePostel
		{
			get { return _PathBaseFilePostel; }
			set { _PathBaseFilePostel = value; }
		}
		public string CreazioneXmlPostelInChiusuraLotti
		{
			get { return _CreazioneXmlPostelInChiusuraLotti; }
			set { _CreazioneXmlPostelInChiusuraLotti = value; }
		}
		public string CodGruppo
		{
			get { return _CodGruppo; }
			set { _CodGruppo = value; }
		}
		/// <summary>
		/// Restituisce 0 se il campo è null, altrimenti il campo
		/// </summary>
		public int NN_id
		{
			// Convert.ToInt32 on a null int? receives a null object and returns 0, so an object
			// whose id was never set reports 0 here.
			get
			{
				try { return Convert.ToInt32(_id); }
				catch { return 0; }
			}
		}
		/// <summary>
		/// Restituisce 1/1/1900 se il campo è null, altrimenti il campo
		/// </summary>
		public DateTime NN_UltimaModificaTipiDocumento
		{
			get
			{
				try { return Convert.ToDateTime(_UltimaModificaTipiDocumento); }
				catch { return new DateTime(1900, 1, 1); }
			}
		}
		/// <summary>
		/// Settable by callers, so an object built with the constructor can be flagged as existing
		/// to make Save issue an UPDATE on its id.
		/// </summary>
		public bool IsNew { get { return _IsNew; } set { _IsNew = value; } }


		#endregion

		#region Constructors

		public ASFD_Parametri()
		{
			// Every string field gets a non-null default, so AddParameters binds values rather
			// than DBNull for a fresh object; id is not set, so an Insert without assigning it
			// sends NULL for id.
			_IsNew = true;
			_PathBaseFileFirmati = "";
			_PathBaseLottiFirmati = "";
			_PathBaseLottiMasterizzati = "";
			// Parsing with the it-IT culture fixes the day and month order, so the default is 1
			// January 1900 whatever culture the process runs under.
			_UltimaModificaTipiDocumento = DateTime.Parse("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
			// Each flag default is a single character, inside the one-character limit Verifica
			// enforces.
			_ControlloValiditaCertificatoFirmaDigitale = "S";
			_VerificaCRL = "N";
			_RichiediTimestamp = "N";
			_ProgrNumericiDaUno = "S";
			_ServizioArchiviazioneSostitutiva = "B";
			_PathBaseFilePostel = "";
			_CreazioneXmlPostelInChiusuraLotti = "S";
			_CodGruppo = "";
		}
		/// <summary>
		/// Builds one object from the reader's current row. A DBNull column leaves the constructor
		/// default in place, so a NULL VerificaCRL comes back as "N" and a NULL PathBaseFilePostel
		/// as an empty string. Every column named here must be in the result set, or the reader
		/// indexer throws; the SELECT * queries in this file return them all.
		/// </summary>
		private static ASFD_Parametri GetByReaderRow(SqlDataReader rd)
		{
			ASFD_Parametri x = new ASFD_Parametri();
			if (rd[Columns.id] != DBNull.Value) x.id = Convert.ToInt32(rd[Columns.id]);
			if (rd[Columns.PathBaseFileFirmati] != DBNull.Value) x.PathBaseFileFirmati = Convert.ToString(rd[Columns.PathBaseFileFirmati]);
			if (rd[Columns.PathBaseLottiFirmati] != DBNull.Value) x.PathBaseLottiFirmati = Convert.ToString(rd[Columns.PathBaseLottiFirmati]);
			if (rd[Columns.PathBaseLottiMasterizzati] != DBNull.Value) x.PathBaseLottiMasterizzati = Convert.ToString(rd[Columns.PathBaseLottiMasterizzati]);
			if (rd[Columns.UltimaModificaTipiDocumento] != DBNull.Value) x.UltimaModificaTipiDocumento = Convert.ToDateTime(rd[Columns.UltimaModificaTipiDocumento]);
			if (rd[Columns.ControlloValiditaCertificatoFirmaDigitale] != DBNull.Value) x.ControlloValiditaCertificatoFirmaDigitale = Convert.ToString(rd[Columns.ControlloValiditaCertificatoFirmaDigitale]);
			if (rd[Columns.VerificaCRL] != DBNull.Value) x.VerificaCRL = Convert.ToString(rd[Columns.VerificaCRL]);
			if (rd[Columns.RichiediTimestamp] != DBNull.Value) x.RichiediTimestamp = Convert.ToString(rd[Columns.RichiediTimestamp]);
			if (rd[Columns.ProgrNumericiDaUno] != DBNull.Value) x.ProgrNumericiDaUno = Convert.ToString(rd[Columns.ProgrNumericiDaUno]);
			if (rd[Columns.ServizioArchiviazioneSostitutiva] != DBNull.Value) x.ServizioArchiviazioneSostitutiva = Convert.ToString(rd[Columns.ServizioArchiviazioneSostitutiva]);
			if (rd[Columns.PathBaseFilePostel] != DBNull.Value) x.PathBaseFilePostel = Convert.ToString(rd[Columns.PathBaseFilePostel]);
			if (rd[Columns.CreazioneXmlPostelInChiusuraLotti] != DBNull.Value) x.CreazioneXmlPostelInChiusuraLotti = Convert.ToString(rd[Columns.CreazioneXmlPostelInChiusuraLotti]);
			if (rd[Columns.CodGruppo] != DBNull.Value) x.CodGruppo = Convert.ToString(rd[Columns.CodGruppo]);
			// Marks the object as loaded, so a later Save runs UPDATE matched on its id.
			x.IsNew = false;
			return x;
		}
		#endregion

		#region Static Methods

		/// <summary>
		/// Restituisce tutti i record della tabella ASFD_Parametri
		/// </summary>
		public static ASFD_Parametri_Collection GetAllCollection()
		{
			// No connection is set on the command; GetByDataReader attaches its own.
			return GetByDataReader(new SqlCommand("SELECT * FROM ASFD_Parametri "));
		}
		/// <summary>
		/// Restituisce tutti i record della tabella ASFD_Parametri, ordinati dall'utente
		/// </summary>
		/// <param name="ColsOrder">Colonne per l'ordinamento. Es. "id asc, Nome desc"</param>
		public static ASFD_Parametri_Collection GetAllCollection_Ord(string ColsOrder)
		{
			// ColsOrder is pasted into the SQL text, since ORDER BY columns cannot be parameters,
			// so it goes through CheckColsOrder first.
			return GetByDataReader(new SqlCommand("SELECT * FROM ASFD_Parametri ORDER BY " + CheckColsOrder(ColsOrder) + " "));
		}
		/// <summary>
		/// Returns the rows through BranotorSql.ExecuteReader without GetByReaderRow, so the
		/// constructor defaults are not applied to NULL columns here.
		/// </summary>
		public static DataTable GetAllDatatable()
		{
			return BranotorSql.ExecuteReader("SELECT * FROM ASFD_Parametri");
		}
		/// <summary>
		/// Restituisce tutti i record della tabella ASFD_Parametri
		/// </summary>
		/// <param name="ColsOrder">Colonne per l'ordinamento. Es. "id asc, Nome desc"</param>
		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			return BranotorSql.ExecuteReader("SELECT * FROM ASFD_Parametri ORDER BY " + CheckColsOrder(ColsOrder) + " ");
		}
		/// <summary>
		/// Ammette nell'ordinamento solo nomi di colonna, spazi, virgole, punti e parentesi quadre
		/// </summary>
		private static string CheckColsOrder(string ColsOrder)
		{
			// Throws ArgumentException at the first character that is not a letter, digit, space,
			// comma, period, underscore or square bracket. For example "id desc, [CodGruppo] asc"
			// is returned unchanged, while "id; x" fails on the semicolon. A null ColsOrder skips
			// the loop and is returned as null.
			if (ColsOrder != null)
				foreach (char ch in ColsOrder)
					if (!char.IsLetterOrDigit(ch) && " ,._[]".IndexOf(ch) < 0)
						throw new ArgumentException("Ordinamento non valido: " + ColsOrder);
			return ColsOrder;
		}
		/// <summary>
		/// Runs cmd on a new connection built from BranotorSql.ConnectionString, replacing any
		/// connection already on cmd, and maps the rows in reader order. An empty result gives an
		/// empty collection, never null.
		/// </summary>
		public static ASFD_Parametri_Collection GetByDataReader(SqlCommand cmd)
		{
			ASFD_Parametri_Collection coll = new ASFD_Parametri_Collection();
			SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = cn;
			// Open is called before the try, so a failure to open reaches the caller as the
			// original exception, not the wrapped one.
			cn.Open();
			// The optional totaleRigheQuery column is looked at only on the first row.
			bool first = true;
			try
			{
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
					if (first)
					{
						first = false;
						// Commands without a totaleRigheQuery column make this lookup throw; the
						// exception is swallowed and TotaleRighePerPaginazione stays 0. A value
						// that is not a boxed Int32 is ignored the same way.
						try { coll.TotaleRighePerPaginazione = (Int32)rd["totaleRigheQuery"]; }
						catch { }
					}
					coll.Add(GetByReaderRow(rd));
				}
			}
			catch (SqlException sqlExc)
			{
				// Both catch blocks rethrow a plain Exception with the same message and the
				// original as InnerException, so callers cannot catch SqlException by type.
				throw new Exception(sqlExc.Message, sqlExc);
			}
			catch (Exception exc)
			{
				throw new Exception(exc.Message, exc);
			}
			finally
			{
				// The reader may be null if ExecuteReader itself threw; it is closed before the
				// connection.
				if (rd != null && !rd.IsClosed) rd.Close();
				cn.Close();
				cn.Dispose();
			}
			return coll;
		}
		public static ASFD_Parametri GetByPk(object par_id)
		{
			// Adds an equality condition on id and returns the first match, or null when no row
			// has that id.
			ASFD_Parametri_Query qry = new ASFD_Parametri_Query();
			qry.AddWhereUguale("id", par_id);
			ASFD_Parametri_Collection coll = qry.GetCollection();
			if (coll.Count > 0) return coll[0];
			else return null;
		}


		/// <summary>
		/// Add parameter to SqlCommand
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
			// Each column gets one parameter named "@" plus its Columns constant, with a null
			// field bound as DBNull. These names must match the placeholders in GetInsertCommand
			// and GetUpdateCommand, and each SqlDbType matches the type registered in
			// ASFD_Parametri_Query.
			SqlParameter prm;
			if (_id == null)
			{
				prm = new SqlParameter("@" + Columns.id, DBNull.Value);
			}
			else
			{
				prm = new SqlParameter("@" + Columns.id, _id);
			}
			prm.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(prm);
			if (_PathBaseFileFirmati == null)
			{
				prm = new SqlParameter("@" + Columns.PathBaseFileFirmati, DBNull.Value);
			}
			else
			{
				prm = new SqlParameter("@" + Columns.PathBaseFileFirmati, _PathBaseFileFirmati);
			}
			prm.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prm);
			if (_PathBaseLottiFirmati == null)
			{
				prm = new SqlParameter("@" + Columns.PathBaseLottiFirmati, DBNull.Value);
			}
			else
			{
				prm = new SqlParameter("@" + Columns.PathBaseLottiFirmati, _PathBaseLottiFirmati);
			}
			prm.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prm);
			if (_PathBaseLottiMasterizzati == null)
			{
				prm = new SqlParameter("@" + Columns.PathBaseLottiMasterizzati, DBNull.Value);
			}
			else
			{
				prm = new SqlParameter("@" + Columns.PathBaseLottiMasterizzati, _PathBaseLottiMasterizzati);
			}
			prm.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prm);
			if (_UltimaModificaTipiDocumento == null)
			{
				prm = new SqlParameter("@" + Columns.UltimaModificaTipiDocumento, DBNull.Value);
			}
			else
			{
				prm = new SqlParameter("@" + Columns.UltimaModificaTipiDocumento, _UltimaModificaTipiDocumento);
			}
			// With the constructor default, an unchanged object sends 1 January 1900 here, not
			// NULL.
			prm.SqlDbType = SqlDbType.DateTime;
			cmd.Parameters.Add(prm);
			if (_ControlloValiditaCertificatoFirmaDigitale == null)
			{
				prm = new SqlParameter("@" + Columns.ControlloValiditaCertificatoFirmaDigitale, DBNull.Value);
			}
			else
			{
				prm = new SqlParameter("@" + Columns.ControlloValiditaCertificatoFirmaDigitale, _ControlloValiditaCertificatoFirmaDigitale);
			}
			prm.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prm);
			if (_VerificaCRL == null)
			{
				prm = new SqlParameter("@" + Columns.VerificaCRL, DBNull.Value);
			}
			else
			{
				prm = new SqlParameter("@" + Columns.VerificaCRL, _VerificaCRL);
			}
			prm.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prm);
			if (_RichiediTimestamp == null)
			{
				prm = new SqlParameter("@" + Columns.RichiediTimestamp, DBNull.Value);
			}
			else
			{
				prm = new SqlParameter("@" + Columns.RichiediTimestamp, _RichiediTimestamp);
			}
			prm.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prm);
			if (_ProgrNumericiDaUno == null)
			{
				prm = new SqlParameter("@" + Columns.ProgrNumericiDaUno, DBNull.Value);
			}
			else
			{
				prm = new SqlParameter("@" + Columns.ProgrNumericiDaUno, _ProgrNumericiDaUno);
			}
			prm.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prm);
			if (_ServizioArchiviazioneSostitutiva == null)
			{
				prm = new SqlParameter("@" + Columns.ServizioArchiviazioneSostitutiva, DBNull.Value);
			}
			else
			{
				prm = new SqlParameter("@" + Columns.ServizioArchiviazioneSostitutiva, _ServizioArchiviazioneSostitutiva);
			}
			prm.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prm);
			if (_PathBaseFilePostel == null)
			{
				prm = new SqlParameter("@" + Columns.PathBaseFilePostel, DBNull.Value);
			}
			else
			{
				prm = new SqlParameter("@" + Columns.PathBaseFilePostel, _PathBaseFilePostel);
			}
			prm.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prm);
			if (_CreazioneXmlPostelInChiusuraLotti == null)
			{
				prm = new SqlParameter("@" + Columns.CreazioneXmlPostelInChiusuraLotti, DBNull.Value);
			}
			else
			{
				prm = new SqlParameter("@" + Columns.CreazioneXmlPostelInChiusuraLotti, _CreazioneXmlPostelInChiusuraLotti);
			}
			prm.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prm);
			if (_CodGruppo == null)
			{
				prm = new SqlParameter("@" + Columns.CodGruppo, DBNull.Value);
			}
			else
			{
				prm = new SqlParameter("@" + Columns.CodGruppo, _CodGruppo);
			}
			prm.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prm);
		}

		/// <summary>
		/// Restituisce il comando per inserire un nuovo record nella tabella
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
			// Validation runs before any parameter is built, so an oversized field throws and no
			// command is returned.
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// id is written from the field, so the caller supplies the key; an object built with
			// the constructor sends NULL for it unless id was assigned.
			cmd.CommandText = "INSERT INTO ASFD_Parametri(id, PathBaseFileFirmati, PathBaseLottiFirmati, PathBaseLottiMasterizzati, UltimaModificaTipiDocumento, ControlloValiditaCertificatoFirmaDigitale, VerificaCRL, RichiediTimestamp, ProgrNumericiDaUno, ServizioArchiviazioneSostitutiva, PathBaseFilePostel, CreazioneXmlPostelInChiusuraLotti, CodGruppo) VALUES (@id, @PathBaseFileFirmati, @PathBaseLottiFirmati, @PathBaseLottiMasterizzati, @UltimaModificaTipiDocumento, @ControlloValiditaCertificatoFirmaDigitale, @VerificaCRL, @RichiediTimestamp, @ProgrNumericiDaUno, @ServizioArchiviazioneSostitutiva, @PathBaseFilePostel, @CreazioneXmlPostelInChiusuraLotti, @CodGruppo)";
			return cmd;
		}

		/// <summary>
		/// Inserisce un nuovo record nella tabella
		/// </summary>
		public int Insert()
		{
			// Insert does not clear IsNew, so a second Save on the same object issues another
			// INSERT.
			return BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}

		/// <summary>
		/// Restituisce il comando per modificare i dati di un record nella tabella
		/// </summary>
		public SqlCommand GetUpdateCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// Every non-key column is overwritten from the fields, so a partly filled object
			// writes its defaults or NULLs over the stored values; id appears only in the WHERE
			// clause. With a null id the condition compares against NULL and matches no row under
			// standard SQL NULL comparison.
			cmd.CommandText = "UPDATE ASFD_Parametri SET " +
				Columns.PathBaseFileFirmati + " = @" + Columns.PathBaseFileFirmati + "," +
				Columns.PathBaseLottiFirmati + " = @" + Columns.PathBaseLottiFirmati + "," +
				Columns.PathBaseLottiMasterizzati + " = @" + Columns.PathBaseLottiMasterizzati + "," +
				Columns.UltimaModificaTipiDocumento + " = @" + Columns.UltimaModificaTipiDocumento + "," +
				Columns.ControlloValiditaCertificatoFirmaDigitale + " = @" + Columns.ControlloValiditaCertificatoFirmaDigitale + "," +
				Columns.VerificaCRL + " = @" + Columns.VerificaCRL + "," +
				Columns.RichiediTimestamp + " = @" + Columns.RichiediTimestamp + "," +
				Columns.ProgrNumericiDaUno + " = @" + Columns.ProgrNumericiDaUno + "," +
				Columns.ServizioArchiviazioneSostitutiva + " = @" + Columns.ServizioArchiviazioneSostitutiva + "," +
				Columns.PathBaseFilePostel + " = @" + Columns.PathBaseFilePostel + "," +
				Columns.CreazioneXmlPostelInChiusuraLotti + " = @" + Columns.CreazioneXmlPostelInChiusuraLotti + " ," +Columns.CodGruppo+"=@"+Columns.CodGruppo+
				" WHERE " + Columns.id + " = @" + Columns.id + "";
			return cmd;
		}

		/// <summary>
		/// Aggiorna un record presente nella tabella
		/// </summary>
		public int Update()
		{
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}

		/// <summary>
		/// Restituisce il comando per cancellare un record nella tabella.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			// Only @id is bound; Verifica is not called because no other field is sent.
			SqlCommand cmd = new SqlCommand();
			SqlParameter prm;
			if (_id == null)
			{
				prm = new SqlParameter("@" + Columns.id, DBNull.Value);
			}
			else
			{
				prm = new SqlParameter("@" + Columns.id, _id);
			}
			prm.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(prm);
			cmd.CommandText = "DELETE ASFD_Parametri WHERE " + Columns.id + " = @" + Columns.id + "";
			return cmd;
		}

		/// <summary>
		/// Rimuove un record presente nella tabella
		/// </summary>
		public int Delete()
		{
			// The object keeps its fields and IsNew after the row is deleted.
			return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}
		/// <summary>
		/// Se il record è nuovo
		/// 	Inserisce il record.
		/// Altrimenti
		/// 	Aggiorna il record.
		/// </summary>
		public void Save()
		{
			if (IsNew) Insert();
			else Update();
		}
		/// <summary>
		/// Se il record è nuovo
		/// 	Restituisce il comando INSERT
		/// Altrimenti
		/// 	Restituisce il comando UPDATE
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			// Returns the command without a connection, leaving the caller to attach one and run
			// it.
			if (IsNew) return GetInsertCommand();
			else return GetUpdateCommand();
		}
		/// <summary>
		/// Effettua la verifica del contenuto dei campi valorizzati. Se la verifica fallisce viene lanciata un'eccezione
		/// </summary>
		private void Verifica()
		{
			// Null and empty strings skip the check. The limits are 170 for the four path fields,
			// 1 for the six flag fields and 50 for CodGruppo, the same values GetLength reports; a
			// 171-character PathBaseFileFirmati throws. id and UltimaModificaTipiDocumento are not
			// checked.
			if (!String.IsNullOrEmpty(_PathBaseFileFirmati)) if (_PathBaseFileFirmati.Length > 170) throw new Exception("Campo PathBaseFileFirmati: la lunghezza eccede i 170 caratteri consentiti");
			if (!String.IsNullOrEmpty(_PathBaseLottiFirmati)) if (_PathBaseLottiFirmati.Length > 170) throw new Exception("Campo PathBaseLottiFirmati: la lunghezza eccede i 170 caratteri consentiti");
			if (!String.IsNullOrEmpty(_PathBaseLottiMasterizzati)) if (_PathBaseLottiMasterizzati.Length > 170) throw new Exception("Campo PathBaseLottiMasterizzati: la lunghezza eccede i 170 caratteri consentiti");
			if (!String.IsNullOrEmpty(_ControlloValiditaCertificatoFirmaDigitale)) if (_ControlloValiditaCertificatoFirmaDigitale.Length > 1) throw new Exception("Campo ControlloValiditaCertificatoFirmaDigitale: la lunghezza eccede i 1 caratteri consentiti");
			if (!String.IsNullOrEmpty(_VerificaCRL)) if (_VerificaCRL.Length > 1) throw new Exception("Campo VerificaCRL: la lunghezza eccede i 1 caratteri consentiti");
			if (!String.IsNullOrEmpty(_RichiediTimestamp)) if (_RichiediTimestamp.Length > 1) throw new Exception("Campo RichiediTimestamp: la lunghezza eccede i 1 caratteri consentiti");
			if (!String.IsNullOrEmpty(_ProgrNumericiDaUno)) if (_ProgrNumericiDaUno.Length > 1) throw new Exception("Campo ProgrNumericiDaUno: la lunghezza eccede i 1 caratteri consentiti");
			if (!String.IsNullOrEmpty(_ServizioArchiviazioneSostitutiva)) if (_ServizioArchiviazioneSostitutiva.Length > 1) throw new Exception("Campo ServizioArchiviazioneSostitutiva: la lunghezza eccede i 1 caratteri consentiti");
			if (!String.IsNullOrEmpty(_PathBaseFilePostel)) if (_PathBaseFilePostel.Length > 170) throw new Exception("Campo PathBaseFilePostel: la lunghezza eccede i 170 caratteri consentiti");
			if (!String.IsNullOrEmpty(_CreazioneXmlPostelInChiusuraLotti)) if (_CreazioneXmlPostelInChiusuraLotti.Length > 1) throw new Exception("Campo CreazioneXmlPostelInChiusuraLotti: la lunghezza eccede i 1 caratteri consentiti");
			if (!String.IsNullOrEmpty(_CodGruppo)) if (_CodGruppo.Length > 50) throw new Exception("Campo CodGruppo: la lunghezza eccede i 50 caratteri consentiti");
		}
		/// <summary>
		/// Restituisce la lunghezza attribuita in fase di creazione al campo. Se il campo non esiste, ritorna -1 
		/// </summary>
		public static int GetLength(string campo)
		{
			// Uses case-sensitive ordinal string equality against the Columns constants, so
			// GetLength("CodGruppo") is 50 but "codgruppo" gives -1. id and
			// UltimaModificaTipiDocumento also give -1. These values must stay in step with
			// Verifica.
			if (campo == Columns.PathBaseFileFirmati)
			{
				return 170;
			}
			else if (campo == Columns.PathBaseLottiFirmati)
			{
				return 170;
			}
			else if (campo == Columns.PathBaseLottiMasterizzati)
			{
				return 170;
			}
			else if (campo == Columns.ControlloValiditaCertificatoFirmaDigitale)
			{
				return 1;
			}
			else if (campo == Columns.VerificaCRL)
			{
				return 1;
			}
			else if (campo == Columns.RichiediTimestamp)
			{
				return 1;
			}
			else if (campo == Columns.ProgrNumericiDaUno)
			{
				return 1;
			}
			else if (campo == Columns.ServizioArchiviazioneSostitutiva)
			{
				return 1;
			}
			else if (campo == Columns.PathBaseFilePostel)
			{
				return 170;
			}
			else if (campo == Columns.CreazioneXmlPostelInChiusuraLotti)
			{
				return 1;
			}
			else if (campo == Columns.CodGruppo)
			{
				return 50;
			}
			else return -1;
		}

		/// <summary>
		/// Restituisce il campo PathBaseFileFirmati del primo record della tabella ASFD_Parametri
		/// </summary>
		public static string GetPathBaseFileFirmati()
		{
			// No condition is added to the query, so all rows are read and the first in reader
			// order is used. Without an ORDER BY that order is not fixed when the table holds more
			// than one row. An empty table returns null, and each of these getters runs its own
			// query.
			ASFD_Parametri_Query qry = new ASFD_Parametri_Query();
			ASFD_Parametri_Collection coll = qry.GetCollection();
			if (coll.Count > 0) return coll[0].PathBaseFileFirmati;
			else return null;
		}

		/// <summary>
		/// Restituisce il campo PathBaseFilePostel del primo record della tabella ASFD_Parametri
		/// </summary>
		public static string GetPathBaseFilePostel()
		{
			ASFD_Parametri_Query qry = new ASFD_Parametri_Query();
			ASFD_Parametri_Collection coll = qry.GetCollection();
			if (coll.Count > 0) return coll[0].PathBaseFilePostel;
			else return null;
		}

		/// <summary>
		/// Restituisce il campo PathBaseLottiFirmati del primo record della tabella ASFD_Parametri
		/// </summary>
		public static string GetPathBaseLottiFirmati()
		{
			// Same first-row lookup as GetPathBaseFileFirmati, returning a different field.
			ASFD_Parametri_Query qry = new ASFD_Parametri_Query();
			ASFD_Parametri_Collection coll = qry.GetCollection();
			if (coll.Count > 0) return coll[0].PathBaseLottiFirmati;
			else return null;
		}

		/// <summary>
		/// Restituisce il campo PathBaseLottiMasterizzati del primo record della tabella ASFD_Parametri
		/// </summary>
		public static string GetPathBaseLottiMasterizzati()
		{
			ASFD_Parametri_Query qry = new ASFD_Parametri_Query();
			ASFD_Parametri_Collection coll = qry.GetCollection();
			if (coll.Count > 0) return coll[0].PathBaseLottiMasterizzati;
			else return null;
		}
		#endregion

		/// <summary>
		/// Column names used as reader keys, parameter names and SQL text; each value must equal
		/// the database column name.
		/// </summary>
		public struct Columns
		{ 
	
			public const string id = "id";
			public const string PathBaseFileFirmati = "PathBaseFileFirmati";
			public const string PathBaseLottiFirmati = "PathBaseLottiFirmati";
			public const string PathBaseLottiMasterizzati = "PathBaseLottiMasterizzati";
			public const string UltimaModificaTipiDocumento = "UltimaModificaTipiDocumento";
			public const string ControlloValiditaCertificatoFirmaDigitale = "ControlloValiditaCertificatoFirmaDigitale";
			public const string VerificaCRL = "VerificaCRL";
			public const string RichiediTimestamp = "RichiediTimestamp";
			public const string ProgrNumericiDaUno = "ProgrNumericiDaUno";
			public const string ServizioArchiviazioneSostitutiva = "ServizioArchiviazioneSostitutiva";
			public const string PathBaseFilePostel = "PathBaseFilePostel";
			public const string CreazioneXmlPostelInChiusuraLotti = "CreazioneXmlPostelInChiusuraLotti";
			public const string CodGruppo = "CodGruppo";
		}
		/// <summary>
		/// Name of the string-form property UltimaModificaTipiDocumento_Str, which has no column of
		/// its own in the table.
		/// </summary>
		public struct ColumnsFix
		{
			public const string UltimaModificaTipiDocumento_Str = "UltimaModificaTipiDocumento_Str";
		}

		


	}

	/// <summary>
	/// Una collezione di elementi di tipo ASFD_Parametri
	/// </summary>
	[Serializable()]
	public class ASFD_Parametri_Collection : List<ASFD_Parametri>
	{
		/// <summary>
		/// Stays 0 unless GetByDataReader finds an Int32 totaleRigheQuery column in the first row.
		/// </summary>
		private int _totaleRighePerPaginazione = 0;


		public ASFD_Parametri_Collection() : base() { }

		public int TotaleRighePerPaginazione { get { return _totaleRighePerPaginazione; } set { _totaleRighePerPaginazione = value; } }

	}

	#endregion

	#region ASFD_Parametri_Query

	/// <summary>
	/// Classe che permette di effettuare ricerche specifiche nella tabella ASFD_Parametri
	/// </summary>
	public class ASFD_Parametri_Query : EntityQuery
	{

		#region Constructors

		public ASFD_Parametri_Query()
		{
			// Wraps the table in a derived table aliased with the table's own name; selectTop1
			// does the same limited to one row.
			select = "SELECT * FROM (SELECT * FROM ASFD_Parametri) AS ASFD_Parametri";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM ASFD_Parametri) AS ASFD_Parametri";
			// Registers with the base query the same SqlDbType for each column that AddParameters
			// binds.
			EntityQuery_ColumnSqlDbType colTypes = new EntityQuery_ColumnSqlDbType();
			colTypes.Add("id", SqlDbType.Int);
			colTypes.Add("PathBaseFileFirmati", SqlDbType.VarChar);
			colTypes.Add("PathBaseLottiFirmati", SqlDbType.VarChar);
			colTypes.Add("PathBaseLottiMasterizzati", SqlDbType.VarChar);
			colTypes.Add("UltimaModificaTipiDocumento", SqlDbType.DateTime);
			colTypes.Add("ControlloValiditaCertificatoFirmaDigitale", SqlDbType.VarChar);
			colTypes.Add("VerificaCRL", SqlDbType.VarChar);
			colTypes.Add("RichiediTimestamp", SqlDbType.VarChar);
			colTypes.Add("ProgrNumericiDaUno", SqlDbType.VarChar);
			colTypes.Add("ServizioArchiviazioneSostitutiva", SqlDbType.VarChar);
			colTypes.Add("PathBaseFilePostel", SqlDbType.VarChar);
			colTypes.Add("CreazioneXmlPostelInChiusuraLotti", SqlDbType.VarChar);
			colTypes.Add("CodGruppo", SqlDbType.VarChar);

			this.ColumnCollectionSqldbtype = colTypes;
		}
		#endregion

		#region Methods

		/// <summary>
		/// Restituisce gli elementi della tabella ASFD_Parametri che rispettano le condizioni riportate nelle clausole where
		/// </summary>
		public ASFD_Parametri_Collection GetCollection()
		{
			// Builds the command from the conditions added to this query and maps its rows through
			// GetByDataReader.
			return ASFD_Parametri.GetByDataReader(GetSqlCommand());
		}

		/// <summary>
		/// Restituisce gli elementi della tabella ASFD_Parametri con paginazione (che rispettano le condizioni riportate nelle clausole where)
		/// </summary>
		public ASFD_Parametri_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			// The paging total reaches the collection only if the paged command returns a
			// totaleRigheQuery column in its rows.
			return ASFD_Parametri.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}

		#endregion
	}
	#endregion

}
