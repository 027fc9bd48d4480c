/*
 * Sets up querying of the movord table. movord_Collection is a List of movord objects plus one
 * integer for the total row count of a paged read. movord_Query fills three settings inherited
 * from EntityQuery in its constructor: the base SELECT, a single-row SELECT, and a map from column
 * name to SqlDbType. Its GetCollection methods take the command built by the inherited
 * GetSqlCommand or GetSqlCommandPaged and hand it to movord.GetByDataReader, which returns the
 * filled collection.
 */
using System;
using System.Data;




namespace DB
{

	#region movord_Collection

	/// <summary>
	/// Rappresenta una collezione di oggetti della Classe Entita <see cref="movord"/>
	/// </summary>
	[Serializable]
	public class movord_Collection : System.Collections.Generic.List<movord>
	{
		#region costruttori
		/// <summary>
		/// The list starts empty and the paging total starts at zero.
		/// </summary>
		public movord_Collection() : base()
		{
		}
		#endregion

		#region properties

		/// <summary>
		/// This stays 0 unless a caller sets it, so a collection that did not come from a paged
		/// read reports a total of zero.
		/// </summary>
		private int _totaleRighePerPaginazione=0;

		/// <summary>
		/// Totale delle righe (pagine) di una lettura paginata 
		/// idonea ad alimentare una gridview ad esempio
		/// </summary>
		public int TotaleRighePerPaginazione
		{
			get
			{
				// The value is returned exactly as stored, with no recount of the list, so it can
				// differ from Count.
				return _totaleRighePerPaginazione;
			}
			set
			{
				// No range check is made, so any int, even a negative one, is kept as given.
				_totaleRighePerPaginazione=value;
			}
		}
		#endregion
	}
	#endregion

	#region movord_Query

