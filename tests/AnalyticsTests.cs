/*
 * Checks the Analytics report endpoints as the demo account, comparing JSON and HTML with sums
 * from TrackingHistoryDaily and TransactionSales. Range asks for Day(3) to Day(0), four days,
 * matching the SQL window of CURDATE() minus 3 days. Tracked, Data and Views turn a database sum
 * and a GetData row into the same "#,0" strings, so they can be compared directly.
 */
using System.Globalization;
using System.Text.Json;
using static Portal.Tests.SeedData;

namespace Portal.Tests;

public class AnalyticsTests
{
    private static string Range => $"&fdate={Day(3)}&tdate={Day(0)}";
    private static Portal Demo() => Portal.SignedIn("demo", "demo123");

    private static string Tracked(int type, string region = null) =>
        int.Parse(Sql("SELECT SUM(Impression) FROM TrackingHistoryDaily WHERE UserId = 1001 AND TrackingType = @type AND ReportDate >= CURDATE() - INTERVAL 3 DAY" +
            " AND (@region IS NULL OR RegionCode = @region)", ("@type", type), ("@region", region))[0][0])
            .ToString("#,0", CultureInfo.InvariantCulture);

    private static List<JsonElement> Data(Portal portal, string query) =>
        portal.Json("/Analytics/GetData?cId=1&rId=Default" + Range + query).GetProperty("Data").EnumerateArray().ToList();

    /// <summary>
    /// Single throws unless exactly one row has the name, so each lookup also checks that the name
    /// is unique.
    /// </summary>
    private static string Views(List<JsonElement> rows, string name) =>
        rows.Single(r => r.GetProperty("Name").GetString() == name).GetProperty("Impression").GetString();

    [Fact]
    public void Index_ListsTheReportsOfTheChannel()
    {
        var portal = Demo();
        string page = portal.Text("/Analytics/Index/1");
        Assert.Contains("<option value=\"Sales\">", page);
        Assert.Contains("LAZ HOME", page);
        // The Sales option shows for channel 1 but not for channel 2, and channel 5 redirects to
        // the error page.
        Assert.DoesNotContain("<option value=\"Sales\">", portal.Text("/Analytics/Index/2"));
        Assert.Equal("/Error/PageNotFound", Portal.Location(portal.Get("/Analytics/Index/5")));
    }

    [Fact]
    public void RenderAnalytics_OffersGroupingExceptForSales()
    {
        var portal = Demo();
        Assert.Contains("AddGrouping", portal.Text("/Analytics/RenderAnalytics?cId=1&rCd=Default"));
        Assert.DoesNotContain("AddGrouping", portal.Text("/Analytics/RenderAnalytics?cId=1&rCd=Sales"));
    }

    [Fact]
    public void BindDropDownList_GivesTheRegionsOfTheCampaigns()
    {
        // The campaign list ends with a comma, and campaign lzh must yield only the region key GB.
        var regions = Demo().Json("/Analytics/BindDropDownList?grouping=Region&campaignList=lzh,").EnumerateArray().Select(r => r.GetProperty("Key").GetString());
        Assert.Equal(new[] { "GB" }, regions);
    }

    [Fact]
    public void GetData_OneGrouping_SumsEachCampaign()
    {
        var rows = Data(Demo(), "&Grp=Campaign");
        Assert.Equal(Tracked(1), Views(rows, "LAZ SHOP"));
        // LAZ SHOP and Total must both equal every type-1 impression of account 1001 in range, so
        // that campaign holds them all.
        Assert.Equal(Tracked(1), Views(rows, "Total"));
    }

    [Fact]
    public void GetData_TwoAndThreeGroupings_NestTheRows()
    {
        var portal = Demo();
        var two = Data(portal, "&Grp=Campaign,Region");
        Assert.Equal(Tracked(1, "FR"), Views(two, "FRANCE"));
        // In the two-level table a row named "Region" carries the text "View" in its Impression
        // cell.
        Assert.Equal("View", Views(two, "Region"));
        var three = Data(portal, "&Grp=Campaign,Region,Date");
        string today = DateTime.Today.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
        // A Name may be null, hence the empty-string fallback. Exactly two rows must start with
        // today's date.
        Assert.Equal(2, three.Count(r => (r.GetProperty("Name").GetString() ?? "").StartsWith(today)));
    }

    [Fact]
    public void GetData_RegionFilterNarrowsTheRows()
    {
        // The reg filter, given with a trailing comma, limits LAZ SHOP to the German impressions.
        Assert.Equal(Tracked(1, "DE"), Views(Data(Demo(), "&Grp=Campaign&reg=DE,"), "LAZ SHOP"));
    }

    [Fact]
    public void GetData_ProspectingReadsItsOwnProcedure()
    {
        var rows = Demo().Json("/Analytics/GetData?cId=2&rId=Default&Grp=Campaign" + Range).GetProperty("Data").EnumerateArray().ToList();
        // Channel 2 must sum tracking type 2, not the type 1 used by channel 1.
        Assert.Equal(Tracked(2), Views(rows, "LAZ SHOP"));
    }

    [Fact]
    public void GetData_SalesListsEachSale()
    {
        var model = Demo().Json("/Analytics/GetData?cId=1&rId=Sales" + Range);
        int sales = int.Parse(Sql("SELECT COUNT(*) FROM TransactionSales WHERE UserId = 1001 AND SalesDate >= CURDATE() - INTERVAL 3 DAY")[0][0]);
        // GetString may give null, so the comparison with true counts only OrderIds that start
        // with "S1001".
        Assert.Equal(sales, model.GetProperty("Data").EnumerateArray().Count(r => r.GetProperty("OrderId").GetString()?.StartsWith("S1001") == true));
        // Sales data comes with its column model, whose first label is Date.
        Assert.Equal("Date", model.GetProperty("colModel")[0].GetProperty("label").GetString());
    }

    [Fact]
    public void ReloadData_InventoryGivesADayARegion()
    {
        var rows = Demo().Json("/Analytics/ReloadData?cId=1&rId=Inventory&Grp=" + Range).GetProperty("rows").EnumerateArray().ToList();
        // With an empty Grp the Inventory rows of Laz Shop must match the type-1 daily rows one
        // for one, so one row per day and region.
        Assert.Equal(int.Parse(Sql("SELECT COUNT(*) FROM TrackingHistoryDaily WHERE UserId = 1001 AND TrackingType = 1 AND ReportDate >= CURDATE() - INTERVAL 3 DAY")[0][0]),
            rows.Count(r => r.GetProperty("ProgramName").GetString() == "Laz Shop"));
    }

    [Fact]
    public void GetColumns_GivesTheReportsColumnModel()
    {
        var columns = Demo().Json("/Analytics/GetColumns?cId=1&reportType=Inventory");
        // The second Inventory column is labelled Domain.
        Assert.Equal("Domain", columns[1].GetProperty("label").GetString());
    }
}
