/*
 * Carries one summary record: asset, work order, procedure and section text, result time,
 * pass/fail text, result id and prompt data.
 */
namespace MetConnectService
{
    using System;
    
    public class udf_GetWorkOrderSummaryByGroupRunId_Result
    {
        public string cAssetNumber { get; set; }
        public string cWorkOrderNumber { get; set; }
        public string cProcedureName { get; set; }
        /// <summary>
        /// The section ordinal is text, so sorting on it as text puts "10" before "2".
        /// </summary>
        public string cProcedureSectionOrdinal { get; set; }
        public Nullable<System.DateTime> tWorkOrderResultDateTime { get; set; }
        public string cWorkOrderResultSection { get; set; }
        public string cWorkOrderResultPassFail { get; set; }
        public Nullable<System.Guid> nWorkOrderResultUID { get; set; }
        public string cPromptData { get; set; }
    }
}
