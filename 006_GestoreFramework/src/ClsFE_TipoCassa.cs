/*
 * Pairs a management-system code (CodGestionale) with its FE code (CodFE) for FE_TipoCassa
 * entries. GetByCodGestionale reads the matching DB.FE_TipoCassa and copies it through
 * GetFE_TipoCassaByDb. It returns null when no row is found, and also after an exception, which it
 * reports with a null sender.
 */
using System;
using System.Collections.Generic;
using Utility;
using DB;
using GestioneMessaggi = GestoreMessaggi.ClsGestioneMessaggi;

namespace GestoreFramework
{
    public class ClsFE_TipoCassa : Cls_Base
    {
        private const string NomeClasse = "ClsFE_TipoCassa";

        #region membri
        private string _CodGestionale;

        private string _CodFE;
        #endregion
        #region proprietà

        //CodGestionale
        public string CodGestionale
        {
            get { return _CodGestionale; }
            set { _CodGestionale = value; }
        }

        //CodFE
        public string CodFE
        {
            get { return _CodFE; }
            set { _CodFE = value; }
        }
        #endregion
        #region costruttori
        public ClsFE_TipoCassa()
          : base()
        {
        }
        public ClsFE_TipoCassa(Object senderPerGestore)
            : base(senderPerGestore)
        {
        }
        #endregion
        #region metodi privati
        /// <summary>
        /// Copies both codes from a DB row into a new instance, which has no sender because the
        /// parameterless constructor is used.
        /// </summary>
        private static ClsFE_TipoCassa GetFE_TipoCassaByDb(FE_TipoCassa param)
        {
            return new ClsFE_TipoCassa
            {
                CodFE = param.CodFE,
                CodGestionale = param.CodGestionale,
            };
        }
        /// <summary>
        /// Creazione oggetto FE_TipoCassa
        /// </summary>
        private FE_TipoCassa ValorizzaRecord()
        {
            // Both codes are copied as they are, with no check for null or empty values.
            return new DB.FE_TipoCassa
            {
                CodFE = this.CodFE,
                CodGestionale = this.CodGestionale
            };
        }
        #endregion
        #region metodi statici
        /// <summary>
        /// Metodo statico per la selezione da chiave primaria
        /// </summary>
        public static ClsFE_TipoCassa GetByCodGestionale(string param)
        {
            string nomeFunzione = "GetByCodGestionale";
            string funzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.FE_TipoCassa objDB = DB.FE_TipoCassa.GetByCodGestionale(param);

                if (objDB != null)
                {
                    return GetFE_TipoCassaByDb(objDB);
                }
                return null;
            }
            catch (Exception ex)
            {
                // Static method, so the error goes out with a null sender. The caller receives
                // null, the same result as a missing code.
                GestioneMessaggi.GeneraErrore(null, funzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BUSINESSEXCEPTION);
                return null;
            }
        }
        #endregion
    }

    /// <summary>
    /// TotaleRighePerPaginazione is independent of Count and stays 0 unless set.
    /// </summary>
    [Serializable]
    public class ClsFE_TipoCassa_Collection : List<ClsFE_TipoCassa>
    {
        private int _totaleRighePerPaginazione = 0;
        public ClsFE_TipoCassa_Collection()
        { }
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
}
