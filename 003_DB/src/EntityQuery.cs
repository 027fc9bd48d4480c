/*
 * Builds a parameterised SQL Server SELECT step by step: a subclass supplies the select text and a
 * column-to-SqlDbType map, callers add conditions and sort columns, and a Get method joins select,
 * where and orderby into the one SqlCommand the object owns. Each condition takes the next value
 * of a running counter, which both names its parameters (@P1, @P2, ...) and decides whether it
 * opens with WHERE or is joined by AND, or by OR after AddOr. Conditions and their parameters are
 * never removed, so every later Get call includes all earlier ones. The paged variant wraps the
 * query in a CTE numbered with ROW_NUMBER and returns one page plus the total row count.
 */
using System;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// Description of EntityQuery.
/// </summary>
public class EntityQuery
{

	protected string where;
	protected string orderby;
	protected string select;
	protected string selectTop1;
	/// <summary>
	/// Running condition counter; after each increment its value is the parameter suffix, and the
	/// value 1 means this condition is the first and opens with WHERE.
	/// </summary>
	private int prog;
    /// <summary>
    /// One-shot flag set by AddOr and cleared by each condition that is added, so OR applies only
    /// to the next condition.
    /// </summary>
    private bool addOr = false;

    /// <summary>
    /// Single command shared by all methods; parameters are added to it as conditions are added and
    /// stay on it.
    /// </summary>
    protected SqlCommand cmd;
    /// <summary>
    /// Maps column names to parameter types for the column-based AddWhere methods; subclass
    /// constructors such as WF_Email_Query's fill it.
    /// </summary>
    protected EntityQuery_ColumnSqlDbType ColumnCollectionSqldbtype;

	protected EntityQuery()
	{
		where = string.Empty;
		orderby = string.Empty;
		prog = 0;
		cmd = new SqlCommand();
	}

	public EntityQuery(int iniz)
	{
		where = string.Empty;
		orderby = string.Empty;
		prog = iniz;
		cmd = new SqlCommand();
	}

    /// <summary>
    /// Conditions are not bracketed, so after A, AddOr, B, C the text is WHERE A OR B AND C, which
    /// SQL groups as A OR (B AND C).
    /// </summary>
    public void AddOr()
    {
        addOr = true;
    }

    /// <summary>
    /// Metodo di costruzione del DataTable di lettura
    /// </summary>
    public DataTable GetDatatable()
    {

        // Rebuilt on each call from the current pieces, so conditions added after an earlier call
        // are included.
        cmd.CommandText = select + " " + where + " " + orderby;
        return BranotorSql.ExecuteReader(cmd);
    }

    /// <summary>
    /// Metodo di costruzione del DataTable di lettura
    /// </summary>
    public DataTable GetDatatable(string idDb)
    {

        cmd.CommandText = select + " " + where + " " + orderby;
        // Same text as GetDatatable() but run through ExecuteReaderBus with idDb.
        return BranotorSql.ExecuteReaderBus(cmd, idDb);
    }

    /// <summary>
    /// Compone il comando sql da eseguire associato alla query
    /// </summary>
    /// <returns>ritorna un oggetto di tipo SqlCommand</returns>
    public SqlCommand GetSqlCommand()
    {
        
        cmd.CommandText = select + " " + where + " " + orderby;
        return cmd;
    }

    /// <summary>
    /// Compone il comando sql da eseguire associato alla query passando direttamente la query
    /// </summary>
    /// <returns>ritorna un oggetto di tipo SqlCommand</returns>
    public SqlCommand GetSqlCommand(string sql) 
	{
        
		// The given sql takes the place of select, while the collected conditions, their
		// parameters and the ORDER BY are kept.
		cmd.CommandText = sql + " " + where + " " + orderby;		
		return cmd; 
	}



