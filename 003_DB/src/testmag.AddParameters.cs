/*
 * Fills a SqlCommand's parameter collection from the private fields of a testmag object, adding
 * 222 named SqlParameter objects, one per field. For each field, a null reference becomes
 * DBNull.Value, so the server receives SQL NULL; any other value is passed on as the parameter's
 * Value. After each parameter is built, its SqlDbType is set explicitly. This overrides whatever
 * type SqlClient would infer from the value, and it also types the NULLs. Nothing is executed
 * here: the command's text, connection and execution all stay with whoever calls this, and that
 * command must use these same @ names.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
    public partial class testmag : EntityGeneric
    {
        /// <summary>
        /// Appends to cmd.Parameters without clearing it first, so calling it twice on one command
        /// leaves every @ name in the collection twice. cmd must not be null, because the first
        /// cmd.Parameters access throws before anything is added. A new SqlParameter is built on
        /// every call, because one SqlParameter object can belong to only one collection at a time.
        /// SqlClient binds parameters by name, so the order of the Add calls does not affect
        /// matching. Only the names and the declared types have to agree with the command.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
            // The paramNN locals each build exactly one parameter. Their numbers run from 01 to
            // 222 in Add order and have no link to the SQL names.
            SqlParameter param01;
            // The null test chooses between SQL NULL and a real value. If a C# null were placed
            // directly in Value, SqlClient would treat @codditt as not supplied at all.
            // DBNull.Value instead sends an explicit NULL, so a null _codditt yields @codditt with
            // Value DBNull.Value.
            if (this._codditt == null)
                param01 = new SqlParameter("@codditt", DBNull.Value);
            else
                param01 = new SqlParameter("@codditt", this._codditt);
            // VarChar replaces the NVarChar that SqlClient would infer from a .NET string, so the
            // text is sent as non-Unicode. Characters missing from the server's varchar code page
            // cannot be kept. Size is left unset, so the length comes from each value as it is.
            param01.SqlDbType = SqlDbType.VarChar;
            // The position in the collection plays no part in binding. @codditt could sit anywhere
            // in cmd.Parameters, as long as its name matches the one the command uses.
            cmd.Parameters.Add(param01);

            // Every @ name equals its field name without the leading underscore, including
            // @codditt, whose field lacks the tm_ prefix the others share. A new field needs its
            // own block and an @ name that the command also uses.
            SqlParameter param02;
            // @tm_conto targets Int, a 32-bit range from -2147483648 to 2147483647. The value is
            // converted only when the command runs, so an out-of-range number passes through this
            // method and fails at execution.
            if (this._tm_conto == null)
                param02 = new SqlParameter("@tm_conto", DBNull.Value);
            else
                param02 = new SqlParameter("@tm_conto", this._tm_conto);
            // The type is set in the null branch too. DBNull.Value carries no SQL type of its own,
            // so this assignment is what makes a NULL go out declared as int.
            param02.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param02);

            SqlParameter param03;
            // Only a null reference takes the DBNull branch. Every non-null _tm_tipork, whatever
            // its content, is stored unchanged as the parameter Value.
            if (this._tm_tipork == null)
                param03 = new SqlParameter("@tm_tipork", DBNull.Value);
            else
                param03 = new SqlParameter("@tm_tipork", this._tm_tipork);
            param03.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param03);

            SqlParameter param04;
            // SmallInt is a 16-bit type with a range of -32768 to 32767. If _tm_anno is 1500, the
            // parameter carries 1500. A value of 40000 would be accepted here and would raise an
            // overflow only when the command executes.
            if (this._tm_anno == null)
                param04 = new SqlParameter("@tm_anno", DBNull.Value);
            else
                param04 = new SqlParameter("@tm_anno", this._tm_anno);
            // Assigning SqlDbType converts nothing. The stored Value keeps its .NET type until
            // execution, when SqlClient turns it into the declared smallint.
            param04.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param04);

            SqlParameter param05;
            // The field is read once, when this method runs. Reassigning _tm_serie afterwards does
            // not change @tm_serie, which keeps the reference it was given.
            if (this._tm_serie == null)
                param05 = new SqlParameter("@tm_serie", DBNull.Value);
            else
                param05 = new SqlParameter("@tm_serie", this._tm_serie);
            param05.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param05);

            SqlParameter param06;
            // Worked case: _tm_numdoc = 125 gives @tm_numdoc with Value 125 and SqlDbType Int.
            // _tm_numdoc = null gives @tm_numdoc with Value DBNull.Value and SqlDbType Int. Both
            // branches end with the same declared type.
            if (this._tm_numdoc == null)
                param06 = new SqlParameter("@tm_numdoc", DBNull.Value);
            else
                param06 = new SqlParameter("@tm_numdoc", this._tm_numdoc);
            param06.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param06);

            SqlParameter param07;
            // SqlDbType.DateTime is the older SQL datetime type, not datetime2. Its lower bound
            // lies far above DateTime.MinValue, so a non-null DateTime.MinValue in _tm_datdoc
            // fails conversion when the command runs. Only a null field becomes NULL.
            if (this._tm_datdoc == null)
                param07 = new SqlParameter("@tm_datdoc", DBNull.Value);
            else
                param07 = new SqlParameter("@tm_datdoc", this._tm_datdoc);
            // The datetime type stores time in steps of about 3.33 milliseconds. For example,
            // 10:15:30.001 is stored as 10:15:30.000 and 10:15:30.005 as 10:15:30.007, so a value
            // read back can differ slightly from the one sent.
            param07.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param07);

            SqlParameter param08;
            // @tm_conto2 is built separately from @tm_conto. Nothing here relates the two, so
            // either can be NULL while the other holds a number.
            if (this._tm_conto2 == null)
                param08 = new SqlParameter("@tm_conto2", DBNull.Value);
            else
                param08 = new SqlParameter("@tm_conto2", this._tm_conto2);
            param08.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param08);

            SqlParameter param09;
            // A string longer than the target column is not cut short here. Because Size is unset,
            // the full length is sent, and any length limit is applied by the server.
            if (this._tm_riferim == null)
                param09 = new SqlParameter("@tm_riferim", DBNull.Value);
            else
                param09 = new SqlParameter("@tm_riferim", this._tm_riferim);
            param09.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param09);

            SqlParameter param10;
            // When a field is a nullable value type, the == null test is true exactly when it has
            // no value. A present value is boxed as the underlying type, so the constructor
            // receives, for example, a plain short rather than a Nullable wrapper.
            if (this._tm_tipobf == null)
                param10 = new SqlParameter("@tm_tipobf", DBNull.Value);
            else
                param10 = new SqlParameter("@tm_tipobf", this._tm_tipobf);
            param10.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param10);

            SqlParameter param11;
            // The branch only tells null apart from non-null. No default text is substituted when
            // _tm_flfatt is missing; the result is simply NULL.
            if (this._tm_flfatt == null)
                param11 = new SqlParameter("@tm_flfatt", DBNull.Value);
            else
                param11 = new SqlParameter("@tm_flfatt", this._tm_flfatt);
            param11.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param11);

            SqlParameter param12;
            // Direction is left at its default of Input. The server cannot write a value back into
            // @tm_alffat, and neither can it into any other parameter built here.
            if (this._tm_alffat == null)
                param12 = new SqlParameter("@tm_alffat", DBNull.Value);
            else
                param12 = new SqlParameter("@tm_alffat", this._tm_alffat);
            param12.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param12);

            SqlParameter param13;
            // An Int parameter is declared the same way whatever number it holds. A value of 7 and
            // a value of 2000000000 differ only in content; only the 32-bit range limit matters.
            if (this._tm_numfat == null)
                param13 = new SqlParameter("@tm_numfat", DBNull.Value);
            else
                param13 = new SqlParameter("@tm_numfat", this._tm_numfat);
            param13.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param13);

            SqlParameter param14;
            // @tm_codpaga is SmallInt, while @tm_conto above is Int. Each block sets its own type,
            // so changing one column's SQL type means editing only the matching SqlDbType line.
            if (this._tm_codpaga == null)
                param14 = new SqlParameter("@tm_codpaga", DBNull.Value);
            else
                param14 = new SqlParameter("@tm_codpaga", this._tm_codpaga);
            param14.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param14);

            SqlParameter param15;
            // A non-null _tm_datapag is passed with its time of day intact. A value holding 14:30
            // reaches the server as 14:30, because no date-only truncation happens here.
            if (this._tm_datapag == null)
                param15 = new SqlParameter("@tm_datapag", DBNull.Value);
            else
                param15 = new SqlParameter("@tm_datapag", this._tm_datapag);
            param15.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param15);

            SqlParameter param16;
            // @tm_codagen and @tm_codagen2, added much later, each have their own field and null
            // test. They may differ, match, or both be NULL.
            if (this._tm_codagen == null)
                param16 = new SqlParameter("@tm_codagen", DBNull.Value);
            else
                param16 = new SqlParameter("@tm_codagen", this._tm_codagen);
            param16.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param16);

            SqlParameter param17;
            // Zero is a value, not a missing one. With _tm_codrsta = 0 the parameter carries 0,
            // and only a null field selects DBNull.Value.
            if (this._tm_codrsta == null)
                param17 = new SqlParameter("@tm_codrsta", DBNull.Value);
            else
                param17 = new SqlParameter("@tm_codrsta", this._tm_codrsta);
            param17.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param17);

            SqlParameter param18;
            // Leading or trailing spaces in _tm_codport are sent as they are. Nothing here trims,
            // pads or changes the case of text.
            if (this._tm_codport == null)
                param18 = new SqlParameter("@tm_codport", DBNull.Value);
            else
                param18 = new SqlParameter("@tm_codport", this._tm_codport);
            param18.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param18);

            SqlParameter param19;
            // If _tm_codntra held a string such as "12", SqlClient would try to turn it into a
            // smallint only at execution. A non-numeric string fails there, not in this method.
            if (this._tm_codntra == null)
                param19 = new SqlParameter("@tm_codntra", DBNull.Value);
            else
                param19 = new SqlParameter("@tm_codntra", this._tm_codntra);
            param19.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param19);

            SqlParameter param20;
            // Each block repeats the whole if/else. Editing the name or type of @tm_listino
            // therefore touches no neighbouring parameter.
            if (this._tm_listino == null)
                param20 = new SqlParameter("@tm_listino", DBNull.Value);
            else
                param20 = new SqlParameter("@tm_listino", this._tm_listino);
            param20.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param20);

            SqlParameter param21;
            // A null _tm_controp is sent as a typed smallint NULL. Whether that column accepts
            // NULL is decided by the database, not checked here.
            if (this._tm_controp == null)
                param21 = new SqlParameter("@tm_controp", DBNull.Value);
            else
                param21 = new SqlParameter("@tm_controp", this._tm_controp);
            param21.SqlDbType = SqlDbType.SmallInt;
            // If an Add call threw partway through, the parameters added before it would remain in
            // cmd, because nothing here removes them.
            cmd.Parameters.Add(param21);

            SqlParameter param22;
            // Float maps to the SQL float type, which is a .NET double. A decimal such as 0.1m
            // becomes the nearest double, so decimal fractions that a double cannot represent
            // exactly arrive approximated.
            if (this._tm_scont1 == null)
                param22 = new SqlParameter("@tm_scont1", DBNull.Value);
            else
                param22 = new SqlParameter("@tm_scont1", this._tm_scont1);
            // For a non-null value of another numeric type, this assignment sets the conversion
            // target at execution. For example, an int 5 in _tm_scont1 is sent as the float 5.
            param22.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(param22);

            SqlParameter param23;
            // @tm_scont2 matches @tm_scont1 in type and null handling. They are separate
            // parameters, and nothing checks one value against the other.
            if (this._tm_scont2 == null)
                param23 = new SqlParameter("@tm_scont2", DBNull.Value);
            else
                param23 = new SqlParameter("@tm_scont2", this._tm_scont2);
            param23.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(param23);

            SqlParameter param24;
            // Negative numbers, or numbers above 100, pass through unchanged. This method checks
            // nothing about the value beyond what the SQL float type can hold.
            if (this._tm_scopag == null)
                param24 = new SqlParameter("@tm_scopag", DBNull.Value);
            else
                param24 = new SqlParameter("@tm_scopag", this._tm_scopag);
            param24.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(param24);

            SqlParameter param25;
            // @tm_magaz and @tm_magaz2 read two different fields. If both hold 3, both parameters
            // carry 3; nothing here requires them to differ.
            if (this._tm_magaz == null)
                param25 = new SqlParameter("@tm_magaz", DBNull.Value);
            else
                param25 = new SqlParameter("@tm_magaz", this._tm_magaz);
            param25.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param25);

            SqlParameter param26;
            if (this._tm_magaz2 == null)
                param26 = new SqlParameter("@tm_magaz2", DBNull.Value);
            else
                param26 = new SqlParameter("@tm_magaz2", this._tm_magaz2);
            param26.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param26);

            SqlParameter param27;
            // Decimal is declared without Precision or Scale, so SqlClient takes both from the
            // value at execution. For example, 12.345m goes out with scale 3 and 12.3m with scale
            // 1. Fitting the value to the column's own scale is left to the server.
            if (this._tm_bolli == null)
                param27 = new SqlParameter("@tm_bolli", DBNull.Value);
            else
                param27 = new SqlParameter("@tm_bolli", this._tm_bolli);
            param27.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param27);

            SqlParameter param28;
            // If _tm_speinc held a double instead of a decimal, it would be converted to decimal
            // at execution. NaN and infinity have no decimal form and would fail at that point.
            if (this._tm_speinc == null)
                param28 = new SqlParameter("@tm_speinc", DBNull.Value);
            else
                param28 = new SqlParameter("@tm_speinc", this._tm_speinc);
            param28.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param28);

            SqlParameter param29;
            // @tm_speacc and @tm_speaccv differ only by the trailing v. Both use Decimal with the
            // same null rule, and each reads its own field.
            if (this._tm_speacc == null)
                param29 = new SqlParameter("@tm_speacc", DBNull.Value);
            else
                param29 = new SqlParameter("@tm_speacc", this._tm_speacc);
            param29.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param29);

            SqlParameter param30;
            if (this._tm_speaccv == null)
                param30 = new SqlParameter("@tm_speaccv", DBNull.Value);
            else
                param30 = new SqlParameter("@tm_speaccv", this._tm_speaccv);
            param30.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param30);

            SqlParameter param31;
            if (this._tm_valuta == null)
                param31 = new SqlParameter("@tm_valuta", DBNull.Value);
            else
                param31 = new SqlParameter("@tm_valuta", this._tm_valuta);
            param31.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param31);

            SqlParameter param32;
            // @tm_cambio uses Float, while the Decimal blocks from @tm_bolli to @tm_speaccv
            // precede it. A value such as 1.1 is therefore sent as the nearest double, with about
            // 15 to 17 significant digits.
            if (this._tm_cambio == null)
                param32 = new SqlParameter("@tm_cambio", DBNull.Value);
            else
                param32 = new SqlParameter("@tm_cambio", this._tm_cambio);
            param32.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(param32);

            SqlParameter param33;
            // Because Size is inferred from the value, a one-character string is sent as a
            // one-character varchar. No fixed-width padding is added.
            if (this._tm_scorpo == null)
                param33 = new SqlParameter("@tm_scorpo", DBNull.Value);
            else
                param33 = new SqlParameter("@tm_scorpo", this._tm_scorpo);
            param33.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param33);

            SqlParameter param34;
            if (this._tm_acuradi == null)
                param34 = new SqlParameter("@tm_acuradi", DBNull.Value);
            else
                param34 = new SqlParameter("@tm_acuradi", this._tm_acuradi);
            param34.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param34);

            SqlParameter param35;
            // @tm_vettor and @tm_vettor2 are far apart in the Add sequence. Since binding is by
            // name, that distance has no effect on how either is matched.
            if (this._tm_vettor == null)
                param35 = new SqlParameter("@tm_vettor", DBNull.Value);
            else
                param35 = new SqlParameter("@tm_vettor", this._tm_vettor);
            param35.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param35);

            SqlParameter param36;
            // A DateTime's Kind, local or UTC, is not sent. The datetime type stores only the
            // clock value, so a UTC value and a local value with the same ticks look identical on
            // the server.
            if (this._tm_dtiniz == null)
                param36 = new SqlParameter("@tm_dtiniz", DBNull.Value);
            else
                param36 = new SqlParameter("@tm_dtiniz", this._tm_dtiniz);
            param36.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param36);

            SqlParameter param37;
            // _tm_oriniz is sent as a float rather than as a time type. A value such as 9.5
            // arrives as the number 9.5, and no time conversion is applied here.
            if (this._tm_oriniz == null)
                param37 = new SqlParameter("@tm_oriniz", DBNull.Value);
            else
                param37 = new SqlParameter("@tm_oriniz", this._tm_oriniz);
            param37.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(param37);

            SqlParameter param38;
            if (this._tm_aspetto == null)
                param38 = new SqlParameter("@tm_aspetto", DBNull.Value);
            else
                param38 = new SqlParameter("@tm_aspetto", this._tm_aspetto);
            param38.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param38);

            SqlParameter param39;
            // A negative _tm_totcoll is sent unchanged. Int accepts it, and there is no sign check
            // in this method.
            if (this._tm_totcoll == null)
                param39 = new SqlParameter("@tm_totcoll", DBNull.Value);
            else
                param39 = new SqlParameter("@tm_totcoll", this._tm_totcoll);
            param39.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param39);

            SqlParameter param40;
            if (this._tm_caustra == null)
                param40 = new SqlParameter("@tm_caustra", DBNull.Value);
            else
                param40 = new SqlParameter("@tm_caustra", this._tm_caustra);
            param40.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param40);

            SqlParameter param41;
            // @tm_peso and the later @tm_pesonetto are both Float and come from separate fields.
            // Nothing here compares them or derives one from the other.
            if (this._tm_peso == null)
                param41 = new SqlParameter("@tm_peso", DBNull.Value);
            else
                param41 = new SqlParameter("@tm_peso", this._tm_peso);
            param41.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(param41);

            SqlParameter param42;
            if (this._tm_flprov == null)
                param42 = new SqlParameter("@tm_flprov", DBNull.Value);
            else
                param42 = new SqlParameter("@tm_flprov", this._tm_flprov);
            param42.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param42);

            SqlParameter param43;
            // A negative decimal such as -4.50m is sent with its sign and its scale of 2. Decimal
            // keeps sign, digits and scale, and no check is applied to any of them.
            if (this._tm_impprov == null)
                param43 = new SqlParameter("@tm_impprov", DBNull.Value);
            else
                param43 = new SqlParameter("@tm_impprov", this._tm_impprov);
            param43.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param43);

            SqlParameter param44;
            // No value is recalculated here. @tm_totprov carries whatever _tm_totprov holds, so
            // any total must already be stored in the field before this method runs.
            if (this._tm_totprov == null)
                param44 = new SqlParameter("@tm_totprov", DBNull.Value);
            else
                param44 = new SqlParameter("@tm_totprov", this._tm_totprov);
            param44.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param44);

            SqlParameter param45;
            if (this._tm_flcont == null)
                param45 = new SqlParameter("@tm_flcont", DBNull.Value);
            else
                param45 = new SqlParameter("@tm_flcont", this._tm_flcont);
            param45.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param45);

            SqlParameter param46;
            // @tm_totdoc has a counterpart, @tm_totdocv, further down. Both are plain Decimal
            // reads of their own fields, with no arithmetic linking them here.
            if (this._tm_totdoc == null)
                param46 = new SqlParameter("@tm_totdoc", DBNull.Value);
            else
                param46 = new SqlParameter("@tm_totdoc", this._tm_totdoc);
            param46.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param46);

            SqlParameter param47;
            if (this._tm_pagato == null)
                param47 = new SqlParameter("@tm_pagato", DBNull.Value);
            else
                param47 = new SqlParameter("@tm_pagato", this._tm_pagato);
            param47.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param47);

            SqlParameter param48;
            // A scale larger than the column's is not rejected here. With _tm_abbuono = 1.23456m,
            // the parameter keeps five decimals, and the server brings the value to the column's
            // scale.
            if (this._tm_abbuono == null)
                param48 = new SqlParameter("@tm_abbuono", DBNull.Value);
            else
                param48 = new SqlParameter("@tm_abbuono", this._tm_abbuono);
            param48.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param48);

            SqlParameter param49;
            // Precision is inferred along with scale. For example, 123456.78m goes out as
            // precision 8 and scale 2, and the server must fit that into the column's declared
            // precision or report an overflow.
            if (this._tm_totomag == null)
                param49 = new SqlParameter("@tm_totomag", DBNull.Value);
            else
                param49 = new SqlParameter("@tm_totomag", this._tm_totomag);
            param49.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param49);

            SqlParameter param50;
            // @tm_codiva_1 to @tm_codiva_8 form a run of eight numbered SmallInt slots. Each slot
            // has its own field and null test, so slot 3 can be NULL while slots 1, 2 and 4 hold
            // values.
            if (this._tm_codiva_1 == null)
                param50 = new SqlParameter("@tm_codiva_1", DBNull.Value);
            else
                param50 = new SqlParameter("@tm_codiva_1", this._tm_codiva_1);
            param50.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param50);

            SqlParameter param51;
            if (this._tm_codiva_2 == null)
                param51 = new SqlParameter("@tm_codiva_2", DBNull.Value);
            else
                param51 = new SqlParameter("@tm_codiva_2", this._tm_codiva_2);
            param51.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param51);

            SqlParameter param52;
            if (this._tm_codiva_3 == null)
                param52 = new SqlParameter("@tm_codiva_3", DBNull.Value);
            else
                param52 = new SqlParameter("@tm_codiva_3", this._tm_codiva_3);
            param52.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param52);

            SqlParameter param53;
            if (this._tm_codiva_4 == null)
                param53 = new SqlParameter("@tm_codiva_4", DBNull.Value);
            else
                param53 = new SqlParameter("@tm_codiva_4", this._tm_codiva_4);
            param53.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param53);

            SqlParameter param54;
            if (this._tm_codiva_5 == null)
                param54 = new SqlParameter("@tm_codiva_5", DBNull.Value);
            else
                param54 = new SqlParameter("@tm_codiva_5", this._tm_codiva_5);
            param54.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param54);

            SqlParameter param55;
            if (this._tm_codiva_6 == null)
                param55 = new SqlParameter("@tm_codiva_6", DBNull.Value);
            else
                param55 = new SqlParameter("@tm_codiva_6", this._tm_codiva_6);
            param55.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param55);

            SqlParameter param56;
            if (this._tm_codiva_7 == null)
                param56 = new SqlParameter("@tm_codiva_7", DBNull.Value);
            else
                param56 = new SqlParameter("@tm_codiva_7", this._tm_codiva_7);
            param56.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param56);

            SqlParameter param57;
            // @tm_codiva_8 is the last of the eight codiva slots. A ninth slot would need a new
            // field, a new block, and a matching name in the command.
            if (this._tm_codiva_8 == null)
                param57 = new SqlParameter("@tm_codiva_8", DBNull.Value);
            else
                param57 = new SqlParameter("@tm_codiva_8", this._tm_codiva_8);
            param57.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param57);

            SqlParameter param58;
            // The eight @tm_imponib_ slots follow the same 1-to-8 numbering, all as Decimal.
            // Nothing here checks that slot n of this run is filled whenever slot n of another run
            // is.
            if (this._tm_imponib_1 == null)
                param58 = new SqlParameter("@tm_imponib_1", DBNull.Value);
            else
                param58 = new SqlParameter("@tm_imponib_1", this._tm_imponib_1);
            param58.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param58);

            SqlParameter param59;
            if (this._tm_imponib_2 == null)
                param59 = new SqlParameter("@tm_imponib_2", DBNull.Value);
            else
                param59 = new SqlParameter("@tm_imponib_2", this._tm_imponib_2);
            param59.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param59);

            SqlParameter param60;
            if (this._tm_imponib_3 == null)
                param60 = new SqlParameter("@tm_imponib_3", DBNull.Value);
            else
                param60 = new SqlParameter("@tm_imponib_3", this._tm_imponib_3);
            param60.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param60);

            SqlParameter param61;
            if (this._tm_imponib_4 == null)
                param61 = new SqlParameter("@tm_imponib_4", DBNull.Value);
            else
                param61 = new SqlParameter("@tm_imponib_4", this._tm_imponib_4);
            param61.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param61);

            SqlParameter param62;
            if (this._tm_imponib_5 == null)
                param62 = new SqlParameter("@tm_imponib_5", DBNull.Value);
            else
                param62 = new SqlParameter("@tm_imponib_5", this._tm_imponib_5);
            param62.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param62);

            SqlParameter param63;
            if (this._tm_imponib_6 == null)
                param63 = new SqlParameter("@tm_imponib_6", DBNull.Value);
            else
                param63 = new SqlParameter("@tm_imponib_6", this._tm_imponib_6);
            param63.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param63);

            SqlParameter param64;
            if (this._tm_imponib_7 == null)
                param64 = new SqlParameter("@tm_imponib_7", DBNull.Value);
            else
                param64 = new SqlParameter("@tm_imponib_7", this._tm_imponib_7);
            param64.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param64);

            SqlParameter param65;
            if (this._tm_imponib_8 == null)
                param65 = new SqlParameter("@tm_imponib_8", DBNull.Value);
            else
                param65 = new SqlParameter("@tm_imponib_8", this._tm_imponib_8);
            param65.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param65);

            SqlParameter param66;
            // @tm_imposta_1 to @tm_imposta_8 are another eight Decimal slots. Each is read
            // straight from its field; none is computed from the matching @tm_imponib_ or
            // @tm_codiva_ slot.
            if (this._tm_imposta_1 == null)
                param66 = new SqlParameter("@tm_imposta_1", DBNull.Value);
            else
                param66 = new SqlParameter("@tm_imposta_1", this._tm_imposta_1);
            param66.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param66);

            SqlParameter param67;
            if (this._tm_imposta_2 == null)
                param67 = new SqlParameter("@tm_imposta_2", DBNull.Value);
            else
                param67 = new SqlParameter("@tm_imposta_2", this._tm_imposta_2);
            param67.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param67);

            SqlParameter param68;
            if (this._tm_imposta_3 == null)
                param68 = new SqlParameter("@tm_imposta_3", DBNull.Value);
            else
                param68 = new SqlParameter("@tm_imposta_3", this._tm_imposta_3);
            param68.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param68);

            SqlParameter param69;
            if (this._tm_imposta_4 == null)
                param69 = new SqlParameter("@tm_imposta_4", DBNull.Value);
            else
                param69 = new SqlParameter("@tm_imposta_4", this._tm_imposta_4);
            param69.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param69);

            SqlParameter param70;
            if (this._tm_imposta_5 == null)
                param70 = new SqlParameter("@tm_imposta_5", DBNull.Value);
            else
                param70 = new SqlParameter("@tm_imposta_5", this._tm_imposta_5);
            param70.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param70);

            SqlParameter param71;
            if (this._tm_imposta_6 == null)
                param71 = new SqlParameter("@tm_imposta_6", DBNull.Value);
            else
                param71 = new SqlParameter("@tm_imposta_6", this._tm_imposta_6);
            param71.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param71);

            SqlParameter param72;
            if (this._tm_imposta_7 == null)
                param72 = new SqlParameter("@tm_imposta_7", DBNull.Value);
            else
                param72 = new SqlParameter("@tm_imposta_7", this._tm_imposta_7);
            param72.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param72);

            SqlParameter param73;
            if (this._tm_imposta_8 == null)
                param73 = new SqlParameter("@tm_imposta_8", DBNull.Value);
            else
                param73 = new SqlParameter("@tm_imposta_8", this._tm_imposta_8);
            param73.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param73);

            SqlParameter param74;
            // The @tm_flagiva_ slots switch to VarChar. In every block the field and the @ name
            // carry the same numeric suffix, and keeping them aligned is up to whoever edits them,
            // since the compiler only sees strings.
            if (this._tm_flagiva_1 == null)
                param74 = new SqlParameter("@tm_flagiva_1", DBNull.Value);
            else
                param74 = new SqlParameter("@tm_flagiva_1", this._tm_flagiva_1);
            param74.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param74);

            SqlParameter param75;
            if (this._tm_flagiva_2 == null)
                param75 = new SqlParameter("@tm_flagiva_2", DBNull.Value);
            else
                param75 = new SqlParameter("@tm_flagiva_2", this._tm_flagiva_2);
            param75.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param75);

            SqlParameter param76;
            if (this._tm_flagiva_3 == null)
                param76 = new SqlParameter("@tm_flagiva_3", DBNull.Value);
            else
                param76 = new SqlParameter("@tm_flagiva_3", this._tm_flagiva_3);
            param76.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param76);

            SqlParameter param77;
            if (this._tm_flagiva_4 == null)
                param77 = new SqlParameter("@tm_flagiva_4", DBNull.Value);
            else
                param77 = new SqlParameter("@tm_flagiva_4", this._tm_flagiva_4);
            param77.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param77);

            SqlParameter param78;
            if (this._tm_flagiva_5 == null)
                param78 = new SqlParameter("@tm_flagiva_5", DBNull.Value);
            else
                param78 = new SqlParameter("@tm_flagiva_5", this._tm_flagiva_5);
            param78.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param78);

            SqlParameter param79;
            if (this._tm_flagiva_6 == null)
                param79 = new SqlParameter("@tm_flagiva_6", DBNull.Value);
            else
                param79 = new SqlParameter("@tm_flagiva_6", this._tm_flagiva_6);
            param79.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param79);

            SqlParameter param80;
            if (this._tm_flagiva_7 == null)
                param80 = new SqlParameter("@tm_flagiva_7", DBNull.Value);
            else
                param80 = new SqlParameter("@tm_flagiva_7", this._tm_flagiva_7);
            param80.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param80);

            SqlParameter param81;
            if (this._tm_flagiva_8 == null)
                param81 = new SqlParameter("@tm_flagiva_8", DBNull.Value);
            else
                param81 = new SqlParameter("@tm_flagiva_8", this._tm_flagiva_8);
            param81.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param81);

            SqlParameter param82;
            // @tm_datfat is a separate DateTime from @tm_datdoc earlier in the list. Neither is
            // derived from the other here, and either may be NULL.
            if (this._tm_datfat == null)
                param82 = new SqlParameter("@tm_datfat", DBNull.Value);
            else
                param82 = new SqlParameter("@tm_datfat", this._tm_datfat);
            param82.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param82);

            SqlParameter param83;
            // A null _tm_numprot sends NULL rather than 0. A caller that wants 0 must store 0 in
            // the field, because the branch never substitutes a number.
            if (this._tm_numprot == null)
                param83 = new SqlParameter("@tm_numprot", DBNull.Value);
            else
                param83 = new SqlParameter("@tm_numprot", this._tm_numprot);
            param83.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param83);

            SqlParameter param84;
            // A negative number such as -1 is a valid smallint. It is sent as -1 and is not
            // treated as missing; only null maps to NULL.
            if (this._tm_nregiva == null)
                param84 = new SqlParameter("@tm_nregiva", DBNull.Value);
            else
                param84 = new SqlParameter("@tm_nregiva", this._tm_nregiva);
            param84.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param84);

            SqlParameter param85;
            // @tm_annpar, @tm_alfpar and @tm_numpar are three parameters of three types: SmallInt,
            // VarChar and Int. They are sent as given, and nothing checks that they are filled
            // together.
            if (this._tm_annpar == null)
                param85 = new SqlParameter("@tm_annpar", DBNull.Value);
            else
                param85 = new SqlParameter("@tm_annpar", this._tm_annpar);
            param85.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param85);

            SqlParameter param86;
            if (this._tm_alfpar == null)
                param86 = new SqlParameter("@tm_alfpar", DBNull.Value);
            else
                param86 = new SqlParameter("@tm_alfpar", this._tm_alfpar);
            param86.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param86);

            SqlParameter param87;
            if (this._tm_numpar == null)
                param87 = new SqlParameter("@tm_numpar", DBNull.Value);
            else
                param87 = new SqlParameter("@tm_numpar", this._tm_numpar);
            param87.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param87);

            SqlParameter param88;
            // Quotes, semicolons or other SQL-like characters in _tm_porto travel as data inside
            // the parameter. They are never spliced into the command text.
            if (this._tm_porto == null)
                param88 = new SqlParameter("@tm_porto", DBNull.Value);
            else
                param88 = new SqlParameter("@tm_porto", this._tm_porto);
            param88.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param88);

            SqlParameter param89;
            if (this._tm_codese == null)
                param89 = new SqlParameter("@tm_codese", DBNull.Value);
            else
                param89 = new SqlParameter("@tm_codese", this._tm_codese);
            param89.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param89);

            SqlParameter param90;
            // @tm_coddest and @tm_coddest2 are both Int, and each reads its own field. Nothing
            // forces one to be set when the other is.
            if (this._tm_coddest == null)
                param90 = new SqlParameter("@tm_coddest", DBNull.Value);
            else
                param90 = new SqlParameter("@tm_coddest", this._tm_coddest);
            param90.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param90);

            SqlParameter param91;
            // @tm_flspinc and @tm_flbolli are VarChar strings, not bit values. Whatever characters
            // the fields hold are sent, with no mapping to true or false here.
            if (this._tm_flspinc == null)
                param91 = new SqlParameter("@tm_flspinc", DBNull.Value);
            else
                param91 = new SqlParameter("@tm_flspinc", this._tm_flspinc);
            param91.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param91);

            SqlParameter param92;
            if (this._tm_flbolli == null)
                param92 = new SqlParameter("@tm_flbolli", DBNull.Value);
            else
                param92 = new SqlParameter("@tm_flbolli", this._tm_flbolli);
            param92.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param92);

            SqlParameter param93;
            if (this._tm_proforma == null)
                param93 = new SqlParameter("@tm_proforma", DBNull.Value);
            else
                param93 = new SqlParameter("@tm_proforma", this._tm_proforma);
            param93.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param93);

            SqlParameter param94;
            if (this._tm_flscdb == null)
                param94 = new SqlParameter("@tm_flscdb", DBNull.Value);
            else
                param94 = new SqlParameter("@tm_flscdb", this._tm_flscdb);
            param94.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param94);

            SqlParameter param95;
            if (this._tm_coddest2 == null)
                param95 = new SqlParameter("@tm_coddest2", DBNull.Value);
            else
                param95 = new SqlParameter("@tm_coddest2", this._tm_coddest2);
            param95.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param95);

            SqlParameter param96;
            if (this._tm_codagen2 == null)
                param96 = new SqlParameter("@tm_codagen2", DBNull.Value);
            else
                param96 = new SqlParameter("@tm_codagen2", this._tm_codagen2);
            param96.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param96);

            SqlParameter param97;
            // @tm_impvuopr and @tm_impvuore sit side by side with identical Decimal handling.
            // Their values are neither compared nor summed here.
            if (this._tm_impvuopr == null)
                param97 = new SqlParameter("@tm_impvuopr", DBNull.Value);
            else
                param97 = new SqlParameter("@tm_impvuopr", this._tm_impvuopr);
            param97.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param97);

            SqlParameter param98;
            if (this._tm_impvuore == null)
                param98 = new SqlParameter("@tm_impvuore", DBNull.Value);
            else
                param98 = new SqlParameter("@tm_impvuore", this._tm_impvuore);
            param98.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param98);

            SqlParameter param99;
            // @tm_fleleff and @tm_flelvuo keep the VarChar rule. A null field yields NULL, and any
            // string, even a single space, is sent as text.
            if (this._tm_fleleff == null)
                param99 = new SqlParameter("@tm_fleleff", DBNull.Value);
            else
                param99 = new SqlParameter("@tm_fleleff", this._tm_fleleff);
            param99.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param99);

            SqlParameter param100;
            if (this._tm_flelvuo == null)
                param100 = new SqlParameter("@tm_flelvuo", DBNull.Value);
            else
                param100 = new SqlParameter("@tm_flelvuo", this._tm_flelvuo);
            param100.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param100);

            SqlParameter param101;
            // @tm_totprov2 is separate from @tm_totprov. Both are Decimal, both are read from
            // their own fields, and either may be NULL on its own.
            if (this._tm_totprov2 == null)
                param101 = new SqlParameter("@tm_totprov2", DBNull.Value);
            else
                param101 = new SqlParameter("@tm_totprov2", this._tm_totprov2);
            param101.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param101);

            SqlParameter param102;
            // The @tm_imponibv_ run repeats the eight-slot layout of @tm_imponib_, with a v before
            // the number. Types and null rules match slot for slot, so changing one run's
            // SqlDbType without the other would make the two runs differ.
            if (this._tm_imponibv_1 == null)
                param102 = new SqlParameter("@tm_imponibv_1", DBNull.Value);
            else
                param102 = new SqlParameter("@tm_imponibv_1", this._tm_imponibv_1);
            param102.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param102);

            SqlParameter param103;
            if (this._tm_imponibv_2 == null)
                param103 = new SqlParameter("@tm_imponibv_2", DBNull.Value);
            else
                param103 = new SqlParameter("@tm_imponibv_2", this._tm_imponibv_2);
            param103.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param103);

            SqlParameter param104;
            if (this._tm_imponibv_3 == null)
                param104 = new SqlParameter("@tm_imponibv_3", DBNull.Value);
            else
                param104 = new SqlParameter("@tm_imponibv_3", this._tm_imponibv_3);
            param104.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param104);

            SqlParameter param105;
            if (this._tm_imponibv_4 == null)
                param105 = new SqlParameter("@tm_imponibv_4", DBNull.Value);
            else
                param105 = new SqlParameter("@tm_imponibv_4", this._tm_imponibv_4);
            param105.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param105);

            SqlParameter param106;
            if (this._tm_imponibv_5 == null)
                param106 = new SqlParameter("@tm_imponibv_5", DBNull.Value);
            else
                param106 = new SqlParameter("@tm_imponibv_5", this._tm_imponibv_5);
            param106.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param106);

            SqlParameter param107;
            if (this._tm_imponibv_6 == null)
                param107 = new SqlParameter("@tm_imponibv_6", DBNull.Value);
            else
                param107 = new SqlParameter("@tm_imponibv_6", this._tm_imponibv_6);
            param107.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param107);

            SqlParameter param108;
            if (this._tm_imponibv_7 == null)
                param108 = new SqlParameter("@tm_imponibv_7", DBNull.Value);
            else
                param108 = new SqlParameter("@tm_imponibv_7", this._tm_imponibv_7);
            param108.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param108);

            SqlParameter param109;
            if (this._tm_imponibv_8 == null)
                param109 = new SqlParameter("@tm_imponibv_8", DBNull.Value);
            else
                param109 = new SqlParameter("@tm_imponibv_8", this._tm_imponibv_8);
            param109.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param109);

            SqlParameter param110;
            // @tm_impostav_1 to @tm_impostav_8 mirror the @tm_imposta_ slots as Decimal. As with
            // every run here, slot n is read only from the field with suffix n.
            if (this._tm_impostav_1 == null)
                param110 = new SqlParameter("@tm_impostav_1", DBNull.Value);
            else
                param110 = new SqlParameter("@tm_impostav_1", this._tm_impostav_1);
            param110.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param110);

            SqlParameter param111;
            if (this._tm_impostav_2 == null)
                param111 = new SqlParameter("@tm_impostav_2", DBNull.Value);
            else
                param111 = new SqlParameter("@tm_impostav_2", this._tm_impostav_2);
            param111.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param111);

            SqlParameter param112;
            if (this._tm_impostav_3 == null)
                param112 = new SqlParameter("@tm_impostav_3", DBNull.Value);
            else
                param112 = new SqlParameter("@tm_impostav_3", this._tm_impostav_3);
            param112.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param112);

            SqlParameter param113;
            if (this._tm_impostav_4 == null)
                param113 = new SqlParameter("@tm_impostav_4", DBNull.Value);
            else
                param113 = new SqlParameter("@tm_impostav_4", this._tm_impostav_4);
            param113.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param113);

            SqlParameter param114;
            if (this._tm_impostav_5 == null)
                param114 = new SqlParameter("@tm_impostav_5", DBNull.Value);
            else
                param114 = new SqlParameter("@tm_impostav_5", this._tm_impostav_5);
            param114.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param114);

            SqlParameter param115;
            if (this._tm_impostav_6 == null)
                param115 = new SqlParameter("@tm_impostav_6", DBNull.Value);
            else
                param115 = new SqlParameter("@tm_impostav_6", this._tm_impostav_6);
            param115.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param115);

            SqlParameter param116;
            if (this._tm_impostav_7 == null)
                param116 = new SqlParameter("@tm_impostav_7", DBNull.Value);
            else
                param116 = new SqlParameter("@tm_impostav_7", this._tm_impostav_7);
            param116.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param116);

            SqlParameter param117;
            if (this._tm_impostav_8 == null)
                param117 = new SqlParameter("@tm_impostav_8", DBNull.Value);
            else
                param117 = new SqlParameter("@tm_impostav_8", this._tm_impostav_8);
            param117.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param117);

            SqlParameter param118;
            // @tm_totdocv closes the v-suffixed runs that began at @tm_imponibv_1. It is a plain
            // Decimal read of its field, with no arithmetic over the slots above.
            if (this._tm_totdocv == null)
                param118 = new SqlParameter("@tm_totdocv", DBNull.Value);
            else
                param118 = new SqlParameter("@tm_totdocv", this._tm_totdocv);
            param118.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param118);

            SqlParameter param119;
            // Text is the legacy large-text type. With Size unset, the whole string is sent
            // whatever its length, and like VarChar it is non-Unicode, unlike NText.
            if (this._tm_note == null)
                param119 = new SqlParameter("@tm_note", DBNull.Value);
            else
                param119 = new SqlParameter("@tm_note", this._tm_note);
            param119.SqlDbType = SqlDbType.Text;
            cmd.Parameters.Add(param119);

            SqlParameter param120;
            if (this._tm_datregef == null)
                param120 = new SqlParameter("@tm_datregef", DBNull.Value);
            else
                param120 = new SqlParameter("@tm_datregef", this._tm_datregef);
            param120.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param120);

            SqlParameter param121;
            if (this._tm_numregef == null)
                param121 = new SqlParameter("@tm_numregef", DBNull.Value);
            else
                param121 = new SqlParameter("@tm_numregef", this._tm_numregef);
            param121.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param121);

            SqlParameter param122;
            // @tm_datregin and @tm_numrgin are separate DateTime and Int parameters, like
            // @tm_datregef and @tm_numregef just before them. A date may be present while its
            // number is NULL, or the other way round.
            if (this._tm_datregin == null)
                param122 = new SqlParameter("@tm_datregin", DBNull.Value);
            else
                param122 = new SqlParameter("@tm_datregin", this._tm_datregin);
            param122.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param122);

            SqlParameter param123;
            if (this._tm_numrgin == null)
                param123 = new SqlParameter("@tm_numrgin", DBNull.Value);
            else
                param123 = new SqlParameter("@tm_numrgin", this._tm_numrgin);
            param123.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param123);

            SqlParameter param124;
            // @tm_causale and the later @tm_causcap are both SmallInt but come from distinct
            // fields. Changing the type of one leaves the other unaffected.
            if (this._tm_causale == null)
                param124 = new SqlParameter("@tm_causale", DBNull.Value);
            else
                param124 = new SqlParameter("@tm_causale", this._tm_causale);
            param124.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param124);

            SqlParameter param125;
            // Decimal values here are sent exactly as decimals, with no binary rounding, unlike
            // the Float parameters such as @tm_cambio or @tm_peso.
            if (this._tm_totlordo == null)
                param125 = new SqlParameter("@tm_totlordo", DBNull.Value);
            else
                param125 = new SqlParameter("@tm_totlordo", this._tm_totlordo);
            param125.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param125);

            SqlParameter param126;
            if (this._tm_totmerce == null)
                param126 = new SqlParameter("@tm_totmerce", DBNull.Value);
            else
                param126 = new SqlParameter("@tm_totmerce", this._tm_totmerce);
            param126.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param126);

            SqlParameter param127;
            // @tm_totlordov and @tm_totmercev repeat @tm_totlordo and @tm_totmerce with a trailing
            // v. Each of the four has its own field and its own null test.
            if (this._tm_totlordov == null)
                param127 = new SqlParameter("@tm_totlordov", DBNull.Value);
            else
                param127 = new SqlParameter("@tm_totlordov", this._tm_totlordov);
            param127.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param127);

            SqlParameter param128;
            if (this._tm_totmercev == null)
                param128 = new SqlParameter("@tm_totmercev", DBNull.Value);
            else
                param128 = new SqlParameter("@tm_totmercev", this._tm_totmercev);
            param128.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param128);

            SqlParameter param129;
            // Int parameters such as @tm_codcena reject fractions at execution only if conversion
            // cannot produce a whole number. This method itself never inspects the value.
            if (this._tm_codcena == null)
                param129 = new SqlParameter("@tm_codcena", DBNull.Value);
            else
                param129 = new SqlParameter("@tm_codcena", this._tm_codcena);
            param129.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param129);

            SqlParameter param130;
            // A null _tm_codaspe becomes NULL, even though _tm_aspetto earlier holds VarChar text.
            // The two are unrelated here, apart from living in the same collection.
            if (this._tm_codaspe == null)
                param130 = new SqlParameter("@tm_codaspe", DBNull.Value);
            else
                param130 = new SqlParameter("@tm_codaspe", this._tm_codaspe);
            param130.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param130);

            SqlParameter param131;
            // An Int parameter carries no leading zeros. If a field holding digit text such as
            // "03069" were sent as Int, it would arrive as the number 3069.
            if (this._tm_abi == null)
                param131 = new SqlParameter("@tm_abi", DBNull.Value);
            else
                param131 = new SqlParameter("@tm_abi", this._tm_abi);
            param131.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param131);

            SqlParameter param132;
            if (this._tm_cab == null)
                param132 = new SqlParameter("@tm_cab", DBNull.Value);
            else
                param132 = new SqlParameter("@tm_cab", this._tm_cab);
            param132.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param132);

            SqlParameter param133;
            // @tm_pesonetto is Float, like @tm_peso. A value such as 2.675 is sent as the nearest
            // double, so the last digits may differ from the decimal the field was given.
            if (this._tm_pesonetto == null)
                param133 = new SqlParameter("@tm_pesonetto", DBNull.Value);
            else
                param133 = new SqlParameter("@tm_pesonetto", this._tm_pesonetto);
            param133.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(param133);

            SqlParameter param134;
            // @tm_datpar joins @tm_annpar, @tm_alfpar and @tm_numpar as a further separate
            // parameter. Its DateTime is subject to the same range and 3.33 ms rounding as every
            // datetime here.
            if (this._tm_datpar == null)
                param134 = new SqlParameter("@tm_datpar", DBNull.Value);
            else
                param134 = new SqlParameter("@tm_datpar", this._tm_datpar);
            param134.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param134);

            SqlParameter param135;
            // @tm_annfat is SmallInt, like @tm_anno, and @tm_tiporkfat below is VarChar, like
            // @tm_tipork. Each pair shares a type but reads separate fields.
            if (this._tm_annfat == null)
                param135 = new SqlParameter("@tm_annfat", DBNull.Value);
            else
                param135 = new SqlParameter("@tm_annfat", this._tm_annfat);
            param135.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param135);

            SqlParameter param136;
            if (this._tm_tiporkfat == null)
                param136 = new SqlParameter("@tm_tiporkfat", DBNull.Value);
            else
                param136 = new SqlParameter("@tm_tiporkfat", this._tm_tiporkfat);
            param136.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param136);

            SqlParameter param137;
            // @tm_commeca is Int, while @tm_subcommeca below is VarChar. Despite the related names
            // they are typed differently, so digit text in _tm_subcommeca stays text.
            if (this._tm_commeca == null)
                param137 = new SqlParameter("@tm_commeca", DBNull.Value);
            else
                param137 = new SqlParameter("@tm_commeca", this._tm_commeca);
            param137.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param137);

            SqlParameter param138;
            if (this._tm_subcommeca == null)
                param138 = new SqlParameter("@tm_subcommeca", DBNull.Value);
            else
                param138 = new SqlParameter("@tm_subcommeca", this._tm_subcommeca);
            param138.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param138);

            SqlParameter param139;
            // The @tm_datsca_ run begins here with slots 1 to 5, and slots 6 to 8 are added much
            // later, after @tm_impscav_8. Binding by name makes the split harmless, but all eight
            // must be present if the command refers to all eight.
            if (this._tm_datsca_1 == null)
                param139 = new SqlParameter("@tm_datsca_1", DBNull.Value);
            else
                param139 = new SqlParameter("@tm_datsca_1", this._tm_datsca_1);
            param139.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param139);

            SqlParameter param140;
            if (this._tm_datsca_2 == null)
                param140 = new SqlParameter("@tm_datsca_2", DBNull.Value);
            else
                param140 = new SqlParameter("@tm_datsca_2", this._tm_datsca_2);
            param140.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param140);

            SqlParameter param141;
            if (this._tm_datsca_3 == null)
                param141 = new SqlParameter("@tm_datsca_3", DBNull.Value);
            else
                param141 = new SqlParameter("@tm_datsca_3", this._tm_datsca_3);
            param141.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param141);

            SqlParameter param142;
            if (this._tm_datsca_4 == null)
                param142 = new SqlParameter("@tm_datsca_4", DBNull.Value);
            else
                param142 = new SqlParameter("@tm_datsca_4", this._tm_datsca_4);
            param142.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param142);

            SqlParameter param143;
            if (this._tm_datsca_5 == null)
                param143 = new SqlParameter("@tm_datsca_5", DBNull.Value);
            else
                param143 = new SqlParameter("@tm_datsca_5", this._tm_datsca_5);
            param143.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param143);

            SqlParameter param144;
            // Slots 1 to 5 of @tm_impsca_ are here and slots 6 to 8 are near the end. Each is
            // Decimal, with precision and scale inferred from its own value.
            if (this._tm_impsca_1 == null)
                param144 = new SqlParameter("@tm_impsca_1", DBNull.Value);
            else
                param144 = new SqlParameter("@tm_impsca_1", this._tm_impsca_1);
            param144.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param144);

            SqlParameter param145;
            if (this._tm_impsca_2 == null)
                param145 = new SqlParameter("@tm_impsca_2", DBNull.Value);
            else
                param145 = new SqlParameter("@tm_impsca_2", this._tm_impsca_2);
            param145.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param145);

            SqlParameter param146;
            if (this._tm_impsca_3 == null)
                param146 = new SqlParameter("@tm_impsca_3", DBNull.Value);
            else
                param146 = new SqlParameter("@tm_impsca_3", this._tm_impsca_3);
            param146.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param146);

            SqlParameter param147;
            if (this._tm_impsca_4 == null)
                param147 = new SqlParameter("@tm_impsca_4", DBNull.Value);
            else
                param147 = new SqlParameter("@tm_impsca_4", this._tm_impsca_4);
            param147.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param147);

            SqlParameter param148;
            if (this._tm_impsca_5 == null)
                param148 = new SqlParameter("@tm_impsca_5", DBNull.Value);
            else
                param148 = new SqlParameter("@tm_impsca_5", this._tm_impsca_5);
            param148.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param148);

            SqlParameter param149;
            // A VarChar holding "0" or any other short string is still a value, not NULL. Only the
            // field being a null reference selects DBNull.Value.
            if (this._tm_vistato == null)
                param149 = new SqlParameter("@tm_vistato", DBNull.Value);
            else
                param149 = new SqlParameter("@tm_vistato", this._tm_vistato);
            param149.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param149);

            SqlParameter param150;
            // @tm_datregom and @tm_numregom form the third date-and-number pair, after the ef and
            // in pairs. They are again independent DateTime and Int parameters.
            if (this._tm_datregom == null)
                param150 = new SqlParameter("@tm_datregom", DBNull.Value);
            else
                param150 = new SqlParameter("@tm_datregom", this._tm_datregom);
            param150.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param150);

            SqlParameter param151;
            if (this._tm_numregom == null)
                param151 = new SqlParameter("@tm_numregom", DBNull.Value);
            else
                param151 = new SqlParameter("@tm_numregom", this._tm_numregom);
            param151.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param151);

            SqlParameter param152;
            // @tm_magimp is SmallInt, like @tm_magaz and @tm_magaz2, but reads its own field. No
            // value is copied between these three parameters.
            if (this._tm_magimp == null)
                param152 = new SqlParameter("@tm_magimp", DBNull.Value);
            else
                param152 = new SqlParameter("@tm_magimp", this._tm_magimp);
            param152.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param152);

            SqlParameter param153;
            // @tm_banc1 and @tm_banc2 are VarChar texts, while @tm_codbanc much later is SmallInt.
            // The declared type, not the shared part of the name, decides how each value is sent.
            if (this._tm_banc1 == null)
                param153 = new SqlParameter("@tm_banc1", DBNull.Value);
            else
                param153 = new SqlParameter("@tm_banc1", this._tm_banc1);
            param153.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param153);

            SqlParameter param154;
            if (this._tm_banc2 == null)
                param154 = new SqlParameter("@tm_banc2", DBNull.Value);
            else
                param154 = new SqlParameter("@tm_banc2", this._tm_banc2);
            param154.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param154);

            SqlParameter param155;
            // With Size inferred, a shorter string in _tm_flevas produces a shorter parameter on
            // each call. Two executions can therefore send the same parameter with different
            // lengths.
            if (this._tm_flevas == null)
                param155 = new SqlParameter("@tm_flevas", DBNull.Value);
            else
                param155 = new SqlParameter("@tm_flevas", this._tm_flevas);
            param155.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param155);

            SqlParameter param156;
            // A null _tm_causcap still produces a typed NULL smallint. Because the type line runs
            // in both branches, the parameter is never left untyped.
            if (this._tm_causcap == null)
                param156 = new SqlParameter("@tm_causcap", DBNull.Value);
            else
                param156 = new SqlParameter("@tm_causcap", this._tm_causcap);
            param156.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param156);

            SqlParameter param157;
            // Nothing here fills @tm_ultagg with the current time. The command receives whatever
            // DateTime _tm_ultagg holds when the method runs, or NULL.
            if (this._tm_ultagg == null)
                param157 = new SqlParameter("@tm_ultagg", DBNull.Value);
            else
                param157 = new SqlParameter("@tm_ultagg", this._tm_ultagg);
            param157.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param157);

            SqlParameter param158;
            // @tm_vettor2 is SmallInt, like @tm_vettor. A value above 32767 would overflow at
            // execution just as it would for the first one.
            if (this._tm_vettor2 == null)
                param158 = new SqlParameter("@tm_vettor2", DBNull.Value);
            else
                param158 = new SqlParameter("@tm_vettor2", this._tm_vettor2);
            param158.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param158);

            SqlParameter param159;
            // From @tm_bolliv to @tm_totomagv, the blocks repeat earlier Decimal names with a
            // trailing v. Each reads its own field, so setting the v fields is separate from
            // setting the plain ones.
            if (this._tm_bolliv == null)
                param159 = new SqlParameter("@tm_bolliv", DBNull.Value);
            else
                param159 = new SqlParameter("@tm_bolliv", this._tm_bolliv);
            param159.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param159);

            SqlParameter param160;
            if (this._tm_speincv == null)
                param160 = new SqlParameter("@tm_speincv", DBNull.Value);
            else
                param160 = new SqlParameter("@tm_speincv", this._tm_speincv);
            param160.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param160);

            SqlParameter param161;
            if (this._tm_pagatov == null)
                param161 = new SqlParameter("@tm_pagatov", DBNull.Value);
            else
                param161 = new SqlParameter("@tm_pagatov", this._tm_pagatov);
            param161.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param161);

            SqlParameter param162;
            if (this._tm_abbuonov == null)
                param162 = new SqlParameter("@tm_abbuonov", DBNull.Value);
            else
                param162 = new SqlParameter("@tm_abbuonov", this._tm_abbuonov);
            param162.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param162);

            SqlParameter param163;
            if (this._tm_totomagv == null)
                param163 = new SqlParameter("@tm_totomagv", DBNull.Value);
            else
                param163 = new SqlParameter("@tm_totomagv", this._tm_totomagv);
            param163.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param163);

            SqlParameter param164;
            // The @tm_impscav_ run is also split, with slots 1 to 5 here and slots 6 to 8 later.
            // Every slot is Decimal with the same null rule.
            if (this._tm_impscav_1 == null)
                param164 = new SqlParameter("@tm_impscav_1", DBNull.Value);
            else
                param164 = new SqlParameter("@tm_impscav_1", this._tm_impscav_1);
            param164.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param164);

            SqlParameter param165;
            if (this._tm_impscav_2 == null)
                param165 = new SqlParameter("@tm_impscav_2", DBNull.Value);
            else
                param165 = new SqlParameter("@tm_impscav_2", this._tm_impscav_2);
            param165.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param165);

            SqlParameter param166;
            if (this._tm_impscav_3 == null)
                param166 = new SqlParameter("@tm_impscav_3", DBNull.Value);
            else
                param166 = new SqlParameter("@tm_impscav_3", this._tm_impscav_3);
            param166.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param166);

            SqlParameter param167;
            if (this._tm_impscav_4 == null)
                param167 = new SqlParameter("@tm_impscav_4", DBNull.Value);
            else
                param167 = new SqlParameter("@tm_impscav_4", this._tm_impscav_4);
            param167.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param167);

            SqlParameter param168;
            if (this._tm_impscav_5 == null)
                param168 = new SqlParameter("@tm_impscav_5", DBNull.Value);
            else
                param168 = new SqlParameter("@tm_impscav_5", this._tm_impscav_5);
            param168.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param168);

            SqlParameter param169;
            // From @tm_andescr1 to @tm_ancodfis, every parameter is VarChar text. With no Size
            // set, a long value is sent whole, and any column limit is applied on the server.
            if (this._tm_andescr1 == null)
                param169 = new SqlParameter("@tm_andescr1", DBNull.Value);
            else
                param169 = new SqlParameter("@tm_andescr1", this._tm_andescr1);
            param169.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param169);

            SqlParameter param170;
            if (this._tm_andescr2 == null)
                param170 = new SqlParameter("@tm_andescr2", DBNull.Value);
            else
                param170 = new SqlParameter("@tm_andescr2", this._tm_andescr2);
            param170.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param170);

            SqlParameter param171;
            if (this._tm_anindir == null)
                param171 = new SqlParameter("@tm_anindir", DBNull.Value);
            else
                param171 = new SqlParameter("@tm_anindir", this._tm_anindir);
            param171.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param171);

            SqlParameter param172;
            if (this._tm_ancap == null)
                param172 = new SqlParameter("@tm_ancap", DBNull.Value);
            else
                param172 = new SqlParameter("@tm_ancap", this._tm_ancap);
            param172.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param172);

            SqlParameter param173;
            if (this._tm_ancitta == null)
                param173 = new SqlParameter("@tm_ancitta", DBNull.Value);
            else
                param173 = new SqlParameter("@tm_ancitta", this._tm_ancitta);
            param173.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param173);

            SqlParameter param174;
            if (this._tm_anprov == null)
                param174 = new SqlParameter("@tm_anprov", DBNull.Value);
            else
                param174 = new SqlParameter("@tm_anprov", this._tm_anprov);
            param174.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param174);

            SqlParameter param175;
            // @tm_ancodfis is passed as given, with no format or length check. Validating its
            // content, if required, must happen before this method runs.
            if (this._tm_ancodfis == null)
                param175 = new SqlParameter("@tm_ancodfis", DBNull.Value);
            else
                param175 = new SqlParameter("@tm_ancodfis", this._tm_ancodfis);
            param175.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param175);

            SqlParameter param176;
            // @tm_fattsep is VarChar, not a bit. Whatever string the field holds reaches the
            // server unchanged.
            if (this._tm_fattsep == null)
                param176 = new SqlParameter("@tm_fattsep", DBNull.Value);
            else
                param176 = new SqlParameter("@tm_fattsep", this._tm_fattsep);
            param176.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param176);

            SqlParameter param177;
            // @tm_totriemrf and @tm_totriemrfv are a Decimal pair with and without the trailing v.
            // Each is read from its own field and sent with its value's own scale.
            if (this._tm_totriemrf == null)
                param177 = new SqlParameter("@tm_totriemrf", DBNull.Value);
            else
                param177 = new SqlParameter("@tm_totriemrf", this._tm_totriemrf);
            param177.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param177);

            SqlParameter param178;
            if (this._tm_totriemrfv == null)
                param178 = new SqlParameter("@tm_totriemrfv", DBNull.Value);
            else
                param178 = new SqlParameter("@tm_totriemrfv", this._tm_totriemrfv);
            param178.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param178);

            SqlParameter param179;
            // @tm_salriemrf is VarChar, even though its neighbours @tm_totriemrf and
            // @tm_totriemrfv are Decimal. The declared type, not the name, decides how the value
            // is sent.
            if (this._tm_salriemrf == null)
                param179 = new SqlParameter("@tm_salriemrf", DBNull.Value);
            else
                param179 = new SqlParameter("@tm_salriemrf", this._tm_salriemrf);
            param179.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param179);

            SqlParameter param180;
            // @tm_totacceva, @tm_totaccevav and @tm_salacceva follow the same shape as the
            // preceding three: two Decimal values and one VarChar, each with its own null test.
            if (this._tm_totacceva == null)
                param180 = new SqlParameter("@tm_totacceva", DBNull.Value);
            else
                param180 = new SqlParameter("@tm_totacceva", this._tm_totacceva);
            param180.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param180);

            SqlParameter param181;
            if (this._tm_totaccevav == null)
                param181 = new SqlParameter("@tm_totaccevav", DBNull.Value);
            else
                param181 = new SqlParameter("@tm_totaccevav", this._tm_totaccevav);
            param181.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param181);

            SqlParameter param182;
            if (this._tm_salacceva == null)
                param182 = new SqlParameter("@tm_salacceva", DBNull.Value);
            else
                param182 = new SqlParameter("@tm_salacceva", this._tm_salacceva);
            param182.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param182);

            SqlParameter param183;
            // @tm_dtcomiva is another DateTime. A value earlier than the datetime lower bound
            // fails only when the command executes, so this method returns normally even then.
            if (this._tm_dtcomiva == null)
                param183 = new SqlParameter("@tm_dtcomiva", DBNull.Value);
            else
                param183 = new SqlParameter("@tm_dtcomiva", this._tm_dtcomiva);
            param183.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param183);

            SqlParameter param184;
            // @tm_ccambiati is declared Int, and any integer in its field within the 32-bit range
            // is sent as it is.
            if (this._tm_ccambiati == null)
                param184 = new SqlParameter("@tm_ccambiati", DBNull.Value);
            else
                param184 = new SqlParameter("@tm_ccambiati", this._tm_ccambiati);
            param184.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param184);

            SqlParameter param185;
            // @tm_speimb and @tm_speimbv form one more Decimal pair with a trailing v. Neither is
            // derived from the other here.
            if (this._tm_speimb == null)
                param185 = new SqlParameter("@tm_speimb", DBNull.Value);
            else
                param185 = new SqlParameter("@tm_speimb", this._tm_speimb);
            param185.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param185);

            SqlParameter param186;
            if (this._tm_speimbv == null)
                param186 = new SqlParameter("@tm_speimbv", DBNull.Value);
            else
                param186 = new SqlParameter("@tm_speimbv", this._tm_speimbv);
            param186.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param186);

            SqlParameter param187;
            // @tm_diffda and @tm_diffiva are both Decimal. A negative value is sent with its sign,
            // and zero is sent as 0 rather than as NULL.
            if (this._tm_diffda == null)
                param187 = new SqlParameter("@tm_diffda", DBNull.Value);
            else
                param187 = new SqlParameter("@tm_diffda", this._tm_diffda);
            param187.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param187);

            SqlParameter param188;
            if (this._tm_diffiva == null)
                param188 = new SqlParameter("@tm_diffiva", DBNull.Value);
            else
                param188 = new SqlParameter("@tm_diffiva", this._tm_diffiva);
            param188.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param188);

            SqlParameter param189;
            // @tm_cosdog and @tm_costrasp are separate Decimal parameters. As everywhere in this
            // method, they are read straight from their fields without rounding or summing.
            if (this._tm_cosdog == null)
                param189 = new SqlParameter("@tm_cosdog", DBNull.Value);
            else
                param189 = new SqlParameter("@tm_cosdog", this._tm_cosdog);
            param189.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param189);

            SqlParameter param190;
            if (this._tm_costrasp == null)
                param190 = new SqlParameter("@tm_costrasp", DBNull.Value);
            else
                param190 = new SqlParameter("@tm_costrasp", this._tm_costrasp);
            param190.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param190);

            SqlParameter param191;
            // @tm_cosvar1 to @tm_cosvar3 are numbered without an underscore, unlike the _1 to _8
            // runs. Their @ names still match their field names exactly, minus the leading
            // underscore.
            if (this._tm_cosvar1 == null)
                param191 = new SqlParameter("@tm_cosvar1", DBNull.Value);
            else
                param191 = new SqlParameter("@tm_cosvar1", this._tm_cosvar1);
            param191.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param191);

            SqlParameter param192;
            if (this._tm_cosvar2 == null)
                param192 = new SqlParameter("@tm_cosvar2", DBNull.Value);
            else
                param192 = new SqlParameter("@tm_cosvar2", this._tm_cosvar2);
            param192.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param192);

            SqlParameter param193;
            if (this._tm_cosvar3 == null)
                param193 = new SqlParameter("@tm_cosvar3", DBNull.Value);
            else
                param193 = new SqlParameter("@tm_cosvar3", this._tm_cosvar3);
            param193.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param193);

            SqlParameter param194;
            // @tm_tippaga_1 to @tm_tippaga_5 are added here, and @tm_tippaga_6 to @tm_tippaga_8
            // come after @tm_opnome. All eight slots are SmallInt.
            if (this._tm_tippaga_1 == null)
                param194 = new SqlParameter("@tm_tippaga_1", DBNull.Value);
            else
                param194 = new SqlParameter("@tm_tippaga_1", this._tm_tippaga_1);
            param194.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param194);

            SqlParameter param195;
            if (this._tm_tippaga_2 == null)
                param195 = new SqlParameter("@tm_tippaga_2", DBNull.Value);
            else
                param195 = new SqlParameter("@tm_tippaga_2", this._tm_tippaga_2);
            param195.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param195);

            SqlParameter param196;
            if (this._tm_tippaga_3 == null)
                param196 = new SqlParameter("@tm_tippaga_3", DBNull.Value);
            else
                param196 = new SqlParameter("@tm_tippaga_3", this._tm_tippaga_3);
            param196.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param196);

            SqlParameter param197;
            if (this._tm_tippaga_4 == null)
                param197 = new SqlParameter("@tm_tippaga_4", DBNull.Value);
            else
                param197 = new SqlParameter("@tm_tippaga_4", this._tm_tippaga_4);
            param197.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param197);

            SqlParameter param198;
            if (this._tm_tippaga_5 == null)
                param198 = new SqlParameter("@tm_tippaga_5", DBNull.Value);
            else
                param198 = new SqlParameter("@tm_tippaga_5", this._tm_tippaga_5);
            param198.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param198);

            SqlParameter param199;
            // @tm_codbanc is SmallInt, unlike the VarChar @tm_banc1 and @tm_banc2. A value in
            // _tm_codbanc must fit in 16 bits to survive execution.
            if (this._tm_codbanc == null)
                param199 = new SqlParameter("@tm_codbanc", DBNull.Value);
            else
                param199 = new SqlParameter("@tm_codbanc", this._tm_codbanc);
            param199.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param199);

            SqlParameter param200;
            // @tm_opnome is plain VarChar text and is sent whole. Non-Unicode conversion applies
            // to it as to every VarChar here.
            if (this._tm_opnome == null)
                param200 = new SqlParameter("@tm_opnome", DBNull.Value);
            else
                param200 = new SqlParameter("@tm_opnome", this._tm_opnome);
            param200.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param200);

            SqlParameter param201;
            // The second part of the tippaga run starts here. It completes slots 6 to 8 with the
            // same SmallInt type as slots 1 to 5.
            if (this._tm_tippaga_6 == null)
                param201 = new SqlParameter("@tm_tippaga_6", DBNull.Value);
            else
                param201 = new SqlParameter("@tm_tippaga_6", this._tm_tippaga_6);
            param201.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param201);

            SqlParameter param202;
            if (this._tm_tippaga_7 == null)
                param202 = new SqlParameter("@tm_tippaga_7", DBNull.Value);
            else
                param202 = new SqlParameter("@tm_tippaga_7", this._tm_tippaga_7);
            param202.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param202);

            SqlParameter param203;
            if (this._tm_tippaga_8 == null)
                param203 = new SqlParameter("@tm_tippaga_8", DBNull.Value);
            else
                param203 = new SqlParameter("@tm_tippaga_8", this._tm_tippaga_8);
            param203.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param203);

            SqlParameter param204;
            // @tm_impscav_6 to @tm_impscav_8 complete the impscav run begun at @tm_impscav_1.
            // Being far from slots 1 to 5 in the collection does not matter, because matching is
            // by name.
            if (this._tm_impscav_6 == null)
                param204 = new SqlParameter("@tm_impscav_6", DBNull.Value);
            else
                param204 = new SqlParameter("@tm_impscav_6", this._tm_impscav_6);
            param204.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param204);

            SqlParameter param205;
            if (this._tm_impscav_7 == null)
                param205 = new SqlParameter("@tm_impscav_7", DBNull.Value);
            else
                param205 = new SqlParameter("@tm_impscav_7", this._tm_impscav_7);
            param205.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param205);

            SqlParameter param206;
            if (this._tm_impscav_8 == null)
                param206 = new SqlParameter("@tm_impscav_8", DBNull.Value);
            else
                param206 = new SqlParameter("@tm_impscav_8", this._tm_impscav_8);
            param206.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param206);

            SqlParameter param207;
            // @tm_datsca_6 to @tm_datsca_8 complete the datsca run. Each is a DateTime with its
            // own null test, like slots 1 to 5.
            if (this._tm_datsca_6 == null)
                param207 = new SqlParameter("@tm_datsca_6", DBNull.Value);
            else
                param207 = new SqlParameter("@tm_datsca_6", this._tm_datsca_6);
            param207.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param207);

            SqlParameter param208;
            if (this._tm_datsca_7 == null)
                param208 = new SqlParameter("@tm_datsca_7", DBNull.Value);
            else
                param208 = new SqlParameter("@tm_datsca_7", this._tm_datsca_7);
            param208.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param208);

            SqlParameter param209;
            if (this._tm_datsca_8 == null)
                param209 = new SqlParameter("@tm_datsca_8", DBNull.Value);
            else
                param209 = new SqlParameter("@tm_datsca_8", this._tm_datsca_8);
            param209.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param209);

            SqlParameter param210;
            // @tm_impsca_6 to @tm_impsca_8 complete the impsca run, each as Decimal. Together with
            // the datsca slots, all eight numbered positions of both runs are now in cmd.
            if (this._tm_impsca_6 == null)
                param210 = new SqlParameter("@tm_impsca_6", DBNull.Value);
            else
                param210 = new SqlParameter("@tm_impsca_6", this._tm_impsca_6);
            param210.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param210);

            SqlParameter param211;
            if (this._tm_impsca_7 == null)
                param211 = new SqlParameter("@tm_impsca_7", DBNull.Value);
            else
                param211 = new SqlParameter("@tm_impsca_7", this._tm_impsca_7);
            param211.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param211);

            SqlParameter param212;
            if (this._tm_impsca_8 == null)
                param212 = new SqlParameter("@tm_impsca_8", DBNull.Value);
            else
                param212 = new SqlParameter("@tm_impsca_8", this._tm_impsca_8);
            param212.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param212);

            SqlParameter param213;
            // @tm_autpag is VarChar. A null field sends NULL, and any other string, however short,
            // is sent as text.
            if (this._tm_autpag == null)
                param213 = new SqlParameter("@tm_autpag", DBNull.Value);
            else
                param213 = new SqlParameter("@tm_autpag", this._tm_autpag);
            param213.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param213);

            SqlParameter param214;
            // @tm_annotco is SmallInt, like @tm_anno and @tm_annfat. Each of the three reads a
            // separate field, and each is bound to the range -32768 to 32767.
            if (this._tm_annotco == null)
                param214 = new SqlParameter("@tm_annotco", DBNull.Value);
            else
                param214 = new SqlParameter("@tm_annotco", this._tm_annotco);
            param214.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param214);

            SqlParameter param215;
            if (this._tm_codstag == null)
                param215 = new SqlParameter("@tm_codstag", DBNull.Value);
            else
                param215 = new SqlParameter("@tm_codstag", this._tm_codstag);
            param215.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param215);

            SqlParameter param216;
            // @tm_codcfam is VarChar, while the blocks around it are mostly numeric. Digit-only
            // text in _tm_codcfam stays a string and is not converted to a number here.
            if (this._tm_codcfam == null)
                param216 = new SqlParameter("@tm_codcfam", DBNull.Value);
            else
                param216 = new SqlParameter("@tm_codcfam", this._tm_codcfam);
            param216.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param216);

            SqlParameter param217;
            // @tm_idpick is Int. The method neither generates nor checks this identifier; it only
            // passes along the field's current value.
            if (this._tm_idpick == null)
                param217 = new SqlParameter("@tm_idpick", DBNull.Value);
            else
                param217 = new SqlParameter("@tm_idpick", this._tm_idpick);
            param217.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param217);

            SqlParameter param218;
            if (this._tm_codchia == null)
                param218 = new SqlParameter("@tm_codchia", DBNull.Value);
            else
                param218 = new SqlParameter("@tm_codchia", this._tm_codchia);
            param218.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param218);

            SqlParameter param219;
            // @tm_numcontr, @tm_rinnid, @tm_codattc and @tm_contfatt close the list as four Int
            // parameters. Each has the same null rule and the same 32-bit range.
            if (this._tm_numcontr == null)
                param219 = new SqlParameter("@tm_numcontr", DBNull.Value);
            else
                param219 = new SqlParameter("@tm_numcontr", this._tm_numcontr);
            param219.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param219);

            SqlParameter param220;
            if (this._tm_rinnid == null)
                param220 = new SqlParameter("@tm_rinnid", DBNull.Value);
            else
                param220 = new SqlParameter("@tm_rinnid", this._tm_rinnid);
            param220.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param220);

            SqlParameter param221;
            // @tm_codattc follows the common pattern: null yields a typed int NULL, and any other
            // value is converted to int only when the command executes.
            if (this._tm_codattc == null)
                param221 = new SqlParameter("@tm_codattc", DBNull.Value);
            else
                param221 = new SqlParameter("@tm_codattc", this._tm_codattc);
            param221.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param221);

            SqlParameter param222;
            // @tm_contfatt is the last of the 222 blocks. Because the method returns nothing, a
            // caller learns of a name or type mismatch only when it executes cmd.
            if (this._tm_contfatt == null)
                param222 = new SqlParameter("@tm_contfatt", DBNull.Value);
            else
                param222 = new SqlParameter("@tm_contfatt", this._tm_contfatt);
            param222.SqlDbType = SqlDbType.Int;
            // After this Add, cmd holds every parameter from @codditt to @tm_contfatt, in Add
            // order, alongside anything that was already in the collection before the call.
            cmd.Parameters.Add(param222);
        }
    }
}
