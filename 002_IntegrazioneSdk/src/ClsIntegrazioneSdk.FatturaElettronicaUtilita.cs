using System;
using System.IO;
using System.Xml.Serialization;
using GestoreFramework;
using Utility;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Compression;
using FattElettr = GestoreBF.FatturaElettronica;
using FattElettrScambio = GestoreBF.Scambio;

namespace IntegrazioneSdk
{
    /// <summary>
    /// Classe per la definizione dei metodi di integrazione per la fatturazione elettronica
    /// </summary>
    public partial class ClsIntegrazioneSdk
    {

        #region Utilità--------------------------------------------------------------------------------------------------------

        #region funzioni di conversione---------------------------------------------------------------------------------------
        
        /// <summary>
        /// Funzione che permette di creare un'oggetto AnagraficaType in seguito ai dati pervenuti
        /// </summary>
        /// <param name="denominazione">impresa</param>
        /// <param name="nome">nome della persona</param>
        /// <param name="cognome">cognome della persona</param>
        /// <param name="titolo">titolo di contatto</param>
        /// <param name="codEori">codice eori</param>
        /// <param name="a">oggetto in cui inserire l'anagrafica</param>
        /// <param name="strErrore">messaggio di errore</param>
        /// <returns>True o false in caso di riuscita o meno</returns>
        private bool CreazioneAnagraficaType(string denominazione, string nome, string cognome, string titolo, string codEori, 
                                                ref FattElettr.AnagraficaType a, ref string strErrore)
        {
            try
            {
                // The flags record which name parts are present, so the choice arrays can be sized
                // exactly to iTot before they are filled.
                bool bDenominazione = false,
                    bNome = false,
                    bCognome = false;
                short iTot = 0;

                if (!string.IsNullOrEmpty(denominazione))
                {
                    bDenominazione = true;
                    iTot++;
                }
                if (!string.IsNullOrEmpty(nome))
                {
                    bNome = true;
                    iTot++;
                }
                if (!string.IsNullOrEmpty(cognome))
                {
                    bCognome = true;
                    iTot++;
                }

                // If all three name parts are empty, ItemsElementName and Items are left as they
                // were on the object passed in.
                if (iTot > 0)
                {
                    int iElem = 0;
                    a.ItemsElementName = new FattElettr.ItemsChoiceType3[iTot];
                    a.Items = new string[iTot];

                    // The fixed order is Denominazione, then Nome, then Cognome.
                    // ItemsElementName[k] names the element that holds Items[k], so the two arrays
                    // must be filled in step. For example, if only nome and cognome are given,
                    // iTot is 2, giving Nome at index 0 and Cognome at index 1.
                    if (bDenominazione)
                    {
                        a.ItemsElementName[iElem] = FattElettr.ItemsChoiceType3.Denominazione;
                        a.Items[iElem] = denominazione;
                        iElem++;
                    }
                    if (bNome)
                    {
                        a.ItemsElementName[iElem] = FattElettr.ItemsChoiceType3.Nome;
                        a.Items[iElem] = nome;
                        iElem++;
                    }
                    if (bCognome)
                    {
                        a.ItemsElementName[iElem] = FattElettr.ItemsChoiceType3.Cognome;
                        a.Items[iElem] = cognome;
                        iElem++;
                    }
                }

                // Only the title is trimmed and reduced to basic characters. The name parts and
                // codEori are copied exactly as they are.
                if (!string.IsNullOrEmpty(titolo))
                    a.Titolo = ClsIntegrazioneSdk.SetToBasicLatin(titolo.Trim());

                // codEori is assigned even when it is null or empty.
                a.CodEORI = codEori;

                return true;
            }
            catch (Exception exc)
            {
                strErrore = exc.Message;
                return false;
            }

        }
        
        /// <summary>
        /// Funzione per la gestione dei documenti correlati degli articoli
        /// </summary>
        /// <param name="oIn">Oggetto di documento correlato già precompilato</param>
        /// <param name="oOut">Oggetto di documento correlato recuperato dalle informazioni contenute in input</param>
        /// <param name="strErrore">messaggio di errore</param>
        /// <returns>True o False in base alla riuscita o meno.</returns>
        private bool CreazioneDocumentiCorrelati(FattElettrScambio.DatiDocumentiCorrelatiType[] oIn,
                                                    ref FattElettr.DatiDocumentiCorrelatiType[] oOut, ref string strErrore)
        {
            try
            {
                int i;

                //se non ci sono informazioni utili esce dalla funzione
                if (oIn == null)
                {
                    oOut = null;
                    return true;
                }

                // The output has one entry per input entry, in the same order. A null input
                // produces a null output and still counts as success.
                oOut = new FattElettr.DatiDocumentiCorrelatiType[oIn.Length];
                for (i = 0; i < oIn.Length; i++)
                {
                    oOut[i] = new FattElettr.DatiDocumentiCorrelatiType();
                    // The line references are copied element by element into a new array, so the
                    // output does not share the input's array.
                    if (oIn[i].RiferimentoNumeroLinea != null)
                    {
                        oOut[i].RiferimentoNumeroLinea = new string[oIn[i].RiferimentoNumeroLinea.Length];
                        for (int j = 0; j < oIn[i].RiferimentoNumeroLinea.Length; j++)
                            oOut[i].RiferimentoNumeroLinea[j] = oIn[i].RiferimentoNumeroLinea[j];
                    }
                    oOut[i].IdDocumento = oIn[i].IdDocumento;
                    // Data is copied only when DataSpecified is set. Otherwise the output keeps
                    // its default date and a false DataSpecified.
                    if (oIn[i].DataSpecified)
                    {
                        oOut[i].DataSpecified = true;
                        oOut[i].Data = oIn[i].Data;
                    }
                    oOut[i].NumItem = oIn[i].NumItem;
                    oOut[i].CodiceCommessaConvenzione = oIn[i].CodiceCommessaConvenzione;
                    oOut[i].CodiceCUP = oIn[i].CodiceCUP;
                    oOut[i].CodiceCIG = oIn[i].CodiceCIG;
                }

                return true;
            }
            catch (Exception exc)
            {
                strErrore = exc.Message;
                return false;
            }
        }


