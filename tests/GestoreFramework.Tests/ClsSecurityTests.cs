/*
 * Checks that ClsSecurity, built with a null argument, enables no module, finds none on the
 * licence and reports the licence as expired. It also checks that
 * ArchiviazioneSostitutivaFirmaDigitaleConsentita answers false. The constructor routes messages
 * into a list before each test.
 */
using System;
using GestoreFramework;
using GestoreMessaggi;
using Utility;
using Xunit;

namespace GestoreFramework.Tests
{
    /// <summary>
    /// Licence refusals of ClsSecurity: no licence verifies, so nothing is enabled.
    /// </summary>
    [Collection("Messaggi")]
    public class ClsSecurityTests
    {
        public ClsSecurityTests()
        {
            // Messages are collected in a list instead of a message box, so the checks run without
            // user interaction.
            ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.ARRAY_DI_MESSAGGI;
        }

        [Fact]
        public void NessunModuloAbilitato()
        {
            ClsSecurity security = new ClsSecurity(null);
            // Enum.GetValues yields every value of enumModuli, so each module is checked whatever
            // their count.
            foreach (ClsStrutture.enumModuli modulo in Enum.GetValues(typeof(ClsStrutture.enumModuli)))
            {
                Assert.False(security.IsComputerAbilitatoModulo(modulo));
                Assert.False(security.IsModuloPresenteSuLic(modulo));
                // The purchased-user count is looked up by the module's name, obtained from its
                // id.
                Assert.Equal(0, security.GetNumUtentiAcquistatiModulo(security.GetNomeModuloFromId(modulo)));
            }
            Assert.False(ClsSecurity.bChiaveNTSProjectValida);
            Assert.True(security.IsLicenzaScaduta());
        }

        [Fact]
        public void FirmaDigitaleNonConsentitaSenzaLicenza()
        {
            Assert.False(ClsArchiviazSostitutiva.ArchiviazioneSostitutivaFirmaDigitaleConsentita());
        }
    }
}
