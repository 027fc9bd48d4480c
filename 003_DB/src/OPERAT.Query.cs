using System;
using System.Data;


namespace DB
{
    /// <summary>
    /// Class di validazione per oggetti <see cref="OPERAT"/>
    /// </summary>
    public class OPERAT_Validation
    {
    }

    #region OPERAT_Collection

    /// <summary>
    /// Rappresenta una collezione di oggetti della Classe Entita <see cref="OPERAT"/>
    /// </summary>
    [Serializable]
    public class OPERAT_Collection : System.Collections.Generic.List<OPERAT>
    {
        #region costruttori
        public OPERAT_Collection() : base()
		{

		}
        #endregion

        #region properties

        /// <summary>
        /// Stays 0 unless whoever fills the collection assigns it. It is separate from Count, which
        /// holds only the rows actually read.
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
				return _totaleRighePerPaginazione;
			}
			set
			{
				_totaleRighePerPaginazione=value;
			}
		}
		#endregion
    }
    #endregion
    #region OPERAT_Query

    /// <summary>
    /// Classe di interrogazione per oggetti <see cref="OPERAT_Collection"/>
    /// </summary>
    public class OPERAT_Query : EntityQuery
    {
        #region costruttori
        /// <summary>
        /// Crea una istanza di questo oggetto query
        /// </summary>
        public OPERAT_Query() : base()
		{
			// Same derived-table wrapper as the other query classes, aliased with the table name
			// OPERAT.
			this.select = "SELECT * FROM (SELECT * FROM OPERAT) AS OPERAT";
			this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM OPERAT) AS OPERAT";
			EntityQuery_ColumnSqlDbType schemaColonne = new EntityQuery_ColumnSqlDbType();
            // Pairs each column name with its SqlDbType. Names must match the OPERAT columns
            // exactly, including case where the database collation is case-sensitive.
            schemaColonne.Add("OpNome",SqlDbType.VarChar);
            schemaColonne.Add("OpPasswd",SqlDbType.VarChar);
            schemaColonne.Add("OpGruppo",SqlDbType.SmallInt);
            schemaColonne.Add("OpStp1",SqlDbType.VarChar);
            schemaColonne.Add("OpTermname",SqlDbType.VarChar);
            schemaColonne.Add("OpStatid2",SqlDbType.VarChar);
            schemaColonne.Add("OpInuso",SqlDbType.VarChar);
            schemaColonne.Add("OpAzienda",SqlDbType.VarChar);
            schemaColonne.Add("OpStatid1",SqlDbType.VarChar);
            schemaColonne.Add("OpLoginaccess",SqlDbType.VarChar);
            schemaColonne.Add("OpPassaccess",SqlDbType.VarChar);
            schemaColonne.Add("OpLoginsql",SqlDbType.VarChar);
            schemaColonne.Add("OpPasssql",SqlDbType.VarChar);
            schemaColonne.Add("OpDefprinter",SqlDbType.VarChar);
            schemaColonne.Add("OpPin",SqlDbType.VarChar);
            schemaColonne.Add("OpRuolo",SqlDbType.VarChar);
            schemaColonne.Add("OpCodling",SqlDbType.SmallInt);
            schemaColonne.Add("OpCodcaa",SqlDbType.Int);
            schemaColonne.Add("OpAbil",SqlDbType.VarChar);
            schemaColonne.Add("OpAbilcamb",SqlDbType.VarChar);
            schemaColonne.Add("OpDatscad",SqlDbType.DateTime);
            schemaColonne.Add("OpDatulac",SqlDbType.DateTime);
            schemaColonne.Add("OpIscrmus",SqlDbType.VarChar);
            schemaColonne.Add("OpDescont",SqlDbType.VarChar);
            schemaColonne.Add("OpDescont2",SqlDbType.VarChar);
            schemaColonne.Add("OpNetOnly", SqlDbType.VarChar);

            this.ColumnCollectionSqldbtype = schemaColonne;
		}
        #endregion


        #region public methods
        /// <summary>
        /// Ottiene una collection di oggetti <see cref="OPERAT"/> dal Database.
        /// </summary>
        public OPERAT_Collection GetCollection()
		{
			return OPERAT.GetByDataReader(GetSqlCommand());
		}

		/// <summary>
		/// Ottiene una collection di oggetti <see cref="OPERAT"/> dal Database,
		/// istanziando quegli oggetti che appartengono alla pagina
		/// restituita da una griglia.
		/// </summary>
        public OPERAT_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			// numPagina is nullable and ordineGriglia is passed unchanged to the base query.
			return OPERAT.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
		#endregion
    }
    #endregion





}
