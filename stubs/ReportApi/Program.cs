// Stand-in for the report web services the portal calls (report, client, master, common and
// audience APIs), routed on the path alone, whatever host the portal's settings name. Every
// answer is a JSON array computed from the data files in data/: rows are filtered by user,
// channel (the path), date range and the filter parameters, then grouped by the grouping code.
// Days in the files are counted back from today. Amounts stay in their own currency.
using System.Globalization;
using System.Text.Json;

var app = WebApplication.CreateBuilder(args).Build();
var data = new Data(Path.Combine(AppContext.BaseDirectory, "data"));
var reportPaths = new Dictionary<string, int>
{
    ["/api/report/getclientdata"] = 1, ["/api/clientapi/getprospectivreport"] = 2,
    ["/api/clientapi/getpopreport"] = 3, ["/api/clientapi/getdisplayreport"] = 4, ["/api/clientapi/getbrandingreport"] = 5,
};
var downloadPaths = new Dictionary<string, int>
{
    ["/api/clientapi/getclientdatadownload"] = 1, ["/api/clientapi/getprospectivedatadownload"] = 2, ["/api/clientapi/getdisplaydatadownload"] = 4,
};

app.Run(async context =>
{
    var q = new Query(context.Request.Query);
    string path = context.Request.Path.Value.ToLowerInvariant().TrimEnd('/');
    IEnumerable<object> rows = Array.Empty<object>();
    if (reportPaths.TryGetValue(path, out int channel))
        rows = Group(data.Facts(q, channel), q.Int("grouping"));
    else if (downloadPaths.TryGetValue(path, out channel))
        rows = data.Facts(q, channel).Select(f => f.ToRow(f.Date));
    else switch (path)
    {
        case "/api/clientapi/getsalesdata":
        case "/api/report/getsales":
            rows = data.Sales(q).Select(s => s.ToRow());
            break;
        case "/api/report/getviewsales":
            rows = data.Sales(q).Where(s => s.PostView).Select(s => s.ToRow());
            break;
        case "/api/report/getinventory":
            rows = Group(data.Facts(q, 0), q.Int("grouping"));
            break;
        case "/api/clientapi/getcommissionreport":
            bool monthly = (q.To - q.From).TotalDays > 60;
            rows = data.Facts(q, 0)
                .GroupBy(f => (Day: monthly ? new DateTime(f.Date.Year, f.Date.Month, 1) : f.Date, f.RegionName))
                .OrderBy(g => g.Key.Day)
                .Select(g => new { Date = g.Key.Day, RegionName = g.Key.RegionName, RegionCode = g.First().RegionCode, CommissionCurrency = g.First().CommissionCurrency, CommissionValue = g.Sum(f => f.CommissionValue) });
            break;
        case "/api/clientapi/getcommissionhistory":
            rows = data.Commissions.Where(c => c.GetProperty("UserId").GetInt32() == q.Int("userid"))
                .Select(c => new
                {
                    ProgramName = c.GetProperty("ProgramName").GetString(), RegionName = c.GetProperty("RegionName").GetString(),
                    CommissionType = c.GetProperty("CommissionType").GetString(), Fixed = c.GetProperty("Fixed").GetBoolean(),
                    CommissionValue = c.GetProperty("CommissionValue").ValueKind == JsonValueKind.Null ? (decimal?)null : c.GetProperty("CommissionValue").GetDecimal(), CurCode = c.GetProperty("CurCode").GetString(),
                    DateUpdated = Data.Today.AddDays(-c.GetProperty("DaysAgo").GetInt32())
                });
            break;
        case "/api/master/getclientconfiguration":
            int cId = q.Int("channelid");
            rows = data.ForUser(data.Configurations, q.Int("userid"), "ConfigId").Select(c =>
            {
                var row = JsonSerializer.Deserialize<Dictionary<string, object>>(c.GetRawText());
                row["UserId"] = q.Int("userid");
                row["ChannelId"] = cId;
                return row;
            });
            break;
        case "/api/master/getmenusettings":
            rows = data.ForUser(data.Menus, q.Int("userid"), "TargetType").Cast<object>();
            break;
        case "/api/master/listprogrammaster":
            rows = data.AllFacts.Where(f => f.UserId == q.Int("userid")).GroupBy(f => f.ProgramCode)
                .Select(g => new { ProgramCode = g.Key, ProgramName = g.First().ProgramName });
            break;
        case "/api/master/listregionmaster":
            rows = data.AllFacts.Where(f => f.UserId == q.Int("userid")).GroupBy(f => f.RegionCode)
                .Select(g => new { RegionCode = g.Key, RegionName = g.First().RegionName });
            break;
        case "/api/common/getreferraldomain":
            DateTime from = q.Date("impressiondate", Data.Today), to = q.Date("impressionedate", from);
            rows = data.AllFacts.Where(f => f.ProgramCode == q["programcode"] && f.Date >= from && f.Date <= to)
                .Select(f => f.DomainName).Distinct().OrderBy(d => d).Select(d => new { Referral = d });
            break;
        case "/audienceservice/getdailyreport":
            DateTime aFrom = q.Date("date", Data.Today), aTo = q.Date("todate", aFrom);
            rows = data.Audience.Where(a => a.ProgramName == q["programname"] && a.Date >= aFrom && a.Date <= aTo)
                .OrderBy(a => a.Date)
                .Select(a => new { AddedDate = a.Date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture), a.Home, a.Category, a.Product, a.Basket, a.Checkout });
            break;
    }
    await context.Response.WriteAsJsonAsync(rows.ToList(), new JsonSerializerOptions(), "application/json; charset=utf-8");
});
app.Run();

