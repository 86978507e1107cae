using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Shell;

namespace Selmetra.Metcal.Editor.Project.UI
{
    /// <summary>
    /// This class implements the tool window exposed by this package and hosts a user control.
    ///
    /// In Visual Studio tool windows are composed of a frame (implemented by the shell) and a pane,
    /// usually implemented by the package implementer.
    ///
    /// This class derives from the ToolWindowPane class provided from the MPF in order to use its
    /// implementation of the IVsWindowPane interface.
    /// </summary>
    [Guid("8E305FAA-0ABF-4BB5-81A9-2173B17A93CF")]
    public class NRegWatchWindow : ToolWindowPane
    {
        /// <summary>
        /// Pane showing numeric register data; if the package or run manager does not exist yet,
        /// Items stays null and the grid is empty.
        /// </summary>
        public NRegWatchWindow()
            : base(null)
        {
            this.Caption = "Numeric Registers";

            var wwc = new WatchWindow();
            // The collection reference is taken once, so later replacement of NRegData is not
            // seen; changes inside the collection are.
            wwc.Items = METCALProjectPackage.Instance?.TestRunManager?.NRegData;

            this.Content = wwc;
        }
    }

    /// <summary>
    /// This class implements the tool window exposed by this package and hosts a user control.
    ///
    /// In Visual Studio tool windows are composed of a frame (implemented by the shell) and a pane,
    /// usually implemented by the package implementer.
    ///
    /// This class derives from the ToolWindowPane class provided from the MPF in order to use its
    /// implementation of the IVsWindowPane interface.
    /// </summary>
    [Guid("F642B7F7-CBCA-4F2F-8B2A-8D6A46BA51DE")]
    public class SRegWatchWindow : ToolWindowPane
    {
        /// <summary>
        /// Pane showing string register data, bound the same way as the numeric registers.
        /// </summary>
        public SRegWatchWindow()
            : base(null)
        {
            this.Caption = "String Registers";

            var wwc = new WatchWindow();
            wwc.Items = METCALProjectPackage.Instance?.TestRunManager?.SRegData;

            this.Content = wwc;
        }
    }

    /// <summary>
    /// This class implements the tool window exposed by this package and hosts a user control.
    ///
    /// In Visual Studio tool windows are composed of a frame (implemented by the shell) and a pane,
    /// usually implemented by the package implementer.
    ///
    /// This class derives from the ToolWindowPane class provided from the MPF in order to use its
    /// implementation of the IVsWindowPane interface.
    /// </summary>
    [Guid("86F7B444-9499-46E3-868E-A52E512ABBF3")]
    public class ORegWatchWindow : ToolWindowPane
    {
        /// <summary>
        /// Pane showing object register data; a null package or run manager leaves the grid empty.
        /// </summary>
        public ORegWatchWindow()
            : base(null)
        {
            this.Caption = "Object Registers";

            var wwc = new WatchWindow();
            wwc.Items = METCALProjectPackage.Instance?.TestRunManager?.ORegData;

            this.Content = wwc;
        }
    }

    /// <summary>
    /// This class implements the tool window exposed by this package and hosts a user control.
    ///
    /// In Visual Studio tool windows are composed of a frame (implemented by the shell) and a pane,
    /// usually implemented by the package implementer.
    ///
    /// This class derives from the ToolWindowPane class provided from the MPF in order to use its
    /// implementation of the IVsWindowPane interface.
    /// </summary>
    [Guid("25E69260-82A7-4BD4-A580-8E2FCE2B9D56")]
    public class AskFlagWatchWindow : ToolWindowPane
    {
        /// <summary>
        /// Pane showing ask flags, from the run manager's AskData.
        /// </summary>
        public AskFlagWatchWindow()
            : base(null)
        {
            this.Caption = "Ask Flags";

            var wwc = new WatchWindow();
            wwc.Items = METCALProjectPackage.Instance?.TestRunManager?.AskData;

            this.Content = wwc;
        }
    }

    /// <summary>
    /// This class implements the tool window exposed by this package and hosts a user control.
    ///
    /// In Visual Studio tool windows are composed of a frame (implemented by the shell) and a pane,
    /// usually implemented by the package implementer.
    ///
    /// This class derives from the ToolWindowPane class provided from the MPF in order to use its
    /// implementation of the IVsWindowPane interface.
    /// </summary>
    [Guid("8644D7EE-9383-46F9-9185-CF7CB0516ED3")]
    public class TestRunStatusWindow : ToolWindowPane
    {
        /// <summary>
        /// Pane showing run status data; like the register panes, it binds to the collection
        /// present when the pane is built.
        /// </summary>
        public TestRunStatusWindow()
            : base(null)
        {
            this.Caption = "Test Run Status";

            var wwc = new WatchWindow();
            wwc.Items = METCALProjectPackage.Instance?.TestRunManager?.StatusData;

            this.Content = wwc;
        }
    }
}
