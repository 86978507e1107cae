using Caliburn.Micro;
using Selmetra.Calibration.Metcal.Events;
using Selmetra.Calibration.Metcal.Interfaces;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Selmetra.Calibration.Metcal.ViewModels
{
    /// <summary>
    /// Keeps five per-outcome counters for the run and turns clicks on a counter row into a results
    /// filter.
    /// </summary>
    public class RunTimeResultsCountViewModel : IHandle<EventResultCount>
    {

        #region private definitions

        /// <summary>
        /// Doubles as the no-filter marker sent with EventFilterResults and as the status meaning
        /// "undo the last counted result".
        /// </summary>
        private const int REMOVE_COUNT = -1;
        private const int ADD_COUNT = 1;
        /// <summary>
        /// Row indexes match the insertion order in CreateInitialPoints; change both together.
        /// </summary>
        private const int INDEX_PASS = 0;
        private const int INDEX_PASS_INDETERMINATE = 1;
        private const int INDEX_MARGINAL = 2;
        private const int INDEX_FAIL_INDETERMINATE = 3;
        private const int INDEX_FAIL = 4;
        private const int MAX_COUNT_ROWS = 5;

        /// <summary>
        /// Outcome codes used by test results; 4 to 6 have no counter row and would get null from
        /// GetCountItemToUpdate.
        /// </summary>
        private const int RESULT_PASS = 1;
        private const int RESULT_FAIL = 2;
        private const int RESULT_MARGINAL = 3;
        private const int RESULT_PASS_INDETERMINATE = 7;
        private const int RESULT_FAIL_INDETERMINATE = 8;

        private readonly CommandRunner _runner;
        private readonly IRunTimeEngine _runTimeEngine;
        private int _currentHighlightTestResultStatus = REMOVE_COUNT;
        private int _lastResultStatus;
        private DataGrid _datagrid;

        #endregion

        public RunTimeResultsCountViewModel(IRunTimeEngine runTimeEngine,
                                            CommandRunner runner)
        {
            _runTimeEngine = runTimeEngine;
            _runner = runner;

            CountData = new BindableCollection<ResultCountData>();
            CreateInitialPoints();
        }

        #region public properties

        /// <summary>
        /// This is the bindable data property to bind the dataGrid's ItemSource to.
        /// </summary>
        public BindableCollection<ResultCountData> CountData { get; }

        /// <summary>
        /// This method suppress hiding the current cell after the grid loses and gets focus.
        /// </summary>
        /// <param name="sender">call back information</param>
        /// <param name="e">call back information</param>
        public void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Swallowing every key stops keyboard navigation from moving the selected cell.
            e.Handled = true;
        }

        /// <summary>
        /// This method sets the grid structure after the main UI window has finished loading.
        /// </summary>
        /// <param name="sender">call back information</param>
        /// <param name="e">call back information</param>
        public void OnLoaded(object sender, RoutedEventArgs e)
        {
            _datagrid = sender as DataGrid;
        }

        /// <summary>
        /// This method gets the current cell, it toggles the filtering of the results on the test result status. 
        /// If the cell is a data cell it will then fire the filter results event. 
        /// </summary>
        /// <param name="e">call back information</param>
        public void OnMouseUp(MouseButtonEventArgs e)
        {
            try
            {
                if (!(_runTimeEngine is MetcalClassic metcalClassic))
                {
                    return;
                }

                // when not running set the selected item to the clicked cell.    
                if (!metcalClassic.IsRunning)
                {
                    // Clicks that do not land on a count row are ignored.
                    if (!(_datagrid.CurrentCell.Item is ResultCountData result) )
                        return;
                    
                    // turn filtering on or off depending on the last filter status    
                    if (_currentHighlightTestResultStatus == result.TestResultStatus)
                    {
                        _currentHighlightTestResultStatus = REMOVE_COUNT;
                        _datagrid.SelectedItem = null;
                        _runner.TriggerEvent(new EventFilterResults(REMOVE_COUNT));
                    }
                    else
                    {
                        _currentHighlightTestResultStatus = result.TestResultStatus;
                        _runner.TriggerEvent(new EventFilterResults(_currentHighlightTestResultStatus));
                    }
                }
                else
                {
                    // suppress highlight of a currently selected cell
                    _datagrid.SelectedItem = null;
                }
            }
            catch
            {
                // mouseup on a column header rather than cell - just ignore.
            }
        }

        #endregion

        #region IHandle events
        /// <summary>
        /// Handles the events that will update the count as the each point is ran.
        /// Update the pass, marginal, fail, pass-indeterminate, fail-indeterminate values.
        /// </summary>
        /// <param name="message">The event data</param>
        public void Handle(EventResultCount message)
        {
            if (message != null)
            {
                if (message.Mode == ResultCountMode.Add)
                {
                    // if removing indeterminate results then set count to remove 
                    var count = message.Data.TestResultStatus == REMOVE_COUNT ? REMOVE_COUNT : ADD_COUNT;

                    // retrieve the current result to update
                    var record = GetCountItemToUpdate(message.Data.TestResultStatus);
                    // An unmapped status returns null here and is not counted.
                    if (record == null)
                    {
                        return;
                    }

                    record.Count += count;
                    // Remembers which row to decrement if a -1 follows.
                    _lastResultStatus = record.TestResultStatus;
                }
                else if (message.Mode == ResultCountMode.Clear)
                {
                    // reset all result categories counts to zero 
                    for (var i = 0; i < MAX_COUNT_ROWS; i++)
                    {
                        // Counts are reset in place rather than rebuilt, so bound rows and indexes
                        // stay the same.
                        CountData[i].Count = 0;
                    }

                    if (_datagrid != null)
                    {
                        // clears the highlighted cell as well
                        _datagrid.SelectedItem = null;
                    }
                }

            }
        }

        #endregion

        #region private helper methods

        private void CreateInitialPoints()
        {
            // initialize the counts array
            CountData.Add(new ResultCountData(RESULT_PASS, 0));
            CountData.Add(new ResultCountData(RESULT_PASS_INDETERMINATE, 0));
            CountData.Add(new ResultCountData(RESULT_MARGINAL, 0));
            CountData.Add(new ResultCountData(RESULT_FAIL_INDETERMINATE, 0));
            CountData.Add(new ResultCountData(RESULT_FAIL, 0));
        }

        private ResultCountData GetCountItemToUpdate(int testResultStatus)
        {
            // -1 is resolved to the last counted status, so only one withdrawal per added result
            // maps correctly.
            var status = testResultStatus != REMOVE_COUNT
                ? testResultStatus
                : _lastResultStatus;

            switch (status)
            {
                case RESULT_PASS:
                    return CountData[INDEX_PASS];
                case RESULT_PASS_INDETERMINATE:
                    return CountData[INDEX_PASS_INDETERMINATE];
                case RESULT_MARGINAL:
                    return CountData[INDEX_MARGINAL];
                case RESULT_FAIL_INDETERMINATE:
                    return CountData[INDEX_FAIL_INDETERMINATE];
                case RESULT_FAIL:
                    return CountData[INDEX_FAIL];
                default:
                    return null;
            }
        }

        #endregion
    }
}
