/// <summary>
/// Turns a row mode string into read-only flags, one per mode constant, and also keeps the original
/// text.
/// </summary>
public class ModoRiga
{
    public const string Ins = "Ins";
    public const string Upd = "Upd";
    public const string InsOua = "InsOua";
    public const string UpdOua = "UpdOua";
    public const string Del = "Del";
    public const string Vis = "Vis";
    public const string VisEst = "VisEst";
    /// <summary>
    /// Holds the string exactly as passed, so an unrecognized mode can still be read through text
    /// even when every flag is false.
    /// </summary>
    private string _text;
    private bool _isIns;
    private bool _isUpd;
    private bool _isInsOua;
    private bool _isUpdOua;
    private bool _isDel;
    private bool _isVis;
    private bool _isVisEst;
    public string text { get { return _text; } }
    public bool isIns { get { return _isIns; } }
    public bool isUpd { get { return _isUpd; } }
    public bool isInsOua { get { return _isInsOua; } }
    public bool isUpdOua { get { return _isUpdOua; } }
    public bool isDel { get { return _isDel; } }
    public bool isVis { get { return _isVis; } }
    public bool isVisEst { get { return _isVisEst; } }
    public ModoRiga(string modoriga)
    {
        _text = modoriga;
        // Exact, case-sensitive matches; the seven constants differ, so at most one flag ends up
        // true, e.g. "Upd" sets only isUpd.
        _isIns = (modoriga == ModoRiga.Ins);
        _isUpd = (modoriga == ModoRiga.Upd);
        _isInsOua = (modoriga == ModoRiga.InsOua);
        _isUpdOua = (modoriga == ModoRiga.UpdOua);
        _isDel = (modoriga == ModoRiga.Del);
        _isVis = (modoriga == ModoRiga.Vis);
        _isVisEst = (modoriga == ModoRiga.VisEst);
    }
}
