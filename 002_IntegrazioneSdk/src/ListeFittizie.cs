/*
 * Three plain data holders, each with get/set properties over private fields and no logic or
 * validation; integer members default to 0 and string members to null until assigned.
 */
namespace IntegrazioneSdk
{
    /// <summary>
    /// Holds a category code, its description text and a record count kept in numRecord.
    /// </summary>
    public class Categorie
    {

        private int _intCodiceCategoria;
        private string _strDescCategoria;
        private int _intnumRecord;

        public int CodiceCategoria
        {
            get { return _intCodiceCategoria; }
            set { _intCodiceCategoria = value; }
        }

        public string DescCategoria
        {
            get { return _strDescCategoria; }
            set { _strDescCategoria = value; }
        }

        public int numRecord
        {
            get { return _intnumRecord; }
            set { _intnumRecord = value; }
        }


    }
    /// <summary>
    /// Pairs a category code with a document id, both plain ints with no checks.
    /// </summary>
    public class DocumentoGow
    {

        private int _intCodCategoria;
        private int _intIdDocumento;

        public int CodCategoria
        {
            get { return _intCodCategoria; }
            set { _intCodCategoria = value; }
        }

        public int IdDocumento
        {
            get { return _intIdDocumento; }
            set { _intIdDocumento = value; }
        }

    }
    /// <summary>
    /// Holds an article code and a description as two independent strings.
    /// </summary>
    public class ArticoliGow
    {


        private string _strCodArticolo;
        private string _strDescArticolo;

       
        public string CodArticolo
        {
            get { return _strCodArticolo; }
            set { _strCodArticolo = value; }
        }
        public string DescArticolo
        {
            get { return _strDescArticolo; }
            set { _strDescArticolo = value; }
        }



    }
}
