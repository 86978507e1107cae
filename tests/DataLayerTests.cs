/*
 * Runs the data layer's entity context and a licence cleanup against the local PostgreSQL and
 * checks the rows they leave behind. Each test makes fresh Guids so that its rows stand apart from
 * anything else in the shared database. The security-group and licence tests seed their rows
 * through Database.Insert before they call the code under test.
 */
using System;
using System.Linq;
using MetConnectService;
using Xunit;

namespace Metcal.Tests
{
    public class DataLayerTests
    {
        [Fact]
        public void MobileLabor_InsertListUpdateAndDownload()
        {
            Guid uid = Guid.NewGuid(), user = Guid.NewGuid(), facility = Guid.NewGuid(), callSheet = Guid.NewGuid();
            // Set one minute in the past, so start lies before later and the update moves the
            // row's last times forward.
            DateTime start = DateTime.UtcNow.AddMinutes(-1);
            using (var context = new metconnectEntities())
            {
                Assert.Equal(1, context.spl_Mobile_Labor_Insert(uid, callSheet, user, 1.5m, DateTime.Today,
                    1, 0, 1, 1, facility, user, start, facility, user, start, start));
                Assert.Contains(uid, context.spl_Mobile_Labor_GetAllUIDs().ToList());

                DateTime later = DateTime.UtcNow;
                Assert.Equal(1, context.spl_Mobile_Labor_Update(uid, callSheet, user, 2.5m, DateTime.Today,
                    1, 0, 1, 1, facility, user, start, facility, user, later, later));
                // An unknown UID matches no row, so the update reports 0 affected rows instead of
                // failing.
                Assert.Equal(0, context.spl_Mobile_Labor_Update(Guid.NewGuid(), callSheet, user, 2.5m, DateTime.Today,
                    1, 0, 1, 1, facility, user, start, facility, user, later, later));

                // Single also fails if the update had added a second row for uid.
                var row = context.spl_Mobile_Labor_GetAllUpdated(start, 1000).Single(r => r.nLaborUID == uid);
                Assert.Equal(2.5m, row.nDuration);
                // The row's times were last set to later, so asking for rows updated from one
                // second after that leaves it out.
                Assert.DoesNotContain(context.spl_Mobile_Labor_GetAllUpdated(later.AddSeconds(1), 1000), r => r.nLaborUID == uid);
            }
        }

        [Fact]
        public void SecurityGroups_ReturnsGroupsWithMemberCounts()
        {
            Guid group = Guid.NewGuid(), user = Guid.NewGuid();
            Database.Insert("securitygroups", new { nSecurityGroupUID = group, cGroupName = "Group " + group, lSystemGroup = 0 });
            Database.Insert("securitygroupmembers", new { nSecurityGroupMemberUID = Guid.NewGuid(), nSecurityGroupUID = group, nUserUID = user });

            using (var context = new metconnectEntities())
            {
                var row = context.GetSecurityGroups().Single(g => g.nSecurityGroupUID == group);
                Assert.Equal("Group " + group, row.cGroupName);
                // Count is the number of membership rows for the group, and one was inserted
                // above.
                Assert.Equal(1, row.Count);
            }
        }

        [Fact]
        public void CheckStaleLicenses_RemovesOnlyStaleUnreservedLicences()
        {
            // Three hours old and in use, this is the one row the cleanup should remove. The
            // reserved row of the same age stays, so status counts as well as age.
            Guid stale = AddLicence(DateTime.UtcNow.AddHours(-3), "LICENSE_IN_USE");
            Guid reserved = AddLicence(DateTime.UtcNow.AddHours(-3), "LICENSE_RESERVED");
            Guid fresh = AddLicence(DateTime.UtcNow, "LICENSE_IN_USE");

            LicenseCleanup.CheckStaleLicenses();

            using (var context = new metconnectEntities())
            {
                var left = context.LicenseDetails.Select(l => l.nLicenseDetailUID).ToList();
                Assert.DoesNotContain(stale, left);
                Assert.Contains(reserved, left);
                Assert.Contains(fresh, left);
            }
        }

        /// <summary>
        /// The licence UID doubles as the user UID, and the login and update times are the same
        /// value.
        /// </summary>
        private static Guid AddLicence(DateTime updated, string status)
        {
            Guid uid = Guid.NewGuid();
            Database.Insert("licensedetails", new { nLicenseDetailUID = uid, nUserUID = uid, cStatus = status, tLoginTime = updated, tUpdateTime = updated, nUseCount = 1 });
            return uid;
        }
    }
}
