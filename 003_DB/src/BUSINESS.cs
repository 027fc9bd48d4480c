/*
 * Maps several SQL Server tables to query, collection and entity classes. Each *_Query constructor
 * sets a plain select and a Top 1 select over its table and registers column names with their
 * SqlDbType. Its GetCollection and GetCollectionPaged take the command built by the EntityQuery
 * base and hand it to the entity's static GetByDataReader. Each *_Collection is a List of entities
 * that also carries a total row count used for paging. BUS_Utenti carries its own read path
 * (GetByDataReader, GetByReaderRow) and write path (Insert, Update, Delete through BranotorSql),
 * and its IsNew flag decides which write Save performs.
 */
using System;

namespace DB
{
	/// <summary>
	/// Query builder for the artico table. All configuration happens in the constructor, so an
	/// instance is ready for base-class conditions as soon as it is created.
	/// </summary>
	public class artico_Query : EntityQuery
	{
		public artico_Query()
		{
			// The table is wrapped in a derived table aliased with its own name, so the outer
			// query exposes the same name and columns as the table itself.
			select = "SELECT * FROM (SELECT * FROM artico) AS artico";
			// TOP 1 is applied inside the derived table, so at most one row reaches the outer
			// query, whatever is appended after the alias.
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM artico) AS artico";
			// Each Add pairs a column name with the SqlDbType it is declared as here. The map is
			// assigned to ColumnCollectionSqldbtype only at the end of the constructor.
			EntityQuery_ColumnSqlDbType columnClass = new EntityQuery_ColumnSqlDbType();
			columnClass.Add("codditt", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_codart", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_codalt", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_descr", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_desint", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_tipo", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_unmis", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_unmis2", System.Data.SqlDbType.VarChar);
			// Float columns are registered as SqlDbType.Float, so values bound through this map
			// use the SQL float type rather than decimal.
			columnClass.Add("ar_conver", System.Data.SqlDbType.Float);
			columnClass.Add("ar_confez2", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_qtacon2", System.Data.SqlDbType.Float);
			columnClass.Add("ar_forn", System.Data.SqlDbType.Int);
			columnClass.Add("ar_forn2", System.Data.SqlDbType.Int);
			columnClass.Add("ar_codiva", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_gruppo", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_sotgru", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_controp", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_catlifo", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_claprov", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_clascon", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_ubicaz", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_scomin", System.Data.SqlDbType.Float);
			columnClass.Add("ar_scomax", System.Data.SqlDbType.Float);
			columnClass.Add("ar_minord", System.Data.SqlDbType.Float);
			columnClass.Add("ar_ggrior", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_sostit", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_controa", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_reparto", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_stalist", System.Data.SqlDbType.VarChar);
			// DateTime columns such as this one and ar_datins are registered as
			// SqlDbType.DateTime. The paired ar_oragg and ar_orins are Int.
			columnClass.Add("ar_ultagg", System.Data.SqlDbType.DateTime);
			columnClass.Add("ar_contriva", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_oragg", System.Data.SqlDbType.Int);
			columnClass.Add("ar_datins", System.Data.SqlDbType.DateTime);
			columnClass.Add("ar_orins", System.Data.SqlDbType.Int);
			columnClass.Add("ar_tipprom", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_famprod", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_numecr", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_areacm3", System.Data.SqlDbType.Int);
			columnClass.Add("ar_codvuo", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_flricmar", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_codpdon", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_ricar1", System.Data.SqlDbType.Float);
			columnClass.Add("ar_ricar2", System.Data.SqlDbType.Float);
			columnClass.Add("ar_garacq", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_garven", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_gesvar", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_prevar", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_prorig", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_percvst", System.Data.SqlDbType.Float);
			columnClass.Add("ar_codnomc", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_pesolor", System.Data.SqlDbType.Float);
			columnClass.Add("ar_pesonet", System.Data.SqlDbType.Float);
			columnClass.Add("ar_paeorig", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_livmindb", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_coddb", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_stainv", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_stasche", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_geslotti", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_inesaur", System.Data.SqlDbType.VarChar);
			// ar_note and ar_formula are the only columns in this map registered as
			// SqlDbType.Text. Every other string column is VarChar.
			columnClass.Add("ar_note", System.Data.SqlDbType.Text);
			columnClass.Add("ar_tipoopz", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_polriord", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_gescomm", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_fpfence", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_rrfence", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_sostituito", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_critico", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_codroot", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_codvar1", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_codvar2", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_codvar3", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_formula", System.Data.SqlDbType.Text);
			columnClass.Add("ar_nummisure", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_contros", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_pesoca", System.Data.SqlDbType.Float);
			columnClass.Add("ar_gestmatr", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_umdapr", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_magstock", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_magprod", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_magvend", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_umintra2", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_codappr", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_codmarc", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_tipokit", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_perqta", System.Data.SqlDbType.Float);
			columnClass.Add("ar_fcorrlt", System.Data.SqlDbType.Float);
			columnClass.Add("ar_magnoconf", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_codtipa", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_verdb", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_blocco", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_um4", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_umdapra", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_umpdapr", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_umpdapra", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_opnome", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_gif1", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_gif2", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_ggant", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_ggpost", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_gescon", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_flmod", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_codimba", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_misura1", System.Data.SqlDbType.Float);
			columnClass.Add("ar_misura2", System.Data.SqlDbType.Float);
			columnClass.Add("ar_misura3", System.Data.SqlDbType.Float);
			columnClass.Add("ar_gesubic", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_gesfasi", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_ultfase", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_volume", System.Data.SqlDbType.Float);
			columnClass.Add("ar_makebuy", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_sublotto", System.Data.SqlDbType.Float);
			columnClass.Add("ar_maxlotto", System.Data.SqlDbType.Float);
			columnClass.Add("ar_ggragg", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_ripriord", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_perragg", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_gestser", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_tipitemcp3", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_codtagl", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_anno", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_codstag", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_cartric", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_cartcanas", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_cartcanol", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_scosic", System.Data.SqlDbType.Float);
			columnClass.Add("ar_ubicst", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_ubicpr", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_ubicri", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_ubicus", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_staeti", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_codgrlo", System.Data.SqlDbType.Int);
			columnClass.Add("ar_indrot", System.Data.SqlDbType.Float);
			columnClass.Add("ar_scominpk", System.Data.SqlDbType.Float);
			columnClass.Add("ar_converp", System.Data.SqlDbType.Float);
			columnClass.Add("ar_staetip", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_coddica", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_coddicv", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_codtcdc", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_codcla1", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_codcla2", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_codcla3", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_codcla4", System.Data.SqlDbType.VarChar);
			columnClass.Add("ar_codtlox", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ar_tipscarlotx", System.Data.SqlDbType.VarChar);

			// The map is handed over only after every column has been added. A column left out of
			// the list above is not part of this query's map.
			this.ColumnCollectionSqldbtype = columnClass;
		}

		/// <summary>
		/// GetSqlCommand builds the command from the select string and any conditions held by the
		/// base class. artico.GetByDataReader then runs it and turns each row into an entity.
		/// </summary>
		public artico_Collection GetCollection()
		{
			return artico.GetByDataReader(GetSqlCommand());
		}
		/// <summary>
		/// numPagina is nullable, dimPagina is the page size and ordineGriglia the ordering text.
		/// All three go unchanged to the base GetSqlCommandPaged, and the result goes to the same
		/// reader method as GetCollection.
		/// </summary>
		public artico_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			return artico.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}

	/// <summary>
	/// Has no members beyond an empty constructor, like every other *_Validation class here.
	/// </summary>
	public class WF_Mod_Testa_Validation
	{
		public WF_Mod_Testa_Validation()
		{
		}
	}

	/// <summary>
	/// Marked Serializable so the list and its row count can be serialized together.
	/// </summary>
	[Serializable]
	public class WF_Mod_Testa_Collection : System.Collections.Generic.List<WF_Mod_Testa> 
	{
		/// <summary>
		/// Stays 0 unless a reader sets it. BUS_Utenti.GetByDataReader sets it from the
		/// totaleRigheQuery column of the first row, when that column exists.
		/// </summary>
		private int _totaleRighePerPaginazione = 0;

		public WF_Mod_Testa_Collection()
		{
		}
		   
		public int TotaleRighePerPaginazione
		{
			get { return _totaleRighePerPaginazione; }
			set {_totaleRighePerPaginazione = value;}
		}
	}

	/// <summary>
	/// Same pattern as artico_Query for WF_Mod_Testa: five columns, wmt_Codice as Int and the rest
	/// as VarChar.
	/// </summary>
	public class WF_Mod_Testa_Query : EntityQuery
	{
		public WF_Mod_Testa_Query()
		{
			select = "SELECT * FROM (SELECT * FROM WF_Mod_Testa) AS WF_Mod_Testa";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM WF_Mod_Testa) AS WF_Mod_Testa";
			EntityQuery_ColumnSqlDbType columnClass = new EntityQuery_ColumnSqlDbType();
			columnClass.Add("wmt_Codice", System.Data.SqlDbType.Int);
			columnClass.Add("wmt_Descrizione", System.Data.SqlDbType.VarChar);
			columnClass.Add("wmt_flgBloccoFascCat", System.Data.SqlDbType.VarChar);
			columnClass.Add("wmt_flgBloccoDoc", System.Data.SqlDbType.VarChar);
			columnClass.Add("wmt_flgAbiliAttPers", System.Data.SqlDbType.VarChar);
			
			this.ColumnCollectionSqldbtype = columnClass;
		}

		/// <summary>
		/// Rows are turned into entities by WF_Mod_Testa.GetByDataReader, which fills the returned
		/// collection.
		/// </summary>
		public WF_Mod_Testa_Collection GetCollection()
		{
			return WF_Mod_Testa.GetByDataReader(GetSqlCommand());
		}
		public WF_Mod_Testa_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			return WF_Mod_Testa.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}	
	/// <summary>
	/// No members beyond an empty constructor.
	/// </summary>
	public class DIFF_Schedulazione_Validation
	{
		public DIFF_Schedulazione_Validation()
		{
		}
	}

	[Serializable]
	public class DIFF_Schedulazione_Collection : System.Collections.Generic.List<DIFF_Schedulazione> 
	{
		private int _totaleRighePerPaginazione = 0;

		public DIFF_Schedulazione_Collection()
		{
		}
		   
		public int TotaleRighePerPaginazione
		{
			get { return _totaleRighePerPaginazione; }
			set {_totaleRighePerPaginazione = value;}
		}
	}

	/// <summary>
	/// Query builder for DIFF_Schedulazione with eleven columns. DataIni and DataFine are the only
	/// DateTime columns, and Id is the only Int.
	/// </summary>
	public class DIFF_Schedulazione_Query : EntityQuery
	{
		public DIFF_Schedulazione_Query()
		{
			select = "SELECT * FROM (SELECT * FROM DIFF_Schedulazione) AS DIFF_Schedulazione";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM DIFF_Schedulazione) AS DIFF_Schedulazione";
			EntityQuery_ColumnSqlDbType columnClass = new EntityQuery_ColumnSqlDbType();
			columnClass.Add("Id", System.Data.SqlDbType.Int);
			columnClass.Add("Login", System.Data.SqlDbType.VarChar);
			columnClass.Add("Password", System.Data.SqlDbType.VarChar);
			// DataIni and DataFine are DateTime, so values bound through this map are sent as SQL
			// datetime rather than text.
			columnClass.Add("DataIni", System.Data.SqlDbType.DateTime);
			columnClass.Add("DataFine", System.Data.SqlDbType.DateTime);
			columnClass.Add("DittaBF", System.Data.SqlDbType.VarChar);
			columnClass.Add("OggettoBusiness", System.Data.SqlDbType.VarChar);
			columnClass.Add("ElencoTipiDoc", System.Data.SqlDbType.VarChar);
			columnClass.Add("codIni", System.Data.SqlDbType.VarChar);
			columnClass.Add("codFine", System.Data.SqlDbType.VarChar);
			columnClass.Add("assMultipla", System.Data.SqlDbType.VarChar);
			
			this.ColumnCollectionSqldbtype = columnClass;
		}

		/// <summary>
		/// Same pass-through as the other queries, into DIFF_Schedulazione.GetByDataReader.
		/// </summary>
		public DIFF_Schedulazione_Collection GetCollection()
		{
			return DIFF_Schedulazione.GetByDataReader(GetSqlCommand());
		}
		public DIFF_Schedulazione_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			return DIFF_Schedulazione.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}	
	public class StrutturaProspettive_Validation
	{
		public StrutturaProspettive_Validation()
		{
		}
	}

	[Serializable]
	public class StrutturaProspettive_Collection : System.Collections.Generic.List<StrutturaProspettive> 
	{
		private int _totaleRighePerPaginazione = 0;

		public StrutturaProspettive_Collection()
		{
		}
		   
		public int TotaleRighePerPaginazione
		{
			get { return _totaleRighePerPaginazione; }
			set {_totaleRighePerPaginazione = value;}
		}
	}

	/// <summary>
	/// Query builder for StrutturaProspettive with nineteen columns. The six integer codes and
	/// positions are Int, Lunghezza is SmallInt, and the flags and texts are VarChar.
	/// </summary>
	public class StrutturaProspettive_Query : EntityQuery
	{
		public StrutturaProspettive_Query()
		{
			select = "SELECT * FROM (SELECT * FROM StrutturaProspettive) AS StrutturaProspettive";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM StrutturaProspettive) AS StrutturaProspettive";
			EntityQuery_ColumnSqlDbType columnClass = new EntityQuery_ColumnSqlDbType();
			columnClass.Add("CodScheda", System.Data.SqlDbType.Int);
			columnClass.Add("NumCampo", System.Data.SqlDbType.Int);
			columnClass.Add("Posizione", System.Data.SqlDbType.Int);
			columnClass.Add("CodTabella", System.Data.SqlDbType.Int);
			columnClass.Add("CodCampo", System.Data.SqlDbType.Int);
			columnClass.Add("CodGruppo", System.Data.SqlDbType.Int);
			columnClass.Add("Nome", System.Data.SqlDbType.VarChar);
			columnClass.Add("Tipo", System.Data.SqlDbType.VarChar);
			// Lunghezza is registered as SmallInt, unlike the Int codes above it.
			columnClass.Add("Lunghezza", System.Data.SqlDbType.SmallInt);
			columnClass.Add("ChiavePrimaria", System.Data.SqlDbType.VarChar);
			columnClass.Add("ValDefault", System.Data.SqlDbType.VarChar);
			columnClass.Add("CampoAggiuntivo", System.Data.SqlDbType.VarChar);
			columnClass.Add("Descrizione", System.Data.SqlDbType.VarChar);
			columnClass.Add("Univoco", System.Data.SqlDbType.VarChar);
			columnClass.Add("Obbligatorio", System.Data.SqlDbType.VarChar);
			columnClass.Add("Visibile", System.Data.SqlDbType.VarChar);
			columnClass.Add("CampoDiSistema", System.Data.SqlDbType.VarChar);
			columnClass.Add("Metadato", System.Data.SqlDbType.VarChar);
			columnClass.Add("NascondiAdUtente", System.Data.SqlDbType.VarChar);
			
			this.ColumnCollectionSqldbtype = columnClass;
		}

		public StrutturaProspettive_Collection GetCollection()
		{
			// Same pass-through, into StrutturaProspettive.GetByDataReader.
			return StrutturaProspettive.GetByDataReader(GetSqlCommand());
		}
		public StrutturaProspettive_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			return StrutturaProspettive.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}	
	public class RecentPerUtente_Validation
	{
		public RecentPerUtente_Validation()
		{
		}
	}

	[Serializable]
	public class RecentPerUtente_Collection : System.Collections.Generic.List<RecentPerUtente> 
	{
		private int _totaleRighePerPaginazione = 0;

		public RecentPerUtente_Collection()
		{
		}
		   
		public int TotaleRighePerPaginazione
		{
			get { return _totaleRighePerPaginazione; }
			set {_totaleRighePerPaginazione = value;}
		}
	}

	/// <summary>
	/// Query builder for RecentPerUtente: an Int Codice with VarChar Valore and Utente.
	/// </summary>
	public class RecentPerUtente_Query : EntityQuery
	{
		public RecentPerUtente_Query()
		{
			select = "SELECT * FROM (SELECT * FROM RecentPerUtente) AS RecentPerUtente";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM RecentPerUtente) AS RecentPerUtente";
			EntityQuery_ColumnSqlDbType columnClass = new EntityQuery_ColumnSqlDbType();
			columnClass.Add("Codice", System.Data.SqlDbType.Int);
			columnClass.Add("Valore", System.Data.SqlDbType.VarChar);
			columnClass.Add("Utente", System.Data.SqlDbType.VarChar);
			
			this.ColumnCollectionSqldbtype = columnClass;
		}

		public RecentPerUtente_Collection GetCollection()
		{
			// Same pass-through, into RecentPerUtente.GetByDataReader.
			return RecentPerUtente.GetByDataReader(GetSqlCommand());
		}
		public RecentPerUtente_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			return RecentPerUtente.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}	
	public class FE_ModalitaPagamento_Validation
	{
		public FE_ModalitaPagamento_Validation()
		{
		}
	}

	[Serializable]
	public class FE_ModalitaPagamento_Collection : System.Collections.Generic.List<FE_ModalitaPagamento> 
	{
		private int _totaleRighePerPaginazione = 0;

		public FE_ModalitaPagamento_Collection()
		{
		}
		   
		public int TotaleRighePerPaginazione
		{
			get { return _totaleRighePerPaginazione; }
			set {_totaleRighePerPaginazione = value;}
		}
	}

	/// <summary>
	/// Query builder for FE_ModalitaPagamento. Both of its columns, CodGestionale and CodFE, are
	/// VarChar.
	/// </summary>
	public class FE_ModalitaPagamento_Query : EntityQuery
	{
		public FE_ModalitaPagamento_Query()
		{
			select = "SELECT * FROM (SELECT * FROM FE_ModalitaPagamento) AS FE_ModalitaPagamento";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM FE_ModalitaPagamento) AS FE_ModalitaPagamento";
			EntityQuery_ColumnSqlDbType columnClass = new EntityQuery_ColumnSqlDbType();
			columnClass.Add("CodGestionale", System.Data.SqlDbType.VarChar);
			columnClass.Add("CodFE", System.Data.SqlDbType.VarChar);
			
			this.ColumnCollectionSqldbtype = columnClass;
		}

		public FE_ModalitaPagamento_Collection GetCollection()
		{
			// Same pass-through, into FE_ModalitaPagamento.GetByDataReader.
			return FE_ModalitaPagamento.GetByDataReader(GetSqlCommand());
		}
		public FE_ModalitaPagamento_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			return FE_ModalitaPagamento.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}	
	/// <summary>
	/// Entity for a BUS_Utenti row. The pair UtenteBed and UtenteBusiness is both its data and the
	/// key that GetByPk, Update and Delete match on.
	/// </summary>
	public class BUS_Utenti : EntityGeneric
	{
		private string _UtenteBed;
		public string UtenteBed
		{
			get { return _UtenteBed; }
			set { _UtenteBed = value; }
		}
		private string _UtenteBusiness;
		public string UtenteBusiness
		{
			get { return _UtenteBusiness; }
			set { _UtenteBusiness = value; }
		}
		/// <summary>
		/// True from the constructor, false for rows built by GetByReaderRow, and false again after
		/// Save inserts. Save and GetSaveCommand read it to choose between insert and update.
		/// </summary>
		private bool _IsNew;
		public bool IsNew
		{
			get { return _IsNew; }
			set { _IsNew = value; }
		}
		/// <summary>
		/// Filters on the UtenteBusiness column only. It returns the first row of the collection,
		/// or null when none match. If several rows share the value, the order of rows decides
		/// which one comes back, and no ordering is added here.
		/// </summary>
		public static BUS_Utenti GetByUtenteGestionale(object par_UtenteBusiness)
		{
			BUS_Utenti_Query qry = new BUS_Utenti_Query();
			qry.AddWhereUguale("UtenteBusiness", par_UtenteBusiness);
			BUS_Utenti_Collection coll = qry.GetCollection();
			if (coll.Count > 0) { return coll[0]; } else { return null; }
		}
		/// <summary>
		/// Same lookup on the UtenteBed column alone. It returns null on no match and the first row
		/// on several.
		/// </summary>
		public static BUS_Utenti GetByUtenteBed(object par_UtenteBed)
		{
			BUS_Utenti_Query qry = new BUS_Utenti_Query();
			qry.AddWhereUguale("UtenteBed", par_UtenteBed);
			BUS_Utenti_Collection coll = qry.GetCollection();
			if (coll.Count > 0) { return coll[0]; } else { return null; }
		}
		/// <summary>
		/// A new object counts as unsaved, so its first Save inserts.
		/// </summary>
		public BUS_Utenti()
		{
			_IsNew = true;
		}
		/// <summary>
		/// Copies each column only when it is not DBNull, so a NULL column leaves the property
		/// null. The reader must contain both columns, because SqlDataReader's name indexer throws
		/// for an unknown name.
		/// </summary>
		private static	BUS_Utenti GetByReaderRow(System.Data.SqlClient.SqlDataReader rd)
		{
			BUS_Utenti newBUS_Utenti = new BUS_Utenti();
			if (rd["UtenteBed"] != System.DBNull.Value) newBUS_Utenti.UtenteBed = Convert.ToString(rd["UtenteBed"]); 
			if (rd["UtenteBusiness"] != System.DBNull.Value) newBUS_Utenti.UtenteBusiness = Convert.ToString(rd["UtenteBusiness"]); 
			// Rows read from the database are existing rows, so a later Save on them updates.
			newBUS_Utenti.IsNew = false;
			return newBUS_Utenti;
		}
		/// <summary>
		/// Allows only letters, digits, underscore, whitespace, comma, dot and square brackets. For
		/// example "UtenteBed DESC, [UtenteBusiness]" passes, and "UtenteBed-1" throws
		/// ArgumentException because of '-'. Null or empty text is returned unchanged without a
		/// check.
		/// </summary>
		private static string CheckColsOrder(string ColsOrder)
		{
			if (!string.IsNullOrEmpty(ColsOrder) && !System.Text.RegularExpressions.Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]*$"))
				throw new ArgumentException("Ordinamento non valido", "ColsOrder");
			return ColsOrder;
		}
		/// <summary>
		/// Reads every row with no ordering, through the same reader as the query classes.
		/// </summary>
		public static BUS_Utenti_Collection GetAllCollection()
		{
			return GetByDataReader(new System.Data.SqlClient.SqlCommand("SELECT * FROM BUS_Utenti "));
		}
		
		/// <summary>
		/// The ordering text is concatenated into the SQL, so it passes through CheckColsOrder
		/// first and throws before any command exists if it fails.
		/// </summary>
		public static BUS_Utenti_Collection GetAllCollection_Ord(string ColsOrder)
		{
			return GetByDataReader(new System.Data.SqlClient.SqlCommand("SELECT * FROM BUS_Utenti ORDER BY " + CheckColsOrder(ColsOrder) + " "));
		}
		
		/// <summary>
		/// Returns a DataTable from BranotorSql.ExecuteReader rather than BUS_Utenti objects, so
		/// IsNew and the null handling of GetByReaderRow do not apply.
		/// </summary>
		public static System.Data.DataTable GetAllDatatable()
		{
			return BranotorSql.ExecuteReader ("SELECT * FROM BUS_Utenti");
		}
		/// <summary>
		/// Same CheckColsOrder gate as GetAllCollection_Ord before the text is concatenated.
		/// </summary>
		public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			return BranotorSql.ExecuteReader ("SELECT * FROM BUS_Utenti ORDER BY " + CheckColsOrder(ColsOrder) + " ");
		}
		/// <summary>
		/// Opens its own connection from BranotorSql.ConnectionString and attaches it to the given
		/// command. It reads every row through GetByReaderRow. The reader is closed, and the
		/// connection closed and disposed, in the finally block whether reading succeeds or fails.
		/// </summary>
		public static	BUS_Utenti_Collection GetByDataReader(System.Data.SqlClient.SqlCommand cmd)
		{
			BUS_Utenti_Collection resCollection = new BUS_Utenti_Collection();
			System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(BranotorSql.ConnectionString);
			System.Data.SqlClient.SqlDataReader rd = null;
			// The command's own Connection is overwritten, so any connection the caller set is
			// replaced.
			cmd.Connection = cn; cn.Open();
			// True only until the first row is read. This makes the row-count lookup happen once
			// per call.
			bool int_RecordsCount = true;
			try
			{
				// Any exception while executing or reading is rethrown as a plain Exception with
				// the same message and the original as InnerException.
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
					if (int_RecordsCount == true)
					{
						int_RecordsCount = false;
						// The cast requires totaleRigheQuery to be an int. A missing column or
						// another type throws, the empty catch swallows it, and the count keeps
						// its default 0.
						try{resCollection.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"]; } catch{}
					}
					resCollection.Add(GetByReaderRow(rd));
				}
			}
			catch (System.Data.SqlClient.SqlException ex) {throw new Exception(ex.Message, ex);}
			catch (Exception ex) {throw new Exception(ex.Message, ex);}
			finally {if (rd != null && rd.IsClosed == false) rd.Close(); cn.Close(); cn.Dispose();}
			// Empty when the query returns no rows. TotaleRighePerPaginazione is then still 0.
			return resCollection;
		}
		/// <summary>
		/// Matches both columns with equality and returns the first match, or null when none match.
		/// </summary>
		public static	BUS_Utenti GetByPk(object par_UtenteBed, object par_UtenteBusiness)
		{
			BUS_Utenti_Query qry = new BUS_Utenti_Query();
			qry.AddWhereUguale("UtenteBed", par_UtenteBed);
			qry.AddWhereUguale("UtenteBusiness", par_UtenteBusiness);
			BUS_Utenti_Collection coll = qry.GetCollection();
			if (coll.Count > 0) { return coll[0]; } else { return null; }
		}
		/// <summary>
		/// A null field is sent as DBNull, and a non-null one as its value. Both parameters are
		/// typed VarChar, and their names match the placeholders in the insert and update text.
		/// </summary>
		private void AddParameters(System.Data.SqlClient.SqlCommand cmd)
		{
			System.Data.SqlClient.SqlParameter param;
			if (_UtenteBed == null) 
			{ 
				param = new System.Data.SqlClient.SqlParameter("@UtenteBed", System.DBNull.Value); 
			}  
			else 
			{ 
				param= new System.Data.SqlClient.SqlParameter("@UtenteBed", _UtenteBed); 
			}
			param.SqlDbType = System.Data.SqlDbType.VarChar;  cmd.Parameters.Add(param);
			System.Data.SqlClient.SqlParameter param1;
			if (_UtenteBusiness == null) 
			{ 
				param1 = new System.Data.SqlClient.SqlParameter("@UtenteBusiness", System.DBNull.Value); 
			}  
			else 
			{ 
				param1= new System.Data.SqlClient.SqlParameter("@UtenteBusiness", _UtenteBusiness); 
			}
			param1.SqlDbType = System.Data.SqlDbType.VarChar;  cmd.Parameters.Add(param1);
		}
		/// <summary>
		/// Verifica runs before any command is built, so an overlong field throws and no parameters
		/// are created. The command is returned with no Connection set here.
		/// </summary>
		public System.Data.SqlClient.SqlCommand GetInsertCommand()
		{
			Verifica();
			System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
			AddParameters(cmd);
			cmd.CommandText = "INSERT INTO BUS_Utenti(UtenteBed, UtenteBusiness) VALUES (@UtenteBed, @UtenteBusiness)";
			return cmd; 
		}
		/// <summary>
		/// Returns whatever BranotorSql.ExecuteNonQuery returns for the insert command. IsNew is
		/// not changed here.
		/// </summary>
		public int Insert()
		{
			return BranotorSql.ExecuteNonQuery (GetInsertCommand());
		}
		/// <summary>
		/// SET and WHERE bind the same two parameters. The WHERE therefore matches rows already
		/// holding the current field values, and the SET writes those same values back. After
		/// changing either field, Update targets rows with the new values, not the row that was
		/// loaded.
		/// </summary>
		public System.Data.SqlClient.SqlCommand GetUpdateCommand()
		{
			Verifica();
			System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
			AddParameters(cmd);
			cmd.CommandText = "UPDATE BUS_Utenti SET UtenteBed = @UtenteBed, UtenteBusiness = @UtenteBusiness WHERE UtenteBed = @UtenteBed AND UtenteBusiness = @UtenteBusiness";
			return cmd;
		}
		/// <summary>
		/// Returns the ExecuteNonQuery result for the update command.
		/// </summary>
		public int Update()
		{
			return BranotorSql.ExecuteNonQuery (GetUpdateCommand());
		}
		/// <summary>
		/// Builds the same two parameters inline instead of calling AddParameters, and does not
		/// call Verifica. Length limits therefore do not block a delete.
		/// </summary>
		public System.Data.SqlClient.SqlCommand GetDeleteCommand()
		{
			System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
			System.Data.SqlClient.SqlParameter param;
			if (_UtenteBed == null) 
			{ 
				param = new System.Data.SqlClient.SqlParameter("@UtenteBed", System.DBNull.Value); 
			}  
			else 
			{ 
				param= new System.Data.SqlClient.SqlParameter("@UtenteBed", _UtenteBed); 
			}
			param.SqlDbType = System.Data.SqlDbType.VarChar;  cmd.Parameters.Add(param);
			System.Data.SqlClient.SqlParameter param1;
			if (_UtenteBusiness == null) 
			{ 
				param1 = new System.Data.SqlClient.SqlParameter("@UtenteBusiness", System.DBNull.Value); 
			}  
			else 
			{ 
				param1= new System.Data.SqlClient.SqlParameter("@UtenteBusiness", _UtenteBusiness); 
			}
			param1.SqlDbType = System.Data.SqlDbType.VarChar;  cmd.Parameters.Add(param1);
			cmd.CommandText = "DELETE BUS_Utenti WHERE UtenteBed = @UtenteBed AND UtenteBusiness = @UtenteBusiness";
				
			return cmd;
		}
		/// <summary>
		/// Returns the ExecuteNonQuery result for the delete command. IsNew is left as it was.
		/// </summary>
		public int Delete()
		{
			return BranotorSql.ExecuteNonQuery (GetDeleteCommand());
		}
		/// <summary>
		/// Chooses insert or update from IsNew alone. IsNew is cleared after the insert, so a
		/// second Save on the same object updates.
		/// </summary>
		public void Save()
		{
			// The update branch leaves IsNew false, so repeated saves keep updating.
			if (IsNew) { Insert(); IsNew = false; } else Update();
		}
		/// <summary>
		/// Only picks the command. It does not run it and does not clear IsNew, so a caller who
		/// runs the insert command must set IsNew to false itself, or the next Save inserts again.
		/// </summary>
		public System.Data.SqlClient.SqlCommand GetSaveCommand()
		{
			if (IsNew) return GetInsertCommand(); else return GetUpdateCommand();
		}
		/// <summary>
		/// Checks length only. Null or empty values pass, UtenteBed may hold up to 50 characters
		/// and UtenteBusiness up to 20. For example, a 21-character UtenteBusiness throws, while a
		/// 20-character one passes.
		/// </summary>
		private void Verifica()
		{
			if (!string.IsNullOrEmpty(_UtenteBed))
				if (_UtenteBed.Length > 50)
					throw new Exception("Campo UtenteBed: la lunghezza eccede i 50 caratteri consentiti");
			if (!string.IsNullOrEmpty(_UtenteBusiness))
				if (_UtenteBusiness.Length > 20)
					throw new Exception("Campo UtenteBusiness: la lunghezza eccede i 20 caratteri consentiti");
		}
		/// <summary>
		/// Constant names for the two columns, spelled exactly as in the SQL text and in the column
		/// map of BUS_Utenti_Query.
		/// </summary>
		public struct Columns
		{
			public const string UtenteBed = "UtenteBed";
			public const string UtenteBusiness = "UtenteBusiness";
		}
	}
	/// <summary>
	/// No members beyond an empty constructor.
	/// </summary>
	public class BUS_Utenti_Validation
	{
		public BUS_Utenti_Validation()
		{
		}
	}

	/// <summary>
	/// Returned by every BUS_Utenti read. Its row count is filled only when the query exposes a
	/// totaleRigheQuery column.
	/// </summary>
	[Serializable]
	public class BUS_Utenti_Collection : System.Collections.Generic.List<BUS_Utenti> 
	{
		private int _totaleRighePerPaginazione = 0;

		public BUS_Utenti_Collection()
		{
		}
		   
		public int TotaleRighePerPaginazione
		{
			get { return _totaleRighePerPaginazione; }
			set {_totaleRighePerPaginazione = value;}
		}
	}

	/// <summary>
	/// Query builder for BUS_Utenti. GetByPk, GetByUtenteGestionale and GetByUtenteBed add equality
	/// conditions to it through AddWhereUguale before reading.
	/// </summary>
	public class BUS_Utenti_Query : EntityQuery
	{
		public BUS_Utenti_Query()
		{
			select = "SELECT * FROM (SELECT * FROM BUS_Utenti) AS BUS_Utenti";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM BUS_Utenti) AS BUS_Utenti";
			EntityQuery_ColumnSqlDbType columnClass = new EntityQuery_ColumnSqlDbType();
			columnClass.Add("UtenteBed", System.Data.SqlDbType.VarChar);
			columnClass.Add("UtenteBusiness", System.Data.SqlDbType.VarChar);
						// Both key columns are registered as VarChar, matching the parameter types
						// used in AddParameters.
						this.ColumnCollectionSqldbtype = columnClass;
		}

		/// <summary>
		/// Routes through BUS_Utenti.GetByDataReader, so the first row's totaleRigheQuery value, if
		/// present, becomes the collection's TotaleRighePerPaginazione.
		/// </summary>
		public BUS_Utenti_Collection GetCollection()
		{
			return BUS_Utenti.GetByDataReader(GetSqlCommand());
		}
		/// <summary>
		/// The paged command goes through the same reader. This is where a totaleRigheQuery column
		/// would set the row count.
		/// </summary>
		public BUS_Utenti_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			return BUS_Utenti.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}	
	/// <summary>
	/// No members beyond an empty constructor.
	/// </summary>
	public class BUS_Oggetti_Validation
	{
		public BUS_Oggetti_Validation()
		{
		}
	}

	/// <summary>
	/// Same shape as the other collections: a List of BUS_Oggetti plus a paging row count that
	/// defaults to 0.
	/// </summary>
	[Serializable]
	public class BUS_Oggetti_Collection : System.Collections.Generic.List<BUS_Oggetti> 
	{
		private int _totaleRighePerPaginazione = 0;

		public BUS_Oggetti_Collection()
		{
		}
		   
		public int TotaleRighePerPaginazione
		{
			get { return _totaleRighePerPaginazione; }
			set {_totaleRighePerPaginazione = value;}
		}
	}
}
