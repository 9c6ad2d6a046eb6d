/*
 * Builds the option lists and report rows an analytics view needs, from four sources: lists fixed
 * in code, master-data web endpoints whose base addresses come from app settings, the repository
 * held in _iComRepository, and monthly Excel workbooks in a configured folder. GetList routes a
 * grouping name to one of the web loaders or to the date list, and GetDefaultReport routes a
 * numeric id to one of two repository queries. Repository rows come back as display strings with
 * fixed formats, while workbook rows are parsed into typed values. The only shared state is the
 * repository set at construction; each web loader creates its own HttpClient and blocks until the
 * response arrives.
 */
using Partner.GarreLia.Models;
using Partner.GarreLia.Repository;
using System;
using System.Net.Http;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;

namespace Partner.GarreLia.Service
{
    public class AnalyticsService
    {
        /// <summary>
        /// Backs the default report, region, sales and inventory methods; a constructor sets it
        /// once and nothing replaces it afterwards.
        /// </summary>
        private ICommonRepository _iComRepository;

        /// <summary>
        /// Builds its own CommonRepository over a new RetargetingReportEntities context, so each
        /// instance made this way has a context of its own.
        /// </summary>
        public AnalyticsService()
        {
            _iComRepository = new CommonRepository(new Entity.RetargetingReportEntities());
        }

        /// <summary>
        /// Takes the repository from the caller, for example a test double; there is no null check,
        /// so a null fails only when a repository-backed method first runs.
        /// </summary>
        public AnalyticsService(ICommonRepository _iComRepository)
        {
            this._iComRepository = _iComRepository;
        }

        #region Report List
        /// <summary>
        /// Returns a new list with the same three entries on each call, so a caller may change it
        /// without affecting later calls.
        /// </summary>
        public List<DropDownModel> ReportList(int cId)
        {
            List<DropDownModel> dropdownList = new List<DropDownModel>();
            dropdownList.Add(new DropDownModel() { Key = "Default", Value = "Default Report" });
            dropdownList.Add(new DropDownModel() { Key = "Sales", Value = "Sales Report" });
            dropdownList.Add(new DropDownModel() { Key = "Inventory", Value = "Inventory Report" });
            return dropdownList;
        }
        /// <summary>
        /// Matches the grouping name exactly and case-sensitively; any other value, null included,
        /// falls to default and yields an empty list. Only "ReportDate" needs no network, since the
        /// other two branches call the master API.
        /// </summary>
        public List<DropDownModel> GetList(string grouping, int userId, DateTime startDate, DateTime endDate, string Cid)
        {
            List<DropDownModel> dropdownList = new List<DropDownModel>();
            switch (grouping)
            {
                case "ProgramCode":
                    dropdownList = LoadProgramListAPI(userId, startDate, endDate);
                    break;
                case "RegionCode":
                    dropdownList = LoadRegionListAPI(userId, startDate, endDate);
                    break;
                case "ReportDate":
                    dropdownList = GetDateDropdown(startDate, endDate);
                    break;
                default:
                    break;
            }
            return dropdownList;
        }
        /// <summary>
        /// Asks the MasterApi setting's ListProgramMaster endpoint for the user's programs in the
        /// range and maps ProgramCode to Key and ProgramName to Value.
        /// </summary>
        private List<DropDownModel> LoadProgramListAPI(int userId, DateTime startDate, DateTime endDate)
        {
            List<DropDownModel> dropdownList = new List<DropDownModel>();
            string strURL = string.Empty;
            // The whole request, query string included, is set as BaseAddress, so GetAsync with an
            // empty relative path requests exactly this URL; dates go out in MM/dd/yyyy form.
            strURL = string.Format(System.Configuration.ConfigurationManager.AppSettings["MasterApi"] + "/api/master/ListProgramMaster?userid={0}&fromDate={1}&toDate={2}", userId, startDate.ToString("MM/dd/yyyy"), endDate.ToString("MM/dd/yyyy"));
            var client = new System.Net.Http.HttpClient();
            client.BaseAddress = new Uri(strURL);
            // XML is requested, and ReadAsAsync below picks its formatter from the response
            // content type.
            client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/xml"));
            // This blocks on .Result. A network failure here throws to the caller, as in
            // LoadRegionListAPI.
            System.Net.Http.HttpResponseMessage response = client.GetAsync(string.Empty).Result;
            // A non-success status returns the empty list made at the top, so callers cannot tell
            // a failed call from a range with no programs.
            if (response.IsSuccessStatusCode)
            {
                System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-US");
                // Reading the body also blocks on .Result; a body that cannot be read as the model
                // throws to the caller instead of giving an empty list.
                var reportData = response.Content.ReadAsAsync<IEnumerable<DropDownAPIModel>>().Result.ToList();

                dropdownList = reportData.Select(x => new DropDownModel()
                {
                    Key = x.ProgramCode,
                    Value = x.ProgramName
                }).ToList();

            }
            return dropdownList;
        }

