/*
 * Shared strings for the usage logger: placeholder texts that must equal the literals the events
 * manager returns, the log file name, the timestamp format, and sender names never logged.
 */
namespace Selmetra.Calibration.Metcal.Helpers {
   internal static class miscConstants {
      public const string NO_PARENT = "<no parent>";
      public const string NO_SELECTED_ITEMS = "<no selected items>";
      public const string NO_ITEM_NAME = "<no item name>";
      public const string DEFAULT_LOG_FILENAME = "MCRuntime_UsageInfo.log";
      /// <summary>
      /// MM is the month, mm the minutes, and HH a 24-hour hour.
      /// </summary>
      public const string DATE_TIME_FORMAT = "MM/dd/yyyy HH:mm:ss";

      public const string DONT_LOG__EXPANDER = "Expander";
      public const string DONT_LOG__HEAD_INFO = "SustainedItemsCollection";
      public const string DONT_LOG__PROC_INFO = "ProcedureInfoCollection";
   }
}
