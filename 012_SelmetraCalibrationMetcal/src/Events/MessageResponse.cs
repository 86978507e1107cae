namespace Selmetra.Calibration.Metcal.Events
{
    /// <summary>
    /// Members are sequential from zero and do not share the bit values of MessageButtons, so no
    /// direct cast links the two.
    /// </summary>
    public enum MessageResponse
    {
        Yes,
        YesToAll,
        No,
        Advance,
        Terminate,
        Ok,
        Cancel,
        Custom1,
        Custom2,
        None
    }
}
