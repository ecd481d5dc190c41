namespace NorriDor.Business.Core
{
    /// <summary>
    /// Partner categories as the nearby service knows them.
    /// </summary>
    public enum PartnerCategory
    {
        Fuelstation = 1,
        Parking = 2,
        Gasstation = 7,
        Nightshop = 8,
        Truckershop = 9
    }
}
