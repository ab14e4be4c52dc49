// Stand-in for the embedded web view (a renderer, not rebuilt): a cookie store in memory.
using System.Collections.Generic;
using Dazzle.BaseClassLibrary.Net;

namespace Dazzle.Browsers
{
    public interface ICtxWebBrowser
    {
        List<Cookie> GetCookies(string domain);

        void SetCookies(List<Cookie> cookies);
    }

    public class StubWebBrowser : ICtxWebBrowser
    {
        private readonly List<Cookie> cookies = new List<Cookie>();

        public List<Cookie> GetCookies(string domain)
        {
            return cookies.FindAll(c => c.Domain == domain);
        }

        public void SetCookies(List<Cookie> newCookies)
        {
            foreach (Cookie cookie in newCookies)
            {
                cookies.RemoveAll(c => c.Domain == cookie.Domain && c.Name == cookie.Name);
                cookies.Add(cookie);
            }
        }
    }
}
