using System;

namespace Selmetra.Calibration.Metcal
{
    /// <summary>A security group of the user store.</summary>
    public class SecurityGroupItem
    {
        public Guid ID { get; set; }
        public string GroupName { get; set; }
    }

    /// <summary>A permission of a security group.</summary>
    public class SecurityPermissionItem
    {
    }

    /// <summary>A group membership of a user.</summary>
    public class SecurityUserGroupItem
    {
    }

    /// <summary>A licence seat in use by a workstation.</summary>
    public class LicenseInUse
    {
        /// <summary>The workstation holding the seat (what ForceReleaseLicense takes).</summary>
        public string Workstation { get; set; }
    }
}
