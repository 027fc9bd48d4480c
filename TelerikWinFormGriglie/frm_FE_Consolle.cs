using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using GestoreFramework;
using Utility;

namespace TelerikWinFormGriglie
{
    /// <summary>
    /// Consolle della fattura elettronica: le righe della consolle della ditta corrente che
    /// rispondono ai filtri ricevuti.
    /// </summary>
    public class frm_FE_Consolle : Form
    {
        private readonly Label lblFiltri = new Label();
        private readonly DataGridView griglia = ClsUtilityTelerik.CreaGriglia();

        public frm_FE_Consolle(List<ClsFiltroFatturaElettronica> filtriFe)
        {
            Text = "Consolle fatturazione elettronica";
            Width = 1000;
            Height = 600;
            lblFiltri.Dock = DockStyle.Top;
            lblFiltri.Height = 60;
            Controls.Add(griglia);
            Controls.Add(lblFiltri);

            StringBuilder descrizione = new StringBuilder("Filtri:");
            if (filtriFe != null)
                foreach (ClsFiltroFatturaElettronica filtro in filtriFe)
                    descrizione.Append("  " + filtro.Campo + " " + filtro.TipoFiltro + " " + filtro.Value + (filtro.Value1 == null ? "" : " / " + filtro.Value1) + ";");
            lblFiltri.Text = descrizione.ToString();

            // GetAllCollection restituisce null se la lettura non riesce: la griglia resta vuota.
            ClsUtilityTelerik.CaricaGriglia(griglia, ClsFE_Consolle.GetAllCollection(null, filtriFe));
        }
    }
}
