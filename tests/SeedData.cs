using System.Globalization;
using MySqlConnector;

namespace Portal.Tests;

/// <summary>
/// The seed data the portal's answers are computed from: the report server stand-in's data files
/// (stubs/ReportApi/data) and the MariaDB database (read as the portal's database user).
/// </summary>
public static class SeedData
{
    public record Fact(int UserId, int Channel, DateTime Date, string ProgramCode, string RegionCode, string RegionName, string NetworkCode,
        string IPCountry, int Impression, int Clicks, int PostClickSales, int PostViewSale, decimal CommissionValue)
    {
        public int Sales => PostClickSales + PostViewSale;
    }

    public static readonly string Root = FindRoot();
    public static readonly List<Fact> Facts = File.ReadLines(Path.Combine(Root, "stubs/ReportApi/data/facts.csv")).Skip(1)
        .Select(l => l.Split(','))
        .Select(c => new Fact(int.Parse(c[0]), int.Parse(c[1]), (c[2].Contains('-') ? DateTime.Parse(c[2], CultureInfo.InvariantCulture) : DateTime.Today.AddDays(-int.Parse(c[2]))), c[3], c[5], c[6], c[7], c[9],
            int.Parse(c[11]), int.Parse(c[12]), int.Parse(c[13]), int.Parse(c[14]), decimal.Parse(c[15], CultureInfo.InvariantCulture)))
        .ToList();

    /// <summary>The report server stand-in's orders, the columns of sales.csv as text (UserId, DaysAgo, ..., OrderValue at 7).</summary>
    public static readonly List<string[]> Orders = File.ReadLines(Path.Combine(Root, "stubs/ReportApi/data/sales.csv")).Skip(1).Select(l => l.Split(',')).ToList();

    /// <summary>The audience stand-in's counts of a program on a day: Home, Category, Product, Basket, Checkout.</summary>
    public static int[] Audience(string program, int daysAgo) =>
        File.ReadLines(Path.Combine(Root, "stubs/ReportApi/data/audience.csv")).Select(l => l.Split(','))
            .Single(c => c[0] == program && c[1] == daysAgo.ToString()).Skip(2).Select(int.Parse).ToArray();

    /// <summary>The rows of a user's channel from daysAgo days back up to today.</summary>
    public static List<Fact> Of(int userId, int channel, int daysAgo) =>
        Facts.Where(f => f.UserId == userId && f.Channel == channel && f.Date >= DateTime.Today.AddDays(-daysAgo)).ToList();

    public static string Day(int daysAgo) => DateTime.Today.AddDays(-daysAgo).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);

    /// <summary>Rows of a query on the portal's database, each value as text; values go in as parameters.</summary>
    public static List<string[]> Sql(string query, params (string Name, object Value)[] parameters)
    {
        using var connection = new MySqlConnection("Server=127.0.0.1;Database=garrelia;User ID=garrelia;Password=garrelia");
        connection.Open();
        using var command = new MySqlCommand(query, connection);
        foreach (var (name, value) in parameters) command.Parameters.AddWithValue(name, value);
        using var reader = command.ExecuteReader();
        var rows = new List<string[]>();
        while (reader.Read())
            rows.Add(Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture)).ToArray());
        return rows;
    }

    private static string FindRoot()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "run.sh"))) dir = dir.Parent;
        return dir.FullName;
    }
}
