/*
 * Tests for static Utility helpers. They cover type and length checks between DMS and ERP columns,
 * SqlDbType lookup, the version-ordered list of database update scripts, reading query XML files,
 * and small string helpers. The two FilesAggDB tests share the Agg folder beside the application:
 * one creates it and deletes it in finally, and the other asserts that it is absent. Removing that
 * folder is therefore what keeps them independent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Utility;
using Xunit;

namespace Utility.Tests
{
    public class UtilityFunzioniTests
    {
        // U6: a DMS field takes an ERP field of the same type and no longer, or any field into a long enough text field.
        [Fact]
        public void ConfrontaCampiTipo_AccettaStessoTipoONumeroInTesto()
        {
            string errore;
            // A numeric value fits a text field of the same length. On success errore is set to an
            // empty string, not left null.
            Assert.True(ClsUtilityCompareCampi.ConfrontaCampiTipo("Numero", "N", 10, "A", 10, out errore));
            Assert.Equal("", errore);

            // The same type with 50 against 20 fails, and the message names the field passed
            // first.
            Assert.False(ClsUtilityCompareCampi.ConfrontaCampiTipo("Descrizione", "A", 50, "A", 20, out errore));
            Assert.Equal("Per il campo: Descrizione Associazione non corretta. Verificare tipi e lunghezza.", errore);
        }

        // U6: the ERP column type (SQL Server name) is turned into the DMS letter before the comparison.
        [Fact]
        public void ConfrontaCampi_ConvertiIlTipoSqlEConfrontaLaLunghezza()
        {
            string errore;
            // "int" converts to the letter N. Zero lengths on both sides pass, and a 30-long
            // varchar fits a 50-long A field.
            Assert.True(ClsUtilityCompareCampi.ConfrontaCampi("N", 0, "int", 0, out errore));
            Assert.True(ClsUtilityCompareCampi.ConfrontaCampi("A", 50, "varchar", 30, out errore));

            // In ConfrontaCampi the first pair is the Business File side and the second pair is
            // the ERP (Gestionale) side, as the message shows: the ERP length 30 exceeds the DMS
            // length 20.
            Assert.False(ClsUtilityCompareCampi.ConfrontaCampi("A", 20, "nvarchar", 30, out errore));
            Assert.Equal("Lunghezze dati non concordi (Gestionale: 30 <--> Business File: 20)", errore);

            // "datetime" converts to D, and the message shows the converted letter rather than the
            // SQL name.
            Assert.False(ClsUtilityCompareCampi.ConfrontaCampi("A", 20, "datetime", 0, out errore));
            Assert.Equal("Tipo dati non concordi (Gestionale: D <--> Business File: A)", errore);
        }

        [Fact]
        public void ConfrontaCampi_TipoSqlSconosciuto_NonConcorda()
        {
            string errore;
            Assert.False(ClsUtilityCompareCampi.ConfrontaCampi("A", 20, "xml", 0, out errore));
            // An unknown SQL type converts to an empty string, which shows as the double space
            // after "Gestionale:".
            Assert.Equal("Tipo dati non concordi (Gestionale:  <--> Business File: A)", errore);
        }

        // U6: both sides are SQL Server type names; a varchar ERP column fits an nvarchar DMS column.
        [Fact]
        public void ConfrontaCampiConTipoDB_VarcharEntraInNvarchar()
        {
            string errore;
            // Here the second length must not exceed the first. Varchar 80 fails against nvarchar
            // 50, and the messages carry no details, unlike ConfrontaCampi.
            Assert.True(ClsUtilityCompareCampi.ConfrontaCampiConTipoDB("nvarchar", 50, "varchar", 50, out errore));

            Assert.False(ClsUtilityCompareCampi.ConfrontaCampiConTipoDB("nvarchar", 50, "varchar", 80, out errore));
            Assert.Equal("Lunghezze dati non concordi", errore);

            Assert.False(ClsUtilityCompareCampi.ConfrontaCampiConTipoDB("nvarchar", 50, "int", 4, out errore));
            Assert.Equal("Tipo dati non concordi", errore);
        }

        // U6: parameter types from a DMS letter and from a SQL Server type name; what is not known becomes Variant.
        [Fact]
        public void GetSqlDbType_DaLetteraEDaNomeSql()
        {
            // The letter is trimmed and matched regardless of case, so " a " gives NVarChar.
            Assert.Equal(SqlDbType.NVarChar, ClsUtilityCompareCampi.GetSqlDbTypeFromTipoBF(" a "));
            Assert.Equal(SqlDbType.Float, ClsUtilityCompareCampi.GetSqlDbTypeFromTipoBF("V"));
            Assert.Equal(SqlDbType.Variant, ClsUtilityCompareCampi.GetSqlDbTypeFromTipoBF("X"));

            // SQL names are trimmed and matched regardless of case as well, and unknown names fall
            // back to Variant.
            Assert.Equal(SqlDbType.VarChar, ClsUtilityCompareCampi.GetSqlDbType("VARCHAR "));
            Assert.Equal(SqlDbType.DateTime, ClsUtilityCompareCampi.GetSqlDbType("datetime"));
            Assert.Equal(SqlDbType.Variant, ClsUtilityCompareCampi.GetSqlDbType("geography"));
        }

        // U8: the fixed update scripts, plus any AggDb<major>_<minor>_<patch>[_<n>].xml found in the Agg folder, in version order.
        [Fact]
        public void GetListaFiles_AggiungeIFileDellaCartellaAgg()
        {
            string cartellaAgg = clsFile.GetPathApplicazione() + "Agg";
            Directory.CreateDirectory(cartellaAgg);
            try
            {
                // Three names match the AggDb pattern, one of them with the optional fourth
                // number. Leggimi.txt does not match and must be ignored.
                File.WriteAllText(Path.Combine(cartellaAgg, "AggDb6_1_0.xml"), "<Queries />");
                File.WriteAllText(Path.Combine(cartellaAgg, "AggDb6_2_0.xml"), "<Queries />");
                File.WriteAllText(Path.Combine(cartellaAgg, "AggDb6_2_5_1.xml"), "<Queries />");
                File.WriteAllText(Path.Combine(cartellaAgg, "Leggimi.txt"), "");

                List<FilesAggDB> lista = FilesAggDB.GetListaFiles();

                // The count covers the fixed scripts and the added XML files, but not the text
                // file.
                Assert.Equal(24, lista.Count);
                // Each part after the major version becomes two digits: 6_2_0 gives 6, 02 and 00,
                // which is "60200". For 6_2_5_1 the fourth number does not enter Versione, which
                // is "60205". Names carry the "Agg/" prefix with a forward slash.
                Assert.Equal("60200", lista.Single(f => f.NomeFile == "Agg/AggDb6_2_0.xml").Versione);
                Assert.Equal("Agg/AggDb2_1.xml", lista[0].NomeFile);
                FilesAggDB ultimo = lista[lista.Count - 1];
                Assert.Equal("Agg/AggDb6_2_5_1.xml", ultimo.NomeFile);
                Assert.Equal("60205", ultimo.Versione);
                Assert.Equal(60205d, ultimo.VersioneDouble);
                // Comparing with a sorted copy proves the list is in ascending VersioneDouble
                // order.
                Assert.Equal(lista.Select(f => f.VersioneDouble).OrderBy(v => v), lista.Select(f => f.VersioneDouble));
            }
            finally
            {
                Directory.Delete(cartellaAgg, true);
            }
        }

        [Fact]
        public void GetListaFiles_SenzaCartellaAgg_Eccezione()
        {
            // This relies on the other test having removed Agg. Without the folder, the call
            // throws DirectoryNotFoundException rather than returning only the fixed scripts.
            Assert.False(Directory.Exists(clsFile.GetPathApplicazione() + "Agg"));
            Assert.Throws<DirectoryNotFoundException>(() => FilesAggDB.GetListaFiles());
        }

        // U8: the queries of every .xml under a folder (subfolders too), files in path order, with order and parameter names.
        [Fact]
        public void ReadXml_LeggeLeQueryDeiFileDellaCartella()
        {
            string cartella = Path.Combine(Path.GetTempPath(), "UtilityTests_" + Guid.NewGuid().ToString("N"));
            // The subfolder proves that reading recurses.
            Directory.CreateDirectory(Path.Combine(cartella, "sotto"));
            try
            {
                // The first file sets ordine and one parameter name. The second has neither, so
                // the test expects ordine 0 and an empty, non-null parameter list.
                File.WriteAllText(Path.Combine(cartella, "1.xml"),
                    "<Queries><Query ordine=\"3\"><Text>UPDATE T SET Ditta=@AziendaBusiness</Text>" +
                    "<Parametri><parametro>AziendaBusiness</parametro></Parametri></Query></Queries>");
                File.WriteAllText(Path.Combine(cartella, "sotto", "2.xml"),
                    "<Queries><Query><Text>DELETE FROM T</Text></Query></Queries>");

                // The folder overload returns queries in file path order, so the root 1.xml comes
                // before sotto/2.xml.
                List<queryXml> query = clsFile.ReadXml(cartella);

                Assert.Equal(2, query.Count);
                Assert.Equal("UPDATE T SET Ditta=@AziendaBusiness", query[0].query);
                Assert.Equal(3, query[0].ordine);
                Assert.Equal(new[] { "AziendaBusiness" }, query[0].parametri);
                Assert.Equal("DELETE FROM T", query[1].query);
                Assert.Equal(0, query[1].ordine);
                Assert.Empty(query[1].parametri);
            }
            finally
            {
                Directory.Delete(cartella, true);
            }
        }

        [Fact]
        public void ReadXml_FileMancante_Eccezione()
        {
            string mancante = Path.Combine(Path.GetTempPath(), "UtilityTests_" + Guid.NewGuid().ToString("N") + ".xml");
            // The array overload takes explicit paths and throws FileNotFoundException for one
            // that does not exist.
            Assert.Throws<FileNotFoundException>(() => clsFile.ReadXml(new[] { mancante }));
        }

        // U9: numeric check of typed values, zero-padding of barcode/date parts, trailing backslashes off a path.
        [Fact]
        public void ClsFunzioni_IsNumericLunghezzaFissaDequalifyPath()
        {
            Assert.True(ClsFunzioni.IsNumeric("12"));
            // Only whole numbers count, so "1.5" is rejected.
            Assert.False(ClsFunzioni.IsNumeric("1.5"));
            Assert.False(ClsFunzioni.IsNumeric("abc"));

            // Padding goes on the left up to the length, and longer input is returned whole, not
            // cut.
            Assert.Equal("007", ClsFunzioni.GetStringaLunghezzaFissa("7", 3, '0'));
            Assert.Equal("12345", ClsFunzioni.GetStringaLunghezzaFissa("12345", 3, '0'));

            // Every trailing backslash is removed, here two of them, and a path without one is
            // unchanged.
            Assert.Equal("C:\\dir", ClsFunzioni.DequalifyPath("C:\\dir\\\\"));
            Assert.Equal("C:\\dir", ClsFunzioni.DequalifyPath("C:\\dir"));
        }
    }
}
