// Plain stand-ins for the Google Analytics and Google data services that
// DashboardService's ReportSchedulerService calls; those services cannot be reached from here.
// Compiled into the portal, because they use its models. They find no data.
using System;
using System.Collections.Generic;
using Partner.GarreLia.Models;

namespace Partner.GarreLia.Repository
{
    public class IntegrationRepository
    {
        public List<GoogleDataModel> GetSubGoogleData(DateTime startDate, DateTime endDate)
        {
            return new List<GoogleDataModel>();
        }

        public MetricModel SetGoogleMetrics(List<GoogleDataModel> data, MetricModel metric)
        {
            return metric;
        }
    }
}

namespace Partner.GarreLia.Service
{
    public class GAService
    {
        public List<GAModel> GetSubGaData(DateTime startDate, DateTime endDate)
        {
            return new List<GAModel>();
        }

        public MetricModel SetGaMetrics(List<GAModel> data, string isRegistered)
        {
            return new MetricModel();
        }
    }
}
