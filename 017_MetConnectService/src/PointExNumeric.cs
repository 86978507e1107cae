/*
 * Holds one record of up to sixty optional numeric values attached to a point, each value carrying
 * its own optional unit and format identifiers, along with status counters, audit identifiers and
 * timestamps. The class has no methods or logic. Every member is an auto-property, so callers fill
 * and read it directly and nothing checks ranges, pairs or consistency. Beside the raw identifiers
 * it exposes virtual references to Format, Unit and Point objects, which a derived class can
 * override; the class never fills them itself. A record is tied to its point both by nPointUID and
 * by the Point reference, and the two are stored independently.
 */
using System;

namespace MetConnectService
{
    /// <summary>
    /// Instances are plain mutable containers built with the compiler-supplied parameterless
    /// constructor. A new object starts with every nullable slot null, every Guid and DateTime at
    /// its type default and every int at 0. Code that builds one must set the identifiers and times
    /// it needs before handing the object on.
    /// </summary>
    public class PointExNumeric
    {
        /// <summary>
        /// Identifier of this record itself. It is a non-nullable Guid, so a forgotten assignment
        /// leaves the type default rather than null, and nothing here generates a fresh value.
        /// </summary>
        public System.Guid nPointExNumericUID { get; set; }
        /// <summary>
        /// Identifier of the owning point, stored separately from the Point reference at the end of
        /// the class. Setting one does not update the other, so code that changes ownership has to
        /// keep both consistent.
        /// </summary>
        public System.Guid nPointUID { get; set; }
        /// <summary>
        /// First of sixty numeric slots, nField001 to nField060. As a Nullable&lt;double&gt;, a
        /// slot can hold null to mean no value, which is distinct from 0.0. Code that sums or
        /// compares slots must check HasValue first: for example, null plus 2.5 under C# lifted
        /// arithmetic yields null, not 2.5.
        /// </summary>
        public Nullable<double> nField001 { get; set; }
        /// <summary>
        /// Optional unit identifier for nField001. Nothing requires it to be present when the value
        /// is set, or absent when the value is null.
        /// </summary>
        public Nullable<System.Guid> nField001UnitUID { get; set; }
        /// <summary>
        /// Optional format identifier for nField001, independent of the unit identifier above;
        /// either, both or neither may be set.
        /// </summary>
        public Nullable<System.Guid> nField001FormatUID { get; set; }
        /// <summary>
        /// The trio of value, unit identifier and format identifier repeats unchanged for every
        /// slot, with the slot number zero-padded to three digits. For example, slot 7 lives in
        /// nField007, nField007UnitUID and nField007FormatUID, so any code that builds these
        /// property names as strings must pad the number the same way.
        /// </summary>
        public Nullable<double> nField002 { get; set; }
        public Nullable<System.Guid> nField002UnitUID { get; set; }
        public Nullable<System.Guid> nField002FormatUID { get; set; }
        public Nullable<double> nField003 { get; set; }
        public Nullable<System.Guid> nField003UnitUID { get; set; }
        public Nullable<System.Guid> nField003FormatUID { get; set; }
        public Nullable<double> nField004 { get; set; }
        public Nullable<System.Guid> nField004UnitUID { get; set; }
        public Nullable<System.Guid> nField004FormatUID { get; set; }
        public Nullable<double> nField005 { get; set; }
        public Nullable<System.Guid> nField005UnitUID { get; set; }
        public Nullable<System.Guid> nField005FormatUID { get; set; }
        public Nullable<double> nField006 { get; set; }
        public Nullable<System.Guid> nField006UnitUID { get; set; }
        public Nullable<System.Guid> nField006FormatUID { get; set; }
        public Nullable<double> nField007 { get; set; }
        public Nullable<System.Guid> nField007UnitUID { get; set; }
        public Nullable<System.Guid> nField007FormatUID { get; set; }
        public Nullable<double> nField008 { get; set; }
        public Nullable<System.Guid> nField008UnitUID { get; set; }
        public Nullable<System.Guid> nField008FormatUID { get; set; }
        public Nullable<double> nField009 { get; set; }
        public Nullable<System.Guid> nField009UnitUID { get; set; }
        public Nullable<System.Guid> nField009FormatUID { get; set; }
        public Nullable<double> nField010 { get; set; }
        public Nullable<System.Guid> nField010UnitUID { get; set; }
        public Nullable<System.Guid> nField010FormatUID { get; set; }
        public Nullable<double> nField011 { get; set; }
        public Nullable<System.Guid> nField011UnitUID { get; set; }
        public Nullable<System.Guid> nField011FormatUID { get; set; }
        public Nullable<double> nField012 { get; set; }
        public Nullable<System.Guid> nField012UnitUID { get; set; }
        public Nullable<System.Guid> nField012FormatUID { get; set; }
        public Nullable<double> nField013 { get; set; }
        public Nullable<System.Guid> nField013UnitUID { get; set; }
        public Nullable<System.Guid> nField013FormatUID { get; set; }
        public Nullable<double> nField014 { get; set; }
        public Nullable<System.Guid> nField014UnitUID { get; set; }
        public Nullable<System.Guid> nField014FormatUID { get; set; }
        public Nullable<double> nField015 { get; set; }
        public Nullable<System.Guid> nField015UnitUID { get; set; }
        public Nullable<System.Guid> nField015FormatUID { get; set; }
        public Nullable<double> nField016 { get; set; }
        public Nullable<System.Guid> nField016UnitUID { get; set; }
        public Nullable<System.Guid> nField016FormatUID { get; set; }
        public Nullable<double> nField017 { get; set; }
        public Nullable<System.Guid> nField017UnitUID { get; set; }
        public Nullable<System.Guid> nField017FormatUID { get; set; }
        public Nullable<double> nField018 { get; set; }
        public Nullable<System.Guid> nField018UnitUID { get; set; }
        public Nullable<System.Guid> nField018FormatUID { get; set; }
        public Nullable<double> nField019 { get; set; }
        public Nullable<System.Guid> nField019UnitUID { get; set; }
        public Nullable<System.Guid> nField019FormatUID { get; set; }
        public Nullable<double> nField020 { get; set; }
        public Nullable<System.Guid> nField020UnitUID { get; set; }
        public Nullable<System.Guid> nField020FormatUID { get; set; }
        public Nullable<double> nField021 { get; set; }
        public Nullable<System.Guid> nField021UnitUID { get; set; }
        public Nullable<System.Guid> nField021FormatUID { get; set; }
        public Nullable<double> nField022 { get; set; }
        public Nullable<System.Guid> nField022UnitUID { get; set; }
        public Nullable<System.Guid> nField022FormatUID { get; set; }
        public Nullable<double> nField023 { get; set; }
        public Nullable<System.Guid> nField023UnitUID { get; set; }
        public Nullable<System.Guid> nField023FormatUID { get; set; }
        public Nullable<double> nField024 { get; set; }
        public Nullable<System.Guid> nField024UnitUID { get; set; }
        public Nullable<System.Guid> nField024FormatUID { get; set; }
        public Nullable<double> nField025 { get; set; }
        public Nullable<System.Guid> nField025UnitUID { get; set; }
        public Nullable<System.Guid> nField025FormatUID { get; set; }
        public Nullable<double> nField026 { get; set; }
        public Nullable<System.Guid> nField026UnitUID { get; set; }
        public Nullable<System.Guid> nField026FormatUID { get; set; }
        public Nullable<double> nField027 { get; set; }
        public Nullable<System.Guid> nField027UnitUID { get; set; }
        public Nullable<System.Guid> nField027FormatUID { get; set; }
        public Nullable<double> nField028 { get; set; }
        public Nullable<System.Guid> nField028UnitUID { get; set; }
        public Nullable<System.Guid> nField028FormatUID { get; set; }
        public Nullable<double> nField029 { get; set; }
        public Nullable<System.Guid> nField029UnitUID { get; set; }
        public Nullable<System.Guid> nField029FormatUID { get; set; }
        public Nullable<double> nField030 { get; set; }
        public Nullable<System.Guid> nField030UnitUID { get; set; }
        public Nullable<System.Guid> nField030FormatUID { get; set; }
        public Nullable<double> nField031 { get; set; }
        public Nullable<System.Guid> nField031UnitUID { get; set; }
        public Nullable<System.Guid> nField031FormatUID { get; set; }
        public Nullable<double> nField032 { get; set; }
        public Nullable<System.Guid> nField032UnitUID { get; set; }
        public Nullable<System.Guid> nField032FormatUID { get; set; }
        public Nullable<double> nField033 { get; set; }
        public Nullable<System.Guid> nField033UnitUID { get; set; }
        public Nullable<System.Guid> nField033FormatUID { get; set; }
        public Nullable<double> nField034 { get; set; }
        public Nullable<System.Guid> nField034UnitUID { get; set; }
        public Nullable<System.Guid> nField034FormatUID { get; set; }
        public Nullable<double> nField035 { get; set; }
        public Nullable<System.Guid> nField035UnitUID { get; set; }
        public Nullable<System.Guid> nField035FormatUID { get; set; }
        public Nullable<double> nField036 { get; set; }
        public Nullable<System.Guid> nField036UnitUID { get; set; }
        public Nullable<System.Guid> nField036FormatUID { get; set; }
        public Nullable<double> nField037 { get; set; }
        public Nullable<System.Guid> nField037UnitUID { get; set; }
        public Nullable<System.Guid> nField037FormatUID { get; set; }
        public Nullable<double> nField038 { get; set; }
        public Nullable<System.Guid> nField038UnitUID { get; set; }
        public Nullable<System.Guid> nField038FormatUID { get; set; }
        public Nullable<double> nField039 { get; set; }
        public Nullable<System.Guid> nField039UnitUID { get; set; }
        public Nullable<System.Guid> nField039FormatUID { get; set; }
        public Nullable<double> nField040 { get; set; }
        public Nullable<System.Guid> nField040UnitUID { get; set; }
        public Nullable<System.Guid> nField040FormatUID { get; set; }
        public Nullable<double> nField041 { get; set; }
        public Nullable<System.Guid> nField041UnitUID { get; set; }
        public Nullable<System.Guid> nField041FormatUID { get; set; }
        public Nullable<double> nField042 { get; set; }
        public Nullable<System.Guid> nField042UnitUID { get; set; }
        public Nullable<System.Guid> nField042FormatUID { get; set; }
        public Nullable<double> nField043 { get; set; }
        public Nullable<System.Guid> nField043UnitUID { get; set; }
        public Nullable<System.Guid> nField043FormatUID { get; set; }
        public Nullable<double> nField044 { get; set; }
        public Nullable<System.Guid> nField044UnitUID { get; set; }
        public Nullable<System.Guid> nField044FormatUID { get; set; }
        public Nullable<double> nField045 { get; set; }
        public Nullable<System.Guid> nField045UnitUID { get; set; }
        public Nullable<System.Guid> nField045FormatUID { get; set; }
        public Nullable<double> nField046 { get; set; }
        public Nullable<System.Guid> nField046UnitUID { get; set; }
        public Nullable<System.Guid> nField046FormatUID { get; set; }
        public Nullable<double> nField047 { get; set; }
        public Nullable<System.Guid> nField047UnitUID { get; set; }
        public Nullable<System.Guid> nField047FormatUID { get; set; }
        public Nullable<double> nField048 { get; set; }
        public Nullable<System.Guid> nField048UnitUID { get; set; }
        public Nullable<System.Guid> nField048FormatUID { get; set; }
        public Nullable<double> nField049 { get; set; }
        public Nullable<System.Guid> nField049UnitUID { get; set; }
        public Nullable<System.Guid> nField049FormatUID { get; set; }
        public Nullable<double> nField050 { get; set; }
        public Nullable<System.Guid> nField050UnitUID { get; set; }
        public Nullable<System.Guid> nField050FormatUID { get; set; }
        public Nullable<double> nField051 { get; set; }
        public Nullable<System.Guid> nField051UnitUID { get; set; }
        public Nullable<System.Guid> nField051FormatUID { get; set; }
        public Nullable<double> nField052 { get; set; }
        public Nullable<System.Guid> nField052UnitUID { get; set; }
        public Nullable<System.Guid> nField052FormatUID { get; set; }
        public Nullable<double> nField053 { get; set; }
        public Nullable<System.Guid> nField053UnitUID { get; set; }
        public Nullable<System.Guid> nField053FormatUID { get; set; }
        public Nullable<double> nField054 { get; set; }
        public Nullable<System.Guid> nField054UnitUID { get; set; }
        public Nullable<System.Guid> nField054FormatUID { get; set; }
        public Nullable<double> nField055 { get; set; }
        public Nullable<System.Guid> nField055UnitUID { get; set; }
        public Nullable<System.Guid> nField055FormatUID { get; set; }
        public Nullable<double> nField056 { get; set; }
        public Nullable<System.Guid> nField056UnitUID { get; set; }
        public Nullable<System.Guid> nField056FormatUID { get; set; }
        public Nullable<double> nField057 { get; set; }
        public Nullable<System.Guid> nField057UnitUID { get; set; }
        public Nullable<System.Guid> nField057FormatUID { get; set; }
        public Nullable<double> nField058 { get; set; }
        public Nullable<System.Guid> nField058UnitUID { get; set; }
        public Nullable<System.Guid> nField058FormatUID { get; set; }
        public Nullable<double> nField059 { get; set; }
        public Nullable<System.Guid> nField059UnitUID { get; set; }
        public Nullable<System.Guid> nField059FormatUID { get; set; }
        /// <summary>
        /// Last numeric slot; there is none beyond 060. Adding a sixty-first value means adding
        /// three more properties here, and the matching Format and Unit references below would have
        /// to grow with them.
        /// </summary>
        public Nullable<double> nField060 { get; set; }
        public Nullable<System.Guid> nField060UnitUID { get; set; }
        public Nullable<System.Guid> nField060FormatUID { get; set; }
        /// <summary>
        /// lActive, lDeleted, lApproved and lAdded are plain ints, not bools, so the class accepts
        /// any int value. Whatever meaning particular values carry is decided by the code that
        /// reads them, not here.
        /// </summary>
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        /// <summary>
        /// Facility and user that created the record. Both are non-nullable Guids, so an unset one
        /// silently holds the type default rather than failing.
        /// </summary>
        public System.Guid nAddFacilityUID { get; set; }
        public System.Guid nAddUserUID { get; set; }
        /// <summary>
        /// Creation time as a non-nullable DateTime. It keeps whatever Kind the caller supplies,
        /// and nothing here converts between local and UTC time, so comparing it with tUpdateTime
        /// is only meaningful if both were set the same way.
        /// </summary>
        public System.DateTime tAddTime { get; set; }
        /// <summary>
        /// The update facility, user and time mirror the add fields. Nothing updates them
        /// automatically when a slot changes, so code that edits a slot must set all three itself.
        /// </summary>
        public System.Guid nUpdateFacilityUID { get; set; }
        public System.Guid nUpdateUserUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        /// <summary>
        /// A separate non-nullable timestamp kept beside the add and update times and set
        /// independently of both; it defaults to the DateTime default if never assigned.
        /// </summary>
        public System.DateTime tMobileTime { get; set; }
        /// <summary>
        /// Unlike the other three times, this one is nullable. Readers must handle null before
        /// using the value, for example before comparing it with tUpdateTime.
        /// </summary>
        public Nullable<System.DateTime> tSystemUpdateTime { get; set; }
        /// <summary>
        /// Optional import identifier. Null is allowed here, unlike the creation and update
        /// identifiers above.
        /// </summary>
        public Nullable<System.Guid> nImportUID { get; set; }
    
