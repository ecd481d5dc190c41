using System;
using NorriDor.Business.BalanceService;

namespace NorriDor.Business.Managers
{
    public static class BalanceManager
    {
        /// <summary>
        /// Balance and the amounts are in cents. A failed call comes back with its ErrorMessage set.
        /// </summary>
        public static BalanceResponse GetBalance()
        {
            try
            {
                return Services.Prepare(new Balance(), "Balance.asmx").GetBalance();
            }
            catch (Exception ex)
            {
                return new BalanceResponse { ErrorMessage = ex.Message };
            }
        }

        /// <summary>
        /// The mobility services and fuel categories without the balance.
        /// </summary>
        public static BalanceResponse GetBalanceWithoutSaldo()
        {
            try
            {
                return Services.Prepare(new Balance(), "Balance.asmx").GetBalanceWithoutSaldo();
            }
            catch (Exception ex)
            {
                return new BalanceResponse { ErrorMessage = ex.Message };
            }
        }

        public static PinRequestResponse GetPinUrl()
        {
            try
            {
                return Services.Prepare(new Balance(), "Balance.asmx").GetPinUrl();
            }
            catch (Exception ex)
            {
                return new PinRequestResponse { ErrorMessage = ex.Message };
            }
        }
    }
}
