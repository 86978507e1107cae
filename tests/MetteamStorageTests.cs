/*
 * Checks how MtsMetcalStorage's unit and format lists feed ResultToPoint.TransformResult, which
 * spreads one Result over a point record and its tolerance, numeric-extension and string-extension
 * records. Storage() fills a storage with fixed units and formats in place of a sign-in, so no
 * server is contacted. Each test passes it with a CallSheet whose user and time values are copied
 * into the point. The tests cover unit lookup by prefix and base unit, ppm-to-percent conversion,
 * culture-independent parsing of the TUR text and the exception on a missing quantity.
 */
using System;
using System.Linq;
using MetConnectService;
using Metcal.Storage;
using Metteam.Storage;
using Xunit;

namespace Metcal.Tests
{
    public class MetteamStorageTests
    {
        /// <summary>
        /// Units are matched by prefix plus base unit. Fresh GUIDs each run make the UID asserts
        /// prove which unit was picked.
        /// </summary>
        private static readonly Unit MilliVolt = new Unit { nUnitUID = Guid.NewGuid(), cPrefix = "m", cBaseUnit = "V", cUnitSymbol = "mV" };
        private static readonly Unit KiloHertz = new Unit { nUnitUID = Guid.NewGuid(), cPrefix = "k", cBaseUnit = "Hz", cUnitSymbol = "kHz" };
        /// <summary>
        /// The only format loaded, with a scale of 3, and the one the mV reading receives.
        /// </summary>
        private static readonly Format ThreeDecimals = new Format { nFormatUID = Guid.NewGuid(), nScale = 3 };

        // Units and formats as a sign-in loads them; the server itself is not needed.
        private static MtsMetcalStorage Storage()
        {
            // The URL is only stored; these tests make no request.
            var storage = new MtsMetcalStorage("http://localhost/metteam");
            storage.LoadUnitsAndFormats(new[] { MilliVolt, KiloHertz }, new[] { ThreeDecimals });
            return storage;
        }

        [Fact]
        public void TransformResult_FillsPointRecordsWithValuesAndUnits()
        {
            var callSheet = new CallSheet { nAddFacilityUID = Guid.NewGuid(), nAddUserUID = Guid.NewGuid(), tAddTime = new DateTime(2024, 5, 6) };
            var result = new Result
            {
                RowNum = 4, TestStep = "1.003", TestStatus = "PASS", Tur = "4.5", TestStartTime = new DateTime(2024, 5, 6, 10, 30, 0),
                UutInd = new ResultQuantity { Number = "10.012", UnitPrefix = "m", Unit = "V" },
                Nominal = new ResultQuantity { Number = "1.000", UnitPrefix = "k", Unit = "Hz" },
                TolErr = new ResultQuantity { Number = "50", Unit = "ppm" },
                RelErr = new ResultQuantity { Number = "0.002", Unit = "%" }
            };

            var point = new ResultToPoint();
            point.TransformResult(callSheet, result, Storage());

            // The text 10.012 is parsed to a double, and the prefix m with the unit V resolves to
            // MilliVolt.
            Assert.Equal(10.012, point.Point.nUUT);
            Assert.Equal(MilliVolt.nUnitUID, point.Point.nUUTUnitUID);
            Assert.Equal(ThreeDecimals.nFormatUID, point.Point.nUUTFormatUID);
            // RowNum becomes the point's ordinal.
            Assert.Equal(4, point.Point.nPointOrdinal);
            Assert.Equal("PASS", point.Point.cPointPassFailStatus);
            Assert.Equal(result.TestStartTime, point.Point.tPointDateTime);
            Assert.Equal(callSheet.nAddUserUID, point.Point.nAddUserUID);

            // ppm becomes percent; a value already in percent stays as it is.
            Assert.Equal(0.005, point.PointTolerance.nToleranceErrorPercent.Value, 12);
            Assert.Equal(0.002, point.PointTolerance.nReadingErrorPercent);

            // The nominal 1.000 kHz goes to field 015 with its unit, and field 027 carries the UUT
            // reading's unit.
            Assert.Equal(1.0, point.PointExNumeric.nField015);
            Assert.Equal(KiloHertz.nUnitUID, point.PointExNumeric.nField015UnitUID);
            Assert.Equal(MilliVolt.nUnitUID, point.PointExNumeric.nField027UnitUID);
            // The TUR is kept both as a number and as its original text.
            Assert.Equal(4.5, point.PointExNumeric.nField030);
            Assert.Equal("1.003", point.PointExString.cField009);
            Assert.Equal("4.5", point.PointExString.cField011);

            // The storage and its transforms load without the WPF assemblies (absent on Mono).
            Assert.DoesNotContain(AppDomain.CurrentDomain.GetAssemblies(), a => a.GetName().Name == "PresentationFramework");
        }

        [Fact]
        public void TransformResult_TurThatIsNoNumberLeavesNumericSlotEmpty()
        {
            var point = new ResultToPoint();
            // 4:1 does not parse as a number, so only the string slot is filled.
            point.TransformResult(new CallSheet(), new Result { Tur = "4:1" }, Storage());

            Assert.Null(point.PointExNumeric.nField030);
            Assert.Equal("4:1", point.PointExString.cField011);
        }

        [Fact]
        public void TransformResult_ReadsTurWithADecimalPointUnderAnyCulture()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // German formatting uses a comma as its decimal separator, so a culture-sensitive
            // parse would misread 4.5. The finally block restores the thread's culture for later
            // tests.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                var point = new ResultToPoint();
                point.TransformResult(new CallSheet(), new Result { Tur = "4.5" }, Storage());

                Assert.Equal(4.5, point.PointExNumeric.nField030);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TransformResult_RethrowsWhenAFieldIsMissing()
        {
            // With UutInd null, the exception reaches the caller as a NullReferenceException
            // rather than being swallowed.
            var result = new Result { UutInd = null };

            Assert.Throws<NullReferenceException>(() => new ResultToPoint().TransformResult(new CallSheet(), result, Storage()));
        }
    }
}
