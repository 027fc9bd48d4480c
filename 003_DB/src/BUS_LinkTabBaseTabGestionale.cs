/*
 * Maps rows of the BUS_LinkTabBaseTabGestionale table, keyed by AziendaBusiness and CodTabBase, to
 * objects and back. Reads go through GetByDataReader, which runs a SqlCommand on its own
 * connection and builds one object per row with GetByReaderRow;
 * BUS_LinkTabBaseTabGestionale_Query.GetCollection hands its EntityQuery-built command to the same
 * method. Writes build parameterised commands from the private fields after Verifica checks string
 * lengths, and Save picks INSERT or UPDATE from IsNew. Static helpers delete links by CodTabBase,
 * refresh descriptions from Tabelle and copy one azienda's links to another in one command batch.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
	/// <summary>
	/// Object di convenienza per Tabella: BUS_LinkTabBaseTabGestionale
	/// </summary>
	public class BUS_LinkTabBaseTabGestionale:EntityGeneric
	{
		#region Metodo New
		/// <summary>
		/// A new object is marked IsNew so Save inserts it. The text fields start as empty strings
		/// and Attivo as "S", while AziendaBusiness and CodTabBase stay null and are sent as DBNull
		/// unless they are set.
		/// </summary>
		public BUS_LinkTabBaseTabGestionale()
		{
			_IsNew=true;
			_DescrTabBase="";
			_TabellaGestionale="";
			_FiltroWhere="";
			_CampoCodiceDittaGestionale="";
			_Attivo="S";
		}
		#endregion

		#region Private member
		private string _AziendaBusiness;

		/// <summary>
		/// Nullable so that a row whose CodTabBase is NULL can be loaded; NN_CodTabBase gives 0 in
		/// that case.
		/// </summary>
		private System.Nullable<int> _CodTabBase;
		private string _DescrTabBase;
		private string _TabellaGestionale;
		private string _FiltroWhere;
		private string _CampoCodiceDittaGestionale;
		private string _Attivo;

		/// <summary>
		/// Chooses between INSERT and UPDATE in Save and GetSaveCommand.
		/// </summary>
		private bool _IsNew;
		#endregion

		#region Construct da DataReader
		/// <summary>
		/// Builds one object from the reader's current row, and all seven columns must be in the
		/// result or the reader's indexer throws. DBNull columns are skipped, so they keep the
		/// constructor defaults; for example, Attivo stays "S" when the column is NULL. The object
		/// is marked as not new so that a later Save updates the existing row.
		/// </summary>
		private static BUS_LinkTabBaseTabGestionale GetByReaderRow(SqlDataReader rd)
		{
			BUS_LinkTabBaseTabGestionale e=new BUS_LinkTabBaseTabGestionale();
			if (!(rd["AziendaBusiness"] == DBNull.Value)) e.AziendaBusiness=Convert.ToString(rd["AziendaBusiness"]);
			if (!(rd["CodTabBase"] == DBNull.Value)) e.CodTabBase=Convert.ToInt32(rd["CodTabBase"]);
			if (!(rd["DescrTabBase"] == DBNull.Value)) e.DescrTabBase=Convert.ToString(rd["DescrTabBase"]);
			if (!(rd["TabellaGestionale"] == DBNull.Value)) e.TabellaGestionale=Convert.ToString(rd["TabellaGestionale"]);
			if (!(rd["FiltroWhere"] == DBNull.Value)) e.FiltroWhere=Convert.ToString(rd["FiltroWhere"]);
			if (!(rd["CampoCodiceDittaGestionale"] == DBNull.Value)) e.CampoCodiceDittaGestionale=Convert.ToString(rd["CampoCodiceDittaGestionale"]);
			if (!(rd["Attivo"] == DBNull.Value)) e.Attivo=Convert.ToString(rd["Attivo"]);
			e.IsNew=false;
			return e;
		}
		#endregion

		#region Verifica Ordinamento
		/// <summary>
		/// Guards the text placed after ORDER BY. Only word characters, whitespace, commas, dots
		/// and square brackets are allowed, so "[DescrTabBase] DESC, CodTabBase" passes while
		/// "Attivo;" throws. Null and empty values pass through unchanged.
		/// </summary>
		private static string VerificaOrdinamento(string ColsOrder)
		{
			if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]*$"))
				throw new Exception("Ordinamento non valido: " + ColsOrder);
			return ColsOrder;
		}
		#endregion

		#region Funzioni GetAllCollection
		public static BUS_LinkTabBaseTabGestionale_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM BUS_LinkTabBaseTabGestionale "));
		}

		/// <summary>
		/// ColsOrder goes into the SQL text as it is after VerificaOrdinamento, not as a parameter.
		/// </summary>
		public static BUS_LinkTabBaseTabGestionale_Collection GetAllCollection_Ord(string ColsOrder)
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM BUS_LinkTabBaseTabGestionale ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}
		#endregion

		#region Funzioni GetAllDatatable
		/// <summary>
		/// Returns the same rows as GetAllCollection, but as an untyped DataTable from
		/// BranotorSql.ExecuteReader instead of entity objects.
		/// </summary>
		public static DataTable GetAllDatatable()
		{
			DataTable dt;
			dt = BranotorSql.ExecuteReader("SELECT * FROM BUS_LinkTabBaseTabGestionale" );
			return dt;
		}

		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			DataTable dt;
			dt = BranotorSql.ExecuteReader("SELECT * FROM BUS_LinkTabBaseTabGestionale ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
			return dt;
		}
		#endregion

		#region Funzioni GetByDataReader
		/// <summary>
		/// Runs cmd on a fresh connection from BranotorSql.ConnectionString, replacing any
		/// connection already set on it, and returns one object per row in reader order. The reader
		/// and connection are closed in finally whether reading succeeds or fails. Any exception is
		/// rethrown as a plain Exception with the same message and the original as inner exception.
		/// </summary>
		public static BUS_LinkTabBaseTabGestionale_Collection GetByDataReader(SqlCommand cmd)
		{
			BUS_LinkTabBaseTabGestionale_Collection col=new BUS_LinkTabBaseTabGestionale_Collection();

			SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd=null;
			cmd.Connection=conn;

			conn.Open();
			bool firstLine = true;
			try
			{
				rd=cmd.ExecuteReader();
				while (rd.Read())
				{
					// Only the first row is probed for totaleRigheQuery. If that column is missing
					// or is not an int, the empty catch leaves TotaleRighePerPaginazione at 0, and
					// an empty result also leaves it at 0.
					if (firstLine)
					{
						firstLine = false;
						try {col.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];}
						catch{}
					}
					col.Add(GetByReaderRow(rd));
				}
			}
			catch (System.Data.SqlClient.SqlException s)
			{
				throw new Exception(s.Message,s);
			}
			catch (System.Exception e)
			{
				throw new Exception(e.Message,e);
			}
			finally
			{
                if (rd != null && !rd.IsClosed)
                    rd.Close();
                conn.Close();
				conn.Dispose();
			}
			return col;
		}
		#endregion

		#region Get By Primary Key
		/// <summary>
		/// Both key values become conditions on a query. The method returns the first matching row,
		/// or null when no row matches.
		/// </summary>
		public static BUS_LinkTabBaseTabGestionale GetByPk(object par_AziendaBusiness, object par_CodTabBase )
		{
			BUS_LinkTabBaseTabGestionale_Query _DB=new BUS_LinkTabBaseTabGestionale_Query();
			_DB.AddWhereUguale("AziendaBusiness",par_AziendaBusiness );
			_DB.AddWhereUguale("CodTabBase",par_CodTabBase );

			BUS_LinkTabBaseTabGestionale_Collection e=_DB.GetCollection();
			if (e.Count > 0)
				return e[0];
			else
				return null;
		}
		#endregion

		#region Metodi Sql Builder
		/// <summary>
		/// Adds all seven columns as parameters named after them, sending a null field as DBNull.
		/// The SqlDbType is set explicitly so that DBNull and string values go out with the
		/// column's type. Insert and update share this list, so a column change must be made here
		/// and in both command texts.
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter prmAziendaBusiness;
			if (_AziendaBusiness == null)
			{
				prmAziendaBusiness = new SqlParameter("@AziendaBusiness", DBNull.Value);
			}
			else
			{
				prmAziendaBusiness = new SqlParameter("@AziendaBusiness", _AziendaBusiness);
			}
			prmAziendaBusiness.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prmAziendaBusiness);

			SqlParameter prmCodTabBase;
			if (_CodTabBase == null)
			{
				prmCodTabBase = new SqlParameter("@CodTabBase", DBNull.Value);
			}
			else
			{
				prmCodTabBase = new SqlParameter("@CodTabBase", _CodTabBase);
			}
			prmCodTabBase.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(prmCodTabBase);

			SqlParameter prmDescrTabBase;
			if (_DescrTabBase == null)
			{
				prmDescrTabBase = new SqlParameter("@DescrTabBase", DBNull.Value);
			}
			else
			{
				prmDescrTabBase = new SqlParameter("@DescrTabBase", _DescrTabBase);
			}
			prmDescrTabBase.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prmDescrTabBase);

			SqlParameter prmTabellaGestionale;
			if (_TabellaGestionale == null)
			{
				prmTabellaGestionale = new SqlParameter("@TabellaGestionale", DBNull.Value);
			}
			else
			{
				prmTabellaGestionale = new SqlParameter("@TabellaGestionale", _TabellaGestionale);
			}
			prmTabellaGestionale.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prmTabellaGestionale);

			SqlParameter prmFiltroWhere;
			if (_FiltroWhere == null)
			{
				prmFiltroWhere = new SqlParameter("@FiltroWhere", DBNull.Value);
			}
			else
			{
				prmFiltroWhere = new SqlParameter("@FiltroWhere", _FiltroWhere);
			}
			prmFiltroWhere.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prmFiltroWhere);

			SqlParameter prmCampoCodiceDittaGestionale;
			if (_CampoCodiceDittaGestionale == null)
			{
				prmCampoCodiceDittaGestionale = new SqlParameter("@CampoCodiceDittaGestionale", DBNull.Value);
			}
			else
			{
				prmCampoCodiceDittaGestionale = new SqlParameter("@CampoCodiceDittaGestionale", _CampoCodiceDittaGestionale);
			}
			prmCampoCodiceDittaGestionale.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prmCampoCodiceDittaGestionale);

			SqlParameter prmAttivo;
			if (_Attivo == null)
			{
				prmAttivo = new SqlParameter("@Attivo", DBNull.Value);
			}
			else
			{
				prmAttivo = new SqlParameter("@Attivo", _Attivo);
			}
			prmAttivo.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prmAttivo);
		}

		/// <summary>
		/// Verifica runs first, so a field over its length limit throws before any command is
		/// built. All seven columns are inserted, including both key columns.
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			cmd.CommandText="INSERT INTO BUS_LinkTabBaseTabGestionale(AziendaBusiness, CodTabBase, DescrTabBase,"
			+" TabellaGestionale, FiltroWhere, CampoCodiceDittaGestionale, Attivo)"
			+" VALUES (@AziendaBusiness, @CodTabBase, @DescrTabBase, @TabellaGestionale, @FiltroWhere,"
			+" @CampoCodiceDittaGestionale, @Attivo)";
			return cmd;
		}
		public int Insert()
		{
			return BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}

		/// <summary>
		/// Updates the five non-key columns of the row matching AziendaBusiness and CodTabBase.
		/// Changing a key property makes the command target a different row; it does not rename
		/// this one.
		/// </summary>
		public SqlCommand GetUpdateCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			cmd.CommandText="UPDATE BUS_LinkTabBaseTabGestionale SET DescrTabBase = @DescrTabBase,"
			+"TabellaGestionale = @TabellaGestionale,FiltroWhere = @FiltroWhere,CampoCodiceDittaGestionale = @CampoCodiceDittaGestionale,Attivo = @Attivo WHERE "
			+" AziendaBusiness = @AziendaBusiness AND CodTabBase = @CodTabBase";			return cmd;
		}

		public int Update()
		{
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}

		/// <summary>
		/// Adds only the two key parameters and does not call Verifica, so a delete works whatever
		/// the other fields hold.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand cmd = new SqlCommand();

			SqlParameter prmAziendaBusiness;
			if (_AziendaBusiness == null)
			{
				prmAziendaBusiness = new SqlParameter("@AziendaBusiness", DBNull.Value);
			}
			else
			{
				prmAziendaBusiness = new SqlParameter("@AziendaBusiness", _AziendaBusiness);
			}
			prmAziendaBusiness.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prmAziendaBusiness);

			SqlParameter prmCodTabBase;
			if (_CodTabBase == null)
			{
				prmCodTabBase = new SqlParameter("@CodTabBase", DBNull.Value);
			}
			else
			{
				prmCodTabBase = new SqlParameter("@CodTabBase", _CodTabBase);
			}
			prmCodTabBase.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(prmCodTabBase);

			cmd.CommandText="DELETE BUS_LinkTabBaseTabGestionale WHERE AziendaBusiness = @AziendaBusiness AND CodTabBase = @CodTabBase";
			return cmd;
		}
		public int Delete()
		{
			return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}

		/// <summary>
		/// Runs the command at once through BranotorSql. GetSaveCommand makes the same choice but
		/// returns the command without running it.
		/// </summary>
		public void Save()
		{
			if (IsNew)
				Insert();
			else
				Update();
		}

		public SqlCommand GetSaveCommand()
		{
			if (IsNew)
				return GetInsertCommand();
			else
				return GetUpdateCommand();
		}
		#endregion

		#region Funzione Verifica
		/// <summary>
		/// Checks only string lengths, counted in characters: 100 for most text fields, 4000 for
		/// FiltroWhere and 1 for Attivo, so Attivo = "SI" throws. Null or empty strings are not
		/// checked, and CodTabBase has no check.
		/// </summary>
		private void Verifica()
		{
			if(!string.IsNullOrEmpty(_AziendaBusiness))
				if(_AziendaBusiness.Length > 100)
					throw new Exception("Campo AziendaBusiness: la lunghezza eccede i 100 caratteri consentiti");
			if(!string.IsNullOrEmpty(_DescrTabBase))
				if(_DescrTabBase.Length > 100)
					throw new Exception("Campo DescrTabBase: la lunghezza eccede i 100 caratteri consentiti");
			if(!string.IsNullOrEmpty(_TabellaGestionale))
				if(_TabellaGestionale.Length > 100)
					throw new Exception("Campo TabellaGestionale: la lunghezza eccede i 100 caratteri consentiti");
			if(!string.IsNullOrEmpty(_FiltroWhere))
				if(_FiltroWhere.Length > 4000)
					throw new Exception("Campo FiltroWhere: la lunghezza eccede i 4000 caratteri consentiti");
			if(!string.IsNullOrEmpty(_CampoCodiceDittaGestionale))
				if(_CampoCodiceDittaGestionale.Length > 100)
					throw new Exception("Campo CampoCodiceDittaGestionale: la lunghezza eccede i 100 caratteri consentiti");
			if(!string.IsNullOrEmpty(_Attivo))
				if(_Attivo.Length > 1)
					throw new Exception("Campo Attivo: la lunghezza eccede i 1 caratteri consentiti");
		}
		#endregion

		#region Proprietà
		public string AziendaBusiness
		{
			get {return _AziendaBusiness;}
			set {_AziendaBusiness=value;}
		}

		public System.Nullable<int> CodTabBase
		{
			get {return _CodTabBase;}
			set {_CodTabBase=value;}
		}

		public string DescrTabBase
		{
			get {return _DescrTabBase;}
			set {_DescrTabBase=value;}
		}

		public string TabellaGestionale
		{
			get {return _TabellaGestionale;}
			set {_TabellaGestionale=value;}
		}

		public string FiltroWhere
		{
			get {return _FiltroWhere;}
			set {_FiltroWhere=value;}
		}

		public string CampoCodiceDittaGestionale
		{
			get {return _CampoCodiceDittaGestionale;}
			set {_CampoCodiceDittaGestionale=value;}
		}

		public string Attivo
		{
			get {return _Attivo;}
			set {_Attivo=value;}
		}

		/// <summary>
		/// Never null: a null CodTabBase converts to 0, so a 0 here cannot tell a NULL column from
		/// a stored 0.
		/// </summary>
		public int NN_CodTabBase
		{
			get
			{
				try
				{
					return Convert.ToInt32(_CodTabBase);
				}
				catch
				{
					return 0;
				}
			}
		}

		public bool IsNew
		{
			get {return _IsNew;}
			set {_IsNew=value;}
		}
		#endregion

		#region Struttura Colonne della classe
		/// <summary>
		/// Column names as constants, so conditions can refer to columns without literal strings.
		/// </summary>
		public struct Columns
		{
			public const string AziendaBusiness="AziendaBusiness";
			public const string CodTabBase="CodTabBase";
			public const string DescrTabBase="DescrTabBase";
			public const string TabellaGestionale="TabellaGestionale";
			public const string FiltroWhere="FiltroWhere";
			public const string CampoCodiceDittaGestionale="CampoCodiceDittaGestionale";
			public const string Attivo="Attivo";
		}
		#endregion

		#region Funzioni Aggiuntive
		/// <summary>
		/// restituisce il comando corretto per fare la delete delle associazioni conincidenti cn la tabella base eliminata
		/// </summary>
		/// <param name="CodTab"></param>
		/// <returns></returns>
		public static SqlCommand GetDeleteCommand(int? CodTab)
		{
			// Static overload that deletes every link with this CodTabBase for all aziende, unlike
			// the instance GetDeleteCommand, which also matches AziendaBusiness. The command is
			// returned without being run. With a null CodTab, the comparison = NULL matches no
			// rows under the default ANSI_NULLS setting.
			SqlCommand cmd=new SqlCommand();
			SqlParameter prmCodTabBase;
			if (CodTab == null)
			{
				prmCodTabBase = new SqlParameter("@CodTabBase", DBNull.Value);
			}
			else
			{
				prmCodTabBase = new SqlParameter("@CodTabBase", CodTab);
			}
			prmCodTabBase.SqlDbType=System.Data.SqlDbType.Int;
			cmd.Parameters.Add(prmCodTabBase);
			cmd.CommandText="DELETE BUS_LinkTabBaseTabGestionale WHERE  CodTabBase = @CodTabBase";
			return cmd;
		}

		/// <summary>
		/// aggiorna la descrizione delle associazioni ad una tabella base gestionale. Utilizzato quando si aggiorna la tabella dei codici
		/// così le attività cestino funzioneranno anche dopo che si sarà proceduto alla modifica dei codici nella tabella
		/// </summary>
		/// <param name="AziendaBusiness"></param>
		/// <returns></returns>
		public static SqlCommand GetUpdateDescrizioneCommand(string AziendaBusiness)
		{
			SqlCommand cmd=new SqlCommand();
			SqlParameter prmCodTabBase;
			if (AziendaBusiness == null)
			{
				prmCodTabBase = new SqlParameter("@AziendaBusiness", DBNull.Value);
			}
			else
			{
				prmCodTabBase = new SqlParameter("@AziendaBusiness", AziendaBusiness);
			}
			prmCodTabBase.SqlDbType=System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(prmCodTabBase);
			// Inner join on L.CodTabBase = T.Codice: each link of the azienda takes the
			// Descrizione of its matching Tabelle row. Links with no match in Tabelle keep their
			// current DescrTabBase.
			string sqlStr= "UPDATE L SET L.DescrTabBase=T.Descrizione FROM BUS_LinkTabBaseTabGestionale L " +
							"JOIN Tabelle T ON L.CodTabBase=T.Codice WHERE L.AziendaBusiness = @AziendaBusiness";
			cmd.CommandText=sqlStr;
			return cmd;

		}
		/// <summary>
		/// aggiornamento della descrizione delle associazioni di un'azienda
		/// </summary>
		/// <param name="AziendaBusiness"></param>
		/// <returns></returns>
		public static bool UpdateDescrizione(string AziendaBusiness)
		{
			// Any failure, including connection errors, is swallowed and reported only as false. A
			// result of true does not mean that any row changed.
			try
			{
				BranotorSql.ExecuteNonQuery(GetUpdateDescrizioneCommand(AziendaBusiness));
				return true;
			}
			catch (Exception)
			{
                return false;
			}
		}
		/// <summary>
		/// Ottiene tutte le associazioni di una data azienda
		/// </summary>
		/// <param name="AziendaBusiness"></param>
		/// <returns></returns>
		public static BUS_LinkTabBaseTabGestionale_Collection GetAllCollection(string AziendaBusiness)
		{
			// Overload that returns only the links of one azienda, filtered through the query
			// class rather than a fixed SELECT.
			BUS_LinkTabBaseTabGestionale_Query q=new BUS_LinkTabBaseTabGestionale_Query();
			q.AddWhereUguale("AziendaBusiness",AziendaBusiness);
			return q.GetCollection();
		}

		/// <summary>
		/// duplicazione dei dati di un'azienda in modo da definire una nuova azienda con delle associazioni personalizzate a partire da un'azienda di default
		/// </summary>
		/// <param name="AziendaBusinessOrigine"></param>
		/// <param name="AziendaBusinessDestinazione"></param>
		/// <returns></returns>
		public static bool DuplicaAssociazioni(string AziendaBusinessOrigine,string AziendaBusinessDestinazione)
		{
			// The destination's rows are read now, outside the batch, and their delete commands
			// are queued. Field links (BUS_LinkCampiTabBaseCampiGestionale) are queued before
			// table links, and both copy commands come last, so the destination is emptied before
			// the source rows are copied in. Exceptions while reading propagate; only a failure in
			// ExecuteTransaction returns false.
			BranotorSqlCommandCollection arrCommand=new BranotorSqlCommandCollection();
			//1- cancello  le informazioni che vedo dell'azienda di destinazione 
			BUS_LinkCampiTabBaseCampiGestionale_Collection colCampiTabBase=BUS_LinkCampiTabBaseCampiGestionale.GetAllCollection(AziendaBusinessDestinazione);
			foreach (BUS_LinkCampiTabBaseCampiGestionale oBus in colCampiTabBase) 
			{
				arrCommand.AddCommand(oBus.GetDeleteCommand());
			}
			BUS_LinkTabBaseTabGestionale_Collection colTabBase=BUS_LinkTabBaseTabGestionale.GetAllCollection(AziendaBusinessDestinazione);
			foreach (BUS_LinkTabBaseTabGestionale oBus in colTabBase) 
			{
				// The delete command takes its key from AziendaBusiness and CodTabBase, so this
				// pins it to the destination azienda.
				oBus.AziendaBusiness=AziendaBusinessDestinazione;
				oBus.GetDeleteCommand();
				arrCommand.AddCommand(oBus.GetDeleteCommand());
			}
			//2- duplico le informazioni //
			arrCommand.AddCommand(QueryCustom.GetCommandLinkTabBaseTabGestionaleDuplica(AziendaBusinessOrigine,AziendaBusinessDestinazione));
			arrCommand.AddCommand(QueryCustom.GetCommandCampiTabBaseCampiGestionaleDuplica(AziendaBusinessOrigine,AziendaBusinessDestinazione));
			try
			{
				BranotorSql.ExecuteTransaction(arrCommand);
				return true;
			}
			catch(Exception)
			{
				return false;
			}
			
		}

		#endregion

	}

	#region Collection

	[Serializable]
	public class BUS_LinkTabBaseTabGestionale_Collection : System.Collections.Generic.List<BUS_LinkTabBaseTabGestionale>
	{
		/// <summary>
		/// Set by GetByDataReader from the first row's totaleRigheQuery column. It stays 0 when
		/// that column is absent or the result is empty.
		/// </summary>
		private int _totaleRighePerPaginazione = 0;
		public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
	}
	#endregion

	#region Query
	public class BUS_LinkTabBaseTabGestionale_Query : EntityQuery
	{
		#region Costruttore
		public BUS_LinkTabBaseTabGestionale_Query()
		{
			// The table is wrapped in a derived table aliased with its own name. The type map
			// below gives the EntityQuery base the SqlDbType of each of the seven columns.
			this.select="SELECT * FROM (SELECT * FROM BUS_LinkTabBaseTabGestionale) AS BUS_LinkTabBaseTabGestionale";
			this.selectTop1="SELECT * FROM (SELECT Top 1 * FROM BUS_LinkTabBaseTabGestionale) AS BUS_LinkTabBaseTabGestionale";
			EntityQuery_ColumnSqlDbType ccsd=new EntityQuery_ColumnSqlDbType();
			ccsd.Add("AziendaBusiness",System.Data.SqlDbType.VarChar);
			ccsd.Add("CodTabBase",System.Data.SqlDbType.Int);
			ccsd.Add("DescrTabBase",System.Data.SqlDbType.VarChar);
			ccsd.Add("TabellaGestionale",System.Data.SqlDbType.VarChar);
			ccsd.Add("FiltroWhere",System.Data.SqlDbType.VarChar);
			ccsd.Add("CampoCodiceDittaGestionale",System.Data.SqlDbType.VarChar);
			ccsd.Add("Attivo",System.Data.SqlDbType.VarChar);
			this.ColumnCollectionSqldbtype=ccsd;
		}
		#endregion

		#region funzioni di GetCollection
		/// <summary>
		/// Hides the base GetCollection with new, so it runs only when called through this type. It
		/// passes the command built by the base class to GetByDataReader to get typed objects.
		/// </summary>
		public new BUS_LinkTabBaseTabGestionale_Collection  GetCollection()
		{ 
			return BUS_LinkTabBaseTabGestionale.GetByDataReader(GetSqlCommand());
		}

		/// <summary>
		/// GetSqlCommandPaged builds the page command in the base class. The list's
		/// TotaleRighePerPaginazione is filled when that result has a totaleRigheQuery column.
		/// </summary>
		public BUS_LinkTabBaseTabGestionale_Collection GetCollectionPaged(int? numPagina,int dimPagina,string ordineGriglia)
		{ 
			return BUS_LinkTabBaseTabGestionale.GetByDataReader(GetSqlCommandPaged(numPagina,dimPagina,ordineGriglia));
		}
		#endregion
	
	}
	#endregion

}
