/*
 * Builds zip archives either from files on disk or from documents loaded by category and id, using
 * two back-ends: the Chilkat Zip component and System.IO.Packaging. In ComprimiCartella each
 * document is downloaded into a staging folder next to the target zip, optionally into one
 * subfolder per category. Empty subfolders are then pruned and the whole folder is appended to one
 * archive, with an optional password and comment. CompattaZipOld instead adds each file to the
 * package one at a time through AddFileToZip, which streams the data with CopyStream.
 * ControlliPreliminariZip prepares the log and work folders and derives the zip and log file names
 * for a batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GestoreMessaggi;
using Utility;
using System.IO;
using System.IO.Packaging;


namespace GestoreFramework
{
    public class ClsZip
    {
        /// <summary>
        /// Unlock code passed to each Chilkat.Zip created in this class before NewZip; when
        /// unlocking fails the caller returns false with the component's LastErrorText as the
        /// message.
        /// </summary>
        private const string KeyChilkatDotNet4 = "CHILKAT_UNLOCK_CODE_PLACEHOLDER";


        /// <summary>
        /// Upper bound for the CopyStream buffer: a 1000-byte file gets a 1000-byte buffer, while a
        /// 10000-byte file gets 4096 bytes and is copied in three reads (4096, 4096, 1808).
        /// </summary>
        private const long BUFFER_SIZE = 4096;


        /// <summary>
        /// Zips pathFile, plus PathFile2 when it is given and exists, into a new archive at
        /// pathFileZip. It returns false with msgErrore when the first file is missing or when a
        /// Chilkat step fails.
        /// </summary>
        public static bool ComprimiFile(string pathFile, string PathFile2, string pathFileZip, ref string msgErrore)
        {
            // A previous archive is removed first so the new one starts empty; errors while
            // deleting are ignored, and an empty path skips this step.
            if (pathFileZip != string.Empty)
            {
                try
                {
                    if (File.Exists(pathFileZip))
                    {
                        System.IO.File.Delete(pathFileZip);
                    }
                }
                catch { }
            }

            // The existence check runs after the old archive has been deleted, so a missing source
            // file still removes the previous zip.
            if (GestoreFiles.ClsGestoreFiles.EsistenzaFile(pathFile) == false)
            {
                msgErrore = "File: " + pathFile + "  non trovato.";
                return false;
            }
            else
            {
                Chilkat.Zip objZip = new Chilkat.Zip();
                if ((objZip.UnlockComponent(KeyChilkatDotNet4) == false))
                {
                    msgErrore = objZip.LastErrorText;
                    return false;
                }

                if ((objZip.NewZip(pathFileZip) == false))
                {
                    msgErrore = objZip.LastErrorText;
                    return false;
                }

                if ((objZip.AppendFiles(pathFile, false) == false))
                {
                    msgErrore = objZip.LastErrorText;
                    return false;
                }

                // The second file is optional: a null, empty or missing PathFile2 is skipped
                // without any message.
                if (!string.IsNullOrEmpty(PathFile2))
                {
                    if (GestoreFiles.ClsGestoreFiles.EsistenzaFile(PathFile2))
                    {
                        objZip.AppendFiles(PathFile2, false);
                    }
                }

                // WriteZipAndClose writes the archive to pathFileZip; its failure text is returned
                // the same way as for the earlier steps.
                if ((objZip.WriteZipAndClose() == false))
                {
                    msgErrore = objZip.LastErrorText;
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Single-file variant using System.IO.Packaging. It deletes any existing zipFile and then
        /// adds pathFile at the package root, with no folder and an empty description.
        /// </summary>
        public static bool CompattaZipOld(string pathFile, string zipFile, out string error)
        {
            error = "";
            try
            {
                if (zipFile != string.Empty)
                {
                    try
                    {
                        if (File.Exists(zipFile))
                        {
                            System.IO.File.Delete(zipFile);
                        }
                    }
                    catch { }
                }
                if (GestoreFiles.ClsGestoreFiles.EsistenzaFile(pathFile) == true)
                {
                    // With an empty Directory the file is placed at the package root; spaces in
                    // its name become underscores inside AddFileToZip.
                    AddFileToZip(zipFile, pathFile, "", "");
                }
                else
                {
                    error = "File: " + pathFile + "  non trovato.";
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions give false with error still empty, so callers cannot tell them apart
                // from other failures by the message.
                return false;
            }
        }

        /// <summary>
        /// Overload that uses no staging-folder suffix and does not pass the list of documents that
        /// failed to download back to the caller.
        /// </summary>
        public static bool ComprimiCartella(List<Documento> listaDoc, string zipFilePath, bool bMantieniStruttura, bool bPassword, string Password, bool bCommenta, string commento, bool bFirmati,
            out string PathTmp, out string msgErrore)
        {
            List<Documento> DocNonScaricati = new List<Documento>();

            return ComprimiCartella(listaDoc, zipFilePath, bMantieniStruttura, bPassword, Password, bCommenta, commento, bFirmati, "", out PathTmp, out msgErrore, out DocNonScaricati);
        }

        /// <summary>
        /// Downloads every listed document into a staging folder, then zips that whole folder with
        /// Chilkat. Documents that fail to download are returned in DocNonScaricati instead of
        /// stopping the run. PathTmp tells the caller where the staging folder is.
        /// </summary>
        public static bool ComprimiCartella(List<Documento> listaDoc, string zipFilePath, bool bMantieniStruttura, bool bPassword, string Password, bool bCommenta, string commento, bool bFirmati,
            string PathTmpRelativo, out string PathTmp, out string msgErrore, out List<Documento> DocNonScaricati)
        {
            DocNonScaricati = new List<Documento>();
            PathTmp = "";
            msgErrore = "";

            try
            {
                //prendo la cartella in cui creare il file
                string path = System.IO.Path.GetDirectoryName(zipFilePath);
                // GetDirectoryName returns an empty string for a bare name such as "out.zip", so
                // in that case the staging folder is created under the application path.
                if (path == "") path = ClsFramework.PathApplicazione;
                // PathTmpRelativo is appended to the folder name, so "_7" gives TMP_ZIP_7, letting
                // calls with different suffixes use separate folders.
                string folderTmp = "TMP_ZIP" + PathTmpRelativo;

                //creo o pulisco una cartella di appoggio
                GestoreFiles.ClsGestoreFiles.CreaCartellaEliminaSeEsistente(path, folderTmp);
                path = path + @"\" + folderTmp;
                // PathTmp is returned to the caller; this method leaves the staging folder in
                // place after zipping.
                PathTmp = path;

                if (bMantieniStruttura)
                {
                    // One subfolder per distinct category, named by TrovaNomeCategoria; the
                    // download loop uses the same lookup to build each file's folder, so the two
                    // must match.
                    var lstCat = listaDoc.Select(x => x.idCategoria).Distinct();
                    foreach (int id in lstCat)
                    {
                        string nomecat = ClsCategoria.TrovaNomeCategoria(id);
                        GestoreFiles.ClsGestoreFiles.CreaCartellaSeInesistente(path, nomecat);
                    }
                   
                }

                if (zipFilePath != string.Empty)
                {
                    try
                    {
                        if (File.Exists(zipFilePath))
                        {
                            System.IO.File.Delete(zipFilePath);
                        }
                    }
                    catch { }
                }

                // Set when a target file name is already taken in the staging folder; it only adds
                // a warning at the end and does not change the result.
                bool duplicati = false;

                foreach (Documento item in listaDoc)
                {
                    ClsDocumento clsdoc = ClsDocumento.GetDocumentoById(item.idCategoria, item.idDocumento);
                    string    tmppath = path;
                    if (bMantieniStruttura)
                    {
                        tmppath = tmppath + "\\" + ClsCategoria.TrovaNomeCategoria(item.idCategoria);
                    }
                    string filePath = "";//fullpath
                    filePath = tmppath + "\\" + System.IO.Path.GetFileName(clsdoc.getNomeFile());

                    // On a name clash the new file gets "(n)", where n is the number of files
                    // matching name*ext. With report.pdf present, report*.pdf matches 1 file, so
                    // the new file becomes report(1).pdf; a third copy sees 2 matches and becomes
                    // report(2).pdf.
                    if (File.Exists(filePath))
                    {
                        duplicati = true;
                        FileInfo file1 = new FileInfo(filePath);
                        string filepattern = Path.GetFileNameWithoutExtension(filePath) + "*" + file1.Extension;

                        DirectoryInfo di = new DirectoryInfo(file1.Directory.FullName);
                        string rinomina = "(" + di.GetFiles(filepattern).Count().ToString() + ")";
                        filePath = Path.Combine(file1.Directory.FullName, Path.GetFileNameWithoutExtension(filePath) + rinomina + Path.GetExtension(filePath));
                    }
                    // A failed download does not abort the run: the document is recorded with the
                    // category of the loaded record, and the loop moves on to the next one.
                    if (!clsdoc.DowloadFile(filePath))
                    {
                        DocNonScaricati.Add(new Documento(clsdoc.IdCategoria.Value, item.idDocumento));
                    }

                    //scarico file firmato
                    if (bFirmati && clsdoc.IsFirmato )
                    {
                        try
                        {
                            string path1 = Path.GetFileName(filePath);
                            string firmatoPath = tmppath + @"\\" + path1 + System.IO.Path.GetExtension(clsdoc.PathCompletoFileFirmato);
                            if (!string.IsNullOrEmpty(clsdoc.PathCompletoFileFirmato))
                                clsdoc.DowloadFileFirmato(clsdoc.PathCompletoFileFirmato, firmatoPath);
                        }
                        catch (Exception ex) { }
                    }
                }

                // The archive is created only after all downloads have finished, so it sees the
                // complete staging folder.
                Chilkat.Zip objZip = new Chilkat.Zip();
                if ((objZip.UnlockComponent(KeyChilkatDotNet4) == false))
                {
                    msgErrore = objZip.LastErrorText;
                    return false;
                }

                if ((objZip.NewZip(zipFilePath) == false))
                {
                    msgErrore = objZip.LastErrorText;
                    return false;
                }

                // Top-level subfolders with no files and no subfolders are deleted, e.g. a
                // category whose downloads all failed. This only looks one level deep.
                if (System.IO.Directory.Exists(path))
                {
                    string[] lstdir = Directory.GetDirectories(path);

                    foreach (string dir in lstdir)
                    {
                        string[] filenames = Directory.GetFiles(dir);
                        if (filenames.Count() == 0)
                        { 
                            string[] SubDir=Directory.GetDirectories(dir);
                            if (SubDir.Count()==0)
                            {
                                Directory.Delete(dir);
                            }
                        }

                    }
                }



                // If the staging folder ends up with no files and no folders, the call fails with
                // "Nessun file trovato" instead of writing an empty archive.
                if (System.IO.Directory.Exists(path))
                {
                    string[] listaDir = Directory.GetDirectories(path);
                    string[] filenames = Directory.GetFiles(path);

                    if (filenames.Count() == 0 && listaDir.Count() == 0)
                    { msgErrore = "Nessun file trovato ";
                     return false; }

                }



                // The true flag makes AppendFiles recurse, so the category subfolders and their
                // files go into the archive under their relative paths.
                if ((objZip.AppendFiles(path + @"\*", true) == false))
                {
                    msgErrore = objZip.LastErrorText;
                    return false;
                }

                // Password and comment are set after the files are appended and before
                // WriteZipAndClose, which writes the archive with them.
                if (bPassword)
                {
                    objZip.EncryptPassword = Password;
                    objZip.PasswordProtect = true;
                }

                if (bCommenta)
                    objZip.Comment = commento;

                if ((objZip.WriteZipAndClose() == false))
                {
                    msgErrore = objZip.LastErrorText;
                    return false;
                }
                
                // Duplicates do not fail the call: it returns true with a warning in msgErrore, so
                // a non-empty msgErrore does not by itself mean failure.
                if (duplicati)
                {
                    msgErrore = "Attenzione sono stati trovati dei nomi duplicati.";
                }
                return true;

            }
            catch (Exception ex)
            {
                // Any exception returns false with msgErrore still empty, since msgErrore is only
                // set just before the explicit returns.
                return false;
            }
        }

        /// <summary>
        /// Packaging-based version of ComprimiCartella using a fixed TMP_ZIP folder. Each document
        /// is downloaded with DowloadFileInPath and added to the zip one at a time, reopening the
        /// package for each file. The comment becomes the package description; there is no password
        /// or duplicate renaming.
        /// </summary>
        public static bool CompattaZipOld(List<Documento> listaDoc, string zipFilePath, bool bMantieniStruttura, bool bPassword, string Password, bool bCommenta, string commento
            , out string PathTmp, out string error)
        {
            PathTmp = "";
            error = "";
            try
            {
                //prendo la cartella in cui creare il file
                string path = System.IO.Path.GetDirectoryName(zipFilePath);
                if (path == "") path = ClsFramework.PathApplicazione;
                //creo o pulisco una cartella di appoggio
                GestoreFiles.ClsGestoreFiles.CreaCartellaEliminaSeEsistente(path, "TMP_ZIP");
                path = path + @"\TMP_ZIP";
                PathTmp = path;

                if (bMantieniStruttura)
                {
                    var lstCat = listaDoc.Select(x => x.idCategoria).Distinct();
                    foreach (int id in lstCat)
                    {
                        string nomecat = ClsCategoria.TrovaNomeCategoria(id);
                        GestoreFiles.ClsGestoreFiles.CreaCartellaSeInesistente(path, nomecat);
                    }
                }

                if (zipFilePath != string.Empty)
                {
                    try
                    {
                        if (File.Exists(zipFilePath))
                        {
                            System.IO.File.Delete(zipFilePath);
                        }
                    }
                    catch { }
                }

                foreach (Documento item in listaDoc)
                {
                    ClsDocumento clsdoc = ClsDocumento.GetDocumentoById(item.idCategoria, item.idDocumento);
                    string tmppath = path;
                    if (bMantieniStruttura)
                    {
                        tmppath = tmppath + "\\" + ClsCategoria.TrovaNomeCategoria(item.idCategoria);
                    }


                    string filepath = "";//fullpath

                    // DowloadFileInPath chooses the file name inside tmppath and returns the full
                    // path, which is the file then added to the zip.
                    clsdoc.DowloadFileInPath(tmppath, out filepath);

                    string Directory = "";
                    // When the structure is kept, the category name becomes the file's folder
                    // inside the archive, matching the staging layout.
                    if (bMantieniStruttura)
                        Directory = ClsCategoria.TrovaNomeCategoria(item.idCategoria);


                    AddFileToZip(zipFilePath, filepath, Directory, bCommenta ? commento : "");
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds one file at the package root without replacing spaces or setting a description; an
        /// existing part with the same URI is deleted first.
        /// </summary>
        private static void AddFileToZipOld(string zipFilename, string fileToAdd)
        {
            using (Package zip = System.IO.Packaging.Package.Open(zipFilename, FileMode.OpenOrCreate))
            {
                string destFilename = ".\\" + System.IO.Path.GetFileName(fileToAdd);
                Uri uri = PackUriHelper.CreatePartUri(new Uri(destFilename, UriKind.Relative));
                if (zip.PartExists(uri))
                {
                    zip.DeletePart(uri);
                }
                PackagePart part = zip.CreatePart(uri, "", CompressionOption.Normal);
                using (FileStream fileStream = new FileStream(fileToAdd, FileMode.Open, FileAccess.Read))
                {
                    Stream dest = part.GetStream();
                    CopyStream(fileStream, dest);
                }
            }
        }

        /// <summary>
        /// Copies in chunks of min(file length, BUFFER_SIZE) until Read returns 0. An empty file
        /// gets a zero-length buffer, so the first Read returns 0 and nothing is written.
        /// </summary>
        public static void CopyStream(FileStream inputStream, Stream outputStream)
        {
            long bufferSize = inputStream.Length < BUFFER_SIZE ? inputStream.Length : BUFFER_SIZE;
            byte[] buffer = new byte[bufferSize];
            int bytesRead = 0;
            long bytesWritten = 0;
            while ((bytesRead = inputStream.Read(buffer, 0, buffer.Length)) != 0)
            {
                outputStream.Write(buffer, 0, bytesRead);
                bytesWritten += bufferSize;
            }
        }

        /// <summary>
        /// Opens or creates the package, sets its description, and writes one file as a part.
        /// Because the description is set on every call, the comment from the last file added is
        /// the one kept.
        /// </summary>
        private static void AddFileToZip(string zipFilename, string fileToAdd, string Directory, string commento)
        {
            using (Package zip = System.IO.Packaging.Package.Open(zipFilename, FileMode.OpenOrCreate))
            {
                //composizione del path per compressione
                zip.PackageProperties.Description = commento;




                // Example: Directory "Fatture 2" and file "my doc.pdf" give
                // .\Fatture_2\my_doc.pdf, because spaces in both the folder and the file name
                // become underscores. The entry name can therefore differ from the staged file
                // name.
                string destFilename = ".\\" + Directory + "\\" + System.IO.Path.GetFileName(fileToAdd);
                destFilename = destFilename.Replace(' ', '_');
                Uri uri = PackUriHelper.CreatePartUri(new Uri(destFilename, UriKind.Relative));
                // A part already at this URI is deleted, so adding a file with the same name again
                // replaces it instead of failing in CreatePartUri's CreatePart.
                if (zip.PartExists(uri))
                {
                    zip.DeletePart(uri);
                }
                PackagePart part = zip.CreatePart(uri, "", CompressionOption.Normal);
                using (FileStream fileStream = new FileStream(fileToAdd, FileMode.Open, FileAccess.Read))
                {
                    // Disposing the part stream before the package closes makes sure the copied
                    // data is written into the part.
                    using (Stream dest = part.GetStream())
                    {

                        CopyStream(fileStream, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Checks that the indexed-files base folder is configured, and makes sure the log folder
        /// and the "App" folder exist under PATH_APPLICAZIONE. It then derives the output names
        /// from DescLotto, e.g. "Lotto1" gives App\Lotto1.zip and Lotto1.txt in the log folder.
        /// </summary>
        public static bool ControlliPreliminariZip(string DescLotto, out string pathLog, out string pathApp, out string NomeCompletoFileZip, out string NomeCompletoFileLog, out string CartellaDiBaseFileDaZippare, out string strMsgErrore)
        {
            // All outputs start empty; if a later step fails, the ones already assigned keep their
            // values.
            strMsgErrore = "";

            pathLog = "";
            pathApp = "";
            NomeCompletoFileZip = "";
            NomeCompletoFileLog = "";
            CartellaDiBaseFileDaZippare = "";

            try
            {
                ClsParametri p = ClsParametri.GetRecordParametri();
                if (string.IsNullOrEmpty(p.PathBaseFileIndicizzati))
                {
                    strMsgErrore = "ATTENZIONE: non è stata impostata la cartella base per i file indicizzati e, quindi, non sarà possibile indicizzare, ricercare o effettuare " +
                        "altre operazioni con le categorie. Contattare l'amministratore!";

                    return false;
                }
                else
                {
                    CartellaDiBaseFileDaZippare = p.PathBaseFileIndicizzati;
                }

                if (GestoreFiles.ClsGestoreFiles.CreaCartellaSeInesistente(GestoreFramework.ClsFramework.PATH_APPLICAZIONE, GestoreFramework.ClsFramework.GetCartellaLog) == false)
                {
                    strMsgErrore = "Non è stata creata la cartella dei log.";
                    return false;
                }
                pathLog = GestoreFramework.ClsFramework.PATH_APPLICAZIONE + "\\" + GestoreFramework.ClsFramework.GetCartellaLog;

                if (GestoreFiles.ClsGestoreFiles.CreaCartellaSeInesistente(GestoreFramework.ClsFramework.PATH_APPLICAZIONE, "App") == false)
                {
                    strMsgErrore = "Non è stata creata la cartella di appoggio.";
                    return false;
                }
                pathApp = GestoreFramework.ClsFramework.PATH_APPLICAZIONE + "\\App";

                string Descrizione = DescLotto;
                NomeCompletoFileZip = pathApp + "\\" + Descrizione + ".zip";
                NomeCompletoFileLog = pathLog + "\\" + Descrizione + ".txt";

                return true;
            }
            catch (Exception ex)
            {
                // This is the only catch in this class that reports the exception to the message
                // manager; the other methods return false silently.
                ClsGestioneMessaggi.GeneraErrore(null, "", "Si è verificata la seguente eccezione nella routine di avvio processo per creazione file zip. Err: " + ex.Message, ClsStrutture.enumTipoErrore.Medio);
                return false;
            }
        }
    }


}
