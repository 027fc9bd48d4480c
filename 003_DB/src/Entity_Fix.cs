/*
 * Describes how the testmag table is read, as the query side of an entity layer that builds on
 * EntityGeneric and EntityQuery. The testmag_Query constructor sets two SELECT texts and a map
 * from each column name to its SqlDbType, then hands that map to the inherited
 * ColumnCollectionSqldbtype. Its GetCollection methods build a SqlCommand with inherited helpers
 * and pass it to testmag.GetByDataReader, which returns the rows as a testmag_Collection. Because
 * testmag is partial, the ColumnsFix constants are added to that class here, and they line up with
 * the DateTime entries of the query's column map.
 */
using System;


using System.Collections.Generic;


namespace DB
{
    public partial class testmag : EntityGeneric
    {

        /// <summary>
        /// Each constant's value is the same text as its own name. The set matches the query's
        /// column map one to one: every column registered as SqlDbType.DateTime in testmag_Query
        /// has exactly one constant here, formed by adding "_Str" to the column name, and no other
        /// column has one. Being const, the values are compiled into any caller that reads them, so
        /// renaming a value means rebuilding those callers too.
        /// </summary>
        public struct ColumnsFix
        {
            /// <summary>
            /// The first twelve constants follow the order in which their DateTime columns are
            /// added to the map, from tm_datdoc up to tm_datsca_5.
            /// </summary>
            public const string tm_datdoc_Str = "tm_datdoc_Str";
            public const string tm_datapag_Str = "tm_datapag_Str";
            public const string tm_dtiniz_Str = "tm_dtiniz_Str";
            public const string tm_datfat_Str = "tm_datfat_Str";
            public const string tm_datregef_Str = "tm_datregef_Str";
            public const string tm_datregin_Str = "tm_datregin_Str";
            public const string tm_datpar_Str = "tm_datpar_Str";
            public const string tm_datsca_1_Str = "tm_datsca_1_Str";
            public const string tm_datsca_2_Str = "tm_datsca_2_Str";
            public const string tm_datsca_3_Str = "tm_datsca_3_Str";
            public const string tm_datsca_4_Str = "tm_datsca_4_Str";
            public const string tm_datsca_5_Str = "tm_datsca_5_Str";

            /// <summary>
            /// These three follow the later DateTime columns in the map, which come after the
            /// amount, address and totals entries.
            /// </summary>
            public const string tm_datregom_Str = "tm_datregom_Str";
            public const string tm_ultagg_Str = "tm_ultagg_Str";
            public const string tm_dtcomiva_Str = "tm_dtcomiva_Str";

            /// <summary>
            /// tm_datsca_6 to tm_datsca_8 are kept apart from tm_datsca_1 to tm_datsca_5, as in the
            /// column map, where they are registered near the end of the list and not next to the
            /// first five.
            /// </summary>
            public const string tm_datsca_6_Str = "tm_datsca_6_Str";
            public const string tm_datsca_7_Str = "tm_datsca_7_Str";
            public const string tm_datsca_8_Str = "tm_datsca_8_Str";

        }


    }


    /// <summary>
    /// Marks the list type for runtime serialization. List&lt;T&gt; already supports it, but for a
    /// filled collection to serialize this way, each testmag element must be serializable as well,
    /// and so must the extra paging field.
    /// </summary>
    [Serializable]
    public class testmag_Collection : List<testmag>
    {
        /// <summary>
        /// Held apart from Count, which List&lt;T&gt; keeps for itself. Assigning this value adds
        /// or removes no rows, and a new collection reports 0 until someone sets it.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;

        /// <summary>
        /// Starts with an empty list at List&lt;T&gt;'s default capacity and a paging total of 0.
        /// No other constructor is declared, so it cannot be given a capacity or a starting
        /// sequence.
        /// </summary>
        public testmag_Collection()
        {
        }

        /// <summary>
        /// Plain read and write of the backing field, with no check. Negative values, or values
        /// below Count, are stored as given, so any check on this number is left to the code that
        /// sets it.
        /// </summary>
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }



