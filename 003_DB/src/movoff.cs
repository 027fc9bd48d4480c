/*
 * Maps rows of the movoff table to objects and back. Each private field holds one column, with a
 * default set both by its initializer and by the constructor. GetByDataReader opens a connection,
 * runs a command and turns each row into an instance through GetByReaderRow, which marks it as not
 * new. Save, or GetSaveCommand, reads IsNew to choose between an INSERT and an UPDATE; both run
 * Verifica before AddParameters copies the fields into SQL parameters. The static Get* methods at
 * the end query movoff and the related testoff, leads and anagra tables by document key, sending
 * the command to BranotorSql.ExecuteReaderBus with a caller-supplied idDb.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
    public class movoff : EntityGeneric
    {
        /// <summary>
        /// First of the seven key fields (with _mo_tipork, _mo_anno, _mo_serie, _mo_numord,
        /// _mo_vers and _mo_riga). GetByPk filters on them, and Update and Delete put them in their
        /// WHERE clause. They start null and no default fills them, so a new instance needs them
        /// set before Insert, or AddParameters sends them as DBNull.
        /// </summary>
        private string _codditt;
        private string _mo_tipork;
        private short? _mo_anno;
        private string _mo_serie;
        private int? _mo_numord;
        private int? _mo_vers;
        private int? _mo_riga;
        /// <summary>
        /// Several string fields start as a single space rather than null, so an INSERT from a
        /// fresh instance writes " " instead of NULL. A single space is non-empty, so Verifica
        /// measures it and it passes every length limit there.
        /// </summary>
        private string _mo_codart = " ";
        private DateTime? _mo_datcons;
        private short? _mo_consggconf = 0;
        private string _mo_unmis;
        private string _mo_descr;
        /// <summary>
        /// Numeric fields with a 0 initializer are sent to the database as 0, not NULL, unless a
        /// caller sets them to null. A NULL read from the database also leaves the 0 in place,
        /// because GetByReaderRow skips DBNull columns.
        /// </summary>
        private decimal? _mo_colli = 0;
        private decimal? _mo_quant = 0;
        /// <summary>
        /// The one-character flag fields start at "C", "S" or "N". Verifica rejects anything longer
        /// than one character for them, and GetLength reports 1 for each.
        /// </summary>
        private string _mo_flevas = "C";
        private decimal? _mo_prezzo = 0;
        private decimal? _mo_scont1 = 0;
        private decimal? _mo_scont2 = 0;
        private decimal? _mo_scont3 = 0;
        private short? _mo_codiva = 0;
        private decimal? _mo_preziva = 0;
        private decimal? _mo_prezvalc = 0;
        private string _mo_note;
        private string _mo_stasino = "S";
        private decimal? _mo_prelist = 0;
        private string _mo_codcfam = " ";
        private decimal? _mo_valore = 0;
        private string _mo_desint;
        private string _mo_ump = " ";
        private string _mo_confermato = "N";
        private string _mo_rilasciato = "N";
        private decimal? _mo_misura1 = 0;
        private decimal? _mo_misura2 = 0;
        private decimal? _mo_misura3 = 0;
        /// <summary>
        /// The string is parsed with the it-IT culture, which reads day/month/year. Day and month
        /// are both 1 here, so the result is 1 January 1900 in any order. That is the same date the
        /// NN_ date properties return from their catch blocks.
        /// </summary>
        private DateTime? _mo_ultagg = System.DateTime.Parse("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
        /// <summary>
        /// The only numeric field whose default is 1 rather than 0. GetByReaderRow keeps this 1
        /// when the column is NULL, while NN_mo_perqta still returns 0 if the field itself is later
        /// set to null.
        /// </summary>
        private decimal? _mo_perqta = 1;
        private string _mo_flkit = " ";
        private int? _mo_ktriga = 0;
        private decimal? _mo_prezivav = 0;
        private decimal? _mo_valorev = 0;
        private decimal? _mo_scont4 = 0;
        private decimal? _mo_scont5 = 0;
        private decimal? _mo_scont6 = 0;
        private string _mo_flprznet = "N";
        private string _mo_flforf = "N";
        private string _mo_umprz = " ";
        private short? _mo_fase = 0;
        private int? _mo_codforn = 0;
        private decimal? _mo_costo = 0;
        private decimal? _mo_perrica = 0;
        /// <summary>
        /// Starts null. Verifica allows up to 255 characters here, the largest limit in the class.
        /// </summary>
        private string _mo_pathfile;
        private short? _mo_codtpro = 0;
        private string _mo_abband = "N";
        private DateTime? _mo_datconf;
        private short? _mo_codmsos = 0;
        private int? _mo_codattp = 0;
        private int? _mo_codrica = 0;
        private short? _mo_apriga = 0;
        /// <summary>
        /// True for an instance built with the constructor. It turns false only in GetByReaderRow
        /// or through the public IsNew setter. Save and GetSaveCommand read it to pick INSERT or
        /// UPDATE.
        /// </summary>
        private bool _IsNew = true;
        public string codditt
        {
            get
            {
                return _codditt;
            }
            set
            {
                _codditt = value;
            }
        }
        public string mo_tipork
        {
            get
            {
                return _mo_tipork;
            }
            set
            {
                _mo_tipork = value;
            }
        }
        public short? mo_anno
        {
            get
            {
                return _mo_anno;
            }
            set
            {
                _mo_anno = value;
            }
        }
        public string mo_serie
        {
            get
            {
                return _mo_serie;
            }
            set
            {
                _mo_serie = value;
            }
        }
        public int? mo_numord
        {
            get
            {
                return _mo_numord;
            }
            set
            {
                _mo_numord = value;
            }
        }
        public int? mo_vers
        {
            get
            {
                return _mo_vers;
            }
            set
            {
                _mo_vers = value;
            }
        }
        public int? mo_riga
        {
            get
            {
                return _mo_riga;
            }
            set
            {
                _mo_riga = value;
            }
        }
        public string mo_codart
        {
            get
            {
                return _mo_codart;
            }
            set
            {
                _mo_codart = value;
            }
        }
        public DateTime? mo_datcons
        {
            get
            {
                return _mo_datcons;
            }
            set
            {
                _mo_datcons = value;
            }
        }
        /// <summary>
        /// A string view over the same backing field as mo_datcons, so setting either property
        /// changes what the other returns. BranotorConvert does the conversion in both directions,
        /// and the setter stores whatever ToDatetimeOrNull returns. ColumnsFix lists this name
        /// apart from the real columns.
        /// </summary>
        public string mo_datcons_Str
        {
            get
            {
                return BranotorConvert.ToDataString(_mo_datcons);
            }
            set
            {
                _mo_datcons = BranotorConvert.ToDatetimeOrNull(value);
            }
        }
        public short? mo_consggconf
        {
            get
            {
                return _mo_consggconf;
            }
            set
            {
                _mo_consggconf = value;
            }
        }
        public string mo_unmis
        {
            get
            {
                return _mo_unmis;
            }
            set
            {
                _mo_unmis = value;
            }
        }
        public string mo_descr
        {
            get
            {
                return _mo_descr;
            }
            set
            {
                _mo_descr = value;
            }
        }
        public decimal? mo_colli
        {
            get
            {
                return _mo_colli;
            }
            set
            {
                _mo_colli = value;
            }
        }
        public decimal? mo_quant
        {
            get
            {
                return _mo_quant;
            }
            set
            {
                _mo_quant = value;
            }
        }
        public string mo_flevas
        {
            get
            {
                return _mo_flevas;
            }
            set
            {
                _mo_flevas = value;
            }
        }
        public decimal? mo_prezzo
        {
            get
            {
                return _mo_prezzo;
            }
            set
            {
                _mo_prezzo = value;
            }
        }
        public decimal? mo_scont1
        {
            get
            {
                return _mo_scont1;
            }
            set
            {
                _mo_scont1 = value;
            }
        }
        public decimal? mo_scont2
        {
            get
            {
                return _mo_scont2;
            }
            set
            {
                _mo_scont2 = value;
            }
        }
        public decimal? mo_scont3
        {
            get
            {
                return _mo_scont3;
            }
            set
            {
                _mo_scont3 = value;
            }
        }
        public short? mo_codiva
        {
            get
            {
                return _mo_codiva;
            }
            set
            {
                _mo_codiva = value;
            }
        }
        public decimal? mo_preziva
        {
            get
            {
                return _mo_preziva;
            }
            set
            {
                _mo_preziva = value;
            }
        }
        public decimal? mo_prezvalc
        {
            get
            {
                return _mo_prezvalc;
            }
            set
            {
                _mo_prezvalc = value;
            }
        }
        public string mo_note
        {
            get
            {
                return _mo_note;
            }
            set
            {
                _mo_note = value;
            }
        }
        public string mo_stasino
        {
            get
            {
                return _mo_stasino;
            }
            set
            {
                _mo_stasino = value;
            }
        }
        public decimal? mo_prelist
        {
            get
            {
                return _mo_prelist;
            }
            set
            {
                _mo_prelist = value;
            }
        }
        public string mo_codcfam
        {
            get
            {
                return _mo_codcfam;
            }
            set
            {
                _mo_codcfam = value;
            }
        }
        public decimal? mo_valore
        {
            get
            {
                return _mo_valore;
            }
            set
            {
                _mo_valore = value;
            }
        }
        public string mo_desint
        {
            get
            {
                return _mo_desint;
            }
            set
            {
                _mo_desint = value;
            }
        }
        public string mo_ump
        {
            get
            {
                return _mo_ump;
            }
            set
            {
                _mo_ump = value;
            }
        }
        public string mo_confermato
        {
            get
            {
                return _mo_confermato;
            }
            set
            {
                _mo_confermato = value;
            }
        }
        public string mo_rilasciato
        {
            get
            {
                return _mo_rilasciato;
            }
            set
            {
                _mo_rilasciato = value;
            }
        }
        public decimal? mo_misura1
        {
            get
            {
                return _mo_misura1;
            }
            set
            {
                _mo_misura1 = value;
            }
        }
        public decimal? mo_misura2
        {
            get
            {
                return _mo_misura2;
            }
            set
            {
                _mo_misura2 = value;
            }
        }
        public decimal? mo_misura3
        {
            get
            {
                return _mo_misura3;
            }
            set
            {
                _mo_misura3 = value;
            }
        }
        public DateTime? mo_ultagg
        {
            get
            {
                return _mo_ultagg;
            }
            set
            {
                _mo_ultagg = value;
            }
        }
        public string mo_ultagg_Str
        {
            get
            {
                return BranotorConvert.ToDataString(_mo_ultagg);
            }
            set
            {
                _mo_ultagg = BranotorConvert.ToDatetimeOrNull(value);
            }
        }
        public decimal? mo_perqta
        {
            get
            {
                return _mo_perqta;
            }
            set
            {
                _mo_perqta = value;
            }
        }
        public string mo_flkit
        {
            get
            {
                return _mo_flkit;
            }
            set
            {
                _mo_flkit = value;
            }
        }
        public int? mo_ktriga
        {
            get
            {
                return _mo_ktriga;
            }
            set
            {
                _mo_ktriga = value;
            }
        }
        public decimal? mo_prezivav
        {
            get
            {
                return _mo_prezivav;
            }
            set
            {
                _mo_prezivav = value;
            }
        }
        public decimal? mo_valorev
        {
            get
            {
                return _mo_valorev;
            }
            set
            {
                _mo_valorev = value;
            }
        }
        public decimal? mo_scont4
        {
            get
            {
                return _mo_scont4;
            }
            set
            {
                _mo_scont4 = value;
            }
        }
        public decimal? mo_scont5
        {
            get
            {
                return _mo_scont5;
            }
            set
            {
                _mo_scont5 = value;
            }
        }
        public decimal? mo_scont6
        {
            get
            {
                return _mo_scont6;
            }
            set
            {
                _mo_scont6 = value;
            }
        }
        public string mo_flprznet
        {
            get
            {
                return _mo_flprznet;
            }
            set
            {
                _mo_flprznet = value;
            }
        }
        public string mo_flforf
        {
            get
            {
                return _mo_flforf;
            }
            set
            {
                _mo_flforf = value;
            }
        }
        public string mo_umprz
        {
            get
            {
                return _mo_umprz;
            }
            set
            {
                _mo_umprz = value;
            }
        }
        public short? mo_fase
        {
            get
            {
                return _mo_fase;
            }
            set
            {
                _mo_fase = value;
            }
        }
        public int? mo_codforn
        {
            get
            {
                return _mo_codforn;
            }
            set
            {
                _mo_codforn = value;
            }
        }
        public decimal? mo_costo
        {
            get
            {
                return _mo_costo;
            }
            set
            {
                _mo_costo = value;
            }
        }
        public decimal? mo_perrica
        {
            get
            {
                return _mo_perrica;
            }
            set
            {
                _mo_perrica = value;
            }
        }
        public string mo_pathfile
        {
            get
            {
                return _mo_pathfile;
            }
            set
            {
                _mo_pathfile = value;
            }
        }
        public short? mo_codtpro
        {
            get
            {
                return _mo_codtpro;
            }
            set
            {
                _mo_codtpro = value;
            }
        }
        public string mo_abband
        {
            get
            {
                return _mo_abband;
            }
            set
            {
                _mo_abband = value;
            }
        }
        public DateTime? mo_datconf
        {
            get
            {
                return _mo_datconf;
            }
            set
            {
                _mo_datconf = value;
            }
        }
        /// <summary>
        /// Same pattern as mo_datcons_Str, over _mo_datconf. That field starts null, so the getter
        /// converts a null date until one is assigned.
        /// </summary>
        public string mo_datconf_Str
        {
            get
            {
                return BranotorConvert.ToDataString(_mo_datconf);
            }
            set
            {
                _mo_datconf = BranotorConvert.ToDatetimeOrNull(value);
            }
        }
        public short? mo_codmsos
        {
            get
            {
                return _mo_codmsos;
            }
            set
            {
                _mo_codmsos = value;
            }
        }
        public int? mo_codattp
        {
            get
            {
                return _mo_codattp;
            }
            set
            {
                _mo_codattp = value;
            }
        }
        public int? mo_codrica
        {
            get
            {
                return _mo_codrica;
            }
            set
            {
                _mo_codrica = value;
            }
        }
        public short? mo_apriga
        {
            get
            {
                return _mo_apriga;
            }
            set
            {
                _mo_apriga = value;
            }
        }
        /// <summary>
        /// _mo_anno is a short?, so this call binds to Convert.ToInt16(object). A null field is
        /// boxed as a null reference, and Convert returns 0 for it without throwing. A missing year
        /// and a real 0 therefore look the same here, and the catch is reached only if the
        /// conversion throws.
        /// </summary>
        public short NN_mo_anno
        {
            get
            {
                try
                {
                    return System.Convert.ToInt16(_mo_anno);
                }
                catch
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Same pattern for int? key fields. A null mo_numord boxes to null and Convert.ToInt32
        /// returns 0, so callers can't tell an unset order number from 0 through this property.
        /// </summary>
        public int NN_mo_numord
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_mo_numord);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_mo_vers
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_mo_vers);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_mo_riga
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_mo_riga);
                }
                catch
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Convert.ToDateTime(object) returns DateTime.MinValue (1 January of year 1) for a null
        /// argument. A null _mo_datcons therefore yields MinValue, not the 1900 date in the catch;
        /// that date appears only if the conversion throws.
        /// </summary>
        public DateTime NN_mo_datcons
        {
            get
            {
                try
                {
                    return System.Convert.ToDateTime(_mo_datcons);
                }
                catch
                {
                    return new DateTime(1900, 1, 1);
                }
            }
        }
        public short NN_mo_consggconf
        {
            get
            {
                try
                {
                    return System.Convert.ToInt16(_mo_consggconf);
                }
                catch
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Convert.ToDecimal(object) returns 0 for null, so an unset decimal field reads as 0. The
        /// same holds for every decimal NN_ property below.
        /// </summary>
        public decimal NN_mo_colli
        {
            get
            {
                try
                {
                    return System.Convert.ToDecimal(_mo_colli);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public decimal NN_mo_quant
        {
            get
            {
                try
                {
                    return System.Convert.ToDecimal(_mo_quant);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public decimal NN_mo_prezzo
        {
            get
            {
                try
                {
                    return System.Convert.ToDecimal(_mo_prezzo);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public decimal NN_mo_scont1
        {
            get
            {
                try
                {
                    return System.Convert.ToDecimal(_mo_scont1);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public decimal NN_mo_scont2
        {
            get
            {
                try
                {
                    return System.Convert.ToDecimal(_mo_scont2);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public decimal NN_mo_scont3
        {
            get
            {
                try
                {
                    return System.Convert.ToDecimal(_mo_scont3);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public short NN_mo_codiva
        {
            get
            {
                try
                {
                    return System.Convert.ToInt16(_mo_codiva);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public decimal NN_mo_preziva
        {
            get
            {
                try
                {
                    return System.Convert.ToDecimal(_mo_preziva);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public decimal NN_mo_prezvalc
        {
            get
            {
                try
                {
                    return System.Convert.ToDecimal(_mo_prezvalc);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public decimal NN_mo_prelist
        {
            get
            {
                try
                {
                    return System.Convert.ToDecimal(_mo_prelist);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public decimal NN_mo_valore
        {
            get
            {
                try
                {
                    return System.Convert.ToDecimal(_mo_valore);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public decimal NN_mo_misura1
        {
            get
            {
                try
                {
                    return System.Convert.ToDecimal(_mo_misura1);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public decimal NN_mo_misura2
        {
            get
            {
                try
                {
                    return System.Convert.ToDecimal(_mo_misura2);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public decimal NN_mo_misura3
        {
            get
            {
                try
                {
                    return System.Convert.ToDecimal(_mo_misura3);
                }
                catch
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// A fresh instance returns 1 January 1900 from the field's default. After mo_ultagg is set
        /// to null, it returns DateTime.MinValue instead, as with NN_mo_datcons.
        /// </summary>
        public DateTime NN_mo_ultagg
        {
            get
            {
                try
                {
                    return System.Convert.ToDateTime(_mo_ultagg);
                }
                catch
                {
                    return new DateTime(1900, 1, 1);
                }
            }
        }
        /// <summary>
        /// A null field gives 0 here, not the default of 1. For example, after mo_perqta = null,
        /// NN_mo_perqta returns 0, while a freshly built instance returns 1.
        /// </summary>
        public decimal NN_mo_perqta
        {
            get
            {
                try
                {
                    return System.Convert.ToDecimal(_mo_perqta);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_mo_ktriga
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_mo_ktriga);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public decimal NN_mo_prezivav
        {
            get
            {
                try
                {
                    return System.Convert.ToDecimal(_mo_prezivav);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public decimal NN_mo_valorev
        {
            get
            {
                try
                {
                    return System.Convert.ToDecimal(_mo_valorev);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public decimal NN_mo_scont4
        {
            get
            {
                try
                {
                    return System.Convert.ToDecimal(_mo_scont4);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public decimal NN_mo_scont5
        {
            get
            {
                try
                {
                    return System.Convert.ToDecimal(_mo_scont5);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public decimal NN_mo_scont6
        {
            get
            {
                try
                {
                    return System.Convert.ToDecimal(_mo_scont6);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public short NN_mo_fase
        {
            get
            {
                try
                {
                    return System.Convert.ToInt16(_mo_fase);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_mo_codforn
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_mo_codforn);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public decimal NN_mo_costo
        {
            get
            {
                try
                {
                    return System.Convert.ToDecimal(_mo_costo);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public decimal NN_mo_perrica
        {
            get
            {
                try
                {
                    return System.Convert.ToDecimal(_mo_perrica);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public short NN_mo_codtpro
        {
            get
            {
                try
                {
                    return System.Convert.ToInt16(_mo_codtpro);
                }
                catch
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// _mo_datconf starts null, so on a new instance this returns DateTime.MinValue until a
        /// date is assigned.
        /// </summary>
        public DateTime NN_mo_datconf
        {
            get
            {
                try
                {
                    return System.Convert.ToDateTime(_mo_datconf);
                }
                catch
                {
                    return new DateTime(1900, 1, 1);
                }
            }
        }
        public short NN_mo_codmsos
        {
            get
            {
                try
                {
                    return System.Convert.ToInt16(_mo_codmsos);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_mo_codattp
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_mo_codattp);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_mo_codrica
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_mo_codrica);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public short NN_mo_apriga
        {
            get
            {
                try
                {
                    return System.Convert.ToInt16(_mo_apriga);
                }
                catch
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Each constant's value equals the movoff column name, so callers can name a column, for
        /// example for ordering or a filter, without a string literal. Renaming a column means
        /// changing the constant's value, the SQL strings and GetByReaderRow together.
        /// </summary>
        public struct Columns
        {
            public const string codditt = "codditt";
            public const string mo_tipork = "mo_tipork";
            public const string mo_anno = "mo_anno";
            public const string mo_serie = "mo_serie";
            public const string mo_numord = "mo_numord";
            public const string mo_vers = "mo_vers";
            public const string mo_riga = "mo_riga";
            public const string mo_codart = "mo_codart";
            public const string mo_datcons = "mo_datcons";
            public const string mo_consggconf = "mo_consggconf";
            public const string mo_unmis = "mo_unmis";
            public const string mo_descr = "mo_descr";
            public const string mo_colli = "mo_colli";
            public const string mo_quant = "mo_quant";
            public const string mo_flevas = "mo_flevas";
            public const string mo_prezzo = "mo_prezzo";
            public const string mo_scont1 = "mo_scont1";
            public const string mo_scont2 = "mo_scont2";
            public const string mo_scont3 = "mo_scont3";
            public const string mo_codiva = "mo_codiva";
            public const string mo_preziva = "mo_preziva";
            public const string mo_prezvalc = "mo_prezvalc";
            public const string mo_note = "mo_note";
            public const string mo_stasino = "mo_stasino";
            public const string mo_prelist = "mo_prelist";
            public const string mo_codcfam = "mo_codcfam";
            public const string mo_valore = "mo_valore";
            public const string mo_desint = "mo_desint";
            public const string mo_ump = "mo_ump";
            public const string mo_confermato = "mo_confermato";
            public const string mo_rilasciato = "mo_rilasciato";
            public const string mo_misura1 = "mo_misura1";
            public const string mo_misura2 = "mo_misura2";
            public const string mo_misura3 = "mo_misura3";
            public const string mo_ultagg = "mo_ultagg";
            public const string mo_perqta = "mo_perqta";
            public const string mo_flkit = "mo_flkit";
            public const string mo_ktriga = "mo_ktriga";
            public const string mo_prezivav = "mo_prezivav";
            public const string mo_valorev = "mo_valorev";
            public const string mo_scont4 = "mo_scont4";
            public const string mo_scont5 = "mo_scont5";
            public const string mo_scont6 = "mo_scont6";
            public const string mo_flprznet = "mo_flprznet";
            public const string mo_flforf = "mo_flforf";
            public const string mo_umprz = "mo_umprz";
            public const string mo_fase = "mo_fase";
            public const string mo_codforn = "mo_codforn";
            public const string mo_costo = "mo_costo";
            public const string mo_perrica = "mo_perrica";
            public const string mo_pathfile = "mo_pathfile";
            public const string mo_codtpro = "mo_codtpro";
            public const string mo_abband = "mo_abband";
            public const string mo_datconf = "mo_datconf";
            public const string mo_codmsos = "mo_codmsos";
            public const string mo_codattp = "mo_codattp";
            public const string mo_codrica = "mo_codrica";
            public const string mo_apriga = "mo_apriga";
        }
        /// <summary>
        /// These values are the names of the three *_Str properties. None of them is a movoff
        /// column, and no SQL in this class uses them.
        /// </summary>
        public struct ColumnsFix
        {
            public const string mo_datcons_Str = "mo_datcons_Str";
            public const string mo_ultagg_Str = "mo_ultagg_Str";
            public const string mo_datconf_Str = "mo_datconf_Str";
        }
        /// <summary>
        /// The public setter lets a caller that built an instance by hand, with the key of an
        /// existing row, set IsNew to false so that Save sends an UPDATE instead of an INSERT.
        /// </summary>
        public bool IsNew
        {
            get
            {
                return _IsNew;
            }
            set
            {
                _IsNew = value;
            }
        }
        /// <summary>
        /// The body assigns the same values as the field initializers. Initializers run before the
        /// constructor body, so these assignments are the final ones. Changing a default needs both
        /// places kept in step, or the constructor value wins silently.
        /// </summary>
        public movoff() : base()
        {
            _IsNew = true;
            _mo_codart = " ";
            _mo_consggconf = 0;
            _mo_colli = 0;
            _mo_quant = 0;
            _mo_flevas = "C";
            _mo_prezzo = 0;
            _mo_scont1 = 0;
            _mo_scont2 = 0;
            _mo_scont3 = 0;
            _mo_codiva = 0;
            _mo_preziva = 0;
            _mo_prezvalc = 0;
            _mo_stasino = "S";
            _mo_prelist = 0;
            _mo_codcfam = " ";
            _mo_valore = 0;
            _mo_ump = " ";
            _mo_confermato = "N";
            _mo_rilasciato = "N";
            _mo_misura1 = 0;
            _mo_misura2 = 0;
            _mo_misura3 = 0;
            _mo_ultagg = System.DateTime.Parse("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
            _mo_perqta = 1;
            _mo_flkit = " ";
            _mo_ktriga = 0;
            _mo_prezivav = 0;
            _mo_valorev = 0;
            _mo_scont4 = 0;
            _mo_scont5 = 0;
            _mo_scont6 = 0;
            _mo_flprznet = "N";
            _mo_flforf = "N";
            _mo_umprz = " ";
            _mo_fase = 0;
            _mo_codforn = 0;
            _mo_costo = 0;
            _mo_perrica = 0;
            _mo_codtpro = 0;
            _mo_abband = "N";
            _mo_codmsos = 0;
            _mo_codattp = 0;
            _mo_codrica = 0;
            _mo_apriga = 0;
        }
        /// <summary>
        /// Reads the reader's current row, so the caller must already have called Read and got
        /// true. The reader's command must return every column named below, because the indexer by
        /// name throws IndexOutOfRangeException for a column that is not in the result.
        /// </summary>
        private static movoff GetByReaderRow(System.Data.SqlClient.SqlDataReader rd)
        {
            movoff tb = new movoff();
            // A NULL column is skipped, so the field keeps its constructor default. For example, a
            // NULL mo_flevas reads back as "C", a NULL mo_perqta as 1, and a NULL mo_codart as "
            // ". Key columns and fields without a default stay null.
            if (!(rd["codditt"] == System.DBNull.Value))
                tb.codditt = System.Convert.ToString(rd["codditt"]);
            if (!(rd["mo_tipork"] == System.DBNull.Value))
                tb.mo_tipork = System.Convert.ToString(rd["mo_tipork"]);
            // Convert.ToInt16 needs a value that fits in a short. A value outside -32768..32767
            // throws OverflowException, which GetByDataReader rewraps.
            if (!(rd["mo_anno"] == System.DBNull.Value))
                tb.mo_anno = System.Convert.ToInt16(rd["mo_anno"]);
            if (!(rd["mo_serie"] == System.DBNull.Value))
                tb.mo_serie = System.Convert.ToString(rd["mo_serie"]);
            if (!(rd["mo_numord"] == System.DBNull.Value))
                tb.mo_numord = System.Convert.ToInt32(rd["mo_numord"]);
            if (!(rd["mo_vers"] == System.DBNull.Value))
                tb.mo_vers = System.Convert.ToInt32(rd["mo_vers"]);
            if (!(rd["mo_riga"] == System.DBNull.Value))
                tb.mo_riga = System.Convert.ToInt32(rd["mo_riga"]);
            if (!(rd["mo_codart"] == System.DBNull.Value))
                tb.mo_codart = System.Convert.ToString(rd["mo_codart"]);
            // DateTime values from the database go through unchanged. Unlike a new instance, a row
            // with NULL mo_datcons still yields null here, because the field has no default.
            if (!(rd["mo_datcons"] == System.DBNull.Value))
                tb.mo_datcons = System.Convert.ToDateTime(rd["mo_datcons"]);
            if (!(rd["mo_consggconf"] == System.DBNull.Value))
                tb.mo_consggconf = System.Convert.ToInt16(rd["mo_consggconf"]);
            if (!(rd["mo_unmis"] == System.DBNull.Value))
                tb.mo_unmis = System.Convert.ToString(rd["mo_unmis"]);
            if (!(rd["mo_descr"] == System.DBNull.Value))
                tb.mo_descr = System.Convert.ToString(rd["mo_descr"]);
            if (!(rd["mo_colli"] == System.DBNull.Value))
                tb.mo_colli = System.Convert.ToDecimal(rd["mo_colli"]);
            if (!(rd["mo_quant"] == System.DBNull.Value))
                tb.mo_quant = System.Convert.ToDecimal(rd["mo_quant"]);
            if (!(rd["mo_flevas"] == System.DBNull.Value))
                tb.mo_flevas = System.Convert.ToString(rd["mo_flevas"]);
            if (!(rd["mo_prezzo"] == System.DBNull.Value))
                tb.mo_prezzo = System.Convert.ToDecimal(rd["mo_prezzo"]);
            if (!(rd["mo_scont1"] == System.DBNull.Value))
                tb.mo_scont1 = System.Convert.ToDecimal(rd["mo_scont1"]);
            if (!(rd["mo_scont2"] == System.DBNull.Value))
                tb.mo_scont2 = System.Convert.ToDecimal(rd["mo_scont2"]);
            if (!(rd["mo_scont3"] == System.DBNull.Value))
                tb.mo_scont3 = System.Convert.ToDecimal(rd["mo_scont3"]);
            if (!(rd["mo_codiva"] == System.DBNull.Value))
                tb.mo_codiva = System.Convert.ToInt16(rd["mo_codiva"]);
            if (!(rd["mo_preziva"] == System.DBNull.Value))
                tb.mo_preziva = System.Convert.ToDecimal(rd["mo_preziva"]);
            if (!(rd["mo_prezvalc"] == System.DBNull.Value))
                tb.mo_prezvalc = System.Convert.ToDecimal(rd["mo_prezvalc"]);
            if (!(rd["mo_note"] == System.DBNull.Value))
                tb.mo_note = System.Convert.ToString(rd["mo_note"]);
            if (!(rd["mo_stasino"] == System.DBNull.Value))
                tb.mo_stasino = System.Convert.ToString(rd["mo_stasino"]);
            if (!(rd["mo_prelist"] == System.DBNull.Value))
                tb.mo_prelist = System.Convert.ToDecimal(rd["mo_prelist"]);
            if (!(rd["mo_codcfam"] == System.DBNull.Value))
                tb.mo_codcfam = System.Convert.ToString(rd["mo_codcfam"]);
            if (!(rd["mo_valore"] == System.DBNull.Value))
                tb.mo_valore = System.Convert.ToDecimal(rd["mo_valore"]);
            if (!(rd["mo_desint"] == System.DBNull.Value))
                tb.mo_desint = System.Convert.ToString(rd["mo_desint"]);
            if (!(rd["mo_ump"] == System.DBNull.Value))
                tb.mo_ump = System.Convert.ToString(rd["mo_ump"]);
            if (!(rd["mo_confermato"] == System.DBNull.Value))
                tb.mo_confermato = System.Convert.ToString(rd["mo_confermato"]);
            if (!(rd["mo_rilasciato"] == System.DBNull.Value))
                tb.mo_rilasciato = System.Convert.ToString(rd["mo_rilasciato"]);
            if (!(rd["mo_misura1"] == System.DBNull.Value))
                tb.mo_misura1 = System.Convert.ToDecimal(rd["mo_misura1"]);
            if (!(rd["mo_misura2"] == System.DBNull.Value))
                tb.mo_misura2 = System.Convert.ToDecimal(rd["mo_misura2"]);
            if (!(rd["mo_misura3"] == System.DBNull.Value))
                tb.mo_misura3 = System.Convert.ToDecimal(rd["mo_misura3"]);
            if (!(rd["mo_ultagg"] == System.DBNull.Value))
                tb.mo_ultagg = System.Convert.ToDateTime(rd["mo_ultagg"]);
            if (!(rd["mo_perqta"] == System.DBNull.Value))
                tb.mo_perqta = System.Convert.ToDecimal(rd["mo_perqta"]);
            if (!(rd["mo_flkit"] == System.DBNull.Value))
                tb.mo_flkit = System.Convert.ToString(rd["mo_flkit"]);
            if (!(rd["mo_ktriga"] == System.DBNull.Value))
                tb.mo_ktriga = System.Convert.ToInt32(rd["mo_ktriga"]);
            if (!(rd["mo_prezivav"] == System.DBNull.Value))
                tb.mo_prezivav = System.Convert.ToDecimal(rd["mo_prezivav"]);
            if (!(rd["mo_valorev"] == System.DBNull.Value))
                tb.mo_valorev = System.Convert.ToDecimal(rd["mo_valorev"]);
            if (!(rd["mo_scont4"] == System.DBNull.Value))
                tb.mo_scont4 = System.Convert.ToDecimal(rd["mo_scont4"]);
            if (!(rd["mo_scont5"] == System.DBNull.Value))
                tb.mo_scont5 = System.Convert.ToDecimal(rd["mo_scont5"]);
            if (!(rd["mo_scont6"] == System.DBNull.Value))
                tb.mo_scont6 = System.Convert.ToDecimal(rd["mo_scont6"]);
            if (!(rd["mo_flprznet"] == System.DBNull.Value))
                tb.mo_flprznet = System.Convert.ToString(rd["mo_flprznet"]);
            if (!(rd["mo_flforf"] == System.DBNull.Value))
                tb.mo_flforf = System.Convert.ToString(rd["mo_flforf"]);
            if (!(rd["mo_umprz"] == System.DBNull.Value))
                tb.mo_umprz = System.Convert.ToString(rd["mo_umprz"]);
            if (!(rd["mo_fase"] == System.DBNull.Value))
                tb.mo_fase = System.Convert.ToInt16(rd["mo_fase"]);
            if (!(rd["mo_codforn"] == System.DBNull.Value))
                tb.mo_codforn = System.Convert.ToInt32(rd["mo_codforn"]);
            if (!(rd["mo_costo"] == System.DBNull.Value))
                tb.mo_costo = System.Convert.ToDecimal(rd["mo_costo"]);
            if (!(rd["mo_perrica"] == System.DBNull.Value))
                tb.mo_perrica = System.Convert.ToDecimal(rd["mo_perrica"]);
            if (!(rd["mo_pathfile"] == System.DBNull.Value))
                tb.mo_pathfile = System.Convert.ToString(rd["mo_pathfile"]);
            if (!(rd["mo_codtpro"] == System.DBNull.Value))
                tb.mo_codtpro = System.Convert.ToInt16(rd["mo_codtpro"]);
            if (!(rd["mo_abband"] == System.DBNull.Value))
                tb.mo_abband = System.Convert.ToString(rd["mo_abband"]);
            if (!(rd["mo_datconf"] == System.DBNull.Value))
                tb.mo_datconf = System.Convert.ToDateTime(rd["mo_datconf"]);
            if (!(rd["mo_codmsos"] == System.DBNull.Value))
                tb.mo_codmsos = System.Convert.ToInt16(rd["mo_codmsos"]);
            if (!(rd["mo_codattp"] == System.DBNull.Value))
                tb.mo_codattp = System.Convert.ToInt32(rd["mo_codattp"]);
            if (!(rd["mo_codrica"] == System.DBNull.Value))
                tb.mo_codrica = System.Convert.ToInt32(rd["mo_codrica"]);
            if (!(rd["mo_apriga"] == System.DBNull.Value))
                tb.mo_apriga = System.Convert.ToInt16(rd["mo_apriga"]);
            // Marks the instance as loaded from the database, so a later Save on it sends an
            // UPDATE keyed on the seven key fields just read.
            tb.IsNew = false;
            return tb;
        }
        /// <summary>
        /// Checks an ORDER BY clause before it is concatenated into SQL, because column names and
        /// sort directions can't be sent as parameters. Null or empty input passes and is returned
        /// unchanged.
        /// </summary>
        private static string CheckColsOrder(string ColsOrder)
        {
            // The pattern accepts one or more comma-separated items, each made of word characters,
            // dots or square brackets, optionally followed by ASC or DESC in any case. For example
            // "mo_riga DESC, [mo_codart]" and "movoff.mo_anno asc" pass, while anything with
            // spaces inside a name, quotes, semicolons or parentheses fails and throws
            // ArgumentException.
            if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?(\s*,\s*[\w\.\[\]]+(\s+(ASC|DESC))?)*\s*$", RegexOptions.IgnoreCase))
                throw new ArgumentException("Ordinamento non valido", "ColsOrder");
            return ColsOrder;
        }
        /// <summary>
        /// Loads the whole movoff table, with no filter, into a typed collection in one pass
        /// through GetByDataReader.
        /// </summary>
        public static movoff_Collection GetAllCollection()
        {
            return GetByDataReader(new System.Data.SqlClient.SqlCommand("SELECT * FROM movoff "));
        }
        /// <summary>
        /// Only text that passed CheckColsOrder reaches the ORDER BY, so an invalid order throws
        /// ArgumentException before any connection opens.
        /// </summary>
        public static movoff_Collection GetAllCollection_Ord(string ColsOrder)
        {
            return GetByDataReader(new System.Data.SqlClient.SqlCommand("SELECT * FROM movoff ORDER BY " + CheckColsOrder(ColsOrder) + " "));
        }
        /// <summary>
        /// Returns raw rows as a DataTable built by BranotorSql.ExecuteReader, not movoff objects,
        /// so none of the defaults or the IsNew handling applies to these rows.
        /// </summary>
        public static DataTable GetAllDatatable()
        {
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM movoff");
            return dt;
        }
        /// <summary>
        /// Same ORDER BY check as GetAllCollection_Ord, but the result is a DataTable from
        /// BranotorSql.ExecuteReader.
        /// </summary>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM movoff ORDER BY " + CheckColsOrder(ColsOrder) + " ");
            return dt;
        }
        /// <summary>
        /// Runs any command whose SELECT returns at least all the columns that GetByReaderRow
        /// reads. It also serves the paged queries that add a totaleRigheQuery column. It opens and
        /// closes its own connection on each call.
        /// </summary>
        public static movoff_Collection GetByDataReader(System.Data.SqlClient.SqlCommand cmd)
        {
            movoff_Collection tbc = new movoff_Collection();
            // A new connection from BranotorSql.ConnectionString is created per call. No
            // connection is shared between calls or with the caller.
            System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(BranotorSql.ConnectionString);
            System.Data.SqlClient.SqlDataReader rd = null;
            // Replaces any connection the caller had already set on cmd, so the command always
            // runs on this method's own connection.
            cmd.Connection = cn;
            cn.Open();
            // The total for paging is read only once, from the first row.
            bool first = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    if (first)
                    {
                        first = false;
                        try
                        {
                            // The (int) cast unboxes, so it works only if the column comes back as
                            // int. A bigint value, or a column that is absent, throws, and the
                            // empty catch below leaves TotaleRighePerPaginazione as the collection
                            // left it.
                            tbc.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        // Se non ho indicato nella viata i campi necessari alla paginazione la proprietà non è popolata
                        catch
                        {
                        }
                    }
                    // Each row becomes a separate instance with IsNew false. The collection keeps
                    // the order the query returned.
                    tbc.Add(GetByReaderRow(rd));
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // The reader is closed before the connection. The finally block runs on success
                // and after a rethrow, so the connection is closed and disposed either way.
                if (rd != null && ! rd.IsClosed)
                    rd.Close();
                cn.Close();
                cn.Dispose();
            }
            // When the query returns no rows, the result is an empty collection, not null.
            return tbc;
        }
        /// <summary>
        /// Builds an equality filter for each of the seven key columns through movoff_Query and
        /// returns the first match. The parameters are object, so their types are whatever the
        /// caller passes.
        /// </summary>
        public static movoff GetByPk(object par_codditt, object par_mo_tipork, object par_mo_anno, object par_mo_serie, object par_mo_numord, object par_mo_vers, object par_mo_riga)
        {
            movoff_Query tbQuery = new movoff_Query();
            tbQuery.AddWhereUguale("codditt", par_codditt);
            tbQuery.AddWhereUguale("mo_tipork", par_mo_tipork);
            tbQuery.AddWhereUguale("mo_anno", par_mo_anno);
            tbQuery.AddWhereUguale("mo_serie", par_mo_serie);
            tbQuery.AddWhereUguale("mo_numord", par_mo_numord);
            tbQuery.AddWhereUguale("mo_vers", par_mo_vers);
            tbQuery.AddWhereUguale("mo_riga", par_mo_riga);
            // The filtered query runs through movoff_Query.GetCollection. Its result is indexed
            // like the collection that GetByDataReader returns.
            movoff_Collection tbc = tbQuery.GetCollection();
            // With no match the method returns null, so callers must check for null before use. If
            // more than one row matches, only the first is returned.
            if (tbc.Count > 0)
                return tbc[0];
            else
                return null;
        }
        /// <summary>
        /// Adds a named parameter for the fields, each with an explicit SqlDbType. Insert and
        /// Update share the same parameter set: Update's SET uses the non-key ones and its WHERE
        /// uses the key ones.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
            SqlParameter par;
            // A null field is sent as DBNull.Value, because SqlClient treats a parameter whose
            // Value is null as not supplied and the statement would fail. DBNull is what SQL reads
            // as NULL.
            if (_codditt == null)
            {
                par = new SqlParameter("@codditt", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@codditt", _codditt);
            }
            // Setting SqlDbType after construction replaces the type that SqlParameter inferred
            // from the value, so the database receives the declared column type.
            par.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par);
            if (_mo_tipork == null)
            {
                par = new SqlParameter("@mo_tipork", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_tipork", _mo_tipork);
            }
            par.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par);
            // The short? is cast to int? only for the null test. The outcome matches testing
            // _mo_anno directly, and the parameter still carries the short value.
            if (((System.Nullable<int>)(_mo_anno)) == (null))
            {
                par = new SqlParameter("@mo_anno", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_anno", _mo_anno);
            }
            par.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par);
            if (_mo_serie == null)
            {
                par = new SqlParameter("@mo_serie", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_serie", _mo_serie);
            }
            par.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par);
            if (_mo_numord == null)
            {
                par = new SqlParameter("@mo_numord", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_numord", _mo_numord);
            }
            par.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par);
            if (_mo_vers == null)
            {
                par = new SqlParameter("@mo_vers", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_vers", _mo_vers);
            }
            par.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par);
            if (_mo_riga == null)
            {
                par = new SqlParameter("@mo_riga", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_riga", _mo_riga);
            }
            par.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par);
            if (_mo_codart == null)
            {
                par = new SqlParameter("@mo_codart", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_codart", _mo_codart);
            }
            par.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par);
            if (_mo_datcons == null)
            {
                par = new SqlParameter("@mo_datcons", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_datcons", _mo_datcons);
            }
            par.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(par);
            if (((System.Nullable<int>)(_mo_consggconf)) == (null))
            {
                par = new SqlParameter("@mo_consggconf", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_consggconf", _mo_consggconf);
            }
            par.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par);
            if (_mo_unmis == null)
            {
                par = new SqlParameter("@mo_unmis", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_unmis", _mo_unmis);
            }
            par.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par);
            if (_mo_descr == null)
            {
                par = new SqlParameter("@mo_descr", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_descr", _mo_descr);
            }
            par.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par);
            if (_mo_colli == null)
            {
                par = new SqlParameter("@mo_colli", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_colli", _mo_colli);
            }
            // This decimal? field is declared as Float, so its value is sent as a floating-point
            // number. Colli, quantities, discounts, measures, mo_perqta and mo_perrica follow this
            // pattern, while prices, values and cost use Decimal.
            par.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par);
            if (_mo_quant == null)
            {
                par = new SqlParameter("@mo_quant", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_quant", _mo_quant);
            }
            par.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par);
            if (_mo_flevas == null)
            {
                par = new SqlParameter("@mo_flevas", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_flevas", _mo_flevas);
            }
            par.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par);
            if (_mo_prezzo == null)
            {
                par = new SqlParameter("@mo_prezzo", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_prezzo", _mo_prezzo);
            }
            // Declared as Decimal with no Precision or Scale set, so SqlClient takes them from the
            // value being sent.
            par.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par);
            if (_mo_scont1 == null)
            {
                par = new SqlParameter("@mo_scont1", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_scont1", _mo_scont1);
            }
            par.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par);
            if (_mo_scont2 == null)
            {
                par = new SqlParameter("@mo_scont2", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_scont2", _mo_scont2);
            }
            par.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par);
            if (_mo_scont3 == null)
            {
                par = new SqlParameter("@mo_scont3", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_scont3", _mo_scont3);
            }
            par.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par);
            if (((System.Nullable<int>)(_mo_codiva)) == (null))
            {
                par = new SqlParameter("@mo_codiva", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_codiva", _mo_codiva);
            }
            par.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par);
            if (_mo_preziva == null)
            {
                par = new SqlParameter("@mo_preziva", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_preziva", _mo_preziva);
            }
            par.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par);
            if (_mo_prezvalc == null)
            {
                par = new SqlParameter("@mo_prezvalc", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_prezvalc", _mo_prezvalc);
            }
            par.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par);
            if (_mo_note == null)
            {
                par = new SqlParameter("@mo_note", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_note", _mo_note);
            }
            // mo_note is the only parameter sent as Text. Verifica has no length check for it, and
            // GetLength returns -1 for it.
            par.SqlDbType = SqlDbType.Text;
            cmd.Parameters.Add(par);
            if (_mo_stasino == null)
            {
                par = new SqlParameter("@mo_stasino", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_stasino", _mo_stasino);
            }
            par.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par);
            if (_mo_prelist == null)
            {
                par = new SqlParameter("@mo_prelist", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_prelist", _mo_prelist);
            }
            par.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par);
            if (_mo_codcfam == null)
            {
                par = new SqlParameter("@mo_codcfam", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_codcfam", _mo_codcfam);
            }
            par.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par);
            if (_mo_valore == null)
            {
                par = new SqlParameter("@mo_valore", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_valore", _mo_valore);
            }
            par.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par);
            if (_mo_desint == null)
            {
                par = new SqlParameter("@mo_desint", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_desint", _mo_desint);
            }
            par.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par);
            if (_mo_ump == null)
            {
                par = new SqlParameter("@mo_ump", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_ump", _mo_ump);
            }
            par.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par);
            if (_mo_confermato == null)
            {
                par = new SqlParameter("@mo_confermato", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_confermato", _mo_confermato);
            }
            par.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par);
            if (_mo_rilasciato == null)
            {
                par = new SqlParameter("@mo_rilasciato", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_rilasciato", _mo_rilasciato);
            }
            par.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par);
            if (_mo_misura1 == null)
            {
                par = new SqlParameter("@mo_misura1", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_misura1", _mo_misura1);
            }
            par.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par);
            if (_mo_misura2 == null)
            {
                par = new SqlParameter("@mo_misura2", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_misura2", _mo_misura2);
            }
            par.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par);
            if (_mo_misura3 == null)
            {
                par = new SqlParameter("@mo_misura3", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_misura3", _mo_misura3);
            }
            par.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par);
            if (_mo_ultagg == null)
            {
                par = new SqlParameter("@mo_ultagg", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_ultagg", _mo_ultagg);
            }
            // Unless a caller or a loaded row changed it, this sends the 1 January 1900 default
            // rather than NULL.
            par.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(par);
            if (_mo_perqta == null)
            {
                par = new SqlParameter("@mo_perqta", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_perqta", _mo_perqta);
            }
            par.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par);
            if (_mo_flkit == null)
            {
                par = new SqlParameter("@mo_flkit", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_flkit", _mo_flkit);
            }
            par.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par);
            if (_mo_ktriga == null)
            {
                par = new SqlParameter("@mo_ktriga", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_ktriga", _mo_ktriga);
            }
            par.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par);
            if (_mo_prezivav == null)
            {
                par = new SqlParameter("@mo_prezivav", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_prezivav", _mo_prezivav);
            }
            par.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par);
            if (_mo_valorev == null)
            {
                par = new SqlParameter("@mo_valorev", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_valorev", _mo_valorev);
            }
            par.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par);
            if (_mo_scont4 == null)
            {
                par = new SqlParameter("@mo_scont4", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_scont4", _mo_scont4);
            }
            par.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par);
            if (_mo_scont5 == null)
            {
                par = new SqlParameter("@mo_scont5", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_scont5", _mo_scont5);
            }
            par.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par);
            if (_mo_scont6 == null)
            {
                par = new SqlParameter("@mo_scont6", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_scont6", _mo_scont6);
            }
            par.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par);
            if (_mo_flprznet == null)
            {
                par = new SqlParameter("@mo_flprznet", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_flprznet", _mo_flprznet);
            }
            par.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par);
            if (_mo_flforf == null)
            {
                par = new SqlParameter("@mo_flforf", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_flforf", _mo_flforf);
            }
            par.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par);
            if (_mo_umprz == null)
            {
                par = new SqlParameter("@mo_umprz", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_umprz", _mo_umprz);
            }
            par.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par);
            if (((System.Nullable<int>)(_mo_fase)) == (null))
            {
                par = new SqlParameter("@mo_fase", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_fase", _mo_fase);
            }
            par.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par);
            if (_mo_codforn == null)
            {
                par = new SqlParameter("@mo_codforn", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_codforn", _mo_codforn);
            }
            par.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par);
            if (_mo_costo == null)
            {
                par = new SqlParameter("@mo_costo", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_costo", _mo_costo);
            }
            par.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par);
            if (_mo_perrica == null)
            {
                par = new SqlParameter("@mo_perrica", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_perrica", _mo_perrica);
            }
            par.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par);
            if (_mo_pathfile == null)
            {
                par = new SqlParameter("@mo_pathfile", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_pathfile", _mo_pathfile);
            }
            par.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par);
            if (((System.Nullable<int>)(_mo_codtpro)) == (null))
            {
                par = new SqlParameter("@mo_codtpro", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_codtpro", _mo_codtpro);
            }
            par.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par);
            if (_mo_abband == null)
            {
                par = new SqlParameter("@mo_abband", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_abband", _mo_abband);
            }
            par.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par);
            if (_mo_datconf == null)
            {
                par = new SqlParameter("@mo_datconf", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_datconf", _mo_datconf);
            }
            par.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(par);
            if (((System.Nullable<int>)(_mo_codmsos)) == (null))
            {
                par = new SqlParameter("@mo_codmsos", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_codmsos", _mo_codmsos);
            }
            par.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par);
            if (_mo_codattp == null)
            {
                par = new SqlParameter("@mo_codattp", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_codattp", _mo_codattp);
            }
            par.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par);
            if (_mo_codrica == null)
            {
                par = new SqlParameter("@mo_codrica", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_codrica", _mo_codrica);
            }
            par.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par);
            if (((System.Nullable<int>)(_mo_apriga)) == (null))
            {
                par = new SqlParameter("@mo_apriga", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_apriga", _mo_apriga);
            }
            par.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par);
        }
        /// <summary>
        /// Builds an INSERT without running it. The command has no connection, so whoever executes
        /// it has to supply one, as BranotorSql.ExecuteNonQuery does for Insert.
        /// </summary>
        public System.Data.SqlClient.SqlCommand GetInsertCommand()
        {
            // Verifica runs first, so a string over its length limit throws before any parameter
            // or SQL text is built.
            Verifica();
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            AddParameters(cmd);
            // The VALUES list uses every parameter that AddParameters added. SqlClient matches
            // parameters by name, so the order they were added in doesn't need to follow the
            // column list.
            cmd.CommandText = "INSERT INTO movoff(codditt, mo_tipork, mo_anno, mo_serie, mo_numord, mo_vers, mo_riga, mo_codart, mo_datcons, mo_consggconf, mo_unmis, mo_descr, mo_colli, mo_quant, mo_flevas, mo_prezzo, mo_scont1, mo_scont2, mo_scont3, mo_codiva, mo_preziva, mo_prezvalc, mo_note, mo_stasino, mo_prelist, mo_codcfam, mo_valore, mo_desint, mo_ump, mo_confermato, mo_rilasciato, mo_misura1, mo_misura2, mo_misura3, mo_ultagg, mo_perqta, mo_flkit, mo_ktriga, mo_prezivav, mo_valorev, mo_scont4, mo_scont5, mo_scont6, mo_flprznet, mo_flforf, mo_umprz, mo_fase, mo_codforn, mo_costo, mo_perrica, mo_pathfile, mo_codtpro, mo_abband, mo_datconf, mo_codmsos, mo_codattp, mo_codrica, mo_apriga) VALUES (@codditt, @mo_tipork, @mo_anno, @mo_serie, @mo_numord, @mo_vers, @mo_riga, @mo_codart, @mo_datcons, @mo_consggconf, @mo_unmis, @mo_descr, @mo_colli, @mo_quant, @mo_flevas, @mo_prezzo, @mo_scont1, @mo_scont2, @mo_scont3, @mo_codiva, @mo_preziva, @mo_prezvalc, @mo_note, @mo_stasino, @mo_prelist, @mo_codcfam, @mo_valore, @mo_desint, @mo_ump, @mo_confermato, @mo_rilasciato, @mo_misura1, @mo_misura2, @mo_misura3, @mo_ultagg, @mo_perqta, @mo_flkit, @mo_ktriga, @mo_prezivav, @mo_valorev, @mo_scont4, @mo_scont5, @mo_scont6, @mo_flprznet, @mo_flforf, @mo_umprz, @mo_fase, @mo_codforn, @mo_costo, @mo_perrica, @mo_pathfile, @mo_codtpro, @mo_abband, @mo_datconf, @mo_codmsos, @mo_codattp, @mo_codrica, @mo_apriga)";
            return cmd;
        }
        /// <summary>
        /// IsNew is not changed after the insert, so calling Save again on the same instance sends
        /// a second INSERT with the same key.
        /// </summary>
        public int Insert()
        {
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }
        /// <summary>
        /// Builds the UPDATE without running it, after the same Verifica check as the insert.
        /// </summary>
        public System.Data.SqlClient.SqlCommand GetUpdateCommand()
        {
            Verifica();
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            AddParameters(cmd);
            // The SET list leaves out the seven key columns, so Update can't change a row's key.
            // If a key field is changed on a loaded instance, the WHERE targets another row or
            // none. With ANSI NULL comparison, a null key field matches no row.
            cmd.CommandText = "UPDATE movoff SET mo_codart = @mo_codart,mo_datcons = @mo_datcons,mo_consggconf = @mo_consggconf,mo_unmis = @mo_unmis,mo_descr = @mo_descr,mo_colli = @mo_colli,mo_quant = @mo_quant,mo_flevas = @mo_flevas,mo_prezzo = @mo_prezzo,mo_scont1 = @mo_scont1,mo_scont2 = @mo_scont2,mo_scont3 = @mo_scont3,mo_codiva = @mo_codiva,mo_preziva = @mo_preziva,mo_prezvalc = @mo_prezvalc,mo_note = @mo_note,mo_stasino = @mo_stasino,mo_prelist = @mo_prelist,mo_codcfam = @mo_codcfam,mo_valore = @mo_valore,mo_desint = @mo_desint,mo_ump = @mo_ump,mo_confermato = @mo_confermato,mo_rilasciato = @mo_rilasciato,mo_misura1 = @mo_misura1,mo_misura2 = @mo_misura2,mo_misura3 = @mo_misura3,mo_ultagg = @mo_ultagg,mo_perqta = @mo_perqta,mo_flkit = @mo_flkit,mo_ktriga = @mo_ktriga,mo_prezivav = @mo_prezivav,mo_valorev = @mo_valorev,mo_scont4 = @mo_scont4,mo_scont5 = @mo_scont5,mo_scont6 = @mo_scont6,mo_flprznet = @mo_flprznet,mo_flforf = @mo_flforf,mo_umprz = @mo_umprz,mo_fase = @mo_fase,mo_codforn = @mo_codforn,mo_costo = @mo_costo,mo_perrica = @mo_perrica,mo_pathfile = @mo_pathfile,mo_codtpro = @mo_codtpro,mo_abband = @mo_abband,mo_datconf = @mo_datconf,mo_codmsos = @mo_codmsos,mo_codattp = @mo_codattp,mo_codrica = @mo_codrica,mo_apriga = @mo_apriga WHERE codditt = @codditt AND mo_tipork = @mo_tipork AND mo_anno = @mo_anno AND mo_serie = @mo_serie AND mo_numord = @mo_numord AND mo_vers = @mo_vers AND mo_riga = @mo_riga";
            return cmd;
        }
        /// <summary>
        /// Returns whatever BranotorSql.ExecuteNonQuery returns for the UPDATE. Nothing here checks
        /// whether a row was actually changed.
        /// </summary>
        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }
        /// <summary>
        /// Builds parameters only for the seven key fields and skips Verifica, so only the key has
        /// to be set. With standard NULL comparison, a null key field means the WHERE matches no
        /// rows.
        /// </summary>
        public System.Data.SqlClient.SqlCommand GetDeleteCommand()
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            SqlParameter par;
            if (_codditt == null)
            {
                par = new SqlParameter("@codditt", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@codditt", _codditt);
            }
            par.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par);
            if (_mo_tipork == null)
            {
                par = new SqlParameter("@mo_tipork", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_tipork", _mo_tipork);
            }
            par.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par);
            if (((System.Nullable<int>)(_mo_anno)) == (null))
            {
                par = new SqlParameter("@mo_anno", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_anno", _mo_anno);
            }
            par.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par);
            if (_mo_serie == null)
            {
                par = new SqlParameter("@mo_serie", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_serie", _mo_serie);
            }
            par.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par);
            if (_mo_numord == null)
            {
                par = new SqlParameter("@mo_numord", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_numord", _mo_numord);
            }
            par.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par);
            if (_mo_vers == null)
            {
                par = new SqlParameter("@mo_vers", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_vers", _mo_vers);
            }
            par.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par);
            if (_mo_riga == null)
            {
                par = new SqlParameter("@mo_riga", DBNull.Value);
            }
            else
            {
                par = new SqlParameter("@mo_riga", _mo_riga);
            }
            par.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par);
            // In T-SQL, DELETE without FROM is valid. The WHERE must list all seven key columns,
            // otherwise every line of the same document would be deleted.
            cmd.CommandText = "DELETE movoff WHERE codditt = @codditt AND mo_tipork = @mo_tipork AND mo_anno = @mo_anno AND mo_serie = @mo_serie AND mo_numord = @mo_numord AND mo_vers = @mo_vers AND mo_riga = @mo_riga";
            return cmd;
        }
        /// <summary>
        /// The instance still holds its field values after the delete. IsNew is left as it was, so
        /// a later Save would send an UPDATE that finds no row.
        /// </summary>
        public int Delete()
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }
        /// <summary>
        /// Chooses INSERT for a new instance and UPDATE for a loaded one. The row count from either
        /// call is discarded here.
        /// </summary>
        public void Save()
        {
            if (IsNew)
                Insert();
            else
                Update();
        }
        /// <summary>
        /// Returns the same command that Save would run, without executing it, so the caller
        /// chooses the connection or transaction it runs on.
        /// </summary>
        public System.Data.SqlClient.SqlCommand GetSaveCommand()
        {
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }
        /// <summary>
        /// Checks only the length of the string fields against the same limits that GetLength
        /// reports. Numbers, dates and mo_note are not checked here, and the first field over its
        /// limit throws an Exception with an Italian message.
        /// </summary>
        private void Verifica()
        {
            // A null or empty string skips the check, so only non-empty values are measured. A new
            // instance passes because its defaults are null, " " or one-letter flags.
            if (! string.IsNullOrEmpty(_codditt))
                if (_codditt.Length > 12)
                    throw new Exception("Campo codditt: la lunghezza eccede i 12 caratteri consentiti");
            if (! string.IsNullOrEmpty(_mo_tipork))
                if (_mo_tipork.Length > 1)
                    throw new Exception("Campo mo_tipork: la lunghezza eccede i 1 caratteri consentiti");
            if (! string.IsNullOrEmpty(_mo_serie))
                if (_mo_serie.Length > 1)
                    throw new Exception("Campo mo_serie: la lunghezza eccede i 1 caratteri consentiti");
            // For example, a 19-character mo_codart throws here, while an 18-character one passes.
            if (! string.IsNullOrEmpty(_mo_codart))
                if (_mo_codart.Length > 18)
                    throw new Exception("Campo mo_codart: la lunghezza eccede i 18 caratteri consentiti");
            if (! string.IsNullOrEmpty(_mo_unmis))
                if (_mo_unmis.Length > 3)
                    throw new Exception("Campo mo_unmis: la lunghezza eccede i 3 caratteri consentiti");
            if (! string.IsNullOrEmpty(_mo_descr))
                if (_mo_descr.Length > 40)
                    throw new Exception("Campo mo_descr: la lunghezza eccede i 40 caratteri consentiti");
            if (! string.IsNullOrEmpty(_mo_flevas))
                if (_mo_flevas.Length > 1)
                    throw new Exception("Campo mo_flevas: la lunghezza eccede i 1 caratteri consentiti");
            if (! string.IsNullOrEmpty(_mo_stasino))
                if (_mo_stasino.Length > 1)
                    throw new Exception("Campo mo_stasino: la lunghezza eccede i 1 caratteri consentiti");
            if (! string.IsNullOrEmpty(_mo_codcfam))
                if (_mo_codcfam.Length > 4)
                    throw new Exception("Campo mo_codcfam: la lunghezza eccede i 4 caratteri consentiti");
            if (! string.IsNullOrEmpty(_mo_desint))
                if (_mo_desint.Length > 40)
                    throw new Exception("Campo mo_desint: la lunghezza eccede i 40 caratteri consentiti");
            if (! string.IsNullOrEmpty(_mo_ump))
                if (_mo_ump.Length > 3)
                    throw new Exception("Campo mo_ump: la lunghezza eccede i 3 caratteri consentiti");
            if (! string.IsNullOrEmpty(_mo_confermato))
                if (_mo_confermato.Length > 1)
                    throw new Exception("Campo mo_confermato: la lunghezza eccede i 1 caratteri consentiti");
            if (! string.IsNullOrEmpty(_mo_rilasciato))
                if (_mo_rilasciato.Length > 1)
                    throw new Exception("Campo mo_rilasciato: la lunghezza eccede i 1 caratteri consentiti");
            if (! string.IsNullOrEmpty(_mo_flkit))
                if (_mo_flkit.Length > 1)
                    throw new Exception("Campo mo_flkit: la lunghezza eccede i 1 caratteri consentiti");
            if (! string.IsNullOrEmpty(_mo_flprznet))
                if (_mo_flprznet.Length > 1)
                    throw new Exception("Campo mo_flprznet: la lunghezza eccede i 1 caratteri consentiti");
            if (! string.IsNullOrEmpty(_mo_flforf))
                if (_mo_flforf.Length > 1)
                    throw new Exception("Campo mo_flforf: la lunghezza eccede i 1 caratteri consentiti");
            if (! string.IsNullOrEmpty(_mo_umprz))
                if (_mo_umprz.Length > 3)
                    throw new Exception("Campo mo_umprz: la lunghezza eccede i 3 caratteri consentiti");
            // The 255 limit for mo_pathfile matches what GetLength returns for it.
            if (! string.IsNullOrEmpty(_mo_pathfile))
                if (_mo_pathfile.Length > 255)
                    throw new Exception("Campo mo_pathfile: la lunghezza eccede i 255 caratteri consentiti");
            if (! string.IsNullOrEmpty(_mo_abband))
                if (_mo_abband.Length > 1)
                    throw new Exception("Campo mo_abband: la lunghezza eccede i 1 caratteri consentiti");
        }
        /// <summary>
        /// Returns the maximum length Verifica allows for a string column, matched by exact,
        /// case-sensitive name. Any other name returns -1, including numeric and date columns,
        /// mo_note and a name in different case such as "MO_CODART".
        /// </summary>
        public static int GetLength(string campo)
        {
            if (campo == "codditt")
            {
                return 12;
            }
            else if (campo == "mo_tipork")
            {
                return 1;
            }
            else if (campo == "mo_serie")
            {
                return 1;
            }
            else if (campo == "mo_codart")
            {
                return 18;
            }
            else if (campo == "mo_unmis")
            {
                return 3;
            }
            else if (campo == "mo_descr")
            {
                return 40;
            }
            else if (campo == "mo_flevas")
            {
                return 1;
            }
            else if (campo == "mo_stasino")
            {
                return 1;
            }
            else if (campo == "mo_codcfam")
            {
                return 4;
            }
            else if (campo == "mo_desint")
            {
                return 40;
            }
            else if (campo == "mo_ump")
            {
                return 3;
            }
            else if (campo == "mo_confermato")
            {
                return 1;
            }
            else if (campo == "mo_rilasciato")
            {
                return 1;
            }
            else if (campo == "mo_flkit")
            {
                return 1;
            }
            else if (campo == "mo_flprznet")
            {
                return 1;
            }
            else if (campo == "mo_flforf")
            {
                return 1;
            }
            else if (campo == "mo_umprz")
            {
                return 3;
            }
            else if (campo == "mo_pathfile")
            {
                return 255;
            }
            else if (campo == "mo_abband")
            {
                return 1;
            }
            else 
            {
                // -1 means no limit is known for that name, not a length, so callers must check
                // for it before using the value as a size.
                return -1;
            }
        }
        /// <summary>
        ///  prende le righe di stampa per il documento dell'OFFERTA
        /// </summary>
        public static DataTable GetOfferta(
            // parametri nell'ordine in cui sono nel database
            object par_codditt,
            object par_tm_tipork,
            object par_tm_anno,
            object par_tm_serie,
            object par_tm_numdoc,
            object par_tm_vers,
            string idDb
        )
        {

            // Despite the summary, this selects every column of the testoff row for the document,
            // not its movoff lines. The six parameters are bound to the td_ columns, and the
            // par_tm_ names don't change that.
            string query = @"SELECT *
                    FROM testoff
                    WHERE codditt=@codditt
                        AND td_tipork=@td_tipork
                        AND td_anno=@td_anno
                        AND td_serie=@td_serie
                        AND td_numord=@td_numord
                        AND td_vers=@td_vers";
            SqlCommand sqlCmd = new SqlCommand();
            sqlCmd.CommandText = query;
            // Values are assigned as object. A null argument becomes a parameter that SqlClient
            // treats as not supplied, so callers pass DBNull.Value for NULL.
            sqlCmd.Parameters.Add("@codditt", SqlDbType.VarChar).Value = par_codditt;
            sqlCmd.Parameters.Add("@td_tipork", SqlDbType.VarChar).Value = par_tm_tipork;
            // Year, number and version are sent as Int here, while AddParameters sends the year as
            // SmallInt. SQL Server converts the value during the comparison.
            sqlCmd.Parameters.Add("@td_anno", SqlDbType.Int).Value = par_tm_anno;
            sqlCmd.Parameters.Add("@td_serie", SqlDbType.VarChar).Value = par_tm_serie;
            sqlCmd.Parameters.Add("@td_numord", SqlDbType.Int).Value = par_tm_numdoc;
            sqlCmd.Parameters.Add("@td_vers", SqlDbType.Int).Value = par_tm_vers;
            // The command goes to BranotorSql.ExecuteReaderBus together with idDb, unlike the
            // entity methods above, which use BranotorSql.ConnectionString.
            DataTable dt = BranotorSql.ExecuteReaderBus(sqlCmd, idDb);
            return dt;
        }
        public static string GetLeadByOfferta
        (
            // parametri nell'ordine in cui sono nel database
            object par_codditt,
            object par_tm_tipork,
            object par_tm_anno,
            object par_tm_serie,
            object par_tm_numdoc,
            object par_tm_vers,
            string idDb
        )
        {
            // Selects only td_codlead for the same document key used by GetOfferta.
            string query = @"SELECT td_codlead
                    FROM testoff
                    WHERE codditt=@codditt
                        AND td_tipork=@td_tipork
                        AND td_anno=@td_anno
                        AND td_serie=@td_serie
                        AND td_numord=@td_numord
                        AND td_vers=@td_vers";
            SqlCommand sqlCmd = new SqlCommand();
            sqlCmd.CommandText = query;
            sqlCmd.Parameters.Add("@codditt", SqlDbType.VarChar).Value = par_codditt;
            sqlCmd.Parameters.Add("@td_tipork", SqlDbType.VarChar).Value = par_tm_tipork;
            sqlCmd.Parameters.Add("@td_anno", SqlDbType.Int).Value = par_tm_anno;
            sqlCmd.Parameters.Add("@td_serie", SqlDbType.VarChar).Value = par_tm_serie;
            sqlCmd.Parameters.Add("@td_numord", SqlDbType.Int).Value = par_tm_numdoc;
            sqlCmd.Parameters.Add("@td_vers", SqlDbType.Int).Value = par_tm_vers;
            DataTable dt = BranotorSql.ExecuteReaderBus(sqlCmd, idDb);
            // A null table and an empty result both end in the "" below, so callers can't tell "no
            // offer" from "offer with no lead".
            if (dt != null)
                if (dt.Rows.Count > 0)
                {
                    // Only the first column of the first row is read. A NULL td_codlead comes back
                    // as DBNull, whose ToString is "", the same as no row.
                    return dt.Rows[0][0].ToString();
                }
            return "";
        }
        public static string GetClienteByOfferta
        (
            // parametri nell'ordine in cui sono nel database
            object par_codditt,
            object par_tm_tipork,
            object par_tm_anno,
            object par_tm_serie,
            object par_tm_numdoc,
            object par_tm_vers,
            string idDb
        )
        {
            // The INNER JOIN drops an offer whose td_codlead has no matching lead, and the method
            // then returns "". The LEFT JOIN keeps the lead when no anagra row matches, but
            // an_conto is then NULL. When a row does match, an_conto equals le_conto because of
            // the join condition.
            string query = @"SELECT anagra.an_conto
                    FROM testoff INNER JOIN
                         leads ON testoff.codditt = leads.codditt AND testoff.td_codlead = leads.le_codlead LEFT OUTER JOIN
                         anagra ON leads.codditt = anagra.codditt AND leads.le_conto = anagra.an_conto
                    WHERE testoff.codditt=@codditt
                        AND td_tipork=@td_tipork
                        AND td_anno=@td_anno
                        AND td_serie=@td_serie
                        AND td_numord=@td_numord
                        AND td_vers=@td_vers";
            SqlCommand sqlCmd = new SqlCommand();
            sqlCmd.CommandText = query;
            // Same six key parameters as GetOfferta. Only codditt is qualified with testoff in the
            // WHERE, because after the joins it exists in all three tables.
            sqlCmd.Parameters.Add("@codditt", SqlDbType.VarChar).Value = par_codditt;
            sqlCmd.Parameters.Add("@td_tipork", SqlDbType.VarChar).Value = par_tm_tipork;
            sqlCmd.Parameters.Add("@td_anno", SqlDbType.Int).Value = par_tm_anno;
            sqlCmd.Parameters.Add("@td_serie", SqlDbType.VarChar).Value = par_tm_serie;
            sqlCmd.Parameters.Add("@td_numord", SqlDbType.Int).Value = par_tm_numdoc;
            sqlCmd.Parameters.Add("@td_vers", SqlDbType.Int).Value = par_tm_vers;
            DataTable dt = BranotorSql.ExecuteReaderBus(sqlCmd, idDb);
            if (dt != null)
                if (dt.Rows.Count > 0)
                {
                    // A NULL an_conto from the outer join gives "" through DBNull.ToString, as
                    // does an offer with no row at all.
                    return dt.Rows[0][0].ToString();
                }
            return "";
        }
        public static DataTable GetDistinctArticoli
        (
            // parametri nell'ordine in cui sono nel database
            object par_codditt,
            object par_tm_tipork,
            object par_tm_anno,
            object par_tm_serie,
            object par_tm_numdoc,
            object par_tm_vers,
            string idDb
        )
        {
            // The alias ec_codart names the article column for the consumer. DISTINCT
            // returns each article once, even when it is on several lines.
            string query = @"SELECT DISTINCT codditt, mo_codart AS ec_codart 
                    FROM movoff
                    WHERE codditt=@codditt
                        AND mo_tipork=@mo_tipork
                        AND mo_anno=@mo_anno
                        AND mo_serie=@mo_serie
                        AND mo_numord=@mo_numord
                        AND mo_vers=@mo_vers";
            // These parameter names follow movoff's mo_ columns, but callers pass the same six
            // document key values as to the testoff methods.
            SqlCommand sqlCmd = new SqlCommand();
            sqlCmd.CommandText = query;
            sqlCmd.Parameters.Add("@codditt", SqlDbType.VarChar).Value = par_codditt;
            sqlCmd.Parameters.Add("@mo_tipork", SqlDbType.VarChar).Value = par_tm_tipork;
            sqlCmd.Parameters.Add("@mo_anno", SqlDbType.Int).Value = par_tm_anno;
            sqlCmd.Parameters.Add("@mo_serie", SqlDbType.VarChar).Value = par_tm_serie;
            sqlCmd.Parameters.Add("@mo_numord", SqlDbType.Int).Value = par_tm_numdoc;
            sqlCmd.Parameters.Add("@mo_vers", SqlDbType.Int).Value = par_tm_vers;
            // Each row holds codditt and ec_codart. The result comes from
            // BranotorSql.ExecuteReaderBus with the caller's idDb.
            DataTable dt = BranotorSql.ExecuteReaderBus(sqlCmd, idDb);
            return dt;
        }
        public static DataTable GetRighe
        (
            // parametri nell'ordine in cui sono nel database
            object par_codditt,
            object par_tm_tipork,
            object par_tm_anno,
            object par_tm_serie,
            object par_tm_numdoc,
            object par_tm_vers,
            string idDb
        )
        {
            // Returns every line of one document version, filtered on six of the seven key
            // columns, so mo_riga varies across rows. There is no ORDER BY, so SQL Server doesn't
            // guarantee the order of the lines.
            string query = @"SELECT DISTINCT * 
                    FROM movoff
                    WHERE codditt=@codditt
                        AND mo_tipork=@mo_tipork
                        AND mo_anno=@mo_anno
                        AND mo_serie=@mo_serie
                        AND mo_numord=@mo_numord
                        AND mo_vers=@mo_vers";
            SqlCommand sqlCmd = new SqlCommand();
            sqlCmd.CommandText = query;
            sqlCmd.Parameters.Add("@codditt", SqlDbType.VarChar).Value = par_codditt;
            sqlCmd.Parameters.Add("@mo_tipork", SqlDbType.VarChar).Value = par_tm_tipork;
            sqlCmd.Parameters.Add("@mo_anno", SqlDbType.Int).Value = par_tm_anno;
            sqlCmd.Parameters.Add("@mo_serie", SqlDbType.VarChar).Value = par_tm_serie;
            sqlCmd.Parameters.Add("@mo_numord", SqlDbType.Int).Value = par_tm_numdoc;
            sqlCmd.Parameters.Add("@mo_vers", SqlDbType.Int).Value = par_tm_vers;
            // The lines come back as a plain DataTable, not as movoff objects, so no defaults are
            // applied. NULL columns stay as DBNull.
            DataTable dt = BranotorSql.ExecuteReaderBus(sqlCmd, idDb);
            return dt;
        }
    }
}
