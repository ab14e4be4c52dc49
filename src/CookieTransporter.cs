using System.Collections.Generic;
using Dazzle.BaseClassLibrary.Net;
using Dazzle.Browsers;
using Dazzle.Logger;
using Dazzle.Model.Authentication;

namespace BrowserLauncherHelper
{
    /// <summary>
    /// Copies identity-provider cookies between the embedded web view and the authentication
    /// manager, grouped by domain.
    /// </summary>
    public class CookieTransporter: IIDPCookieTransporter
    {
        public ICtxWebBrowser AuthWebView { get; set; }

        public CookieTransporter(ICtxWebBrowser webView)
        {
            AuthWebView = webView;
        }

        public void SetWebViewCookies(Dictionary<string, List<Cookie>> idpCookiesMap)
        {
            if (AuthWebView == null)
            {
                // Without a web view nothing is written.
                Tracer.Launch.Error("SetWebViewCookies() WebView not set");
                return;
            }

            // Only the cookie lists are passed on; the domain keys are not used when writing.
            foreach (List<Cookie> idpCookies in idpCookiesMap.Values)
            {
                AuthWebView.SetCookies(idpCookies);
            }
        }

        public Dictionary<string, List<Cookie>> GetWebViewCookies(List<string> domains)
        {
            if (AuthWebView == null)
            {
                Tracer.Launch.Error("GetWebViewCookies() WebView not set");
                // Callers get null here, unlike an empty map when no domain has cookies.
                return null;
            }

            var idpCookiesMap = new Dictionary<string, List<Cookie>>();

            foreach (string domain in domains)
            {
                List<Cookie> cookies = AuthWebView.GetCookies(domain);

                // Domains with no cookies are left out, so the map may be empty. A repeated domain
                // in the list makes Add throw.
                if (cookies.Count > 0)
                {
                    idpCookiesMap.Add(domain, cookies);
                }
            }

            return idpCookiesMap;
        }

        public Dictionary<string, List<Cookie>> GetAuthManCookies(List<string> domains)
        {
            var idpCookiesMap = new Dictionary<string, List<Cookie>>();

            // A new connection is opened for each call.
            IAuthManagerConnection connection = AuthManager.CreateConnection();

            foreach (string domain in domains)
            {
                List<Cookie> cookies = connection.GetCookiesForDomain(domain);

                if (cookies.Count > 0)
                {
                    idpCookiesMap.Add(domain, cookies);
                }
            }

            return idpCookiesMap;
        }

        public void SetAuthManCookies(Dictionary<string, List<Cookie>> idpCookiesMap)
        {
            IAuthManagerConnection connection = AuthManager.CreateConnection();

            foreach (List<Cookie> idpCookies in idpCookiesMap.Values)
            {
                connection.AddCookies(idpCookies);
            }
        }
    }
}
