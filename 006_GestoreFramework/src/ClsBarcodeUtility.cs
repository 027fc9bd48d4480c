/*
 * Builds the text that goes into barcodes for the management objects, and reads two barcode
 * settings. Each public builder checks a key's length, pads it to a fixed width and passes the
 * pieces, with an enum value, to GetStringaBarcode. GetStringaBarcode maps the enum to a key in
 * Barcode_CodificaOggetti, reads that row's code and puts it in front of the pieces. The order and
 * document builders first pass type and series through ClsBarcodeTranscodifiche, then check
 * ClsParametriBarcode for the short year and series layout. The builders report failure by
 * returning false, with the reason in the ref error string when they set one, and the class keeps
 * no state between calls.
 */
using System;

namespace GestoreFramework
{
    public class ClsBarcodeUtility : Cls_Base
    {
        /// <summary>
        /// GetChiamante combines this with each method name to form the caller tag.
        /// </summary>
        private const string NomeClasse = "ClsBarcodeUtility";

        /// <summary>
        /// The switch in GetStringaBarcode turns each member into the primary key of its
        /// Barcode_CodificaOggetti row, so adding a member needs a matching case and a matching
        /// row.
        /// </summary>
        private enum enumOggettiGestionaleBarcode
        {
            ANAGRAFE_CLIENTI,
            ANAGRAFE_MAGAZZINO,
            COMMESSE,
            DOCUMENTI_MAGAZZINO,
            ORDINI,
            PRIMA_NOTA,
            ANAGRAFE_AGENTI,
            CENTRI,
            ANAGRAFE_CESPITI
        }

        public ClsBarcodeUtility()
        {
        }

        /// <summary>
        /// Hands the sender to Cls_Base; the static builders can't reach it.
        /// </summary>
        public ClsBarcodeUtility(object sender) : base(sender)
        {
        }

        /// <summary>
        /// Builds the barcode as the fixed prefix "PRIRITOR", then the object's code read from
        /// Barcode_CodificaOggetti, then the data pieces joined with no separator. Callers must pad
        /// each piece to a fixed width so a reader can split the string by position.
        /// </summary>
        private static bool GetStringaBarcode(enumOggettiGestionaleBarcode oggetto, string[] dati, ref string stringaPerBarcode, ref string strErrori)
        {
            const string nomeMetodo = "GetStringaBarcode";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            // The error is cleared first, so a successful call always leaves it empty.
            strErrori = "";
            string StrOggettiGestionale = "";
            // Translates the enum into the table key, and several keys differ from the member
            // names, such as ANAGRAFE_MAGAZZINO to ANAGRAFE_MAG and CENTRI to CENTRO_DI_COSTO.
            switch (oggetto)
            {
                case enumOggettiGestionaleBarcode.ANAGRAFE_CLIENTI:
                    StrOggettiGestionale = "ANAGRAFE_CLIENTI";
                    break;
                case enumOggettiGestionaleBarcode.ANAGRAFE_MAGAZZINO:
                    StrOggettiGestionale = "ANAGRAFE_MAG";
                    break;
                case enumOggettiGestionaleBarcode.COMMESSE:
                    StrOggettiGestionale = "COMMESSE";
                    break;
                case enumOggettiGestionaleBarcode.DOCUMENTI_MAGAZZINO:
                    StrOggettiGestionale = "DOC_MAG";
                    break;
                case enumOggettiGestionaleBarcode.ORDINI:
                    StrOggettiGestionale = "ORDINI";
                    break;
                case enumOggettiGestionaleBarcode.PRIMA_NOTA:
                    StrOggettiGestionale = "PRIMA_NOTA";
                    break;
                case enumOggettiGestionaleBarcode.ANAGRAFE_AGENTI:
                    StrOggettiGestionale = "AGENTI";
                    break;
                case enumOggettiGestionaleBarcode.CENTRI:
                    StrOggettiGestionale = "CENTRO_DI_COSTO";
                    break;
                case enumOggettiGestionaleBarcode.ANAGRAFE_CESPITI:
                    StrOggettiGestionale = "ANAGRAFE_CESPITI";
                    break;                    
                default:
                    break;
            }
            string strCodice = "";

            DB.Barcode_CodificaOggetti BarcodeOggetti = new DB.Barcode_CodificaOggetti();
            // A null result leaves strCodice empty, so a missing row fails through the same blank
            // check as a row with a blank code.
            BarcodeOggetti = DB.Barcode_CodificaOggetti.GetByPk(StrOggettiGestionale);

            if (BarcodeOggetti != null) strCodice = BarcodeOggetti.CodicePerBarcode;

            // Trim makes a code of only spaces count as missing, but the untrimmed code is what
            // goes into the barcode.
            if (strCodice.Trim() == "")
            {
                strErrori = "Non trovata la stringa barcode che identifica l'oggetto";
                return false;
            }

            string codiciPerBarcode = "";
            // Pieces are appended in array order with no separator, so the caller's order and
            // widths define the layout a reader has to split.
            for (int i = 0; i < dati.Length; i++)
                codiciPerBarcode = codiciPerBarcode + dati[i];
            // For example, code "CF" and the piece "000001234" give "PRIRITORCF000001234".
            stringaPerBarcode = "PRIRITOR" + strCodice + codiciPerBarcode;

            return true;
        }

