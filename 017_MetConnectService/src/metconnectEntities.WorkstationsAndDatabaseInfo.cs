namespace MetConnectService
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public partial class metconnectEntities : DbContext
    {
        public virtual int spl_Mobile_Users_Update(Nullable<System.Guid> nUserUID, string cFirstName, string cLastName, string cInitials, string cUsername, string cPassword, Nullable<System.DateTime> tLastLogin, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            var nUserUIDParameter = nUserUID.HasValue ?
                new ObjectParameter("nUserUID", nUserUID) :
                new ObjectParameter("nUserUID", typeof(System.Guid));
    
            var cFirstNameParameter = cFirstName != null ?
                new ObjectParameter("cFirstName", cFirstName) :
                new ObjectParameter("cFirstName", typeof(string));
    
            var cLastNameParameter = cLastName != null ?
                new ObjectParameter("cLastName", cLastName) :
                new ObjectParameter("cLastName", typeof(string));
    
            var cInitialsParameter = cInitials != null ?
                new ObjectParameter("cInitials", cInitials) :
                new ObjectParameter("cInitials", typeof(string));
    
            var cUsernameParameter = cUsername != null ?
                new ObjectParameter("cUsername", cUsername) :
                new ObjectParameter("cUsername", typeof(string));
    
            var cPasswordParameter = cPassword != null ?
                new ObjectParameter("cPassword", cPassword) :
                new ObjectParameter("cPassword", typeof(string));
    
            var tLastLoginParameter = tLastLogin.HasValue ?
                new ObjectParameter("tLastLogin", tLastLogin) :
                new ObjectParameter("tLastLogin", typeof(System.DateTime));
    
            var lActiveParameter = lActive.HasValue ?
                new ObjectParameter("lActive", lActive) :
                new ObjectParameter("lActive", typeof(int));
    
            var lDeletedParameter = lDeleted.HasValue ?
                new ObjectParameter("lDeleted", lDeleted) :
                new ObjectParameter("lDeleted", typeof(int));
    
            var lApprovedParameter = lApproved.HasValue ?
                new ObjectParameter("lApproved", lApproved) :
                new ObjectParameter("lApproved", typeof(int));
    
            var lAddedParameter = lAdded.HasValue ?
                new ObjectParameter("lAdded", lAdded) :
                new ObjectParameter("lAdded", typeof(int));
    
            var nAddFacilityUIDParameter = nAddFacilityUID.HasValue ?
                new ObjectParameter("nAddFacilityUID", nAddFacilityUID) :
                new ObjectParameter("nAddFacilityUID", typeof(System.Guid));
    
            var nAddUserUIDParameter = nAddUserUID.HasValue ?
                new ObjectParameter("nAddUserUID", nAddUserUID) :
                new ObjectParameter("nAddUserUID", typeof(System.Guid));
    
            var tAddTimeParameter = tAddTime.HasValue ?
                new ObjectParameter("tAddTime", tAddTime) :
                new ObjectParameter("tAddTime", typeof(System.DateTime));
    
            var nUpdateFacilityUIDParameter = nUpdateFacilityUID.HasValue ?
                new ObjectParameter("nUpdateFacilityUID", nUpdateFacilityUID) :
                new ObjectParameter("nUpdateFacilityUID", typeof(System.Guid));
    
            var nUpdateUserUIDParameter = nUpdateUserUID.HasValue ?
                new ObjectParameter("nUpdateUserUID", nUpdateUserUID) :
                new ObjectParameter("nUpdateUserUID", typeof(System.Guid));
    
            var tUpdateTimeParameter = tUpdateTime.HasValue ?
                new ObjectParameter("tUpdateTime", tUpdateTime) :
                new ObjectParameter("tUpdateTime", typeof(System.DateTime));
    
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_Users_Update", nUserUIDParameter, cFirstNameParameter, cLastNameParameter, cInitialsParameter, cUsernameParameter, cPasswordParameter, tLastLoginParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        public virtual ObjectResult<Nullable<System.Guid>> spl_Mobile_Workstations_GetAllUIDs()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("spl_Mobile_Workstations_GetAllUIDs");
        }
    
        public virtual ObjectResult<spl_Mobile_Workstations_GetAllUpdated_Result> spl_Mobile_Workstations_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_Workstations_GetAllUpdated_Result>("spl_Mobile_Workstations_GetAllUpdated", startDateParameter, countParameter);
        }
    
        public virtual int spl_Mobile_Workstations_Insert(Nullable<System.Guid> nWorkstationUID, string cWorkstationName, string cWorkstationId, string cUserName, string cMobileId, string cRemoteServer, string cMode, Nullable<System.DateTime> tLoginDate, Nullable<System.DateTime> tLastLogin, Nullable<System.DateTime> tMobileLoginDate, Nullable<System.DateTime> tCheckoutDate, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            var nWorkstationUIDParameter = nWorkstationUID.HasValue ?
                new ObjectParameter("nWorkstationUID", nWorkstationUID) :
                new ObjectParameter("nWorkstationUID", typeof(System.Guid));
    
            var cWorkstationNameParameter = cWorkstationName != null ?
                new ObjectParameter("cWorkstationName", cWorkstationName) :
                new ObjectParameter("cWorkstationName", typeof(string));
    
            var cWorkstationIdParameter = cWorkstationId != null ?
                new ObjectParameter("cWorkstationId", cWorkstationId) :
                new ObjectParameter("cWorkstationId", typeof(string));
    
            var cUserNameParameter = cUserName != null ?
                new ObjectParameter("cUserName", cUserName) :
                new ObjectParameter("cUserName", typeof(string));
    
            var cMobileIdParameter = cMobileId != null ?
                new ObjectParameter("cMobileId", cMobileId) :
                new ObjectParameter("cMobileId", typeof(string));
    
            var cRemoteServerParameter = cRemoteServer != null ?
                new ObjectParameter("cRemoteServer", cRemoteServer) :
                new ObjectParameter("cRemoteServer", typeof(string));
    
            var cModeParameter = cMode != null ?
                new ObjectParameter("cMode", cMode) :
                new ObjectParameter("cMode", typeof(string));
    
            var tLoginDateParameter = tLoginDate.HasValue ?
                new ObjectParameter("tLoginDate", tLoginDate) :
                new ObjectParameter("tLoginDate", typeof(System.DateTime));
    
            var tLastLoginParameter = tLastLogin.HasValue ?
                new ObjectParameter("tLastLogin", tLastLogin) :
                new ObjectParameter("tLastLogin", typeof(System.DateTime));
    
            var tMobileLoginDateParameter = tMobileLoginDate.HasValue ?
                new ObjectParameter("tMobileLoginDate", tMobileLoginDate) :
                new ObjectParameter("tMobileLoginDate", typeof(System.DateTime));
    
            var tCheckoutDateParameter = tCheckoutDate.HasValue ?
                new ObjectParameter("tCheckoutDate", tCheckoutDate) :
                new ObjectParameter("tCheckoutDate", typeof(System.DateTime));
    
            var lActiveParameter = lActive.HasValue ?
                new ObjectParameter("lActive", lActive) :
                new ObjectParameter("lActive", typeof(int));
    
            var lDeletedParameter = lDeleted.HasValue ?
                new ObjectParameter("lDeleted", lDeleted) :
                new ObjectParameter("lDeleted", typeof(int));
    
            var lApprovedParameter = lApproved.HasValue ?
                new ObjectParameter("lApproved", lApproved) :
                new ObjectParameter("lApproved", typeof(int));
    
            var lAddedParameter = lAdded.HasValue ?
                new ObjectParameter("lAdded", lAdded) :
                new ObjectParameter("lAdded", typeof(int));
    
            var nAddFacilityUIDParameter = nAddFacilityUID.HasValue ?
                new ObjectParameter("nAddFacilityUID", nAddFacilityUID) :
                new ObjectParameter("nAddFacilityUID", typeof(System.Guid));
    
            var nAddUserUIDParameter = nAddUserUID.HasValue ?
                new ObjectParameter("nAddUserUID", nAddUserUID) :
                new ObjectParameter("nAddUserUID", typeof(System.Guid));
    
            var tAddTimeParameter = tAddTime.HasValue ?
                new ObjectParameter("tAddTime", tAddTime) :
                new ObjectParameter("tAddTime", typeof(System.DateTime));
    
            var nUpdateFacilityUIDParameter = nUpdateFacilityUID.HasValue ?
                new ObjectParameter("nUpdateFacilityUID", nUpdateFacilityUID) :
                new ObjectParameter("nUpdateFacilityUID", typeof(System.Guid));
    
            var nUpdateUserUIDParameter = nUpdateUserUID.HasValue ?
                new ObjectParameter("nUpdateUserUID", nUpdateUserUID) :
                new ObjectParameter("nUpdateUserUID", typeof(System.Guid));
    
            var tUpdateTimeParameter = tUpdateTime.HasValue ?
                new ObjectParameter("tUpdateTime", tUpdateTime) :
                new ObjectParameter("tUpdateTime", typeof(System.DateTime));
    
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_Workstations_Insert", nWorkstationUIDParameter, cWorkstationNameParameter, cWorkstationIdParameter, cUserNameParameter, cMobileIdParameter, cRemoteServerParameter, cModeParameter, tLoginDateParameter, tLastLoginParameter, tMobileLoginDateParameter, tCheckoutDateParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        public virtual int spl_Mobile_Workstations_Update(Nullable<System.Guid> nWorkstationUID, string cWorkstationName, string cWorkstationId, string cUserName, string cMobileId, string cRemoteServer, string cMode, Nullable<System.DateTime> tLoginDate, Nullable<System.DateTime> tLastLogin, Nullable<System.DateTime> tMobileLoginDate, Nullable<System.DateTime> tCheckoutDate, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            var nWorkstationUIDParameter = nWorkstationUID.HasValue ?
                new ObjectParameter("nWorkstationUID", nWorkstationUID) :
                new ObjectParameter("nWorkstationUID", typeof(System.Guid));
    
            var cWorkstationNameParameter = cWorkstationName != null ?
                new ObjectParameter("cWorkstationName", cWorkstationName) :
                new ObjectParameter("cWorkstationName", typeof(string));
    
            var cWorkstationIdParameter = cWorkstationId != null ?
                new ObjectParameter("cWorkstationId", cWorkstationId) :
                new ObjectParameter("cWorkstationId", typeof(string));
    
            var cUserNameParameter = cUserName != null ?
                new ObjectParameter("cUserName", cUserName) :
                new ObjectParameter("cUserName", typeof(string));
    
            var cMobileIdParameter = cMobileId != null ?
                new ObjectParameter("cMobileId", cMobileId) :
                new ObjectParameter("cMobileId", typeof(string));
    
            var cRemoteServerParameter = cRemoteServer != null ?
                new ObjectParameter("cRemoteServer", cRemoteServer) :
                new ObjectParameter("cRemoteServer", typeof(string));
    
            var cModeParameter = cMode != null ?
                new ObjectParameter("cMode", cMode) :
                new ObjectParameter("cMode", typeof(string));
    
            var tLoginDateParameter = tLoginDate.HasValue ?
                new ObjectParameter("tLoginDate", tLoginDate) :
                new ObjectParameter("tLoginDate", typeof(System.DateTime));
    
            var tLastLoginParameter = tLastLogin.HasValue ?
                new ObjectParameter("tLastLogin", tLastLogin) :
                new ObjectParameter("tLastLogin", typeof(System.DateTime));
    
            var tMobileLoginDateParameter = tMobileLoginDate.HasValue ?
                new ObjectParameter("tMobileLoginDate", tMobileLoginDate) :
                new ObjectParameter("tMobileLoginDate", typeof(System.DateTime));
    
            var tCheckoutDateParameter = tCheckoutDate.HasValue ?
                new ObjectParameter("tCheckoutDate", tCheckoutDate) :
                new ObjectParameter("tCheckoutDate", typeof(System.DateTime));
    
            var lActiveParameter = lActive.HasValue ?
                new ObjectParameter("lActive", lActive) :
                new ObjectParameter("lActive", typeof(int));
    
            var lDeletedParameter = lDeleted.HasValue ?
                new ObjectParameter("lDeleted", lDeleted) :
                new ObjectParameter("lDeleted", typeof(int));
    
            var lApprovedParameter = lApproved.HasValue ?
                new ObjectParameter("lApproved", lApproved) :
                new ObjectParameter("lApproved", typeof(int));
    
            var lAddedParameter = lAdded.HasValue ?
                new ObjectParameter("lAdded", lAdded) :
                new ObjectParameter("lAdded", typeof(int));
    
            var nAddFacilityUIDParameter = nAddFacilityUID.HasValue ?
                new ObjectParameter("nAddFacilityUID", nAddFacilityUID) :
                new ObjectParameter("nAddFacilityUID", typeof(System.Guid));
    
            var nAddUserUIDParameter = nAddUserUID.HasValue ?
                new ObjectParameter("nAddUserUID", nAddUserUID) :
                new ObjectParameter("nAddUserUID", typeof(System.Guid));
    
            var tAddTimeParameter = tAddTime.HasValue ?
                new ObjectParameter("tAddTime", tAddTime) :
                new ObjectParameter("tAddTime", typeof(System.DateTime));
    
            var nUpdateFacilityUIDParameter = nUpdateFacilityUID.HasValue ?
                new ObjectParameter("nUpdateFacilityUID", nUpdateFacilityUID) :
                new ObjectParameter("nUpdateFacilityUID", typeof(System.Guid));
    
            var nUpdateUserUIDParameter = nUpdateUserUID.HasValue ?
                new ObjectParameter("nUpdateUserUID", nUpdateUserUID) :
                new ObjectParameter("nUpdateUserUID", typeof(System.Guid));
    
            var tUpdateTimeParameter = tUpdateTime.HasValue ?
                new ObjectParameter("tUpdateTime", tUpdateTime) :
                new ObjectParameter("tUpdateTime", typeof(System.DateTime));
    
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_Workstations_Update", nWorkstationUIDParameter, cWorkstationNameParameter, cWorkstationIdParameter, cUserNameParameter, cMobileIdParameter, cRemoteServerParameter, cModeParameter, tLoginDateParameter, tLastLoginParameter, tMobileLoginDateParameter, tCheckoutDateParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        public virtual ObjectResult<string> splt_GetDatabaseInfo5()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("splt_GetDatabaseInfo5");
        }
    
        public virtual ObjectResult<Nullable<decimal>> splt_GetDatabaseInfo6()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<decimal>>("splt_GetDatabaseInfo6");
        }
    
        public virtual ObjectResult<GetAssetIntervals_Result> GetAssetIntervals(string assets, string cUserUID)
        {
            var assetsParameter = assets != null ?
                new ObjectParameter("assets", assets) :
                new ObjectParameter("assets", typeof(string));
    
            var cUserUIDParameter = cUserUID != null ?
                new ObjectParameter("cUserUID", cUserUID) :
                new ObjectParameter("cUserUID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAssetIntervals_Result>("GetAssetIntervals", assetsParameter, cUserUIDParameter);
        }
    
        public virtual ObjectResult<Nullable<System.Guid>> spl_Mobile_CallSheetResultStandardLink_GetAllUIDs()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("spl_Mobile_CallSheetResultStandardLink_GetAllUIDs");
        }
    
        public virtual ObjectResult<spl_Mobile_CallSheetResultStandardLink_GetAllUpdated_Result> spl_Mobile_CallSheetResultStandardLink_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_CallSheetResultStandardLink_GetAllUpdated_Result>("spl_Mobile_CallSheetResultStandardLink_GetAllUpdated", startDateParameter, countParameter);
        }
    }
}
