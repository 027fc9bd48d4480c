namespace GestoreFramework
{
    /// <summary>
    /// Classe per la gestione dei dati.
    /// </summary>
    public class ClsDati
    {
        /// <summary>
        /// Both values are kept exactly as assigned; null or empty text is accepted, and nothing
        /// checks that the value matches its field name.
        /// </summary>
        private string nomeCampo;
        private string valoreCampo;

        /// <summary>
        /// Definisce il nome del campo.
        /// </summary>
        public string NomeCampo
        {
            get { return nomeCampo; }
            set { nomeCampo = value; }
        }

        /// <summary>
        ///  Definisce il valore del campo.
        /// </summary>
        public string ValoreCampo
        {
            get { return valoreCampo; }
            set { valoreCampo = value; }
        }
    }
}
