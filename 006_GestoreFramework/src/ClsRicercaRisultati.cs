/*
 * Plain data holder for one category in a set of search results: its code and name, how many items
 * were found, the permission that applies, the result rows as a DataTable and a detail text. Every
 * property simply reads or writes its private backing field.
 */
using System.Data;
using Utility;

namespace GestoreFramework
{
    public class ClsRicercaRisultati
    {
        private int ccodCategoria;
        private string cCategoria;
        private int cnumElementiTrovati;
        /// <summary>
        /// Permission value taken from ClsStrutture.enumPermessi. No check is applied on
        /// assignment.
        /// </summary>
        private ClsStrutture.enumPermessi cpermesso;
        private DataTable cdtCategoria;
        private string cDettaglio;

        public int codCategoria
        {
            get { return ccodCategoria; }
            set { ccodCategoria = value; }
        }

        public string Categoria
        {
            get { return cCategoria; }
            set { cCategoria = value; }
        }

        public int numElementiTrovati
        {
            get { return cnumElementiTrovati; }
            set { cnumElementiTrovati = value; }
        }

        public ClsStrutture.enumPermessi permesso
        {
            get { return cpermesso; }
            set { cpermesso = value; }
        }

        /// <summary>
        /// Holds whatever DataTable is assigned, with no copy and no null check.
        /// </summary>
        public DataTable dtCategoria
        {
            get { return cdtCategoria; }
            set { cdtCategoria = value; }
        }

        public string Dettaglio
        {
            get { return cDettaglio; }
            set { cDettaglio = value; }
        }
    }
}
