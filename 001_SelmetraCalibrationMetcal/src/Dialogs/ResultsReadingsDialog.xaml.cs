using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Selmetra.Calibration.Metcal.Attributes;

namespace Selmetra.Calibration.Metcal.Dialogs
{
	/// <summary>
	/// Shows the readings of one result point; they can be edited only when CanEdit is set.
	/// Columns follow the attributes of WorkOrderResultPointReading (hidden, read only).
	/// </summary>
	public partial class ResultsReadingsDialog : Window
	{
		public ResultsReadingsDialog(Guid pointUID)
		{
			PointUID = pointUID;
			InitializeComponent();
			ReadingsGrid.ItemsSource = Readings;
		}

		public Guid PointUID { get; }

		/// <summary>The point's readings (no storage member of the runtime program serves them yet).</summary>
		public ObservableCollection<WorkOrderResultPointReading> Readings { get; } = new ObservableCollection<WorkOrderResultPointReading>();

		public bool CanEdit
		{
			get { return !ReadingsGrid.IsReadOnly; }
			set { ReadingsGrid.IsReadOnly = !value; }
		}

		private void ReadingsGrid_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
		{
			var property = typeof(WorkOrderResultPointReading).GetProperty(e.PropertyName);
			if (property == null) return;
			e.Cancel = Attribute.IsDefined(property, typeof(HideColumnAttribute));
			e.Column.IsReadOnly = Attribute.IsDefined(property, typeof(ReadOnlyColumnAttribute));
		}
	}
}
