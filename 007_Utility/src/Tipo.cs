/*
 * Describes the four field types by letter: A alphanumeric, N integer, D date and V floating
 * point. Static helpers map a letter to a Tipo instance or a TipoOperatore, give default values
 * and lengths, validate a default value, format SQL literals, list the operators offered per type,
 * and name the system fields and their types. Letters are matched case-sensitively throughout, and
 * an unknown letter gives null, false or a fallback depending on the helper. GetIntero,
 * GetAlfanumerico, GetData and GetVirgolaMobile return these same letters, and
 * ClsUtilityCompareCampi compares against them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Utility;


namespace Utility
{
    public class Tipo
    {
        private String lettera;
        private string descrizione;

        /// <summary>
        /// TipoBooleano has no letter, so GetTipoOperatoreByLettera never returns it.
        /// </summary>
        public enum TipoOperatore
        {
            TipoStringa = 0,
            TipoData = 1,
            TipoIntero = 2,
            TipoVirgolaMobile = 3,
            TipoBooleano = 4
        }


        public Tipo(String lettera, string descrizione)
        {
            this.lettera = lettera;
            this.descrizione = descrizione;
        }

        public String Lettera
        {
            get{ return lettera; }
            set{ lettera = value; }
        }

        public string Descrizione
        {
            get { return descrizione; }
            set { descrizione = value; }
        }

        #region GetByTipo
        
        /// <summary>
        /// Each call builds new instances. GetTipoGenericForAS differs only in the descriptions of
        /// N and V.
        /// </summary>
        public static List<Tipo> GetTipoGeneric()
        {
            Tipo alfanumerico = new Tipo("A", "Alfanumerico");
            Tipo intero = new Tipo("N", "Numerico");
            Tipo data = new Tipo("D", "Data");
            Tipo virgolaMobile = new Tipo("V", "Float");
            return new List<Tipo> { alfanumerico, intero, data, virgolaMobile };
        }

        public static List<Tipo> GetTipoGenericForAS()
        {
            Tipo alfanumerico = new Tipo("A", "Alfanumerico");
            Tipo intero = new Tipo("N", "Numerico intero");
            Tipo data = new Tipo("D", "Data");
            Tipo virgolaMobile = new Tipo("V", "Numerico con virgola");
            return new List<Tipo> { alfanumerico, intero, data, virgolaMobile };
        }

        /// <summary>
        /// Unknown letters, including null and lowercase ones, fall back to TipoIntero instead of
        /// failing.
        /// </summary>
        public static TipoOperatore GetTipoOperatoreByLettera(String strLettera)
        {
            switch (strLettera)
            {
                case "A": return TipoOperatore.TipoStringa;
                case "N": return TipoOperatore.TipoIntero;
                case "D": return TipoOperatore.TipoData;
                case "V": return TipoOperatore.TipoVirgolaMobile;
                default: return TipoOperatore.TipoIntero;
            }
        }

        /// <summary>
        /// The descriptions match GetTipoGeneric. Unknown letters return null, so callers must
        /// check the result before using it.
        /// </summary>
        public static Tipo GetTipoGenericByLettera(String strLettera)
        {
            if (strLettera == "A")
            {
                return new Tipo("A", "Alfanumerico");
            }
            else if (strLettera == "N")
            {
                return new Tipo("N", "Numerico");
            }
            else if (strLettera == "D")
            {
                return new Tipo("D", "Data");
            }
            else if (strLettera == "V")
            {
                return new Tipo("V", "Float");
            }
            else
                return null;
        }

        public static bool ValidaDefaultTipo(String strLettera, String valore)
        {
            if (strLettera == "A")
            {
                try
                {
                    valore.ToString();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else if (strLettera == "N")
            {
                try
                {
                    // Accepts whole numbers within Int32 only: "12.5" fails with a format error
                    // and "2147483648" with an overflow, and both are caught as false.
                    Convert.ToInt32(valore);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else if (strLettera == "D")
            {
                try
                {
                    // Date and number parsing follow the current culture, so the same text can
                    // pass on one machine and fail on another.
                    Convert.ToDateTime(valore);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else if (strLettera == "V")
            {
                try
                {
                    Convert.ToDouble(valore);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
                return false;
        }

        public static String GetValDefaultByTipo(String strLettera)
        {
            if (strLettera == "A")
            {
                // A defaults to a single space, not an empty string.
                return " ";
            }
            else if (strLettera == "N")
            {
                return "0";
            }
            else if (strLettera == "D")
            {
                // The literal is parsed and reformatted in the current culture's short date
                // pattern. Its day and month are equal, so day-first and month-first cultures read
                // it alike.
                return Convert.ToDateTime("01/01/1900").ToShortDateString(); ;
            }
            else if (strLettera == "V")
            {
                return "0";
            }
            else
                return null;
        }

        /// <summary>
        /// Lengths are returned as strings, and V returns "0". A null t throws when lettera is
        /// read.
        /// </summary>
        public static String GetLunghezzaDefaultByTipo(Tipo t)
        {
            if (t.lettera == "A")
            {
                return "100";
            }
            else if (t.lettera == "N")
            {
                return "9";
            }
            else if (t.lettera == "D")
            {
                return "10";
            }
            else if (t.lettera == "V")
            {
                return "0";
            }
            else
                return null;
        }

        /// <summary>
        /// Holds the same value as GetDefaultLunghezza, but as a string instead of an Int16.
        /// </summary>
        public static string GetDefaultLunghezzaVarchar()
        {
            return "100";
        }

        public static Int16 GetDefaultLunghezza()
        {
            return 100;
        }

        public static Boolean IsTipoValido(String strLettera)
        {
            // A null strLettera throws on Equals instead of returning false.
            if(strLettera.Equals("A") || strLettera.Equals("N") || strLettera.Equals("D") || strLettera.Equals("V"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static String ValoriAmmessi()
        {
            return "A - N - D - V";
        }

        #endregion GetByTipo

        /// <summary>
        /// Restituisce il valore correttamente formattato per stringa per la query in base al tipo di operatore
        /// </summary>
        /// <param name="strParam"></param>
        /// <returns></returns>
        public String GetFormatoParametroByOperatore(String strParam)
        {
            // Reads this instance's own Lettera. A and any unknown letter wrap the value in single
            // quotes and double any embedded quotes, so O'Neil becomes 'O''Neil' and null becomes
            // ''. N and V pass through unchanged, null included.
            switch (Lettera)
            {
                case "A":
                    strParam = "'" + (strParam ?? "").Replace("'", "''") + "'";
                    break;
                case "N":
                    break;
                case "D":
                    // Null or empty dates come back unchanged. Otherwise the yyyy-MM-dd format
                    // drops the time part, and unparseable text throws out of the method.
                    if (!String.IsNullOrEmpty(strParam))
                    {
                        // Convert.ToDateTime(strParam) il risultato della conversione dipende dalla cultura
                        DateTime data = Convert.ToDateTime(strParam);
                        strParam = data.ToString("yyyy-MM-dd");
                        strParam = "CONVERT(DATETIME, '" + strParam + "')";
                    }
                    break;
                case "V":
                    break;
                default:
                    strParam = "'" + (strParam ?? "").Replace("'", "''") + "'";
                    break;
            }

            return strParam;
        }


        public static string GetIntero()
        {
            return "N";
        }

        public static string GetAlfanumerico()
        {
            return "A";
        }


        public static string GetVirgolaMobile()
        {
            return "V";
        }

        public static string GetData()
        {
            return "D";
        }

        /// <summary>
        /// Each access builds a new dictionary whose keys equal their values, and the list includes
        /// an empty entry. ClsFiltroGenerico.checkopertoreFiltro accepts only "=" and "contiene"
        /// from these.
        /// </summary>
        public static Dictionary<string,string> operatoreFiltroAlfanumerico
        {
            get
            {
                return new Dictionary<string, string>
                {
                    { "=", "=" },
                    { "<>", "<>" },
                    { "contiene", "contiene" },
                    { "non contiene", "non contiene" },
                    { "", "" },
                    
                };
            }
        }
        /// <summary>
        /// The numeric and date lists are identical. Unlike the alphanumeric list, they offer
        /// ordering comparisons and "da" but no "contiene".
        /// </summary>
        public static Dictionary<string, string> operatoreFiltroNumerico
        {
            get
            {
                return new Dictionary<string, string>
                {
                    { "", "" },
                    { "=", "=" },
                    { "<", "<" },
                    { "<=", "<=" },
                    { ">=", ">=" },
                    { ">", ">" },
                    { "<>", "<>" },
                    { "da", "da" }
                };
            }
        }

        public static Dictionary<string, string> operatoreFiltroData
        {
            get
            {
                return new Dictionary<string, string>
                {
                    { "", "" },
                    { "=", "=" },
                    { "<", "<" },
                    { "<=", "<=" },
                    { ">=", ">=" },
                    { ">", ">" },
                    { "<>", "<>" },
                    { "da", "da" }
                };
            }
        }




        #region CampiSistema


        /// <summary>
        /// Each access returns a fresh dictionary in which every name maps to itself.
        /// </summary>
        public static Dictionary<string,string> CampiSistema
        {
            get
            {
                return new Dictionary<string, string>
                {
                    { "IdCampo", "IdCampo" },
                    { "OperatoreCreatore", "OperatoreCreatore" },
                    { "DataCreazione", "DataCreazione" },
                    { "OperatoreUltimaModifica", "OperatoreUltimaModifica" },
                    { "DataUltimaModifica", "DataUltimaModifica" },
                    { "BarcodePRIRITOR", "BarcodePRIRITOR" },
                    { "NomeFileOriginale", "NomeFileOriginale" },
                };
            }
        }

        /// <summary>
        /// Unknown names default to A, and so do OperatoreCreatore, BarcodePRIRITOR and
        /// NomeFileOriginale from CampiSistema. The revision and ModalitaVisualizzazione names
        /// handled here are not in CampiSistema.
        /// </summary>
        public static String GetTipoCampoSistema(String nomeCampoSistema)
        {
            switch (nomeCampoSistema)
            {
                case "ModalitaVisualizzazione":
                    return Tipo.GetIntero();
                case "IdCampo":
                    return Tipo.GetIntero();
                case "Ultima Revisione":
                    return Tipo.GetIntero();
                case "Padre Revisione":
                    return Tipo.GetIntero();
                case "Numero Revisione":
                    return Tipo.GetIntero();
                case "DataCreazione":
                    return Tipo.GetData();
                case "OperatoreUltimaModifica":
                    return Tipo.GetAlfanumerico();
                case "DataUltimaModifica":
                    return Tipo.GetData();
                default:
                    return Tipo.GetAlfanumerico();
            }
        }



        #endregion CampiSistema

    
    }
}
