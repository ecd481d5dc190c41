/*
 * Holds a geographic point as a longitude and latitude pair of doubles on the shared business
 * entity base.
 */
using NorriDor.Business.Contracts;

namespace NorriDor.Business.BL
{
    public class CustomLocation : BusinessEntityBase
    {
        public CustomLocation ()
        {
            
        }
        public double Lon { get; set; }
        public double Lat { get; set; }
    }
}
