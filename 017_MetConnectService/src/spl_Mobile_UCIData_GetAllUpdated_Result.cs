/*
 * Holds one row of four strings under the key nUCIDataUID, which the security group field-link
 * result also carries, plus the shared record-keeping properties. The strings are cModel, cField,
 * cProperty and cValue, and nothing here parses or checks them.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MetConnectService
{
    public class spl_Mobile_UCIData_GetAllUpdated_Result
    {
        public System.Guid nUCIDataUID { get; set; }
        /// <summary>
        /// All four strings are reference types, so an unset entry reads as null and code reading
        /// cValue must allow for that.
        /// </summary>
        public string cModel { get; set; }
        public string cField { get; set; }
        public string cProperty { get; set; }
        public string cValue { get; set; }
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
