/*
 * Holds one result row as settable properties with no behaviour: name and id values, an owner byte
 * array, a creation time, level and access codes, and a Guid.
 */
namespace MetConnectService
{
    using System;
    
    public partial class splt_GetDatabaseInfo1_Result
    {
        public string name { get; set; }
        public int database_id { get; set; }
        public Nullable<int> source_database_id { get; set; }
        /// <summary>
        /// A byte array is a reference, so setting this property stores the caller's array, not a
        /// copy, and it may be null.
        /// </summary>
        public byte[] owner_sid { get; set; }
        public System.DateTime create_date { get; set; }
        public byte compatibility_level { get; set; }
        public string collation_name { get; set; }
        public System.Guid service_broker_guid { get; set; }
        public Nullable<byte> user_access { get; set; }
        public string user_access_desc { get; set; }
    }
}
