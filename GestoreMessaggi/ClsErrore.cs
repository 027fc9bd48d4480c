namespace GestoreMessaggi
{
    /// <summary>
    /// One message collected by ClsGestioneMessaggi (GeneraErrore or AddErrore): its final text,
    /// with the parameters of a clsErrori code already in place.
    /// </summary>
    public class ClsErrore
    {
        private string _Descrizione = string.Empty;
        public string Descrizione
        {
            get { return _Descrizione; }
            set { _Descrizione = value; }
        }
    }
}
