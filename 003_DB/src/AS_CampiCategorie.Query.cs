/*
 * Defines the list type and the query builder for AS_CampiCategorie rows. The query sets a base
 * SELECT over the table and registers the three columns as SQL Int. It then hands the command
 * built by its EntityQuery base to AS_CampiCategorie.GetByDataReader, which turns it into the
 * collection.
 */
using System;
using System.Data;

using System.Collections.Generic;

namespace DB
{
       public class AS_CampiCategorie_Validation {

              public AS_CampiCategorie_Validation() {
              }
       }

       

       [Serializable]
       public class AS_CampiCategorie_Collection : List<AS_CampiCategorie> {
              /// <summary>
              /// Stays 0 unless the code that fills the collection sets it.
              /// </summary>
              int _totaleRighePerPaginazione = 0;

              public AS_CampiCategorie_Collection() { }

              public int TotaleRighePerPaginazione { get => _totaleRighePerPaginazione; set => _totaleRighePerPaginazione = value; }
       }

       public class AS_CampiCategorie_Query : EntityQuery {
              public AS_CampiCategorie_Query() {
                     select = "SELECT * FROM (SELECT * FROM AS_CampiCategorie) AS AS_CampiCategorie";
                     selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM AS_CampiCategorie) AS AS_CampiCategorie";

                     // Maps each column name to its SQL type; all three columns are integers.
                     EntityQuery_ColumnSqlDbType ColumnSqldbtype = new EntityQuery_ColumnSqlDbType();
                     ColumnSqldbtype.Add("CodCategoria", SqlDbType.Int );
                     ColumnSqldbtype.Add("CodCampoCategoria", SqlDbType.Int);
                     ColumnSqldbtype.Add("CodCampoTipoDocumento", SqlDbType.Int );

                     ColumnCollectionSqldbtype = ColumnSqldbtype;
              }

              // altri metodi
              public AS_CampiCategorie_Collection GetCollection() {
                     return AS_CampiCategorie.GetByDataReader(this.GetSqlCommand());
              }

              public AS_CampiCategorie_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia) {
                     // numPagina is nullable and is passed on unchanged, together with the page
                     // size and the ordering text.
                     return AS_CampiCategorie.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
              }
       }

}
