/*
 * Reads invoice-console rows from the FE_Consolle table, keeps one row's values in memory, and
 * exposes them as plain, string-formatted and never-null properties. The static finders build an
 * FE_Consolle_Query or FE_Consolle_QueryTop, add equality, IN or caller-supplied filter
 * conditions, and return the matching collection. Every finder returns null instead of an empty
 * collection, so callers must null-check the result before counting or indexing it. GetMaxCodice
 * runs raw SQL through BranotorSql to read the highest ID_Record. The _IsNew flag connects this
 * half of the class with the generated half, where it decides between insert and update on save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Utility;
using System.Reflection;


namespace DB
{
    public partial class FE_Consolle : EntityGeneric
    {
        // Data members
        private int? _ID_Record;
        private int? _CodiceCategoria;
        private int? _ChiaveRecordCategoria;
        private string _CodiceDitta;
        private string _CodiceDittaImprontaInformatica;
        private string _StatoCodice;
        private string _StatoSDI;
        private string _StatoPA;
        private string _NomeFileOriginale;
        private string _IdSdi;
        private DateTime? _DataInvioSdi;
        private DateTime? _DataPresaInCaricoPA;
        private string _U_MsgIdPec;
        private DateTime? _DataGenerazioneXML;
        private string _Note;
        private DateTime? _DocData;
        private string _DocNum;
        private string _DocTipo;
        private string _DocCliente;
        private string _DocClienteRagioneSociale;
        private string _DocSerie;
        private string _LoginModStatoManuale;
        private string _TipoArchiviazione;
        private string _StatoDocEasy;
        /// <summary>
        /// Tells Save and GetSaveCommand whether to issue an INSERT or an UPDATE; it is true for
        /// objects built in memory and false for objects read from the database.
        /// </summary>
        private bool _IsNew;

        /// <summary>
        /// A freshly constructed object counts as not yet stored, so a later Save inserts it;
        /// GetByReaderRow sets the flag to false after loading.
        /// </summary>
        public FE_Consolle()
        {
            _IsNew = true;
        }


        // Class access properties for get by inner query
        public static FE_Consolle_Collection GetAllCollection(int? top, Object par_CodiceDitta, List<ClsFiltroFatturaElettronica> lFiltriFe)
        {
            // The TOP-capable query is used so the top argument can cap the row count; the base
            // condition limits results to a single company.
            FE_Consolle_QueryTop qry = new FE_Consolle_QueryTop();
            qry.AddWhereUguale(FE_Consolle.Columns.CodiceDitta, par_CodiceDitta);
            // Newest records come first because the highest ID_Record sorts first, so a TOP cap
            // keeps the most recent rows.
            qry.AddOrderByDesc(FE_Consolle.Columns.ID_Record);

            //parte filtri
            if (lFiltriFe != null)
            {


                // Each filter is applied in list order and calls one query method by name, so
                // several filters on the same query combine into one WHERE clause built by that
                // query.
                for (int filtri = 0; filtri < lFiltriFe.Count; filtri++)
                {

                    // The argument list is built to match the target method's signature: column
                    // name, then value, plus a second value only for the between filter.
                    List<object> paramList = new List<object> { };
                    paramList.Add(lFiltriFe[filtri].Campo.ToString());
                    paramList.Add(lFiltriFe[filtri].Value);
                    // The comparison trims and upper-cases both names, so a filter counts as a
                    // between filter only when its TipoFiltro text equals AddWhereBetween
                    // regardless of case; any other type gets two arguments.
                    if (lFiltriFe[filtri].TipoFiltro.ToString().Trim().ToUpper() == TipoFiltro.AddWhereBetween.ToString().Trim().ToUpper())
                    {
                        paramList.Add(lFiltriFe[filtri].Value1);
                    }
                    // GetMethod looks up by name alone, so the filter type's text must exactly
                    // match one public method of the query class, with matching case. If no method
                    // has that name, metodo is null and Invoke throws; if several overloads share
                    // it, GetMethod throws AmbiguousMatchException.
                    MethodInfo metodo = qry.GetType().GetMethod(lFiltriFe[filtri].TipoFiltro.ToString());
                    // Invoke passes the arguments positionally, so the number and types of values
                    // in paramList must fit the chosen method; otherwise reflection throws before
                    // any SQL runs.
                    metodo.Invoke(qry, paramList.ToArray());

                }
            }

            // A null or non-positive top returns every matching row.
            FE_Consolle_Collection coll = qry.GetCollection(top);
            if (coll.Count > 0)
                return coll;
            else
                return null;
        }

        /// <summary>
        /// Finds rows by the company fingerprint code only, with no company filter and no ordering,
        /// so the order of rows is whatever the query produces.
        /// </summary>
        public static FE_Consolle_Collection GetByCodiceDittaImprontaInformatica(Object par_CodiceDittaImprontaInformatica)
        {
            FE_Consolle_Query qry = new FE_Consolle_Query();
            qry.AddWhereUguale(FE_Consolle.Columns.CodiceDittaImprontaInformatica, par_CodiceDittaImprontaInformatica);

            FE_Consolle_Collection coll = qry.GetCollection();
            if (coll.Count > 0)
                return coll;
            else
                return null;
        }

        /// <summary>
        /// Does the same as GetAllCollection with no extra filters: rows for one company, newest
        /// first, optionally capped at top rows.
        /// </summary>
        public static FE_Consolle_Collection GetByCodiceDitta(Object par_CodiceDitta, int? top)
        {

            FE_Consolle_QueryTop qry = new FE_Consolle_QueryTop();
            qry.AddWhereUguale(FE_Consolle.Columns.CodiceDitta, par_CodiceDitta);
            qry.AddOrderByDesc(FE_Consolle.Columns.ID_Record);

            FE_Consolle_Collection coll = qry.GetCollection(top);
            if (coll.Count > 0)
                return coll;
            else
                return null;
        }

        /// <summary>
        /// Looks up rows by original file name within one company; the same file name may exist for
        /// other companies without matching.
        /// </summary>
        public static FE_Consolle_Collection GetByNomeFile(Object par_NomeFileOriginale,string par_codiceDitta)
        {
            FE_Consolle_Query qry = new FE_Consolle_Query();
            qry.AddWhereUguale(FE_Consolle.Columns.NomeFileOriginale, par_NomeFileOriginale);
            qry.AddWhereUguale(FE_Consolle.Columns.CodiceDitta, par_codiceDitta);

            FE_Consolle_Collection coll = qry.GetCollection();
            if (coll.Count > 0)
                return coll;
            else
                return null;
        }


        /// <summary>
        /// Looks up rows by the mail message id, again restricted to one company.
        /// </summary>
        public static FE_Consolle_Collection GetByU_MsgIdPec(Object par_U_MsgIdPe, string par_codiceDitta)
        {
            FE_Consolle_Query qry = new FE_Consolle_Query();
            qry.AddWhereUguale(FE_Consolle.Columns.U_MsgIdPec, par_U_MsgIdPe);
            qry.AddWhereUguale(FE_Consolle.Columns.CodiceDitta, par_codiceDitta);

            FE_Consolle_Collection coll = qry.GetCollection();
            if (coll.Count > 0)
                return coll;
            else
                return null;
        }


        public static FE_Consolle_Collection GetStatoNonFinale(  )
        {
            FE_Consolle_Query qry = new FE_Consolle_Query();


            // Keeps rows whose StatoCodice is one of these three codes, across all companies,
            // because no CodiceDitta condition is added.
            string[] NonFinali = new string[3];
           NonFinali[0] = "MAN" ;
           NonFinali[1] =  "INV" ;
           NonFinali[2] = "CON";
            qry.AddWhereIn(FE_Consolle.Columns.StatoCodice,NonFinali );

            FE_Consolle_Collection coll = qry.GetCollection();
            if (coll.Count > 0)
                return coll;
            else
                return null;
        }

        /// <summary>
        /// Narrows to one company, category and record key and returns only the first match. If
        /// more than one row fits, the rest are silently ignored.
        /// </summary>
        public static FE_Consolle GetByCodDoc(Object par_CodiceDitta, Object par_CodiceCategoria,  Object par_ChiaveRecordCategoria )
        {
            FE_Consolle_Query qry = new FE_Consolle_Query();
            qry.AddWhereUguale(FE_Consolle.Columns.CodiceDitta, par_CodiceDitta);
            qry.AddWhereUguale(FE_Consolle.Columns.CodiceCategoria, par_CodiceCategoria);
            qry.AddWhereUguale(FE_Consolle.Columns.ChiaveRecordCategoria, par_ChiaveRecordCategoria);

            FE_Consolle_Collection coll = qry.GetCollection();
            if (coll.Count > 0)
                return coll[0];
            else
                return null;
        }

        /// <summary>
        /// Reads the largest ID_Record in the whole table through a raw SQL string rather than the
        /// query builder.
        /// </summary>
        public static int GetMaxCodice()
        {
            string sqlUltimaFe;
            sqlUltimaFe = "SELECT max(ID_Record) AS massimo FROM  [FE_Consolle] ";

            DataTable dt = BranotorSql.ExecuteReader(sqlUltimaFe);
            int massimo=0;
            string str_max = "";

            // On an empty table MAX returns NULL, which ToString turns into an empty string;
            // TryParse then fails and massimo stays 0. For example, with rows numbered 1 to 42,
            // str_max is "42" and the method returns 42.
            if (dt != null && dt.Rows.Count > 0)
            {
                str_max = dt.Rows[0]["massimo"].ToString();

                int.TryParse(str_max, out massimo);

            }

            return massimo;
            
        }


        // Data properties


        public int? ID_Record
        {
            get
            {
                return _ID_Record;
            }
            set
            {
                _ID_Record = value;
            }
        }
        public int? CodiceCategoria
        {
            get
            {
                return _CodiceCategoria;
            }
            set
            {
                _CodiceCategoria = value;
            }
        }
        public int? ChiaveRecordCategoria
        {
            get
            {
                return _ChiaveRecordCategoria;
            }
            set
            {
                _ChiaveRecordCategoria = value;
            }
        }
        public string CodiceDitta
        {
            get
            {
                return _CodiceDitta;
            }
            set
            {
                _CodiceDitta = value;
            }
        }
        public string CodiceDittaImprontaInformatica
        {
            get
            {
                return _CodiceDittaImprontaInformatica;
            }
            set
            {
                _CodiceDittaImprontaInformatica = value;
            }
        }
        public string StatoCodice
        {
            get
            {
                return _StatoCodice;
            }
            set
            {
                _StatoCodice = value;
            }
        }
        public string StatoSDI
        {
            get
            {
                return _StatoSDI;
            }
            set
            {
                _StatoSDI = value;
            }
        }
        public string StatoPA
        {
            get
            {
                return _StatoPA;
            }
            set
            {
                _StatoPA = value;
            }
        }
        public string NomeFileOriginale
        {
            get
            {
                return _NomeFileOriginale;
            }
            set
            {
                _NomeFileOriginale = value;
            }
        }
        public string IdSdi
        {
            get
            {
                return _IdSdi;
            }
            set
            {
                _IdSdi = value;
            }
        }
        public DateTime? DataInvioSdi
        {
            get
            {
                return _DataInvioSdi;
            }
            set
            {
                _DataInvioSdi = value;
            }
        }
        /// <summary>
        /// Shares the backing field with DataInvioSdi, so setting this string also changes the
        /// DateTime property; the text format is whatever BranotorConvert uses. The other _Str
        /// properties work the same way.
        /// </summary>
        public String DataInvioSdi_Str
        {
            get
            {
                return BranotorConvert.ToDataString(_DataInvioSdi);
            }
            set
            {
                _DataInvioSdi = BranotorConvert.ToDatetimeOrNull(value);
            }
        }
        public DateTime? DataPresaInCaricoPA
        {
            get
            {
                return _DataPresaInCaricoPA;
            }
            set
            {
                _DataPresaInCaricoPA = value;
            }
        }
        public String DataPresaInCaricoPA_Str
        {
            get
            {
                return BranotorConvert.ToDataString(_DataPresaInCaricoPA);
            }
            set
            {
                _DataPresaInCaricoPA = BranotorConvert.ToDatetimeOrNull(value);
            }
        }
        public string U_MsgIdPec
        {
            get
            {
                return _U_MsgIdPec;
            }
            set
            {
                _U_MsgIdPec = value;
            }
        }
        public DateTime? DataGenerazioneXML
        {
            get
            {
                return _DataGenerazioneXML;
            }
            set
            {
                _DataGenerazioneXML = value;
            }
        }
        public String DataGenerazioneXML_Str
        {
            get
            {
                return BranotorConvert.ToDataString(_DataGenerazioneXML);
            }
            set
            {
                _DataGenerazioneXML = BranotorConvert.ToDatetimeOrNull(value);
            }
        }
        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                _Note = value;
            }
        }
        public DateTime? DocData
        {
            get
            {
                return _DocData;
            }
            set
            {
                _DocData = value;
            }
        }
        public String DocData_Str
        {
            get
            {
                return BranotorConvert.ToDataString(_DocData);
            }
            set
            {
                _DocData = BranotorConvert.ToDatetimeOrNull(value);
            }
        }
        public string DocNum
        {
            get
            {
                return _DocNum;
            }
            set
            {
                _DocNum = value;
            }
        }
        public string DocTipo
        {
            get
            {
                return _DocTipo;
            }
            set
            {
                _DocTipo = value;
            }
        }
        public string DocCliente
        {
            get
            {
                return _DocCliente;
            }
            set
            {
                _DocCliente = value;
            }
        }
        public string DocClienteRagioneSociale
        {
            get
            {
                return _DocClienteRagioneSociale;
            }
            set
            {
                _DocClienteRagioneSociale = value;
            }
        }
        public string DocSerie
        {
            get
            {
                return _DocSerie;
            }
            set
            {
                _DocSerie = value;
            }
        }
        public string LoginModStatoManuale
        {
            get
            {
                return _LoginModStatoManuale;
            }
            set
            {
                _LoginModStatoManuale = value;
            }
        }
        public string TipoArchiviazione
        {
            get
            {
                return _TipoArchiviazione;
            }
            set
            {
                _TipoArchiviazione = value;
            }
        }
        public string StatoDocEasy
        {
            get
            {
                return _StatoDocEasy;
            }
            set
            {
                _StatoDocEasy = value;
            }
        }

   
        // Poperties for handling null values

        public int NN_ID_Record
        {
            // The NN_ properties give callers a non-nullable value. Converting a null boxed int?
            // with Convert.ToInt32(object) yields 0 without an exception, so 0 stands for both a
            // missing value and a stored zero.
            get
            {
                try
                {
                    return Convert.ToInt32(this._ID_Record);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_CodiceCategoria
        {
            get
            {
                try
                {
                    return Convert.ToInt32(this._CodiceCategoria);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_ChiaveRecordCategoria
        {
            get
            {
                try
                {
                    return Convert.ToInt32(this._ChiaveRecordCategoria);
                }
                catch
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Convert.ToDateTime(object) returns DateTime.MinValue for a null argument, so a null date
        /// yields DateTime.MinValue. The 1900-01-01 value is returned only when the conversion
        /// throws.
        /// </summary>
        public DateTime NN_DataInvioSdi
        {
            get
            {
                try
                {
                    return Convert.ToDateTime(this._DataInvioSdi);
                }
                catch
                {
                    return new DateTime(1900, 1, 1);
                }
            }
        }
        public DateTime NN_DataPresaInCaricoPA
        {
            get
            {
                try
                {
                    return Convert.ToDateTime(this._DataPresaInCaricoPA);
                }
                catch
                {
                    return new DateTime(1900, 1, 1);
                }
            }
        }
        public DateTime NN_DataGenerazioneXML
        {
            get
            {
                try
                {
                    return Convert.ToDateTime(this._DataGenerazioneXML);
                }
                catch
                {
                    return new DateTime(1900, 1, 1);
                }
            }
        }
        public DateTime NN_DocData
        {
            get
            {
                try
                {
                    return Convert.ToDateTime(this._DocData);
                }
                catch
                {
                    return new DateTime(1900, 1, 1);
                }
            }
        }

        /// <summary>
        /// Callers can set this to false after a successful Insert, so that later Save calls update
        /// the row instead of inserting it again.
        /// </summary>
        public bool IsNew
        {
            get
            {
                return this._IsNew;
            }
            set
            {
                this._IsNew = value;
            }
        }

    }

        

}
