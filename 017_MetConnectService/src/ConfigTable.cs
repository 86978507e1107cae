/*
 * Describes a table by name, with from-clause and where-clause text, the name of its UID column
 * and an integer scope, plus the shared flag and audit columns.
 */
using System;

namespace MetConnectService
{
    public class ConfigTable
    {
        public System.Guid nConfigTableUID { get; set; }
        public string cTableName { get; set; }
        /// <summary>
        /// The clause fields are plain strings with no validation here, so anything that reads them
        /// gets exactly the stored text.
        /// </summary>
        public string cFromClause { get; set; }
        public string cWhereClause { get; set; }
        public string cUIDColumn { get; set; }
        public int nScope { get; set; }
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
    }
}
