/*
 * Holds one user record as a plain property bag keyed by nUserUID. It has scalar columns first,
 * then collections and a single User reference that link it to Asset, CallSheet, CallSheetResult,
 * Labor, Procedure, SecurityGroupMember and other User objects. The constructor fills every
 * collection with an empty HashSet, so code can add to or enumerate them on a new instance without
 * null checks.
 */
namespace MetConnectService
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    
    /// <summary>
    /// DataServiceKey names nUserUID as the key that WCF Data Services uses to address a single
    /// User.
    /// </summary>
    [System.Data.Services.Common.DataServiceKey("nUserUID")]
    public class User
    {
        public User()
        {
            Assets = new HashSet<Asset>();
            CallSheetResults = new HashSet<CallSheetResult>();
            CallSheets = new HashSet<CallSheet>();
            // CallSheets through CallSheets3 are four independent sets; this class never copies a
            // CallSheet from one into another.
            CallSheets1 = new HashSet<CallSheet>();
            CallSheets2 = new HashSet<CallSheet>();
            CallSheets3 = new HashSet<CallSheet>();
            Labors = new HashSet<Labor>();
            Procedures = new HashSet<Procedure>();
            SecurityGroupMembers = new HashSet<SecurityGroupMember>();
            Users1 = new HashSet<User>();
        }
    
        public System.Guid nUserUID { get; set; }
        /// <summary>
        /// Only nManagerUID, tLastLogin, tSystemUpdateTime and nImportUID can hold null; the other
        /// Guid and DateTime properties stay Guid.Empty and DateTime.MinValue until assigned.
        /// </summary>
        public Nullable<System.Guid> nManagerUID { get; set; }
        public string cFirstName { get; set; }
        public string cLastName { get; set; }
        public string cInitials { get; set; }
        public string cEmail1 { get; set; }
        public string cEmail2 { get; set; }
        public string cPhone1 { get; set; }
        public string cPhone2 { get; set; }
        public string cUsername { get; set; }
        public string cPassword { get; set; }
        public string cEmployeeNumber { get; set; }
        public string cTechStampNumber { get; set; }
        public string cPayGrade { get; set; }
        public Nullable<System.DateTime> tLastLogin { get; set; }
        public int lInspectionRate { get; set; }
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
        
        /// <summary>
        /// The navigation members are virtual, so a derived type can override them. They also have
        /// public setters, so a caller can replace a HashSet made in the constructor, even with
        /// null.
        /// </summary>
        public virtual ICollection<Asset> Assets { get; set; }
        public virtual ICollection<CallSheetResult> CallSheetResults { get; set; }
        public virtual ICollection<CallSheet> CallSheets { get; set; }
        public virtual ICollection<CallSheet> CallSheets1 { get; set; }
        public virtual ICollection<CallSheet> CallSheets2 { get; set; }
        public virtual ICollection<CallSheet> CallSheets3 { get; set; }
        public virtual ICollection<Labor> Labors { get; set; }
        public virtual ICollection<Procedure> Procedures { get; set; }
        public virtual ICollection<SecurityGroupMember> SecurityGroupMembers { get; set; }
        public virtual ICollection<User> Users1 { get; set; }
        public virtual User User1 { get; set; }
    }
}
