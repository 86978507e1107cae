/*
 * Holds one record of up to sixty optional text values attached to a point, plus the same status
 * counters, audit identifiers and timestamps as the numeric record. It is a plain property bag
 * with no logic. Its link to the point is kept twice, as nPointUID and as a virtual Point
 * reference that a derived class can override, and nothing keeps the two in step.
 */
using System;

namespace MetConnectService
{
    public class PointExString
    {
        public System.Guid nPointExStringUID { get; set; }
        public System.Guid nPointUID { get; set; }
        /// <summary>
        /// First of sixty text slots, cField001 to cField060. An unset slot is null, and the class
        /// neither trims nor limits length, so an empty string and null are distinct values to any
        /// reader. Unlike the numeric slots, text slots carry no unit or format identifiers.
        /// </summary>
        public string cField001 { get; set; }
        public string cField002 { get; set; }
        public string cField003 { get; set; }
        public string cField004 { get; set; }
        public string cField005 { get; set; }
        public string cField006 { get; set; }
        public string cField007 { get; set; }
        public string cField008 { get; set; }
        public string cField009 { get; set; }
        public string cField010 { get; set; }
        public string cField011 { get; set; }
        public string cField012 { get; set; }
        public string cField013 { get; set; }
        public string cField014 { get; set; }
        public string cField015 { get; set; }
        public string cField016 { get; set; }
        public string cField017 { get; set; }
        public string cField018 { get; set; }
        public string cField019 { get; set; }
        public string cField020 { get; set; }
        public string cField021 { get; set; }
        public string cField022 { get; set; }
        public string cField023 { get; set; }
        public string cField024 { get; set; }
        public string cField025 { get; set; }
        public string cField026 { get; set; }
        public string cField027 { get; set; }
        public string cField028 { get; set; }
        public string cField029 { get; set; }
        public string cField030 { get; set; }
        public string cField031 { get; set; }
        public string cField032 { get; set; }
        public string cField033 { get; set; }
        public string cField034 { get; set; }
        public string cField035 { get; set; }
        public string cField036 { get; set; }
        public string cField037 { get; set; }
        public string cField038 { get; set; }
        public string cField039 { get; set; }
        public string cField040 { get; set; }
        public string cField041 { get; set; }
        public string cField042 { get; set; }
        public string cField043 { get; set; }
        public string cField044 { get; set; }
        public string cField045 { get; set; }
        public string cField046 { get; set; }
        public string cField047 { get; set; }
        public string cField048 { get; set; }
        public string cField049 { get; set; }
        public string cField050 { get; set; }
        public string cField051 { get; set; }
        public string cField052 { get; set; }
        public string cField053 { get; set; }
        public string cField054 { get; set; }
        public string cField055 { get; set; }
        public string cField056 { get; set; }
        public string cField057 { get; set; }
        public string cField058 { get; set; }
        public string cField059 { get; set; }
        public string cField060 { get; set; }
        /// <summary>
        /// The four status values are plain ints with no validation, so any int is accepted. They
        /// are the same four fields as in the numeric record.
        /// </summary>
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        public System.Guid nAddFacilityUID { get; set; }
        public System.Guid nAddUserUID { get; set; }
        public System.DateTime tAddTime { get; set; }
        /// <summary>
        /// The update identifiers and time are non-nullable and never filled automatically, so code
        /// that changes a text slot must set them itself.
        /// </summary>
        public System.Guid nUpdateFacilityUID { get; set; }
        public System.Guid nUpdateUserUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        public System.DateTime tMobileTime { get; set; }
        /// <summary>
        /// The only nullable time in the record; readers must check for null before using it.
        /// </summary>
        public Nullable<System.DateTime> tSystemUpdateTime { get; set; }
        public Nullable<System.Guid> nImportUID { get; set; }
    
        public virtual Point Point { get; set; }
    }
}