        private List<DropDownModel> LoadRefferal(string programName, DateTime impDate, int pageId)
        {
            List<DropDownModel> dropdownList = new List<DropDownModel>();
            string strURL = string.Empty;
            strURL = string.Format(System.Configuration.ConfigurationManager.AppSettings["MasterDataApi"] + "/api/Common/GetReferralDomain?pageId={0}&impressionDate={1}&programCode={2}", pageId, impDate.ToString("MM/dd/yyyy"), programName);
            var client = new System.Net.Http.HttpClient();
            client.BaseAddress = new Uri(strURL);
            client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/xml"));
            System.Net.Http.HttpResponseMessage response = client.GetAsync(string.Empty).Result;
            if (response.IsSuccessStatusCode)
            {
                System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-US");
                var reportData = response.Content.ReadAsAsync<IEnumerable<DropDownAPIModel>>().Result.ToList();

                dropdownList = reportData.Select(x => new DropDownModel()
                {
                    Key = x.ProgramCode,
                    Value = x.ProgramName
                }).ToList();

            }
            return dropdownList;
        }
        /// <summary>
        /// Same request pattern as LoadProgramListAPI, but against ListRegionMaster and mapping
        /// RegionCode and RegionName; a non-success status likewise yields an empty list.
        /// </summary>
        private List<DropDownModel> LoadRegionListAPI(int userId, DateTime startDate, DateTime endDate)
        {
            List<DropDownModel> dropdownList = new List<DropDownModel>();
            string strURL = string.Format(System.Configuration.ConfigurationManager.AppSettings["MasterApi"] + "/api/master/ListRegionMaster?userid={0}&fromDate={1}&toDate={2}", userId, startDate.ToString("MM/dd/yyyy"), endDate.ToString("MM/dd/yyyy"));
            var client = new System.Net.Http.HttpClient();
            client.BaseAddress = new Uri(strURL);
            client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/xml"));
            System.Net.Http.HttpResponseMessage response = client.GetAsync(string.Empty).Result;
            if (response.IsSuccessStatusCode)
            {
                System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-US");
                var reportData = response.Content.ReadAsAsync<IEnumerable<DropDownAPIModel>>().Result.ToList();

                dropdownList = reportData.Select(x => new DropDownModel()
                {
                    Key = x.RegionCode,
                    Value = x.RegionName
                }).ToList();
            }
            return dropdownList;
        }
        #endregion
        /// <summary>
        /// cId 1 runs GetPixelDetailList and 2 runs GetDefaultReportProspective, each getting the
        /// other arguments unchanged; any other cId returns an empty list without touching the
        /// repository.
        /// </summary>
        public List<ReportDtoModel> GetDefaultReport(string frtGrp, string scdGrp, string thdGrp, DateTime startDate, DateTime endDate, string selectedReg, string selectedProgram, int selRow, int uId, int cId)
        {
            List<ReportDtoModel> reportList = new List<ReportDtoModel>();
            switch (cId)
            {
                case 1:
                    reportList = _iComRepository.GetPixelDetailList(frtGrp, scdGrp, thdGrp, startDate, endDate, selectedReg, selectedProgram, selRow, uId);
                    break;
                case 2:
                    reportList = _iComRepository.GetDefaultReportProspective(frtGrp, scdGrp, thdGrp, startDate, endDate, selectedReg, selectedProgram, selRow, uId);
                    break;
                default:
                    break;

            }
            return reportList;
        }

        #region Default Dropdown for report

