/*
 * Exposes document-management operations as SDK calls that return a bool and report failures
 * through an out error string, turning caught exceptions into messages instead of letting them
 * escape. Every public operation first calls InitFunzioniGestione, which logs in for the given
 * user and company and resets the shared error list; the rest of the call only runs if that login
 * succeeds. Read operations map categories or documents from ClsFiltro, ClsCategoria and
 * ClsDocumento into plain lists or a DataTable. Zip operations have GetZipFile build an archive in
 * PathTmp and delete the returned working path. When bReturnStream is true they then read the
 * archive into the byte array and delete it. Upload operations build save keys, write the incoming
 * stream into PathTmp through CombinaInCartella and hand the file to automatic indexing.
 */
namespace IntegrazioneSdk {
	using System;
	using System.Linq;
	using System.Collections.Generic;
	using Utility;
	using System.Data;
	using System.IO;
	using System.Xml.Schema;
	using GestoreMessaggi;
	using GestoreFiles;
	using GestoreFramework;

	public partial class ClsIntegrazioneSdk {
		private const string CARTELLA_APP_FATTEL = "Fatt_Elettr";

		/// <summary>
		/// Receives the shared message type as it was when InitFunzioniGestione started, before
		/// that method switches it to NoMessage.
		/// </summary>
		private Utility.ClsStrutture.enumMessaggeType TipoMessaggioCorrente;

		/// <summary>
		/// Joins a folder and a file name, but throws ArgumentException if the resolved result lies
		/// outside the folder. For example, folder "C:\tmp" with name "..\x.zip" resolves to
		/// "C:\x.zip", which does not start with the prefix "C:\tmp\", so the call throws. The
		/// value returned is the plain Path.Combine result, not the fully resolved path.
		/// </summary>
		private static string CombinaInCartella(string cartella, string nomeFile) {
			string percorso = System.IO.Path.Combine(cartella, nomeFile);
			// An empty or null folder is treated as the current directory, so a bare file name
			// still passes the check.
			string cartellaCompleta = Path.GetFullPath(string.IsNullOrEmpty(cartella) ? "." : cartella);
			// The trailing separator is forced onto the prefix so that a sibling folder such as
			// "C:\tmp2" cannot match the prefix for "C:\tmp". The comparison is case-insensitive.
			string prefisso = cartellaCompleta.EndsWith(Path.DirectorySeparatorChar.ToString()) ? cartellaCompleta : cartellaCompleta + Path.DirectorySeparatorChar;
			// If nomeFile is rooted, Path.Combine returns it unchanged, so the check below rejects
			// an absolute name unless it already lies inside the folder.
			string percorsoCompleto = Path.GetFullPath(Path.Combine(cartellaCompleta, nomeFile));
			if (!percorsoCompleto.StartsWith(prefisso, StringComparison.OrdinalIgnoreCase))
				throw new ArgumentException("Nome file non valido: " + nomeFile);
			return percorso;
		}

		/// <summary>
		/// Logs in with LoginBusinessFile for the given company and user. On failure it returns
		/// false, and Errore holds a header line followed by every description collected in the
		/// shared error list. Every public method below calls this first and stops as soon as it
		/// returns false.
		/// </summary>
		public bool InitFunzioniGestione(String utente, string codDitta, out string Errore) {
			TipoMessaggioCorrente = GestoreMessaggi.ClsGestioneMessaggi.TipoMessaggio;
			// The error list is cleared first, so that after a failed login it holds only the
			// messages produced by this login attempt.
			GestoreMessaggi.ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
			GestoreMessaggi.ClsGestioneMessaggi.TipoMessaggio = Utility.ClsStrutture.enumMessaggeType.NoMessage;

			Boolean bLoginOk = false;


			String InfoUtente = "";

			Errore = "";

			// With company "01" and user "U1", a failed login yields "Ditta: 01 Utente: U1. Utente
			// non trovato", a newline, and then the collected descriptions joined by newlines.
			if (!LoginBusinessFile(codDitta,utente, "", false, ref bLoginOk, ref InfoUtente, false)) {
				Errore = "Ditta: " + codDitta + " Utente: " + utente + ". Utente non trovato" + Environment.NewLine;

				List<ClsErrore> lMessaggi = GestoreMessaggi.ClsGestioneMessaggi.GetListaMessaggiErrore();
				String sListErr = "";
				// A null or empty message list leaves only the header line in Errore.
				if (lMessaggi != null) {
					if (lMessaggi.Count > 0)
						sListErr = String.Join(Environment.NewLine, lMessaggi.Select(x => x.Descrizione.ToString()).ToArray());

				}
				Errore += sListErr;

				return false;
			}

			return true;
		}

