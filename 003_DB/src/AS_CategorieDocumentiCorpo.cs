/*
 * Maps rows of a fixed SQL join into As_CategorieDocumentiCorpo objects and collections. The join
 * is centred on StrutturaProspettive and adds base-table, key-column and document-type field data.
 * The static readers build their SELECT from sqlSelect and sqlSelectJoin and run it one of two
 * ways. GetByDataReader streams the rows through GetByReaderRow. BranotorSql.ExecuteReader returns
 * a DataTable, which GetByDataTable can later turn into objects one row at a time through
 * GetByDataRow. GetByCodiceCategoria leaves its filtering to the query class. Ordering text from a
 * caller passes through VerificaOrdinamento before it reaches SQL, and Verifica and GetLength
 * share the per-column string length limits.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
	/// <summary>
	/// Holds one row of the join as plain nullable values. No setter checks its input, so the
	/// length limits apply only where Verifica or GetLength is consulted.
	/// </summary>
	[System.Serializable]
	public class As_CategorieDocumentiCorpo  

	{


		/// <summary>
		/// The backing fields use Nullable value types so that a database NULL stays distinct from
		/// 0; the mappers leave a field null whenever its column is DBNull. The single-character
		/// string fields (limit 1 in Verifica and GetLength) hold flag values;
		/// GetByCodiceCategoria, for example, compares Visibile with "S" and CampoDiSistema with
		/// "N".
		/// </summary>
		private string _CategoriaDescrizione;		private string _CategoriaTipo;		private System.Nullable<short> _CategoriaLunghezza;		private string _Descrizione;		private string _Tipo;		private System.Nullable<short> _Lunghezza;		private string _ProgressivoNumerico;		private string _ProgressivoDataDa;		private string _ProgressivoDataA;		private string _DescrizioneTabellaBase;		private System.Nullable<int> _CodScheda;		private System.Nullable<int> _NumCampo;		private System.Nullable<int> _CodGruppo;		private System.Nullable<int> _CodCategoria;		private System.Nullable<int> _CodCampoCategoria;		private System.Nullable<int> _CodCampoTipoDocumento;		private System.Nullable<int> _Expr10;		private System.Nullable<int> _CodTipoDocumento;		private string _CampoDiSistema;		private string _Visibile;		private string _CampoRottura;		private string _Obbligatorio;		private string _CampoControlloProgrLottoPrecedenti;		private string _CodiceMetadatoPostel;		private string _DataInizioValiditaDocumenti;		private string _DataFineValiditaDocumenti;		private System.Nullable<int> _CodCampo;		private string _Nome;		private string _ValDefault;		private string _CampoAggiuntivo;		private string _Univoco;		private string _CampoCategoriaObbligatorio;		private string _Metadato;		private string _NascondiAdUtente;		private System.Nullable<int> _CodTabella;		private System.Nullable<int> _Posizione;		private string _ChiavePrimaria;		private bool _IsNew;		public string CategoriaDescrizione
		{
			get{return _CategoriaDescrizione;}
			set{ _CategoriaDescrizione=value;}
		}
		public string CategoriaTipo
		{
			get{return _CategoriaTipo;}
			set{ _CategoriaTipo=value;}
		}
		public System.Nullable<short> CategoriaLunghezza
		{
			get{return _CategoriaLunghezza;}
			set{ _CategoriaLunghezza=value;}
		}
		/// <summary>
		/// Comes from CampiAssociati.Descrizione, the document-type body field, and is null when no
		/// CampiAssociati row matched. CategoriaDescrizione, by contrast, comes from
		/// StrutturaProspettive.
		/// </summary>
		public string Descrizione
		{
			get{return _Descrizione;}
			set{ _Descrizione=value;}
		}
		public string Tipo
		{
			get{return _Tipo;}
			set{ _Tipo=value;}
		}
		public System.Nullable<short> Lunghezza
		{
			get{return _Lunghezza;}
			set{ _Lunghezza=value;}
		}
		public string ProgressivoNumerico
		{
			get{return _ProgressivoNumerico;}
			set{ _ProgressivoNumerico=value;}
		}
		public string ProgressivoDataDa
		{
			get{return _ProgressivoDataDa;}
			set{ _ProgressivoDataDa=value;}
		}
		public string ProgressivoDataA
		{
			get{return _ProgressivoDataA;}
			set{ _ProgressivoDataA=value;}
		}
		/// <summary>
		/// Filled from Tabelle.Descrizione, renamed in sqlSelect. It stays null when
		/// StrutturaProspettive.CodTabella finds no row in Tabelle.
		/// </summary>
		public string DescrizioneTabellaBase
		{
			get{return _DescrizioneTabellaBase;}
			set{ _DescrizioneTabellaBase=value;}
		}
		/// <summary>
		/// Together with NumCampo, this is the join key: CampiAssociati.CodCategoria must equal
		/// CodScheda, and CampiAssociati.CodCampoCategoria must equal NumCampo. It is also the
		/// value GetByCodiceCategoria filters on.
		/// </summary>
		public System.Nullable<int> CodScheda
		{
			get{return _CodScheda;}
			set{ _CodScheda=value;}
		}
		public System.Nullable<int> NumCampo
		{
			get{return _NumCampo;}
			set{ _NumCampo=value;}
		}
		public System.Nullable<int> CodGruppo
		{
			get{return _CodGruppo;}
			set{ _CodGruppo=value;}
		}
		public System.Nullable<int> CodCategoria
		{
			get{return _CodCategoria;}
			set{ _CodCategoria=value;}
		}
		public System.Nullable<int> CodCampoCategoria
		{
			get{return _CodCampoCategoria;}
			set{ _CodCampoCategoria=value;}
		}
		public System.Nullable<int> CodCampoTipoDocumento
		{
			get{return _CodCampoTipoDocumento;}
			set{ _CodCampoTipoDocumento=value;}
		}
		/// <summary>
		/// Holds CampiAssociati.CodCampo, aliased to Expr10 in sqlSelect. It is separate from
		/// CodCampo, which holds StrutturaProspettive.CodCampo, and the two can differ or be null
		/// independently.
		/// </summary>
		public System.Nullable<int> Expr10
		{
			get{return _Expr10;}
			set{ _Expr10=value;}
		}
		public System.Nullable<int> CodTipoDocumento
		{
			get{return _CodTipoDocumento;}
			set{ _CodTipoDocumento=value;}
		}
		public string CampoDiSistema
		{
			get{return _CampoDiSistema;}
			set{ _CampoDiSistema=value;}
		}
		public string Visibile
		{
			get{return _Visibile;}
			set{ _Visibile=value;}
		}
		public string CampoRottura
		{
			get{return _CampoRottura;}
			set{ _CampoRottura=value;}
		}
		/// <summary>
		/// Filled from CampiAssociati.Obbligatorio. The StrutturaProspettive column of the same
		/// name arrives through CampoCategoriaObbligatorio instead.
		/// </summary>
		public string Obbligatorio
		{
			get{return _Obbligatorio;}
			set{ _Obbligatorio=value;}
		}
		public string CampoControlloProgrLottoPrecedenti
		{
			get{return _CampoControlloProgrLottoPrecedenti;}
			set{ _CampoControlloProgrLottoPrecedenti=value;}
		}
		public string CodiceMetadatoPostel
		{
			get{return _CodiceMetadatoPostel;}
			set{ _CodiceMetadatoPostel=value;}
		}
		/// <summary>
		/// Although the name suggests a date, this is a string capped at 1 character by Verifica
		/// and GetLength, like the other flag fields.
		/// </summary>
		public string DataInizioValiditaDocumenti
		{
			get{return _DataInizioValiditaDocumenti;}
			set{ _DataInizioValiditaDocumenti=value;}
		}
		public string DataFineValiditaDocumenti
		{
			get{return _DataFineValiditaDocumenti;}
			set{ _DataFineValiditaDocumenti=value;}
		}
		public System.Nullable<int> CodCampo
		{
			get{return _CodCampo;}
			set{ _CodCampo=value;}
		}
		public string Nome
		{
			get{return _Nome;}
			set{ _Nome=value;}
		}
		public string ValDefault
		{
			get{return _ValDefault;}
			set{ _ValDefault=value;}
		}
		public string CampoAggiuntivo
		{
			get{return _CampoAggiuntivo;}
			set{ _CampoAggiuntivo=value;}
		}
		public string Univoco
		{
			get{return _Univoco;}
			set{ _Univoco=value;}
		}
		/// <summary>
		/// sqlSelect returns this as campoCategoriaObbligatorio, with a lower-case first letter.
		/// The mappers look it up with an upper-case C and rely on the case-insensitive fallback of
		/// DataRow and SqlDataReader name lookups to find it.
		/// </summary>
		public string CampoCategoriaObbligatorio
		{
			get{return _CampoCategoriaObbligatorio;}
			set{ _CampoCategoriaObbligatorio=value;}
		}
		public string Metadato
		{
			get{return _Metadato;}
			set{ _Metadato=value;}
		}
		public string NascondiAdUtente
		{
			get{return _NascondiAdUtente;}
			set{ _NascondiAdUtente=value;}
		}
		public System.Nullable<int> CodTabella
		{
			get{return _CodTabella;}
			set{ _CodTabella=value;}
		}
		public System.Nullable<int> Posizione
		{
			get{return _Posizione;}
			set{ _Posizione=value;}
		}
		/// <summary>
		/// Comes from CampiTabella and is null when no CampiTabella row matches both the table code
		/// and StrutturaProspettive.CodCampo.
		/// </summary>
		public string ChiavePrimaria
		{
			get{return _ChiavePrimaria;}
			set{ _ChiavePrimaria=value;}
		}
		//no nullable
		public short NN_CategoriaLunghezza
		{
			// The NN_ getters give callers a plain number in place of a nullable one. A null field
			// is boxed to a null object, and Convert.ToInt16(object) turns that into 0. Any
			// conversion failure is also caught and returns 0, so callers cannot tell a NULL
			// column from a stored 0.
			get
			{
				 try{ return System.Convert.ToInt16(_CategoriaLunghezza);} 
				 catch{return 0;}
			}
		}
		//no nullable
		public short NN_Lunghezza
		{
			get
			{
				 try{ return System.Convert.ToInt16(_Lunghezza);} 
				 catch{return 0;}
			}
		}
		//no nullable
		public int NN_CodScheda
		{
			// Same pattern with Convert.ToInt32: for example, CodScheda null gives 0, and
			// CodScheda 12 gives 12.
			get
			{
				 try{ return System.Convert.ToInt32(_CodScheda);} 
				 catch{return 0;}
			}
		}
		//no nullable
		public int NN_NumCampo
		{
			get
			{
				 try{ return System.Convert.ToInt32(_NumCampo);} 
				 catch{return 0;}
			}
		}
		//no nullable
		public int NN_CodGruppo
		{
			get
			{
				 try{ return System.Convert.ToInt32(_CodGruppo);} 
				 catch{return 0;}
			}
		}
		//no nullable
		public int NN_CodCategoria
		{
			get
			{
				 try{ return System.Convert.ToInt32(_CodCategoria);} 
				 catch{return 0;}
			}
		}
		//no nullable
		public int NN_CodCampoCategoria
		{
			get
			{
				 try{ return System.Convert.ToInt32(_CodCampoCategoria);} 
				 catch{return 0;}
			}
		}
		//no nullable
		public int NN_CodCampoTipoDocumento
		{
			get
			{
				 try{ return System.Convert.ToInt32(_CodCampoTipoDocumento);} 
				 catch{return 0;}
			}
		}
		//no nullable
		public int NN_Expr10
		{
			get
			{
				 try{ return System.Convert.ToInt32(_Expr10);} 
				 catch{return 0;}
			}
		}
		//no nullable
		public int NN_CodTipoDocumento
		{
			get
			{
				 try{ return System.Convert.ToInt32(_CodTipoDocumento);} 
				 catch{return 0;}
			}
		}
		//no nullable
		public int NN_CodCampo
		{
			get
			{
				 try{ return System.Convert.ToInt32(_CodCampo);} 
				 catch{return 0;}
			}
		}
		//no nullable
		public int NN_CodTabella
		{
			get
			{
				 try{ return System.Convert.ToInt32(_CodTabella);} 
				 catch{return 0;}
			}
		}
		//no nullable
		public int NN_Posizione
		{
			get
			{
				 try{ return System.Convert.ToInt32(_Posizione);} 
				 catch{return 0;}
			}
		}
		/// <summary>
		/// Both row mappers set this to false. A new instance also starts false, because the field
		/// is never initialised. Only a caller that sets it explicitly marks an object as not yet
		/// stored.
		/// </summary>
		public bool IsNew
		{
			get{return _IsNew;}
			set{ _IsNew=value;}
		}


		#region Static Area Public Methods

        /// <summary>
        /// Returns the visible, non-system rows for one CodScheda. The three conditions are added
        /// to the query object before GetCollection runs. An empty result comes back as null, not
        /// as an empty collection, so callers must null-check before using Count or iterating.
        /// </summary>
        public static As_CategorieDocumentiCorpo_Collection GetByCodiceCategoria(object par_CodScheda)
        {
            As_CategorieDocumentiCorpo_Query Q = new As_CategorieDocumentiCorpo_Query();
            Q.AddWhereUguale(As_CategorieDocumentiCorpo.Columns.CodScheda, par_CodScheda);
            Q.AddWhereUguale(As_CategorieDocumentiCorpo.Columns.Visibile, "S");
            Q.AddWhereUguale(As_CategorieDocumentiCorpo.Columns.CampoDiSistema, "N");
            As_CategorieDocumentiCorpo_Collection coll = Q.GetCollection();
            if (coll.Count > 0)
                return coll;
            else
                return null;
        }


		/// <summary>
		/// Builds one object from a DataTable row. It reads each column by the alias produced by
		/// sqlSelect, so renaming an alias there means changing this method, GetByReaderRow and
		/// Columns together. A column missing from the table makes the DataRow indexer throw, while
		/// a DBNull value simply leaves the property null.
		/// </summary>
		private static As_CategorieDocumentiCorpo GetByDataRow(DataRow dr)	
		{			As_CategorieDocumentiCorpo obj=new As_CategorieDocumentiCorpo();			if(!dr["CategoriaDescrizione"].Equals(System.DBNull.Value))obj.CategoriaDescrizione=Convert.ToString(dr["CategoriaDescrizione"]);			if(!dr["CategoriaTipo"].Equals(System.DBNull.Value))obj.CategoriaTipo=Convert.ToString(dr["CategoriaTipo"]);			if(!dr["CategoriaLunghezza"].Equals(System.DBNull.Value))obj.CategoriaLunghezza=Convert.ToInt16(dr["CategoriaLunghezza"]);			if(!dr["Descrizione"].Equals(System.DBNull.Value))obj.Descrizione=Convert.ToString(dr["Descrizione"]);			if(!dr["Tipo"].Equals(System.DBNull.Value))obj.Tipo=Convert.ToString(dr["Tipo"]);			if(!dr["Lunghezza"].Equals(System.DBNull.Value))obj.Lunghezza=Convert.ToInt16(dr["Lunghezza"]);			if(!dr["ProgressivoNumerico"].Equals(System.DBNull.Value))obj.ProgressivoNumerico=Convert.ToString(dr["ProgressivoNumerico"]);			if(!dr["ProgressivoDataDa"].Equals(System.DBNull.Value))obj.ProgressivoDataDa=Convert.ToString(dr["ProgressivoDataDa"]);			if(!dr["ProgressivoDataA"].Equals(System.DBNull.Value))obj.ProgressivoDataA=Convert.ToString(dr["ProgressivoDataA"]);			if(!dr["DescrizioneTabellaBase"].Equals(System.DBNull.Value))obj.DescrizioneTabellaBase=Convert.ToString(dr["DescrizioneTabellaBase"]);			if(!dr["CodScheda"].Equals(System.DBNull.Value))obj.CodScheda=Convert.ToInt32(dr["CodScheda"]);			if(!dr["NumCampo"].Equals(System.DBNull.Value))obj.NumCampo=Convert.ToInt32(dr["NumCampo"]);			if(!dr["CodGruppo"].Equals(System.DBNull.Value))obj.CodGruppo=Convert.ToInt32(dr["CodGruppo"]);			if(!dr["CodCategoria"].Equals(System.DBNull.Value))obj.CodCategoria=Convert.ToInt32(dr["CodCategoria"]);			if(!dr["CodCampoCategoria"].Equals(System.DBNull.Value))obj.CodCampoCategoria=Convert.ToInt32(dr["CodCampoCategoria"]);			if(!dr["CodCampoTipoDocumento"].Equals(System.DBNull.Value))obj.CodCampoTipoDocumento=Convert.ToInt32(dr["CodCampoTipoDocumento"]);			if(!dr["Expr10"].Equals(System.DBNull.Value))obj.Expr10=Convert.ToInt32(dr["Expr10"]);			if(!dr["CodTipoDocumento"].Equals(System.DBNull.Value))obj.CodTipoDocumento=Convert.ToInt32(dr["CodTipoDocumento"]);			if(!dr["CampoDiSistema"].Equals(System.DBNull.Value))obj.CampoDiSistema=Convert.ToString(dr["CampoDiSistema"]);			if(!dr["Visibile"].Equals(System.DBNull.Value))obj.Visibile=Convert.ToString(dr["Visibile"]);			if(!dr["CampoRottura"].Equals(System.DBNull.Value))obj.CampoRottura=Convert.ToString(dr["CampoRottura"]);			if(!dr["Obbligatorio"].Equals(System.DBNull.Value))obj.Obbligatorio=Convert.ToString(dr["Obbligatorio"]);			if(!dr["CampoControlloProgrLottoPrecedenti"].Equals(System.DBNull.Value))obj.CampoControlloProgrLottoPrecedenti=Convert.ToString(dr["CampoControlloProgrLottoPrecedenti"]);			if(!dr["CodiceMetadatoPostel"].Equals(System.DBNull.Value))obj.CodiceMetadatoPostel=Convert.ToString(dr["CodiceMetadatoPostel"]);			if(!dr["DataInizioValiditaDocumenti"].Equals(System.DBNull.Value))obj.DataInizioValiditaDocumenti=Convert.ToString(dr["DataInizioValiditaDocumenti"]);			if(!dr["DataFineValiditaDocumenti"].Equals(System.DBNull.Value))obj.DataFineValiditaDocumenti=Convert.ToString(dr["DataFineValiditaDocumenti"]);			if(!dr["CodCampo"].Equals(System.DBNull.Value))obj.CodCampo=Convert.ToInt32(dr["CodCampo"]);			if(!dr["Nome"].Equals(System.DBNull.Value))obj.Nome=Convert.ToString(dr["Nome"]);			if(!dr["ValDefault"].Equals(System.DBNull.Value))obj.ValDefault=Convert.ToString(dr["ValDefault"]);			if(!dr["CampoAggiuntivo"].Equals(System.DBNull.Value))obj.CampoAggiuntivo=Convert.ToString(dr["CampoAggiuntivo"]);			if(!dr["Univoco"].Equals(System.DBNull.Value))obj.Univoco=Convert.ToString(dr["Univoco"]);			if(!dr["CampoCategoriaObbligatorio"].Equals(System.DBNull.Value))obj.CampoCategoriaObbligatorio=Convert.ToString(dr["CampoCategoriaObbligatorio"]);			if(!dr["Metadato"].Equals(System.DBNull.Value))obj.Metadato=Convert.ToString(dr["Metadato"]);			if(!dr["NascondiAdUtente"].Equals(System.DBNull.Value))obj.NascondiAdUtente=Convert.ToString(dr["NascondiAdUtente"]);			if(!dr["CodTabella"].Equals(System.DBNull.Value))obj.CodTabella=Convert.ToInt32(dr["CodTabella"]);			if(!dr["Posizione"].Equals(System.DBNull.Value))obj.Posizione=Convert.ToInt32(dr["Posizione"]);			if(!dr["ChiavePrimaria"].Equals(System.DBNull.Value))obj.ChiavePrimaria=Convert.ToString(dr["ChiavePrimaria"]);			obj.IsNew=false;						return obj;					
		}
		
		/// <summary>
		/// Same mapping as GetByDataRow, but it reads the current row of an open SqlDataReader. It
		/// must only be called after Read() has returned true, and it does not advance the reader.
		/// </summary>
		private static As_CategorieDocumentiCorpo GetByReaderRow(SqlDataReader rd)	
		{			As_CategorieDocumentiCorpo obj=new As_CategorieDocumentiCorpo();			if(!rd["CategoriaDescrizione"].Equals(System.DBNull.Value))obj.CategoriaDescrizione=Convert.ToString(rd["CategoriaDescrizione"]);			if(!rd["CategoriaTipo"].Equals(System.DBNull.Value))obj.CategoriaTipo=Convert.ToString(rd["CategoriaTipo"]);			if(!rd["CategoriaLunghezza"].Equals(System.DBNull.Value))obj.CategoriaLunghezza=Convert.ToInt16(rd["CategoriaLunghezza"]);			if(!rd["Descrizione"].Equals(System.DBNull.Value))obj.Descrizione=Convert.ToString(rd["Descrizione"]);			if(!rd["Tipo"].Equals(System.DBNull.Value))obj.Tipo=Convert.ToString(rd["Tipo"]);			if(!rd["Lunghezza"].Equals(System.DBNull.Value))obj.Lunghezza=Convert.ToInt16(rd["Lunghezza"]);			if(!rd["ProgressivoNumerico"].Equals(System.DBNull.Value))obj.ProgressivoNumerico=Convert.ToString(rd["ProgressivoNumerico"]);			if(!rd["ProgressivoDataDa"].Equals(System.DBNull.Value))obj.ProgressivoDataDa=Convert.ToString(rd["ProgressivoDataDa"]);			if(!rd["ProgressivoDataA"].Equals(System.DBNull.Value))obj.ProgressivoDataA=Convert.ToString(rd["ProgressivoDataA"]);			if(!rd["DescrizioneTabellaBase"].Equals(System.DBNull.Value))obj.DescrizioneTabellaBase=Convert.ToString(rd["DescrizioneTabellaBase"]);			if(!rd["CodScheda"].Equals(System.DBNull.Value))obj.CodScheda=Convert.ToInt32(rd["CodScheda"]);			if(!rd["NumCampo"].Equals(System.DBNull.Value))obj.NumCampo=Convert.ToInt32(rd["NumCampo"]);			if(!rd["CodGruppo"].Equals(System.DBNull.Value))obj.CodGruppo=Convert.ToInt32(rd["CodGruppo"]);			if(!rd["CodCategoria"].Equals(System.DBNull.Value))obj.CodCategoria=Convert.ToInt32(rd["CodCategoria"]);			if(!rd["CodCampoCategoria"].Equals(System.DBNull.Value))obj.CodCampoCategoria=Convert.ToInt32(rd["CodCampoCategoria"]);			if(!rd["CodCampoTipoDocumento"].Equals(System.DBNull.Value))obj.CodCampoTipoDocumento=Convert.ToInt32(rd["CodCampoTipoDocumento"]);			if(!rd["Expr10"].Equals(System.DBNull.Value))obj.Expr10=Convert.ToInt32(rd["Expr10"]);			if(!rd["CodTipoDocumento"].Equals(System.DBNull.Value))obj.CodTipoDocumento=Convert.ToInt32(rd["CodTipoDocumento"]);			if(!rd["CampoDiSistema"].Equals(System.DBNull.Value))obj.CampoDiSistema=Convert.ToString(rd["CampoDiSistema"]);			if(!rd["Visibile"].Equals(System.DBNull.Value))obj.Visibile=Convert.ToString(rd["Visibile"]);			if(!rd["CampoRottura"].Equals(System.DBNull.Value))obj.CampoRottura=Convert.ToString(rd["CampoRottura"]);			if(!rd["Obbligatorio"].Equals(System.DBNull.Value))obj.Obbligatorio=Convert.ToString(rd["Obbligatorio"]);			if(!rd["CampoControlloProgrLottoPrecedenti"].Equals(System.DBNull.Value))obj.CampoControlloProgrLottoPrecedenti=Convert.ToString(rd["CampoControlloProgrLottoPrecedenti"]);			if(!rd["CodiceMetadatoPostel"].Equals(System.DBNull.Value))obj.CodiceMetadatoPostel=Convert.ToString(rd["CodiceMetadatoPostel"]);			if(!rd["DataInizioValiditaDocumenti"].Equals(System.DBNull.Value))obj.DataInizioValiditaDocumenti=Convert.ToString(rd["DataInizioValiditaDocumenti"]);			if(!rd["DataFineValiditaDocumenti"].Equals(System.DBNull.Value))obj.DataFineValiditaDocumenti=Convert.ToString(rd["DataFineValiditaDocumenti"]);			if(!rd["CodCampo"].Equals(System.DBNull.Value))obj.CodCampo=Convert.ToInt32(rd["CodCampo"]);			if(!rd["Nome"].Equals(System.DBNull.Value))obj.Nome=Convert.ToString(rd["Nome"]);			if(!rd["ValDefault"].Equals(System.DBNull.Value))obj.ValDefault=Convert.ToString(rd["ValDefault"]);			if(!rd["CampoAggiuntivo"].Equals(System.DBNull.Value))obj.CampoAggiuntivo=Convert.ToString(rd["CampoAggiuntivo"]);			if(!rd["Univoco"].Equals(System.DBNull.Value))obj.Univoco=Convert.ToString(rd["Univoco"]);			if(!rd["CampoCategoriaObbligatorio"].Equals(System.DBNull.Value))obj.CampoCategoriaObbligatorio=Convert.ToString(rd["CampoCategoriaObbligatorio"]);			if(!rd["Metadato"].Equals(System.DBNull.Value))obj.Metadato=Convert.ToString(rd["Metadato"]);			if(!rd["NascondiAdUtente"].Equals(System.DBNull.Value))obj.NascondiAdUtente=Convert.ToString(rd["NascondiAdUtente"]);			if(!rd["CodTabella"].Equals(System.DBNull.Value))obj.CodTabella=Convert.ToInt32(rd["CodTabella"]);			if(!rd["Posizione"].Equals(System.DBNull.Value))obj.Posizione=Convert.ToInt32(rd["Posizione"]);			if(!rd["ChiavePrimaria"].Equals(System.DBNull.Value))obj.ChiavePrimaria=Convert.ToString(rd["ChiavePrimaria"]);			obj.IsNew=false;						return obj;					
		}
		
		
		/// <summary>
		/// Restituisce tutte righe della tabella AS_CategorieDocumentiCorpo
		/// </summary>
		/// <returns></returns>
		public static As_CategorieDocumentiCorpo_Collection GetAllCollection()
		{
			// The spaces at both ends of sqlSelect and sqlSelectJoin keep the SQL keywords apart.
			// The result is unfiltered, so every StrutturaProspettive row appears at least once,
			// plus one extra row for each additional CampiAssociati match.
			SqlCommand cmd=new SqlCommand("SELECT " + sqlSelect + " FROM " + sqlSelectJoin);
			return GetByDataReader(cmd);
		}
		
		/// <summary>
		/// Restituisce tutte righe della tabella AS_CategorieDocumentiCorpo Ordinata
		/// </summary>
		/// <param name="ColsOrder"></param>
		/// <returns></returns>
		public static As_CategorieDocumentiCorpo_Collection GetAllCollection_Ord(string ColsOrder)
		{
			// There are no spaces around FROM here; the statement still holds together only
			// because sqlSelect ends with a space and sqlSelectJoin starts with one.
			// VerificaOrdinamento runs before the command is built, so invalid ordering text
			// throws ArgumentException and no query is sent.
			SqlCommand cmd=new SqlCommand("SELECT " + sqlSelect + "FROM" + sqlSelectJoin + " ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
			return GetByDataReader(cmd);
		}
		
		/// <summary>
		/// Restituisce DataTable di tutte righe della tabella AS_CategorieDocumentiCorpo
		/// </summary>
		/// <returns></returns>
		public static DataTable GetAllDatatable()
		{
			// Returns the DataTable from BranotorSql as it is, without mapping it to objects.
			// GetByDataTable can convert it later.
			return BranotorSql.ExecuteReader("SELECT " +sqlSelect + "  FROM " + sqlSelectJoin);
		}
		
		/// <summary>
		/// Restituisce DataTable di tutte righe della tabella AS_CategorieDocumentiCorpo Ordinata
		/// </summary>
		/// <param name="ColsOrder"></param>
		/// <returns></returns>
		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			// This is the ordered DataTable variant. The ordering text is checked by
			// VerificaOrdinamento exactly as in GetAllCollection_Ord.
			return BranotorSql.ExecuteReader("SELECT " + sqlSelect + "  FROM " + sqlSelectJoin + " ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
		}

		/// <summary>
		/// Because ColsOrder is concatenated straight into ORDER BY, this only accepts a
		/// comma-separated list of names made of word characters, dots and square brackets, each
		/// optionally followed by ASC or DESC in any case. For example, "Nome desc,
		/// StrutturaProspettive.Posizione" passes and is returned unchanged. "Nome;" or "Nome ASC
		/// --" fail, as do null and an empty or blank string, and each failure throws
		/// ArgumentException.
		/// </summary>
		private static string VerificaOrdinamento(string ColsOrder)
		{
			if (ColsOrder == null || !Regex.IsMatch(ColsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?\s*(,\s*[\w\.\[\]]+(\s+(ASC|DESC))?\s*)*$", RegexOptions.IgnoreCase))
				throw new ArgumentException("Ordinamento non valido", "ColsOrder");
			return ColsOrder;
		}
		
		#endregion
		#region Static Area Internal Methods

		/// <summary>
		/// Converts every row in order through GetByDataRow. An empty table gives an empty
		/// collection, and a null table throws on var.Rows.
		/// </summary>
		public static As_CategorieDocumentiCorpo_Collection GetByDataTable(DataTable var)
		{
			As_CategorieDocumentiCorpo_Collection res=new As_CategorieDocumentiCorpo_Collection();
			for(int i=0;i<var.Rows.Count;i++)
			{
				res.Add(GetByDataRow(var.Rows[i]));
			}
			return res;
		}
		
		/// <summary>
		/// Takes a command without a connection, gives it a fresh connection, and owns that
		/// connection until the finally block closes and disposes it. The first row is also checked
		/// for a totaleRigheQuery column: a paged query can return the overall row count there.
		/// When that column is absent or not an int, the exception is swallowed and
		/// TotaleRighePerPaginazione keeps its default. Any SqlException or other error is rethrown
		/// as a plain Exception that keeps the original as InnerException.
		/// </summary>
		public static As_CategorieDocumentiCorpo_Collection GetByDataReader(SqlCommand cmd)
		{
		    As_CategorieDocumentiCorpo_Collection res=new As_CategorieDocumentiCorpo_Collection();
		    SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
		    SqlDataReader dr = null;
		    cmd.Connection=conn;
		    conn.Open();
		    bool first=true;
		    try {
		        dr = cmd.ExecuteReader();
		        while (dr.Read())
		        {
		            if (first)
		            {
		                first = false;
		                try
		                {
		                    // The direct (int) cast succeeds only if the column is an int. Any
		                    // other type, such as a bigint count, throws, and the empty catch
		                    // swallows it, so no paging total is recorded.
		                    res.TotaleRighePerPaginazione = (int)dr["totaleRigheQuery"];
		                }
		                catch { }
		            }

		            res.Add(GetByReaderRow(dr));
		        }
		    }
		    catch (System.Data.SqlClient.SqlException sExc)
		    {
		        throw new System.Exception(sExc.Message,sExc);
		    }
		    catch (System.Exception exc)
		    {
		        throw new System.Exception(exc.Message,exc);
		    }
		    finally
		    {
		        // The reader is closed before the connection, and only if ExecuteReader actually
		        // returned one.
		        if (dr != null && !dr.IsClosed) dr.Close();
		        conn.Close();
		        conn.Dispose();
		    }
		    return res;
		}
		
		#endregion		
		#region Validator Methods

		
		/// <summary>
		/// Throws an Exception naming the first field whose text is longer than its limit. Null and
		/// empty strings are skipped. The numeric fields are never checked. For example, Nome with
		/// 401 characters fails, while 400 passes. The limits here must match GetLength.
		/// </summary>
		private void Verifica()
		{
			if (!string.IsNullOrEmpty(_CategoriaDescrizione))
				if (_CategoriaDescrizione.Length > 255)
                    throw new Exception("Campo CategoriaDescrizione: la lunghezza eccede i 255 caratteri consentiti");
			if (!string.IsNullOrEmpty(_CategoriaTipo))
				if (_CategoriaTipo.Length > 1)
                    throw new Exception("Campo CategoriaTipo: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Descrizione))
				if (_Descrizione.Length > 50)
                    throw new Exception("Campo Descrizione: la lunghezza eccede i 50 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Tipo))
				if (_Tipo.Length > 1)
                    throw new Exception("Campo Tipo: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ProgressivoNumerico))
				if (_ProgressivoNumerico.Length > 1)
                    throw new Exception("Campo ProgressivoNumerico: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ProgressivoDataDa))
				if (_ProgressivoDataDa.Length > 1)
                    throw new Exception("Campo ProgressivoDataDa: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ProgressivoDataA))
				if (_ProgressivoDataA.Length > 1)
                    throw new Exception("Campo ProgressivoDataA: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_DescrizioneTabellaBase))
				if (_DescrizioneTabellaBase.Length > 100)
                    throw new Exception("Campo DescrizioneTabellaBase: la lunghezza eccede i 100 caratteri consentiti");
			if (!string.IsNullOrEmpty(_CampoDiSistema))
				if (_CampoDiSistema.Length > 1)
                    throw new Exception("Campo CampoDiSistema: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Visibile))
				if (_Visibile.Length > 1)
                    throw new Exception("Campo Visibile: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_CampoRottura))
				if (_CampoRottura.Length > 1)
                    throw new Exception("Campo CampoRottura: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Obbligatorio))
				if (_Obbligatorio.Length > 1)
                    throw new Exception("Campo Obbligatorio: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_CampoControlloProgrLottoPrecedenti))
				if (_CampoControlloProgrLottoPrecedenti.Length > 1)
                    throw new Exception("Campo CampoControlloProgrLottoPrecedenti: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_CodiceMetadatoPostel))
				if (_CodiceMetadatoPostel.Length > 10)
                    throw new Exception("Campo CodiceMetadatoPostel: la lunghezza eccede i 10 caratteri consentiti");
			if (!string.IsNullOrEmpty(_DataInizioValiditaDocumenti))
				if (_DataInizioValiditaDocumenti.Length > 1)
                    throw new Exception("Campo DataInizioValiditaDocumenti: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_DataFineValiditaDocumenti))
				if (_DataFineValiditaDocumenti.Length > 1)
                    throw new Exception("Campo DataFineValiditaDocumenti: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Nome))
				if (_Nome.Length > 400)
                    throw new Exception("Campo Nome: la lunghezza eccede i 400 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ValDefault))
				if (_ValDefault.Length > 4000)
                    throw new Exception("Campo ValDefault: la lunghezza eccede i 4000 caratteri consentiti");
			if (!string.IsNullOrEmpty(_CampoAggiuntivo))
				if (_CampoAggiuntivo.Length > 1)
                    throw new Exception("Campo CampoAggiuntivo: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Univoco))
				if (_Univoco.Length > 1)
                    throw new Exception("Campo Univoco: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_CampoCategoriaObbligatorio))
				if (_CampoCategoriaObbligatorio.Length > 1)
                    throw new Exception("Campo CampoCategoriaObbligatorio: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Metadato))
				if (_Metadato.Length > 100)
                    throw new Exception("Campo Metadato: la lunghezza eccede i 100 caratteri consentiti");
			if (!string.IsNullOrEmpty(_NascondiAdUtente))
				if (_NascondiAdUtente.Length > 1)
                    throw new Exception("Campo NascondiAdUtente: la lunghezza eccede i 1 caratteri consentiti");
		}
		
		#endregion

		#region GetLength Helper
		
		///<summary>
		/// Return the length of the field for strings, otherwise it returns -1
		/// </summary>
		public static int GetLength(string campo)
		{
			// Returns the maximum length for the string columns listed in Columns and -1 for every
			// other name, including the numeric columns and ChiavePrimaria. For example,
			// GetLength(Columns.Nome) gives 400, and GetLength(Columns.CodScheda) gives -1. The
			// comparison is ordinal and case-sensitive. The extra "Categoria" entry answers 1 even
			// though Columns has no such member.
			if(campo==As_CategorieDocumentiCorpo.Columns.CategoriaDescrizione)
			{return 255;}			else if(campo==As_CategorieDocumentiCorpo.Columns.CategoriaTipo)
			{return 1;}			else if(campo==As_CategorieDocumentiCorpo.Columns.Descrizione)
			{return 50;}			else if(campo==As_CategorieDocumentiCorpo.Columns.Tipo)
			{return 1;}			else if(campo==As_CategorieDocumentiCorpo.Columns.ProgressivoNumerico)
			{return 1;}			else if(campo==As_CategorieDocumentiCorpo.Columns.ProgressivoDataDa)
			{return 1;}			else if(campo==As_CategorieDocumentiCorpo.Columns.ProgressivoDataA)
			{return 1;}
            else if (campo == As_CategorieDocumentiCorpo.Columns.CampoDiSistema)
			{return 1;}			else if(campo==As_CategorieDocumentiCorpo.Columns.Visibile)
			{return 1;}			else if(campo==As_CategorieDocumentiCorpo.Columns.DescrizioneTabellaBase)
			{return 100;}			else if(campo==As_CategorieDocumentiCorpo.Columns.CampoRottura)
			{return 1;}			else if(campo==As_CategorieDocumentiCorpo.Columns.Obbligatorio)
			{return 1;}			else if(campo==As_CategorieDocumentiCorpo.Columns.CampoControlloProgrLottoPrecedenti)
			{return 1;}			else if(campo==As_CategorieDocumentiCorpo.Columns.CodiceMetadatoPostel)
			{return 10;}			else if(campo==As_CategorieDocumentiCorpo.Columns.DataInizioValiditaDocumenti)
			{return 1;}			else if(campo==As_CategorieDocumentiCorpo.Columns.DataFineValiditaDocumenti)
			{return 1;}			else if(campo==As_CategorieDocumentiCorpo.Columns.Nome)
			{return 400;}			else if(campo==As_CategorieDocumentiCorpo.Columns.ValDefault)
			{return 4000;}			else if(campo==As_CategorieDocumentiCorpo.Columns.CampoAggiuntivo)
			{return 1;}			/*campo del database sconosciuto*/
            else if (campo == "Categoria")
			{return 1;}			else if(campo==As_CategorieDocumentiCorpo.Columns.Univoco)
			{return 1;}			else if(campo==As_CategorieDocumentiCorpo.Columns.CampoCategoriaObbligatorio)
			{return 1;}			else if(campo==As_CategorieDocumentiCorpo.Columns.Metadato)
			{return 100;}			else if(campo==As_CategorieDocumentiCorpo.Columns.NascondiAdUtente)
			{return 1;}			else return -1;
		}
		
		#endregion

		#region Constructors
        /// <summary>
        /// The column list shared by every read. Each alias here must match a name read in
        /// GetByDataRow and GetByReaderRow. CategoriaDescrizione, CategoriaTipo and
        /// CategoriaLunghezza come from StrutturaProspettive, while the unaliased Descrizione, Tipo
        /// and Lunghezza come from CampiAssociati. The trailing space is what separates the list
        /// from the next keyword.
        /// </summary>
        private static string sqlSelect = " StrutturaProspettive.Descrizione AS CategoriaDescrizione,  StrutturaProspettive.Tipo AS CategoriaTipo, StrutturaProspettive.Lunghezza AS CategoriaLunghezza,  CampiAssociati.Descrizione,CampiAssociati.Tipo,  CampiAssociati.Lunghezza, CampiAssociati.ProgressivoNumerico,  CampiAssociati.ProgressivoDataDa,   CampiAssociati.ProgressivoDataA,   Tabelle.Descrizione AS DescrizioneTabellaBase, StrutturaProspettive.CodScheda,  StrutturaProspettive.NumCampo,  StrutturaProspettive.CodGruppo,   CampiAssociati.CodCategoria,  CampiAssociati.CodCampoCategoria,   CampiAssociati.CodCampoTipoDocumento, CampiAssociati.CodCampo AS Expr10,  CampiAssociati.CodTipoDocumento, StrutturaProspettive.CampoDiSistema,     StrutturaProspettive.Visibile, CampiAssociati.CampoRottura,  CampiAssociati.Obbligatorio,   CampiAssociati.CampoControlloProgrLottoPrecedenti, CampiAssociati.CodiceMetadatoPostel, CampiAssociati.DataInizioValiditaDocumenti, CampiAssociati.DataFineValiditaDocumenti, StrutturaProspettive.CodCampo, StrutturaProspettive.Nome,   StrutturaProspettive.ValDefault, StrutturaProspettive.CampoAggiuntivo,   StrutturaProspettive.Univoco, StrutturaProspettive.Obbligatorio AS campoCategoriaObbligatorio,  StrutturaProspettive.Metadato, StrutturaProspettive.NascondiAdUtente, CampiTabella.ChiavePrimaria , StrutturaProspettive.CodTabella, StrutturaProspettive.Posizione ";
        /// <summary>
        /// Left-joins StrutturaProspettive to Tabelle through CodTabella, and to CampiTabella
        /// through the table code together with CodCampo. It then left-joins a derived
        /// CampiAssociati set, built by inner-joining document-type headers, document-type body
        /// fields, categories and category fields, and matched on CodScheda and NumCampo. Because
        /// every join from StrutturaProspettive is an outer join, unmatched rows still appear, with
        /// nulls in the joined columns. The unlisted CampiAssociati columns come from
        /// AS_TipiDocumento_Corpo.*.
        /// </summary>
        private static string sqlSelectJoin = " StrutturaProspettive LEFT OUTER JOIN Tabelle  ON StrutturaProspettive.CodTabella = Tabelle.Codice  LEFT OUTER JOIN CampiTabella  ON CampiTabella.CodTabella = Tabelle.Codice  and CampiTabella.CodCampo=StrutturaProspettive.CodCampo Left outer join( 	select AS_Categorie.CodCategoria, CodCampoCategoria, CodCampoTipoDocumento, CodClasseRaggruppamento, AS_TipiDocumento_Corpo.* 	from  	AS_TipiDocumento_Testata inner join  	AS_TipiDocumento_Corpo on AS_TipiDocumento_Corpo.CodTipoDocumento  =AS_TipiDocumento_Testata.codice 	inner join AS_Categorie on   AS_Categorie.CodTipoDocumento=AS_TipiDocumento_Testata.codice 	inner join AS_CampiCategorie on  AS_Categorie.CodCategoria=AS_CampiCategorie.CodCategoria 	and AS_CampiCategorie.CodCampoTipoDocumento=AS_TipiDocumento_Corpo.CodCampo 	)          as CampiAssociati on CampiAssociati.CodCategoria=StrutturaProspettive.CodScheda and CampiAssociati.CodCampoCategoria=StrutturaProspettive.NumCampo ";
        
        
		/// <summary>
		/// Leaves every field null and IsNew false; the mappers fill the fields afterwards.
		/// </summary>
		public As_CategorieDocumentiCorpo(){}        
		#endregion
		#region Columns Struct
		/// <summary>
		/// These names are the column names that sqlSelect exposes. Query conditions and GetLength
		/// compare against them, so a typo would go unnoticed until run time.
		/// </summary>
		public struct Columns
		{			
			public const string CategoriaDescrizione = @"CategoriaDescrizione";			
			public const string CategoriaTipo = @"CategoriaTipo";			
			public const string CategoriaLunghezza = @"CategoriaLunghezza";			
			public const string Descrizione = @"Descrizione";			
			public const string Tipo = @"Tipo";			
			public const string Lunghezza = @"Lunghezza";			
			public const string ProgressivoNumerico = @"ProgressivoNumerico";			
			public const string ProgressivoDataDa = @"ProgressivoDataDa";			
			public const string ProgressivoDataA = @"ProgressivoDataA";			
			public const string DescrizioneTabellaBase = @"DescrizioneTabellaBase";			
			public const string CodScheda = @"CodScheda";			
			public const string NumCampo = @"NumCampo";			
			public const string CodGruppo = @"CodGruppo";			
			public const string CodCategoria = @"CodCategoria";			
			public const string CodCampoCategoria = @"CodCampoCategoria";			
			public const string CodCampoTipoDocumento = @"CodCampoTipoDocumento";			
			public const string Expr10 = @"Expr10";			
			public const string CodTipoDocumento = @"CodTipoDocumento";			
			public const string CampoDiSistema = @"CampoDiSistema";			
			public const string Visibile = @"Visibile";			
			public const string CampoRottura = @"CampoRottura";			
			public const string Obbligatorio = @"Obbligatorio";			
			public const string CampoControlloProgrLottoPrecedenti = @"CampoControlloProgrLottoPrecedenti";			
			public const string CodiceMetadatoPostel = @"CodiceMetadatoPostel";			
			public const string DataInizioValiditaDocumenti = @"DataInizioValiditaDocumenti";			
			public const string DataFineValiditaDocumenti = @"DataFineValiditaDocumenti";			
			public const string CodCampo = @"CodCampo";			
			public const string Nome = @"Nome";			
			public const string ValDefault = @"ValDefault";			
			public const string CampoAggiuntivo = @"CampoAggiuntivo";			
			public const string Univoco = @"Univoco";			
			public const string CampoCategoriaObbligatorio = @"CampoCategoriaObbligatorio";			
			public const string Metadato = @"Metadato";			
			public const string NascondiAdUtente = @"NascondiAdUtente";			
			public const string CodTabella = @"CodTabella";			
			public const string Posizione = @"Posizione";			
			public const string ChiavePrimaria = @"ChiavePrimaria";		}
		#endregion
	}}