        public List<DropDownModel> DefaultDropdown()
        {
            List<DropDownModel> dropdownList = new List<DropDownModel>();
            dropdownList.Add(new DropDownModel() { Key = "Date", Value = "Date" });
            dropdownList.Add(new DropDownModel() { Key = "Campaign", Value = "Campaign" });
            dropdownList.Add(new DropDownModel() { Key = "Region", Value = "Region" });
            return dropdownList;
        }

        /// <summary>
        /// Keys use yyyy-MM-dd. The loop starts the day before startDate and adds a day per pass
        /// until day passes endDate, so an endDate two days after startDate gives four entries.
        /// Because the test follows the add, at least one entry is produced even when startDate is
        /// after endDate.
        /// </summary>
        public List<DropDownModel> GetDateDropdown(DateTime startDate, DateTime endDate)
        {
            DateTime day = startDate.AddDays(-1);
            List<DropDownModel> dateList = new List<DropDownModel>();
            do
            {
                System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-US");
                dateList.Add(new DropDownModel() { Key = day.ToString("yyyy-MM-dd"), Value = day.ToString("dd.MM.yyyy Ddd", provider) });
                day = day.AddDays(1);
            } while (day <= endDate);
            return dateList;
        }

        /// <summary>
        /// Same loop but starting at startDate itself, so an endDate two days later gives three
        /// entries; Value joins year, month and day with commas.
        /// </summary>
        public List<DropDownModel> GetDateDropdownTest(DateTime startDate, DateTime endDate)
        {
            DateTime day = startDate;
            List<DropDownModel> dateList = new List<DropDownModel>();
            do
            {
                System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-US");
                dateList.Add(new DropDownModel() { Key = day.ToString("yyyy-MM-dd"), Value = day.ToString("yyyy,MM,dd", provider) });
                day = day.AddDays(1);
            } while (day <= endDate);
            return dateList;
        }

        /// <summary>
        /// Maps every region the repository returns to a RegionCode/RegionName pair, keeping the
        /// repository's order.
        /// </summary>
        public List<DropDownModel> GetRegionList()
        {
            List<DropDownModel> dropdownList = new List<DropDownModel>();
            var lstRegion = _iComRepository.GetRegionList();
            dropdownList = lstRegion.Select(x => new DropDownModel()
            {
                Key = x.RegionCode,
                Value = x.RegionName
            }).ToList();
            return dropdownList;
        }

        /// <summary>
        /// Produces "1" through "30", thirty entries with Key equal to Value; the do-while never
        /// meets an empty range here.
        /// </summary>
        public List<DropDownModel> GetFrequencyCap()
        {
            List<DropDownModel> frequencyCapList = new List<DropDownModel>();
            int lowerRange = 1;
            int maxCap = 30;
            do
            {
                frequencyCapList.Add(new DropDownModel() { Key = lowerRange.ToString(), Value = lowerRange.ToString() });
                lowerRange++;
            } while (lowerRange <= maxCap);

            return frequencyCapList;
        }
        /// <summary>
        /// Returns thirty values of an arithmetic sequence: start 10 and x 2.5 give 10, 12.5, 15 up
        /// to 82.5. Repeated addition means a step such as 0.1 can drift slightly from start + i *
        /// x.
        /// </summary>
        public List<double> GenerateTestData(double start, double x)
        {
            List<double> lstData = new List<double>();

            for (int i = 0; i < 30; i++)
            {
                lstData.Add(start);
                start += x;
            }
            return lstData;
        }
        /// <summary>
        /// Adds one channel for each user flag equal to true; any other flag value adds nothing,
        /// and a null user throws. Only Retargeting has DeafultView false.
        /// </summary>
        public List<ChannelsModel> GetChannel(UserModel user)
        {
            List<ChannelsModel> chnList = new List<ChannelsModel>();
            if (user.Retargeting == true)
            {
                chnList.Add(new ChannelsModel
                {
                    ChannelId = 1,
                    ChannelDesc = "Retargeting",
                    IsActive = true,
                    DeafultView = false,
                    IconImg = "glyphicon glyphicon-screenshot"
                });
            }
            if (user.Prospecting == true)
            {
                chnList.Add(new ChannelsModel
                {
                    ChannelId = 2,
                    ChannelDesc = "Prospecting",
                    IsActive = true,
                    DeafultView = true,
                    IconImg = "glyphicon glyphicon-random"
                });
            }
            if (user.Pop == true)
            {
                chnList.Add(new ChannelsModel
                {
                    ChannelId = 3,
                    ChannelDesc = "Pop",
                    IsActive = true,
                    DeafultView = true,
                    IconImg = "glyphicon glyphicon-link"
                });
            }
            if (user.BrandDisplay == true)
            {
                chnList.Add(new ChannelsModel
                {
                    ChannelId = 4,
                    ChannelDesc = "Display",
                    IsActive = true,
                    DeafultView = true,
                    IconImg = "glyphicon glyphicon-link"
                });
            }
            if (user.Branding == true)
            {
                chnList.Add(new ChannelsModel
                {
                    ChannelId = 5,
                    ChannelDesc = "Branding",
                    IsActive = true,
                    DeafultView = true,
                    IconImg = "glyphicon glyphicon-link"
                });
            }
            // Sorting is by ChannelDesc text, not ChannelId, so a user with every flag gets
            // Branding, Display, Pop, Prospecting, Retargeting, ids 5, 4, 3, 2, 1.
            return chnList.OrderBy(m => m.ChannelDesc).ToList();
        }