	///<summary>
	/// Costruisce la query per la paginazione in base ad un ordinamento della griglia, il numero di pagina ed il numero di righe da visualizzare
	///</summary>
    public SqlCommand GetSqlCommandPaged(int? numPagina, int dimPagina, string ordineGriglia)
	{
		// ROW_NUMBER needs an ORDER BY, so paging without a grid order is refused.
		if (string.IsNullOrEmpty(ordineGriglia)) throw new Exception("Impostare l'ordine della griglia per usare la paginazione");

		cmd.CommandText = select + " " + where + " " + orderby;		

		// Works only when select contains the exact text "SELECT * FROM (", as WF_Email_Query's
		// does; that text is replaced to add a RowNumber column ordered by ordineGriglia. The CTE
		// holds every filtered row, so totaleRigheQuery is the full count before paging, which
		// WF_Email.GetByDataReader reads from the first row; the outer WHERE keeps the rows from
		// BranotorPager.inizio to BranotorPager.fine, and orderby sorts that page.
		cmd.CommandText = "WITH Dett AS ( "
						+ select.Replace("SELECT * FROM (", "SELECT *, ROW_NUMBER() OVER (ORDER BY " + ordineGriglia + ")  AS 'RowNumber' FROM (") 
						+ " " + where 
						+ ")"
						+ "  SELECT (SELECT count(*) FROM Dett) totaleRigheQuery, * FROM Dett WHERE RowNumber BETWEEN " + BranotorPager.inizio(numPagina, dimPagina) + " AND " + BranotorPager.fine(numPagina, dimPagina) + " " + orderby;

		return cmd; 
	}


	#region Funzioni di Aggiunta Where

		public void AddWhere(string testo, object valParametro, SqlDbType tipoParametro)
		{
			prog++;
			if(prog==1) 
				where += " WHERE " ;
			else if(!addOr)
				where += " AND ";
            else
                where += " OR ";
            addOr = false;

			where += testo.Replace("[PARAMETRO]", "@P" + prog.ToString());
			SqlParameter par = new SqlParameter("@P" + prog.ToString(), valParametro);
			par.SqlDbType = tipoParametro;
			cmd.Parameters.Add(par);
		}

        public void AddWhereSql(string testoSql)
        {
            // testoSql is inserted verbatim; the counter still advances although no parameter is
            // added, so the next parameter number skips one.
            prog++;
            if (prog == 1)
                where += " WHERE ";
            else if (!addOr)
                where += " AND ";
            else
                where += " OR ";
            addOr = false;

            where += testoSql;
        }

		public void AddWhereUguale(string campo, object value)
		{
			prog++;
			if(prog==1) 
				where += " WHERE ";				
			else if(!addOr)
				where += " AND ";				
            else
                where += " OR ";
            addOr = false;

			where += campo + "  =  @P" + prog.ToString();
			SqlParameter par = new SqlParameter("@P" + prog.ToString(), value);
            // campo must be registered in ColumnCollectionSqldbtype, since its parameter type is
            // looked up there.
            par.SqlDbType = ColumnCollectionSqldbtype[campo];
			cmd.Parameters.Add(par);
		}

		public void AddWhereLike(string campo, object value)
		{
			prog++;
			if(prog==1) 
				where += " WHERE ";
            else if (!addOr)
				where += " AND ";
            else
                where += " OR ";
            addOr = false;

			where += campo + " LIKE  @P" + prog.ToString();
			SqlParameter par = new SqlParameter("@P" + prog.ToString(), value);
            par.SqlDbType = ColumnCollectionSqldbtype[campo];
			cmd.Parameters.Add(par);
		}

		public void AddWhereDiverso(string campo, object value)
		{
			prog++;
			if(prog==1) 
				where += " WHERE " ;
            else if (!addOr)
				where += " AND ";
            else
                where += " OR ";
            addOr = false;

			where += campo + "  <>  @P" + prog.ToString();
			SqlParameter par = new SqlParameter("@P" + prog.ToString(), value);
            par.SqlDbType = ColumnCollectionSqldbtype[campo];
			cmd.Parameters.Add(par);
		}


		public void AddWhereMaggiore(string campo, object value)
		{
			prog++;
			if(prog==1) 
				where += " WHERE " ;
            else if (!addOr)
				where += " AND ";
            else
                where += " OR ";
            addOr = false;

			where += campo + "  >  @P" + prog.ToString();
			SqlParameter par = new SqlParameter("@P" + prog.ToString(), value);
            par.SqlDbType = ColumnCollectionSqldbtype[campo];
			cmd.Parameters.Add(par);
		}


