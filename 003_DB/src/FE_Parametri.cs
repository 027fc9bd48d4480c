/*
 * Holds one row of the FE_Parametri table as an object whose private fields mirror its columns,
 * and moves that row to and from SQL Server. Reads run through GetAllCollection,
 * GetAllCollection_Ord or GetByPk into GetByDataReader, which calls GetByReaderRow once per result
 * row and marks each object as not new. Writes run from Save to Insert or Update; each builds its
 * command by calling Verifica for text lengths, then AddParameters for every column, and executes
 * it through BranotorSql.ExecuteNonQuery. DittaImprontaInf is the key in every WHERE clause, and
 * IsNew decides whether Save inserts or updates.
 */
using System;

namespace DB {
	/// <summary>
	/// Each instance is a detached copy of one row. Nothing reaches the database until Insert,
	/// Update, Save or Delete runs. The object keeps no record of which fields changed, so every
	/// insert or update sends all columns, including ones the caller never touched.
	/// </summary>
	public class FE_Parametri: EntityGeneric {

		/// <summary>
		/// Primary key of the row. GetUpdateCommand and GetDeleteCommand match on it, and GetByPk
		/// filters on it. Verifica caps it at 20 characters. It is not in the SET list of the
		/// update, so changing it on a loaded object and then calling Update targets whichever row
		/// has the new value, if any, and leaves the old row as it was.
		/// </summary>
		private string _DittaImprontaInf;
		/// <summary>
		/// The two identifier fields of this group default to "IT" and "" in the constructor. The
		/// exact spelling of these names is used as-is for the matching columns, parameter names
		/// and Columns constants, so all of them must be kept in step if one is renamed.
		/// </summary>
		private string _Tramisttente_IdPaese;
		private string _Tramisttente_IdCodice;
		/// <summary>
		/// Stored as text, not as a number. The constructor default "00000" is five characters
		/// long, exactly the limit Verifica allows for this field, so any longer value throws at
		/// insert or update time.
		/// </summary>
		private string _ProgressivoInvio;
		/// <summary>
		/// The constructor default "SDI11" is five characters long, which is exactly the limit
		/// Verifica checks for this field.
		/// </summary>
		private string _FormatoTrasmissione;
		private string _Trasmittente_Telefono;
		private string _Trasmittente_Email;
		/// <summary>
		/// Defaults to "IT" in the constructor. A loaded row whose column is NULL keeps this
		/// default, because GetByReaderRow only overwrites non-NULL columns.
		/// </summary>
		private string _Cedente_IdPaese;
		private string _Cedente_IdCodice;
		private string _Cedente_CodiceFiscale;
		private string _Cedente_Denominazione;
		private string _Cedente_Nome;
		private string _Cedente_Cognome;
		private string _Cedente_Titolo;
		private string _Cedente_CodEori;
		private string _Cedente_AlboProfessionale;
		private string _Cedente_ProvinciaAlbo;
		private string _Cedente_NumeroIscrizioneAlbo;
		/// <summary>
		/// Nullable date shared by three members: the Cedente_DataIscrizioneAlbo property, the text
		/// view Cedente_DataIscrizioneAlbo_Str, and the read-only NN_Cedente_DataIscrizioneAlbo.
		/// When null, AddParameters sends SQL NULL.
		/// </summary>
		private DateTime? _Cedente_DataIscrizioneAlbo;
		private string _Cedente_RegimeFiscale;
		private string _Cedente_Indirizzo;
		private string _Cedente_NumeroCivico;
		private string _Cedente_Cap;
		private string _Cedente_Comune;
		private string _Cedente_Provincia;
		private string _Cedente_Nazione;
		/// <summary>
		/// On a new or a loaded object this flag is false rather than null, because the constructor
		/// sets false and GetByReaderRow leaves it untouched for a NULL column. It becomes null
		/// only when a caller assigns null, and then AddParameters sends NULL for the bit column.
		/// </summary>
		private bool? _Cedente_Organiz_Presente;
		private string _Cedente_Organiz_Indirizzo;
		private string _Cedente_Organiz_NumeroCivico;
		private string _Cedente_Organiz_Cap;
		private string _Cedente_Organiz_Comune;
		private string _Cedente_Organiz_Provincia;
		private string _Cedente_Organiz_Nazione;
		/// <summary>
		/// Same rule as the other presence flags: the constructor sets false, so null appears only
		/// by explicit assignment. NN_Cedente_Rea_Presente turns null into false for callers that
		/// need a plain bool.
		/// </summary>
		private bool? _Cedente_Rea_Presente;
		private string _Cedente_Rea_Ufficio;
		private string _Cedente_Rea_Numero;
		/// <summary>
		/// Nullable decimal sent with SqlDbType.Decimal. NN_Cedente_Rea_Capitale reads it as 0 when
		/// null.
		/// </summary>
		private decimal? _Cedente_Rea_Capitale;
		private string _Cedente_Rea_SocioUnico;
		private string _Cedente_Rea_StatoLiquidazione;
		/// <summary>
		/// Presence flag with a false default from the constructor, read through
		/// NN_Cedente_Contatti_Presente as a plain bool.
		/// </summary>
		private bool? _Cedente_Contatti_Presente;
		private string _Cedente_Contatti_Telefono;
		private string _Cedente_Contatti_Fax;
		private string _Cedente_Contatti_Email;
		private string _Cedente_RifAmministrazione;
		/// <summary>
		/// Presence flag for this group. The constructor sets it to false and sets the two
		/// identifier fields that follow to "", so a new row inserts empty strings for those two
		/// columns, not NULL.
		/// </summary>
		private bool? _Rappresent_Presente;
		private string _Rappresent_IdPaese;
		private string _Rappresent_IdCodice;
		private string _Rappresent_CodiceFiscale;
		private string _Rappresent_Denominazione;
		private string _Rappresent_Nome;
		private string _Rappresent_Cognome;
		private string _Rappresent_Titolo;
		private string _Rappresent_CodEori;
		/// <summary>
		/// Presence flag for this group, false by default. Unlike the group above, the identifier
		/// fields of this group get no constructor default and are sent as NULL until assigned.
		/// </summary>
		private bool? _Terzo_Presente;
		private string _Terzo_IdPaese;
		private string _Terzo_IdCodice;
		private string _Terzo_CodiceFiscale;
		private string _Terzo_Denominazione;
		private string _Terzo_Nome;
		private string _Terzo_Cognome;
		private string _Terzo_Titolo;
		private string _Terzo_CodEori;
		/// <summary>
		/// Mail settings are plain strings, including the two port values, which Verifica only
		/// checks for a length of at most 256. ProtSMTP further down is the one numeric setting in
		/// this block.
		/// </summary>
		private string _indirizzoPecSdi;
		private string _userNamePec;
		/// <summary>
		/// Kept and written as a plain string like the other text columns. Verifica limits it to 50
		/// characters, whereas the other password field further down allows 256.
		/// </summary>
		private string _passwordPec;
		private string _portaPec;
		private string _smtpServer;
		private string _indirizzoMittente;
		/// <summary>
		/// Nullable int. The constructor sets 30000000, and a loaded row with NULL in this column
		/// keeps that value. NN_maxDimInBytes returns 0 when it is null.
		/// </summary>
		private int? _maxDimInBytes;
		private string _imapAddress;
		private string _imapPort;
		private string _mailbox;
		/// <summary>
		/// Defaults to "daticert.xml" in the constructor, well within the 256-character limit
		/// Verifica applies.
		/// </summary>
		private string _nomeXMLAllegatoCertificazione;
		/// <summary>
		/// Nullable int with no constructor default, so a new object sends NULL until a value is
		/// set. NN_NumeroGiorniRecuperoEmail reads null as 0.
		/// </summary>
		private int? _NumeroGiorniRecuperoEmail;
		/// <summary>
		/// Nullable int sent with SqlDbType.Int; read as 0 through NN_ProtSMTP when null.
		/// </summary>
		private int? _ProtSMTP;
		private string _dominioDocEasy;
		private string _userDocEasy;
		private string _passwordDocEasy;
		private string _CartellaPadre;
		private string _IdTipoCartella;
		/// <summary>
		/// The only text column sent as NVarChar rather than VarChar. Verifica limits it to 250
		/// characters rather than 256.
		/// </summary>
		private string _testoPreavvisoIsNonConsegna;
		
		/// <summary>
		/// The properties store and return their fields without any checks. Length limits are
		/// enforced only when Verifica runs inside GetInsertCommand or GetUpdateCommand, so an
		/// over-long value can sit in the object until it is saved.
		/// </summary>
		public string DittaImprontaInf {
			get { return _DittaImprontaInf; }
			set { _DittaImprontaInf = value; }
		}
		public string Tramisttente_IdPaese {
			get { return _Tramisttente_IdPaese; }
			set { _Tramisttente_IdPaese = value; }
		}
		public string Tramisttente_IdCodice {
			get { return _Tramisttente_IdCodice; }
			set { _Tramisttente_IdCodice = value; }
		}
		public string ProgressivoInvio {
			get { return _ProgressivoInvio; }
			set { _ProgressivoInvio = value; }
		}
		public string FormatoTrasmissione {
			get { return _FormatoTrasmissione; }
			set { _FormatoTrasmissione = value; }
		}
		public string Trasmittente_Telefono {
			get { return _Trasmittente_Telefono; }
			set { _Trasmittente_Telefono = value; }
		}
		public string Trasmittente_Email {
			get { return _Trasmittente_Email; }
			set { _Trasmittente_Email = value; }
		}
		public string Cedente_IdPaese {
			get { return _Cedente_IdPaese; }
			set { _Cedente_IdPaese = value; }
		}
		public string Cedente_IdCodice {
			get { return _Cedente_IdCodice; }
			set { _Cedente_IdCodice = value; }
		}
		public string Cedente_CodiceFiscale {
			get { return _Cedente_CodiceFiscale; }
			set { _Cedente_CodiceFiscale = value; }
		}
		public string Cedente_Denominazione {
			get { return _Cedente_Denominazione; }
			set { _Cedente_Denominazione = value; }
		}
		public string Cedente_Nome {
			get { return _Cedente_Nome; }
			set { _Cedente_Nome = value; }
		}
		public string Cedente_Cognome {
			get { return _Cedente_Cognome; }
			set { _Cedente_Cognome = value; }
		}
		public string Cedente_Titolo {
			get { return _Cedente_Titolo; }
			set { _Cedente_Titolo = value; }
		}
		public string Cedente_CodEori {
			get { return _Cedente_CodEori; }
			set { _Cedente_CodEori = value; }
		}
		public string Cedente_AlboProfessionale {
			get { return _Cedente_AlboProfessionale; }
			set { _Cedente_AlboProfessionale = value; }
		}
		public string Cedente_ProvinciaAlbo {
			get { return _Cedente_ProvinciaAlbo; }
			set { _Cedente_ProvinciaAlbo = value; }
		}
		public string Cedente_NumeroIscrizioneAlbo {
			get { return _Cedente_NumeroIscrizioneAlbo; }
			set { _Cedente_NumeroIscrizioneAlbo = value; }
		}
		/// <summary>
		/// Nullable date property. Setting it also changes what Cedente_DataIscrizioneAlbo_Str
		/// returns, because both read the same field.
		/// </summary>
		public DateTime? Cedente_DataIscrizioneAlbo {
			get { return _Cedente_DataIscrizioneAlbo; }
			set { _Cedente_DataIscrizioneAlbo = value; }
		}
		/// <summary>
		/// This is a text view of the same field as Cedente_DataIscrizioneAlbo, so setting either
		/// one changes both. Formatting and parsing are done by BranotorConvert.
		/// </summary>
		public string Cedente_DataIscrizioneAlbo_Str {
			get { return BranotorConvert.ToDataString(_Cedente_DataIscrizioneAlbo); }
			set { _Cedente_DataIscrizioneAlbo = BranotorConvert.ToDatetimeOrNull(value); }
		}
		