        #endregion

        #region Dahboard
        /// <summary>
        /// Nine fixed portlets whose Keys are the strings "1" to "9", in that order.
        /// </summary>
        public List<DropDownModel> GetPortletList()
        {
            List<DropDownModel> portletList = new List<DropDownModel>();
            portletList.Add(new DropDownModel()
            {
                Key = "1",
                Value = "Performance Overview"
            });
            portletList.Add(new DropDownModel()
            {
                Key = "2",
                Value = "Key Metric Type 1"
            });
            portletList.Add(new DropDownModel()
            {
                Key = "3",
                Value = "Key Metric Type 2"
            });
            portletList.Add(new DropDownModel()
            {
                Key = "4",
                Value = "Key Metric Type 3"
            });
            portletList.Add(new DropDownModel()
            {
                Key = "5",
                Value = "Trend"
            });
            portletList.Add(new DropDownModel()
            {
                Key = "6",
                Value = "Distribution"
            });
            portletList.Add(new DropDownModel()
            {
                Key = "7",
                Value = "Reach"
            });
            portletList.Add(new DropDownModel()
            {
                Key = "8",
                Value = "Curve"
            });
            portletList.Add(new DropDownModel()
            {
                Key = "9",
                Value = "Regional Breakdown"
            });
            return portletList;
        }
        #endregion

