/*
 * Implements IDomainResolver with live machine lookups: the DNS domain from IPGlobalProperties,
 * which can be empty, and the host name from Dns.
 */
using System.Net;
using System.Net.NetworkInformation;

namespace Chime.Settings
{
    public class DomainResolver : IDomainResolver
    {
        public string GetDomainName()
        {
            return IPGlobalProperties.GetIPGlobalProperties().DomainName;
        }

        public string GetHostname()
        {
            return Dns.GetHostName();
        }
    }
}
