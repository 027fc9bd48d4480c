
namespace DB
{
    ///<summary>
    /// Classe che implementa la validazione dei dati per la tabella 'HH_Parametri_Weltario'
    ///</summary>	
public class HH_Parametri_Weltario_Validation
    {
        /// <summary>
        /// An empty constructor. The class has no other members.
        /// </summary>
        public HH_Parametri_Weltario_Validation()
        {
        }
}
}
