/*
 * Holds one row of impression detail with TotalCnt beside it, all nullable so that any column may
 * be absent.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public class Impression_Details_Get_Result
    {
        public Nullable<int> TotalCnt { get; set; }
        public Nullable<long> SI { get; set; }
        public string ProgramName { get; set; }
        public string RegionName { get; set; }
        public string NetworkCode { get; set; }
        public Nullable<int> ImpressionCount { get; set; }
        public string SubID { get; set; }
        /// <summary>
        /// AdImpression is a byte here, so it holds only 0 to 255, unlike the int of the same name
        /// in ImpressionTemp.
        /// </summary>
        public Nullable<byte> AdImpression { get; set; }
        public Nullable<System.DateTime> ImpressionDate { get; set; }
    }
}
