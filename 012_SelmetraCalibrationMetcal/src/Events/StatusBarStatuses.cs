/*
 * Status bar states in order: Ready (0), Running (1), Done (2).
 */
namespace Selmetra.Calibration.Metcal.Events
{
    public enum StatusBarStatuses
    {
        Ready,
        Running,
        Done
    }
}
