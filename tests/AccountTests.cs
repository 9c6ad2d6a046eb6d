/*
 * Drives the account pages over HTTP and checks status codes, redirect targets, cookies and page
 * text: a right password redirects to the dashboard or the ReturnUrl, a refused one re-shows the
 * form and leaves the dashboard locked, sign-out locks it again, and the terms, policy and
 * not-found pages open from a new Portal.
 */
using System.Net;

namespace Portal.Tests;

public class AccountTests
{
    [Fact]
    public void SignIn_WithRightPassword_GoesToDashboard()
    {
        var portal = new Portal();
        var response = portal.SignIn("demo", "demo123");
        Assert.Equal(HttpStatusCode.Found, response.StatusCode);
        Assert.Equal("/Dashboard/Index", Portal.Location(response));
        // No Set-Cookie value may carry an expires attribute, so the sign-in cookie ends with the
        // browser session; GetValues also throws when there is no Set-Cookie header, so a cookie
        // must be sent.
        Assert.DoesNotContain(response.Headers.GetValues("Set-Cookie"), c => c.Contains("expires=", StringComparison.OrdinalIgnoreCase));
    }

    [Fact]
    public void SignIn_GoesBackToTheReturnUrl()
    {
        var response = new Portal().SignIn("demo", "demo123", "/Terms/Policy");
        Assert.Equal("/Terms/Policy", Portal.Location(response));
    }

    [Theory]
    [InlineData("demo", "wrong", "The user name or password is incorrect.")]
    [InlineData("demo", "", "Please enter your user name and password.")]
    public void SignIn_Refused_ShowsTheFormWithAMessage(string userName, string password, string message)
    {
        var portal = new Portal();
        var response = portal.SignIn(userName, password);
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        Assert.Contains(message, response.Content.ReadAsStringAsync().Result);
        // The same portal is still sent to the login page, which shows the refused attempt signed
        // nobody in.
        Assert.Contains("/Account/Login", Portal.Location(portal.Get("/Dashboard/Index")));
    }

    [Fact]
    public void SignOut_EndsTheSession()
    {
        var portal = Portal.SignedIn("demo", "demo123");
        // Log-off must redirect to the bare login path, while the dashboard request after it gets
        // a login URL with a ReturnUrl.
        Assert.Equal("/Account/Login", Portal.Location(portal.Get("/Account/LogOff")));
        Assert.StartsWith("/Account/Login?ReturnUrl=", Portal.Location(portal.Get("/Dashboard/Index")));
    }

    [Fact]
    public void TermsAndPolicy_AreOpenToEveryone()
    {
        var portal = new Portal();
        Assert.Contains("Terms and conditions", portal.Text("/Terms/Index"));
        Assert.Contains("Privacy policy", portal.Text("/Terms/Policy"));
    }

    [Fact]
    public void ErrorPage_SaysNotFound()
    {
        var response = new Portal().Get("/Error/PageNotFound");
        // The not-found page must answer 404 with its own body rather than redirect.
        Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
        Assert.Contains("Page not found", response.Content.ReadAsStringAsync().Result);
    }
}
