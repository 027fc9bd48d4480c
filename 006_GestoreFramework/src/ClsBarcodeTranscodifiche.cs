/*
 * Rewrites part of a barcode by applying substitution pairs stored in the database. Encoding
 * replaces each StringaDaSostituire with its StringaSostitutiva, and decoding does the reverse.
 * Only the pairs of one type code, chosen through enumTipologieTranscodifiche, are used, and they
 * are applied in the order the data layer returns them, each working on the output of the previous
 * one. Errors are logged through the message manager as fatal and turned into a false result
 * instead of being thrown.
 */
using System;
using Utility;
using GestoreMessaggi;

namespace GestoreFramework
{
    public class ClsBarcodeTranscodifiche : Cls_Base
    {
        #region Const e Var
        private const string NomeClasse = "ClsBarcodeTranscodifiche";

        #endregion

        #region Proprieta'
        int _Id;
        string _Tipo;
        string _StringaDaSostituire;
        string _StringaSostitutiva;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        public string StringaDaSostituire
        {
            get { return _StringaDaSostituire; }
            set { _StringaDaSostituire = value; }
        }

        public string StringaSostitutiva
        {
            get { return _StringaSostitutiva; }
            set { _StringaSostitutiva = value; }
        }

        /// <summary>
        /// Each value maps to the one-letter type code used to select the substitution rows:
        /// TRANSCODIFICA_TIPORK to "T" and TRANSCODIFICA_SERIE to "S".
        /// </summary>
        public enum enumTipologieTranscodifiche
        {
            TRANSCODIFICA_TIPORK = 0,
            TRANSCODIFICA_SERIE = 1
        }
        #endregion

        #region Costruttori
        public ClsBarcodeTranscodifiche()
        { }
        public ClsBarcodeTranscodifiche(object sender) : base(sender) { }
        #endregion

        #region Metodi

        public bool StringaSostitutivaInBarcode(bool bDecodifica, enumTipologieTranscodifiche tipoTranscodifica, string partialStringBarcode_Input, ref bool bSostituzioniEffettuate, ref string partialStringBarcode_Output)
        {
            string StrTipo = "";
            string NomeMetodo = "StringaSostitutivaInBarcode_Codifica";
            string NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Output and flag are reset before anything else. With no rows for the type, the
                // output equals the input and the flag stays false.
                partialStringBarcode_Output = partialStringBarcode_Input;
                bSostituzioniEffettuate = false;

                switch (tipoTranscodifica)
                {
                    case (enumTipologieTranscodifiche.TRANSCODIFICA_TIPORK):
                        StrTipo = "T";
                        break;

                    case (enumTipologieTranscodifiche.TRANSCODIFICA_SERIE):
                        StrTipo = "S";
                        break;
                }

                DB.Barcode_Transcodifiche_Collection bt_Coll = DB.Barcode_Transcodifiche.GetByTipo(StrTipo);
                if (bt_Coll != null)
                {
                    // Later rows see earlier rows' results. For example, with rows "AB"→"X" then
                    // "X"→"Y", encoding "ABC" gives "XC" after the first row and "YC" after the
                    // second.
                    foreach (DB.Barcode_Transcodifiche bt in bt_Coll)
                    {
                        if (!bDecodifica)
                            partialStringBarcode_Output = partialStringBarcode_Output.Replace(bt.StringaDaSostituire, bt.StringaSostitutiva);
                        else
                            partialStringBarcode_Output = partialStringBarcode_Output.Replace(bt.StringaSostitutiva, bt.StringaDaSostituire);
                    }

                    // The flag means at least one row exists for the type, not that the text
                    // actually changed. A row whose search text is absent still sets it.
                    if (bt_Coll.Count > 0)
                        bSostituzioniEffettuate = true;
                }
                return true;
            }
            catch (System.Exception e)
            {
                // On an exception the method returns false. The output may already hold the
                // replacements applied before the failure.
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzione, e.ToString(), ClsStrutture.enumTipoErrore.err_Fatale);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Collection di oggetti di tipo Barcode_Transcodifiche
        /// </summary>
        [Serializable]
        public class Barcode_Transcodifiche_Collection : System.Collections.Generic.List<ClsBarcodeTranscodifiche>
        {
            #region COSTRUTTORI - const
            public Barcode_Transcodifiche_Collection()
            { }

            private int _totaleRighePerPaginazione = 0;
            public int TotaleRighePerPaginazione
            {
                get { return _totaleRighePerPaginazione; }
                set { _totaleRighePerPaginazione = value; }
            }
            #endregion
        }



    }

}
