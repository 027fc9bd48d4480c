/*
 * Checks whether two field definitions are compatible by type and length, and maps database type
 * names either to the letters of Tipo (A, N, D, V) or to SqlDbType. The Confronta methods differ
 * in what they compare: letters with letters, a database type with a letter, two database type
 * names, or two database types that ConvertiTipoDbInTipoDiSistema first reduces to letters. Each
 * returns a bool and fills an out message that stays empty on success. Lengths are nullable and
 * compared with lifted operators, so a null length makes any <, <=, > or >= false.
 */
using System;
using System.Data;
using Utility;




namespace Utility
{
    public static class ClsUtilityCompareCampi
    {
        public static bool ConfrontaCampiTipo(string NomeCampo, string tipoCampoPartenza, int? lencampoPartenza, string tipoCampoArrivo, int? lencampoArrivo, out string error)
        {
            bool bOk = false;
            error = "";
            // Matching types pass when the source fits in the target. Because a comparison with a
            // null length is false, this branch fails whenever either length is null.
            if ((tipoCampoArrivo == tipoCampoPartenza && lencampoPartenza <= lencampoArrivo))
            {
                bOk = true;
            }
            else
            {
                // Otherwise a different source type can still pass into an alphanumeric target
                // that is long enough: N length 9 into A length 100 passes, while N length 9 into
                // A length 5 fails.
                if (tipoCampoArrivo == Tipo.GetAlfanumerico())
                {
                    if (lencampoArrivo >= lencampoPartenza)
                    {
                        bOk = true;
                    }
                }
            }
            if (!bOk)
                error = "Per il campo: " + NomeCampo + " Associazione non corretta. Verificare tipi e lunghezza.";

            return bOk;
        }

        public static bool ConfrontaCampi(string tipoCampoBF, Int16? lencampoBF, string tipoCampoGestionale, int? lencampoGestionale, out string MesError)
        {
            MesError = "";
            bool bRes = true;

            // tipoCampoBF is already a letter, so only the gestionale side goes through the
            // mapping. An unlisted gestionale type maps to empty and so differs from any non-empty
            // letter.
            string tipoSistemaGestionale = ConvertiTipoDbInTipoDiSistema(tipoCampoGestionale);
            if (tipoSistemaGestionale != tipoCampoBF)
            {
                MesError = "Tipo dati non concordi" + " (" + "Gestionale: " + tipoSistemaGestionale + " <--> " + "Business File: " + tipoCampoBF + ")";
                bRes = false;
            }
            else
            {
                if (tipoSistemaGestionale == Tipo.GetAlfanumerico())
                {
                    // The length rule applies only to alphanumerics and fails only when the
                    // gestionale side is longer: nvarchar 50 against A 30 fails, 30 against 50
                    // passes. A null on either side makes > false, so the check passes.
                    if (lencampoGestionale > lencampoBF)
                    {
                        MesError = "Lunghezze dati non concordi" + " (" + "Gestionale: " + lencampoGestionale.ToString() + " <--> " + "Business File: " + lencampoBF.ToString() + ")";
                        bRes = false;
                    }
                }
            }
            return bRes;
        }

        public static bool ConfrontaCampiConTipoDB(string tipoCampoBF, Int16? lencampoBF, string tipoCampoGestionale, int? lencampoGestionale, out string MesError)
        {
            MesError = "";
            bool bRes = true;
            // Only this direction is widened: gestionale varchar with BF nvarchar passes, while
            // gestionale nvarchar with BF varchar remains a mismatch. The comparison that follows
            // is exact and case-sensitive.
            if (tipoCampoGestionale.ToLower() == "varchar" && tipoCampoBF.ToLower() == "nvarchar")
                tipoCampoBF = "varchar"; 

            if (tipoCampoGestionale != tipoCampoBF)
            {
                MesError = "Tipo dati non concordi";
                bRes = false;
            }
            else
            {
                // The types already match here, so a single mapping decides whether the length
                // rule applies.
                string tipoSistemaGestionale = ConvertiTipoDbInTipoDiSistema(tipoCampoGestionale);
                if (tipoSistemaGestionale == Tipo.GetAlfanumerico())
                {
                    if (lencampoGestionale > lencampoBF)
                    {
                        MesError = "Lunghezze dati non concordi";
                        bRes = false;
                    }
                }
            }
            return bRes;
        }

