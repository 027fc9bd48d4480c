/*
 * Declares private nested types of ClsIntegrazioneSdk: a parameterless void delegate and an
 * enumeration of XML kinds numbered 0, 1 and 2 in declaration order.
 */
using System.Windows.Forms;
using System.Security.Principal;
using System.Xml.Serialization;
using System.Data.SqlClient;
using Utility;
using GestoreFramework;
using PRIRITORGestoreXML;

namespace IntegrazioneSdk
{
    public partial class ClsIntegrazioneSdk
    {
        #region Delegati
        private delegate void MyTaskWorkerDelegate();
        #endregion

        #region Enumeratori
        private enum enumTipoXml : int
        {
            INGRESSO,
            USCITA,
            FINALE
        }

        #endregion
    }
}
