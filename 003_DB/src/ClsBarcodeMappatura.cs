
/*
 * Pairs one Barcode_MappaturaTesta with one Barcode_MappaturaCorpo_Collection in a plain settable
 * container; nothing here loads, validates or saves them.
 */
namespace DB
{
    public class ClsBarcodeMappatura
    {
        private Barcode_MappaturaTesta testaDB;
        private Barcode_MappaturaCorpo_Collection lstCorpoDB;
        public Barcode_MappaturaTesta TestaDB
        {
            get { return testaDB; }
            set { testaDB = value; }
        }
        public Barcode_MappaturaCorpo_Collection LstCorpoDB
        {
            get { return lstCorpoDB; }
            set { lstCorpoDB = value; }
        }

        /// <summary>
        /// Both fields stay null until a caller assigns them.
        /// </summary>
        public ClsBarcodeMappatura()
        { }
    }
}
