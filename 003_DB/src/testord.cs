/*
 * Maps rows of the testord table to objects and back. On the read side, a command runs through a
 * SqlDataReader, GetByReaderRow turns each row into a testord, and GetByDataReader gathers the
 * rows into a testord_Collection. On the write side, AddParameters builds one parameter per column
 * from the private fields, and INSERT, UPDATE and DELETE commands are built on top of it, with
 * Verifica checking string lengths first. The five columns codditt, td_tipork, td_anno, td_serie
 * and td_numord together act as the key in GetByPk and in the WHERE clause of UPDATE and DELETE.
 * IsNew is true after the constructor and false once a row is loaded or inserted, and it decides
 * whether Save inserts or updates. The GetByPk and GetByDataReader overloads differ only in the
 * connection: one takes an idDb and the other uses the default connection string.
 */
namespace DB
{
    using System.Data.SqlClient;
    using System;
    using System.Data;
    using System.Text.RegularExpressions;

    public class testord : EntityGeneric
    {
        /// <summary>
        /// Looks up one order by its five key values against the database chosen by idDb. Each
        /// value is passed as an object to AddWhereUguale, one call per key column, and the query's
        /// GetCollection(idDb) runs it. If several rows match, only the first in the returned
        /// collection is used. If none match, the result is null, so callers must check for null
        /// before reading fields. The overload further down without idDb does the same against the
        /// default connection.
        /// </summary>
        public static testord GetByPk(object par_codditt, object par_td_tipork, object par_td_anno, object par_td_serie, object par_td_numord, string idDb)
        {
            var query = new testord_Query();
            query.AddWhereUguale("codditt", par_codditt);
            query.AddWhereUguale("td_tipork", par_td_tipork);
            query.AddWhereUguale("td_anno", par_td_anno);
            query.AddWhereUguale("td_serie", par_td_serie);
            query.AddWhereUguale("td_numord", par_td_numord);
            var collection = query.GetCollection(idDb);
            // The Count check guards the [0] index, so an empty result gives null instead of an
            // ArgumentOutOfRangeException.
            if (collection.Count > 0)
                return collection[0];
            return null;
        }