        /// <summary>
        /// Zero-pads the customer or supplier number to nine digits, so 1234 becomes "000001234".
        /// The length test also guards the padding, because a negative count passed to new string
        /// would throw.
        /// </summary>
        public static bool CosruisciStringaPerBarcode_CliForn(int codClienteFornitore, ref string stringaPerBarcode, ref string strErrori)
        {
            string str = "";
            const string nomeMetodo = "CosruisciStringaPerBarcode_CliForn";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            
            str = codClienteFornitore.ToString();
            if (str.Length > 9)
            {
                strErrori = "Il codice cliente/fornitore: " + codClienteFornitore.ToString() + " è più lungo di 9 caratteri";
                return false;
            }
            else if (!GetStringaBarcode(enumOggettiGestionaleBarcode.ANAGRAFE_CLIENTI, new string[] { new string('0', 9 - str.Length) + str }, ref stringaPerBarcode, ref strErrori))
                return false;

            return true;
        }

        /// <summary>
        /// Article codes are text, so they are right-aligned to 18 characters with leading spaces
        /// instead of zeros: "AB12" gets 14 spaces in front.
        /// </summary>
        public static bool CosruisciStringaPerBarcode_Articoli(string codArticolo, ref string stringaPerBarcode, ref string strErrori)
        {
            string str = "";
            const string nomeMetodo = "CosruisciStringaPerBarcode_Articoli";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            
            str = codArticolo;
            if (str.Length > 18)
            {
                strErrori = "Il codice articolo: " + codArticolo + " è più lungo di 18 caratteri";
                return false;
            }
            else if (!GetStringaBarcode(enumOggettiGestionaleBarcode.ANAGRAFE_MAGAZZINO, new string[] { new string(' ', 18 - str.Length) + str }, ref stringaPerBarcode, ref strErrori))
                return false;

            return true;    
        }

        /// <summary>
        /// Builds the order barcode from type, year, series and number, after substituting type and
        /// series and applying the layout from the barcode parameters.
        /// </summary>
        public static bool CosruisciStringaPerBarcode_Ordini(string tipork, int anno, string serie, int numero, ref string stringaPerBarcode, ref string strErrori)
        {
            string str = "";
            const string nomeMetodo = "CosruisciStringaPerBarcode_Ordini";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            
            bool transcodificato = false;
            ClsBarcodeTranscodifiche t = new ClsBarcodeTranscodifiche();
            // Each call may swap the value for its substitute and writes the result back into the
            // same parameter, so the later pieces use the substituted type and series; a false
            // result stops the build.
            if (!t.StringaSostitutivaInBarcode(false, ClsBarcodeTranscodifiche.enumTipologieTranscodifiche.TRANSCODIFICA_TIPORK, tipork, ref transcodificato, ref tipork))
                return false;
            if (!t.StringaSostitutivaInBarcode(false, ClsBarcodeTranscodifiche.enumTipologieTranscodifiche.TRANSCODIFICA_SERIE, serie, ref transcodificato, ref serie))
                return false;

            // The length check comes after the substitutions, so a number that is too long is
            // reported only when both substitutions succeeded.
            str = numero.ToString();
            if (str.Length > 9)
            {
                strErrori = "Il numero ordine: " + numero + " è più lungo di 9 caratteri";
                return false;
            }
            else
            {
                ClsParametriBarcode p = ClsParametriBarcode.GetRecordParametri();

                // With the short layout the year keeps its last two digits and the series is
                // padded on the right to three characters, so 2024 and "A" become 24 and "A  ".
                // This expects a four-digit year, because a shorter one makes Substring throw.
                if (p.UtilizzaSerieTreCaratteri)                    
                {
                    anno = Convert.ToInt16(anno.ToString().Substring(2, 2));
                    serie = serie.PadRight(3, ' ');
                }

                // The pieces go in order: type, year, series, then the number zero-padded to nine
                // digits, so 42 becomes "000000042".
                if (!GetStringaBarcode(enumOggettiGestionaleBarcode.ORDINI, new string[] { tipork, anno.ToString(), serie, new string('0', 9 - str.Length) + str }, ref stringaPerBarcode, ref strErrori))
                    return false;
            }

            return true;
        }
    
