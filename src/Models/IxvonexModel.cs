/*
 * Holds one dated row per region: an integer v_clicks count and three decimal values, v_ctr, u_ctr
 * and ctr_daily.
 */
using System;

namespace Partner.GarreLia.Models
{
    public class IxvonexModel
    {
        public DateTime date { get; set; }
        public int v_clicks { get; set; }
        public string region { get; set; }
        public decimal v_ctr { get; set; }
        public decimal u_ctr { get; set; }
        public decimal ctr_daily { get; set; }
        
    }
}
