/*
 * Holds one procedure row as plain properties with no logic: a key, an optional category, name,
 * type and revision strings, two optional dates, and the record-keeping block shared by the other
 * result classes in this namespace.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MetConnectService
{
    public class spl_Mobile_Procedures_GetAllUpdated_Result
    {
        public System.Guid nProcedureUID { get; set; }
        public Nullable<System.Guid> nCategoryUID { get; set; }
        public string cProcedureName { get; set; }
        public string cProcedureType { get; set; }
        public string cRevision { get; set; }
        /// <summary>
        /// Both procedure dates are nullable and read as null when unset, whereas the non-nullable
        /// tAddTime, tUpdateTime and tMobileTime read as DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> tProcedureDate { get; set; }
        public Nullable<System.DateTime> tRevisionDate { get; set; }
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
