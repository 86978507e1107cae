/*
 * Adds one method to the metconnectEntities context that calls the InsertPointExLogical function
 * import through the context's underlying ObjectContext. The method takes 69 nullable arguments:
 * two Guids, sixty numbered ints, four more ints and three trailing Guids. It turns each argument
 * into an ObjectParameter with the same name. A present value is sent as given, and a missing
 * value becomes a typed parameter with no value, so the database receives NULL for it. The call
 * runs at once against the context's connection, apart from SaveChanges, and the integer from
 * ExecuteFunction is returned unchanged.
 */
using System;

namespace MetConnectService
{
    public partial class metconnectEntities : System.Data.Entity.DbContext
    {
        /// <summary>
        /// Nothing is checked here, so every combination of nulls and values reaches the database
        /// exactly as passed. Being virtual, the method can be overridden by a class derived from
        /// the context. Sixty of the arguments share the type Nullable&lt;int&gt;, so a positional
        /// call with two arguments swapped still compiles and silently sends values under the wrong
        /// names. Named arguments such as lField007: 3 avoid that mistake.
        /// </summary>
        public virtual int InsertPointExLogical(Nullable<global::System.Guid> nPointExLogicalUID, Nullable<global::System.Guid> nPointUID, Nullable<int> lField001, Nullable<int> lField002, Nullable<int> lField003, Nullable<int> lField004, Nullable<int> lField005, Nullable<int> lField006, Nullable<int> lField007, Nullable<int> lField008, Nullable<int> lField009, Nullable<int> lField010, Nullable<int> lField011, Nullable<int> lField012, Nullable<int> lField013, Nullable<int> lField014, Nullable<int> lField015, Nullable<int> lField016, Nullable<int> lField017, Nullable<int> lField018, Nullable<int> lField019, Nullable<int> lField020, Nullable<int> lField021, Nullable<int> lField022, Nullable<int> lField023, Nullable<int> lField024, Nullable<int> lField025, Nullable<int> lField026, Nullable<int> lField027, Nullable<int> lField028, Nullable<int> lField029, Nullable<int> lField030, Nullable<int> lField031, Nullable<int> lField032, Nullable<int> lField033, Nullable<int> lField034, Nullable<int> lField035, Nullable<int> lField036, Nullable<int> lField037, Nullable<int> lField038, Nullable<int> lField039, Nullable<int> lField040, Nullable<int> lField041, Nullable<int> lField042, Nullable<int> lField043, Nullable<int> lField044, Nullable<int> lField045, Nullable<int> lField046, Nullable<int> lField047, Nullable<int> lField048, Nullable<int> lField049, Nullable<int> lField050, Nullable<int> lField051, Nullable<int> lField052, Nullable<int> lField053, Nullable<int> lField054, Nullable<int> lField055, Nullable<int> lField056, Nullable<int> lField057, Nullable<int> lField058, Nullable<int> lField059, Nullable<int> lField060, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<global::System.Guid> nAddFacilityUID, Nullable<global::System.Guid> nAddUserUID, Nullable<global::System.Guid> nImportUID)
        {
            // Every argument follows this two-branch pattern. With a value, the value constructor
            // is used, and EF takes the parameter's type from that value. Without one, the
            // type-only constructor supplies the Guid type that EF could not infer from null, and
            // the parameter's Value stays null.
            var nPointExLogicalUIDParameter = nPointExLogicalUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nPointExLogicalUID", nPointExLogicalUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nPointExLogicalUID", typeof(global::System.Guid));
    
            // This string must equal the parameter name that the model declares for the function
            // import. Renaming only the C# argument changes nothing at run time, but editing this
            // literal breaks the match with the model.
            var nPointUIDParameter = nPointUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nPointUID", nPointUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nPointUID", typeof(global::System.Guid));
    
