/*
 * Wraps one HttpClient whose cookie container keeps the sign-in cookie between calls. Its handler
 * does not follow redirects, so tests can read Location headers. SignedIn fetches the login form
 * for its anti-forgery token, posts the credentials and demands a 302. Text and Json then fail the
 * test on any status but 200. Every call blocks on Result.
 */
using System.Net;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace Portal.Tests;

/// <summary>
/// A browser session against the running portal (./run.sh start): cookies kept, redirects not
/// followed, so a test sees where the portal sends the user.
/// </summary>
public class Portal
{
    /// <summary>
    /// Every relative path passed to Get, Post and Text resolves against this base.
    /// </summary>
    public const string BaseUrl = "http://127.0.0.1:8080";
    private readonly HttpClient client;

    public Portal()
    {
        client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false })
        {
            BaseAddress = new Uri(BaseUrl)
        };
    }

    public static Portal SignedIn(string userName, string password)
    {
        var portal = new Portal();
        var response = portal.SignIn(userName, password);
        // A successful login answers 302 Found. A rejected one answers 200 with the form again,
        // which LoginInfo_Post_ChangesThePassword relies on.
        Assert.Equal(HttpStatusCode.Found, response.StatusCode);
        return portal;
    }

    public HttpResponseMessage SignIn(string userName, string password, string returnUrl = null)
    {
        string form = Text("/Account/Login");
        // The token comes from the hidden field of the form just fetched. The cookie set by that
        // GET stays in the container and goes with the post.
        string token = Regex.Match(form, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
        // returnUrl is escaped so its own slashes and query characters stay one parameter.
        return Post("/Account/Login" + (returnUrl == null ? "" : "?returnUrl=" + Uri.EscapeDataString(returnUrl)),
            ("userName", userName), ("password", password), ("__RequestVerificationToken", token));
    }

    public HttpResponseMessage Get(string url) => client.GetAsync(url).Result;

    public HttpResponseMessage Post(string url, params (string Key, string Value)[] fields) =>
        client.PostAsync(url, new FormUrlEncodedContent(fields.Select(f => new KeyValuePair<string, string>(f.Key, f.Value)))).Result;

    /// <summary>The page's text; fails unless the portal answered 200.</summary>
    public string Text(string url)
    {
        var response = Get(url);
        string body = response.Content.ReadAsStringAsync().Result;
        // The failure message carries the URL, status code and body to show what the portal
        // answered.
        Assert.True(response.StatusCode == HttpStatusCode.OK, $"{url}: {(int)response.StatusCode} {body}");
        return body;
    }

    /// <summary>
    /// Goes through Text, so a non-200 answer fails before any JSON parsing.
    /// </summary>
    public JsonElement Json(string url) => JsonDocument.Parse(Text(url)).RootElement;

    /// <summary>The cells of each table row in the html, as text.</summary>
    public static List<string[]> Rows(string html) =>
        Regex.Matches(html, "<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline)
            .Select(row => Regex.Matches(row.Groups[1].Value, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline)
                .Select(cell => WebUtility.HtmlDecode(Regex.Replace(cell.Groups[1].Value, "<[^>]+>", "")).Trim()).ToArray())
            .Where(cells => cells.Length > 0).ToList();

    /// <summary>
    /// An empty string when there is no Location header, so comparisons with a path fail instead of
    /// throwing.
    /// </summary>
    public static string Location(HttpResponseMessage response) => response.Headers.Location?.OriginalString ?? "";
}
