/*
 * Maps rows of the AS_ImprontaInf_AnagrafiDitte table to entity objects and back. The static
 * readers build a SqlCommand or a query object and pass it to GetByDataReader. GetByDataReader
 * opens its own connection and turns each row into an entity through GetByReaderRow, and columns
 * that hold DBNull keep the defaults set by the constructor. Writes go the other way: Verifica
 * checks string lengths, AddParameters turns every field into a named parameter (DBNull for null),
 * and the insert, update or delete text is attached. IsNew is true after construction and false
 * after a row is read or Save inserts, and it picks insert or update in Save and GetSaveCommand.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
	/// <summary>
	/// Entity for one AS_ImprontaInf_AnagrafiDitte row, with Codice as the key used by update,
	/// delete and GetByPk. Every string field is held as text and length-checked only on write. The
	/// nullable date and short fields map to DateTime and SmallInt columns. An instance carries no
	/// connection: each read or write opens and closes its own through GetByDataReader or
	/// BranotorSql.
	/// </summary>
	public class AS_ImprontaInf_AnagrafiDitte: EntityGeneric
	{

		/// <summary>
		/// Names of the string-typed date properties (the _Str wrappers), kept apart from Columns
		/// because they are not table columns. No SQL text or reader lookup in this class uses
		/// them, so renaming a _Str property means changing these constants by hand.
		/// </summary>
		public struct ColumnsFix
		{
			public const string TitContab_DataNascita_Str = "TitContab_DataNascita_Str";
			public const string RespConserv_DataNascita_Str = "RespConserv_DataNascita_Str";
			public const string IntermediarioTrasm_DataImpegno_Str = "IntermediarioTrasm_DataImpegno_Str";
		} 
		/// <summary>
		/// Backing fields, one per table column, in the same order as the INSERT column list.
		/// Codice is the only string field the constructor leaves null, so a new entity sends
		/// DBNull for the key unless the caller assigns it.
		/// </summary>
		private string _Codice;
		private string _Descrizione;
		private string _TitContab_CodFiscale;
		private string _TitContab_TipoSoggetto;
		private string _TitContab_Cognome;
		private string _TitContab_Nome;
		private string _TitContab_Sesso;
		private string _TitContab_ComuneStatoNascita;
		private string _TitContab_Provincia;
		/// <summary>
		/// Nullable, but the constructor sets it to 1 January 1900 rather than null. It becomes
		/// null only when a caller assigns null, sets the _Str wrapper to text that BranotorConvert
		/// turns into null, or a row with a DBNull in this column is read through a path other than
		/// GetByReaderRow.
		/// </summary>
		private DateTime? _TitContab_DataNascita;
		private string _TitContab_Denominazione;
		private string _TitContab_DomFisc_ComuneStato;
		private string _TitContab_DomFisc_Provincia;
		private string _TitContab_DomFisc_FrazVia;
		private string _TitContab_DomFisc_NumCivico;
		private string _TitContab_DomFisc_Cap;
		private string _TitContab_FatturazioneElettronica;
		private string _RespConserv_CodFiscale;
		private string _RespConserv_TipoSoggetto;
		private string _RespConserv_Cognome;
		private string _RespConserv_Nome;
		private string _RespConserv_Sesso;
		private string _RespConserv_ComuneStatoNascita;
		private string _RespConserv_Provincia;
		private DateTime? _RespConserv_DataNascita;
		private string _RespConserv_Denominazione;
		private string _RespConserv_DomFisc_ComuneStato;
		private string _RespConserv_DomFisc_Provincia;
		private string _RespConserv_DomFisc_FrazVia;
		private string _RespConserv_DomFisc_NumCivico;
		private string _RespConserv_DomFisc_Cap;
		private string _DatiTrasm_SoggettoObbTrasm;
		private string _IntermediarioTrasm_Usato;
		private string _IntermediarioTrasm_CodFisc;
		private string _IntermediarioTrasm_NumIscrCaf;
		/// <summary>
		/// Sent as SmallInt by AddParameters and read back with Convert.ToInt16, so the value has
		/// to fit in a short on both sides.
		/// </summary>
		private short? _IntermediarioTrasm_ImpegnoTrasm;
		private DateTime? _IntermediarioTrasm_DataImpegno;
		private string _LuogoCons_ComuneStato;
		private string _LuogoCons_Provincia;
		private string _LuogoCons_FrazVia;
		private string _LuogoCons_NumCivico;
		private string _LuogoCons_Cap;
		private string _TitContab_PartitaIva;
		/// <summary>
		/// Decides between INSERT and UPDATE in Save and GetSaveCommand. It is not a database
		/// column and is never written to the table.
		/// </summary>
		private bool _IsNew;

		#region Novita
		/// <summary>
		/// Returns the one anagrafe row marked Predefinito='S' among those linked to the given BF
		/// company code through AS_ImprontaInf_DitteBFDitteImpronta, or null when there is none.
		/// Only the first row the reader returns is kept, and the query has no ORDER BY. If more
		/// than one linked row carries 'S', which one comes back is up to the server.
		/// </summary>
		public static AS_ImprontaInf_AnagrafiDitte GetByPreferitoAssociato(object codiceDitta)
		{
			// Selects only AS_ImprontaInf_AnagrafiDitte.* so the columns match exactly what
			// GetByReaderRow reads by name. Adding columns from the link table is harmless, but
			// dropping any anagrafe column would make GetByReaderRow throw on the missing name.
			string sql = "select AS_ImprontaInf_AnagrafiDitte.*  from  AS_ImprontaInf_DitteBFDitteImpronta inner join AS_ImprontaInf_AnagrafiDitte  on AS_ImprontaInf_AnagrafiDitte.Codice=AS_ImprontaInf_DitteBFDitteImpronta.CodiceAnagrafeDittaImprInf  Where AS_ImprontaInf_DitteBFDitteImpronta.CodiceDittaBF=@CodiceDittaBF and Predefinito='S' ";
			SqlCommand cmd = new SqlCommand(sql);
			SqlParameter parCodice;
			// A null code is bound as DBNull rather than left as a CLR null, because SqlClient
			// needs DBNull to send an SQL NULL for a parameter value.
			if (codiceDitta == null)
			{
			 parCodice = new SqlParameter("@CodiceDittaBF", System.DBNull.Value);
			}
			else
			{
			 parCodice = new SqlParameter("@CodiceDittaBF", codiceDitta);
			}
			// Forcing VarChar after construction overrides the type SqlClient would infer from the
			// object. A number passed as codiceDitta is therefore sent as text and compared with
			// CodiceDittaBF as a string.
			parCodice.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parCodice);
			// GetByDataReader supplies the connection itself and disposes it before returning, so
			// the entity returned here has no live link to the database.
			AS_ImprontaInf_AnagrafiDitte_Collection coll = GetByDataReader(cmd);
			// An empty result gives null rather than an empty entity, so callers must null-check
			// before reading properties.
			if (coll.Count > 0)
				return coll[0];
			else
				return null ;

		}

		/// <summary>
		/// Same join and parameter binding as GetByPreferitoAssociato, without the Predefinito
		/// filter, so every anagrafe linked to the BF code is returned.
		/// </summary>
		public static AS_ImprontaInf_AnagrafiDitte_Collection GetAsDitteAssociate(object codiceDitta)
		{
			string sql = "select AS_ImprontaInf_AnagrafiDitte.*  from  AS_ImprontaInf_DitteBFDitteImpronta inner join AS_ImprontaInf_AnagrafiDitte  on AS_ImprontaInf_AnagrafiDitte.Codice=AS_ImprontaInf_DitteBFDitteImpronta.CodiceAnagrafeDittaImprInf  Where AS_ImprontaInf_DitteBFDitteImpronta.CodiceDittaBF=@CodiceDittaBF ";
			SqlCommand cmd = new SqlCommand(sql);
			SqlParameter parCodice;
			if (codiceDitta == null)
			{
			 parCodice = new SqlParameter("@CodiceDittaBF", System.DBNull.Value);
			}
			else
			{
			 parCodice = new SqlParameter("@CodiceDittaBF", codiceDitta);
			}
			parCodice.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parCodice);
			// Unlike GetByPreferitoAssociato and GetByDescrizione, this returns the collection as
			// is, so no match gives an empty collection, never null.
			return GetByDataReader(cmd);

		}

		/// <summary>
		/// Filters on Descrizione through the query class's AddWhereUguale. Descrizione is not the
		/// key, so several rows may come back.
		/// </summary>
		public static AS_ImprontaInf_AnagrafiDitte_Collection GetByDescrizione(object par_Descrizione)
		{
			AS_ImprontaInf_AnagrafiDitte_Query qry = new AS_ImprontaInf_AnagrafiDitte_Query();
			qry.AddWhereUguale("Descrizione",par_Descrizione);
			AS_ImprontaInf_AnagrafiDitte_Collection coll = qry.GetCollection();
			// An empty result is turned into null rather than an empty collection. Callers that
			// loop over the result must check for null first, which differs from
			// GetAsDitteAssociate.
			if (coll.Count > 0)
				return coll;
			else
				return null ;

		}


		#endregion



		#region Entity properties
		/// <summary>
		/// Plain pass-through accessors follow for every column. None of them validate, trim or
		/// track changes, and length limits are enforced only when Verifica runs during
		/// GetInsertCommand or GetUpdateCommand.
		/// </summary>
		public string Codice
		{
			get
			{
				return _Codice;
			}
			set
			{
				_Codice = value; 
			}
		}
		public string Descrizione
		{
			get
			{
				return _Descrizione;
			}
			set
			{
				_Descrizione = value; 
			}
		}
		public string TitContab_CodFiscale
		{
			get
			{
				return _TitContab_CodFiscale;
			}
			set
			{
				_TitContab_CodFiscale = value; 
			}
		}
		public string TitContab_TipoSoggetto
		{
			get
			{
				return _TitContab_TipoSoggetto;
			}
			set
			{
				_TitContab_TipoSoggetto = value; 
			}
		}
		public string TitContab_Cognome
		{
			get
			{
				return _TitContab_Cognome;
			}
			set
			{
				_TitContab_Cognome = value; 
			}
		}
		public string TitContab_Nome
		{
			get
			{
				return _TitContab_Nome;
			}
			set
			{
				_TitContab_Nome = value; 
			}
		}
		public string TitContab_Sesso
		{
			get
			{
				return _TitContab_Sesso;
			}
			set
			{
				_TitContab_Sesso = value; 
			}
		}
		public string TitContab_ComuneStatoNascita
		{
			get
			{
				return _TitContab_ComuneStatoNascita;
			}
			set
			{
				_TitContab_ComuneStatoNascita = value; 
			}
		}
		public string TitContab_Provincia
		{
			get
			{
				return _TitContab_Provincia;
			}
			set
			{
				_TitContab_Provincia = value; 
			}
		}
		/// <summary>
		/// Typed form of the birth date. It shares _TitContab_DataNascita with
		/// TitContab_DataNascita_Str, so writing either form replaces what the other one reads.
		/// </summary>
		public DateTime? TitContab_DataNascita
		{
			get
			{
				return _TitContab_DataNascita;
			}
			set
			{
				_TitContab_DataNascita = value; 
			}
		}

		/// <summary>
		/// String view of the birth date through BranotorConvert. Setting it replaces the typed
		/// date, and text that BranotorConvert turns into null clears it.
		/// </summary>
		public String TitContab_DataNascita_Str
		{
			get
			{
				return BranotorConvert.ToDataString(_TitContab_DataNascita);
			}
			set
			{
				_TitContab_DataNascita = BranotorConvert.ToDatetimeOrNull(value);
			}	
		}
		public string TitContab_Denominazione
		{
			get
			{
				return _TitContab_Denominazione;
			}
			set
			{
				_TitContab_Denominazione = value; 
			}
		}
		public string TitContab_DomFisc_ComuneStato
		{
			get
			{
				return _TitContab_DomFisc_ComuneStato;
			}
			set
			{
				_TitContab_DomFisc_ComuneStato = value; 
			}
		}
		public string TitContab_DomFisc_Provincia
		{
			get
			{
				return _TitContab_DomFisc_Provincia;
			}
			set
			{
				_TitContab_DomFisc_Provincia = value; 
			}
		}
		public string TitContab_DomFisc_FrazVia
		{
			get
			{
				return _TitContab_DomFisc_FrazVia;
			}
			set
			{
				_TitContab_DomFisc_FrazVia = value; 
			}
		}
		public string TitContab_DomFisc_NumCivico
		{
			get
			{
				return _TitContab_DomFisc_NumCivico;
			}
			set
			{
				_TitContab_DomFisc_NumCivico = value; 
			}
		}
		public string TitContab_DomFisc_Cap
		{
			get
			{
				return _TitContab_DomFisc_Cap;
			}
			set
			{
				_TitContab_DomFisc_Cap = value; 
			}
		}
		public string TitContab_FatturazioneElettronica
		{
			get
			{
				return _TitContab_FatturazioneElettronica;
			}
			set
			{
				_TitContab_FatturazioneElettronica = value; 
			}
		}
		public string RespConserv_CodFiscale
		{
			get
			{
				return _RespConserv_CodFiscale;
			}
			set
			{
				_RespConserv_CodFiscale = value; 
			}
		}
		public string RespConserv_TipoSoggetto
		{
			get
			{
				return _RespConserv_TipoSoggetto;
			}
			set
			{
				_RespConserv_TipoSoggetto = value; 
			}
		}
		public string RespConserv_Cognome
		{
			get
			{
				return _RespConserv_Cognome;
			}
			set
			{
				_RespConserv_Cognome = value; 
			}
		}
		public string RespConserv_Nome
		{
			get
			{
				return _RespConserv_Nome;
			}
			set
			{
				_RespConserv_Nome = value; 
			}
		}
		public string RespConserv_Sesso
		{
			get
			{
				return _RespConserv_Sesso;
			}
			set
			{
				_RespConserv_Sesso = value; 
			}
		}
		public string RespConserv_ComuneStatoNascita
		{
			get
			{
				return _RespConserv_ComuneStatoNascita;
			}
			set
			{
				_RespConserv_ComuneStatoNascita = value; 
			}
		}
		public string RespConserv_Provincia
		{
			get
			{
				return _RespConserv_Provincia;
			}
			set
			{
				_RespConserv_Provincia = value; 
			}
		}
		public DateTime? RespConserv_DataNascita
		{
			get
			{
				return _RespConserv_DataNascita;
			}
			set
			{
				_RespConserv_DataNascita = value; 
			}
		}

		/// <summary>
		/// Shares the field with RespConserv_DataNascita through the same BranotorConvert pair as
		/// the TitContab wrapper. A text value that converts to null stores null here, which
		/// AddParameters then sends as DBNull.
		/// </summary>
		public String RespConserv_DataNascita_Str
		{
			get
			{
				return BranotorConvert.ToDataString(_RespConserv_DataNascita);
			}
			set
			{
				_RespConserv_DataNascita = BranotorConvert.ToDatetimeOrNull(value);
			}	
		}
		public string RespConserv_Denominazione
		{
			get
			{
				return _RespConserv_Denominazione;
			}
			set
			{
				_RespConserv_Denominazione = value; 
			}
		}
		public string RespConserv_DomFisc_ComuneStato
		{
			get
			{
				return _RespConserv_DomFisc_ComuneStato;
			}
			set
			{
				_RespConserv_DomFisc_ComuneStato = value; 
			}
		}
		public string RespConserv_DomFisc_Provincia
		{
			get
			{
				return _RespConserv_DomFisc_Provincia;
			}
			set
			{
				_RespConserv_DomFisc_Provincia = value; 
			}
		}
		public string RespConserv_DomFisc_FrazVia
		{
			get
			{
				return _RespConserv_DomFisc_FrazVia;
			}
			set
			{
				_RespConserv_DomFisc_FrazVia = value; 
			}
		}
		public string RespConserv_DomFisc_NumCivico
		{
			get
			{
				return _RespConserv_DomFisc_NumCivico;
			}
			set
			{
				_RespConserv_DomFisc_NumCivico = value; 
			}
		}
		public string RespConserv_DomFisc_Cap
		{
			get
			{
				return _RespConserv_DomFisc_Cap;
			}
			set
			{
				_RespConserv_DomFisc_Cap = value; 
			}
		}
		public string DatiTrasm_SoggettoObbTrasm
		{
			get
			{
				return _DatiTrasm_SoggettoObbTrasm;
			}
			set
			{
				_DatiTrasm_SoggettoObbTrasm = value; 
			}
		}
		public string IntermediarioTrasm_Usato
		{
			get
			{
				return _IntermediarioTrasm_Usato;
			}
			set
			{
				_IntermediarioTrasm_Usato = value; 
			}
		}
		public string IntermediarioTrasm_CodFisc
		{
			get
			{
				return _IntermediarioTrasm_CodFisc;
			}
			set
			{
				_IntermediarioTrasm_CodFisc = value; 
			}
		}
		public string IntermediarioTrasm_NumIscrCaf
		{
			get
			{
				return _IntermediarioTrasm_NumIscrCaf;
			}
			set
			{
				_IntermediarioTrasm_NumIscrCaf = value; 
			}
		}
		public short? IntermediarioTrasm_ImpegnoTrasm
		{
			get
			{
				return _IntermediarioTrasm_ImpegnoTrasm;
			}
			set
			{
				_IntermediarioTrasm_ImpegnoTrasm = value; 
			}
		}
		public DateTime? IntermediarioTrasm_DataImpegno
		{
			get
			{
				return _IntermediarioTrasm_DataImpegno;
			}
			set
			{
				_IntermediarioTrasm_DataImpegno = value; 
			}
		}

		/// <summary>
		/// Text view of _IntermediarioTrasm_DataImpegno with the same conversion rules as the other
		/// _Str wrappers. It is listed in ColumnsFix, not in Columns.
		/// </summary>
		public String IntermediarioTrasm_DataImpegno_Str
		{
			get
			{
				return BranotorConvert.ToDataString(_IntermediarioTrasm_DataImpegno);
			}
			set
			{
				_IntermediarioTrasm_DataImpegno = BranotorConvert.ToDatetimeOrNull(value);
			}	
		}
		public string LuogoCons_ComuneStato
		{
			get
			{
				return _LuogoCons_ComuneStato;
			}
			set
			{
				_LuogoCons_ComuneStato = value; 
			}
		}
		public string LuogoCons_Provincia
		{
			get
			{
				return _LuogoCons_Provincia;
			}
			set
			{
				_LuogoCons_Provincia = value; 
			}
		}
		public string LuogoCons_FrazVia
		{
			get
			{
				return _LuogoCons_FrazVia;
			}
			set
			{
				_LuogoCons_FrazVia = value; 
			}
		}
		public string LuogoCons_NumCivico
		{
			get
			{
				return _LuogoCons_NumCivico;
			}
			set
			{
				_LuogoCons_NumCivico = value; 
			}
		}
		public string LuogoCons_Cap
		{
			get
			{
				return _LuogoCons_Cap;
			}
			set
			{
				_LuogoCons_Cap = value; 
			}
		}
		public string TitContab_PartitaIva
		{
			get
			{
				return _TitContab_PartitaIva;
			}
			set
			{
				_TitContab_PartitaIva = value; 
			}
		}
		/// <summary>
		/// Non-nullable view of the birth date for callers that cannot handle DateTime?. It is
		/// read-only and never changes the field.
		/// </summary>
		public DateTime NN_TitContab_DataNascita
		{
			get
			{
				try
				{
					// Convert.ToDateTime receives the boxed nullable. A stored date comes back
					// unchanged, for example the constructor default of 1 January 1900.
					return Convert.ToDateTime(_TitContab_DataNascita);
				}
				catch
				{
					// Fallback used only when Convert.ToDateTime throws. The value matches the
					// constructor's default date, so a caller sees the same value whether the
					// entity was never filled in or the conversion failed.
					return new DateTime(1900,1,1);
				}
			}
		}
		public DateTime NN_RespConserv_DataNascita
		{
			get
			{
				try
				{
					return Convert.ToDateTime(_RespConserv_DataNascita);
				}
				catch
				{
					return new DateTime(1900,1,1);
				}
			}
		}
		/// <summary>
		/// Non-nullable view of the short field. Either a conversion failure or a stored 0, the
		/// constructor default, yields 0, so the two cannot be told apart here.
		/// </summary>
		public short NN_IntermediarioTrasm_ImpegnoTrasm
		{
			get
			{
				try
				{
					// Convert.ToInt16 gets the boxed short? value. A stored value such as 3 passes
					// through unchanged, since it already fits in a short.
					return Convert.ToInt16(_IntermediarioTrasm_ImpegnoTrasm);
				}
				catch
				{
					return 0;
				}
			}
		}
		public DateTime NN_IntermediarioTrasm_DataImpegno
		{
			get
			{
				try
				{
					return Convert.ToDateTime(_IntermediarioTrasm_DataImpegno);
				}
				catch
				{
					return new DateTime(1900,1,1);
				}
			}
		}
		/// <summary>
		/// Public so that code outside the class can mark an entity as already stored or as new.
		/// Setting it by hand changes what Save will execute.
		/// </summary>
		public bool IsNew
		{
			get
			{
				return _IsNew;
			}
			set
			{
				_IsNew = value;
			}
		}

		#endregion
		#region constructors
		
		/// <summary>
		/// Builds a new, unsaved entity. Strings start empty instead of null, so AddParameters
		/// sends empty text rather than DBNull for them. Only Codice is left null.
		/// </summary>
		public AS_ImprontaInf_AnagrafiDitte()
		{
			// Set first so that an entity made here always inserts on its first Save.
			// GetByReaderRow later flips this to false for rows read from the database.
			_IsNew = true;
			
			_Descrizione = "";
			_TitContab_CodFiscale = "";
			// Single-character defaults for the TipoSoggetto and Sesso columns. They fit the
			// 1-character limit Verifica enforces, so a fresh entity passes validation without
			// changes.
			_TitContab_TipoSoggetto = "F";
			_TitContab_Cognome = "";
			_TitContab_Nome = "";
			_TitContab_Sesso = "M";
			_TitContab_ComuneStatoNascita = "";
			_TitContab_Provincia = "";
			// The text is parsed with the it-IT culture, which reads it as day/month/year. With
			// day 01 and month 01 the result is 1 January 1900 either way. The culture only
			// matters if the literal is ever changed.
			_TitContab_DataNascita = Convert.ToDateTime("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
			_TitContab_Denominazione = "";
			_TitContab_DomFisc_ComuneStato = "";
			_TitContab_DomFisc_Provincia = "";
			_TitContab_DomFisc_FrazVia = "";
			_TitContab_DomFisc_NumCivico = "";
			_TitContab_DomFisc_Cap = "";
			_TitContab_FatturazioneElettronica = "N";
			_RespConserv_CodFiscale = "";
			_RespConserv_TipoSoggetto = "F";
			_RespConserv_Cognome = "";
			_RespConserv_Nome = "";
			_RespConserv_Sesso = "M";
			_RespConserv_ComuneStatoNascita = "";
			_RespConserv_Provincia = "";
			_RespConserv_DataNascita = Convert.ToDateTime("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
			_RespConserv_Denominazione = "";
			_RespConserv_DomFisc_ComuneStato = "";
			_RespConserv_DomFisc_Provincia = "";
			_RespConserv_DomFisc_FrazVia = "";
			_RespConserv_DomFisc_NumCivico = "";
			_RespConserv_DomFisc_Cap = "";
			_DatiTrasm_SoggettoObbTrasm = "";
			_IntermediarioTrasm_Usato = "N";
			_IntermediarioTrasm_CodFisc = "";
			// Stored as text "0", not as a number. One character is within the 5-character limit
			// Verifica checks for this field.
			_IntermediarioTrasm_NumIscrCaf = "0";
			// Zero, not null, so AddParameters sends SmallInt 0 instead of DBNull for a new
			// entity.
			_IntermediarioTrasm_ImpegnoTrasm = 0;
			_IntermediarioTrasm_DataImpegno = Convert.ToDateTime("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
			_LuogoCons_ComuneStato = "";
			_LuogoCons_Provincia = "";
			_LuogoCons_FrazVia = "";
			_LuogoCons_NumCivico = "";
			_LuogoCons_Cap = "";
			_TitContab_PartitaIva = "";
		}
		#endregion

		#region Metodi di ricerca statici
		
		/// <summary>
		/// Turns the current reader row into an entity. Each column is looked up by name, so the
		/// reader must expose every column listed here or the lookup throws, and GetByDataReader
		/// then wraps that error. Columns that hold DBNull are skipped, so the entity keeps the
		/// constructor default. For example, a NULL TitContab_Cognome reads back as "", and a NULL
		/// TitContab_DataNascita reads back as 1 January 1900, not null.
		/// </summary>
		private static AS_ImprontaInf_AnagrafiDitte GetByReaderRow(SqlDataReader rd)
		{
			AS_ImprontaInf_AnagrafiDitte entity = new AS_ImprontaInf_AnagrafiDitte();
			// Codice has no constructor default. A NULL key column therefore leaves the property
			// null, and a later Update or Delete would bind DBNull for @Codice.
			if (rd["Codice"] != System.DBNull.Value) entity.Codice = Convert.ToString(rd["Codice"]);
			if (rd["Descrizione"] != System.DBNull.Value) entity.Descrizione = Convert.ToString(rd["Descrizione"]);
			if (rd["TitContab_CodFiscale"] != System.DBNull.Value) entity.TitContab_CodFiscale = Convert.ToString(rd["TitContab_CodFiscale"]);
			if (rd["TitContab_TipoSoggetto"] != System.DBNull.Value) entity.TitContab_TipoSoggetto = Convert.ToString(rd["TitContab_TipoSoggetto"]);
			if (rd["TitContab_Cognome"] != System.DBNull.Value) entity.TitContab_Cognome = Convert.ToString(rd["TitContab_Cognome"]);
			if (rd["TitContab_Nome"] != System.DBNull.Value) entity.TitContab_Nome = Convert.ToString(rd["TitContab_Nome"]);
			if (rd["TitContab_Sesso"] != System.DBNull.Value) entity.TitContab_Sesso = Convert.ToString(rd["TitContab_Sesso"]);
			if (rd["TitContab_ComuneStatoNascita"] != System.DBNull.Value) entity.TitContab_ComuneStatoNascita = Convert.ToString(rd["TitContab_ComuneStatoNascita"]);
			if (rd["TitContab_Provincia"] != System.DBNull.Value) entity.TitContab_Provincia = Convert.ToString(rd["TitContab_Provincia"]);
			// Date columns go through Convert.ToDateTime, which passes a DateTime value from the
			// reader straight into the nullable property.
			if (rd["TitContab_DataNascita"] != System.DBNull.Value) entity.TitContab_DataNascita = Convert.ToDateTime(rd["TitContab_DataNascita"]);
			if (rd["TitContab_Denominazione"] != System.DBNull.Value) entity.TitContab_Denominazione = Convert.ToString(rd["TitContab_Denominazione"]);
			if (rd["TitContab_DomFisc_ComuneStato"] != System.DBNull.Value) entity.TitContab_DomFisc_ComuneStato = Convert.ToString(rd["TitContab_DomFisc_ComuneStato"]);
			if (rd["TitContab_DomFisc_Provincia"] != System.DBNull.Value) entity.TitContab_DomFisc_Provincia = Convert.ToString(rd["TitContab_DomFisc_Provincia"]);
			if (rd["TitContab_DomFisc_FrazVia"] != System.DBNull.Value) entity.TitContab_DomFisc_FrazVia = Convert.ToString(rd["TitContab_DomFisc_FrazVia"]);
			if (rd["TitContab_DomFisc_NumCivico"] != System.DBNull.Value) entity.TitContab_DomFisc_NumCivico = Convert.ToString(rd["TitContab_DomFisc_NumCivico"]);
			if (rd["TitContab_DomFisc_Cap"] != System.DBNull.Value) entity.TitContab_DomFisc_Cap = Convert.ToString(rd["TitContab_DomFisc_Cap"]);
			if (rd["TitContab_FatturazioneElettronica"] != System.DBNull.Value) entity.TitContab_FatturazioneElettronica = Convert.ToString(rd["TitContab_FatturazioneElettronica"]);
			if (rd["RespConserv_CodFiscale"] != System.DBNull.Value) entity.RespConserv_CodFiscale = Convert.ToString(rd["RespConserv_CodFiscale"]);
			if (rd["RespConserv_TipoSoggetto"] != System.DBNull.Value) entity.RespConserv_TipoSoggetto = Convert.ToString(rd["RespConserv_TipoSoggetto"]);
			if (rd["RespConserv_Cognome"] != System.DBNull.Value) entity.RespConserv_Cognome = Convert.ToString(rd["RespConserv_Cognome"]);
			if (rd["RespConserv_Nome"] != System.DBNull.Value) entity.RespConserv_Nome = Convert.ToString(rd["RespConserv_Nome"]);
			if (rd["RespConserv_Sesso"] != System.DBNull.Value) entity.RespConserv_Sesso = Convert.ToString(rd["RespConserv_Sesso"]);
			if (rd["RespConserv_ComuneStatoNascita"] != System.DBNull.Value) entity.RespConserv_ComuneStatoNascita = Convert.ToString(rd["RespConserv_ComuneStatoNascita"]);
			if (rd["RespConserv_Provincia"] != System.DBNull.Value) entity.RespConserv_Provincia = Convert.ToString(rd["RespConserv_Provincia"]);
			if (rd["RespConserv_DataNascita"] != System.DBNull.Value) entity.RespConserv_DataNascita = Convert.ToDateTime(rd["RespConserv_DataNascita"]);
			if (rd["RespConserv_Denominazione"] != System.DBNull.Value) entity.RespConserv_Denominazione = Convert.ToString(rd["RespConserv_Denominazione"]);
			if (rd["RespConserv_DomFisc_ComuneStato"] != System.DBNull.Value) entity.RespConserv_DomFisc_ComuneStato = Convert.ToString(rd["RespConserv_DomFisc_ComuneStato"]);
			if (rd["RespConserv_DomFisc_Provincia"] != System.DBNull.Value) entity.RespConserv_DomFisc_Provincia = Convert.ToString(rd["RespConserv_DomFisc_Provincia"]);
			if (rd["RespConserv_DomFisc_FrazVia"] != System.DBNull.Value) entity.RespConserv_DomFisc_FrazVia = Convert.ToString(rd["RespConserv_DomFisc_FrazVia"]);
			if (rd["RespConserv_DomFisc_NumCivico"] != System.DBNull.Value) entity.RespConserv_DomFisc_NumCivico = Convert.ToString(rd["RespConserv_DomFisc_NumCivico"]);
			if (rd["RespConserv_DomFisc_Cap"] != System.DBNull.Value) entity.RespConserv_DomFisc_Cap = Convert.ToString(rd["RespConserv_DomFisc_Cap"]);
			if (rd["DatiTrasm_SoggettoObbTrasm"] != System.DBNull.Value) entity.DatiTrasm_SoggettoObbTrasm = Convert.ToString(rd["DatiTrasm_SoggettoObbTrasm"]);
			if (rd["IntermediarioTrasm_Usato"] != System.DBNull.Value) entity.IntermediarioTrasm_Usato = Convert.ToString(rd["IntermediarioTrasm_Usato"]);
			if (rd["IntermediarioTrasm_CodFisc"] != System.DBNull.Value) entity.IntermediarioTrasm_CodFisc = Convert.ToString(rd["IntermediarioTrasm_CodFisc"]);
			if (rd["IntermediarioTrasm_NumIscrCaf"] != System.DBNull.Value) entity.IntermediarioTrasm_NumIscrCaf = Convert.ToString(rd["IntermediarioTrasm_NumIscrCaf"]);
			// Convert.ToInt16 assumes the column value fits in a short, which holds for a SmallInt
			// column. A wider value outside the short range would throw an OverflowException here.
			if (rd["IntermediarioTrasm_ImpegnoTrasm"] != System.DBNull.Value) entity.IntermediarioTrasm_ImpegnoTrasm = Convert.ToInt16(rd["IntermediarioTrasm_ImpegnoTrasm"]);
			if (rd["IntermediarioTrasm_DataImpegno"] != System.DBNull.Value) entity.IntermediarioTrasm_DataImpegno = Convert.ToDateTime(rd["IntermediarioTrasm_DataImpegno"]);
			if (rd["LuogoCons_ComuneStato"] != System.DBNull.Value) entity.LuogoCons_ComuneStato = Convert.ToString(rd["LuogoCons_ComuneStato"]);
			if (rd["LuogoCons_Provincia"] != System.DBNull.Value) entity.LuogoCons_Provincia = Convert.ToString(rd["LuogoCons_Provincia"]);
			if (rd["LuogoCons_FrazVia"] != System.DBNull.Value) entity.LuogoCons_FrazVia = Convert.ToString(rd["LuogoCons_FrazVia"]);
			if (rd["LuogoCons_NumCivico"] != System.DBNull.Value) entity.LuogoCons_NumCivico = Convert.ToString(rd["LuogoCons_NumCivico"]);
			if (rd["LuogoCons_Cap"] != System.DBNull.Value) entity.LuogoCons_Cap = Convert.ToString(rd["LuogoCons_Cap"]);
			if (rd["TitContab_PartitaIva"] != System.DBNull.Value) entity.TitContab_PartitaIva = Convert.ToString(rd["TitContab_PartitaIva"]);
			// Marking the entity as stored makes a later Save run UPDATE keyed on Codice instead
			// of inserting a duplicate row.
			entity.IsNew = false;
			return entity;
		}
		/// <summary>
		/// Guards the ORDER BY text that GetAllCollection_Ord and GetAllDatatable_Ord paste into
		/// SQL. The text is split on commas, and each part must be one column name, optionally
		/// bracketed and optionally qualified by a single dot, followed by an optional ASC or DESC.
		/// For example, "Codice DESC, [Descrizione] asc" passes. "LEN(Codice)" or "Codice; x" makes
		/// the method throw an ArgumentException that quotes the whole input.
		/// </summary>
		private static string CheckColsOrder(string ColsOrder)
		{
			// Null, empty or whitespace-only input is returned unchanged, with no check, and is
			// concatenated after ORDER BY as it is.
			if (string.IsNullOrWhiteSpace(ColsOrder))
				return ColsOrder;
			// The split is on every comma, with no awareness of brackets. Each piece is checked on
			// its own, and the first failing piece stops the loop.
			foreach (string part in ColsOrder.Split(','))
			{
				// Anchored at both ends, so nothing can precede or follow the allowed shape.
				// IgnoreCase lets "asc" and "Desc" through, and the surrounding \s* allows spaces
				// left over from the comma split. Identifiers must start with a letter or
				// underscore, so "1col" is rejected.
				if (!Regex.IsMatch(part, @"^\s*\[?[A-Za-z_][A-Za-z0-9_]*\]?(\.\[?[A-Za-z_][A-Za-z0-9_]*\]?)?(\s+(ASC|DESC))?\s*$", RegexOptions.IgnoreCase))
					throw new ArgumentException("Ordinamento non valido: " + ColsOrder);
			}
			return ColsOrder;
		}
        // se non sai quante righe ritornerà meglio questo dei seguenti
		public static AS_ImprontaInf_AnagrafiDitte_Collection GetAllCollection()
		{
			// Every row of the table, with no filter and no ordering, turned into entities through
			// GetByReaderRow.
			return  GetByDataReader(new SqlCommand("SELECT * FROM AS_ImprontaInf_AnagrafiDitte "));
		}
		public static AS_ImprontaInf_AnagrafiDitte_Collection GetAllCollection_Ord(string ColsOrder)
		{
			// The sort text is validated by CheckColsOrder before it reaches the SQL. An invalid
			// list throws an ArgumentException before any connection is opened.
			return  GetByDataReader(new SqlCommand("SELECT * FROM AS_ImprontaInf_AnagrafiDitte ORDER BY " + CheckColsOrder(ColsOrder) + " "));
		}
		// quando ti aspetti molti record meglio usare questo perchè è più performante
		public static DataTable GetAllDatatable()
		{
			return BranotorSql.ExecuteReader("SELECT * FROM AS_ImprontaInf_AnagrafiDitte");
		}
		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
            // Same validation as GetAllCollection_Ord, but the rows come back as a DataTable from
            // BranotorSql. They do not pass through GetByReaderRow, so the constructor defaults
            // are not applied to them.
            return BranotorSql.ExecuteReader("SELECT * FROM AS_ImprontaInf_AnagrafiDitte ORDER BY " + CheckColsOrder(ColsOrder) + " ");
 

		}
 
		//quando vuoi tu ha un ritorno a piacere
		public static AS_ImprontaInf_AnagrafiDitte_Collection GetByDataReader(SqlCommand cmd)
		{
			// The collection is created before the connection opens, so a query with no rows
			// returns it empty rather than null.
			AS_ImprontaInf_AnagrafiDitte_Collection coll = new AS_ImprontaInf_AnagrafiDitte_Collection();
			// The connection string comes from BranotorSql. Any connection the caller had set on
			// cmd is replaced on the next line.
			SqlConnection connection = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = connection;
			// The connection is opened before the try block. A failure while opening propagates as
			// it is, without the wrapping that the catch blocks below apply.
			connection.Open();
			bool bPrimaRiga = true;  // per EF
			try
			{
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
					// The flag makes the paging total be read only once, from the first row,
					// rather than on every row.
					if (bPrimaRiga)   // per EF
					{
						bPrimaRiga = false;
						// Reads a totaleRigheQuery column if the query supplies one. The cast is
						// an unboxing, so only an int value works. A missing column or a value of
						// another type throws, the empty catch swallows it, and
						// TotaleRighePerPaginazione is left untouched.
						try{ coll.TotaleRighePerPaginazione = (int) rd["totaleRigheQuery"];}catch{}
					}	
					// Rows are added in reader order, so any ORDER BY in the command's SQL carries
					// through to the collection.
					coll.Add(GetByReaderRow(rd));
				}
			}
			catch (SqlException ex)
			{
				// SQL errors are rethrown as a plain Exception with the same message and the
				// SqlException kept as InnerException. Callers that want the error number must
				// look at InnerException, since catching SqlException directly will not match.
				throw new Exception(ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
			finally
			{
				// The reader is closed before the connection, and the connection is closed and
				// disposed even when reading fails. The returned entities therefore hold no open
				// resources.
				if (rd != null && !rd.IsClosed) rd.Close();
				connection.Close();
				connection.Dispose();
			}
			return  coll;
		}
		#endregion
		#region Metodi di ricerca statici aggiuntivi
		



		/// <summary>
		/// Looks up one row by its key Codice through the query class. It returns null when nothing
		/// matches, and only the first row if more than one shares the key.
		/// </summary>
		public static AS_ImprontaInf_AnagrafiDitte GetByPk(object par_Codice)
		{
            AS_ImprontaInf_AnagrafiDitte_Query qry = new AS_ImprontaInf_AnagrafiDitte_Query();
			qry.AddWhereUguale("Codice",par_Codice);
			// The query object supplies the SQL text and execution. This method only picks the
			// first element or null.
			AS_ImprontaInf_AnagrafiDitte_Collection coll = qry.GetCollection();
			if (coll.Count > 0)
				return coll[0];
			else
				return null ;

		}

 
		#endregion
 
		#region insert – update – delete
		/// <summary>
		/// Adds one named parameter per field to cmd, each named "@" plus the column name. Insert,
		/// update and delete texts bind by these names, so the order of Add calls does not matter.
		/// Calling this twice on the same command would add every name again.
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter parCodice;
			// The null check is repeated for each field. A null field becomes DBNull so that SQL
			// NULL is written, while the constructor's empty strings are written as empty text,
			// not NULL.
			if (_Codice == null)
			{
			 parCodice = new SqlParameter("@Codice", System.DBNull.Value);
			}
			else
			{
			 parCodice = new SqlParameter("@Codice", _Codice);
			}
			// The SqlDbType is set after construction so the declared type wins over inference.
			// String fields use VarChar, the three dates use DateTime and the short uses SmallInt.
			parCodice.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parCodice);
			SqlParameter parDescrizione;
			if (_Descrizione == null)
			{
			 parDescrizione = new SqlParameter("@Descrizione", System.DBNull.Value);
			}
			else
			{
			 parDescrizione = new SqlParameter("@Descrizione", _Descrizione);
			}
			parDescrizione.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parDescrizione);
			SqlParameter parTitContab_CodFiscale;
			if (_TitContab_CodFiscale == null)
			{
			 parTitContab_CodFiscale = new SqlParameter("@TitContab_CodFiscale", System.DBNull.Value);
			}
			else
			{
			 parTitContab_CodFiscale = new SqlParameter("@TitContab_CodFiscale", _TitContab_CodFiscale);
			}
			parTitContab_CodFiscale.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parTitContab_CodFiscale);
			SqlParameter parTitContab_TipoSoggetto;
			if (_TitContab_TipoSoggetto == null)
			{
			 parTitContab_TipoSoggetto = new SqlParameter("@TitContab_TipoSoggetto", System.DBNull.Value);
			}
			else
			{
			 parTitContab_TipoSoggetto = new SqlParameter("@TitContab_TipoSoggetto", _TitContab_TipoSoggetto);
			}
			parTitContab_TipoSoggetto.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parTitContab_TipoSoggetto);
			SqlParameter parTitContab_Cognome;
			if (_TitContab_Cognome == null)
			{
			 parTitContab_Cognome = new SqlParameter("@TitContab_Cognome", System.DBNull.Value);
			}
			else
			{
			 parTitContab_Cognome = new SqlParameter("@TitContab_Cognome", _TitContab_Cognome);
			}
			parTitContab_Cognome.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parTitContab_Cognome);
			SqlParameter parTitContab_Nome;
			if (_TitContab_Nome == null)
			{
			 parTitContab_Nome = new SqlParameter("@TitContab_Nome", System.DBNull.Value);
			}
			else
			{
			 parTitContab_Nome = new SqlParameter("@TitContab_Nome", _TitContab_Nome);
			}
			parTitContab_Nome.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parTitContab_Nome);
			SqlParameter parTitContab_Sesso;
			if (_TitContab_Sesso == null)
			{
			 parTitContab_Sesso = new SqlParameter("@TitContab_Sesso", System.DBNull.Value);
			}
			else
			{
			 parTitContab_Sesso = new SqlParameter("@TitContab_Sesso", _TitContab_Sesso);
			}
			parTitContab_Sesso.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parTitContab_Sesso);
			SqlParameter parTitContab_ComuneStatoNascita;
			if (_TitContab_ComuneStatoNascita == null)
			{
			 parTitContab_ComuneStatoNascita = new SqlParameter("@TitContab_ComuneStatoNascita", System.DBNull.Value);
			}
			else
			{
			 parTitContab_ComuneStatoNascita = new SqlParameter("@TitContab_ComuneStatoNascita", _TitContab_ComuneStatoNascita);
			}
			parTitContab_ComuneStatoNascita.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parTitContab_ComuneStatoNascita);
			SqlParameter parTitContab_Provincia;
			if (_TitContab_Provincia == null)
			{
			 parTitContab_Provincia = new SqlParameter("@TitContab_Provincia", System.DBNull.Value);
			}
			else
			{
			 parTitContab_Provincia = new SqlParameter("@TitContab_Provincia", _TitContab_Provincia);
			}
			parTitContab_Provincia.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parTitContab_Provincia);
			SqlParameter parTitContab_DataNascita;
			if (_TitContab_DataNascita == null)
			{
			 parTitContab_DataNascita = new SqlParameter("@TitContab_DataNascita", System.DBNull.Value);
			}
			else
			{
			 parTitContab_DataNascita = new SqlParameter("@TitContab_DataNascita", _TitContab_DataNascita);
			}
			// A date that is not null goes as SQL DateTime. The constructor default of 1 January
			// 1900 is within its range, so a fresh entity writes that date.
			parTitContab_DataNascita.SqlDbType = System.Data.SqlDbType.DateTime;
			cmd.Parameters.Add(parTitContab_DataNascita);
			SqlParameter parTitContab_Denominazione;
			if (_TitContab_Denominazione == null)
			{
			 parTitContab_Denominazione = new SqlParameter("@TitContab_Denominazione", System.DBNull.Value);
			}
			else
			{
			 parTitContab_Denominazione = new SqlParameter("@TitContab_Denominazione", _TitContab_Denominazione);
			}
			parTitContab_Denominazione.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parTitContab_Denominazione);
			SqlParameter parTitContab_DomFisc_ComuneStato;
			if (_TitContab_DomFisc_ComuneStato == null)
			{
			 parTitContab_DomFisc_ComuneStato = new SqlParameter("@TitContab_DomFisc_ComuneStato", System.DBNull.Value);
			}
			else
			{
			 parTitContab_DomFisc_ComuneStato = new SqlParameter("@TitContab_DomFisc_ComuneStato", _TitContab_DomFisc_ComuneStato);
			}
			parTitContab_DomFisc_ComuneStato.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parTitContab_DomFisc_ComuneStato);
			SqlParameter parTitContab_DomFisc_Provincia;
			if (_TitContab_DomFisc_Provincia == null)
			{
			 parTitContab_DomFisc_Provincia = new SqlParameter("@TitContab_DomFisc_Provincia", System.DBNull.Value);
			}
			else
			{
			 parTitContab_DomFisc_Provincia = new SqlParameter("@TitContab_DomFisc_Provincia", _TitContab_DomFisc_Provincia);
			}
			parTitContab_DomFisc_Provincia.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parTitContab_DomFisc_Provincia);
			SqlParameter parTitContab_DomFisc_FrazVia;
			if (_TitContab_DomFisc_FrazVia == null)
			{
			 parTitContab_DomFisc_FrazVia = new SqlParameter("@TitContab_DomFisc_FrazVia", System.DBNull.Value);
			}
			else
			{
			 parTitContab_DomFisc_FrazVia = new SqlParameter("@TitContab_DomFisc_FrazVia", _TitContab_DomFisc_FrazVia);
			}
			parTitContab_DomFisc_FrazVia.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parTitContab_DomFisc_FrazVia);
			SqlParameter parTitContab_DomFisc_NumCivico;
			if (_TitContab_DomFisc_NumCivico == null)
			{
			 parTitContab_DomFisc_NumCivico = new SqlParameter("@TitContab_DomFisc_NumCivico", System.DBNull.Value);
			}
			else
			{
			 parTitContab_DomFisc_NumCivico = new SqlParameter("@TitContab_DomFisc_NumCivico", _TitContab_DomFisc_NumCivico);
			}
			parTitContab_DomFisc_NumCivico.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parTitContab_DomFisc_NumCivico);
			SqlParameter parTitContab_DomFisc_Cap;
			if (_TitContab_DomFisc_Cap == null)
			{
			 parTitContab_DomFisc_Cap = new SqlParameter("@TitContab_DomFisc_Cap", System.DBNull.Value);
			}
			else
			{
			 parTitContab_DomFisc_Cap = new SqlParameter("@TitContab_DomFisc_Cap", _TitContab_DomFisc_Cap);
			}
			parTitContab_DomFisc_Cap.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parTitContab_DomFisc_Cap);
			SqlParameter parTitContab_FatturazioneElettronica;
			if (_TitContab_FatturazioneElettronica == null)
			{
			 parTitContab_FatturazioneElettronica = new SqlParameter("@TitContab_FatturazioneElettronica", System.DBNull.Value);
			}
			else
			{
			 parTitContab_FatturazioneElettronica = new SqlParameter("@TitContab_FatturazioneElettronica", _TitContab_FatturazioneElettronica);
			}
			parTitContab_FatturazioneElettronica.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parTitContab_FatturazioneElettronica);
			SqlParameter parRespConserv_CodFiscale;
			if (_RespConserv_CodFiscale == null)
			{
			 parRespConserv_CodFiscale = new SqlParameter("@RespConserv_CodFiscale", System.DBNull.Value);
			}
			else
			{
			 parRespConserv_CodFiscale = new SqlParameter("@RespConserv_CodFiscale", _RespConserv_CodFiscale);
			}
			parRespConserv_CodFiscale.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parRespConserv_CodFiscale);
			SqlParameter parRespConserv_TipoSoggetto;
			if (_RespConserv_TipoSoggetto == null)
			{
			 parRespConserv_TipoSoggetto = new SqlParameter("@RespConserv_TipoSoggetto", System.DBNull.Value);
			}
			else
			{
			 parRespConserv_TipoSoggetto = new SqlParameter("@RespConserv_TipoSoggetto", _RespConserv_TipoSoggetto);
			}
			parRespConserv_TipoSoggetto.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parRespConserv_TipoSoggetto);
			SqlParameter parRespConserv_Cognome;
			if (_RespConserv_Cognome == null)
			{
			 parRespConserv_Cognome = new SqlParameter("@RespConserv_Cognome", System.DBNull.Value);
			}
			else
			{
			 parRespConserv_Cognome = new SqlParameter("@RespConserv_Cognome", _RespConserv_Cognome);
			}
			parRespConserv_Cognome.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parRespConserv_Cognome);
			SqlParameter parRespConserv_Nome;
			if (_RespConserv_Nome == null)
			{
			 parRespConserv_Nome = new SqlParameter("@RespConserv_Nome", System.DBNull.Value);
			}
			else
			{
			 parRespConserv_Nome = new SqlParameter("@RespConserv_Nome", _RespConserv_Nome);
			}
			parRespConserv_Nome.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parRespConserv_Nome);
			SqlParameter parRespConserv_Sesso;
			if (_RespConserv_Sesso == null)
			{
			 parRespConserv_Sesso = new SqlParameter("@RespConserv_Sesso", System.DBNull.Value);
			}
			else
			{
			 parRespConserv_Sesso = new SqlParameter("@RespConserv_Sesso", _RespConserv_Sesso);
			}
			parRespConserv_Sesso.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parRespConserv_Sesso);
			SqlParameter parRespConserv_ComuneStatoNascita;
			if (_RespConserv_ComuneStatoNascita == null)
			{
			 parRespConserv_ComuneStatoNascita = new SqlParameter("@RespConserv_ComuneStatoNascita", System.DBNull.Value);
			}
			else
			{
			 parRespConserv_ComuneStatoNascita = new SqlParameter("@RespConserv_ComuneStatoNascita", _RespConserv_ComuneStatoNascita);
			}
			parRespConserv_ComuneStatoNascita.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parRespConserv_ComuneStatoNascita);
			SqlParameter parRespConserv_Provincia;
			if (_RespConserv_Provincia == null)
			{
			 parRespConserv_Provincia = new SqlParameter("@RespConserv_Provincia", System.DBNull.Value);
			}
			else
			{
			 parRespConserv_Provincia = new SqlParameter("@RespConserv_Provincia", _RespConserv_Provincia);
			}
			parRespConserv_Provincia.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parRespConserv_Provincia);
			SqlParameter parRespConserv_DataNascita;
			if (_RespConserv_DataNascita == null)
			{
			 parRespConserv_DataNascita = new SqlParameter("@RespConserv_DataNascita", System.DBNull.Value);
			}
			else
			{
			 parRespConserv_DataNascita = new SqlParameter("@RespConserv_DataNascita", _RespConserv_DataNascita);
			}
			parRespConserv_DataNascita.SqlDbType = System.Data.SqlDbType.DateTime;
			cmd.Parameters.Add(parRespConserv_DataNascita);
			SqlParameter parRespConserv_Denominazione;
			if (_RespConserv_Denominazione == null)
			{
			 parRespConserv_Denominazione = new SqlParameter("@RespConserv_Denominazione", System.DBNull.Value);
			}
			else
			{
			 parRespConserv_Denominazione = new SqlParameter("@RespConserv_Denominazione", _RespConserv_Denominazione);
			}
			parRespConserv_Denominazione.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parRespConserv_Denominazione);
			SqlParameter parRespConserv_DomFisc_ComuneStato;
			if (_RespConserv_DomFisc_ComuneStato == null)
			{
			 parRespConserv_DomFisc_ComuneStato = new SqlParameter("@RespConserv_DomFisc_ComuneStato", System.DBNull.Value);
			}
			else
			{
			 parRespConserv_DomFisc_ComuneStato = new SqlParameter("@RespConserv_DomFisc_ComuneStato", _RespConserv_DomFisc_ComuneStato);
			}
			parRespConserv_DomFisc_ComuneStato.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parRespConserv_DomFisc_ComuneStato);
			SqlParameter parRespConserv_DomFisc_Provincia;
			if (_RespConserv_DomFisc_Provincia == null)
			{
			 parRespConserv_DomFisc_Provincia = new SqlParameter("@RespConserv_DomFisc_Provincia", System.DBNull.Value);
			}
			else
			{
			 parRespConserv_DomFisc_Provincia = new SqlParameter("@RespConserv_DomFisc_Provincia", _RespConserv_DomFisc_Provincia);
			}
			parRespConserv_DomFisc_Provincia.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parRespConserv_DomFisc_Provincia);
			SqlParameter parRespConserv_DomFisc_FrazVia;
			if (_RespConserv_DomFisc_FrazVia == null)
			{
			 parRespConserv_DomFisc_FrazVia = new SqlParameter("@RespConserv_DomFisc_FrazVia", System.DBNull.Value);
			}
			else
			{
			 parRespConserv_DomFisc_FrazVia = new SqlParameter("@RespConserv_DomFisc_FrazVia", _RespConserv_DomFisc_FrazVia);
			}
			parRespConserv_DomFisc_FrazVia.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parRespConserv_DomFisc_FrazVia);
			SqlParameter parRespConserv_DomFisc_NumCivico;
			if (_RespConserv_DomFisc_NumCivico == null)
			{
			 parRespConserv_DomFisc_NumCivico = new SqlParameter("@RespConserv_DomFisc_NumCivico", System.DBNull.Value);
			}
			else
			{
			 parRespConserv_DomFisc_NumCivico = new SqlParameter("@RespConserv_DomFisc_NumCivico", _RespConserv_DomFisc_NumCivico);
			}
			parRespConserv_DomFisc_NumCivico.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parRespConserv_DomFisc_NumCivico);
			SqlParameter parRespConserv_DomFisc_Cap;
			if (_RespConserv_DomFisc_Cap == null)
			{
			 parRespConserv_DomFisc_Cap = new SqlParameter("@RespConserv_DomFisc_Cap", System.DBNull.Value);
			}
			else
			{
			 parRespConserv_DomFisc_Cap = new SqlParameter("@RespConserv_DomFisc_Cap", _RespConserv_DomFisc_Cap);
			}
			parRespConserv_DomFisc_Cap.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parRespConserv_DomFisc_Cap);
			SqlParameter parDatiTrasm_SoggettoObbTrasm;
			if (_DatiTrasm_SoggettoObbTrasm == null)
			{
			 parDatiTrasm_SoggettoObbTrasm = new SqlParameter("@DatiTrasm_SoggettoObbTrasm", System.DBNull.Value);
			}
			else
			{
			 parDatiTrasm_SoggettoObbTrasm = new SqlParameter("@DatiTrasm_SoggettoObbTrasm", _DatiTrasm_SoggettoObbTrasm);
			}
			parDatiTrasm_SoggettoObbTrasm.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parDatiTrasm_SoggettoObbTrasm);
			SqlParameter parIntermediarioTrasm_Usato;
			if (_IntermediarioTrasm_Usato == null)
			{
			 parIntermediarioTrasm_Usato = new SqlParameter("@IntermediarioTrasm_Usato", System.DBNull.Value);
			}
			else
			{
			 parIntermediarioTrasm_Usato = new SqlParameter("@IntermediarioTrasm_Usato", _IntermediarioTrasm_Usato);
			}
			parIntermediarioTrasm_Usato.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parIntermediarioTrasm_Usato);
			SqlParameter parIntermediarioTrasm_CodFisc;
			if (_IntermediarioTrasm_CodFisc == null)
			{
			 parIntermediarioTrasm_CodFisc = new SqlParameter("@IntermediarioTrasm_CodFisc", System.DBNull.Value);
			}
			else
			{
			 parIntermediarioTrasm_CodFisc = new SqlParameter("@IntermediarioTrasm_CodFisc", _IntermediarioTrasm_CodFisc);
			}
			parIntermediarioTrasm_CodFisc.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parIntermediarioTrasm_CodFisc);
			SqlParameter parIntermediarioTrasm_NumIscrCaf;
			if (_IntermediarioTrasm_NumIscrCaf == null)
			{
			 parIntermediarioTrasm_NumIscrCaf = new SqlParameter("@IntermediarioTrasm_NumIscrCaf", System.DBNull.Value);
			}
			else
			{
			 parIntermediarioTrasm_NumIscrCaf = new SqlParameter("@IntermediarioTrasm_NumIscrCaf", _IntermediarioTrasm_NumIscrCaf);
			}
			parIntermediarioTrasm_NumIscrCaf.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parIntermediarioTrasm_NumIscrCaf);
			SqlParameter parIntermediarioTrasm_ImpegnoTrasm;
			if (_IntermediarioTrasm_ImpegnoTrasm == null)
			{
			 parIntermediarioTrasm_ImpegnoTrasm = new SqlParameter("@IntermediarioTrasm_ImpegnoTrasm", System.DBNull.Value);
			}
			else
			{
			 parIntermediarioTrasm_ImpegnoTrasm = new SqlParameter("@IntermediarioTrasm_ImpegnoTrasm", _IntermediarioTrasm_ImpegnoTrasm);
			}
			// SmallInt matches the short? field. Its null case sends DBNull, and the constructor's
			// 0 sends 0.
			parIntermediarioTrasm_ImpegnoTrasm.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(parIntermediarioTrasm_ImpegnoTrasm);
			SqlParameter parIntermediarioTrasm_DataImpegno;
			if (_IntermediarioTrasm_DataImpegno == null)
			{
			 parIntermediarioTrasm_DataImpegno = new SqlParameter("@IntermediarioTrasm_DataImpegno", System.DBNull.Value);
			}
			else
			{
			 parIntermediarioTrasm_DataImpegno = new SqlParameter("@IntermediarioTrasm_DataImpegno", _IntermediarioTrasm_DataImpegno);
			}
			parIntermediarioTrasm_DataImpegno.SqlDbType = System.Data.SqlDbType.DateTime;
			cmd.Parameters.Add(parIntermediarioTrasm_DataImpegno);
			SqlParameter parLuogoCons_ComuneStato;
			if (_LuogoCons_ComuneStato == null)
			{
			 parLuogoCons_ComuneStato = new SqlParameter("@LuogoCons_ComuneStato", System.DBNull.Value);
			}
			else
			{
			 parLuogoCons_ComuneStato = new SqlParameter("@LuogoCons_ComuneStato", _LuogoCons_ComuneStato);
			}
			parLuogoCons_ComuneStato.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parLuogoCons_ComuneStato);
			SqlParameter parLuogoCons_Provincia;
			if (_LuogoCons_Provincia == null)
			{
			 parLuogoCons_Provincia = new SqlParameter("@LuogoCons_Provincia", System.DBNull.Value);
			}
			else
			{
			 parLuogoCons_Provincia = new SqlParameter("@LuogoCons_Provincia", _LuogoCons_Provincia);
			}
			parLuogoCons_Provincia.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parLuogoCons_Provincia);
			SqlParameter parLuogoCons_FrazVia;
			if (_LuogoCons_FrazVia == null)
			{
			 parLuogoCons_FrazVia = new SqlParameter("@LuogoCons_FrazVia", System.DBNull.Value);
			}
			else
			{
			 parLuogoCons_FrazVia = new SqlParameter("@LuogoCons_FrazVia", _LuogoCons_FrazVia);
			}
			parLuogoCons_FrazVia.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parLuogoCons_FrazVia);
			SqlParameter parLuogoCons_NumCivico;
			if (_LuogoCons_NumCivico == null)
			{
			 parLuogoCons_NumCivico = new SqlParameter("@LuogoCons_NumCivico", System.DBNull.Value);
			}
			else
			{
			 parLuogoCons_NumCivico = new SqlParameter("@LuogoCons_NumCivico", _LuogoCons_NumCivico);
			}
			parLuogoCons_NumCivico.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parLuogoCons_NumCivico);
			SqlParameter parLuogoCons_Cap;
			if (_LuogoCons_Cap == null)
			{
			 parLuogoCons_Cap = new SqlParameter("@LuogoCons_Cap", System.DBNull.Value);
			}
			else
			{
			 parLuogoCons_Cap = new SqlParameter("@LuogoCons_Cap", _LuogoCons_Cap);
			}
			parLuogoCons_Cap.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parLuogoCons_Cap);
			SqlParameter parTitContab_PartitaIva;
			if (_TitContab_PartitaIva == null)
			{
			 parTitContab_PartitaIva = new SqlParameter("@TitContab_PartitaIva", System.DBNull.Value);
			}
			else
			{
			 parTitContab_PartitaIva = new SqlParameter("@TitContab_PartitaIva", _TitContab_PartitaIva);
			}
			parTitContab_PartitaIva.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parTitContab_PartitaIva);
		}
		/// <summary>
		/// Verifica runs first, so an over-long field throws before any parameter is built. The
		/// command has no connection; the caller or BranotorSql executes it.
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
			// Because validation comes before AddParameters, an over-long field throws before any
			// parameter is built.
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// Column list and VALUES list run in the same order as the fields, and each value is a
			// parameter added by AddParameters. A new column needs a field, a parameter, an entry
			// in both lists, and a line in GetByReaderRow.
			cmd.CommandText = @"INSERT INTO AS_ImprontaInf_AnagrafiDitte(Codice, Descrizione, TitContab_CodFiscale, TitContab_TipoSoggetto, TitContab_Cognome, TitContab_Nome, TitContab_Sesso, TitContab_ComuneStatoNascita, TitContab_Provincia, TitContab_DataNascita, TitContab_Denominazione, TitContab_DomFisc_ComuneStato, TitContab_DomFisc_Provincia, TitContab_DomFisc_FrazVia, TitContab_DomFisc_NumCivico, TitContab_DomFisc_Cap, TitContab_FatturazioneElettronica, RespConserv_CodFiscale, RespConserv_TipoSoggetto, RespConserv_Cognome, RespConserv_Nome, RespConserv_Sesso, RespConserv_ComuneStatoNascita, RespConserv_Provincia, RespConserv_DataNascita, RespConserv_Denominazione, RespConserv_DomFisc_ComuneStato, RespConserv_DomFisc_Provincia, RespConserv_DomFisc_FrazVia, RespConserv_DomFisc_NumCivico, RespConserv_DomFisc_Cap, DatiTrasm_SoggettoObbTrasm, IntermediarioTrasm_Usato, IntermediarioTrasm_CodFisc, IntermediarioTrasm_NumIscrCaf, IntermediarioTrasm_ImpegnoTrasm, IntermediarioTrasm_DataImpegno, LuogoCons_ComuneStato, LuogoCons_Provincia, LuogoCons_FrazVia, LuogoCons_NumCivico, LuogoCons_Cap, TitContab_PartitaIva) VALUES (@Codice, @Descrizione, @TitContab_CodFiscale, @TitContab_TipoSoggetto, @TitContab_Cognome, @TitContab_Nome, @TitContab_Sesso, @TitContab_ComuneStatoNascita, @TitContab_Provincia, @TitContab_DataNascita, @TitContab_Denominazione, @TitContab_DomFisc_ComuneStato, @TitContab_DomFisc_Provincia, @TitContab_DomFisc_FrazVia, @TitContab_DomFisc_NumCivico, @TitContab_DomFisc_Cap, @TitContab_FatturazioneElettronica, @RespConserv_CodFiscale, @RespConserv_TipoSoggetto, @RespConserv_Cognome, @RespConserv_Nome, @RespConserv_Sesso, @RespConserv_ComuneStatoNascita, @RespConserv_Provincia, @RespConserv_DataNascita, @RespConserv_Denominazione, @RespConserv_DomFisc_ComuneStato, @RespConserv_DomFisc_Provincia, @RespConserv_DomFisc_FrazVia, @RespConserv_DomFisc_NumCivico, @RespConserv_DomFisc_Cap, @DatiTrasm_SoggettoObbTrasm, @IntermediarioTrasm_Usato, @IntermediarioTrasm_CodFisc, @IntermediarioTrasm_NumIscrCaf, @IntermediarioTrasm_ImpegnoTrasm, @IntermediarioTrasm_DataImpegno, @LuogoCons_ComuneStato, @LuogoCons_Provincia, @LuogoCons_FrazVia, @LuogoCons_NumCivico, @LuogoCons_Cap, @TitContab_PartitaIva)";
			return cmd;
		}
		// Inserimento di un record
		public int Insert()
		{
			// The result is whatever BranotorSql.ExecuteNonQuery returns for the insert command.
			return  BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}
		/// <summary>
		/// Builds an UPDATE for the row whose Codice matches this entity's key. As with the insert
		/// command, no connection is attached, and Verifica runs first.
		/// </summary>
		public SqlCommand GetUpdateCommand()
		{
			// Validation precedes parameter building here too, so an over-long value never reaches
			// the database through Update.
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// Codice appears only in WHERE, never in SET, so this command cannot change the key.
			// Changing Codice on a loaded entity and then updating targets the row with the new
			// code, not the one that was read.
			cmd.CommandText = @"UPDATE AS_ImprontaInf_AnagrafiDitte SET Descrizione = @Descrizione,TitContab_CodFiscale = @TitContab_CodFiscale,TitContab_TipoSoggetto = @TitContab_TipoSoggetto,TitContab_Cognome = @TitContab_Cognome,TitContab_Nome = @TitContab_Nome,TitContab_Sesso = @TitContab_Sesso,TitContab_ComuneStatoNascita = @TitContab_ComuneStatoNascita,TitContab_Provincia = @TitContab_Provincia,TitContab_DataNascita = @TitContab_DataNascita,TitContab_Denominazione = @TitContab_Denominazione,TitContab_DomFisc_ComuneStato = @TitContab_DomFisc_ComuneStato,TitContab_DomFisc_Provincia = @TitContab_DomFisc_Provincia,TitContab_DomFisc_FrazVia = @TitContab_DomFisc_FrazVia,TitContab_DomFisc_NumCivico = @TitContab_DomFisc_NumCivico,TitContab_DomFisc_Cap = @TitContab_DomFisc_Cap,TitContab_FatturazioneElettronica = @TitContab_FatturazioneElettronica,RespConserv_CodFiscale = @RespConserv_CodFiscale,RespConserv_TipoSoggetto = @RespConserv_TipoSoggetto,RespConserv_Cognome = @RespConserv_Cognome,RespConserv_Nome = @RespConserv_Nome,RespConserv_Sesso = @RespConserv_Sesso,RespConserv_ComuneStatoNascita = @RespConserv_ComuneStatoNascita,RespConserv_Provincia = @RespConserv_Provincia,RespConserv_DataNascita = @RespConserv_DataNascita,RespConserv_Denominazione = @RespConserv_Denominazione,RespConserv_DomFisc_ComuneStato = @RespConserv_DomFisc_ComuneStato,RespConserv_DomFisc_Provincia = @RespConserv_DomFisc_Provincia,RespConserv_DomFisc_FrazVia = @RespConserv_DomFisc_FrazVia,RespConserv_DomFisc_NumCivico = @RespConserv_DomFisc_NumCivico,RespConserv_DomFisc_Cap = @RespConserv_DomFisc_Cap,DatiTrasm_SoggettoObbTrasm = @DatiTrasm_SoggettoObbTrasm,IntermediarioTrasm_Usato = @IntermediarioTrasm_Usato,IntermediarioTrasm_CodFisc = @IntermediarioTrasm_CodFisc,IntermediarioTrasm_NumIscrCaf = @IntermediarioTrasm_NumIscrCaf,IntermediarioTrasm_ImpegnoTrasm = @IntermediarioTrasm_ImpegnoTrasm,IntermediarioTrasm_DataImpegno = @IntermediarioTrasm_DataImpegno,LuogoCons_ComuneStato = @LuogoCons_ComuneStato,LuogoCons_Provincia = @LuogoCons_Provincia,LuogoCons_FrazVia = @LuogoCons_FrazVia,LuogoCons_NumCivico = @LuogoCons_NumCivico,LuogoCons_Cap = @LuogoCons_Cap,TitContab_PartitaIva = @TitContab_PartitaIva WHERE Codice = @Codice";
			return cmd;
		}

		public int Update()
		{
			// Runs GetUpdateCommand through BranotorSql and returns its result unchanged. The
			// IsNew flag is not touched.
			return  BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}
		public SqlCommand GetDeleteCommand()
		{
			// A fresh command is built here instead of calling AddParameters, so the other fields
			// play no part in a delete.
			SqlCommand cmd = new SqlCommand();
			SqlParameter parCodice;
			if (_Codice == null)
			{
			 parCodice = new SqlParameter("@Codice", System.DBNull.Value);
			}
			else
			{
			 parCodice = new SqlParameter("@Codice", _Codice);
			}
			parCodice.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parCodice);

			// The optional FROM keyword is left out. T-SQL accepts DELETE followed directly by the
			// table name.
			cmd.CommandText = "DELETE AS_ImprontaInf_AnagrafiDitte WHERE Codice = @Codice";
			return cmd;
		}
		public int Delete()
		{
			return  BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}
		/// <summary>
		/// IsNew decides the statement: constructor-made entities insert, entities read from the
		/// database update. After a successful Insert, IsNew is set to false, so a second Save
		/// updates the row.
		/// </summary>
		public void Save()
		{
			// IsNew is cleared only after Insert returns. If Insert throws, the entity stays new,
			// and a retry will try to insert again.
			if (IsNew)
			{
				this.Insert();
				IsNew = false;
			}
			else
				this.Update();
		}
		/// <summary>
		/// Returns the insert or update command without running it and without changing IsNew. A
		/// caller that executes the insert command itself must set IsNew to false, or the next Save
		/// inserts again.
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			if (IsNew)
				return this.GetInsertCommand();
			else
				return this.GetUpdateCommand();
		}
		#endregion
 
		#region verifica
		/// <summary>
		/// Checks each non-empty string field against the same limits that GetLength reports, and
		/// throws a plain Exception naming the first field that is too long. Null and empty strings
		/// are skipped, and the date and short fields are not checked. Length counts every
		/// character, spaces included, so a Provincia of "AB " (three characters) fails the
		/// 2-character limit.
		/// </summary>
		private void Verifica()
		{
			// The length check sits inside the non-empty check so that a null field never reaches
			// .Length. The rest of the fields follow the same two-step pattern.
			if (!string.IsNullOrEmpty(_Codice))
				if (_Codice.Length >20)
					throw new Exception("Campo Codice: la lunghezza eccede i 20 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Descrizione))
				if (_Descrizione.Length >20)
					throw new Exception("Campo Descrizione: la lunghezza eccede i 20 caratteri consentiti");
			if (!string.IsNullOrEmpty(_TitContab_CodFiscale))
				if (_TitContab_CodFiscale.Length >16)
					throw new Exception("Campo TitContab_CodFiscale: la lunghezza eccede i 16 caratteri consentiti");
			if (!string.IsNullOrEmpty(_TitContab_TipoSoggetto))
				if (_TitContab_TipoSoggetto.Length >1)
					throw new Exception("Campo TitContab_TipoSoggetto: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_TitContab_Cognome))
				if (_TitContab_Cognome.Length >60)
					throw new Exception("Campo TitContab_Cognome: la lunghezza eccede i 60 caratteri consentiti");
			if (!string.IsNullOrEmpty(_TitContab_Nome))
				if (_TitContab_Nome.Length >60)
					throw new Exception("Campo TitContab_Nome: la lunghezza eccede i 60 caratteri consentiti");
			if (!string.IsNullOrEmpty(_TitContab_Sesso))
				if (_TitContab_Sesso.Length >1)
					throw new Exception("Campo TitContab_Sesso: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_TitContab_ComuneStatoNascita))
				if (_TitContab_ComuneStatoNascita.Length >40)
					throw new Exception("Campo TitContab_ComuneStatoNascita: la lunghezza eccede i 40 caratteri consentiti");
			if (!string.IsNullOrEmpty(_TitContab_Provincia))
				if (_TitContab_Provincia.Length >2)
					throw new Exception("Campo TitContab_Provincia: la lunghezza eccede i 2 caratteri consentiti");
			if (!string.IsNullOrEmpty(_TitContab_Denominazione))
				if (_TitContab_Denominazione.Length >60)
					throw new Exception("Campo TitContab_Denominazione: la lunghezza eccede i 60 caratteri consentiti");
			if (!string.IsNullOrEmpty(_TitContab_DomFisc_ComuneStato))
				if (_TitContab_DomFisc_ComuneStato.Length >40)
					throw new Exception("Campo TitContab_DomFisc_ComuneStato: la lunghezza eccede i 40 caratteri consentiti");
			if (!string.IsNullOrEmpty(_TitContab_DomFisc_Provincia))
				if (_TitContab_DomFisc_Provincia.Length >2)
					throw new Exception("Campo TitContab_DomFisc_Provincia: la lunghezza eccede i 2 caratteri consentiti");
			if (!string.IsNullOrEmpty(_TitContab_DomFisc_FrazVia))
				if (_TitContab_DomFisc_FrazVia.Length >35)
					throw new Exception("Campo TitContab_DomFisc_FrazVia: la lunghezza eccede i 35 caratteri consentiti");
			if (!string.IsNullOrEmpty(_TitContab_DomFisc_NumCivico))
				if (_TitContab_DomFisc_NumCivico.Length >6)
					throw new Exception("Campo TitContab_DomFisc_NumCivico: la lunghezza eccede i 6 caratteri consentiti");
			if (!string.IsNullOrEmpty(_TitContab_DomFisc_Cap))
				if (_TitContab_DomFisc_Cap.Length >5)
					throw new Exception("Campo TitContab_DomFisc_Cap: la lunghezza eccede i 5 caratteri consentiti");
			if (!string.IsNullOrEmpty(_TitContab_FatturazioneElettronica))
				if (_TitContab_FatturazioneElettronica.Length >1)
					throw new Exception("Campo TitContab_FatturazioneElettronica: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_RespConserv_CodFiscale))
				if (_RespConserv_CodFiscale.Length >16)
					throw new Exception("Campo RespConserv_CodFiscale: la lunghezza eccede i 16 caratteri consentiti");
			if (!string.IsNullOrEmpty(_RespConserv_TipoSoggetto))
				if (_RespConserv_TipoSoggetto.Length >1)
					throw new Exception("Campo RespConserv_TipoSoggetto: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_RespConserv_Cognome))
				if (_RespConserv_Cognome.Length >60)
					throw new Exception("Campo RespConserv_Cognome: la lunghezza eccede i 60 caratteri consentiti");
			if (!string.IsNullOrEmpty(_RespConserv_Nome))
				if (_RespConserv_Nome.Length >60)
					throw new Exception("Campo RespConserv_Nome: la lunghezza eccede i 60 caratteri consentiti");
			if (!string.IsNullOrEmpty(_RespConserv_Sesso))
				if (_RespConserv_Sesso.Length >1)
					throw new Exception("Campo RespConserv_Sesso: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_RespConserv_ComuneStatoNascita))
				if (_RespConserv_ComuneStatoNascita.Length >40)
					throw new Exception("Campo RespConserv_ComuneStatoNascita: la lunghezza eccede i 40 caratteri consentiti");
			if (!string.IsNullOrEmpty(_RespConserv_Provincia))
				if (_RespConserv_Provincia.Length >2)
					throw new Exception("Campo RespConserv_Provincia: la lunghezza eccede i 2 caratteri consentiti");
			if (!string.IsNullOrEmpty(_RespConserv_Denominazione))
				if (_RespConserv_Denominazione.Length >60)
					throw new Exception("Campo RespConserv_Denominazione: la lunghezza eccede i 60 caratteri consentiti");
			if (!string.IsNullOrEmpty(_RespConserv_DomFisc_ComuneStato))
				if (_RespConserv_DomFisc_ComuneStato.Length >40)
					throw new Exception("Campo RespConserv_DomFisc_ComuneStato: la lunghezza eccede i 40 caratteri consentiti");
			if (!string.IsNullOrEmpty(_RespConserv_DomFisc_Provincia))
				if (_RespConserv_DomFisc_Provincia.Length >2)
					throw new Exception("Campo RespConserv_DomFisc_Provincia: la lunghezza eccede i 2 caratteri consentiti");
			if (!string.IsNullOrEmpty(_RespConserv_DomFisc_FrazVia))
				if (_RespConserv_DomFisc_FrazVia.Length >35)
					throw new Exception("Campo RespConserv_DomFisc_FrazVia: la lunghezza eccede i 35 caratteri consentiti");
			if (!string.IsNullOrEmpty(_RespConserv_DomFisc_NumCivico))
				if (_RespConserv_DomFisc_NumCivico.Length >6)
					throw new Exception("Campo RespConserv_DomFisc_NumCivico: la lunghezza eccede i 6 caratteri consentiti");
			if (!string.IsNullOrEmpty(_RespConserv_DomFisc_Cap))
				if (_RespConserv_DomFisc_Cap.Length >5)
					throw new Exception("Campo RespConserv_DomFisc_Cap: la lunghezza eccede i 5 caratteri consentiti");
			if (!string.IsNullOrEmpty(_DatiTrasm_SoggettoObbTrasm))
				if (_DatiTrasm_SoggettoObbTrasm.Length >16)
					throw new Exception("Campo DatiTrasm_SoggettoObbTrasm: la lunghezza eccede i 16 caratteri consentiti");
			if (!string.IsNullOrEmpty(_IntermediarioTrasm_Usato))
				if (_IntermediarioTrasm_Usato.Length >1)
					throw new Exception("Campo IntermediarioTrasm_Usato: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_IntermediarioTrasm_CodFisc))
				if (_IntermediarioTrasm_CodFisc.Length >16)
					throw new Exception("Campo IntermediarioTrasm_CodFisc: la lunghezza eccede i 16 caratteri consentiti");
			if (!string.IsNullOrEmpty(_IntermediarioTrasm_NumIscrCaf))
				if (_IntermediarioTrasm_NumIscrCaf.Length >5)
					throw new Exception("Campo IntermediarioTrasm_NumIscrCaf: la lunghezza eccede i 5 caratteri consentiti");
			if (!string.IsNullOrEmpty(_LuogoCons_ComuneStato))
				if (_LuogoCons_ComuneStato.Length >40)
					throw new Exception("Campo LuogoCons_ComuneStato: la lunghezza eccede i 40 caratteri consentiti");
			if (!string.IsNullOrEmpty(_LuogoCons_Provincia))
				if (_LuogoCons_Provincia.Length >2)
					throw new Exception("Campo LuogoCons_Provincia: la lunghezza eccede i 2 caratteri consentiti");
			if (!string.IsNullOrEmpty(_LuogoCons_FrazVia))
				if (_LuogoCons_FrazVia.Length >35)
					throw new Exception("Campo LuogoCons_FrazVia: la lunghezza eccede i 35 caratteri consentiti");
			if (!string.IsNullOrEmpty(_LuogoCons_NumCivico))
				if (_LuogoCons_NumCivico.Length >6)
					throw new Exception("Campo LuogoCons_NumCivico: la lunghezza eccede i 6 caratteri consentiti");
			if (!string.IsNullOrEmpty(_LuogoCons_Cap))
				if (_LuogoCons_Cap.Length >5)
					throw new Exception("Campo LuogoCons_Cap: la lunghezza eccede i 5 caratteri consentiti");
			// Last check in the chain. Fields are checked in declaration order, so when several
			// are too long only the earliest one is reported.
			if (!string.IsNullOrEmpty(_TitContab_PartitaIva))
				if (_TitContab_PartitaIva.Length >16)
					throw new Exception("Campo TitContab_PartitaIva: la lunghezza eccede i 16 caratteri consentiti");
		}
		#endregion
		#region Get Length

		/// <summary>
		/// Returns the maximum text length for a column name, using the same limits as Verifica, so
		/// that callers can set input sizes. The match is exact and case-sensitive. The date and
		/// short columns, along with any unknown name, fall through to -1.
		/// </summary>
		public static int GetLength(string campo)
		{
		// The branches are tested one after another until the first exact match. "codice" in lower
		// case matches none of them and returns -1.
		if (campo == "Codice")
		{
			return 20;
		}
		else if (campo == "Descrizione")
		{
			return 20;
		}
		else if (campo == "TitContab_CodFiscale")
		{
			return 16;
		}
		else if (campo == "TitContab_TipoSoggetto")
		{
			return 1;
		}
		else if (campo == "TitContab_Cognome")
		{
			return 60;
		}
		else if (campo == "TitContab_Nome")
		{
			return 60;
		}
		else if (campo == "TitContab_Sesso")
		{
			return 1;
		}
		else if (campo == "TitContab_ComuneStatoNascita")
		{
			return 40;
		}
		else if (campo == "TitContab_Provincia")
		{
			return 2;
		}
		else if (campo == "TitContab_Denominazione")
		{
			return 60;
		}
		else if (campo == "TitContab_DomFisc_ComuneStato")
		{
			return 40;
		}
		else if (campo == "TitContab_DomFisc_Provincia")
		{
			return 2;
		}
		else if (campo == "TitContab_DomFisc_FrazVia")
		{
			return 35;
		}
		else if (campo == "TitContab_DomFisc_NumCivico")
		{
			return 6;
		}
		else if (campo == "TitContab_DomFisc_Cap")
		{
			return 5;
		}
		else if (campo == "TitContab_FatturazioneElettronica")
		{
			return 1;
		}
		else if (campo == "RespConserv_CodFiscale")
		{
			return 16;
		}
		else if (campo == "RespConserv_TipoSoggetto")
		{
			return 1;
		}
		else if (campo == "RespConserv_Cognome")
		{
			return 60;
		}
		else if (campo == "RespConserv_Nome")
		{
			return 60;
		}
		else if (campo == "RespConserv_Sesso")
		{
			return 1;
		}
		else if (campo == "RespConserv_ComuneStatoNascita")
		{
			return 40;
		}
		else if (campo == "RespConserv_Provincia")
		{
			return 2;
		}
		else if (campo == "RespConserv_Denominazione")
		{
			return 60;
		}
		else if (campo == "RespConserv_DomFisc_ComuneStato")
		{
			return 40;
		}
		else if (campo == "RespConserv_DomFisc_Provincia")
		{
			return 2;
		}
		else if (campo == "RespConserv_DomFisc_FrazVia")
		{
			return 35;
		}
		else if (campo == "RespConserv_DomFisc_NumCivico")
		{
			return 6;
		}
		else if (campo == "RespConserv_DomFisc_Cap")
		{
			return 5;
		}
		else if (campo == "DatiTrasm_SoggettoObbTrasm")
		{
			return 16;
		}
		else if (campo == "IntermediarioTrasm_Usato")
		{
			return 1;
		}
		else if (campo == "IntermediarioTrasm_CodFisc")
		{
			return 16;
		}
		else if (campo == "IntermediarioTrasm_NumIscrCaf")
		{
			return 5;
		}
		else if (campo == "LuogoCons_ComuneStato")
		{
			return 40;
		}
		else if (campo == "LuogoCons_Provincia")
		{
			return 2;
		}
		else if (campo == "LuogoCons_FrazVia")
		{
			return 35;
		}
		else if (campo == "LuogoCons_NumCivico")
		{
			return 6;
		}
		else if (campo == "LuogoCons_Cap")
		{
			return 5;
		}
		else if (campo == "TitContab_PartitaIva")
		{
			return 16;
		}
			// -1 means the name has no length limit here, either because the column is not text or
			// because the name is unknown.
			return -1;
		}
		#endregion
		#region Colonne

		/// <summary>
		/// The column names as constants, equal to the names used in the SQL texts and in
		/// GetByReaderRow. Callers can use them, for example, with CheckColsOrder or the query
		/// class's filters, instead of literal strings.
		/// </summary>
		public struct Columns
		{
			public const string Codice = @"Codice";
			public const string Descrizione = @"Descrizione";
			public const string TitContab_CodFiscale = @"TitContab_CodFiscale";
			public const string TitContab_TipoSoggetto = @"TitContab_TipoSoggetto";
			public const string TitContab_Cognome = @"TitContab_Cognome";
			public const string TitContab_Nome = @"TitContab_Nome";
			public const string TitContab_Sesso = @"TitContab_Sesso";
			public const string TitContab_ComuneStatoNascita = @"TitContab_ComuneStatoNascita";
			public const string TitContab_Provincia = @"TitContab_Provincia";
			public const string TitContab_DataNascita = @"TitContab_DataNascita";
			public const string TitContab_Denominazione = @"TitContab_Denominazione";
			public const string TitContab_DomFisc_ComuneStato = @"TitContab_DomFisc_ComuneStato";
			public const string TitContab_DomFisc_Provincia = @"TitContab_DomFisc_Provincia";
			public const string TitContab_DomFisc_FrazVia = @"TitContab_DomFisc_FrazVia";
			public const string TitContab_DomFisc_NumCivico = @"TitContab_DomFisc_NumCivico";
			public const string TitContab_DomFisc_Cap = @"TitContab_DomFisc_Cap";
			public const string TitContab_FatturazioneElettronica = @"TitContab_FatturazioneElettronica";
			public const string RespConserv_CodFiscale = @"RespConserv_CodFiscale";
			public const string RespConserv_TipoSoggetto = @"RespConserv_TipoSoggetto";
			public const string RespConserv_Cognome = @"RespConserv_Cognome";
			public const string RespConserv_Nome = @"RespConserv_Nome";
			public const string RespConserv_Sesso = @"RespConserv_Sesso";
			public const string RespConserv_ComuneStatoNascita = @"RespConserv_ComuneStatoNascita";
			public const string RespConserv_Provincia = @"RespConserv_Provincia";
			public const string RespConserv_DataNascita = @"RespConserv_DataNascita";
			public const string RespConserv_Denominazione = @"RespConserv_Denominazione";
			public const string RespConserv_DomFisc_ComuneStato = @"RespConserv_DomFisc_ComuneStato";
			public const string RespConserv_DomFisc_Provincia = @"RespConserv_DomFisc_Provincia";
			public const string RespConserv_DomFisc_FrazVia = @"RespConserv_DomFisc_FrazVia";
			public const string RespConserv_DomFisc_NumCivico = @"RespConserv_DomFisc_NumCivico";
			public const string RespConserv_DomFisc_Cap = @"RespConserv_DomFisc_Cap";
			public const string DatiTrasm_SoggettoObbTrasm = @"DatiTrasm_SoggettoObbTrasm";
			public const string IntermediarioTrasm_Usato = @"IntermediarioTrasm_Usato";
			public const string IntermediarioTrasm_CodFisc = @"IntermediarioTrasm_CodFisc";
			public const string IntermediarioTrasm_NumIscrCaf = @"IntermediarioTrasm_NumIscrCaf";
			public const string IntermediarioTrasm_ImpegnoTrasm = @"IntermediarioTrasm_ImpegnoTrasm";
			public const string IntermediarioTrasm_DataImpegno = @"IntermediarioTrasm_DataImpegno";
			public const string LuogoCons_ComuneStato = @"LuogoCons_ComuneStato";
			public const string LuogoCons_Provincia = @"LuogoCons_Provincia";
			public const string LuogoCons_FrazVia = @"LuogoCons_FrazVia";
			public const string LuogoCons_NumCivico = @"LuogoCons_NumCivico";
			public const string LuogoCons_Cap = @"LuogoCons_Cap";
			public const string TitContab_PartitaIva = @"TitContab_PartitaIva";
		}
        #endregion
	}
}