            // Worked example: lField001 = 5 gives ObjectParameter("lField001", 5) with type int
            // and value 5. lField001 = null gives ObjectParameter("lField001", typeof(int)), whose
            // value is null and which is sent as a database NULL.
            var lField001Parameter = lField001.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField001", lField001) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField001", typeof(int));
    
            // Zero counts as a value, not an absence. lField002 = 0 takes the first branch and
            // sends 0, so a caller who wants NULL must pass null, not default(int).
            var lField002Parameter = lField002.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField002", lField002) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField002", typeof(int));
    
            var lField003Parameter = lField003.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField003", lField003) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField003", typeof(int));
    
            var lField004Parameter = lField004.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField004", lField004) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField004", typeof(int));
    
            var lField005Parameter = lField005.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField005", lField005) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField005", typeof(int));
    
            var lField006Parameter = lField006.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField006", lField006) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField006", typeof(int));
    
            var lField007Parameter = lField007.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField007", lField007) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField007", typeof(int));
    
            // The argument is passed to the constructor as a Nullable<int> with HasValue true.
            // Boxing such a Nullable boxes the underlying int, so EF sees an int and the parameter
            // type is int in both branches. The declared type therefore stays the same whether or
            // not a value was given.
            var lField008Parameter = lField008.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField008", lField008) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField008", typeof(int));
    
            var lField009Parameter = lField009.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField009", lField009) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField009", typeof(int));
    
            var lField010Parameter = lField010.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField010", lField010) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField010", typeof(int));
    
            // Adding a numbered field takes three edits that must agree: a new argument, a new
            // block like this one, and a new entry in the ExecuteFunction call. A block that is
            // built but left out of the call is never sent.
            var lField011Parameter = lField011.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField011", lField011) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField011", typeof(int));
    
            var lField012Parameter = lField012.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField012", lField012) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField012", typeof(int));
    
            var lField013Parameter = lField013.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField013", lField013) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField013", typeof(int));
    
            // No range is enforced on these ints. Negative values and anything from int.MinValue
            // to int.MaxValue pass through untouched, and whether the database accepts them is not
            // decided in this method.
            var lField014Parameter = lField014.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField014", lField014) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField014", typeof(int));
    
            var lField015Parameter = lField015.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField015", lField015) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField015", typeof(int));
    
            var lField016Parameter = lField016.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField016", lField016) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField016", typeof(int));
    
            var lField017Parameter = lField017.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField017", lField017) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField017", typeof(int));
    
            var lField018Parameter = lField018.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField018", lField018) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField018", typeof(int));
    
            var lField019Parameter = lField019.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField019", lField019) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField019", typeof(int));
    
            var lField020Parameter = lField020.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField020", lField020) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField020", typeof(int));
    
            // A fresh parameter object is created on every call, and nothing is stored in fields.
            // Values from one call therefore never carry over into the next.
            var lField021Parameter = lField021.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField021", lField021) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField021", typeof(int));
    
            var lField022Parameter = lField022.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField022", lField022) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField022", typeof(int));
    
            var lField023Parameter = lField023.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField023", lField023) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField023", typeof(int));
    
            // Callers can pass a plain int such as 12 for any of these arguments. C# converts it
            // to a Nullable<int> with HasValue true, so it always takes the value branch.
            var lField024Parameter = lField024.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField024", lField024) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField024", typeof(int));
    
            var lField025Parameter = lField025.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField025", lField025) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField025", typeof(int));
    
            var lField026Parameter = lField026.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField026", lField026) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField026", typeof(int));
    
            var lField027Parameter = lField027.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField027", lField027) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField027", typeof(int));
    
            var lField028Parameter = lField028.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField028", lField028) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField028", typeof(int));
    
            var lField029Parameter = lField029.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField029", lField029) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField029", typeof(int));
    
            var lField030Parameter = lField030.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField030", lField030) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField030", typeof(int));
    
            // Each value travels as a command parameter attached to the function call, never
            // spliced into command text. A value's content cannot change the shape of the command
            // that runs.
            var lField031Parameter = lField031.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField031", lField031) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField031", typeof(int));
    
            var lField032Parameter = lField032.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField032", lField032) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField032", typeof(int));
    
            var lField033Parameter = lField033.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField033", lField033) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField033", typeof(int));
    
            var lField034Parameter = lField034.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField034", lField034) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField034", typeof(int));
    
            var lField035Parameter = lField035.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField035", lField035) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField035", typeof(int));
    
            var lField036Parameter = lField036.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField036", lField036) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField036", typeof(int));
    
            var lField037Parameter = lField037.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField037", lField037) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField037", typeof(int));
    
            var lField038Parameter = lField038.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField038", lField038) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField038", typeof(int));
    
            var lField039Parameter = lField039.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField039", lField039) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField039", typeof(int));
    
            var lField040Parameter = lField040.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField040", lField040) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField040", typeof(int));
    
            var lField041Parameter = lField041.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField041", lField041) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField041", typeof(int));
    
            var lField042Parameter = lField042.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField042", lField042) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField042", typeof(int));
    
            var lField043Parameter = lField043.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField043", lField043) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField043", typeof(int));
    
            var lField044Parameter = lField044.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField044", lField044) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField044", typeof(int));
    
            var lField045Parameter = lField045.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField045", lField045) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField045", typeof(int));
    
            var lField046Parameter = lField046.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField046", lField046) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField046", typeof(int));
    
            var lField047Parameter = lField047.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField047", lField047) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField047", typeof(int));
    
            var lField048Parameter = lField048.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField048", lField048) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField048", typeof(int));
    
            var lField049Parameter = lField049.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField049", lField049) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField049", typeof(int));
    
            // The method signature, this sequence of blocks and the argument list passed to
            // ExecuteFunction run in parallel. When reordering or inserting fields, keep all three
            // in step so each name still pairs with the argument of the same name.
            var lField050Parameter = lField050.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField050", lField050) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField050", typeof(int));
    
            var lField051Parameter = lField051.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField051", lField051) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField051", typeof(int));
    
            var lField052Parameter = lField052.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField052", lField052) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField052", typeof(int));
    
            var lField053Parameter = lField053.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField053", lField053) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField053", typeof(int));
    
            var lField054Parameter = lField054.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField054", lField054) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField054", typeof(int));
    
            var lField055Parameter = lField055.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField055", lField055) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField055", typeof(int));
    
            var lField056Parameter = lField056.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField056", lField056) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField056", typeof(int));
    
            var lField057Parameter = lField057.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField057", lField057) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField057", typeof(int));
    
            var lField058Parameter = lField058.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField058", lField058) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField058", typeof(int));
    
            var lField059Parameter = lField059.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField059", lField059) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField059", typeof(int));
    
            // lField060 closes the numbered range. The arguments built after it have their own
            // names but follow exactly the same pattern.
            var lField060Parameter = lField060.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lField060", lField060) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lField060", typeof(int));
    
            // lActive, lDeleted, lApproved and lAdded are ints here, not bools. Any integer the
            // caller passes is forwarded unchanged, including values other than 0 and 1.
            var lActiveParameter = lActive.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lActive", lActive) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lActive", typeof(int));
    
            var lDeletedParameter = lDeleted.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lDeleted", lDeleted) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lDeleted", typeof(int));
    
            var lApprovedParameter = lApproved.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lApproved", lApproved) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lApproved", typeof(int));
    
            var lAddedParameter = lAdded.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("lAdded", lAdded) :
                new System.Data.Entity.Core.Objects.ObjectParameter("lAdded", typeof(int));
    
            // Only null reaches the type-only branch for the Guid arguments. Any Guid value at
            // all, whatever it holds, takes the value branch and is sent as given rather than as
            // NULL.
            var nAddFacilityUIDParameter = nAddFacilityUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nAddFacilityUID", nAddFacilityUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nAddFacilityUID", typeof(global::System.Guid));
    
            var nAddUserUIDParameter = nAddUserUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nAddUserUID", nAddUserUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nAddUserUID", typeof(global::System.Guid));
    
            // Building all 69 parameters is purely in memory, and nothing is sent until the call
            // below. An exception raised while constructing any of them therefore leaves the
            // database untouched.
            var nImportUIDParameter = nImportUID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("nImportUID", nImportUID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("nImportUID", typeof(global::System.Guid));
    
            // DbContext exposes its ObjectContext only through its explicit IObjectContextAdapter
            // implementation, which is why the cast is needed. ExecuteFunction with no result type
            // runs the import as a non-query straight away, independent of the change tracker.
            // Tracked but unsaved entities are not written by it, and already loaded entities do
            // not reflect its effects until they are reloaded. The returned int is the
            // affected-row count reported by the provider. It can be -1 when the database
            // suppresses row counts, so callers should not treat it as proof of success.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertPointExLogical", nPointExLogicalUIDParameter, nPointUIDParameter, lField001Parameter, lField002Parameter, lField003Parameter, lField004Parameter, lField005Parameter, lField006Parameter, lField007Parameter, lField008Parameter, lField009Parameter, lField010Parameter, lField011Parameter, lField012Parameter, lField013Parameter, lField014Parameter, lField015Parameter, lField016Parameter, lField017Parameter, lField018Parameter, lField019Parameter, lField020Parameter, lField021Parameter, lField022Parameter, lField023Parameter, lField024Parameter, lField025Parameter, lField026Parameter, lField027Parameter, lField028Parameter, lField029Parameter, lField030Parameter, lField031Parameter, lField032Parameter, lField033Parameter, lField034Parameter, lField035Parameter, lField036Parameter, lField037Parameter, lField038Parameter, lField039Parameter, lField040Parameter, lField041Parameter, lField042Parameter, lField043Parameter, lField044Parameter, lField045Parameter, lField046Parameter, lField047Parameter, lField048Parameter, lField049Parameter, lField050Parameter, lField051Parameter, lField052Parameter, lField053Parameter, lField054Parameter, lField055Parameter, lField056Parameter, lField057Parameter, lField058Parameter, lField059Parameter, lField060Parameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, nImportUIDParameter);
        }
    }
}
