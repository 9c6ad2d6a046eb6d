/*
 * Checks the DashboardNew page and its LoadOverview JSON against figures recomputed from SeedData.
 * Each test signs in through Portal, requests a page or endpoint, and compares the answer with
 * sums over the seed facts, orders or audience counts. Counts are compared as strings built by
 * Number, so the portal's grouping and decimal format must match exactly. With no sDate/eDate the
 * overview covers yesterday alone. A day without data falls back to its whole month, and a failed
 * lookup shows "NA".
 */
using System.Globalization;
using static Portal.Tests.SeedData;

namespace Portal.Tests;

public class DashboardNewTests
{
    /// <summary>
    /// Invariant grouping and no decimals, the form the overview JSON uses for counts: 1234567
    /// becomes "1,234,567" and 0 becomes "0".
    /// </summary>
    private static string Number(int n) => n.ToString("#,0", CultureInfo.InvariantCulture);

    [Fact]
    public void Index_ShowsTheLeftMenuAndTheWidgets()
    {
        // Channel 2's page must link the AnalyticsNew and Audience pages of the same channel and
        // carry the overview widget. It must not contain the campreg form field.
        string page = Portal.SignedIn("demo", "demo123").Text("/DashboardNew/Index/2");
        Assert.Contains("href=\"/AnalyticsNew/Index/2\"", page);
        Assert.Contains("href=\"/Audience/Index/2\"", page);
        Assert.Contains("data-controller=\"DashboardNew\"", page);
        Assert.Contains("overview_impression", page);
        Assert.DoesNotContain("name=\"campreg\"", page);
    }

    [Fact]
    public void Index_ForAChannelTheUserHasNot_GoesToTheErrorPage()
    {
        // Portal does not follow redirects, so the test reads the target of the 302 instead of the
        // error page's content.
        Assert.Equal("/Error/PageNotFound", Portal.Location(Portal.SignedIn("multi", "multi123").Get("/DashboardNew/Index/4")));
    }

    [Fact]
    public void Index_ShowsWidgetTextWithBraces()
    {
        // Account 1059's views widget is subtitled "Impressions served {all campaigns}".
        var portal = Portal.SignedIn("multi", "multi123");
        // The braces must come through literally on both the DashboardNew and the AnalyticsNew
        // page of channel 1.
        Assert.Contains("Impressions served {all campaigns}", portal.Text("/DashboardNew/Index/1"));
        Assert.Contains("Impressions served {all campaigns}", portal.Text("/AnalyticsNew/Index/1"));
    }

    [Fact]
    public void Index_ForAccount1059_ListsEachCampaignWithEachRegion()
    {
        string page = Portal.SignedIn("multi", "multi123").Text("/DashboardNew/Index/1");
        // Every combination of the two program codes and the two region codes must appear as an
        // option value joined by a hyphen.
        foreach (string pair in new[] { "laz-DE", "laz-GB", "lzh-DE", "lzh-GB" })
            Assert.Contains($"<option value=\"{pair}\"", page);
    }

    [Fact]
    public void LoadOverview_WithoutDates_SumsYesterday()
    {
        // Of(..., 1) reaches from yesterday up to today, so the date filter keeps yesterday's rows
        // only. That matches the default period when no dates are sent.
        var rows = Of(1001, 2, 1).Where(f => f.Date == DateTime.Today.AddDays(-1)).ToList();
        var overview = Portal.SignedIn("demo", "demo123").Json("/DashboardNew/LoadOverview?cId=2");
        Assert.Equal(Number(rows.Sum(f => f.Impression)), overview.GetProperty("Impression").GetString());
        Assert.Equal(Number(rows.Sum(f => f.Clicks)), overview.GetProperty("Click").GetString());
        Assert.Equal("0", overview.GetProperty("Audience").GetString());
    }

    [Fact]
    public void LoadOverview_ForAccount12349_AddsYesterdaysAudience()
    {
        // With no dates, Audience is the sum of the five counts of program "uni shop" one day
        // back.
        var overview = Portal.SignedIn("unishop", "uni123").Json("/DashboardNew/LoadOverview?cId=1");
        Assert.Equal(Number(Audience("uni shop", 1).Sum()), overview.GetProperty("Audience").GetString());
    }

