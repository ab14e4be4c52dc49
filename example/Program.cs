using System;
using System.Collections.Generic;
using System.Linq;
using BrowserLauncherHelper;
using Dazzle.BaseClassLibrary.Net;
using Dazzle.Browsers;

var signInView = new StubWebBrowser();
var domains = new List<string>();
// Arguments are domain or domain:name=value; the split limit keeps further colons in the value.
foreach (string[] parts in args.Select(arg => arg.Split(':', 2)))
{
    domains.Add(parts[0]);
    if (parts.Length == 2)
    {
        string[] pair = parts[1].Split('=', 2);
        signInView.SetCookies(new List<Cookie> { new Cookie { Domain = parts[0], Name = pair[0], Value = pair[1] } });
    }
}
// A domain given with several cookies appears once per cookie.
domains = domains.Distinct().ToList();

var transporter = new CookieTransporter(signInView);
transporter.SetAuthManCookies(transporter.GetWebViewCookies(domains));
var newView = new StubWebBrowser();
// The fresh view starts empty, so printed cookies are only those written back by
// SetWebViewCookies.
transporter.AuthWebView = newView;
transporter.SetWebViewCookies(transporter.GetAuthManCookies(domains));

foreach (string domain in domains)
{
    var cookies = newView.GetCookies(domain).Select(c => c.Name + "=" + c.Value);
    Console.WriteLine(domain + ": " + (cookies.Any() ? string.Join("; ", cookies) : "no cookies"));
}