    /// <summary>
    /// Declares the SQL needed to read testmag rows: the base SELECT texts and the SqlDbType for
    /// each of the 222 columns. The fetch methods rely on the inherited command builders, so all of
    /// this must be in place by the end of the constructor.
    /// </summary>
    public class testmag_Query : EntityQuery
    {
        public testmag_Query()
        {
            // The whole table is wrapped in a derived table that is again named testmag. Text
            // placed after this SELECT can therefore name columns as testmag.<column>, exactly as
            // it could against the base table.
            select = "SELECT * FROM (SELECT * FROM testmag) AS testmag";
            // TOP 1 is applied inside the derived table, so only one row leaves the inner query.
            // Any condition added to the outer query acts on that one row, not on the whole table,
            // and can leave the result empty even when other rows would match.
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM testmag) AS testmag";

            // Each Add call pairs a column name with the SqlDbType used for it, from the
            // System.Data enumeration. Floating columns use Float, which maps to double in .NET.
            // Money-style amounts use Decimal, and small codes use SmallInt, which maps to short.
            // A column added to the table needs an entry here so that the inherited query code
            // sees its type.
            EntityQuery_ColumnSqlDbType colCollection = new EntityQuery_ColumnSqlDbType();
            // The first six entries, from codditt to tm_numdoc, come before any date column. The
            // map's order follows the table layout, not type or key.
            colCollection.Add("codditt", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_conto", System.Data.SqlDbType.Int);
            colCollection.Add("tm_tipork", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_anno", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_serie", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_numdoc", System.Data.SqlDbType.Int);
            // This is the first DateTime entry. It and every later DateTime entry have a constant
            // with the matching name plus "_Str" in testmag.ColumnsFix.
            colCollection.Add("tm_datdoc", System.Data.SqlDbType.DateTime);
            colCollection.Add("tm_conto2", System.Data.SqlDbType.Int);
            colCollection.Add("tm_riferim", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_tipobf", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_flfatt", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_alffat", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_numfat", System.Data.SqlDbType.Int);
            colCollection.Add("tm_codpaga", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_datapag", System.Data.SqlDbType.DateTime);
            colCollection.Add("tm_codagen", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_codrsta", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_codport", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_codntra", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_listino", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_controp", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_scont1", System.Data.SqlDbType.Float);
            colCollection.Add("tm_scont2", System.Data.SqlDbType.Float);
            colCollection.Add("tm_scopag", System.Data.SqlDbType.Float);
            colCollection.Add("tm_magaz", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_magaz2", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_bolli", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_speinc", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_speacc", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_speaccv", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_valuta", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_cambio", System.Data.SqlDbType.Float);
            colCollection.Add("tm_scorpo", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_acuradi", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_vettor", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_dtiniz", System.Data.SqlDbType.DateTime);
            colCollection.Add("tm_oriniz", System.Data.SqlDbType.Float);
            colCollection.Add("tm_aspetto", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_totcoll", System.Data.SqlDbType.Int);
            colCollection.Add("tm_caustra", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_peso", System.Data.SqlDbType.Float);
            colCollection.Add("tm_flprov", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_impprov", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_totprov", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_flcont", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_totdoc", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_pagato", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_abbuono", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_totomag", System.Data.SqlDbType.Decimal);
            // The _1 to _8 columns come in groups of eight, each group with one type: SmallInt for
            // tm_codiva, Decimal for tm_imponib and tm_imposta, and VarChar for tm_flagiva.
            colCollection.Add("tm_codiva_1", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_codiva_2", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_codiva_3", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_codiva_4", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_codiva_5", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_codiva_6", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_codiva_7", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_codiva_8", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_imponib_1", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_imponib_2", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_imponib_3", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_imponib_4", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_imponib_5", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_imponib_6", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_imponib_7", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_imponib_8", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_imposta_1", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_imposta_2", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_imposta_3", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_imposta_4", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_imposta_5", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_imposta_6", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_imposta_7", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_imposta_8", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_flagiva_1", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_flagiva_2", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_flagiva_3", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_flagiva_4", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_flagiva_5", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_flagiva_6", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_flagiva_7", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_flagiva_8", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_datfat", System.Data.SqlDbType.DateTime);
            colCollection.Add("tm_numprot", System.Data.SqlDbType.Int);
            colCollection.Add("tm_nregiva", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_annpar", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_alfpar", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_numpar", System.Data.SqlDbType.Int);
            colCollection.Add("tm_porto", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_codese", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_coddest", System.Data.SqlDbType.Int);
            colCollection.Add("tm_flspinc", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_flbolli", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_proforma", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_flscdb", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_coddest2", System.Data.SqlDbType.Int);
            colCollection.Add("tm_codagen2", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_impvuopr", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_impvuore", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_fleleff", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_flelvuo", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_totprov2", System.Data.SqlDbType.Decimal);
            // These "v" groups, and the later ones such as tm_impostav, tm_totdocv and tm_impscav,
            // repeat the types of the groups without the "v". The types here decide how values in
            // these columns are bound.
            colCollection.Add("tm_imponibv_1", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_imponibv_2", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_imponibv_3", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_imponibv_4", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_imponibv_5", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_imponibv_6", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_imponibv_7", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_imponibv_8", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_impostav_1", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_impostav_2", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_impostav_3", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_impostav_4", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_impostav_5", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_impostav_6", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_impostav_7", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_impostav_8", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_totdocv", System.Data.SqlDbType.Decimal);
            // tm_note is the only column in the map registered as SqlDbType.Text. Every other text
            // column uses VarChar.
            colCollection.Add("tm_note", System.Data.SqlDbType.Text);
            colCollection.Add("tm_datregef", System.Data.SqlDbType.DateTime);
            colCollection.Add("tm_numregef", System.Data.SqlDbType.Int);
            colCollection.Add("tm_datregin", System.Data.SqlDbType.DateTime);
            colCollection.Add("tm_numrgin", System.Data.SqlDbType.Int);
            colCollection.Add("tm_causale", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_totlordo", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_totmerce", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_totlordov", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_totmercev", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_codcena", System.Data.SqlDbType.Int);
            colCollection.Add("tm_codaspe", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_abi", System.Data.SqlDbType.Int);
            colCollection.Add("tm_cab", System.Data.SqlDbType.Int);
            colCollection.Add("tm_pesonetto", System.Data.SqlDbType.Float);
            colCollection.Add("tm_datpar", System.Data.SqlDbType.DateTime);
            colCollection.Add("tm_annfat", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_tiporkfat", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_commeca", System.Data.SqlDbType.Int);
            colCollection.Add("tm_subcommeca", System.Data.SqlDbType.VarChar);
            // Only tm_datsca_1 to tm_datsca_5 and tm_impsca_1 to tm_impsca_5 are registered here.
            // The _6 to _8 columns of tm_datsca, tm_impsca, tm_impscav and tm_tippaga are added
            // further down, after tm_codbanc and tm_opnome.
            colCollection.Add("tm_datsca_1", System.Data.SqlDbType.DateTime);
            colCollection.Add("tm_datsca_2", System.Data.SqlDbType.DateTime);
            colCollection.Add("tm_datsca_3", System.Data.SqlDbType.DateTime);
            colCollection.Add("tm_datsca_4", System.Data.SqlDbType.DateTime);
            colCollection.Add("tm_datsca_5", System.Data.SqlDbType.DateTime);
            colCollection.Add("tm_impsca_1", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_impsca_2", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_impsca_3", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_impsca_4", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_impsca_5", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_vistato", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_datregom", System.Data.SqlDbType.DateTime);
            colCollection.Add("tm_numregom", System.Data.SqlDbType.Int);
            colCollection.Add("tm_magimp", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_banc1", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_banc2", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_flevas", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_causcap", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_ultagg", System.Data.SqlDbType.DateTime);
            colCollection.Add("tm_vettor2", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_bolliv", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_speincv", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_pagatov", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_abbuonov", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_totomagv", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_impscav_1", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_impscav_2", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_impscav_3", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_impscav_4", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_impscav_5", System.Data.SqlDbType.Decimal);
            // This run of VarChar columns, from tm_andescr1 to tm_ancodfis, lies between the "v"
            // amount columns and tm_fattsep. The names are given as they appear in the table.
            colCollection.Add("tm_andescr1", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_andescr2", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_anindir", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_ancap", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_ancitta", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_anprov", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_ancodfis", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_fattsep", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_totriemrf", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_totriemrfv", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_salriemrf", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_totacceva", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_totaccevav", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_salacceva", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_dtcomiva", System.Data.SqlDbType.DateTime);
            colCollection.Add("tm_ccambiati", System.Data.SqlDbType.Int);
            colCollection.Add("tm_speimb", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_speimbv", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_diffda", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_diffiva", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_cosdog", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_costrasp", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_cosvar1", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_cosvar2", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_cosvar3", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_tippaga_1", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_tippaga_2", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_tippaga_3", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_tippaga_4", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_tippaga_5", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_codbanc", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_opnome", System.Data.SqlDbType.VarChar);
            // Here the numbered sets are finished: tm_tippaga_6 to _8, then tm_impscav_6 to _8,
            // tm_datsca_6 to _8 and tm_impsca_6 to _8. This brings each of those groups to eight
            // entries, like tm_codiva.
            colCollection.Add("tm_tippaga_6", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_tippaga_7", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_tippaga_8", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_impscav_6", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_impscav_7", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_impscav_8", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_datsca_6", System.Data.SqlDbType.DateTime);
            colCollection.Add("tm_datsca_7", System.Data.SqlDbType.DateTime);
            colCollection.Add("tm_datsca_8", System.Data.SqlDbType.DateTime);
            colCollection.Add("tm_impsca_6", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_impsca_7", System.Data.SqlDbType.Decimal);
            colCollection.Add("tm_impsca_8", System.Data.SqlDbType.Decimal);
            // The map closes with single columns that have no numbered pairs, ending with
            // tm_contfatt.
            colCollection.Add("tm_autpag", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_annotco", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_codstag", System.Data.SqlDbType.SmallInt);
            colCollection.Add("tm_codcfam", System.Data.SqlDbType.VarChar);
            colCollection.Add("tm_idpick", System.Data.SqlDbType.Int);
            colCollection.Add("tm_codchia", System.Data.SqlDbType.Int);
            colCollection.Add("tm_numcontr", System.Data.SqlDbType.Int);
            colCollection.Add("tm_rinnid", System.Data.SqlDbType.Int);
            colCollection.Add("tm_codattc", System.Data.SqlDbType.Int);
            colCollection.Add("tm_contfatt", System.Data.SqlDbType.Int);

            // The map is handed to the inherited member only after all 222 entries have been
            // added. Because this is the constructor's last step, every testmag_Query object holds
            // the full column map before any of its methods can run.
            ColumnCollectionSqldbtype = colCollection;
        }

        /// <summary>
        /// Builds the command with the inherited GetSqlCommand, then lets testmag.GetByDataReader
        /// read it into a new testmag_Collection. This overload gives no database id, so the
        /// single-argument form of GetByDataReader is used.
        /// </summary>
        public testmag_Collection GetCollection()
        {
            return testmag.GetByDataReader(GetSqlCommand());
        }

        /// <summary>
        /// Passes page number, page size and grid order to the inherited GetSqlCommandPaged without
        /// checking them. What happens when numPagina is null, or dimPagina is zero, is up to that
        /// method. The returned collection's paging total is whatever GetByDataReader sets, since
        /// this method does not set it.
        /// </summary>
        public testmag_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return testmag.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }

        /// <summary>
        /// Builds the same command as the parameterless overload. The only difference is that idDb
        /// goes to the two-argument GetByDataReader, which chooses what to do with it.
        /// </summary>
        public testmag_Collection GetCollection(string idDb)
        {
            return testmag.GetByDataReader(GetSqlCommand(), idDb);
        }

    }




    /// <summary>
    /// Declares only a public constructor with no parameters and no body, so an instance has no
    /// state or behaviour beyond what object provides.
    /// </summary>
    public class prinot_Validation
        {
            public prinot_Validation()
            {
            }

        }

}
