/*
 * Maps rows of the artico table to objects, with a typed property for each column it handles, and
 * builds the SQL that reads, inserts, updates and deletes those rows. Reads go through
 * GetByDataReader, which opens a connection, turns each row into an object with GetByReaderRow and
 * marks it as not new. Objects built with the parameterless constructor start with column defaults
 * and are marked new. Save and GetSaveCommand use that flag to choose between INSERT and UPDATE,
 * and both write paths run Verifica for string lengths and then AddParameters before setting the
 * command text. Caller-supplied ORDER BY text is checked against the Columns constants by
 * VerificaOrdinamento before it is joined into a query.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Reflection;


namespace DB
{
	/// <summary>
	/// Sealed entity for the artico table: instance members hold one row's values and write them
	/// back, and static members read rows. The two constructors leave objects in different states.
	/// The parameterless one fills column defaults and marks the object new. The two-argument one
	/// fills no column, so every backing field stays null and IsNew keeps its false initializer.
	/// </summary>
	public sealed class artico : EntityGeneric
	{
		/// <summary>
		/// Assigned only by the two-argument constructor; the parameterless constructor leaves it
		/// null, and the static readers below take their connection from TnetSql or BranotorSql,
		/// not from this field.
		/// </summary>
		readonly private string _connectionString;
		/// <summary>
		/// Assigned only by the two-argument constructor, next to the connection string; it is a
		/// separate value from the codditt property, which this field does not fill.
		/// </summary>
		readonly private string _codiceDitta;

		/// <summary>
		/// Copies the two arguments into the readonly fields and does nothing else. The column
		/// defaults of the parameterless constructor are not applied, and _IsNew keeps its false
		/// initializer, so Save on such an object takes the UPDATE branch. Example: new artico(cs,
		/// "01").codditt is still null, so that update's WHERE would compare codditt with NULL.
		/// </summary>
		public artico(string connectionString, string codiceDitta)
		{
			_connectionString = connectionString;
			_codiceDitta = codiceDitta;
		}

		/// <summary>
		/// Runs a filtered SELECT through BranotorSql.ExecuteReaderBus against the database chosen
		/// by idDb and returns the resulting DataTable as it is, without building artico objects.
		/// The filter needs both ar_hhschesic and codditt to match, so a code is looked up only
		/// within the given company.
		/// </summary>
		public static System.Data.DataTable GetArticoloByar_hhschesic(string codditt, string hhschesic, string idDb)
		{
			var collezione = new artico_Collection();
			// SELECT * returns every column the table has, so the DataTable's columns follow the
			// table itself and not the properties of this class; ar_hhschesic is filtered on here
			// but has no property below.
			var commandStr = @"SELECT *
                    FROM artico 
                    WHERE (ar_hhschesic = @hhschesic)  AND (codditt = @codditt) ";

			var cmd = new SqlCommand(commandStr);
			// A null argument is sent as an empty string, not as NULL, so the equality test
			// compares against '' and can match rows holding an empty value; a NULL parameter with
			// '=' would match nothing. Example: hhschesic null and codditt "01" return that
			// company's rows whose ar_hhschesic is empty.
			cmd.Parameters.AddWithValue("@hhschesic", hhschesic ?? string.Empty);
			cmd.Parameters.AddWithValue("@codditt", codditt ?? string.Empty);
			// idDb is passed through unchanged; which database it selects and how the reader is
			// turned into a table are decided by BranotorSql.
			var dbDt = BranotorSql.ExecuteReaderBus(cmd, idDb);

			return dbDt;
		}


        #region "Campi"
        /// <summary>
        /// Company key and one half of the primary key used by GetByPk and by the WHERE clauses of
        /// GetUpdateCommand and GetDeleteCommand. The parameterless constructor leaves it null, so
        /// it must be set before any write. Verifica allows at most 12 characters, and
        /// AddParameters binds it as VarChar, sending DBNull when it is null.
        /// </summary>
        private string _codditt;
		public string codditt
		{
			get
			{
				return _codditt;
			}

			set
			{
				_codditt = value;
			}
		} // codditt

		/// <summary>
		/// Second half of the primary key, paired with codditt. Verifica caps it at 18 characters,
		/// and the parameterless constructor leaves it null. UPDATE uses it only in WHERE, never in
		/// SET, so changing it on a loaded object makes Update target the row under the new code
		/// instead of renaming the existing row.
		/// </summary>
		private string _ar_codart;
		public string ar_codart
		{
			get
			{
				return _ar_codart;
			}

			set
			{
				_ar_codart = value;
			}
		} // ar_codart

		/// <summary>
		/// String column bound as VarChar; Verifica caps it at 18 characters. The parameterless
		/// constructor leaves it null, so an insert that never sets it writes NULL.
		/// </summary>
		private string _ar_codalt;
		public string ar_codalt
		{
			get
			{
				return _ar_codalt;
			}

			set
			{
				_ar_codalt = value;
			}
		} // ar_codalt

		/// <summary>
		/// Starts as a single space, not null, in the parameterless constructor, so an insert sends
		/// ' ' when the caller never sets it. Verifica caps it at 40 characters: a 41-character
		/// value throws before any parameter is built, and a 40-character value passes.
		/// </summary>
		private string _ar_descr;
		public string ar_descr
		{
			get
			{
				return _ar_descr;
			}

			set
			{
				_ar_descr = value;
			}
		} // ar_descr

		/// <summary>
		/// Null by default and written as NULL until set; Verifica allows at most 40 characters,
		/// the same limit as ar_descr.
		/// </summary>
		private string _ar_desint;
		public string ar_desint
		{
			get
			{
				return _ar_desint;
			}

			set
			{
				_ar_desint = value;
			}
		} // ar_desint

		/// <summary>
		/// One-character column: Verifica rejects any value longer than 1. An empty string is not
		/// checked, because each length test skips null or empty values. The parameterless
		/// constructor leaves it null.
		/// </summary>
		private string _ar_tipo;
		public string ar_tipo
		{
			get
			{
				return _ar_tipo;
			}

			set
			{
				_ar_tipo = value;
			}
		} // ar_tipo

		/// <summary>
		/// Defaults to a single space; Verifica's limit is 3 characters, so ' ' and "ABC" pass
		/// while a 4-character value throws. GetByReaderRow replaces the default only when the
		/// column is not NULL.
		/// </summary>
		private string _ar_unmis;
		public string ar_unmis
		{
			get
			{
				return _ar_unmis;
			}

			set
			{
				_ar_unmis = value;
			}
		} // ar_unmis

		/// <summary>
		/// Null until set; it has the same 3-character limit as ar_unmis and is bound as VarChar.
		/// </summary>
		private string _ar_unmis2;
		public string ar_unmis2
		{
			get
			{
				return _ar_unmis2;
			}

			set
			{
				_ar_unmis2 = value;
			}
		} // ar_unmis2

		/// <summary>
		/// Nullable decimal that starts at 0 in the parameterless constructor. AddParameters
		/// declares it as SqlDbType.Float, GetByReaderRow reads it back through Convert.ToDecimal,
		/// and NN_ar_conver returns 0 when it is null.
		/// </summary>
		private decimal? _ar_conver;
		public decimal? ar_conver
		{
			get
			{
				return _ar_conver;
			}

			set
			{
				_ar_conver = value;
			}
		} // ar_conver

		/// <summary>
		/// Null until set; Verifica's limit is 3 characters, checked only when the value is
		/// non-empty.
		/// </summary>
		private string _ar_confez2;
		public string ar_confez2
		{
			get
			{
				return _ar_confez2;
			}

			set
			{
				_ar_confez2 = value;
			}
		} // ar_confez2

		/// <summary>
		/// Starts at DEFAULT_QUANTITA_CONFEZIONE, which is 1, not 0 like most numeric fields here.
		/// A row read with this column NULL keeps that 1, because GetByReaderRow overwrites only
		/// non-null columns. It is bound as Float.
		/// </summary>
		private decimal? _ar_qtacon2;
		public decimal? ar_qtacon2
		{
			get
			{
				return _ar_qtacon2;
			}

			set
			{
				_ar_qtacon2 = value;
			}
		} // ar_qtacon2

		/// <summary>
		/// Nullable int that starts at 0 and is bound as SqlDbType.Int; its range comes from the
		/// int type, so Verifica has no check for it.
		/// </summary>
		private int? _ar_forn;
		public int? ar_forn
		{
			get
			{
				return _ar_forn;
			}

			set
			{
				_ar_forn = value;
			}
		} // ar_forn

		/// <summary>
		/// Handled the same way as ar_forn: 0 by default, Int parameter, and NN_ar_forn2 returns 0
		/// when it is null.
		/// </summary>
		private int? _ar_forn2;
		public int? ar_forn2
		{
			get
			{
				return _ar_forn2;
			}

			set
			{
				_ar_forn2 = value;
			}
		} // ar_forn2

		/// <summary>
		/// Nullable short that starts at 0 and is bound as SmallInt; the short type limits it to
		/// -32768..32767, so no larger number can reach the parameter.
		/// </summary>
		private short? _ar_codiva;
		public short? ar_codiva
		{
			get
			{
				return _ar_codiva;
			}

			set
			{
				_ar_codiva = value;
			}
		} // ar_codiva

		/// <summary>
		/// Short with default 0 and a SmallInt parameter. A NULL in the table leaves the loaded
		/// object at 0, not null, because GetByReaderRow keeps the constructor value when the
		/// column is DBNull.
		/// </summary>
		private short? _ar_gruppo;
		public short? ar_gruppo
		{
			get
			{
				return _ar_gruppo;
			}

			set
			{
				_ar_gruppo = value;
			}
		} // ar_gruppo

		/// <summary>
		/// Same handling as ar_gruppo: default 0, SmallInt parameter, and still 0 after loading a
		/// row whose column is NULL.
		/// </summary>
		private short? _ar_sotgru;
		public short? ar_sotgru
		{
			get
			{
				return _ar_sotgru;
			}

			set
			{
				_ar_sotgru = value;
			}
		} // ar_sotgru

		/// <summary>
		/// Default 0 and bound as SmallInt; AddParameters sends DBNull only after the property has
		/// been set to null explicitly.
		/// </summary>
		private short? _ar_controp;
		public short? ar_controp
		{
			get
			{
				return _ar_controp;
			}

			set
			{
				_ar_controp = value;
			}
		} // ar_controp

		/// <summary>
		/// Default 0 and a SmallInt parameter. It is read with Convert.ToInt16, which throws
		/// OverflowException for a stored value outside the short range, and GetByDataReader
		/// rewraps that as a plain Exception.
		/// </summary>
		private short? _ar_catlifo;
		public short? ar_catlifo
		{
			get
			{
				return _ar_catlifo;
			}

			set
			{
				_ar_catlifo = value;
			}
		} // ar_catlifo

		/// <summary>
		/// Default 0 and SmallInt binding, like the other short codes above it.
		/// </summary>
		private short? _ar_claprov;
		public short? ar_claprov
		{
			get
			{
				return _ar_claprov;
			}

			set
			{
				_ar_claprov = value;
			}
		} // ar_claprov

		/// <summary>
		/// Default 0, SmallInt parameter; NN_ar_clascon turns null into 0.
		/// </summary>
		private short? _ar_clascon;
		public short? ar_clascon
		{
			get
			{
				return _ar_clascon;
			}

			set
			{
				_ar_clascon = value;
			}
		} // ar_clascon

		/// <summary>
		/// String left null by the parameterless constructor; Verifica's limit is 18 characters,
		/// the same as the article code.
		/// </summary>
		private string _ar_ubicaz;
		public string ar_ubicaz
		{
			get
			{
				return _ar_ubicaz;
			}

			set
			{
				_ar_ubicaz = value;
			}
		} // ar_ubicaz

		/// <summary>
		/// Decimal that starts at 0 and is sent as SqlDbType.Float; NN_ar_scomin maps null to 0.
		/// </summary>
		private decimal? _ar_scomin;
		public decimal? ar_scomin
		{
			get
			{
				return _ar_scomin;
			}

			set
			{
				_ar_scomin = value;
			}
		} // ar_scomin

		/// <summary>
		/// Decimal with default 0 and a Float parameter, read back with Convert.ToDecimal.
		/// </summary>
		private decimal? _ar_scomax;
		public decimal? ar_scomax
		{
			get
			{
				return _ar_scomax;
			}

			set
			{
				_ar_scomax = value;
			}
		} // ar_scomax

		/// <summary>
		/// Decimal with default 0, bound as Float; a loaded row with NULL here keeps the 0.
		/// </summary>
		private decimal? _ar_minord;
		public decimal? ar_minord
		{
			get
			{
				return _ar_minord;
			}

			set
			{
				_ar_minord = value;
			}
		} // ar_minord

		/// <summary>
		/// Short with default 0, bound as SmallInt; NN_ar_ggrior returns 0 for null.
		/// </summary>
		private short? _ar_ggrior;
		public short? ar_ggrior
		{
			get
			{
				return _ar_ggrior;
			}

			set
			{
				_ar_ggrior = value;
			}
		} // ar_ggrior

		/// <summary>
		/// String that is null by default; Verifica's limit is 18 characters, the same as
		/// ar_sostituito.
		/// </summary>
		private string _ar_sostit;
		public string ar_sostit
		{
			get
			{
				return _ar_sostit;
			}

			set
			{
				_ar_sostit = value;
			}
		} // ar_sostit

		/// <summary>
		/// Short with default 0 and a SmallInt parameter.
		/// </summary>
		private short? _ar_controa;
		public short? ar_controa
		{
			get
			{
				return _ar_controa;
			}

			set
			{
				_ar_controa = value;
			}
		} // ar_controa

		/// <summary>
		/// Short that starts at 0 and is written as SmallInt; a NULL column on load leaves the 0 in
		/// place.
		/// </summary>
		private short? _ar_reparto;
		public short? ar_reparto
		{
			get
			{
				return _ar_reparto;
			}

			set
			{
				_ar_reparto = value;
			}
		} // ar_reparto

		/// <summary>
		/// One-character flag that defaults to "S". A NULL column on load leaves "S" in place, so a
		/// loaded object does not reproduce the NULL. Verifica rejects anything longer than one
		/// character, for example "SS".
		/// </summary>
		private string _ar_stalist;
		public string ar_stalist
		{
			get
			{
				return _ar_stalist;
			}

			set
			{
				_ar_stalist = value;
			}
		} // ar_stalist

		/// <summary>
		/// Nullable date with no default, so new objects insert NULL. ar_ultagg_Str below reads and
		/// writes this same field as text, and AddParameters binds it as SqlDbType.DateTime.
		/// </summary>
		private DateTime? _ar_ultagg;
		public DateTime? ar_ultagg
		{
			get
			{
				return _ar_ultagg;
			}

			set
			{
				_ar_ultagg = value;
			}
		} // ar_ultagg

		/// <summary>
		/// Text view of _ar_ultagg: the getter formats with TnetConvert.ToDataString and the setter
		/// parses with TnetConvert.ToDatetimeOrNull into the same backing field, so setting either
		/// property changes both. Its name is in ColumnsFix, not Columns, so VerificaOrdinamento
		/// rejects it as an ORDER BY column.
		/// </summary>
		public string ar_ultagg_Str
		{
			get
			{
				return TnetConvert.ToDataString(_ar_ultagg);
			}

			set
			{
				_ar_ultagg = TnetConvert.ToDatetimeOrNull(value);
			}

		} // ar_ultagg

		/// <summary>
		/// String that is null by default; Verifica's limit is 3 characters.
		/// </summary>
		private string _ar_contriva;
		public string ar_contriva
		{
			get
			{
				return _ar_contriva;
			}

			set
			{
				_ar_contriva = value;
			}
		} // ar_contriva

		/// <summary>
		/// Int with default 0, bound as SqlDbType.Int; NN_ar_oragg maps null to 0.
		/// </summary>
		private int? _ar_oragg;
		public int? ar_oragg
		{
			get
			{
				return _ar_oragg;
			}

			set
			{
				_ar_oragg = value;
			}
		} // ar_oragg

		/// <summary>
		/// Nullable date with no default; ar_datins_Str exposes it as text in the same way that
		/// ar_ultagg_Str exposes ar_ultagg.
		/// </summary>
		private DateTime? _ar_datins;
		public DateTime? ar_datins
		{
			get
			{
				return _ar_datins;
			}

			set
			{
				_ar_datins = value;
			}
		} // ar_datins

		/// <summary>
		/// Shares _ar_datins with ar_datins: the setter replaces the date with whatever
		/// TnetConvert.ToDatetimeOrNull returns for the text, and the getter formats the current
		/// date.
		/// </summary>
		public string ar_datins_Str
		{
			get
			{
				return TnetConvert.ToDataString(_ar_datins);
			}

			set
			{
				_ar_datins = TnetConvert.ToDatetimeOrNull(value);
			}

		} // ar_datins

		/// <summary>
		/// Int with default 0 and an Int parameter.
		/// </summary>
		private int? _ar_orins;
		public int? ar_orins
		{
			get
			{
				return _ar_orins;
			}

			set
			{
				_ar_orins = value;
			}
		} // ar_orins

		/// <summary>
		/// Short with default 0 and a SmallInt parameter.
		/// </summary>
		private short? _ar_tipprom;
		public short? ar_tipprom
		{
			get
			{
				return _ar_tipprom;
			}

			set
			{
				_ar_tipprom = value;
			}
		} // ar_tipprom

		/// <summary>
		/// Starts as a single space. Verifica's limit is 4 characters, the only 4-character limit
		/// in this class, so "ABCD" passes and "ABCDE" throws.
		/// </summary>
		private string _ar_famprod;
		public string ar_famprod
		{
			get
			{
				return _ar_famprod;
			}

			set
			{
				_ar_famprod = value;
			}
		} // ar_famprod

		/// <summary>
		/// Short with default 0 and a SmallInt parameter; NN_ar_numecr returns 0 for null.
		/// </summary>
		private short? _ar_numecr;
		public short? ar_numecr
		{
			get
			{
				return _ar_numecr;
			}

			set
			{
				_ar_numecr = value;
			}
		} // ar_numecr

		/// <summary>
		/// Int that starts at 0 and is bound as Int; read with Convert.ToInt32.
		/// </summary>
		private int? _ar_areacm3;
		public int? ar_areacm3
		{
			get
			{
				return _ar_areacm3;
			}

			set
			{
				_ar_areacm3 = value;
			}
		} // ar_areacm3

		/// <summary>
		/// Short with default 0 and SmallInt binding.
		/// </summary>
		private short? _ar_codvuo;
		public short? ar_codvuo
		{
			get
			{
				return _ar_codvuo;
			}

			set
			{
				_ar_codvuo = value;
			}
		} // ar_codvuo

		/// <summary>
		/// One-character flag that defaults to "R"; a NULL column on load keeps "R", and Verifica
		/// rejects values longer than one character.
		/// </summary>
		private string _ar_flricmar;
		public string ar_flricmar
		{
			get
			{
				return _ar_flricmar;
			}

			set
			{
				_ar_flricmar = value;
			}
		} // ar_flricmar

		/// <summary>
		/// Short with default 0 and a SmallInt parameter.
		/// </summary>
		private short? _ar_codpdon;
		public short? ar_codpdon
		{
			get
			{
				return _ar_codpdon;
			}

			set
			{
				_ar_codpdon = value;
			}
		} // ar_codpdon

		/// <summary>
		/// Decimal that starts at 0 and is sent as Float; NN_ar_ricar1 maps null to 0.
		/// </summary>
		private decimal? _ar_ricar1;
		public decimal? ar_ricar1
		{
			get
			{
				return _ar_ricar1;
			}

			set
			{
				_ar_ricar1 = value;
			}
		} // ar_ricar1

		/// <summary>
		/// Same handling as ar_ricar1: decimal 0 by default, Float parameter.
		/// </summary>
		private decimal? _ar_ricar2;
		public decimal? ar_ricar2
		{
			get
			{
				return _ar_ricar2;
			}

			set
			{
				_ar_ricar2 = value;
			}
		} // ar_ricar2

		/// <summary>
		/// Short with default 0 and SmallInt binding.
		/// </summary>
		private short? _ar_garacq;
		public short? ar_garacq
		{
			get
			{
				return _ar_garacq;
			}

			set
			{
				_ar_garacq = value;
			}
		} // ar_garacq

		/// <summary>
		/// Short with default 0 and SmallInt binding, like ar_garacq.
		/// </summary>
		private short? _ar_garven;
		public short? ar_garven
		{
			get
			{
				return _ar_garven;
			}

			set
			{
				_ar_garven = value;
			}
		} // ar_garven

		/// <summary>
		/// One-character flag that defaults to "N" and is kept when the loaded column is NULL.
		/// </summary>
		private string _ar_gesvar;
		public string ar_gesvar
		{
			get
			{
				return _ar_gesvar;
			}

			set
			{
				_ar_gesvar = value;
			}
		} // ar_gesvar

		/// <summary>
		/// One-character flag with default "N"; Verifica's limit is 1.
		/// </summary>
		private string _ar_prevar;
		public string ar_prevar
		{
			get
			{
				return _ar_prevar;
			}

			set
			{
				_ar_prevar = value;
			}
		} // ar_prevar

		/// <summary>
		/// Null by default; Verifica's limit is 2 characters, the only two-character limit in this
		/// class.
		/// </summary>
		private string _ar_prorig;
		public string ar_prorig
		{
			get
			{
				return _ar_prorig;
			}

			set
			{
				_ar_prorig = value;
			}
		} // ar_prorig

		/// <summary>
		/// Decimal with default 0, bound as Float.
		/// </summary>
		private decimal? _ar_percvst;
		public decimal? ar_percvst
		{
			get
			{
				return _ar_percvst;
			}

			set
			{
				_ar_percvst = value;
			}
		} // ar_percvst

		/// <summary>
		/// Null by default; Verifica allows at most 10 characters, the only 10-character limit
		/// here.
		/// </summary>
		private string _ar_codnomc;
		public string ar_codnomc
		{
			get
			{
				return _ar_codnomc;
			}

			set
			{
				_ar_codnomc = value;
			}
		} // ar_codnomc

		/// <summary>
		/// Decimal that starts at 0 and is sent as Float; NN_ar_pesolor maps null to 0.
		/// </summary>
		private decimal? _ar_pesolor;
		public decimal? ar_pesolor
		{
			get
			{
				return _ar_pesolor;
			}

			set
			{
				_ar_pesolor = value;
			}
		} // ar_pesolor

		/// <summary>
		/// Decimal that starts at 0 and is sent as Float, in the same way as ar_pesolor.
		/// </summary>
		private decimal? _ar_pesonet;
		public decimal? ar_pesonet
		{
			get
			{
				return _ar_pesonet;
			}

			set
			{
				_ar_pesonet = value;
			}
		} // ar_pesonet

		/// <summary>
		/// Null by default; Verifica's limit is 3 characters.
		/// </summary>
		private string _ar_paeorig;
		public string ar_paeorig
		{
			get
			{
				return _ar_paeorig;
			}

			set
			{
				_ar_paeorig = value;
			}
		} // ar_paeorig

		/// <summary>
		/// Short with default 0 and a SmallInt parameter.
		/// </summary>
		private short? _ar_livmindb;
		public short? ar_livmindb
		{
			get
			{
				return _ar_livmindb;
			}

			set
			{
				_ar_livmindb = value;
			}
		} // ar_livmindb

		/// <summary>
		/// Null by default; Verifica's limit is 18 characters.
		/// </summary>
		private string _ar_coddb;
		public string ar_coddb
		{
			get
			{
				return _ar_coddb;
			}

			set
			{
				_ar_coddb = value;
			}
		} // ar_coddb

		/// <summary>
		/// One-character flag with default "S", kept when the loaded column is NULL.
		/// </summary>
		private string _ar_stainv;
		public string ar_stainv
		{
			get
			{
				return _ar_stainv;
			}

			set
			{
				_ar_stainv = value;
			}
		} // ar_stainv

		/// <summary>
		/// One-character flag with default "S"; Verifica rejects longer values.
		/// </summary>
		private string _ar_stasche;
		public string ar_stasche
		{
			get
			{
				return _ar_stasche;
			}

			set
			{
				_ar_stasche = value;
			}
		} // ar_stasche

		/// <summary>
		/// One-character flag with default "N".
		/// </summary>
		private string _ar_geslotti;
		public string ar_geslotti
		{
			get
			{
				return _ar_geslotti;
			}

			set
			{
				_ar_geslotti = value;
			}
		} // ar_geslotti

		/// <summary>
		/// One-character flag with default "N", kept on load when the column is NULL.
		/// </summary>
		private string _ar_inesaur;
		public string ar_inesaur
		{
			get
			{
				return _ar_inesaur;
			}

			set
			{
				_ar_inesaur = value;
			}
		} // ar_inesaur

		/// <summary>
		/// Null by default and bound as SqlDbType.Text. Verifica has no length check for it, and
		/// GetLength returns -1 for its name, so callers that size inputs from GetLength get no
		/// limit.
		/// </summary>
		private string _ar_note;
		public string ar_note
		{
			get
			{
				return _ar_note;
			}

			set
			{
				_ar_note = value;
			}
		} // ar_note

		/// <summary>
		/// One-character column that starts as a single space, not null.
		/// </summary>
		private string _ar_tipoopz;
		public string ar_tipoopz
		{
			get
			{
				return _ar_tipoopz;
			}

			set
			{
				_ar_tipoopz = value;
			}
		} // ar_tipoopz

		/// <summary>
		/// One-character flag with default "G"; a NULL column on load keeps "G".
		/// </summary>
		private string _ar_polriord;
		public string ar_polriord
		{
			get
			{
				return _ar_polriord;
			}

			set
			{
				_ar_polriord = value;
			}
		} // ar_polriord

		/// <summary>
		/// One-character flag with default "N".
		/// </summary>
		private string _ar_gescomm;
		public string ar_gescomm
		{
			get
			{
				return _ar_gescomm;
			}

			set
			{
				_ar_gescomm = value;
			}
		} // ar_gescomm

		/// <summary>
		/// Short with default 0 and SmallInt binding.
		/// </summary>
		private short? _ar_fpfence;
		public short? ar_fpfence
		{
			get
			{
				return _ar_fpfence;
			}

			set
			{
				_ar_fpfence = value;
			}
		} // ar_fpfence

		/// <summary>
		/// Short with default 0 and SmallInt binding, the same as ar_fpfence.
		/// </summary>
		private short? _ar_rrfence;
		public short? ar_rrfence
		{
			get
			{
				return _ar_rrfence;
			}

			set
			{
				_ar_rrfence = value;
			}
		} // ar_rrfence

		/// <summary>
		/// Null by default; Verifica's limit is 18 characters, the same as ar_sostit.
		/// </summary>
		private string _ar_sostituito;
		public string ar_sostituito
		{
			get
			{
				return _ar_sostituito;
			}

			set
			{
				_ar_sostituito = value;
			}
		} // ar_sostituito

		/// <summary>
		/// One-character flag with default "N".
		/// </summary>
		private string _ar_critico;
		public string ar_critico
		{
			get
			{
				return _ar_critico;
			}

			set
			{
				_ar_critico = value;
			}
		} // ar_critico

		/// <summary>
		/// Null by default; Verifica's limit is 12 characters.
		/// </summary>
		private string _ar_codroot;
		public string ar_codroot
		{
			get
			{
				return _ar_codroot;
			}

			set
			{
				_ar_codroot = value;
			}
		} // ar_codroot

		/// <summary>
		/// Null by default; Verifica's limit is 8 characters, shared with ar_codvar2 and
		/// ar_codvar3.
		/// </summary>
		private string _ar_codvar1;
		public string ar_codvar1
		{
			get
			{
				return _ar_codvar1;
			}

			set
			{
				_ar_codvar1 = value;
			}
		} // ar_codvar1

		/// <summary>
		/// Null by default; limit 8 characters.
		/// </summary>
		private string _ar_codvar2;
		public string ar_codvar2
		{
			get
			{
				return _ar_codvar2;
			}

			set
			{
				_ar_codvar2 = value;
			}
		} // ar_codvar2

		/// <summary>
		/// Null by default; limit 8 characters.
		/// </summary>
		private string _ar_codvar3;
		public string ar_codvar3
		{
			get
			{
				return _ar_codvar3;
			}

			set
			{
				_ar_codvar3 = value;
			}
		} // ar_codvar3

		/// <summary>
		/// Null by default and bound as SqlDbType.Text; like ar_note it has no check in Verifica,
		/// and GetLength returns -1 for it.
		/// </summary>
		private string _ar_formula;
		public string ar_formula
		{
			get
			{
				return _ar_formula;
			}

			set
			{
				_ar_formula = value;
			}
		} // ar_formula

		/// <summary>
		/// Short with default 0 and a SmallInt parameter.
		/// </summary>
		private short? _ar_nummisure;
		public short? ar_nummisure
		{
			get
			{
				return _ar_nummisure;
			}

			set
			{
				_ar_nummisure = value;
			}
		} // ar_nummisure

		/// <summary>
		/// Short with default 0 and SmallInt binding.
		/// </summary>
		private short? _ar_contros;
		public short? ar_contros
		{
			get
			{
				return _ar_contros;
			}

			set
			{
				_ar_contros = value;
			}
		} // ar_contros

		/// <summary>
		/// Decimal that starts at 1, not 0, and is sent as Float; NN_ar_pesoca therefore reports 1
		/// for a new object.
		/// </summary>
		private decimal? _ar_pesoca;
		public decimal? ar_pesoca
		{
			get
			{
				return _ar_pesoca;
			}

			set
			{
				_ar_pesoca = value;
			}
		} // ar_pesoca

		/// <summary>
		/// One-character flag with default "N".
		/// </summary>
		private string _ar_gestmatr;
		public string ar_gestmatr
		{
			get
			{
				return _ar_gestmatr;
			}

			set
			{
				_ar_gestmatr = value;
			}
		} // ar_gestmatr

		/// <summary>
		/// One-character flag with default "P", kept when the loaded column is NULL.
		/// </summary>
		private string _ar_umdapr;
		public string ar_umdapr
		{
			get
			{
				return _ar_umdapr;
			}

			set
			{
				_ar_umdapr = value;
			}
		} // ar_umdapr

		/// <summary>
		/// Short with default 0 and SmallInt binding.
		/// </summary>
		private short? _ar_magstock;
		public short? ar_magstock
		{
			get
			{
				return _ar_magstock;
			}

			set
			{
				_ar_magstock = value;
			}
		} // ar_magstock

		/// <summary>
		/// Short with default 0 and SmallInt binding.
		/// </summary>
		private short? _ar_magprod;
		public short? ar_magprod
		{
			get
			{
				return _ar_magprod;
			}

			set
			{
				_ar_magprod = value;
			}
		} // ar_magprod

		/// <summary>
		/// Short with default 0 and SmallInt binding.
		/// </summary>
		private short? _ar_magvend;
		public short? ar_magvend
		{
			get
			{
				return _ar_magvend;
			}

			set
			{
				_ar_magvend = value;
			}
		} // ar_magvend

		/// <summary>
		/// One-character flag with default "N".
		/// </summary>
		private string _ar_umintra2;
		public string ar_umintra2
		{
			get
			{
				return _ar_umintra2;
			}

			set
			{
				_ar_umintra2 = value;
			}
		} // ar_umintra2

		/// <summary>
		/// Short with default 0 and a SmallInt parameter.
		/// </summary>
		private short? _ar_codappr;
		public short? ar_codappr
		{
			get
			{
				return _ar_codappr;
			}

			set
			{
				_ar_codappr = value;
			}
		} // ar_codappr

		/// <summary>
		/// Short with default 0 and a SmallInt parameter.
		/// </summary>
		private short? _ar_codmarc;
		public short? ar_codmarc
		{
			get
			{
				return _ar_codmarc;
			}

			set
			{
				_ar_codmarc = value;
			}
		} // ar_codmarc

		/// <summary>
		/// One-character column that starts as a single space.
		/// </summary>
		private string _ar_tipokit;
		public string ar_tipokit
		{
			get
			{
				return _ar_tipokit;
			}

			set
			{
				_ar_tipokit = value;
			}
		} // ar_tipokit

		/// <summary>
		/// Decimal that starts at 1 and is sent as Float; a row loaded with NULL here keeps the 1.
		/// </summary>
		private decimal? _ar_perqta;
		public decimal? ar_perqta
		{
			get
			{
				return _ar_perqta;
			}

			set
			{
				_ar_perqta = value;
			}
		} // ar_perqta

		/// <summary>
		/// Decimal with default 0 and a Float parameter.
		/// </summary>
		private decimal? _ar_fcorrlt;
		public decimal? ar_fcorrlt
		{
			get
			{
				return _ar_fcorrlt;
			}

			set
			{
				_ar_fcorrlt = value;
			}
		} // ar_fcorrlt

		/// <summary>
		/// Short with default 0 and SmallInt binding.
		/// </summary>
		private short? _ar_magnoconf;
		public short? ar_magnoconf
		{
			get
			{
				return _ar_magnoconf;
			}

			set
			{
				_ar_magnoconf = value;
			}
		} // ar_magnoconf

		/// <summary>
		/// Short that starts at 1, not 0, in the parameterless constructor and is bound as
		/// SmallInt.
		/// </summary>
		private short? _ar_codtipa;
		public short? ar_codtipa
		{
			get
			{
				return _ar_codtipa;
			}

			set
			{
				_ar_codtipa = value;
			}
		} // ar_codtipa

		/// <summary>
		/// Short with default 0 and SmallInt binding.
		/// </summary>
		private short? _ar_verdb;
		public short? ar_verdb
		{
			get
			{
				return _ar_verdb;
			}

			set
			{
				_ar_verdb = value;
			}
		} // ar_verdb

		/// <summary>
		/// One-character flag with default "N".
		/// </summary>
		private string _ar_blocco;
		public string ar_blocco
		{
			get
			{
				return _ar_blocco;
			}

			set
			{
				_ar_blocco = value;
			}
		} // ar_blocco

		/// <summary>
		/// Null by default; Verifica's limit is 3 characters.
		/// </summary>
		private string _ar_um4;
		public string ar_um4
		{
			get
			{
				return _ar_um4;
			}

			set
			{
				_ar_um4 = value;
			}
		} // ar_um4

		/// <summary>
		/// One-character flag with default "P".
		/// </summary>
		private string _ar_umdapra;
		public string ar_umdapra
		{
			get
			{
				return _ar_umdapra;
			}

			set
			{
				_ar_umdapra = value;
			}
		} // ar_umdapra

		/// <summary>
		/// One-character flag with default "P".
		/// </summary>
		private string _ar_umpdapr;
		public string ar_umpdapr
		{
			get
			{
				return _ar_umpdapr;
			}

			set
			{
				_ar_umpdapr = value;
			}
		} // ar_umpdapr

		/// <summary>
		/// One-character flag with default "P", the same as ar_umdapr and ar_umdapra.
		/// </summary>
		private string _ar_umpdapra;
		public string ar_umpdapra
		{
			get
			{
				return _ar_umpdapra;
			}

			set
			{
				_ar_umpdapra = value;
			}
		} // ar_umpdapra

		/// <summary>
		/// Null by default; Verifica's limit is 20 characters.
		/// </summary>
		private string _ar_opnome;
		public string ar_opnome
		{
			get
			{
				return _ar_opnome;
			}

			set
			{
				_ar_opnome = value;
			}
		} // ar_opnome

		/// <summary>
		/// Null by default; Verifica's limit is 50 characters, the largest string limit in this
		/// class.
		/// </summary>
		private string _ar_gif1;
		public string ar_gif1
		{
			get
			{
				return _ar_gif1;
			}

			set
			{
				_ar_gif1 = value;
			}
		} // ar_gif1

		/// <summary>
		/// Null by default; limit 50 characters, the same as ar_gif1.
		/// </summary>
		private string _ar_gif2;
		public string ar_gif2
		{
			get
			{
				return _ar_gif2;
			}

			set
			{
				_ar_gif2 = value;
			}
		} // ar_gif2

		/// <summary>
		/// Short with default 0 and SmallInt binding.
		/// </summary>
		private short? _ar_ggant;
		public short? ar_ggant
		{
			get
			{
				return _ar_ggant;
			}

			set
			{
				_ar_ggant = value;
			}
		} // ar_ggant

		/// <summary>
		/// Short with default 0 and SmallInt binding.
		/// </summary>
		private short? _ar_ggpost;
		public short? ar_ggpost
		{
			get
			{
				return _ar_ggpost;
			}

			set
			{
				_ar_ggpost = value;
			}
		} // ar_ggpost

		/// <summary>
		/// One-character flag with default "N".
		/// </summary>
		private string _ar_gescon;
		public string ar_gescon
		{
			get
			{
				return _ar_gescon;
			}

			set
			{
				_ar_gescon = value;
			}
		} // ar_gescon

		/// <summary>
		/// Null by default; Verifica's limit is 20 characters.
		/// </summary>
		private string _ar_flmod;
		public string ar_flmod
		{
			get
			{
				return _ar_flmod;
			}

			set
			{
				_ar_flmod = value;
			}
		} // ar_flmod

		/// <summary>
		/// Short with default 0 and a SmallInt parameter.
		/// </summary>
		private short? _ar_codimba;
		public short? ar_codimba
		{
			get
			{
				return _ar_codimba;
			}

			set
			{
				_ar_codimba = value;
			}
		} // ar_codimba

		/// <summary>
		/// Decimal with default 0, sent as Float; NN_ar_misura1 maps null to 0.
		/// </summary>
		private decimal? _ar_misura1;
		public decimal? ar_misura1
		{
			get
			{
				return _ar_misura1;
			}

			set
			{
				_ar_misura1 = value;
			}
		} // ar_misura1

		/// <summary>
		/// Decimal with default 0, sent as Float.
		/// </summary>
		private decimal? _ar_misura2;
		public decimal? ar_misura2
		{
			get
			{
				return _ar_misura2;
			}

			set
			{
				_ar_misura2 = value;
			}
		} // ar_misura2

		/// <summary>
		/// Decimal with default 0, sent as Float.
		/// </summary>
		private decimal? _ar_misura3;
		public decimal? ar_misura3
		{
			get
			{
				return _ar_misura3;
			}

			set
			{
				_ar_misura3 = value;
			}
		} // ar_misura3

		/// <summary>
		/// One-character flag with default "N".
		/// </summary>
		private string _ar_gesubic;
		public string ar_gesubic
		{
			get
			{
				return _ar_gesubic;
			}

			set
			{
				_ar_gesubic = value;
			}
		} // ar_gesubic

		/// <summary>
		/// One-character flag with default "N".
		/// </summary>
		private string _ar_gesfasi;
		public string ar_gesfasi
		{
			get
			{
				return _ar_gesfasi;
			}

			set
			{
				_ar_gesfasi = value;
			}
		} // ar_gesfasi

		/// <summary>
		/// Short with default 0 and SmallInt binding.
		/// </summary>
		private short? _ar_ultfase;
		public short? ar_ultfase
		{
			get
			{
				return _ar_ultfase;
			}

			set
			{
				_ar_ultfase = value;
			}
		} // ar_ultfase

		/// <summary>
		/// Decimal with default 0 and a Float parameter.
		/// </summary>
		private decimal? _ar_volume;
		public decimal? ar_volume
		{
			get
			{
				return _ar_volume;
			}

			set
			{
				_ar_volume = value;
			}
		} // ar_volume

		/// <summary>
		/// One-character column that starts as a single space.
		/// </summary>
		private string _ar_makebuy;
		public string ar_makebuy
		{
			get
			{
				return _ar_makebuy;
			}

			set
			{
				_ar_makebuy = value;
			}
		} // ar_makebuy

		/// <summary>
		/// Decimal with default 0 and a Float parameter.
		/// </summary>
		private decimal? _ar_sublotto;
		public decimal? ar_sublotto
		{
			get
			{
				return _ar_sublotto;
			}

			set
			{
				_ar_sublotto = value;
			}
		} // ar_sublotto

		/// <summary>
		/// Decimal with default 0 and a Float parameter.
		/// </summary>
		private decimal? _ar_maxlotto;
		public decimal? ar_maxlotto
		{
			get
			{
				return _ar_maxlotto;
			}

			set
			{
				_ar_maxlotto = value;
			}
		} // ar_maxlotto

		/// <summary>
		/// Short that starts at 1, not 0, and is bound as SmallInt; NN_ar_ggragg reports 1 for a
		/// new object.
		/// </summary>
		private short? _ar_ggragg;
		public short? ar_ggragg
		{
			get
			{
				return _ar_ggragg;
			}

			set
			{
				_ar_ggragg = value;
			}
		} // ar_ggragg

		/// <summary>
		/// One-character flag with default "N".
		/// </summary>
		private string _ar_ripriord;
		public string ar_ripriord
		{
			get
			{
				return _ar_ripriord;
			}

			set
			{
				_ar_ripriord = value;
			}
		} // ar_ripriord

		/// <summary>
		/// One-character flag with default "G".
		/// </summary>
		private string _ar_perragg;
		public string ar_perragg
		{
			get
			{
				return _ar_perragg;
			}

			set
			{
				_ar_perragg = value;
			}
		} // ar_perragg

		/// <summary>
		/// One-character flag with default "N".
		/// </summary>
		private string _ar_gestser;
		public string ar_gestser
		{
			get
			{
				return _ar_gestser;
			}

			set
			{
				_ar_gestser = value;
			}
		} // ar_gestser

		/// <summary>
		/// One-character flag with default "R".
		/// </summary>
		private string _ar_tipitemcp3;
		public string ar_tipitemcp3
		{
			get
			{
				return _ar_tipitemcp3;
			}

			set
			{
				_ar_tipitemcp3 = value;
			}
		} // ar_tipitemcp3

		/// <summary>
		/// Short with default 0 and SmallInt binding.
		/// </summary>
		private short? _ar_codtagl;
		public short? ar_codtagl
		{
			get
			{
				return _ar_codtagl;
			}

			set
			{
				_ar_codtagl = value;
			}
		} // ar_codtagl

		/// <summary>
		/// Short with default 0 and SmallInt binding; the short type caps it at 32767.
		/// </summary>
		private short? _ar_anno;
		public short? ar_anno
		{
			get
			{
				return _ar_anno;
			}

			set
			{
				_ar_anno = value;
			}
		} // ar_anno

		/// <summary>
		/// Short with default 0 and SmallInt binding.
		/// </summary>
		private short? _ar_codstag;
		public short? ar_codstag
		{
			get
			{
				return _ar_codstag;
			}

			set
			{
				_ar_codstag = value;
			}
		} // ar_codstag

		/// <summary>
		/// Null by default; Verifica's limit is 18 characters.
		/// </summary>
		private string _ar_cartric;
		public string ar_cartric
		{
			get
			{
				return _ar_cartric;
			}

			set
			{
				_ar_cartric = value;
			}
		} // ar_cartric

		/// <summary>
		/// Null by default; limit 18 characters.
		/// </summary>
		private string _ar_cartcanas;
		public string ar_cartcanas
		{
			get
			{
				return _ar_cartcanas;
			}

			set
			{
				_ar_cartcanas = value;
			}
		} // ar_cartcanas

		/// <summary>
		/// Null by default; limit 18 characters.
		/// </summary>
		private string _ar_cartcanol;
		public string ar_cartcanol
		{
			get
			{
				return _ar_cartcanol;
			}

			set
			{
				_ar_cartcanol = value;
			}
		} // ar_cartcanol

		/// <summary>
		/// Decimal with default 0 and a Float parameter.
		/// </summary>
		private decimal? _ar_scosic;
		public decimal? ar_scosic
		{
			get
			{
				return _ar_scosic;
			}

			set
			{
				_ar_scosic = value;
			}
		} // ar_scosic

		/// <summary>
		/// Starts as a single space; Verifica's limit is 18 characters, shared by the three
		/// location columns that follow.
		/// </summary>
		private string _ar_ubicst;
		public string ar_ubicst
		{
			get
			{
				return _ar_ubicst;
			}

			set
			{
				_ar_ubicst = value;
			}
		} // ar_ubicst

		/// <summary>
		/// Starts as a single space; limit 18 characters.
		/// </summary>
		private string _ar_ubicpr;
		public string ar_ubicpr
		{
			get
			{
				return _ar_ubicpr;
			}

			set
			{
				_ar_ubicpr = value;
			}
		} // ar_ubicpr

		/// <summary>
		/// Starts as a single space; limit 18 characters.
		/// </summary>
		private string _ar_ubicri;
		public string ar_ubicri
		{
			get
			{
				return _ar_ubicri;
			}

			set
			{
				_ar_ubicri = value;
			}
		} // ar_ubicri

		/// <summary>
		/// Starts as a single space; limit 18 characters.
		/// </summary>
		private string _ar_ubicus;
		public string ar_ubicus
		{
			get
			{
				return _ar_ubicus;
			}

			set
			{
				_ar_ubicus = value;
			}
		} // ar_ubicus

		/// <summary>
		/// One-character flag with default "S".
		/// </summary>
		private string _ar_staeti;
		public string ar_staeti
		{
			get
			{
				return _ar_staeti;
			}

			set
			{
				_ar_staeti = value;
			}
		} // ar_staeti

		/// <summary>
		/// Int with default 0 and an Int parameter.
		/// </summary>
		private int? _ar_codgrlo;
		public int? ar_codgrlo
		{
			get
			{
				return _ar_codgrlo;
			}

			set
			{
				_ar_codgrlo = value;
			}
		} // ar_codgrlo

		/// <summary>
		/// Decimal with default 0 and a Float parameter.
		/// </summary>
		private decimal? _ar_indrot;
		public decimal? ar_indrot
		{
			get
			{
				return _ar_indrot;
			}

			set
			{
				_ar_indrot = value;
			}
		} // ar_indrot

		/// <summary>
		/// Decimal with default 0 and a Float parameter.
		/// </summary>
		private decimal? _ar_scominpk;
		public decimal? ar_scominpk
		{
			get
			{
				return _ar_scominpk;
			}

			set
			{
				_ar_scominpk = value;
			}
		} // ar_scominpk

		/// <summary>
		/// Decimal that starts at 0 and is sent as Float; it is separate from ar_conver, which has
		/// its own field.
		/// </summary>
		private decimal? _ar_converp;
		public decimal? ar_converp
		{
			get
			{
				return _ar_converp;
			}

			set
			{
				_ar_converp = value;
			}
		} // ar_converp

		/// <summary>
		/// One-character flag with default "S".
		/// </summary>
		private string _ar_staetip;
		public string ar_staetip
		{
			get
			{
				return _ar_staetip;
			}

			set
			{
				_ar_staetip = value;
			}
		} // ar_staetip

		/// <summary>
		/// Starts as a single space; Verifica's limit is 12 characters.
		/// </summary>
		private string _ar_coddica;
		public string ar_coddica
		{
			get
			{
				return _ar_coddica;
			}

			set
			{
				_ar_coddica = value;
			}
		} // ar_coddica

		/// <summary>
		/// Starts as a single space; limit 12 characters, the same as ar_coddica.
		/// </summary>
		private string _ar_coddicv;
		public string ar_coddicv
		{
			get
			{
				return _ar_coddicv;
			}

			set
			{
				_ar_coddicv = value;
			}
		} // ar_coddicv

		/// <summary>
		/// Short with default 0 and SmallInt binding.
		/// </summary>
		private short? _ar_codtcdc;
		public short? ar_codtcdc
		{
			get
			{
				return _ar_codtcdc;
			}

			set
			{
				_ar_codtcdc = value;
			}
		} // ar_codtcdc

		/// <summary>
		/// Starts as a single space; Verifica's limit is 5 characters, shared by ar_codcla2 to
		/// ar_codcla4.
		/// </summary>
		private string _ar_codcla1;
		public string ar_codcla1
		{
			get
			{
				return _ar_codcla1;
			}

			set
			{
				_ar_codcla1 = value;
			}
		} // ar_codcla1

		/// <summary>
		/// Starts as a single space; limit 5 characters.
		/// </summary>
		private string _ar_codcla2;
		public string ar_codcla2
		{
			get
			{
				return _ar_codcla2;
			}

			set
			{
				_ar_codcla2 = value;
			}
		} // ar_codcla2

		/// <summary>
		/// Starts as a single space; limit 5 characters.
		/// </summary>
		private string _ar_codcla3;
		public string ar_codcla3
		{
			get
			{
				return _ar_codcla3;
			}

			set
			{
				_ar_codcla3 = value;
			}
		} // ar_codcla3

		/// <summary>
		/// Starts as a single space; limit 5 characters.
		/// </summary>
		private string _ar_codcla4;
		public string ar_codcla4
		{
			get
			{
				return _ar_codcla4;
			}

			set
			{
				_ar_codcla4 = value;
			}
		} // ar_codcla4

		/// <summary>
		/// Short with default 0 and SmallInt binding.
		/// </summary>
		private short? _ar_codtlox;
		public short? ar_codtlox
		{
			get
			{
				return _ar_codtlox;
			}

			set
			{
				_ar_codtlox = value;
			}
		} // ar_codtlox

		/// <summary>
		/// One-character flag with default "M", kept on load when the column is NULL.
		/// </summary>
		private string _ar_tipscarlotx;
		public string ar_tipscarlotx
		{
			get
			{
				return _ar_tipscarlotx;
			}

			set
			{
				_ar_tipscarlotx = value;
			}
		} // ar_tipscarlotx

		/// <summary>
		/// Non-nullable view of ar_conver. Convert.ToDecimal receives the nullable boxed as object,
		/// so a null becomes a null reference and comes back as 0, and a value comes back
		/// unchanged. Example: ar_conver = null gives 0, and ar_conver = 2.5 gives 2.5. The catch
		/// returns the same 0 as a fallback.
		/// </summary>
		public decimal NN_ar_conver
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_ar_conver);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_conver

		/// <summary>
		/// Returns 1 on a fresh object and on a row loaded with a NULL column, since both keep
		/// DEFAULT_QUANTITA_CONFEZIONE. It returns 0 only after null is assigned explicitly.
		/// </summary>
		public decimal NN_ar_qtacon2
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_ar_qtacon2);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_qtacon2

		/// <summary>
		/// Convert.ToInt32 of the boxed int? gives 0 for null and the stored value otherwise; an
		/// object from the two-argument constructor therefore reports 0.
		/// </summary>
		public int NN_ar_forn
		{
			get
			{
				try
				{
					return Convert.ToInt32(_ar_forn);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_forn

		/// <summary>
		/// Same rule as NN_ar_forn: null gives 0 and any stored int is returned as is.
		/// </summary>
		public int NN_ar_forn2
		{
			get
			{
				try
				{
					return Convert.ToInt32(_ar_forn2);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_forn2

		/// <summary>
		/// Convert.ToInt16 of the boxed short? returns 0 for null. The conversion cannot overflow,
		/// because the source is already a short.
		/// </summary>
		public short NN_ar_codiva
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_codiva);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_codiva

		/// <summary>
		/// Reports 0 both for a null field and for a stored 0, so callers cannot tell those two
		/// apart through this property.
		/// </summary>
		public short NN_ar_gruppo
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_gruppo);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_gruppo

		public short NN_ar_sotgru
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_sotgru);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_sotgru

		public short NN_ar_controp
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_controp);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_controp

		public short NN_ar_catlifo
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_catlifo);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_catlifo

		public short NN_ar_claprov
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_claprov);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_claprov

		public short NN_ar_clascon
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_clascon);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_clascon

		/// <summary>
		/// Decimal view of ar_scomin: null gives 0, and a value such as 12.5 is returned unchanged.
		/// </summary>
		public decimal NN_ar_scomin
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_ar_scomin);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_scomin

		public decimal NN_ar_scomax
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_ar_scomax);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_scomax

		public decimal NN_ar_minord
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_ar_minord);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_minord

		public short NN_ar_ggrior
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_ggrior);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_ggrior

		public short NN_ar_controa
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_controa);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_controa

		public short NN_ar_reparto
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_reparto);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_reparto

		/// <summary>
		/// Non-nullable date. Convert.ToDateTime on a null reference returns DateTime.MinValue, so
		/// a null ar_ultagg yields DateTime.MinValue; the fixed fallback date in the catch applies
		/// only if the conversion throws.
		/// </summary>
		public DateTime NN_ar_ultagg
		{
			get
			{
				try
				{
					return Convert.ToDateTime(_ar_ultagg);
				}
				catch (Exception)
				{
					return new DateTime(1900, 1, 1);
				}
			}
		} // ar_ultagg

		public int NN_ar_oragg
		{
			get
			{
				try
				{
					return Convert.ToInt32(_ar_oragg);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_oragg

		/// <summary>
		/// Same rule as NN_ar_ultagg: a null date gives DateTime.MinValue through Convert, not the
		/// catch's fallback date.
		/// </summary>
		public DateTime NN_ar_datins
		{
			get
			{
				try
				{
					return Convert.ToDateTime(_ar_datins);
				}
				catch (Exception)
				{
					return new DateTime(1900, 1, 1);
				}
			}
		} // ar_datins

		public int NN_ar_orins
		{
			get
			{
				try
				{
					return Convert.ToInt32(_ar_orins);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_orins

		public short NN_ar_tipprom
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_tipprom);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_tipprom

		public short NN_ar_numecr
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_numecr);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_numecr

		public int NN_ar_areacm3
		{
			get
			{
				try
				{
					return Convert.ToInt32(_ar_areacm3);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_areacm3

		public short NN_ar_codvuo
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_codvuo);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_codvuo

		public short NN_ar_codpdon
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_codpdon);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_codpdon

		public decimal NN_ar_ricar1
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_ar_ricar1);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_ricar1

		public decimal NN_ar_ricar2
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_ar_ricar2);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_ricar2

		public short NN_ar_garacq
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_garacq);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_garacq

		public short NN_ar_garven
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_garven);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_garven

		public decimal NN_ar_percvst
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_ar_percvst);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_percvst

		public decimal NN_ar_pesolor
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_ar_pesolor);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_pesolor

		public decimal NN_ar_pesonet
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_ar_pesonet);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_pesonet

		public short NN_ar_livmindb
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_livmindb);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_livmindb

		public short NN_ar_fpfence
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_fpfence);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_fpfence

		public short NN_ar_rrfence
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_rrfence);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_rrfence

		public short NN_ar_nummisure
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_nummisure);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_nummisure

		public short NN_ar_contros
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_contros);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_contros

		/// <summary>
		/// Reports 1 for a new object, because the constructor sets ar_pesoca to 1; a row whose
		/// column is NULL also keeps that 1.
		/// </summary>
		public decimal NN_ar_pesoca
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_ar_pesoca);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_pesoca

		public short NN_ar_magstock
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_magstock);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_magstock

		public short NN_ar_magprod
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_magprod);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_magprod

		public short NN_ar_magvend
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_magvend);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_magvend

		public short NN_ar_codappr
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_codappr);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_codappr

		public short NN_ar_codmarc
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_codmarc);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_codmarc

		/// <summary>
		/// Reports 1 for a new object or for a loaded row with NULL here, from the constructor's
		/// default of 1.
		/// </summary>
		public decimal NN_ar_perqta
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_ar_perqta);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_perqta

		public decimal NN_ar_fcorrlt
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_ar_fcorrlt);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_fcorrlt

		public short NN_ar_magnoconf
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_magnoconf);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_magnoconf

		/// <summary>
		/// Reports 1 for a new object, from the constructor's default, and 0 only once the field is
		/// set to null or to 0.
		/// </summary>
		public short NN_ar_codtipa
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_codtipa);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_codtipa

		public short NN_ar_verdb
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_verdb);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_verdb

		public short NN_ar_ggant
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_ggant);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_ggant

		public short NN_ar_ggpost
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_ggpost);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_ggpost

		public short NN_ar_codimba
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_codimba);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_codimba

		public decimal NN_ar_misura1
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_ar_misura1);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_misura1

		public decimal NN_ar_misura2
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_ar_misura2);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_misura2

		public decimal NN_ar_misura3
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_ar_misura3);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_misura3

		public short NN_ar_ultfase
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_ultfase);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_ultfase

		public decimal NN_ar_volume
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_ar_volume);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_volume

		public decimal NN_ar_sublotto
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_ar_sublotto);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_sublotto

		public decimal NN_ar_maxlotto
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_ar_maxlotto);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_maxlotto

		/// <summary>
		/// Reports 1 for a new object, because ar_ggragg starts at 1 in the parameterless
		/// constructor.
		/// </summary>
		public short NN_ar_ggragg
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_ggragg);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_ggragg

		public short NN_ar_codtagl
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_codtagl);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_codtagl

		public short NN_ar_anno
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_anno);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_anno

		public short NN_ar_codstag
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_codstag);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_codstag

		public decimal NN_ar_scosic
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_ar_scosic);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_scosic

		public int NN_ar_codgrlo
		{
			get
			{
				try
				{
					return Convert.ToInt32(_ar_codgrlo);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_codgrlo

		public decimal NN_ar_indrot
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_ar_indrot);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_indrot

		public decimal NN_ar_scominpk
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_ar_scominpk);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_scominpk

		public decimal NN_ar_converp
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_ar_converp);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_converp

		public short NN_ar_codtcdc
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_codtcdc);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_codtcdc

		public short NN_ar_codtlox
		{
			get
			{
				try
				{
					return Convert.ToInt16(_ar_codtlox);
				}
				catch (Exception)
				{
					return 0;
				}
			}
		} // ar_codtlox

        #endregion
        #region "DataLoadMethods"
        /// <summary>
        /// Chooses between INSERT and UPDATE in Save and GetSaveCommand. The field initializer sets
        /// false, the parameterless constructor sets true, and GetByReaderRow sets false. Nothing
        /// in this class changes it after Insert, so a caller that inserts and then saves again
        /// must clear it first or a second INSERT is issued.
        /// </summary>
        private bool _IsNew=false;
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

		/// <summary>
		/// Builds a blank row for insertion: it sets IsNew and gives most columns a starting value.
		/// codditt, ar_codart and a set of free-text and date fields stay null. GetByReaderRow also
		/// starts from this constructor, so these defaults show through for every NULL column it
		/// reads.
		/// </summary>
		public artico()
		{
			// Marks the object for INSERT: Save and GetSaveCommand take the insert branch while
			// this stays true.
			_IsNew = true;
			// Several text columns start as a single space rather than null, so an insert sends '
			// ' for them; Verifica accepts it because one character fits every limit.
			_ar_descr = " ";
			_ar_unmis = " ";
			// default(decimal) is 0, so this matches the literal 0 used for other decimals below.
			_ar_conver = default(decimal);
			// Uses the constant declared at the end of the class, which is 1, instead of a
			// literal.
			_ar_qtacon2 = DEFAULT_QUANTITA_CONFEZIONE;
			_ar_forn = 0;
			_ar_forn2 = 0;
			// Convert.ToInt16(0) produces a short 0 that fits the short? field; the same call
			// repeats for every short column here.
			_ar_codiva =  Convert.ToInt16(0);
			_ar_gruppo =  Convert.ToInt16(0);
			_ar_sotgru =  Convert.ToInt16(0);
			_ar_controp =  Convert.ToInt16(0);
			_ar_catlifo =  Convert.ToInt16(0);
			_ar_claprov =  Convert.ToInt16(0);
			_ar_clascon =  Convert.ToInt16(0);
			_ar_scomin = 0;
			_ar_scomax = 0;
			_ar_minord = 0;
			_ar_ggrior =  Convert.ToInt16(0);
			_ar_controa =  Convert.ToInt16(0);
			_ar_reparto =  Convert.ToInt16(0);
			// Single-letter flags get fixed starting letters such as "S", "N", "G", "R", "P" and
			// "M", each within the one-character limit that Verifica enforces.
			_ar_stalist = "S";
			_ar_oragg = 0;
			_ar_orins = 0;
			_ar_tipprom =  Convert.ToInt16(0);
			_ar_famprod = " ";
			_ar_numecr =  Convert.ToInt16(0);
			_ar_areacm3 = 0;
			_ar_codvuo =  Convert.ToInt16(0);
			_ar_flricmar = "R";
			_ar_codpdon =  Convert.ToInt16(0);
			_ar_ricar1 = default(decimal);
			_ar_ricar2 = default(decimal);
			_ar_garacq =  Convert.ToInt16(0);
			_ar_garven =  Convert.ToInt16(0);
			_ar_gesvar = "N";
			_ar_prevar = "N";
			_ar_percvst = default(decimal);
			_ar_pesolor = 0;
			_ar_pesonet = 0;
			_ar_livmindb =  Convert.ToInt16(0);
			_ar_stainv = "S";
			_ar_stasche = "S";
			_ar_geslotti = "N";
			_ar_inesaur = "N";
			_ar_tipoopz = " ";
			_ar_polriord = "G";
			_ar_gescomm = "N";
			_ar_fpfence =  Convert.ToInt16(0);
			_ar_rrfence =  Convert.ToInt16(0);
			_ar_critico = "N";
			_ar_nummisure =  Convert.ToInt16(0);
			_ar_contros =  Convert.ToInt16(0);
			// One of the decimal columns that starts at 1 instead of 0; ar_perqta below is
			// another.
			_ar_pesoca = 1;
			_ar_gestmatr = "N";
			_ar_umdapr = "P";
			_ar_magstock =  Convert.ToInt16(0);
			_ar_magprod =  Convert.ToInt16(0);
			_ar_magvend =  Convert.ToInt16(0);
			_ar_umintra2 = "N";
			_ar_codappr =  Convert.ToInt16(0);
			_ar_codmarc =  Convert.ToInt16(0);
			_ar_tipokit = " ";
			_ar_perqta = 1;
			_ar_fcorrlt = 0;
			_ar_magnoconf =  Convert.ToInt16(0);
			// ar_codtipa starts at 1, unlike the other short codes, which start at 0.
			_ar_codtipa =  Convert.ToInt16(1);
			_ar_verdb =  Convert.ToInt16(0);
			_ar_blocco = "N";
			_ar_umdapra = "P";
			_ar_umpdapr = "P";
			_ar_umpdapra = "P";
			_ar_ggant =  Convert.ToInt16(0);
			_ar_ggpost =  Convert.ToInt16(0);
			_ar_gescon = "N";
			_ar_codimba =  Convert.ToInt16(0);
			_ar_misura1 = 0;
			_ar_misura2 = 0;
			_ar_misura3 = 0;
			_ar_gesubic = "N";
			_ar_gesfasi = "N";
			_ar_ultfase =  Convert.ToInt16(0);
			_ar_volume = 0;
			_ar_makebuy = " ";
			_ar_sublotto = default(decimal);
			_ar_maxlotto = default(decimal);
			// ar_ggragg also starts at 1 instead of 0.
			_ar_ggragg = Convert.ToInt16(1);
			_ar_ripriord = "N";
			_ar_perragg = "G";
			_ar_gestser = "N";
			_ar_tipitemcp3 = "R";
			_ar_codtagl =  Convert.ToInt16(0);
			_ar_anno =  Convert.ToInt16(0);
			_ar_codstag =  Convert.ToInt16(0);
			_ar_scosic = 0;
			_ar_ubicst = " ";
			_ar_ubicpr = " ";
			_ar_ubicri = " ";
			_ar_ubicus = " ";
			_ar_staeti = "S";
			_ar_codgrlo = 0;
			_ar_indrot = 0;
			_ar_scominpk = 0;
			_ar_converp = 0;
			_ar_staetip = "S";
			_ar_coddica = " ";
			_ar_coddicv = " ";
			_ar_codtcdc =  Convert.ToInt16(0);
			_ar_codcla1 = " ";
			_ar_codcla2 = " ";
			_ar_codcla3 = " ";
			_ar_codcla4 = " ";
			_ar_codtlox =  Convert.ToInt16(0);
			// Last default; dates and the remaining text columns are deliberately absent from this
			// list and insert as NULL unless set.
			_ar_tipscarlotx = "M";
		} // artico


		/// <summary>
		/// Turns the reader's current row into an object. Each column is read by name, and its
		/// property is set only when the value is not DBNull. The object is then marked not new, so
		/// Save on it runs UPDATE.
		/// </summary>
		private static artico GetByReaderRow(SqlDataReader rd)
		{
			// Starting from the parameterless constructor means a NULL column leaves that
			// constructor's default in place. Example: ar_stalist NULL in the table loads as "S",
			// and ar_codart NULL stays null.
			var currentitem = new artico();
			// The reader's name indexer throws IndexOutOfRangeException when the query did not
			// return that column. Any command given to GetByDataReader must therefore select every
			// column read here; for example, SELECT codditt, ar_codart fails at ar_codalt.
			if (!(Convert.IsDBNull(rd["codditt"])))
				currentitem.codditt = Convert.ToString(rd["codditt"]);
			if (!(Convert.IsDBNull(rd["ar_codart"])))
				currentitem.ar_codart = Convert.ToString(rd["ar_codart"]);
			if (!(Convert.IsDBNull(rd["ar_codalt"])))
				currentitem.ar_codalt = Convert.ToString(rd["ar_codalt"]);
			if (!(Convert.IsDBNull(rd["ar_descr"])))
				currentitem.ar_descr = Convert.ToString(rd["ar_descr"]);
			if (!(Convert.IsDBNull(rd["ar_desint"])))
				currentitem.ar_desint = Convert.ToString(rd["ar_desint"]);
			if (!(Convert.IsDBNull(rd["ar_tipo"])))
				currentitem.ar_tipo = Convert.ToString(rd["ar_tipo"]);
			if (!(Convert.IsDBNull(rd["ar_unmis"])))
				currentitem.ar_unmis = Convert.ToString(rd["ar_unmis"]);
			if (!(Convert.IsDBNull(rd["ar_unmis2"])))
				currentitem.ar_unmis2 = Convert.ToString(rd["ar_unmis2"]);
			// Convert.ToDecimal accepts whichever numeric CLR type the reader returns for the
			// column and produces a decimal.
			if (!(Convert.IsDBNull(rd["ar_conver"])))
				currentitem.ar_conver = Convert.ToDecimal(rd["ar_conver"]);
			if (!(Convert.IsDBNull(rd["ar_confez2"])))
				currentitem.ar_confez2 = Convert.ToString(rd["ar_confez2"]);
			if (!(Convert.IsDBNull(rd["ar_qtacon2"])))
				currentitem.ar_qtacon2 = Convert.ToDecimal(rd["ar_qtacon2"]);
			if (!(Convert.IsDBNull(rd["ar_forn"])))
				currentitem.ar_forn = Convert.ToInt32(rd["ar_forn"]);
			if (!(Convert.IsDBNull(rd["ar_forn2"])))
				currentitem.ar_forn2 = Convert.ToInt32(rd["ar_forn2"]);
			if (!(Convert.IsDBNull(rd["ar_codiva"])))
				currentitem.ar_codiva = Convert.ToInt16(rd["ar_codiva"]);
			if (!(Convert.IsDBNull(rd["ar_gruppo"])))
				currentitem.ar_gruppo = Convert.ToInt16(rd["ar_gruppo"]);
			if (!(Convert.IsDBNull(rd["ar_sotgru"])))
				currentitem.ar_sotgru = Convert.ToInt16(rd["ar_sotgru"]);
			if (!(Convert.IsDBNull(rd["ar_controp"])))
				currentitem.ar_controp = Convert.ToInt16(rd["ar_controp"]);
			if (!(Convert.IsDBNull(rd["ar_catlifo"])))
				currentitem.ar_catlifo = Convert.ToInt16(rd["ar_catlifo"]);
			if (!(Convert.IsDBNull(rd["ar_claprov"])))
				currentitem.ar_claprov = Convert.ToInt16(rd["ar_claprov"]);
			if (!(Convert.IsDBNull(rd["ar_clascon"])))
				currentitem.ar_clascon = Convert.ToInt16(rd["ar_clascon"]);
			if (!(Convert.IsDBNull(rd["ar_ubicaz"])))
				currentitem.ar_ubicaz = Convert.ToString(rd["ar_ubicaz"]);
			if (!(Convert.IsDBNull(rd["ar_scomin"])))
				currentitem.ar_scomin = Convert.ToDecimal(rd["ar_scomin"]);
			if (!(Convert.IsDBNull(rd["ar_scomax"])))
				currentitem.ar_scomax = Convert.ToDecimal(rd["ar_scomax"]);
			if (!(Convert.IsDBNull(rd["ar_minord"])))
				currentitem.ar_minord = Convert.ToDecimal(rd["ar_minord"]);
			if (!(Convert.IsDBNull(rd["ar_ggrior"])))
				currentitem.ar_ggrior = Convert.ToInt16(rd["ar_ggrior"]);
			if (!(Convert.IsDBNull(rd["ar_sostit"])))
				currentitem.ar_sostit = Convert.ToString(rd["ar_sostit"]);
			if (!(Convert.IsDBNull(rd["ar_controa"])))
				currentitem.ar_controa = Convert.ToInt16(rd["ar_controa"]);
			if (!(Convert.IsDBNull(rd["ar_reparto"])))
				currentitem.ar_reparto = Convert.ToInt16(rd["ar_reparto"]);
			if (!(Convert.IsDBNull(rd["ar_stalist"])))
				currentitem.ar_stalist = Convert.ToString(rd["ar_stalist"]);
			// Convert.ToDateTime copies the reader's DateTime; only non-NULL values reach this
			// assignment.
			if (!(Convert.IsDBNull(rd["ar_ultagg"])))
				currentitem.ar_ultagg = Convert.ToDateTime(rd["ar_ultagg"]);
			if (!(Convert.IsDBNull(rd["ar_contriva"])))
				currentitem.ar_contriva = Convert.ToString(rd["ar_contriva"]);
			if (!(Convert.IsDBNull(rd["ar_oragg"])))
				currentitem.ar_oragg = Convert.ToInt32(rd["ar_oragg"]);
			if (!(Convert.IsDBNull(rd["ar_datins"])))
				currentitem.ar_datins = Convert.ToDateTime(rd["ar_datins"]);
			if (!(Convert.IsDBNull(rd["ar_orins"])))
				currentitem.ar_orins = Convert.ToInt32(rd["ar_orins"]);
			if (!(Convert.IsDBNull(rd["ar_tipprom"])))
				currentitem.ar_tipprom = Convert.ToInt16(rd["ar_tipprom"]);
			if (!(Convert.IsDBNull(rd["ar_famprod"])))
				currentitem.ar_famprod = Convert.ToString(rd["ar_famprod"]);
			if (!(Convert.IsDBNull(rd["ar_numecr"])))
				currentitem.ar_numecr = Convert.ToInt16(rd["ar_numecr"]);
			if (!(Convert.IsDBNull(rd["ar_areacm3"])))
				currentitem.ar_areacm3 = Convert.ToInt32(rd["ar_areacm3"]);
			if (!(Convert.IsDBNull(rd["ar_codvuo"])))
				currentitem.ar_codvuo = Convert.ToInt16(rd["ar_codvuo"]);
			if (!(Convert.IsDBNull(rd["ar_flricmar"])))
				currentitem.ar_flricmar = Convert.ToString(rd["ar_flricmar"]);
			if (!(Convert.IsDBNull(rd["ar_codpdon"])))
				currentitem.ar_codpdon = Convert.ToInt16(rd["ar_codpdon"]);
			if (!(Convert.IsDBNull(rd["ar_ricar1"])))
				currentitem.ar_ricar1 = Convert.ToDecimal(rd["ar_ricar1"]);
			if (!(Convert.IsDBNull(rd["ar_ricar2"])))
				currentitem.ar_ricar2 = Convert.ToDecimal(rd["ar_ricar2"]);
			if (!(Convert.IsDBNull(rd["ar_garacq"])))
				currentitem.ar_garacq = Convert.ToInt16(rd["ar_garacq"]);
			if (!(Convert.IsDBNull(rd["ar_garven"])))
				currentitem.ar_garven = Convert.ToInt16(rd["ar_garven"]);
			if (!(Convert.IsDBNull(rd["ar_gesvar"])))
				currentitem.ar_gesvar = Convert.ToString(rd["ar_gesvar"]);
			if (!(Convert.IsDBNull(rd["ar_prevar"])))
				currentitem.ar_prevar = Convert.ToString(rd["ar_prevar"]);
			if (!(Convert.IsDBNull(rd["ar_prorig"])))
				currentitem.ar_prorig = Convert.ToString(rd["ar_prorig"]);
			if (!(Convert.IsDBNull(rd["ar_percvst"])))
				currentitem.ar_percvst = Convert.ToDecimal(rd["ar_percvst"]);
			if (!(Convert.IsDBNull(rd["ar_codnomc"])))
				currentitem.ar_codnomc = Convert.ToString(rd["ar_codnomc"]);
			if (!(Convert.IsDBNull(rd["ar_pesolor"])))
				currentitem.ar_pesolor = Convert.ToDecimal(rd["ar_pesolor"]);
			if (!(Convert.IsDBNull(rd["ar_pesonet"])))
				currentitem.ar_pesonet = Convert.ToDecimal(rd["ar_pesonet"]);
			if (!(Convert.IsDBNull(rd["ar_paeorig"])))
				currentitem.ar_paeorig = Convert.ToString(rd["ar_paeorig"]);
			if (!(Convert.IsDBNull(rd["ar_livmindb"])))
				currentitem.ar_livmindb = Convert.ToInt16(rd["ar_livmindb"]);
			if (!(Convert.IsDBNull(rd["ar_coddb"])))
				currentitem.ar_coddb = Convert.ToString(rd["ar_coddb"]);
			if (!(Convert.IsDBNull(rd["ar_stainv"])))
				currentitem.ar_stainv = Convert.ToString(rd["ar_stainv"]);
			if (!(Convert.IsDBNull(rd["ar_stasche"])))
				currentitem.ar_stasche = Convert.ToString(rd["ar_stasche"]);
			if (!(Convert.IsDBNull(rd["ar_geslotti"])))
				currentitem.ar_geslotti = Convert.ToString(rd["ar_geslotti"]);
			if (!(Convert.IsDBNull(rd["ar_inesaur"])))
				currentitem.ar_inesaur = Convert.ToString(rd["ar_inesaur"]);
			if (!(Convert.IsDBNull(rd["ar_note"])))
				currentitem.ar_note = Convert.ToString(rd["ar_note"]);
			if (!(Convert.IsDBNull(rd["ar_tipoopz"])))
				currentitem.ar_tipoopz = Convert.ToString(rd["ar_tipoopz"]);
			if (!(Convert.IsDBNull(rd["ar_polriord"])))
				currentitem.ar_polriord = Convert.ToString(rd["ar_polriord"]);
			if (!(Convert.IsDBNull(rd["ar_gescomm"])))
				currentitem.ar_gescomm = Convert.ToString(rd["ar_gescomm"]);
			if (!(Convert.IsDBNull(rd["ar_fpfence"])))
				currentitem.ar_fpfence = Convert.ToInt16(rd["ar_fpfence"]);
			if (!(Convert.IsDBNull(rd["ar_rrfence"])))
				currentitem.ar_rrfence = Convert.ToInt16(rd["ar_rrfence"]);
			if (!(Convert.IsDBNull(rd["ar_sostituito"])))
				currentitem.ar_sostituito = Convert.ToString(rd["ar_sostituito"]);
			if (!(Convert.IsDBNull(rd["ar_critico"])))
				currentitem.ar_critico = Convert.ToString(rd["ar_critico"]);
			if (!(Convert.IsDBNull(rd["ar_codroot"])))
				currentitem.ar_codroot = Convert.ToString(rd["ar_codroot"]);
			if (!(Convert.IsDBNull(rd["ar_codvar1"])))
				currentitem.ar_codvar1 = Convert.ToString(rd["ar_codvar1"]);
			if (!(Convert.IsDBNull(rd["ar_codvar2"])))
				currentitem.ar_codvar2 = Convert.ToString(rd["ar_codvar2"]);
			if (!(Convert.IsDBNull(rd["ar_codvar3"])))
				currentitem.ar_codvar3 = Convert.ToString(rd["ar_codvar3"]);
			if (!(Convert.IsDBNull(rd["ar_formula"])))
				currentitem.ar_formula = Convert.ToString(rd["ar_formula"]);
			if (!(Convert.IsDBNull(rd["ar_nummisure"])))
				currentitem.ar_nummisure = Convert.ToInt16(rd["ar_nummisure"]);
			if (!(Convert.IsDBNull(rd["ar_contros"])))
				currentitem.ar_contros = Convert.ToInt16(rd["ar_contros"]);
			if (!(Convert.IsDBNull(rd["ar_pesoca"])))
				currentitem.ar_pesoca = Convert.ToDecimal(rd["ar_pesoca"]);
			if (!(Convert.IsDBNull(rd["ar_gestmatr"])))
				currentitem.ar_gestmatr = Convert.ToString(rd["ar_gestmatr"]);
			if (!(Convert.IsDBNull(rd["ar_umdapr"])))
				currentitem.ar_umdapr = Convert.ToString(rd["ar_umdapr"]);
			if (!(Convert.IsDBNull(rd["ar_magstock"])))
				currentitem.ar_magstock = Convert.ToInt16(rd["ar_magstock"]);
			if (!(Convert.IsDBNull(rd["ar_magprod"])))
				currentitem.ar_magprod = Convert.ToInt16(rd["ar_magprod"]);
			if (!(Convert.IsDBNull(rd["ar_magvend"])))
				currentitem.ar_magvend = Convert.ToInt16(rd["ar_magvend"]);
			if (!(Convert.IsDBNull(rd["ar_umintra2"])))
				currentitem.ar_umintra2 = Convert.ToString(rd["ar_umintra2"]);
			if (!(Convert.IsDBNull(rd["ar_codappr"])))
				currentitem.ar_codappr = Convert.ToInt16(rd["ar_codappr"]);
			if (!(Convert.IsDBNull(rd["ar_codmarc"])))
				currentitem.ar_codmarc = Convert.ToInt16(rd["ar_codmarc"]);
			if (!(Convert.IsDBNull(rd["ar_tipokit"])))
				currentitem.ar_tipokit = Convert.ToString(rd["ar_tipokit"]);
			if (!(Convert.IsDBNull(rd["ar_perqta"])))
				currentitem.ar_perqta = Convert.ToDecimal(rd["ar_perqta"]);
			if (!(Convert.IsDBNull(rd["ar_fcorrlt"])))
				currentitem.ar_fcorrlt = Convert.ToDecimal(rd["ar_fcorrlt"]);
			if (!(Convert.IsDBNull(rd["ar_magnoconf"])))
				currentitem.ar_magnoconf = Convert.ToInt16(rd["ar_magnoconf"]);
			if (!(Convert.IsDBNull(rd["ar_codtipa"])))
				currentitem.ar_codtipa = Convert.ToInt16(rd["ar_codtipa"]);
			if (!(Convert.IsDBNull(rd["ar_verdb"])))
				currentitem.ar_verdb = Convert.ToInt16(rd["ar_verdb"]);
			if (!(Convert.IsDBNull(rd["ar_blocco"])))
				currentitem.ar_blocco = Convert.ToString(rd["ar_blocco"]);
			if (!(Convert.IsDBNull(rd["ar_um4"])))
				currentitem.ar_um4 = Convert.ToString(rd["ar_um4"]);
			if (!(Convert.IsDBNull(rd["ar_umdapra"])))
				currentitem.ar_umdapra = Convert.ToString(rd["ar_umdapra"]);
			if (!(Convert.IsDBNull(rd["ar_umpdapr"])))
				currentitem.ar_umpdapr = Convert.ToString(rd["ar_umpdapr"]);
			if (!(Convert.IsDBNull(rd["ar_umpdapra"])))
				currentitem.ar_umpdapra = Convert.ToString(rd["ar_umpdapra"]);
			if (!(Convert.IsDBNull(rd["ar_opnome"])))
				currentitem.ar_opnome = Convert.ToString(rd["ar_opnome"]);
			if (!(Convert.IsDBNull(rd["ar_gif1"])))
				currentitem.ar_gif1 = Convert.ToString(rd["ar_gif1"]);
			if (!(Convert.IsDBNull(rd["ar_gif2"])))
				currentitem.ar_gif2 = Convert.ToString(rd["ar_gif2"]);
			if (!(Convert.IsDBNull(rd["ar_ggant"])))
				currentitem.ar_ggant = Convert.ToInt16(rd["ar_ggant"]);
			if (!(Convert.IsDBNull(rd["ar_ggpost"])))
				currentitem.ar_ggpost = Convert.ToInt16(rd["ar_ggpost"]);
			if (!(Convert.IsDBNull(rd["ar_gescon"])))
				currentitem.ar_gescon = Convert.ToString(rd["ar_gescon"]);
			if (!(Convert.IsDBNull(rd["ar_flmod"])))
				currentitem.ar_flmod = Convert.ToString(rd["ar_flmod"]);
			if (!(Convert.IsDBNull(rd["ar_codimba"])))
				currentitem.ar_codimba = Convert.ToInt16(rd["ar_codimba"]);
			if (!(Convert.IsDBNull(rd["ar_misura1"])))
				currentitem.ar_misura1 = Convert.ToDecimal(rd["ar_misura1"]);
			if (!(Convert.IsDBNull(rd["ar_misura2"])))
				currentitem.ar_misura2 = Convert.ToDecimal(rd["ar_misura2"]);
			if (!(Convert.IsDBNull(rd["ar_misura3"])))
				currentitem.ar_misura3 = Convert.ToDecimal(rd["ar_misura3"]);
			if (!(Convert.IsDBNull(rd["ar_gesubic"])))
				currentitem.ar_gesubic = Convert.ToString(rd["ar_gesubic"]);
			if (!(Convert.IsDBNull(rd["ar_gesfasi"])))
				currentitem.ar_gesfasi = Convert.ToString(rd["ar_gesfasi"]);
			if (!(Convert.IsDBNull(rd["ar_ultfase"])))
				currentitem.ar_ultfase = Convert.ToInt16(rd["ar_ultfase"]);
			if (!(Convert.IsDBNull(rd["ar_volume"])))
				currentitem.ar_volume = Convert.ToDecimal(rd["ar_volume"]);
			if (!(Convert.IsDBNull(rd["ar_makebuy"])))
				currentitem.ar_makebuy = Convert.ToString(rd["ar_makebuy"]);
			if (!(Convert.IsDBNull(rd["ar_sublotto"])))
				currentitem.ar_sublotto = Convert.ToDecimal(rd["ar_sublotto"]);
			if (!(Convert.IsDBNull(rd["ar_maxlotto"])))
				currentitem.ar_maxlotto = Convert.ToDecimal(rd["ar_maxlotto"]);
			if (!(Convert.IsDBNull(rd["ar_ggragg"])))
				currentitem.ar_ggragg = Convert.ToInt16(rd["ar_ggragg"]);
			if (!(Convert.IsDBNull(rd["ar_ripriord"])))
				currentitem.ar_ripriord = Convert.ToString(rd["ar_ripriord"]);
			if (!(Convert.IsDBNull(rd["ar_perragg"])))
				currentitem.ar_perragg = Convert.ToString(rd["ar_perragg"]);
			if (!(Convert.IsDBNull(rd["ar_gestser"])))
				currentitem.ar_gestser = Convert.ToString(rd["ar_gestser"]);
			if (!(Convert.IsDBNull(rd["ar_tipitemcp3"])))
				currentitem.ar_tipitemcp3 = Convert.ToString(rd["ar_tipitemcp3"]);
			if (!(Convert.IsDBNull(rd["ar_codtagl"])))
				currentitem.ar_codtagl = Convert.ToInt16(rd["ar_codtagl"]);
			if (!(Convert.IsDBNull(rd["ar_anno"])))
				currentitem.ar_anno = Convert.ToInt16(rd["ar_anno"]);
			if (!(Convert.IsDBNull(rd["ar_codstag"])))
				currentitem.ar_codstag = Convert.ToInt16(rd["ar_codstag"]);
			if (!(Convert.IsDBNull(rd["ar_cartric"])))
				currentitem.ar_cartric = Convert.ToString(rd["ar_cartric"]);
			if (!(Convert.IsDBNull(rd["ar_cartcanas"])))
				currentitem.ar_cartcanas = Convert.ToString(rd["ar_cartcanas"]);
			if (!(Convert.IsDBNull(rd["ar_cartcanol"])))
				currentitem.ar_cartcanol = Convert.ToString(rd["ar_cartcanol"]);
			if (!(Convert.IsDBNull(rd["ar_scosic"])))
				currentitem.ar_scosic = Convert.ToDecimal(rd["ar_scosic"]);
			if (!(Convert.IsDBNull(rd["ar_ubicst"])))
				currentitem.ar_ubicst = Convert.ToString(rd["ar_ubicst"]);
			if (!(Convert.IsDBNull(rd["ar_ubicpr"])))
				currentitem.ar_ubicpr = Convert.ToString(rd["ar_ubicpr"]);
			if (!(Convert.IsDBNull(rd["ar_ubicri"])))
				currentitem.ar_ubicri = Convert.ToString(rd["ar_ubicri"]);
			if (!(Convert.IsDBNull(rd["ar_ubicus"])))
				currentitem.ar_ubicus = Convert.ToString(rd["ar_ubicus"]);
			if (!(Convert.IsDBNull(rd["ar_staeti"])))
				currentitem.ar_staeti = Convert.ToString(rd["ar_staeti"]);
			if (!(Convert.IsDBNull(rd["ar_codgrlo"])))
				currentitem.ar_codgrlo = Convert.ToInt32(rd["ar_codgrlo"]);
			if (!(Convert.IsDBNull(rd["ar_indrot"])))
				currentitem.ar_indrot = Convert.ToDecimal(rd["ar_indrot"]);
			if (!(Convert.IsDBNull(rd["ar_scominpk"])))
				currentitem.ar_scominpk = Convert.ToDecimal(rd["ar_scominpk"]);
			if (!(Convert.IsDBNull(rd["ar_converp"])))
				currentitem.ar_converp = Convert.ToDecimal(rd["ar_converp"]);
			if (!(Convert.IsDBNull(rd["ar_staetip"])))
				currentitem.ar_staetip = Convert.ToString(rd["ar_staetip"]);
			if (!(Convert.IsDBNull(rd["ar_coddica"])))
				currentitem.ar_coddica = Convert.ToString(rd["ar_coddica"]);
			if (!(Convert.IsDBNull(rd["ar_coddicv"])))
				currentitem.ar_coddicv = Convert.ToString(rd["ar_coddicv"]);
			if (!(Convert.IsDBNull(rd["ar_codtcdc"])))
				currentitem.ar_codtcdc = Convert.ToInt16(rd["ar_codtcdc"]);
			if (!(Convert.IsDBNull(rd["ar_codcla1"])))
				currentitem.ar_codcla1 = Convert.ToString(rd["ar_codcla1"]);
			if (!(Convert.IsDBNull(rd["ar_codcla2"])))
				currentitem.ar_codcla2 = Convert.ToString(rd["ar_codcla2"]);
			if (!(Convert.IsDBNull(rd["ar_codcla3"])))
				currentitem.ar_codcla3 = Convert.ToString(rd["ar_codcla3"]);
			if (!(Convert.IsDBNull(rd["ar_codcla4"])))
				currentitem.ar_codcla4 = Convert.ToString(rd["ar_codcla4"]);
			if (!(Convert.IsDBNull(rd["ar_codtlox"])))
				currentitem.ar_codtlox = Convert.ToInt16(rd["ar_codtlox"]);
			if (!(Convert.IsDBNull(rd["ar_tipscarlotx"])))
				currentitem.ar_tipscarlotx = Convert.ToString(rd["ar_tipscarlotx"]);
			// Marks the row as existing, so Save and GetSaveCommand choose UPDATE for it.
			currentitem.IsNew = false;
			return currentitem;
		} // GetByReaderRow

		/// <summary>
		/// Reads every row of the table, for all companies, with no ORDER BY, so the order of the
		/// collection is whatever the server returns.
		/// </summary>
		public static DB.artico_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM artico "));
		} // GetAllCollection()

		/// <summary>
		/// Same read as GetAllCollection with a caller-chosen order; the text is validated first,
		/// and an invalid value throws ArgumentException before any query runs.
		/// </summary>
		public static DB.artico_Collection GetAllCollection_Ord(string ColsOrder)
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM artico ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		} // GetAllCollection_Ord(string ColsOrder)

		/// <summary>
		/// Accepts a comma-separated list whose items are a column name, optionally in square
		/// brackets, optionally followed by ASC or DESC. It throws on anything else and otherwise
		/// returns the input unchanged. Example: "ar_descr desc, [codditt]" passes; "ar_descr; x",
		/// an empty string, null and a trailing comma all throw.
		/// </summary>
		private static string VerificaOrdinamento(string colsOrder)
		{
			// The comparer ignores case, so "AR_DESCR" is accepted, unlike GetLength, which
			// matches names exactly.
			var colonne = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			// Reflection on the Columns struct collects its public const strings as the allowed
			// names. GetRawConstantValue throws for a field that is not const, so any field added
			// to Columns must stay const.
			foreach (var f in typeof(Columns).GetFields(BindingFlags.Public | BindingFlags.Static))
				colonne.Add((string)f.GetRawConstantValue());
			// Null is treated as an empty string, which then fails the token check and throws, so
			// there is no "no ordering" case.
			foreach (var parte in (colsOrder ?? string.Empty).Split(','))
			{
				// Whitespace of any kind separates tokens, and empty entries are dropped.
				// "ar_descr   DESC" therefore gives two tokens, and "ar_descr DESC NULLS" gives
				// three and throws.
				var tokens = parte.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
				var nome = tokens.Length > 0 ? tokens[0] : string.Empty;
				// Only brackets around a name longer than two characters are stripped; "[]" stays
				// as it is and is rejected as unknown.
				if (nome.Length > 2 && nome.StartsWith("[") && nome.EndsWith("]"))
					nome = nome.Substring(1, nome.Length - 2);
				// An item is rejected when it has no tokens or more than two, when its first token
				// is not a known column, or when a second token is neither ASC nor DESC in any
				// case. Example: "codditt ascending" throws.
				if (tokens.Length < 1 || tokens.Length > 2 || !colonne.Contains(nome)
					|| (tokens.Length == 2 && !tokens[1].Equals("ASC", StringComparison.OrdinalIgnoreCase) && !tokens[1].Equals("DESC", StringComparison.OrdinalIgnoreCase)))
					throw new ArgumentException("Ordinamento non valido per la tabella artico", "ColsOrder");
			}
			// Returns the original text, brackets and spacing included, not a rebuilt list;
			// callers join it directly after ORDER BY.
			return colsOrder;
		} // VerificaOrdinamento

		/// <summary>
		/// Returns the whole table as a DataTable through TnetSql.ExecuteReader, without the object
		/// mapping or the DBNull defaults of GetByReaderRow.
		/// </summary>
		public static System.Data.DataTable GetAllDatatable()
		{
			return TnetSql.ExecuteReader("SELECT * FROM artico");
		} // GetAllDatatable()

		/// <summary>
		/// DataTable variant of GetAllCollection_Ord, with the same validation of the ordering
		/// text.
		/// </summary>
		public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			return TnetSql.ExecuteReader("SELECT * FROM artico ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
		} // GetAllDatatable_Ord(string ColsOrder)

		/// <summary>
		/// Executes cmd on a new connection and maps each returned row with GetByReaderRow. The
		/// connection always comes from TnetSql.ConnectionString, and any connection already on cmd
		/// is replaced. The reader and the connection are closed in finally, so the returned
		/// collection no longer depends on the database.
		/// </summary>
		public static artico_Collection GetByDataReader(SqlCommand cmd)
		{
			var collezione = new artico_Collection();
			// The connection string is taken from TnetSql, so this method cannot target the
			// database chosen by idDb in GetArticoloByar_hhschesic.
			var cn = new SqlConnection(TnetSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = cn;
			cn.Open();
			// The total-count column is probed on the first row only; later rows are not read for
			// it.
			var firstRow = true;
			try
			{
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
					if (firstRow)
					{
						firstRow = false;
						try
						{
							// The cast needs the value to be a boxed int. A missing column
							// (IndexOutOfRangeException) or another type such as bigint
							// (InvalidCastException) ends in the empty catch, leaving
							// TotaleRighePerPaginazione at whatever the collection already holds.
							collezione.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
						}
						catch (Exception ex)
						{
						}
					}
					// Rows are added in reader order, so the collection keeps any ORDER BY of the
					// command.
					collezione.Add(GetByReaderRow(rd));
				}
			}
			catch (SqlException ex)
			{
				// Both catch blocks produce the same result: a new Exception carrying the original
				// message, with the original kept as InnerException. Callers see System.Exception
				// whatever the source type was.
				throw new Exception(ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
			finally
			{
				// The reader is closed first, then the connection, which is also disposed; this
				// runs on success and after a rethrow alike.
				if (rd != null && !rd.IsClosed)
					rd.Close();
				cn.Close();
				cn.Dispose();
			}
			return collezione;
		} // GetByDataReader

		/// <summary>
		/// Looks up one row by its two key values through artico_Query and returns the first match,
		/// or null when nothing is found.
		/// </summary>
		public static DB.artico GetByPk(object par_codditt, object par_ar_codart)
		{
			var sq = new DB.artico_Query();
			sq.AddWhereUguale("codditt", par_codditt);
			sq.AddWhereUguale("ar_codart", par_ar_codart);
			var col = sq.GetCollection();
			// Only the first element is returned; Count is checked so that an empty result gives
			// null rather than an index error.
			if (col.Count > 0)
				return col[0];
			else
				return null;

		} // GetByPk
        #endregion
        #region "DataChangeMethods"
        /// <summary>
        /// Adds one parameter per column, named after the column with an @ prefix, so the same set
        /// serves both the INSERT and the UPDATE text. Each parameter gets DBNull when its field is
        /// null, otherwise the field value, and then an explicit SqlDbType. Renaming a parameter
        /// here without changing the command text makes the statement fail for a missing value.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
		{
			SqlParameter par_codditt;
			// Reference-type fields are tested with == null; an empty string is not null and is
			// sent as an empty string, not as NULL.
			if (_codditt == null)
			{
				par_codditt = new SqlParameter("@codditt", System.DBNull.Value);
            }
			else
			{
				par_codditt = new SqlParameter("@codditt", _codditt);
            } // if _codditt == null

            // Setting SqlDbType after construction overrides the type SqlParameter would infer
            // from the value, including for DBNull, where there is no value to infer from.
            par_codditt.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_codditt);

			SqlParameter par_ar_codart;
			if (_ar_codart == null)
			{
				par_ar_codart = new SqlParameter("@ar_codart", System.DBNull.Value);
            }
			else
			{
				par_ar_codart = new SqlParameter("@ar_codart", _ar_codart);
            } // if _ar_codart == null

            par_ar_codart.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_codart);

			SqlParameter par_ar_codalt;
			if (_ar_codalt == null)
			{
				par_ar_codalt = new SqlParameter("@ar_codalt", System.DBNull.Value);
            }
			else
			{
				par_ar_codalt = new SqlParameter("@ar_codalt", _ar_codalt);
            } // if _ar_codalt == null

            par_ar_codalt.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_codalt);

			SqlParameter par_ar_descr;
			if (_ar_descr == null)
			{
				par_ar_descr = new SqlParameter("@ar_descr", System.DBNull.Value);
            }
			else
			{
				par_ar_descr = new SqlParameter("@ar_descr", _ar_descr);
            } // if _ar_descr == null

            par_ar_descr.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_descr);

			SqlParameter par_ar_desint;
			if (_ar_desint == null)
			{
				par_ar_desint = new SqlParameter("@ar_desint", System.DBNull.Value);
            }
			else
			{
				par_ar_desint = new SqlParameter("@ar_desint", _ar_desint);
            } // if _ar_desint == null

            par_ar_desint.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_desint);

			SqlParameter par_ar_tipo;
			if (_ar_tipo == null)
			{
				par_ar_tipo = new SqlParameter("@ar_tipo", System.DBNull.Value);
            }
			else
			{
				par_ar_tipo = new SqlParameter("@ar_tipo", _ar_tipo);
            } // if _ar_tipo == null

            par_ar_tipo.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_tipo);

			SqlParameter par_ar_unmis;
			if (_ar_unmis == null)
			{
				par_ar_unmis = new SqlParameter("@ar_unmis", System.DBNull.Value);
            }
			else
			{
				par_ar_unmis = new SqlParameter("@ar_unmis", _ar_unmis);
            } // if _ar_unmis == null

            par_ar_unmis.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_unmis);

			SqlParameter par_ar_unmis2;
			if (_ar_unmis2 == null)
			{
				par_ar_unmis2 = new SqlParameter("@ar_unmis2", System.DBNull.Value);
            }
			else
			{
				par_ar_unmis2 = new SqlParameter("@ar_unmis2", _ar_unmis2);
            } // if _ar_unmis2 == null

            par_ar_unmis2.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_unmis2);

			SqlParameter par_ar_conver;
			// Nullable value fields are tested with HasValue instead of == null; either way, a
			// missing value becomes DBNull.
			if (! _ar_conver.HasValue)
			{
				par_ar_conver = new SqlParameter("@ar_conver", System.DBNull.Value);
            }
			else
			{
				par_ar_conver = new SqlParameter("@ar_conver", _ar_conver);
            } // if _ar_conver == null

			// The decimal is declared as SqlDbType.Float, so it is sent to the server as a
			// double-precision number.
			par_ar_conver.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(par_ar_conver);

			SqlParameter par_ar_confez2;
			if (_ar_confez2 == null)
			{
				par_ar_confez2 = new SqlParameter("@ar_confez2", System.DBNull.Value);
            }
			else
			{
				par_ar_confez2 = new SqlParameter("@ar_confez2", _ar_confez2);
            } // if _ar_confez2 == null

            par_ar_confez2.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_confez2);

			SqlParameter par_ar_qtacon2;
			if (! _ar_qtacon2.HasValue)
			{
				par_ar_qtacon2 = new SqlParameter("@ar_qtacon2", System.DBNull.Value);
            }
			else
			{
				par_ar_qtacon2 = new SqlParameter("@ar_qtacon2", _ar_qtacon2);
            } // if _ar_qtacon2 == null

			par_ar_qtacon2.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(par_ar_qtacon2);

			SqlParameter par_ar_forn;
			if (! _ar_forn.HasValue)
			{
				par_ar_forn = new SqlParameter("@ar_forn", System.DBNull.Value);
            }
			else
			{
				par_ar_forn = new SqlParameter("@ar_forn", _ar_forn);
            } // if _ar_forn == null

			par_ar_forn.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(par_ar_forn);

			SqlParameter par_ar_forn2;
			if (! _ar_forn2.HasValue)
			{
				par_ar_forn2 = new SqlParameter("@ar_forn2", System.DBNull.Value);
            }
			else
			{
				par_ar_forn2 = new SqlParameter("@ar_forn2", _ar_forn2);
            } // if _ar_forn2 == null

			par_ar_forn2.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(par_ar_forn2);

			SqlParameter par_ar_codiva;
			if (! _ar_codiva.HasValue)
			{
				par_ar_codiva = new SqlParameter("@ar_codiva", System.DBNull.Value);
            }
			else
			{
				par_ar_codiva = new SqlParameter("@ar_codiva", _ar_codiva);
            } // if _ar_codiva == null

			par_ar_codiva.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_codiva);

			SqlParameter par_ar_gruppo;
			if (! _ar_gruppo.HasValue)
			{
				par_ar_gruppo = new SqlParameter("@ar_gruppo", System.DBNull.Value);
            }
			else
			{
				par_ar_gruppo = new SqlParameter("@ar_gruppo", _ar_gruppo);
            } // if _ar_gruppo == null

			par_ar_gruppo.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_gruppo);

			SqlParameter par_ar_sotgru;
			if (! _ar_sotgru.HasValue)
			{
				par_ar_sotgru = new SqlParameter("@ar_sotgru", System.DBNull.Value);
            }
			else
			{
				par_ar_sotgru = new SqlParameter("@ar_sotgru", _ar_sotgru);
            } // if _ar_sotgru == null

			par_ar_sotgru.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_sotgru);

			SqlParameter par_ar_controp;
			if (! _ar_controp.HasValue)
			{
				par_ar_controp = new SqlParameter("@ar_controp", System.DBNull.Value);
            }
			else
			{
				par_ar_controp = new SqlParameter("@ar_controp", _ar_controp);
            } // if _ar_controp == null

			par_ar_controp.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_controp);

			SqlParameter par_ar_catlifo;
			if (! _ar_catlifo.HasValue)
			{
				par_ar_catlifo = new SqlParameter("@ar_catlifo", System.DBNull.Value);
            }
			else
			{
				par_ar_catlifo = new SqlParameter("@ar_catlifo", _ar_catlifo);
            } // if _ar_catlifo == null

			par_ar_catlifo.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_catlifo);

			SqlParameter par_ar_claprov;
			if (! _ar_claprov.HasValue)
			{
				par_ar_claprov = new SqlParameter("@ar_claprov", System.DBNull.Value);
            }
			else
			{
				par_ar_claprov = new SqlParameter("@ar_claprov", _ar_claprov);
            } // if _ar_claprov == null

			par_ar_claprov.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_claprov);

			SqlParameter par_ar_clascon;
			if (! _ar_clascon.HasValue)
			{
				par_ar_clascon = new SqlParameter("@ar_clascon", System.DBNull.Value);
            }
			else
			{
				par_ar_clascon = new SqlParameter("@ar_clascon", _ar_clascon);
            } // if _ar_clascon == null

			par_ar_clascon.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_clascon);

			SqlParameter par_ar_ubicaz;
			if (_ar_ubicaz == null)
			{
				par_ar_ubicaz = new SqlParameter("@ar_ubicaz", System.DBNull.Value);
            }
			else
			{
				par_ar_ubicaz = new SqlParameter("@ar_ubicaz", _ar_ubicaz);
            } // if _ar_ubicaz == null

            par_ar_ubicaz.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_ubicaz);

			SqlParameter par_ar_scomin;
			if (! _ar_scomin.HasValue)
			{
				par_ar_scomin = new SqlParameter("@ar_scomin", System.DBNull.Value);
            }
			else
			{
				par_ar_scomin = new SqlParameter("@ar_scomin", _ar_scomin);
            } // if _ar_scomin == null

			par_ar_scomin.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(par_ar_scomin);

			SqlParameter par_ar_scomax;
			if (! _ar_scomax.HasValue)
			{
				par_ar_scomax = new SqlParameter("@ar_scomax", System.DBNull.Value);
            }
			else
			{
				par_ar_scomax = new SqlParameter("@ar_scomax", _ar_scomax);
            } // if _ar_scomax == null

			par_ar_scomax.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(par_ar_scomax);

			SqlParameter par_ar_minord;
			if (! _ar_minord.HasValue)
			{
				par_ar_minord = new SqlParameter("@ar_minord", System.DBNull.Value);
            }
			else
			{
				par_ar_minord = new SqlParameter("@ar_minord", _ar_minord);
            } // if _ar_minord == null

			par_ar_minord.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(par_ar_minord);

			SqlParameter par_ar_ggrior;
			if (! _ar_ggrior.HasValue)
			{
				par_ar_ggrior = new SqlParameter("@ar_ggrior", System.DBNull.Value);
            }
			else
			{
				par_ar_ggrior = new SqlParameter("@ar_ggrior", _ar_ggrior);
            } // if _ar_ggrior == null

			par_ar_ggrior.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_ggrior);

			SqlParameter par_ar_sostit;
			if (_ar_sostit == null)
			{
				par_ar_sostit = new SqlParameter("@ar_sostit", System.DBNull.Value);
            }
			else
			{
				par_ar_sostit = new SqlParameter("@ar_sostit", _ar_sostit);
            } // if _ar_sostit == null

            par_ar_sostit.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_sostit);

			SqlParameter par_ar_controa;
			if (! _ar_controa.HasValue)
			{
				par_ar_controa = new SqlParameter("@ar_controa", System.DBNull.Value);
            }
			else
			{
				par_ar_controa = new SqlParameter("@ar_controa", _ar_controa);
            } // if _ar_controa == null

			par_ar_controa.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_controa);

			SqlParameter par_ar_reparto;
			if (! _ar_reparto.HasValue)
			{
				par_ar_reparto = new SqlParameter("@ar_reparto", System.DBNull.Value);
            }
			else
			{
				par_ar_reparto = new SqlParameter("@ar_reparto", _ar_reparto);
            } // if _ar_reparto == null

			par_ar_reparto.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_reparto);

			SqlParameter par_ar_stalist;
			if (_ar_stalist == null)
			{
				par_ar_stalist = new SqlParameter("@ar_stalist", System.DBNull.Value);
            }
			else
			{
				par_ar_stalist = new SqlParameter("@ar_stalist", _ar_stalist);
            } // if _ar_stalist == null

            par_ar_stalist.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_stalist);

			SqlParameter par_ar_ultagg;
			if (! _ar_ultagg.HasValue)
			{
				par_ar_ultagg = new SqlParameter("@ar_ultagg", System.DBNull.Value);
            }
			else
			{
				par_ar_ultagg = new SqlParameter("@ar_ultagg", _ar_ultagg);
            } // if _ar_ultagg == null

            // Dates go as SqlDbType.DateTime; a null date field sends DBNull.
            par_ar_ultagg.SqlDbType = System.Data.SqlDbType.DateTime;
			cmd.Parameters.Add(par_ar_ultagg);

			SqlParameter par_ar_contriva;
			if (_ar_contriva == null)
			{
				par_ar_contriva = new SqlParameter("@ar_contriva", System.DBNull.Value);
            }
			else
			{
				par_ar_contriva = new SqlParameter("@ar_contriva", _ar_contriva);
            } // if _ar_contriva == null

            par_ar_contriva.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_contriva);

			SqlParameter par_ar_oragg;
			if (! _ar_oragg.HasValue)
			{
				par_ar_oragg = new SqlParameter("@ar_oragg", System.DBNull.Value);
            }
			else
			{
				par_ar_oragg = new SqlParameter("@ar_oragg", _ar_oragg);
            } // if _ar_oragg == null

			par_ar_oragg.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(par_ar_oragg);

			SqlParameter par_ar_datins;
			if (! _ar_datins.HasValue)
			{
				par_ar_datins = new SqlParameter("@ar_datins", System.DBNull.Value);
            }
			else
			{
				par_ar_datins = new SqlParameter("@ar_datins", _ar_datins);
            } // if _ar_datins == null

            par_ar_datins.SqlDbType = System.Data.SqlDbType.DateTime;
			cmd.Parameters.Add(par_ar_datins);

			SqlParameter par_ar_orins;
			if (! _ar_orins.HasValue)
			{
				par_ar_orins = new SqlParameter("@ar_orins", System.DBNull.Value);
            }
			else
			{
				par_ar_orins = new SqlParameter("@ar_orins", _ar_orins);
            } // if _ar_orins == null

			par_ar_orins.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(par_ar_orins);

			SqlParameter par_ar_tipprom;
			if (! _ar_tipprom.HasValue)
			{
				par_ar_tipprom = new SqlParameter("@ar_tipprom", System.DBNull.Value);
            }
			else
			{
				par_ar_tipprom = new SqlParameter("@ar_tipprom", _ar_tipprom);
            } // if _ar_tipprom == null

			par_ar_tipprom.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_tipprom);

			SqlParameter par_ar_famprod;
			if (_ar_famprod == null)
			{
				par_ar_famprod = new SqlParameter("@ar_famprod", System.DBNull.Value);
            }
			else
			{
				par_ar_famprod = new SqlParameter("@ar_famprod", _ar_famprod);
            } // if _ar_famprod == null

            par_ar_famprod.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_famprod);

			SqlParameter par_ar_numecr;
			if (! _ar_numecr.HasValue)
			{
				par_ar_numecr = new SqlParameter("@ar_numecr", System.DBNull.Value);
            }
			else
			{
				par_ar_numecr = new SqlParameter("@ar_numecr", _ar_numecr);
            } // if _ar_numecr == null

			par_ar_numecr.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_numecr);

			SqlParameter par_ar_areacm3;
			if (! _ar_areacm3.HasValue)
			{
				par_ar_areacm3 = new SqlParameter("@ar_areacm3", System.DBNull.Value);
            }
			else
			{
				par_ar_areacm3 = new SqlParameter("@ar_areacm3", _ar_areacm3);
            } // if _ar_areacm3 == null

			par_ar_areacm3.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(par_ar_areacm3);

			SqlParameter par_ar_codvuo;
			if (! _ar_codvuo.HasValue)
			{
				par_ar_codvuo = new SqlParameter("@ar_codvuo", System.DBNull.Value);
            }
			else
			{
				par_ar_codvuo = new SqlParameter("@ar_codvuo", _ar_codvuo);
            } // if _ar_codvuo == null

			par_ar_codvuo.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_codvuo);

			SqlParameter par_ar_flricmar;
			if (_ar_flricmar == null)
			{
				par_ar_flricmar = new SqlParameter("@ar_flricmar", System.DBNull.Value);
            }
			else
			{
				par_ar_flricmar = new SqlParameter("@ar_flricmar", _ar_flricmar);
            } // if _ar_flricmar == null

            par_ar_flricmar.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_flricmar);

			SqlParameter par_ar_codpdon;
			if (! _ar_codpdon.HasValue)
			{
				par_ar_codpdon = new SqlParameter("@ar_codpdon", System.DBNull.Value);
            }
			else
			{
				par_ar_codpdon = new SqlParameter("@ar_codpdon", _ar_codpdon);
            } // if _ar_codpdon == null

			par_ar_codpdon.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_codpdon);

			SqlParameter par_ar_ricar1;
			if (! _ar_ricar1.HasValue)
			{
				par_ar_ricar1 = new SqlParameter("@ar_ricar1", System.DBNull.Value);
            }
			else
			{
				par_ar_ricar1 = new SqlParameter("@ar_ricar1", _ar_ricar1);
            } // if _ar_ricar1 == null

			par_ar_ricar1.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(par_ar_ricar1);

			SqlParameter par_ar_ricar2;
			if (! _ar_ricar2.HasValue)
			{
				par_ar_ricar2 = new SqlParameter("@ar_ricar2", System.DBNull.Value);
            }
			else
			{
				par_ar_ricar2 = new SqlParameter("@ar_ricar2", _ar_ricar2);
            } // if _ar_ricar2 == null

			par_ar_ricar2.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(par_ar_ricar2);

			SqlParameter par_ar_garacq;
			if (! _ar_garacq.HasValue)
			{
				par_ar_garacq = new SqlParameter("@ar_garacq", System.DBNull.Value);
            }
			else
			{
				par_ar_garacq = new SqlParameter("@ar_garacq", _ar_garacq);
            } // if _ar_garacq == null

			par_ar_garacq.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_garacq);

			SqlParameter par_ar_garven;
			if (! _ar_garven.HasValue)
			{
				par_ar_garven = new SqlParameter("@ar_garven", System.DBNull.Value);
            }
			else
			{
				par_ar_garven = new SqlParameter("@ar_garven", _ar_garven);
            } // if _ar_garven == null

			par_ar_garven.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_garven);

			SqlParameter par_ar_gesvar;
			if (_ar_gesvar == null)
			{
				par_ar_gesvar = new SqlParameter("@ar_gesvar", System.DBNull.Value);
            }
			else
			{
				par_ar_gesvar = new SqlParameter("@ar_gesvar", _ar_gesvar);
            } // if _ar_gesvar == null

            par_ar_gesvar.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_gesvar);

			SqlParameter par_ar_prevar;
			if (_ar_prevar == null)
			{
				par_ar_prevar = new SqlParameter("@ar_prevar", System.DBNull.Value);
            }
			else
			{
				par_ar_prevar = new SqlParameter("@ar_prevar", _ar_prevar);
            } // if _ar_prevar == null

            par_ar_prevar.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_prevar);

			SqlParameter par_ar_prorig;
			if (_ar_prorig == null)
			{
				par_ar_prorig = new SqlParameter("@ar_prorig", System.DBNull.Value);
            }
			else
			{
				par_ar_prorig = new SqlParameter("@ar_prorig", _ar_prorig);
            } // if _ar_prorig == null

            par_ar_prorig.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_prorig);

			SqlParameter par_ar_percvst;
			if (! _ar_percvst.HasValue)
			{
				par_ar_percvst = new SqlParameter("@ar_percvst", System.DBNull.Value);
            }
			else
			{
				par_ar_percvst = new SqlParameter("@ar_percvst", _ar_percvst);
            } // if _ar_percvst == null

			par_ar_percvst.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(par_ar_percvst);

			SqlParameter par_ar_codnomc;
			if (_ar_codnomc == null)
			{
				par_ar_codnomc = new SqlParameter("@ar_codnomc", System.DBNull.Value);
            }
			else
			{
				par_ar_codnomc = new SqlParameter("@ar_codnomc", _ar_codnomc);
            } // if _ar_codnomc == null

            par_ar_codnomc.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_codnomc);

			SqlParameter par_ar_pesolor;
			if (! _ar_pesolor.HasValue)
			{
				par_ar_pesolor = new SqlParameter("@ar_pesolor", System.DBNull.Value);
            }
			else
			{
				par_ar_pesolor = new SqlParameter("@ar_pesolor", _ar_pesolor);
            } // if _ar_pesolor == null

			par_ar_pesolor.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(par_ar_pesolor);

			SqlParameter par_ar_pesonet;
			if (! _ar_pesonet.HasValue)
			{
				par_ar_pesonet = new SqlParameter("@ar_pesonet", System.DBNull.Value);
            }
			else
			{
				par_ar_pesonet = new SqlParameter("@ar_pesonet", _ar_pesonet);
            } // if _ar_pesonet == null

			par_ar_pesonet.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(par_ar_pesonet);

			SqlParameter par_ar_paeorig;
			if (_ar_paeorig == null)
			{
				par_ar_paeorig = new SqlParameter("@ar_paeorig", System.DBNull.Value);
            }
			else
			{
				par_ar_paeorig = new SqlParameter("@ar_paeorig", _ar_paeorig);
            } // if _ar_paeorig == null

            par_ar_paeorig.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_paeorig);

			SqlParameter par_ar_livmindb;
			if (! _ar_livmindb.HasValue)
			{
				par_ar_livmindb = new SqlParameter("@ar_livmindb", System.DBNull.Value);
            }
			else
			{
				par_ar_livmindb = new SqlParameter("@ar_livmindb", _ar_livmindb);
            } // if _ar_livmindb == null

			par_ar_livmindb.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_livmindb);

			SqlParameter par_ar_coddb;
			if (_ar_coddb == null)
			{
				par_ar_coddb = new SqlParameter("@ar_coddb", System.DBNull.Value);
            }
			else
			{
				par_ar_coddb = new SqlParameter("@ar_coddb", _ar_coddb);
            } // if _ar_coddb == null

            par_ar_coddb.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_coddb);

			SqlParameter par_ar_stainv;
			if (_ar_stainv == null)
			{
				par_ar_stainv = new SqlParameter("@ar_stainv", System.DBNull.Value);
            }
			else
			{
				par_ar_stainv = new SqlParameter("@ar_stainv", _ar_stainv);
            } // if _ar_stainv == null

            par_ar_stainv.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_stainv);

			SqlParameter par_ar_stasche;
			if (_ar_stasche == null)
			{
				par_ar_stasche = new SqlParameter("@ar_stasche", System.DBNull.Value);
            }
			else
			{
				par_ar_stasche = new SqlParameter("@ar_stasche", _ar_stasche);
            } // if _ar_stasche == null

            par_ar_stasche.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_stasche);

			SqlParameter par_ar_geslotti;
			if (_ar_geslotti == null)
			{
				par_ar_geslotti = new SqlParameter("@ar_geslotti", System.DBNull.Value);
            }
			else
			{
				par_ar_geslotti = new SqlParameter("@ar_geslotti", _ar_geslotti);
            } // if _ar_geslotti == null

            par_ar_geslotti.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_geslotti);

			SqlParameter par_ar_inesaur;
			if (_ar_inesaur == null)
			{
				par_ar_inesaur = new SqlParameter("@ar_inesaur", System.DBNull.Value);
            }
			else
			{
				par_ar_inesaur = new SqlParameter("@ar_inesaur", _ar_inesaur);
            } // if _ar_inesaur == null

            par_ar_inesaur.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_inesaur);

			SqlParameter par_ar_note;
			if (_ar_note == null)
			{
				par_ar_note = new SqlParameter("@ar_note", System.DBNull.Value);
            }
			else
			{
				par_ar_note = new SqlParameter("@ar_note", _ar_note);
            } // if _ar_note == null

            // ar_note is declared as SqlDbType.Text rather than VarChar.
            par_ar_note.SqlDbType = System.Data.SqlDbType.Text;
			cmd.Parameters.Add(par_ar_note);

			SqlParameter par_ar_tipoopz;
			if (_ar_tipoopz == null)
			{
				par_ar_tipoopz = new SqlParameter("@ar_tipoopz", System.DBNull.Value);
            }
			else
			{
				par_ar_tipoopz = new SqlParameter("@ar_tipoopz", _ar_tipoopz);
            } // if _ar_tipoopz == null

            par_ar_tipoopz.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_tipoopz);

			SqlParameter par_ar_polriord;
			if (_ar_polriord == null)
			{
				par_ar_polriord = new SqlParameter("@ar_polriord", System.DBNull.Value);
            }
			else
			{
				par_ar_polriord = new SqlParameter("@ar_polriord", _ar_polriord);
            } // if _ar_polriord == null

            par_ar_polriord.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_polriord);

			SqlParameter par_ar_gescomm;
			if (_ar_gescomm == null)
			{
				par_ar_gescomm = new SqlParameter("@ar_gescomm", System.DBNull.Value);
            }
			else
			{
				par_ar_gescomm = new SqlParameter("@ar_gescomm", _ar_gescomm);
            } // if _ar_gescomm == null

            par_ar_gescomm.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_gescomm);

			SqlParameter par_ar_fpfence;
			if (! _ar_fpfence.HasValue)
			{
				par_ar_fpfence = new SqlParameter("@ar_fpfence", System.DBNull.Value);
            }
			else
			{
				par_ar_fpfence = new SqlParameter("@ar_fpfence", _ar_fpfence);
            } // if _ar_fpfence == null

			par_ar_fpfence.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_fpfence);

			SqlParameter par_ar_rrfence;
			if (! _ar_rrfence.HasValue)
			{
				par_ar_rrfence = new SqlParameter("@ar_rrfence", System.DBNull.Value);
            }
			else
			{
				par_ar_rrfence = new SqlParameter("@ar_rrfence", _ar_rrfence);
            } // if _ar_rrfence == null

			par_ar_rrfence.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_rrfence);

			SqlParameter par_ar_sostituito;
			if (_ar_sostituito == null)
			{
				par_ar_sostituito = new SqlParameter("@ar_sostituito", System.DBNull.Value);
            }
			else
			{
				par_ar_sostituito = new SqlParameter("@ar_sostituito", _ar_sostituito);
            } // if _ar_sostituito == null

            par_ar_sostituito.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_sostituito);

			SqlParameter par_ar_critico;
			if (_ar_critico == null)
			{
				par_ar_critico = new SqlParameter("@ar_critico", System.DBNull.Value);
            }
			else
			{
				par_ar_critico = new SqlParameter("@ar_critico", _ar_critico);
            } // if _ar_critico == null

            par_ar_critico.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_critico);

			SqlParameter par_ar_codroot;
			if (_ar_codroot == null)
			{
				par_ar_codroot = new SqlParameter("@ar_codroot", System.DBNull.Value);
            }
			else
			{
				par_ar_codroot = new SqlParameter("@ar_codroot", _ar_codroot);
            } // if _ar_codroot == null

            par_ar_codroot.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_codroot);

			SqlParameter par_ar_codvar1;
			if (_ar_codvar1 == null)
			{
				par_ar_codvar1 = new SqlParameter("@ar_codvar1", System.DBNull.Value);
            }
			else
			{
				par_ar_codvar1 = new SqlParameter("@ar_codvar1", _ar_codvar1);
            } // if _ar_codvar1 == null

            par_ar_codvar1.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_codvar1);

			SqlParameter par_ar_codvar2;
			if (_ar_codvar2 == null)
			{
				par_ar_codvar2 = new SqlParameter("@ar_codvar2", System.DBNull.Value);
            }
			else
			{
				par_ar_codvar2 = new SqlParameter("@ar_codvar2", _ar_codvar2);
            } // if _ar_codvar2 == null

            par_ar_codvar2.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_codvar2);

			SqlParameter par_ar_codvar3;
			if (_ar_codvar3 == null)
			{
				par_ar_codvar3 = new SqlParameter("@ar_codvar3", System.DBNull.Value);
            }
			else
			{
				par_ar_codvar3 = new SqlParameter("@ar_codvar3", _ar_codvar3);
            } // if _ar_codvar3 == null

            par_ar_codvar3.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_codvar3);

			SqlParameter par_ar_formula;
			if (_ar_formula == null)
			{
				par_ar_formula = new SqlParameter("@ar_formula", System.DBNull.Value);
            }
			else
			{
				par_ar_formula = new SqlParameter("@ar_formula", _ar_formula);
            } // if _ar_formula == null

            // ar_formula is also declared as Text, matching ar_note.
            par_ar_formula.SqlDbType = System.Data.SqlDbType.Text;
			cmd.Parameters.Add(par_ar_formula);

			SqlParameter par_ar_nummisure;
			if (! _ar_nummisure.HasValue)
			{
				par_ar_nummisure = new SqlParameter("@ar_nummisure", System.DBNull.Value);
            }
			else
			{
				par_ar_nummisure = new SqlParameter("@ar_nummisure", _ar_nummisure);
            } // if _ar_nummisure == null

            par_ar_nummisure.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_nummisure);

			SqlParameter par_ar_contros;
			if (! _ar_contros.HasValue)
			{
				par_ar_contros = new SqlParameter("@ar_contros", System.DBNull.Value);
            }
			else
			{
				par_ar_contros = new SqlParameter("@ar_contros", _ar_contros);
            } // if _ar_contros == null

			par_ar_contros.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_contros);

			SqlParameter par_ar_pesoca;
			if (! _ar_pesoca.HasValue)
			{
				par_ar_pesoca = new SqlParameter("@ar_pesoca", System.DBNull.Value);
            }
			else
			{
				par_ar_pesoca = new SqlParameter("@ar_pesoca", _ar_pesoca);
            } // if _ar_pesoca == null

			par_ar_pesoca.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(par_ar_pesoca);

			SqlParameter par_ar_gestmatr;
			if (_ar_gestmatr == null)
			{
				par_ar_gestmatr = new SqlParameter("@ar_gestmatr", System.DBNull.Value);
            }
			else
			{
				par_ar_gestmatr = new SqlParameter("@ar_gestmatr", _ar_gestmatr);
            } // if _ar_gestmatr == null

            par_ar_gestmatr.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_gestmatr);

			SqlParameter par_ar_umdapr;
			if (_ar_umdapr == null)
			{
				par_ar_umdapr = new SqlParameter("@ar_umdapr", System.DBNull.Value);
            }
			else
			{
				par_ar_umdapr = new SqlParameter("@ar_umdapr", _ar_umdapr);
            } // if _ar_umdapr == null

            par_ar_umdapr.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_umdapr);

			SqlParameter par_ar_magstock;
			if (! _ar_magstock.HasValue)
			{
				par_ar_magstock = new SqlParameter("@ar_magstock", System.DBNull.Value);
            }
			else
			{
				par_ar_magstock = new SqlParameter("@ar_magstock", _ar_magstock);
            } // if _ar_magstock == null

			par_ar_magstock.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_magstock);

			SqlParameter par_ar_magprod;
			if (! _ar_magprod.HasValue)
			{
				par_ar_magprod = new SqlParameter("@ar_magprod", System.DBNull.Value);
            }
			else
			{
				par_ar_magprod = new SqlParameter("@ar_magprod", _ar_magprod);
            } // if _ar_magprod == null

			par_ar_magprod.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_magprod);

			SqlParameter par_ar_magvend;
			if (! _ar_magvend.HasValue)
			{
				par_ar_magvend = new SqlParameter("@ar_magvend", System.DBNull.Value);
            }
			else
			{
				par_ar_magvend = new SqlParameter("@ar_magvend", _ar_magvend);
            } // if _ar_magvend == null

			par_ar_magvend.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_magvend);

			SqlParameter par_ar_umintra2;
			if (_ar_umintra2 == null)
			{
				par_ar_umintra2 = new SqlParameter("@ar_umintra2", System.DBNull.Value);
            }
			else
			{
				par_ar_umintra2 = new SqlParameter("@ar_umintra2", _ar_umintra2);
            } // if _ar_umintra2 == null

            par_ar_umintra2.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_umintra2);

			SqlParameter par_ar_codappr;
			if (! _ar_codappr.HasValue)
			{
				par_ar_codappr = new SqlParameter("@ar_codappr", System.DBNull.Value);
            }
			else
			{
				par_ar_codappr = new SqlParameter("@ar_codappr", _ar_codappr);
            } // if _ar_codappr == null

			par_ar_codappr.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_codappr);

			SqlParameter par_ar_codmarc;
			if (! _ar_codmarc.HasValue)
			{
				par_ar_codmarc = new SqlParameter("@ar_codmarc", System.DBNull.Value);
            }
			else
			{
				par_ar_codmarc = new SqlParameter("@ar_codmarc", _ar_codmarc);
            } // if _ar_codmarc == null

			par_ar_codmarc.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_codmarc);

			SqlParameter par_ar_tipokit;
			if (_ar_tipokit == null)
			{
				par_ar_tipokit = new SqlParameter("@ar_tipokit", System.DBNull.Value);
            }
			else
			{
				par_ar_tipokit = new SqlParameter("@ar_tipokit", _ar_tipokit);
            } // if _ar_tipokit == null

            par_ar_tipokit.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_tipokit);

			SqlParameter par_ar_perqta;
			if (! _ar_perqta.HasValue)
			{
				par_ar_perqta = new SqlParameter("@ar_perqta", System.DBNull.Value);
            }
			else
			{
				par_ar_perqta = new SqlParameter("@ar_perqta", _ar_perqta);
            } // if _ar_perqta == null

			par_ar_perqta.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(par_ar_perqta);

			SqlParameter par_ar_fcorrlt;
			if (! _ar_fcorrlt.HasValue)
			{
				par_ar_fcorrlt = new SqlParameter("@ar_fcorrlt", System.DBNull.Value);
            }
			else
			{
				par_ar_fcorrlt = new SqlParameter("@ar_fcorrlt", _ar_fcorrlt);
            } // if _ar_fcorrlt == null

			par_ar_fcorrlt.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(par_ar_fcorrlt);

			SqlParameter par_ar_magnoconf;
			if (! _ar_magnoconf.HasValue)
			{
				par_ar_magnoconf = new SqlParameter("@ar_magnoconf", System.DBNull.Value);
            }
			else
			{
				par_ar_magnoconf = new SqlParameter("@ar_magnoconf", _ar_magnoconf);
            } // if _ar_magnoconf == null

			par_ar_magnoconf.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_magnoconf);

			SqlParameter par_ar_codtipa;
			if (! _ar_codtipa.HasValue)
			{
				par_ar_codtipa = new SqlParameter("@ar_codtipa", System.DBNull.Value);
            }
			else
			{
				par_ar_codtipa = new SqlParameter("@ar_codtipa", _ar_codtipa);
            } // if _ar_codtipa == null

			par_ar_codtipa.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_codtipa);

			SqlParameter par_ar_verdb;
			if (! _ar_verdb.HasValue)
			{
				par_ar_verdb = new SqlParameter("@ar_verdb", System.DBNull.Value);
            }
			else
			{
				par_ar_verdb = new SqlParameter("@ar_verdb", _ar_verdb);
            } // if _ar_verdb == null

			par_ar_verdb.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_verdb);

			SqlParameter par_ar_blocco;
			if (_ar_blocco == null)
			{
				par_ar_blocco = new SqlParameter("@ar_blocco", System.DBNull.Value);
            }
			else
			{
				par_ar_blocco = new SqlParameter("@ar_blocco", _ar_blocco);
            } // if _ar_blocco == null

            par_ar_blocco.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_blocco);

			SqlParameter par_ar_um4;
			if (_ar_um4 == null)
			{
				par_ar_um4 = new SqlParameter("@ar_um4", System.DBNull.Value);
            }
			else
			{
				par_ar_um4 = new SqlParameter("@ar_um4", _ar_um4);
            } // if _ar_um4 == null

            par_ar_um4.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_um4);

			SqlParameter par_ar_umdapra;
			if (_ar_umdapra == null)
			{
				par_ar_umdapra = new SqlParameter("@ar_umdapra", System.DBNull.Value);
            }
			else
			{
				par_ar_umdapra = new SqlParameter("@ar_umdapra", _ar_umdapra);
            } // if _ar_umdapra == null

            par_ar_umdapra.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_umdapra);

			SqlParameter par_ar_umpdapr;
			if (_ar_umpdapr == null)
			{
				par_ar_umpdapr = new SqlParameter("@ar_umpdapr", System.DBNull.Value);
            }
			else
			{
				par_ar_umpdapr = new SqlParameter("@ar_umpdapr", _ar_umpdapr);
            } // if _ar_umpdapr == null

            par_ar_umpdapr.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_umpdapr);

			SqlParameter par_ar_umpdapra;
			if (_ar_umpdapra == null)
			{
				par_ar_umpdapra = new SqlParameter("@ar_umpdapra", System.DBNull.Value);
            }
			else
			{
				par_ar_umpdapra = new SqlParameter("@ar_umpdapra", _ar_umpdapra);
            } // if _ar_umpdapra == null

            par_ar_umpdapra.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_umpdapra);

			SqlParameter par_ar_opnome;
			if (_ar_opnome == null)
			{
				par_ar_opnome = new SqlParameter("@ar_opnome", System.DBNull.Value);
            }
			else
			{
				par_ar_opnome = new SqlParameter("@ar_opnome", _ar_opnome);
            } // if _ar_opnome == null

            par_ar_opnome.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_opnome);

			SqlParameter par_ar_gif1;
			if (_ar_gif1 == null)
			{
				par_ar_gif1 = new SqlParameter("@ar_gif1", System.DBNull.Value);
            }
			else
			{
				par_ar_gif1 = new SqlParameter("@ar_gif1", _ar_gif1);
            } // if _ar_gif1 == null

            par_ar_gif1.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_gif1);

			SqlParameter par_ar_gif2;
			if (_ar_gif2 == null)
			{
				par_ar_gif2 = new SqlParameter("@ar_gif2", System.DBNull.Value);
            }
			else
			{
				par_ar_gif2 = new SqlParameter("@ar_gif2", _ar_gif2);
            } // if _ar_gif2 == null

            par_ar_gif2.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_gif2);

			SqlParameter par_ar_ggant;
			if (! _ar_ggant.HasValue)
			{
				par_ar_ggant = new SqlParameter("@ar_ggant", System.DBNull.Value);
            }
			else
			{
				par_ar_ggant = new SqlParameter("@ar_ggant", _ar_ggant);
            } // if _ar_ggant == null

			par_ar_ggant.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_ggant);

			SqlParameter par_ar_ggpost;
			if (! _ar_ggpost.HasValue)
			{
				par_ar_ggpost = new SqlParameter("@ar_ggpost", System.DBNull.Value);
            }
			else
			{
				par_ar_ggpost = new SqlParameter("@ar_ggpost", _ar_ggpost);
            } // if _ar_ggpost == null

			par_ar_ggpost.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_ggpost);

			SqlParameter par_ar_gescon;
			if (_ar_gescon == null)
			{
				par_ar_gescon = new SqlParameter("@ar_gescon", System.DBNull.Value);
            }
			else
			{
				par_ar_gescon = new SqlParameter("@ar_gescon", _ar_gescon);
            } // if _ar_gescon == null

            par_ar_gescon.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_gescon);

			SqlParameter par_ar_flmod;
			if (_ar_flmod == null)
			{
				par_ar_flmod = new SqlParameter("@ar_flmod", System.DBNull.Value);
            }
			else
			{
				par_ar_flmod = new SqlParameter("@ar_flmod", _ar_flmod);
            } // if _ar_flmod == null

            par_ar_flmod.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_flmod);

			SqlParameter par_ar_codimba;
			if (! _ar_codimba.HasValue)
			{
				par_ar_codimba = new SqlParameter("@ar_codimba", System.DBNull.Value);
            }
			else
			{
				par_ar_codimba = new SqlParameter("@ar_codimba", _ar_codimba);
            } // if _ar_codimba == null

			par_ar_codimba.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_codimba);

			SqlParameter par_ar_misura1;
			if (! _ar_misura1.HasValue)
			{
				par_ar_misura1 = new SqlParameter("@ar_misura1", System.DBNull.Value);
            }
			else
			{
				par_ar_misura1 = new SqlParameter("@ar_misura1", _ar_misura1);
            } // if _ar_misura1 == null

			par_ar_misura1.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(par_ar_misura1);

			SqlParameter par_ar_misura2;
			if (! _ar_misura2.HasValue)
			{
				par_ar_misura2 = new SqlParameter("@ar_misura2", System.DBNull.Value);
            }
			else
			{
				par_ar_misura2 = new SqlParameter("@ar_misura2", _ar_misura2);
            } // if _ar_misura2 == null

			par_ar_misura2.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(par_ar_misura2);

			SqlParameter par_ar_misura3;
			if (! _ar_misura3.HasValue)
			{
				par_ar_misura3 = new SqlParameter("@ar_misura3", System.DBNull.Value);
            }
			else
			{
				par_ar_misura3 = new SqlParameter("@ar_misura3", _ar_misura3);
            } // if _ar_misura3 == null

			par_ar_misura3.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(par_ar_misura3);

			SqlParameter par_ar_gesubic;
			if (_ar_gesubic == null)
			{
				par_ar_gesubic = new SqlParameter("@ar_gesubic", System.DBNull.Value);
            }
			else
			{
				par_ar_gesubic = new SqlParameter("@ar_gesubic", _ar_gesubic);
            } // if _ar_gesubic == null

            par_ar_gesubic.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_gesubic);

			SqlParameter par_ar_gesfasi;
			if (_ar_gesfasi == null)
			{
				par_ar_gesfasi = new SqlParameter("@ar_gesfasi", System.DBNull.Value);
            }
			else
			{
				par_ar_gesfasi = new SqlParameter("@ar_gesfasi", _ar_gesfasi);
            } // if _ar_gesfasi == null

            par_ar_gesfasi.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_gesfasi);

			SqlParameter par_ar_ultfase;
			if (! _ar_ultfase.HasValue)
			{
				par_ar_ultfase = new SqlParameter("@ar_ultfase", System.DBNull.Value);
            }
			else
			{
				par_ar_ultfase = new SqlParameter("@ar_ultfase", _ar_ultfase);
            } // if _ar_ultfase == null

			par_ar_ultfase.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_ultfase);

			SqlParameter par_ar_volume;
			if (! _ar_volume.HasValue)
			{
				par_ar_volume = new SqlParameter("@ar_volume", System.DBNull.Value);
            }
			else
			{
				par_ar_volume = new SqlParameter("@ar_volume", _ar_volume);
            } // if _ar_volume == null

			par_ar_volume.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(par_ar_volume);

			SqlParameter par_ar_makebuy;
			if (_ar_makebuy == null)
			{
				par_ar_makebuy = new SqlParameter("@ar_makebuy", System.DBNull.Value);
            }
			else
			{
				par_ar_makebuy = new SqlParameter("@ar_makebuy", _ar_makebuy);
            } // if _ar_makebuy == null

            par_ar_makebuy.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_makebuy);

			SqlParameter par_ar_sublotto;
			if (! _ar_sublotto.HasValue)
			{
				par_ar_sublotto = new SqlParameter("@ar_sublotto", System.DBNull.Value);
            }
			else
			{
				par_ar_sublotto = new SqlParameter("@ar_sublotto", _ar_sublotto);
            } // if _ar_sublotto == null

			par_ar_sublotto.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(par_ar_sublotto);

			SqlParameter par_ar_maxlotto;
			if (! _ar_maxlotto.HasValue)
			{
				par_ar_maxlotto = new SqlParameter("@ar_maxlotto", System.DBNull.Value);
            }
			else
			{
				par_ar_maxlotto = new SqlParameter("@ar_maxlotto", _ar_maxlotto);
            } // if _ar_maxlotto == null

			par_ar_maxlotto.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(par_ar_maxlotto);

			SqlParameter par_ar_ggragg;
			if (! _ar_ggragg.HasValue)
			{
				par_ar_ggragg = new SqlParameter("@ar_ggragg", System.DBNull.Value);
            }
			else
			{
				par_ar_ggragg = new SqlParameter("@ar_ggragg", _ar_ggragg);
            } // if _ar_ggragg == null

			par_ar_ggragg.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_ggragg);

			SqlParameter par_ar_ripriord;
			if (_ar_ripriord == null)
			{
				par_ar_ripriord = new SqlParameter("@ar_ripriord", System.DBNull.Value);
            }
			else
			{
				par_ar_ripriord = new SqlParameter("@ar_ripriord", _ar_ripriord);
            } // if _ar_ripriord == null

            par_ar_ripriord.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_ripriord);

			SqlParameter par_ar_perragg;
			if (_ar_perragg == null)
			{
				par_ar_perragg = new SqlParameter("@ar_perragg", System.DBNull.Value);
            }
			else
			{
				par_ar_perragg = new SqlParameter("@ar_perragg", _ar_perragg);
            } // if _ar_perragg == null

            par_ar_perragg.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_perragg);

			SqlParameter par_ar_gestser;
			if (_ar_gestser == null)
			{
				par_ar_gestser = new SqlParameter("@ar_gestser", System.DBNull.Value);
            }
			else
			{
				par_ar_gestser = new SqlParameter("@ar_gestser", _ar_gestser);
            } // if _ar_gestser == null

            par_ar_gestser.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_gestser);

			SqlParameter par_ar_tipitemcp3;
			if (_ar_tipitemcp3 == null)
			{
				par_ar_tipitemcp3 = new SqlParameter("@ar_tipitemcp3", System.DBNull.Value);
            }
			else
			{
				par_ar_tipitemcp3 = new SqlParameter("@ar_tipitemcp3", _ar_tipitemcp3);
            } // if _ar_tipitemcp3 == null

            par_ar_tipitemcp3.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_tipitemcp3);

			SqlParameter par_ar_codtagl;
			if (! _ar_codtagl.HasValue)
			{
				par_ar_codtagl = new SqlParameter("@ar_codtagl", System.DBNull.Value);
            }
			else
			{
				par_ar_codtagl = new SqlParameter("@ar_codtagl", _ar_codtagl);
            } // if _ar_codtagl == null

			par_ar_codtagl.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_codtagl);

			SqlParameter par_ar_anno;
			if (! _ar_anno.HasValue)
			{
				par_ar_anno = new SqlParameter("@ar_anno", System.DBNull.Value);
            }
			else
			{
				par_ar_anno = new SqlParameter("@ar_anno", _ar_anno);
            } // if _ar_anno == null

			par_ar_anno.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_anno);

			SqlParameter par_ar_codstag;
			if (! _ar_codstag.HasValue)
			{
				par_ar_codstag = new SqlParameter("@ar_codstag", System.DBNull.Value);
            }
			else
			{
				par_ar_codstag = new SqlParameter("@ar_codstag", _ar_codstag);
            } // if _ar_codstag == null

			par_ar_codstag.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_codstag);

			SqlParameter par_ar_cartric;
			if (_ar_cartric == null)
			{
				par_ar_cartric = new SqlParameter("@ar_cartric", System.DBNull.Value);
            }
			else
			{
				par_ar_cartric = new SqlParameter("@ar_cartric", _ar_cartric);
            } // if _ar_cartric == null

            par_ar_cartric.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_cartric);

			SqlParameter par_ar_cartcanas;
			if (_ar_cartcanas == null)
			{
				par_ar_cartcanas = new SqlParameter("@ar_cartcanas", System.DBNull.Value);
            }
			else
			{
				par_ar_cartcanas = new SqlParameter("@ar_cartcanas", _ar_cartcanas);
            } // if _ar_cartcanas == null

            par_ar_cartcanas.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_cartcanas);

			SqlParameter par_ar_cartcanol;
			if (_ar_cartcanol == null)
			{
				par_ar_cartcanol = new SqlParameter("@ar_cartcanol", System.DBNull.Value);
            }
			else
			{
				par_ar_cartcanol = new SqlParameter("@ar_cartcanol", _ar_cartcanol);
            } // if _ar_cartcanol == null

            par_ar_cartcanol.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_cartcanol);

			SqlParameter par_ar_scosic;
			if (! _ar_scosic.HasValue)
			{
				par_ar_scosic = new SqlParameter("@ar_scosic", System.DBNull.Value);
            }
			else
			{
				par_ar_scosic = new SqlParameter("@ar_scosic", _ar_scosic);
            } // if _ar_scosic == null

			par_ar_scosic.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(par_ar_scosic);

			SqlParameter par_ar_ubicst;
			if (_ar_ubicst == null)
			{
				par_ar_ubicst = new SqlParameter("@ar_ubicst", System.DBNull.Value);
            }
			else
			{
				par_ar_ubicst = new SqlParameter("@ar_ubicst", _ar_ubicst);
            } // if _ar_ubicst == null

            par_ar_ubicst.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_ubicst);

			SqlParameter par_ar_ubicpr;
			if (_ar_ubicpr == null)
			{
				par_ar_ubicpr = new SqlParameter("@ar_ubicpr", System.DBNull.Value);
            }
			else
			{
				par_ar_ubicpr = new SqlParameter("@ar_ubicpr", _ar_ubicpr);
            } // if _ar_ubicpr == null

            par_ar_ubicpr.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_ubicpr);

			SqlParameter par_ar_ubicri;
			if (_ar_ubicri == null)
			{
				par_ar_ubicri = new SqlParameter("@ar_ubicri", System.DBNull.Value);
            }
			else
			{
				par_ar_ubicri = new SqlParameter("@ar_ubicri", _ar_ubicri);
            } // if _ar_ubicri == null

            par_ar_ubicri.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_ubicri);

			SqlParameter par_ar_ubicus;
			if (_ar_ubicus == null)
			{
				par_ar_ubicus = new SqlParameter("@ar_ubicus", System.DBNull.Value);
            }
			else
			{
				par_ar_ubicus = new SqlParameter("@ar_ubicus", _ar_ubicus);
            } // if _ar_ubicus == null

            par_ar_ubicus.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_ubicus);

			SqlParameter par_ar_staeti;
			if (_ar_staeti == null)
			{
				par_ar_staeti = new SqlParameter("@ar_staeti", System.DBNull.Value);
            }
			else
			{
				par_ar_staeti = new SqlParameter("@ar_staeti", _ar_staeti);
            } // if _ar_staeti == null

            par_ar_staeti.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_staeti);

			SqlParameter par_ar_codgrlo;
			if (! _ar_codgrlo.HasValue)
			{
				par_ar_codgrlo = new SqlParameter("@ar_codgrlo", System.DBNull.Value);
            }
			else
			{
				par_ar_codgrlo = new SqlParameter("@ar_codgrlo", _ar_codgrlo);
            } // if _ar_codgrlo == null

			par_ar_codgrlo.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(par_ar_codgrlo);

			SqlParameter par_ar_indrot;
			if (! _ar_indrot.HasValue)
			{
				par_ar_indrot = new SqlParameter("@ar_indrot", System.DBNull.Value);
            }
			else
			{
				par_ar_indrot = new SqlParameter("@ar_indrot", _ar_indrot);
            } // if _ar_indrot == null

			par_ar_indrot.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(par_ar_indrot);

			SqlParameter par_ar_scominpk;
			if (! _ar_scominpk.HasValue)
			{
				par_ar_scominpk = new SqlParameter("@ar_scominpk", System.DBNull.Value);
            }
			else
			{
				par_ar_scominpk = new SqlParameter("@ar_scominpk", _ar_scominpk);
            } // if _ar_scominpk == null

			par_ar_scominpk.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(par_ar_scominpk);

			SqlParameter par_ar_converp;
			if (! _ar_converp.HasValue)
			{
				par_ar_converp = new SqlParameter("@ar_converp", System.DBNull.Value);
            }
			else
			{
				par_ar_converp = new SqlParameter("@ar_converp", _ar_converp);
            } // if _ar_converp == null

			par_ar_converp.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(par_ar_converp);

			SqlParameter par_ar_staetip;
			if (_ar_staetip == null)
			{
				par_ar_staetip = new SqlParameter("@ar_staetip", System.DBNull.Value);
            }
			else
			{
				par_ar_staetip = new SqlParameter("@ar_staetip", _ar_staetip);
            } // if _ar_staetip == null

            par_ar_staetip.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_staetip);

			SqlParameter par_ar_coddica;
			if (_ar_coddica == null)
			{
				par_ar_coddica = new SqlParameter("@ar_coddica", System.DBNull.Value);
            }
			else
			{
				par_ar_coddica = new SqlParameter("@ar_coddica", _ar_coddica);
            } // if _ar_coddica == null

            par_ar_coddica.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_coddica);

			SqlParameter par_ar_coddicv;
			if (_ar_coddicv == null)
			{
				par_ar_coddicv = new SqlParameter("@ar_coddicv", System.DBNull.Value);
            }
			else
			{
				par_ar_coddicv = new SqlParameter("@ar_coddicv", _ar_coddicv);
            } // if _ar_coddicv == null

            par_ar_coddicv.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_coddicv);

			SqlParameter par_ar_codtcdc;
			if (! _ar_codtcdc.HasValue)
			{
				par_ar_codtcdc = new SqlParameter("@ar_codtcdc", System.DBNull.Value);
            }
			else
			{
				par_ar_codtcdc = new SqlParameter("@ar_codtcdc", _ar_codtcdc);
            } // if _ar_codtcdc == null

			par_ar_codtcdc.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_codtcdc);

			SqlParameter par_ar_codcla1;
			if (_ar_codcla1 == null)
			{
				par_ar_codcla1 = new SqlParameter("@ar_codcla1", System.DBNull.Value);
            }
			else
			{
				par_ar_codcla1 = new SqlParameter("@ar_codcla1", _ar_codcla1);
            } // if _ar_codcla1 == null

            par_ar_codcla1.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_codcla1);

			SqlParameter par_ar_codcla2;
			if (_ar_codcla2 == null)
			{
				par_ar_codcla2 = new SqlParameter("@ar_codcla2", System.DBNull.Value);
            }
			else
			{
				par_ar_codcla2 = new SqlParameter("@ar_codcla2", _ar_codcla2);
            } // if _ar_codcla2 == null

            par_ar_codcla2.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_codcla2);

			SqlParameter par_ar_codcla3;
			if (_ar_codcla3 == null)
			{
				par_ar_codcla3 = new SqlParameter("@ar_codcla3", System.DBNull.Value);
            }
			else
			{
				par_ar_codcla3 = new SqlParameter("@ar_codcla3", _ar_codcla3);
            } // if _ar_codcla3 == null

            par_ar_codcla3.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_codcla3);

			SqlParameter par_ar_codcla4;
			if (_ar_codcla4 == null)
			{
				par_ar_codcla4 = new SqlParameter("@ar_codcla4", System.DBNull.Value);
            }
			else
			{
				par_ar_codcla4 = new SqlParameter("@ar_codcla4", _ar_codcla4);
            } // if _ar_codcla4 == null

            par_ar_codcla4.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_codcla4);

			SqlParameter par_ar_codtlox;
			if (! _ar_codtlox.HasValue)
			{
				par_ar_codtlox = new SqlParameter("@ar_codtlox", System.DBNull.Value);
            }
			else
			{
				par_ar_codtlox = new SqlParameter("@ar_codtlox", _ar_codtlox);
            } // if _ar_codtlox == null

			par_ar_codtlox.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_ar_codtlox);

			SqlParameter par_ar_tipscarlotx;
			if (_ar_tipscarlotx == null)
			{
				par_ar_tipscarlotx = new SqlParameter("@ar_tipscarlotx", System.DBNull.Value);
            }
			else
			{
				par_ar_tipscarlotx = new SqlParameter("@ar_tipscarlotx", _ar_tipscarlotx);
            } // if _ar_tipscarlotx == null

            par_ar_tipscarlotx.SqlDbType = System.Data.SqlDbType.VarChar;
			// Last parameter; the INSERT column list and the UPDATE SET list name the same
			// columns, and both rely on every one of these parameters being present.
			cmd.Parameters.Add(par_ar_tipscarlotx);
		} // AddParameters

		/// <summary>
		/// Builds the INSERT without executing it and without a connection, so the caller decides
		/// where and when it runs.
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
			// Verifica runs first, so an over-long string throws before any parameter or SQL is
			// built.
			Verifica();
			var cmd = new SqlCommand();
			AddParameters(cmd);
			// Columns and VALUES placeholders follow the same order, and each placeholder must
			// match a parameter name added by AddParameters; the parameters themselves are matched
			// by name, not by position.
			cmd.CommandText = "INSERT INTO artico(codditt, ar_codart, ar_codalt, ar_descr, ar_desint, ar_tipo, ar_unmis, ar_unmis2, ar_conver, ar_confez2, ar_qtacon2, ar_forn, ar_forn2, ar_codiva, ar_gruppo, ar_sotgru, ar_controp, ar_catlifo, ar_claprov, ar_clascon, ar_ubicaz, ar_scomin, ar_scomax, ar_minord, ar_ggrior, ar_sostit, ar_controa, ar_reparto, ar_stalist, ar_ultagg, ar_contriva, ar_oragg, ar_datins, ar_orins, ar_tipprom, ar_famprod, ar_numecr, ar_areacm3, ar_codvuo, ar_flricmar, ar_codpdon, ar_ricar1, ar_ricar2, ar_garacq, ar_garven, ar_gesvar, ar_prevar, ar_prorig, ar_percvst, ar_codnomc, ar_pesolor, ar_pesonet, ar_paeorig, ar_livmindb, ar_coddb, ar_stainv, ar_stasche, ar_geslotti, ar_inesaur, ar_note, ar_tipoopz, ar_polriord, ar_gescomm, ar_fpfence, ar_rrfence, ar_sostituito, ar_critico, ar_codroot, ar_codvar1, ar_codvar2, ar_codvar3, ar_formula, ar_nummisure, ar_contros, ar_pesoca, ar_gestmatr, ar_umdapr, ar_magstock, ar_magprod, ar_magvend, ar_umintra2, ar_codappr, ar_codmarc, ar_tipokit, ar_perqta, ar_fcorrlt, ar_magnoconf, ar_codtipa, ar_verdb, ar_blocco, ar_um4, ar_umdapra, ar_umpdapr, ar_umpdapra, ar_opnome, ar_gif1, ar_gif2, ar_ggant, ar_ggpost, ar_gescon, ar_flmod, ar_codimba, ar_misura1, ar_misura2, ar_misura3, ar_gesubic, ar_gesfasi, ar_ultfase, ar_volume, ar_makebuy, ar_sublotto, ar_maxlotto, ar_ggragg, ar_ripriord, ar_perragg, ar_gestser, ar_tipitemcp3, ar_codtagl, ar_anno, ar_codstag, ar_cartric, ar_cartcanas, ar_cartcanol, ar_scosic, ar_ubicst, ar_ubicpr, ar_ubicri, ar_ubicus, ar_staeti, ar_codgrlo, ar_indrot, ar_scominpk, ar_converp, ar_staetip, ar_coddica, ar_coddicv, ar_codtcdc, ar_codcla1, ar_codcla2, ar_codcla3, ar_codcla4, ar_codtlox, ar_tipscarlotx) VALUES (@codditt, @ar_codart, @ar_codalt, @ar_descr, @ar_desint, @ar_tipo, @ar_unmis, @ar_unmis2, @ar_conver, @ar_confez2, @ar_qtacon2, @ar_forn, @ar_forn2, @ar_codiva, @ar_gruppo, @ar_sotgru, @ar_controp, @ar_catlifo, @ar_claprov, @ar_clascon, @ar_ubicaz, @ar_scomin, @ar_scomax, @ar_minord, @ar_ggrior, @ar_sostit, @ar_controa, @ar_reparto, @ar_stalist, @ar_ultagg, @ar_contriva, @ar_oragg, @ar_datins, @ar_orins, @ar_tipprom, @ar_famprod, @ar_numecr, @ar_areacm3, @ar_codvuo, @ar_flricmar, @ar_codpdon, @ar_ricar1, @ar_ricar2, @ar_garacq, @ar_garven, @ar_gesvar, @ar_prevar, @ar_prorig, @ar_percvst, @ar_codnomc, @ar_pesolor, @ar_pesonet, @ar_paeorig, @ar_livmindb, @ar_coddb, @ar_stainv, @ar_stasche, @ar_geslotti, @ar_inesaur, @ar_note, @ar_tipoopz, @ar_polriord, @ar_gescomm, @ar_fpfence, @ar_rrfence, @ar_sostituito, @ar_critico, @ar_codroot, @ar_codvar1, @ar_codvar2, @ar_codvar3, @ar_formula, @ar_nummisure, @ar_contros, @ar_pesoca, @ar_gestmatr, @ar_umdapr, @ar_magstock, @ar_magprod, @ar_magvend, @ar_umintra2, @ar_codappr, @ar_codmarc, @ar_tipokit, @ar_perqta, @ar_fcorrlt, @ar_magnoconf, @ar_codtipa, @ar_verdb, @ar_blocco, @ar_um4, @ar_umdapra, @ar_umpdapr, @ar_umpdapra, @ar_opnome, @ar_gif1, @ar_gif2, @ar_ggant, @ar_ggpost, @ar_gescon, @ar_flmod, @ar_codimba, @ar_misura1, @ar_misura2, @ar_misura3, @ar_gesubic, @ar_gesfasi, @ar_ultfase, @ar_volume, @ar_makebuy, @ar_sublotto, @ar_maxlotto, @ar_ggragg, @ar_ripriord, @ar_perragg, @ar_gestser, @ar_tipitemcp3, @ar_codtagl, @ar_anno, @ar_codstag, @ar_cartric, @ar_cartcanas, @ar_cartcanol, @ar_scosic, @ar_ubicst, @ar_ubicpr, @ar_ubicri, @ar_ubicus, @ar_staeti, @ar_codgrlo, @ar_indrot, @ar_scominpk, @ar_converp, @ar_staetip, @ar_coddica, @ar_coddicv, @ar_codtcdc, @ar_codcla1, @ar_codcla2, @ar_codcla3, @ar_codcla4, @ar_codtlox, @ar_tipscarlotx)";
			return cmd;
		} // GetInsertCommand

		/// <summary>
		/// Passes the built command to TnetSql.ExecuteNonQuery and returns its result; IsNew is
		/// left unchanged.
		/// </summary>
		public int Insert()
		{
			return TnetSql.ExecuteNonQuery((GetInsertCommand()));
		} // Insert()

		/// <summary>
		/// Builds the UPDATE that rewrites every non-key column from the current field values, so
		/// null fields overwrite stored values with NULL.
		/// </summary>
		public SqlCommand GetUpdateCommand()
		{
			Verifica();
			var cmd = new SqlCommand();
			AddParameters(cmd);
			// codditt and ar_codart appear only in WHERE; the two key columns are never changed by
			// this statement, and the extra key parameters serve only the filter.
			cmd.CommandText = "UPDATE artico SET ar_codalt = @ar_codalt,ar_descr = @ar_descr,ar_desint = @ar_desint,ar_tipo = @ar_tipo,ar_unmis = @ar_unmis,ar_unmis2 = @ar_unmis2,ar_conver = @ar_conver,ar_confez2 = @ar_confez2,ar_qtacon2 = @ar_qtacon2,ar_forn = @ar_forn,ar_forn2 = @ar_forn2,ar_codiva = @ar_codiva,ar_gruppo = @ar_gruppo,ar_sotgru = @ar_sotgru,ar_controp = @ar_controp,ar_catlifo = @ar_catlifo,ar_claprov = @ar_claprov,ar_clascon = @ar_clascon,ar_ubicaz = @ar_ubicaz,ar_scomin = @ar_scomin,ar_scomax = @ar_scomax,ar_minord = @ar_minord,ar_ggrior = @ar_ggrior,ar_sostit = @ar_sostit,ar_controa = @ar_controa,ar_reparto = @ar_reparto,ar_stalist = @ar_stalist,ar_ultagg = @ar_ultagg,ar_contriva = @ar_contriva,ar_oragg = @ar_oragg,ar_datins = @ar_datins,ar_orins = @ar_orins,ar_tipprom = @ar_tipprom,ar_famprod = @ar_famprod,ar_numecr = @ar_numecr,ar_areacm3 = @ar_areacm3,ar_codvuo = @ar_codvuo,ar_flricmar = @ar_flricmar,ar_codpdon = @ar_codpdon,ar_ricar1 = @ar_ricar1,ar_ricar2 = @ar_ricar2,ar_garacq = @ar_garacq,ar_garven = @ar_garven,ar_gesvar = @ar_gesvar,ar_prevar = @ar_prevar,ar_prorig = @ar_prorig,ar_percvst = @ar_percvst,ar_codnomc = @ar_codnomc,ar_pesolor = @ar_pesolor,ar_pesonet = @ar_pesonet,ar_paeorig = @ar_paeorig,ar_livmindb = @ar_livmindb,ar_coddb = @ar_coddb,ar_stainv = @ar_stainv,ar_stasche = @ar_stasche,ar_geslotti = @ar_geslotti,ar_inesaur = @ar_inesaur,ar_note = @ar_note,ar_tipoopz = @ar_tipoopz,ar_polriord = @ar_polriord,ar_gescomm = @ar_gescomm,ar_fpfence = @ar_fpfence,ar_rrfence = @ar_rrfence,ar_sostituito = @ar_sostituito,ar_critico = @ar_critico,ar_codroot = @ar_codroot,ar_codvar1 = @ar_codvar1,ar_codvar2 = @ar_codvar2,ar_codvar3 = @ar_codvar3,ar_formula = @ar_formula,ar_nummisure = @ar_nummisure,ar_contros = @ar_contros,ar_pesoca = @ar_pesoca,ar_gestmatr = @ar_gestmatr,ar_umdapr = @ar_umdapr,ar_magstock = @ar_magstock,ar_magprod = @ar_magprod,ar_magvend = @ar_magvend,ar_umintra2 = @ar_umintra2,ar_codappr = @ar_codappr,ar_codmarc = @ar_codmarc,ar_tipokit = @ar_tipokit,ar_perqta = @ar_perqta,ar_fcorrlt = @ar_fcorrlt,ar_magnoconf = @ar_magnoconf,ar_codtipa = @ar_codtipa,ar_verdb = @ar_verdb,ar_blocco = @ar_blocco,ar_um4 = @ar_um4,ar_umdapra = @ar_umdapra,ar_umpdapr = @ar_umpdapr,ar_umpdapra = @ar_umpdapra,ar_opnome = @ar_opnome,ar_gif1 = @ar_gif1,ar_gif2 = @ar_gif2,ar_ggant = @ar_ggant,ar_ggpost = @ar_ggpost,ar_gescon = @ar_gescon,ar_flmod = @ar_flmod,ar_codimba = @ar_codimba,ar_misura1 = @ar_misura1,ar_misura2 = @ar_misura2,ar_misura3 = @ar_misura3,ar_gesubic = @ar_gesubic,ar_gesfasi = @ar_gesfasi,ar_ultfase = @ar_ultfase,ar_volume = @ar_volume,ar_makebuy = @ar_makebuy,ar_sublotto = @ar_sublotto,ar_maxlotto = @ar_maxlotto,ar_ggragg = @ar_ggragg,ar_ripriord = @ar_ripriord,ar_perragg = @ar_perragg,ar_gestser = @ar_gestser,ar_tipitemcp3 = @ar_tipitemcp3,ar_codtagl = @ar_codtagl,ar_anno = @ar_anno,ar_codstag = @ar_codstag,ar_cartric = @ar_cartric,ar_cartcanas = @ar_cartcanas,ar_cartcanol = @ar_cartcanol,ar_scosic = @ar_scosic,ar_ubicst = @ar_ubicst,ar_ubicpr = @ar_ubicpr,ar_ubicri = @ar_ubicri,ar_ubicus = @ar_ubicus,ar_staeti = @ar_staeti,ar_codgrlo = @ar_codgrlo,ar_indrot = @ar_indrot,ar_scominpk = @ar_scominpk,ar_converp = @ar_converp,ar_staetip = @ar_staetip,ar_coddica = @ar_coddica,ar_coddicv = @ar_coddicv,ar_codtcdc = @ar_codtcdc,ar_codcla1 = @ar_codcla1,ar_codcla2 = @ar_codcla2,ar_codcla3 = @ar_codcla3,ar_codcla4 = @ar_codcla4,ar_codtlox = @ar_codtlox,ar_tipscarlotx = @ar_tipscarlotx WHERE codditt = @codditt AND ar_codart = @ar_codart";
			return cmd;
		} // GetUpdateCommand

		/// <summary>
		/// Runs GetUpdateCommand through TnetSql.ExecuteNonQuery and returns its result.
		/// </summary>
		public int Update()
		{
			return TnetSql.ExecuteNonQuery((GetUpdateCommand()));
		} // Update()

		/// <summary>
		/// Builds a DELETE with parameters for the two keys only; Verifica is not called here, so
		/// key lengths are not checked before deleting.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			var cmd = new SqlCommand();
			SqlParameter par_codditt;
			if (_codditt == null)
			{
				par_codditt = new SqlParameter("@codditt", System.DBNull.Value);
            }
			else
			{
				par_codditt = new SqlParameter("@codditt", _codditt);
            } // if _codditt == null

            par_codditt.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_codditt);

			SqlParameter par_ar_codart;
			if (_ar_codart == null)
			{
				par_ar_codart = new SqlParameter("@ar_codart", System.DBNull.Value);
            }
			else
			{
				par_ar_codart = new SqlParameter("@ar_codart", _ar_codart);
            } // if _ar_codart == null

            par_ar_codart.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_ar_codart);

			// DELETE without FROM is valid T-SQL. A null key is sent as DBNull, and = NULL matches
			// no row, so nothing is deleted in that case.
			cmd.CommandText = "DELETE artico WHERE codditt = @codditt AND ar_codart = @ar_codart";
			return cmd;
		} // GetDeleteCommand

		/// <summary>
		/// Runs GetDeleteCommand through TnetSql.ExecuteNonQuery and returns its result; the
		/// object's fields and IsNew are left unchanged.
		/// </summary>
		public int Delete()
		{
			return TnetSql.ExecuteNonQuery((GetDeleteCommand()));
		} // Delete()

		/// <summary>
		/// Runs Insert while IsNew is true and Update otherwise, discarding the returned value.
		/// </summary>
		public void Save()
		{
			if (IsNew)
				Insert();
			else
				Update();
		} // Save

		/// <summary>
		/// Same branch as Save but returns the command unexecuted and without a connection.
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			if (IsNew)
				return GetInsertCommand();
			else
				return GetUpdateCommand();
		} // GetSaveCommand()
        #endregion
        #region"VerificaDati"
        /// <summary>
        /// Checks the length of each length-limited string field against a fixed limit and throws a
        /// plain Exception naming the first field that is too long. Numeric and date fields and the
        /// two Text columns are not checked. The limits match the values GetLength returns.
        /// </summary>
        private void Verifica()
		{
			// Null and empty strings skip the check, so only a non-empty value longer than the
			// limit throws. Example: a 13-character codditt throws, while a null codditt passes
			// and reaches the database as NULL.
			if (!string.IsNullOrEmpty(_codditt))
				if (_codditt.Length > 12)
					throw new Exception("Campo codditt: la lunghezza eccede i 12 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_codart))
				if (_ar_codart.Length > 18)
					throw new Exception("Campo ar_codart: la lunghezza eccede i 18 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_codalt))
				if (_ar_codalt.Length > 18)
					throw new Exception("Campo ar_codalt: la lunghezza eccede i 18 caratteri consentiti");
			// Example for a 40-character limit: "A" repeated 40 times passes, and 41 times throws
			// "Campo ar_descr: ...".
			if (!string.IsNullOrEmpty(_ar_descr))
				if (_ar_descr.Length > 40)
					throw new Exception("Campo ar_descr: la lunghezza eccede i 40 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_desint))
				if (_ar_desint.Length > 40)
					throw new Exception("Campo ar_desint: la lunghezza eccede i 40 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_tipo))
				if (_ar_tipo.Length > 1)
					throw new Exception("Campo ar_tipo: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_unmis))
				if (_ar_unmis.Length > 3)
					throw new Exception("Campo ar_unmis: la lunghezza eccede i 3 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_unmis2))
				if (_ar_unmis2.Length > 3)
					throw new Exception("Campo ar_unmis2: la lunghezza eccede i 3 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_confez2))
				if (_ar_confez2.Length > 3)
					throw new Exception("Campo ar_confez2: la lunghezza eccede i 3 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_ubicaz))
				if (_ar_ubicaz.Length > 18)
					throw new Exception("Campo ar_ubicaz: la lunghezza eccede i 18 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_sostit))
				if (_ar_sostit.Length > 18)
					throw new Exception("Campo ar_sostit: la lunghezza eccede i 18 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_stalist))
				if (_ar_stalist.Length > 1)
					throw new Exception("Campo ar_stalist: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_contriva))
				if (_ar_contriva.Length > 3)
					throw new Exception("Campo ar_contriva: la lunghezza eccede i 3 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_famprod))
				if (_ar_famprod.Length > 4)
					throw new Exception("Campo ar_famprod: la lunghezza eccede i 4 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_flricmar))
				if (_ar_flricmar.Length > 1)
					throw new Exception("Campo ar_flricmar: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_gesvar))
				if (_ar_gesvar.Length > 1)
					throw new Exception("Campo ar_gesvar: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_prevar))
				if (_ar_prevar.Length > 1)
					throw new Exception("Campo ar_prevar: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_prorig))
				if (_ar_prorig.Length > 2)
					throw new Exception("Campo ar_prorig: la lunghezza eccede i 2 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_codnomc))
				if (_ar_codnomc.Length > 10)
					throw new Exception("Campo ar_codnomc: la lunghezza eccede i 10 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_paeorig))
				if (_ar_paeorig.Length > 3)
					throw new Exception("Campo ar_paeorig: la lunghezza eccede i 3 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_coddb))
				if (_ar_coddb.Length > 18)
					throw new Exception("Campo ar_coddb: la lunghezza eccede i 18 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_stainv))
				if (_ar_stainv.Length > 1)
					throw new Exception("Campo ar_stainv: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_stasche))
				if (_ar_stasche.Length > 1)
					throw new Exception("Campo ar_stasche: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_geslotti))
				if (_ar_geslotti.Length > 1)
					throw new Exception("Campo ar_geslotti: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_inesaur))
				if (_ar_inesaur.Length > 1)
					throw new Exception("Campo ar_inesaur: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_tipoopz))
				if (_ar_tipoopz.Length > 1)
					throw new Exception("Campo ar_tipoopz: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_polriord))
				if (_ar_polriord.Length > 1)
					throw new Exception("Campo ar_polriord: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_gescomm))
				if (_ar_gescomm.Length > 1)
					throw new Exception("Campo ar_gescomm: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_sostituito))
				if (_ar_sostituito.Length > 18)
					throw new Exception("Campo ar_sostituito: la lunghezza eccede i 18 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_critico))
				if (_ar_critico.Length > 1)
					throw new Exception("Campo ar_critico: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_codroot))
				if (_ar_codroot.Length > 12)
					throw new Exception("Campo ar_codroot: la lunghezza eccede i 12 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_codvar1))
				if (_ar_codvar1.Length > 8)
					throw new Exception("Campo ar_codvar1: la lunghezza eccede i 8 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_codvar2))
				if (_ar_codvar2.Length > 8)
					throw new Exception("Campo ar_codvar2: la lunghezza eccede i 8 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_codvar3))
				if (_ar_codvar3.Length > 8)
					throw new Exception("Campo ar_codvar3: la lunghezza eccede i 8 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_gestmatr))
				if (_ar_gestmatr.Length > 1)
					throw new Exception("Campo ar_gestmatr: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_umdapr))
				if (_ar_umdapr.Length > 1)
					throw new Exception("Campo ar_umdapr: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_umintra2))
				if (_ar_umintra2.Length > 1)
					throw new Exception("Campo ar_umintra2: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_tipokit))
				if (_ar_tipokit.Length > 1)
					throw new Exception("Campo ar_tipokit: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_blocco))
				if (_ar_blocco.Length > 1)
					throw new Exception("Campo ar_blocco: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_um4))
				if (_ar_um4.Length > 3)
					throw new Exception("Campo ar_um4: la lunghezza eccede i 3 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_umdapra))
				if (_ar_umdapra.Length > 1)
					throw new Exception("Campo ar_umdapra: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_umpdapr))
				if (_ar_umpdapr.Length > 1)
					throw new Exception("Campo ar_umpdapr: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_umpdapra))
				if (_ar_umpdapra.Length > 1)
					throw new Exception("Campo ar_umpdapra: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_opnome))
				if (_ar_opnome.Length > 20)
					throw new Exception("Campo ar_opnome: la lunghezza eccede i 20 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_gif1))
				if (_ar_gif1.Length > 50)
					throw new Exception("Campo ar_gif1: la lunghezza eccede i 50 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_gif2))
				if (_ar_gif2.Length > 50)
					throw new Exception("Campo ar_gif2: la lunghezza eccede i 50 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_gescon))
				if (_ar_gescon.Length > 1)
					throw new Exception("Campo ar_gescon: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_flmod))
				if (_ar_flmod.Length > 20)
					throw new Exception("Campo ar_flmod: la lunghezza eccede i 20 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_gesubic))
				if (_ar_gesubic.Length > 1)
					throw new Exception("Campo ar_gesubic: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_gesfasi))
				if (_ar_gesfasi.Length > 1)
					throw new Exception("Campo ar_gesfasi: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_makebuy))
				if (_ar_makebuy.Length > 1)
					throw new Exception("Campo ar_makebuy: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_ripriord))
				if (_ar_ripriord.Length > 1)
					throw new Exception("Campo ar_ripriord: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_perragg))
				if (_ar_perragg.Length > 1)
					throw new Exception("Campo ar_perragg: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_gestser))
				if (_ar_gestser.Length > 1)
					throw new Exception("Campo ar_gestser: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_tipitemcp3))
				if (_ar_tipitemcp3.Length > 1)
					throw new Exception("Campo ar_tipitemcp3: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_cartric))
				if (_ar_cartric.Length > 18)
					throw new Exception("Campo ar_cartric: la lunghezza eccede i 18 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_cartcanas))
				if (_ar_cartcanas.Length > 18)
					throw new Exception("Campo ar_cartcanas: la lunghezza eccede i 18 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_cartcanol))
				if (_ar_cartcanol.Length > 18)
					throw new Exception("Campo ar_cartcanol: la lunghezza eccede i 18 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_ubicst))
				if (_ar_ubicst.Length > 18)
					throw new Exception("Campo ar_ubicst: la lunghezza eccede i 18 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_ubicpr))
				if (_ar_ubicpr.Length > 18)
					throw new Exception("Campo ar_ubicpr: la lunghezza eccede i 18 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_ubicri))
				if (_ar_ubicri.Length > 18)
					throw new Exception("Campo ar_ubicri: la lunghezza eccede i 18 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_ubicus))
				if (_ar_ubicus.Length > 18)
					throw new Exception("Campo ar_ubicus: la lunghezza eccede i 18 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_staeti))
				if (_ar_staeti.Length > 1)
					throw new Exception("Campo ar_staeti: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_staetip))
				if (_ar_staetip.Length > 1)
					throw new Exception("Campo ar_staetip: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_coddica))
				if (_ar_coddica.Length > 12)
					throw new Exception("Campo ar_coddica: la lunghezza eccede i 12 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_coddicv))
				if (_ar_coddicv.Length > 12)
					throw new Exception("Campo ar_coddicv: la lunghezza eccede i 12 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_codcla1))
				if (_ar_codcla1.Length > 5)
					throw new Exception("Campo ar_codcla1: la lunghezza eccede i 5 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_codcla2))
				if (_ar_codcla2.Length > 5)
					throw new Exception("Campo ar_codcla2: la lunghezza eccede i 5 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_codcla3))
				if (_ar_codcla3.Length > 5)
					throw new Exception("Campo ar_codcla3: la lunghezza eccede i 5 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_codcla4))
				if (_ar_codcla4.Length > 5)
					throw new Exception("Campo ar_codcla4: la lunghezza eccede i 5 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ar_tipscarlotx))
				if (_ar_tipscarlotx.Length > 1)
					throw new Exception("Campo ar_tipscarlotx: la lunghezza eccede i 1 caratteri consentiti");
		} // Verifica
        #endregion
        #region "GetLength"
        /// <summary>
        /// Returns the maximum length Verifica allows for the named string column, or -1 for an
        /// unknown name, a null name, a numeric or date column, or one of the Text columns.
        /// </summary>
        public static int GetLength(string campo)
		{
			// Null becomes an empty string, which matches no case and falls through to -1. The
			// match is exact and case-sensitive, so "AR_DESCR" also returns -1.
			switch (campo ?? "")
			{
				case "codditt":
                {
					return 12;
                }

                case "ar_codart":
                {
					return 18;
                }

                case "ar_codalt":
                {
					return 18;
                }

                case "ar_descr":
                {
					return 40;
                }

                case "ar_desint":
                {
					return 40;
                }

                case "ar_tipo":
                {
					return 1;
                }

                case "ar_unmis":
                {
					return 3;
                }

                case "ar_unmis2":
                {
					return 3;
                }

                case "ar_confez2":
                {
					return 3;
                }

                case "ar_ubicaz":
                {
					return 18;
                }

                case "ar_sostit":
                {
					return 18;
                }

                case "ar_stalist":
                {
					return 1;
                }

                case "ar_contriva":
                {
					return 3;
                }

                case "ar_famprod":
                {
					return 4;
                }

                case "ar_flricmar":
                {
					return 1;
                }

                case "ar_gesvar":
                {
					return 1;
                }

                case "ar_prevar":
                {
					return 1;
                }

                case "ar_prorig":
                {
					return 2;
                }

                case "ar_codnomc":
                {
					return 10;
                }

                case "ar_paeorig":
                {
					return 3;
                }

                case "ar_coddb":
                {
					return 18;
                }

                case "ar_stainv":
                {
					return 1;
                }

                case "ar_stasche":
                {
					return 1;
                }

                case "ar_geslotti":
                {
					return 1;
                }

                case "ar_inesaur":
                {
					return 1;
                }

                case "ar_tipoopz":
                {
					return 1;
                }

                case "ar_polriord":
                {
					return 1;
                }

                case "ar_gescomm":
                {
					return 1;
                }

                case "ar_sostituito":
                {
					return 18;
                }

                case "ar_critico":
                {
					return 1;
                }

                case "ar_codroot":
                {
					return 12;
                }

                case "ar_codvar1":
                {
					return 8;
                }

                case "ar_codvar2":
                {
					return 8;
                }

                case "ar_codvar3":
                {
					return 8;
                }

                case "ar_gestmatr":
                {
					return 1;
                }

                case "ar_umdapr":
                {
					return 1;
                }

                case "ar_umintra2":
                {
					return 1;
                }

                case "ar_tipokit":
                {
					return 1;
                }

                case "ar_blocco":
                {
					return 1;
                }

                case "ar_um4":
                {
					return 3;
                }

                case "ar_umdapra":
                {
					return 1;
                }

                case "ar_umpdapr":
                {
					return 1;
                }

                case "ar_umpdapra":
                {
					return 1;
                }

                case "ar_opnome":
                {
					return 20;
                }

                case "ar_gif1":
                {
					return 50;
                }

                case "ar_gif2":
                {
					return 50;
                }

                case "ar_gescon":
                {
					return 1;
                }

                case "ar_flmod":
                {
					return 20;
                }

                case "ar_gesubic":
                {
					return 1;
                }

                case "ar_gesfasi":
                {
					return 1;
                }

                case "ar_makebuy":
                {
					return 1;
                }

                case "ar_ripriord":
                {
					return 1;
                }

                case "ar_perragg":
                {
					return 1;
                }

                case "ar_gestser":
                {
					return 1;
                }

                case "ar_tipitemcp3":
                {
					return 1;
                }

                case "ar_cartric":
                {
					return 18;
                }

                case "ar_cartcanas":
                {
					return 18;
                }

                case "ar_cartcanol":
                {
					return 18;
                }

                case "ar_ubicst":
                {
					return 18;
                }

                case "ar_ubicpr":
                {
					return 18;
                }

                case "ar_ubicri":
                {
					return 18;
                }

                case "ar_ubicus":
                {
					return 18;
                }

                case "ar_staeti":
                {
					return 1;
                }

                case "ar_staetip":
                {
					return 1;
                }

                case "ar_coddica":
                {
					return 12;
                }

                case "ar_coddicv":
                {
					return 12;
                }

                case "ar_codcla1":
                {
					return 5;
                }

                case "ar_codcla2":
                {
					return 5;
                }

                case "ar_codcla3":
                {
					return 5;
                }

                case "ar_codcla4":
                {
					return 5;
                }

                case "ar_tipscarlotx":
                {
					return 1;
                }

			}
			// Reached for any name without a case, including valid columns that have no length
			// limit such as ar_note or ar_conver.
			return -1;
		} // GetLength
#endregion
        #region "COLUMNS"
        /// <summary>
        /// One const string per column, each equal to its own name. Besides giving callers typed
        /// column names, this list is the allow-list that VerificaOrdinamento reads through
        /// reflection, so a column added here becomes a valid ORDER BY item.
        /// </summary>
        public struct Columns
		{
			public const string codditt = "codditt";
			public const string ar_codart = "ar_codart";
			public const string ar_codalt = "ar_codalt";
			public const string ar_descr = "ar_descr";
			public const string ar_desint = "ar_desint";
			public const string ar_tipo = "ar_tipo";
			public const string ar_unmis = "ar_unmis";
			public const string ar_unmis2 = "ar_unmis2";
			public const string ar_conver = "ar_conver";
			public const string ar_confez2 = "ar_confez2";
			public const string ar_qtacon2 = "ar_qtacon2";
			public const string ar_forn = "ar_forn";
			public const string ar_forn2 = "ar_forn2";
			public const string ar_codiva = "ar_codiva";
			public const string ar_gruppo = "ar_gruppo";
			public const string ar_sotgru = "ar_sotgru";
			public const string ar_controp = "ar_controp";
			public const string ar_catlifo = "ar_catlifo";
			public const string ar_claprov = "ar_claprov";
			public const string ar_clascon = "ar_clascon";
			public const string ar_ubicaz = "ar_ubicaz";
			public const string ar_scomin = "ar_scomin";
			public const string ar_scomax = "ar_scomax";
			public const string ar_minord = "ar_minord";
			public const string ar_ggrior = "ar_ggrior";
			public const string ar_sostit = "ar_sostit";
			public const string ar_controa = "ar_controa";
			public const string ar_reparto = "ar_reparto";
			public const string ar_stalist = "ar_stalist";
			public const string ar_ultagg = "ar_ultagg";
			public const string ar_contriva = "ar_contriva";
			public const string ar_oragg = "ar_oragg";
			public const string ar_datins = "ar_datins";
			public const string ar_orins = "ar_orins";
			public const string ar_tipprom = "ar_tipprom";
			public const string ar_famprod = "ar_famprod";
			public const string ar_numecr = "ar_numecr";
			public const string ar_areacm3 = "ar_areacm3";
			public const string ar_codvuo = "ar_codvuo";
			public const string ar_flricmar = "ar_flricmar";
			public const string ar_codpdon = "ar_codpdon";
			public const string ar_ricar1 = "ar_ricar1";
			public const string ar_ricar2 = "ar_ricar2";
			public const string ar_garacq = "ar_garacq";
			public const string ar_garven = "ar_garven";
			public const string ar_gesvar = "ar_gesvar";
			public const string ar_prevar = "ar_prevar";
			public const string ar_prorig = "ar_prorig";
			public const string ar_percvst = "ar_percvst";
			public const string ar_codnomc = "ar_codnomc";
			public const string ar_pesolor = "ar_pesolor";
			public const string ar_pesonet = "ar_pesonet";
			public const string ar_paeorig = "ar_paeorig";
			public const string ar_livmindb = "ar_livmindb";
			public const string ar_coddb = "ar_coddb";
			public const string ar_stainv = "ar_stainv";
			public const string ar_stasche = "ar_stasche";
			public const string ar_geslotti = "ar_geslotti";
			public const string ar_inesaur = "ar_inesaur";
			public const string ar_note = "ar_note";
			public const string ar_tipoopz = "ar_tipoopz";
			public const string ar_polriord = "ar_polriord";
			public const string ar_gescomm = "ar_gescomm";
			public const string ar_fpfence = "ar_fpfence";
			public const string ar_rrfence = "ar_rrfence";
			public const string ar_sostituito = "ar_sostituito";
			public const string ar_critico = "ar_critico";
			public const string ar_codroot = "ar_codroot";
			public const string ar_codvar1 = "ar_codvar1";
			public const string ar_codvar2 = "ar_codvar2";
			public const string ar_codvar3 = "ar_codvar3";
			public const string ar_formula = "ar_formula";
			public const string ar_nummisure = "ar_nummisure";
			public const string ar_contros = "ar_contros";
			public const string ar_pesoca = "ar_pesoca";
			public const string ar_gestmatr = "ar_gestmatr";
			public const string ar_umdapr = "ar_umdapr";
			public const string ar_magstock = "ar_magstock";
			public const string ar_magprod = "ar_magprod";
			public const string ar_magvend = "ar_magvend";
			public const string ar_umintra2 = "ar_umintra2";
			public const string ar_codappr = "ar_codappr";
			public const string ar_codmarc = "ar_codmarc";
			public const string ar_tipokit = "ar_tipokit";
			public const string ar_perqta = "ar_perqta";
			public const string ar_fcorrlt = "ar_fcorrlt";
			public const string ar_magnoconf = "ar_magnoconf";
			public const string ar_codtipa = "ar_codtipa";
			public const string ar_verdb = "ar_verdb";
			public const string ar_blocco = "ar_blocco";
			public const string ar_um4 = "ar_um4";
			public const string ar_umdapra = "ar_umdapra";
			public const string ar_umpdapr = "ar_umpdapr";
			public const string ar_umpdapra = "ar_umpdapra";
			public const string ar_opnome = "ar_opnome";
			public const string ar_gif1 = "ar_gif1";
			public const string ar_gif2 = "ar_gif2";
			public const string ar_ggant = "ar_ggant";
			public const string ar_ggpost = "ar_ggpost";
			public const string ar_gescon = "ar_gescon";
			public const string ar_flmod = "ar_flmod";
			public const string ar_codimba = "ar_codimba";
			public const string ar_misura1 = "ar_misura1";
			public const string ar_misura2 = "ar_misura2";
			public const string ar_misura3 = "ar_misura3";
			public const string ar_gesubic = "ar_gesubic";
			public const string ar_gesfasi = "ar_gesfasi";
			public const string ar_ultfase = "ar_ultfase";
			public const string ar_volume = "ar_volume";
			public const string ar_makebuy = "ar_makebuy";
			public const string ar_sublotto = "ar_sublotto";
			public const string ar_maxlotto = "ar_maxlotto";
			public const string ar_ggragg = "ar_ggragg";
			public const string ar_ripriord = "ar_ripriord";
			public const string ar_perragg = "ar_perragg";
			public const string ar_gestser = "ar_gestser";
			public const string ar_tipitemcp3 = "ar_tipitemcp3";
			public const string ar_codtagl = "ar_codtagl";
			public const string ar_anno = "ar_anno";
			public const string ar_codstag = "ar_codstag";
			public const string ar_cartric = "ar_cartric";
			public const string ar_cartcanas = "ar_cartcanas";
			public const string ar_cartcanol = "ar_cartcanol";
			public const string ar_scosic = "ar_scosic";
			public const string ar_ubicst = "ar_ubicst";
			public const string ar_ubicpr = "ar_ubicpr";
			public const string ar_ubicri = "ar_ubicri";
			public const string ar_ubicus = "ar_ubicus";
			public const string ar_staeti = "ar_staeti";
			public const string ar_codgrlo = "ar_codgrlo";
			public const string ar_indrot = "ar_indrot";
			public const string ar_scominpk = "ar_scominpk";
			public const string ar_converp = "ar_converp";
			public const string ar_staetip = "ar_staetip";
			public const string ar_coddica = "ar_coddica";
			public const string ar_coddicv = "ar_coddicv";
			public const string ar_codtcdc = "ar_codtcdc";
			public const string ar_codcla1 = "ar_codcla1";
			public const string ar_codcla2 = "ar_codcla2";
			public const string ar_codcla3 = "ar_codcla3";
			public const string ar_codcla4 = "ar_codcla4";
			public const string ar_codtlox = "ar_codtlox";
			public const string ar_tipscarlotx = "ar_tipscarlotx";

		} // Columns
		/// <summary>
		/// Names of the text-view date properties; they are not in Columns, so they are not
		/// accepted for ordering.
		/// </summary>
		public struct ColumnsFix
		{
			public const string ar_ultagg_Str = "ar_ultagg_Str";
			public const string ar_datins_Str = "ar_datins_Str";

		} //ColumnsFix
#endregion

		/// <summary>
		/// Starting value for ar_qtacon2 in the parameterless constructor; it equals 1, so
		/// NN_ar_qtacon2 reports 1 for a new object.
		/// </summary>
		private const decimal DEFAULT_QUANTITA_CONFEZIONE = 1;
	} // artico
} // DB
