/*
 * Looks up the registration record of a domain name over the whois protocol and returns it as
 * plain text. GetWhois takes the name's last dot-separated label and uses a fixed table to pick a
 * registry host. It opens a TCP connection to that host on port 43, writes the trimmed name
 * followed by a newline, and reads until the server closes the connection. The reply then goes
 * through HtmlTemizle, which strips anything in angle brackets. Both methods are static and keep
 * no state, so each lookup opens and closes its own connection.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace QuadaDex
{
    /// <summary>
    /// Has no fields; callers use its two static methods directly.
    /// </summary>
    class DWhoisClass
    {
        /// <summary>
        /// Removes every span that starts with '&lt;' and ends at the nearest following '&gt;'. The
        /// match is lazy, so "a&lt;b&gt;c&lt;d&gt;e" becomes "ace" rather than "ae". The (.|\n)
        /// alternation lets a tag run across line breaks, because '.' alone stops at '\n'. Any
        /// bracketed text is removed whether or not it is markup, and a '&lt;' with no closing
        /// '&gt;' is kept. A null argument makes Regex.Replace throw.
        /// </summary>
        public static string HtmlTemizle(string Html)
        {
            return Regex.Replace(Html, "<(.|\\n)*?>", string.Empty);
        }

        /// <summary>
        /// Returns the cleaned whois reply for DomainName, or an empty string if anything fails.
        /// Failures include a null name, a host that cannot be resolved or reached, and a dropped
        /// connection, because the catch below discards every exception. An empty result therefore
        /// cannot tell a failed lookup from a server that sent nothing.
        /// </summary>
        public static string GetWhois(string DomainName)
        {
            // Stays empty unless the whole exchange finishes, so it is the value returned after
            // any exception.
            string strRESULTS = string.Empty;
            string strServer = string.Empty;
            // Holds the raw reply before bracketed text is removed.
            string strResultFinal = string.Empty;
            try
            {
                // Trimming drops leading and trailing white space before the split. A null
                // DomainName throws here and ends in the catch.
                string strDomain = DomainName.Trim();
                string[] arrayDomainList;
                int intDomCount;
                int intLastIndex;
                // Splitting "mail.example.co.uk" gives five labels, and the last is "uk". Split
                // always returns at least one element, so intLastIndex is never negative. An empty
                // name gives one empty label, and a trailing dot as in "example.com." also makes
                // the last label empty; both fall to the default case.
                arrayDomainList = strDomain.Split('.');
                intDomCount = arrayDomainList.Length;
                intLastIndex = intDomCount - 1;
                // Only the last label picks the server, so "co.uk" and "uk" go to the same host.
                // The label is lowered first, so "EXAMPLE.COM" goes to the same host as "example.com".
                switch (arrayDomainList[intLastIndex].ToLowerInvariant())
                {
                    case "ad": strServer = "whois.ripe.net"; break;
                    case "ae": strServer = "whois.aeda.net.ae"; break;
                    case "aero": strServer = "whois.aero"; break;
                    case "af": strServer = "whois.nic.af"; break;
                    case "ag": strServer = "whois.nic.ag"; break;
                    case "ai": strServer = "whois.ai"; break;
                    case "al": strServer = "whois.ripe.net"; break;
                    case "am": strServer = "whois.amnic.net"; break;
                    case "arpa": strServer = "whois.iana.org"; break;
                    case "as": strServer = "whois.nic.as"; break;
                    case "asia": strServer = "whois.nic.asia"; break;
                    case "at": strServer = "whois.nic.at"; break;
                    case "au": strServer = "whois.ausregistry.net"; break;
                    case "az": strServer = "whois.ripe.net"; break;
                    case "be": strServer = "whois.dns.be"; break;
                    case "bg": strServer = "whois.register.bg"; break;
                    case "biz": strServer = "whois.biz"; break;
                    case "bj": strServer = "whois.nic.bj"; break;
                    case "bo": strServer = "whois.nic.bo"; break;
                    case "by": strServer = "whois.ripe.net"; break;
                    case "bz": strServer = "bzwhois.verisign-grs.com"; break;
                    case "ca": strServer = "whois.cira.ca"; break;
                    case "cat": strServer = "whois.cat"; break;
                    case "cc": strServer = "ccwhois.verisign-grs.com"; break;
                    case "ch": strServer = "whois.nic.ch"; break;
                    case "ci": strServer = "whois.nic.ci"; break;
                    case "ck": strServer = "whois.ck-nic.org.ck"; break;
                    case "cl": strServer = "whois.nic.cl"; break;
                    case "cn": strServer = "whois.cnnic.net.cn"; break;
                    case "com": strServer = "whois.verisign-grs.com"; break;
                    case "coop": strServer = "whois.nic.coop"; break;
                    case "cx": strServer = "whois.nic.cx"; break;
                    case "cy": strServer = "whois.ripe.net"; break;
                    case "cz": strServer = "whois.nic.cz"; break;
                    case "de": strServer = "whois.denic.de"; break;
                    case "dk": strServer = "whois.dk-hostmaster.dk"; break;
                    case "dm": strServer = "whois.nic.dm"; break;
                    case "do": strServer = "ns.nic.do"; break;
                    case "ec": strServer = "whois.nic.ec"; break;
                    case "edu": strServer = "whois.educause.edu"; break;
                    case "ee": strServer = "whois.eenet.ee"; break;
                    case "eg": strServer = "whois.ripe.net"; break;
                    case "es": strServer = "whois.ripe.net"; break;
                    case "eu": strServer = "whois.eu"; break;
                    case "fi": strServer = "whois.ficora.fi"; break;
                    case "fo": strServer = "whois.ripe.net"; break;
                    case "fr": strServer = "whois.nic.fr"; break;
                    case "ga": strServer = "whois.ripe.net"; break;
                    case "gb": strServer = "whois.ripe.net"; break;
                    case "gd": strServer = "whois.adamsnames.com"; break;
                    case "ge": strServer = "whois.ripe.net"; break;
                    case "gg": strServer = "whois.gg"; break;
                    case "gi": strServer = "whois2.afilias-grs.net"; break;
                    case "gl": strServer = "whois.ripe.net"; break;
                    case "gm": strServer = "whois.ripe.net"; break;
                    case "gov": strServer = "whois.dotgov.gov"; break;
                    case "gr": strServer = "whois.ripe.net"; break;
                    case "gs": strServer = "whois.nic.gs"; break;
                    case "gy": strServer = "whois.registry.gy"; break;
                    case "hk": strServer = "whois.hkirc.hk"; break;
                    case "hm": strServer = "webhost1.capital.hm"; break;
                    case "hn": strServer = "whois2.afilias-grs.net"; break;
                    case "hr": strServer = "whois.ripe.net"; break;
                    case "ht": strServer = "whois.nic.ht"; break;
                    case "hu": strServer = "whois.nic.hu"; break;
                    case "ie": strServer = "whois.domainregistry.ie"; break;
                    case "il": strServer = "whois.isoc.org.il"; break;
                    case "im": strServer = "whois.nic.im"; break;
                    case "in": strServer = "whois.inregistry.net"; break;
                    case "info": strServer = "whois.afilias.net"; break;
                    case "int": strServer = "whois.iana.org"; break;
                    case "io": strServer = "whois.nic.io"; break;
                    case "ir": strServer = "whois.nic.ir"; break;
                    case "is": strServer = "whois.isnic.is"; break;
                    case "it": strServer = "whois.nic.it"; break;
                    case "je": strServer = "whois.je"; break;
                    case "jo": strServer = "whois.ripe.net"; break;
                    case "jobs": strServer = "jobswhois.verisign-grs.com"; break;
                    case "jp": strServer = "whois.jprs.jp"; break;
                    case "ke": strServer = "whois.kenic.or.ke"; break;
                    case "kg": strServer = "whois.domain.kg"; break;
                    case "ki": strServer = "whois.nic.ki"; break;
                    case "kp": strServer = "whois.kcce.kp"; break;
                    case "kr": strServer = "whois.nic.or.kr"; break;
                    case "kz": strServer = "whois.nic.kz"; break;
                    case "la": strServer = "whois.nic.la"; break;
                    case "li": strServer = "whois.nic.li"; break;
                    case "lt": strServer = "whois.domreg.lt"; break;
                    case "lu": strServer = "whois.dns.lu"; break;
                    case "lv": strServer = "whois.nic.lv"; break;
                    case "ly": strServer = "whois.nic.ly"; break;
                    case "ma": strServer = "whois.iam.net.ma"; break;
                    case "mc": strServer = "whois.ripe.net"; break;
                    case "md": strServer = "whois.nic.md"; break;
                    case "me": strServer = "whois.meregistry.net"; break;
                    case "mg": strServer = "whois.nic.mg"; break;
                    case "mk": strServer = "whois.ripe.net"; break;
                    case "mn": strServer = "whois.nic.mn"; break;
                    case "mobi": strServer = "whois.dotmobiregistry.net"; break;
                    case "ms": strServer = "whois.nic.ms"; break;
                    case "mt": strServer = "whois.ripe.net"; break;
                    case "mu": strServer = "whois.nic.mu"; break;
                    case "museum": strServer = "whois.museum"; break;
                    case "mx": strServer = "whois.nic.mx"; break;
                    case "my": strServer = "whois.mynic.net.my"; break;
                    case "na": strServer = "whois.na-nic.com.na"; break;
                    case "name": strServer = "whois.nic.name"; break;
                    case "net": strServer = "whois.verisign-grs.com"; break;
                    case "nl": strServer = "whois.domain-registry.nl"; break;
                    case "no": strServer = "whois.norid.no"; break;
                    case "nu": strServer = "whois.nic.nu"; break;
                    case "nz": strServer = "whois.srs.net.nz"; break;
                    case "org": strServer = "whois.publicinterestregistry.net"; break;
                    case "pe": strServer = "kero.yachay.pe"; break;
                    case "pl": strServer = "whois.dns.pl"; break;
                    case "pm": strServer = "whois.nic.pm"; break;
                    case "pr": strServer = "whois.nic.pr"; break;
                    case "pro": strServer = "whois.registrypro.pro"; break;
                    case "pt": strServer = "whois.dns.pt"; break;
                    case "re": strServer = "whois.nic.re"; break;
                    case "ro": strServer = "whois.rotld.ro"; break;
                    case "ru": strServer = "whois.ripn.net"; break;
                    case "sa": strServer = "whois.saudinic.net.sa"; break;
                    case "sb": strServer = "whois.nic.net.sb"; break;
                    case "sc": strServer = "whois2.afilias-grs.net"; break;
                    case "se": strServer = "whois.iis.se"; break;
                    case "sg": strServer = "whois.nic.net.sg"; break;
                    case "sh": strServer = "whois.nic.sh"; break;
                    case "si": strServer = "whois.arnes.si"; break;
                    case "sk": strServer = "whois.sk-nic.sk"; break;
                    case "sm": strServer = "whois.ripe.net"; break;
                    case "sn": strServer = "whois.nic.sn"; break;
                    case "so": strServer = "whois.nic.so"; break;
                    case "st": strServer = "whois.nic.st"; break;
                    case "su": strServer = "whois.ripn.net"; break;
                    case "tc": strServer = "whois.adamsnames.tc"; break;
                    case "tel": strServer = "whois.nic.tel"; break;
                    case "tf": strServer = "whois.nic.tf"; break;
                    case "th": strServer = "whois.thnic.net"; break;
                    case "tk": strServer = "whois.dot.tk"; break;
                    case "tl": strServer = "whois.nic.tl"; break;
                    case "tm": strServer = "whois.nic.tm"; break;
                    case "tn": strServer = "whois.ripe.net"; break;
                    case "to": strServer = "whois.tonic.to"; break;
                    case "tr": strServer = "whois.nic.tr"; break;
                    case "travel": strServer = "whois.nic.travel"; break;
                    case "tv": strServer = "tvwhois.verisign-grs.com"; break;
                    case "tw": strServer = "whois.twnic.net.tw"; break;
                    case "ua": strServer = "whois.net.ua"; break;
                    case "ug": strServer = "whois.co.ug"; break;
                    case "uk": strServer = "whois.nic.uk"; break;
                    case "us": strServer = "whois.nic.us"; break;
                    case "uy": strServer = "whois.nic.org.uy"; break;
                    case "uz": strServer = "whois.cctld.uz"; break;
                    case "va": strServer = "whois.ripe.net"; break;
                    case "vc": strServer = "whois2.afilias-grs.net"; break;
                    case "ve": strServer = "whois.nic.ve"; break;
                    case "vg": strServer = "whois.adamsnames.tc"; break;
                    case "wf": strServer = "whois.nic.wf"; break;
                    case "ws": strServer = "whois.website.ws"; break;
                    case "yt": strServer = "whois.nic.yt"; break;
                    case "yu": strServer = "whois.ripe.net"; break;
                    case "xxx": strServer = "whois.nic.xxx"; break;
                    // Any label not listed above, including an empty one, is sent to this host, so
                    // an unknown top-level domain still gets a query rather than an error.
                    default: strServer = "whois.ripe.net"; break;
                }

                using TcpClient TCPclient = new TcpClient();
                // Port 43 is the standard whois port. Connect blocks the calling thread until the
                // host is reached or the attempt fails; a failure throws and is swallowed by the
                // catch.
                TCPclient.Connect(strServer, 43);
                // The query is the trimmed name as the caller typed it, not lowered, followed by
                // the platform newline: "\r\n" on Windows and "\n" elsewhere.
                string strKeyWord = DomainName.Trim() + Environment.NewLine;
                // ASCII encoding turns each character into exactly one byte and replaces
                // characters outside ASCII with '?'. A name with non-ASCII letters is therefore
                // sent in altered form rather than causing an error.
                byte[] arrSentBuffer = Encoding.ASCII.GetBytes(strKeyWord);
                System.IO.Stream streSentData = TCPclient.GetStream();
                // Passing the string's length as the byte count works because the ASCII encoding
                // above gives one byte per character, so it equals arrSentBuffer.Length.
                streSentData.Write(arrSentBuffer, 0, strKeyWord.Length);
                // Encoding.Default decides how reply bytes become text: the system ANSI code page
                // on .NET Framework, and UTF-8 on .NET Core and later.
                System.IO.StreamReader StrmReaderRec = new System.IO.StreamReader(TCPclient.GetStream(), Encoding.Default);
                // ReadToEnd returns only once the server closes its side of the connection, which
                // whois servers do after sending their answer. The whole reply arrives as one
                // string, and the call blocks until then.
                strResultFinal = StrmReaderRec.ReadToEnd();
                // Cleaning runs on the complete reply, so a bracket pair that spans several lines
                // is still removed.
                strRESULTS = HtmlTemizle(strResultFinal);
            }
            catch (Exception)
            {

            }
            // Returns the cleaned reply, or the empty string set at the start if any step threw.
            return strRESULTS;
        }
    }
}
