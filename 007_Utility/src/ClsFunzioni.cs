/*
 * Holds small data classes for categories, documents and lot entries, plus static helpers for
 * document navigation and user interface tasks. The navigation helpers on a List<Documento> locate
 * the current document through GetIndex, by category and document id, and then step to the first,
 * previous, next or last position. When bBloccaCategoria is true, each move stays inside the
 * current category. Where no move is possible they return the current index instead of failing.
 * The remaining helpers show a folder picker, strip trailing backslashes, test for integer text
 * and left-pad strings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Utility
{
    public class Categoria
    {
        private int _numDocInCat;
        public int numDocInCat
        {
            get { return _numDocInCat; }
            set { _numDocInCat = value; }
        }
        private int _idCategoria;
        public int idCategoria
        {
            get { return _idCategoria; }
            set { _idCategoria = value; }
        }
        private string _DescrizioneCategoria;
        public string DescrizioneCategoria
        {
            get { return _DescrizioneCategoria; }
            set { _DescrizioneCategoria = value; }
        }

        public Categoria()
        { }
    }
    /// <summary>
    /// Identified by the pair of category id and document id; GetIndex matches on both.
    /// </summary>
    public class Documento
    {
        private int _idDocumento;
        public int idDocumento
        {
            get { return _idDocumento; }
            set { _idDocumento = value; }
        }
        private int _idCategoria;
        public int idCategoria
        {
            get { return _idCategoria; }
            set { _idCategoria = value; }
        }

        public Documento()
        { }
        public Documento(int _idCategoria, int _idDocumento)
        {
            this.idDocumento = _idDocumento;
            this.idCategoria = _idCategoria;
        }


    }
    /// <summary>
    /// Has no parameterless constructor, so every instance must supply all five values.
    /// </summary>
    public class DocumentoFE : Documento
    {
        private string _codiceDittaInformatica;
        public string codiceDittaInformatica
        {
            get { return _codiceDittaInformatica; }
            set { _codiceDittaInformatica = value; }
        }
        private string _NomeFileOriginario;
        public string NomeFileOriginario
        {
            get { return _NomeFileOriginario; }
            set { _NomeFileOriginario = value; }
        }
        private int _IdRecord;
        public int IdRecord
        {
            get { return _IdRecord; }
            set { _IdRecord = value; }
        }

        public DocumentoFE(int _idCategoria, int _idDocumento, string _codiceDittaInformatica, string _NomeFileOriginario, int _IdRecord)
        {
            this.idDocumento = _idDocumento;
            this.idCategoria = _idCategoria;
            this.codiceDittaInformatica = _codiceDittaInformatica;
            this.NomeFileOriginario = _NomeFileOriginario;
            this.IdRecord = _IdRecord;
        }
    }
    public static class ClsFunzioni
    {
        /// <summary>
        /// The passed folder only preselects the dialog; cancelling returns an empty string, not
        /// the original folder.
        /// </summary>
        public static string ImpostaCartella(string cartella)
        {
            //apertura cartelle
            FolderBrowserDialog browse = new FolderBrowserDialog();
            browse.ShowNewFolderButton = true;
            browse.SelectedPath = cartella;
            if (browse.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                cartella = browse.SelectedPath;
                return cartella;
            }
            return string.Empty;
        }

        /// <summary>
        /// TrimEnd removes every trailing backslash, so "C:\dati\\" becomes "C:\dati" and "C:\"
        /// becomes "C:".
        /// </summary>
        public static string DequalifyPath(string path)
        {
            if (path.EndsWith("\\"))
            {
                path = path.TrimEnd('\\');
            }
            return path;
        }

        /// <summary>
        /// Both conversions must succeed, so only integer text within the Int64 range passes: "42"
        /// gives true, while "1.5" fails Convert.ToInt64 and gives false.
        /// </summary>
        public static bool IsNumeric(string valore)
        {
            try
            {
                Convert.ToInt64(valore);
                Convert.ToDouble(valore);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the first position holding valore, or -1 when it is absent.
        /// </summary>
        public static int GetIndex(System.Collections.Generic.List<int> listaDocumenti, int valore)
        {
            int i;
            i = listaDocumenti.FindIndex(c => c.Equals(valore));
            return i;
        }

        /// <summary>
        /// Uses two passes: first an exact category-and-document match, then, as a fallback, the
        /// first document of that category; it returns -1 only when the category is absent. With
        /// categories [1,2,2] and a document id found in neither category 2 entry, the call for
        /// category 2 returns 1.
        /// </summary>
        public static int GetIndex(List<Documento> listaDocumenti, int codiceCategoria, int valore)
        {

            for (int i = 0; i < listaDocumenti.Count; i++)
            {
                if (listaDocumenti[i].idDocumento == valore && listaDocumenti[i].idCategoria == codiceCategoria)
                    return i;
            }
            for (int i = 0; i < listaDocumenti.Count; i++)
            {
                if (listaDocumenti[i].idCategoria == codiceCategoria)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Unlocked, the result is current+1 capped at the last index; locked, it scans forward for
        /// the next document of the same category. With categories [1,1,2,1] and current index 1,
        /// locked gives 3 and unlocked gives 2. If the category is absent, current is -1: unlocked
        /// then returns 0 for a non-empty list, and locked returns -1.
        /// </summary>
        public static int GetIndexSuccessivo(List<Documento> listaDocumenti, int codiceCategoria, int valore, bool bBloccaCategoria)
        {
            int current = GetIndex(listaDocumenti, codiceCategoria, valore);
            if (!bBloccaCategoria)
            {
                if (!(current + 1 > listaDocumenti.Count - 1))
                {
                    return current + 1;
                }
                return current;
            }
            else
            {
                int successivo = current + 1;
                if (successivo > listaDocumenti.Count - 1)
                {
                    return current;
                }
                for (int i = successivo; i < listaDocumenti.Count; i++)
                {
                    if (listaDocumenti[i].idCategoria == codiceCategoria)
                    {
                        return i;
                    }
                }
                return current;
            }
        }
        /// <summary>
        /// When valore is absent FindIndex gives -1, so a non-empty list returns 0 and an empty one
        /// returns -1.
        /// </summary>
        public static int GetIndexSuccessivo(System.Collections.Generic.List<int> listaDocumenti, int valore)
        {
            int i;
            i = listaDocumenti.FindIndex(c => c.Equals(valore));
            if (!(i + 1 > listaDocumenti.Count - 1))
            {
                return i + 1;
            }
            return i;
        }

        /// <summary>
        /// Mirrors GetIndexSuccessivo: unlocked steps back one and stays put at index 0; locked
        /// scans backward for the same category. With categories [1,2,1,1], current index 3 gives
        /// 2, and current index 2 skips the category 2 entry and gives 0.
        /// </summary>
        public static int GetIndexPrecedente(List<Documento> listaDocumenti, int codiceCategoria, int valore, bool bBloccaCategoria)
        {
            int current = GetIndex(listaDocumenti, codiceCategoria, valore);
            if (!bBloccaCategoria)
            {
                if (!(current - 1 < 0))
                {
                    return current - 1;
                }
                return current;
            }
            else
            {
                int indietro = current - 1;
                if (indietro < 0)
                {
                    return current;
                }
                for (int i = indietro; i >= 0; i--)
                {
                    if (listaDocumenti[i].idCategoria == codiceCategoria)
                    {
                        return i;
                    }
                }
                return current;
            }
        }
        /// <summary>
        /// An absent valore gives -1, which is returned unchanged because -2 is below zero.
        /// </summary>
        public static int GetIndexPrecedente(System.Collections.Generic.List<int> listaDocumenti, int valore)
        {
            int i;
            i = listaDocumenti.FindIndex(c => c.Equals(valore));
            if (!(i - 1 < 0))
            {
                return i - 1;
            }
            return i;
        }

        /// <summary>
        /// Unlocked, it ignores category and valore and returns Count-1, which is -1 on an empty
        /// list. Locked, it scans from the end down to just above current, so current comes back
        /// when no later document shares the category.
        /// </summary>
        public static int GetIndexUltimo(List<Documento> listaDocumenti, int codiceCategoria, int valore, bool bBloccaCategoria)
        {
            if (!bBloccaCategoria)
            {
                return listaDocumenti.Count - 1;
            }
            else
            {
                int current = GetIndex(listaDocumenti, codiceCategoria, valore);
                for (int i = listaDocumenti.Count - 1; i > current; i--)
                {
                    if (listaDocumenti[i].idCategoria == codiceCategoria)
                    {
                        return i;
                    }
                }
                return current;
            }
        }

        /// <summary>
        /// Locked, it scans from 0 up to just below current; an absent category gives -1 because
        /// the loop never runs.
        /// </summary>
        public static int GetIndexPrimo(List<Documento> listaDocumenti, int codiceCategoria, int valore, bool bBloccaCategoria)
        {
            if (!bBloccaCategoria)
            {
                return 0;
            }
            else
            {
                int current = GetIndex(listaDocumenti, codiceCategoria, valore);
                for (int i = 0; i < current; i++)
                {
                    if (listaDocumenti[i].idCategoria == codiceCategoria)
                    {
                        return i;
                    }
                }
                return current;
            }
        }

        /// <summary>
        /// Pads on the left only; a value already as long or longer is returned untruncated. For
        /// example, "42" with length 5 and '0' gives "00042".
        /// </summary>
        public static string GetStringaLunghezzaFissa(string valore, int lunghezza, char carattere)
        {
            string strRisultato = valore;
            if (valore.Length < lunghezza)
            {
                strRisultato = valore.PadLeft(lunghezza, carattere);
            }
            return strRisultato;
        }
    }
    /// <summary>
    /// Pairs a lot code with its description; it is a class, so instances are shared by reference.
    /// </summary>
    public class structListaLottiGestore
    {
        private int _codLotto;
        public int codLotto
        {
            get { return _codLotto; }
            set { _codLotto = value; }
        }
        private string _descrLotto;
        public string descrLotto
        {
            get { return _descrLotto; }
            set { _descrLotto = value; }
        }

        public structListaLottiGestore()
        { }
    }
}
