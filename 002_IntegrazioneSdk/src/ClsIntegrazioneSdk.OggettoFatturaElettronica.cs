/*
 * Builds a version 1.20 invoice object of the GestoreBF.FatturaElettronica model from an invoice
 * of the GestoreBF.Scambio model. The transmission, seller, fiscal-representative and third-party
 * blocks are filled from a ClsFE_Parametri settings object, while the buyer block and the whole
 * body come from the input invoice. Required fields are checked one after another. Each problem
 * appends a message from Utility.clsErrori to a running error string instead of stopping the
 * build, so one call can report several problems at once. String codes are mapped to the output
 * enums by helper methods of the same partial class, which return false on an unrecognised value,
 * and most amounts pass through FormattazioneDecimaliPuntoSepMigliaia. The method returns true
 * only when no message was collected and no exception was raised; otherwise the collected text or
 * the exception text goes back through strErrori.
 */
using System;
using FattElettr = GestoreBF.FatturaElettronica;
using FattElettrScambio = GestoreBF.Scambio;

namespace IntegrazioneSdk
{
    public partial class ClsIntegrazioneSdk
    {
        #region Metodi Privati

        /// <summary>
        /// Crea l'oggetto di fatturazione elettronica 1.20
        /// </summary>
        private bool CreazioneOggettoFatturazioneElettronica(FattElettrScambio.FatturaElettronicaType objIn, GestoreFramework.ClsFE_Parametri par, out FattElettr.FatturaElettronicaType objOut, ref string strErrori)
        {
            // The out parameter must be assigned on every path, including the catch, so it starts
            // as null. It is replaced by a new invoice object at the start of the try, so after a
            // failure the caller can still receive a partly built object rather than null.
            objOut = null;

            // Any exception raised while reading the input ends in the catch below and becomes a
            // false return. Examples are a null nested object, an empty FatturaElettronicaBody
            // array, or a nullable flag that is unset but read with .Value.
            try
            {
                // Accumulates every validation message. Starting as null is fine because C# string
                // concatenation treats a null operand as empty, so the first += yields just the
                // appended message.
                string strError = null;
                // Receives the detail text from each helper that takes it by ref, such as
                // CreazioneAnagraficaType, TipoDocumento and Natura. The same variable is shared
                // by all those calls and is passed as the second argument to GetErrorDescription
                // whenever a helper returns false; it is never cleared between calls.
                string strErrorChild = "";

                //creazione fe
                objOut = new FattElettr.FatturaElettronicaType();
                // The schema version is fixed here and does not depend on anything in objIn or
                // par.
                objOut.versione = FattElettr.VersioneSchemaType.Item120;

                //creazione dell'header
                FattElettr.FatturaElettronicaHeaderType objHeader = new FattElettr.FatturaElettronicaHeaderType();

                //creazione datiTrasmissione
                objHeader.DatiTrasmissione = new FattElettr.DatiTrasmissioneType();
                // The transmitter id object is created before its parts are checked. It therefore
                // exists in the output even when IdCodice or IdPaese is missing, and only the
                // missing part stays unset.
                objHeader.DatiTrasmissione.IdTrasmittente = new FattElettr.IdFiscaleType();

                // Transmitter identity comes from the settings, not from the input invoice. An
                // empty code adds FE_COD_034, the field is left unset, and the build continues
                // with the next check.
                if (string.IsNullOrEmpty(par.Tramisttente_IdCodice))
                    strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_034);
                else
                    objHeader.DatiTrasmissione.IdTrasmittente.IdCodice = par.Tramisttente_IdCodice;

                // Same pattern for the transmitter country: an empty value adds FE_COD_035,
                // otherwise the value is copied as is.
                if (string.IsNullOrEmpty(par.Tramisttente_IdPaese))
                    strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_035);
                else
                    objHeader.DatiTrasmissione.IdTrasmittente.IdPaese = par.Tramisttente_IdPaese;

