/*
 * Kind of configuration change: App, Add, Edit or Delete, valued 0 to 3.
 */
namespace Selmetra.Calibration.Metcal.Events
{
    public enum configChangedInfo
    {
        App,
        Add,
        Edit,
        Delete,
    }
}
