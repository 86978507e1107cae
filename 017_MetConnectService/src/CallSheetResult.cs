/*
 * Holds one result row under a call sheet: its own key, a required call sheet key, optional
 * procedure, technician and facility keys, timing and status text, integer flags, and add and
 * update audit stamps. It also holds navigation properties to related extension rows, points,
 * standard links and single related objects. The constructor fills the three collections so they
 * start empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace MetConnectService
{
    /// <summary>
    /// DataServiceKey names nCallSheetResultUID as the key WCF Data Services uses to address an
    /// instance, so renaming that property without changing the attribute string breaks the link
    /// between them.
    /// </summary>
    [System.Data.Services.Common.DataServiceKey("nCallSheetResultUID")]
    public class CallSheetResult
    {
        public CallSheetResult()
        {
            // Each collection is a HashSet; the shown element classes do not override Equals, so
            // adding the same instance twice keeps a single entry.
            this.CallSheetResultExes = new HashSet<CallSheetResultEx>();
            this.Points = new HashSet<Point>();
            this.CallSheetResultStandardLinks = new HashSet<CallSheetResultStandardLink>();
        }

        public System.Guid nCallSheetResultUID { get; set; }
        public System.Guid nCallSheetUID { get; set; }
        public Nullable<System.Guid> nProcedureUID { get; set; }
        public Nullable<System.Guid> nTechnicianUID { get; set; }
        public Nullable<System.Guid> nRunAtFacilityUID { get; set; }
        /// <summary>
        /// This is a decimal rather than an int, so an ordinal such as 2.5 can sit between 2 and 3.
        /// </summary>
        public decimal nCallSheetResultOrdinal { get; set; }
        public string cWorkstationName { get; set; }
        public string cDescription { get; set; }
        public string cStatus { get; set; }
        public string cDataOrigin { get; set; }
        public string cCallSheetResultType { get; set; }
        public Nullable<System.DateTime> tStartTime { get; set; }
        public Nullable<System.DateTime> tEndTime { get; set; }
        public string mNotes { get; set; }
        public int lRun { get; set; }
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
        public Nullable<System.Guid> nAttTemplateUID { get; set; }

        public virtual ICollection<CallSheetResultEx> CallSheetResultExes { get; set; }
        public virtual CallSheet CallSheet { get; set; }
        public virtual Facility Facility { get; set; }
        public virtual Procedure Procedure { get; set; }
        public virtual User User { get; set; }
        public virtual ICollection<Point> Points { get; set; }
        public virtual File File { get; set; }
        public virtual ICollection<CallSheetResultStandardLink> CallSheetResultStandardLinks { get; set; }
    }
}
