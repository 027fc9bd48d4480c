/// <summary>
/// Paginazione delle query (EntityQuery.GetSqlCommandPaged): prima e ultima riga (ROW_NUMBER, da 1) di una pagina.
/// Le pagine si contano da 1; numPagina null vuol dire nessuna paginazione, cioè tutte le righe.
/// </summary>
public static class BranotorPager
{
    /// <summary>
    /// Numero della prima riga della pagina.
    /// </summary>
    public static int inizio(int? numPagina, int dimPagina)
    {
        if (numPagina == null) return 1;
        return (numPagina.Value - 1) * dimPagina + 1;
    }

    /// <summary>
    /// Numero dell'ultima riga della pagina.
    /// </summary>
    public static int fine(int? numPagina, int dimPagina)
    {
        if (numPagina == null) return int.MaxValue;
        return numPagina.Value * dimPagina;
    }
}
