/*
 * Sends an IP address query to the RIPE whois server on port 43 and returns the reply with
 * angle-bracketed text removed. It follows the same steps as the domain lookup, but always uses
 * this one host, and any exception yields an empty string.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace QuadaDex
{
    class IWhoisClass
    {
        public static string HtmlTemizle(string Html)
        {
            return Regex.Replace(Html, "<(.|\\n)*?>", string.Empty);
        }

        public static string IpWhoisCek(string strIPAdres)
        {
            string strRESULTS = string.Empty;
            string strResultFinal = string.Empty;
            try
            {
                using TcpClient TCPclient = new TcpClient();
                // Every query goes to this one host whatever the address, so the reply is whatever
                // that server returns for it.
                TCPclient.Connect("whois.ripe.net", 43);
                string strKeyWord = strIPAdres.Trim() + Environment.NewLine;
                byte[] arrSentBuffer = Encoding.ASCII.GetBytes(strKeyWord);
                System.IO.Stream streSentData = TCPclient.GetStream();
                streSentData.Write(arrSentBuffer, 0, strKeyWord.Length);
                System.IO.StreamReader StrmReaderRec = new System.IO.StreamReader(TCPclient.GetStream(), Encoding.Default);
                strResultFinal = StrmReaderRec.ReadToEnd();
                strRESULTS = HtmlTemizle(strResultFinal);
            }
            catch (Exception)
            {

            }
            return strRESULTS;
        }
    }
}