        /// <summary>
        /// Funzione che permette di rimuovere i caratteri speciali di una stringa e restituirla senza questi caratteri
        /// </summary>
        /// <param name="s">Stringa contenente i caratteri</param>
        /// <returns>Stringa ripulita dai caratteri speciali</returns>
        private static string SetToBasicLatin(string s)
        {
            // A null input gives null. Any other input keeps its length, because every character
            // is replaced one for one.
            if (s == null)
                return null;
            int len = s.Length;
            char[] sCharArray = s.ToCharArray();

            for (int i = 0; i < len; i++)
            {
                // Characters from 32 to 127 pass through untouched. Anything outside that range is
                // either mapped to the unaccented letter listed below or turned into a space.
                if (sCharArray[i] < 32 || sCharArray[i] > 127)
                {
                    switch (sCharArray[i])
                    {
                        case (char)192:
                        case (char)193:
                        case (char)194:
                        case (char)195:
                        case (char)196:
                        case (char)197:
                            sCharArray[i] = 'A';
                            break;

                        case (char)199:
                            sCharArray[i] = 'C';
                            break;

                        case (char)200:
                        case (char)201:
                        case (char)202:
                        case (char)203:
                            sCharArray[i] = 'E';
                            break;

                        case (char)204:
                        case (char)205:
                        case (char)206:
                        case (char)207:
                            sCharArray[i] = 'I';
                            break;

                        case (char)208:
                            sCharArray[i] = 'D';
                            break;

                        case (char)209:
                            sCharArray[i] = 'N';
                            break;

                        case (char)210:
                        case (char)211:
                        case (char)212:
                        case (char)213:
                        case (char)214:
                            sCharArray[i] = 'O';
                            break;

                        case (char)217:
                        case (char)218:
                        case (char)219:
                        case (char)220:
                            sCharArray[i] = 'U';
                            break;

                        case (char)224:
                        case (char)225:
                        case (char)226:
                        case (char)227:
                        case (char)228:
                        case (char)229:
                            sCharArray[i] = 'a';
                            break;

                        case (char)232:
                        case (char)233:
                        case (char)234:
                        case (char)235:
                            sCharArray[i] = 'e';
                            break;

                        case (char)236:
                        case (char)237:
                        case (char)238:
                        case (char)239:
                            sCharArray[i] = 'i';
                            break;

                        case (char)241:
                            sCharArray[i] = 'n';
                            break;

                        case (char)242:
                        case (char)243:
                        case (char)244:
                        case (char)245:
                        case (char)246:
                            sCharArray[i] = 'o';
                            break;

                        case (char)249:
                        case (char)250:
                        case (char)251:
                        case (char)252:
                            sCharArray[i] = 'u';
                            break;

                        // Control characters and every unlisted code become a space, which keeps
                        // the string the same length.
                        default:
                            sCharArray[i] = ' ';
                            break;
                    }
                }
            }

            string strret = "";
            strret = new String(sCharArray);

            return strret;
        }

        //Funzioni di Conversione------------------------------------------------------------------------------

