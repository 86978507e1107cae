namespace Selmetra.Metcal.Editor.Project
{
    /// <summary>
    /// Whether an instrument is a primary one or a secondary one that depends on a primary.
    /// </summary>
    public enum InstrumentType
    {
        Primary,
        Secondary
    }
}
