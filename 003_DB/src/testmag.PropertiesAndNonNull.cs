using System;

//testmag
namespace DB {
    public partial class testmag : EntityGeneric {
        

        #region  Proprietà

        #region tm_abi
        /// <summary>
        /// Accessor for tm_abi
        /// </summary>
        public Nullable<int> tm_abi { 
            get { 
                return _tm_abi; 
            }
            set {
                 // The setter stores the value as given, with no range or null check. Null stays
                 // null and is read back as null.
                 _tm_abi = value;; 
            }
        }
        #endregion

        #region tm_cab
        /// <summary>
        /// Accessor for tm_cab
        /// </summary>
        public Nullable<int> tm_cab { 
            get { 
                return _tm_cab; 
            }
            set {
                 _tm_cab = value;; 
            }
        }
        #endregion

        #region tm_pesonetto
        /// <summary>
        /// Accessor for tm_pesonetto
        /// </summary>
        public Nullable<decimal> tm_pesonetto { 
            get { 
                return _tm_pesonetto; 
            }
            set {
                 _tm_pesonetto = value;; 
            }
        }
        #endregion

        #region tm_datpar
        /// <summary>
        /// Accessor for tm_datpar
        /// </summary>
        public Nullable<DateTime> tm_datpar { 
            get { 
                return _tm_datpar; 
            }
            set {
                 _tm_datpar = value;; 
            }
        }

        /// <summary>
        /// This string form wraps the same backing field as tm_datpar. Setting either property
        /// replaces the value seen through the other.
        /// </summary>
        public string tm_datpar_Str
        {
            // The text comes from TnetConvert.ToDataString applied to the nullable field, so a
            // null date goes through that helper unchanged.
            get { return TnetConvert.ToDataString(_tm_datpar); }
            // The parsed result goes straight into the backing field. Whatever ToDatetimeOrNull
            // returns for empty or bad text becomes the stored date.
            set { _tm_datpar =TnetConvert.ToDatetimeOrNull( value); }
        }
        #endregion

        #region tm_annfat
        /// <summary>
        /// Accessor for tm_annfat
        /// </summary>
        public Nullable<short> tm_annfat { 
            get { 
                return _tm_annfat; 
            }
            set {
                 _tm_annfat = value;; 
            }
        }
        #endregion

        #region tm_tiporkfat
        /// <summary>
        /// Accessor for tm_tiporkfat
        /// </summary>
        public string tm_tiporkfat { 
            get { 
                return _tm_tiporkfat; 
            }
            set {
                 _tm_tiporkfat = value;; 
            }
        }
        #endregion

        #region tm_commeca
        /// <summary>
        /// Accessor for tm_commeca
        /// </summary>
        public Nullable<int> tm_commeca { 
            get { 
                return _tm_commeca; 
            }
            set {
                 _tm_commeca = value;; 
            }
        }
        #endregion

        #region tm_subcommeca
        /// <summary>
        /// Accessor for tm_subcommeca
        /// </summary>
        public string tm_subcommeca { 
            get { 
                return _tm_subcommeca; 
            }
            set {
                 _tm_subcommeca = value;; 
            }
        }
        #endregion

        #region tm_datsca_1
        /// <summary>
        /// Accessor for tm_datsca_1
        /// </summary>
        public Nullable<DateTime> tm_datsca_1 { 
            get { 
                return _tm_datsca_1; 
            }
            set {
                 _tm_datsca_1 = value;; 
            }
        }

        /// <summary>
        /// This shares the backing field with tm_datsca_1, so writes through either property are
        /// visible in both.
        /// </summary>
        public string tm_datsca_1_Str
        {
            get { return TnetConvert.ToDataString(_tm_datsca_1); }
            set { _tm_datsca_1 =TnetConvert.ToDatetimeOrNull( value); }
        }
        #endregion

        #region tm_datsca_2
        /// <summary>
        /// Accessor for tm_datsca_2
        /// </summary>
        public Nullable<DateTime> tm_datsca_2 { 
            get { 
                return _tm_datsca_2; 
            }
            set {
                 _tm_datsca_2 = value;; 
            }
        }

        /// <summary>
        /// This shares the backing field with tm_datsca_2, so writes through either property are
        /// visible in both.
        /// </summary>
        public string tm_datsca_2_Str
        {
            get { return TnetConvert.ToDataString(_tm_datsca_2); }
            set { _tm_datsca_2 =TnetConvert.ToDatetimeOrNull( value); }
        }
        #endregion

        #region tm_datsca_3
        /// <summary>
        /// Accessor for tm_datsca_3
        /// </summary>
        public Nullable<DateTime> tm_datsca_3 { 
            get { 
                return _tm_datsca_3; 
            }
            set {
                 _tm_datsca_3 = value;; 
            }
        }

        /// <summary>
        /// This shares the backing field with tm_datsca_3, so writes through either property are
        /// visible in both.
        /// </summary>
        public string tm_datsca_3_Str
        {
            get { return TnetConvert.ToDataString(_tm_datsca_3); }
            set { _tm_datsca_3 =TnetConvert.ToDatetimeOrNull( value); }
        }
        #endregion

        #region tm_datsca_4
        /// <summary>
        /// Accessor for tm_datsca_4
        /// </summary>
        public Nullable<DateTime> tm_datsca_4 { 
            get { 
                return _tm_datsca_4; 
            }
            set {
                 _tm_datsca_4 = value;; 
            }
        }

        /// <summary>
        /// This shares the backing field with tm_datsca_4, so writes through either property are
        /// visible in both.
        /// </summary>
        public string tm_datsca_4_Str
        {
            get { return TnetConvert.ToDataString(_tm_datsca_4); }
            set { _tm_datsca_4 =TnetConvert.ToDatetimeOrNull( value); }
        }
        #endregion

        #region tm_datsca_5
        /// <summary>
        /// Accessor for tm_datsca_5
        /// </summary>
        public Nullable<DateTime> tm_datsca_5 { 
            get { 
                return _tm_datsca_5; 
            }
            set {
                 _tm_datsca_5 = value;; 
            }
        }

        /// <summary>
        /// This shares the backing field with tm_datsca_5, so writes through either property are
        /// visible in both.
        /// </summary>
        public string tm_datsca_5_Str
        {
            get { return TnetConvert.ToDataString(_tm_datsca_5); }
            set { _tm_datsca_5 =TnetConvert.ToDatetimeOrNull( value); }
        }
        #endregion

