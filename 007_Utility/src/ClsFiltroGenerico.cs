/*
 * Holds one filter condition as plain get/set properties with no validation: a Tipo, an operator,
 * a field name, one or two values, a suffix and several integer codes. One static check limits
 * which operators are accepted.
 */
using System;
using System.Data.SqlClient;
using Utility;

namespace Utility
{
    public class ClsFiltroGenerico
    {
        private String expression;
        private Tipo tipo;
        private String operatore;
        private String nomeFiltro;
        private String valore;
        private String valore2;
        /// <summary>
        /// Suffisso starts empty and CodTabBase and CodCategoria start at 0. The string fields
        /// start null.
        /// </summary>
        private string suffisso = string.Empty;
        private int codTabBase = 0;
        private int progressivo ;

        private int codCategoria = 0;
      
        public String Expression
        {
            get { return expression; }
            set { expression = value; }
        }

        public Tipo Tipo
        {
            get { return tipo; }
            set { tipo = value; }
        }

        public String Operatore
        {
            get { return operatore; }
            set { operatore = value; }
        }

        public String NomeFiltro
        {
            get { return nomeFiltro; }
            set { nomeFiltro = value; }
        }

        public string Suffisso
        {
            get { return suffisso; }
            set { suffisso = value; }
        }

        public String Valore
        {
            get { return valore; }
            set { valore = value; }
        }

        public String Valore2
        {
            get { return valore2; }
            set { valore2 = value; }
        }

        public int CodTabBase
        {
            get { return codTabBase; }
            set { codTabBase = value; }
        }

        public int CodCategoria
        {
            get { return codCategoria; }
            set { codCategoria = value; }
        }

        public int Progressivo
        {
            get { return progressivo; }
            set { progressivo = value; }
        }

        #region Metodi

        /// <summary>
        /// Trims and lowercases before matching, so " Contiene " passes. Only "=" and "contiene"
        /// return true, through the shared case body. Other operators listed in Tipo, such as
        /// "&lt;&gt;", return false, and a null operatore throws on Trim.
        /// </summary>
        public static bool checkopertoreFiltro(string operatore)
        {
            operatore = operatore.Trim().ToLower();
            switch (operatore)
            {
                case "=":
       
                case "contiene":
                    
                return true;
            }
            return false;
        }

        #endregion metodi
    }
}
