using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DB
{
	/// <summary>
	/// Summary description for AS_ImprontaInf_Delegati.
	/// </summary>
	public class AS_ImprontaInf_Delegati : EntityGeneric 
	{
		#region Class Variables
		private Int32? _Id;
		private String _DescrSintetica;
		private String _CodFiscale;
		private String _TipoSoggetto;
		private String _Cognome;
		private String _Nome;
		private String _Sesso;
		private String _ComuneStatoNascita;
		private String _Provincia;
		private DateTime? _DataNascita;
		private String _Denominazione;
		private String _DomFisc_ComuneStato;
		private String _DomFisc_Provincia;
		private String _DomFisc_FrazVia;
		private String _DomFisc_NumCivico;
		private String _DomFisc_Cap;
		private Boolean _IsNew;
		#endregion
		#region [ MaxNumRow ]
		public static int GetMax()
		{
			// Returns 0 when the table is empty, because isnull turns the NULL of max over no rows
			// into 0.
			string Tsql = " SELECT  isnull(max(id),0) AS massimo FROM  AS_ImprontaInf_Delegati ";
			DataTable TDatatable = BranotorSql.ExecuteReader(Tsql);
			// Rows[0] always exists here since an aggregate without GROUP BY yields exactly one
			// row; Field<Int32> throws if the column is not an int.
			return TDatatable.Rows[0].Field<Int32>(0);
		}
		#endregion
		#region [Extra-Get]
		/// <summary>
		/// Lists the delegates linked to one firm through the AS_ImprontaInf_DitteDelegati join
		/// table; returns null, never an empty collection, when no delegate matches, so callers
		/// must check for null.
		/// </summary>
		public static AS_ImprontaInf_Delegati_Collection GetDelegatiByCodDittaImprInf(string codiceDittaImprInf)
		{
			// Selects only the delegate columns, so GetByReaderRow finds the names it reads;
			// adding join columns with the same names would make those names ambiguous.
			string strSQL = "SELECT AS_ImprontaInf_Delegati.*\r\n" +
							"FROM AS_ImprontaInf_DitteDelegati AS DI INNER JOIN AS_ImprontaInf_Delegati \r\n" +
							"    ON DI.IdDelegato = AS_ImprontaInf_Delegati.Id\r\n" +
							"WHERE DI.CodiceAnagrafeDittaImprInf = @codiceDittaImprInf";
				
			SqlCommand cmd = new SqlCommand(strSQL);

			SqlParameter param = new SqlParameter("@codiceDittaImprInf", codiceDittaImprInf);
			// Set after construction so the value is sent as VarChar instead of the NVarChar
			// inferred from a .NET string.
			param.SqlDbType = SqlDbType.VarChar;
			
			cmd.Parameters.Add(param);
			AS_ImprontaInf_Delegati_Collection TheCollection = GetByDataReader(cmd);

			// An empty result is mapped to null here, unlike GetAllCollection, which returns an
			// empty collection.
			if(TheCollection.Count > 0)
				return TheCollection;

			return null;
		}
		#endregion
		#region Class Property Declarations
		/// <summary>
		/// 
		/// The table column name that this property maps to is 'Id'.<br/>
		/// Property is a nullable 'int'.<br/>
		/// 
		/// <para>Is part of the Primary Keys for this table.</para>
		/// </summary>
		public Int32? Id
		{
			get{return _Id;}
			set{_Id = value;}
		}
		
		/// <summary>
		/// 
		/// The table column name that this property maps to is 'DescrSintetica'.<br/>
		/// Property is a variable-length string with a maxium length of 100.<br/>
		/// 
		/// </summary>
		public String DescrSintetica
		{
			get{return _DescrSintetica;}
			set{_DescrSintetica = value;}
		}
		
		/// <summary>
		/// 
		/// The table column name that this property maps to is 'CodFiscale'.<br/>
		/// Property is a variable-length string with a maxium length of 16.<br/>
		/// 
		/// </summary>
		public String CodFiscale
		{
			get{return _CodFiscale;}
			set{_CodFiscale = value;}
		}
		
		/// <summary>
		/// 
		/// The table column name that this property maps to is 'TipoSoggetto'.<br/>
		/// Property is a variable-length string with a maxium length of 1.<br/>
		/// 
		/// </summary>
		public String TipoSoggetto
		{
			get{return _TipoSoggetto;}
			set{_TipoSoggetto = value;}
		}
		
		/// <summary>
		/// 
		/// The table column name that this property maps to is 'Cognome'.<br/>
		/// Property is a variable-length string with a maxium length of 60.<br/>
		/// 
		/// </summary>
		public String Cognome
		{
			get{return _Cognome;}
			set{_Cognome = value;}
		}
		
		/// <summary>
		/// 
		/// The table column name that this property maps to is 'Nome'.<br/>
		/// Property is a variable-length string with a maxium length of 60.<br/>
		/// 
		/// </summary>
		public String Nome
		{
			get{return _Nome;}
			set{_Nome = value;}
		}
		
		/// <summary>
		/// 
		/// The table column name that this property maps to is 'Sesso'.<br/>
		/// Property is a variable-length string with a maxium length of 1.<br/>
		/// 
		/// </summary>
		public String Sesso
		{
			get{return _Sesso;}
			set{_Sesso = value;}
		}
		
		/// <summary>
		/// 
		/// The table column name that this property maps to is 'ComuneStatoNascita'.<br/>
		/// Property is a variable-length string with a maxium length of 40.<br/>
		/// 
		/// </summary>
		public String ComuneStatoNascita
		{
			get{return _ComuneStatoNascita;}
			set{_ComuneStatoNascita = value;}
		}
		
		/// <summary>
		/// 
		/// The table column name that this property maps to is 'Provincia'.<br/>
		/// Property is a variable-length string with a maxium length of 2.<br/>
		/// 
		/// </summary>
		public String Provincia
		{
			get{return _Provincia;}
			set{_Provincia = value;}
		}
		
		/// <summary>
		/// 
		/// The table column name that this property maps to is 'DataNascita'.<br/>
		/// Property is a nullable 'DateTime'.<br/>
		/// 
		/// </summary>
		public DateTime? DataNascita
		{
			get{return _DataNascita;}
			set{_DataNascita = value;}
		}
		
		/// <summary>
		/// Text form of DataNascita; the format and the parse both come from BranotorConvert, and
		/// the setter may store null when the text does not convert.
		/// </summary>
		public string DataNascita_Str
		{
			get { return BranotorConvert.ToDataString(_DataNascita); }
			set { this.DataNascita = BranotorConvert.ToDatetimeOrNull(value); }
		}
		
		/// <summary>
		/// 
		/// The table column name that this property maps to is 'Denominazione'.<br/>
		/// Property is a variable-length string with a maxium length of 60.<br/>
		/// 
		/// </summary>
		public String Denominazione
		{
			get{return _Denominazione;}
			set{_Denominazione = value;}
		}
		
		/// <summary>
		/// 
		/// The table column name that this property maps to is 'DomFisc_ComuneStato'.<br/>
		/// Property is a variable-length string with a maxium length of 40.<br/>
		/// 
		/// </summary>
		public String DomFisc_ComuneStato
		{
			get{return _DomFisc_ComuneStato;}
			set{_DomFisc_ComuneStato = value;}
		}
		
		/// <summary>
		/// 
		/// The table column name that this property maps to is 'DomFisc_Provincia'.<br/>
		/// Property is a variable-length string with a maxium length of 2.<br/>
		/// 
		/// </summary>
		public String DomFisc_Provincia
		{
			get{return _DomFisc_Provincia;}
			set{_DomFisc_Provincia = value;}
		}
		
		/// <summary>
		/// 
		/// The table column name that this property maps to is 'DomFisc_FrazVia'.<br/>
		/// Property is a variable-length string with a maxium length of 35.<br/>
		/// 
		/// </summary>
		public String DomFisc_FrazVia
		{
			get{return _DomFisc_FrazVia;}
			set{_DomFisc_FrazVia = value;}
		}
		
		/// <summary>
		/// 
		/// The table column name that this property maps to is 'DomFisc_NumCivico'.<br/>
		/// Property is a variable-length string with a maxium length of 6.<br/>
		/// 
		/// </summary>
		public String DomFisc_NumCivico
		{
			get{return _DomFisc_NumCivico;}
			set{_DomFisc_NumCivico = value;}
		}
		
		/// <summary>
		/// 
		/// The table column name that this property maps to is 'DomFisc_Cap'.<br/>
		/// Property is a variable-length string with a maxium length of 5.<br/>
		/// 
		/// </summary>
		public String DomFisc_Cap
		{
			get{return _DomFisc_Cap;}
			set{_DomFisc_Cap = value;}
		}
		
		/// <summary>
		/// 	Secured version of Id
		/// </summary>
		public Int32 NN_Id
		{
			get
			{
				try
				{
					return Convert.ToInt32(_Id);
				}
				catch
				{
					return 0;
				}
			}
		}
		
		/// <summary>
		/// 	Secured version of DataNascita
		/// </summary>
		public DateTime NN_DataNascita
		{
			get
			{
				try
				{
					return Convert.ToDateTime(_DataNascita);
				}
				catch
				{
					return new DateTime(1900,1,1);
				}
			}
		}
		
		/// <summary>
		/// 
		/// Property is a 'bool'.<br/>
		/// 
		/// <para>Is never read/set from the DataBase.</para>
		/// </summary>
		public bool IsNew
		{
			get{return _IsNew;}
			set{_IsNew = value;}
		}
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes all of the class's Data Properties to their default values.
		/// </summary>
		public AS_ImprontaInf_Delegati()
		{
			// A fresh object saves by INSERT until IsNew is set to false, as GetByReaderRow does.
			_IsNew = true;
			_DescrSintetica = "";
			_CodFiscale = "";
			// Default TipoSoggetto and Sesso are one-character codes, within the length of 1 that
			// Verifica checks.
			_TipoSoggetto = "F";
			_Cognome = "";
			_Nome = "";
			_Sesso = "M";
			_ComuneStatoNascita = "";
			_Provincia = "";
			// Parsed with the it-IT culture so "01/01/1900" is read day/month/year whatever the
			// thread culture; the result is 1 January 1900, the same date NN_DataNascita falls
			// back to.
			_DataNascita = DateTime.Parse("01/01/1900", new CultureInfo("it-IT",false));
			_Denominazione = "";
			_DomFisc_ComuneStato = "";
			_DomFisc_Provincia = "";
			_DomFisc_FrazVia = "";
			_DomFisc_NumCivico = "";
			_DomFisc_Cap = "";
		}
		#endregion
		#region Static Factory Methods
		/// <summary>
		/// 	Takes a SqlDataReader, gets the current row as an Object.
		/// </summary>
		private static AS_ImprontaInf_Delegati GetByReaderRow(SqlDataReader rd)
		{
			AS_ImprontaInf_Delegati _AS_ImprontaInf_Delegati_ = new AS_ImprontaInf_Delegati();

			// Every column name read below must be in the result set, or the indexer throws
			// IndexOutOfRangeException; queries passed to GetByDataReader must therefore return
			// all of these columns.
			if (rd["Id"]!=System.DBNull.Value)
				_AS_ImprontaInf_Delegati_.Id = Convert.ToInt32(rd["Id"]);
			if (rd["DescrSintetica"]!=System.DBNull.Value)
				_AS_ImprontaInf_Delegati_.DescrSintetica = Convert.ToString(rd["DescrSintetica"]);
			if (rd["CodFiscale"]!=System.DBNull.Value)
				_AS_ImprontaInf_Delegati_.CodFiscale = Convert.ToString(rd["CodFiscale"]);
			if (rd["TipoSoggetto"]!=System.DBNull.Value)
				_AS_ImprontaInf_Delegati_.TipoSoggetto = Convert.ToString(rd["TipoSoggetto"]);
			if (rd["Cognome"]!=System.DBNull.Value)
				_AS_ImprontaInf_Delegati_.Cognome = Convert.ToString(rd["Cognome"]);
			if (rd["Nome"]!=System.DBNull.Value)
				_AS_ImprontaInf_Delegati_.Nome = Convert.ToString(rd["Nome"]);
			if (rd["Sesso"]!=System.DBNull.Value)
				_AS_ImprontaInf_Delegati_.Sesso = Convert.ToString(rd["Sesso"]);
			if (rd["ComuneStatoNascita"]!=System.DBNull.Value)
				_AS_ImprontaInf_Delegati_.ComuneStatoNascita = Convert.ToString(rd["ComuneStatoNascita"]);
			if (rd["Provincia"]!=System.DBNull.Value)
				_AS_ImprontaInf_Delegati_.Provincia = Convert.ToString(rd["Provincia"]);
			if (rd["DataNascita"]!=System.DBNull.Value)
				_AS_ImprontaInf_Delegati_.DataNascita = Convert.ToDateTime(rd["DataNascita"]);
			if (rd["Denominazione"]!=System.DBNull.Value)
				_AS_ImprontaInf_Delegati_.Denominazione = Convert.ToString(rd["Denominazione"]);
			if (rd["DomFisc_ComuneStato"]!=System.DBNull.Value)
				_AS_ImprontaInf_Delegati_.DomFisc_ComuneStato = Convert.ToString(rd["DomFisc_ComuneStato"]);
			if (rd["DomFisc_Provincia"]!=System.DBNull.Value)
				_AS_ImprontaInf_Delegati_.DomFisc_Provincia = Convert.ToString(rd["DomFisc_Provincia"]);
			if (rd["DomFisc_FrazVia"]!=System.DBNull.Value)
				_AS_ImprontaInf_Delegati_.DomFisc_FrazVia = Convert.ToString(rd["DomFisc_FrazVia"]);
			if (rd["DomFisc_NumCivico"]!=System.DBNull.Value)
				_AS_ImprontaInf_Delegati_.DomFisc_NumCivico = Convert.ToString(rd["DomFisc_NumCivico"]);
			if (rd["DomFisc_Cap"]!=System.DBNull.Value)
				_AS_ImprontaInf_Delegati_.DomFisc_Cap = Convert.ToString(rd["DomFisc_Cap"]);
			
			// Marks the object as stored, so Save issues an UPDATE keyed on Id.
			_AS_ImprontaInf_Delegati_.IsNew = false;    // it must be false because it was populated from the DataBase.
			return _AS_ImprontaInf_Delegati_;
		}
		
		/// <summary>
		/// 	Returns a Typed AS_ImprontaInf_Delegati_Collection.
		/// </summary>
		public static AS_ImprontaInf_Delegati_Collection GetAllCollection() 
		{
			return GetByDataReader(new SqlCommand(@"SELECT * FROM AS_ImprontaInf_Delegati "));
		}
		
		/// <summary>
		/// 	Returns a Typed AS_ImprontaInf_Delegati_Collection order by ColsOrder.
		/// </summary>
		public static AS_ImprontaInf_Delegati_Collection GetAllCollection_Ord(string ColsOrder) 
		{
			// The order text is spliced into the SQL, so it goes through CheckColsOrder first; a
			// null or empty value is returned as is and leaves a bare ORDER BY, which SQL Server
			// rejects.
			return GetByDataReader(new SqlCommand(@"SELECT * FROM AS_ImprontaInf_Delegati ORDER BY " + CheckColsOrder(ColsOrder) + " "));
		}
		
		/// <summary>
		/// 	Returns a Typed DataTable
		/// </summary>
		public static DataTable GetAllDatatable() 
		{
			return BranotorSql.ExecuteReader(@"SELECT * FROM AS_ImprontaInf_Delegati");
		}
		
		/// <summary>
		/// 	Returns a Typed DataTable order by ColsOrder.
		/// </summary>
		public static DataTable GetAllDatatable_Ord(string ColsOrder) 
		{
			return BranotorSql.ExecuteReader(@"SELECT * FROM AS_ImprontaInf_Delegati ORDER BY " + CheckColsOrder(ColsOrder) + " ");
		}
		
		/// <summary>
		/// 	Accepts only column lists (names, commas, ASC/DESC) for the ORDER BY clause.
		/// </summary>
		private static string CheckColsOrder(string ColsOrder)
		{
			if (String.IsNullOrEmpty(ColsOrder))
				return ColsOrder;
			if (!Regex.IsMatch(ColsOrder, @"^[A-Za-z0-9_\.\[\]\s,]+$"))
				throw new ArgumentException("Campo ColsOrder non valido");
			return ColsOrder;
		}
		
		/// <summary>
		/// 	Takes a SqlCommand and returns the DataReader of AS_ImprontaInf_Delegati in a
		/// Typed AS_ImprontaInf_Delegati_Collection.
		/// </summary>
		/// <param name="cmd">A fully configured SqlCommand</param>
		/// <returns>A AS_ImprontaInf_Delegati_Collection.</returns>
		public static AS_ImprontaInf_Delegati_Collection GetByDataReader(SqlCommand cmd) 
		{
			AS_ImprontaInf_Delegati_Collection coll = new AS_ImprontaInf_Delegati_Collection();
			SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = conn;
			// Opened before the try, so a failure to connect propagates unwrapped and the finally
			// block does not run.
			conn.Open();
			bool PrimaRigaQuery = true;

			try
			{
				rd = cmd.ExecuteReader();

				while(rd.Read()) 
				{
					// The total-row column is read only once, from the first row, because every
					// row carries the same total.
					if(PrimaRigaQuery)
					{
						PrimaRigaQuery = false;
						// Queries without a totaleRigheQuery column throw here and the catch
						// swallows it, leaving TotaleRighePerPaginazione at its default; the cast
						// also needs the column to be an int.
						try{coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];}
						catch{/*Accade quando si usa la ColonnaPerPaginazioneOFFSET, perchè si ritorna anche la colonna 'totaleRighe'*/}
					}
					
					coll.Add(GetByReaderRow(rd));
				}
			}
	        catch (SqlException sqlexc) 
	        {
		        throw new Exception(sqlexc.Message, sqlexc);
	        }
	        catch (Exception exc) 
	        {
		        throw new Exception(exc.Message, exc);
	        }
	        finally 
	        {
		        // The reader is closed before the connection so the connection can be closed
		        // without an open reader on it.
		        if (rd != null && !rd.IsClosed)rd.Close();
		        conn.Close();
		        conn.Dispose();
	        }
			return coll;
		}
		
		/// <summary>
		/// 	Gets a record from the AS_ImprontaInf_Delegati table by its PK
		/// </summary>
		/// <returns>AS_ImprontaInf_Delegati.</returns>
		public static AS_ImprontaInf_Delegati GetByPk(object par_Id) 
		{
			AS_ImprontaInf_Delegati_Query q=new AS_ImprontaInf_Delegati_Query();

			q.AddWhereUguale(AS_ImprontaInf_Delegati.Columns.Id, par_Id);

			AS_ImprontaInf_Delegati_Collection coll=q.GetCollection();

			if (coll.Count > 0)
				return coll[0];
			else
				return null; 
		}
		#endregion
		
		#region Static Insert Methods
		#endregion
		#region Static Update Methods
		#endregion
		#region Static Delete Methods
		#endregion
		
		#region Save/Insert/Update/Delete Methods
		private void AddParameters(SqlCommand cmd) 
		{
			#region Standard Parameter List

			SqlParameter paramId;
			if (_Id == null) 
			{
				paramId = new SqlParameter("@Id", System.DBNull.Value);
			} 
			else 
			{
				paramId = new SqlParameter("@Id", _Id);
			}
			// Setting SqlDbType after the constructor replaces the type inferred from the value,
			// including for DBNull.
			paramId.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(paramId);
			
			SqlParameter paramDescrSintetica;
			if (_DescrSintetica == null) 
			{
				paramDescrSintetica = new SqlParameter("@DescrSintetica", System.DBNull.Value);
			} 
			else 
			{
				paramDescrSintetica = new SqlParameter("@DescrSintetica", _DescrSintetica);
			}
			paramDescrSintetica.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(paramDescrSintetica);
			
			SqlParameter paramCodFiscale;
			if (_CodFiscale == null) 
			{
				paramCodFiscale = new SqlParameter("@CodFiscale", System.DBNull.Value);
			} 
			else 
			{
				paramCodFiscale = new SqlParameter("@CodFiscale", _CodFiscale);
			}
			paramCodFiscale.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(paramCodFiscale);
			
			SqlParameter paramTipoSoggetto;
			if (_TipoSoggetto == null) 
			{
				paramTipoSoggetto = new SqlParameter("@TipoSoggetto", System.DBNull.Value);
			} 
			else 
			{
				paramTipoSoggetto = new SqlParameter("@TipoSoggetto", _TipoSoggetto);
			}
			paramTipoSoggetto.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(paramTipoSoggetto);
			
			SqlParameter paramCognome;
			if (_Cognome == null) 
			{
				paramCognome = new SqlParameter("@Cognome", System.DBNull.Value);
			} 
			else 
			{
				paramCognome = new SqlParameter("@Cognome", _Cognome);
			}
			paramCognome.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(paramCognome);
			
			SqlParameter paramNome;
			if (_Nome == null) 
			{
				paramNome = new SqlParameter("@Nome", System.DBNull.Value);
			} 
			else 
			{
				paramNome = new SqlParameter("@Nome", _Nome);
			}
			paramNome.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(paramNome);
			
			SqlParameter paramSesso;
			if (_Sesso == null) 
			{
				paramSesso = new SqlParameter("@Sesso", System.DBNull.Value);
			} 
			else 
			{
				paramSesso = new SqlParameter("@Sesso", _Sesso);
			}
			paramSesso.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(paramSesso);
			
			SqlParameter paramComuneStatoNascita;
			if (_ComuneStatoNascita == null) 
			{
				paramComuneStatoNascita = new SqlParameter("@ComuneStatoNascita", System.DBNull.Value);
			} 
			else 
			{
				paramComuneStatoNascita = new SqlParameter("@ComuneStatoNascita", _ComuneStatoNascita);
			}
			paramComuneStatoNascita.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(paramComuneStatoNascita);
			
			SqlParameter paramProvincia;
			if (_Provincia == null) 
			{
				paramProvincia = new SqlParameter("@Provincia", System.DBNull.Value);
			} 
			else 
			{
				paramProvincia = new SqlParameter("@Provincia", _Provincia);
			}
			paramProvincia.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(paramProvincia);
			
			SqlParameter paramDataNascita;
			if (_DataNascita == null) 
			{
				paramDataNascita = new SqlParameter("@DataNascita", System.DBNull.Value);
			} 
			else 
			{
				paramDataNascita = new SqlParameter("@DataNascita", _DataNascita);
			}
			paramDataNascita.SqlDbType = System.Data.SqlDbType.DateTime;
			cmd.Parameters.Add(paramDataNascita);
			
			SqlParameter paramDenominazione;
			if (_Denominazione == null) 
			{
				paramDenominazione = new SqlParameter("@Denominazione", System.DBNull.Value);
			} 
			else 
			{
				paramDenominazione = new SqlParameter("@Denominazione", _Denominazione);
			}
			paramDenominazione.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(paramDenominazione);
			
			SqlParameter paramDomFisc_ComuneStato;
			if (_DomFisc_ComuneStato == null) 
			{
				paramDomFisc_ComuneStato = new SqlParameter("@DomFisc_ComuneStato", System.DBNull.Value);
			} 
			else 
			{
				paramDomFisc_ComuneStato = new SqlParameter("@DomFisc_ComuneStato", _DomFisc_ComuneStato);
			}
			paramDomFisc_ComuneStato.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(paramDomFisc_ComuneStato);
			
			SqlParameter paramDomFisc_Provincia;
			if (_DomFisc_Provincia == null) 
			{
				paramDomFisc_Provincia = new SqlParameter("@DomFisc_Provincia", System.DBNull.Value);
			} 
			else 
			{
				paramDomFisc_Provincia = new SqlParameter("@DomFisc_Provincia", _DomFisc_Provincia);
			}
			paramDomFisc_Provincia.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(paramDomFisc_Provincia);
			
			SqlParameter paramDomFisc_FrazVia;
			if (_DomFisc_FrazVia == null) 
			{
				paramDomFisc_FrazVia = new SqlParameter("@DomFisc_FrazVia", System.DBNull.Value);
			} 
			else 
			{
				paramDomFisc_FrazVia = new SqlParameter("@DomFisc_FrazVia", _DomFisc_FrazVia);
			}
			paramDomFisc_FrazVia.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(paramDomFisc_FrazVia);
			
			SqlParameter paramDomFisc_NumCivico;
			if (_DomFisc_NumCivico == null) 
			{
				paramDomFisc_NumCivico = new SqlParameter("@DomFisc_NumCivico", System.DBNull.Value);
			} 
			else 
			{
				paramDomFisc_NumCivico = new SqlParameter("@DomFisc_NumCivico", _DomFisc_NumCivico);
			}
			paramDomFisc_NumCivico.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(paramDomFisc_NumCivico);
			
			SqlParameter paramDomFisc_Cap;
			if (_DomFisc_Cap == null) 
			{
				paramDomFisc_Cap = new SqlParameter("@DomFisc_Cap", System.DBNull.Value);
			} 
			else 
			{
				paramDomFisc_Cap = new SqlParameter("@DomFisc_Cap", _DomFisc_Cap);
			}
			paramDomFisc_Cap.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(paramDomFisc_Cap);
			#endregion
		}
		
		/// <summary>
		/// Validates lengths before building the command, so an oversized field throws here and
		/// nothing is sent.
		/// </summary>
		public SqlCommand GetInsertCommand() 
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);

			// Id is not in the column list; its value comes from the database, and the trailing
			// SELECT @@IDENTITY returns it as the scalar result.
			cmd.CommandText = "INSERT INTO AS_ImprontaInf_Delegati" + 
				"(DescrSintetica, CodFiscale, TipoSoggetto, Cognome, Nome, Sesso, ComuneStatoNascita, Provincia, DataNascita, Denominazione, DomFisc_ComuneStato, DomFisc_Provincia, DomFisc_FrazVia, DomFisc_NumCivico, DomFisc_Cap) " +
				"VALUES " + 
				"(@DescrSintetica, @CodFiscale, @TipoSoggetto, @Cognome, @Nome, @Sesso, @ComuneStatoNascita, @Provincia, @DataNascita, @Denominazione, @DomFisc_ComuneStato, @DomFisc_Provincia, @DomFisc_FrazVia, @DomFisc_NumCivico, @DomFisc_Cap) " +
				"SELECT @@IDENTITY ";

			return cmd;
		}
		
		/// <summary>
		/// 	Inserts a record into the AS_ImprontaInf_Delegati table. Returns ID.
		/// </summary>
		/// <returns>int</returns>
		public int Insert() 
		{
			SqlCommand cmd = GetInsertCommand();
			// Converts the scalar returned by @@IDENTITY to an int; the new Id is stored in _Id
			// and returned, and IsNew becomes false, so a later Save on the same object updates.
			int newId = Convert.ToInt32(BranotorSql.ExecuteScalar(cmd).ToString());
			_Id = newId;
			_IsNew = false;
			return newId;
		}
		
		public SqlCommand GetUpdateCommand() 
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			
			// Every column but Id is overwritten, so fields left at their defaults overwrite
			// stored values; when _Id is null the WHERE matches no row and 0 is returned.
			cmd.CommandText = "UPDATE AS_ImprontaInf_Delegati SET DescrSintetica = @DescrSintetica," +
				"CodFiscale = @CodFiscale,TipoSoggetto = @TipoSoggetto,Cognome = @Cognome,Nome = @Nome,Sesso = @Sesso,ComuneStatoNascita = @ComuneStatoNascita,Provincia = @Provincia,DataNascita = @DataNascita,Denominazione = @Denominazione,DomFisc_ComuneStato = @DomFisc_ComuneStato,DomFisc_Provincia = @DomFisc_Provincia,DomFisc_FrazVia = @DomFisc_FrazVia,DomFisc_NumCivico = @DomFisc_NumCivico,DomFisc_Cap = @DomFisc_Cap WHERE Id = @Id";
			
			return cmd;
		}
		
		/// <summary>
		/// 	Updates a record in the AS_ImprontaInf_Delegati table. Returns the number of rows affected.
		/// </summary>
		/// <returns>int</returns>
		public int Update() 
		{
			SqlCommand cmd = GetUpdateCommand();
			return BranotorSql.ExecuteNonQuery(cmd);
		}
		
		public SqlCommand GetDeleteCommand() 
		{
			SqlCommand cmd = new SqlCommand();
			
			SqlParameter paramId;
			if (_Id == null) 
			{
				paramId = new SqlParameter("@Id", System.DBNull.Value);
			} 
			else 
			{
				paramId = new SqlParameter("@Id", _Id);
			}
			paramId.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(paramId);
			
			cmd.CommandText = "DELETE AS_ImprontaInf_Delegati WHERE Id = @Id";
			
			return cmd;
		}
		
		/// <summary>
		/// 	Deletes a record from the AS_ImprontaInf_Delegati table.
		/// </summary>
		public int Delete() 
		{
			return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}
		
		/// <summary>
		/// 	Saves the current AS_ImprontaInf_Delegati object to the database.
		/// </summary>
		public void Save() 
		{
			// The choice rests only on IsNew, not on whether Id is set.
			if(IsNew)
				Insert();
			else
				Update();
		}
		
		public SqlCommand GetSaveCommand() 
		{
			if(IsNew)
				return GetInsertCommand();
			else
				return GetUpdateCommand();
		}

		/// <summary>
		/// Checks each string against its column length from GetLength, e.g. a CodFiscale of 17
		/// characters throws; null or empty values are skipped, and DataNascita is not checked.
		/// </summary>
		private void Verifica() 
		{

			if (! String.IsNullOrEmpty(_DescrSintetica) )
				if (_DescrSintetica.Length > 100)
					throw new Exception("Campo DescrSintetica: la lunghezza eccede i 100 caratteri consentiti");
			
			if (! String.IsNullOrEmpty(_CodFiscale) )
				if (_CodFiscale.Length > 16)
					throw new Exception("Campo CodFiscale: la lunghezza eccede i 16 caratteri consentiti");
			
			if (! String.IsNullOrEmpty(_TipoSoggetto) )
				if (_TipoSoggetto.Length > 1)
					throw new Exception("Campo TipoSoggetto: la lunghezza eccede i 1 caratteri consentiti");
			
			if (! String.IsNullOrEmpty(_Cognome) )
				if (_Cognome.Length > 60)
					throw new Exception("Campo Cognome: la lunghezza eccede i 60 caratteri consentiti");
			
			if (! String.IsNullOrEmpty(_Nome) )
				if (_Nome.Length > 60)
					throw new Exception("Campo Nome: la lunghezza eccede i 60 caratteri consentiti");
			
			if (! String.IsNullOrEmpty(_Sesso) )
				if (_Sesso.Length > 1)
					throw new Exception("Campo Sesso: la lunghezza eccede i 1 caratteri consentiti");
			
			if (! String.IsNullOrEmpty(_ComuneStatoNascita) )
				if (_ComuneStatoNascita.Length > 40)
					throw new Exception("Campo ComuneStatoNascita: la lunghezza eccede i 40 caratteri consentiti");
			
			if (! String.IsNullOrEmpty(_Provincia) )
				if (_Provincia.Length > 2)
					throw new Exception("Campo Provincia: la lunghezza eccede i 2 caratteri consentiti");
			
			if (! String.IsNullOrEmpty(_Denominazione) )
				if (_Denominazione.Length > 60)
					throw new Exception("Campo Denominazione: la lunghezza eccede i 60 caratteri consentiti");
			
			if (! String.IsNullOrEmpty(_DomFisc_ComuneStato) )
				if (_DomFisc_ComuneStato.Length > 40)
					throw new Exception("Campo DomFisc_ComuneStato: la lunghezza eccede i 40 caratteri consentiti");
			
			if (! String.IsNullOrEmpty(_DomFisc_Provincia) )
				if (_DomFisc_Provincia.Length > 2)
					throw new Exception("Campo DomFisc_Provincia: la lunghezza eccede i 2 caratteri consentiti");
			
			if (! String.IsNullOrEmpty(_DomFisc_FrazVia) )
				if (_DomFisc_FrazVia.Length > 35)
					throw new Exception("Campo DomFisc_FrazVia: la lunghezza eccede i 35 caratteri consentiti");
			
			if (! String.IsNullOrEmpty(_DomFisc_NumCivico) )
				if (_DomFisc_NumCivico.Length > 6)
					throw new Exception("Campo DomFisc_NumCivico: la lunghezza eccede i 6 caratteri consentiti");
			
			if (! String.IsNullOrEmpty(_DomFisc_Cap) )
				if (_DomFisc_Cap.Length > 5)
					throw new Exception("Campo DomFisc_Cap: la lunghezza eccede i 5 caratteri consentiti");

		}
		#endregion
		
		#region Public Static Methods
		/// <summary>
		/// 	Returns the max length (in chars) of the specified field.
		/// 	Usefuf for validation.
		/// </summary>
		/// <param name="campo">Constants from the class</param>
		/// <returns>int</returns>
		public static int GetLength(String campo) 
		{
	        if (campo == "DescrSintetica")
	        {
		        return 100;
	        }
	        else if (campo == "CodFiscale")
	        {
		        return 16;
	        }
	        else if (campo == "TipoSoggetto")
	        {
		        return 1;
	        }
	        else if (campo == "Cognome")
	        {
		        return 60;
	        }
	        else if (campo == "Nome")
	        {
		        return 60;
	        }
	        else if (campo == "Sesso")
	        {
		        return 1;
	        }
	        else if (campo == "ComuneStatoNascita")
	        {
		        return 40;
	        }
	        else if (campo == "Provincia")
	        {
		        return 2;
	        }
	        else if (campo == "Denominazione")
	        {
		        return 60;
	        }
	        else if (campo == "DomFisc_ComuneStato")
	        {
		        return 40;
	        }
	        else if (campo == "DomFisc_Provincia")
	        {
		        return 2;
	        }
	        else if (campo == "DomFisc_FrazVia")
	        {
		        return 35;
	        }
	        else if (campo == "DomFisc_NumCivico")
	        {
		        return 6;
	        }
	        else if (campo == "DomFisc_Cap")
	        {
		        return 5;
	        }
	        else return -1;
		}
		#endregion
		
		#region Columns Struct
		/// <summary>
		/// Column names as they appear in the table, used to build filters such as the one in
		/// GetByPk.
		/// </summary>
		public struct Columns
		{
			public const string Id = "Id";
			public const string DescrSintetica = "DescrSintetica";
			public const string CodFiscale = "CodFiscale";
			public const string TipoSoggetto = "TipoSoggetto";
			public const string Cognome = "Cognome";
			public const string Nome = "Nome";
			public const string Sesso = "Sesso";
			public const string ComuneStatoNascita = "ComuneStatoNascita";
			public const string Provincia = "Provincia";
			public const string DataNascita = "DataNascita";
			public const string Denominazione = "Denominazione";
			public const string DomFisc_ComuneStato = "DomFisc_ComuneStato";
			public const string DomFisc_Provincia = "DomFisc_Provincia";
			public const string DomFisc_FrazVia = "DomFisc_FrazVia";
			public const string DomFisc_NumCivico = "DomFisc_NumCivico";
			public const string DomFisc_Cap = "DomFisc_Cap";

		}
		/// <summary>
		/// Names of derived properties that have no table column.
		/// </summary>
		public struct ColumnsFix
		{
			public const string DataNascita_Str = "DataNascita_Str";
		}
		#endregion
	}
}
