using Caliburn.Micro;
using Selmetra.Calibration.Metcal.Attributes;
using System;

namespace Selmetra.Calibration.Metcal
{
    /// <summary>Count of results with one test result status.</summary>
    public class ResultCountData : PropertyChangedBase
    {
        private int _count;

        public ResultCountData(int testResultStatus, int count)
        {
            TestResultStatus = testResultStatus;
            _count = count;
        }

        public int TestResultStatus { get; }

        public int Count
        {
            get => _count;
            set
            {
                _count = value;
                NotifyOfPropertyChange(() => Count);
            }
        }
    }

    /// <summary>
    /// One row of the point table; each editable column names the table it is saved to, and
    /// the Is...Dirty flags mark the tables to save.
    /// </summary>
    public class WorkOrderFullResults
    {
        [HideColumn]
        public Guid? PointUID { get; set; }

        [ReadOnlyColumn, PointStatisticsTable]
        public string NumberOfSamplesDUT { get; set; }

        [HideColumn] public bool IsPointsDirty { get; set; }
        [HideColumn] public bool IsPointStatisticsDirty { get; set; }
        [HideColumn] public bool IsPointTolerancesDirty { get; set; }
        [HideColumn] public bool IsPointUncertaintiesDirty { get; set; }
        [HideColumn] public bool IsPointExNumericsDirty { get; set; }
        [HideColumn] public bool IsPointExLogicalsDirty { get; set; }
        [HideColumn] public bool IsPointExStringsDirty { get; set; }
    }

    /// <summary>One sustained status line.</summary>
    public class SustainedItem : PropertyChangedBase
    {
        private string _text = string.Empty;

        public string Text
        {
            get => _text;
            set
            {
                _text = value;
                NotifyOfPropertyChange(() => Text);
            }
        }
    }

    public class SustainedItemsObservableCollection : BindableCollection<SustainedItem> { }

    public interface IStatusBarInfo { }

    public interface IProgressInfo { }

    public interface IPictureInfo { }

    /// <summary>Loads and saves an XML document at a path.</summary>
    public interface IXMLSerializable
    {
        void Save(System.Xml.XmlDocument document, string path);
        void Load(System.Xml.XmlDocument document, string path);
    }
}