        /// <summary>
        /// First of sixty Format references, named Format and then Format1 through Format59, which
        /// matches the sixty format identifiers in count. The class does not say which reference
        /// belongs to which nFieldNNNFormatUID, so a pairing by number must not be assumed from
        /// this class alone. They are virtual, so a derived class may override the getters, for
        /// example to load the object on first access.
        /// </summary>
        public virtual Format Format { get; set; }
        public virtual Format Format1 { get; set; }
        public virtual Format Format2 { get; set; }
        public virtual Format Format3 { get; set; }
        public virtual Format Format4 { get; set; }
        public virtual Format Format5 { get; set; }
        public virtual Format Format6 { get; set; }
        public virtual Format Format7 { get; set; }
        public virtual Format Format8 { get; set; }
        public virtual Format Format9 { get; set; }
        public virtual Format Format10 { get; set; }
        public virtual Format Format11 { get; set; }
        public virtual Format Format12 { get; set; }
        public virtual Format Format13 { get; set; }
        public virtual Format Format14 { get; set; }
        public virtual Format Format15 { get; set; }
        public virtual Format Format16 { get; set; }
        public virtual Format Format17 { get; set; }
        public virtual Format Format18 { get; set; }
        public virtual Format Format19 { get; set; }
        public virtual Format Format20 { get; set; }
        public virtual Format Format21 { get; set; }
        public virtual Format Format22 { get; set; }
        public virtual Format Format23 { get; set; }
        public virtual Format Format24 { get; set; }
        public virtual Format Format25 { get; set; }
        public virtual Format Format26 { get; set; }
        public virtual Format Format27 { get; set; }
        public virtual Format Format28 { get; set; }
        public virtual Format Format29 { get; set; }
        public virtual Format Format30 { get; set; }
        public virtual Format Format31 { get; set; }
        public virtual Format Format32 { get; set; }
        public virtual Format Format33 { get; set; }
        public virtual Format Format34 { get; set; }
        public virtual Format Format35 { get; set; }
        public virtual Format Format36 { get; set; }
        public virtual Format Format37 { get; set; }
        public virtual Format Format38 { get; set; }
        public virtual Format Format39 { get; set; }
        public virtual Format Format40 { get; set; }
        public virtual Format Format41 { get; set; }
        public virtual Format Format42 { get; set; }
        public virtual Format Format43 { get; set; }
        public virtual Format Format44 { get; set; }
        public virtual Format Format45 { get; set; }
        public virtual Format Format46 { get; set; }
        public virtual Format Format47 { get; set; }
        public virtual Format Format48 { get; set; }
        public virtual Format Format49 { get; set; }
        public virtual Format Format50 { get; set; }
        public virtual Format Format51 { get; set; }
        public virtual Format Format52 { get; set; }
        public virtual Format Format53 { get; set; }
        public virtual Format Format54 { get; set; }
        public virtual Format Format55 { get; set; }
        public virtual Format Format56 { get; set; }
        public virtual Format Format57 { get; set; }
        public virtual Format Format58 { get; set; }
        /// <summary>
        /// Last Format reference. Because the first has no suffix, the highest suffix is 59 while
        /// the highest numeric slot is 060, so suffix and slot number differ by one throughout.
        /// </summary>
        public virtual Format Format59 { get; set; }
        /// <summary>
        /// First of sixty Unit references, named Unit and then Unit1 through Unit59. As with the
        /// Format set, assigning a reference does not change any nFieldNNNUnitUID, and assigning an
        /// identifier does not refresh the reference, so code that changes a unit must keep both
        /// sides consistent itself.
        /// </summary>
        public virtual Unit Unit { get; set; }
        public virtual Unit Unit1 { get; set; }
        public virtual Unit Unit2 { get; set; }
        public virtual Unit Unit3 { get; set; }
        public virtual Unit Unit4 { get; set; }
        public virtual Unit Unit5 { get; set; }
        public virtual Unit Unit6 { get; set; }
        public virtual Unit Unit7 { get; set; }
        public virtual Unit Unit8 { get; set; }
        public virtual Unit Unit9 { get; set; }
        public virtual Unit Unit10 { get; set; }
        public virtual Unit Unit11 { get; set; }
        public virtual Unit Unit12 { get; set; }
        public virtual Unit Unit13 { get; set; }
        public virtual Unit Unit14 { get; set; }
        public virtual Unit Unit15 { get; set; }
        public virtual Unit Unit16 { get; set; }
        public virtual Unit Unit17 { get; set; }
        public virtual Unit Unit18 { get; set; }
        public virtual Unit Unit19 { get; set; }
        public virtual Unit Unit20 { get; set; }
        public virtual Unit Unit21 { get; set; }
        public virtual Unit Unit22 { get; set; }
        public virtual Unit Unit23 { get; set; }
        public virtual Unit Unit24 { get; set; }
        public virtual Unit Unit25 { get; set; }
        public virtual Unit Unit26 { get; set; }
        public virtual Unit Unit27 { get; set; }
        public virtual Unit Unit28 { get; set; }
        public virtual Unit Unit29 { get; set; }
        public virtual Unit Unit30 { get; set; }
        public virtual Unit Unit31 { get; set; }
        public virtual Unit Unit32 { get; set; }
        public virtual Unit Unit33 { get; set; }
        public virtual Unit Unit34 { get; set; }
        public virtual Unit Unit35 { get; set; }
        public virtual Unit Unit36 { get; set; }
        public virtual Unit Unit37 { get; set; }
        public virtual Unit Unit38 { get; set; }
        public virtual Unit Unit39 { get; set; }
        public virtual Unit Unit40 { get; set; }
        public virtual Unit Unit41 { get; set; }
        public virtual Unit Unit42 { get; set; }
        public virtual Unit Unit43 { get; set; }
        public virtual Unit Unit44 { get; set; }
        public virtual Unit Unit45 { get; set; }
        public virtual Unit Unit46 { get; set; }
        public virtual Unit Unit47 { get; set; }
        public virtual Unit Unit48 { get; set; }
        public virtual Unit Unit49 { get; set; }
        public virtual Unit Unit50 { get; set; }
        public virtual Unit Unit51 { get; set; }
        public virtual Unit Unit52 { get; set; }
        public virtual Unit Unit53 { get; set; }
        public virtual Unit Unit54 { get; set; }
        public virtual Unit Unit55 { get; set; }
        public virtual Unit Unit56 { get; set; }
        public virtual Unit Unit57 { get; set; }
        public virtual Unit Unit58 { get; set; }
        public virtual Unit Unit59 { get; set; }
        /// <summary>
        /// Object-side partner of nPointUID. It may be null while nPointUID holds a value, so
        /// readers that need the point must handle an unset reference.
        /// </summary>
        public virtual Point Point { get; set; }
    }
}
