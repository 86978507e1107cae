/*
 * Holds one result row as settable properties with no behaviour: a required key, a point
 * reference, fourteen numbered strings and the shared status and audit block.
 */
namespace MetConnectService
{
    using System;
    
    public partial class spl_Mobile_PointExStrings_GetAllUpdated_Result
    {
        public System.Guid nPointExStringUID { get; set; }
        public System.Guid nPointUID { get; set; }
        /// <summary>
        /// Each string can be null or empty independently, and C# imposes no length limit, so any
        /// bound exists only where the row is stored.
        /// </summary>
        public string cField001 { get; set; }
        public string cField002 { get; set; }
        public string cField003 { get; set; }
        public string cField004 { get; set; }
        public string cField005 { get; set; }
        public string cField006 { get; set; }
        public string cField007 { get; set; }
        public string cField008 { get; set; }
        /// <summary>
        /// The suffixes run from 001 to 014 without gaps, but there is no array form, so code must
        /// name each property.
        /// </summary>
        public string cField009 { get; set; }
        public string cField010 { get; set; }
        public string cField011 { get; set; }
        public string cField012 { get; set; }
        public string cField013 { get; set; }
        /// <summary>
        /// cField014 is the last string; there is no slot past it on this type.
        /// </summary>
        public string cField014 { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        public System.Guid nAddFacilityUID { get; set; }
        public System.Guid nAddUserUID { get; set; }
        public Nullable<System.Guid> nImportUID { get; set; }
        public System.DateTime tAddTime { get; set; }
        public System.Guid nUpdateUserUID { get; set; }
        public System.Guid nUpdateFacilityUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        public System.DateTime tMobileTime { get; set; }
    }
}
