/*
 * Holds per-user settings as pairs of a bool switch and a string name, plus a TargetType int, with
 * no behavior or validation.
 */
namespace Partner.GarreLia.Entity
{
    public partial class UserSetting
    {
        /// <summary>
        /// Every field except the strings is a non-nullable value type. A new instance therefore
        /// starts with UserId 0, TargetType 0, every bool false and every string null.
        /// </summary>
        public short UserId { get; set; }
        public int TargetType { get; set; }
        public bool Analytic { get; set; }
        public string AnalyticName { get; set; }
        public bool Sales { get; set; }
        public string ClickSaleName { get; set; }
        public bool Inventory { get; set; }
        public string InventoryName { get; set; }
        public bool Commission { get; set; }
        public string CommissionName { get; set; }
        public bool ClientSale { get; set; }
        public string ClientSaleName { get; set; }
        public bool ViewSale { get; set; }
        public string ViewSaleName { get; set; }
    }
}