		#region " Gestione Metodi "
		/// <summary>
		/// Restituisce l'elenco degli utenti
		/// </summary>
		/// <param name="utente"></param>
		/// <param name="codDitta"></param>
		/// <param name="lstUtentiRet"></param> è la lista di utenti da restituire
		/// <param name="Errore"></param>
		/// <returns></returns>
		public bool SDK_Gestione_GetElencoUtenti(String utente, string codDitta, out List<String> lstUtentiRet, out string Errore) {
			// Both outs are assigned before the try block, so a caller always receives a non-null
			// list, even when login fails or an exception occurs.
			Errore = "";
			lstUtentiRet = new List<String>();
			try {
				if (!InitFunzioniGestione(utente, codDitta, out Errore)) {
					return false;
				}

				List<ClsUtenti> lUt = new List<ClsUtenti>();
				// A false result from GetUtenti is reported as a failure. A null list with a true
				// result is accepted and yields an empty list.
				if (!ClsUtenti.GetUtenti(out lUt)) {
					Errore = "Attenzione non è stato possibile restituire l'elenco degli utenti.";
					return false;
				}
					if (lUt != null) {
					foreach (var ut in lUt) {
						// Only each user's Login value is returned. No other user data is copied.
						lstUtentiRet.Add( ut.Login);
					}
				}
				return true;
			}
			catch (Exception e) {
				Errore = "Attenzione non è stato possibile restituire l'elenco degli utenti. Err:" + e.Message;
				return false;
			}
		}

		/// <summary>
		/// Funzione che restituisce l'elenco delle categorie associate al fascicolo automatico e su questo calcola il numero di alvori presenti in ciascuna categorie.
		/// </summary>
		/// <param name="ar_codart"></param>
		/// <param name="lCategorieAssociate"></param>
		/// <param name="Errore"></param>
		/// <returns></returns>
		public bool SDK_Gestione_GetCategorieWithCountDoc(String utente, string codDitta, String ar_codart, ref List<Categorie> lCategorieAssociate, out string Errore) {
			// The ref list is replaced only after a successful login, so on login failure the list
			// the caller passed in is left as it was.
			Errore = "";
			try {
				if (!InitFunzioniGestione(utente, codDitta, out Errore)) {
					return false;
				}

				lCategorieAssociate = new List<Categorie>();
				// The categories are looked up by article code alone, with no business company or
				// ditta, unlike GetElencoCategorieByCodArtInFascicolo below.
				List<Utility.Categoria>lCatArt= ClsFiltro.GetCategorieWithCountDoc(ar_codart);
				foreach (Utility.Categoria c in lCatArt) {
					Categorie catNew = new Categorie();
					catNew.CodiceCategoria = c.idCategoria;
					catNew.DescCategoria = c.DescrizioneCategoria;
					// numDocInCat is carried over as numRecord, the document count per category.
					catNew.numRecord = c.numDocInCat;
					lCategorieAssociate.Add(catNew);
				}

				return true;
			}
			catch (Exception e) {
				Errore = "Attenzione non è stato possibile restituire l'elenco dei documenti. Err:" + e.Message;
				return false;
			}
		}

		///<summary>
		///Recupera  le categorie legate  ad un fascicolo tramite il rispettivo codice prodotto 
		///</summary>
		///<param name = "utente"></param>
		///<param name = "codDitta"></param>
		///<param name = "ar_codart"></param>
		///<param name = "CodiceAziendaBusiness"></param>
		///<param name = "codiceDittaBusiness"></param>
		///<param name = "bEsteso"></param>
		///<param name = "lCategorieAssociate"></param>
		///<param name = "Errore"></param>
		///<returns></returns>
		public bool SDK_Gestione_GetElencoCategorieByCodArtInFascicolo(String utente, string codDitta, String ar_codart, string CodiceAziendaBusiness, string codiceDittaBusiness, bool bEsteso, ref List<Categorie> lCategorieAssociate, out string Errore) {
			// This method works like GetCategorieWithCountDoc, but it filters by the given
			// business company and ditta and passes bEsteso on to the lookup.
			Errore = "";
			try {
				if (!InitFunzioniGestione(utente, codDitta, out Errore)) {
					return false;
				}

				// The new list is created after login for the same reason as in
				// GetCategorieWithCountDoc: a failed login leaves the caller's list untouched.
				lCategorieAssociate = new List<Categorie>();
				List<Utility.Categoria>lCatArt= ClsFiltro.GetListaCategorieWithCountDoc(CodiceAziendaBusiness,codiceDittaBusiness, ar_codart, bEsteso);
				foreach (Utility.Categoria c in lCatArt) {
					Categorie catNew = new Categorie();
					catNew.CodiceCategoria = c.idCategoria;
					catNew.DescCategoria = c.DescrizioneCategoria;
					catNew.numRecord = c.numDocInCat;
					lCategorieAssociate.Add(catNew);
				}

				return true;
			}
			catch (Exception e) {
				Errore = "Attenzione non è stato possibile restituire l'elenco dei documenti. Err:" + e.Message;
				return false;
			}
		}


