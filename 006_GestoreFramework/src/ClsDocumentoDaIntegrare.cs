using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using Utility;

namespace GestoreFramework
{
	/// <summary>
	/// Classe di gestione dei documenti da integrare, usata nel caso in cui il documento al suo interno non contenga le informazioni necessarie
	///  a salvare i dati di indicizzazioni nel corpo, si aspetta inoltre se necessario di integrare le informazioni nel file prima dell'effettiva
	///  chiamata al client documentale esterno
	/// </summary>
	public class ClsDocumentoDaIntegrare : Cls_Base
	{
		#region COSTANTI
		/// <summary>
		/// Nome della classe usata per scrivere l'errore 
		/// </summary>
		private const string NomeClasse = "ClsDocumentoDaIntegrare";
		#endregion
		#region VARIABILI DI CLASSE


		/// <summary>
		/// Static members have no instance sender, so their error reports go against this shared
		/// field. One value serves every instance.
		/// </summary>
		public static System.Object senderStatico;
		#endregion
		#region VARIABILI
		private bool isFirmato;
		private bool gestisciRevisioni;
		private int? idCategoria;
		private int? idDocumento;
		private string pathCompletoFileDowload = string.Empty;
		private System.IO.Stream streamFile;
		private string pathCompletoFile;
		private List<ValoriCorpoDocumento> _valoriCorpo;
		private Utility.ClsStrutture.enumPermessi permessoDoc;
		private List<ClsInfoSalvataggio> lstInfoSalvataggio;
		private bool isFileModificato;
		#endregion

		#region COSTRUTTORI
		/// <summary>
		/// The sender is also kept in senderPerGestore, which the instance methods below use when
		/// reporting errors.
		/// </summary>
		public ClsDocumentoDaIntegrare(Object senderPerGestore) : base(senderPerGestore)
		{
			this.senderPerGestore = senderPerGestore;

		}
		#endregion
		#region PROPRIETA
		/// <summary>
		/// Indica se il documento è firmato, se lo è in termini diversi dalla semplice connessione logica non posso effettuare la cehck-in
		/// </summary>
		public bool IsFirmato
		{
			get
			{
				return isFirmato;
			}
			set
			{
				isFirmato = value;
			}
		}

		/// <summary>
		/// Indica se l'utente deve ragionare per versioni o può lavorare su di un documento unico
		/// </summary>
		public bool GestisciRevisioni
		{
			get
			{
				return gestisciRevisioni;
			}
			set
			{
				gestisciRevisioni = value;
			}
		}

		/// <summary>
		/// Propietà che indica che i file da modificare devono rimanere con lo stesso nome anche in fasi intermedie di lavorazione
		/// </summary>
		public bool IsFileModificato
		{
			get
			{
				return isFileModificato;
			}
			set
			{
				isFileModificato = value;
			}
		}

		/// <summary>
		/// Id della categoria sul db
		/// </summary>
		public int? IdCategoria
		{
			get
			{
				return idCategoria;
			}
			set
			{
				idCategoria = value;
			}
		}

		/// <summary>
		/// Id del documento su db, usato per gli aggiornamenti
		/// </summary>
		public int? IdDocumento
		{
			get
			{
				return idDocumento;
			}
			set
			{
				idDocumento = value;
			}
		}

		/// <summary>
		/// Stream di sorgente del file. Può provenire sia da un file fisico che da un agent
		/// </summary>
		public Stream StreamFile
		{
			get
			{
				return streamFile;
			}
			set
			{
				streamFile = value;
			}
		}

		/// <summary>
		/// Serve a contenere il path e il nome del file da lavorare
		/// </summary>
		public string PathCompletoFile
		{
			get
			{
				return pathCompletoFile;
			}
			set
			{
				pathCompletoFile = value;
			}
		}

		/// <summary>
		/// Serve a contenere il path completo  il nome del file da utilizzare per il downlaod
		/// </summary>
		public string PathCompletoFileDowload
		{
			get
			{
				return pathCompletoFileDowload;
			}
			set
			{
				pathCompletoFileDowload = value;
			}
		}

		/// <summary>
		/// Ritorna l'elenco dei valori propri della versione corrente del documento
		/// </summary>
		public List<ValoriCorpoDocumento> ValoriCorpo
		{
			get
			{
				return _valoriCorpo;
			}
			set
			{
				_valoriCorpo = value;
			}
		}

