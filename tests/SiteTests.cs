/*
 * End-to-end tests of the web site. A shared Site fixture starts run.sh on a free local port,
 * waits until the login page answers, and kills the server when the tests finish. Each SiteTests
 * instance has its own cookie jar and a client that does not follow redirects, so tests can check
 * redirect targets. SignIn posts the login form back with its hidden fields and returns where the
 * server sends the user.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

// The site as run.sh serves it, on a free port, ended when the tests are done.
public class Site : IDisposable {
    public readonly Uri Root;
    readonly Process server;

    public Site() {
        // Binding to port 0 lets the operating system choose a free port. The listener is then
        // stopped so the server can take that port.
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        Root = new Uri("http://127.0.0.1:" + port);
        // run.sh is found relative to this source file's folder, taken from the compile-time
        // caller path, so the working directory does not matter.
        var start = new ProcessStartInfo("bash", Path.Combine(Folder(), "..", "run.sh")) { UseShellExecute = false };
        start.EnvironmentVariables["PORT"] = port.ToString();
        server = Process.Start(start);
        // The first request compiles the page under Mono: wait for it.
        for (var client = new HttpClient(); ; Thread.Sleep(1000)) {
            try {
                // Connection failures surface from Result as AggregateException and are retried
                // every second, as are non-success answers. If run.sh has already exited, the
                // assertion fails at once instead of waiting forever.
                if (client.GetAsync(new Uri(Root, "/Login.aspx")).Result.IsSuccessStatusCode) break;
            } catch (AggregateException) {
                Assert.False(server.HasExited, "run.sh ended");
            }
        }
    }

    static string Folder([CallerFilePath] string file = "") {
        return Path.GetDirectoryName(file);
    }

    public void Dispose() {
        // The server is stopped by running kill with its process id, and the fixture then waits
        // for it to exit.
        Process.Start("kill", server.Id.ToString()).WaitForExit();
        server.WaitForExit();
    }
}

public class SiteTests : IClassFixture<Site> {
    readonly Site site;
    readonly CookieContainer cookies = new CookieContainer();
    readonly HttpClient client;

    public SiteTests(Site site) {
        this.site = site;
        // Redirects are not followed, so tests can read the 302 and its Location header. The
        // cookie container keeps the sign-in cookie between requests.
        client = new HttpClient(new HttpClientHandler { CookieContainer = cookies, AllowAutoRedirect = false }) { BaseAddress = site.Root };
    }

    async Task<string> SignIn(string returnUrl) {
        string url = "/Login.aspx?ReturnUrl=" + Uri.EscapeDataString(returnUrl);
        // Collects each hidden input's name and value from the login page, matching only the
        // attribute order type, name, id, value. They are posted back together with Button1 so the
        // server handles a button click.
        var fields = Regex.Matches(await client.GetStringAsync(url), "type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
            .Cast<Match>().Select(m => new KeyValuePair<string, string>(m.Groups[1].Value, m.Groups[2].Value)).ToList();
        fields.Add(new KeyValuePair<string, string>("Button1", "Sign in"));
        var response = await client.PostAsync(url, new FormUrlEncodedContent(fields));
        Assert.Equal(HttpStatusCode.Found, response.StatusCode);
        return response.Headers.Location.OriginalString;
    }

    [Fact]
    public async Task AnonymousWelcomeIsSentToLogin() {
        var response = await client.GetAsync("/Welcome.aspx");
        Assert.Equal(HttpStatusCode.Found, response.StatusCode);
        // The Location is compared as a raw string, so the lowercase %2f escape must match
        // exactly.
        Assert.Equal("/Login.aspx?ReturnUrl=%2fWelcome.aspx", response.Headers.Location.OriginalString);
    }

    [Fact]
    public async Task SignedInUserSeesNameAndUserData() {
        Assert.Equal("/Welcome.aspx", await SignIn("/Welcome.aspx"));
        // .MONOAUTH is the authentication cookie that signing in must have set for the site.
        Assert.NotNull(cookies.GetCookies(site.Root)[".MONOAUTH"]);
        string page = await client.GetStringAsync("/Welcome.aspx");
        Assert.Contains("<span id=\"lbName\">user</span>", page);
        Assert.Contains("<span id=\"lbUserData\">user@mail.example</span>", page);
    }

    [Theory]
    [InlineData("http://evil.example/")]
    [InlineData("//evil.example")]
    public async Task NonLocalReturnUrlGoesToWelcome(string returnUrl) {
        // Both an absolute URL and a protocol-relative one are refused as return targets, and
        // sign-in sends the user to /Welcome.aspx instead.
        Assert.Equal("/Welcome.aspx", await SignIn(returnUrl));
    }
}
