/*
 * Shows the same status row as StepBoxTest but with no status picture. Status shows the progress
 * bar only while a test is InProgress and hides it for the other handled states, and TestName
 * writes straight into the text block.
 */
using Selmetra.Calibration.Metcal.ViewModels;
using System.Windows;
using System.Windows.Controls;


namespace Selmetra.Calibration.Metcal.Controls
{
    /// <summary>
    /// Interaction logic for StepBoxTest2.xaml
    /// </summary>
    public partial class StepBoxTest2 : UserControl, IStepBoxItem
    {
        private TestStatus _testStatus;
        private string _testName;
        private int _numSteps;
        private int _position;

        public int Position
        {
            get { return _position; }
            set { _position = value; }
        }

        public int CurrentProgress
        {
            get { return (int)pbarProgress.Value; }
            // Reading truncates the bar's double value, and WPF clamps a write to the current
            // Minimum to Maximum range.
            set { pbarProgress.Value = value; }
        }

        public int MaxProgress
        {
            get { return (int)pbarProgress.Maximum; }
            // Shares the bar's Maximum with NumSteps, so whichever is set last fixes the range,
            // but only NumSteps updates the stored count.
            set { pbarProgress.Maximum = value; }
        }

        public int NumSteps
        {
            get { return _numSteps; }
            set
            {
                _numSteps = value;
                pbarProgress.Maximum = _numSteps;
            }
        }

        public TestStatus Status
        {
            get
            {
                return _testStatus;
            }
            set
            {
                _testStatus = value;

                // Incomplete resets the bar just as NotStarted does. None matches no branch and
                // leaves the bar as it was.
                if (_testStatus == TestStatus.InProgress)
                {
                    TestInProcess();
                }
                else if (_testStatus == TestStatus.NotStarted)
                {
                    TestNotStarted();
                }
                else if (_testStatus == TestStatus.Incomplete)
                {
                    TestNotStarted();
                }
                else if (_testStatus == TestStatus.Failed)
                {
                    TestFailed();
                }
                else if (_testStatus == TestStatus.Passed)
                {
                    TestPassed();
                }
            }
        }


        public string TestName
        {
            get { return _testName; }
            set 
            { 
                _testName = value;
                txtBlckTestText.Text = _testName;
            }
        }

        private void TestNotStarted()
        {
            // Zero is written only on this path, so after Passed or Failed the old value stays and
            // shows again if Status returns to InProgress.
            pbarProgress.Value = 0;            
            pbarProgress.Visibility = Visibility.Hidden;
        }

        private void TestInProcess()
        {
            pbarProgress.Visibility = Visibility.Visible;
        }

        private void TestPassed()
        {
            
            // Passed and Failed look the same here, so the outcome can be told apart only by
            // reading Status.
            pbarProgress.Visibility = Visibility.Hidden;

        }

        private void TestFailed()
        {           
            pbarProgress.Visibility = Visibility.Hidden;
        }


        public StepBoxTest2()
        {
            InitializeComponent();
        }

  
    }
}
