using System.Collections.Generic;
using Metcal.Storage;
using MetConnectService;

namespace Metteam.Storage
{
    /// <summary>
    /// One calibration run as the storage saves it: the work order (call sheet) with its result
    /// records, the procedure that ran, and the result rows and raw readings it produced.
    /// </summary>
    public class MtsCalibration
    {
        public MtsAsset MtsAsset { get; set; }
        public CallSheet CallSheet { get; set; }
        public List<CallSheetResult> CallSheetResults { get; set; } = new List<CallSheetResult>();
        public List<CallSheetResultEx> CallSheetResultExs { get; set; } = new List<CallSheetResultEx>();

        public string ProcedureUsed { get; set; }
        public string Rev { get; set; }
        public string RevDate { get; set; }
        public string ProcPath { get; set; }
        public string TPDUid { get; set; }

        public List<Result> Results { get; set; } = new List<Result>();
        public List<ResultRaw> ResultsRaw { get; set; } = new List<ResultRaw>();
    }
}
