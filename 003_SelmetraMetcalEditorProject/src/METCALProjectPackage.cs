using System;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Threading;
using EnvDTE;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Text.Editor;
using Selmetra.Metcal.Editor.Project.UI;
using Task = System.Threading.Tasks.Task;

namespace Selmetra.Metcal.Editor.Project
{
    /// <summary>
    /// The editor's package: holds what the editor parts share (the open solution, the test run
    /// manager, the active view, the METCAL output pane), registers the watch and video tool
    /// windows and adds the menu command that consolidates sub procedures.
    /// </summary>
    [PackageRegistration(UseManagedResourcesOnly = true, AllowsBackgroundLoading = true)]
    [Guid(PackageGuidString)]
    [ProvideMenuResource("Menus.ctmenu", 1)]
    [ProvideAutoLoad(VSConstants.UICONTEXT.ShellInitialized_string, PackageAutoLoadFlags.BackgroundLoad)]
    [ProvideToolWindow(typeof(NRegWatchWindow))]
    [ProvideToolWindow(typeof(SRegWatchWindow))]
    [ProvideToolWindow(typeof(ORegWatchWindow))]
    [ProvideToolWindow(typeof(AskFlagWatchWindow))]
    [ProvideToolWindow(typeof(TestRunStatusWindow))]
    [ProvideToolWindow(typeof(OptiCalVideoToolWindow))]
    public sealed class METCALProjectPackage : AsyncPackage
    {
        public const string PackageGuidString = "274fcaa6-94d9-4414-9704-6831e086cac0";

        /// <summary>
        /// Command set of METCALProjectPackage.vsct.
        /// </summary>
        public static readonly Guid CommandSet = new Guid("e9753bae-28b5-4bed-b0bd-0d77664fc01b");

        public const int ConsolidateCommandId = 0x0100;

        private static readonly Guid OutputPaneGuid = new Guid("42042756-4f5d-4659-8cb2-484b6dc0b15d");

        public METCALProjectPackage()
        {
            Instance = this;
        }

        public static METCALProjectPackage Instance { get; private set; }

        public METCAL Metcal { get; } = new METCAL();

        public TestRunManager TestRunManager { get; } = new TestRunManager();

        /// <summary>
        /// The METCAL view that last had the focus.
        /// </summary>
        public IWpfTextView ActiveTextView { get; set; }

        public Solution Solution { get; private set; }

        public IVsUIShell5 UIShell5 { get; private set; }

        public IVsOutputWindowPane OutputPane { get; private set; }

        protected override async Task InitializeAsync(CancellationToken cancellationToken, IProgress<ServiceProgressData> progress)
        {
            await JoinableTaskFactory.SwitchToMainThreadAsync(cancellationToken);
            Solution = ((DTE)await GetServiceAsync(typeof(DTE))).Solution;
            UIShell5 = (IVsUIShell5)await GetServiceAsync(typeof(SVsUIShell));

            var outputWindow = (IVsOutputWindow)await GetServiceAsync(typeof(SVsOutputWindow));
            Guid paneGuid = OutputPaneGuid;
            outputWindow.CreatePane(ref paneGuid, "METCAL", 1, 1);
            outputWindow.GetPane(ref paneGuid, out IVsOutputWindowPane pane);
            OutputPane = pane;

            var commandService = (OleMenuCommandService)await GetServiceAsync(typeof(IMenuCommandService));
            commandService.AddCommand(new MenuCommand((sender, args) => Consolidator.ConsolidateFolder(null, true), new CommandID(CommandSet, ConsolidateCommandId)));
        }

        public void ClearMetcalOutput()
        {
            OutputPane?.Clear();
        }

        /// <summary>
        /// Forgets what the package holds for the documents of the closed projects.
        /// </summary>
        public void PurgeProjects()
        {
            ActiveTextView = null;
            TestRunManager.Clear();
        }
    }
}
