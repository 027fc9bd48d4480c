/*
 * Collects into a list the key column names of a table, read from the COLUMN_NAME column of the
 * DataTable returned by EntityDinamica.getKeyColumns.
 */
using DB;

using System.Data;

using System.Collections.Generic;
namespace GestoreFramework
{
    public class clsGeneric : Cls_Base
    {
        public bool getListFileds(string tableName, string idDBalternativo, out List<string> retval)
        {
            DataTable x = EntityDinamica.getKeyColumns(tableName, idDBalternativo);
            retval = new List<string>();
            foreach (DataRow item in x.Rows)
                retval.Add(item["COLUMN_NAME"].ToString());
            // Always returns true, so a failed lookup shows only as an exception.
            return true;
        }

    }
}
