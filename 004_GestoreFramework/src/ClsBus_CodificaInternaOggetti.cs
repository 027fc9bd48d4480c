namespace GestoreFramework
{
    /// <summary>
    /// Internal coding of ERP objects, read from DB.BUS_CodificaInternaOggetti as a list of 0 or 1 rows.
    /// </summary>
    public class ClsBus_CodificaInternaOggetti
    {
        public class ClsBus_CodificaInternaOggetti_Collection : System.Collections.Generic.List<DB.BUS_CodificaInternaOggetti>
        {
        }

        public static ClsBus_CodificaInternaOggetti_Collection GetByPk(string codOggetto, string tipologiaOggetto)
        {
            ClsBus_CodificaInternaOggetti_Collection coll = new ClsBus_CodificaInternaOggetti_Collection();
            DB.BUS_CodificaInternaOggetti riga = DB.BUS_CodificaInternaOggetti.GetByPk(codOggetto, tipologiaOggetto);
            if (riga != null)
                coll.Add(riga);
            return coll;
        }
    }
}
