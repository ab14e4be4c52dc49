using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BrowserLauncherHelper;
using Dazzle.BaseClassLibrary.Net;
using Dazzle.Browsers;
using Dazzle.Model.Authentication;
using Xunit;

public class CookieTransporterTests
{
    private static List<Cookie> Cookies(string domain, params string[] names)
    {
        return names.Select(name => new Cookie { Domain = domain, Name = name }).ToList();
    }

    [Fact]
    public void CarriesWebViewCookiesIntoAuthManager()
    {
        // Each test uses its own domain suffix, so cookies left in the auth manager by another
        // test do not match.
        List<Cookie> a = Cookies("a.one", "x", "y"), b = Cookies("b.one", "z");
        var view = new StubWebBrowser();
        view.SetCookies(a);
        view.SetCookies(b);
        var transporter = new CookieTransporter(view);

        var map = transporter.GetWebViewCookies(new List<string> { "a.one", "b.one", "c.one" });
        transporter.SetAuthManCookies(map);

        // c.one has no cookies and must not appear as a key; keys are compared in order.
        Assert.Equal(new[] { "a.one", "b.one" }, map.Keys);
        Assert.Equal(a, AuthManager.CreateConnection().GetCookiesForDomain("a.one"));
        Assert.Equal(b, AuthManager.CreateConnection().GetCookiesForDomain("b.one"));
    }

    [Fact]
    public void CarriesAuthManCookiesIntoWebView()
    {
        List<Cookie> a = Cookies("a.two", "x", "y"), b = Cookies("b.two", "z");
        AuthManager.CreateConnection().AddCookies(a.Concat(b).ToList());
        var view = new StubWebBrowser();
        var transporter = new CookieTransporter(view);

        var map = transporter.GetAuthManCookies(new List<string> { "a.two", "b.two", "c.two" });
        transporter.SetWebViewCookies(map);

        Assert.Equal(new[] { "a.two", "b.two" }, map.Keys);
        Assert.Equal(a, view.GetCookies("a.two"));
        Assert.Equal(b, view.GetCookies("b.two"));
    }

    [Fact]
    public void WithoutWebViewLogsErrorAndReadsOrWritesNothing()
    {
        var log = new StringWriter();
        // Errors are captured from standard error to check the exact messages.
        Console.SetError(log);
        var transporter = new CookieTransporter(null);

        Assert.Null(transporter.GetWebViewCookies(new List<string> { "a.three" }));
        transporter.SetWebViewCookies(new Dictionary<string, List<Cookie>> { ["a.three"] = Cookies("a.three", "x") });

        // The trailing empty string shows each message ends with a newline and nothing else was
        // written.
        Assert.Equal(new[] { "GetWebViewCookies() WebView not set", "SetWebViewCookies() WebView not set", "" }, log.ToString().Split(Environment.NewLine));
    }
}
