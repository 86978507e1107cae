// Stand-in for the MetConnect mobile library of the runtime program (not part of this
// repository): check-out and check-in of a mobile workstation through the service's Mobile API
// (017's api/Mobile/Download|Upload/{table}). Check-out marks the workstation's record checked out
// (see MetConnectStorage) and copies the tables from the MetConnect server to the local service
// (MobileSettings.LocalServiceUri); check-in copies the rows changed since the check-out back to the
// server and clears the mark. Each call carries at most BatchSize rows. Files of the shared
// directories are not copied.
using System;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Metcal.Mobile.Helpers;
using Selmetra.Calibration.Metcal.Helpers;

namespace Metcal.Mobile
{
    public static class MetConnectMobile
    {
        /// <summary>The tables the service both sends and takes.</summary>
        private static readonly string[] Tables =
        {
            "Users", "SecurityGroups", "SecurityGroupMembers", "UCIData", "SecurityGroupFieldLinks", "Units", "Procedures", "Workstations",
            "CallSheets", "CallSheetResults", "CallSheetStandardLink", "CallSheetResultStandardLink", "Labor", "PackageHistory",
            "Points", "PointReadings", "PointStatistics", "PointTolerances", "PointUncertainties", "PointExLogicals", "PointExNumerics", "PointExStrings",
        };

        /// <summary>The HTTP handler the calls go through; null for the network.</summary>
        public static HttpMessageHandler Handler { get; set; }

        /// <summary>Refused when the workstation is already checked out; a failed copy takes the mark back.</summary>
        public static bool CheckOut(MetConnect.Storage.MetConnectStorage db)
        {
            if (db == null || db.IsMobileWorkstation || !db.SetCheckedOut(true))
            {
                return false;
            }
            if (Copy(db.ServerUrl, MobileSettings.LocalServiceUri, DateTime.MinValue))
            {
                return true;
            }
            db.SetCheckedOut(false);
            return false;
        }

        /// <summary>Refused when the workstation is not checked out.</summary>
        public static bool CheckIn(MetConnect.Storage.MetConnectStorage db)
        {
            DateTime? since = db?.CheckOutTime;
            return since != null && Copy(MobileSettings.LocalServiceUri, db.ServerUrl, since.Value) && db.SetCheckedOut(false);
        }

        /// <summary>
        /// Downloads each table's rows changed since the time, oldest first, in batches, and uploads
        /// each batch; the next batch starts at the last row's update time (a batch all of one time
        /// asks for more rows instead).
        /// </summary>
        private static bool Copy(string from, string to, DateTime since)
        {
            int size = MobileSettings.BatchSize > 0 ? MobileSettings.BatchSize : 500;
            try
            {
                using (var client = Handler == null ? new HttpClient() : new HttpClient(Handler, false))
                {
                    foreach (string table in Tables)
                    {
                        DateTime start = since;
                        for (int count = size; ;)
                        {
                            var rows = JArray.Parse(client.GetStringAsync($"{Slash(from)}api/Mobile/Download/{table}?startDate={start:yyyy-MM-ddTHH:mm:ss.fffffff}&count={count}").Result);
                            if (rows.Count > 0)
                            {
                                var answer = client.PostAsync($"{Slash(to)}api/Mobile/Upload/{table}", new StringContent(rows.ToString(Formatting.None), Encoding.UTF8, "application/json")).Result;
                                if (!answer.IsSuccessStatusCode)
                                {
                                    MCLogger.Log($"Mobile upload of {table} to {to} answered {(int)answer.StatusCode}", LogVerbosity.Normal);
                                    return false;
                                }
                            }
                            if (rows.Count < count)
                            {
                                break;
                            }
                            DateTime last = (DateTime)rows.Last["tUpdateTime"];
                            if (last > start)
                            {
                                start = last;
                            }
                            else
                            {
                                count += size;
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                MCLogger.Log($"Mobile copy from {from} to {to} failed", LogVerbosity.Normal);
                MCLogger.Log(e, true);
                return false;
            }
        }

        private static string Slash(string url) => url.EndsWith("/") ? url : url + "/";
    }
}

namespace Metcal.Mobile.Helpers
{
    /// <summary>The settings check-out and check-in work with (set by the runtime before each).</summary>
    public static class MobileSettings
    {
        public static int MaxTimeDifferenceSeconds { get; set; }
        public static string LocalServiceUri { get; set; }
        public static string MetcalSharedFolder { get; set; }
        public static int BatchSize { get; set; }
        public static string SharedDirectoriesToCopy { get; set; }
        public static double MaxWarningDatabaseSizeGB { get; set; }
    }
}
