/*
 * Maps rows of the SQL Server table movord to movord objects and back. Private nullable fields
 * hold one row, plain properties expose them, NN_ properties give non-null views, and _Str
 * properties give string views of the dates through BranotorConvert. Reading goes through
 * GetByDataReader: it opens a connection (the default one, or one chosen by idDb), turns each
 * reader row into an object via GetByReaderRow and marks it as not new. Writing goes through Save,
 * which picks Insert or Update from IsNew; both first run Verifica on string lengths, then
 * AddParameters binds every field as a typed parameter, with DBNull for nulls. Update and Delete
 * find the row by the six key fields codditt, mo_tipork, mo_anno, mo_serie, mo_numord and mo_riga,
 * while the GetDistinct and GetRighe helpers return untyped DataTables for the rows of one order.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
/// <summary>
/// Riferimenti alla tabella: movord
/// </summary>
	public class movord: EntityGeneric
	{
		/// <summary>
		/// Codice Ditta
		/// </summary>
		private string _codditt;
		/// <summary>
		/// Tipo Ordine
		/// </summary>
		private string _mo_tipork;
		/// <summary>
		/// Anno Ordine
		/// </summary>
		private System.Nullable<Int16> _mo_anno;
		/// <summary>
		/// Serie Ordine
		/// </summary>
		private string _mo_serie;
		/// <summary>
		/// Numero Ordine
		/// </summary>
		private System.Nullable<Int32> _mo_numord;
		/// <summary>
		/// Numero Riga
		/// </summary>
		private System.Nullable<Int32> _mo_riga;
		/// <summary>
		/// Codice Articolo
		/// </summary>
		private string _mo_codart;
		/// <summary>
		/// Data Consegna
		/// </summary>
		private System.Nullable<DateTime> _mo_datcons;
		/// <summary>
		/// Codice Magazzino
		/// </summary>
		private System.Nullable<Int16> _mo_magaz;
		/// <summary>
		/// Magazzino Seconda Aliquota
		/// </summary>
		private System.Nullable<Decimal> _mo_magaz2;
		/// <summary>
		/// Unità di Misura
		/// </summary>
		private string _mo_unmis;
		/// <summary>
		/// Descrizione Riga
		/// </summary>
		private string _mo_descr;
		/// <summary>
		/// Numero Colli
		/// </summary>
		private System.Nullable<Decimal> _mo_colli;
		/// <summary>
		/// Colli Evasi
		/// </summary>
		private System.Nullable<Decimal> _mo_coleva;
		/// <summary>
		/// Quntità
		/// </summary>
		private System.Nullable<Decimal> _mo_quant;
		/// <summary>
		/// Quantità Evasa
		/// </summary>
		private System.Nullable<Decimal> _mo_quaeva;
		/// <summary>
		/// Saldo Evasione
		/// </summary>
		private string _mo_flevas;
		/// <summary>
		/// Colli prevista
		/// </summary>
		private System.Nullable<Decimal> _mo_colpre;
		/// <summary>
		/// Quantità prevista
		/// </summary>
		private System.Nullable<Decimal> _mo_quapre;
		/// <summary>
		/// Saldo Evasione Previste
		/// </summary>
		private string _mo_flevapre;
		/// <summary>
		/// Prezzo Unitario
		/// </summary>
		private System.Nullable<Decimal> _mo_prezzo;
		/// <summary>
		/// Percentuale Sconto 1
		/// </summary>
		private System.Nullable<Decimal> _mo_scont1;
		/// <summary>
		/// Percentuale Sconto 2
		/// </summary>
		private System.Nullable<Decimal> _mo_scont2;
		/// <summary>
		/// Percentuale Sconto 3
		/// </summary>
		private System.Nullable<Decimal> _mo_scont3;
		/// <summary>
		/// Provvigione
		/// </summary>
		private System.Nullable<Decimal> _mo_provv;
		/// <summary>
		/// Codice IVA
		/// </summary>
		private System.Nullable<Int16> _mo_codiva;
		/// <summary>
		/// Prezzo unitario Ivato
		/// </summary>
		private System.Nullable<Decimal> _mo_preziva;
		/// <summary>
		/// Prezzo Unitario Euro
		/// </summary>
		private System.Nullable<Decimal> _mo_prezvalc;
		/// <summary>
		/// Codice Commessa Cliente
		/// </summary>
		private System.Nullable<Int32> _mo_commen;
		/// <summary>
		/// Note
		/// </summary>
		private string _mo_note;
		/// <summary>
		/// Controllo loop in fase di precaricamento
		/// </summary>
		private System.Nullable<Int16> _mo_controp;
		/// <summary>
		/// S per Sino se l'ordine non compare nell' ordinato e impegnato, N per No se questo ordine compare nell' ordinato e impegnato.
		/// </summary>
		private string _mo_stasino;
		/// <summary>
		/// Provvigione 2
		/// </summary>
		private System.Nullable<Decimal> _mo_provv2;
		/// <summary>
		/// Tipo Ordine provenienza
		/// </summary>
		private string _mo_tiporkor;
		/// <summary>
		/// Anno Ordine provenienza
		/// </summary>
		private System.Nullable<Int16> _mo_annoor;
		/// <summary>
		/// Serie Ordine provenienza
		/// </summary>
		private string _mo_serieor;
		/// <summary>
		/// Numero Ordine provenienza
		/// </summary>
		private System.Nullable<Int32> _mo_numordor;
		/// <summary>
		/// Numero Riga provenienza
		/// </summary>
		private System.Nullable<Int32> _mo_rigaor;
		/// <summary>
		/// Prezzo Lista
		/// </summary>
		private System.Nullable<Decimal> _mo_prelist;
		/// <summary>
		/// Codice Famiglia
		/// </summary>
		private string _mo_codcfam;
		/// <summary>
		/// Codice Commessa
		/// </summary>
		private System.Nullable<Int32> _mo_commeca;
		/// <summary>
		/// Codice Sottocommessa
		/// </summary>
		private string _mo_subcommeca;
		/// <summary>
		/// Documento Valore
		/// </summary>
		private System.Nullable<Decimal> _mo_valore;
		/// <summary>
		/// Conto di Contropartita
		/// </summary>
		private System.Nullable<Decimal> _mo_contocontr;
		/// <summary>
		/// Codice Centro Carico
		/// </summary>
		private System.Nullable<Int32> _mo_codcena;
		/// <summary>
		/// Descrizione Interna
		/// </summary>
		private string _mo_desint;
		/// <summary>
		/// Codice Voce dei Costi
		/// </summary>
		private System.Nullable<Int16> _mo_codvuo;
		/// <summary>
		/// Provvigione 3 
		/// </summary>
		private System.Nullable<Decimal> _mo_vprovv;
		/// <summary>
		/// Provvigione 4
		/// </summary>
		private System.Nullable<Decimal> _mo_vprovv2;
		/// <summary>
		/// Unita Misura Principale
		/// </summary>
		private string _mo_ump;
		/// <summary>
		/// Ordine Confermato
		/// </summary>
		private string _mo_confermato;
		/// <summary>
		/// Codice Lotto
		/// </summary>
		private System.Nullable<Int32> _mo_lotto;
		/// <summary>
		/// Rilasciato da OP, P o C
		/// </summary>
		private string _mo_rilasciato;
		/// <summary>
		/// Ordine in corso di preparazione
		/// </summary>
		private string _mo_aperto;
		/// <summary>
		/// Indica se l' Ordine è stato ricimpilato o meno per ricalcolo righe kit
		/// </summary>
		private string _mo_ricimp;
		/// <summary>
		/// Data Ulteriore
		/// </summary>
		private System.Nullable<DateTime> _mo_datconsor;
		/// <summary>
		/// Codice Cliente
		/// </summary>
		private System.Nullable<Int32> _mo_codclie;
		/// <summary>
		/// Misura 1
		/// </summary>
		private System.Nullable<Decimal> _mo_misura1;
		/// <summary>
		/// Misura 2
		/// </summary>
		private System.Nullable<Decimal> _mo_misura2;
		/// <summary>
		/// Misura 3
		/// </summary>
		private System.Nullable<Decimal> _mo_misura3;
		/// <summary>
		/// Data/ora ultima modifica riga ordine
		/// </summary>
		private System.Nullable<DateTime> _mo_ultagg;
		/// <summary>
		/// Percentuale Prova
		/// </summary>
		private System.Nullable<Decimal> _mo_perqta;
		/// <summary>
		/// Flag x Tnconv Componenti Kit
		/// </summary>
		private string _mo_flkit;
		/// <summary>
		/// Kit di origine (righe dove mo_perqta .ne. 1)
		/// </summary>
		private System.Nullable<Int32> _mo_ktriga;
		/// <summary>
		/// Prezzo Ivato con sconto (da confrontare con ordine da cui provengo: controllo che non sia stato variato il prezzo in fase di precaricamento)
		/// </summary>
		private System.Nullable<Decimal> _mo_prezivav;
		/// <summary>
		/// Valore Evaso Calcolato con prezzo fisso (dettaglio valore evaso)
		/// </summary>
		private System.Nullable<Decimal> _mo_valorev;
		/// <summary>
		/// Valore Totale ordine in Euro Merce Calcolato con prezzo fisso (n.b. non scontato)
		/// </summary>
		private System.Nullable<Decimal> _mo_valoremm;
		/// <summary>
		/// Percentuale Sconto 4
		/// </summary>
		private System.Nullable<Decimal> _mo_scont4;
		/// <summary>
		/// Percentuale Sconto 5
		/// </summary>
		private System.Nullable<Decimal> _mo_scont5;
		/// <summary>
		/// Percentuale Sconto 6
		/// </summary>
		private System.Nullable<Decimal> _mo_scont6;
		/// <summary>
		/// Tipo Ordine Appoggio
		/// </summary>
		private string _mo_oatipo;
		/// <summary>
		/// Anno Ordine Appoggio
		/// </summary>
		private System.Nullable<Int16> _mo_oaanno;
		/// <summary>
		/// Serie Ordine
		/// </summary>
		private string _mo_oaserie;
		/// <summary>
		/// Numero Ordine Appoggio
		/// </summary>
		private System.Nullable<Int32> _mo_oanum;
		/// <summary>
		/// Riga Ordine Appoggio
		/// </summary>
		private System.Nullable<Int32> _mo_oariga;
		/// <summary>
		/// Quantità Ordine Appoggio Distinta Base
		/// </summary>
		private System.Nullable<Decimal> _mo_oaqtadis;
		/// <summary>
		/// Colli Ordine Appoggio Distinta Base
		/// </summary>
		private System.Nullable<Decimal> _mo_oacoldis;
		/// <summary>
		/// Valore Ordine Appoggio Distinta Base
		/// </summary>
		private System.Nullable<Decimal> _mo_oavaldis;
		/// <summary>
		/// Salvataggio Riga per Ordine di Conto Lavorazione; C = Compnente; A = Appoggio; E =Entrambi
		/// </summary>
		private string _mo_oasalcon;
		/// <summary>
		/// Indica se di entrata in magazzino se la lavorazione richiede di fare uscire merce da produrre o da spedire
		/// </summary>
		private string _mo_flelab;
		/// <summary>
		/// Flag Entrata in magazzino
		/// </summary>
		private string _mo_flcom;
		/// <summary>
		/// 'S' per stampare anche il prezzo netto, 'N' per non stamparlo
		/// </summary>
		private string _mo_flprznet;
		/// <summary>
		/// Se = 'S' e il valore è 0, il componente di una distinta viene escluso dal calcolo percentuale
		/// </summary>
		private string _mo_flforf;
		/// <summary>
		/// Matricola
		/// </summary>
		private string _mo_matric;
		/// <summary>
		/// Versione DB
		/// </summary>
		private System.Nullable<Int16> _mo_verdb;
		/// <summary>
		/// Unità di Misura di Prezzo
		/// </summary>
		private string _mo_umprz;
		/// <summary>
		/// Quantità prima U.M. principale
		/// </summary>
		private System.Nullable<Decimal> _mo_qtap;
		/// <summary>
		/// Quantità prima U.M. principale Evasa
		/// </summary>
		private System.Nullable<Decimal> _mo_qtapeva;
		/// <summary>
		/// Quantità prima U.M. principale Prevista
		/// </summary>
		private System.Nullable<Decimal> _mo_qtappre;
		/// <summary>
		/// Prezzo per Quantità prima UM Principale
		/// </summary>
		private System.Nullable<Decimal> _mo_przp;
		/// <summary>
		/// Prezzo Unitario Validita
		/// </summary>
		private System.Nullable<Decimal> _mo_przpval;
		/// <summary>
		/// Prezzo Unitario  Validita Ivato
		/// </summary>
		private System.Nullable<Decimal> _mo_przpiva;
		/// <summary>
		/// Obsoleto - Quantità Prima UM. Principale in Ordine di Appoggio
		/// </summary>
		private System.Nullable<Decimal> _mo_oaqtapdis;
		/// <summary>
		/// Numero Fase
		/// </summary>
		private System.Nullable<Int16> _mo_fase;
		/// <summary>
		/// Codice Voce di Lavorazione
		/// </summary>
		private System.Nullable<Int16> _mo_codlavo;
		/// <summary>
		/// Codice Comanda gestionale
		/// </summary>
		private System.Nullable<Int32> _mo_pmtaskid;
		/// <summary>
		/// Salvataggio Dati per Ordine di Conto Lavorazion; C = Compnente; P = Produzione; E =Entrambi
		/// </summary>
		private string _mo_pmsalcon;
		/// <summary>
		/// Ordine di Produzione  Distinta Base
		/// </summary>
		private System.Nullable<Decimal> _mo_pmqtadis;
		/// <summary>
		/// Ordine di Produzione  Distinta Base
		/// </summary>
		private System.Nullable<Decimal> _mo_pmvaldis;
		/// <summary>
		/// Obsoleto - Tipo Ordine di Qualità
		/// </summary>
		private string _mo_oqtipo;
		/// <summary>
		/// Obsoleto - Anno Ordine di Qualità
		/// </summary>
		private System.Nullable<Int16> _mo_oqanno;
		/// <summary>
		/// Obsoleto - Serie Ordine di Qualità
		/// </summary>
		private string _mo_oqserie;
		/// <summary>
		/// Obsoleto - Numero Ordine di Qualità
		/// </summary>
		private System.Nullable<Int32> _mo_oqnum;
		/// <summary>
		/// Obsoleto - Riga Ordine di Qualità
		/// </summary>
		private System.Nullable<Int32> _mo_oqriga;
		/// <summary>
		/// Numero delle Ore di Lavoro
		/// </summary>
		private string _mo_oqsalcon;
		/// <summary>
		/// Ubicazione
		/// </summary>
		private string _mo_ubicaz;
		/// <summary>
		/// Codice Prodotto Finito
		/// </summary>
		private string _mo_codpf;
		/// <summary>
		/// Data Fine Validita
		/// </summary>
		private System.Nullable<DateTime> _mo_dtvaldb;
		/// <summary>
		/// Versione del Documento
		/// </summary>
		private System.Nullable<Int32> _mo_oqvers;
		/// <summary>
		/// Codice Tipo Prodotto
		/// </summary>
		private System.Nullable<Int16> _mo_codtpro;
		/// <summary>
		/// Ordine di rivendita necessario ad iniziare attività di riordino materiali
		/// indicando se nella riga è consentita autorizazione
		/// (solo righe di tipo O)
		/// </summary>
		private string _mo_autoriz;
		/// <summary>
		/// Data Inizio Validita
		/// </summary>
		private System.Nullable<DateTime> _mo_datini;
		/// <summary>
		/// Data fine Validita
		/// </summary>
		private System.Nullable<DateTime> _mo_datfin;
		/// <summary>
		/// Taglia Tabella dimensionale
		/// </summary>
		private string _mo_tctaglia;
		/// <summary>
		/// Taglia Indice Numerico
		/// </summary>
		private System.Nullable<Int16> _mo_tcindtagl;
		/// <summary>
		/// Indica se l' entità è nuova
		/// </summary>
		private bool _IsNew;

/// <summary>
///Codice Ditta
/// </summary>
		public string codditt
         {
	           // First of the six key fields. The constructor leaves it null, Verifica rejects
	           // more than 12 characters, and AddParameters binds it as VarChar. GetUpdateCommand
	           // puts it only in the WHERE clause, so changing it on a loaded object makes Update
	           // look for a row under the new value instead of renaming the existing row.
	           get {
				return _codditt;
			}
           set {
				_codditt = value;
			}
		}
/// <summary>
///Tipo Ordine
/// </summary>
		public string mo_tipork
         {
	           // Key field limited by Verifica to one character and left null by the constructor.
	           // Update and Delete need it set: a null is bound as DBNull, and an equality test
	           // against NULL in their WHERE clause selects no row.
	           get {
				return _mo_tipork;
			}
           set {
				_mo_tipork = value;
			}
		}
/// <summary>
///Anno Ordine
/// </summary>
		public System.Nullable<Int16> mo_anno
         {
	           // Key year, held as Int16 and bound as SmallInt. NN_mo_anno turns a null here into
	           // 0. The GetDistinct and GetRighe helpers bind their own @mo_anno as Int instead.
	           get {
				return _mo_anno;
			}
           set {
				_mo_anno = value;
			}
		}
/// <summary>
///Serie Ordine
/// </summary>
		public string mo_serie
         {
	           // Key field of at most one character (Verifica). Unlike mo_codart it gets no blank
	           // default, so a new object keeps null here until the caller sets it.
	           get {
				return _mo_serie;
			}
           set {
				_mo_serie = value;
			}
		}
/// <summary>
///Numero Ordine
/// </summary>
		public System.Nullable<Int32> mo_numord
         {
	           // Key order number, bound as Int. GetCollectionByPkOrdine and the GetDistinct
	           // helpers filter on it together with codditt, mo_tipork, mo_anno and mo_serie but
	           // not mo_riga, so they cover every row of one order.
	           get {
				return _mo_numord;
			}
           set {
				_mo_numord = value;
			}
		}
/// <summary>
///Numero Riga
/// </summary>
		public System.Nullable<Int32> mo_riga
         {
	           // Sixth key field; it separates the rows within one order. GetByPk adds it as the
	           // last equality condition and returns the first match or null, and the UPDATE and
	           // DELETE statements include it in their WHERE clause.
	           get {
				return _mo_riga;
			}
           set {
				_mo_riga = value;
			}
		}
/// <summary>
///Codice Articolo
/// </summary>
		public string mo_codart
         {
	           // Defaults to a single space rather than null, so a new row passes the null check
	           // in AddParameters and is sent as a blank instead of DBNull. Verifica allows up to
	           // 18 characters. GetDistinctArticoli returns this column under the alias ec_codart.
	           get {
				return _mo_codart;
			}
           set {
				_mo_codart = value;
			}
		}
/// <summary>
///Data Consegna
/// </summary>
		public System.Nullable<DateTime> mo_datcons
         {
	           // Starts at 1 January 1900, parsed in the constructor with the it-IT culture, so a
	           // new row sends that date rather than DBNull unless the caller assigns null. It is
	           // bound as DateTime. mo_datcons_Str and NN_mo_datcons are other views of the same
	           // field.
	           get {
				return _mo_datcons;
			}
           set {
				_mo_datcons = value;
			}
		}
/// <summary>
///Data Consegna (Versione stringa per bindings designer)
/// </summary>
		public string mo_datcons_Str
        {
           // Reads and writes the same _mo_datcons field, so setting this string replaces the
           // DateTime seen by mo_datcons. BranotorConvert.ToDataString and ToDatetimeOrNull decide
           // the text format and what an unparsable string becomes.
           get {
				return BranotorConvert.ToDataString(_mo_datcons);
			}
           set { _mo_datcons = BranotorConvert.ToDatetimeOrNull(value); }
		}
/// <summary>
///Codice Magazzino
/// </summary>
		public System.Nullable<Int16> mo_magaz
         {
	           // Int16 with default 0, bound as SmallInt. In AddParameters its null test goes
	           // through a temporary int? copy, but the parameter still carries the original short
	           // value.
	           get {
				return _mo_magaz;
			}
           set {
				_mo_magaz = value;
			}
		}
/// <summary>
///Magazzino Seconda Aliquota
/// </summary>
		public System.Nullable<Decimal> mo_magaz2
         {
	           // Held as Decimal but bound as SqlDbType.Float, so SqlClient sends it as a double.
	           // On reading, GetByReaderRow converts the returned column value with
	           // Convert.ToDecimal. Default 0.
	           get {
				return _mo_magaz2;
			}
           set {
				_mo_magaz2 = value;
			}
		}
/// <summary>
///Unità di Misura
/// </summary>
		public string mo_unmis
         {
	           // Left null by the constructor, unlike mo_ump and mo_umprz, which start as a single
	           // space. Verifica caps it at 3 characters.
	           get {
				return _mo_unmis;
			}
           set {
				_mo_unmis = value;
			}
		}
/// <summary>
///Descrizione Riga
/// </summary>
		public string mo_descr
         {
	           // Capped at 40 characters by Verifica, which throws before any command is built;
	           // for example, a 41-character description makes both GetInsertCommand and
	           // GetUpdateCommand throw. Null is allowed and is written as DBNull.
	           get {
				return _mo_descr;
			}
           set {
				_mo_descr = value;
			}
		}
/// <summary>
///Numero Colli
/// </summary>
		public System.Nullable<Decimal> mo_colli
         {
	           // Decimal bound as Float, default 0. GetByReaderRow overwrites the 0 only when the
	           // column is not DBNull, so a NULL in the table leaves 0 in the object rather than
	           // null.
	           get {
				return _mo_colli;
			}
           set {
				_mo_colli = value;
			}
		}
/// <summary>
///Colli Evasi
/// </summary>
		public System.Nullable<Decimal> mo_coleva
         {
	           // Decimal bound as Float, default 0; NN_mo_coleva exposes it as a plain decimal.
	           get {
				return _mo_coleva;
			}
           set {
				_mo_coleva = value;
			}
		}
/// <summary>
///Quntità
/// </summary>
		public System.Nullable<Decimal> mo_quant
         {
	           // Decimal bound as Float, default 0. Because of the DBNull check in GetByReaderRow,
	           // a NULL column leaves this 0 in place, so after loading, null and 0 cannot be told
	           // apart here.
	           get {
				return _mo_quant;
			}
           set {
				_mo_quant = value;
			}
		}
/// <summary>
///Quantità Evasa
/// </summary>
		public System.Nullable<Decimal> mo_quaeva
         {
	           // Handled like mo_quant: Decimal, default 0, bound as Float.
	           get {
				return _mo_quaeva;
			}
           set {
				_mo_quaeva = value;
			}
		}
/// <summary>
///Saldo Evasione
/// </summary>
		public string mo_flevas
         {
	           // One-character flag defaulting to "C". Verifica allows at most one character, so a
	           // value such as "CC" throws before saving. An empty string skips that check and is
	           // sent as an empty VarChar, not as DBNull.
	           get {
				return _mo_flevas;
			}
           set {
				_mo_flevas = value;
			}
		}
/// <summary>
///Colli prevista
/// </summary>
		public System.Nullable<Decimal> mo_colpre
         {
	           // Decimal bound as Float, default 0, mirrored by NN_mo_colpre.
	           get {
				return _mo_colpre;
			}
           set {
				_mo_colpre = value;
			}
		}
/// <summary>
///Quantità prevista
/// </summary>
		public System.Nullable<Decimal> mo_quapre
         {
	           // Decimal bound as Float, default 0, mirrored by NN_mo_quapre.
	           get {
				return _mo_quapre;
			}
           set {
				_mo_quapre = value;
			}
		}
/// <summary>
///Saldo Evasione Previste
/// </summary>
		public string mo_flevapre
         {
	           // One-character flag with default "C", checked by Verifica in the same way as
	           // mo_flevas.
	           get {
				return _mo_flevapre;
			}
           set {
				_mo_flevapre = value;
			}
		}
/// <summary>
///Prezzo Unitario
/// </summary>
		public System.Nullable<Decimal> mo_prezzo
         {
	           // Bound as SqlDbType.Decimal, unlike the quantity fields, which go out as Float.
	           // Default 0.
	           get {
				return _mo_prezzo;
			}
           set {
				_mo_prezzo = value;
			}
		}
/// <summary>
///Percentuale Sconto 1
/// </summary>
		public System.Nullable<Decimal> mo_scont1
         {
	           // Decimal bound as Float, default 0. mo_scont2 through mo_scont6 are handled the
	           // same way.
	           get {
				return _mo_scont1;
			}
           set {
				_mo_scont1 = value;
			}
		}
/// <summary>
///Percentuale Sconto 2
/// </summary>
		public System.Nullable<Decimal> mo_scont2
         {
	           // Decimal bound as Float, default 0.
	           get {
				return _mo_scont2;
			}
           set {
				_mo_scont2 = value;
			}
		}
/// <summary>
///Percentuale Sconto 3
/// </summary>
		public System.Nullable<Decimal> mo_scont3
         {
	           // Decimal bound as Float, default 0.
	           get {
				return _mo_scont3;
			}
           set {
				_mo_scont3 = value;
			}
		}
/// <summary>
///Provvigione
/// </summary>
		public System.Nullable<Decimal> mo_provv
         {
	           // Bound as Float, whereas mo_vprovv and mo_vprovv2 are bound as Decimal. Default 0.
	           get {
				return _mo_provv;
			}
           set {
				_mo_provv = value;
			}
		}
/// <summary>
///Codice IVA
/// </summary>
		public System.Nullable<Int16> mo_codiva
         {
	           // Int16 with default 0, bound as SmallInt through the int? null test in
	           // AddParameters.
	           get {
				return _mo_codiva;
			}
           set {
				_mo_codiva = value;
			}
		}
/// <summary>
///Prezzo unitario Ivato
/// </summary>
		public System.Nullable<Decimal> mo_preziva
         {
	           // Decimal bound as SqlDbType.Decimal, default 0.
	           get {
				return _mo_preziva;
			}
           set {
				_mo_preziva = value;
			}
		}
/// <summary>
///Prezzo Unitario Euro
/// </summary>
		public System.Nullable<Decimal> mo_prezvalc
         {
	           // Decimal bound as SqlDbType.Decimal, default 0.
	           get {
				return _mo_prezvalc;
			}
           set {
				_mo_prezvalc = value;
			}
		}
/// <summary>
///Codice Commessa Cliente
/// </summary>
		public System.Nullable<Int32> mo_commen
         {
	           // Int32 with default 0, bound as Int.
	           get {
				return _mo_commen;
			}
           set {
				_mo_commen = value;
			}
		}
/// <summary>
///Note
/// </summary>
		public string mo_note
         {
	           // The only string field with no length check in Verifica and no entry in GetLength,
	           // which returns -1 for it. It is bound as SqlDbType.Text and left null by the
	           // constructor.
	           get {
				return _mo_note;
			}
           set {
				_mo_note = value;
			}
		}
/// <summary>
///Controllo loop in fase di precaricamento
/// </summary>
		public System.Nullable<Int16> mo_controp
         {
	           // Int16 with default 0, bound as SmallInt.
	           get {
				return _mo_controp;
			}
           set {
				_mo_controp = value;
			}
		}
/// <summary>
///S per Sino se l'ordine non compare nell' ordinato e impegnato, N per No se questo ordine compare nell' ordinato e impegnato.
/// </summary>
		public string mo_stasino
         {
	           // Defaults to "S"; Verifica allows at most one character.
	           get {
				return _mo_stasino;
			}
           set {
				_mo_stasino = value;
			}
		}
/// <summary>
///Provvigione 2
/// </summary>
		public System.Nullable<Decimal> mo_provv2
         {
	           // Decimal bound as Float, default 0.
	           get {
				return _mo_provv2;
			}
           set {
				_mo_provv2 = value;
			}
		}
/// <summary>
///Tipo Ordine provenienza
/// </summary>
		public string mo_tiporkor
         {
	           // With mo_annoor, mo_serieor, mo_numordor and mo_rigaor it forms a second five-part
	           // order-row reference. Only this field and mo_serieor start null; the three numeric
	           // parts start at 0.
	           get {
				return _mo_tiporkor;
			}
           set {
				_mo_tiporkor = value;
			}
		}
/// <summary>
///Anno Ordine provenienza
/// </summary>
		public System.Nullable<Int16> mo_annoor
         {
	           // Int16 with default 0, bound as SmallInt.
	           get {
				return _mo_annoor;
			}
           set {
				_mo_annoor = value;
			}
		}
/// <summary>
///Serie Ordine provenienza
/// </summary>
		public string mo_serieor
         {
	           // At most one character, null by default.
	           get {
				return _mo_serieor;
			}
           set {
				_mo_serieor = value;
			}
		}
/// <summary>
///Numero Ordine provenienza
/// </summary>
		public System.Nullable<Int32> mo_numordor
         {
	           // Int32 with default 0, bound as Int.
	           get {
				return _mo_numordor;
			}
           set {
				_mo_numordor = value;
			}
		}
/// <summary>
///Numero Riga provenienza
/// </summary>
		public System.Nullable<Int32> mo_rigaor
         {
	           // Int32 with default 0, bound as Int.
	           get {
				return _mo_rigaor;
			}
           set {
				_mo_rigaor = value;
			}
		}
/// <summary>
///Prezzo Lista
/// </summary>
		public System.Nullable<Decimal> mo_prelist
         {
	           // Decimal bound as SqlDbType.Decimal, default 0.
	           get {
				return _mo_prelist;
			}
           set {
				_mo_prelist = value;
			}
		}
/// <summary>
///Codice Famiglia
/// </summary>
		public string mo_codcfam
         {
	           // Single-space default; Verifica allows up to 4 characters.
	           get {
				return _mo_codcfam;
			}
           set {
				_mo_codcfam = value;
			}
		}
/// <summary>
///Codice Commessa
/// </summary>
		public System.Nullable<Int32> mo_commeca
         {
	           // Int32 with default 0. GetDistinctCommesse skips rows where this column is 0, so a
	           // row saved with the constructor default never appears in that list.
	           get {
				return _mo_commeca;
			}
           set {
				_mo_commeca = value;
			}
		}
/// <summary>
///Codice Sottocommessa
/// </summary>
		public string mo_subcommeca
         {
	           // Single-space default; Verifica allows at most 2 characters.
	           get {
				return _mo_subcommeca;
			}
           set {
				_mo_subcommeca = value;
			}
		}
/// <summary>
///Documento Valore
/// </summary>
		public System.Nullable<Decimal> mo_valore
         {
	           // Decimal bound as SqlDbType.Decimal, default 0.
	           get {
				return _mo_valore;
			}
           set {
				_mo_valore = value;
			}
		}
/// <summary>
///Conto di Contropartita
/// </summary>
		public System.Nullable<Decimal> mo_contocontr
         {
	           // Held as Decimal but bound as Float, default 0.
	           get {
				return _mo_contocontr;
			}
           set {
				_mo_contocontr = value;
			}
		}
/// <summary>
///Codice Centro Carico
/// </summary>
		public System.Nullable<Int32> mo_codcena
         {
	           // Int32 with default 0. GetDistinctCentri skips rows where it equals 0, which is
	           // the constructor default.
	           get {
				return _mo_codcena;
			}
           set {
				_mo_codcena = value;
			}
		}
/// <summary>
///Descrizione Interna
/// </summary>
		public string mo_desint
         {
	           // Null by default and capped at 40 characters, like mo_descr.
	           get {
				return _mo_desint;
			}
           set {
				_mo_desint = value;
			}
		}
/// <summary>
///Codice Voce dei Costi
/// </summary>
		public System.Nullable<Int16> mo_codvuo
         {
	           // Int16 with default 0, bound as SmallInt.
	           get {
				return _mo_codvuo;
			}
           set {
				_mo_codvuo = value;
			}
		}
/// <summary>
///Provvigione 3 
/// </summary>
		public System.Nullable<Decimal> mo_vprovv
         {
	           // Decimal bound as SqlDbType.Decimal, default 0.
	           get {
				return _mo_vprovv;
			}
           set {
				_mo_vprovv = value;
			}
		}
/// <summary>
///Provvigione 4
/// </summary>
		public System.Nullable<Decimal> mo_vprovv2
         {
	           // Decimal bound as SqlDbType.Decimal, default 0.
	           get {
				return _mo_vprovv2;
			}
           set {
				_mo_vprovv2 = value;
			}
		}
/// <summary>
///Unita Misura Principale
/// </summary>
		public string mo_ump
         {
	           // Single-space default; Verifica allows up to 3 characters.
	           get {
				return _mo_ump;
			}
           set {
				_mo_ump = value;
			}
		}
/// <summary>
///Ordine Confermato
/// </summary>
		public string mo_confermato
         {
	           // One-character flag defaulting to "N".
	           get {
				return _mo_confermato;
			}
           set {
				_mo_confermato = value;
			}
		}
/// <summary>
///Codice Lotto
/// </summary>
		public System.Nullable<Int32> mo_lotto
         {
	           // Int32 with default 0, bound as Int.
	           get {
				return _mo_lotto;
			}
           set {
				_mo_lotto = value;
			}
		}
/// <summary>
///Rilasciato da OP, P o C
/// </summary>
		public string mo_rilasciato
         {
	           // One-character flag defaulting to "N".
	           get {
				return _mo_rilasciato;
			}
           set {
				_mo_rilasciato = value;
			}
		}
/// <summary>
///Ordine in corso di preparazione
/// </summary>
		public string mo_aperto
         {
	           // One-character flag defaulting to "N".
	           get {
				return _mo_aperto;
			}
           set {
				_mo_aperto = value;
			}
		}
/// <summary>
///Indica se l' Ordine è stato ricimpilato o meno per ricalcolo righe kit
/// </summary>
		public string mo_ricimp
         {
	           // One-character flag defaulting to "N".
	           get {
				return _mo_ricimp;
			}
           set {
				_mo_ricimp = value;
			}
		}
/// <summary>
///Data Ulteriore
/// </summary>
		public System.Nullable<DateTime> mo_datconsor
         {
	           // Starts at 1 January 1900 like the other dates, and is bound as DateTime. The
	           // string view is mo_datconsor_Str.
	           get {
				return _mo_datconsor;
			}
           set {
				_mo_datconsor = value;
			}
		}
/// <summary>
///Data Ulteriore (Versione stringa per bindings designer)
/// </summary>
		public string mo_datconsor_Str
        {
           // Shares _mo_datconsor with mo_datconsor. BranotorConvert does the conversion in both
           // directions.
           get {
				return BranotorConvert.ToDataString(_mo_datconsor);
			}
           set { _mo_datconsor = BranotorConvert.ToDatetimeOrNull(value); }
		}
/// <summary>
///Codice Cliente
/// </summary>
		public System.Nullable<Int32> mo_codclie
         {
	           // Int32 with default 0, bound as Int.
	           get {
				return _mo_codclie;
			}
           set {
				_mo_codclie = value;
			}
		}
/// <summary>
///Misura 1
/// </summary>
		public System.Nullable<Decimal> mo_misura1
         {
	           // Decimal bound as Float, default 0; mo_misura2 and mo_misura3 follow the same
	           // rules.
	           get {
				return _mo_misura1;
			}
           set {
				_mo_misura1 = value;
			}
		}
/// <summary>
///Misura 2
/// </summary>
		public System.Nullable<Decimal> mo_misura2
         {
	           // Decimal bound as Float, default 0.
	           get {
				return _mo_misura2;
			}
           set {
				_mo_misura2 = value;
			}
		}
/// <summary>
///Misura 3
/// </summary>
		public System.Nullable<Decimal> mo_misura3
         {
	           // Decimal bound as Float, default 0.
	           get {
				return _mo_misura3;
			}
           set {
				_mo_misura3 = value;
			}
		}
/// <summary>
///Data/ora ultima modifica riga ordine
/// </summary>
		public System.Nullable<DateTime> mo_ultagg
         {
	           // Defaults to 1 January 1900, not to the current time. No method of this class
	           // refreshes it on Insert or Update, so the saved value is whatever the caller last
	           // assigned.
	           get {
				return _mo_ultagg;
			}
           set {
				_mo_ultagg = value;
			}
		}
/// <summary>
///Data/ora ultima modifica riga ordine (Versione stringa per bindings designer)
/// </summary>
		public string mo_ultagg_Str
        {
           // Shares _mo_ultagg with mo_ultagg; BranotorConvert does the conversion in both
           // directions.
           get {
				return BranotorConvert.ToDataString(_mo_ultagg);
			}
           set { _mo_ultagg = BranotorConvert.ToDatetimeOrNull(value); }
		}
/// <summary>
///Percentuale Prova
/// </summary>
		public System.Nullable<Decimal> mo_perqta
         {
	           // The only numeric field whose default is 1 instead of 0; it is bound as Float.
	           // NN_mo_perqta returns 1 for a new object and 0 once the field is set to null.
	           get {
				return _mo_perqta;
			}
           set {
				_mo_perqta = value;
			}
		}
/// <summary>
///Flag x Tnconv Componenti Kit
/// </summary>
		public string mo_flkit
         {
	           // Single-space default; Verifica allows at most one character.
	           get {
				return _mo_flkit;
			}
           set {
				_mo_flkit = value;
			}
		}
/// <summary>
///Kit di origine (righe dove mo_perqta .ne. 1)
/// </summary>
		public System.Nullable<Int32> mo_ktriga
         {
	           // Int32 with default 0, bound as Int.
	           get {
				return _mo_ktriga;
			}
           set {
				_mo_ktriga = value;
			}
		}
/// <summary>
///Prezzo Ivato con sconto (da confrontare con ordine da cui provengo: controllo che non sia stato variato il prezzo in fase di precaricamento)
/// </summary>
		public System.Nullable<Decimal> mo_prezivav
         {
	           // Decimal bound as SqlDbType.Decimal, default 0.
	           get {
				return _mo_prezivav;
			}
           set {
				_mo_prezivav = value;
			}
		}
/// <summary>
///Valore Evaso Calcolato con prezzo fisso (dettaglio valore evaso)
/// </summary>
		public System.Nullable<Decimal> mo_valorev
         {
	           // Decimal bound as SqlDbType.Decimal, default 0.
	           get {
				return _mo_valorev;
			}
           set {
				_mo_valorev = value;
			}
		}
/// <summary>
///Valore Totale ordine in Euro Merce Calcolato con prezzo fisso (n.b. non scontato)
/// </summary>
		public System.Nullable<Decimal> mo_valoremm
         {
	           // Decimal bound as SqlDbType.Decimal, default 0.
	           get {
				return _mo_valoremm;
			}
           set {
				_mo_valoremm = value;
			}
		}
/// <summary>
///Percentuale Sconto 4
/// </summary>
		public System.Nullable<Decimal> mo_scont4
         {
	           // Decimal bound as Float, default 0.
	           get {
				return _mo_scont4;
			}
           set {
				_mo_scont4 = value;
			}
		}
/// <summary>
///Percentuale Sconto 5
/// </summary>
		public System.Nullable<Decimal> mo_scont5
         {
	           // Decimal bound as Float, default 0.
	           get {
				return _mo_scont5;
			}
           set {
				_mo_scont5 = value;
			}
		}
/// <summary>
///Percentuale Sconto 6
/// </summary>
		public System.Nullable<Decimal> mo_scont6
         {
	           // Decimal bound as Float, default 0.
	           get {
				return _mo_scont6;
			}
           set {
				_mo_scont6 = value;
			}
		}
/// <summary>
///Tipo Ordine Appoggio
/// </summary>
		public string mo_oatipo
         {
	           // Part of the group mo_oatipo, mo_oaanno, mo_oaserie, mo_oanum, mo_oariga. This
	           // field and mo_oaserie start null and allow one character; the numeric parts start
	           // at 0.
	           get {
				return _mo_oatipo;
			}
           set {
				_mo_oatipo = value;
			}
		}
/// <summary>
///Anno Ordine Appoggio
/// </summary>
		public System.Nullable<Int16> mo_oaanno
         {
	           // Int16 with default 0, bound as SmallInt.
	           get {
				return _mo_oaanno;
			}
           set {
				_mo_oaanno = value;
			}
		}
/// <summary>
///Serie Ordine
/// </summary>
		public string mo_oaserie
         {
	           // At most one character, null by default.
	           get {
				return _mo_oaserie;
			}
           set {
				_mo_oaserie = value;
			}
		}
/// <summary>
///Numero Ordine Appoggio
/// </summary>
		public System.Nullable<Int32> mo_oanum
         {
	           // Int32 with default 0, bound as Int.
	           get {
				return _mo_oanum;
			}
           set {
				_mo_oanum = value;
			}
		}
/// <summary>
///Riga Ordine Appoggio
/// </summary>
		public System.Nullable<Int32> mo_oariga
         {
	           // Int32 with default 0, bound as Int.
	           get {
				return _mo_oariga;
			}
           set {
				_mo_oariga = value;
			}
		}
/// <summary>
///Quantità Ordine Appoggio Distinta Base
/// </summary>
		public System.Nullable<Decimal> mo_oaqtadis
         {
	           // Decimal bound as Float, default 0.
	           get {
				return _mo_oaqtadis;
			}
           set {
				_mo_oaqtadis = value;
			}
		}
/// <summary>
///Colli Ordine Appoggio Distinta Base
/// </summary>
		public System.Nullable<Decimal> mo_oacoldis
         {
	           // Decimal bound as Float, default 0.
	           get {
				return _mo_oacoldis;
			}
           set {
				_mo_oacoldis = value;
			}
		}
/// <summary>
///Valore Ordine Appoggio Distinta Base
/// </summary>
		public System.Nullable<Decimal> mo_oavaldis
         {
	           // Decimal bound as SqlDbType.Decimal, unlike the two Float fields before it.
	           // Default 0.
	           get {
				return _mo_oavaldis;
			}
           set {
				_mo_oavaldis = value;
			}
		}
/// <summary>
///Salvataggio Riga per Ordine di Conto Lavorazione; C = Compnente; A = Appoggio; E =Entrambi
/// </summary>
		public string mo_oasalcon
         {
	           // One-character flag defaulting to "C".
	           get {
				return _mo_oasalcon;
			}
           set {
				_mo_oasalcon = value;
			}
		}
/// <summary>
///Indica se di entrata in magazzino se la lavorazione richiede di fare uscire merce da produrre o da spedire
/// </summary>
		public string mo_flelab
         {
	           // One-character flag defaulting to "N".
	           get {
				return _mo_flelab;
			}
           set {
				_mo_flelab = value;
			}
		}
/// <summary>
///Flag Entrata in magazzino
/// </summary>
		public string mo_flcom
         {
	           // One-character flag defaulting to "N".
	           get {
				return _mo_flcom;
			}
           set {
				_mo_flcom = value;
			}
		}
/// <summary>
///'S' per stampare anche il prezzo netto, 'N' per non stamparlo
/// </summary>
		public string mo_flprznet
         {
	           // One-character flag defaulting to "N".
	           get {
				return _mo_flprznet;
			}
           set {
				_mo_flprznet = value;
			}
		}
/// <summary>
///Se = 'S' e il valore è 0, il componente di una distinta viene escluso dal calcolo percentuale
/// </summary>
		public string mo_flforf
         {
	           // One-character flag defaulting to "N".
	           get {
				return _mo_flforf;
			}
           set {
				_mo_flforf = value;
			}
		}
/// <summary>
///Matricola
/// </summary>
		public string mo_matric
         {
	           // Single-space default; Verifica allows up to 30 characters.
	           get {
				return _mo_matric;
			}
           set {
				_mo_matric = value;
			}
		}
/// <summary>
///Versione DB
/// </summary>
		public System.Nullable<Int16> mo_verdb
         {
	           // Int16 with default 0, bound as SmallInt.
	           get {
				return _mo_verdb;
			}
           set {
				_mo_verdb = value;
			}
		}
/// <summary>
///Unità di Misura di Prezzo
/// </summary>
		public string mo_umprz
         {
	           // Single-space default; Verifica allows up to 3 characters.
	           get {
				return _mo_umprz;
			}
           set {
				_mo_umprz = value;
			}
		}
/// <summary>
///Quantità prima U.M. principale
/// </summary>
		public System.Nullable<Decimal> mo_qtap
         {
	           // Decimal bound as Float, default 0.
	           get {
				return _mo_qtap;
			}
           set {
				_mo_qtap = value;
			}
		}
/// <summary>
///Quantità prima U.M. principale Evasa
/// </summary>
		public System.Nullable<Decimal> mo_qtapeva
         {
	           // Decimal bound as Float, default 0.
	           get {
				return _mo_qtapeva;
			}
           set {
				_mo_qtapeva = value;
			}
		}
/// <summary>
///Quantità prima U.M. principale Prevista
/// </summary>
		public System.Nullable<Decimal> mo_qtappre
         {
	           // Decimal bound as Float, default 0.
	           get {
				return _mo_qtappre;
			}
           set {
				_mo_qtappre = value;
			}
		}
/// <summary>
///Prezzo per Quantità prima UM Principale
/// </summary>
		public System.Nullable<Decimal> mo_przp
         {
	           // Decimal bound as SqlDbType.Decimal, default 0.
	           get {
				return _mo_przp;
			}
           set {
				_mo_przp = value;
			}
		}
/// <summary>
///Prezzo Unitario Validita
/// </summary>
		public System.Nullable<Decimal> mo_przpval
         {
	           // Decimal bound as SqlDbType.Decimal, default 0.
	           get {
				return _mo_przpval;
			}
           set {
				_mo_przpval = value;
			}
		}
/// <summary>
///Prezzo Unitario  Validita Ivato
/// </summary>
		public System.Nullable<Decimal> mo_przpiva
         {
	           // Decimal bound as SqlDbType.Decimal, default 0.
	           get {
				return _mo_przpiva;
			}
           set {
				_mo_przpiva = value;
			}
		}
/// <summary>
///Obsoleto - Quantità Prima UM. Principale in Ordine di Appoggio
/// </summary>
		public System.Nullable<Decimal> mo_oaqtapdis
         {
	           // Decimal bound as Float, default 0.
	           get {
				return _mo_oaqtapdis;
			}
           set {
				_mo_oaqtapdis = value;
			}
		}
/// <summary>
///Numero Fase
/// </summary>
		public System.Nullable<Int16> mo_fase
         {
	           // Int16 with default 0, bound as SmallInt.
	           get {
				return _mo_fase;
			}
           set {
				_mo_fase = value;
			}
		}
/// <summary>
///Codice Voce di Lavorazione
/// </summary>
		public System.Nullable<Int16> mo_codlavo
         {
	           // Int16 with default 0, bound as SmallInt.
	           get {
				return _mo_codlavo;
			}
           set {
				_mo_codlavo = value;
			}
		}
/// <summary>
///Codice Comanda gestionale
/// </summary>
		public System.Nullable<Int32> mo_pmtaskid
         {
	           // Int32 with default 0, bound as Int.
	           get {
				return _mo_pmtaskid;
			}
           set {
				_mo_pmtaskid = value;
			}
		}
/// <summary>
///Salvataggio Dati per Ordine di Conto Lavorazion; C = Compnente; P = Produzione; E =Entrambi
/// </summary>
		public string mo_pmsalcon
         {
	           // One-character flag defaulting to "C".
	           get {
				return _mo_pmsalcon;
			}
           set {
				_mo_pmsalcon = value;
			}
		}
/// <summary>
///Ordine di Produzione  Distinta Base
/// </summary>
		public System.Nullable<Decimal> mo_pmqtadis
         {
	           // Decimal bound as Float, default 0.
	           get {
				return _mo_pmqtadis;
			}
           set {
				_mo_pmqtadis = value;
			}
		}
/// <summary>
///Ordine di Produzione  Distinta Base
/// </summary>
		public System.Nullable<Decimal> mo_pmvaldis
         {
	           // Decimal bound as SqlDbType.Decimal, default 0.
	           get {
				return _mo_pmvaldis;
			}
           set {
				_mo_pmvaldis = value;
			}
		}
/// <summary>
///Obsoleto - Tipo Ordine di Qualità
/// </summary>
		public string mo_oqtipo
         {
	           // Part of the group mo_oqtipo, mo_oqanno, mo_oqserie, mo_oqnum, mo_oqriga. This
	           // field and mo_oqserie start null with a one-character limit; the numeric parts
	           // start at 0.
	           get {
				return _mo_oqtipo;
			}
           set {
				_mo_oqtipo = value;
			}
		}
/// <summary>
///Obsoleto - Anno Ordine di Qualità
/// </summary>
		public System.Nullable<Int16> mo_oqanno
         {
	           // Int16 with default 0, bound as SmallInt.
	           get {
				return _mo_oqanno;
			}
           set {
				_mo_oqanno = value;
			}
		}
/// <summary>
///Obsoleto - Serie Ordine di Qualità
/// </summary>
		public string mo_oqserie
         {
	           // At most one character, null by default.
	           get {
				return _mo_oqserie;
			}
           set {
				_mo_oqserie = value;
			}
		}
/// <summary>
///Obsoleto - Numero Ordine di Qualità
/// </summary>
		public System.Nullable<Int32> mo_oqnum
         {
	           // Int32 with default 0, bound as Int.
	           get {
				return _mo_oqnum;
			}
           set {
				_mo_oqnum = value;
			}
		}
/// <summary>
///Obsoleto - Riga Ordine di Qualità
/// </summary>
		public System.Nullable<Int32> mo_oqriga
         {
	           // Int32 with default 0, bound as Int.
	           get {
				return _mo_oqriga;
			}
           set {
				_mo_oqriga = value;
			}
		}
/// <summary>
///Numero delle Ore di Lavoro
/// </summary>
		public string mo_oqsalcon
         {
	           // Stored and bound as a string, with default "C" and a one-character limit in
	           // Verifica.
	           get {
				return _mo_oqsalcon;
			}
           set {
				_mo_oqsalcon = value;
			}
		}
/// <summary>
///Ubicazione
/// </summary>
		public string mo_ubicaz
         {
	           // Single-space default; Verifica allows up to 18 characters.
	           get {
				return _mo_ubicaz;
			}
           set {
				_mo_ubicaz = value;
			}
		}
/// <summary>
///Codice Prodotto Finito
/// </summary>
		public string mo_codpf
         {
	           // Null by default; Verifica allows up to 18 characters.
	           get {
				return _mo_codpf;
			}
           set {
				_mo_codpf = value;
			}
		}
/// <summary>
///Data Fine Validita
/// </summary>
		public System.Nullable<DateTime> mo_dtvaldb
         {
	           // Starts at 1 January 1900 and is bound as DateTime; mo_dtvaldb_Str is its string
	           // view.
	           get {
				return _mo_dtvaldb;
			}
           set {
				_mo_dtvaldb = value;
			}
		}
/// <summary>
///Data Fine Validita (Versione stringa per bindings designer)
/// </summary>
		public string mo_dtvaldb_Str
        {
           // Shares _mo_dtvaldb with mo_dtvaldb; BranotorConvert does the conversion in both
           // directions.
           get {
				return BranotorConvert.ToDataString(_mo_dtvaldb);
			}
           set { _mo_dtvaldb = BranotorConvert.ToDatetimeOrNull(value); }
		}
/// <summary>
///Versione del Documento
/// </summary>
		public System.Nullable<Int32> mo_oqvers
         {
	           // Int32 with default 0, bound as Int.
	           get {
				return _mo_oqvers;
			}
           set {
				_mo_oqvers = value;
			}
		}
/// <summary>
///Codice Tipo Prodotto
/// </summary>
		public System.Nullable<Int16> mo_codtpro
         {
	           // Int16 with default 0, bound as SmallInt.
	           get {
				return _mo_codtpro;
			}
           set {
				_mo_codtpro = value;
			}
		}
/// <summary>
///Ordine di rivendita necessario ad iniziare attività di riordino materiali
///indicando se nella riga è consentita autorizazione
///(solo righe di tipo O)
/// </summary>
		public string mo_autoriz
         {
	           // One-character flag defaulting to "N".
	           get {
				return _mo_autoriz;
			}
           set {
				_mo_autoriz = value;
			}
		}
/// <summary>
///Data Inizio Validita
/// </summary>
		public System.Nullable<DateTime> mo_datini
         {
	           // Starts at 1 January 1900 and is bound as DateTime.
	           get {
				return _mo_datini;
			}
           set {
				_mo_datini = value;
			}
		}
/// <summary>
///Data Inizio Validita (Versione stringa per bindings designer)
/// </summary>
		public string mo_datini_Str
        {
           // Shares _mo_datini with mo_datini; BranotorConvert does the conversion in both
           // directions.
           get {
				return BranotorConvert.ToDataString(_mo_datini);
			}
           set { _mo_datini = BranotorConvert.ToDatetimeOrNull(value); }
		}
/// <summary>
///Data fine Validita
/// </summary>
		public System.Nullable<DateTime> mo_datfin
         {
	           // Starts at 1 January 1900, the same value as mo_datini, and is bound as DateTime.
	           get {
				return _mo_datfin;
			}
           set {
				_mo_datfin = value;
			}
		}
/// <summary>
///Data fine Validita (Versione stringa per bindings designer)
/// </summary>
		public string mo_datfin_Str
        {
           // Shares _mo_datfin with mo_datfin; BranotorConvert does the conversion in both
           // directions.
           get {
				return BranotorConvert.ToDataString(_mo_datfin);
			}
           set { _mo_datfin = BranotorConvert.ToDatetimeOrNull(value); }
		}
/// <summary>
///Taglia Tabella dimensionale
/// </summary>
		public string mo_tctaglia
         {
	           // Single-space default; Verifica allows up to 5 characters.
	           get {
				return _mo_tctaglia;
			}
           set {
				_mo_tctaglia = value;
			}
		}
/// <summary>
///Taglia Indice Numerico
/// </summary>
		public System.Nullable<Int16> mo_tcindtagl
         {
	           // Int16 with default 0, bound as SmallInt; it is the last parameter AddParameters
	           // adds.
	           get {
				return _mo_tcindtagl;
			}
           set {
				_mo_tcindtagl = value;
			}
		}
		/// <summary>
		/// Non-null view of the key year. A null field is boxed to a null reference and reaches
		/// Convert.ToInt16(object), which returns 0 for null, so a fresh object reports 0. The
		/// catch also returns 0 if the conversion throws.
		/// </summary>
		public short NN_mo_anno
        { 
	        get { 
				try { 
					return Convert.ToInt16(_mo_anno);
				} catch { 
					return 0; 
				} 
			} 

		}

		/// <summary>
		/// Same pattern with Convert.ToInt32: a null order number reads as 0.
		/// </summary>
		public int NN_mo_numord
        { 
	        get { 
				try { 
					return Convert.ToInt32(_mo_numord);
				} catch { 
					return 0; 
				} 
			} 

		}

		/// <summary>
		/// A null row number reads as 0, as do the other NN_ integer views.
		/// </summary>
		public int NN_mo_riga
        { 
	        get { 
				try { 
					return Convert.ToInt32(_mo_riga);
				} catch { 
					return 0; 
				} 
			} 

		}

		/// <summary>
		/// A null does not reach the catch: Convert.ToDateTime(object) returns DateTime.MinValue
		/// for a null reference. So a null field yields 1 January 0001, and 1 January 1900 comes
		/// back only if the conversion throws or the field holds the constructor default.
		/// </summary>
		public DateTime NN_mo_datcons
        { 
	        get { 
				try { 
					return Convert.ToDateTime(_mo_datcons);
				} catch { 
					return new DateTime(1900,1,1);
				} 
			} 

		}

		/// <summary>
		/// Null reads as 0 through Convert.ToInt16(object).
		/// </summary>
		public short NN_mo_magaz
        { 
	        get { 
				try { 
					return Convert.ToInt16(_mo_magaz);
				} catch { 
					return 0; 
				} 
			} 

		}

		/// <summary>
		/// Convert.ToDecimal(object) maps null to 0, so the result is either the stored value or 0.
		/// </summary>
		public decimal NN_mo_magaz2
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_magaz2);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_colli
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_colli);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_coleva
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_coleva);
				} catch { 
					return 0; 
				} 
			} 

		}

		/// <summary>
		/// A null quantity and a quantity of 0 both read as 0 here; compare mo_quant with null to
		/// tell them apart.
		/// </summary>
		public decimal NN_mo_quant
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_quant);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_quaeva
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_quaeva);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_colpre
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_colpre);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_quapre
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_quapre);
				} catch { 
					return 0; 
				} 
			} 

		}

		/// <summary>
		/// A null price reads as 0.
		/// </summary>
		public decimal NN_mo_prezzo
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_prezzo);
				} catch { 
					return 0; 
				} 
			} 

		}

		/// <summary>
		/// A null discount reads as 0; the NN_ views of mo_scont2 to mo_scont6 work the same way.
		/// </summary>
		public decimal NN_mo_scont1
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_scont1);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_scont2
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_scont2);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_scont3
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_scont3);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_provv
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_provv);
				} catch { 
					return 0; 
				} 
			} 

		}

		/// <summary>
		/// A null mo_codiva reads as 0.
		/// </summary>
		public short NN_mo_codiva
        { 
	        get { 
				try { 
					return Convert.ToInt16(_mo_codiva);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_preziva
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_preziva);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_prezvalc
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_prezvalc);
				} catch { 
					return 0; 
				} 
			} 

		}

		public int NN_mo_commen
        { 
	        get { 
				try { 
					return Convert.ToInt32(_mo_commen);
				} catch { 
					return 0; 
				} 
			} 

		}

		public short NN_mo_controp
        { 
	        get { 
				try { 
					return Convert.ToInt16(_mo_controp);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_provv2
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_provv2);
				} catch { 
					return 0; 
				} 
			} 

		}

		/// <summary>
		/// Null reads as 0, the same value the constructor gives mo_annoor.
		/// </summary>
		public short NN_mo_annoor
        { 
	        get { 
				try { 
					return Convert.ToInt16(_mo_annoor);
				} catch { 
					return 0; 
				} 
			} 

		}

		public int NN_mo_numordor
        { 
	        get { 
				try { 
					return Convert.ToInt32(_mo_numordor);
				} catch { 
					return 0; 
				} 
			} 

		}

		public int NN_mo_rigaor
        { 
	        get { 
				try { 
					return Convert.ToInt32(_mo_rigaor);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_prelist
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_prelist);
				} catch { 
					return 0; 
				} 
			} 

		}

		/// <summary>
		/// Null reads as 0, which GetDistinctCommesse also treats as absent.
		/// </summary>
		public int NN_mo_commeca
        { 
	        get { 
				try { 
					return Convert.ToInt32(_mo_commeca);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_valore
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_valore);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_contocontr
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_contocontr);
				} catch { 
					return 0; 
				} 
			} 

		}

		public int NN_mo_codcena
        { 
	        get { 
				try { 
					return Convert.ToInt32(_mo_codcena);
				} catch { 
					return 0; 
				} 
			} 

		}

		public short NN_mo_codvuo
        { 
	        get { 
				try { 
					return Convert.ToInt16(_mo_codvuo);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_vprovv
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_vprovv);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_vprovv2
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_vprovv2);
				} catch { 
					return 0; 
				} 
			} 

		}

		public int NN_mo_lotto
        { 
	        get { 
				try { 
					return Convert.ToInt32(_mo_lotto);
				} catch { 
					return 0; 
				} 
			} 

		}

		/// <summary>
		/// As with NN_mo_datcons, a null field yields DateTime.MinValue, while the constructor
		/// default gives 1 January 1900.
		/// </summary>
		public DateTime NN_mo_datconsor
        { 
	        get { 
				try { 
					return Convert.ToDateTime(_mo_datconsor);
				} catch { 
					return new DateTime(1900,1,1);
				} 
			} 

		}

		public int NN_mo_codclie
        { 
	        get { 
				try { 
					return Convert.ToInt32(_mo_codclie);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_misura1
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_misura1);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_misura2
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_misura2);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_misura3
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_misura3);
				} catch { 
					return 0; 
				} 
			} 

		}

		/// <summary>
		/// A null field yields DateTime.MinValue through Convert.ToDateTime; a fresh object yields
		/// its 1900 default.
		/// </summary>
		public DateTime NN_mo_ultagg
        { 
	        get { 
				try { 
					return Convert.ToDateTime(_mo_ultagg);
				} catch { 
					return new DateTime(1900,1,1);
				} 
			} 

		}

		/// <summary>
		/// Example: a new object returns 1, and a field set to null returns 0.
		/// </summary>
		public decimal NN_mo_perqta
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_perqta);
				} catch { 
					return 0; 
				} 
			} 

		}

		public int NN_mo_ktriga
        { 
	        get { 
				try { 
					return Convert.ToInt32(_mo_ktriga);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_prezivav
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_prezivav);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_valorev
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_valorev);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_valoremm
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_valoremm);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_scont4
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_scont4);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_scont5
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_scont5);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_scont6
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_scont6);
				} catch { 
					return 0; 
				} 
			} 

		}

		/// <summary>
		/// A null mo_oaanno reads as 0.
		/// </summary>
		public short NN_mo_oaanno
        { 
	        get { 
				try { 
					return Convert.ToInt16(_mo_oaanno);
				} catch { 
					return 0; 
				} 
			} 

		}

		public int NN_mo_oanum
        { 
	        get { 
				try { 
					return Convert.ToInt32(_mo_oanum);
				} catch { 
					return 0; 
				} 
			} 

		}

		public int NN_mo_oariga
        { 
	        get { 
				try { 
					return Convert.ToInt32(_mo_oariga);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_oaqtadis
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_oaqtadis);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_oacoldis
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_oacoldis);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_oavaldis
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_oavaldis);
				} catch { 
					return 0; 
				} 
			} 

		}

		/// <summary>
		/// A null mo_verdb reads as 0.
		/// </summary>
		public short NN_mo_verdb
        { 
	        get { 
				try { 
					return Convert.ToInt16(_mo_verdb);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_qtap
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_qtap);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_qtapeva
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_qtapeva);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_qtappre
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_qtappre);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_przp
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_przp);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_przpval
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_przpval);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_przpiva
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_przpiva);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_oaqtapdis
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_oaqtapdis);
				} catch { 
					return 0; 
				} 
			} 

		}

		public short NN_mo_fase
        { 
	        get { 
				try { 
					return Convert.ToInt16(_mo_fase);
				} catch { 
					return 0; 
				} 
			} 

		}

		public short NN_mo_codlavo
        { 
	        get { 
				try { 
					return Convert.ToInt16(_mo_codlavo);
				} catch { 
					return 0; 
				} 
			} 

		}

		public int NN_mo_pmtaskid
        { 
	        get { 
				try { 
					return Convert.ToInt32(_mo_pmtaskid);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_pmqtadis
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_pmqtadis);
				} catch { 
					return 0; 
				} 
			} 

		}

		public decimal NN_mo_pmvaldis
        { 
	        get { 
				try { 
					return Convert.ToDecimal(_mo_pmvaldis);
				} catch { 
					return 0; 
				} 
			} 

		}

		/// <summary>
		/// A null mo_oqanno reads as 0.
		/// </summary>
		public short NN_mo_oqanno
        { 
	        get { 
				try { 
					return Convert.ToInt16(_mo_oqanno);
				} catch { 
					return 0; 
				} 
			} 

		}

		public int NN_mo_oqnum
        { 
	        get { 
				try { 
					return Convert.ToInt32(_mo_oqnum);
				} catch { 
					return 0; 
				} 
			} 

		}

		public int NN_mo_oqriga
        { 
	        get { 
				try { 
					return Convert.ToInt32(_mo_oqriga);
				} catch { 
					return 0; 
				} 
			} 

		}

		/// <summary>
		/// A null field yields DateTime.MinValue; the 1900 value comes from the constructor default
		/// or from the catch.
		/// </summary>
		public DateTime NN_mo_dtvaldb
        { 
	        get { 
				try { 
					return Convert.ToDateTime(_mo_dtvaldb);
				} catch { 
					return new DateTime(1900,1,1);
				} 
			} 

		}

		public int NN_mo_oqvers
        { 
	        get { 
				try { 
					return Convert.ToInt32(_mo_oqvers);
				} catch { 
					return 0; 
				} 
			} 

		}

		public short NN_mo_codtpro
        { 
	        get { 
				try { 
					return Convert.ToInt16(_mo_codtpro);
				} catch { 
					return 0; 
				} 
			} 

		}

		/// <summary>
		/// A null field yields DateTime.MinValue; the 1900 value comes from the constructor default
		/// or from the catch.
		/// </summary>
		public DateTime NN_mo_datini
        { 
	        get { 
				try { 
					return Convert.ToDateTime(_mo_datini);
				} catch { 
					return new DateTime(1900,1,1);
				} 
			} 

		}

		/// <summary>
		/// A null field yields DateTime.MinValue; the 1900 value comes from the constructor default
		/// or from the catch.
		/// </summary>
		public DateTime NN_mo_datfin
        { 
	        get { 
				try { 
					return Convert.ToDateTime(_mo_datfin);
				} catch { 
					return new DateTime(1900,1,1);
				} 
			} 

		}

		/// <summary>
		/// Last NN_ view; a null mo_tcindtagl reads as 0.
		/// </summary>
		public short NN_mo_tcindtagl
        { 
	        get { 
				try { 
					return Convert.ToInt16(_mo_tcindtagl);
				} catch { 
					return 0; 
				} 
			} 

		}

/// <summary>
/// Indica se l' entità è una nuova entità o è presente già su db
/// </summary>
		public bool IsNew {
			// Set to true by the constructor and to false by GetByReaderRow. Save and
			// GetSaveCommand branch on it, and no other method of the class changes it.
			get {
			  return _IsNew;
			}
			set {
				_IsNew = value;
			}
		}
	/// <summary>
	/// Marks the object as new, so Save will run INSERT, and gives most fields a non-null default:
	/// 0 for numbers, 1 for mo_perqta, 1 January 1900 for the six dates, and a single space or a
	/// one-letter flag for most strings. The six key fields and the strings mo_unmis, mo_descr,
	/// mo_note, mo_tiporkor, mo_serieor, mo_desint, mo_oatipo, mo_oaserie, mo_oqtipo, mo_oqserie
	/// and mo_codpf stay null and are sent as DBNull unless set.
	/// </summary>
	public movord ()
	{
	        _IsNew = true;
		_mo_codart = " ";
		// DateTime.Parse with it-IT reads the text as day/month/year; for "01/01/1900" both orders
		// give 1 January 1900. The same literal and culture are used for the other five date
		// defaults.
		_mo_datcons = DateTime.Parse("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
		_mo_magaz = 0;
		_mo_magaz2 = 0;
		_mo_colli = 0;
		_mo_coleva = 0;
		_mo_quant = 0;
		_mo_quaeva = 0;
		_mo_flevas = "C";
		_mo_colpre = 0;
		_mo_quapre = 0;
		_mo_flevapre = "C";
		_mo_prezzo = 0;
		_mo_scont1 = 0;
		_mo_scont2 = 0;
		_mo_scont3 = 0;
		_mo_provv = 0;
		_mo_codiva = 0;
		_mo_preziva = 0;
		_mo_prezvalc = 0;
		_mo_commen = 0;
		_mo_controp = 0;
		_mo_stasino = "S";
		_mo_provv2 = 0;
		_mo_annoor = 0;
		_mo_numordor = 0;
		_mo_rigaor = 0;
		_mo_prelist = 0;
		_mo_codcfam = " ";
		_mo_commeca = 0;
		_mo_subcommeca = " ";
		_mo_valore = 0;
		_mo_contocontr = 0;
		_mo_codcena = 0;
		_mo_codvuo = 0;
		_mo_vprovv = 0;
		_mo_vprovv2 = 0;
		_mo_ump = " ";
		_mo_confermato = "N";
		_mo_lotto = 0;
		_mo_rilasciato = "N";
		_mo_aperto = "N";
		_mo_ricimp = "N";
		_mo_datconsor = DateTime.Parse("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
		_mo_codclie = 0;
		_mo_misura1 = 0;
		_mo_misura2 = 0;
		_mo_misura3 = 0;
		_mo_ultagg = DateTime.Parse("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
		// 1 rather than 0, unlike every other numeric default.
		_mo_perqta = 1;
		_mo_flkit = " ";
		_mo_ktriga = 0;
		_mo_prezivav = 0;
		_mo_valorev = 0;
		_mo_valoremm = 0;
		_mo_scont4 = 0;
		_mo_scont5 = 0;
		_mo_scont6 = 0;
		_mo_oaanno = 0;
		_mo_oanum = 0;
		_mo_oariga = 0;
		_mo_oaqtadis = 0;
		_mo_oacoldis = 0;
		_mo_oavaldis = 0;
		_mo_oasalcon = "C";
		_mo_flelab = "N";
		_mo_flcom = "N";
		_mo_flprznet = "N";
		_mo_flforf = "N";
		_mo_matric = " ";
		_mo_verdb = 0;
		_mo_umprz = " ";
		_mo_qtap = 0;
		_mo_qtapeva = 0;
		_mo_qtappre = 0;
		_mo_przp = 0;
		_mo_przpval = 0;
		_mo_przpiva = 0;
		_mo_oaqtapdis = 0;
		_mo_fase = 0;
		_mo_codlavo = 0;
		_mo_pmtaskid = 0;
		_mo_pmsalcon = "C";
		_mo_pmqtadis = 0;
		_mo_pmvaldis = 0;
		_mo_oqanno = 0;
		_mo_oqnum = 0;
		_mo_oqriga = 0;
		_mo_oqsalcon = "C";
		_mo_ubicaz = " ";
		_mo_dtvaldb = DateTime.Parse("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
		_mo_oqvers = 0;
		_mo_codtpro = 0;
		_mo_autoriz = "N";
		_mo_datini = DateTime.Parse("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
		_mo_datfin = DateTime.Parse("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
		_mo_tctaglia = " ";
		_mo_tcindtagl = 0;

    }
    
        /// <summary>
        /// Carica l'entità movord a partire da un datareader in ingresso
        /// </summary>
        private static movord GetByReaderRow(SqlDataReader rd)
        {
            // Because it starts from a constructed object, any DBNull column keeps its constructor
            // default instead of becoming null: a NULL mo_flevas comes back as "C" and a NULL
            // mo_perqta as 1. Each column is looked up by name, so a result set lacking any of
            // these columns makes the reader's indexer throw IndexOutOfRangeException.
            movord newObj = new movord();
            if (rd["codditt"] != System.DBNull.Value)
            newObj.codditt = Convert.ToString(rd["codditt"]);
            if (rd["mo_tipork"] != System.DBNull.Value)
            newObj.mo_tipork = Convert.ToString(rd["mo_tipork"]);
            // Convert.ToInt16 of the boxed column value; a smallint column arrives as Int16 and
            // passes through unchanged.
            if (rd["mo_anno"] != System.DBNull.Value)
            newObj.mo_anno = Convert.ToInt16(rd["mo_anno"]);
            if (rd["mo_serie"] != System.DBNull.Value)
            newObj.mo_serie = Convert.ToString(rd["mo_serie"]);
            if (rd["mo_numord"] != System.DBNull.Value)
            newObj.mo_numord = Convert.ToInt32(rd["mo_numord"]);
            if (rd["mo_riga"] != System.DBNull.Value)
            newObj.mo_riga = Convert.ToInt32(rd["mo_riga"]);
            if (rd["mo_codart"] != System.DBNull.Value)
            newObj.mo_codart = Convert.ToString(rd["mo_codart"]);
            if (rd["mo_datcons"] != System.DBNull.Value)
            newObj.mo_datcons = Convert.ToDateTime(rd["mo_datcons"]);
            if (rd["mo_magaz"] != System.DBNull.Value)
            newObj.mo_magaz = Convert.ToInt16(rd["mo_magaz"]);
            // Float columns come back as double, and Convert.ToDecimal turns them into decimal;
            // for example 2.5 becomes 2.5m.
            if (rd["mo_magaz2"] != System.DBNull.Value)
            newObj.mo_magaz2 = Convert.ToDecimal(rd["mo_magaz2"]);
            if (rd["mo_unmis"] != System.DBNull.Value)
            newObj.mo_unmis = Convert.ToString(rd["mo_unmis"]);
            if (rd["mo_descr"] != System.DBNull.Value)
            newObj.mo_descr = Convert.ToString(rd["mo_descr"]);
            if (rd["mo_colli"] != System.DBNull.Value)
            newObj.mo_colli = Convert.ToDecimal(rd["mo_colli"]);
            if (rd["mo_coleva"] != System.DBNull.Value)
            newObj.mo_coleva = Convert.ToDecimal(rd["mo_coleva"]);
            if (rd["mo_quant"] != System.DBNull.Value)
            newObj.mo_quant = Convert.ToDecimal(rd["mo_quant"]);
            if (rd["mo_quaeva"] != System.DBNull.Value)
            newObj.mo_quaeva = Convert.ToDecimal(rd["mo_quaeva"]);
            if (rd["mo_flevas"] != System.DBNull.Value)
            newObj.mo_flevas = Convert.ToString(rd["mo_flevas"]);
            if (rd["mo_colpre"] != System.DBNull.Value)
            newObj.mo_colpre = Convert.ToDecimal(rd["mo_colpre"]);
            if (rd["mo_quapre"] != System.DBNull.Value)
            newObj.mo_quapre = Convert.ToDecimal(rd["mo_quapre"]);
            if (rd["mo_flevapre"] != System.DBNull.Value)
            newObj.mo_flevapre = Convert.ToString(rd["mo_flevapre"]);
            if (rd["mo_prezzo"] != System.DBNull.Value)
            newObj.mo_prezzo = Convert.ToDecimal(rd["mo_prezzo"]);
            if (rd["mo_scont1"] != System.DBNull.Value)
            newObj.mo_scont1 = Convert.ToDecimal(rd["mo_scont1"]);
            if (rd["mo_scont2"] != System.DBNull.Value)
            newObj.mo_scont2 = Convert.ToDecimal(rd["mo_scont2"]);
            if (rd["mo_scont3"] != System.DBNull.Value)
            newObj.mo_scont3 = Convert.ToDecimal(rd["mo_scont3"]);
            if (rd["mo_provv"] != System.DBNull.Value)
            newObj.mo_provv = Convert.ToDecimal(rd["mo_provv"]);
            if (rd["mo_codiva"] != System.DBNull.Value)
            newObj.mo_codiva = Convert.ToInt16(rd["mo_codiva"]);
            if (rd["mo_preziva"] != System.DBNull.Value)
            newObj.mo_preziva = Convert.ToDecimal(rd["mo_preziva"]);
            if (rd["mo_prezvalc"] != System.DBNull.Value)
            newObj.mo_prezvalc = Convert.ToDecimal(rd["mo_prezvalc"]);
            if (rd["mo_commen"] != System.DBNull.Value)
            newObj.mo_commen = Convert.ToInt32(rd["mo_commen"]);
            if (rd["mo_note"] != System.DBNull.Value)
            newObj.mo_note = Convert.ToString(rd["mo_note"]);
            if (rd["mo_controp"] != System.DBNull.Value)
            newObj.mo_controp = Convert.ToInt16(rd["mo_controp"]);
            if (rd["mo_stasino"] != System.DBNull.Value)
            newObj.mo_stasino = Convert.ToString(rd["mo_stasino"]);
            if (rd["mo_provv2"] != System.DBNull.Value)
            newObj.mo_provv2 = Convert.ToDecimal(rd["mo_provv2"]);
            if (rd["mo_tiporkor"] != System.DBNull.Value)
            newObj.mo_tiporkor = Convert.ToString(rd["mo_tiporkor"]);
            if (rd["mo_annoor"] != System.DBNull.Value)
            newObj.mo_annoor = Convert.ToInt16(rd["mo_annoor"]);
            if (rd["mo_serieor"] != System.DBNull.Value)
            newObj.mo_serieor = Convert.ToString(rd["mo_serieor"]);
            if (rd["mo_numordor"] != System.DBNull.Value)
            newObj.mo_numordor = Convert.ToInt32(rd["mo_numordor"]);
            if (rd["mo_rigaor"] != System.DBNull.Value)
            newObj.mo_rigaor = Convert.ToInt32(rd["mo_rigaor"]);
            if (rd["mo_prelist"] != System.DBNull.Value)
            newObj.mo_prelist = Convert.ToDecimal(rd["mo_prelist"]);
            if (rd["mo_codcfam"] != System.DBNull.Value)
            newObj.mo_codcfam = Convert.ToString(rd["mo_codcfam"]);
            if (rd["mo_commeca"] != System.DBNull.Value)
            newObj.mo_commeca = Convert.ToInt32(rd["mo_commeca"]);
            if (rd["mo_subcommeca"] != System.DBNull.Value)
            newObj.mo_subcommeca = Convert.ToString(rd["mo_subcommeca"]);
            if (rd["mo_valore"] != System.DBNull.Value)
            newObj.mo_valore = Convert.ToDecimal(rd["mo_valore"]);
            if (rd["mo_contocontr"] != System.DBNull.Value)
            newObj.mo_contocontr = Convert.ToDecimal(rd["mo_contocontr"]);
            if (rd["mo_codcena"] != System.DBNull.Value)
            newObj.mo_codcena = Convert.ToInt32(rd["mo_codcena"]);
            if (rd["mo_desint"] != System.DBNull.Value)
            newObj.mo_desint = Convert.ToString(rd["mo_desint"]);
            if (rd["mo_codvuo"] != System.DBNull.Value)
            newObj.mo_codvuo = Convert.ToInt16(rd["mo_codvuo"]);
            if (rd["mo_vprovv"] != System.DBNull.Value)
            newObj.mo_vprovv = Convert.ToDecimal(rd["mo_vprovv"]);
            if (rd["mo_vprovv2"] != System.DBNull.Value)
            newObj.mo_vprovv2 = Convert.ToDecimal(rd["mo_vprovv2"]);
            if (rd["mo_ump"] != System.DBNull.Value)
            newObj.mo_ump = Convert.ToString(rd["mo_ump"]);
            if (rd["mo_confermato"] != System.DBNull.Value)
            newObj.mo_confermato = Convert.ToString(rd["mo_confermato"]);
            if (rd["mo_lotto"] != System.DBNull.Value)
            newObj.mo_lotto = Convert.ToInt32(rd["mo_lotto"]);
            if (rd["mo_rilasciato"] != System.DBNull.Value)
            newObj.mo_rilasciato = Convert.ToString(rd["mo_rilasciato"]);
            if (rd["mo_aperto"] != System.DBNull.Value)
            newObj.mo_aperto = Convert.ToString(rd["mo_aperto"]);
            if (rd["mo_ricimp"] != System.DBNull.Value)
            newObj.mo_ricimp = Convert.ToString(rd["mo_ricimp"]);
            if (rd["mo_datconsor"] != System.DBNull.Value)
            newObj.mo_datconsor = Convert.ToDateTime(rd["mo_datconsor"]);
            if (rd["mo_codclie"] != System.DBNull.Value)
            newObj.mo_codclie = Convert.ToInt32(rd["mo_codclie"]);
            if (rd["mo_misura1"] != System.DBNull.Value)
            newObj.mo_misura1 = Convert.ToDecimal(rd["mo_misura1"]);
            if (rd["mo_misura2"] != System.DBNull.Value)
            newObj.mo_misura2 = Convert.ToDecimal(rd["mo_misura2"]);
            if (rd["mo_misura3"] != System.DBNull.Value)
            newObj.mo_misura3 = Convert.ToDecimal(rd["mo_misura3"]);
            if (rd["mo_ultagg"] != System.DBNull.Value)
            newObj.mo_ultagg = Convert.ToDateTime(rd["mo_ultagg"]);
            if (rd["mo_perqta"] != System.DBNull.Value)
            newObj.mo_perqta = Convert.ToDecimal(rd["mo_perqta"]);
            if (rd["mo_flkit"] != System.DBNull.Value)
            newObj.mo_flkit = Convert.ToString(rd["mo_flkit"]);
            if (rd["mo_ktriga"] != System.DBNull.Value)
            newObj.mo_ktriga = Convert.ToInt32(rd["mo_ktriga"]);
            if (rd["mo_prezivav"] != System.DBNull.Value)
            newObj.mo_prezivav = Convert.ToDecimal(rd["mo_prezivav"]);
            if (rd["mo_valorev"] != System.DBNull.Value)
            newObj.mo_valorev = Convert.ToDecimal(rd["mo_valorev"]);
            if (rd["mo_valoremm"] != System.DBNull.Value)
            newObj.mo_valoremm = Convert.ToDecimal(rd["mo_valoremm"]);
            if (rd["mo_scont4"] != System.DBNull.Value)
            newObj.mo_scont4 = Convert.ToDecimal(rd["mo_scont4"]);
            if (rd["mo_scont5"] != System.DBNull.Value)
            newObj.mo_scont5 = Convert.ToDecimal(rd["mo_scont5"]);
            if (rd["mo_scont6"] != System.DBNull.Value)
            newObj.mo_scont6 = Convert.ToDecimal(rd["mo_scont6"]);
            if (rd["mo_oatipo"] != System.DBNull.Value)
            newObj.mo_oatipo = Convert.ToString(rd["mo_oatipo"]);
            if (rd["mo_oaanno"] != System.DBNull.Value)
            newObj.mo_oaanno = Convert.ToInt16(rd["mo_oaanno"]);
            if (rd["mo_oaserie"] != System.DBNull.Value)
            newObj.mo_oaserie = Convert.ToString(rd["mo_oaserie"]);
            if (rd["mo_oanum"] != System.DBNull.Value)
            newObj.mo_oanum = Convert.ToInt32(rd["mo_oanum"]);
            if (rd["mo_oariga"] != System.DBNull.Value)
            newObj.mo_oariga = Convert.ToInt32(rd["mo_oariga"]);
            if (rd["mo_oaqtadis"] != System.DBNull.Value)
            newObj.mo_oaqtadis = Convert.ToDecimal(rd["mo_oaqtadis"]);
            if (rd["mo_oacoldis"] != System.DBNull.Value)
            newObj.mo_oacoldis = Convert.ToDecimal(rd["mo_oacoldis"]);
            if (rd["mo_oavaldis"] != System.DBNull.Value)
            newObj.mo_oavaldis = Convert.ToDecimal(rd["mo_oavaldis"]);
            if (rd["mo_oasalcon"] != System.DBNull.Value)
            newObj.mo_oasalcon = Convert.ToString(rd["mo_oasalcon"]);
            if (rd["mo_flelab"] != System.DBNull.Value)
            newObj.mo_flelab = Convert.ToString(rd["mo_flelab"]);
            if (rd["mo_flcom"] != System.DBNull.Value)
            newObj.mo_flcom = Convert.ToString(rd["mo_flcom"]);
            if (rd["mo_flprznet"] != System.DBNull.Value)
            newObj.mo_flprznet = Convert.ToString(rd["mo_flprznet"]);
            if (rd["mo_flforf"] != System.DBNull.Value)
            newObj.mo_flforf = Convert.ToString(rd["mo_flforf"]);
            if (rd["mo_matric"] != System.DBNull.Value)
            newObj.mo_matric = Convert.ToString(rd["mo_matric"]);
            if (rd["mo_verdb"] != System.DBNull.Value)
            newObj.mo_verdb = Convert.ToInt16(rd["mo_verdb"]);
            if (rd["mo_umprz"] != System.DBNull.Value)
            newObj.mo_umprz = Convert.ToString(rd["mo_umprz"]);
            if (rd["mo_qtap"] != System.DBNull.Value)
            newObj.mo_qtap = Convert.ToDecimal(rd["mo_qtap"]);
            if (rd["mo_qtapeva"] != System.DBNull.Value)
            newObj.mo_qtapeva = Convert.ToDecimal(rd["mo_qtapeva"]);
            if (rd["mo_qtappre"] != System.DBNull.Value)
            newObj.mo_qtappre = Convert.ToDecimal(rd["mo_qtappre"]);
            if (rd["mo_przp"] != System.DBNull.Value)
            newObj.mo_przp = Convert.ToDecimal(rd["mo_przp"]);
            if (rd["mo_przpval"] != System.DBNull.Value)
            newObj.mo_przpval = Convert.ToDecimal(rd["mo_przpval"]);
            if (rd["mo_przpiva"] != System.DBNull.Value)
            newObj.mo_przpiva = Convert.ToDecimal(rd["mo_przpiva"]);
            if (rd["mo_oaqtapdis"] != System.DBNull.Value)
            newObj.mo_oaqtapdis = Convert.ToDecimal(rd["mo_oaqtapdis"]);
            if (rd["mo_fase"] != System.DBNull.Value)
            newObj.mo_fase = Convert.ToInt16(rd["mo_fase"]);
            if (rd["mo_codlavo"] != System.DBNull.Value)
            newObj.mo_codlavo = Convert.ToInt16(rd["mo_codlavo"]);
            if (rd["mo_pmtaskid"] != System.DBNull.Value)
            newObj.mo_pmtaskid = Convert.ToInt32(rd["mo_pmtaskid"]);
            if (rd["mo_pmsalcon"] != System.DBNull.Value)
            newObj.mo_pmsalcon = Convert.ToString(rd["mo_pmsalcon"]);
            if (rd["mo_pmqtadis"] != System.DBNull.Value)
            newObj.mo_pmqtadis = Convert.ToDecimal(rd["mo_pmqtadis"]);
            if (rd["mo_pmvaldis"] != System.DBNull.Value)
            newObj.mo_pmvaldis = Convert.ToDecimal(rd["mo_pmvaldis"]);
            if (rd["mo_oqtipo"] != System.DBNull.Value)
            newObj.mo_oqtipo = Convert.ToString(rd["mo_oqtipo"]);
            if (rd["mo_oqanno"] != System.DBNull.Value)
            newObj.mo_oqanno = Convert.ToInt16(rd["mo_oqanno"]);
            if (rd["mo_oqserie"] != System.DBNull.Value)
            newObj.mo_oqserie = Convert.ToString(rd["mo_oqserie"]);
            if (rd["mo_oqnum"] != System.DBNull.Value)
            newObj.mo_oqnum = Convert.ToInt32(rd["mo_oqnum"]);
            if (rd["mo_oqriga"] != System.DBNull.Value)
            newObj.mo_oqriga = Convert.ToInt32(rd["mo_oqriga"]);
            if (rd["mo_oqsalcon"] != System.DBNull.Value)
            newObj.mo_oqsalcon = Convert.ToString(rd["mo_oqsalcon"]);
            if (rd["mo_ubicaz"] != System.DBNull.Value)
            newObj.mo_ubicaz = Convert.ToString(rd["mo_ubicaz"]);
            if (rd["mo_codpf"] != System.DBNull.Value)
            newObj.mo_codpf = Convert.ToString(rd["mo_codpf"]);
            if (rd["mo_dtvaldb"] != System.DBNull.Value)
            newObj.mo_dtvaldb = Convert.ToDateTime(rd["mo_dtvaldb"]);
            if (rd["mo_oqvers"] != System.DBNull.Value)
            newObj.mo_oqvers = Convert.ToInt32(rd["mo_oqvers"]);
            if (rd["mo_codtpro"] != System.DBNull.Value)
            newObj.mo_codtpro = Convert.ToInt16(rd["mo_codtpro"]);
            if (rd["mo_autoriz"] != System.DBNull.Value)
            newObj.mo_autoriz = Convert.ToString(rd["mo_autoriz"]);
            if (rd["mo_datini"] != System.DBNull.Value)
            newObj.mo_datini = Convert.ToDateTime(rd["mo_datini"]);
            if (rd["mo_datfin"] != System.DBNull.Value)
            newObj.mo_datfin = Convert.ToDateTime(rd["mo_datfin"]);
            if (rd["mo_tctaglia"] != System.DBNull.Value)
            newObj.mo_tctaglia = Convert.ToString(rd["mo_tctaglia"]);
            if (rd["mo_tcindtagl"] != System.DBNull.Value)
            newObj.mo_tcindtagl = Convert.ToInt16(rd["mo_tcindtagl"]);
            // Marks the loaded object as existing so that Save runs Update rather than Insert.
            newObj.IsNew = false;
            return newObj;
        }
        
        /// <summary>
        /// Ritorna una collezione di oggetti movord 
        /// </summary>
        public static movord_Collection GetAllCollection()
        {
            // Reads the whole table on the default connection; GetByDataReader attaches its own
            // connection to this command.
            return GetByDataReader(new SqlCommand("SELECT * FROM movord "));
        }
        
        /// <summary>
        /// Ritorna una collezione di oggetti di tipo movord Order by ColNames 
        /// </summary>
        public static movord_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // The order clause is appended to the SQL text rather than passed as a parameter. It
            // first goes through VerificaOrdinamento, which throws on anything except column names
            // with an optional ASC or DESC.
            return GetByDataReader(new SqlCommand("SELECT * FROM movord ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }
        
        /// <summary>
        /// Ritorna un datatable con tutti i dati di movord 
        /// </summary>
        public static DataTable GetAllDatatable()
        {
            // Runs on the default connection through BranotorSql and returns an untyped DataTable
            // instead of movord objects.
            DataTable dt=BranotorSql.ExecuteReader("SELECT * FROM movord");
            return dt;
        }
        
        /// <summary>
        /// Ritorna un datatable con tutti i dati di movord  Order by ColNames 

        /// </summary>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            // Applies the same ordering check as GetAllCollection_Ord, but returns an untyped
            // DataTable from BranotorSql.ExecuteReader.
            DataTable dt=BranotorSql.ExecuteReader("SELECT * FROM movord ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
            return dt;
        }

        /// <summary>
        /// Verifica che l'ordinamento contenga solo nomi di colonna con eventuale ASC/DESC
        /// </summary>
        private static string VerificaOrdinamento(string ColsOrder)
        {
            // A null or empty order string is returned unchanged, without validation.
            if (string.IsNullOrEmpty(ColsOrder)) return ColsOrder;
            // Each comma-separated piece is tested on its own; for example "mo_anno DESC, mo_riga"
            // splits into "mo_anno DESC" and " mo_riga", and both match.
            foreach (string col in ColsOrder.Split(','))
            {
                // Each piece may contain optional spaces, one run of letters, digits, underscores,
                // dots or square brackets, then optionally ASC or DESC in any letter case. A piece
                // such as "mo_anno; x" or "len(mo_descr)" fails, and the thrown message carries
                // the whole input.
                if (!System.Text.RegularExpressions.Regex.IsMatch(col, @"^\s*[A-Za-z0-9_\.\[\]]+(\s+(ASC|DESC))?\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                    throw new Exception("Ordinamento non valido: " + ColsOrder);
            }
            return ColsOrder;
        }

/// <summary>
/// Ritorna una lista di oggetti contenuti in un datareader specificando il comando sql
/// </summary>
		public static movord_Collection GetByDataReader(SqlCommand cmd)
		{
			// Creates and owns its connection, replacing any connection already set on cmd; once
			// the try block is entered, the finally block closes the reader and disposes the
			// connection.
			movord_Collection collection = new movord_Collection ();
			SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString );
			SqlDataReader dr = null;
			cmd.Connection = conn;
			conn.Open();
			// Lets the paging total be read from the first row only.
			bool first = true;
			try {
			dr=cmd.ExecuteReader();
			while (dr.Read())
			{
					if (first) {
						first=false;
				        try { 
				           // If the query returns a totaleRigheQuery column, its first-row value
				           // becomes TotaleRighePerPaginazione. When the column is missing or does
				           // not unbox as int, the exception is swallowed and the total is not
				           // set.
				           collection.TotaleRighePerPaginazione= (int)dr["totaleRigheQuery"]; 
				        } catch {  }
					}
					// Each row becomes a separate movord built by GetByReaderRow and marked as not
					// new.
					collection.Add(GetByReaderRow(dr));
			}
		}
		catch(SqlException e)	
		{
			// SQL errors are rethrown as a plain Exception with the same message; the original
			// stays available as InnerException.
			throw new Exception(e.Message,e);
		}
		catch(Exception ex)
		{
			throw new Exception(ex.Message,ex);
		}
		finally
		{
			// Closes the reader before the connection; dr is still null if ExecuteReader threw.
			if (dr != null && !dr.IsClosed) dr.Close();	
			conn.Close();
			conn.Dispose();
		}
		return collection;
	}
/// <summary>
/// Ritorna un oggetto movord a partire dalla chiave primaria
/// </summary>
public static movord GetByPk(Object par_codditt, Object par_mo_tipork, Object par_mo_anno, Object par_mo_serie, Object par_mo_numord, Object par_mo_riga)
{
	// Builds the key filter through movord_Query with one equality per key part. The arguments are
	// typed Object and are passed to AddWhereUguale as given.
	movord_Query q=new movord_Query();
	q.AddWhereUguale("codditt", par_codditt);
	q.AddWhereUguale("mo_tipork", par_mo_tipork);
	q.AddWhereUguale("mo_anno", par_mo_anno);
	q.AddWhereUguale("mo_serie", par_mo_serie);
	q.AddWhereUguale("mo_numord", par_mo_numord);
	q.AddWhereUguale("mo_riga", par_mo_riga);
	movord_Collection coll=q.GetCollection();
	// Returns the first row found, or null when no row matches.
	if(coll.Count>0) return coll[0]; else return null;
}

		/// <summary>
		/// Adds one named parameter per column, 115 in all, with DBNull for null fields and an
		/// explicit SqlDbType for each. INSERT uses them all, and UPDATE uses them in SET or WHERE.
		/// SqlClient matches parameters by name, so the order of the Add calls does not affect the
		/// statements.
		/// </summary>
		private void AddParameters (SqlCommand cmd)
		{
			SqlParameter myCodditt;
			if(_codditt == null) {
				myCodditt = new SqlParameter("@codditt", DBNull.Value);
			} else {
				myCodditt = new SqlParameter("@codditt", _codditt);
			}
			// Setting SqlDbType after construction overrides the type inferred from the value, so
			// a null value and a non-null value are sent with the same SQL type.
			myCodditt.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myCodditt);
			SqlParameter myMo_tipork;
			if(_mo_tipork == null) {
				myMo_tipork = new SqlParameter("@mo_tipork", DBNull.Value);
			} else {
				myMo_tipork = new SqlParameter("@mo_tipork", _mo_tipork);
			}
			myMo_tipork.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_tipork);
			SqlParameter myMo_anno;
// The int? copy only serves the null test; the parameter below still receives the original Int16
// value. The same pattern is used for every Int16 field.
System.Nullable<int> mo_anno_int; if (_mo_anno == null) mo_anno_int = null; else mo_anno_int=(int)_mo_anno;
			if(mo_anno_int == null) {
				myMo_anno = new SqlParameter("@mo_anno", DBNull.Value);
			} else {
				myMo_anno = new SqlParameter("@mo_anno", _mo_anno);
			}
			myMo_anno.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(myMo_anno);
			SqlParameter myMo_serie;
			if(_mo_serie == null) {
				myMo_serie = new SqlParameter("@mo_serie", DBNull.Value);
			} else {
				myMo_serie = new SqlParameter("@mo_serie", _mo_serie);
			}
			myMo_serie.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_serie);
			SqlParameter myMo_numord;
			if(_mo_numord == null) {
				myMo_numord = new SqlParameter("@mo_numord", DBNull.Value);
			} else {
				myMo_numord = new SqlParameter("@mo_numord", _mo_numord);
			}
			myMo_numord.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(myMo_numord);
			SqlParameter myMo_riga;
			if(_mo_riga == null) {
				myMo_riga = new SqlParameter("@mo_riga", DBNull.Value);
			} else {
				myMo_riga = new SqlParameter("@mo_riga", _mo_riga);
			}
			myMo_riga.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(myMo_riga);
			SqlParameter myMo_codart;
			if(_mo_codart == null) {
				myMo_codart = new SqlParameter("@mo_codart", DBNull.Value);
			} else {
				myMo_codart = new SqlParameter("@mo_codart", _mo_codart);
			}
			myMo_codart.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_codart);
			SqlParameter myMo_datcons;
			if(_mo_datcons == null) {
				myMo_datcons = new SqlParameter("@mo_datcons", DBNull.Value);
			} else {
				myMo_datcons = new SqlParameter("@mo_datcons", _mo_datcons);
			}
			myMo_datcons.SqlDbType = SqlDbType.DateTime;
			cmd.Parameters.Add(myMo_datcons);
			SqlParameter myMo_magaz;
System.Nullable<int> mo_magaz_int; if (_mo_magaz == null) mo_magaz_int = null; else mo_magaz_int=(int)_mo_magaz;
			if(mo_magaz_int == null) {
				myMo_magaz = new SqlParameter("@mo_magaz", DBNull.Value);
			} else {
				myMo_magaz = new SqlParameter("@mo_magaz", _mo_magaz);
			}
			myMo_magaz.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(myMo_magaz);
			SqlParameter myMo_magaz2;
			if(_mo_magaz2 == null) {
				myMo_magaz2 = new SqlParameter("@mo_magaz2", DBNull.Value);
			} else {
				myMo_magaz2 = new SqlParameter("@mo_magaz2", _mo_magaz2);
			}
			// Decimal fields such as this one are sent as Float, which SqlClient converts to
			// double, while the price and value fields use SqlDbType.Decimal.
			myMo_magaz2.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_magaz2);
			SqlParameter myMo_unmis;
			if(_mo_unmis == null) {
				myMo_unmis = new SqlParameter("@mo_unmis", DBNull.Value);
			} else {
				myMo_unmis = new SqlParameter("@mo_unmis", _mo_unmis);
			}
			myMo_unmis.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_unmis);
			SqlParameter myMo_descr;
			if(_mo_descr == null) {
				myMo_descr = new SqlParameter("@mo_descr", DBNull.Value);
			} else {
				myMo_descr = new SqlParameter("@mo_descr", _mo_descr);
			}
			myMo_descr.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_descr);
			SqlParameter myMo_colli;
			if(_mo_colli == null) {
				myMo_colli = new SqlParameter("@mo_colli", DBNull.Value);
			} else {
				myMo_colli = new SqlParameter("@mo_colli", _mo_colli);
			}
			myMo_colli.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_colli);
			SqlParameter myMo_coleva;
			if(_mo_coleva == null) {
				myMo_coleva = new SqlParameter("@mo_coleva", DBNull.Value);
			} else {
				myMo_coleva = new SqlParameter("@mo_coleva", _mo_coleva);
			}
			myMo_coleva.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_coleva);
			SqlParameter myMo_quant;
			if(_mo_quant == null) {
				myMo_quant = new SqlParameter("@mo_quant", DBNull.Value);
			} else {
				myMo_quant = new SqlParameter("@mo_quant", _mo_quant);
			}
			myMo_quant.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_quant);
			SqlParameter myMo_quaeva;
			if(_mo_quaeva == null) {
				myMo_quaeva = new SqlParameter("@mo_quaeva", DBNull.Value);
			} else {
				myMo_quaeva = new SqlParameter("@mo_quaeva", _mo_quaeva);
			}
			myMo_quaeva.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_quaeva);
			SqlParameter myMo_flevas;
			if(_mo_flevas == null) {
				myMo_flevas = new SqlParameter("@mo_flevas", DBNull.Value);
			} else {
				myMo_flevas = new SqlParameter("@mo_flevas", _mo_flevas);
			}
			myMo_flevas.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_flevas);
			SqlParameter myMo_colpre;
			if(_mo_colpre == null) {
				myMo_colpre = new SqlParameter("@mo_colpre", DBNull.Value);
			} else {
				myMo_colpre = new SqlParameter("@mo_colpre", _mo_colpre);
			}
			myMo_colpre.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_colpre);
			SqlParameter myMo_quapre;
			if(_mo_quapre == null) {
				myMo_quapre = new SqlParameter("@mo_quapre", DBNull.Value);
			} else {
				myMo_quapre = new SqlParameter("@mo_quapre", _mo_quapre);
			}
			myMo_quapre.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_quapre);
			SqlParameter myMo_flevapre;
			if(_mo_flevapre == null) {
				myMo_flevapre = new SqlParameter("@mo_flevapre", DBNull.Value);
			} else {
				myMo_flevapre = new SqlParameter("@mo_flevapre", _mo_flevapre);
			}
			myMo_flevapre.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_flevapre);
			SqlParameter myMo_prezzo;
			if(_mo_prezzo == null) {
				myMo_prezzo = new SqlParameter("@mo_prezzo", DBNull.Value);
			} else {
				myMo_prezzo = new SqlParameter("@mo_prezzo", _mo_prezzo);
			}
			myMo_prezzo.SqlDbType = SqlDbType.Decimal;
			cmd.Parameters.Add(myMo_prezzo);
			SqlParameter myMo_scont1;
			if(_mo_scont1 == null) {
				myMo_scont1 = new SqlParameter("@mo_scont1", DBNull.Value);
			} else {
				myMo_scont1 = new SqlParameter("@mo_scont1", _mo_scont1);
			}
			myMo_scont1.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_scont1);
			SqlParameter myMo_scont2;
			if(_mo_scont2 == null) {
				myMo_scont2 = new SqlParameter("@mo_scont2", DBNull.Value);
			} else {
				myMo_scont2 = new SqlParameter("@mo_scont2", _mo_scont2);
			}
			myMo_scont2.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_scont2);
			SqlParameter myMo_scont3;
			if(_mo_scont3 == null) {
				myMo_scont3 = new SqlParameter("@mo_scont3", DBNull.Value);
			} else {
				myMo_scont3 = new SqlParameter("@mo_scont3", _mo_scont3);
			}
			myMo_scont3.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_scont3);
			SqlParameter myMo_provv;
			if(_mo_provv == null) {
				myMo_provv = new SqlParameter("@mo_provv", DBNull.Value);
			} else {
				myMo_provv = new SqlParameter("@mo_provv", _mo_provv);
			}
			myMo_provv.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_provv);
			SqlParameter myMo_codiva;
System.Nullable<int> mo_codiva_int; if (_mo_codiva == null) mo_codiva_int = null; else mo_codiva_int=(int)_mo_codiva;
			if(mo_codiva_int == null) {
				myMo_codiva = new SqlParameter("@mo_codiva", DBNull.Value);
			} else {
				myMo_codiva = new SqlParameter("@mo_codiva", _mo_codiva);
			}
			myMo_codiva.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(myMo_codiva);
			SqlParameter myMo_preziva;
			if(_mo_preziva == null) {
				myMo_preziva = new SqlParameter("@mo_preziva", DBNull.Value);
			} else {
				myMo_preziva = new SqlParameter("@mo_preziva", _mo_preziva);
			}
			myMo_preziva.SqlDbType = SqlDbType.Decimal;
			cmd.Parameters.Add(myMo_preziva);
			SqlParameter myMo_prezvalc;
			if(_mo_prezvalc == null) {
				myMo_prezvalc = new SqlParameter("@mo_prezvalc", DBNull.Value);
			} else {
				myMo_prezvalc = new SqlParameter("@mo_prezvalc", _mo_prezvalc);
			}
			myMo_prezvalc.SqlDbType = SqlDbType.Decimal;
			cmd.Parameters.Add(myMo_prezvalc);
			SqlParameter myMo_commen;
			if(_mo_commen == null) {
				myMo_commen = new SqlParameter("@mo_commen", DBNull.Value);
			} else {
				myMo_commen = new SqlParameter("@mo_commen", _mo_commen);
			}
			myMo_commen.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(myMo_commen);
			SqlParameter myMo_note;
			if(_mo_note == null) {
				myMo_note = new SqlParameter("@mo_note", DBNull.Value);
			} else {
				myMo_note = new SqlParameter("@mo_note", _mo_note);
			}
			// mo_note is sent as the legacy Text type, which fits its lack of a length limit in
			// Verifica.
			myMo_note.SqlDbType = SqlDbType.Text;
			cmd.Parameters.Add(myMo_note);
			SqlParameter myMo_controp;
System.Nullable<int> mo_controp_int; if (_mo_controp == null) mo_controp_int = null; else mo_controp_int=(int)_mo_controp;
			if(mo_controp_int == null) {
				myMo_controp = new SqlParameter("@mo_controp", DBNull.Value);
			} else {
				myMo_controp = new SqlParameter("@mo_controp", _mo_controp);
			}
			myMo_controp.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(myMo_controp);
			SqlParameter myMo_stasino;
			if(_mo_stasino == null) {
				myMo_stasino = new SqlParameter("@mo_stasino", DBNull.Value);
			} else {
				myMo_stasino = new SqlParameter("@mo_stasino", _mo_stasino);
			}
			myMo_stasino.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_stasino);
			SqlParameter myMo_provv2;
			if(_mo_provv2 == null) {
				myMo_provv2 = new SqlParameter("@mo_provv2", DBNull.Value);
			} else {
				myMo_provv2 = new SqlParameter("@mo_provv2", _mo_provv2);
			}
			myMo_provv2.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_provv2);
			SqlParameter myMo_tiporkor;
			if(_mo_tiporkor == null) {
				myMo_tiporkor = new SqlParameter("@mo_tiporkor", DBNull.Value);
			} else {
				myMo_tiporkor = new SqlParameter("@mo_tiporkor", _mo_tiporkor);
			}
			myMo_tiporkor.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_tiporkor);
			SqlParameter myMo_annoor;
System.Nullable<int> mo_annoor_int; if (_mo_annoor == null) mo_annoor_int = null; else mo_annoor_int=(int)_mo_annoor;
			if(mo_annoor_int == null) {
				myMo_annoor = new SqlParameter("@mo_annoor", DBNull.Value);
			} else {
				myMo_annoor = new SqlParameter("@mo_annoor", _mo_annoor);
			}
			myMo_annoor.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(myMo_annoor);
			SqlParameter myMo_serieor;
			if(_mo_serieor == null) {
				myMo_serieor = new SqlParameter("@mo_serieor", DBNull.Value);
			} else {
				myMo_serieor = new SqlParameter("@mo_serieor", _mo_serieor);
			}
			myMo_serieor.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_serieor);
			SqlParameter myMo_numordor;
			if(_mo_numordor == null) {
				myMo_numordor = new SqlParameter("@mo_numordor", DBNull.Value);
			} else {
				myMo_numordor = new SqlParameter("@mo_numordor", _mo_numordor);
			}
			myMo_numordor.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(myMo_numordor);
			SqlParameter myMo_rigaor;
			if(_mo_rigaor == null) {
				myMo_rigaor = new SqlParameter("@mo_rigaor", DBNull.Value);
			} else {
				myMo_rigaor = new SqlParameter("@mo_rigaor", _mo_rigaor);
			}
			myMo_rigaor.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(myMo_rigaor);
			SqlParameter myMo_prelist;
			if(_mo_prelist == null) {
				myMo_prelist = new SqlParameter("@mo_prelist", DBNull.Value);
			} else {
				myMo_prelist = new SqlParameter("@mo_prelist", _mo_prelist);
			}
			myMo_prelist.SqlDbType = SqlDbType.Decimal;
			cmd.Parameters.Add(myMo_prelist);
			SqlParameter myMo_codcfam;
			if(_mo_codcfam == null) {
				myMo_codcfam = new SqlParameter("@mo_codcfam", DBNull.Value);
			} else {
				myMo_codcfam = new SqlParameter("@mo_codcfam", _mo_codcfam);
			}
			myMo_codcfam.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_codcfam);
			SqlParameter myMo_commeca;
			if(_mo_commeca == null) {
				myMo_commeca = new SqlParameter("@mo_commeca", DBNull.Value);
			} else {
				myMo_commeca = new SqlParameter("@mo_commeca", _mo_commeca);
			}
			myMo_commeca.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(myMo_commeca);
			SqlParameter myMo_subcommeca;
			if(_mo_subcommeca == null) {
				myMo_subcommeca = new SqlParameter("@mo_subcommeca", DBNull.Value);
			} else {
				myMo_subcommeca = new SqlParameter("@mo_subcommeca", _mo_subcommeca);
			}
			myMo_subcommeca.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_subcommeca);
			SqlParameter myMo_valore;
			if(_mo_valore == null) {
				myMo_valore = new SqlParameter("@mo_valore", DBNull.Value);
			} else {
				myMo_valore = new SqlParameter("@mo_valore", _mo_valore);
			}
			myMo_valore.SqlDbType = SqlDbType.Decimal;
			cmd.Parameters.Add(myMo_valore);
			SqlParameter myMo_contocontr;
			if(_mo_contocontr == null) {
				myMo_contocontr = new SqlParameter("@mo_contocontr", DBNull.Value);
			} else {
				myMo_contocontr = new SqlParameter("@mo_contocontr", _mo_contocontr);
			}
			myMo_contocontr.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_contocontr);
			SqlParameter myMo_codcena;
			if(_mo_codcena == null) {
				myMo_codcena = new SqlParameter("@mo_codcena", DBNull.Value);
			} else {
				myMo_codcena = new SqlParameter("@mo_codcena", _mo_codcena);
			}
			myMo_codcena.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(myMo_codcena);
			SqlParameter myMo_desint;
			if(_mo_desint == null) {
				myMo_desint = new SqlParameter("@mo_desint", DBNull.Value);
			} else {
				myMo_desint = new SqlParameter("@mo_desint", _mo_desint);
			}
			myMo_desint.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_desint);
			SqlParameter myMo_codvuo;
System.Nullable<int> mo_codvuo_int; if (_mo_codvuo == null) mo_codvuo_int = null; else mo_codvuo_int=(int)_mo_codvuo;
			if(mo_codvuo_int == null) {
				myMo_codvuo = new SqlParameter("@mo_codvuo", DBNull.Value);
			} else {
				myMo_codvuo = new SqlParameter("@mo_codvuo", _mo_codvuo);
			}
			myMo_codvuo.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(myMo_codvuo);
			SqlParameter myMo_vprovv;
			if(_mo_vprovv == null) {
				myMo_vprovv = new SqlParameter("@mo_vprovv", DBNull.Value);
			} else {
				myMo_vprovv = new SqlParameter("@mo_vprovv", _mo_vprovv);
			}
			myMo_vprovv.SqlDbType = SqlDbType.Decimal;
			cmd.Parameters.Add(myMo_vprovv);
			SqlParameter myMo_vprovv2;
			if(_mo_vprovv2 == null) {
				myMo_vprovv2 = new SqlParameter("@mo_vprovv2", DBNull.Value);
			} else {
				myMo_vprovv2 = new SqlParameter("@mo_vprovv2", _mo_vprovv2);
			}
			myMo_vprovv2.SqlDbType = SqlDbType.Decimal;
			cmd.Parameters.Add(myMo_vprovv2);
			SqlParameter myMo_ump;
			if(_mo_ump == null) {
				myMo_ump = new SqlParameter("@mo_ump", DBNull.Value);
			} else {
				myMo_ump = new SqlParameter("@mo_ump", _mo_ump);
			}
			myMo_ump.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_ump);
			SqlParameter myMo_confermato;
			if(_mo_confermato == null) {
				myMo_confermato = new SqlParameter("@mo_confermato", DBNull.Value);
			} else {
				myMo_confermato = new SqlParameter("@mo_confermato", _mo_confermato);
			}
			myMo_confermato.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_confermato);
			SqlParameter myMo_lotto;
			if(_mo_lotto == null) {
				myMo_lotto = new SqlParameter("@mo_lotto", DBNull.Value);
			} else {
				myMo_lotto = new SqlParameter("@mo_lotto", _mo_lotto);
			}
			myMo_lotto.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(myMo_lotto);
			SqlParameter myMo_rilasciato;
			if(_mo_rilasciato == null) {
				myMo_rilasciato = new SqlParameter("@mo_rilasciato", DBNull.Value);
			} else {
				myMo_rilasciato = new SqlParameter("@mo_rilasciato", _mo_rilasciato);
			}
			myMo_rilasciato.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_rilasciato);
			SqlParameter myMo_aperto;
			if(_mo_aperto == null) {
				myMo_aperto = new SqlParameter("@mo_aperto", DBNull.Value);
			} else {
				myMo_aperto = new SqlParameter("@mo_aperto", _mo_aperto);
			}
			myMo_aperto.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_aperto);
			SqlParameter myMo_ricimp;
			if(_mo_ricimp == null) {
				myMo_ricimp = new SqlParameter("@mo_ricimp", DBNull.Value);
			} else {
				myMo_ricimp = new SqlParameter("@mo_ricimp", _mo_ricimp);
			}
			myMo_ricimp.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_ricimp);
			SqlParameter myMo_datconsor;
			if(_mo_datconsor == null) {
				myMo_datconsor = new SqlParameter("@mo_datconsor", DBNull.Value);
			} else {
				myMo_datconsor = new SqlParameter("@mo_datconsor", _mo_datconsor);
			}
			myMo_datconsor.SqlDbType = SqlDbType.DateTime;
			cmd.Parameters.Add(myMo_datconsor);
			SqlParameter myMo_codclie;
			if(_mo_codclie == null) {
				myMo_codclie = new SqlParameter("@mo_codclie", DBNull.Value);
			} else {
				myMo_codclie = new SqlParameter("@mo_codclie", _mo_codclie);
			}
			myMo_codclie.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(myMo_codclie);
			SqlParameter myMo_misura1;
			if(_mo_misura1 == null) {
				myMo_misura1 = new SqlParameter("@mo_misura1", DBNull.Value);
			} else {
				myMo_misura1 = new SqlParameter("@mo_misura1", _mo_misura1);
			}
			myMo_misura1.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_misura1);
			SqlParameter myMo_misura2;
			if(_mo_misura2 == null) {
				myMo_misura2 = new SqlParameter("@mo_misura2", DBNull.Value);
			} else {
				myMo_misura2 = new SqlParameter("@mo_misura2", _mo_misura2);
			}
			myMo_misura2.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_misura2);
			SqlParameter myMo_misura3;
			if(_mo_misura3 == null) {
				myMo_misura3 = new SqlParameter("@mo_misura3", DBNull.Value);
			} else {
				myMo_misura3 = new SqlParameter("@mo_misura3", _mo_misura3);
			}
			myMo_misura3.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_misura3);
			SqlParameter myMo_ultagg;
			if(_mo_ultagg == null) {
				myMo_ultagg = new SqlParameter("@mo_ultagg", DBNull.Value);
			} else {
				myMo_ultagg = new SqlParameter("@mo_ultagg", _mo_ultagg);
			}
			myMo_ultagg.SqlDbType = SqlDbType.DateTime;
			cmd.Parameters.Add(myMo_ultagg);
			SqlParameter myMo_perqta;
			if(_mo_perqta == null) {
				myMo_perqta = new SqlParameter("@mo_perqta", DBNull.Value);
			} else {
				myMo_perqta = new SqlParameter("@mo_perqta", _mo_perqta);
			}
			myMo_perqta.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_perqta);
			SqlParameter myMo_flkit;
			if(_mo_flkit == null) {
				myMo_flkit = new SqlParameter("@mo_flkit", DBNull.Value);
			} else {
				myMo_flkit = new SqlParameter("@mo_flkit", _mo_flkit);
			}
			myMo_flkit.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_flkit);
			SqlParameter myMo_ktriga;
			if(_mo_ktriga == null) {
				myMo_ktriga = new SqlParameter("@mo_ktriga", DBNull.Value);
			} else {
				myMo_ktriga = new SqlParameter("@mo_ktriga", _mo_ktriga);
			}
			myMo_ktriga.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(myMo_ktriga);
			SqlParameter myMo_prezivav;
			if(_mo_prezivav == null) {
				myMo_prezivav = new SqlParameter("@mo_prezivav", DBNull.Value);
			} else {
				myMo_prezivav = new SqlParameter("@mo_prezivav", _mo_prezivav);
			}
			myMo_prezivav.SqlDbType = SqlDbType.Decimal;
			cmd.Parameters.Add(myMo_prezivav);
			SqlParameter myMo_valorev;
			if(_mo_valorev == null) {
				myMo_valorev = new SqlParameter("@mo_valorev", DBNull.Value);
			} else {
				myMo_valorev = new SqlParameter("@mo_valorev", _mo_valorev);
			}
			myMo_valorev.SqlDbType = SqlDbType.Decimal;
			cmd.Parameters.Add(myMo_valorev);
			SqlParameter myMo_valoremm;
			if(_mo_valoremm == null) {
				myMo_valoremm = new SqlParameter("@mo_valoremm", DBNull.Value);
			} else {
				myMo_valoremm = new SqlParameter("@mo_valoremm", _mo_valoremm);
			}
			myMo_valoremm.SqlDbType = SqlDbType.Decimal;
			cmd.Parameters.Add(myMo_valoremm);
			SqlParameter myMo_scont4;
			if(_mo_scont4 == null) {
				myMo_scont4 = new SqlParameter("@mo_scont4", DBNull.Value);
			} else {
				myMo_scont4 = new SqlParameter("@mo_scont4", _mo_scont4);
			}
			myMo_scont4.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_scont4);
			SqlParameter myMo_scont5;
			if(_mo_scont5 == null) {
				myMo_scont5 = new SqlParameter("@mo_scont5", DBNull.Value);
			} else {
				myMo_scont5 = new SqlParameter("@mo_scont5", _mo_scont5);
			}
			myMo_scont5.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_scont5);
			SqlParameter myMo_scont6;
			if(_mo_scont6 == null) {
				myMo_scont6 = new SqlParameter("@mo_scont6", DBNull.Value);
			} else {
				myMo_scont6 = new SqlParameter("@mo_scont6", _mo_scont6);
			}
			myMo_scont6.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_scont6);
			SqlParameter myMo_oatipo;
			if(_mo_oatipo == null) {
				myMo_oatipo = new SqlParameter("@mo_oatipo", DBNull.Value);
			} else {
				myMo_oatipo = new SqlParameter("@mo_oatipo", _mo_oatipo);
			}
			myMo_oatipo.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_oatipo);
			SqlParameter myMo_oaanno;
System.Nullable<int> mo_oaanno_int; if (_mo_oaanno == null) mo_oaanno_int = null; else mo_oaanno_int=(int)_mo_oaanno;
			if(mo_oaanno_int == null) {
				myMo_oaanno = new SqlParameter("@mo_oaanno", DBNull.Value);
			} else {
				myMo_oaanno = new SqlParameter("@mo_oaanno", _mo_oaanno);
			}
			myMo_oaanno.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(myMo_oaanno);
			SqlParameter myMo_oaserie;
			if(_mo_oaserie == null) {
				myMo_oaserie = new SqlParameter("@mo_oaserie", DBNull.Value);
			} else {
				myMo_oaserie = new SqlParameter("@mo_oaserie", _mo_oaserie);
			}
			myMo_oaserie.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_oaserie);
			SqlParameter myMo_oanum;
			if(_mo_oanum == null) {
				myMo_oanum = new SqlParameter("@mo_oanum", DBNull.Value);
			} else {
				myMo_oanum = new SqlParameter("@mo_oanum", _mo_oanum);
			}
			myMo_oanum.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(myMo_oanum);
			SqlParameter myMo_oariga;
			if(_mo_oariga == null) {
				myMo_oariga = new SqlParameter("@mo_oariga", DBNull.Value);
			} else {
				myMo_oariga = new SqlParameter("@mo_oariga", _mo_oariga);
			}
			myMo_oariga.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(myMo_oariga);
			SqlParameter myMo_oaqtadis;
			if(_mo_oaqtadis == null) {
				myMo_oaqtadis = new SqlParameter("@mo_oaqtadis", DBNull.Value);
			} else {
				myMo_oaqtadis = new SqlParameter("@mo_oaqtadis", _mo_oaqtadis);
			}
			myMo_oaqtadis.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_oaqtadis);
			SqlParameter myMo_oacoldis;
			if(_mo_oacoldis == null) {
				myMo_oacoldis = new SqlParameter("@mo_oacoldis", DBNull.Value);
			} else {
				myMo_oacoldis = new SqlParameter("@mo_oacoldis", _mo_oacoldis);
			}
			myMo_oacoldis.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_oacoldis);
			SqlParameter myMo_oavaldis;
			if(_mo_oavaldis == null) {
				myMo_oavaldis = new SqlParameter("@mo_oavaldis", DBNull.Value);
			} else {
				myMo_oavaldis = new SqlParameter("@mo_oavaldis", _mo_oavaldis);
			}
			myMo_oavaldis.SqlDbType = SqlDbType.Decimal;
			cmd.Parameters.Add(myMo_oavaldis);
			SqlParameter myMo_oasalcon;
			if(_mo_oasalcon == null) {
				myMo_oasalcon = new SqlParameter("@mo_oasalcon", DBNull.Value);
			} else {
				myMo_oasalcon = new SqlParameter("@mo_oasalcon", _mo_oasalcon);
			}
			myMo_oasalcon.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_oasalcon);
			SqlParameter myMo_flelab;
			if(_mo_flelab == null) {
				myMo_flelab = new SqlParameter("@mo_flelab", DBNull.Value);
			} else {
				myMo_flelab = new SqlParameter("@mo_flelab", _mo_flelab);
			}
			myMo_flelab.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_flelab);
			SqlParameter myMo_flcom;
			if(_mo_flcom == null) {
				myMo_flcom = new SqlParameter("@mo_flcom", DBNull.Value);
			} else {
				myMo_flcom = new SqlParameter("@mo_flcom", _mo_flcom);
			}
			myMo_flcom.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_flcom);
			SqlParameter myMo_flprznet;
			if(_mo_flprznet == null) {
				myMo_flprznet = new SqlParameter("@mo_flprznet", DBNull.Value);
			} else {
				myMo_flprznet = new SqlParameter("@mo_flprznet", _mo_flprznet);
			}
			myMo_flprznet.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_flprznet);
			SqlParameter myMo_flforf;
			if(_mo_flforf == null) {
				myMo_flforf = new SqlParameter("@mo_flforf", DBNull.Value);
			} else {
				myMo_flforf = new SqlParameter("@mo_flforf", _mo_flforf);
			}
			myMo_flforf.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_flforf);
			SqlParameter myMo_matric;
			if(_mo_matric == null) {
				myMo_matric = new SqlParameter("@mo_matric", DBNull.Value);
			} else {
				myMo_matric = new SqlParameter("@mo_matric", _mo_matric);
			}
			myMo_matric.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_matric);
			SqlParameter myMo_verdb;
System.Nullable<int> mo_verdb_int; if (_mo_verdb == null) mo_verdb_int = null; else mo_verdb_int=(int)_mo_verdb;
			if(mo_verdb_int == null) {
				myMo_verdb = new SqlParameter("@mo_verdb", DBNull.Value);
			} else {
				myMo_verdb = new SqlParameter("@mo_verdb", _mo_verdb);
			}
			myMo_verdb.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(myMo_verdb);
			SqlParameter myMo_umprz;
			if(_mo_umprz == null) {
				myMo_umprz = new SqlParameter("@mo_umprz", DBNull.Value);
			} else {
				myMo_umprz = new SqlParameter("@mo_umprz", _mo_umprz);
			}
			myMo_umprz.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_umprz);
			SqlParameter myMo_qtap;
			if(_mo_qtap == null) {
				myMo_qtap = new SqlParameter("@mo_qtap", DBNull.Value);
			} else {
				myMo_qtap = new SqlParameter("@mo_qtap", _mo_qtap);
			}
			myMo_qtap.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_qtap);
			SqlParameter myMo_qtapeva;
			if(_mo_qtapeva == null) {
				myMo_qtapeva = new SqlParameter("@mo_qtapeva", DBNull.Value);
			} else {
				myMo_qtapeva = new SqlParameter("@mo_qtapeva", _mo_qtapeva);
			}
			myMo_qtapeva.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_qtapeva);
			SqlParameter myMo_qtappre;
			if(_mo_qtappre == null) {
				myMo_qtappre = new SqlParameter("@mo_qtappre", DBNull.Value);
			} else {
				myMo_qtappre = new SqlParameter("@mo_qtappre", _mo_qtappre);
			}
			myMo_qtappre.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_qtappre);
			SqlParameter myMo_przp;
			if(_mo_przp == null) {
				myMo_przp = new SqlParameter("@mo_przp", DBNull.Value);
			} else {
				myMo_przp = new SqlParameter("@mo_przp", _mo_przp);
			}
			myMo_przp.SqlDbType = SqlDbType.Decimal;
			cmd.Parameters.Add(myMo_przp);
			SqlParameter myMo_przpval;
			if(_mo_przpval == null) {
				myMo_przpval = new SqlParameter("@mo_przpval", DBNull.Value);
			} else {
				myMo_przpval = new SqlParameter("@mo_przpval", _mo_przpval);
			}
			myMo_przpval.SqlDbType = SqlDbType.Decimal;
			cmd.Parameters.Add(myMo_przpval);
			SqlParameter myMo_przpiva;
			if(_mo_przpiva == null) {
				myMo_przpiva = new SqlParameter("@mo_przpiva", DBNull.Value);
			} else {
				myMo_przpiva = new SqlParameter("@mo_przpiva", _mo_przpiva);
			}
			myMo_przpiva.SqlDbType = SqlDbType.Decimal;
			cmd.Parameters.Add(myMo_przpiva);
			SqlParameter myMo_oaqtapdis;
			if(_mo_oaqtapdis == null) {
				myMo_oaqtapdis = new SqlParameter("@mo_oaqtapdis", DBNull.Value);
			} else {
				myMo_oaqtapdis = new SqlParameter("@mo_oaqtapdis", _mo_oaqtapdis);
			}
			myMo_oaqtapdis.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_oaqtapdis);
			SqlParameter myMo_fase;
System.Nullable<int> mo_fase_int; if (_mo_fase == null) mo_fase_int = null; else mo_fase_int=(int)_mo_fase;
			if(mo_fase_int == null) {
				myMo_fase = new SqlParameter("@mo_fase", DBNull.Value);
			} else {
				myMo_fase = new SqlParameter("@mo_fase", _mo_fase);
			}
			myMo_fase.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(myMo_fase);
			SqlParameter myMo_codlavo;
System.Nullable<int> mo_codlavo_int; if (_mo_codlavo == null) mo_codlavo_int = null; else mo_codlavo_int=(int)_mo_codlavo;
			if(mo_codlavo_int == null) {
				myMo_codlavo = new SqlParameter("@mo_codlavo", DBNull.Value);
			} else {
				myMo_codlavo = new SqlParameter("@mo_codlavo", _mo_codlavo);
			}
			myMo_codlavo.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(myMo_codlavo);
			SqlParameter myMo_pmtaskid;
			if(_mo_pmtaskid == null) {
				myMo_pmtaskid = new SqlParameter("@mo_pmtaskid", DBNull.Value);
			} else {
				myMo_pmtaskid = new SqlParameter("@mo_pmtaskid", _mo_pmtaskid);
			}
			myMo_pmtaskid.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(myMo_pmtaskid);
			SqlParameter myMo_pmsalcon;
			if(_mo_pmsalcon == null) {
				myMo_pmsalcon = new SqlParameter("@mo_pmsalcon", DBNull.Value);
			} else {
				myMo_pmsalcon = new SqlParameter("@mo_pmsalcon", _mo_pmsalcon);
			}
			myMo_pmsalcon.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_pmsalcon);
			SqlParameter myMo_pmqtadis;
			if(_mo_pmqtadis == null) {
				myMo_pmqtadis = new SqlParameter("@mo_pmqtadis", DBNull.Value);
			} else {
				myMo_pmqtadis = new SqlParameter("@mo_pmqtadis", _mo_pmqtadis);
			}
			myMo_pmqtadis.SqlDbType = SqlDbType.Float;
			cmd.Parameters.Add(myMo_pmqtadis);
			SqlParameter myMo_pmvaldis;
			if(_mo_pmvaldis == null) {
				myMo_pmvaldis = new SqlParameter("@mo_pmvaldis", DBNull.Value);
			} else {
				myMo_pmvaldis = new SqlParameter("@mo_pmvaldis", _mo_pmvaldis);
			}
			myMo_pmvaldis.SqlDbType = SqlDbType.Decimal;
			cmd.Parameters.Add(myMo_pmvaldis);
			SqlParameter myMo_oqtipo;
			if(_mo_oqtipo == null) {
				myMo_oqtipo = new SqlParameter("@mo_oqtipo", DBNull.Value);
			} else {
				myMo_oqtipo = new SqlParameter("@mo_oqtipo", _mo_oqtipo);
			}
			myMo_oqtipo.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_oqtipo);
			SqlParameter myMo_oqanno;
System.Nullable<int> mo_oqanno_int; if (_mo_oqanno == null) mo_oqanno_int = null; else mo_oqanno_int=(int)_mo_oqanno;
			if(mo_oqanno_int == null) {
				myMo_oqanno = new SqlParameter("@mo_oqanno", DBNull.Value);
			} else {
				myMo_oqanno = new SqlParameter("@mo_oqanno", _mo_oqanno);
			}
			myMo_oqanno.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(myMo_oqanno);
			SqlParameter myMo_oqserie;
			if(_mo_oqserie == null) {
				myMo_oqserie = new SqlParameter("@mo_oqserie", DBNull.Value);
			} else {
				myMo_oqserie = new SqlParameter("@mo_oqserie", _mo_oqserie);
			}
			myMo_oqserie.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_oqserie);
			SqlParameter myMo_oqnum;
			if(_mo_oqnum == null) {
				myMo_oqnum = new SqlParameter("@mo_oqnum", DBNull.Value);
			} else {
				myMo_oqnum = new SqlParameter("@mo_oqnum", _mo_oqnum);
			}
			myMo_oqnum.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(myMo_oqnum);
			SqlParameter myMo_oqriga;
			if(_mo_oqriga == null) {
				myMo_oqriga = new SqlParameter("@mo_oqriga", DBNull.Value);
			} else {
				myMo_oqriga = new SqlParameter("@mo_oqriga", _mo_oqriga);
			}
			myMo_oqriga.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(myMo_oqriga);
			SqlParameter myMo_oqsalcon;
			if(_mo_oqsalcon == null) {
				myMo_oqsalcon = new SqlParameter("@mo_oqsalcon", DBNull.Value);
			} else {
				myMo_oqsalcon = new SqlParameter("@mo_oqsalcon", _mo_oqsalcon);
			}
			myMo_oqsalcon.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_oqsalcon);
			SqlParameter myMo_ubicaz;
			if(_mo_ubicaz == null) {
				myMo_ubicaz = new SqlParameter("@mo_ubicaz", DBNull.Value);
			} else {
				myMo_ubicaz = new SqlParameter("@mo_ubicaz", _mo_ubicaz);
			}
			myMo_ubicaz.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_ubicaz);
			SqlParameter myMo_codpf;
			if(_mo_codpf == null) {
				myMo_codpf = new SqlParameter("@mo_codpf", DBNull.Value);
			} else {
				myMo_codpf = new SqlParameter("@mo_codpf", _mo_codpf);
			}
			myMo_codpf.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_codpf);
			SqlParameter myMo_dtvaldb;
			if(_mo_dtvaldb == null) {
				myMo_dtvaldb = new SqlParameter("@mo_dtvaldb", DBNull.Value);
			} else {
				myMo_dtvaldb = new SqlParameter("@mo_dtvaldb", _mo_dtvaldb);
			}
			myMo_dtvaldb.SqlDbType = SqlDbType.DateTime;
			cmd.Parameters.Add(myMo_dtvaldb);
			SqlParameter myMo_oqvers;
			if(_mo_oqvers == null) {
				myMo_oqvers = new SqlParameter("@mo_oqvers", DBNull.Value);
			} else {
				myMo_oqvers = new SqlParameter("@mo_oqvers", _mo_oqvers);
			}
			myMo_oqvers.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(myMo_oqvers);
			SqlParameter myMo_codtpro;
System.Nullable<int> mo_codtpro_int; if (_mo_codtpro == null) mo_codtpro_int = null; else mo_codtpro_int=(int)_mo_codtpro;
			if(mo_codtpro_int == null) {
				myMo_codtpro = new SqlParameter("@mo_codtpro", DBNull.Value);
			} else {
				myMo_codtpro = new SqlParameter("@mo_codtpro", _mo_codtpro);
			}
			myMo_codtpro.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(myMo_codtpro);
			SqlParameter myMo_autoriz;
			if(_mo_autoriz == null) {
				myMo_autoriz = new SqlParameter("@mo_autoriz", DBNull.Value);
			} else {
				myMo_autoriz = new SqlParameter("@mo_autoriz", _mo_autoriz);
			}
			myMo_autoriz.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_autoriz);
			SqlParameter myMo_datini;
			if(_mo_datini == null) {
				myMo_datini = new SqlParameter("@mo_datini", DBNull.Value);
			} else {
				myMo_datini = new SqlParameter("@mo_datini", _mo_datini);
			}
			myMo_datini.SqlDbType = SqlDbType.DateTime;
			cmd.Parameters.Add(myMo_datini);
			SqlParameter myMo_datfin;
			if(_mo_datfin == null) {
				myMo_datfin = new SqlParameter("@mo_datfin", DBNull.Value);
			} else {
				myMo_datfin = new SqlParameter("@mo_datfin", _mo_datfin);
			}
			myMo_datfin.SqlDbType = SqlDbType.DateTime;
			cmd.Parameters.Add(myMo_datfin);
			SqlParameter myMo_tctaglia;
			if(_mo_tctaglia == null) {
				myMo_tctaglia = new SqlParameter("@mo_tctaglia", DBNull.Value);
			} else {
				myMo_tctaglia = new SqlParameter("@mo_tctaglia", _mo_tctaglia);
			}
			myMo_tctaglia.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_tctaglia);
			SqlParameter myMo_tcindtagl;
System.Nullable<int> mo_tcindtagl_int; if (_mo_tcindtagl == null) mo_tcindtagl_int = null; else mo_tcindtagl_int=(int)_mo_tcindtagl;
			if(mo_tcindtagl_int == null) {
				myMo_tcindtagl = new SqlParameter("@mo_tcindtagl", DBNull.Value);
			} else {
				myMo_tcindtagl = new SqlParameter("@mo_tcindtagl", _mo_tcindtagl);
			}
			myMo_tcindtagl.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(myMo_tcindtagl);
		}
		
		/// <summary>
        /// Esegue il comando di insert della classe movord
        /// </summary>
        public SqlCommand GetInsertCommand()
        {
			/* Verifico che i campi stringa non superino la dimensione massima */
