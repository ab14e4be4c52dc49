// Stand-in for the authentication manager service (a sign-in service, not rebuilt): every
// connection reaches one in-memory cookie store kept for the whole process.
using System.Collections.Generic;
using Dazzle.BaseClassLibrary.Net;
using Dazzle.Browsers;

namespace Dazzle.Model.Authentication
{
    public interface IAuthManagerConnection
    {
        List<Cookie> GetCookiesForDomain(string domain);

        void AddCookies(List<Cookie> cookies);
    }

    public static class AuthManager
    {
        private static readonly StubWebBrowser Store = new StubWebBrowser();

        public static IAuthManagerConnection CreateConnection()
        {
            return new Connection();
        }

        private class Connection : IAuthManagerConnection
        {
            public List<Cookie> GetCookiesForDomain(string domain)
            {
                return Store.GetCookies(domain);
            }

            public void AddCookies(List<Cookie> cookies)
            {
                Store.SetCookies(cookies);
            }
        }
    }
}
