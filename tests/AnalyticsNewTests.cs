/*
 * Checks the AnalyticsNew report pages, mostly as the demo account, against figures summed from
 * SeedData. Pages are read into rows of cells with Portal.Rows. Expected sums go through Number so
 * that they print as the tables do. Most requests ask for the range Week, and the cases cover the
 * report list, controls, regrouping, filters, the monthly commission pivot, order lists, nested
 * child rows, downloads and column models.
 */
using System.Globalization;
using static Portal.Tests.SeedData;

namespace Portal.Tests;

public class AnalyticsNewTests
{
    private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
    /// <summary>
    /// The tdate value joins the oldest and newest day with a hyphen, from Day(6) back to Day(0),
    /// so seven days including today.
    /// </summary>
    private static string Week => $"{Day(6)}-{Day(0)}";
    /// <summary>
    /// Invariant "#,0" gives thousands commas and no decimals: 12345 becomes "12,345" and 0 becomes
    /// "0".
    /// </summary>
    private static string Number(int n) => n.ToString("#,0", Invariant);
    private static Portal Demo() => Portal.SignedIn("demo", "demo123");

    [Fact]
    public void Index_ShowsTheReportListWidgetsAndTodaysTable()
    {
        string page = Demo().Text("/AnalyticsNew/Index/1");
        foreach (string text in new[] { "Default Report", "Sales Report", "Spent per Region", "overview_impression", "LAZ HOME", "href=\"/AnalyticsNew/Index/4\"" })
            Assert.Contains(text, page);
        // The Total row's second cell must equal the summed Impression of the picked seed facts.
        var total = Portal.Rows(page).First(r => r[0] == "Total");
        Assert.Equal(Number(Of(1001, 1, 0).Sum(f => f.Impression)), total[1]);
    }

    [Theory]
    [InlineData("Sales", "Order Id")]
    [InlineData("Inventory", "Domain")]
    [InlineData("Commission", "Germany")]
    public void Index_OpensWithTheChosenReport(string report, string text)
    {
        // Each report query must render a text only that report shows, such as the Order Id column
        // of Sales.
        Assert.Contains(text, Demo().Text("/AnalyticsNew/Index/1?report=" + report));
    }

    [Fact]
    public void Index_ForAChannelTheUserHasNot_GoesToTheErrorPage()
    {
        // Channel 5 is not one of demo's channels, so the page redirects to the error page instead
        // of rendering.
        Assert.Equal("/Error/PageNotFound", Portal.Location(Demo().Get("/AnalyticsNew/Index/5")));
    }

    [Fact]
    public void RenderControls_OffersGroupingExceptForSales()
    {
        var portal = Demo();
        // The grouping call appears HTML-encoded, with its single quotes written as &#39;.
        Assert.Contains("AddGrouping(&#39;Campaign&#39;)", portal.Text("/AnalyticsNew/RenderControls?cId=1&rCd=Default"));
        Assert.DoesNotContain("AddGrouping", portal.Text("/AnalyticsNew/RenderControls?cId=1&rCd=Sales"));
    }

    [Fact]
    public void ReloadReport_GroupsByRegionOrByDate()
    {
        var portal = Demo();
        // Here rId is "Default Report", while the date grouping below passes "Default". Both must
        // give the default report.
        var byRegion = Portal.Rows(portal.Text($"/AnalyticsNew/ReloadReport?cId=1&rId=Default%20Report&Grp=Region&tdate={Week}"));
        foreach (var region in Of(1001, 1, 6).GroupBy(f => f.RegionName))
            Assert.Contains(byRegion, r => r[0] == CultureInfo.InvariantCulture.TextInfo.ToTitleCase(region.Key.ToLower()) && r[1] == Number(region.Sum(f => f.Impression)));
        var byDate = Portal.Rows(portal.Text($"/AnalyticsNew/ReloadReport?cId=1&rId=Default&Grp=Date&tdate={Week}"));
        // Seven days of Week must give 8 rows that have more than one cell and are not the Date
        // header.
        Assert.Equal(8, byDate.Count(r => r.Length > 1 && r[0] != "Date"));
        // Date labels read day.month.year plus the English short weekday.
        Assert.Contains(byDate, r => r[0] == DateTime.Today.ToString("dd.MM.yyyy ddd", new CultureInfo("en-US")));
    }

    [Fact]
    public void ReloadReport_CampaignFilterNarrowsTheRows()
    {
        var rows = Portal.Rows(Demo().Text($"/AnalyticsNew/ReloadReport?cId=1&rId=Default&Grp=Campaign&tdate={Week}&camp=lzh"));
        // With camp=lzh the Total holds only lzh impressions, and the Laz Shop row must be
        // missing.
        Assert.Equal(Number(Of(1001, 1, 6).Where(f => f.ProgramCode == "lzh").Sum(f => f.Impression)), rows.First(r => r[0] == "Total")[1]);
        Assert.DoesNotContain(rows, r => r[0] == "Laz Shop");
    }

