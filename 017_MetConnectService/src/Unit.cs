/*
 * Defines a data-service entity for a unit record, made of a Guid key named through
 * DataServiceKey, a set of scalar values, and 136 navigation collections over seven related
 * element types. The constructor fills every collection with an empty HashSet, so related items
 * can be added to a new Unit at once. The scalar properties keep their type defaults until a
 * caller, or whatever populates the object, sets them. No code here keeps the scalar values and
 * the collection contents consistent with each other. Any such consistency, and every valid range,
 * has to be kept by the code that fills a Unit.
 */
using System;
using System.Collections.Generic;

namespace MetConnectService
{
    /// <summary>
    /// The string given to DataServiceKey must match the key property's name exactly, because WCF
    /// Data Services uses it to identify each Unit. Renaming nUnitUID without changing this string
    /// breaks lookup by key. The key is a single Guid, so two Unit objects with the same nUnitUID
    /// stand for the same entity to the service.
    /// </summary>
    [System.Data.Services.Common.DataServiceKey("nUnitUID")]
    public class Unit
    {
        /// <summary>
        /// Assigns only the navigation collections and no scalar property. The assignments are
        /// independent of one another, so their order does not matter. Every collection property
        /// declared below has a matching line here; a collection without one would start as null,
        /// and a caller's Add on it would throw NullReferenceException.
        /// </summary>
        public Unit()
        {
            // A HashSet created without a comparer uses the element type's Equals and GetHashCode.
            // Adding the same CallSheetResultEx instance twice therefore keeps one copy unless
            // that type overrides equality. These thirty sets, the unnumbered one plus 1 through
            // 29, are separate objects: an item added to one does not appear in another.
            this.CallSheetResultExes = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes1 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes2 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes3 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes4 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes5 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes6 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes7 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes8 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes9 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes10 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes11 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes12 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes13 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes14 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes15 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes16 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes17 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes18 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes19 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes20 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes21 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes22 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes23 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes24 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes25 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes26 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes27 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes28 = new HashSet<CallSheetResultEx>();
            this.CallSheetResultExes29 = new HashSet<CallSheetResultEx>();
            // Sixty PointExNumeric sets, the unnumbered one plus 1 through 59, each a separate
            // empty HashSet. Within this class the suffix number is the only thing that tells them
            // apart, so code reaching a particular one must name it exactly.
            this.PointExNumerics = new HashSet<PointExNumeric>();
            this.PointExNumerics1 = new HashSet<PointExNumeric>();
            this.PointExNumerics2 = new HashSet<PointExNumeric>();
            this.PointExNumerics3 = new HashSet<PointExNumeric>();
            this.PointExNumerics4 = new HashSet<PointExNumeric>();
            this.PointExNumerics5 = new HashSet<PointExNumeric>();
            this.PointExNumerics6 = new HashSet<PointExNumeric>();
            this.PointExNumerics7 = new HashSet<PointExNumeric>();
            this.PointExNumerics8 = new HashSet<PointExNumeric>();
            this.PointExNumerics9 = new HashSet<PointExNumeric>();
            this.PointExNumerics10 = new HashSet<PointExNumeric>();
            this.PointExNumerics11 = new HashSet<PointExNumeric>();
            this.PointExNumerics12 = new HashSet<PointExNumeric>();
            this.PointExNumerics13 = new HashSet<PointExNumeric>();
            this.PointExNumerics14 = new HashSet<PointExNumeric>();
            this.PointExNumerics15 = new HashSet<PointExNumeric>();
            this.PointExNumerics16 = new HashSet<PointExNumeric>();
            this.PointExNumerics17 = new HashSet<PointExNumeric>();
            this.PointExNumerics18 = new HashSet<PointExNumeric>();
            this.PointExNumerics19 = new HashSet<PointExNumeric>();
            this.PointExNumerics20 = new HashSet<PointExNumeric>();
            this.PointExNumerics21 = new HashSet<PointExNumeric>();
            this.PointExNumerics22 = new HashSet<PointExNumeric>();
            this.PointExNumerics23 = new HashSet<PointExNumeric>();
            this.PointExNumerics24 = new HashSet<PointExNumeric>();
            this.PointExNumerics25 = new HashSet<PointExNumeric>();
            this.PointExNumerics26 = new HashSet<PointExNumeric>();
            this.PointExNumerics27 = new HashSet<PointExNumeric>();
            this.PointExNumerics28 = new HashSet<PointExNumeric>();
            this.PointExNumerics29 = new HashSet<PointExNumeric>();
            this.PointExNumerics30 = new HashSet<PointExNumeric>();
            this.PointExNumerics31 = new HashSet<PointExNumeric>();
            this.PointExNumerics32 = new HashSet<PointExNumeric>();
            this.PointExNumerics33 = new HashSet<PointExNumeric>();
            this.PointExNumerics34 = new HashSet<PointExNumeric>();
            this.PointExNumerics35 = new HashSet<PointExNumeric>();
            this.PointExNumerics36 = new HashSet<PointExNumeric>();
            this.PointExNumerics37 = new HashSet<PointExNumeric>();
            this.PointExNumerics38 = new HashSet<PointExNumeric>();
            this.PointExNumerics39 = new HashSet<PointExNumeric>();
            this.PointExNumerics40 = new HashSet<PointExNumeric>();
            this.PointExNumerics41 = new HashSet<PointExNumeric>();
            this.PointExNumerics42 = new HashSet<PointExNumeric>();
            this.PointExNumerics43 = new HashSet<PointExNumeric>();
            this.PointExNumerics44 = new HashSet<PointExNumeric>();
            this.PointExNumerics45 = new HashSet<PointExNumeric>();
            this.PointExNumerics46 = new HashSet<PointExNumeric>();
            this.PointExNumerics47 = new HashSet<PointExNumeric>();
            this.PointExNumerics48 = new HashSet<PointExNumeric>();
            this.PointExNumerics49 = new HashSet<PointExNumeric>();
            this.PointExNumerics50 = new HashSet<PointExNumeric>();
            this.PointExNumerics51 = new HashSet<PointExNumeric>();
            this.PointExNumerics52 = new HashSet<PointExNumeric>();
            this.PointExNumerics53 = new HashSet<PointExNumeric>();
            this.PointExNumerics54 = new HashSet<PointExNumeric>();
            this.PointExNumerics55 = new HashSet<PointExNumeric>();
            this.PointExNumerics56 = new HashSet<PointExNumeric>();
            this.PointExNumerics57 = new HashSet<PointExNumeric>();
            this.PointExNumerics58 = new HashSet<PointExNumeric>();
            this.PointExNumerics59 = new HashSet<PointExNumeric>();
            // PointReadings is the single collection of its element type and has no numbered
            // siblings.
            this.PointReadings = new HashSet<PointReading>();
            // Six Point sets, Points plus Points1 through Points5, each starting empty and
            // independent of the others.
            this.Points = new HashSet<Point>();
            this.Points1 = new HashSet<Point>();
            this.Points2 = new HashSet<Point>();
            this.Points3 = new HashSet<Point>();
            this.Points4 = new HashSet<Point>();
            this.Points5 = new HashSet<Point>();
            // Eleven PointStatistic sets, PointStatistics plus 1 through 10.
            this.PointStatistics = new HashSet<PointStatistic>();
            this.PointStatistics1 = new HashSet<PointStatistic>();
            this.PointStatistics2 = new HashSet<PointStatistic>();
            this.PointStatistics3 = new HashSet<PointStatistic>();
            this.PointStatistics4 = new HashSet<PointStatistic>();
            this.PointStatistics5 = new HashSet<PointStatistic>();
            this.PointStatistics6 = new HashSet<PointStatistic>();
            this.PointStatistics7 = new HashSet<PointStatistic>();
            this.PointStatistics8 = new HashSet<PointStatistic>();
            this.PointStatistics9 = new HashSet<PointStatistic>();
            this.PointStatistics10 = new HashSet<PointStatistic>();
            // Six PointTolerance sets, PointTolerances plus 1 through 5.
            this.PointTolerances = new HashSet<PointTolerance>();
            this.PointTolerances1 = new HashSet<PointTolerance>();
            this.PointTolerances2 = new HashSet<PointTolerance>();
            this.PointTolerances3 = new HashSet<PointTolerance>();
            this.PointTolerances4 = new HashSet<PointTolerance>();
            this.PointTolerances5 = new HashSet<PointTolerance>();
            // Twenty-two PointUncertainty sets, running up to PointUncertainties21, which is the
            // last assignment in the constructor. A new collection property would need its own
            // initializer added here.
            this.PointUncertainties = new HashSet<PointUncertainty>();
            this.PointUncertainties1 = new HashSet<PointUncertainty>();
            this.PointUncertainties2 = new HashSet<PointUncertainty>();
            this.PointUncertainties3 = new HashSet<PointUncertainty>();
            this.PointUncertainties4 = new HashSet<PointUncertainty>();
            this.PointUncertainties5 = new HashSet<PointUncertainty>();
            this.PointUncertainties6 = new HashSet<PointUncertainty>();
            this.PointUncertainties7 = new HashSet<PointUncertainty>();
            this.PointUncertainties8 = new HashSet<PointUncertainty>();
            this.PointUncertainties9 = new HashSet<PointUncertainty>();
            this.PointUncertainties10 = new HashSet<PointUncertainty>();
            this.PointUncertainties11 = new HashSet<PointUncertainty>();
            this.PointUncertainties12 = new HashSet<PointUncertainty>();
            this.PointUncertainties13 = new HashSet<PointUncertainty>();
            this.PointUncertainties14 = new HashSet<PointUncertainty>();
            this.PointUncertainties15 = new HashSet<PointUncertainty>();
            this.PointUncertainties16 = new HashSet<PointUncertainty>();
            this.PointUncertainties17 = new HashSet<PointUncertainty>();
            this.PointUncertainties18 = new HashSet<PointUncertainty>();
            this.PointUncertainties19 = new HashSet<PointUncertainty>();
            this.PointUncertainties20 = new HashSet<PointUncertainty>();
            this.PointUncertainties21 = new HashSet<PointUncertainty>();
        }
    