                // Declared without a value; it is given one only inside the else branch, which is
                // also the only place it is read.
                FattElettr.FormatoTrasmissioneType objFormato;
                if (string.IsNullOrEmpty(par.FormatoTrasmissione))
                    strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_036);
                else
                {
                    // Gives the local a definite value before it is passed by ref, which C#
                    // requires for ref arguments; the converter may then overwrite it.
                    objFormato = new FattElettr.FormatoTrasmissioneType();
                    // The conversion is attempted only for non-empty text. An unrecognised string
                    // adds FE_COD_037 together with the offending value, and FormatoTrasmissione
                    // is assigned only when the conversion returns true.
                    if (!ConvertStringToFormatoTrasmissioneType(par.FormatoTrasmissione, ref objFormato))
                        strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_037, par.FormatoTrasmissione);
                    else
                        objHeader.DatiTrasmissione.FormatoTrasmissione = objFormato;
                }
                // The recipient code is the first field taken from the input header rather than
                // from par; an empty value adds FE_COD_038.
                if (string.IsNullOrEmpty(objIn.FatturaElettronicaHeader.CodiceDestinatario))
                    strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_038);
                else
                    objHeader.DatiTrasmissione.CodiceDestinatario = objIn.FatturaElettronicaHeader.CodiceDestinatario;

                // The contacts block is created only when at least one of phone and email is
                // non-empty. With both empty, ContattiTrasmittente stays null instead of holding
                // an empty object. The phone goes through SetToBasicLatin, while the email is
                // copied unchanged.
                if (!string.IsNullOrEmpty(par.Trasmittente_Telefono) || !string.IsNullOrEmpty(par.Trasmittente_Email))
                {
                    objHeader.DatiTrasmissione.ContattiTrasmittente = new FattElettr.ContattiTrasmittenteType();
                    if (!string.IsNullOrEmpty(par.Trasmittente_Telefono))
                        objHeader.DatiTrasmissione.ContattiTrasmittente.Telefono = SetToBasicLatin(par.Trasmittente_Telefono);
                    if (!string.IsNullOrEmpty(par.Trasmittente_Email))
                        objHeader.DatiTrasmissione.ContattiTrasmittente.Email = par.Trasmittente_Email;
                }

                //creazione cedenteprestatore
                objHeader.CedentePrestatore = new FattElettr.CedentePrestatoreType();
                // As with the transmitter, the seller's IdFiscaleIVA object exists before IdCodice
                // and IdPaese are tested. Missing parts add FE_COD_039 and FE_COD_040
                // respectively.
                objHeader.CedentePrestatore.DatiAnagrafici = new FattElettr.DatiAnagraficiCedenteType();
                objHeader.CedentePrestatore.DatiAnagrafici.IdFiscaleIVA = new FattElettr.IdFiscaleType();
                if (string.IsNullOrEmpty(par.Cedente_IdCodice))
                    strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_039);
                else
                    objHeader.CedentePrestatore.DatiAnagrafici.IdFiscaleIVA.IdCodice = par.Cedente_IdCodice;

                if (string.IsNullOrEmpty(par.Cedente_IdPaese))
                    strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_040);
                else
                    objHeader.CedentePrestatore.DatiAnagrafici.IdFiscaleIVA.IdPaese = par.Cedente_IdPaese;

                // The seller's CodiceFiscale is optional and is set only when non-empty, so an
                // empty string in par leaves the output field null.
                if (!string.IsNullOrEmpty(par.Cedente_CodiceFiscale))
                    objHeader.CedentePrestatore.DatiAnagrafici.CodiceFiscale = par.Cedente_CodiceFiscale;

                // A fresh Anagrafica is created and then passed by ref to CreazioneAnagraficaType,
                // together with denomination, first name, surname, title and EORI code. C# does
                // not allow a property as a ref argument, so Anagrafica must be a field. A false
                // result adds FE_COD_041 with the helper's detail text.
                objHeader.CedentePrestatore.DatiAnagrafici.Anagrafica = new FattElettr.AnagraficaType();
                if (!CreazioneAnagraficaType(par.Cedente_Denominazione,
                                            par.Cedente_Nome,
                                            par.Cedente_Cognome,
                                            par.Cedente_Titolo,
                                            par.Cedente_CodEori,
                                            ref objHeader.CedentePrestatore.DatiAnagrafici.Anagrafica,
                                            ref strErrorChild))
                {
                    strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_041, strErrorChild);
                }
                // The register fields are copied without checks. NumeroIscrizioneAlbo is passed
                // through SetToBasicLatin even when it is null.
                objHeader.CedentePrestatore.DatiAnagrafici.AlboProfessionale = par.Cedente_AlboProfessionale;
                objHeader.CedentePrestatore.DatiAnagrafici.ProvinciaAlbo = par.Cedente_ProvinciaAlbo;
                objHeader.CedentePrestatore.DatiAnagrafici.NumeroIscrizioneAlbo = SetToBasicLatin(par.Cedente_NumeroIscrizioneAlbo);
                // The registration date is nullable. It is written only when it has a value and
                // that value differs from the fixed sentinel DateTime in the comparison, so the
                // sentinel is treated like no date. The Specified flag is set together with the
                // value.
                if (par.Cedente_DataIscrizioneAlbo != null && par.Cedente_DataIscrizioneAlbo != new DateTime(1900, 1, 1))
                {
                    objHeader.CedentePrestatore.DatiAnagrafici.DataIscrizioneAlboSpecified = true;
                    objHeader.CedentePrestatore.DatiAnagrafici.DataIscrizioneAlbo = par.Cedente_DataIscrizioneAlbo.Value;
                }
                // RegimeFiscale is required. An empty value adds FE_COD_042, an unknown code adds
                // FE_COD_043 with the value, and only a successful conversion is assigned to the
                // output.
                FattElettr.RegimeFiscaleType objRegimeFiscale;
                if (string.IsNullOrEmpty(par.Cedente_RegimeFiscale))
                    strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_042);
                else
                {
                    objRegimeFiscale = new FattElettr.RegimeFiscaleType();
                    if (!ConvertStringToFormatoRegimeFiscaleType(par.Cedente_RegimeFiscale, ref objRegimeFiscale))
                        strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_043, par.Cedente_RegimeFiscale);
                    else
                        objHeader.CedentePrestatore.DatiAnagrafici.RegimeFiscale = objRegimeFiscale;
                }
                // The seller address block always exists in the output. Indirizzo, CAP, Comune and
                // Nazione are required and are checked in that order, adding FE_COD_044 to
                // FE_COD_047. NumeroCivico and Provincia are copied without a check and may be
                // null.
                objHeader.CedentePrestatore.Sede = new FattElettr.IndirizzoType();
                if (string.IsNullOrEmpty(par.Cedente_Indirizzo))
                    strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_044);
                else
                    objHeader.CedentePrestatore.Sede.Indirizzo = par.Cedente_Indirizzo;
                objHeader.CedentePrestatore.Sede.NumeroCivico = par.Cedente_NumeroCivico;
                if (string.IsNullOrEmpty(par.Cedente_Cap))
                    strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_045);
                else
                    objHeader.CedentePrestatore.Sede.CAP = par.Cedente_Cap;
                if (string.IsNullOrEmpty(par.Cedente_Comune))
                    strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_046);
                else
                    objHeader.CedentePrestatore.Sede.Comune = par.Cedente_Comune;
                objHeader.CedentePrestatore.Sede.Provincia = par.Cedente_Provincia;
                if (string.IsNullOrEmpty(par.Cedente_Nazione))
                    strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_047);
                else
                    objHeader.CedentePrestatore.Sede.Nazione = par.Cedente_Nazione;
                //organizzazione
                if (par.Cedente_Organiz_Presente.Value)
                {
                    // Reached only when Cedente_Organiz_Presente is true. That flag is nullable
                    // and read with .Value, so a null flag throws and the catch returns false with
                    // the exception text. All six address fields are copied without validation.
                    objHeader.CedentePrestatore.StabileOrganizzazione = new FattElettr.IndirizzoType();
                    objHeader.CedentePrestatore.StabileOrganizzazione.Indirizzo = par.Cedente_Organiz_Indirizzo;
                    objHeader.CedentePrestatore.StabileOrganizzazione.NumeroCivico = par.Cedente_Organiz_NumeroCivico;
                    objHeader.CedentePrestatore.StabileOrganizzazione.CAP = par.Cedente_Organiz_Cap;
                    objHeader.CedentePrestatore.StabileOrganizzazione.Comune = par.Cedente_Organiz_Comune;
                    objHeader.CedentePrestatore.StabileOrganizzazione.Provincia = par.Cedente_Organiz_Provincia;
                    objHeader.CedentePrestatore.StabileOrganizzazione.Nazione = par.Cedente_Organiz_Nazione;
                }
                //rea
                if (par.Cedente_Rea_Presente.Value)
                {
                    // Built when Cedente_Rea_Presente is true, a flag that is also read with
                    // .Value. Ufficio and NumeroREA are copied without checks.
                    objHeader.CedentePrestatore.IscrizioneREA = new FattElettr.IscrizioneREAType();
                    objHeader.CedentePrestatore.IscrizioneREA.Ufficio = par.Cedente_Rea_Ufficio;
                    objHeader.CedentePrestatore.IscrizioneREA.NumeroREA = par.Cedente_Rea_Numero;
                    // CapitaleSociale is optional. Only a nullable input that has a value sets the
                    // Specified flag and the formatted amount, with 2 as the formatter's second
                    // argument.
                    if (par.Cedente_Rea_Capitale.HasValue)
                    {
                        objHeader.CedentePrestatore.IscrizioneREA.CapitaleSocialeSpecified = true;
                        objHeader.CedentePrestatore.IscrizioneREA.CapitaleSociale = FormattazioneDecimaliPuntoSepMigliaia(par.Cedente_Rea_Capitale, 2);
                    }

                    // SocioUnico is optional and empty text leaves it out. An unknown value adds
                    // FE_COD_048, and SocioUnicoSpecified is set only after a successful
                    // conversion.
                    if (!string.IsNullOrEmpty(par.Cedente_Rea_SocioUnico))
                    {
                        var objSocioUnico = new FattElettr.SocioUnicoType();
                        if (!ConvertStringToFormatoSocioUnicoType(par.Cedente_Rea_SocioUnico, ref objSocioUnico))
                            strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_048, par.Cedente_Rea_SocioUnico);
                        else
                        {
                            objHeader.CedentePrestatore.IscrizioneREA.SocioUnicoSpecified = true;
                            objHeader.CedentePrestatore.IscrizioneREA.SocioUnico = objSocioUnico;
                        }
                    }
                    // Inside the REA block, StatoLiquidazione is required. An empty value adds
                    // FE_COD_049 and an unknown code adds FE_COD_050.
                    if (string.IsNullOrEmpty(par.Cedente_Rea_StatoLiquidazione))
                        strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_049);
                    else
                    {
                        // LN is only an initial value that makes the local definitely assigned for
                        // the ref call. It reaches the output only through the success branch,
                        // holding whatever the converter left in it.
                        FattElettr.StatoLiquidazioneType objLiquidivitata = FattElettr.StatoLiquidazioneType.LN;
                        if (!ConvertStringToStatoLiquidazioneUnicoType(par.Cedente_Rea_StatoLiquidazione, ref objLiquidivitata))
                            strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_050, par.Cedente_Rea_StatoLiquidazione);
                        else
                            objHeader.CedentePrestatore.IscrizioneREA.StatoLiquidazione = objLiquidivitata;
                    }
                }
                // Seller contacts are written only when Cedente_Contatti_Presente is true. Phone,
                // fax and email are copied unchanged and each may be null.
                if (par.Cedente_Contatti_Presente.Value)
                {
                    objHeader.CedentePrestatore.Contatti = new FattElettr.ContattiType();
                    objHeader.CedentePrestatore.Contatti.Telefono = par.Cedente_Contatti_Telefono;
                    objHeader.CedentePrestatore.Contatti.Fax = par.Cedente_Contatti_Fax;
                    objHeader.CedentePrestatore.Contatti.Email = par.Cedente_Contatti_Email;
                }

                // Taken from the input header, not from par, and passed through SetToBasicLatin
                // even when null.
                objHeader.CedentePrestatore.RiferimentoAmministrazione = SetToBasicLatin(objIn.FatturaElettronicaHeader.RiferimentoAmministrazione);

                //rappresentante fiscale
                if (par.Rappresent_Presente.Value)
                {
                    // With Rappresent_Presente true, the fiscal representative block is built
                    // entirely from par. Unlike the seller, its IdPaese, IdCodice and
                    // CodiceFiscale are copied without emptiness checks, and the IdFiscaleIVA
                    // object is always created.
                    objHeader.RappresentanteFiscale = new FattElettr.RappresentanteFiscaleType();
                    objHeader.RappresentanteFiscale.DatiAnagrafici = new FattElettr.DatiAnagraficiRappresentanteType();
                    objHeader.RappresentanteFiscale.DatiAnagrafici.IdFiscaleIVA = new FattElettr.IdFiscaleType();
                    objHeader.RappresentanteFiscale.DatiAnagrafici.IdFiscaleIVA.IdPaese = par.Rappresent_IdPaese;
                    objHeader.RappresentanteFiscale.DatiAnagrafici.IdFiscaleIVA.IdCodice = par.Rappresent_IdCodice;
                    objHeader.RappresentanteFiscale.DatiAnagrafici.CodiceFiscale = par.Rappresent_CodiceFiscale;
                    objHeader.RappresentanteFiscale.DatiAnagrafici.Anagrafica = new FattElettr.AnagraficaType();
                    // The representative's registry block uses the same helper as the seller's. On
                    // failure it is reported with the same FE_COD_041 code, so the two cases share
                    // one message code. strErrorChild still holds whatever the earlier helper call
                    // left in it when this call starts.
                    if (!CreazioneAnagraficaType(par.Rappresent_Denominazione,
                                            par.Rappresent_Nome,
                                            par.Rappresent_Cognome,
                                            par.Rappresent_Titolo,
                                            par.Rappresent_CodEori,
                                            ref objHeader.RappresentanteFiscale.DatiAnagrafici.Anagrafica,
                                            ref strErrorChild))
                    {
                        strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_041, strErrorChild);
                    }
                }

                //creazione del cessionario committente
                objHeader.CessionarioCommittente = new FattElettr.CessionarioCommittenteType();
                // Local alias for the buyer block of the input, through which every buyer field
                // below is read. A null CessionarioCommittente, DatiAnagrafici, Anagrafica or Sede
                // throws, and the catch reports it.
                FattElettrScambio.CessionarioCommittenteType objCessionario = objIn.FatturaElettronicaHeader.CessionarioCommittente;
                objHeader.CessionarioCommittente.DatiAnagrafici = new FattElettr.DatiAnagraficiCessionarioType();
                // At least one buyer identifier is required: FE_COD_051 is added only when
                // IdFiscaleIVA and CodiceFiscale are both null. An empty but non-null
                // CodiceFiscale passes this check, and the build continues either way.
                if (objCessionario.DatiAnagrafici.IdFiscaleIVA == null && objCessionario.DatiAnagrafici.CodiceFiscale == null)
                    strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_051);

                // The VAT id object is created in the output only when the input has one, so a
                // buyer identified by CodiceFiscale alone gets no IdFiscaleIVA.
                if (objCessionario.DatiAnagrafici.IdFiscaleIVA != null)
                {
                    objHeader.CessionarioCommittente.DatiAnagrafici.IdFiscaleIVA = new FattElettr.IdFiscaleType();
                    objHeader.CessionarioCommittente.DatiAnagrafici.IdFiscaleIVA.IdPaese = objCessionario.DatiAnagrafici.IdFiscaleIVA.IdPaese;
                    objHeader.CessionarioCommittente.DatiAnagrafici.IdFiscaleIVA.IdCodice = objCessionario.DatiAnagrafici.IdFiscaleIVA.IdCodice;
                }
                objHeader.CessionarioCommittente.DatiAnagrafici.CodiceFiscale = objCessionario.DatiAnagrafici.CodiceFiscale;
                objHeader.CessionarioCommittente.DatiAnagrafici.Anagrafica = new FattElettr.AnagraficaType();
                // The buyer name is held in two arrays, ItemsElementName and Items, kept pairwise
                // by index. Both output arrays are sized from the input and filled entry by entry.
                // The loop bound is Items.Length, so both arrays need at least that many entries.
                // For example, two items with one element name throws IndexOutOfRangeException at
                // i = 1, which the catch turns into a false return.
                objHeader.CessionarioCommittente.DatiAnagrafici.Anagrafica.ItemsElementName = new FattElettr.ItemsChoiceType3[objCessionario.DatiAnagrafici.Anagrafica.ItemsElementName.Length];
                objHeader.CessionarioCommittente.DatiAnagrafici.Anagrafica.Items = new String[objCessionario.DatiAnagrafici.Anagrafica.Items.Length];
                for (int i = 0; i < objCessionario.DatiAnagrafici.Anagrafica.Items.Length; i++)
                {
                    objHeader.CessionarioCommittente.DatiAnagrafici.Anagrafica.ItemsElementName[i] = objCessionario.DatiAnagrafici.Anagrafica.ItemsElementName[i];
                    objHeader.CessionarioCommittente.DatiAnagrafici.Anagrafica.Items[i] = objCessionario.DatiAnagrafici.Anagrafica.Items[i];
                }
                // Titolo is trimmed and passed through SetToBasicLatin only when non-empty;
                // otherwise the output title stays null. CodEORI is copied as is.
                if (!string.IsNullOrEmpty(objCessionario.DatiAnagrafici.Anagrafica.Titolo))
                    objHeader.CessionarioCommittente.DatiAnagrafici.Anagrafica.Titolo = SetToBasicLatin(objCessionario.DatiAnagrafici.Anagrafica.Titolo.Trim());
                objHeader.CessionarioCommittente.DatiAnagrafici.Anagrafica.CodEORI = objCessionario.DatiAnagrafici.Anagrafica.CodEORI;
                // The buyer address is copied field by field with no checks, unlike the seller's
                // address above.
                objHeader.CessionarioCommittente.Sede = new FattElettr.IndirizzoType();
                objHeader.CessionarioCommittente.Sede.Indirizzo = objCessionario.Sede.Indirizzo;
                objHeader.CessionarioCommittente.Sede.NumeroCivico = objCessionario.Sede.NumeroCivico;
                objHeader.CessionarioCommittente.Sede.CAP = objCessionario.Sede.CAP;
                objHeader.CessionarioCommittente.Sede.Comune = objCessionario.Sede.Comune;
                objHeader.CessionarioCommittente.Sede.Provincia = objCessionario.Sede.Provincia;
                objHeader.CessionarioCommittente.Sede.Nazione = objCessionario.Sede.Nazione;


                //creazione del terzo intermediario 
                if (par.Terzo_Presente.Value)
                {
                    // Reached when Terzo_Presente is true, a flag that is also read with .Value.
                    // Like the representative, the third-party block comes from par.
                    objHeader.TerzoIntermediarioOSoggettoEmittente = new FattElettr.TerzoIntermediarioSoggettoEmittenteType();
                    objHeader.TerzoIntermediarioOSoggettoEmittente.DatiAnagrafici = new FattElettr.DatiAnagraficiTerzoIntermediarioType();
                    // IdFiscaleIVA is optional as a whole, but once either part is given both are
                    // required. For example, with IdPaese set and IdCodice empty, the object is
                    // created, IdPaese is copied and FE_COD_053 is added.
                    if (!string.IsNullOrEmpty(par.Terzo_IdPaese) || !string.IsNullOrEmpty(par.Terzo_IdCodice))
                    {
                        objHeader.TerzoIntermediarioOSoggettoEmittente.DatiAnagrafici.IdFiscaleIVA = new FattElettr.IdFiscaleType();
                        if (string.IsNullOrEmpty(par.Terzo_IdPaese))
                            strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_052);
                        else
                            objHeader.TerzoIntermediarioOSoggettoEmittente.DatiAnagrafici.IdFiscaleIVA.IdPaese = par.Terzo_IdPaese;
                        if (string.IsNullOrEmpty(par.Terzo_IdCodice))
                            strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_053);
                        else
                            objHeader.TerzoIntermediarioOSoggettoEmittente.DatiAnagrafici.IdFiscaleIVA.IdCodice = par.Terzo_IdCodice;
                    }
                    // CodiceFiscale is copied as is; the registry block then goes through
                    // CreazioneAnagraficaType, and a failure adds FE_COD_054.
                    objHeader.TerzoIntermediarioOSoggettoEmittente.DatiAnagrafici.CodiceFiscale = par.Terzo_CodiceFiscale;
                    objHeader.TerzoIntermediarioOSoggettoEmittente.DatiAnagrafici.Anagrafica = new FattElettr.AnagraficaType();
                    if (!CreazioneAnagraficaType(par.Terzo_Denominazione,
                                            par.Terzo_Nome,
                                            par.Terzo_Cognome,
                                            par.Terzo_Titolo,
                                            par.Terzo_CodEori,
                                            ref objHeader.TerzoIntermediarioOSoggettoEmittente.DatiAnagrafici.Anagrafica,
                                            ref strErrorChild))
                    {
                        strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_054, strErrorChild);
                    }
                    // Whenever the third-party block is written, SoggettoEmittente is set to the
                    // fixed TZ value together with its Specified flag. Without the block, the
                    // field is left unspecified.
                    objHeader.SoggettoEmittenteSpecified = true;
                    objHeader.SoggettoEmittente = FattElettr.SoggettoEmittenteType.TZ;
                }

                // The header is attached here and the body is built next and attached at the end.
                // So objOut already carries a header if a later step throws.
                objOut.FatturaElettronicaHeader = objHeader;

                // Only the first body of the input is converted, because objTemp and every later
                // body read use index 0. Any further bodies are ignored, and an empty body array
                // throws.
                FattElettr.FatturaElettronicaBodyType objBody = new FattElettr.FatturaElettronicaBodyType();
                //creazione del datigenerali
                objBody.DatiGenerali = new FattElettr.DatiGeneraliType();
                var objTemp = objIn.FatturaElettronicaBody[0].DatiGenerali;
                objBody.DatiGenerali.DatiGeneraliDocumento = new FattElettr.DatiGeneraliDocumentoType();

                // TD01 only gives the ref argument a definite value. TipoDocumento is written only
                // when the helper returns true; a failure adds FE_COD_055 with the helper's
                // detail.
                FattElettr.TipoDocumentoType objTipoDocument = FattElettr.TipoDocumentoType.TD01;
                if (!TipoDocumento(objTemp.DatiGeneraliDocumento.TipoDocumento, ref objTipoDocument, ref strErrorChild))
                {
                    strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_055, strErrorChild);
                }
                else objBody.DatiGenerali.DatiGeneraliDocumento.TipoDocumento = objTipoDocument;

                // Currency, date and number are copied without checks.
                objBody.DatiGenerali.DatiGeneraliDocumento.Divisa = objTemp.DatiGeneraliDocumento.Divisa;
                objBody.DatiGenerali.DatiGeneraliDocumento.Data = objTemp.DatiGeneraliDocumento.Data;
                objBody.DatiGenerali.DatiGeneraliDocumento.Numero = objTemp.DatiGeneraliDocumento.Numero;
                // The withholding block exists only when the input has one. Its type and payment
                // reason go through TipoRitenuta and CausalePagamento, whose failures add
                // FE_COD_056 and FE_COD_057. Amount and rate are formatted with 2.
                if (objTemp.DatiGeneraliDocumento.DatiRitenuta != null)
                {
                    objBody.DatiGenerali.DatiGeneraliDocumento.DatiRitenuta = new FattElettr.DatiRitenutaType();
                    FattElettr.TipoRitenutaType objTipoRit = FattElettr.TipoRitenutaType.RT01;
                    if (!TipoRitenuta(objTemp.DatiGeneraliDocumento.DatiRitenuta.TipoRitenuta, ref objTipoRit, ref strErrorChild))
                    {
                        strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_056, strErrorChild);
                    }
                    else objBody.DatiGenerali.DatiGeneraliDocumento.DatiRitenuta.TipoRitenuta = objTipoRit;

                    objBody.DatiGenerali.DatiGeneraliDocumento.DatiRitenuta.ImportoRitenuta = FormattazioneDecimaliPuntoSepMigliaia(objTemp.DatiGeneraliDocumento.DatiRitenuta.ImportoRitenuta, 2);
                    objBody.DatiGenerali.DatiGeneraliDocumento.DatiRitenuta.AliquotaRitenuta = FormattazioneDecimaliPuntoSepMigliaia(objTemp.DatiGeneraliDocumento.DatiRitenuta.AliquotaRitenuta, 2);
                    FattElettr.CausalePagamentoType objCausPag = FattElettr.CausalePagamentoType.A;
                    if (!CausalePagamento(objTemp.DatiGeneraliDocumento.DatiRitenuta.CausalePagamento, ref objCausPag, ref strErrorChild))
                    {
                        strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_057, strErrorChild);
                    }
                    else objBody.DatiGenerali.DatiGeneraliDocumento.DatiRitenuta.CausalePagamento = objCausPag;
                }

                if (objTemp.DatiGeneraliDocumento.DatiBollo != null)
                {
                    // The stamp-duty block is written only for a non-zero ImportoBollo, so a
                    // present block with amount 0 is dropped. BolloVirtuale is set to SI in the
                    // output without reading the input's value.
                    if (objTemp.DatiGeneraliDocumento.DatiBollo.ImportoBollo != 0)
                    {
                        objBody.DatiGenerali.DatiGeneraliDocumento.DatiBollo = new FattElettr.DatiBolloType();
                        objBody.DatiGenerali.DatiGeneraliDocumento.DatiBollo.BolloVirtuale = FattElettr.BolloVirtualeType.SI;
                        objBody.DatiGenerali.DatiGeneraliDocumento.DatiBollo.ImportoBollo = FormattazioneDecimaliPuntoSepMigliaia(objTemp.DatiGeneraliDocumento.DatiBollo.ImportoBollo, 2);
                    }
                }
                if (objTemp.DatiGeneraliDocumento.DatiCassaPrevidenziale != null)
                {
                    // One output entry is created per input fund entry, in the same order. The
                    // fund type is converted through TipoCassaPrevidenziale, and a failure adds
                    // FE_COD_058. The rate, contribution and VAT rate are formatted with 2.
                    objBody.DatiGenerali.DatiGeneraliDocumento.DatiCassaPrevidenziale = new FattElettr.DatiCassaPrevidenzialeType[objTemp.DatiGeneraliDocumento.DatiCassaPrevidenziale.Length];
                    for (int i = 0; i < objTemp.DatiGeneraliDocumento.DatiCassaPrevidenziale.Length; i++)
                    {
                        objBody.DatiGenerali.DatiGeneraliDocumento.DatiCassaPrevidenziale[i] = new FattElettr.DatiCassaPrevidenzialeType();
                        FattElettr.TipoCassaType objTipoCassa = FattElettr.TipoCassaType.TC01;
                        if (!TipoCassaPrevidenziale(objTemp.DatiGeneraliDocumento.DatiCassaPrevidenziale[i].TipoCassa, ref objTipoCassa, ref strErrorChild))
                        {
                            strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_058, strErrorChild);
                        }
                        else objBody.DatiGenerali.DatiGeneraliDocumento.DatiCassaPrevidenziale[i].TipoCassa = objTipoCassa;

                        objBody.DatiGenerali.DatiGeneraliDocumento.DatiCassaPrevidenziale[i].AlCassa = FormattazioneDecimaliPuntoSepMigliaia(objTemp.DatiGeneraliDocumento.DatiCassaPrevidenziale[i].AlCassa, 2);
                        objBody.DatiGenerali.DatiGeneraliDocumento.DatiCassaPrevidenziale[i].ImportoContributoCassa = FormattazioneDecimaliPuntoSepMigliaia(objTemp.DatiGeneraliDocumento.DatiCassaPrevidenziale[i].ImportoContributoCassa, 2);
                        // ImponibileCassa, like the other optional values in this method, is
                        // carried over only when the input's Specified flag is true, and the
                        // output flag is set to match.
                        if (objTemp.DatiGeneraliDocumento.DatiCassaPrevidenziale[i].ImponibileCassaSpecified)
                        {
                            objBody.DatiGenerali.DatiGeneraliDocumento.DatiCassaPrevidenziale[i].ImponibileCassaSpecified = true;
                            objBody.DatiGenerali.DatiGeneraliDocumento.DatiCassaPrevidenziale[i].ImponibileCassa = FormattazioneDecimaliPuntoSepMigliaia(objTemp.DatiGeneraliDocumento.DatiCassaPrevidenziale[i].ImponibileCassa, 2);
                        }
                        objBody.DatiGenerali.DatiGeneraliDocumento.DatiCassaPrevidenziale[i].AliquotaIVA = FormattazioneDecimaliPuntoSepMigliaia(objTemp.DatiGeneraliDocumento.DatiCassaPrevidenziale[i].AliquotaIVA, 2);

                        // Ritenuta is copied directly, without going through the formatter.
                        if (objTemp.DatiGeneraliDocumento.DatiCassaPrevidenziale[i].RitenutaSpecified)
                        {
                            objBody.DatiGenerali.DatiGeneraliDocumento.DatiCassaPrevidenziale[i].RitenutaSpecified = true;
                            objBody.DatiGenerali.DatiGeneraliDocumento.DatiCassaPrevidenziale[i].Ritenuta = objTemp.DatiGeneraliDocumento.DatiCassaPrevidenziale[i].Ritenuta;
                        }
                        // NaturaSpecified is set as soon as the input text is non-empty, before
                        // the conversion. The converted value is stored only on success, and a
                        // failure adds FE_COD_059. An empty Natura leaves both the flag and the
                        // value untouched.
                        if (!string.IsNullOrEmpty(objTemp.DatiGeneraliDocumento.DatiCassaPrevidenziale[i].Natura))
                        {
                            objBody.DatiGenerali.DatiGeneraliDocumento.DatiCassaPrevidenziale[i].NaturaSpecified = true;
                            FattElettr.NaturaType objNat = FattElettr.NaturaType.N1;
                            if (!Natura(objTemp.DatiGeneraliDocumento.DatiCassaPrevidenziale[i].Natura, ref objNat, ref strErrorChild))
                            {
                                strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_059, strErrorChild);
                            }
                            else objBody.DatiGenerali.DatiGeneraliDocumento.DatiCassaPrevidenziale[i].Natura = objNat;
                        }

                        // Passed through SetToBasicLatin even when null.
                        objBody.DatiGenerali.DatiGeneraliDocumento.DatiCassaPrevidenziale[i].RiferimentoAmministrazione = SetToBasicLatin(objTemp.DatiGeneraliDocumento.DatiCassaPrevidenziale[i].RiferimentoAmministrazione);
                    }
                }
                // Document-level discounts and surcharges. Tipo is copied as is, while Percentuale
                // and Importo are each copied only when their own Specified flag is set, so an
                // entry may carry one, both or neither.
                if (objTemp.DatiGeneraliDocumento.ScontoMaggiorazione != null)
                {
                    objBody.DatiGenerali.DatiGeneraliDocumento.ScontoMaggiorazione = new FattElettr.ScontoMaggiorazioneType[objTemp.DatiGeneraliDocumento.ScontoMaggiorazione.Length];
                    for (int i = 0; i < objTemp.DatiGeneraliDocumento.ScontoMaggiorazione.Length; i++)
                    {
                        objBody.DatiGenerali.DatiGeneraliDocumento.ScontoMaggiorazione[i] = new FattElettr.ScontoMaggiorazioneType();
                        objBody.DatiGenerali.DatiGeneraliDocumento.ScontoMaggiorazione[i].Tipo = objTemp.DatiGeneraliDocumento.ScontoMaggiorazione[i].Tipo;
                        if (objTemp.DatiGeneraliDocumento.ScontoMaggiorazione[i].PercentualeSpecified)
                        {
                            objBody.DatiGenerali.DatiGeneraliDocumento.ScontoMaggiorazione[i].PercentualeSpecified = true;
                            objBody.DatiGenerali.DatiGeneraliDocumento.ScontoMaggiorazione[i].Percentuale = FormattazioneDecimaliPuntoSepMigliaia(objTemp.DatiGeneraliDocumento.ScontoMaggiorazione[i].Percentuale, 2);
                        }
                        if (objTemp.DatiGeneraliDocumento.ScontoMaggiorazione[i].ImportoSpecified)
                        {
                            objBody.DatiGenerali.DatiGeneraliDocumento.ScontoMaggiorazione[i].ImportoSpecified = true;
                            objBody.DatiGenerali.DatiGeneraliDocumento.ScontoMaggiorazione[i].Importo = FormattazioneDecimaliPuntoSepMigliaia(objTemp.DatiGeneraliDocumento.ScontoMaggiorazione[i].Importo, 2);
                        }
                    }
                }
                // Total and rounding here use 2 as the formatter's second argument, while the
                // summary-level Arrotondamento further down uses 8.
                if (objTemp.DatiGeneraliDocumento.ImportoTotaleDocumentoSpecified)
                {
                    objBody.DatiGenerali.DatiGeneraliDocumento.ImportoTotaleDocumentoSpecified = true;
                    objBody.DatiGenerali.DatiGeneraliDocumento.ImportoTotaleDocumento = FormattazioneDecimaliPuntoSepMigliaia(objTemp.DatiGeneraliDocumento.ImportoTotaleDocumento, 2);
                }
                if (objTemp.DatiGeneraliDocumento.ArrotondamentoSpecified)
                {
                    objBody.DatiGenerali.DatiGeneraliDocumento.ArrotondamentoSpecified = true;
                    objBody.DatiGenerali.DatiGeneraliDocumento.Arrotondamento = FormattazioneDecimaliPuntoSepMigliaia(objTemp.DatiGeneraliDocumento.Arrotondamento, 2);
                }
                // Causale is copied as is; Art73 is copied only when flagged.
                objBody.DatiGenerali.DatiGeneraliDocumento.Causale = objTemp.DatiGeneraliDocumento.Causale;
                if (objTemp.DatiGeneraliDocumento.Art73Specified)
                {
                    objBody.DatiGenerali.DatiGeneraliDocumento.Art73Specified = true;
                    objBody.DatiGenerali.DatiGeneraliDocumento.Art73 = objTemp.DatiGeneraliDocumento.Art73;
                }
                // One local is reused for the five related-document lists. It is reset to null
                // before each call so that a list from the previous call cannot end up in the next
                // field.
                FattElettr.DatiDocumentiCorrelatiType[] objDocCor;
                if (objTemp.DatiOrdineAcquisto != null)
                {
                    objDocCor = null;
                    // The result is assigned to DatiOrdineAcquisto even when the helper returns
                    // false, so the field gets whatever the helper left in objDocCor, possibly
                    // null. A failure adds FE_COD_060.
                    if (!CreazioneDocumentiCorrelati(objTemp.DatiOrdineAcquisto, ref objDocCor, ref strErrorChild))
                    {
                        strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_060, strErrorChild);
                    }
                    objBody.DatiGenerali.DatiOrdineAcquisto = objDocCor;
                }
                if (objTemp.DatiContratto != null)
                {
                    objDocCor = null;
                    // Same flow for contracts, with FE_COD_061 on failure.
                    if (!CreazioneDocumentiCorrelati(objTemp.DatiContratto, ref objDocCor, ref strErrorChild))
                    {
                        strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_061, strErrorChild);
                    }
                    objBody.DatiGenerali.DatiContratto = objDocCor;
                }
                if (objTemp.DatiConvenzione != null)
                {
                    objDocCor = null;
                    // Same flow for conventions, with FE_COD_062 on failure.
                    if (!CreazioneDocumentiCorrelati(objTemp.DatiConvenzione, ref objDocCor, ref strErrorChild))
                    {
                        strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_062, strErrorChild);
                    }
                    objBody.DatiGenerali.DatiConvenzione = objDocCor;
                }
                if (objTemp.DatiRicezione != null)
                {
                    objDocCor = null;
                    // Same flow for receipt data, with FE_COD_063 on failure.
                    if (!CreazioneDocumentiCorrelati(objTemp.DatiRicezione, ref objDocCor, ref strErrorChild))
                    {
                        strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_063, strErrorChild);
                    }
                    objBody.DatiGenerali.DatiRicezione = objDocCor;
                }
                if (objTemp.DatiFattureCollegate != null)
                {
                    objDocCor = null;
                    // Same flow for linked invoices, with FE_COD_064 on failure.
                    if (!CreazioneDocumentiCorrelati(objTemp.DatiFattureCollegate, ref objDocCor, ref strErrorChild))
                    {
                        strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_064, strErrorChild);
                    }
                    objBody.DatiGenerali.DatiFattureCollegate = objDocCor;
                }
                // Progress-state entries carry over only RiferimentoFase.
                if (objTemp.DatiSAL != null)
                {
                    objBody.DatiGenerali.DatiSAL = new FattElettr.DatiSALType[objTemp.DatiSAL.Length];
                    for (int i = 0; i < objTemp.DatiSAL.Length; i++)
                    {
                        objBody.DatiGenerali.DatiSAL[i] = new FattElettr.DatiSALType();
                        objBody.DatiGenerali.DatiSAL[i].RiferimentoFase = objTemp.DatiSAL[i].RiferimentoFase;
                    }
                }
                // Each transport-document entry is rebuilt. Its line references are copied element
                // by element into a new array of the same length, so the output does not share the
                // input array. A null reference list is left null.
                if (objTemp.DatiDDT != null)
                {
                    objBody.DatiGenerali.DatiDDT = new FattElettr.DatiDDTType[objTemp.DatiDDT.Length];
                    for (int i = 0; i < objTemp.DatiDDT.Length; i++)
                    {
                        objBody.DatiGenerali.DatiDDT[i] = new FattElettr.DatiDDTType();
                        objBody.DatiGenerali.DatiDDT[i].NumeroDDT = objTemp.DatiDDT[i].NumeroDDT;
                        objBody.DatiGenerali.DatiDDT[i].DataDDT = objTemp.DatiDDT[i].DataDDT;
                        if (objTemp.DatiDDT[i].RiferimentoNumeroLinea != null)
                        {
                            objBody.DatiGenerali.DatiDDT[i].RiferimentoNumeroLinea = new String[objTemp.DatiDDT[i].RiferimentoNumeroLinea.Length];
                            for (int j = 0; j < objTemp.DatiDDT[i].RiferimentoNumeroLinea.Length; j++)
                            {
                                objBody.DatiGenerali.DatiDDT[i].RiferimentoNumeroLinea[j] = objTemp.DatiDDT[i].RiferimentoNumeroLinea[j];
                            }
                        }
                    }
                }
                // Transport data are optional. Within them, the carrier block is copied only when
                // present, but its IdFiscaleIVA and Anagrafica are read without null checks, so a
                // carrier without them throws.
                if (objTemp.DatiTrasporto != null)
                {
                    objBody.DatiGenerali.DatiTrasporto = new FattElettr.DatiTrasportoType();
                    if (objTemp.DatiTrasporto.DatiAnagraficiVettore != null)
                    {
                        objBody.DatiGenerali.DatiTrasporto.DatiAnagraficiVettore = new FattElettr.DatiAnagraficiVettoreType();
                        objBody.DatiGenerali.DatiTrasporto.DatiAnagraficiVettore.IdFiscaleIVA = new FattElettr.IdFiscaleType();
                        objBody.DatiGenerali.DatiTrasporto.DatiAnagraficiVettore.IdFiscaleIVA.IdPaese = objTemp.DatiTrasporto.DatiAnagraficiVettore.IdFiscaleIVA.IdPaese;
                        objBody.DatiGenerali.DatiTrasporto.DatiAnagraficiVettore.IdFiscaleIVA.IdCodice = objTemp.DatiTrasporto.DatiAnagraficiVettore.IdFiscaleIVA.IdCodice;
                        objBody.DatiGenerali.DatiTrasporto.DatiAnagraficiVettore.CodiceFiscale = objTemp.DatiTrasporto.DatiAnagraficiVettore.CodiceFiscale;
                        objBody.DatiGenerali.DatiTrasporto.DatiAnagraficiVettore.Anagrafica = new FattElettr.AnagraficaType();
                        // Same pairwise copy of the two name arrays as for the buyer, again
                        // bounded by Items.Length.
                        objBody.DatiGenerali.DatiTrasporto.DatiAnagraficiVettore.Anagrafica.ItemsElementName = new FattElettr.ItemsChoiceType3[objTemp.DatiTrasporto.DatiAnagraficiVettore.Anagrafica.ItemsElementName.Length];
                        objBody.DatiGenerali.DatiTrasporto.DatiAnagraficiVettore.Anagrafica.Items = new String[objTemp.DatiTrasporto.DatiAnagraficiVettore.Anagrafica.Items.Length];
                        for (int i = 0; i < objTemp.DatiTrasporto.DatiAnagraficiVettore.Anagrafica.Items.Length; i++)
                        {
                            objBody.DatiGenerali.DatiTrasporto.DatiAnagraficiVettore.Anagrafica.ItemsElementName[i] = objTemp.DatiTrasporto.DatiAnagraficiVettore.Anagrafica.ItemsElementName[i];
                            objBody.DatiGenerali.DatiTrasporto.DatiAnagraficiVettore.Anagrafica.Items[i] = objTemp.DatiTrasporto.DatiAnagraficiVettore.Anagrafica.Items[i];
                        }
                        if (!string.IsNullOrEmpty(objTemp.DatiTrasporto.DatiAnagraficiVettore.Anagrafica.Titolo))
                            objBody.DatiGenerali.DatiTrasporto.DatiAnagraficiVettore.Anagrafica.Titolo = SetToBasicLatin(objTemp.DatiTrasporto.DatiAnagraficiVettore.Anagrafica.Titolo.Trim());
                        objBody.DatiGenerali.DatiTrasporto.DatiAnagraficiVettore.Anagrafica.CodEORI = objTemp.DatiTrasporto.DatiAnagraficiVettore.Anagrafica.CodEORI;
                        objBody.DatiGenerali.DatiTrasporto.DatiAnagraficiVettore.NumeroLicenzaGuida = objTemp.DatiTrasporto.DatiAnagraficiVettore.NumeroLicenzaGuida;
                    }

                    // Descriptive transport fields are copied as is. Weights are formatted with 2,
                    // and each weight or date is carried over only when flagged.
                    objBody.DatiGenerali.DatiTrasporto.MezzoTrasporto = objTemp.DatiTrasporto.MezzoTrasporto;
                    objBody.DatiGenerali.DatiTrasporto.CausaleTrasporto = objTemp.DatiTrasporto.CausaleTrasporto;
                    objBody.DatiGenerali.DatiTrasporto.NumeroColli = objTemp.DatiTrasporto.NumeroColli;
                    objBody.DatiGenerali.DatiTrasporto.Descrizione = objTemp.DatiTrasporto.Descrizione;
                    objBody.DatiGenerali.DatiTrasporto.UnitaMisuraPeso = objTemp.DatiTrasporto.UnitaMisuraPeso;
                    if (objTemp.DatiTrasporto.PesoLordoSpecified)
                    {
                        objBody.DatiGenerali.DatiTrasporto.PesoLordoSpecified = true;
                        objBody.DatiGenerali.DatiTrasporto.PesoLordo = FormattazioneDecimaliPuntoSepMigliaia(objTemp.DatiTrasporto.PesoLordo, 2);
                    }
                    if (objTemp.DatiTrasporto.PesoNettoSpecified)
                    {
                        objBody.DatiGenerali.DatiTrasporto.PesoNettoSpecified = true;
                        objBody.DatiGenerali.DatiTrasporto.PesoNetto = FormattazioneDecimaliPuntoSepMigliaia(objTemp.DatiTrasporto.PesoNetto, 2);
                    }
                    if (objTemp.DatiTrasporto.DataOraRitiroSpecified)
                    {
                        objBody.DatiGenerali.DatiTrasporto.DataOraRitiroSpecified = true;
                        objBody.DatiGenerali.DatiTrasporto.DataOraRitiro = objTemp.DatiTrasporto.DataOraRitiro;
                    }
                    if (objTemp.DatiTrasporto.DataInizioTrasportoSpecified)
                    {
                        objBody.DatiGenerali.DatiTrasporto.DataInizioTrasportoSpecified = true;
                        objBody.DatiGenerali.DatiTrasporto.DataInizioTrasporto = objTemp.DatiTrasporto.DataInizioTrasporto;
                    }
                    objBody.DatiGenerali.DatiTrasporto.TipoResa = objTemp.DatiTrasporto.TipoResa;
                    // The delivery address is copied only when present, without checks on its
                    // fields.
                    if (objTemp.DatiTrasporto.IndirizzoResa != null)
                    {
                        objBody.DatiGenerali.DatiTrasporto.IndirizzoResa = new FattElettr.IndirizzoType();
                        objBody.DatiGenerali.DatiTrasporto.IndirizzoResa.Indirizzo = objTemp.DatiTrasporto.IndirizzoResa.Indirizzo;
                        objBody.DatiGenerali.DatiTrasporto.IndirizzoResa.NumeroCivico = objTemp.DatiTrasporto.IndirizzoResa.NumeroCivico;
                        objBody.DatiGenerali.DatiTrasporto.IndirizzoResa.CAP = objTemp.DatiTrasporto.IndirizzoResa.CAP;
                        objBody.DatiGenerali.DatiTrasporto.IndirizzoResa.Comune = objTemp.DatiTrasporto.IndirizzoResa.Comune;
                        objBody.DatiGenerali.DatiTrasporto.IndirizzoResa.Provincia = objTemp.DatiTrasporto.IndirizzoResa.Provincia;
                        objBody.DatiGenerali.DatiTrasporto.IndirizzoResa.Nazione = objTemp.DatiTrasporto.IndirizzoResa.Nazione;
                    }
                    if (objTemp.DatiTrasporto.DataOraConsegnaSpecified)
                    {
                        objBody.DatiGenerali.DatiTrasporto.DataOraConsegnaSpecified = true;
                        objBody.DatiGenerali.DatiTrasporto.DataOraConsegna = objTemp.DatiTrasporto.DataOraConsegna;
                    }
                }
                // The main-invoice reference is copied only when present.
                if (objTemp.FatturaPrincipale != null)
                {
                    objBody.DatiGenerali.FatturaPrincipale = new FattElettr.FatturaPrincipaleType();
                    objBody.DatiGenerali.FatturaPrincipale.NumeroFatturaPrincipale = objTemp.FatturaPrincipale.NumeroFatturaPrincipale;
                    objBody.DatiGenerali.FatturaPrincipale.DataFatturaPrincipale = objTemp.FatturaPrincipale.DataFatturaPrincipale;
                }
                //creazione dati beni e servizi
                objBody.DatiBeniServizi = new FattElettr.DatiBeniServiziType();
                // DettaglioLinee and DatiRiepilogo are read without null checks, so the input must
                // carry both; a null array throws and the catch reports it.
                FattElettrScambio.DatiBeniServiziType objBeni = objIn.FatturaElettronicaBody[0].DatiBeniServizi;
                objBody.DatiBeniServizi.DettaglioLinee = new FattElettr.DettaglioLineeType[objBeni.DettaglioLinee.Length];
                // Lines keep the input's NumeroLinea values and order; no renumbering happens.
                for (int i = 0; i < objBeni.DettaglioLinee.Length; i++)
                {
                    objBody.DatiBeniServizi.DettaglioLinee[i] = new FattElettr.DettaglioLineeType();
                    objBody.DatiBeniServizi.DettaglioLinee[i].NumeroLinea = objBeni.DettaglioLinee[i].NumeroLinea;
                    if(objBeni.DettaglioLinee[i].TipoCessionePrestazioneSpecified)
                    {
                        objBody.DatiBeniServizi.DettaglioLinee[i].TipoCessionePrestazioneSpecified = true;
                        objBody.DatiBeniServizi.DettaglioLinee[i].TipoCessionePrestazione = objBeni.DettaglioLinee[i].TipoCessionePrestazione;
                    }
                    // Article codes are copied pairwise, type and value, into a new array when
                    // present.
                    if (objBeni.DettaglioLinee[i].CodiceArticolo != null)
                    {
                        objBody.DatiBeniServizi.DettaglioLinee[i].CodiceArticolo = new FattElettr.CodiceArticoloType[objBeni.DettaglioLinee[i].CodiceArticolo.Length];
                        for (int j = 0; j < objBeni.DettaglioLinee[i].CodiceArticolo.Length; j++)
                        {
                            objBody.DatiBeniServizi.DettaglioLinee[i].CodiceArticolo[j] = new FattElettr.CodiceArticoloType();
                            objBody.DatiBeniServizi.DettaglioLinee[i].CodiceArticolo[j].CodiceTipo = objBeni.DettaglioLinee[i].CodiceArticolo[j].CodiceTipo;
                            objBody.DatiBeniServizi.DettaglioLinee[i].CodiceArticolo[j].CodiceValore = objBeni.DettaglioLinee[i].CodiceArticolo[j].CodiceValore;
                        }
                    }
                    objBody.DatiBeniServizi.DettaglioLinee[i].Descrizione = objBeni.DettaglioLinee[i].Descrizione;
                    if (objBeni.DettaglioLinee[i].QuantitaSpecified)
                    {
                        objBody.DatiBeniServizi.DettaglioLinee[i].QuantitaSpecified = true;
                        // Quantity is formatted with 2 as the second argument.
                        objBody.DatiBeniServizi.DettaglioLinee[i].Quantita = FormattazioneDecimaliPuntoSepMigliaia(objBeni.DettaglioLinee[i].Quantita, 2);
                    }
                    objBody.DatiBeniServizi.DettaglioLinee[i].UnitaMisura = objBeni.DettaglioLinee[i].UnitaMisura;
                    if (objBeni.DettaglioLinee[i].DataInizioPeriodoSpecified)
                    {
                        objBody.DatiBeniServizi.DettaglioLinee[i].DataInizioPeriodoSpecified = true;
                        objBody.DatiBeniServizi.DettaglioLinee[i].DataInizioPeriodo = objBeni.DettaglioLinee[i].DataInizioPeriodo;
                    }
                    if (objBeni.DettaglioLinee[i].DataFinePeriodoSpecified)
                    {
                        objBody.DatiBeniServizi.DettaglioLinee[i].DataFinePeriodoSpecified = true;
                        objBody.DatiBeniServizi.DettaglioLinee[i].DataFinePeriodo = objBeni.DettaglioLinee[i].DataFinePeriodo;
                    }
                    // Unit price and total price use 8 as the second argument, against 2 for
                    // quantity, discounts and VAT rate. For example, one line calls the formatter
                    // with 2 for Quantita, 8 for PrezzoUnitario, 8 for PrezzoTotale and 2 for
                    // AliquotaIVA.
                    objBody.DatiBeniServizi.DettaglioLinee[i].PrezzoUnitario = FormattazioneDecimaliPuntoSepMigliaia(objBeni.DettaglioLinee[i].PrezzoUnitario, 8);
                    // Line-level discounts follow the same per-field Specified rule as
                    // document-level ones.
                    if (objBeni.DettaglioLinee[i].ScontoMaggiorazione != null)
                    {
                        objBody.DatiBeniServizi.DettaglioLinee[i].ScontoMaggiorazione = new FattElettr.ScontoMaggiorazioneType[objBeni.DettaglioLinee[i].ScontoMaggiorazione.Length];
                        for (int j = 0; j < objBeni.DettaglioLinee[i].ScontoMaggiorazione.Length; j++)
                        {
                            objBody.DatiBeniServizi.DettaglioLinee[i].ScontoMaggiorazione[j] = new FattElettr.ScontoMaggiorazioneType();
                            objBody.DatiBeniServizi.DettaglioLinee[i].ScontoMaggiorazione[j].Tipo = objBeni.DettaglioLinee[i].ScontoMaggiorazione[j].Tipo;
                            if (objBeni.DettaglioLinee[i].ScontoMaggiorazione[j].PercentualeSpecified)
                            {
                                objBody.DatiBeniServizi.DettaglioLinee[i].ScontoMaggiorazione[j].PercentualeSpecified = true;
                                objBody.DatiBeniServizi.DettaglioLinee[i].ScontoMaggiorazione[j].Percentuale = FormattazioneDecimaliPuntoSepMigliaia(objBeni.DettaglioLinee[i].ScontoMaggiorazione[j].Percentuale, 2);
                            }
                            if (objBeni.DettaglioLinee[i].ScontoMaggiorazione[j].ImportoSpecified)
                            {
                                objBody.DatiBeniServizi.DettaglioLinee[i].ScontoMaggiorazione[j].ImportoSpecified = true;
                                objBody.DatiBeniServizi.DettaglioLinee[i].ScontoMaggiorazione[j].Importo = FormattazioneDecimaliPuntoSepMigliaia(objBeni.DettaglioLinee[i].ScontoMaggiorazione[j].Importo, 2);
                            }
                        }
                    }
                    objBody.DatiBeniServizi.DettaglioLinee[i].PrezzoTotale = FormattazioneDecimaliPuntoSepMigliaia(objBeni.DettaglioLinee[i].PrezzoTotale, 8);
                    objBody.DatiBeniServizi.DettaglioLinee[i].AliquotaIVA = FormattazioneDecimaliPuntoSepMigliaia(objBeni.DettaglioLinee[i].AliquotaIVA, 2);
                    // Ritenuta is copied as is when flagged, while Natura follows the same
                    // handling as the fund entries, with FE_COD_065 on failure.
                    if (objBeni.DettaglioLinee[i].RitenutaSpecified)
                    {
                        objBody.DatiBeniServizi.DettaglioLinee[i].RitenutaSpecified = true;
                        objBody.DatiBeniServizi.DettaglioLinee[i].Ritenuta = objBeni.DettaglioLinee[i].Ritenuta;
                    }
                    if (!string.IsNullOrEmpty(objBeni.DettaglioLinee[i].Natura))
                    {
                        objBody.DatiBeniServizi.DettaglioLinee[i].NaturaSpecified = true;
                        FattElettr.NaturaType objNat = FattElettr.NaturaType.N1;
                        if (!Natura(objBeni.DettaglioLinee[i].Natura, ref objNat, ref strErrorChild))
                        {
                            strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_065, strErrorChild);
                        }
                        else objBody.DatiBeniServizi.DettaglioLinee[i].Natura = objNat;
                    }

                    // Passed through SetToBasicLatin even when null.
                    objBody.DatiBeniServizi.DettaglioLinee[i].RiferimentoAmministrazione = SetToBasicLatin(objBeni.DettaglioLinee[i].RiferimentoAmministrazione);
                    // TipoDato and RiferimentoTesto are copied as is. RiferimentoNumero is
                    // formatted with 8 and RiferimentoData is copied, each only when flagged.
                    if (objBeni.DettaglioLinee[i].AltriDatiGestionali != null)
                    {
                        objBody.DatiBeniServizi.DettaglioLinee[i].AltriDatiGestionali = new FattElettr.AltriDatiGestionaliType[objBeni.DettaglioLinee[i].AltriDatiGestionali.Length];
                        for (int j = 0; j < objBeni.DettaglioLinee[i].AltriDatiGestionali.Length; j++)
                        {
                            objBody.DatiBeniServizi.DettaglioLinee[i].AltriDatiGestionali[j] = new FattElettr.AltriDatiGestionaliType();
                            objBody.DatiBeniServizi.DettaglioLinee[i].AltriDatiGestionali[j].TipoDato = objBeni.DettaglioLinee[i].AltriDatiGestionali[j].TipoDato;
                            objBody.DatiBeniServizi.DettaglioLinee[i].AltriDatiGestionali[j].RiferimentoTesto = objBeni.DettaglioLinee[i].AltriDatiGestionali[j].RiferimentoTesto;
                            if (objBeni.DettaglioLinee[i].AltriDatiGestionali[j].RiferimentoNumeroSpecified)
                            {
                                objBody.DatiBeniServizi.DettaglioLinee[i].AltriDatiGestionali[j].RiferimentoNumeroSpecified = true;
                                objBody.DatiBeniServizi.DettaglioLinee[i].AltriDatiGestionali[j].RiferimentoNumero = FormattazioneDecimaliPuntoSepMigliaia(objBeni.DettaglioLinee[i].AltriDatiGestionali[j].RiferimentoNumero, 8);
                            }
                            if (objBeni.DettaglioLinee[i].AltriDatiGestionali[j].RiferimentoDataSpecified)
                            {
                                objBody.DatiBeniServizi.DettaglioLinee[i].AltriDatiGestionali[j].RiferimentoDataSpecified = true;
                                objBody.DatiBeniServizi.DettaglioLinee[i].AltriDatiGestionali[j].RiferimentoData = objBeni.DettaglioLinee[i].AltriDatiGestionali[j].RiferimentoData;
                            }
                        }
                    }
                }
                // One summary entry is created per input entry. VAT rate, taxable amount and tax
                // are formatted with 2, while rounding uses 8. Natura is converted with FE_COD_066
                // on failure, and EsigibilitaIVA and RiferimentoNormativo are copied.
                objBody.DatiBeniServizi.DatiRiepilogo = new FattElettr.DatiRiepilogoType[objBeni.DatiRiepilogo.Length];
                for (int i = 0; i < objBeni.DatiRiepilogo.Length; i++)
                {
                    objBody.DatiBeniServizi.DatiRiepilogo[i] = new FattElettr.DatiRiepilogoType();
                    objBody.DatiBeniServizi.DatiRiepilogo[i].AliquotaIVA = FormattazioneDecimaliPuntoSepMigliaia(objBeni.DatiRiepilogo[i].AliquotaIVA, 2);
                    if (!string.IsNullOrEmpty(objBeni.DatiRiepilogo[i].Natura))
                    {
                        objBody.DatiBeniServizi.DatiRiepilogo[i].NaturaSpecified = true;
                        FattElettr.NaturaType objNat = FattElettr.NaturaType.N1;
                        if (!Natura(objBeni.DatiRiepilogo[i].Natura, ref objNat, ref strErrorChild))
                        {
                            strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_066, strErrorChild);
                        }
                        else objBody.DatiBeniServizi.DatiRiepilogo[i].Natura = objNat;
                    }
                    if (objBeni.DatiRiepilogo[i].SpeseAccessorieSpecified)
                    {
                        objBody.DatiBeniServizi.DatiRiepilogo[i].SpeseAccessorieSpecified = true;
                        objBody.DatiBeniServizi.DatiRiepilogo[i].SpeseAccessorie = FormattazioneDecimaliPuntoSepMigliaia(objBeni.DatiRiepilogo[i].SpeseAccessorie, 2);
                    }
                    if (objBeni.DatiRiepilogo[i].ArrotondamentoSpecified)
                    {
                        objBody.DatiBeniServizi.DatiRiepilogo[i].ArrotondamentoSpecified = true;
                        objBody.DatiBeniServizi.DatiRiepilogo[i].Arrotondamento = FormattazioneDecimaliPuntoSepMigliaia(objBeni.DatiRiepilogo[i].Arrotondamento, 8);
                    }
                    objBody.DatiBeniServizi.DatiRiepilogo[i].ImponibileImporto = FormattazioneDecimaliPuntoSepMigliaia(objBeni.DatiRiepilogo[i].ImponibileImporto, 2);
                    objBody.DatiBeniServizi.DatiRiepilogo[i].Imposta = FormattazioneDecimaliPuntoSepMigliaia(objBeni.DatiRiepilogo[i].Imposta, 2);
                    if (objBeni.DatiRiepilogo[i].EsigibilitaIVASpecified)
                    {
                        objBody.DatiBeniServizi.DatiRiepilogo[i].EsigibilitaIVASpecified = true;
                        objBody.DatiBeniServizi.DatiRiepilogo[i].EsigibilitaIVA = objBeni.DatiRiepilogo[i].EsigibilitaIVA;
                    }
                    objBody.DatiBeniServizi.DatiRiepilogo[i].RiferimentoNormativo = objBeni.DatiRiepilogo[i].RiferimentoNormativo;
                }
                // Vehicle data are copied only when present.
                if (objIn.FatturaElettronicaBody[0].DatiVeicoli != null)
                {
                    objBody.DatiVeicoli = new FattElettr.DatiVeicoliType();
                    objBody.DatiVeicoli.Data = objIn.FatturaElettronicaBody[0].DatiVeicoli.Data;
                    objBody.DatiVeicoli.TotalePercorso = objIn.FatturaElettronicaBody[0].DatiVeicoli.TotalePercorso;
                }
                // Each payment entry's CondizioniPagamento goes through the converter, with
                // FE_COD_067 on failure, and TP01 is only the definite initial value for the ref
                // call.
                if (objIn.FatturaElettronicaBody[0].DatiPagamento != null)
                {
                    objBody.DatiPagamento = new FattElettr.DatiPagamentoType[objIn.FatturaElettronicaBody[0].DatiPagamento.Length];
                    for (int i = 0; i < objIn.FatturaElettronicaBody[0].DatiPagamento.Length; i++)
                    {
                        objBody.DatiPagamento[i] = new FattElettr.DatiPagamentoType();
                        FattElettr.CondizioniPagamentoType objCondizione = FattElettr.CondizioniPagamentoType.TP01;
                        if (!CondizioniPagamento(objIn.FatturaElettronicaBody[0].DatiPagamento[i].CondizioniPagamento, ref objCondizione, ref strErrorChild))
                        {
                            strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_067, strErrorChild);
                        }
                        else objBody.DatiPagamento[i].CondizioniPagamento = objCondizione;

                        if (objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento != null)
                        {
                            objBody.DatiPagamento[i].DettaglioPagamento = new FattElettr.DettaglioPagamentoType[objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento.Length];
                            for (int j = 0; j < objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento.Length; j++)
                            {
                                objBody.DatiPagamento[i].DettaglioPagamento[j] = new FattElettr.DettaglioPagamentoType();
                                // Beneficiario is copied as is; ModalitaPagamento is converted
                                // with FE_COD_068 on failure.
                                objBody.DatiPagamento[i].DettaglioPagamento[j].Beneficiario = objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].Beneficiario;
                                FattElettr.ModalitaPagamentoType objTipoPagamento = FattElettr.ModalitaPagamentoType.MP01;
                                if (!ModalitaPagamento(objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].ModalitaPagamento, ref objTipoPagamento, ref strErrorChild))
                                {
                                    strError += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_COD_068, strErrorChild);
                                }
                                else objBody.DatiPagamento[i].DettaglioPagamento[j].ModalitaPagamento = objTipoPagamento;

                                // Dates are copied only when flagged, and GiorniTerminiPagamento
                                // is copied as is.
                                if (objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].DataRiferimentoTerminiPagamentoSpecified)
                                {
                                    objBody.DatiPagamento[i].DettaglioPagamento[j].DataRiferimentoTerminiPagamentoSpecified = true;
                                    objBody.DatiPagamento[i].DettaglioPagamento[j].DataRiferimentoTerminiPagamento = objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].DataRiferimentoTerminiPagamento;
                                }
                                objBody.DatiPagamento[i].DettaglioPagamento[j].GiorniTerminiPagamento = objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].GiorniTerminiPagamento;
                                if (objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].DataScadenzaPagamentoSpecified)
                                {
                                    objBody.DatiPagamento[i].DettaglioPagamento[j].DataScadenzaPagamentoSpecified = true;
                                    objBody.DatiPagamento[i].DettaglioPagamento[j].DataScadenzaPagamento = objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].DataScadenzaPagamento;
                                }
                                // The payment amount is formatted with 2; the following bank and
                                // receipt fields are copied unchanged.
                                objBody.DatiPagamento[i].DettaglioPagamento[j].ImportoPagamento = FormattazioneDecimaliPuntoSepMigliaia(objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].ImportoPagamento, 2);
                                objBody.DatiPagamento[i].DettaglioPagamento[j].CodUfficioPostale = objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].CodUfficioPostale;
                                objBody.DatiPagamento[i].DettaglioPagamento[j].CognomeQuietanzante = objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].CognomeQuietanzante;
                                objBody.DatiPagamento[i].DettaglioPagamento[j].NomeQuietanzante = objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].NomeQuietanzante;
                                objBody.DatiPagamento[i].DettaglioPagamento[j].CFQuietanzante = objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].CFQuietanzante;
                                // The receipt-signer title is trimmed and passed through
                                // SetToBasicLatin only when non-empty.
                                if (!string.IsNullOrEmpty(objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].TitoloQuietanzante))
                                    objBody.DatiPagamento[i].DettaglioPagamento[j].TitoloQuietanzante = SetToBasicLatin(objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].TitoloQuietanzante.Trim());
                                objBody.DatiPagamento[i].DettaglioPagamento[j].IstitutoFinanziario = objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].IstitutoFinanziario;
                                objBody.DatiPagamento[i].DettaglioPagamento[j].IBAN = objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].IBAN;
                                objBody.DatiPagamento[i].DettaglioPagamento[j].ABI = objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].ABI;
                                objBody.DatiPagamento[i].DettaglioPagamento[j].CAB = objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].CAB;
                                objBody.DatiPagamento[i].DettaglioPagamento[j].BIC = objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].BIC;
                                // Early-payment discount and late-payment penalty are formatted
                                // with 2, and each is copied only when flagged.
                                if (objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].ScontoPagamentoAnticipatoSpecified)
                                {
                                    objBody.DatiPagamento[i].DettaglioPagamento[j].ScontoPagamentoAnticipatoSpecified = true;
                                    objBody.DatiPagamento[i].DettaglioPagamento[j].ScontoPagamentoAnticipato = FormattazioneDecimaliPuntoSepMigliaia(objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].ScontoPagamentoAnticipato, 2);
                                }
                                if (objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].DataLimitePagamentoAnticipatoSpecified)
                                {
                                    objBody.DatiPagamento[i].DettaglioPagamento[j].DataLimitePagamentoAnticipatoSpecified = true;
                                    objBody.DatiPagamento[i].DettaglioPagamento[j].DataLimitePagamentoAnticipato = objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].DataLimitePagamentoAnticipato;
                                }
                                if (objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].PenalitaPagamentiRitardatiSpecified)
                                {
                                    objBody.DatiPagamento[i].DettaglioPagamento[j].PenalitaPagamentiRitardatiSpecified = true;
                                    objBody.DatiPagamento[i].DettaglioPagamento[j].PenalitaPagamentiRitardati = FormattazioneDecimaliPuntoSepMigliaia(objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].PenalitaPagamentiRitardati, 2);
                                }
                                if (objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].DataDecorrenzaPenaleSpecified)
                                {
                                    objBody.DatiPagamento[i].DettaglioPagamento[j].DataDecorrenzaPenaleSpecified = true;
                                    objBody.DatiPagamento[i].DettaglioPagamento[j].DataDecorrenzaPenale = objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].DataDecorrenzaPenale;
                                }
                                objBody.DatiPagamento[i].DettaglioPagamento[j].CodicePagamento = objIn.FatturaElettronicaBody[0].DatiPagamento[i].DettaglioPagamento[j].CodicePagamento;
                            }
                        }
                    }
                }
                // Attachment metadata are assigned directly. The payload is copied into a new byte
                // array of equal length with Array.Copy, so later changes to the input buffer do
                // not reach the output. A null Attachment throws.
                var objAllegatiIn = objIn.FatturaElettronicaBody[0].Allegati;
                if (objAllegatiIn != null)
                {
                    objBody.Allegati = new FattElettr.AllegatiType[objAllegatiIn.Length];
                    for (int i = 0; i < objAllegatiIn.Length; i++)
                    {
                        objBody.Allegati[i] = new FattElettr.AllegatiType();
                        objBody.Allegati[i].NomeAttachment = objAllegatiIn[i].NomeAttachment;
                        objBody.Allegati[i].AlgoritmoCompressione = objAllegatiIn[i].AlgoritmoCompressione;
                        objBody.Allegati[i].FormatoAttachment = objAllegatiIn[i].FormatoAttachment;
                        objBody.Allegati[i].DescrizioneAttachment = objAllegatiIn[i].DescrizioneAttachment;
                        objBody.Allegati[i].Attachment = new Byte[objAllegatiIn[i].Attachment.Length];
                        Array.Copy(objAllegatiIn[i].Attachment,
                                   objBody.Allegati[i].Attachment,
                                   objAllegatiIn[i].Attachment.Length);
                    }
                }

                // The output always gets exactly one body, matching the single input body read
                // above.
                objOut.FatturaElettronicaBody = new FattElettr.FatturaElettronicaBodyType[1];
                objOut.FatturaElettronicaBody[0] = objBody;

                // Validation errors make the result false, but objOut stays populated. For
                // example, a par with empty Tramisttente_IdCodice and empty Cedente_Cap yields the
                // FE_COD_034 description followed by the FE_COD_045 description, in check order,
                // in strErrori. On success strErrori is left unchanged.
                if (!String.IsNullOrEmpty(strError))
                {
                    strErrori = strError;
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Replaces strErrori with the exception's full text; messages already collected in
                // strError are not included.
                strErrori = ex.ToString();
                return false;
            }
        }

        #endregion
    }
}
