namespace Utility
{
    /// <summary>
    /// Kind of condition of an electronic invoice filter (ClsFiltroFatturaElettronica). DB.FE_Consolle
    /// calls the query method whose name is the member's name, with (column, value) or, for
    /// AddWhereBetween, (column, value, value1).
    /// </summary>
    public enum TipoFiltro
    {
        AddWhereUguale,
        AddWhereLike,
        AddWhereDiverso,
        AddWhereMaggiore,
        AddWhereMaggioreUguale,
        AddWhereMinore,
        AddWhereMinoreUguale,
        AddWhereBetween
    }

    /// <summary>
    /// Column of the electronic invoice console that a filter applies to; DB.FE_Consolle uses the
    /// member's name as the column name, so the names are those of the FE_Consolle table.
    /// </summary>
    public enum NomeColonna
    {
        ID_Record,
        CodiceCategoria,
        ChiaveRecordCategoria,
        CodiceDitta,
        CodiceDittaImprontaInformatica,
        StatoCodice,
        StatoSDI,
        StatoPA,
        NomeFileOriginale,
        IdSdi,
        DataInvioSdi,
        DataPresaInCaricoPA,
        U_MsgIdPec,
        DataGenerazioneXML,
        Note,
        DocData,
        DocNum,
        DocTipo,
        DocCliente,
        DocClienteRagioneSociale,
        DocSerie,
        LoginModStatoManuale,
        TipoArchiviazione,
        StatoDocEasy
    }
}