        #region tm_impsca_1
        /// <summary>
        /// Accessor for tm_impsca_1
        /// </summary>
        public Nullable<decimal> tm_impsca_1 { 
            // The impsca amount slots 1 to 8 follow the datsca date slots with the same index. The
            // setters do not check that the two are set together.
            get { 
                return _tm_impsca_1; 
            }
            set {
                 _tm_impsca_1 = value;; 
            }
        }
        #endregion

        #region tm_impsca_2
        /// <summary>
        /// Accessor for tm_impsca_2
        /// </summary>
        public Nullable<decimal> tm_impsca_2 { 
            get { 
                return _tm_impsca_2; 
            }
            set {
                 _tm_impsca_2 = value;; 
            }
        }
        #endregion

        #region tm_impsca_3
        /// <summary>
        /// Accessor for tm_impsca_3
        /// </summary>
        public Nullable<decimal> tm_impsca_3 { 
            get { 
                return _tm_impsca_3; 
            }
            set {
                 _tm_impsca_3 = value;; 
            }
        }
        #endregion

        #region tm_impsca_4
        /// <summary>
        /// Accessor for tm_impsca_4
        /// </summary>
        public Nullable<decimal> tm_impsca_4 { 
            get { 
                return _tm_impsca_4; 
            }
            set {
                 _tm_impsca_4 = value;; 
            }
        }
        #endregion

        #region tm_impsca_5
        /// <summary>
        /// Accessor for tm_impsca_5
        /// </summary>
        public Nullable<decimal> tm_impsca_5 { 
            get { 
                return _tm_impsca_5; 
            }
            set {
                 _tm_impsca_5 = value;; 
            }
        }
        #endregion

        #region tm_vistato
        /// <summary>
        /// Accessor for tm_vistato
        /// </summary>
        public string tm_vistato { 
            get { 
                return _tm_vistato; 
            }
            set {
                 _tm_vistato = value;; 
            }
        }
        #endregion

        #region tm_datregom
        /// <summary>
        /// Accessor for tm_datregom
        /// </summary>
        public Nullable<DateTime> tm_datregom { 
            get { 
                return _tm_datregom; 
            }
            set {
                 _tm_datregom = value;; 
            }
        }

        /// <summary>
        /// This shares the backing field with tm_datregom, so writes through either property are
        /// visible in both.
        /// </summary>
        public string tm_datregom_Str
        {
            get { return TnetConvert.ToDataString(_tm_datregom); }
            set { _tm_datregom =TnetConvert.ToDatetimeOrNull( value); }
        }
        #endregion

        #region tm_numregom
        /// <summary>
        /// Accessor for tm_numregom
        /// </summary>
        public Nullable<int> tm_numregom { 
            get { 
                return _tm_numregom; 
            }
            set {
                 _tm_numregom = value;; 
            }
        }
        #endregion

        #region tm_magimp
        /// <summary>
        /// Accessor for tm_magimp
        /// </summary>
        public Nullable<short> tm_magimp { 
            get { 
                return _tm_magimp; 
            }
            set {
                 _tm_magimp = value;; 
            }
        }
        #endregion

        #region tm_banc1
        /// <summary>
        /// Accessor for tm_banc1
        /// </summary>
        public string tm_banc1 { 
            get { 
                return _tm_banc1; 
            }
            set {
                 _tm_banc1 = value;; 
            }
        }
        #endregion

        #region tm_banc2
        /// <summary>
        /// Accessor for tm_banc2
        /// </summary>
        public string tm_banc2 { 
            get { 
                return _tm_banc2; 
            }
            set {
                 _tm_banc2 = value;; 
            }
        }
        #endregion

        #region tm_flevas
        /// <summary>
        /// Accessor for tm_flevas
        /// </summary>
        public string tm_flevas { 
            get { 
                return _tm_flevas; 
            }
            set {
                 _tm_flevas = value;; 
            }
        }
        #endregion

        #region tm_causcap
        /// <summary>
        /// Accessor for tm_causcap
        /// </summary>
        public Nullable<short> tm_causcap { 
            get { 
                return _tm_causcap; 
            }
            set {
                 _tm_causcap = value;; 
            }
        }
        #endregion

        #region tm_ultagg
        /// <summary>
        /// Accessor for tm_ultagg
        /// </summary>
        public Nullable<DateTime> tm_ultagg { 
            get { 
                return _tm_ultagg; 
            }
            set {
                 _tm_ultagg = value;; 
            }
        }

        /// <summary>
        /// This shares the backing field with tm_ultagg, so writes through either property are
        /// visible in both.
        /// </summary>
        public string tm_ultagg_Str
        {
            get { return TnetConvert.ToDataString(_tm_ultagg); }
            set { _tm_ultagg =TnetConvert.ToDatetimeOrNull( value); }
        }
        #endregion

        #region tm_vettor2
        /// <summary>
        /// Accessor for tm_vettor2
        /// </summary>
        public Nullable<short> tm_vettor2 { 
            get { 
                return _tm_vettor2; 
            }
            set {
                 _tm_vettor2 = value;; 
            }
        }
        #endregion

        #region tm_bolliv
        /// <summary>
        /// Accessor for tm_bolliv
        /// </summary>
        public Nullable<decimal> tm_bolliv { 
            get { 
                return _tm_bolliv; 
            }
            set {
                 _tm_bolliv = value;; 
            }
        }
        #endregion

        #region tm_speincv
        /// <summary>
        /// Accessor for tm_speincv
        /// </summary>
        public Nullable<decimal> tm_speincv { 
            get { 
                return _tm_speincv; 
            }
            set {
                 _tm_speincv = value;; 
            }
        }
        #endregion

        #region tm_pagatov
        /// <summary>
        /// Accessor for tm_pagatov
        /// </summary>
        public Nullable<decimal> tm_pagatov { 
            get { 
                return _tm_pagatov; 
            }
            set {
                 _tm_pagatov = value;; 
            }
        }
        #endregion

        #region tm_abbuonov
        /// <summary>
        /// Accessor for tm_abbuonov
        /// </summary>
        public Nullable<decimal> tm_abbuonov { 
            get { 
                return _tm_abbuonov; 
            }
            set {
                 _tm_abbuonov = value;; 
            }
        }
        #endregion

        #region tm_totomagv
        /// <summary>
        /// Accessor for tm_totomagv
        /// </summary>
        public Nullable<decimal> tm_totomagv { 
            get { 
                return _tm_totomagv; 
            }
            set {
                 _tm_totomagv = value;; 
            }
        }
        #endregion

