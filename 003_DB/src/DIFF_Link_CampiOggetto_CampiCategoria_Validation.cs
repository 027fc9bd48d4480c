
namespace DB
{
    /// <summary>
    /// class di validazione per la Entity DIFF_Link_CampiOggetto_CampiCategoria
    /// </summary>
    public class DIFF_Link_CampiOggetto_CampiCategoria_Validation
    {
    }
}
