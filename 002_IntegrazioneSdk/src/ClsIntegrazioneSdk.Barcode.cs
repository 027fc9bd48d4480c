/*
 * Exposes barcode, file, fascicolo and message services from several lower libraries through the
 * SDK class, mostly as thin wrappers that create a helper object per call and pass the caller's
 * ref/out values straight through. The few methods with their own logic read per-ditta and
 * per-user parameters, such as the single-file flag and the barcode folders. Others match a
 * barcode against category mappings to pick exactly one category, then split that barcode into
 * metadata and save a file as a document in the chosen category. Category queries turn field
 * numbers into equality filters before calling ClsDocumento, the message properties forward to
 * static ClsGestioneMessaggi state shared by the whole process, and a thread region runs the
 * viewer initialization on a worker and raises MyTaskCompleted back on the starting thread's
 * context.
 */
using GestoreBF;
using GestoreFiles;
using GestoreFramework;
using GestoreMessaggi;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System_IO = System.IO;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using TelerikWinFormGriglie;
using UtilityInterfaccia;
using Utility;

namespace IntegrazioneSdk
{
	public partial class ClsIntegrazioneSdk
	{

        /// <summary>
        /// The barcode-string builders below each forward to the matching static ClsBarcodeUtility
        /// method; the built string comes back in stringaPerBarcode and any error text in
        /// strErrori, both passed by reference.
        /// </summary>
        public bool CosruisciStringaPerBarcode_DocMag(string tipork, int anno, string serie, int numero, ref string stringaPerBarcode, ref string strErrori)
        {
            return ClsBarcodeUtility.CosruisciStringaPerBarcode_DocMag(tipork, anno, serie, numero, ref stringaPerBarcode, ref strErrori);
        }

		public bool CosruisciStringaPerBarcode_PrimaNota(DateTime data, int numero, ref string stringaPerBarcode, ref string strErrori)
		{
            return ClsBarcodeUtility.CosruisciStringaPerBarcode_PrimaNota(data, numero, ref stringaPerBarcode, ref strErrori);
		}

		public bool CosruisciStringaPerBarcode_Commesse(int commessa, ref string stringaPerBarcode, ref string strErrori)
		{
            return ClsBarcodeUtility.CosruisciStringaPerBarcode_Commesse(commessa, ref stringaPerBarcode, ref strErrori);
		}

		public bool CosruisciStringaPerBarcode_Agenti(int agente, ref string stringaPerBarcode, ref string strErrori)
		{
            return ClsBarcodeUtility.CosruisciStringaPerBarcode_Agenti(agente, ref stringaPerBarcode, ref strErrori);
		}

		public bool CosruisciStringaPerBarcode_Centri(int codCentro, ref string stringaPerBarcode, ref string strErrori)
		{
            return ClsBarcodeUtility.CosruisciStringaPerBarcode_Centri(codCentro, ref stringaPerBarcode, ref strErrori);
		}

		public bool CosruisciStringaPerBarcode_Generica(ref string stringaPerBarcode, ref string strErrori)
		{
			return ClsBarcodeUtility.CosruisciStringaPerBarcode_Generica(ref stringaPerBarcode, ref strErrori);
		}

