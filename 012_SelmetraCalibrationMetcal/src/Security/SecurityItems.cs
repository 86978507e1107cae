using System;

namespace Selmetra.Calibration.Metcal
{
    /// <summary>A security group of the user store.</summary>
    public class SecurityGroupItem
    {
        public Guid ID { get; set; }
        public string GroupName { get; set; }
    }

    /// <summary>A security item (a right) and whether a security group holds it.</summary>
    public class SecurityPermissionItem
    {
        /// <summary>The item (what SetPermissionForGroup takes with the group).</summary>
        public Guid ID { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
    }

    /// <summary>A security group and whether a user is a member of it.</summary>
    public class SecurityUserGroupItem
    {
        public Guid ID { get; set; }
        public string GroupName { get; set; }
        public bool IsMember { get; set; }
    }

    /// <summary>A licence seat in use by a workstation.</summary>
    public class LicenseInUse
    {
        /// <summary>The workstation holding the seat (what ForceReleaseLicense takes).</summary>
        public string Workstation { get; set; }
    }
}
