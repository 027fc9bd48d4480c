/*
 * Holds a list of Tabelle objects together with the paging total that GetByDataReader reads from
 * the first row, or 0.
 */
using System;
using System.Collections.Generic;

namespace DB
{
    [Serializable]
    public class Tabelle_Collection : List<Tabelle>
    {
        private int _totaleRighePerPaginazione = 0;

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
}
