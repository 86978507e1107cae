/*
 * Holds the settings of one server entry. These cover its number and name, status, export action
 * and location with login details, reference number, scheduling times, contact details and product
 * codes, plus the shared status and audit fields. The constructor sets PackageHistory to an empty
 * HashSet so history entries can be added straight away. The class has no methods beyond the
 * constructor, so nothing in it keeps nInterval, tLastProcessed and tNextScheduled consistent with
 * each other.
 */
using System;
using System.Collections.Generic;

namespace MetConnectService {

    public class Server {
        public Server() {
            this.PackageHistory = new HashSet<PackageHistory>();
        }

        public Guid nServerUID { get; set; }
        /// <summary>
        /// nServerNumber is a decimal, not an int, so it can hold fractional values; the class sets
        /// no range for it.
        /// </summary>
        public decimal nServerNumber { get; set; }
        public string cServerName { get; set; }
        public string cStatus { get; set; }
        public string cExportAction { get; set; }
        public string cExportLocation { get; set; }
        public string cExportUserName { get; set; }
        public string cExportPassword { get; set; }
        public string cReferenceNumber { get; set; }
        /// <summary>
        /// nInterval, tLastProcessed and tNextScheduled are all nullable, and the class records no
        /// unit for nInterval.
        /// </summary>
        public int? nInterval { get; set; }
        public DateTime? tLastProcessed { get; set; }
        public DateTime? tNextScheduled { get; set; }
        public string mNotes { get; set; }
        /// <summary>
        /// mProductCodes is a single string; any list written into it is not split or checked here.
        /// </summary>
        public string mProductCodes { get; set; }
        public string cCompanyName { get; set; }
        public string cContactName { get; set; }
        public string cTelephone { get; set; }
        public string cMailingAddress { get; set; }
        public string cCountry { get; set; }
        public string cZip { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        public Guid nAddFacilityUID { get; set; }
        public Guid nAddUserUID { get; set; }
        public DateTime tAddTime { get; set; }
        public Guid nUpdateFacilityUID { get; set; }
        public Guid nUpdateUserUID { get; set; }
        public DateTime tUpdateTime { get; set; }
        public DateTime tMobileTime { get; set; }
        public DateTime? tSystemUpdateTime { get; set; }
        public Guid? nImportUID { get; set; }

        public virtual ICollection<PackageHistory> PackageHistory { get; set; }
    }
}
