/*
 * Gathers the XML element and attribute names used for run history records, along with the default
 * folder and file name where those records are kept.
 */
using System;

namespace Selmetra.Calibration.Metcal
{
    static internal class RunHistoryConstants
    {
        // element constants
        public const string ELEMENT_RUN_HISTORIES = "RunHistories";
        public const string ELEMENT_RUN_HISTORY = "RunHistory";

        // attribute constants
        public const string DATE_TIME = "DateTime";
        public const string UUT_ASSET = "UUT_Asset";
        public const string PROCEDURE = "Procedure";
        public const string TPDUID = "TpdUid";
        public const string SECTIONS_CHOSEN = "SectionsChosen";
        public const string TOTAL_SECTIONS = "TotalSections";
        public const string INSTRUMENT = "Instrument";

        // program data directory
        public const string PROGRAM_DATA_DIR = "%PROGRAMDATA%\\Selmetra";
        public const string DEFAULT_RUN_HISTORY_FILE_NAME = "RunHistory.xml";
    }
}