        /// <summary>
        /// Entity key, as named by the attribute on the class. The constructor does not assign it,
        /// so each new Unit needs a distinct Guid set before it is stored, for example one from
        /// Guid.NewGuid().
        /// </summary>
        public System.Guid nUnitUID { get; set; }
        /// <summary>
        /// A decimal rather than an int or an enum, so fractional values are accepted. This class
        /// places no limit on which values count as valid.
        /// </summary>
        public decimal nUnitType { get; set; }
        /// <summary>
        /// String properties are null in a new Unit because the constructor leaves them unset. Code
        /// reading cUnitSymbol, cBaseUnit, cPrefix, cAtTemperature or cReferenceImpedence should
        /// handle null as well as empty text.
        /// </summary>
        public string cUnitSymbol { get; set; }
        public string cBaseUnit { get; set; }
        public string cPrefix { get; set; }
        public string cAtTemperature { get; set; }
        public string cReferenceImpedence { get; set; }
        /// <summary>
        /// A plain int with no check, so zero, negative values and the same code on several Unit
        /// objects are all accepted here.
        /// </summary>
        public int nCode { get; set; }
        /// <summary>
        /// A non-nullable decimal, so an unset Unit reports 0 here rather than having no value. For
        /// example, 5m * unit.nConversionFactor gives 0m on a new Unit, and 5m /
        /// unit.nConversionFactor throws DivideByZeroException.
        /// </summary>
        public decimal nConversionFactor { get; set; }
        /// <summary>
        /// Nullable, unlike nConversionFactor, so having no value (null) is distinct from 0. Read
        /// it through HasValue or GetValueOrDefault; reading .Value while it is null throws
        /// InvalidOperationException.
        /// </summary>
        public Nullable<decimal> nScale { get; set; }
        /// <summary>
        /// lActive, lDeleted, lApproved and lAdded are ints, not bools, so any integer fits.
        /// Nothing in this class restricts them to particular values or keeps them consistent with
        /// one another.
        /// </summary>
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        /// <summary>
        /// The three Add properties and the three Update properties after them are plain settable
        /// values. Nothing here fills them when a Unit is created or changed, so the code making
        /// the change must assign them itself.
        /// </summary>
        public System.Guid nAddFacilityUID { get; set; }
        public System.Guid nAddUserUID { get; set; }
        /// <summary>
        /// DateTime properties are non-nullable, so an unassigned one holds DateTime.MinValue. This
        /// class does not fix their Kind, so local and UTC values can both be stored and later
        /// compared without conversion.
        /// </summary>
        public System.DateTime tAddTime { get; set; }
        public System.Guid nUpdateFacilityUID { get; set; }
        public System.Guid nUpdateUserUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        /// <summary>
        /// Also non-nullable. tSystemUpdateTime below is nullable, so of these time values only
        /// that one can record an unset state as null.
        /// </summary>
        public System.DateTime tMobileTime { get; set; }
        public Nullable<System.DateTime> tSystemUpdateTime { get; set; }
        /// <summary>
        /// A nullable Guid, so a Unit can exist with no import identifier. Checks should test
        /// HasValue rather than compare against some particular Guid.
        /// </summary>
        public Nullable<System.Guid> nImportUID { get; set; }
    
