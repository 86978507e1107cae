/*
 * Runs the store function mapped as "InsertPointExNumeric" through the EF6 context, passing it 189
 * named, typed parameters built from the caller's nullable arguments. Each argument goes through
 * the same rule: if it has a value, it becomes an ObjectParameter carrying that value; if it is
 * null, it becomes an ObjectParameter carrying only a CLR type. The full set is handed to the
 * underlying ObjectContext in a single call. Nothing is cached or shared between calls, so every
 * invocation builds a fresh parameter set. The command runs immediately, outside SaveChanges and
 * the change tracker, and its int result is returned unchanged.
 */
namespace MetConnectService
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;

    public partial class metconnectEntities : DbContext
    {
        /// <summary>
        /// Takes 189 nullable arguments: two leading Guids, then sixty groups of a double and two
        /// Guids numbered 001 to 060, then four ints and three more Guids. Every value may be null,
        /// but none may be omitted, because there are no default values, so callers must supply all
        /// of them in order. The method is virtual so a derived context or a test double can
        /// replace the call without reaching a database. To add or remove a field, change the
        /// signature, its parameter block and the ExecuteFunction argument list together, then
        /// update every caller.
        /// </summary>
        public virtual int InsertPointExNumeric(Nullable<System.Guid> nPointExNumericUID, Nullable<System.Guid> nPointUID, Nullable<double> nField001, Nullable<System.Guid> nField001UnitUID, Nullable<System.Guid> nField001FormatUID, Nullable<double> nField002, Nullable<System.Guid> nField002UnitUID, Nullable<System.Guid> nField002FormatUID, Nullable<double> nField003, Nullable<System.Guid> nField003UnitUID, Nullable<System.Guid> nField003FormatUID, Nullable<double> nField004, Nullable<System.Guid> nField004UnitUID, Nullable<System.Guid> nField004FormatUID, Nullable<double> nField005, Nullable<System.Guid> nField005UnitUID, Nullable<System.Guid> nField005FormatUID, Nullable<double> nField006, Nullable<System.Guid> nField006UnitUID, Nullable<System.Guid> nField006FormatUID, Nullable<double> nField007, Nullable<System.Guid> nField007UnitUID, Nullable<System.Guid> nField007FormatUID, Nullable<double> nField008, Nullable<System.Guid> nField008UnitUID, Nullable<System.Guid> nField008FormatUID, Nullable<double> nField009, Nullable<System.Guid> nField009UnitUID, Nullable<System.Guid> nField009FormatUID, Nullable<double> nField010, Nullable<System.Guid> nField010UnitUID, Nullable<System.Guid> nField010FormatUID, Nullable<double> nField011, Nullable<System.Guid> nField011UnitUID, Nullable<System.Guid> nField011FormatUID, Nullable<double> nField012, Nullable<System.Guid> nField012UnitUID, Nullable<System.Guid> nField012FormatUID, Nullable<double> nField013, Nullable<System.Guid> nField013UnitUID, Nullable<System.Guid> nField013FormatUID, Nullable<double> nField014, Nullable<System.Guid> nField014UnitUID, Nullable<System.Guid> nField014FormatUID, Nullable<double> nField015, Nullable<System.Guid> nField015UnitUID, Nullable<System.Guid> nField015FormatUID, Nullable<double> nField016, Nullable<System.Guid> nField016UnitUID, Nullable<System.Guid> nField016FormatUID, Nullable<double> nField017, Nullable<System.Guid> nField017UnitUID, Nullable<System.Guid> nField017FormatUID, Nullable<double> nField018, Nullable<System.Guid> nField018UnitUID, Nullable<System.Guid> nField018FormatUID, Nullable<double> nField019, Nullable<System.Guid> nField019UnitUID, Nullable<System.Guid> nField019FormatUID, Nullable<double> nField020, Nullable<System.Guid> nField020UnitUID, Nullable<System.Guid> nField020FormatUID, Nullable<double> nField021, Nullable<System.Guid> nField021UnitUID, Nullable<System.Guid> nField021FormatUID, Nullable<double> nField022, Nullable<System.Guid> nField022UnitUID, Nullable<System.Guid> nField022FormatUID, Nullable<double> nField023, Nullable<System.Guid> nField023UnitUID, Nullable<System.Guid> nField023FormatUID, Nullable<double> nField024, Nullable<System.Guid> nField024UnitUID, Nullable<System.Guid> nField024FormatUID, Nullable<double> nField025, Nullable<System.Guid> nField025UnitUID, Nullable<System.Guid> nField025FormatUID, Nullable<double> nField026, Nullable<System.Guid> nField026UnitUID, Nullable<System.Guid> nField026FormatUID, Nullable<double> nField027, Nullable<System.Guid> nField027UnitUID, Nullable<System.Guid> nField027FormatUID, Nullable<double> nField028, Nullable<System.Guid> nField028UnitUID, Nullable<System.Guid> nField028FormatUID, Nullable<double> nField029, Nullable<System.Guid> nField029UnitUID, Nullable<System.Guid> nField029FormatUID, Nullable<double> nField030, Nullable<System.Guid> nField030UnitUID, Nullable<System.Guid> nField030FormatUID, Nullable<double> nField031, Nullable<System.Guid> nField031UnitUID, Nullable<System.Guid> nField031FormatUID, Nullable<double> nField032, Nullable<System.Guid> nField032UnitUID, Nullable<System.Guid> nField032FormatUID, Nullable<double> nField033, Nullable<System.Guid> nField033UnitUID, Nullable<System.Guid> nField033FormatUID, Nullable<double> nField034, Nullable<System.Guid> nField034UnitUID, Nullable<System.Guid> nField034FormatUID, Nullable<double> nField035, Nullable<System.Guid> nField035UnitUID, Nullable<System.Guid> nField035FormatUID, Nullable<double> nField036, Nullable<System.Guid> nField036UnitUID, Nullable<System.Guid> nField036FormatUID, Nullable<double> nField037, Nullable<System.Guid> nField037UnitUID, Nullable<System.Guid> nField037FormatUID, Nullable<double> nField038, Nullable<System.Guid> nField038UnitUID, Nullable<System.Guid> nField038FormatUID, Nullable<double> nField039, Nullable<System.Guid> nField039UnitUID, Nullable<System.Guid> nField039FormatUID, Nullable<double> nField040, Nullable<System.Guid> nField040UnitUID, Nullable<System.Guid> nField040FormatUID, Nullable<double> nField041, Nullable<System.Guid> nField041UnitUID, Nullable<System.Guid> nField041FormatUID, Nullable<double> nField042, Nullable<System.Guid> nField042UnitUID, Nullable<System.Guid> nField042FormatUID, Nullable<double> nField043, Nullable<System.Guid> nField043UnitUID, Nullable<System.Guid> nField043FormatUID, Nullable<double> nField044, Nullable<System.Guid> nField044UnitUID, Nullable<System.Guid> nField044FormatUID, Nullable<double> nField045, Nullable<System.Guid> nField045UnitUID, Nullable<System.Guid> nField045FormatUID, Nullable<double> nField046, Nullable<System.Guid> nField046UnitUID, Nullable<System.Guid> nField046FormatUID, Nullable<double> nField047, Nullable<System.Guid> nField047UnitUID, Nullable<System.Guid> nField047FormatUID, Nullable<double> nField048, Nullable<System.Guid> nField048UnitUID, Nullable<System.Guid> nField048FormatUID, Nullable<double> nField049, Nullable<System.Guid> nField049UnitUID, Nullable<System.Guid> nField049FormatUID, Nullable<double> nField050, Nullable<System.Guid> nField050UnitUID, Nullable<System.Guid> nField050FormatUID, Nullable<double> nField051, Nullable<System.Guid> nField051UnitUID, Nullable<System.Guid> nField051FormatUID, Nullable<double> nField052, Nullable<System.Guid> nField052UnitUID, Nullable<System.Guid> nField052FormatUID, Nullable<double> nField053, Nullable<System.Guid> nField053UnitUID, Nullable<System.Guid> nField053FormatUID, Nullable<double> nField054, Nullable<System.Guid> nField054UnitUID, Nullable<System.Guid> nField054FormatUID, Nullable<double> nField055, Nullable<System.Guid> nField055UnitUID, Nullable<System.Guid> nField055FormatUID, Nullable<double> nField056, Nullable<System.Guid> nField056UnitUID, Nullable<System.Guid> nField056FormatUID, Nullable<double> nField057, Nullable<System.Guid> nField057UnitUID, Nullable<System.Guid> nField057FormatUID, Nullable<double> nField058, Nullable<System.Guid> nField058UnitUID, Nullable<System.Guid> nField058FormatUID, Nullable<double> nField059, Nullable<System.Guid> nField059UnitUID, Nullable<System.Guid> nField059FormatUID, Nullable<double> nField060, Nullable<System.Guid> nField060UnitUID, Nullable<System.Guid> nField060FormatUID, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.Guid> nImportUID)
        {
            // The pattern used for every argument starts here. When the nullable has a value, the
            // two-argument constructor receives it boxed, which yields a plain boxed Guid, so EF
            // infers the parameter type from the value. When it is null, the constructor taking a
            // Type is used instead. That parameter still declares Guid as its type but has a null
            // Value, and EF sends it as a typed NULL rather than an untyped one.
            var nPointExNumericUIDParameter = nPointExNumericUID.HasValue ?
                new ObjectParameter("nPointExNumericUID", nPointExNumericUID) :
                new ObjectParameter("nPointExNumericUID", typeof(System.Guid));
    
            // Built exactly like the id above and independent of it. Nothing here checks that it
            // differs from nPointExNumericUID or refers to an existing row, so any such rule is
            // left to the store function. A violation would surface as an exception from the
            // ExecuteFunction call at the end.
            var nPointUIDParameter = nPointUID.HasValue ?
                new ObjectParameter("nPointUID", nPointUID) :
                new ObjectParameter("nPointUID", typeof(System.Guid));
    
            // Example: with nField001 = 12.5 the first branch runs, and the parameter named
            // "nField001" gets Value 12.5 with type Double. With nField001 = null the second
            // branch runs, and the parameter keeps type Double but has a null Value. A value of
            // 0.0 still has HasValue true, so zero is sent as zero and stays distinct from a
            // missing value.
            var nField001Parameter = nField001.HasValue ?
                new ObjectParameter("nField001", nField001) :
                new ObjectParameter("nField001", typeof(double));
    
            // The unit id is handled on its own and is not tied to the value before it. Calling
            // with nField001 = 12.5 and nField001UnitUID = null produces a real double parameter
            // next to a Guid-typed NULL. The reverse, a unit with no value, is accepted just the
            // same. Whether mixed groups like these make sense is decided only by the store
            // function.
            var nField001UnitUIDParameter = nField001UnitUID.HasValue ?
                new ObjectParameter("nField001UnitUID", nField001UnitUID) :
                new ObjectParameter("nField001UnitUID", typeof(System.Guid));
    
            // Completes the first group of three. Every group uses the same naming shape: the bare
            // field name for the double, then that name with UnitUID and FormatUID appended. The
            // string passed to the ObjectParameter constructor is the name EF binds to the
            // function import's parameter, so it must match the name declared in the model, not
            // just the C# argument name.
            var nField001FormatUIDParameter = nField001FormatUID.HasValue ?
                new ObjectParameter("nField001FormatUID", nField001FormatUID) :
                new ObjectParameter("nField001FormatUID", typeof(System.Guid));
    
            // From here the three-step block repeats for fields 002 through 060, with only the
            // three-digit number changing. Because the numbers are zero-padded, a text search for
            // "nField002" finds its own group and never nField020. Keep the padding when editing
            // so names, locals and argument-list entries stay easy to line up.
            var nField002Parameter = nField002.HasValue ?
                new ObjectParameter("nField002", nField002) :
                new ObjectParameter("nField002", typeof(double));
    
            // The value type and the type literal in the null branch must agree: here a
            // Nullable<Guid> value and typeof(System.Guid). If they diverged, a call with a value
            // and a call with null would declare different types for the same parameter name, and
            // the store could see different parameter types depending on the data.
            var nField002UnitUIDParameter = nField002UnitUID.HasValue ?
                new ObjectParameter("nField002UnitUID", nField002UnitUID) :
                new ObjectParameter("nField002UnitUID", typeof(System.Guid));
    
            var nField002FormatUIDParameter = nField002FormatUID.HasValue ?
                new ObjectParameter("nField002FormatUID", nField002FormatUID) :
                new ObjectParameter("nField002FormatUID", typeof(System.Guid));
    
            // Example of a fully populated group: nField003 = -4.25 with both Guids set yields
            // three parameters whose Values are that double and the two Guids. Negative numbers
            // pass through unchanged. This method does no range check, rounding or unit
            // conversion, so any scaling must happen before the call or inside the store function.
            var nField003Parameter = nField003.HasValue ?
                new ObjectParameter("nField003", nField003) :
                new ObjectParameter("nField003", typeof(double));
    
            var nField003UnitUIDParameter = nField003UnitUID.HasValue ?
                new ObjectParameter("nField003UnitUID", nField003UnitUID) :
                new ObjectParameter("nField003UnitUID", typeof(System.Guid));
    
            var nField003FormatUIDParameter = nField003FormatUID.HasValue ?
                new ObjectParameter("nField003FormatUID", nField003FormatUID) :
                new ObjectParameter("nField003FormatUID", typeof(System.Guid));
    
            // Each block allocates a new ObjectParameter on every call, 189 in all, and none of
            // them is stored in a field or reused. No parameter object is therefore shared between
            // two invocations, even when they pass identical arguments.
            var nField004Parameter = nField004.HasValue ?
                new ObjectParameter("nField004", nField004) :
                new ObjectParameter("nField004", typeof(double));
    
            var nField004UnitUIDParameter = nField004UnitUID.HasValue ?
                new ObjectParameter("nField004UnitUID", nField004UnitUID) :
                new ObjectParameter("nField004UnitUID", typeof(System.Guid));
    
            var nField004FormatUIDParameter = nField004FormatUID.HasValue ?
                new ObjectParameter("nField004FormatUID", nField004FormatUID) :
                new ObjectParameter("nField004FormatUID", typeof(System.Guid));
    
            var nField005Parameter = nField005.HasValue ?
                new ObjectParameter("nField005", nField005) :
                new ObjectParameter("nField005", typeof(double));
    
            var nField005UnitUIDParameter = nField005UnitUID.HasValue ?
                new ObjectParameter("nField005UnitUID", nField005UnitUID) :
                new ObjectParameter("nField005UnitUID", typeof(System.Guid));
    
            var nField005FormatUIDParameter = nField005FormatUID.HasValue ?
                new ObjectParameter("nField005FormatUID", nField005FormatUID) :
                new ObjectParameter("nField005FormatUID", typeof(System.Guid));
    
            // The unit and format ids of every group share the type Nullable<Guid>, and so do the
            // neighbouring groups' ids. A caller that passes arguments by position can swap two of
            // them without any compiler error. Named arguments at the call site, such as
            // nField006UnitUID: unitId, make the mapping explicit.
            var nField006Parameter = nField006.HasValue ?
                new ObjectParameter("nField006", nField006) :
                new ObjectParameter("nField006", typeof(double));
    
            var nField006UnitUIDParameter = nField006UnitUID.HasValue ?
                new ObjectParameter("nField006UnitUID", nField006UnitUID) :
                new ObjectParameter("nField006UnitUID", typeof(System.Guid));
    
            var nField006FormatUIDParameter = nField006FormatUID.HasValue ?
                new ObjectParameter("nField006FormatUID", nField006FormatUID) :
                new ObjectParameter("nField006FormatUID", typeof(System.Guid));
    
            var nField007Parameter = nField007.HasValue ?
                new ObjectParameter("nField007", nField007) :
                new ObjectParameter("nField007", typeof(double));
    
            var nField007UnitUIDParameter = nField007UnitUID.HasValue ?
                new ObjectParameter("nField007UnitUID", nField007UnitUID) :
                new ObjectParameter("nField007UnitUID", typeof(System.Guid));
    
            var nField007FormatUIDParameter = nField007FormatUID.HasValue ?
                new ObjectParameter("nField007FormatUID", nField007FormatUID) :
                new ObjectParameter("nField007FormatUID", typeof(System.Guid));
    
            var nField008Parameter = nField008.HasValue ?
                new ObjectParameter("nField008", nField008) :
                new ObjectParameter("nField008", typeof(double));
    
            var nField008UnitUIDParameter = nField008UnitUID.HasValue ?
                new ObjectParameter("nField008UnitUID", nField008UnitUID) :
                new ObjectParameter("nField008UnitUID", typeof(System.Guid));
    
            var nField008FormatUIDParameter = nField008FormatUID.HasValue ?
                new ObjectParameter("nField008FormatUID", nField008FormatUID) :
                new ObjectParameter("nField008FormatUID", typeof(System.Guid));
    
            var nField009Parameter = nField009.HasValue ?
                new ObjectParameter("nField009", nField009) :
                new ObjectParameter("nField009", typeof(double));
    
            var nField009UnitUIDParameter = nField009UnitUID.HasValue ?
                new ObjectParameter("nField009UnitUID", nField009UnitUID) :
                new ObjectParameter("nField009UnitUID", typeof(System.Guid));
    
            var nField009FormatUIDParameter = nField009FormatUID.HasValue ?
                new ObjectParameter("nField009FormatUID", nField009FormatUID) :
                new ObjectParameter("nField009FormatUID", typeof(System.Guid));
    
            // Worked position: counting from zero in the ExecuteFunction argument list, the two
            // leading ids take slots 0 and 1. The value of field n then sits at slot 3n - 1,
            // followed by its unit and format. For field 010 that gives slots 29, 30 and 31; for
            // field 060 it gives 179, 180 and 181. The four ints fill slots 182 to 185 and the
            // last three Guids fill 186 to 188, for 189 arguments in total.
            var nField010Parameter = nField010.HasValue ?
                new ObjectParameter("nField010", nField010) :
                new ObjectParameter("nField010", typeof(double));
    
            var nField010UnitUIDParameter = nField010UnitUID.HasValue ?
                new ObjectParameter("nField010UnitUID", nField010UnitUID) :
                new ObjectParameter("nField010UnitUID", typeof(System.Guid));
    
            var nField010FormatUIDParameter = nField010FormatUID.HasValue ?
                new ObjectParameter("nField010FormatUID", nField010FormatUID) :
                new ObjectParameter("nField010FormatUID", typeof(System.Guid));
    
            var nField011Parameter = nField011.HasValue ?
                new ObjectParameter("nField011", nField011) :
                new ObjectParameter("nField011", typeof(double));
    
            var nField011UnitUIDParameter = nField011UnitUID.HasValue ?
                new ObjectParameter("nField011UnitUID", nField011UnitUID) :
                new ObjectParameter("nField011UnitUID", typeof(System.Guid));
    
            var nField011FormatUIDParameter = nField011FormatUID.HasValue ?
                new ObjectParameter("nField011FormatUID", nField011FormatUID) :
                new ObjectParameter("nField011FormatUID", typeof(System.Guid));
    
            var nField012Parameter = nField012.HasValue ?
                new ObjectParameter("nField012", nField012) :
                new ObjectParameter("nField012", typeof(double));
    
            var nField012UnitUIDParameter = nField012UnitUID.HasValue ?
                new ObjectParameter("nField012UnitUID", nField012UnitUID) :
                new ObjectParameter("nField012UnitUID", typeof(System.Guid));
    
            var nField012FormatUIDParameter = nField012FormatUID.HasValue ?
                new ObjectParameter("nField012FormatUID", nField012FormatUID) :
                new ObjectParameter("nField012FormatUID", typeof(System.Guid));
    
            var nField013Parameter = nField013.HasValue ?
                new ObjectParameter("nField013", nField013) :
                new ObjectParameter("nField013", typeof(double));
    
            var nField013UnitUIDParameter = nField013UnitUID.HasValue ?
                new ObjectParameter("nField013UnitUID", nField013UnitUID) :
                new ObjectParameter("nField013UnitUID", typeof(System.Guid));
    
            var nField013FormatUIDParameter = nField013FormatUID.HasValue ?
                new ObjectParameter("nField013FormatUID", nField013FormatUID) :
                new ObjectParameter("nField013FormatUID", typeof(System.Guid));
    
            // Names are string literals, so a wrong digit in one of them still compiles and is
            // only detected when the function runs against the model. When changing a block,
            // compare the string, the local variable name and the argument name carrying the same
            // number.
            var nField014Parameter = nField014.HasValue ?
                new ObjectParameter("nField014", nField014) :
                new ObjectParameter("nField014", typeof(double));
    
            var nField014UnitUIDParameter = nField014UnitUID.HasValue ?
                new ObjectParameter("nField014UnitUID", nField014UnitUID) :
                new ObjectParameter("nField014UnitUID", typeof(System.Guid));
    
            var nField014FormatUIDParameter = nField014FormatUID.HasValue ?
                new ObjectParameter("nField014FormatUID", nField014FormatUID) :
                new ObjectParameter("nField014FormatUID", typeof(System.Guid));
    
            var nField015Parameter = nField015.HasValue ?
                new ObjectParameter("nField015", nField015) :
                new ObjectParameter("nField015", typeof(double));
    
            var nField015UnitUIDParameter = nField015UnitUID.HasValue ?
                new ObjectParameter("nField015UnitUID", nField015UnitUID) :
                new ObjectParameter("nField015UnitUID", typeof(System.Guid));
    
            var nField015FormatUIDParameter = nField015FormatUID.HasValue ?
                new ObjectParameter("nField015FormatUID", nField015FormatUID) :
                new ObjectParameter("nField015FormatUID", typeof(System.Guid));
    
            var nField016Parameter = nField016.HasValue ?
                new ObjectParameter("nField016", nField016) :
                new ObjectParameter("nField016", typeof(double));
    
            var nField016UnitUIDParameter = nField016UnitUID.HasValue ?
                new ObjectParameter("nField016UnitUID", nField016UnitUID) :
                new ObjectParameter("nField016UnitUID", typeof(System.Guid));
    
            var nField016FormatUIDParameter = nField016FormatUID.HasValue ?
                new ObjectParameter("nField016FormatUID", nField016FormatUID) :
                new ObjectParameter("nField016FormatUID", typeof(System.Guid));
    
            var nField017Parameter = nField017.HasValue ?
                new ObjectParameter("nField017", nField017) :
                new ObjectParameter("nField017", typeof(double));
    
            var nField017UnitUIDParameter = nField017UnitUID.HasValue ?
                new ObjectParameter("nField017UnitUID", nField017UnitUID) :
                new ObjectParameter("nField017UnitUID", typeof(System.Guid));
    
            var nField017FormatUIDParameter = nField017FormatUID.HasValue ?
                new ObjectParameter("nField017FormatUID", nField017FormatUID) :
                new ObjectParameter("nField017FormatUID", typeof(System.Guid));
    
            var nField018Parameter = nField018.HasValue ?
                new ObjectParameter("nField018", nField018) :
                new ObjectParameter("nField018", typeof(double));
    
            var nField018UnitUIDParameter = nField018UnitUID.HasValue ?
                new ObjectParameter("nField018UnitUID", nField018UnitUID) :
                new ObjectParameter("nField018UnitUID", typeof(System.Guid));
    
            var nField018FormatUIDParameter = nField018FormatUID.HasValue ?
                new ObjectParameter("nField018FormatUID", nField018FormatUID) :
                new ObjectParameter("nField018FormatUID", typeof(System.Guid));
    
            var nField019Parameter = nField019.HasValue ?
                new ObjectParameter("nField019", nField019) :
                new ObjectParameter("nField019", typeof(double));
    
            var nField019UnitUIDParameter = nField019UnitUID.HasValue ?
                new ObjectParameter("nField019UnitUID", nField019UnitUID) :
                new ObjectParameter("nField019UnitUID", typeof(System.Guid));
    
            var nField019FormatUIDParameter = nField019FormatUID.HasValue ?
                new ObjectParameter("nField019FormatUID", nField019FormatUID) :
                new ObjectParameter("nField019FormatUID", typeof(System.Guid));
    
            // Fields from twenty onward follow the identical shape. Nothing in the code treats
            // higher-numbered fields differently, so a field left null is sent as NULL whether it
            // is 002 or 060, and the caller alone decides how many groups to fill.
            var nField020Parameter = nField020.HasValue ?
                new ObjectParameter("nField020", nField020) :
                new ObjectParameter("nField020", typeof(double));
    
            var nField020UnitUIDParameter = nField020UnitUID.HasValue ?
                new ObjectParameter("nField020UnitUID", nField020UnitUID) :
                new ObjectParameter("nField020UnitUID", typeof(System.Guid));
    
            var nField020FormatUIDParameter = nField020FormatUID.HasValue ?
                new ObjectParameter("nField020FormatUID", nField020FormatUID) :
                new ObjectParameter("nField020FormatUID", typeof(System.Guid));
    
            var nField021Parameter = nField021.HasValue ?
                new ObjectParameter("nField021", nField021) :
                new ObjectParameter("nField021", typeof(double));
    
            var nField021UnitUIDParameter = nField021UnitUID.HasValue ?
                new ObjectParameter("nField021UnitUID", nField021UnitUID) :
                new ObjectParameter("nField021UnitUID", typeof(System.Guid));
    
            var nField021FormatUIDParameter = nField021FormatUID.HasValue ?
                new ObjectParameter("nField021FormatUID", nField021FormatUID) :
                new ObjectParameter("nField021FormatUID", typeof(System.Guid));
    
            var nField022Parameter = nField022.HasValue ?
                new ObjectParameter("nField022", nField022) :
                new ObjectParameter("nField022", typeof(double));
    
            var nField022UnitUIDParameter = nField022UnitUID.HasValue ?
                new ObjectParameter("nField022UnitUID", nField022UnitUID) :
                new ObjectParameter("nField022UnitUID", typeof(System.Guid));
    
            var nField022FormatUIDParameter = nField022FormatUID.HasValue ?
                new ObjectParameter("nField022FormatUID", nField022FormatUID) :
                new ObjectParameter("nField022FormatUID", typeof(System.Guid));
    
            var nField023Parameter = nField023.HasValue ?
                new ObjectParameter("nField023", nField023) :
                new ObjectParameter("nField023", typeof(double));
    
            var nField023UnitUIDParameter = nField023UnitUID.HasValue ?
                new ObjectParameter("nField023UnitUID", nField023UnitUID) :
                new ObjectParameter("nField023UnitUID", typeof(System.Guid));
    
            var nField023FormatUIDParameter = nField023FormatUID.HasValue ?
                new ObjectParameter("nField023FormatUID", nField023FormatUID) :
                new ObjectParameter("nField023FormatUID", typeof(System.Guid));
    
            var nField024Parameter = nField024.HasValue ?
                new ObjectParameter("nField024", nField024) :
                new ObjectParameter("nField024", typeof(double));
    
            var nField024UnitUIDParameter = nField024UnitUID.HasValue ?
                new ObjectParameter("nField024UnitUID", nField024UnitUID) :
                new ObjectParameter("nField024UnitUID", typeof(System.Guid));
    
            var nField024FormatUIDParameter = nField024FormatUID.HasValue ?
                new ObjectParameter("nField024FormatUID", nField024FormatUID) :
                new ObjectParameter("nField024FormatUID", typeof(System.Guid));
    
            var nField025Parameter = nField025.HasValue ?
                new ObjectParameter("nField025", nField025) :
                new ObjectParameter("nField025", typeof(double));
    
            var nField025UnitUIDParameter = nField025UnitUID.HasValue ?
                new ObjectParameter("nField025UnitUID", nField025UnitUID) :
                new ObjectParameter("nField025UnitUID", typeof(System.Guid));
    
            var nField025FormatUIDParameter = nField025FormatUID.HasValue ?
                new ObjectParameter("nField025FormatUID", nField025FormatUID) :
                new ObjectParameter("nField025FormatUID", typeof(System.Guid));
    
            var nField026Parameter = nField026.HasValue ?
                new ObjectParameter("nField026", nField026) :
                new ObjectParameter("nField026", typeof(double));
    
            var nField026UnitUIDParameter = nField026UnitUID.HasValue ?
                new ObjectParameter("nField026UnitUID", nField026UnitUID) :
                new ObjectParameter("nField026UnitUID", typeof(System.Guid));
    
            var nField026FormatUIDParameter = nField026FormatUID.HasValue ?
                new ObjectParameter("nField026FormatUID", nField026FormatUID) :
                new ObjectParameter("nField026FormatUID", typeof(System.Guid));
    
            var nField027Parameter = nField027.HasValue ?
                new ObjectParameter("nField027", nField027) :
                new ObjectParameter("nField027", typeof(double));
    
            var nField027UnitUIDParameter = nField027UnitUID.HasValue ?
                new ObjectParameter("nField027UnitUID", nField027UnitUID) :
                new ObjectParameter("nField027UnitUID", typeof(System.Guid));
    
            var nField027FormatUIDParameter = nField027FormatUID.HasValue ?
                new ObjectParameter("nField027FormatUID", nField027FormatUID) :
                new ObjectParameter("nField027FormatUID", typeof(System.Guid));
    
            var nField028Parameter = nField028.HasValue ?
                new ObjectParameter("nField028", nField028) :
                new ObjectParameter("nField028", typeof(double));
    
            var nField028UnitUIDParameter = nField028UnitUID.HasValue ?
                new ObjectParameter("nField028UnitUID", nField028UnitUID) :
                new ObjectParameter("nField028UnitUID", typeof(System.Guid));
    
            var nField028FormatUIDParameter = nField028FormatUID.HasValue ?
                new ObjectParameter("nField028FormatUID", nField028FormatUID) :
                new ObjectParameter("nField028FormatUID", typeof(System.Guid));
    
            var nField029Parameter = nField029.HasValue ?
                new ObjectParameter("nField029", nField029) :
                new ObjectParameter("nField029", typeof(double));
    
            var nField029UnitUIDParameter = nField029UnitUID.HasValue ?
                new ObjectParameter("nField029UnitUID", nField029UnitUID) :
                new ObjectParameter("nField029UnitUID", typeof(System.Guid));
    
            var nField029FormatUIDParameter = nField029FormatUID.HasValue ?
                new ObjectParameter("nField029FormatUID", nField029FormatUID) :
                new ObjectParameter("nField029FormatUID", typeof(System.Guid));
    
            // Example of a sparse call: if only groups 001 to 003 carry values, groups 004 to 060
            // still each produce three parameters with null Values and their declared types. The
            // store therefore always receives all 180 field parameters, however many of them are
            // used.
            var nField030Parameter = nField030.HasValue ?
                new ObjectParameter("nField030", nField030) :
                new ObjectParameter("nField030", typeof(double));
    
            var nField030UnitUIDParameter = nField030UnitUID.HasValue ?
                new ObjectParameter("nField030UnitUID", nField030UnitUID) :
                new ObjectParameter("nField030UnitUID", typeof(System.Guid));
    
            var nField030FormatUIDParameter = nField030FormatUID.HasValue ?
                new ObjectParameter("nField030FormatUID", nField030FormatUID) :
                new ObjectParameter("nField030FormatUID", typeof(System.Guid));
    
            var nField031Parameter = nField031.HasValue ?
                new ObjectParameter("nField031", nField031) :
                new ObjectParameter("nField031", typeof(double));
    
            var nField031UnitUIDParameter = nField031UnitUID.HasValue ?
                new ObjectParameter("nField031UnitUID", nField031UnitUID) :
                new ObjectParameter("nField031UnitUID", typeof(System.Guid));
    
            var nField031FormatUIDParameter = nField031FormatUID.HasValue ?
                new ObjectParameter("nField031FormatUID", nField031FormatUID) :
                new ObjectParameter("nField031FormatUID", typeof(System.Guid));
    
            var nField032Parameter = nField032.HasValue ?
                new ObjectParameter("nField032", nField032) :
                new ObjectParameter("nField032", typeof(double));
    
            var nField032UnitUIDParameter = nField032UnitUID.HasValue ?
                new ObjectParameter("nField032UnitUID", nField032UnitUID) :
                new ObjectParameter("nField032UnitUID", typeof(System.Guid));
    
            var nField032FormatUIDParameter = nField032FormatUID.HasValue ?
                new ObjectParameter("nField032FormatUID", nField032FormatUID) :
                new ObjectParameter("nField032FormatUID", typeof(System.Guid));
    
            var nField033Parameter = nField033.HasValue ?
                new ObjectParameter("nField033", nField033) :
                new ObjectParameter("nField033", typeof(double));
    
            var nField033UnitUIDParameter = nField033UnitUID.HasValue ?
                new ObjectParameter("nField033UnitUID", nField033UnitUID) :
                new ObjectParameter("nField033UnitUID", typeof(System.Guid));
    
            var nField033FormatUIDParameter = nField033FormatUID.HasValue ?
                new ObjectParameter("nField033FormatUID", nField033FormatUID) :
                new ObjectParameter("nField033FormatUID", typeof(System.Guid));
    
            var nField034Parameter = nField034.HasValue ?
                new ObjectParameter("nField034", nField034) :
                new ObjectParameter("nField034", typeof(double));
    
            var nField034UnitUIDParameter = nField034UnitUID.HasValue ?
                new ObjectParameter("nField034UnitUID", nField034UnitUID) :
                new ObjectParameter("nField034UnitUID", typeof(System.Guid));
    
            var nField034FormatUIDParameter = nField034FormatUID.HasValue ?
                new ObjectParameter("nField034FormatUID", nField034FormatUID) :
                new ObjectParameter("nField034FormatUID", typeof(System.Guid));
    
            var nField035Parameter = nField035.HasValue ?
                new ObjectParameter("nField035", nField035) :
                new ObjectParameter("nField035", typeof(double));
    
            var nField035UnitUIDParameter = nField035UnitUID.HasValue ?
                new ObjectParameter("nField035UnitUID", nField035UnitUID) :
                new ObjectParameter("nField035UnitUID", typeof(System.Guid));
    
            var nField035FormatUIDParameter = nField035FormatUID.HasValue ?
                new ObjectParameter("nField035FormatUID", nField035FormatUID) :
                new ObjectParameter("nField035FormatUID", typeof(System.Guid));
    
            var nField036Parameter = nField036.HasValue ?
                new ObjectParameter("nField036", nField036) :
                new ObjectParameter("nField036", typeof(double));
    
            var nField036UnitUIDParameter = nField036UnitUID.HasValue ?
                new ObjectParameter("nField036UnitUID", nField036UnitUID) :
                new ObjectParameter("nField036UnitUID", typeof(System.Guid));
    
            var nField036FormatUIDParameter = nField036FormatUID.HasValue ?
                new ObjectParameter("nField036FormatUID", nField036FormatUID) :
                new ObjectParameter("nField036FormatUID", typeof(System.Guid));
    
            var nField037Parameter = nField037.HasValue ?
                new ObjectParameter("nField037", nField037) :
                new ObjectParameter("nField037", typeof(double));
    
            var nField037UnitUIDParameter = nField037UnitUID.HasValue ?
                new ObjectParameter("nField037UnitUID", nField037UnitUID) :
                new ObjectParameter("nField037UnitUID", typeof(System.Guid));
    
            var nField037FormatUIDParameter = nField037FormatUID.HasValue ?
                new ObjectParameter("nField037FormatUID", nField037FormatUID) :
                new ObjectParameter("nField037FormatUID", typeof(System.Guid));
    
            var nField038Parameter = nField038.HasValue ?
                new ObjectParameter("nField038", nField038) :
                new ObjectParameter("nField038", typeof(double));
    
            var nField038UnitUIDParameter = nField038UnitUID.HasValue ?
                new ObjectParameter("nField038UnitUID", nField038UnitUID) :
                new ObjectParameter("nField038UnitUID", typeof(System.Guid));
    
            var nField038FormatUIDParameter = nField038FormatUID.HasValue ?
                new ObjectParameter("nField038FormatUID", nField038FormatUID) :
                new ObjectParameter("nField038FormatUID", typeof(System.Guid));
    
            var nField039Parameter = nField039.HasValue ?
                new ObjectParameter("nField039", nField039) :
                new ObjectParameter("nField039", typeof(double));
    
            var nField039UnitUIDParameter = nField039UnitUID.HasValue ?
                new ObjectParameter("nField039UnitUID", nField039UnitUID) :
                new ObjectParameter("nField039UnitUID", typeof(System.Guid));
    
            var nField039FormatUIDParameter = nField039FormatUID.HasValue ?
                new ObjectParameter("nField039FormatUID", nField039FormatUID) :
                new ObjectParameter("nField039FormatUID", typeof(System.Guid));
    
            var nField040Parameter = nField040.HasValue ?
                new ObjectParameter("nField040", nField040) :
                new ObjectParameter("nField040", typeof(double));
    
            var nField040UnitUIDParameter = nField040UnitUID.HasValue ?
                new ObjectParameter("nField040UnitUID", nField040UnitUID) :
                new ObjectParameter("nField040UnitUID", typeof(System.Guid));
    
            var nField040FormatUIDParameter = nField040FormatUID.HasValue ?
                new ObjectParameter("nField040FormatUID", nField040FormatUID) :
                new ObjectParameter("nField040FormatUID", typeof(System.Guid));
    
            var nField041Parameter = nField041.HasValue ?
                new ObjectParameter("nField041", nField041) :
                new ObjectParameter("nField041", typeof(double));
    
            var nField041UnitUIDParameter = nField041UnitUID.HasValue ?
                new ObjectParameter("nField041UnitUID", nField041UnitUID) :
                new ObjectParameter("nField041UnitUID", typeof(System.Guid));
    
            var nField041FormatUIDParameter = nField041FormatUID.HasValue ?
                new ObjectParameter("nField041FormatUID", nField041FormatUID) :
                new ObjectParameter("nField041FormatUID", typeof(System.Guid));
    
            var nField042Parameter = nField042.HasValue ?
                new ObjectParameter("nField042", nField042) :
                new ObjectParameter("nField042", typeof(double));
    
            var nField042UnitUIDParameter = nField042UnitUID.HasValue ?
                new ObjectParameter("nField042UnitUID", nField042UnitUID) :
                new ObjectParameter("nField042UnitUID", typeof(System.Guid));
    
            var nField042FormatUIDParameter = nField042FormatUID.HasValue ?
                new ObjectParameter("nField042FormatUID", nField042FormatUID) :
                new ObjectParameter("nField042FormatUID", typeof(System.Guid));
    
            var nField043Parameter = nField043.HasValue ?
                new ObjectParameter("nField043", nField043) :
                new ObjectParameter("nField043", typeof(double));
    
            var nField043UnitUIDParameter = nField043UnitUID.HasValue ?
                new ObjectParameter("nField043UnitUID", nField043UnitUID) :
                new ObjectParameter("nField043UnitUID", typeof(System.Guid));
    
            var nField043FormatUIDParameter = nField043FormatUID.HasValue ?
                new ObjectParameter("nField043FormatUID", nField043FormatUID) :
                new ObjectParameter("nField043FormatUID", typeof(System.Guid));
    
            // Boxing a Nullable<double> that has a value yields a boxed double, not a boxed
            // Nullable. The Value seen by EF is therefore an ordinary Double, and the same type
            // appears whether the argument was supplied or left null.
            var nField044Parameter = nField044.HasValue ?
                new ObjectParameter("nField044", nField044) :
                new ObjectParameter("nField044", typeof(double));
    
            var nField044UnitUIDParameter = nField044UnitUID.HasValue ?
                new ObjectParameter("nField044UnitUID", nField044UnitUID) :
                new ObjectParameter("nField044UnitUID", typeof(System.Guid));
    
            var nField044FormatUIDParameter = nField044FormatUID.HasValue ?
                new ObjectParameter("nField044FormatUID", nField044FormatUID) :
                new ObjectParameter("nField044FormatUID", typeof(System.Guid));
    
            var nField045Parameter = nField045.HasValue ?
                new ObjectParameter("nField045", nField045) :
                new ObjectParameter("nField045", typeof(double));
    
            var nField045UnitUIDParameter = nField045UnitUID.HasValue ?
                new ObjectParameter("nField045UnitUID", nField045UnitUID) :
                new ObjectParameter("nField045UnitUID", typeof(System.Guid));
    
            var nField045FormatUIDParameter = nField045FormatUID.HasValue ?
                new ObjectParameter("nField045FormatUID", nField045FormatUID) :
                new ObjectParameter("nField045FormatUID", typeof(System.Guid));
    
            var nField046Parameter = nField046.HasValue ?
                new ObjectParameter("nField046", nField046) :
                new ObjectParameter("nField046", typeof(double));
    
            var nField046UnitUIDParameter = nField046UnitUID.HasValue ?
                new ObjectParameter("nField046UnitUID", nField046UnitUID) :
                new ObjectParameter("nField046UnitUID", typeof(System.Guid));
    
            var nField046FormatUIDParameter = nField046FormatUID.HasValue ?
                new ObjectParameter("nField046FormatUID", nField046FormatUID) :
                new ObjectParameter("nField046FormatUID", typeof(System.Guid));
    
            var nField047Parameter = nField047.HasValue ?
                new ObjectParameter("nField047", nField047) :
                new ObjectParameter("nField047", typeof(double));
    
            var nField047UnitUIDParameter = nField047UnitUID.HasValue ?
                new ObjectParameter("nField047UnitUID", nField047UnitUID) :
                new ObjectParameter("nField047UnitUID", typeof(System.Guid));
    
            var nField047FormatUIDParameter = nField047FormatUID.HasValue ?
                new ObjectParameter("nField047FormatUID", nField047FormatUID) :
                new ObjectParameter("nField047FormatUID", typeof(System.Guid));
    
            var nField048Parameter = nField048.HasValue ?
                new ObjectParameter("nField048", nField048) :
                new ObjectParameter("nField048", typeof(double));
    
            var nField048UnitUIDParameter = nField048UnitUID.HasValue ?
                new ObjectParameter("nField048UnitUID", nField048UnitUID) :
                new ObjectParameter("nField048UnitUID", typeof(System.Guid));
    
            var nField048FormatUIDParameter = nField048FormatUID.HasValue ?
                new ObjectParameter("nField048FormatUID", nField048FormatUID) :
                new ObjectParameter("nField048FormatUID", typeof(System.Guid));
    
            var nField049Parameter = nField049.HasValue ?
                new ObjectParameter("nField049", nField049) :
                new ObjectParameter("nField049", typeof(double));
    
            var nField049UnitUIDParameter = nField049UnitUID.HasValue ?
                new ObjectParameter("nField049UnitUID", nField049UnitUID) :
                new ObjectParameter("nField049UnitUID", typeof(System.Guid));
    
            var nField049FormatUIDParameter = nField049FormatUID.HasValue ?
                new ObjectParameter("nField049FormatUID", nField049FormatUID) :
                new ObjectParameter("nField049FormatUID", typeof(System.Guid));
    
            var nField050Parameter = nField050.HasValue ?
                new ObjectParameter("nField050", nField050) :
                new ObjectParameter("nField050", typeof(double));
    
            var nField050UnitUIDParameter = nField050UnitUID.HasValue ?
                new ObjectParameter("nField050UnitUID", nField050UnitUID) :
                new ObjectParameter("nField050UnitUID", typeof(System.Guid));
    
            var nField050FormatUIDParameter = nField050FormatUID.HasValue ?
                new ObjectParameter("nField050FormatUID", nField050FormatUID) :
                new ObjectParameter("nField050FormatUID", typeof(System.Guid));
    
            var nField051Parameter = nField051.HasValue ?
                new ObjectParameter("nField051", nField051) :
                new ObjectParameter("nField051", typeof(double));
    
            var nField051UnitUIDParameter = nField051UnitUID.HasValue ?
                new ObjectParameter("nField051UnitUID", nField051UnitUID) :
                new ObjectParameter("nField051UnitUID", typeof(System.Guid));
    
            var nField051FormatUIDParameter = nField051FormatUID.HasValue ?
                new ObjectParameter("nField051FormatUID", nField051FormatUID) :
                new ObjectParameter("nField051FormatUID", typeof(System.Guid));
    
            var nField052Parameter = nField052.HasValue ?
                new ObjectParameter("nField052", nField052) :
                new ObjectParameter("nField052", typeof(double));
    
            var nField052UnitUIDParameter = nField052UnitUID.HasValue ?
                new ObjectParameter("nField052UnitUID", nField052UnitUID) :
                new ObjectParameter("nField052UnitUID", typeof(System.Guid));
    
            var nField052FormatUIDParameter = nField052FormatUID.HasValue ?
                new ObjectParameter("nField052FormatUID", nField052FormatUID) :
                new ObjectParameter("nField052FormatUID", typeof(System.Guid));
    
            var nField053Parameter = nField053.HasValue ?
                new ObjectParameter("nField053", nField053) :
                new ObjectParameter("nField053", typeof(double));
    
            var nField053UnitUIDParameter = nField053UnitUID.HasValue ?
                new ObjectParameter("nField053UnitUID", nField053UnitUID) :
                new ObjectParameter("nField053UnitUID", typeof(System.Guid));
    
            var nField053FormatUIDParameter = nField053FormatUID.HasValue ?
                new ObjectParameter("nField053FormatUID", nField053FormatUID) :
                new ObjectParameter("nField053FormatUID", typeof(System.Guid));
    
            var nField054Parameter = nField054.HasValue ?
                new ObjectParameter("nField054", nField054) :
                new ObjectParameter("nField054", typeof(double));
    
            var nField054UnitUIDParameter = nField054UnitUID.HasValue ?
                new ObjectParameter("nField054UnitUID", nField054UnitUID) :
                new ObjectParameter("nField054UnitUID", typeof(System.Guid));
    
            var nField054FormatUIDParameter = nField054FormatUID.HasValue ?
                new ObjectParameter("nField054FormatUID", nField054FormatUID) :
                new ObjectParameter("nField054FormatUID", typeof(System.Guid));
    
            var nField055Parameter = nField055.HasValue ?
                new ObjectParameter("nField055", nField055) :
                new ObjectParameter("nField055", typeof(double));
    
            var nField055UnitUIDParameter = nField055UnitUID.HasValue ?
                new ObjectParameter("nField055UnitUID", nField055UnitUID) :
                new ObjectParameter("nField055UnitUID", typeof(System.Guid));
    
            var nField055FormatUIDParameter = nField055FormatUID.HasValue ?
                new ObjectParameter("nField055FormatUID", nField055FormatUID) :
                new ObjectParameter("nField055FormatUID", typeof(System.Guid));
    
            var nField056Parameter = nField056.HasValue ?
                new ObjectParameter("nField056", nField056) :
                new ObjectParameter("nField056", typeof(double));
    
            var nField056UnitUIDParameter = nField056UnitUID.HasValue ?
                new ObjectParameter("nField056UnitUID", nField056UnitUID) :
                new ObjectParameter("nField056UnitUID", typeof(System.Guid));
    
            var nField056FormatUIDParameter = nField056FormatUID.HasValue ?
                new ObjectParameter("nField056FormatUID", nField056FormatUID) :
                new ObjectParameter("nField056FormatUID", typeof(System.Guid));
    
            var nField057Parameter = nField057.HasValue ?
                new ObjectParameter("nField057", nField057) :
                new ObjectParameter("nField057", typeof(double));
    
            var nField057UnitUIDParameter = nField057UnitUID.HasValue ?
                new ObjectParameter("nField057UnitUID", nField057UnitUID) :
                new ObjectParameter("nField057UnitUID", typeof(System.Guid));
    
            var nField057FormatUIDParameter = nField057FormatUID.HasValue ?
                new ObjectParameter("nField057FormatUID", nField057FormatUID) :
                new ObjectParameter("nField057FormatUID", typeof(System.Guid));
    
            var nField058Parameter = nField058.HasValue ?
                new ObjectParameter("nField058", nField058) :
                new ObjectParameter("nField058", typeof(double));
    
            var nField058UnitUIDParameter = nField058UnitUID.HasValue ?
                new ObjectParameter("nField058UnitUID", nField058UnitUID) :
                new ObjectParameter("nField058UnitUID", typeof(System.Guid));
    
            var nField058FormatUIDParameter = nField058FormatUID.HasValue ?
                new ObjectParameter("nField058FormatUID", nField058FormatUID) :
                new ObjectParameter("nField058FormatUID", typeof(System.Guid));
    
            var nField059Parameter = nField059.HasValue ?
                new ObjectParameter("nField059", nField059) :
                new ObjectParameter("nField059", typeof(double));
    
            var nField059UnitUIDParameter = nField059UnitUID.HasValue ?
                new ObjectParameter("nField059UnitUID", nField059UnitUID) :
                new ObjectParameter("nField059UnitUID", typeof(System.Guid));
    
            var nField059FormatUIDParameter = nField059FormatUID.HasValue ?
                new ObjectParameter("nField059FormatUID", nField059FormatUID) :
                new ObjectParameter("nField059FormatUID", typeof(System.Guid));
    
            // Last field group: sixty groups of three give the 180 field parameters. A further
            // field would need its own triple of arguments in the signature, a block here and
            // three entries in the final argument list.
            var nField060Parameter = nField060.HasValue ?
                new ObjectParameter("nField060", nField060) :
                new ObjectParameter("nField060", typeof(double));
    
            var nField060UnitUIDParameter = nField060UnitUID.HasValue ?
                new ObjectParameter("nField060UnitUID", nField060UnitUID) :
                new ObjectParameter("nField060UnitUID", typeof(System.Guid));
    
            var nField060FormatUIDParameter = nField060FormatUID.HasValue ?
                new ObjectParameter("nField060FormatUID", nField060FormatUID) :
                new ObjectParameter("nField060FormatUID", typeof(System.Guid));
    
            // The four trailing ints use typeof(int) for the null case. Example: lActive = 1 gives
            // a parameter "lActive" with Value 1 of type Int32, and lActive = null gives an
            // Int32-typed NULL. Any int is forwarded as it is, including 0, negative numbers and
            // values other than 0 and 1; no conversion to bool happens here.
            var lActiveParameter = lActive.HasValue ?
                new ObjectParameter("lActive", lActive) :
                new ObjectParameter("lActive", typeof(int));
    
            // Set independently of lActive. The method accepts any combination of the four ints,
            // for example lActive = 1 together with lDeleted = 1, and leaves any consistency
            // between them to the store function.
            var lDeletedParameter = lDeleted.HasValue ?
                new ObjectParameter("lDeleted", lDeleted) :
                new ObjectParameter("lDeleted", typeof(int));
    
            // The four int parameters appear in the ExecuteFunction call in the same order as in
            // the signature: lActive, lDeleted, lApproved, lAdded.
            var lApprovedParameter = lApproved.HasValue ?
                new ObjectParameter("lApproved", lApproved) :
                new ObjectParameter("lApproved", typeof(int));
    
            // Because each of the four ints is nullable, a caller can pass null instead of 0, and
            // this method keeps that difference: null goes out as a typed NULL, while 0 goes out
            // as the value zero.
            var lAddedParameter = lAdded.HasValue ?
                new ObjectParameter("lAdded", lAdded) :
                new ObjectParameter("lAdded", typeof(int));
    
            // The three trailing Guid ids follow the same pattern as the leading ones. None is
            // generated here, so passing null sends a Guid-typed NULL rather than a new Guid.
            var nAddFacilityUIDParameter = nAddFacilityUID.HasValue ?
                new ObjectParameter("nAddFacilityUID", nAddFacilityUID) :
                new ObjectParameter("nAddFacilityUID", typeof(System.Guid));
    
            // Taken only from the argument, not from any ambient state such as a current user or
            // session, so the caller is responsible for supplying it.
            var nAddUserUIDParameter = nAddUserUID.HasValue ?
                new ObjectParameter("nAddUserUID", nAddUserUID) :
                new ObjectParameter("nAddUserUID", typeof(System.Guid));
    
            // Last parameter built before the call. Up to this point the method has only
            // constructed objects, so nothing before the final statement touches the store.
            var nImportUIDParameter = nImportUID.HasValue ?
                new ObjectParameter("nImportUID", nImportUID) :
                new ObjectParameter("nImportUID", typeof(System.Guid));
    
            // DbContext implements IObjectContextAdapter explicitly, so the cast is needed to
            // reach the ObjectContext. "InsertPointExNumeric" is looked up as a function import in
            // the context's model, and each ObjectParameter is matched by name to a declared
            // function parameter. The command runs at once, outside SaveChanges, and does not
            // refresh entities this context already tracks, so they must be queried again to see
            // its effects. The int returned is the affected-row count reported by the provider,
            // which can be -1 when row counts are suppressed. Store errors propagate to the caller
            // as exceptions.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertPointExNumeric", nPointExNumericUIDParameter, nPointUIDParameter, nField001Parameter, nField001UnitUIDParameter, nField001FormatUIDParameter, nField002Parameter, nField002UnitUIDParameter, nField002FormatUIDParameter, nField003Parameter, nField003UnitUIDParameter, nField003FormatUIDParameter, nField004Parameter, nField004UnitUIDParameter, nField004FormatUIDParameter, nField005Parameter, nField005UnitUIDParameter, nField005FormatUIDParameter, nField006Parameter, nField006UnitUIDParameter, nField006FormatUIDParameter, nField007Parameter, nField007UnitUIDParameter, nField007FormatUIDParameter, nField008Parameter, nField008UnitUIDParameter, nField008FormatUIDParameter, nField009Parameter, nField009UnitUIDParameter, nField009FormatUIDParameter, nField010Parameter, nField010UnitUIDParameter, nField010FormatUIDParameter, nField011Parameter, nField011UnitUIDParameter, nField011FormatUIDParameter, nField012Parameter, nField012UnitUIDParameter, nField012FormatUIDParameter, nField013Parameter, nField013UnitUIDParameter, nField013FormatUIDParameter, nField014Parameter, nField014UnitUIDParameter, nField014FormatUIDParameter, nField015Parameter, nField015UnitUIDParameter, nField015FormatUIDParameter, nField016Parameter, nField016UnitUIDParameter, nField016FormatUIDParameter, nField017Parameter, nField017UnitUIDParameter, nField017FormatUIDParameter, nField018Parameter, nField018UnitUIDParameter, nField018FormatUIDParameter, nField019Parameter, nField019UnitUIDParameter, nField019FormatUIDParameter, nField020Parameter, nField020UnitUIDParameter, nField020FormatUIDParameter, nField021Parameter, nField021UnitUIDParameter, nField021FormatUIDParameter, nField022Parameter, nField022UnitUIDParameter, nField022FormatUIDParameter, nField023Parameter, nField023UnitUIDParameter, nField023FormatUIDParameter, nField024Parameter, nField024UnitUIDParameter, nField024FormatUIDParameter, nField025Parameter, nField025UnitUIDParameter, nField025FormatUIDParameter, nField026Parameter, nField026UnitUIDParameter, nField026FormatUIDParameter, nField027Parameter, nField027UnitUIDParameter, nField027FormatUIDParameter, nField028Parameter, nField028UnitUIDParameter, nField028FormatUIDParameter, nField029Parameter, nField029UnitUIDParameter, nField029FormatUIDParameter, nField030Parameter, nField030UnitUIDParameter, nField030FormatUIDParameter, nField031Parameter, nField031UnitUIDParameter, nField031FormatUIDParameter, nField032Parameter, nField032UnitUIDParameter, nField032FormatUIDParameter, nField033Parameter, nField033UnitUIDParameter, nField033FormatUIDParameter, nField034Parameter, nField034UnitUIDParameter, nField034FormatUIDParameter, nField035Parameter, nField035UnitUIDParameter, nField035FormatUIDParameter, nField036Parameter, nField036UnitUIDParameter, nField036FormatUIDParameter, nField037Parameter, nField037UnitUIDParameter, nField037FormatUIDParameter, nField038Parameter, nField038UnitUIDParameter, nField038FormatUIDParameter, nField039Parameter, nField039UnitUIDParameter, nField039FormatUIDParameter, nField040Parameter, nField040UnitUIDParameter, nField040FormatUIDParameter, nField041Parameter, nField041UnitUIDParameter, nField041FormatUIDParameter, nField042Parameter, nField042UnitUIDParameter, nField042FormatUIDParameter, nField043Parameter, nField043UnitUIDParameter, nField043FormatUIDParameter, nField044Parameter, nField044UnitUIDParameter, nField044FormatUIDParameter, nField045Parameter, nField045UnitUIDParameter, nField045FormatUIDParameter, nField046Parameter, nField046UnitUIDParameter, nField046FormatUIDParameter, nField047Parameter, nField047UnitUIDParameter, nField047FormatUIDParameter, nField048Parameter, nField048UnitUIDParameter, nField048FormatUIDParameter, nField049Parameter, nField049UnitUIDParameter, nField049FormatUIDParameter, nField050Parameter, nField050UnitUIDParameter, nField050FormatUIDParameter, nField051Parameter, nField051UnitUIDParameter, nField051FormatUIDParameter, nField052Parameter, nField052UnitUIDParameter, nField052FormatUIDParameter, nField053Parameter, nField053UnitUIDParameter, nField053FormatUIDParameter, nField054Parameter, nField054UnitUIDParameter, nField054FormatUIDParameter, nField055Parameter, nField055UnitUIDParameter, nField055FormatUIDParameter, nField056Parameter, nField056UnitUIDParameter, nField056FormatUIDParameter, nField057Parameter, nField057UnitUIDParameter, nField057FormatUIDParameter, nField058Parameter, nField058UnitUIDParameter, nField058FormatUIDParameter, nField059Parameter, nField059UnitUIDParameter, nField059FormatUIDParameter, nField060Parameter, nField060UnitUIDParameter, nField060FormatUIDParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, nImportUIDParameter);
        }
    }
}
