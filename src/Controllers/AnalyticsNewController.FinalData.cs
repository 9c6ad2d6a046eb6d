/*
 * Turns a flat list of report entries, tagged with group levels 1, 2 and 3, into the ordered rows
 * of a three-level tree grid and adds a final total row. GetFinalData walks each first-level
 * entry, then its second-level children by ParentID, then their third-level children. It numbers
 * rows with MainId and ParentId so that each child points at its parent and sorts after it.
 * Display names come from three lookup lists fetched through GetList, which caches each list in
 * the HTTP cache for 200 seconds. Every number is formatted into display text here.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using Partner.GarreLia.Models;
using Partner.GarreLia.Service;

namespace Partner.GarreLia.Controllers
{
    public partial class AnalyticsNewController : Controller
    {

        /// <summary>
        /// Returns an empty list when data is null. Of the parameters, only data, the three group
        /// names, uId, the dates, cId and colModel are read. The result is sorted by MainId, and
        /// OrderBy is stable, so rows that share a MainId keep the order in which they were added.
        /// </summary>
        private List<FinalReportModel> GetFinalData(List<ReportDtoModel> data, int count, string frtGrp, string scdGrp, string thdGrp, string rId, int uId, DateTime startDate, DateTime endDate, string dom, string reg, string camp, string cId, List<ColModel> colModel)
        {

            var rows = new List<FinalReportModel>();

            var frt = new List<DropDownModel>();
            var scd = new List<DropDownModel>();
            var thd = new List<DropDownModel>();

            if (data != null)
            {
                string id = string.Empty;

                // GroupType is matched as text, so entries with any other value are ignored. A
                // second- or third-level entry whose ParentID matches no ID one level up never
                // appears.
                var frtdat = data.Where(d => d.GroupType == "1").ToList();
                var snddat = data.Where(d => d.GroupType == "2").ToList();
                var thddat = data.Where(d => d.GroupType == "3").ToList();

                // i and k record whether the header for the second or third level has been added
                // in the current block. Each is reset to 0 when its parent is finished, so every
                // parent gets one header above its children.
                int i = 0;
                int k = 0;
                int j = 0;
                // fcount is the MainId of the current second-level row and fcounter the
                // first-level MainId it points to. tcounter is the last third-level MainId used,
                // and scounter is the second-level parent of the third-level rows. tcounter is not
                // reset between first-level rows.
                int fcount = 0;
                int tcounter = 0;
                int fcounter = 0;
                int scounter = 0;

                // Each lookup goes through the cache, so repeated requests with the same filters
                // reuse the lists instead of calling the service again.
                frt = GetList(frtGrp, uId, startDate, endDate, cId);
                scd = GetList(scdGrp, uId, startDate, endDate, cId);
                thd = GetList(thdGrp, uId, startDate, endDate, cId);
                var name = string.Empty;
                j = 1;
                foreach (var x in frtdat)
                {
                    fcount = j;
                    fcounter = j;
                    // Example from j = 1: child A has two children and child B has one. A adds a
                    // header with (1,1) and fcount becomes 3. A's children add a header with (3,3)
                    // and then take MainId 5 and 6 with ParentId 3. B gets fcount = 6 + 1 = 7, a
                    // header with (7,7) and a child 9 with ParentId 7. A and B take MainId 3 and 7
                    // with ParentId 1, and j becomes 10.
                    foreach (var y in snddat.Where(d => d.ParentID == x.ID))
                    {
                        if (i == 0)
                        {
                            // The first second-level child moves fcount two past the parent, so
                            // the child's MainId never equals the parent's.
                            rows.Add(AddHeader(1, scdGrp, fcount, fcounter, colModel));
                            fcount = fcount + 2;
                            i++;
                        }
                        else
                        {
                            // Later siblings start one past the last third-level number, which
                            // places each sibling after the whole subtree of the one before it.
                            // When the previous sibling had no children, tcounter still equals its
                            // fcount, so the step is one.
                            fcount = tcounter + 1;
                        }
                        tcounter = fcount;
                        scounter = fcount;

                        foreach (var z in thddat.Where(d => d.ParentID == y.ID))
                        {
                            if (k == 0)
                            {
                                // The first third-level child gets the same two-step skip; later
                                // children take consecutive numbers.
                                rows.Add(AddHeader(2, thdGrp, tcounter, scounter, colModel));
                                tcounter = tcounter + 2;
                                k++;
                            }
                            else
                            {
                                tcounter++;
                            }

                            var fdata = new FinalReportModel();
                            // IDs are trimmed before the name lookup. A name that is not found
                            // leaves Name null.
                            id = z.ID.Trim();
                            fdata.MainId = tcounter;
                            fdata.ParentId = scounter;
                            // Rates get two decimals and a percent suffix, so 3.456 becomes "3.46
                            // %". Counts use "#,0", so 12345 becomes "12,345".
                            fdata.CR = z.CR.ToString("0.00", CultureInfo.InvariantCulture) + " %";
                            fdata.VTR = z.VTR.ToString("0.00", CultureInfo.InvariantCulture) + " %";
                            fdata.CTR = z.CTR.ToString("0.00", CultureInfo.InvariantCulture) + " %";
                            fdata.PCSale = z.PCSale.ToString("#,0", CultureInfo.InvariantCulture);
                            fdata.PVSale = z.PVSale.ToString("#,0", CultureInfo.InvariantCulture);
                            fdata.TotalSales = z.TotalSales.ToString("#,0", CultureInfo.InvariantCulture);
                            fdata.Sales = z.Sale.ToString("#,0", CultureInfo.InvariantCulture);
                            fdata.CommissionType = z.CommissionType;
                            fdata.CommissionValue = z.CommissionValue.ToString("0.00", CultureInfo.InvariantCulture);
                            // Cost is cast to double and formatted with en-US grouping and two
                            // decimals after the currency symbol and a space, so 1234.5 shows as
                            // 1,234.50.
                            fdata.Cost = GetCurrencySymbol(z.CostCurrency) +
                                    " " + ((double)z.Cost).ToString("#,0.00", new CultureInfo("en-US"));
                            fdata.CommissionCurrency = z.CommissionCurrency;
                            fdata.CostCurrency = z.CostCurrency;
                            fdata.Level = 2;
                            fdata.Impression = z.Impression.ToString("#,0", CultureInfo.InvariantCulture);
                            fdata.Clicks = z.Clicks.ToString("#,0", CultureInfo.InvariantCulture);
                            name = thd.Where(d => d.ID == id).Select(d => d.Name).FirstOrDefault();
                            fdata.Name = name;
                            rows.Add(fdata);
                        }

                        k = 0;
                        var gdata = new FinalReportModel();
                        id = y.ID.Trim();
                        // The second-level row is added after its children but carries the smaller
                        // MainId fcount, so the final sort puts it above them.
                        gdata.MainId = fcount;
                        gdata.ParentId = fcounter;
                        gdata.Impression = y.Impression.ToString("#,0", CultureInfo.InvariantCulture);
                        gdata.TotalSales = y.Sale.ToString("#,0", CultureInfo.InvariantCulture);
                        gdata.Clicks = y.Clicks.ToString("#,0", CultureInfo.InvariantCulture);
                        gdata.CR = y.CR.ToString("0.00", CultureInfo.InvariantCulture) + " %";
                        gdata.VTR = y.VTR.ToString("0.00", CultureInfo.InvariantCulture) + " %";
                        gdata.CTR = y.CTR.ToString("0.00", CultureInfo.InvariantCulture) + " %";
                        gdata.CommissionType = y.CommissionType;
                        gdata.CommissionValue = y.CommissionValue.ToString("0.00", CultureInfo.InvariantCulture);
                        gdata.Cost = GetCurrencySymbol(y.CostCurrency) +
                                    " " + ((double)y.Cost).ToString("#,0.00", new CultureInfo("en-US"));
                        gdata.CommissionCurrency = y.CommissionCurrency;
                        gdata.CostCurrency = y.CostCurrency;
                        gdata.PCSale = y.PCSale.ToString("#,0", CultureInfo.InvariantCulture);
                        gdata.PVSale = y.PVSale.ToString("#,0", CultureInfo.InvariantCulture);
                        gdata.TotalSales = y.TotalSales.ToString("#,0", CultureInfo.InvariantCulture);
                        gdata.Sales = y.Sale.ToString("#,0", CultureInfo.InvariantCulture);
                        name = scd.Where(d => d.ID == id).Select(d => d.Name).FirstOrDefault();
                        gdata.Name = name;
                        gdata.Level = 1;
                        rows.Add(gdata);
                    }

                    i = 0;
                    var hdata = new FinalReportModel();
                    id = x.ID.Trim();
                    // The first-level row is also added last in its block but sorts first with
                    // MainId j. Its ParentId is left at its default.
                    hdata.MainId = j;
                    hdata.Impression = x.Impression.ToString("#,0", CultureInfo.InvariantCulture);
                    hdata.Clicks = x.Clicks.ToString("#,0", CultureInfo.InvariantCulture);
                    hdata.TotalSales = x.Sale.ToString("#,0", CultureInfo.InvariantCulture);
                    hdata.CR = x.CR.ToString("0.00", CultureInfo.InvariantCulture) + " %";
                    hdata.VTR = x.VTR.ToString("0.00", CultureInfo.InvariantCulture) + " %";
                    hdata.CTR = x.CTR.ToString("0.00", CultureInfo.InvariantCulture) + " %";
                    hdata.CommissionType = x.CommissionType;
                    hdata.CommissionValue = x.CommissionValue.ToString("0.00", CultureInfo.InvariantCulture);
                    hdata.Cost = GetCurrencySymbol(x.CostCurrency) +
                                " " + ((double)x.Cost).ToString("#,0.00", new CultureInfo("en-US"));
                    hdata.CommissionCurrency = x.CommissionCurrency;
                    hdata.CostCurrency = x.CostCurrency;
                    hdata.PCSale = x.PCSale.ToString("#,0", CultureInfo.InvariantCulture);
                    hdata.PVSale = x.PVSale.ToString("#,0", CultureInfo.InvariantCulture);
                    hdata.TotalSales = x.TotalSales.ToString("#,0", CultureInfo.InvariantCulture);
                    hdata.Sales = x.Sale.ToString("#,0", CultureInfo.InvariantCulture);
                    name = frt.Where(d => d.ID == id).Select(d => d.Name).FirstOrDefault();
                    hdata.Name = name;
                    hdata.Level = 0;
                    rows.Add(hdata);
                    // The next first-level row starts one past the highest number used so far, so
                    // the blocks do not overlap, also after a row without children.
                    j = Math.Max(tcounter, j) + 1;
                }

                // The total sums first-level entries only, so lower levels are not counted twice.
                // Its MainId j is one past every number assigned above.
                var total = new FinalReportModel();
                total.MainId = j;
                total.Impression = frtdat.Sum(d => d.Impression).ToString("#,0", CultureInfo.InvariantCulture);
                // Total rates are recomputed from sums rather than averaged: CTR is clicks /
                // impressions * 100, so 50 / 2000 gives "2.50 %". VTR divides PVSale by
                // impressions and CR divides Sale by clicks. The double cast makes each division
                // floating-point, so a zero denominator gives a non-finite value instead of an
                // exception.
                total.CTR = ((double)frtdat.Sum(d => d.Clicks) / frtdat.Sum(d => d.Impression) * 100).ToString("#,0.00", new CultureInfo("en-US")) + " %";
                total.VTR = ((double)frtdat.Sum(d => d.PVSale) / frtdat.Sum(d => d.Impression) * 100).ToString("#,0.00", new CultureInfo("en-US")) + " %";
                // Currency, commission type and commission value come from the first first-level
                // entry. With no first-level entries, these are default values and the sums are
                // zero.
                total.CostCurrency = frtdat.Select(d => d.CostCurrency).FirstOrDefault();
                total.Cost = GetCurrencySymbol(total.CostCurrency) + " " + ((double)frtdat.Sum(d => d.Cost)).ToString("#,0.00", new CultureInfo("en-US"));
                total.CR = ((double)frtdat.Sum(d => d.Sale) / frtdat.Sum(d => d.Clicks) * 100).ToString("#,0.00", new CultureInfo("en-US")) + " %";
                total.CommissionCurrency = frtdat.Select(d => d.CommissionCurrency).FirstOrDefault();
                total.CommissionType = frtdat.Select(d => d.CommissionType).FirstOrDefault();
                total.PCSale = frtdat.Sum(d => d.PCSale).ToString("#,0", CultureInfo.InvariantCulture);
                total.PVSale = frtdat.Sum(d => d.PVSale).ToString("#,0", CultureInfo.InvariantCulture);
                total.Clicks = frtdat.Sum(d => d.Clicks).ToString("#,0", CultureInfo.InvariantCulture);
                total.Name = "Total";
                total.Level = 0;
                total.TotalSales = frtdat.Sum(d => d.TotalSales).ToString("#,0", CultureInfo.InvariantCulture);
                total.Sales = frtdat.Sum(d => d.Sale).ToString("#,0", CultureInfo.InvariantCulture);
                total.CommissionValue = frtdat.Select(d => d.CommissionValue).FirstOrDefault().ToString("0.00", CultureInfo.InvariantCulture);

                rows.Add(total);
            }
            return rows.OrderBy(d => d.MainId).ToList();
        }

        /// <summary>
        /// Returns the id-and-name list for one grouping. It reads the HTTP cache first and calls
        /// AnalyticsService only on a miss.
        /// </summary>
        private List<DropDownModel> GetList(string grouping, int userId, DateTime startDate, DateTime endDate, string cId)
        {
            var list = new List<DropDownModel>();

            // The key combines user, cId, grouping and both dates, each apart, so different
            // filters never share a cached list.
            string key = string.Format("DD{0}_{1}_{2}_{3}_{4}", userId.ToString(), cId, grouping,
                startDate.ToString("MMddyyy"), endDate.ToString("MMddyyyy"));

            // Cache.Get returns null for an absent or expired key, and that null triggers the
            // service call.
            list = (List<DropDownModel>)HttpContext.Cache.Get(key);
            if (list == null)
            {
                AnalyticsService srv = new Service.AnalyticsService();
                list = srv.GetList(grouping, userId, startDate, endDate, cId);
                // The entry expires 200 seconds after it is added, however often it is read.
                // Cache.Add leaves any entry already stored under the same key in place.
                HttpContext.Cache.Add(key, list, null, System.DateTime.UtcNow.AddSeconds(200),
                    System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
            }

            return list;
        }

    }
}
