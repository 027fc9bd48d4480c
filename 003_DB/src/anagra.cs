using System;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
    /// <summary>
    /// Anagrafica clienti/fornitori del gestionale (tabella anagra), letta dal database dell'azienda business.
    /// </summary>
    public class anagra : EntityGeneric
    {
        private string _an_tipo;
        /// <summary>
        /// Tipo del conto ('C' cliente, 'F' fornitore).
        /// </summary>
        public string an_tipo
        {
            get { return _an_tipo; }
            set { _an_tipo = value; }
        }

        /// <summary>
        /// Restituisce il conto (codditt, an_conto) letto dal database indicato da idDb, o null se non esiste.
        /// </summary>
        public static anagra GetByPk(string codditt, int conto, string idDb)
        {
            SqlCommand cmd = new SqlCommand("SELECT an_tipo FROM anagra WHERE codditt = @codditt AND an_conto = @an_conto");
            cmd.Parameters.Add("@codditt", SqlDbType.VarChar).Value = codditt;
            cmd.Parameters.Add("@an_conto", SqlDbType.Int).Value = conto;
            DataTable dt = BranotorSql.ExecuteReaderBus(cmd, idDb);
            if (dt == null || dt.Rows.Count == 0)
                return null;

            anagra rec = new anagra();
            rec.an_tipo = dt.Rows[0]["an_tipo"] == DBNull.Value ? null : dt.Rows[0]["an_tipo"].ToString();
            return rec;
        }
    }
}