	/// <summary>
	/// Classe di interrogazione per oggetti <see cref="movord_Collection"/>
	/// </summary>
	public class movord_Query:EntityQuery
	{
		#region costruttori
		/// <summary>
		/// Crea una istanza di questo oggetto query
		/// </summary>
		public movord_Query():base()
		{
			// The table is wrapped in a derived table that is aliased back to movord. SQL Server
			// requires an alias on a derived table, and reusing the table name means a column
			// written as movord.column still resolves against the outer query.
			this.select = "SELECT * FROM (SELECT * FROM movord) AS movord";
			// TOP 1 sits inside the derived table, so it is applied to movord before anything that
			// is appended after the alias.
			this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM movord) AS movord";
			// Each entry pairs a column name with the SqlDbType for that column. The names are
			// plain strings, so they must match the table's columns exactly.
			EntityQuery_ColumnSqlDbType schemaColonne = new EntityQuery_ColumnSqlDbType();
			// The order of the entries follows the table's column list. The map does not mark
			// which columns form the key.
			schemaColonne.Add("codditt", SqlDbType.VarChar);
			schemaColonne.Add("mo_tipork", SqlDbType.VarChar);
			schemaColonne.Add("mo_anno", SqlDbType.SmallInt);
			schemaColonne.Add("mo_serie", SqlDbType.VarChar);
			schemaColonne.Add("mo_numord", SqlDbType.Int);
			schemaColonne.Add("mo_riga", SqlDbType.Int);
			schemaColonne.Add("mo_codart", SqlDbType.VarChar);
			schemaColonne.Add("mo_datcons", SqlDbType.DateTime);
			schemaColonne.Add("mo_magaz", SqlDbType.SmallInt);
			schemaColonne.Add("mo_magaz2", SqlDbType.Float);
			schemaColonne.Add("mo_unmis", SqlDbType.VarChar);
			schemaColonne.Add("mo_descr", SqlDbType.VarChar);
			schemaColonne.Add("mo_colli", SqlDbType.Float);
			schemaColonne.Add("mo_coleva", SqlDbType.Float);
			schemaColonne.Add("mo_quant", SqlDbType.Float);
			schemaColonne.Add("mo_quaeva", SqlDbType.Float);
			schemaColonne.Add("mo_flevas", SqlDbType.VarChar);
			schemaColonne.Add("mo_colpre", SqlDbType.Float);
			schemaColonne.Add("mo_quapre", SqlDbType.Float);
			schemaColonne.Add("mo_flevapre", SqlDbType.VarChar);
			// The map mixes Decimal columns (such as mo_prezzo) with Float columns (such as
			// mo_quant). The type entered here is the one the query object receives for that
			// column.
			schemaColonne.Add("mo_prezzo", SqlDbType.Decimal);
			schemaColonne.Add("mo_scont1", SqlDbType.Float);
			schemaColonne.Add("mo_scont2", SqlDbType.Float);
			schemaColonne.Add("mo_scont3", SqlDbType.Float);
			schemaColonne.Add("mo_provv", SqlDbType.Float);
			schemaColonne.Add("mo_codiva", SqlDbType.SmallInt);
			schemaColonne.Add("mo_preziva", SqlDbType.Decimal);
			schemaColonne.Add("mo_prezvalc", SqlDbType.Decimal);
			schemaColonne.Add("mo_commen", SqlDbType.Int);
			// mo_note is the only column declared as Text. Every other character column here is
			// VarChar.
			schemaColonne.Add("mo_note", SqlDbType.Text);
			schemaColonne.Add("mo_controp", SqlDbType.SmallInt);
			schemaColonne.Add("mo_stasino", SqlDbType.VarChar);
			schemaColonne.Add("mo_provv2", SqlDbType.Float);
			schemaColonne.Add("mo_tiporkor", SqlDbType.VarChar);
			schemaColonne.Add("mo_annoor", SqlDbType.SmallInt);
			schemaColonne.Add("mo_serieor", SqlDbType.VarChar);
			schemaColonne.Add("mo_numordor", SqlDbType.Int);
			schemaColonne.Add("mo_rigaor", SqlDbType.Int);
			schemaColonne.Add("mo_prelist", SqlDbType.Decimal);
			schemaColonne.Add("mo_codcfam", SqlDbType.VarChar);
			schemaColonne.Add("mo_commeca", SqlDbType.Int);
			schemaColonne.Add("mo_subcommeca", SqlDbType.VarChar);
			schemaColonne.Add("mo_valore", SqlDbType.Decimal);
			schemaColonne.Add("mo_contocontr", SqlDbType.Float);
			schemaColonne.Add("mo_codcena", SqlDbType.Int);
			schemaColonne.Add("mo_desint", SqlDbType.VarChar);
			schemaColonne.Add("mo_codvuo", SqlDbType.SmallInt);
			schemaColonne.Add("mo_vprovv", SqlDbType.Decimal);
			schemaColonne.Add("mo_vprovv2", SqlDbType.Decimal);
			schemaColonne.Add("mo_ump", SqlDbType.VarChar);
			schemaColonne.Add("mo_confermato", SqlDbType.VarChar);
			schemaColonne.Add("mo_lotto", SqlDbType.Int);
			schemaColonne.Add("mo_rilasciato", SqlDbType.VarChar);
			schemaColonne.Add("mo_aperto", SqlDbType.VarChar);
			schemaColonne.Add("mo_ricimp", SqlDbType.VarChar);
			schemaColonne.Add("mo_datconsor", SqlDbType.DateTime);
			schemaColonne.Add("mo_codclie", SqlDbType.Int);
			schemaColonne.Add("mo_misura1", SqlDbType.Float);
			schemaColonne.Add("mo_misura2", SqlDbType.Float);
			schemaColonne.Add("mo_misura3", SqlDbType.Float);
			schemaColonne.Add("mo_ultagg", SqlDbType.DateTime);
			schemaColonne.Add("mo_perqta", SqlDbType.Float);
			schemaColonne.Add("mo_flkit", SqlDbType.VarChar);
			schemaColonne.Add("mo_ktriga", SqlDbType.Int);
			schemaColonne.Add("mo_prezivav", SqlDbType.Decimal);
			schemaColonne.Add("mo_valorev", SqlDbType.Decimal);
			schemaColonne.Add("mo_valoremm", SqlDbType.Decimal);
			schemaColonne.Add("mo_scont4", SqlDbType.Float);
			schemaColonne.Add("mo_scont5", SqlDbType.Float);
			schemaColonne.Add("mo_scont6", SqlDbType.Float);
			schemaColonne.Add("mo_oatipo", SqlDbType.VarChar);
			schemaColonne.Add("mo_oaanno", SqlDbType.SmallInt);
			schemaColonne.Add("mo_oaserie", SqlDbType.VarChar);
			schemaColonne.Add("mo_oanum", SqlDbType.Int);
			schemaColonne.Add("mo_oariga", SqlDbType.Int);
			schemaColonne.Add("mo_oaqtadis", SqlDbType.Float);
			schemaColonne.Add("mo_oacoldis", SqlDbType.Float);
			schemaColonne.Add("mo_oavaldis", SqlDbType.Decimal);
			schemaColonne.Add("mo_oasalcon", SqlDbType.VarChar);
			schemaColonne.Add("mo_flelab", SqlDbType.VarChar);
			schemaColonne.Add("mo_flcom", SqlDbType.VarChar);
			schemaColonne.Add("mo_flprznet", SqlDbType.VarChar);
			schemaColonne.Add("mo_flforf", SqlDbType.VarChar);
			schemaColonne.Add("mo_matric", SqlDbType.VarChar);
			schemaColonne.Add("mo_verdb", SqlDbType.SmallInt);
			schemaColonne.Add("mo_umprz", SqlDbType.VarChar);
			schemaColonne.Add("mo_qtap", SqlDbType.Float);
			schemaColonne.Add("mo_qtapeva", SqlDbType.Float);
			schemaColonne.Add("mo_qtappre", SqlDbType.Float);
			schemaColonne.Add("mo_przp", SqlDbType.Decimal);
			schemaColonne.Add("mo_przpval", SqlDbType.Decimal);
			schemaColonne.Add("mo_przpiva", SqlDbType.Decimal);
			schemaColonne.Add("mo_oaqtapdis", SqlDbType.Float);
			schemaColonne.Add("mo_fase", SqlDbType.SmallInt);
			schemaColonne.Add("mo_codlavo", SqlDbType.SmallInt);
			schemaColonne.Add("mo_pmtaskid", SqlDbType.Int);
			schemaColonne.Add("mo_pmsalcon", SqlDbType.VarChar);
			schemaColonne.Add("mo_pmqtadis", SqlDbType.Float);
			schemaColonne.Add("mo_pmvaldis", SqlDbType.Decimal);
			schemaColonne.Add("mo_oqtipo", SqlDbType.VarChar);
			schemaColonne.Add("mo_oqanno", SqlDbType.SmallInt);
			schemaColonne.Add("mo_oqserie", SqlDbType.VarChar);
			schemaColonne.Add("mo_oqnum", SqlDbType.Int);
			schemaColonne.Add("mo_oqriga", SqlDbType.Int);
			schemaColonne.Add("mo_oqsalcon", SqlDbType.VarChar);
			schemaColonne.Add("mo_ubicaz", SqlDbType.VarChar);
			schemaColonne.Add("mo_codpf", SqlDbType.VarChar);
			schemaColonne.Add("mo_dtvaldb", SqlDbType.DateTime);
			schemaColonne.Add("mo_oqvers", SqlDbType.Int);
			schemaColonne.Add("mo_codtpro", SqlDbType.SmallInt);
			schemaColonne.Add("mo_autoriz", SqlDbType.VarChar);
			schemaColonne.Add("mo_datini", SqlDbType.DateTime);
			schemaColonne.Add("mo_datfin", SqlDbType.DateTime);
			schemaColonne.Add("mo_tctaglia", SqlDbType.VarChar);
			schemaColonne.Add("mo_tcindtagl", SqlDbType.SmallInt);
			// The finished map is stored in the inherited property only after all the columns have
			// been added.
			this.ColumnCollectionSqldbtype = schemaColonne;
		}
		#endregion


