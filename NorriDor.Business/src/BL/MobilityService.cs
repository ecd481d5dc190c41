using NorriDor.Business.Contracts;

namespace NorriDor.Business.BL
{
    /// <summary>
    /// A cached mobility service of the card; Amount is in cents.
    /// </summary>
    public class MobilityService : BusinessEntityBase
    {
        public string Name { get; set; }
        public decimal Amount { get; set; }
        public bool ShowInNearby { get; set; }
        public string Key { get; set; }
    }
}