        #region tm_impscav_1
        /// <summary>
        /// Accessor for tm_impscav_1
        /// </summary>
        public Nullable<decimal> tm_impscav_1 { 
            get { 
                return _tm_impscav_1; 
            }
            set {
                 _tm_impscav_1 = value;; 
            }
        }
        #endregion

        #region tm_impscav_2
        /// <summary>
        /// Accessor for tm_impscav_2
        /// </summary>
        public Nullable<decimal> tm_impscav_2 { 
            get { 
                return _tm_impscav_2; 
            }
            set {
                 _tm_impscav_2 = value;; 
            }
        }
        #endregion

        #region tm_impscav_3
        /// <summary>
        /// Accessor for tm_impscav_3
        /// </summary>
        public Nullable<decimal> tm_impscav_3 { 
            get { 
                return _tm_impscav_3; 
            }
            set {
                 _tm_impscav_3 = value;; 
            }
        }
        #endregion

        #region tm_impscav_4
        /// <summary>
        /// Accessor for tm_impscav_4
        /// </summary>
        public Nullable<decimal> tm_impscav_4 { 
            get { 
                return _tm_impscav_4; 
            }
            set {
                 _tm_impscav_4 = value;; 
            }
        }
        #endregion

        #region tm_impscav_5
        /// <summary>
        /// Accessor for tm_impscav_5
        /// </summary>
        public Nullable<decimal> tm_impscav_5 { 
            get { 
                return _tm_impscav_5; 
            }
            set {
                 _tm_impscav_5 = value;; 
            }
        }
        #endregion

        #region tm_andescr1
        /// <summary>
        /// Accessor for tm_andescr1
        /// </summary>
        public string tm_andescr1 { 
            get { 
                return _tm_andescr1; 
            }
            set {
                 _tm_andescr1 = value;; 
            }
        }
        #endregion

        #region tm_andescr2
        /// <summary>
        /// Accessor for tm_andescr2
        /// </summary>
        public string tm_andescr2 { 
            get { 
                return _tm_andescr2; 
            }
            set {
                 _tm_andescr2 = value;; 
            }
        }
        #endregion

        #region tm_anindir
        /// <summary>
        /// Accessor for tm_anindir
        /// </summary>
        public string tm_anindir { 
            get { 
                return _tm_anindir; 
            }
            set {
                 _tm_anindir = value;; 
            }
        }
        #endregion

        #region tm_ancap
        /// <summary>
        /// Accessor for tm_ancap
        /// </summary>
        public string tm_ancap { 
            get { 
                return _tm_ancap; 
            }
            set {
                 _tm_ancap = value;; 
            }
        }
        #endregion

        #region tm_ancitta
        /// <summary>
        /// Accessor for tm_ancitta
        /// </summary>
        public string tm_ancitta { 
            get { 
                return _tm_ancitta; 
            }
            set {
                 _tm_ancitta = value;; 
            }
        }
        #endregion

        #region tm_anprov
        /// <summary>
        /// Accessor for tm_anprov
        /// </summary>
        public string tm_anprov { 
            get { 
                return _tm_anprov; 
            }
            set {
                 _tm_anprov = value;; 
            }
        }
        #endregion

        #region tm_ancodfis
        /// <summary>
        /// Accessor for tm_ancodfis
        /// </summary>
        public string tm_ancodfis { 
            get { 
                return _tm_ancodfis; 
            }
            set {
                 _tm_ancodfis = value;; 
            }
        }
        #endregion

        #region tm_fattsep
        /// <summary>
        /// Accessor for tm_fattsep
        /// </summary>
        public string tm_fattsep { 
            get { 
                return _tm_fattsep; 
            }
            set {
                 _tm_fattsep = value;; 
            }
        }
        #endregion

        #region tm_totriemrf
        /// <summary>
        /// Accessor for tm_totriemrf
        /// </summary>
        public Nullable<decimal> tm_totriemrf { 
            get { 
                return _tm_totriemrf; 
            }
            set {
                 _tm_totriemrf = value;; 
            }
        }
        #endregion

        #region tm_totriemrfv
        /// <summary>
        /// Accessor for tm_totriemrfv
        /// </summary>
        public Nullable<decimal> tm_totriemrfv { 
            get { 
                return _tm_totriemrfv; 
            }
            set {
                 _tm_totriemrfv = value;; 
            }
        }
        #endregion

        #region tm_salriemrf
        /// <summary>
        /// Accessor for tm_salriemrf
        /// </summary>
        public string tm_salriemrf { 
            get { 
                return _tm_salriemrf; 
            }
            set {
                 _tm_salriemrf = value;; 
            }
        }
        #endregion

        #region tm_totacceva
        /// <summary>
        /// Accessor for tm_totacceva
        /// </summary>
        public Nullable<decimal> tm_totacceva { 
            get { 
                return _tm_totacceva; 
            }
            set {
                 _tm_totacceva = value;; 
            }
        }
        #endregion

        #region tm_totaccevav
        /// <summary>
        /// Accessor for tm_totaccevav
        /// </summary>
        public Nullable<decimal> tm_totaccevav { 
            get { 
                return _tm_totaccevav; 
            }
            set {
                 _tm_totaccevav = value;; 
            }
        }
        #endregion

        #region tm_salacceva
        /// <summary>
        /// Accessor for tm_salacceva
        /// </summary>
        public string tm_salacceva { 
            get { 
                return _tm_salacceva; 
            }
            set {
                 _tm_salacceva = value;; 
            }
        }
        #endregion

        #region tm_dtcomiva
        /// <summary>
        /// Accessor for tm_dtcomiva
        /// </summary>
        public Nullable<DateTime> tm_dtcomiva { 
            get { 
                return _tm_dtcomiva; 
            }
            set {
                 _tm_dtcomiva = value;; 
            }
        }

        /// <summary>
        /// This shares the backing field with tm_dtcomiva, so writes through either property are
        /// visible in both.
        /// </summary>
        public string tm_dtcomiva_Str
        {
            get { return TnetConvert.ToDataString(_tm_dtcomiva); }
            set { _tm_dtcomiva =TnetConvert.ToDatetimeOrNull( value); }
        }
        #endregion

        #region tm_ccambiati
        /// <summary>
        /// Accessor for tm_ccambiati
        /// </summary>
        public Nullable<int> tm_ccambiati { 
            get { 
                return _tm_ccambiati; 
            }
            set {
                 _tm_ccambiati = value;; 
            }
        }
        #endregion

