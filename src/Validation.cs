/*
 * Static format checks for form input. validateCnpj removes '/', '.', ',' and '-', rejects
 * fourteen zeros, and checks two weighted mod-11 digits. Other methods check an activation code's
 * length and characters, comma-separated IPv4 octets, and a port number.
 */
using System;
using System.Linq;

namespace ActivationSoftware
{
    class Validation
    {
        public static bool validateCnpj(string cnpj)
        {

            cnpj = cnpj.Replace("/", "");
            cnpj = cnpj.Replace(".", "");
            cnpj = cnpj.Replace(",", "");
            cnpj = cnpj.Replace("-", "");

            // Fourteen zeros would otherwise pass, because both sums are 0, the remainder is 0 and
            // the check digit 0 matches.
            if (cnpj == "00000000000000")
            {
                return (false);
            } 
            else
            {

            // Weights for the first check digit are the characters at index 1 to 12
            // (5,4,3,2,9,8,7,6,5,4,3,2), applied to digits 0 to 11. The second check digit uses
            // index 0 to 12 (6,5,4,3,2,9,8,7,6,5,4,3,2), applied to digits 0 to 12.
            String cnpjSteps = "6543298765432";
            Int32[] digitoCnpj = new Int32[14];
            Int32[] soma = new Int32[2];

            soma[0] = 0;
            soma[1] = 0;

            Int32[] resultado = new Int32[2];

            resultado[0] = 0;
            resultado[1] = 0;

            Boolean[] cnpjOk = new Boolean[2];

            cnpjOk[0] = false;
            cnpjOk[1] = false;

            try
            {
                for (int nCount = 0; nCount < 14; nCount++)
                {
                    // With fewer than 14 characters Substring throws, and a non-digit makes
                    // int.Parse throw; both end in the catch and return false. Characters after
                    // the fourteenth are never read.
                    digitoCnpj[nCount] = int.Parse(cnpj.Substring(nCount, 1));

                    if (nCount <= 11)
                        soma[0] += (digitoCnpj[nCount] * int.Parse(cnpjSteps.Substring((nCount + 1), 1)));
                    if (nCount <= 12)
                        soma[1] += (digitoCnpj[nCount] * int.Parse(cnpjSteps.Substring(nCount, 1)));
                }

                for (int nCount = 0; nCount < 2; nCount++)
                {
                    resultado[nCount] = ((soma[nCount] % 11));
                    // A remainder of 0 or 1 requires a check digit of 0. Otherwise the digit must
                    // be 11 minus the remainder, so a sum of 97 gives remainder 9 and needs a 2.
                    if ((resultado[nCount] == 0) || (resultado[nCount] == 1))
                        cnpjOk[nCount] = (digitoCnpj[12 + nCount] == 0);
                    else
                        cnpjOk[nCount] = (digitoCnpj[12 + nCount] == (11 - (resultado[nCount]))) ;
                }
                return cnpjOk[0] && cnpjOk[1];
            } 
            catch
            {
                return false ;
            }
            }
        }

        public static bool validateCodAtivacao(string actCode)
        {
            // The accepted length is 8 to 32 characters inclusive.
            if (actCode.Length < 8 || actCode.Length > 32)
                return false;

            if (actCode.Contains("|"))
                return false;

            return true;
        }

        public static bool validateIPv4OrEmpty(String value)
        {
            // This one fixed blank pattern is compared exactly, before trimming, and counts as
            // valid.
            String empty = "   ,   ,   ,";
            if (value.CompareTo(empty) == 0)
                return true;

            value = value.Trim();
            // The value needs exactly four comma-separated parts, each 0 to 255. "192,168,0,1"
            // passes, while "10,0,0" (three parts) and "256,0,0,1" fail. int.TryParse accepts
            // spaces around each part.
            String[] sip = value.Split(',');
            int nipa;

            if (sip.Length != 4)
                return false;
            else
            {
                foreach (String s in sip)
                {
                    if (!(int.TryParse(s, out nipa) && nipa >= 0 && nipa <= 255))
                    {
                        return false;
                    }
                }

                return true;

            }
        }

        public static bool validateIPv4(String value)
        {
            value = value.Trim();
            // Works like validateIPv4OrEmpty except that the blank pattern is not accepted.
            String[] sip = value.Split(',');
            int nipa;

            if (sip.Length != 4)
                return false;
            else
            {
                foreach (String s in sip)
                {
                    if (!(int.TryParse(s, out nipa) && nipa >= 0 && nipa <= 255))
                    {
                        return false;
                    }
                }

                return true;

            }
        }

        internal static bool validatePort(string port)
        {
            ushort porta;
            // ushort.TryParse with default styles accepts surrounding spaces and a leading '+', so
            // " +2000" counts as 2000.
            if(ushort.TryParse(port, out porta))
            {
                // Accepts 1024..65535 and rejects 0..1023; negatives and values above 65535 fail
                // ushort.TryParse and are rejected.
                if(porta >1023)
                    return true;
                return false;
            }
            else
                return false;
        }
    }
}