		/// <summary>
		/// Looks up the automatic fascicolo for an article through a single principal save entry
		/// keyed by business company, ditta and article code. It returns true and loads fas only
		/// when a fascicolo exists and is not temporary. fas is created up front, so it is non-null
		/// even when the method returns false.
		/// </summary>
		private bool GetFascicoloByArticolo(String ar_codart,string CodiceAziendaBusiness,string codiceDittaBusiness,ref string Errore, out int CodFascicolo, out ClsFascicolo fas) {
			fas = new ClsFascicolo(this);
			ClsInfoSalvataggio infoPr = new ClsInfoSalvataggio();
			infoPr.bPrincipale = true;
			infoPr.ListCampiValore = new Dictionary<string, string>() ;
			infoPr.ListCampiValore.Add("AziendaBusiness", CodiceAziendaBusiness);
			infoPr.ListCampiValore.Add("codditt", codiceDittaBusiness);
			infoPr.ListCampiValore.Add("ar_codart", ar_codart);

			ClsInfoBus bus = new ClsInfoBus();
			bus.ListaInfoSalvataggio = new List<ClsInfoSalvataggio>();
			bus.ListaInfoSalvataggio.Add(infoPr);
			bool bTemporaneo = false;
			CodFascicolo = -1;
			string descFascicolo = string.Empty;

			// recupero l'id del fascicolo
			if (!bus.CheckFascicoloAutomaticoAssociato(out CodFascicolo, out descFascicolo, out bTemporaneo, out Errore)) {
				// The reason given by the check is kept, and the not-found text is appended after
				// a newline.
				Errore = Errore + Environment.NewLine + " Nessun fascicolo trovato.";
				return false;
				
			}
			else {
				// A temporary fascicolo counts as not found, and Errore is overwritten with just
				// that message.
				if (bTemporaneo) {
					Errore = " Nessun fascicolo trovato.";
					return false;
				}
				else {
					fas.ValorizzaClsFascicoloByCodice(CodFascicolo);
					return true;
				}
			}
		}

		/// <summary>
		///	Funzione utilizzata per
		///	1) Restituire la descrizione di una categoria
		/// </summary>
		/// <param name="idCategoria"></param>
		/// <param name="catTrovata"></param>
		/// <returns></returns>
		public bool SDK_Gestione_GetCategoriaByCodice(String utente, string codDitta, Int32 idCategoria, out Categorie catTrovata, out string Errore) {
			Errore = "";
			catTrovata = new Categorie();
			try {
				if (!InitFunzioniGestione(utente, codDitta, out Errore)) {
					return false;
				}

				catTrovata.DescCategoria = ClsCategoria.TrovaNomeCategoria(idCategoria);
				catTrovata.CodiceCategoria = idCategoria;
				return true;
			}
			catch (Exception e) {
				Errore = "Attenzione non è stato possibile restituire l'elenco dei documenti. Err:" + e.Message;
				return false;
			}

		}

		/// <summary>
		/// Collects the documents in a category for an article and reloads each one in full. It
		/// drops documents that cannot be reloaded and those for which the current user has
		/// NESSUN_PERMESSO. The result is built by ConvertToDataTable, whose return value becomes
		/// this method's result.
		/// </summary>
		public bool SDK_Gestione_GetDocsByArticoloCat(string utente, string codDitta, string ar_codart, string CodiceAziendaBusiness, string codiceDittaBusiness, int idCategoria, bool bEstesa, out DataTable dtRet, out string Errore) {
			List<ClsDocumento> lDoc = new List<ClsDocumento>();
			Errore = "";
			dtRet = new DataTable();
			try {
				if (!InitFunzioniGestione(utente, codDitta, out Errore)) {
					return false;
				}

				List<Utility.Documento> lDocumenti = ClsFiltro.GetListaDocumentiByCategoriaByCodArticolo(CodiceAziendaBusiness, codiceDittaBusiness, ar_codart, idCategoria, bEstesa);

				List<ClsDocumento> l = new List<ClsDocumento>();
				ClsDocumento tmp = null;
				foreach (var docs in lDocumenti) {
					// A null result means the document could not be loaded, so it is skipped
					// without raising an error.
					tmp = ClsDocumento.GetDocumentoById(docs.idCategoria, docs.idDocumento, false);
					if (tmp != null) {
						// Permission is checked per document after reload, so the DataTable
						// contains only documents the logged-in user can see.
						Utility.ClsStrutture.enumPermessi per = ClsDocumento.GetPermessoDocumento(docs.idCategoria, tmp);
						if (per != Utility.ClsStrutture.enumPermessi.NESSUN_PERMESSO)
							l.Add(tmp);
					}
				}

				return ClsDocumento.ConvertToDataTable(l, ref  dtRet, ref  Errore);
			}
			catch (Exception e) {
				Errore = "Attenzione non è stato possibile restituire l'elenco dei documenti. Err:" + e.Message;
				return false;
			}
		}

		/// <summary>
		/// Passes true as bPrincipale to the seven-argument overload below, which supplies the
		/// business company and ditta itself.
		/// </summary>
		public bool SDK_Gestione_GetDocsByArticoloCat(string utente, string codDitta, string ar_codart, int idCategoria, out DataTable dtRet, out string Errore) {
			return SDK_Gestione_GetDocsByArticoloCat(utente, codDitta, ar_codart, idCategoria, true, out dtRet, out Errore);
		}

