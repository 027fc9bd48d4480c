using System.Collections;
using System.Windows.Forms;

namespace TelerikWinFormGriglie
{
    /// <summary>
    /// Utilità comuni alle maschere della libreria. Le maschere usano i controlli standard di
    /// Windows Forms.
    /// </summary>
    public static class ClsUtilityTelerik
    {
        private static bool bServizioTemiAvviato = false;

        /// <summary>
        /// Avvia una sola volta il servizio dei temi (stili visuali) prima di aprire le maschere.
        /// </summary>
        public static void InizializzaServizioThemi()
        {
            if (bServizioTemiAvviato) return;
            Application.EnableVisualStyles();
            bServizioTemiAvviato = true;
        }

        /// <summary>
        /// Crea una griglia in sola lettura che occupa tutto lo spazio del contenitore.
        /// </summary>
        internal static DataGridView CreaGriglia()
        {
            DataGridView griglia = new DataGridView();
            griglia.Dock = DockStyle.Fill;
            griglia.ReadOnly = true;
            griglia.AllowUserToAddRows = false;
            griglia.AllowUserToDeleteRows = false;
            griglia.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            griglia.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            return griglia;
        }

        /// <summary>
        /// Mostra nella griglia gli elementi della lista, una colonna per proprietà pubblica.
        /// Con una lista nulla la griglia resta vuota.
        /// </summary>
        internal static void CaricaGriglia(DataGridView griglia, IList righe)
        {
            griglia.DataSource = null;
            griglia.DataSource = righe;
        }
    }
}
