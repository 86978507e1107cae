/*
 * Exposes two database stored procedures, reached through Entity Framework function imports, as
 * typed C# methods on the metconnectEntities context. Each method turns every argument into a
 * named ObjectParameter, then hands the full set to ObjectContext.ExecuteFunction in a single
 * call. A present argument gets a parameter that carries its value, and a null argument gets a
 * parameter that carries only its type. The two methods share no state beyond the context itself
 * and can be called in any order. Each call runs against the database at once, without waiting for
 * SaveChanges, and neither method checks or changes its inputs.
 */
namespace MetConnectService
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;

    public partial class metconnectEntities : DbContext
    {
        /// <summary>
        /// Sends one row to the InsertPointExString import and returns the integer that
        /// ExecuteFunction reports, which is the number of rows affected. The row holds two leading
        /// Guids, sixty text fields, four int flags and three trailing Guids. This code rejects no
        /// argument, and every one of the sixty-nine may be null. Whether a null is acceptable is
        /// left entirely to the procedure. Because the method is virtual, a derived context or test
        /// double can override it without touching the database.
        /// </summary>
        public virtual int InsertPointExString(Nullable<System.Guid> nPointExStringUID, Nullable<System.Guid> nPointUID, string cField001, string cField002, string cField003, string cField004, string cField005, string cField006, string cField007, string cField008, string cField009, string cField010, string cField011, string cField012, string cField013, string cField014, string cField015, string cField016, string cField017, string cField018, string cField019, string cField020, string cField021, string cField022, string cField023, string cField024, string cField025, string cField026, string cField027, string cField028, string cField029, string cField030, string cField031, string cField032, string cField033, string cField034, string cField035, string cField036, string cField037, string cField038, string cField039, string cField040, string cField041, string cField042, string cField043, string cField044, string cField045, string cField046, string cField047, string cField048, string cField049, string cField050, string cField051, string cField052, string cField053, string cField054, string cField055, string cField056, string cField057, string cField058, string cField059, string cField060, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.Guid> nImportUID)
        {
            // The two branches are needed because ObjectParameter infers its type from the value,
            // and a null has no type to infer. The typeof overload supplies Guid and leaves the
            // value unset, which goes to the database as a null. For example, nPointExStringUID =
            // null gives a Guid-typed parameter with no value. A set Guid is boxed as its
            // underlying Guid and sent as that value.
            var nPointExStringUIDParameter = nPointExStringUID.HasValue ?
                new ObjectParameter("nPointExStringUID", nPointExStringUID) :
                new ObjectParameter("nPointExStringUID", typeof(System.Guid));
    
            // The quoted string is the name ExecuteFunction uses for the import parameter. It must
            // stay in step with the function import even if the C# argument is renamed, since the
            // two names are independent.
            var nPointUIDParameter = nPointUID.HasValue ?
                new ObjectParameter("nPointUID", nPointUID) :
                new ObjectParameter("nPointUID", typeof(System.Guid));
    
            // Text fields are tested with != null instead of HasValue because string is a
            // reference type. A zero-length string is not null, so cField001 = "" yields a
            // parameter carrying that empty text. By contrast, cField001 = null yields a
            // string-typed parameter with no value, and only that one reaches the database as a
            // null. This code applies no length limit to any of the sixty texts.
            var cField001Parameter = cField001 != null ?
                new ObjectParameter("cField001", cField001) :
                new ObjectParameter("cField001", typeof(string));
    
            var cField002Parameter = cField002 != null ?
                new ObjectParameter("cField002", cField002) :
                new ObjectParameter("cField002", typeof(string));
    
            var cField003Parameter = cField003 != null ?
                new ObjectParameter("cField003", cField003) :
                new ObjectParameter("cField003", typeof(string));
    
            var cField004Parameter = cField004 != null ?
                new ObjectParameter("cField004", cField004) :
                new ObjectParameter("cField004", typeof(string));
    
            var cField005Parameter = cField005 != null ?
                new ObjectParameter("cField005", cField005) :
                new ObjectParameter("cField005", typeof(string));
    
            var cField006Parameter = cField006 != null ?
                new ObjectParameter("cField006", cField006) :
                new ObjectParameter("cField006", typeof(string));
    
            var cField007Parameter = cField007 != null ?
                new ObjectParameter("cField007", cField007) :
                new ObjectParameter("cField007", typeof(string));
    
            var cField008Parameter = cField008 != null ?
                new ObjectParameter("cField008", cField008) :
                new ObjectParameter("cField008", typeof(string));
    
            var cField009Parameter = cField009 != null ?
                new ObjectParameter("cField009", cField009) :
                new ObjectParameter("cField009", typeof(string));
    
            var cField010Parameter = cField010 != null ?
                new ObjectParameter("cField010", cField010) :
                new ObjectParameter("cField010", typeof(string));
    
            var cField011Parameter = cField011 != null ?
                new ObjectParameter("cField011", cField011) :
                new ObjectParameter("cField011", typeof(string));
    
            var cField012Parameter = cField012 != null ?
                new ObjectParameter("cField012", cField012) :
                new ObjectParameter("cField012", typeof(string));
    
            var cField013Parameter = cField013 != null ?
                new ObjectParameter("cField013", cField013) :
                new ObjectParameter("cField013", typeof(string));
    
            var cField014Parameter = cField014 != null ?
                new ObjectParameter("cField014", cField014) :
                new ObjectParameter("cField014", typeof(string));
    
            var cField015Parameter = cField015 != null ?
                new ObjectParameter("cField015", cField015) :
                new ObjectParameter("cField015", typeof(string));
    
            var cField016Parameter = cField016 != null ?
                new ObjectParameter("cField016", cField016) :
                new ObjectParameter("cField016", typeof(string));
    
            var cField017Parameter = cField017 != null ?
                new ObjectParameter("cField017", cField017) :
                new ObjectParameter("cField017", typeof(string));
    
            var cField018Parameter = cField018 != null ?
                new ObjectParameter("cField018", cField018) :
                new ObjectParameter("cField018", typeof(string));
    
            var cField019Parameter = cField019 != null ?
                new ObjectParameter("cField019", cField019) :
                new ObjectParameter("cField019", typeof(string));
    
            var cField020Parameter = cField020 != null ?
                new ObjectParameter("cField020", cField020) :
                new ObjectParameter("cField020", typeof(string));
    
            var cField021Parameter = cField021 != null ?
                new ObjectParameter("cField021", cField021) :
                new ObjectParameter("cField021", typeof(string));
    
            var cField022Parameter = cField022 != null ?
                new ObjectParameter("cField022", cField022) :
                new ObjectParameter("cField022", typeof(string));
    
            var cField023Parameter = cField023 != null ?
                new ObjectParameter("cField023", cField023) :
                new ObjectParameter("cField023", typeof(string));
    
            var cField024Parameter = cField024 != null ?
                new ObjectParameter("cField024", cField024) :
                new ObjectParameter("cField024", typeof(string));
    
            var cField025Parameter = cField025 != null ?
                new ObjectParameter("cField025", cField025) :
                new ObjectParameter("cField025", typeof(string));
    
            var cField026Parameter = cField026 != null ?
                new ObjectParameter("cField026", cField026) :
                new ObjectParameter("cField026", typeof(string));
    
            var cField027Parameter = cField027 != null ?
                new ObjectParameter("cField027", cField027) :
                new ObjectParameter("cField027", typeof(string));
    
            var cField028Parameter = cField028 != null ?
                new ObjectParameter("cField028", cField028) :
                new ObjectParameter("cField028", typeof(string));
    
            var cField029Parameter = cField029 != null ?
                new ObjectParameter("cField029", cField029) :
                new ObjectParameter("cField029", typeof(string));
    
            var cField030Parameter = cField030 != null ?
                new ObjectParameter("cField030", cField030) :
                new ObjectParameter("cField030", typeof(string));
    
            // Fields 001 through 060 are handled identically and independently. Setting one field
            // never affects another, and a caller filling only a few fields still sends all sixty
            // parameters, with the rest as typed nulls.
            var cField031Parameter = cField031 != null ?
                new ObjectParameter("cField031", cField031) :
                new ObjectParameter("cField031", typeof(string));
    
            var cField032Parameter = cField032 != null ?
                new ObjectParameter("cField032", cField032) :
                new ObjectParameter("cField032", typeof(string));
    
            var cField033Parameter = cField033 != null ?
                new ObjectParameter("cField033", cField033) :
                new ObjectParameter("cField033", typeof(string));
    
            var cField034Parameter = cField034 != null ?
                new ObjectParameter("cField034", cField034) :
                new ObjectParameter("cField034", typeof(string));
    
            var cField035Parameter = cField035 != null ?
                new ObjectParameter("cField035", cField035) :
                new ObjectParameter("cField035", typeof(string));
    
            var cField036Parameter = cField036 != null ?
                new ObjectParameter("cField036", cField036) :
                new ObjectParameter("cField036", typeof(string));
    
            var cField037Parameter = cField037 != null ?
                new ObjectParameter("cField037", cField037) :
                new ObjectParameter("cField037", typeof(string));
    
            var cField038Parameter = cField038 != null ?
                new ObjectParameter("cField038", cField038) :
                new ObjectParameter("cField038", typeof(string));
    
            var cField039Parameter = cField039 != null ?
                new ObjectParameter("cField039", cField039) :
                new ObjectParameter("cField039", typeof(string));
    
            var cField040Parameter = cField040 != null ?
                new ObjectParameter("cField040", cField040) :
                new ObjectParameter("cField040", typeof(string));
    
            var cField041Parameter = cField041 != null ?
                new ObjectParameter("cField041", cField041) :
                new ObjectParameter("cField041", typeof(string));
    
            var cField042Parameter = cField042 != null ?
                new ObjectParameter("cField042", cField042) :
                new ObjectParameter("cField042", typeof(string));
    
            var cField043Parameter = cField043 != null ?
                new ObjectParameter("cField043", cField043) :
                new ObjectParameter("cField043", typeof(string));
    
            var cField044Parameter = cField044 != null ?
                new ObjectParameter("cField044", cField044) :
                new ObjectParameter("cField044", typeof(string));
    
            var cField045Parameter = cField045 != null ?
                new ObjectParameter("cField045", cField045) :
                new ObjectParameter("cField045", typeof(string));
    
            var cField046Parameter = cField046 != null ?
                new ObjectParameter("cField046", cField046) :
                new ObjectParameter("cField046", typeof(string));
    
            var cField047Parameter = cField047 != null ?
                new ObjectParameter("cField047", cField047) :
                new ObjectParameter("cField047", typeof(string));
    
            var cField048Parameter = cField048 != null ?
                new ObjectParameter("cField048", cField048) :
                new ObjectParameter("cField048", typeof(string));
    
            var cField049Parameter = cField049 != null ?
                new ObjectParameter("cField049", cField049) :
                new ObjectParameter("cField049", typeof(string));
    
            var cField050Parameter = cField050 != null ?
                new ObjectParameter("cField050", cField050) :
                new ObjectParameter("cField050", typeof(string));
    
            var cField051Parameter = cField051 != null ?
                new ObjectParameter("cField051", cField051) :
                new ObjectParameter("cField051", typeof(string));
    
            var cField052Parameter = cField052 != null ?
                new ObjectParameter("cField052", cField052) :
                new ObjectParameter("cField052", typeof(string));
    
            var cField053Parameter = cField053 != null ?
                new ObjectParameter("cField053", cField053) :
                new ObjectParameter("cField053", typeof(string));
    
            var cField054Parameter = cField054 != null ?
                new ObjectParameter("cField054", cField054) :
                new ObjectParameter("cField054", typeof(string));
    
            var cField055Parameter = cField055 != null ?
                new ObjectParameter("cField055", cField055) :
                new ObjectParameter("cField055", typeof(string));
    
            var cField056Parameter = cField056 != null ?
                new ObjectParameter("cField056", cField056) :
                new ObjectParameter("cField056", typeof(string));
    
            var cField057Parameter = cField057 != null ?
                new ObjectParameter("cField057", cField057) :
                new ObjectParameter("cField057", typeof(string));
    
            var cField058Parameter = cField058 != null ?
                new ObjectParameter("cField058", cField058) :
                new ObjectParameter("cField058", typeof(string));
    
            var cField059Parameter = cField059 != null ?
                new ObjectParameter("cField059", cField059) :
                new ObjectParameter("cField059", typeof(string));
    
            // cField060 is the last text parameter. Adding a sixty-first field would need a new
            // method argument, a new parameter built here, and an entry in the ExecuteFunction
            // list below. A parameter that is built but left out of that list is never sent.
            var cField060Parameter = cField060 != null ?
                new ObjectParameter("cField060", cField060) :
                new ObjectParameter("cField060", typeof(string));
    
            // The four int flags pass through unchanged, and nothing here limits them to 0 or 1. A
            // value such as 5 or -1 reaches the procedure as given, and a null becomes an
            // int-typed null.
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
    
            // The three trailing Guids are optional here like every other argument. A caller that
            // leaves them null sends nulls for them, because the code supplies no default.
            var nAddFacilityUIDParameter = nAddFacilityUID.HasValue ?
                new ObjectParameter("nAddFacilityUID", nAddFacilityUID) :
                new ObjectParameter("nAddFacilityUID", typeof(System.Guid));
    
            var nAddUserUIDParameter = nAddUserUID.HasValue ?
                new ObjectParameter("nAddUserUID", nAddUserUID) :
                new ObjectParameter("nAddUserUID", typeof(System.Guid));
    
            var nImportUIDParameter = nImportUID.HasValue ?
                new ObjectParameter("nImportUID", nImportUID) :
                new ObjectParameter("nImportUID", typeof(System.Guid));
    
            // Casting to IObjectContextAdapter exposes the ObjectContext under this DbContext,
            // which is where function imports are executed. All sixty-nine parameters built above
            // appear here exactly once. Nothing here catches an exception from the database, so
            // any such exception passes straight to the caller.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertPointExString", nPointExStringUIDParameter, nPointUIDParameter, cField001Parameter, cField002Parameter, cField003Parameter, cField004Parameter, cField005Parameter, cField006Parameter, cField007Parameter, cField008Parameter, cField009Parameter, cField010Parameter, cField011Parameter, cField012Parameter, cField013Parameter, cField014Parameter, cField015Parameter, cField016Parameter, cField017Parameter, cField018Parameter, cField019Parameter, cField020Parameter, cField021Parameter, cField022Parameter, cField023Parameter, cField024Parameter, cField025Parameter, cField026Parameter, cField027Parameter, cField028Parameter, cField029Parameter, cField030Parameter, cField031Parameter, cField032Parameter, cField033Parameter, cField034Parameter, cField035Parameter, cField036Parameter, cField037Parameter, cField038Parameter, cField039Parameter, cField040Parameter, cField041Parameter, cField042Parameter, cField043Parameter, cField044Parameter, cField045Parameter, cField046Parameter, cField047Parameter, cField048Parameter, cField049Parameter, cField050Parameter, cField051Parameter, cField052Parameter, cField053Parameter, cField054Parameter, cField055Parameter, cField056Parameter, cField057Parameter, cField058Parameter, cField059Parameter, cField060Parameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, nImportUIDParameter);
        }

        /// <summary>
        /// Sends one record to the InsertPointReading import and returns the affected-row count
        /// from ExecuteFunction. The record holds five Guids, a DateTime, an int, a double and
        /// three strings, followed by the same four int flags and three trailing Guids as
        /// InsertPointExString. Its eighteen parameters are built with the same null-or-typed rule.
        /// It performs no checks, so a record with a null nReading or a null tReadingDateTime is
        /// passed along rather than refused.
        /// </summary>
        public virtual int InsertPointReading(Nullable<System.Guid> nPointReadingUID, Nullable<System.Guid> nPointUID, Nullable<System.Guid> nAssetUID, Nullable<System.Guid> nReadingUnitUID, Nullable<System.Guid> nReadingFormatUID, Nullable<System.DateTime> tReadingDateTime, Nullable<int> nReadingOrdinal, Nullable<double> nReading, string cReadingUnit, string cReadingLabel, string cReadingType, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.Guid> nImportUID)
        {
            var nPointReadingUIDParameter = nPointReadingUID.HasValue ?
                new ObjectParameter("nPointReadingUID", nPointReadingUID) :
                new ObjectParameter("nPointReadingUID", typeof(System.Guid));
    
            var nPointUIDParameter = nPointUID.HasValue ?
                new ObjectParameter("nPointUID", nPointUID) :
                new ObjectParameter("nPointUID", typeof(System.Guid));
    
            // nPointUID and nAssetUID are separate arguments. Nothing here checks that they refer
            // to related records, and either may be null while the other is set.
            var nAssetUIDParameter = nAssetUID.HasValue ?
                new ObjectParameter("nAssetUID", nAssetUID) :
                new ObjectParameter("nAssetUID", typeof(System.Guid));
    
            var nReadingUnitUIDParameter = nReadingUnitUID.HasValue ?
                new ObjectParameter("nReadingUnitUID", nReadingUnitUID) :
                new ObjectParameter("nReadingUnitUID", typeof(System.Guid));
    
            var nReadingFormatUIDParameter = nReadingFormatUID.HasValue ?
                new ObjectParameter("nReadingFormatUID", nReadingFormatUID) :
                new ObjectParameter("nReadingFormatUID", typeof(System.Guid));
    
            // The DateTime is sent as given, including whatever Kind it carries. No conversion to
            // UTC or local time happens here, so the caller decides which clock the stored value
            // reflects.
            var tReadingDateTimeParameter = tReadingDateTime.HasValue ?
                new ObjectParameter("tReadingDateTime", tReadingDateTime) :
                new ObjectParameter("tReadingDateTime", typeof(System.DateTime));
    
            // nReadingOrdinal is not range-checked, so zero, negative or very large ordinals pass
            // through as given. A null ordinal is sent as an int-typed null, not as zero.
            var nReadingOrdinalParameter = nReadingOrdinal.HasValue ?
                new ObjectParameter("nReadingOrdinal", nReadingOrdinal) :
                new ObjectParameter("nReadingOrdinal", typeof(int));
    
            // nReading is a double with no filtering. NaN or infinity would be handed to the
            // provider exactly as received, and a null produces a double-typed parameter with no
            // value.
            var nReadingParameter = nReading.HasValue ?
                new ObjectParameter("nReading", nReading) :
                new ObjectParameter("nReading", typeof(double));
    
            // cReadingUnit travels alongside nReadingUnitUID with no check that the two agree.
            // Both, either or neither may be set. As with the text fields of the other method, an
            // empty string is sent as text rather than as a null.
            var cReadingUnitParameter = cReadingUnit != null ?
                new ObjectParameter("cReadingUnit", cReadingUnit) :
                new ObjectParameter("cReadingUnit", typeof(string));
    
            var cReadingLabelParameter = cReadingLabel != null ?
                new ObjectParameter("cReadingLabel", cReadingLabel) :
                new ObjectParameter("cReadingLabel", typeof(string));
    
            var cReadingTypeParameter = cReadingType != null ?
                new ObjectParameter("cReadingType", cReadingType) :
                new ObjectParameter("cReadingType", typeof(string));
    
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
    
            var nImportUIDParameter = nImportUID.HasValue ?
                new ObjectParameter("nImportUID", nImportUID) :
                new ObjectParameter("nImportUID", typeof(System.Guid));
    
            // The parameters are listed in the same order as the method's arguments, and each of
            // the eighteen appears once. As in InsertPointExString, the call runs immediately and
            // returns the integer ExecuteFunction produces, with no retry or error handling around
            // it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertPointReading", nPointReadingUIDParameter, nPointUIDParameter, nAssetUIDParameter, nReadingUnitUIDParameter, nReadingFormatUIDParameter, tReadingDateTimeParameter, nReadingOrdinalParameter, nReadingParameter, cReadingUnitParameter, cReadingLabelParameter, cReadingTypeParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, nImportUIDParameter);
        }
    }
}
