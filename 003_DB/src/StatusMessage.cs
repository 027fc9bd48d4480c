/// <summary>
/// Holds a status message text and four separate flags for error, warning, notice and success. All
/// of them are set only through the constructor and exposed as read-only properties, so more than
/// one flag can be true at once.
/// </summary>
public class StatusMessage {
    private bool _isErrore;
    private bool _isWarning;
    private bool _isNotice;
    private bool _isSuccess;
    private string _testo;

    public bool isErrore
    {
        get { return _isErrore; }
    }
    public bool isWarning
    {
        get { return _isWarning; }
    }
    public bool isNotice
    {
        get { return _isNotice; }
    }
    public bool isSuccess
    {
        get { return _isSuccess; }
    }

    public string Testo
    {
        get { return _testo; }
    }

    public StatusMessage(string testo, bool isErrore, bool isWarning, bool isNotice, bool isSuccess)
    {
        this._testo = testo;
        this._isErrore = isErrore;
        this._isWarning = isWarning;
        this._isNotice = isNotice;
        this._isSuccess = isSuccess;
    }
}
