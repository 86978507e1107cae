/*
 * Plain data classes for calibration results. Result holds one row's columns as nullable integers,
 * strings and ResultQuantity triples. ResultRaw ties a reading to a row through its RowNum, and
 * CalResults carries a row as a single text line. None of the classes has behaviour beyond
 * auto-properties, so they check no format or range and require no column; whatever fills or reads
 * them decides all of that.
 */
using System;

namespace Metcal.Storage
{
    /// <summary>
    /// A measured value as a result row holds it: the number as written, its unit prefix
    /// (e.g. "m" or "k") and its unit (e.g. "V").
    /// </summary>
    public class ResultQuantity
    {
        /// <summary>
        /// Kept as text, not as a number, so nothing here parses or validates it. A reading of 1.5
        /// mV is Number "1.5", UnitPrefix "m", Unit "V".
        /// </summary>
        public string Number { get; set; }
        /// <summary>
        /// The prefix is kept apart from Unit, so 1.5 mV and 0.0015 V are different triples for the
        /// same value; nothing here converts between them.
        /// </summary>
        public string UnitPrefix { get; set; }
        public string Unit { get; set; }
    }

    /// <summary>
    /// One result row of a calibration run, with every column the storage writes out.
    /// Measured columns start empty, so a row may set only the columns it has.
    /// </summary>
    public class Result
    {
        /// <summary>
        /// DateTime is not nullable, so an unset start or stop time reads as DateTime.MinValue
        /// rather than null. Nothing here checks that stop follows start or which DateTimeKind
        /// either carries.
        /// </summary>
        public DateTime TestStartTime { get; set; }
        public DateTime TestStopTime { get; set; }
        /// <summary>
        /// The integer columns are int? so that an unset column stays null and can be told apart
        /// from one written as 0.
        /// </summary>
        public int? Accred { get; set; }
        public int? CorrFlag { get; set; }
        public int? Dominant { get; set; }
        public int? FixFlag { get; set; }
        public int? MeasFlag { get; set; }
        public int? NoisyFlag { get; set; }
        public int? Nthrow { get; set; }
        public int? NumMeas { get; set; }
        public int? ReliableFlag { get; set; }
        /// <summary>
        /// ResultRaw.RowNum and CalResults.RowNum point back to this value. It is nullable, so a
        /// row can be built without one, but then no raw reading matches it.
        /// </summary>
        public int? RowNum { get; set; }
        public int? StTFlag { get; set; }
        public int? WsFlag { get; set; }
        /// <summary>
        /// Text columns start null, so an unset column can be told apart from one set to an empty
        /// string.
        /// </summary>
        public string C1 { get; set; }
        public string C2 { get; set; }
        public string C3 { get; set; }
        public string C4 { get; set; }
        public string C5 { get; set; }
        public string C6 { get; set; }
        public string C7 { get; set; }
        public string C8 { get; set; }
        public string C9 { get; set; }
        public string C10 { get; set; }
        public string Condition { get; set; }
        public string CovFac { get; set; }
        public string DegFree { get; set; }
        public string Df1 { get; set; }
        public string Df2 { get; set; }
        public string Df3 { get; set; }
        public string Df4 { get; set; }
        public string Df5 { get; set; }
        public string Df6 { get; set; }
        public string Df7 { get; set; }
        public string Df8 { get; set; }
        public string Df9 { get; set; }
        public string Df10 { get; set; }
        public string Dpf { get; set; }
        public string DpfPolarity { get; set; }
        public string Fsc { get; set; }
        public string GuardbandMeth { get; set; }
        public string ModSource { get; set; }
        public string Polarity { get; set; }
        public string ProcedureTag { get; set; }
        public string Remark { get; set; }
        public string ResultType { get; set; }
        public string RtdType { get; set; }
        public string Sense { get; set; }
        public string StT { get; set; }
        public string SysCovFac { get; set; }
        public string TcType { get; set; }
        public string TestDesc { get; set; }
        public string TestStatus { get; set; }
        public string TestStep { get; set; }
        public string TestStep2 { get; set; }
        public string TolRef { get; set; }
        public string Tur { get; set; }
        public string UncertMethod { get; set; }
        public string Video { get; set; }
        public string Wave1 { get; set; }
        public string Wave2 { get; set; }
        /// <summary>
        /// Each quantity column starts as its own new ResultQuantity, so code can set
        /// AmDepth.Number without a null check. An unset column therefore holds a quantity whose
        /// three strings are null, not a missing quantity. The column is null only if a caller
        /// assigns null to it.
        /// </summary>
        public ResultQuantity AmDepth { get; set; } = new ResultQuantity();
        public ResultQuantity Ampl1 { get; set; } = new ResultQuantity();
        public ResultQuantity Ampl2 { get; set; } = new ResultQuantity();
        public ResultQuantity Corr { get; set; } = new ResultQuantity();
        public ResultQuantity CorrUnc { get; set; } = new ResultQuantity();
        public ResultQuantity Cpt { get; set; } = new ResultQuantity();
        public ResultQuantity DcOffset { get; set; } = new ResultQuantity();
        public ResultQuantity Dev { get; set; } = new ResultQuantity();
        public ResultQuantity DomUncert { get; set; } = new ResultQuantity();
        public ResultQuantity DutyCycle { get; set; } = new ResultQuantity();
        public ResultQuantity Error { get; set; } = new ResultQuantity();
        public ResultQuantity ExpUncert { get; set; } = new ResultQuantity();
        public ResultQuantity Expv { get; set; } = new ResultQuantity();
        public ResultQuantity Fall { get; set; } = new ResultQuantity();
        public ResultQuantity Fixq { get; set; } = new ResultQuantity();
        public ResultQuantity FmDev { get; set; } = new ResultQuantity();
        public ResultQuantity Freq1 { get; set; } = new ResultQuantity();
        public ResultQuantity Freq2 { get; set; } = new ResultQuantity();
        public ResultQuantity GuardbandLl { get; set; } = new ResultQuantity();
        public ResultQuantity GuardbandUl { get; set; } = new ResultQuantity();
        public ResultQuantity IImped { get; set; } = new ResultQuantity();
        public ResultQuantity LowerLimit { get; set; } = new ResultQuantity();
        public ResultQuantity Mod1 { get; set; } = new ResultQuantity();
        public ResultQuantity Nominal { get; set; } = new ResultQuantity();
        public ResultQuantity OImped1 { get; set; } = new ResultQuantity();
        public ResultQuantity OImped2 { get; set; } = new ResultQuantity();
        public ResultQuantity Per1 { get; set; } = new ResultQuantity();
        public ResultQuantity Per2 { get; set; } = new ResultQuantity();
        public ResultQuantity Phase { get; set; } = new ResultQuantity();
        public ResultQuantity PhaseDev { get; set; } = new ResultQuantity();
        public ResultQuantity Power { get; set; } = new ResultQuantity();
        public ResultQuantity PulseWidth { get; set; } = new ResultQuantity();
        public ResultQuantity RelErr { get; set; } = new ResultQuantity();
        public ResultQuantity Rise { get; set; } = new ResultQuantity();
        public ResultQuantity RtdNomRes { get; set; } = new ResultQuantity();
        public ResultQuantity S1 { get; set; } = new ResultQuantity();
        public ResultQuantity S2 { get; set; } = new ResultQuantity();
        public ResultQuantity Sdev { get; set; } = new ResultQuantity();
        public ResultQuantity StdUncert { get; set; } = new ResultQuantity();
        public ResultQuantity SysAcc { get; set; } = new ResultQuantity();
        public ResultQuantity SysActual { get; set; } = new ResultQuantity();
        public ResultQuantity Tol { get; set; } = new ResultQuantity();
        public ResultQuantity TolErr { get; set; } = new ResultQuantity();
        public ResultQuantity TolNeg { get; set; } = new ResultQuantity();
        public ResultQuantity TolPos { get; set; } = new ResultQuantity();
        public ResultQuantity TriggerSkew { get; set; } = new ResultQuantity();
        /// <summary>
        /// U1 to U10, like C1 to C10 and Df1 to Df10, are ten separate properties rather than a
        /// list. Code that handles them must name each one, and an eleventh member would need a new
        /// property.
        /// </summary>
        public ResultQuantity U1 { get; set; } = new ResultQuantity();
        public ResultQuantity U2 { get; set; } = new ResultQuantity();
        public ResultQuantity U3 { get; set; } = new ResultQuantity();
        public ResultQuantity U4 { get; set; } = new ResultQuantity();
        public ResultQuantity U5 { get; set; } = new ResultQuantity();
        public ResultQuantity U6 { get; set; } = new ResultQuantity();
        public ResultQuantity U7 { get; set; } = new ResultQuantity();
        public ResultQuantity U8 { get; set; } = new ResultQuantity();
        public ResultQuantity U9 { get; set; } = new ResultQuantity();
        public ResultQuantity U10 { get; set; } = new ResultQuantity();
        public ResultQuantity UpperLimit { get; set; } = new ResultQuantity();
        public ResultQuantity UutInd { get; set; } = new ResultQuantity();
        public ResultQuantity UutRange { get; set; } = new ResultQuantity();
        public ResultQuantity UutRes { get; set; } = new ResultQuantity();
        public ResultQuantity Varq { get; set; } = new ResultQuantity();
    }

    /// <summary>
    /// One raw reading taken for the result row with the same RowNum.
    /// </summary>
    public class ResultRaw
    {
        /// <summary>
        /// Not nullable, unlike Result.RowNum. A raw reading built without setting it carries 0,
        /// which then matches a result row whose RowNum is 0.
        /// </summary>
        public int RowNum { get; set; }
        /// <summary>
        /// Starts as an empty quantity, as the Result columns do, so Reading.Number can be set
        /// directly.
        /// </summary>
        public ResultQuantity Reading { get; set; } = new ResultQuantity();
        /// <summary>
        /// Null unless set. Nothing here keeps RowNum unique, so several raw readings can share a
        /// row, each with its own ImageUrl.
        /// </summary>
        public string ImageUrl { get; set; }
    }

    /// <summary>
    /// A result as an older runtime writes it: one line of text per row.
    /// </summary>
    public class CalResults
    {
        /// <summary>
        /// Nullable like Result.RowNum, so a line can exist without a row number.
        /// </summary>
        public int? RowNum { get; set; }
        /// <summary>
        /// The whole row as one string; this class neither splits it into columns nor knows its
        /// layout.
        /// </summary>
        public string ResultLine { get; set; }
    }
}
