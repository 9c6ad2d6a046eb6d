namespace Partner.GarreLia.Models
{
    /// <summary>
    /// The tracking lists DashboardService.ClientData reads for a page channel.
    /// </summary>
    public enum Channel
    {
        VideoPostRoll = 1,
        Prospective = 2,
        VideoPreRoll = 3,
        Display = 4,
        VideoInRead = 5
    }
}
