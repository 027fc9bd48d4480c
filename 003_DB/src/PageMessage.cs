/// <summary>
/// ShowIndietro has a public setter, so it can change after construction.
/// </summary>
public class PageMessage {
    public bool ShowIndietro { get; set;         }
    /// <param name="showIndietro">To show link indietro</param>
    public PageMessage(bool showIndietro)
    {
        this.ShowIndietro = showIndietro;
    }
}
