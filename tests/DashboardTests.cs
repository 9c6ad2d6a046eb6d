/*
 * Checks the Dashboard page, its widget endpoints, the popup flag and the campaign application
 * mail. Widget endpoints take a channel id (cId), a widget id (pId) and usually a date range from
 * Range. Their JSON is compared with figures recomputed from SeedData facts or from direct
 * database queries. One test writes the Users table before reading pages. Another reads .eml files
 * from a pickup folder, keeping only those written after the test began.
 */
using System.Globalization;
using System.Text.Json;
using static Portal.Tests.SeedData;

namespace Portal.Tests;

public class DashboardTests
{
    private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
    /// <summary>
    /// Range(6) runs from six days back to today inclusive, matching the rows Of(..., 6) returns.
    /// </summary>
    private static string Range(int daysAgo) => $"&sDate={Day(daysAgo)}&eDate={Day(0)}";

    [Fact]
    public void Index_ShowsTheChannelWidgetsAndTheCampaignRequestForm()
    {
        // Channel 1's page must link channel 2's dashboard and contain every listed widget id. It
        // must show region names in capitals and the "$ 100" text, and must not show the partner
        // popup for this login.
        string page = Portal.SignedIn("demo", "demo123").Text("/Dashboard/Index/1");
        Assert.Contains("href=\"/Dashboard/Index/2\"", page);
        foreach (string id in new[] { "overview_impression", "metric_ctr", "trend_5", "distribution_6", "curve_8", "regional_9" })
            Assert.Contains(id, page);
        Assert.Contains("GERMANY", page);
        Assert.Contains("$ 100", page);
        Assert.DoesNotContain("partner-instructions", page);
    }

    [Fact]
    public void Index_ForAChannelTheUserHasNot_GoesToTheErrorPage()
    {
        // Channel 5 redirects to the error page instead of answering 200.
        var response = Portal.SignedIn("demo", "demo123").Get("/Dashboard/Index/5");
        Assert.Equal("/Error/PageNotFound", Portal.Location(response));
    }

    [Fact]
    public void LoadOverview_SumsTheChannelRowsOfTheRange()
    {
        var rows = Of(1001, 1, 6);
        var overview = Portal.SignedIn("demo", "demo123").Json("/Dashboard/LoadOverview?cId=1&pId=overview_1" + Range(6));
        // Impression, Click and Sale are whole-range sums formatted with grouping, Sale being
        // post-click plus post-view sales.
        Assert.Equal(rows.Sum(f => f.Impression).ToString("#,0", Invariant), overview.GetProperty("Impression").GetString());
        Assert.Equal(rows.Sum(f => f.Clicks).ToString("#,0", Invariant), overview.GetProperty("Click").GetString());
        Assert.Equal(rows.Sum(f => f.Sales).ToString("#,0", Invariant), overview.GetProperty("Sale").GetString());
    }

    [Fact]
    public void LoadKeyMetric_ComputesTheRates()
    {
        var rows = Of(1001, 4, 3);
        var metrics = Portal.SignedIn("demo", "demo123").Json("/Dashboard/LoadKeyMetric?cId=4&pId=metric_2" + Range(3));
        // The decimal cast avoids integer division, which would make most rates 0. For example, 30
        // clicks over 1,200 impressions gives 2.5 and shows as "2.5 %".
        decimal ctr = (decimal)rows.Sum(f => f.Clicks) / rows.Sum(f => f.Impression) * 100;
        Assert.Equal(ctr.ToString("0.##", Invariant) + " %", metrics.GetProperty("CTR").GetString());
        // PostClick divides post-click sales by clicks, not by impressions.
        decimal postClick = (decimal)rows.Sum(f => f.PostClickSales) / rows.Sum(f => f.Clicks) * 100;
        Assert.Equal(postClick.ToString("0.##", Invariant) + " %", metrics.GetProperty("PostClick").GetString());
    }

    [Fact]
    public void Mivevo_ReadsTheAccountOfEachChannel()
    {
        var portal = Portal.SignedIn("mivevo", "mivevo123");
        // Unlike the DashboardNew test, the third account is reached through channel 5 here.
        foreach (var (channel, account) in new[] { (1, 3), (2, 601), (5, 828) })
        {
            var overview = portal.Json($"/Dashboard/LoadOverview?cId={channel}&pId=overview_1" + Range(2));
            Assert.Equal(Of(account, channel, 2).Sum(f => f.Impression).ToString("#,0", Invariant), overview.GetProperty("Impression").GetString());
        }
    }

