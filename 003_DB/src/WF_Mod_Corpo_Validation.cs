using DB;
using Zaldenor.HP3.Core.Base;
using Zaldenor.HP3.Core.Base.ModuleElement;
using Zaldenor.HP3.Core.User.ObjectValue;
using Zaldenor.HP3.Core.Web;
using Zaldenor.HP3.Core.Web.DBManager;
using Zaldenor.HP3.Core.Web.ObjectValue;
using Zaldenor.HP3.Core.Web.Configuration;

namespace DB
{
	/// <summary>
	/// Holds no members; validation of step lengths is done by Verifica in WF_Mod_Corpo.
	/// </summary>
	public class WF_Mod_Corpo_Validation
	{
		#region Properties

		#endregion
	}
}