		/// <summary>
		/// Works like the overload above, but uses the lookup variant named NoFascicolo and takes
		/// the business company and ditta from ClsFramework instead of from parameters.
		/// </summary>
		public bool SDK_Gestione_GetDocsByArticoloCat(string utente, string codDitta, string ar_codart, int idCategoria, bool bPrincipale, out DataTable dtRet, out string Errore) {
			List<ClsDocumento> lDoc = new List<ClsDocumento>();
			Errore = "";
			dtRet = new DataTable();
			try {
				if (!InitFunzioniGestione(utente, codDitta, out Errore)) {
					return false;
				}
				// ClsFramework is read only after InitFunzioniGestione has succeeded, so these
				// values reflect the state after this call's login.
				string CodiceAziendaBusiness = ClsFramework.AziendaBusiness;
				string codiceDittaBusiness = ClsFramework.DittaBusiness;

				List<Utility.Documento> lDocumenti = ClsFiltro.GetListaDocumentiByCategoriaByCodArticoloNoFascicolo(CodiceAziendaBusiness, codiceDittaBusiness, ar_codart, idCategoria, bPrincipale);

				List<ClsDocumento> l = new List<ClsDocumento>();
				ClsDocumento tmp = null;
				foreach (var docs in lDocumenti) {
					tmp = ClsDocumento.GetDocumentoById(docs.idCategoria, docs.idDocumento, false);
					if (tmp != null) {
						Utility.ClsStrutture.enumPermessi per = ClsDocumento.GetPermessoDocumento(docs.idCategoria, tmp);
						if (per != Utility.ClsStrutture.enumPermessi.NESSUN_PERMESSO)
							l.Add(tmp);
					}

				}

				return ClsDocumento.ConvertToDataTable(l, ref  dtRet, ref  Errore);
			}
			catch (Exception e) {
				Errore = "Attenzione non è stato possibile restituire l'elenco dei documenti. Err:" + e.Message;
				return false;
			}
		}


		/// <summary>
		/// Collects the documents for every article in ListCodArticolo into one list and zips them
		/// all into a single archive. It returns GetZipFile's result, not the outcome of the byte
		/// read.
		/// </summary>
		public bool SDK_Gestione_GetZipDocumentiArticoliTotali(String utente, string codDitta, string BUS_Azienda, string BUS_Ditta, List<String> ListCodArticolo, string PathTmp, string NomeZip, bool bDocEstesi, ref byte[] bytesFileZip, bool bReturnStream, out string Errore) {
			Errore = "";
			try {
				if (!InitFunzioniGestione(utente, codDitta, out Errore)) {
					return false;
				}

				List<Utility.Documento> AllList = new List<Utility.Documento>();

				List<Utility.Documento> lDocumenti;
				foreach (String ar_codart in ListCodArticolo) {
					lDocumenti = new List<Utility.Documento>();
					lDocumenti = ClsFiltro.GetListaDocumentiByCodArticolo(BUS_Azienda, BUS_Ditta, ar_codart, bDocEstesi);
					// An article with a null or empty document list is skipped and does not stop
					// the loop.
					if (lDocumenti != null && lDocumenti.Count > 0) {
						for (Int32 i = 0; i < lDocumenti.Count; i++) {
							// Duplicate removal relies on the equality of Utility.Documento. If
							// that type does not compare by value, the same document returned for
							// two articles as separate instances is added twice.
							if (!AllList.Contains(lDocumenti[i])) {
								AllList.Add(lDocumenti[i]);
							}
						}
					}
				}

				string PathTmpDelete = "";
				// bErr holds GetZipFile's success flag despite its name. The working path it
				// reports is removed right away, whatever the outcome.
				bool bErr = GestoreFramework.ClsDocumento.GetZipFile(PathTmp, ClsFramework.Login, NomeZip, AllList, out  PathTmpDelete, out  Errore);
				GestoreFiles.ClsGestoreFiles.DeletePath(PathTmpDelete);


				if (bReturnStream) {
					String fileZip = CombinaInCartella(PathTmp, NomeZip);
					if (!GestoreFiles.ClsGestoreFiles.EsistenzaFile(fileZip)) {
						// A missing archive is reported as success with a message, so callers must
						// check Errore as well as the return value.
						Errore = " Documenti non trovati.";
						return true;
					}
					MemoryStream respZip = new MemoryStream();
					FileStream fileToReturn = new FileStream(fileZip, FileMode.Open, FileAccess.Read);
					// The array is sized to the full file length, and the length is cast to Int32
					// for the Read and Write calls.
					bytesFileZip = new byte[fileToReturn.Length];
					fileToReturn.Read(bytesFileZip, 0, (Int32)fileToReturn.Length);

					respZip.Write(bytesFileZip, 0, (Int32)fileToReturn.Length);

					fileToReturn.Close();
					respZip.Close();

					// The archive is deleted after it is read into memory. When bReturnStream is
					// false, the zip stays in PathTmp for the caller.
					GestoreFiles.ClsGestoreFiles.DeletePath(fileZip);
				}

				return bErr;
			}
			catch (Exception e) {
				Errore = "Attenzione non è stato possibile restituire l'elenco dei documenti. Err:" + e.Message;
				return false;
			}


		}

