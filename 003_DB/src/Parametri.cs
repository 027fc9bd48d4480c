/*
 * Maps the Parametri table to an object with one nullable field or string per column, and provides
 * helpers to read, write and look up rows. Reads take one of two paths. The static Get... helpers
 * ask Parametri_Query.GetCollection and use only its first element. GetByDataReader opens its own
 * SqlConnection and turns each reader row into an object with GetByReaderRow, marking it IsNew =
 * false. Save picks Insert or Update from IsNew; both run Verifica for string lengths and then
 * AddParameters, which binds the same 40 named parameters for the INSERT and UPDATE texts. The
 * column names and limits in Verifica, GetLength, GetByReaderRow, AddParameters, Columns and the
 * SQL strings must change together.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Utility;

namespace DB
{
	/// <summary>
	/// Each instance holds the values of one Parametri row plus the IsNew flag that decides whether
	/// saving it inserts or updates.
	/// </summary>
	public class Parametri : EntityGeneric
	{
	/// <summary>
	/// Every column is held as a nullable value or a string so that a database NULL can be
	/// represented, and AddParameters turns null back into DBNull.Value on write. The constructor
	/// gives many of these fields defaults, and those defaults survive whenever the matching column
	/// comes back NULL in GetByReaderRow.
	/// </summary>
	private System.Nullable<int> _id;
	/// <summary>
	/// Versione is a C# decimal here, but AddParameters binds it as SqlDbType.Float.
	/// </summary>
	private System.Nullable<decimal> _Versione;
	private System.Nullable<int> _instid;
	private System.Nullable<int> _IdRicercaEstesa;
	private string _CartellaAppoggioBackupDb;
	private string _DestinazioneBackup;
	private string _MessaggioAvvenutaIndicizzazione;
	private string _PathBaseFileIndicizzati;
	private string _MessaggioIndicizzazioneNonRiuscita;
	private string _Fascicoli_VisibilitaDefault;
	private System.Nullable<int> _MaxFileIndicizzatiSuCartella;
	private string _ComprimiFileInArchiviazione;
	private System.Nullable<int> _SogliaCompressione;
	private string _MessaggioCompressioneNonRiuscita;
	private string _FiltroAutomaticoInRicercaInCategoria;
	private string _RicercaAutomaticamenteFascicoli;
	private string _ValidazioneUtentiBusiness;
	private string _CartellaAggiornamenti;
	private string _AggiornamentiAutomatici;
	private System.Nullable<int> _TopGriglia;
	private string _SmtpHost;
	private string _SmtpPassword;
	private string _SmtpUserName;
	/// <summary>
	/// The port is kept as text: Verifica only checks that it has at most 255 characters, it is
	/// bound as VarChar, and nothing in this class parses it as a number.
	/// </summary>
	private string _SmtpPorta;
	private System.Nullable<int> _CancellaRevisioni;
	private System.Nullable<int> _CancellaRevisioniBatch;
	private string _BloccaModificheRevisioni;
	private string _SmtpEmailFrom;
	private string _CodGruppoRicerca;
	private string _VisualizzaTutteCategorieInRicerca;
	private string _ChiudiFormRicerca;
	private string _ControllaValidazioneXml;
	private string _AbilitaModicheStatoFE;
	private System.Nullable<int> _NumeroGiorniRecuperoEmail;
	private System.Nullable<int> _idCategoriaNotifiche;
	private System.Nullable<int> _idCategorieAllegati;
	private string _CodGruppoSuperWF;
	private string _AbilitaActiveDirectory;
	private string _urlWsDocEasy;
	private string _AggiornaStatoDocEasyAutomatico;

	/// <summary>
	/// Takes the first element of the query's collection and ignores any others. Unlike the other
	/// Get... helpers, an empty result gives 0 rather than null, while a first row whose TopGriglia
	/// is null still gives null.
	/// </summary>
	public static int? GetTopGriglia()
	{
		Parametri_Query q = new Parametri_Query();
		Parametri_Collection coll = q.GetCollection();
		if (coll.Count > 0)
			return coll[0].TopGriglia;
		else
			return 0;
	}
	//=========================================================
	public static string GetPathBaseFileIndicizzati()
	{
		// Uses the same first-row pattern, but passes the stored path through
		// ClsFunzioni.DequalifyPath before returning it. With no rows the result is null and
		// DequalifyPath is not called.
		Parametri_Query q = new Parametri_Query();
		Parametri_Collection coll = q.GetCollection();
		if (coll.Count > 0)
			return ClsFunzioni.DequalifyPath(coll[0].PathBaseFileIndicizzati);
		else
			return null;
	}
	//=========================================================
	public static int? GetMaxFileIndicizzatiSuCartella()
	{
		// Returns the raw nullable value, so callers must handle two cases that both give null: an
		// empty result and a null value in the first row. On an instance,
		// NN_MaxFileIndicizzatiSuCartella is the variant that maps null to 0.
		Parametri_Query q = new Parametri_Query();
		Parametri_Collection coll = q.GetCollection();
		if (coll.Count > 0)
			return coll[0].MaxFileIndicizzatiSuCartella;
		else
			return null;
	}

	//=========================================================
	public static string GetComprimiFileInArchiviazione()
	{
		// Returns the first row's flag string as stored, with no trimming or case change, or null
		// when the collection is empty.
		Parametri_Query q = new Parametri_Query();
		Parametri_Collection coll = q.GetCollection();
		if (coll.Count > 0)
			return coll[0].ComprimiFileInArchiviazione;
		else
			return null;
	}
	//=========================================================
	public static int? GetSogliaCompressione()
	{
		// Gives null on an empty result; otherwise gives the first row's SogliaCompressione, which
		// may itself be null.
		Parametri_Query q = new Parametri_Query();
		Parametri_Collection coll = q.GetCollection();
		if (coll.Count > 0)
			return coll[0].SogliaCompressione;
		else
			return null;
	}
	//=========================================================
	public static string GetMessaggioCompressioneNonRiuscita()
	{
		// Uses the same first-row pattern and returns null when there are no rows.
		Parametri_Query q = new Parametri_Query();
		Parametri_Collection coll = q.GetCollection();
		if (coll.Count > 0)
			return coll[0].MessaggioCompressioneNonRiuscita;
		else
			return null;
	}
	//=========================================================
	public static string GetValidazioneUtentiBusiness()
	{
		// Uses the same first-row pattern and returns the stored flag string unchanged, or null
		// when there are no rows.
		Parametri_Query q = new Parametri_Query();
		Parametri_Collection coll = q.GetCollection();
		if (coll.Count > 0)
			return coll[0].ValidazioneUtentiBusiness;
		else
			return null;
	}

	//=============================================================================
	public static Parametri GetParametriAggiornamento()
	{
		// Reads the whole table into a DataTable through TnetSql.ExecuteReader and copies only
		// Versione from the first row. Every other property keeps its constructor default and
		// IsNew stays true, so the result is not a full copy of the row.
		string s = "select * from Parametri";
		SqlCommand cmd = new SqlCommand(s);
		DataTable d = TnetSql.ExecuteReader(cmd);
		// The result stays null when the DataTable is null or has no rows, so callers must check
		// for null before reading Versione.
		Parametri obj=null;
		if (d != null)
        {
			// Only Rows[0] is used; any further rows are ignored.
			if (d.Rows.Count > 0)
			{
				obj = new Parametri();
				// Convert.ToDecimal throws InvalidCastException when given DBNull.Value, so a NULL
				// Versione makes this line throw instead of giving 0.
				obj.Versione = Convert.ToDecimal(d.Rows[0]["Versione"]);
			}
        }
		return obj;
	}
	//INIZIO NUOVA SEZIONE PROPRIETA'

	public int? id
	{
		// The accessors in this section store and return the backing field directly, with no
		// checks; length limits are enforced only later, when Verifica runs while an insert or
		// update command is built. The id is the key in the WHERE clauses of UPDATE and DELETE and
		// is also written as a column by INSERT.
		get
		{
			return this._id;
		}
		set
		{
			this._id = value;
		}
	}
	public decimal? Versione
	{
		get
		{
			return this._Versione;
		}
		set
		{
			this._Versione = value;
		}
	}
	public int? instid
	{
		get
		{
			return this._instid;
		}
		set
		{
			this._instid = value;
		}
	}
	public int? IdRicercaEstesa
	{
		get
		{
			return this._IdRicercaEstesa;
		}
		set
		{
			this._IdRicercaEstesa = value;
		}
	}
	public string CartellaAppoggioBackupDb
	{
		get
		{
			return this._CartellaAppoggioBackupDb;
		}
		set
		{
			this._CartellaAppoggioBackupDb = value;
		}
	}
	public string DestinazioneBackup
	{
		get
		{
			return this._DestinazioneBackup;
		}
		set
		{
			this._DestinazioneBackup = value;
		}
	}
	public string MessaggioAvvenutaIndicizzazione
	{
		get
		{
			return this._MessaggioAvvenutaIndicizzazione;
		}
		set
		{
			this._MessaggioAvvenutaIndicizzazione = value;
		}
	}
	/// <summary>
	/// The instance property holds the raw column text; only the static GetPathBaseFileIndicizzati
	/// applies DequalifyPath. Verifica caps this value at 170 characters.
	/// </summary>
	public string PathBaseFileIndicizzati
	{
		get
		{
			return this._PathBaseFileIndicizzati;
		}
		set
		{
			this._PathBaseFileIndicizzati = value;
		}
	}
	public string MessaggioIndicizzazioneNonRiuscita
	{
		get
		{
			return this._MessaggioIndicizzazioneNonRiuscita;
		}
		set
		{
			this._MessaggioIndicizzazioneNonRiuscita = value;
		}
	}
	public string Fascicoli_VisibilitaDefault
	{
		get
		{
			return this._Fascicoli_VisibilitaDefault;
		}
		set
		{
			this._Fascicoli_VisibilitaDefault = value;
		}
	}
	public int? MaxFileIndicizzatiSuCartella
	{
		get
		{
			return this._MaxFileIndicizzatiSuCartella;
		}
		set
		{
			this._MaxFileIndicizzatiSuCartella = value;
		}
	}
	public string ComprimiFileInArchiviazione
	{
		get
		{
			return this._ComprimiFileInArchiviazione;
		}
		set
		{
			this._ComprimiFileInArchiviazione = value;
		}
	}
	public int? SogliaCompressione
	{
		get
		{
			return this._SogliaCompressione;
		}
		set
		{
			this._SogliaCompressione = value;
		}
	}
	public string MessaggioCompressioneNonRiuscita
	{
		get
		{
			return this._MessaggioCompressioneNonRiuscita;
		}
		set
		{
			this._MessaggioCompressioneNonRiuscita = value;
		}
	}
	public string FiltroAutomaticoInRicercaInCategoria
	{
		get
		{
			return this._FiltroAutomaticoInRicercaInCategoria;
		}
		set
		{
			this._FiltroAutomaticoInRicercaInCategoria = value;
		}
	}
	public string RicercaAutomaticamenteFascicoli
	{
		get
		{
			return this._RicercaAutomaticamenteFascicoli;
		}
		set
		{
			this._RicercaAutomaticamenteFascicoli = value;
		}
	}
	public string ValidazioneUtentiBusiness
	{
		get
		{
			return this._ValidazioneUtentiBusiness;
		}
		set
		{
			this._ValidazioneUtentiBusiness = value;
		}
	}
	public string CartellaAggiornamenti
	{
		get
		{
			return this._CartellaAggiornamenti;
		}
		set
		{
			this._CartellaAggiornamenti = value;
		}
	}
	public string AggiornamentiAutomatici
	{
		get
		{
			return this._AggiornamentiAutomatici;
		}
		set
		{
			this._AggiornamentiAutomatici = value;
		}
	}
	/// <summary>
	/// The constructor default is 100. Note that the static GetTopGriglia gives 0 when there are no
	/// rows, and NN_TopGriglia gives 0 when this value is null.
	/// </summary>
	public int? TopGriglia
	{
		get
		{
			return this._TopGriglia;
		}
		set
		{
			this._TopGriglia = value;
		}
	}
	public string SmtpHost
	{
		get
		{
			return this._SmtpHost;
		}
		set
		{
			this._SmtpHost = value;
		}
	}
	/// <summary>
	/// Held and bound like any other text column, as a VarChar of at most 255 characters checked by
	/// Verifica.
	/// </summary>
	public string SmtpPassword
	{
		get
		{
			return this._SmtpPassword;
		}
		set
		{
			this._SmtpPassword = value;
		}
	}
	public string SmtpUserName
	{
		get
		{
			return this._SmtpUserName;
		}
		set
		{
			this._SmtpUserName = value;
		}
	}
	public string SmtpPorta
	{
		get
		{
			return this._SmtpPorta;
		}
		set
		{
			this._SmtpPorta = value;
		}
	}
	public int? CancellaRevisioni
	{
		get
		{
			return this._CancellaRevisioni;
		}
		set
		{
			this._CancellaRevisioni = value;
		}
	}
	public int? CancellaRevisioniBatch
	{
		get
		{
			return this._CancellaRevisioniBatch;
		}
		set
		{
			this._CancellaRevisioniBatch = value;
		}
	}
	public string BloccaModificheRevisioni
	{
		get
		{
			return this._BloccaModificheRevisioni;
		}
		set
		{
			this._BloccaModificheRevisioni = value;
		}
	}
	public string SmtpEmailFrom
	{
		get
		{
			return this._SmtpEmailFrom;
		}
		set
		{
			this._SmtpEmailFrom = value;
		}
	}
	public string CodGruppoRicerca
	{
		get
		{
			return this._CodGruppoRicerca;
		}
		set
		{
			this._CodGruppoRicerca = value;
		}
	}
	public string VisualizzaTutteCategorieInRicerca
	{
		get
		{
			return this._VisualizzaTutteCategorieInRicerca;
		}
		set
		{
			this._VisualizzaTutteCategorieInRicerca = value;
		}
	}
	public string ChiudiFormRicerca
	{
		get
		{
			return this._ChiudiFormRicerca;
		}
		set
		{
			this._ChiudiFormRicerca = value;
		}
	}
	public string ControllaValidazioneXml
	{
		get
		{
			return this._ControllaValidazioneXml;
		}
		set
		{
			this._ControllaValidazioneXml = value;
		}
	}
	public string AbilitaModicheStatoFE
	{
		get
		{
			return this._AbilitaModicheStatoFE;
		}
		set
		{
			this._AbilitaModicheStatoFE = value;
		}
	}
	public int? NumeroGiorniRecuperoEmail
	{
		get
		{
			return this._NumeroGiorniRecuperoEmail;
		}
		set
		{
			this._NumeroGiorniRecuperoEmail = value;
		}
	}
	public int? idCategoriaNotifiche
	{
		get
		{
			return this._idCategoriaNotifiche;
		}
		set
		{
			this._idCategoriaNotifiche = value;
		}
	}
	public int? idCategorieAllegati
	{
		get
		{
			return this._idCategorieAllegati;
		}
		set
		{
			this._idCategorieAllegati = value;
		}
	}
	public string CodGruppoSuperWF
	{
		get
		{
			return this._CodGruppoSuperWF;
		}
		set
		{
			this._CodGruppoSuperWF = value;
		}
	}
	public string AbilitaActiveDirectory
	{
		get
		{
			return this._AbilitaActiveDirectory;
		}
		set
		{
			this._AbilitaActiveDirectory = value;
		}
	}
	public string urlWsDocEasy
	{
		get
		{
			return this._urlWsDocEasy;
		}
		set
		{
			this._urlWsDocEasy = value;
		}
	}
	public string AggiornaStatoDocEasyAutomatico
	{
		get
		{
			return this._AggiornaStatoDocEasyAutomatico;
		}
		set
		{
			this._AggiornaStatoDocEasyAutomatico = value;
		}
	}

	/// <summary>
	/// Non-nullable view of id. The int? is boxed and goes to Convert.ToInt32(object), so a null id
	/// becomes a null reference and converts to 0, while any other value converts unchanged.
	/// Example: id = 7 gives 7 and id = null gives 0, so callers cannot tell a missing id from an
	/// id of 0.
	/// </summary>
	public int NN_id
	{
		get
		{
			try
			{
				return Convert.ToInt32(this._id);
			}
			catch (System.Exception)
			{
				return 0;
			}
		}
	}
	/// <summary>
	/// Uses the same conversion for the decimal Versione, so null gives 0. A freshly constructed
	/// object already has Versione 0, so a result of 0 does not by itself show that the value was
	/// null.
	/// </summary>
	public decimal NN_Versione
	{
		get
		{
			try
			{
				return Convert.ToDecimal(this._Versione);
			}
			catch (System.Exception)
			{
				return 0;
			}
		}
	}
	/// <summary>
	/// Null gives 0 here, as in NN_id; the constructor also starts instid at 0.
	/// </summary>
	public int NN_instid
	{
		get
		{
			try
			{
				return Convert.ToInt32(this._instid);
			}
			catch (System.Exception)
			{
				return 0;
			}
		}
	}
	/// <summary>
	/// Null gives 0; the constructor also starts IdRicercaEstesa at 0, so the two cases look the
	/// same to callers.
	/// </summary>
	public int NN_IdRicercaEstesa
	{
		get
		{
			try
			{
				return Convert.ToInt32(this._IdRicercaEstesa);
			}
			catch (System.Exception)
			{
				return 0;
			}
		}
	}
	/// <summary>
	/// Null gives 0. The constructor default is 1000 and GetByReaderRow keeps that default for a
	/// NULL column, so within this class 0 appears only after the property has been set to null or
	/// to 0.
	/// </summary>
	public int NN_MaxFileIndicizzatiSuCartella
	{
		get
		{
			try
			{
				return Convert.ToInt32(this._MaxFileIndicizzatiSuCartella);
			}
			catch (System.Exception)
			{
				return 0;
			}
		}
	}
	/// <summary>
	/// Null gives 0. The constructor default is 10240, and a NULL column read by GetByReaderRow
	/// keeps it.
	/// </summary>
	public int NN_SogliaCompressione
	{
		get
		{
			try
			{
				return Convert.ToInt32(this._SogliaCompressione);
			}
			catch (System.Exception)
			{
				return 0;
			}
		}
	}
	/// <summary>
	/// Null gives 0; the constructor default is 100.
	/// </summary>
	public int NN_TopGriglia
	{
		get
		{
			try
			{
				return Convert.ToInt32(this._TopGriglia);
			}
			catch (System.Exception)
			{
				return 0;
			}
		}
	}
	/// <summary>
	/// Null gives 0; the constructor default is 1.
	/// </summary>
	public int NN_CancellaRevisioni
	{
		get
		{
			try
			{
				return Convert.ToInt32(this._CancellaRevisioni);
			}
			catch (System.Exception)
			{
				return 0;
			}
		}
	}
	/// <summary>
	/// CancellaRevisioniBatch has no constructor default, so a new object, or one read from a row
	/// where this column is NULL, reports 0 here.
	/// </summary>
	public int NN_CancellaRevisioniBatch
	{
		get
		{
			try
			{
				return Convert.ToInt32(this._CancellaRevisioniBatch);
			}
			catch (System.Exception)
			{
				return 0;
			}
		}
	}
	/// <summary>
	/// There is no constructor default, so null, and hence 0 here, is the starting value.
	/// </summary>
	public int NN_NumeroGiorniRecuperoEmail
	{
		get
		{
			try
			{
				return Convert.ToInt32(this._NumeroGiorniRecuperoEmail);
			}
			catch (System.Exception)
			{
				return 0;
			}
		}
	}
	/// <summary>
	/// There is no constructor default; a null category id reads as 0 here.
	/// </summary>
	public int NN_idCategoriaNotifiche
	{
		get
		{
			try
			{
				return Convert.ToInt32(this._idCategoriaNotifiche);
			}
			catch (System.Exception)
			{
				return 0;
			}
		}
	}
	/// <summary>
	/// There is no constructor default; a null value reads as 0 here, like the other NN_
	/// properties.
	/// </summary>
	public int NN_idCategorieAllegati
	{
		get
		{
			try
			{
				return Convert.ToInt32(this._idCategorieAllegati);
			}
			catch (System.Exception)
			{
				return 0;
			}
		}
	}

	//FINE NUOVA SEZIONE PROPRIETA'

		private bool _IsNew = true;

		/// <summary>
		/// True for objects made with the constructor and false for those built by GetByReaderRow.
		/// Save and GetSaveCommand read it to choose between INSERT and UPDATE, and nothing in this
		/// class sets it to false after a successful Insert.
		/// </summary>
		public bool IsNew
		{
			get { return this._IsNew; }
			set { this._IsNew = value; }
		}

		/// <summary>
		/// Sets the values a new row starts with. The id is null; Versione, instid and
		/// IdRicercaEstesa are 0; the folder and path strings are empty. Most single-character
		/// flags are S, while ComprimiFileInArchiviazione, MessaggioCompressioneNonRiuscita and
		/// AbilitaActiveDirectory are N. MaxFileIndicizzatiSuCartella is 1000, SogliaCompressione
		/// 10240, TopGriglia 100 and CancellaRevisioni 1. The SMTP fields, the group codes,
		/// urlWsDocEasy, the category ids, CancellaRevisioniBatch, NumeroGiorniRecuperoEmail and
		/// the four remaining flags stay null.
		/// </summary>
		public Parametri()
		{
		// Left null so that an unsaved object has no key; Update and Delete on such an object bind
		// DBNull.Value for @id.
		this._id = null;
		this._Versione = Convert.ToDecimal(0);
		this._instid = Convert.ToInt32(0);
		this._IdRicercaEstesa = Convert.ToInt32(0);
		this._CartellaAppoggioBackupDb = String.Empty;
		this._DestinazioneBackup = String.Empty;
		// The single-character flags use S and N in these defaults, and Verifica allows at most
		// one character for each of them.
		this._MessaggioAvvenutaIndicizzazione = "S";
		this._PathBaseFileIndicizzati = String.Empty;
		this._MessaggioIndicizzazioneNonRiuscita = "S";
		this._Fascicoli_VisibilitaDefault = "S";
		this._MaxFileIndicizzatiSuCartella = Convert.ToInt32(1000);
		this._ComprimiFileInArchiviazione = "N";
		this._SogliaCompressione = Convert.ToInt32(10240);
		this._MessaggioCompressioneNonRiuscita = "N";
		this._FiltroAutomaticoInRicercaInCategoria = "S";
		this._RicercaAutomaticamenteFascicoli = "S";
		this._ValidazioneUtentiBusiness = "S";
		this._CartellaAggiornamenti = String.Empty;
		this._AggiornamentiAutomatici = "S";
		this._TopGriglia = Convert.ToInt32(100);
		this._CancellaRevisioni = Convert.ToInt32(1);
		this._BloccaModificheRevisioni = "S";
		this._AbilitaActiveDirectory = "N";
		this._AggiornaStatoDocEasyAutomatico = "S";
		}
		/// <summary>
		/// Builds one object from the reader's current row. It starts from new Parametri(), so a
		/// DBNull column keeps the constructor default rather than becoming null: a NULL
		/// SogliaCompressione reads back as 10240, and a NULL ComprimiFileInArchiviazione as N.
		/// Every listed column must be present in the result set, because indexing a SqlDataReader
		/// by a missing name throws IndexOutOfRangeException.
		/// </summary>
		private static Parametri GetByReaderRow(SqlDataReader rd)
		{
		Parametri obj = new Parametri();
        
		// Each column is compared with DBNull.Value before it is converted, because
		// Convert.ToInt32, Convert.ToDecimal and the other typed conversions throw
		// InvalidCastException on DBNull.
		if (rd["id"] != DBNull.Value)
		obj.id = Convert.ToInt32(rd["id"]);

		if (rd["Versione"] != DBNull.Value)
		obj.Versione = Convert.ToDecimal(rd["Versione"]);

		if (rd["instid"] != DBNull.Value)
		obj.instid = Convert.ToInt32(rd["instid"]);

		if (rd["IdRicercaEstesa"] != DBNull.Value)
		obj.IdRicercaEstesa = Convert.ToInt32(rd["IdRicercaEstesa"]);

		if (rd["CartellaAppoggioBackupDb"] != DBNull.Value)
		obj.CartellaAppoggioBackupDb = Convert.ToString(rd["CartellaAppoggioBackupDb"]);

		if (rd["DestinazioneBackup"] != DBNull.Value)
		obj.DestinazioneBackup = Convert.ToString(rd["DestinazioneBackup"]);

		if (rd["MessaggioAvvenutaIndicizzazione"] != DBNull.Value)
		obj.MessaggioAvvenutaIndicizzazione = Convert.ToString(rd["MessaggioAvvenutaIndicizzazione"]);

		if (rd["PathBaseFileIndicizzati"] != DBNull.Value)
		obj.PathBaseFileIndicizzati = Convert.ToString(rd["PathBaseFileIndicizzati"]);

		if (rd["MessaggioIndicizzazioneNonRiuscita"] != DBNull.Value)
		obj.MessaggioIndicizzazioneNonRiuscita = Convert.ToString(rd["MessaggioIndicizzazioneNonRiuscita"]);

		if (rd["Fascicoli_VisibilitaDefault"] != DBNull.Value)
		obj.Fascicoli_VisibilitaDefault = Convert.ToString(rd["Fascicoli_VisibilitaDefault"]);

		if (rd["MaxFileIndicizzatiSuCartella"] != DBNull.Value)
		obj.MaxFileIndicizzatiSuCartella = Convert.ToInt32(rd["MaxFileIndicizzatiSuCartella"]);

		if (rd["ComprimiFileInArchiviazione"] != DBNull.Value)
		obj.ComprimiFileInArchiviazione = Convert.ToString(rd["ComprimiFileInArchiviazione"]);

		if (rd["SogliaCompressione"] != DBNull.Value)
		obj.SogliaCompressione = Convert.ToInt32(rd["SogliaCompressione"]);

		if (rd["MessaggioCompressioneNonRiuscita"] != DBNull.Value)
		obj.MessaggioCompressioneNonRiuscita = Convert.ToString(rd["MessaggioCompressioneNonRiuscita"]);

		if (rd["FiltroAutomaticoInRicercaInCategoria"] != DBNull.Value)
		obj.FiltroAutomaticoInRicercaInCategoria = Convert.ToString(rd["FiltroAutomaticoInRicercaInCategoria"]);

		if (rd["RicercaAutomaticamenteFascicoli"] != DBNull.Value)
		obj.RicercaAutomaticamenteFascicoli = Convert.ToString(rd["RicercaAutomaticamenteFascicoli"]);

		if (rd["ValidazioneUtentiBusiness"] != DBNull.Value)
		obj.ValidazioneUtentiBusiness = Convert.ToString(rd["ValidazioneUtentiBusiness"]);

		if (rd["CartellaAggiornamenti"] != DBNull.Value)
		obj.CartellaAggiornamenti = Convert.ToString(rd["CartellaAggiornamenti"]);

		if (rd["AggiornamentiAutomatici"] != DBNull.Value)
		obj.AggiornamentiAutomatici = Convert.ToString(rd["AggiornamentiAutomatici"]);

		if (rd["TopGriglia"] != DBNull.Value)
		obj.TopGriglia = Convert.ToInt32(rd["TopGriglia"]);

		if (rd["SmtpHost"] != DBNull.Value)
		obj.SmtpHost = Convert.ToString(rd["SmtpHost"]);

		if (rd["SmtpPassword"] != DBNull.Value)
		obj.SmtpPassword = Convert.ToString(rd["SmtpPassword"]);

		if (rd["SmtpUserName"] != DBNull.Value)
		obj.SmtpUserName = Convert.ToString(rd["SmtpUserName"]);

		if (rd["SmtpPorta"] != DBNull.Value)
		obj.SmtpPorta = Convert.ToString(rd["SmtpPorta"]);

		if (rd["CancellaRevisioni"] != DBNull.Value)
		obj.CancellaRevisioni = Convert.ToInt32(rd["CancellaRevisioni"]);

		if (rd["CancellaRevisioniBatch"] != DBNull.Value)
		obj.CancellaRevisioniBatch = Convert.ToInt32(rd["CancellaRevisioniBatch"]);

		if (rd["BloccaModificheRevisioni"] != DBNull.Value)
		obj.BloccaModificheRevisioni = Convert.ToString(rd["BloccaModificheRevisioni"]);

		if (rd["SmtpEmailFrom"] != DBNull.Value)
		obj.SmtpEmailFrom = Convert.ToString(rd["SmtpEmailFrom"]);

		if (rd["CodGruppoRicerca"] != DBNull.Value)
		obj.CodGruppoRicerca = Convert.ToString(rd["CodGruppoRicerca"]);

		if (rd["VisualizzaTutteCategorieInRicerca"] != DBNull.Value)
		obj.VisualizzaTutteCategorieInRicerca = Convert.ToString(rd["VisualizzaTutteCategorieInRicerca"]);

		if (rd["ChiudiFormRicerca"] != DBNull.Value)
		obj.ChiudiFormRicerca = Convert.ToString(rd["ChiudiFormRicerca"]);

		if (rd["ControllaValidazioneXml"] != DBNull.Value)
		obj.ControllaValidazioneXml = Convert.ToString(rd["ControllaValidazioneXml"]);

		if (rd["AbilitaModicheStatoFE"] != DBNull.Value)
		obj.AbilitaModicheStatoFE = Convert.ToString(rd["AbilitaModicheStatoFE"]);

		if (rd["NumeroGiorniRecuperoEmail"] != DBNull.Value)
		obj.NumeroGiorniRecuperoEmail = Convert.ToInt32(rd["NumeroGiorniRecuperoEmail"]);

		if (rd["idCategoriaNotifiche"] != DBNull.Value)
		obj.idCategoriaNotifiche = Convert.ToInt32(rd["idCategoriaNotifiche"]);

		if (rd["idCategorieAllegati"] != DBNull.Value)
		obj.idCategorieAllegati = Convert.ToInt32(rd["idCategorieAllegati"]);

		if (rd["CodGruppoSuperWF"] != DBNull.Value)
		obj.CodGruppoSuperWF = Convert.ToString(rd["CodGruppoSuperWF"]);

		if (rd["AbilitaActiveDirectory"] != DBNull.Value)
		obj.AbilitaActiveDirectory = Convert.ToString(rd["AbilitaActiveDirectory"]);

		if (rd["urlWsDocEasy"] != DBNull.Value)
		obj.urlWsDocEasy = Convert.ToString(rd["urlWsDocEasy"]);

		if (rd["AggiornaStatoDocEasyAutomatico"] != DBNull.Value)
		obj.AggiornaStatoDocEasyAutomatico = Convert.ToString(rd["AggiornaStatoDocEasyAutomatico"]);

		// Marks the object as loaded, so a later Save on it issues an UPDATE keyed on id instead
		// of an INSERT.
		obj.IsNew = false;
		return obj;
		}
		/// <summary>
		/// Returns every row as an object through GetByDataReader. With no rows the result is an
		/// empty collection, not null.
		/// </summary>
		public static Parametri_Collection GetAllCollection()
		{
			SqlCommand cmd = new SqlCommand("SELECT * FROM Parametri ");
			return Parametri.GetByDataReader(cmd);
		}
		/// <summary>
		/// ColsOrder is pasted into the SQL text after ORDER BY, so CheckColsOrder screens it
		/// first. Example: "Versione DESC, id" gives SELECT * FROM Parametri ORDER BY Versione
		/// DESC, id.
		/// </summary>
		public static Parametri_Collection GetAllCollection_Ord(string ColsOrder)
		{
			SqlCommand cmd = new SqlCommand("SELECT * FROM Parametri " + "ORDER BY " + CheckColsOrder(ColsOrder) + " ");
			return Parametri.GetByDataReader(cmd);
		}
		/// <summary>
		/// Runs the same query as GetAllCollection but returns TnetSql.ExecuteReader's DataTable
		/// directly. No Parametri objects are built, so NULL columns stay DBNull and no constructor
		/// defaults are applied.
		/// </summary>
		public static DataTable GetAllDatatable()
		{
			DataTable dt = TnetSql.ExecuteReader("SELECT * FROM Parametri");
			return dt;
		}
		/// <summary>
		/// The ordered DataTable variant; CheckColsOrder screens the fragment before it is
		/// concatenated, as in GetAllCollection_Ord.
		/// </summary>
		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			DataTable dt = TnetSql.ExecuteReader("SELECT * FROM Parametri " + "ORDER BY " + CheckColsOrder(ColsOrder) + " ");
			return dt;
		}
		/// <summary>
		/// Checks each character of an ORDER BY fragment against an allowed set: letters, digits,
		/// underscore, space, comma, square brackets and dot. Any other character, such as a
		/// semicolon, quote, dash or parenthesis, throws ArgumentException with the whole fragment
		/// in the message. Char.IsLetterOrDigit also accepts non-Latin letters and digits. Example:
		/// "[Versione] DESC" passes, while "Versione;" throws at the semicolon.
		/// </summary>
		private static string CheckColsOrder(string ColsOrder)
		{
			// A null fragment is returned unchanged without being checked; an empty string also
			// passes, because the loop has nothing to inspect.
			if (ColsOrder == null)
				return ColsOrder;
			foreach (char ch in ColsOrder)
			{
				if (!(Char.IsLetterOrDigit(ch) || ch == '_' || ch == ' ' || ch == ',' || ch == '[' || ch == ']' || ch == '.'))
					throw new ArgumentException("Ordinamento non valido: " + ColsOrder);
			}
			return ColsOrder;
		}
		/// <summary>
		/// Runs cmd on a new connection built from TnetSql.ConnectionString, replacing any
		/// connection already set on cmd, and turns every returned row into a Parametri through
		/// GetByReaderRow. The reader and the connection are closed in the finally block whether
		/// reading succeeds or throws. Because cn.Open runs before the try, a failure to open
		/// propagates as the original exception rather than a wrapped one.
		/// </summary>
		public static Parametri_Collection GetByDataReader(SqlCommand cmd)
		{
		Parametri_Collection coll = new Parametri_Collection();

		SqlConnection cn = new SqlConnection(TnetSql.ConnectionString);
		SqlDataReader rd = null;
		cmd.Connection = cn;
		cn.Open();

			// This flag limits the totaleRigheQuery probe to the first row; later rows skip it.
			bool _readTotalRow = true;
			try
				{
					rd = cmd.ExecuteReader();
					while (rd.Read())
					{
						if (_readTotalRow)
						{
							//la prima colonna restituisce sempre il numero
							//di righe totali prima dell'applicazione del paging
							_readTotalRow = false;
							try
							{
								// The probe fails when the query has no totaleRigheQuery column,
								// as with the plain SELECT * queries in this class, or when the
								// value is not a boxed int, including DBNull. The empty catch then
								// leaves TotaleRighePerPaginazione as it was.
								coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
							}
							catch
							{
							}
						}

						// Rows are added in the order the reader returns them, so any ORDER BY in
						// cmd is kept in the collection.
						coll.Add(Parametri.GetByReaderRow(rd));
					}
			}
			catch (System.Data.SqlClient.SqlException e)
			{
				// Both handlers rethrow a plain Exception with the same message and the original
				// as InnerException, so callers receive System.Exception and must inspect
				// InnerException to tell SQL errors from others.
				throw new Exception(e.Message, e);
			}
			catch (System.Exception e)
			{
				throw new Exception(e.Message, e);
			}
			finally
			{
				// The null check covers a reader that was never created because ExecuteReader
				// itself threw.
				if (rd != null && !rd.IsClosed)
				{
					rd.Close();
				}
				// The connection is closed and disposed even when reading threw, before the
				// wrapped exception leaves the method.
				cn.Close();
				cn.Dispose();
			}

		return coll;
		}
		/// <summary>
		/// Looks a row up by equality on id through Parametri_Query. It returns the first match, or
		/// null when nothing matches. par_id is handed to AddWhereUguale as an object, unchanged.
		/// </summary>
		public static Parametri GetByPk(object par_id)
		{
        Parametri_Query q = new Parametri_Query();
		// The column name is a literal here; Columns.id holds the same text.
		q.AddWhereUguale("id", par_id);
        Parametri_Collection coll = q.GetCollection();
        if (coll.Count > 0)
            return coll[0];
        else
            return null;
		}
        
        /// <summary>
        /// Binds all 40 columns as named parameters for both the INSERT and the UPDATE text, so
        /// every name here must match an @ placeholder in both. Null fields are sent as
        /// DBNull.Value. SqlDbType is then set explicitly, so a DBNull parameter carries the
        /// column's type instead of the one inferred from DBNull.Value. Integers are typed Int,
        /// Versione Float and every string VarChar.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
			SqlParameter parId;
			// The same null-to-DBNull pattern, followed by an explicit SqlDbType, repeats for each
			// field below in the order of the INSERT column list.
			if (_id == null)
			{
				parId = new SqlParameter("@id", System.DBNull.Value);
			}
			else
			{
				parId = new SqlParameter("@id", this._id);
			}
			parId.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parId);

			SqlParameter parVersione;
			if (_Versione == null)
			{
				parVersione = new SqlParameter("@Versione", System.DBNull.Value);
			}
			else
			{
				parVersione = new SqlParameter("@Versione", this._Versione);
			}
			parVersione.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(parVersione);

			SqlParameter parinstid;
			if (_instid == null)
			{
				parinstid = new SqlParameter("@instid", System.DBNull.Value);
			}
			else
			{
				parinstid = new SqlParameter("@instid", this._instid);
			}
			parinstid.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parinstid);

			SqlParameter parIdRicercaEstesa;
			if (_IdRicercaEstesa == null)
			{
				parIdRicercaEstesa = new SqlParameter("@IdRicercaEstesa", System.DBNull.Value);
			}
			else
			{
				parIdRicercaEstesa = new SqlParameter("@IdRicercaEstesa", this._IdRicercaEstesa);
			}
			parIdRicercaEstesa.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parIdRicercaEstesa);

			SqlParameter parCartellaAppoggioBackupDb;
			if (_CartellaAppoggioBackupDb == null)
			{
				parCartellaAppoggioBackupDb = new SqlParameter("@CartellaAppoggioBackupDb", System.DBNull.Value);
			}
			else
			{
				parCartellaAppoggioBackupDb = new SqlParameter("@CartellaAppoggioBackupDb", this._CartellaAppoggioBackupDb);
			}
			parCartellaAppoggioBackupDb.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parCartellaAppoggioBackupDb);

			SqlParameter parDestinazioneBackup;
			if (_DestinazioneBackup == null)
			{
				parDestinazioneBackup = new SqlParameter("@DestinazioneBackup", System.DBNull.Value);
			}
			else
			{
				parDestinazioneBackup = new SqlParameter("@DestinazioneBackup", this._DestinazioneBackup);
			}
			parDestinazioneBackup.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parDestinazioneBackup);

			SqlParameter parMessaggioAvvenutaIndicizzazione;
			if (_MessaggioAvvenutaIndicizzazione == null)
			{
				parMessaggioAvvenutaIndicizzazione = new SqlParameter("@MessaggioAvvenutaIndicizzazione", System.DBNull.Value);
			}
			else
			{
				parMessaggioAvvenutaIndicizzazione = new SqlParameter("@MessaggioAvvenutaIndicizzazione", this._MessaggioAvvenutaIndicizzazione);
			}
			parMessaggioAvvenutaIndicizzazione.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parMessaggioAvvenutaIndicizzazione);

			SqlParameter parPathBaseFileIndicizzati;
			if (_PathBaseFileIndicizzati == null)
			{
				parPathBaseFileIndicizzati = new SqlParameter("@PathBaseFileIndicizzati", System.DBNull.Value);
			}
			else
			{
				parPathBaseFileIndicizzati = new SqlParameter("@PathBaseFileIndicizzati", this._PathBaseFileIndicizzati);
			}
			parPathBaseFileIndicizzati.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parPathBaseFileIndicizzati);

			SqlParameter parMessaggioIndicizzazioneNonRiuscita;
			if (_MessaggioIndicizzazioneNonRiuscita == null)
			{
				parMessaggioIndicizzazioneNonRiuscita = new SqlParameter("@MessaggioIndicizzazioneNonRiuscita", System.DBNull.Value);
			}
			else
			{
				parMessaggioIndicizzazioneNonRiuscita = new SqlParameter("@MessaggioIndicizzazioneNonRiuscita", this._MessaggioIndicizzazioneNonRiuscita);
			}
			parMessaggioIndicizzazioneNonRiuscita.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parMessaggioIndicizzazioneNonRiuscita);

			SqlParameter parFascicoli_VisibilitaDefault;
			if (_Fascicoli_VisibilitaDefault == null)
			{
				parFascicoli_VisibilitaDefault = new SqlParameter("@Fascicoli_VisibilitaDefault", System.DBNull.Value);
			}
			else
			{
				parFascicoli_VisibilitaDefault = new SqlParameter("@Fascicoli_VisibilitaDefault", this._Fascicoli_VisibilitaDefault);
			}
			parFascicoli_VisibilitaDefault.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parFascicoli_VisibilitaDefault);

			SqlParameter parMaxFileIndicizzatiSuCartella;
			if (_MaxFileIndicizzatiSuCartella == null)
			{
				parMaxFileIndicizzatiSuCartella = new SqlParameter("@MaxFileIndicizzatiSuCartella", System.DBNull.Value);
			}
			else
			{
				parMaxFileIndicizzatiSuCartella = new SqlParameter("@MaxFileIndicizzatiSuCartella", this._MaxFileIndicizzatiSuCartella);
			}
			parMaxFileIndicizzatiSuCartella.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parMaxFileIndicizzatiSuCartella);

			SqlParameter parComprimiFileInArchiviazione;
			if (_ComprimiFileInArchiviazione == null)
			{
				parComprimiFileInArchiviazione = new SqlParameter("@ComprimiFileInArchiviazione", System.DBNull.Value);
			}
			else
			{
				parComprimiFileInArchiviazione = new SqlParameter("@ComprimiFileInArchiviazione", this._ComprimiFileInArchiviazione);
			}
			parComprimiFileInArchiviazione.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parComprimiFileInArchiviazione);

			SqlParameter parSogliaCompressione;
			if (_SogliaCompressione == null)
			{
				parSogliaCompressione = new SqlParameter("@SogliaCompressione", System.DBNull.Value);
			}
			else
			{
				parSogliaCompressione = new SqlParameter("@SogliaCompressione", this._SogliaCompressione);
			}
			parSogliaCompressione.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parSogliaCompressione);

			SqlParameter parMessaggioCompressioneNonRiuscita;
			if (_MessaggioCompressioneNonRiuscita == null)
			{
				parMessaggioCompressioneNonRiuscita = new SqlParameter("@MessaggioCompressioneNonRiuscita", System.DBNull.Value);
			}
			else
			{
				parMessaggioCompressioneNonRiuscita = new SqlParameter("@MessaggioCompressioneNonRiuscita", this._MessaggioCompressioneNonRiuscita);
			}
			parMessaggioCompressioneNonRiuscita.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parMessaggioCompressioneNonRiuscita);

			SqlParameter parFiltroAutomaticoInRicercaInCategoria;
			if (_FiltroAutomaticoInRicercaInCategoria == null)
			{
				parFiltroAutomaticoInRicercaInCategoria = new SqlParameter("@FiltroAutomaticoInRicercaInCategoria", System.DBNull.Value);
			}
			else
			{
				parFiltroAutomaticoInRicercaInCategoria = new SqlParameter("@FiltroAutomaticoInRicercaInCategoria", this._FiltroAutomaticoInRicercaInCategoria);
			}
			parFiltroAutomaticoInRicercaInCategoria.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parFiltroAutomaticoInRicercaInCategoria);

			SqlParameter parRicercaAutomaticamenteFascicoli;
			if (_RicercaAutomaticamenteFascicoli == null)
			{
				parRicercaAutomaticamenteFascicoli = new SqlParameter("@RicercaAutomaticamenteFascicoli", System.DBNull.Value);
			}
			else
			{
				parRicercaAutomaticamenteFascicoli = new SqlParameter("@RicercaAutomaticamenteFascicoli", this._RicercaAutomaticamenteFascicoli);
			}
			parRicercaAutomaticamenteFascicoli.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parRicercaAutomaticamenteFascicoli);

			SqlParameter parValidazioneUtentiBusiness;
			if (_ValidazioneUtentiBusiness == null)
			{
				parValidazioneUtentiBusiness = new SqlParameter("@ValidazioneUtentiBusiness", System.DBNull.Value);
			}
			else
			{
				parValidazioneUtentiBusiness = new SqlParameter("@ValidazioneUtentiBusiness", this._ValidazioneUtentiBusiness);
			}
			parValidazioneUtentiBusiness.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parValidazioneUtentiBusiness);

			SqlParameter parCartellaAggiornamenti;
			if (_CartellaAggiornamenti == null)
			{
				parCartellaAggiornamenti = new SqlParameter("@CartellaAggiornamenti", System.DBNull.Value);
			}
			else
			{
				parCartellaAggiornamenti = new SqlParameter("@CartellaAggiornamenti", this._CartellaAggiornamenti);
			}
			parCartellaAggiornamenti.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parCartellaAggiornamenti);

			SqlParameter parAggiornamentiAutomatici;
			if (_AggiornamentiAutomatici == null)
			{
				parAggiornamentiAutomatici = new SqlParameter("@AggiornamentiAutomatici", System.DBNull.Value);
			}
			else
			{
				parAggiornamentiAutomatici = new SqlParameter("@AggiornamentiAutomatici", this._AggiornamentiAutomatici);
			}
			parAggiornamentiAutomatici.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parAggiornamentiAutomatici);

			SqlParameter parTopGriglia;
			if (_TopGriglia == null)
			{
				parTopGriglia = new SqlParameter("@TopGriglia", System.DBNull.Value);
			}
			else
			{
				parTopGriglia = new SqlParameter("@TopGriglia", this._TopGriglia);
			}
			parTopGriglia.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parTopGriglia);

			SqlParameter parSmtpHost;
			if (_SmtpHost == null)
			{
				parSmtpHost = new SqlParameter("@SmtpHost", System.DBNull.Value);
			}
			else
			{
				parSmtpHost = new SqlParameter("@SmtpHost", this._SmtpHost);
			}
			parSmtpHost.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parSmtpHost);

			SqlParameter parSmtpPassword;
			if (_SmtpPassword == null)
			{
				parSmtpPassword = new SqlParameter("@SmtpPassword", System.DBNull.Value);
			}
			else
			{
				parSmtpPassword = new SqlParameter("@SmtpPassword", this._SmtpPassword);
			}
			parSmtpPassword.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parSmtpPassword);

			SqlParameter parSmtpUserName;
			if (_SmtpUserName == null)
			{
				parSmtpUserName = new SqlParameter("@SmtpUserName", System.DBNull.Value);
			}
			else
			{
				parSmtpUserName = new SqlParameter("@SmtpUserName", this._SmtpUserName);
			}
			parSmtpUserName.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parSmtpUserName);

			SqlParameter parSmtpPorta;
			if (_SmtpPorta == null)
			{
				parSmtpPorta = new SqlParameter("@SmtpPorta", System.DBNull.Value);
			}
			else
			{
				parSmtpPorta = new SqlParameter("@SmtpPorta", this._SmtpPorta);
			}
			parSmtpPorta.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parSmtpPorta);

			SqlParameter parCancellaRevisioni;
			if (_CancellaRevisioni == null)
			{
				parCancellaRevisioni = new SqlParameter("@CancellaRevisioni", System.DBNull.Value);
			}
			else
			{
				parCancellaRevisioni = new SqlParameter("@CancellaRevisioni", this._CancellaRevisioni);
			}
			parCancellaRevisioni.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parCancellaRevisioni);

			SqlParameter parCancellaRevisioniBatch;
			if (_CancellaRevisioniBatch == null)
			{
				parCancellaRevisioniBatch = new SqlParameter("@CancellaRevisioniBatch", System.DBNull.Value);
			}
			else
			{
				parCancellaRevisioniBatch = new SqlParameter("@CancellaRevisioniBatch", this._CancellaRevisioniBatch);
			}
			parCancellaRevisioniBatch.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parCancellaRevisioniBatch);

			SqlParameter parBloccaModificheRevisioni;
			if (_BloccaModificheRevisioni == null)
			{
				parBloccaModificheRevisioni = new SqlParameter("@BloccaModificheRevisioni", System.DBNull.Value);
			}
			else
			{
				parBloccaModificheRevisioni = new SqlParameter("@BloccaModificheRevisioni", this._BloccaModificheRevisioni);
			}
			parBloccaModificheRevisioni.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parBloccaModificheRevisioni);

			SqlParameter parSmtpEmailFrom;
			if (_SmtpEmailFrom == null)
			{
				parSmtpEmailFrom = new SqlParameter("@SmtpEmailFrom", System.DBNull.Value);
			}
			else
			{
				parSmtpEmailFrom = new SqlParameter("@SmtpEmailFrom", this._SmtpEmailFrom);
			}
			parSmtpEmailFrom.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parSmtpEmailFrom);

			SqlParameter parCodGruppoRicerca;
			if (_CodGruppoRicerca == null)
			{
				parCodGruppoRicerca = new SqlParameter("@CodGruppoRicerca", System.DBNull.Value);
			}
			else
			{
				parCodGruppoRicerca = new SqlParameter("@CodGruppoRicerca", this._CodGruppoRicerca);
			}
			parCodGruppoRicerca.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parCodGruppoRicerca);

			SqlParameter parVisualizzaTutteCategorieInRicerca;
			if (_VisualizzaTutteCategorieInRicerca == null)
			{
				parVisualizzaTutteCategorieInRicerca = new SqlParameter("@VisualizzaTutteCategorieInRicerca", System.DBNull.Value);
			}
			else
			{
				parVisualizzaTutteCategorieInRicerca = new SqlParameter("@VisualizzaTutteCategorieInRicerca", this._VisualizzaTutteCategorieInRicerca);
			}
			parVisualizzaTutteCategorieInRicerca.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parVisualizzaTutteCategorieInRicerca);

			SqlParameter parChiudiFormRicerca;
			if (_ChiudiFormRicerca == null)
			{
				parChiudiFormRicerca = new SqlParameter("@ChiudiFormRicerca", System.DBNull.Value);
			}
			else
			{
				parChiudiFormRicerca = new SqlParameter("@ChiudiFormRicerca", this._ChiudiFormRicerca);
			}
			parChiudiFormRicerca.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parChiudiFormRicerca);

			SqlParameter parControllaValidazioneXml;
			if (_ControllaValidazioneXml == null)
			{
				parControllaValidazioneXml = new SqlParameter("@ControllaValidazioneXml", System.DBNull.Value);
			}
			else
			{
				parControllaValidazioneXml = new SqlParameter("@ControllaValidazioneXml", this._ControllaValidazioneXml);
			}
			parControllaValidazioneXml.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parControllaValidazioneXml);

			SqlParameter parAbilitaModicheStatoFE;
			if (_AbilitaModicheStatoFE == null)
			{
				parAbilitaModicheStatoFE = new SqlParameter("@AbilitaModicheStatoFE", System.DBNull.Value);
			}
			else
			{
				parAbilitaModicheStatoFE = new SqlParameter("@AbilitaModicheStatoFE", this._AbilitaModicheStatoFE);
			}
			parAbilitaModicheStatoFE.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parAbilitaModicheStatoFE);

			SqlParameter parNumeroGiorniRecuperoEmail;
			if (_NumeroGiorniRecuperoEmail == null)
			{
				parNumeroGiorniRecuperoEmail = new SqlParameter("@NumeroGiorniRecuperoEmail", System.DBNull.Value);
			}
			else
			{
				parNumeroGiorniRecuperoEmail = new SqlParameter("@NumeroGiorniRecuperoEmail", this._NumeroGiorniRecuperoEmail);
			}
			parNumeroGiorniRecuperoEmail.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parNumeroGiorniRecuperoEmail);

			SqlParameter paridCategoriaNotifiche;
			if (_idCategoriaNotifiche == null)
			{
				paridCategoriaNotifiche = new SqlParameter("@idCategoriaNotifiche", System.DBNull.Value);
			}
			else
			{
				paridCategoriaNotifiche = new SqlParameter("@idCategoriaNotifiche", this._idCategoriaNotifiche);
			}
			paridCategoriaNotifiche.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(paridCategoriaNotifiche);

			SqlParameter paridCategorieAllegati;
			if (_idCategorieAllegati == null)
			{
				paridCategorieAllegati = new SqlParameter("@idCategorieAllegati", System.DBNull.Value);
			}
			else
			{
				paridCategorieAllegati = new SqlParameter("@idCategorieAllegati", this._idCategorieAllegati);
			}
			paridCategorieAllegati.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(paridCategorieAllegati);

			SqlParameter parCodGruppoSuperWF;
			if (_CodGruppoSuperWF == null)
			{
				parCodGruppoSuperWF = new SqlParameter("@CodGruppoSuperWF", System.DBNull.Value);
			}
			else
			{
				parCodGruppoSuperWF = new SqlParameter("@CodGruppoSuperWF", this._CodGruppoSuperWF);
			}
			parCodGruppoSuperWF.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parCodGruppoSuperWF);

			SqlParameter parAbilitaActiveDirectory;
			if (_AbilitaActiveDirectory == null)
			{
				parAbilitaActiveDirectory = new SqlParameter("@AbilitaActiveDirectory", System.DBNull.Value);
			}
			else
			{
				parAbilitaActiveDirectory = new SqlParameter("@AbilitaActiveDirectory", this._AbilitaActiveDirectory);
			}
			parAbilitaActiveDirectory.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parAbilitaActiveDirectory);

			SqlParameter parurlWsDocEasy;
			if (_urlWsDocEasy == null)
			{
				parurlWsDocEasy = new SqlParameter("@urlWsDocEasy", System.DBNull.Value);
			}
			else
			{
				parurlWsDocEasy = new SqlParameter("@urlWsDocEasy", this._urlWsDocEasy);
			}
			parurlWsDocEasy.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parurlWsDocEasy);

			SqlParameter parAggiornaStatoDocEasyAutomatico;
			if (_AggiornaStatoDocEasyAutomatico == null)
			{
				parAggiornaStatoDocEasyAutomatico = new SqlParameter("@AggiornaStatoDocEasyAutomatico", System.DBNull.Value);
			}
			else
			{
				parAggiornaStatoDocEasyAutomatico = new SqlParameter("@AggiornaStatoDocEasyAutomatico", this._AggiornaStatoDocEasyAutomatico);
			}
			parAggiornaStatoDocEasyAutomatico.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parAggiornaStatoDocEasyAutomatico);

        }
		/// <summary>
		/// Runs Verifica first, so an over-long string throws before any parameter or SQL is built.
		/// The INSERT writes every column, including id taken from _id, so an object whose id was
		/// never set inserts NULL into that column. The returned command has no connection
		/// attached.
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
            this.Verifica();
			SqlCommand cmd = new SqlCommand();
			this.AddParameters(cmd);
			// The column list and the VALUES list follow the same order, and each placeholder
			// needs a parameter of the same name from AddParameters.
			cmd.CommandText = "INSERT INTO Parametri(id, Versione, instid, IdRicercaEstesa, CartellaAppoggioBackupDb, DestinazioneBackup, MessaggioAvvenutaIndicizzazione, PathBaseFileIndicizzati, MessaggioIndicizzazioneNonRiuscita, Fascicoli_VisibilitaDefault, MaxFileIndicizzatiSuCartella, ComprimiFileInArchiviazione, SogliaCompressione, MessaggioCompressioneNonRiuscita, FiltroAutomaticoInRicercaInCategoria, RicercaAutomaticamenteFascicoli, ValidazioneUtentiBusiness, CartellaAggiornamenti, AggiornamentiAutomatici, TopGriglia, SmtpHost, SmtpPassword, SmtpUserName, SmtpPorta, CancellaRevisioni, CancellaRevisioniBatch, BloccaModificheRevisioni, SmtpEmailFrom, CodGruppoRicerca, VisualizzaTutteCategorieInRicerca, ChiudiFormRicerca, ControllaValidazioneXml, AbilitaModicheStatoFE, NumeroGiorniRecuperoEmail, idCategoriaNotifiche, idCategorieAllegati, CodGruppoSuperWF, AbilitaActiveDirectory, urlWsDocEasy, AggiornaStatoDocEasyAutomatico) VALUES (@id, @Versione, @instid, @IdRicercaEstesa, @CartellaAppoggioBackupDb, @DestinazioneBackup, @MessaggioAvvenutaIndicizzazione, @PathBaseFileIndicizzati, @MessaggioIndicizzazioneNonRiuscita, @Fascicoli_VisibilitaDefault, @MaxFileIndicizzatiSuCartella, @ComprimiFileInArchiviazione, @SogliaCompressione, @MessaggioCompressioneNonRiuscita, @FiltroAutomaticoInRicercaInCategoria, @RicercaAutomaticamenteFascicoli, @ValidazioneUtentiBusiness, @CartellaAggiornamenti, @AggiornamentiAutomatici, @TopGriglia, @SmtpHost, @SmtpPassword, @SmtpUserName, @SmtpPorta, @CancellaRevisioni, @CancellaRevisioniBatch, @BloccaModificheRevisioni, @SmtpEmailFrom, @CodGruppoRicerca, @VisualizzaTutteCategorieInRicerca, @ChiudiFormRicerca, @ControllaValidazioneXml, @AbilitaModicheStatoFE, @NumeroGiorniRecuperoEmail, @idCategoriaNotifiche, @idCategorieAllegati, @CodGruppoSuperWF, @AbilitaActiveDirectory, @urlWsDocEasy, @AggiornaStatoDocEasyAutomatico)";
			return cmd;
		}
		/// <summary>
		/// Builds the INSERT and hands it to TnetSql.ExecuteNonQuery, returning that call's result.
		/// IsNew is left unchanged.
		/// </summary>
		public int Insert()
		{
			SqlCommand cmd = this.GetInsertCommand();
			return TnetSql.ExecuteNonQuery(cmd);
		}

		public SqlCommand GetUpdateCommand()
		{
            this.Verifica();
			SqlCommand cmd = new SqlCommand();
			this.AddParameters(cmd);
			cmd.CommandText = "UPDATE Parametri SET Versione = @Versione,instid = @instid,IdRicercaEstesa = @IdRicercaEstesa,CartellaAppoggioBackupDb = @CartellaAppoggioBackupDb,DestinazioneBackup = @DestinazioneBackup,MessaggioAvvenutaIndicizzazione = @MessaggioAvvenutaIndicizzazione,PathBaseFileIndicizzati = @PathBaseFileIndicizzati,MessaggioIndicizzazioneNonRiuscita = @MessaggioIndicizzazioneNonRiuscita,Fascicoli_VisibilitaDefault = @Fascicoli_VisibilitaDefault,MaxFileIndicizzatiSuCartella = @MaxFileIndicizzatiSuCartella,ComprimiFileInArchiviazione = @ComprimiFileInArchiviazione,SogliaCompressione = @SogliaCompressione,MessaggioCompressioneNonRiuscita = @MessaggioCompressioneNonRiuscita,FiltroAutomaticoInRicercaInCategoria = @FiltroAutomaticoInRicercaInCategoria,RicercaAutomaticamenteFascicoli = @RicercaAutomaticamenteFascicoli,ValidazioneUtentiBusiness = @ValidazioneUtentiBusiness,CartellaAggiornamenti = @CartellaAggiornamenti,AggiornamentiAutomatici = @AggiornamentiAutomatici,TopGriglia = @TopGriglia,SmtpHost = @SmtpHost,SmtpPassword = @SmtpPassword,SmtpUserName = @SmtpUserName,SmtpPorta = @SmtpPorta,CancellaRevisioni = @CancellaRevisioni,CancellaRevisioniBatch = @CancellaRevisioniBatch,BloccaModificheRevisioni = @BloccaModificheRevisioni,SmtpEmailFrom = @SmtpEmailFrom,CodGruppoRicerca = @CodGruppoRicerca,VisualizzaTutteCategorieInRicerca = @VisualizzaTutteCategorieInRicerca,ChiudiFormRicerca = @ChiudiFormRicerca,ControllaValidazioneXml = @ControllaValidazioneXml,AbilitaModicheStatoFE = @AbilitaModicheStatoFE,NumeroGiorniRecuperoEmail = @NumeroGiorniRecuperoEmail,idCategoriaNotifiche = @idCategoriaNotifiche,idCategorieAllegati = @idCategorieAllegati,CodGruppoSuperWF = @CodGruppoSuperWF,AbilitaActiveDirectory = @AbilitaActiveDirectory,urlWsDocEasy = @urlWsDocEasy,AggiornaStatoDocEasyAutomatico = @AggiornaStatoDocEasyAutomatico WHERE id = @id";
			return cmd;
		}
		/// <summary>
		/// Passes back the result of TnetSql.ExecuteNonQuery without checking it, so an update that
		/// matched no row raises no error here.
		/// </summary>
		public int Update()
		{
			SqlCommand cmd = this.GetUpdateCommand();
			return TnetSql.ExecuteNonQuery(cmd);
		}

		public SqlCommand GetDeleteCommand()
		{
			SqlCommand cmd = new SqlCommand();
			SqlParameter parId;
			if (_id == null)
			{
				parId = new SqlParameter("@id", System.DBNull.Value);
			}
			else
			{
				parId = new SqlParameter("@id", this._id);
			}
			parId.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parId);
			cmd.CommandText = "DELETE Parametri WHERE id = @id";
			return cmd;
		}
		/// <summary>
		/// Runs GetDeleteCommand through TnetSql.ExecuteNonQuery. The object itself is not changed,
		/// so IsNew and every field keep their values.
		/// </summary>
		public int Delete()
		{
			SqlCommand cmd = this.GetDeleteCommand();
			return TnetSql.ExecuteNonQuery(cmd);
		}

		/// <summary>
		/// Issues an INSERT for objects made with the constructor and an UPDATE for objects built
		/// by GetByReaderRow. IsNew is not changed after Insert, so a caller that saves the same
		/// new object again must first set IsNew to false to get an update rather than a second
		/// insert.
		/// </summary>
		public void Save()
		{
			if (this.IsNew)
			this.Insert();
			else
			this.Update();
		}
		/// <summary>
		/// Makes the same choice as Save, but returns the command without running it and without a
		/// connection, leaving the caller to decide how and where to execute it.
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			if (this.IsNew)
			return this.GetInsertCommand();
			else
			return this.GetUpdateCommand();
		}
		/// <summary>
		/// Checks each string field against its column width and throws on the first one that is
		/// too long, in field order. Null and empty strings are skipped, and numeric fields are not
		/// checked. The limits here must match GetLength. Example: ComprimiFileInArchiviazione =
		/// "SI" has length 2, which is more than 1, so it throws before any command text exists.
		/// </summary>
		private void Verifica()
		{
			string valore = null;
			valore = this._CartellaAppoggioBackupDb;
			// IsNullOrEmpty runs before the Length read, so a null string passes without a
			// NullReferenceException.
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 255)
					throw new Exception("Campo CartellaAppoggioBackupDb: la lunghezza eccede i 255 caratteri consentiti");
			valore = this._DestinazioneBackup;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 128)
					throw new Exception("Campo DestinazioneBackup: la lunghezza eccede i 128 caratteri consentiti");
			valore = this._MessaggioAvvenutaIndicizzazione;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 1)
					throw new Exception("Campo MessaggioAvvenutaIndicizzazione: la lunghezza eccede i 1 caratteri consentiti");
			valore = this._PathBaseFileIndicizzati;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 170)
					throw new Exception("Campo PathBaseFileIndicizzati: la lunghezza eccede i 170 caratteri consentiti");
			valore = this._MessaggioIndicizzazioneNonRiuscita;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 1)
					throw new Exception("Campo MessaggioIndicizzazioneNonRiuscita: la lunghezza eccede i 1 caratteri consentiti");
			valore = this._Fascicoli_VisibilitaDefault;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 1)
					throw new Exception("Campo Fascicoli_VisibilitaDefault: la lunghezza eccede i 1 caratteri consentiti");
			valore = this._ComprimiFileInArchiviazione;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 1)
					throw new Exception("Campo ComprimiFileInArchiviazione: la lunghezza eccede i 1 caratteri consentiti");
			valore = this._MessaggioCompressioneNonRiuscita;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 1)
					throw new Exception("Campo MessaggioCompressioneNonRiuscita: la lunghezza eccede i 1 caratteri consentiti");
			valore = this._FiltroAutomaticoInRicercaInCategoria;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 1)
					throw new Exception("Campo FiltroAutomaticoInRicercaInCategoria: la lunghezza eccede i 1 caratteri consentiti");
			valore = this._RicercaAutomaticamenteFascicoli;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 1)
					throw new Exception("Campo RicercaAutomaticamenteFascicoli: la lunghezza eccede i 1 caratteri consentiti");
			valore = this._ValidazioneUtentiBusiness;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 1)
					throw new Exception("Campo ValidazioneUtentiBusiness: la lunghezza eccede i 1 caratteri consentiti");
			valore = this._CartellaAggiornamenti;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 255)
					throw new Exception("Campo CartellaAggiornamenti: la lunghezza eccede i 255 caratteri consentiti");
			valore = this._AggiornamentiAutomatici;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 1)
					throw new Exception("Campo AggiornamentiAutomatici: la lunghezza eccede i 1 caratteri consentiti");
			// The SMTP host, password, user name and port, and SmtpEmailFrom below, are each
			// capped at 255 characters.
			valore = this._SmtpHost;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 255)
					throw new Exception("Campo SmtpHost: la lunghezza eccede i 255 caratteri consentiti");
			valore = this._SmtpPassword;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 255)
					throw new Exception("Campo SmtpPassword: la lunghezza eccede i 255 caratteri consentiti");
			valore = this._SmtpUserName;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 255)
					throw new Exception("Campo SmtpUserName: la lunghezza eccede i 255 caratteri consentiti");
			valore = this._SmtpPorta;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 255)
					throw new Exception("Campo SmtpPorta: la lunghezza eccede i 255 caratteri consentiti");
			valore = this._BloccaModificheRevisioni;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 1)
					throw new Exception("Campo BloccaModificheRevisioni: la lunghezza eccede i 1 caratteri consentiti");
			valore = this._SmtpEmailFrom;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 255)
					throw new Exception("Campo SmtpEmailFrom: la lunghezza eccede i 255 caratteri consentiti");
			// The two group codes, CodGruppoRicerca and CodGruppoSuperWF, share a 50-character
			// limit.
			valore = this._CodGruppoRicerca;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 50)
					throw new Exception("Campo CodGruppoRicerca: la lunghezza eccede i 50 caratteri consentiti");
			valore = this._VisualizzaTutteCategorieInRicerca;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 1)
					throw new Exception("Campo VisualizzaTutteCategorieInRicerca: la lunghezza eccede i 1 caratteri consentiti");
			valore = this._ChiudiFormRicerca;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 1)
					throw new Exception("Campo ChiudiFormRicerca: la lunghezza eccede i 1 caratteri consentiti");
			valore = this._ControllaValidazioneXml;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 1)
					throw new Exception("Campo ControllaValidazioneXml: la lunghezza eccede i 1 caratteri consentiti");
			valore = this._AbilitaModicheStatoFE;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 1)
					throw new Exception("Campo AbilitaModicheStatoFE: la lunghezza eccede i 1 caratteri consentiti");
			valore = this._CodGruppoSuperWF;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 50)
					throw new Exception("Campo CodGruppoSuperWF: la lunghezza eccede i 50 caratteri consentiti");
			valore = this._AbilitaActiveDirectory;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 1)
					throw new Exception("Campo AbilitaActiveDirectory: la lunghezza eccede i 1 caratteri consentiti");
			valore = this._urlWsDocEasy;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 255)
					throw new Exception("Campo urlWsDocEasy: la lunghezza eccede i 255 caratteri consentiti");
			valore = this._AggiornaStatoDocEasyAutomatico;
			if (!String.IsNullOrEmpty(valore))
				if (valore.Length > 1)
					throw new Exception("Campo AggiornaStatoDocEasyAutomatico: la lunghezza eccede i 1 caratteri consentiti");
		}
		/// <summary>
		/// Returns the maximum length Verifica enforces for a string column, given its name as it
		/// appears in Columns; the comparison is exact and case-sensitive. Any other name,
		/// including id and the numeric columns, gives -1. Example: GetLength("SmtpHost") is 255
		/// and GetLength("TopGriglia") is -1.
		/// </summary>
		public static int GetLength(string campo)
		{
			if (campo == "CartellaAppoggioBackupDb")
			{
				return 255;
			}
			else if (campo == "DestinazioneBackup")
			{
				return 128;
			}
			else if (campo == "MessaggioAvvenutaIndicizzazione")
			{
				return 1;
			}
			else if (campo == "PathBaseFileIndicizzati")
			{
				return 170;
			}
			else if (campo == "MessaggioIndicizzazioneNonRiuscita")
			{
				return 1;
			}
			else if (campo == "Fascicoli_VisibilitaDefault")
			{
				return 1;
			}
			else if (campo == "ComprimiFileInArchiviazione")
			{
				return 1;
			}
			else if (campo == "MessaggioCompressioneNonRiuscita")
			{
				return 1;
			}
			else if (campo == "FiltroAutomaticoInRicercaInCategoria")
			{
				return 1;
			}
			else if (campo == "RicercaAutomaticamenteFascicoli")
			{
				return 1;
			}
			else if (campo == "ValidazioneUtentiBusiness")
			{
				return 1;
			}
			else if (campo == "CartellaAggiornamenti")
			{
				return 255;
			}
			else if (campo == "AggiornamentiAutomatici")
			{
				return 1;
			}
			else if (campo == "SmtpHost")
			{
				return 255;
			}
			else if (campo == "SmtpPassword")
			{
				return 255;
			}
			else if (campo == "SmtpUserName")
			{
				return 255;
			}
			else if (campo == "SmtpPorta")
			{
				return 255;
			}
			else if (campo == "BloccaModificheRevisioni")
			{
				return 1;
			}
			else if (campo == "SmtpEmailFrom")
			{
				return 255;
			}
			else if (campo == "CodGruppoRicerca")
			{
				return 50;
			}
			else if (campo == "VisualizzaTutteCategorieInRicerca")
			{
				return 1;
			}
			else if (campo == "ChiudiFormRicerca")
			{
				return 1;
			}
			else if (campo == "ControllaValidazioneXml")
			{
				return 1;
			}
			else if (campo == "AbilitaModicheStatoFE")
			{
				return 1;
			}
			else if (campo == "CodGruppoSuperWF")
			{
				return 50;
			}
			else if (campo == "AbilitaActiveDirectory")
			{
				return 1;
			}
			else if (campo == "urlWsDocEasy")
			{
				return 255;
			}
			else if (campo == "AggiornaStatoDocEasyAutomatico")
			{
				return 1;
			}
			else
				return -1;
		}

		/// <summary>
		/// Column names as constants. They are the same text used in the SQL strings, the reader
		/// indexers and GetLength, so callers can refer to a column without writing a string
		/// literal.
		/// </summary>
		public struct Columns
		{
		public const string id = "id";
		public const string Versione = "Versione";
		public const string instid = "instid";
		public const string IdRicercaEstesa = "IdRicercaEstesa";
		public const string CartellaAppoggioBackupDb = "CartellaAppoggioBackupDb";
		public const string DestinazioneBackup = "DestinazioneBackup";
		public const string MessaggioAvvenutaIndicizzazione = "MessaggioAvvenutaIndicizzazione";
		public const string PathBaseFileIndicizzati = "PathBaseFileIndicizzati";
		public const string MessaggioIndicizzazioneNonRiuscita = "MessaggioIndicizzazioneNonRiuscita";
		public const string Fascicoli_VisibilitaDefault = "Fascicoli_VisibilitaDefault";
		public const string MaxFileIndicizzatiSuCartella = "MaxFileIndicizzatiSuCartella";
		public const string ComprimiFileInArchiviazione = "ComprimiFileInArchiviazione";
		public const string SogliaCompressione = "SogliaCompressione";
		public const string MessaggioCompressioneNonRiuscita = "MessaggioCompressioneNonRiuscita";
		public const string FiltroAutomaticoInRicercaInCategoria = "FiltroAutomaticoInRicercaInCategoria";
		public const string RicercaAutomaticamenteFascicoli = "RicercaAutomaticamenteFascicoli";
		public const string ValidazioneUtentiBusiness = "ValidazioneUtentiBusiness";
		public const string CartellaAggiornamenti = "CartellaAggiornamenti";
		public const string AggiornamentiAutomatici = "AggiornamentiAutomatici";
		public const string TopGriglia = "TopGriglia";
		public const string SmtpHost = "SmtpHost";
		public const string SmtpPassword = "SmtpPassword";
		public const string SmtpUserName = "SmtpUserName";
		public const string SmtpPorta = "SmtpPorta";
		public const string CancellaRevisioni = "CancellaRevisioni";
		public const string CancellaRevisioniBatch = "CancellaRevisioniBatch";
		public const string BloccaModificheRevisioni = "BloccaModificheRevisioni";
		public const string SmtpEmailFrom = "SmtpEmailFrom";
		public const string CodGruppoRicerca = "CodGruppoRicerca";
		public const string VisualizzaTutteCategorieInRicerca = "VisualizzaTutteCategorieInRicerca";
		public const string ChiudiFormRicerca = "ChiudiFormRicerca";
		public const string ControllaValidazioneXml = "ControllaValidazioneXml";
		public const string AbilitaModicheStatoFE = "AbilitaModicheStatoFE";
		public const string NumeroGiorniRecuperoEmail = "NumeroGiorniRecuperoEmail";
		public const string idCategoriaNotifiche = "idCategoriaNotifiche";
		public const string idCategorieAllegati = "idCategorieAllegati";
		public const string CodGruppoSuperWF = "CodGruppoSuperWF";
		public const string AbilitaActiveDirectory = "AbilitaActiveDirectory";
		public const string urlWsDocEasy = "urlWsDocEasy";
		public const string AggiornaStatoDocEasyAutomatico = "AggiornaStatoDocEasyAutomatico";
		}
	}
}
