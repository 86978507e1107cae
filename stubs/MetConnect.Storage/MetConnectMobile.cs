// Stand-in for the MetConnect mobile library of the runtime program (not part of this
// repository): check-out and check-in of a mobile workstation against the MetConnect server.
// Without a server session (see MetConnectStorage) neither can be done, and both report failure.
namespace Metcal.Mobile
{
    public static class MetConnectMobile
    {
        public static bool CheckOut(MetConnect.Storage.MetConnectStorage db) => false;

        public static bool CheckIn(MetConnect.Storage.MetConnectStorage db) => false;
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
