/*
 * Maps rows of the BUS_FascicoliAutomatici table onto objects with one nullable field per column,
 * each row tied to a dossier code, CodFascicolo. Reads go through GetByDataReader, which runs a
 * command on its own connection and turns each row into an object with GetByReaderRow. The lookup
 * helpers build a BUS_FascicoliAutomatici_Query and take the first object of its collection.
 * Writes share AddParameters between the insert and update commands, Verifica checks string
 * lengths before either is built, and IsNew chooses between them in Save.
 * GetFascicoliAssociabiliAFascicolo runs generated T-SQL that finds other dossiers whose row has
 * the same null/non-null column pattern as a given one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;


namespace DB
{
	/// <summary>
	/// Besides the column fields, the only state an object holds is IsNew. Every persistence method
	/// builds its own SqlCommand and leaves the connection to BranotorSql or to the caller.
	/// </summary>
	public class BUS_FascicoliAutomatici : EntityGeneric
	{
		#region Columns Struct
		/// <summary>
		/// Holds the exact column names of the table, 42 in all. GetByReaderRow reads by these
		/// names, and VerificaOrdinamento reads these constants by reflection as its list of
		/// allowed sort columns, so a name added here also becomes sortable.
		/// </summary>
		public struct Columns
		{
			public const string CodFascicolo = "CodFascicolo";
			public const string codditt = "codditt";
			public const string tm_tipork = "tm_tipork";
			public const string tm_anno = "tm_anno";
			public const string tm_serie = "tm_serie";
			public const string tm_numdoc = "tm_numdoc";
			public const string AziendaBusiness = "AziendaBusiness";
			public const string ar_codart = "ar_codart";
			public const string mo_tipork = "mo_tipork";
			public const string mo_anno = "mo_anno";
			public const string mo_serie = "mo_serie";
			public const string mo_numord = "mo_numord";
			public const string mo_riga = "mo_riga";
			public const string mm_tipork = "mm_tipork";
			public const string mm_anno = "mm_anno";
			public const string mm_serie = "mm_serie";
			public const string mm_numdoc = "mm_numdoc";
			public const string mm_riga = "mm_riga";
			public const string mo_vers = "mo_vers";
			public const string td_tipork = "td_tipork";
			public const string td_anno = "td_anno";
			public const string td_serie = "td_serie";
			public const string td_numord = "td_numord";
			public const string an_conto = "an_conto";
			public const string pn_datreg = "pn_datreg";
			public const string pn_numreg = "pn_numreg";
			public const string td_numrda = "td_numrda";
			public const string to_rdotipork = "to_rdotipork";
			public const string to_rdoanno = "to_rdoanno";
			public const string to_rdoserie = "to_rdoserie";
			public const string to_rdonum = "to_rdonum";
			public const string co_comme = "co_comme";
			public const string tb_codcage = "tb_codcage";
			public const string td_numrda1 = "td_numrda1";
			public const string to_rdotipork1 = "to_rdotipork1";
			public const string to_rdoanno1 = "to_rdoanno1";
			public const string to_rdoserie1 = "to_rdoserie1";
			public const string to_rdonum1 = "to_rdonum1";
			public const string co_comme1 = "co_comme1";
			public const string tb_codcage1 = "tb_codcage1";
			public const string le_codlead = "le_codlead";
			public const string op_codoppo = "op_codoppo";
		}
		#endregion Columns Struct

        #region Colonne Fittizie Struct
        /// <summary>
        /// Names of computed properties that have no table column. They are kept out of Columns, so
        /// VerificaOrdinamento rejects them for ORDER BY and GetByReaderRow never reads them.
        /// </summary>
        public struct ColumnsFix
        {
            public const string pn_datreg_Str = "pn_datreg_Str";
        }
        #endregion

		#region GetDeleteCommand
		/// <summary>
		/// Builds, without a connection and without running it, a delete of every automatic row
		/// whose dossier belongs to the company nomeDitta in Fascicoli_Testa. A null name is sent
		/// as DBNull, and with ANSI_NULLS on, the test CodiceDitta = NULL matches no row, so
		/// nothing is deleted.
		/// </summary>
		public static SqlCommand GetDeleteCommand(string nomeDitta)
		{
			SqlCommand cmd = new SqlCommand();
			
			if(nomeDitta == null)
				cmd.Parameters.Add(new SqlParameter("@Ditta", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@Ditta", nomeDitta));

			// The type is set after the parameter is created so that the DBNull case also goes out
			// as VarChar rather than as an untyped value.
			cmd.Parameters["@Ditta"].SqlDbType = System.Data.SqlDbType.VarChar;
			
			// The subquery ties the delete to Fascicoli_Testa, so automatic rows whose dossier
			// code has no head row there are never removed by this command.
			cmd.CommandText = "DELETE FROM BUS_FascicoliAutomatici WHERE CodFascicolo " +
                                "IN (SELECT Codice  FROM Fascicoli_Testa WHERE CodiceDitta = @Ditta )";
			
			return cmd;
		}
		#endregion

        #region GetFascicoliAssociabiliAFascicolo
        /// <summary>
        /// Returns code and description of every other dossier of the company whose automatic row
        /// has the same null/non-null pattern in every column as the row of par_codFascicolo,
        /// sorted by description. Administrators get every match. Other users get only dossiers
        /// their groups may read or write. par_codFascicolo must not be null, because ToString is
        /// called on it before any SQL runs.
        /// </summary>
        public static Dictionary <Int32,String> GetFascicoliAssociabiliAFascicolo(Object par_CodDitta, 
                                                    Object par_codFascicolo,Boolean bIsAmministarore,String par_login )
        {
            SqlCommand cmd = new SqlCommand();
          
            // First stage: @query becomes a SELECT that runs against the row with CodFascicolo =
            // @codFascicoloSql and assigns @parm1OUT the text 'select * from
            // bus_fascicoliautomatici where ', then one 'col is null and' or 'col is not null and'
            // for each column in INFORMATION_SCHEMA.COLUMNS, then '1=1'. Example: a reference row
            // with co_comme = 5 and op_codoppo NULL yields '... co_comme is not null and ...
            // op_codoppo is null and ... 1=1'. That text then gets ' and CodFascicolo<>
            // @codFascicoloSql' and becomes derived table BF, joined to Fascicoli_Testa inside a
            // new string literal.
            String query = "declare @query varchar(max) declare @codFascicolo int " +
                        "declare @s NVARCHAR(max) declare @MyParams NVARCHAR(max) " +
                        " declare @parmQuery NVARCHAR(max) declare @codDitt NVARCHAR(max)" +
                        " set @codDitt=@par_CodDitta   set @codFascicolo= @par_codFascicolo "+
                        "  set @query=''  " +
                        " set @query=' select @parm1OUT    = '+'''select * from bus_fascicoliautomatici where ''+'  " +
                        " select @query=@query+'case when ' + column_name + ' is null then '' ' + column_name + ' is  null  and '' else '' ' + column_name + ' is  not null  and       '' end + '  " +
                        " from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME='bus_fascicoliautomatici'" +
                        "            set @query=@query+'''1=1'''   " +
                        "            set @query=@query+' from  bus_fascicoliautomatici '   " +
                        "            set @query=@query+'where CodFascicolo = @codFascicoloSql '  " +
                        "            SELECT @s=@query  " +
                        " SELECT               @MyParams  =N'@codFascicoloSql int ,  @parm1OUT NVARCHAR(max) OUTPUT'  " +
                        " EXEC sp_ExecuteSQL @stmt = @s,  " +
                        "                   @params = @MyParams,  " +
                        "                   @codFascicoloSql = @codFascicolo,  " +
                        "                   @parm1OUT=@parmQuery OUTPUT  " +
                        " set @parmQuery=@parmQuery+ ' and CodFascicolo<> @codFascicoloSql '  " +
                        " SELECT               @MyParams  =N'@codFascicoloSql int , @codiceditta   NVARCHAR(max), @utente NVARCHAR(max)' " +
                        " set @parmQuery='SELECT   Fascicoli_Testa.Codice as CodFascicolo , Fascicoli_Testa.Descrizione  as descrizioneFascicolo"+
                        " FROM         Fascicoli_Testa INNER JOIN( '+@parmQuery + ') as BF  "+
                        " ON BF.CodFascicolo = Fascicoli_Testa.Codice ";
            // Administrators skip this join and see every matching dossier of the company. The
            // appended text lands inside the T-SQL string literal opened for @parmQuery, which is
            // why the quotes around F and S are doubled. Any text added here needs the same
            // doubling.
            if (!bIsAmministarore)
            {
              // A non-administrator sees a dossier only through a group of @utente that has read
              // or write on the dossier (type F) and also read or write on the queried company
              // (@codiceditta). Both conditions must hold.
              query+= "inner join   "+
                        "	  (			SELECT DISTINCT DirittiGruppi.Codice as codFasc  " +
                        "                 FROM         Gruppi_AssociazioneUtenti   " +
                        "                                 INNER JOIN  DirittiGruppi   " +
                        "                                 ON Gruppi_AssociazioneUtenti.CodGruppo = DirittiGruppi.CodGruppo   " +
                        "                                 INNER JOIN  DirittiGruppiDitta  " +
                        "                                 ON Gruppi_AssociazioneUtenti.CodGruppo = DirittiGruppiDitta.CodGruppo AND DirittiGruppiDitta.CodiceDitta = @codiceditta   " +
                        "                                  WHERE     " +
                        "                                (Gruppi_AssociazioneUtenti.Utente = @utente)  " +
                        "                                 AND " +
                        "                                      (DirittiGruppi.Tipo = ''F'') " +
                        "                                        AND (DirittiGruppi.Lettura = ''S'' or DirittiGruppi.Scrittura = ''S'')  " +
                        "                                    AND (DirittiGruppiDitta.Lettura = ''S'' or DirittiGruppiDitta.Scrittura = ''S'') " +
                        "							 )as diritti  " +
                        "                               on diritti.codFasc=Fascicoli_Testa.Codice  ";
            }
            // Closes the @parmQuery literal with the company filter and ORDER BY, then runs it
            // with sp_ExecuteSQL. @MyParams was redefined just before, so the inner statement
            // declares @codFascicoloSql, @codiceditta and @utente, bound here to the outer
            // @codFascicolo, @codDitt and @par_login. The three inputs reach the generated text
            // only as parameters.
            query += " WHERE     (Fascicoli_Testa.CodiceDitta = @codiceditta ) ORDER BY descrizioneFascicolo  ' " +
                        "EXEC sp_ExecuteSQL @stmt = @parmQuery, @params = @MyParams,   @codFascicoloSql = @codFascicolo,              @codiceditta=@codDitt, @utente=@par_login ";
            
            cmd.CommandText = query;
            // Both ids go out as strings. The batch assigns @par_codFascicolo to an int variable,
            // so a non-numeric value fails in SQL Server's conversion before any query runs.
            cmd.Parameters.AddWithValue("@par_CodDitta", Convert.ToString(par_CodDitta));
            cmd.Parameters.AddWithValue("@par_codFascicolo", par_codFascicolo.ToString());
            // A null login becomes the empty string, so for a non-administrator the rights join
            // compares Utente with ''.
            cmd.Parameters.AddWithValue("@par_login", par_login ?? "");

            // The first EXEC only assigns an output variable and returns no rows, so the table
            // holds the result of the final query alone.
            DataTable dt = BranotorSql.ExecuteReader(cmd);
            if (dt != null)
                if (dt.Rows.Count > 0)
                {

                    // Keys are cast straight to Int32 and values to String, so Codice must come
                    // back as int and Descrizione must not be NULL. A dossier appearing twice in
                    // BF would make ToDictionary throw on the duplicate key.
                    Dictionary<int, string> dict = dt.AsEnumerable().Select(dr => new { Key=dr["CodFascicolo"], Value= dr["descrizioneFascicolo"] }).ToDictionary(kvp => (Int32)kvp.Key, kvp => (String)kvp.Value);
                    return dict;
                }
            // Reached when the table is null or empty; callers get null, never an empty
            // dictionary.
            return null;
        }
        #endregion

        #region GetFascicoloAutomaticoByCodCommessa
        /// <summary>
        /// Returns the automatic row for a job code (co_comme) within company and business firm, or
        /// null when none matches. No order is set here, so if several rows match, the one returned
        /// is the first in the collection's order.
        /// </summary>
        public static BUS_FascicoliAutomatici GetFascicoloAutomaticoByCodCommessa(Object par_CodDitta,Object par_AzBusiness ,Object par_CodCommessa)
        {
            BUS_FascicoliAutomatici_Query qry = new BUS_FascicoliAutomatici_Query();
            qry.AddWhereUguale(BUS_FascicoliAutomatici.Columns.co_comme, par_CodCommessa);
            qry.AddWhereUguale(BUS_FascicoliAutomatici.Columns.codditt, par_CodDitta);
            qry.AddWhereUguale(BUS_FascicoliAutomatici.Columns.AziendaBusiness, par_AzBusiness);
            BUS_FascicoliAutomatici_Collection coll = qry.GetCollection();

            if (coll.Count > 0)
                return coll[0];
            else return null;
        }
        #endregion

        #region GetFascicoloAutomaticoByCodOppo
        /// <summary>
        /// Same shape as the co_comme lookup, with op_codoppo as the key value instead.
        /// </summary>
        public static BUS_FascicoliAutomatici GetFascicoloAutomaticoByCodOppo(Object par_CodDitta, Object par_AzBusiness, Object par_CodOppo)
        {
            BUS_FascicoliAutomatici_Query qry = new BUS_FascicoliAutomatici_Query();
            qry.AddWhereUguale(BUS_FascicoliAutomatici.Columns.op_codoppo, par_CodOppo);
            qry.AddWhereUguale(BUS_FascicoliAutomatici.Columns.codditt, par_CodDitta);
            qry.AddWhereUguale(BUS_FascicoliAutomatici.Columns.AziendaBusiness, par_AzBusiness);
            BUS_FascicoliAutomatici_Collection coll = qry.GetCollection();

            if (coll.Count > 0)
                return coll[0];
            else return null;
        }
        #endregion

        #region GetFascicoloAutomaticoByCodOfferta
        /// <summary>
        /// Adds all six conditions, so company, business firm and the four td_ values must match
        /// together. Returns the first match, or null.
        /// </summary>
        public static BUS_FascicoliAutomatici GetFascicoloAutomaticoByCodOfferta(Object par_CodDitta, Object par_AzBusiness, Object par_td_anno ,Object par_td_numord ,Object par_td_serie,Object par_td_tipork)
        {
            BUS_FascicoliAutomatici_Query qry = new BUS_FascicoliAutomatici_Query();

            qry.AddWhereUguale(BUS_FascicoliAutomatici.Columns.codditt, par_CodDitta);
            qry.AddWhereUguale(BUS_FascicoliAutomatici.Columns.AziendaBusiness, par_AzBusiness);

            qry.AddWhereUguale(BUS_FascicoliAutomatici.Columns.td_anno, par_td_anno);
            qry.AddWhereUguale(BUS_FascicoliAutomatici.Columns.td_numord, par_td_numord);
            qry.AddWhereUguale(BUS_FascicoliAutomatici.Columns.td_serie, par_td_serie);
            qry.AddWhereUguale(BUS_FascicoliAutomatici.Columns.td_tipork, par_td_tipork);

            BUS_FascicoliAutomatici_Collection coll = qry.GetCollection();

            if (coll.Count > 0)
                return coll[0];
            else return null;
        }
        #endregion
    

        #region Proprieta
        /// <summary>
        /// The key: Update and Delete find the row by this value, and Insert writes it as given.
        /// </summary>
        private Int32? _CodFascicolo;
		public Int32? CodFascicolo
		{
			get {return _CodFascicolo;}
			set {_CodFascicolo = value;}
		}

		/// <summary>
		/// Limited to 12 characters by Verifica. The constructor starts it as "" rather than null,
		/// and GetByReaderRow keeps that "" when the column is NULL.
		/// </summary>
		private String _codditt;
		public String codditt
		{
			get {return _codditt;}
			set {_codditt = value;}
		}

		private String _tm_tipork;
		public String tm_tipork
		{
			get {return _tm_tipork;}
			set {_tm_tipork = value;}
		}

		/// <summary>
		/// Int16 fields go out as SMALLINT parameters in AddParameters. tm_anno and tm_numdoc start
		/// at 0, not null, in a new object.
		/// </summary>
		private Int16? _tm_anno;
		public Int16? tm_anno
		{
			get {return _tm_anno;}
			set {_tm_anno = value;}
		}

		private String _tm_serie;
		public String tm_serie
		{
			get {return _tm_serie;}
			set {_tm_serie = value;}
		}

		private Int32? _tm_numdoc;
		public Int32? tm_numdoc
		{
			get {return _tm_numdoc;}
			set {_tm_numdoc = value;}
		}

		/// <summary>
		/// Limited to 100 characters. Every lookup helper filters on it together with codditt.
		/// </summary>
		private String _AziendaBusiness;
		public String AziendaBusiness
		{
			get {return _AziendaBusiness;}
			set {_AziendaBusiness = value;}
		}

		private String _ar_codart;
		public String ar_codart
		{
			get {return _ar_codart;}
			set {_ar_codart = value;}
		}

		private String _mo_tipork;
		public String mo_tipork
		{
			get {return _mo_tipork;}
			set {_mo_tipork = value;}
		}

		private Int16? _mo_anno;
		public Int16? mo_anno
		{
			get {return _mo_anno;}
			set {_mo_anno = value;}
		}

		private String _mo_serie;
		public String mo_serie
		{
			get {return _mo_serie;}
			set {_mo_serie = value;}
		}

		private Int32? _mo_numord;
		public Int32? mo_numord
		{
			get {return _mo_numord;}
			set {_mo_numord = value;}
		}

		private Int32? _mo_riga;
		public Int32? mo_riga
		{
			get {return _mo_riga;}
			set {_mo_riga = value;}
		}

		private String _mm_tipork;
		public String mm_tipork
		{
			get {return _mm_tipork;}
			set {_mm_tipork = value;}
		}

		private Int16? _mm_anno;
		public Int16? mm_anno
		{
			get {return _mm_anno;}
			set {_mm_anno = value;}
		}

		private String _mm_serie;
		public String mm_serie
		{
			get {return _mm_serie;}
			set {_mm_serie = value;}
		}

		private Int32? _mm_numdoc;
		public Int32? mm_numdoc
		{
			get {return _mm_numdoc;}
			set {_mm_numdoc = value;}
		}

		private Int32? _mm_riga;
		public Int32? mm_riga
		{
			get {return _mm_riga;}
			set {_mm_riga = value;}
		}

		private Int32? _mo_vers;
		public Int32? mo_vers
		{
			get {return _mo_vers;}
			set {_mo_vers = value;}
		}

		private String _td_tipork;
		public String td_tipork
		{
			get {return _td_tipork;}
			set {_td_tipork = value;}
		}

		private Int16? _td_anno;
		public Int16? td_anno
		{
			get {return _td_anno;}
			set {_td_anno = value;}
		}

		private String _td_serie;
		public String td_serie
		{
			get {return _td_serie;}
			set {_td_serie = value;}
		}

		private Int32? _td_numord;
		public Int32? td_numord
		{
			get {return _td_numord;}
			set {_td_numord = value;}
		}

		private Int32? _an_conto;
		public Int32? an_conto
		{
			get {return _an_conto;}
			set {_an_conto = value;}
		}

		/// <summary>
		/// The only date column. pn_datreg_Str reads and writes this same field as text.
		/// </summary>
		private DateTime? _pn_datreg;
		public DateTime? pn_datreg
		{
			get {return _pn_datreg;}
			set {_pn_datreg = value;}
		}

        /// <summary>
        /// Text view of _pn_datreg through BranotorConvert. Setting it replaces the stored date
        /// with whatever ToDatetimeOrNull returns for the text, so the two properties can never
        /// disagree.
        /// </summary>
        public String pn_datreg_Str
        {
            get { return BranotorConvert.ToDataString(_pn_datreg); }
            set { _pn_datreg = BranotorConvert.ToDatetimeOrNull(value); }
        }

		private Int32? _pn_numreg;
		public Int32? pn_numreg
		{
			get {return _pn_numreg;}
			set {_pn_numreg = value;}
		}

		private Int32? _td_numrda;
		public Int32? td_numrda
		{
			get {return _td_numrda;}
			set {_td_numrda = value;}
		}

		private String _to_rdotipork;
		public String to_rdotipork
		{
			get {return _to_rdotipork;}
			set {_to_rdotipork = value;}
		}

		private Int16? _to_rdoanno;
		public Int16? to_rdoanno
		{
			get {return _to_rdoanno;}
			set {_to_rdoanno = value;}
		}

        /// <summary>
        /// Verifica caps this at 1 character, unlike the 3-character serie fields of the tm_, mo_,
        /// mm_ and td_ groups.
        /// </summary>
        private String _to_rdoserie;
		public String to_rdoserie
		{
			get {return _to_rdoserie;}
			set {_to_rdoserie = value;}
		}

		private Int32? _to_rdonum;
		public Int32? to_rdonum
		{
			get {return _to_rdonum;}
			set {_to_rdonum = value;}
		}
       
		private Int32? _co_comme;
		public Int32? co_comme
		{
			get {return _co_comme;}
			set {_co_comme = value;}
		}

		private Int16? _tb_codcage;
		public Int16? tb_codcage
		{
			get {return _tb_codcage;}
			set {_tb_codcage = value;}
		}

		/// <summary>
		/// The fields ending in 1 form a second, separate set of the td_numrda to tb_codcage
		/// columns, with the same types and the same length limits.
		/// </summary>
		private Int32? _td_numrda1;
		public Int32? td_numrda1
		{
			get {return _td_numrda1;}
			set {_td_numrda1 = value;}
		}

		private String _to_rdotipork1;
		public String to_rdotipork1
		{
			get {return _to_rdotipork1;}
			set {_to_rdotipork1 = value;}
		}

		private Int16? _to_rdoanno1;
		public Int16? to_rdoanno1
		{
			get {return _to_rdoanno1;}
			set {_to_rdoanno1 = value;}
		}

		private String _to_rdoserie1;
		public String to_rdoserie1
		{
			get {return _to_rdoserie1;}
			set {_to_rdoserie1 = value;}
		}

		private Int32? _to_rdonum1;
		public Int32? to_rdonum1
		{
			get {return _to_rdonum1;}
			set {_to_rdonum1 = value;}
		}

		private Int32? _co_comme1;
		public Int32? co_comme1
		{
			get {return _co_comme1;}
			set {_co_comme1 = value;}
		}

		private Int16? _tb_codcage1;
		public Int16? tb_codcage1
		{
			get {return _tb_codcage1;}
			set {_tb_codcage1 = value;}
		}

		private Int32? _le_codlead;
		public Int32? le_codlead
		{
			get {return _le_codlead;}
			set {_le_codlead = value;}
		}

		private Int32? _op_codoppo;
		public Int32? op_codoppo
		{
			get {return _op_codoppo;}
			set {_op_codoppo = value;}
		}
		#endregion Proprieta

		#region Proprieta' NN
		/// <summary>
		/// Each NN_ property boxes its nullable field into Convert, which turns a boxed null into
		/// 0. A missing value therefore reads as 0 and cannot be told apart from a stored 0.
		/// </summary>
		public Int32 NN_CodFascicolo { get {try {return Convert.ToInt32(_CodFascicolo);} catch {return 0;}}}
		public Int16 NN_tm_anno { get {try {return Convert.ToInt16(_tm_anno);} catch {return 0;}}}
		public Int32 NN_tm_numdoc { get {try {return Convert.ToInt32(_tm_numdoc);} catch {return 0;}}}
		public Int16 NN_mo_anno { get {try {return Convert.ToInt16(_mo_anno);} catch {return 0;}}}
		public Int32 NN_mo_numord { get {try {return Convert.ToInt32(_mo_numord);} catch {return 0;}}}
		public Int32 NN_mo_riga { get {try {return Convert.ToInt32(_mo_riga);} catch {return 0;}}}
		public Int16 NN_mm_anno { get {try {return Convert.ToInt16(_mm_anno);} catch {return 0;}}}
		public Int32 NN_mm_numdoc { get {try {return Convert.ToInt32(_mm_numdoc);} catch {return 0;}}}
		public Int32 NN_mm_riga { get {try {return Convert.ToInt32(_mm_riga);} catch {return 0;}}}
		public Int32 NN_mo_vers { get {try {return Convert.ToInt32(_mo_vers);} catch {return 0;}}}
		public Int16 NN_td_anno { get {try {return Convert.ToInt16(_td_anno);} catch {return 0;}}}
		public Int32 NN_td_numord { get {try {return Convert.ToInt32(_td_numord);} catch {return 0;}}}
		public Int32 NN_an_conto { get {try {return Convert.ToInt32(_an_conto);} catch {return 0;}}}
		/// <summary>
		/// Convert.ToDateTime on a boxed null returns DateTime.MinValue, so a null pn_datreg reads
		/// as MinValue. The 1900 value in the catch is returned only if the conversion throws.
		/// </summary>
		public DateTime NN_pn_datreg { get {try {return Convert.ToDateTime(_pn_datreg);} catch {return new DateTime(1900,1,1);}}}
		public Int32 NN_pn_numreg { get {try {return Convert.ToInt32(_pn_numreg);} catch {return 0;}}}
		public Int32 NN_td_numrda { get {try {return Convert.ToInt32(_td_numrda);} catch {return 0;}}}
		public Int16 NN_to_rdoanno { get {try {return Convert.ToInt16(_to_rdoanno);} catch {return 0;}}}
		public Int32 NN_to_rdonum { get {try {return Convert.ToInt32(_to_rdonum);} catch {return 0;}}}
		public Int32 NN_co_comme { get {try {return Convert.ToInt32(_co_comme);} catch {return 0;}}}
		public Int16 NN_tb_codcage { get {try {return Convert.ToInt16(_tb_codcage);} catch {return 0;}}}
		public Int32 NN_td_numrda1 { get {try {return Convert.ToInt32(_td_numrda1);} catch {return 0;}}}
		public Int16 NN_to_rdoanno1 { get {try {return Convert.ToInt16(_to_rdoanno1);} catch {return 0;}}}
		public Int32 NN_to_rdonum1 { get {try {return Convert.ToInt32(_to_rdonum1);} catch {return 0;}}}
		public Int32 NN_co_comme1 { get {try {return Convert.ToInt32(_co_comme1);} catch {return 0;}}}
		public Int16 NN_tb_codcage1 { get {try {return Convert.ToInt16(_tb_codcage1);} catch {return 0;}}}
		public Int32 NN_le_codlead { get {try {return Convert.ToInt32(_le_codlead);} catch {return 0;}}}
		public Int32 NN_op_codoppo { get {try {return Convert.ToInt32(_op_codoppo);} catch {return 0;}}}
		#endregion Proprieta' NN

		#region Costruttori
		/// <summary>
		/// Decides whether Save inserts or updates. It is true for objects built by the
		/// constructor, false for those from GetByReaderRow, and set to false by Save after an
		/// insert.
		/// </summary>
		private bool _IsNew;
		public bool IsNew {get {return _IsNew;}set {_IsNew = value;}}

		/// <summary>
		/// Only codditt, the tm_ fields and AziendaBusiness get defaults; every other field stays
		/// null. A new object saved without setting them writes "" and 0 to those columns instead
		/// of NULL.
		/// </summary>
		public BUS_FascicoliAutomatici()
		{
			_IsNew = true;
			_codditt = "";
			_tm_tipork = "";
			_tm_anno = 0;
			_tm_serie = "";
			_tm_numdoc = 0;
			_AziendaBusiness = "";
		}
		#endregion Costruttori

		#region Metodi di Lettura (da Reader, da DataBase ed altri)
		/// <summary>
		/// Builds one object from the reader's current row, reading all 42 columns by name, so the
		/// command must return every column in Columns or the indexer throws. DBNull leaves the
		/// constructor default: a NULL codditt comes back as "" and a NULL tm_anno as 0, while the
		/// other columns come back null.
		/// </summary>
		private static BUS_FascicoliAutomatici GetByReaderRow(SqlDataReader rd)
		{
			BUS_FascicoliAutomatici rec = new BUS_FascicoliAutomatici();

			if(rd[Columns.CodFascicolo] != DBNull.Value)	rec._CodFascicolo = Convert.ToInt32(rd[Columns.CodFascicolo]);
			if(rd[Columns.codditt] != DBNull.Value)	rec._codditt = Convert.ToString(rd[Columns.codditt]);
			if(rd[Columns.tm_tipork] != DBNull.Value)	rec._tm_tipork = Convert.ToString(rd[Columns.tm_tipork]);
			if(rd[Columns.tm_anno] != DBNull.Value)	rec._tm_anno = Convert.ToInt16(rd[Columns.tm_anno]);
			if(rd[Columns.tm_serie] != DBNull.Value)	rec._tm_serie = Convert.ToString(rd[Columns.tm_serie]);
			if(rd[Columns.tm_numdoc] != DBNull.Value)	rec._tm_numdoc = Convert.ToInt32(rd[Columns.tm_numdoc]);
			if(rd[Columns.AziendaBusiness] != DBNull.Value)	rec._AziendaBusiness = Convert.ToString(rd[Columns.AziendaBusiness]);
			if(rd[Columns.ar_codart] != DBNull.Value)	rec._ar_codart = Convert.ToString(rd[Columns.ar_codart]);
			if(rd[Columns.mo_tipork] != DBNull.Value)	rec._mo_tipork = Convert.ToString(rd[Columns.mo_tipork]);
			if(rd[Columns.mo_anno] != DBNull.Value)	rec._mo_anno = Convert.ToInt16(rd[Columns.mo_anno]);
			if(rd[Columns.mo_serie] != DBNull.Value)	rec._mo_serie = Convert.ToString(rd[Columns.mo_serie]);
			if(rd[Columns.mo_numord] != DBNull.Value)	rec._mo_numord = Convert.ToInt32(rd[Columns.mo_numord]);
			if(rd[Columns.mo_riga] != DBNull.Value)	rec._mo_riga = Convert.ToInt32(rd[Columns.mo_riga]);
			if(rd[Columns.mm_tipork] != DBNull.Value)	rec._mm_tipork = Convert.ToString(rd[Columns.mm_tipork]);
			if(rd[Columns.mm_anno] != DBNull.Value)	rec._mm_anno = Convert.ToInt16(rd[Columns.mm_anno]);
			if(rd[Columns.mm_serie] != DBNull.Value)	rec._mm_serie = Convert.ToString(rd[Columns.mm_serie]);
			if(rd[Columns.mm_numdoc] != DBNull.Value)	rec._mm_numdoc = Convert.ToInt32(rd[Columns.mm_numdoc]);
			if(rd[Columns.mm_riga] != DBNull.Value)	rec._mm_riga = Convert.ToInt32(rd[Columns.mm_riga]);
			if(rd[Columns.mo_vers] != DBNull.Value)	rec._mo_vers = Convert.ToInt32(rd[Columns.mo_vers]);
			if(rd[Columns.td_tipork] != DBNull.Value)	rec._td_tipork = Convert.ToString(rd[Columns.td_tipork]);
			if(rd[Columns.td_anno] != DBNull.Value)	rec._td_anno = Convert.ToInt16(rd[Columns.td_anno]);
			if(rd[Columns.td_serie] != DBNull.Value)	rec._td_serie = Convert.ToString(rd[Columns.td_serie]);
			if(rd[Columns.td_numord] != DBNull.Value)	rec._td_numord = Convert.ToInt32(rd[Columns.td_numord]);
			if(rd[Columns.an_conto] != DBNull.Value)	rec._an_conto = Convert.ToInt32(rd[Columns.an_conto]);
			if(rd[Columns.pn_datreg] != DBNull.Value)	rec._pn_datreg = Convert.ToDateTime(rd[Columns.pn_datreg]);
			if(rd[Columns.pn_numreg] != DBNull.Value)	rec._pn_numreg = Convert.ToInt32(rd[Columns.pn_numreg]);
			if(rd[Columns.td_numrda] != DBNull.Value)	rec._td_numrda = Convert.ToInt32(rd[Columns.td_numrda]);
			if(rd[Columns.to_rdotipork] != DBNull.Value)	rec._to_rdotipork = Convert.ToString(rd[Columns.to_rdotipork]);
			if(rd[Columns.to_rdoanno] != DBNull.Value)	rec._to_rdoanno = Convert.ToInt16(rd[Columns.to_rdoanno]);
			if(rd[Columns.to_rdoserie] != DBNull.Value)	rec._to_rdoserie = Convert.ToString(rd[Columns.to_rdoserie]);
			if(rd[Columns.to_rdonum] != DBNull.Value)	rec._to_rdonum = Convert.ToInt32(rd[Columns.to_rdonum]);
			if(rd[Columns.co_comme] != DBNull.Value)	rec._co_comme = Convert.ToInt32(rd[Columns.co_comme]);
			if(rd[Columns.tb_codcage] != DBNull.Value)	rec._tb_codcage = Convert.ToInt16(rd[Columns.tb_codcage]);
			if(rd[Columns.td_numrda1] != DBNull.Value)	rec._td_numrda1 = Convert.ToInt32(rd[Columns.td_numrda1]);
			if(rd[Columns.to_rdotipork1] != DBNull.Value)	rec._to_rdotipork1 = Convert.ToString(rd[Columns.to_rdotipork1]);
			if(rd[Columns.to_rdoanno1] != DBNull.Value)	rec._to_rdoanno1 = Convert.ToInt16(rd[Columns.to_rdoanno1]);
			if(rd[Columns.to_rdoserie1] != DBNull.Value)	rec._to_rdoserie1 = Convert.ToString(rd[Columns.to_rdoserie1]);
			if(rd[Columns.to_rdonum1] != DBNull.Value)	rec._to_rdonum1 = Convert.ToInt32(rd[Columns.to_rdonum1]);
			if(rd[Columns.co_comme1] != DBNull.Value)	rec._co_comme1 = Convert.ToInt32(rd[Columns.co_comme1]);
			if(rd[Columns.tb_codcage1] != DBNull.Value)	rec._tb_codcage1 = Convert.ToInt16(rd[Columns.tb_codcage1]);
			if(rd[Columns.le_codlead] != DBNull.Value)	rec._le_codlead = Convert.ToInt32(rd[Columns.le_codlead]);
			if(rd[Columns.op_codoppo] != DBNull.Value)	rec._op_codoppo = Convert.ToInt32(rd[Columns.op_codoppo]);
			
			// Marks the object as stored, so Save issues an UPDATE keyed on CodFascicolo.
			rec.IsNew = false;
			
			return rec;
		}

		/// <summary>
		/// Rows come back mapped through GetByDataReader with IsNew false. There is no ORDER BY, so
		/// the server decides the row order.
		/// </summary>
		public static BUS_FascicoliAutomatici_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM BUS_FascicoliAutomatici "));			
		}
		
		/// <summary>
		/// ColsOrder is checked by VerificaOrdinamento before it is pasted into the SQL text,
		/// because ORDER BY columns cannot be passed as parameters.
		/// </summary>
		public static BUS_FascicoliAutomatici_Collection GetAllCollection_Ord(string ColsOrder)
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM BUS_FascicoliAutomatici ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));			
		}

		/// <summary>
		/// Accepts a comma-separated ORDER BY list only if each item is a name from Columns,
		/// matched case-insensitively and optionally in square brackets, followed at most by ASC or
		/// DESC. Otherwise it throws ArgumentException. It returns the input unchanged. Example:
		/// "tm_anno DESC, [co_comme]" passes, while "tm_anno DESC NULLS" (three tokens),
		/// "pn_datreg_Str" (not in Columns) and "tm_anno," (empty item) each throw.
		/// </summary>
		private static string VerificaOrdinamento(string colsOrder)
		{
			if (string.IsNullOrWhiteSpace(colsOrder))
				throw new ArgumentException("Ordinamento non valido", "ColsOrder");
			// Reflection over Columns yields its const string values at run time, so the allowed
			// list follows the struct with no second list to keep in step.
			HashSet<string> colonne = new HashSet<string>(typeof(Columns).GetFields().Select(f => (string)f.GetValue(null)), StringComparer.OrdinalIgnoreCase);
			foreach (string parte in colsOrder.Split(','))
			{
				// Splitting on any whitespace lets tabs or line breaks separate a column from its
				// direction. RemoveEmptyEntries drops runs of spaces, so an all-blank item yields
				// zero tokens and is rejected.
				string[] tok = parte.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
				if (tok.Length < 1 || tok.Length > 2 || !colonne.Contains(tok[0].Trim('[', ']'))
					|| (tok.Length == 2 && !tok[1].Equals("ASC", StringComparison.OrdinalIgnoreCase) && !tok[1].Equals("DESC", StringComparison.OrdinalIgnoreCase)))
					throw new ArgumentException("Ordinamento non valido: " + parte.Trim(), "ColsOrder");
			}
			return colsOrder;
		}

		/// <summary>
		/// Returns plain rows from BranotorSql.ExecuteReader instead of mapped objects, so the NULL
		/// defaults of GetByReaderRow do not apply.
		/// </summary>
		public static DataTable GetAllDatatable()
		{
			return BranotorSql.ExecuteReader("SELECT * FROM BUS_FascicoliAutomatici");
		}

		/// <summary>
		/// Applies the same ORDER BY check as GetAllCollection_Ord.
		/// </summary>
		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			return BranotorSql.ExecuteReader("SELECT * FROM BUS_FascicoliAutomatici ORDER BY "+ VerificaOrdinamento(ColsOrder) +" ");
		}

		/// <summary>
		/// Runs any SELECT on this table on a fresh connection from BranotorSql.ConnectionString,
		/// replacing the command's own Connection, and maps every row. It returns an empty
		/// collection, not null, when there are no rows.
		/// </summary>
		public static BUS_FascicoliAutomatici_Collection GetByDataReader(SqlCommand cmd)
		{
			BUS_FascicoliAutomatici_Collection rec = new BUS_FascicoliAutomatici_Collection();
			SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = conn;
			conn.Open();
			// The paging total is read once, from the first row only.
			bool bFirstRow = true;
			try
			{
				rd = cmd.ExecuteReader();
				while(rd.Read())
				{
					//Carico il dato della Totale righe per paginazione della Query eseguita..
					if (bFirstRow)
					{
						bFirstRow = false;
						// A command without a totaleRigheQuery column, or one whose value is not
						// exactly an int, throws here. The empty catch swallows that and leaves
						// TotaleRighePerPaginazione as the collection set it.
						try {rec.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];}
						catch{}
					}
					rec.Add(GetByReaderRow(rd));
				}
			}
			catch(SqlException ex)
			{
				// Both handlers rewrap the error into a plain Exception with the same message and
				// the original as InnerException, so callers that need the SqlException must look
				// at InnerException.
				throw new Exception(ex.Message,ex);
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message,ex);
			}
			finally
			{
				// Once the try has started, the reader is closed before the connection on success
				// and on every failure.
				if(rd != null && !rd.IsClosed) rd.Close();
				conn.Close();
				conn.Dispose();
			}
			return rec;
		}
		
		/// <summary>
		/// Looks up the row by key; returns null when no row has this CodFascicolo.
		/// </summary>
		public static BUS_FascicoliAutomatici GetByPk(Object par_CodFascicolo)
		{
			BUS_FascicoliAutomatici_Query qry = new BUS_FascicoliAutomatici_Query();
			qry.AddWhereUguale(BUS_FascicoliAutomatici.Columns.CodFascicolo, par_CodFascicolo);
			BUS_FascicoliAutomatici_Collection coll = qry.GetCollection();

			if(coll.Count>0)
				return coll[0];
			else return null;
		}
		#endregion Metodi di Lettura (da Reader, da DataBase ed altri)

		#region Metodi AUto (Insert, Delete, Update, Save...)
		#region AddParamaters
		/// <summary>
		/// Adds one parameter per column, 42 in all, each named after its column with @, and sends
		/// null fields as DBNull. Insert and update both use the full set, so every column is
		/// written each time, nulls included.
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
			
			
			if(!_CodFascicolo.HasValue)
				cmd.Parameters.Add(new SqlParameter("@CodFascicolo", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@CodFascicolo", _CodFascicolo));
			// SqlDbType is set after each Add so DBNull values carry a type too. Int16 fields use
			// SmallInt, Int32 fields Int, strings VarChar and the date DateTime.
			cmd.Parameters["@CodFascicolo"].SqlDbType = System.Data.SqlDbType.Int;
			
			if(_codditt == null)
				cmd.Parameters.Add(new SqlParameter("@codditt", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@codditt", _codditt));
			cmd.Parameters["@codditt"].SqlDbType = System.Data.SqlDbType.VarChar;
			
			if(_tm_tipork == null)
				cmd.Parameters.Add(new SqlParameter("@tm_tipork", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@tm_tipork", _tm_tipork));
			cmd.Parameters["@tm_tipork"].SqlDbType = System.Data.SqlDbType.VarChar;
			
			if(_tm_anno == null)
				cmd.Parameters.Add(new SqlParameter("@tm_anno", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@tm_anno", _tm_anno));
			cmd.Parameters["@tm_anno"].SqlDbType = System.Data.SqlDbType.SmallInt;
			
			if(_tm_serie == null)
				cmd.Parameters.Add(new SqlParameter("@tm_serie", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@tm_serie", _tm_serie));
			cmd.Parameters["@tm_serie"].SqlDbType = System.Data.SqlDbType.VarChar;
			
			if(_tm_numdoc == null)
				cmd.Parameters.Add(new SqlParameter("@tm_numdoc", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@tm_numdoc", _tm_numdoc));
			cmd.Parameters["@tm_numdoc"].SqlDbType = System.Data.SqlDbType.Int;
			
			if(_AziendaBusiness == null)
				cmd.Parameters.Add(new SqlParameter("@AziendaBusiness", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@AziendaBusiness", _AziendaBusiness));
			cmd.Parameters["@AziendaBusiness"].SqlDbType = System.Data.SqlDbType.VarChar;
			
			if(_ar_codart == null)
				cmd.Parameters.Add(new SqlParameter("@ar_codart", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@ar_codart", _ar_codart));
			cmd.Parameters["@ar_codart"].SqlDbType = System.Data.SqlDbType.VarChar;
			
			if(_mo_tipork == null)
				cmd.Parameters.Add(new SqlParameter("@mo_tipork", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@mo_tipork", _mo_tipork));
			cmd.Parameters["@mo_tipork"].SqlDbType = System.Data.SqlDbType.VarChar;
			
			if(_mo_anno == null)
				cmd.Parameters.Add(new SqlParameter("@mo_anno", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@mo_anno", _mo_anno));
			cmd.Parameters["@mo_anno"].SqlDbType = System.Data.SqlDbType.SmallInt;
			
			if(_mo_serie == null)
				cmd.Parameters.Add(new SqlParameter("@mo_serie", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@mo_serie", _mo_serie));
			cmd.Parameters["@mo_serie"].SqlDbType = System.Data.SqlDbType.VarChar;
			
			if(_mo_numord == null)
				cmd.Parameters.Add(new SqlParameter("@mo_numord", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@mo_numord", _mo_numord));
			cmd.Parameters["@mo_numord"].SqlDbType = System.Data.SqlDbType.Int;
			
			if(_mo_riga == null)
				cmd.Parameters.Add(new SqlParameter("@mo_riga", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@mo_riga", _mo_riga));
			cmd.Parameters["@mo_riga"].SqlDbType = System.Data.SqlDbType.Int;
			
			if(_mm_tipork == null)
				cmd.Parameters.Add(new SqlParameter("@mm_tipork", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@mm_tipork", _mm_tipork));
			cmd.Parameters["@mm_tipork"].SqlDbType = System.Data.SqlDbType.VarChar;
			
			if(_mm_anno == null)
				cmd.Parameters.Add(new SqlParameter("@mm_anno", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@mm_anno", _mm_anno));
			cmd.Parameters["@mm_anno"].SqlDbType = System.Data.SqlDbType.SmallInt;
			
			if(_mm_serie == null)
				cmd.Parameters.Add(new SqlParameter("@mm_serie", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@mm_serie", _mm_serie));
			cmd.Parameters["@mm_serie"].SqlDbType = System.Data.SqlDbType.VarChar;
			
			if(_mm_numdoc == null)
				cmd.Parameters.Add(new SqlParameter("@mm_numdoc", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@mm_numdoc", _mm_numdoc));
			cmd.Parameters["@mm_numdoc"].SqlDbType = System.Data.SqlDbType.Int;
			
			if(_mm_riga == null)
				cmd.Parameters.Add(new SqlParameter("@mm_riga", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@mm_riga", _mm_riga));
			cmd.Parameters["@mm_riga"].SqlDbType = System.Data.SqlDbType.Int;
			
			if(_mo_vers == null)
				cmd.Parameters.Add(new SqlParameter("@mo_vers", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@mo_vers", _mo_vers));
			cmd.Parameters["@mo_vers"].SqlDbType = System.Data.SqlDbType.Int;
			
			if(_td_tipork == null)
				cmd.Parameters.Add(new SqlParameter("@td_tipork", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@td_tipork", _td_tipork));
			cmd.Parameters["@td_tipork"].SqlDbType = System.Data.SqlDbType.VarChar;
			
			if(_td_anno == null)
				cmd.Parameters.Add(new SqlParameter("@td_anno", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@td_anno", _td_anno));
			cmd.Parameters["@td_anno"].SqlDbType = System.Data.SqlDbType.SmallInt;
			
			if(_td_serie == null)
				cmd.Parameters.Add(new SqlParameter("@td_serie", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@td_serie", _td_serie));
			cmd.Parameters["@td_serie"].SqlDbType = System.Data.SqlDbType.VarChar;
			
			if(_td_numord == null)
				cmd.Parameters.Add(new SqlParameter("@td_numord", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@td_numord", _td_numord));
			cmd.Parameters["@td_numord"].SqlDbType = System.Data.SqlDbType.Int;
			
			if(_an_conto == null)
				cmd.Parameters.Add(new SqlParameter("@an_conto", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@an_conto", _an_conto));
			cmd.Parameters["@an_conto"].SqlDbType = System.Data.SqlDbType.Int;
			
			if(_pn_datreg == null)
				cmd.Parameters.Add(new SqlParameter("@pn_datreg", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@pn_datreg", _pn_datreg));
			cmd.Parameters["@pn_datreg"].SqlDbType = System.Data.SqlDbType.DateTime;
			
			if(_pn_numreg == null)
				cmd.Parameters.Add(new SqlParameter("@pn_numreg", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@pn_numreg", _pn_numreg));
			cmd.Parameters["@pn_numreg"].SqlDbType = System.Data.SqlDbType.Int;
			
			if(_td_numrda == null)
				cmd.Parameters.Add(new SqlParameter("@td_numrda", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@td_numrda", _td_numrda));
			cmd.Parameters["@td_numrda"].SqlDbType = System.Data.SqlDbType.Int;
			
			if(_to_rdotipork == null)
				cmd.Parameters.Add(new SqlParameter("@to_rdotipork", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@to_rdotipork", _to_rdotipork));
			cmd.Parameters["@to_rdotipork"].SqlDbType = System.Data.SqlDbType.VarChar;
			
			if(_to_rdoanno == null)
				cmd.Parameters.Add(new SqlParameter("@to_rdoanno", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@to_rdoanno", _to_rdoanno));
			cmd.Parameters["@to_rdoanno"].SqlDbType = System.Data.SqlDbType.SmallInt;
			
			if(_to_rdoserie == null)
				cmd.Parameters.Add(new SqlParameter("@to_rdoserie", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@to_rdoserie", _to_rdoserie));
			cmd.Parameters["@to_rdoserie"].SqlDbType = System.Data.SqlDbType.VarChar;
			
			if(_to_rdonum == null)
				cmd.Parameters.Add(new SqlParameter("@to_rdonum", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@to_rdonum", _to_rdonum));
			cmd.Parameters["@to_rdonum"].SqlDbType = System.Data.SqlDbType.Int;
			
			if(_co_comme == null)
				cmd.Parameters.Add(new SqlParameter("@co_comme", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@co_comme", _co_comme));
			cmd.Parameters["@co_comme"].SqlDbType = System.Data.SqlDbType.Int;
			
			if(_tb_codcage == null)
				cmd.Parameters.Add(new SqlParameter("@tb_codcage", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@tb_codcage", _tb_codcage));
			cmd.Parameters["@tb_codcage"].SqlDbType = System.Data.SqlDbType.SmallInt;
			
			if(_td_numrda1 == null)
				cmd.Parameters.Add(new SqlParameter("@td_numrda1", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@td_numrda1", _td_numrda1));
			cmd.Parameters["@td_numrda1"].SqlDbType = System.Data.SqlDbType.Int;
			
			if(_to_rdotipork1 == null)
				cmd.Parameters.Add(new SqlParameter("@to_rdotipork1", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@to_rdotipork1", _to_rdotipork1));
			cmd.Parameters["@to_rdotipork1"].SqlDbType = System.Data.SqlDbType.VarChar;
			
			if(_to_rdoanno1 == null)
				cmd.Parameters.Add(new SqlParameter("@to_rdoanno1", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@to_rdoanno1", _to_rdoanno1));
			cmd.Parameters["@to_rdoanno1"].SqlDbType = System.Data.SqlDbType.SmallInt;
			
			if(_to_rdoserie1 == null)
				cmd.Parameters.Add(new SqlParameter("@to_rdoserie1", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@to_rdoserie1", _to_rdoserie1));
			cmd.Parameters["@to_rdoserie1"].SqlDbType = System.Data.SqlDbType.VarChar;
			
			if(_to_rdonum1 == null)
				cmd.Parameters.Add(new SqlParameter("@to_rdonum1", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@to_rdonum1", _to_rdonum1));
			cmd.Parameters["@to_rdonum1"].SqlDbType = System.Data.SqlDbType.Int;
			
			if(_co_comme1 == null)
				cmd.Parameters.Add(new SqlParameter("@co_comme1", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@co_comme1", _co_comme1));
			cmd.Parameters["@co_comme1"].SqlDbType = System.Data.SqlDbType.Int;
			
			if(_tb_codcage1 == null)
				cmd.Parameters.Add(new SqlParameter("@tb_codcage1", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@tb_codcage1", _tb_codcage1));
			cmd.Parameters["@tb_codcage1"].SqlDbType = System.Data.SqlDbType.SmallInt;
			
			if(_le_codlead == null)
				cmd.Parameters.Add(new SqlParameter("@le_codlead", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@le_codlead", _le_codlead));
			cmd.Parameters["@le_codlead"].SqlDbType = System.Data.SqlDbType.Int;
			
			if(_op_codoppo == null)
				cmd.Parameters.Add(new SqlParameter("@op_codoppo", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@op_codoppo", _op_codoppo));
			cmd.Parameters["@op_codoppo"].SqlDbType = System.Data.SqlDbType.Int;
		}
		#endregion AddParamaters

		#region GetInsertCommand
		/// <summary>
		/// Verifica runs first, so an overlong string throws and no command is returned. The key is
		/// written from _CodFascicolo, so the caller supplies it, and nothing reads a generated
		/// value back into the object.
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
			Verifica();
			
			SqlCommand cmd = new SqlCommand();
			
			AddParameters(cmd);
			
			// Column and value lists follow the order of Columns. A new column must go into both
			// lists here, into the UPDATE, into AddParameters and into GetByReaderRow.
			cmd.CommandText = "INSERT INTO BUS_FascicoliAutomatici(CodFascicolo, codditt, tm_tipork, tm_anno, tm_serie, tm_numdoc, AziendaBusiness, ar_codart, mo_tipork, mo_anno, mo_serie, mo_numord, mo_riga, mm_tipork, mm_anno, mm_serie, mm_numdoc, mm_riga, mo_vers, td_tipork, td_anno, td_serie, td_numord, an_conto, pn_datreg, pn_numreg, td_numrda, to_rdotipork, to_rdoanno, to_rdoserie, to_rdonum, co_comme, tb_codcage, td_numrda1, to_rdotipork1, to_rdoanno1, to_rdoserie1, to_rdonum1, co_comme1, tb_codcage1, le_codlead, op_codoppo) VALUES (@CodFascicolo, @codditt, @tm_tipork, @tm_anno, @tm_serie, @tm_numdoc, @AziendaBusiness, @ar_codart, @mo_tipork, @mo_anno, @mo_serie, @mo_numord, @mo_riga, @mm_tipork, @mm_anno, @mm_serie, @mm_numdoc, @mm_riga, @mo_vers, @td_tipork, @td_anno, @td_serie, @td_numord, @an_conto, @pn_datreg, @pn_numreg, @td_numrda, @to_rdotipork, @to_rdoanno, @to_rdoserie, @to_rdonum, @co_comme, @tb_codcage, @td_numrda1, @to_rdotipork1, @to_rdoanno1, @to_rdoserie1, @to_rdonum1, @co_comme1, @tb_codcage1, @le_codlead, @op_codoppo)";
			return cmd;
		}
		#endregion

		#region Insert
		/// <summary>
		/// Returns whatever BranotorSql.ExecuteNonQuery returns for the insert. IsNew is not
		/// changed here, only in Save.
		/// </summary>
		public int Insert()
		{
			return BranotorSql.ExecuteNonQuery(this.GetInsertCommand());
		}
		#endregion

		#region GetUpdateCommand
		public SqlCommand GetUpdateCommand()
		{
			Verifica();
			
			SqlCommand cmd = new SqlCommand();
			
			AddParameters(cmd);
			
			// Every non-key column is overwritten, so a field left null on the object clears that
			// column. With a null _CodFascicolo the WHERE compares with NULL and updates no row.
			cmd.CommandText = "UPDATE BUS_FascicoliAutomatici SET codditt = @codditt,tm_tipork = @tm_tipork,tm_anno = @tm_anno,tm_serie = @tm_serie,tm_numdoc = @tm_numdoc,AziendaBusiness = @AziendaBusiness,ar_codart = @ar_codart,mo_tipork = @mo_tipork,mo_anno = @mo_anno,mo_serie = @mo_serie,mo_numord = @mo_numord,mo_riga = @mo_riga,mm_tipork = @mm_tipork,mm_anno = @mm_anno,mm_serie = @mm_serie,mm_numdoc = @mm_numdoc,mm_riga = @mm_riga,mo_vers = @mo_vers,td_tipork = @td_tipork,td_anno = @td_anno,td_serie = @td_serie,td_numord = @td_numord,an_conto = @an_conto,pn_datreg = @pn_datreg,pn_numreg = @pn_numreg,td_numrda = @td_numrda,to_rdotipork = @to_rdotipork,to_rdoanno = @to_rdoanno,to_rdoserie = @to_rdoserie,to_rdonum = @to_rdonum,co_comme = @co_comme,tb_codcage = @tb_codcage,td_numrda1 = @td_numrda1,to_rdotipork1 = @to_rdotipork1,to_rdoanno1 = @to_rdoanno1,to_rdoserie1 = @to_rdoserie1,to_rdonum1 = @to_rdonum1,co_comme1 = @co_comme1,tb_codcage1 = @tb_codcage1,le_codlead = @le_codlead,op_codoppo = @op_codoppo WHERE CodFascicolo = @CodFascicolo";
			return cmd;
		}
		#endregion

		#region Update
		public int Update()
		{
			return BranotorSql.ExecuteNonQuery(this.GetUpdateCommand());
		}
		#endregion

		#region GetDeleteCommand
		/// <summary>
		/// Deletes by key only. Other fields are ignored and Verifica is not run.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand cmd = new SqlCommand();
			
			if(_CodFascicolo == null)
				cmd.Parameters.Add(new SqlParameter("@CodFascicolo", System.DBNull.Value));
			else
				cmd.Parameters.Add(new SqlParameter("@CodFascicolo", _CodFascicolo));
			cmd.Parameters["@CodFascicolo"].SqlDbType = System.Data.SqlDbType.Int;
			
			cmd.CommandText = "DELETE BUS_FascicoliAutomatici WHERE CodFascicolo = @CodFascicolo";
			
			return cmd;
		}
		#endregion

		#region Delete
		public int Delete()
		{
			return BranotorSql.ExecuteNonQuery(this.GetDeleteCommand());
		}
		#endregion
		#region Save
		/// <summary>
		/// IsNew is set to false only after Insert returns, so an insert that throws leaves it true
		/// and a retry inserts again. After one successful Save, later calls update.
		/// </summary>
		public void Save()
		{
			if(IsNew)
			{
				this.Insert();
				IsNew = false;
			}
			else
				this.Update();
		}
		#endregion
		#region GetSaveCommand
		/// <summary>
		/// Only chooses the command and leaves IsNew as it is. A caller who runs the returned
		/// insert must set IsNew to false, or the next call returns an insert again.
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			if(IsNew)
				return this.GetInsertCommand();
			else
				return this.GetUpdateCommand();
		}
		#endregion
		#region Verifica
		/// <summary>
		/// Checks string fields against the same maximum lengths GetLength reports. Null or empty
		/// values pass, and the first field over its limit throws with its name. Example: a
		/// 13-character codditt throws, while 12 characters pass.
		/// </summary>
		private void Verifica()
		{
			if(!string.IsNullOrEmpty(_codditt))
				if(_codditt.Length > 12)
					throw new Exception("Campo codditt: la lunghezza eccede i 12 caratteri consentiti");
			if(!string.IsNullOrEmpty(_tm_tipork))
				if(_tm_tipork.Length > 1)
					throw new Exception("Campo tm_tipork: la lunghezza eccede i 1 caratteri consentiti");
			if(!string.IsNullOrEmpty(_tm_serie))
				if(_tm_serie.Length > 3)
					throw new Exception("Campo tm_serie: la lunghezza eccede i 3 caratteri consentiti");
			if(!string.IsNullOrEmpty(_AziendaBusiness))
				if(_AziendaBusiness.Length > 100)
					throw new Exception("Campo AziendaBusiness: la lunghezza eccede i 100 caratteri consentiti");
			if(!string.IsNullOrEmpty(_ar_codart))
				if(_ar_codart.Length > 18)
					throw new Exception("Campo ar_codart: la lunghezza eccede i 18 caratteri consentiti");
			if(!string.IsNullOrEmpty(_mo_tipork))
				if(_mo_tipork.Length > 1)
					throw new Exception("Campo mo_tipork: la lunghezza eccede i 1 caratteri consentiti");
			if(!string.IsNullOrEmpty(_mo_serie))
				if(_mo_serie.Length > 3)
					throw new Exception("Campo mo_serie: la lunghezza eccede i 3 caratteri consentiti");
			if(!string.IsNullOrEmpty(_mm_tipork))
				if(_mm_tipork.Length > 1)
					throw new Exception("Campo mm_tipork: la lunghezza eccede i 1 caratteri consentiti");
			if(!string.IsNullOrEmpty(_mm_serie))
				if(_mm_serie.Length > 3)
					throw new Exception("Campo mm_serie: la lunghezza eccede i 3 caratteri consentiti");
			if(!string.IsNullOrEmpty(_td_tipork))
				if(_td_tipork.Length > 1)
					throw new Exception("Campo td_tipork: la lunghezza eccede i 1 caratteri consentiti");
			if(!string.IsNullOrEmpty(_td_serie))
				if(_td_serie.Length > 3)
					throw new Exception("Campo td_serie: la lunghezza eccede i 3 caratteri consentiti");
			if(!string.IsNullOrEmpty(_to_rdotipork))
				if(_to_rdotipork.Length > 1)
					throw new Exception("Campo to_rdotipork: la lunghezza eccede i 1 caratteri consentiti");
			// to_rdoserie and to_rdoserie1 are limited to 1 character, unlike the 3-character
			// serie fields checked above.
			if(!string.IsNullOrEmpty(_to_rdoserie))
				if(_to_rdoserie.Length > 1)
					throw new Exception("Campo to_rdoserie: la lunghezza eccede i 1 caratteri consentiti");
			if(!string.IsNullOrEmpty(_to_rdotipork1))
				if(_to_rdotipork1.Length > 1)
					throw new Exception("Campo to_rdotipork1: la lunghezza eccede i 1 caratteri consentiti");
			if(!string.IsNullOrEmpty(_to_rdoserie1))
				if(_to_rdoserie1.Length > 1)
					throw new Exception("Campo to_rdoserie1: la lunghezza eccede i 1 caratteri consentiti");
		}
		#endregion
		#region GetLength
		/// <summary>
		/// Returns the maximum length Verifica enforces for a string column, or -1 for numeric
		/// columns, the date and unknown names. Matching is case-sensitive: "codditt" gives 12, but
		/// "CODDITT" gives -1.
		/// </summary>
		public static int GetLength(string campo)
		{
			if(campo == "codditt") 
				return 12;
			else if(campo == "tm_tipork") 
				return 1;
			else if(campo == "tm_serie") 
				return 3;
			else if(campo == "AziendaBusiness") 
				return 100;
			else if(campo == "ar_codart") 
				return 18;
			else if(campo == "mo_tipork") 
				return 1;
			else if(campo == "mo_serie") 
				return 3;
			else if(campo == "mm_tipork") 
				return 1;
			else if(campo == "mm_serie") 
				return 3;
			else if(campo == "td_tipork") 
				return 1;
			else if(campo == "td_serie") 
				return 3;
			else if(campo == "to_rdotipork") 
				return 1;
			else if(campo == "to_rdoserie") 
				return 1;
			else if(campo == "to_rdotipork1") 
				return 1;
			else if(campo == "to_rdoserie1") 
				return 1;
			else
				return -1;
		}
		#endregion
		#endregion Metodi AUto (Insert, Delete, Update, Save...)
	}
}
