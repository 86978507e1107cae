/*
 * Status bar items start at 1 and count up implicitly, making Workstation 6.
 */
namespace Selmetra.Calibration.Metcal.Events
{
    using System;

    public enum StatusBarItemType
    {
        Status = 1,
        UserName,
        StartDateTime,
        Version,
        Database,
        Workstation
    }
}