        /// <summary>
        /// Returns true only when the BUS_DMS_BARCODE_SCRIVI_FILE_UNIVOCI parameter is found for
        /// this ditta and user and its value, trimmed and upper-cased, is "S" or "SI"; for example
        /// " si " gives true, while "Y", an empty value or a missing parameter give false.
        /// </summary>
        public bool ScriviUnicoFile(string utente, string ditta)
        {
            string s = "";

            if (ClsElencoParametriValori.GetValore(Utility.ClsParametriPersonalizzazioni.Paramtri.BUS_DMS_BARCODE_SCRIVI_FILE_UNIVOCI, ditta, utente, out s)
                )
            {
                if (s.Trim().ToUpper() == "S" || s.Trim().ToUpper() == "SI")
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Resolves the two barcode folders in two layers: the parameters
        /// BUS_DMS_BARCODE_INPUT_SPEZZAMENTO and BUS_DMS_BARCODE_DECODIFICA_BASE come first, and
        /// the user record fills only a folder still null or empty. Because both folders are ref, a
        /// non-empty value passed in by the caller also counts as set and is never replaced by the
        /// user record.
        /// </summary>
        public bool GetCartellePerBarcodeUtente(string utente, string ditta, ref string cartellaBase, ref bool bCartellaBaseDaRegistroBF, ref string cartellaSpezzamento, ref bool bCartellaSpezzamentoDaRegistroBF)
        {
            // The two flags start false and become true only for a folder found among the
            // parameters, so the caller can tell where each path came from.
            bCartellaBaseDaRegistroBF = false;
            bCartellaSpezzamentoDaRegistroBF = false;
            bool find = false;
            string s = "";

            //leggo dal registro BF ceh ha priorità finchè non lo tolgo
            s = "";
            if (ClsElencoParametriValori.GetValore(Utility.ClsParametriPersonalizzazioni.Paramtri.BUS_DMS_BARCODE_INPUT_SPEZZAMENTO, ditta, utente, out s))
            {
                cartellaSpezzamento = s;
                bCartellaSpezzamentoDaRegistroBF = true;
                find = true;
            }

            s = "";
            if (ClsElencoParametriValori.GetValore(Utility.ClsParametriPersonalizzazioni.Paramtri.BUS_DMS_BARCODE_DECODIFICA_BASE, ditta, utente, out s))
            {
                cartellaBase = s;
                bCartellaBaseDaRegistroBF = true;
                find = true;
            }

            //prendo dall'utente
            ClsUtenti utenteUnico = new ClsUtenti();
            // If the user cannot be loaded the method returns whether at least one parameter was
            // found; once the user loads, it returns true even when neither folder ended up set.
            if (!(utenteUnico.GetUtente(utente, out utenteUnico)))
            {
                return find;
            }

            if (utenteUnico != null)
            {
                if (string.IsNullOrEmpty(cartellaBase))
                {
                    cartellaBase = utenteUnico.Barcode_CartellaBase;
                }

                if (string.IsNullOrEmpty(cartellaSpezzamento))
                {
                    cartellaSpezzamento = utenteUnico.Barcode_CartellaInputSpezzamento;
                }
            }

            return true;
        }

        /// <summary>
        /// A fresh ClsUtenti does the saving; bPerUtente and bPerUtenteDitta are passed on
        /// unchanged to choose the scope of the association.
        /// </summary>
        public bool AssociaCartellePerBarcodeAUtente(string utenteInteressato, bool bPerUtente, bool bPerUtenteDitta, string ditta, string cartellaBase, string cartellaSpezzamento)
        {
            ClsUtenti utenteUnico = new ClsUtenti();
            return utenteUnico.AssociaCartellePerBarcodeAUtente(utenteInteressato, bPerUtente, bPerUtenteDitta, ditta, cartellaBase, cartellaSpezzamento);
        }

        /// <summary>
        /// Builds the current time as day/month/year, two spaces, then hour:minute:second, with no
        /// zero padding, so minute 7 appears as "7" and not "07".
        /// </summary>
        public static bool GetDataEstesa(ref string dataEstesa, ref string msgErrore)
        {
            try
            {
                dataEstesa = DateTime.Now.Day + "/" + DateTime.Now.Month + "/" + DateTime.Now.Year + "  " + DateTime.Now.Hour + ":" + DateTime.Now.Minute + ":" + DateTime.Now.Second;

                return false;
            }
            catch (Exception ex)
            {
                msgErrore = ex.ToString();
                return true;
            }
        }

        /// <summary>
        /// The two overloads differ only in creaFile, which the second one leaves to the matching
        /// ClsGestoreFiles overload.
        /// </summary>
        public static bool ScriviFile(string cartella, string nomeFile, string text, bool bApriFile, bool creaFile, ref string msgErrore)
        {
            return ClsGestoreFiles.ScriviFile(cartella, nomeFile, text, bApriFile, creaFile, ref msgErrore);
        }
        public static bool ScriviFile(string cartella, string nomeFile, string text, bool bApriFile, ref string msgErrore)
        {
            return ClsGestoreFiles.ScriviFile(cartella, nomeFile, text, bApriFile, ref msgErrore);
        }

		public static string GetDataSistemaFormattata()
		{
			return ClsFramework.GetDataSistemaFormattata();
		}
		public static string PathApplicazione
		{
			get { return ClsFramework.PathApplicazione; }
		}
		public static string GetCartellaLog
		{
			get { return ClsFramework.GetCartellaLog; }
		}

		public bool GetPercentualeTolleranzaBarcode(ref double percTolleranza, ref string strErrori)
		{
			return ClsBarcodeUtility.GetPercentualeTolleranza(ref percTolleranza, ref strErrori);
		}

		public bool IsFileInUso(string fileName)
		{
			return ClsGestoreFiles.IsFileInUso(fileName);
		}

		public bool CopiaFileNoMsgVideo(string file, string pathDestinazione, ref string msgErrore)
		{
			return ClsGestoreFiles.CopiaFileNoMsgVideo(file, pathDestinazione, ref msgErrore);
		}

		public bool SpostaFile(string file, string cartellaDestinazione, ref string msgErrore)
		{
			return ClsGestoreFiles.SpostaFile(file, cartellaDestinazione, ref msgErrore);
		}

		/// <summary>
		/// Returns the fixed header text "NTSP" on every read.
		/// </summary>
		public static string GetIntestazioneBarcodeNTSPJ
		{
			get { return "NTSP"; }
		}

		public bool CancellaFile(string file, ref string msgErrore)
		{
			return ClsGestoreFiles.CancellaFile(file, ref msgErrore);
		}

		#region nuovi da ultima verisone BF archiviazione sostitutiva piu barcode

        /// <summary>
        /// Each method in this region creates a fresh helper object for the one call and returns
        /// that helper's result unchanged, passing the ref/out values through.
        /// </summary>
        public bool GetCodiceOggettoGestionaleDatoCodiceBarcode(string codiceBarcode, ref string codiceOggettoBus, ref bool bTrovato)
        {
            ClsBarcodeUtility classeBarcode = new ClsBarcodeUtility();
            return classeBarcode.GetCodiceOggettoGestionaleDatoCodiceBarcode(codiceBarcode, ref codiceOggettoBus, ref bTrovato);
        }

        public bool SDK_BAR_TipologiaOggettoAnagrafeClientiFornitori(string codditt, int conto, ref string tipoOggetto, ref string msgErrore)
        {
            ClsAnagra anagra = new ClsAnagra();
            return anagra.TipologiaOggettoAnagrafeClientiFornitori(codditt, conto, ref tipoOggetto, ref msgErrore);
        }

        public bool SDK_BAR_TipologiaOggettoPrimaNota(string codditt, DateTime dataReg, int numReg, ref string tipoOggetto, ref string msgErrore)
        {
            ClsPrinot clsprinot = new ClsPrinot();
            return clsprinot.TipologiaOggettoPrimaNota(codditt, dataReg, numReg, ref tipoOggetto, ref msgErrore);
        }

        public bool SDK_BAR_DocMag_RiferimentiPN(string codditt, string tipork, int anno, string serie, int numero, ref int numeroReg, ref DateTime dataReg, ref string msgErrore)
        {
            ClsTestmag testaMag = new ClsTestmag();
            return testaMag.DocMag_RiferimentiPN(codditt, tipork, anno, serie, numero, out numeroReg, out dataReg, out msgErrore);
        }

        /// <summary>
        /// IsFatturaDifferita selects the source: true reads through ClsMovmag, false through
        /// ClsTestmag. dtArticoli and msgErrore are first set to an empty table and an empty
        /// string, but the chosen helper's out parameters then replace both.
        /// </summary>
        public bool SDK_BAR_DocMag_DistinctArticoli(bool IsFatturaDifferita, string codditt, string tipork, int anno, string serie, int numero, out DataTable dtArticoli, ref string msgErrore)
        {
            dtArticoli = new DataTable();
            msgErrore = string.Empty;

            if (IsFatturaDifferita)
            {
                ClsMovmag movMag = new ClsMovmag();
                return (movMag.DocMag_DistinctArticoli(codditt, tipork, anno, serie, numero, out dtArticoli, out msgErrore));
            }
            else
            {
                ClsTestmag testaMag = new ClsTestmag();
                return (testaMag.DocMag_DistinctArticoli(codditt, tipork, anno, serie, numero, out dtArticoli, out msgErrore));
            }
        }

        public bool SDK_BAR_DocMag_ClienteFornitore(string codditt, string tipork, int anno, string serie, int numero, out int conto, out string msgErrore)
        {
            ClsTestmag testaMag = new ClsTestmag();
            return (testaMag.DocMag_ClienteFornitore(codditt, tipork, anno, serie, numero, out conto, out msgErrore));
        }

        /// <summary>
        /// Same ClsMovmag/ClsTestmag choice as SDK_BAR_DocMag_DistinctArticoli, returning the
        /// distinct commesse instead.
        /// </summary>
        public bool SDK_BAR_DocMag_DistinctCommesse(bool IsFatturaDifferita, string codditt, string tipork, int anno, string serie, int numero, out DataTable dtCommesse, ref string msgErrore)
        {
            dtCommesse = new DataTable();
            msgErrore = string.Empty;

            if (IsFatturaDifferita)
            {
                ClsMovmag movMag = new ClsMovmag();
                return (movMag.DocMag_DistinctCommesse(codditt, tipork, anno, serie, numero, out dtCommesse, out msgErrore));
            }
            else
            {
                ClsTestmag testaMag = new ClsTestmag();
                return (testaMag.DocMag_DistinctCommesse(codditt, tipork, anno, serie, numero, out dtCommesse, out msgErrore));
            }
        }

        /// <summary>
        /// Same ClsMovmag/ClsTestmag choice again, returning the distinct centri.
        /// </summary>
        public bool SDK_BAR_DocMag_DistinctCentri(bool IsFatturaDifferita, string codditt, string tipork, int anno, string serie, int numero, out DataTable dtCentri, ref string msgErrore)
        {
            dtCentri = new DataTable();
            msgErrore = string.Empty;

            if (IsFatturaDifferita)
            {
                ClsMovmag movMag = new ClsMovmag();
                return (movMag.DocMag_DistinctCentri(codditt, tipork, anno, serie, numero, out dtCentri, out msgErrore));
            }
            else
            {
                ClsTestmag testaMag = new ClsTestmag();
                return (testaMag.DocMag_DistinctCentri(codditt, tipork, anno, serie, numero, out dtCentri, out msgErrore));
            }
        }

        /// <summary>
        /// conto is zeroed first; ClsTestord then assigns it through its own out parameter.
        /// </summary>
        public bool SDK_BAR_Ordini_ClienteFornitore(string codditt, string tipork, int anno, string serie, int numero, out int conto, ref string msgErrore)
        {
            conto = 0;
            ClsTestord testaOrd = new ClsTestord();
            return (testaOrd.Ordini_ClienteFornitore(codditt, tipork, anno, serie, numero, out conto, ref msgErrore));
        }

        /// <summary>
        /// dtArticoli is ref here, but the helper takes it as out, so any table the caller passes
        /// in is replaced; the two methods that follow behave the same way.
        /// </summary>
        public bool SDK_BAR_Ordini_DistinctArticoli(string codditt, string tipork, int anno, string serie, int numero, ref DataTable dtArticoli, ref string msgErrore)
        {
            ClsMovord movOrd = new ClsMovord();
            return (movOrd.Ordini_DistinctArticoli(codditt, tipork, anno, serie, numero, out dtArticoli, out msgErrore));
        }

        public bool SDK_BAR_Ordini_DistinctCommesse(string codditt, string tipork, int anno, string serie, int numero, ref DataTable dtCommesse, ref string msgErrore)
        {
            ClsMovord movOrd = new ClsMovord();
            return (movOrd.Ordini_DistinctCommesse(codditt, tipork, anno, serie, numero, out dtCommesse, out msgErrore));
        }

        public bool SDK_BAR_Ordini_DistinctCentri(string codditt, string tipork, int anno, string serie, int numero, ref DataTable dtCentri, ref string msgErrore)
        {
            ClsMovord movOrd = new ClsMovord();
            return (movOrd.Ordini_DistinctCentri(codditt, tipork, anno, serie, numero, out dtCentri, out msgErrore));
        }

        public bool SDK_BAR_PrimaNota_GetClientiFornitori(string codditt, DateTime dataReg, int numReg, ref DataTable dtClientiFornitori, ref string msgErrore)
        {
            ClsPrinot clsprinot = new ClsPrinot();
            return (clsprinot.PrimaNota_GetClientiFornitori(codditt, dataReg, numReg, ref dtClientiFornitori, ref msgErrore));
        }

        public bool SDK_BAR_SerieRegistroPrimaNota(string codditt, DateTime dataReg, int numReg, ref DataTable dtPrimaNota, ref string msgErrore)
        {
            ClsPrinot clsprinot = new ClsPrinot();
            return (clsprinot.SerieRegistroPrimaNota(codditt, dataReg, numReg, ref dtPrimaNota, ref msgErrore));
        }

        public bool SDK_BAR_PrimaNota_GetDocumentiDiMagazzino(string codditt, DateTime dataReg, int numReg, out DataTable dtDocMag, out string msgErrore)
        {
            ClsTestmag testaMag = new ClsTestmag();
            return testaMag.PrimaNota_GetDocumentiDiMagazzino(codditt, dataReg, numReg, out dtDocMag, out msgErrore);
        }

        /// <summary>
        /// Looks for the single category whose barcode mapping accepts the given barcode, after
        /// logging in with the Bus user, company and ditta.
        /// </summary>
        public bool SDK_GetCategoriaBarcodePersonalizzati(string nomeUtenteBus, string AziendaBus, string DittaBUS, string barcode, out int CodCategoria, out int CodMappaturaBarcode, out string DescrizioneCategoria, ref string MsgError)
        {
            // -1 means no category found yet; the outputs keep these values when nothing matches.
            CodCategoria = -1;
            CodMappaturaBarcode = -1;
            DescrizioneCategoria = string.Empty;

            // A failed Login returns false and leaves MsgError untouched.
            if (!(Login(nomeUtenteBus, AziendaBus, DittaBUS, false)))
            {
                return false;
            }

            // Categories are scanned in Descrizione order, and each one's mapping headers are
            // tried in turn.
            List<TestaCategoria> listaCodCategoria = ClsCategoria.GetTestateOrderBy("Descrizione");
            for (int i = 0; i < listaCodCategoria.Count; i++)
            {
                ClsDirittiDitta diritto = new ClsDirittiDitta();
                // A category is considered only when a rights record exists for the current ditta
                // with type "C" and Scrittura is true; any other category is skipped.
                diritto = diritto.GetByPK(ClsFramework.CodiceDitta, listaCodCategoria[i].Codice, "C");
                if (diritto != null)
                {
                    if (diritto.Scrittura == true)
                    {
                        TestaMappaturaBarcode_Collection listaTestaMappaturaBarcode = TestaMappaturaBarcode.GetByCategoria(listaCodCategoria[i].Codice.Value);

                        if (listaTestaMappaturaBarcode != null)
                        {
                            foreach (TestaMappaturaBarcode testa in listaTestaMappaturaBarcode)
                            {
                                ClsDocumento doc = new ClsDocumento(this);
                                CorpoMappaturaBarcode_Collection listaCorpo = new CorpoMappaturaBarcode_Collection();
                                listaCorpo = CorpoMappaturaBarcode.GetByCategoriaTestata(listaCodCategoria[i].Codice.Value, testa.Codice.Value);

                                // A match means VerificaMappaturaBarcode accepts the barcode
                                // against one mapping header of the category together with that
                                // header's rows.
                                if (ClsDocumento.VerificaMappaturaBarcode(listaCodCategoria[i].Codice.Value, testa.Codice.Value, listaCorpo, barcode, false))
                                {
                                    // The first match fills the outputs. A second match, in the
                                    // same category or another, counts as ambiguous: MsgError gets
                                    // the DupplicateBarcodeForCategories description and the
                                    // method returns false at once, with the outputs still holding
                                    // the first match.
                                    if (CodCategoria == -1)
                                    {
                                        CodCategoria = listaCodCategoria[i].Codice.Value;
                                        CodMappaturaBarcode = testa.Codice.Value;
                                        DescrizioneCategoria = listaCodCategoria[i].Descrizione;
                                    }
                                    else
                                    {
                                        MsgError = Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.DupplicateBarcodeForCategories);
                                        return false;
                                    }
                                }

                            }
                        }
                    }
                }
            }

            // So true means exactly one match among the writable categories.
            if (CodCategoria != -1)
                return true;

            return false;
        }

        /// <summary>
        /// Extracts metadata from the barcode using the mapping rows of codCagoria/codMappatura,
        /// such as the codes returned by SDK_GetCategoriaBarcodePersonalizzati, copies it into a
        /// document of that category, loads the file at PathFile, saves, and returns the new
        /// IdDocumento in idDoc.
        /// </summary>
        public bool SDK_ArchiviaDocumentoInCategoriaDaBarcode(string nomeUtenteBus, string AziendaBus, string DittaBUS, int codCagoria, int codMappatura, string barcode, string PathFile, bool MantieniFile, out int idDoc, out string MsgError)
        {
            idDoc = -1;
            MsgError = string.Empty;

            if (!(Login(nomeUtenteBus, AziendaBus, DittaBUS, false)))
            {
                return false;
            }


            Dictionary<string, object> dicMeta = new Dictionary<string, object>();

            CorpoMappaturaBarcode_Collection listaMappatura = new CorpoMappaturaBarcode_Collection();
            listaMappatura = CorpoMappaturaBarcode.GetByCategoriaTestata(codCagoria, codMappatura);
            ClsCategoria classeCategoria = new ClsCategoria(this);
            List<CorpoCategoria> lista = classeCategoria.GetByCodice(codCagoria);

            foreach (CorpoMappaturaBarcode corpoMappatura in listaMappatura)
            {
                try
                {
                    // Only rows with TipoDato "A" are read; each takes Lunghezza characters from
                    // the zero-based position Inizio, so Inizio 2 and Lunghezza 4 on "AB1234XY"
                    // give "1234".
                    if (corpoMappatura.TipoDato == "A")
                    {
                        string Valore = barcode.Substring(Convert.ToInt32(corpoMappatura.Inizio), Convert.ToInt32(corpoMappatura.Lunghezza));
                        // The category field is the one whose NumCampo is the mapping row's CodCampo.
                        CorpoCategoria c = lista.Find(f => f.NumCampo == corpoMappatura.CodCampo);

                        // A value whose CodCampo matches no category field is dropped; the
                        // metadata key is that field's Nome.
                        if (c != null)
                        {
                            dicMeta.Add(c.Nome, Valore);
                        }

                    }
                }
                catch (Exception e)
                {

                }
            }

            idDoc = -1;
            MsgError = string.Empty;

            try
            {
                // The document is obtained for the category with id 0. Its ValoriCorpo entries are
                // filled by matching each metadata key against CorpoCat.Nome, so body fields with
                // no extracted value keep what they already held.
                ClsDocumento docDaAggiornare = ClsDocumento.GetDocumentoById(codCagoria, 0);
                docDaAggiornare.MantieniFileOriginale = MantieniFile;

                foreach (KeyValuePair<string, object> item in dicMeta)
                {
                    for (int i = 0; i < docDaAggiornare.ValoriCorpo.Count; i++)
                    {
                        if (item.Key == docDaAggiornare.ValoriCorpo[i].CorpoCat.Nome)
                        {
                            docDaAggiornare.ValoriCorpo[i].Valore = item.Value.ToString();
                        }
                    }                   
                }

                // The content is loaded from PathFile, the same path is recorded as both the full
                // path and the download path, and only the bare file name goes to SetNomeFile.
                docDaAggiornare.LoadStreamFromfile(PathFile);
                docDaAggiornare.PathCompletoFile = PathFile;
                docDaAggiornare.PathCompletoFileDowload = PathFile;

                string soloNomeFile = ClsGestoreFiles.GetNomeFilesFromPath(PathFile);
                docDaAggiornare.SetNomeFile(soloNomeFile);


                // When SalvaDocumento reports failure the method returns false with idDoc -1 and
                // MsgError empty; an exception instead puts its message in MsgError.
                if (!(docDaAggiornare.SalvaDocumento()))
                    return false;

                idDoc = docDaAggiornare.IdDocumento.Value;
                return true;

            }
            catch (Exception ex)
            {
                MsgError = ex.Message;
                return false;
            }
        }

        #endregion

        /// <summary>
        /// LoginBF and DittaBF read the current login and ditta held by ClsFramework.
        /// </summary>
        public static string LoginBF
		{
			get { return ClsFramework.Login; }
		}

		public static string DittaBF
		{
			get { return ClsFramework.CodiceDitta; }
		}

		/// <summary>
		/// A new ClsBarcodeTranscodifiche is created for every call; bSostituzioniEffettuate and
		/// the output string come back from it by reference.
		/// </summary>
		public bool StringaSostitutivaInBarcode(bool bDecodifica, GestoreFramework.ClsBarcodeTranscodifiche.enumTipologieTranscodifiche tipoTranscodifica, string partialStringBarcode_Input, ref bool bSostituzioniEffettuate, ref string partialStringBarcode_Output)
		{

			GestoreFramework.ClsBarcodeTranscodifiche tranc = new GestoreFramework.ClsBarcodeTranscodifiche();
			return tranc.StringaSostitutivaInBarcode(bDecodifica, tipoTranscodifica, partialStringBarcode_Input, ref bSostituzioniEffettuate, ref partialStringBarcode_Output);

		}

		public static string CampoBarcodeNtsp
		{
			get { return "BarcodeNTSP"; }
		}

		/// <summary>
		/// Each lstFiltri entry maps a field number of the category to a value and becomes an
		/// equality filter on that field's Nome, typed from the field's Tipo letter; for example
		/// {3: "X"} becomes "&lt;Nome of field 3&gt; = X". The first unknown field number stops the
		/// method with DateTime.MinValue and an IndiceCampoNonTrovato message carrying the category
		/// and field number.
		/// </summary>
		public static DateTime GetDataUltMod(string login, string codDitta, string strAzinedaBusiness, int idCategoria, Dictionary<int, string> lstFiltri, ref string msgErrore)
		{
			List<ClsFiltroGenerico> lst = new List<ClsFiltroGenerico>();
			foreach (var item in lstFiltri)
			{
				ClsStrutturaProspettive s = ClsStrutturaProspettive.GetByCodiceNumCampo(idCategoria, item.Key);
				if (s==null)
				{
					msgErrore = clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.IndiceCampoNonTrovato, new string[] { idCategoria.ToString(),item.Key.ToString() });
					return DateTime.MinValue;
				}
				ClsFiltroGenerico f = new ClsFiltroGenerico();
				f.NomeFiltro = s.Nome;
				f.Tipo = Tipo.GetTipoGenericByLettera(s.Tipo);
				f.Operatore = "=";
				f.Valore = item.Value;
				lst.Add(f);
			}
			return ClsDocumento.GetDataUltMod(login, codDitta, strAzinedaBusiness, idCategoria, lst);
		}

