namespace Selmetra.Calibration.Metcal.Interfaces
{
    /// <summary>
    /// The view model of the engine's tabs UI.
    /// </summary>
    public interface IRunTimeEngineViewModel
    {
    }
}