        #region Final Report
        /// <summary>
        /// Names are lowered before ToTitleCase because ToTitleCase leaves all-capital words alone,
        /// so "NORTH WEST" becomes "North West"; a null name throws. ID goes through int.Parse, so
        /// one non-numeric ID throws FormatException and no list is returned.
        /// </summary>
        public List<FinalReportModel> GetSales(DateTime sDate, DateTime eDate, int userId)
        {
            List<FinalReportModel> final = new List<FinalReportModel>();
            // Date shows month.day.year with an English weekday abbreviation, and FilterCode holds
            // the same day as month-day-year with dashes. Amount and Commission keep at most two
            // decimals with a point: 1234.567 gives "1234.57" and 3.0 gives "3". TimeToConversion
            // uses "day" up to 1, so 0 gives "0 day" and 2 gives "2 days".
            final = _iComRepository.GetSalesReport(sDate, eDate, userId).Select(x => new FinalReportModel()
            {
                Date = x.Date.ToString("MM.dd.yyyy ddd", new System.Globalization.CultureInfo("en-US")),
                ID = int.Parse(x.ID),
                ProgramName = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(x.ProgramName.ToLower()),
                RegionName = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(x.RegionName.ToLower()),
                OrderId = x.OrderId,
                Amount = x.Amount.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture),
                CostCurrency = x.CostCurrency,
                Commission = x.Commission.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture),
                CustomerType = x.CustomerType,
                FilterCode = x.Date.ToString("MM-dd-yyyy", new System.Globalization.CultureInfo("en-US")),
                TimeToConversion = x.TimeToConversion <= 1? x.TimeToConversion.ToString() + " day": x.TimeToConversion.ToString() + " days"
            }).ToList();
            return final;
        }
        /// <summary>
        /// Shapes inventory rows like GetSales, but the date goes into Name and FilterCode is
        /// empty. endDate precedes startDate both here and in the repository call, so callers must
        /// pass them in that order. CTR and Cost use "0.##" with a point, so a CTR of 0.0456 shows
        /// as "0.05".
        /// </summary>
        public List<FinalReportModel> GetInventory(DateTime endDate, DateTime startDate, string progCode, string regCode, string netCode, int userId)
        {
            List<FinalReportModel> final = new List<FinalReportModel>();
            final = _iComRepository.GetInventoryReport(endDate,startDate,progCode,regCode,netCode, userId).Select(x => new FinalReportModel()
            {
                Name = x.Date.ToString("MM.dd.yyyy ddd", new System.Globalization.CultureInfo("en-US")),
                ProgramName = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(x.ProgramName.ToLower()),
                RegionName = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(x.RegionName.ToLower()),
                CostCurrency = x.CostCurrency,
                Impression = x.Impression.ToString(),
                Clicks = x.Clicks.ToString(),
                CTR = x.CTR.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture),
                TotalSales = x.TotalSales.ToString(),
                PVSale = x.PVSale.ToString(),
                PCSale = x.PCSale.ToString(),
                Cost = x.Cost.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture),
                FilterCode = ""
            }).ToList();
            return final;
        }
        #endregion

        #region Ixvonex
        /// <summary>
        /// The rows of the workbooks of every month that the given days fall in.
        /// </summary>
        public List<IxvonexModel> GetIxvonexExcelData(IEnumerable<DateTime> days)
        {
            // Each day is cut to the first of its month and duplicates dropped, so days spread
            // over two months load two workbooks, in the order each month first appears, and their
            // rows are joined. An empty sequence gives an empty list, and rows are not filtered
            // back to the given days.
            return days.Select(d => new DateTime(d.Year, d.Month, 1)).Distinct()
                .SelectMany(m => GetIxvonexExcelData(m.ToString("MM"), m.ToString("yyyy"))).ToList();
        }

        public List<IxvonexModel> GetIxvonexExcelData(string month, string year)
        {
            List<IxvonexModel> csvData = new List<IxvonexModel>();

            try
            {
                string folderPath = ConfigurationManager.AppSettings["IxvonexFolder"];
                // The overload above passes a two-digit month and a four-digit year, giving a name
                // of the form MM_yyyy.xlsx.
                string fileName = string.Format("{0}_{1}.xlsx", month, year);
                // Month or year text that would bring path separators into the name returns an
                // empty list, keeping the read inside the configured folder.
                if (Path.GetFileName(fileName) != fileName)
                {
                    return csvData;
                }
                Excel.IExcelDataReader excelReader;
                // Folder and name are joined with a backslash, and the workbook is opened
                // read-only.
                using (FileStream stream = File.Open(string.Format("{0}\\{1}", folderPath, fileName), FileMode.Open, FileAccess.Read))
                {
                    excelReader = Excel.ExcelReaderFactory.CreateOpenXmlReader(stream);
                }

                // The first row is taken as headers, so columns must be named date, v_clicks,
                // v_ctr, u_ctr, ctr_daily and region; a missing one makes the row indexer throw
                // ArgumentException. Only the first sheet is read.
                excelReader.IsFirstRowAsColumnNames = true;
                DataSet dataSet = excelReader.AsDataSet();
                DataTable dt = dataSet.Tables[0];

                foreach (DataRow row in dt.Rows)
                {
                    // Empty numeric cells become 0, but other non-numeric text throws
                    // FormatException; date has no such default, so an empty date cell throws.
                    // Parsing follows the current culture, so decimal separators in the sheet must
                    // match it.
                    csvData.Add(new IxvonexModel
                    {
                        date = DateTime.Parse(row["date"].ToString()),
                        v_clicks = int.Parse(row["v_clicks"].ToString() == "" ? "0" : row["v_clicks"].ToString()),
                        v_ctr = decimal.Parse(row["v_ctr"].ToString() == "" ? "0" : row["v_ctr"].ToString()),
                        u_ctr = decimal.Parse(row["u_ctr"].ToString() == "" ? "0" : row["u_ctr"].ToString()),
                        ctr_daily = decimal.Parse(row["ctr_daily"].ToString() == "" ? "0" : row["ctr_daily"].ToString()),
                        region = row["region"].ToString()
                    });
                }
            }
            // A month without a workbook has no rates; any other failure reaches the caller.
            catch (FileNotFoundException) { }
            return csvData;
        }
        #endregion
    }
}