        /// <summary>
        /// Runs a caller-built command on a new connection, using the connection string that
        /// BranotorSql returns for idDb, and turns every result row into a testord. The command's
        /// Connection property is overwritten, so any connection already attached to it is ignored.
        /// That connection is opened and closed within this call, so the command cannot share a
        /// transaction from elsewhere. The result set must carry every column that GetByReaderRow
        /// reads, which SELECT * on testord does. A paged query may also add a totaleRigheQuery
        /// column.
        /// </summary>
        public static testord_Collection GetByDataReader(SqlCommand cmd, string idDb)
        {
            testord_Collection raccolta = new testord_Collection();
            var cn = new SqlConnection(BranotorSql.GetScringaconnessioneDbAlternativo(idDb));
            SqlDataReader rd = null;
            // The command is bound to the new connection before Open, and it keeps that reference
            // after the connection is disposed in finally.
            cmd.Connection = cn;
            cn.Open();
            // prima marks the first row, so the paging total is read once, from the first row
            // only, and not from every row.
            bool prima = true;
            try
            {
                rd = cmd.ExecuteReader();

                // Each Read advances one row. An empty result never enters the loop and returns an
                // empty collection whose TotaleRighePerPaginazione was never assigned here.
                while (rd.Read())
                {
                    if (prima)
                    {
                        prima = false;
                        try
                        {
                            // The direct cast needs the column to hold a SQL int. If the column is
                            // absent (IndexOutOfRangeException), NULL, or of another type
                            // (InvalidCastException), the empty catch swallows the error and the
                            // total keeps the collection's own default. That way, plain SELECTs
                            // without a paging column still load.
                            raccolta.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch
                        {
                        }
                    }
                    // GetByReaderRow reads the current row by column name. A missing column or a
                    // failed conversion throws here and ends the whole read through the outer
                    // catch, so no partial collection is returned.
                    raccolta.Add(GetByReaderRow(rd));

                }
            }
            catch (SqlException sqlerr)
            {
                // SQL errors are rethrown as a plain Exception with the same message, with the
                // original kept as InnerException. Callers that want to catch SqlException must
                // therefore inspect the inner exception.
                throw new Exception(sqlerr.Message, sqlerr);
            }
            catch (Exception err)
            {
                // Any other failure, including a conversion error from GetByReaderRow, is wrapped
                // the same way, so every error leaving this method has the type Exception.
                throw new Exception(err.Message, err);
            }
            finally
            {
                // The reader is closed before the connection. rd is still null when ExecuteReader
                // itself threw, which is why it is checked for null.
                if (rd != null && !rd.IsClosed)
                    rd.Close();
                // Close and Dispose run on every path out of the try, whether it returns normally
                // or throws. The returned objects hold only field values and need no open
                // connection afterwards.
                cn.Close();
                cn.Dispose();

            }

            return raccolta;
        }

        /// <summary>
        /// Holds a column-name constant for each column, each equal to its own identifier, so
        /// queries and filters can name columns without string literals. The names and their order
        /// are the same as in the column list of the INSERT statement.
        /// </summary>
        public struct Columns
        {
            /// <summary>
            /// The first of the five key columns; codditt, td_tipork, td_anno, td_serie and
            /// td_numord together select the row in GetByPk, UPDATE and DELETE.
            /// </summary>
            public const string codditt = "codditt";
            public const string td_conto = "td_conto";
            public const string td_tipork = "td_tipork";
            public const string td_anno = "td_anno";
            public const string td_serie = "td_serie";
            public const string td_numord = "td_numord";
            public const string td_datord = "td_datord";
            public const string td_riferim = "td_riferim";
            public const string td_tipobf = "td_tipobf";
            public const string td_datcons = "td_datcons";
            public const string td_codpaga = "td_codpaga";
            public const string td_datapag = "td_datapag";
            public const string td_codagen = "td_codagen";
            public const string td_listino = "td_listino";
            public const string td_controp = "td_controp";
            public const string td_scont1 = "td_scont1";
            public const string td_scont2 = "td_scont2";
            public const string td_scopag = "td_scopag";
            public const string td_magaz = "td_magaz";
            public const string td_magaz2 = "td_magaz2";
            public const string td_bolli = "td_bolli";
            public const string td_speinc = "td_speinc";
            public const string td_speacc = "td_speacc";
            public const string td_speaccv = "td_speaccv";
            public const string td_valuta = "td_valuta";
            public const string td_cambio = "td_cambio";
            public const string td_scorpo = "td_scorpo";
            public const string td_acuradi = "td_acuradi";
            public const string td_vettor = "td_vettor";
            public const string td_totcoll = "td_totcoll";
            public const string td_caustra = "td_caustra";
            /// <summary>
            /// td_note is the one string column sent as SqlDbType.Text and the only string column
            /// without a length limit in Verifica or GetLength.
            /// </summary>
            public const string td_note = "td_note";
            public const string td_flevas = "td_flevas";
            public const string td_flstam = "td_flstam";
            public const string td_porto = "td_porto";
            public const string td_coddest = "td_coddest";
            public const string td_coddest2 = "td_coddest2";
            public const string td_codese = "td_codese";
            public const string td_codagen2 = "td_codagen2";
            public const string td_peso = "td_peso";
            public const string td_pesonetto = "td_pesonetto";
            public const string td_codaspe = "td_codaspe";
            public const string td_aspetto = "td_aspetto";
            public const string td_annpar = "td_annpar";
            public const string td_alfpar = "td_alfpar";
            public const string td_numpar = "td_numpar";
            public const string td_datpar = "td_datpar";
            public const string td_flspinc = "td_flspinc";
            public const string td_flboll = "td_flboll";
            public const string td_impprov = "td_impprov";
            public const string td_totprov = "td_totprov";
            public const string td_totprov2 = "td_totprov2";
            public const string td_pagato = "td_pagato";
            public const string td_abbuono = "td_abbuono";
            public const string td_totomag = "td_totomag";
            public const string td_totdoc = "td_totdoc";
            public const string td_totdocv = "td_totdocv";
            public const string td_totmerce = "td_totmerce";
            public const string td_totmercev = "td_totmercev";
            public const string td_totlordo = "td_totlordo";
            public const string td_totlordov = "td_totlordov";
            public const string td_commeca = "td_commeca";
            public const string td_subcommeca = "td_subcommeca";
            public const string td_codcena = "td_codcena";
            public const string td_abi = "td_abi";
            public const string td_cab = "td_cab";
            public const string td_blocco = "td_blocco";
            public const string td_confermato = "td_confermato";
            public const string td_rilasciato = "td_rilasciato";
            public const string td_aperto = "td_aperto";
            public const string td_magimp = "td_magimp";
            public const string td_banc1 = "td_banc1";
            public const string td_banc2 = "td_banc2";
            public const string td_sospeso = "td_sospeso";
            public const string td_soloasa = "td_soloasa";
            public const string td_ultagg = "td_ultagg";
            public const string td_vettor2 = "td_vettor2";
            public const string td_bolliv = "td_bolliv";
            public const string td_speincv = "td_speincv";
            public const string td_pagatov = "td_pagatov";
            public const string td_abbuonov = "td_abbuonov";
            public const string td_totomagv = "td_totomagv";
            public const string td_ccambiati = "td_ccambiati";
            public const string td_speimb = "td_speimb";
            public const string td_speimbv = "td_speimbv";
            public const string td_codbanc = "td_codbanc";
            public const string td_opnome = "td_opnome";
            public const string td_annotco = "td_annotco";
            public const string td_codstag = "td_codstag";
            public const string td_codcfam = "td_codcfam";
            public const string td_codchia = "td_codchia";
            public const string td_codattp = "td_codattp";
            public const string td_contfatt = "td_contfatt";
        }

        /// <summary>
        /// Names the string-typed date properties ending in _Str. These are properties of this
        /// class, not table columns, and none of them appears in any SQL statement built here.
        /// </summary>
        public struct ColumnsFix
        {
            public const string td_datord_Str = "td_datord_Str";
            public const string td_datcons_Str = "td_datcons_Str";
            public const string td_datapag_Str = "td_datapag_Str";
            public const string td_datpar_Str = "td_datpar_Str";
            public const string td_ultagg_Str = "td_ultagg_Str";
        }

        #region P R O P E R T I E S


        /// <summary>
        /// First key column, sent as VarChar and limited to 12 characters by Verifica. The
        /// constructor leaves it null, so a new object must have it assigned before Save, or NULL
        /// is written into a key column and UPDATE or DELETE on it matches nothing.
        /// </summary>
        public string codditt
        {
            get { return _codditt; }
            set { _codditt = value; }
        }


        /// <summary>
        /// Nullable int sent as SqlDbType.Int. The constructor sets 0, and a NULL read from the
        /// database also leaves 0, because GetByReaderRow skips DBNull columns instead of writing
        /// null.
        /// </summary>
        public Nullable<int> td_conto
        {
            get { return _td_conto; }
            set { _td_conto = value; }
        }


        /// <summary>
        /// Key column of at most one character (Verifica throws for longer). It is null after the
        /// constructor and sent as VarChar.
        /// </summary>
        public string td_tipork
        {
            get { return _td_tipork; }
            set { _td_tipork = value; }
        }


        /// <summary>
        /// Key column sent as SmallInt. The constructor does not assign it, so it stays null on a
        /// new object until set, unlike most numeric fields, which start at 0.
        /// </summary>
        public Nullable<short> td_anno
        {
            get { return _td_anno; }
            set { _td_anno = value; }
        }


        /// <summary>
        /// One-character key column, null after the constructor. A null key turns the WHERE of
        /// UPDATE and DELETE into a comparison with NULL, which under standard SQL NULL semantics
        /// matches no row.
        /// </summary>
        public string td_serie
        {
            get { return _td_serie; }
            set { _td_serie = value; }
        }


        /// <summary>
        /// Last key column, an int. Together with the other four it picks the row for UPDATE and
        /// DELETE, so changing it on a loaded object makes Update look for a different row, or
        /// none, instead of renumbering the existing one.
        /// </summary>
        public Nullable<int> td_numord
        {
            get { return _td_numord; }
            set { _td_numord = value; }
        }


        /// <summary>
        /// Starts at the 1900 date set in the constructor. It shares its backing field with
        /// td_datord_Str, so assigning either one changes what both return.
        /// </summary>
        public Nullable<DateTime> td_datord
        {
            get { return _td_datord; }
            set { _td_datord = value; }
        }

        /// <summary>
        /// String view of td_datord. The getter formats the field through
        /// BranotorConvert.ToDataString, and the setter stores whatever
        /// BranotorConvert.ToDatetimeOrNull returns into the same field. It is not a column and is
        /// never sent to SQL by itself.
        /// </summary>
        public string td_datord_Str
        {
            get { return BranotorConvert.ToDataString(_td_datord); }
            set { _td_datord = BranotorConvert.ToDatetimeOrNull(value); }
        }

        /// <summary>
        /// Reference text of at most 50 characters per Verifica. The constructor leaves it null,
        /// and it is sent as VarChar.
        /// </summary>
        public string td_riferim
        {
            get { return _td_riferim; }
            set { _td_riferim = value; }
        }


        /// <summary>
        /// Short sent as SmallInt, starting at 0. A NULL from the database also leaves 0 after
        /// loading.
        /// </summary>
        public Nullable<short> td_tipobf
        {
            get { return _td_tipobf; }
            set { _td_tipobf = value; }
        }


        /// <summary>
        /// Unlike td_datord, this date is left null by the constructor, so a new object inserts
        /// NULL here unless it is set.
        /// </summary>
        public Nullable<DateTime> td_datcons
        {
            get { return _td_datcons; }
            set { _td_datcons = value; }
        }

        /// <summary>
        /// String view of td_datcons, backed by the same field, so a null date is passed to
        /// ToDataString and whatever that returns for null is what callers see.
        /// </summary>
        public string td_datcons_Str
        {
            get { return BranotorConvert.ToDataString(_td_datcons); }
            set { _td_datcons = BranotorConvert.ToDatetimeOrNull(value); }
        }

        /// <summary>
        /// Short sent as SmallInt, starting at 0.
        /// </summary>
        public Nullable<short> td_codpaga
        {
            get { return _td_codpaga; }
            set { _td_codpaga = value; }
        }


        /// <summary>
        /// Another date left null by the constructor; it is sent as SqlDbType.DateTime when set.
        /// </summary>
        public Nullable<DateTime> td_datapag
        {
            get { return _td_datapag; }
            set { _td_datapag = value; }
        }

        /// <summary>
        /// String view of td_datapag over the same backing field, converted through BranotorConvert
        /// in both directions.
        /// </summary>
        public string td_datapag_Str
        {
            get { return BranotorConvert.ToDataString(_td_datapag); }
            set { _td_datapag = BranotorConvert.ToDatetimeOrNull(value); }
        }

        /// <summary>
        /// Short sent as SmallInt, starting at 0. td_codagen2 further down is a separate column of
        /// the same type.
        /// </summary>
        public Nullable<short> td_codagen
        {
            get { return _td_codagen; }
            set { _td_codagen = value; }
        }


        public Nullable<short> td_listino
        {
            get { return _td_listino; }
            set { _td_listino = value; }
        }


        public Nullable<short> td_controp
        {
            get { return _td_controp; }
            set { _td_controp = value; }
        }


        /// <summary>
        /// Held as decimal in C# but declared as SqlDbType.Float by AddParameters, so the value
        /// travels to the server as a double. GetByReaderRow converts it back with
        /// Convert.ToDecimal.
        /// </summary>
        public Nullable<decimal> td_scont1
        {
            get { return _td_scont1; }
            set { _td_scont1 = value; }
        }


        /// <summary>
        /// Same decimal-over-Float handling as td_scont1, starting at 0.
        /// </summary>
        public Nullable<decimal> td_scont2
        {
            get { return _td_scont2; }
            set { _td_scont2 = value; }
        }


        /// <summary>
        /// Also sent as Float rather than Decimal, starting at 0.
        /// </summary>
        public Nullable<decimal> td_scopag
        {
            get { return _td_scopag; }
            set { _td_scopag = value; }
        }


        /// <summary>
        /// Short sent as SmallInt, starting at 0. td_magaz2 and td_magimp are separate columns of
        /// the same type.
        /// </summary>
        public Nullable<short> td_magaz
        {
            get { return _td_magaz; }
            set { _td_magaz = value; }
        }


        public Nullable<short> td_magaz2
        {
            get { return _td_magaz2; }
            set { _td_magaz2 = value; }
        }


        /// <summary>
        /// Decimal sent as SqlDbType.Decimal, starting at 0. Its counterpart ending in v,
        /// td_bolliv, is a separate column with the same handling.
        /// </summary>
        public Nullable<decimal> td_bolli
        {
            get { return _td_bolli; }
            set { _td_bolli = value; }
        }


        public Nullable<decimal> td_speinc
        {
            get { return _td_speinc; }
            set { _td_speinc = value; }
        }


        public Nullable<decimal> td_speacc
        {
            get { return _td_speacc; }
            set { _td_speacc = value; }
        }


        public Nullable<decimal> td_speaccv
        {
            get { return _td_speaccv; }
            set { _td_speaccv = value; }
        }


        public Nullable<short> td_valuta
        {
            get { return _td_valuta; }
            set { _td_valuta = value; }
        }


        /// <summary>
        /// Decimal in C#, sent as Float, starting at 0. A value like 0.1 reaches the server as the
        /// nearest double.
        /// </summary>
        public Nullable<decimal> td_cambio
        {
            get { return _td_cambio; }
            set { _td_cambio = value; }
        }


        /// <summary>
        /// One-character flag that the constructor sets to "N". Verifica rejects anything longer
        /// than one character.
        /// </summary>
        public string td_scorpo
        {
            get { return _td_scorpo; }
            set { _td_scorpo = value; }
        }


        /// <summary>
        /// One-character field that the constructor sets to a single space, not to null or empty.
        /// </summary>
        public string td_acuradi
        {
            get { return _td_acuradi; }
            set { _td_acuradi = value; }
        }


        public Nullable<short> td_vettor
        {
            get { return _td_vettor; }
            set { _td_vettor = value; }
        }


        /// <summary>
        /// Int sent as SqlDbType.Int, starting at 0.
        /// </summary>
        public Nullable<int> td_totcoll
        {
            get { return _td_totcoll; }
            set { _td_totcoll = value; }
        }


        public Nullable<short> td_caustra
        {
            get { return _td_caustra; }
            set { _td_caustra = value; }
        }


        /// <summary>
        /// Free text, null after the constructor. It is not length-checked, and it is the only
        /// field sent as SqlDbType.Text.
        /// </summary>
        public string td_note
        {
            get { return _td_note; }
            set { _td_note = value; }
        }


        /// <summary>
        /// One-character flag, "N" from the constructor.
        /// </summary>
        public string td_flevas
        {
            get { return _td_flevas; }
            set { _td_flevas = value; }
        }


        /// <summary>
        /// One-character flag, "N" from the constructor.
        /// </summary>
        public string td_flstam
        {
            get { return _td_flstam; }
            set { _td_flstam = value; }
        }


        /// <summary>
        /// One-character field that, unlike the other flags, the constructor leaves null.
        /// </summary>
        public string td_porto
        {
            get { return _td_porto; }
            set { _td_porto = value; }
        }


        /// <summary>
        /// Int sent as Int, starting at 0; td_coddest2 is a separate column of the same type.
        /// </summary>
        public Nullable<int> td_coddest
        {
            get { return _td_coddest; }
            set { _td_coddest = value; }
        }


        public Nullable<int> td_coddest2
        {
            get { return _td_coddest2; }
            set { _td_coddest2 = value; }
        }


        public Nullable<short> td_codese
        {
            get { return _td_codese; }
            set { _td_codese = value; }
        }


        public Nullable<short> td_codagen2
        {
            get { return _td_codagen2; }
            set { _td_codagen2 = value; }
        }


        /// <summary>
        /// Decimal in C# but sent as Float, starting at 0.
        /// </summary>
        public Nullable<decimal> td_peso
        {
            get { return _td_peso; }
            set { _td_peso = value; }
        }


        /// <summary>
        /// Decimal in C# but sent as Float, starting at 0.
        /// </summary>
        public Nullable<decimal> td_pesonetto
        {
            get { return _td_pesonetto; }
            set { _td_pesonetto = value; }
        }


        public Nullable<short> td_codaspe
        {
            get { return _td_codaspe; }
            set { _td_codaspe = value; }
        }


        /// <summary>
        /// Text of at most 30 characters, null after the constructor.
        /// </summary>
        public string td_aspetto
        {
            get { return _td_aspetto; }
            set { _td_aspetto = value; }
        }


        public Nullable<short> td_annpar
        {
            get { return _td_annpar; }
            set { _td_annpar = value; }
        }


        /// <summary>
        /// One-character field that the constructor sets to a single space.
        /// </summary>
        public string td_alfpar
        {
            get { return _td_alfpar; }
            set { _td_alfpar = value; }
        }


        public Nullable<int> td_numpar
        {
            get { return _td_numpar; }
            set { _td_numpar = value; }
        }


        /// <summary>
        /// Date left null by the constructor and sent as DateTime.
        /// </summary>
        public Nullable<DateTime> td_datpar
        {
            get { return _td_datpar; }
            set { _td_datpar = value; }
        }

        /// <summary>
        /// String view of td_datpar over the same backing field.
        /// </summary>
        public string td_datpar_Str
        {
            get { return BranotorConvert.ToDataString(_td_datpar); }
            set { _td_datpar = BranotorConvert.ToDatetimeOrNull(value); }
        }

        /// <summary>
        /// One-character flag, "N" from the constructor.
        /// </summary>
        public string td_flspinc
        {
            get { return _td_flspinc; }
            set { _td_flspinc = value; }
        }


        /// <summary>
        /// One-character flag, "N" from the constructor.
        /// </summary>
        public string td_flboll
        {
            get { return _td_flboll; }
            set { _td_flboll = value; }
        }


        /// <summary>
        /// Decimal sent as Decimal, starting at 0. The decimal fields from here to td_totlordov all
        /// follow the same pattern.
        /// </summary>
        public Nullable<decimal> td_impprov
        {
            get { return _td_impprov; }
            set { _td_impprov = value; }
        }


        public Nullable<decimal> td_totprov
        {
            get { return _td_totprov; }
            set { _td_totprov = value; }
        }


        public Nullable<decimal> td_totprov2
        {
            get { return _td_totprov2; }
            set { _td_totprov2 = value; }
        }


        public Nullable<decimal> td_pagato
        {
            get { return _td_pagato; }
            set { _td_pagato = value; }
        }


        public Nullable<decimal> td_abbuono
        {
            get { return _td_abbuono; }
            set { _td_abbuono = value; }
        }


        public Nullable<decimal> td_totomag
        {
            get { return _td_totomag; }
            set { _td_totomag = value; }
        }


        /// <summary>
        /// Decimal sent as Decimal, starting at 0, and held as entered. Nothing in this class
        /// derives it from the other totals.
        /// </summary>
        public Nullable<decimal> td_totdoc
        {
            get { return _td_totdoc; }
            set { _td_totdoc = value; }
        }


        public Nullable<decimal> td_totdocv
        {
            get { return _td_totdocv; }
            set { _td_totdocv = value; }
        }


        public Nullable<decimal> td_totmerce
        {
            get { return _td_totmerce; }
            set { _td_totmerce = value; }
        }


        public Nullable<decimal> td_totmercev
        {
            get { return _td_totmercev; }
            set { _td_totmercev = value; }
        }


        public Nullable<decimal> td_totlordo
        {
            get { return _td_totlordo; }
            set { _td_totlordo = value; }
        }


        public Nullable<decimal> td_totlordov
        {
            get { return _td_totlordov; }
            set { _td_totlordov = value; }
        }


        public Nullable<int> td_commeca
        {
            get { return _td_commeca; }
            set { _td_commeca = value; }
        }


        /// <summary>
        /// Text of at most two characters, which the constructor sets to a single space.
        /// </summary>
        public string td_subcommeca
        {
            get { return _td_subcommeca; }
            set { _td_subcommeca = value; }
        }


        /// <summary>
        /// Decimal in C#, sent as Float like td_cambio and td_peso, starting at 0.
        /// </summary>
        public Nullable<decimal> td_codcena
        {
            get { return _td_codcena; }
            set { _td_codcena = value; }
        }


        /// <summary>
        /// Int sent as Int, starting at 0.
        /// </summary>
        public Nullable<int> td_abi
        {
            get { return _td_abi; }
            set { _td_abi = value; }
        }


        public Nullable<int> td_cab
        {
            get { return _td_cab; }
            set { _td_cab = value; }
        }


        /// <summary>
        /// One-character flag, "N" from the constructor; td_confermato, td_rilasciato and td_aperto
        /// follow the same rule.
        /// </summary>
        public string td_blocco
        {
            get { return _td_blocco; }
            set { _td_blocco = value; }
        }


        public string td_confermato
        {
            get { return _td_confermato; }
            set { _td_confermato = value; }
        }


        public string td_rilasciato
        {
            get { return _td_rilasciato; }
            set { _td_rilasciato = value; }
        }


        public string td_aperto
        {
            get { return _td_aperto; }
            set { _td_aperto = value; }
        }


        public Nullable<short> td_magimp
        {
            get { return _td_magimp; }
            set { _td_magimp = value; }
        }


        /// <summary>
        /// Text of at most 35 characters, null after the constructor; td_banc2 has the same limit.
        /// </summary>
        public string td_banc1
        {
            get { return _td_banc1; }
            set { _td_banc1 = value; }
        }


        public string td_banc2
        {
            get { return _td_banc2; }
            set { _td_banc2 = value; }
        }


        /// <summary>
        /// One-character flag, "N" from the constructor.
        /// </summary>
        public string td_sospeso
        {
            get { return _td_sospeso; }
            set { _td_sospeso = value; }
        }


        public string td_soloasa
        {
            get { return _td_soloasa; }
            set { _td_soloasa = value; }
        }


        /// <summary>
        /// Date that starts at the 1900 value, like td_datord.
        /// </summary>
        public Nullable<DateTime> td_ultagg
        {
            get { return _td_ultagg; }
            set { _td_ultagg = value; }
        }

        /// <summary>
        /// String view of td_ultagg, backed by the same field.
        /// </summary>
        public string td_ultagg_Str
        {
            get { return BranotorConvert.ToDataString(_td_ultagg); }
            set { _td_ultagg = BranotorConvert.ToDatetimeOrNull(value); }
        }

        public Nullable<short> td_vettor2
        {
            get { return _td_vettor2; }
            set { _td_vettor2 = value; }
        }


        /// <summary>
        /// Decimal sent as Decimal, starting at 0. The fields ending in v down to td_speimbv follow
        /// the same pattern.
        /// </summary>
        public Nullable<decimal> td_bolliv
        {
            get { return _td_bolliv; }
            set { _td_bolliv = value; }
        }


        public Nullable<decimal> td_speincv
        {
            get { return _td_speincv; }
            set { _td_speincv = value; }
        }


        public Nullable<decimal> td_pagatov
        {
            get { return _td_pagatov; }
            set { _td_pagatov = value; }
        }


        public Nullable<decimal> td_abbuonov
        {
            get { return _td_abbuonov; }
            set { _td_abbuonov = value; }
        }


        public Nullable<decimal> td_totomagv
        {
            get { return _td_totomagv; }
            set { _td_totomagv = value; }
        }


        /// <summary>
        /// Int sent as Int, starting at 0.
        /// </summary>
        public Nullable<int> td_ccambiati
        {
            get { return _td_ccambiati; }
            set { _td_ccambiati = value; }
        }


        public Nullable<decimal> td_speimb
        {
            get { return _td_speimb; }
            set { _td_speimb = value; }
        }


        public Nullable<decimal> td_speimbv
        {
            get { return _td_speimbv; }
            set { _td_speimbv = value; }
        }


        public Nullable<short> td_codbanc
        {
            get { return _td_codbanc; }
            set { _td_codbanc = value; }
        }


        /// <summary>
        /// Text of at most 20 characters, which the constructor sets to a single space.
        /// </summary>
        public string td_opnome
        {
            get { return _td_opnome; }
            set { _td_opnome = value; }
        }


        public Nullable<short> td_annotco
        {
            get { return _td_annotco; }
            set { _td_annotco = value; }
        }


        public Nullable<short> td_codstag
        {
            get { return _td_codstag; }
            set { _td_codstag = value; }
        }


        /// <summary>
        /// Text of at most four characters, which the constructor sets to a single space.
        /// </summary>
        public string td_codcfam
        {
            get { return _td_codcfam; }
            set { _td_codcfam = value; }
        }


        public Nullable<int> td_codchia
        {
            get { return _td_codchia; }
            set { _td_codchia = value; }
        }


        public Nullable<int> td_codattp
        {
            get { return _td_codattp; }
            set { _td_codattp = value; }
        }


        /// <summary>
        /// Int sent as Int, starting at 0, and the last column in every statement built here.
        /// </summary>
        public Nullable<int> td_contfatt
        {
            get { return _td_contfatt; }
            set { _td_contfatt = value; }
        }

        /// <summary>
        /// Non-nullable read of td_conto, with no setter. A null field is boxed to a null object,
        /// and Convert.ToInt32 returns 0 for that, so null and a stored 0 look the same here. The
        /// catch also returns 0. The NN_ getters that follow use the same pattern with
        /// Convert.ToInt16, ToInt32 or ToDecimal.
        /// </summary>
        public int NN_td_conto
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_td_conto);
                }
                catch { return 0; }
            }
        }


        /// <summary>
        /// Returns td_anno as a short. A null key year reads as 0 through Convert.ToInt16 of a null
        /// object.
        /// </summary>
        public short NN_td_anno
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_td_anno);
                }
                catch { return 0; }
            }
        }


        /// <summary>
        /// Returns td_numord as an int, with 0 for null.
        /// </summary>
        public int NN_td_numord
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_td_numord);
                }
                catch { return 0; }
            }
        }


        /// <summary>
        /// For a null field, Convert.ToDateTime receives a null object and returns
        /// DateTime.MinValue. The 1900 value in the catch is returned only if the conversion
        /// throws, so callers should not rely on it for null. The other NN_ date getters behave the
        /// same way.
        /// </summary>
        public DateTime NN_td_datord
        {
            get
            {
                try
                {
                    return Convert.ToDateTime(_td_datord);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }


        /// <summary>
        /// Returns td_tipobf as a short, with 0 for null.
        /// </summary>
        public short NN_td_tipobf
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_td_tipobf);
                }
                catch { return 0; }
            }
        }


        /// <summary>
        /// Date getter with the same null behaviour as NN_td_datord. Since the constructor leaves
        /// td_datcons null, a new object returns DateTime.MinValue here.
        /// </summary>
        public DateTime NN_td_datcons
        {
            get
            {
                try
                {
                    return Convert.ToDateTime(_td_datcons);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }


        public short NN_td_codpaga
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_td_codpaga);
                }
                catch { return 0; }
            }
        }


        /// <summary>
        /// Same as NN_td_datcons for td_datapag, which is also null on a new object.
        /// </summary>
        public DateTime NN_td_datapag
        {
            get
            {
                try
                {
                    return Convert.ToDateTime(_td_datapag);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }


        public short NN_td_codagen
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_td_codagen);
                }
                catch { return 0; }
            }
        }


        public short NN_td_listino
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_td_listino);
                }
                catch { return 0; }
            }
        }


        public short NN_td_controp
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_td_controp);
                }
                catch { return 0; }
            }
        }


        /// <summary>
        /// Decimal getter. Convert.ToDecimal of a null object gives 0, so a missing discount and a
        /// zero discount are the same here.
        /// </summary>
        public decimal NN_td_scont1
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_scont1);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_scont2
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_scont2);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_scopag
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_scopag);
                }
                catch { return 0; }
            }
        }


        public short NN_td_magaz
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_td_magaz);
                }
                catch { return 0; }
            }
        }


        public short NN_td_magaz2
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_td_magaz2);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_bolli
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_bolli);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_speinc
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_speinc);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_speacc
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_speacc);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_speaccv
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_speaccv);
                }
                catch { return 0; }
            }
        }


        public short NN_td_valuta
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_td_valuta);
                }
                catch { return 0; }
            }
        }


        /// <summary>
        /// Returns td_cambio as a decimal, with 0 for null.
        /// </summary>
        public decimal NN_td_cambio
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_cambio);
                }
                catch { return 0; }
            }
        }


        public short NN_td_vettor
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_td_vettor);
                }
                catch { return 0; }
            }
        }


        /// <summary>
        /// Returns td_totcoll as an int, with 0 for null.
        /// </summary>
        public int NN_td_totcoll
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_td_totcoll);
                }
                catch { return 0; }
            }
        }


        public short NN_td_caustra
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_td_caustra);
                }
                catch { return 0; }
            }
        }

        public int NN_td_coddest
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_td_coddest);
                }
                catch { return 0; }
            }
        }


        public int NN_td_coddest2
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_td_coddest2);
                }
                catch { return 0; }
            }
        }


        public short NN_td_codese
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_td_codese);
                }
                catch { return 0; }
            }
        }


        public short NN_td_codagen2
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_td_codagen2);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_peso
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_peso);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_pesonetto
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_pesonetto);
                }
                catch { return 0; }
            }
        }


        public short NN_td_codaspe
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_td_codaspe);
                }
                catch { return 0; }
            }
        }


        public short NN_td_annpar
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_td_annpar);
                }
                catch { return 0; }
            }
        }


        public int NN_td_numpar
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_td_numpar);
                }
                catch { return 0; }
            }
        }


        /// <summary>
        /// Date getter for td_datpar, null on a new object, so it returns DateTime.MinValue until
        /// set.
        /// </summary>
        public DateTime NN_td_datpar
        {
            get
            {
                try
                {
                    return Convert.ToDateTime(_td_datpar);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }


        public decimal NN_td_impprov
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_impprov);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_totprov
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_totprov);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_totprov2
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_totprov2);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_pagato
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_pagato);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_abbuono
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_abbuono);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_totomag
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_totomag);
                }
                catch { return 0; }
            }
        }


        /// <summary>
        /// Returns td_totdoc as a decimal, with 0 for null.
        /// </summary>
        public decimal NN_td_totdoc
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_totdoc);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_totdocv
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_totdocv);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_totmerce
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_totmerce);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_totmercev
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_totmercev);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_totlordo
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_totlordo);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_totlordov
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_totlordov);
                }
                catch { return 0; }
            }
        }


        public int NN_td_commeca
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_td_commeca);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_codcena
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_codcena);
                }
                catch { return 0; }
            }
        }


        public int NN_td_abi
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_td_abi);
                }
                catch { return 0; }
            }
        }


        public int NN_td_cab
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_td_cab);
                }
                catch { return 0; }
            }
        }


        public short NN_td_magimp
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_td_magimp);
                }
                catch { return 0; }
            }
        }


        /// <summary>
        /// Date getter for td_ultagg, which starts at the 1900 value, so a new object returns that
        /// date rather than DateTime.MinValue.
        /// </summary>
        public DateTime NN_td_ultagg
        {
            get
            {
                try
                {
                    return Convert.ToDateTime(_td_ultagg);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }


        public short NN_td_vettor2
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_td_vettor2);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_bolliv
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_bolliv);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_speincv
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_speincv);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_pagatov
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_pagatov);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_abbuonov
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_abbuonov);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_totomagv
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_totomagv);
                }
                catch { return 0; }
            }
        }


        /// <summary>
        /// Returns td_ccambiati as an int, with 0 for null.
        /// </summary>
        public int NN_td_ccambiati
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_td_ccambiati);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_speimb
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_speimb);
                }
                catch { return 0; }
            }
        }


        public decimal NN_td_speimbv
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_td_speimbv);
                }
                catch { return 0; }
            }
        }


        public short NN_td_codbanc
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_td_codbanc);
                }
                catch { return 0; }
            }
        }


        public short NN_td_annotco
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_td_annotco);
                }
                catch { return 0; }
            }
        }


        public short NN_td_codstag
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_td_codstag);
                }
                catch { return 0; }
            }
        }


        public int NN_td_codchia
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_td_codchia);
                }
                catch { return 0; }
            }
        }


        public int NN_td_codattp
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_td_codattp);
                }
                catch { return 0; }
            }
        }


        /// <summary>
        /// Returns td_contfatt as an int, with 0 for null.
        /// </summary>
        public int NN_td_contfatt
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_td_contfatt);
                }
                catch { return 0; }
            }
        }


        #endregion
        #region C O N S T R U C T O R S

        /// <summary>
        /// Creates an unsaved row: _IsNew is set so Save inserts, and most non-key fields get a
        /// starting value. Numbers start at 0, td_datord and td_ultagg at the 1900 date, the
        /// one-character flags at "N", and several text fields at a single space. The key fields
        /// and td_riferim, td_datcons, td_datapag, td_note, td_porto, td_aspetto, td_datpar,
        /// td_banc1 and td_banc2 stay null. GetByReaderRow also starts from this constructor, so
        /// these values remain for any column that comes back NULL.
        /// </summary>
        public testord()
        {
            // Turned to false by GetByReaderRow after loading and by Save after a successful
            // Insert.
            _IsNew = true;

            _td_conto = 0;
            // The 1900 date lies within the SQL Server datetime range, which starts in 1753, so
            // inserting a new object does not fail on it.
            _td_datord = new DateTime(1900, 1, 1);
            _td_tipobf = 0;
            _td_codpaga = 0;
            _td_codagen = 0;
            _td_listino = 0;
            _td_controp = 0;
            _td_scont1 = 0;
            _td_scont2 = 0;
            _td_scopag = 0;
            _td_magaz = 0;
            _td_magaz2 = 0;
            _td_bolli = 0;
            _td_speinc = 0;
            _td_speacc = 0;
            _td_speaccv = 0;
            _td_valuta = 0;
            _td_cambio = 0;
            // The one-character flags start at "N" here; Verifica accepts any single character,
            // not only "N".
            _td_scorpo = "N";
            // A verbatim single space, not an empty string, so the column is written with a space
            // unless replaced.
            _td_acuradi = @" ";
            _td_vettor = 0;
            _td_totcoll = 0;
            _td_caustra = 0;
            _td_flevas = "N";
            _td_flstam = "N";
            _td_coddest = 0;
            _td_coddest2 = 0;
            _td_codese = 0;
            _td_codagen2 = 0;
            _td_peso = 0;
            _td_pesonetto = 0;
            _td_codaspe = 0;
            _td_annpar = 0;
            _td_alfpar = @" ";
            _td_numpar = 0;
            _td_flspinc = "N";
            _td_flboll = "N";
            _td_impprov = 0;
            _td_totprov = 0;
            _td_totprov2 = 0;
            _td_pagato = 0;
            _td_abbuono = 0;
            _td_totomag = 0;
            _td_totdoc = 0;
            _td_totdocv = 0;
            _td_totmerce = 0;
            _td_totmercev = 0;
            _td_totlordo = 0;
            _td_totlordov = 0;
            _td_commeca = 0;
            _td_subcommeca = @" ";
            _td_codcena = 0;
            _td_abi = 0;
            _td_cab = 0;
            _td_blocco = "N";
            _td_confermato = "N";
            _td_rilasciato = "N";
            _td_aperto = "N";
            _td_magimp = 0;
            _td_sospeso = "N";
            _td_soloasa = "N";
            _td_ultagg = new DateTime(1900, 1, 1);
            _td_vettor2 = 0;
            _td_bolliv = 0;
            _td_speincv = 0;
            _td_pagatov = 0;
            _td_abbuonov = 0;
            _td_totomagv = 0;
            _td_ccambiati = 0;
            _td_speimb = 0;
            _td_speimbv = 0;
            _td_codbanc = 0;
            _td_opnome = @" ";
            _td_annotco = 0;
            _td_codstag = 0;
            _td_codcfam = @" ";
            _td_codchia = 0;
            _td_codattp = 0;
            _td_contfatt = 0;

        }
        #endregion C O S T R U C T O R


        #region M E T H O D S


        /// <summary>
        /// Builds one object from the reader's current row. Each column is looked up by name, so
        /// the query must return every one of these columns, in any order, or the indexer throws
        /// IndexOutOfRangeException. A DBNull column is skipped, which keeps the constructor's
        /// value. For example, a NULL td_conto loads as 0 and a NULL td_scorpo as "N", while a NULL
        /// td_note stays null. Values pass through Convert, so a column of another numeric type is
        /// accepted as long as the value fits the target type.
        /// </summary>
        private static testord GetByReaderRow(SqlDataReader rd)
        {
            // Starting from the constructor sets IsNew to true and fills defaults; both are
            // corrected by the assignments below.
            testord riga = new testord();
            if (rd["codditt"] != DBNull.Value) riga.codditt = Convert.ToString(rd["codditt"]);
            if (rd["td_conto"] != DBNull.Value) riga.td_conto = Convert.ToInt32(rd["td_conto"]);
            if (rd["td_tipork"] != DBNull.Value) riga.td_tipork = Convert.ToString(rd["td_tipork"]);
            // Convert.ToInt16 accepts a smallint column directly and throws OverflowException if a
            // wider type holds a value outside the short range.
            if (rd["td_anno"] != DBNull.Value) riga.td_anno = Convert.ToInt16(rd["td_anno"]);
            if (rd["td_serie"] != DBNull.Value) riga.td_serie = Convert.ToString(rd["td_serie"]);
            if (rd["td_numord"] != DBNull.Value) riga.td_numord = Convert.ToInt32(rd["td_numord"]);
            // The date is assigned through the property, so td_datord_Str reflects it at once.
            if (rd["td_datord"] != DBNull.Value) riga.td_datord = Convert.ToDateTime(rd["td_datord"]);
            if (rd["td_riferim"] != DBNull.Value) riga.td_riferim = Convert.ToString(rd["td_riferim"]);
            if (rd["td_tipobf"] != DBNull.Value) riga.td_tipobf = Convert.ToInt16(rd["td_tipobf"]);
            if (rd["td_datcons"] != DBNull.Value) riga.td_datcons = Convert.ToDateTime(rd["td_datcons"]);
            if (rd["td_codpaga"] != DBNull.Value) riga.td_codpaga = Convert.ToInt16(rd["td_codpaga"]);
            if (rd["td_datapag"] != DBNull.Value) riga.td_datapag = Convert.ToDateTime(rd["td_datapag"]);
            if (rd["td_codagen"] != DBNull.Value) riga.td_codagen = Convert.ToInt16(rd["td_codagen"]);
            if (rd["td_listino"] != DBNull.Value) riga.td_listino = Convert.ToInt16(rd["td_listino"]);
            if (rd["td_controp"] != DBNull.Value) riga.td_controp = Convert.ToInt16(rd["td_controp"]);
            // A float column arrives as double, and Convert.ToDecimal turns it into a decimal.
            // This is the reverse of AddParameters sending these fields as Float.
            if (rd["td_scont1"] != DBNull.Value) riga.td_scont1 = Convert.ToDecimal(rd["td_scont1"]);
            if (rd["td_scont2"] != DBNull.Value) riga.td_scont2 = Convert.ToDecimal(rd["td_scont2"]);
            if (rd["td_scopag"] != DBNull.Value) riga.td_scopag = Convert.ToDecimal(rd["td_scopag"]);
            if (rd["td_magaz"] != DBNull.Value) riga.td_magaz = Convert.ToInt16(rd["td_magaz"]);
            if (rd["td_magaz2"] != DBNull.Value) riga.td_magaz2 = Convert.ToInt16(rd["td_magaz2"]);
            if (rd["td_bolli"] != DBNull.Value) riga.td_bolli = Convert.ToDecimal(rd["td_bolli"]);
            if (rd["td_speinc"] != DBNull.Value) riga.td_speinc = Convert.ToDecimal(rd["td_speinc"]);
            if (rd["td_speacc"] != DBNull.Value) riga.td_speacc = Convert.ToDecimal(rd["td_speacc"]);
            if (rd["td_speaccv"] != DBNull.Value) riga.td_speaccv = Convert.ToDecimal(rd["td_speaccv"]);
            if (rd["td_valuta"] != DBNull.Value) riga.td_valuta = Convert.ToInt16(rd["td_valuta"]);
            if (rd["td_cambio"] != DBNull.Value) riga.td_cambio = Convert.ToDecimal(rd["td_cambio"]);
            if (rd["td_scorpo"] != DBNull.Value) riga.td_scorpo = Convert.ToString(rd["td_scorpo"]);
            if (rd["td_acuradi"] != DBNull.Value) riga.td_acuradi = Convert.ToString(rd["td_acuradi"]);
            if (rd["td_vettor"] != DBNull.Value) riga.td_vettor = Convert.ToInt16(rd["td_vettor"]);
            if (rd["td_totcoll"] != DBNull.Value) riga.td_totcoll = Convert.ToInt32(rd["td_totcoll"]);
            if (rd["td_caustra"] != DBNull.Value) riga.td_caustra = Convert.ToInt16(rd["td_caustra"]);
            // A NULL note is skipped and td_note stays null, because the constructor gives it no
            // default.
            if (rd["td_note"] != DBNull.Value) riga.td_note = Convert.ToString(rd["td_note"]);
            if (rd["td_flevas"] != DBNull.Value) riga.td_flevas = Convert.ToString(rd["td_flevas"]);
            if (rd["td_flstam"] != DBNull.Value) riga.td_flstam = Convert.ToString(rd["td_flstam"]);
            if (rd["td_porto"] != DBNull.Value) riga.td_porto = Convert.ToString(rd["td_porto"]);
            if (rd["td_coddest"] != DBNull.Value) riga.td_coddest = Convert.ToInt32(rd["td_coddest"]);
            if (rd["td_coddest2"] != DBNull.Value) riga.td_coddest2 = Convert.ToInt32(rd["td_coddest2"]);
            if (rd["td_codese"] != DBNull.Value) riga.td_codese = Convert.ToInt16(rd["td_codese"]);
            if (rd["td_codagen2"] != DBNull.Value) riga.td_codagen2 = Convert.ToInt16(rd["td_codagen2"]);
            if (rd["td_peso"] != DBNull.Value) riga.td_peso = Convert.ToDecimal(rd["td_peso"]);
            if (rd["td_pesonetto"] != DBNull.Value) riga.td_pesonetto = Convert.ToDecimal(rd["td_pesonetto"]);
            if (rd["td_codaspe"] != DBNull.Value) riga.td_codaspe = Convert.ToInt16(rd["td_codaspe"]);
            if (rd["td_aspetto"] != DBNull.Value) riga.td_aspetto = Convert.ToString(rd["td_aspetto"]);
            if (rd["td_annpar"] != DBNull.Value) riga.td_annpar = Convert.ToInt16(rd["td_annpar"]);
            if (rd["td_alfpar"] != DBNull.Value) riga.td_alfpar = Convert.ToString(rd["td_alfpar"]);
            if (rd["td_numpar"] != DBNull.Value) riga.td_numpar = Convert.ToInt32(rd["td_numpar"]);
            if (rd["td_datpar"] != DBNull.Value) riga.td_datpar = Convert.ToDateTime(rd["td_datpar"]);
            if (rd["td_flspinc"] != DBNull.Value) riga.td_flspinc = Convert.ToString(rd["td_flspinc"]);
            if (rd["td_flboll"] != DBNull.Value) riga.td_flboll = Convert.ToString(rd["td_flboll"]);
            if (rd["td_impprov"] != DBNull.Value) riga.td_impprov = Convert.ToDecimal(rd["td_impprov"]);
            if (rd["td_totprov"] != DBNull.Value) riga.td_totprov = Convert.ToDecimal(rd["td_totprov"]);
            if (rd["td_totprov2"] != DBNull.Value) riga.td_totprov2 = Convert.ToDecimal(rd["td_totprov2"]);
            if (rd["td_pagato"] != DBNull.Value) riga.td_pagato = Convert.ToDecimal(rd["td_pagato"]);
            if (rd["td_abbuono"] != DBNull.Value) riga.td_abbuono = Convert.ToDecimal(rd["td_abbuono"]);
            if (rd["td_totomag"] != DBNull.Value) riga.td_totomag = Convert.ToDecimal(rd["td_totomag"]);
            if (rd["td_totdoc"] != DBNull.Value) riga.td_totdoc = Convert.ToDecimal(rd["td_totdoc"]);
            if (rd["td_totdocv"] != DBNull.Value) riga.td_totdocv = Convert.ToDecimal(rd["td_totdocv"]);
            if (rd["td_totmerce"] != DBNull.Value) riga.td_totmerce = Convert.ToDecimal(rd["td_totmerce"]);
            if (rd["td_totmercev"] != DBNull.Value) riga.td_totmercev = Convert.ToDecimal(rd["td_totmercev"]);
            if (rd["td_totlordo"] != DBNull.Value) riga.td_totlordo = Convert.ToDecimal(rd["td_totlordo"]);
            if (rd["td_totlordov"] != DBNull.Value) riga.td_totlordov = Convert.ToDecimal(rd["td_totlordov"]);
            if (rd["td_commeca"] != DBNull.Value) riga.td_commeca = Convert.ToInt32(rd["td_commeca"]);
            if (rd["td_subcommeca"] != DBNull.Value) riga.td_subcommeca = Convert.ToString(rd["td_subcommeca"]);
            if (rd["td_codcena"] != DBNull.Value) riga.td_codcena = Convert.ToDecimal(rd["td_codcena"]);
            if (rd["td_abi"] != DBNull.Value) riga.td_abi = Convert.ToInt32(rd["td_abi"]);
            if (rd["td_cab"] != DBNull.Value) riga.td_cab = Convert.ToInt32(rd["td_cab"]);
            if (rd["td_blocco"] != DBNull.Value) riga.td_blocco = Convert.ToString(rd["td_blocco"]);
            if (rd["td_confermato"] != DBNull.Value) riga.td_confermato = Convert.ToString(rd["td_confermato"]);
            if (rd["td_rilasciato"] != DBNull.Value) riga.td_rilasciato = Convert.ToString(rd["td_rilasciato"]);
            if (rd["td_aperto"] != DBNull.Value) riga.td_aperto = Convert.ToString(rd["td_aperto"]);
            if (rd["td_magimp"] != DBNull.Value) riga.td_magimp = Convert.ToInt16(rd["td_magimp"]);
            if (rd["td_banc1"] != DBNull.Value) riga.td_banc1 = Convert.ToString(rd["td_banc1"]);
            if (rd["td_banc2"] != DBNull.Value) riga.td_banc2 = Convert.ToString(rd["td_banc2"]);
            if (rd["td_sospeso"] != DBNull.Value) riga.td_sospeso = Convert.ToString(rd["td_sospeso"]);
            if (rd["td_soloasa"] != DBNull.Value) riga.td_soloasa = Convert.ToString(rd["td_soloasa"]);
            // A NULL here keeps the constructor's 1900 date instead of null, so a loaded object
            // cannot tell a stored NULL from that date.
            if (rd["td_ultagg"] != DBNull.Value) riga.td_ultagg = Convert.ToDateTime(rd["td_ultagg"]);
            if (rd["td_vettor2"] != DBNull.Value) riga.td_vettor2 = Convert.ToInt16(rd["td_vettor2"]);
            if (rd["td_bolliv"] != DBNull.Value) riga.td_bolliv = Convert.ToDecimal(rd["td_bolliv"]);
            if (rd["td_speincv"] != DBNull.Value) riga.td_speincv = Convert.ToDecimal(rd["td_speincv"]);
            if (rd["td_pagatov"] != DBNull.Value) riga.td_pagatov = Convert.ToDecimal(rd["td_pagatov"]);
            if (rd["td_abbuonov"] != DBNull.Value) riga.td_abbuonov = Convert.ToDecimal(rd["td_abbuonov"]);
            if (rd["td_totomagv"] != DBNull.Value) riga.td_totomagv = Convert.ToDecimal(rd["td_totomagv"]);
            if (rd["td_ccambiati"] != DBNull.Value) riga.td_ccambiati = Convert.ToInt32(rd["td_ccambiati"]);
            if (rd["td_speimb"] != DBNull.Value) riga.td_speimb = Convert.ToDecimal(rd["td_speimb"]);
            if (rd["td_speimbv"] != DBNull.Value) riga.td_speimbv = Convert.ToDecimal(rd["td_speimbv"]);
            if (rd["td_codbanc"] != DBNull.Value) riga.td_codbanc = Convert.ToInt16(rd["td_codbanc"]);
            if (rd["td_opnome"] != DBNull.Value) riga.td_opnome = Convert.ToString(rd["td_opnome"]);
            if (rd["td_annotco"] != DBNull.Value) riga.td_annotco = Convert.ToInt16(rd["td_annotco"]);
            if (rd["td_codstag"] != DBNull.Value) riga.td_codstag = Convert.ToInt16(rd["td_codstag"]);
            if (rd["td_codcfam"] != DBNull.Value) riga.td_codcfam = Convert.ToString(rd["td_codcfam"]);
            if (rd["td_codchia"] != DBNull.Value) riga.td_codchia = Convert.ToInt32(rd["td_codchia"]);
            if (rd["td_codattp"] != DBNull.Value) riga.td_codattp = Convert.ToInt32(rd["td_codattp"]);
            if (rd["td_contfatt"] != DBNull.Value) riga.td_contfatt = Convert.ToInt32(rd["td_contfatt"]);
            // Marks the object as already stored, so Save on it runs UPDATE, not INSERT.
            riga.IsNew = false;
            return riga;
        }

        /// <summary>
        /// Guards the text that is pasted into ORDER BY, because it cannot be sent as a parameter.
        /// Each comma-separated item must be a column name, optionally dotted or in square
        /// brackets, followed optionally by ASC or DESC. For example, "td_anno DESC, td_numord"
        /// passes, while extra keywords, quotes, semicolons,
        /// parentheses and "--" are rejected with an ArgumentException. Null and empty strings are
        /// returned unchanged.
        /// </summary>
        private static string ControllaOrdinamento(string ColsOrder)
        {
            // nome matches one name part, either in square brackets (letters, digits, underscore
            // and spaces allowed inside) or as a bare run of letters, digits and underscore. Any
            // number of .part suffixes may follow, then an optional ASC or DESC after whitespace.
            // For example, [dbo].[testord].td_anno desc matches, while td_anno+1 does not, because
            // + is outside both character classes.
            string nome = @"(\[[A-Za-z0-9_ ]+\]|[A-Za-z0-9_]+)(\.(\[[A-Za-z0-9_ ]+\]|[A-Za-z0-9_]+))*(\s+(ASC|DESC))?";
            // The pattern is anchored at both ends, so the whole string must be a comma list of
            // such items, not merely contain one. IgnoreCase lets asc or Desc through. A string of
            // only spaces is not empty, has no name to match, and so is rejected.
            if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^\s*" + nome + @"(\s*,\s*" + nome + @")*\s*$", RegexOptions.IgnoreCase))
                throw new ArgumentException("Ordinamento non valido", "ColsOrder");
            return ColsOrder;
        }

        #region GETCOLLECTION
        /// <summary>
        /// Reads the whole table with SELECT * through the default connection, in whatever order
        /// the server returns it. There is no totaleRigheQuery column, so TotaleRighePerPaginazione
        /// is not filled.
        /// </summary>
        public static testord_Collection GetAllCollection()
        {
            SqlCommand cm = new SqlCommand("SELECT * FROM testord ");
            return GetByDataReader(cm);
        }
        /// <summary>
        /// Same as GetAllCollection with an ORDER BY taken from ColsOrder once ControllaOrdinamento
        /// has accepted it. The text is concatenated, not parameterised. A null or empty ColsOrder
        /// passes the check but leaves nothing after ORDER BY, so the server rejects the statement
        /// and GetByDataReader rethrows the error as Exception.
        /// </summary>
        public static testord_Collection GetAllCollection_Ord(string ColsOrder)
        {
            SqlCommand cm = new SqlCommand("SELECT * FROM testord ORDER BY " + ControllaOrdinamento(ColsOrder) + " ");
            return GetByDataReader(cm);
        }
        #endregion
        #region GETDATATABLE
        /// <summary>
        /// Returns the table as the DataTable that BranotorSql.ExecuteReader produces, without
        /// building testord objects. The constructor defaults that GetByReaderRow relies on
        /// therefore play no part here.
        /// </summary>
        public static DataTable GetAllDatatable()
        {
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM testord");
            return dt;
        }
        /// <summary>
        /// DataTable variant of GetAllCollection_Ord, with the same check on ColsOrder and the same
        /// failure when it is empty.
        /// </summary>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM testord ORDER BY " + ControllaOrdinamento(ColsOrder) + " ");
            return dt;
        }
        #endregion

        /// <summary>
        /// Same as the idDb overload, except that the connection string comes from
        /// BranotorSql.ConnectionString. The command's Connection is replaced, the connection lives
        /// only for this call, and every error is rethrown as Exception with the original as
        /// InnerException.
        /// </summary>
        public static testord_Collection GetByDataReader(SqlCommand cmd)
        {
            testord_Collection raccolta = new testord_Collection();
            var cn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = cn;
            cn.Open();
            // As in the idDb overload, the paging total is taken from the first row only.
            bool prima = true;
            try
            {
                rd = cmd.ExecuteReader();

                while (rd.Read())
                {
                    if (prima)
                    {
                        prima = false;
                        try
                        {
                            // Fails silently when the column is missing, NULL or not an int,
                            // leaving the collection's total unassigned.
                            raccolta.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch
                        {
                        }
                    }
                    // Each row becomes a new object with IsNew false, so Save on any of them
                    // issues UPDATE.
                    raccolta.Add(GetByReaderRow(rd));

                }
            }
            catch (SqlException sqlerr)
            {
                throw new Exception(sqlerr.Message, sqlerr);
            }
            catch (Exception err)
            {
                throw new Exception(err.Message, err);
            }
            finally
            {
                // rd is null if ExecuteReader threw, so only a reader that was actually opened is
                // closed.
                if (rd != null && !rd.IsClosed)
                    rd.Close();
                cn.Close();
                cn.Dispose();

            }

            return raccolta;
        }


        /// <summary>
        /// Looks up one order by its five key values through the query's parameterless
        /// GetCollection, which uses the default database. It returns the first match or null when
        /// nothing matches.
        /// </summary>
        public static testord GetByPk(object par_codditt, object par_td_tipork, object par_td_anno, object par_td_serie, object par_td_numord)
        {
            var query = new testord_Query();
            query.AddWhereUguale("codditt", par_codditt);
            query.AddWhereUguale("td_tipork", par_td_tipork);
            query.AddWhereUguale("td_anno", par_td_anno);
            query.AddWhereUguale("td_serie", par_td_serie);
            query.AddWhereUguale("td_numord", par_td_numord);
            var collection = query.GetCollection();
            if (collection.Count > 0)
                return collection[0];
            return null;
        }

        /// <summary>
        /// Adds one typed parameter per column, named @ plus the column name, from the private
        /// fields. INSERT and UPDATE both use this same set, so their command texts can only refer
        /// to these names. Every parameter gets an explicit SqlDbType instead of the type inferred
        /// from the value. That is how decimal fields such as td_scont1 go out as Float while
        /// others go out as Decimal. A null field becomes DBNull.Value, which the server stores as
        /// NULL.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
            // A parameter whose Value is a null reference is not sent as SQL NULL, which is why
            // DBNull.Value is used. SqlDbType is set in both branches, so a null parameter still
            // has a declared type.
            if (_codditt == null)
            {
                SqlParameter sp = new SqlParameter("@codditt", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                // Setting SqlDbType after construction replaces the type inferred from the value,
                // so the string is sent as VarChar instead of the NVarChar that a .NET string
                // would infer.
                SqlParameter sp = new SqlParameter("@codditt", _codditt);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            if (_td_conto == null)
            {
                SqlParameter sp = new SqlParameter("@td_conto", DBNull.Value);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            else
            {
                // A non-null Nullable<int> boxes to its plain int value, so the parameter carries
                // an int, and SqlDbType.Int matches it.
                SqlParameter sp = new SqlParameter("@td_conto", _td_conto);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            if (_td_tipork == null)
            {
                SqlParameter sp = new SqlParameter("@td_tipork", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_tipork", _td_tipork);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            if (_td_anno == null)
            {
                SqlParameter sp = new SqlParameter("@td_anno", DBNull.Value);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            else
            {
                // Declared as SmallInt to match the short field; values outside the short range
                // cannot occur, because the field is a Nullable<short>.
                SqlParameter sp = new SqlParameter("@td_anno", _td_anno);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            if (_td_serie == null)
            {
                SqlParameter sp = new SqlParameter("@td_serie", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_serie", _td_serie);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            if (_td_numord == null)
            {
                SqlParameter sp = new SqlParameter("@td_numord", DBNull.Value);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_numord", _td_numord);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            if (_td_datord == null)
            {
                SqlParameter sp = new SqlParameter("@td_datord", DBNull.Value);
                sp.SqlDbType = SqlDbType.DateTime;

                cmd.Parameters.Add(sp);
            }
            else
            {
                // SqlDbType.DateTime accepts dates from the year 1753 onward. The constructor's
                // 1900 default fits, but a DateTime.MinValue stored in this field would be
                // rejected by the server.
                SqlParameter sp = new SqlParameter("@td_datord", _td_datord);
                sp.SqlDbType = SqlDbType.DateTime;

                cmd.Parameters.Add(sp);
            }
            if (_td_riferim == null)
            {
                SqlParameter sp = new SqlParameter("@td_riferim", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_riferim", _td_riferim);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            if (_td_tipobf == null)
            {
                SqlParameter sp = new SqlParameter("@td_tipobf", DBNull.Value);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_tipobf", _td_tipobf);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            if (_td_datcons == null)
            {
                SqlParameter sp = new SqlParameter("@td_datcons", DBNull.Value);
                sp.SqlDbType = SqlDbType.DateTime;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_datcons", _td_datcons);
                sp.SqlDbType = SqlDbType.DateTime;

                cmd.Parameters.Add(sp);
            }
            if (_td_codpaga == null)
            {
                SqlParameter sp = new SqlParameter("@td_codpaga", DBNull.Value);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_codpaga", _td_codpaga);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            if (_td_datapag == null)
            {
                SqlParameter sp = new SqlParameter("@td_datapag", DBNull.Value);
                sp.SqlDbType = SqlDbType.DateTime;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_datapag", _td_datapag);
                sp.SqlDbType = SqlDbType.DateTime;

                cmd.Parameters.Add(sp);
            }
            if (_td_codagen == null)
            {
                SqlParameter sp = new SqlParameter("@td_codagen", DBNull.Value);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_codagen", _td_codagen);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            if (_td_listino == null)
            {
                SqlParameter sp = new SqlParameter("@td_listino", DBNull.Value);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_listino", _td_listino);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            if (_td_controp == null)
            {
                SqlParameter sp = new SqlParameter("@td_controp", DBNull.Value);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_controp", _td_controp);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            if (_td_scont1 == null)
            {
                SqlParameter sp = new SqlParameter("@td_scont1", DBNull.Value);
                // td_scont1 is a decimal in C# but declared as Float here, so it is converted to a
                // double when sent. A value such as 0.1 reaches the server as the nearest double.
                sp.SqlDbType = SqlDbType.Float;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_scont1", _td_scont1);
                sp.SqlDbType = SqlDbType.Float;

                cmd.Parameters.Add(sp);
            }
            if (_td_scont2 == null)
            {
                SqlParameter sp = new SqlParameter("@td_scont2", DBNull.Value);
                sp.SqlDbType = SqlDbType.Float;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_scont2", _td_scont2);
                sp.SqlDbType = SqlDbType.Float;

                cmd.Parameters.Add(sp);
            }
            if (_td_scopag == null)
            {
                SqlParameter sp = new SqlParameter("@td_scopag", DBNull.Value);
                sp.SqlDbType = SqlDbType.Float;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_scopag", _td_scopag);
                sp.SqlDbType = SqlDbType.Float;

                cmd.Parameters.Add(sp);
            }
            if (_td_magaz == null)
            {
                SqlParameter sp = new SqlParameter("@td_magaz", DBNull.Value);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_magaz", _td_magaz);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            if (_td_magaz2 == null)
            {
                SqlParameter sp = new SqlParameter("@td_magaz2", DBNull.Value);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_magaz2", _td_magaz2);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            if (_td_bolli == null)
            {
                SqlParameter sp = new SqlParameter("@td_bolli", DBNull.Value);
                // Declared as Decimal without an explicit precision or scale on the parameter, so
                // the value's own digits are sent.
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_bolli", _td_bolli);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            if (_td_speinc == null)
            {
                SqlParameter sp = new SqlParameter("@td_speinc", DBNull.Value);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_speinc", _td_speinc);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            if (_td_speacc == null)
            {
                SqlParameter sp = new SqlParameter("@td_speacc", DBNull.Value);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_speacc", _td_speacc);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            if (_td_speaccv == null)
            {
                SqlParameter sp = new SqlParameter("@td_speaccv", DBNull.Value);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_speaccv", _td_speaccv);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            if (_td_valuta == null)
            {
                SqlParameter sp = new SqlParameter("@td_valuta", DBNull.Value);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_valuta", _td_valuta);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            if (_td_cambio == null)
            {
                SqlParameter sp = new SqlParameter("@td_cambio", DBNull.Value);
                // td_cambio is declared as Float like the discount fields, so the exchange value
                // travels as a double.
                sp.SqlDbType = SqlDbType.Float;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_cambio", _td_cambio);
                sp.SqlDbType = SqlDbType.Float;

                cmd.Parameters.Add(sp);
            }

            if (_td_scorpo == null)
            {
                SqlParameter sp = new SqlParameter("@td_scorpo", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                // The flag's current text is sent as is; Verifica has already checked that it is
                // at most one character long.
                SqlParameter sp = new SqlParameter("@td_scorpo", _td_scorpo);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }

            if (_td_acuradi == null)
            {
                SqlParameter sp = new SqlParameter("@td_acuradi", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_acuradi", _td_acuradi);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            if (_td_vettor == null)
            {
                SqlParameter sp = new SqlParameter("@td_vettor", DBNull.Value);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_vettor", _td_vettor);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            if (_td_totcoll == null)
            {
                SqlParameter sp = new SqlParameter("@td_totcoll", DBNull.Value);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_totcoll", _td_totcoll);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            if (_td_caustra == null)
            {
                SqlParameter sp = new SqlParameter("@td_caustra", DBNull.Value);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_caustra", _td_caustra);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            if (_td_note == null)
            {
                SqlParameter sp = new SqlParameter("@td_note", DBNull.Value);
                // The note is the only parameter declared as Text; every other string goes out as
                // VarChar.
                sp.SqlDbType = SqlDbType.Text;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_note", _td_note);
                sp.SqlDbType = SqlDbType.Text;

                cmd.Parameters.Add(sp);
            }

            if (_td_flevas == null)
            {
                SqlParameter sp = new SqlParameter("@td_flevas", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_flevas", _td_flevas);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }

            if (_td_flstam == null)
            {
                SqlParameter sp = new SqlParameter("@td_flstam", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_flstam", _td_flstam);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }

            if (_td_porto == null)
            {
                SqlParameter sp = new SqlParameter("@td_porto", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_porto", _td_porto);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            if (_td_coddest == null)
            {
                SqlParameter sp = new SqlParameter("@td_coddest", DBNull.Value);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_coddest", _td_coddest);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            if (_td_coddest2 == null)
            {
                SqlParameter sp = new SqlParameter("@td_coddest2", DBNull.Value);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_coddest2", _td_coddest2);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            if (_td_codese == null)
            {
                SqlParameter sp = new SqlParameter("@td_codese", DBNull.Value);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_codese", _td_codese);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            if (_td_codagen2 == null)
            {
                SqlParameter sp = new SqlParameter("@td_codagen2", DBNull.Value);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_codagen2", _td_codagen2);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            if (_td_peso == null)
            {
                SqlParameter sp = new SqlParameter("@td_peso", DBNull.Value);
                // td_peso and td_pesonetto are sent as Float although they are decimal fields.
                sp.SqlDbType = SqlDbType.Float;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_peso", _td_peso);
                sp.SqlDbType = SqlDbType.Float;

                cmd.Parameters.Add(sp);
            }
            if (_td_pesonetto == null)
            {
                SqlParameter sp = new SqlParameter("@td_pesonetto", DBNull.Value);
                sp.SqlDbType = SqlDbType.Float;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_pesonetto", _td_pesonetto);
                sp.SqlDbType = SqlDbType.Float;

                cmd.Parameters.Add(sp);
            }
            if (_td_codaspe == null)
            {
                SqlParameter sp = new SqlParameter("@td_codaspe", DBNull.Value);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_codaspe", _td_codaspe);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }

            if (_td_aspetto == null)
            {
                SqlParameter sp = new SqlParameter("@td_aspetto", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_aspetto", _td_aspetto);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            if (_td_annpar == null)
            {
                SqlParameter sp = new SqlParameter("@td_annpar", DBNull.Value);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_annpar", _td_annpar);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }

            if (_td_alfpar == null)
            {
                SqlParameter sp = new SqlParameter("@td_alfpar", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_alfpar", _td_alfpar);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            if (_td_numpar == null)
            {
                SqlParameter sp = new SqlParameter("@td_numpar", DBNull.Value);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_numpar", _td_numpar);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            if (_td_datpar == null)
            {
                SqlParameter sp = new SqlParameter("@td_datpar", DBNull.Value);
                sp.SqlDbType = SqlDbType.DateTime;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_datpar", _td_datpar);
                sp.SqlDbType = SqlDbType.DateTime;

                cmd.Parameters.Add(sp);
            }

            if (_td_flspinc == null)
            {
                SqlParameter sp = new SqlParameter("@td_flspinc", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_flspinc", _td_flspinc);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }

            if (_td_flboll == null)
            {
                SqlParameter sp = new SqlParameter("@td_flboll", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_flboll", _td_flboll);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            if (_td_impprov == null)
            {
                SqlParameter sp = new SqlParameter("@td_impprov", DBNull.Value);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_impprov", _td_impprov);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            if (_td_totprov == null)
            {
                SqlParameter sp = new SqlParameter("@td_totprov", DBNull.Value);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_totprov", _td_totprov);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            if (_td_totprov2 == null)
            {
                SqlParameter sp = new SqlParameter("@td_totprov2", DBNull.Value);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_totprov2", _td_totprov2);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            if (_td_pagato == null)
            {
                SqlParameter sp = new SqlParameter("@td_pagato", DBNull.Value);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_pagato", _td_pagato);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            if (_td_abbuono == null)
            {
                SqlParameter sp = new SqlParameter("@td_abbuono", DBNull.Value);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_abbuono", _td_abbuono);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            if (_td_totomag == null)
            {
                SqlParameter sp = new SqlParameter("@td_totomag", DBNull.Value);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_totomag", _td_totomag);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            if (_td_totdoc == null)
            {
                SqlParameter sp = new SqlParameter("@td_totdoc", DBNull.Value);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_totdoc", _td_totdoc);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            if (_td_totdocv == null)
            {
                SqlParameter sp = new SqlParameter("@td_totdocv", DBNull.Value);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_totdocv", _td_totdocv);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            if (_td_totmerce == null)
            {
                SqlParameter sp = new SqlParameter("@td_totmerce", DBNull.Value);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_totmerce", _td_totmerce);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            if (_td_totmercev == null)
            {
                SqlParameter sp = new SqlParameter("@td_totmercev", DBNull.Value);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_totmercev", _td_totmercev);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            if (_td_totlordo == null)
            {
                SqlParameter sp = new SqlParameter("@td_totlordo", DBNull.Value);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_totlordo", _td_totlordo);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            if (_td_totlordov == null)
            {
                SqlParameter sp = new SqlParameter("@td_totlordov", DBNull.Value);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_totlordov", _td_totlordov);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            if (_td_commeca == null)
            {
                SqlParameter sp = new SqlParameter("@td_commeca", DBNull.Value);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_commeca", _td_commeca);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }

            if (_td_subcommeca == null)
            {
                SqlParameter sp = new SqlParameter("@td_subcommeca", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_subcommeca", _td_subcommeca);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            if (_td_codcena == null)
            {
                SqlParameter sp = new SqlParameter("@td_codcena", DBNull.Value);
                // td_codcena is a decimal field declared as Float here, in the same way as
                // td_peso.
                sp.SqlDbType = SqlDbType.Float;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_codcena", _td_codcena);
                sp.SqlDbType = SqlDbType.Float;

                cmd.Parameters.Add(sp);
            }
            if (_td_abi == null)
            {
                SqlParameter sp = new SqlParameter("@td_abi", DBNull.Value);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_abi", _td_abi);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            if (_td_cab == null)
            {
                SqlParameter sp = new SqlParameter("@td_cab", DBNull.Value);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_cab", _td_cab);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }

            if (_td_blocco == null)
            {
                SqlParameter sp = new SqlParameter("@td_blocco", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_blocco", _td_blocco);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }

            if (_td_confermato == null)
            {
                SqlParameter sp = new SqlParameter("@td_confermato", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_confermato", _td_confermato);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }

            if (_td_rilasciato == null)
            {
                SqlParameter sp = new SqlParameter("@td_rilasciato", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_rilasciato", _td_rilasciato);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }

            if (_td_aperto == null)
            {
                SqlParameter sp = new SqlParameter("@td_aperto", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_aperto", _td_aperto);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            if (_td_magimp == null)
            {
                SqlParameter sp = new SqlParameter("@td_magimp", DBNull.Value);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_magimp", _td_magimp);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }

            if (_td_banc1 == null)
            {
                SqlParameter sp = new SqlParameter("@td_banc1", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_banc1", _td_banc1);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            if (_td_banc2 == null)
            {
                SqlParameter sp = new SqlParameter("@td_banc2", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_banc2", _td_banc2);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }

            if (_td_sospeso == null)
            {
                SqlParameter sp = new SqlParameter("@td_sospeso", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_sospeso", _td_sospeso);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }

            if (_td_soloasa == null)
            {
                SqlParameter sp = new SqlParameter("@td_soloasa", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_soloasa", _td_soloasa);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            // A loaded row keeps its stored date here, or the 1900 default if the column was NULL.
            if (_td_ultagg == null)
            {
                SqlParameter sp = new SqlParameter("@td_ultagg", DBNull.Value);
                sp.SqlDbType = SqlDbType.DateTime;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_ultagg", _td_ultagg);
                sp.SqlDbType = SqlDbType.DateTime;

                cmd.Parameters.Add(sp);
            }
            if (_td_vettor2 == null)
            {
                SqlParameter sp = new SqlParameter("@td_vettor2", DBNull.Value);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_vettor2", _td_vettor2);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            if (_td_bolliv == null)
            {
                SqlParameter sp = new SqlParameter("@td_bolliv", DBNull.Value);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_bolliv", _td_bolliv);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            if (_td_speincv == null)
            {
                SqlParameter sp = new SqlParameter("@td_speincv", DBNull.Value);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_speincv", _td_speincv);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            if (_td_pagatov == null)
            {
                SqlParameter sp = new SqlParameter("@td_pagatov", DBNull.Value);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_pagatov", _td_pagatov);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            if (_td_abbuonov == null)
            {
                SqlParameter sp = new SqlParameter("@td_abbuonov", DBNull.Value);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_abbuonov", _td_abbuonov);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            if (_td_totomagv == null)
            {
                SqlParameter sp = new SqlParameter("@td_totomagv", DBNull.Value);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_totomagv", _td_totomagv);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            if (_td_ccambiati == null)
            {
                SqlParameter sp = new SqlParameter("@td_ccambiati", DBNull.Value);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_ccambiati", _td_ccambiati);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            if (_td_speimb == null)
            {
                SqlParameter sp = new SqlParameter("@td_speimb", DBNull.Value);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_speimb", _td_speimb);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            if (_td_speimbv == null)
            {
                SqlParameter sp = new SqlParameter("@td_speimbv", DBNull.Value);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_speimbv", _td_speimbv);
                sp.SqlDbType = SqlDbType.Decimal;

                cmd.Parameters.Add(sp);
            }
            if (_td_codbanc == null)
            {
                SqlParameter sp = new SqlParameter("@td_codbanc", DBNull.Value);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_codbanc", _td_codbanc);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            if (_td_opnome == null)
            {
                SqlParameter sp = new SqlParameter("@td_opnome", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_opnome", _td_opnome);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            if (_td_annotco == null)
            {
                SqlParameter sp = new SqlParameter("@td_annotco", DBNull.Value);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_annotco", _td_annotco);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            if (_td_codstag == null)
            {
                SqlParameter sp = new SqlParameter("@td_codstag", DBNull.Value);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_codstag", _td_codstag);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            if (_td_codcfam == null)
            {
                SqlParameter sp = new SqlParameter("@td_codcfam", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_codcfam", _td_codcfam);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            if (_td_codchia == null)
            {
                SqlParameter sp = new SqlParameter("@td_codchia", DBNull.Value);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_codchia", _td_codchia);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            if (_td_codattp == null)
            {
                SqlParameter sp = new SqlParameter("@td_codattp", DBNull.Value);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_codattp", _td_codattp);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            // The last parameter. The VALUES list of INSERT and the SET and WHERE parts of UPDATE
            // refer to the names added in this method.
            if (_td_contfatt == null)
            {
                SqlParameter sp = new SqlParameter("@td_contfatt", DBNull.Value);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_contfatt", _td_contfatt);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
        }


        /// <summary>
        /// Verifica runs before any parameter is built, so an over-long string throws and no
        /// command is returned. The command has no connection. Insert passes it to
        /// BranotorSql.ExecuteNonQuery, while a caller using GetInsertCommand directly must attach
        /// a connection, and any transaction, itself.
        /// </summary>
        public SqlCommand GetInsertCommand()
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            // The column list and the VALUES list are in the same order as Columns. A new column
            // needs an entry in both lists, in AddParameters, in GetByReaderRow, and in Verifica
            // and GetLength if it is length-limited text.
            cmd.CommandText = @"INSERT INTO testord(codditt, td_conto, td_tipork, td_anno, td_serie, td_numord, td_datord, td_riferim, td_tipobf, td_datcons, td_codpaga, td_datapag, td_codagen, td_listino, td_controp, td_scont1, td_scont2, td_scopag, td_magaz, td_magaz2, td_bolli, td_speinc, td_speacc, td_speaccv, td_valuta, td_cambio, td_scorpo, td_acuradi, td_vettor, td_totcoll, td_caustra, td_note, td_flevas, td_flstam, td_porto, td_coddest, td_coddest2, td_codese, td_codagen2, td_peso, td_pesonetto, td_codaspe, td_aspetto, td_annpar, td_alfpar, td_numpar, td_datpar, td_flspinc, td_flboll, td_impprov, td_totprov, td_totprov2, td_pagato, td_abbuono, td_totomag, td_totdoc, td_totdocv, td_totmerce, td_totmercev, td_totlordo, td_totlordov, td_commeca, td_subcommeca, td_codcena, td_abi, td_cab, td_blocco, td_confermato, td_rilasciato, td_aperto, td_magimp, td_banc1, td_banc2, td_sospeso, td_soloasa, td_ultagg, td_vettor2, td_bolliv, td_speincv, td_pagatov, td_abbuonov, td_totomagv, td_ccambiati, td_speimb, td_speimbv, td_codbanc, td_opnome, td_annotco, td_codstag, td_codcfam, td_codchia, td_codattp, td_contfatt) VALUES (@codditt, @td_conto, @td_tipork, @td_anno, @td_serie, @td_numord, @td_datord, @td_riferim, @td_tipobf, @td_datcons, @td_codpaga, @td_datapag, @td_codagen, @td_listino, @td_controp, @td_scont1, @td_scont2, @td_scopag, @td_magaz, @td_magaz2, @td_bolli, @td_speinc, @td_speacc, @td_speaccv, @td_valuta, @td_cambio, @td_scorpo, @td_acuradi, @td_vettor, @td_totcoll, @td_caustra, @td_note, @td_flevas, @td_flstam, @td_porto, @td_coddest, @td_coddest2, @td_codese, @td_codagen2, @td_peso, @td_pesonetto, @td_codaspe, @td_aspetto, @td_annpar, @td_alfpar, @td_numpar, @td_datpar, @td_flspinc, @td_flboll, @td_impprov, @td_totprov, @td_totprov2, @td_pagato, @td_abbuono, @td_totomag, @td_totdoc, @td_totdocv, @td_totmerce, @td_totmercev, @td_totlordo, @td_totlordov, @td_commeca, @td_subcommeca, @td_codcena, @td_abi, @td_cab, @td_blocco, @td_confermato, @td_rilasciato, @td_aperto, @td_magimp, @td_banc1, @td_banc2, @td_sospeso, @td_soloasa, @td_ultagg, @td_vettor2, @td_bolliv, @td_speincv, @td_pagatov, @td_abbuonov, @td_totomagv, @td_ccambiati, @td_speimb, @td_speimbv, @td_codbanc, @td_opnome, @td_annotco, @td_codstag, @td_codcfam, @td_codchia, @td_codattp, @td_contfatt)";
            return cmd;
        }


        /// <summary>
        /// Returns whatever BranotorSql.ExecuteNonQuery returns for the insert command. It does not
        /// change IsNew; only Save does that.
        /// </summary>
        public int Insert()
        {
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }


        /// <summary>
        /// Overwrites every non-key column with the current field values, so a null field writes
        /// NULL and an untouched field writes its loaded or default value. The five key columns
        /// appear only in WHERE, so changing one of them on an object makes the statement look for
        /// a different row instead of changing the key of the stored one.
        /// </summary>
        public SqlCommand GetUpdateCommand()
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            // SET lists every column except codditt, td_tipork, td_anno, td_serie and td_numord.
            // The parameters for those five are used only by the WHERE clause.
            cmd.CommandText = @"UPDATE testord SET td_conto = @td_conto,td_datord = @td_datord,td_riferim = @td_riferim,td_tipobf = @td_tipobf,td_datcons = @td_datcons,td_codpaga = @td_codpaga,td_datapag = @td_datapag,td_codagen = @td_codagen,td_listino = @td_listino,td_controp = @td_controp,td_scont1 = @td_scont1,td_scont2 = @td_scont2,td_scopag = @td_scopag,td_magaz = @td_magaz,td_magaz2 = @td_magaz2,td_bolli = @td_bolli,td_speinc = @td_speinc,td_speacc = @td_speacc,td_speaccv = @td_speaccv,td_valuta = @td_valuta,td_cambio = @td_cambio,td_scorpo = @td_scorpo,td_acuradi = @td_acuradi,td_vettor = @td_vettor,td_totcoll = @td_totcoll,td_caustra = @td_caustra,td_note = @td_note,td_flevas = @td_flevas,td_flstam = @td_flstam,td_porto = @td_porto,td_coddest = @td_coddest,td_coddest2 = @td_coddest2,td_codese = @td_codese,td_codagen2 = @td_codagen2,td_peso = @td_peso,td_pesonetto = @td_pesonetto,td_codaspe = @td_codaspe,td_aspetto = @td_aspetto,td_annpar = @td_annpar,td_alfpar = @td_alfpar,td_numpar = @td_numpar,td_datpar = @td_datpar,td_flspinc = @td_flspinc,td_flboll = @td_flboll,td_impprov = @td_impprov,td_totprov = @td_totprov,td_totprov2 = @td_totprov2,td_pagato = @td_pagato,td_abbuono = @td_abbuono,td_totomag = @td_totomag,td_totdoc = @td_totdoc,td_totdocv = @td_totdocv,td_totmerce = @td_totmerce,td_totmercev = @td_totmercev,td_totlordo = @td_totlordo,td_totlordov = @td_totlordov,td_commeca = @td_commeca,td_subcommeca = @td_subcommeca,td_codcena = @td_codcena,td_abi = @td_abi,td_cab = @td_cab,td_blocco = @td_blocco,td_confermato = @td_confermato,td_rilasciato = @td_rilasciato,td_aperto = @td_aperto,td_magimp = @td_magimp,td_banc1 = @td_banc1,td_banc2 = @td_banc2,td_sospeso = @td_sospeso,td_soloasa = @td_soloasa,td_ultagg = @td_ultagg,td_vettor2 = @td_vettor2,td_bolliv = @td_bolliv,td_speincv = @td_speincv,td_pagatov = @td_pagatov,td_abbuonov = @td_abbuonov,td_totomagv = @td_totomagv,td_ccambiati = @td_ccambiati,td_speimb = @td_speimb,td_speimbv = @td_speimbv,td_codbanc = @td_codbanc,td_opnome = @td_opnome,td_annotco = @td_annotco,td_codstag = @td_codstag,td_codcfam = @td_codcfam,td_codchia = @td_codchia,td_codattp = @td_codattp,td_contfatt = @td_contfatt WHERE codditt = @codditt AND td_tipork = @td_tipork AND td_anno = @td_anno AND td_serie = @td_serie AND td_numord = @td_numord";
            return cmd;
        }


        /// <summary>
        /// Returns the value of BranotorSql.ExecuteNonQuery for the update command. When no row has
        /// the key, the statement still runs without error.
        /// </summary>
        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }


        /// <summary>
        /// Builds only the five key parameters, not the full set from AddParameters, and does not
        /// call Verifica. Like the other command builders, it returns a command without a
        /// connection.
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            SqlCommand cmd = new SqlCommand();
            if (_codditt == null)
            {
                SqlParameter sp = new SqlParameter("@codditt", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@codditt", _codditt);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            if (_td_tipork == null)
            {
                SqlParameter sp = new SqlParameter("@td_tipork", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_tipork", _td_tipork);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            if (_td_anno == null)
            {
                SqlParameter sp = new SqlParameter("@td_anno", DBNull.Value);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_anno", _td_anno);
                sp.SqlDbType = SqlDbType.SmallInt;

                cmd.Parameters.Add(sp);
            }
            if (_td_serie == null)
            {
                SqlParameter sp = new SqlParameter("@td_serie", DBNull.Value);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_serie", _td_serie);
                sp.SqlDbType = SqlDbType.VarChar;

                cmd.Parameters.Add(sp);
            }
            if (_td_numord == null)
            {
                SqlParameter sp = new SqlParameter("@td_numord", DBNull.Value);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            else
            {
                SqlParameter sp = new SqlParameter("@td_numord", _td_numord);
                sp.SqlDbType = SqlDbType.Int;

                cmd.Parameters.Add(sp);
            }
            // DELETE without FROM is valid T-SQL. Because the WHERE uses all five key columns, a
            // null key deletes nothing.
            cmd.CommandText = @"DELETE testord WHERE codditt = @codditt AND td_tipork = @td_tipork AND td_anno = @td_anno AND td_serie = @td_serie AND td_numord = @td_numord";
            return cmd;
        }


        /// <summary>
        /// Leaves IsNew unchanged, so calling Save on the same object afterwards runs UPDATE, which
        /// finds no row.
        /// </summary>
        public int Delete()
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }

        /// <summary>
        /// If Insert throws, IsNew stays true and a later Save tries the insert again. After
        /// success it becomes false, so the next Save updates. The values returned by Insert and
        /// Update are discarded.
        /// </summary>
        public void Save()
        {
            if (IsNew)
            {
                Insert();
                IsNew = false;
            }
            else
                Update();
        }
        /// <summary>
        /// Chooses the same statement that Save would, but does not change IsNew. A caller that
        /// executes the insert command must set IsNew to false itself, or a later Save inserts the
        /// row again.
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }

        #region V E R I F I C A



        /// <summary>
        /// Checks each length-limited text field against its maximum. Null and empty strings pass.
        /// The first field that is too long throws a plain Exception with an Italian message naming
        /// it, and later fields are not checked. For example, a codditt of 13 characters throws
        /// while one of 12 passes. td_note has no check, and no numeric or date field is checked.
        /// The limits match the values from GetLength.
        /// </summary>
        private void Verifica()
        {
            // Both conditions are nested: IsNullOrEmpty rules out null before Length is read, so a
            // null field never throws here.
            if (!string.IsNullOrEmpty(_codditt))
                if (_codditt.Length > 12)
                    throw new Exception("Campo codditt: la lunghezza eccede i 12 caratteri consentiti");
            if (!string.IsNullOrEmpty(_td_tipork))
                if (_td_tipork.Length > 1)
                    throw new Exception("Campo td_tipork: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_td_serie))
                if (_td_serie.Length > 1)
                    throw new Exception("Campo td_serie: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_td_riferim))
                if (_td_riferim.Length > 50)
                    throw new Exception("Campo td_riferim: la lunghezza eccede i 50 caratteri consentiti");
            if (!string.IsNullOrEmpty(_td_scorpo))
                if (_td_scorpo.Length > 1)
                    throw new Exception("Campo td_scorpo: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_td_acuradi))
                if (_td_acuradi.Length > 1)
                    throw new Exception("Campo td_acuradi: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_td_flevas))
                if (_td_flevas.Length > 1)
                    throw new Exception("Campo td_flevas: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_td_flstam))
                if (_td_flstam.Length > 1)
                    throw new Exception("Campo td_flstam: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_td_porto))
                if (_td_porto.Length > 1)
                    throw new Exception("Campo td_porto: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_td_aspetto))
                if (_td_aspetto.Length > 30)
                    throw new Exception("Campo td_aspetto: la lunghezza eccede i 30 caratteri consentiti");
            if (!string.IsNullOrEmpty(_td_alfpar))
                if (_td_alfpar.Length > 1)
                    throw new Exception("Campo td_alfpar: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_td_flspinc))
                if (_td_flspinc.Length > 1)
                    throw new Exception("Campo td_flspinc: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_td_flboll))
                if (_td_flboll.Length > 1)
                    throw new Exception("Campo td_flboll: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_td_subcommeca))
                if (_td_subcommeca.Length > 2)
                    throw new Exception("Campo td_subcommeca: la lunghezza eccede i 2 caratteri consentiti");
            if (!string.IsNullOrEmpty(_td_blocco))
                if (_td_blocco.Length > 1)
                    throw new Exception("Campo td_blocco: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_td_confermato))
                if (_td_confermato.Length > 1)
                    throw new Exception("Campo td_confermato: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_td_rilasciato))
                if (_td_rilasciato.Length > 1)
                    throw new Exception("Campo td_rilasciato: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_td_aperto))
                if (_td_aperto.Length > 1)
                    throw new Exception("Campo td_aperto: la lunghezza eccede i 1 caratteri consentiti");
            // Both bank text fields allow 35 characters; a 36-character value throws before any
            // command is built.
            if (!string.IsNullOrEmpty(_td_banc1))
                if (_td_banc1.Length > 35)
                    throw new Exception("Campo td_banc1: la lunghezza eccede i 35 caratteri consentiti");
            if (!string.IsNullOrEmpty(_td_banc2))
                if (_td_banc2.Length > 35)
                    throw new Exception("Campo td_banc2: la lunghezza eccede i 35 caratteri consentiti");
            if (!string.IsNullOrEmpty(_td_sospeso))
                if (_td_sospeso.Length > 1)
                    throw new Exception("Campo td_sospeso: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_td_soloasa))
                if (_td_soloasa.Length > 1)
                    throw new Exception("Campo td_soloasa: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_td_opnome))
                if (_td_opnome.Length > 20)
                    throw new Exception("Campo td_opnome: la lunghezza eccede i 20 caratteri consentiti");
            // Four characters is the limit for td_codcfam, whose constructor default is a single
            // space and passes.
            if (!string.IsNullOrEmpty(_td_codcfam))
                if (_td_codcfam.Length > 4)
                    throw new Exception("Campo td_codcfam: la lunghezza eccede i 4 caratteri consentiti");
        }


        /// <summary>
        /// Returns the maximum length for a column name written exactly as in Columns, with the
        /// same limits as Verifica. String comparison with == is ordinal and case-sensitive, so
        /// "CODDITT" returns -1. So does any numeric or date column, and td_note.
        /// </summary>
        public static int GetLength(string campo)
        {
            if (campo == "codditt")
            { return 12; }
            else if (campo == "td_tipork")
            { return 1; }
            else if (campo == "td_serie")
            { return 1; }
            else if (campo == "td_riferim")
            { return 50; }
            else if (campo == "td_scorpo")
            { return 1; }
            else if (campo == "td_acuradi")
            { return 1; }
            else if (campo == "td_flevas")
            { return 1; }
            else if (campo == "td_flstam")
            { return 1; }
            else if (campo == "td_porto")
            { return 1; }
            else if (campo == "td_aspetto")
            { return 30; }
            else if (campo == "td_alfpar")
            { return 1; }
            else if (campo == "td_flspinc")
            { return 1; }
            else if (campo == "td_flboll")
            { return 1; }
            else if (campo == "td_subcommeca")
            { return 2; }
            else if (campo == "td_blocco")
            { return 1; }
            else if (campo == "td_confermato")
            { return 1; }
            else if (campo == "td_rilasciato")
            { return 1; }
            else if (campo == "td_aperto")
            { return 1; }
            else if (campo == "td_banc1")
            { return 35; }
            else if (campo == "td_banc2")
            { return 35; }
            else if (campo == "td_sospeso")
            { return 1; }
            else if (campo == "td_soloasa")
            { return 1; }
            else if (campo == "td_opnome")
            { return 20; }
            else if (campo == "td_codcfam")
            { return 4; }

            else return -1;
        }
        #endregion V E R I F I C A
        #endregion M E T H O D S

        #region V A R I A B L E S

        /// <summary>
        /// Backing fields set through the properties, also by GetByReaderRow, and read directly by
        /// AddParameters, GetDeleteCommand, Verifica and the NN_ getters. A null value here becomes
        /// SQL NULL on write.
        /// </summary>
        private string _codditt;

        private Nullable<int> _td_conto;

        private string _td_tipork;

        private Nullable<short> _td_anno;

        private string _td_serie;

        private Nullable<int> _td_numord;

        /// <summary>
        /// Also the backing field of td_datord_Str, so both properties always agree.
        /// </summary>
        private Nullable<DateTime> _td_datord;

        private string _td_riferim;

        private Nullable<short> _td_tipobf;

        private Nullable<DateTime> _td_datcons;

        private Nullable<short> _td_codpaga;

        private Nullable<DateTime> _td_datapag;

        private Nullable<short> _td_codagen;

        private Nullable<short> _td_listino;

        private Nullable<short> _td_controp;

        private Nullable<decimal> _td_scont1;

        private Nullable<decimal> _td_scont2;

        private Nullable<decimal> _td_scopag;

        private Nullable<short> _td_magaz;

        private Nullable<short> _td_magaz2;

        private Nullable<decimal> _td_bolli;

        private Nullable<decimal> _td_speinc;

        private Nullable<decimal> _td_speacc;

        private Nullable<decimal> _td_speaccv;

        private Nullable<short> _td_valuta;

        private Nullable<decimal> _td_cambio;

        private string _td_scorpo;

        private string _td_acuradi;

        private Nullable<short> _td_vettor;

        private Nullable<int> _td_totcoll;

        private Nullable<short> _td_caustra;

        /// <summary>
        /// The only string field that neither Verifica nor GetLength knows about.
        /// </summary>
        private string _td_note;

        private string _td_flevas;

        private string _td_flstam;

        private string _td_porto;

        private Nullable<int> _td_coddest;

        private Nullable<int> _td_coddest2;

        private Nullable<short> _td_codese;

        private Nullable<short> _td_codagen2;

        private Nullable<decimal> _td_peso;

        private Nullable<decimal> _td_pesonetto;

        private Nullable<short> _td_codaspe;

        private string _td_aspetto;

        private Nullable<short> _td_annpar;

        private string _td_alfpar;

        private Nullable<int> _td_numpar;

        private Nullable<DateTime> _td_datpar;

        private string _td_flspinc;

        private string _td_flboll;

        private Nullable<decimal> _td_impprov;

        private Nullable<decimal> _td_totprov;

        private Nullable<decimal> _td_totprov2;

        private Nullable<decimal> _td_pagato;

        private Nullable<decimal> _td_abbuono;

        private Nullable<decimal> _td_totomag;

        private Nullable<decimal> _td_totdoc;

        private Nullable<decimal> _td_totdocv;

        private Nullable<decimal> _td_totmerce;

        private Nullable<decimal> _td_totmercev;

        private Nullable<decimal> _td_totlordo;

        private Nullable<decimal> _td_totlordov;

        private Nullable<int> _td_commeca;

        private string _td_subcommeca;

        private Nullable<decimal> _td_codcena;

        private Nullable<int> _td_abi;

        private Nullable<int> _td_cab;

        private string _td_blocco;

        private string _td_confermato;

        private string _td_rilasciato;

        private string _td_aperto;

        private Nullable<short> _td_magimp;

        private string _td_banc1;

        private string _td_banc2;

        private string _td_sospeso;

        private string _td_soloasa;

        private Nullable<DateTime> _td_ultagg;

        private Nullable<short> _td_vettor2;

        private Nullable<decimal> _td_bolliv;

        private Nullable<decimal> _td_speincv;

        private Nullable<decimal> _td_pagatov;

        private Nullable<decimal> _td_abbuonov;

        private Nullable<decimal> _td_totomagv;

        private Nullable<int> _td_ccambiati;

        private Nullable<decimal> _td_speimb;

        private Nullable<decimal> _td_speimbv;

        private Nullable<short> _td_codbanc;

        private string _td_opnome;

        private Nullable<short> _td_annotco;

        private Nullable<short> _td_codstag;

        private string _td_codcfam;

        private Nullable<int> _td_codchia;

        private Nullable<int> _td_codattp;

        private Nullable<int> _td_contfatt;

        #endregion V A R I A B L E S

        #region E V E N T S
        /// <summary>
        /// Set to true by the constructor, and to false by GetByReaderRow and by Save after a
        /// successful Insert; Insert, Update and Delete do not change it.
        /// </summary>
        private bool _IsNew;

        /// <summary>
        /// The public setter lets a caller mark a hand-built object as already stored, so Save
        /// updates it instead of inserting.
        /// </summary>
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        #endregion E V E N T S
    }
}
