using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Caliburn.Micro;
using Selmetra.Calibration.Metcal;
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Helpers;
using Selmetra.Calibration.Metcal.ViewModels;
using Xunit;

namespace Metcal.Tests
{
    /// <summary>
    /// The runtime program's command line (005): what MCRuntimeViewModel reads from the process
    /// command line and hands to LogOn reaches Cmd through MetcalClassic.
    /// </summary>
    [Collection("MetcalConfigurationManager")]
    public class RuntimeProgramTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "metcal-mcrt-" + Guid.NewGuid().ToString("N"));
        private readonly string[] _args = Environment.GetCommandLineArgs();

        // The process command line is Mono's main arguments: these tests make them those of the
        // runtime program.
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        public RuntimeProgramTests()
        {
            Directory.CreateDirectory(_dir);
            string metcalIni = Path.Combine(_dir, "metcal.ini");
            File.WriteAllText(metcalIni, $"[Startup]\nshared_directory={_dir}\nstorage=MetConnect\nmetconnect_url=http://127.0.0.1:8017/\n");
            var mcm = new MetcalConfigurationManager(metcalIni);
            Assert.True(mcm.LoadSettings());
            MetcalConfigurationManager.Instance = mcm;
            Cmd.Clear();
            McRegistry.MetcalStorage = null;
            CommonTools.SetLaunchedUsingUrlProtocolHandler(false);
        }

        public void Dispose()
        {
            mono_runtime_set_main_args(_args.Length, _args);
            Directory.Delete(_dir, true);
        }

        // Starts the runtime program with the given arguments up to the log-on: MCRuntimeViewModel's
        // own reading of the command line, then MetcalClassic.LogOn (the MetConnect storage
        // stand-in refuses the sign-in after the command line is read).
        private static string LogOn(params string[] args)
        {
            mono_runtime_set_main_args(args.Length, args);
            var viewModel = FormatterServices.GetUninitializedObject(typeof(MCRuntimeViewModel));
            var commandLine = (string)typeof(MCRuntimeViewModel).GetMethod("getCommandLineArgs", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(viewModel, null);
            var app = new MetcalClassic(new CommandRunner(new Caliburn.Micro.EventAggregator()), null);
            Assert.False(app.LogOn(commandLine));
            app.Dispose();
            return commandLine;
        }

        [Fact]
        public void UnreadableSettingsFile_IsMetWhereTheStartCatchesIt()
        {
            // A settings file that exists and can't be read, as the manager's first use leaves it:
            // MCRuntimeViewModel's field reads it without a throw, and creating the runtime in its
            // try throws (composing the view model itself needs WPF).
            var mcm = new MetcalConfigurationManager("/proc/self/mem");
            Assert.False(mcm.LoadSettings());
            MetcalConfigurationManager.Instance = mcm;

            Assert.Same(mcm, MetcalConfigurationManager.Instance);
            var error = Assert.Throws<Selmetra.Calibration.Metcal.Exceptions.MetcalINIException>(() => new MetcalClassic(new CommandRunner(new EventAggregator()), null));
            Assert.Equal(mcm.MessageQueue, error.Message);
        }

        [Fact]
        public void SimulationSwitch_LeavesTheModeInTheSettingsFile()
        {
            Module1.setMetTeam(false);
            var events = new Published();
            var viewModel = (MCRuntimeViewModel)FormatterServices.GetUninitializedObject(typeof(MCRuntimeViewModel));
            typeof(MCRuntimeViewModel).GetField("_runner", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(viewModel, new CommandRunner(events));

            // The start sets the mode the settings file holds (real): the engine stays out of demo mode.
            bool engineDemo = Module1.demo_mode();
            typeof(MCRuntimeViewModel).GetMethod("SetSimulationStatus", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(viewModel, null);
            Assert.Equal(engineDemo, Module1.demo_mode());

            viewModel.ToggleSimulationMode();
            Assert.NotEqual(engineDemo, Module1.demo_mode());
            var reread = new MetcalConfigurationManager(MetcalConfigurationManager.Instance.FileName);
            Assert.True(reread.LoadSettings());
            Assert.Equal("demo", reread.SimulationMode);

            viewModel.ToggleSimulationMode();
            Assert.True(reread.LoadSettings());
            Assert.Equal("real", reread.SimulationMode);
            Assert.Equal(engineDemo, Module1.demo_mode());
            Assert.Equal(3, events.Messages.Count);
        }

        // Takes what the screens publish without handing it to WPF's dispatcher.
        private class Published : IEventAggregator
        {
            public readonly System.Collections.Generic.List<object> Messages = new System.Collections.Generic.List<object>();
            public void Subscribe(object subscriber) { }
            public void Unsubscribe(object subscriber) { }
            public void Publish(object message, Action<Action> marshal) => Messages.Add(message);
        }

        [Fact]
        public void UrlProtocolLaunch_IsUnescapedAndReachesCmd()
        {
            string commandLine = LogOn("/opt/runtime/mcrt.exe", "mcruntime:/-A%20A17%20-x%20%22/procs/My%20Proc.pxe%22%20-w%20WO%279");

            Assert.Equal("-A A17 -x \"/procs/My Proc.pxe\" -w WO'9", commandLine);
            Assert.True(CommonTools.LaunchedUsingUrlProtocolHandler);
            Assert.Equal("A17", Cmd.Asset);
            Assert.Equal("/procs/My Proc.pxe", Cmd.Pxe);
            Assert.Equal("WO'9", Cmd.WorkOrder);
        }

        [Fact]
        public void QuotedUrl_AfterAProgramPathWithSpaces_IsUnquoted()
        {
            // The path and the URL each hold a space, so both come quoted in the command line.
            string commandLine = LogOn("/opt/run time/mcrt.exe", "mcruntime:/-w WO-9");

            Assert.Equal("-w WO-9", commandLine);
            Assert.True(CommonTools.LaunchedUsingUrlProtocolHandler);
            Assert.Equal("WO-9", Cmd.WorkOrder);
        }

        [Fact]
        public void PlainCommandLine_KeepsItsSwitchesAndIsNoUrlLaunch()
        {
            string commandLine = LogOn("/opt/runtime/mcrt.exe", "-u", "bob", "-A", "A17");

            Assert.Equal("-u bob -A A17", commandLine);
            Assert.False(CommonTools.LaunchedUsingUrlProtocolHandler);
            Assert.Equal("bob", Cmd.UserName);
            Assert.Equal("A17", Cmd.Asset);

            // The program's name as Windows usually spells it.
            Assert.Equal("-w WO-9", LogOn("/opt/runtime/Mcrt.exe", "-w", "WO-9"));
        }
    }
}