        /// <summary>
        /// Funzione di conversione dell'oggetto FormatoTrasmissioneType
        /// </summary>
        /// <param name="s">Stringa di input</param>
        /// <param name="o">Recupero valore oggetto tramite Enum</param>
        /// <returns>True o False in funzione che il valore in input è perveunuto</returns>
        bool ConvertStringToFormatoTrasmissioneType(string s, ref FattElettr.FormatoTrasmissioneType o)
        {
            // The match is the exact, case-sensitive enum member name. When there is no match, o
            // is left unchanged and false is returned, with no error message.
            int i, iMax;

            i = 0;
            iMax = Enum.GetValues(typeof(FattElettr.FormatoTrasmissioneType)).Length;
            for (; i < iMax; i++)
            {
                if (((FattElettr.FormatoTrasmissioneType[])Enum.GetValues(typeof(FattElettr.FormatoTrasmissioneType)))[i].ToString() == s)
                {
                    o = ((FattElettr.FormatoTrasmissioneType[])Enum.GetValues(typeof(FattElettr.FormatoTrasmissioneType)))[i];
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Funzione di conversione dell'oggetto RegimeFiscaleType
        /// </summary>
        /// <param name="s">Stringa di input</param>
        /// <param name="o">Recupero valore oggetto tramite Enum</param>
        /// <returns>True o False in funzione che il valore in input è perveunuto</returns>
        bool ConvertStringToFormatoRegimeFiscaleType(string s, ref FattElettr.RegimeFiscaleType o)
        {
            int i, iMax;

            i = 0;
            iMax = Enum.GetValues(typeof(FattElettr.RegimeFiscaleType)).Length;
            for (; i < iMax; i++)
            {
                if (((FattElettr.RegimeFiscaleType[])Enum.GetValues(typeof(FattElettr.RegimeFiscaleType)))[i].ToString() == s)
                {
                    o = ((FattElettr.RegimeFiscaleType[])Enum.GetValues(typeof(FattElettr.RegimeFiscaleType)))[i];
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Funzione di conversione dell'oggetto SocioUnicoType
        /// </summary>
        /// <param name="s">Stringa di input</param>
        /// <param name="o">Recupero valore oggetto tramite Enum</param>
        /// <returns>True o False in funzione che il valore in input è perveunuto</returns>
        bool ConvertStringToFormatoSocioUnicoType(string s, ref FattElettr.SocioUnicoType o)
        {
            int i, iMax;

            i = 0;
            iMax = Enum.GetValues(typeof(FattElettr.SocioUnicoType)).Length;
            for (; i < iMax; i++)
            {
                if (((FattElettr.SocioUnicoType[])Enum.GetValues(typeof(FattElettr.SocioUnicoType)))[i].ToString() == s)
                {
                    o = ((FattElettr.SocioUnicoType[])Enum.GetValues(typeof(FattElettr.SocioUnicoType)))[i];
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Funzione di conversione dell'oggetto StatoLiquidazioneType
        /// </summary>
        /// <param name="s">Stringa di input</param>
        /// <param name="o">Recupero valore oggetto tramite Enum</param>
        /// <returns>True o False in funzione che il valore in input è perveunuto</returns>
        bool ConvertStringToStatoLiquidazioneUnicoType(string s, ref FattElettr.StatoLiquidazioneType o)
        {
            int i, iMax;

            i = 0;
            iMax = Enum.GetValues(typeof(FattElettr.StatoLiquidazioneType)).Length;
            for (; i < iMax; i++)
            {
                if (((FattElettr.StatoLiquidazioneType[])Enum.GetValues(typeof(FattElettr.StatoLiquidazioneType)))[i].ToString() == s)
                {
                    o = ((FattElettr.StatoLiquidazioneType[])Enum.GetValues(typeof(FattElettr.StatoLiquidazioneType)))[i];
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Funzione di conversione dell'oggetto TipoDocumentoType
        /// </summary>
        /// <param name="s">Stringa di input</param>
        /// <param name="o">Recupero valore oggetto tramite Enum</param>
        /// <param name="strErrore">Messaggio di Errore</param>
        /// <returns>True o False in funzione che il valore in input è perveunuto</returns>
        bool TipoDocumento(string s, ref FattElettr.TipoDocumentoType o, ref string strErrore)
        {
            try
            {
                ///prendo l'oggetto equivalente della fattura elettronica
                GestoreFramework.ClsFE_TipoDocumento beTd = GestoreFramework.ClsFE_TipoDocumento.GetByCodGestionale(s);

                // The two error kinds differ. This one means s has no row in the table, while the
                // one further down means the row exists but its CodFE is not a valid enum name.
                if (beTd == null)
                {
                    strErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.TipoDocumentoType, s);
                    return false;
                }

                int i, iMax;

                i = 0;
                iMax = Enum.GetValues(typeof(FattElettr.TipoDocumentoType)).Length;
                for (; i < iMax; i++)
                {
                    if (((FattElettr.TipoDocumentoType[])Enum.GetValues(typeof(FattElettr.TipoDocumentoType)))[i].ToString() == beTd.CodFE)
                    {
                        o = ((FattElettr.TipoDocumentoType[])Enum.GetValues(typeof(FattElettr.TipoDocumentoType)))[i];
                        return true;
                    }
                }

                strErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.TipoDocumentoTypeNonConform, s, beTd.CodFE);

                return false;
            }
            catch (Exception exc)
            {
                strErrore = exc.Message;
                return false;
            }
        }


        /// <summary>
        /// Funzione di conversione dell'oggetto TipoRitenutaType
        /// </summary>
        /// <param name="s">Stringa di input</param>
        /// <param name="o">Recupero valore oggetto tramite Enum</param>
        /// <param name="strErrore">Messaggio di Errore</param>
        /// <returns>True o False in funzione che il valore in input è perveunuto</returns>
        bool TipoRitenuta(string s, ref FattElettr.TipoRitenutaType o, ref string strErrore)
        {
            try
            {
                ///prendo l'oggetto equivalente della fattura elettronica
                GestoreFramework.ClsFE_TipoRitenuta beTR = GestoreFramework.ClsFE_TipoRitenuta.GetByCodGestionale(s);

                if (beTR == null)
                {
                    strErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.TipoRitenutaType, s);
                    return false;
                }

                int i, iMax;

                i = 0;
                iMax = Enum.GetValues(typeof(FattElettr.TipoRitenutaType)).Length;
                for (; i < iMax; i++)
                {
                    if (((FattElettr.TipoRitenutaType[])Enum.GetValues(typeof(FattElettr.TipoRitenutaType)))[i].ToString() == beTR.CodFE)
                    {
                        o = ((FattElettr.TipoRitenutaType[])Enum.GetValues(typeof(FattElettr.TipoRitenutaType)))[i];
                        return true;
                    }
                }

                strErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.TipoRitenutaTypeNonConform, s, beTR.CodFE);

                return false;
            }
            catch (Exception exc)
            {
                strErrore = exc.Message;
                return false;
            }
        }


        /// <summary>
        /// Funzione di conversione dell'oggetto CausalePagamentoType
        /// </summary>
        /// <param name="s">Stringa di input</param>
        /// <param name="o">Recupero valore oggetto tramite Enum</param>
        /// <param name="strErrore">Messaggio di Errore</param>
        /// <returns>True o False in funzione che il valore in input è perveunuto</returns>
        bool CausalePagamento(string s, ref FattElettr.CausalePagamentoType o, ref string strErrore)
        {
            try
            {
                ///prendo l'oggetto equivalente della fattura elettronica
                GestoreFramework.ClsFE_CausalePagamento beCp = GestoreFramework.ClsFE_CausalePagamento.GetByCodGestionale(s);

                if (beCp == null)
                {
                    strErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.CausalePagamentoType, s);
                    return false;
                }

                int i, iMax;

                i = 0;
                iMax = Enum.GetValues(typeof(FattElettr.CausalePagamentoType)).Length;
                for (; i < iMax; i++)
                {
                    if (((FattElettr.CausalePagamentoType[])Enum.GetValues(typeof(FattElettr.CausalePagamentoType)))[i].ToString() == beCp.CodFE)
                    {
                        o = ((FattElettr.CausalePagamentoType[])Enum.GetValues(typeof(FattElettr.CausalePagamentoType)))[i];
                        return true;
                    }
                }

                strErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.CausalePagamentoTypeNonConform, s, beCp.CodFE);

                return false;
            }
            catch (Exception exc)
            {
                strErrore = exc.Message;
                return false;
            }
        }


        /// <summary>
        /// Funzione di conversione dell'oggetto TipoCassaType
        /// </summary>
        /// <param name="s">Stringa di input</param>
        /// <param name="o">Recupero valore oggetto tramite Enum</param>
        /// <param name="strErrore">Messaggio di Errore</param>
        /// <returns>True o False in funzione che il valore in input è perveunuto</returns>
        bool TipoCassaPrevidenziale(string s, ref FattElettr.TipoCassaType o, ref string strErrore)
        {
            try
            {
                ///prendo l'oggetto equivalente della fattura elettronica
                GestoreFramework.ClsFE_TipoCassa beTc = GestoreFramework.ClsFE_TipoCassa.GetByCodGestionale(s);

                if (beTc == null)
                {
                    strErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.TipoCassaType, s);
                    return false;
                }

                int i, iMax;

                i = 0;
                iMax = Enum.GetValues(typeof(FattElettr.TipoCassaType)).Length;
                for (; i < iMax; i++)
                {
                    if (((FattElettr.TipoCassaType[])Enum.GetValues(typeof(FattElettr.TipoCassaType)))[i].ToString() == beTc.CodFE)
                    {
                        o = ((FattElettr.TipoCassaType[])Enum.GetValues(typeof(FattElettr.TipoCassaType)))[i];
                        return true;
                    }
                }

                strErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.TipoCassaTypeNonConform, s, beTc.CodFE);

                return false;
            }
            catch (Exception exc)
            {
                strErrore = exc.Message;
                return false;
            }
        }

        
        /// <summary>
        /// Funzione di conversione dell'oggetto NaturaType
        /// </summary>
        /// <param name="s">Stringa di input</param>
        /// <param name="o">Recupero valore oggetto tramite Enum</param>
        /// <param name="strErrore">Messaggio di Errore</param>
        /// <returns>True o False in funzione che il valore in input è perveunuto</returns>
        bool Natura(string s, ref FattElettr.NaturaType o, ref string strErrore)
        {
            try
            {
                ///prendo l'oggetto equivalente della fattura elettronica
                GestoreFramework.ClsFE_Natura beN = GestoreFramework.ClsFE_Natura.GetByCodGestionale(s);

                if (beN == null)
                {
                    strErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.NaturaType, s);
                    return false;
                }

                int i, iMax;

                i = 0;
                iMax = Enum.GetValues(typeof(FattElettr.NaturaType)).Length;
                for (; i < iMax; i++)
                {
                    if (((FattElettr.NaturaType[])Enum.GetValues(typeof(FattElettr.NaturaType)))[i].ToString() == beN.CodFE)
                    {
                        o = ((FattElettr.NaturaType[])Enum.GetValues(typeof(FattElettr.NaturaType)))[i];
                        return true;
                    }
                }

                strErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.NaturaTypeNonConform, s, beN.CodFE);

                return false;
            }
            catch (Exception exc)
            {
                strErrore = exc.Message;
                return false;
            }
        }


        /// <summary>
        /// Funzione di conversione dell'oggetto CondizioniPagamentoType
        /// </summary>
        /// <param name="s">Stringa di input</param>
        /// <param name="o">Recupero valore oggetto tramite Enum</param>
        /// <param name="strErrore">Messaggio di Errore</param>
        /// <returns>True o False in funzione che il valore in input è perveunuto</returns>
        bool CondizioniPagamento(string s, ref FattElettr.CondizioniPagamentoType o, ref string strErrore)
        {
            try
            {
                ///prendo l'oggetto equivalente della fattura elettronica
                GestoreFramework.ClsFE_CondizioniPagamento beCp = GestoreFramework.ClsFE_CondizioniPagamento.GetByCodGestionale(s);

                if (beCp == null)
                {
                    strErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.CondizioniPagamentiType, s);
                    return false;
                }

                int i, iMax;

                i = 0;
                iMax = Enum.GetValues(typeof(FattElettr.CondizioniPagamentoType)).Length;
                for (; i < iMax; i++)
                {
                    if (((FattElettr.CondizioniPagamentoType[])Enum.GetValues(typeof(FattElettr.CondizioniPagamentoType)))[i].ToString() == beCp.CodFE)
                    {
                        o = ((FattElettr.CondizioniPagamentoType[])Enum.GetValues(typeof(FattElettr.CondizioniPagamentoType)))[i];
                        return true;
                    }
                }

                strErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.CondizioniPagamentiTypeNonConform, s, beCp.CodFE);

                return false;
            }
            catch (Exception exc)
            {
                strErrore = exc.Message;
                return false;
            }
        }


