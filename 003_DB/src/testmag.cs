using System;
using System.Data.SqlClient;

namespace DB
{
	/// <summary>
	/// Oggetto business del documento testmag
	/// </summary>	
	public partial class testmag : EntityGeneric
	{
        #region Properties

        
        /// <summary>
        /// Every field in this class is nullable or a string, so a column that was never set stays
        /// null and is not read as zero. Code that sums or compares these values must handle null
        /// on its own.
        /// </summary>
        private string _codditt;
        public string codditt
        {
            get { return _codditt; }
            set { _codditt = value; }
        }
        private Nullable<int> _tm_conto;
        public Nullable<int> tm_conto
        {
            get { return _tm_conto; }
            set { _tm_conto = value; }
        }
        private string _tm_tipork;
        public string tm_tipork
        {
            get { return _tm_tipork; }
            set { _tm_tipork = value; }
        }
        private Nullable<short> _tm_anno;
        public Nullable<short> tm_anno
        {
            get { return _tm_anno; }
            set { _tm_anno = value; }
        }
        private string _tm_serie;
        public string tm_serie
        {
            get { return _tm_serie; }
            set { _tm_serie = value; }
        }
        private Nullable<int> _tm_numdoc;
        public Nullable<int> tm_numdoc
        {
            get { return _tm_numdoc; }
            set { _tm_numdoc = value; }
        }
        /// <summary>
        /// tm_datdoc_Str below reads and writes this same field, so there is no second copy to keep
        /// in step. A write through either property replaces the value seen by the other.
        /// </summary>
        private Nullable<DateTime> _tm_datdoc;
        public Nullable<DateTime> tm_datdoc
        {
            get { return _tm_datdoc; }
            set { _tm_datdoc = value; }
        }
        /// <summary>
        /// This is a text view of _tm_datdoc with no storage of its own. Reading and writing it
        /// both go through TnetConvert, so the text format is set there and not here.
        /// </summary>
        public string tm_datdoc_Str
        {
            get { return TnetConvert.ToDataString(_tm_datdoc); }
            // Assigning a string here overwrites the DateTime in _tm_datdoc. Setting tm_datdoc
            // afterwards overwrites it again, so the last write wins.
            set { _tm_datdoc = TnetConvert.ToDatetimeOrNull(value); }
        }
        private Nullable<int> _tm_conto2;
        public Nullable<int> tm_conto2
        {
            get { return _tm_conto2; }
            set { _tm_conto2 = value; }
        }
        private string _tm_riferim;
        public string tm_riferim
        {
            get { return _tm_riferim; }
            set { _tm_riferim = value; }
        }
        private Nullable<short> _tm_tipobf;
        public Nullable<short> tm_tipobf
        {
            get { return _tm_tipobf; }
            set { _tm_tipobf = value; }
        }
        private string _tm_flfatt;
        public string tm_flfatt
        {
            get { return _tm_flfatt; }
            set { _tm_flfatt = value; }
        }
        private string _tm_alffat;
        public string tm_alffat
        {
            get { return _tm_alffat; }
            set { _tm_alffat = value; }
        }
        private Nullable<int> _tm_numfat;
        public Nullable<int> tm_numfat
        {
            get { return _tm_numfat; }
            set { _tm_numfat = value; }
        }
        private Nullable<short> _tm_codpaga;
        public Nullable<short> tm_codpaga
        {
            get { return _tm_codpaga; }
            set { _tm_codpaga = value; }
        }
        /// <summary>
        /// Like every other date in this class, this one is paired with a _Str property that shares
        /// its backing field.
        /// </summary>
        private Nullable<DateTime> _tm_datapag;
        public Nullable<DateTime> tm_datapag
        {
            get { return _tm_datapag; }
            set { _tm_datapag = value; }
        }
        public string tm_datapag_Str
        {
            get { return TnetConvert.ToDataString(_tm_datapag); }
            set { _tm_datapag = TnetConvert.ToDatetimeOrNull(value); }
        }
        private Nullable<short> _tm_codagen;
        public Nullable<short> tm_codagen
        {
            get { return _tm_codagen; }
            set { _tm_codagen = value; }
        }
        private Nullable<short> _tm_codrsta;
        public Nullable<short> tm_codrsta
        {
            get { return _tm_codrsta; }
            set { _tm_codrsta = value; }
        }
        private string _tm_codport;
        public string tm_codport
        {
            get { return _tm_codport; }
            set { _tm_codport = value; }
        }
        private Nullable<short> _tm_codntra;
        public Nullable<short> tm_codntra
        {
            get { return _tm_codntra; }
            set { _tm_codntra = value; }
        }
        private Nullable<short> _tm_listino;
        public Nullable<short> tm_listino
        {
            get { return _tm_listino; }
            set { _tm_listino = value; }
        }
        private Nullable<short> _tm_controp;
        public Nullable<short> tm_controp
        {
            get { return _tm_controp; }
            set { _tm_controp = value; }
        }
        private Nullable<decimal> _tm_scont1;
        public Nullable<decimal> tm_scont1
        {
            get { return _tm_scont1; }
            set { _tm_scont1 = value; }
        }
        private Nullable<decimal> _tm_scont2;
        public Nullable<decimal> tm_scont2
        {
            get { return _tm_scont2; }
            set { _tm_scont2 = value; }
        }
        private Nullable<decimal> _tm_scopag;
        public Nullable<decimal> tm_scopag
        {
            get { return _tm_scopag; }
            set { _tm_scopag = value; }
        }
        private Nullable<short> _tm_magaz;
        public Nullable<short> tm_magaz
        {
            get { return _tm_magaz; }
            set { _tm_magaz = value; }
        }
        private Nullable<short> _tm_magaz2;
        public Nullable<short> tm_magaz2
        {
            get { return _tm_magaz2; }
            set { _tm_magaz2 = value; }
        }
        private Nullable<decimal> _tm_bolli;
        public Nullable<decimal> tm_bolli
        {
            get { return _tm_bolli; }
            set { _tm_bolli = value; }
        }
        private Nullable<decimal> _tm_speinc;
        public Nullable<decimal> tm_speinc
        {
            get { return _tm_speinc; }
            set { _tm_speinc = value; }
        }
        private Nullable<decimal> _tm_speacc;
        public Nullable<decimal> tm_speacc
        {
            get { return _tm_speacc; }
            set { _tm_speacc = value; }
        }
        private Nullable<decimal> _tm_speaccv;
        public Nullable<decimal> tm_speaccv
        {
            get { return _tm_speaccv; }
            set { _tm_speaccv = value; }
        }
        private Nullable<short> _tm_valuta;
        public Nullable<short> tm_valuta
        {
            get { return _tm_valuta; }
            set { _tm_valuta = value; }
        }
        private Nullable<decimal> _tm_cambio;
        public Nullable<decimal> tm_cambio
        {
            get { return _tm_cambio; }
            set { _tm_cambio = value; }
        }
        private string _tm_scorpo;
        public string tm_scorpo
        {
            get { return _tm_scorpo; }
            set { _tm_scorpo = value; }
        }
        private string _tm_acuradi;
        public string tm_acuradi
        {
            get { return _tm_acuradi; }
            set { _tm_acuradi = value; }
        }
        private Nullable<short> _tm_vettor;
        public Nullable<short> tm_vettor
        {
            get { return _tm_vettor; }
            set { _tm_vettor = value; }
        }
        private Nullable<DateTime> _tm_dtiniz;
        public Nullable<DateTime> tm_dtiniz
        {
            get { return _tm_dtiniz; }
            set { _tm_dtiniz = value; }
        }
        public string tm_dtiniz_Str
        {
            get { return TnetConvert.ToDataString(_tm_dtiniz); }
            set { _tm_dtiniz = TnetConvert.ToDatetimeOrNull(value); }
        }
        private Nullable<decimal> _tm_oriniz;
        public Nullable<decimal> tm_oriniz
        {
            get { return _tm_oriniz; }
            set { _tm_oriniz = value; }
        }
        private string _tm_aspetto;
        public string tm_aspetto
        {
            get { return _tm_aspetto; }
            set { _tm_aspetto = value; }
        }
        private Nullable<int> _tm_totcoll;
        public Nullable<int> tm_totcoll
        {
            get { return _tm_totcoll; }
            set { _tm_totcoll = value; }
        }
        private Nullable<short> _tm_caustra;
        public Nullable<short> tm_caustra
        {
            get { return _tm_caustra; }
            set { _tm_caustra = value; }
        }
        private Nullable<decimal> _tm_peso;
        public Nullable<decimal> tm_peso
        {
            get { return _tm_peso; }
            set { _tm_peso = value; }
        }
        private string _tm_flprov;
        public string tm_flprov
        {
            get { return _tm_flprov; }
            set { _tm_flprov = value; }
        }
        private Nullable<decimal> _tm_impprov;
        public Nullable<decimal> tm_impprov
        {
            get { return _tm_impprov; }
            set { _tm_impprov = value; }
        }
        private Nullable<decimal> _tm_totprov;
        public Nullable<decimal> tm_totprov
        {
            get { return _tm_totprov; }
            set { _tm_totprov = value; }
        }
        private string _tm_flcont;
        public string tm_flcont
        {
            get { return _tm_flcont; }
            set { _tm_flcont = value; }
        }
        private Nullable<decimal> _tm_totdoc;
        public Nullable<decimal> tm_totdoc
        {
            get { return _tm_totdoc; }
            set { _tm_totdoc = value; }
        }
        private Nullable<decimal> _tm_pagato;
        public Nullable<decimal> tm_pagato
        {
            get { return _tm_pagato; }
            set { _tm_pagato = value; }
        }
        private Nullable<decimal> _tm_abbuono;
        public Nullable<decimal> tm_abbuono
        {
            get { return _tm_abbuono; }
            set { _tm_abbuono = value; }
        }
        private Nullable<decimal> _tm_totomag;
        public Nullable<decimal> tm_totomag
        {
            get { return _tm_totomag; }
            set { _tm_totomag = value; }
        }
        /// <summary>
        /// The tax slots come in parallel sets that share the suffixes 1 to 8: tm_codiva_N,
        /// tm_imponib_N, tm_imposta_N, tm_flagiva_N, tm_imponibv_N and tm_impostav_N. A change to
        /// the number of slots has to touch every one of these sets together.
        /// </summary>
        private Nullable<short> _tm_codiva_1;
        public Nullable<short> tm_codiva_1
        {
            get { return _tm_codiva_1; }
            set { _tm_codiva_1 = value; }
        }
        private Nullable<short> _tm_codiva_2;
        public Nullable<short> tm_codiva_2
        {
            get { return _tm_codiva_2; }
            set { _tm_codiva_2 = value; }
        }
        private Nullable<short> _tm_codiva_3;
        public Nullable<short> tm_codiva_3
        {
            get { return _tm_codiva_3; }
            set { _tm_codiva_3 = value; }
        }
        private Nullable<short> _tm_codiva_4;
        public Nullable<short> tm_codiva_4
        {
            get { return _tm_codiva_4; }
            set { _tm_codiva_4 = value; }
        }
        private Nullable<short> _tm_codiva_5;
        public Nullable<short> tm_codiva_5
        {
            get { return _tm_codiva_5; }
            set { _tm_codiva_5 = value; }
        }
        private Nullable<short> _tm_codiva_6;
        public Nullable<short> tm_codiva_6
        {
            get { return _tm_codiva_6; }
            set { _tm_codiva_6 = value; }
        }
        private Nullable<short> _tm_codiva_7;
        public Nullable<short> tm_codiva_7
        {
            get { return _tm_codiva_7; }
            set { _tm_codiva_7 = value; }
        }
        private Nullable<short> _tm_codiva_8;
        public Nullable<short> tm_codiva_8
        {
            get { return _tm_codiva_8; }
            set { _tm_codiva_8 = value; }
        }
        /// <summary>
        /// Each suffix matches the tm_codiva_N slot with the same number. For example, tm_imponib_3
        /// goes with tm_codiva_3.
        /// </summary>
        private Nullable<decimal> _tm_imponib_1;
        public Nullable<decimal> tm_imponib_1
        {
            get { return _tm_imponib_1; }
            set { _tm_imponib_1 = value; }
        }
        private Nullable<decimal> _tm_imponib_2;
        public Nullable<decimal> tm_imponib_2
        {
            get { return _tm_imponib_2; }
            set { _tm_imponib_2 = value; }
        }
        private Nullable<decimal> _tm_imponib_3;
        public Nullable<decimal> tm_imponib_3
        {
            get { return _tm_imponib_3; }
            set { _tm_imponib_3 = value; }
        }
        private Nullable<decimal> _tm_imponib_4;
        public Nullable<decimal> tm_imponib_4
        {
            get { return _tm_imponib_4; }
            set { _tm_imponib_4 = value; }
        }
        private Nullable<decimal> _tm_imponib_5;
        public Nullable<decimal> tm_imponib_5
        {
            get { return _tm_imponib_5; }
            set { _tm_imponib_5 = value; }
        }
        private Nullable<decimal> _tm_imponib_6;
        public Nullable<decimal> tm_imponib_6
        {
            get { return _tm_imponib_6; }
            set { _tm_imponib_6 = value; }
        }
        private Nullable<decimal> _tm_imponib_7;
        public Nullable<decimal> tm_imponib_7
        {
            get { return _tm_imponib_7; }
            set { _tm_imponib_7 = value; }
        }
        private Nullable<decimal> _tm_imponib_8;
        public Nullable<decimal> tm_imponib_8
        {
            get { return _tm_imponib_8; }
            set { _tm_imponib_8 = value; }
        }
        /// <summary>
        /// These slots are indexed like tm_imponib_N, and both sets have eight entries.
        /// </summary>
        private Nullable<decimal> _tm_imposta_1;
        public Nullable<decimal> tm_imposta_1
        {
            get { return _tm_imposta_1; }
            set { _tm_imposta_1 = value; }
        }
        private Nullable<decimal> _tm_imposta_2;
        public Nullable<decimal> tm_imposta_2
        {
            get { return _tm_imposta_2; }
            set { _tm_imposta_2 = value; }
        }
        private Nullable<decimal> _tm_imposta_3;
        public Nullable<decimal> tm_imposta_3
        {
            get { return _tm_imposta_3; }
            set { _tm_imposta_3 = value; }
        }
        private Nullable<decimal> _tm_imposta_4;
        public Nullable<decimal> tm_imposta_4
        {
            get { return _tm_imposta_4; }
            set { _tm_imposta_4 = value; }
        }
        private Nullable<decimal> _tm_imposta_5;
        public Nullable<decimal> tm_imposta_5
        {
            get { return _tm_imposta_5; }
            set { _tm_imposta_5 = value; }
        }
        private Nullable<decimal> _tm_imposta_6;
        public Nullable<decimal> tm_imposta_6
        {
            get { return _tm_imposta_6; }
            set { _tm_imposta_6 = value; }
        }
        private Nullable<decimal> _tm_imposta_7;
        public Nullable<decimal> tm_imposta_7
        {
            get { return _tm_imposta_7; }
            set { _tm_imposta_7 = value; }
        }
        private Nullable<decimal> _tm_imposta_8;
        public Nullable<decimal> tm_imposta_8
        {
            get { return _tm_imposta_8; }
            set { _tm_imposta_8 = value; }
        }
        /// <summary>
        /// These are strings, so an unset flag is null, not an empty string.
        /// </summary>
        private string _tm_flagiva_1;
        public string tm_flagiva_1
        {
            get { return _tm_flagiva_1; }
            set { _tm_flagiva_1 = value; }
        }
        private string _tm_flagiva_2;
        public string tm_flagiva_2
        {
            get { return _tm_flagiva_2; }
            set { _tm_flagiva_2 = value; }
        }
        private string _tm_flagiva_3;
        public string tm_flagiva_3
        {
            get { return _tm_flagiva_3; }
            set { _tm_flagiva_3 = value; }
        }
        private string _tm_flagiva_4;
        public string tm_flagiva_4
        {
            get { return _tm_flagiva_4; }
            set { _tm_flagiva_4 = value; }
        }
        private string _tm_flagiva_5;
        public string tm_flagiva_5
        {
            get { return _tm_flagiva_5; }
            set { _tm_flagiva_5 = value; }
        }
        private string _tm_flagiva_6;
        public string tm_flagiva_6
        {
            get { return _tm_flagiva_6; }
            set { _tm_flagiva_6 = value; }
        }
        private string _tm_flagiva_7;
        public string tm_flagiva_7
        {
            get { return _tm_flagiva_7; }
            set { _tm_flagiva_7 = value; }
        }
        private string _tm_flagiva_8;
        public string tm_flagiva_8
        {
            get { return _tm_flagiva_8; }
            set { _tm_flagiva_8 = value; }
        }
        private Nullable<DateTime> _tm_datfat;
        public Nullable<DateTime> tm_datfat
        {
            get { return _tm_datfat; }
            set { _tm_datfat = value; }
        }
        public string tm_datfat_Str
        {
            get { return TnetConvert.ToDataString(_tm_datfat); }
            set { _tm_datfat = TnetConvert.ToDatetimeOrNull(value); }
        }
        private Nullable<int> _tm_numprot;
        public Nullable<int> tm_numprot
        {
            get { return _tm_numprot; }
            set { _tm_numprot = value; }
        }
        private Nullable<short> _tm_nregiva;
        public Nullable<short> tm_nregiva
        {
            get { return _tm_nregiva; }
            set { _tm_nregiva = value; }
        }
        private Nullable<short> _tm_annpar;
        public Nullable<short> tm_annpar
        {
            get { return _tm_annpar; }
            set { _tm_annpar = value; }
        }
        private string _tm_alfpar;
        public string tm_alfpar
        {
            get { return _tm_alfpar; }
            set { _tm_alfpar = value; }
        }
        private Nullable<int> _tm_numpar;
        public Nullable<int> tm_numpar
        {
            get { return _tm_numpar; }
            set { _tm_numpar = value; }
        }
        private string _tm_porto;
        public string tm_porto
        {
            get { return _tm_porto; }
            set { _tm_porto = value; }
        }
        private Nullable<short> _tm_codese;
        public Nullable<short> tm_codese
        {
            get { return _tm_codese; }
            set { _tm_codese = value; }
        }
        private Nullable<int> _tm_coddest;
        public Nullable<int> tm_coddest
        {
            get { return _tm_coddest; }
            set { _tm_coddest = value; }
        }
        private string _tm_flspinc;
        public string tm_flspinc
        {
            get { return _tm_flspinc; }
            set { _tm_flspinc = value; }
        }
        private string _tm_flbolli;
        public string tm_flbolli
        {
            get { return _tm_flbolli; }
            set { _tm_flbolli = value; }
        }
        private string _tm_proforma;
        public string tm_proforma
        {
            get { return _tm_proforma; }
            set { _tm_proforma = value; }
        }
        private string _tm_flscdb;
        public string tm_flscdb
        {
            get { return _tm_flscdb; }
            set { _tm_flscdb = value; }
        }
        private Nullable<int> _tm_coddest2;
        public Nullable<int> tm_coddest2
        {
            get { return _tm_coddest2; }
            set { _tm_coddest2 = value; }
        }
        private Nullable<short> _tm_codagen2;
        public Nullable<short> tm_codagen2
        {
            get { return _tm_codagen2; }
            set { _tm_codagen2 = value; }
        }
        private Nullable<decimal> _tm_impvuopr;
        public Nullable<decimal> tm_impvuopr
        {
            get { return _tm_impvuopr; }
            set { _tm_impvuopr = value; }
        }
        private Nullable<decimal> _tm_impvuore;
        public Nullable<decimal> tm_impvuore
        {
            get { return _tm_impvuore; }
            set { _tm_impvuore = value; }
        }
        private string _tm_fleleff;
        public string tm_fleleff
        {
            get { return _tm_fleleff; }
            set { _tm_fleleff = value; }
        }
        private string _tm_flelvuo;
        public string tm_flelvuo
        {
            get { return _tm_flelvuo; }
            set { _tm_flelvuo = value; }
        }
        private Nullable<decimal> _tm_totprov2;
        public Nullable<decimal> tm_totprov2
        {
            get { return _tm_totprov2; }
            set { _tm_totprov2 = value; }
        }
        /// <summary>
        /// The v-suffixed fields mirror the unsuffixed ones slot for slot, for example
        /// tm_imponibv_2 next to tm_imponib_2. Nothing in this class computes one set from the
        /// other or from tm_cambio.
        /// </summary>
        private Nullable<decimal> _tm_imponibv_1;
        public Nullable<decimal> tm_imponibv_1
        {
            get { return _tm_imponibv_1; }
            set { _tm_imponibv_1 = value; }
        }
        private Nullable<decimal> _tm_imponibv_2;
        public Nullable<decimal> tm_imponibv_2
        {
            get { return _tm_imponibv_2; }
            set { _tm_imponibv_2 = value; }
        }
        private Nullable<decimal> _tm_imponibv_3;
        public Nullable<decimal> tm_imponibv_3
        {
            get { return _tm_imponibv_3; }
            set { _tm_imponibv_3 = value; }
        }
        private Nullable<decimal> _tm_imponibv_4;
        public Nullable<decimal> tm_imponibv_4
        {
            get { return _tm_imponibv_4; }
            set { _tm_imponibv_4 = value; }
        }
        private Nullable<decimal> _tm_imponibv_5;
        public Nullable<decimal> tm_imponibv_5
        {
            get { return _tm_imponibv_5; }
            set { _tm_imponibv_5 = value; }
        }
        private Nullable<decimal> _tm_imponibv_6;
        public Nullable<decimal> tm_imponibv_6
        {
            get { return _tm_imponibv_6; }
            set { _tm_imponibv_6 = value; }
        }
        private Nullable<decimal> _tm_imponibv_7;
        public Nullable<decimal> tm_imponibv_7
        {
            get { return _tm_imponibv_7; }
            set { _tm_imponibv_7 = value; }
        }
        private Nullable<decimal> _tm_imponibv_8;
        public Nullable<decimal> tm_imponibv_8
        {
            get { return _tm_imponibv_8; }
            set { _tm_imponibv_8 = value; }
        }
        /// <summary>
        /// This set is indexed like tm_imponibv_N and tm_imposta_N.
        /// </summary>
        private Nullable<decimal> _tm_impostav_1;
        public Nullable<decimal> tm_impostav_1
        {
            get { return _tm_impostav_1; }
            set { _tm_impostav_1 = value; }
        }
        private Nullable<decimal> _tm_impostav_2;
        public Nullable<decimal> tm_impostav_2
        {
            get { return _tm_impostav_2; }
            set { _tm_impostav_2 = value; }
        }
        private Nullable<decimal> _tm_impostav_3;
        public Nullable<decimal> tm_impostav_3
        {
            get { return _tm_impostav_3; }
            set { _tm_impostav_3 = value; }
        }
        private Nullable<decimal> _tm_impostav_4;
        public Nullable<decimal> tm_impostav_4
        {
            get { return _tm_impostav_4; }
            set { _tm_impostav_4 = value; }
        }
        private Nullable<decimal> _tm_impostav_5;
        public Nullable<decimal> tm_impostav_5
        {
            get { return _tm_impostav_5; }
            set { _tm_impostav_5 = value; }
        }
        private Nullable<decimal> _tm_impostav_6;
        public Nullable<decimal> tm_impostav_6
        {
            get { return _tm_impostav_6; }
            set { _tm_impostav_6 = value; }
        }
        private Nullable<decimal> _tm_impostav_7;
        public Nullable<decimal> tm_impostav_7
        {
            get { return _tm_impostav_7; }
            set { _tm_impostav_7 = value; }
        }
        private Nullable<decimal> _tm_impostav_8;
        public Nullable<decimal> tm_impostav_8
        {
            get { return _tm_impostav_8; }
            set { _tm_impostav_8 = value; }
        }
        /// <summary>
        /// This is paired with tm_totdoc in the same way the other v-suffixed totals are paired
        /// with their unsuffixed fields. The class does nothing to keep the two consistent.
        /// </summary>
        private Nullable<decimal> _tm_totdocv;
        public Nullable<decimal> tm_totdocv
        {
            get { return _tm_totdocv; }
            set { _tm_totdocv = value; }
        }
        private string _tm_note;
        public string tm_note
        {
            get { return _tm_note; }
            set { _tm_note = value; }
        }
        private Nullable<DateTime> _tm_datregef;
        public Nullable<DateTime> tm_datregef
        {
            get { return _tm_datregef; }
            set { _tm_datregef = value; }
        }
        public string tm_datregef_Str
        {
            get { return TnetConvert.ToDataString(_tm_datregef); }
            set { _tm_datregef = TnetConvert.ToDatetimeOrNull(value); }
        }
        private Nullable<int> _tm_numregef;
        public Nullable<int> tm_numregef
        {
            get { return _tm_numregef; }
            set { _tm_numregef = value; }
        }
        private Nullable<DateTime> _tm_datregin;
        public Nullable<DateTime> tm_datregin
        {
            get { return _tm_datregin; }
            set { _tm_datregin = value; }
        }
        public string tm_datregin_Str
        {
            get { return TnetConvert.ToDataString(_tm_datregin); }
            set { _tm_datregin = TnetConvert.ToDatetimeOrNull(value); }
        }
        private Nullable<int> _tm_numrgin;
        public Nullable<int> tm_numrgin
        {
            get { return _tm_numrgin; }
            set { _tm_numrgin = value; }
        }
        private Nullable<short> _tm_causale;
        public Nullable<short> tm_causale
        {
            get { return _tm_causale; }
            set { _tm_causale = value; }
        }
        private Nullable<decimal> _tm_totlordo;
        public Nullable<decimal> tm_totlordo
        {
            get { return _tm_totlordo; }
            set { _tm_totlordo = value; }
        }
        private Nullable<decimal> _tm_totmerce;
        public Nullable<decimal> tm_totmerce
        {
            get { return _tm_totmerce; }
            set { _tm_totmerce = value; }
        }
        private Nullable<decimal> _tm_totlordov;
        public Nullable<decimal> tm_totlordov
        {
            get { return _tm_totlordov; }
            set { _tm_totlordov = value; }
        }
        private Nullable<decimal> _tm_totmercev;
        public Nullable<decimal> tm_totmercev
        {
            get { return _tm_totmercev; }
            set { _tm_totmercev = value; }
        }
        private Nullable<int> _tm_codcena;
        public Nullable<int> tm_codcena
        {
            get { return _tm_codcena; }
            set { _tm_codcena = value; }
        }
        private Nullable<short> _tm_codaspe;
        public Nullable<short> tm_codaspe
        {
            get { return _tm_codaspe; }
            set { _tm_codaspe = value; }
        }
        private Nullable<int> _tm_abi;
        public Nullable<int> tm_abi
        {
            get { return _tm_abi; }
            set { _tm_abi = value; }
        }
        private Nullable<int> _tm_cab;
        public Nullable<int> tm_cab
        {
            get { return _tm_cab; }
            set { _tm_cab = value; }
        }
        private Nullable<decimal> _tm_pesonetto;
        public Nullable<decimal> tm_pesonetto
        {
            get { return _tm_pesonetto; }
            set { _tm_pesonetto = value; }
        }
        private Nullable<DateTime> _tm_datpar;
        public Nullable<DateTime> tm_datpar
        {
            get { return _tm_datpar; }
            set { _tm_datpar = value; }
        }
        public string tm_datpar_Str
        {
            get { return TnetConvert.ToDataString(_tm_datpar); }
            set { _tm_datpar = TnetConvert.ToDatetimeOrNull(value); }
        }
        private Nullable<short> _tm_annfat;
        public Nullable<short> tm_annfat
        {
            get { return _tm_annfat; }
            set { _tm_annfat = value; }
        }
        private string _tm_tiporkfat;
        public string tm_tiporkfat
        {
            get { return _tm_tiporkfat; }
            set { _tm_tiporkfat = value; }
        }
        private Nullable<int> _tm_commeca;
        public Nullable<int> tm_commeca
        {
            get { return _tm_commeca; }
            set { _tm_commeca = value; }
        }
        private string _tm_subcommeca;
        public string tm_subcommeca
        {
            get { return _tm_subcommeca; }
            set { _tm_subcommeca = value; }
        }
        /// <summary>
        /// The due-date slots are declared in two blocks. tm_datsca_1 to 5 are here, and
        /// tm_datsca_6 to 8 come much later. Code that walks all eight slots has to cover both
        /// blocks.
        /// </summary>
        private Nullable<DateTime> _tm_datsca_1;
        public Nullable<DateTime> tm_datsca_1
        {
            get { return _tm_datsca_1; }
            set { _tm_datsca_1 = value; }
        }
        public string tm_datsca_1_Str
        {
            get { return TnetConvert.ToDataString(_tm_datsca_1); }
            set { _tm_datsca_1 = TnetConvert.ToDatetimeOrNull(value); }
        }
        private Nullable<DateTime> _tm_datsca_2;
        public Nullable<DateTime> tm_datsca_2
        {
            get { return _tm_datsca_2; }
            set { _tm_datsca_2 = value; }
        }
        public string tm_datsca_2_Str
        {
            get { return TnetConvert.ToDataString(_tm_datsca_2); }
            set { _tm_datsca_2 = TnetConvert.ToDatetimeOrNull(value); }
        }
        private Nullable<DateTime> _tm_datsca_3;
        public Nullable<DateTime> tm_datsca_3
        {
            get { return _tm_datsca_3; }
            set { _tm_datsca_3 = value; }
        }
        public string tm_datsca_3_Str
        {
            get { return TnetConvert.ToDataString(_tm_datsca_3); }
            set { _tm_datsca_3 = TnetConvert.ToDatetimeOrNull(value); }
        }
        private Nullable<DateTime> _tm_datsca_4;
        public Nullable<DateTime> tm_datsca_4
        {
            get { return _tm_datsca_4; }
            set { _tm_datsca_4 = value; }
        }
        public string tm_datsca_4_Str
        {
            get { return TnetConvert.ToDataString(_tm_datsca_4); }
            set { _tm_datsca_4 = TnetConvert.ToDatetimeOrNull(value); }
        }
        private Nullable<DateTime> _tm_datsca_5;
        public Nullable<DateTime> tm_datsca_5
        {
            get { return _tm_datsca_5; }
            set { _tm_datsca_5 = value; }
        }
        public string tm_datsca_5_Str
        {
            get { return TnetConvert.ToDataString(_tm_datsca_5); }
            set { _tm_datsca_5 = TnetConvert.ToDatetimeOrNull(value); }
        }
        /// <summary>
        /// Slots 1 to 5 of tm_impsca_N are here, and slots 6 to 8 are declared further down. The
        /// suffix matches tm_datsca_N.
        /// </summary>
        private Nullable<decimal> _tm_impsca_1;
        public Nullable<decimal> tm_impsca_1
        {
            get { return _tm_impsca_1; }
            set { _tm_impsca_1 = value; }
        }
        private Nullable<decimal> _tm_impsca_2;
        public Nullable<decimal> tm_impsca_2
        {
            get { return _tm_impsca_2; }
            set { _tm_impsca_2 = value; }
        }
        private Nullable<decimal> _tm_impsca_3;
        public Nullable<decimal> tm_impsca_3
        {
            get { return _tm_impsca_3; }
            set { _tm_impsca_3 = value; }
        }
        private Nullable<decimal> _tm_impsca_4;
        public Nullable<decimal> tm_impsca_4
        {
            get { return _tm_impsca_4; }
            set { _tm_impsca_4 = value; }
        }
        private Nullable<decimal> _tm_impsca_5;
        public Nullable<decimal> tm_impsca_5
        {
            get { return _tm_impsca_5; }
            set { _tm_impsca_5 = value; }
        }
        private string _tm_vistato;
        public string tm_vistato
        {
            get { return _tm_vistato; }
            set { _tm_vistato = value; }
        }
        private Nullable<DateTime> _tm_datregom;
        public Nullable<DateTime> tm_datregom
        {
            get { return _tm_datregom; }
            set { _tm_datregom = value; }
        }
        public string tm_datregom_Str
        {
            get { return TnetConvert.ToDataString(_tm_datregom); }
            set { _tm_datregom = TnetConvert.ToDatetimeOrNull(value); }
        }
        private Nullable<int> _tm_numregom;
        public Nullable<int> tm_numregom
        {
            get { return _tm_numregom; }
            set { _tm_numregom = value; }
        }
        private Nullable<short> _tm_magimp;
        public Nullable<short> tm_magimp
        {
            get { return _tm_magimp; }
            set { _tm_magimp = value; }
        }
        private string _tm_banc1;
        public string tm_banc1
        {
            get { return _tm_banc1; }
            set { _tm_banc1 = value; }
        }
        private string _tm_banc2;
        public string tm_banc2
        {
            get { return _tm_banc2; }
            set { _tm_banc2 = value; }
        }
        private string _tm_flevas;
        public string tm_flevas
        {
            get { return _tm_flevas; }
            set { _tm_flevas = value; }
        }
        private Nullable<short> _tm_causcap;
        public Nullable<short> tm_causcap
        {
            get { return _tm_causcap; }
            set { _tm_causcap = value; }
        }
        /// <summary>
        /// Unlike the other dates, this one has no _Str companion, so any text conversion for it
        /// has to happen outside this class.
        /// </summary>
        private Nullable<DateTime> _tm_ultagg;
        public Nullable<DateTime> tm_ultagg
        {
            get { return _tm_ultagg; }
            set { _tm_ultagg = value; }
        }
        private Nullable<short> _tm_vettor2;
        public Nullable<short> tm_vettor2
        {
            get { return _tm_vettor2; }
            set { _tm_vettor2 = value; }
        }
        private Nullable<decimal> _tm_bolliv;
        public Nullable<decimal> tm_bolliv
        {
            get { return _tm_bolliv; }
            set { _tm_bolliv = value; }
        }
        private Nullable<decimal> _tm_speincv;
        public Nullable<decimal> tm_speincv
        {
            get { return _tm_speincv; }
            set { _tm_speincv = value; }
        }
        private Nullable<decimal> _tm_pagatov;
        public Nullable<decimal> tm_pagatov
        {
            get { return _tm_pagatov; }
            set { _tm_pagatov = value; }
        }
        private Nullable<decimal> _tm_abbuonov;
        public Nullable<decimal> tm_abbuonov
        {
            get { return _tm_abbuonov; }
            set { _tm_abbuonov = value; }
        }
        private Nullable<decimal> _tm_totomagv;
        public Nullable<decimal> tm_totomagv
        {
            get { return _tm_totomagv; }
            set { _tm_totomagv = value; }
        }
        /// <summary>
        /// Slots 1 to 5 of tm_impscav_N are here, and slots 6 to 8 follow after tm_tippaga_8. This
        /// set is indexed like tm_impsca_N.
        /// </summary>
        private Nullable<decimal> _tm_impscav_1;
        public Nullable<decimal> tm_impscav_1
        {
            get { return _tm_impscav_1; }
            set { _tm_impscav_1 = value; }
        }
        private Nullable<decimal> _tm_impscav_2;
        public Nullable<decimal> tm_impscav_2
        {
            get { return _tm_impscav_2; }
            set { _tm_impscav_2 = value; }
        }
        private Nullable<decimal> _tm_impscav_3;
        public Nullable<decimal> tm_impscav_3
        {
            get { return _tm_impscav_3; }
            set { _tm_impscav_3 = value; }
        }
        private Nullable<decimal> _tm_impscav_4;
        public Nullable<decimal> tm_impscav_4
        {
            get { return _tm_impscav_4; }
            set { _tm_impscav_4 = value; }
        }
        private Nullable<decimal> _tm_impscav_5;
        public Nullable<decimal> tm_impscav_5
        {
            get { return _tm_impscav_5; }
            set { _tm_impscav_5 = value; }
        }
        private string _tm_andescr1;
        public string tm_andescr1
        {
            get { return _tm_andescr1; }
            set { _tm_andescr1 = value; }
        }
        private string _tm_andescr2;
        public string tm_andescr2
        {
            get { return _tm_andescr2; }
            set { _tm_andescr2 = value; }
        }
        private string _tm_anindir;
        public string tm_anindir
        {
            get { return _tm_anindir; }
            set { _tm_anindir = value; }
        }
        private string _tm_ancap;
        public string tm_ancap
        {
            get { return _tm_ancap; }
            set { _tm_ancap = value; }
        }
        private string _tm_ancitta;
        public string tm_ancitta
        {
            get { return _tm_ancitta; }
            set { _tm_ancitta = value; }
        }
        private string _tm_anprov;
        public string tm_anprov
        {
            get { return _tm_anprov; }
            set { _tm_anprov = value; }
        }
        private string _tm_ancodfis;
        public string tm_ancodfis
        {
            get { return _tm_ancodfis; }
            set { _tm_ancodfis = value; }
        }
        private string _tm_fattsep;
        public string tm_fattsep
        {
            get { return _tm_fattsep; }
            set { _tm_fattsep = value; }
        }
        private Nullable<decimal> _tm_totriemrf;
        public Nullable<decimal> tm_totriemrf
        {
            get { return _tm_totriemrf; }
            set { _tm_totriemrf = value; }
        }
        private Nullable<decimal> _tm_totriemrfv;
        public Nullable<decimal> tm_totriemrfv
        {
            get { return _tm_totriemrfv; }
            set { _tm_totriemrfv = value; }
        }
        private string _tm_salriemrf;
        public string tm_salriemrf
        {
            get { return _tm_salriemrf; }
            set { _tm_salriemrf = value; }
        }
        private Nullable<decimal> _tm_totacceva;
        public Nullable<decimal> tm_totacceva
        {
            get { return _tm_totacceva; }
            set { _tm_totacceva = value; }
        }
        private Nullable<decimal> _tm_totaccevav;
        public Nullable<decimal> tm_totaccevav
        {
            get { return _tm_totaccevav; }
            set { _tm_totaccevav = value; }
        }
        private string _tm_salacceva;
        public string tm_salacceva
        {
            get { return _tm_salacceva; }
            set { _tm_salacceva = value; }
        }
        private Nullable<DateTime> _tm_dtcomiva;
        public Nullable<DateTime> tm_dtcomiva
        {
            get { return _tm_dtcomiva; }
            set { _tm_dtcomiva = value; }
        }
        public string tm_dtcomiva_Str
        {
            get { return TnetConvert.ToDataString(_tm_dtcomiva); }
            set { _tm_dtcomiva = TnetConvert.ToDatetimeOrNull(value); }
        }
        private Nullable<int> _tm_ccambiati;
        public Nullable<int> tm_ccambiati
        {
            get { return _tm_ccambiati; }
            set { _tm_ccambiati = value; }
        }
        private Nullable<decimal> _tm_speimb;
        public Nullable<decimal> tm_speimb
        {
            get { return _tm_speimb; }
            set { _tm_speimb = value; }
        }
        private Nullable<decimal> _tm_speimbv;
        public Nullable<decimal> tm_speimbv
        {
            get { return _tm_speimbv; }
            set { _tm_speimbv = value; }
        }
        private Nullable<decimal> _tm_diffda;
        public Nullable<decimal> tm_diffda
        {
            get { return _tm_diffda; }
            set { _tm_diffda = value; }
        }
        private Nullable<decimal> _tm_diffiva;
        public Nullable<decimal> tm_diffiva
        {
            get { return _tm_diffiva; }
            set { _tm_diffiva = value; }
        }
        private Nullable<decimal> _tm_cosdog;
        public Nullable<decimal> tm_cosdog
        {
            get { return _tm_cosdog; }
            set { _tm_cosdog = value; }
        }
        private Nullable<decimal> _tm_costrasp;
        public Nullable<decimal> tm_costrasp
        {
            get { return _tm_costrasp; }
            set { _tm_costrasp = value; }
        }
        private Nullable<decimal> _tm_cosvar1;
        public Nullable<decimal> tm_cosvar1
        {
            get { return _tm_cosvar1; }
            set { _tm_cosvar1 = value; }
        }
        private Nullable<decimal> _tm_cosvar2;
        public Nullable<decimal> tm_cosvar2
        {
            get { return _tm_cosvar2; }
            set { _tm_cosvar2 = value; }
        }
        private Nullable<decimal> _tm_cosvar3;
        public Nullable<decimal> tm_cosvar3
        {
            get { return _tm_cosvar3; }
            set { _tm_cosvar3 = value; }
        }
        /// <summary>
        /// Slots 1 to 5 of tm_tippaga_N are here. tm_codbanc and tm_opnome sit between them and
        /// slots 6 to 8, so the field order does not follow the slot order.
        /// </summary>
        private Nullable<short> _tm_tippaga_1;
        public Nullable<short> tm_tippaga_1
        {
            get { return _tm_tippaga_1; }
            set { _tm_tippaga_1 = value; }
        }
        private Nullable<short> _tm_tippaga_2;
        public Nullable<short> tm_tippaga_2
        {
            get { return _tm_tippaga_2; }
            set { _tm_tippaga_2 = value; }
        }
        private Nullable<short> _tm_tippaga_3;
        public Nullable<short> tm_tippaga_3
        {
            get { return _tm_tippaga_3; }
            set { _tm_tippaga_3 = value; }
        }
        private Nullable<short> _tm_tippaga_4;
        public Nullable<short> tm_tippaga_4
        {
            get { return _tm_tippaga_4; }
            set { _tm_tippaga_4 = value; }
        }
        private Nullable<short> _tm_tippaga_5;
        public Nullable<short> tm_tippaga_5
        {
            get { return _tm_tippaga_5; }
            set { _tm_tippaga_5 = value; }
        }
        private Nullable<short> _tm_codbanc;
        public Nullable<short> tm_codbanc
        {
            get { return _tm_codbanc; }
            set { _tm_codbanc = value; }
        }
        private string _tm_opnome;
        public string tm_opnome
        {
            get { return _tm_opnome; }
            set { _tm_opnome = value; }
        }
        /// <summary>
        /// This continues tm_tippaga_N from slot 6, after the unrelated fields just above.
        /// </summary>
        private Nullable<short> _tm_tippaga_6;
        public Nullable<short> tm_tippaga_6
        {
            get { return _tm_tippaga_6; }
            set { _tm_tippaga_6 = value; }
        }
        private Nullable<short> _tm_tippaga_7;
        public Nullable<short> tm_tippaga_7
        {
            get { return _tm_tippaga_7; }
            set { _tm_tippaga_7 = value; }
        }
        private Nullable<short> _tm_tippaga_8;
        public Nullable<short> tm_tippaga_8
        {
            get { return _tm_tippaga_8; }
            set { _tm_tippaga_8 = value; }
        }
        /// <summary>
        /// This continues tm_impscav_N from slot 6, and the first five are declared earlier. Any
        /// mapping that lists columns in declaration order will see this gap.
        /// </summary>
        private Nullable<decimal> _tm_impscav_6;
        public Nullable<decimal> tm_impscav_6
        {
            get { return _tm_impscav_6; }
            set { _tm_impscav_6 = value; }
        }

