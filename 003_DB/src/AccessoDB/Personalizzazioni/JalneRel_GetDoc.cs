/*
 * Builds and runs a query that lists file names with client, date, year, series and number from a
 * table whose table and column names are passed in. Rows are filtered by a comma-separated client
 * list, an inclusive date range and a company code. Client codes and the company code are sent as
 * parameters, while names are bracket-quoted and dates are written into the text.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;


#endregion


namespace AccessoDB.Personalizzazioni
{
    public class JalneRel_GetDoc
    {
        public static DataTable GetListaFile(string campoNomeFile,string campoCodiceDitta, string nomeTabella, string campoCodCliente, string campoData, string campoAnno,string campoSerie,string campoNumero,string listaClienti, DateTime daData, DateTime aData,string CodiceDitta)
        {
            SqlCommand cmd = new SqlCommand();
            // A null list counts as empty, and blank entries such as the one in "A,,B" are
            // dropped.
            string[] clienti = (listaClienti ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string parametriClienti = string.Empty;
            for (int i = 0; i < clienti.Length; i++)
            {
                // For "A, B" this builds "@Cliente0,@Cliente1", with values "A" and "B" after
                // trimming.
                parametriClienti += (i == 0 ? "@Cliente" : ",@Cliente") + i;
                cmd.Parameters.Add("@Cliente" + i, SqlDbType.VarChar).Value = clienti[i].Trim();
            }
            // Doubling "]" keeps each name inside its brackets. Style 103 reads the dd/MM/yyyy
            // text, so only the day of each date is used.
            string Query = " SELECT [" + campoNomeFile.Replace("]", "]]") + "] AS [File], [" 
                + campoCodCliente.Replace("]", "]]") + "] AS Cliente, [" 
                + campoData.Replace("]", "]]") + "] AS Data, [" 
                + campoAnno.Replace("]", "]]") + "] AS Anno, [" 
                + campoSerie.Replace("]", "]]") + "] AS Serie, [" 
                + campoNumero.Replace("]", "]]") + "] AS Numero " 
                + " FROM [" + nomeTabella.Replace("]", "]]") + "] "
                + " WHERE [" + campoCodCliente.Replace("]", "]]") + "] IN (" + parametriClienti + ") "
                + " AND [" + campoData.Replace("]", "]]") + "] BETWEEN CONVERT(datetime,'" + daData.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) AND CONVERT(datetime,'" + aData.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) "
                + " AND [" + campoCodiceDitta.Replace("]", "]]") + "]=@CodiceDitta";
            cmd.Parameters.Add("@CodiceDitta", SqlDbType.VarChar).Value = CodiceDitta ?? string.Empty;
            cmd.CommandText = Query;
            

            DataTable FileXml = TnetSql .ExecuteReader(cmd);
            
            // When no rows match, the caller gets null, not an empty table.
            if (FileXml.Rows.Count > 0)
            {
                return FileXml;
            }
            else
                return null;
        }

    }
}