		/// <summary>
		/// Builds the same equality filters as GetDataUltMod, returning "" with a message on the
		/// first unknown field. It then looks up the BF ditta linked to the Bus ditta and company,
		/// initializes a new ClsIntegrazioneSdk for that login and BF ditta, and only after that
		/// asks ClsDocumento for the zip. Every failure path returns "" with msgErrore set.
		/// </summary>
		public static string setZipByCategoria(string login, string codDitta, string strAzinedaBusiness, int idCategoria, Dictionary<int, string> lstFiltri,string pathZip ,ref string msgErrore)
		{
			string dittaBf = "";
			string erroreFinale = "";

			List<ClsFiltroGenerico> lst = new List<ClsFiltroGenerico>();
			foreach (var item in lstFiltri)
			{
				ClsStrutturaProspettive s = ClsStrutturaProspettive.GetByCodiceNumCampo(idCategoria, item.Key);
				if (s == null)
				{
					msgErrore = "Campo non trovato per la categoria:" + idCategoria+ "numero:"+ item.Key;
					return "";
				}
				ClsFiltroGenerico f = new ClsFiltroGenerico();
				f.NomeFiltro = s.Nome;
				f.Tipo = Tipo.GetTipoGenericByLettera(s.Tipo);
				f.Operatore = "=";
				f.Valore = item.Value;
				lst.Add(f);
			}


			
			ClsBusDitte busDitta = ClsBusDitte.GetByDittaBusiness(codDitta, strAzinedaBusiness);

			if (busDitta==null)
			{
				msgErrore = "Nessuna ditta BusinessFile associata all'azienda Bus: " + strAzinedaBusiness + " e ditta Bus:" + codDitta;
				return "";
			}

			dittaBf = busDitta.DittaBed;

		
			var integra = new ClsIntegrazioneSdk();
			if (integra.InitFunzioniGestione(login, dittaBf, out erroreFinale))
			{
				// ClsDocumento receives dittaBf here, not the Bus codDitta.
				return ClsDocumento.setZipByCategoria(login, dittaBf, strAzinedaBusiness, idCategoria, lst, pathZip, ref msgErrore);
			}
			else
			{
				msgErrore = "Login fallito!" + erroreFinale;
				return "";
			}
		}

