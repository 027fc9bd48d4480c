/*
 * Holds one row of a barcode mapping: its position (Inizio, Lunghezza), its data type, and either
 * a field code or a constant value. GetByCategoriaTestata checks that the category and the header
 * exist, reads the DB rows for them, and copies each one through GetCorpoMappaturaBF. Valida
 * applies the rules for type "A" (attribute) and type "C" (constant), checking against the other
 * rows in the grid. It stops at the first broken rule, reports it as blocking and returns false.
 * CorpoMappaturaBarcode_Collection is a list of rows that also carries a paging total.
 */
using System;
using System.Collections.Generic;

using Utility;
using GestoreMessaggi;

namespace GestoreFramework
{
    /// <summary>
    /// One mapping row, belonging to the header identified by CodiceTestaMappatura.
    /// </summary>
    public class CorpoMappaturaBarcode : Cls_Base
    {

        private const string NomeClasse = "CorpoMappaturaBarcode";

        /// <summary>
        /// Variabile che contiene il sender (generalmente il form chiamante)
        /// come tipo di oggetto
        /// </summary>
        public static object senderStatico = null;

        /// <summary>
        /// All fields are nullable; Valida decides which ones must be set for each data type.
        /// </summary>
        private Int32? _Lunghezza;
        private String _TipoDato;
        private Nullable<Int32> _CodiceTestaMappatura;
        private Nullable<Int32> _Progressivo;
        private Nullable<Int32> _CodCategoria;
        private Nullable<Int32> _CodCampo;
        private Nullable<Int32> _Inizio;
        private String _Valore;
        private String _Note;

        /// <summary>
        /// Costruttore principale della classe
        /// </summary>
        /// <param name="sender">Oggetto chiamante</param>
        public CorpoMappaturaBarcode(object sender)
            : base(sender)
        {
            // setta il form chiamante come proprietà della classe base
            this.senderPerGestore = sender;

        }

        /// <summary>
        /// Costruttore senza oggetto chiamante
        /// </summary>
        public CorpoMappaturaBarcode()
        {
            // setta il form chiamante come proprietà della classe base
            this.senderPerGestore = null;

        }

        public Nullable<Int32> CodiceTestaMappatura
        {
            set { _CodiceTestaMappatura = value; }
            get { return _CodiceTestaMappatura; }
        }

        public Nullable<Int32> Progressivo
        {
            set { _Progressivo = value; }
            get { return _Progressivo; }
        }

        public Nullable<Int32> CodCategoria
        {
            set { _CodCategoria = value; }
            get { return _CodCategoria; }
        }

        public Nullable<Int32> CodCampo
        {
            set { _CodCampo = value; }
            get { return _CodCampo; }
        }

        public Nullable<Int32> Inizio
        {
            set { _Inizio = value; }
            get { return _Inizio; }
        }

        public String Valore
        {
            set { _Valore = value; }
            get { return _Valore; }
        }

        public String Note
        {
            set { _Note = value; }
            get { return _Note; }
        }

        public Nullable<Int32> Lunghezza
        {
            set { _Lunghezza = value; }
            get { return _Lunghezza; }
        }

        public String TipoDato
        {
            set { _TipoDato = value; }
            get { return _TipoDato; }
        }


        /// <summary>
        /// Returns the rows of a header within a category. A missing category or header is reported
        /// as blocking and returns null. It also returns null when the DB lookup gives null.
        /// </summary>
        public static CorpoMappaturaBarcode_Collection GetByCategoriaTestata(int iCodiceCategoria, int CodiceTestataMappatura)
        {

            string metodo = "GetByCategoriaTestata";
            string classeChiamante = Cls_Base.GetChiamante(NomeClasse, metodo);

            try
            {

                // The category is checked before the header, so a request where both are missing
                // reports only the category error.
                TestaCategoria categoria = TestaCategoria.GetByPk(iCodiceCategoria);

                if (categoria == null)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderStatico, classeChiamante, clsErrori.enumTipoErrore.err_599, ClsStrutture.enumTipoErrore.err_bloccante);
                    return null;
                }

