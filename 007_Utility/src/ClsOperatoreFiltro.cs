/*
 * Translates the Italian operator labels shown to users into SQL operator text or Telerik
 * FilterOperator values, translates FilterOperator values back into labels, and supplies the label
 * lists to offer. The two GetOperatore overloads are inverses over the seventeen labels they
 * share, so a label round-trips to the same enum value. Labels are matched exactly and
 * case-sensitively, and an unknown label falls to a default rather than throwing. "da" appears
 * only in the lists and in GetOperatoreSql, where it becomes ">=".
 */
using System.Collections.Generic;

namespace Utility
{
    public static class ClsOperatoreFiltro
    {
        /// <summary>
        /// Returns SQL keyword text for a label; labels not listed, such as "=", "&lt;&gt;" or
        /// "&lt;=", pass through unchanged, so comparison symbols need no case of their own.
        /// </summary>
        public static string GetOperatoreSql (string operatore)
        {
            switch (operatore)
            {
                // "contiene", "finisce per" and "inizia per" all yield plain LIKE, so which part
                // of the value must match is not carried in the result and has to be expressed in
                // the LIKE pattern itself.
                case "contiene":
                    return "LIKE";
                case "finisce per":
                    return "LIKE";
                case "not like":
                    return "NOT LIKE";
                case "non nullo":
                    return string.Empty;
                case "nullo":
                    return "IS NULL";
                case "non contiene":
                    return "NOT LIKE";
                case "inizia per":
                    return "LIKE";
                // "da" becomes ">=", the same SQL as the ">=" label, which reaches the result
                // through the default branch.
                case "da":
                    return ">=";
                // A null label also lands here and comes back as null.
                default:
                    return operatore;
            }
        }

        /// <summary>
        /// Maps a label to the grid's FilterOperator; "da" and any unknown or differently cased
        /// label, e.g. "Contiene", return FilterOperator.None, the same value as "Nessuno".
        /// </summary>
        public static Telerik.WinControls.Data.FilterOperator GetOperatore (string s)
        {
            switch (s)
            {
                case "contiene":
                    return Telerik.WinControls.Data.FilterOperator.Contains;
                case "finisce per":
                    return Telerik.WinControls.Data.FilterOperator.EndsWith;
                case "contenuto in":
                    return Telerik.WinControls.Data.FilterOperator.IsContainedIn;
                case "=":
                    return Telerik.WinControls.Data.FilterOperator.IsEqualTo;
                case ">":
                    return Telerik.WinControls.Data.FilterOperator.IsGreaterThan;
                case ">=":
                    return Telerik.WinControls.Data.FilterOperator.IsGreaterThanOrEqualTo;
                case "<":
                    return Telerik.WinControls.Data.FilterOperator.IsLessThan;
                case "<=":
                    return Telerik.WinControls.Data.FilterOperator.IsLessThanOrEqualTo;
                case "like":
                    return Telerik.WinControls.Data.FilterOperator.IsLike;
                case "non è contenuto in":
                    return Telerik.WinControls.Data.FilterOperator.IsNotContainedIn;
                case "<>":
                    return Telerik.WinControls.Data.FilterOperator.IsNotEqualTo;
                case "not like":
                    return Telerik.WinControls.Data.FilterOperator.IsNotLike;
                case "non nullo":
                    return Telerik.WinControls.Data.FilterOperator.IsNotNull;
                case "nullo":
                    return Telerik.WinControls.Data.FilterOperator.IsNull;
                case "Nessuno":
                    return Telerik.WinControls.Data.FilterOperator.None;
                case "non contiene":
                    return Telerik.WinControls.Data.FilterOperator.NotContains;
                case "inizia per":
                    return Telerik.WinControls.Data.FilterOperator.StartsWith;
                default:
                    return Telerik.WinControls.Data.FilterOperator.None;
            }
        }

        /// <summary>
        /// Reverse of the string overload: each FilterOperator listed returns the label that the
        /// other overload maps back to it, so passing StartsWith through both gives StartsWith
        /// again.
        /// </summary>
        public static string GetOperatore(Telerik.WinControls.Data.FilterOperator e)
        {
            switch (e)
            {
                case Telerik.WinControls.Data.FilterOperator.Contains:
                    return "contiene";
                case Telerik.WinControls.Data.FilterOperator.EndsWith:
                    return "finisce per";
                case Telerik.WinControls.Data.FilterOperator.IsContainedIn:
                    return "contenuto in";
                case Telerik.WinControls.Data.FilterOperator.IsEqualTo:
                    return "=";
                case Telerik.WinControls.Data.FilterOperator.IsGreaterThan:
                    return ">";
                case Telerik.WinControls.Data.FilterOperator.IsGreaterThanOrEqualTo:
                    return ">=";
                case Telerik.WinControls.Data.FilterOperator.IsLessThan:
                    return "<";
                case Telerik.WinControls.Data.FilterOperator.IsLessThanOrEqualTo:
                    return "<=";
                case Telerik.WinControls.Data.FilterOperator.IsLike:
                    return "like";
                case Telerik.WinControls.Data.FilterOperator.IsNotContainedIn:
                    return "non è contenuto in";
                case Telerik.WinControls.Data.FilterOperator.IsNotEqualTo:
                    return "<>";
                case Telerik.WinControls.Data.FilterOperator.IsNotLike:
                    return "not like";
                case Telerik.WinControls.Data.FilterOperator.IsNotNull:
                    return "non nullo";
                case Telerik.WinControls.Data.FilterOperator.IsNull:
                    return "nullo";
                case Telerik.WinControls.Data.FilterOperator.None:
                    return "Nessuno";
                case Telerik.WinControls.Data.FilterOperator.NotContains:
                    return "non contiene";
                case Telerik.WinControls.Data.FilterOperator.StartsWith:
                    return "inizia per";
                // Enum values not listed above are reported as "Nessuno", which reads back as
                // None, so such values do not survive a round trip.
                default:
                    return "Nessuno";
            }
        }

        /// <summary>
        /// Tipo equal to "A" gives four labels, equality, inequality and the two contains forms;
        /// any other value, including "a", gives the six comparisons plus "da". A null Tipo throws
        /// NullReferenceException on Equals.
        /// </summary>
        public static List<string> OperatoriFiltro (string Tipo)
        {
            List<string> Operatori = new List<string>();

            if (Tipo.Equals("A"))
            {
                Operatori.Add("=");
                Operatori.Add("<>");
                Operatori.Add("contiene");
                Operatori.Add("non contiene");
            }
            else
            {
                Operatori.Add("=");
                Operatori.Add("<");
                Operatori.Add("<=");
                Operatori.Add(">=");
                Operatori.Add(">");
                Operatori.Add("<>");
                Operatori.Add("da");
            }

            return Operatori;
        }

        /// <summary>
        /// Returns the union of both OperatoriFiltro lists with "=" and "&lt;&gt;" only once, nine
        /// labels in all; each call builds a new list, so callers may change it without affecting
        /// others.
        /// </summary>
        public static List<string> OperatoriAllFiltro()
        {
            List<string> Operatori = new List<string>();

                Operatori.Add("=");
                Operatori.Add("<>");
                Operatori.Add("contiene");
                Operatori.Add("non contiene");
                Operatori.Add("<");
                Operatori.Add("<=");
                Operatori.Add(">=");
                Operatori.Add(">");
                Operatori.Add("da");

            return Operatori;
        }
    }

}
