/*
 * Writes run histories with the RunHistoryWriter singleton, reads them back with the
 * RunHistoryReader singleton, and feeds sustained-item events to SustainedItemsViewModel. The
 * singletons keep their state between tests, so each test sets FileName, and the writer's
 * ClearData empties items left from a previous test. Each instance works in its own temporary
 * folder.
 */
using Selmetra.Calibration.Metcal;
using Selmetra.Calibration.Metcal.Events;
using Selmetra.Calibration.Metcal.ViewModels;
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Metcal.Tests
{
    /// <summary>
    /// 001 (mcr32lib) logic that touches no WPF type. SimpleMessageViewModel is left out: it
    /// cannot be loaded under Mono (its RequiredStarVisibility field is a PresentationCore
    /// Visibility, and the Screen it derives from holds a PresentationFramework Window).
    /// </summary>
    public class McrLibTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "mcrlib_" + Guid.NewGuid().ToString("N"));

        public McrLibTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Procedure, instrument and the TPD UID derived from the asset number are fixed, so only
        /// the asset, the time and the section counts vary.
        /// </summary>
        private static RunHistoryItem Run(string asset, DateTime when, int chosen, int total)
        {
            return new RunHistoryItem { UUTAssetNumber = asset, Procedure = "meter.mcp", TpdUid = asset + "-tpd", Instrument = "DMM", DateTimeItem = when, SectionsChosen = chosen, TotalSections = total };
        }

        [Fact]
        public void RunHistory_WrittenItemsReadBackInWrittenOrderOrNewestFirst()
        {
            string file = Path.Combine(_dir, "RunHistory.xml");
            var writer = RunHistoryWriter.Instance;
            writer.FileName = file;
            writer.ClearData();
            writer.AddRunHistory(Run("A1", new DateTime(2024, 3, 1, 9, 15, 30), 2, 5));
            // The null entry is skipped, so three items are read back, not four.
            writer.AddRunHistoryList(new List<RunHistoryItem> { Run("A2", new DateTime(2024, 3, 2, 17, 5, 0), 0, 0), null, Run("A3", new DateTime(2024, 2, 28, 8, 0, 0), 1, 1) });
            Assert.True(writer.WriteRunHistoryFile());

            var reader = RunHistoryReader.Instance;
            reader.FileName = file;
            // false keeps the written order: A1, A2, A3.
            Assert.True(reader.ReadRunHistoryFile(false));
            Assert.Equal(3, reader.HistoryNodesCount);
            RunHistoryItem first = reader.GetHistoryItem(0);
            Assert.Equal(new[] { "A1", "meter.mcp", "A1-tpd", "DMM" }, new[] { first.UUTAssetNumber, first.Procedure, first.TpdUid, first.Instrument });
            Assert.Equal(new DateTime(2024, 3, 1, 9, 15, 30), first.DateTimeItem);
            Assert.Equal(2, first.SectionsChosen);
            Assert.Equal(5, first.TotalSections);
            Assert.Equal("A2", reader.GetHistoryItem(1).UUTAssetNumber);
            Assert.Equal("A3", reader.GetHistoryItem(2).UUTAssetNumber);
            // An index past the last item gives null rather than an exception.
            Assert.Null(reader.GetHistoryItem(3));

            // true sorts newest first: A2 (2 March), then A1 (1 March), then A3 (28 February).
            Assert.True(reader.ReadRunHistoryFile(true));
            Assert.Equal(3, reader.HistoryNodesCount);
            Assert.Equal(new[] { "A2", "A1", "A3" }, new[] { reader.GetHistoryItem(0).UUTAssetNumber, reader.GetHistoryItem(1).UUTAssetNumber, reader.GetHistoryItem(2).UUTAssetNumber });
        }

        [Fact]
        public void RunHistory_MissingFolderOrBadDateFails()
        {
            var writer = RunHistoryWriter.Instance;
            writer.FileName = Path.Combine(_dir, "none", "RunHistory.xml");
            writer.ClearData();
            writer.AddRunHistory(Run("A1", DateTime.Now, 1, 1));
            // A missing folder makes the write fail, and the folder is not created.
            Assert.False(writer.WriteRunHistoryFile());
            Assert.False(Directory.Exists(Path.Combine(_dir, "none")));

            string file = Path.Combine(_dir, "bad.xml");
            // A DateTime element that is not a date makes the whole read fail.
            File.WriteAllText(file, "<RunHistories><RunHistory><DateTime>yesterday</DateTime></RunHistory></RunHistories>");
            var reader = RunHistoryReader.Instance;
            reader.FileName = file;
            Assert.False(reader.ReadRunHistoryFile(false));
        }

        [Fact]
        public void SustainedItems_TextGoesToTheLineItsTypeNamesWithoutNewlines()
        {
            var items = new SustainedItemsViewModel();
            // Type 2 puts the text on the second line, the Head2Statement singleton, with its
            // newlines removed, so "Step 3\nof 7\n" becomes "Step 3of 7".
            items.Handle(new EventSustainedItem(2, "Step 3\nof 7\n", 0, 0));
            // Type 4 adds no line, and the collection still holds three.
            items.Handle(new EventSustainedItem(4, "dropped", 0, 0));

            Assert.Equal(3, items.SustainedItemsCollection.Count);
            Assert.Same(Head2Statement.GetInstance(), items.SustainedItemsCollection[1]);
            Assert.Equal("Step 3of 7", Head2Statement.GetInstance().Text);
        }
    }
}