Verifica();
			// Verifica has already run, so an overlong string throws before this command exists.
			// The command has no connection: Insert passes it to BranotorSql.ExecuteNonQuery, and
			// any other caller must attach a connection itself.
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// The column and parameter lists follow the order of AddParameters and of the Columns
			// struct. A new column has to be added to the fields, GetByReaderRow, AddParameters,
			// both statements and Columns together.
			cmd.CommandText = "INSERT INTO movord(codditt, mo_tipork, mo_anno, mo_serie, mo_numord, mo_riga, mo_codart, mo_datcons, mo_magaz, mo_magaz2, mo_unmis, mo_descr, mo_colli, mo_coleva, mo_quant, mo_quaeva, mo_flevas, mo_colpre, mo_quapre, mo_flevapre, mo_prezzo, mo_scont1, mo_scont2, mo_scont3, mo_provv, mo_codiva, mo_preziva, mo_prezvalc, mo_commen, mo_note, mo_controp, mo_stasino, mo_provv2, mo_tiporkor, mo_annoor, mo_serieor, mo_numordor, mo_rigaor, mo_prelist, mo_codcfam, mo_commeca, mo_subcommeca, mo_valore, mo_contocontr, mo_codcena, mo_desint, mo_codvuo, mo_vprovv, mo_vprovv2, mo_ump, mo_confermato, mo_lotto, mo_rilasciato, mo_aperto, mo_ricimp, mo_datconsor, mo_codclie, mo_misura1, mo_misura2, mo_misura3, mo_ultagg, mo_perqta, mo_flkit, mo_ktriga, mo_prezivav, mo_valorev, mo_valoremm, mo_scont4, mo_scont5, mo_scont6, mo_oatipo, mo_oaanno, mo_oaserie, mo_oanum, mo_oariga, mo_oaqtadis, mo_oacoldis, mo_oavaldis, mo_oasalcon, mo_flelab, mo_flcom, mo_flprznet, mo_flforf, mo_matric, mo_verdb, mo_umprz, mo_qtap, mo_qtapeva, mo_qtappre, mo_przp, mo_przpval, mo_przpiva, mo_oaqtapdis, mo_fase, mo_codlavo, mo_pmtaskid, mo_pmsalcon, mo_pmqtadis, mo_pmvaldis, mo_oqtipo, mo_oqanno, mo_oqserie, mo_oqnum, mo_oqriga, mo_oqsalcon, mo_ubicaz, mo_codpf, mo_dtvaldb, mo_oqvers, mo_codtpro, mo_autoriz, mo_datini, mo_datfin, mo_tctaglia, mo_tcindtagl) VALUES (@codditt, @mo_tipork, @mo_anno, @mo_serie, @mo_numord, @mo_riga, @mo_codart, @mo_datcons, @mo_magaz, @mo_magaz2, @mo_unmis, @mo_descr, @mo_colli, @mo_coleva, @mo_quant, @mo_quaeva, @mo_flevas, @mo_colpre, @mo_quapre, @mo_flevapre, @mo_prezzo, @mo_scont1, @mo_scont2, @mo_scont3, @mo_provv, @mo_codiva, @mo_preziva, @mo_prezvalc, @mo_commen, @mo_note, @mo_controp, @mo_stasino, @mo_provv2, @mo_tiporkor, @mo_annoor, @mo_serieor, @mo_numordor, @mo_rigaor, @mo_prelist, @mo_codcfam, @mo_commeca, @mo_subcommeca, @mo_valore, @mo_contocontr, @mo_codcena, @mo_desint, @mo_codvuo, @mo_vprovv, @mo_vprovv2, @mo_ump, @mo_confermato, @mo_lotto, @mo_rilasciato, @mo_aperto, @mo_ricimp, @mo_datconsor, @mo_codclie, @mo_misura1, @mo_misura2, @mo_misura3, @mo_ultagg, @mo_perqta, @mo_flkit, @mo_ktriga, @mo_prezivav, @mo_valorev, @mo_valoremm, @mo_scont4, @mo_scont5, @mo_scont6, @mo_oatipo, @mo_oaanno, @mo_oaserie, @mo_oanum, @mo_oariga, @mo_oaqtadis, @mo_oacoldis, @mo_oavaldis, @mo_oasalcon, @mo_flelab, @mo_flcom, @mo_flprznet, @mo_flforf, @mo_matric, @mo_verdb, @mo_umprz, @mo_qtap, @mo_qtapeva, @mo_qtappre, @mo_przp, @mo_przpval, @mo_przpiva, @mo_oaqtapdis, @mo_fase, @mo_codlavo, @mo_pmtaskid, @mo_pmsalcon, @mo_pmqtadis, @mo_pmvaldis, @mo_oqtipo, @mo_oqanno, @mo_oqserie, @mo_oqnum, @mo_oqriga, @mo_oqsalcon, @mo_ubicaz, @mo_codpf, @mo_dtvaldb, @mo_oqvers, @mo_codtpro, @mo_autoriz, @mo_datini, @mo_datfin, @mo_tctaglia, @mo_tcindtagl)";
            return cmd;
		}

		/// <summary>
        /// Esegue il salvataggio su db della classe movord
        /// </summary>
        public int Insert()
        {
			// Returns the affected row count from BranotorSql. IsNew is not changed here, so
			// calling Save again on the same instance repeats the INSERT.
			SqlCommand cmd = GetInsertCommand();
			return BranotorSql.ExecuteNonQuery(cmd);
		}
		
		
         /// <summary>
        /// Esegue il comando di update della classe movord
        /// </summary>
        public SqlCommand GetUpdateCommand()
        {
            /* Verifico che i campi stringa non superino la dimensione massima */
Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// SET covers every column except the six key fields, which appear only in WHERE. All
			// other columns are overwritten from this object, so an object built with new and then
			// marked IsNew = false writes constructor defaults into the row for every field it did
			// not assign.
			cmd.CommandText = "UPDATE movord SET mo_codart = @mo_codart,mo_datcons = @mo_datcons,mo_magaz = @mo_magaz,mo_magaz2 = @mo_magaz2,mo_unmis = @mo_unmis,mo_descr = @mo_descr,mo_colli = @mo_colli,mo_coleva = @mo_coleva,mo_quant = @mo_quant,mo_quaeva = @mo_quaeva,mo_flevas = @mo_flevas,mo_colpre = @mo_colpre,mo_quapre = @mo_quapre,mo_flevapre = @mo_flevapre,mo_prezzo = @mo_prezzo,mo_scont1 = @mo_scont1,mo_scont2 = @mo_scont2,mo_scont3 = @mo_scont3,mo_provv = @mo_provv,mo_codiva = @mo_codiva,mo_preziva = @mo_preziva,mo_prezvalc = @mo_prezvalc,mo_commen = @mo_commen,mo_note = @mo_note,mo_controp = @mo_controp,mo_stasino = @mo_stasino,mo_provv2 = @mo_provv2,mo_tiporkor = @mo_tiporkor,mo_annoor = @mo_annoor,mo_serieor = @mo_serieor,mo_numordor = @mo_numordor,mo_rigaor = @mo_rigaor,mo_prelist = @mo_prelist,mo_codcfam = @mo_codcfam,mo_commeca = @mo_commeca,mo_subcommeca = @mo_subcommeca,mo_valore = @mo_valore,mo_contocontr = @mo_contocontr,mo_codcena = @mo_codcena,mo_desint = @mo_desint,mo_codvuo = @mo_codvuo,mo_vprovv = @mo_vprovv,mo_vprovv2 = @mo_vprovv2,mo_ump = @mo_ump,mo_confermato = @mo_confermato,mo_lotto = @mo_lotto,mo_rilasciato = @mo_rilasciato,mo_aperto = @mo_aperto,mo_ricimp = @mo_ricimp,mo_datconsor = @mo_datconsor,mo_codclie = @mo_codclie,mo_misura1 = @mo_misura1,mo_misura2 = @mo_misura2,mo_misura3 = @mo_misura3,mo_ultagg = @mo_ultagg,mo_perqta = @mo_perqta,mo_flkit = @mo_flkit,mo_ktriga = @mo_ktriga,mo_prezivav = @mo_prezivav,mo_valorev = @mo_valorev,mo_valoremm = @mo_valoremm,mo_scont4 = @mo_scont4,mo_scont5 = @mo_scont5,mo_scont6 = @mo_scont6,mo_oatipo = @mo_oatipo,mo_oaanno = @mo_oaanno,mo_oaserie = @mo_oaserie,mo_oanum = @mo_oanum,mo_oariga = @mo_oariga,mo_oaqtadis = @mo_oaqtadis,mo_oacoldis = @mo_oacoldis,mo_oavaldis = @mo_oavaldis,mo_oasalcon = @mo_oasalcon,mo_flelab = @mo_flelab,mo_flcom = @mo_flcom,mo_flprznet = @mo_flprznet,mo_flforf = @mo_flforf,mo_matric = @mo_matric,mo_verdb = @mo_verdb,mo_umprz = @mo_umprz,mo_qtap = @mo_qtap,mo_qtapeva = @mo_qtapeva,mo_qtappre = @mo_qtappre,mo_przp = @mo_przp,mo_przpval = @mo_przpval,mo_przpiva = @mo_przpiva,mo_oaqtapdis = @mo_oaqtapdis,mo_fase = @mo_fase,mo_codlavo = @mo_codlavo,mo_pmtaskid = @mo_pmtaskid,mo_pmsalcon = @mo_pmsalcon,mo_pmqtadis = @mo_pmqtadis,mo_pmvaldis = @mo_pmvaldis,mo_oqtipo = @mo_oqtipo,mo_oqanno = @mo_oqanno,mo_oqserie = @mo_oqserie,mo_oqnum = @mo_oqnum,mo_oqriga = @mo_oqriga,mo_oqsalcon = @mo_oqsalcon,mo_ubicaz = @mo_ubicaz,mo_codpf = @mo_codpf,mo_dtvaldb = @mo_dtvaldb,mo_oqvers = @mo_oqvers,mo_codtpro = @mo_codtpro,mo_autoriz = @mo_autoriz,mo_datini = @mo_datini,mo_datfin = @mo_datfin,mo_tctaglia = @mo_tctaglia,mo_tcindtagl = @mo_tcindtagl WHERE codditt = @codditt AND mo_tipork = @mo_tipork AND mo_anno = @mo_anno AND mo_serie = @mo_serie AND mo_numord = @mo_numord AND mo_riga = @mo_riga";
			return cmd;
		}

		
        /// <summary>
        /// Esegue il salvataggio su db della classe movord
        /// </summary>
        public int Update()
        {
			SqlCommand cmd = GetUpdateCommand();
			// Returns the affected row count; 0 means no row matched the key.
			return BranotorSql.ExecuteNonQuery(cmd);
		}

		/// <summary>
        /// Esegue il comando di delete della classe movord
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
			// Binds only the six key parameters, with the same types as AddParameters. Verifica is
			// not run, because no string is written.
			SqlCommand cmd = new SqlCommand();
			SqlParameter myCodditt;
			if(_codditt == null) {
				myCodditt = new SqlParameter("@codditt", DBNull.Value);
			} else {
				myCodditt = new SqlParameter("@codditt", _codditt);
			}
			myCodditt.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myCodditt);
			SqlParameter myMo_tipork;
			if(_mo_tipork == null) {
				myMo_tipork = new SqlParameter("@mo_tipork", DBNull.Value);
			} else {
				myMo_tipork = new SqlParameter("@mo_tipork", _mo_tipork);
			}
			myMo_tipork.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_tipork);
			SqlParameter myMo_anno;