		/// <summary>
		/// Zips either the documents chosen by the caller or all documents of one article. Only
		/// CodCategoria and IdDocumento are taken from each DocumentoGow.
		/// </summary>
		public bool SDK_Gestione_GetZipDocumenti(String utente, string codDitta, string BUS_Azienda, string BUS_Ditta, string CodArticolo, string PathTmp, string NomeZip, bool bDocSelezionati, List<DocumentoGow> ListaDocumentiGow, bool bDocEstesi, ref byte[] bytesFileZip, bool bReturnStream, out string Errore) {
			Errore = "";
			try {
				if (!InitFunzioniGestione(utente, codDitta, out Errore)) {
					return false;
				}

				List<Utility.Documento> lDocumenti = new List<Utility.Documento>();
				// With bDocSelezionati true and a null ListaDocumentiGow, Select throws, and the
				// catch turns that into a false return.
				if (bDocSelezionati) {
					lDocumenti = ListaDocumentiGow.AsEnumerable().Select(x => new Utility.Documento { idCategoria = x.CodCategoria, idDocumento = x.IdDocumento }).ToList();
				}
				else {
					lDocumenti = ClsFiltro.GetListaDocumentiByCodArticolo(BUS_Azienda, BUS_Ditta, CodArticolo, bDocEstesi);
				}

				string PathTmpDelete = "";
				bool bErr = GestoreFramework.ClsDocumento.GetZipFile(PathTmp, ClsFramework.Login, NomeZip, lDocumenti, out  PathTmpDelete, out  Errore);
				GestoreFiles.ClsGestoreFiles.DeletePath(PathTmpDelete);


				if (bReturnStream) {
					String fileZip = CombinaInCartella(PathTmp, NomeZip);
					// Unlike the other zip methods, a missing archive here is reported as a
					// failure.
					if (!GestoreFiles.ClsGestoreFiles.EsistenzaFile(fileZip)) {
						Errore = " Il file zip non esiste.";
						return false;
					}
					MemoryStream respZip = new MemoryStream();
					FileStream fileToReturn = new FileStream(fileZip, FileMode.Open, FileAccess.Read);
					bytesFileZip = new byte[fileToReturn.Length];
					fileToReturn.Read(bytesFileZip, 0, (Int32)fileToReturn.Length);

					respZip.Write(bytesFileZip, 0, (Int32)fileToReturn.Length);

					fileToReturn.Close();
					respZip.Close();

					GestoreFiles.ClsGestoreFiles.DeletePath(fileZip);
				}

				return bErr;
			}
			catch (Exception e) {
				Errore = "Attenzione non è stato possibile restituire l'elenco dei documenti. Err:" + e.Message;
				return false;
			}
		}

		//overload per compatibilità con le precedenti versioni
		public bool SDK_Gestione_GetDocMagazzino(String utente, string codDitta, string BUS_Azienda, string BUS_Ditta, string PathTmp, string NomeZip, string Tipork, string Anno, string Serie, string Numero, out string Errore) {
			// Uses no byte array and a false bReturnStream, so only the zip on disk is produced.
			byte[] bytesFile = null;
			return SDK_Gestione_GetDocMagazzino(utente, codDitta, BUS_Azienda, BUS_Ditta, PathTmp, NomeZip, Tipork, Anno, Serie, Numero, ref bytesFile, false, out Errore);
		}

		/// <summary>
		/// Writes test.txt with fixed content into the given path and returns "Test ok" unless
		/// ScriviFile replaces the text through its ref argument.
		/// </summary>
		public string SDK_Gestione_TestScrittura(string path) {
			string errore = "Test ok";
			ClsGestoreFiles.ScriviFile(path, "test.txt", "ciao", false, ref errore);
			return errore;
		}
		/// <summary>
		/// Calls ComprimiCartella with null and empty arguments and returns the error text it
		/// reports, or the full exception text if it throws.
		/// </summary>
		public string SDK_Gestione_testCK() {
			try {
				string err = "";
				string PathTmp = "";
				ClsZip.ComprimiCartella(null, "", false, false, "", false, "", false, out PathTmp, out err);
				return err;
			}
			catch (Exception e) {
				return e.ToString();
			}

		}
		/// <summary>
		/// Funzione che restituisce la lista dei documenti associati ad un articolo oppure ad un lotto di produzione
		///  in questo scenario i file  risiedono su file system e per tale motivo la stessa si compara in questa forma:
		/// il lotto di produzione comprende un codice prodotto + lotto.
		/// </summary>
		/// <param name="codDitta"></param>
		/// <param name="CodiceAlfanumerico"></param>
		/// <param name="codCategoria"></param>
		/// <param name="bytesFileZip"></param>
		/// <param name="bReturnStream"></param>
		/// <param name="Errore"></param>
		/// <returns></returns>
		public bool SDK_Gestione_DocumentiByCodiceAlfanumericoLotto(String utente, string codDitta, string CodiceAlfanumerico, string PathTmp, string NomeZip, int codCategoria, ref List<ArticoliGow> ListaArticoliGow, ref byte[] bytesFileZip, bool bReturnStream, out string Errore) {
			// Finds documents by alphanumeric code and category for the business company and ditta
			// from ClsFramework, and zips them. It also returns the matched articles as code and
			// description pairs.
			Errore = "";
			string logging = "";
			Dictionary<string, string> dicArticoli = new Dictionary<string, string>();
			ListaArticoliGow = new List<ArticoliGow>();
			try {
				if (!InitFunzioniGestione(utente, codDitta, out Errore)) {
					return false;
				}

				string CodiceDittaBusiness = ClsFramework.DittaBusiness;
				string CodiceAziendaBusiness = ClsFramework.AziendaBusiness;

				// Either business value being null or empty is treated as a missing link for the
				// company and stops the call before any lookup.
				if (string.IsNullOrEmpty(CodiceDittaBusiness) || string.IsNullOrEmpty(CodiceAziendaBusiness)) {
					Errore = string.Format("Nessuna ditta business associata alla ditta :'{0}'", codDitta);
					return false;
				}


				List<Utility.Documento> documenti = new List<Utility.Documento>();
				//prendo i documenti legati al fascicolo e agli articoli in tabella
				documenti = ClsFiltro.GetListaDocumentiByCodAlafnumericoLotto(CodiceAziendaBusiness, CodiceDittaBusiness, CodiceAlfanumerico, codCategoria, ref dicArticoli);

				// When no document is found, the call returns true with a message, and
				// ListaArticoliGow stays empty.
				if (documenti == null) {
					Errore = "Nessun documento trovato";
					return true;
				}
				if (documenti.Count == 0) {
					Errore = "Nessun documento trovato";
					return true;
				}
				// The logging text builds up step by step and is placed before the error in the
				// catch block, so an exception message shows how far the call got.
				logging += "PathTmp " + PathTmp + " NomeZip:" + NomeZip + " Doc " + documenti.Count;

				string PathTmpDelete = "";
				bool bErr = GestoreFramework.ClsDocumento.GetZipFile(PathTmp, ClsFramework.Login, NomeZip, documenti, out  PathTmpDelete, out  Errore);
				logging += "PathTmpDelete " + PathTmpDelete + " Errore:" + Errore;
				GestoreFiles.ClsGestoreFiles.DeletePath(PathTmpDelete);
				logging += "file zip ok ";

				if (bReturnStream) {
					String fileZip = CombinaInCartella(PathTmp, NomeZip);
					if (!GestoreFiles.ClsGestoreFiles.EsistenzaFile(fileZip)) {
						Errore = "Nessun documento trovato";
						// This early return comes before the article loop, so ListaArticoliGow
						// stays empty when the archive is missing.
						return true;
					}
					MemoryStream respZip = new MemoryStream();
					FileStream fileToReturn = new FileStream(fileZip, FileMode.Open, FileAccess.Read);
					bytesFileZip = new byte[fileToReturn.Length];
					fileToReturn.Read(bytesFileZip, 0, (Int32)fileToReturn.Length);

					respZip.Write(bytesFileZip, 0, (Int32)fileToReturn.Length);

					fileToReturn.Close();
					respZip.Close();

					GestoreFiles.ClsGestoreFiles.DeletePath(fileZip);
				}

				//codice + descrizione articolo
				foreach (var ar_codart in dicArticoli) {
					ArticoliGow artGo = new ArticoliGow();
					artGo.CodArticolo = ar_codart.Key;
					artGo.DescArticolo = ar_codart.Value;
					ListaArticoliGow.Add(artGo);
				}

				return bErr;
			}
			catch (Exception e) {
				Errore = logging + "     Attenzione non è stato possibile restituire i documenti associati. Err:" + e.Message;
				return false;
			}
		}

