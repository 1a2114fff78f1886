using ActivationSoftware;
using System;
using System.Text;

namespace ActivationSoftware.Utils
{
    public static class StringUtils
    {

        public static string convertToUtf8(this string str)
        {
            // Code page 1252 is Windows-1252. The string is encoded as UTF-8, converted to 1252
            // bytes, then decoded as UTF-8 again, so any non-ASCII character does not come back as
            // it went in.
            var utf8 = Encoding.UTF8;
            var win1252 = Encoding.GetEncoding(1252);

            var utf8Bytes = utf8.GetBytes(str);
            var win1252Bytes = Encoding.Convert(utf8, win1252, utf8Bytes);
            return utf8.GetString(win1252Bytes);
        }

        public static String IpWithoutLeftZero(this String ipAddress)
        {
            ipAddress = ipAddress.Replace(",", ".");
            String[] ip = ipAddress.Split('.');
            ipAddress = String.Empty;

            try
            {
                foreach (String s in ip)
                    ipAddress += int.Parse(s).ToString() + '.';
                ipAddress = ipAddress.Substring(0, ipAddress.Length - 1);
                return ipAddress;
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
