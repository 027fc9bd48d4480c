/*
 * Maps rows of the BUS_Oggetti table to objects and back. Static loaders fetch rows either through
 * BUS_Oggetti_Query filters or through GetByDataReader, which turns each reader row into an entity
 * with GetByReaderRow and marks it as loaded. Instance methods build parameterized INSERT, UPDATE
 * and DELETE commands from the private fields; Verifica first enforces the column length limits
 * that GetLength also reports, and Save picks insert or update from the IsNew flag.
 * GetNomeFascicolo finds the SQL function named in an object's FunzioneNomeFascicolo, checks its
 * parameters against the supplied field values and calls it to obtain a name. Requested sort
 * orders are checked against the Columns names before they become SQL text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using Utility;

namespace DB
{
	/// <summary>
	/// Oggetti documentali da gestire come oggetti/archivi: Procedimenti, Fornitori, ecc
	/// </summary>
	public class BUS_Oggetti: EntityGeneric
	{
        /// <summary>
        /// Holds the column names as constants. GetOrderBy reads them by reflection as the only
        /// names allowed in an ORDER BY, so a new column must be added here before it can be sorted
        /// on.
        /// </summary>
        public struct Columns
        {
			public const String Codice = "Codice";
			public const String Descrizione = "Descrizione";
			public const String Visibile = "Visibile";
			public const String TabellaGestionale = "TabellaGestionale";
			public const String Fl_Diff = "Fl_Diff";
			public const String AmmetteSerie = "AmmetteSerie";
			public const String AmmetteTipoDoc = "AmmetteTipoDoc";
			public const String AmmetteArchAuto = "AmmetteArchAuto";
			public const String AmmetteFascAuto = "AmmetteFascAuto";
			public const String CampiSalvataggioDoc = "CampiSalvataggioDoc";
			public const String AmmetteArchConBarcode = "AmmetteArchConBarcode";
			public const String AmmetteRegistro = "AmmetteRegistro";
			public const String CampoRicerca = "CampoRicerca";
			public const String CampoTipoDoc = "CampoTipoDoc";
			public const String CampoSerie = "CampoSerie";
			public const String AmmetteWhere = "AmmetteWhere";
			public const String FunzioneNomeFascicolo = "FunzioneNomeFascicolo";
        }
		
		
		#region Private members
		
			/// <summary>
			/// Codice
			/// </summary>
			private String _Codice;
			/// <summary>
			/// Descrizione
			/// </summary>
			private String _Descrizione;
			/// <summary>
			/// Visibile
			/// </summary>
			private String _Visibile;
			/// <summary>
			/// TabellaGestionale
			/// </summary>
			private String _TabellaGestionale;
			/// <summary>
			/// Fl_Diff
			/// </summary>
			private String _Fl_Diff;
			/// <summary>
			/// AmmetteSerie
			/// </summary>
			private String _AmmetteSerie;
			/// <summary>
			/// AmmetteTipoDoc
			/// </summary>
			private String _AmmetteTipoDoc;
			/// <summary>
			/// AmmetteArchAuto
			/// </summary>
			private String _AmmetteArchAuto;
			/// <summary>
			/// AmmetteFascAuto
			/// </summary>
			private String _AmmetteFascAuto;
			/// <summary>
			/// CampiSalvataggioDoc
			/// </summary>
			private String _CampiSalvataggioDoc;
			/// <summary>
			/// AmmetteArchConBarcode
			/// </summary>
			private String _AmmetteArchConBarcode;
			/// <summary>
			/// AmmetteRegistro
			/// </summary>
			private String _AmmetteRegistro;
			/// <summary>
			/// CampoRicerca
			/// </summary>
			private String _CampoRicerca;
			/// <summary>
			/// CampoTipoDoc
			/// </summary>
			private String _CampoTipoDoc;
			/// <summary>
			/// CampoSerie
			/// </summary>
			private String _CampoSerie;
			/// <summary>
			/// AmmetteWhere
			/// </summary>
			private String _AmmetteWhere;
			/// <summary>
			/// FunzioneNomeFascicolo
			/// </summary>
			private String _FunzioneNomeFascicolo;

            /// <summary>
            /// True for an object built with the constructor and not yet saved. It becomes false
            /// once the object is loaded by GetByReaderRow or inserted by Save, and Save and
            /// GetSaveCommand use it to choose insert or update.
            /// </summary>
            private bool _IsNew;
		
		#endregion

		#region ========== Metodi Static  =========================================
        /// <summary>
        /// Carica la collezione di Oggetti documentali se AmmetteFascAuto = S
        /// </summary>
        public static BUS_Oggetti_Collection GetAllCollectionFascicolazione()
        {
            var myQuery = new BUS_Oggetti_Query();
            myQuery.AddWhereUguale("AmmetteFascAuto", "S");
            var myCol = myQuery.GetCollection();
            // Returns null rather than an empty collection when no object has AmmetteFascAuto
            // equal to S, so callers must test for null before iterating.
            if (myCol.Count > 0)
                return myCol;
            return null;
        }
        /// <summary>
        /// Builds a file name by calling the database function configured in the object's
        /// FunzioneNomeFascicolo, passing the ElencoCampi values as its input parameters. It
        /// returns true with an empty NomeFascicolo when the object does not exist or has no
        /// function configured. It returns false with Error filled when the function is missing,
        /// its parameters do not match, a parameter type is not recognised, or the call yields null
        /// or throws. On success NomeFascicolo holds the returned value as a string.
        /// </summary>
        public static bool GetNomeFascicolo(string idDb, string codOggettoGestionale,Dictionary<string,string> ElencoCampi, out string Error, out string NomeFascicolo)
        {
            // Both outputs start empty so that every return path leaves them assigned, including
            // the early true return.
            NomeFascicolo = "";
            Error = "";
            var obj = BUS_Oggetti.GetByPk(codOggettoGestionale);
            if (obj==null || string.IsNullOrEmpty(obj.FunzioneNomeFascicolo))
                return true;
            //verifico intanto se anche la funzione esiste
            
            string comm = " SELECT *,SCHEMA_NAME(schema_id) AS schema_name,type_desc FROM sys.objects WHERE type_desc LIKE '%FUNCTION%' and  name='" + obj.FunzioneNomeFascicolo.Trim().Replace("'", "''") + "'";
            // Looks in sys.objects for an object of a function type with this trimmed name, with
            // single quotes doubled so the name stays inside the string literal. The match is on
            // name only, so if several schemas hold the same name, the schema comes from the first
            // row returned.
            var dr = BranotorSql.ExecuteReader(comm,idDb);
            // A null table and an empty one lead to the same "function not found" error.
            if (dr == null)
            {
                Error = Utility.clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.NomeFascicolo_FunzioneNonTrovata, obj.FunzioneNomeFascicolo.Trim(),idDb);
                return false;
            }
            if (dr.Rows.Count == 0 )
            {
                Error = Utility.clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.NomeFascicolo_FunzioneNonTrovata, obj.FunzioneNomeFascicolo.Trim(), idDb);
                return false;
            }
            // The schema found here qualifies the function in the final SELECT, because SQL Server
            // requires a scalar user function to be called with its schema name.
            var proprietario = dr.Rows[0]["schema_name"].ToString();
            //adesso verifico che ci sia solo un parametro di output
            comm = " SELECT  * FROM    INFORMATION_SCHEMA.PARAMETERS where  PArameter_mode='OUT' and specific_name ='" + obj.FunzioneNomeFascicolo.Trim().Replace("'", "''") + "'";
            // For a scalar function, INFORMATION_SCHEMA.PARAMETERS lists the return value as a row
            // with mode OUT. So exactly one OUT row is required: none and more than one each give
            // their own error.
            dr = BranotorSql.ExecuteReader(comm, idDb);
            if (dr == null)
            {
                Error = Utility.clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.NomeFascicolo_FunzioneSenzaParametroOut, obj.FunzioneNomeFascicolo.Trim(), idDb);
                return false;
            }
            if (dr.Rows.Count == 0)
            {
                Error = Utility.clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.NomeFascicolo_FunzioneSenzaParametroOut, obj.FunzioneNomeFascicolo.Trim(), idDb);
                return false;
            }
            if (dr.Rows.Count > 1)
            {
                Error = Utility.clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.NomeFascicolo_FunzioneConTroppiParametroOut, obj.FunzioneNomeFascicolo.Trim(), idDb);
                return false;
            }
            //verifico il numero di parametri
            comm = " SELECT  * FROM    INFORMATION_SCHEMA.PARAMETERS where  PArameter_mode='IN' and specific_name ='" + obj.FunzioneNomeFascicolo.Trim().Replace("'", "''") + "' order by ordinal_position ";
            // Reads the input parameters ordered by ordinal position, which is also the order in
            // which they are written into the call. A function with no inputs is rejected.
            var drParameters = BranotorSql.ExecuteReader(comm, idDb);
            if (drParameters == null)
            {
                Error = Utility.clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.NomeFascicolo_FunzioneSenzaParametroIN, obj.FunzioneNomeFascicolo.Trim(), idDb);
                return false;
            }
            if (drParameters.Rows.Count == 0)
            {
                Error = Utility.clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.NomeFascicolo_FunzioneSenzaParametroIN, obj.FunzioneNomeFascicolo.Trim(), idDb);
                return false;
            }
            // The function must take exactly as many inputs as ElencoCampi has entries. For
            // example, a function with @Anno and @Numero and a dictionary of three fields fails
            // here; the error lists the function's parameter names and the object's
            // CampiSalvataggioDoc.
            if (drParameters.Rows.Count!= ElencoCampi.Count)
            {
                var listaparametri = drParameters.AsEnumerable().Select(r => r.Field<string>("parameter_name")).ToList();
                Error = Utility.clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.NomeFascicolo_ParametriNonConcordi, obj.FunzioneNomeFascicolo.Trim(), codOggettoGestionale, idDb, codOggettoGestionale, obj.CampiSalvataggioDoc, obj.FunzioneNomeFascicolo.Trim(), string.Join(", ", listaparametri.ToArray()));
                return false;
            }
            //creo il comando
            var cmd = new SqlCommand();
            // Starts the call text. The schema and function names are wrapped in brackets, with
            // any closing bracket doubled. With schema dbo, function fnNome and inputs @Anno and
            // @Numero, the finished text is "SELECT  [dbo].[fnNome] ( @Anno , @Numero ) ".
            cmd.CommandText = "SELECT  [" + proprietario.Replace("]", "]]") + "].[" + obj.FunzioneNomeFascicolo.Trim().Replace("]", "]]") + "] ( ";
            // first suppresses the comma before the first parameter name.
            bool first = true;
            foreach (DataRow row in drParameters.Rows)//parametri
            {
                var nomeparametro = row["parameter_name"].ToString();
                SqlParameter parametro = new SqlParameter();
                parametro.ParameterName = nomeparametro;

                if (!first)
                {
                    cmd.CommandText += " , ";
                }
                else
                {
                    first = false;
                }
                // The name read from INFORMATION_SCHEMA includes its @ sign, so it is written as
                // is and refers to the SqlParameter of the same name.
                cmd.CommandText += nomeparametro;

                // Dictionary keys carry no @, so the sign is stripped before matching; @Anno is
                // looked up as Anno.
                nomeparametro = nomeparametro.Replace("@","");
                // This test uses the dictionary's own key comparison. With a default dictionary,
                // the key must equal the parameter name exactly apart from the @.
                if (!ElencoCampi.Keys.Contains(nomeparametro))
                {
                    Error = Utility.clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.NomeFascicolo_ParametriNonTrovati, nomeparametro, obj.FunzioneNomeFascicolo.Trim(), string.Join(", ", ElencoCampi.Keys.ToArray()));
                    return false;
                }
                // The value comes from the first entry whose trimmed key equals the name, ignoring
                // case. When keys that differ only by case or spaces coexist, the first one in
                // enumeration order supplies the value.
                parametro.Value = ElencoCampi.Where(x => x.Key.Trim().ToLower() == nomeparametro.ToLower().Trim()).FirstOrDefault().Value;
                var datatype = row["Data_Type"].ToString();
                // INFORMATION_SCHEMA gives type names such as "varchar" or "int", which parse to
                // SqlDbType members ignoring case; a type with no member of the same name returns
                // false with Error set.
                System.Data.SqlDbType tipoSql;
                if (!Enum.TryParse(datatype, true, out tipoSql))
                {
                    Error = Utility.clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.NomeFascicolo_ErroreGenerico, obj.FunzioneNomeFascicolo.Trim(), datatype);
                    return false;
                }
                var SqlDbType = tipoSql;
                // Using the type declared by the function makes the value travel with that SQL
                // type rather than one inferred from the .NET value.
                parametro.SqlDbType = SqlDbType;
                cmd.Parameters.Add(parametro);
            }
            cmd.CommandText += " ) ";
            //eseguo il comando
            try
            {
                // Any exception from the call, such as a value that cannot be converted to the
                // parameter's type, is caught and returned as text in Error instead of
                // propagating.
                var risultato = BranotorSql.ExecuteScalar(cmd, idDb);
                if (risultato!=null)
                {
                    NomeFascicolo = risultato.ToString();
                    return true;
                }
                // A null scalar result counts as failure and has its own error code.
                Error = Utility.clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.NomeFascicolo_NessunValore);
                return false;
            }
            catch(Exception ex)
            {
                Error = Utility.clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.NomeFascicolo_ErroreGenerico, obj.FunzioneNomeFascicolo.Trim(),ex.ToString());
                return false;
            }
        }
       

        /// <summary>
		/// Carica la collezione di Oggetti documentali da gestire come oggetti/archivi: Procedimenti, Fornitori, ecc per chiave primaria
		/// </summary>
		/// <returns>Collezione di <see cref="BUS_Oggetti"/></returns>
		public static BUS_Oggetti_Collection GetCollectionByPk(object par_Codice)
		{
			var myQuery = new BUS_Oggetti_Query();
			myQuery.AddWhereUguale("Codice", par_Codice);
			var myCol = myQuery.GetCollection();
			// Returns null instead of an empty collection when no row has this Codice. GetByPk
			// uses the same filter but returns only the first entity.
			if (myCol.Count > 0)
				return myCol;
			return null;
		}
        /// <summary>
        /// Carica la collezione di Oggetti documentali in base a Visibile
        /// </summary>
        public static BUS_Oggetti_Collection GetAllVisibile(object par_Visibile)
        {
           var myQuery = new BUS_Oggetti_Query();
            myQuery.AddWhereUguale("Visibile", par_Visibile);
            var myCol = myQuery.GetCollection();
            // As with the other filtered loaders, no matching row gives null, not an empty
            // collection.
            if (myCol.Count > 0)
                return myCol;
            return null;
        }
        /// <summary>
        /// Restituisce il prossimo progressivo per azienda e oggetto
        /// </summary>
          public static int GetMax(object par_codAzienda, object par_codOggetto) {
        
           // Takes the highest ProgressivoTipo among the BUS_LinkOggettiCategorie rows for this
           // company and object and adds one; IsNull turns the NULL of an empty set into 1. For
           // example, existing values 1, 2 and 4 give 5, and no rows give 1. Both arguments are
           // converted to strings with single quotes doubled before being placed in quoted
           // literals.
           string maxstring = "SELECT IsNull(MAX(ProgressivoTipo)+1,1) FROM BUS_LinkOggettiCategorie WHERE AziendaBusiness = '"+Convert.ToString(par_codAzienda).Replace("'", "''")+"' AND CodOggetto = '"+Convert.ToString(par_codOggetto).Replace("'", "''")+"'";
           DataTable dtab = BranotorSql.ExecuteReader(maxstring);
           // Reads the single cell of the single result row as int, so the expression must come
           // back as an int for Field<int> to succeed.
           return dtab.Rows[0].Field<int>(0);
          }

        /// <summary>
        /// Carica la collezione di BUS_Oggetti in base a Fl_Diff
        /// </summary>
        public static BUS_Oggetti_Collection GetAllFl_Diff(string par_Fl_Diff)
        {
            var myQuery = new BUS_Oggetti_Query();
            myQuery.AddWhereUguale("Fl_Diff", par_Fl_Diff);
            var myCol = myQuery.GetCollection();
            // No object with the requested Fl_Diff value gives null.
            if (myCol.Count > 0)
                return myCol;
            return null;
        }

		#endregion

		#region ========== Metodi di Gestione ====================================
		/// <summary>
		/// Codice
		/// </summary>
		public String Codice
		{
			get { return _Codice; }
			set { _Codice = value;}
		}
		/// <summary>
		/// Descrizione
		/// </summary>
		public String Descrizione
		{
			get { return _Descrizione; }
			set { _Descrizione = value;}
		}
		/// <summary>
		/// Visibile
		/// </summary>
		public String Visibile
		{
			get { return _Visibile; }
			set { _Visibile = value;}
		}
		/// <summary>
		/// TabellaGestionale
		/// </summary>
		public String TabellaGestionale
		{
			get { return _TabellaGestionale; }
			set { _TabellaGestionale = value;}
		}
		/// <summary>
		/// Fl_Diff
		/// </summary>
		public String Fl_Diff
		{
			get { return _Fl_Diff; }
			set { _Fl_Diff = value;}
		}
		/// <summary>
		/// AmmetteSerie
		/// </summary>
		public String AmmetteSerie
		{
			get { return _AmmetteSerie; }
			set { _AmmetteSerie = value;}
		}
		/// <summary>
		/// AmmetteTipoDoc
		/// </summary>
		public String AmmetteTipoDoc
		{
			get { return _AmmetteTipoDoc; }
			set { _AmmetteTipoDoc = value;}
		}
		/// <summary>
		/// AmmetteArchAuto
		/// </summary>
		public String AmmetteArchAuto
		{
			get { return _AmmetteArchAuto; }
			set { _AmmetteArchAuto = value;}
		}
		/// <summary>
		/// AmmetteFascAuto
		/// </summary>
		public String AmmetteFascAuto
		{
			get { return _AmmetteFascAuto; }
			set { _AmmetteFascAuto = value;}
		}
		/// <summary>
		/// CampiSalvataggioDoc
		/// </summary>
		public String CampiSalvataggioDoc
		{
			get { return _CampiSalvataggioDoc; }
			set { _CampiSalvataggioDoc = value;}
		}
		/// <summary>
		/// AmmetteArchConBarcode
		/// </summary>
		public String AmmetteArchConBarcode
		{
			get { return _AmmetteArchConBarcode; }
			set { _AmmetteArchConBarcode = value;}
		}
		/// <summary>
		/// AmmetteRegistro
		/// </summary>
		public String AmmetteRegistro
		{
			get { return _AmmetteRegistro; }
			set { _AmmetteRegistro = value;}
		}
		/// <summary>
		/// CampoRicerca
		/// </summary>
		public String CampoRicerca
		{
			get { return _CampoRicerca; }
			set { _CampoRicerca = value;}
		}
		/// <summary>
		/// CampoTipoDoc
		/// </summary>
		public String CampoTipoDoc
		{
			get { return _CampoTipoDoc; }
			set { _CampoTipoDoc = value;}
		}
		/// <summary>
		/// CampoSerie
		/// </summary>
		public String CampoSerie
		{
			get { return _CampoSerie; }
			set { _CampoSerie = value;}
		}
		/// <summary>
		/// AmmetteWhere
		/// </summary>
		public String AmmetteWhere
		{
			get { return _AmmetteWhere; }
			set { _AmmetteWhere = value;}
		}
		/// <summary>
		/// FunzioneNomeFascicolo
		/// </summary>
		public String FunzioneNomeFascicolo
		{
			get { return _FunzioneNomeFascicolo; }
			set { _FunzioneNomeFascicolo = value;}
		}

        /// <summary>
        /// Indica se l'oggetti sono stati caricati dal database o meno.
        ///</summary>
		public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

		#endregion

		#region ========== Metodi di Classe (Personalizzabili) ===================
		/// <summary>
		/// Costruttore
		/// </summary>
		public BUS_Oggetti()
		{
            //Inizializzazione Proprietà di tipo stringa
            //che accettano valori null
			IsNew = true;
			// Flags Visibile, AmmetteSerie and AmmetteTipoDoc start as S, the other flags as N,
			// and the descriptive strings as empty. Codice, CampoRicerca, CampoTipoDoc, CampoSerie
			// and FunzioneNomeFascicolo stay null, so AddParameters sends them as DBNull unless
			// they are set.
			_Descrizione="";
			_Visibile="S";
			_TabellaGestionale="";
			_Fl_Diff="N";
			_AmmetteSerie="S";
			_AmmetteTipoDoc="S";
			_AmmetteArchAuto="N";
			_AmmetteFascAuto="N";
			_CampiSalvataggioDoc="";
			_AmmetteArchConBarcode="N";
			_AmmetteRegistro="N";
			_AmmetteWhere="N";
		}

		#endregion

		#region ========== Metodi di Caricamento Generati =========================
		
		/// <summary>
		///  Crea un oggetto della classe corrente e gli passa i valori letti dalla riga del reader
		/// specificata da rd
		/// </summary>
		private static BUS_Oggetti GetByReaderRow(SqlDataReader rd) {
			// Starting from a freshly constructed entity means a NULL column keeps the constructor
			// default. A NULL Visibile reads as S, while a NULL Codice stays null.
			var myEntity = new BUS_Oggetti();
			// Every column is read by name, so the command must select all seventeen. A missing
			// column makes the reader's indexer throw.
			if (rd["Codice"] != DBNull.Value)
			 myEntity.Codice = Convert.ToString(rd["Codice"]);
			if (rd["Descrizione"] != DBNull.Value)
			 myEntity.Descrizione = Convert.ToString(rd["Descrizione"]);
			if (rd["Visibile"] != DBNull.Value)
			 myEntity.Visibile = Convert.ToString(rd["Visibile"]);
			if (rd["TabellaGestionale"] != DBNull.Value)
			 myEntity.TabellaGestionale = Convert.ToString(rd["TabellaGestionale"]);
			if (rd["Fl_Diff"] != DBNull.Value)
			 myEntity.Fl_Diff = Convert.ToString(rd["Fl_Diff"]);
			if (rd["AmmetteSerie"] != DBNull.Value)
			 myEntity.AmmetteSerie = Convert.ToString(rd["AmmetteSerie"]);
			if (rd["AmmetteTipoDoc"] != DBNull.Value)
			 myEntity.AmmetteTipoDoc = Convert.ToString(rd["AmmetteTipoDoc"]);
			if (rd["AmmetteArchAuto"] != DBNull.Value)
			 myEntity.AmmetteArchAuto = Convert.ToString(rd["AmmetteArchAuto"]);
			if (rd["AmmetteFascAuto"] != DBNull.Value)
			 myEntity.AmmetteFascAuto = Convert.ToString(rd["AmmetteFascAuto"]);
			if (rd["CampiSalvataggioDoc"] != DBNull.Value)
			 myEntity.CampiSalvataggioDoc = Convert.ToString(rd["CampiSalvataggioDoc"]);
			if (rd["AmmetteArchConBarcode"] != DBNull.Value)
			 myEntity.AmmetteArchConBarcode = Convert.ToString(rd["AmmetteArchConBarcode"]);
			if (rd["AmmetteRegistro"] != DBNull.Value)
			 myEntity.AmmetteRegistro = Convert.ToString(rd["AmmetteRegistro"]);
			if (rd["CampoRicerca"] != DBNull.Value)
			 myEntity.CampoRicerca = Convert.ToString(rd["CampoRicerca"]);
			if (rd["CampoTipoDoc"] != DBNull.Value)
			 myEntity.CampoTipoDoc = Convert.ToString(rd["CampoTipoDoc"]);
			if (rd["CampoSerie"] != DBNull.Value)
			 myEntity.CampoSerie = Convert.ToString(rd["CampoSerie"]);
			if (rd["AmmetteWhere"] != DBNull.Value)
			 myEntity.AmmetteWhere = Convert.ToString(rd["AmmetteWhere"]);
			if (rd["FunzioneNomeFascicolo"] != DBNull.Value)
			 myEntity.FunzioneNomeFascicolo = Convert.ToString(rd["FunzioneNomeFascicolo"]);
			// Marks the entity as loaded so that a later Save issues an UPDATE.
			myEntity.IsNew = false;
			return myEntity;
		}
		/// <summary>
		/// Restituisce la collezione con tutti gli oggetti
		/// </summary>
		public static BUS_Oggetti_Collection GetAllCollection()
		{

			// No filter and no ordering: rows come in whatever order the server returns them.
			var cmd =  new SqlCommand("SELECT * FROM BUS_Oggetti ");
			return GetByDataReader(cmd);

		}
        /// <summary>
        /// Restituisce la collezione con tutti gli oggetti con ordinamento
        /// </summary>
        public static BUS_Oggetti_Collection GetAllCollection_Ord(string ColsOrder)
        {

            // The ORDER BY text comes only from GetOrderBy, which throws ArgumentException before
            // any query runs if ColsOrder names an unknown column or direction.
            var cmd = new SqlCommand("SELECT * FROM BUS_Oggetti ORDER BY " + GetOrderBy(ColsOrder) + " ");
            return GetByDataReader(cmd);

        }
			/// <summary>
		/// Restitutisce un Datatable con tutti gli oggetti
		/// </summary>
		public static DataTable GetAllDatatable()
		{
            // Runs the same unfiltered select as GetAllCollection but returns the raw table
            // without building entities, so IsNew and the constructor defaults do not apply to its
            // rows.
            DataTable table =
                BranotorSql.ExecuteReader("SELECT * FROM BUS_Oggetti");
			return table;
		}
        /// <summary>
        /// Restituisce tutti gli oggetti in formato datatable con ordinamento
        /// </summary>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            // Runs the same check through GetOrderBy as GetAllCollection_Ord, but returns a table
            // instead of entities.
            DataTable table =
                BranotorSql.ExecuteReader("SELECT * FROM BUS_Oggetti ORDER BY " + GetOrderBy(ColsOrder) + " ");
            return table;
        }

        /// <summary>
        /// Compone la clausola di ordinamento accettando solo colonne di BUS_Oggetti e direzione ASC/DESC
        /// </summary>
        private static string GetOrderBy(string ColsOrder)
        {
            // The allowed names are the values of the seventeen Columns constants, read by
            // reflection.
            var colonne = typeof(Columns).GetFields().Select(f => Convert.ToString(f.GetValue(null))).ToList();
            var parti = new List<string>();
            // A null or empty ColsOrder still yields one empty item, which fails the token check
            // below, so at least one column is required. A trailing comma fails the same way.
            foreach (var item in (ColsOrder ?? "").Split(','))
            {
                // Each comma-separated item splits on whitespace into a name and an optional
                // direction. An empty item or more than two tokens is rejected.
                var tokens = item.Trim().Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length == 0 || tokens.Length > 2)
                    throw new ArgumentException("Ordinamento non valido: " + item, "ColsOrder");
                var nome = tokens[0];
                // A bracketed name such as [Codice] is unwrapped before comparison. A bare [] is
                // left as is and then fails the lookup.
                if (nome.StartsWith("[") && nome.EndsWith("]") && nome.Length > 2)
                    nome = nome.Substring(1, nome.Length - 2);
                // Matching ignores case, but the output uses the spelling from Columns, so
                // descrizione becomes [Descrizione].
                var colonna = colonne.FirstOrDefault(c => string.Equals(c, nome, StringComparison.OrdinalIgnoreCase));
                if (colonna == null)
                    throw new ArgumentException("Ordinamento non valido: " + item, "ColsOrder");
                var parte = "[" + colonna + "]";
                if (tokens.Length == 2)
                {
                    // Only ASC or DESC is accepted, in any case, and it is emitted upper-case. For
                    // example, "descrizione desc, [codice]" becomes "[Descrizione] DESC,
                    // [Codice]".
                    var direzione = tokens[1].ToUpperInvariant();
                    if (direzione != "ASC" && direzione != "DESC")
                        throw new ArgumentException("Ordinamento non valido: " + item, "ColsOrder");
                    parte += " " + direzione;
                }
                parti.Add(parte);
            }
            return string.Join(", ", parti.ToArray());
        }

		/// <summary>
		/// Carica la collezione da un command
		/// </summary>
		public static BUS_Oggetti_Collection GetByDataReader(SqlCommand cmd)
		{
			// Opens its own connection from BranotorSql.ConnectionString and attaches it to the
			// caller's command, replacing any connection the command had. The finally block closes
			// and disposes it whether reading succeeds or not.
			var myConnection = new SqlConnection(BranotorSql.ConnectionString);

			SqlDataReader rd = null;
			cmd.Connection = myConnection;
			myConnection.Open();
			var result = new  BUS_Oggetti_Collection();
            // first marks the first row, which is the only row checked for a paging total.
            bool first = true;
			try
			{
				rd = cmd.ExecuteReader();
				while (rd.Read()) {
                    if (first)
                    {
                        first = false;
                        try
                        {
                            // If the query supplies a totaleRigheQuery column, its first-row value
                            // is stored as the total row count for paging. When the column is
                            // absent or not an int, the exception is swallowed and the total is
                            // left unchanged.
                            result.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch { }
                    }
					// Each row becomes an entity through GetByReaderRow, so the command must
					// return every BUS_Oggetti column.
					result.Add(GetByReaderRow(rd));
				}
			}
			catch(SqlException ex) {
				// Both handlers rethrow a plain Exception with the same message and the original
				// as inner exception, so callers see a single exception type.
				throw new Exception(ex.Message, ex);
			}
			catch (Exception ex) {
				throw new Exception(ex.Message, ex);
			}
			finally
			{
				if (rd != null && (!(rd.IsClosed))) rd.Close();
				myConnection.Close();
				myConnection.Dispose();
			}
			// Unlike the query-based loaders, an empty result here gives an empty collection, not
			// null.
			return result;
		}
		/// <summary>
		/// Carica l'entità corrispondente al primary key specificato
		/// </summary>
		/// <returns>Entità di <see cref="BUS_Oggetti"/></returns>
		public static BUS_Oggetti GetByPk(object par_Codice)
		{
			var myQuery = new BUS_Oggetti_Query();
			myQuery.AddWhereUguale("Codice", par_Codice);
			var myCol = myQuery.GetCollection();
			// Only the first match is returned; no match gives null, which GetNomeFascicolo treats
			// as "no function configured".
			if (myCol.Count > 0)
				return myCol[0];
			return null;
		}

		/// <summary>
		///	Aggiunge i parametri della query
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
            SqlParameter par;
			// Each field becomes a parameter named after its column. Null is sent as DBNull, so
			// the column is written as SQL NULL, while an empty string is sent as an empty string.
			// Every parameter is VarChar except FunzioneNomeFascicolo, which is NVarChar.
			if (_Codice == null) {
				 par = new SqlParameter("@Codice",DBNull.Value); 
			}
			else {
				par = new SqlParameter("@Codice",_Codice); 
			}
			par.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par);
			if (_Descrizione == null) {
				 par = new SqlParameter("@Descrizione",DBNull.Value); 
			}
			else {
				 par = new SqlParameter("@Descrizione",_Descrizione); 
			}
			par.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par);
			if (_Visibile == null) {
				 par = new SqlParameter("@Visibile",DBNull.Value); 
			}
			else {
				 par = new SqlParameter("@Visibile",_Visibile); 
			}
			par.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par);
			if (_TabellaGestionale == null) {
				 par = new SqlParameter("@TabellaGestionale",DBNull.Value); 
			}
			else {
				 par = new SqlParameter("@TabellaGestionale",_TabellaGestionale); 
			}
			par.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par);
			if (_Fl_Diff == null) {
				 par = new SqlParameter("@Fl_Diff",DBNull.Value); 
			}
			else {
				 par = new SqlParameter("@Fl_Diff",_Fl_Diff); 
			}
			par.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par);
			if (_AmmetteSerie == null) {
				 par = new SqlParameter("@AmmetteSerie",DBNull.Value); 
			}
			else {
				 par = new SqlParameter("@AmmetteSerie",_AmmetteSerie); 
			}
			par.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par);
			if (_AmmetteTipoDoc == null) {
				 par = new SqlParameter("@AmmetteTipoDoc",DBNull.Value); 
			}
			else {
				 par = new SqlParameter("@AmmetteTipoDoc",_AmmetteTipoDoc); 
			}
			par.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par);
			if (_AmmetteArchAuto == null) {
				 par = new SqlParameter("@AmmetteArchAuto",DBNull.Value); 
			}
			else {
				 par = new SqlParameter("@AmmetteArchAuto",_AmmetteArchAuto); 
			}
			par.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par);
			if (_AmmetteFascAuto == null) {
				 par = new SqlParameter("@AmmetteFascAuto",DBNull.Value); 
			}
			else {
				 par = new SqlParameter("@AmmetteFascAuto",_AmmetteFascAuto); 
			}
			par.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par);
			if (_CampiSalvataggioDoc == null) {
				 par = new SqlParameter("@CampiSalvataggioDoc",DBNull.Value); 
			}
			else {
				 par = new SqlParameter("@CampiSalvataggioDoc",_CampiSalvataggioDoc); 
			}
			par.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par);
			if (_AmmetteArchConBarcode == null) {
				 par = new SqlParameter("@AmmetteArchConBarcode",DBNull.Value); 
			}
			else {
				 par = new SqlParameter("@AmmetteArchConBarcode",_AmmetteArchConBarcode); 
			}
			par.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par);
			if (_AmmetteRegistro == null) {
				 par = new SqlParameter("@AmmetteRegistro",DBNull.Value); 
			}
			else {
				 par = new SqlParameter("@AmmetteRegistro",_AmmetteRegistro); 
			}
			par.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par);
			if (_CampoRicerca == null) {
				 par = new SqlParameter("@CampoRicerca",DBNull.Value); 
			}
			else {
				 par = new SqlParameter("@CampoRicerca",_CampoRicerca); 
			}
			par.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par);
			if (_CampoTipoDoc == null) {
				 par = new SqlParameter("@CampoTipoDoc",DBNull.Value); 
			}
			else {
				 par = new SqlParameter("@CampoTipoDoc",_CampoTipoDoc); 
			}
			par.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par);
			if (_CampoSerie == null) {
				 par = new SqlParameter("@CampoSerie",DBNull.Value); 
			}
			else {
				 par = new SqlParameter("@CampoSerie",_CampoSerie); 
			}
			par.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par);
			if (_AmmetteWhere == null) {
				 par = new SqlParameter("@AmmetteWhere",DBNull.Value); 
			}
			else {
				 par = new SqlParameter("@AmmetteWhere",_AmmetteWhere); 
			}
			par.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par);
			if (_FunzioneNomeFascicolo == null) {
				 par = new SqlParameter("@FunzioneNomeFascicolo",DBNull.Value); 
			}
			else {
				 par = new SqlParameter("@FunzioneNomeFascicolo",_FunzioneNomeFascicolo); 
			}
			par.SqlDbType = System.Data.SqlDbType.NVarChar;
			cmd.Parameters.Add(par);
		}
		/// <summary>
		/// Restituisce il commando di inserimento
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
			// Verifica runs before any parameter is built, so an over-long field throws and no
			// command is returned.
			Verifica();
			var cmd = new SqlCommand();
			AddParameters(cmd);
			// Codice is inserted explicitly, so the caller must set the key. The parameter names
			// here and in GetUpdateCommand all come from AddParameters.
			cmd.CommandText = "INSERT INTO BUS_Oggetti(Codice, Descrizione, Visibile, TabellaGestionale, Fl_Diff, AmmetteSerie, AmmetteTipoDoc, AmmetteArchAuto, AmmetteFascAuto, CampiSalvataggioDoc, AmmetteArchConBarcode, AmmetteRegistro, CampoRicerca, CampoTipoDoc, CampoSerie, AmmetteWhere, FunzioneNomeFascicolo) VALUES (@Codice, @Descrizione, @Visibile, @TabellaGestionale, @Fl_Diff, @AmmetteSerie, @AmmetteTipoDoc, @AmmetteArchAuto, @AmmetteFascAuto, @CampiSalvataggioDoc, @AmmetteArchConBarcode, @AmmetteRegistro, @CampoRicerca, @CampoTipoDoc, @CampoSerie, @AmmetteWhere, @FunzioneNomeFascicolo)";
			return cmd;
		}
		/// <summary>
		/// Inserisce l'entita nel database
		/// </summary>
		public int Insert()
		{
			// Insert by itself leaves IsNew unchanged; only Save clears it after inserting.
			return BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}
		/// <summary>
		/// Restituisce il comando di aggiornamento
		/// </summary>
		public SqlCommand GetUpdateCommand()
		{
			Verifica();
			var cmd = new SqlCommand();
			AddParameters(cmd);
			// Every column but Codice is overwritten from the fields, and Codice selects the row.
			// Changing Codice on a loaded object therefore makes the update target a different
			// row, or none.
			cmd.CommandText = "UPDATE BUS_Oggetti SET Descrizione = @Descrizione,Visibile = @Visibile,TabellaGestionale = @TabellaGestionale,Fl_Diff = @Fl_Diff,AmmetteSerie = @AmmetteSerie,AmmetteTipoDoc = @AmmetteTipoDoc,AmmetteArchAuto = @AmmetteArchAuto,AmmetteFascAuto = @AmmetteFascAuto,CampiSalvataggioDoc = @CampiSalvataggioDoc,AmmetteArchConBarcode = @AmmetteArchConBarcode,AmmetteRegistro = @AmmetteRegistro,CampoRicerca = @CampoRicerca,CampoTipoDoc = @CampoTipoDoc,CampoSerie = @CampoSerie,AmmetteWhere = @AmmetteWhere,FunzioneNomeFascicolo = @FunzioneNomeFascicolo WHERE Codice = @Codice";
			return cmd;
		}
		/// <summary>
		/// Aggiorna l'entita nel database
		/// </summary>
		
		public int Update()
		{
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}
		/// <summary>
		/// Restituisce il comando di delete
		/// </summary>		
		public SqlCommand GetDeleteCommand()
		{
			var cmd = new SqlCommand();
			// A null Codice is sent as DBNull. Under the default ANSI_NULLS setting, Codice = NULL
			// matches no row.
			if (_Codice == null) {
				SqlParameter par= new SqlParameter("@Codice",DBNull.Value); 
				par.SqlDbType = System.Data.SqlDbType.VarChar;
				cmd.Parameters.Add(par);
			}
			else {
				SqlParameter par= new SqlParameter("@Codice",_Codice); 
				par.SqlDbType = System.Data.SqlDbType.VarChar;
				cmd.Parameters.Add(par);
			}
			// T-SQL accepts DELETE without FROM; the statement removes the rows whose Codice
			// equals the parameter.
			cmd.CommandText = "DELETE BUS_Oggetti WHERE Codice = @Codice";
			return cmd;
		}

		/// <summary>
		/// Esegue il delete dell'oggetto
		/// </summary>
		public int Delete()
		{
			return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}
		
		/// <summary>
		/// Salva l'oggetto 
		/// smista automaticamente su inserimento o aggiornamento
		/// </summary>
		public void Save()
		{
			// IsNew decides the statement: true after construction, false after loading from the
			// database. It is cleared after a successful insert, so a second Save updates.
			if (IsNew)
			{
                Insert();
                IsNew = false;
			}
            else
                Update();
		}

        /// <summary>
        /// Restituisce il comando sql per il salvataggio (inserimento o aggiornamento)
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
			// Unlike Save, returning the insert command does not clear IsNew. After running it,
			// the caller must set IsNew to false so that later saves update.
			if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }
		
		#endregion
		/// <summary>
		/// Checks each string field against its column length and throws on the first field that is
		/// too long; null or empty fields are skipped. The limits match those returned by
		/// GetLength: a 17-character Codice throws, while 16 characters pass. No field, not even
		/// Codice, is required to be set.
		/// </summary>
		private void Verifica()
		{
			if (!string.IsNullOrEmpty(_Codice))
			  if (_Codice.Length>16)
			    throw new Exception("Campo Codice: la lunghezza eccede i 16 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Descrizione))
			  if (_Descrizione.Length>100)
			    throw new Exception("Campo Descrizione: la lunghezza eccede i 100 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Visibile))
			  if (_Visibile.Length>1)
			    throw new Exception("Campo Visibile: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_TabellaGestionale))
			  if (_TabellaGestionale.Length>255)
			    throw new Exception("Campo TabellaGestionale: la lunghezza eccede i 255 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Fl_Diff))
			  if (_Fl_Diff.Length>1)
			    throw new Exception("Campo Fl_Diff: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_AmmetteSerie))
			  if (_AmmetteSerie.Length>1)
			    throw new Exception("Campo AmmetteSerie: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_AmmetteTipoDoc))
			  if (_AmmetteTipoDoc.Length>1)
			    throw new Exception("Campo AmmetteTipoDoc: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_AmmetteArchAuto))
			  if (_AmmetteArchAuto.Length>1)
			    throw new Exception("Campo AmmetteArchAuto: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_AmmetteFascAuto))
			  if (_AmmetteFascAuto.Length>1)
			    throw new Exception("Campo AmmetteFascAuto: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_CampiSalvataggioDoc))
			  if (_CampiSalvataggioDoc.Length>255)
			    throw new Exception("Campo CampiSalvataggioDoc: la lunghezza eccede i 255 caratteri consentiti");
			if (!string.IsNullOrEmpty(_AmmetteArchConBarcode))
			  if (_AmmetteArchConBarcode.Length>1)
			    throw new Exception("Campo AmmetteArchConBarcode: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_AmmetteRegistro))
			  if (_AmmetteRegistro.Length>1)
			    throw new Exception("Campo AmmetteRegistro: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_CampoRicerca))
			  if (_CampoRicerca.Length>30)
			    throw new Exception("Campo CampoRicerca: la lunghezza eccede i 30 caratteri consentiti");
			if (!string.IsNullOrEmpty(_CampoTipoDoc))
			  if (_CampoTipoDoc.Length>30)
			    throw new Exception("Campo CampoTipoDoc: la lunghezza eccede i 30 caratteri consentiti");
			if (!string.IsNullOrEmpty(_CampoSerie))
			  if (_CampoSerie.Length>30)
			    throw new Exception("Campo CampoSerie: la lunghezza eccede i 30 caratteri consentiti");
			if (!string.IsNullOrEmpty(_AmmetteWhere))
			  if (_AmmetteWhere.Length>1)
			    throw new Exception("Campo AmmetteWhere: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_FunzioneNomeFascicolo))
			  if (_FunzioneNomeFascicolo.Length>500)
			    throw new Exception("Campo FunzioneNomeFascicolo: la lunghezza eccede i 500 caratteri consentiti");
		}

		/// <summary>
		/// Restituisce la lunghezza massima di un campo stringa
		/// </summary>
		public static int GetLength(String campo)
		{
			// Names are compared exactly and case-sensitively with the column names, so codice
			// with a lower-case c falls through to -1.
			if (campo  == "Codice")
			{
				return 16;
			}
			if (campo  == "Descrizione")
			{
				return 100;
			}
			if (campo  == "Visibile")
			{
				return 1;
			}
			if (campo  == "TabellaGestionale")
			{
				return 255;
			}
			if (campo  == "Fl_Diff")
			{
				return 1;
			}
			if (campo  == "AmmetteSerie")
			{
				return 1;
			}
			if (campo  == "AmmetteTipoDoc")
			{
				return 1;
			}
			if (campo  == "AmmetteArchAuto")
			{
				return 1;
			}
			if (campo  == "AmmetteFascAuto")
			{
				return 1;
			}
			if (campo  == "CampiSalvataggioDoc")
			{
				return 255;
			}
			if (campo  == "AmmetteArchConBarcode")
			{
				return 1;
			}
			if (campo  == "AmmetteRegistro")
			{
				return 1;
			}
			if (campo  == "CampoRicerca")
			{
				return 30;
			}
			if (campo  == "CampoTipoDoc")
			{
				return 30;
			}
			if (campo  == "CampoSerie")
			{
				return 30;
			}
			if (campo  == "AmmetteWhere")
			{
				return 1;
			}
			if (campo  == "FunzioneNomeFascicolo")
			{
				return 500;
			}
			// -1 means the name is not one of the string columns listed above.
			return -1;
		}
		
	}
}