        public static bool ConfrontaCampiConTipoSistema(string tipoCampoBF, Int16? lencampoBF, string tipoCampoGestionale, int? lencampoGestionale, out string MesError)
        {
            MesError = "";
            bool bRes = true;

            // Both sides are reduced to letters, so int against bigint or decimal against float
            // match. Two types that both map to empty, such as uniqueidentifier and an unlisted
            // name, also compare equal.
            string tipoSistemaGestionale = ConvertiTipoDbInTipoDiSistema(tipoCampoGestionale);
            string tipoSistemaBF = ConvertiTipoDbInTipoDiSistema(tipoCampoBF);
            if (tipoSistemaGestionale != tipoSistemaBF)
            {
                MesError = "Tipo dati non concordi";
                bRes = false;
            }
            else
            {
                if (tipoSistemaGestionale == Tipo.GetAlfanumerico())
                {
                    if (lencampoGestionale > lencampoBF)
                    {
                        MesError = "Lunghezze dati non concordi";
                        bRes = false;
                    }
                }
            }
            return bRes;
        }

        public static String ConvertiTipoDbInTipoDiSistema(string tipoDb)
        {
            string tipo= "";
            // Matching is exact and case-sensitive. "INT" or "nvarchar(50)" fall to default and
            // return empty, and so does a null tipoDb.
            switch (tipoDb)
            {
				case "bigint":
                    return Tipo.GetIntero();
                case "int":
                    return Tipo.GetIntero();
                case "smallint":
                    return Tipo.GetIntero();
                case "tinyint":
                    return Tipo.GetIntero();
               
                case "integer":
                    return Tipo.GetIntero();
                case "unsignedbigint":
                    return Tipo.GetIntero();
                case "unsignedint":
                    return Tipo.GetIntero();
                case "unsignedsmallint":
                    return Tipo.GetIntero();
                case "unsignedtinyint":
                    return Tipo.GetIntero();
                // uniqueidentifier returns the same empty string as an unknown type.
                case "uniqueidentifier":
                    return tipo;

                case "nvarchar":
                    return Tipo.GetAlfanumerico();
                case "nchar":
                    return Tipo.GetAlfanumerico();
                case "varchar":
                    return Tipo.GetAlfanumerico();
                case "varwchar":
                    return Tipo.GetAlfanumerico();
                case "wchar":
                    return Tipo.GetAlfanumerico();


                case "text":
                    return Tipo.GetAlfanumerico();
                case "char":
                    return Tipo.GetAlfanumerico();
                case "ntext":
                    return Tipo.GetAlfanumerico();
               
				case "datetime":
                    return Tipo.GetData();
                case "timestamp":
                    return Tipo.GetData();
                case "smalldatetime":
                    return Tipo.GetData();
               
                // decimal, numeric and the money types map to V, together with float and double.
                case "decimal":
                    return Tipo.GetVirgolaMobile();
               
                case "float":
                    return Tipo.GetVirgolaMobile();
                case "double":
                    return Tipo.GetVirgolaMobile();
                case "numeric":
                    return Tipo.GetVirgolaMobile();
                case "single":
                    return Tipo.GetVirgolaMobile();
                case "smallmoney":
                    return Tipo.GetVirgolaMobile();
                case "money":
                    return Tipo.GetVirgolaMobile();
                case "currency":
                    return Tipo.GetVirgolaMobile();
                case "varnumeric":
                    return Tipo.GetVirgolaMobile();

                
                default:
                    return tipo;
            }
            
        }

        public static System.Data.SqlDbType GetSqlDbTypeFromTipoBF(string tipo)
        {
            // Trims and uppercases, so " a " gives NVarChar. Any other letter gives Variant, and a
            // null tipo throws on Trim.
            switch (tipo.Trim().ToUpper())
            {
                case "D":
                    return System.Data.SqlDbType.DateTime;
                case "V":
                    return System.Data.SqlDbType.Float;
                case "N":
                    return System.Data.SqlDbType.Int;
                case "A":
                    return System.Data.SqlDbType.NVarChar;
                default:
                    return System.Data.SqlDbType.Variant;
            }
        }
        public static System.Data.SqlDbType GetSqlDbType(string tipo)
        {
            // Covers fewer names than ConvertiTipoDbInTipoDiSistema, so bigint, decimal and money
            // fall to Variant here.
            switch (tipo.Trim().ToLower())
            {
                case "datetime":
                    return System.Data.SqlDbType.DateTime;
                case "float":
                    return System.Data.SqlDbType.Float;
                case "int":
                    return System.Data.SqlDbType.Int;
                case "nvarchar":
                    return System.Data.SqlDbType.NVarChar;
                case "smallint":
                    return System.Data.SqlDbType.SmallInt;
                case "text":
                    return System.Data.SqlDbType.Text;
                case "varbinary":
                    return System.Data.SqlDbType.VarBinary;
                case "nchar":
                    return System.Data.SqlDbType.NChar;
                case "varchar":
                    return System.Data.SqlDbType.VarChar;
                default:
                    return System.Data.SqlDbType.Variant;
            }
        }




    }
}