		/// <summary>
		/// Ritorna i permessi ereditati dalla categoria
		/// </summary>
		public ClsStrutture.enumPermessi PermessoDoc
		{
			get
			{
				return permessoDoc;
			}
			set
			{
				permessoDoc = value;
			}
		}
		/// <summary>
		/// Ritorna l'elenco dei valori da salvare all'interno della tabella di BUS_SalvataggioDOc
		/// </summary>
		public List<ClsInfoSalvataggio> ListaInfoSalvataggio
		{
			get
			{
				return lstInfoSalvataggio;
			}
			set
			{
				lstInfoSalvataggio = value;
			}
		}

		#endregion
		#region METODI
		#region USATI SOPRATTUTTO DA FRAMEWORK
		/// <summary>
		/// Metodo statico che ritorna un oggetto documento da utilizzare all'interno
		/// del codice di chiamata che non sia GestoreFramework
		/// </summary>
		/// <param name="codCategoria"></param>
		/// <param name="codDocumento"></param>
		/// <returns></returns>
		public static ClsDocumento GetDocumentoById(int codCategoria, int codDocumento)
		{
			#region Gestione Messaggi
			// Only the two ids are set on the returned document, and StreamFile stays null. The
			// content has to be loaded separately. Null is returned only when building the object
			// throws, after the error is reported.
			string NomeMetodo = "GetDocumentoById";
			string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
			#endregion

			try
			{
				Stream sorgente = null;
				ClsCategoria oCat = new ClsCategoria(senderStatico);

				ClsDocumento gestDoc = new ClsDocumento(senderStatico)
				{
					IdDocumento = codDocumento,
					IdCategoria = codCategoria,
					StreamFile = sorgente

				};
				return gestDoc;
			}
			catch (Exception ex)
			{
				GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
				return null;
			}

		}
		#endregion
		#region Gestione integrata dei metodi di SalvataggioDoc interno nel var.Config
		/// <summary>
		/// Metodo mutuato dal documento normale utile per poter scrivere i campi di salvataggio ad agent interno
		/// </summary>
		/// <param name="lstInfoSalvataggio"></param>
		/// <returns></returns>
		public bool SalvaDocumento(List<Utility.ClsInfoSalvataggio> lstInfoSalvataggio, bool bDaArchiviazioneAutomatica, bool bDaAssociazioneDifferita, bool bDaArchiviazioneTramiteBarcode)
		{ //quando viene salvato il documento si inseriscono il campo bus_salvataggiodoc mediante insert nel db
			#region Gestione Messaggi
			string NomeMetodo = "SalvaDocumento";
			string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
			#endregion
			// IdCategoria and IdDocumento must be set before this call, because they become
			// CodiceCategoria and ChiaveRecordCategoria of every inserted row.
			try
			{
				//dichiaro la collection dei comandi
				BranotorSqlCommandCollection comm = new BranotorSqlCommandCollection();
				//inserisco i dati di associazione dell'istanza
				if (ControlliPreliminariFunzioniSDK(lstInfoSalvataggio))
				{
					// The insert command is added only when the list passes the preliminary
					// checks. A null or empty list still runs the transaction with no insert and
					// returns true.
					SqlCommand commSDK = InsertAssociaChiaviOggettoSDK(this.IdCategoria, this.IdDocumento, lstInfoSalvataggio, bDaArchiviazioneAutomatica, bDaAssociazioneDifferita, bDaArchiviazioneTramiteBarcode);
					comm.AddCommand(commSDK);
				}
				//eseguo tutta la TRANSAZIONE
				BranotorSql.ExecuteTransaction(comm);
				// True means only that ExecuteTransaction did not throw. Any failure is reported
				// and turned into false.
				return true;
			}
			catch (Exception ex)
			{
				GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
				return false;
			}
		}
		#region GESTIONE DI TUTTO CIO' DEVE RESTARE ASSOLUTAMENTE FISSO ALL'INTERNO DI VARCONFIG
		/// <summary>
		/// Metodo che ritorna il costrutto dell'istance su chiavi di relazione della Bus_SalvataggioDoc.
		/// Con questo costrutto senza necessità di aggiungere campi a documento è possibile salvare i relativi campi
		/// </summary>
		/// <param name="codCategoria"></param>
		/// <param name="datiDaBusiness"></param>
		/// <returns></returns>
		public SqlCommand InsertAssociaChiaviOggettoSDK(int? codCategoria, int? chiaveRecord, List<ClsInfoSalvataggio> datiDaBusiness, bool bDaArchiviazioneAutomatica, bool bDaAssociazioneDifferita, bool bDaArchiviazioneTramiteBarcode)
		{
			#region Gestione Messaggi
			string NomeMetodo = "AssociaChiaviOggettoSDK";
			string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
			#endregion
			try
			{
				string sql = string.Empty;
				#region ALGORITMO
				//prendo i campi del bus_salvataggiodoc usati dal business
				if (AssociaChiaviOggettoSDK(codCategoria, chiaveRecord, datiDaBusiness, bDaArchiviazioneAutomatica, bDaAssociazioneDifferita, bDaArchiviazioneTramiteBarcode, out sql))
				{
					// The command carries only its text. That text may hold several INSERT
					// statements, one per element, each ending in ";".
					SqlCommand command = new SqlCommand(sql);
					return command;
				}
				// Null here means the builder returned false. The reason has already been reported
				// there.
				return null;
				#endregion
			}
			catch (Exception ex)
			{
				GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Si è verificata la seguente eccezione nella creazione del sql command di inserimento del bus_salvataggiodoc:" + ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
				return null;
			}
		}

