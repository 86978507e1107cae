using System;
using System.Linq;
using Newtonsoft.Json;
using Selmetra.Calibration.Logger;
using MetConnectService.Helpers;

namespace MetConnectService
{
    /// <summary>
    /// Deletes license detail rows that have not been updated within a set number of minutes.
    /// </summary>
    public static class LicenseCleanup
    {
        private const int STALE_LICENSE_DEFAULT_MAX_AGE = 30;  // How old do licenses need to be to be removed?
        private const int STALE_LICENSE_MIN_AGE = 15;  // What is the minimum length we can do a license relinquishment?
        private const int STALE_LICENSE_MAX_AGE = 120;  // What is the maximum length we can do a license relinquishment?

        /// <summary>
        /// Called once a minute by the application timer. Any exception is logged, never thrown.
        /// </summary>
        public static void CheckStaleLicenses()
        {
            McsLogger.Log(nameof(CheckStaleLicenses), LogMessageVerbosity.Debug);

            //Grab the stale license check time via the settings - making sure it's within OUR bounds
            if(!int.TryParse(SettingHelper.GetSetting("StaleLicenseMaxAgeMinutes", STALE_LICENSE_DEFAULT_MAX_AGE.ToString()), out int staleLicenseMaxAge))
            {
                // A setting that is not a number falls back to 30 minutes.
                staleLicenseMaxAge = STALE_LICENSE_DEFAULT_MAX_AGE;
            }
            // Keeps the age within 15 to 120 minutes. For example, 5 becomes 15, 500 becomes 120
            // and 45 stays 45.
            staleLicenseMaxAge = staleLicenseMaxAge < STALE_LICENSE_MIN_AGE ? STALE_LICENSE_MIN_AGE : staleLicenseMaxAge > STALE_LICENSE_MAX_AGE ? STALE_LICENSE_MAX_AGE : staleLicenseMaxAge;


            try
            {
                DateTime threshold;
                using (var uow = new metconnectEntities())
                {
                    // UTC is used, so this assumes tUpdateTime is stored as UTC.
                    threshold = DateTime.UtcNow.Subtract(TimeSpan.FromMinutes(staleLicenseMaxAge));
                    // Reserved licenses are never released, however old they are.
                    var staleLicenses = uow.LicenseDetails.Where(x => x.tUpdateTime <= threshold && x.cStatus != "LICENSE_RESERVED");

                    if (staleLicenses.Any())
                    {
                        // Any, Count and the foreach each run the query again, so the logged count
                        // can differ from the number of rows removed.
                        McsLogger.Log($"Removing {staleLicenses.Count()} stale licenses.", LogMessageVerbosity.Information);

                        foreach (var license in staleLicenses)
                        {
                            uow.LicenseDetails.Remove(license);
                        }

                        // One SaveChanges call deletes all the marked rows together.
                        uow.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                McsLogger.Log(ex);
            }
        }
    }
}
