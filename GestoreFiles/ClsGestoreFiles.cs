using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using GestoreMessaggi;
using Utility;

namespace GestoreFiles
{
    /// <summary>
    /// File and folder helpers of the program, and the archive of the indexed files.
    /// The archive keeps each document's file under the base folder of the indexed files
    /// (Parametri.PathBaseFileIndicizzati), at a relative path that the document stores in its
    /// "PathFile" field: "Cartella Indicizzati\&lt;category&gt;\&lt;n&gt;\&lt;file&gt;", where the numbered
    /// folders hold at most Parametri.MaxFileIndicizzatiSuCartella files each. Relative paths are
    /// written with backslashes, as they are stored.
    /// The bool members answer false on a missing file or folder and do not throw. Members without
    /// a msgErrore argument report their failures through ClsGestioneMessaggi.GeneraErrore with
    /// senderStatico; the others return the text in msgErrore instead.
    /// </summary>
    public static class ClsGestoreFiles
    {
        private const string NomeClasse = "ClsGestoreFiles";
        private const string CartellaIndicizzati = "Cartella Indicizzati";
        private const string CartellaScollegati = "Cartella Scollegati";

        /// <summary>
        /// The sender passed to GeneraErrore by the file methods.
        /// </summary>
        public static object senderStatico;

        private static string _LogFilePath = string.Empty;
        /// <summary>
        /// The file that CustomLog appends to; "" means none.
        /// </summary>
        public static string LogFilePath
        {
            get { return _LogFilePath; }
            set { _LogFilePath = value; }
        }

        private static string Chiamante(string metodo)
        {
            return NomeClasse + "." + metodo;
        }

        private static void Errore(string metodo, Exception ex)
        {
            ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante(metodo), ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
        }

        private static void Errore(string metodo, clsErrori.enumTipoErrore codice, params string[] parametri)
        {
            ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante(metodo), codice, ClsStrutture.enumTipoErrore.ERRORE, parametri);
        }

        #region Esistenza e cartelle

        public static bool EsistenzaFile(string path)
        {
            return !string.IsNullOrEmpty(path) && File.Exists(path);
        }

        public static bool EsistenzaCartella(string path)
        {
            return !string.IsNullOrEmpty(path) && Directory.Exists(path);
        }

        /// <summary>
        /// True when the folder has no files and no subfolders; false also when it does not exist.
        /// </summary>
        public static bool IsCartellaVuota(string path)
        {
            if (!EsistenzaCartella(path))
                return false;
            return Directory.GetFileSystemEntries(path).Length == 0;
        }

        /// <summary>
        /// Creates basePath\nome when it is missing; true when the folder exists afterwards.
        /// </summary>
        public static bool CreaCartellaSeInesistente(string basePath, string nome)
        {
            string cartella = Path.Combine(basePath, nome);
            try
            {
                if (!Directory.Exists(cartella))
                    Directory.CreateDirectory(cartella);
                return true;
            }
            catch (Exception)
            {
                Errore("CreaCartellaSeInesistente", clsErrori.enumTipoErrore.clsGestoreFile_ErrPathImpossibileCreareCartella, cartella);
                return false;
            }
        }

        /// <summary>
        /// Makes basePath\nome an empty folder: removes it with its content when present, then
        /// creates it.
        /// </summary>
        public static void CreaCartellaEliminaSeEsistente(string basePath, string nome)
        {
            string cartella = Path.Combine(basePath, nome);
            try
            {
                if (Directory.Exists(cartella))
                    Directory.Delete(cartella, true);
                Directory.CreateDirectory(cartella);
            }
            catch (Exception)
            {
                Errore("CreaCartellaEliminaSeEsistente", clsErrori.enumTipoErrore.clsGestoreFile_ErrPathImpossibileCreareCartella, cartella);
            }
        }

        /// <summary>
        /// Creates every missing folder of the folder that holds the file path.
        /// </summary>
        public static void CreaCartelle(string path)
        {
            string cartella = Path.GetDirectoryName(path);
            try
            {
                if (!string.IsNullOrEmpty(cartella) && !Directory.Exists(cartella))
                    Directory.CreateDirectory(cartella);
            }
            catch (Exception)
            {
                Errore("CreaCartelle", clsErrori.enumTipoErrore.clsGestoreFile_ErrPathImpossibileCreareCartella, cartella);
            }
        }

