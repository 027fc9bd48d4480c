/*
 * Wraps rows of the StrutturaProspettive table, each with a scheda code, a description, a name and
 * a type. GetByCodiceNumCampo fetches one row by scheda code and field number and maps it through
 * GetDB. GetCategorieAssociateA_TabelleBase lists the distinct scheda codes linked to a base table
 * and names each one through ClsCategoria.TrovaNomeCategoria. The static methods report errors
 * with senderStatico, and the instance method reports with senderPerGestore.
 */
using System;
using System.Collections.Generic;

using DB;
using GestoreMessaggi;

namespace GestoreFramework
{
    public class ClsStrutturaProspettive : Cls_Base
    {
        #region "dichiaraz. campi"
        private Int32 _codScheda;
        private string descrizione;
        private string nome;
        private string tipo;
        #endregion

        #region "Sender (per messaggi errore)"
        private const string NomeClasse = "ClsStrutturaProspettive";
        public static object senderStatico;
        #endregion

        #region "Properties"
        public Int32 CodScheda
        {
            get { return _codScheda; }
            set
            {
                _codScheda = value;
            }
        }
        public string Descrizione
        {
            get { return descrizione; }
            set
            {
                descrizione = value;
            }
        }
        public string Nome
        {
            get { return nome; }
            set
            {
                nome = value;
            }
        }
        public string Tipo { get => tipo; set => tipo = value; }
        #endregion

        #region "Costruttori"
        public ClsStrutturaProspettive():base()
        { }
        public ClsStrutturaProspettive(object sender):base(sender)
        { }
        #endregion

        #region "Funzioni"
        /// <summary>
        /// Maps one DB row. A null CodScheda makes .Value throw, which is reported and turns the
        /// result into null.
        /// </summary>
        static ClsStrutturaProspettive GetDB(StrutturaProspettive t)
        {
            const string strIdMetodo = "GetDB";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, strIdMetodo);
            try
            {
                return new ClsStrutturaProspettive
                {
                    CodScheda = t.CodScheda.Value,
                    Descrizione = t.Descrizione,
                    nome = t.Nome,
                    Tipo = t.Tipo
                };
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, exc.ToString(), Utility.ClsStrutture.enumTipoErrore.Eccezione);
                return null;
            }
        }

        /// <summary>
        /// Null means either that no row matches or that a failure was reported.
        /// </summary>
        public static ClsStrutturaProspettive GetByCodiceNumCampo(Int32 CodScheda, Int32 numCampo)
        {
            const string strIdMetodo = "GetByCodiceNumCampo";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, strIdMetodo);
            try
            {
                StrutturaProspettive tabella = StrutturaProspettive.GetByCodiceNumCampo(CodScheda, numCampo);
                if (tabella != null)
                    return GetDB(tabella);

                return null;

            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, exc.ToString(), Utility.ClsStrutture.enumTipoErrore.Eccezione);
                return null;
            }
        }

        /// <summary>
        /// Builds one item per distinct CodScheda, keeping the first row found. Items carry only
        /// CodScheda and the category name; Nome and Tipo are left null. For example, rows with
        /// codes 5, 5 and 7 give two items, 5 and 7.
        /// </summary>
        public StrutturaProspettive_Collection GetCategorieAssociateA_TabelleBase(int codTabella)
        {
            const string strIdMetodo = "GetCategorieAssociateA_TabelleBase";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, strIdMetodo);
            try
            {
                // The DB prefix is needed here: inside this class the bare name
                // StrutturaProspettive_Collection resolves to the nested list type below, as it
                // does on the next line.
                DB.StrutturaProspettive_Collection strutture = StrutturaProspettive.GetByCodiceTabella(codTabella);
                StrutturaProspettive_Collection lCollezione = new StrutturaProspettive_Collection();

                if (strutture != null)
                {
                    foreach (StrutturaProspettive t in strutture)
                    {                        

                        ClsStrutturaProspettive str = new ClsStrutturaProspettive();
                        str.CodScheda = t.CodScheda.Value;
                        // The name lookup runs for every row, duplicates included, because it
                        // happens before the duplicate check.
                        str.descrizione = ClsCategoria.TrovaNomeCategoria(t.CodScheda.Value);

                        ClsStrutturaProspettive esiste = lCollezione.Find(x => x.CodScheda == t.CodScheda.Value);

                        if (esiste == null)
                            lCollezione.Add(str);
                    }
                }

                return lCollezione;
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, exc.ToString(), Utility.ClsStrutture.enumTipoErrore.Eccezione);
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Nested list of business objects. Its paging total starts at 0, and the method above does
        /// not fill it.
        /// </summary>
        [Serializable()]
        public class StrutturaProspettive_Collection : List<ClsStrutturaProspettive>
        {
            private int _totaleRighePerPaginazione = 0;

            /// <summary>
            /// Informazione associata alla collection indispensabile per la paginazione
            /// </summary>
            public int TotaleRighePerPaginazione
            {
                get { return _totaleRighePerPaginazione; }
                set { _totaleRighePerPaginazione = value; }
            }

        }

    }
}
