using NorriDor.Business.Contracts;

namespace NorriDor.Business.BL
{
    /// <summary>
    /// The card's fuel categories as the balance service gives them, stored as the single row with Id "1".
    /// </summary>
    public class FuelCat : BusinessEntityBase
    {
        public string FuelCats { get; set; }
    }
}
