/*
 * Checks the SiteAdmin account form, commission history, metric list and pixel list. Tests sign
 * in, read pages, and use Portal.Rows to pull table cells as text. Save posts the whole account
 * form for the account_shop login and returns the response text whatever its status. The form
 * tests change user 1003's phone and password in the database. The password test puts back the
 * password "account123" at its end, because other tests sign in with it.
 */
using static Portal.Tests.SeedData;

namespace Portal.Tests;

public class SiteAdminTests
{
    /// <summary>
    /// Password is the current password; empty new and confirm fields leave it unchanged. Every
    /// other field is sent with a default, so a call only names what it varies.
    /// </summary>
    private static string Save(Portal portal, string password, string newPassword = "", string confirm = "", string email = "account@shop.example", string phone = "+49 40 7654321") =>
        portal.Post("/SiteAdmin/LoginInfo", ("UserData.UserName", "account_shop"), ("UserData.Display", "Account Shop"), ("UserData.Email", email),
            ("UserData.Phone", phone), ("UserData.Password", password), ("UserData.NewPassword", newPassword), ("UserData.ConfirmPassword", confirm))
            .Content.ReadAsStringAsync().Result;

    [Fact]
    public void LoginInfo_ShowsTheAccountForm()
    {
        string page = Portal.SignedIn("account_shop", "account123").Text("/SiteAdmin/LoginInfo/1");
        Assert.Contains("name=\"UserData.NewPassword\"", page);
        Assert.Contains("value=\"account_shop\"", page);
        // Channel 5 redirects to the error page instead of showing the form.
        Assert.Equal("/Error/PageNotFound", Portal.Location(Portal.SignedIn("account_shop", "account123").Get("/SiteAdmin/LoginInfo/5")));
    }

    [Fact]
    public void LoginInfo_Post_UpdatesTheDetailsOrSaysWhatIsWrong()
    {
        var portal = Portal.SignedIn("account_shop", "account123");
        // Only the valid save reaches the database; the following saves each fail on one field
        // with their own message.
        Assert.Contains("User details was successfully updated.", Save(portal, "account123", phone: "+49 40 1112223"));
        Assert.Equal("+49 40 1112223", Sql("SELECT Phone FROM Users WHERE UserId = 1003")[0][0]);
        Assert.Contains("Wrong password.", Save(portal, "wrong"));
        Assert.Contains("Please confirm new password.", Save(portal, "account123", "new123", "other123"));
        Assert.Contains("Invalid Email Address", Save(portal, "account123", email: "not-an-address"));
        // After the rejected saves the old password still signs in with 302, so none of them
        // changed it.
        Assert.Equal(System.Net.HttpStatusCode.Found, new Portal().SignIn("account_shop", "account123").StatusCode);
    }

    [Fact]
    public void LoginInfo_Post_ChangesThePassword()
    {
        var portal = Portal.SignedIn("account_shop", "account123");
        Assert.Contains("User details was successfully updated.", Save(portal, "account123", "changed456", "changed456"));
        // The old password now gets 200, the login form again, instead of a 302.
        Assert.Equal(System.Net.HttpStatusCode.OK, new Portal().SignIn("account_shop", "account123").StatusCode);
        var again = Portal.SignedIn("account_shop", "changed456");
        // Puts the password back so other tests signing in with account123 keep working.
        Assert.Contains("User details was successfully updated.", Save(again, "changed456", "account123", "account123"));
    }

    [Fact]
    public void CommissionHistory_ListsTheCommissionSettings()
    {
        var rows = Portal.Rows(Portal.SignedIn("demo", "demo123").Text("/SiteAdmin/CommissionHistory/1"));
        // A full row: program, country, type, value with currency, currency, and the date 120 days
        // back as day.month.year.
        Assert.Contains(rows, r => r.SequenceEqual(new[] { "Laz shop", "Germany", "CPS", "12.50 EUR", "EUR", DateTime.Today.AddDays(-120).ToString("dd.MM.yyyy") }));
        // Percentage settings show the value with two decimals and a percent sign instead of a
        // currency.
        Assert.Contains(rows, r => r[1] == "France" && r[3] == "8.00 %");
        var mivevo = Portal.Rows(Portal.SignedIn("mivevo", "mivevo123").Text("/SiteAdmin/CommissionHistory/3"));
        // The only row's country name is capitalised on its first letter alone.
        Assert.Equal("United arab emirates", Assert.Single(mivevo)[1]);
        // Account 1002's commission came without a value.
        Assert.Equal("0.00 GBP", Assert.Single(Portal.Rows(Portal.SignedIn("partner_shop", "partner123").Text("/SiteAdmin/CommissionHistory/1")))[3]);
    }

    [Fact]
    public void MetricManagementAndPixels_ShowTheirLists()
    {
        var portal = Portal.SignedIn("demo", "demo123");
        Assert.Contains("Regional Breakdown", portal.Text("/SiteAdmin/MetricManagement/1"));
        // Rows keeps only rows with td cells, so header rows built of th cells don't count towards
        // the three.
        Assert.Equal(3, Portal.Rows(portal.Text("/SiteAdmin/Pixels/1")).Count);
    }
}
