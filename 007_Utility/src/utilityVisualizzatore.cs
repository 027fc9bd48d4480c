/*
 * Registers VintaSoft imaging, PDF reader and PDF writer licences, and picks the server set when
 * clsUtilitySecurity.checkOperatingSystemServer returns true. Success is reported as a bool
 * instead of an exception.
 */
using System;
using Vintasoft.Imaging;

namespace Utility
{
    public static class utilityVisualizzatore
    {
        /// <summary>
        /// Public and static, so any code can set it. While it is true, the method skips
        /// registration and just returns true.
        /// </summary>
        public static bool bRegistrato = false;

        public static bool RegistrazioneVintaSoft(out string sErrore)
        {
            // An out parameter must be assigned on every path, including the catch, so it is set
            // before anything can throw.
            sErrore = "";
            string sNomeMetodo = "RegistrazioneVintaSoft";
            string sNota = "";

            try
            {
                if (!bRegistrato)
                {
                    string sCompanyName = "Mario Rossi";
                    string sCompanyEmail = "mario.rossi@samplecompany.example";

                    sCompanyName = "Sample Company Srl";
                    string strLicenceText = "<VINTASOFT_IMAGING_LICENSE>";
                    string strLicenceTextForPrint = "<VINTASOFT_PDF_READER_LICENSE>";
                    string pdfWriterLicenseString = "<VINTASOFT_PDF_WRITER_LICENSE>";

                    //se il sistema operativo è di tipo server utilizzo la licenza della macchina di sviluppo 
                    //che è una dual a 60 giorni
                    if (clsUtilitySecurity.checkOperatingSystemServer())
                    {
                        // The server branch replaces all five registration values together, so the
                        // two sets are never mixed.
                        sCompanyName = "SAMPLE COMPANY SRL";
                        sCompanyEmail = "samplecompany.example";
                        strLicenceText = "<VINTASOFT_IMAGING_SERVER_LICENSE>";
                        strLicenceTextForPrint = "<VINTASOFT_PDF_READER_SERVER_LICENSE>";
                        pdfWriterLicenseString = "<VINTASOFT_PDF_WRITER_SERVER_LICENSE>";
                    }
                    
                    ImagingGlobalSettings.RegisterImaging(sCompanyName, sCompanyEmail, strLicenceText);
                    ImagingGlobalSettings.RegisterPdfReader(strLicenceTextForPrint);

                    ImagingGlobalSettings.RegisterPdfWriter(pdfWriterLicenseString);


                }
                return true;
            }
            catch (Exception)
            {
                // Any exception from the check or a registration call ends in false, and
                // registrations made before the failure are not undone.
                return false;
            }
            
        }

    }
}
