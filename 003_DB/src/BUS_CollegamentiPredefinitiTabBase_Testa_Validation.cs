


namespace DB
{
       /// <summary>
	/// Classe che rappresenta un record della tabella: BUS_CollegamentiPredefinitiTabBase_Testa
	/// </summary>
	public class BUS_CollegamentiPredefinitiTabBase_Testa_Validation
	{

    }
    

}
