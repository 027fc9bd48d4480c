// Stand-in for Chilkat.Zip (outside code that cannot be had here). Only the members that
// GestoreFramework.ClsZip calls. UnlockComponent is the component's licence check: this
// stand-in has no way to verify an unlock code, so it always refuses, as on a failed unlock.
// The other members do their work over System.IO.Compression.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Chilkat
{
    public class Zip
    {
        private string _pathZip;
        // Entry name inside the archive -> file on disk, in the order they were appended.
        private readonly List<KeyValuePair<string, string>> _voci = new List<KeyValuePair<string, string>>();

        public string LastErrorText { get; private set; } = "";
        public string Comment { get; set; }
        public string EncryptPassword { get; set; }
        public bool PasswordProtect { get; set; }

        /// <summary>Licence unlock: no code can be verified here, so it is always refused.</summary>
        public bool UnlockComponent(string unlockCode)
        {
            LastErrorText = "UnlockComponent: codice di sblocco non valido; il componente resta bloccato.";
            return false;
        }

        /// <summary>Starts a new empty archive that WriteZipAndClose writes to path.</summary>
        public bool NewZip(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                LastErrorText = "NewZip: percorso del file zip vuoto.";
                return false;
            }
            _pathZip = Normalizza(path);
            _voci.Clear();
            LastErrorText = "";
            return true;
        }

        /// <summary>
        /// Appends a file, or the files matching a wildcard pattern (e.g. dir\*). With recurse the
        /// subfolders are included and keep their path relative to the pattern's folder.
        /// </summary>
        public bool AppendFiles(string pattern, bool recurse)
        {
            if (_pathZip == null)
            {
                LastErrorText = "AppendFiles: nessun archivio aperto (chiamare NewZip).";
                return false;
            }
            string p = Normalizza(pattern ?? "");
            string cartella = Path.GetDirectoryName(p);
            if (string.IsNullOrEmpty(cartella)) cartella = Directory.GetCurrentDirectory();
            string filtro = Path.GetFileName(p);
            if (!Directory.Exists(cartella))
            {
                LastErrorText = "AppendFiles: cartella non trovata: " + cartella;
                return false;
            }
            try
            {
                int trovati = 0;
                foreach (string file in Directory.GetFiles(cartella, filtro, recurse ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
                {
                    string nome = file.Substring(cartella.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');
                    _voci.Add(new KeyValuePair<string, string>(nome, file));
                    trovati++;
                }
                if (recurse && filtro == "*")
                {
                    // Empty subfolders are kept as folder entries.
                    foreach (string dir in Directory.GetDirectories(cartella, "*", SearchOption.AllDirectories))
                    {
                        if (Directory.GetFileSystemEntries(dir).Length == 0)
                            _voci.Add(new KeyValuePair<string, string>(dir.Substring(cartella.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/') + "/", null));
                    }
                }
                if (trovati == 0 && filtro.IndexOfAny(new[] { '*', '?' }) < 0)
                {
                    LastErrorText = "AppendFiles: file non trovato: " + p;
                    return false;
                }
                LastErrorText = "";
                return true;
            }
            catch (Exception ex)
            {
                LastErrorText = "AppendFiles: " + ex.Message;
                return false;
            }
        }

        /// <summary>Writes the archive with the appended entries and the comment, then closes it.</summary>
        public bool WriteZipAndClose()
        {
            if (_pathZip == null)
            {
                LastErrorText = "WriteZipAndClose: nessun archivio aperto (chiamare NewZip).";
                return false;
            }
            if (PasswordProtect)
            {
                // System.IO.Compression cannot encrypt; an unprotected archive is not written in its place.
                LastErrorText = "WriteZipAndClose: la protezione con password non è disponibile.";
                return false;
            }
            try
            {
                using (FileStream fs = new FileStream(_pathZip, FileMode.Create, FileAccess.ReadWrite))
                {
                    using (ZipArchive zip = new ZipArchive(fs, ZipArchiveMode.Create, true))
                    {
                        foreach (KeyValuePair<string, string> voce in _voci)
                        {
                            if (voce.Value == null) zip.CreateEntry(voce.Key);
                            else zip.CreateEntryFromFile(voce.Value, voce.Key);
                        }
                    }
                    if (!string.IsNullOrEmpty(Comment)) ScriviCommento(fs, Comment);
                }
                _pathZip = null;
                _voci.Clear();
                LastErrorText = "";
                return true;
            }
            catch (Exception ex)
            {
                LastErrorText = "WriteZipAndClose: " + ex.Message;
                return false;
            }
        }

        // The archive is written without a comment, so the end-of-central-directory record is the
        // last 22 bytes: its comment length (offset 20) is set and the comment appended.
        private static void ScriviCommento(FileStream fs, string commento)
        {
            byte[] testo = Encoding.UTF8.GetBytes(commento);
            if (testo.Length > ushort.MaxValue) Array.Resize(ref testo, ushort.MaxValue);
            fs.Seek(-2, SeekOrigin.End);
            fs.WriteByte((byte)(testo.Length & 0xFF));
            fs.WriteByte((byte)(testo.Length >> 8));
            fs.Write(testo, 0, testo.Length);
        }

        // Windows paths as the callers write them (backslashes) work on either platform.
        private static string Normalizza(string path)
        {
            return Path.DirectorySeparatorChar == '\\' ? path : path.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
