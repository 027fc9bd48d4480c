/*
 * Maps a DB.tabcena record to a framework object with one property per column, and maps it back
 * again. GetDB reads a DB record into non-nullable properties, and ValorizzaRecordByDB builds a DB
 * record from the current properties. GetByPk fetches a record by codditt, tb_codcena and idDb
 * through DB.tabcena.GetByPk, then converts it with GetDB. Both conversions report failures to
 * ClsGestioneMessaggi as FATALE and return null, while GetByPk rethrows whatever the DB lookup
 * throws.
 */
#region using
using System;
using System.Collections.Generic;
using GestoreMessaggi;
using static Utility.ClsStrutture;
#endregion using

namespace GestoreFramework
{
    public class ClsTabcena : Cls_Base
    {
        #region Fields
        /// <summary>
        /// Passed to GetChiamante together with each method's name to label the error reports.
        /// </summary>
        private const string NomeClasse = "ClsTabcena";
        /// <summary>
        /// The static GetDB hands this sender to the error handler, while the instance method
        /// ValorizzaRecordByDB uses senderPerGestore instead.
        /// </summary>
        public static object senderStatico;

        /// <summary>
        /// These backing fields mirror the DB.tabcena columns one to one. The numeric ones are not
        /// nullable, so a record built by ValorizzaRecordByDB always carries a number for each of
        /// them, and 0 for any that was never set.
        /// </summary>
        private string _codditt;
        private short _tb_codcena;
        private string _tb_descena;
        private string _tb_nomresp;
        private string _tb_tipcena;
        private short _tb_codsett;
        private string _tb_tipripa;
        private int _tb_contoripa;
        private string _tb_origripa;
        private string _tb_artfam;
        private int _tb_mastroripa;
        private short _tb_coddivi;
        private decimal _tb_nteste;
        private decimal _tb_nmq;
        private decimal _tb_naltro;
        private int _tb_codstab;
        private string _tb_coddica;
        private string _tb_coddicv;
        private short _tb_codtcdc;
        #endregion
        #region Properties
        public string codditt
        {
            get { return _codditt; }
            set { _codditt = value; }
        }
        public short tb_codcena
        {
            get { return _tb_codcena; }
            set { _tb_codcena = value; }
        }
        public string tb_descena
        {
            get { return _tb_descena; }
            set { _tb_descena = value; }
        }
        public string tb_nomresp
        {
            get { return _tb_nomresp; }
            set { _tb_nomresp = value; }
        }
        public string tb_tipcena
        {
            get { return _tb_tipcena; }
            set { _tb_tipcena = value; }
        }
        public short tb_codsett
        {
            get { return _tb_codsett; }
            set { _tb_codsett = value; }
        }
        public string tb_tipripa
        {
            get { return _tb_tipripa; }
            set { _tb_tipripa = value; }
        }
        public int tb_contoripa
        {
            get { return _tb_contoripa; }
            set { _tb_contoripa = value; }
        }
        public string tb_origripa
        {
            get { return _tb_origripa; }
            set { _tb_origripa = value; }
        }
        public string tb_artfam
        {
            get { return _tb_artfam; }
            set { _tb_artfam = value; }
        }
        public int tb_mastroripa
        {
            get { return _tb_mastroripa; }
            set { _tb_mastroripa = value; }
        }
        public short tb_coddivi
        {
            get { return _tb_coddivi; }
            set { _tb_coddivi = value; }
        }
        public decimal tb_nteste
        {
            get { return _tb_nteste; }
            set { _tb_nteste = value; }
        }
        public decimal tb_nmq
        {
            get { return _tb_nmq; }
            set { _tb_nmq = value; }
        }
        public decimal tb_naltro
        {
            get { return _tb_naltro; }
            set { _tb_naltro = value; }
        }
        public int tb_codstab
        {
            get { return _tb_codstab; }
            set { _tb_codstab = value; }
        }
        public string tb_coddica
        {
            get { return _tb_coddica; }
            set { _tb_coddica = value; }
        }
        public string tb_coddicv
        {
            get { return _tb_coddicv; }
            set { _tb_coddicv = value; }
        }
        public short tb_codtcdc
        {
            get { return _tb_codtcdc; }
            set { _tb_codtcdc = value; }
        }

