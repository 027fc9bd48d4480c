/*
 * Reversibly scrambles strings with a character shift and random filler, not with the
 * System.Security.Cryptography types it imports. NtspjCodifica shifts characters alternately by +2
 * and -3, puts a random character after each one, and prepends five random characters.
 * NtspjDecodifica drops the prefix, keeps every other character and undoes the shifts.
 * GetPasswordEncrypt/GetPasswordDecrypt and Crypta/Decrypt wrap these two helpers, and the
 * Crypta/Decrypt pair reports success as a bool with the text in an out parameter. Because of the
 * random characters, two encodings of the same input differ, yet both decode back to it.
 */
using System;
using System.Security.Cryptography;

namespace Utility
{
    public class ClsCrypt
    {
        #region metodi private

        private static string NtspjCodifica(string str)
        {
            // crea una stringa in cui ogni carattere della stringa originale viene memorizzato
            // alternativamente come A+2 e come B-3, seguito da un carattere casuale.  Inoltre viene
            // anteposta alla stringa una sottostringa casuale di 5 caratteri.

            string strS = "";
            System.Random Rand = new System.Random();
            string s;
            int i;
            int x;
            bool boOk = true;
            char ch;
            // prima nasconde la stringa
            i = 0;

            for (i = 0; i < str.Length; i++)
            {
                s = str.Substring(i, 1);
                if (boOk)
                {
                    ch = (char)(s[0] + 2);
                    s = ch.ToString();
                }
                else
                {
                    // The (char) casts wrap in the default unchecked context, so a shift below
                    // zero or above U+FFFF still round-trips through the opposite shift in
                    // NtspjDecodifica.
                    ch =  (char)(s[0] - 3);
                    s = ch.ToString();
                }
                // Rand.Next(90) yields 0..89, so filler characters lie in 32..121; the decoder
                // discards them without reading their value.
                x = 32 + Rand.Next(90);
                // Example: "AB" becomes 'C', filler, '?', filler; with the prefix the result has 9
                // characters, and in general 5 + 2n.
                strS += s  + Convert.ToChar(x); 
                boOk = !(boOk);
            }

            // poi aggiunge un prefisso casuale
            s = "";
            i = 1;

            for (; i <= 5; i++)
            {
                x = 32 + Rand.Next(90);
                s += Convert.ToChar(x);
            }
            strS = s + strS;

            // restituisce la stringa crittografata
            return strS;
        }

        private static string NtspjDecodifica(string str)
        {
            // funzione di decrittazione
            string strS = "";
            // Blank or whitespace-only input returns an empty string. A null str throws here;
            // Decrypt catches that, GetPasswordDecrypt does not.
            if (str.Trim() != "")
            {
                string strT;
                // NtspjCodifica always emits at least the 5-character prefix, so a shorter string
                // is decoded whole rather than treated as empty.
                if (str.Length < 5)
                    strT = str;
                else
                    strT = str.Substring(5);

                bool boOk = true;
                int i;
                // The first pass keeps the even indexes of the unprefixed text, which hold the
                // shifted originals, and drops the filler at odd indexes.
                for (i = 0; i < strT.Length; i++)
                {
                    if (boOk)
                        strS = strS + strT.Substring(i, 1);
                    boOk = !(boOk);
                }
                str = strS;
                strS = "";
                boOk = true;

                // The second pass reverses the alternation, starting with -2: tracing "C?" gives
                // 'A' then 'B'.
                for (i = 0; i < str.Length; i++)
                {
                    string s = str.Substring(i, 1);
                    if (boOk)
                    {
                        char ch = (char)(s[0] - 2);
                        strS = strS + ch.ToString();
                    }

                    else
                    {
                        char ch = (char)(s[0] + 3);
                        strS = strS + ch.ToString();
                        
                    }

                    boOk = !(boOk);
                }
            }
            return strS;
        }
        #endregion


        private const string passwordCodifica = "PLACEHOLDER_PASSWORD";

        #region metodi pubblici

        /// <summary>
        /// username is not read; an empty password returns empty without decoding.
        /// </summary>
        public static string GetPasswordDecrypt(string username, string password)
        {
            string pass = "";
            if (password != string.Empty)
                pass =  NtspjDecodifica(password);
            return pass;
        }

        public static string GetPasswordEncrypt(string username, string password)
        {
            string pass = "";
            // Unlike Crypta, there is no empty check here, so an empty password still yields five
            // random characters.
            pass = NtspjCodifica(password);
            return pass;
        }

        /// <summary>
        /// Splits the input on spaces and converts each non-empty token with Convert.ToByte; any
        /// exception leaves the result false. encrypted is set to null first because an out
        /// parameter must be assigned on every path.
        /// </summary>
        private static bool CreaArrayByte(string stringaDaDecriptare, out byte[] encrypted, bool bVisMsg)
        {
            int k;
            String[] stri;
            bool res = false;
            encrypted = null;

            try
            {
                k = 0;

                stri = stringaDaDecriptare.Split(' ');

                for (int i = 0; i < stri.Length; i++)
                {
                    if (!stri[i].Trim().Equals(string.Empty))
                    {
                        encrypted[k] = Convert.ToByte("&H" + stri[i]);
                        k++;
                    }
                }
                res = true;
                return res;
            }
            catch (Exception e)
            {
                if (bVisMsg)
                {
                }
                return res;
            }
        }

        public static bool Decrypt(string stringaDaDecriptare, out string stringaDecriptata, bool bVisMsg)
        {
            try
            {
                stringaDecriptata = string.Empty;
                // Empty input counts as success with empty output. Null input throws on Equals and
                // ends in the catch, which returns false.
                if (stringaDaDecriptare.Equals(string.Empty))
                {
                    stringaDecriptata = string.Empty;
                    return true;
                }
                stringaDecriptata = NtspjDecodifica(stringaDaDecriptare);
                return true;
            }
            catch (Exception e)
            {
                if (bVisMsg)
                {
                }

                stringaDecriptata = string.Empty;
                return false;
            }
        }

        public static bool Crypta(string stringaDaCriptare, out string stringaCriptata, bool bVisMsg)
        {
            try
            {

                stringaCriptata = string.Empty;
                // Empty input returns true and empty without calling NtspjCodifica, so this path
                // never produces a bare five-character prefix.
                if (stringaDaCriptare.Equals(string.Empty))
                {
                    stringaCriptata = string.Empty;
                    return true;

                }
                stringaCriptata = NtspjCodifica(stringaDaCriptare);
                return true; 
            }
            catch (Exception e)
            {
                if (bVisMsg)
                {
                }

                // The compiler requires the out value to be assigned in the catch, because the try
                // may fail before its first assignment.
                stringaCriptata = string.Empty;
                return false;
            }
        }

        #endregion
    }
}
