/*
 * List of table headers that also carries a row total for paging. The caller sets that total; it
 * is independent of Count, starts at 0 and is serialized with the list.
 */
using System;
using System.Collections.Generic;

namespace GestoreFramework
{
    /// <summary>
    /// Collection di collection di TestaTabellaBase
    /// </summary>
    [Serializable]
    public class TestaTabellaBase_Collection : List<TestaTabellaBase>
    {
        private int _totaleRighePerPaginazione = 0;

        public TestaTabellaBase_Collection()
            : base()
        {
        }

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
}
