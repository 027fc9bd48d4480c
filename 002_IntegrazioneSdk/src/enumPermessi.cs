/*
 * Permission levels with explicit values 0 to 4, so each member's number stays fixed if the
 * declarations are reordered.
 */
using Utility;
using GestoreFramework;
using PRIRITORGestoreXML;

namespace IntegrazioneSdk
{
    #region Enumeratori

    public enum enumPermessi : int
    {
        NESSUN_PERMESSO             = 0,
        LETTURA                     = 1,
        LETTURA_COPIA_FILE          = 2,
        SCRITTURA_LETTURA           = 3,
        LETTURA_DOC                 = 4
    }

    #endregion
}