		/// <summary>
		/// The three lookups return true only when ClsFascicolo leaves errore null or empty; on an
		/// exception its message goes into errore, the method returns false and codiceFascicolo
		/// keeps its previous value.
		/// </summary>
		public bool GetCodiceFascicoloByCodiceCommessa(string codDitta, string codAzBusiness, int codCommessa, ref int codiceFascicolo, ref string errore)
		{
			bool toRet = false;

			try
			{
				codiceFascicolo = ClsFascicolo.GetCodiceFascicoloByCodCommessa(codDitta, codAzBusiness, codCommessa, out errore);
				if (string.IsNullOrEmpty(errore)) toRet = true;
			}
			catch (Exception ex)
			{
				errore = ex.Message;
			}

			return toRet;
		}

		public bool GetCodiceFascicoloByCodiceOppo(string codDitta, string codAzBusiness, int codOppo, ref int codiceFascicolo, ref string errore)
		{
			bool toRet = false;

			try
			{
				codiceFascicolo = ClsFascicolo.GetCodiceFascicoloByCodOppo(codDitta, codAzBusiness, codOppo, out errore);
				if (string.IsNullOrEmpty(errore)) toRet = true;
			}
			catch (Exception ex)
			{
				errore = ex.Message;
			}

			return toRet;
		}