		/// <summary>
		/// Builds one INSERT into BUS_SalvataggioDoc for every element of datiDaBusiness, the
		/// principal element included. Each row holds a new Id, the category and record key, three
		/// S/N flags, the principal element's key columns, and then the element's own columns. On
		/// any failure, sql stays empty and the result is false.
		/// </summary>
		public bool AssociaChiaviOggettoSDK(int? codCategoria, int? chiaveRecord, List<ClsInfoSalvataggio> datiDaBusiness, bool bDaArchiviazioneAutomatica, bool bDaAssociazioneDifferita, bool bDaArchiviazioneTramiteBarcode, out string sql)
		{
			#region Gestione Messaggi
			string NomeMetodo = "AssociaChiaviOggettoSDK";
			string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
			#endregion
			sql = string.Empty;
			try
			{
				string query = string.Empty;
				string nomiCampi = string.Empty;
				string valori;
				string valoreBitArchiviazioneAutomatica;
				string valoreBitAssociazioneDifferita;
				string valoreBitBarcode;

				//creo la classe e la isnanzio      => cosa a cosa posso fare questa operazione
				ClsInfoSalvataggio elementoPrincipale = new ClsInfoSalvataggio();
				//controllo che sull'array ci sia somo una voce in cui è specificato il tipo di relazione classe tramite la proprietà principale
				if (!TrovaElementoPrincipale(datiDaBusiness, out elementoPrincipale))
				{
					// Only the first element marked bPrincipale is used as the principal. Its key
					// columns go on every row, with codditt and AziendaBusiness included because
					// the last argument below is true.
					return false;
				}
				//scorro le chiavi della classe associate all'elemento principale (codice ditta, azienda, sottoconto)
				if (!ComponiStringheDaChiaviBus(out nomiCampi, out valori, elementoPrincipale, ClsStrutture.enumTipoStringaDaValori.PER_INSERT, false, string.Empty, true))
					return false;
				//scorro le righe e le chiavi che mi servono
				//          le chiavi che devono essere presenti all'interno della tabella nella composizione da study per inserimento 
				foreach (ClsInfoSalvataggio info in datiDaBusiness)
				{ //dichiaro le variabili
					string nomiCampiTabSalvataggioDoc = string.Empty;
					string valoriTabSalvataggioDoc = string.Empty;
					string nrcampo = string.Empty;
					// Each row draws its own primary key from the RECORD_BUS_SALVATAGGIODOC
					// progressive. If one draw fails, the whole batch is dropped, not just that
					// row.
					int chiavePrimaria = 0;
					if (!DB.Progressivi.TrovaProgressivo(ClsStrutture.enumTipologiaProgressivo.RECORD_BUS_SALVATAGGIODOC, null, out chiavePrimaria, out nrcampo))
					{
						return false;
					}
					// The principal element adds no columns of its own, so its row carries only
					// the principal keys. Other elements add their keys, leaving out codditt and
					// AziendaBusiness. Their columns must not repeat a principal column, or the
					// INSERT would name it twice.
					if (!info.bPrincipale)
					{
						//sulla base della chiave della mia classe determino le chiavi dell'altra
						if (!ComponiStringheDaChiaviBus(out nomiCampiTabSalvataggioDoc, out valoriTabSalvataggioDoc, info, ClsStrutture.enumTipoStringaDaValori.PER_INSERT, false, string.Empty, false))
							return false;
					}

					// Barcode takes precedence. With both automatic and barcode set, the flags
					// become DaArchiviazioneAutomatica 'N' and DaArchiviazioneConBarcode 'S'.
					if (bDaArchiviazioneAutomatica && !bDaArchiviazioneTramiteBarcode)
					{
						valoreBitArchiviazioneAutomatica = "S";
					}
					else
					{
						valoreBitArchiviazioneAutomatica = "N";
					}
					if (bDaAssociazioneDifferita)
					{
						valoreBitAssociazioneDifferita = "S";
					}
					else
					{
						valoreBitAssociazioneDifferita = "N";
					}
					if (bDaArchiviazioneTramiteBarcode)
					{
						valoreBitBarcode = "S";
					}
					else
					{
						valoreBitBarcode = "N";
					}
					// The principal columns always come first, and the values are joined in the
					// same order so they stay aligned. Example: "codditt,pro_cod_ente" plus
					// "pro_cod_aggreg" gives "codditt,pro_cod_ente,pro_cod_aggreg".
					if (nomiCampiTabSalvataggioDoc.Equals(string.Empty))
					{
						nomiCampiTabSalvataggioDoc = nomiCampi;
						valoriTabSalvataggioDoc = valori;
					}
					else
					{
						nomiCampiTabSalvataggioDoc = nomiCampi + "," + nomiCampiTabSalvataggioDoc;
						valoriTabSalvataggioDoc = valori + "," + valoriTabSalvataggioDoc;
					}

					// Values are inserted exactly as they arrive, so each must already be a SQL
					// literal such as 'A'. Only the three S/N flags are quoted here. Every
					// statement ends with ";" and a newline so the batch runs as one command.
					query += @"INSERT INTO BUS_SalvataggioDoc ([Id],CodiceCategoria,ChiaveRecordCategoria,DaArchiviazioneAutomatica,DaAssociazioneDifferita,DaArchiviazioneConBarcode," + nomiCampiTabSalvataggioDoc + ") SELECT " + chiavePrimaria + "," + codCategoria + "," + chiaveRecord + ",'" + valoreBitArchiviazioneAutomatica + "','" +
					valoreBitAssociazioneDifferita + "','" + valoreBitBarcode + "'," + valoriTabSalvataggioDoc + ";" + Environment.NewLine;
				}
				sql = query;
				return true;
			}
			catch (Exception ex)
			{
				GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Si è verificata la seguente eccezione nella routine di associazione record oggetto a record categoria:" + ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
				return false;
			}
		}
		/// <summary>
		/// Check preliminari in caso di associazione Oggetto SDK
		/// </summary>
		/// <param name="arraySalvataggio"></param>
		/// <returns></returns>
		public bool ControlliPreliminariFunzioniSDK(List<ClsInfoSalvataggio> arraySalvataggio)
		{
			#region Gestione Messaggi
			string NomeMetodo = "ControlliPreliminariFunzioniSDK";
			string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
			#endregion
			try
			{
				// A null list is rejected without an error report. Only an empty list is reported.
				if (arraySalvataggio == null) { return false; }
				if (arraySalvataggio.Count < 1)
				{
					GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "La dimensione dell'array dei campi di salvataggio e dell'array dei corrispondenti valori deve essere maggiore di zero!", ClsStrutture.enumTipoErrore.ERRORE);
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Si è verificata la seguente eccezione nella routine di Controlli Preliminari SDK: " + ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
				return false;
			}
		}