		/// <summary>
		/// Funzione che restituisce la lista dei documenti associati ad UNA o TUTTE le versioni di un  ORDINE.
		/// in questo scenario i file  risiedono su file system e per tale motivo la stessa si compara in questa forma:
		/// il lotto di produzione comprende un codice prodotto + lotto.
		/// </summary>
		/// <param name="codDitta"></param>
		/// <param name="bytesFileZip"></param>
		/// <param name="bReturnStream"></param>
		/// <param name="Errore"></param>
		/// <returns></returns>
		public bool SDK_Gestione_GetListaDocumentiByOrdini(String utente, string codDitta, string BUS_Azienda, string BUS_Ditta, string PathTmp, string NomeZip, string Tipork, string Anno, string Serie, string Numero, int? versione, ref byte[] bytesFileZip, bool bReturnStream, out string Errore) {
			// Zips the documents linked to an order identified by Tipork, year, series and number.
			// versione is passed to the lookup unchanged, null included. BUS_Ditta is used for the
			// lookup.
			Errore = "";
			string logging = "";
			try {
				if (!InitFunzioniGestione(utente, codDitta, out Errore)) {
					return false;
				}

				List<Utility.Documento> documenti = new List<Utility.Documento>();
				//prendo i documenti legati al fascicolo e agli articoli in tabella
				documenti = ClsFiltro.GetListaDocumentiByOrdini(BUS_Ditta, Tipork, Anno, Serie, Numero, versione);

				// Both a null and an empty result return true with the same message, so an empty
				// order is not treated as a failure.
				if (documenti == null) {
					Errore = "Nessun documento trovato";
					return true;
				}
				if (documenti.Count == 0) {
					Errore = "Nessun documento trovato";
					return true;
				}
				logging += "PathTmp " + PathTmp + " NomeZip:" + NomeZip + " Doc " + documenti.Count;

				string PathTmpDelete = "";
				// The GetZipFile outcome and its error text are added to logging before the
				// working path is deleted.
				bool bErr = GestoreFramework.ClsDocumento.GetZipFile(PathTmp, ClsFramework.Login, NomeZip, documenti, out  PathTmpDelete, out  Errore);
				logging += "PathTmpDelete " + PathTmpDelete + " Errore:" + Errore;
				GestoreFiles.ClsGestoreFiles.DeletePath(PathTmpDelete);
				logging += "file zip ok ";

				if (bReturnStream) {
					String fileZip = CombinaInCartella(PathTmp, NomeZip);
					if (!GestoreFiles.ClsGestoreFiles.EsistenzaFile(fileZip)) {
						Errore = "Nessun documento trovato.";
						return true;
					}
					MemoryStream respZip = new MemoryStream();
					FileStream fileToReturn = new FileStream(fileZip, FileMode.Open, FileAccess.Read);
					bytesFileZip = new byte[fileToReturn.Length];
					fileToReturn.Read(bytesFileZip, 0, (Int32)fileToReturn.Length);

					respZip.Write(bytesFileZip, 0, (Int32)fileToReturn.Length);

					fileToReturn.Close();
					respZip.Close();

					GestoreFiles.ClsGestoreFiles.DeletePath(fileZip);
				}

				return bErr;
			}
			catch (Exception e) {
				Errore = logging + "     Attenzione non è stato possibile restituire i documenti associati. Err:" + e.Message;
				return false;
			}
		}


