namespace Selmetra.Calibration.Metcal.Events
{
    /// <summary>
    /// Responses are distinct bits (the bits of the matching MessageButtons) so callers can test
    /// them as flags; Undefined (0) is no response yet.
    /// </summary>
    [System.Flags]
    public enum MessageResponse
    {
        Undefined = 0,
        Yes = 0x1,
        YesToAll = 0x2,
        No = 0x4,
        Advance = 0x8,
        Terminate = 0x10,
        Ok = 0x20,
        Cancel = 0x40,
        Custom1 = 0x80,
        Custom2 = 0x100,
        None = 0x200
    }
}