        #region tm_speimb
        /// <summary>
        /// Accessor for tm_speimb
        /// </summary>
        public Nullable<decimal> tm_speimb { 
            get { 
                return _tm_speimb; 
            }
            set {
                 _tm_speimb = value;; 
            }
        }
        #endregion

        #region tm_speimbv
        /// <summary>
        /// Accessor for tm_speimbv
        /// </summary>
        public Nullable<decimal> tm_speimbv { 
            get { 
                return _tm_speimbv; 
            }
            set {
                 _tm_speimbv = value;; 
            }
        }
        #endregion

        #region tm_diffda
        /// <summary>
        /// Accessor for tm_diffda
        /// </summary>
        public Nullable<decimal> tm_diffda { 
            get { 
                return _tm_diffda; 
            }
            set {
                 _tm_diffda = value;; 
            }
        }
        #endregion

        #region tm_diffiva
        /// <summary>
        /// Accessor for tm_diffiva
        /// </summary>
        public Nullable<decimal> tm_diffiva { 
            get { 
                return _tm_diffiva; 
            }
            set {
                 _tm_diffiva = value;; 
            }
        }
        #endregion

        #region tm_cosdog
        /// <summary>
        /// Accessor for tm_cosdog
        /// </summary>
        public Nullable<decimal> tm_cosdog { 
            get { 
                return _tm_cosdog; 
            }
            set {
                 _tm_cosdog = value;; 
            }
        }
        #endregion

        #region tm_costrasp
        /// <summary>
        /// Accessor for tm_costrasp
        /// </summary>
        public Nullable<decimal> tm_costrasp { 
            get { 
                return _tm_costrasp; 
            }
            set {
                 _tm_costrasp = value;; 
            }
        }
        #endregion

        #region tm_cosvar1
        /// <summary>
        /// Accessor for tm_cosvar1
        /// </summary>
        public Nullable<decimal> tm_cosvar1 { 
            get { 
                return _tm_cosvar1; 
            }
            set {
                 _tm_cosvar1 = value;; 
            }
        }
        #endregion

        #region tm_cosvar2
        /// <summary>
        /// Accessor for tm_cosvar2
        /// </summary>
        public Nullable<decimal> tm_cosvar2 { 
            get { 
                return _tm_cosvar2; 
            }
            set {
                 _tm_cosvar2 = value;; 
            }
        }
        #endregion

        #region tm_cosvar3
        /// <summary>
        /// Accessor for tm_cosvar3
        /// </summary>
        public Nullable<decimal> tm_cosvar3 { 
            get { 
                return _tm_cosvar3; 
            }
            set {
                 _tm_cosvar3 = value;; 
            }
        }
        #endregion

        #region tm_tippaga_1
        /// <summary>
        /// Accessor for tm_tippaga_1
        /// </summary>
        public Nullable<short> tm_tippaga_1 { 
            // The payment-type slots tm_tippaga_1 to tm_tippaga_8 are plain nullable shorts with
            // no validation in the setter.
            get { 
                return _tm_tippaga_1; 
            }
            set {
                 _tm_tippaga_1 = value;; 
            }
        }
        #endregion

        #region tm_tippaga_2
        /// <summary>
        /// Accessor for tm_tippaga_2
        /// </summary>
        public Nullable<short> tm_tippaga_2 { 
            get { 
                return _tm_tippaga_2; 
            }
            set {
                 _tm_tippaga_2 = value;; 
            }
        }
        #endregion

        #region tm_tippaga_3
        /// <summary>
        /// Accessor for tm_tippaga_3
        /// </summary>
        public Nullable<short> tm_tippaga_3 { 
            get { 
                return _tm_tippaga_3; 
            }
            set {
                 _tm_tippaga_3 = value;; 
            }
        }
        #endregion

        #region tm_tippaga_4
        /// <summary>
        /// Accessor for tm_tippaga_4
        /// </summary>
        public Nullable<short> tm_tippaga_4 { 
            get { 
                return _tm_tippaga_4; 
            }
            set {
                 _tm_tippaga_4 = value;; 
            }
        }
        #endregion

        #region tm_tippaga_5
        /// <summary>
        /// Accessor for tm_tippaga_5
        /// </summary>
        public Nullable<short> tm_tippaga_5 { 
            get { 
                return _tm_tippaga_5; 
            }
            set {
                 _tm_tippaga_5 = value;; 
            }
        }
        #endregion

        #region tm_codbanc
        /// <summary>
        /// Accessor for tm_codbanc
        /// </summary>
        public Nullable<short> tm_codbanc { 
            get { 
                return _tm_codbanc; 
            }
            set {
                 _tm_codbanc = value;; 
            }
        }
        #endregion

        #region tm_opnome
        /// <summary>
        /// Accessor for tm_opnome
        /// </summary>
        public string tm_opnome { 
            get { 
                return _tm_opnome; 
            }
            set {
                 _tm_opnome = value;; 
            }
        }
        #endregion

        #region tm_tippaga_6
        /// <summary>
        /// Accessor for tm_tippaga_6
        /// </summary>
        public Nullable<short> tm_tippaga_6 { 
            get { 
                return _tm_tippaga_6; 
            }
            set {
                 _tm_tippaga_6 = value;; 
            }
        }
        #endregion

        #region tm_tippaga_7
        /// <summary>
        /// Accessor for tm_tippaga_7
        /// </summary>
        public Nullable<short> tm_tippaga_7 { 
            get { 
                return _tm_tippaga_7; 
            }
            set {
                 _tm_tippaga_7 = value;; 
            }
        }
        #endregion

        #region tm_tippaga_8
        /// <summary>
        /// Accessor for tm_tippaga_8
        /// </summary>
        public Nullable<short> tm_tippaga_8 { 
            get { 
                return _tm_tippaga_8; 
            }
            set {
                 _tm_tippaga_8 = value;; 
            }
        }
        #endregion

        #region tm_impscav_6
        /// <summary>
        /// Accessor for tm_impscav_6
        /// </summary>
        public Nullable<decimal> tm_impscav_6 { 
            get { 
                return _tm_impscav_6; 
            }
            set {
                 _tm_impscav_6 = value;; 
            }
        }
        #endregion

        #region tm_impscav_7
        /// <summary>
        /// Accessor for tm_impscav_7
        /// </summary>
        public Nullable<decimal> tm_impscav_7 { 
            get { 
                return _tm_impscav_7; 
            }
            set {
                 _tm_impscav_7 = value;; 
            }
        }
        #endregion

        #region tm_impscav_8
        /// <summary>
        /// Accessor for tm_impscav_8
        /// </summary>
        public Nullable<decimal> tm_impscav_8 { 
            get { 
                return _tm_impscav_8; 
            }
            set {
                 _tm_impscav_8 = value;; 
            }
        }
        #endregion

