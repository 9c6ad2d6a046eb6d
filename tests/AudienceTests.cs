/*
 * Checks the audience table against the audience counts of SeedData, formatted with "0,0" and
 * labelled with a month-first date and English weekday. Index shows today, and ReloadReport shows
 * one row per day in its tdate range.
 */
using System.Globalization;
using static Portal.Tests.SeedData;

namespace Portal.Tests;

public class AudienceTests
{
    // The audience stand-in's counts of a program on a day, as the table shows them.
    private static string[] Counts(string program, int daysAgo) =>
        Audience(program, daysAgo).Select(n => n.ToString("0,0", CultureInfo.InvariantCulture)).ToArray();

    /// <summary>
    /// The label puts the month first, e.g. month.day.year followed by "Mon", unlike the day-first
    /// labels of the analytics tables.
    /// </summary>
    private static string Label(int daysAgo) => DateTime.Today.AddDays(-daysAgo).ToString("MM.dd.yyyy ddd", new CultureInfo("en-US"));

    [Fact]
    public void Index_ShowsTodaysAudience()
    {
        var rows = Portal.Rows(Portal.SignedIn("unishop", "uni123").Text("/Audience/Index/1"));
        // The single row is the label followed by the counts, where "0,0" pads to two digits: 7
        // gives "07" and 1234 gives "1,234".
        Assert.Equal(new[] { Label(0) }.Concat(Counts("uni shop", 0)), Assert.Single(rows));
    }

    [Fact]
    public void Index_ForMivevo_AddsTheExtraChannels()
    {
        var portal = Portal.SignedIn("mivevo", "mivevo123");
        Assert.Contains("Site Under", portal.Text("/Audience/Index/3"));
        // Channel 2 is one of the extra channels, so unishop is sent to the error page.
        Assert.Equal("/Error/PageNotFound", Portal.Location(Portal.SignedIn("unishop", "uni123").Get("/Audience/Index/2")));
    }

    [Fact]
    public void ReloadReport_AfterTheOverviewCountedTheSameDay_GivesItsRow()
    {
        var portal = Portal.SignedIn("unishop", "uni123");
        // The overview request comes first and its response is dropped; the row for that day is
        // expected only after it.
        portal.Text($"/AnalyticsNew/LoadOverview?cId=1&tDate={Day(1)}-{Day(1)}");
        Assert.Equal(new[] { Label(1) }.Concat(Counts("uni shop", 1)), Assert.Single(Portal.Rows(portal.Text($"/Audience/ReloadReport?tdate={Day(1)}-{Day(1)}"))));
    }

    [Fact]
    public void ReloadReport_GivesOneRowADay()
    {
        var portal = Portal.SignedIn("demo", "demo123");
        var rows = Portal.Rows(portal.Text($"/Audience/ReloadReport?tdate={Day(3)}-{Day(0)}"));
        // Range(0, 4) reversed gives 3, 2, 1, 0, so rows run from three days ago to today, oldest
        // first.
        Assert.Equal(Enumerable.Range(0, 4).Reverse().Select(d => new[] { Label(d) }.Concat(Counts("demo shop", d))), rows);
        // An empty tdate must give a single row, labelled today.
        Assert.Equal(Label(0), Assert.Single(Portal.Rows(portal.Text("/Audience/ReloadReport?tdate=")))[0]);
    }
}