		/// <summary>
		/// Metodo che sulla base della lista che viene passata nel parametro datiDaBizTalk crea una strigna 
		/// di nomi di campi nel formato per Insert o per Select/Update secondo il parmetro tipo
		/// </summary>
		/// <param name="datiDaBizTalk">List<ClsInfoSalvataggio></param>
		/// <param name="tipo">0-Insert, 1-Select/Update, 2-Update, 3-Insert null, 4- Conteggio DB</param>
		/// <param name="usaPrefissoTabella">usa il singolo carattere per specificare il prefisso di tipo tabella di un campo di un db ILIKE A.codArea</param>
		/// <param name="prefissoTabella">il singolo carattere per identificare il prefisso della tabella</param>
		/// <returns>string</returns>
		public bool ComponiStringheDaChiaviBus(out string nomiCampiChiaveBus, out string stringaDaValori, ClsInfoSalvataggio elementoDiLavoro, ClsStrutture.enumTipoStringaDaValori tipo, bool usaPrefissoTabella, string prefissoTabella, bool bConsideraCodiceDittaEAzienda)
		{
			#region Gestione messaggi
			// This wrapper always passes bPerGestionale = true, so codditt and AziendaBusiness are
			// either both kept or both dropped, following bConsideraCodiceDittaEAzienda.
			string NomeMetodo = "ComponiStringheDaChiaviBus";
			string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
			#endregion
			//inifializzo le stringhe di output
			nomiCampiChiaveBus = string.Empty;
			stringaDaValori = string.Empty;
			try
			{
				if (!EseguiComponiStringheDaChiaviBus(out nomiCampiChiaveBus, out stringaDaValori, elementoDiLavoro, tipo, usaPrefissoTabella, prefissoTabella, bConsideraCodiceDittaEAzienda, true))
				{
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Si è verificata la seguente eccezione nella routine di lancio funzione composizione stringa sql per gestionale da valori chiave gestionale:" + ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
				return false;
			}
		}
		/// <summary>
		/// Works in two passes. The first collects column names and checks that they exist in
		/// Bus_SalvataggioDoc. The second builds the value string. Both passes must apply the same
		/// filter, or names and values fall out of step.
		/// </summary>
		public bool EseguiComponiStringheDaChiaviBus(out string nomiCampiChiaveBus, out string stringaDaValori, ClsInfoSalvataggio elementoDiLavoro, ClsStrutture.enumTipoStringaDaValori tipo, bool usaPrefissoTabella, string prefissoTabella, bool bConsideraCodiceDittaEAzienda, bool bPerGestionale)
		{
			#region Gestione messaggi
			string NomeMetodo = "EseguiComponiStringheDaChiaviBus";
			string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
			#endregion

			nomiCampiChiaveBus = "";
			stringaDaValori = "";
			try
			{
				string valore = string.Empty;
				bool valoriNulli;
				// InsertNULL writes placeholder values in place of the element's values, using the
				// same key=value layout as PER_WHERE_DI_SELECT.
				if (tipo == ClsStrutture.enumTipoStringaDaValori.InsertNULL)
				{ valoriNulli = true; }
				else
				{ valoriNulli = false; }
				//prima cosa fondamentale, se mi arriva dalla lista di input codditt e/o AziendaBusiness li escludo e li silo per essere resi sempre inseriti ad altro giro
				foreach (var dato in elementoDiLavoro.ListCampiValore)
				{
					// The name list is comma-separated in the order of ListCampiValore, for
					// example "pro_cod_ente,pro_cod_aggreg".
					if (!bConsideraCodiceDittaEAzienda && (dato.Key.Equals("codditt") || dato.Key.Equals("AziendaBusiness")) && (bPerGestionale || dato.Key.Equals("AziendaBusiness") == false))
					{
						//non metto in stringa per logica di salvataggio e assegnamento valore posticcio => cambiato logica salvataggio
					}
					else
					{
						//riempio la stringa che segue lautilizzo
						if (nomiCampiChiaveBus == "")
						{ nomiCampiChiaveBus = dato.Key; }
						else
						{ nomiCampiChiaveBus = nomiCampiChiaveBus + "," + dato.Key; }
					}
				}
				//mi assicuro che i campi esistano effettivamente all'interno del business
				DataTable dtControlloExBus = DB.QueryCustom.GetControllaEsistenzaBusSalvataggioDoc(nomiCampiChiaveBus);
				// A null table counts as "fields not found". The names are cleared so that the
				// caller cannot reuse them.
				if (dtControlloExBus == null)
				{
					GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Non sono stati trovati in business Bus_SavataggioDoc i campi: " + nomiCampiChiaveBus, Utility.ClsStrutture.enumTipoErrore.ERRORE);
					nomiCampiChiaveBus = string.Empty;
					return false;
				}
				//ora il furto ciclo e mi riempio le due stringhe
				foreach (var dato in elementoDiLavoro.ListCampiValore)
				{
					// Mirrors the first-pass filter. With bPerGestionale true, this keeps every
					// key except codditt and AziendaBusiness, unless bConsideraCodiceDittaEAzienda
					// is set.
					if ((bConsideraCodiceDittaEAzienda || !dato.Key.Equals("codditt")) && (dato.Key.Equals("AziendaBusiness") == false || bConsideraCodiceDittaEAzienda || (!bPerGestionale && dato.Key.Equals("AziendaBusiness"))))
					{
						if (!(!bPerGestionale && dato.Key.Equals("AziendaBusiness")))
						{
							// PER_INSERT produces values only, comma-separated, for example
							// 'str_codice1','A'.
							if (tipo == ClsStrutture.enumTipoStringaDaValori.PER_INSERT)
							{
								if (stringaDaValori != "")
								{
									stringaDaValori = stringaDaValori + ",";
								}
							}
							else if (tipo == ClsStrutture.enumTipoStringaDaValori.PER_SET_UPDATE)
							{
								if (stringaDaValori == "")
								{
									if (usaPrefissoTabella)
									{
										stringaDaValori = prefissoTabella + "." + dato.Key + "=";
									}
									else
									{
										stringaDaValori = dato.Key + "=";
									}
								}
								else
								{
									if (usaPrefissoTabella)
									{
										stringaDaValori = stringaDaValori + " AND " + prefissoTabella + "." + dato.Key + "=";
									}
									else
									{
										stringaDaValori = stringaDaValori + " AND " + dato.Key + "=";
									}
								}
							}
							else if (tipo == ClsStrutture.enumTipoStringaDaValori.PER_WHERE_DI_SELECT || valoriNulli == true)
							{
								if (stringaDaValori == "")
								{
									if (usaPrefissoTabella)
									{
										stringaDaValori = prefissoTabella + "." + dato.Key + "=";
									}
									else
									{
										stringaDaValori = dato.Key + "=";
									}
								}
								else
								{
									if (usaPrefissoTabella)
									{
										stringaDaValori = stringaDaValori + "," + prefissoTabella + "." + dato.Key + "=";
									}
									else
									{
										stringaDaValori = stringaDaValori + "," + dato.Key + "=";
									}
								}
							}
							if (valoriNulli)
							{
								// Under InsertNULL, codditt and AziendaBusiness get an empty
								// string literal ''. Every other field gets NULL.
								if (dato.Key.Equals("codditt") || dato.Key.Equals("AziendaBusiness"))
								{ stringaDaValori = stringaDaValori + "''"; }
								else
								{ stringaDaValori = stringaDaValori + "NULL"; }
							}
							else
							{
								// The value is appended unchanged, so quotes have to be in the
								// value already.
								valore = dato.Value;
								stringaDaValori = stringaDaValori + valore;
							}
						}
					}
				}
				//mi ritorna la stringa di campi ciomposta  es: pro_cod_ente,pro_cod_aggreg
				//mi ritorna la stringa dei valori, se ho popolato un array list sarà di tipo: 'str_codice1','A'   altrimenti una select sarà del tipo: pro_cod_ente='str_codice1',pro_cod_aggreg='A'
				return true;
			}
			catch (Exception ex)
			{
				GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Si è verificata la seguente eccezione nella routine di composizione stringa sql da valori chiave gestionale: " + ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
				// Only the names are cleared. The value string may be partly built, so callers
				// must rely on the return value, not on the strings.
				nomiCampiChiaveBus = string.Empty;
				return false;
			}
		}

		/// <summary>
		/// Metodo che ritorna l'elemento principale dell'array dei campi per la relazione
		/// </summary>
		/// <param name="datiDaBusiness"></param>
		/// <param name="elementoPrincipale"></param>
		/// <returns>true- se trovo elemento principale, false- se non l'ho trovato</returns>
		public bool TrovaElementoPrincipale(List<ClsInfoSalvataggio> datiDaBusiness, out ClsInfoSalvataggio elementoPrincipale)
		{
			#region Gestione Messaggi
			string NomeMetodo = "TrovaElementoPrincipale";
			string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
			#endregion
			try
			{
				bool principaleTrovato = false;
				// The first element flagged bPrincipale wins, and any later flagged element is
				// ignored. A null list throws, which is reported and returns false.
				foreach (var elemento in datiDaBusiness)
				{
					if (elemento.bPrincipale)
					{
						elementoPrincipale = elemento;
						principaleTrovato = true;
						return true;
					}
				}
				if (!principaleTrovato)
				{
					GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Non è stato specificato un elemento pricipale nell'array dei campi gestionale di relazione con " + ClsFramework.TitoloProgramma, Utility.ClsStrutture.enumTipoErrore.ERRORE);
					elementoPrincipale = null;
					return false;
				}
				//se sono arrivato fino a qui c'è errore
				elementoPrincipale = null;
				return false;
			}
			catch (Exception ex)
			{
				GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Si è verificata la seguente eccezione nella routine di ricerca elemento principale:" + ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
				elementoPrincipale = null;
				return false;
			}
		}
		#endregion
		#endregion

		#endregion
	}
}
