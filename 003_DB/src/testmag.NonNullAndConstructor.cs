/*
 * Gives the testmag entity non-nullable read views of its backing fields and a constructor that
 * fills those fields with starting values. Each NN_ property converts one backing field with
 * System.Convert to decimal, int, short or DateTime. If the conversion throws, it returns 0 or 1
 * January 1900 instead, so callers get a plain value without handling exceptions. The constructor
 * marks the instance as new through _IsNew and sets numbers to zero, flags to "N" and other text
 * to a single space. The dates it sets get 1 January 1900, the same date the DateTime getters fall
 * back to.
 */
using System;

namespace DB
{
	public partial class testmag : EntityGeneric
	{
		#region Properties
/// <summary>
/// Convert.ToDecimal of a null object returns 0 without reaching the catch; a string that does not
/// parse or a value that cannot convert throws, and the bare catch also maps that to 0, so a zero
/// here can mean a stored zero, a null or an unconvertible value.
/// </summary>
public decimal NN_tm_impostav_1
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_impostav_1);
        }
        catch
        {
            return 0;
        }
    }
}
/// <summary>
/// Same decimal pattern as NN_tm_impostav_1; the eight impostav getters differ only in the field
/// they read.
/// </summary>
public decimal NN_tm_impostav_2
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_impostav_2);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_impostav_3
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_impostav_3);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_impostav_4
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_impostav_4);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_impostav_5
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_impostav_5);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_impostav_6
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_impostav_6);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_impostav_7
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_impostav_7);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_impostav_8
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_impostav_8);
        }
        catch
        {
            return 0;
        }
    }
}
/// <summary>
/// The catch has no exception filter, so every exception type raised by the conversion, not only
/// format errors, produces 0.
/// </summary>
public decimal NN_tm_totdocv
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_totdocv);
        }
        catch
        {
            return 0;
        }
    }
}
/// <summary>
/// When Convert.ToDateTime throws, the getter returns 1 January 1900 at midnight; if the field
/// holds text, parsing uses the current thread culture, unlike the constructor, which parses its
/// dates with it-IT.
/// </summary>
public DateTime NN_tm_datregef
{
    get
    {
        try
        {
            return Convert.ToDateTime(_tm_datregef);
        }
        catch
        {
            return new DateTime(1900, 1, 1);
        }
    }
}
/// <summary>
/// Convert.ToInt32 rounds a fractional numeric value to the nearest integer with ties going to the
/// even one, so 2.5 gives 2 and 3.5 gives 4; a value beyond the int range throws OverflowException,
/// which the catch turns into 0.
/// </summary>
public int NN_tm_numregef
{
    get
    {
        try
        {
            return Convert.ToInt32(_tm_numregef);
        }
        catch
        {
            return 0;
        }
    }
}
public DateTime NN_tm_datregin
{
    get
    {
        try
        {
            return Convert.ToDateTime(_tm_datregin);
        }
        catch
        {
            return new DateTime(1900, 1, 1);
        }
    }
}
public int NN_tm_numrgin
{
    get
    {
        try
        {
            return Convert.ToInt32(_tm_numrgin);
        }
        catch
        {
            return 0;
        }
    }
}
/// <summary>
/// The Int16 range is -32768 to 32767: a stored 40000 overflows, the catch returns 0, and the
/// result looks the same as a stored zero.
/// </summary>
public short NN_tm_causale
{
    get
    {
        try
        {
            return Convert.ToInt16(_tm_causale);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_totlordo
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_totlordo);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_totmerce
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_totmerce);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_totlordov
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_totlordov);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_totmercev
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_totmercev);
        }
        catch
        {
            return 0;
        }
    }
}
public int NN_tm_codcena
{
    get
    {
        try
        {
            return Convert.ToInt32(_tm_codcena);
        }
        catch
        {
            return 0;
        }
    }
}
/// <summary>
/// Same Int16 conversion and zero fallback as NN_tm_causale.
/// </summary>
public short NN_tm_codaspe
{
    get
    {
        try
        {
            return Convert.ToInt16(_tm_codaspe);
        }
        catch
        {
            return 0;
        }
    }
}
/// <summary>
/// Int32 conversion; a null field also comes back as 0, because Convert.ToInt32 of a null object
/// returns 0 rather than throwing.
/// </summary>
public int NN_tm_abi
{
    get
    {
        try
        {
            return Convert.ToInt32(_tm_abi);
        }
        catch
        {
            return 0;
        }
    }
}
public int NN_tm_cab
{
    get
    {
        try
        {
            return Convert.ToInt32(_tm_cab);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_pesonetto
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_pesonetto);
        }
        catch
        {
            return 0;
        }
    }
}
/// <summary>
/// The constructor assigns nothing to _tm_datpar, so on a new instance this reads the field's
/// declared initial value, not the 1900 date the constructor gives _tm_datdoc.
/// </summary>
public DateTime NN_tm_datpar
{
    get
    {
        try
        {
            return Convert.ToDateTime(_tm_datpar);
        }
        catch
        {
            return new DateTime(1900, 1, 1);
        }
    }
}
/// <summary>
/// Converted to short, so any value from -32768 to 32767 comes through unchanged and anything
/// outside that range reads as 0.
/// </summary>
public short NN_tm_annfat
{
    get
    {
        try
        {
            return Convert.ToInt16(_tm_annfat);
        }
        catch
        {
            return 0;
        }
    }
}
public int NN_tm_commeca
{
    get
    {
        try
        {
            return Convert.ToInt32(_tm_commeca);
        }
        catch
        {
            return 0;
        }
    }
}
/// <summary>
/// The datsca getters, 1 to 5 here and 6 to 8 further down, share one pattern; the constructor
/// assigns none of those eight fields, while it zeroes every matching impsca amount.
/// </summary>
public DateTime NN_tm_datsca_1
{
    get
    {
        try
        {
            return Convert.ToDateTime(_tm_datsca_1);
        }
        catch
        {
            return new DateTime(1900, 1, 1);
        }
    }
}
public DateTime NN_tm_datsca_2
{
    get
    {
        try
        {
            return Convert.ToDateTime(_tm_datsca_2);
        }
        catch
        {
            return new DateTime(1900, 1, 1);
        }
    }
}
public DateTime NN_tm_datsca_3
{
    get
    {
        try
        {
            return Convert.ToDateTime(_tm_datsca_3);
        }
        catch
        {
            return new DateTime(1900, 1, 1);
        }
    }
}
public DateTime NN_tm_datsca_4
{
    get
    {
        try
        {
            return Convert.ToDateTime(_tm_datsca_4);
        }
        catch
        {
            return new DateTime(1900, 1, 1);
        }
    }
}
public DateTime NN_tm_datsca_5
{
    get
    {
        try
        {
            return Convert.ToDateTime(_tm_datsca_5);
        }
        catch
        {
            return new DateTime(1900, 1, 1);
        }
    }
}
/// <summary>
/// The constructor sets this field to 0m, so a new instance returns 0 through a successful
/// conversion, not through the catch.
/// </summary>
public decimal NN_tm_impsca_1
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_impsca_1);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_impsca_2
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_impsca_2);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_impsca_3
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_impsca_3);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_impsca_4
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_impsca_4);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_impsca_5
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_impsca_5);
        }
        catch
        {
            return 0;
        }
    }
}
/// <summary>
/// _tm_datregom is not assigned in the constructor, while its partner _tm_numregom is zeroed there.
/// </summary>
public DateTime NN_tm_datregom
{
    get
    {
        try
        {
            return Convert.ToDateTime(_tm_datregom);
        }
        catch
        {
            return new DateTime(1900, 1, 1);
        }
    }
}
public int NN_tm_numregom
{
    get
    {
        try
        {
            return Convert.ToInt32(_tm_numregom);
        }
        catch
        {
            return 0;
        }
    }
}
/// <summary>
/// Int16 conversion with 0 as the fallback, like the other short getters.
/// </summary>
public short NN_tm_magimp
{
    get
    {
        try
        {
            return Convert.ToInt16(_tm_magimp);
        }
        catch
        {
            return 0;
        }
    }
}
public short NN_tm_causcap
{
    get
    {
        try
        {
            return Convert.ToInt16(_tm_causcap);
        }
        catch
        {
            return 0;
        }
    }
}
/// <summary>
/// The constructor stores 1 January 1900 in _tm_ultagg, which matches this catch's fallback, so a
/// new instance and a failed conversion read back as the same date.
/// </summary>
public DateTime NN_tm_ultagg
{
    get
    {
        try
        {
            return Convert.ToDateTime(_tm_ultagg);
        }
        catch
        {
            return new DateTime(1900, 1, 1);
        }
    }
}
public short NN_tm_vettor2
{
    get
    {
        try
        {
            return Convert.ToInt16(_tm_vettor2);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_bolliv
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_bolliv);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_speincv
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_speincv);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_pagatov
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_pagatov);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_abbuonov
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_abbuonov);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_totomagv
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_totomagv);
        }
        catch
        {
            return 0;
        }
    }
}
/// <summary>
/// The impscav amounts 1 to 5 here and 6 to 8 later are all zeroed by the constructor and read back
/// through Convert.ToDecimal.
/// </summary>
public decimal NN_tm_impscav_1
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_impscav_1);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_impscav_2
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_impscav_2);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_impscav_3
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_impscav_3);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_impscav_4
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_impscav_4);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_impscav_5
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_impscav_5);
        }
        catch
        {
            return 0;
        }
    }
}
/// <summary>
/// Decimal pattern; the constructor starts this field and its v-suffixed partner at 0m.
/// </summary>
public decimal NN_tm_totriemrf
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_totriemrf);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_totriemrfv
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_totriemrfv);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_totacceva
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_totacceva);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_totaccevav
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_totaccevav);
        }
        catch
        {
            return 0;
        }
    }
}
/// <summary>
/// Like NN_tm_ultagg, this field starts at the same 1900 date that the catch returns.
/// </summary>
public DateTime NN_tm_dtcomiva
{
    get
    {
        try
        {
            return Convert.ToDateTime(_tm_dtcomiva);
        }
        catch
        {
            return new DateTime(1900, 1, 1);
        }
    }
}
/// <summary>
/// Int32 conversion; a fractional stored value is rounded to even before being returned.
/// </summary>
public int NN_tm_ccambiati
{
    get
    {
        try
        {
            return Convert.ToInt32(_tm_ccambiati);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_speimb
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_speimb);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_speimbv
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_speimbv);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_diffda
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_diffda);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_diffiva
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_diffiva);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_cosdog
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_cosdog);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_costrasp
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_costrasp);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_cosvar1
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_cosvar1);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_cosvar2
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_cosvar2);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_cosvar3
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_cosvar3);
        }
        catch
        {
            return 0;
        }
    }
}
/// <summary>
/// The tippaga getters convert to short, so each slot reads 0 when its field is zero, null or
/// outside the Int16 range.
/// </summary>
public short NN_tm_tippaga_1
{
    get
    {
        try
        {
            return Convert.ToInt16(_tm_tippaga_1);
        }
        catch
        {
            return 0;
        }
    }
}
public short NN_tm_tippaga_2
{
    get
    {
        try
        {
            return Convert.ToInt16(_tm_tippaga_2);
        }
        catch
        {
            return 0;
        }
    }
}
public short NN_tm_tippaga_3
{
    get
    {
        try
        {
            return Convert.ToInt16(_tm_tippaga_3);
        }
        catch
        {
            return 0;
        }
    }
}
public short NN_tm_tippaga_4
{
    get
    {
        try
        {
            return Convert.ToInt16(_tm_tippaga_4);
        }
        catch
        {
            return 0;
        }
    }
}
public short NN_tm_tippaga_5
{
    get
    {
        try
        {
            return Convert.ToInt16(_tm_tippaga_5);
        }
        catch
        {
            return 0;
        }
    }
}
/// <summary>
/// Same short pattern; the constructor zeroes _tm_codbanc between the fifth and sixth tippaga
/// slots.
/// </summary>
public short NN_tm_codbanc
{
    get
    {
        try
        {
            return Convert.ToInt16(_tm_codbanc);
        }
        catch
        {
            return 0;
        }
    }
}
/// <summary>
/// Numbering resumes at 6 after NN_tm_codbanc; the constructor likewise assigns tippaga 6 to 8 as a
/// separate group after _tm_opnome.
/// </summary>
public short NN_tm_tippaga_6
{
    get
    {
        try
        {
            return Convert.ToInt16(_tm_tippaga_6);
        }
        catch
        {
            return 0;
        }
    }
}
public short NN_tm_tippaga_7
{
    get
    {
        try
        {
            return Convert.ToInt16(_tm_tippaga_7);
        }
        catch
        {
            return 0;
        }
    }
}
public short NN_tm_tippaga_8
{
    get
    {
        try
        {
            return Convert.ToInt16(_tm_tippaga_8);
        }
        catch
        {
            return 0;
        }
    }
}
/// <summary>
/// Slots 6 to 8 of impscav follow the same decimal pattern and zero fallback as slots 1 to 5.
/// </summary>
public decimal NN_tm_impscav_6
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_impscav_6);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_impscav_7
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_impscav_7);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_impscav_8
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_impscav_8);
        }
        catch
        {
            return 0;
        }
    }
}
/// <summary>
/// The constructor assigns no value to _tm_datsca_6, 7 or 8, so on a new instance these getters
/// depend on the fields' declared values.
/// </summary>
public DateTime NN_tm_datsca_6
{
    get
    {
        try
        {
            return Convert.ToDateTime(_tm_datsca_6);
        }
        catch
        {
            return new DateTime(1900, 1, 1);
        }
    }
}
public DateTime NN_tm_datsca_7
{
    get
    {
        try
        {
            return Convert.ToDateTime(_tm_datsca_7);
        }
        catch
        {
            return new DateTime(1900, 1, 1);
        }
    }
}
public DateTime NN_tm_datsca_8
{
    get
    {
        try
        {
            return Convert.ToDateTime(_tm_datsca_8);
        }
        catch
        {
            return new DateTime(1900, 1, 1);
        }
    }
}
/// <summary>
/// The impsca amounts 6 to 8 are zeroed in the constructor alongside impscav 6 to 8.
/// </summary>
public decimal NN_tm_impsca_6
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_impsca_6);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_impsca_7
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_impsca_7);
        }
        catch
        {
            return 0;
        }
    }
}
public decimal NN_tm_impsca_8
{
    get
    {
        try
        {
            return Convert.ToDecimal(_tm_impsca_8);
        }
        catch
        {
            return 0;
        }
    }
}
/// <summary>
/// Short conversion; values up to 32767 pass through, larger ones read as 0.
/// </summary>
public short NN_tm_annotco
{
    get
    {
        try
        {
            return Convert.ToInt16(_tm_annotco);
        }
        catch
        {
            return 0;
        }
    }
}
public short NN_tm_codstag
{
    get
    {
        try
        {
            return Convert.ToInt16(_tm_codstag);
        }
        catch
        {
            return 0;
        }
    }
}
/// <summary>
/// Int32 conversion; the constructor starts the field at 0, so a new instance reads 0.
/// </summary>
public int NN_tm_idpick
{
    get
    {
        try
        {
            return Convert.ToInt32(_tm_idpick);
        }
        catch
        {
            return 0;
        }
    }
}
public int NN_tm_codchia
{
    get
    {
        try
        {
            return Convert.ToInt32(_tm_codchia);
        }
        catch
        {
            return 0;
        }
    }
}
public int NN_tm_numcontr
{
    get
    {
        try
        {
            return Convert.ToInt32(_tm_numcontr);
        }
        catch
        {
            return 0;
        }
    }
}
public int NN_tm_rinnid
{
    get
    {
        try
        {
            return Convert.ToInt32(_tm_rinnid);
        }
        catch
        {
            return 0;
        }
    }
}
public int NN_tm_codattc
{
    get
    {
        try
        {
            return Convert.ToInt32(_tm_codattc);
        }
        catch
        {
            return 0;
        }
    }
}
/// <summary>
/// Last NN_ getter; like every one above, it has no setter, so writes go to the backing field
/// directly.
/// </summary>
public int NN_tm_contfatt
{
    get
    {
        try
        {
            return Convert.ToInt32(_tm_contfatt);
        }
        catch
        {
            return 0;
        }
    }
}
		/// <summary>
		/// Plain wrapper over _IsNew with no conversion or fallback; the constructor sets it to
		/// true, and the setter lets callers clear it.
		/// </summary>
		public bool IsNew
		{
			get { return this._IsNew; }
			set { this._IsNew = value; }
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Takes no arguments and assigns starting values field by field. Every numeric field
		/// behind an NN_ getter is zeroed here. Of the fields behind the NN_ date getters, only
		/// _tm_ultagg and _tm_dtcomiva are assigned; the rest keep their declared defaults.
		/// </summary>
		public testmag()
		{
			// A freshly built instance counts as new; IsNew reads this flag, and nothing else in
			// the constructor touches it.
			this._IsNew = true;
			this._tm_conto=0;
			// The date is parsed with the it-IT culture and useUserOverride false, so the
			// day/month/year order comes from the culture's defaults, not the machine's regional
			// settings. 01/01 reads the same in either order, giving 1 January 1900 at midnight
			// with Kind Unspecified.
			this._tm_datdoc=Convert.ToDateTime("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
			this._tm_conto2=0;
			this._tm_tipobf=0;
			// Every flag assigned in this constructor starts as the one-character string "N", not
			// null or empty.
			this._tm_flfatt="N";
			// Text fields that are not flags start as a single space, so a length check sees one
			// character and Trim yields an empty string.
			this._tm_alffat=" ";
			this._tm_numfat=0;
			this._tm_codpaga=0;
			this._tm_codagen=0;
			this._tm_codrsta=0;
			this._tm_codntra=0;
			this._tm_listino=0;
			this._tm_controp=0;
			// The m suffix makes these decimal literals; integer-typed fields nearby take a plain
			// 0.
			this._tm_scont1=0m;
			this._tm_scont2=0m;
			this._tm_scopag=0m;
			this._tm_magaz=0;
			this._tm_magaz2=0;
			this._tm_bolli=0m;
			this._tm_speinc=0m;
			this._tm_speacc=0m;
			this._tm_speaccv=0m;
			this._tm_valuta=0;
			this._tm_cambio=0m;
			this._tm_scorpo="N";
			this._tm_acuradi=" ";
			this._tm_vettor=0;
			this._tm_oriniz=0m;
			this._tm_totcoll=0;
			this._tm_caustra=0;
			this._tm_peso=0m;
			this._tm_flprov="N";
			this._tm_impprov=0m;
			this._tm_totprov=0m;
			this._tm_flcont="N";
			this._tm_totdoc=0m;
			this._tm_pagato=0m;
			this._tm_abbuono=0m;
			this._tm_totomag=0m;
			// The codiva, imponib and imposta groups are each zeroed in slot order 1 to 8, and
			// imponibv and impostav follow the same layout below.
			this._tm_codiva_1=0;
			this._tm_codiva_2=0;
			this._tm_codiva_3=0;
			this._tm_codiva_4=0;
			this._tm_codiva_5=0;
			this._tm_codiva_6=0;
			this._tm_codiva_7=0;
			this._tm_codiva_8=0;
			this._tm_imponib_1=0m;
			this._tm_imponib_2=0m;
			this._tm_imponib_3=0m;
			this._tm_imponib_4=0m;
			this._tm_imponib_5=0m;
			this._tm_imponib_6=0m;
			this._tm_imponib_7=0m;
			this._tm_imponib_8=0m;
			this._tm_imposta_1=0m;
			this._tm_imposta_2=0m;
			this._tm_imposta_3=0m;
			this._tm_imposta_4=0m;
			this._tm_imposta_5=0m;
			this._tm_imposta_6=0m;
			this._tm_imposta_7=0m;
			this._tm_imposta_8=0m;
			this._tm_numprot=0;
			this._tm_nregiva=0;
			this._tm_annpar=0;
			this._tm_alfpar=" ";
			this._tm_numpar=0;
			this._tm_codese=0;
			this._tm_coddest=0;
			this._tm_flspinc="N";
			this._tm_flbolli="N";
			this._tm_proforma="N";
			this._tm_coddest2=0;
			this._tm_codagen2=0;
			this._tm_impvuopr=0m;
			this._tm_impvuore=0m;
			this._tm_fleleff="N";
			this._tm_flelvuo="N";
			this._tm_totprov2=0m;
			this._tm_imponibv_1=0m;
			this._tm_imponibv_2=0m;
			this._tm_imponibv_3=0m;
			this._tm_imponibv_4=0m;
			this._tm_imponibv_5=0m;
			this._tm_imponibv_6=0m;
			this._tm_imponibv_7=0m;
			this._tm_imponibv_8=0m;
			// These eight fields feed NN_tm_impostav_1 to 8; starting them at 0m makes those
			// getters return 0 on a new instance through the conversion itself.
			this._tm_impostav_1=0m;
			this._tm_impostav_2=0m;
			this._tm_impostav_3=0m;
			this._tm_impostav_4=0m;
			this._tm_impostav_5=0m;
			this._tm_impostav_6=0m;
			this._tm_impostav_7=0m;
			this._tm_impostav_8=0m;
			this._tm_totdocv=0m;
			// _tm_numregef is zeroed, but its date partner _tm_datregef is not assigned, so
			// NN_tm_numregef reads 0 while NN_tm_datregef depends on the field's declared value;
			// the same holds for _tm_numrgin and _tm_datregin.
			this._tm_numregef=0;
			this._tm_numrgin=0;
			this._tm_causale=0;
			this._tm_totlordo=0m;
			this._tm_totmerce=0m;
			this._tm_totlordov=0m;
			this._tm_totmercev=0m;
			this._tm_codcena=0;
			this._tm_codaspe=0;
			this._tm_abi=0;
			this._tm_cab=0;
			this._tm_pesonetto=0m;
			this._tm_annfat=0;
			this._tm_tiporkfat=" ";
			this._tm_commeca=0;
			this._tm_subcommeca=" ";
			this._tm_impsca_1=0m;
			this._tm_impsca_2=0m;
			this._tm_impsca_3=0m;
			this._tm_impsca_4=0m;
			this._tm_impsca_5=0m;
			// Another "N" flag, in the same form as the flags set earlier.
			this._tm_vistato="N";
			this._tm_numregom=0;
			this._tm_magimp=0;
			this._tm_flevas="N";
			this._tm_causcap=0;
			// The same it-IT parse as _tm_datdoc, creating a new CultureInfo for this call; the
			// result equals the fallback in NN_tm_ultagg.
			this._tm_ultagg=Convert.ToDateTime("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
			this._tm_vettor2=0;
			this._tm_bolliv=0m;
			this._tm_speincv=0m;
			this._tm_pagatov=0m;
			this._tm_abbuonov=0m;
			this._tm_totomagv=0m;
			this._tm_impscav_1=0m;
			this._tm_impscav_2=0m;
			this._tm_impscav_3=0m;
			this._tm_impscav_4=0m;
			this._tm_impscav_5=0m;
			this._tm_andescr1=" ";
			this._tm_fattsep="N";
			this._tm_totriemrf=0m;
			this._tm_totriemrfv=0m;
			this._tm_salriemrf="N";
			this._tm_totacceva=0m;
			this._tm_totaccevav=0m;
			this._tm_salacceva="N";
			// The third date assigned in the constructor, again 1 January 1900 parsed with it-IT,
			// matching the fallback in NN_tm_dtcomiva.
			this._tm_dtcomiva=Convert.ToDateTime("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
			this._tm_ccambiati=0;
			this._tm_speimb=0m;
			this._tm_speimbv=0m;
			this._tm_diffda=0m;
			this._tm_diffiva=0m;
			this._tm_cosdog=0m;
			this._tm_costrasp=0m;
			this._tm_cosvar1=0m;
			this._tm_cosvar2=0m;
			this._tm_cosvar3=0m;
			this._tm_tippaga_1=0;
			this._tm_tippaga_2=0;
			this._tm_tippaga_3=0;
			this._tm_tippaga_4=0;
			this._tm_tippaga_5=0;
			this._tm_codbanc=0;
			this._tm_opnome=" ";
			// The tippaga slots 6 to 8 are zeroed here, apart from slots 1 to 5 above, in the same
			// order as their getters.
			this._tm_tippaga_6=0;
			this._tm_tippaga_7=0;
			this._tm_tippaga_8=0;
			// The remaining three impscav and impsca slots are zeroed here, completing all eight
			// of each.
			this._tm_impscav_6=0m;
			this._tm_impscav_7=0m;
			this._tm_impscav_8=0m;
			this._tm_impsca_6=0m;
			this._tm_impsca_7=0m;
			this._tm_impsca_8=0m;
			// The last flag set to "N" in the constructor.
			this._tm_autpag="N";
			this._tm_annotco=0;
			this._tm_codstag=0;
			this._tm_codcfam=" ";
			this._tm_idpick=0;
			this._tm_codchia=0;
			this._tm_numcontr=0;
			this._tm_rinnid=0;
			this._tm_codattc=0;
			// Final assignment; the constructor ends without validation or further calls, so a new
			// instance holds only these defaults until callers set fields.
			this._tm_contfatt=0;
		}
		#endregion
	}
}
