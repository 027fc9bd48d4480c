using System;

public class BranotorConvert
{
    #region Dates

    /// <summary>
    /// Method that converts an object to a datetime, 
    /// supports Parse with dd/mm/yyyy not only in MM/dd/yyyy format
    /// </summary>
    public static DateTime? ToDatetimeOrNull(object data)
    {
        //converting null or empty object to null datetime 

        if (data == null)
            return null;

        if (String.IsNullOrEmpty(data.ToString()))
            return null;


        //parsing object to datetime
        try
        {
            System.Globalization.CultureInfo ic = new System.Globalization.CultureInfo("it-IT");
            // The it-IT culture reads day first, so "03/04/2020" is 3 April, not March 4. Any
            // parse failure becomes one generic message.
            return DateTime.Parse(Convert.ToString(data), ic);
        }
        catch
        {
            // The original parse exception is dropped, so callers only ever see this message.
            throw new Exception("Verificare i campi Data / Ora");
        }
    }
    /// <summary>
    /// Method that converts an object to a datetime, 
    /// supports Parse with dd/mm/yyyy not only in MM/dd/yyyy format
    /// </summary>
    public static DateTime ToDatetime(object data)
    {
        //null or empty object is not a valid datetime

        if (data == null)
            throw new Exception("Verificare i campi Data / Ora");

        // Unlike ToDatetimeOrNull, null or empty input throws here instead of returning null.
        if (String.IsNullOrEmpty(data.ToString()))
            throw new Exception("Verificare i campi Data / Ora");


        //parsing object to datetime
        try
        {
            System.Globalization.CultureInfo ic = new System.Globalization.CultureInfo("it-IT");
            return DateTime.Parse(Convert.ToString(data), ic);
        }
        catch
        {
            throw new Exception("Verificare i campi Data / Ora");
        }

    }
    /// <summary>
    /// Method that converts an object to a datetime, 
    /// supports Parse with dd/mm/yyyy not only in MM/dd/yyyy format
    /// </summary>
    public static DateTime? ToDatetimeStringData(object data)
    {
        //converting null or empty object to null datetime 

        if (data == null)
            return null;

        if (String.IsNullOrEmpty(data.ToString()))
            return null;


        //parsing object to datetime
        try
        {
            System.Globalization.CultureInfo ic = new System.Globalization.CultureInfo("it-IT");
            // Appending " 00:00" pins the time to midnight. A value that already has a time gets a
            // second time and fails to parse.
            return DateTime.Parse((Convert.ToString(data) + " 00:00"), ic);
        }
        catch
        {
            throw new Exception("Verificare i campi Data / Ora");
        }
    }
    /// <summary>
    /// Method that converts a time object to a datetime on 01/01/1900
    /// </summary>
    /// <param name="ora"></param>
    public static DateTime? ToDatetimeStringOra(object ora)
    {
        //converting null or empty object to null datetime 

        if (ora == null)
            return null;

        if (String.IsNullOrEmpty(Convert.ToString(ora)))
            return null;


        //parsing object to datetime
        try
        {
            System.Globalization.CultureInfo ic = new System.Globalization.CultureInfo("it-IT");
            // Only the time of day matters; the date part is always fixed to 01/01/1900.
            return DateTime.Parse(("01/01/1900 " + ora.ToString()), ic);
        }
        catch
        {
            throw new Exception("Verificare i campi Data / Ora");
        }
    }
    /// <summary>
    /// Method that converts an object to a short date and time string
    /// </summary>
    public static String ToDataOraString(object data)
    {
        //converting null object to empty string

        if (data == null)
            return "";

        try
        {
            // This uses the current thread culture, not it-IT, so output can differ from the input
            // format the parsers accept.
            return Convert.ToDateTime(data).ToShortDateString() + " " + Convert.ToDateTime(data).ToShortTimeString();
        }
        catch
        {
            // Any value that does not convert gives an empty string instead of an error, as in
            // ToDataString and ToOraString.
            return "";
        }
    }
    public static String ToDataString(object data)
    {
        //converting null object to empty string

        if (data == null)
            return "";

        try
        {
            return Convert.ToDateTime(data).ToShortDateString();
        }
        catch
        {
            return "";
        }
    }
    public static String ToOraString(object data)
    {
        //converting null object to empty string

        if (data == null)
            return "";

        try
        {
            return Convert.ToDateTime(data).ToShortTimeString();
        }
        catch
        {
            return "";
        }
    }

    #endregion

    #region Number

    public static Int32 ToInt32OrZero(object valore)
    {
        //converting null or empty object to 0

        if (valore == null)
            return 0;

        if (String.IsNullOrEmpty(valore.ToString()))
            return 0;


        //parsing object to int32
        try
        {
            // Converts the string form, so a boxed double such as 2.5 fails instead of rounding,
            // and anything beyond Int32 range throws.
            return Convert.ToInt32(valore.ToString());
        }
        catch
        {
            throw new Exception("Valore Numerico Intero non valido");
        }
    }
    public static Int32? ToInt32OrNull(object valore)
    {
        //converting null or empty object to null

        if (valore == null)
            return null;

        if (String.IsNullOrEmpty(valore.ToString()))
            return null;


        //parsing object to int32
        try
        {
            return Convert.ToInt32(valore.ToString());
        }
        catch
        {
            throw new Exception("Valore Numerico Intero non valido");
        }
    }
    public static Int16 ToInt16OrZero(object valore)
    {
        //converting null or empty object to 0

        if (valore == null)
            return 0;

        if (String.IsNullOrEmpty(valore.ToString()))
            return 0;


        //parsing object to int16
        try
        {
            // Values outside -32768..32767 throw and surface as the generic integer message.
            return Convert.ToInt16(valore.ToString());
        }
        catch
        {
            throw new Exception("Valore Numerico Intero non valido");
        }
    }
    public static Int16? ToInt16OrNull(object valore)
    {
        //converting null or empty object to null

        if (valore == null)
            return null;

        if (String.IsNullOrEmpty(valore.ToString()))
            return null;


        //parsing object to int16
        try
        {
            return Convert.ToInt16(valore.ToString());
        }
        catch
        {
            throw new Exception("Valore Numerico Intero non valido");
        }
    }

