
/*
 * Declares two enums: the FE_ decoding table names, and statoAttivita, whose one-letter states are
 * annotated inline.
 */
namespace GestoreFramework
{
    public enum FE_TabellaDecodifica
    {
        FE_CausalePagamento,
        FE_CondizioniPagamento,
        FE_ModalitaPagamento,
        FE_Natura,
        FE_TipoCassa,
        FE_TipoDocumento,
        FE_TipoRitenuta,
        FE_RegimeFiscale,
    }

    public enum statoAttivita
    {
        A, //attività
        C, //conclusa
        R, //respinta
    }
}