		public void AddWhereMaggioreUguale(string campo, object value)
		{
			prog++;
			if(prog==1) 
				where += " WHERE " ;
            else if (!addOr)
				where += " AND ";
            else
                where += " OR ";
            addOr = false;

			where += campo + "  >=  @P" + prog.ToString();
			SqlParameter par = new SqlParameter("@P" + prog.ToString(), value);
            par.SqlDbType = ColumnCollectionSqldbtype[campo];
			cmd.Parameters.Add(par);
		}


		public void AddWhereMinore(string campo, object value)
		{
			prog++;
			if(prog==1) 
				where += " WHERE " ;
            else if (!addOr)
				where += " AND ";
            else
                where += " OR ";
            addOr = false;

			where += campo + "  <  @P" + prog.ToString();
			SqlParameter par = new SqlParameter("@P" + prog.ToString(), value);
            par.SqlDbType = ColumnCollectionSqldbtype[campo];
			cmd.Parameters.Add(par);
		}


		public void AddWhereMinoreUguale(string campo, object value)
		{
			prog++;
			if(prog==1) 
				where += " WHERE " ;
            else if (!addOr)
				where += " AND ";
            else
                where += " OR ";
            addOr = false;

			where += campo + "  <=  @P" + prog.ToString();
			SqlParameter par = new SqlParameter("@P" + prog.ToString(), value);
			par.SqlDbType = ColumnCollectionSqldbtype[campo];
			cmd.Parameters.Add(par);

		}


		public void AddWhereIn(string campo, object[] values)
		{
            // An empty array adds nothing: the counter does not move and a pending AddOr stays set
            // for the next condition. A null array throws when its Length is read.
            if (values.Length > 0)
            {
                prog++;
                SqlDbType tipoArg = ColumnCollectionSqldbtype[campo];
                if (prog == 1)
                    where += " WHERE ";
                else if (!addOr)
                    where += " AND ";
                else
                    where += " OR ";
                addOr = false;

                where += campo + " IN ( ";

                for (int i = 0; i < values.Length; i++)
                {
                    if (i > 0) where += ", ";
                    where += " @P" + prog.ToString() + "_" + i.ToString();
                    SqlParameter par = new SqlParameter("@P" + prog.ToString() + "_" + i.ToString(), values[i]);
                    par.SqlDbType = tipoArg;
                    cmd.Parameters.Add(par);
                }
                where += " ) ";
            }

			
		}

		public void AddWhereBetween(string campo, object valueDa, object valueA)
		{
			prog++;
			if(prog==1) 
				where += " WHERE " ;
			else if(!addOr)
				where += " AND ";
            else
                where += " OR ";
            addOr = false;

			where += campo + " BETWEEN @P" + prog.ToString() + "Da AND @P" + prog.ToString() + "A";
			SqlParameter parDa = new SqlParameter("@P" + prog.ToString() + "Da", valueDa);
			parDa.SqlDbType = ColumnCollectionSqldbtype[campo];
			cmd.Parameters.Add(parDa);
			SqlParameter parA = new SqlParameter("@P" + prog.ToString() + "A", valueA);
			parA.SqlDbType = ColumnCollectionSqldbtype[campo];
			cmd.Parameters.Add(parA);
		}

		public void AddWhereIsNull(string campo)
		{
			// Consumes a counter value although no parameter is bound.
			prog++;
			if(prog==1) 
				where += " WHERE " ;
			else if(!addOr)
				where += " AND ";
            else
                where += " OR ";
            addOr = false;

			where += campo + " IS NULL " ;
		}

		public void AddWhereIsNotNull(string campo)
		{
			prog++;
			if(prog==1) 
				where += " WHERE " ;
			else if(!addOr)
				where += " AND ";
            else
                where += " OR ";
            addOr = false;

			where += campo + " IS NOT NULL " ;
		}
		#endregion

		#region Order By

		public void AddOrderBy(string campo)
		{
			// The first call opens the clause and later calls append with a comma, so call order
			// sets the sort priority.
			if(orderby == string.Empty) 
				orderby = " ORDER BY " + campo;
			else                  
				orderby = orderby + ", " + campo;
		}


		public void AddOrderByDesc(string campo)
		{
			if(orderby == string.Empty) 
				orderby = " ORDER BY " + campo + " DESC";
			else
				orderby = orderby + ", " + campo + " DESC";
		}
		#endregion

}