    [Fact]
    public void LoadOverview_ForIxvonex_TakesClicksFromTheWorkbookOfTheMonth()
    {
        // 01_2017.xlsx gives ctr_daily 2.0 for 2017-01-04 and 02_2017.xlsx 3.0 for 2017-02-01.
        var portal = Portal.SignedIn("ixvonex", "ixv123");
        // Clicks here are not the facts' Clicks column but ctr percent of the day's impressions,
        // truncated by the int cast. For example, ctr 2.0 with 1,250 impressions gives 2.0 * 1250
        // / 100 = 25. The same date as start and end asks for one day.
        foreach (var (day, ctr) in new[] { (new DateTime(2017, 1, 4), 2.0m), (new DateTime(2017, 2, 1), 3.0m) })
        {
            var rows = Facts.Where(f => f.UserId == 12991 && f.Date == day).ToList();
            string date = day.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
            var overview = portal.Json($"/DashboardNew/LoadOverview?cId=1&sDate={date}&eDate={date}");
            Assert.Equal(Number(rows.Sum(f => f.Impression)), overview.GetProperty("Impression").GetString());
            Assert.Equal(Number((int)(ctr * rows.Sum(f => f.Impression) / 100)), overview.GetProperty("Click").GetString());
        }
    }

    [Fact]
    public void LoadOverview_ADayWithoutData_ShowsItsMonth_AFailedCallShowsNA()
    {
        var portal = Portal.SignedIn("ixvonex", "ixv123");
        // The day has no facts of its own, so the answer switches PeriodType to CurrentMonth.
        // Impression then sums every fact of that user's month.
        var month = portal.Json("/DashboardNew/LoadOverview?cId=1&sDate=01/10/2017&eDate=01/10/2017");
        Assert.Equal("CurrentMonth", month.GetProperty("PeriodType").GetString());
        Assert.Equal(Number(Facts.Where(f => f.UserId == 12991 && f.Date.Year == 2017 && f.Date.Month == 1).Sum(f => f.Impression)), month.GetProperty("Impression").GetString());
        // Channel 9 makes the lookup fail, which the answer reports as "NA" rather than as an
        // error status.
        Assert.Equal("NA", portal.Json("/DashboardNew/LoadOverview?cId=9").GetProperty("Impression").GetString());
        // 03_2017.xlsx gives ctr_daily as "2.5%", which is no number.
        Assert.Equal("NA", portal.Json("/DashboardNew/LoadOverview?cId=1&sDate=03/01/2017&eDate=03/01/2017").GetProperty("Click").GetString());
    }

    [Fact]
    public void LoadOverview_ValuePerOrderIsTheOrderAmountOverTheSales()
    {
        // Column 7 of sales.csv is summed for user 1001 over rows whose column 1 (days ago) is at
        // most 6. That is divided by Sales (post-click plus post-view) over the same range, e.g.
        // 1500 / 40 = 37.5.
        decimal amount = Orders.Where(c => c[0] == "1001" && int.Parse(c[1]) <= 6).Sum(c => decimal.Parse(c[7], CultureInfo.InvariantCulture));
        decimal perOrder = amount / Of(1001, 2, 6).Sum(f => f.Sales);
        var overview = Portal.SignedIn("demo", "demo123").Json($"/DashboardNew/LoadOverview?cId=2&sDate={Day(6)}&eDate={Day(0)}");
        // Euro sign, two spaces, then up to two decimals with no trailing zeros, so 37.5 shows as
        // "€  37.5".
        Assert.Equal("€  " + perOrder.ToString("#,0.##", CultureInfo.InvariantCulture), overview.GetProperty("ValueOrder").GetString());
    }

    [Fact]
    public void LoadOverview_ForMivevo_ReadsTheAccountOfEachChannel()
    {
        var portal = Portal.SignedIn("mivevo", "mivevo123");
        // Each channel of this login reads a different account, so channel 2 is checked against
        // account 601's facts, not account 3's.
        foreach (var (channel, account) in new[] { (1, 3), (2, 601), (3, 828) })
        {
            var rows = Of(account, channel, 1).Where(f => f.Date == DateTime.Today.AddDays(-1));
            Assert.Equal(Number(rows.Sum(f => f.Impression)), portal.Json($"/DashboardNew/LoadOverview?cId={channel}").GetProperty("Impression").GetString());
        }
    }
}
