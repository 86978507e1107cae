/*
 * Exposes one stored-procedure insert as a typed method on the Entity Framework context, covering
 * a record key, a point key, thirty value, unit and format triplets, four int flags and audit
 * fields. The method turns each of its 103 nullable arguments into a named ObjectParameter. It
 * builds a valued parameter when the argument has a value and a typed null parameter when it does
 * not. It then passes all of them in one ExecuteFunction call through the context's underlying
 * ObjectContext. Control runs straight through, with no branching beyond those per-argument
 * choices, and the call's integer result goes back to the caller. Nothing is stored on the context
 * between calls.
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
        /// Takes the record key, the parent point key, thirty groups of double value, unit Guid and
        /// format Guid, four int flags, two audit groups of facility, user and time, and a separate
        /// mobile time. They come in the same order that the final argument list repeats. Every
        /// argument is optional and none is validated, so a call with all 103 null is accepted here
        /// and any rejection is left to the database. Being virtual, the method can be overridden
        /// by a context derived from metconnectEntities.
        /// </summary>
        public virtual int spl_Mobile_PointExNumerics_Insert(Nullable<System.Guid> nPointExNumericUID, Nullable<System.Guid> nPointUID, Nullable<double> nField001, Nullable<System.Guid> nField001UnitUID, Nullable<System.Guid> nField001FormatUID, Nullable<double> nField002, Nullable<System.Guid> nField002UnitUID, Nullable<System.Guid> nField002FormatUID, Nullable<double> nField003, Nullable<System.Guid> nField003UnitUID, Nullable<System.Guid> nField003FormatUID, Nullable<double> nField004, Nullable<System.Guid> nField004UnitUID, Nullable<System.Guid> nField004FormatUID, Nullable<double> nField005, Nullable<System.Guid> nField005UnitUID, Nullable<System.Guid> nField005FormatUID, Nullable<double> nField006, Nullable<System.Guid> nField006UnitUID, Nullable<System.Guid> nField006FormatUID, Nullable<double> nField007, Nullable<System.Guid> nField007UnitUID, Nullable<System.Guid> nField007FormatUID, Nullable<double> nField008, Nullable<System.Guid> nField008UnitUID, Nullable<System.Guid> nField008FormatUID, Nullable<double> nField009, Nullable<System.Guid> nField009UnitUID, Nullable<System.Guid> nField009FormatUID, Nullable<double> nField010, Nullable<System.Guid> nField010UnitUID, Nullable<System.Guid> nField010FormatUID, Nullable<double> nField011, Nullable<System.Guid> nField011UnitUID, Nullable<System.Guid> nField011FormatUID, Nullable<double> nField012, Nullable<System.Guid> nField012UnitUID, Nullable<System.Guid> nField012FormatUID, Nullable<double> nField013, Nullable<System.Guid> nField013UnitUID, Nullable<System.Guid> nField013FormatUID, Nullable<double> nField014, Nullable<System.Guid> nField014UnitUID, Nullable<System.Guid> nField014FormatUID, Nullable<double> nField015, Nullable<System.Guid> nField015UnitUID, Nullable<System.Guid> nField015FormatUID, Nullable<double> nField016, Nullable<System.Guid> nField016UnitUID, Nullable<System.Guid> nField016FormatUID, Nullable<double> nField017, Nullable<System.Guid> nField017UnitUID, Nullable<System.Guid> nField017FormatUID, Nullable<double> nField018, Nullable<System.Guid> nField018UnitUID, Nullable<System.Guid> nField018FormatUID, Nullable<double> nField019, Nullable<System.Guid> nField019UnitUID, Nullable<System.Guid> nField019FormatUID, Nullable<double> nField020, Nullable<System.Guid> nField020UnitUID, Nullable<System.Guid> nField020FormatUID, Nullable<double> nField021, Nullable<System.Guid> nField021UnitUID, Nullable<System.Guid> nField021FormatUID, Nullable<double> nField022, Nullable<System.Guid> nField022UnitUID, Nullable<System.Guid> nField022FormatUID, Nullable<double> nField023, Nullable<System.Guid> nField023UnitUID, Nullable<System.Guid> nField023FormatUID, Nullable<double> nField024, Nullable<System.Guid> nField024UnitUID, Nullable<System.Guid> nField024FormatUID, Nullable<double> nField025, Nullable<System.Guid> nField025UnitUID, Nullable<System.Guid> nField025FormatUID, Nullable<double> nField026, Nullable<System.Guid> nField026UnitUID, Nullable<System.Guid> nField026FormatUID, Nullable<double> nField027, Nullable<System.Guid> nField027UnitUID, Nullable<System.Guid> nField027FormatUID, Nullable<double> nField028, Nullable<System.Guid> nField028UnitUID, Nullable<System.Guid> nField028FormatUID, Nullable<double> nField029, Nullable<System.Guid> nField029UnitUID, Nullable<System.Guid> nField029FormatUID, Nullable<double> nField030, Nullable<System.Guid> nField030UnitUID, Nullable<System.Guid> nField030FormatUID, Nullable<int> lActive, Nullable<int> lDeleted, Nullable<int> lApproved, Nullable<int> lAdded, Nullable<System.Guid> nAddFacilityUID, Nullable<System.Guid> nAddUserUID, Nullable<System.DateTime> tAddTime, Nullable<System.Guid> nUpdateFacilityUID, Nullable<System.Guid> nUpdateUserUID, Nullable<System.DateTime> tUpdateTime, Nullable<System.DateTime> tMobileTime)
        {
            // Every argument goes through the same two-way choice. With a value, the Nullable
            // boxes to its underlying Guid, so the parameter's type is inferred as Guid. When
            // null, the Type overload builds a Guid-typed parameter whose Value stays null, and
            // that is sent as a database NULL. The split is needed because a null argument boxes
            // to null, and the value overload rejects a null value with ArgumentNullException.
            var nPointExNumericUIDParameter = nPointExNumericUID.HasValue ?
                new ObjectParameter("nPointExNumericUID", nPointExNumericUID) :
                new ObjectParameter("nPointExNumericUID", typeof(System.Guid));
    
            // The parent point key gets no special treatment: a null nPointUID is forwarded as
            // NULL like any field, so whether an insert without a point is accepted is decided in
            // the database, not here.
            var nPointUIDParameter = nPointUID.HasValue ?
                new ObjectParameter("nPointUID", nPointUID) :
                new ObjectParameter("nPointUID", typeof(System.Guid));
    
            // First numeric value of the thirty. nField001 = 12.5 yields a parameter named
            // nField001 of type double holding 12.5. nField001 = 0.0 still has a value and is sent
            // as 0, not NULL, because HasValue is true for zero. nField001 = null yields a
            // double-typed parameter with a null value.
            var nField001Parameter = nField001.HasValue ?
                new ObjectParameter("nField001", nField001) :
                new ObjectParameter("nField001", typeof(double));
    
            // Unit and format identifiers are built independently of the value beside them. No
            // check ties them together, so a value of 12.5 with a null nField001UnitUID, or a unit
            // with no value, is forwarded unchanged, and any consistency rule must live in the
            // procedure.
            var nField001UnitUIDParameter = nField001UnitUID.HasValue ?
                new ObjectParameter("nField001UnitUID", nField001UnitUID) :
                new ObjectParameter("nField001UnitUID", typeof(System.Guid));
    
            // The name string appears twice per block, once in each branch, and must equal the
            // function import's parameter name. It must also be a valid identifier, or the
            // ObjectParameter constructor throws ArgumentException. Editing only one branch makes
            // the parameter name depend on whether the caller passed null, so the mistake surfaces
            // for only one of the two cases at run time.
            var nField001FormatUIDParameter = nField001FormatUID.HasValue ?
                new ObjectParameter("nField001FormatUID", nField001FormatUID) :
                new ObjectParameter("nField001FormatUID", typeof(System.Guid));
    
            // Field 002 repeats field 001's shape exactly. Counting the record key as position 1,
            // field number N owns three consecutive slots in the final argument list: value at 3N,
            // unit at 3N+1 and format at 3N+2. For N = 2 that gives positions 6, 7 and 8.
            var nField002Parameter = nField002.HasValue ?
                new ObjectParameter("nField002", nField002) :
                new ObjectParameter("nField002", typeof(double));
    
            var nField002UnitUIDParameter = nField002UnitUID.HasValue ?
                new ObjectParameter("nField002UnitUID", nField002UnitUID) :
                new ObjectParameter("nField002UnitUID", typeof(System.Guid));
    
            var nField002FormatUIDParameter = nField002FormatUID.HasValue ?
                new ObjectParameter("nField002FormatUID", nField002FormatUID) :
                new ObjectParameter("nField002FormatUID", typeof(System.Guid));
    
            // Field 003 fills positions 9, 10 and 11. All 103 parameter objects are created on
            // every call, even when most arguments are null. A call with values only in the two
            // keys and field 001's triplet still sends 98 typed NULLs.
            var nField003Parameter = nField003.HasValue ?
                new ObjectParameter("nField003", nField003) :
                new ObjectParameter("nField003", typeof(double));
    
            var nField003UnitUIDParameter = nField003UnitUID.HasValue ?
                new ObjectParameter("nField003UnitUID", nField003UnitUID) :
                new ObjectParameter("nField003UnitUID", typeof(System.Guid));
    
            var nField003FormatUIDParameter = nField003FormatUID.HasValue ?
                new ObjectParameter("nField003FormatUID", nField003FormatUID) :
                new ObjectParameter("nField003FormatUID", typeof(System.Guid));
    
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
    
            var nField006Parameter = nField006.HasValue ?
                new ObjectParameter("nField006", nField006) :
                new ObjectParameter("nField006", typeof(double));
    
            var nField006UnitUIDParameter = nField006UnitUID.HasValue ?
                new ObjectParameter("nField006UnitUID", nField006UnitUID) :
                new ObjectParameter("nField006UnitUID", typeof(System.Guid));
    
            var nField006FormatUIDParameter = nField006FormatUID.HasValue ?
                new ObjectParameter("nField006FormatUID", nField006FormatUID) :
                new ObjectParameter("nField006FormatUID", typeof(System.Guid));
    
            // The declared null types matter: typeof(double) here and typeof(System.Guid) for the
            // unit and format tell the provider what kind of NULL to send. Changing a field's type
            // in the signature therefore needs the same change in its null branch, or the two
            // branches would describe different parameter types.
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
    
            // Field 010's value sits at argument position 30 and its format identifier at 32.
            // Adding, removing or reordering a field means editing the signature, the matching
            // block and the ExecuteFunction argument list together. The compiler flags a reference
            // to a local that no longer exists, but not a new block whose parameter was left out
            // of the final list.
            var nField010Parameter = nField010.HasValue ?
                new ObjectParameter("nField010", nField010) :
                new ObjectParameter("nField010", typeof(double));
    
            var nField010UnitUIDParameter = nField010UnitUID.HasValue ?
                new ObjectParameter("nField010UnitUID", nField010UnitUID) :
                new ObjectParameter("nField010UnitUID", typeof(System.Guid));
    
            var nField010FormatUIDParameter = nField010FormatUID.HasValue ?
                new ObjectParameter("nField010FormatUID", nField010FormatUID) :
                new ObjectParameter("nField010FormatUID", typeof(System.Guid));
    
            // No field number is skipped between 001 and 030. With field 011 at positions 33 to
            // 35, the argument list stays in step with the signature, which lists the same
            // triplets in the same order.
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
    
            // Midpoint of the thirty fields: value at position 48, unit at 49 and format at 50. No
            // rounding or range check is applied to the double in this method, so a value such as
            // 0.1 reaches the provider as the same double the caller passed.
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
    
            // Field 023's identifiers, like every unit and format identifier, are passed as raw
            // Guid values. No lookup confirms them in C#, so an unknown identifier is caught, if
            // at all, only by the database.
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
    
            // A field the caller left out cannot be told apart from one the caller deliberately
            // cleared. Both arrive as null and both leave as a typed NULL parameter.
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
    
            // Last numeric field: its value, unit and format parameters land at positions 90, 91
            // and 92. That closes the ninety field slots that start at position 3.
            var nField030Parameter = nField030.HasValue ?
                new ObjectParameter("nField030", nField030) :
                new ObjectParameter("nField030", typeof(double));
    
            var nField030UnitUIDParameter = nField030UnitUID.HasValue ?
                new ObjectParameter("nField030UnitUID", nField030UnitUID) :
                new ObjectParameter("nField030UnitUID", typeof(System.Guid));
    
            var nField030FormatUIDParameter = nField030FormatUID.HasValue ?
                new ObjectParameter("nField030FormatUID", nField030FormatUID) :
                new ObjectParameter("nField030FormatUID", typeof(System.Guid));
    
            // The four status arguments are plain ints rather than booleans, so any integer the
            // caller supplies is passed through. For example, lActive = 2 is not clamped or mapped
            // to 1 here, and a null lActive becomes an int-typed NULL, not 0.
            var lActiveParameter = lActive.HasValue ?
                new ObjectParameter("lActive", lActive) :
                new ObjectParameter("lActive", typeof(int));
    
            // lDeleted is forwarded the same way. The method does not refuse or filter a row whose
            // lDeleted is nonzero; it only passes the number on.
            var lDeletedParameter = lDeleted.HasValue ?
                new ObjectParameter("lDeleted", lDeleted) :
                new ObjectParameter("lDeleted", typeof(int));
    
            // lApproved is independent of the other flags in this method. A combination such as
            // lActive = 0 with lApproved = 1 is not checked before the call.
            var lApprovedParameter = lApproved.HasValue ?
                new ObjectParameter("lApproved", lApproved) :
                new ObjectParameter("lApproved", typeof(int));
    
            // lAdded takes position 96, after lActive at 93, lDeleted at 94 and lApproved at 95.
            // These four come before the audit groups in the call.
            var lAddedParameter = lAdded.HasValue ?
                new ObjectParameter("lAdded", lAdded) :
                new ObjectParameter("lAdded", typeof(int));
    
            // The add audit group of facility, user and time, at positions 97 to 99, is taken from
            // the caller as given. The method does not fill in a current user, facility or clock
            // value, so leaving any of them null sends NULL.
            var nAddFacilityUIDParameter = nAddFacilityUID.HasValue ?
                new ObjectParameter("nAddFacilityUID", nAddFacilityUID) :
                new ObjectParameter("nAddFacilityUID", typeof(System.Guid));
    
            var nAddUserUIDParameter = nAddUserUID.HasValue ?
                new ObjectParameter("nAddUserUID", nAddUserUID) :
                new ObjectParameter("nAddUserUID", typeof(System.Guid));
    
            // tAddTime is sent as the DateTime the caller built, with whatever Kind it carries. No
            // conversion to or from UTC happens in this method.
            var tAddTimeParameter = tAddTime.HasValue ?
                new ObjectParameter("tAddTime", tAddTime) :
                new ObjectParameter("tAddTime", typeof(System.DateTime));
    
            // The update audit group at positions 100 to 102 is passed even though this is an
            // insert. Nothing here copies the add values into it or the reverse, so callers decide
            // whether the two groups match or the update group stays null.
            var nUpdateFacilityUIDParameter = nUpdateFacilityUID.HasValue ?
                new ObjectParameter("nUpdateFacilityUID", nUpdateFacilityUID) :
                new ObjectParameter("nUpdateFacilityUID", typeof(System.Guid));
    
            var nUpdateUserUIDParameter = nUpdateUserUID.HasValue ?
                new ObjectParameter("nUpdateUserUID", nUpdateUserUID) :
                new ObjectParameter("nUpdateUserUID", typeof(System.Guid));
    
            // An unset tUpdateTime becomes a DateTime-typed NULL rather than DateTime.MinValue, so
            // a missing time stays distinguishable from a real one.
            var tUpdateTimeParameter = tUpdateTime.HasValue ?
                new ObjectParameter("tUpdateTime", tUpdateTime) :
                new ObjectParameter("tUpdateTime", typeof(System.DateTime));
    
            // tMobileTime is the last parameter, at position 103, and is separate from tAddTime
            // and tUpdateTime. The method neither compares it with them nor derives it from them.
            var tMobileTimeParameter = tMobileTime.HasValue ?
                new ObjectParameter("tMobileTime", tMobileTime) :
                new ObjectParameter("tMobileTime", typeof(System.DateTime));
    
            // The IObjectContextAdapter cast is needed because DbContext exposes its ObjectContext
            // only through that explicitly implemented interface. ExecuteFunction runs the
            // function import named spl_Mobile_PointExNumerics_Insert against the database at
            // once, outside SaveChanges and the change tracker. It returns the affected-row count
            // the provider reports. The parameter objects are locals, so any value written back
            // into one is not visible to the caller. Exceptions from the connection or the
            // procedure propagate, since nothing here catches them.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spl_Mobile_PointExNumerics_Insert", nPointExNumericUIDParameter, nPointUIDParameter, nField001Parameter, nField001UnitUIDParameter, nField001FormatUIDParameter, nField002Parameter, nField002UnitUIDParameter, nField002FormatUIDParameter, nField003Parameter, nField003UnitUIDParameter, nField003FormatUIDParameter, nField004Parameter, nField004UnitUIDParameter, nField004FormatUIDParameter, nField005Parameter, nField005UnitUIDParameter, nField005FormatUIDParameter, nField006Parameter, nField006UnitUIDParameter, nField006FormatUIDParameter, nField007Parameter, nField007UnitUIDParameter, nField007FormatUIDParameter, nField008Parameter, nField008UnitUIDParameter, nField008FormatUIDParameter, nField009Parameter, nField009UnitUIDParameter, nField009FormatUIDParameter, nField010Parameter, nField010UnitUIDParameter, nField010FormatUIDParameter, nField011Parameter, nField011UnitUIDParameter, nField011FormatUIDParameter, nField012Parameter, nField012UnitUIDParameter, nField012FormatUIDParameter, nField013Parameter, nField013UnitUIDParameter, nField013FormatUIDParameter, nField014Parameter, nField014UnitUIDParameter, nField014FormatUIDParameter, nField015Parameter, nField015UnitUIDParameter, nField015FormatUIDParameter, nField016Parameter, nField016UnitUIDParameter, nField016FormatUIDParameter, nField017Parameter, nField017UnitUIDParameter, nField017FormatUIDParameter, nField018Parameter, nField018UnitUIDParameter, nField018FormatUIDParameter, nField019Parameter, nField019UnitUIDParameter, nField019FormatUIDParameter, nField020Parameter, nField020UnitUIDParameter, nField020FormatUIDParameter, nField021Parameter, nField021UnitUIDParameter, nField021FormatUIDParameter, nField022Parameter, nField022UnitUIDParameter, nField022FormatUIDParameter, nField023Parameter, nField023UnitUIDParameter, nField023FormatUIDParameter, nField024Parameter, nField024UnitUIDParameter, nField024FormatUIDParameter, nField025Parameter, nField025UnitUIDParameter, nField025FormatUIDParameter, nField026Parameter, nField026UnitUIDParameter, nField026FormatUIDParameter, nField027Parameter, nField027UnitUIDParameter, nField027FormatUIDParameter, nField028Parameter, nField028UnitUIDParameter, nField028FormatUIDParameter, nField029Parameter, nField029UnitUIDParameter, nField029FormatUIDParameter, nField030Parameter, nField030UnitUIDParameter, nField030FormatUIDParameter, lActiveParameter, lDeletedParameter, lApprovedParameter, lAddedParameter, nAddFacilityUIDParameter, nAddUserUIDParameter, tAddTimeParameter, nUpdateFacilityUIDParameter, nUpdateUserUIDParameter, tUpdateTimeParameter, tMobileTimeParameter);
        }
    }
}
