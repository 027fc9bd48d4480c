using System.Windows.Forms;
using GestoreMessaggi;
using Utility;

namespace UtilityInterfaccia
{
    public static class clsMessaggioCustom
    {
        /// <summary>
        /// Asks a yes/no question whose text is the clsErrori code's text with p1 and p2 as @1 and
        /// @2. The box is shown only in the box mode of ClsGestioneMessaggi with messages on
        /// screen; in every other mode nobody can answer, so nothing blocks: the question goes where
        /// the mode sends messages and the answer is No, which leaves things as they are.
        /// </summary>
        public static ClsGestioneMessaggi.DialogResultBF showOptionSiNo(clsErrori.enumTipoErrore codice, string p1, string p2)
        {
            string domanda = clsErrori.GetErrorDescription(codice, p1, p2);
            if (ClsGestioneMessaggi.TipoMessaggio == ClsStrutture.enumMessaggeType.MESSAGGEBOX && ClsGestioneMessaggi.VisualizzaMessaggio)
            {
                if (MessageBox.Show(domanda, ClsStrutture.enumTipoErrore.ATTENZIONE.ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    return ClsGestioneMessaggi.DialogResultBF.Si;
                return ClsGestioneMessaggi.DialogResultBF.No;
            }
            ClsGestioneMessaggi.GeneraErrore(null, "", domanda, ClsStrutture.enumTipoErrore.ATTENZIONE);
            return ClsGestioneMessaggi.DialogResultBF.No;
        }
    }
}