		#region public methods
		/// <summary>
		/// Ottiene una collection di oggetti <see cref="movord"/> dal Database.
		/// </summary>
		public movord_Collection GetCollection()
		{
			// No paging happens here. Every row that matches the conditions set on this query
			// object is materialized into the collection.
			return movord.GetByDataReader(GetSqlCommand());
		}

		/// <summary>
		/// Ottiene una collection di oggetti <see cref="movord"/> dal Database,
		/// istanziando quegli oggetti che appartengono alla pagina
		/// restituita da una griglia.
		/// </summary>
		public movord_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			// numPagina is nullable and ordineGriglia is a raw ordering string. Both go unchanged
			// to the inherited GetSqlCommandPaged, which decides how a null page or an empty order
			// is handled.
			return movord.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}

		/// <summary>
		/// Ottiene una collection di oggetti <see cref="movord"/> dal Database.
		/// </summary>
		/// <param name="idDb">id DB impostazioni</param>
		public movord_Collection GetCollection(string idDb)
		{
			// This overload builds the same command as the one above. The only difference is that
			// idDb is also passed to GetByDataReader, which uses it to choose the settings
			// database the rows are read from.
			return movord.GetByDataReader(GetSqlCommand(), idDb);
		}
		#endregion
	}
	#endregion
}
