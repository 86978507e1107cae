/*
 * Calls the mobile sync HTTP API of a running service through Database.ServiceClient. Upload posts
 * a JSON array of records to api/Mobile/Upload/{table}, and Download returns rows changed since a
 * start time. The theory runs the same insert-then-update round trip on three tables, each with
 * its own key column and text column. A second test checks the status codes for a duplicate key, a
 * body that is not JSON, and an unknown table.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Metcal.Tests
{
    public class MobileApiTests
    {
        [Theory]
        [InlineData("CallSheets", "nCallSheetUID", "cCallSheetNumber")]
        [InlineData("Points", "nPointUID", "cPointLabel")]
        [InlineData("PointReadings", "nPointReadingUID", "cReadingLabel")]
        public void Upload_InsertsThenUpdates_AndDownloadReturnsTheChangedRows(string table, string key, string field)
        {
            Guid first = Guid.NewGuid(), second = Guid.NewGuid();
            // The start is set one second early so that the startDate filter, which is formatted
            // to whole seconds, still includes the rows uploaded next.
            DateTime start = DateTime.UtcNow.AddSeconds(-1), updated = DateTime.UtcNow;
            using (var client = Database.ServiceClient())
            {
                // The first upload inserts two new UIDs. The second sends the same UIDs with the
                // first text changed, so existing rows must be updated rather than inserted.
                Assert.Equal(HttpStatusCode.OK, Upload(client, table, Record(key, first, field, "one", updated), Record(key, second, field, "two", updated)));
                Assert.Equal(HttpStatusCode.OK, Upload(client, table, Record(key, first, field, "one, changed", updated), Record(key, second, field, "two", updated)));

                // Other tests' rows may also be returned, so each expected row is picked by its
                // UID.
                var response = client.GetAsync($"api/Mobile/Download/{table}?startDate={start:yyyy-MM-ddTHH:mm:ss}&count=1000").Result;
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                var rows = JArray.Parse(response.Content.ReadAsStringAsync().Result);
                Assert.Equal("one, changed", (string)rows.Single(r => (Guid)r[key] == first)[field]);
                Assert.Equal("two", (string)rows.Single(r => (Guid)r[key] == second)[field]);
            }
        }

        [Fact]
        public void Upload_ErrorAnswers()
        {
            Guid twice = Guid.NewGuid();
            using (var client = Database.ServiceClient())
            {
                // The second copy of a new UID is inserted again, and the database refuses it.
                Assert.Equal(HttpStatusCode.Conflict, Upload(client, "CallSheets",
                    Record("nCallSheetUID", twice, "cCallSheetNumber", "a", DateTime.UtcNow), Record("nCallSheetUID", twice, "cCallSheetNumber", "b", DateTime.UtcNow)));
                // A body that is not JSON gets 500, not 400.
                Assert.Equal(HttpStatusCode.InternalServerError,
                    client.PostAsync("api/Mobile/Upload/CallSheets", new StringContent("not json", Encoding.UTF8, "application/json")).Result.StatusCode);
                // An unknown table name gets 400 for both upload and download.
                Assert.Equal(HttpStatusCode.BadRequest, Upload(client, "NoSuchTable"));
                Assert.Equal(HttpStatusCode.BadRequest, client.GetAsync("api/Mobile/Download/NoSuchTable?startDate=2020-01-01&count=1").Result.StatusCode);
            }
        }

        private static object Record(string key, Guid uid, string field, string value, DateTime updated)
        {
            // Every record carries tUpdateTime, the time the download filters on.
            return new JObject { [key] = uid, [field] = value, ["tUpdateTime"] = updated };
        }

        private static HttpStatusCode Upload(HttpClient client, string table, params object[] records)
        {
            // All records go out as one JSON array, and the call blocks on .Result.
            var content = new StringContent(JsonConvert.SerializeObject(records), Encoding.UTF8, "application/json");
            return client.PostAsync("api/Mobile/Upload/" + table, content).Result.StatusCode;
        }
    }
}
