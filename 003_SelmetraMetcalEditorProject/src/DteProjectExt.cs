using EnvDTE;
using System.IO;

namespace Selmetra.Metcal.Editor.Project
{
    /// <summary>
    /// Class to extend the DTE Project Extensions
    /// </summary>
    static class DteProjectExt
    {

        /// <summary>
        /// add method to get the project file path
        /// </summary>
        /// <param name="item">ProjectItem</param>
        /// <returns>project item path</returns>
        internal static string GetFullPath(this ProjectItem item)
        {
            // Index 1 is the first file name of the item; the path is made full so it compares the
            // same as other full paths.
            return Path.GetFullPath(item.get_FileNames(1));
        }
    }
}
