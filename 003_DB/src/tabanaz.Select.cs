using System;
using System.Data.SqlClient;
using System.Data;
using System.Text.RegularExpressions;

namespace DB
{
	public partial class tabanaz : EntityGeneric
	{
		/// <summary>
		/// Get tutti (SENZA PAGINAZIONE - ATTENZIONE PERFORMANCE)
		/// </summary>
		public static tabanaz_Collection GetAllCollection()
		{
			SqlCommand cmd = new SqlCommand("SELECT * FROM tabanaz ");
			return GetByDataReader(cmd);
		}
		/// <summary>
		/// Get tutti (SENZA PAGINAZIONE - ATTENZIONE PERFORMANCE)
		/// </summary>
		public static tabanaz_Collection GetAllCollection_Ord(string ColsOrder)
		{
			// Must run before the string concatenation below, because ColsOrder becomes part of
			// the SQL text.
			ValidaOrdinamento(ColsOrder);
			SqlCommand cmd = new SqlCommand("SELECT * FROM tabanaz ORDER BY " + ColsOrder + " ");
			return GetByDataReader(cmd);
		}
		/// <summary>
		/// Get tutti (SENZA PAGINAZIONE - ATTENZIONE PERFORMANCE)
		/// </summary>
		public static DataTable GetAllDatatable()
		{
			DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM tabanaz");
			return dt;
		}
		/// <summary>
		/// Get tutti (SENZA PAGINAZIONE - ATTENZIONE PERFORMANCE)
		/// </summary>
		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			ValidaOrdinamento(ColsOrder);
			DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM tabanaz ORDER BY " + ColsOrder + " ");
			return dt;
		}
		private static void ValidaOrdinamento(string ColsOrder)
		{
			// Accepts only comma-separated column names (letters, digits, underscore, brackets,
			// dots), each optionally followed by ASC or DESC. Null or anything else throws, so no
			// other text reaches the concatenated ORDER BY.
			if(ColsOrder == null || !Regex.IsMatch(ColsOrder, @"^\s*[\w\[\]\.]+(\s+(ASC|DESC))?(\s*,\s*[\w\[\]\.]+(\s+(ASC|DESC))?)*\s*$", RegexOptions.IgnoreCase))
				throw new ArgumentException("Ordinamento non valido", "ColsOrder");
		}
		/// <summary>
		/// Opens its own connection and closes it in finally; an empty result gives an empty
		/// collection, not null.
		/// </summary>
		public static tabanaz_Collection GetByDataReader(SqlCommand cmd)
		{
			tabanaz_Collection coll = new tabanaz_Collection();

			SqlConnection con = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader reader = null;
			cmd.Connection = con;
			con.Open();

			bool firstReadWithData = true;
			try
			{
				reader = cmd.ExecuteReader();
				while(reader.Read())
				{
					//per il conteggio totale righe della paginazione (se lo abbiamo richiesto nella query)
					if(firstReadWithData)
					{
						firstReadWithData = false;
						//try catch per la gestione del SELECT * FROM ... (senza totaleRigheQuery)
						try{ coll.TotaleRighePerPaginazione = (int)reader["totaleRigheQuery"]; }catch{}
					}
					coll.Add(GetByReaderRow(reader));
				}
			}
			catch(System.Data.SqlClient.SqlException ex)
			{
				throw new Exception(ex.Message, ex);
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
			finally
			{
				if(reader != null && !reader.IsClosed) reader.Close();
				con.Close();
				con.Dispose();
			}
			return coll;
		}
		/// <summary>
		/// Returns only the first match, or null when no row has this codditt.
		/// </summary>
		public static tabanaz GetByPk(object par_codditt)
		{
			tabanaz_Query qry = new tabanaz_Query();
			qry.AddWhereUguale("codditt", par_codditt);
			tabanaz_Collection coll = qry.GetCollection();
			if(coll.Count > 0) return coll[0];
			else return null;
		}
	}
}
