namespace Selmetra.Metcal.Editor.Project
{
    /// <summary>
    /// One item of a project file: the project file's path and the item path as the project file
    /// writes it, relative to the project's folder.
    /// </summary>
    public class ProjectItemProperties
    {
        public string ProjectName { get; set; }

        public string RelativePath { get; set; }
    }
}
