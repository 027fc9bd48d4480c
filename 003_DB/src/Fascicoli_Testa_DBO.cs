using System;
using System.Collections.Generic;
using System.Data;

// Apertura namespace 'DB'
namespace DB {

	/// <summary>
	/// Collezione della classe Fascicoli_Testa
	/// </summary>
	[Serializable()]
	public class Fascicoli_Testa_Collection : List<Fascicoli_Testa> {
		
		/// <summary>
		/// Stays 0 unless the query returned a totaleRigheQuery column; callers can't tell "no
		/// paging info" from "zero rows".
		/// </summary>
		private int _totaleRighePerPaginazione = 0; 
		
		/// <summary>
		/// Costruttore
		/// </summary>
		public Fascicoli_Testa_Collection() {
		}
		
		/// <summary>
		/// Indicazione del numero totale di righe presenti per eseguire la paginazione dei record all'interno di un datagrid
		/// </summary>
		public int TotaleRighePerPaginazione {
			get { return _totaleRighePerPaginazione; }
			set { _totaleRighePerPaginazione = value;}
		}
		
	}

	/// <summary>
	/// Questa è la classe che gestisce le Select della classe Fascicoli_Testa
	/// </summary>
	public class Fascicoli_Testa_Query : EntityQuery {

		/// <summary>
		/// Costruttore
		/// </summary>
		public Fascicoli_Testa_Query() : base() {
			// The derived-table wrapper keeps the outer alias equal to the table name, so filters
			// and ordering added on top can use plain column names.
			select = "SELECT * FROM (SELECT * FROM Fascicoli_Testa) AS Fascicoli_Testa";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM Fascicoli_Testa) AS Fascicoli_Testa";
			// Each column name is mapped to its SqlDbType, so parameters built by the base query
			// for filters get the matching database type.
			var c = new EntityQuery_ColumnSqlDbType();
			c.Add("Codice", SqlDbType.Int); 
			c.Add("CodiceDitta", SqlDbType.VarChar); 
			c.Add("Descrizione", SqlDbType.VarChar); 
			c.Add("UtenteCreatore", SqlDbType.VarChar); 
			c.Add("Automatico", SqlDbType.VarChar); 
			c.Add("Temporaneo", SqlDbType.VarChar); 
			c.Add("DataApertura", SqlDbType.DateTime); 
			c.Add("DataChiusura", SqlDbType.DateTime); 
			c.Add("Note", SqlDbType.VarChar); 
			c.Add("Riferimento1", SqlDbType.VarChar); 
			c.Add("Riferimento2", SqlDbType.VarChar); 
			c.Add("Riferimento3", SqlDbType.VarChar); 
			c.Add("idWorkFlow", SqlDbType.Int); 
			c.Add("Blocco", SqlDbType.VarChar); 
			c.Add("Completo", SqlDbType.VarChar); 
			ColumnCollectionSqldbtype = c;
		}

		/// <summary>
		/// Resituisce l'oggetto Fascicoli_Testa_Collection
		/// </summary>
		public Fascicoli_Testa_Collection GetCollection() {
			return Fascicoli_Testa.GetByDataReader(GetSqlCommand());
		}
		
		/// <summary>
		/// Resituisce l'oggetto Fascicoli_Testa_Collection sottoforma di pagine
		/// </summary>
		/// <param name="numPagina">Numero di pagina da visualizzare</param>
		/// <param name="dimPagina">Dimensione di ciascuna pagina</param>
		/// <param name="ordineGriglia">Ordine di visualizzazione dei dati</param>
		public Fascicoli_Testa_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia) {
			return Fascicoli_Testa.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}
}
