/*
 * Defines fixed values for Excel work: a worksheet name, a starting cell, and integer codes for
 * borders, line styles and alignment.
 */
namespace Utility
{
    public static class ClsComuneExcel
    {

        #region Costanti

        public const string NOME_WOORKSHEET = "BusinessFile_Modello_Import";

        /// <summary>
        /// With ID_COLONNA_PARTENZA this names cell A3 in A1 notation, that is column A and row 3.
        /// </summary>
        public const int ID_RIGA_PARTENZA = 3;

        public const string ID_COLONNA_PARTENZA = "A";

        /// <summary>
        /// These are plain ints, so they can be passed where the Excel object model takes integer
        /// settings.
        /// </summary>
        public const int E_XLDIAGONALDOWN = 5;
        public const int E_XLNONE = -4142;
        public const int E_XLDIAGONALUP = 6;
        public const int E_XLEDGELEFT = 7;
        public const int E_XLCONTINOUS = 1;
        public const int E_XLTHIN = 2;
        public const int E_XLAUTOMATIC = -4105;
        public const int E_XLEDGETOP = 8;
        public const int E_XLEDGEBOTTOM = 9;
        public const int E_XLEDGERIGHT = 10;
        public const int E_XLINSIDEVERTICAL = 11;
        public const int E_XLINSIDEHORIZONTAL = 12;
        public const int E_XLCENTER = -4108;

        public const decimal E_LARGH_CHAR = 1.9m;
        #endregion
    }
}
