/*
 * Holds one result row as settable properties with no behaviour: file ids and names, byte type and
 * state codes with their text, a size, and optional differential values.
 */
namespace MetConnectService
{
    using System;
    
    public partial class splt_GetDatabaseInfo2_Result
    {
        public int file_id { get; set; }
        public Nullable<System.Guid> file_guid { get; set; }
        public byte type { get; set; }
        public string type_desc { get; set; }
        public int data_space_id { get; set; }
        public string name { get; set; }
        public string physical_name { get; set; }
        /// <summary>
        /// The size is an int whose unit the code does not state.
        /// </summary>
        public int size { get; set; }
        public Nullable<byte> state { get; set; }
        /// <summary>
        /// This decimal is nullable, so the absence of a value stays distinct from zero.
        /// </summary>
        public Nullable<decimal> differential_base_lsn { get; set; }
        public Nullable<System.Guid> differential_base_guid { get; set; }
    }
}
