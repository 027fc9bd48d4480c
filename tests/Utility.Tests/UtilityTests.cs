/*
 * Tests for Utility helpers: a ClsCrypt round trip and null input, clsErrori messages with
 * placeholders filled in, Tipo letters producing SQL literals, and ClsOperatoreFiltro turning
 * filter labels into SQL operators.
 */
using System;
using Utility;
using Xunit;

namespace Utility.Tests
{
    public class UtilityTests
    {
        // U1: the connection file and passwords go through Crypta/Decrypt and must come back unchanged.
        [Fact]
        public void Crypta_Decrypt_RestituisceIlTestoOriginale()
        {
            string criptato;
            // Both calls pass the same false flag. The test only requires that the encrypted text
            // differs from the input and decrypts back exactly.
            Assert.True(ClsCrypt.Crypta("Server=srv\\gis;Pwd=a1", out criptato, false));
            Assert.NotEqual("Server=srv\\gis;Pwd=a1", criptato);

            string decriptato;
            Assert.True(ClsCrypt.Decrypt(criptato, out decriptato, false));
            Assert.Equal("Server=srv\\gis;Pwd=a1", decriptato);
        }

        [Fact]
        public void Crypta_TestoNull_RispondeFalseConTestoVuoto()
        {
            string criptato;
            // Null input gives false, and the out value is String.Empty, not null.
            Assert.False(ClsCrypt.Crypta(null, out criptato, false));
            Assert.Equal(string.Empty, criptato);
        }

        // U2: a clsErrori code gives its text with the @n placeholders filled in order.
        [Fact]
        public void GetErrorDescription_SostituisceIParametri()
        {
            // The two extra arguments fill @1 and @2 in the order given.
            string testo = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.NomeFascicolo_FunzioneNonTrovata, "fnNome", "AZI01");
            Assert.Equal("Attenzione la funzione : 'fnNome' non è stata trivata nel db Azienda: 'AZI01'", testo);
        }

        [Fact]
        public void GetErrorDescription_ParametroMancante_RestaIlSegnaposto()
        {
            // With no arguments the placeholder stays in the text instead of raising an error.
            string testo = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.CartellaSorgentiInesistente);
            Assert.Contains("@1", testo);
        }

        // U4: the field-type letters A/N/D/V.
        [Fact]
        public void GetTipoGenericByLettera_DataFormattaIlParametroPerSql()
        {
            Tipo data = Tipo.GetTipoGenericByLettera("D");
            // D wraps the value in CONVERT with a yyyy-MM-dd date. A quotes the text and doubles
            // the embedded apostrophe: l'ora becomes 'l''ora'.
            Assert.Equal("CONVERT(DATETIME, '2024-03-05')", data.GetFormatoParametroByOperatore(new DateTime(2024, 3, 5).ToString()));
            Assert.Equal("'l''ora'", Tipo.GetTipoGenericByLettera("A").GetFormatoParametroByOperatore("l'ora"));
            Assert.Equal(Tipo.TipoOperatore.TipoVirgolaMobile, Tipo.GetTipoOperatoreByLettera("V"));
        }

        [Fact]
        public void GetTipoGenericByLettera_LetteraSconosciuta_RestituisceNull()
        {
            // An unknown letter gives null rather than an exception, so callers can check with
            // IsTipoValido first.
            Assert.Null(Tipo.GetTipoGenericByLettera("X"));
            Assert.False(Tipo.IsTipoValido("X"));
        }

        // U5: the filter labels shown to the user become SQL operators.
        [Fact]
        public void GetOperatoreSql_TraduceLeEtichette()
        {
            // Labels map to operators: "da" becomes >=, and a label that is already an operator,
            // such as <>, passes through unchanged.
            Assert.Equal("NOT LIKE", ClsOperatoreFiltro.GetOperatoreSql("non contiene"));
            Assert.Equal("IS NULL", ClsOperatoreFiltro.GetOperatoreSql("nullo"));
            Assert.Equal(">=", ClsOperatoreFiltro.GetOperatoreSql("da"));
            Assert.Equal("<>", ClsOperatoreFiltro.GetOperatoreSql("<>"));
        }

        [Fact]
        public void GetOperatore_EtichettaSconosciuta_DiventaNessuno()
        {
            // The capitalised "Contiene" is expected to be unknown, so converting back gives the
            // label "Nessuno".
            Assert.Equal("Nessuno", ClsOperatoreFiltro.GetOperatore(ClsOperatoreFiltro.GetOperatore("Contiene")));
        }
    }
}
