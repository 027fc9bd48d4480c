using System.Security.Principal;
using Utility;
using GestoreMessaggi;
using GestoreFramework;
using GestoreFile;
using System.Data.Common;

namespace GestoreFramework
{
    /// <summary>
    /// Has no members; it is only constructed.
    /// </summary>
    public class ClsVariabiliComuni
    {
        public ClsVariabiliComuni()
        { }
    }
}
