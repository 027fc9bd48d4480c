/// <summary>
/// Turns a document mode string into read-only flags, one per mode constant, computed once in the
/// constructor and never changed afterwards.
/// </summary>
public class ModoDocumento
{
    /// <summary>
    /// The constructor matches against these values, so they must stay distinct for at most one
    /// flag to be true.
    /// </summary>
    public const string Ins = "Ins";
    public const string InsPre = "InsPre";
    public const string EditB = "EditB";
    public const string EditPre = "EditPre";
    public const string EditOUA = "EditOUA";
    public const string Vis = "Vis";
    public const string VisEst = "VisEst";
    public const string RevOrdNoConf = "RevOrdNoConf";
    private bool _isIns;
    private bool _isInsPre;
    private bool _isEditB;
    private bool _isEditPre;
    private bool _isEditOUA;
    private bool _isVis;
    private bool _isVisEst;
    private bool _isRevOrdNoConf;

    public bool isIns { get { return _isIns; } }
    public bool isInsPre { get { return _isInsPre; } }
    public bool isEditB { get { return _isEditB; } }
    public bool isEditPre { get { return _isEditPre; } }
    public bool isEditOUA { get { return _isEditOUA; } }
    public bool isVis { get { return _isVis; } }
    public bool isVisEst { get { return _isVisEst; } }
    public bool isRevOrdNoConf { get { return _isRevOrdNoConf; } }

    /// <summary>
    /// Each comparison is an exact, case-sensitive string match: "ins", null or any unlisted value
    /// leaves every flag false, and the passed string itself is not kept.
    /// </summary>
    public ModoDocumento(string modo)
    {
        _isIns = (modo == ModoDocumento.Ins);
        _isInsPre = (modo == ModoDocumento.InsPre);
        _isEditB = (modo == ModoDocumento.EditB);
        _isEditPre = (modo == ModoDocumento.EditPre);
        _isVis = (modo == ModoDocumento.Vis);
        _isVisEst = (modo == ModoDocumento.VisEst);
        _isEditOUA = (modo == ModoDocumento.EditOUA);
        _isRevOrdNoConf = (modo == ModoDocumento.RevOrdNoConf);
    }
}
