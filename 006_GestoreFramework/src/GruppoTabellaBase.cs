


/*
 * Holds one group that a table has been placed in, as a plain code and description pair. It has no
 * lookup, conversion or validation logic and only passes an optional sender on to Cls_Base.
 */
namespace GestoreFramework
{
    /// <summary>
    /// Racchiude i gruppi in cui una tabella è stata inserita
    /// </summary>
    public class GruppoTabellaBase : Cls_Base
    {
        private const string NomeClasse = "GruppoTabellaBase";

        private int codice;
        private string descrizione;

        public GruppoTabellaBase()
            : base()
        {

        }
        public GruppoTabellaBase(object sender)
            : base(sender)
        {
        }

        public int Codice
        {
            get { return codice; }
            set { codice = value; }
        }

        public string Descrizione
        {
            get { return descrizione; }
            set { descrizione = value; }
        }

    }
}
