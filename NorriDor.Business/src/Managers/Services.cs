using System;
using System.Web.Services.Protocols;
using NorriDor.Business.BL;

namespace NorriDor.Business.Managers
{
    /// <summary>
    /// Points the proxies at the services. The environment variable NORRIDOR_SERVICES (for
    /// example http://127.0.0.1:8085/) gives the base address; unset, each proxy keeps its own.
    /// </summary>
    internal static class Services
    {
        public const string Setting = "NORRIDOR_SERVICES";

        public static string Address(string page, string fallback)
        {
            var root = Environment.GetEnvironmentVariable(Setting);
            return string.IsNullOrEmpty(root) ? fallback : root.TrimEnd('/') + "/" + page;
        }

        /// <summary>
        /// Sets the address and the app's cookies, which tell the services who the user is.
        /// </summary>
        public static T Prepare<T>(T proxy, string page) where T : SoapHttpClientProtocol
        {
            proxy.Url = Address(page, proxy.Url);
            proxy.CookieContainer = CookieManager.GetContainer(proxy.Url);
            return proxy;
        }
    }
}
