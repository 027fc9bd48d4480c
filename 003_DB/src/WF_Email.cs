using System;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
	///<summary>
	/// Business object class for Table "WF_Email" 
	///</summary>
	public class WF_Email : EntityGeneric
	{
		//private fields
		private string _wfe_CodiceEmail;
		private string _Testo;
		private string _Corpo;
		private bool _IsNew;

		//outfilters field
		///<summary>
		///proiezione su (WF_Email).wfe_CodiceEmail
		///</summary>
		public string wfe_CodiceEmail
		{
			get { return _wfe_CodiceEmail; }
			set { _wfe_CodiceEmail = value; }
		}
					
		///<summary>
		///Length= 255
		///</summary>
		public string Testo
		{
			get { return _Testo; }
			set { _Testo = value; }
		}


		public string Corpo
		{
			get { return _Corpo; }
			set { _Corpo = value; }
		}


		///<summary>
		///Indica se l'oggetto è nuovo cioè non rilevato sul database.
		///</summary>
		public bool IsNew
		{
			get { return _IsNew; }
			set { _IsNew = value; }
		}
						

		///<summary>
		///WF_Email constructor
		///</summary>
		public WF_Email()
		{
			// A new object is taken as absent from the database, so Save inserts it.
			_IsNew = true;
		}

		#region Static Methods

		#region DataReader
		/// <summary>
		/// Crea una istanza di WF_Email a partire da un sqlReader
		/// </summary>
		private static WF_Email GetByReaderRow(SqlDataReader rd)
		{
			WF_Email el = new WF_Email();
			
			// A NULL column leaves the field null.
			if(rd["wfe_CodiceEmail"] != DBNull.Value)
				el.wfe_CodiceEmail = Convert.ToString(rd["wfe_CodiceEmail"]);
				
			if(rd["Testo"] != DBNull.Value)
				el.Testo = Convert.ToString(rd["Testo"]);
				
			if(rd["Corpo"] != DBNull.Value)
				el.Corpo = Convert.ToString(rd["Corpo"]);
				
			// A row read from the database exists, so Save on it updates.
			el.IsNew = false;

			return el;
		}
		#endregion


	    #region GetAllCollection


		///<summary>
		/// Restituisce una collezione di oggetti WF_Email
		///</summary>
		public static WF_Email_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM WF_Email "));
		}

		///<summary>
		/// Restituisce una collezione di oggetti WF_Email, specificando criterio di ordinamento di record
		///</summary>
		public static WF_Email_Collection GetAllCollection_Ord(string ColsOrder)
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM WF_Email ORDER BY " + ColsOrder + " "));
		}
		#endregion

		#region GetAllDatatable
		///<summary>
		/// Restituisce un datatable di attributi relativi a WF_Email
		///</summary>
		public static DataTable GetAllDatatable()
		{
			DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM WF_Email");
			return dt;
		}

		///<summary>
		/// Restituisce un datatable di attributi relativi a WF_Email, specificando criterio di ordinamento di record
		///</summary>
		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM WF_Email ORDER BY " + ColsOrder + " ");
			return dt;
		}
		#endregion

		#region GetByDataReader
		///<summary>
		/// Crea una collezione con tutti i record restituiti da una query
		///</summary>
		public static WF_Email_Collection GetByDataReader(SqlCommand cmd)
		{
			WF_Email_Collection coll = new WF_Email_Collection();
			SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd=null;
 			cmd.Connection = conn;
			conn.Open();
			// The total is read only from the first row. Unpaged queries have no totaleRigheQuery
			// column, so that lookup throws, is ignored, and the total stays 0. An empty result
			// also leaves it at 0.
			bool Prima = true;
			try
			{
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{			
					if (Prima)
					{
						Prima = false;
						try
						{
							// The cast requires an int, which is what count(*) returns.
							coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
						}
						catch
						{
						}

					}
					coll.Add(GetByReaderRow(rd));
				}
			}
			catch(SqlException exp)
			{
				// The message is kept and the original becomes the inner exception.
				throw new Exception(exp.Message, exp);
			}
			catch(Exception exp)
			{
				throw new Exception(exp.Message, exp);
			}
			finally
			{
				// The reader is closed before the connection it uses.
				if (rd != null && !rd.IsClosed) rd.Close();
				conn.Close();
				conn.Dispose();
			}
			return coll;
		}
		#endregion


		#region GetByPk
			///<summary>
			/// Restituisce l'oggetto con i dati caricati, in base alla chiave primaria
			///</summary>
			public static WF_Email GetByPk(object par_wfe_CodiceEmail)
			{
				WF_Email_Query query = new WF_Email_Query();
				// Returns the first match, or null when no row matches.
				query.AddWhereUguale("wfe_CodiceEmail", par_wfe_CodiceEmail);

				WF_Email_Collection coll = query.GetCollection();
				if (coll.Count > 0)
					return coll[0];
				
				return null;
			}
		#endregion

		#endregion

		#region Command Builder Methods

		#region Parameter
			/// <summary>
			/// Aggiunge i parametri da salvare
			/// </summary>
			/// <param name="cmd"></param>
			private void AddParameters(SqlCommand cmd)
			{
				// All three parameters are always added, so one set serves both insert and update.
				// A null field is sent as DBNull and stored as NULL.
				SqlParameter param;

		/// codice email
				if(this._wfe_CodiceEmail == null)
					param = new SqlParameter("@wfe_CodiceEmail", DBNull.Value);
				else
					param = new SqlParameter("@wfe_CodiceEmail", this._wfe_CodiceEmail);
		
		param.SqlDbType = System.Data.SqlDbType.NVarChar;
		cmd.Parameters.Add(param);

		/// Testo
				if(this._Testo == null)
					param = new SqlParameter("@Testo", DBNull.Value);
				else
					param = new SqlParameter("@Testo", this._Testo);
		
		param.SqlDbType = System.Data.SqlDbType.NVarChar;
		cmd.Parameters.Add(param);

		/// Corpo
				if(this._Corpo == null)
					param = new SqlParameter("@Corpo", DBNull.Value);
				else
					param = new SqlParameter("@Corpo", this._Corpo);
		
		param.SqlDbType = System.Data.SqlDbType.NVarChar;
		cmd.Parameters.Add(param);
			}
		#endregion

		#region Insert

		///<summary>
		/// Restituisce il comando da inserimento
		///</summary>
		public SqlCommand GetInsertCommand()
		{
			// Length checks run before anything is sent, so an over-long value throws without
			// touching the database.
			Verifica();
			SqlCommand command = new SqlCommand();
			AddParameters(command);
			command.CommandText = "INSERT INTO WF_Email(wfe_CodiceEmail, Testo, Corpo) VALUES (@wfe_CodiceEmail, @Testo, @Corpo)";
			return command;
		}

			///<summary>
			/// insert di un nuovo record
			///</summary>
			public int Insert()
			{
				return BranotorSql.ExecuteNonQuery(GetInsertCommand());
			}

		#endregion

		#region Update

			///<summary>
			/// Restituisce il now command di update
			///</summary>
			public SqlCommand GetUpdateCommand()
			{
				Verifica();
				SqlCommand command = new SqlCommand();
				AddParameters(command);
				
			// The key is not in SET. After wfe_CodiceEmail changes, Update targets the row holding
			// the new code.
			command.CommandText = "UPDATE WF_Email SET Testo = @Testo,Corpo = @Corpo WHERE wfe_CodiceEmail = @wfe_CodiceEmail";
			return command;
			}

		///<summary>
		/// update del record in base alla id
		///</summary>
		public int Update()
		{
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}

		#endregion

		#region Delete
		///<summary>
		/// Restituisce il comando di cancellazione
		///</summary>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand command = new SqlCommand();

			SqlParameter param;

			if(this._wfe_CodiceEmail == null)
					param = new SqlParameter("@wfe_CodiceEmail", DBNull.Value);
				else
					param = new SqlParameter("@wfe_CodiceEmail", this._wfe_CodiceEmail);
		
		param.SqlDbType = System.Data.SqlDbType.NVarChar;
		command.Parameters.Add(param);
			command.CommandText = "DELETE WF_Email WHERE wfe_CodiceEmail = @wfe_CodiceEmail";

			return command;
		}


		///<summary>
		/// cancellazione del record in base alla id
		///</summary>
		public int Delete()
		{
			return BranotorSql.ExecuteNonQuery(this.GetDeleteCommand());
		}
		#endregion

		#region Save

		///<summary>
		/// Saves the object, performs an INSERT or UPDATE on the bsis of IsNew value
		///</summary>
		public void Save()
		{
			if (IsNew)
			{
				Insert();
				// IsNew is cleared only after Insert returns. If Insert throws it stays true, and
				// the row count is ignored.
				IsNew = false;
			}
			else
				Update();
        }

        /// <summary>
		/// Restituisce il comando di salvataggio
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			// IsNew is left unchanged. A caller that runs this command must set IsNew itself so
			// the next save updates.
			if (IsNew)
				return GetInsertCommand();
			else
				return GetUpdateCommand();
        }

		#endregion

		#region Validazione

		private void Verifica()
		{
			// Null or empty values pass. The limits match GetLength (10 and 255), and Corpo is not
			// checked.
			if (!string.IsNullOrEmpty(_wfe_CodiceEmail))
				if (_wfe_CodiceEmail.Length > 10) throw new Exception("Campo wfe_CodiceEmail: la lunghezza eccede i 10 caratteri consentiti"); 
			if (!string.IsNullOrEmpty(_Testo))
				if (_Testo.Length > 255) throw new Exception("Campo Testo: la lunghezza eccede i 255 caratteri consentiti"); 
		}
		#endregion

		#endregion

		/// <summary>
		/// These names match the keys registered in WF_Email_Query.
		/// </summary>
		public struct Columns
		{
			public const string wfe_CodiceEmail = "wfe_CodiceEmail";
			public const string Testo = "Testo";
			public const string Corpo = "Corpo";
		}

		#region Dimensioni
		/// <summary>
		/// Restituisce la dimensione massima di un campo (-1 se non di tipo stringa)
		/// </summary>
		public static int GetLength(string campo)
		{
			if (campo == "wfe_CodiceEmail")
			{
				return 10;
			}
			else if (campo == "Testo")
			{
				return 255;
			}
			else if (campo == "Corpo")
			{
				// Corpo returns 0, distinct from the -1 given for names not listed.
				return 0;
			}
            return -1;
		}
		#endregion
	}

	///<summary>
	/// Represents a collection of WF_Email objects.
	///</summary>
	[Serializable()]
	public class WF_Email_Collection : System.Collections.Generic.List<WF_Email>
	{
		private int _totaleRighePerPaginazione = 0;
		public WF_Email_Collection() {}

		/// <summary>
		/// Rows before paging, set only when the query returned totaleRigheQuery. Otherwise it is
		/// 0.
		/// </summary>
		public int TotaleRighePerPaginazione
		{
			get { return _totaleRighePerPaginazione ; }
			set { _totaleRighePerPaginazione = value; }
		}
	}
}