        /// <summary>
        /// Follows the same steps as the order builder, with the DOCUMENTI_MAGAZZINO code in place
        /// of ORDINI.
        /// </summary>
        public static bool CosruisciStringaPerBarcode_DocMag(string tipork, int anno, string serie, int numero, ref string stringaPerBarcode, ref string strErrori)
        {
            string str = "";
            const string nomeMetodo = "CosruisciStringaPerBarcode_DocMag";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);

            bool transcodificato = false;
            ClsBarcodeTranscodifiche t = new ClsBarcodeTranscodifiche();
            if (!t.StringaSostitutivaInBarcode(false, ClsBarcodeTranscodifiche.enumTipologieTranscodifiche.TRANSCODIFICA_TIPORK, tipork, ref transcodificato, ref tipork))
                return false;
            if (!t.StringaSostitutivaInBarcode(false, ClsBarcodeTranscodifiche.enumTipologieTranscodifiche.TRANSCODIFICA_SERIE, serie, ref transcodificato, ref serie))
                return false;

            str = numero.ToString();
            if (str.Length > 9)
            {
                strErrori = "Il numero documento di magazzino: " + numero + " è più lungo di 9 caratteri";
                return false;
            }
            else
            {
                ClsParametriBarcode p = ClsParametriBarcode.GetRecordParametri();

                if (p.UtilizzaSerieTreCaratteri)                    
                {
                    anno = Convert.ToInt16(anno.ToString().Substring(2, 2));
                    serie = serie.PadRight(3, ' ');
                }

                if (!GetStringaBarcode(enumOggettiGestionaleBarcode.DOCUMENTI_MAGAZZINO, new string[] { tipork, anno.ToString(), serie, new string('0', 9 - str.Length) + str }, ref stringaPerBarcode, ref strErrori))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The date becomes eight digits (day, month, four-digit year) and is placed before the
        /// nine-digit registration number.
        /// </summary>
        public static bool CosruisciStringaPerBarcode_PrimaNota(DateTime data, int numero, ref string stringaPerBarcode, ref string strErrori)
        {
            string str = "";
            const string nomeMetodo = "CosruisciStringaPerBarcode_PrimaNota";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            
            str = numero.ToString();
            if (str.Length > 9)
            {
                strErrori = "Il numero registrazione: " + numero + " è più lungo di 9 caratteri";
                return false;
            }
            else if (!GetStringaBarcode(enumOggettiGestionaleBarcode.PRIMA_NOTA, new string[] { data.ToString("ddMMyyyy"), new string('0', 9 - str.Length) + str }, ref stringaPerBarcode, ref strErrori))
                return false;

            return true;
        }

        /// <summary>
        /// Uses the same nine-digit zero padding as the customer code, under the COMMESSE code.
        /// </summary>
        public static bool CosruisciStringaPerBarcode_Commesse(int codCommessa, ref string stringaPerBarcode, ref string strErrori)
        {
            string str = "";
            const string nomeMetodo = "CosruisciStringaPerBarcode_Commesse";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            str = codCommessa.ToString();
            if (str.Length > 9)
            {
                strErrori = "Il numero commessa: " + codCommessa.ToString() + " è più lungo di 9 caratteri";
                return false;
            }
            else if (!GetStringaBarcode(enumOggettiGestionaleBarcode.COMMESSE, new string[] { new string('0', 9 - str.Length) + str }, ref stringaPerBarcode, ref strErrori))
                return false;

            return true;
        }

        /// <summary>
        /// Agents use a five-digit field, so 12 becomes "00012" and 123456 is rejected.
        /// </summary>
        public static bool CosruisciStringaPerBarcode_Agenti(int codAgente, ref string stringaPerBarcode, ref string strErrori)
        {
            string str = "";
            const string nomeMetodo = "CosruisciStringaPerBarcode_Agenti";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);

            str = codAgente.ToString();
            if (str.Length > 5)
            {
                strErrori = "Il numero agente: " + codAgente.ToString() + " è più lungo di 5 caratteri";
                return false;
            }
            else if (!GetStringaBarcode(enumOggettiGestionaleBarcode.ANAGRAFE_AGENTI, new string[] { new string('0', 5 - str.Length) + str }, ref stringaPerBarcode, ref strErrori))
                return false;

            return true;
        }