// One row a day, campaign, region, traffic source, IP country or referrer, with the figures summed.
static IEnumerable<object> Group(IEnumerable<Fact> facts, int grouping)
{
    Func<Fact, string> key = grouping switch
    {
        1 => f => f.Date.ToString("yyyy-MM-dd"),
        2 => f => f.ProgramCode,
        3 => f => f.RegionCode,
        4 => f => f.NetworkCode,
        5 => f => f.IPCountry,
        6 => f => f.DomainName,
        _ => f => f.Date.ToString("yyyy-MM-dd") + f.ProgramCode + f.RegionCode + f.NetworkCode,
    };
    return facts.GroupBy(key).Select(g =>
    {
        Fact first = g.First(), sum = g.Aggregate(first with { Impression = 0, TotalClicks = 0, PostClickSales = 0, PostViewSale = 0, CommissionValue = 0 },
            (a, f) => a with { Impression = a.Impression + f.Impression, TotalClicks = a.TotalClicks + f.TotalClicks, PostClickSales = a.PostClickSales + f.PostClickSales, PostViewSale = a.PostViewSale + f.PostViewSale, CommissionValue = a.CommissionValue + f.CommissionValue });
        string name = grouping switch { 2 => first.ProgramName, 3 => first.RegionName, 4 or 6 => first.DomainName, 5 => first.IPCountry, _ => first.ProgramName };
        return sum.ToRow(g.Max(f => f.Date), name);
    }).ToList();
}

record Fact(int UserId, int Channel, DateTime Date, string ProgramCode, string ProgramName, string RegionCode, string RegionName,
    string NetworkCode, string DomainName, string IPCountry, int PlacementId, int Impression, int TotalClicks, int PostClickSales,
    int PostViewSale, decimal CommissionValue, string CommissionCurrency)
{
    public object ToRow(DateTime date, string name = null)
    {
        int sales = PostClickSales + PostViewSale;
        return new
        {
            Date = date, Name = name ?? ProgramName, ProgramCode, ProgramName, RegionCode, RegionName, NetworkCode, DomainName, IPCountry, PlacementId,
            Impression, TotalClicks, Click = TotalClicks, PostClickSales, PostViewSale, ClickSale = PostClickSales, ViewSale = PostViewSale,
            TotalSales = sales, Sales = sales, Sale = sales, ClientSales = sales, CommissionValue, ClientCommission = CommissionValue,
            CommissionCurrency, CovertedCurrency = CommissionCurrency, CommissionType = "CPC"
        };
    }
}

record Sale(int UserId, DateTime Date, string ProgramCode, string ProgramName, string RegionCode, string RegionName, string OrderId,
    decimal? OrderValue, decimal CommissionValue, string CommissionCurrency, string CommissionType, string ConversionTime, bool PostView, bool NewCustomer)
{
    public object ToRow() => new
    {
        Date, ProgramCode, ProgramName, RegionCode, RegionName, OrderId, OrderValue, CommissionValue, CommissionCurrency,
        CovertedCurrency = CommissionCurrency, CommissionType, ConversionTime, isLocalcurrency = true, ReportType = NewCustomer
    };
}

record AudienceDay(string ProgramName, DateTime Date, int Home, int Category, int Product, int Basket, int Checkout);

