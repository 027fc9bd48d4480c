using System;
using Utility;

namespace GestoreFramework
{
    /// <summary>
    /// Substitutive archiving (conservation lots) helpers used by ClsDocumento.
    /// Lot state is AS_Lotti_Testata.Stato: "A" open, "C" closed, "F" signed.
    /// </summary>
    public static class ClsArchiviazSostitutiva
    {
        /// <summary>
        /// Handling of digitally signed files belongs to the digital-signature module of the licence,
        /// so it is allowed only on a computer enabled for that module.
        /// </summary>
        public static bool ArchiviazioneSostitutivaFirmaDigitaleConsentita()
        {
            ClsSecurity security = new ClsSecurity(null);
            return security.IsComputerAbilitatoModulo(ClsStrutture.enumModuli.BF04_FIRMA_DIGITALE);
        }

        public static ClsStrutture.enumStatoLotto GetStatoLotto(int codLotto)
        {
            string errore;
            return DB.QueryCustom.GetStatoLotto(codLotto, out errore);
        }

        /// <summary>
        /// True when the document is in at least one lot that is not open.
        /// </summary>
        public static bool IsFileCollegatoALottiNonAperti(int idCategoria, int idDocumento)
        {
            DB.AS_Lotti_Corpo_Collection righe = DB.AS_Lotti_Corpo.GetByCategoriaDocumento(idCategoria, idDocumento);
            if (righe == null)
                return false;
            foreach (DB.AS_Lotti_Corpo riga in righe)
            {
                DB.AS_Lotti_Testata lotto = DB.AS_Lotti_Testata.GetByPk(riga.CodLotto);
                if (lotto != null && lotto.Stato != "A")
                    return true;
            }
            return false;
        }

        public static bool IsLottoRiapertoDaRespintaPostel(int codLotto)
        {
            return DB.QueryCustom.IsLottoRiapertoDaRespintaPostel(codLotto);
        }

        public static bool IsRecordAssociatoALotto(string codDitta, int idCategoria, int idDocumento, ref int codLotto)
        {
            return DB.QueryCustom.IsRecordAssociatoALotto(codDitta, idCategoria, idDocumento, out codLotto);
        }
    }
}
