using System;

namespace GestoreFramework
{
    /// <summary>
    /// Wrapper for a named counter row identified by type and code.
    /// </summary>
    public class ClsProgressivo : Cls_Base
    {
        private const string NomeClasse = "ClsProgressivo";
        private static readonly object _LockBN = new object();
        public static object senderStatico;
        private string _Tipologia;
        private Nullable<int> _Codice;
        private Nullable<int> _Progressivo;
        #region Costruttori
        public ClsProgressivo(){ }
        public ClsProgressivo(object senderPerGestore) : base(senderPerGestore){}

        #endregion
        #region Properties
        public string Tipologia
        {
            get
            {
                return _Tipologia;
            }
            set
            {
                _Tipologia = value;
            }
        }
        public Nullable<int> Codice
        {
            get
            {
                return _Codice;
            }
            set
            {
                _Codice = value;
            }
        }
        public Nullable<int> Progressivo
        {
            get
            {
                return _Progressivo;
            }
            set
            {
                _Progressivo = value;
            }
        }
        #endregion

        #region Metodi
        /// <summary>
        /// Decrementa il progressivo "BN" mantenendolo negativo e ne restituisce il valore
        /// (usato per la concorrenza sul bus che salva i files)
        /// </summary>
        /// <param name="min"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool GetMinValueBN(out int min, out string msg)
        {
            min = 0;
            msg = string.Empty;
            lock (_LockBN)
            try
            {
                DB.Progressivi p = DB.Progressivi.GetByPk("BN", 0);
                if (p == null)
                {
                    msg = "Progressivo per concorrenza bus salvataggio doc non trovato";
                    return false;
                }

                // Steps the counter down by one. The modulo keeps it within int.MaxValue - 1 in
                // magnitude, so it never reaches int.MinValue, and any value of zero or more
                // restarts at -1. Example: stored -7 becomes -8; stored 0 or 5 becomes -1.
                p.Progressivo = (p.Progressivo - 1) % (int.MaxValue - 1);
                if (p.Progressivo >= 0)
                    p.Progressivo = -1;
                // The new value is saved before it is handed out, so callers never receive a value
                // that was not stored. The lock keeps concurrent callers in this process from
                // reading the same value.
                p.Update();
                min = p.Progressivo.Value;
                return true;

            }
            catch (Exception err)
            {
                // Only the message is kept; the exception is not passed to the message handler,
                // and min stays 0 on any failure.
                msg = err.Message;
                return false;
            }
        }

        #endregion
    }
}
