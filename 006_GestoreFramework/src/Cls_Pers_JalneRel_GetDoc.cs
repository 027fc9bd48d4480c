/*
 * Exports the documents of the customers listed in JalneRel_GetDoc within a date range into a zip
 * archive. Elabora creates the working and log folders. It then reads a one-row parameter table
 * naming the category and its field names, and builds search filters: a customer-code IN list, the
 * date range, the latest revision when the category keeps revisions, and the company code. It
 * passes the found document ids to ClsZip.ComprimiCartella, which downloads the files and writes
 * the zip. Documents reported as not downloaded are listed in a text log, and the per-run working
 * folder is then deleted. Failures are returned as false with a message in errore.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utility;
using System.IO;
using System.Data;

namespace GestoreFramework
{
    /// <summary>
    /// Mirrors a DB.JalneRel_GetDoc row, which here holds only a nullable customer code.
    /// </summary>
    public class Cls_Pers_JalneRel_GetDoc : Cls_Base
    {
        private const string NomeClasse = "Cls_Pers_JalneRel_GetDoc";

        //------------------------------------
        private int? _CodCliente;
        //------------------------------------
        public int? CodCliente
        {
            get { return _CodCliente; }
            set { _CodCliente = value; }
        }
        //------------------------------
        private bool _IsNew = false;

        /// <summary>
        /// Inizializza la classe
        /// </summary>
        public Cls_Pers_JalneRel_GetDoc() : base() { }

        /// <summary>
        /// Inizializza la classe
        /// </summary>
        /// <param name="senderPerGestore">Parametro di origine chiamate</param>
        public Cls_Pers_JalneRel_GetDoc(object senderPerGestore) : base(senderPerGestore) { }
        //----------------------------------------
        private DB.JalneRel_GetDoc ValorizzaRecord()
        {
            // Copies this instance into a new database record.
            return new DB.JalneRel_GetDoc
            {
                CodCliente = CodCliente


            };
        }

        /// <summary>
        /// Builds an instance from a database record, the reverse of ValorizzaRecord.
        /// </summary>
        private static Cls_Pers_JalneRel_GetDoc ValorizzaClasseByDB(DB.JalneRel_GetDoc objDb)
        {
            return new Cls_Pers_JalneRel_GetDoc
            {
                CodCliente = objDb.CodCliente
             


            };
        }

        /// <summary>
        /// Funzione che permette di elaborare i file associati ai clienti nell'intervallo di date indicato
        /// </summary>
        public static bool Elabora(DateTime daData, DateTime aData, string pathCartellaLavoro, string cartellaDownloadZip, out string errore)
        {
            // Starts empty, so a clean run returns with "" unless ComprimiCartella or the cleanup
            // writes to it.
            errore = "";
            try
            {


                // The root must exist before the subfolders below are created inside it.
                if (!Directory.Exists(pathCartellaLavoro))
                    Directory.CreateDirectory(pathCartellaLavoro);

                //recuperiamo i parametri
                var p = ClsParametri.GetRecordParametri();

                //recuperiamo il path di base dei documenti indicizzati che è il punto da cui partire per gestire l'indicizzazione
                if (String.IsNullOrEmpty(p.PathBaseFileIndicizzati))
                {
                    // Checked before any folder or database work; the run stops here without side
                    // effects beyond the root folder.
                    errore =
                        "ATTENZIONE: non è stata impostata la cartella base per i file indicizzati e, quindi, non sarà possibile indicizzare, ricercare o effettuare altre operazioni con le categorie. Contattare l'amministratore!";
                    return false;
                }
                var pathBase = p.PathBaseFileIndicizzati;

                // The log folder sits directly under the working root and is never deleted, so
                // logs survive the cleanup at the end.
                if (!GestoreFiles.ClsGestoreFiles.CreaCartellaSeInesistente(pathCartellaLavoro, ClsFramework.GetCartellaLog))
                {
                    errore = "Non è stata creata la cartella dei log.";
                    return false;
                }

                var pathElaborazioni = Path.Combine(pathCartellaLavoro, ClsFramework.GetCartellaLog);


                // The per-run folder is named by the formatted system date; it and everything in
                // it are removed at the end.
                var pathCartellaLavoroCorrente = ClsFramework.GetDataSistemaFormattata();
                if (!GestoreFiles.ClsGestoreFiles.CreaCartellaSeInesistente(pathCartellaLavoro, pathCartellaLavoroCorrente))
                {
                    errore = "Non è stata creata la cartella di lavoro.";
                    return false;
                }

                pathCartellaLavoroCorrente = Path.Combine(pathCartellaLavoro, pathCartellaLavoroCorrente);

                //creo sotto cartella che verrà zippata
                if (!GestoreFiles.ClsGestoreFiles.CreaCartellaSeInesistente(pathCartellaLavoroCorrente, "CARTELLA_SCARICATI"))
                {
                    errore = "Non è stata creata la cartella di lavoro scaricati.";
                    return false;
                }

                // Downloaded files land here; ComprimiCartella may replace this path through its
                // out parameter.
                var cartellaScaricati = Path.Combine(pathCartellaLavoroCorrente, "CARTELLA_SCARICATI");
                //-------------------
                string nomeArchivioZipDownload;
                // Day and month have no leading zeros, for example day 3 and month 2 give "_3_2_"
                // in the name.
                nomeArchivioZipDownload =
                    $"DDTEmessi_Da_{daData.Day}_{daData.Month}_{daData.Year}_A_{aData.Day}_{aData.Month}_{aData.Year}.zip";
                var pathZip = cartellaDownloadZip + "\\" + nomeArchivioZipDownload;

                // The log file is named by a second call to the same date formatter, placed in the
                // log folder.
                var pathLogEsecuzione = pathElaborazioni + "\\" + ClsFramework.GetDataSistemaFormattata() + ".txt";

                
                //----------------------------
                // 0) RECUPERO I CLIENTI
                var collClienti = DB.JalneRel_GetDoc.GetAllCollection();
                // Without customers the IN filter would be empty, so the run stops.
                if (collClienti == null || collClienti.Count == 0)
                {
                    errore = "Lista Clienti vuota nella tabella JalneRel_GetDoc";
                    return false;
                }

                var collDDTEmessiParametri = DB.HH_Parametri_GetDoc.GetAllCollection();
                if (collDDTEmessiParametri == null || collDDTEmessiParametri.Count == 0)
                {
                    errore = "Parametri non valorizzati, verificare la tabella HH_Parametri_GetDoc.";
                    return false;
                }
                // Exactly one parameter row is required; its fields supply the category code and
                // the field names used in the filters and the log.
                if (collDDTEmessiParametri.Count != 1)
                {
                    errore = "Parametri non valorizzati correttamente, verificare la tabella HH_Parametri_GetDoc.";
                    return false;
                }
                if (!collDDTEmessiParametri[0].CodiceCategoria.HasValue)
                {
                    errore =
                        "Parametri non valorizzati correttamente, verificare la tabella HH_Parametri_GetDoc, valorizzare il campo Codice Categoria.";
                    return false;
                }


                // 1) CERCHIAMO I FILE DELLA TABELLA NELLA CATEGORIA E LI DOWNLOADIAMO NELLA CARTELLA
                var cat = new ClsCategoria(null);
                var idCategoria = collDDTEmessiParametri[0].CodiceCategoria.Value;
                // Loads the category structure, which the revision lookup and GetRecordCategoria
                // below rely on.
                if (!cat.ValorizzaClasseCategoriaByCodice(idCategoria))
                {
                    errore = $"Errore nella valorizzazione della categoria: {collDDTEmessiParametri[0].NomeTabDDTEmessi} codice categoria: {idCategoria}";
                    return false;
                }

                //CREO IL FILTRO PER CLIENTI
                List<ClsFiltroGenerico> currFiltroRicCat = new List<ClsFiltroGenerico>();
                var listcodici = new List<string>();
                foreach (var itm in collClienti)
                {
                    listcodici.Add(itm.CodCliente.ToString());
                }
                // Builds the IN list text, for example customers 12 and 40 give "(12 , 40)".
                string valoreCodici = "(" + String.Join(" , ", listcodici.ToArray()) + ")";

                var currentFiltroSingolo = new ClsFiltroGenerico
                {
                    NomeFiltro = collDDTEmessiParametri[0].CampoCodClienteDDTEm,
                    Operatore = " IN ",
                    Valore = valoreCodici,
                    Tipo = Utility.Tipo.GetTipoGenericByLettera("N")
                };
                currFiltroRicCat.Add(currentFiltroSingolo);

                //CREO IL FILTRO PER LA DATA
                var currentFiltroSingolo2 = new ClsFiltroGenerico
                {
                    NomeFiltro = collDDTEmessiParametri[0].CampoDataDDTEm,
                    Operatore = "da",
                    Tipo = Utility.Tipo.GetTipoGenericByLettera("D"),
                    Valore = daData.ToShortDateString(),
                    Valore2 = aData.ToShortDateString()
                };
                currFiltroRicCat.Add(currentFiltroSingolo2);

                //ora vediamo se la categoria gestisce le revisioni in questo caso filtriamo per gli ultimi documenti
                var catClasseDoc = ClsDocumento.GetDocumentoById(idCategoria, 0);
                if (catClasseDoc.GestisciRevisioni)
                {
                    //creo filtro
                    var currFiltroSingoloRevisione = new ClsFiltroGenerico();
                    //cerco i campi nella struttura della categoria per valorizzare tipo campo e nome del campo nel filtro
                    var corpoCatRev = cat.CorpoCAT.Find(c => c.Nome == "Ultima Revisione");
                    if (corpoCatRev != null)
                    {
                        currFiltroSingoloRevisione.NomeFiltro = corpoCatRev.Nome;
                        currFiltroSingoloRevisione.Tipo = Utility.Tipo.GetTipoGenericByLettera(corpoCatRev.Tipo);
                        currFiltroSingoloRevisione.Operatore = "=";
                        currFiltroSingoloRevisione.Valore = "S";
                        currFiltroRicCat.Add(currFiltroSingoloRevisione);
                    }
                }

                // Restricts results to the current company code from ClsFramework.
                var filtroDitta = new ClsFiltroGenerico();
                filtroDitta.NomeFiltro = "CodiceDitta";
                filtroDitta.Operatore = "=";
                filtroDitta.Valore = ClsFramework.CodiceDitta;
                filtroDitta.Tipo = Utility.Tipo.GetTipoGenericByLettera("A");
                currFiltroRicCat.Add(filtroDitta);

                // All filters are joined with AND; no matching row ends the run with false.
                var dtRicerca = cat.GetRecordCategoria(false, 0, currFiltroRicCat, " AND ");
                if (dtRicerca == null || dtRicerca.Rows.Count == 0)
                {
                    errore = $"Nessun Documento trovato.";
                    return false;
                }

                //creiamo la lista degli id dei documenti da processare
                var elencoIdDocumenti = dtRicerca.AsEnumerable().Select(x => Convert.ToInt32(x["IdCampo"])).ToList();

                //elaboro i suddetti secondo gli id della categoria
                var documentiDaElaborare = new List<Utility.Documento>();
                foreach (var idDocumento in elencoIdDocumenti)
                    documentiDaElaborare.Add(new Utility.Documento(idCategoria, idDocumento));


                var documentiScaricatiDiverse = new List<Utility.Documento>();
                //scarico i file verso cartella di lavoro
                var returnValueDocComp = ClsZip.ComprimiCartella(documentiDaElaborare, pathZip, false, false, "", false, "",
                    false, cartellaScaricati, out cartellaScaricati, out errore, out documentiScaricatiDiverse);
               
                // Each failed document gets a separator and a heading with its number. Year and
                // series are appended only when the number field was found, for example " Numero
                // 15 - anno  N - serie X".
                if (documentiScaricatiDiverse != null && documentiScaricatiDiverse.Count>0)
                {
                    string testoFile = "LISTA FILE CHE IL SISTEMA NON E' RIUSCITO A SCARICARE";
                    const string separatore = "------------------------------------------------------";
                    foreach (var item in documentiScaricatiDiverse)
                    {
                        var doc = ClsDocumento.GetDocumentoById(item.idCategoria, item.idDocumento);
                        testoFile += Environment.NewLine + separatore + Environment.NewLine + "File per il DDT ";
                        var docNumero = doc.ValoriCorpo.Find(x => x.CorpoCat.Nome == collDDTEmessiParametri[0].CampoNumeroDDTEm);
                        if (docNumero != null)
                        {
                            testoFile += $" Numero {docNumero.Valore}";
                        }
                        var docAnno = doc.ValoriCorpo.Find(x => x.CorpoCat.Nome == collDDTEmessiParametri[0].CampoAnnoDDTEm);
                        if (docNumero != null && docAnno != null)
                        {
                            testoFile += $" - anno  {docAnno.Valore}";
                        }
                        var docSerie = doc.ValoriCorpo.Find(x => x.CorpoCat.Nome == collDDTEmessiParametri[0].CampoSerieDDTEm);
                        if (docNumero != null && docSerie != null)
                        {
                            testoFile += $" - serie {docSerie.Valore}";
                        }
                    }
                    //scriviamo il file txt
                    var myFileLog = new FileStream(pathLogEsecuzione, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                    myFileLog.Close();
                    var sw = new StreamWriter(pathLogEsecuzione, true);
                    sw.WriteLine(testoFile);
                    sw.Flush();
                    sw.Close();
                }
        
                //cancelliamo il percorso di lavoro
                if (Directory.Exists(pathCartellaLavoroCorrente))
                {
                    //cancella
                    try
                    {
                        // A recursive delete removes the downloaded copies; the zip is written to
                        // cartellaDownloadZip, so this step does not touch it.
                        Directory.Delete(pathCartellaLavoroCorrente,true);
                    }
                    catch (Exception e)
                    {
                        // A failed cleanup only adds a warning to errore and does not change the
                        // returned result.
                        errore += "Attenzione non è stato possibile cancellare la cartella di lavoro.";
                    }

                }

                return returnValueDocComp;
            }
            catch (Exception e)
            {
                // Any unexpected failure returns false with the full exception text, replacing
                // earlier messages.
                errore = e.ToString();
                return false;
            }
        }
    }
}
