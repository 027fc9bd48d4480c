/*
 * Converts a string of space-separated hexadecimal tokens into a byte array, and returns true on
 * success or false if any step throws.
 */
using System;

namespace DB
{
    public class ClsCryptDB
    {
        private const string passwordCodifica = "PASSWORD_PLACEHOLDER";


		
		private static Boolean CreaArrayByte(string stringaDaDecriptare, out byte[] encrypted, Boolean bVisMsg)
		{            
            Boolean Esito = false;
			encrypted = null;

            try
            {
                Int32 i, j;
                string[] s;
                j = 0;

                s = stringaDaDecriptare.Split(' ');
                encrypted = new byte[s.Length];
                for (i = 0; i < s.Length; i++)
                {
                    if (!s[i].Trim().Equals(string.Empty))
                    {
                        encrypted[j] = Convert.ToByte(s[i].Trim(), 16);
                        j++;
                    }
                }
                // Empty tokens from repeated spaces were skipped, so j can be smaller than
                // s.Length; for example "0A  FF" splits into three tokens, fills two bytes and is
                // trimmed to length 2.
                Array.Resize(ref encrypted, j);
								
				Esito = true;

            }
            catch (Exception WWError)
            {
                if (bVisMsg)
                {

                }
            }

            return Esito;
        }
    }


}
