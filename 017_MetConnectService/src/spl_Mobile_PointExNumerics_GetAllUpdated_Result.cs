/*
 * Holds one result row as settable properties with no logic. After the key and point reference
 * come thirty numbered triples, each a nullable double followed by a nullable unit Guid and a
 * nullable format Guid, then the shared status and audit block. Code that walks the values must
 * name each property, because no indexer or array groups them.
 */
namespace MetConnectService
{
    using System;
    
    public partial class spl_Mobile_PointExNumerics_GetAllUpdated_Result
    {
        /// <summary>
        /// Both keys are required Guids; every value, unit and format after them is optional.
        /// </summary>
        public System.Guid nPointExNumericUID { get; set; }
        public System.Guid nPointUID { get; set; }
        /// <summary>
        /// The values are double, so binary rounding applies: 0.1 + 0.2 gives 0.30000000000000004,
        /// not 0.3, and NaN or infinity can also be stored.
        /// </summary>
        public Nullable<double> nField001 { get; set; }
        /// <summary>
        /// The unit and format Guids are separate nullable properties, so a value can have a unit
        /// but no format, or a unit with no value; nothing keeps the three in step.
        /// </summary>
        public Nullable<System.Guid> nField001UnitUID { get; set; }
        public Nullable<System.Guid> nField001FormatUID { get; set; }
        /// <summary>
        /// Each later triple repeats the same value, unit, format order; only the three-digit
        /// suffix changes, from 001 to 030.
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
        /// <summary>
        /// Suffixes are zero-padded to three digits, so 010 sorts after 009 when properties are
        /// listed by name.
        /// </summary>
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
        /// <summary>
        /// Adding or removing a triple changes this class's shape, so every place that sets or
        /// reads these properties by name must change with it.
        /// </summary>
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
        /// <summary>
        /// The thirtieth triple is the last; there is no nField031, and values beyond thirty have
        /// nowhere to go on this type.
        /// </summary>
        public Nullable<double> nField030 { get; set; }
        public Nullable<System.Guid> nField030UnitUID { get; set; }
        public Nullable<System.Guid> nField030FormatUID { get; set; }
        /// <summary>
        /// The status flags are int, not bool, so they are not limited to 0 and 1.
        /// </summary>
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        public System.Guid nAddFacilityUID { get; set; }
        public System.Guid nAddUserUID { get; set; }
        public Nullable<System.Guid> nImportUID { get; set; }
        /// <summary>
        /// The add and update times and tMobileTime are non-nullable DateTime, so an unassigned
        /// instance keeps default(DateTime) rather than null.
        /// </summary>
        public System.DateTime tAddTime { get; set; }
        public System.Guid nUpdateUserUID { get; set; }
        public System.Guid nUpdateFacilityUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        public System.DateTime tMobileTime { get; set; }
    }
}
