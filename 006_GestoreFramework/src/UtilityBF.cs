/*
 * Builds a SQL text fragment from a business object's saved-field list, for use as a column list,
 * a SET-style list or a WHERE condition. It splits ClsBusOggetti.CampiSalvataggioDoc on commas and
 * drops excluded names. It joins the rest with " , " or " And " and renders each one according to
 * the chosen operator. For value comparisons, formatValue asks DB.DB_InfoBus.ChekCampo for the
 * column's type and turns the DataRow value into a SQL literal.
 */
using System;
using System.Data;
using System.Globalization;

namespace GestoreFramework
{
    public class UtilityBF
    {
        /// <summary>
        /// Chooses how each field is rendered. NotOperat emits the bare name, and only Equals and
        /// NotEquals read values from the DataRow.
        /// </summary>
        public enum TypeOperat
        {
            NotIsNull = 0,
            IsNull = 1,
            Equals = 2,
            NotEquals = 3,
            NotOperat = 4
        };
        /// <summary>
        /// TSComma suits column or assignment lists, and TSAnd suits WHERE clauses. Equals also
        /// checks it when deciding how to render null.
        /// </summary>
        public enum TypeSep
        {
            TSComma = 0,
            TSAnd = 1
        };

        private const string notIsNull = "  Is Not null ";
        private const string isNull = " Is null ";
        private const string equals = " = ";
        private const string notEquals = " <> ";
        private const string sepComma = " , ";
        private const string sepAnd = " And ";

        /// <summary>
        /// Ritorna una lista di campi divisa da , esempio C.NC,C.ACRELEASED
        /// </summary>
        /// <param name="typeOp">Quando si desidera impostare dei campi con not is null</param>
        public static string get_ListFildsOggettiBus(ClsBusOggetti oOggettiBus, TypeSep typeSep, TypeOperat typeOp, DataRow dtr, String dbAlternativo, params string[] EscludiFileds)
        {
            System.Text.StringBuilder strB = new System.Text.StringBuilder();
            bool bTrovato = false;
            string valore;
            try
            {

                // Names are not trimmed, so "A, B" yields " B" with a leading space, which will
                // not match an exclusion "B".
                string[] eleSeparati = oOggettiBus.CampiSalvataggioDoc.Split(',');

                for (int i = 0; i < eleSeparati.Length; i++)
                {

                    // Exclusions match only by exact, case-sensitive string equality.
                    foreach (object esclusi in EscludiFileds)
                    {
                        if (esclusi.ToString().Equals(eleSeparati[i]))
                        {
                            bTrovato = true;
                            break;
                        }
                    }
                    //Salto 
                    if (bTrovato == true)
                    {
                        // The flag is reset before skipping so that the next field is not skipped
                        // as well.
                        bTrovato = false;
                        continue;
                    }

                    // A separator is added only once something has been written, so excluded
                    // leading fields leave no dangling separator.
                    if (strB.ToString().Length > 0)
                    {
                        if (typeSep == TypeSep.TSAnd)
                        {
                            strB.Append(sepAnd);
                        }
                        else
                        {
                            strB.Append(sepComma);
                        }
                    }
                    switch (typeOp)
                    {
                        case TypeOperat.NotIsNull:
                            strB.Append(eleSeparati[i] + " " + notIsNull);
                            break;
                        case TypeOperat.IsNull:
                            strB.Append(eleSeparati[i] + " " + isNull);
                            break;
                        case TypeOperat.Equals:
                            valore = formatValue(oOggettiBus.TabellaGestionale, eleSeparati[i], dbAlternativo, dtr[eleSeparati[i]].ToString());
                            // With TSAnd, a null value becomes "NC Is null" because "= null" never
                            // matches in SQL. With TSComma it stays "NC = null", which suits an
                            // assignment. Example: field NC, int column, value "5", TSAnd gives
                            // "NC = 5".
                            strB.Append(eleSeparati[i] + (valore == "null" && typeSep == TypeSep.TSAnd ? " " + isNull : equals + valore));
                            break;
                        case TypeOperat.NotEquals:
                            valore = formatValue(oOggettiBus.TabellaGestionale, eleSeparati[i], dbAlternativo, dtr[eleSeparati[i]].ToString());
                            // A null value always turns into an "Is Not null" test, whatever
                            // separator is used.
                            strB.Append(eleSeparati[i] + (valore == "null" ? " " + notIsNull : notEquals + valore));
                            break;
                        case TypeOperat.NotOperat:
                            strB.Append(eleSeparati[i]);
                            break;
                        default:
                            break;
                    }
                }
                return strB.ToString();
            }
            catch (Exception ex)
            {

                // The rethrown exception carries only the original stack trace text as its
                // message.
                throw new Exception(ex.StackTrace.ToString());
            }



        }

        /// <summary>
        /// Returns "null" for empty numeric or date values, a quoted literal with doubled
        /// apostrophes for text, and an empty string for any type not listed.
        /// </summary>
        private static string formatValue(string NameTable, string nameField, string DBAlternativo, string value)
        {
            // The type name is lowercased before the switch, so matching does not depend on case.
            string tipoProp = DB.DB_InfoBus.ChekCampo(NameTable, nameField, DBAlternativo);
            string valToreturn = "";
            switch (tipoProp.ToLower())
            {
                case "bigint":
                case "numeric":
                case "bit":
                case "smallint":
                case "decimal":
                case "smallmoney":
                case "int":
                case "tinyint":
                case "money":
                case "float":
                case "real":
                    decimal numero;
                    // The value is parsed with the current culture and written back in invariant
                    // form. For example, "3,5" under a comma-decimal culture becomes 3.5. Text
                    // that does not parse is quoted as a string.
                    if (value.Length == 0)
                        valToreturn = "null";
                    else if (decimal.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out numero))
                        valToreturn = numero.ToString(CultureInfo.InvariantCulture);
                    else
                        valToreturn = "'" + value.Replace("'", "''") + "'";
                    break;
                case "varchar":
                case "nvarchar":
                case "char":
                case "nchar":
                case "uniqueidentifier":
                case "text":
                    // Empty text becomes '' rather than null.
                    valToreturn = "'" + value.Replace("'", "''") + "'";
                    break;
                case "date":
                case "smalldatetime":
                case "datetime":
                case "datetime2":
                    // Non-empty dates are reformatted as 'yyyy-MM-dd HH:mm:ss'. Convert.ToDateTime
                    // throws on unparsable text, and that exception reaches the caller's catch.
                    valToreturn = value.Length == 0 ? "null" : "'" + Convert.ToDateTime(value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                    break;
            }
            return valToreturn;
        }
    }
}
