/*
 * Checks the JSON overview figures and the referral list against sums read from the database with
 * Sql and from SeedData. The tDate range Day(5) to Day(0) matches the SQL window of CURDATE()
 * minus 5 days, six days including today.
 */
using System.Globalization;
using static Portal.Tests.SeedData;

namespace Portal.Tests;

public class AnalyticsOverviewTests
{
    private static string Week => $"{Day(5)}-{Day(0)}";

    /// <summary>
    /// int.Parse needs a non-null SUM, so the seed must hold rows for every account and tracking
    /// type asked.
    /// </summary>
    private static int Tracked(int userId, int type, string column) =>
        int.Parse(Sql($"SELECT SUM({column}) FROM TrackingHistoryDaily WHERE UserId = @userId AND TrackingType = @type AND ReportDate >= CURDATE() - INTERVAL 5 DAY",
            ("@userId", userId), ("@type", type))[0][0]);

    [Theory]
    [InlineData("demo", "demo123", 4, 1001, 4)]
    [InlineData("demo", "demo123", 1, 1001, 1)]
    [InlineData("demo", "demo123", 2, 1001, 2)]
    [InlineData("mivevo", "mivevo123", 2, 65, 2)]
    [InlineData("mivevo", "mivevo123", 4, 3, 4)]
    public void LoadOverview_SumsTheTrackingListOfTheChannel(string userName, string password, int channel, int source, int type)
    {
        var overview = Portal.SignedIn(userName, password).Json($"/AnalyticsNew/LoadOverview?cId={channel}&tDate={Week}");
        Assert.Equal(Tracked(source, type, "Impression").ToString("#,0", CultureInfo.InvariantCulture), overview.GetProperty("Impression").GetString());
        Assert.Equal(Tracked(source, type, "Click").ToString("#,0", CultureInfo.InvariantCulture), overview.GetProperty("Click").GetString());
    }

    [Fact]
    public void LoadOverview_ValuePerOrderIsTheSalesAmountOverTheSales()
    {
        var overview = Portal.SignedIn("demo", "demo123").Json($"/AnalyticsNew/LoadOverview?cId=4&tDate={Week}");
        decimal amount = decimal.Parse(Sql("SELECT SUM(Amount) FROM TransactionSales WHERE UserId = 1001 AND SalesDate >= CURDATE() - INTERVAL 5 DAY")[0][0], CultureInfo.InvariantCulture);
        // Value per order is the sales amount over click and view sales together: 300 over 2 plus
        // 1 gives 100, expected as "€ 100".
        decimal perOrder = amount / (Tracked(1001, 4, "ClickSale") + Tracked(1001, 4, "ViewSale"));
        // The "#,0.##" format drops trailing zeros, so 1234.50 prints as "1,234.5", and one or
        // more spaces may follow the euro sign.
        Assert.Matches("^€ +" + perOrder.ToString("#,0.##", CultureInfo.InvariantCulture) + "$", overview.GetProperty("ValueOrder").GetString());
    }

    [Fact]
    public void LoadOverview_ForAccount12349_AddsYesterdaysAudience()
    {
        var overview = Portal.SignedIn("unishop", "uni123").Json($"/AnalyticsNew/LoadOverview?cId=1&tDate={Week}");
        // Account 12349's Audience must equal the sum of the "uni shop" counts one day back, while
        // demo's must be "0".
        Assert.Equal(Audience("uni shop", 1).Sum().ToString("#,0", CultureInfo.InvariantCulture), overview.GetProperty("Audience").GetString());
        Assert.Equal("0", Portal.SignedIn("demo", "demo123").Json($"/AnalyticsNew/LoadOverview?cId=1&tDate={Week}").GetProperty("Audience").GetString());
    }

    [Fact]
    public void ReferralReport_ListsTheDomainsOfTheAccountOnADay()
    {
        var portal = Portal.SignedIn("demo", "demo123");
        Assert.Contains("referral-filter", portal.Text("/AnalyticsNew/ReferralReport"));
        string list = portal.Text($"/AnalyticsNew/LoadReferralReport?pageId=1&programCode=&date={Day(3)}");
        var domains = Facts.Where(f => f.ProgramCode == "laz" && f.Date == DateTime.Today.AddDays(-3)).Select(f => f.NetworkCode).Distinct().Count();
        // The list must hold one item for each distinct NetworkCode of the laz facts three days
        // ago.
        Assert.Equal(domains, System.Text.RegularExpressions.Regex.Matches(list, "<li>").Count);
        Assert.Contains("<a href=\"news.example.com\">http://news.example.com</a>", list);
    }
}
