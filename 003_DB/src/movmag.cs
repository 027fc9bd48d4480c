/*
 * Maps rows of the movmag table to mutable objects and runs the SQL that reads, inserts, updates
 * and deletes those rows. The static readers build a SqlCommand, open a connection and turn each
 * result row into an instance through GetByReaderRow, which marks the instance as already stored;
 * GetByPk and the filtered GetAllDatatable go through movmag_Query instead. Writes go through
 * AddParameters, which binds every backing field by name, after Verifica has checked string
 * lengths against the same limits GetLength reports. Save chooses Insert or Update from IsNew, and
 * the six key parts codditt, mm_tipork, mm_anno, mm_serie, mm_numdoc and mm_riga pick the row for
 * Update, Delete and GetByPk. The GetDistinct methods return DataTables of distinct values
 * gathered from the rows of one document, or from the rows of documents that point at it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
namespace DB
{
    /// <summary>
    /// One instance holds the values of one movmag row. Every column is a nullable backing field
    /// exposed through a plain get/set property with no validation on assignment; checks happen
    /// only when an insert or update command is built. Instances from the constructor start with
    /// IsNew true and column defaults filled in, and instances from GetByReaderRow carry IsNew
    /// false, which is what makes Save choose between INSERT and UPDATE.
    /// </summary>
    public class movmag : EntityGeneric
    {
        /// <summary>
        /// The first six fields form the row key used in the WHERE clauses of GetUpdateCommand and
        /// GetDeleteCommand and in the filters of GetByPk. The constructor gives none of them a
        /// default, so they stay null until set, and a null key part is sent as DBNull by
        /// AddParameters and GetDeleteCommand.
        /// </summary>
        private string _codditt;
        private string _mm_tipork;
        private Int16? _mm_anno;
        private string _mm_serie;
        private Int32? _mm_numdoc;
        private Int32? _mm_riga;
        /// <summary>
        /// The remaining fields are ordinary columns. A null in any of them is written as SQL NULL,
        /// but a new instance rarely holds nulls, because the constructor fills most of them with
        /// 0, a single space, a one-letter flag or a fixed date. The string fields without a
        /// default are the ones that can reach the database as NULL from a fresh instance.
        /// </summary>
        private Int16? _mm_magaz;
        private Int16? _mm_magaz2;
        private Int16? _mm_causale;
        private Int16? _mm_causale2;
        private string _mm_codart;
        private string _mm_unmis;
        private string _mm_descr;
        private Decimal? _mm_colli;
        private Decimal? _mm_quant;
        private Decimal? _mm_prezzo;
        private Decimal? _mm_scont1;
        private Decimal? _mm_scont2;
        private Decimal? _mm_scont3;
        private Int16? _mm_codiva;
        private Decimal? _mm_preziva;
        private Decimal? _mm_prezvalc;
        private Int16? _mm_controp;
        private Decimal? _mm_provv;
        private Int32? _mm_commen;
        private string _mm_flelab;
        private string _mm_flcom;
        private string _mm_flstat;
        private string _mm_ortipo;
        private Int16? _mm_oranno;
        private string _mm_orserie;
        private Int32? _mm_ornum;
        private Int32? _mm_orriga;
        private string _mm_salcon;
        private string _mm_matric;
        private string _mm_stasino;
        private Decimal? _mm_prelist;
        private string _mm_codnomc;
        private Decimal? _mm_massakg;
        private Decimal? _mm_massaum2;
        private Decimal? _mm_valstat;
        private string _mm_proorig;
        private Decimal? _mm_provv2;
        private Decimal? _mm_percvst;
        private string _mm_codcfam;
        private Int32? _mm_commeca;
        private string _mm_subcommeca;
        private Decimal? _mm_valore;
        private Decimal? _mm_qtadisimp;
        private Decimal? _mm_coldisimp;
        private Decimal? _mm_valdisimp;
        private Int32? _mm_lotto;
        private Decimal? _mm_qtafatt;
        private Decimal? _mm_contocontr;
        private Int32? _mm_codcena;
        private string _mm_desint;
        private Int16? _mm_codvuo;
        private Decimal? _mm_vprovv;
        private Decimal? _mm_vprovv2;
        private string _mm_ump;
        private string _mm_note;
        private Decimal? _mm_numpac;
        private Int32? _mm_codclie;
        private string _mm_prtipo;
        private Int16? _mm_pranno;
        private string _mm_prserie;
        private Int32? _mm_prnum;
        private Int32? _mm_prriga;
        private string _mm_cltipo;
        private Int16? _mm_clanno;
        private string _mm_clserie;
        private Int32? _mm_clnum;
        private Int32? _mm_clriga;
        private string _mm_nptipo;
        private Int16? _mm_npanno;
        private string _mm_npserie;
        private Int32? _mm_npnum;
        private Int32? _mm_npriga;
        private Decimal? _mm_npqtadis;
        private Decimal? _mm_npcoldis;
        private Decimal? _mm_npvaldis;
        private string _mm_npsalcon;
        private Decimal? _mm_nprcoleva;
        private Decimal? _mm_nprquaeva;
        private string _mm_nprflevas;
        private Decimal? _mm_nprvalore;
        private Decimal? _mm_misura1;
        private Decimal? _mm_misura2;
        private Decimal? _mm_misura3;
        private DateTime? _mm_ultagg;
        private Decimal? _mm_perqta;
        private string _mm_flkit;
        private Int32? _mm_ktriga;
        private Decimal? _mm_prezivav;
        private Decimal? _mm_valorev;
        private Decimal? _mm_valdisimpv;
        private Decimal? _mm_numpacv;
        private Decimal? _mm_npvaldisv;
        private Decimal? _mm_nprvalorev;
        private Decimal? _mm_costorel;
        private DateTime? _mm_datini;
        private DateTime? _mm_datfin;
        private string _mm_actipo;
        private Int16? _mm_acanno;
        private string _mm_acserie;
        private Int32? _mm_acnum;
        private Decimal? _mm_scont4;
        private Decimal? _mm_scont5;
        private Decimal? _mm_scont6;
        private string _mm_cctipo;
        private Int16? _mm_ccanno;
        private string _mm_ccserie;
        private Int32? _mm_ccnum;
        private Int32? _mm_ccriga;
        private Decimal? _mm_numpex;
        private string _mm_flprznet;
        private string _mm_flforf;
        private Int16? _mm_verdb;
        private string _mm_umprz;
        private Decimal? _mm_qtap;
        private Decimal? _mm_przp;
        private Decimal? _mm_przpval;
        private Decimal? _mm_przpiva;
        private Decimal? _mm_qtapdis;
        private Decimal? _mm_npqtapdis;
        private Decimal? _mm_nprqtapeva;
        private Int16? _mm_fase;
        private Int16? _mm_codlavo;
        private Int32? _mm_pmtaskid;
        private string _mm_pmsalcon;
        private Decimal? _mm_pmqtadis;
        private Decimal? _mm_pmvaldis;
        private string _mm_ubicaz;
        private Int16? _mm_codtpro;
        private string _mm_tctaglia;
        private Int16? _mm_tcindtagl;
    
        /// <summary>
        /// Key part, at most 12 characters as enforced by Verifica and reported by GetLength. An
        /// empty string skips the length check and is bound as an empty string, not as NULL,
        /// because AddParameters only tests for null.
        /// </summary>
        public string codditt
        {
            get{ return _codditt;}
            set{ _codditt = value;}
        }

        /// <summary>
        /// Key part limited to one character. The GetDistinct methods compare the same column,
        /// mm_tipork, against their par_tm_tipork argument, so a value read here can be passed
        /// there to address the same document.
        /// </summary>
        public string mm_tipork
        {
            get{ return _mm_tipork;}
            set{ _mm_tipork = value;}
        }

        /// <summary>
        /// Key part, bound as SmallInt. NN_mm_anno offers the same value as a plain short, giving 0
        /// when this is null. The GetDistinct methods send their year argument as SqlDbType.Int,
        /// and every Int16 value fits in that type.
        /// </summary>
        public Int16? mm_anno
        {
            get{ return _mm_anno;}
            set{ _mm_anno = value;}
        }

        /// <summary>
        /// Key part limited to one character. In the joined GetDistinct queries the document's
        /// serie is matched against tm_alffat of the pointing document, not against a column called
        /// tm_serie.
        /// </summary>
        public string mm_serie
        {
            get{ return _mm_serie;}
            set{ _mm_serie = value;}
        }

        /// <summary>
        /// Key part bound as Int. Together with codditt, mm_tipork, mm_anno and mm_serie it
        /// identifies one document, and those five are exactly the filters GetAllDatatable uses to
        /// return all rows of that document.
        /// </summary>
        public Int32? mm_numdoc
        {
            get{ return _mm_numdoc;}
            set{ _mm_numdoc = value;}
        }

        /// <summary>
        /// Last key part, telling apart the rows within one document. GetByPk needs it to return a
        /// single row, while GetAllDatatable leaves it out so that every row of the document comes
        /// back.
        /// </summary>
        public Int32? mm_riga
        {
            get{ return _mm_riga;}
            set{ _mm_riga = value;}
        }

        /// <summary>
        /// Defaults to 0 in the constructor, so an unset value is written as 0, not NULL.
        /// mm_magaz2, mm_causale and mm_causale2 share the same SmallInt binding and the same 0
        /// default.
        /// </summary>
        public Int16? mm_magaz
        {
            get{ return _mm_magaz;}
            set{ _mm_magaz = value;}
        }

        public Int16? mm_magaz2
        {
            get{ return _mm_magaz2;}
            set{ _mm_magaz2 = value;}
        }

        public Int16? mm_causale
        {
            get{ return _mm_causale;}
            set{ _mm_causale = value;}
        }

        public Int16? mm_causale2
        {
            get{ return _mm_causale2;}
            set{ _mm_causale2 = value;}
        }

        /// <summary>
        /// Defaults to a single space and is limited to 18 characters. GetDistinctArticoli and its
        /// _movmag variant return this column aliased as ec_codart, so rows saved without setting
        /// it appear there as a one-space value.
        /// </summary>
        public string mm_codart
        {
            get{ return _mm_codart;}
            set{ _mm_codart = value;}
        }

        public string mm_unmis
        {
            get{ return _mm_unmis;}
            set{ _mm_unmis = value;}
        }

        /// <summary>
        /// Has no constructor default, so it is written as NULL until set; Verifica allows up to 40
        /// characters.
        /// </summary>
        public string mm_descr
        {
            get{ return _mm_descr;}
            set{ _mm_descr = value;}
        }

        /// <summary>
        /// Held as Decimal but bound as SqlDbType.Float by AddParameters, as are mm_quant and the
        /// six mm_scont fields, so the value travels to the database as a double. Reading back goes
        /// through Convert.ToDecimal in GetByReaderRow.
        /// </summary>
        public Decimal? mm_colli
        {
            get{ return _mm_colli;}
            set{ _mm_colli = value;}
        }

        public Decimal? mm_quant
        {
            get{ return _mm_quant;}
            set{ _mm_quant = value;}
        }

        /// <summary>
        /// Bound as SqlDbType.Decimal, unlike mm_colli and mm_quant; the constructor default is 0,
        /// so a price never set is stored as 0 rather than NULL.
        /// </summary>
        public Decimal? mm_prezzo
        {
            get{ return _mm_prezzo;}
            set{ _mm_prezzo = value;}
        }

        /// <summary>
        /// First of six fields mm_scont1 to mm_scont6, all bound as Float, all defaulting to 0, and
        /// each with an NN_ property that returns 0 for null.
        /// </summary>
        public Decimal? mm_scont1
        {
            get{ return _mm_scont1;}
            set{ _mm_scont1 = value;}
        }

        public Decimal? mm_scont2
        {
            get{ return _mm_scont2;}
            set{ _mm_scont2 = value;}
        }

        public Decimal? mm_scont3
        {
            get{ return _mm_scont3;}
            set{ _mm_scont3 = value;}
        }

        public Int16? mm_codiva
        {
            get{ return _mm_codiva;}
            set{ _mm_codiva = value;}
        }

        public Decimal? mm_preziva
        {
            get{ return _mm_preziva;}
            set{ _mm_preziva = value;}
        }

        public Decimal? mm_prezvalc
        {
            get{ return _mm_prezvalc;}
            set{ _mm_prezvalc = value;}
        }

        public Int16? mm_controp
        {
            get{ return _mm_controp;}
            set{ _mm_controp = value;}
        }

        public Decimal? mm_provv
        {
            get{ return _mm_provv;}
            set{ _mm_provv = value;}
        }

        public Int32? mm_commen
        {
            get{ return _mm_commen;}
            set{ _mm_commen = value;}
        }

        /// <summary>
        /// One-character flag defaulting to "N", like mm_flcom, mm_flstat, mm_flprznet and
        /// mm_flforf; Verifica throws for any value longer than one character, while an empty
        /// string passes.
        /// </summary>
        public string mm_flelab
        {
            get{ return _mm_flelab;}
            set{ _mm_flelab = value;}
        }

        public string mm_flcom
        {
            get{ return _mm_flcom;}
            set{ _mm_flcom = value;}
        }

        public string mm_flstat
        {
            get{ return _mm_flstat;}
            set{ _mm_flstat = value;}
        }

        /// <summary>
        /// Starts a group of five columns, tipo, anno, serie, num and riga, with the same types and
        /// length limits as the key's mm_tipork, mm_anno, mm_serie, mm_numdoc and mm_riga. The pr,
        /// cl, np and cc groups repeat this shape. In each group the two string parts have no
        /// default and the numeric parts default to 0.
        /// </summary>
        public string mm_ortipo
        {
            get{ return _mm_ortipo;}
            set{ _mm_ortipo = value;}
        }

        public Int16? mm_oranno
        {
            get{ return _mm_oranno;}
            set{ _mm_oranno = value;}
        }

        public string mm_orserie
        {
            get{ return _mm_orserie;}
            set{ _mm_orserie = value;}
        }

        public Int32? mm_ornum
        {
            get{ return _mm_ornum;}
            set{ _mm_ornum = value;}
        }

        public Int32? mm_orriga
        {
            get{ return _mm_orriga;}
            set{ _mm_orriga = value;}
        }

        /// <summary>
        /// One character, defaulting to "C"; mm_npsalcon, mm_nprflevas and mm_pmsalcon start with
        /// the same value.
        /// </summary>
        public string mm_salcon
        {
            get{ return _mm_salcon;}
            set{ _mm_salcon = value;}
        }

        public string mm_matric
        {
            get{ return _mm_matric;}
            set{ _mm_matric = value;}
        }

        /// <summary>
        /// One character defaulting to "S", the only field with that default.
        /// </summary>
        public string mm_stasino
        {
            get{ return _mm_stasino;}
            set{ _mm_stasino = value;}
        }

        public Decimal? mm_prelist
        {
            get{ return _mm_prelist;}
            set{ _mm_prelist = value;}
        }

        /// <summary>
        /// Limited to 10 characters and without a default, so a fresh instance writes NULL here.
        /// </summary>
        public string mm_codnomc
        {
            get{ return _mm_codnomc;}
            set{ _mm_codnomc = value;}
        }

        public Decimal? mm_massakg
        {
            get{ return _mm_massakg;}
            set{ _mm_massakg = value;}
        }

        public Decimal? mm_massaum2
        {
            get{ return _mm_massaum2;}
            set{ _mm_massaum2 = value;}
        }

        public Decimal? mm_valstat
        {
            get{ return _mm_valstat;}
            set{ _mm_valstat = value;}
        }

        /// <summary>
        /// Limited to 2 characters, no default.
        /// </summary>
        public string mm_proorig
        {
            get{ return _mm_proorig;}
            set{ _mm_proorig = value;}
        }

        public Decimal? mm_provv2
        {
            get{ return _mm_provv2;}
            set{ _mm_provv2 = value;}
        }

        public Decimal? mm_percvst
        {
            get{ return _mm_percvst;}
            set{ _mm_percvst = value;}
        }

        /// <summary>
        /// Limited to 4 characters, default a single space.
        /// </summary>
        public string mm_codcfam
        {
            get{ return _mm_codcfam;}
            set{ _mm_codcfam = value;}
        }

        /// <summary>
        /// Int column that GetDistinctCommesse and GetDistinctCommesse_movmag return as ec_commeca.
        /// The _movmag variant skips rows where it is 0, which is the constructor default, so rows
        /// saved without setting it do not show up there.
        /// </summary>
        public Int32? mm_commeca
        {
            get{ return _mm_commeca;}
            set{ _mm_commeca = value;}
        }

        /// <summary>
        /// Limited to 2 characters, default a single space.
        /// </summary>
        public string mm_subcommeca
        {
            get{ return _mm_subcommeca;}
            set{ _mm_subcommeca = value;}
        }

        public Decimal? mm_valore
        {
            get{ return _mm_valore;}
            set{ _mm_valore = value;}
        }

        public Decimal? mm_qtadisimp
        {
            get{ return _mm_qtadisimp;}
            set{ _mm_qtadisimp = value;}
        }

        public Decimal? mm_coldisimp
        {
            get{ return _mm_coldisimp;}
            set{ _mm_coldisimp = value;}
        }

        public Decimal? mm_valdisimp
        {
            get{ return _mm_valdisimp;}
            set{ _mm_valdisimp = value;}
        }

        public Int32? mm_lotto
        {
            get{ return _mm_lotto;}
            set{ _mm_lotto = value;}
        }

        public Decimal? mm_qtafatt
        {
            get{ return _mm_qtafatt;}
            set{ _mm_qtafatt = value;}
        }

        public Decimal? mm_contocontr
        {
            get{ return _mm_contocontr;}
            set{ _mm_contocontr = value;}
        }

        /// <summary>
        /// Int column that GetDistinctCentri and its _movmag variant return as ec_codcena; its 0
        /// default is excluded by the _movmag variant and kept by the joined one.
        /// </summary>
        public Int32? mm_codcena
        {
            get{ return _mm_codcena;}
            set{ _mm_codcena = value;}
        }

        /// <summary>
        /// Limited to 40 characters like mm_descr, and likewise without a default.
        /// </summary>
        public string mm_desint
        {
            get{ return _mm_desint;}
            set{ _mm_desint = value;}
        }

        public Int16? mm_codvuo
        {
            get{ return _mm_codvuo;}
            set{ _mm_codvuo = value;}
        }

        public Decimal? mm_vprovv
        {
            get{ return _mm_vprovv;}
            set{ _mm_vprovv = value;}
        }

        public Decimal? mm_vprovv2
        {
            get{ return _mm_vprovv2;}
            set{ _mm_vprovv2 = value;}
        }

        /// <summary>
        /// Limited to 3 characters, default a single space; mm_unmis and mm_umprz have the same
        /// limit.
        /// </summary>
        public string mm_ump
        {
            get{ return _mm_ump;}
            set{ _mm_ump = value;}
        }

        /// <summary>
        /// The only column bound as SqlDbType.Text. Verifica sets no length limit for it, GetLength
        /// returns -1 for it, and with no constructor default it is written as NULL until set.
        /// </summary>
        public string mm_note
        {
            get{ return _mm_note;}
            set{ _mm_note = value;}
        }

        public Decimal? mm_numpac
        {
            get{ return _mm_numpac;}
            set{ _mm_numpac = value;}
        }

        public Int32? mm_codclie
        {
            get{ return _mm_codclie;}
            set{ _mm_codclie = value;}
        }

        /// <summary>
        /// Another tipo/anno/serie/num/riga group with the same types and limits as the key
        /// columns; the strings have no default and the numbers default to 0.
        /// </summary>
        public string mm_prtipo
        {
            get{ return _mm_prtipo;}
            set{ _mm_prtipo = value;}
        }

        public Int16? mm_pranno
        {
            get{ return _mm_pranno;}
            set{ _mm_pranno = value;}
        }

        public string mm_prserie
        {
            get{ return _mm_prserie;}
            set{ _mm_prserie = value;}
        }

        public Int32? mm_prnum
        {
            get{ return _mm_prnum;}
            set{ _mm_prnum = value;}
        }

        public Int32? mm_prriga
        {
            get{ return _mm_prriga;}
            set{ _mm_prriga = value;}
        }

        /// <summary>
        /// Same five-part shape and defaults as the pr group above.
        /// </summary>
        public string mm_cltipo
        {
            get{ return _mm_cltipo;}
            set{ _mm_cltipo = value;}
        }

        public Int16? mm_clanno
        {
            get{ return _mm_clanno;}
            set{ _mm_clanno = value;}
        }

        public string mm_clserie
        {
            get{ return _mm_clserie;}
            set{ _mm_clserie = value;}
        }

        public Int32? mm_clnum
        {
            get{ return _mm_clnum;}
            set{ _mm_clnum = value;}
        }

        public Int32? mm_clriga
        {
            get{ return _mm_clriga;}
            set{ _mm_clriga = value;}
        }

        /// <summary>
        /// Same five-part shape as the other groups, followed by several columns that share the np
        /// prefix and default to 0 or "C".
        /// </summary>
        public string mm_nptipo
        {
            get{ return _mm_nptipo;}
            set{ _mm_nptipo = value;}
        }

        public Int16? mm_npanno
        {
            get{ return _mm_npanno;}
            set{ _mm_npanno = value;}
        }

        public string mm_npserie
        {
            get{ return _mm_npserie;}
            set{ _mm_npserie = value;}
        }

        public Int32? mm_npnum
        {
            get{ return _mm_npnum;}
            set{ _mm_npnum = value;}
        }

        public Int32? mm_npriga
        {
            get{ return _mm_npriga;}
            set{ _mm_npriga = value;}
        }

        public Decimal? mm_npqtadis
        {
            get{ return _mm_npqtadis;}
            set{ _mm_npqtadis = value;}
        }

        public Decimal? mm_npcoldis
        {
            get{ return _mm_npcoldis;}
            set{ _mm_npcoldis = value;}
        }

        public Decimal? mm_npvaldis
        {
            get{ return _mm_npvaldis;}
            set{ _mm_npvaldis = value;}
        }

        public string mm_npsalcon
        {
            get{ return _mm_npsalcon;}
            set{ _mm_npsalcon = value;}
        }

        public Decimal? mm_nprcoleva
        {
            get{ return _mm_nprcoleva;}
            set{ _mm_nprcoleva = value;}
        }

        public Decimal? mm_nprquaeva
        {
            get{ return _mm_nprquaeva;}
            set{ _mm_nprquaeva = value;}
        }

        public string mm_nprflevas
        {
            get{ return _mm_nprflevas;}
            set{ _mm_nprflevas = value;}
        }

        public Decimal? mm_nprvalore
        {
            get{ return _mm_nprvalore;}
            set{ _mm_nprvalore = value;}
        }

        public Decimal? mm_misura1
        {
            get{ return _mm_misura1;}
            set{ _mm_misura1 = value;}
        }

        public Decimal? mm_misura2
        {
            get{ return _mm_misura2;}
            set{ _mm_misura2 = value;}
        }

        public Decimal? mm_misura3
        {
            get{ return _mm_misura3;}
            set{ _mm_misura3 = value;}
        }

        /// <summary>
        /// DateTime column bound as SqlDbType.DateTime. The constructor sets a fixed date rather
        /// than null, so a new row stores that date unless the caller replaces it.
        /// </summary>
        public DateTime? mm_ultagg
        {
            get{ return _mm_ultagg;}
            set{ _mm_ultagg = value;}
        }

        /// <summary>
        /// Text view of mm_ultagg. Reading formats the backing field through
        /// BranotorConvert.ToDataString; writing replaces the backing field with whatever
        /// BranotorConvert.ToDatetimeOrNull returns. Both properties read the same field, so a
        /// change through one is seen at once through the other. ColumnsFix lists this name.
        /// </summary>
        public string mm_ultagg_Str
        {
            get
	        { 
                return BranotorConvert.ToDataString(_mm_ultagg);
	        }
            set
            { 
                _mm_ultagg = BranotorConvert.ToDatetimeOrNull(value);
            }
        }

        /// <summary>
        /// Bound as Float; the constructor sets 1, the only numeric default in this class other
        /// than 0.
        /// </summary>
        public Decimal? mm_perqta
        {
            get{ return _mm_perqta;}
            set{ _mm_perqta = value;}
        }

        /// <summary>
        /// One character, default a single space.
        /// </summary>
        public string mm_flkit
        {
            get{ return _mm_flkit;}
            set{ _mm_flkit = value;}
        }

        public Int32? mm_ktriga
        {
            get{ return _mm_ktriga;}
            set{ _mm_ktriga = value;}
        }

        public Decimal? mm_prezivav
        {
            get{ return _mm_prezivav;}
            set{ _mm_prezivav = value;}
        }

        public Decimal? mm_valorev
        {
            get{ return _mm_valorev;}
            set{ _mm_valorev = value;}
        }

        public Decimal? mm_valdisimpv
        {
            get{ return _mm_valdisimpv;}
            set{ _mm_valdisimpv = value;}
        }

        public Decimal? mm_numpacv
        {
            get{ return _mm_numpacv;}
            set{ _mm_numpacv = value;}
        }

        public Decimal? mm_npvaldisv
        {
            get{ return _mm_npvaldisv;}
            set{ _mm_npvaldisv = value;}
        }

        public Decimal? mm_nprvalorev
        {
            get{ return _mm_nprvalorev;}
            set{ _mm_nprvalorev = value;}
        }

        public Decimal? mm_costorel
        {
            get{ return _mm_costorel;}
            set{ _mm_costorel = value;}
        }

        /// <summary>
        /// Same handling as mm_ultagg: DateTime binding, fixed default date from the constructor,
        /// and a _Str companion below.
        /// </summary>
        public DateTime? mm_datini
        {
            get{ return _mm_datini;}
            set{ _mm_datini = value;}
        }

        /// <summary>
        /// Same get/set pair as mm_ultagg_Str, over the mm_datini field.
        /// </summary>
        public string mm_datini_Str
        {
            get
	        { 
                return BranotorConvert.ToDataString(_mm_datini);
	        }
            set
            { 
                _mm_datini = BranotorConvert.ToDatetimeOrNull(value);
            }
        }

        /// <summary>
        /// Same DateTime binding and default as mm_datini.
        /// </summary>
        public DateTime? mm_datfin
        {
            get{ return _mm_datfin;}
            set{ _mm_datfin = value;}
        }

        /// <summary>
        /// Same get/set pair as mm_ultagg_Str, over the mm_datfin field.
        /// </summary>
        public string mm_datfin_Str
        {
            get
	        { 
                return BranotorConvert.ToDataString(_mm_datfin);
	        }
            set
            { 
                _mm_datfin = BranotorConvert.ToDatetimeOrNull(value);
            }
        }

        /// <summary>
        /// A four-part group, tipo, anno, serie and num, without a riga column; the strings have no
        /// default and the numbers default to 0.
        /// </summary>
        public string mm_actipo
        {
            get{ return _mm_actipo;}
            set{ _mm_actipo = value;}
        }

        public Int16? mm_acanno
        {
            get{ return _mm_acanno;}
            set{ _mm_acanno = value;}
        }

        public string mm_acserie
        {
            get{ return _mm_acserie;}
            set{ _mm_acserie = value;}
        }

        public Int32? mm_acnum
        {
            get{ return _mm_acnum;}
            set{ _mm_acnum = value;}
        }

        /// <summary>
        /// Continues mm_scont1 to mm_scont3 with the same Float binding and 0 default.
        /// </summary>
        public Decimal? mm_scont4
        {
            get{ return _mm_scont4;}
            set{ _mm_scont4 = value;}
        }

        public Decimal? mm_scont5
        {
            get{ return _mm_scont5;}
            set{ _mm_scont5 = value;}
        }

        public Decimal? mm_scont6
        {
            get{ return _mm_scont6;}
            set{ _mm_scont6 = value;}
        }

        /// <summary>
        /// Five-part group with the same shape and defaults as the or, pr, cl and np groups.
        /// </summary>
        public string mm_cctipo
        {
            get{ return _mm_cctipo;}
            set{ _mm_cctipo = value;}
        }

        public Int16? mm_ccanno
        {
            get{ return _mm_ccanno;}
            set{ _mm_ccanno = value;}
        }

        public string mm_ccserie
        {
            get{ return _mm_ccserie;}
            set{ _mm_ccserie = value;}
        }

        public Int32? mm_ccnum
        {
            get{ return _mm_ccnum;}
            set{ _mm_ccnum = value;}
        }

        public Int32? mm_ccriga
        {
            get{ return _mm_ccriga;}
            set{ _mm_ccriga = value;}
        }

        public Decimal? mm_numpex
        {
            get{ return _mm_numpex;}
            set{ _mm_numpex = value;}
        }

        public string mm_flprznet
        {
            get{ return _mm_flprznet;}
            set{ _mm_flprznet = value;}
        }

        public string mm_flforf
        {
            get{ return _mm_flforf;}
            set{ _mm_flforf = value;}
        }

        /// <summary>
        /// SmallInt column defaulting to 0.
        /// </summary>
        public Int16? mm_verdb
        {
            get{ return _mm_verdb;}
            set{ _mm_verdb = value;}
        }

        /// <summary>
        /// Limited to 3 characters, default a single space.
        /// </summary>
        public string mm_umprz
        {
            get{ return _mm_umprz;}
            set{ _mm_umprz = value;}
        }

        public Decimal? mm_qtap
        {
            get{ return _mm_qtap;}
            set{ _mm_qtap = value;}
        }

        public Decimal? mm_przp
        {
            get{ return _mm_przp;}
            set{ _mm_przp = value;}
        }

        public Decimal? mm_przpval
        {
            get{ return _mm_przpval;}
            set{ _mm_przpval = value;}
        }

        public Decimal? mm_przpiva
        {
            get{ return _mm_przpiva;}
            set{ _mm_przpiva = value;}
        }

        public Decimal? mm_qtapdis
        {
            get{ return _mm_qtapdis;}
            set{ _mm_qtapdis = value;}
        }

        public Decimal? mm_npqtapdis
        {
            get{ return _mm_npqtapdis;}
            set{ _mm_npqtapdis = value;}
        }

        public Decimal? mm_nprqtapeva
        {
            get{ return _mm_nprqtapeva;}
            set{ _mm_nprqtapeva = value;}
        }

        public Int16? mm_fase
        {
            get{ return _mm_fase;}
            set{ _mm_fase = value;}
        }

        public Int16? mm_codlavo
        {
            get{ return _mm_codlavo;}
            set{ _mm_codlavo = value;}
        }

        public Int32? mm_pmtaskid
        {
            get{ return _mm_pmtaskid;}
            set{ _mm_pmtaskid = value;}
        }

        public string mm_pmsalcon
        {
            get{ return _mm_pmsalcon;}
            set{ _mm_pmsalcon = value;}
        }

        public Decimal? mm_pmqtadis
        {
            get{ return _mm_pmqtadis;}
            set{ _mm_pmqtadis = value;}
        }

        public Decimal? mm_pmvaldis
        {
            get{ return _mm_pmvaldis;}
            set{ _mm_pmvaldis = value;}
        }

        /// <summary>
        /// Limited to 18 characters, default a single space.
        /// </summary>
        public string mm_ubicaz
        {
            get{ return _mm_ubicaz;}
            set{ _mm_ubicaz = value;}
        }

        public Int16? mm_codtpro
        {
            get{ return _mm_codtpro;}
            set{ _mm_codtpro = value;}
        }

        /// <summary>
        /// Limited to 5 characters, default a single space.
        /// </summary>
        public string mm_tctaglia
        {
            get{ return _mm_tctaglia;}
            set{ _mm_tctaglia = value;}
        }

        /// <summary>
        /// Last column of the row. It is also last in Columns, in the INSERT column list, in the
        /// UPDATE SET list and in AddParameters; a new column has to be added in all of those, in
        /// GetByReaderRow, in the constructor if it needs a default, and in Verifica and GetLength
        /// if it is a string.
        /// </summary>
        public Int16? mm_tcindtagl
        {
            get{ return _mm_tcindtagl;}
            set{ _mm_tcindtagl = value;}
        }

        /// <summary>
        /// Returns the distinct (codditt, mm_commeca) pairs, the second aliased ec_commeca, over
        /// the movmag rows of every document that refers to the given one. testmag appears twice:
        /// FAT is the document named by the arguments, DDT any document whose tm_tiporkfat,
        /// tm_annfat, tm_alffat and tm_numfat equal FAT's key, and RIGHE_DDT the movmag rows of
        /// each DDT matched on its five document columns. Zero and NULL values of mm_commeca are
        /// kept, unlike in GetDistinctCommesse_movmag.
        /// </summary>
        public static System.Data.DataTable GetDistinctCommesse(object par_codditt, object par_tm_tipork, object par_tm_anno, object par_tm_serie, object par_tm_numdoc, String idDb)
        {
            //La query originale è:
            //SELECT DISTINCT RIGHE_DDT.codditt, RIGHE_DDT.mm_commeca AS ec_commeca FROM testmag AS DDT JOIN testmag AS FAT ON DDT.codditt = FAT.codditt AND DDT.tm_alffat = FAT.tm_serie AND DDT.tm_numfat = FAT.tm_numdoc AND DDT.tm_annfat = FAT.tm_anno AND DDT.tm_tiporkfat = FAT.tm_tipork JOIN movmag AS RIGHE_DDT ON DDT.tm_numdoc = RIGHE_DDT.mm_numdoc AND DDT.tm_anno = RIGHE_DDT.mm_anno AND DDT.tm_serie = RIGHE_DDT.mm_serie AND DDT.codditt = RIGHE_DDT.codditt AND DDT.tm_tipork = RIGHE_DDT.mm_tipork WHERE FAT.codditt=@codditt AND FAT.tm_tipork=@tm_tipork AND FAT.tm_anno=@tm_anno AND FAT.tm_serie=@tm_serie AND FAT.tm_numdoc=@tm_numdoc"

            string sql = "SELECT DISTINCT RIGHE_DDT.codditt, RIGHE_DDT.mm_commeca AS ec_commeca \r\n" +
                         "                    FROM testmag AS DDT JOIN testmag AS FAT\r\n" +
                         "                            ON DDT.codditt = FAT.codditt AND DDT.tm_alffat = FAT.tm_serie AND DDT.tm_numfat = FAT.tm_numdoc AND DDT.tm_annfat = FAT.tm_anno AND DDT.tm_tiporkfat = FAT.tm_tipork\r\n" +
                         "                        JOIN movmag AS RIGHE_DDT\r\n" +
                         "                            ON DDT.tm_numdoc = RIGHE_DDT.mm_numdoc AND DDT.tm_anno = RIGHE_DDT.mm_anno AND DDT.tm_serie = RIGHE_DDT.mm_serie AND DDT.codditt = RIGHE_DDT.codditt AND DDT.tm_tipork = RIGHE_DDT.mm_tipork\r\n" +
                         "                    WHERE FAT.codditt=@codditt\r\n" +
                         "                        AND FAT.tm_tipork=@tm_tipork\r\n" +
                         "                        AND FAT.tm_anno=@tm_anno\r\n" +
                         "                        AND FAT.tm_serie=@tm_serie\r\n" +
                         "                        AND FAT.tm_numdoc=@tm_numdoc";
            // The command gets no connection here; it is handed with idDb to
            // BranotorSql.ExecuteReaderBus, whose DataTable is returned unchanged.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = sql;
            // Arguments are typed object and assigned to Value as they are, so a caller may pass a
            // string, a boxed number or DBNull.Value. A C# null leaves the parameter without a
            // value, which SqlClient rejects when the command runs; DBNull.Value is accepted but
            // an equality with NULL matches no row.
            cmd.Parameters.Add("@codditt", SqlDbType.VarChar).Value = par_codditt;
            cmd.Parameters.Add("@tm_tipork", SqlDbType.VarChar).Value = par_tm_tipork;
            // Year and number go as SqlDbType.Int even though the entity binds mm_anno as
            // SmallInt; every Int16 year fits, so the comparison still works.
            cmd.Parameters.Add("@tm_anno", SqlDbType.Int).Value = par_tm_anno;
            cmd.Parameters.Add("@tm_serie", SqlDbType.VarChar).Value = par_tm_serie;
            cmd.Parameters.Add("@tm_numdoc", SqlDbType.Int).Value = par_tm_numdoc;
            // An empty match gives whatever ExecuteReaderBus returns for no rows; this method adds
            // no handling of its own.
            DataTable tDistinct = BranotorSql.ExecuteReaderBus(cmd, idDb);
            return tDistinct;
        }


        /// <summary>
        /// Same output columns as GetDistinctCommesse, but reads the movmag rows of the named
        /// document itself instead of rows of documents pointing at it. Parameter names keep the
        /// tm_ prefix while the WHERE compares mm_ columns. The last condition drops rows whose
        /// mm_commeca is 0 and, because a comparison with NULL is never true, rows where it is
        /// NULL.
        /// </summary>
        public static System.Data.DataTable GetDistinctCommesse_movmag(object par_codditt, object par_tm_tipork, object par_tm_anno, object par_tm_serie, object par_tm_numdoc, String idDb)
        {
            // Columns in the WHERE are unqualified; with only one table in FROM they can only
            // refer to movmag, aliased RIGHE_DDT for the SELECT list.
            string sql = "SELECT DISTINCT RIGHE_DDT.codditt, RIGHE_DDT.mm_commeca AS ec_commeca \r\n" +
                         "                    FROM  movmag RIGHE_DDT\r\n" +
                         "                    WHERE codditt=@codditt\r\n" +
                         "                        AND mm_tipork=@tm_tipork\r\n" +
                         "                        AND mm_anno=@tm_anno\r\n" +
                         "                        AND mm_serie=@tm_serie\r\n" +
                         "                        AND mm_numdoc=@tm_numdoc \r\n" +
                         "                        AND mm_commeca <> 0 ";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("@codditt", SqlDbType.VarChar).Value = par_codditt;
            cmd.Parameters.Add("@tm_tipork", SqlDbType.VarChar).Value = par_tm_tipork;
            cmd.Parameters.Add("@tm_anno", SqlDbType.Int).Value = par_tm_anno;
            cmd.Parameters.Add("@tm_serie", SqlDbType.VarChar).Value = par_tm_serie;
            cmd.Parameters.Add("@tm_numdoc", SqlDbType.Int).Value = par_tm_numdoc;
            DataTable tDistinct = BranotorSql.ExecuteReaderBus(cmd, idDb);
            return tDistinct;
        }
        /// <summary>
        /// Same join as GetDistinctCommesse, returning mm_codcena aliased ec_codcena. Zero and NULL
        /// values are kept, so a document whose pointing rows never set the column yields a row
        /// with 0.
        /// </summary>
        public static System.Data.DataTable GetDistinctCentri(object par_codditt, object par_tm_tipork, object par_tm_anno, object par_tm_serie, object par_tm_numdoc, string idDb)
        {
            //La query originale è:
            //SELECT DISTINCT RIGHE_DDT.codditt, RIGHE_DDT.mm_codcena AS ec_codcena FROM testmag AS DDT JOIN testmag AS FAT ON DDT.codditt = FAT.codditt AND DDT.tm_alffat = FAT.tm_serie AND DDT.tm_numfat = FAT.tm_numdoc AND DDT.tm_annfat = FAT.tm_anno AND DDT.tm_tiporkfat = FAT.tm_tipork JOIN movmag AS RIGHE_DDT ON DDT.tm_numdoc = RIGHE_DDT.mm_numdoc AND DDT.tm_anno = RIGHE_DDT.mm_anno AND DDT.tm_serie = RIGHE_DDT.mm_serie AND DDT.codditt = RIGHE_DDT.codditt AND DDT.tm_tipork = RIGHE_DDT.mm_tipork WHERE FAT.codditt=@codditt AND FAT.tm_tipork=@tm_tipork AND FAT.tm_anno=@tm_anno AND FAT.tm_serie=@tm_serie AND FAT.tm_numdoc=@tm_numdoc"

            string sql = "SELECT DISTINCT RIGHE_DDT.codditt, RIGHE_DDT.mm_codcena AS ec_codcena\r\n" +
                         "                    FROM testmag AS DDT JOIN testmag AS FAT\r\n" +
                         "                            ON DDT.codditt = FAT.codditt AND DDT.tm_alffat = FAT.tm_serie AND DDT.tm_numfat = FAT.tm_numdoc AND DDT.tm_annfat = FAT.tm_anno AND DDT.tm_tiporkfat = FAT.tm_tipork\r\n" +
                         "                        JOIN movmag AS RIGHE_DDT\r\n" +
                         "                            ON DDT.tm_numdoc = RIGHE_DDT.mm_numdoc AND DDT.tm_anno = RIGHE_DDT.mm_anno AND DDT.tm_serie = RIGHE_DDT.mm_serie AND DDT.codditt = RIGHE_DDT.codditt AND DDT.tm_tipork = RIGHE_DDT.mm_tipork\r\n" +
                         "                    WHERE FAT.codditt=@codditt\r\n" +
                         "                        AND FAT.tm_tipork=@tm_tipork\r\n" +
                         "                        AND FAT.tm_anno=@tm_anno\r\n" +
                         "                        AND FAT.tm_serie=@tm_serie\r\n" +
                         "                        AND FAT.tm_numdoc=@tm_numdoc";
            // Parameter binding is identical to the other GetDistinct methods, so the same rule
            // holds: pass DBNull.Value, not null, for a missing argument.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("@codditt", SqlDbType.VarChar).Value = par_codditt;
            cmd.Parameters.Add("@tm_tipork", SqlDbType.VarChar).Value = par_tm_tipork;
            cmd.Parameters.Add("@tm_anno", SqlDbType.Int).Value = par_tm_anno;
            cmd.Parameters.Add("@tm_serie", SqlDbType.VarChar).Value = par_tm_serie;
            cmd.Parameters.Add("@tm_numdoc", SqlDbType.Int).Value = par_tm_numdoc;
            DataTable tDistinct = BranotorSql.ExecuteReaderBus(cmd, idDb);
            return tDistinct;
        }
        /// <summary>
        /// Reads the rows of the named document directly, with no join, and drops 0 and NULL values
        /// of mm_codcena in the same way GetDistinctCommesse_movmag drops them for mm_commeca.
        /// </summary>
        public static System.Data.DataTable GetDistinctCentri_movmag(object par_codditt, object par_tm_tipork, object par_tm_anno, object par_tm_serie, object par_tm_numdoc, String idDb)
        {
            string sql = "SELECT DISTINCT codditt, mm_codcena AS ec_codcena\r\n" +
                         "                    FROM movmag\r\n" +
                         "                    WHERE codditt=@codditt\r\n" +
                         "                        AND mm_tipork=@tm_tipork\r\n" +
                         "                        AND mm_anno=@tm_anno\r\n" +
                         "                        AND mm_serie=@tm_serie\r\n" +
                         "                        AND mm_numdoc=@tm_numdoc \r\n" +
                         "                        AND mm_codcena <> 0 ";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("@codditt", SqlDbType.VarChar).Value = par_codditt;
            cmd.Parameters.Add("@tm_tipork", SqlDbType.VarChar).Value = par_tm_tipork;
            cmd.Parameters.Add("@tm_anno", SqlDbType.Int).Value = par_tm_anno;
            cmd.Parameters.Add("@tm_serie", SqlDbType.VarChar).Value = par_tm_serie;
            cmd.Parameters.Add("@tm_numdoc", SqlDbType.Int).Value = par_tm_numdoc;
            DataTable tDistinct = BranotorSql.ExecuteReaderBus(cmd, idDb);
            return tDistinct;
        }
        /// <summary>
        /// Same join as GetDistinctCommesse, returning mm_codart aliased ec_codart. Since the
        /// constructor default of mm_codart is a single space, rows saved without an article code
        /// surface as one distinct row holding a space.
        /// </summary>
        public static System.Data.DataTable GetDistinctArticoli(object par_codditt, object par_tm_tipork, object par_tm_anno, object par_tm_serie, object par_tm_numdoc, String idDb)
        {
            string sql = "SELECT DISTINCT RIGHE_DDT.codditt, RIGHE_DDT.mm_codart AS ec_codart \r\n" +
                         "                        FROM testmag AS DDT JOIN testmag AS FAT\r\n" +
                         "                                ON DDT.codditt = FAT.codditt AND DDT.tm_alffat = FAT.tm_serie AND DDT.tm_numfat = FAT.tm_numdoc AND DDT.tm_annfat = FAT.tm_anno AND DDT.tm_tiporkfat = FAT.tm_tipork\r\n" +
                         "                            JOIN movmag AS RIGHE_DDT\r\n" +
                         "                                ON DDT.tm_numdoc = RIGHE_DDT.mm_numdoc AND DDT.tm_anno = RIGHE_DDT.mm_anno AND DDT.tm_serie = RIGHE_DDT.mm_serie AND DDT.codditt = RIGHE_DDT.codditt AND DDT.tm_tipork = RIGHE_DDT.mm_tipork\r\n" +
                         "                        WHERE FAT.codditt=@codditt\r\n" +
                         "                            AND FAT.tm_tipork=@tm_tipork\r\n" +
                         "                            AND FAT.tm_anno=@tm_anno\r\n" +
                         "                            AND FAT.tm_serie=@tm_serie\r\n" +
                         "                            AND FAT.tm_numdoc=@tm_numdoc";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("@codditt", SqlDbType.VarChar).Value = par_codditt;
            cmd.Parameters.Add("@tm_tipork", SqlDbType.VarChar).Value = par_tm_tipork;
            cmd.Parameters.Add("@tm_anno", SqlDbType.Int).Value = par_tm_anno;
            cmd.Parameters.Add("@tm_serie", SqlDbType.VarChar).Value = par_tm_serie;
            cmd.Parameters.Add("@tm_numdoc", SqlDbType.Int).Value = par_tm_numdoc;
            DataTable tDistinct = BranotorSql.ExecuteReaderBus(cmd, idDb);
            return tDistinct;
        }

        /// <summary>
        /// Direct read of the named document's rows, like the other _movmag variants, but with no
        /// exclusion condition: single-space, empty and NULL values of mm_codart all appear in the
        /// result.
        /// </summary>
        public static System.Data.DataTable GetDistinctArticoli_movmag(object par_codditt, object par_tm_tipork, object par_tm_anno, object par_tm_serie, object par_tm_numdoc, String idDb)
        {
            string sql = "SELECT DISTINCT RIGHE_DDT.codditt, RIGHE_DDT.mm_codart AS ec_codart \r\n" +
                         "                        FROM movmag AS RIGHE_DDT                                \r\n" +
                         "                        WHERE codditt=@codditt\r\n" +
                         "                            AND mm_tipork=@tm_tipork\r\n" +
                         "                            AND mm_anno=@tm_anno\r\n" +
                         "                            AND mm_serie=@tm_serie\r\n" +
                         "                            AND mm_numdoc=@tm_numdoc";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = sql;
            cmd.Parameters.Add("@codditt", SqlDbType.VarChar).Value = par_codditt;
            cmd.Parameters.Add("@tm_tipork", SqlDbType.VarChar).Value = par_tm_tipork;
            cmd.Parameters.Add("@tm_anno", SqlDbType.Int).Value = par_tm_anno;
            cmd.Parameters.Add("@tm_serie", SqlDbType.VarChar).Value = par_tm_serie;
            cmd.Parameters.Add("@tm_numdoc", SqlDbType.Int).Value = par_tm_numdoc;
            DataTable tDistinct = BranotorSql.ExecuteReaderBus(cmd, idDb);
            return tDistinct;
        }


        /// <summary>
        /// Returns every row of one document as a DataTable: the five document-level key parts are
        /// filtered for equality and mm_riga is not, so a document with three rows gives three
        /// rows. The query is built by movmag_Query and run on the connection chosen by idD.
        /// </summary>
        public static System.Data.DataTable GetAllDatatable(object par_codditt, object par_mm_tipork, object par_mm_anno, object par_mm_serie, object par_mm_numdoc, String idD)
        {
            movmag_Query qbs = new movmag_Query();
            qbs.AddWhereUguale("codditt", par_codditt);
            qbs.AddWhereUguale("mm_tipork", par_mm_tipork);
            qbs.AddWhereUguale("mm_anno", par_mm_anno);
            qbs.AddWhereUguale("mm_serie", par_mm_serie);
            qbs.AddWhereUguale("mm_numdoc", par_mm_numdoc);
            
            // The row order is whatever movmag_Query.GetDatatable produces; nothing here adds an
            // ORDER BY.
            return qbs.GetDatatable(idD);
        }


        /// <summary>
        /// Looks up one row by all six key parts on the connection chosen by idDb. Returns the
        /// first element of the collection, or null when nothing matches, so callers must check for
        /// null before use.
        /// </summary>
        public static movmag GetByPk(
            object par_codditt,
            object par_mm_tipork,
            object par_mm_anno,
            object par_mm_serie,
            object par_mm_numdoc,
            object par_mm_riga,
            String idDb
            )
        {
            // Each key part becomes an equality filter in the order of the key; the arguments are
            // passed as received.
            movmag_Query qbs = new movmag_Query();
            qbs.AddWhereUguale("codditt", par_codditt);
            qbs.AddWhereUguale("mm_tipork", par_mm_tipork);
            qbs.AddWhereUguale("mm_anno", par_mm_anno);
            qbs.AddWhereUguale("mm_serie", par_mm_serie);
            qbs.AddWhereUguale("mm_numdoc", par_mm_numdoc);
            qbs.AddWhereUguale("mm_riga", par_mm_riga);
            movmag p = null;
            // The collection is built on the database chosen by idDb, the same key the other idDb
            // methods take.
            movmag_Collection coll = qbs.GetCollection(idDb);
            // With a full key at most the first match is kept; any further rows in the collection
            // are ignored.
            if (coll.Count > 0)
                p = coll[0];
            return p;
        }
        /// <summary>
        /// Runs an already parameterised command on the connection string
        /// BranotorSql.GetScringaconnessioneDbAlternativo returns for idDb and builds one movmag
        /// per result row. Any Connection already set on cmd is overwritten. The connection is
        /// opened, used and closed within this call, so the returned collection no longer depends
        /// on the database.
        /// </summary>
        public static movmag_Collection GetByDataReader(SqlCommand cmd, String idDb)
        {
            movmag_Collection coll = new movmag_Collection();
            SqlConnection conn = new SqlConnection(BranotorSql.GetScringaconnessioneDbAlternativo(idDb));
            SqlDataReader rd = null;
            cmd.Connection = conn;
            // The connection opens before the try block, so a failure to connect propagates as the
            // exception SqlClient throws, without the wrapping applied below.
            conn.Open();
            // Marks the first row, the only one on which the paging total is read.
            bool first = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    //...Gestione totale righe per paginazione
                    if (first)
                    {
                        first = false;
                        try
                        {
                            // Reads a row-count column that a paging query may add to every row.
                            // If the column is absent the indexer throws and the empty catch
                            // leaves TotaleRighePerPaginazione as it was; the same happens when
                            // the value is not a boxed int, for example a bigint, because the cast
                            // is an unboxing cast.
                            coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch { }  //Colonna totaleRigheQuery probabilmente non presente;
                    }


                    // GetByReaderRow needs every name in Columns present in the result set, so the
                    // command must return all movmag columns, as SELECT * does; extra columns such
                    // as totaleRigheQuery are ignored.
                    movmag tmp = GetByReaderRow(rd);
                    coll.Add(tmp);
                }
            }
            catch (SqlException ex)
            {
                // Both handlers replace the exception with a plain Exception carrying the same
                // message and the original as InnerException; a caller that needs SqlException
                // details such as the error number must unwrap InnerException.
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // The reader is closed before the connection; the null check covers the case where
                // ExecuteReader threw and rd was never assigned.
                if (rd != null && rd.IsClosed == false) rd.Close();
                conn.Close();
                conn.Dispose();
            }

            // A query with no rows returns an empty collection, not null.
            return coll;
        }

        /// <summary>
        /// Copies one reader row into a fresh instance. Because the instance comes from the
        /// constructor, a DBNull column does not set its property to null: it keeps the constructor
        /// default, such as 0 for mm_magaz, "N" for mm_flelab or the fixed date for mm_ultagg. Only
        /// fields without a default, such as the key parts, mm_descr or mm_note, stay null.
        /// </summary>
        private static DB.movmag GetByReaderRow(SqlDataReader rd)
        {
            movmag tmp = new movmag();

            // Each column is looked up by name through Columns; a name missing from the result set
            // makes the indexer throw IndexOutOfRangeException, so a SELECT that lists only some
            // columns cannot feed this method.
            if (rd[Columns.codditt] != System.DBNull.Value)
                tmp.codditt = System.Convert.ToString(rd[Columns.codditt]);
            if (rd[Columns.mm_tipork] != System.DBNull.Value)
                tmp.mm_tipork = System.Convert.ToString(rd[Columns.mm_tipork]);
            // Convert.ToInt16 throws OverflowException for a stored value outside -32768 to 32767,
            // for example an int column holding 40000; the same holds for every Int16 property
            // here, and Convert.ToInt32 behaves alike for the Int32 ones.
            if (rd[Columns.mm_anno] != System.DBNull.Value)
                tmp.mm_anno = System.Convert.ToInt16(rd[Columns.mm_anno]);
            if (rd[Columns.mm_serie] != System.DBNull.Value)
                tmp.mm_serie = System.Convert.ToString(rd[Columns.mm_serie]);
            if (rd[Columns.mm_numdoc] != System.DBNull.Value)
                tmp.mm_numdoc = System.Convert.ToInt32(rd[Columns.mm_numdoc]);
            if (rd[Columns.mm_riga] != System.DBNull.Value)
                tmp.mm_riga = System.Convert.ToInt32(rd[Columns.mm_riga]);
            if (rd[Columns.mm_magaz] != System.DBNull.Value)
                tmp.mm_magaz = System.Convert.ToInt16(rd[Columns.mm_magaz]);
            if (rd[Columns.mm_magaz2] != System.DBNull.Value)
                tmp.mm_magaz2 = System.Convert.ToInt16(rd[Columns.mm_magaz2]);
            if (rd[Columns.mm_causale] != System.DBNull.Value)
                tmp.mm_causale = System.Convert.ToInt16(rd[Columns.mm_causale]);
            if (rd[Columns.mm_causale2] != System.DBNull.Value)
                tmp.mm_causale2 = System.Convert.ToInt16(rd[Columns.mm_causale2]);
            if (rd[Columns.mm_codart] != System.DBNull.Value)
                tmp.mm_codart = System.Convert.ToString(rd[Columns.mm_codart]);
            if (rd[Columns.mm_unmis] != System.DBNull.Value)
                tmp.mm_unmis = System.Convert.ToString(rd[Columns.mm_unmis]);
            if (rd[Columns.mm_descr] != System.DBNull.Value)
                tmp.mm_descr = System.Convert.ToString(rd[Columns.mm_descr]);
            // Float and decimal columns both pass through Convert.ToDecimal; a float such as 2.5
            // becomes 2.5m, while a float outside the decimal range throws OverflowException.
            if (rd[Columns.mm_colli] != System.DBNull.Value)
                tmp.mm_colli = System.Convert.ToDecimal(rd[Columns.mm_colli]);
            if (rd[Columns.mm_quant] != System.DBNull.Value)
                tmp.mm_quant = System.Convert.ToDecimal(rd[Columns.mm_quant]);
            if (rd[Columns.mm_prezzo] != System.DBNull.Value)
                tmp.mm_prezzo = System.Convert.ToDecimal(rd[Columns.mm_prezzo]);
            if (rd[Columns.mm_scont1] != System.DBNull.Value)
                tmp.mm_scont1 = System.Convert.ToDecimal(rd[Columns.mm_scont1]);
            if (rd[Columns.mm_scont2] != System.DBNull.Value)
                tmp.mm_scont2 = System.Convert.ToDecimal(rd[Columns.mm_scont2]);
            if (rd[Columns.mm_scont3] != System.DBNull.Value)
                tmp.mm_scont3 = System.Convert.ToDecimal(rd[Columns.mm_scont3]);
            if (rd[Columns.mm_codiva] != System.DBNull.Value)
                tmp.mm_codiva = System.Convert.ToInt16(rd[Columns.mm_codiva]);
            if (rd[Columns.mm_preziva] != System.DBNull.Value)
                tmp.mm_preziva = System.Convert.ToDecimal(rd[Columns.mm_preziva]);
            if (rd[Columns.mm_prezvalc] != System.DBNull.Value)
                tmp.mm_prezvalc = System.Convert.ToDecimal(rd[Columns.mm_prezvalc]);
            if (rd[Columns.mm_controp] != System.DBNull.Value)
                tmp.mm_controp = System.Convert.ToInt16(rd[Columns.mm_controp]);
            if (rd[Columns.mm_provv] != System.DBNull.Value)
                tmp.mm_provv = System.Convert.ToDecimal(rd[Columns.mm_provv]);
            if (rd[Columns.mm_commen] != System.DBNull.Value)
                tmp.mm_commen = System.Convert.ToInt32(rd[Columns.mm_commen]);
            if (rd[Columns.mm_flelab] != System.DBNull.Value)
                tmp.mm_flelab = System.Convert.ToString(rd[Columns.mm_flelab]);
            if (rd[Columns.mm_flcom] != System.DBNull.Value)
                tmp.mm_flcom = System.Convert.ToString(rd[Columns.mm_flcom]);
            if (rd[Columns.mm_flstat] != System.DBNull.Value)
                tmp.mm_flstat = System.Convert.ToString(rd[Columns.mm_flstat]);
            if (rd[Columns.mm_ortipo] != System.DBNull.Value)
                tmp.mm_ortipo = System.Convert.ToString(rd[Columns.mm_ortipo]);
            if (rd[Columns.mm_oranno] != System.DBNull.Value)
                tmp.mm_oranno = System.Convert.ToInt16(rd[Columns.mm_oranno]);
            if (rd[Columns.mm_orserie] != System.DBNull.Value)
                tmp.mm_orserie = System.Convert.ToString(rd[Columns.mm_orserie]);
            if (rd[Columns.mm_ornum] != System.DBNull.Value)
                tmp.mm_ornum = System.Convert.ToInt32(rd[Columns.mm_ornum]);
            if (rd[Columns.mm_orriga] != System.DBNull.Value)
                tmp.mm_orriga = System.Convert.ToInt32(rd[Columns.mm_orriga]);
            if (rd[Columns.mm_salcon] != System.DBNull.Value)
                tmp.mm_salcon = System.Convert.ToString(rd[Columns.mm_salcon]);
            if (rd[Columns.mm_matric] != System.DBNull.Value)
                tmp.mm_matric = System.Convert.ToString(rd[Columns.mm_matric]);
            if (rd[Columns.mm_stasino] != System.DBNull.Value)
                tmp.mm_stasino = System.Convert.ToString(rd[Columns.mm_stasino]);
            if (rd[Columns.mm_prelist] != System.DBNull.Value)
                tmp.mm_prelist = System.Convert.ToDecimal(rd[Columns.mm_prelist]);
            if (rd[Columns.mm_codnomc] != System.DBNull.Value)
                tmp.mm_codnomc = System.Convert.ToString(rd[Columns.mm_codnomc]);
            if (rd[Columns.mm_massakg] != System.DBNull.Value)
                tmp.mm_massakg = System.Convert.ToDecimal(rd[Columns.mm_massakg]);
            if (rd[Columns.mm_massaum2] != System.DBNull.Value)
                tmp.mm_massaum2 = System.Convert.ToDecimal(rd[Columns.mm_massaum2]);
            if (rd[Columns.mm_valstat] != System.DBNull.Value)
                tmp.mm_valstat = System.Convert.ToDecimal(rd[Columns.mm_valstat]);
            if (rd[Columns.mm_proorig] != System.DBNull.Value)
                tmp.mm_proorig = System.Convert.ToString(rd[Columns.mm_proorig]);
            if (rd[Columns.mm_provv2] != System.DBNull.Value)
                tmp.mm_provv2 = System.Convert.ToDecimal(rd[Columns.mm_provv2]);
            if (rd[Columns.mm_percvst] != System.DBNull.Value)
                tmp.mm_percvst = System.Convert.ToDecimal(rd[Columns.mm_percvst]);
            if (rd[Columns.mm_codcfam] != System.DBNull.Value)
                tmp.mm_codcfam = System.Convert.ToString(rd[Columns.mm_codcfam]);
            // mm_commeca and, further down, mm_codcena are the columns the GetDistinct methods
            // aggregate; here they are read like any other Int32 column.
            if (rd[Columns.mm_commeca] != System.DBNull.Value)
                tmp.mm_commeca = System.Convert.ToInt32(rd[Columns.mm_commeca]);
            if (rd[Columns.mm_subcommeca] != System.DBNull.Value)
                tmp.mm_subcommeca = System.Convert.ToString(rd[Columns.mm_subcommeca]);
            if (rd[Columns.mm_valore] != System.DBNull.Value)
                tmp.mm_valore = System.Convert.ToDecimal(rd[Columns.mm_valore]);
            if (rd[Columns.mm_qtadisimp] != System.DBNull.Value)
                tmp.mm_qtadisimp = System.Convert.ToDecimal(rd[Columns.mm_qtadisimp]);
            if (rd[Columns.mm_coldisimp] != System.DBNull.Value)
                tmp.mm_coldisimp = System.Convert.ToDecimal(rd[Columns.mm_coldisimp]);
            if (rd[Columns.mm_valdisimp] != System.DBNull.Value)
                tmp.mm_valdisimp = System.Convert.ToDecimal(rd[Columns.mm_valdisimp]);
            if (rd[Columns.mm_lotto] != System.DBNull.Value)
                tmp.mm_lotto = System.Convert.ToInt32(rd[Columns.mm_lotto]);
            if (rd[Columns.mm_qtafatt] != System.DBNull.Value)
                tmp.mm_qtafatt = System.Convert.ToDecimal(rd[Columns.mm_qtafatt]);
            if (rd[Columns.mm_contocontr] != System.DBNull.Value)
                tmp.mm_contocontr = System.Convert.ToDecimal(rd[Columns.mm_contocontr]);
            if (rd[Columns.mm_codcena] != System.DBNull.Value)
                tmp.mm_codcena = System.Convert.ToInt32(rd[Columns.mm_codcena]);
            if (rd[Columns.mm_desint] != System.DBNull.Value)
                tmp.mm_desint = System.Convert.ToString(rd[Columns.mm_desint]);
            if (rd[Columns.mm_codvuo] != System.DBNull.Value)
                tmp.mm_codvuo = System.Convert.ToInt16(rd[Columns.mm_codvuo]);
            if (rd[Columns.mm_vprovv] != System.DBNull.Value)
                tmp.mm_vprovv = System.Convert.ToDecimal(rd[Columns.mm_vprovv]);
            if (rd[Columns.mm_vprovv2] != System.DBNull.Value)
                tmp.mm_vprovv2 = System.Convert.ToDecimal(rd[Columns.mm_vprovv2]);
            if (rd[Columns.mm_ump] != System.DBNull.Value)
                tmp.mm_ump = System.Convert.ToString(rd[Columns.mm_ump]);
            // mm_note comes back through Convert.ToString like the VarChar columns, although it is
            // written as Text.
            if (rd[Columns.mm_note] != System.DBNull.Value)
                tmp.mm_note = System.Convert.ToString(rd[Columns.mm_note]);
            if (rd[Columns.mm_numpac] != System.DBNull.Value)
                tmp.mm_numpac = System.Convert.ToDecimal(rd[Columns.mm_numpac]);
            if (rd[Columns.mm_codclie] != System.DBNull.Value)
                tmp.mm_codclie = System.Convert.ToInt32(rd[Columns.mm_codclie]);
            if (rd[Columns.mm_prtipo] != System.DBNull.Value)
                tmp.mm_prtipo = System.Convert.ToString(rd[Columns.mm_prtipo]);
            if (rd[Columns.mm_pranno] != System.DBNull.Value)
                tmp.mm_pranno = System.Convert.ToInt16(rd[Columns.mm_pranno]);
            if (rd[Columns.mm_prserie] != System.DBNull.Value)
                tmp.mm_prserie = System.Convert.ToString(rd[Columns.mm_prserie]);
            if (rd[Columns.mm_prnum] != System.DBNull.Value)
                tmp.mm_prnum = System.Convert.ToInt32(rd[Columns.mm_prnum]);
            if (rd[Columns.mm_prriga] != System.DBNull.Value)
                tmp.mm_prriga = System.Convert.ToInt32(rd[Columns.mm_prriga]);
            if (rd[Columns.mm_cltipo] != System.DBNull.Value)
                tmp.mm_cltipo = System.Convert.ToString(rd[Columns.mm_cltipo]);
            if (rd[Columns.mm_clanno] != System.DBNull.Value)
                tmp.mm_clanno = System.Convert.ToInt16(rd[Columns.mm_clanno]);
            if (rd[Columns.mm_clserie] != System.DBNull.Value)
                tmp.mm_clserie = System.Convert.ToString(rd[Columns.mm_clserie]);
            if (rd[Columns.mm_clnum] != System.DBNull.Value)
                tmp.mm_clnum = System.Convert.ToInt32(rd[Columns.mm_clnum]);
            if (rd[Columns.mm_clriga] != System.DBNull.Value)
                tmp.mm_clriga = System.Convert.ToInt32(rd[Columns.mm_clriga]);
            if (rd[Columns.mm_nptipo] != System.DBNull.Value)
                tmp.mm_nptipo = System.Convert.ToString(rd[Columns.mm_nptipo]);
            if (rd[Columns.mm_npanno] != System.DBNull.Value)
                tmp.mm_npanno = System.Convert.ToInt16(rd[Columns.mm_npanno]);
            if (rd[Columns.mm_npserie] != System.DBNull.Value)
                tmp.mm_npserie = System.Convert.ToString(rd[Columns.mm_npserie]);
            if (rd[Columns.mm_npnum] != System.DBNull.Value)
                tmp.mm_npnum = System.Convert.ToInt32(rd[Columns.mm_npnum]);
            if (rd[Columns.mm_npriga] != System.DBNull.Value)
                tmp.mm_npriga = System.Convert.ToInt32(rd[Columns.mm_npriga]);
            if (rd[Columns.mm_npqtadis] != System.DBNull.Value)
                tmp.mm_npqtadis = System.Convert.ToDecimal(rd[Columns.mm_npqtadis]);
            if (rd[Columns.mm_npcoldis] != System.DBNull.Value)
                tmp.mm_npcoldis = System.Convert.ToDecimal(rd[Columns.mm_npcoldis]);
            if (rd[Columns.mm_npvaldis] != System.DBNull.Value)
                tmp.mm_npvaldis = System.Convert.ToDecimal(rd[Columns.mm_npvaldis]);
            if (rd[Columns.mm_npsalcon] != System.DBNull.Value)
                tmp.mm_npsalcon = System.Convert.ToString(rd[Columns.mm_npsalcon]);
            if (rd[Columns.mm_nprcoleva] != System.DBNull.Value)
                tmp.mm_nprcoleva = System.Convert.ToDecimal(rd[Columns.mm_nprcoleva]);
            if (rd[Columns.mm_nprquaeva] != System.DBNull.Value)
                tmp.mm_nprquaeva = System.Convert.ToDecimal(rd[Columns.mm_nprquaeva]);
            if (rd[Columns.mm_nprflevas] != System.DBNull.Value)
                tmp.mm_nprflevas = System.Convert.ToString(rd[Columns.mm_nprflevas]);
            if (rd[Columns.mm_nprvalore] != System.DBNull.Value)
                tmp.mm_nprvalore = System.Convert.ToDecimal(rd[Columns.mm_nprvalore]);
            if (rd[Columns.mm_misura1] != System.DBNull.Value)
                tmp.mm_misura1 = System.Convert.ToDecimal(rd[Columns.mm_misura1]);
            if (rd[Columns.mm_misura2] != System.DBNull.Value)
                tmp.mm_misura2 = System.Convert.ToDecimal(rd[Columns.mm_misura2]);
            if (rd[Columns.mm_misura3] != System.DBNull.Value)
                tmp.mm_misura3 = System.Convert.ToDecimal(rd[Columns.mm_misura3]);
            // Date columns use Convert.ToDateTime on the boxed DateTime the reader returns, which
            // keeps the value as stored.
            if (rd[Columns.mm_ultagg] != System.DBNull.Value)
                tmp.mm_ultagg = System.Convert.ToDateTime(rd[Columns.mm_ultagg]);
            if (rd[Columns.mm_perqta] != System.DBNull.Value)
                tmp.mm_perqta = System.Convert.ToDecimal(rd[Columns.mm_perqta]);
            if (rd[Columns.mm_flkit] != System.DBNull.Value)
                tmp.mm_flkit = System.Convert.ToString(rd[Columns.mm_flkit]);
            if (rd[Columns.mm_ktriga] != System.DBNull.Value)
                tmp.mm_ktriga = System.Convert.ToInt32(rd[Columns.mm_ktriga]);
            if (rd[Columns.mm_prezivav] != System.DBNull.Value)
                tmp.mm_prezivav = System.Convert.ToDecimal(rd[Columns.mm_prezivav]);
            if (rd[Columns.mm_valorev] != System.DBNull.Value)
                tmp.mm_valorev = System.Convert.ToDecimal(rd[Columns.mm_valorev]);
            if (rd[Columns.mm_valdisimpv] != System.DBNull.Value)
                tmp.mm_valdisimpv = System.Convert.ToDecimal(rd[Columns.mm_valdisimpv]);
            if (rd[Columns.mm_numpacv] != System.DBNull.Value)
                tmp.mm_numpacv = System.Convert.ToDecimal(rd[Columns.mm_numpacv]);
            if (rd[Columns.mm_npvaldisv] != System.DBNull.Value)
                tmp.mm_npvaldisv = System.Convert.ToDecimal(rd[Columns.mm_npvaldisv]);
            if (rd[Columns.mm_nprvalorev] != System.DBNull.Value)
                tmp.mm_nprvalorev = System.Convert.ToDecimal(rd[Columns.mm_nprvalorev]);
            if (rd[Columns.mm_costorel] != System.DBNull.Value)
                tmp.mm_costorel = System.Convert.ToDecimal(rd[Columns.mm_costorel]);
            if (rd[Columns.mm_datini] != System.DBNull.Value)
                tmp.mm_datini = System.Convert.ToDateTime(rd[Columns.mm_datini]);
            if (rd[Columns.mm_datfin] != System.DBNull.Value)
                tmp.mm_datfin = System.Convert.ToDateTime(rd[Columns.mm_datfin]);
            if (rd[Columns.mm_actipo] != System.DBNull.Value)
                tmp.mm_actipo = System.Convert.ToString(rd[Columns.mm_actipo]);
            if (rd[Columns.mm_acanno] != System.DBNull.Value)
                tmp.mm_acanno = System.Convert.ToInt16(rd[Columns.mm_acanno]);
            if (rd[Columns.mm_acserie] != System.DBNull.Value)
                tmp.mm_acserie = System.Convert.ToString(rd[Columns.mm_acserie]);
            if (rd[Columns.mm_acnum] != System.DBNull.Value)
                tmp.mm_acnum = System.Convert.ToInt32(rd[Columns.mm_acnum]);
            if (rd[Columns.mm_scont4] != System.DBNull.Value)
                tmp.mm_scont4 = System.Convert.ToDecimal(rd[Columns.mm_scont4]);
            if (rd[Columns.mm_scont5] != System.DBNull.Value)
                tmp.mm_scont5 = System.Convert.ToDecimal(rd[Columns.mm_scont5]);
            if (rd[Columns.mm_scont6] != System.DBNull.Value)
                tmp.mm_scont6 = System.Convert.ToDecimal(rd[Columns.mm_scont6]);
            if (rd[Columns.mm_cctipo] != System.DBNull.Value)
                tmp.mm_cctipo = System.Convert.ToString(rd[Columns.mm_cctipo]);
            if (rd[Columns.mm_ccanno] != System.DBNull.Value)
                tmp.mm_ccanno = System.Convert.ToInt16(rd[Columns.mm_ccanno]);
            if (rd[Columns.mm_ccserie] != System.DBNull.Value)
                tmp.mm_ccserie = System.Convert.ToString(rd[Columns.mm_ccserie]);
            if (rd[Columns.mm_ccnum] != System.DBNull.Value)
                tmp.mm_ccnum = System.Convert.ToInt32(rd[Columns.mm_ccnum]);
            if (rd[Columns.mm_ccriga] != System.DBNull.Value)
                tmp.mm_ccriga = System.Convert.ToInt32(rd[Columns.mm_ccriga]);
            if (rd[Columns.mm_numpex] != System.DBNull.Value)
                tmp.mm_numpex = System.Convert.ToDecimal(rd[Columns.mm_numpex]);
            if (rd[Columns.mm_flprznet] != System.DBNull.Value)
                tmp.mm_flprznet = System.Convert.ToString(rd[Columns.mm_flprznet]);
            if (rd[Columns.mm_flforf] != System.DBNull.Value)
                tmp.mm_flforf = System.Convert.ToString(rd[Columns.mm_flforf]);
            if (rd[Columns.mm_verdb] != System.DBNull.Value)
                tmp.mm_verdb = System.Convert.ToInt16(rd[Columns.mm_verdb]);
            if (rd[Columns.mm_umprz] != System.DBNull.Value)
                tmp.mm_umprz = System.Convert.ToString(rd[Columns.mm_umprz]);
            if (rd[Columns.mm_qtap] != System.DBNull.Value)
                tmp.mm_qtap = System.Convert.ToDecimal(rd[Columns.mm_qtap]);
            if (rd[Columns.mm_przp] != System.DBNull.Value)
                tmp.mm_przp = System.Convert.ToDecimal(rd[Columns.mm_przp]);
            if (rd[Columns.mm_przpval] != System.DBNull.Value)
                tmp.mm_przpval = System.Convert.ToDecimal(rd[Columns.mm_przpval]);
            if (rd[Columns.mm_przpiva] != System.DBNull.Value)
                tmp.mm_przpiva = System.Convert.ToDecimal(rd[Columns.mm_przpiva]);
            if (rd[Columns.mm_qtapdis] != System.DBNull.Value)
                tmp.mm_qtapdis = System.Convert.ToDecimal(rd[Columns.mm_qtapdis]);
            if (rd[Columns.mm_npqtapdis] != System.DBNull.Value)
                tmp.mm_npqtapdis = System.Convert.ToDecimal(rd[Columns.mm_npqtapdis]);
            if (rd[Columns.mm_nprqtapeva] != System.DBNull.Value)
                tmp.mm_nprqtapeva = System.Convert.ToDecimal(rd[Columns.mm_nprqtapeva]);
            if (rd[Columns.mm_fase] != System.DBNull.Value)
                tmp.mm_fase = System.Convert.ToInt16(rd[Columns.mm_fase]);
            if (rd[Columns.mm_codlavo] != System.DBNull.Value)
                tmp.mm_codlavo = System.Convert.ToInt16(rd[Columns.mm_codlavo]);
            if (rd[Columns.mm_pmtaskid] != System.DBNull.Value)
                tmp.mm_pmtaskid = System.Convert.ToInt32(rd[Columns.mm_pmtaskid]);
            if (rd[Columns.mm_pmsalcon] != System.DBNull.Value)
                tmp.mm_pmsalcon = System.Convert.ToString(rd[Columns.mm_pmsalcon]);
            if (rd[Columns.mm_pmqtadis] != System.DBNull.Value)
                tmp.mm_pmqtadis = System.Convert.ToDecimal(rd[Columns.mm_pmqtadis]);
            if (rd[Columns.mm_pmvaldis] != System.DBNull.Value)
                tmp.mm_pmvaldis = System.Convert.ToDecimal(rd[Columns.mm_pmvaldis]);
            if (rd[Columns.mm_ubicaz] != System.DBNull.Value)
                tmp.mm_ubicaz = System.Convert.ToString(rd[Columns.mm_ubicaz]);
            if (rd[Columns.mm_codtpro] != System.DBNull.Value)
                tmp.mm_codtpro = System.Convert.ToInt16(rd[Columns.mm_codtpro]);
            if (rd[Columns.mm_tctaglia] != System.DBNull.Value)
                tmp.mm_tctaglia = System.Convert.ToString(rd[Columns.mm_tctaglia]);
            if (rd[Columns.mm_tcindtagl] != System.DBNull.Value)
                tmp.mm_tcindtagl = System.Convert.ToInt16(rd[Columns.mm_tcindtagl]);
            // Marked as already stored so that Save on this instance runs Update, keyed by the key
            // values just read.
            tmp.IsNew = false;
            return tmp;
        }

        /// <summary>
        /// Loads every movmag row through the GetByDataReader overload bound to
        /// BranotorSql.ConnectionString, with no filter and no order, so the whole table is held in
        /// memory at once.
        /// </summary>
        public static movmag_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM movmag "));
        }

        /// <summary>
        /// ColsOrder is filtered by SanitizeOrderBy before being appended; for example "mm_anno
        /// DESC, mm_riga" passes unchanged, while "mm_anno; x" becomes "mm_anno x".
        /// </summary>
        public static movmag_Collection GetAllCollection_Ord(string ColsOrder)
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM movmag ORDER BY " + SanitizeOrderBy(ColsOrder) + " "));
        }

        /// <summary>
        /// DataTable counterpart of GetAllCollection, running plain SQL text with no parameters
        /// through BranotorSql.ExecuteReader.
        /// </summary>
        public static System.Data.DataTable GetAllDatatable()
        {
            DataTable tAll = BranotorSql.ExecuteReader("SELECT * FROM movmag");
            return tAll;
        }

        /// <summary>
        /// Same filtering of ColsOrder as GetAllCollection_Ord, but the result is a DataTable from
        /// BranotorSql.ExecuteReader.
        /// </summary>
        public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            DataTable tAll = BranotorSql.ExecuteReader("SELECT * FROM movmag ORDER BY " + SanitizeOrderBy(ColsOrder) + " ");
            return tAll;
        }

        // Lascia nell'ordinamento solo nomi di colonna, virgole, punti e spazi
        private static string SanitizeOrderBy(string colsOrder)
        {
            // A null input comes back as null, which string concatenation treats as an empty
            // string; an empty input likewise returns an empty string.
            if (colsOrder == null) return colsOrder;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Worked example: "mm_riga DESC;--" yields "mm_riga DESC", and "mm_anno(1)" yields
            // "mm_anno1". char.IsLetterOrDigit also accepts non-ASCII letters and digits, so such
            // characters are kept.
            foreach (char ch in colsOrder)
                if (char.IsLetterOrDigit(ch) || ch == '_' || ch == ',' || ch == '.' || ch == ' ')
                    sb.Append(ch);
            // Keywords such as ASC and DESC survive because they are plain letters, which lets
            // callers still choose the sort direction.
            return sb.ToString();
        }

        /// <summary>
        /// Same as the idDb overload but on BranotorSql.ConnectionString. Keep the two in step.
        /// </summary>
        public static movmag_Collection GetByDataReader(SqlCommand cmd)
        {
            movmag_Collection coll = new movmag_Collection();
            // Apart from this line the body matches the idDb overload step by step, so a change to
            // either reading loop has to be copied to the other.
            SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = conn;
            conn.Open();
            bool first = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    //...Gestione totale righe per paginazione
                    if (first)
                    {
                        first = false;
                        try
                        {
                            // Same paging read as in the idDb overload; a missing or non-int
                            // totaleRigheQuery column leaves the total untouched.
                            coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch { }  //Colonna totaleRigheQuery probabilmente non presente;
                    }

                    // Rows are converted by the same GetByReaderRow, so they also come back with
                    // IsNew false.
                    movmag tmp = GetByReaderRow(rd);
                    coll.Add(tmp);
                }
            }
            catch (SqlException ex)
            {
                // Same wrapping as in the idDb overload: a plain Exception whose InnerException
                // holds the SqlException.
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                if (rd != null && rd.IsClosed == false) rd.Close();
                conn.Close();
                conn.Dispose();
            }

            return coll;
        }

        /// <summary>
        /// Same lookup as the idDb overload, but movmag_Query.GetCollection without arguments
        /// decides the connection; returns null when no row matches.
        /// </summary>
        public static movmag GetByPk(
            object par_codditt,
            object par_mm_tipork,
            object par_mm_anno,
            object par_mm_serie,
            object par_mm_numdoc,
            object par_mm_riga
            )
        {
            movmag_Query qbs = new movmag_Query();
            qbs.AddWhereUguale("codditt", par_codditt);
            qbs.AddWhereUguale("mm_tipork", par_mm_tipork);
            qbs.AddWhereUguale("mm_anno", par_mm_anno);
            qbs.AddWhereUguale("mm_serie", par_mm_serie);
            qbs.AddWhereUguale("mm_numdoc", par_mm_numdoc);
            qbs.AddWhereUguale("mm_riga", par_mm_riga);
            movmag p = null;
            // The only difference from the idDb overload: GetCollection is called without a
            // database key.
            movmag_Collection coll = qbs.GetCollection();
            if (coll.Count > 0)
                p = coll[0];
            return p;
        }

        /// <summary>
        /// Adds one named parameter per backing field to cmd, including those a given command text
        /// does not use. GetInsertCommand and GetUpdateCommand both rely on it, each calling it
        /// once on a fresh command; GetDeleteCommand builds its key parameters itself instead.
        /// </summary>
        void AddParameters(SqlCommand cmd)
        {
            
            SqlParameter par_codditt;
            // Each field follows the same pattern: null becomes DBNull.Value so that SQL NULL is
            // written, anything else is passed as the boxed value, and the SqlDbType set
            // afterwards fixes the server type rather than leaving SqlClient to infer it.
            if (_codditt == null)
                par_codditt = new SqlParameter("@codditt", DBNull.Value);
            else
                par_codditt = new SqlParameter("@codditt", _codditt);
            // VarChar parameters are created with no Size, so SqlClient sizes them from the value;
            // length limits are enforced beforehand by Verifica.
            par_codditt.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_codditt);
            SqlParameter par_mm_tipork;
            if (_mm_tipork == null)
                par_mm_tipork = new SqlParameter("@mm_tipork", DBNull.Value);
            else
                par_mm_tipork = new SqlParameter("@mm_tipork", _mm_tipork);
            par_mm_tipork.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_tipork);
            SqlParameter par_mm_anno;
            if (_mm_anno == null)
                par_mm_anno = new SqlParameter("@mm_anno", DBNull.Value);
            else
                par_mm_anno = new SqlParameter("@mm_anno", _mm_anno);
            // The key parts keep these exact parameter names because the UPDATE and DELETE WHERE
            // clauses refer to them; renaming one here without changing the command text leaves an
            // unbound @name.
            par_mm_anno.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par_mm_anno);
            SqlParameter par_mm_serie;
            if (_mm_serie == null)
                par_mm_serie = new SqlParameter("@mm_serie", DBNull.Value);
            else
                par_mm_serie = new SqlParameter("@mm_serie", _mm_serie);
            par_mm_serie.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_serie);
            SqlParameter par_mm_numdoc;
            if (_mm_numdoc == null)
                par_mm_numdoc = new SqlParameter("@mm_numdoc", DBNull.Value);
            else
                par_mm_numdoc = new SqlParameter("@mm_numdoc", _mm_numdoc);
            par_mm_numdoc.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_mm_numdoc);
            SqlParameter par_mm_riga;
            if (_mm_riga == null)
                par_mm_riga = new SqlParameter("@mm_riga", DBNull.Value);
            else
                par_mm_riga = new SqlParameter("@mm_riga", _mm_riga);
            par_mm_riga.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_mm_riga);
            SqlParameter par_mm_magaz;
            if (_mm_magaz == null)
                par_mm_magaz = new SqlParameter("@mm_magaz", DBNull.Value);
            else
                par_mm_magaz = new SqlParameter("@mm_magaz", _mm_magaz);
            par_mm_magaz.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par_mm_magaz);
            SqlParameter par_mm_magaz2;
            if (_mm_magaz2 == null)
                par_mm_magaz2 = new SqlParameter("@mm_magaz2", DBNull.Value);
            else
                par_mm_magaz2 = new SqlParameter("@mm_magaz2", _mm_magaz2);
            par_mm_magaz2.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par_mm_magaz2);
            SqlParameter par_mm_causale;
            if (_mm_causale == null)
                par_mm_causale = new SqlParameter("@mm_causale", DBNull.Value);
            else
                par_mm_causale = new SqlParameter("@mm_causale", _mm_causale);
            par_mm_causale.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par_mm_causale);
            SqlParameter par_mm_causale2;
            if (_mm_causale2 == null)
                par_mm_causale2 = new SqlParameter("@mm_causale2", DBNull.Value);
            else
                par_mm_causale2 = new SqlParameter("@mm_causale2", _mm_causale2);
            par_mm_causale2.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par_mm_causale2);
            SqlParameter par_mm_codart;
            if (_mm_codart == null)
                par_mm_codart = new SqlParameter("@mm_codart", DBNull.Value);
            else
                par_mm_codart = new SqlParameter("@mm_codart", _mm_codart);
            par_mm_codart.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_codart);
            SqlParameter par_mm_unmis;
            if (_mm_unmis == null)
                par_mm_unmis = new SqlParameter("@mm_unmis", DBNull.Value);
            else
                par_mm_unmis = new SqlParameter("@mm_unmis", _mm_unmis);
            par_mm_unmis.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_unmis);
            SqlParameter par_mm_descr;
            if (_mm_descr == null)
                par_mm_descr = new SqlParameter("@mm_descr", DBNull.Value);
            else
                par_mm_descr = new SqlParameter("@mm_descr", _mm_descr);
            par_mm_descr.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_descr);
            SqlParameter par_mm_colli;
            if (_mm_colli == null)
                par_mm_colli = new SqlParameter("@mm_colli", DBNull.Value);
            else
                par_mm_colli = new SqlParameter("@mm_colli", _mm_colli);
            // Decimal fields split between SqlDbType.Float, as here for mm_colli, and
            // SqlDbType.Decimal, as for mm_prezzo; the choice has to follow the column type, since
            // a value bound as Float is sent as a double.
            par_mm_colli.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_colli);
            SqlParameter par_mm_quant;
            if (_mm_quant == null)
                par_mm_quant = new SqlParameter("@mm_quant", DBNull.Value);
            else
                par_mm_quant = new SqlParameter("@mm_quant", _mm_quant);
            par_mm_quant.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_quant);
            SqlParameter par_mm_prezzo;
            if (_mm_prezzo == null)
                par_mm_prezzo = new SqlParameter("@mm_prezzo", DBNull.Value);
            else
                par_mm_prezzo = new SqlParameter("@mm_prezzo", _mm_prezzo);
            // Decimal parameters get no Precision or Scale; SqlClient takes them from the value,
            // so 12.345m is sent with scale 3.
            par_mm_prezzo.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par_mm_prezzo);
            SqlParameter par_mm_scont1;
            if (_mm_scont1 == null)
                par_mm_scont1 = new SqlParameter("@mm_scont1", DBNull.Value);
            else
                par_mm_scont1 = new SqlParameter("@mm_scont1", _mm_scont1);
            par_mm_scont1.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_scont1);
            SqlParameter par_mm_scont2;
            if (_mm_scont2 == null)
                par_mm_scont2 = new SqlParameter("@mm_scont2", DBNull.Value);
            else
                par_mm_scont2 = new SqlParameter("@mm_scont2", _mm_scont2);
            par_mm_scont2.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_scont2);
            SqlParameter par_mm_scont3;
            if (_mm_scont3 == null)
                par_mm_scont3 = new SqlParameter("@mm_scont3", DBNull.Value);
            else
                par_mm_scont3 = new SqlParameter("@mm_scont3", _mm_scont3);
            par_mm_scont3.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_scont3);
            SqlParameter par_mm_codiva;
            if (_mm_codiva == null)
                par_mm_codiva = new SqlParameter("@mm_codiva", DBNull.Value);
            else
                par_mm_codiva = new SqlParameter("@mm_codiva", _mm_codiva);
            par_mm_codiva.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par_mm_codiva);
            SqlParameter par_mm_preziva;
            if (_mm_preziva == null)
                par_mm_preziva = new SqlParameter("@mm_preziva", DBNull.Value);
            else
                par_mm_preziva = new SqlParameter("@mm_preziva", _mm_preziva);
            par_mm_preziva.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par_mm_preziva);
            SqlParameter par_mm_prezvalc;
            if (_mm_prezvalc == null)
                par_mm_prezvalc = new SqlParameter("@mm_prezvalc", DBNull.Value);
            else
                par_mm_prezvalc = new SqlParameter("@mm_prezvalc", _mm_prezvalc);
            par_mm_prezvalc.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par_mm_prezvalc);
            SqlParameter par_mm_controp;
            if (_mm_controp == null)
                par_mm_controp = new SqlParameter("@mm_controp", DBNull.Value);
            else
                par_mm_controp = new SqlParameter("@mm_controp", _mm_controp);
            par_mm_controp.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par_mm_controp);
            SqlParameter par_mm_provv;
            if (_mm_provv == null)
                par_mm_provv = new SqlParameter("@mm_provv", DBNull.Value);
            else
                par_mm_provv = new SqlParameter("@mm_provv", _mm_provv);
            par_mm_provv.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_provv);
            SqlParameter par_mm_commen;
            if (_mm_commen == null)
                par_mm_commen = new SqlParameter("@mm_commen", DBNull.Value);
            else
                par_mm_commen = new SqlParameter("@mm_commen", _mm_commen);
            par_mm_commen.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_mm_commen);
            SqlParameter par_mm_flelab;
            if (_mm_flelab == null)
                par_mm_flelab = new SqlParameter("@mm_flelab", DBNull.Value);
            else
                par_mm_flelab = new SqlParameter("@mm_flelab", _mm_flelab);
            par_mm_flelab.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_flelab);
            SqlParameter par_mm_flcom;
            if (_mm_flcom == null)
                par_mm_flcom = new SqlParameter("@mm_flcom", DBNull.Value);
            else
                par_mm_flcom = new SqlParameter("@mm_flcom", _mm_flcom);
            par_mm_flcom.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_flcom);
            SqlParameter par_mm_flstat;
            if (_mm_flstat == null)
                par_mm_flstat = new SqlParameter("@mm_flstat", DBNull.Value);
            else
                par_mm_flstat = new SqlParameter("@mm_flstat", _mm_flstat);
            par_mm_flstat.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_flstat);
            SqlParameter par_mm_ortipo;
            if (_mm_ortipo == null)
                par_mm_ortipo = new SqlParameter("@mm_ortipo", DBNull.Value);
            else
                par_mm_ortipo = new SqlParameter("@mm_ortipo", _mm_ortipo);
            par_mm_ortipo.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_ortipo);
            SqlParameter par_mm_oranno;
            if (_mm_oranno == null)
                par_mm_oranno = new SqlParameter("@mm_oranno", DBNull.Value);
            else
                par_mm_oranno = new SqlParameter("@mm_oranno", _mm_oranno);
            par_mm_oranno.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par_mm_oranno);
            SqlParameter par_mm_orserie;
            if (_mm_orserie == null)
                par_mm_orserie = new SqlParameter("@mm_orserie", DBNull.Value);
            else
                par_mm_orserie = new SqlParameter("@mm_orserie", _mm_orserie);
            par_mm_orserie.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_orserie);
            SqlParameter par_mm_ornum;
            if (_mm_ornum == null)
                par_mm_ornum = new SqlParameter("@mm_ornum", DBNull.Value);
            else
                par_mm_ornum = new SqlParameter("@mm_ornum", _mm_ornum);
            par_mm_ornum.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_mm_ornum);
            SqlParameter par_mm_orriga;
            if (_mm_orriga == null)
                par_mm_orriga = new SqlParameter("@mm_orriga", DBNull.Value);
            else
                par_mm_orriga = new SqlParameter("@mm_orriga", _mm_orriga);
            par_mm_orriga.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_mm_orriga);
            SqlParameter par_mm_salcon;
            if (_mm_salcon == null)
                par_mm_salcon = new SqlParameter("@mm_salcon", DBNull.Value);
            else
                par_mm_salcon = new SqlParameter("@mm_salcon", _mm_salcon);
            par_mm_salcon.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_salcon);
            SqlParameter par_mm_matric;
            if (_mm_matric == null)
                par_mm_matric = new SqlParameter("@mm_matric", DBNull.Value);
            else
                par_mm_matric = new SqlParameter("@mm_matric", _mm_matric);
            par_mm_matric.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_matric);
            SqlParameter par_mm_stasino;
            if (_mm_stasino == null)
                par_mm_stasino = new SqlParameter("@mm_stasino", DBNull.Value);
            else
                par_mm_stasino = new SqlParameter("@mm_stasino", _mm_stasino);
            par_mm_stasino.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_stasino);
            SqlParameter par_mm_prelist;
            if (_mm_prelist == null)
                par_mm_prelist = new SqlParameter("@mm_prelist", DBNull.Value);
            else
                par_mm_prelist = new SqlParameter("@mm_prelist", _mm_prelist);
            par_mm_prelist.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par_mm_prelist);
            SqlParameter par_mm_codnomc;
            if (_mm_codnomc == null)
                par_mm_codnomc = new SqlParameter("@mm_codnomc", DBNull.Value);
            else
                par_mm_codnomc = new SqlParameter("@mm_codnomc", _mm_codnomc);
            par_mm_codnomc.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_codnomc);
            SqlParameter par_mm_massakg;
            if (_mm_massakg == null)
                par_mm_massakg = new SqlParameter("@mm_massakg", DBNull.Value);
            else
                par_mm_massakg = new SqlParameter("@mm_massakg", _mm_massakg);
            par_mm_massakg.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_massakg);
            SqlParameter par_mm_massaum2;
            if (_mm_massaum2 == null)
                par_mm_massaum2 = new SqlParameter("@mm_massaum2", DBNull.Value);
            else
                par_mm_massaum2 = new SqlParameter("@mm_massaum2", _mm_massaum2);
            par_mm_massaum2.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_massaum2);
            SqlParameter par_mm_valstat;
            if (_mm_valstat == null)
                par_mm_valstat = new SqlParameter("@mm_valstat", DBNull.Value);
            else
                par_mm_valstat = new SqlParameter("@mm_valstat", _mm_valstat);
            par_mm_valstat.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par_mm_valstat);
            SqlParameter par_mm_proorig;
            if (_mm_proorig == null)
                par_mm_proorig = new SqlParameter("@mm_proorig", DBNull.Value);
            else
                par_mm_proorig = new SqlParameter("@mm_proorig", _mm_proorig);
            par_mm_proorig.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_proorig);
            SqlParameter par_mm_provv2;
            if (_mm_provv2 == null)
                par_mm_provv2 = new SqlParameter("@mm_provv2", DBNull.Value);
            else
                par_mm_provv2 = new SqlParameter("@mm_provv2", _mm_provv2);
            par_mm_provv2.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_provv2);
            SqlParameter par_mm_percvst;
            if (_mm_percvst == null)
                par_mm_percvst = new SqlParameter("@mm_percvst", DBNull.Value);
            else
                par_mm_percvst = new SqlParameter("@mm_percvst", _mm_percvst);
            par_mm_percvst.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_percvst);
            SqlParameter par_mm_codcfam;
            if (_mm_codcfam == null)
                par_mm_codcfam = new SqlParameter("@mm_codcfam", DBNull.Value);
            else
                par_mm_codcfam = new SqlParameter("@mm_codcfam", _mm_codcfam);
            par_mm_codcfam.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_codcfam);
            SqlParameter par_mm_commeca;
            if (_mm_commeca == null)
                par_mm_commeca = new SqlParameter("@mm_commeca", DBNull.Value);
            else
                par_mm_commeca = new SqlParameter("@mm_commeca", _mm_commeca);
            // mm_commeca is bound as Int, matching the SqlDbType.Int the GetDistinct queries are
            // written around.
            par_mm_commeca.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_mm_commeca);
            SqlParameter par_mm_subcommeca;
            if (_mm_subcommeca == null)
                par_mm_subcommeca = new SqlParameter("@mm_subcommeca", DBNull.Value);
            else
                par_mm_subcommeca = new SqlParameter("@mm_subcommeca", _mm_subcommeca);
            par_mm_subcommeca.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_subcommeca);
            SqlParameter par_mm_valore;
            if (_mm_valore == null)
                par_mm_valore = new SqlParameter("@mm_valore", DBNull.Value);
            else
                par_mm_valore = new SqlParameter("@mm_valore", _mm_valore);
            par_mm_valore.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par_mm_valore);
            SqlParameter par_mm_qtadisimp;
            if (_mm_qtadisimp == null)
                par_mm_qtadisimp = new SqlParameter("@mm_qtadisimp", DBNull.Value);
            else
                par_mm_qtadisimp = new SqlParameter("@mm_qtadisimp", _mm_qtadisimp);
            par_mm_qtadisimp.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_qtadisimp);
            SqlParameter par_mm_coldisimp;
            if (_mm_coldisimp == null)
                par_mm_coldisimp = new SqlParameter("@mm_coldisimp", DBNull.Value);
            else
                par_mm_coldisimp = new SqlParameter("@mm_coldisimp", _mm_coldisimp);
            par_mm_coldisimp.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_coldisimp);
            SqlParameter par_mm_valdisimp;
            if (_mm_valdisimp == null)
                par_mm_valdisimp = new SqlParameter("@mm_valdisimp", DBNull.Value);
            else
                par_mm_valdisimp = new SqlParameter("@mm_valdisimp", _mm_valdisimp);
            par_mm_valdisimp.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par_mm_valdisimp);
            SqlParameter par_mm_lotto;
            if (_mm_lotto == null)
                par_mm_lotto = new SqlParameter("@mm_lotto", DBNull.Value);
            else
                par_mm_lotto = new SqlParameter("@mm_lotto", _mm_lotto);
            par_mm_lotto.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_mm_lotto);
            SqlParameter par_mm_qtafatt;
            if (_mm_qtafatt == null)
                par_mm_qtafatt = new SqlParameter("@mm_qtafatt", DBNull.Value);
            else
                par_mm_qtafatt = new SqlParameter("@mm_qtafatt", _mm_qtafatt);
            par_mm_qtafatt.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_qtafatt);
            SqlParameter par_mm_contocontr;
            if (_mm_contocontr == null)
                par_mm_contocontr = new SqlParameter("@mm_contocontr", DBNull.Value);
            else
                par_mm_contocontr = new SqlParameter("@mm_contocontr", _mm_contocontr);
            par_mm_contocontr.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_contocontr);
            SqlParameter par_mm_codcena;
            if (_mm_codcena == null)
                par_mm_codcena = new SqlParameter("@mm_codcena", DBNull.Value);
            else
                par_mm_codcena = new SqlParameter("@mm_codcena", _mm_codcena);
            par_mm_codcena.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_mm_codcena);
            SqlParameter par_mm_desint;
            if (_mm_desint == null)
                par_mm_desint = new SqlParameter("@mm_desint", DBNull.Value);
            else
                par_mm_desint = new SqlParameter("@mm_desint", _mm_desint);
            par_mm_desint.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_desint);
            SqlParameter par_mm_codvuo;
            if (_mm_codvuo == null)
                par_mm_codvuo = new SqlParameter("@mm_codvuo", DBNull.Value);
            else
                par_mm_codvuo = new SqlParameter("@mm_codvuo", _mm_codvuo);
            par_mm_codvuo.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par_mm_codvuo);
            SqlParameter par_mm_vprovv;
            if (_mm_vprovv == null)
                par_mm_vprovv = new SqlParameter("@mm_vprovv", DBNull.Value);
            else
                par_mm_vprovv = new SqlParameter("@mm_vprovv", _mm_vprovv);
            par_mm_vprovv.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par_mm_vprovv);
            SqlParameter par_mm_vprovv2;
            if (_mm_vprovv2 == null)
                par_mm_vprovv2 = new SqlParameter("@mm_vprovv2", DBNull.Value);
            else
                par_mm_vprovv2 = new SqlParameter("@mm_vprovv2", _mm_vprovv2);
            par_mm_vprovv2.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par_mm_vprovv2);
            SqlParameter par_mm_ump;
            if (_mm_ump == null)
                par_mm_ump = new SqlParameter("@mm_ump", DBNull.Value);
            else
                par_mm_ump = new SqlParameter("@mm_ump", _mm_ump);
            par_mm_ump.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_ump);
            SqlParameter par_mm_note;
            if (_mm_note == null)
                par_mm_note = new SqlParameter("@mm_note", DBNull.Value);
            else
                par_mm_note = new SqlParameter("@mm_note", _mm_note);
            // mm_note is the only Text parameter; every other string here is VarChar.
            par_mm_note.SqlDbType = SqlDbType.Text;
            cmd.Parameters.Add(par_mm_note);
            SqlParameter par_mm_numpac;
            if (_mm_numpac == null)
                par_mm_numpac = new SqlParameter("@mm_numpac", DBNull.Value);
            else
                par_mm_numpac = new SqlParameter("@mm_numpac", _mm_numpac);
            par_mm_numpac.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par_mm_numpac);
            SqlParameter par_mm_codclie;
            if (_mm_codclie == null)
                par_mm_codclie = new SqlParameter("@mm_codclie", DBNull.Value);
            else
                par_mm_codclie = new SqlParameter("@mm_codclie", _mm_codclie);
            par_mm_codclie.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_mm_codclie);
            SqlParameter par_mm_prtipo;
            if (_mm_prtipo == null)
                par_mm_prtipo = new SqlParameter("@mm_prtipo", DBNull.Value);
            else
                par_mm_prtipo = new SqlParameter("@mm_prtipo", _mm_prtipo);
            par_mm_prtipo.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_prtipo);
            SqlParameter par_mm_pranno;
            if (_mm_pranno == null)
                par_mm_pranno = new SqlParameter("@mm_pranno", DBNull.Value);
            else
                par_mm_pranno = new SqlParameter("@mm_pranno", _mm_pranno);
            par_mm_pranno.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par_mm_pranno);
            SqlParameter par_mm_prserie;
            if (_mm_prserie == null)
                par_mm_prserie = new SqlParameter("@mm_prserie", DBNull.Value);
            else
                par_mm_prserie = new SqlParameter("@mm_prserie", _mm_prserie);
            par_mm_prserie.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_prserie);
            SqlParameter par_mm_prnum;
            if (_mm_prnum == null)
                par_mm_prnum = new SqlParameter("@mm_prnum", DBNull.Value);
            else
                par_mm_prnum = new SqlParameter("@mm_prnum", _mm_prnum);
            par_mm_prnum.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_mm_prnum);
            SqlParameter par_mm_prriga;
            if (_mm_prriga == null)
                par_mm_prriga = new SqlParameter("@mm_prriga", DBNull.Value);
            else
                par_mm_prriga = new SqlParameter("@mm_prriga", _mm_prriga);
            par_mm_prriga.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_mm_prriga);
            SqlParameter par_mm_cltipo;
            if (_mm_cltipo == null)
                par_mm_cltipo = new SqlParameter("@mm_cltipo", DBNull.Value);
            else
                par_mm_cltipo = new SqlParameter("@mm_cltipo", _mm_cltipo);
            par_mm_cltipo.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_cltipo);
            SqlParameter par_mm_clanno;
            if (_mm_clanno == null)
                par_mm_clanno = new SqlParameter("@mm_clanno", DBNull.Value);
            else
                par_mm_clanno = new SqlParameter("@mm_clanno", _mm_clanno);
            par_mm_clanno.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par_mm_clanno);
            SqlParameter par_mm_clserie;
            if (_mm_clserie == null)
                par_mm_clserie = new SqlParameter("@mm_clserie", DBNull.Value);
            else
                par_mm_clserie = new SqlParameter("@mm_clserie", _mm_clserie);
            par_mm_clserie.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_clserie);
            SqlParameter par_mm_clnum;
            if (_mm_clnum == null)
                par_mm_clnum = new SqlParameter("@mm_clnum", DBNull.Value);
            else
                par_mm_clnum = new SqlParameter("@mm_clnum", _mm_clnum);
            par_mm_clnum.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_mm_clnum);
            SqlParameter par_mm_clriga;
            if (_mm_clriga == null)
                par_mm_clriga = new SqlParameter("@mm_clriga", DBNull.Value);
            else
                par_mm_clriga = new SqlParameter("@mm_clriga", _mm_clriga);
            par_mm_clriga.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_mm_clriga);
            SqlParameter par_mm_nptipo;
            if (_mm_nptipo == null)
                par_mm_nptipo = new SqlParameter("@mm_nptipo", DBNull.Value);
            else
                par_mm_nptipo = new SqlParameter("@mm_nptipo", _mm_nptipo);
            par_mm_nptipo.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_nptipo);
            SqlParameter par_mm_npanno;
            if (_mm_npanno == null)
                par_mm_npanno = new SqlParameter("@mm_npanno", DBNull.Value);
            else
                par_mm_npanno = new SqlParameter("@mm_npanno", _mm_npanno);
            par_mm_npanno.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par_mm_npanno);
            SqlParameter par_mm_npserie;
            if (_mm_npserie == null)
                par_mm_npserie = new SqlParameter("@mm_npserie", DBNull.Value);
            else
                par_mm_npserie = new SqlParameter("@mm_npserie", _mm_npserie);
            par_mm_npserie.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_npserie);
            SqlParameter par_mm_npnum;
            if (_mm_npnum == null)
                par_mm_npnum = new SqlParameter("@mm_npnum", DBNull.Value);
            else
                par_mm_npnum = new SqlParameter("@mm_npnum", _mm_npnum);
            par_mm_npnum.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_mm_npnum);
            SqlParameter par_mm_npriga;
            if (_mm_npriga == null)
                par_mm_npriga = new SqlParameter("@mm_npriga", DBNull.Value);
            else
                par_mm_npriga = new SqlParameter("@mm_npriga", _mm_npriga);
            par_mm_npriga.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_mm_npriga);
            SqlParameter par_mm_npqtadis;
            if (_mm_npqtadis == null)
                par_mm_npqtadis = new SqlParameter("@mm_npqtadis", DBNull.Value);
            else
                par_mm_npqtadis = new SqlParameter("@mm_npqtadis", _mm_npqtadis);
            par_mm_npqtadis.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_npqtadis);
            SqlParameter par_mm_npcoldis;
            if (_mm_npcoldis == null)
                par_mm_npcoldis = new SqlParameter("@mm_npcoldis", DBNull.Value);
            else
                par_mm_npcoldis = new SqlParameter("@mm_npcoldis", _mm_npcoldis);
            par_mm_npcoldis.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_npcoldis);
            SqlParameter par_mm_npvaldis;
            if (_mm_npvaldis == null)
                par_mm_npvaldis = new SqlParameter("@mm_npvaldis", DBNull.Value);
            else
                par_mm_npvaldis = new SqlParameter("@mm_npvaldis", _mm_npvaldis);
            par_mm_npvaldis.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par_mm_npvaldis);
            SqlParameter par_mm_npsalcon;
            if (_mm_npsalcon == null)
                par_mm_npsalcon = new SqlParameter("@mm_npsalcon", DBNull.Value);
            else
                par_mm_npsalcon = new SqlParameter("@mm_npsalcon", _mm_npsalcon);
            par_mm_npsalcon.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_npsalcon);
            SqlParameter par_mm_nprcoleva;
            if (_mm_nprcoleva == null)
                par_mm_nprcoleva = new SqlParameter("@mm_nprcoleva", DBNull.Value);
            else
                par_mm_nprcoleva = new SqlParameter("@mm_nprcoleva", _mm_nprcoleva);
            par_mm_nprcoleva.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_nprcoleva);
            SqlParameter par_mm_nprquaeva;
            if (_mm_nprquaeva == null)
                par_mm_nprquaeva = new SqlParameter("@mm_nprquaeva", DBNull.Value);
            else
                par_mm_nprquaeva = new SqlParameter("@mm_nprquaeva", _mm_nprquaeva);
            par_mm_nprquaeva.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_nprquaeva);
            SqlParameter par_mm_nprflevas;
            if (_mm_nprflevas == null)
                par_mm_nprflevas = new SqlParameter("@mm_nprflevas", DBNull.Value);
            else
                par_mm_nprflevas = new SqlParameter("@mm_nprflevas", _mm_nprflevas);
            par_mm_nprflevas.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_nprflevas);
            SqlParameter par_mm_nprvalore;
            if (_mm_nprvalore == null)
                par_mm_nprvalore = new SqlParameter("@mm_nprvalore", DBNull.Value);
            else
                par_mm_nprvalore = new SqlParameter("@mm_nprvalore", _mm_nprvalore);
            par_mm_nprvalore.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par_mm_nprvalore);
            SqlParameter par_mm_misura1;
            if (_mm_misura1 == null)
                par_mm_misura1 = new SqlParameter("@mm_misura1", DBNull.Value);
            else
                par_mm_misura1 = new SqlParameter("@mm_misura1", _mm_misura1);
            par_mm_misura1.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_misura1);
            SqlParameter par_mm_misura2;
            if (_mm_misura2 == null)
                par_mm_misura2 = new SqlParameter("@mm_misura2", DBNull.Value);
            else
                par_mm_misura2 = new SqlParameter("@mm_misura2", _mm_misura2);
            par_mm_misura2.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_misura2);
            SqlParameter par_mm_misura3;
            if (_mm_misura3 == null)
                par_mm_misura3 = new SqlParameter("@mm_misura3", DBNull.Value);
            else
                par_mm_misura3 = new SqlParameter("@mm_misura3", _mm_misura3);
            par_mm_misura3.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_misura3);
            SqlParameter par_mm_ultagg;
            if (_mm_ultagg == null)
                par_mm_ultagg = new SqlParameter("@mm_ultagg", DBNull.Value);
            else
                par_mm_ultagg = new SqlParameter("@mm_ultagg", _mm_ultagg);
            // Date fields go as SqlDbType.DateTime; the constructor's fixed default date lies
            // inside that type's range, so unset dates on a new instance insert without error.
            par_mm_ultagg.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(par_mm_ultagg);
            SqlParameter par_mm_perqta;
            if (_mm_perqta == null)
                par_mm_perqta = new SqlParameter("@mm_perqta", DBNull.Value);
            else
                par_mm_perqta = new SqlParameter("@mm_perqta", _mm_perqta);
            par_mm_perqta.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_perqta);
            SqlParameter par_mm_flkit;
            if (_mm_flkit == null)
                par_mm_flkit = new SqlParameter("@mm_flkit", DBNull.Value);
            else
                par_mm_flkit = new SqlParameter("@mm_flkit", _mm_flkit);
            par_mm_flkit.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_flkit);
            SqlParameter par_mm_ktriga;
            if (_mm_ktriga == null)
                par_mm_ktriga = new SqlParameter("@mm_ktriga", DBNull.Value);
            else
                par_mm_ktriga = new SqlParameter("@mm_ktriga", _mm_ktriga);
            par_mm_ktriga.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_mm_ktriga);
            SqlParameter par_mm_prezivav;
            if (_mm_prezivav == null)
                par_mm_prezivav = new SqlParameter("@mm_prezivav", DBNull.Value);
            else
                par_mm_prezivav = new SqlParameter("@mm_prezivav", _mm_prezivav);
            par_mm_prezivav.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par_mm_prezivav);
            SqlParameter par_mm_valorev;
            if (_mm_valorev == null)
                par_mm_valorev = new SqlParameter("@mm_valorev", DBNull.Value);
            else
                par_mm_valorev = new SqlParameter("@mm_valorev", _mm_valorev);
            par_mm_valorev.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par_mm_valorev);
            SqlParameter par_mm_valdisimpv;
            if (_mm_valdisimpv == null)
                par_mm_valdisimpv = new SqlParameter("@mm_valdisimpv", DBNull.Value);
            else
                par_mm_valdisimpv = new SqlParameter("@mm_valdisimpv", _mm_valdisimpv);
            par_mm_valdisimpv.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par_mm_valdisimpv);
            SqlParameter par_mm_numpacv;
            if (_mm_numpacv == null)
                par_mm_numpacv = new SqlParameter("@mm_numpacv", DBNull.Value);
            else
                par_mm_numpacv = new SqlParameter("@mm_numpacv", _mm_numpacv);
            par_mm_numpacv.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par_mm_numpacv);
            SqlParameter par_mm_npvaldisv;
            if (_mm_npvaldisv == null)
                par_mm_npvaldisv = new SqlParameter("@mm_npvaldisv", DBNull.Value);
            else
                par_mm_npvaldisv = new SqlParameter("@mm_npvaldisv", _mm_npvaldisv);
            par_mm_npvaldisv.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par_mm_npvaldisv);
            SqlParameter par_mm_nprvalorev;
            if (_mm_nprvalorev == null)
                par_mm_nprvalorev = new SqlParameter("@mm_nprvalorev", DBNull.Value);
            else
                par_mm_nprvalorev = new SqlParameter("@mm_nprvalorev", _mm_nprvalorev);
            par_mm_nprvalorev.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par_mm_nprvalorev);
            SqlParameter par_mm_costorel;
            if (_mm_costorel == null)
                par_mm_costorel = new SqlParameter("@mm_costorel", DBNull.Value);
            else
                par_mm_costorel = new SqlParameter("@mm_costorel", _mm_costorel);
            par_mm_costorel.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par_mm_costorel);
            SqlParameter par_mm_datini;
            if (_mm_datini == null)
                par_mm_datini = new SqlParameter("@mm_datini", DBNull.Value);
            else
                par_mm_datini = new SqlParameter("@mm_datini", _mm_datini);
            // mm_datini and mm_datfin follow the same DateTime binding as mm_ultagg.
            par_mm_datini.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(par_mm_datini);
            SqlParameter par_mm_datfin;
            if (_mm_datfin == null)
                par_mm_datfin = new SqlParameter("@mm_datfin", DBNull.Value);
            else
                par_mm_datfin = new SqlParameter("@mm_datfin", _mm_datfin);
            par_mm_datfin.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(par_mm_datfin);
            SqlParameter par_mm_actipo;
            if (_mm_actipo == null)
                par_mm_actipo = new SqlParameter("@mm_actipo", DBNull.Value);
            else
                par_mm_actipo = new SqlParameter("@mm_actipo", _mm_actipo);
            par_mm_actipo.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_actipo);
            SqlParameter par_mm_acanno;
            if (_mm_acanno == null)
                par_mm_acanno = new SqlParameter("@mm_acanno", DBNull.Value);
            else
                par_mm_acanno = new SqlParameter("@mm_acanno", _mm_acanno);
            par_mm_acanno.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par_mm_acanno);
            SqlParameter par_mm_acserie;
            if (_mm_acserie == null)
                par_mm_acserie = new SqlParameter("@mm_acserie", DBNull.Value);
            else
                par_mm_acserie = new SqlParameter("@mm_acserie", _mm_acserie);
            par_mm_acserie.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_acserie);
            SqlParameter par_mm_acnum;
            if (_mm_acnum == null)
                par_mm_acnum = new SqlParameter("@mm_acnum", DBNull.Value);
            else
                par_mm_acnum = new SqlParameter("@mm_acnum", _mm_acnum);
            par_mm_acnum.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_mm_acnum);
            SqlParameter par_mm_scont4;
            if (_mm_scont4 == null)
                par_mm_scont4 = new SqlParameter("@mm_scont4", DBNull.Value);
            else
                par_mm_scont4 = new SqlParameter("@mm_scont4", _mm_scont4);
            par_mm_scont4.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_scont4);
            SqlParameter par_mm_scont5;
            if (_mm_scont5 == null)
                par_mm_scont5 = new SqlParameter("@mm_scont5", DBNull.Value);
            else
                par_mm_scont5 = new SqlParameter("@mm_scont5", _mm_scont5);
            par_mm_scont5.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_scont5);
            SqlParameter par_mm_scont6;
            if (_mm_scont6 == null)
                par_mm_scont6 = new SqlParameter("@mm_scont6", DBNull.Value);
            else
                par_mm_scont6 = new SqlParameter("@mm_scont6", _mm_scont6);
            par_mm_scont6.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_scont6);
            SqlParameter par_mm_cctipo;
            if (_mm_cctipo == null)
                par_mm_cctipo = new SqlParameter("@mm_cctipo", DBNull.Value);
            else
                par_mm_cctipo = new SqlParameter("@mm_cctipo", _mm_cctipo);
            par_mm_cctipo.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_cctipo);
            SqlParameter par_mm_ccanno;
            if (_mm_ccanno == null)
                par_mm_ccanno = new SqlParameter("@mm_ccanno", DBNull.Value);
            else
                par_mm_ccanno = new SqlParameter("@mm_ccanno", _mm_ccanno);
            par_mm_ccanno.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par_mm_ccanno);
            SqlParameter par_mm_ccserie;
            if (_mm_ccserie == null)
                par_mm_ccserie = new SqlParameter("@mm_ccserie", DBNull.Value);
            else
                par_mm_ccserie = new SqlParameter("@mm_ccserie", _mm_ccserie);
            par_mm_ccserie.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_ccserie);
            SqlParameter par_mm_ccnum;
            if (_mm_ccnum == null)
                par_mm_ccnum = new SqlParameter("@mm_ccnum", DBNull.Value);
            else
                par_mm_ccnum = new SqlParameter("@mm_ccnum", _mm_ccnum);
            par_mm_ccnum.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_mm_ccnum);
            SqlParameter par_mm_ccriga;
            if (_mm_ccriga == null)
                par_mm_ccriga = new SqlParameter("@mm_ccriga", DBNull.Value);
            else
                par_mm_ccriga = new SqlParameter("@mm_ccriga", _mm_ccriga);
            par_mm_ccriga.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_mm_ccriga);
            SqlParameter par_mm_numpex;
            if (_mm_numpex == null)
                par_mm_numpex = new SqlParameter("@mm_numpex", DBNull.Value);
            else
                par_mm_numpex = new SqlParameter("@mm_numpex", _mm_numpex);
            par_mm_numpex.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par_mm_numpex);
            SqlParameter par_mm_flprznet;
            if (_mm_flprznet == null)
                par_mm_flprznet = new SqlParameter("@mm_flprznet", DBNull.Value);
            else
                par_mm_flprznet = new SqlParameter("@mm_flprznet", _mm_flprznet);
            par_mm_flprznet.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_flprznet);
            SqlParameter par_mm_flforf;
            if (_mm_flforf == null)
                par_mm_flforf = new SqlParameter("@mm_flforf", DBNull.Value);
            else
                par_mm_flforf = new SqlParameter("@mm_flforf", _mm_flforf);
            par_mm_flforf.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_flforf);
            SqlParameter par_mm_verdb;
            if (_mm_verdb == null)
                par_mm_verdb = new SqlParameter("@mm_verdb", DBNull.Value);
            else
                par_mm_verdb = new SqlParameter("@mm_verdb", _mm_verdb);
            par_mm_verdb.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par_mm_verdb);
            SqlParameter par_mm_umprz;
            if (_mm_umprz == null)
                par_mm_umprz = new SqlParameter("@mm_umprz", DBNull.Value);
            else
                par_mm_umprz = new SqlParameter("@mm_umprz", _mm_umprz);
            par_mm_umprz.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_umprz);
            SqlParameter par_mm_qtap;
            if (_mm_qtap == null)
                par_mm_qtap = new SqlParameter("@mm_qtap", DBNull.Value);
            else
                par_mm_qtap = new SqlParameter("@mm_qtap", _mm_qtap);
            par_mm_qtap.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_qtap);
            SqlParameter par_mm_przp;
            if (_mm_przp == null)
                par_mm_przp = new SqlParameter("@mm_przp", DBNull.Value);
            else
                par_mm_przp = new SqlParameter("@mm_przp", _mm_przp);
            par_mm_przp.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par_mm_przp);
            SqlParameter par_mm_przpval;
            if (_mm_przpval == null)
                par_mm_przpval = new SqlParameter("@mm_przpval", DBNull.Value);
            else
                par_mm_przpval = new SqlParameter("@mm_przpval", _mm_przpval);
            par_mm_przpval.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par_mm_przpval);
            SqlParameter par_mm_przpiva;
            if (_mm_przpiva == null)
                par_mm_przpiva = new SqlParameter("@mm_przpiva", DBNull.Value);
            else
                par_mm_przpiva = new SqlParameter("@mm_przpiva", _mm_przpiva);
            par_mm_przpiva.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par_mm_przpiva);
            SqlParameter par_mm_qtapdis;
            if (_mm_qtapdis == null)
                par_mm_qtapdis = new SqlParameter("@mm_qtapdis", DBNull.Value);
            else
                par_mm_qtapdis = new SqlParameter("@mm_qtapdis", _mm_qtapdis);
            par_mm_qtapdis.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_qtapdis);
            SqlParameter par_mm_npqtapdis;
            if (_mm_npqtapdis == null)
                par_mm_npqtapdis = new SqlParameter("@mm_npqtapdis", DBNull.Value);
            else
                par_mm_npqtapdis = new SqlParameter("@mm_npqtapdis", _mm_npqtapdis);
            par_mm_npqtapdis.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_npqtapdis);
            SqlParameter par_mm_nprqtapeva;
            if (_mm_nprqtapeva == null)
                par_mm_nprqtapeva = new SqlParameter("@mm_nprqtapeva", DBNull.Value);
            else
                par_mm_nprqtapeva = new SqlParameter("@mm_nprqtapeva", _mm_nprqtapeva);
            par_mm_nprqtapeva.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_nprqtapeva);
            SqlParameter par_mm_fase;
            if (_mm_fase == null)
                par_mm_fase = new SqlParameter("@mm_fase", DBNull.Value);
            else
                par_mm_fase = new SqlParameter("@mm_fase", _mm_fase);
            par_mm_fase.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par_mm_fase);
            SqlParameter par_mm_codlavo;
            if (_mm_codlavo == null)
                par_mm_codlavo = new SqlParameter("@mm_codlavo", DBNull.Value);
            else
                par_mm_codlavo = new SqlParameter("@mm_codlavo", _mm_codlavo);
            par_mm_codlavo.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par_mm_codlavo);
            SqlParameter par_mm_pmtaskid;
            if (_mm_pmtaskid == null)
                par_mm_pmtaskid = new SqlParameter("@mm_pmtaskid", DBNull.Value);
            else
                par_mm_pmtaskid = new SqlParameter("@mm_pmtaskid", _mm_pmtaskid);
            par_mm_pmtaskid.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_mm_pmtaskid);
            SqlParameter par_mm_pmsalcon;
            if (_mm_pmsalcon == null)
                par_mm_pmsalcon = new SqlParameter("@mm_pmsalcon", DBNull.Value);
            else
                par_mm_pmsalcon = new SqlParameter("@mm_pmsalcon", _mm_pmsalcon);
            par_mm_pmsalcon.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_pmsalcon);
            SqlParameter par_mm_pmqtadis;
            if (_mm_pmqtadis == null)
                par_mm_pmqtadis = new SqlParameter("@mm_pmqtadis", DBNull.Value);
            else
                par_mm_pmqtadis = new SqlParameter("@mm_pmqtadis", _mm_pmqtadis);
            par_mm_pmqtadis.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(par_mm_pmqtadis);
            SqlParameter par_mm_pmvaldis;
            if (_mm_pmvaldis == null)
                par_mm_pmvaldis = new SqlParameter("@mm_pmvaldis", DBNull.Value);
            else
                par_mm_pmvaldis = new SqlParameter("@mm_pmvaldis", _mm_pmvaldis);
            par_mm_pmvaldis.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(par_mm_pmvaldis);
            SqlParameter par_mm_ubicaz;
            if (_mm_ubicaz == null)
                par_mm_ubicaz = new SqlParameter("@mm_ubicaz", DBNull.Value);
            else
                par_mm_ubicaz = new SqlParameter("@mm_ubicaz", _mm_ubicaz);
            par_mm_ubicaz.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_ubicaz);
            SqlParameter par_mm_codtpro;
            if (_mm_codtpro == null)
                par_mm_codtpro = new SqlParameter("@mm_codtpro", DBNull.Value);
            else
                par_mm_codtpro = new SqlParameter("@mm_codtpro", _mm_codtpro);
            par_mm_codtpro.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par_mm_codtpro);
            SqlParameter par_mm_tctaglia;
            if (_mm_tctaglia == null)
                par_mm_tctaglia = new SqlParameter("@mm_tctaglia", DBNull.Value);
            else
                par_mm_tctaglia = new SqlParameter("@mm_tctaglia", _mm_tctaglia);
            par_mm_tctaglia.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_tctaglia);
            SqlParameter par_mm_tcindtagl;
            if (_mm_tcindtagl == null)
                par_mm_tcindtagl = new SqlParameter("@mm_tcindtagl", DBNull.Value);
            else
                par_mm_tcindtagl = new SqlParameter("@mm_tcindtagl", _mm_tcindtagl);
            par_mm_tcindtagl.SqlDbType = SqlDbType.SmallInt;
            // The last parameter added is @mm_tcindtagl, matching the last placeholder of both the
            // INSERT and UPDATE text.
            cmd.Parameters.Add(par_mm_tcindtagl);
        }
        /// <summary>
        /// Non-nullable view of mm_anno for arithmetic and comparisons. The Int16? is boxed to
        /// object, and Convert.ToInt16(object) returns 0 for a null reference, so a null field
        /// gives 0 and a stored 7 gives 7.
        /// </summary>
        public short NN_mm_anno
        {
            get{
                // The catch covers only a conversion that throws; a null field never reaches it
                // because the conversion already returns 0.
                try{return System.Convert.ToInt16(_mm_anno);}
                catch{return 0;}		
            }
        }

        public int NN_mm_numdoc
        {
            get{
                try{return System.Convert.ToInt32(_mm_numdoc);}
                catch{return 0;}		
            }
        }

        /// <summary>
        /// Same null-to-0 rule; a row not yet numbered therefore shows riga 0, which callers cannot
        /// tell from a real 0.
        /// </summary>
        public int NN_mm_riga
        {
            get{
                try{return System.Convert.ToInt32(_mm_riga);}
                catch{return 0;}		
            }
        }

        public short NN_mm_magaz
        {
            get{
                try{return System.Convert.ToInt16(_mm_magaz);}
                catch{return 0;}		
            }
        }

        public short NN_mm_magaz2
        {
            get{
                try{return System.Convert.ToInt16(_mm_magaz2);}
                catch{return 0;}		
            }
        }

        public short NN_mm_causale
        {
            get{
                try{return System.Convert.ToInt16(_mm_causale);}
                catch{return 0;}		
            }
        }

        public short NN_mm_causale2
        {
            get{
                try{return System.Convert.ToInt16(_mm_causale2);}
                catch{return 0;}		
            }
        }

        /// <summary>
        /// Decimal variants follow the same rule: null gives 0m through Convert.ToDecimal(object),
        /// and any stored value comes back unchanged, so 3.75 gives 3.75.
        /// </summary>
        public decimal NN_mm_colli
        {
            get{
                try{return System.Convert.ToDecimal(_mm_colli);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_quant
        {
            get{
                try{return System.Convert.ToDecimal(_mm_quant);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_prezzo
        {
            get{
                try{return System.Convert.ToDecimal(_mm_prezzo);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_scont1
        {
            get{
                try{return System.Convert.ToDecimal(_mm_scont1);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_scont2
        {
            get{
                try{return System.Convert.ToDecimal(_mm_scont2);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_scont3
        {
            get{
                try{return System.Convert.ToDecimal(_mm_scont3);}
                catch{return 0;}		
            }
        }

        public short NN_mm_codiva
        {
            get{
                try{return System.Convert.ToInt16(_mm_codiva);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_preziva
        {
            get{
                try{return System.Convert.ToDecimal(_mm_preziva);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_prezvalc
        {
            get{
                try{return System.Convert.ToDecimal(_mm_prezvalc);}
                catch{return 0;}		
            }
        }

        public short NN_mm_controp
        {
            get{
                try{return System.Convert.ToInt16(_mm_controp);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_provv
        {
            get{
                try{return System.Convert.ToDecimal(_mm_provv);}
                catch{return 0;}		
            }
        }

        public int NN_mm_commen
        {
            get{
                try{return System.Convert.ToInt32(_mm_commen);}
                catch{return 0;}		
            }
        }

        public short NN_mm_oranno
        {
            get{
                try{return System.Convert.ToInt16(_mm_oranno);}
                catch{return 0;}		
            }
        }

        public int NN_mm_ornum
        {
            get{
                try{return System.Convert.ToInt32(_mm_ornum);}
                catch{return 0;}		
            }
        }

        public int NN_mm_orriga
        {
            get{
                try{return System.Convert.ToInt32(_mm_orriga);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_prelist
        {
            get{
                try{return System.Convert.ToDecimal(_mm_prelist);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_massakg
        {
            get{
                try{return System.Convert.ToDecimal(_mm_massakg);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_massaum2
        {
            get{
                try{return System.Convert.ToDecimal(_mm_massaum2);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_valstat
        {
            get{
                try{return System.Convert.ToDecimal(_mm_valstat);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_provv2
        {
            get{
                try{return System.Convert.ToDecimal(_mm_provv2);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_percvst
        {
            get{
                try{return System.Convert.ToDecimal(_mm_percvst);}
                catch{return 0;}		
            }
        }

        /// <summary>
        /// A result of 0 covers both a null field and a stored 0, which are the two cases the
        /// GetDistinct _movmag queries leave out.
        /// </summary>
        public int NN_mm_commeca
        {
            get{
                try{return System.Convert.ToInt32(_mm_commeca);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_valore
        {
            get{
                try{return System.Convert.ToDecimal(_mm_valore);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_qtadisimp
        {
            get{
                try{return System.Convert.ToDecimal(_mm_qtadisimp);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_coldisimp
        {
            get{
                try{return System.Convert.ToDecimal(_mm_coldisimp);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_valdisimp
        {
            get{
                try{return System.Convert.ToDecimal(_mm_valdisimp);}
                catch{return 0;}		
            }
        }

        public int NN_mm_lotto
        {
            get{
                try{return System.Convert.ToInt32(_mm_lotto);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_qtafatt
        {
            get{
                try{return System.Convert.ToDecimal(_mm_qtafatt);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_contocontr
        {
            get{
                try{return System.Convert.ToDecimal(_mm_contocontr);}
                catch{return 0;}		
            }
        }

        public int NN_mm_codcena
        {
            get{
                try{return System.Convert.ToInt32(_mm_codcena);}
                catch{return 0;}		
            }
        }

        public short NN_mm_codvuo
        {
            get{
                try{return System.Convert.ToInt16(_mm_codvuo);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_vprovv
        {
            get{
                try{return System.Convert.ToDecimal(_mm_vprovv);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_vprovv2
        {
            get{
                try{return System.Convert.ToDecimal(_mm_vprovv2);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_numpac
        {
            get{
                try{return System.Convert.ToDecimal(_mm_numpac);}
                catch{return 0;}		
            }
        }

        public int NN_mm_codclie
        {
            get{
                try{return System.Convert.ToInt32(_mm_codclie);}
                catch{return 0;}		
            }
        }

        public short NN_mm_pranno
        {
            get{
                try{return System.Convert.ToInt16(_mm_pranno);}
                catch{return 0;}		
            }
        }

        public int NN_mm_prnum
        {
            get{
                try{return System.Convert.ToInt32(_mm_prnum);}
                catch{return 0;}		
            }
        }

        public int NN_mm_prriga
        {
            get{
                try{return System.Convert.ToInt32(_mm_prriga);}
                catch{return 0;}		
            }
        }

        public short NN_mm_clanno
        {
            get{
                try{return System.Convert.ToInt16(_mm_clanno);}
                catch{return 0;}		
            }
        }

        public int NN_mm_clnum
        {
            get{
                try{return System.Convert.ToInt32(_mm_clnum);}
                catch{return 0;}		
            }
        }

        public int NN_mm_clriga
        {
            get{
                try{return System.Convert.ToInt32(_mm_clriga);}
                catch{return 0;}		
            }
        }

        public short NN_mm_npanno
        {
            get{
                try{return System.Convert.ToInt16(_mm_npanno);}
                catch{return 0;}		
            }
        }

        public int NN_mm_npnum
        {
            get{
                try{return System.Convert.ToInt32(_mm_npnum);}
                catch{return 0;}		
            }
        }

        public int NN_mm_npriga
        {
            get{
                try{return System.Convert.ToInt32(_mm_npriga);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_npqtadis
        {
            get{
                try{return System.Convert.ToDecimal(_mm_npqtadis);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_npcoldis
        {
            get{
                try{return System.Convert.ToDecimal(_mm_npcoldis);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_npvaldis
        {
            get{
                try{return System.Convert.ToDecimal(_mm_npvaldis);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_nprcoleva
        {
            get{
                try{return System.Convert.ToDecimal(_mm_nprcoleva);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_nprquaeva
        {
            get{
                try{return System.Convert.ToDecimal(_mm_nprquaeva);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_nprvalore
        {
            get{
                try{return System.Convert.ToDecimal(_mm_nprvalore);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_misura1
        {
            get{
                try{return System.Convert.ToDecimal(_mm_misura1);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_misura2
        {
            get{
                try{return System.Convert.ToDecimal(_mm_misura2);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_misura3
        {
            get{
                try{return System.Convert.ToDecimal(_mm_misura3);}
                catch{return 0;}		
            }
        }

        /// <summary>
        /// Convert.ToDateTime(object) returns DateTime.MinValue for a null reference, so a null
        /// field yields DateTime.MinValue here; the catch returns the constructor's fixed date only
        /// when the conversion throws.
        /// </summary>
        public DateTime NN_mm_ultagg
        {
            get{
		        // Reading a stored date returns it unchanged; only the null case differs from the
		        // constructor's default.
		        try{return System.Convert.ToDateTime(_mm_ultagg);}
                catch{return new DateTime(1900,1,1);}		
            }
        }

        public decimal NN_mm_perqta
        {
            get{
                try{return System.Convert.ToDecimal(_mm_perqta);}
                catch{return 0;}		
            }
        }

        public int NN_mm_ktriga
        {
            get{
                try{return System.Convert.ToInt32(_mm_ktriga);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_prezivav
        {
            get{
                try{return System.Convert.ToDecimal(_mm_prezivav);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_valorev
        {
            get{
                try{return System.Convert.ToDecimal(_mm_valorev);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_valdisimpv
        {
            get{
                try{return System.Convert.ToDecimal(_mm_valdisimpv);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_numpacv
        {
            get{
                try{return System.Convert.ToDecimal(_mm_numpacv);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_npvaldisv
        {
            get{
                try{return System.Convert.ToDecimal(_mm_npvaldisv);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_nprvalorev
        {
            get{
                try{return System.Convert.ToDecimal(_mm_nprvalorev);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_costorel
        {
            get{
                try{return System.Convert.ToDecimal(_mm_costorel);}
                catch{return 0;}		
            }
        }

        /// <summary>
        /// Same behaviour as NN_mm_ultagg: DateTime.MinValue for null, the fixed date only from the
        /// catch.
        /// </summary>
        public DateTime NN_mm_datini
        {
            get{
		        try{return System.Convert.ToDateTime(_mm_datini);}
                catch{return new DateTime(1900,1,1);}		
            }
        }

        /// <summary>
        /// Same behaviour as NN_mm_datini, over the mm_datfin field.
        /// </summary>
        public DateTime NN_mm_datfin
        {
            get{
		        try{return System.Convert.ToDateTime(_mm_datfin);}
                catch{return new DateTime(1900,1,1);}		
            }
        }

        public short NN_mm_acanno
        {
            get{
                try{return System.Convert.ToInt16(_mm_acanno);}
                catch{return 0;}		
            }
        }

        public int NN_mm_acnum
        {
            get{
                try{return System.Convert.ToInt32(_mm_acnum);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_scont4
        {
            get{
                try{return System.Convert.ToDecimal(_mm_scont4);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_scont5
        {
            get{
                try{return System.Convert.ToDecimal(_mm_scont5);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_scont6
        {
            get{
                try{return System.Convert.ToDecimal(_mm_scont6);}
                catch{return 0;}		
            }
        }

        public short NN_mm_ccanno
        {
            get{
                try{return System.Convert.ToInt16(_mm_ccanno);}
                catch{return 0;}		
            }
        }

        public int NN_mm_ccnum
        {
            get{
                try{return System.Convert.ToInt32(_mm_ccnum);}
                catch{return 0;}		
            }
        }

        public int NN_mm_ccriga
        {
            get{
                try{return System.Convert.ToInt32(_mm_ccriga);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_numpex
        {
            get{
                try{return System.Convert.ToDecimal(_mm_numpex);}
                catch{return 0;}		
            }
        }

        /// <summary>
        /// Same null-to-0 rule, returned as short.
        /// </summary>
        public short NN_mm_verdb
        {
            get{
                try{return System.Convert.ToInt16(_mm_verdb);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_qtap
        {
            get{
                try{return System.Convert.ToDecimal(_mm_qtap);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_przp
        {
            get{
                try{return System.Convert.ToDecimal(_mm_przp);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_przpval
        {
            get{
                try{return System.Convert.ToDecimal(_mm_przpval);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_przpiva
        {
            get{
                try{return System.Convert.ToDecimal(_mm_przpiva);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_qtapdis
        {
            get{
                try{return System.Convert.ToDecimal(_mm_qtapdis);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_npqtapdis
        {
            get{
                try{return System.Convert.ToDecimal(_mm_npqtapdis);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_nprqtapeva
        {
            get{
                try{return System.Convert.ToDecimal(_mm_nprqtapeva);}
                catch{return 0;}		
            }
        }

        public short NN_mm_fase
        {
            get{
                try{return System.Convert.ToInt16(_mm_fase);}
                catch{return 0;}		
            }
        }

        public short NN_mm_codlavo
        {
            get{
                try{return System.Convert.ToInt16(_mm_codlavo);}
                catch{return 0;}		
            }
        }

        public int NN_mm_pmtaskid
        {
            get{
                try{return System.Convert.ToInt32(_mm_pmtaskid);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_pmqtadis
        {
            get{
                try{return System.Convert.ToDecimal(_mm_pmqtadis);}
                catch{return 0;}		
            }
        }

        public decimal NN_mm_pmvaldis
        {
            get{
                try{return System.Convert.ToDecimal(_mm_pmvaldis);}
                catch{return 0;}		
            }
        }

        /// <summary>
        /// Same null-to-0 rule for mm_codtpro.
        /// </summary>
        public short NN_mm_codtpro
        {
            get{
                try{return System.Convert.ToInt16(_mm_codtpro);}
                catch{return 0;}		
            }
        }

        /// <summary>
        /// Last of the NN_ views; string columns have none, since they can be tested for null
        /// directly.
        /// </summary>
        public short NN_mm_tcindtagl
        {
            get{
                try{return System.Convert.ToInt16(_mm_tcindtagl);}
                catch{return 0;}		
            }
        }

        /// <summary>
        /// Decides between INSERT and UPDATE in Save and GetSaveCommand. Insert does not change it,
        /// so a caller that saves the same instance again after inserting sets IsNew to false
        /// first.
        /// </summary>
        private bool _IsNew;

        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        /// <summary>
        /// Produces an instance ready for Insert: IsNew true, key parts null and every other column
        /// set to the default listed below. These defaults also remain in objects from
        /// GetByReaderRow wherever the database returns NULL.
        /// </summary>
        public movmag()
        {
            _IsNew = true;

	        // Numeric columns default to 0 except mm_perqta; an unset value is therefore written
	        // as 0, and NN_ properties cannot tell it from a stored 0.
	        _mm_magaz = 0;
	        _mm_magaz2 = 0;
	        _mm_causale = 0;
	        _mm_causale2 = 0;
	        // A single space rather than an empty string; it passes Verifica with length 1 and is
	        // written as one space, not NULL.
	        _mm_codart = " ";
	        _mm_unmis = " ";
	        _mm_colli = 0;
	        _mm_quant = 0;
	        _mm_prezzo = 0;
	        _mm_scont1 = 0;
	        _mm_scont2 = 0;
	        _mm_scont3 = 0;
	        _mm_codiva = 0;
	        _mm_preziva = 0;
	        _mm_prezvalc = 0;
	        _mm_controp = 0;
	        _mm_provv = 0;
	        _mm_commen = 0;
	        // Flag columns default to "N", mm_salcon and its relatives to "C" and mm_stasino to
	        // "S", each one character long so that Verifica accepts them.
	        _mm_flelab = "N";
	        _mm_flcom = "N";
	        _mm_flstat = "N";
	        _mm_oranno = 0;
	        _mm_ornum = 0;
	        _mm_orriga = 0;
	        _mm_salcon = "C";
	        _mm_stasino = "S";
	        _mm_prelist = 0;
	        _mm_massakg = 0;
	        _mm_massaum2 = 0;
	        _mm_valstat = 0;
	        _mm_provv2 = 0;
	        _mm_percvst = 0;
	        // mm_codcfam and mm_subcommeca start as a single space, which fits both their 4- and
	        // 2-character limits.
	        _mm_codcfam = " ";
	        _mm_commeca = 0;
	        _mm_subcommeca = " ";
	        _mm_valore = 0;
	        _mm_qtadisimp = 0;
	        _mm_coldisimp = 0;
	        _mm_valdisimp = 0;
	        _mm_lotto = 0;
	        _mm_qtafatt = 0;
	        _mm_contocontr = 0;
	        _mm_codcena = 0;
	        _mm_codvuo = 0;
	        _mm_vprovv = 0;
	        _mm_vprovv2 = 0;
	        _mm_ump = " ";
	        _mm_numpac = 0;
	        _mm_codclie = 0;
	        _mm_pranno = 0;
	        _mm_prnum = 0;
	        _mm_prriga = 0;
	        _mm_clanno = 0;
	        _mm_clnum = 0;
	        _mm_clriga = 0;
	        _mm_npanno = 0;
	        _mm_npnum = 0;
	        _mm_npriga = 0;
	        _mm_npqtadis = 0;
	        _mm_npcoldis = 0;
	        _mm_npvaldis = 0;
	        _mm_npsalcon = "C";
	        _mm_nprcoleva = 0;
	        _mm_nprquaeva = 0;
	        // mm_nprflevas starts as "C", like mm_npsalcon above it.
	        _mm_nprflevas = "C";
	        _mm_nprvalore = 0;
	        _mm_misura1 = 0;
	        _mm_misura2 = 0;
	        _mm_misura3 = 0;
	        // Parsed with the it-IT culture, which reads the day first; the string gives the same
	        // result in either order, and the explicit culture keeps the parse independent of the
	        // machine's regional settings.
	        _mm_ultagg = System.DateTime.Parse("01/01/1900", new CultureInfo("it-IT",false));
	        // mm_perqta starts at 1, the only numeric default other than 0.
	        _mm_perqta = 1;
	        _mm_flkit = " ";
	        _mm_ktriga = 0;
	        _mm_prezivav = 0;
	        _mm_valorev = 0;
	        _mm_valdisimpv = 0;
	        _mm_numpacv = 0;
	        _mm_npvaldisv = 0;
	        _mm_nprvalorev = 0;
	        _mm_costorel = 0;
	        // mm_datini and mm_datfin use the same fixed date as mm_ultagg.
	        _mm_datini = System.DateTime.Parse("01/01/1900", new CultureInfo("it-IT",false));
	        _mm_datfin = System.DateTime.Parse("01/01/1900", new CultureInfo("it-IT",false));
	        _mm_acanno = 0;
	        _mm_acnum = 0;
	        _mm_scont4 = 0;
	        _mm_scont5 = 0;
	        _mm_scont6 = 0;
	        _mm_ccanno = 0;
	        _mm_ccnum = 0;
	        _mm_ccriga = 0;
	        _mm_numpex = 0;
	        _mm_flprznet = "N";
	        _mm_flforf = "N";
	        _mm_verdb = 0;
	        _mm_umprz = " ";
	        _mm_qtap = 0;
	        _mm_przp = 0;
	        _mm_przpval = 0;
	        _mm_przpiva = 0;
	        _mm_qtapdis = 0;
	        _mm_npqtapdis = 0;
	        _mm_nprqtapeva = 0;
	        _mm_fase = 0;
	        _mm_codlavo = 0;
	        _mm_pmtaskid = 0;
	        // mm_pmsalcon starts as "C", matching the other salcon columns.
	        _mm_pmsalcon = "C";
	        _mm_pmqtadis = 0;
	        _mm_pmvaldis = 0;
	        _mm_ubicaz = " ";
	        _mm_codtpro = 0;
	        _mm_tctaglia = " ";
	        // The last default; columns not set in this constructor, such as mm_descr, mm_note and
	        // the tipo and serie parts of the reference groups, stay null.
	        _mm_tcindtagl = 0;
		}

        /// <summary>
        /// Builds, but does not run, the INSERT for this instance: validates string lengths, binds
        /// every field and sets the column list. The command has no connection; Insert passes it to
        /// BranotorSql.ExecuteNonQuery, and GetSaveCommand returns it so a caller can run it on a
        /// connection of its own.
        /// </summary>
        public System.Data.SqlClient.SqlCommand GetInsertCommand()
        {
            // Verifica runs first, so an over-long string throws before any parameter is built and
            // nothing reaches the database.
            Verifica();
            SqlCommand cmd = new SqlCommand();
            // Parameters are matched to the VALUES list by name, so their order in AddParameters
            // need not follow the column list, but every @name in the text needs a parameter.
            AddParameters(cmd);
            // Inserts every column including the six key parts; the key must be set before
            // inserting, since a null key part is sent as NULL.
            cmd.CommandText = "INSERT INTO movmag(codditt, mm_tipork, mm_anno, mm_serie, mm_numdoc, mm_riga, mm_magaz, mm_magaz2, mm_causale, mm_causale2, mm_codart, mm_unmis, mm_descr, mm_colli, mm_quant, mm_prezzo, mm_scont1, mm_scont2, mm_scont3, mm_codiva, mm_preziva, mm_prezvalc, mm_controp, mm_provv, mm_commen, mm_flelab, mm_flcom, mm_flstat, mm_ortipo, mm_oranno, mm_orserie, mm_ornum, mm_orriga, mm_salcon, mm_matric, mm_stasino, mm_prelist, mm_codnomc, mm_massakg, mm_massaum2, mm_valstat, mm_proorig, mm_provv2, mm_percvst, mm_codcfam, mm_commeca, mm_subcommeca, mm_valore, mm_qtadisimp, mm_coldisimp, mm_valdisimp, mm_lotto, mm_qtafatt, mm_contocontr, mm_codcena, mm_desint, mm_codvuo, mm_vprovv, mm_vprovv2, mm_ump, mm_note, mm_numpac, mm_codclie, mm_prtipo, mm_pranno, mm_prserie, mm_prnum, mm_prriga, mm_cltipo, mm_clanno, mm_clserie, mm_clnum, mm_clriga, mm_nptipo, mm_npanno, mm_npserie, mm_npnum, mm_npriga, mm_npqtadis, mm_npcoldis, mm_npvaldis, mm_npsalcon, mm_nprcoleva, mm_nprquaeva, mm_nprflevas, mm_nprvalore, mm_misura1, mm_misura2, mm_misura3, mm_ultagg, mm_perqta, mm_flkit, mm_ktriga, mm_prezivav, mm_valorev, mm_valdisimpv, mm_numpacv, mm_npvaldisv, mm_nprvalorev, mm_costorel, mm_datini, mm_datfin, mm_actipo, mm_acanno, mm_acserie, mm_acnum, mm_scont4, mm_scont5, mm_scont6, mm_cctipo, mm_ccanno, mm_ccserie, mm_ccnum, mm_ccriga, mm_numpex, mm_flprznet, mm_flforf, mm_verdb, mm_umprz, mm_qtap, mm_przp, mm_przpval, mm_przpiva, mm_qtapdis, mm_npqtapdis, mm_nprqtapeva, mm_fase, mm_codlavo, mm_pmtaskid, mm_pmsalcon, mm_pmqtadis, mm_pmvaldis, mm_ubicaz, mm_codtpro, mm_tctaglia, mm_tcindtagl) VALUES (@codditt, @mm_tipork, @mm_anno, @mm_serie, @mm_numdoc, @mm_riga, @mm_magaz, @mm_magaz2, @mm_causale, @mm_causale2, @mm_codart, @mm_unmis, @mm_descr, @mm_colli, @mm_quant, @mm_prezzo, @mm_scont1, @mm_scont2, @mm_scont3, @mm_codiva, @mm_preziva, @mm_prezvalc, @mm_controp, @mm_provv, @mm_commen, @mm_flelab, @mm_flcom, @mm_flstat, @mm_ortipo, @mm_oranno, @mm_orserie, @mm_ornum, @mm_orriga, @mm_salcon, @mm_matric, @mm_stasino, @mm_prelist, @mm_codnomc, @mm_massakg, @mm_massaum2, @mm_valstat, @mm_proorig, @mm_provv2, @mm_percvst, @mm_codcfam, @mm_commeca, @mm_subcommeca, @mm_valore, @mm_qtadisimp, @mm_coldisimp, @mm_valdisimp, @mm_lotto, @mm_qtafatt, @mm_contocontr, @mm_codcena, @mm_desint, @mm_codvuo, @mm_vprovv, @mm_vprovv2, @mm_ump, @mm_note, @mm_numpac, @mm_codclie, @mm_prtipo, @mm_pranno, @mm_prserie, @mm_prnum, @mm_prriga, @mm_cltipo, @mm_clanno, @mm_clserie, @mm_clnum, @mm_clriga, @mm_nptipo, @mm_npanno, @mm_npserie, @mm_npnum, @mm_npriga, @mm_npqtadis, @mm_npcoldis, @mm_npvaldis, @mm_npsalcon, @mm_nprcoleva, @mm_nprquaeva, @mm_nprflevas, @mm_nprvalore, @mm_misura1, @mm_misura2, @mm_misura3, @mm_ultagg, @mm_perqta, @mm_flkit, @mm_ktriga, @mm_prezivav, @mm_valorev, @mm_valdisimpv, @mm_numpacv, @mm_npvaldisv, @mm_nprvalorev, @mm_costorel, @mm_datini, @mm_datfin, @mm_actipo, @mm_acanno, @mm_acserie, @mm_acnum, @mm_scont4, @mm_scont5, @mm_scont6, @mm_cctipo, @mm_ccanno, @mm_ccserie, @mm_ccnum, @mm_ccriga, @mm_numpex, @mm_flprznet, @mm_flforf, @mm_verdb, @mm_umprz, @mm_qtap, @mm_przp, @mm_przpval, @mm_przpiva, @mm_qtapdis, @mm_npqtapdis, @mm_nprqtapeva, @mm_fase, @mm_codlavo, @mm_pmtaskid, @mm_pmsalcon, @mm_pmqtadis, @mm_pmvaldis, @mm_ubicaz, @mm_codtpro, @mm_tctaglia, @mm_tcindtagl)";
            return cmd;
        }
        /// <summary>
        /// Runs GetInsertCommand through BranotorSql.ExecuteNonQuery and returns that call's
        /// result; IsNew is left as it was.
        /// </summary>
        public int Insert()
        {
            
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }
        /// <summary>
        /// Builds the UPDATE for this instance, also validated by Verifica first. SET covers every
        /// non-key column; the six key parts appear only in WHERE, so the row changed is the one
        /// whose key equals the current key properties.
        /// </summary>
        public System.Data.SqlClient.SqlCommand GetUpdateCommand()
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            // Changing a key property and calling Update therefore targets a different row, or
            // none; moving a row to another key takes a Delete with the old key followed by an
            // Insert with the new one. With ANSI_NULLS on, a null key part makes the WHERE match
            // nothing.
            cmd.CommandText = "UPDATE movmag SET mm_magaz = @mm_magaz,mm_magaz2 = @mm_magaz2,mm_causale = @mm_causale,mm_causale2 = @mm_causale2,mm_codart = @mm_codart,mm_unmis = @mm_unmis,mm_descr = @mm_descr,mm_colli = @mm_colli,mm_quant = @mm_quant,mm_prezzo = @mm_prezzo,mm_scont1 = @mm_scont1,mm_scont2 = @mm_scont2,mm_scont3 = @mm_scont3,mm_codiva = @mm_codiva,mm_preziva = @mm_preziva,mm_prezvalc = @mm_prezvalc,mm_controp = @mm_controp,mm_provv = @mm_provv,mm_commen = @mm_commen,mm_flelab = @mm_flelab,mm_flcom = @mm_flcom,mm_flstat = @mm_flstat,mm_ortipo = @mm_ortipo,mm_oranno = @mm_oranno,mm_orserie = @mm_orserie,mm_ornum = @mm_ornum,mm_orriga = @mm_orriga,mm_salcon = @mm_salcon,mm_matric = @mm_matric,mm_stasino = @mm_stasino,mm_prelist = @mm_prelist,mm_codnomc = @mm_codnomc,mm_massakg = @mm_massakg,mm_massaum2 = @mm_massaum2,mm_valstat = @mm_valstat,mm_proorig = @mm_proorig,mm_provv2 = @mm_provv2,mm_percvst = @mm_percvst,mm_codcfam = @mm_codcfam,mm_commeca = @mm_commeca,mm_subcommeca = @mm_subcommeca,mm_valore = @mm_valore,mm_qtadisimp = @mm_qtadisimp,mm_coldisimp = @mm_coldisimp,mm_valdisimp = @mm_valdisimp,mm_lotto = @mm_lotto,mm_qtafatt = @mm_qtafatt,mm_contocontr = @mm_contocontr,mm_codcena = @mm_codcena,mm_desint = @mm_desint,mm_codvuo = @mm_codvuo,mm_vprovv = @mm_vprovv,mm_vprovv2 = @mm_vprovv2,mm_ump = @mm_ump,mm_note = @mm_note,mm_numpac = @mm_numpac,mm_codclie = @mm_codclie,mm_prtipo = @mm_prtipo,mm_pranno = @mm_pranno,mm_prserie = @mm_prserie,mm_prnum = @mm_prnum,mm_prriga = @mm_prriga,mm_cltipo = @mm_cltipo,mm_clanno = @mm_clanno,mm_clserie = @mm_clserie,mm_clnum = @mm_clnum,mm_clriga = @mm_clriga,mm_nptipo = @mm_nptipo,mm_npanno = @mm_npanno,mm_npserie = @mm_npserie,mm_npnum = @mm_npnum,mm_npriga = @mm_npriga,mm_npqtadis = @mm_npqtadis,mm_npcoldis = @mm_npcoldis,mm_npvaldis = @mm_npvaldis,mm_npsalcon = @mm_npsalcon,mm_nprcoleva = @mm_nprcoleva,mm_nprquaeva = @mm_nprquaeva,mm_nprflevas = @mm_nprflevas,mm_nprvalore = @mm_nprvalore,mm_misura1 = @mm_misura1,mm_misura2 = @mm_misura2,mm_misura3 = @mm_misura3,mm_ultagg = @mm_ultagg,mm_perqta = @mm_perqta,mm_flkit = @mm_flkit,mm_ktriga = @mm_ktriga,mm_prezivav = @mm_prezivav,mm_valorev = @mm_valorev,mm_valdisimpv = @mm_valdisimpv,mm_numpacv = @mm_numpacv,mm_npvaldisv = @mm_npvaldisv,mm_nprvalorev = @mm_nprvalorev,mm_costorel = @mm_costorel,mm_datini = @mm_datini,mm_datfin = @mm_datfin,mm_actipo = @mm_actipo,mm_acanno = @mm_acanno,mm_acserie = @mm_acserie,mm_acnum = @mm_acnum,mm_scont4 = @mm_scont4,mm_scont5 = @mm_scont5,mm_scont6 = @mm_scont6,mm_cctipo = @mm_cctipo,mm_ccanno = @mm_ccanno,mm_ccserie = @mm_ccserie,mm_ccnum = @mm_ccnum,mm_ccriga = @mm_ccriga,mm_numpex = @mm_numpex,mm_flprznet = @mm_flprznet,mm_flforf = @mm_flforf,mm_verdb = @mm_verdb,mm_umprz = @mm_umprz,mm_qtap = @mm_qtap,mm_przp = @mm_przp,mm_przpval = @mm_przpval,mm_przpiva = @mm_przpiva,mm_qtapdis = @mm_qtapdis,mm_npqtapdis = @mm_npqtapdis,mm_nprqtapeva = @mm_nprqtapeva,mm_fase = @mm_fase,mm_codlavo = @mm_codlavo,mm_pmtaskid = @mm_pmtaskid,mm_pmsalcon = @mm_pmsalcon,mm_pmqtadis = @mm_pmqtadis,mm_pmvaldis = @mm_pmvaldis,mm_ubicaz = @mm_ubicaz,mm_codtpro = @mm_codtpro,mm_tctaglia = @mm_tctaglia,mm_tcindtagl = @mm_tcindtagl WHERE codditt = @codditt AND mm_tipork = @mm_tipork AND mm_anno = @mm_anno AND mm_serie = @mm_serie AND mm_numdoc = @mm_numdoc AND mm_riga = @mm_riga";
            return cmd;
        }
        
        /// <summary>
        /// Runs GetUpdateCommand through BranotorSql.ExecuteNonQuery and returns that call's
        /// result.
        /// </summary>
        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());                        
        }
        /// <summary>
        /// Binds only the six key parts, with the same null-to-DBNull rule and types as
        /// AddParameters, and does not call Verifica, so an over-long key value is not rejected
        /// here.
        /// </summary>
        public System.Data.SqlClient.SqlCommand GetDeleteCommand()
        {
            SqlCommand cmd = new SqlCommand();
            // Same parameter names and SqlDbType choices as in AddParameters, so the WHERE text
            // matches the one used by GetUpdateCommand.
            SqlParameter par_codditt;
            if (_codditt == null)
                par_codditt = new SqlParameter("@codditt", DBNull.Value);
            else
                par_codditt = new SqlParameter("@codditt", _codditt);
            par_codditt.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_codditt);
            SqlParameter par_mm_tipork;
            if (_mm_tipork == null)
                par_mm_tipork = new SqlParameter("@mm_tipork", DBNull.Value);
            else
                par_mm_tipork = new SqlParameter("@mm_tipork", _mm_tipork);
            par_mm_tipork.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_tipork);
            SqlParameter par_mm_anno;
            if (_mm_anno == null)
                par_mm_anno = new SqlParameter("@mm_anno", DBNull.Value);
            else
                par_mm_anno = new SqlParameter("@mm_anno", _mm_anno);
            par_mm_anno.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(par_mm_anno);
            SqlParameter par_mm_serie;
            if (_mm_serie == null)
                par_mm_serie = new SqlParameter("@mm_serie", DBNull.Value);
            else
                par_mm_serie = new SqlParameter("@mm_serie", _mm_serie);
            par_mm_serie.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_mm_serie);
            SqlParameter par_mm_numdoc;
            if (_mm_numdoc == null)
                par_mm_numdoc = new SqlParameter("@mm_numdoc", DBNull.Value);
            else
                par_mm_numdoc = new SqlParameter("@mm_numdoc", _mm_numdoc);
            par_mm_numdoc.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_mm_numdoc);
            SqlParameter par_mm_riga;
            if (_mm_riga == null)
                par_mm_riga = new SqlParameter("@mm_riga", DBNull.Value);
            else
                par_mm_riga = new SqlParameter("@mm_riga", _mm_riga);
            par_mm_riga.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_mm_riga);
            // DELETE without FROM is valid T-SQL; the WHERE names the full key, so only rows with
            // exactly this key are removed.
            cmd.CommandText = "DELETE movmag WHERE codditt = @codditt AND mm_tipork = @mm_tipork AND mm_anno = @mm_anno AND mm_serie = @mm_serie AND mm_numdoc = @mm_numdoc AND mm_riga = @mm_riga";
            return cmd;
        }
        /// <summary>
        /// Runs GetDeleteCommand and returns the result of BranotorSql.ExecuteNonQuery. The
        /// instance keeps its values and its IsNew flag, so Save on it afterwards runs an Update
        /// against a row that is gone.
        /// </summary>
        public int Delete()
        {
            
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }
        /// <summary>
        /// Chooses the statement from IsNew: Insert for instances from the constructor, Update for
        /// those loaded by GetByReaderRow. The value returned by either call is discarded.
        /// </summary>
        public void Save()
        {
            if (IsNew)
                Insert();
            else
                Update();

        }
        
        /// <summary>
        /// Returns the command Save would run, without executing it, so the caller supplies the
        /// connection and runs it.
        /// </summary>
        public System.Data.SqlClient.SqlCommand GetSaveCommand()
        {
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }
        
        /// <summary>
        /// Checks each string field against its column length and throws a plain Exception with an
        /// Italian message naming the first field found too long. Null and empty strings are
        /// skipped, numeric and date fields are not checked, and the limits must stay equal to
        /// those in GetLength.
        /// </summary>
        private void Verifica()
        {
            // The nested if reads Length only after IsNullOrEmpty has ruled out null. codditt
            // allows 12 characters, so a 13-character value throws and a 12-character one passes.
            if (!string.IsNullOrEmpty(_codditt))
                if (_codditt.Length > 12) throw new Exception("Campo codditt: la lunghezza eccede i 12 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_tipork))
                if (_mm_tipork.Length > 1) throw new Exception("Campo mm_tipork: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_serie))
                if (_mm_serie.Length > 1) throw new Exception("Campo mm_serie: la lunghezza eccede i 1 caratteri consentiti");
            // mm_codart, mm_matric and mm_ubicaz share the 18-character limit; mm_descr and
            // mm_desint allow 40.
            if (!string.IsNullOrEmpty(_mm_codart))
                if (_mm_codart.Length > 18) throw new Exception("Campo mm_codart: la lunghezza eccede i 18 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_unmis))
                if (_mm_unmis.Length > 3) throw new Exception("Campo mm_unmis: la lunghezza eccede i 3 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_descr))
                if (_mm_descr.Length > 40) throw new Exception("Campo mm_descr: la lunghezza eccede i 40 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_flelab))
                if (_mm_flelab.Length > 1) throw new Exception("Campo mm_flelab: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_flcom))
                if (_mm_flcom.Length > 1) throw new Exception("Campo mm_flcom: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_flstat))
                if (_mm_flstat.Length > 1) throw new Exception("Campo mm_flstat: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_ortipo))
                if (_mm_ortipo.Length > 1) throw new Exception("Campo mm_ortipo: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_orserie))
                if (_mm_orserie.Length > 1) throw new Exception("Campo mm_orserie: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_salcon))
                if (_mm_salcon.Length > 1) throw new Exception("Campo mm_salcon: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_matric))
                if (_mm_matric.Length > 18) throw new Exception("Campo mm_matric: la lunghezza eccede i 18 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_stasino))
                if (_mm_stasino.Length > 1) throw new Exception("Campo mm_stasino: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_codnomc))
                if (_mm_codnomc.Length > 10) throw new Exception("Campo mm_codnomc: la lunghezza eccede i 10 caratteri consentiti");
            // mm_proorig and mm_subcommeca allow 2 characters, mm_codcfam 4 and mm_codnomc 10.
            if (!string.IsNullOrEmpty(_mm_proorig))
                if (_mm_proorig.Length > 2) throw new Exception("Campo mm_proorig: la lunghezza eccede i 2 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_codcfam))
                if (_mm_codcfam.Length > 4) throw new Exception("Campo mm_codcfam: la lunghezza eccede i 4 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_subcommeca))
                if (_mm_subcommeca.Length > 2) throw new Exception("Campo mm_subcommeca: la lunghezza eccede i 2 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_desint))
                if (_mm_desint.Length > 40) throw new Exception("Campo mm_desint: la lunghezza eccede i 40 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_ump))
                if (_mm_ump.Length > 3) throw new Exception("Campo mm_ump: la lunghezza eccede i 3 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_prtipo))
                if (_mm_prtipo.Length > 1) throw new Exception("Campo mm_prtipo: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_prserie))
                if (_mm_prserie.Length > 1) throw new Exception("Campo mm_prserie: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_cltipo))
                if (_mm_cltipo.Length > 1) throw new Exception("Campo mm_cltipo: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_clserie))
                if (_mm_clserie.Length > 1) throw new Exception("Campo mm_clserie: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_nptipo))
                if (_mm_nptipo.Length > 1) throw new Exception("Campo mm_nptipo: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_npserie))
                if (_mm_npserie.Length > 1) throw new Exception("Campo mm_npserie: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_npsalcon))
                if (_mm_npsalcon.Length > 1) throw new Exception("Campo mm_npsalcon: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_nprflevas))
                if (_mm_nprflevas.Length > 1) throw new Exception("Campo mm_nprflevas: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_flkit))
                if (_mm_flkit.Length > 1) throw new Exception("Campo mm_flkit: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_actipo))
                if (_mm_actipo.Length > 1) throw new Exception("Campo mm_actipo: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_acserie))
                if (_mm_acserie.Length > 1) throw new Exception("Campo mm_acserie: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_cctipo))
                if (_mm_cctipo.Length > 1) throw new Exception("Campo mm_cctipo: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_ccserie))
                if (_mm_ccserie.Length > 1) throw new Exception("Campo mm_ccserie: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_flprznet))
                if (_mm_flprznet.Length > 1) throw new Exception("Campo mm_flprznet: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_flforf))
                if (_mm_flforf.Length > 1) throw new Exception("Campo mm_flforf: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_umprz))
                if (_mm_umprz.Length > 3) throw new Exception("Campo mm_umprz: la lunghezza eccede i 3 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_pmsalcon))
                if (_mm_pmsalcon.Length > 1) throw new Exception("Campo mm_pmsalcon: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mm_ubicaz))
                if (_mm_ubicaz.Length > 18) throw new Exception("Campo mm_ubicaz: la lunghezza eccede i 18 caratteri consentiti");
            // mm_tctaglia is the last string checked; mm_note has no check at all.
            if (!string.IsNullOrEmpty(_mm_tctaglia))
                if (_mm_tctaglia.Length > 5) throw new Exception("Campo mm_tctaglia: la lunghezza eccede i 5 caratteri consentiti");
		}
        
        /// <summary>
        /// Column-name constants that GetByReaderRow uses to index the reader. Each value equals
        /// the SQL column name, but the INSERT, UPDATE and AddParameters text spell the names out
        /// separately, so a rename has to be made in all of them.
        /// </summary>
        public struct Columns
        {
            /// <summary>
            /// The key parts come first, in the same order as the WHERE clauses of the update and
            /// delete commands.
            /// </summary>
            public const string codditt = "codditt";
            public const string mm_tipork = "mm_tipork";
            public const string mm_anno = "mm_anno";
            public const string mm_serie = "mm_serie";
            public const string mm_numdoc = "mm_numdoc";
            public const string mm_riga = "mm_riga";
            public const string mm_magaz = "mm_magaz";
            public const string mm_magaz2 = "mm_magaz2";
            public const string mm_causale = "mm_causale";
            public const string mm_causale2 = "mm_causale2";
            public const string mm_codart = "mm_codart";
            public const string mm_unmis = "mm_unmis";
            public const string mm_descr = "mm_descr";
            public const string mm_colli = "mm_colli";
            public const string mm_quant = "mm_quant";
            public const string mm_prezzo = "mm_prezzo";
            public const string mm_scont1 = "mm_scont1";
            public const string mm_scont2 = "mm_scont2";
            public const string mm_scont3 = "mm_scont3";
            public const string mm_codiva = "mm_codiva";
            public const string mm_preziva = "mm_preziva";
            public const string mm_prezvalc = "mm_prezvalc";
            public const string mm_controp = "mm_controp";
            public const string mm_provv = "mm_provv";
            public const string mm_commen = "mm_commen";
            public const string mm_flelab = "mm_flelab";
            public const string mm_flcom = "mm_flcom";
            public const string mm_flstat = "mm_flstat";
            public const string mm_ortipo = "mm_ortipo";
            public const string mm_oranno = "mm_oranno";
            public const string mm_orserie = "mm_orserie";
            public const string mm_ornum = "mm_ornum";
            public const string mm_orriga = "mm_orriga";
            public const string mm_salcon = "mm_salcon";
            public const string mm_matric = "mm_matric";
            public const string mm_stasino = "mm_stasino";
            public const string mm_prelist = "mm_prelist";
            public const string mm_codnomc = "mm_codnomc";
            public const string mm_massakg = "mm_massakg";
            public const string mm_massaum2 = "mm_massaum2";
            public const string mm_valstat = "mm_valstat";
            public const string mm_proorig = "mm_proorig";
            public const string mm_provv2 = "mm_provv2";
            public const string mm_percvst = "mm_percvst";
            public const string mm_codcfam = "mm_codcfam";
            public const string mm_commeca = "mm_commeca";
            public const string mm_subcommeca = "mm_subcommeca";
            public const string mm_valore = "mm_valore";
            public const string mm_qtadisimp = "mm_qtadisimp";
            public const string mm_coldisimp = "mm_coldisimp";
            public const string mm_valdisimp = "mm_valdisimp";
            public const string mm_lotto = "mm_lotto";
            public const string mm_qtafatt = "mm_qtafatt";
            public const string mm_contocontr = "mm_contocontr";
            public const string mm_codcena = "mm_codcena";
            public const string mm_desint = "mm_desint";
            public const string mm_codvuo = "mm_codvuo";
            public const string mm_vprovv = "mm_vprovv";
            public const string mm_vprovv2 = "mm_vprovv2";
            public const string mm_ump = "mm_ump";
            public const string mm_note = "mm_note";
            public const string mm_numpac = "mm_numpac";
            public const string mm_codclie = "mm_codclie";
            public const string mm_prtipo = "mm_prtipo";
            public const string mm_pranno = "mm_pranno";
            public const string mm_prserie = "mm_prserie";
            public const string mm_prnum = "mm_prnum";
            public const string mm_prriga = "mm_prriga";
            public const string mm_cltipo = "mm_cltipo";
            public const string mm_clanno = "mm_clanno";
            public const string mm_clserie = "mm_clserie";
            public const string mm_clnum = "mm_clnum";
            public const string mm_clriga = "mm_clriga";
            public const string mm_nptipo = "mm_nptipo";
            public const string mm_npanno = "mm_npanno";
            public const string mm_npserie = "mm_npserie";
            public const string mm_npnum = "mm_npnum";
            public const string mm_npriga = "mm_npriga";
            public const string mm_npqtadis = "mm_npqtadis";
            public const string mm_npcoldis = "mm_npcoldis";
            public const string mm_npvaldis = "mm_npvaldis";
            public const string mm_npsalcon = "mm_npsalcon";
            public const string mm_nprcoleva = "mm_nprcoleva";
            public const string mm_nprquaeva = "mm_nprquaeva";
            public const string mm_nprflevas = "mm_nprflevas";
            public const string mm_nprvalore = "mm_nprvalore";
            public const string mm_misura1 = "mm_misura1";
            public const string mm_misura2 = "mm_misura2";
            public const string mm_misura3 = "mm_misura3";
            public const string mm_ultagg = "mm_ultagg";
            public const string mm_perqta = "mm_perqta";
            public const string mm_flkit = "mm_flkit";
            public const string mm_ktriga = "mm_ktriga";
            public const string mm_prezivav = "mm_prezivav";
            public const string mm_valorev = "mm_valorev";
            public const string mm_valdisimpv = "mm_valdisimpv";
            public const string mm_numpacv = "mm_numpacv";
            public const string mm_npvaldisv = "mm_npvaldisv";
            public const string mm_nprvalorev = "mm_nprvalorev";
            public const string mm_costorel = "mm_costorel";
            public const string mm_datini = "mm_datini";
            public const string mm_datfin = "mm_datfin";
            public const string mm_actipo = "mm_actipo";
            public const string mm_acanno = "mm_acanno";
            public const string mm_acserie = "mm_acserie";
            public const string mm_acnum = "mm_acnum";
            public const string mm_scont4 = "mm_scont4";
            public const string mm_scont5 = "mm_scont5";
            public const string mm_scont6 = "mm_scont6";
            public const string mm_cctipo = "mm_cctipo";
            public const string mm_ccanno = "mm_ccanno";
            public const string mm_ccserie = "mm_ccserie";
            public const string mm_ccnum = "mm_ccnum";
            public const string mm_ccriga = "mm_ccriga";
            public const string mm_numpex = "mm_numpex";
            public const string mm_flprznet = "mm_flprznet";
            public const string mm_flforf = "mm_flforf";
            public const string mm_verdb = "mm_verdb";
            public const string mm_umprz = "mm_umprz";
            public const string mm_qtap = "mm_qtap";
            public const string mm_przp = "mm_przp";
            public const string mm_przpval = "mm_przpval";
            public const string mm_przpiva = "mm_przpiva";
            public const string mm_qtapdis = "mm_qtapdis";
            public const string mm_npqtapdis = "mm_npqtapdis";
            public const string mm_nprqtapeva = "mm_nprqtapeva";
            public const string mm_fase = "mm_fase";
            public const string mm_codlavo = "mm_codlavo";
            public const string mm_pmtaskid = "mm_pmtaskid";
            public const string mm_pmsalcon = "mm_pmsalcon";
            public const string mm_pmqtadis = "mm_pmqtadis";
            public const string mm_pmvaldis = "mm_pmvaldis";
            public const string mm_ubicaz = "mm_ubicaz";
            public const string mm_codtpro = "mm_codtpro";
            public const string mm_tctaglia = "mm_tctaglia";
            public const string mm_tcindtagl = "mm_tcindtagl";

        }
        /// <summary>
        /// Returns the maximum character length for a string column, the same limits Verifica
        /// enforces. The match is exact and case-sensitive, so "mm_descr" gives 40 while "MM_DESCR"
        /// falls through to -1.
        /// </summary>
        public static int GetLength(string campo)
        {
            // One case per string column; the switch is on the column name, not on a Columns
            // constant, so both have to be kept spelled alike.
            switch (campo)
            {
				case "codditt":
					return 12;
				case "mm_tipork":
					return 1;
				case "mm_serie":
					return 1;
				case "mm_codart":
					return 18;
				case "mm_unmis":
					return 3;
				case "mm_descr":
					return 40;
				case "mm_flelab":
					return 1;
				case "mm_flcom":
					return 1;
				case "mm_flstat":
					return 1;
				case "mm_ortipo":
					return 1;
				case "mm_orserie":
					return 1;
				case "mm_salcon":
					return 1;
				case "mm_matric":
					return 18;
				case "mm_stasino":
					return 1;
				case "mm_codnomc":
					return 10;
				case "mm_proorig":
					return 2;
				case "mm_codcfam":
					return 4;
				case "mm_subcommeca":
					return 2;
				case "mm_desint":
					return 40;
				case "mm_ump":
					return 3;
				case "mm_prtipo":
					return 1;
				case "mm_prserie":
					return 1;
				case "mm_cltipo":
					return 1;
				case "mm_clserie":
					return 1;
				case "mm_nptipo":
					return 1;
				case "mm_npserie":
					return 1;
				case "mm_npsalcon":
					return 1;
				case "mm_nprflevas":
					return 1;
				case "mm_flkit":
					return 1;
				case "mm_actipo":
					return 1;
				case "mm_acserie":
					return 1;
				case "mm_cctipo":
					return 1;
				case "mm_ccserie":
					return 1;
				case "mm_flprznet":
					return 1;
				case "mm_flforf":
					return 1;
				case "mm_umprz":
					return 3;
				case "mm_pmsalcon":
					return 1;
				case "mm_ubicaz":
					return 18;
				case "mm_tctaglia":
					return 5;
			}
            // -1 for any name not listed: numeric and date columns, mm_note, and unknown names.
            return -1;
		}

        // Fix su campi che finiscono con _Str
        public struct ColumnsFix
        {
            //NB: i nomi delle costanti sono Case Sensitive, e devono
            //essere uguali ai nomi delle proprietà dell'entità, senza il Simbolo &
            //perchè il simbolo & non è valido in una struct.
            public const string mm_ultagg_Str = "mm_ultagg_Str";
            /// <summary>
            /// mm_datini_Str and mm_datfin_Str behave like mm_ultagg_Str: reading formats the
            /// DateTime? field, writing replaces it with the parsed result.
            /// </summary>
            public const string mm_datini_Str = "mm_datini_Str";
            public const string mm_datfin_Str = "mm_datfin_Str";

        }
    }
}