		/// <summary>
		/// Works like GetListaDocumentiByOrdini, but for a warehouse document with no version. The
		/// lookup uses BUS_Ditta with Tipork, year, series and number.
		/// </summary>
		public bool SDK_Gestione_GetDocMagazzino(String utente, string codDitta, string BUS_Azienda, string BUS_Ditta, string PathTmp, string NomeZip, string Tipork, string Anno, string Serie, string Numero, ref byte[] bytesFileZip, bool bReturnStream, out string Errore) {
			Errore = "";
			string logging = "";
			try {
				if (!InitFunzioniGestione(utente, codDitta, out Errore)) {
					return false;
				}

	
				List<Utility.Documento> documenti = new List<Utility.Documento>();
				//prendo i documenti legati al fascicolo e agli articoli in tabella
				documenti = ClsFiltro.GetListaDocumentiByDocMagazzino(BUS_Ditta, Tipork, Anno, Serie, Numero);

				// No documents means true with a message, and bytesFileZip is left as the caller
				// passed it.
				if (documenti == null) {
					Errore = "Nessun documento trovato";
					return true;
				}
				if (documenti.Count == 0) {
					Errore = "Nessun documento trovato";
					return true;
				}
				logging += "PathTmp " + PathTmp + " NomeZip:" + NomeZip + " Doc " + documenti.Count;

				string PathTmpDelete = "";
				bool bErr = GestoreFramework.ClsDocumento.GetZipFile(PathTmp, ClsFramework.Login, NomeZip, documenti, out  PathTmpDelete, out  Errore);
				logging += "PathTmpDelete " + PathTmpDelete + " Errore:" + Errore;
				GestoreFiles.ClsGestoreFiles.DeletePath(PathTmpDelete);
				logging += "file zip ok ";

				if (bReturnStream) {
					String fileZip = CombinaInCartella(PathTmp, NomeZip);
					if (!GestoreFiles.ClsGestoreFiles.EsistenzaFile(fileZip)) {
						// When the archive is missing, the call still succeeds, and the byte array
						// is not changed.
						Errore = "Nessun documento trovato";
						return true;
					}
					MemoryStream respZip = new MemoryStream();
					FileStream fileToReturn = new FileStream(fileZip, FileMode.Open, FileAccess.Read);
					bytesFileZip = new byte[fileToReturn.Length];
					fileToReturn.Read(bytesFileZip, 0, (Int32)fileToReturn.Length);

					respZip.Write(bytesFileZip, 0, (Int32)fileToReturn.Length);

					fileToReturn.Close();
					respZip.Close();

					GestoreFiles.ClsGestoreFiles.DeletePath(fileZip);
				}

				return bErr;
			}
			catch (Exception e) {
				Errore = logging + "     Attenzione non è stato possibile restituire i documenti associati. Err:" + e.Message;
				return false;
			}
		}


		/// <summary>
		/// Returns every category header from GetTestateVisibiliOrderBy, ordered by Descrizione,
		/// without the property filter and with no fascicolo.
		/// </summary>
		public bool SDK_Gestione_GetElencocategorie(String utente, string codDitta, out List<Categorie> lstCategorie, out string Errore) {
			lstCategorie = new List<Categorie>();
			Errore = "";
			try {
				if (!InitFunzioniGestione(utente, codDitta, out Errore)) {
					return false;
				}

				String sCampoOrdinamento = "Descrizione";
				bool bProprieta = false;
				// A null idFascicolo asks for categories without filtering by fascicolo.
				Int32? idFascicolo = null;//(nel filtro) il filtro categorie non tiene contodel fascicolo
				List<TestaCategoria> testate = ClsCategoria.GetTestateVisibiliOrderBy(sCampoOrdinamento, bProprieta, idFascicolo);
				foreach (var t in testate) {
					Categorie cat = new Categorie();
					// A header with a null Codice makes .Value throw, which the catch turns into a
					// false return for the whole list.
					cat.CodiceCategoria = t.Codice.Value;
					cat.DescCategoria = t.Descrizione;
					lstCategorie.Add(cat);
				}
				return true;
			}
			catch (Exception e) {
				Errore = "Attenzione non è stato possibile restituire l'elenco dei documenti. Err:" + e.Message;
				return false;
			}
		}
		#endregion


