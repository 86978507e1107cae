/*
 * Shows one test step as a row: its name, a progress bar while it runs, and a pass or fail picture
 * once it ends. Callers set NumSteps or MaxProgress for the bar's range and raise CurrentProgress
 * as steps finish. The Status setter calls one private helper, which switches which of the bar and
 * the picture are visible. ShowStatusImage and the helpers all write the same two elements, so the
 * last call made decides what is on screen.
 */
using Selmetra.Calibration.Metcal.Dialogs;
using Selmetra.Calibration.Metcal.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Selmetra.Calibration.Metcal.Controls
{
    /// <summary>
    /// Interaction logic for StepBoxTest.xaml
    /// </summary>
    public partial class StepBoxTest : UserControl, IStepBoxItem
    {
        private TestStatus _testStatus;
        private string _testName;
        private int _numSteps;
        private int _position;
        /// <summary>
        /// Holds what ShowStatusImage last asked for, but TestNotStarted hides the picture without
        /// clearing it, so the getter can read true while nothing shows.
        /// </summary>
        private bool _showStatusImage = true;

        public int Position
        {
            get { return _position; }
            set { _position = value; }
        }

        public int CurrentProgress
        {
            // The bar's value is a double, so the cast drops any fraction: 2.7 reads as 2. WPF
            // keeps Value between Minimum and Maximum, so writing 12 when the maximum is 10 leaves
            // 10.
            get { return (int)pbarProgress.Value; }
            set { pbarProgress.Value = value; }
        }
        
        public int MaxProgress
        {
            get { return (int)pbarProgress.Maximum; }
            // Writes the same Maximum as NumSteps without touching _numSteps: after NumSteps = 5
            // and then MaxProgress = 8, NumSteps still reads 5 while the bar spans 8.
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
                 
                // Incomplete gets the same look as NotStarted. None matches no branch, so it is
                // stored but leaves the screen as it was.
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


        public bool ShowStatusImage
        {
            get => _showStatusImage;
            set
            {
                _showStatusImage = value;
                if (_showStatusImage)
                {
                    imgStatusPic.Visibility = Visibility.Visible;
                }
                else
                {
                    // Hidden rather than Collapsed keeps the picture's space reserved, so the
                    // row's layout does not shift.
                    imgStatusPic.Visibility = Visibility.Hidden;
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
            // Only this path zeroes the bar, so the passed and failed paths leave the old value in
            // place.
            pbarProgress.Value = 0;            
            pbarProgress.Visibility = Visibility.Hidden;
            imgStatusPic.Visibility = Visibility.Hidden;
        }

        private void TestInProcess()
        {
            pbarProgress.Visibility = Visibility.Visible;
        }

        private void TestPassed()
        {

            String _fullFile = "pack://application:,,,/mcr32lib;component/img/pass.png";

            try
            {
                // If loading throws, the error is reported and the picture is still made visible,
                // so its previous source stays on screen.
                imgStatusPic.Source = new BitmapImage(new Uri(_fullFile, UriKind.Absolute));
            }
            catch (Exception ex)
            {
                MCMessageBox.ShowErrorDialog(global::Metcal.i18n.L.Instance.__("FAILED_LOAD_IMAGE") + " " + ex.Message, null);
            }

            ShowStatusImage = true;
            pbarProgress.Visibility = Visibility.Hidden;

        }

        private void TestFailed()
        {
                    
            String _fullFile = "pack://application:,,,/mcr32lib;component/img/fail.png";

            try
            {
                imgStatusPic.Source = new BitmapImage(new Uri(_fullFile, UriKind.Absolute));
            }
            catch (Exception ex)
            {
                MCMessageBox.ShowErrorDialog(global::Metcal.i18n.L.Instance.__("FAILED_LOAD_IMAGE") + " " + ex.Message, null);
            }
            ShowStatusImage = true;
            pbarProgress.Visibility = Visibility.Hidden;
        }


        public StepBoxTest()
        {
            InitializeComponent();
        }

    }
}
