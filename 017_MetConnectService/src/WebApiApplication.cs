/*
 * Starts the web application by writing a startup banner with version, verbosity and retention
 * days. It then registers MVC areas, MVC routes and the Web API configuration. Two static timers
 * follow: one reloads logger settings every 60 seconds and one runs stale license cleanup every
 * minute. Application_End flushes the log, then stops, closes and disposes both timers.
 */
using System;
using System.Reflection;
using System.Timers;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;
using MetConnectService.App_Start;
using MetConnectService.Helpers;
using Selmetra.Calibration.Logger;

namespace MetConnectService
{
    public class WebApiApplication : HttpApplication
    {
        // How often (in minutes) will we remove stale licenses?
        private const int STALE_LICENSE_CHECK_INTERVAL_MINS = 1;
        private const int LOGGER_SETTING_INTERVAL_SECONDS = 60;

        /// <summary>
        /// Static so Application_End can reach the same timers that Application_Start created.
        /// </summary>
        private static Timer logTimer;
        private static Timer releaseLicenseTimer;
        protected void Application_Start()
        {
            McsLogger.Log("*********************************", LogMessageVerbosity.Normal);
            McsLogger.Log("MET/CONNECT Service Startup", LogMessageVerbosity.Normal);
            McsLogger.Log($"MET/CONNECT Service Version: {Assembly.GetExecutingAssembly().GetName().Version}", LogMessageVerbosity.Normal);
            // Verbosity and MaxDays already reflect settings here, since the first McsLogger call
            // ran its static constructor.
            McsLogger.Log($"  Verbosity: {McsLogger.Verbosity}", LogMessageVerbosity.Normal);
            McsLogger.Log($"  MaxDays: {McsLogger.MaximumDays}", LogMessageVerbosity.Normal);
            McsLogger.Log("*********************************", LogMessageVerbosity.Normal);

            AreaRegistration.RegisterAllAreas();
            MvcRouteConfig.RegisterRoutes(RouteTable.Routes);
            GlobalConfiguration.Configure(WebApiConfig.Register);

            logTimer = new Timer(LOGGER_SETTING_INTERVAL_SECONDS * 1000);
            logTimer.Elapsed += (sender, e) => McsLogger.UpdateSettings();
            logTimer.Start();

            // Elapsed fires on a thread-pool thread, so cleanup runs with no HttpContext, and one
            // run can overlap the next if it takes longer than a minute.
            releaseLicenseTimer = new Timer(TimeSpan.FromMinutes(STALE_LICENSE_CHECK_INTERVAL_MINS).TotalMilliseconds);
            releaseLicenseTimer.Elapsed += (sender, e) => LicenseCleanup.CheckStaleLicenses();
            releaseLicenseTimer.Start();
        }

        protected void Application_End()
        {
            // Flushed before the timers are torn down.
            McsLogger.Flush();

            logTimer.Stop();
            logTimer.Close();
            logTimer.Dispose();

            releaseLicenseTimer.Stop();
            releaseLicenseTimer.Close();
            releaseLicenseTimer.Dispose();
        }
    }
}