		public string Cedente_RegimeFiscale {
			get { return _Cedente_RegimeFiscale; }
			set { _Cedente_RegimeFiscale = value; }
		}
		public string Cedente_Indirizzo {
			get { return _Cedente_Indirizzo; }
			set { _Cedente_Indirizzo = value; }
		}
		public string Cedente_NumeroCivico {
			get { return _Cedente_NumeroCivico; }
			set { _Cedente_NumeroCivico = value; }
		}
		public string Cedente_Cap {
			get { return _Cedente_Cap; }
			set { _Cedente_Cap = value; }
		}
		public string Cedente_Comune {
			get { return _Cedente_Comune; }
			set { _Cedente_Comune = value; }
		}
		public string Cedente_Provincia {
			get { return _Cedente_Provincia; }
			set { _Cedente_Provincia = value; }
		}
		public string Cedente_Nazione {
			get { return _Cedente_Nazione; }
			set { _Cedente_Nazione = value; }
		}
		/// <summary>
		/// Nullable flag, false for any new or loaded object unless set to null by a caller; see
		/// NN_Cedente_Organiz_Presente for a non-nullable read.
		/// </summary>
		public bool? Cedente_Organiz_Presente {
			get { return _Cedente_Organiz_Presente; }
			set { _Cedente_Organiz_Presente = value; }
		}
		public string Cedente_Organiz_Indirizzo {
			get { return _Cedente_Organiz_Indirizzo; }
			set { _Cedente_Organiz_Indirizzo = value; }
		}
		public string Cedente_Organiz_NumeroCivico {
			get { return _Cedente_Organiz_NumeroCivico; }
			set { _Cedente_Organiz_NumeroCivico = value; }
		}
		public string Cedente_Organiz_Cap {
			get { return _Cedente_Organiz_Cap; }
			set { _Cedente_Organiz_Cap = value; }
		}
		public string Cedente_Organiz_Comune {
			get { return _Cedente_Organiz_Comune; }
			set { _Cedente_Organiz_Comune = value; }
		}
		public string Cedente_Organiz_Provincia {
			get { return _Cedente_Organiz_Provincia; }
			set { _Cedente_Organiz_Provincia = value; }
		}
		public string Cedente_Organiz_Nazione {
			get { return _Cedente_Organiz_Nazione; }
			set { _Cedente_Organiz_Nazione = value; }
		}
		public bool? Cedente_Rea_Presente {
			get { return _Cedente_Rea_Presente; }
			set { _Cedente_Rea_Presente = value; }
		}
		public string Cedente_Rea_Ufficio {
			get { return _Cedente_Rea_Ufficio; }
			set { _Cedente_Rea_Ufficio = value; }
		}
		public string Cedente_Rea_Numero {
			get { return _Cedente_Rea_Numero; }
			set { _Cedente_Rea_Numero = value; }
		}
		/// <summary>
		/// A null value is sent as SQL NULL; a value of 0 is sent as 0, so the two are distinct in
		/// the table.
		/// </summary>
		public decimal? Cedente_Rea_Capitale {
			get { return _Cedente_Rea_Capitale; }
			set { _Cedente_Rea_Capitale = value; }
		}
		public string Cedente_Rea_SocioUnico {
			get { return _Cedente_Rea_SocioUnico; }
			set { _Cedente_Rea_SocioUnico = value; }
		}
		public string Cedente_Rea_StatoLiquidazione {
			get { return _Cedente_Rea_StatoLiquidazione; }
			set { _Cedente_Rea_StatoLiquidazione = value; }
		}
		public bool? Cedente_Contatti_Presente {
			get { return _Cedente_Contatti_Presente; }
			set { _Cedente_Contatti_Presente = value; }
		}
		public string Cedente_Contatti_Telefono {
			get { return _Cedente_Contatti_Telefono; }
			set { _Cedente_Contatti_Telefono = value; }
		}
		public string Cedente_Contatti_Fax {
			get { return _Cedente_Contatti_Fax; }
			set { _Cedente_Contatti_Fax = value; }
		}
		public string Cedente_Contatti_Email {
			get { return _Cedente_Contatti_Email; }
			set { _Cedente_Contatti_Email = value; }
		}
		public string Cedente_RifAmministrazione {
			get { return _Cedente_RifAmministrazione; }
			set { _Cedente_RifAmministrazione = value; }
		}
		public bool? Rappresent_Presente {
			get { return _Rappresent_Presente; }
			set { _Rappresent_Presente = value; }
		}
		public string Rappresent_IdPaese {
			get { return _Rappresent_IdPaese; }
			set { _Rappresent_IdPaese = value; }
		}
		public string Rappresent_IdCodice {
			get { return _Rappresent_IdCodice; }
			set { _Rappresent_IdCodice = value; }
		}
		public string Rappresent_CodiceFiscale {
			get { return _Rappresent_CodiceFiscale; }
			set { _Rappresent_CodiceFiscale = value; }
		}
		public string Rappresent_Denominazione {
			get { return _Rappresent_Denominazione; }
			set { _Rappresent_Denominazione = value; }
		}
		public string Rappresent_Nome {
			get { return _Rappresent_Nome; }
			set { _Rappresent_Nome = value; }
		}
		public string Rappresent_Cognome {
			get { return _Rappresent_Cognome; }
			set { _Rappresent_Cognome = value; }
		}
		public string Rappresent_Titolo {
			get { return _Rappresent_Titolo; }
			set { _Rappresent_Titolo = value; }
		}
		public string Rappresent_CodEori {
			get { return _Rappresent_CodEori; }
			set { _Rappresent_CodEori = value; }
		}
		public bool? Terzo_Presente {
			get { return _Terzo_Presente; }
			set { _Terzo_Presente = value; }
		}
		public string Terzo_IdPaese {
			get { return _Terzo_IdPaese; }
			set { _Terzo_IdPaese = value; }
		}
		public string Terzo_IdCodice {
			get { return _Terzo_IdCodice; }
			set { _Terzo_IdCodice = value; }
		}
		public string Terzo_CodiceFiscale {
			get { return _Terzo_CodiceFiscale; }
			set { _Terzo_CodiceFiscale = value; }
		}
		public string Terzo_Denominazione {
			get { return _Terzo_Denominazione; }
			set { _Terzo_Denominazione = value; }
		}
		public string Terzo_Nome {
			get { return _Terzo_Nome; }
			set { _Terzo_Nome = value; }
		}
		public string Terzo_Cognome {
			get { return _Terzo_Cognome; }
			set { _Terzo_Cognome = value; }
		}
		public string Terzo_Titolo {
			get { return _Terzo_Titolo; }
			set { _Terzo_Titolo = value; }
		}
		public string Terzo_CodEori {
			get { return _Terzo_CodEori; }
			set { _Terzo_CodEori = value; }
		}
		public string indirizzoPecSdi {
			get { return _indirizzoPecSdi; }
			set { _indirizzoPecSdi = value; }
		}
		public string userNamePec {
			get { return _userNamePec; }
			set { _userNamePec = value; }
		}
		public string passwordPec {
			get { return _passwordPec; }
			set { _passwordPec = value; }
		}
		public string portaPec {
			get { return _portaPec; }
			set { _portaPec = value; }
		}
		public string smtpServer {
			get { return _smtpServer; }
			set { _smtpServer = value; }
		}
		public string indirizzoMittente {
			get { return _indirizzoMittente; }
			set { _indirizzoMittente = value; }
		}
		/// <summary>
		/// Returns the stored value, which is 30000000 for a fresh object and for a loaded row
		/// whose column is NULL.
		/// </summary>
		public int? maxDimInBytes {
			get { return _maxDimInBytes; }
			set { _maxDimInBytes = value; }
		}
		public string imapAddress {
			get { return _imapAddress; }
			set { _imapAddress = value; }
		}
		public string imapPort {
			get { return _imapPort; }
			set { _imapPort = value; }
		}
		public string mailbox {
			get { return _mailbox; }
			set { _mailbox = value; }
		}
		public string nomeXMLAllegatoCertificazione {
			get { return _nomeXMLAllegatoCertificazione; }
			set { _nomeXMLAllegatoCertificazione = value; }
		}
		public int? NumeroGiorniRecuperoEmail {
			get { return _NumeroGiorniRecuperoEmail; }
			set { _NumeroGiorniRecuperoEmail = value; }
		}
		public int? ProtSMTP {
			get { return _ProtSMTP; }
			set { _ProtSMTP = value; }
		}
		public string dominioDocEasy {
			get { return _dominioDocEasy; }
			set { _dominioDocEasy = value; }
		}
		public string userDocEasy {
			get { return _userDocEasy; }
			set { _userDocEasy = value; }
		}
		public string passwordDocEasy {
			get { return _passwordDocEasy; }
			set { _passwordDocEasy = value; }
		}
		public string CartellaPadre {
			get { return _CartellaPadre; }
			set { _CartellaPadre = value; }
		}
		public string IdTipoCartella {
			get { return _IdTipoCartella; }
			set { _IdTipoCartella = value; }
		}
		public string testoPreavvisoIsNonConsegna {
			get { return _testoPreavvisoIsNonConsegna; }
			set { _testoPreavvisoIsNonConsegna = value; }
		}
		
		/// <summary>
		/// Non-nullable date for callers that cannot handle null. Convert.ToDateTime receives the
		/// boxed nullable field, and if that conversion throws, the catch returns 1 January 1900
		/// instead. The property is read-only and does not affect what is written back.
		/// </summary>
		public DateTime NN_Cedente_DataIscrizioneAlbo {
			get {
				try {
					return Convert.ToDateTime(_Cedente_DataIscrizioneAlbo);
				} catch {
					return new DateTime(1900, 1, 1);
				}
			}
		}
		/// <summary>
		/// Null gives false: the boxed null reaches Convert.ToBoolean as a null object, which
		/// yields false, and the catch also returns false. The result is true only when the flag
		/// was explicitly set to true.
		/// </summary>
		public bool NN_Cedente_Organiz_Presente {
			get {
				try {
					return Convert.ToBoolean(_Cedente_Organiz_Presente);
				} catch {
					return false;
				}
			}
		}
		/// <summary>
		/// Same pattern as NN_Cedente_Organiz_Presente: true only for an explicit true, false for
		/// false or null.
		/// </summary>
		public bool NN_Cedente_Rea_Presente {
			get {
				try {
					return Convert.ToBoolean(_Cedente_Rea_Presente);
				} catch {
					return false;
				}
			}
		}
		/// <summary>
		/// Null becomes 0 because Convert.ToDecimal of a null object returns 0. A real capital of 0
		/// and a missing one therefore look the same through this property.
		/// </summary>
		public decimal NN_Cedente_Rea_Capitale {
			get {
				try {
					return Convert.ToDecimal(_Cedente_Rea_Capitale);
				} catch {
					return 0;
				}
			}
		}
		/// <summary>
		/// True only when the contacts flag is explicitly true; null and false both give false.
		/// </summary>
		public bool NN_Cedente_Contatti_Presente {
			get {
				try {
					return Convert.ToBoolean(_Cedente_Contatti_Presente);
				} catch {
					return false;
				}
			}
		}
		/// <summary>
		/// True only when the flag is explicitly true; null and false both give false.
		/// </summary>
		public bool NN_Rappresent_Presente {
			get {
				try {
					return Convert.ToBoolean(_Rappresent_Presente);
				} catch {
					return false;
				}
			}
		}
		/// <summary>
		/// True only when the flag is explicitly true; null and false both give false.
		/// </summary>
		public bool NN_Terzo_Presente {
			get {
				try {
					return Convert.ToBoolean(_Terzo_Presente);
				} catch {
					return false;
				}
			}
		}
		/// <summary>
		/// Null becomes 0 through Convert.ToInt32 of a null object. A fresh or loaded object
		/// usually has 30000000 here unless a caller cleared it.
		/// </summary>
		public int NN_maxDimInBytes {
			get {
				try {
					return Convert.ToInt32(_maxDimInBytes);
				} catch {
					return 0;
				}
			}
		}
		/// <summary>
		/// Null reads as 0, so callers cannot tell an unset value from an explicit 0 through this
		/// property.
		/// </summary>
		public int NN_NumeroGiorniRecuperoEmail {
			get {
				try {
					return Convert.ToInt32(_NumeroGiorniRecuperoEmail);
				} catch {
					return 0;
				}
			}
		}
		/// <summary>
		/// Null reads as 0, the same as an explicit 0 in the nullable field.
		/// </summary>
		public int NN_ProtSMTP {
			get {
				try {
					return Convert.ToInt32(_ProtSMTP);
				} catch {
					return 0;
				}
			}
		}
		
		//Variabili di stato
		private bool _IsNew;
		
		/// <summary>
		/// True for objects built by the constructor, false for objects built by GetByReaderRow.
		/// Save and GetSaveCommand choose INSERT when true and UPDATE when false. It is settable so
		/// a caller can mark a hand-built object as an existing row, or the reverse.
		/// </summary>
		public bool IsNew {
			get { return _IsNew; }
			set { _IsNew = value; }
		}

		/// <summary>
		/// Column names as constants, one per field, so callers can name columns without string
		/// literals, for example in GetAllCollection_Ord or GetLength. Each value equals its
		/// constant name and matches the column in the SQL text.
		/// </summary>
		public struct Columns {
			public const string DittaImprontaInf = "DittaImprontaInf";
			public const string Tramisttente_IdPaese = "Tramisttente_IdPaese";
			public const string Tramisttente_IdCodice = "Tramisttente_IdCodice";
			public const string ProgressivoInvio = "ProgressivoInvio";
			public const string FormatoTrasmissione = "FormatoTrasmissione";
			public const string Trasmittente_Telefono = "Trasmittente_Telefono";
			public const string Trasmittente_Email = "Trasmittente_Email";
			public const string Cedente_IdPaese = "Cedente_IdPaese";
			public const string Cedente_IdCodice = "Cedente_IdCodice";
			public const string Cedente_CodiceFiscale = "Cedente_CodiceFiscale";
			public const string Cedente_Denominazione = "Cedente_Denominazione";
			public const string Cedente_Nome = "Cedente_Nome";
			public const string Cedente_Cognome = "Cedente_Cognome";
			public const string Cedente_Titolo = "Cedente_Titolo";
			public const string Cedente_CodEori = "Cedente_CodEori";
			public const string Cedente_AlboProfessionale = "Cedente_AlboProfessionale";
			public const string Cedente_ProvinciaAlbo = "Cedente_ProvinciaAlbo";
			public const string Cedente_NumeroIscrizioneAlbo = "Cedente_NumeroIscrizioneAlbo";
			public const string Cedente_DataIscrizioneAlbo = "Cedente_DataIscrizioneAlbo";
			public const string Cedente_RegimeFiscale = "Cedente_RegimeFiscale";
			public const string Cedente_Indirizzo = "Cedente_Indirizzo";
			public const string Cedente_NumeroCivico = "Cedente_NumeroCivico";
			public const string Cedente_Cap = "Cedente_Cap";
			public const string Cedente_Comune = "Cedente_Comune";
			public const string Cedente_Provincia = "Cedente_Provincia";
			public const string Cedente_Nazione = "Cedente_Nazione";
			public const string Cedente_Organiz_Presente = "Cedente_Organiz_Presente";
			public const string Cedente_Organiz_Indirizzo = "Cedente_Organiz_Indirizzo";
			public const string Cedente_Organiz_NumeroCivico = "Cedente_Organiz_NumeroCivico";
			public const string Cedente_Organiz_Cap = "Cedente_Organiz_Cap";
			public const string Cedente_Organiz_Comune = "Cedente_Organiz_Comune";
			public const string Cedente_Organiz_Provincia = "Cedente_Organiz_Provincia";
			public const string Cedente_Organiz_Nazione = "Cedente_Organiz_Nazione";
			public const string Cedente_Rea_Presente = "Cedente_Rea_Presente";
			public const string Cedente_Rea_Ufficio = "Cedente_Rea_Ufficio";
			public const string Cedente_Rea_Numero = "Cedente_Rea_Numero";
			public const string Cedente_Rea_Capitale = "Cedente_Rea_Capitale";
			public const string Cedente_Rea_SocioUnico = "Cedente_Rea_SocioUnico";
			public const string Cedente_Rea_StatoLiquidazione = "Cedente_Rea_StatoLiquidazione";
			public const string Cedente_Contatti_Presente = "Cedente_Contatti_Presente";
			public const string Cedente_Contatti_Telefono = "Cedente_Contatti_Telefono";
			public const string Cedente_Contatti_Fax = "Cedente_Contatti_Fax";
			public const string Cedente_Contatti_Email = "Cedente_Contatti_Email";
			public const string Cedente_RifAmministrazione = "Cedente_RifAmministrazione";
			public const string Rappresent_Presente = "Rappresent_Presente";
			public const string Rappresent_IdPaese = "Rappresent_IdPaese";
			public const string Rappresent_IdCodice = "Rappresent_IdCodice";
			public const string Rappresent_CodiceFiscale = "Rappresent_CodiceFiscale";
			public const string Rappresent_Denominazione = "Rappresent_Denominazione";
			public const string Rappresent_Nome = "Rappresent_Nome";
			public const string Rappresent_Cognome = "Rappresent_Cognome";
			public const string Rappresent_Titolo = "Rappresent_Titolo";
			public const string Rappresent_CodEori = "Rappresent_CodEori";
			public const string Terzo_Presente = "Terzo_Presente";
			public const string Terzo_IdPaese = "Terzo_IdPaese";
			public const string Terzo_IdCodice = "Terzo_IdCodice";
			public const string Terzo_CodiceFiscale = "Terzo_CodiceFiscale";
			public const string Terzo_Denominazione = "Terzo_Denominazione";
			public const string Terzo_Nome = "Terzo_Nome";
			public const string Terzo_Cognome = "Terzo_Cognome";
			public const string Terzo_Titolo = "Terzo_Titolo";
			public const string Terzo_CodEori = "Terzo_CodEori";
			public const string indirizzoPecSdi = "indirizzoPecSdi";
			public const string userNamePec = "userNamePec";
			public const string passwordPec = "passwordPec";
			public const string portaPec = "portaPec";
			public const string smtpServer = "smtpServer";
			public const string indirizzoMittente = "indirizzoMittente";
			public const string maxDimInBytes = "maxDimInBytes";
			public const string imapAddress = "imapAddress";
			public const string imapPort = "imapPort";
			public const string mailbox = "mailbox";
			public const string nomeXMLAllegatoCertificazione = "nomeXMLAllegatoCertificazione";
			public const string NumeroGiorniRecuperoEmail = "NumeroGiorniRecuperoEmail";
			public const string ProtSMTP = "ProtSMTP";
			public const string dominioDocEasy = "dominioDocEasy";
			public const string userDocEasy = "userDocEasy";
			public const string passwordDocEasy = "passwordDocEasy";
			public const string CartellaPadre = "CartellaPadre";
			public const string IdTipoCartella = "IdTipoCartella";
			public const string testoPreavvisoIsNonConsegna = "testoPreavvisoIsNonConsegna";
		}
		/// <summary>
		/// Holds the name of the text-view property Cedente_DataIscrizioneAlbo_Str, which is not a
		/// table column: it appears in no SQL statement and has no entry in Columns.
		/// </summary>
		public struct ColumnsFix {
			public const string Cedente_DataIscrizioneAlbo_Str = "Cedente_DataIscrizioneAlbo_Str";
		}
		
