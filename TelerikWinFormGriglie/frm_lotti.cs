/*
 * Shows a window with the lot-code filter as a label across the top and a grid filled with what
 * ClsASLottiTestata.GetbyFiltroCodLotti returns for that filter.
 */
using System.Windows.Forms;
using GestoreFramework;

namespace TelerikWinFormGriglie
{
    /// <summary>Elenco dei lotti di conservazione che rispondono al filtro sui codici.</summary>
    public class frm_lotti : Form
    {
        private readonly Label lblFiltro = new Label();
        private readonly DataGridView griglia = ClsUtilityTelerik.CreaGriglia();

        public frm_lotti(string filtroCodLotti)
        {
            Text = "Lotti";
            Width = 900;
            Height = 500;
            lblFiltro.Dock = DockStyle.Top;
            lblFiltro.Height = 24;
            lblFiltro.Text = "Filtro codici lotto: " + filtroCodLotti;
            Controls.Add(griglia);
            Controls.Add(lblFiltro);
            // The query runs only here, so the grid keeps the lots as they were when the form was
            // built.
            ClsUtilityTelerik.CaricaGriglia(griglia, ClsASLottiTestata.GetbyFiltroCodLotti(filtroCodLotti));
        }
    }
}
