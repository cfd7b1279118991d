/*
 * Static helpers that read a web request's client IP address and host name, plus a network
 * availability check. GetVisitorIPAddress tries the X-Forwarded-For header, then REMOTE_ADDR, then
 * UserHostAddress. When none of these yields a value, or the value is the IPv6 loopback "::1", it
 * falls back to an IPv4 address of the server's own host. GetVisitorMachineName resolves
 * REMOTE_HOST through DNS and caps the name at 24 characters.
 */
using System;
using System.Linq;
using System.Web;

namespace DORBETRA.Elrerio.Utility
{
    using System.Linq;
    using System.Net;
    using System.Net.NetworkInformation;

    public static class Network
    {
        #region Private Fields

        private const string LOCAL_ADDR_LAN_FRMT = "::1";

        #endregion

        /// <summary>
        /// IP Address Request from Server Context
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public static string GetVisitorIPAddress(HttpRequestBase req)
        {
            var isLocalHost = false;
            // If this header holds a comma-separated list of addresses, the whole raw string is
            // returned without being split.
            var result = req.ServerVariables["HTTP_X_FORWARDED_FOR"];

            if (string.IsNullOrEmpty(result))
            {
                result = req.ServerVariables["REMOTE_ADDR"];
            }

            if (string.IsNullOrEmpty(result))
            {
                result = req.UserHostAddress;
            }

            if (string.IsNullOrEmpty(result) || result.Trim() == LOCAL_ADDR_LAN_FRMT)
            {
                isLocalHost = true;
                result = string.Empty;
            }

            if (isLocalHost && string.IsNullOrEmpty(result))
            {
                var hostName = System.Net.Dns.GetHostName();
                var ipEntry = System.Net.Dns.GetHostEntry(hostName);
                var addresses = ipEntry.AddressList;
                try
                {
                    // The loop keeps the last address whose text contains a dot, so with several
                    // IPv4 addresses the last one in the DNS list wins; if none matches, the
                    // result stays empty.
                    foreach (var ip in addresses.Where(
                        ip => ip != null && ip.ToString().Contains(".")))
                    { result = ip.ToString(); }
                }
                catch
                {
                    // The IPv4 loopback is used only when enumerating the addresses throws.
                    result = "127.0.0.1";
                }
            }

            return result;
        }

        /// <summary>
        /// Machine Name Request from Server Context
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public static string GetVisitorMachineName(HttpRequestBase req)
        {
            var remoteHost = req.ServerVariables["REMOTE_HOST"];
            var machineName = string.Empty;

            try
            {
                // An empty or "::1" REMOTE_HOST is treated as local, so the server's own host name
                // is used.
                if (string.IsNullOrEmpty(remoteHost) || remoteHost.Equals(LOCAL_ADDR_LAN_FRMT))
                {
                    machineName = System.Net.Dns.GetHostName();
                }
                else
                {
                    machineName = System.Net.Dns.GetHostEntry(remoteHost).HostName;
                }
            }
            catch
            {
                // Any DNS failure, such as an unresolvable host, yields an empty string instead of
                // an exception.
                return string.Empty;
            }

            // Names longer than 24 characters keep only their first 24; for example, a
            // 30-character host name keeps characters 0 to 23.
            if (machineName.Length > 24)
            {
                machineName = machineName.Substring(0, 24);
            }

            return machineName;
        }

        /// <summary>
        /// Gets whether a network connection is available
        /// </summary>
        public static bool HasConnection => NetworkInterface.GetIsNetworkAvailable();
    }
}
