/*
 * Copies the fields of a tabanaz object into a SqlCommand as named input parameters, so that SQL
 * text naming @codditt through @tb_pgulregce can read the object's current values. One private
 * method does all the work: for each of 175 fields it builds a SqlParameter, sends DBNull.Value in
 * place of a null field, sets the SQL type explicitly, and appends the parameter to
 * cmd.Parameters. The object's fields are only read, and the only thing written is the command's
 * parameter collection. The caller keeps the command text, the connection and the execution, and
 * must run this method on a command before executing it.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace DB
{
    public partial class tabanaz : EntityGeneric
    {
        private void AddParameters(SqlCommand cmd)
        {
            // One variable is reused by every block. Each if/else assigns a new SqlParameter
            // before SqlDbType is set, so the type always goes to the parameter that is about to
            // be added. If a SqlDbType line were moved above its if/else, it would instead retype
            // the parameter that the previous block had already added.
            SqlParameter param;

            // A null field is replaced by DBNull.Value because SqlClient treats a parameter whose
            // Value is a plain null as not supplied, while DBNull.Value sends SQL NULL. Only a
            // null takes this branch: an empty string in _codditt is not null, so it goes out as
            // an empty varchar and not as NULL.
            if (this._codditt == null)
                param = new SqlParameter("@codditt", DBNull.Value);
            else
                param = new SqlParameter("@codditt", this._codditt);
            // Setting SqlDbType after construction overrides the type SqlClient would infer from
            // the value. This matters most on the DBNull branch, where the value carries no type
            // of its own, so the NULL is declared as varchar. No Size is set, so the declared
            // length comes from the string the parameter holds.
            param.SqlDbType = SqlDbType.VarChar;
            // Add puts the parameter at the end of the collection. Nothing here compares the name
            // with the SQL text, so the string given to each constructor must match its
            // placeholder exactly, including the leading @. A misspelt name is only noticed when
            // the command runs.
            cmd.Parameters.Add(param);

            // @tb_codanaz is the first parameter whose name carries the tb_ prefix. @codditt, at
            // index 0, is the only one of the 175 without that prefix.
            if (this._tb_codanaz == null)
                param = new SqlParameter("@tb_codanaz", DBNull.Value);
            else
                param = new SqlParameter("@tb_codanaz", this._tb_codanaz);
            // SmallInt is the 16-bit SQL type, ranging from -32768 to 32767. The value is
            // converted when the command runs, not here, so a field holding 40000 makes execution
            // fail instead of being cut down to fit.
            param.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param);

            // @tb_azrags1 and @tb_azrags2 are filled independently. If only _tb_azrags2 is null,
            // @tb_azrags1 carries its string and @tb_azrags2 goes out as NULL.
            if (this._tb_azrags1 == null)
                param = new SqlParameter("@tb_azrags1", DBNull.Value);
            else
                param = new SqlParameter("@tb_azrags1", this._tb_azrags1);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azrags2 == null)
                param = new SqlParameter("@tb_azrags2", DBNull.Value);
            else
                param = new SqlParameter("@tb_azrags2", this._tb_azrags2);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            // The six varchar blocks from @tb_azindir to @tb_azpiva differ only in name. Every
            // block keeps one naming rule: the field name without its leading underscore, plus an
            // @, becomes the parameter name. For example, _tb_azcap becomes @tb_azcap, and a new
            // column added here has to follow the same rule to line up with the SQL text.
            if (this._tb_azindir == null)
                param = new SqlParameter("@tb_azindir", DBNull.Value);
            else
                param = new SqlParameter("@tb_azindir", this._tb_azindir);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azcap == null)
                param = new SqlParameter("@tb_azcap", DBNull.Value);
            else
                param = new SqlParameter("@tb_azcap", this._tb_azcap);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azcitta == null)
                param = new SqlParameter("@tb_azcitta", DBNull.Value);
            else
                param = new SqlParameter("@tb_azcitta", this._tb_azcitta);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            // VarChar sends non-Unicode text. Characters that the database's code page cannot
            // represent are not preserved, which NVarChar would avoid. Every string parameter in
            // this method uses VarChar.
            if (this._tb_azprov == null)
                param = new SqlParameter("@tb_azprov", DBNull.Value);
            else
                param = new SqlParameter("@tb_azprov", this._tb_azprov);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azcodf == null)
                param = new SqlParameter("@tb_azcodf", DBNull.Value);
            else
                param = new SqlParameter("@tb_azcodf", this._tb_azcodf);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azpiva == null)
                param = new SqlParameter("@tb_azpiva", DBNull.Value);
            else
                param = new SqlParameter("@tb_azpiva", this._tb_azpiva);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            // @tb_mascli_1 to @tb_mascli_10 are ten Int parameters, at indices 10 through 19 on an
            // empty collection. Each is a 32-bit SQL int, so a value above 2147483647 or below
            // -2147483648 makes the command fail at execution.
            if (this._tb_mascli_1 == null)
                param = new SqlParameter("@tb_mascli_1", DBNull.Value);
            else
                param = new SqlParameter("@tb_mascli_1", this._tb_mascli_1);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_mascli_2 == null)
                param = new SqlParameter("@tb_mascli_2", DBNull.Value);
            else
                param = new SqlParameter("@tb_mascli_2", this._tb_mascli_2);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_mascli_3 == null)
                param = new SqlParameter("@tb_mascli_3", DBNull.Value);
            else
                param = new SqlParameter("@tb_mascli_3", this._tb_mascli_3);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_mascli_4 == null)
                param = new SqlParameter("@tb_mascli_4", DBNull.Value);
            else
                param = new SqlParameter("@tb_mascli_4", this._tb_mascli_4);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_mascli_5 == null)
                param = new SqlParameter("@tb_mascli_5", DBNull.Value);
            else
                param = new SqlParameter("@tb_mascli_5", this._tb_mascli_5);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_mascli_6 == null)
                param = new SqlParameter("@tb_mascli_6", DBNull.Value);
            else
                param = new SqlParameter("@tb_mascli_6", this._tb_mascli_6);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_mascli_7 == null)
                param = new SqlParameter("@tb_mascli_7", DBNull.Value);
            else
                param = new SqlParameter("@tb_mascli_7", this._tb_mascli_7);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_mascli_8 == null)
                param = new SqlParameter("@tb_mascli_8", DBNull.Value);
            else
                param = new SqlParameter("@tb_mascli_8", this._tb_mascli_8);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_mascli_9 == null)
                param = new SqlParameter("@tb_mascli_9", DBNull.Value);
            else
                param = new SqlParameter("@tb_mascli_9", this._tb_mascli_9);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            // This is the last of the ten @tb_mascli_ parameters. The trailing number is only part
            // of the name; the method does not loop over it, so an eleventh member would need
            // another block written by hand.
            if (this._tb_mascli_10 == null)
                param = new SqlParameter("@tb_mascli_10", DBNull.Value);
            else
                param = new SqlParameter("@tb_mascli_10", this._tb_mascli_10);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            // @tb_masfor_1 to @tb_masfor_10 repeat the @tb_mascli_ pattern exactly: ten Int
            // parameters at indices 20 through 29, each null-checked on its own.
            if (this._tb_masfor_1 == null)
                param = new SqlParameter("@tb_masfor_1", DBNull.Value);
            else
                param = new SqlParameter("@tb_masfor_1", this._tb_masfor_1);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_masfor_2 == null)
                param = new SqlParameter("@tb_masfor_2", DBNull.Value);
            else
                param = new SqlParameter("@tb_masfor_2", this._tb_masfor_2);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_masfor_3 == null)
                param = new SqlParameter("@tb_masfor_3", DBNull.Value);
            else
                param = new SqlParameter("@tb_masfor_3", this._tb_masfor_3);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_masfor_4 == null)
                param = new SqlParameter("@tb_masfor_4", DBNull.Value);
            else
                param = new SqlParameter("@tb_masfor_4", this._tb_masfor_4);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_masfor_5 == null)
                param = new SqlParameter("@tb_masfor_5", DBNull.Value);
            else
                param = new SqlParameter("@tb_masfor_5", this._tb_masfor_5);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_masfor_6 == null)
                param = new SqlParameter("@tb_masfor_6", DBNull.Value);
            else
                param = new SqlParameter("@tb_masfor_6", this._tb_masfor_6);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_masfor_7 == null)
                param = new SqlParameter("@tb_masfor_7", DBNull.Value);
            else
                param = new SqlParameter("@tb_masfor_7", this._tb_masfor_7);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_masfor_8 == null)
                param = new SqlParameter("@tb_masfor_8", DBNull.Value);
            else
                param = new SqlParameter("@tb_masfor_8", this._tb_masfor_8);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_masfor_9 == null)
                param = new SqlParameter("@tb_masfor_9", DBNull.Value);
            else
                param = new SqlParameter("@tb_masfor_9", this._tb_masfor_9);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_masfor_10 == null)
                param = new SqlParameter("@tb_masfor_10", DBNull.Value);
            else
                param = new SqlParameter("@tb_masfor_10", this._tb_masfor_10);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            // @tb_mesech, at index 30, is SmallInt like @tb_codanaz. A value outside the 16-bit
            // range stops the command when it executes, not at this Add.
            if (this._tb_mesech == null)
                param = new SqlParameter("@tb_mesech", DBNull.Value);
            else
                param = new SqlParameter("@tb_mesech", this._tb_mesech);
            param.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param);

            if (this._tb_crediva == null)
                param = new SqlParameter("@tb_crediva", DBNull.Value);
            else
                param = new SqlParameter("@tb_crediva", this._tb_crediva);
            // No Decimal parameter in this method sets Precision or Scale, so SqlClient takes both
            // from each value. A value of 12.50m, for instance, is sent with scale 2, and the
            // server then converts it to the column's declared precision and scale.
            param.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param);

            if (this._tb_uffiva == null)
                param = new SqlParameter("@tb_uffiva", DBNull.Value);
            else
                param = new SqlParameter("@tb_uffiva", this._tb_uffiva);
            // @tb_uffiva goes back to VarChar between the Decimal @tb_crediva and the SmallInt
            // @tb_escomp. The type in each block is set separately and is not carried over from
            // its neighbours.
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_escomp == null)
                param = new SqlParameter("@tb_escomp", DBNull.Value);
            else
                param = new SqlParameter("@tb_escomp", this._tb_escomp);
            param.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param);

            if (this._tb_codatt == null)
                param = new SqlParameter("@tb_codatt", DBNull.Value);
            else
                param = new SqlParameter("@tb_codatt", this._tb_codatt);
            // @tb_codatt, at index 34, is SmallInt. @tb_codattx, added much later, shares the stem
            // but is a separate VarChar parameter.
            param.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param);

            if (this._tb_mentri == null)
                param = new SqlParameter("@tb_mentri", DBNull.Value);
            else
                param = new SqlParameter("@tb_mentri", this._tb_mentri);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_dtulliq == null)
                param = new SqlParameter("@tb_dtulliq", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtulliq", this._tb_dtulliq);
            // DateTime maps to SQL datetime, whose lower bound is far later than
            // DateTime.MinValue. A field left at DateTime.MinValue instead of null therefore makes
            // the command fail at execution; only a null reaches the database as NULL. SQL
            // datetime also rounds fractional seconds in steps of about 3 milliseconds, so .004 is
            // stored as .003.
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            // @tb_plafond, at index 37, is the first of three Decimal parameters with that stem.
            // @tb_plafond2 and @tb_plafond3 come much later, at indices 84 and 85, and each takes
            // its value from its own field.
            if (this._tb_plafond == null)
                param = new SqlParameter("@tb_plafond", DBNull.Value);
            else
                param = new SqlParameter("@tb_plafond", this._tb_plafond);
            param.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param);

            if (this._tb_ventil == null)
                param = new SqlParameter("@tb_ventil", DBNull.Value);
            else
                param = new SqlParameter("@tb_ventil", this._tb_ventil);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_aztmacq_1 == null)
                param = new SqlParameter("@tb_aztmacq_1", DBNull.Value);
            else
                param = new SqlParameter("@tb_aztmacq_1", this._tb_aztmacq_1);
            // @tb_aztmacq_1 to @tb_aztmacq_9 are nine SmallInt parameters at indices 39 through
            // 47. Unlike the ten-member @tb_mascli_ and @tb_masfor_ runs, this run ends at 9.
            param.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param);

            if (this._tb_aztmacq_2 == null)
                param = new SqlParameter("@tb_aztmacq_2", DBNull.Value);
            else
                param = new SqlParameter("@tb_aztmacq_2", this._tb_aztmacq_2);
            param.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param);

            if (this._tb_aztmacq_3 == null)
                param = new SqlParameter("@tb_aztmacq_3", DBNull.Value);
            else
                param = new SqlParameter("@tb_aztmacq_3", this._tb_aztmacq_3);
            param.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param);

            if (this._tb_aztmacq_4 == null)
                param = new SqlParameter("@tb_aztmacq_4", DBNull.Value);
            else
                param = new SqlParameter("@tb_aztmacq_4", this._tb_aztmacq_4);
            param.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param);

            if (this._tb_aztmacq_5 == null)
                param = new SqlParameter("@tb_aztmacq_5", DBNull.Value);
            else
                param = new SqlParameter("@tb_aztmacq_5", this._tb_aztmacq_5);
            param.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param);

            if (this._tb_aztmacq_6 == null)
                param = new SqlParameter("@tb_aztmacq_6", DBNull.Value);
            else
                param = new SqlParameter("@tb_aztmacq_6", this._tb_aztmacq_6);
            param.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param);

            if (this._tb_aztmacq_7 == null)
                param = new SqlParameter("@tb_aztmacq_7", DBNull.Value);
            else
                param = new SqlParameter("@tb_aztmacq_7", this._tb_aztmacq_7);
            param.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param);

            if (this._tb_aztmacq_8 == null)
                param = new SqlParameter("@tb_aztmacq_8", DBNull.Value);
            else
                param = new SqlParameter("@tb_aztmacq_8", this._tb_aztmacq_8);
            param.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param);

            if (this._tb_aztmacq_9 == null)
                param = new SqlParameter("@tb_aztmacq_9", DBNull.Value);
            else
                param = new SqlParameter("@tb_aztmacq_9", this._tb_aztmacq_9);
            param.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param);

            // @tb_dtullg, @tb_rgullg, @tb_riullg, @tb_prdalg and @tb_pravlg mix DateTime, Int and
            // Decimal. Each block sets its own type, so changing one of these types leaves the
            // others untouched.
            if (this._tb_dtullg == null)
                param = new SqlParameter("@tb_dtullg", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtullg", this._tb_dtullg);
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_rgullg == null)
                param = new SqlParameter("@tb_rgullg", DBNull.Value);
            else
                param = new SqlParameter("@tb_rgullg", this._tb_rgullg);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_riullg == null)
                param = new SqlParameter("@tb_riullg", DBNull.Value);
            else
                param = new SqlParameter("@tb_riullg", this._tb_riullg);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_prdalg == null)
                param = new SqlParameter("@tb_prdalg", DBNull.Value);
            else
                param = new SqlParameter("@tb_prdalg", this._tb_prdalg);
            param.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param);

            if (this._tb_pravlg == null)
                param = new SqlParameter("@tb_pravlg", DBNull.Value);
            else
                param = new SqlParameter("@tb_pravlg", this._tb_pravlg);
            param.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param);

            // @tb_dtulel and @tb_rgulel pair a DateTime with an Int, and each is null-checked
            // separately. Either one can go out as NULL while the other carries a value.
            if (this._tb_dtulel == null)
                param = new SqlParameter("@tb_dtulel", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtulel", this._tb_dtulel);
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_rgulel == null)
                param = new SqlParameter("@tb_rgulel", DBNull.Value);
            else
                param = new SqlParameter("@tb_rgulel", this._tb_rgulel);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_dtulgm == null)
                param = new SqlParameter("@tb_dtulgm", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtulgm", this._tb_dtulgm);
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_riulgm == null)
                param = new SqlParameter("@tb_riulgm", DBNull.Value);
            else
                param = new SqlParameter("@tb_riulgm", this._tb_riulgm);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_prcagm == null)
                param = new SqlParameter("@tb_prcagm", DBNull.Value);
            else
                param = new SqlParameter("@tb_prcagm", this._tb_prcagm);
            // Float maps to SQL float, which is a 64-bit double. Whatever numeric value the field
            // holds is sent as a double, so digits beyond roughly 15 to 17 significant figures are
            // lost, and a decimal such as 0.1 arrives as the nearest binary double.
            param.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(param);

            if (this._tb_prscgm == null)
                param = new SqlParameter("@tb_prscgm", DBNull.Value);
            else
                param = new SqlParameter("@tb_prscgm", this._tb_prscgm);
            param.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(param);

            if (this._tb_dtulap == null)
                param = new SqlParameter("@tb_dtulap", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtulap", this._tb_dtulap);
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_dtulst == null)
                param = new SqlParameter("@tb_dtulst", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtulst", this._tb_dtulst);
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            // @tb_dtatsw and @tb_oratsw, like @tb_dtavsw and @tb_oravsw below, each pair a
            // DateTime parameter with an Int parameter. Nothing here combines the two, so either
            // can be NULL independently of its partner.
            if (this._tb_dtatsw == null)
                param = new SqlParameter("@tb_dtatsw", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtatsw", this._tb_dtatsw);
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_oratsw == null)
                param = new SqlParameter("@tb_oratsw", DBNull.Value);
            else
                param = new SqlParameter("@tb_oratsw", this._tb_oratsw);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_dtavsw == null)
                param = new SqlParameter("@tb_dtavsw", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtavsw", this._tb_dtavsw);
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_oravsw == null)
                param = new SqlParameter("@tb_oravsw", DBNull.Value);
            else
                param = new SqlParameter("@tb_oravsw", this._tb_oravsw);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_dtulrv == null)
                param = new SqlParameter("@tb_dtulrv", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtulrv", this._tb_dtulrv);
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_dtulsv == null)
                param = new SqlParameter("@tb_dtulsv", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtulsv", this._tb_dtulsv);
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_recuiva == null)
                param = new SqlParameter("@tb_recuiva", DBNull.Value);
            else
                param = new SqlParameter("@tb_recuiva", this._tb_recuiva);
            // @tb_recuiva is Float, while the next parameter, @tb_ac12iva, is Decimal. The
            // SqlDbType set in each block decides how SqlClient converts the field's value before
            // sending it, so changing a type here changes what the server receives.
            param.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(param);

            if (this._tb_ac12iva == null)
                param = new SqlParameter("@tb_ac12iva", DBNull.Value);
            else
                param = new SqlParameter("@tb_ac12iva", this._tb_ac12iva);
            param.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param);

            if (this._tb_dtulrci == null)
                param = new SqlParameter("@tb_dtulrci", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtulrci", this._tb_dtulrci);
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_dtulrcv == null)
                param = new SqlParameter("@tb_dtulrcv", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtulrcv", this._tb_dtulrcv);
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_rgulrci == null)
                param = new SqlParameter("@tb_rgulrci", DBNull.Value);
            else
                param = new SqlParameter("@tb_rgulrci", this._tb_rgulrci);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_rgulrcv == null)
                param = new SqlParameter("@tb_rgulrcv", DBNull.Value);
            else
                param = new SqlParameter("@tb_rgulrcv", this._tb_rgulrcv);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_dtulaca == null)
                param = new SqlParameter("@tb_dtulaca", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtulaca", this._tb_dtulaca);
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_datnasc == null)
                param = new SqlParameter("@tb_datnasc", DBNull.Value);
            else
                param = new SqlParameter("@tb_datnasc", this._tb_datnasc);
            // @tb_datnasc, at index 74, is a DateTime, so the MinValue rule noted for @tb_dtulliq
            // applies to it as well. The three parameters after it are VarChar.
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_locnasc == null)
                param = new SqlParameter("@tb_locnasc", DBNull.Value);
            else
                param = new SqlParameter("@tb_locnasc", this._tb_locnasc);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_pronasc == null)
                param = new SqlParameter("@tb_pronasc", DBNull.Value);
            else
                param = new SqlParameter("@tb_pronasc", this._tb_pronasc);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_sesso == null)
                param = new SqlParameter("@tb_sesso", DBNull.Value);
            else
                param = new SqlParameter("@tb_sesso", this._tb_sesso);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_perfis == null)
                param = new SqlParameter("@tb_perfis", DBNull.Value);
            else
                param = new SqlParameter("@tb_perfis", this._tb_perfis);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_natura == null)
                param = new SqlParameter("@tb_natura", DBNull.Value);
            else
                param = new SqlParameter("@tb_natura", this._tb_natura);
            // @tb_natura and, a little later, @tb_subcdat are SmallInt parameters between VarChar
            // ones. A string value put into either field would have to parse as a 16-bit number
            // when the command runs.
            param.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param);

            if (this._tb_descatt == null)
                param = new SqlParameter("@tb_descatt", DBNull.Value);
            else
                param = new SqlParameter("@tb_descatt", this._tb_descatt);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_subcdat == null)
                param = new SqlParameter("@tb_subcdat", DBNull.Value);
            else
                param = new SqlParameter("@tb_subcdat", this._tb_subcdat);
            param.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param);

            if (this._tb_dtulppj == null)
                param = new SqlParameter("@tb_dtulppj", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtulppj", this._tb_dtulppj);
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_dtulmrp == null)
                param = new SqlParameter("@tb_dtulmrp", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtulmrp", this._tb_dtulmrp);
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_plafond2 == null)
                param = new SqlParameter("@tb_plafond2", DBNull.Value);
            else
                param = new SqlParameter("@tb_plafond2", this._tb_plafond2);
            param.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param);

            if (this._tb_plafond3 == null)
                param = new SqlParameter("@tb_plafond3", DBNull.Value);
            else
                param = new SqlParameter("@tb_plafond3", this._tb_plafond3);
            param.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param);

            // @tb_dtulplaf, @tb_dtulplaf2 and @tb_dtulplaf3 are three DateTime parameters, each
            // filled from its own field. A null in one does not blank the other two.
            if (this._tb_dtulplaf == null)
                param = new SqlParameter("@tb_dtulplaf", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtulplaf", this._tb_dtulplaf);
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_dtulplaf2 == null)
                param = new SqlParameter("@tb_dtulplaf2", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtulplaf2", this._tb_dtulplaf2);
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_dtulplaf3 == null)
                param = new SqlParameter("@tb_dtulplaf3", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtulplaf3", this._tb_dtulplaf3);
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_codattx == null)
                param = new SqlParameter("@tb_codattx", DBNull.Value);
            else
                param = new SqlParameter("@tb_codattx", this._tb_codattx);
            // @tb_codattx is VarChar while @tb_codatt at index 34 is SmallInt. Despite the shared
            // stem they are separate parameters with separate types, so one can carry text while
            // the other carries a number.
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_multatt == null)
                param = new SqlParameter("@tb_multatt", DBNull.Value);
            else
                param = new SqlParameter("@tb_multatt", this._tb_multatt);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_regautotr == null)
                param = new SqlParameter("@tb_regautotr", DBNull.Value);
            else
                param = new SqlParameter("@tb_regautotr", this._tb_regautotr);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            // @tb_crivacomp, @tb_crivacut, @tb_crivacompa and @tb_crivacuta are four Decimal
            // parameters in a row, at indices 92 through 95. Since none fixes its precision, each
            // value brings its own.
            if (this._tb_crivacomp == null)
                param = new SqlParameter("@tb_crivacomp", DBNull.Value);
            else
                param = new SqlParameter("@tb_crivacomp", this._tb_crivacomp);
            param.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param);

            if (this._tb_crivacut == null)
                param = new SqlParameter("@tb_crivacut", DBNull.Value);
            else
                param = new SqlParameter("@tb_crivacut", this._tb_crivacut);
            param.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param);

            if (this._tb_crivacompa == null)
                param = new SqlParameter("@tb_crivacompa", DBNull.Value);
            else
                param = new SqlParameter("@tb_crivacompa", this._tb_crivacompa);
            param.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param);

            if (this._tb_crivacuta == null)
                param = new SqlParameter("@tb_crivacuta", DBNull.Value);
            else
                param = new SqlParameter("@tb_crivacuta", this._tb_crivacuta);
            param.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param);

            if (this._tb_intraper == null)
                param = new SqlParameter("@tb_intraper", DBNull.Value);
            else
                param = new SqlParameter("@tb_intraper", this._tb_intraper);
            // @tb_intraper and @tb_intraperacq are two VarChar parameters that are null-checked
            // separately. An empty string in either field is sent as-is and not turned into NULL.
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_intraperacq == null)
                param = new SqlParameter("@tb_intraperacq", DBNull.Value);
            else
                param = new SqlParameter("@tb_intraperacq", this._tb_intraperacq);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azcodpcon == null)
                param = new SqlParameter("@tb_azcodpcon", DBNull.Value);
            else
                param = new SqlParameter("@tb_azcodpcon", this._tb_azcodpcon);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azcodanag == null)
                param = new SqlParameter("@tb_azcodanag", DBNull.Value);
            else
                param = new SqlParameter("@tb_azcodanag", this._tb_azcodanag);
            // @tb_azcodanag is an Int among VarChar neighbours, at index 99. Like every Int here,
            // it fails at execution if the value cannot convert to a 32-bit integer.
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_azgestscad == null)
                param = new SqlParameter("@tb_azgestscad", DBNull.Value);
            else
                param = new SqlParameter("@tb_azgestscad", this._tb_azgestscad);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azcodstud == null)
                param = new SqlParameter("@tb_azcodstud", DBNull.Value);
            else
                param = new SqlParameter("@tb_azcodstud", this._tb_azcodstud);
            // @tb_azcodstud and @tb_azcodgrua are SmallInt, at indices 101 and 102, and both are
            // subject to the 16-bit range.
            param.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param);

            if (this._tb_azcodgrua == null)
                param = new SqlParameter("@tb_azcodgrua", DBNull.Value);
            else
                param = new SqlParameter("@tb_azcodgrua", this._tb_azcodgrua);
            param.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param);

            if (this._tb_azstato == null)
                param = new SqlParameter("@tb_azstato", DBNull.Value);
            else
                param = new SqlParameter("@tb_azstato", this._tb_azstato);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azpersfg == null)
                param = new SqlParameter("@tb_azpersfg", DBNull.Value);
            else
                param = new SqlParameter("@tb_azpersfg", this._tb_azpersfg);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azprofes == null)
                param = new SqlParameter("@tb_azprofes", DBNull.Value);
            else
                param = new SqlParameter("@tb_azprofes", this._tb_azprofes);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azcondom == null)
                param = new SqlParameter("@tb_azcondom", DBNull.Value);
            else
                param = new SqlParameter("@tb_azcondom", this._tb_azcondom);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azcodcomu == null)
                param = new SqlParameter("@tb_azcodcomu", DBNull.Value);
            else
                param = new SqlParameter("@tb_azcodcomu", this._tb_azcodcomu);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            // @tb_uldestcorr, @tb_uldestsedel, @tb_uldestdomf and @tb_uldestresan are four Int
            // parameters at indices 108 through 111, with identical blocks apart from their names.
            if (this._tb_uldestcorr == null)
                param = new SqlParameter("@tb_uldestcorr", DBNull.Value);
            else
                param = new SqlParameter("@tb_uldestcorr", this._tb_uldestcorr);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_uldestsedel == null)
                param = new SqlParameter("@tb_uldestsedel", DBNull.Value);
            else
                param = new SqlParameter("@tb_uldestsedel", this._tb_uldestsedel);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_uldestdomf == null)
                param = new SqlParameter("@tb_uldestdomf", DBNull.Value);
            else
                param = new SqlParameter("@tb_uldestdomf", this._tb_uldestdomf);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_uldestresan == null)
                param = new SqlParameter("@tb_uldestresan", DBNull.Value);
            else
                param = new SqlParameter("@tb_uldestresan", this._tb_uldestresan);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            // The run from @tb_azsiglaric to @tb_azstatofed is almost all VarChar; @tb_azultagg at
            // index 129 is the only DateTime in it. Each string's declared length follows the
            // string it carries on each call.
            if (this._tb_azsiglaric == null)
                param = new SqlParameter("@tb_azsiglaric", DBNull.Value);
            else
                param = new SqlParameter("@tb_azsiglaric", this._tb_azsiglaric);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azcognome == null)
                param = new SqlParameter("@tb_azcognome", DBNull.Value);
            else
                param = new SqlParameter("@tb_azcognome", this._tb_azcognome);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_aznome == null)
                param = new SqlParameter("@tb_aznome", DBNull.Value);
            else
                param = new SqlParameter("@tb_aznome", this._tb_aznome);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azcodcomn == null)
                param = new SqlParameter("@tb_azcodcomn", DBNull.Value);
            else
                param = new SqlParameter("@tb_azcodcomn", this._tb_azcodcomn);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            // @tb_aznazion1 and @tb_aznazion2 are two VarChar parameters filled from two separate
            // fields. A null in the first does not change the second.
            if (this._tb_aznazion1 == null)
                param = new SqlParameter("@tb_aznazion1", DBNull.Value);
            else
                param = new SqlParameter("@tb_aznazion1", this._tb_aznazion1);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_aznazion2 == null)
                param = new SqlParameter("@tb_aznazion2", DBNull.Value);
            else
                param = new SqlParameter("@tb_aznazion2", this._tb_aznazion2);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_aztelef == null)
                param = new SqlParameter("@tb_aztelef", DBNull.Value);
            else
                param = new SqlParameter("@tb_aztelef", this._tb_aztelef);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azfaxtlx == null)
                param = new SqlParameter("@tb_azfaxtlx", DBNull.Value);
            else
                param = new SqlParameter("@tb_azfaxtlx", this._tb_azfaxtlx);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azemail == null)
                param = new SqlParameter("@tb_azemail", DBNull.Value);
            else
                param = new SqlParameter("@tb_azemail", this._tb_azemail);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azwebsite == null)
                param = new SqlParameter("@tb_azwebsite", DBNull.Value);
            else
                param = new SqlParameter("@tb_azwebsite", this._tb_azwebsite);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azusaem == null)
                param = new SqlParameter("@tb_azusaem", DBNull.Value);
            else
                param = new SqlParameter("@tb_azusaem", this._tb_azusaem);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azopnome == null)
                param = new SqlParameter("@tb_azopnome", DBNull.Value);
            else
                param = new SqlParameter("@tb_azopnome", this._tb_azopnome);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azwebuid == null)
                param = new SqlParameter("@tb_azwebuid", DBNull.Value);
            else
                param = new SqlParameter("@tb_azwebuid", this._tb_azwebuid);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azwebpwd == null)
                param = new SqlParameter("@tb_azwebpwd", DBNull.Value);
            else
                param = new SqlParameter("@tb_azwebpwd", this._tb_azwebpwd);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azstanasc == null)
                param = new SqlParameter("@tb_azstanasc", DBNull.Value);
            else
                param = new SqlParameter("@tb_azstanasc", this._tb_azstanasc);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azcodfisest == null)
                param = new SqlParameter("@tb_azcodfisest", DBNull.Value);
            else
                param = new SqlParameter("@tb_azcodfisest", this._tb_azcodfisest);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azcell == null)
                param = new SqlParameter("@tb_azcell", DBNull.Value);
            else
                param = new SqlParameter("@tb_azcell", this._tb_azcell);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_aztitolo == null)
                param = new SqlParameter("@tb_aztitolo", DBNull.Value);
            else
                param = new SqlParameter("@tb_aztitolo", this._tb_aztitolo);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azultagg == null)
                param = new SqlParameter("@tb_azultagg", DBNull.Value);
            else
                param = new SqlParameter("@tb_azultagg", this._tb_azultagg);
            // @tb_azultagg is a DateTime, so a field left at DateTime.MinValue instead of null
            // makes execution fail, the same as the other DateTime parameters.
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_azcoddpr == null)
                param = new SqlParameter("@tb_azcoddpr", DBNull.Value);
            else
                param = new SqlParameter("@tb_azcoddpr", this._tb_azcoddpr);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azsolo740 == null)
                param = new SqlParameter("@tb_azsolo740", DBNull.Value);
            else
                param = new SqlParameter("@tb_azsolo740", this._tb_azsolo740);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azstatofed == null)
                param = new SqlParameter("@tb_azstatofed", DBNull.Value);
            else
                param = new SqlParameter("@tb_azstatofed", this._tb_azstatofed);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_pgullg == null)
                param = new SqlParameter("@tb_pgullg", DBNull.Value);
            else
                param = new SqlParameter("@tb_pgullg", this._tb_pgullg);
            // @tb_pgullg belongs with @tb_dtullg and the rest of that group by name but sits far
            // from them in the collection, at index 134. Its position makes no difference, because
            // SqlClient binds parameters by name.
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_azdoppes == null)
                param = new SqlParameter("@tb_azdoppes", DBNull.Value);
            else
                param = new SqlParameter("@tb_azdoppes", this._tb_azdoppes);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            // From @tb_escompp to @tb_pgullgp, each name is an earlier parameter's name with a
            // trailing p, and each keeps that earlier parameter's SqlDbType. For example,
            // @tb_escomp and @tb_escompp are both SmallInt, and @tb_prdalg and @tb_prdalgp are
            // both Decimal.
            if (this._tb_escompp == null)
                param = new SqlParameter("@tb_escompp", DBNull.Value);
            else
                param = new SqlParameter("@tb_escompp", this._tb_escompp);
            param.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param);

            if (this._tb_dtullgp == null)
                param = new SqlParameter("@tb_dtullgp", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtullgp", this._tb_dtullgp);
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_rgullgp == null)
                param = new SqlParameter("@tb_rgullgp", DBNull.Value);
            else
                param = new SqlParameter("@tb_rgullgp", this._tb_rgullgp);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_riullgp == null)
                param = new SqlParameter("@tb_riullgp", DBNull.Value);
            else
                param = new SqlParameter("@tb_riullgp", this._tb_riullgp);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_prdalgp == null)
                param = new SqlParameter("@tb_prdalgp", DBNull.Value);
            else
                param = new SqlParameter("@tb_prdalgp", this._tb_prdalgp);
            param.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param);

            if (this._tb_pravlgp == null)
                param = new SqlParameter("@tb_pravlgp", DBNull.Value);
            else
                param = new SqlParameter("@tb_pravlgp", this._tb_pravlgp);
            param.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param);

            if (this._tb_pgullgp == null)
                param = new SqlParameter("@tb_pgullgp", DBNull.Value);
            else
                param = new SqlParameter("@tb_pgullgp", this._tb_pgullgp);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_azsoggresi == null)
                param = new SqlParameter("@tb_azsoggresi", DBNull.Value);
            else
                param = new SqlParameter("@tb_azsoggresi", this._tb_azsoggresi);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azomocodice == null)
                param = new SqlParameter("@tb_azomocodice", DBNull.Value);
            else
                param = new SqlParameter("@tb_azomocodice", this._tb_azomocodice);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            // @tb_azestcodiso and @tb_azestpariva are two VarChar parameters at indices 145 and
            // 146, filled independently.
            if (this._tb_azestcodiso == null)
                param = new SqlParameter("@tb_azestcodiso", DBNull.Value);
            else
                param = new SqlParameter("@tb_azestcodiso", this._tb_azestcodiso);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azestpariva == null)
                param = new SqlParameter("@tb_azestpariva", DBNull.Value);
            else
                param = new SqlParameter("@tb_azestpariva", this._tb_azestpariva);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azcodrtac == null)
                param = new SqlParameter("@tb_azcodrtac", DBNull.Value);
            else
                param = new SqlParameter("@tb_azcodrtac", this._tb_azcodrtac);
            // @tb_azcodrtac is SmallInt, followed by @tb_aznrtipo as VarChar and then @tb_aznranid
            // and @tb_aznranrf as Int. The types change block by block, so each one has to be
            // checked against its own column.
            param.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param);

            if (this._tb_aznrtipo == null)
                param = new SqlParameter("@tb_aznrtipo", DBNull.Value);
            else
                param = new SqlParameter("@tb_aznrtipo", this._tb_aznrtipo);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_aznranid == null)
                param = new SqlParameter("@tb_aznranid", DBNull.Value);
            else
                param = new SqlParameter("@tb_aznranid", this._tb_aznranid);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_aznranrf == null)
                param = new SqlParameter("@tb_aznranrf", DBNull.Value);
            else
                param = new SqlParameter("@tb_aznranrf", this._tb_aznranrf);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_codstatos == null)
                param = new SqlParameter("@tb_codstatos", DBNull.Value);
            else
                param = new SqlParameter("@tb_codstatos", this._tb_codstatos);
            // @tb_codstatos, like @tb_codditt and @tb_codatt, has no az in its name; the only rule
            // these names follow is the field-to-parameter mapping. It is SmallInt, at index 151.
            param.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param);

            if (this._tb_azesconc == null)
                param = new SqlParameter("@tb_azesconc", DBNull.Value);
            else
                param = new SqlParameter("@tb_azesconc", this._tb_azesconc);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_datascad == null)
                param = new SqlParameter("@tb_datascad", DBNull.Value);
            else
                param = new SqlParameter("@tb_datascad", this._tb_datascad);
            // @tb_datascad, at index 153, is a DateTime, so it is subject to the same SQL datetime
            // range and millisecond rounding as the other DateTime parameters.
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_siglasoc == null)
                param = new SqlParameter("@tb_siglasoc", DBNull.Value);
            else
                param = new SqlParameter("@tb_siglasoc", this._tb_siglasoc);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azcodabi == null)
                param = new SqlParameter("@tb_azcodabi", DBNull.Value);
            else
                param = new SqlParameter("@tb_azcodabi", this._tb_azcodabi);
            // @tb_azcodabi and @tb_azcodcab are two Int parameters at indices 155 and 156. A value
            // is sent as a number, so formatting such as padding in the field is not kept.
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_azcodcab == null)
                param = new SqlParameter("@tb_azcodcab", DBNull.Value);
            else
                param = new SqlParameter("@tb_azcodcab", this._tb_azcodcab);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (this._tb_azrifriba == null)
                param = new SqlParameter("@tb_azrifriba", DBNull.Value);
            else
                param = new SqlParameter("@tb_azrifriba", this._tb_azrifriba);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azcodcc == null)
                param = new SqlParameter("@tb_azcodcc", DBNull.Value);
            else
                param = new SqlParameter("@tb_azcodcc", this._tb_azcodcc);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_azcodcaf == null)
                param = new SqlParameter("@tb_azcodcaf", DBNull.Value);
            else
                param = new SqlParameter("@tb_azcodcaf", this._tb_azcodcaf);
            // @tb_azcodcaf is SmallInt, placed between VarChar blocks at index 159. @tb_azdichuni
            // and @tb_flriccf that follow are VarChar again.
            param.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param);

            if (this._tb_azdichuni == null)
                param = new SqlParameter("@tb_azdichuni", DBNull.Value);
            else
                param = new SqlParameter("@tb_azdichuni", this._tb_azdichuni);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_flriccf == null)
                param = new SqlParameter("@tb_flriccf", DBNull.Value);
            else
                param = new SqlParameter("@tb_flriccf", this._tb_flriccf);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (this._tb_capdelco == null)
                param = new SqlParameter("@tb_capdelco", DBNull.Value);
            else
                param = new SqlParameter("@tb_capdelco", this._tb_capdelco);
            // @tb_capdelco, @tb_capsotco, @tb_capverco and @tb_capvalaz are Decimal, at indices
            // 162 through 165, but @tb_capnumaz right after them is Float. Sharing the cap prefix
            // does not mean sharing a type.
            param.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param);

            if (this._tb_capsotco == null)
                param = new SqlParameter("@tb_capsotco", DBNull.Value);
            else
                param = new SqlParameter("@tb_capsotco", this._tb_capsotco);
            param.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param);

            if (this._tb_capverco == null)
                param = new SqlParameter("@tb_capverco", DBNull.Value);
            else
                param = new SqlParameter("@tb_capverco", this._tb_capverco);
            param.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param);

            if (this._tb_capvalaz == null)
                param = new SqlParameter("@tb_capvalaz", DBNull.Value);
            else
                param = new SqlParameter("@tb_capvalaz", this._tb_capvalaz);
            param.SqlDbType = SqlDbType.Decimal;
            cmd.Parameters.Add(param);

            if (this._tb_capnumaz == null)
                param = new SqlParameter("@tb_capnumaz", DBNull.Value);
            else
                param = new SqlParameter("@tb_capnumaz", this._tb_capnumaz);
            // As a Float, @tb_capnumaz goes out as a double. A whole number up to 2 to the 53rd
            // power survives exactly, but larger integers can lose their last digits.
            param.SqlDbType = SqlDbType.Float;
            cmd.Parameters.Add(param);

            if (this._tb_dtulvcs == null)
                param = new SqlParameter("@tb_dtulvcs", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtulvcs", this._tb_dtulvcs);
            param.SqlDbType = SqlDbType.DateTime;
            // @tb_dtulvcs through @tb_dtulregce are seven DateTime parameters in a row, at indices
            // 167 through 173. Any of them can be NULL independently.
            cmd.Parameters.Add(param);

            if (this._tb_dtulvat == null)
                param = new SqlParameter("@tb_dtulvat", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtulvat", this._tb_dtulvat);
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_dtulvng == null)
                param = new SqlParameter("@tb_dtulvng", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtulvng", this._tb_dtulvng);
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_dtulliqtri == null)
                param = new SqlParameter("@tb_dtulliqtri", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtulliqtri", this._tb_dtulliqtri);
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_dtulcalamm == null)
                param = new SqlParameter("@tb_dtulcalamm", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtulcalamm", this._tb_dtulcalamm);
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_dtulcontce == null)
                param = new SqlParameter("@tb_dtulcontce", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtulcontce", this._tb_dtulcontce);
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            if (this._tb_dtulregce == null)
                param = new SqlParameter("@tb_dtulregce", DBNull.Value);
            else
                param = new SqlParameter("@tb_dtulregce", this._tb_dtulregce);
            param.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param);

            // @tb_pgulregce is the last parameter, at index 174 on an empty collection, which
            // brings the total to 175. It is an Int, as are the other pg-named parameters.
            if (this._tb_pgulregce == null)
                param = new SqlParameter("@tb_pgulregce", DBNull.Value);
            else
                param = new SqlParameter("@tb_pgulregce", this._tb_pgulregce);
            param.SqlDbType = SqlDbType.Int;
            // Nothing is executed here. When the method returns, the command holds the new
            // parameters and still needs the caller's connection, command text and execution call.
            cmd.Parameters.Add(param);
        }
    }
}
