/*
 * Pairs a StrutturaProspettive record with its string value. Both properties simply get and set
 * their backing fields with no checks, so either stays null until a caller assigns it.
 */
namespace DB
{
	public class ClsValoriCorpoCategoria
    { 
        private StrutturaProspettive recordStutturaProspettive;
        private string valore;
        
        public StrutturaProspettive RecordStutturaProspettive
        {
            get {
                return recordStutturaProspettive;
            }
            set {
                this.recordStutturaProspettive = value;
            }
        }
        
		public string Valore
        {
            get {
                return this.valore;
            }
            set {
                this.valore = value;
            }
        }
    }
}
