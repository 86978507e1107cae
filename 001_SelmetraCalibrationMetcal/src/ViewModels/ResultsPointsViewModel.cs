using Caliburn.Micro;
using Selmetra.Calibration.Metcal.Attributes;
using Selmetra.Calibration.Metcal.Dialogs;
using Selmetra.Calibration.Metcal.Events;
using Selmetra.Calibration.Metcal.Helpers;
using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace Selmetra.Calibration.Metcal.ViewModels
{
    /// <summary>
    /// This holds the data for the points grid of results.
    /// </summary>
    public class ResultsPointsViewModel : PropertyChangedBase, IHandle<EventEditResults>, IHandle<EventResultsFullData>
    {
        #region Private Variables

        private CommandRunner _runner;
        private MetCalConfigurationLib.MetCalConfiguration _metcalConfigSecurity;

        private BindableCollection<WorkOrderFullResults> _pointData = new BindableCollection<WorkOrderFullResults>();

        // this my initial view these are not editable cell by cell, but becomes editable if security permits and the advanced toggle is active.
        private bool _isGridReadOnly = true;

        #endregion

        #region Constructor

        public ResultsPointsViewModel(CommandRunner cmdRunner)
        {
            _metcalConfigSecurity = MetCalConfigurationLib.MetCalConfiguration.GetInstance();
            _runner = cmdRunner;
        }
        #endregion

        #region Properties

        /// <summary>
        /// This is the collection bound to the results grid
        /// 
        /// setting the point data, is an event, someone can called me at any time and I'll take a new point data and show it to the data grid so I need to notify the grids record has changed
        /// </summary>
        public BindableCollection<WorkOrderFullResults> PointData
        {
            get { return _pointData; }
            set
            {
                // The collection is replaced, not changed in place, so the no-results visibilities
                // only update on this setter.
                _pointData = value;
                NotifyOfPropertyChange(() => PointData);
                NotifyOfPropertyChange(() => NoResultsVisibility);
                NotifyOfPropertyChange(() => NoResultsMobileVisibility);
            }
        }

        /// <summary>
        /// This turns the cell editing on or off.  It is triggered by the edit pencil button.
        /// </summary>
        public bool IsGridReadOnly
        {
            get
            {
                return _isGridReadOnly;
            }
            set
            {
                _isGridReadOnly = value;
                NotifyOfPropertyChange(() => IsGridReadOnly);
            }
        }

        public Visibility NoResultsVisibility => PointData.Any() ? Visibility.Collapsed : Visibility.Visible;

        /// <summary>
        /// The mobile message shows only on a mobile workstation with no results.
        /// </summary>
        public Visibility NoResultsMobileVisibility => PointData.Any() || !global::Metcal.RunTime.IsMobileWorkstation ? Visibility.Collapsed : Visibility.Visible;
        #endregion

        #region Data Grid Methods
        /// <summary>
        /// This method removes fields denoted by hide fordataGrid attribute from the dataGrid. 
        /// </summary>
        /// <param name="sender">call back information</param>
        /// <param name="e">call back information that includes the member information as well as the private field name.</param>
        public void AutoGeneratingColumnHandler(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            // Columns for names not on WorkOrderFullResults are kept unchanged.
            PropertyInfo propertyInfo = typeof(WorkOrderFullResults).GetProperty(e.PropertyName);
            if (propertyInfo == null) return;

            // hide these fields - on this view - if they have the attribute.
            if (Attribute.IsDefined(propertyInfo, typeof(HideColumnAttribute)))
            {
                e.Cancel = true;
                return;
            }

            // check for the read only field attribute and make the field read only
            if (Attribute.IsDefined(propertyInfo, typeof(ReadOnlyColumnAttribute)))
            {
                if (e.Column is DataGridTextColumn dataGridColumn)
                {
                    dataGridColumn.IsReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Handles changing the DataGridCell if it is a Points Table result.
        /// </summary>
        /// <param name="sender">DataGridCell</param>
        /// <param name="e">DataGridCellEditEndingEventArgs</param>
        public void CellEditEndingHandler(object sender, DataGridCellEditEndingEventArgs e)
        {
            // Only bound columns on WorkOrderFullResults rows are handled; other edits do not
            // refresh the Apply button.
            if (e.Column is DataGridBoundColumn editingColumn &&
                editingColumn.Binding is Binding itemPath &&
                e.Row.DataContext is WorkOrderFullResults record)
            {
                // Get a reference to the field name that we're editing
                string fieldName = itemPath.Path.Path;

                if (e.EditingElement is TextBox textBox)
                {
                    // Get the old and new field values
                    PropertyInfo propInfo = record.GetType().GetProperty(fieldName);
                    if (propInfo == null)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // Text cells are assumed to bind string properties; any other type throws on
                    // this cast.
                    string oldValue = (string)propInfo.GetValue(record, null);

                    // If the value is empty or whitespace, set it to null
                    string newValue = string.IsNullOrWhiteSpace(textBox.Text) ? null : textBox.Text;

                    if (Attribute.IsDefined(propInfo, typeof(NullableDoubleAttribute)))
                    {
                        // The null/empty string newValue will always be valid
                        if (newValue == null)
                        {
                            textBox.Text = null;
                        }
                        else
                        {
                            // Validate the entry: value must parse as a number
                            double dummy;
                            // Uses current culture parsing, so "1,5" and "1.5" are judged by the
                            // locale.
                            if (!double.TryParse(newValue, out dummy))
                            {
                                // invalid number - revert
                                textBox.Text = oldValue;
                                System.Console.Beep();
                                return;
                            }
                        }

                        // Set the dirty flag if the value changed
                        if (!Equals(oldValue, newValue))
                        {
                            SetDirtyFlag(record, fieldName);
                        }
                    }
                    else if (!Equals(oldValue, newValue) && !(string.IsNullOrEmpty(oldValue) && string.IsNullOrEmpty(newValue)))
                    {
                        SetDirtyFlag(record, fieldName);
                    }
                }
                else if (e.EditingElement is CheckBox checkBox)
                {
                    // Get the old and new field values
                    PropertyInfo propInfo = record.GetType().GetProperty(fieldName);
                    // A missing property gives null, and unboxing null to bool throws.
                    bool oldValue = (bool)propInfo?.GetValue(record, null);
                    bool? newValue = checkBox.IsChecked;

                    if (!Equals(oldValue, newValue))
                    {
                        // Set the dirty flag
                        SetDirtyFlag(record, fieldName);
                    }
                }

                // Raised after every handled edit so the Apply button can reflect the dirty flags.
                _runner.TriggerEvent(new EventUpdatePointsApplyButtonState());
            }
        }

        /// <summary>
        /// Handles clicking on the NumberOfSamplesDUT field to open the ResultsReadingsDialog.
        /// </summary>
        /// <param name="e">MouseEventArgs</param>
        /// <remarks>
        /// In MVVM, we generally do not access UI elements like button from ViewModels.
        /// Here we've created a ViewModel (ResultsPointsViewModels) that is very data grid specific, as
        /// a VM it is very similar to the behavior we have in the IAF UI where the V and the VM are tightly coupled.
        /// </remarks>
        public void PreviewMouseLeftButtonUpHandler(object sender, MouseButtonEventArgs e)
        {
            // Only open the readings dialog when the data grid is not in edit mode
            if (!_isGridReadOnly)
            {
                return;
            }

            if (e.OriginalSource is DependencyObject originalSource)
            {
                // iterate up the visual tree until we find a DataGridCell (or get to the root visual)

                while (originalSource != null && !(originalSource is DataGridCell))
                {
                    // Walks up from the clicked element, which may be a TextBlock inside the cell.
                    originalSource = VisualTreeHelper.GetParent(originalSource);
                }

                if (originalSource is DataGridCell cell)
                {
                    if (cell.Column is DataGridBoundColumn editingColumn && editingColumn.Binding is Binding itemPath)
                    {
                        var fieldName = itemPath.Path.Path;
                        // Only the sample-count column opens the dialog on a single click.
                        if (fieldName.Equals(nameof(WorkOrderFullResults.NumberOfSamplesDUT)))
                        {
                            if (cell.DataContext is WorkOrderFullResults workOrderFullResults)
                            {
                                // "0" samples means no readings record exists, so the dialog would
                                // have nothing to load.
                                if (workOrderFullResults.NumberOfSamplesDUT.Equals("0"))
                                {
                                    // No saved results (so the Results Readings record is not present), abort view open
                                    return;
                                }
                                ShowResultsReadingsDialog(workOrderFullResults);
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Handles double-clicking on a record to open the ResultsReadingsDialog.
        /// </summary>
        /// <param name="e">MouseEventArgs</param>
        /// <remarks>
        /// In MVVM, we generally do not access UI elements like button from ViewModels.
        /// Here we've created a ViewModel (ResultsPointsViewModels) that is very data grid specific, as
        /// a VM it is very similar to the behavior we have in the IAF UI where the V and the VM are tightly coupled.
        /// </remarks>
        public void MouseDoubleClickHandler(object selectedItem, MouseButtonEventArgs e)
        {
            // A null event is treated as a left click.
            if (!_isGridReadOnly || (e != null && e.ChangedButton != MouseButton.Left))
            {
                return;
            }
            if (selectedItem is WorkOrderFullResults workOrderFullResults)
            {
                if (workOrderFullResults.NumberOfSamplesDUT.Equals("0"))
                {
                    // No saved results (so the Results Readings record is not present), abort view open
                    return;
                }

                ShowResultsReadingsDialog(workOrderFullResults);
            }
        }
        #endregion

        #region IHandle

        public void Handle(EventEditResults message)
        {
            if (message != null)
            {
                // Editability from the event flips the grid's read-only mode and gates the
                // readings dialog.
                IsGridReadOnly = !message.IsEditable;
            }
        }

        public void Handle(EventResultsFullData message)
        {
            if (message != null)
            {
                // Copies into a new collection and assigns it, raising the visibility
                // notifications.
                PointData = new BindableCollection<WorkOrderFullResults>(message.WorkOrderFullResults);
            }
        }
        #endregion

        #region Private Helper Methods
        /// <summary>
        /// Opens the ResultsReadingsDialog to display Readings data.
        /// </summary>
        /// <param name="workOrderFullResults">Record to display</param>
        private void ShowResultsReadingsDialog(WorkOrderFullResults workOrderFullResults)
        {
            // PointUID.Value throws if the point has no UID; reading edits are allowed only with
            // the edit-readings permission.
            var dlg = new ResultsReadingsDialog(workOrderFullResults.PointUID.Value) { CanEdit = _metcalConfigSecurity.IsEnabled(Enums.SecurableItem.Auth_Security_Edit_Readings) };
            dlg.ShowDialog();
        }

        private void SetDirtyFlag(WorkOrderFullResults record, string propertyName)
        {
            PropertyInfo propInfo = typeof(WorkOrderFullResults).GetProperty(propertyName);
            if (propInfo != null)
            {
                // Attributes are checked in order and only the first match is flagged, so a
                // property with two table attributes marks one table.
                if (Attribute.IsDefined(propInfo, typeof(PointsTableAttribute)))
                {
                    record.IsPointsDirty = true;
                }
                else if (Attribute.IsDefined(propInfo, typeof(PointStatisticsTableAttribute)))
                {
                    record.IsPointStatisticsDirty = true;
                }
                else if (Attribute.IsDefined(propInfo, typeof(PointTolerancesTableAttribute)))
                {
                    record.IsPointTolerancesDirty = true;
                }
                else if (Attribute.IsDefined(propInfo, typeof(PointUncertaintiesTableAttribute)))
                {
                    record.IsPointUncertaintiesDirty = true;
                }
                else if (Attribute.IsDefined(propInfo, typeof(PointExNumericsTableAttribute)))
                {
                    record.IsPointExNumericsDirty = true;
                }
                else if (Attribute.IsDefined(propInfo, typeof(PointExLogicalsTableAttribute)))
                {
                    record.IsPointExLogicalsDirty = true;
                }
                else if (Attribute.IsDefined(propInfo, typeof(PointExStringsTableAttribute)))
                {
                    record.IsPointExStringsDirty = true;
                }
                else
                {
                    // What's wrong here: there's a property in WorkOrderFullResults that we are checking for dirty status
                    // that is missing one of the supported table attributes.  In other words, we've added a new column to
                    // the dataGrid underlying table, and we have not updated the code that handles grid updating to account
                    // for the new column.
                    MCLogger.Log($"Warning: Unable to set dirty flag for property {propertyName} - supported table attribute not found!", LogVerbosity.Warning);
                    return;
                }
            }
        }

        #endregion
    }
}
