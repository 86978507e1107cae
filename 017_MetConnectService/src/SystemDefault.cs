/*
 * Carries one record of authority, property and value text along with ordering, flag and audit
 * fields, as plain settable properties with no behavior of its own. Nothing here validates or
 * links the values, so whatever fills an instance decides what they mean.
 */
namespace MetConnectService
{
    using System;
    
    public class SystemDefault
    {
        public System.Guid nSystemDefaultUID { get; set; }
        public string cAuthority { get; set; }
        public string cProperty { get; set; }
        public string cValue { get; set; }
        public int nOrder { get; set; }
        public string cAction { get; set; }
        public string cGraphic { get; set; }
        public string mNotes { get; set; }
        /// <summary>
        /// The l-prefixed members are int, not bool, so any integer is accepted and nothing here
        /// limits them to two states.
        /// </summary>
        public int lLocal { get; set; }
        public int lSystemic { get; set; }
        public int lWarehouse { get; set; }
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