        /// <summary>
        /// The navigation collections are virtual, so a derived type can override their getters and
        /// setters, for example to fill them on first access. Their setters are public, so a caller
        /// can replace a collection or set it to null, and the empty set from the constructor is
        /// then gone.
        /// </summary>
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes1 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes2 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes3 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes4 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes5 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes6 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes7 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes8 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes9 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes10 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes11 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes12 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes13 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes14 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes15 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes16 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes17 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes18 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes19 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes20 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes21 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes22 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes23 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes24 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes25 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes26 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes27 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes28 { get; set; }
        public virtual ICollection<CallSheetResultEx> CallSheetResultExes29 { get; set; }
        /// <summary>
        /// The numbered PointExNumerics properties are declared identically and differ only by
        /// name. Anything that binds a given relationship to one of them can do so only through
        /// that exact name.
        /// </summary>
        public virtual ICollection<PointExNumeric> PointExNumerics { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics1 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics2 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics3 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics4 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics5 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics6 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics7 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics8 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics9 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics10 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics11 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics12 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics13 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics14 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics15 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics16 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics17 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics18 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics19 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics20 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics21 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics22 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics23 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics24 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics25 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics26 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics27 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics28 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics29 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics30 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics31 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics32 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics33 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics34 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics35 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics36 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics37 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics38 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics39 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics40 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics41 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics42 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics43 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics44 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics45 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics46 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics47 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics48 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics49 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics50 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics51 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics52 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics53 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics54 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics55 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics56 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics57 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics58 { get; set; }
        public virtual ICollection<PointExNumeric> PointExNumerics59 { get; set; }
        /// <summary>
        /// The only PointReading collection, unlike the numbered families around it.
        /// </summary>
        public virtual ICollection<PointReading> PointReadings { get; set; }
        /// <summary>
        /// Points through Points5 are typed alike, so the compiler will not catch a Point that is
        /// added to the wrong one of the six.
        /// </summary>
        public virtual ICollection<Point> Points { get; set; }
        public virtual ICollection<Point> Points1 { get; set; }
        public virtual ICollection<Point> Points2 { get; set; }
        public virtual ICollection<Point> Points3 { get; set; }
        public virtual ICollection<Point> Points4 { get; set; }
        public virtual ICollection<Point> Points5 { get; set; }
        /// <summary>
        /// PointStatistics through PointStatistics10 are eleven independent sets. Counting or
        /// searching "all statistics" of a Unit means visiting each of them.
        /// </summary>
        public virtual ICollection<PointStatistic> PointStatistics { get; set; }
        public virtual ICollection<PointStatistic> PointStatistics1 { get; set; }
        public virtual ICollection<PointStatistic> PointStatistics2 { get; set; }
        public virtual ICollection<PointStatistic> PointStatistics3 { get; set; }
        public virtual ICollection<PointStatistic> PointStatistics4 { get; set; }
        public virtual ICollection<PointStatistic> PointStatistics5 { get; set; }
        public virtual ICollection<PointStatistic> PointStatistics6 { get; set; }
        public virtual ICollection<PointStatistic> PointStatistics7 { get; set; }
        public virtual ICollection<PointStatistic> PointStatistics8 { get; set; }
        public virtual ICollection<PointStatistic> PointStatistics9 { get; set; }
        public virtual ICollection<PointStatistic> PointStatistics10 { get; set; }
        /// <summary>
        /// Six PointTolerance collections, declared in the same order as their initializers in the
        /// constructor.
        /// </summary>
        public virtual ICollection<PointTolerance> PointTolerances { get; set; }
        public virtual ICollection<PointTolerance> PointTolerances1 { get; set; }
        public virtual ICollection<PointTolerance> PointTolerances2 { get; set; }
        public virtual ICollection<PointTolerance> PointTolerances3 { get; set; }
        public virtual ICollection<PointTolerance> PointTolerances4 { get; set; }
        public virtual ICollection<PointTolerance> PointTolerances5 { get; set; }
        /// <summary>
        /// Twenty-two PointUncertainty collections, following the same pattern as the families
        /// above.
        /// </summary>
        public virtual ICollection<PointUncertainty> PointUncertainties { get; set; }
        public virtual ICollection<PointUncertainty> PointUncertainties1 { get; set; }
        public virtual ICollection<PointUncertainty> PointUncertainties2 { get; set; }
        public virtual ICollection<PointUncertainty> PointUncertainties3 { get; set; }
        public virtual ICollection<PointUncertainty> PointUncertainties4 { get; set; }
        public virtual ICollection<PointUncertainty> PointUncertainties5 { get; set; }
        public virtual ICollection<PointUncertainty> PointUncertainties6 { get; set; }
        public virtual ICollection<PointUncertainty> PointUncertainties7 { get; set; }
        public virtual ICollection<PointUncertainty> PointUncertainties8 { get; set; }
        public virtual ICollection<PointUncertainty> PointUncertainties9 { get; set; }
        public virtual ICollection<PointUncertainty> PointUncertainties10 { get; set; }
        public virtual ICollection<PointUncertainty> PointUncertainties11 { get; set; }
        public virtual ICollection<PointUncertainty> PointUncertainties12 { get; set; }
        public virtual ICollection<PointUncertainty> PointUncertainties13 { get; set; }
        public virtual ICollection<PointUncertainty> PointUncertainties14 { get; set; }
        public virtual ICollection<PointUncertainty> PointUncertainties15 { get; set; }
        public virtual ICollection<PointUncertainty> PointUncertainties16 { get; set; }
        public virtual ICollection<PointUncertainty> PointUncertainties17 { get; set; }
        public virtual ICollection<PointUncertainty> PointUncertainties18 { get; set; }
        public virtual ICollection<PointUncertainty> PointUncertainties19 { get; set; }
        public virtual ICollection<PointUncertainty> PointUncertainties20 { get; set; }
        /// <summary>
        /// Last of the 136 collection properties. Each property declared in this block has a
        /// matching initializer in the constructor, and a property added here needs one there too.
        /// </summary>
        public virtual ICollection<PointUncertainty> PointUncertainties21 { get; set; }
    }
}
