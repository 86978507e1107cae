/*
 * Holds one package-history row as plain properties, plus its Server navigation.
 */
using System;

namespace MetConnectService
{
    /// <summary>
    /// One package exported from or imported into a server, keyed by nPackageHistoryUID.
    /// </summary>
    public partial class PackageHistory
    {
        public System.Guid nPackageHistoryUID { get; set; }
        /// <summary>
        /// This is required and holds the key of the Server navigation below.
        /// </summary>
        public System.Guid nServerUID { get; set; }
        /// <summary>
        /// The workstation is optional, unlike the server.
        /// </summary>
        public Nullable<System.Guid> nWorkstationUID { get; set; }
        public Nullable<int> nPackageNumber { get; set; }
        public string cSourceName { get; set; }
        /// <summary>
        /// As a byte, nPackageType can only hold values from 0 to 255.
        /// </summary>
        public byte nPackageType { get; set; }
        /// <summary>
        /// Export and import dates are separately nullable, so a row may carry one, both or
        /// neither.
        /// </summary>
        public Nullable<System.DateTime> tExportDate { get; set; }
        public Nullable<System.DateTime> tImportDate { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        public System.Guid nAddFacilityUID { get; set; }
        public System.Guid nAddUserUID { get; set; }
        public Nullable<System.Guid> nImportUID { get; set; }
        /// <summary>
        /// Non-nullable DateTime properties like this read DateTime.MinValue until they are set.
        /// </summary>
        public System.DateTime tAddTime { get; set; }
        public System.Guid nUpdateUserUID { get; set; }
        public System.Guid nUpdateFacilityUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        public System.DateTime tMobileTime { get; set; }

        public virtual Server Server { get; set; }
    }
}
