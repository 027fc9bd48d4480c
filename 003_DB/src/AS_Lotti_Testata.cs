/*
 * Maps rows of the AS_Lotti_Testata table to objects of this class and writes them back. Static
 * finders build an AS_Lotti_Testata_Query with filters and return its collection, while
 * GetByDataReader runs a raw command and turns each row into an object through GetByReaderRow,
 * which marks it as not new. Save and GetSaveCommand use IsNew to choose between the insert and
 * update commands; both run Verifica first and then fill parameters through AddParameters.
 * DeleteCascate queues deletes of AS_Lotti_Corpo and AS_DirittiLotti rows before the header row
 * and runs all three in one ExecuteTransaction call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace DB
{
	/// <summary>
	/// Each instance holds one row of AS_Lotti_Testata in private nullable or string fields. The
	/// public properties read and write those fields, and the NN_ properties give non-nullable
	/// views of them.
	/// </summary>
	public class AS_Lotti_Testata : EntityGeneric
	{
		public	static	int		GetMax()
		{
			// isnull turns the NULL that max returns on an empty table into 0, so the first row
			// always exists and its value is an int. With codes 1, 5 and 7 the result is 7.
			string q = " SELECT  isnull(max(codice),0) AS massimo FROM  AS_Lotti_Testata ";
			System.Data.DataTable dt = BranotorSql.ExecuteReader(q);
			return dt.Rows[0].Field<int>(0);
		}

		/// <summary>
		/// Returns true when no row other than par_Codice carries par_CodDescrittivo. When editing,
		/// passing the record's own Codice leaves it out of the check. Passing null checks every
		/// row. For a single row {Codice 3, "X"}: ("X", 3) gives true, and ("X", null) gives false.
		/// There is no CodiceDitta filter, so the check covers rows of every company.
		/// </summary>
		public	static	bool	ChekcodDescrittivoUnivoco( object par_CodDescrittivo, object par_Codice)
		{
			AS_Lotti_Testata_Query	qi= new AS_Lotti_Testata_Query();
			
			qi.AddWhereUguale("CodDescrittivo",par_CodDescrittivo);
			if (par_Codice!=null)
				qi.AddWhereDiverso("Codice",par_Codice);

			AS_Lotti_Testata_Collection	coll=qi.GetCollection();
			if (coll.Count==0)
				return true;
			return false;
		}
		
		/// <summary>
		/// Returns true when no other lot with Stato "A" exists for the same TipoDocumento,
		/// ClasseRaggruppamento and CodiceDitta. The record being edited is left out through
		/// par_Codice, and a null par_Codice checks every matching row.
		/// </summary>
		public	static	bool	CheckLottoApertoValido( object par_Codice, object par_TipoDocumento, object par_ClasseRaggruppamento, object par_CodiceDitta)
		{
			AS_Lotti_Testata_Query	qi= new AS_Lotti_Testata_Query();

			if (par_Codice!=null)
				qi.AddWhereDiverso("Codice",par_Codice);

			qi.AddWhereUguale("TipoDocumento",par_TipoDocumento);
			qi.AddWhereUguale("ClasseRaggruppamento",par_ClasseRaggruppamento);
			
			qi.AddWhereUguale("Stato","A");	//	Aperto
			qi.AddWhereUguale("CodiceDitta",par_CodiceDitta);

			AS_Lotti_Testata_Collection	coll=qi.GetCollection();
			if (coll.Count==0)
				return true;
			return false;
		}

		public	static	string	GetStatoLotto( object par_Codice)
		{
			// "A" is the result when par_Codice is null or no row matches. A row whose Stato
			// column is NULL also yields "A", because GetByReaderRow keeps the constructor default
			// for NULL columns.
			string	retval="A";

			AS_Lotti_Testata_Query	qi= new AS_Lotti_Testata_Query();
			if (par_Codice !=null)
			{
				qi.AddWhereUguale("Codice",par_Codice);
				AS_Lotti_Testata_Collection	coll=qi.GetCollection();
				if (coll.Count >0 )
					retval=coll[0].Stato;
			}

			return retval;
		}

		/// <summary>
		/// The filter is on CodiceAnagraficaDittaImprontaInf, not on CodiceDitta.
		/// GetByCodiceDittaBusiness is the overload that filters CodiceDitta.
		/// </summary>
		public	static	AS_Lotti_Testata_Collection	GetByCodiceDitta( object par_CodiceAnagraficaDittaImprontaInf)
		{
			AS_Lotti_Testata_Query	qi= new AS_Lotti_Testata_Query();

			qi.AddWhereUguale("CodiceAnagraficaDittaImprontaInf", par_CodiceAnagraficaDittaImprontaInf);

			return qi.GetCollection();
		}
		
		public	static	AS_Lotti_Testata_Collection	GetByCodiceDittaBusiness( object par_CodiceDitta)
		{
			AS_Lotti_Testata_Query	qi= new AS_Lotti_Testata_Query();

			qi.AddWhereUguale("CodiceDitta", par_CodiceDitta);

			return qi.GetCollection();
		}

		/// <summary>
		/// Same as the single-argument overload, with an extra filter on Stato.
		/// </summary>
		public	static	AS_Lotti_Testata_Collection	GetByCodiceDittaBusiness( object par_CodiceDitta,object par_stato)
		{
			AS_Lotti_Testata_Query	qi= new AS_Lotti_Testata_Query();

			qi.AddWhereUguale("CodiceDitta", par_CodiceDitta);
			qi.AddWhereUguale("Stato", par_stato);

			return qi.GetCollection();
		}

		public	static	AS_Lotti_Testata_Collection GetAllCollection( object par_CodiceDitta)
		{
			AS_Lotti_Testata_Query	qi= new AS_Lotti_Testata_Query();
			
			qi.AddWhereUguale("CodiceDitta",par_CodiceDitta);
			// Sorting by Codice descending puts the highest code first in the returned collection.
			qi.AddOrderByDesc("Codice");

			return qi.GetCollection();
		}
		
		/// <summary>
		/// par_FiltroIn is a comma-separated list of codes. The parts are passed to AddWhereIn as
		/// strings without trimming, so "1, 2" yields "1" and " 2". A null par_FiltroIn throws
		/// NullReferenceException at Split. An empty string gives a one-element array holding "".
		/// </summary>
		public	static	AS_Lotti_Testata_Collection	GetbyFiltroCodLotti( object par_CodiceDitta, string par_FiltroIn)
		{
			string	[] FiltroCodLotti;
			FiltroCodLotti = par_FiltroIn.Split(',');

			AS_Lotti_Testata_Query	qi= new AS_Lotti_Testata_Query();

			qi.AddWhereUguale("CodiceDitta", par_CodiceDitta);

			qi.AddWhereIn("Codice", FiltroCodLotti);

			return qi.GetCollection();
		}
		
		public	static	AS_Lotti_Testata_Collection	GetbyCodDescrittivo( object par_CodiceDitta, string par_CodDescrittivo)
		{
			AS_Lotti_Testata_Query	qi= new AS_Lotti_Testata_Query();

			qi.AddWhereUguale("CodiceDitta", par_CodiceDitta);
			qi.AddWhereUguale("CodDescrittivo",par_CodDescrittivo);

			return qi.GetCollection();
		}

		public	static	AS_Lotti_Testata_Collection GetAllCollection( object par_CodiceDitta, string par_Stato)
		{
			AS_Lotti_Testata_Query	qi= new AS_Lotti_Testata_Query();
			
			qi.AddWhereUguale("CodiceDitta", par_CodiceDitta);
			qi.AddWhereUguale("Stato", par_Stato);

			return qi.GetCollection();
		}

		/// <summary>
		/// Finds the nearest lot below parCodice in the same company, TipoDocumento and
		/// ClasseRaggruppamento whose Stato is "C" or "F". The two flags decide whether each
		/// rottura value also has to match; when a flag is false its value is ignored. Returns null
		/// when no lot qualifies.
		/// </summary>
		public	static	AS_Lotti_Testata	GetPrecedente(	object par_CodiceDitta,
															object par_TipoDocumento,
															object parClasseRaggruppamento,
															object parCodice,
															bool AddValoreRottura1,
															object parValoreCampoRottura,
															bool AddValoreRottura2,
															object parValoreCampoRottura2)
		{
			AS_Lotti_Testata_Query	qi= new AS_Lotti_Testata_Query();

			qi.AddWhereUguale("CodiceDitta",par_CodiceDitta);
			qi.AddWhereIn("Stato", new object[]{"C","F"});
			qi.AddWhereUguale("TipoDocumento",par_TipoDocumento);
			qi.AddWhereUguale("ClasseRaggruppamento",parClasseRaggruppamento);
			
			// The strict lower bound, combined with the descending order set further down, makes
			// the first row the closest lower code. For codes 2, 5 and 9 with parCodice 7, the
			// result is 5.
			qi.AddWhereMinore("Codice",parCodice);
			
			if (AddValoreRottura1)
				qi.AddWhereUguale("ValoreCampoRottura",parValoreCampoRottura);

			if (AddValoreRottura2)
				qi.AddWhereUguale("ValoreCampoRottura2",parValoreCampoRottura2);
			
			qi.AddOrderByDesc("Codice");

			AS_Lotti_Testata_Collection	coll=qi.GetCollection();
			if (coll.Count>0)
				return coll[0];
			return null;
		}

		/// <summary>
		/// Mirror of GetPrecedente: it uses a strict upper bound on Codice and ascending order, so
		/// the first row is the closest higher code. For codes 2, 5 and 9 with parCodice 7, the
		/// result is 9. Returns null when no lot qualifies.
		/// </summary>
		public	static	AS_Lotti_Testata	GetSuccessivo(	object par_CodiceDitta,
															object par_TipoDocumento,
															object parClasseRaggruppamento,
															object parCodice,
															bool AddValoreRottura1,
															object parValoreCampoRottura,
															bool AddValoreRottura2,
															object parValoreCampoRottura2)
		{
			AS_Lotti_Testata_Query	qi= new AS_Lotti_Testata_Query();

			qi.AddWhereUguale("CodiceDitta",par_CodiceDitta);
			qi.AddWhereIn("Stato", new object[]{"C","F"});
			qi.AddWhereUguale("TipoDocumento",par_TipoDocumento);
			qi.AddWhereUguale("ClasseRaggruppamento",parClasseRaggruppamento);
			
			qi.AddWhereMaggiore("Codice",parCodice);

			if (AddValoreRottura1)
				qi.AddWhereUguale("ValoreCampoRottura",parValoreCampoRottura);

			if (AddValoreRottura2)
				qi.AddWhereUguale("ValoreCampoRottura2",parValoreCampoRottura2);
			
			qi.AddOrderBy("Codice");

			AS_Lotti_Testata_Collection	coll=qi.GetCollection();
			if (coll.Count>0)
				return coll[0];
			return null;
		}
		/// <summary>
		/// Returns the first lot with Stato "A" for the company, TipoDocumento and
		/// ClasseRaggruppamento, or null if none exists. No order is set, so when several lots
		/// match, which one comes first depends on the database.
		/// </summary>
		public	static	AS_Lotti_Testata	GetByTipoDocumentoClasseRagg(	object par_CodiceDitta,
																			object par_TipoDocumento,
																			object parClasseRaggruppamento)
		{
			AS_Lotti_Testata_Query	qi= new AS_Lotti_Testata_Query();
			qi.AddWhereUguale("CodiceDitta",par_CodiceDitta);
			qi.AddWhereUguale("Stato","A");
			qi.AddWhereUguale("TipoDocumento",par_TipoDocumento);
			qi.AddWhereUguale("ClasseRaggruppamento",parClasseRaggruppamento);
			
			AS_Lotti_Testata_Collection	coll=qi.GetCollection();
			if (coll.Count>0)
				return coll[0];
			return null;
		}

		/// <summary>
		/// Returns 1 once ExecuteTransaction completes and -1 on any exception, including a failed
		/// transaction. The count of deleted rows is not reported. The three commands run as one
		/// batch: first the AS_Lotti_Corpo rows, then the AS_DirittiLotti rows, and last the header
		/// row from GetDeleteCommand.
		/// </summary>
		public	int	DeleteCascate()
		{
			try
			{
				BranotorSqlCommandCollection	cmdColl=new BranotorSqlCommandCollection();

				SqlCommand	cmd0=new SqlCommand();
				SqlParameter	p0;
				// A null Codice goes to the database as DBNull, so the child deletes match no
				// rows.
				if (_Codice==null || !_Codice.HasValue)
					p0=new SqlParameter("@Codice",System.DBNull.Value);
				else
					p0=new SqlParameter("@Codice",_Codice);
				p0.SqlDbType=System.Data.SqlDbType.Int;
				cmd0.Parameters.Add(p0);
				cmd0.CommandText="DELETE AS_Lotti_Corpo WHERE CodLotto = @Codice";
				cmdColl.AddCommand(cmd0);

				SqlCommand	cmd1=new SqlCommand();
				// A second parameter object is built because an SqlParameter can belong to only
				// one SqlParameterCollection, and cmd0 already owns p0.
				SqlParameter	p2;
				if (_Codice==null || !_Codice.HasValue)
					p2=new SqlParameter("@Codice",System.DBNull.Value);
				else
					p2=new SqlParameter("@Codice",_Codice);
				p0.SqlDbType=System.Data.SqlDbType.Int;
				cmd1.Parameters.Add(p2);
				cmd1.CommandText="DELETE AS_DirittiLotti WHERE CodiceLotto = @Codice";
				cmdColl.AddCommand(cmd1);


				// The header delete is added last, so the child rows in AS_Lotti_Corpo and
				// AS_DirittiLotti are removed in the same transaction before it runs.
				SqlCommand	cmd=this.GetDeleteCommand();
				cmdColl.AddCommand(cmd);
		

				BranotorSql.ExecuteTransaction(cmdColl);
				return 1;
			}
			catch(Exception)
			{
				return -1;
			}
		}

		/// <summary>
		/// The answer is given through the ref flag: it is true only when no lot for the company,
		/// fiscal year and CodiceAnagraficaDittaImprontaInf has a Stato other than "F". The return
		/// value is true on every path that completes.
		/// </summary>
		public static bool ControlloLottiFirmatiPerGenerazImprontaInformatica(int annoFiscale, string codiceDitta, string codAnagrafeDittaImprInf, ref bool bTuttiLottiFirmati)
		{
			// The flag is reset first, so the caller's earlier value never leaks into the result.
			bTuttiLottiFirmati = false;

			AS_Lotti_Testata_Query qi = new AS_Lotti_Testata_Query();
            qi.AddWhereUguale("CodiceDitta", codiceDitta);
            qi.AddWhereUguale("AnnoImpostaImprontaInf", annoFiscale);
			qi.AddWhereDiverso("Stato", "F");
            qi.AddWhereUguale("CodiceAnagraficaDittaImprontaInf", codAnagrafeDittaImprInf);

			AS_Lotti_Testata_Collection coll = qi.GetCollection();

			if (coll.Count == 0)
				bTuttiLottiFirmati = true;

			return true;
		}

		/// <summary>
		/// Sets the ref flag to true when any lot for the company and year has an empty-string
		/// CodiceAnagraficaDittaImprontaInf. The method returns true on every path that completes.
		/// </summary>
		public static bool VerificaEsistenzaLottiConCodiceAnagrafeDittaImprInfBlank(int annoFiscale, string codiceDitta, 
																					ref bool bLottiSenzaAnagraficaDittaEsistenti)
	{
		bLottiSenzaAnagraficaDittaEsistenti	= false;
			
		AS_Lotti_Testata_Query qi = new AS_Lotti_Testata_Query();
		qi.AddWhereUguale("CodiceDitta", codiceDitta);
		qi.AddWhereUguale("AnnoImpostaImprontaInf", annoFiscale);
		qi.AddWhereUguale("CodiceAnagraficaDittaImprontaInf", "");
				
		AS_Lotti_Testata_Collection coll = qi.GetCollection();

		if (coll != null && coll.Count > 0)
			bLottiSenzaAnagraficaDittaEsistenti	= true;

		return true;
	}
		/// <summary>
		/// Lists the lots with Stato "F" for the given year, company and
		/// CodiceAnagraficaDittaImprontaInf. This is the same set whose absence of non-"F" lots
		/// ControlloLottiFirmatiPerGenerazImprontaInformatica checks.
		/// </summary>
		public static AS_Lotti_Testata_Collection GetListaLottiPerGenerazImprontaInformatica(
			int annoFiscale, string par_CodiceDitta, string codAnagrafeDittaImprInf)
		{
            AS_Lotti_Testata_Query qi = new AS_Lotti_Testata_Query();
            qi.AddWhereUguale("CodiceDitta", par_CodiceDitta);

            qi.AddWhereUguale("Stato", "F");
            qi.AddWhereUguale("AnnoImpostaImprontaInf", annoFiscale);
            qi.AddWhereUguale("CodiceAnagraficaDittaImprontaInf", codAnagrafeDittaImprInf);

            return qi.GetCollection();
		}

        public static List<int> GetCategorieLottiDiUnaTipologiaImprontaInformatica(
			int annoImpostaImprontaInf,
			string codiceDitta,
			string codiceAnagraficaDittaImprontaInf,
			int tipoDocImprontaInf)
		{
			// Joins lot headers to their document types and to their body rows, then returns each
			// distinct CodCategoria found in the body rows. Only lots with Stato "F" are included,
			// matched on the given year, company and CodiceAnagraficaDittaImprontaInf, and only
			// where the document type's TipoDocImprontaInf equals the given value.
			string query = @"SELECT DISTINCT CodCategoria 
            FROM AS_Lotti_Testata AS L_TESTA INNER JOIN AS_TipiDocumento_Testata AS TIP_DOC 
                    ON L_TESTA.TipoDocumento = TIP_DOC.Codice 
                JOIN AS_Lotti_Corpo AS L_CORPO 
                    ON L_TESTA.Codice = L_CORPO.CodLotto 
            WHERE L_TESTA.AnnoImpostaImprontaInf=@AnnoImpostaImprontaInf
                 AND L_TESTA.CodiceDitta=@CodiceDitta
                 AND L_TESTA.Stato='F'
                 AND L_TESTA.CodiceAnagraficaDittaImprontaInf=@CodiceAnagraficaDittaImprontaInf
                 AND TIP_DOC.TipoDocImprontaInf=@TipoDocImprontaInf";

			SqlCommand cmd = new SqlCommand(query);
			SqlParameter p1 = new SqlParameter("@AnnoImpostaImprontaInf", annoImpostaImprontaInf);
			p1.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(p1);

			SqlParameter p2 = new SqlParameter("@CodiceDitta", codiceDitta);
			p2.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(p2);

			SqlParameter p3 = new SqlParameter("@CodiceAnagraficaDittaImprontaInf", codiceAnagraficaDittaImprontaInf);
			p3.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(p3);

			SqlParameter p4 = new SqlParameter("@TipoDocImprontaInf", tipoDocImprontaInf);
			p4.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(p4);

			System.Data.DataTable dt = BranotorSql.ExecuteReader(cmd);
			// A query with no matching rows gives an empty list. null is returned only when
			// ExecuteReader returns no table.
			if (dt != null)
			{
				List<int> coll = new List<int>();
				foreach (DataRow dr in dt.Rows)
				{
					// Convert.ToInt32 throws InvalidCastException if a CodCategoria value is
					// DBNull.
					coll.Add(Convert.ToInt32(dr[0]));
				}
				return coll;
			}
			return null;
		}

		public	System.Nullable<int>	Codice
		{
			get { return _Codice; }
			set	{ _Codice=value; }
		}
		public	string	CodiceDitta
		{
			get { return _CodiceDitta; }
			set	{ _CodiceDitta=value; }
		}
		public	string	CodDescrittivo
		{
			get { return _CodDescrittivo; }
			set	{ _CodDescrittivo=value; }
		}
		public	System.Nullable<int>	TipoDocumento
		{
			get { return _TipoDocumento; }
			set	{ _TipoDocumento=value; }
		}
		public	string	ClasseRaggruppamento
		{
			get { return _ClasseRaggruppamento; }
			set	{ _ClasseRaggruppamento=value; }
		}
		public	string	Stato
		{
			get { return _Stato; }
			set	{ _Stato=value; }
		}
		public	System.Nullable<DateTime>	DataCreazione
		{
			get { return _DataCreazione; }
			set	{ _DataCreazione=value; }
		}
		/// <summary>
		/// This is a string view over the same backing field as DataCreazione, so setting either
		/// one changes the other. The conversions are done by BranotorConvert; the other _Str
		/// properties work the same way.
		/// </summary>
		public	string	DataCreazione_Str
		{
			get { return BranotorConvert.ToDataString(_DataCreazione); }
			set	{ _DataCreazione=BranotorConvert.ToDatetimeOrNull( value ); }
		}
		public	System.Nullable<DateTime>	DataChiusura
		{
			get { return _DataChiusura; }
			set	{ _DataChiusura=value; }
		}
		public	string	DataChiusura_Str
		{
			get { return BranotorConvert.ToDataString(_DataChiusura); }
			set	{ _DataChiusura=BranotorConvert.ToDatetimeOrNull( value ); }
		}
		public	System.Nullable<DateTime>	DataFirma
		{
			get { return _DataFirma; }
			set	{ _DataFirma=value; }
		}
		public	string	DataFirma_Str
		{
			get { return BranotorConvert.ToDataString(_DataFirma); }
			set	{ _DataFirma=BranotorConvert.ToDatetimeOrNull( value ); }
		}
		public	System.Nullable<int>	InizioProgressivo
		{
			get { return _InizioProgressivo; }
			set	{ _InizioProgressivo=value; }
		}
		public	System.Nullable<int>	FineProgressivo
		{
			get { return _FineProgressivo; }
			set	{ _FineProgressivo=value; }
		}
		public	System.Nullable<DateTime>	InizioProgressivoData
		{
			get { return _InizioProgressivoData; }
			set	{ _InizioProgressivoData=value; }
		}
		public	string	InizioProgressivoData_Str
		{
			get { return BranotorConvert.ToDataString(_InizioProgressivoData); }
			set	{ _InizioProgressivoData=BranotorConvert.ToDatetimeOrNull( value ); }
		}
		public	System.Nullable<DateTime>	FineProgressivoData
		{
			get { return _FineProgressivoData; }
			set	{ _FineProgressivoData=value; }
		}
		public	string	FineProgressivoData_Str
		{
			get { return BranotorConvert.ToDataString(_FineProgressivoData); }
			set	{ _FineProgressivoData=BranotorConvert.ToDatetimeOrNull( value ); }
		}
		public	string	ValoreCampoRottura
		{
			get { return _ValoreCampoRottura; }
			set	{ _ValoreCampoRottura=value; }
		}
		public	string	CodSupportoArchiviazioneMassa
		{
			get { return _CodSupportoArchiviazioneMassa; }
			set	{ _CodSupportoArchiviazioneMassa=value; }
		}
		public	string	Note
		{
			get { return _Note; }
			set	{ _Note=value; }
		}
		public	string	ValoreCampoRottura2
		{
			get { return _ValoreCampoRottura2; }
			set	{ _ValoreCampoRottura2=value; }
		}
		public	string	SaltaControlliProgrConAltriLotti
		{
			get { return _SaltaControlliProgrConAltriLotti; }
			set	{ _SaltaControlliProgrConAltriLotti=value; }
		}
		public	string	NomeXmlPerInvioAPostel
		{
			get { return _NomeXmlPerInvioAPostel; }
			set	{ _NomeXmlPerInvioAPostel=value; }
		}
		public	string	RespintoDaPostel
		{
			get { return _RespintoDaPostel; }
			set	{ _RespintoDaPostel=value; }
		}
		public	System.Nullable<short>	AnnoImpostaImprontaInf
		{
			get { return _AnnoImpostaImprontaInf; }
			set	{ _AnnoImpostaImprontaInf=value; }
		}
		public	string	CodiceAnagraficaDittaImprontaInf
		{
			get { return _CodiceAnagraficaDittaImprontaInf; }
			set	{ _CodiceAnagraficaDittaImprontaInf=value; }
		}

public	string	SaltaControlliProgrInLotto
{
	get { return _SaltaControlliProgrInLotto; }
	set	{ _SaltaControlliProgrInLotto=value; }
}

		public	string	StatoDocEasy
		{
			get { return _StatoDocEasy; }
			set	{ _StatoDocEasy=value; }
		}
		public	string	ScartiDocEasy
		{
			get { return _ScartiDocEasy; }
			set	{ _ScartiDocEasy=value; }
		}
		/// <summary>
		/// A null _Codice is boxed to null, and Convert.ToInt32(object) returns 0 for null. The
		/// catch only handles conversion errors. The other integer NN_ properties behave the same
		/// way.
		/// </summary>
		public	int		NN_Codice
		{
			get
			{
				try
				{
					return Convert.ToInt32(_Codice);
				}
				catch{
					return 0 ;
				}
			}
		}
		public	int		NN_TipoDocumento
		{
			get
			{
				try
				{
					return Convert.ToInt32(_TipoDocumento);
				}
				catch{
					return 0 ;
				}
			}
		}
		/// <summary>
		/// Convert.ToDateTime(object) returns DateTime.MinValue for a null value, so a null field
		/// yields DateTime.MinValue and not the date built in the catch. That date is returned only
		/// when the conversion throws. The other date NN_ properties follow the same rule.
		/// </summary>
		public	DateTime		NN_DataCreazione
		{
			get
			{
				try
				{
					return Convert.ToDateTime(_DataCreazione);
				}
				catch{
					return new DateTime( 1900, 1, 1 );
				}
			}
		}
		public	DateTime		NN_DataChiusura
		{
			get
			{
				try
				{
					return Convert.ToDateTime(_DataChiusura);
				}
				catch{
					return new DateTime( 1900, 1, 1 );
				}
			}
		}
		public	DateTime		NN_DataFirma
		{
			get
			{
				try
				{
					return Convert.ToDateTime(_DataFirma);
				}
				catch{
					return new DateTime( 1900, 1, 1 );
				}
			}
		}
		public	int		NN_InizioProgressivo
		{
			get
			{
				try
				{
					return Convert.ToInt32(_InizioProgressivo);
				}
				catch{
					return 0 ;
				}
			}
		}
		public	int		NN_FineProgressivo
		{
			get
			{
				try
				{
					return Convert.ToInt32(_FineProgressivo);
				}
				catch{
					return 0 ;
				}
			}
		}
		public	DateTime		NN_InizioProgressivoData
		{
			get
			{
				try
				{
					return Convert.ToDateTime(_InizioProgressivoData);
				}
				catch{
					return new DateTime( 1900, 1, 1 );
				}
			}
		}
		public	DateTime		NN_FineProgressivoData
		{
			get
			{
				try
				{
					return Convert.ToDateTime(_FineProgressivoData);
				}
				catch{
					return new DateTime( 1900, 1, 1 );
				}
			}
		}
		/// <summary>
		/// Convert.ToInt16 of a null boxed short returns 0.
		/// </summary>
		public	short		NN_AnnoImpostaImprontaInf
		{
			get
			{
				try
				{
					return Convert.ToInt16(_AnnoImpostaImprontaInf);
				}
				catch{
					return 0 ;
				}
			}
		}
		/// <summary>
		/// The constructor sets this to true and GetByReaderRow sets it to false. Save and
		/// GetSaveCommand use it to choose between insert and update. Insert does not change it.
		/// </summary>
		public	bool	IsNew
		{
			get { return _IsNew; }
			set	{ _IsNew=value; }
		}
		
		
		/// <summary>
		/// Each backing field matches one column in Columns. A null value in any of them is sent as
		/// DBNull by AddParameters.
		/// </summary>
		private System.Nullable<int>		_Codice;
		private String	_CodiceDitta;
		private String	_CodDescrittivo;
		private System.Nullable<int>		_TipoDocumento;
		private String	_ClasseRaggruppamento;
		private String	_Stato;
		private System.Nullable<DateTime> _DataCreazione;
		private System.Nullable<DateTime> _DataChiusura;
		private System.Nullable<DateTime> _DataFirma;
		private System.Nullable<int>		_InizioProgressivo;
		private System.Nullable<int>		_FineProgressivo;
		private System.Nullable<DateTime> _InizioProgressivoData;
		private System.Nullable<DateTime> _FineProgressivoData;
		private String	_ValoreCampoRottura;
		private String	_CodSupportoArchiviazioneMassa;
		private String	_Note;
		private String	_ValoreCampoRottura2;
		private String	_SaltaControlliProgrConAltriLotti;
		private String	_NomeXmlPerInvioAPostel;
		private String	_RespintoDaPostel;
		private System.Nullable<short> _AnnoImpostaImprontaInf;
		private String	_CodiceAnagraficaDittaImprontaInf;

private	string	_SaltaControlliProgrInLotto;

		private String	_StatoDocEasy;
		private String	_ScartiDocEasy;
		private bool	_IsNew;

		#region Costruttore
		/// <summary>
		/// Defaults for a new lot: Stato "A", TipoDocumento and the progressive numbers 0, and "N"
		/// for SaltaControlliProgrConAltriLotti and RespintoDaPostel. Codice, DataChiusura,
		/// DataFirma, SaltaControlliProgrInLotto, StatoDocEasy and ScartiDocEasy stay null, so they
		/// are inserted as DBNull unless the caller sets them.
		/// </summary>
		public	AS_Lotti_Testata()
		{
			_IsNew=true;
			
			_CodiceDitta = "";
			_CodDescrittivo = "";
			_TipoDocumento = 0;
			_ClasseRaggruppamento = "";
			_Stato = "A";
			// The it-IT culture is created with useUserOverride set to false. This fixes the
			// day/month order of the literal, whatever the culture settings of the machine.
			_DataCreazione =  DateTime.Parse("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
			_InizioProgressivo = 0;
			_FineProgressivo = 0;
			_InizioProgressivoData =  DateTime.Parse("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
			_FineProgressivoData =  DateTime.Parse("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
			_ValoreCampoRottura = "";
			_CodSupportoArchiviazioneMassa = "";
			_Note = "";
			_ValoreCampoRottura2 = "";
			_SaltaControlliProgrConAltriLotti = "N";
			_NomeXmlPerInvioAPostel = "";
			_RespintoDaPostel = "N";
			_AnnoImpostaImprontaInf = 0;
			_CodiceAnagraficaDittaImprontaInf = "";
		}
		#endregion
		
		#region Gestione Collections
	
		/// <summary>
		/// Starts from a freshly constructed object, so a NULL column keeps the constructor default
		/// rather than becoming null. For example, NULL Stato becomes "A" and NULL DataCreazione
		/// becomes the constructor's fixed date. Every listed column must be present in the reader,
		/// because the indexer throws IndexOutOfRangeException for a missing name.
		/// </summary>
		private	static	AS_Lotti_Testata	GetByReaderRow( SqlDataReader	rd )
		{
			AS_Lotti_Testata	objRiferimento= new  AS_Lotti_Testata();
			
			
			if (rd["Codice"]!=System.DBNull.Value)
				objRiferimento.Codice=new System.Nullable<int> ( Convert.ToInt32(rd["Codice"]) );
			
			if (rd["CodiceDitta"]!=System.DBNull.Value)
				objRiferimento.CodiceDitta=Convert.ToString( rd["CodiceDitta"] );
			
			if (rd["CodDescrittivo"]!=System.DBNull.Value)
				objRiferimento.CodDescrittivo=Convert.ToString( rd["CodDescrittivo"] );
			
			if (rd["TipoDocumento"]!=System.DBNull.Value)
				objRiferimento.TipoDocumento=new System.Nullable<int> ( Convert.ToInt32(rd["TipoDocumento"]) );
			
			if (rd["ClasseRaggruppamento"]!=System.DBNull.Value)
				objRiferimento.ClasseRaggruppamento=Convert.ToString( rd["ClasseRaggruppamento"] );
			
			if (rd["Stato"]!=System.DBNull.Value)
				objRiferimento.Stato=Convert.ToString( rd["Stato"] );
			
			if (rd["DataCreazione"]!=System.DBNull.Value)
				objRiferimento.DataCreazione=new System.Nullable<DateTime> (Convert.ToDateTime( rd["DataCreazione"] ));
			
			if (rd["DataChiusura"]!=System.DBNull.Value)
				objRiferimento.DataChiusura=new System.Nullable<DateTime> (Convert.ToDateTime( rd["DataChiusura"] ));
			
			if (rd["DataFirma"]!=System.DBNull.Value)
				objRiferimento.DataFirma=new System.Nullable<DateTime> (Convert.ToDateTime( rd["DataFirma"] ));
			
			if (rd["InizioProgressivo"]!=System.DBNull.Value)
				objRiferimento.InizioProgressivo=new System.Nullable<int> ( Convert.ToInt32(rd["InizioProgressivo"]) );
			
			if (rd["FineProgressivo"]!=System.DBNull.Value)
				objRiferimento.FineProgressivo=new System.Nullable<int> ( Convert.ToInt32(rd["FineProgressivo"]) );
			
			if (rd["InizioProgressivoData"]!=System.DBNull.Value)
				objRiferimento.InizioProgressivoData=new System.Nullable<DateTime> (Convert.ToDateTime( rd["InizioProgressivoData"] ));
			
			if (rd["FineProgressivoData"]!=System.DBNull.Value)
				objRiferimento.FineProgressivoData=new System.Nullable<DateTime> (Convert.ToDateTime( rd["FineProgressivoData"] ));
			
			if (rd["ValoreCampoRottura"]!=System.DBNull.Value)
				objRiferimento.ValoreCampoRottura=Convert.ToString( rd["ValoreCampoRottura"] );
			
			if (rd["CodSupportoArchiviazioneMassa"]!=System.DBNull.Value)
				objRiferimento.CodSupportoArchiviazioneMassa=Convert.ToString( rd["CodSupportoArchiviazioneMassa"] );
			
			if (rd["Note"]!=System.DBNull.Value)
				objRiferimento.Note=Convert.ToString( rd["Note"] );
			
			if (rd["ValoreCampoRottura2"]!=System.DBNull.Value)
				objRiferimento.ValoreCampoRottura2=Convert.ToString( rd["ValoreCampoRottura2"] );
			
			if (rd["SaltaControlliProgrConAltriLotti"]!=System.DBNull.Value)
				objRiferimento.SaltaControlliProgrConAltriLotti=Convert.ToString( rd["SaltaControlliProgrConAltriLotti"] );
			
			if (rd["NomeXmlPerInvioAPostel"]!=System.DBNull.Value)
				objRiferimento.NomeXmlPerInvioAPostel=Convert.ToString( rd["NomeXmlPerInvioAPostel"] );
			
			if (rd["RespintoDaPostel"]!=System.DBNull.Value)
				objRiferimento.RespintoDaPostel=Convert.ToString( rd["RespintoDaPostel"] );
			
			if (rd["AnnoImpostaImprontaInf"]!=System.DBNull.Value)
				objRiferimento.AnnoImpostaImprontaInf=new System.Nullable<short> ( Convert.ToInt16(rd["AnnoImpostaImprontaInf"]) );
			
			if (rd["CodiceAnagraficaDittaImprontaInf"]!=System.DBNull.Value)
				objRiferimento.CodiceAnagraficaDittaImprontaInf=Convert.ToString( rd["CodiceAnagraficaDittaImprontaInf"] );
			
			if (rd["SaltaControlliProgrInLotto"]!=System.DBNull.Value)
				objRiferimento.SaltaControlliProgrInLotto=Convert.ToString( rd["SaltaControlliProgrInLotto"] );

			if (rd["StatoDocEasy"]!=System.DBNull.Value)
				objRiferimento.StatoDocEasy=Convert.ToString( rd["StatoDocEasy"] );
			
			if (rd["ScartiDocEasy"]!=System.DBNull.Value)
				objRiferimento.ScartiDocEasy=Convert.ToString( rd["ScartiDocEasy"] );
			

			// Marking the object as not new makes a later Save issue an UPDATE instead of an
			// INSERT.
			objRiferimento.IsNew=false;
			return	objRiferimento;
		}
		/// <summary>
		/// Reads every row of the table without a filter or an order.
		/// </summary>
		public	static	AS_Lotti_Testata_Collection		GetAllCollection()
		{
		
			return	GetByDataReader(new SqlCommand("SELECT * FROM AS_Lotti_Testata "));
		}

		public	static	AS_Lotti_Testata_Collection		GetAllCollection_Ord(string ColsOrder)
		{
		
			// ColsOrder is checked by VerificaOrdinamento before it is appended after ORDER BY; an
			// invalid value throws ArgumentException before any query runs.
			return	GetByDataReader(new SqlCommand("SELECT * FROM AS_Lotti_Testata ORDER BY "+VerificaOrdinamento(ColsOrder)+" "));
		}

		public	static	System.Data.DataTable		GetAllDatatable()
		{
			// Returns a raw DataTable, so NULL columns stay DBNull and the constructor defaults
			// are not applied.
			return BranotorSql.ExecuteReader("SELECT * FROM AS_Lotti_Testata");
		}
		
		public	static	System.Data.DataTable		GetAllDatatable_Ord(string ColsOrder)
		{
			return BranotorSql.ExecuteReader("SELECT * FROM AS_Lotti_Testata ORDER BY "+VerificaOrdinamento(ColsOrder)+" ");
		}

		//	Accetta solo nomi di colonna della tabella, eventualmente seguiti da ASC o DESC
		private	static	string	VerificaOrdinamento(string ColsOrder)
		{
			// Null or empty input is returned unchanged. For non-empty input, each comma-separated
			// part must be a column name, optionally in brackets and matched without regard to
			// case, followed by nothing, ASC or DESC. "[stato] desc, Codice" passes. "Codice ASC
			// X" has three tokens and throws.
			if (string.IsNullOrEmpty(ColsOrder))
				return ColsOrder;

			foreach (string parte in ColsOrder.Split(','))
			{
				string[] token = parte.Trim().Split(new char[]{' ', '\t'}, StringSplitOptions.RemoveEmptyEntries);
				if (token.Length < 1 || token.Length > 2 || !IsColonna(token[0].Trim('[', ']')))
					throw new ArgumentException("Ordinamento non valido: " + ColsOrder);
				if (token.Length == 2
					&& !token[1].Equals("ASC", StringComparison.OrdinalIgnoreCase)
					&& !token[1].Equals("DESC", StringComparison.OrdinalIgnoreCase))
					throw new ArgumentException("Ordinamento non valido: " + ColsOrder);
			}
			return ColsOrder;
		}

		/// <summary>
		/// Looks through the public const fields of Columns by reflection; GetValue(null) reads a
		/// const without an instance. A name is accepted when it equals one of their values,
		/// ignoring case. Names from ColumnsFix are not accepted.
		/// </summary>
		private	static	bool	IsColonna(string nome)
		{
			foreach (System.Reflection.FieldInfo campo in typeof(Columns).GetFields())
			{
				if (string.Equals((string)campo.GetValue(null), nome, StringComparison.OrdinalIgnoreCase))
					return true;
			}
			return false;
		}


		public	static	AS_Lotti_Testata_Collection		GetByDataReader(System.Data.SqlClient.SqlCommand cmd)
		{
		    AS_Lotti_Testata_Collection	coll=new AS_Lotti_Testata_Collection();
			
			// Every call opens its own connection from BranotorSql.ConnectionString and assigns it
			// to cmd, replacing any connection already on the command.
			SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd=null;

			cmd.Connection = conn;
			conn.Open();
			bool first=true;
			try
			{
				rd = cmd.ExecuteReader();

				while (rd.Read())
				{
					// Only the first row is tried for the totaleRigheQuery column. If the column
					// is missing or is not an int, the exception is swallowed and
					// TotaleRighePerPaginazione keeps its default.
					if (first)
					{
						first=false;
						try
						{
							coll.TotaleRighePerPaginazione =(int)rd["totaleRigheQuery"];
						}
						catch{}
					}
					coll.Add(	GetByReaderRow(rd) );
				}
			}
			catch(SqlException sqlExc)
			{
				// Both handlers wrap the exception in a plain Exception with the same message and
				// keep the original as InnerException.
				throw new Exception( sqlExc.Message, sqlExc );
			}
			catch(Exception exc)
			{
 				throw new Exception( exc.Message, exc );
			}
			finally
			{
				// close the DataReader
				if (rd != null && !rd.IsClosed) rd.Close();
				
				// close connection
				conn.Close();
				conn.Dispose();
			}

			
			return coll;
		}
		/// <summary>
		/// Returns the lot whose Codice equals par_Codice, or null when none exists.
		/// </summary>
		public	static AS_Lotti_Testata	GetByPk(object	par_Codice)
		{
			AS_Lotti_Testata_Query	qi= new AS_Lotti_Testata_Query();

			qi.AddWhereUguale("Codice",par_Codice);
			AS_Lotti_Testata_Collection	coll=qi.GetCollection();
			
			if (coll.Count >0)
				return coll[0];
			return null;
		}
		#endregion

		#region Metodi Sql Command
		/// <summary>
		/// Adds one typed parameter for each column in Columns. Nullable fields without a value and
		/// null strings become DBNull, and an empty string is sent as an empty string. The insert
		/// and update commands both refer to every parameter added here, so a new column needs a
		/// parameter here and a place in both texts.
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter p0;
			if (this._Codice==null || !this._Codice.HasValue)
				p0=new SqlParameter("@Codice",System.DBNull.Value);
			else
				p0=new SqlParameter("@Codice",this._Codice);
			p0.SqlDbType=System.Data.SqlDbType.Int;
			cmd.Parameters.Add(p0);

			SqlParameter p1;
			if (this._CodiceDitta==null)
				p1=new SqlParameter("@CodiceDitta",System.DBNull.Value);
			else
				p1=new SqlParameter("@CodiceDitta",this._CodiceDitta);
			p1.SqlDbType=System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(p1);

			SqlParameter p2;
			if (this._CodDescrittivo==null)
				p2=new SqlParameter("@CodDescrittivo",System.DBNull.Value);
			else
				p2=new SqlParameter("@CodDescrittivo",this._CodDescrittivo);
			p2.SqlDbType=System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(p2);

			SqlParameter p3;
			if (this._TipoDocumento==null || !this._TipoDocumento.HasValue)
				p3=new SqlParameter("@TipoDocumento",System.DBNull.Value);
			else
				p3=new SqlParameter("@TipoDocumento",this._TipoDocumento);
			p3.SqlDbType=System.Data.SqlDbType.Int;
			cmd.Parameters.Add(p3);

			SqlParameter p4;
			if (this._ClasseRaggruppamento==null)
				p4=new SqlParameter("@ClasseRaggruppamento",System.DBNull.Value);
			else
				p4=new SqlParameter("@ClasseRaggruppamento",this._ClasseRaggruppamento);
			p4.SqlDbType=System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(p4);

			SqlParameter p5;
			if (this._Stato==null)
				p5=new SqlParameter("@Stato",System.DBNull.Value);
			else
				p5=new SqlParameter("@Stato",this._Stato);
			p5.SqlDbType=System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(p5);

			SqlParameter p6;
			if (this._DataCreazione==null || !this._DataCreazione.HasValue)
				p6=new SqlParameter("@DataCreazione",System.DBNull.Value);
			else
				p6=new SqlParameter("@DataCreazione",this._DataCreazione);
			p6.SqlDbType=System.Data.SqlDbType.DateTime;
			cmd.Parameters.Add(p6);

			SqlParameter p7;
			if (this._DataChiusura==null || !this._DataChiusura.HasValue)
				p7=new SqlParameter("@DataChiusura",System.DBNull.Value);
			else
				p7=new SqlParameter("@DataChiusura",this._DataChiusura);
			p7.SqlDbType=System.Data.SqlDbType.DateTime;
			cmd.Parameters.Add(p7);

			SqlParameter p8;
			if (this._DataFirma==null || !this._DataFirma.HasValue)
				p8=new SqlParameter("@DataFirma",System.DBNull.Value);
			else
				p8=new SqlParameter("@DataFirma",this._DataFirma);
			p8.SqlDbType=System.Data.SqlDbType.DateTime;
			cmd.Parameters.Add(p8);

			SqlParameter p9;
			if (this._InizioProgressivo==null || !this._InizioProgressivo.HasValue)
				p9=new SqlParameter("@InizioProgressivo",System.DBNull.Value);
			else
				p9=new SqlParameter("@InizioProgressivo",this._InizioProgressivo);
			p9.SqlDbType=System.Data.SqlDbType.Int;
			cmd.Parameters.Add(p9);

			SqlParameter p10;
			if (this._FineProgressivo==null || !this._FineProgressivo.HasValue)
				p10=new SqlParameter("@FineProgressivo",System.DBNull.Value);
			else
				p10=new SqlParameter("@FineProgressivo",this._FineProgressivo);
			p10.SqlDbType=System.Data.SqlDbType.Int;
			cmd.Parameters.Add(p10);

			SqlParameter p11;
			if (this._InizioProgressivoData==null || !this._InizioProgressivoData.HasValue)
				p11=new SqlParameter("@InizioProgressivoData",System.DBNull.Value);
			else
				p11=new SqlParameter("@InizioProgressivoData",this._InizioProgressivoData);
			p11.SqlDbType=System.Data.SqlDbType.DateTime;
			cmd.Parameters.Add(p11);

			SqlParameter p12;
			if (this._FineProgressivoData==null || !this._FineProgressivoData.HasValue)
				p12=new SqlParameter("@FineProgressivoData",System.DBNull.Value);
			else
				p12=new SqlParameter("@FineProgressivoData",this._FineProgressivoData);
			p12.SqlDbType=System.Data.SqlDbType.DateTime;
			cmd.Parameters.Add(p12);

			SqlParameter p13;
			if (this._ValoreCampoRottura==null)
				p13=new SqlParameter("@ValoreCampoRottura",System.DBNull.Value);
			else
				p13=new SqlParameter("@ValoreCampoRottura",this._ValoreCampoRottura);
			p13.SqlDbType=System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(p13);

			SqlParameter p14;
			if (this._CodSupportoArchiviazioneMassa==null)
				p14=new SqlParameter("@CodSupportoArchiviazioneMassa",System.DBNull.Value);
			else
				p14=new SqlParameter("@CodSupportoArchiviazioneMassa",this._CodSupportoArchiviazioneMassa);
			p14.SqlDbType=System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(p14);

			SqlParameter p15;
			if (this._Note==null)
				p15=new SqlParameter("@Note",System.DBNull.Value);
			else
				p15=new SqlParameter("@Note",this._Note);
			p15.SqlDbType=System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(p15);

			SqlParameter p16;
			if (this._ValoreCampoRottura2==null)
				p16=new SqlParameter("@ValoreCampoRottura2",System.DBNull.Value);
			else
				p16=new SqlParameter("@ValoreCampoRottura2",this._ValoreCampoRottura2);
			p16.SqlDbType=System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(p16);

			SqlParameter p17;
			if (this._SaltaControlliProgrConAltriLotti==null)
				p17=new SqlParameter("@SaltaControlliProgrConAltriLotti",System.DBNull.Value);
			else
				p17=new SqlParameter("@SaltaControlliProgrConAltriLotti",this._SaltaControlliProgrConAltriLotti);
			p17.SqlDbType=System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(p17);

			SqlParameter p18;
			if (this._NomeXmlPerInvioAPostel==null)
				p18=new SqlParameter("@NomeXmlPerInvioAPostel",System.DBNull.Value);
			else
				p18=new SqlParameter("@NomeXmlPerInvioAPostel",this._NomeXmlPerInvioAPostel);
			p18.SqlDbType=System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(p18);

			SqlParameter p19;
			if (this._RespintoDaPostel==null)
				p19=new SqlParameter("@RespintoDaPostel",System.DBNull.Value);
			else
				p19=new SqlParameter("@RespintoDaPostel",this._RespintoDaPostel);
			p19.SqlDbType=System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(p19);

			SqlParameter p20;
			if (this._AnnoImpostaImprontaInf==null || !this._AnnoImpostaImprontaInf.HasValue)
				p20=new SqlParameter("@AnnoImpostaImprontaInf",System.DBNull.Value);
			else
				p20=new SqlParameter("@AnnoImpostaImprontaInf",this._AnnoImpostaImprontaInf);
			p20.SqlDbType=System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(p20);

			SqlParameter p21;
			if (this._CodiceAnagraficaDittaImprontaInf==null)
				p21=new SqlParameter("@CodiceAnagraficaDittaImprontaInf",System.DBNull.Value);
			else
				p21=new SqlParameter("@CodiceAnagraficaDittaImprontaInf",this._CodiceAnagraficaDittaImprontaInf);
			p21.SqlDbType=System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(p21);

			SqlParameter p22;
			if (this._SaltaControlliProgrInLotto==null)
				p22=new SqlParameter("@SaltaControlliProgrInLotto",System.DBNull.Value);
			else
				p22=new SqlParameter("@SaltaControlliProgrInLotto",this._SaltaControlliProgrInLotto);
			p22.SqlDbType=System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(p22);

			SqlParameter p23;
			if (this._StatoDocEasy==null)
				p23=new SqlParameter("@StatoDocEasy",System.DBNull.Value);
			else
				p23=new SqlParameter("@StatoDocEasy",this._StatoDocEasy);
			// StatoDocEasy and ScartiDocEasy are sent as NVarChar, while the other strings use
			// VarChar.
			p23.SqlDbType=System.Data.SqlDbType.NVarChar;
			cmd.Parameters.Add(p23);

			SqlParameter p24;
			if (this._ScartiDocEasy==null)
				p24=new SqlParameter("@ScartiDocEasy",System.DBNull.Value);
			else
				p24=new SqlParameter("@ScartiDocEasy",this._ScartiDocEasy);
			p24.SqlDbType=System.Data.SqlDbType.NVarChar;
			cmd.Parameters.Add(p24);
		}
		public	SqlCommand	GetInsertCommand()
		{
			// Verifica runs before the command is built, so a value longer than its limit throws
			// and no command is returned.
			this.Verifica();
			SqlCommand	retval=new SqlCommand();
			
			AddParameters(retval);


			// Codice is inserted exactly as held; a null Codice becomes DBNull and no code is
			// generated here. The command has no connection; Insert hands it to
			// BranotorSql.ExecuteNonQuery, and GetSaveCommand returns it so it can be grouped with
			// other commands.
			retval.CommandText="INSERT INTO AS_Lotti_Testata(Codice, CodiceDitta, CodDescrittivo," +
				" TipoDocumento, ClasseRaggruppamento, Stato, DataCreazione, DataChiusura, DataFirma," +
				" InizioProgressivo, FineProgressivo, InizioProgressivoData, FineProgressivoData," +
				" ValoreCampoRottura, CodSupportoArchiviazioneMassa, Note, ValoreCampoRottura2, " +
				"SaltaControlliProgrConAltriLotti, NomeXmlPerInvioAPostel, RespintoDaPostel," +
				" AnnoImpostaImprontaInf, CodiceAnagraficaDittaImprontaInf, SaltaControlliProgrInLotto,"+
				" StatoDocEasy, ScartiDocEasy)" +
				" VALUES (@Codice, @CodiceDitta, @CodDescrittivo, @TipoDocumento, @ClasseRaggruppamento," +
				" @Stato, @DataCreazione, @DataChiusura, @DataFirma, @InizioProgressivo, @FineProgressivo," +
				" @InizioProgressivoData, @FineProgressivoData, @ValoreCampoRottura, @CodSupportoArchiviazioneMassa," +
				" @Note, @ValoreCampoRottura2, @SaltaControlliProgrConAltriLotti, @NomeXmlPerInvioAPostel, @RespintoDaPostel," +
				" @AnnoImpostaImprontaInf, @CodiceAnagraficaDittaImprontaInf, @SaltaControlliProgrInLotto, @StatoDocEasy, @ScartiDocEasy)";
			
			return retval;
		}
		
		
		public	int	Insert()
		{
			// Returns whatever ExecuteNonQuery reports, with IsNew left as it was.
			return BranotorSql.ExecuteNonQuery(this.GetInsertCommand());
		}

		public	SqlCommand	GetUpdateCommand()
		{
			this.Verifica();
			SqlCommand	retval=new SqlCommand();
			
			AddParameters(retval);

			// Every column except Codice is overwritten from the object's fields, so any field
			// left at its default replaces the stored value. The row is chosen by Codice.
			retval.CommandText="UPDATE AS_Lotti_Testata SET" +
				" CodiceDitta = @CodiceDitta," +
				"CodDescrittivo = @CodDescrittivo," +
				"TipoDocumento = @TipoDocumento," +
				"ClasseRaggruppamento = @ClasseRaggruppamento," +
				"Stato = @Stato," +
				"DataCreazione = @DataCreazione," +
				"DataChiusura = @DataChiusura," +
				"DataFirma = @DataFirma," +
				"InizioProgressivo = @InizioProgressivo," +
				"FineProgressivo = @FineProgressivo," +
				"InizioProgressivoData = @InizioProgressivoData," +
				"FineProgressivoData = @FineProgressivoData," +
				"ValoreCampoRottura = @ValoreCampoRottura," +
				"CodSupportoArchiviazioneMassa = @CodSupportoArchiviazioneMassa," +
				"Note = @Note," +
				"ValoreCampoRottura2 = @ValoreCampoRottura2," +
				"SaltaControlliProgrConAltriLotti = @SaltaControlliProgrConAltriLotti," +
				"NomeXmlPerInvioAPostel = @NomeXmlPerInvioAPostel," +
				"RespintoDaPostel = @RespintoDaPostel," +
				"AnnoImpostaImprontaInf = @AnnoImpostaImprontaInf," +
				"CodiceAnagraficaDittaImprontaInf = @CodiceAnagraficaDittaImprontaInf," +
				"SaltaControlliProgrInLotto = @SaltaControlliProgrInLotto," +
				"StatoDocEasy = @StatoDocEasy," +
				"ScartiDocEasy = @ScartiDocEasy "+
				" WHERE Codice = @Codice";
			
			return retval;			
		}
		
		public	int	Update()
		{
			return BranotorSql.ExecuteNonQuery(this.GetUpdateCommand());
		}

		public	SqlCommand 	GetDeleteCommand()
		{
			// No length check is needed here because only Codice is sent. DeleteCascate adds this
			// command last, after the child deletes.
			SqlCommand	retval=new SqlCommand();
			
			SqlParameter p0;
			if (this._Codice==null || !this._Codice.HasValue)
				p0=new SqlParameter("@Codice",System.DBNull.Value);
			else
				p0=new SqlParameter("@Codice",this._Codice);
			p0.SqlDbType=System.Data.SqlDbType.Int;
			retval.Parameters.Add(p0);
			
			
			retval.CommandText="DELETE AS_Lotti_Testata WHERE Codice = @Codice";
			
			return retval;
		}		
		
		public	int	Delete()
		{
			// Removes only the header row; rows in AS_Lotti_Corpo and AS_DirittiLotti are left as
			// they are, unlike in DeleteCascate.
			return BranotorSql.ExecuteNonQuery(this.GetDeleteCommand());
		}
		
	
		
		
		
		
		//	Se true lo inserisce altrimenti lo modifica
		public	void	Save()
		{
			// The counts returned by Insert and Update are discarded.
			if (this.IsNew)
				this.Insert();
			else
				this.Update();
		}
		
		//	Restituisce il comando da passare ad un altra operazione
		public	SqlCommand	GetSaveCommand()
		{
			// Same choice as Save, but the command is returned unexecuted so the caller can run it
			// together with other commands.
			if (this.IsNew)
				return this.GetInsertCommand();
			else
				return this.GetUpdateCommand();
		}
		
		
		
		
		//	Controllo la lunghezza dei campi
		private	void	Verifica()
		{
			
			// Null or empty values are skipped; any other value longer than its limit throws. For
			// example, Stato "AB" has length 2, exceeds the limit of 1, and throws. The limits
			// match GetLength and must be changed together with it. ScartiDocEasy is not checked.
			if (!string.IsNullOrEmpty(this._CodiceDitta))
			if (this._CodiceDitta.Length > 15)
				throw new Exception("Campo CodiceDitta: la lunghezza eccede i 15 caratteri consentiti");
			
				
			if (!string.IsNullOrEmpty(this._CodDescrittivo))
			if (this._CodDescrittivo.Length > 100)
				throw new Exception("Campo CodDescrittivo: la lunghezza eccede i 100 caratteri consentiti");
			
				
			if (!string.IsNullOrEmpty(this._ClasseRaggruppamento))
			if (this._ClasseRaggruppamento.Length > 15)
				throw new Exception("Campo ClasseRaggruppamento: la lunghezza eccede i 15 caratteri consentiti");
			
				
			if (!string.IsNullOrEmpty(this._Stato))
			if (this._Stato.Length > 1)
				throw new Exception("Campo Stato: la lunghezza eccede i 1 caratteri consentiti");
			
				
			if (!string.IsNullOrEmpty(this._ValoreCampoRottura))
			if (this._ValoreCampoRottura.Length > 255)
				throw new Exception("Campo ValoreCampoRottura: la lunghezza eccede i 255 caratteri consentiti");
			
				
			if (!string.IsNullOrEmpty(this._CodSupportoArchiviazioneMassa))
			if (this._CodSupportoArchiviazioneMassa.Length > 30)
				throw new Exception("Campo CodSupportoArchiviazioneMassa: la lunghezza eccede i 30 caratteri consentiti");
			
				
			if (!string.IsNullOrEmpty(this._Note))
			if (this._Note.Length > 1000)
				throw new Exception("Campo Note: la lunghezza eccede i 1000 caratteri consentiti");
			
				
			if (!string.IsNullOrEmpty(this._ValoreCampoRottura2))
			if (this._ValoreCampoRottura2.Length > 255)
				throw new Exception("Campo ValoreCampoRottura2: la lunghezza eccede i 255 caratteri consentiti");
			
				
			if (!string.IsNullOrEmpty(this._SaltaControlliProgrConAltriLotti))
			if (this._SaltaControlliProgrConAltriLotti.Length > 1)
				throw new Exception("Campo SaltaControlliProgrConAltriLotti: la lunghezza eccede i 1 caratteri consentiti");
			
				
			if (!string.IsNullOrEmpty(this._NomeXmlPerInvioAPostel))
			if (this._NomeXmlPerInvioAPostel.Length > 255)
				throw new Exception("Campo NomeXmlPerInvioAPostel: la lunghezza eccede i 255 caratteri consentiti");
			
				
			if (!string.IsNullOrEmpty(this._RespintoDaPostel))
			if (this._RespintoDaPostel.Length > 1)
				throw new Exception("Campo RespintoDaPostel: la lunghezza eccede i 1 caratteri consentiti");
			
				
			if (!string.IsNullOrEmpty(this._CodiceAnagraficaDittaImprontaInf))
			if (this._CodiceAnagraficaDittaImprontaInf.Length > 20)
				throw new Exception("Campo CodiceAnagraficaDittaImprontaInf: la lunghezza eccede i 20 caratteri consentiti");

			if (!string.IsNullOrEmpty(this._SaltaControlliProgrInLotto))
			if (this._SaltaControlliProgrInLotto.Length > 1)
				throw new Exception("Campo SaltaControlliProgrInLotto: la lunghezza eccede i 1 caratteri consentiti");
			
				
			if (!string.IsNullOrEmpty(this._StatoDocEasy))
			if (this._StatoDocEasy.Length > 50)
				throw new Exception("Campo StatoDocEasy: la lunghezza eccede i 50 caratteri consentiti");
			
		}
		
		/// <summary>
		/// Returns the maximum length of a string column as used by Verifica. The switch is
		/// case-sensitive, so "stato" returns -1, as do non-string columns such as Codice.
		/// ScartiDocEasy returns 0.
		/// </summary>
		public	static	int		GetLength(string campo)
		{
			switch(campo)
			{
				case "CodiceDitta":
					return 15;
				case "CodDescrittivo":
					return 100;
				case "ClasseRaggruppamento":
					return 15;
				case "Stato":
					return 1;
				case "ValoreCampoRottura":
					return 255;
				case "CodSupportoArchiviazioneMassa":
					return 30;
				case "Note":
					return 1000;
				case "ValoreCampoRottura2":
					return 255;
				case "SaltaControlliProgrConAltriLotti":
					return 1;
				case "NomeXmlPerInvioAPostel":
					return 255;
				case "RespintoDaPostel":
					return 1;
				case "CodiceAnagraficaDittaImprontaInf":
					return 20;
				case "SaltaControlliProgrInLotto":
					return 1;
				case "StatoDocEasy":
					return 50;
				case "ScartiDocEasy":
					return 0;
				default:
					return -1;
			}
		}
		#endregion
		
		/// <summary>
		/// IsColonna reads these constants by reflection, so adding a constant here also allows
		/// that name in the ORDER BY checks.
		/// </summary>
		public struct Columns
		{
			public const string Codice = "Codice";
			public const string CodiceDitta = "CodiceDitta";
			public const string CodDescrittivo = "CodDescrittivo";
			public const string TipoDocumento = "TipoDocumento";
			public const string ClasseRaggruppamento = "ClasseRaggruppamento";
			public const string Stato = "Stato";
			public const string DataCreazione = "DataCreazione";
			public const string DataChiusura = "DataChiusura";
			public const string DataFirma = "DataFirma";
			public const string InizioProgressivo = "InizioProgressivo";
			public const string FineProgressivo = "FineProgressivo";
			public const string InizioProgressivoData = "InizioProgressivoData";
			public const string FineProgressivoData = "FineProgressivoData";
			public const string ValoreCampoRottura = "ValoreCampoRottura";
			public const string CodSupportoArchiviazioneMassa = "CodSupportoArchiviazioneMassa";
			public const string Note = "Note";
			public const string ValoreCampoRottura2 = "ValoreCampoRottura2";
			public const string SaltaControlliProgrConAltriLotti = "SaltaControlliProgrConAltriLotti";
			public const string NomeXmlPerInvioAPostel = "NomeXmlPerInvioAPostel";
			public const string RespintoDaPostel = "RespintoDaPostel";
			public const string AnnoImpostaImprontaInf = "AnnoImpostaImprontaInf";
			public const string CodiceAnagraficaDittaImprontaInf = "CodiceAnagraficaDittaImprontaInf";
			public const string SaltaControlliProgrInLotto = "SaltaControlliProgrInLotto";
			public const string StatoDocEasy = "StatoDocEasy";
			public const string ScartiDocEasy = "ScartiDocEasy";
		}
		/// <summary>
		/// These are the names of the _Str properties, not of table columns, so VerificaOrdinamento
		/// rejects them for sorting.
		/// </summary>
		public struct ColumnsFix
		{
			public const string DataCreazione_Str = "DataCreazione_Str";
			public const string DataChiusura_Str = "DataChiusura_Str";
			public const string DataFirma_Str = "DataFirma_Str";
			public const string InizioProgressivoData_Str = "InizioProgressivoData_Str";
			public const string FineProgressivoData_Str = "FineProgressivoData_Str";
		}
	}


}
