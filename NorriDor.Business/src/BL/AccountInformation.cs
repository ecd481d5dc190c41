using NorriDor.Business.Contracts;

namespace NorriDor.Business.BL
{
    /// <summary>
    /// The logged in account, stored as the single row with Id "1".
    /// </summary>
    public class AccountInformation : BusinessEntityBase
    {
        public string Token { get; set; }
        public bool IsLoggedin { get; set; }
        public bool StayLoggedIn { get; set; }
        public string Username { get; set; }
        public int Lcid { get; set; }
        public string Version { get; set; }
    }
}