        /// <summary>
        /// Deletes every file and subfolder of the folder, leaving the folder itself.
        /// </summary>
        public static void clearFolder(string path)
        {
            if (!EsistenzaCartella(path))
                return;
            try
            {
                foreach (string file in Directory.GetFiles(path))
                    File.Delete(file);
                foreach (string cartella in Directory.GetDirectories(path))
                    Directory.Delete(cartella, true);
            }
            catch (Exception ex)
            {
                Errore("clearFolder", ex);
            }
        }

        /// <summary>
        /// Deletes a folder with its content, or a file. A missing path is left as it is.
        /// </summary>
        public static void DeletePath(string path)
        {
            try
            {
                if (EsistenzaCartella(path))
                    Directory.Delete(path, true);
                else if (EsistenzaFile(path))
                    File.Delete(path);
            }
            catch (Exception ex)
            {
                Errore("DeletePath", ex);
            }
        }

        /// <summary>
        /// The scratch folder App under the application folder, created when missing. "" with the
        /// reason in errore when it cannot be created.
        /// </summary>
        public static string GetPath_Appoggio(ref string errore)
        {
            string app = Path.Combine(clsFile.GetPathApplicazione(), "App");
            try
            {
                if (!Directory.Exists(app))
                    Directory.CreateDirectory(app);
                return app;
            }
            catch (Exception ex)
            {
                errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.clsGestoreFile_ErrPathImpossibileCreareCartella, app) + Environment.NewLine + ex.Message;
                return string.Empty;
            }
        }

        #endregion

        #region Nomi ed estensioni

        // Paths may come with either separator (stored archive paths use backslashes).
        private static string NomeFile(string path)
        {
            if (path == null)
                return string.Empty;
            int i = path.LastIndexOfAny(new char[] { '\\', '/' });
            return path.Substring(i + 1);
        }

        /// <summary>
        /// The file name of the path, with its extension.
        /// </summary>
        public static string GetNomeFilesFromPath(string path)
        {
            return NomeFile(path);
        }

        /// <summary>
        /// The file name of the path without its last extension: "x.xml.p7m" gives "x.xml".
        /// </summary>
        public static string GetNomeFilesFromPathWithoutEst(string path)
        {
            string nome = NomeFile(path);
            int i = nome.LastIndexOf('.');
            return i > 0 ? nome.Substring(0, i) : nome;
        }

        public static void TrovaNomeFileInPath(string path, ref string nome)
        {
            nome = NomeFile(path);
        }

        /// <summary>
        /// Sets estensione to the file's last extension with its dot (".p7m"); false when the file
        /// name has none.
        /// </summary>
        public static bool TrovaEstensione(string path, ref string estensione)
        {
            string nome = NomeFile(path);
            int i = nome.LastIndexOf('.');
            if (i <= 0 || i == nome.Length - 1)
                return false;
            estensione = nome.Substring(i);
            return true;
        }

        /// <summary>
        /// The size of the file in bytes; false when the file cannot be read.
        /// </summary>
        public static bool GetDimensioneFileInByte(string path, out double dimensione)
        {
            dimensione = 0;
            try
            {
                dimensione = new FileInfo(path).Length;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True when the file cannot be opened exclusively (another program holds it); a missing
        /// file is not in use.
        /// </summary>
        public static bool IsFileInUso(string path)
        {
            if (!EsistenzaFile(path))
                return false;
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
                return false;
            }
            catch (IOException)
            {
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return true;
            }
        }

        #endregion

        #region Archivio dei file indicizzati

        /// <summary>
        /// Sets path to the base folder of the indexed files. False, with a message, when it is
        /// not set or does not exist.
        /// </summary>
        public static bool TrovaCartellaBaseFileIndicizzati(ref string path)
        {
            string pathBase;
            try
            {
                pathBase = DB.Parametri.GetPathBaseFileIndicizzati();
            }
            catch (Exception ex)
            {
                Errore("TrovaCartellaBaseFileIndicizzati", ex);
                return false;
            }
            if (string.IsNullOrEmpty(pathBase))
            {
                Errore("TrovaCartellaBaseFileIndicizzati", clsErrori.enumTipoErrore.clsGestoreFile_ErrCartellaBaseFileIndicizzati);
                return false;
            }
            if (!EsistenzaCartella(pathBase))
            {
                Errore("TrovaCartellaBaseFileIndicizzati", clsErrori.enumTipoErrore.clsGestoreFile_ErrCartellaBaseFileIndicizzatiInesistente);
                return false;
            }
            path = pathBase;
            return true;
        }

        /// <summary>
        /// Replaces path (a base folder of the archive) with its folder for unlinked files,
        /// "Cartella Scollegati", created when missing. False, with the message of the kind of
        /// unlinking, when path is empty or the folder cannot be created.
        /// </summary>
        public static bool TrovaCartellaFileDeassociati(ref string path, ClsStrutture.enumTipoScollegamento tipo)
        {
            if (string.IsNullOrEmpty(path))
            {
                if (tipo == ClsStrutture.enumTipoScollegamento.CANCELLAZIONE)
                    Errore("TrovaCartellaFileDeassociati", clsErrori.enumTipoErrore.clsGestoreFile_ErrEliminaFileSenzaCartellaDefault);
                else if (tipo == ClsStrutture.enumTipoScollegamento.MODIFICA)
                    Errore("TrovaCartellaFileDeassociati", clsErrori.enumTipoErrore.clsGestoreFile_ErrSalvataggioFileSenzaCartellaDefault);
                else
                    Errore("TrovaCartellaFileDeassociati", clsErrori.enumTipoErrore.clsGestoreFile_ErrCartellaDestinazioneFileScollegati);
                return false;
            }
            string cartella = Path.Combine(path, CartellaScollegati);
            try
            {
                if (!Directory.Exists(cartella))
                    Directory.CreateDirectory(cartella);
            }
            catch (Exception)
            {
                Errore("TrovaCartellaFileDeassociati", clsErrori.enumTipoErrore.clsGestoreFile_ErrCartellaFileScollegati, cartella);
                return false;
            }
            path = cartella;
            return true;
        }

        /// <summary>
        /// Absolute path of an archive path: the base folder of the indexed files, or the scratch
        /// folder when bTemp, followed by the relative path; "" for an empty or blank relative path.
        /// </summary>
        public static string GetPathAssoluto(string pathRelativo, bool bTemp)
        {
            // An empty (or blank, a text field's default) archive path names no file: a new document's "PathFile".
            if (string.IsNullOrWhiteSpace(pathRelativo))
                return string.Empty;
            string pathBase = string.Empty;
            if (bTemp)
            {
                string errore = string.Empty;
                pathBase = GetPath_Appoggio(ref errore);
            }
            else if (!TrovaCartellaBaseFileIndicizzati(ref pathBase))
                return string.Empty;
            if (string.IsNullOrEmpty(pathBase))
                return string.Empty;
            return Path.Combine(pathBase, pathRelativo.TrimStart('\\', '/').Replace('\\', Path.DirectorySeparatorChar));
        }

        private static string GetNomeCategoria(int idCategoria, string metodo)
        {
            DB.TestataProspettiva categoria = DB.TestataProspettiva.GetByPk(idCategoria);
            if (categoria == null)
            {
                Errore(metodo, clsErrori.enumTipoErrore.clsGestoreFile_ErrCodiceCategoriaInesistente, idCategoria.ToString(), "TestataProspettiva");
                return null;
            }
            return categoria.Descrizione;
        }

        /// <summary>
        /// Builds a new archive path for a file of the category: pathRelativo gets
        /// "Cartella Indicizzati\&lt;category&gt;\&lt;n&gt;\&lt;name&gt;", in the last numbered folder that still
        /// has room (a new one when it is full), with a name not taken in that folder; pathTemp
        /// gets a new path in the scratch folder (GetPathAssoluto with bTemp). For a signed file
        /// the archive name drops the signature extension (.p7m/.tsd), since the archive keeps
        /// the extracted original, while the temporary path keeps the signed name.
        /// </summary>
        public static bool GetNewPathRelativo(int idCategoria, string nomeFile, bool firmato, ref string pathRelativo, ref string pathTemp)
        {
            const string metodo = "GetNewPathRelativo";
            try
            {
                string pathBase = string.Empty;
                if (!TrovaCartellaBaseFileIndicizzati(ref pathBase))
                    return false;
                string nomeCategoria = GetNomeCategoria(idCategoria, metodo);
                if (nomeCategoria == null)
                    return false;
                int? maxFile = DB.Parametri.GetMaxFileIndicizzatiSuCartella();
                if (!maxFile.HasValue || maxFile.Value <= 0)
                {
                    Errore(metodo, clsErrori.enumTipoErrore.clsGestoreFile_ErrNumeroMassimoFileCartelle);
                    return false;
                }

                string cartellaCategoria = Path.Combine(pathBase, CartellaIndicizzati, nomeCategoria);
                if (!Directory.Exists(cartellaCategoria))
                    Directory.CreateDirectory(cartellaCategoria);

                int numero = 0;
                foreach (string sottoCartella in Directory.GetDirectories(cartellaCategoria))
                {
                    int n;
                    if (int.TryParse(NomeFile(sottoCartella), out n) && n > numero)
                        numero = n;
                }
                if (numero == 0)
                    numero = 1;
                else if (Directory.GetFiles(Path.Combine(cartellaCategoria, numero.ToString())).Length >= maxFile.Value)
                    numero++;
                string cartella = Path.Combine(cartellaCategoria, numero.ToString());
                if (!Directory.Exists(cartella))
                    Directory.CreateDirectory(cartella);

                string nomeCompleto = NomeFile(nomeFile);
                string nome = nomeCompleto;
                string estensione = string.Empty;
                if (firmato && TrovaEstensione(nome, ref estensione) && (estensione.ToLower() == ".p7m" || estensione.ToLower() == ".tsd"))
                    nome = GetNomeFilesFromPathWithoutEst(nome);
                string radice = GetNomeFilesFromPathWithoutEst(nome);
                estensione = nome.Substring(radice.Length);
                int progressivo = 0;
                while (File.Exists(Path.Combine(cartella, nome)))
                {
                    progressivo++;
                    nome = radice + "_" + progressivo.ToString() + estensione;
                }

                pathRelativo = CartellaIndicizzati + "\\" + nomeCategoria + "\\" + numero.ToString() + "\\" + nome;
                pathTemp = Guid.NewGuid().ToString("N") + "_" + nomeCompleto;
                return true;
            }
            catch (Exception ex)
            {
                Errore(metodo, ex);
                return false;
            }
        }

        /// <summary>
        /// The archive path stored in the "PathFile" field of the document of the category for the
        /// company; "" when the document is not found.
        /// </summary>
        public static string GetPathRelativo(int idCategoria, int idDocumento, string codDitta)
        {
            const string metodo = "GetPathRelativo";
            try
            {
                string nomeCategoria = GetNomeCategoria(idCategoria, metodo);
                if (nomeCategoria == null)
                    return string.Empty;
                SqlCommand cmd = new SqlCommand("SELECT [PathFile] FROM [" + ClsStrutture.Prefisso.P_ + nomeCategoria + "] WHERE [IdCampo] = @IdCampo AND [CodiceDitta] = @CodiceDitta");
                cmd.Parameters.AddWithValue("@IdCampo", idDocumento);
                cmd.Parameters.AddWithValue("@CodiceDitta", codDitta);
                object valore = BranotorSql.ExecuteScalar(cmd);
                if (valore == null || valore == DBNull.Value)
                    return string.Empty;
                return valore.ToString();
            }
            catch (Exception ex)
            {
                Errore(metodo, ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// The content of the archived file, in memory (the file itself is not kept open); null
        /// when it cannot be read.
        /// </summary>
        public static Stream GetStreamByPathRelativo(string pathRelativo, bool bTemp)
        {
            string path = GetPathAssoluto(pathRelativo, bTemp);
            if (path == string.Empty)
                return null;
            return LeggiStream(path, "GetStreamByPathRelativo");
        }

        public static Stream GetStreamDaPathAbs(string path)
        {
            return LeggiStream(path, "GetStreamDaPathAbs");
        }

        private static Stream LeggiStream(string path, string metodo)
        {
            if (!EsistenzaFile(path))
            {
                Errore(metodo, clsErrori.enumTipoErrore.clsGestoreFile_ErrFileInesistente);
                return null;
            }
            try
            {
                return new MemoryStream(File.ReadAllBytes(path));
            }
            catch (Exception ex)
            {
                Errore(metodo, ex);
                return null;
            }
        }

        /// <summary>
        /// Writes the stream to the archive path (to the scratch folder when bTemp).
        /// </summary>
        public static bool SalvaFileByPathRelativo(Stream stream, string pathRelativo, bool bTemp)
        {
            string path = GetPathAssoluto(pathRelativo, bTemp);
            if (path == string.Empty)
                return false;
            return SalvaStream(stream, path, "SalvaFileByPathRelativo");
        }

        /// <summary>
        /// Writes the stream to the absolute path, creating its folder when missing.
        /// </summary>
        public static bool SalvaFileByPathAssoluto(Stream stream, string path)
        {
            return SalvaStream(stream, path, "SalvaFileByPathAssoluto");
        }

        private static bool SalvaStream(Stream stream, string path, string metodo)
        {
            // No stream: the file to archive could not be read (LoadStreamFromfile keeps none for a missing file).
            if (stream == null)
            {
                Errore(metodo, clsErrori.enumTipoErrore.clsGestoreFile_ErrFileInesistente);
                return false;
            }
            try
            {
                string cartella = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(cartella) && !Directory.Exists(cartella))
                    Directory.CreateDirectory(cartella);
                if (stream.CanSeek)
                    stream.Position = 0;
                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    stream.CopyTo(fs);
                }
                return true;
            }
            catch (Exception ex)
            {
                Errore(metodo, ex);
                return false;
            }
        }

        private static string GetPathInCartellaUtente(int idCategoria, string cartellaUtente, string pathFile, string metodo)
        {
            string nomeCategoria = GetNomeCategoria(idCategoria, metodo);
            if (nomeCategoria == null)
                return string.Empty;
            string cartella = Path.Combine(cartellaUtente, nomeCategoria);
            if (!Directory.Exists(cartella))
                Directory.CreateDirectory(cartella);
            return Path.Combine(cartella, NomeFile(pathFile));
        }

        /// <summary>
        /// Where a document's file goes in the user's folder of modified files:
        /// &lt;folder&gt;\&lt;category&gt;\&lt;file name&gt;. "" when the folder is not set or does not exist.
        /// </summary>
        public static string GetPathFileModificati(int idCategoria, string cartellaModificati, string pathCompletoFile)
        {
            const string metodo = "GetPathFileModificati";
            if (!EsistenzaCartella(cartellaModificati))
                return string.Empty;
            try
            {
                return GetPathInCartellaUtente(idCategoria, cartellaModificati, pathCompletoFile, metodo);
            }
            catch (Exception ex)
            {
                Errore(metodo, ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Where a document's file goes in the user's folder of unlinked files:
        /// &lt;folder&gt;\&lt;category&gt;\&lt;file name&gt;. "" with a message when the folder is not set or does
        /// not exist.
        /// </summary>
        public static string GetPathFileScollegati(int idCategoria, string cartellaScollegati, string pathFile)
        {
            const string metodo = "GetPathFileScollegati";
            if (string.IsNullOrEmpty(cartellaScollegati))
            {
                Errore(metodo, clsErrori.enumTipoErrore.clsGestoreFile_ErrCartellaDestinazioneFileScollegati);
                return string.Empty;
            }
            if (!EsistenzaCartella(cartellaScollegati))
            {
                Errore(metodo, clsErrori.enumTipoErrore.clsGestoreFile_ErrCartellaFileScollegati, cartellaScollegati);
                return string.Empty;
            }
            try
            {
                return GetPathInCartellaUtente(idCategoria, cartellaScollegati, pathFile, metodo);
            }
            catch (Exception ex)
            {
                Errore(metodo, ex);
                return string.Empty;
            }
        }

        #endregion

        #region Copia, sposta, cancella

        /// <summary>
        /// Copies the file, replacing the destination; false, with a message, on failure.
        /// </summary>
        public static bool CopiaFile(string origine, string destinazione)
        {
            string msgErrore = string.Empty;
            if (!Copia(origine, destinazione, ref msgErrore))
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante("CopiaFile"), msgErrore, ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the file into the folder, replacing a file of the same name; nomeFile gets the
        /// path of the copy.
        /// </summary>
        public static bool CopiaFile(string origine, string cartellaDestinazione, ref string nomeFile)
        {
            string destinazione = Path.Combine(cartellaDestinazione, NomeFile(origine));
            if (!CopiaFile(origine, destinazione))
                return false;
            nomeFile = destinazione;
            return true;
        }

        /// <summary>
        /// Copies the file to pathDestinazione, replacing it; on failure the reason goes to
        /// msgErrore and nothing is shown.
        /// </summary>
        public static bool CopiaFileNoMsgVideo(string file, string pathDestinazione, ref string msgErrore)
        {
            return Copia(file, pathDestinazione, ref msgErrore);
        }

        private static bool Copia(string origine, string destinazione, ref string msgErrore)
        {
            if (!EsistenzaFile(origine))
            {
                msgErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.clsGestoreFile_ErrFileInesistente) + ": " + origine;
                return false;
            }
            try
            {
                File.Copy(origine, destinazione, true);
                return true;
            }
            catch (Exception ex)
            {
                msgErrore = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Moves the file into the folder, replacing a file of the same name there.
        /// </summary>
        public static bool SpostaFile(string file, string cartellaDestinazione, ref string msgErrore)
        {
            string destinazione = Path.Combine(cartellaDestinazione, NomeFile(file));
            if (!Copia(file, destinazione, ref msgErrore))
                return false;
            return CancellaFile(file, ref msgErrore);
        }

        /// <summary>
        /// Moves the file: copies it to destinazione, then deletes the original. The original
        /// stays when the copy fails.
        /// </summary>
        public static void DeleteCopiaFile(string origine, string destinazione)
        {
            if (CopiaFile(origine, destinazione))
                DeleteFile(origine);
        }

        /// <summary>
        /// Deletes one file; true also when it did not exist. False, with a message, when it
        /// cannot be deleted.
        /// </summary>
        public static bool DeleteFile(string path)
        {
            string msgErrore = string.Empty;
            if (!CancellaFile(path, ref msgErrore))
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante("DeleteFile"), msgErrore, ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
            return true;
        }

        public static void CancellaFile(string path)
        {
            DeleteFile(path);
        }

        /// <summary>
        /// Deletes one file; true also when it did not exist. On failure the reason goes to
        /// msgErrore.
        /// </summary>
        public static bool CancellaFile(string path, ref string msgErrore)
        {
            try
            {
                if (EsistenzaFile(path))
                    File.Delete(path);
                return true;
            }
            catch (Exception ex)
            {
                msgErrore = ex.Message;
                return false;
            }
        }

        #endregion

        #region Scrittura e log

        /// <summary>
        /// Writes the text to cartella\nomeFile, creating the folder when missing, and opens the
        /// file with its program when bApriFile.
        /// </summary>
        public static bool ScriviFile(string cartella, string nomeFile, string testo, bool bApriFile, ref string msgErrore)
        {
            return ScriviFile(cartella, nomeFile, testo, bApriFile, true, ref msgErrore);
        }

        /// <summary>
        /// creaFile: the file is created anew with the text; otherwise the text is added at its
        /// end. On failure the reason goes to msgErrore, which is left as it was on success.
        /// </summary>
        public static bool ScriviFile(string cartella, string nomeFile, string testo, bool bApriFile, bool creaFile, ref string msgErrore)
        {
            try
            {
                if (!Directory.Exists(cartella))
                    Directory.CreateDirectory(cartella);
                string path = Path.Combine(cartella, nomeFile);
                if (creaFile)
                    File.WriteAllText(path, testo);
                else
                    File.AppendAllText(path, testo);
                if (bApriFile)
                    Process.Start(path);
                return true;
            }
            catch (Exception ex)
            {
                msgErrore = ex.Message;
                return false;
            }
        }

        public static bool CustomLog(string testo)
        {
            return CustomLog(testo, false);
        }

        /// <summary>
        /// Appends the text as it is (callers add their own line ends) to LogFilePath;
        /// bIntestazione starts a new section, headed by a line with the date and time. False when the log cannot be written; with no LogFilePath set nothing is
        /// written and the answer is true.
        /// </summary>
        public static bool CustomLog(string testo, bool bIntestazione)
        {
            if (string.IsNullOrEmpty(LogFilePath))
                return true;
            try
            {
                string riga = testo;
                if (bIntestazione)
                    riga = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine + riga;
                File.AppendAllText(LogFilePath, riga);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion
    }
}