		/// <summary>
		/// These defaults apply to every instance, including the ones GetByReaderRow builds, which
		/// overwrites only non-NULL columns. For example, a row with Cedente_Nazione NULL loads as
		/// "IT" and a row with maxDimInBytes NULL loads as 30000000, and a later Update writes
		/// those defaults into the row.
		/// </summary>
		public FE_Parametri() {
			// Marks the object as not yet stored, so Save will run an INSERT.
			_IsNew = true;
			_Tramisttente_IdPaese = "IT";
			// Empty strings, unlike null, are sent as values, so a freshly inserted row gets "" in
			// these columns instead of NULL. Verifica skips empty strings, so they pass the length
			// checks.
			_Tramisttente_IdCodice = "";
			_ProgressivoInvio = "00000";
			_FormatoTrasmissione = "SDI11";
			_Cedente_IdPaese = "IT";
			_Cedente_IdCodice = "";
			_Cedente_RegimeFiscale = "";
			_Cedente_Indirizzo = "";
			_Cedente_Cap = "";
			_Cedente_Comune = "";
			_Cedente_Nazione = "IT";
			// All five presence flags start as false rather than null, so a new row inserts 0 in
			// those bit columns unless a caller changes them.
			_Cedente_Organiz_Presente = false;
			_Cedente_Rea_Presente = false;
			_Cedente_Contatti_Presente = false;
			_Rappresent_Presente = false;
			_Rappresent_IdPaese = "";
			_Rappresent_IdCodice = "";
			_Terzo_Presente = false;
			// Fits in an int, matching the SqlDbType.Int used for this column in AddParameters.
			_maxDimInBytes = 30000000;
			_nomeXMLAllegatoCertificazione = "daticert.xml";
		}
		
		
		/// <summary>
		/// Builds one object from the row the reader is positioned on. Every column is read by
		/// name, so the SELECT must return each of them; a missing one throws
		/// IndexOutOfRangeException, which GetByDataReader wraps in a new Exception. NULL columns
		/// are skipped, which keeps the constructor defaults.
		/// </summary>
		private static FE_Parametri GetByReaderRow(System.Data.SqlClient.SqlDataReader rd) {
			FE_Parametri c = new FE_Parametri();
			// Assignments go through the public setters, which store the value unchanged, so the
			// order of these lines does not matter.
			if (rd["DittaImprontaInf"] != DBNull.Value) c.DittaImprontaInf = Convert.ToString(rd["DittaImprontaInf"]);
			if (rd["Tramisttente_IdPaese"] != DBNull.Value) c.Tramisttente_IdPaese = Convert.ToString(rd["Tramisttente_IdPaese"]);
			if (rd["Tramisttente_IdCodice"] != DBNull.Value) c.Tramisttente_IdCodice = Convert.ToString(rd["Tramisttente_IdCodice"]);
			if (rd["ProgressivoInvio"] != DBNull.Value) c.ProgressivoInvio = Convert.ToString(rd["ProgressivoInvio"]);
			if (rd["FormatoTrasmissione"] != DBNull.Value) c.FormatoTrasmissione = Convert.ToString(rd["FormatoTrasmissione"]);
			if (rd["Trasmittente_Telefono"] != DBNull.Value) c.Trasmittente_Telefono = Convert.ToString(rd["Trasmittente_Telefono"]);
			if (rd["Trasmittente_Email"] != DBNull.Value) c.Trasmittente_Email = Convert.ToString(rd["Trasmittente_Email"]);
			if (rd["Cedente_IdPaese"] != DBNull.Value) c.Cedente_IdPaese = Convert.ToString(rd["Cedente_IdPaese"]);
			if (rd["Cedente_IdCodice"] != DBNull.Value) c.Cedente_IdCodice = Convert.ToString(rd["Cedente_IdCodice"]);
			if (rd["Cedente_CodiceFiscale"] != DBNull.Value) c.Cedente_CodiceFiscale = Convert.ToString(rd["Cedente_CodiceFiscale"]);
			if (rd["Cedente_Denominazione"] != DBNull.Value) c.Cedente_Denominazione = Convert.ToString(rd["Cedente_Denominazione"]);
			if (rd["Cedente_Nome"] != DBNull.Value) c.Cedente_Nome = Convert.ToString(rd["Cedente_Nome"]);
			if (rd["Cedente_Cognome"] != DBNull.Value) c.Cedente_Cognome = Convert.ToString(rd["Cedente_Cognome"]);
			if (rd["Cedente_Titolo"] != DBNull.Value) c.Cedente_Titolo = Convert.ToString(rd["Cedente_Titolo"]);
			if (rd["Cedente_CodEori"] != DBNull.Value) c.Cedente_CodEori = Convert.ToString(rd["Cedente_CodEori"]);
			if (rd["Cedente_AlboProfessionale"] != DBNull.Value) c.Cedente_AlboProfessionale = Convert.ToString(rd["Cedente_AlboProfessionale"]);
			if (rd["Cedente_ProvinciaAlbo"] != DBNull.Value) c.Cedente_ProvinciaAlbo = Convert.ToString(rd["Cedente_ProvinciaAlbo"]);
			if (rd["Cedente_NumeroIscrizioneAlbo"] != DBNull.Value) c.Cedente_NumeroIscrizioneAlbo = Convert.ToString(rd["Cedente_NumeroIscrizioneAlbo"]);
			// The date column is converted with Convert.ToDateTime; a NULL keeps the field null,
			// since the constructor gives this field no default.
			if (rd["Cedente_DataIscrizioneAlbo"] != DBNull.Value) c.Cedente_DataIscrizioneAlbo = Convert.ToDateTime(rd["Cedente_DataIscrizioneAlbo"]);
			if (rd["Cedente_RegimeFiscale"] != DBNull.Value) c.Cedente_RegimeFiscale = Convert.ToString(rd["Cedente_RegimeFiscale"]);
			if (rd["Cedente_Indirizzo"] != DBNull.Value) c.Cedente_Indirizzo = Convert.ToString(rd["Cedente_Indirizzo"]);
			if (rd["Cedente_NumeroCivico"] != DBNull.Value) c.Cedente_NumeroCivico = Convert.ToString(rd["Cedente_NumeroCivico"]);
			if (rd["Cedente_Cap"] != DBNull.Value) c.Cedente_Cap = Convert.ToString(rd["Cedente_Cap"]);
			if (rd["Cedente_Comune"] != DBNull.Value) c.Cedente_Comune = Convert.ToString(rd["Cedente_Comune"]);
			if (rd["Cedente_Provincia"] != DBNull.Value) c.Cedente_Provincia = Convert.ToString(rd["Cedente_Provincia"]);
			if (rd["Cedente_Nazione"] != DBNull.Value) c.Cedente_Nazione = Convert.ToString(rd["Cedente_Nazione"]);
			// The bit column arrives as a bool and Convert.ToBoolean keeps it as is. A NULL leaves
			// the constructor's false in place.
			if (rd["Cedente_Organiz_Presente"] != DBNull.Value) c.Cedente_Organiz_Presente = Convert.ToBoolean(rd["Cedente_Organiz_Presente"]);
			if (rd["Cedente_Organiz_Indirizzo"] != DBNull.Value) c.Cedente_Organiz_Indirizzo = Convert.ToString(rd["Cedente_Organiz_Indirizzo"]);
			if (rd["Cedente_Organiz_NumeroCivico"] != DBNull.Value) c.Cedente_Organiz_NumeroCivico = Convert.ToString(rd["Cedente_Organiz_NumeroCivico"]);
			if (rd["Cedente_Organiz_Cap"] != DBNull.Value) c.Cedente_Organiz_Cap = Convert.ToString(rd["Cedente_Organiz_Cap"]);
			if (rd["Cedente_Organiz_Comune"] != DBNull.Value) c.Cedente_Organiz_Comune = Convert.ToString(rd["Cedente_Organiz_Comune"]);
			if (rd["Cedente_Organiz_Provincia"] != DBNull.Value) c.Cedente_Organiz_Provincia = Convert.ToString(rd["Cedente_Organiz_Provincia"]);
			if (rd["Cedente_Organiz_Nazione"] != DBNull.Value) c.Cedente_Organiz_Nazione = Convert.ToString(rd["Cedente_Organiz_Nazione"]);
			if (rd["Cedente_Rea_Presente"] != DBNull.Value) c.Cedente_Rea_Presente = Convert.ToBoolean(rd["Cedente_Rea_Presente"]);
			if (rd["Cedente_Rea_Ufficio"] != DBNull.Value) c.Cedente_Rea_Ufficio = Convert.ToString(rd["Cedente_Rea_Ufficio"]);
			if (rd["Cedente_Rea_Numero"] != DBNull.Value) c.Cedente_Rea_Numero = Convert.ToString(rd["Cedente_Rea_Numero"]);
			// Convert.ToDecimal keeps the value the reader returned for the decimal column.
			if (rd["Cedente_Rea_Capitale"] != DBNull.Value) c.Cedente_Rea_Capitale = Convert.ToDecimal(rd["Cedente_Rea_Capitale"]);
			if (rd["Cedente_Rea_SocioUnico"] != DBNull.Value) c.Cedente_Rea_SocioUnico = Convert.ToString(rd["Cedente_Rea_SocioUnico"]);
			if (rd["Cedente_Rea_StatoLiquidazione"] != DBNull.Value) c.Cedente_Rea_StatoLiquidazione = Convert.ToString(rd["Cedente_Rea_StatoLiquidazione"]);
			if (rd["Cedente_Contatti_Presente"] != DBNull.Value) c.Cedente_Contatti_Presente = Convert.ToBoolean(rd["Cedente_Contatti_Presente"]);
			if (rd["Cedente_Contatti_Telefono"] != DBNull.Value) c.Cedente_Contatti_Telefono = Convert.ToString(rd["Cedente_Contatti_Telefono"]);
			if (rd["Cedente_Contatti_Fax"] != DBNull.Value) c.Cedente_Contatti_Fax = Convert.ToString(rd["Cedente_Contatti_Fax"]);
			if (rd["Cedente_Contatti_Email"] != DBNull.Value) c.Cedente_Contatti_Email = Convert.ToString(rd["Cedente_Contatti_Email"]);
			if (rd["Cedente_RifAmministrazione"] != DBNull.Value) c.Cedente_RifAmministrazione = Convert.ToString(rd["Cedente_RifAmministrazione"]);
			if (rd["Rappresent_Presente"] != DBNull.Value) c.Rappresent_Presente = Convert.ToBoolean(rd["Rappresent_Presente"]);
			if (rd["Rappresent_IdPaese"] != DBNull.Value) c.Rappresent_IdPaese = Convert.ToString(rd["Rappresent_IdPaese"]);
			if (rd["Rappresent_IdCodice"] != DBNull.Value) c.Rappresent_IdCodice = Convert.ToString(rd["Rappresent_IdCodice"]);
			if (rd["Rappresent_CodiceFiscale"] != DBNull.Value) c.Rappresent_CodiceFiscale = Convert.ToString(rd["Rappresent_CodiceFiscale"]);
			if (rd["Rappresent_Denominazione"] != DBNull.Value) c.Rappresent_Denominazione = Convert.ToString(rd["Rappresent_Denominazione"]);
			if (rd["Rappresent_Nome"] != DBNull.Value) c.Rappresent_Nome = Convert.ToString(rd["Rappresent_Nome"]);
			if (rd["Rappresent_Cognome"] != DBNull.Value) c.Rappresent_Cognome = Convert.ToString(rd["Rappresent_Cognome"]);
			if (rd["Rappresent_Titolo"] != DBNull.Value) c.Rappresent_Titolo = Convert.ToString(rd["Rappresent_Titolo"]);
			if (rd["Rappresent_CodEori"] != DBNull.Value) c.Rappresent_CodEori = Convert.ToString(rd["Rappresent_CodEori"]);
			if (rd["Terzo_Presente"] != DBNull.Value) c.Terzo_Presente = Convert.ToBoolean(rd["Terzo_Presente"]);
			if (rd["Terzo_IdPaese"] != DBNull.Value) c.Terzo_IdPaese = Convert.ToString(rd["Terzo_IdPaese"]);
			if (rd["Terzo_IdCodice"] != DBNull.Value) c.Terzo_IdCodice = Convert.ToString(rd["Terzo_IdCodice"]);
			if (rd["Terzo_CodiceFiscale"] != DBNull.Value) c.Terzo_CodiceFiscale = Convert.ToString(rd["Terzo_CodiceFiscale"]);
			if (rd["Terzo_Denominazione"] != DBNull.Value) c.Terzo_Denominazione = Convert.ToString(rd["Terzo_Denominazione"]);
			if (rd["Terzo_Nome"] != DBNull.Value) c.Terzo_Nome = Convert.ToString(rd["Terzo_Nome"]);
			if (rd["Terzo_Cognome"] != DBNull.Value) c.Terzo_Cognome = Convert.ToString(rd["Terzo_Cognome"]);
			if (rd["Terzo_Titolo"] != DBNull.Value) c.Terzo_Titolo = Convert.ToString(rd["Terzo_Titolo"]);
			if (rd["Terzo_CodEori"] != DBNull.Value) c.Terzo_CodEori = Convert.ToString(rd["Terzo_CodEori"]);
			if (rd["indirizzoPecSdi"] != DBNull.Value) c.indirizzoPecSdi = Convert.ToString(rd["indirizzoPecSdi"]);
			if (rd["userNamePec"] != DBNull.Value) c.userNamePec = Convert.ToString(rd["userNamePec"]);
			if (rd["passwordPec"] != DBNull.Value) c.passwordPec = Convert.ToString(rd["passwordPec"]);
			if (rd["portaPec"] != DBNull.Value) c.portaPec = Convert.ToString(rd["portaPec"]);
			if (rd["smtpServer"] != DBNull.Value) c.smtpServer = Convert.ToString(rd["smtpServer"]);
			if (rd["indirizzoMittente"] != DBNull.Value) c.indirizzoMittente = Convert.ToString(rd["indirizzoMittente"]);
			// Convert.ToInt32 assumes the column holds a value within int range; a NULL leaves the
			// constructor's 30000000.
			if (rd["maxDimInBytes"] != DBNull.Value) c.maxDimInBytes = Convert.ToInt32(rd["maxDimInBytes"]);
			if (rd["imapAddress"] != DBNull.Value) c.imapAddress = Convert.ToString(rd["imapAddress"]);
			if (rd["imapPort"] != DBNull.Value) c.imapPort = Convert.ToString(rd["imapPort"]);
			if (rd["mailbox"] != DBNull.Value) c.mailbox = Convert.ToString(rd["mailbox"]);
			if (rd["nomeXMLAllegatoCertificazione"] != DBNull.Value) c.nomeXMLAllegatoCertificazione = Convert.ToString(rd["nomeXMLAllegatoCertificazione"]);
			if (rd["NumeroGiorniRecuperoEmail"] != DBNull.Value) c.NumeroGiorniRecuperoEmail = Convert.ToInt32(rd["NumeroGiorniRecuperoEmail"]);
			if (rd["ProtSMTP"] != DBNull.Value) c.ProtSMTP = Convert.ToInt32(rd["ProtSMTP"]);
			if (rd["dominioDocEasy"] != DBNull.Value) c.dominioDocEasy = Convert.ToString(rd["dominioDocEasy"]);
			if (rd["userDocEasy"] != DBNull.Value) c.userDocEasy = Convert.ToString(rd["userDocEasy"]);
			if (rd["passwordDocEasy"] != DBNull.Value) c.passwordDocEasy = Convert.ToString(rd["passwordDocEasy"]);
			if (rd["CartellaPadre"] != DBNull.Value) c.CartellaPadre = Convert.ToString(rd["CartellaPadre"]);
			if (rd["IdTipoCartella"] != DBNull.Value) c.IdTipoCartella = Convert.ToString(rd["IdTipoCartella"]);
			if (rd["testoPreavvisoIsNonConsegna"] != DBNull.Value) c.testoPreavvisoIsNonConsegna = Convert.ToString(rd["testoPreavvisoIsNonConsegna"]);
			
			// The row now exists in the table, so a later Save on this object runs an UPDATE.
			c.IsNew = false;
			return c;
		}
		
		//Collection piene
		public static FE_Parametri_Collection GetAllCollection() {
			// No WHERE and no ORDER BY, so row order is whatever SQL Server returns. The
			// collection holds one object per row.
			return GetByDataReader(new System.Data.SqlClient.SqlCommand("SELECT * FROM FE_Parametri "));
		}
		
