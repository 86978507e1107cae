namespace MetConnectService {
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Core;
    using System.Data.SqlClient;
    using System.Xml.Serialization;
    using MetConnectService;
    
    
    public partial class metconnectEntities : DbContext
    {
        public virtual int spl_Mobile_PointExNumerics_Update(Nullable<global::System.Guid> nPointExNumericUID, Nullable<global::System.Guid> nPointUID, Nullable<double> nField001, Nullable<global::System.Guid> nField001UnitUID, Nullable<global::System.Guid> nField001FormatUID, Nullable<double> nField002, Nullable<global::System.Guid> nField002UnitUID, Nullable<global::System.Guid> nField002FormatUID, Nullable<double> nField003, Nullable<global::System.Guid> nField003UnitUID, Nullable<global::System.Guid> nField003FormatUID, Nullable<double> nField004, Nullable<global::System.Guid> nField004UnitUID, Nullable<global::System.Guid> nField004FormatUID, Nullable<double> nField005, Nullable<global::System.Guid> nField005UnitUID, Nullable<global::System.Guid> nField005FormatUID, Nullable<double> nField006, Nullable<global::System.Guid> nField006UnitUID, Nullable<global::System.Guid> nField006FormatUID, Nullable<double> nField007, Nullable<global::System.Guid> nField007UnitUID, Nullable<global::System.Guid> nField007FormatUID, Nullable<double> nField008, Nullable<global::System.Guid> nField008UnitUID, Nullable<global::System.Guid> nField008FormatUID, Nullable<double> nField009, Nullable<global::System.Guid> nField009UnitUID, Nullable<global::System.Guid> nField009FormatUID, Nullable<double> nField010, Nullable<global::System.Guid> nField010UnitUID, Nullable<global::System.Guid> nField010FormatUID, Nullable<double> nField011, Nullable<global::System.Guid> nField011UnitUID, Nullable<global::System.Guid> nField011FormatUID, Nullable<double> nField012, Nullable<global::System.Guid> nField012UnitUID, Nullable<global::System.Guid> nField012FormatUID, Nullable<double> nField013, Nullable<global::System.Guid> nField013UnitUID, Nullable<global::System.Guid> nField013FormatUID, Nullable<double> nField014, Nullable<global::System.Guid> nField014UnitUID, Nullable<global::System.Guid> nField014FormatUID, Nullable<double> nField015, Nullable<global::System.Guid> nField015UnitUID, Nullable<global::System.Guid> nField015FormatUID, Nullable<double> nField016, Nullable<global::System.Guid> nField016UnitUID, Nullable<global::System.Guid> nField016FormatUID, Nullable<double> nField017, Nullable<global::System.Guid> nField017UnitUID, Nullable<global::System.Guid> nField017FormatUID, Nullable<double> nField018, Nullable<global::System.Guid> nField018UnitUID, Nullable<global::System.Guid> nField018FormatUID, Nullable<double> nField019, Nullable<global::System.Guid> nField019UnitUID, Nullable<global::System.Guid> nField019FormatUID, Nullable<double> nField020, Nullable<global::System.Guid> nField020UnitUID, Nullable<global::System.Guid> nField020FormatUID, Nullable<double> nField021, Nullable<global::System.Guid> nField021UnitUID, Nullable<global::System.Guid> nField021FormatUID, Nullable<double> nField022, Nullable<global::System.Guid> nField022UnitUID, Nullable<global::System.Guid> nField022FormatUID, Nullable<double> nField023, Nullable<global::System.Guid> nField023UnitUID, Nullable<global::System.Guid> nField023FormatUID, Nullable<double> nField024, Nullable<global::System.Guid> nField024UnitUID, Nullable<global::System.Guid> nField024FormatUID, Nullable<double> nField025, Nullable<global::System.Guid> nField025UnitUID, Nullable<global::System.Guid> nField025FormatUID, Nullable<double> nField026, Nullable<global::System.Guid> nField026UnitUID, Nullable<global::System.Guid> nField026FormatUID, Nullable<double> nField027, Nullable<global::System.Guid> nField027UnitUID, Nullable<global::System.Guid> nField027FormatUID, Nullable<double> nField028, Nullable<global::System.Guid> nField028UnitUID, Nullable<global::System.Guid> nField028FormatUID, Nullable<double> nField029, Nullable<global::System.Guid> nField029UnitUID, Nullable<global::System.Guid> nField029FormatUID, Nullable<double> nField030, Nullable<global::System.Guid> nField030UnitUID, Nullable<global::System.Guid> nField030FormatUID, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<global::System.Guid> nAddFacilityUID, Nullable<global::System.Guid> nAddUserUID, Nullable<global::System.DateTime> tAddTime, Nullable<global::System.Guid> nUpdateFacilityUID, Nullable<global::System.Guid> nUpdateUserUID, Nullable<global::System.DateTime> tUpdateTime, Nullable<global::System.DateTime> tMobileTime)
        {
            var nPointExNumericUIDParameter = nPointExNumericUID.HasValue ?
                new ObjectParameter("nPointExNumericUID", nPointExNumericUID) :
                new ObjectParameter("nPointExNumericUID", typeof(global::System.Guid));
    
            var nPointUIDParameter = nPointUID.HasValue ?
                new ObjectParameter("nPointUID", nPointUID) :
                new ObjectParameter("nPointUID", typeof(global::System.Guid));
    
            var nField001Parameter = nField001.HasValue ?
                new ObjectParameter("nField001", nField001) :
                new ObjectParameter("nField001", typeof(double));
    
            var nField001UnitUIDParameter = nField001UnitUID.HasValue ?
                new ObjectParameter("nField001UnitUID", nField001UnitUID) :
                new ObjectParameter("nField001UnitUID", typeof(global::System.Guid));
    
            var nField001FormatUIDParameter = nField001FormatUID.HasValue ?
                new ObjectParameter("nField001FormatUID", nField001FormatUID) :
                new ObjectParameter("nField001FormatUID", typeof(global::System.Guid));
    
            var nField002Parameter = nField002.HasValue ?
                new ObjectParameter("nField002", nField002) :
                new ObjectParameter("nField002", typeof(double));
    
            var nField002UnitUIDParameter = nField002UnitUID.HasValue ?
                new ObjectParameter("nField002UnitUID", nField002UnitUID) :
                new ObjectParameter("nField002UnitUID", typeof(global::System.Guid));
    
            var nField002FormatUIDParameter = nField002FormatUID.HasValue ?
                new ObjectParameter("nField002FormatUID", nField002FormatUID) :
                new ObjectParameter("nField002FormatUID", typeof(global::System.Guid));
    
            var nField003Parameter = nField003.HasValue ?
                new ObjectParameter("nField003", nField003) :
                new ObjectParameter("nField003", typeof(double));
    
            var nField003UnitUIDParameter = nField003UnitUID.HasValue ?
                new ObjectParameter("nField003UnitUID", nField003UnitUID) :
                new ObjectParameter("nField003UnitUID", typeof(global::System.Guid));
    
            var nField003FormatUIDParameter = nField003FormatUID.HasValue ?
                new ObjectParameter("nField003FormatUID", nField003FormatUID) :
                new ObjectParameter("nField003FormatUID", typeof(global::System.Guid));
    
            var nField004Parameter = nField004.HasValue ?
                new ObjectParameter("nField004", nField004) :
                new ObjectParameter("nField004", typeof(double));
    
            var nField004UnitUIDParameter = nField004UnitUID.HasValue ?
                new ObjectParameter("nField004UnitUID", nField004UnitUID) :
                new ObjectParameter("nField004UnitUID", typeof(global::System.Guid));
    
            var nField004FormatUIDParameter = nField004FormatUID.HasValue ?
                new ObjectParameter("nField004FormatUID", nField004FormatUID) :
                new ObjectParameter("nField004FormatUID", typeof(global::System.Guid));
    
            var nField005Parameter = nField005.HasValue ?
                new ObjectParameter("nField005", nField005) :
                new ObjectParameter("nField005", typeof(double));
    
            var nField005UnitUIDParameter = nField005UnitUID.HasValue ?
                new ObjectParameter("nField005UnitUID", nField005UnitUID) :
                new ObjectParameter("nField005UnitUID", typeof(global::System.Guid));
    
            var nField005FormatUIDParameter = nField005FormatUID.HasValue ?
                new ObjectParameter("nField005FormatUID", nField005FormatUID) :
                new ObjectParameter("nField005FormatUID", typeof(global::System.Guid));
    
            var nField006Parameter = nField006.HasValue ?
                new ObjectParameter("nField006", nField006) :
                new ObjectParameter("nField006", typeof(double));
    
            var nField006UnitUIDParameter = nField006UnitUID.HasValue ?
                new ObjectParameter("nField006UnitUID", nField006UnitUID) :
                new ObjectParameter("nField006UnitUID", typeof(global::System.Guid));
    
            var nField006FormatUIDParameter = nField006FormatUID.HasValue ?
                new ObjectParameter("nField006FormatUID", nField006FormatUID) :
                new ObjectParameter("nField006FormatUID", typeof(global::System.Guid));
    
            var nField007Parameter = nField007.HasValue ?
                new ObjectParameter("nField007", nField007) :
                new ObjectParameter("nField007", typeof(double));
    
            var nField007UnitUIDParameter = nField007UnitUID.HasValue ?
                new ObjectParameter("nField007UnitUID", nField007UnitUID) :
                new ObjectParameter("nField007UnitUID", typeof(global::System.Guid));
    
            var nField007FormatUIDParameter = nField007FormatUID.HasValue ?
                new ObjectParameter("nField007FormatUID", nField007FormatUID) :
                new ObjectParameter("nField007FormatUID", typeof(global::System.Guid));
    
            var nField008Parameter = nField008.HasValue ?
                new ObjectParameter("nField008", nField008) :
                new ObjectParameter("nField008", typeof(double));
    
            var nField008UnitUIDParameter = nField008UnitUID.HasValue ?
                new ObjectParameter("nField008UnitUID", nField008UnitUID) :
                new ObjectParameter("nField008UnitUID", typeof(global::System.Guid));
    
            var nField008FormatUIDParameter = nField008FormatUID.HasValue ?
                new ObjectParameter("nField008FormatUID", nField008FormatUID) :
                new ObjectParameter("nField008FormatUID", typeof(global::System.Guid));
    
            var nField009Parameter = nField009.HasValue ?
                new ObjectParameter("nField009", nField009) :
                new ObjectParameter("nField009", typeof(double));
    
            var nField009UnitUIDParameter = nField009UnitUID.HasValue ?
                new ObjectParameter("nField009UnitUID", nField009UnitUID) :
                new ObjectParameter("nField009UnitUID", typeof(global::System.Guid));
    
            var nField009FormatUIDParameter = nField009FormatUID.HasValue ?
                new ObjectParameter("nField009FormatUID", nField009FormatUID) :
                new ObjectParameter("nField009FormatUID", typeof(global::System.Guid));
    
            var nField010Parameter = nField010.HasValue ?
                new ObjectParameter("nField010", nField010) :
                new ObjectParameter("nField010", typeof(double));
    
            var nField010UnitUIDParameter = nField010UnitUID.HasValue ?
                new ObjectParameter("nField010UnitUID", nField010UnitUID) :
                new ObjectParameter("nField010UnitUID", typeof(global::System.Guid));
    
            var nField010FormatUIDParameter = nField010FormatUID.HasValue ?
                new ObjectParameter("nField010FormatUID", nField010FormatUID) :
                new ObjectParameter("nField010FormatUID", typeof(global::System.Guid));

            var nField011Parameter = nField011.HasValue ?
                new ObjectParameter("nField011", nField011) :
                new ObjectParameter("nField011", typeof(double));

            var nField011UnitUIDParameter = nField011UnitUID.HasValue ?
                new ObjectParameter("nField011UnitUID", nField011UnitUID) :
                new ObjectParameter("nField011UnitUID", typeof(global::System.Guid));

            var nField011FormatUIDParameter = nField011FormatUID.HasValue ?
                new ObjectParameter("nField011FormatUID", nField011FormatUID) :
                new ObjectParameter("nField011FormatUID", typeof(global::System.Guid));

            var nField012Parameter = nField012.HasValue ?
                new ObjectParameter("nField012", nField012) :
                new ObjectParameter("nField012", typeof(double));

            var nField012UnitUIDParameter = nField012UnitUID.HasValue ?
                new ObjectParameter("nField012UnitUID", nField012UnitUID) :
                new ObjectParameter("nField012UnitUID", typeof(global::System.Guid));

            var nField012FormatUIDParameter = nField012FormatUID.HasValue ?
                new ObjectParameter("nField012FormatUID", nField012FormatUID) :
                new ObjectParameter("nField012FormatUID", typeof(global::System.Guid));

            var nField013Parameter = nField013.HasValue ?
                new ObjectParameter("nField013", nField013) :
                new ObjectParameter("nField013", typeof(double));

            var nField013UnitUIDParameter = nField013UnitUID.HasValue ?
                new ObjectParameter("nField013UnitUID", nField013UnitUID) :
                new ObjectParameter("nField013UnitUID", typeof(global::System.Guid));

            var nField013FormatUIDParameter = nField013FormatUID.HasValue ?
                new ObjectParameter("nField013FormatUID", nField013FormatUID) :
                new ObjectParameter("nField013FormatUID", typeof(global::System.Guid));

            var nField014Parameter = nField014.HasValue ?
                new ObjectParameter("nField014", nField014) :
                new ObjectParameter("nField014", typeof(double));

            var nField014UnitUIDParameter = nField014UnitUID.HasValue ?
                new ObjectParameter("nField014UnitUID", nField014UnitUID) :
                new ObjectParameter("nField014UnitUID", typeof(global::System.Guid));

            var nField014FormatUIDParameter = nField014FormatUID.HasValue ?
                new ObjectParameter("nField014FormatUID", nField014FormatUID) :
                new ObjectParameter("nField014FormatUID", typeof(global::System.Guid));

            var nField015Parameter = nField015.HasValue ?
                new ObjectParameter("nField015", nField015) :
                new ObjectParameter("nField015", typeof(double));

            var nField015UnitUIDParameter = nField015UnitUID.HasValue ?
                new ObjectParameter("nField015UnitUID", nField015UnitUID) :
                new ObjectParameter("nField015UnitUID", typeof(global::System.Guid));

            var nField015FormatUIDParameter = nField015FormatUID.HasValue ?
                new ObjectParameter("nField015FormatUID", nField015FormatUID) :
                new ObjectParameter("nField015FormatUID", typeof(global::System.Guid));

            var nField016Parameter = nField016.HasValue ?
                new ObjectParameter("nField016", nField016) :
                new ObjectParameter("nField016", typeof(double));

            var nField016UnitUIDParameter = nField016UnitUID.HasValue ?
                new ObjectParameter("nField016UnitUID", nField016UnitUID) :
                new ObjectParameter("nField016UnitUID", typeof(global::System.Guid));

            var nField016FormatUIDParameter = nField016FormatUID.HasValue ?
                new ObjectParameter("nField016FormatUID", nField016FormatUID) :
                new ObjectParameter("nField016FormatUID", typeof(global::System.Guid));

            var nField017Parameter = nField017.HasValue ?
                new ObjectParameter("nField017", nField017) :
                new ObjectParameter("nField017", typeof(double));

            var nField017UnitUIDParameter = nField017UnitUID.HasValue ?
                new ObjectParameter("nField017UnitUID", nField017UnitUID) :
                new ObjectParameter("nField017UnitUID", typeof(global::System.Guid));

            var nField017FormatUIDParameter = nField017FormatUID.HasValue ?
                new ObjectParameter("nField017FormatUID", nField017FormatUID) :
                new ObjectParameter("nField017FormatUID", typeof(global::System.Guid));

            var nField018Parameter = nField018.HasValue ?
                new ObjectParameter("nField018", nField018) :
                new ObjectParameter("nField018", typeof(double));

            var nField018UnitUIDParameter = nField018UnitUID.HasValue ?
                new ObjectParameter("nField018UnitUID", nField018UnitUID) :
                new ObjectParameter("nField018UnitUID", typeof(global::System.Guid));

            var nField018FormatUIDParameter = nField018FormatUID.HasValue ?
                new ObjectParameter("nField018FormatUID", nField018FormatUID) :
                new ObjectParameter("nField018FormatUID", typeof(global::System.Guid));

            var nField019Parameter = nField019.HasValue ?
                new ObjectParameter("nField019", nField019) :
                new ObjectParameter("nField019", typeof(double));

            var nField019UnitUIDParameter = nField019UnitUID.HasValue ?
                new ObjectParameter("nField019UnitUID", nField019UnitUID) :
                new ObjectParameter("nField019UnitUID", typeof(global::System.Guid));

            var nField019FormatUIDParameter = nField019FormatUID.HasValue ?
                new ObjectParameter("nField019FormatUID", nField019FormatUID) :
                new ObjectParameter("nField019FormatUID", typeof(global::System.Guid));

            var nField020Parameter = nField020.HasValue ?
                new ObjectParameter("nField020", nField020) :
                new ObjectParameter("nField020", typeof(double));

            var nField020UnitUIDParameter = nField020UnitUID.HasValue ?
                new ObjectParameter("nField020UnitUID", nField020UnitUID) :
                new ObjectParameter("nField020UnitUID", typeof(global::System.Guid));

            var nField020FormatUIDParameter = nField020FormatUID.HasValue ?
                new ObjectParameter("nField020FormatUID", nField020FormatUID) :
                new ObjectParameter("nField020FormatUID", typeof(global::System.Guid));

            var nField021Parameter = nField021.HasValue ?
                new ObjectParameter("nField021", nField021) :
                new ObjectParameter("nField021", typeof(double));

            var nField021UnitUIDParameter = nField021UnitUID.HasValue ?
                new ObjectParameter("nField021UnitUID", nField021UnitUID) :
                new ObjectParameter("nField021UnitUID", typeof(global::System.Guid));

            var nField021FormatUIDParameter = nField021FormatUID.HasValue ?
                new ObjectParameter("nField021FormatUID", nField021FormatUID) :
                new ObjectParameter("nField021FormatUID", typeof(global::System.Guid));

            var nField022Parameter = nField022.HasValue ?
                new ObjectParameter("nField022", nField022) :
                new ObjectParameter("nField022", typeof(double));

            var nField022UnitUIDParameter = nField022UnitUID.HasValue ?
                new ObjectParameter("nField022UnitUID", nField022UnitUID) :
                new ObjectParameter("nField022UnitUID", typeof(global::System.Guid));

            var nField022FormatUIDParameter = nField022FormatUID.HasValue ?
                new ObjectParameter("nField022FormatUID", nField022FormatUID) :
                new ObjectParameter("nField022FormatUID", typeof(global::System.Guid));

            var nField023Parameter = nField023.HasValue ?
                new ObjectParameter("nField023", nField023) :
                new ObjectParameter("nField023", typeof(double));

            var nField023UnitUIDParameter = nField023UnitUID.HasValue ?
                new ObjectParameter("nField023UnitUID", nField023UnitUID) :
                new ObjectParameter("nField023UnitUID", typeof(global::System.Guid));

            var nField023FormatUIDParameter = nField023FormatUID.HasValue ?
                new ObjectParameter("nField023FormatUID", nField023FormatUID) :
                new ObjectParameter("nField023FormatUID", typeof(global::System.Guid));

            var nField024Parameter = nField024.HasValue ?
                new ObjectParameter("nField024", nField024) :
                new ObjectParameter("nField024", typeof(double));

            var nField024UnitUIDParameter = nField024UnitUID.HasValue ?
                new ObjectParameter("nField024UnitUID", nField024UnitUID) :
                new ObjectParameter("nField024UnitUID", typeof(global::System.Guid));

            var nField024FormatUIDParameter = nField024FormatUID.HasValue ?
                new ObjectParameter("nField024FormatUID", nField024FormatUID) :
                new ObjectParameter("nField024FormatUID", typeof(global::System.Guid));

            var nField025Parameter = nField025.HasValue ?
                new ObjectParameter("nField025", nField025) :
                new ObjectParameter("nField025", typeof(double));

            var nField025UnitUIDParameter = nField025UnitUID.HasValue ?
                new ObjectParameter("nField025UnitUID", nField025UnitUID) :
                new ObjectParameter("nField025UnitUID", typeof(global::System.Guid));

            var nField025FormatUIDParameter = nField025FormatUID.HasValue ?
                new ObjectParameter("nField025FormatUID", nField025FormatUID) :
                new ObjectParameter("nField025FormatUID", typeof(global::System.Guid));

            var nField026Parameter = nField026.HasValue ?
                new ObjectParameter("nField026", nField026) :
                new ObjectParameter("nField026", typeof(double));

            var nField026UnitUIDParameter = nField026UnitUID.HasValue ?
                new ObjectParameter("nField026UnitUID", nField026UnitUID) :
                new ObjectParameter("nField026UnitUID", typeof(global::System.Guid));

            var nField026FormatUIDParameter = nField026FormatUID.HasValue ?
                new ObjectParameter("nField026FormatUID", nField026FormatUID) :
                new ObjectParameter("nField026FormatUID", typeof(global::System.Guid));

            var nField027Parameter = nField027.HasValue ?
                new ObjectParameter("nField027", nField027) :
                new ObjectParameter("nField027", typeof(double));

            var nField027UnitUIDParameter = nField027UnitUID.HasValue ?
                new ObjectParameter("nField027UnitUID", nField027UnitUID) :
                new ObjectParameter("nField027UnitUID", typeof(global::System.Guid));

            var nField027FormatUIDParameter = nField027FormatUID.HasValue ?
                new ObjectParameter("nField027FormatUID", nField027FormatUID) :
                new ObjectParameter("nField027FormatUID", typeof(global::System.Guid));

            var nField028Parameter = nField028.HasValue ?
                new ObjectParameter("nField028", nField028) :
                new ObjectParameter("nField028", typeof(double));

            var nField028UnitUIDParameter = nField028UnitUID.HasValue ?
                new ObjectParameter("nField028UnitUID", nField028UnitUID) :
                new ObjectParameter("nField028UnitUID", typeof(global::System.Guid));

            var nField028FormatUIDParameter = nField028FormatUID.HasValue ?
                new ObjectParameter("nField028FormatUID", nField028FormatUID) :
                new ObjectParameter("nField028FormatUID", typeof(global::System.Guid));

            var nField029Parameter = nField029.HasValue ?
                new ObjectParameter("nField029", nField029) :
                new ObjectParameter("nField029", typeof(double));

            var nField029UnitUIDParameter = nField029UnitUID.HasValue ?
                new ObjectParameter("nField029UnitUID", nField029UnitUID) :
                new ObjectParameter("nField029UnitUID", typeof(global::System.Guid));

            var nField029FormatUIDParameter = nField029FormatUID.HasValue ?
                new ObjectParameter("nField029FormatUID", nField029FormatUID) :
                new ObjectParameter("nField029FormatUID", typeof(global::System.Guid));

            var nField030Parameter = nField030.HasValue ?
                new ObjectParameter("nField030", nField030) :
                new ObjectParameter("nField030", typeof(double));

            var nField030UnitUIDParameter = nField030UnitUID.HasValue ?
                new ObjectParameter("nField030UnitUID", nField030UnitUID) :
                new ObjectParameter("nField030UnitUID", typeof(global::System.Guid));

            var nField030FormatUIDParameter = nField030FormatUID.HasValue ?
                new ObjectParameter("nField030FormatUID", nField030FormatUID) :
                new ObjectParameter("nField030FormatUID", typeof(global::System.Guid));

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
                new ObjectParameter("nAddFacilityUID", typeof(global::System.Guid));
    
            var nAddUserUIDParameter = nAddUserUID.HasValue ?
                new ObjectParameter("nAddUserUID", nAddUserUID) :
                new ObjectParameter("nAddUserUID", typeof(global::System.Guid));
    
            var tAddTimeParameter = tAddTime.HasValue ?
                new ObjectParameter("tAddTime", tAddTime) :
                new ObjectParameter("tAddTime", typeof(global::System.DateTime));
    
            var nUpdateFacilityUIDParameter = nUpdateFacilityUID.HasValue ?
                new ObjectParameter("nUpdateFacilityUID", nUpdateFacilityUID) :
                new ObjectParameter("nUpdateFacilityUID", typeof(global::System.Guid));
    
            var nUpdateUserUIDParameter = nUpdateUserUID.HasValue ?
                new ObjectParameter("nUpdateUserUID", nUpdateUserUID) :
                new ObjectParameter("nUpdateUserUID", typeof(global::System.Guid));
    
            var tUpdateTimeParameter = tUpdateTime.HasValue ?
                new ObjectParameter("tUpdateTime", tUpdateTime) :
                new ObjectParameter("tUpdateTime", typeof(global::System.DateTime));
    
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(global::System.DateTime));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_PointExNumerics_Update", nPointExNumericUIDParameter, nPointUIDParameter, nField001Parameter, nField001UnitUIDParameter, nField001FormatUIDParameter, nField002Parameter, nField002UnitUIDParameter, nField002FormatUIDParameter, nField003Parameter, nField003UnitUIDParameter, nField003FormatUIDParameter, nField004Parameter, nField004UnitUIDParameter, nField004FormatUIDParameter, nField005Parameter, nField005UnitUIDParameter, nField005FormatUIDParameter, nField006Parameter, nField006UnitUIDParameter, nField006FormatUIDParameter, nField007Parameter, nField007UnitUIDParameter, nField007FormatUIDParameter, nField008Parameter, nField008UnitUIDParameter, nField008FormatUIDParameter, nField009Parameter, nField009UnitUIDParameter, nField009FormatUIDParameter, nField010Parameter, nField010UnitUIDParameter, nField010FormatUIDParameter, nField011Parameter, nField011UnitUIDParameter, nField011FormatUIDParameter, nField012Parameter, nField012UnitUIDParameter, nField012FormatUIDParameter, nField013Parameter, nField013UnitUIDParameter, nField013FormatUIDParameter, nField014Parameter, nField014UnitUIDParameter, nField014FormatUIDParameter, nField015Parameter, nField015UnitUIDParameter, nField015FormatUIDParameter, nField016Parameter, nField016UnitUIDParameter, nField016FormatUIDParameter, nField017Parameter, nField017UnitUIDParameter, nField017FormatUIDParameter, nField018Parameter, nField018UnitUIDParameter, nField018FormatUIDParameter, nField019Parameter, nField019UnitUIDParameter, nField019FormatUIDParameter, nField020Parameter, nField020UnitUIDParameter, nField020FormatUIDParameter, nField021Parameter, nField021UnitUIDParameter, nField021FormatUIDParameter, nField022Parameter, nField022UnitUIDParameter, nField022FormatUIDParameter, nField023Parameter, nField023UnitUIDParameter, nField023FormatUIDParameter, nField024Parameter, nField024UnitUIDParameter, nField024FormatUIDParameter, nField025Parameter, nField025UnitUIDParameter, nField025FormatUIDParameter, nField026Parameter, nField026UnitUIDParameter, nField026FormatUIDParameter, nField027Parameter, nField027UnitUIDParameter, nField027FormatUIDParameter, nField028Parameter, nField028UnitUIDParameter, nField028FormatUIDParameter, nField029Parameter, nField029UnitUIDParameter, nField029FormatUIDParameter, nField030Parameter, nField030UnitUIDParameter, nField030FormatUIDParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    }
}