        #endregion
        #region constructors
        public ClsTabcena() : base() { }
        public ClsTabcena(object sender) : base(sender) { }
        #endregion
        #region casting methods
        /// <summary>
        /// Copies every column into a new object. The numeric columns are read through .Value, so
        /// if any of those reads throws, no partly filled object escapes: the error is reported and
        /// the result is null. A null record fails the same way, at the first member access.
        /// </summary>
        public static ClsTabcena GetDB(DB.tabcena db)
        {
            string NomeFunzione = "GetDB";
            string FullMethodName = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                ClsTabcena n = new ClsTabcena
                {
                    codditt = db.codditt,
                    tb_codcena = db.tb_codcena.Value,
                    tb_descena = db.tb_descena,
                    tb_nomresp = db.tb_nomresp,
                    tb_tipcena = db.tb_tipcena,
                    tb_codsett = db.tb_codsett.Value,
                    tb_tipripa = db.tb_tipripa,
                    tb_contoripa = db.tb_contoripa.Value,
                    tb_origripa = db.tb_origripa,
                    tb_artfam = db.tb_artfam,
                    tb_mastroripa = db.tb_mastroripa.Value,
                    tb_coddivi = db.tb_coddivi.Value,
                    tb_nteste = db.tb_nteste.Value,
                    tb_nmq = db.tb_nmq.Value,
                    tb_naltro = db.tb_naltro.Value,
                    tb_codstab = db.tb_codstab.Value,
                    tb_coddica = db.tb_coddica,
                    tb_coddicv = db.tb_coddicv,
                    tb_codtcdc = db.tb_codtcdc.Value,
                };
                return n;
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(ClsTabcena.senderStatico, FullMethodName, exc.ToString(), enumTipoErrore.FATALE);
                return null;
            }
        }
        /// <summary>
        /// This is the reverse of GetDB: every property is copied into a new DB.tabcena, including
        /// numeric ones left at their default of 0. It returns null if the constructor or a setter
        /// throws.
        /// </summary>
        public DB.tabcena ValorizzaRecordByDB()
        {
            string NomeFunzione = "ValorizzaRecordByDB";
            string FullMethodName = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                DB.tabcena n = new DB.tabcena
                {
                    codditt = this.codditt,
                    tb_codcena = this.tb_codcena,
                    tb_descena = this.tb_descena,
                    tb_nomresp = this.tb_nomresp,
                    tb_tipcena = this.tb_tipcena,
                    tb_codsett = this.tb_codsett,
                    tb_tipripa = this.tb_tipripa,
                    tb_contoripa = this.tb_contoripa,
                    tb_origripa = this.tb_origripa,
                    tb_artfam = this.tb_artfam,
                    tb_mastroripa = this.tb_mastroripa,
                    tb_coddivi = this.tb_coddivi,
                    tb_nteste = this.tb_nteste,
                    tb_nmq = this.tb_nmq,
                    tb_naltro = this.tb_naltro,
                    tb_codstab = this.tb_codstab,
                    tb_coddica = this.tb_coddica,
                    tb_coddicv = this.tb_coddicv,
                    tb_codtcdc = this.tb_codtcdc,
                };
                return n;
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, FullMethodName, exc.ToString(), enumTipoErrore.FATALE);
                return null;
            }
        }
        #endregion
        #region metodi public
        /// <summary>
        /// This is an instance method, but it reads none of the instance's values; the object is
        /// only needed to make the call. The bare throw keeps the original stack trace, so errors
        /// from the DB lookup reach the caller, unlike everywhere else in this file.
        /// </summary>
        public ClsTabcena GetByPk(string _codditt, short tb_codcena, string idDb)
        {
            try
            {
                // The record goes to GetDB without a null test. If the lookup yields null, GetDB's
                // own catch reports the failure, and null is returned rather than an exception.
                DB.tabcena tabcena = DB.tabcena.GetByPk(_codditt, tb_codcena, idDb);
                return GetDB(tabcena);
            }
            catch (Exception)
            {

                throw;
            }
        }
        #endregion
    }

    #region CLASS
    [Serializable()]
    public class ClsTabcena_Collection : List<ClsTabcena>
    {
        public ClsTabcena_Collection() { }

        #region variabiliBase
        /// <summary>
        /// This paging total is kept separate from Count. It starts at 0.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
        #endregion
    }

    #endregion
}