        /// <summary>
        /// Funzione di conversione dell'oggetto ModalitaPagamentoType
        /// </summary>
        /// <param name="s">Stringa di input</param>
        /// <param name="o">Recupero valore oggetto tramite Enum</param>
        /// <param name="strErrore">Messaggio di Errore</param>
        /// <returns>True o False in funzione che il valore in input è perveunuto</returns>
        bool ModalitaPagamento(string s, ref FattElettr.ModalitaPagamentoType o, ref string strErrore)
        {
            try
            {
                ///prendo l'oggetto equivalente della fattura elettronica
                GestoreFramework.ClsFE_ModalitaPagamento beMp = GestoreFramework.ClsFE_ModalitaPagamento.GetByCodGestionale(s);

                if (beMp == null)
                {
                    strErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ModalitaPagamentiType, s);
                    return false;
                }

                int i, iMax;

                i = 0;
                iMax = Enum.GetValues(typeof(FattElettr.ModalitaPagamentoType)).Length;
                for (; i < iMax; i++)
                {
                    if (((FattElettr.ModalitaPagamentoType[])Enum.GetValues(typeof(FattElettr.ModalitaPagamentoType)))[i].ToString() == beMp.CodFE)
                    {
                        o = ((FattElettr.ModalitaPagamentoType[])Enum.GetValues(typeof(FattElettr.ModalitaPagamentoType)))[i];
                        return true;
                    }
                }

                strErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ModalitaPagamentiTypeNonConform, s, beMp.CodFE);

