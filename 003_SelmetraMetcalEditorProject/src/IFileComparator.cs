namespace Selmetra.Metcal.Editor.Project
{
    /// <summary>
    /// Key that Consolidator groups file paths by; Name is the file name every group shares.
    /// </summary>
    public interface IFileComparator
    {
        string Name { get; }
    }
}