		/// <summary>
		/// ColsOrder is inserted verbatim after ORDER BY. For example "Cedente_Denominazione DESC"
		/// gives "SELECT * FROM FE_Parametri ORDER BY Cedente_Denominazione DESC ". An empty string
		/// leaves "ORDER BY" with nothing after it and the query fails.
		/// </summary>
		public static FE_Parametri_Collection GetAllCollection_Ord(string ColsOrder) {
			return GetByDataReader(new System.Data.SqlClient.SqlCommand("SELECT * FROM FE_Parametri ORDER BY " + ColsOrder + " "));
		}
		//restituisce Datatable
		public static System.Data.DataTable GetAllDatatable() {
			// Returns the same rows as a DataTable through BranotorSql, without building entities,
			// so the constructor defaults are not applied to NULL columns.
			System.Data.DataTable c = BranotorSql.ExecuteReader("SELECT * FROM FE_Parametri");
			return c;
		}
		/// <summary>
		/// DataTable counterpart of GetAllCollection_Ord; ColsOrder is appended the same way and
		/// must form a valid ordering for SQL Server.
		/// </summary>
		public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder) {
			System.Data.DataTable c = BranotorSql.ExecuteReader("SELECT * FROM FE_Parametri ORDER BY " + ColsOrder + " ");
			return c;
		}
		