System.Nullable<int> mo_anno_int; if (_mo_anno == null) mo_anno_int = null; else mo_anno_int=(int)_mo_anno;
			if(mo_anno_int == null) {
				myMo_anno = new SqlParameter("@mo_anno", DBNull.Value);
			} else {
				myMo_anno = new SqlParameter("@mo_anno", _mo_anno);
			}
			myMo_anno.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(myMo_anno);
			SqlParameter myMo_serie;
			if(_mo_serie == null) {
				myMo_serie = new SqlParameter("@mo_serie", DBNull.Value);
			} else {
				myMo_serie = new SqlParameter("@mo_serie", _mo_serie);
			}
			myMo_serie.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(myMo_serie);
			SqlParameter myMo_numord;
			if(_mo_numord == null) {
				myMo_numord = new SqlParameter("@mo_numord", DBNull.Value);
			} else {
				myMo_numord = new SqlParameter("@mo_numord", _mo_numord);
			}
			myMo_numord.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(myMo_numord);
			SqlParameter myMo_riga;
			if(_mo_riga == null) {
				myMo_riga = new SqlParameter("@mo_riga", DBNull.Value);
			} else {
				myMo_riga = new SqlParameter("@mo_riga", _mo_riga);
			}
			myMo_riga.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(myMo_riga);
			// T-SQL accepts DELETE without FROM. A null key part becomes DBNull, and an equality
			// with NULL matches nothing, so the delete then removes no row.
			cmd.CommandText = "DELETE movord WHERE codditt = @codditt AND mo_tipork = @mo_tipork AND mo_anno = @mo_anno AND mo_serie = @mo_serie AND mo_numord = @mo_numord AND mo_riga = @mo_riga";
			return cmd;		
		}

		/// <summary>
        /// Esegue la cancellazione su db della classe movord
        /// </summary>
        public int Delete()
        {
			SqlCommand cmd = GetDeleteCommand();
			// Returns the number of deleted rows reported by BranotorSql.ExecuteNonQuery.
			return BranotorSql.ExecuteNonQuery(cmd);
		}
