/*
 * Maps one row of CallSheetResultEx, a wide table of generic numbered slots that extends a single
 * CallSheetResult. It has 30 double slots, each with a unit Guid and a format Guid, plus 50 string
 * slots, 5 int slots, 5 date slots, 3 note strings, and the shared audit block. Nothing in the
 * model says what any slot means, so the meaning lives wherever the slots are filled and read.
 * Because columns map by property name, a new slot needs a matching column in the table.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Selmetra.Calibration.Api.Models.Tables
{
    [Table("CallSheetResultEx")]
    public class CallSheetResultEx
    {
        [Key]
        public Guid nCallSheetResultExUID { get; set; }
        /// <summary>
        /// Links to the result this row extends. It has no navigation and no uniqueness rule here,
        /// so one result could have several extension rows.
        /// </summary>
        public Guid nCallSheetResultUID { get; set; }
        /// <summary>
        /// The unit and format Guids run in pairs numbered 001 to 030. The number ties them to the
        /// numeric slot, so nField007 is described by nField007UnitUID and nField007FormatUID.
        /// </summary>
        public Guid? nField001UnitUID { get; set; }
        public Guid? nField001FormatUID { get; set; }
        public Guid? nField002UnitUID { get; set; }
        public Guid? nField002FormatUID { get; set; }
        public Guid? nField003UnitUID { get; set; }
        public Guid? nField003FormatUID { get; set; }
        public Guid? nField004UnitUID { get; set; }
        public Guid? nField004FormatUID { get; set; }
        public Guid? nField005UnitUID { get; set; }
        public Guid? nField005FormatUID { get; set; }
        public Guid? nField006UnitUID { get; set; }
        public Guid? nField006FormatUID { get; set; }
        public Guid? nField007UnitUID { get; set; }
        public Guid? nField007FormatUID { get; set; }
        public Guid? nField008UnitUID { get; set; }
        public Guid? nField008FormatUID { get; set; }
        public Guid? nField009UnitUID { get; set; }
        public Guid? nField009FormatUID { get; set; }
        /// <summary>
        /// Every unit and format Guid is nullable, so a numeric slot may have a value with no unit
        /// or format recorded, or neither.
        /// </summary>
        public Guid? nField010UnitUID { get; set; }
        public Guid? nField010FormatUID { get; set; }
        public Guid? nField011UnitUID { get; set; }
        public Guid? nField011FormatUID { get; set; }
        public Guid? nField012UnitUID { get; set; }
        public Guid? nField012FormatUID { get; set; }
        public Guid? nField013UnitUID { get; set; }
        public Guid? nField013FormatUID { get; set; }
        public Guid? nField014UnitUID { get; set; }
        public Guid? nField014FormatUID { get; set; }
        public Guid? nField015UnitUID { get; set; }
        public Guid? nField015FormatUID { get; set; }
        public Guid? nField016UnitUID { get; set; }
        public Guid? nField016FormatUID { get; set; }
        public Guid? nField017UnitUID { get; set; }
        public Guid? nField017FormatUID { get; set; }
        public Guid? nField018UnitUID { get; set; }
        public Guid? nField018FormatUID { get; set; }
        public Guid? nField019UnitUID { get; set; }
        public Guid? nField019FormatUID { get; set; }
        public Guid? nField020UnitUID { get; set; }
        public Guid? nField020FormatUID { get; set; }
        public Guid? nField021UnitUID { get; set; }
        public Guid? nField021FormatUID { get; set; }
        public Guid? nField022UnitUID { get; set; }
        public Guid? nField022FormatUID { get; set; }
        public Guid? nField023UnitUID { get; set; }
        public Guid? nField023FormatUID { get; set; }
        public Guid? nField024UnitUID { get; set; }
        public Guid? nField024FormatUID { get; set; }
        public Guid? nField025UnitUID { get; set; }
        public Guid? nField025FormatUID { get; set; }
        public Guid? nField026UnitUID { get; set; }
        public Guid? nField026FormatUID { get; set; }
        public Guid? nField027UnitUID { get; set; }
        public Guid? nField027FormatUID { get; set; }
        public Guid? nField028UnitUID { get; set; }
        public Guid? nField028FormatUID { get; set; }
        public Guid? nField029UnitUID { get; set; }
        public Guid? nField029FormatUID { get; set; }
        public Guid? nField030UnitUID { get; set; }
        public Guid? nField030FormatUID { get; set; }
        /// <summary>
        /// These are the 30 numeric slots, nullable doubles. Being double, they can hold values
        /// such as 0.1 only approximately, which matters if they are compared for equality.
        /// </summary>
        public double? nField001 { get; set; }
        public double? nField002 { get; set; }
        public double? nField003 { get; set; }
        public double? nField004 { get; set; }
        public double? nField005 { get; set; }
        public double? nField006 { get; set; }
        public double? nField007 { get; set; }
        public double? nField008 { get; set; }
        public double? nField009 { get; set; }
        public double? nField010 { get; set; }
        public double? nField011 { get; set; }
        public double? nField012 { get; set; }
        public double? nField013 { get; set; }
        public double? nField014 { get; set; }
        public double? nField015 { get; set; }
        public double? nField016 { get; set; }
        public double? nField017 { get; set; }
        public double? nField018 { get; set; }
        public double? nField019 { get; set; }
        /// <summary>
        /// nField001 through nField030 match the thirty numbered unit and format pairs above one
        /// for one. No slot numbered past 030 exists for doubles.
        /// </summary>
        public double? nField020 { get; set; }
        public double? nField021 { get; set; }
        public double? nField022 { get; set; }
        public double? nField023 { get; set; }
        public double? nField024 { get; set; }
        public double? nField025 { get; set; }
        public double? nField026 { get; set; }
        public double? nField027 { get; set; }
        public double? nField028 { get; set; }
        public double? nField029 { get; set; }
        public double? nField030 { get; set; }
        /// <summary>
        /// There are 50 string slots, with no length limit declared in this model. They share
        /// numbers 001 to 030 with the numeric slots, but nothing here links the two.
        /// </summary>
        public string cField001 { get; set; }
        public string cField002 { get; set; }
        public string cField003 { get; set; }
        public string cField004 { get; set; }
        public string cField005 { get; set; }
        public string cField006 { get; set; }
        public string cField007 { get; set; }
        public string cField008 { get; set; }
        public string cField009 { get; set; }
        public string cField010 { get; set; }
        public string cField011 { get; set; }
        public string cField012 { get; set; }
        public string cField013 { get; set; }
        public string cField014 { get; set; }
        public string cField015 { get; set; }
        public string cField016 { get; set; }
        public string cField017 { get; set; }
        public string cField018 { get; set; }
        public string cField019 { get; set; }
        public string cField020 { get; set; }
        public string cField021 { get; set; }
        public string cField022 { get; set; }
        public string cField023 { get; set; }
        public string cField024 { get; set; }
        public string cField025 { get; set; }
        public string cField026 { get; set; }
        public string cField027 { get; set; }
        public string cField028 { get; set; }
        public string cField029 { get; set; }
        public string cField030 { get; set; }
        /// <summary>
        /// cField031 through cField050 have no numeric, unit or format counterpart with the same
        /// number.
        /// </summary>
        public string cField031 { get; set; }
        public string cField032 { get; set; }
        public string cField033 { get; set; }
        public string cField034 { get; set; }
        public string cField035 { get; set; }
        public string cField036 { get; set; }
        public string cField037 { get; set; }
        public string cField038 { get; set; }
        public string cField039 { get; set; }
        public string cField040 { get; set; }
        public string cField041 { get; set; }
        public string cField042 { get; set; }
        public string cField043 { get; set; }
        public string cField044 { get; set; }
        public string cField045 { get; set; }
        public string cField046 { get; set; }
        public string cField047 { get; set; }
        public string cField048 { get; set; }
        public string cField049 { get; set; }
        public string cField050 { get; set; }
        /// <summary>
        /// Five nullable int slots. Null and 0 are distinct values here.
        /// </summary>
        public int? lField001 { get; set; }
        public int? lField002 { get; set; }
        public int? lField003 { get; set; }
        public int? lField004 { get; set; }
        public int? lField005 { get; set; }
        /// <summary>
        /// Five nullable date slots, each of which may be left null.
        /// </summary>
        public DateTime? tField001 { get; set; }
        public DateTime? tField002 { get; set; }
        public DateTime? tField003 { get; set; }
        public DateTime? tField004 { get; set; }
        public DateTime? tField005 { get; set; }
        /// <summary>
        /// Three further string slots, separate from the cField series.
        /// </summary>
        public string mField001 { get; set; }
        public string mField002 { get; set; }
        public string mField003 { get; set; }
        /// <summary>
        /// The status ints and the audit block below follow the same layout as CallSheetResult and
        /// CallSheet.
        /// </summary>
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        /// <summary>
        /// Non-nullable audit Guids and times hold type defaults on a fresh object until they are
        /// assigned.
        /// </summary>
        public Guid nAddFacilityUID { get; set; }
        public Guid nAddUserUID { get; set; }
        public DateTime tAddTime { get; set; }
        public Guid nUpdateFacilityUID { get; set; }
        public Guid nUpdateUserUID { get; set; }
        public DateTime tUpdateTime { get; set; }
        public DateTime tMobileTime { get; set; }
        public DateTime? tSystemUpdateTime { get; set; }
        public Guid? nImportUID { get; set; }
    }
}
