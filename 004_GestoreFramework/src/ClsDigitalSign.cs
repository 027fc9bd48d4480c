using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using GestoreMessaggi;
using Utility;

namespace GestoreFramework
{
    /// <summary>
    /// Digitally signed files: fingerprint of a file and extraction of the original content from a
    /// signed envelope (.p7m, CMS SignedData, binary or Base64; .tsd, RFC 5544 TimeStampedData).
    /// </summary>
    public class ClsDigitalSign : Cls_Base
    {
        const string NomeClasse = "ClsDigitalSign";
        private bool bInizializzato = false;

        public ClsDigitalSign(object sender) : base(sender)
        {
        }

        public bool InizializzaOggettoFirmaDigitale()
        {
            bInizializzato = true;
            return bInizializzato;
        }

        public bool IstanziaOggettoFirmaDigitale()
        {
            return bInizializzato;
        }

        /// <summary>
        /// SHA-1 fingerprint of the file, as bytes (written into the lot index as Impronta_SHA1).
        /// </summary>
        public void ImprontaFile(string pathFile, ref object impronta)
        {
            using (SHA1 sha = SHA1.Create())
            using (FileStream fs = File.OpenRead(pathFile))
            {
                impronta = sha.ComputeHash(fs);
            }
        }

        /// <summary>
        /// Writes the original content of the signed file next to it and returns its absolute path in
        /// pathFileOriginario: the signed name without its signature extension, ending in estensione
        /// (unless that is itself a signature extension); the signed file is kept.
        /// </summary>
        public bool EstraiFileOriginarioDaFileFirmato(string pathFileFirmato, ref string pathFileOriginario, string estensione, bool fromFE)
        {
            string chiamante = GetChiamante(NomeClasse, "EstraiFileOriginarioDaFileFirmato");
            try
            {
                byte[] contenuto = File.ReadAllBytes(pathFileFirmato);
                string estensioneFirma = Path.GetExtension(pathFileFirmato).ToLower();
                if (estensioneFirma == ".tsd")
                    contenuto = EstraiContenutoTsd(contenuto);
                byte[] interno;
                bool bEstratto = estensioneFirma == ".tsd";
                // A .p7m, or a .tsd that wraps a .p7m, is unwrapped (also when nested).
                while ((interno = EstraiContenutoP7m(contenuto)) != null)
                {
                    contenuto = interno;
                    bEstratto = true;
                }
                if (!bEstratto)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Il file " + pathFileFirmato + " non è un file firmato.", ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                }

                string nome = Path.GetFileName(pathFileFirmato);
                while (Path.GetExtension(nome).ToLower() == ".p7m" || Path.GetExtension(nome).ToLower() == ".tsd")
                    nome = Path.GetFileNameWithoutExtension(nome);
                // A signature extension (what the SDK passes) names no original type: the original keeps its own name.
                bool bEstensioneFirma = estensione != null && (estensione.ToLower() == ".p7m" || estensione.ToLower() == ".tsd");
                if (!string.IsNullOrEmpty(estensione) && !bEstensioneFirma && !nome.EndsWith(estensione, StringComparison.OrdinalIgnoreCase))
                    nome = nome + estensione;
                string destinazione = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(pathFileFirmato)), nome);
                File.WriteAllBytes(destinazione, contenuto);
                pathFileOriginario = destinazione;
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.Message, ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
        }

        // Content of a CMS SignedData (DER or Base64 text), or null when the bytes are not one.
        private static byte[] EstraiContenutoP7m(byte[] dati)
        {
            SignedCms cms = new SignedCms();
            try
            {
                cms.Decode(dati);
            }
            catch (Exception)
            {
                try
                {
                    string testo = System.Text.Encoding.ASCII.GetString(dati).Trim();
                    cms.Decode(Convert.FromBase64String(testo));
                }
                catch (Exception)
                {
                    return null;
                }
            }
            return cms.ContentInfo.Content;
        }

        // TimeStampedData (RFC 5544): ContentInfo { oid, [0] { version, dataUri?, metaData?, content OCTET STRING, temporalEvidence } }.
        private static byte[] EstraiContenutoTsd(byte[] dati)
        {
            int pos = 0;
            LeggiIntestazione(dati, ref pos, 0x30);          // ContentInfo
            int lenOid = LeggiIntestazione(dati, ref pos, 0x06);
            pos += lenOid;
            LeggiIntestazione(dati, ref pos, 0xA0);          // [0] EXPLICIT
            int lenTsd = LeggiIntestazione(dati, ref pos, 0x30);
            int fine = pos + lenTsd;
            while (pos < fine)
            {
                byte tag = dati[pos];
                int len = LeggiIntestazione(dati, ref pos, tag);
                if (tag == 0x04)
                {
                    byte[] contenuto = new byte[len];
                    Array.Copy(dati, pos, contenuto, 0, len);
                    return contenuto;
                }
                pos += len;
            }
            throw new InvalidDataException("Il file .tsd non contiene il documento.");
        }

        private static int LeggiIntestazione(byte[] dati, ref int pos, byte tagAtteso)
        {
            if (dati[pos] != tagAtteso)
                throw new InvalidDataException("Struttura del file firmato non riconosciuta.");
            pos++;
            int len = dati[pos++];
            if ((len & 0x80) != 0)
            {
                int n = len & 0x7F;
                len = 0;
                for (int i = 0; i < n; i++)
                    len = (len << 8) | dati[pos++];
            }
            return len;
        }
    }
}
