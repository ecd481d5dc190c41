/*
 * Calls the account web service to log in, register the device and update the mileage. Each call
 * uses a fresh proxy that Services.Prepare points at Account.asmx and fills with the app's current
 * cookies. Any exception from the call becomes a response of the same type, so callers check
 * ErrorMessage instead of catching.
 */
using System;
using NorriDor.Business.AccountService;

namespace NorriDor.Business.Managers
{
    public static class AccountManager
    {
        /// <summary>
        /// A failed call comes back as a response with its ErrorMessage set.
        /// </summary>
        public static LoginResponse Login(string username, string password)
        {
            try
            {
                // A new proxy per call picks up the cookies as they are at that moment, including
                // any set since an earlier call.
                return Services.Prepare(new Account(), "Account.asmx").LoginUser(username, password);
            }
            catch (Exception ex)
            {
                // Only ErrorMessage is set on this response, so callers must not rely on its other
                // fields after a failure.
                return new LoginResponse { ErrorMessage = ex.Message };
            }
        }

        public static RegisterDeviceResponse RegisterDevice(string userToken, string deviceId, DeviceType deviceType, AppIdentifier appIdentifier)
        {
            try
            {
                return Services.Prepare(new Account(), "Account.asmx").RegisterDevice(userToken, deviceId, deviceType, appIdentifier);
            }
            catch (Exception ex)
            {
                return new RegisterDeviceResponse { ErrorMessage = ex.Message };
            }
        }

        public static UpdateMileageResponse MileageUpdate(string userToken, string transactionCode, string mileage)
        {
            try
            {
                return Services.Prepare(new Account(), "Account.asmx").UpdateMileage(userToken, transactionCode, mileage);
            }
            catch (Exception ex)
            {
                return new UpdateMileageResponse { ErrorMessage = ex.Message };
            }
        }
    }
}