    #endregion

    #region Bool

    public static bool ToBooleanOrFalse(object valore)
    {
        //converting null or empty object to false

        if (valore == null)
            return false;

        if (String.IsNullOrEmpty(valore.ToString()))
            return false;


        //parsing object to boolean
        try
        {
            // Convert.ToBoolean on a string accepts only "True" or "False", case-insensitive. "1"
            // or "Si" throws.
            return Convert.ToBoolean(valore);
        }
        catch
        {
            throw new Exception("Valore Booleano non valido");
        }
    }
    public static bool ToBooleanOrTrue(object valore)
    {
        //converting null or empty object to true

        if (valore == null)
            return true;

        if (String.IsNullOrEmpty(valore.ToString()))
            return true;


        //parsing object to boolean
        try
        {
            // Null or empty gives true here, while every other failure still throws.
            return Convert.ToBoolean(valore);
        }
        catch
        {
            throw new Exception("Valore Booleano non valido");
        }
    }
    public static bool? ToBooleanOrNull(object valore)
    {
        //converting null or empty object to null

        if (valore == null)
            return null;

        if (String.IsNullOrEmpty(valore.ToString()))
            return null;


        //parsing object to boolean
        try
        {
            return Convert.ToBoolean(valore);
        }
        catch
        {
            throw new Exception("Valore Booleano non valido");
        }
    }

    #endregion

    #region Decimal

    public static decimal? ToDecimalOrNull(object valore)
    {
        //converting null or empty object to null

        if (valore == null)
            return null;

        if (String.IsNullOrEmpty(valore.ToString()))
            return null;

        string valoreString = valore.ToString();

        // With no comma and exactly one dot, the dot is taken as the decimal separator and swapped
        // to the current culture's decimal separator. For example "12.5" becomes "12,5" under it-IT
        // and stays "12.5" under a dot-decimal culture. "1.234,5" keeps its dots as thousands separators.
        if (valoreString.Split(new char[] { ',' }).Length == 1 && valoreString.Split(new char[] { '.' }).Length == 2)
            valoreString = valoreString.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

        //parsing object to decimal

        try
        {
            // Convert.ToDecimal uses the current thread culture, which matches the separator
            // swapped in above.
            return Convert.ToDecimal(valoreString);
        }
        catch
        {
            throw new Exception("Valore Decimale non valido");
        }
    }
    public static decimal ToDecimalOrZero(object valore)
    {
        //converting null or empty object to 0

        if (valore == null)
            return 0;

        if (String.IsNullOrEmpty(valore.ToString()))
            return 0;

        string valoreString = valore.ToString();

        // Scientific notation such as "1E-05" skips the dot swap. This call is outside the try, so
        // a failure throws the raw exception, not the decimal message.
        if (valoreString.Split(new char[] { 'E' }).Length == 2)
            return Convert.ToDecimal(valore);

        if (valoreString.Split(new char[] { ',' }).Length == 1 && valoreString.Split(new char[] { '.' }).Length == 2)
            valoreString = valoreString.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

        //parsing object to decimal

        try
        {
            return Convert.ToDecimal(valoreString);
        }
        catch
        {
            throw new Exception("Valore Decimale non valido");
        }
    }
    public static String ToMoneyString(object valore)
    {
        // Format "N" adds group separators and two decimals in the current culture, e.g. 1234.5
        // gives "1.234,50" under it-IT.
        return BranotorConvert.ToDecimalOrZero(valore).ToString("N");
    }

    #endregion

    #region Guid

    public static Guid ToGuid(object valore)
    {
        //null object is not a valid guid

        if (valore == null)
            throw new Exception("Valore Guid non valido");


        //parsing object to guid

        try
        {
            // The Guid string constructor throws on empty strings as well as on malformed text.
            return new Guid(valore.ToString());
        }
        catch
        {
            throw new Exception("Valore Guid non valido");
        }
    }
    public static Guid ToGuidOrEmpty(object valore)
    {
        //converting null object to empty guid

        if (valore == null)
            return System.Guid.Empty;


        //parsing object to guid

        try
        {
            // Only null maps to Guid.Empty; an empty string still throws.
            return new Guid(valore.ToString());
        }
        catch
        {
            throw new Exception("Valore Guid non valido");
        }
    }

    #endregion

    #region Convert db Bool to string "Si" - "No"
    public static String ToSiNo(object valore)
    {
        //converting null object to empty string

        if (valore == null)
            return String.Empty;


        //parsing object to boolean

        try
        {
            // The value is read as a database bool, so 1/0 and true/false work. Text that does not
            // convert gives an empty string, not "No".
            if (Convert.ToBoolean(valore) == true)
                return "Si";

            return "No";
        }
        catch
        {
            return String.Empty;
        }
    }

    /// <summary>
    /// From value like "0", "1" return bool?
    /// If value is null return null
    /// </summary>
    /// <param name="formValue"></param>
    public static bool? ToBoolFromString(string formValue)
    {
        //converting null object to null
        if (formValue == null)
            return null;

        // Only exactly "1" and "0" map to values; "null" and any other text give null.
        if (formValue == "1")
            return true;
        if (formValue == "0")
            return false;
        if (formValue == "null")
            return null;
        return null;
    }

    #endregion
}
