/*
 * Loads, checks and saves the barcode settings, which live as a row of the Barcode_Parametri
 * table. GetRecordParametri reads the first row and turns its "S"/"N" columns into bools. Update
 * goes the other way through ValorizzaRecordByDB and writes the record back. ValidaDati runs the
 * field checks and reports each failure through GeneraErrore. Update does not call ValidaDati, so
 * a caller that wants checked data calls it first. Errors caught in each method are logged and
 * turned into null, 0 or false.
 */
using System;
using System.Linq;
using Utility;

namespace GestoreFramework
{
    /// <summary>
    /// Classe per la gestione delle chiamate ai modelli GET, UPDATE, INSERT e DELETE.
    /// </summary>
    public class ClsParametriBarcode: Cls_Base
    {
        #region Attributi

        /// <summary>
        /// Nome della classe.
        /// </summary>
        private const string NomeClasse = "ClsParametriBarcode";

        #endregion

        #region Attributi Statici

        /// <summary>
        /// Variabile che conterrà il sender.
        /// </summary>
        public static object senderStatico;

        #endregion

        #region Proprietà

        /// <summary>
        /// Key of the row loaded by GetRecordParametri. It is null on an object made with a
        /// constructor and is copied unchanged into the record that Update writes.
        /// </summary>
        private Nullable<int> id;
        public Nullable<int> Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// ValidaDati requires this to be numeric and, once rounded, between 0 and 100.
        /// </summary>
        private Nullable<decimal> percentualeTolleranza;
        public Nullable<decimal> PercentualeTolleranza
        {
            get { return this.percentualeTolleranza; }
            set { this.percentualeTolleranza = value; }
        }

        /// <summary>
        /// ValidaDati requires this and the category code to be numeric.
        /// </summary>
        private Nullable<int> progressivoBarcodeGenerico;
        public Nullable<int> ProgressivoBarcodeGenerico
        {
            get { return this.progressivoBarcodeGenerico; }
            set { this.progressivoBarcodeGenerico = value; }
        }

        private Nullable<int> codCategoriaArchiviazioneBarcodeGenerici;
        public Nullable<int> CodCategoriaArchiviazioneBarcodeGenerici
        {
            get { return this.codCategoriaArchiviazioneBarcodeGenerici; }
            set { this.codCategoriaArchiviazioneBarcodeGenerici = value; }
        }
       
        /// <summary>
        /// This and the other bool settings are stored as "S"/"N" and converted when the row is
        /// loaded and saved.
        /// </summary>
        private bool gestisciBarcodeSpecifici;
        public bool GestisciBarcodeSpecifici
        {
            get { return this.gestisciBarcodeSpecifici; }
            set { this.gestisciBarcodeSpecifici = value; }
        }
      
        private bool gestisciBarcodeGenerici;
        public bool GestisciBarcodeGenerici
        {
            get { return this.gestisciBarcodeGenerici; }
            set { gestisciBarcodeGenerici = value; }
        }

        private bool utilizzaSerieTreCaratteri;
        public bool UtilizzaSerieTreCaratteri
        {
            get { return this.utilizzaSerieTreCaratteri; }
            set { this.utilizzaSerieTreCaratteri = value; }
        }

        #endregion

        #region Metodi

        #region Metodi interni

        /// <summary>
        /// Costruttore di classe.
        /// </summary>
        public ClsParametriBarcode() : base() { }

        /// <summary>
        /// Costruttore di Classe.
        /// </summary>
        /// <param name="senderPerGestore">Oggetto sender del chiamante.</param>
        public ClsParametriBarcode(object senderPerGestore) : base(senderPerGestore) { }
        
        #endregion

        #region Metodi pubblici

