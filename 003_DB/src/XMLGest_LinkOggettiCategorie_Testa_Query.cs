#region Using Directives

using System.Data;


#endregion


namespace DB
{
    /// <summary>
    /// Entity XMLGest_LinkOggettiCategorie_Testa.
    /// 
    /// Utilizzare questa classe, per le selectQuery, per alimentare la BindingQuery del controllo ADOX_GridView.
    /// </summary>	
    public class XMLGest_LinkOggettiCategorie_Testa_Query : EntityQuery
    {

        #region Constructors

        /// <summary>
        /// Inizializza una nuova istanza della classe <see cref="XMLGest_LinkOggettiCategorie_Testa_Query"/>.
        /// </summary>
        public XMLGest_LinkOggettiCategorie_Testa_Query()
        {
            // The derived table is aliased with the table name, as in the other query classes, so
            // columns stay addressable as XMLGest_LinkOggettiCategorie_Testa.<column>.
            select = "SELECT * FROM (SELECT * FROM XMLGest_LinkOggettiCategorie_Testa) AS XMLGest_LinkOggettiCategorie_Testa";
            // TOP 1 with no ORDER BY returns an unspecified row.
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM XMLGest_LinkOggettiCategorie_Testa) AS XMLGest_LinkOggettiCategorie_Testa";
            EntityQuery_ColumnSqlDbType columns = new EntityQuery_ColumnSqlDbType();
            columns.Add("CodOggetto", SqlDbType.VarChar);
            columns.Add("CodTipoDocumento", SqlDbType.VarChar);
            // CodCategoria is the only Int column. The two code columns and
            // ArchiviazioneAutomatica are declared as VarChar, which is non-Unicode text, unlike
            // the NVarChar text columns of the Ricerca queries.
            columns.Add("CodCategoria", SqlDbType.Int);
            columns.Add("ArchiviazioneAutomatica", SqlDbType.VarChar);
            
            ColumnCollectionSqldbtype = columns;

            
        }

        #endregion

        #region Public & Protected Methods

        /// <summary>
        /// Restituisce la lista delle entity.
        /// </summary>
        /// <returns>Lista <see cref="XMLGest_LinkOggettiCategorie_Testa_Collection"/>.</returns>
        public XMLGest_LinkOggettiCategorie_Testa_Collection GetCollection()
        {
            return XMLGest_LinkOggettiCategorie_Testa.GetByDataReader(GetSqlCommand());
        }

        /// <summary>
        /// Restituisce la lista delle entity, in modalità paginata.
        /// </summary>
		/// <param name="numPagina">Numero corrente di pagina.</param>
		/// <param name="dimPagina">Dimensione pagina.</param>
        /// <param name="ordineGriglia">Stringa di ordinamento. (es: Campo1 ASC,Campo2 DESC).</param>
        /// <returns>Lista <see cref="XMLGest_LinkOggettiCategorie_Testa_Collection"/>.</returns>
        public XMLGest_LinkOggettiCategorie_Testa_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return XMLGest_LinkOggettiCategorie_Testa.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
        #endregion
    }

}
