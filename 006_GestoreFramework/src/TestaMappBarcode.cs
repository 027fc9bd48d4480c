/*
 * Represents a barcode mapping header (code, category, description) and loads headers from the DB
 * layer. GetByCategoria and GetByPk read Barcode_MappaturaTesta records and pass them through the
 * GetTestataMappaturaBF overloads: the one for a collection calls the one for a single record,
 * once per record. Errors are reported as fatal and become null return values.
 * TestaMappaturaBarcode_Collection is a list of headers that also carries a paging total.
 */
using System;
using System.Collections.Generic;
using DB;
using GestoreMessaggi;
using Utility;

namespace GestoreFramework
{
    /// <summary>
    /// A mapping header; its Codice links it to the body rows in CorpoMappaturaBarcode.
    /// </summary>
    public class TestaMappaturaBarcode : Cls_Base
    {
        private const string NomeClasse = "TestaMappaturaBarcode";

        /// <summary>
        /// Variabile che contiene il sender (generalmente il form chiamante)
        /// come tipo di oggetto
        /// </summary>
        public static object senderStatico = null;

        /// <summary>
        /// A null or 0 Codice marks a header that is not yet saved, and
        /// ClsBarcodeMappatura.GetTestaDB then assigns it a new code.
        /// </summary>
        private Int32? _Codice;
        private Int32? _CodCategoria;
        private String _Descrizione;

        /// <summary>
        /// Costruttore principale della classe
        /// </summary>
        /// <param name="sender">Oggetto chiamante</param>
        public TestaMappaturaBarcode(object sender)
            : base(sender)
        {
            // setta il form chiamante come proprietà della classe base
            this.senderPerGestore = sender;

        }

        public Int32? Codice
        {
            set { _Codice = value; }
            get { return _Codice; }
        }

        public Int32? CodCategoria
        {
            set { _CodCategoria = value; }
            get { return _CodCategoria; }
        }

        public String Descrizione
        {
            set { _Descrizione = value; }
            get { return _Descrizione; }
        }

        public static TestaMappaturaBarcode_Collection GetByCategoria(int iCodiceCategoria)
        {

            string metodo = "GetByCategoria";
            string classeChiamante = Cls_Base.GetChiamante(NomeClasse, metodo);

            try
            {

                // Headers are read from the DB layer by category; a null result is passed on to
                // the caller as null.
                Barcode_MappaturaTesta_Collection coll = Barcode_MappaturaTesta.GetByCategoria(iCodiceCategoria);

                if (coll != null)
                {
                    TestaMappaturaBarcode_Collection ctc = GetTestataMappaturaBF(coll);
                    return ctc;

                }

                return null;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, classeChiamante, e.ToString(), ClsStrutture.enumTipoErrore.err_Fatale);
                return null;
            }

        }

        #region GetDati
        /// <summary>
        /// Converts a collection of DB headers, keeping their order. A null input returns null, not
        /// an empty collection.
        /// </summary>
        private static TestaMappaturaBarcode_Collection GetTestataMappaturaBF(Barcode_MappaturaTesta_Collection collTestaDB)
        {

            string metodo = "GetTestataMappaturaBF";
            string classeChiamante = Cls_Base.GetChiamante(NomeClasse, metodo);

            try
            {
                TestaMappaturaBarcode_Collection collTesta = new TestaMappaturaBarcode_Collection();

                if (collTestaDB != null)
                {
                    foreach (Barcode_MappaturaTesta testaDB in collTestaDB)
                    {

                        // Calls the single-record overload, which is chosen by the argument type.
                        TestaMappaturaBarcode testaLoc = GetTestataMappaturaBF(testaDB);

                        collTesta.Add(testaLoc);

                    }

                    return collTesta;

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
        /// Copies one DB header into a new instance. Both overloads use the same method label, so
        /// their error reports look the same.
        /// </summary>
        private static TestaMappaturaBarcode GetTestataMappaturaBF(Barcode_MappaturaTesta testaDB)
        {
            string metodo = "GetTestataMappaturaBF";
            string classeChiamante = Cls_Base.GetChiamante(NomeClasse, metodo);

            try
            {
                // The new header takes the shared senderStatico as its sender.
                TestaMappaturaBarcode testa = new TestaMappaturaBarcode(senderStatico);
                testa._CodCategoria = testaDB.CodCategoria;
                testa._Codice = testaDB.Codice;
                testa._Descrizione = testaDB.Descrizione;

                return testa;

            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, classeChiamante, e.ToString(), ClsStrutture.enumTipoErrore.err_Fatale);
                return null;
            }

        }

        #endregion


        /// <summary>
        /// Loads a single header by its code, or returns null when no such header exists.
        /// </summary>
        public static TestaMappaturaBarcode GetByPk(Int32 CodiceTestataMappatura)
        {

            string metodo = "GetByPk";
            string classeChiamante = Cls_Base.GetChiamante(NomeClasse, metodo);

            try
            {

                Barcode_MappaturaTesta testaDB = Barcode_MappaturaTesta.GetByPk(CodiceTestataMappatura);

                if (testaDB != null)
                {
                    TestaMappaturaBarcode testa = GetTestataMappaturaBF(testaDB);
                    return testa;

                }

                return null;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, classeChiamante, e.ToString(), ClsStrutture.enumTipoErrore.err_Fatale);
                return null;
            }


        }

    }

    /// <summary>
    /// A list of headers; the paging total defaults to 0 and is separate from Count.
    /// </summary>
    [Serializable()]
    public class TestaMappaturaBarcode_Collection : List<TestaMappaturaBarcode>
    {

        private Int32 _totaleRighePerPaginazione = 0;
        public int TotaleRighePerPaginazione
        {
            get { return this._totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
}
