/*
 * Posts a JSON test run to api/TestData/PostTestData and checks the nine point tables. TestRun
 * builds the body: each point carries one record per table, all stamped with the test's user UID
 * as nAddUserUID. Counting rows by nadduseruid therefore isolates this test's writes. Post sends
 * the body with an optional mc-checksum header, which the tests set to Encryption.ComputeHash of
 * the body's UTF-8 bytes, to any other string, or leave out.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;
using Selmetra.Calibration.Encryption.FIPS;
using Xunit;

namespace Metcal.Tests
{
    public class TestDataApiTests
    {
        /// <summary>
        /// One table per record kind that TestRun puts in every point, in the lower-case spelling
        /// the SQL queries use.
        /// </summary>
        private static readonly string[] Tables =
        {
            "points", "pointstatistics", "pointtolerances", "pointuncertainties", "pointexlogicals",
            "pointexnumerics", "pointexstrings", "pointreadings", "pointreadingimageurls",
        };

        [Fact]
        public void PostTestData_WritesEveryRecordOnce_AndAPostRepeatedIsAccepted()
        {
            Guid user = Guid.NewGuid();
            // Two points, so each table should gain exactly 2 rows for this user.
            string body = TestRun(user, 2);
            using (var client = Database.ServiceClient())
            {
                // The checksum is hashed over the exact UTF-8 bytes of the posted string.
                Assert.Equal(HttpStatusCode.OK, Post(client, body, Encryption.ComputeHash(Encoding.UTF8.GetBytes(body))));
                foreach (string table in Tables)
                    Assert.Equal(2L, Database.Scalar($"SELECT count(*) FROM {table} WHERE nadduseruid = @p0", user));

                // The same body posted again without a checksum is still accepted, yet every count
                // stays at 2, so the repeated records don't add rows.
                Assert.Equal(HttpStatusCode.OK, Post(client, body, null));
                foreach (string table in Tables)
                    Assert.Equal(2L, Database.Scalar($"SELECT count(*) FROM {table} WHERE nadduseruid = @p0", user));
                // The PointExString's cField001 ends up in column cfield001.
                Assert.Equal("text", Database.Scalar("SELECT cfield001 FROM pointexstrings WHERE nadduseruid = @p0 LIMIT 1", user));
            }
        }

        [Fact]
        public void PostTestData_ChecksumBranches()
        {
            Guid user = Guid.NewGuid();
            string body = TestRun(user, 1);
            using (var client = Database.ServiceClient())
            {
                // Hashing the body plus one space gives a checksum that doesn't match, which the
                // service answers with 400.
                Assert.Equal(HttpStatusCode.BadRequest, Post(client, body, Encryption.ComputeHash(Encoding.UTF8.GetBytes(body + " "))));
                // An empty mc-checksum header gets 404; the count that follows shows neither this
                // post nor the one before it wrote a point.
                Assert.Equal(HttpStatusCode.NotFound, Post(client, body, ""));
                Assert.Equal(0L, Database.Scalar("SELECT count(*) FROM points WHERE nadduseruid = @p0", user));
                // Unparseable JSON sent without a checksum gets 400.
                Assert.Equal(HttpStatusCode.BadRequest, Post(client, "{ not json", null));
            }
        }

        private static HttpStatusCode Post(HttpClient client, string body, string checksum)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, "api/TestData/PostTestData")
            {
                Content = new StringContent(body, Encoding.UTF8, "application/json"),
            };
            // null means no header at all, while "" sends an empty header; the service answers
            // these two cases differently.
            if (checksum != null)
                request.Headers.TryAddWithoutValidation("mc-checksum", checksum);
            return client.SendAsync(request).Result.StatusCode;
        }

        /// <summary>A test run of the given number of points, every record added by the user.</summary>
        private static string TestRun(Guid user, int count)
        {
            var points = new JArray();
            for (int i = 0; i < count; i++)
            {
                Guid point = Guid.NewGuid(), reading = Guid.NewGuid();
                // Captures point, so every record of this iteration names the same nPointUID. The
                // user UID fills both nAddFacilityUID and nAddUserUID.
                JObject Record(string key, Guid uid) => new JObject
                {
                    [key] = uid, ["nPointUID"] = point, ["lActive"] = 1, ["lDeleted"] = 0, ["lApproved"] = 1, ["lAdded"] = 1,
                    ["nAddFacilityUID"] = user, ["nAddUserUID"] = user,
                };
                // The reading and its image share one nPointReadingUID, which ties the image to
                // the reading.
                var readingRecord = Record("nPointReadingUID", reading);
                // Readings differ per point: 9.5 for i = 0, 10.5 for i = 1.
                readingRecord["nReading"] = 9.5 + i;
                var image = Record("nPointReadingUID", reading);
                image["cImageUrl"] = $"http://images.test/{reading}.png";
                var strings = Record("nPointExStringUID", Guid.NewGuid());
                strings["cField001"] = "text";
                points.Add(new JObject
                {
                    ["Point"] = Record("nPointUID", point),
                    ["PointStatistic"] = Record("nPointStatisticUID", Guid.NewGuid()),
                    ["PointTolerance"] = Record("nPointToleranceUID", Guid.NewGuid()),
                    ["PointUncertainty"] = Record("nPointUncertaintyUID", Guid.NewGuid()),
                    ["PointExLogical"] = Record("nPointExLogicalUID", Guid.NewGuid()),
                    ["PointExNumeric"] = Record("nPointExNumericUID", Guid.NewGuid()),
                    ["PointExString"] = strings,
                    ["PointReadings"] = new JArray(readingRecord),
                    ["PointReadingImageUrls"] = new JArray(image),
                });
            }
            // ToString yields the formatted JSON string; any checksum must be computed over this
            // same string.
            return new JObject { ["Points"] = points }.ToString();
        }
    }
}
