using System.Collections.Generic;
using Dazzle.BaseClassLibrary.Net;
using Dazzle.Browsers;

namespace BrowserLauncherHelper
{
    /// <summary>
    /// Moves identity-provider cookies between the web view and the authentication manager, keyed
    /// by domain.
    /// </summary>
    public interface IIDPCookieTransporter
    {
        /// <summary>
        /// The web view methods need this set; the authentication manager methods do not use it.
        /// </summary>
        ICtxWebBrowser AuthWebView { get; set; }

        public Dictionary<string, List<Cookie>> GetWebViewCookies(List<string> domains);

        public void SetWebViewCookies(Dictionary<string, List<Cookie>> idpCookiesMap);

        public Dictionary<string, List<Cookie>> GetAuthManCookies(List<string> domains);

        public void SetAuthManCookies(Dictionary<string, List<Cookie>> idpCookiesMap);
    }

    
}
