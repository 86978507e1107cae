/*
 * Checks the security actions of the web API. Each of five actions must answer Unauthorized both
 * without an X-Security header and with one whose value it doesn't accept. With the value that Get
 * sends, each action must return JSON rows for a user, group, membership, item and field link
 * inserted just before. Get sends that header, asserts OK and parses the body as a JSON array,
 * which the assertions then search.
 */
using System;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Metcal.Tests
{
    public class SecurityApiTests
    {
        [Theory]
        [InlineData("GetSecurityGroups")]
        [InlineData("GetSecuritySettingsForUser?userUid=6f1c2b1e-0000-4000-8000-000000000001")]
        [InlineData("GetSecurityItemsForGroup?securityGroupUid=6f1c2b1e-0000-4000-8000-000000000001")]
        [InlineData("GetSecurityMembersForGroup?groupUid=6f1c2b1e-0000-4000-8000-000000000001")]
        [InlineData("GetSecurityMembershipsForUser?userUid=6f1c2b1e-0000-4000-8000-000000000001")]
        public void WithoutOrWithAWrongSecurityHeader_Unauthorized(string action)
        {
            using (var client = Database.ServiceClient())
            {
                // First without any X-Security header, then with a header present but holding a
                // value the service refuses; both must give 401.
                Assert.Equal(HttpStatusCode.Unauthorized, client.GetAsync("api/Security/" + action).Result.StatusCode);
                var request = new HttpRequestMessage(HttpMethod.Get, "api/Security/" + action);
                request.Headers.Add("X-Security", "<POST_SECURITY_TOKEN>");
                Assert.Equal(HttpStatusCode.Unauthorized, client.SendAsync(request).Result.StatusCode);
            }
        }

        [Fact]
        public void EachAction_ReturnsTheRowsForItsGroupOrUser()
        {
            // Fresh GUIDs, also built into the user and group names, make these rows unique, so
            // the assertions use Contains to find them among any other rows the tables hold.
            Guid user = Guid.NewGuid(), group = Guid.NewGuid(), member = Guid.NewGuid(), item = Guid.NewGuid(), link = Guid.NewGuid();
            Database.Insert("users", new { nUserUID = user, cFirstName = "Ada", cLastName = "Byron", cUsername = "ada" + user, lInspectionRate = 0 });
            Database.Insert("securitygroups", new { nSecurityGroupUID = group, cGroupName = "Group " + group, lSystemGroup = 0 });
            Database.Insert("securitygroupmembers", new { nSecurityGroupMemberUID = member, nSecurityGroupUID = group, nUserUID = user });
            Database.Insert("ucidata", new { nUCIDataUID = item, cModel = "Security", cField = "Item " + item });
            // These rows link user → member → group → field link → item;
            // GetSecuritySettingsForUser can reach the item only through that chain.
            Database.Insert("securitygroupfieldlinks", new { nSecurityGroupFieldLinkUID = link, nSecurityGroupUID = group, nUCIDataUID = item });

            using (var client = Database.ServiceClient())
            {
                Assert.Contains(Get(client, "GetSecuritySettingsForUser?userUid=" + user), r => (Guid)r["nUCIDataUID"] == item);
                // Count is 1 because exactly one member row was inserted for this group.
                Assert.Contains(Get(client, "GetSecurityGroups"), r => (Guid)r["nSecurityGroupUID"] == group && (int)r["Count"] == 1);
                // Cast to Guid? so a row with a null link UID compares as unequal instead of
                // failing the cast.
                Assert.Contains(Get(client, "GetSecurityItemsForGroup?securityGroupUid=" + group), r => (Guid)r["nUCIDataUID"] == item && (Guid?)r["nSecurityGroupFieldLinkUID"] == link);
                Assert.Contains(Get(client, "GetSecurityMembersForGroup?groupUid=" + group), r => (Guid)r["nSecurityGroupMemberUID"] == member && (string)r["cUserName"] == "ada" + user);
                Assert.Contains(Get(client, "GetSecurityMembershipsForUser?userUid=" + user), r => (Guid)r["nSecurityGroupUID"] == group && (Guid?)r["nSecurityGroupMemberUID"] == member);
                // For an unknown user, no returned row may carry this membership; the predicate
                // checks for a null member UID before casting, since rows may hold one.
                Assert.DoesNotContain(Get(client, "GetSecurityMembershipsForUser?userUid=" + Guid.NewGuid()), r => r["nSecurityGroupMemberUID"].Type != JTokenType.Null && (Guid)r["nSecurityGroupMemberUID"] == member);
            }
        }

        /// <summary>
        /// Blocks on Result, asserts 200 before parsing, and parses the body as an array, so a
        /// non-array body fails here.
        /// </summary>
        private static JArray Get(HttpClient client, string action)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, "api/Security/" + action);
            request.Headers.Add("X-Security", "<GET_SECURITY_TOKEN>");
            var response = client.SendAsync(request).Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JArray.Parse(response.Content.ReadAsStringAsync().Result);
        }
    }
}
