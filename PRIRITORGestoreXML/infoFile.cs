namespace PRIRITORGestoreXML
{
    /// <summary>
    /// Un file archiviato dalle funzioni di archiviazione tramite XML: la categoria e la chiave
    /// del documento creato, e il file di partenza.
    /// </summary>
    public class infoFile
    {
        public int codCategoria;
        public int chiaveRecord;
        public string pathFile;
    }
}