		public bool GetCodiceFascicoloByCodiceOfferta(string codDitta, string codAzBusiness, short td_anno, int td_numord, string td_serie, string td_tipork, ref int codiceFascicolo, ref string errore)
		{
			bool toRet = false;

			try
			{
				codiceFascicolo = ClsFascicolo.GetCodiceFascicoloByCodOfferta(codDitta, codAzBusiness, td_anno, td_numord, td_serie, td_tipork, out errore);
				if (string.IsNullOrEmpty(errore)) toRet = true;
			}
			catch (Exception ex)
			{
				errore = ex.Message;
			}

			return toRet;
		}

		/// <summary>
		/// Returns ClsFascicolo's own result; an exception becomes false with its message in
		/// errore, and DuplicaFascicolo below does the same.
		/// </summary>
		public bool SetBloccoFascicolo(int fascicolo_testa_ID, bool isBloccato, ref string errore)
		{
			bool toRet = false;

			try
			{
				toRet = ClsFascicolo.SetBloccoFascicolo(fascicolo_testa_ID, isBloccato, out errore);
			}
			catch (Exception ex)
			{
				errore = ex.Message;
			}
			return toRet;
		}

		public bool DuplicaFascicolo(int codFasc, int idFascicoloDestinazione, bool IsDuplica, ref string errore)
		{
			bool toRet = false;

			try
			{
				toRet = ClsFascicolo.DuplicaFascicolo(codFasc, idFascicoloDestinazione, IsDuplica, out errore);
			}
			catch (Exception ex)
			{
				errore = ex.Message;
			}
			return toRet;
		}