    [Fact]
    public void LoadTrend_GivesTheDailyFiguresOf29Days()
    {
        // Only an end date is sent; the trend always spans 29 days ending on it.
        var trend = Portal.SignedIn("demo", "demo123").Json($"/Dashboard/LoadTrend?cId=1&pId=trend_5&eDate={Day(0)}");
        AssertDaily(trend);
    }

    [Fact]
    public void LoadMonthlyDashboardData_FindsTrendAndDistributionByConfigId()
    {
        var data = Portal.SignedIn("demo", "demo123").Json($"/Dashboard/LoadMonthlyDashboardData?cId=1&pId=trend_5&eDate={Day(0)}");
        AssertDaily(data.GetProperty("Trend"));
        // Distribution is found in the same answer by its widget id and has one category per
        // weekday.
        Assert.Equal(7, data.GetProperty("Distribution").GetProperty("categories").GetArrayLength());
    }

    private static void AssertDaily(JsonElement trend)
    {
        // Categories run oldest first in "yyyy,MM,dd" form. Entry i is the impression total of
        // today minus 28 plus i, so i = 28 is today.
        var days = trend.GetProperty("categories").EnumerateArray().Select(c => c.GetString()).ToList();
        var views = trend.GetProperty("FYData").EnumerateArray().Select(v => v.GetDouble()).ToList();
        Assert.Equal(29, days.Count);
        Assert.Equal(DateTime.Today.AddDays(-28).ToString("yyyy,MM,dd", Invariant), days[0]);
        for (int i = 0; i < 29; i++)
            Assert.Equal(Of(1001, 1, 28 - i).Where(f => f.Date == DateTime.Today.AddDays(i - 28)).Sum(f => f.Impression), views[i]);
    }

    [Fact]
    public void LoadDistribution_AveragesTheClicksOfEachWeekday()
    {
        // No dates are sent; the expected figures use the 29 days from 28 days back through today.
        var dist = Portal.SignedIn("demo", "demo123").Json("/Dashboard/LoadDistribution?cId=1&pId=distribution_6");
        var clicks = dist.GetProperty("FYData").EnumerateArray().Select(v => v.GetDouble()).ToList();
        var rows = Of(1001, 1, 28);
        Assert.Equal("Sunday", dist.GetProperty("categories")[0].GetString());
        for (int day = 0; day < 7; day++)
            Assert.Equal(rows.Where(f => (int)f.Date.DayOfWeek == day).Sum(f => f.Clicks) / 4, clicks[day]);
    }

    [Fact]
    public void LoadRegionalBreakdown_GivesOneCsvLineARegion()
    {
        var rows = Of(1001, 1, 6);
        var map = Portal.SignedIn("demo", "demo123").Json("/Dashboard/LoadRegionalBreakdown?cId=1&pId=regional_9" + Range(6));
        // CSVFile is one text block; trimming drops the final newline so Split yields exactly the
        // region lines.
        var lines = map.GetProperty("CSVFile").GetString().Trim().Split('\n');
        Assert.Equal(3, lines.Length);
        foreach (var region in rows.GroupBy(f => f.RegionCode))
            Assert.Contains($"{region.Key},{region.Sum(f => f.Impression)},{region.Sum(f => f.Clicks)},{region.Sum(f => f.Sales)}", lines);
        // Max is the largest per-region impression total, not the largest single row.
        Assert.Equal(rows.GroupBy(f => f.RegionCode).Max(g => g.Sum(f => f.Impression)), map.GetProperty("Max").GetInt32());
    }