                return false;
            }
            catch (Exception exc)
            {
                strErrore = exc.Message;
                return false;
            }
        }


        #endregion

        #region funzioni di formattazione-------------------------------------------------------------------------------------
        /// <summary>
        /// value must be a boxed decimal, or the cast throws InvalidCastException. The number is
        /// formatted and parsed back with it-IT, whatever the culture of the thread.
        /// </summary>
        private decimal FormattazioneDecimaliPuntoSepMigliaia(Object value, short numDecimali)
        {
            ///creo una stringa con il numero di decimali
            String strFormatIn = @"#." + new String('0', numDecimali);

            //converto in stringa il valore di input
            string sVal = ((decimal)value).ToString(strFormatIn, new System.Globalization.CultureInfo("it-IT"));

            //converto nuovamente con il formato del paese Italia
            return Convert.ToDecimal(sVal, new System.Globalization.CultureInfo("it-IT"));
        }
        #endregion

        #region gestione progressivi------------------------------------------------------------------------------------------
        /// <summary>
        /// Funzione generica per la ricerca dell'alfanumerico successivo a quello in input
        /// </summary>
        /// <param name="valore">Valore di Input</param>
        /// <param name="strErrore">Messaggio di Errore</param>
        /// <returns>True o False in funzione della riuscita o meno della funzione</returns>
        private bool FindNextProgressivo(ref string valore, ref string strErrore)
        {
            try
            {
                // "Z" is the only value that wraps around. The caller reads a resulting "0" as the
                // signal to carry into the next position.
                if (valore == "Z")
                {
                    valore = "0";
                    return true;
                }

                // This is a linear scan over the allowed characters. A value not in the list falls
                // through and is reported as out of range.
                for (int i = 0; i < valoriProgrAmmessi.Length; i++)
                {
                    if (valoriProgrAmmessi[i] == valore)
                    {
                        valore = valoriProgrAmmessi[i + 1];
                        return true;
                    }
                }

                strErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ValoreIngressoOutOfIndex, valore);

                return false;
            }
            catch (Exception exc)
            {
                strErrore = exc.Message;
                return false;
            }
        }


        /// <summary>
        /// Funzione per la ricerca del progressivo successivo
        /// </summary>
        /// <param name="valorePartenza">Valore di input</param>
        /// <param name="valoreFinale">Valore di Output</param>
        /// <param name="strErrore">Messaggio di Errore</param>
        /// <returns>True o False in base alla riuscita o meno della funzione.</returns>
        private bool GetProgressivoFatturaElettronica(string valorePartenza, ref string valoreFinale, ref string strErrore)
        {
            // If valorePartenza is empty, the loop never runs and valoreFinale is returned
            // unchanged. If it is null, Length throws, and the catch turns that into a false
            // result.
            try
            {
                string stringa = "";
                string valoreCopia = "";
                // Works like an odometer, starting from the rightmost character. Each character is
                // advanced with FindNextProgressivo, and "Z" wraps to "0". A wrap is the only case
                // that carries into the character on its left. For example, in "0001Z" the last
                // character wraps, giving "00010" for the next pass, and then the "1" is advanced
                // to whatever follows it in valoriProgrAmmessi.
                for (int i = valorePartenza.Length - 1; i >= 0; i--)
                {
                    // The result is rebuilt from scratch on every pass: the unchanged prefix, then
                    // the advanced character, then the suffix that was already processed.
                    valoreFinale = "";
                    stringa = valorePartenza.Substring(i, 1);
                    if (!FindNextProgressivo(ref stringa, ref strErrore))
                        return false;

                    if (i != 0)
                        valoreFinale = valorePartenza.Substring(0, i);
                    valoreFinale = valoreFinale == "" ? stringa : valoreFinale + stringa;
                    if (i != valorePartenza.Length - 1)
                    {
                        valoreCopia = valorePartenza.Substring(i + 1, valorePartenza.Length - 1 - i);
                        valoreFinale = valoreFinale == "" ? valoreCopia : valoreFinale + valoreCopia;
                    }

                    // A character that did not wrap ends the carry. A wrapped one feeds the
                    // partial result back in as the new input, so the next pass works on the
                    // already updated string.
                    if (stringa != "0")
                    {
                        break;
                    }
                    else
                    {
                        valorePartenza = valoreFinale;
                    }
                }

                // Five characters that all wrapped to "0" means the whole sequence has been used
                // up, so no further code is issued.
                if (valoreFinale == "00000")
                {
                    strErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ValoreNumericoOutOfIndex);
                    return false;
                }

                return true;
            }
            catch (Exception exc)
            {
                strErrore = exc.Message;
                return false;
            }
        }


        /// <summary>
        /// Funzioe per la gestione del progressivo invio in fase di creazione della fattura elettronica
        /// </summary>
        /// <param name="dittaImprontaInf">Ditta di Database</param>
        /// <param name="par">Oggetto Parametri di Fatturazione Elettronica</param>
        /// <param name="strErrore">Messaggio di Errore</param>
        /// <returns>True o False in base alla riuscita oo meno della funzione.</returns>
        private bool GestioneProgressivoInvio(string dittaImprontaInf, GestoreFramework.ClsFE_Parametri par, ref string progressivo,
                                                ref string strErrore)
        {
            try
            {
                ///prendo il valore di partenza del progressivo di invio
                string valorePartenza = par.ProgressivoInvio;
                string valoreFinale = null;

                ///prendo il valore finale
                if (!GetProgressivoFatturaElettronica(valorePartenza, ref valoreFinale, ref strErrore))
                    return false;

                GestoreFramework.ClsFE_Parametri parTmp = null;
                if (!GetParametri(dittaImprontaInf, ref parTmp, ref strErrore))
                    return false;

                // The parameters are read again from the database and compared case-insensitively
                // with the copy the caller passed in. If the stored sequence code changed in
                // between, the update is refused rather than overwriting it.
                if (valorePartenza.ToLower() != parTmp.ProgressivoInvio.ToLower())
                {
                    strErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ProgressivoInvioChangeDittaEroDate);
                    return false;
                }
                    

                // The new code is stored before it is handed back. When this step fails,
                // progressivo keeps its previous value.
                if (!par.AggiornaProgressivo(valoreFinale, ref par, ref strErrore))
                    return false;

                progressivo = valoreFinale;

                return true;
            }
            catch (Exception exc)
            {
                strErrore = exc.Message;
                return false;
            }
        }

        #endregion
        #endregion

        #region SDK------------------------------------------------------------------------------------------------------------        
        ///<summary>
        /// Richiama la console di fatturazione elettronica passando la ditta.
        /// Funzione di entrata in console per SDK con la Login già effettuata
        /// </summary>
        /// <param name="filtriFe">Filtri da passare per l'apertura della console di fatturazione elettronica con filtri specifici</param>
        /// <param name="bNewThread">Apre la console con un thread la console resta aperta anche dopo la chiusura del mondo chiamante</param>
        public static bool SDK_ConsolleFatturazioneElettronica(List<Utility.ClsFiltroFatturaElettronica> filtriFe, bool bNewThread)
        {
            try
            {
                // The login check and the two module licence checks both run before any form
                // opens. Each failure reports its message and returns false.
                if (!IntegrazioneXML.ChekDittaLogin()) { return false; }

                GestoreFramework.ClsSecurity sec = new GestoreFramework.ClsSecurity(null);
                string sError;
                if (!sec.IsComputerAbilitatoModulo(Utility.ClsStrutture.enumModuli.BF06_FATTURA_ELETTRONICA))
                {
                    sError = Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.ModuloAggiuntivoNonAbilitato, sec.GetNomeModuloFromId(Utility.ClsStrutture.enumModuli.BF06_FATTURA_ELETTRONICA));
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(null, "", sError, Utility.ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                }
                if (!sec.IsComputerAbilitatoModulo(Utility.ClsStrutture.enumModuli.Core))
                {
                    sError = Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.ModuloAggiuntivoNonAbilitato, sec.GetNomeModuloFromId(Utility.ClsStrutture.enumModuli.Core));
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(null, "", sError, Utility.ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                }

                // With bNewThread the console runs on its own thread, and the method returns true
                // right away without waiting for the form to close.
                if (bNewThread)
                {
                    System.Threading.ThreadStart ts = delegate()
                    {
                        TelerikWinFormGriglie.frm_FE_Consolle frm_FE_Consolle1 = new TelerikWinFormGriglie.frm_FE_Consolle(filtriFe);
                        frm_FE_Consolle1.ShowDialog();
                    };

                    System.Threading.Thread t = new System.Threading.Thread(ts);
                    // Windows Forms dialogs need a single-threaded apartment, so this must be set
                    // before Start.
                    t.SetApartmentState(System.Threading.ApartmentState.STA);
                    t.Start();
                }
                else
                {
                    TelerikWinFormGriglie.frm_FE_Consolle frm_FE_Consolle = new TelerikWinFormGriglie.frm_FE_Consolle(filtriFe);
                    frm_FE_Consolle.ShowDialog();
                }



                return true;
            }
            catch (System.Exception)
            {
                return false;
            }

        }

        #region Archiviazione Istituzionale ANcora in fase di Sviluppo

        ///<summary>
        ///Invia al server Documentale direttamente i documenti contenuti in pathCartella aggiungendoli a quelli presenti sul server.
        ///Se la ditta del campo CodiceDittaImpInf a null la funzione utilizzerà la ditta memorizzata nella proprietà del controllo M (da utilizzare se è attivo il login)
        ///</summary>
        ///<param name="pathCartella">String</param>
        ///<param name="bCancellaFileDaArchiviare">Boolean</param>
        ///<param name="bApriAutomaticamenteFileDiLog">Boolean</param>
        ///<param name="bVisMsgArchTerminata">Boolean</param>
        ///<param name="nomeFileAssolutoLog">String</param>
        ///<param name="CodiceDittaImpInf">String</param>
        public static bool SDKXML_ArchiviazioneFatturazioneElettronica(string pathCartella, bool bCancellaFileDaArchiviare, bool bApriAutomaticamenteFileDiLog, bool bVisMsgArchTerminata
                                                            , string nomeFileAssolutoLog, string CodiceDittaImpInf, bool bSovrascrivi, string PathFileFattureElettroniche)
        {
            try
            {
                if (!IntegrazioneXML.ChekDittaLogin()) { return false; }

                GestoreFramework.ClsSecurity sec = new GestoreFramework.ClsSecurity(null);
                string sError;
                if (!sec.IsComputerAbilitatoModulo(Utility.ClsStrutture.enumModuli.BF06_FATTURA_ELETTRONICA))
                {
                    sError = Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.ModuloAggiuntivoNonAbilitato, sec.GetNomeModuloFromId(Utility.ClsStrutture.enumModuli.BF06_FATTURA_ELETTRONICA));
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(null, "", sError, Utility.ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                }
                if (!sec.IsComputerAbilitatoModulo(Utility.ClsStrutture.enumModuli.Core))
                {
                    sError = Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.ModuloAggiuntivoNonAbilitato, sec.GetNomeModuloFromId(Utility.ClsStrutture.enumModuli.Core));
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(null, "", sError, Utility.ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                }


                string strErrore = "";
                bool bEsitoAllineamenti = false;
                List<object> lstRicTipDoc = new List<object>();
                // A failure is shown to the user here, and nothing is thrown. The log file is
                // opened afterwards in either case, whatever the result.
                if (!PRIRITORGestoreXML.ClsXml.ArchiviazioneFatturazioneElettronicaTramiteXml(pathCartella, bCancellaFileDaArchiviare, nomeFileAssolutoLog, CodiceDittaImpInf, ref strErrore, ref lstRicTipDoc, bSovrascrivi, PathFileFattureElettroniche))
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(null, "", strErrore, Utility.ClsStrutture.enumTipoErrore.ERRORE);
                    bEsitoAllineamenti = false;
                }
                else
                {
                    if (bVisMsgArchTerminata)
                    {
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(null, "", Utility.clsErrori.enumTipoErrore.Operazione_Completata, Utility.ClsStrutture.enumTipoErrore.Messaggio);
                    }
                    bEsitoAllineamenti = true;
                }

                // The log viewer opens whether archiving succeeded or failed, so
                // nomeFileAssolutoLog should point to a file that is readable in both cases.
                if (bApriAutomaticamenteFileDiLog)
                {
                    TelerikWinFormGriglie.frm_VisualizzaFile frm_VisualizzaFile1 = new TelerikWinFormGriglie.frm_VisualizzaFile(nomeFileAssolutoLog);
                    frm_VisualizzaFile1.ShowDialog();
                }

                return bEsitoAllineamenti;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Effettua il download del file del Docuemnto Arhivivato sul server Documentale in pathDoc specificato in input in modo da evitare i problemi con 
        /// la memorizzazione del documento in stream.
        /// </summary>
        /// <param name="busSalvataggioSDK">Informazioni necessarie recuperati da SDKGetInfoBusSalvataggio</param>
        /// <param name="PathDoc">Percorso ove depositare il documento da archiviare</param>
        /// <param name="ListaNomeFile">Lista dei nomi file dei documenti recuperati dal server</param>
        /// <param name="MsgError">Messaggio di Errore</param>
        public bool SDKDownloadDocumentiArchiviati(ClsBusSalvataggio busSalvataggioSDK, string PathDoc, out List<string> ListaNomeFile, out string MsgError)
        {
            // The out parameters are set before the try, so callers always get a list and a
            // message even when an exception occurs.
            ListaNomeFile = new List<string>();
            MsgError = String.Empty;
            try
            {
                //ottengo i dati necessari per i tipi documento.
                bool bOk = true;
                String utenteBus = busSalvataggioSDK.UtenteBUS;
                String dittaBus = busSalvataggioSDK.DittaBUS;

                GestoreFramework.ClsDocumento doc = new GestoreFramework.ClsDocumento(null);
                ClsIntegrazioneSdk intSdk = new ClsIntegrazioneSdk();
                ///eseguo la login
                if (intSdk.Login(utenteBus, busSalvataggioSDK.AziendaBus, dittaBus))
                {
                    GestoreFramework.ClsInfoBus BusSalvataggioTMP = SetBusSalvataggio(busSalvataggioSDK);
                    doc.BusSalvataggio = BusSalvataggioTMP;
                    // Serie and Registro are taken from the mapping check and copied back into the
                    // bus object before the document search runs.
                    bOk = doc.ControllaMappatura(doc.BusSalvataggio, false, out MsgError);
                    if (bOk)
                    {
                        BusSalvataggioTMP.Serie = doc.BusSalvataggio.Serie;
                        BusSalvataggioTMP.Registro = doc.BusSalvataggio.Registro;
                        doc.BusSalvataggio = BusSalvataggioTMP;
                        GestoreFramework.ClsParametri par = GestoreFramework.ClsParametri.GetRecordParametri();
                        // Without an attachments category in the general parameters, nothing can
                        // be searched, so the method stops here.
                        if (!par.idCategoriaAllegati.HasValue)
                        {
                            MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.FileParametriNoidCategoriaFE);
                            return false;
                        }
                        // The dictionary keys are categories and its values are document ids. Each
                        // document is downloaded into PathDoc, and the file name it received is
                        // collected.
                        Dictionary<int, List<int>> dicCategoriaTipDoc = doc.BusSalvataggio.GetRicercaDocumenti(true, false, false, par.idCategoriaAllegati.Value);
                        foreach (KeyValuePair<int, List<int>> keyPairValue in dicCategoriaTipDoc)
                        {
                            foreach (int doc1 in keyPairValue.Value)
                            {
                                GestoreFramework.ClsDocumento documento = GestoreFramework.ClsDocumento.GetDocumentoById(keyPairValue.Key, doc1);
                                String docNomeFile = "";
                                documento.DowloadFileInPath(PathDoc, out docNomeFile);
                                ListaNomeFile.Add(docNomeFile);
                            }
                        }
                    }
                }
                else
                {
                    MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.LoginNotDone);
                    return false;
                }

                // A failed mapping check returns false with an empty list. In that case
                // MsgError carries whatever ControllaMappatura wrote.
                return bOk;
            }
            catch (System.Exception exc)
            {
                MsgError = exc.Message;
                return false;
            }
        }
        /// <summary>
        /// Estrae il file di origine da un file firmato: utilizzato per archiviare SDIOutputFile = File Controfirmato/Originale, Anagrafica = File Controfirmato/Originale, FE notifiche = file firmato così com'è
        /// </summary>
        /// <param name="pathFileFirmatoAbs">Path File Firmato Assoluto</param>
        /// <param name="pathFileDaArchiviareAbs">File da Archiviare Assoluto</param>
        /// <param name="errore">Messaggio di Errore</param>
        /// <returns>True o False in funzione della riuscita o meno della funzione.</returns>
        public bool SDK_EstraiFileOriginarioDaFileFirmato(String pathFileFirmatoAbs, ref String pathFileDaArchiviareAbs, ref String errore)
        {
            try
            {
                ///prendo l'estensione del file firmato
                String estensioneFileFirmato = "";
                GestoreFiles.ClsGestoreFiles.TrovaEstensione(pathFileFirmatoAbs, ref estensioneFileFirmato);

                estensioneFileFirmato = estensioneFileFirmato.ToLower();


                // Only .p7m and .tsd files go through signature extraction. Any other extension
                // returns true and leaves pathFileDaArchiviareAbs exactly as the caller set it.
                if (estensioneFileFirmato.Equals(".p7m", StringComparison.CurrentCultureIgnoreCase) || estensioneFileFirmato.Equals(".tsd", StringComparison.CurrentCultureIgnoreCase))
                {
                    GestoreFramework.ClsDigitalSign dgSing = new GestoreFramework.ClsDigitalSign(this);
                    dgSing.senderPerGestore = this;
                    if (!dgSing.InizializzaOggettoFirmaDigitale())
                    {
                        errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ErroreInizFirmaDigitale);
                        return false;
                    }

                    if (!dgSing.EstraiFileOriginarioDaFileFirmato(pathFileFirmatoAbs, ref pathFileDaArchiviareAbs, estensioneFileFirmato, true))
                    {
                        errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ErroreEstrazioneFileFirmato);
                        return false;
                    }

                    // Extraction can report success and still produce no path, so that case is
                    // checked separately.
                    if (String.IsNullOrEmpty(pathFileDaArchiviareAbs))
                    {
                        errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.PathFileEstrattoIsNull);
                        return false;
                    }
                }
                
                return true;
            }
            catch (Exception exc)
            {
                // The full exception text, including the stack trace, goes into the message, not
                // just exc.Message.
                errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ErroreArchiviazioneFEUnknown, exc.ToString());
                return false;
            }
        }
        #endregion
        #endregion

        #region Metodi richiamabili esternamente-------------------------------------------------------------------------------
        /// <summary>
        /// Funzione richiamabile da esterno per ottenere il percorso del file XSLT da utilizzare per la visualizzazione di un file XML di fattura elettronica
        /// </summary>
        /// <param name="PathXmlfile"></param>
        /// <returns>Percorso del file XSLT o null se non trova nulla</returns>
        public static string GetPathXSLT(String PathXmlfile)
        {
            // For an empty path the default stylesheet is returned. Otherwise the file name comes
            // from the notification handler. In both cases the result sits under the XSL folder of
            // the application path.
            if (!String.IsNullOrEmpty(PathXmlfile))
            {
                string NomeFileXsl = GestoreFramework.Cls_FE_GestioneNotifiche.GetNomeFileXSL(PathXmlfile);

                return System.IO.Path.Combine(GestoreFramework.ClsFramework.PathApplicazione, System.IO.Path.Combine(@"XSL", NomeFileXsl));
            }
            else
                return System.IO.Path.Combine(GestoreFramework.ClsFramework.PathApplicazione, System.IO.Path.Combine(@"XSL", @"fatturapa_v1.1.xslt"));

        }

        /// <summary>
        /// Funzione per determinare la presenza di una tabella con questo nome
        /// </summary>
        /// <param name="NomeTabella">Nome tabella da ricercare</param>
        /// <returns>True o False in funzione della riuscita o meno della ricerca</returns>
        public bool TabellaEsistente(string NomeTabella)
        {
            return GestoreFramework.ClsSecurity.TabellaEsistente(NomeTabella);
        }

        /// <summary>
        /// Ricerca la codifica interna per l'oggetto oggettoGestionale
        /// </summary>
        ///<param name="codOggettoGestionale">Codice dell'oggetto gestionale</param>
        ///<param name="tipoOggettoGestionale">Tipo dell'oggetto gestionale</param>
        ///<param name="coll_CodInterna">collezione codifiche interne per l'oggetto specifico</param>
        public bool TrovaCodInternaOggetto(string codOggettoGestionale, string tipoOggettoGestionale, ref GestoreFramework.ClsBus_CodificaInternaOggetti.ClsBus_CodificaInternaOggetti_Collection coll_CodInterna)
        {
            // The method always returns true. Whether anything was found shows only in the
            // collection it returns.
            coll_CodInterna = GestoreFramework.ClsBus_CodificaInternaOggetti.GetByPk(codOggettoGestionale, tipoOggettoGestionale);
            return true;
        }


        /// <summary>
        /// Crea la stringa per il barcode
        /// </summary>
        /// <param name="tipork">tipo riga ordine</param>
        /// <param name="anno">anno</param>
        /// <param name="serie">serie</param>
        /// <param name="numero">numero</param>
        /// <param name="stringaPerBarcode">stringa per il barcode</param>
        /// <param name="strErrori">Stringa degli errori eventualmente pervenuti all'interno della stessa</param>
        /// <returns>True o False in funzione della riuscita o meno della funzione</returns>
        public bool CosruisciStringaPerBarcode_Ordini(string tipork, int anno, string serie, int numero, ref string stringaPerBarcode, ref string strErrori)
        {
            return GestoreFramework.ClsBarcodeUtility.CosruisciStringaPerBarcode_Ordini(tipork, anno, serie, numero, ref stringaPerBarcode, ref strErrori);
        }
        #endregion
    }
}
