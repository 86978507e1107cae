extern alias EditorProject;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
// 003 and the runtime program (007) each hold a Selmetra.Calibration.Metcal.McRegistry.
using EditorProject::Selmetra.Metcal.Editor.Project;
using Xunit;

namespace Metcal.Tests
{
    /// <summary>
    /// The consolidation of sub procedures (003). ConsolidateFolder itself cannot be compiled by Mono
    /// (its body calls WPF's Dispatcher.Invoke(Action), which Mono's WindowsBase lacks, and names
    /// the WPF CancelWindow), so these tests give Consolidator the log that ConsolidateFolder opens
    /// and run its file step, ExtractCommonFiles, on a tree of two projects.
    /// </summary>
    public class EditorProjectTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "consolidate_" + Guid.NewGuid().ToString("N"));
        private readonly OutputHelper log;

        public EditorProjectTests()
        {
            Directory.CreateDirectory(Path.Combine(root, "A"));
            Directory.CreateDirectory(Path.Combine(root, "B"));
            log = new OutputHelper(Path.Combine(root, "consolidate.log"));
            typeof(Consolidator).GetField("output", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, log);
        }

        public void Dispose()
        {
            Consolidator.Cleanup();
            Directory.Delete(root, true);
        }

        private string Write(string relativePath, string content)
        {
            string path = Path.Combine(root, relativePath);
            File.WriteAllText(path, content);
            return path;
        }

        [Fact]
        public void ExtractCommonFiles_MovesSharedFileToCommonAndRenamesSameNameDifferentContent()
        {
            string subA = Write("A/Sub.mpr", "CALL 1");
            string subB = Write("B/Sub.mpr", "CALL 1");
            string otherA = Write("A/Other.mpr", "STEP A");
            string otherB = Write("B/Other.mpr", "STEP B");
            string common = Path.Combine(root, "Common");

            Dictionary<string, string> moved = Consolidator.ExtractCommonFiles(new List<string> { subA, otherA, subB, otherB }, common);

            string commonSub = Path.Combine(common, "Sub.mpr");
            Assert.Equal("CALL 1", File.ReadAllText(commonSub));
            Assert.False(File.Exists(subA) || File.Exists(subB));
            Assert.Equal(commonSub, moved[subA]);
            Assert.Equal(commonSub, moved[subB]);
            // Only the first of the two different files is renamed; the other keeps its name.
            Assert.Equal(Path.Combine(root, "A", "Other_1.mpr"), moved[otherA]);
            Assert.Equal("STEP A", File.ReadAllText(moved[otherA]));
            Assert.False(File.Exists(otherA));
            Assert.Equal("STEP B", File.ReadAllText(otherB));
            Assert.Equal(3, moved.Count);
            // The path that ConsolidateFolder writes into project A's project file.
            Assert.Equal(Path.Combine("..", "Common", "Sub.mpr"), Consolidator.MakeRelative(moved[subA], Path.Combine(root, "A", "A.mcproj")));
        }

        [Fact]
        public void ExtractCommonFiles_CommonHoldsOtherContentUnderTheName_CopyGetsFreeName()
        {
            string subA = Write("A/Sub.mpr", "CALL 1");
            string subB = Write("B/Sub.mpr", "CALL 1");
            string common = Path.Combine(root, "Common");
            Directory.CreateDirectory(common);
            File.WriteAllText(Path.Combine(common, "Sub.mpr"), "CALL 2");

            Dictionary<string, string> moved = Consolidator.ExtractCommonFiles(new List<string> { subA, subB }, common);

            string copy = Path.Combine(common, "Sub_1.mpr");
            Assert.Equal("CALL 1", File.ReadAllText(copy));
            Assert.Equal("CALL 2", File.ReadAllText(Path.Combine(common, "Sub.mpr")));
            Assert.Equal(copy, moved[subA]);
            Assert.False(File.Exists(subA));
        }
    }
}
