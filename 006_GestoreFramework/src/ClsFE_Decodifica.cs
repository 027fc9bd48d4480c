/*
 * Turns the name of a decode table into an FE_TabellaDecodifica value and loads that table as a
 * list of code and description pairs. GetEnum maps the name. GetAllCollection picks the matching
 * FE_DEC_ class, reads its rows as a DataTable and builds one ClsFE_Decodifica per row, with the
 * code put in front of the description for display. Both methods are static, so failures are
 * reported with the static senderStatico rather than with an instance sender.
 */
using System;

using DB;
using GestoreMessaggi;
using System.Data;
using System.Collections.Generic;

namespace GestoreFramework
{
    public class ClsFE_Decodifica : Cls_Base
    {
        #region "dichiaraz. campi"
        private string _Codice;
        private string _Descrizione;
        #endregion

        #region "Sender (per messaggi errore)"
        private const string NomeClasse = "ClsFE_Decodifica";
        public static object senderStatico;
        #endregion

        #region "Properties"
        public string Codice
        {
            get { return _Codice; }
            set
            {
                _Codice = value;
            }
        }
        public string Descrizione
        {
            get { return _Descrizione; }
            set
            {
                _Descrizione = value;
            }
        }

        #endregion

        #region "Costruttori"
        public ClsFE_Decodifica()
            : base()
        { }
        public ClsFE_Decodifica(object senderPerGestore)
            : base(senderPerGestore)
        { }
        #endregion

        #region "Funzioni"
        /// <summary>
        /// Matches the trimmed name exactly and case-sensitively. For example, " FE_Natura " gives
        /// FE_Natura, while "fe_natura" or any unknown name falls to the default. A null name
        /// throws from Trim, outside any try block.
        /// </summary>
        public static FE_TabellaDecodifica GetEnum(string tipo)
        {
            switch (tipo.Trim())
            {
                case "FE_CausalePagamento":
                    return FE_TabellaDecodifica.FE_CausalePagamento;
                case "FE_CondizioniPagamento":
                    return FE_TabellaDecodifica.FE_CondizioniPagamento;
                case "FE_ModalitaPagamento":
                    return FE_TabellaDecodifica.FE_ModalitaPagamento;
                case "FE_Natura":
                    return FE_TabellaDecodifica.FE_Natura;
                case "FE_TipoCassa":
                    return FE_TabellaDecodifica.FE_TipoCassa;
                case "FE_TipoDocumento":
                    return FE_TabellaDecodifica.FE_TipoDocumento;
                case "FE_TipoRitenuta":
                    return FE_TabellaDecodifica.FE_TipoRitenuta;
                case "FE_RegimeFiscale":
                    return FE_TabellaDecodifica.FE_RegimeFiscale;

                // Unknown names give FE_TipoRitenuta, the same result as the explicit
                // FE_TipoRitenuta case, so the return value alone does not show whether the name
                // was recognised.
                default:
                    return FE_TabellaDecodifica.FE_TipoRitenuta;
            }
        }

        /// <summary>
        /// Returns an empty collection when the table has no rows or when tipo matches no case. It
        /// returns null only after a reported exception.
        /// </summary>
        public static ClsFE_Decodifica_Collection GetAllCollection(FE_TabellaDecodifica tipo)
        {
            const string strIdMetodo = "GetAllCollection";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, strIdMetodo);
            try
            {
                // Stays null for an enum value not listed in the switch, which then leads to the
                // empty collection below.
                DataTable strutture = null;
                switch (tipo)
                {
                    case FE_TabellaDecodifica.FE_CausalePagamento:
                        strutture = FE_DEC_CausalePagamento.GetAllDatatable();
                        break;
                    case FE_TabellaDecodifica.FE_CondizioniPagamento:
                        strutture = FE_DEC_CondizioniPagamento.GetAllDatatable();
                        break;
                    case FE_TabellaDecodifica.FE_ModalitaPagamento:
                        strutture = FE_DEC_ModalitaPagamento.GetAllDatatable();
                        break;
                    case FE_TabellaDecodifica.FE_Natura:
                        strutture = FE_DEC_Natura.GetAllDatatable();
                        break;
                    case FE_TabellaDecodifica.FE_TipoCassa:
                        strutture = FE_DEC_TipoCassa.GetAllDatatable();
                        break;
                    case FE_TabellaDecodifica.FE_TipoDocumento:
                        strutture = FE_DEC_TipoDocumento.GetAllDatatable();
                        break;
                    case FE_TabellaDecodifica.FE_TipoRitenuta:
                        strutture = FE_DEC_TipoRitenuta.GetAllDatatable();
                        break;
                    case FE_TabellaDecodifica.FE_RegimeFiscale:
                        strutture = FE_DEC_RegimeFiscale.GetAllDatatable();
                        break;
                }

                ClsFE_Decodifica_Collection lCollezione = new ClsFE_Decodifica_Collection();
                if (strutture != null)
                    if (strutture.Rows.Count > 0)
                    {
                        // Every FE_DEC_ table must expose columns named Codice and Descrizione. A
                        // missing column throws, and the whole call returns null.
                        foreach (DataRow row in strutture.Rows)
                        {
                            ClsFE_Decodifica articolo = new ClsFE_Decodifica();
                            articolo.Codice = row["Codice"].ToString();
                            // Each item keeps the bare code and shows it again in the description.
                            // For example, a row with Codice A1 and Descrizione Text gives the
                            // Descrizione "A1 - Text".
                            articolo.Descrizione = row["Codice"].ToString() + " - " + row["Descrizione"].ToString();
                            lCollezione.Add(articolo);
                        }
                    }
                return lCollezione;
            }
            catch (Exception exc)
            {
                // Reported with the static sender, because this static method has no instance
                // sender.
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, exc.ToString(), Utility.ClsStrutture.enumTipoErrore.Eccezione);
                return null;
            }
        }

        #endregion
    }

    /// <summary>
    /// Eredito dalla lista
    /// </summary>
    [Serializable()]
    public class ClsFE_Decodifica_Collection : List<ClsFE_Decodifica>
    {
        /// <summary>
        /// Paging total, separate from Count and 0 unless a caller sets it. GetAllCollection leaves
        /// it at 0.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;

        /// <summary>
        /// Informazione associata alla collection indispensabile per la paginazione
        /// </summary>
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }

    }
}
