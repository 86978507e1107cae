namespace MetConnectService
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public partial class metconnectEntities : DbContext
    {
        public virtual int spl_Mobile_CallSheetStandardLink_Insert(Nullable<System.Guid> nCallSheetStandardLinkUID, Nullable<System.Guid> nCallSheetUID, Nullable<System.Guid> nAssetUID, Nullable<System.DateTime> tMaintDate, Nullable<System.DateTime> tMaintNextDate, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            var nCallSheetStandardLinkUIDParameter = nCallSheetStandardLinkUID.HasValue ?
                new ObjectParameter("nCallSheetStandardLinkUID", nCallSheetStandardLinkUID) :
                new ObjectParameter("nCallSheetStandardLinkUID", typeof(System.Guid));
    
            var nCallSheetUIDParameter = nCallSheetUID.HasValue ?
                new ObjectParameter("nCallSheetUID", nCallSheetUID) :
                new ObjectParameter("nCallSheetUID", typeof(System.Guid));
    
            var nAssetUIDParameter = nAssetUID.HasValue ?
                new ObjectParameter("nAssetUID", nAssetUID) :
                new ObjectParameter("nAssetUID", typeof(System.Guid));
    
            var tMaintDateParameter = tMaintDate.HasValue ?
                new ObjectParameter("tMaintDate", tMaintDate) :
                new ObjectParameter("tMaintDate", typeof(System.DateTime));
    
            var tMaintNextDateParameter = tMaintNextDate.HasValue ?
                new ObjectParameter("tMaintNextDate", tMaintNextDate) :
                new ObjectParameter("tMaintNextDate", typeof(System.DateTime));
    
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
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_CallSheetStandardLink_Insert", nCallSheetStandardLinkUIDParameter, nCallSheetUIDParameter, nAssetUIDParameter, tMaintDateParameter, tMaintNextDateParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        public virtual int spl_Mobile_CallSheetStandardLink_Update(Nullable<System.Guid> nCallSheetStandardLinkUID, Nullable<System.Guid> nCallSheetUID, Nullable<System.Guid> nAssetUID, Nullable<System.DateTime> tMaintDate, Nullable<System.DateTime> tMaintNextDate, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            var nCallSheetStandardLinkUIDParameter = nCallSheetStandardLinkUID.HasValue ?
                new ObjectParameter("nCallSheetStandardLinkUID", nCallSheetStandardLinkUID) :
                new ObjectParameter("nCallSheetStandardLinkUID", typeof(System.Guid));
    
            var nCallSheetUIDParameter = nCallSheetUID.HasValue ?
                new ObjectParameter("nCallSheetUID", nCallSheetUID) :
                new ObjectParameter("nCallSheetUID", typeof(System.Guid));
    
            var nAssetUIDParameter = nAssetUID.HasValue ?
                new ObjectParameter("nAssetUID", nAssetUID) :
                new ObjectParameter("nAssetUID", typeof(System.Guid));
    
            var tMaintDateParameter = tMaintDate.HasValue ?
                new ObjectParameter("tMaintDate", tMaintDate) :
                new ObjectParameter("tMaintDate", typeof(System.DateTime));
    
            var tMaintNextDateParameter = tMaintNextDate.HasValue ?
                new ObjectParameter("tMaintNextDate", tMaintNextDate) :
                new ObjectParameter("tMaintNextDate", typeof(System.DateTime));
    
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
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_CallSheetStandardLink_Update", nCallSheetStandardLinkUIDParameter, nCallSheetUIDParameter, nAssetUIDParameter, tMaintDateParameter, tMaintNextDateParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        public virtual ObjectResult<Nullable<System.Guid>> spl_Mobile_Labor_GetAllUIDs()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("spl_Mobile_Labor_GetAllUIDs");
        }
    
        public virtual ObjectResult<spl_Mobile_Labor_GetAllUpdated_Result> spl_Mobile_Labor_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_Labor_GetAllUpdated_Result>("spl_Mobile_Labor_GetAllUpdated", startDateParameter, countParameter);
        }
    
        public virtual int spl_Mobile_Labor_Insert(Nullable<System.Guid> nLaborUID, Nullable<System.Guid> nCallSheetUID, Nullable<System.Guid> nUserUID, Nullable<decimal> nDuration, Nullable<System.DateTime> tStartTime, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            var nLaborUIDParameter = nLaborUID.HasValue ?
                new ObjectParameter("nLaborUID", nLaborUID) :
                new ObjectParameter("nLaborUID", typeof(System.Guid));
    
            var nCallSheetUIDParameter = nCallSheetUID.HasValue ?
                new ObjectParameter("nCallSheetUID", nCallSheetUID) :
                new ObjectParameter("nCallSheetUID", typeof(System.Guid));
    
            var nUserUIDParameter = nUserUID.HasValue ?
                new ObjectParameter("nUserUID", nUserUID) :
                new ObjectParameter("nUserUID", typeof(System.Guid));
    
            var nDurationParameter = nDuration.HasValue ?
                new ObjectParameter("nDuration", nDuration) :
                new ObjectParameter("nDuration", typeof(decimal));
    
            var tStartTimeParameter = tStartTime.HasValue ?
                new ObjectParameter("tStartTime", tStartTime) :
                new ObjectParameter("tStartTime", typeof(System.DateTime));
    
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
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_Labor_Insert", nLaborUIDParameter, nCallSheetUIDParameter, nUserUIDParameter, nDurationParameter, tStartTimeParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        public virtual int spl_Mobile_Labor_Update(Nullable<System.Guid> nLaborUID, Nullable<System.Guid> nCallSheetUID, Nullable<System.Guid> nUserUID, Nullable<decimal> nDuration, Nullable<System.DateTime> tStartTime, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            var nLaborUIDParameter = nLaborUID.HasValue ?
                new ObjectParameter("nLaborUID", nLaborUID) :
                new ObjectParameter("nLaborUID", typeof(System.Guid));
    
            var nCallSheetUIDParameter = nCallSheetUID.HasValue ?
                new ObjectParameter("nCallSheetUID", nCallSheetUID) :
                new ObjectParameter("nCallSheetUID", typeof(System.Guid));
    
            var nUserUIDParameter = nUserUID.HasValue ?
                new ObjectParameter("nUserUID", nUserUID) :
                new ObjectParameter("nUserUID", typeof(System.Guid));
    
            var nDurationParameter = nDuration.HasValue ?
                new ObjectParameter("nDuration", nDuration) :
                new ObjectParameter("nDuration", typeof(decimal));
    
            var tStartTimeParameter = tStartTime.HasValue ?
                new ObjectParameter("tStartTime", tStartTime) :
                new ObjectParameter("tStartTime", typeof(System.DateTime));
    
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
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_Labor_Update", nLaborUIDParameter, nCallSheetUIDParameter, nUserUIDParameter, nDurationParameter, tStartTimeParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    
        public virtual ObjectResult<Nullable<System.Guid>> spl_Mobile_PackageHistory_GetAllUIDs()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<System.Guid>>("spl_Mobile_PackageHistory_GetAllUIDs");
        }
    
        public virtual ObjectResult<spl_Mobile_PackageHistory_GetAllUpdated_Result> spl_Mobile_PackageHistory_GetAllUpdated(Nullable<System.DateTime> startDate, Nullable<int> count)
        {
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_PackageHistory_GetAllUpdated_Result>("spl_Mobile_PackageHistory_GetAllUpdated", startDateParameter, countParameter);
        }
    }
}
