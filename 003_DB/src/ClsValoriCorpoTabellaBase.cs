/*
 * Pairs a CampiTabella record with its string value. The two properties only read and write their
 * backing fields with no checks, so either stays null until a caller assigns it.
 */
namespace DB
{
	public class ClsValoriCorpoTabellaBase
    {
        private CampiTabella recordCampiTabella;
        private string valore;
        
        public CampiTabella RecordCampiTabella
        {
            get
            {
                return recordCampiTabella;
            }
            set
            {
                this.recordCampiTabella = value;
            }
        }

        public string Valore
        {
            get
            {
                return this.valore;
            }
            set
            {
                this.valore = value;
            }
        }
    }
}
