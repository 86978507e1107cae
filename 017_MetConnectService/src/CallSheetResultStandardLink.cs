/*
 * Joins one call sheet result to one call sheet standard link. It holds two required Guid keys
 * with matching navigation properties, plus the shared flag and audit columns.
 */
using System;

namespace MetConnectService
{
    public class CallSheetResultStandardLink
    {
        public System.Guid nCallSheetResultStandardLinkUID { get; set; }
        /// <summary>
        /// Both link keys are non-nullable, so each row names both sides. Nothing here stops two
        /// rows from naming the same pair.
        /// </summary>
        public System.Guid nCallSheetResultUID { get; set; }
        public System.Guid nCallSheetStandardLinkUID { get; set; }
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

        public virtual CallSheetResult CallSheetResult { get; set; }
        public virtual CallSheetStandardLink CallSheetStandardLink { get; set; }
    }
}
