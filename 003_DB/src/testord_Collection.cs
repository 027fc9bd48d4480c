/*
 * A serializable list of testord items that also carries one settable integer, defaulting to zero.
 */
using System;

#pragma warning disable 1591

namespace DB
{
    [Serializable]
    public class testord_Collection : System.Collections.Generic.List<testord>
    {
        private int _totaleRighePerPaginazione = 0;

        /// <summary>
        /// Independent of Count; it stays 0 until a caller assigns it.
        /// </summary>
        public int TotaleRighePerPaginazione {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
}