/// <summary>
/// Update se IsNew=false, Insert se IsNew=true;
/// </summary>
public void Save() {
// The row count returned by Insert or Update is discarded here.
if (IsNew) Insert(); else Update();
}

/// <summary>
/// GetUpdateCommand se IsNew=false, GetInsertCommand se IsNew=true;
/// </summary>
public SqlCommand GetSaveCommand()
{
// Returns a command that has not been run and has no connection; the caller supplies the
// connection and any transaction.
if (IsNew ) return GetInsertCommand(); else return GetUpdateCommand();
}
		
		/// <summary>
        /// Verifica la correttezza delle stringhe prima di inserire/aggiornare su db
        /// </summary>
		private void Verifica()
        {
            // Checks every string field except mo_note against the limits that GetLength reports.
            // Null and empty strings are skipped, and the first overlong field throws with its
            // name and limit in the message.
            if (!string.IsNullOrEmpty(_codditt))
            if(_codditt.Length > 12) 
            throw new Exception("Campo codditt: la lunghezza eccede i 12 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_tipork))
            if(_mo_tipork.Length > 1) 
            throw new Exception("Campo mo_tipork: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_serie))
            if(_mo_serie.Length > 1) 
            throw new Exception("Campo mo_serie: la lunghezza eccede i 1 caratteri consentiti");
            // Example: a 19-character article code throws here, before any parameter is built.
            if (!string.IsNullOrEmpty(_mo_codart))
            if(_mo_codart.Length > 18) 
            throw new Exception("Campo mo_codart: la lunghezza eccede i 18 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_unmis))
            if(_mo_unmis.Length > 3) 
            throw new Exception("Campo mo_unmis: la lunghezza eccede i 3 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_descr))
            if(_mo_descr.Length > 40) 
            throw new Exception("Campo mo_descr: la lunghezza eccede i 40 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_flevas))
            if(_mo_flevas.Length > 1) 
            throw new Exception("Campo mo_flevas: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_flevapre))
            if(_mo_flevapre.Length > 1) 
            throw new Exception("Campo mo_flevapre: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_stasino))
            if(_mo_stasino.Length > 1) 
            throw new Exception("Campo mo_stasino: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_tiporkor))
            if(_mo_tiporkor.Length > 1) 
            throw new Exception("Campo mo_tiporkor: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_serieor))
            if(_mo_serieor.Length > 1) 
            throw new Exception("Campo mo_serieor: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_codcfam))
            if(_mo_codcfam.Length > 4) 
            throw new Exception("Campo mo_codcfam: la lunghezza eccede i 4 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_subcommeca))
            if(_mo_subcommeca.Length > 2) 
            throw new Exception("Campo mo_subcommeca: la lunghezza eccede i 2 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_desint))
            if(_mo_desint.Length > 40) 
            throw new Exception("Campo mo_desint: la lunghezza eccede i 40 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_ump))
            if(_mo_ump.Length > 3) 
            throw new Exception("Campo mo_ump: la lunghezza eccede i 3 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_confermato))
            if(_mo_confermato.Length > 1) 
            throw new Exception("Campo mo_confermato: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_rilasciato))
            if(_mo_rilasciato.Length > 1) 
            throw new Exception("Campo mo_rilasciato: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_aperto))
            if(_mo_aperto.Length > 1) 
            throw new Exception("Campo mo_aperto: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_ricimp))
            if(_mo_ricimp.Length > 1) 
            throw new Exception("Campo mo_ricimp: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_flkit))
            if(_mo_flkit.Length > 1) 
            throw new Exception("Campo mo_flkit: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_oatipo))
            if(_mo_oatipo.Length > 1) 
            throw new Exception("Campo mo_oatipo: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_oaserie))
            if(_mo_oaserie.Length > 1) 
            throw new Exception("Campo mo_oaserie: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_oasalcon))
            if(_mo_oasalcon.Length > 1) 
            throw new Exception("Campo mo_oasalcon: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_flelab))
            if(_mo_flelab.Length > 1) 
            throw new Exception("Campo mo_flelab: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_flcom))
            if(_mo_flcom.Length > 1) 
            throw new Exception("Campo mo_flcom: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_flprznet))
            if(_mo_flprznet.Length > 1) 
            throw new Exception("Campo mo_flprznet: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_flforf))
            if(_mo_flforf.Length > 1) 
            throw new Exception("Campo mo_flforf: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_matric))
            if(_mo_matric.Length > 30) 
            throw new Exception("Campo mo_matric: la lunghezza eccede i 30 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_umprz))
            if(_mo_umprz.Length > 3) 
            throw new Exception("Campo mo_umprz: la lunghezza eccede i 3 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_pmsalcon))
            if(_mo_pmsalcon.Length > 1) 
            throw new Exception("Campo mo_pmsalcon: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_oqtipo))
            if(_mo_oqtipo.Length > 1) 
            throw new Exception("Campo mo_oqtipo: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_oqserie))
            if(_mo_oqserie.Length > 1) 
            throw new Exception("Campo mo_oqserie: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_oqsalcon))
            if(_mo_oqsalcon.Length > 1) 
            throw new Exception("Campo mo_oqsalcon: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_ubicaz))
            if(_mo_ubicaz.Length > 18) 
            throw new Exception("Campo mo_ubicaz: la lunghezza eccede i 18 caratteri consentiti");
            // Same limit as mo_codart and mo_ubicaz, 18 characters.
            if (!string.IsNullOrEmpty(_mo_codpf))
            if(_mo_codpf.Length > 18) 
            throw new Exception("Campo mo_codpf: la lunghezza eccede i 18 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_autoriz))
            if(_mo_autoriz.Length > 1) 
            throw new Exception("Campo mo_autoriz: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_mo_tctaglia))
            if(_mo_tctaglia.Length > 5) 
            throw new Exception("Campo mo_tctaglia: la lunghezza eccede i 5 caratteri consentiti");
			}
		
///<summary>
/// Ritorna la lunghezza massima ammessa per un campo stringa. Se il nome del campo non riconosciuto, ritorna -1.
///</summary>		
		public static int GetLength(string campo)
		{
			// Uses a case-sensitive exact match on the column name. Numeric and date columns,
			// mo_note and unknown names all return -1. The limits must stay in step with Verifica,
			// which hard-codes the same values.
			if(campo == "codditt") {
				return 12;
		 }else if (campo == "mo_tipork") {
				return 1;
		 }else if (campo == "mo_serie") {
				return 1;
		 }else if (campo == "mo_codart") {
				return 18;
		 }else if (campo == "mo_unmis") {
				return 3;
		 }else if (campo == "mo_descr") {
				return 40;
		 }else if (campo == "mo_flevas") {
				return 1;
		 }else if (campo == "mo_flevapre") {
				return 1;
		 }else if (campo == "mo_stasino") {
				return 1;
		 }else if (campo == "mo_tiporkor") {
				return 1;
		 }else if (campo == "mo_serieor") {
				return 1;
		 }else if (campo == "mo_codcfam") {
				return 4;
		 }else if (campo == "mo_subcommeca") {
				return 2;
		 }else if (campo == "mo_desint") {
				return 40;
		 }else if (campo == "mo_ump") {
				return 3;
		 }else if (campo == "mo_confermato") {
				return 1;
		 }else if (campo == "mo_rilasciato") {
				return 1;
		 }else if (campo == "mo_aperto") {
				return 1;
		 }else if (campo == "mo_ricimp") {
				return 1;
		 }else if (campo == "mo_flkit") {
				return 1;
		 }else if (campo == "mo_oatipo") {
				return 1;
		 }else if (campo == "mo_oaserie") {
				return 1;
		 }else if (campo == "mo_oasalcon") {
				return 1;
		 }else if (campo == "mo_flelab") {
				return 1;
		 }else if (campo == "mo_flcom") {
				return 1;
		 }else if (campo == "mo_flprznet") {
				return 1;
		 }else if (campo == "mo_flforf") {
				return 1;
		 }else if (campo == "mo_matric") {
				return 30;
		 }else if (campo == "mo_umprz") {
				return 3;
		 }else if (campo == "mo_pmsalcon") {
				return 1;
		 }else if (campo == "mo_oqtipo") {
				return 1;
		 }else if (campo == "mo_oqserie") {
				return 1;
		 }else if (campo == "mo_oqsalcon") {
				return 1;
		 }else if (campo == "mo_ubicaz") {
				return 18;
		 }else if (campo == "mo_codpf") {
				return 18;
		 }else if (campo == "mo_autoriz") {
				return 1;
		 }else if (campo == "mo_tctaglia") {
				return 5;
			} else	return -1;
		}

/// <summary>
/// Ritorna un oggetto movord a partire dalla chiave primaria usando un db alternativo
/// </summary>
public static movord GetByPk(Object par_codditt, Object par_mo_tipork, Object par_mo_anno, Object par_mo_serie, Object par_mo_numord, Object par_mo_riga, string idDb)
{
	// Same filter as the other GetByPk, but the query runs on the database chosen by idDb through
	// GetCollection(idDb).
	movord_Query q=new movord_Query();
	q.AddWhereUguale("codditt", par_codditt);
	q.AddWhereUguale("mo_tipork", par_mo_tipork);
	q.AddWhereUguale("mo_anno", par_mo_anno);
	q.AddWhereUguale("mo_serie", par_mo_serie);
	q.AddWhereUguale("mo_numord", par_mo_numord);
	q.AddWhereUguale("mo_riga", par_mo_riga);
	movord_Collection coll=q.GetCollection(idDb);
	if(coll.Count>0) return coll[0]; else return null;
}

/// <summary>
/// Ritorna la collezione delle righe di un ordine usando un db alternativo
/// </summary>
public static movord_Collection GetCollectionByPkOrdine(Object par_codditt, Object par_mo_tipork, Object par_mo_anno, Object par_mo_serie, Object par_mo_numord,  string idDb) 
{
	// Leaves mo_riga unfiltered, so every row of one order is returned; an empty collection means
	// the order has no rows.
	movord_Query q=new movord_Query();
	q.AddWhereUguale("codditt", par_codditt);
	q.AddWhereUguale("mo_tipork", par_mo_tipork);
	q.AddWhereUguale("mo_anno", par_mo_anno);
	q.AddWhereUguale("mo_serie", par_mo_serie);
	q.AddWhereUguale("mo_numord", par_mo_numord);	
	movord_Collection coll=q.GetCollection(idDb);
	return coll;
}
			
/// <summary>
/// Ritorna una lista di oggetti contenuti in un datareader specificando il comando sql e il db di destinazione
/// </summary>
		public static movord_Collection GetByDataReader(SqlCommand cmd, string idDb)
		{
			// Identical to GetByDataReader(cmd), except that the connection string comes from
			// BranotorSql.GetScringaconnessioneDbAlternativo(idDb).
			movord_Collection collection = new movord_Collection ();
			SqlConnection conn = new SqlConnection(BranotorSql.GetScringaconnessioneDbAlternativo(idDb) );
			SqlDataReader dr = null;
			cmd.Connection = conn;
			conn.Open();
			bool first = true;
			try {
			dr=cmd.ExecuteReader();
			while (dr.Read())
			{
					if (first) {
						first=false;
				        try { 
				           // Reads the paging total in the same way as the default-connection
				           // overload.
				           collection.TotaleRighePerPaginazione= (int)dr["totaleRigheQuery"]; 
				        } catch {  }
					}
					collection.Add(GetByReaderRow(dr));
			}
		}
		catch(SqlException e)	
		{
			throw new Exception(e.Message,e);
		}
		catch(Exception ex)
		{
			throw new Exception(ex.Message,ex);
		}
		finally
		{
			if (dr != null && !dr.IsClosed) dr.Close();	
			conn.Close();
			conn.Dispose();
		}
		return collection;
	}
		
		
		
		public static DataTable GetDistinctArticoli(Object par_codditt, Object par_tm_tipork, Object par_tm_anno, Object par_tm_serie, Object par_tm_numdoc, string idDb) 
		{
		  DataTable datat;
	      string com="SELECT DISTINCT codditt, mo_codart AS ec_codart " +
                    "FROM movord " +
                    "WHERE codditt=@codditt\r\n" + 
                        "AND mo_tipork=@mo_tipork\r\n" +
                        "AND mo_anno=@mo_anno\r\n" +
                        "AND mo_serie=@mo_serie\r\n" +
                        "AND mo_numord=@mo_numord" ;
	      SqlCommand cmd=new SqlCommand();
	      cmd.CommandText=com;
          cmd.Parameters.Add("@codditt",System.Data.SqlDbType.VarChar).Value =  par_codditt;
          cmd.Parameters.Add("@mo_tipork",System.Data.SqlDbType.VarChar).Value =  par_tm_tipork;
          // @mo_anno is typed Int here, whereas AddParameters binds mo_anno as SmallInt.
          cmd.Parameters.Add("@mo_anno",System.Data.SqlDbType.Int).Value =  par_tm_anno;
          cmd.Parameters.Add("@mo_serie",System.Data.SqlDbType.VarChar).Value =  par_tm_serie;
          cmd.Parameters.Add("@mo_numord",System.Data.SqlDbType.Int).Value =  par_tm_numdoc;		  
	      // Passes the command and idDb to BranotorSql.ExecuteReaderBus and returns the table it
	      // produces.
	      datat=BranotorSql.ExecuteReaderBus(cmd, idDb);
	
		  return datat;
		}
		
		/// <summary>
		/// Lists the distinct mo_commeca values of one order, aliased ec_commeca, leaving out 0,
		/// which is the constructor default.
		/// </summary>
		public static DataTable GetDistinctCommesse(Object par_codditt, Object par_tm_tipork, Object par_tm_anno, Object par_tm_serie, Object par_tm_numdoc, string idDb) 
		{
		  DataTable datat;
	      string com="SELECT DISTINCT codditt, mo_commeca AS ec_commeca " +
                        "FROM movord\r\n" +
                        "WHERE codditt=@codditt\r\n" +
                            "AND mo_tipork=@mo_tipork\r\n" +
                            "AND mo_anno=@mo_anno\r\n" +
                            "AND mo_serie=@mo_serie\r\n" +
                            "AND mo_numord=@mo_numord\r\n" +
                            "AND mo_commeca<>0" ;
	      SqlCommand cmd=new SqlCommand();
	      cmd.CommandText=com;
          cmd.Parameters.Add("@codditt",System.Data.SqlDbType.VarChar).Value =  par_codditt;
          cmd.Parameters.Add("@mo_tipork",System.Data.SqlDbType.VarChar).Value =  par_tm_tipork;
          cmd.Parameters.Add("@mo_anno",System.Data.SqlDbType.Int).Value =  par_tm_anno;
          cmd.Parameters.Add("@mo_serie",System.Data.SqlDbType.VarChar).Value =  par_tm_serie;
          cmd.Parameters.Add("@mo_numord",System.Data.SqlDbType.Int).Value =  par_tm_numdoc;		  
	      // Runs through BranotorSql.ExecuteReaderBus with idDb, like GetDistinctArticoli.
	      datat=BranotorSql.ExecuteReaderBus(cmd, idDb);
	
		  return datat;
		}

        /// <summary>
        /// Lists the distinct mo_codcena values of one order, aliased ec_codcena, leaving out 0.
        /// </summary>
        public static DataTable GetDistinctCentri(Object par_codditt, Object par_tm_tipork, Object par_tm_anno, Object par_tm_serie, Object par_tm_numdoc, string idDb)
        {
            DataTable datat;
            string com = "SELECT DISTINCT codditt, mo_codcena AS ec_codcena\r\n" +
                            "FROM movord\r\n" +
                            "WHERE codditt=@codditt\r\n" +
                            "AND mo_tipork=@mo_tipork\r\n" +
                            "AND mo_anno=@mo_anno\r\n" +
                            "AND mo_serie=@mo_serie\r\n" +
                            "AND mo_numord=@mo_numord\r\n" +
                            "AND mo_codcena<>0";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = com;
            cmd.Parameters.Add("@codditt", System.Data.SqlDbType.VarChar).Value = par_codditt;
            cmd.Parameters.Add("@mo_tipork", System.Data.SqlDbType.VarChar).Value = par_tm_tipork;
            cmd.Parameters.Add("@mo_anno", System.Data.SqlDbType.Int).Value = par_tm_anno;
            cmd.Parameters.Add("@mo_serie", System.Data.SqlDbType.VarChar).Value = par_tm_serie;
            cmd.Parameters.Add("@mo_numord", System.Data.SqlDbType.Int).Value = par_tm_numdoc;
            datat = BranotorSql.ExecuteReaderBus(cmd, idDb);

            return datat;
        }

		/// <summary>
		/// Returns all columns of one order's rows as a DataTable rather than as movord objects;
		/// DISTINCT removes only rows that are identical in every column.
		/// </summary>
		public static DataTable GetRighe(Object par_codditt, Object par_tm_tipork, Object par_tm_anno, Object par_tm_serie, Object par_tm_numdoc, string idDb) 
		{
		  DataTable datat;
	      string com="SELECT DISTINCT * " +
                    "FROM movord\r\n" +
                    "WHERE codditt=@codditt\r\n" + 
                        "AND mo_tipork=@mo_tipork\r\n" +
                        "AND mo_anno=@mo_anno\r\n" +
                        "AND mo_serie=@mo_serie\r\n" +
                        "AND mo_numord=@mo_numord";
	      SqlCommand cmd=new SqlCommand();
	      cmd.CommandText=com;
          cmd.Parameters.Add("@codditt",System.Data.SqlDbType.VarChar).Value =  par_codditt;
          cmd.Parameters.Add("@mo_tipork",System.Data.SqlDbType.VarChar).Value =  par_tm_tipork;
          cmd.Parameters.Add("@mo_anno",System.Data.SqlDbType.Int).Value =  par_tm_anno;
          cmd.Parameters.Add("@mo_serie",System.Data.SqlDbType.VarChar).Value =  par_tm_serie;
          cmd.Parameters.Add("@mo_numord",System.Data.SqlDbType.Int).Value =  par_tm_numdoc;		  
	      datat=BranotorSql.ExecuteReaderBus(cmd, idDb);
	
		  return datat;
		}
		
		/// <summary>
		/// Column-name constants, one per database column, matching the names read by
		/// GetByReaderRow and bound by AddParameters, so callers can write movord.Columns.mo_anno
		/// instead of a string literal.
		/// </summary>
		public struct Columns
	    {
		    
	         public const string codditt = "codditt";
	        
	         public const string mo_tipork = "mo_tipork";
	        
	         public const string mo_anno = "mo_anno";
	        
	         public const string mo_serie = "mo_serie";
	        
	         public const string mo_numord = "mo_numord";
	        
	         public const string mo_riga = "mo_riga";
	        
	         public const string mo_codart = "mo_codart";
	        
	         public const string mo_datcons = "mo_datcons";
	        
	         public const string mo_magaz = "mo_magaz";
	        
	         public const string mo_magaz2 = "mo_magaz2";
	        
	         public const string mo_unmis = "mo_unmis";
	        
	         public const string mo_descr = "mo_descr";
	        
	         public const string mo_colli = "mo_colli";
	        
	         public const string mo_coleva = "mo_coleva";
	        
	         public const string mo_quant = "mo_quant";
	        
	         public const string mo_quaeva = "mo_quaeva";
	        
	         public const string mo_flevas = "mo_flevas";
	        
	         public const string mo_colpre = "mo_colpre";
	        
	         public const string mo_quapre = "mo_quapre";
	        
	         public const string mo_flevapre = "mo_flevapre";
	        
	         public const string mo_prezzo = "mo_prezzo";
	        
	         public const string mo_scont1 = "mo_scont1";
	        
	         public const string mo_scont2 = "mo_scont2";
	        
	         public const string mo_scont3 = "mo_scont3";
	        
	         public const string mo_provv = "mo_provv";
	        
	         public const string mo_codiva = "mo_codiva";
	        
	         public const string mo_preziva = "mo_preziva";
	        
	         public const string mo_prezvalc = "mo_prezvalc";
	        
	         public const string mo_commen = "mo_commen";
	        
	         public const string mo_note = "mo_note";
	        
	         public const string mo_controp = "mo_controp";
	        
	         public const string mo_stasino = "mo_stasino";
	        
	         public const string mo_provv2 = "mo_provv2";
	        
	         public const string mo_tiporkor = "mo_tiporkor";
	        
	         public const string mo_annoor = "mo_annoor";
	        
	         public const string mo_serieor = "mo_serieor";
	        
	         public const string mo_numordor = "mo_numordor";
	        
	         public const string mo_rigaor = "mo_rigaor";
	        
	         public const string mo_prelist = "mo_prelist";
	        
	         public const string mo_codcfam = "mo_codcfam";
	        
	         public const string mo_commeca = "mo_commeca";
	        
	         public const string mo_subcommeca = "mo_subcommeca";
	        
	         public const string mo_valore = "mo_valore";
	        
	         public const string mo_contocontr = "mo_contocontr";
	        
	         public const string mo_codcena = "mo_codcena";
	        
	         public const string mo_desint = "mo_desint";
	        
	         public const string mo_codvuo = "mo_codvuo";
	        
	         public const string mo_vprovv = "mo_vprovv";
	        
	         public const string mo_vprovv2 = "mo_vprovv2";
	        
	         public const string mo_ump = "mo_ump";
	        
	         public const string mo_confermato = "mo_confermato";
	        
	         public const string mo_lotto = "mo_lotto";
	        
	         public const string mo_rilasciato = "mo_rilasciato";
	        
	         public const string mo_aperto = "mo_aperto";
	        
	         public const string mo_ricimp = "mo_ricimp";
	        
	         public const string mo_datconsor = "mo_datconsor";
	        
	         public const string mo_codclie = "mo_codclie";
	        
	         public const string mo_misura1 = "mo_misura1";
	        
	         public const string mo_misura2 = "mo_misura2";
	        
	         public const string mo_misura3 = "mo_misura3";
	        
	         public const string mo_ultagg = "mo_ultagg";
	        
	         public const string mo_perqta = "mo_perqta";
	        
	         public const string mo_flkit = "mo_flkit";
	        
	         public const string mo_ktriga = "mo_ktriga";
	        
	         public const string mo_prezivav = "mo_prezivav";
	        
	         public const string mo_valorev = "mo_valorev";
	        
	         public const string mo_valoremm = "mo_valoremm";
	        
	         public const string mo_scont4 = "mo_scont4";
	        
	         public const string mo_scont5 = "mo_scont5";
	        
	         public const string mo_scont6 = "mo_scont6";
	        
	         public const string mo_oatipo = "mo_oatipo";
	        
	         public const string mo_oaanno = "mo_oaanno";
	        
	         public const string mo_oaserie = "mo_oaserie";
	        
	         public const string mo_oanum = "mo_oanum";
	        
	         public const string mo_oariga = "mo_oariga";
	        
	         public const string mo_oaqtadis = "mo_oaqtadis";
	        
	         public const string mo_oacoldis = "mo_oacoldis";
	        
	         public const string mo_oavaldis = "mo_oavaldis";
	        
	         public const string mo_oasalcon = "mo_oasalcon";
	        
	         public const string mo_flelab = "mo_flelab";
	        
	         public const string mo_flcom = "mo_flcom";
	        
	         public const string mo_flprznet = "mo_flprznet";
	        
	         public const string mo_flforf = "mo_flforf";
	        
	         public const string mo_matric = "mo_matric";
	        
	         public const string mo_verdb = "mo_verdb";
	        
	         public const string mo_umprz = "mo_umprz";
	        
	         public const string mo_qtap = "mo_qtap";
	        
	         public const string mo_qtapeva = "mo_qtapeva";
	        
	         public const string mo_qtappre = "mo_qtappre";
	        
	         public const string mo_przp = "mo_przp";
	        
	         public const string mo_przpval = "mo_przpval";
	        
	         public const string mo_przpiva = "mo_przpiva";
	        
	         public const string mo_oaqtapdis = "mo_oaqtapdis";
	        
	         public const string mo_fase = "mo_fase";
	        
	         public const string mo_codlavo = "mo_codlavo";
	        
	         public const string mo_pmtaskid = "mo_pmtaskid";
	        
	         public const string mo_pmsalcon = "mo_pmsalcon";
	        
	         public const string mo_pmqtadis = "mo_pmqtadis";
	        
	         public const string mo_pmvaldis = "mo_pmvaldis";
	        
	         public const string mo_oqtipo = "mo_oqtipo";
	        
	         public const string mo_oqanno = "mo_oqanno";
	        
	         public const string mo_oqserie = "mo_oqserie";
	        
	         public const string mo_oqnum = "mo_oqnum";
	        
	         public const string mo_oqriga = "mo_oqriga";
	        
	         public const string mo_oqsalcon = "mo_oqsalcon";
	        
	         public const string mo_ubicaz = "mo_ubicaz";
	        
	         public const string mo_codpf = "mo_codpf";
	        
	         public const string mo_dtvaldb = "mo_dtvaldb";
	        
	         public const string mo_oqvers = "mo_oqvers";
	        
	         public const string mo_codtpro = "mo_codtpro";
	        
	         public const string mo_autoriz = "mo_autoriz";
	        
	         public const string mo_datini = "mo_datini";
	        
	         public const string mo_datfin = "mo_datfin";
	        
	         public const string mo_tctaglia = "mo_tctaglia";
	        
	         public const string mo_tcindtagl = "mo_tcindtagl";	}
		
		/// <summary>
		/// Names of the six string-date properties. None of them is a database column listed in
		/// Columns, so they fit bindings to the _Str properties rather than SQL text.
		/// </summary>
		public struct ColumnsFix    {
	         public const string mo_datcons_Str = "mo_datcons_Str";
	         public const string mo_datconsor_Str = "mo_datconsor_Str";
	         public const string mo_ultagg_Str = "mo_ultagg_Str";
	         public const string mo_dtvaldb_Str = "mo_dtvaldb_Str";
	         public const string mo_datini_Str = "mo_datini_Str";
	         public const string mo_datfin_Str = "mo_datfin_Str";  }
	}
}
