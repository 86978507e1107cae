/*
 * Holds one row of a work-order summary: the asset and work order it belongs to, a procedure
 * section, and that section's result time, section text and pass/fail text.
 */
namespace MetConnectService
{
    using System;
    
    public class GetWorkOrderSummary_Result
    {
        public string cResultGroupId { get; set; }
        public System.Guid nAssetUID { get; set; }
        public System.Guid nWorkOrderUID { get; set; }
        public string cAssetNumber { get; set; }
        public string cWorkOrderNumber { get; set; }
        public string cProcedureName { get; set; }
        public string cProcedureSectionOrdinal { get; set; }
        /// <summary>
        /// The result time, result UID and lLaunchedFromCalStudio are nullable, so readers must
        /// handle rows where they are absent.
        /// </summary>
        public Nullable<System.DateTime> tWorkOrderResultDateTime { get; set; }
        public string cWorkOrderResultSection { get; set; }
        public string cWorkOrderResultPassFail { get; set; }
        public Nullable<System.Guid> nWorkOrderResultUID { get; set; }
        public Nullable<int> lLaunchedFromCalStudio { get; set; }
    }
}