        #region tm_datsca_6
        /// <summary>
        /// Accessor for tm_datsca_6
        /// </summary>
        public Nullable<DateTime> tm_datsca_6 { 
            get { 
                return _tm_datsca_6; 
            }
            set {
                 _tm_datsca_6 = value;; 
            }
        }

        /// <summary>
        /// This shares the backing field with tm_datsca_6, so writes through either property are
        /// visible in both.
        /// </summary>
        public string tm_datsca_6_Str
        {
            get { return TnetConvert.ToDataString(_tm_datsca_6); }
            set { _tm_datsca_6 =TnetConvert.ToDatetimeOrNull( value); }
        }
        #endregion

        #region tm_datsca_7
        /// <summary>
        /// Accessor for tm_datsca_7
        /// </summary>
        public Nullable<DateTime> tm_datsca_7 { 
            get { 
                return _tm_datsca_7; 
            }
            set {
                 _tm_datsca_7 = value;; 
            }
        }

        /// <summary>
        /// This shares the backing field with tm_datsca_7, so writes through either property are
        /// visible in both.
        /// </summary>
        public string tm_datsca_7_Str
        {
            get { return TnetConvert.ToDataString(_tm_datsca_7); }
            set { _tm_datsca_7 =TnetConvert.ToDatetimeOrNull( value); }
        }
        #endregion

        #region tm_datsca_8
        /// <summary>
        /// Accessor for tm_datsca_8
        /// </summary>
        public Nullable<DateTime> tm_datsca_8 { 
            get { 
                return _tm_datsca_8; 
            }
            set {
                 _tm_datsca_8 = value;; 
            }
        }

        /// <summary>
        /// This shares the backing field with tm_datsca_8, so writes through either property are
        /// visible in both.
        /// </summary>
        public string tm_datsca_8_Str
        {
            get { return TnetConvert.ToDataString(_tm_datsca_8); }
            set { _tm_datsca_8 =TnetConvert.ToDatetimeOrNull( value); }
        }
        #endregion

        #region tm_impsca_6
        /// <summary>
        /// Accessor for tm_impsca_6
        /// </summary>
        public Nullable<decimal> tm_impsca_6 { 
            get { 
                return _tm_impsca_6; 
            }
            set {
                 _tm_impsca_6 = value;; 
            }
        }
        #endregion

        #region tm_impsca_7
        /// <summary>
        /// Accessor for tm_impsca_7
        /// </summary>
        public Nullable<decimal> tm_impsca_7 { 
            get { 
                return _tm_impsca_7; 
            }
            set {
                 _tm_impsca_7 = value;; 
            }
        }
        #endregion

        #region tm_impsca_8
        /// <summary>
        /// Accessor for tm_impsca_8
        /// </summary>
        public Nullable<decimal> tm_impsca_8 { 
            get { 
                return _tm_impsca_8; 
            }
            set {
                 _tm_impsca_8 = value;; 
            }
        }
        #endregion

        #region tm_autpag
        /// <summary>
        /// Accessor for tm_autpag
        /// </summary>
        public string tm_autpag { 
            get { 
                return _tm_autpag; 
            }
            set {
                 _tm_autpag = value;; 
            }
        }
        #endregion

        #region tm_annotco
        /// <summary>
        /// Accessor for tm_annotco
        /// </summary>
        public Nullable<short> tm_annotco { 
            get { 
                return _tm_annotco; 
            }
            set {
                 _tm_annotco = value;; 
            }
        }
        #endregion

        #region tm_codstag
        /// <summary>
        /// Accessor for tm_codstag
        /// </summary>
        public Nullable<short> tm_codstag { 
            get { 
                return _tm_codstag; 
            }
            set {
                 _tm_codstag = value;; 
            }
        }
        #endregion

        #region tm_codcfam
        /// <summary>
        /// Accessor for tm_codcfam
        /// </summary>
        public string tm_codcfam { 
            get { 
                return _tm_codcfam; 
            }
            set {
                 _tm_codcfam = value;; 
            }
        }
        #endregion

        #region tm_idpick
        /// <summary>
        /// Accessor for tm_idpick
        /// </summary>
        public Nullable<int> tm_idpick { 
            get { 
                return _tm_idpick; 
            }
            set {
                 _tm_idpick = value;; 
            }
        }
        #endregion

        #region tm_codchia
        /// <summary>
        /// Accessor for tm_codchia
        /// </summary>
        public Nullable<int> tm_codchia { 
            get { 
                return _tm_codchia; 
            }
            set {
                 _tm_codchia = value;; 
            }
        }
        #endregion
        
        #region tm_numcontr
        /// <summary>
        /// Accessor for tm_numcontr
        /// </summary>
        public Nullable<int> tm_numcontr { 
            get { 
                return _tm_numcontr; 
            }
            set {
                 _tm_numcontr = value;; 
            }
        }
        #endregion

        #region tm_rinnid
        /// <summary>
        /// Accessor for tm_rinnid
        /// </summary>
        public Nullable<int> tm_rinnid { 
            get { 
                return _tm_rinnid; 
            }
            set {
                 _tm_rinnid = value;; 
            }
        }
        #endregion

        #region tm_codattc
        /// <summary>
        /// Accessor for tm_codattc
        /// </summary>
        public Nullable<int> tm_codattc { 
            get { 
                return _tm_codattc; 
            }
            set {
                 _tm_codattc = value;; 
            }
        }
        #endregion
        
        #region tm_contfatt
        /// <summary>
        /// Accessor for tm_contfatt
        /// </summary>
        public Nullable<int> tm_contfatt { 
            get { 
                return _tm_contfatt; 
            }
            set {
                 _tm_contfatt = value;; 
            }
        }
        #endregion

        
        #endregion

		#region Proprietà non nullable
		#region tm_conto

		/// <summary>
		/// Accessor "Non Nullable" per tm_conto
		/// </summary>
		public int NN_tm_conto
		{
			get
			{
				try
				{
					// Convert.ToInt32 turns a null field into 0 without throwing. The catch
					// handles only values that cannot be converted or that overflow. Either way
					// the caller gets 0, so 0 here does not tell a stored zero from a missing or
					// bad value.
					return Convert.ToInt32(_tm_conto);
				}
				catch
				{
					// Any exception is swallowed, not only format errors. A value outside the int
					// range also ends here and reads as 0.
					return 0;
				}
			}
		}
		#endregion

