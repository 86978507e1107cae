/*
 * Checks the versioned point and asset routes of the API. The static constructor inserts two
 * points once, under one result UID. Get sends the request, with a Basic authorization header by
 * default, asserts the status when one is given, and parses the JSON reply. Data then requires
 * status "ok" and returns the data array. The tests cover point order, fields that differ between
 * versions, full point data, error codes and an unknown version.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Metcal.Tests
{
    public class VersionedApiTests
    {
        /// <summary>
        /// Static, so every test reads the same result, whose points the static constructor inserts
        /// once for the type.
        /// </summary>
        private static readonly Guid Result = Guid.NewGuid();
        private static readonly Guid FirstPoint = Guid.NewGuid();

        static VersionedApiTests()
        {
            // A result of two points, stored out of order; the DUT reading has a unit.
            Guid unit = Guid.NewGuid();
            // Expected back as "mV" in DutUnit for both points.
            Database.Insert("units", new { nUnitUID = unit, cUnitSymbol = "mV", nUnitType = 1, nCode = 1, nConversionFactor = 1 });
            // Inserted with ordinal 2 first, so ordinal order in the replies comes from the
            // endpoint, not from insertion order.
            AddPoint(Guid.NewGuid(), 2, 10.01, unit);
            AddPoint(FirstPoint, 1, 5.02, unit);
        }

        [Theory]
        [InlineData("v2/point/pointsbyid/", "Ordinal", "TolerancePositive", "FixedQuantity")]
        [InlineData("v3/point/pointsbyid/", "Ordinal", "FixedQuantity", "TolerancePositive")]
        [InlineData("v4/point/pointsbyid/", "Ordinal", "TUR", "TolerancePositive")]
        [InlineData("v4.0/point/pointsbyid/", "Ordinal", "TUR", "TolerancePositive")]
        [InlineData("v5/point/byworkorderresultuid/", "PointOrdinal", "PointPassFail", "Status")]
        public void PointsOfAResult_InOrder_WithTheVersionsOwnFields(string path, string ordinal, string field, string absentField)
        {
            // v5 names the ordinal PointOrdinal, older versions Ordinal; either way the rows must
            // come back as 1, 2.
            var rows = Data(Get(path + Result, HttpStatusCode.OK));
            Assert.Equal(new[] { 1, 2 }, rows.Select(r => (int)r[ordinal]));
            // The ordinal-1 point's nUUT of 5.02 is returned as the string "5.02".
            Assert.Equal("5.02", (string)rows[0]["Dut"]);
            Assert.Equal("mV", (string)rows[0]["DutUnit"]);
            // Each version has its own field set: for example v2 carries TolerancePositive but not
            // FixedQuantity, v3 the reverse, and v4.0 answers like v4.
            Assert.NotNull(rows[0].Property(field));
            Assert.Null(rows[0].Property(absentField));
        }

        [Theory]
        [InlineData("v4/point/pointsfullbyid/", "PointKey")]
        [InlineData("v5/point/fulldatabyworkorderresultuid/", "PointUID")]
        public void FullPointData_SplitsValuesAndUnits(string path, string key)
        {
            var rows = Data(Get(path + Result, HttpStatusCode.OK));
            // The key field is PointKey in v4 and PointUID in v5; both hold the UID of the
            // ordinal-1 point.
            Assert.Equal(FirstPoint, (Guid)rows[0][key]);
            Assert.Equal("5.02", (string)rows[0]["Dut"]);
            Assert.Equal("mV", (string)rows[0]["DutUnit"]);
            Assert.Equal(2, rows.Length);
        }

        [Theory]
        [InlineData("v2/point/pointsbyid/", "E120")]
        [InlineData("v4/point/pointsfullbyid/", "E106")]
        [InlineData("v5/point/byworkorderresultuid/", "E120")]
        public void UnknownOrMalformedKey_NoMatchingResults(string path, string code)
        {
            // Status 0 makes Get skip the status check. A non-GUID key and an unknown GUID must
            // give the same error code.
            Assert.Equal(code, (string)Get(path + "not-a-guid", (HttpStatusCode)0)["code"]);
            Assert.Equal(code, (string)Get(path + Guid.NewGuid(), (HttpStatusCode)0)["code"]);
        }

        [Theory]
        [InlineData(null, "E101")]
        [InlineData("Basic WRONG-SN", "E101")]
        [InlineData("Bearer TEST-SN-7", "E101")]
        public void Authorization_Refused(string header, string code)
        {
            // A missing header, a wrong value under Basic, and the accepted value under the Bearer
            // scheme all get 401 with E101.
            Assert.Equal(code, (string)Get("v3/point/pointsbyid/" + Result, HttpStatusCode.Unauthorized, header)["code"]);
        }

        [Theory]
        [InlineData("v2/point/pointsbyid", "E100", HttpStatusCode.BadRequest)]
        [InlineData("v3/point/pointsbyid/x/y", "E102", HttpStatusCode.BadRequest)]
        [InlineData("v2/asset/sectionsbyid", "E100", HttpStatusCode.BadRequest)]
        [InlineData("v3/asset/standardsbyid/x/y", "E102", HttpStatusCode.BadRequest)]
        public void MissingAndExtraParameters(string path, string code, HttpStatusCode status)
        {
            // A missing key gives E100 and an extra path segment gives E102, both with 400, on
            // point and asset routes alike.
            Assert.Equal(code, (string)Get(path, status)["code"]);
        }

        [Fact]
        public void UnknownVersion_NotFound()
        {
            using (var client = Client())
            {
                // No v9 route exists, so even a correctly authorized request gets 404.
                var request = new HttpRequestMessage(HttpMethod.Get, "api/v9/point/pointsbyid/" + Result);
                request.Headers.TryAddWithoutValidation("Authorization", "Basic TEST-SN-7");
                Assert.Equal(HttpStatusCode.NotFound, client.SendAsync(request).Result.StatusCode);
            }
        }

        private static void AddPoint(Guid point, int ordinal, double dut, Guid unit)
        {
            Database.Insert("points", new
            {
                nPointUID = point, nCallSheetResultUID = Result, nPointOrdinal = ordinal, nUUT = dut, nUUTUnitUID = unit,
                cPointDescription = "Point " + ordinal, cPointPassFailStatus = "PASS",
                lAccredited = 0, lPrinted = 0, lUUTIsFixed = 0, lOverride = 0, lHeader = 0,
            });
        }

        /// <summary>
        /// A status of 0 skips the status assertion, and a null authorization leaves the header
        /// out. TryAddWithoutValidation passes the value as written, unchecked by the header
        /// parser.
        /// </summary>
        private static JObject Get(string path, HttpStatusCode status, string authorization = "Basic TEST-SN-7")
        {
            using (var client = Client())
            {
                var request = new HttpRequestMessage(HttpMethod.Get, "api/" + path);
                if (authorization != null)
                    request.Headers.TryAddWithoutValidation("Authorization", authorization);
                var response = client.SendAsync(request).Result;
                if (status != 0)
                    Assert.Equal(status, response.StatusCode);
                // Error replies are parsed too, since they carry the "code" the tests compare.
                return JObject.Parse(response.Content.ReadAsStringAsync().Result);
            }
        }

        private static JObject[] Data(JObject reply)
        {
            Assert.Equal("ok", (string)reply["status"]);
            // Fails on the cast if any element of data isn't a JSON object.
            return reply["data"].Cast<JObject>().ToArray();
        }

        private static HttpClient Client()
        {
            // A new client for each request, built with MetConnect.WebApiConfig.Register as its
            // route setup.
            return Database.Client(MetConnect.WebApiConfig.Register);
        }
    }
}
