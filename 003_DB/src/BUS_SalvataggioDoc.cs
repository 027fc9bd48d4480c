/*
 * Maps rows of the SQL Server table BUS_SalvataggioDoc to BUS_SalvataggioDoc objects and writes
 * them back with parameterized INSERT, UPDATE and DELETE commands. Reads go through
 * GetByDataReader, which opens its own connection and turns each row into an object through
 * GetByReaderRow, marking that object as not new. Writes build their parameters in AddParameters,
 * and the insert and update paths run the length checks in Verifica before any SQL is built. A row
 * is identified by Id, CodiceCategoria and ChiaveRecordCategoria taken together. Save chooses
 * insert or update from the IsNew flag, which the constructor sets and the reader path clears.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
	/// <summary>
	/// Holds one table row as private fields behind plain get/set properties, plus read-only NN_
	/// views of the numeric and date fields that never return null. Loading, listing, sorting and
	/// column checks are static, while insert, update, delete and save act on the current field
	/// values of an instance.
	/// </summary>
	public class BUS_SalvataggioDoc : EntityGeneric
	{
		/// <summary>
		/// First of the three key fields. GetUpdateCommand and GetDeleteCommand find the row by
		/// these three values, and the UPDATE never sets them, so changing any of them on a loaded
		/// object points Update and Delete at a different row rather than changing this row's key.
		/// </summary>
		private Int32? _Id;
		private Int32? _CodiceCategoria;
		private Int32? _ChiaveRecordCategoria;
		/// <summary>
		/// One-character flag that the constructor starts at "N"; Verifica rejects longer text. A
		/// database NULL leaves the "N" in place on load because GetByReaderRow skips DBNull
		/// columns, so a later Update writes "N" into that column.
		/// </summary>
		private string _DaArchiviazioneAutomatica;
		/// <summary>
		/// Starts as an empty string rather than null, so a new object inserts '' here unless the
		/// caller sets it; Verifica allows at most 12 characters.
		/// </summary>
		private string _codditt;
		/// <summary>
		/// In the td_ group, tipork is limited to 1 character and serie to 3 by Verifica, anno is
		/// an Int16 sent as SmallInt, and numord is an Int32 sent as Int; the tm_, mo_ and mm_
		/// groups use the same types and limits.
		/// </summary>
		private string _td_tipork;
		private Int16? _td_anno;
		private string _td_serie;
		private Int32? _td_numord;
		private string _tm_tipork;
		private Int16? _tm_anno;
		private string _tm_serie;
		private Int32? _tm_numdoc;
		private string _ar_codart;
		private Int32? _an_conto;
		/// <summary>
		/// Also reachable as text through pn_datreg_Str. AddParameters sends it as
		/// SqlDbType.DateTime, whose range is narrower than .NET DateTime, so a value such as
		/// DateTime.MinValue cannot be written.
		/// </summary>
		private DateTime? _pn_datreg;
		private Int32? _pn_numreg;
		private string _DaAssociazioneDifferita;
		private Int32? _td_numrda;
		private string _to_rdotipork;
		private Int16? _to_rdoanno;
		private string _to_rdoserie;
		private Int32? _to_rdonum;
		private Int32? _co_comme;
		private Int16? _tb_codcage;
		private string _AziendaBusiness;
		private string _DaArchiviazioneConBarcode;
		private Int32? _td_vers;
		private Int32? _le_codlead;
		private Int32? _op_codoppo;
		/// <summary>
		/// One-character text limited by Verifica; unlike the other one-character flags it has no
		/// constructor default and stays null until set or loaded.
		/// </summary>
		private string _Principale;
		private string _mo_tipork;
		private Int16? _mo_anno;
		private string _mo_serie;
		private Int32? _mo_numord;
		private Int32? _mo_riga;
		private string _mm_tipork;
		private Int16? _mm_anno;
		private string _mm_serie;
		private Int32? _mm_numdoc;
		private Int32? _mm_riga;
		private Int32? _mo_vers;
		private Int32? _alo_lotto;
		private string _alo_codart;
		private string _alo_codalf;
		private Int32? _IdAssociazioneMultifile;

		/// <summary>
		/// True for objects made by the constructor, false for objects built by GetByReaderRow;
		/// Save and GetSaveCommand use it to choose between INSERT and UPDATE.
		/// </summary>
		private bool _IsNew;

		public Int32? Id
		{
			get { return _Id; }
			set
			{
				_Id = value;
			}
		}

		public Int32? CodiceCategoria
		{
			get { return _CodiceCategoria; }
			set
			{
				_CodiceCategoria = value;
			}
		}

		public Int32? ChiaveRecordCategoria
		{
			get { return _ChiaveRecordCategoria; }
			set
			{
				_ChiaveRecordCategoria = value;
			}
		}

		public string DaArchiviazioneAutomatica
		{
			get { return _DaArchiviazioneAutomatica; }
			set
			{
				_DaArchiviazioneAutomatica = value;
			}
		}

		public string codditt
		{
			get { return _codditt; }
			set
			{
				_codditt = value;
			}
		}

		public string td_tipork
		{
			get { return _td_tipork; }
			set
			{
				_td_tipork = value;
			}
		}

		public Int16? td_anno
		{
			get { return _td_anno; }
			set
			{
				_td_anno = value;
			}
		}

		public string td_serie
		{
			get { return _td_serie; }
			set
			{
				_td_serie = value;
			}
		}

		public Int32? td_numord
		{
			get { return _td_numord; }
			set
			{
				_td_numord = value;
			}
		}

		public string tm_tipork
		{
			get { return _tm_tipork; }
			set
			{
				_tm_tipork = value;
			}
		}

		public Int16? tm_anno
		{
			get { return _tm_anno; }
			set
			{
				_tm_anno = value;
			}
		}

		public string tm_serie
		{
			get { return _tm_serie; }
			set
			{
				_tm_serie = value;
			}
		}

		public Int32? tm_numdoc
		{
			get { return _tm_numdoc; }
			set
			{
				_tm_numdoc = value;
			}
		}

		public string ar_codart
		{
			get { return _ar_codart; }
			set
			{
				_ar_codart = value;
			}
		}

		public Int32? an_conto
		{
			get { return _an_conto; }
			set
			{
				_an_conto = value;
			}
		}

		public DateTime? pn_datreg
		{
			get { return _pn_datreg; }
			set
			{
				_pn_datreg = value;
			}
		}

		/// <summary>
		/// This is a text view of pn_datreg. Its setter stores null when
		/// BranotorConvert.ToDatetimeOrNull cannot parse the text.
		/// </summary>
		public string pn_datreg_Str
		{
			get { return BranotorConvert.ToDataString(_pn_datreg); }
			set { _pn_datreg = BranotorConvert.ToDatetimeOrNull(value); }
		}

		public Int32? pn_numreg
		{
			get { return _pn_numreg; }
			set
			{
				_pn_numreg = value;
			}
		}

		public string DaAssociazioneDifferita
		{
			get { return _DaAssociazioneDifferita; }
			set
			{
				_DaAssociazioneDifferita = value;
			}
		}

		public Int32? td_numrda
		{
			get { return _td_numrda; }
			set
			{
				_td_numrda = value;
			}
		}

		public string to_rdotipork
		{
			get { return _to_rdotipork; }
			set
			{
				_to_rdotipork = value;
			}
		}

		public Int16? to_rdoanno
		{
			get { return _to_rdoanno; }
			set
			{
				_to_rdoanno = value;
			}
		}

		public string to_rdoserie
		{
			get { return _to_rdoserie; }
			set
			{
				_to_rdoserie = value;
			}
		}

		public Int32? to_rdonum
		{
			get { return _to_rdonum; }
			set
			{
				_to_rdonum = value;
			}
		}

		public Int32? co_comme
		{
			get { return _co_comme; }
			set
			{
				_co_comme = value;
			}
		}

		public Int16? tb_codcage
		{
			get { return _tb_codcage; }
			set
			{
				_tb_codcage = value;
			}
		}

		public string AziendaBusiness
		{
			get { return _AziendaBusiness; }
			set
			{
				_AziendaBusiness = value;
			}
		}

		public string DaArchiviazioneConBarcode
		{
			get { return _DaArchiviazioneConBarcode; }
			set
			{
				_DaArchiviazioneConBarcode = value;
			}
		}

		public Int32? td_vers
		{
			get { return _td_vers; }
			set
			{
				_td_vers = value;
			}
		}

		public Int32? le_codlead
		{
			get { return _le_codlead; }
			set
			{
				_le_codlead = value;
			}
		}

		public Int32? op_codoppo
		{
			get { return _op_codoppo; }
			set
			{
				_op_codoppo = value;
			}
		}

		public string Principale
		{
			get { return _Principale; }
			set
			{
				_Principale = value;
			}
		}

		public string mo_tipork
		{
			get { return _mo_tipork; }
			set
			{
				_mo_tipork = value;
			}
		}

		public Int16? mo_anno
		{
			get { return _mo_anno; }
			set
			{
				_mo_anno = value;
			}
		}

		public string mo_serie
		{
			get { return _mo_serie; }
			set
			{
				_mo_serie = value;
			}
		}

		public Int32? mo_numord
		{
			get { return _mo_numord; }
			set
			{
				_mo_numord = value;
			}
		}

		public Int32? mo_riga
		{
			get { return _mo_riga; }
			set
			{
				_mo_riga = value;
			}
		}

		public string mm_tipork
		{
			get { return _mm_tipork; }
			set
			{
				_mm_tipork = value;
			}
		}

		public Int16? mm_anno
		{
			get { return _mm_anno; }
			set
			{
				_mm_anno = value;
			}
		}

		public string mm_serie
		{
			get { return _mm_serie; }
			set
			{
				_mm_serie = value;
			}
		}

		public Int32? mm_numdoc
		{
			get { return _mm_numdoc; }
			set
			{
				_mm_numdoc = value;
			}
		}

		public Int32? mm_riga
		{
			get { return _mm_riga; }
			set
			{
				_mm_riga = value;
			}
		}

		public Int32? mo_vers
		{
			get { return _mo_vers; }
			set
			{
				_mo_vers = value;
			}
		}

		public Int32? alo_lotto
		{
			get { return _alo_lotto; }
			set
			{
				_alo_lotto = value;
			}
		}

		public string alo_codart
		{
			get { return _alo_codart; }
			set
			{
				_alo_codart = value;
			}
		}

		public string alo_codalf
		{
			get { return _alo_codalf; }
			set
			{
				_alo_codalf = value;
			}
		}

		public Int32? IdAssociazioneMultifile
		{
			get { return _IdAssociazioneMultifile; }
			set
			{
				_IdAssociazioneMultifile = value;
			}
		}

		/// <summary>
		/// Each NN_ property passes the boxed nullable value to Convert's object overload, which
		/// returns 0 for null, so an unset Id reads as 0 without reaching the catch. The catch only
		/// returns 0 if the conversion throws.
		/// </summary>
		public int NN_Id { get { try { return Convert.ToInt32(_Id); } catch { return 0; } } }
		public int NN_CodiceCategoria { get { try { return Convert.ToInt32(_CodiceCategoria); } catch { return 0; } } }
		public int NN_ChiaveRecordCategoria { get { try { return Convert.ToInt32(_ChiaveRecordCategoria); } catch { return 0; } } }
		public Int16 NN_td_anno { get { try { return Convert.ToInt16(_td_anno); } catch { return 0; } } }
		public int NN_td_numord { get { try { return Convert.ToInt32(_td_numord); } catch { return 0; } } }
		public Int16 NN_tm_anno { get { try { return Convert.ToInt16(_tm_anno); } catch { return 0; } } }
		public int NN_tm_numdoc { get { try { return Convert.ToInt32(_tm_numdoc); } catch { return 0; } } }
		public int NN_an_conto { get { try { return Convert.ToInt32(_an_conto); } catch { return 0; } } }
		/// <summary>
		/// A null pn_datreg reaches Convert.ToDateTime(object), which returns DateTime.MinValue for
		/// null, so the fixed date in the catch is returned only when that conversion throws.
		/// </summary>
		public DateTime NN_pn_datreg { get { try { return Convert.ToDateTime(_pn_datreg); } catch { return new DateTime(1900, 1, 1); } } }
		public int NN_pn_numreg { get { try { return Convert.ToInt32(_pn_numreg); } catch { return 0; } } }
		public int NN_td_numrda { get { try { return Convert.ToInt32(_td_numrda); } catch { return 0; } } }
		public Int16 NN_to_rdoanno { get { try { return Convert.ToInt16(_to_rdoanno); } catch { return 0; } } }
		public int NN_to_rdonum { get { try { return Convert.ToInt32(_to_rdonum); } catch { return 0; } } }
		public int NN_co_comme { get { try { return Convert.ToInt32(_co_comme); } catch { return 0; } } }
		public Int16 NN_tb_codcage { get { try { return Convert.ToInt16(_tb_codcage); } catch { return 0; } } }
		public int NN_td_vers { get { try { return Convert.ToInt32(_td_vers); } catch { return 0; } } }
		public int NN_le_codlead { get { try { return Convert.ToInt32(_le_codlead); } catch { return 0; } } }
		public int NN_op_codoppo { get { try { return Convert.ToInt32(_op_codoppo); } catch { return 0; } } }
		public Int16 NN_mo_anno { get { try { return Convert.ToInt16(_mo_anno); } catch { return 0; } } }
		public int NN_mo_numord { get { try { return Convert.ToInt32(_mo_numord); } catch { return 0; } } }
		public int NN_mo_riga { get { try { return Convert.ToInt32(_mo_riga); } catch { return 0; } } }
		public Int16 NN_mm_anno { get { try { return Convert.ToInt16(_mm_anno); } catch { return 0; } } }
		public int NN_mm_numdoc { get { try { return Convert.ToInt32(_mm_numdoc); } catch { return 0; } } }
		public int NN_mm_riga { get { try { return Convert.ToInt32(_mm_riga); } catch { return 0; } } }
		public int NN_mo_vers { get { try { return Convert.ToInt32(_mo_vers); } catch { return 0; } } }
		public int NN_alo_lotto { get { try { return Convert.ToInt32(_alo_lotto); } catch { return 0; } } }
		public int NN_IdAssociazioneMultifile { get { try { return Convert.ToInt32(_IdAssociazioneMultifile); } catch { return 0; } } }
		
		/// <summary>
		/// Public setter: a caller that builds an object by hand for an existing row can set this
		/// to false so that Save issues an UPDATE instead of an INSERT.
		/// </summary>
		public bool IsNew
		{
			get { return _IsNew; }
			set { _IsNew = value; }
		}

		/// <summary>
		/// Sets the defaults a new row gets when the caller leaves these fields alone: "N" for the
		/// three flag fields and "" for codditt and AziendaBusiness. All other fields start null
		/// and are sent as DBNull.
		/// </summary>
		public BUS_SalvataggioDoc()
		{
			_IsNew = true;
			_DaArchiviazioneAutomatica = "N";
			_codditt = "";
			_DaAssociazioneDifferita = "N";
			_AziendaBusiness = "";
			_DaArchiviazioneConBarcode = "N";
		}

		/// <summary>
		/// Reads every column by name, so the reader must expose all 46 columns; the name indexer
		/// throws for a missing column. A DBNull column is skipped and the field keeps its
		/// constructor value: null for most fields, "N" or "" for the five defaulted ones.
		/// </summary>
		private static BUS_SalvataggioDoc GetByReaderRow(SqlDataReader rd)
		{
			BUS_SalvataggioDoc _SalvataggioDoc = new BUS_SalvataggioDoc();

			if (rd["Id"] != System.DBNull.Value) _SalvataggioDoc.Id = Convert.ToInt32(rd["Id"]);
			if (rd["CodiceCategoria"] != System.DBNull.Value) _SalvataggioDoc.CodiceCategoria = Convert.ToInt32(rd["CodiceCategoria"]);
			if (rd["ChiaveRecordCategoria"] != System.DBNull.Value) _SalvataggioDoc.ChiaveRecordCategoria = Convert.ToInt32(rd["ChiaveRecordCategoria"]);
			if (rd["DaArchiviazioneAutomatica"] != System.DBNull.Value) _SalvataggioDoc.DaArchiviazioneAutomatica = Convert.ToString(rd["DaArchiviazioneAutomatica"]);
			if (rd["codditt"] != System.DBNull.Value) _SalvataggioDoc.codditt = Convert.ToString(rd["codditt"]);
			if (rd["td_tipork"] != System.DBNull.Value) _SalvataggioDoc.td_tipork = Convert.ToString(rd["td_tipork"]);
			if (rd["td_anno"] != System.DBNull.Value) _SalvataggioDoc.td_anno = Convert.ToInt16(rd["td_anno"]);
			if (rd["td_serie"] != System.DBNull.Value) _SalvataggioDoc.td_serie = Convert.ToString(rd["td_serie"]);
			if (rd["td_numord"] != System.DBNull.Value) _SalvataggioDoc.td_numord = Convert.ToInt32(rd["td_numord"]);
			if (rd["tm_tipork"] != System.DBNull.Value) _SalvataggioDoc.tm_tipork = Convert.ToString(rd["tm_tipork"]);
			if (rd["tm_anno"] != System.DBNull.Value) _SalvataggioDoc.tm_anno = Convert.ToInt16(rd["tm_anno"]);
			if (rd["tm_serie"] != System.DBNull.Value) _SalvataggioDoc.tm_serie = Convert.ToString(rd["tm_serie"]);
			if (rd["tm_numdoc"] != System.DBNull.Value) _SalvataggioDoc.tm_numdoc = Convert.ToInt32(rd["tm_numdoc"]);
			if (rd["ar_codart"] != System.DBNull.Value) _SalvataggioDoc.ar_codart = Convert.ToString(rd["ar_codart"]);
			if (rd["an_conto"] != System.DBNull.Value) _SalvataggioDoc.an_conto = Convert.ToInt32(rd["an_conto"]);
			if (rd["pn_datreg"] != System.DBNull.Value) _SalvataggioDoc.pn_datreg = Convert.ToDateTime(rd["pn_datreg"]);
			if (rd["pn_numreg"] != System.DBNull.Value) _SalvataggioDoc.pn_numreg = Convert.ToInt32(rd["pn_numreg"]);
			if (rd["DaAssociazioneDifferita"] != System.DBNull.Value) _SalvataggioDoc.DaAssociazioneDifferita = Convert.ToString(rd["DaAssociazioneDifferita"]);
			if (rd["td_numrda"] != System.DBNull.Value) _SalvataggioDoc.td_numrda = Convert.ToInt32(rd["td_numrda"]);
			if (rd["to_rdotipork"] != System.DBNull.Value) _SalvataggioDoc.to_rdotipork = Convert.ToString(rd["to_rdotipork"]);
			if (rd["to_rdoanno"] != System.DBNull.Value) _SalvataggioDoc.to_rdoanno = Convert.ToInt16(rd["to_rdoanno"]);
			if (rd["to_rdoserie"] != System.DBNull.Value) _SalvataggioDoc.to_rdoserie = Convert.ToString(rd["to_rdoserie"]);
			if (rd["to_rdonum"] != System.DBNull.Value) _SalvataggioDoc.to_rdonum = Convert.ToInt32(rd["to_rdonum"]);
			if (rd["co_comme"] != System.DBNull.Value) _SalvataggioDoc.co_comme = Convert.ToInt32(rd["co_comme"]);
			if (rd["tb_codcage"] != System.DBNull.Value) _SalvataggioDoc.tb_codcage = Convert.ToInt16(rd["tb_codcage"]);
			if (rd["AziendaBusiness"] != System.DBNull.Value) _SalvataggioDoc.AziendaBusiness = Convert.ToString(rd["AziendaBusiness"]);
			if (rd["DaArchiviazioneConBarcode"] != System.DBNull.Value) _SalvataggioDoc.DaArchiviazioneConBarcode = Convert.ToString(rd["DaArchiviazioneConBarcode"]);
			if (rd["td_vers"] != System.DBNull.Value) _SalvataggioDoc.td_vers = Convert.ToInt32(rd["td_vers"]);
			if (rd["le_codlead"] != System.DBNull.Value) _SalvataggioDoc.le_codlead = Convert.ToInt32(rd["le_codlead"]);
			if (rd["op_codoppo"] != System.DBNull.Value) _SalvataggioDoc.op_codoppo = Convert.ToInt32(rd["op_codoppo"]);
			if (rd["Principale"] != System.DBNull.Value) _SalvataggioDoc.Principale = Convert.ToString(rd["Principale"]);
			if (rd["mo_tipork"] != System.DBNull.Value) _SalvataggioDoc.mo_tipork = Convert.ToString(rd["mo_tipork"]);
			if (rd["mo_anno"] != System.DBNull.Value) _SalvataggioDoc.mo_anno = Convert.ToInt16(rd["mo_anno"]);
			if (rd["mo_serie"] != System.DBNull.Value) _SalvataggioDoc.mo_serie = Convert.ToString(rd["mo_serie"]);
			if (rd["mo_numord"] != System.DBNull.Value) _SalvataggioDoc.mo_numord = Convert.ToInt32(rd["mo_numord"]);
			if (rd["mo_riga"] != System.DBNull.Value) _SalvataggioDoc.mo_riga = Convert.ToInt32(rd["mo_riga"]);
			if (rd["mm_tipork"] != System.DBNull.Value) _SalvataggioDoc.mm_tipork = Convert.ToString(rd["mm_tipork"]);
			if (rd["mm_anno"] != System.DBNull.Value) _SalvataggioDoc.mm_anno = Convert.ToInt16(rd["mm_anno"]);
			if (rd["mm_serie"] != System.DBNull.Value) _SalvataggioDoc.mm_serie = Convert.ToString(rd["mm_serie"]);
			if (rd["mm_numdoc"] != System.DBNull.Value) _SalvataggioDoc.mm_numdoc = Convert.ToInt32(rd["mm_numdoc"]);
			if (rd["mm_riga"] != System.DBNull.Value) _SalvataggioDoc.mm_riga = Convert.ToInt32(rd["mm_riga"]);
			if (rd["mo_vers"] != System.DBNull.Value) _SalvataggioDoc.mo_vers = Convert.ToInt32(rd["mo_vers"]);
			if (rd["alo_lotto"] != System.DBNull.Value) _SalvataggioDoc.alo_lotto = Convert.ToInt32(rd["alo_lotto"]);
			if (rd["alo_codart"] != System.DBNull.Value) _SalvataggioDoc.alo_codart = Convert.ToString(rd["alo_codart"]);
			if (rd["alo_codalf"] != System.DBNull.Value) _SalvataggioDoc.alo_codalf = Convert.ToString(rd["alo_codalf"]);
			if (rd["IdAssociazioneMultifile"] != System.DBNull.Value) _SalvataggioDoc.IdAssociazioneMultifile = Convert.ToInt32(rd["IdAssociazioneMultifile"]);
			// Marks the object as existing so that a later Save updates this row instead of
			// inserting a duplicate.
			_SalvataggioDoc.IsNew = false;
			return _SalvataggioDoc;
		}

		/// <summary>
		/// Plain SELECT with no ORDER BY, so SQL Server returns rows in no guaranteed order; use
		/// GetAllCollection_Ord when order matters.
		/// </summary>
		public static BUS_SalvataggioDoc_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM BUS_SalvataggioDoc "));
		}

		/// <summary>
		/// ColsOrder is rewritten by QuoteOrderBy before it is appended, so every term ends up as a
		/// bracketed identifier with an optional ASC or DESC.
		/// </summary>
		public static BUS_SalvataggioDoc_Collection GetAllCollection_Ord(string ColsOrder)
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM BUS_SalvataggioDoc ORDER BY " + QuoteOrderBy(ColsOrder) + " "));
		}

		/// <summary>
		/// Same unfiltered query as GetAllCollection, but the result is a DataTable from
		/// BranotorSql.ExecuteReader, so no entities are built and IsNew plays no part.
		/// </summary>
		public static System.Data.DataTable GetAllDatatable()
		{
			return BranotorSql.ExecuteReader("SELECT * FROM BUS_SalvataggioDoc");
		}

		/// <summary>
		/// DataTable counterpart of GetAllCollection_Ord, with the same quoting of the ORDER BY
		/// terms.
		/// </summary>
		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			return BranotorSql.ExecuteReader("SELECT * FROM BUS_SalvataggioDoc ORDER BY " + QuoteOrderBy(ColsOrder) + " ");
		}

		/// <summary>
		/// Rewrites a comma-separated sort list so each term becomes a bracketed identifier
		/// followed by an optional direction. Example: "td_anno desc, Id" splits into "td_anno
		/// desc" and " Id"; the first becomes "[td_anno] DESC" and the second "[Id]", giving
		/// "[td_anno] DESC, [Id]".
		/// </summary>
		private static string QuoteOrderBy(string colsOrder)
		{
			// A null input is treated as empty text. The split is on every comma, so a comma
			// inside a bracketed name also splits it.
			string[] parts = (colsOrder ?? "").Split(',');
			for (int i = 0; i < parts.Length; i++)
			{
				string term = parts[i].Trim();
				string dir = "";
				// The term is already trimmed, so any whitespace it holds has an index above 0.
				// Only the last word is tested as a direction, and a term that is just "DESC" with
				// no space is kept as a column name.
				int sp = term.LastIndexOfAny(new[] { ' ', '\t', '\r', '\n' });
				if (sp > 0)
				{
					string last = term.Substring(sp + 1);
					if (last.Equals("ASC", StringComparison.OrdinalIgnoreCase) || last.Equals("DESC", StringComparison.OrdinalIgnoreCase))
					{
						// The direction is upper-cased and kept outside the brackets, so "id asc"
						// becomes "[id] ASC".
						dir = " " + last.ToUpperInvariant();
						term = term.Substring(0, sp).Trim();
					}
				}
				// An already-bracketed name is unwrapped and its doubled "]]" undone before it is
				// quoted again. For example, "[a]]b]" becomes a]b here and "[a]]b]" below, not a
				// double-wrapped name.
				if (term.Length > 1 && term.StartsWith("[") && term.EndsWith("]")) term = term.Substring(1, term.Length - 2).Replace("]]", "]");
				// Every "]" is doubled inside the brackets, so the text cannot close the
				// identifier early. A name with inner spaces and no direction, such as "my col",
				// becomes "[my col]".
				parts[i] = "[" + term.Replace("]", "]]") + "]" + dir;
			}
			// Terms are joined with ", ", and their count matches the commas in the input.
			return string.Join(", ", parts);
		}


		/// <summary>
		/// Runs the command on a new connection to BranotorSql.ConnectionString and maps every row
		/// to an entity. The connection and the reader are closed in finally even when mapping
		/// throws. The command passed in is bound to that connection and is left attached to it
		/// afterwards.
		/// </summary>
		public static BUS_SalvataggioDoc_Collection GetByDataReader(SqlCommand cmd)
		{
			// The collection is filled in reader order, so the order is whatever the command's SQL
			// gives.
			var coll = new BUS_SalvataggioDoc_Collection();
			SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			// The command is bound to this method's own connection, replacing any connection the
			// caller had set on it.
			cmd.Connection = conn;
			conn.Open();

			bool IsFirst = true;
			try
			{
				rd = cmd.ExecuteReader();

				while (rd.Read())
				{
					// Only the first row is checked for a totaleRigheQuery column; later rows are
					// not read for it.
					if (IsFirst)
					{
						IsFirst = false;
						try
						{
							// The cast needs the column to hold an int. If the column is absent or
							// has another type, the exception is swallowed and
							// TotaleRighePerPaginazione keeps whatever value the new collection
							// had.
							coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
						}
						catch { }
					}
					// Each row becomes a separate entity with IsNew false.
					coll.Add(GetByReaderRow(rd));
				}
			}
			catch (SqlException er)
			{
				throw new Exception(er.Message, er);
			}
			catch (Exception er)
			{
				throw new Exception(er.Message, er);
			}
			finally
			{
				// The reader is closed before the connection, and only if ExecuteReader got far
				// enough to create it.
				if (rd != null && !rd.IsClosed) rd.Close();
				conn.Close(); conn.Dispose();
			}

			return coll;
		}

		/// <summary>
		/// Builds equality conditions on the three key columns through BUS_SalvataggioDoc_Query and
		/// runs them. The result is the first entity in the returned collection, or null when the
		/// collection is empty.
		/// </summary>
		public static BUS_SalvataggioDoc GetByPk(object par_Id, object par_CodiceCategoria, object par_ChiaveRecordCategoria)
		{
			BUS_SalvataggioDoc_Query qry = new BUS_SalvataggioDoc_Query();

			qry.AddWhereUguale(BUS_SalvataggioDoc.Columns.Id, par_Id);
			qry.AddWhereUguale(BUS_SalvataggioDoc.Columns.CodiceCategoria, par_CodiceCategoria);
			qry.AddWhereUguale(BUS_SalvataggioDoc.Columns.ChiaveRecordCategoria, par_ChiaveRecordCategoria);

			var coll = qry.GetCollection();
			// If several rows matched, only the first one is returned and the rest are ignored.
			if (coll.Count > 0) return coll[0];
			return null;
		}

		/// <summary>
		/// Adds one parameter for each of the 46 columns, named "@" plus the column name, so the
		/// same set serves both the INSERT, which uses all of them, and the UPDATE, which uses the
		/// non-key ones in SET and the key ones in WHERE.
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter par;

			// A null field is sent as DBNull.Value. The explicit SqlDbType set just after gives
			// the parameter a type that DBNull alone cannot supply, so the server sees the
			// column's type either way.
			if (!_Id.HasValue)
			{
				par = new SqlParameter("@Id", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@Id", _Id);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);

			if (!_CodiceCategoria.HasValue)
			{
				par = new SqlParameter("@CodiceCategoria", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@CodiceCategoria", _CodiceCategoria);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);

			if (!_ChiaveRecordCategoria.HasValue)
			{
				par = new SqlParameter("@ChiaveRecordCategoria", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@ChiaveRecordCategoria", _ChiaveRecordCategoria);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);

			if (_DaArchiviazioneAutomatica == null)
			{
				par = new SqlParameter("@DaArchiviazioneAutomatica", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@DaArchiviazioneAutomatica", _DaArchiviazioneAutomatica);
			}
			// VarChar parameters get no explicit Size, so the provider sizes them from the value;
			// the length limits are enforced earlier by Verifica, not here.
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);

			if (_codditt == null)
			{
				par = new SqlParameter("@codditt", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@codditt", _codditt);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);

			if (_td_tipork == null)
			{
				par = new SqlParameter("@td_tipork", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@td_tipork", _td_tipork);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);

			if (!_td_anno.HasValue)
			{
				par = new SqlParameter("@td_anno", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@td_anno", _td_anno);
			}
			par.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(par);

			if (_td_serie == null)
			{
				par = new SqlParameter("@td_serie", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@td_serie", _td_serie);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);

			if (!_td_numord.HasValue)
			{
				par = new SqlParameter("@td_numord", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@td_numord", _td_numord);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);

			if (_tm_tipork == null)
			{
				par = new SqlParameter("@tm_tipork", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@tm_tipork", _tm_tipork);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);

			if (!_tm_anno.HasValue)
			{
				par = new SqlParameter("@tm_anno", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@tm_anno", _tm_anno);
			}
			par.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(par);

			if (_tm_serie == null)
			{
				par = new SqlParameter("@tm_serie", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@tm_serie", _tm_serie);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);

			if (!_tm_numdoc.HasValue)
			{
				par = new SqlParameter("@tm_numdoc", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@tm_numdoc", _tm_numdoc);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);

			if (_ar_codart == null)
			{
				par = new SqlParameter("@ar_codart", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@ar_codart", _ar_codart);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);

			if (!_an_conto.HasValue)
			{
				par = new SqlParameter("@an_conto", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@an_conto", _an_conto);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);

			if (!_pn_datreg.HasValue)
			{
				par = new SqlParameter("@pn_datreg", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@pn_datreg", _pn_datreg);
			}
			// The DateTime type set here is what limits pn_datreg to the SQL Server datetime range
			// when the command runs.
			par.SqlDbType = SqlDbType.DateTime;
			cmd.Parameters.Add(par);

			if (!_pn_numreg.HasValue)
			{
				par = new SqlParameter("@pn_numreg", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@pn_numreg", _pn_numreg);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);

			if (_DaAssociazioneDifferita == null)
			{
				par = new SqlParameter("@DaAssociazioneDifferita", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@DaAssociazioneDifferita", _DaAssociazioneDifferita);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);

			if (!_td_numrda.HasValue)
			{
				par = new SqlParameter("@td_numrda", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@td_numrda", _td_numrda);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);

			if (_to_rdotipork == null)
			{
				par = new SqlParameter("@to_rdotipork", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@to_rdotipork", _to_rdotipork);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);

			if (!_to_rdoanno.HasValue)
			{
				par = new SqlParameter("@to_rdoanno", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@to_rdoanno", _to_rdoanno);
			}
			par.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(par);

			if (_to_rdoserie == null)
			{
				par = new SqlParameter("@to_rdoserie", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@to_rdoserie", _to_rdoserie);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);

			if (!_to_rdonum.HasValue)
			{
				par = new SqlParameter("@to_rdonum", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@to_rdonum", _to_rdonum);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);

			if (!_co_comme.HasValue)
			{
				par = new SqlParameter("@co_comme", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@co_comme", _co_comme);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);

			if (!_tb_codcage.HasValue)
			{
				par = new SqlParameter("@tb_codcage", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@tb_codcage", _tb_codcage);
			}
			par.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(par);

			if (_AziendaBusiness == null)
			{
				par = new SqlParameter("@AziendaBusiness", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@AziendaBusiness", _AziendaBusiness);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);

			if (_DaArchiviazioneConBarcode == null)
			{
				par = new SqlParameter("@DaArchiviazioneConBarcode", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@DaArchiviazioneConBarcode", _DaArchiviazioneConBarcode);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);

			if (!_td_vers.HasValue)
			{
				par = new SqlParameter("@td_vers", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@td_vers", _td_vers);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);

			if (!_le_codlead.HasValue)
			{
				par = new SqlParameter("@le_codlead", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@le_codlead", _le_codlead);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);

			if (!_op_codoppo.HasValue)
			{
				par = new SqlParameter("@op_codoppo", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@op_codoppo", _op_codoppo);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);

			if (_Principale == null)
			{
				par = new SqlParameter("@Principale", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@Principale", _Principale);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);

			if (_mo_tipork == null)
			{
				par = new SqlParameter("@mo_tipork", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@mo_tipork", _mo_tipork);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);

			if (!_mo_anno.HasValue)
			{
				par = new SqlParameter("@mo_anno", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@mo_anno", _mo_anno);
			}
			par.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(par);

			if (_mo_serie == null)
			{
				par = new SqlParameter("@mo_serie", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@mo_serie", _mo_serie);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);

			if (!_mo_numord.HasValue)
			{
				par = new SqlParameter("@mo_numord", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@mo_numord", _mo_numord);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);

			if (!_mo_riga.HasValue)
			{
				par = new SqlParameter("@mo_riga", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@mo_riga", _mo_riga);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);

			if (_mm_tipork == null)
			{
				par = new SqlParameter("@mm_tipork", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@mm_tipork", _mm_tipork);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);

			if (!_mm_anno.HasValue)
			{
				par = new SqlParameter("@mm_anno", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@mm_anno", _mm_anno);
			}
			par.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(par);

			if (_mm_serie == null)
			{
				par = new SqlParameter("@mm_serie", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@mm_serie", _mm_serie);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);

			if (!_mm_numdoc.HasValue)
			{
				par = new SqlParameter("@mm_numdoc", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@mm_numdoc", _mm_numdoc);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);

			if (!_mm_riga.HasValue)
			{
				par = new SqlParameter("@mm_riga", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@mm_riga", _mm_riga);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);

			if (!_mo_vers.HasValue)
			{
				par = new SqlParameter("@mo_vers", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@mo_vers", _mo_vers);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);

			if (!_alo_lotto.HasValue)
			{
				par = new SqlParameter("@alo_lotto", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@alo_lotto", _alo_lotto);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);

			if (_alo_codart == null)
			{
				par = new SqlParameter("@alo_codart", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@alo_codart", _alo_codart);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);

			if (_alo_codalf == null)
			{
				par = new SqlParameter("@alo_codalf", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@alo_codalf", _alo_codalf);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);

			if (!_IdAssociazioneMultifile.HasValue)
			{
				par = new SqlParameter("@IdAssociazioneMultifile", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@IdAssociazioneMultifile", _IdAssociazioneMultifile);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);


		}

		/// <summary>
		/// Returns an unexecuted command with no connection; Insert passes it to
		/// BranotorSql.ExecuteNonQuery, and callers of this method must attach their own
		/// connection.
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
			// Runs first, so a string longer than its limit throws before any parameter or SQL
			// text is built.
			Verifica();
			SqlCommand cmd = new SqlCommand();

			AddParameters(cmd);
			// Id and the other key columns are inserted like any other value, so the caller must
			// set them. Adding a column means changing the field, the property, GetByReaderRow,
			// AddParameters, this statement, the UPDATE and Columns together, keeping names and
			// order in step.
			cmd.CommandText = "INSERT INTO BUS_SalvataggioDoc(Id, CodiceCategoria, ChiaveRecordCategoria, DaArchiviazioneAutomatica, codditt, td_tipork, td_anno, td_serie, td_numord, tm_tipork, tm_anno, tm_serie, tm_numdoc, ar_codart, an_conto, pn_datreg, pn_numreg, DaAssociazioneDifferita, td_numrda, to_rdotipork, to_rdoanno, to_rdoserie, to_rdonum, co_comme, tb_codcage, AziendaBusiness, DaArchiviazioneConBarcode, td_vers, le_codlead, op_codoppo, Principale, mo_tipork, mo_anno, mo_serie, mo_numord, mo_riga, mm_tipork, mm_anno, mm_serie, mm_numdoc, mm_riga, mo_vers, alo_lotto, alo_codart, alo_codalf, IdAssociazioneMultifile) VALUES (@Id, @CodiceCategoria, @ChiaveRecordCategoria, @DaArchiviazioneAutomatica, @codditt, @td_tipork, @td_anno, @td_serie, @td_numord, @tm_tipork, @tm_anno, @tm_serie, @tm_numdoc, @ar_codart, @an_conto, @pn_datreg, @pn_numreg, @DaAssociazioneDifferita, @td_numrda, @to_rdotipork, @to_rdoanno, @to_rdoserie, @to_rdonum, @co_comme, @tb_codcage, @AziendaBusiness, @DaArchiviazioneConBarcode, @td_vers, @le_codlead, @op_codoppo, @Principale, @mo_tipork, @mo_anno, @mo_serie, @mo_numord, @mo_riga, @mm_tipork, @mm_anno, @mm_serie, @mm_numdoc, @mm_riga, @mo_vers, @alo_lotto, @alo_codart, @alo_codalf, @IdAssociazioneMultifile)";
			return cmd;
		}

		/// <summary>
		/// Returns the affected-row count from BranotorSql.ExecuteNonQuery. It does not change
		/// IsNew, so a second Save on the same object tries to insert again.
		/// </summary>
		public int Insert()
		{
			return BranotorSql.ExecuteNonQuery(this.GetInsertCommand());
		}

		/// <summary>
		/// Same checks and parameters as the insert. SET covers every non-key column and WHERE
		/// matches the three key columns. A null key field becomes DBNull, and with SQL Server's
		/// default ANSI_NULLS setting "= NULL" matches no row, so nothing is updated.
		/// </summary>
		public SqlCommand GetUpdateCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();

			AddParameters(cmd);

			// The pieces are joined without spaces; each comma is enough to separate the
			// assignments in T-SQL.
			cmd.CommandText = "UPDATE BUS_SalvataggioDoc SET DaArchiviazioneAutomatica = @DaArchiviazioneAutomatica," +
		"codditt = @codditt," +
		"td_tipork = @td_tipork," +
		"td_anno = @td_anno," +
		"td_serie = @td_serie," +
		"td_numord = @td_numord," +
		"tm_tipork = @tm_tipork," +
		"tm_anno = @tm_anno," +
		"tm_serie = @tm_serie," +
		"tm_numdoc = @tm_numdoc," +
		"ar_codart = @ar_codart," +
		"an_conto = @an_conto," +
		"pn_datreg = @pn_datreg," +
		"pn_numreg = @pn_numreg," +
		"DaAssociazioneDifferita = @DaAssociazioneDifferita," +
		"td_numrda = @td_numrda," +
		"to_rdotipork = @to_rdotipork," +
		"to_rdoanno = @to_rdoanno," +
		"to_rdoserie = @to_rdoserie," +
		"to_rdonum = @to_rdonum," +
		"co_comme = @co_comme," +
		"tb_codcage = @tb_codcage," +
		"AziendaBusiness = @AziendaBusiness," +
		"DaArchiviazioneConBarcode = @DaArchiviazioneConBarcode," +
		"td_vers = @td_vers," +
		"le_codlead = @le_codlead," +
		"op_codoppo = @op_codoppo," +
		"Principale = @Principale," +
		"mo_tipork = @mo_tipork," +
		"mo_anno = @mo_anno," +
		"mo_serie = @mo_serie," +
		"mo_numord = @mo_numord," +
		"mo_riga = @mo_riga," +
		"mm_tipork = @mm_tipork," +
		"mm_anno = @mm_anno," +
		"mm_serie = @mm_serie," +
		"mm_numdoc = @mm_numdoc," +
		"mm_riga = @mm_riga," +
		"mo_vers = @mo_vers," +
		"alo_lotto = @alo_lotto," +
		"alo_codart = @alo_codart," +
		"alo_codalf = @alo_codalf," +
		"IdAssociazioneMultifile = @IdAssociazioneMultifile WHERE Id = @Id AND CodiceCategoria = @CodiceCategoria AND ChiaveRecordCategoria = @ChiaveRecordCategoria";
			return cmd;
		}

		/// <summary>
		/// Returns the affected-row count from BranotorSql.ExecuteNonQuery; 0 means no row had this
		/// key.
		/// </summary>
		public int Update()
		{
			return BranotorSql.ExecuteNonQuery(this.GetUpdateCommand());
		}

		/// <summary>
		/// Uses only the three key parameters and skips Verifica, since no text columns are
		/// written.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand cmd = new SqlCommand();
			SqlParameter par;
			if (!_Id.HasValue)
			{
				par = new SqlParameter("@Id", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@Id", _Id);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);

			if (!_CodiceCategoria.HasValue)
			{
				par = new SqlParameter("@CodiceCategoria", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@CodiceCategoria", _CodiceCategoria);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);

			if (!_ChiaveRecordCategoria.HasValue)
			{
				par = new SqlParameter("@ChiaveRecordCategoria", System.DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@ChiaveRecordCategoria", _ChiaveRecordCategoria);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);


			// T-SQL allows DELETE without FROM. If a key field is null, the same "= NULL" rule as
			// in the update applies and no row is removed.
			cmd.CommandText = "DELETE BUS_SalvataggioDoc WHERE Id = @Id AND CodiceCategoria = @CodiceCategoria AND ChiaveRecordCategoria = @ChiaveRecordCategoria";
			return cmd;
		}

		/// <summary>
		/// Returns the number of rows removed and does not change IsNew or any field on the object.
		/// </summary>
		public int Delete()
		{
			return BranotorSql.ExecuteNonQuery(this.GetDeleteCommand());
		}

		/// <summary>
		/// Discards the row count from Insert or Update, so a zero-row update goes unnoticed; call
		/// Update directly when the count matters.
		/// </summary>
		public void Save()
		{
			if (IsNew) this.Insert();
			else this.Update();
		}

		/// <summary>
		/// Same insert-or-update choice as Save, but the command is returned unexecuted and has no
		/// connection, so the caller runs it on a connection or transaction it controls.
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			if (IsNew) return this.GetInsertCommand();
			return this.GetUpdateCommand();
		}


		/// <summary>
		/// Checks the length of each text field against the same limits GetLength reports, and
		/// throws on the first field that is too long. Null and empty strings pass, and numeric and
		/// date fields are not checked. Example: td_serie "ABCD" has length 4, which exceeds 3, so
		/// the td_serie message is thrown.
		/// </summary>
		private void Verifica()
		{
			// Each message names the field and its limit; the order of these lines decides which
			// field is reported when several are too long.
			if (!string.IsNullOrEmpty(_DaArchiviazioneAutomatica)) if (_DaArchiviazioneAutomatica.Length > 1) throw new Exception("Campo DaArchiviazioneAutomatica: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_codditt)) if (_codditt.Length > 12) throw new Exception("Campo codditt: la lunghezza eccede i 12 caratteri consentiti");
			if (!string.IsNullOrEmpty(_td_tipork)) if (_td_tipork.Length > 1) throw new Exception("Campo td_tipork: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_td_serie)) if (_td_serie.Length > 3) throw new Exception("Campo td_serie: la lunghezza eccede i 3 caratteri consentiti");
			if (!string.IsNullOrEmpty(_tm_tipork)) if (_tm_tipork.Length > 1) throw new Exception("Campo tm_tipork: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_tm_serie)) if (_tm_serie.Length > 3) throw new Exception("Campo tm_serie: la lunghezza eccede i 3 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_codart)) if (_ar_codart.Length > 50) throw new Exception("Campo ar_codart: la lunghezza eccede i 50 caratteri consentiti");
			if (!string.IsNullOrEmpty(_DaAssociazioneDifferita)) if (_DaAssociazioneDifferita.Length > 1) throw new Exception("Campo DaAssociazioneDifferita: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_to_rdotipork)) if (_to_rdotipork.Length > 1) throw new Exception("Campo to_rdotipork: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_to_rdoserie)) if (_to_rdoserie.Length > 1) throw new Exception("Campo to_rdoserie: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_AziendaBusiness)) if (_AziendaBusiness.Length > 100) throw new Exception("Campo AziendaBusiness: la lunghezza eccede i 100 caratteri consentiti");
			if (!string.IsNullOrEmpty(_DaArchiviazioneConBarcode)) if (_DaArchiviazioneConBarcode.Length > 1) throw new Exception("Campo DaArchiviazioneConBarcode: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Principale)) if (_Principale.Length > 1) throw new Exception("Campo Principale: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_mo_tipork)) if (_mo_tipork.Length > 1) throw new Exception("Campo mo_tipork: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_mo_serie)) if (_mo_serie.Length > 3) throw new Exception("Campo mo_serie: la lunghezza eccede i 3 caratteri consentiti");
			if (!string.IsNullOrEmpty(_mm_tipork)) if (_mm_tipork.Length > 1) throw new Exception("Campo mm_tipork: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_mm_serie)) if (_mm_serie.Length > 3) throw new Exception("Campo mm_serie: la lunghezza eccede i 3 caratteri consentiti");
			if (!string.IsNullOrEmpty(_alo_codart)) if (_alo_codart.Length > 50) throw new Exception("Campo alo_codart: la lunghezza eccede i 50 caratteri consentiti");
			if (!string.IsNullOrEmpty(_alo_codalf)) if (_alo_codalf.Length > 18) throw new Exception("Campo alo_codalf: la lunghezza eccede i 18 caratteri consentiti");
		}

		/// <summary>
		/// Resistuisce la lunghezza massima del campo.
		/// </summary>
		public static int GetLength(string campo)
		{
			if (campo == "DaArchiviazioneAutomatica") return 1;
			else if (campo == "codditt") return 12;
			else if (campo == "td_tipork") return 1;
			else if (campo == "td_serie") return 3;
			else if (campo == "tm_tipork") return 1;
			else if (campo == "tm_serie") return 3;
			else if (campo == "ar_codart") return 50;
			else if (campo == "DaAssociazioneDifferita") return 1;
			else if (campo == "to_rdotipork") return 1;
			else if (campo == "to_rdoserie") return 1;
			else if (campo == "AziendaBusiness") return 100;
			else if (campo == "DaArchiviazioneConBarcode") return 1;
			else if (campo == "Principale") return 1;
			else if (campo == "mo_tipork") return 1;
			else if (campo == "mo_serie") return 3;
			else if (campo == "mm_tipork") return 1;
			else if (campo == "mm_serie") return 3;
			else if (campo == "alo_codart") return 50;
			else if (campo == "alo_codalf") return 18;
			// Numeric and date columns, the key columns and any unknown name all end here with -1.
			return -1;
		}

		/// <summary>
		/// Returns true when the column name is accepted by the server, false otherwise. Any
		/// failure, including a connection error or a null campo, also gives false.
		/// </summary>
		public static bool ControllaEsistenzaCampo(string campo)
		{
			try
			{
				// WHERE 1=0 returns no rows, but SQL Server still resolves the column name, so an
				// unknown column raises an error that GetByDataReader wraps and the catch turns
				// into false. The "]" doubling keeps the name inside its brackets.
				var coll = GetByDataReader(new SqlCommand("SELECT [" + campo.Replace("]", "]]") + "] FROM BUS_SalvataggioDoc WHERE 1=0 "));
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Column names as constants, each equal to its column and property name; GetByPk uses them
		/// to build its key conditions, and they match the names used in GetByReaderRow and the SQL
		/// text.
		/// </summary>
		public struct Columns
		{
			public const string Id = "Id";
			public const string CodiceCategoria = "CodiceCategoria";
			public const string ChiaveRecordCategoria = "ChiaveRecordCategoria";
			public const string DaArchiviazioneAutomatica = "DaArchiviazioneAutomatica";
			public const string codditt = "codditt";
			public const string td_tipork = "td_tipork";
			public const string td_anno = "td_anno";
			public const string td_serie = "td_serie";
			public const string td_numord = "td_numord";
			public const string tm_tipork = "tm_tipork";
			public const string tm_anno = "tm_anno";
			public const string tm_serie = "tm_serie";
			public const string tm_numdoc = "tm_numdoc";
			public const string ar_codart = "ar_codart";
			public const string an_conto = "an_conto";
			public const string pn_datreg = "pn_datreg";
			public const string pn_numreg = "pn_numreg";
			public const string DaAssociazioneDifferita = "DaAssociazioneDifferita";
			public const string td_numrda = "td_numrda";
			public const string to_rdotipork = "to_rdotipork";
			public const string to_rdoanno = "to_rdoanno";
			public const string to_rdoserie = "to_rdoserie";
			public const string to_rdonum = "to_rdonum";
			public const string co_comme = "co_comme";
			public const string tb_codcage = "tb_codcage";
			public const string AziendaBusiness = "AziendaBusiness";
			public const string DaArchiviazioneConBarcode = "DaArchiviazioneConBarcode";
			public const string td_vers = "td_vers";
			public const string le_codlead = "le_codlead";
			public const string op_codoppo = "op_codoppo";
			public const string Principale = "Principale";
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
			public const string alo_lotto = "alo_lotto";
			public const string alo_codart = "alo_codart";
			public const string alo_codalf = "alo_codalf";
			public const string IdAssociazioneMultifile = "IdAssociazioneMultifile";
		}

		/// <summary>
		/// Holds the name of the pn_datreg_Str text property; it is not among the names listed in
		/// Columns.
		/// </summary>
		public struct ColumnsFix
		{
			public const string pn_datreg_Str = "pn_datreg_Str";
		}
	}
}