		#region GestioneMessaggiSdk

		/// <summary>
		/// These message settings forward to static members of ClsGestioneMessaggi, so every
		/// instance in the process shares them.
		/// </summary>
		public static bool VisualizzaMessaggi
		{
			get
			{
				return ClsGestioneMessaggi.VisualizzaMessaggio;
			}
			set
			{
				ClsGestioneMessaggi.VisualizzaMessaggio = value;
			}
		}

		public static ClsStrutture.enumMessaggeType TipoMessaggio
		{
			get
			{
                return ClsGestioneMessaggi.TipoMessaggio;
			}
			set
			{
                ClsGestioneMessaggi.TipoMessaggio = value;
				// Setting the type to MESSAGGEBOX turns direct message display on, and any other type
				// turns it off. Callers that pick a message type get messages queued for later
				// reading rather than shown on screen.
				if (value == ClsStrutture.enumMessaggeType.MESSAGGEBOX)
					VisualizzaMessaggi = true;
				else
					VisualizzaMessaggi = false;
			}
		}

		/// <summary>
		/// Wrappers over the error-message list held by ClsGestioneMessaggi: one clears it, the
		/// other returns it.
		/// </summary>
		public static void AzzeraListaMessaggiErrore()
		{
            ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
		}

		public static List<ClsErrore> GetListaMessaggiErrore()
		{
            return ClsGestioneMessaggi.GetListaMessaggiErrore();
		}