class Data
{
    public static DateTime Today => DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Unspecified);
    public readonly List<Fact> AllFacts;
    public readonly List<Sale> AllSales;
    public readonly List<AudienceDay> Audience;
    public readonly List<JsonElement> Configurations, Menus, Commissions;

    public Data(string folder)
    {
        AllFacts = Csv(folder, "facts.csv", c => new Fact(int.Parse(c[0]), int.Parse(c[1]), Day(c[2]), c[3], c[4], c[5], c[6], c[7], c[8], c[9],
            int.Parse(c[10]), int.Parse(c[11]), int.Parse(c[12]), int.Parse(c[13]), int.Parse(c[14]), decimal.Parse(c[15], CultureInfo.InvariantCulture), c[16]));
        AllSales = Csv(folder, "sales.csv", c => new Sale(int.Parse(c[0]), Day(c[1]), c[2], c[3], c[4], c[5], c[6], c[7] == "" ? null : decimal.Parse(c[7], CultureInfo.InvariantCulture),
            decimal.Parse(c[8], CultureInfo.InvariantCulture), c[9], c[10], c[11], c[12] == "1", c[13] == "1"));
        Audience = Csv(folder, "audience.csv", c => new AudienceDay(c[0], Day(c[1]), int.Parse(c[2]), int.Parse(c[3]), int.Parse(c[4]), int.Parse(c[5]), int.Parse(c[6])));
        var json = JsonDocument.Parse(File.ReadAllText(Path.Combine(folder, "data.json"))).RootElement;
        Configurations = json.GetProperty("configurations").EnumerateArray().ToList();
        Menus = json.GetProperty("menus").EnumerateArray().ToList();
        Commissions = json.GetProperty("commissions").EnumerateArray().ToList();
    }

    // A day is given as days before today, or as a fixed date (yyyy-MM-dd).
    static DateTime Day(string day) => day.Contains('-') ? DateTime.ParseExact(day, "yyyy-MM-dd", CultureInfo.InvariantCulture) : Data.Today.AddDays(-int.Parse(day));

    static List<T> Csv<T>(string folder, string file, Func<string[], T> read) =>
        File.ReadLines(Path.Combine(folder, file)).Skip(1).Select(l => read(l.Split(','))).ToList();

    /// <summary>The rows for every user (UserId 0), each replaced by the user's own row of the same key.</summary>
    public IEnumerable<JsonElement> ForUser(List<JsonElement> rows, int userId, string key)
    {
        var own = rows.Where(r => r.GetProperty("UserId").GetInt32() == userId).ToList();
        return own.Concat(rows.Where(r => r.GetProperty("UserId").GetInt32() == 0
            && !own.Any(o => o.GetProperty(key).GetInt32() == r.GetProperty(key).GetInt32())));
    }

    /// <summary>The user's rows of one channel (0: every channel) inside the dates and filters asked for.</summary>
    public IEnumerable<Fact> Facts(Query q, int channel) => AllFacts.Where(f => f.UserId == q.Int("userid") && (channel == 0 || f.Channel == channel)
        && f.Date >= q.From && f.Date <= q.To && q.In("programcode", f.ProgramCode) && q.In("regioncode", f.RegionCode)
        && q.In("traffic", f.NetworkCode) && q.In("ipcountry", f.IPCountry));

    public IEnumerable<Sale> Sales(Query q) => AllSales.Where(s => s.UserId == q.Int("userid") && s.Date >= q.From && s.Date <= q.To
        && q.In("programcode", s.ProgramCode) && q.In("regioncode", s.RegionCode));
}

class Query
{
    private readonly Dictionary<string, string> values = new(StringComparer.OrdinalIgnoreCase);

    public Query(IQueryCollection query)
    {
        foreach (var pair in query)
            values[pair.Key] = pair.Value.FirstOrDefault(v => !string.IsNullOrEmpty(v)) ?? "";
    }

    public string this[string key] => values.TryGetValue(key, out var v) ? v : "";
    public int Int(string key) => int.TryParse(this[key], out int i) ? i : 0;
    public DateTime Date(string key, DateTime otherwise) =>
        DateTime.TryParseExact(this[key], "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : otherwise;
    public DateTime From => Date("fromdate", Date("startdate", DateTime.MinValue));
    public DateTime To => Date("todate", Date("enddate", DateTime.MaxValue));

    /// <summary>True when the filter is empty or its comma list holds the value.</summary>
    public bool In(string key, string value)
    {
        var list = this[key].Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        return list.Length == 0 || list.Contains(value, StringComparer.OrdinalIgnoreCase);
    }
}
