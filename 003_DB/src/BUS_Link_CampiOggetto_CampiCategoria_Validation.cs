

namespace DB {
	/// <summary>
	/// Classe di validatione completa per l'entità BUS_Link_CampiOggetto_CampiCategoria e Collection.
	/// </summary>
	public class BUS_Link_CampiOggetto_CampiCategoria_Validation {
		/// <summary>
		/// There are no members, so creating this class validates nothing.
		/// </summary>
		public BUS_Link_CampiOggetto_CampiCategoria_Validation () {
		}
	}

}
