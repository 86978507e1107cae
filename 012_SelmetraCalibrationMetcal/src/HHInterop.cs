using System.IO;
using System.Runtime.InteropServices;

/// <summary>
/// Provides an interface to the HTML Help API
/// </summary>
public class HHInterop
{
    /// <summary>
    /// Used when HtmlHelp_SetHelpFilePath gets a null or empty file name.
    /// </summary>
    private const string defaultHelpFile = "METCAL_User_Guide.chm";
    protected const int HH_DISPLAY_TOC = 0x0001;      // Display the contents of the CHM file
    protected const int HH_HELP_CONTEXT = 0x000F;     // Display mapped numeric topic ID

    /// <summary>
    /// Stays empty until HtmlHelp_SetHelpFilePath runs, so the parameterless overloads pass an
    /// empty path to HtmlHelp before then.
    /// </summary>
    private static string helpFile = string.Empty;

    /// <summary>
    /// HtmlHelpW is the Unicode entry point, matching CharSet.Unicode so the path string is
    /// marshalled as UTF-16.
    /// </summary>
    [DllImport("hhctrl.ocx", EntryPoint = "HtmlHelpW", CharSet = CharSet.Unicode)]
    protected static extern int HtmlHelp(int caller, string file, uint command, uint data);

    /// <summary>
    /// The initial help window should be the "table of contents"
    /// </summary>
    /// <returns>HtmlHelp and return the result</returns>
    public static int HtmlHelp_DisplayTOC(string file)
    {
        // A caller of 0 means no owner window; data is unused for the table of contents command
        // and must be 0.
        return HtmlHelp(0, file, HH_DISPLAY_TOC, 0);
    }

    /// <summary>
    /// The initial help window should be the "table of contents"
    /// </summary>
    /// <returns>HtmlHelp and return the result</returns>
    public static int HtmlHelp_DisplayTOC()
    {
        return HtmlHelp_DisplayTOC(helpFile);
    }

    /// <summary>
    /// Help Context is used to map a specific page to an Id, which is then called to display that page.
    /// </summary>
    /// <param name="TopicID">Integer mapped to a page within a help file.</param>
    /// <returns>HtmlHelp and return the result</returns>
    public static int HtmlHelp_HelpContext(string file, uint topicID)
    {
        // The topic ID must be mapped in the help file's context table for a page to open.
        return HtmlHelp(0, file, HH_HELP_CONTEXT, topicID);
    }

    /// <summary>
    /// Help Context is used to map a specific page to an Id, which is then called to display that page.
    /// </summary>
    /// <param name="TopicID">Integer mapped to a page within a help file.</param>
    /// <returns>HtmlHelp and return the result</returns>
    public static int HtmlHelp_HelpContext(uint topicID)
    {
        return HtmlHelp_HelpContext(helpFile, topicID);
    }

    /// <summary>
    /// Path.Combine keeps fileName alone if it is already rooted, so an absolute fileName overrides
    /// path.
    /// </summary>
    public static void HtmlHelp_SetHelpFilePath(string path, string fileName = null)
    {
        if (string.IsNullOrEmpty(fileName))
        {
            helpFile = Path.Combine(path, defaultHelpFile);
        }
        else
        {
            helpFile = Path.Combine(path, fileName);
        }
    }
}