        /// <summary>
        /// Cost centres get the nine-digit zero-padded field under the CENTRO_DI_COSTO key.
        /// </summary>
        public static bool CosruisciStringaPerBarcode_Centri(int codCentro, ref string stringaPerBarcode, ref string strErrori)
        {
            string str = "";
            const string nomeMetodo = "CosruisciStringaPerBarcode_Centri";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);

            str = codCentro.ToString();
            if (str.Length > 9)
            {
                strErrori = "Il codice centro: " + codCentro.ToString() + " è più lungo di 9 caratteri";
                return false;
            }
            else if (!GetStringaBarcode(enumOggettiGestionaleBarcode.CENTRI, new string[] { new string('0', 9 - str.Length) + str }, ref stringaPerBarcode, ref strErrori))
                return false;

            return true;
        }

        /// <summary>
        /// Fixed assets get the nine-digit zero-padded field under the ANAGRAFE_CESPITI key.
        /// </summary>
        public static bool CosruisciStringaPerBarcode_Cespiti(int codCespite, ref string stringaPerBarcode, ref string strErrori)
        {
            string str = "";
            const string nomeMetodo = "CosruisciStringaPerBarcode_Cespiti";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);

            str = codCespite.ToString();
            if (str.Length > 9)
            {
                strErrori = "Il codice cespite: " + codCespite.ToString() + " è più lungo di 9 caratteri";
                return false;
            }
            else if (!GetStringaBarcode(enumOggettiGestionaleBarcode.ANAGRAFE_CESPITI, new string[] { new string('0', 9 - str.Length) + str }, ref stringaPerBarcode, ref strErrori))
                return false;

            return true;
        }

        /// <summary>
        /// The generic barcode does not use the codes table. It is "PRIRITOR#" followed by a 9-digit
        /// counter from Barcode_Parametri, so 7 becomes "PRIRITOR#000000007". A counter longer than
        /// 9 digits makes the padding throw, because no length check is done here.
        /// </summary>
        public static bool CosruisciStringaPerBarcode_Generica(ref string stringaPerBarcode, ref string strErrori)
        {
            const string nomeMetodo = "CosruisciStringaPerBarcode_Generica";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);

            int ProgressivoBarcodeGenerico = 0;
            // The counter comes from Barcode_Parametri, and when that read fails this returns
            // false without setting strErrori.
            if (!DB.Barcode_Parametri.GetProgressivoBarcodeGenerico(ref ProgressivoBarcodeGenerico))
                return false;
            string codiciPerBarcode = new string('0', 9 - ProgressivoBarcodeGenerico.ToString().Length)+ ProgressivoBarcodeGenerico.ToString();
            stringaPerBarcode = "PRIRITOR#" + codiciPerBarcode;
            return true;
        }

        /// <summary>
        /// Reads the tolerance from the parameters row with key 1. When there is no such row, the
        /// caller's value is left unchanged and the method still returns true.
        /// </summary>
        public static bool GetPercentualeTolleranza(ref double percTolleranza, ref string strErrori)
        {
            const string nomeMetodo = "GetPercentualeTolleranza";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            
            DB.Barcode_Parametri Barcode_Parametri = DB.Barcode_Parametri.GetByPk(1);

            if (Barcode_Parametri != null) percTolleranza = (double)Barcode_Parametri.PercentualeTolleranza.Value;
            return true;
        }

        /// <summary>
        /// Ritorna la stringa che identifica il tipo oggetto gestionale dato il barcode di un oggetto
        /// </summary>
        public bool GetCodiceOggettoGestionaleDatoCodiceBarcode(String codiceBarcode, ref String codiceOggettoBus, ref bool bTrovato)
        {

            // The DB record does the reverse lookup from barcode to object key, and its result and
            // both ref outputs pass straight through.
            DB.Barcode_CodificaOggetti item = new DB.Barcode_CodificaOggetti();

            return item.GetCodiceOggettoGestionaleDatoCodiceBarcode(codiceBarcode, ref codiceOggettoBus, ref bTrovato);
        }

    }

}
