/*
 * Fetches daily audience counts for a program and date range from the service named by the
 * AudienceApi app setting, returned either as display strings or as the service's own rows. Both
 * methods send the same blocking request, and a non-success status gives an empty list.
 */
using Partner.GarreLia.Models;
using System;
using System.Net.Http;
using System.Collections.Generic;
using System.Linq;

namespace Partner.GarreLia.Service
{
    public class AudienceService
    {
        public List<AudienceReport> LoadAudienceReport(int userId, DateTime startDate, DateTime endDate, string programName)
        {
            List<AudienceReport> audienceReport = new List<AudienceReport>();
            string strURL = string.Empty;
            // The full URL becomes BaseAddress so the empty relative path requests it unchanged;
            // the range goes out in MM/dd/yyyy form.
            strURL = string.Format(System.Configuration.ConfigurationManager.AppSettings["AudienceApi"] + @"/AudienceService/GetDailyReport?programName={0}&Date={1}&ToDate={2}", programName, startDate.ToString("MM/dd/yyyy"), endDate.ToString("MM/dd/yyyy"));

            var client = new System.Net.Http.HttpClient();
            client.BaseAddress = new Uri(strURL);
            client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/xml"));
            System.Net.Http.HttpResponseMessage response = client.GetAsync(string.Empty).Result;
            if (response.IsSuccessStatusCode)
            {
                var reportData = response.Content.ReadAsAsync<IEnumerable<AudienceReportAPI>>().Result.ToList();

                audienceReport = reportData.Select(x => new AudienceReport()
                {
                    Date = DateTime.ParseExact(x.AddedDate, "MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture).ToString("MM.dd.yyyy ddd", new System.Globalization.CultureInfo("en-US")),
                    Home = x.Home.ToString("0,0", System.Globalization.CultureInfo.InvariantCulture),
                    Basket = x.Basket.ToString("0,0", System.Globalization.CultureInfo.InvariantCulture),
                    Category = x.Category.ToString("0,0", System.Globalization.CultureInfo.InvariantCulture),
                    Checkout = x.Checkout.ToString("0,0", System.Globalization.CultureInfo.InvariantCulture),
                    Product = x.Product.ToString("0,0", System.Globalization.CultureInfo.InvariantCulture)
                }).ToList();
            }
            return audienceReport;
        }
        /// <summary>
        /// Shares LoadAudienceReport's URL, headers and empty-on-failure behaviour, so an endpoint
        /// change must be made in both.
        /// </summary>
        public List<AudienceReportAPI> LoadAudienceReportRaw(int userId, DateTime startDate, DateTime endDate, string programName)
        {
            List <AudienceReportAPI> audienceReport = new List<AudienceReportAPI>();
            string strURL = string.Format(System.Configuration.ConfigurationManager.AppSettings["AudienceApi"] + @"/AudienceService/GetDailyReport?programName={0}&Date={1}&ToDate={2}", programName, startDate.ToString("MM/dd/yyyy"), endDate.ToString("MM/dd/yyyy"));
            var client = new System.Net.Http.HttpClient();
            client.BaseAddress = new Uri(strURL);
            client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/xml"));
            System.Net.Http.HttpResponseMessage response = client.GetAsync(string.Empty).Result;
            if (response.IsSuccessStatusCode)
            {
                // These are the raw service rows with no reformatting; a failure reaches the
                // caller.
                audienceReport = response.Content.ReadAsAsync<IEnumerable<AudienceReportAPI>>().Result.ToList();
                
            }
            return audienceReport;
        }
    }
}
