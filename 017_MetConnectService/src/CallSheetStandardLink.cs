/*
 * Describes a standard link tied to a call sheet and an asset, with two maintenance dates. It
 * collects the result-level link rows that refer to it in CallSheetResultStandardLinks, which the
 * constructor starts as an empty HashSet so callers can add without a null check.
 */
using System;
using System.Collections.Generic;

namespace MetConnectService
{
    public class CallSheetStandardLink
    {
        public CallSheetStandardLink()
        {
            this.CallSheetResultStandardLinks = new HashSet<CallSheetResultStandardLink>();
        }

        public System.Guid nCallSheetStandardLinkUID { get; set; }
        /// <summary>
        /// Unlike the result-level link, the call sheet and asset keys here are both nullable, so a
        /// row may name neither.
        /// </summary>
        public Nullable<System.Guid> nCallSheetUID { get; set; }
        public Nullable<System.Guid> nAssetUID { get; set; }
        public Nullable<System.DateTime> tMaintDate { get; set; }
        /// <summary>
        /// Both maintenance dates are nullable and are not checked against each other, so
        /// tMaintNextDate may be null or earlier than tMaintDate.
        /// </summary>
        public Nullable<System.DateTime> tMaintNextDate { get; set; }
        public Nullable<System.Guid> nLastStandardCallSheetUID { get; set; }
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

        public virtual Asset Asset { get; set; }
        public virtual CallSheet CallSheet { get; set; }
        public virtual ICollection<CallSheetResultStandardLink> CallSheetResultStandardLinks { get; set; }
    }
}
