using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Utility;

namespace TelerikWinFormGriglie
{
    /// <summary>
    /// Accesso al dispositivo di firma digitale: mostra i lotti o i documenti da firmare e
    /// chiede il PIN. Con "Firma" la maschera si chiude con DialogResult.OK e il PIN in Pin.
    /// </summary>
    public class frm_DigitaSignLogin : Form
    {
        private readonly DataGridView griglia = ClsUtilityTelerik.CreaGriglia();
        private readonly TextBox txtPin = new TextBox();
        private readonly CheckBox chkMarcheTemporali = new CheckBox();

        /// <summary>PIN digitato.</summary>
        public string Pin { get { return txtPin.Text; } }

        /// <summary>Firma dei lotti.</summary>
        public frm_DigitaSignLogin(List<structListaLottiGestore> lottiDaFirmare)
        {
            InizializzaComponenti("Firma lotti", lottiDaFirmare, false);
        }

        /// <summary>Firma dei documenti; con la conferma chiede se applicare le marche temporali.</summary>
        public frm_DigitaSignLogin(List<Documento> documentiDaFirmare, bool richiediConfermaMarcheTemporali)
        {
            InizializzaComponenti("Firma documenti", documentiDaFirmare, richiediConfermaMarcheTemporali);
        }

        /// <summary>Se applicare le marche temporali (solo quando la conferma è stata chiesta).</summary>
        public bool ApplicaMarcheTemporali { get { return chkMarcheTemporali.Checked; } }

        private void InizializzaComponenti(string titolo, IList daFirmare, bool richiediConfermaMarcheTemporali)
        {
            Text = titolo;
            Width = 600;
            Height = 400;

            FlowLayoutPanel pannello = new FlowLayoutPanel();
            pannello.Dock = DockStyle.Bottom;
            pannello.Height = 36;
            Label lblPin = new Label();
            lblPin.Text = "PIN:";
            lblPin.AutoSize = true;
            txtPin.UseSystemPasswordChar = true;
            txtPin.Width = 120;
            chkMarcheTemporali.Text = "Applica marche temporali";
            chkMarcheTemporali.AutoSize = true;
            chkMarcheTemporali.Visible = richiediConfermaMarcheTemporali;
            Button btnFirma = new Button();
            btnFirma.Text = "Firma";
            btnFirma.DialogResult = DialogResult.OK;
            Button btnAnnulla = new Button();
            btnAnnulla.Text = "Annulla";
            btnAnnulla.DialogResult = DialogResult.Cancel;
            pannello.Controls.AddRange(new Control[] { lblPin, txtPin, chkMarcheTemporali, btnFirma, btnAnnulla });
            AcceptButton = btnFirma;
            CancelButton = btnAnnulla;

            Controls.Add(griglia);
            Controls.Add(pannello);
            ClsUtilityTelerik.CaricaGriglia(griglia, daFirmare);
        }
    }
}