		/// <summary>
		/// Writes ClsGestioneMessaggi.TipoMessaggioAttuale directly and, unlike TipoMessaggio,
		/// leaves VisualizzaMessaggi as it is.
		/// </summary>
		public static ClsStrutture.enumMessaggeType TipoMessaggioAttuale
		{
			get { return ClsGestioneMessaggi.TipoMessaggioAttuale; }
			set { ClsGestioneMessaggi.TipoMessaggioAttuale = value; }
		}

		#endregion

		#region gestione barcode

		/// <summary>
		/// Each of these three properties reloads the barcode parameter record with
		/// GetRecordParametri on every read, so a change to the record shows at the next read.
		/// </summary>
		public bool GestisciBarcodeSpecifici
		{
			get
			{
				ClsParametriBarcode prmB = ClsParametriBarcode.GetRecordParametri();
				return prmB.GestisciBarcodeSpecifici;
			}
		}

		public bool GestisciBarcodeGenerici
		{
			get
			{
				ClsParametriBarcode prmB = ClsParametriBarcode.GetRecordParametri();
				return prmB.GestisciBarcodeGenerici;
			}
		}

		public bool BarcodeUtilizzaSerieTreCaratteri
		{
			get
			{
                ClsParametriBarcode prmB = ClsParametriBarcode.GetRecordParametri();
                return prmB.UtilizzaSerieTreCaratteri;
			}
		}