    [Fact]
    public void ReloadReport_CommissionPastSixtyDays_IsAPivotByMonth()
    {
        // A 90-day range must show a month label such as the current "MMM yyyy" and no daily
        // "dd.MM.yyyy" label.
        string html = Demo().Text($"/AnalyticsNew/ReloadReport?cId=1&rId=Commission&tdate={Day(90)}-{Day(0)}");
        Assert.Contains(DateTime.Today.ToString("MMM yyyy", new CultureInfo("en-US")), html);
        Assert.DoesNotContain(DateTime.Today.ToString("dd.MM.yyyy", Invariant), html);
    }

    [Fact]
    public void ReloadReport_SalesAndViewSales_ListTheOrders()
    {
        var portal = Demo();
        // Seed orders of account 1001 (cell 0) placed six or fewer days ago (cell 1) form the
        // expected Sales list.
        var sales = Orders.Where(c => c[0] == "1001" && int.Parse(c[1]) <= 6).ToList();
        var rows = Portal.Rows(portal.Text($"/AnalyticsNew/ReloadReport?cId=1&rId=Sales&tdate={Week}"));
        // Only rows whose first cell starts with "20" are counted as order rows.
        Assert.Equal(sales.Count, rows.Count(r => r[0].StartsWith("20")));
        var viewRows = Portal.Rows(portal.Text($"/AnalyticsNew/ReloadReport?cId=1&rId=ViewSale&tdate={Week}"));
        // Only orders whose cell 12 is "1" must appear in ViewSale, one row each, not counting
        // Total.
        Assert.Equal(sales.Count(c => c[12] == "1"), viewRows.Count(r => r[0] != "Total" && r.Length > 2));
        // The last cell of every ViewSale row with more than two cells must be the currency EUR.
        Assert.All(viewRows.Where(r => r.Length > 2), r => Assert.Equal("EUR", r[^1]));
    }

    [Fact]
    public void ReloadReport_InventoryShowsTheDomainAsText()
    {
        // Account 12349 has a visit from "deals.example.org/?ref=a&b" today, the only one on net09.
        string html = Portal.SignedIn("unishop", "uni123").Text($"/AnalyticsNew/ReloadReport?cId=1&rId=Inventory&Grp=TrafficSource&tdate={Day(0)}-{Day(0)}");
        // The ampersand in the domain must be escaped as &amp; inside the link text, so the domain
        // is printed as text, not markup.
        Assert.Contains(">deals.example.org/?ref=a&amp;b</a>", html);
    }

    [Fact]
    public void ReloadReport_AnOrderWithoutValue_ShowsZero()
    {
        // Account 1002's order ORD-2000 of two days ago, a post-view sale, came without an order value.
        var portal = Portal.SignedIn("partner_shop", "partner123");
        foreach (string report in new[] { "Sales", "ViewSale" })
            Assert.Contains(Portal.Rows(portal.Text($"/AnalyticsNew/ReloadReport?cId=1&rId={report}&tdate={Week}")), r => r.Contains("ORD-2000") && r.Contains("0.00"));
    }

    [Fact]
    public void RenderHeaderAndChild_OpenACampaignIntoItsRegions()
    {
        var portal = Demo();
        // The parent row id "1_laz" opens into child ids such as "2_laz_DE", with the region code
        // added to the path.
        string query = $"cId=1&pId=1_laz&Grp=Campaign,Region&tdate={Week}&rId=Default";
        // The header for sRow=2 must name the second grouping, Region.
        Assert.Equal("Region", Portal.Rows(portal.Text("/AnalyticsNew/RenderHeader?sRow=2&" + query))[0][0]);
        string children = portal.Text("/AnalyticsNew/RenderChild?sRow=1&" + query);
        Assert.Contains("id=\"2_laz_DE\"", children);
        var germany = Portal.Rows(children).Single(r => r[0] == "Germany");
        Assert.Equal(Number(Of(1001, 1, 6).Where(f => f.ProgramCode == "laz" && f.RegionCode == "DE").Sum(f => f.Impression)), germany[1]);
    }

    [Fact]
    public void DownloadReport_GivesOneRowADayCampaignAndRegion()
    {
        var rows = Portal.Rows(Demo().Text($"/AnalyticsNew/DownloadReport?cId=1&rId=Default&Grp=Region&tdate={Week}"));
        // The download must give one dated row (a dot in the first cell, more than three cells)
        // for each picked seed fact.
        Assert.Equal(Of(1001, 1, 6).Count, rows.Count(r => r.Length > 3 && r[0].Contains('.')));
    }

    [Fact]
    public void DownloadReport_WithoutAChannel_GivesAnEmptyTable()
    {
        var rows = Portal.Rows(Demo().Text($"/AnalyticsNew/DownloadReport?cId=&rId=Default&Grp=Date&tdate={Week}"));
        // An empty cId must still return a table, but with no dated rows.
        Assert.DoesNotContain(rows, r => r.Length > 3 && r[0].Contains('.'));
    }

    [Fact]
    public void GetColumns_GivesTheReportsColumnModel()
    {
        var columns = Demo().Json("/AnalyticsNew/GetColumns?cId=1&reportType=Sales&headerName=");
        // The first four labels of the Sales column model are compared in order.
        Assert.Equal(new[] { "Date", "Campaign", "Region", "Order Id" }, columns.EnumerateArray().Take(4).Select(c => c.GetProperty("label").GetString()));
    }
}