        private Nullable<decimal> _tm_impscav_7;
        public Nullable<decimal> tm_impscav_7
        {
            get { return _tm_impscav_7; }
            set { _tm_impscav_7 = value; }
        }
        private Nullable<decimal> _tm_impscav_8;
        public Nullable<decimal> tm_impscav_8
        {
            get { return _tm_impscav_8; }
            set { _tm_impscav_8 = value; }
        }
        /// <summary>
        /// This continues tm_datsca_N from slot 6, and each slot again has a _Str view over the
        /// same field.
        /// </summary>
        private Nullable<DateTime> _tm_datsca_6;
        public Nullable<DateTime> tm_datsca_6
        {
            get { return _tm_datsca_6; }
            set { _tm_datsca_6 = value; }
        }
        public string tm_datsca_6_Str
        {
            get { return TnetConvert.ToDataString(_tm_datsca_6); }
            set { _tm_datsca_6 = TnetConvert.ToDatetimeOrNull(value); }
        }
        private Nullable<DateTime> _tm_datsca_7;
        public Nullable<DateTime> tm_datsca_7
        {
            get { return _tm_datsca_7; }
            set { _tm_datsca_7 = value; }
        }
        public string tm_datsca_7_Str
        {
            get { return TnetConvert.ToDataString(_tm_datsca_7); }
            set { _tm_datsca_7 = TnetConvert.ToDatetimeOrNull(value); }
        }
        private Nullable<DateTime> _tm_datsca_8;
        public Nullable<DateTime> tm_datsca_8
        {
            get { return _tm_datsca_8; }
            set { _tm_datsca_8 = value; }
        }
        public string tm_datsca_8_Str
        {
            get { return TnetConvert.ToDataString(_tm_datsca_8); }
            set { _tm_datsca_8 = TnetConvert.ToDatetimeOrNull(value); }
        }
        /// <summary>
        /// This continues tm_impsca_N from slot 6, which completes the eight slots that match
        /// tm_datsca_N.
        /// </summary>
        private Nullable<decimal> _tm_impsca_6;
        public Nullable<decimal> tm_impsca_6
        {
            get { return _tm_impsca_6; }
            set { _tm_impsca_6 = value; }
        }
        private Nullable<decimal> _tm_impsca_7;
        public Nullable<decimal> tm_impsca_7
        {
            get { return _tm_impsca_7; }
            set { _tm_impsca_7 = value; }
        }
        private Nullable<decimal> _tm_impsca_8;
        public Nullable<decimal> tm_impsca_8
        {
            get { return _tm_impsca_8; }
            set { _tm_impsca_8 = value; }
        }
        private string _tm_autpag;
        public string tm_autpag
        {
            get { return _tm_autpag; }
            set { _tm_autpag = value; }
        }
        private Nullable<short> _tm_annotco;
        public Nullable<short> tm_annotco
        {
            get { return _tm_annotco; }
            set { _tm_annotco = value; }
        }
        private Nullable<short> _tm_codstag;
        public Nullable<short> tm_codstag
        {
            get { return _tm_codstag; }
            set { _tm_codstag = value; }
        }
        private string _tm_codcfam;
        public string tm_codcfam
        {
            get { return _tm_codcfam; }
            set { _tm_codcfam = value; }
        }
        private Nullable<int> _tm_idpick;
        public Nullable<int> tm_idpick
        {
            get { return _tm_idpick; }
            set { _tm_idpick = value; }
        }
        private Nullable<int> _tm_codchia;
        public Nullable<int> tm_codchia
        {
            get { return _tm_codchia; }
            set { _tm_codchia = value; }
        }
        private Nullable<int> _tm_numcontr;
        public Nullable<int> tm_numcontr
        {
            get { return _tm_numcontr; }
            set { _tm_numcontr = value; }
        }
        private Nullable<int> _tm_rinnid;
        public Nullable<int> tm_rinnid
        {
            get { return _tm_rinnid; }
            set { _tm_rinnid = value; }
        }
        private Nullable<int> _tm_codattc;
        public Nullable<int> tm_codattc
        {
            get { return _tm_codattc; }
            set { _tm_codattc = value; }
        }
        private Nullable<int> _tm_contfatt;
        public Nullable<int> tm_contfatt
        {
            get { return _tm_contfatt; }
            set { _tm_contfatt = value; }
        }
        #endregion Properties
        
        /// <summary>
        /// This starts as false and is private, so only code inside this partial class can change
        /// it. No property in this file exposes it.
        /// </summary>
        private bool _IsNew = false;
	}
}
