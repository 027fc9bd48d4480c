using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
	#region  JalneRel_GetDoc_Validation
    public class JalneRel_GetDoc_Validation
    {
        public JalneRel_GetDoc_Validation()
        {
        }
    }
	#endregion

	#region  JalneRel_GetDoc
    /// <summary>
    /// One row per client in the list. CodCliente is the only column and also the key.
    /// </summary>
    public class JalneRel_GetDoc : EntityGeneric
    {
		/// <summary>
		/// Proprietà <see cref="CodCliente"/>
		/// </summary> 
		private Nullable<int> _CodCliente;
		/// <summary>
		/// Indica se l'oggetto proviene dalla base dati oppure è stato prodotto in memoria
		/// </summary>
		private bool _IsNew;
		/// <summary>
		/// Mappa la colonna "CodCliente" 
		/// </summary>
		public Nullable<int> CodCliente
		{
			get { return _CodCliente; }
			set { _CodCliente = value; }
		}
		/// <summary>
		/// Restituisce un valore intero che corrisponde alla proprietà CodCliente se 
		/// non null, altrimenti restituisce 0
		/// </summary>
		public int NN_CodCliente
		{
			get
			{
                try
                {
                    // A null CodCliente converts to 0, so 0 cannot be told apart from a missing
                    // value.
                    return Convert.ToInt32(_CodCliente);
                }
                catch
                {
                    return 0;
                }
			}
		}
		/// <summary>
		/// Indica se l'oggetto proviene dalla base dati (quindi e' gia' in memoria) oppure 
		/// e' stato generato. Utile per stabilire se al momento del salvataggio, occorre fare
		/// una insert o una update
		/// </summary>
		public bool IsNew
		{
			get { return _IsNew; }
			set { _IsNew = value; }
		}
		/// <summary>
		/// Costruttore di nuovi oggetti che setta lo stato _IsNew
		/// </summary>
		public JalneRel_GetDoc()
		{
			_IsNew = true;
		}
		/// <summary>
		/// Dato un data reader, assegna i valori
		/// </summary>
		/// <param name="rd">Data reader da leggere</param>
		/// <returns>Un nuovo oggetto JalneRel_GetDoc</returns>
		private static JalneRel_GetDoc GetByReaderRow(SqlDataReader rd)
		{
			JalneRel_GetDoc rec = new JalneRel_GetDoc();
        	if(rd["CodCliente"] != System.DBNull.Value) rec.CodCliente = Convert.ToInt32(rd["CodCliente"]);
			rec.IsNew = false;
			return rec;
		}
		/// <summary>
		/// Controlla che l'elenco delle colonne di ordinamento contenga solo nomi di colonna
		/// con eventuale ASC o DESC
		/// </summary>
		/// <param name="ColsOrder">Elenco delle colonne di ordinamento</param>
		/// <returns>L'elenco passato</returns>
		private static string VerificaOrdinamento(string ColsOrder)
		{
			// Same rule as in Progressivi: only column names with an optional ASC or DESC are
			// accepted, and an empty list passes unchecked.
			if (!String.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?\s*(,\s*[\w\.\[\]]+(\s+(ASC|DESC))?\s*)*$", RegexOptions.IgnoreCase))
				throw new ArgumentException("Elenco delle colonne di ordinamento non valido");
			return ColsOrder;
		}
		/// <summary>
		/// Restituisce l'insieme di tutti i record
		/// </summary>
		/// <returns>Collection di JalneRel_GetDoc</returns>
		public static JalneRel_GetDoc_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM JalneRel_GetDoc "));
		}
		/// <summary>
		/// Restituisce l'insieme di tutti i record ordinando sui campi passati
		/// </summary>
		/// <param name="ColsOrder">Elenco delle colonne di ordinamento</param>
		/// <returns>Collection di JalneRel_GetDoc</returns>
		public static JalneRel_GetDoc_Collection GetAllCollection_Ord(string ColsOrder)
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM JalneRel_GetDoc ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}
		/// <summary>
		/// Restituisce un dataset di tutti i record
		/// </summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetAllDatatable()
		{
			System.Data.DataTable dataTable;
			dataTable = TnetSql.ExecuteReader("SELECT * FROM JalneRel_GetDoc");
			return dataTable;
		}
		/// <summary>
		/// Restituisce un dataset di tutti i record ordinando sui campi passati
		/// </summary>
		/// <param name="ColsOrder">Elenco delle colonne di ordinamento</param>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			System.Data.DataTable dataTable;
			dataTable = TnetSql.ExecuteReader("SELECT * FROM JalneRel_GetDoc ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
			return dataTable;
		}
		/// <summary>
		/// Dato un comando sql ne effettua una execute reader
		/// restituendo una collection di oggetti JalneRel_GetDoc
		/// </summary>
		/// <param name="cmd">Comando sql di tipo select</param>
		/// <returns>Collection di JalneRel_GetDoc</returns>
		public static JalneRel_GetDoc_Collection GetByDataReader(SqlCommand cmd)
		{
			// Opens its own connection for the caller's command and always closes it in finally,
			// even when reading fails.
			JalneRel_GetDoc_Collection coll = new JalneRel_GetDoc_Collection();
			SqlConnection conn = new SqlConnection(TnetSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = conn;
			conn.Open();
			bool booPrimaRigaLetta = true;
			try
			{
                rd = cmd.ExecuteReader();
                while (rd.Read())
                                {
                        if (booPrimaRigaLetta)
                        {
                            booPrimaRigaLetta = false;
                            try
                            {
                                // Only paged queries return totaleRigheQuery. Otherwise the read
                                // fails quietly and the total stays 0.
                                coll.TotaleRighePerPaginazione = (Int32)rd["totaleRigheQuery"];
                            }
                            catch {}
                        }
                        coll.Add(GetByReaderRow(rd));
                }
			}
			catch (SqlException se)
			{
				throw new Exception(se.Message, se);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
			finally
			{
				if (rd != null && !rd.IsClosed) rd.Close();
				conn.Close(); conn.Dispose();
				}
			return coll;
		}
		/// <summary>
		/// Restituisce una istanza di JalneRel_GetDoc a fronte dei valori di chiave
		/// </summary>
		/// <param name="par_CodCliente">Parametro di tipo int che corrisponde al campo CodCliente. </param>
		/// <returns>Istanza di  JalneRel_GetDoc</returns>
		public static JalneRel_GetDoc GetByPk(object par_CodCliente)
		{
			JalneRel_GetDoc_Query q = new JalneRel_GetDoc_Query();
			// The table's only column is its key, so a row found here carries no data beyond
			// CodCliente.
			q.AddWhereUguale("CodCliente", par_CodCliente);
			JalneRel_GetDoc_Collection coll = q.GetCollection();
			if (coll.Count > 0)
				return coll[0];
			else 
				return null;
		}
		/// <summary>
		/// Restituisce un comando Sql pre-parametrizzato con i campi della classe.
		/// Utilizzato dalle routine di insert e update
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
		SqlParameter p;
		if (!_CodCliente.HasValue)
		{
			p = new SqlParameter("@CodCliente", System.DBNull.Value);
		}
		else
		{
			p = new SqlParameter("@CodCliente", _CodCliente);
		}
		 p.SqlDbType = System.Data.SqlDbType.Int;
		cmd.Parameters.Add(p);
		}
		/// <summary>
		/// Restituisce un comando insert pronto per l'esecuzione. Utile se si vuole utilizzare Linq o altri ORM
		/// </summary>
		/// <returns>Sql Command</returns>
		public SqlCommand GetInsertCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			cmd.CommandText = "INSERT INTO JalneRel_GetDoc" +
				            "(CodCliente)" +
				            " VALUES (@CodCliente)";
			return cmd;
		}
		/// <summary>
		/// Inserts a new record of type JalneRel_GetDoc
		/// </summary>
		/// <returns>Number of records inserted</returns>
		public int Insert()
		{
			return TnetSql.ExecuteNonQuery(GetInsertCommand());
		}
		/// <summary>
		/// Restituisce un comando update pronto per l'esecuzione. Utile se si vuole utilizzare Linq o altri ORM
		/// </summary>
		/// <returns>Sql Command</returns>
		public SqlCommand GetUpdateCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// With no non-key columns the SET clause only assigns the key its own value. Save
			// on a record read from the database reaches it through Update.
			cmd.CommandText = "UPDATE JalneRel_GetDoc" +
					" SET CodCliente = @CodCliente" +
				    " WHERE CodCliente = @CodCliente";
			return cmd;
		}
		/// <summary>
		/// Updates a record of type JalneRel_GetDoc
		/// </summary>
		/// <returns>Number of records updated</returns>
		public int Update()
		{
			return TnetSql.ExecuteNonQuery(GetUpdateCommand());
		}
		/// <summary>
		/// Restituisce un comando delete pronto per l'esecuzione. Utile se si vuole utilizzare Linq o altri ORM
		/// </summary>
		/// <returns>Sql Command</returns>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand cmd = new SqlCommand();
			SqlParameter p;
			if (!_CodCliente.HasValue)
			{
				p = new SqlParameter("@CodCliente", System.DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@CodCliente", _CodCliente);
			}
		 	p.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(p);
			// Removes the client from the list by key. A null CodCliente compares as WHERE
			// CodCliente = NULL, which matches no rows.
			cmd.CommandText = "DELETE JalneRel_GetDoc" +
				        "  WHERE CodCliente = @CodCliente";
			return cmd;
		}
		/// <summary>
		/// Deletes a record of type JalneRel_GetDoc
		/// </summary>
		/// <returns>Number of records deleted</returns>
		public int Delete()
		{
			return TnetSql.ExecuteNonQuery(GetDeleteCommand());
		}
		/// <summary>
		/// Salva un record su database. Nel caso in cui il record non esista, ne fa una insert,
		/// altrimenti fa una update.
		/// Utile se non si vuole gestire in modo esplicito i casi di insert e update
		/// </summary>
		public void Save()
		{
			if (IsNew)
			{
				Insert();
				IsNew = false;
			}
			else
				Update();
		}
		/// <summary>
		/// Restituisce un comando sql che effettua il salvataggio a fronte dello stato interno del
		/// record. Se IsNew, allora restituisce una insert command, altrimenti restituisce 
		/// una update command.
		/// </summary>
		/// <returns>SqlCommand pronto per l'esecuzione</returns>
		public SqlCommand GetSaveCommand()
		{
			if (IsNew)
				return GetInsertCommand();
			else
				return GetUpdateCommand();
		}
		private void Verifica()
		{

		}
		/// <summary>
		/// Struttura di stringhe che rappresentano i nomi delle
		/// colonne. Utile per GetLenght, ad esempio.
		/// Vedi <see cref="GetLength"/>
		/// </summary>
		public struct Columns
		{
			public const string CodCliente = @"CodCliente";
		}
		/// <summary>
		/// Restituisce la dimensione massima di un campo dato il nome
		/// </summary>
		/// <returns>-1 se il campo non e' stringa, non e' stato trovato, oppure e' max. Altrimenti un intero</returns>
		public static int GetLength(string campo)
		{
			switch (campo)
			{
			// No string columns, so every name, including CodCliente, returns -1.
			default: return -1;
			}
		}
	}
	#endregion

	#region  JalneRel_GetDoc_Collection
	/// <summary>
	/// Collection di oggetti di tipo JalneRel_GetDoc.
	/// </summary>
	[Serializable()] public class JalneRel_GetDoc_Collection :  List<JalneRel_GetDoc> 
	{
		#region  Variabili locali
        private int _totaleRighePerPaginazione = 0;
		#endregion

		#region  Costruttori
		public JalneRel_GetDoc_Collection() {}
		#endregion

		#region Metodi
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
		#endregion
	}
	#endregion

	#region  Query
	public class JalneRel_GetDoc_Query : EntityQuery
	{

		public JalneRel_GetDoc_Query()
		{
			// The aliased derived table lets EntityQuery append filters and paging against the
			// name JalneRel_GetDoc.
			select = "SELECT * FROM (SELECT * FROM JalneRel_GetDoc) AS JalneRel_GetDoc";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM JalneRel_GetDoc) AS JalneRel_GetDoc";
		EntityQuery_ColumnSqlDbType colSqlDbType = new EntityQuery_ColumnSqlDbType();
		colSqlDbType.Add("CodCliente", System.Data.SqlDbType.Int);
		ColumnCollectionSqldbtype = colSqlDbType;
		}
		public JalneRel_GetDoc_Collection GetCollection()
		{
			return JalneRel_GetDoc.GetByDataReader(GetSqlCommand());
		}
		public JalneRel_GetDoc_Collection GetCollectionPaged(Nullable<int> numPagina, int dimPagina, string ordineGriglia)
		{
			return JalneRel_GetDoc.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
}
	#endregion

}
