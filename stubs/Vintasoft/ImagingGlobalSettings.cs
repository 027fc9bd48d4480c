// Stand-in for Vintasoft.Imaging.ImagingGlobalSettings (outside imaging library, no package served):
// only the three registration calls of 007_Utility/src/utilityVisualizzatore.cs.
// Registering a licence is a licence check, so this stand-in refuses every registration.
using System;

namespace Vintasoft.Imaging
{
    public static class ImagingGlobalSettings
    {
        public static void RegisterImaging(string companyName, string email, string licence)
        {
            Rifiuta("imaging");
        }

        public static void RegisterPdfReader(string licence)
        {
            Rifiuta("PDF reader");
        }

        public static void RegisterPdfWriter(string licence)
        {
            Rifiuta("PDF writer");
        }

        private static void Rifiuta(string componente)
        {
            throw new InvalidOperationException("Licence registration refused (" + componente + "): no licence server available.");
        }
    }
}
