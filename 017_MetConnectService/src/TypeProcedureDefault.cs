/*
 * Holds default settings that pair a type id with a procedure id, such as times, prices, interval
 * text and audit fields, plus links to call sheets, a file and a procedure. The constructor fills
 * the call-sheet collection so it starts empty rather than null, while the file and procedure
 * links start null until something sets them.
 */
namespace MetConnectService
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// Names nTypeProcedureDefaultUID as the key WCF Data Services uses to identify an instance, so
    /// renaming that property means changing this string too.
    /// </summary>
    [System.Data.Services.Common.DataServiceKey("nTypeProcedureDefaultUID")]
    public class TypeProcedureDefault
    {
        public TypeProcedureDefault()
        {
            this.CallSheets = new HashSet<CallSheet>();
        }
    
        public System.Guid nTypeProcedureDefaultUID { get; set; }
        public System.Guid nTypeUID { get; set; }
        public System.Guid nProcedureUID { get; set; }
        public Nullable<System.Guid> nAttTemplateUID { get; set; }
        public Nullable<decimal> nStandardTime { get; set; }
        public Nullable<decimal> nCalculatedTime { get; set; }
        public Nullable<decimal> nPopulationCount { get; set; }
        public Nullable<decimal> nStandardPrice { get; set; }
        /// <summary>
        /// Unlike the nullable time and price values above, this fee is a plain decimal, so an
        /// instance that never sets it reads 0 rather than null.
        /// </summary>
        public decimal nISOCertFee { get; set; }
        public string cInterval { get; set; }
        public string cIntervalUOM { get; set; }
        public string cMaintenanceType { get; set; }
        public string cStandardTimeType { get; set; }
        public string cCertFormat { get; set; }
        public Nullable<int> nOrder { get; set; }
        public Nullable<System.DateTime> tSampleDate { get; set; }
        public Nullable<System.DateTime> tSampleUpdate { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        public System.Guid nAddFacilityUID { get; set; }
        public System.Guid nAddUserUID { get; set; }
        public System.DateTime tAddTime { get; set; }
        public System.Guid nUpdateFacilityUID { get; set; }
        public System.Guid nUpdateUserUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        public System.DateTime tMobileTime { get; set; }
        public Nullable<System.DateTime> tSystemUpdateTime { get; set; }
        public Nullable<System.Guid> nImportUID { get; set; }
    
        public virtual ICollection<CallSheet> CallSheets { get; set; }
        public virtual File File { get; set; }
        public virtual Procedure Procedure { get; set; }
    }
}
