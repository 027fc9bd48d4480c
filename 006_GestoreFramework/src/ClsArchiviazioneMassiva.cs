/*
 * Runs a bulk archiving job that turns every accepted file in a source folder into a document of
 * one category. Each document's field values are cut out of its file name, using an XML mapping
 * file. The batch entry point reads an XML settings file, checks the login and turns the settings'
 * flag letters into booleans. It then calls ArchiviazioneMassiva, which opens a log, validates
 * inputs through VerificheFormali and then works through each file. The message mode in
 * ClsGestioneMessaggi.TipoMessaggio is shared static state that is switched per phase and set back
 * to the caller's value on the normal paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utility;
using GestoreMessaggi;
using GestoreFiles;
using System.IO;
using System.Xml.Serialization;

namespace GestoreFramework
{
	/// <summary>
	/// Static helpers for bulk archiving; they hold no state of their own beyond the static message
	/// settings they switch.
	/// </summary>
	public static class ClsArchiviazioneMassiva
	{
		#region "costanti"
		/// <summary>
		/// Name of the log file, which ArchiviazioneMassiva first tries to create inside the source
		/// folder.
		/// </summary>
		public const string C_NomeFileLog = "Log Elaborazione Archiviazione Massiva.log";
		#endregion

		/// <summary>
		/// Chiamata dalla console dell'archiviazione massiva
		/// </summary>
		/// <param name="pathXmlImpostazioni"></param>
		public static void ArchiviazioneMassivaBatch(string pathXmlImpostazioni)
		{
			// The caller's message mode is kept here so that each exit path shown below can put it
			// back.
			ClsStrutture.enumMessaggeType Tm = ClsGestioneMessaggi.TipoMessaggio;
			string FileLog;
			try
			{
				// Messages are collected in array mode while the settings are read and the login
				// is checked.
				ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.ARRAY_DI_MESSAGGI;
				if (!ClsGestoreFiles.EsistenzaFile(pathXmlImpostazioni))
				{
					ClsGestioneMessaggi.GeneraErrore("", "", "Attenzione file impostazioni non trovato. File:" +pathXmlImpostazioni , ClsStrutture.enumTipoErrore.BLOCCANTE);
					return;
				}
				ELAB elabXML = new ELAB();
				try
				{
					//Utente
					TextReader trReadAttiXML = new StreamReader(pathXmlImpostazioni);
					// The settings file must deserialize into ELAB; any read or format error is
					// reported as blocking and ends the run.
					XmlSerializer serializeXMLelabXML = new XmlSerializer(typeof(ELAB));
					elabXML = (ELAB)serializeXMLelabXML.Deserialize(trReadAttiXML);
					
					trReadAttiXML.Close();
				}
				catch (Exception err)
				{
					ClsGestioneMessaggi.GeneraErrore("", "", "Attenzione file impostazioni non ben formattato. " + err.Message, ClsStrutture.enumTipoErrore.BLOCCANTE);
					return;
				}
				// verifiche di accesso
				// e solo se le verifiche di accesso vanno bene effettuo il login

				string Errore = "";
				bool DaRinnovo = false;
				bool Login = false;
				string Pwd = "";
				// A null PWD means no password: Login stays false and an empty password is passed
				// on.
				if (elabXML.PWD != null)
				{ Login = true; Pwd = elabXML.PWD; }
				// The login must pass validation first and then ImpostaDatiLogin; either failure
				// ends the run before any file is touched.
				bool Check = ClsSecurity.ValidaLoginBusinessFile(elabXML.LOGIN, Pwd, elabXML.CODDITTABF,
					ref DaRinnovo, false, Login);
				if (!Check)
				{
					ClsGestioneMessaggi.GeneraErrore("", "", "Utente non abilitato. ", ClsStrutture.enumTipoErrore.BLOCCANTE);
					ClsGestioneMessaggi.TipoMessaggio = Tm;
					return;
				}
				else
				{
					if (!ClsSecurity.ImpostaDatiLogin(elabXML.LOGIN, Pwd, elabXML.CODDITTABF, Login))
					{
						ClsGestioneMessaggi.GeneraErrore("", "", "Accesso a Business File negato. ", ClsStrutture.enumTipoErrore.BLOCCANTE);
						ClsGestioneMessaggi.TipoMessaggio = Tm;
						return;
					}
				}
				bool DuplicaEsistente = false;
				bool Aggiorna = false;
				// "S" (case and surrounding spaces ignored) sets DuplicaEsistente, which is passed
				// on as bEscludiDuplicati. "A" sets Aggiorna. Any other value or null leaves both
				// false, so only one of them can be true here.
				if (elabXML.OPERAZIONESUESISTENTE != null)
				{
					if (elabXML.OPERAZIONESUESISTENTE.ToUpper().Trim() == "S")
						DuplicaEsistente = true;
					if (elabXML.OPERAZIONESUESISTENTE.ToUpper().Trim() == "A")
						Aggiorna = true;
				}
				bool MantieniFileOriginale = false;
				// The original file is kept unless ELIMINAORIGINALE is "S". A null value leaves
				// MantieniFileOriginale false.
				if (elabXML.ELIMINAORIGINALE!=null)
				{ 
					MantieniFileOriginale= elabXML.ELIMINAORIGINALE.ToUpper().Trim() != "S";
				}
				// The log path returned in FileLog is not used by this caller.
				ArchiviazioneMassiva(elabXML.PATH, elabXML.FILEMAPPA,
					elabXML.CODCAT, DuplicaEsistente,Aggiorna, MantieniFileOriginale,
					out FileLog);
				ClsGestioneMessaggi.TipoMessaggio = Tm;
			}
			catch (Exception err)
			{
				ClsGestioneMessaggi.TipoMessaggio = Tm;
			}
		}


		#region Generici

		/// <summary>
		/// Returns false if no log can be opened, if the checks fail or if an exception escapes.
		/// Otherwise it returns true, even when some files were not inserted. Per-file results go
		/// to the log, and the totals are written at the end.
		/// </summary>
		public static bool ArchiviazioneMassiva(string pathSorgenti, string PathFileMappatura, int idCategoria, bool bEscludiDuplicati, bool bAggiorna, bool bMantientiFile, out string FileLog)
		{
			FileLog = "";
			string CurrFile = ClsGestioneMessaggi.NomeFileLog; ;
			// First choice of log is the source folder. If that cannot be created, the log name
			// that was current is reused. If that is empty or also fails, nothing is processed.
			FileLog = Path.Combine(pathSorgenti, ClsArchiviazioneMassiva.C_NomeFileLog);
			if (!ClsGestioneMessaggi.CreateFileLog(FileLog))
			{
				FileLog = CurrFile;
				if (FileLog == string.Empty) { return false; }
				if (!ClsGestioneMessaggi.CreateFileLog(FileLog)) { return false; }
			}
			ClsStrutture.enumMessaggeType Tm = ClsGestioneMessaggi.TipoMessaggio;
			// File-by-file progress is written in log mode; the caller's mode is put back before
			// the normal and exception returns.
			ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.LOG_DI_MESSAGGI;
			try
			{
				int FileElaborati = 0;
				int FileInseriti = 0;
				int FileNonInseriti = 0;
				string[] ListaFile = null;
				CATEGORIA_ELAB mappaturaObject = new CATEGORIA_ELAB();

				// VerificheFormali fills both the list of accepted files and the deserialized
				// mapping through ref.
				if (!VerificheFormali(pathSorgenti, PathFileMappatura, idCategoria, ref ListaFile, ref mappaturaObject)) return false;

				// FileElaborati counts accepted files, so files rejected for their extension are
				// not in any total.
				if (ListaFile != null)
					FileElaborati = ListaFile.Count();

				foreach (string ComponenteListaFile in ListaFile)
				{
					string NomeFileTrovato = GestoreFiles.ClsGestoreFiles.GetNomeFilesFromPath(ComponenteListaFile);
					ClsGestioneMessaggi.GeneraErrore("", "", "Elaborazione File:" + NomeFileTrovato, ClsStrutture.enumTipoErrore.LOG);
					bool Scarta = false;

					List<int> ListCodDoc = new List<int>();
					// Existing documents are looked up only when duplicates must be excluded or
					// updated. The filters match the current company, the same original file name
					// and the latest revision "S".
					if (bEscludiDuplicati || bAggiorna)
					{
						List<ClsFiltroGenerico> FiltriDU = new List<ClsFiltroGenerico>();

						ClsFiltroGenerico FiltroDU = new ClsFiltroGenerico();
						FiltroDU.NomeFiltro = "CodiceDitta";
						FiltroDU.Operatore = "=";
						FiltroDU.Valore = ClsFramework.CodiceDitta;
						FiltroDU.Tipo = Tipo.GetTipoGenericByLettera("A");
						FiltriDU.Add(FiltroDU);
						ClsFiltroGenerico FiltroDU1 = new ClsFiltroGenerico();
						FiltroDU1.NomeFiltro = "NomeFileOriginale";
						FiltroDU1.Operatore = "=";
						FiltroDU1.Valore = NomeFileTrovato;
						FiltroDU1.Tipo = Tipo.GetTipoGenericByLettera("A");
						FiltriDU.Add(FiltroDU1);
						ClsFiltroGenerico FiltroDU2 = new ClsFiltroGenerico();
						FiltroDU2.NomeFiltro = "Ultima Revisione";
						FiltroDU2.Operatore = "=";
						FiltroDU2.Valore = "S";
						FiltroDU2.Tipo = Tipo.GetTipoGenericByLettera("A");
						FiltriDU.Add(FiltroDU2);
						// The query runs in array mode, and log mode is set again right after.
						ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.ARRAY_DI_MESSAGGI;
						ListCodDoc = ClsDocumento.GetListaDocumenti(idCategoria,
							FiltriDU);
						ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.LOG_DI_MESSAGGI;
						if (ListCodDoc != null)
						{
							if (ListCodDoc.Count > 0)
							{
								// Exclusion wins over update. If both flags are true and any match
								// exists, the file is discarded.
								if (bEscludiDuplicati)
								{
									Scarta = true;
									ClsGestioneMessaggi.GeneraErrore("", "", "File esitente in categoria. Elaborazione non effettuata. ", ClsStrutture.enumTipoErrore.BLOCCANTE);
									FileNonInseriti++;
								}
								else
								{
									if (bAggiorna)
									{
										// In update mode, two or more matches are ambiguous and
										// the file is skipped. Exactly one match is updated below.
										if (ListCodDoc.Count > 1)
										{
											Scarta = true;
											ClsGestioneMessaggi.GeneraErrore("", "", "File esitente in categoria.Trovati numero " + ListCodDoc.Count + " documenti con lo stesso nome. Elaborazione non effettuata. ", ClsStrutture.enumTipoErrore.BLOCCANTE);
											FileNonInseriti++;
										}
									}
								}
							}
						}
					}
					if (!Scarta)
					{
						ClsDocumento NuovoDoc = null;

						// Only one match in update mode loads that document. Every other path,
						// including no matches, loads it with id 0.
						if (bAggiorna && ListCodDoc != null && ListCodDoc.Count == 1)
						{
							NuovoDoc = ClsDocumento.GetDocumentoById(idCategoria, ListCodDoc[0]);
						}
						else
						{
							NuovoDoc = ClsDocumento.GetDocumentoById(idCategoria, 0);
						}
						// The file path, content stream, name and keep-original flag are set
						// before mapping, so the name-based mapping works on the loaded document.
						NuovoDoc.PathCompletoFileDowload = ComponenteListaFile;
						NuovoDoc.PathCompletoFile = ComponenteListaFile;
						NuovoDoc.LoadStreamFromfile(ComponenteListaFile);
						NuovoDoc.SetNomeFile(NomeFileTrovato);
						NuovoDoc.MantieniFileOriginale = bMantientiFile;
						// Three steps must all succeed for the file to be counted as inserted:
						// mapping from the file name, then filling from base tables, then saving.
						// A failure at any step counts the file as not inserted.
						if (AggiornaAttributiDastringa(NuovoDoc, NomeFileTrovato, mappaturaObject))
						{
							string Errore = "";
							if (NuovoDoc.AggiornaAtributiDaTabelleBase(out Errore))
							{
								// A nonzero SCHESICNUMCAMPOFIDEA names the body field whose value
								// is used as the article code to look up in the business database.
								if (mappaturaObject.SCHESICNUMCAMPOFIDEA != 0)
								{
									ValoriCorpoDocumento CC = NuovoDoc.ValoriCorpo.Find(x => x.CorpoCat.NumCampo.Value == mappaturaObject.SCHESICNUMCAMPOFIDEA);
									string CodArt = CC.Valore;
									string CodDitta = ClsBusDitte.GetByDittaBed(ClsFramework.CodiceDitta).DittaBusiness;
									string AziendaBusiness = ClsBusDitte.GetByDittaBed(ClsFramework.CodiceDitta).AziendaBusiness;
									// Each returned row adds one save entry for table "artico"
									// with its ar_codart and the business company code. With three
									// rows, ListaInfoSalvataggio gets three entries.
									System.Data.DataTable dtArtic = DB.artico.GetArticoloByar_hhschesic(CodDitta, CodArt, AziendaBusiness);
									List<ClsInfoSalvataggio> liSalva = new List<ClsInfoSalvataggio>();
									foreach (System.Data.DataRow r in dtArtic.Rows)
									{
										ClsInfoSalvataggio sav = new ClsInfoSalvataggio();
										sav.TabellaGestionale = "artico";
										sav.ListCampiValore = new Dictionary<string, string>();
										sav.ListCampiValore.Add("ar_codart", r["ar_codart"].ToString());
										sav.ListCampiValore.Add("codditt", CodDitta);
										liSalva.Add(sav);
									}
									NuovoDoc.BusSalvataggio.AziendaBus = AziendaBusiness;
									NuovoDoc.BusSalvataggio.ListaInfoSalvataggio = liSalva;
								}

								// Counters move only here and in the failure branches. For
								// example, 5 files with 1 duplicate excluded and 1 failed save
								// give 5 processed, 3 inserted and 2 not inserted.
								if (NuovoDoc.SalvaDocumento())
								{
                                    FileInseriti++;
									ClsGestioneMessaggi.GeneraErrore("", "", "Elaborazione File:" + NomeFileTrovato + " Inserimento effettuato.", ClsStrutture.enumTipoErrore.LOG);
									
								}
								else
								{
									FileNonInseriti++;
									ClsGestioneMessaggi.GeneraErrore("", "", "Elaborazione File:" + NomeFileTrovato + " Inserimento non effettuato.", ClsStrutture.enumTipoErrore.LOG);
								}
							}
							else
							{
								FileNonInseriti++;
								ClsGestioneMessaggi.GeneraErrore("", "", Errore, ClsStrutture.enumTipoErrore.BLOCCANTE);
							}
						}
						else
						{
							FileNonInseriti++;
						}
					}
					// A "--" line separates each file's messages in the log.
					ClsGestioneMessaggi.GeneraErrore("", "", "--", ClsStrutture.enumTipoErrore.LOG);
				}

				// Totals are written as blocking messages after the loop.
				ClsGestioneMessaggi.GeneraErrore("", "", "File elaborati:" + FileElaborati, ClsStrutture.enumTipoErrore.BLOCCANTE);
				ClsGestioneMessaggi.GeneraErrore("", "", "File Inseriti:" + FileInseriti, ClsStrutture.enumTipoErrore.BLOCCANTE);
				ClsGestioneMessaggi.GeneraErrore("", "", "File non inseriti:" + FileNonInseriti, ClsStrutture.enumTipoErrore.BLOCCANTE);
				ClsGestioneMessaggi.TipoMessaggio = Tm;
				return true;
			}
			catch (Exception Err)
			{
				ClsGestioneMessaggi.GeneraErrore("", "", "Attenzione errore nell'elaborazione dei file. " + Err.Message, ClsStrutture.enumTipoErrore.BLOCCANTE);
				ClsGestioneMessaggi.TipoMessaggio = Tm;
				return false;
			}
		}

		/// <summary>
		/// Fills document body fields from parts of the file name without its extension. Returns
		/// false as soon as a mandatory attribute ("S" in OBBLIGATORIO) gets no value, or when an
		/// exception is caught. Returns true otherwise, even if optional values were missing.
		/// </summary>
		private static bool AggiornaAttributiDastringa(ClsDocumento doc, string nomeFileElaborato, CATEGORIA_ELAB mappaturaObject)
		{
			try
			{
				// lo splitto
				string StringaDaAllocare = GestoreFiles.ClsGestoreFiles.GetNomeFilesFromPathWithoutEst(nomeFileElaborato);
				// With no SEPARATORE, Split() breaks the name on white space. Otherwise each
				// character of SEPARATORE is a separator. For example, "ABC_123_X.pdf" with "_"
				// gives ["ABC", "123", "X"].
				string[] StringArray = StringaDaAllocare.Split();
				if (!string.IsNullOrEmpty(mappaturaObject.SEPARATORE))
				{
					StringArray = StringaDaAllocare.Split(mappaturaObject.SEPARATORE.ToCharArray());
				}
				// vedo ogni indice del file delle mappature
				foreach (CATEGORIA_ELABITEM itemAct in mappaturaObject.ITEMS)
				{
					int Indice = 0;
					// If INDICE does not parse, Indice stays 0 and the first part is used.
					if (!string.IsNullOrEmpty(itemAct.INDICE.ToString()))
					{
						Int32.TryParse(itemAct.INDICE.ToString(), out Indice);
					}
					// posso avere attributi multipli
					if (Indice < StringArray.Length)
					{
						// Each item picks one part of the name, and all of its attributes are cut
						// from that same part.
						string SottoStringa = StringArray[Indice];
						// per ogni attributo devo prendere la sottostringa
						foreach (CATEGORIA_ELABITEMATTRIBUTO itemAttributi in itemAct.ATTRIBUTI)
						{
							// The body field is matched by CODCAMPO against the category field
							// number.
							ValoriCorpoDocumento VALOCAMPOtoUpdate = doc.ValoriCorpo.Find(x => x.CorpoCat.NumCampo == itemAttributi.CODCAMPO);
							string ValoreRientrante = null;
							// Both INIZIO and LUNGHEZZA must be specified for a substring to be
							// used; otherwise only VALORECAMPO can supply a value.
							if (itemAttributi.INIZIOSpecified && itemAttributi.LUNGHEZZASpecified)
							{
								// Start inside the part: for "123" with INIZIO 1 and LUNGHEZZA 5,
								// only 2 characters remain, so the tail "23" is taken. If the
								// start lies beyond the part, the code falls back to VALORECAMPO.
								if (SottoStringa.Length > itemAttributi.INIZIO)
								{
									if (SottoStringa.Length - itemAttributi.INIZIO >= itemAttributi.LUNGHEZZA)
										ValoreRientrante = SottoStringa.Substring((int)itemAttributi.INIZIO, (int)itemAttributi.LUNGHEZZA);
									else
										ValoreRientrante = SottoStringa.Substring((int)itemAttributi.INIZIO);
								}
								else
								{
									// The fallback value is used, but it is logged as an anomaly.
									if (!string.IsNullOrEmpty(itemAttributi.VALORECAMPO))
									{
										ValoreRientrante = itemAttributi.VALORECAMPO;
										ClsGestioneMessaggi.GeneraErrore("", "Err", "Attenzione anomalia nell'elaborazione dei file; " + nomeFileElaborato + " Attributo valorizzato con il valore campo e non con  inizio e lunghezza specificati. " + " Item con INDICE= " + Indice.ToString() + " CODCAMPO =" + itemAttributi.CODCAMPO, ClsStrutture.enumTipoErrore.LOG);
									}
									else
									{
										ClsGestioneMessaggi.GeneraErrore("", "Err", "Attenzione anomalia nell'elaborazione dei file; " + nomeFileElaborato + " Attributo non trovato. " + " Item con INDICE= " + Indice.ToString() + " CODCAMPO =" + itemAttributi.CODCAMPO, ClsStrutture.enumTipoErrore.LOG);
										if (itemAttributi.OBBLIGATORIO.Trim().ToUpper() == "S")
										{
											ClsGestioneMessaggi.GeneraErrore("", "", "Campo obbligatorio. Elaborazione del file sospesa.", ClsStrutture.enumTipoErrore.LOG);
											return false;
										}
									}
								}
							}
							else
							{
								// No position given: VALORECAMPO is the only source of the value.
								if (!string.IsNullOrEmpty(itemAttributi.VALORECAMPO))
								{
									ValoreRientrante = itemAttributi.VALORECAMPO;
								}
								else
								{
									ClsGestioneMessaggi.GeneraErrore("", "Err", "Attenzione anomalia nell'elaborazione dei file; " + nomeFileElaborato + " nel file xml non è stato valorizzato né il valore del campo né inizio e fine. " + " Item con INDICE= " + Indice.ToString() + " CODCAMPO =" + itemAttributi.CODCAMPO, ClsStrutture.enumTipoErrore.LOG);
									if (itemAttributi.OBBLIGATORIO.Trim().ToUpper() == "S")
									{
										ClsGestioneMessaggi.GeneraErrore("", "", "Campo obbligatorio. Elaborazione del file sospesa.", ClsStrutture.enumTipoErrore.LOG);
										return false;
									}
								}
							}

							// alloco
							if (!String.IsNullOrEmpty(ValoreRientrante)) VALOCAMPOtoUpdate.Valore = ValoreRientrante;
						}

					}
					else
					{
						// When the item's index is beyond the number of parts, each attribute
						// takes VALORECAMPO if it has one. An attribute without one stops the file
						// only if it is mandatory.
						ClsGestioneMessaggi.GeneraErrore("", "Err", "Attenzione anomalia nell'elaborazione dei file; " + nomeFileElaborato + " non è stata trovata la sottostringa di indice=" + Indice, ClsStrutture.enumTipoErrore.LOG);
						foreach (CATEGORIA_ELABITEMATTRIBUTO itemAttributi in itemAct.ATTRIBUTI)
						{
							if (!string.IsNullOrEmpty(itemAttributi.VALORECAMPO))
							{
								ValoriCorpoDocumento VALOCAMPOtoUpdate = doc.ValoriCorpo.Find(x => x.CorpoCat.NumCampo == itemAttributi.CODCAMPO);
								VALOCAMPOtoUpdate.Valore = itemAttributi.VALORECAMPO;
							}
							else
							{
								if (itemAttributi.OBBLIGATORIO.Trim().ToUpper() == "S")
								{
									ClsGestioneMessaggi.GeneraErrore("", "Err", " Item con INDICE= " + Indice.ToString() + " CODCAMPO =" + itemAttributi.CODCAMPO + " Non valorizzato", ClsStrutture.enumTipoErrore.LOG);
									if (itemAttributi.OBBLIGATORIO.Trim().ToUpper() == "S")
									{
										ClsGestioneMessaggi.GeneraErrore("", "", "Campo obbligatorio. Elaborazione del file sospesa.", ClsStrutture.enumTipoErrore.LOG);
										return false;
									}
								}
							}
						}

					}
				}
				// Reached only when every item was handled; empty values left the fields
				// unchanged.
				return true;
			}
			catch (Exception err)
			{
				ClsGestioneMessaggi.GeneraErrore("", "", "Attenzione errore nell'elaborazione dei file: " + nomeFileElaborato + err.Message, ClsStrutture.enumTipoErrore.BLOCCANTE);
				return false;
			}
		}

		/// <summary>
		/// Runs the checks that must pass before any file is processed. It fills ListaFile with
		/// files whose extension the current user may handle and fills mappaturaObject from the
		/// mapping XML. It returns false on the first failure, after writing a blocking message.
		/// </summary>
		private static bool VerificheFormali(string pathSorgenti, string PathFileMappatura, int idCategoria, ref string[] ListaFile, ref CATEGORIA_ELAB mappaturaObject)
		{
			try
			{
				if (!ClsGestoreFiles.EsistenzaFile(PathFileMappatura))
				{
					ClsGestioneMessaggi.GeneraErrore("", "", "Attenzione file mappatura non trovato.", ClsStrutture.enumTipoErrore.BLOCCANTE);
					return false;
				}
				if (!ClsGestoreFiles.EsistenzaCartella(pathSorgenti))
				{
					ClsGestioneMessaggi.GeneraErrore("", "", "Attenzione PAth sorgenti non trovati.", ClsStrutture.enumTipoErrore.BLOCCANTE);
					return false;
				}
				// Only files directly in the folder are listed; subfolders are not searched.
				string[] Arrfiles = System.IO.Directory.GetFiles(pathSorgenti);
				if (Arrfiles.Count() == 0)
				{
					ClsGestioneMessaggi.GeneraErrore("", "", "Attenzione non trovati file nel path:"+pathSorgenti, ClsStrutture.enumTipoErrore.BLOCCANTE);
					return false;
				}
				List<string> ListFiles = new List<string>();

				ListaFile = ListFiles.ToArray();

				List<ClsTipiFileGestiti> lstTipifileLeggi = null;
				ClsTipiFileGestiti.GetTipiFileByUtenteCorrente(out lstTipifileLeggi);

				// A file whose path equals ClsGestioneMessaggi.NomeFileLog, ignoring case and
				// outer spaces, is skipped without a message.
				foreach (string file in Arrfiles)
				{
                    if (file.ToLower().Trim() != ClsGestioneMessaggi.NomeFileLog.ToLower().Trim())
                    {
                        string Estensione = Path.GetExtension(file);
                        // Extensions are compared case-insensitively with the user's managed file
                        // types; the others are reported and left out.
                        ClsTipiFileGestiti currTipoFile = lstTipifileLeggi.Find(x => x.Estensione.ToUpper() == Estensione.ToUpper());
                        if(currTipoFile!= null)
                        {
                            ListFiles.Add(file);
                        }
                        else
                        {
                            ClsGestioneMessaggi.GeneraErrore("", "", "Attenzione file  " + file + " scartato perchè estensione non ammessa nei tipi di file gestiti.", ClsStrutture.enumTipoErrore.BLOCCANTE);
                        }
                    }
				}
				// The list can end up empty when every file is rejected. In that case the check
				// still passes and no file is processed.
				ListaFile = ListFiles.ToArray();

				try
				{
					mappaturaObject = new CATEGORIA_ELAB();
					TextReader trReadLotto = new StreamReader(PathFileMappatura);
					XmlSerializer serializeXMLLotto = new XmlSerializer(typeof(CATEGORIA_ELAB));
					mappaturaObject = (CATEGORIA_ELAB)serializeXMLLotto.Deserialize(trReadLotto);
					trReadLotto.Close();
				}
				catch (Exception err)
				{
					ClsGestioneMessaggi.GeneraErrore("", "", "Attenzione file mappatura non ben formattata. " + err.Message, ClsStrutture.enumTipoErrore.BLOCCANTE);
					return false;
				}

				// The mapping's CODCAT must equal the category being archived into.
				if (mappaturaObject.CODCAT != idCategoria)
				{
					ClsGestioneMessaggi.GeneraErrore("", "", "Attenzione il codice categoria del file delle mappature e la categoria impostata non coincidono.", ClsStrutture.enumTipoErrore.BLOCCANTE);
					return false;
				}

				// The category definition is loaded so that each mapped attribute can be checked
				// against its fields.
				ClsCategoria Cat = new ClsCategoria(null);
				Cat.ValorizzaClasseCategoriaByCodice(idCategoria);
				foreach (CATEGORIA_ELABITEM CompAct in mappaturaObject.ITEMS)
				{
					CorpoCategoria CorpoAct;
					// per ogni item guardo name:attributo
					foreach (CATEGORIA_ELABITEMATTRIBUTO itemAttributi in CompAct.ATTRIBUTI)
					{
						// Every CODCAMPO in the mapping must exist in the category body.
						CorpoAct = Cat.CorpoCAT.Find(x => x.NumCampo == itemAttributi.CODCAMPO);
						if (CorpoAct == null)
						{
							GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore("", "", "Attenzione nella categoria :" + idCategoria + " non esiste il codice campo:" + itemAttributi.CODCAMPO, ClsStrutture.enumTipoErrore.BLOCCANTE);
							return false;
						}
						// A mapped LUNGHEZZA longer than the field's length is rejected. For
						// example, a field of length 10 with LUNGHEZZA 12 fails.
						if (CorpoAct.Lunghezza < itemAttributi.LUNGHEZZA)
						{
							GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore("", "", "Attenzione nella categoria :" + idCategoria + "codice campo:" + itemAttributi.CODCAMPO + "ha lunghezza :"
								+CorpoAct.Lunghezza + " mentre negli attributi ha lunghezza:"+ itemAttributi.LUNGHEZZA + " Tale impostazione non è corretta."
								 , ClsStrutture.enumTipoErrore.BLOCCANTE);
							return false;
						}
					}
				}

				// All checks passed; ListaFile and mappaturaObject are now ready for the
				// processing loop.
				return true;
			}
			catch (Exception err)
			{
				GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore("", "", "Errore nei controlli formali. "+ err.Message, ClsStrutture.enumTipoErrore.BLOCCANTE);
				return false;
			}
		}


		#endregion
	}
}
