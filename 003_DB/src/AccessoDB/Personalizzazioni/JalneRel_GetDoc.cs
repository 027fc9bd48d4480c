#region Using Directives

using System;
using System.Data;
using System.Globalization;


#endregion


namespace AccessoDB.Personalizzazioni
{
    public class JalneRel_GetDoc
    {
        /// <summary>
        /// Returns null, not an empty table, when no row matches, so callers must test for null.
        /// listaClienti is placed inside IN (...) verbatim and must be a non-empty list of values
        /// already written as SQL literals.
        /// </summary>
        public static DataTable GetListaFile(string campoNomeFile,string campoCodiceDitta, string nomeTabella, string campoCodCliente, string campoData, string campoAnno,string campoSerie,string campoNumero,string listaClienti, DateTime daData, DateTime aData,string CodiceDitta)
        {
            string Query = " SELECT " + campoNomeFile + " AS [File], [" 
                + campoCodCliente + "] AS Cliente, [" 
                + campoData + "] AS Data, [" 
                + campoAnno + "] AS Anno, [" 
                + campoSerie + "] AS Serie, [" 
                + campoNumero + "] AS Numero " 
                + " FROM [" + nomeTabella + "] "
                + " WHERE [" + campoCodCliente + "] IN ("+listaClienti+") "
                + " AND [" + campoData + "] BETWEEN CONVERT(datetime,'" + daData.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) AND CONVERT(datetime,'" + aData.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) "
                + " AND " + campoCodiceDitta + "='" + (CodiceDitta ?? string.Empty).Replace("'", "''") + "'";
            

            DataTable FileXml = TnetSql .ExecuteReader(Query);
            
            if (FileXml.Rows.Count > 0)
            {
                return FileXml;
            }
            else
                return null;
        }

    }
}