		/// <summary>
		/// Runs the caller's command on a new connection built from BranotorSql.ConnectionString.
		/// Any connection already set on the command is replaced. The connection and reader are
		/// always closed here, so the collection returned is fully materialised.
		/// </summary>
		public static FE_Parametri_Collection GetByDataReader(System.Data.SqlClient.SqlCommand cmd) {
			// Created before the query runs, so a query with no rows returns an empty collection
			// rather than null.
			FE_Parametri_Collection c = new FE_Parametri_Collection();
			System.Data.SqlClient.SqlConnection objConn = new System.Data.SqlClient.SqlConnection(BranotorSql.ConnectionString);
			System.Data.SqlClient.SqlDataReader rd = null;
			// Whatever connection the caller set on cmd is replaced, so cmd must be a plain
			// command text with its parameters.
			cmd.Connection = objConn;
			// The connection is opened before the try block, so an error while opening propagates
			// as thrown by SqlConnection, without the wrapping done by the catch blocks below.
			objConn.Open();
			// Lets the page-total column be read once, on the first row only, since every row is
			// expected to carry the same total.
			bool prima_passata = true;
			
			try {
				// Runs the caller's SQL; the reader must expose every column GetByReaderRow asks
				// for, or the first row throws.
				rd = cmd.ExecuteReader();
				while (rd.Read()) {
					if (prima_passata) {
						prima_passata = false;
						//Provo a caricare la proprietà "TotaleRighePaginazione" con il risultato della query (colonna totaleRigheQuery)
						try {
							// The cast needs an int column named totaleRigheQuery. If the column
							// is missing (IndexOutOfRangeException) or holds another type such as
							// bigint (InvalidCastException), the error is swallowed and
							// TotaleRighePerPaginazione keeps the collection's own value. With no
							// rows it is never read.
							c.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
						} catch {
							//non devo fare niente, anzi devo evitare che si verifichi l'errore. 
							//lo ignoro perchè vuol dire semplicemente che non devo impaginare
						}
					}
					// Rows are added in the order the reader returns them.
					c.Add(GetByReaderRow(rd));
				}
				
			} catch (System.Data.SqlClient.SqlException myException) {
				// The SqlException is wrapped in a plain Exception with the same message, keeping
				// the original as InnerException. Callers that catch SqlException directly will
				// not match; they must inspect InnerException.
				throw new Exception(myException.Message, myException);
			} catch (Exception e) {
				// Any other failure, such as a missing column in GetByReaderRow, is wrapped the
				// same way with the original kept as InnerException.
				throw new Exception(e.Message, e);
			} finally {
				// by making sure you close the Reader
				// you ensure that the connection will be closed
				if (rd != null && !rd.IsClosed) rd.Close();
				// Close and Dispose both run after the reader is closed, so the connection is
				// released even when the loop threw.
				objConn.Close();
				objConn.Dispose();
			}
			// The collection is fully loaded before the connection closes, so it stays usable
			// afterwards.
			return c;
		}
		
		
		/// <summary>
		/// Looks up the single row with the given key. The key is passed as an object to
		/// FE_Parametri_Query, whose result collection is then checked.
		/// </summary>
		public static FE_Parametri GetByPk(object par_DittaImprontaInf) {
			FE_Parametri_Query q = new FE_Parametri_Query();
			q.AddWhereUguale("DittaImprontaInf", par_DittaImprontaInf);
			FE_Parametri_Collection coll = q.GetCollection();
			// Returns the first object when the query yields any row and null when it yields none.
			// If the query returned several rows, the rest are ignored.
			if (coll.Count > 0) return coll[0]; else return null;
		}
		
		
		/// <summary>
		/// Adds one parameter per field, named "@" plus the column name, to the command.
		/// GetInsertCommand and GetUpdateCommand both use it, so both statements can refer to any
		/// column; the order in which parameters are added does not matter, because SqlClient binds
		/// them by name.
		/// </summary>
		private void AddParameters(System.Data.SqlClient.SqlCommand cmd) {
			System.Data.SqlClient.SqlParameter prm_DittaImprontaInf;
			// A null field becomes DBNull.Value because a SqlParameter whose Value is null is
			// treated as not supplied and the command fails. An empty string is not null, so it is
			// sent as "".
			if (_DittaImprontaInf == null) {
				prm_DittaImprontaInf = new System.Data.SqlClient.SqlParameter("@DittaImprontaInf", DBNull.Value);
			} else {
				prm_DittaImprontaInf = new System.Data.SqlClient.SqlParameter("@DittaImprontaInf", _DittaImprontaInf);
			}
			// Setting SqlDbType after construction fixes the type even when the value is DBNull,
			// so NULL is sent as a typed varchar parameter.
			prm_DittaImprontaInf.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_DittaImprontaInf);
			System.Data.SqlClient.SqlParameter prm_Tramisttente_IdPaese;
			if (_Tramisttente_IdPaese == null) {
				prm_Tramisttente_IdPaese = new System.Data.SqlClient.SqlParameter("@Tramisttente_IdPaese", DBNull.Value);
			} else {
				prm_Tramisttente_IdPaese = new System.Data.SqlClient.SqlParameter("@Tramisttente_IdPaese", _Tramisttente_IdPaese);
			}
			prm_Tramisttente_IdPaese.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Tramisttente_IdPaese);
			System.Data.SqlClient.SqlParameter prm_Tramisttente_IdCodice;
			if (_Tramisttente_IdCodice == null) {
				prm_Tramisttente_IdCodice = new System.Data.SqlClient.SqlParameter("@Tramisttente_IdCodice", DBNull.Value);
			} else {
				prm_Tramisttente_IdCodice = new System.Data.SqlClient.SqlParameter("@Tramisttente_IdCodice", _Tramisttente_IdCodice);
			}
			prm_Tramisttente_IdCodice.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Tramisttente_IdCodice);
			System.Data.SqlClient.SqlParameter prm_ProgressivoInvio;
			if (_ProgressivoInvio == null) {
				prm_ProgressivoInvio = new System.Data.SqlClient.SqlParameter("@ProgressivoInvio", DBNull.Value);
			} else {
				prm_ProgressivoInvio = new System.Data.SqlClient.SqlParameter("@ProgressivoInvio", _ProgressivoInvio);
			}
			prm_ProgressivoInvio.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_ProgressivoInvio);
			System.Data.SqlClient.SqlParameter prm_FormatoTrasmissione;
			if (_FormatoTrasmissione == null) {
				prm_FormatoTrasmissione = new System.Data.SqlClient.SqlParameter("@FormatoTrasmissione", DBNull.Value);
			} else {
				prm_FormatoTrasmissione = new System.Data.SqlClient.SqlParameter("@FormatoTrasmissione", _FormatoTrasmissione);
			}
			prm_FormatoTrasmissione.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_FormatoTrasmissione);
			System.Data.SqlClient.SqlParameter prm_Trasmittente_Telefono;
			if (_Trasmittente_Telefono == null) {
				prm_Trasmittente_Telefono = new System.Data.SqlClient.SqlParameter("@Trasmittente_Telefono", DBNull.Value);
			} else {
				prm_Trasmittente_Telefono = new System.Data.SqlClient.SqlParameter("@Trasmittente_Telefono", _Trasmittente_Telefono);
			}
			prm_Trasmittente_Telefono.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Trasmittente_Telefono);
			System.Data.SqlClient.SqlParameter prm_Trasmittente_Email;
			if (_Trasmittente_Email == null) {
				prm_Trasmittente_Email = new System.Data.SqlClient.SqlParameter("@Trasmittente_Email", DBNull.Value);
			} else {
				prm_Trasmittente_Email = new System.Data.SqlClient.SqlParameter("@Trasmittente_Email", _Trasmittente_Email);
			}
			prm_Trasmittente_Email.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Trasmittente_Email);
			System.Data.SqlClient.SqlParameter prm_Cedente_IdPaese;
			if (_Cedente_IdPaese == null) {
				prm_Cedente_IdPaese = new System.Data.SqlClient.SqlParameter("@Cedente_IdPaese", DBNull.Value);
			} else {
				prm_Cedente_IdPaese = new System.Data.SqlClient.SqlParameter("@Cedente_IdPaese", _Cedente_IdPaese);
			}
			prm_Cedente_IdPaese.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_IdPaese);
			System.Data.SqlClient.SqlParameter prm_Cedente_IdCodice;
			if (_Cedente_IdCodice == null) {
				prm_Cedente_IdCodice = new System.Data.SqlClient.SqlParameter("@Cedente_IdCodice", DBNull.Value);
			} else {
				prm_Cedente_IdCodice = new System.Data.SqlClient.SqlParameter("@Cedente_IdCodice", _Cedente_IdCodice);
			}
			prm_Cedente_IdCodice.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_IdCodice);
			System.Data.SqlClient.SqlParameter prm_Cedente_CodiceFiscale;
			if (_Cedente_CodiceFiscale == null) {
				prm_Cedente_CodiceFiscale = new System.Data.SqlClient.SqlParameter("@Cedente_CodiceFiscale", DBNull.Value);
			} else {
				prm_Cedente_CodiceFiscale = new System.Data.SqlClient.SqlParameter("@Cedente_CodiceFiscale", _Cedente_CodiceFiscale);
			}
			prm_Cedente_CodiceFiscale.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_CodiceFiscale);
			System.Data.SqlClient.SqlParameter prm_Cedente_Denominazione;
			if (_Cedente_Denominazione == null) {
				prm_Cedente_Denominazione = new System.Data.SqlClient.SqlParameter("@Cedente_Denominazione", DBNull.Value);
			} else {
				prm_Cedente_Denominazione = new System.Data.SqlClient.SqlParameter("@Cedente_Denominazione", _Cedente_Denominazione);
			}
			prm_Cedente_Denominazione.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_Denominazione);
			System.Data.SqlClient.SqlParameter prm_Cedente_Nome;
			if (_Cedente_Nome == null) {
				prm_Cedente_Nome = new System.Data.SqlClient.SqlParameter("@Cedente_Nome", DBNull.Value);
			} else {
				prm_Cedente_Nome = new System.Data.SqlClient.SqlParameter("@Cedente_Nome", _Cedente_Nome);
			}
			prm_Cedente_Nome.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_Nome);
			System.Data.SqlClient.SqlParameter prm_Cedente_Cognome;
			if (_Cedente_Cognome == null) {
				prm_Cedente_Cognome = new System.Data.SqlClient.SqlParameter("@Cedente_Cognome", DBNull.Value);
			} else {
				prm_Cedente_Cognome = new System.Data.SqlClient.SqlParameter("@Cedente_Cognome", _Cedente_Cognome);
			}
			prm_Cedente_Cognome.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_Cognome);
			System.Data.SqlClient.SqlParameter prm_Cedente_Titolo;
			if (_Cedente_Titolo == null) {
				prm_Cedente_Titolo = new System.Data.SqlClient.SqlParameter("@Cedente_Titolo", DBNull.Value);
			} else {
				prm_Cedente_Titolo = new System.Data.SqlClient.SqlParameter("@Cedente_Titolo", _Cedente_Titolo);
			}
			prm_Cedente_Titolo.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_Titolo);
			System.Data.SqlClient.SqlParameter prm_Cedente_CodEori;
			if (_Cedente_CodEori == null) {
				prm_Cedente_CodEori = new System.Data.SqlClient.SqlParameter("@Cedente_CodEori", DBNull.Value);
			} else {
				prm_Cedente_CodEori = new System.Data.SqlClient.SqlParameter("@Cedente_CodEori", _Cedente_CodEori);
			}
			prm_Cedente_CodEori.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_CodEori);
			System.Data.SqlClient.SqlParameter prm_Cedente_AlboProfessionale;
			if (_Cedente_AlboProfessionale == null) {
				prm_Cedente_AlboProfessionale = new System.Data.SqlClient.SqlParameter("@Cedente_AlboProfessionale", DBNull.Value);
			} else {
				prm_Cedente_AlboProfessionale = new System.Data.SqlClient.SqlParameter("@Cedente_AlboProfessionale", _Cedente_AlboProfessionale);
			}
			prm_Cedente_AlboProfessionale.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_AlboProfessionale);
			System.Data.SqlClient.SqlParameter prm_Cedente_ProvinciaAlbo;
			if (_Cedente_ProvinciaAlbo == null) {
				prm_Cedente_ProvinciaAlbo = new System.Data.SqlClient.SqlParameter("@Cedente_ProvinciaAlbo", DBNull.Value);
			} else {
				prm_Cedente_ProvinciaAlbo = new System.Data.SqlClient.SqlParameter("@Cedente_ProvinciaAlbo", _Cedente_ProvinciaAlbo);
			}
			prm_Cedente_ProvinciaAlbo.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_ProvinciaAlbo);
			System.Data.SqlClient.SqlParameter prm_Cedente_NumeroIscrizioneAlbo;
			if (_Cedente_NumeroIscrizioneAlbo == null) {
				prm_Cedente_NumeroIscrizioneAlbo = new System.Data.SqlClient.SqlParameter("@Cedente_NumeroIscrizioneAlbo", DBNull.Value);
			} else {
				prm_Cedente_NumeroIscrizioneAlbo = new System.Data.SqlClient.SqlParameter("@Cedente_NumeroIscrizioneAlbo", _Cedente_NumeroIscrizioneAlbo);
			}
			prm_Cedente_NumeroIscrizioneAlbo.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_NumeroIscrizioneAlbo);
			System.Data.SqlClient.SqlParameter prm_Cedente_DataIscrizioneAlbo;
			if (_Cedente_DataIscrizioneAlbo == null) {
				prm_Cedente_DataIscrizioneAlbo = new System.Data.SqlClient.SqlParameter("@Cedente_DataIscrizioneAlbo", DBNull.Value);
			} else {
				// The nullable DateTime is passed boxed; when it has a value the parameter carries
				// that date.
				prm_Cedente_DataIscrizioneAlbo = new System.Data.SqlClient.SqlParameter("@Cedente_DataIscrizioneAlbo", _Cedente_DataIscrizioneAlbo);
			}
			// Sent as SQL datetime, which cannot represent dates before 1 January 1753; such a
			// value makes the command fail when it runs.
			prm_Cedente_DataIscrizioneAlbo.SqlDbType = System.Data.SqlDbType.DateTime;
			cmd.Parameters.Add(prm_Cedente_DataIscrizioneAlbo);
			System.Data.SqlClient.SqlParameter prm_Cedente_RegimeFiscale;
			if (_Cedente_RegimeFiscale == null) {
				prm_Cedente_RegimeFiscale = new System.Data.SqlClient.SqlParameter("@Cedente_RegimeFiscale", DBNull.Value);
			} else {
				prm_Cedente_RegimeFiscale = new System.Data.SqlClient.SqlParameter("@Cedente_RegimeFiscale", _Cedente_RegimeFiscale);
			}
			prm_Cedente_RegimeFiscale.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_RegimeFiscale);
			System.Data.SqlClient.SqlParameter prm_Cedente_Indirizzo;
			if (_Cedente_Indirizzo == null) {
				prm_Cedente_Indirizzo = new System.Data.SqlClient.SqlParameter("@Cedente_Indirizzo", DBNull.Value);
			} else {
				prm_Cedente_Indirizzo = new System.Data.SqlClient.SqlParameter("@Cedente_Indirizzo", _Cedente_Indirizzo);
			}
			prm_Cedente_Indirizzo.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_Indirizzo);
			System.Data.SqlClient.SqlParameter prm_Cedente_NumeroCivico;
			if (_Cedente_NumeroCivico == null) {
				prm_Cedente_NumeroCivico = new System.Data.SqlClient.SqlParameter("@Cedente_NumeroCivico", DBNull.Value);
			} else {
				prm_Cedente_NumeroCivico = new System.Data.SqlClient.SqlParameter("@Cedente_NumeroCivico", _Cedente_NumeroCivico);
			}
			prm_Cedente_NumeroCivico.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_NumeroCivico);
			System.Data.SqlClient.SqlParameter prm_Cedente_Cap;
			if (_Cedente_Cap == null) {
				prm_Cedente_Cap = new System.Data.SqlClient.SqlParameter("@Cedente_Cap", DBNull.Value);
			} else {
				prm_Cedente_Cap = new System.Data.SqlClient.SqlParameter("@Cedente_Cap", _Cedente_Cap);
			}
			prm_Cedente_Cap.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_Cap);
			System.Data.SqlClient.SqlParameter prm_Cedente_Comune;
			if (_Cedente_Comune == null) {
				prm_Cedente_Comune = new System.Data.SqlClient.SqlParameter("@Cedente_Comune", DBNull.Value);
			} else {
				prm_Cedente_Comune = new System.Data.SqlClient.SqlParameter("@Cedente_Comune", _Cedente_Comune);
			}
			prm_Cedente_Comune.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_Comune);
			System.Data.SqlClient.SqlParameter prm_Cedente_Provincia;
			if (_Cedente_Provincia == null) {
				prm_Cedente_Provincia = new System.Data.SqlClient.SqlParameter("@Cedente_Provincia", DBNull.Value);
			} else {
				prm_Cedente_Provincia = new System.Data.SqlClient.SqlParameter("@Cedente_Provincia", _Cedente_Provincia);
			}
			prm_Cedente_Provincia.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_Provincia);
			System.Data.SqlClient.SqlParameter prm_Cedente_Nazione;
			if (_Cedente_Nazione == null) {
				prm_Cedente_Nazione = new System.Data.SqlClient.SqlParameter("@Cedente_Nazione", DBNull.Value);
			} else {
				prm_Cedente_Nazione = new System.Data.SqlClient.SqlParameter("@Cedente_Nazione", _Cedente_Nazione);
			}
			prm_Cedente_Nazione.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_Nazione);
			System.Data.SqlClient.SqlParameter prm_Cedente_Organiz_Presente;
			if (_Cedente_Organiz_Presente == null) {
				prm_Cedente_Organiz_Presente = new System.Data.SqlClient.SqlParameter("@Cedente_Organiz_Presente", DBNull.Value);
			} else {
				prm_Cedente_Organiz_Presente = new System.Data.SqlClient.SqlParameter("@Cedente_Organiz_Presente", _Cedente_Organiz_Presente);
			}
			// Bit parameter: true is stored as 1, false as 0, and a null flag as NULL.
			prm_Cedente_Organiz_Presente.SqlDbType = System.Data.SqlDbType.Bit;
			cmd.Parameters.Add(prm_Cedente_Organiz_Presente);
			System.Data.SqlClient.SqlParameter prm_Cedente_Organiz_Indirizzo;
			if (_Cedente_Organiz_Indirizzo == null) {
				prm_Cedente_Organiz_Indirizzo = new System.Data.SqlClient.SqlParameter("@Cedente_Organiz_Indirizzo", DBNull.Value);
			} else {
				prm_Cedente_Organiz_Indirizzo = new System.Data.SqlClient.SqlParameter("@Cedente_Organiz_Indirizzo", _Cedente_Organiz_Indirizzo);
			}
			prm_Cedente_Organiz_Indirizzo.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_Organiz_Indirizzo);
			System.Data.SqlClient.SqlParameter prm_Cedente_Organiz_NumeroCivico;
			if (_Cedente_Organiz_NumeroCivico == null) {
				prm_Cedente_Organiz_NumeroCivico = new System.Data.SqlClient.SqlParameter("@Cedente_Organiz_NumeroCivico", DBNull.Value);
			} else {
				prm_Cedente_Organiz_NumeroCivico = new System.Data.SqlClient.SqlParameter("@Cedente_Organiz_NumeroCivico", _Cedente_Organiz_NumeroCivico);
			}
			prm_Cedente_Organiz_NumeroCivico.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_Organiz_NumeroCivico);
			System.Data.SqlClient.SqlParameter prm_Cedente_Organiz_Cap;
			if (_Cedente_Organiz_Cap == null) {
				prm_Cedente_Organiz_Cap = new System.Data.SqlClient.SqlParameter("@Cedente_Organiz_Cap", DBNull.Value);
			} else {
				prm_Cedente_Organiz_Cap = new System.Data.SqlClient.SqlParameter("@Cedente_Organiz_Cap", _Cedente_Organiz_Cap);
			}
			prm_Cedente_Organiz_Cap.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_Organiz_Cap);
			System.Data.SqlClient.SqlParameter prm_Cedente_Organiz_Comune;
			if (_Cedente_Organiz_Comune == null) {
				prm_Cedente_Organiz_Comune = new System.Data.SqlClient.SqlParameter("@Cedente_Organiz_Comune", DBNull.Value);
			} else {
				prm_Cedente_Organiz_Comune = new System.Data.SqlClient.SqlParameter("@Cedente_Organiz_Comune", _Cedente_Organiz_Comune);
			}
			prm_Cedente_Organiz_Comune.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_Organiz_Comune);
			System.Data.SqlClient.SqlParameter prm_Cedente_Organiz_Provincia;
			if (_Cedente_Organiz_Provincia == null) {
				prm_Cedente_Organiz_Provincia = new System.Data.SqlClient.SqlParameter("@Cedente_Organiz_Provincia", DBNull.Value);
			} else {
				prm_Cedente_Organiz_Provincia = new System.Data.SqlClient.SqlParameter("@Cedente_Organiz_Provincia", _Cedente_Organiz_Provincia);
			}
			prm_Cedente_Organiz_Provincia.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_Organiz_Provincia);
			System.Data.SqlClient.SqlParameter prm_Cedente_Organiz_Nazione;
			if (_Cedente_Organiz_Nazione == null) {
				prm_Cedente_Organiz_Nazione = new System.Data.SqlClient.SqlParameter("@Cedente_Organiz_Nazione", DBNull.Value);
			} else {
				prm_Cedente_Organiz_Nazione = new System.Data.SqlClient.SqlParameter("@Cedente_Organiz_Nazione", _Cedente_Organiz_Nazione);
			}
			prm_Cedente_Organiz_Nazione.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_Organiz_Nazione);
			System.Data.SqlClient.SqlParameter prm_Cedente_Rea_Presente;
			if (_Cedente_Rea_Presente == null) {
				prm_Cedente_Rea_Presente = new System.Data.SqlClient.SqlParameter("@Cedente_Rea_Presente", DBNull.Value);
			} else {
				prm_Cedente_Rea_Presente = new System.Data.SqlClient.SqlParameter("@Cedente_Rea_Presente", _Cedente_Rea_Presente);
			}
			prm_Cedente_Rea_Presente.SqlDbType = System.Data.SqlDbType.Bit;
			cmd.Parameters.Add(prm_Cedente_Rea_Presente);
			System.Data.SqlClient.SqlParameter prm_Cedente_Rea_Ufficio;
			if (_Cedente_Rea_Ufficio == null) {
				prm_Cedente_Rea_Ufficio = new System.Data.SqlClient.SqlParameter("@Cedente_Rea_Ufficio", DBNull.Value);
			} else {
				prm_Cedente_Rea_Ufficio = new System.Data.SqlClient.SqlParameter("@Cedente_Rea_Ufficio", _Cedente_Rea_Ufficio);
			}
			prm_Cedente_Rea_Ufficio.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_Rea_Ufficio);
			System.Data.SqlClient.SqlParameter prm_Cedente_Rea_Numero;
			if (_Cedente_Rea_Numero == null) {
				prm_Cedente_Rea_Numero = new System.Data.SqlClient.SqlParameter("@Cedente_Rea_Numero", DBNull.Value);
			} else {
				prm_Cedente_Rea_Numero = new System.Data.SqlClient.SqlParameter("@Cedente_Rea_Numero", _Cedente_Rea_Numero);
			}
			prm_Cedente_Rea_Numero.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_Rea_Numero);
			System.Data.SqlClient.SqlParameter prm_Cedente_Rea_Capitale;
			if (_Cedente_Rea_Capitale == null) {
				prm_Cedente_Rea_Capitale = new System.Data.SqlClient.SqlParameter("@Cedente_Rea_Capitale", DBNull.Value);
			} else {
				prm_Cedente_Rea_Capitale = new System.Data.SqlClient.SqlParameter("@Cedente_Rea_Capitale", _Cedente_Rea_Capitale);
			}
			// Decimal parameter holding the boxed nullable value, or NULL when unset.
			prm_Cedente_Rea_Capitale.SqlDbType = System.Data.SqlDbType.Decimal;
			cmd.Parameters.Add(prm_Cedente_Rea_Capitale);
			System.Data.SqlClient.SqlParameter prm_Cedente_Rea_SocioUnico;
			if (_Cedente_Rea_SocioUnico == null) {
				prm_Cedente_Rea_SocioUnico = new System.Data.SqlClient.SqlParameter("@Cedente_Rea_SocioUnico", DBNull.Value);
			} else {
				prm_Cedente_Rea_SocioUnico = new System.Data.SqlClient.SqlParameter("@Cedente_Rea_SocioUnico", _Cedente_Rea_SocioUnico);
			}
			prm_Cedente_Rea_SocioUnico.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_Rea_SocioUnico);
			System.Data.SqlClient.SqlParameter prm_Cedente_Rea_StatoLiquidazione;
			if (_Cedente_Rea_StatoLiquidazione == null) {
				prm_Cedente_Rea_StatoLiquidazione = new System.Data.SqlClient.SqlParameter("@Cedente_Rea_StatoLiquidazione", DBNull.Value);
			} else {
				prm_Cedente_Rea_StatoLiquidazione = new System.Data.SqlClient.SqlParameter("@Cedente_Rea_StatoLiquidazione", _Cedente_Rea_StatoLiquidazione);
			}
			prm_Cedente_Rea_StatoLiquidazione.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_Rea_StatoLiquidazione);
			System.Data.SqlClient.SqlParameter prm_Cedente_Contatti_Presente;
			if (_Cedente_Contatti_Presente == null) {
				prm_Cedente_Contatti_Presente = new System.Data.SqlClient.SqlParameter("@Cedente_Contatti_Presente", DBNull.Value);
			} else {
				prm_Cedente_Contatti_Presente = new System.Data.SqlClient.SqlParameter("@Cedente_Contatti_Presente", _Cedente_Contatti_Presente);
			}
			prm_Cedente_Contatti_Presente.SqlDbType = System.Data.SqlDbType.Bit;
			cmd.Parameters.Add(prm_Cedente_Contatti_Presente);
			System.Data.SqlClient.SqlParameter prm_Cedente_Contatti_Telefono;
			if (_Cedente_Contatti_Telefono == null) {
				prm_Cedente_Contatti_Telefono = new System.Data.SqlClient.SqlParameter("@Cedente_Contatti_Telefono", DBNull.Value);
			} else {
				prm_Cedente_Contatti_Telefono = new System.Data.SqlClient.SqlParameter("@Cedente_Contatti_Telefono", _Cedente_Contatti_Telefono);
			}
			prm_Cedente_Contatti_Telefono.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_Contatti_Telefono);
			System.Data.SqlClient.SqlParameter prm_Cedente_Contatti_Fax;
			if (_Cedente_Contatti_Fax == null) {
				prm_Cedente_Contatti_Fax = new System.Data.SqlClient.SqlParameter("@Cedente_Contatti_Fax", DBNull.Value);
			} else {
				prm_Cedente_Contatti_Fax = new System.Data.SqlClient.SqlParameter("@Cedente_Contatti_Fax", _Cedente_Contatti_Fax);
			}
			prm_Cedente_Contatti_Fax.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_Contatti_Fax);
			System.Data.SqlClient.SqlParameter prm_Cedente_Contatti_Email;
			if (_Cedente_Contatti_Email == null) {
				prm_Cedente_Contatti_Email = new System.Data.SqlClient.SqlParameter("@Cedente_Contatti_Email", DBNull.Value);
			} else {
				prm_Cedente_Contatti_Email = new System.Data.SqlClient.SqlParameter("@Cedente_Contatti_Email", _Cedente_Contatti_Email);
			}
			prm_Cedente_Contatti_Email.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_Contatti_Email);
			System.Data.SqlClient.SqlParameter prm_Cedente_RifAmministrazione;
			if (_Cedente_RifAmministrazione == null) {
				prm_Cedente_RifAmministrazione = new System.Data.SqlClient.SqlParameter("@Cedente_RifAmministrazione", DBNull.Value);
			} else {
				prm_Cedente_RifAmministrazione = new System.Data.SqlClient.SqlParameter("@Cedente_RifAmministrazione", _Cedente_RifAmministrazione);
			}
			prm_Cedente_RifAmministrazione.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Cedente_RifAmministrazione);
			System.Data.SqlClient.SqlParameter prm_Rappresent_Presente;
			if (_Rappresent_Presente == null) {
				prm_Rappresent_Presente = new System.Data.SqlClient.SqlParameter("@Rappresent_Presente", DBNull.Value);
			} else {
				prm_Rappresent_Presente = new System.Data.SqlClient.SqlParameter("@Rappresent_Presente", _Rappresent_Presente);
			}
			prm_Rappresent_Presente.SqlDbType = System.Data.SqlDbType.Bit;
			cmd.Parameters.Add(prm_Rappresent_Presente);
			System.Data.SqlClient.SqlParameter prm_Rappresent_IdPaese;
			if (_Rappresent_IdPaese == null) {
				prm_Rappresent_IdPaese = new System.Data.SqlClient.SqlParameter("@Rappresent_IdPaese", DBNull.Value);
			} else {
				prm_Rappresent_IdPaese = new System.Data.SqlClient.SqlParameter("@Rappresent_IdPaese", _Rappresent_IdPaese);
			}
			prm_Rappresent_IdPaese.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Rappresent_IdPaese);
			System.Data.SqlClient.SqlParameter prm_Rappresent_IdCodice;
			if (_Rappresent_IdCodice == null) {
				prm_Rappresent_IdCodice = new System.Data.SqlClient.SqlParameter("@Rappresent_IdCodice", DBNull.Value);
			} else {
				prm_Rappresent_IdCodice = new System.Data.SqlClient.SqlParameter("@Rappresent_IdCodice", _Rappresent_IdCodice);
			}
			prm_Rappresent_IdCodice.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Rappresent_IdCodice);
			System.Data.SqlClient.SqlParameter prm_Rappresent_CodiceFiscale;
			if (_Rappresent_CodiceFiscale == null) {
				prm_Rappresent_CodiceFiscale = new System.Data.SqlClient.SqlParameter("@Rappresent_CodiceFiscale", DBNull.Value);
			} else {
				prm_Rappresent_CodiceFiscale = new System.Data.SqlClient.SqlParameter("@Rappresent_CodiceFiscale", _Rappresent_CodiceFiscale);
			}
			prm_Rappresent_CodiceFiscale.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Rappresent_CodiceFiscale);
			System.Data.SqlClient.SqlParameter prm_Rappresent_Denominazione;
			if (_Rappresent_Denominazione == null) {
				prm_Rappresent_Denominazione = new System.Data.SqlClient.SqlParameter("@Rappresent_Denominazione", DBNull.Value);
			} else {
				prm_Rappresent_Denominazione = new System.Data.SqlClient.SqlParameter("@Rappresent_Denominazione", _Rappresent_Denominazione);
			}
			prm_Rappresent_Denominazione.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Rappresent_Denominazione);
			System.Data.SqlClient.SqlParameter prm_Rappresent_Nome;
			if (_Rappresent_Nome == null) {
				prm_Rappresent_Nome = new System.Data.SqlClient.SqlParameter("@Rappresent_Nome", DBNull.Value);
			} else {
				prm_Rappresent_Nome = new System.Data.SqlClient.SqlParameter("@Rappresent_Nome", _Rappresent_Nome);
			}
			prm_Rappresent_Nome.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Rappresent_Nome);
			System.Data.SqlClient.SqlParameter prm_Rappresent_Cognome;
			if (_Rappresent_Cognome == null) {
				prm_Rappresent_Cognome = new System.Data.SqlClient.SqlParameter("@Rappresent_Cognome", DBNull.Value);
			} else {
				prm_Rappresent_Cognome = new System.Data.SqlClient.SqlParameter("@Rappresent_Cognome", _Rappresent_Cognome);
			}
			prm_Rappresent_Cognome.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Rappresent_Cognome);
			System.Data.SqlClient.SqlParameter prm_Rappresent_Titolo;
			if (_Rappresent_Titolo == null) {
				prm_Rappresent_Titolo = new System.Data.SqlClient.SqlParameter("@Rappresent_Titolo", DBNull.Value);
			} else {
				prm_Rappresent_Titolo = new System.Data.SqlClient.SqlParameter("@Rappresent_Titolo", _Rappresent_Titolo);
			}
			prm_Rappresent_Titolo.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Rappresent_Titolo);
			System.Data.SqlClient.SqlParameter prm_Rappresent_CodEori;
			if (_Rappresent_CodEori == null) {
				prm_Rappresent_CodEori = new System.Data.SqlClient.SqlParameter("@Rappresent_CodEori", DBNull.Value);
			} else {
				prm_Rappresent_CodEori = new System.Data.SqlClient.SqlParameter("@Rappresent_CodEori", _Rappresent_CodEori);
			}
			prm_Rappresent_CodEori.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Rappresent_CodEori);
			System.Data.SqlClient.SqlParameter prm_Terzo_Presente;
			if (_Terzo_Presente == null) {
				prm_Terzo_Presente = new System.Data.SqlClient.SqlParameter("@Terzo_Presente", DBNull.Value);
			} else {
				prm_Terzo_Presente = new System.Data.SqlClient.SqlParameter("@Terzo_Presente", _Terzo_Presente);
			}
			prm_Terzo_Presente.SqlDbType = System.Data.SqlDbType.Bit;
			cmd.Parameters.Add(prm_Terzo_Presente);
			System.Data.SqlClient.SqlParameter prm_Terzo_IdPaese;
			if (_Terzo_IdPaese == null) {
				prm_Terzo_IdPaese = new System.Data.SqlClient.SqlParameter("@Terzo_IdPaese", DBNull.Value);
			} else {
				prm_Terzo_IdPaese = new System.Data.SqlClient.SqlParameter("@Terzo_IdPaese", _Terzo_IdPaese);
			}
			prm_Terzo_IdPaese.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Terzo_IdPaese);
			System.Data.SqlClient.SqlParameter prm_Terzo_IdCodice;
			if (_Terzo_IdCodice == null) {
				prm_Terzo_IdCodice = new System.Data.SqlClient.SqlParameter("@Terzo_IdCodice", DBNull.Value);
			} else {
				prm_Terzo_IdCodice = new System.Data.SqlClient.SqlParameter("@Terzo_IdCodice", _Terzo_IdCodice);
			}
			prm_Terzo_IdCodice.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Terzo_IdCodice);
			System.Data.SqlClient.SqlParameter prm_Terzo_CodiceFiscale;
			if (_Terzo_CodiceFiscale == null) {
				prm_Terzo_CodiceFiscale = new System.Data.SqlClient.SqlParameter("@Terzo_CodiceFiscale", DBNull.Value);
			} else {
				prm_Terzo_CodiceFiscale = new System.Data.SqlClient.SqlParameter("@Terzo_CodiceFiscale", _Terzo_CodiceFiscale);
			}
			prm_Terzo_CodiceFiscale.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Terzo_CodiceFiscale);
			System.Data.SqlClient.SqlParameter prm_Terzo_Denominazione;
			if (_Terzo_Denominazione == null) {
				prm_Terzo_Denominazione = new System.Data.SqlClient.SqlParameter("@Terzo_Denominazione", DBNull.Value);
			} else {
				prm_Terzo_Denominazione = new System.Data.SqlClient.SqlParameter("@Terzo_Denominazione", _Terzo_Denominazione);
			}
			prm_Terzo_Denominazione.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Terzo_Denominazione);
			System.Data.SqlClient.SqlParameter prm_Terzo_Nome;
			if (_Terzo_Nome == null) {
				prm_Terzo_Nome = new System.Data.SqlClient.SqlParameter("@Terzo_Nome", DBNull.Value);
			} else {
				prm_Terzo_Nome = new System.Data.SqlClient.SqlParameter("@Terzo_Nome", _Terzo_Nome);
			}
			prm_Terzo_Nome.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Terzo_Nome);
			System.Data.SqlClient.SqlParameter prm_Terzo_Cognome;
			if (_Terzo_Cognome == null) {
				prm_Terzo_Cognome = new System.Data.SqlClient.SqlParameter("@Terzo_Cognome", DBNull.Value);
			} else {
				prm_Terzo_Cognome = new System.Data.SqlClient.SqlParameter("@Terzo_Cognome", _Terzo_Cognome);
			}
			prm_Terzo_Cognome.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Terzo_Cognome);
			System.Data.SqlClient.SqlParameter prm_Terzo_Titolo;
			if (_Terzo_Titolo == null) {
				prm_Terzo_Titolo = new System.Data.SqlClient.SqlParameter("@Terzo_Titolo", DBNull.Value);
			} else {
				prm_Terzo_Titolo = new System.Data.SqlClient.SqlParameter("@Terzo_Titolo", _Terzo_Titolo);
			}
			prm_Terzo_Titolo.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Terzo_Titolo);
			System.Data.SqlClient.SqlParameter prm_Terzo_CodEori;
			if (_Terzo_CodEori == null) {
				prm_Terzo_CodEori = new System.Data.SqlClient.SqlParameter("@Terzo_CodEori", DBNull.Value);
			} else {
				prm_Terzo_CodEori = new System.Data.SqlClient.SqlParameter("@Terzo_CodEori", _Terzo_CodEori);
			}
			prm_Terzo_CodEori.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Terzo_CodEori);
			System.Data.SqlClient.SqlParameter prm_indirizzoPecSdi;
			if (_indirizzoPecSdi == null) {
				prm_indirizzoPecSdi = new System.Data.SqlClient.SqlParameter("@indirizzoPecSdi", DBNull.Value);
			} else {
				prm_indirizzoPecSdi = new System.Data.SqlClient.SqlParameter("@indirizzoPecSdi", _indirizzoPecSdi);
			}
			prm_indirizzoPecSdi.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_indirizzoPecSdi);
			System.Data.SqlClient.SqlParameter prm_userNamePec;
			if (_userNamePec == null) {
				prm_userNamePec = new System.Data.SqlClient.SqlParameter("@userNamePec", DBNull.Value);
			} else {
				prm_userNamePec = new System.Data.SqlClient.SqlParameter("@userNamePec", _userNamePec);
			}
			prm_userNamePec.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_userNamePec);
			System.Data.SqlClient.SqlParameter prm_passwordPec;
			if (_passwordPec == null) {
				prm_passwordPec = new System.Data.SqlClient.SqlParameter("@passwordPec", DBNull.Value);
			} else {
				prm_passwordPec = new System.Data.SqlClient.SqlParameter("@passwordPec", _passwordPec);
			}
			prm_passwordPec.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_passwordPec);
			System.Data.SqlClient.SqlParameter prm_portaPec;
			if (_portaPec == null) {
				prm_portaPec = new System.Data.SqlClient.SqlParameter("@portaPec", DBNull.Value);
			} else {
				prm_portaPec = new System.Data.SqlClient.SqlParameter("@portaPec", _portaPec);
			}
			prm_portaPec.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_portaPec);
			System.Data.SqlClient.SqlParameter prm_smtpServer;
			if (_smtpServer == null) {
				prm_smtpServer = new System.Data.SqlClient.SqlParameter("@smtpServer", DBNull.Value);
			} else {
				prm_smtpServer = new System.Data.SqlClient.SqlParameter("@smtpServer", _smtpServer);
			}
			prm_smtpServer.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_smtpServer);
			System.Data.SqlClient.SqlParameter prm_indirizzoMittente;
			if (_indirizzoMittente == null) {
				prm_indirizzoMittente = new System.Data.SqlClient.SqlParameter("@indirizzoMittente", DBNull.Value);
			} else {
				prm_indirizzoMittente = new System.Data.SqlClient.SqlParameter("@indirizzoMittente", _indirizzoMittente);
			}
			prm_indirizzoMittente.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_indirizzoMittente);
			System.Data.SqlClient.SqlParameter prm_maxDimInBytes;
			if (_maxDimInBytes == null) {
				prm_maxDimInBytes = new System.Data.SqlClient.SqlParameter("@maxDimInBytes", DBNull.Value);
			} else {
				prm_maxDimInBytes = new System.Data.SqlClient.SqlParameter("@maxDimInBytes", _maxDimInBytes);
			}
			// Int parameter; the constructor default 30000000 is sent unless a caller changed or
			// cleared it.
			prm_maxDimInBytes.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(prm_maxDimInBytes);
			System.Data.SqlClient.SqlParameter prm_imapAddress;
			if (_imapAddress == null) {
				prm_imapAddress = new System.Data.SqlClient.SqlParameter("@imapAddress", DBNull.Value);
			} else {
				prm_imapAddress = new System.Data.SqlClient.SqlParameter("@imapAddress", _imapAddress);
			}
			prm_imapAddress.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_imapAddress);
			System.Data.SqlClient.SqlParameter prm_imapPort;
			if (_imapPort == null) {
				prm_imapPort = new System.Data.SqlClient.SqlParameter("@imapPort", DBNull.Value);
			} else {
				prm_imapPort = new System.Data.SqlClient.SqlParameter("@imapPort", _imapPort);
			}
			prm_imapPort.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_imapPort);
			System.Data.SqlClient.SqlParameter prm_mailbox;
			if (_mailbox == null) {
				prm_mailbox = new System.Data.SqlClient.SqlParameter("@mailbox", DBNull.Value);
			} else {
				prm_mailbox = new System.Data.SqlClient.SqlParameter("@mailbox", _mailbox);
			}
			prm_mailbox.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_mailbox);
			System.Data.SqlClient.SqlParameter prm_nomeXMLAllegatoCertificazione;
			if (_nomeXMLAllegatoCertificazione == null) {
				prm_nomeXMLAllegatoCertificazione = new System.Data.SqlClient.SqlParameter("@nomeXMLAllegatoCertificazione", DBNull.Value);
			} else {
				prm_nomeXMLAllegatoCertificazione = new System.Data.SqlClient.SqlParameter("@nomeXMLAllegatoCertificazione", _nomeXMLAllegatoCertificazione);
			}
			prm_nomeXMLAllegatoCertificazione.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_nomeXMLAllegatoCertificazione);
			System.Data.SqlClient.SqlParameter prm_NumeroGiorniRecuperoEmail;
			if (_NumeroGiorniRecuperoEmail == null) {
				prm_NumeroGiorniRecuperoEmail = new System.Data.SqlClient.SqlParameter("@NumeroGiorniRecuperoEmail", DBNull.Value);
			} else {
				prm_NumeroGiorniRecuperoEmail = new System.Data.SqlClient.SqlParameter("@NumeroGiorniRecuperoEmail", _NumeroGiorniRecuperoEmail);
			}
			prm_NumeroGiorniRecuperoEmail.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(prm_NumeroGiorniRecuperoEmail);
			System.Data.SqlClient.SqlParameter prm_ProtSMTP;
			if (_ProtSMTP == null) {
				prm_ProtSMTP = new System.Data.SqlClient.SqlParameter("@ProtSMTP", DBNull.Value);
			} else {
				prm_ProtSMTP = new System.Data.SqlClient.SqlParameter("@ProtSMTP", _ProtSMTP);
			}
			prm_ProtSMTP.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(prm_ProtSMTP);
			System.Data.SqlClient.SqlParameter prm_dominioDocEasy;
			if (_dominioDocEasy == null) {
				prm_dominioDocEasy = new System.Data.SqlClient.SqlParameter("@dominioDocEasy", DBNull.Value);
			} else {
				prm_dominioDocEasy = new System.Data.SqlClient.SqlParameter("@dominioDocEasy", _dominioDocEasy);
			}
			prm_dominioDocEasy.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_dominioDocEasy);
			System.Data.SqlClient.SqlParameter prm_userDocEasy;
			if (_userDocEasy == null) {
				prm_userDocEasy = new System.Data.SqlClient.SqlParameter("@userDocEasy", DBNull.Value);
			} else {
				prm_userDocEasy = new System.Data.SqlClient.SqlParameter("@userDocEasy", _userDocEasy);
			}
			prm_userDocEasy.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_userDocEasy);
			System.Data.SqlClient.SqlParameter prm_passwordDocEasy;
			if (_passwordDocEasy == null) {
				prm_passwordDocEasy = new System.Data.SqlClient.SqlParameter("@passwordDocEasy", DBNull.Value);
			} else {
				prm_passwordDocEasy = new System.Data.SqlClient.SqlParameter("@passwordDocEasy", _passwordDocEasy);
			}
			prm_passwordDocEasy.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_passwordDocEasy);
			System.Data.SqlClient.SqlParameter prm_CartellaPadre;
			if (_CartellaPadre == null) {
				prm_CartellaPadre = new System.Data.SqlClient.SqlParameter("@CartellaPadre", DBNull.Value);
			} else {
				prm_CartellaPadre = new System.Data.SqlClient.SqlParameter("@CartellaPadre", _CartellaPadre);
			}
			prm_CartellaPadre.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_CartellaPadre);
			System.Data.SqlClient.SqlParameter prm_IdTipoCartella;
			if (_IdTipoCartella == null) {
				prm_IdTipoCartella = new System.Data.SqlClient.SqlParameter("@IdTipoCartella", DBNull.Value);
			} else {
				prm_IdTipoCartella = new System.Data.SqlClient.SqlParameter("@IdTipoCartella", _IdTipoCartella);
			}
			prm_IdTipoCartella.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_IdTipoCartella);
			System.Data.SqlClient.SqlParameter prm_testoPreavvisoIsNonConsegna;
			if (_testoPreavvisoIsNonConsegna == null) {
				prm_testoPreavvisoIsNonConsegna = new System.Data.SqlClient.SqlParameter("@testoPreavvisoIsNonConsegna", DBNull.Value);
			} else {
				prm_testoPreavvisoIsNonConsegna = new System.Data.SqlClient.SqlParameter("@testoPreavvisoIsNonConsegna", _testoPreavvisoIsNonConsegna);
			}
			// NVarChar sends this text as Unicode, while every other text parameter in this method
			// is VarChar.
			prm_testoPreavvisoIsNonConsegna.SqlDbType = System.Data.SqlDbType.NVarChar;
			cmd.Parameters.Add(prm_testoPreavvisoIsNonConsegna);
		}
		
		//inserimento
		public System.Data.SqlClient.SqlCommand GetInsertCommand() {
			// Validation runs first, so a value longer than its limit throws before any command is
			// built and nothing is executed.
			Verifica();
			System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
			AddParameters(cmd);
			// Column list and VALUES list are in the same order and name every field, the key
			// included. A new column needs a field, an AddParameters entry, an entry in both lists
			// here, in the UPDATE SET list, in GetByReaderRow and in Columns, plus Verifica and
			// GetLength if it is text.
			cmd.CommandText = "INSERT INTO FE_Parametri(DittaImprontaInf, Tramisttente_IdPaese, Tramisttente_IdCodice, ProgressivoInvio, FormatoTrasmissione, Trasmittente_Telefono, Trasmittente_Email, Cedente_IdPaese, Cedente_IdCodice, Cedente_CodiceFiscale, Cedente_Denominazione, Cedente_Nome, Cedente_Cognome, Cedente_Titolo, Cedente_CodEori, Cedente_AlboProfessionale, Cedente_ProvinciaAlbo, Cedente_NumeroIscrizioneAlbo, Cedente_DataIscrizioneAlbo, Cedente_RegimeFiscale, Cedente_Indirizzo, Cedente_NumeroCivico, Cedente_Cap, Cedente_Comune, Cedente_Provincia, Cedente_Nazione, Cedente_Organiz_Presente, Cedente_Organiz_Indirizzo, Cedente_Organiz_NumeroCivico, Cedente_Organiz_Cap, Cedente_Organiz_Comune, Cedente_Organiz_Provincia, Cedente_Organiz_Nazione, Cedente_Rea_Presente, Cedente_Rea_Ufficio, Cedente_Rea_Numero, Cedente_Rea_Capitale, Cedente_Rea_SocioUnico, Cedente_Rea_StatoLiquidazione, Cedente_Contatti_Presente, Cedente_Contatti_Telefono, Cedente_Contatti_Fax, Cedente_Contatti_Email, Cedente_RifAmministrazione, Rappresent_Presente, Rappresent_IdPaese, Rappresent_IdCodice, Rappresent_CodiceFiscale, Rappresent_Denominazione, Rappresent_Nome, Rappresent_Cognome, Rappresent_Titolo, Rappresent_CodEori, Terzo_Presente, Terzo_IdPaese, Terzo_IdCodice, Terzo_CodiceFiscale, Terzo_Denominazione, Terzo_Nome, Terzo_Cognome, Terzo_Titolo, Terzo_CodEori, indirizzoPecSdi, userNamePec, passwordPec, portaPec, smtpServer, indirizzoMittente, maxDimInBytes, imapAddress, imapPort, mailbox, nomeXMLAllegatoCertificazione, NumeroGiorniRecuperoEmail, ProtSMTP, dominioDocEasy, userDocEasy, passwordDocEasy, CartellaPadre, IdTipoCartella, testoPreavvisoIsNonConsegna) VALUES (@DittaImprontaInf, @Tramisttente_IdPaese, @Tramisttente_IdCodice, @ProgressivoInvio, @FormatoTrasmissione, @Trasmittente_Telefono, @Trasmittente_Email, @Cedente_IdPaese, @Cedente_IdCodice, @Cedente_CodiceFiscale, @Cedente_Denominazione, @Cedente_Nome, @Cedente_Cognome, @Cedente_Titolo, @Cedente_CodEori, @Cedente_AlboProfessionale, @Cedente_ProvinciaAlbo, @Cedente_NumeroIscrizioneAlbo, @Cedente_DataIscrizioneAlbo, @Cedente_RegimeFiscale, @Cedente_Indirizzo, @Cedente_NumeroCivico, @Cedente_Cap, @Cedente_Comune, @Cedente_Provincia, @Cedente_Nazione, @Cedente_Organiz_Presente, @Cedente_Organiz_Indirizzo, @Cedente_Organiz_NumeroCivico, @Cedente_Organiz_Cap, @Cedente_Organiz_Comune, @Cedente_Organiz_Provincia, @Cedente_Organiz_Nazione, @Cedente_Rea_Presente, @Cedente_Rea_Ufficio, @Cedente_Rea_Numero, @Cedente_Rea_Capitale, @Cedente_Rea_SocioUnico, @Cedente_Rea_StatoLiquidazione, @Cedente_Contatti_Presente, @Cedente_Contatti_Telefono, @Cedente_Contatti_Fax, @Cedente_Contatti_Email, @Cedente_RifAmministrazione, @Rappresent_Presente, @Rappresent_IdPaese, @Rappresent_IdCodice, @Rappresent_CodiceFiscale, @Rappresent_Denominazione, @Rappresent_Nome, @Rappresent_Cognome, @Rappresent_Titolo, @Rappresent_CodEori, @Terzo_Presente, @Terzo_IdPaese, @Terzo_IdCodice, @Terzo_CodiceFiscale, @Terzo_Denominazione, @Terzo_Nome, @Terzo_Cognome, @Terzo_Titolo, @Terzo_CodEori, @indirizzoPecSdi, @userNamePec, @passwordPec, @portaPec, @smtpServer, @indirizzoMittente, @maxDimInBytes, @imapAddress, @imapPort, @mailbox, @nomeXMLAllegatoCertificazione, @NumeroGiorniRecuperoEmail, @ProtSMTP, @dominioDocEasy, @userDocEasy, @passwordDocEasy, @CartellaPadre, @IdTipoCartella, @testoPreavvisoIsNonConsegna)";
			return cmd;
		}
		/// <summary>
		/// Returns whatever BranotorSql.ExecuteNonQuery returns for the INSERT. IsNew is not
		/// changed, so the object still counts as new afterwards.
		/// </summary>
		public int Insert() {
			return BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}
		//aggiornamento
		public System.Data.SqlClient.SqlCommand GetUpdateCommand() {
			// The same length checks as the insert, run before the command is built.
			Verifica();
			System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
			AddParameters(cmd);
			// Every column except the key is overwritten with the object's current values, nulls
			// included. The WHERE clause uses the key; a null key sends NULL, and "= NULL" matches
			// no row under the usual ANSI_NULLS setting, so nothing is updated.
			cmd.CommandText = "UPDATE FE_Parametri SET Tramisttente_IdPaese = @Tramisttente_IdPaese,Tramisttente_IdCodice = @Tramisttente_IdCodice,ProgressivoInvio = @ProgressivoInvio,FormatoTrasmissione = @FormatoTrasmissione,Trasmittente_Telefono = @Trasmittente_Telefono,Trasmittente_Email = @Trasmittente_Email,Cedente_IdPaese = @Cedente_IdPaese,Cedente_IdCodice = @Cedente_IdCodice,Cedente_CodiceFiscale = @Cedente_CodiceFiscale,Cedente_Denominazione = @Cedente_Denominazione,Cedente_Nome = @Cedente_Nome,Cedente_Cognome = @Cedente_Cognome,Cedente_Titolo = @Cedente_Titolo,Cedente_CodEori = @Cedente_CodEori,Cedente_AlboProfessionale = @Cedente_AlboProfessionale,Cedente_ProvinciaAlbo = @Cedente_ProvinciaAlbo,Cedente_NumeroIscrizioneAlbo = @Cedente_NumeroIscrizioneAlbo,Cedente_DataIscrizioneAlbo = @Cedente_DataIscrizioneAlbo,Cedente_RegimeFiscale = @Cedente_RegimeFiscale,Cedente_Indirizzo = @Cedente_Indirizzo,Cedente_NumeroCivico = @Cedente_NumeroCivico,Cedente_Cap = @Cedente_Cap,Cedente_Comune = @Cedente_Comune,Cedente_Provincia = @Cedente_Provincia,Cedente_Nazione = @Cedente_Nazione,Cedente_Organiz_Presente = @Cedente_Organiz_Presente,Cedente_Organiz_Indirizzo = @Cedente_Organiz_Indirizzo,Cedente_Organiz_NumeroCivico = @Cedente_Organiz_NumeroCivico,Cedente_Organiz_Cap = @Cedente_Organiz_Cap,Cedente_Organiz_Comune = @Cedente_Organiz_Comune,Cedente_Organiz_Provincia = @Cedente_Organiz_Provincia,Cedente_Organiz_Nazione = @Cedente_Organiz_Nazione,Cedente_Rea_Presente = @Cedente_Rea_Presente,Cedente_Rea_Ufficio = @Cedente_Rea_Ufficio,Cedente_Rea_Numero = @Cedente_Rea_Numero,Cedente_Rea_Capitale = @Cedente_Rea_Capitale,Cedente_Rea_SocioUnico = @Cedente_Rea_SocioUnico,Cedente_Rea_StatoLiquidazione = @Cedente_Rea_StatoLiquidazione,Cedente_Contatti_Presente = @Cedente_Contatti_Presente,Cedente_Contatti_Telefono = @Cedente_Contatti_Telefono,Cedente_Contatti_Fax = @Cedente_Contatti_Fax,Cedente_Contatti_Email = @Cedente_Contatti_Email,Cedente_RifAmministrazione = @Cedente_RifAmministrazione,Rappresent_Presente = @Rappresent_Presente,Rappresent_IdPaese = @Rappresent_IdPaese,Rappresent_IdCodice = @Rappresent_IdCodice,Rappresent_CodiceFiscale = @Rappresent_CodiceFiscale,Rappresent_Denominazione = @Rappresent_Denominazione,Rappresent_Nome = @Rappresent_Nome,Rappresent_Cognome = @Rappresent_Cognome,Rappresent_Titolo = @Rappresent_Titolo,Rappresent_CodEori = @Rappresent_CodEori,Terzo_Presente = @Terzo_Presente,Terzo_IdPaese = @Terzo_IdPaese,Terzo_IdCodice = @Terzo_IdCodice,Terzo_CodiceFiscale = @Terzo_CodiceFiscale,Terzo_Denominazione = @Terzo_Denominazione,Terzo_Nome = @Terzo_Nome,Terzo_Cognome = @Terzo_Cognome,Terzo_Titolo = @Terzo_Titolo,Terzo_CodEori = @Terzo_CodEori,indirizzoPecSdi = @indirizzoPecSdi,userNamePec = @userNamePec,passwordPec = @passwordPec,portaPec = @portaPec,smtpServer = @smtpServer,indirizzoMittente = @indirizzoMittente,maxDimInBytes = @maxDimInBytes,imapAddress = @imapAddress,imapPort = @imapPort,mailbox = @mailbox,nomeXMLAllegatoCertificazione = @nomeXMLAllegatoCertificazione,NumeroGiorniRecuperoEmail = @NumeroGiorniRecuperoEmail,ProtSMTP = @ProtSMTP,dominioDocEasy = @dominioDocEasy,userDocEasy = @userDocEasy,passwordDocEasy = @passwordDocEasy,CartellaPadre = @CartellaPadre,IdTipoCartella = @IdTipoCartella,testoPreavvisoIsNonConsegna = @testoPreavvisoIsNonConsegna WHERE DittaImprontaInf = @DittaImprontaInf";
			return cmd;
		}
		/// <summary>
		/// Returns the result of BranotorSql.ExecuteNonQuery for the UPDATE; a key that matches no
		/// row leaves the table unchanged.
		/// </summary>
		public int Update() {
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}
		
		//cancellazione
		public System.Data.SqlClient.SqlCommand GetDeleteCommand() {
			// Deletion skips Verifica and sends only the key parameter, so the other fields do not
			// matter and may hold any values.
			System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
			System.Data.SqlClient.SqlParameter prm_DittaImprontaInf;
			if (_DittaImprontaInf == null) {
				prm_DittaImprontaInf = new System.Data.SqlClient.SqlParameter("@DittaImprontaInf", DBNull.Value);
			} else {
				prm_DittaImprontaInf = new System.Data.SqlClient.SqlParameter("@DittaImprontaInf", _DittaImprontaInf);
			}
			prm_DittaImprontaInf.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prm_DittaImprontaInf);
			// T-SQL accepts DELETE without FROM. A null key is sent as NULL, which matches no row
			// under the usual ANSI_NULLS setting.
			cmd.CommandText = "DELETE FE_Parametri WHERE DittaImprontaInf = @DittaImprontaInf";
			return cmd;
		}
		/// <summary>
		/// Returns the affected-row count from BranotorSql.ExecuteNonQuery. A value of 0 means no
		/// row had this key.
		/// </summary>
		public int Delete() {
			return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}
		
		
		// Salva in modo intelligente
		public void Save() {
			// Chooses the statement from IsNew alone and discards the affected-row count. Neither
			// Save nor Insert resets IsNew, so calling Save twice on a fresh object runs two
			// INSERTs.
			if (IsNew) Insert(); else Update();
		}
		
		/// <summary>
		/// Returns the command without executing it and without a Connection, so the caller must
		/// attach one and execute it. The choice between insert and update follows IsNew as in
		/// Save.
		/// </summary>
		public System.Data.SqlClient.SqlCommand GetSaveCommand() {
			if (IsNew) return GetInsertCommand(); else return GetUpdateCommand();
		}
		
		
		/// <summary>
		/// Checks only the text fields, each against its column limit, and throws on the first one
		/// that is too long. Null and empty strings are skipped. Dates, flags and numbers are not
		/// checked. The limits match those returned by GetLength.
		/// </summary>
		private void Verifica() {
			// Example: a 21-character key has Length 21, which is greater than 20, so this line
			// throws and no later field is checked.
			if (!string.IsNullOrEmpty(_DittaImprontaInf)) if (_DittaImprontaInf.Length > 20) throw new Exception("Campo DittaImprontaInf: la lunghezza eccede i 20 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Tramisttente_IdPaese)) if (_Tramisttente_IdPaese.Length > 2) throw new Exception("Campo Tramisttente_IdPaese: la lunghezza eccede i 2 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Tramisttente_IdCodice)) if (_Tramisttente_IdCodice.Length > 28) throw new Exception("Campo Tramisttente_IdCodice: la lunghezza eccede i 28 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ProgressivoInvio)) if (_ProgressivoInvio.Length > 5) throw new Exception("Campo ProgressivoInvio: la lunghezza eccede i 5 caratteri consentiti");
			if (!string.IsNullOrEmpty(_FormatoTrasmissione)) if (_FormatoTrasmissione.Length > 5) throw new Exception("Campo FormatoTrasmissione: la lunghezza eccede i 5 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Trasmittente_Telefono)) if (_Trasmittente_Telefono.Length > 12) throw new Exception("Campo Trasmittente_Telefono: la lunghezza eccede i 12 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Trasmittente_Email)) if (_Trasmittente_Email.Length > 256) throw new Exception("Campo Trasmittente_Email: la lunghezza eccede i 256 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_IdPaese)) if (_Cedente_IdPaese.Length > 2) throw new Exception("Campo Cedente_IdPaese: la lunghezza eccede i 2 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_IdCodice)) if (_Cedente_IdCodice.Length > 28) throw new Exception("Campo Cedente_IdCodice: la lunghezza eccede i 28 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_CodiceFiscale)) if (_Cedente_CodiceFiscale.Length > 16) throw new Exception("Campo Cedente_CodiceFiscale: la lunghezza eccede i 16 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_Denominazione)) if (_Cedente_Denominazione.Length > 80) throw new Exception("Campo Cedente_Denominazione: la lunghezza eccede i 80 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_Nome)) if (_Cedente_Nome.Length > 60) throw new Exception("Campo Cedente_Nome: la lunghezza eccede i 60 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_Cognome)) if (_Cedente_Cognome.Length > 60) throw new Exception("Campo Cedente_Cognome: la lunghezza eccede i 60 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_Titolo)) if (_Cedente_Titolo.Length > 10) throw new Exception("Campo Cedente_Titolo: la lunghezza eccede i 10 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_CodEori)) if (_Cedente_CodEori.Length > 17) throw new Exception("Campo Cedente_CodEori: la lunghezza eccede i 17 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_AlboProfessionale)) if (_Cedente_AlboProfessionale.Length > 60) throw new Exception("Campo Cedente_AlboProfessionale: la lunghezza eccede i 60 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_ProvinciaAlbo)) if (_Cedente_ProvinciaAlbo.Length > 2) throw new Exception("Campo Cedente_ProvinciaAlbo: la lunghezza eccede i 2 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_NumeroIscrizioneAlbo)) if (_Cedente_NumeroIscrizioneAlbo.Length > 80) throw new Exception("Campo Cedente_NumeroIscrizioneAlbo: la lunghezza eccede i 80 caratteri consentiti");
			// Four characters at most; the constructor default "" is skipped as empty.
			if (!string.IsNullOrEmpty(_Cedente_RegimeFiscale)) if (_Cedente_RegimeFiscale.Length > 4) throw new Exception("Campo Cedente_RegimeFiscale: la lunghezza eccede i 4 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_Indirizzo)) if (_Cedente_Indirizzo.Length > 60) throw new Exception("Campo Cedente_Indirizzo: la lunghezza eccede i 60 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_NumeroCivico)) if (_Cedente_NumeroCivico.Length > 8) throw new Exception("Campo Cedente_NumeroCivico: la lunghezza eccede i 8 caratteri consentiti");
			// Example: "123456" has Length 6, greater than 5, so the save stops here with an
			// exception naming Cedente_Cap; "12345" passes.
			if (!string.IsNullOrEmpty(_Cedente_Cap)) if (_Cedente_Cap.Length > 5) throw new Exception("Campo Cedente_Cap: la lunghezza eccede i 5 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_Comune)) if (_Cedente_Comune.Length > 60) throw new Exception("Campo Cedente_Comune: la lunghezza eccede i 60 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_Provincia)) if (_Cedente_Provincia.Length > 2) throw new Exception("Campo Cedente_Provincia: la lunghezza eccede i 2 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_Nazione)) if (_Cedente_Nazione.Length > 2) throw new Exception("Campo Cedente_Nazione: la lunghezza eccede i 2 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_Organiz_Indirizzo)) if (_Cedente_Organiz_Indirizzo.Length > 60) throw new Exception("Campo Cedente_Organiz_Indirizzo: la lunghezza eccede i 60 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_Organiz_NumeroCivico)) if (_Cedente_Organiz_NumeroCivico.Length > 8) throw new Exception("Campo Cedente_Organiz_NumeroCivico: la lunghezza eccede i 8 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_Organiz_Cap)) if (_Cedente_Organiz_Cap.Length > 5) throw new Exception("Campo Cedente_Organiz_Cap: la lunghezza eccede i 5 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_Organiz_Comune)) if (_Cedente_Organiz_Comune.Length > 60) throw new Exception("Campo Cedente_Organiz_Comune: la lunghezza eccede i 60 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_Organiz_Provincia)) if (_Cedente_Organiz_Provincia.Length > 2) throw new Exception("Campo Cedente_Organiz_Provincia: la lunghezza eccede i 2 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_Organiz_Nazione)) if (_Cedente_Organiz_Nazione.Length > 2) throw new Exception("Campo Cedente_Organiz_Nazione: la lunghezza eccede i 2 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_Rea_Ufficio)) if (_Cedente_Rea_Ufficio.Length > 2) throw new Exception("Campo Cedente_Rea_Ufficio: la lunghezza eccede i 2 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_Rea_Numero)) if (_Cedente_Rea_Numero.Length > 20) throw new Exception("Campo Cedente_Rea_Numero: la lunghezza eccede i 20 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_Rea_SocioUnico)) if (_Cedente_Rea_SocioUnico.Length > 2) throw new Exception("Campo Cedente_Rea_SocioUnico: la lunghezza eccede i 2 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_Rea_StatoLiquidazione)) if (_Cedente_Rea_StatoLiquidazione.Length > 2) throw new Exception("Campo Cedente_Rea_StatoLiquidazione: la lunghezza eccede i 2 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_Contatti_Telefono)) if (_Cedente_Contatti_Telefono.Length > 12) throw new Exception("Campo Cedente_Contatti_Telefono: la lunghezza eccede i 12 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_Contatti_Fax)) if (_Cedente_Contatti_Fax.Length > 12) throw new Exception("Campo Cedente_Contatti_Fax: la lunghezza eccede i 12 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_Contatti_Email)) if (_Cedente_Contatti_Email.Length > 256) throw new Exception("Campo Cedente_Contatti_Email: la lunghezza eccede i 256 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Cedente_RifAmministrazione)) if (_Cedente_RifAmministrazione.Length > 20) throw new Exception("Campo Cedente_RifAmministrazione: la lunghezza eccede i 20 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Rappresent_IdPaese)) if (_Rappresent_IdPaese.Length > 2) throw new Exception("Campo Rappresent_IdPaese: la lunghezza eccede i 2 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Rappresent_IdCodice)) if (_Rappresent_IdCodice.Length > 28) throw new Exception("Campo Rappresent_IdCodice: la lunghezza eccede i 28 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Rappresent_CodiceFiscale)) if (_Rappresent_CodiceFiscale.Length > 16) throw new Exception("Campo Rappresent_CodiceFiscale: la lunghezza eccede i 16 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Rappresent_Denominazione)) if (_Rappresent_Denominazione.Length > 80) throw new Exception("Campo Rappresent_Denominazione: la lunghezza eccede i 80 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Rappresent_Nome)) if (_Rappresent_Nome.Length > 60) throw new Exception("Campo Rappresent_Nome: la lunghezza eccede i 60 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Rappresent_Cognome)) if (_Rappresent_Cognome.Length > 60) throw new Exception("Campo Rappresent_Cognome: la lunghezza eccede i 60 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Rappresent_Titolo)) if (_Rappresent_Titolo.Length > 10) throw new Exception("Campo Rappresent_Titolo: la lunghezza eccede i 10 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Rappresent_CodEori)) if (_Rappresent_CodEori.Length > 17) throw new Exception("Campo Rappresent_CodEori: la lunghezza eccede i 17 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Terzo_IdPaese)) if (_Terzo_IdPaese.Length > 2) throw new Exception("Campo Terzo_IdPaese: la lunghezza eccede i 2 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Terzo_IdCodice)) if (_Terzo_IdCodice.Length > 28) throw new Exception("Campo Terzo_IdCodice: la lunghezza eccede i 28 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Terzo_CodiceFiscale)) if (_Terzo_CodiceFiscale.Length > 16) throw new Exception("Campo Terzo_CodiceFiscale: la lunghezza eccede i 16 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Terzo_Denominazione)) if (_Terzo_Denominazione.Length > 80) throw new Exception("Campo Terzo_Denominazione: la lunghezza eccede i 80 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Terzo_Nome)) if (_Terzo_Nome.Length > 60) throw new Exception("Campo Terzo_Nome: la lunghezza eccede i 60 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Terzo_Cognome)) if (_Terzo_Cognome.Length > 60) throw new Exception("Campo Terzo_Cognome: la lunghezza eccede i 60 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Terzo_Titolo)) if (_Terzo_Titolo.Length > 10) throw new Exception("Campo Terzo_Titolo: la lunghezza eccede i 10 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Terzo_CodEori)) if (_Terzo_CodEori.Length > 17) throw new Exception("Campo Terzo_CodEori: la lunghezza eccede i 17 caratteri consentiti");
			if (!string.IsNullOrEmpty(_indirizzoPecSdi)) if (_indirizzoPecSdi.Length > 256) throw new Exception("Campo indirizzoPecSdi: la lunghezza eccede i 256 caratteri consentiti");
			if (!string.IsNullOrEmpty(_userNamePec)) if (_userNamePec.Length > 256) throw new Exception("Campo userNamePec: la lunghezza eccede i 256 caratteri consentiti");
			// The limit here is 50, lower than the 256 used for the other credential fields in
			// this method.
			if (!string.IsNullOrEmpty(_passwordPec)) if (_passwordPec.Length > 50) throw new Exception("Campo passwordPec: la lunghezza eccede i 50 caratteri consentiti");
			if (!string.IsNullOrEmpty(_portaPec)) if (_portaPec.Length > 256) throw new Exception("Campo portaPec: la lunghezza eccede i 256 caratteri consentiti");
			if (!string.IsNullOrEmpty(_smtpServer)) if (_smtpServer.Length > 256) throw new Exception("Campo smtpServer: la lunghezza eccede i 256 caratteri consentiti");
			if (!string.IsNullOrEmpty(_indirizzoMittente)) if (_indirizzoMittente.Length > 256) throw new Exception("Campo indirizzoMittente: la lunghezza eccede i 256 caratteri consentiti");
			if (!string.IsNullOrEmpty(_imapAddress)) if (_imapAddress.Length > 256) throw new Exception("Campo imapAddress: la lunghezza eccede i 256 caratteri consentiti");
			if (!string.IsNullOrEmpty(_imapPort)) if (_imapPort.Length > 256) throw new Exception("Campo imapPort: la lunghezza eccede i 256 caratteri consentiti");
			if (!string.IsNullOrEmpty(_mailbox)) if (_mailbox.Length > 256) throw new Exception("Campo mailbox: la lunghezza eccede i 256 caratteri consentiti");
			if (!string.IsNullOrEmpty(_nomeXMLAllegatoCertificazione)) if (_nomeXMLAllegatoCertificazione.Length > 256) throw new Exception("Campo nomeXMLAllegatoCertificazione: la lunghezza eccede i 256 caratteri consentiti");
			if (!string.IsNullOrEmpty(_dominioDocEasy)) if (_dominioDocEasy.Length > 256) throw new Exception("Campo dominioDocEasy: la lunghezza eccede i 256 caratteri consentiti");
			if (!string.IsNullOrEmpty(_userDocEasy)) if (_userDocEasy.Length > 256) throw new Exception("Campo userDocEasy: la lunghezza eccede i 256 caratteri consentiti");
			if (!string.IsNullOrEmpty(_passwordDocEasy)) if (_passwordDocEasy.Length > 256) throw new Exception("Campo passwordDocEasy: la lunghezza eccede i 256 caratteri consentiti");
			if (!string.IsNullOrEmpty(_CartellaPadre)) if (_CartellaPadre.Length > 50) throw new Exception("Campo CartellaPadre: la lunghezza eccede i 50 caratteri consentiti");
			if (!string.IsNullOrEmpty(_IdTipoCartella)) if (_IdTipoCartella.Length > 50) throw new Exception("Campo IdTipoCartella: la lunghezza eccede i 50 caratteri consentiti");
			// Last check; if it passes, the insert or update command is built.
			if (!string.IsNullOrEmpty(_testoPreavvisoIsNonConsegna)) if (_testoPreavvisoIsNonConsegna.Length > 250) throw new Exception("Campo testoPreavvisoIsNonConsegna: la lunghezza eccede i 250 caratteri consentiti");
		}
		
		//restituisce -1 se non c'è lunghezza massima
		public static int GetLength(string campo) {
			// Each branch pairs a text column with the limit used for it in Verifica; a limit
			// changed in one place must be changed in the other.
			if (campo == "DittaImprontaInf") {
				return 20;
			} else if (campo == "Tramisttente_IdPaese") {
				return 2;
			} else if (campo == "Tramisttente_IdCodice") {
				return 28;
			} else if (campo == "ProgressivoInvio") {
				return 5;
			} else if (campo == "FormatoTrasmissione") {
				return 5;
			} else if (campo == "Trasmittente_Telefono") {
				return 12;
			} else if (campo == "Trasmittente_Email") {
				return 256;
			} else if (campo == "Cedente_IdPaese") {
				return 2;
			} else if (campo == "Cedente_IdCodice") {
				return 28;
			} else if (campo == "Cedente_CodiceFiscale") {
				return 16;
			} else if (campo == "Cedente_Denominazione") {
				return 80;
			} else if (campo == "Cedente_Nome") {
				return 60;
			} else if (campo == "Cedente_Cognome") {
				return 60;
			} else if (campo == "Cedente_Titolo") {
				return 10;
			} else if (campo == "Cedente_CodEori") {
				return 17;
			} else if (campo == "Cedente_AlboProfessionale") {
				return 60;
			} else if (campo == "Cedente_ProvinciaAlbo") {
				return 2;
			} else if (campo == "Cedente_NumeroIscrizioneAlbo") {
				return 80;
			} else if (campo == "Cedente_RegimeFiscale") {
				return 4;
			} else if (campo == "Cedente_Indirizzo") {
				return 60;
			} else if (campo == "Cedente_NumeroCivico") {
				return 8;
			} else if (campo == "Cedente_Cap") {
				return 5;
			} else if (campo == "Cedente_Comune") {
				return 60;
			} else if (campo == "Cedente_Provincia") {
				return 2;
			} else if (campo == "Cedente_Nazione") {
				return 2;
			} else if (campo == "Cedente_Organiz_Indirizzo") {
				return 60;
			} else if (campo == "Cedente_Organiz_NumeroCivico") {
				return 8;
			} else if (campo == "Cedente_Organiz_Cap") {
				return 5;
			} else if (campo == "Cedente_Organiz_Comune") {
				return 60;
			} else if (campo == "Cedente_Organiz_Provincia") {
				return 2;
			} else if (campo == "Cedente_Organiz_Nazione") {
				return 2;
			} else if (campo == "Cedente_Rea_Ufficio") {
				return 2;
			} else if (campo == "Cedente_Rea_Numero") {
				return 20;
			} else if (campo == "Cedente_Rea_SocioUnico") {
				return 2;
			} else if (campo == "Cedente_Rea_StatoLiquidazione") {
				return 2;
			} else if (campo == "Cedente_Contatti_Telefono") {
				return 12;
			} else if (campo == "Cedente_Contatti_Fax") {
				return 12;
			} else if (campo == "Cedente_Contatti_Email") {
				return 256;
			} else if (campo == "Cedente_RifAmministrazione") {
				return 20;
			} else if (campo == "Rappresent_IdPaese") {
				return 2;
			} else if (campo == "Rappresent_IdCodice") {
				return 28;
			} else if (campo == "Rappresent_CodiceFiscale") {
				return 16;
			} else if (campo == "Rappresent_Denominazione") {
				return 80;
			} else if (campo == "Rappresent_Nome") {
				return 60;
			} else if (campo == "Rappresent_Cognome") {
				return 60;
			} else if (campo == "Rappresent_Titolo") {
				return 10;
			} else if (campo == "Rappresent_CodEori") {
				return 17;
			} else if (campo == "Terzo_IdPaese") {
				return 2;
			} else if (campo == "Terzo_IdCodice") {
				return 28;
			} else if (campo == "Terzo_CodiceFiscale") {
				return 16;
			} else if (campo == "Terzo_Denominazione") {
				return 80;
			} else if (campo == "Terzo_Nome") {
				return 60;
			} else if (campo == "Terzo_Cognome") {
				return 60;
			} else if (campo == "Terzo_Titolo") {
				return 10;
			} else if (campo == "Terzo_CodEori") {
				return 17;
			} else if (campo == "indirizzoPecSdi") {
				return 256;
			} else if (campo == "userNamePec") {
				return 256;
			} else if (campo == "passwordPec") {
				return 50;
			} else if (campo == "portaPec") {
				return 256;
			} else if (campo == "smtpServer") {
				return 256;
			} else if (campo == "indirizzoMittente") {
				return 256;
			} else if (campo == "imapAddress") {
				return 256;
			} else if (campo == "imapPort") {
				return 256;
			} else if (campo == "mailbox") {
				return 256;
			} else if (campo == "nomeXMLAllegatoCertificazione") {
				return 256;
			} else if (campo == "dominioDocEasy") {
				return 256;
			} else if (campo == "userDocEasy") {
				return 256;
			} else if (campo == "passwordDocEasy") {
				return 256;
			} else if (campo == "CartellaPadre") {
				return 50;
			} else if (campo == "IdTipoCartella") {
				return 50;
			} else if (campo == "testoPreavvisoIsNonConsegna") {
				return 250;
			}
			// Reached for any name not listed, including the date, flag and numeric columns such
			// as Cedente_DataIscrizioneAlbo or maxDimInBytes, for null, and for names that differ
			// only in letter case.
			return -1;
		}
		
	}
	
}
