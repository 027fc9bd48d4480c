/// <summary>
/// Summary description for EntityGeneric
/// </summary>
public class EntityGeneric
{
    private string _titoloForm;
    public string TitoloForm
    {
        get { return _titoloForm; }
        set { _titoloForm = value; }
    }


    /// <summary>
    /// Plain storage for a ModoRiga value; classes deriving from this one, such as WF_Email,
    /// inherit it together with TitoloForm.
    /// </summary>
    private ModoRiga _modoriga;
    public ModoRiga modoriga
    {
        get { return _modoriga; }
        set { _modoriga = value; }
    }

    
}
