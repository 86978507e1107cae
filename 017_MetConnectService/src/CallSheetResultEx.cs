/*
 * Stores a wide, fixed set of extra typed values for a call sheet result. It has thirty numeric
 * fields, each with an optional unit key and format key, plus fifty text fields, five integer
 * fields, five date-time fields and three more text fields, along with the same flag and audit
 * columns the other entities carry. It refers back to its parent through nCallSheetResultUID and
 * the CallSheetResult navigation property, and it exposes thirty Format and thirty Unit navigation
 * properties. The class has no constructor logic and no methods, so it enforces no rule about
 * which slots are filled.
 */
using System;

namespace MetConnectService
{
    /// <summary>
    /// Unlike CallSheetResult and ConfigFile, this class has no DataServiceKey attribute, so no key
    /// property is named on the class itself.
    /// </summary>
    public class CallSheetResultEx
    {
        /// <summary>
        /// This is the row's own identifier. It is a non-nullable Guid, so unlike the
        /// Nullable&lt;Guid&gt; fields below it cannot express "none".
        /// </summary>
        public System.Guid nCallSheetResultExUID { get; set; }
        /// <summary>
        /// This key is non-nullable, so every extension row names a parent key. Its name matches
        /// the key property of CallSheetResult, which keeps a CallSheetResultExes collection of
        /// this type.
        /// </summary>
        public System.Guid nCallSheetResultUID { get; set; }
        /// <summary>
        /// Unit and format keys come in pairs numbered 001 to 030, like the thirty nField doubles
        /// below. Each key is nullable on its own, so a slot can have a unit with no format, a
        /// format with no unit, or neither.
        /// </summary>
        public Nullable<System.Guid> nField001UnitUID { get; set; }
        public Nullable<System.Guid> nField001FormatUID { get; set; }
        public Nullable<System.Guid> nField002UnitUID { get; set; }
        public Nullable<System.Guid> nField002FormatUID { get; set; }
        public Nullable<System.Guid> nField003UnitUID { get; set; }
        public Nullable<System.Guid> nField003FormatUID { get; set; }
        public Nullable<System.Guid> nField004UnitUID { get; set; }
        public Nullable<System.Guid> nField004FormatUID { get; set; }
        public Nullable<System.Guid> nField005UnitUID { get; set; }
        public Nullable<System.Guid> nField005FormatUID { get; set; }
        public Nullable<System.Guid> nField006UnitUID { get; set; }
        public Nullable<System.Guid> nField006FormatUID { get; set; }
        public Nullable<System.Guid> nField007UnitUID { get; set; }
        public Nullable<System.Guid> nField007FormatUID { get; set; }
        public Nullable<System.Guid> nField008UnitUID { get; set; }
        public Nullable<System.Guid> nField008FormatUID { get; set; }
        public Nullable<System.Guid> nField009UnitUID { get; set; }
        public Nullable<System.Guid> nField009FormatUID { get; set; }
        public Nullable<System.Guid> nField010UnitUID { get; set; }
        public Nullable<System.Guid> nField010FormatUID { get; set; }
        public Nullable<System.Guid> nField011UnitUID { get; set; }
        public Nullable<System.Guid> nField011FormatUID { get; set; }
        public Nullable<System.Guid> nField012UnitUID { get; set; }
        public Nullable<System.Guid> nField012FormatUID { get; set; }
        public Nullable<System.Guid> nField013UnitUID { get; set; }
        public Nullable<System.Guid> nField013FormatUID { get; set; }
        public Nullable<System.Guid> nField014UnitUID { get; set; }
        public Nullable<System.Guid> nField014FormatUID { get; set; }
        public Nullable<System.Guid> nField015UnitUID { get; set; }
        public Nullable<System.Guid> nField015FormatUID { get; set; }
        public Nullable<System.Guid> nField016UnitUID { get; set; }
        public Nullable<System.Guid> nField016FormatUID { get; set; }
        public Nullable<System.Guid> nField017UnitUID { get; set; }
        public Nullable<System.Guid> nField017FormatUID { get; set; }
        public Nullable<System.Guid> nField018UnitUID { get; set; }
        public Nullable<System.Guid> nField018FormatUID { get; set; }
        public Nullable<System.Guid> nField019UnitUID { get; set; }
        public Nullable<System.Guid> nField019FormatUID { get; set; }
        public Nullable<System.Guid> nField020UnitUID { get; set; }
        public Nullable<System.Guid> nField020FormatUID { get; set; }
        public Nullable<System.Guid> nField021UnitUID { get; set; }
        public Nullable<System.Guid> nField021FormatUID { get; set; }
        public Nullable<System.Guid> nField022UnitUID { get; set; }
        public Nullable<System.Guid> nField022FormatUID { get; set; }
        public Nullable<System.Guid> nField023UnitUID { get; set; }
        public Nullable<System.Guid> nField023FormatUID { get; set; }
        public Nullable<System.Guid> nField024UnitUID { get; set; }
        public Nullable<System.Guid> nField024FormatUID { get; set; }
        public Nullable<System.Guid> nField025UnitUID { get; set; }
        public Nullable<System.Guid> nField025FormatUID { get; set; }
        public Nullable<System.Guid> nField026UnitUID { get; set; }
        public Nullable<System.Guid> nField026FormatUID { get; set; }
        public Nullable<System.Guid> nField027UnitUID { get; set; }
        public Nullable<System.Guid> nField027FormatUID { get; set; }
        public Nullable<System.Guid> nField028UnitUID { get; set; }
        public Nullable<System.Guid> nField028FormatUID { get; set; }
        public Nullable<System.Guid> nField029UnitUID { get; set; }
        public Nullable<System.Guid> nField029FormatUID { get; set; }
        public Nullable<System.Guid> nField030UnitUID { get; set; }
        /// <summary>
        /// This is the last pair, which makes sixty key properties in all; the Format and Unit
        /// navigation properties below also number thirty each.
        /// </summary>
        public Nullable<System.Guid> nField030FormatUID { get; set; }
        /// <summary>
        /// Numeric values are Nullable&lt;double&gt;, so null is distinct from 0.0. Arithmetic on
        /// them follows lifted-operator rules, so nField001 + 1 is null when nField001 is null; use
        /// HasValue or ?? before computing. Because they are doubles, a value like 0.1 is stored
        /// approximately, unlike the decimal ordinal on CallSheetResult.
        /// </summary>
        public Nullable<double> nField001 { get; set; }
        public Nullable<double> nField002 { get; set; }
        public Nullable<double> nField003 { get; set; }
        public Nullable<double> nField004 { get; set; }
        public Nullable<double> nField005 { get; set; }
        public Nullable<double> nField006 { get; set; }
        public Nullable<double> nField007 { get; set; }
        public Nullable<double> nField008 { get; set; }
        public Nullable<double> nField009 { get; set; }
        public Nullable<double> nField010 { get; set; }
        public Nullable<double> nField011 { get; set; }
        public Nullable<double> nField012 { get; set; }
        public Nullable<double> nField013 { get; set; }
        public Nullable<double> nField014 { get; set; }
        public Nullable<double> nField015 { get; set; }
        public Nullable<double> nField016 { get; set; }
        public Nullable<double> nField017 { get; set; }
        public Nullable<double> nField018 { get; set; }
        public Nullable<double> nField019 { get; set; }
        public Nullable<double> nField020 { get; set; }
        public Nullable<double> nField021 { get; set; }
        public Nullable<double> nField022 { get; set; }
        public Nullable<double> nField023 { get; set; }
        public Nullable<double> nField024 { get; set; }
        public Nullable<double> nField025 { get; set; }
        public Nullable<double> nField026 { get; set; }
        public Nullable<double> nField027 { get; set; }
        public Nullable<double> nField028 { get; set; }
        public Nullable<double> nField029 { get; set; }
        public Nullable<double> nField030 { get; set; }
        /// <summary>
        /// There are fifty text slots, cField001 to cField050, which outnumber the thirty numeric
        /// ones. Each may be null or empty, and this class sets no length limit on any of them.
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
        /// From cField031 onward, the text slots have no same-numbered counterpart among the
        /// nField, UnitUID or FormatUID properties, which all stop at 030.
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
        /// There are five nullable int slots, and null is separate from 0. A source value above
        /// int.MaxValue (2,147,483,647) does not fit, so it has to be range-checked before it is
        /// converted and assigned.
        /// </summary>
        public Nullable<int> lField001 { get; set; }
        public Nullable<int> lField002 { get; set; }
        public Nullable<int> lField003 { get; set; }
        public Nullable<int> lField004 { get; set; }
        public Nullable<int> lField005 { get; set; }
        /// <summary>
        /// There are five nullable date-time slots. Nothing here normalises time zones, so each
        /// value keeps whatever DateTime.Kind the assigning code gave it.
        /// </summary>
        public Nullable<System.DateTime> tField001 { get; set; }
        public Nullable<System.DateTime> tField002 { get; set; }
        public Nullable<System.DateTime> tField003 { get; set; }
        public Nullable<System.DateTime> tField004 { get; set; }
        public Nullable<System.DateTime> tField005 { get; set; }
        /// <summary>
        /// These are three further string slots with their own m prefix. Like the c fields, they
        /// accept null and any length.
        /// </summary>
        public string mField001 { get; set; }
        public string mField002 { get; set; }
        public string mField003 { get; set; }
        /// <summary>
        /// The flags are plain ints, not bools, so nothing here limits them to 0 and 1. For a
        /// stored value of 2, lDeleted != 0 is true but lDeleted == 1 is false, so test these flags
        /// the same way everywhere.
        /// </summary>
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        /// <summary>
        /// The add and update stamps each pair a facility Guid and a user Guid with a time. All six
        /// are non-nullable, so they hold a value even before any code assigns one.
        /// </summary>
        public System.Guid nAddFacilityUID { get; set; }
        public System.Guid nAddUserUID { get; set; }
        public System.DateTime tAddTime { get; set; }
        public System.Guid nUpdateFacilityUID { get; set; }
        public System.Guid nUpdateUserUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        /// <summary>
        /// tMobileTime is non-nullable while tSystemUpdateTime below it is nullable, so only the
        /// latter can be left truly empty. An unassigned tMobileTime reads as DateTime.MinValue.
        /// </summary>
        public System.DateTime tMobileTime { get; set; }
        public Nullable<System.DateTime> tSystemUpdateTime { get; set; }
        public Nullable<System.Guid> nImportUID { get; set; }

