namespace Partner.GarreLia.Helper
{
    /// <summary>
    /// Client accounts that the dashboard treats apart.
    /// </summary>
    public enum PartnerAccount
    {
        Dravalia = 563,
        RenrilioPHP = 1127,
        MIVEVO = 570,
        Garneza = 2680,
        BraritoKSA = 12988,
        Ixvonex = 12991,
        Normeno = 13060,
        NormenoB2B = 13253
    }

    /// <summary>
    /// The page channels, as ChannelsModel.ChannelId numbers them.
    /// </summary>
    public enum ClientChannel
    {
        VPA = 1,
        Prospecting = 2,
        Pop = 3,
        Media = 4,
        Branding = 5
    }

    /// <summary>
    /// Client configuration ids of the monthly dashboard widgets.
    /// </summary>
    public enum PartnerPortlet
    {
        Trend = 5,
        Distribution = 6
    }
}