                TestaMappaturaBarcode testaMapp = TestaMappaturaBarcode.GetByPk(CodiceTestataMappatura);

                if (testaMapp == null)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderStatico, classeChiamante, clsErrori.enumTipoErrore.err_598, ClsStrutture.enumTipoErrore.err_bloccante);
                    return null;
                }

                CorpoMappaturaBarcode_Collection scheda = new CorpoMappaturaBarcode_Collection();

                // The DB method takes the header code first and the category second.
                DB.Barcode_MappaturaCorpo_Collection coll = DB.Barcode_MappaturaCorpo.GetByCategoriaTestata(CodiceTestataMappatura, iCodiceCategoria);


                if (coll != null)
                {
                    foreach (DB.Barcode_MappaturaCorpo corpoDB in coll)
                    {

                        CorpoMappaturaBarcode corpoMapp = GetCorpoMappaturaBF(corpoDB);
                        scheda.Add(corpoMapp);

                    }

                    // When the DB collection is not null, the result is returned even if it is
                    // empty.
                    return scheda;

                }

                return null;

            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, classeChiamante, e.ToString(), ClsStrutture.enumTipoErrore.err_Fatale);
                return null;
            }

        }
        /// <summary>
        /// Copies a DB row straight into the private fields. Unlike ClsBarcodeMappatura.GetCorpoDB,
        /// it keeps the row's own header code.
        /// </summary>
        private static CorpoMappaturaBarcode GetCorpoMappaturaBF(DB.Barcode_MappaturaCorpo corpoDB)
        {

            string metodo = "GetCorpoMappaturaBF";
            string classeChiamante = Cls_Base.GetChiamante(NomeClasse, metodo);

            try
            {

                CorpoMappaturaBarcode corpo = new CorpoMappaturaBarcode(senderStatico);

                corpo._CodCampo = corpoDB.CodCampo;
                corpo._CodCategoria = corpoDB.CodCategoria;
                corpo._CodiceTestaMappatura = corpoDB.CodiceTestaMappatura;
                corpo._Lunghezza = corpoDB.Lunghezza;
                corpo._Inizio = corpoDB.Inizio;
                corpo._Note = corpoDB.Note;
                corpo._Progressivo = corpoDB.Progressivo;
                corpo._Valore = corpoDB.Valore;
                corpo._TipoDato = corpoDB.TipoDato;

                return corpo;

            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, classeChiamante, e.ToString(), ClsStrutture.enumTipoErrore.err_Fatale);
                return null;
            }

        }

        /// <summary>
        /// Checks this row against the rules for its data type. lstMappaturaGriglia is the grid's
        /// list of rows and is only used for the duplicate-field check. Example: type "A" with
        /// field 5, start 0, length 10 and an empty value passes. Type "C" with value "X" and field
        /// null or 0 also passes.
        /// </summary>
        public Boolean Valida(List<CorpoMappaturaBarcode> lstMappaturaGriglia)
        {
            string metodo;
            string classeChiamante;
            string errore;

            metodo = "Valida";
            classeChiamante = Cls_Base.GetChiamante(NomeClasse, metodo);
            errore = string.Empty;

            try
            {

                if (this.CodCategoria == null)
                {
                    errore = "Il campo Categoria è obbligatorio";
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, classeChiamante, errore, ClsStrutture.enumTipoErrore.err_bloccante);
                    return false;
                }

                // An empty TipoDato is rejected here, so the Equals calls that follow never run on
                // null.
                if (this._TipoDato == null || this._TipoDato.Equals(string.Empty))
                {
                    errore = "Il campo Tipo dato è obbligatorio";
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, classeChiamante, errore, ClsStrutture.enumTipoErrore.err_bloccante);
                   return false;
                }

                // The comparison is exact and case-sensitive, so "a" or "c" is rejected.
                if (!this._TipoDato.Equals("A") 
                    && !this._TipoDato.Equals("C"))
                {
                    errore = "Il campo Tipo dato può assumere i valori A = Attributo, C = Costante";
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, classeChiamante, errore, ClsStrutture.enumTipoErrore.err_bloccante);
                    return false;
                }

                if (this._TipoDato.Equals("A")) // TIPO ATTRIBUTO
                {

                    // For an attribute, a field code of 0 is treated the same as a missing one.
                    if (this._CodCampo == null || this._CodCampo == 0)
                    {
                        errore = "Il campo Categoria è obbligatorio";
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, classeChiamante, errore, ClsStrutture.enumTipoErrore.err_bloccante);
                        return false;

                    }

                    // Fails only when two or more rows in the grid share this category and field
                    // code. A single match passes, so the grid may contain this row itself.
                    if (lstMappaturaGriglia != null 
                        && lstMappaturaGriglia.FindAll(x => x.CodCategoria == this._CodCategoria && x.CodCampo == this._CodCampo) != null 
                        && lstMappaturaGriglia.FindAll(x => x.CodCategoria == this._CodCategoria && x.CodCampo == this._CodCampo ).Count > 1)
                    {

                        errore = "Esiste già l'associazione con il codice campo selezionato per la categoria corrente";
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, classeChiamante, errore, ClsStrutture.enumTipoErrore.err_bloccante);
                        return false;

                    }

                    // Zero is allowed here; only null or negative start values are rejected.
                    if (this._Inizio == null 
                        || this._Inizio < 0)
                    {
                        errore = "Quando il tipo dati è un Attributo, il campo Inizio è obbligatorio e non può assumere valori negativi";
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, classeChiamante, errore, ClsStrutture.enumTipoErrore.err_bloccante);
                        return false;
                    }

                    // As with Inizio, a length of 0 passes; only null or negative values fail.
                    if (this._Lunghezza == null 
                        || this._Lunghezza < 0)
                    {
                        errore = "Quando il tipo dati è un Attributo, il campo Lunghezza è obbligatorio e non può assumere valori negativi.";
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, classeChiamante, errore, ClsStrutture.enumTipoErrore.err_bloccante);
                        return false;
                    }

                    // An attribute takes its data from the barcode position, so any non-empty
                    // constant value is rejected.
                    if(this.Valore != null 
                        && ! this.Valore.Equals(string.Empty))
                    {
                        errore = "Il campo valore non può essere valorizzato quando il tipo è 'Attributo' .";
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, classeChiamante, errore, ClsStrutture.enumTipoErrore.err_bloccante);
                        return false;
                    }

                }


                // Runs only for "C", since the check above already limits TipoDato to "A" or "C".
                if (this._TipoDato.Equals("C")) // TIPO COSTANTE
                {

                    if (this.Valore == null || 
                        this.Valore.Equals(string.Empty))
                    {
                        errore = "Quando il tipo dati è una Costante, il campo Valore è obbligatorio.";
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, classeChiamante, errore, ClsStrutture.enumTipoErrore.err_bloccante);
                        return false;

                    }

                    // A constant accepts a field code that is either null or 0; any other value
                    // fails.
                    if(this._CodCampo != null 
                        && this._CodCampo != 0 )
                    {
                        errore = "Quando il tipo dato è una costante il codice campo deve essere 0.";
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, classeChiamante, errore, ClsStrutture.enumTipoErrore.err_bloccante);
                        return false;
                    }

                }

                return true;
            }
            catch (Exception e)
            {
                // Unexpected exceptions are reported with senderStatico, not with this instance's
                // sender, and count as a failed validation.
                ClsGestioneMessaggi.GeneraErrore(senderStatico, classeChiamante, e.ToString(), ClsStrutture.enumTipoErrore.err_Fatale);
                return false;

            }
        }

    }

    /// <summary>
    /// A list of mapping rows; the paging total defaults to 0 and is not changed by this list
    /// itself.
    /// </summary>
    [Serializable()]
    public class CorpoMappaturaBarcode_Collection : List<CorpoMappaturaBarcode>
    {

        private Int32 _totaleRighePerPaginazione = 0;
        public int TotaleRighePerPaginazione
        {
            get { return this._totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }

    }
}