		#region "Funzioni Pubbliche Aggiuntive"
		/// <summary>
		/// Funzione che aggiorna un salvataggio  su DMS di un documento  partendo dal Tipo oggetto , il Registro e la serie
		/// tramite una o più chiavi di salvataggio.
		/// </summary>
		/// <returns></returns>
		public bool SDK_Gestione_AddFileOrdine(String UtenteBUS, String AziendaBus, String DittaBUS, String utente, string codDitta, string tipoOggetto, int anno, string serie, int numeroOrdine, int codCategoria,  Stream sfile, string nomeFile, string PathTmp, out string Errore) {
			// Saves an uploaded file against a sales order and indexes it under codCategoria. The
			// save keys are built from the order's type, year, series and number, with a fixed
			// object code and registry.
			Errore = "";
			try {
				if (!InitFunzioniGestione(utente, codDitta, out Errore)) {
					return false;
				}

				ClsBusSalvataggio infoSalvataggio = new ClsBusSalvataggio();
				infoSalvataggio.UtenteBUS = UtenteBUS;
				infoSalvataggio.AziendaBus = AziendaBus;
				infoSalvataggio.DittaBUS = DittaBUS;
				// The fixed "ORDINI" code and "*" registry are part of the save information that
				// Ordini_CreazioneChiaviSalvataggio fills in through ref.
				infoSalvataggio.CodiceOggetto = "ORDINI";
				infoSalvataggio.TipoOggetto = tipoOggetto;
				infoSalvataggio.Serie = serie;
				infoSalvataggio.Registro = "*";
				infoSalvataggio.Provenienza =  enumTipoProvenienza.DaMovDocClientiFrontEnd;

				//creo o aggiorno la chiave di salvataggio basandomi sul tipo oggetto sulla tipo documento la serie il registro e lanno
				if (Ordini_CreazioneChiaviSalvataggio(AziendaBus, DittaBUS, tipoOggetto, anno, serie, numeroOrdine, ref  infoSalvataggio)) {
					//pathtmp deve contenere il file 
					string pathIntero = PathTmp;
					// CombinaInCartella throws when nomeFile would land outside PathTmp. The catch
					// turns that into a false return before any file is written.
					pathIntero = CombinaInCartella(pathIntero, nomeFile);
					ClsGestoreFiles.SalvaFileByPathAssoluto(sfile, pathIntero);
					// Indexing runs on a fresh ClsIntegrazioneSdk rather than on this instance,
					// and its result and error become this call's result.
					ClsIntegrazioneSdk sdk = new ClsIntegrazioneSdk();
					return sdk.SDKIndicizzazioneAutomatica(infoSalvataggio, pathIntero, false, codCategoria, out Errore);

				}
				else {
					Errore = "Errore in fase di creazione delle informazioni di Salvataggio";
					return false;
				}

			}
			catch (Exception e) {
				Errore = "Attenzione non è stato possibile associare il file all'ordine. Err:" + e.Message;
				return false;
			}
		}

		/// <summary>
		/// Funzione che aggiorna un salvataggio  su DMS di un documento partendo dal Tipo oggetto , DocMag, e la serie
		/// tramite una o più chiavi di salvataggio.
		/// </summary>
		/// <returns></returns>
		public bool SDK_Gestione_AddFileDocMag(String utente, string codDitta, string UtenteBUS, string tipoOggetto, int anno, string serie, int numeroDoc, int numReg, string datareg, int codCategoria,  Stream sfile, string nomeFile, string PathTmp, out string Errore) {
			// Saves an uploaded file against a warehouse document and indexes it under
			// codCategoria. It works like SDK_Gestione_AddFileOrdine, but takes the business
			// company and ditta from ClsFramework rather than from parameters.
			Errore = "";
			try {
				if (!InitFunzioniGestione(utente, codDitta, out Errore)) {
					return false;
				}

				// These values are read after login, in the same way as in the other methods that
				// use ClsFramework.
				string DittaBUS = ClsFramework.DittaBusiness;
				string AziendaBus = ClsFramework.AziendaBusiness;

				ClsBusSalvataggio infoSalvataggio = new ClsBusSalvataggio();
				infoSalvataggio.UtenteBUS = UtenteBUS;
				infoSalvataggio.AziendaBus = AziendaBus;
				infoSalvataggio.DittaBUS = DittaBUS;
				infoSalvataggio.CodiceOggetto = "DOC_MAG";
				infoSalvataggio.TipoOggetto = tipoOggetto;
				infoSalvataggio.Serie = serie;
				infoSalvataggio.Registro = "*";
				infoSalvataggio.Provenienza = enumTipoProvenienza.DaMovDocClientiFrontEnd;

				//creo o aggiorno la chiave di salvataggio basandomi sul tipo oggetto sulla tipo documento la serie il registro e lanno
				if (DocMag_CreazioneChiaviSalvataggio(AziendaBus, DittaBUS, tipoOggetto, anno, serie, numeroDoc, numReg, datareg, ref  infoSalvataggio)) {
					//pathtmp deve contenere il file 
					string pathIntero = PathTmp;
					// The file is written only after the keys are built, so a failed key step
					// leaves nothing in PathTmp.
					pathIntero = CombinaInCartella(pathIntero, nomeFile);
					ClsGestoreFiles.SalvaFileByPathAssoluto(sfile, pathIntero);
					ClsIntegrazioneSdk sdk = new ClsIntegrazioneSdk();
					return sdk.SDKIndicizzazioneAutomatica(infoSalvataggio, pathIntero, false, codCategoria, out Errore);
				}
				else {
					Errore = "Errore in fase di creazione delle informazioni di Salvataggio";
					return false;
				}

			}
			catch (Exception e) {
				Errore = "Attenzione non è stato possibile associare il file all'ordine. Err:" + e.Message;
				return false;
			}
		}

		#endregion


	}


}
