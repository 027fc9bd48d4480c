/*
 * Shows a file's text read-only in a monospaced, unwrapped, scrollable box, with the window titled
 * by the file's path.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TelerikWinFormGriglie
{
    /// <summary>Mostra in sola lettura il testo di un file (per esempio un file di log).</summary>
    public class frm_VisualizzaFile : Form
    {
        private readonly TextBox testo = new TextBox();

        public frm_VisualizzaFile(string pathFile)
        {
            Text = pathFile;
            Width = 800;
            Height = 600;
            testo.Multiline = true;
            testo.ReadOnly = true;
            testo.ScrollBars = ScrollBars.Both;
            testo.WordWrap = false;
            testo.Dock = DockStyle.Fill;
            testo.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9);
            Controls.Add(testo);
            // A read failure, such as a missing file or denied access, puts the error message in
            // the box instead of letting the constructor throw.
            try
            {
                testo.Text = File.ReadAllText(pathFile);
            }
            catch (Exception ex)
            {
                testo.Text = "Impossibile leggere il file " + pathFile + Environment.NewLine + ex.Message;
            }
            // Puts the caret at the start with nothing selected.
            testo.Select(0, 0);
        }
    }
}