		#region THREAD

		void MyTask(string[] files)
		{
			string file;
			foreach (string param in files)
			{
				file = param;
				System.Threading.Thread.Sleep(1000);
			}
			return;
		}

		/// <summary>
		/// Runs on the worker thread: builds the viewer form for the SDK caller, then initializes
		/// the Telerik theme service.
		/// </summary>
		void InitVisualizzatore()
		{
            var f = new frm_Visualizzatore((ClsStrutture.FormChiamante.SDK));
            ClsUtilityTelerik.InizializzaServizioThemi();
		}

		/// <summary>
		/// Starts InitVisualizzatore through the delegate's BeginInvoke on a thread-pool thread and
		/// returns at once. The AsyncOperation created under the _sync lock captures the calling
		/// thread's synchronization context and travels as the async state to
		/// MyTaskCompletedCallback.
		/// </summary>
		public void InitVisualizzatoreAsync()
		{
			MyTaskWorkerDelegate worker = new MyTaskWorkerDelegate(InitVisualizzatore);
			AsyncCallback completedCallback = new AsyncCallback(MyTaskCompletedCallback);

			lock (_sync)
			{
				AsyncOperation async = AsyncOperationManager.CreateOperation(null);
				worker.BeginInvoke(completedCallback, async);
			}
		}

		/// <summary>
		/// Runs on the worker when InitVisualizzatore ends. EndInvoke completes the delegate call
		/// and rethrows any exception from it here, before anything is posted. The completion is
		/// then posted to the captured context, so MyTaskCompleted handlers run on the starting
		/// thread, for example the UI thread of a WinForms caller, with no error and not cancelled.
		/// </summary>
		void MyTaskCompletedCallback(IAsyncResult ar)
		{
			MyTaskWorkerDelegate worker = (MyTaskWorkerDelegate)((AsyncResult)ar).AsyncDelegate;

			AsyncOperation async = (AsyncOperation)ar.AsyncState;

			worker.EndInvoke(ar);

			AsyncCompletedEventArgs completedArgs = new AsyncCompletedEventArgs(null, false, null);
            async.PostOperationCompleted((e) => { this.OnMyTaskCompleted((AsyncCompletedEventArgs)e); }, completedArgs);
		}

		/// <summary>
		/// Backing delegate for MyTaskCompleted; the explicit add and remove accessors combine
		/// handlers into it and take them out.
		/// </summary>
		private AsyncCompletedEventHandler myTaskCompletedHandler;

		public event AsyncCompletedEventHandler MyTaskCompleted
		{
			add { myTaskCompletedHandler += value; }
			remove { myTaskCompletedHandler -= value; }
		}

		/// <summary>
		/// Raises MyTaskCompleted only if a handler is attached; being virtual, a subclass can hook
		/// the completion.
		/// </summary>
		protected virtual void OnMyTaskCompleted(AsyncCompletedEventArgs e)
		{
			if (myTaskCompletedHandler != null)
				myTaskCompletedHandler(this, e);
		}

		#endregion

		#endregion
	}

}