        /// <summary>
        /// This navigation is separate from nCallSheetResultUID, so assigning one does not change
        /// the other within this class.
        /// </summary>
        public virtual CallSheetResult CallSheetResult { get; set; }
        /// <summary>
        /// There are thirty Format and thirty Unit navigations, the same count as the key pairs.
        /// Their suffixes start unnumbered and run from 1 to 29, while the keys run from 001 to
        /// 030. This class declares no link between any navigation and any key, so do not infer a
        /// pairing from the numbers.
        /// </summary>
        public virtual Format Format { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual Format Format1 { get; set; }
        public virtual Unit Unit1 { get; set; }
        public virtual Format Format2 { get; set; }
        public virtual Unit Unit2 { get; set; }
        public virtual Format Format3 { get; set; }
        public virtual Unit Unit3 { get; set; }
        public virtual Format Format4 { get; set; }
        public virtual Unit Unit4 { get; set; }
        public virtual Format Format5 { get; set; }
        public virtual Unit Unit5 { get; set; }
        public virtual Format Format6 { get; set; }
        public virtual Unit Unit6 { get; set; }
        public virtual Format Format7 { get; set; }
        public virtual Unit Unit7 { get; set; }
        public virtual Format Format8 { get; set; }
        public virtual Unit Unit8 { get; set; }
        public virtual Format Format9 { get; set; }
        public virtual Unit Unit9 { get; set; }
        public virtual Format Format10 { get; set; }
        public virtual Unit Unit10 { get; set; }
        public virtual Format Format11 { get; set; }
        public virtual Unit Unit11 { get; set; }
        public virtual Format Format12 { get; set; }
        public virtual Unit Unit12 { get; set; }
        public virtual Format Format13 { get; set; }
        public virtual Unit Unit13 { get; set; }
        public virtual Format Format14 { get; set; }
        public virtual Unit Unit14 { get; set; }
        public virtual Format Format15 { get; set; }
        public virtual Unit Unit15 { get; set; }
        public virtual Format Format16 { get; set; }
        public virtual Unit Unit16 { get; set; }
        public virtual Format Format17 { get; set; }
        public virtual Unit Unit17 { get; set; }
        public virtual Format Format18 { get; set; }
        public virtual Unit Unit18 { get; set; }
        public virtual Format Format19 { get; set; }
        public virtual Unit Unit19 { get; set; }
        public virtual Format Format20 { get; set; }
        public virtual Unit Unit20 { get; set; }
        public virtual Format Format21 { get; set; }
        public virtual Unit Unit21 { get; set; }
        public virtual Format Format22 { get; set; }
        public virtual Unit Unit22 { get; set; }
        public virtual Format Format23 { get; set; }
        public virtual Unit Unit23 { get; set; }
        public virtual Format Format24 { get; set; }
        public virtual Unit Unit24 { get; set; }
        public virtual Format Format25 { get; set; }
        public virtual Unit Unit25 { get; set; }
        public virtual Format Format26 { get; set; }
        public virtual Unit Unit26 { get; set; }
        public virtual Format Format27 { get; set; }
        public virtual Unit Unit27 { get; set; }
        public virtual Format Format28 { get; set; }
        public virtual Unit Unit28 { get; set; }
        public virtual Format Format29 { get; set; }
        public virtual Unit Unit29 { get; set; }
    }
}
