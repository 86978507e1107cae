/*
 * Two ways a message is displayed: RunPrompt (0) or Standard (1).
 */
namespace Selmetra.Calibration.Metcal.Events
{
    public enum MessageDisplayType
    {
        RunPrompt,
        Standard
    }
}