    [Fact]
    public void LoadCurve_CountsTheSalesOfEachConversionTime()
    {
        // Counts sales per ConversionTime from 13 days back through today, straight from the
        // database rather than from the report files.
        var counts = Sql("SELECT ConversionTime, COUNT(*) FROM TransactionSales WHERE UserId = 1001 AND SalesDate >= CURDATE() - INTERVAL 13 DAY GROUP BY ConversionTime")
            .ToDictionary(r => int.Parse(r[0]), r => int.Parse(r[1]));
        var curve = Portal.SignedIn("demo", "demo123").Json("/Dashboard/LoadCurve?cId=1&pId=curve_8" + Range(13));
        var days = curve.GetProperty("categories").EnumerateArray().Select(c => c.GetInt32()).ToList();
        var data = curve.GetProperty("data").EnumerateArray().Select(c => c.GetInt32()).ToList();
        // Categories must cover every integer from the smallest to the largest conversion time.
        // Gaps get 0, e.g. counts at 1 and 4 give categories 1,2,3,4 with data c1,0,0,c4.
        Assert.Equal(Enumerable.Range(counts.Keys.Min(), counts.Keys.Max() - counts.Keys.Min() + 1), days);
        Assert.Equal(days.Select(d => counts.GetValueOrDefault(d)), data);
    }

    [Fact]
    public void LoadReachAndPie_AnswerWithTheirWidgetNames()
    {
        var portal = Portal.SignedIn("demo", "demo123");
        Assert.Equal("Segment load", portal.Json("/Dashboard/LoadReach?cId=1&pId=reach_7" + Range(1)).GetProperty("FYName").GetString());
        Assert.Equal("Clicks", portal.Json("/Dashboard/LoadPie?cId=1&pId=pie_12").GetProperty("SYName").GetString());
    }

    [Fact]
    public void UpdatePopup_HidesThePartnerInstructions()
    {
        // The flag is set first so the popup shows whatever earlier runs left in the row.
        Sql("UPDATE Users SET IsPopUp = 1 WHERE UserId = 1002");
        var portal = Portal.SignedIn("partner_shop", "partner123");
        Assert.Contains("partner-instructions", portal.Text("/Dashboard/Index"));
        // UpdatePopup answers the text "true" and clears the flag, so the next Index no longer
        // shows the instructions.
        Assert.Equal("true", portal.Text("/Dashboard/UpdatePopup"));
        Assert.DoesNotContain("partner-instructions", portal.Text("/Dashboard/Index"));
    }

    [Fact]
    public void SendApplication_MailsTheClientAndTheTeam()
    {
        // One second of slack keeps mail written in the same second as the test start.
        var before = DateTime.Now.AddSeconds(-1);
        var portal = Portal.SignedIn("demo", "demo123");
        // budget carries "< $ 200" URL-encoded, and reg lists two country codes. The answer is the
        // JSON string "later".
        Assert.Equal("\"later\"", portal.Text("/Dashboard/SendApplication?Prosp=true&Brand=false&rtg=true&cType=CPM&budget=%3C%20%24%20200&reg=DE,GB&fc=5&lp=shop.example&ban=email&pay=later"));
        // Filtering by write time and by the landing page text leaves out mail from other runs and
        // tests.
        var mails = Directory.GetFiles("/tmp/garrelia/mail", "*.eml").Where(f => File.GetLastWriteTime(f) >= before)
            .Select(ReadMail).Where(m => m.Contains("shop.example")).ToList();
        Assert.Equal(2, mails.Count);
        Assert.Contains(mails, m => m.Contains("Subject: Campaign Confirmation") && m.Contains("To: demo@shop.example"));
        Assert.Contains(mails, m => m.Contains("Subject: Pending Partner Request"));
        // The codes DE and GB must come out as full country names in both mails, and a country not
        // requested must not appear.
        Assert.All(mails, m => Assert.True(m.Contains("GERMANY") && m.Contains("UNITED KINGDOM") && !m.Contains("FRANCE")));
        // The budget's "<" is HTML-escaped in the mail body.
        Assert.All(mails, m => Assert.Contains("<p>Daily Budget: &lt; $ 200</p>", m));
    }

    /// <summary>A pickup-folder mail: its headers and its base64 body decoded.</summary>
    private static string ReadMail(string file)
    {
        // Splits at the first blank line into headers and body only, so blank lines inside the
        // body stay in parts[1].
        string[] parts = File.ReadAllText(file).Split("\r\n\r\n", 2);
        // The decoded body is appended after the headers, so a single Contains can check Subject,
        // To and body text together.
        return parts[0] + "\n" + System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(parts[1].Trim()));
    }
}