        /// <summary>
        /// Metodo per la restituzione del record contente i parametri impostati per il barcode.
        /// </summary>
        /// <returns></returns>
        public static ClsParametriBarcode GetRecordParametri()
        {
            string nomeMetodo = "GetRecordParametri";
            string chiamante = GetChiamante(ClsParametriBarcode.NomeClasse, nomeMetodo);

            try
            {
                DB.Barcode_Parametri_Collection lst = DB.Barcode_Parametri.GetAllCollection();

                // Count() here is the LINQ extension, which is why System.Linq is imported. When
                // there are several rows only the first is used; an empty table gives null rather
                // than a default object.
                if (lst.Count() > 0)
                {
                    DB.Barcode_Parametri dbo = lst[0];

                    // senderStatico is passed to the base constructor of the new object, so the
                    // static field has to be set before this call to have a sender for later error
                    // reports.
                    return
                      new ClsParametriBarcode(senderStatico)
                      {
                          Id = dbo.id,
                          CodCategoriaArchiviazioneBarcodeGenerici = dbo.CodCategoriaArchiviazioneBarcodeGenerici,
                          GestisciBarcodeGenerici = dbo.GestisciBarcodeGenerici == "S" ? true : false,
                          GestisciBarcodeSpecifici = dbo.GestisciBarcodeSpecifici == "S" ? true : false,
                          ProgressivoBarcodeGenerico = dbo.ProgressivoBarcodeGenerico,
                          UtilizzaSerieTreCaratteri = dbo.UtilizzaSerieTreCaratteri == "S" ? true : false,
                          PercentualeTolleranza = dbo.PercentualeTolleranza
                      };
                }
                else
                {
                    return null;
                }
            }
            catch (Exception err)
            {
                // The method is static, so the error is reported through the static sender.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }

        /// <summary>
        /// Metodo di aggiornamento.
        /// </summary>
        /// <returns></returns>
        public int Update()
        {
            string nomeMetodo = "Update";
            string chiamante = GetChiamante(ClsParametriBarcode.NomeClasse, nomeMetodo);

            try
            {
                // The record is built fresh from the current properties rather than reloaded from
                // the database, then written with its own Update.
                DB.Barcode_Parametri dbo = this.ValorizzaRecordByDB();
                return dbo.Update();
               
            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                // 0 is what callers receive after a logged error.
                return 0;
            }
        }

        /// <summary>
        ///  Metodo per la compilazione del record a partire dalla proprietà della classe.
        /// </summary>
        /// <returns></returns>
        private DB.Barcode_Parametri ValorizzaRecordByDB()
        {
            string nomeMetodo = "ValorizzaRecordByDB";
            string chiamante = GetChiamante(ClsParametriBarcode.NomeClasse, nomeMetodo);

            try
            {
                // The reverse of the mapping in GetRecordParametri: true becomes "S" and false
                // becomes "N".
                return new DB.Barcode_Parametri()
                {
                    id = this.id,
                    ProgressivoBarcodeGenerico = this.ProgressivoBarcodeGenerico,
                    CodCategoriaArchiviazioneBarcodeGenerici = this.CodCategoriaArchiviazioneBarcodeGenerici,
                    GestisciBarcodeGenerici = this.GestisciBarcodeGenerici ? "S" : "N",
                    GestisciBarcodeSpecifici = this.gestisciBarcodeSpecifici ? "S" : "N",
                    UtilizzaSerieTreCaratteri = this.UtilizzaSerieTreCaratteri ? "S" : "N",
                    PercentualeTolleranza = this.PercentualeTolleranza
                };
            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }

        /// <summary>
        /// Metodo per la validazione dei dati immessi nella form.
        /// </summary>
        /// <param name="operazione">Operazione di salvataggio dei dati.</param>
        /// <param name="focus">Focus sul controllo appropriato.</param>
        /// <returns>True se la validazione è andata a buon fine.</returns>
        public bool ValidaDati(ClsStrutture.enumOperazione operazione,out string focus)
        {
            string nomeMetodo = "ValidaDati";
            string chiamante = GetChiamante(ClsParametriBarcode.NomeClasse, nomeMetodo);

            try
            {
                // The three checks return false on failure rather than throw; all three run, each
                // reports its own error message, and any failure fails the validation.
                bool bValido = ValidazionePercentualeTolleranza(this.PercentualeTolleranza);
                bValido &= ValidaCategoria(this.CodCategoriaArchiviazioneBarcodeGenerici);
                bValido &= ValidaProgressivoBarcodeGenerico(this.ProgressivoBarcodeGenerico);
                // focus never names a control. It is empty once the checks have run, whatever
                // their outcome, and "errore" after an exception.
                focus = string.Empty;
                return bValido;
            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                focus = "errore";
                return false;
            }
        }

        /// <summary>
        /// Validazione del progressivo barcode generico
        /// </summary>
        /// <param name="progressivo">Progressivo barcode generico</param>
        /// <returns>TRUE se la precedura è andata a buon fine, altrimenti false</returns>
        private bool ValidaProgressivoBarcodeGenerico(Nullable<int> progressivo)
        {
            string nomeMetodo = "ValidaProgressivoBarcodeGenerico";
            string chiamante = GetChiamante(ClsParametriBarcode.NomeClasse, nomeMetodo);
            try
            {
                // Nullable ToString turns a null progressive into an empty string, so
                // ClsFunzioni.IsNumeric decides how the null case is judged.
                if (!ClsFunzioni.IsNumeric(progressivo.ToString()))
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Immettere un valore numerico nel campo progressivo.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                }
                return true;
            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Si è verificata la seguente eccezione nella routine di validazione campo progressivo:" + err.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
        }

        /// <summary>
        /// Validazione del campo categoria
        /// </summary>
        /// <param name="categoria">Codice categoria</param>
        /// <returns>TRUE se la precedura è andata a buon fine, altrimenti false</returns>
        private bool ValidaCategoria(Nullable<int> categoria)
        {
            string nomeMetodo = "ValidaCategoria";
            string chiamante = GetChiamante(ClsParametriBarcode.NomeClasse, nomeMetodo);
            try
            {
                // Same test as the progressive: the value's text goes to ClsFunzioni.IsNumeric,
                // and a null becomes an empty string.
                if (!ClsFunzioni.IsNumeric(categoria.ToString()))
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Immettere un valore numerico nel campo categoria.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                }
                return true;
            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Si è verificata la seguente eccezione nella routine di validazione campo categoria:" + err.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
        }

        /// <summary>
        /// Metodo di validazione del campo percentualeTolleranza
        /// </summary>
        /// <param name="percentualeTolleranza">Campo percentualeTolleranza</param>
        /// <returns>True se la validazione è andata a buon fine</returns>
        private bool ValidazionePercentualeTolleranza(Nullable<decimal> percentualeTolleranza)
        {
            string nomeMetodo = "ValidazionePercentualeTolleranza";
            string chiamante = GetChiamante(ClsParametriBarcode.NomeClasse, nomeMetodo);
            try
            {
                // The numeric test runs first, so the range check below only sees values that
                // passed it.
                if(!ClsFunzioni.IsNumeric(percentualeTolleranza.ToString()))
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Immettere un valore numerico nel campo percentuale tolleranza", Utility.ClsStrutture.enumTipoErrore.ERRORE);
                    return false;                    
                }

                // Convert.ToInt32 rounds the decimal to the nearest integer, even values on ties,
                // so 100.4 passes as 100 and -0.4 as 0.
                if (Convert.ToInt32(percentualeTolleranza) < 0 || Convert.ToInt32(percentualeTolleranza) > 100)
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Immettere un valore compreso tra 0 e 100 nel campo percentuale tolleranza", Utility.ClsStrutture.enumTipoErrore.ERRORE);                              
                    return false;
                }
                // Reached for values from 0 through 100 after rounding; both limits are inclusive,
                // so 0 and 100 pass and 101 fails.
                return true;
            }
            catch (Exception err)
            {
                // Also reached when the value is outside the int range, because Convert.ToInt32
                // then throws OverflowException; the check then fails with this message.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Si è verificata la seguente eccezione nella routine di validazione soglia compressione file:" + err.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
        }
        #endregion

        #endregion
    }
}