		#region tm_anno

		/// <summary>
		/// Accessor "Non Nullable" per tm_anno
		/// </summary>
		public Int16 NN_tm_anno
		{
			get
			{
				try
				{
					// Convert.ToInt16 throws OverflowException for values outside -32768..32767,
					// for example 40000. That exception lands in the catch below and the property
					// reads 0.
					return Convert.ToInt16(_tm_anno);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_numdoc

		/// <summary>
		/// Accessor "Non Nullable" per tm_numdoc
		/// </summary>
		public int NN_tm_numdoc
		{
			get
			{
				try
				{
					return Convert.ToInt32(_tm_numdoc);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_datdoc

		/// <summary>
		/// Accessor "Non Nullable" per tm_datdoc
		/// </summary>
		public DateTime NN_tm_datdoc
		{
			get
			{
				try
				{
					// Convert.ToDateTime returns DateTime.MinValue (1 Jan 0001) for a null field
					// and does not throw. So a missing date reads as MinValue, and the 1900
					// default below applies only when the conversion throws.
					return Convert.ToDateTime(_tm_datdoc);
				}
				catch
				{
					// The fallback is 1 Jan 1900, used only when the conversion fails. Callers
					// testing for "no date" may see either this value or DateTime.MinValue.
					return new DateTime(1900,1,1);
				}
			}
		}
		#endregion

		#region tm_conto2

		/// <summary>
		/// Accessor "Non Nullable" per tm_conto2
		/// </summary>
		public int NN_tm_conto2
		{
			get
			{
				try
				{
					return Convert.ToInt32(_tm_conto2);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_tipobf

		/// <summary>
		/// Accessor "Non Nullable" per tm_tipobf
		/// </summary>
		public Int16 NN_tm_tipobf
		{
			get
			{
				try
				{
					return Convert.ToInt16(_tm_tipobf);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_numfat

		/// <summary>
		/// Accessor "Non Nullable" per tm_numfat
		/// </summary>
		public int NN_tm_numfat
		{
			get
			{
				try
				{
					return Convert.ToInt32(_tm_numfat);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_codpaga

		/// <summary>
		/// Accessor "Non Nullable" per tm_codpaga
		/// </summary>
		public Int16 NN_tm_codpaga
		{
			get
			{
				try
				{
					return Convert.ToInt16(_tm_codpaga);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_datapag

		/// <summary>
		/// Accessor "Non Nullable" per tm_datapag
		/// </summary>
		public DateTime NN_tm_datapag
		{
			get
			{
				try
				{
					// The same rule as NN_tm_datdoc applies: null gives DateTime.MinValue, and
					// only a failed conversion gives 1 Jan 1900.
					return Convert.ToDateTime(_tm_datapag);
				}
				catch
				{
					return new DateTime(1900,1,1);
				}
			}
		}
		#endregion

		#region tm_codagen

		/// <summary>
		/// Accessor "Non Nullable" per tm_codagen
		/// </summary>
		public Int16 NN_tm_codagen
		{
			get
			{
				try
				{
					return Convert.ToInt16(_tm_codagen);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_codrsta

		/// <summary>
		/// Accessor "Non Nullable" per tm_codrsta
		/// </summary>
		public Int16 NN_tm_codrsta
		{
			get
			{
				try
				{
					return Convert.ToInt16(_tm_codrsta);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_codntra

		/// <summary>
		/// Accessor "Non Nullable" per tm_codntra
		/// </summary>
		public Int16 NN_tm_codntra
		{
			get
			{
				try
				{
					return Convert.ToInt16(_tm_codntra);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_listino

		/// <summary>
		/// Accessor "Non Nullable" per tm_listino
		/// </summary>
		public Int16 NN_tm_listino
		{
			get
			{
				try
				{
					return Convert.ToInt16(_tm_listino);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_controp

		/// <summary>
		/// Accessor "Non Nullable" per tm_controp
		/// </summary>
		public Int16 NN_tm_controp
		{
			get
			{
				try
				{
					return Convert.ToInt16(_tm_controp);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_scont1

		/// <summary>
		/// Accessor "Non Nullable" per tm_scont1
		/// </summary>
		public decimal NN_tm_scont1
		{
			get
			{
				try
				{
					// Convert.ToDecimal gives 0 for null. The catch also maps overflow and format
					// failures to 0, so a 0 discount is ambiguous.
					return Convert.ToDecimal(_tm_scont1);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_scont2

		/// <summary>
		/// Accessor "Non Nullable" per tm_scont2
		/// </summary>
		public decimal NN_tm_scont2
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_scont2);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_scopag

		/// <summary>
		/// Accessor "Non Nullable" per tm_scopag
		/// </summary>
		public decimal NN_tm_scopag
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_scopag);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_magaz

		/// <summary>
		/// Accessor "Non Nullable" per tm_magaz
		/// </summary>
		public Int16 NN_tm_magaz
		{
			get
			{
				try
				{
					return Convert.ToInt16(_tm_magaz);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_magaz2

		/// <summary>
		/// Accessor "Non Nullable" per tm_magaz2
		/// </summary>
		public Int16 NN_tm_magaz2
		{
			get
			{
				try
				{
					return Convert.ToInt16(_tm_magaz2);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_bolli

		/// <summary>
		/// Accessor "Non Nullable" per tm_bolli
		/// </summary>
		public decimal NN_tm_bolli
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_bolli);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_speinc

		/// <summary>
		/// Accessor "Non Nullable" per tm_speinc
		/// </summary>
		public decimal NN_tm_speinc
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_speinc);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_speacc

		/// <summary>
		/// Accessor "Non Nullable" per tm_speacc
		/// </summary>
		public decimal NN_tm_speacc
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_speacc);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_speaccv

		/// <summary>
		/// Accessor "Non Nullable" per tm_speaccv
		/// </summary>
		public decimal NN_tm_speaccv
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_speaccv);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_valuta

		/// <summary>
		/// Accessor "Non Nullable" per tm_valuta
		/// </summary>
		public Int16 NN_tm_valuta
		{
			get
			{
				try
				{
					return Convert.ToInt16(_tm_valuta);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_cambio

		/// <summary>
		/// Accessor "Non Nullable" per tm_cambio
		/// </summary>
		public decimal NN_tm_cambio
		{
			get
			{
				try
				{
					// A missing or unconvertible rate reads as 0. Any caller that divides by this
					// value must check for 0 itself.
					return Convert.ToDecimal(_tm_cambio);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_vettor

		/// <summary>
		/// Accessor "Non Nullable" per tm_vettor
		/// </summary>
		public Int16 NN_tm_vettor
		{
			get
			{
				try
				{
					return Convert.ToInt16(_tm_vettor);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_dtiniz

		/// <summary>
		/// Accessor "Non Nullable" per tm_dtiniz
		/// </summary>
		public DateTime NN_tm_dtiniz
		{
			get
			{
				try
				{
					// Null gives DateTime.MinValue here too. The 1900 date comes back only when
					// Convert throws.
					return Convert.ToDateTime(_tm_dtiniz);
				}
				catch
				{
					return new DateTime(1900,1,1);
				}
			}
		}
		#endregion

		#region tm_oriniz

		/// <summary>
		/// Accessor "Non Nullable" per tm_oriniz
		/// </summary>
		public decimal NN_tm_oriniz
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_oriniz);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_totcoll

		/// <summary>
		/// Accessor "Non Nullable" per tm_totcoll
		/// </summary>
		public int NN_tm_totcoll
		{
			get
			{
				try
				{
					return Convert.ToInt32(_tm_totcoll);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_caustra

		/// <summary>
		/// Accessor "Non Nullable" per tm_caustra
		/// </summary>
		public Int16 NN_tm_caustra
		{
			get
			{
				try
				{
					return Convert.ToInt16(_tm_caustra);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_peso

		/// <summary>
		/// Accessor "Non Nullable" per tm_peso
		/// </summary>
		public decimal NN_tm_peso
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_peso);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_impprov

		/// <summary>
		/// Accessor "Non Nullable" per tm_impprov
		/// </summary>
		public decimal NN_tm_impprov
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_impprov);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_totprov

		/// <summary>
		/// Accessor "Non Nullable" per tm_totprov
		/// </summary>
		public decimal NN_tm_totprov
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_totprov);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_totdoc

		/// <summary>
		/// Accessor "Non Nullable" per tm_totdoc
		/// </summary>
		public decimal NN_tm_totdoc
		{
			get
			{
				try
				{
					// Totals read as 0 when the field is null or fails to convert. Sums built from
					// these accessors treat missing parts as zero.
					return Convert.ToDecimal(_tm_totdoc);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_pagato

		/// <summary>
		/// Accessor "Non Nullable" per tm_pagato
		/// </summary>
		public decimal NN_tm_pagato
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_pagato);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_abbuono

		/// <summary>
		/// Accessor "Non Nullable" per tm_abbuono
		/// </summary>
		public decimal NN_tm_abbuono
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_abbuono);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_totomag

		/// <summary>
		/// Accessor "Non Nullable" per tm_totomag
		/// </summary>
		public decimal NN_tm_totomag
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_totomag);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_codiva_1

		/// <summary>
		/// Accessor "Non Nullable" per tm_codiva_1
		/// </summary>
		public Int16 NN_tm_codiva_1
		{
			get
			{
				try
				{
					// The eight tm_codiva_N accessors each convert independently. A slot that is
					// null or out of Int16 range reads as 0, like an unused slot.
					return Convert.ToInt16(_tm_codiva_1);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_codiva_2

		/// <summary>
		/// Accessor "Non Nullable" per tm_codiva_2
		/// </summary>
		public Int16 NN_tm_codiva_2
		{
			get
			{
				try
				{
					return Convert.ToInt16(_tm_codiva_2);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_codiva_3

		/// <summary>
		/// Accessor "Non Nullable" per tm_codiva_3
		/// </summary>
		public Int16 NN_tm_codiva_3
		{
			get
			{
				try
				{
					return Convert.ToInt16(_tm_codiva_3);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_codiva_4

		/// <summary>
		/// Accessor "Non Nullable" per tm_codiva_4
		/// </summary>
		public Int16 NN_tm_codiva_4
		{
			get
			{
				try
				{
					return Convert.ToInt16(_tm_codiva_4);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_codiva_5

		/// <summary>
		/// Accessor "Non Nullable" per tm_codiva_5
		/// </summary>
		public Int16 NN_tm_codiva_5
		{
			get
			{
				try
				{
					return Convert.ToInt16(_tm_codiva_5);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_codiva_6

		/// <summary>
		/// Accessor "Non Nullable" per tm_codiva_6
		/// </summary>
		public Int16 NN_tm_codiva_6
		{
			get
			{
				try
				{
					return Convert.ToInt16(_tm_codiva_6);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_codiva_7

		/// <summary>
		/// Accessor "Non Nullable" per tm_codiva_7
		/// </summary>
		public Int16 NN_tm_codiva_7
		{
			get
			{
				try
				{
					return Convert.ToInt16(_tm_codiva_7);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_codiva_8

		/// <summary>
		/// Accessor "Non Nullable" per tm_codiva_8
		/// </summary>
		public Int16 NN_tm_codiva_8
		{
			get
			{
				try
				{
					return Convert.ToInt16(_tm_codiva_8);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_imponib_1

		/// <summary>
		/// Accessor "Non Nullable" per tm_imponib_1
		/// </summary>
		public decimal NN_tm_imponib_1
		{
			get
			{
				try
				{
					// Each tm_imponib_N pairs by index with tm_codiva_N and tm_imposta_N. A null
					// slot reads as 0, so a loop over all eight can add them without null checks.
					return Convert.ToDecimal(_tm_imponib_1);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_imponib_2

		/// <summary>
		/// Accessor "Non Nullable" per tm_imponib_2
		/// </summary>
		public decimal NN_tm_imponib_2
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_imponib_2);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_imponib_3

		/// <summary>
		/// Accessor "Non Nullable" per tm_imponib_3
		/// </summary>
		public decimal NN_tm_imponib_3
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_imponib_3);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_imponib_4

		/// <summary>
		/// Accessor "Non Nullable" per tm_imponib_4
		/// </summary>
		public decimal NN_tm_imponib_4
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_imponib_4);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_imponib_5

		/// <summary>
		/// Accessor "Non Nullable" per tm_imponib_5
		/// </summary>
		public decimal NN_tm_imponib_5
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_imponib_5);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_imponib_6

		/// <summary>
		/// Accessor "Non Nullable" per tm_imponib_6
		/// </summary>
		public decimal NN_tm_imponib_6
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_imponib_6);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_imponib_7

		/// <summary>
		/// Accessor "Non Nullable" per tm_imponib_7
		/// </summary>
		public decimal NN_tm_imponib_7
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_imponib_7);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_imponib_8

		/// <summary>
		/// Accessor "Non Nullable" per tm_imponib_8
		/// </summary>
		public decimal NN_tm_imponib_8
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_imponib_8);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_imposta_1

		/// <summary>
		/// Accessor "Non Nullable" per tm_imposta_1
		/// </summary>
		public decimal NN_tm_imposta_1
		{
			get
			{
				try
				{
					// A null or unconvertible amount reads 0, the same as an empty slot.
					return Convert.ToDecimal(_tm_imposta_1);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_imposta_2

		/// <summary>
		/// Accessor "Non Nullable" per tm_imposta_2
		/// </summary>
		public decimal NN_tm_imposta_2
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_imposta_2);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_imposta_3

		/// <summary>
		/// Accessor "Non Nullable" per tm_imposta_3
		/// </summary>
		public decimal NN_tm_imposta_3
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_imposta_3);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_imposta_4

		/// <summary>
		/// Accessor "Non Nullable" per tm_imposta_4
		/// </summary>
		public decimal NN_tm_imposta_4
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_imposta_4);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_imposta_5

		/// <summary>
		/// Accessor "Non Nullable" per tm_imposta_5
		/// </summary>
		public decimal NN_tm_imposta_5
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_imposta_5);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_imposta_6

		/// <summary>
		/// Accessor "Non Nullable" per tm_imposta_6
		/// </summary>
		public decimal NN_tm_imposta_6
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_imposta_6);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_imposta_7

		/// <summary>
		/// Accessor "Non Nullable" per tm_imposta_7
		/// </summary>
		public decimal NN_tm_imposta_7
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_imposta_7);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_imposta_8

		/// <summary>
		/// Accessor "Non Nullable" per tm_imposta_8
		/// </summary>
		public decimal NN_tm_imposta_8
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_imposta_8);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_datfat

		/// <summary>
		/// Accessor "Non Nullable" per tm_datfat
		/// </summary>
		public DateTime NN_tm_datfat
		{
			get
			{
				try
				{
					// As with the other date accessors, a null invoice date reads as
					// DateTime.MinValue, and only a conversion failure gives 1900.
					return Convert.ToDateTime(_tm_datfat);
				}
				catch
				{
					return new DateTime(1900,1,1);
				}
			}
		}
		#endregion

		#region tm_numprot

		/// <summary>
		/// Accessor "Non Nullable" per tm_numprot
		/// </summary>
		public int NN_tm_numprot
		{
			get
			{
				try
				{
					return Convert.ToInt32(_tm_numprot);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_nregiva

		/// <summary>
		/// Accessor "Non Nullable" per tm_nregiva
		/// </summary>
		public Int16 NN_tm_nregiva
		{
			get
			{
				try
				{
					// Out-of-range values read as 0 because OverflowException is caught.
					return Convert.ToInt16(_tm_nregiva);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_annpar

		/// <summary>
		/// Accessor "Non Nullable" per tm_annpar
		/// </summary>
		public Int16 NN_tm_annpar
		{
			get
			{
				try
				{
					return Convert.ToInt16(_tm_annpar);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_numpar

		/// <summary>
		/// Accessor "Non Nullable" per tm_numpar
		/// </summary>
		public int NN_tm_numpar
		{
			get
			{
				try
				{
					return Convert.ToInt32(_tm_numpar);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_codese

		/// <summary>
		/// Accessor "Non Nullable" per tm_codese
		/// </summary>
		public Int16 NN_tm_codese
		{
			get
			{
				try
				{
					return Convert.ToInt16(_tm_codese);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_coddest

		/// <summary>
		/// Accessor "Non Nullable" per tm_coddest
		/// </summary>
		public int NN_tm_coddest
		{
			get
			{
				try
				{
					// Null and conversion failures both give 0.
					return Convert.ToInt32(_tm_coddest);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_coddest2

		/// <summary>
		/// Accessor "Non Nullable" per tm_coddest2
		/// </summary>
		public int NN_tm_coddest2
		{
			get
			{
				try
				{
					return Convert.ToInt32(_tm_coddest2);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_codagen2

		/// <summary>
		/// Accessor "Non Nullable" per tm_codagen2
		/// </summary>
		public Int16 NN_tm_codagen2
		{
			get
			{
				try
				{
					return Convert.ToInt16(_tm_codagen2);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_impvuopr

		/// <summary>
		/// Accessor "Non Nullable" per tm_impvuopr
		/// </summary>
		public decimal NN_tm_impvuopr
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_impvuopr);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_impvuore

		/// <summary>
		/// Accessor "Non Nullable" per tm_impvuore
		/// </summary>
		public decimal NN_tm_impvuore
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_impvuore);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_totprov2

		/// <summary>
		/// Accessor "Non Nullable" per tm_totprov2
		/// </summary>
		public decimal NN_tm_totprov2
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_totprov2);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_imponibv_1

		/// <summary>
		/// Accessor "Non Nullable" per tm_imponibv_1
		/// </summary>
		public decimal NN_tm_imponibv_1
		{
			get
			{
				try
				{
					// Each tm_imponibv_N slot also reads 0 when null, so a loop over the eight can
					// add them without null checks.
					return Convert.ToDecimal(_tm_imponibv_1);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_imponibv_2

		/// <summary>
		/// Accessor "Non Nullable" per tm_imponibv_2
		/// </summary>
		public decimal NN_tm_imponibv_2
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_imponibv_2);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_imponibv_3

		/// <summary>
		/// Accessor "Non Nullable" per tm_imponibv_3
		/// </summary>
		public decimal NN_tm_imponibv_3
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_imponibv_3);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_imponibv_4

		/// <summary>
		/// Accessor "Non Nullable" per tm_imponibv_4
		/// </summary>
		public decimal NN_tm_imponibv_4
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_imponibv_4);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_imponibv_5

		/// <summary>
		/// Accessor "Non Nullable" per tm_imponibv_5
		/// </summary>
		public decimal NN_tm_imponibv_5
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_imponibv_5);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_imponibv_6

		/// <summary>
		/// Accessor "Non Nullable" per tm_imponibv_6
		/// </summary>
		public decimal NN_tm_imponibv_6
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_imponibv_6);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_imponibv_7

		/// <summary>
		/// Accessor "Non Nullable" per tm_imponibv_7
		/// </summary>
		public decimal NN_tm_imponibv_7
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_imponibv_7);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#region tm_imponibv_8

		/// <summary>
		/// Accessor "Non Nullable" per tm_imponibv_8
		/// </summary>
		public decimal NN_tm_imponibv_8
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_tm_imponibv_8);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

		#endregion
	}//testmag
}//DB
