// Stand-in for the runtime program's engine object that the editor extension (003) hands out;
// compiled into 003.
namespace Selmetra.Metcal.Editor.Project
{
    /// <summary>
    /// Stands in for the runtime program's engine object that the editor hands out as
    /// METCALProjectPackage.Metcal. The engine is not in this repository and the editor calls
    /// none of its members, so this holds none.
    /// </summary>
    public class METCAL
    {
    }
}
