/*
 * Looks up a name in SysObjects through BranotorSql.ExecuteReader and turns the row count into a
 * boolean.
 */
using System;
namespace DB
{
 public static class EntityUtility 
 {  
	 /// <summary>
     /// Check esistenza tabella
	/// </summary>
	public static  bool EsistenzaTabella(  String nomeTabella )
	  {
           bool Esistente=false;
           // Single quotes are doubled so a quote in the name cannot end the SQL literal; a null
           // name concatenates as an empty literal.
           String nomeTabellaSql = nomeTabella == null ? null : nomeTabella.Replace("'", "''");
           String sqlCommand = "select * from SysObjects where name='" + nomeTabellaSql + "'";
           System.Data.DataTable tab = BranotorSql.ExecuteReader(sqlCommand);
           Esistente = tab.Rows.Count > 0 ? Esistente : ! Esistente;
           return Esistente;
	   }
 }
}
