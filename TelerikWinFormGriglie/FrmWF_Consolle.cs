using System;
using System.Windows.Forms;
using GestoreFramework;

namespace TelerikWinFormGriglie
{
    /// <summary>Consolle del workflow: le attività aperte dell'utente corrente.</summary>
    public class FrmWF_Consolle : Form
    {
        /// <summary>Sollevato quando la maschera è stata chiusa.</summary>
        public event EventHandler currentFormClose;

        private readonly DataGridView griglia = ClsUtilityTelerik.CreaGriglia();

        public FrmWF_Consolle()
        {
            Text = "Consolle workflow";
            Width = 1000;
            Height = 600;
            Controls.Add(griglia);
            // Attività aperte, più recenti prima, senza limite di numero, del solo utente corrente.
            ClsUtilityTelerik.CaricaGriglia(griglia, ClsWF_Attivita.GetAll(true, 0, true, false));
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            currentFormClose?.Invoke(this, EventArgs.Empty);
        }
    }
}
