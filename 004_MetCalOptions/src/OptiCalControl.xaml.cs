/*
 * Lets the user pick an OptiCal camera, turn the feature on or off and watch a live preview, all
 * through the static OptiCal API and the shared configuration manager. Visibility changes drive
 * the lifecycle: showing the control refreshes the camera list and starts streaming, hiding it
 * stops streaming. Frames arrive through an event, are decoded on the UI thread and shown as an
 * image, while errors and missing cameras surface as banner text that validation turns into an
 * error. The _eventsHooked flag keeps frame and error handlers subscribed at most once, and a
 * configuration revert reselects the stored camera and re-applies the stored enabled flag.
 */
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Dialogs;
using Selmetra.Calibration.Metcal.Events;
using Selmetra.Calibration.Metcal.Helpers;
using Selmetra.Calibration.Metcal.McRegistry;
using Selmetra.Calibration.OptiCal;
using Selmetra.Calibration.OptiCal.Helpers;
using Metcal;
using Metcal.i18n;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace MetCalOptions
{
    /// <summary>
    /// Interaction logic for OptiCalControl.xaml
    /// </summary>
    public partial class OptiCalControl : System.Windows.Controls.UserControl, IMetCalOptionsControl, INotifyPropertyChanged
    {
        private bool _controlEnabled;
        /// <summary>
        /// True while OnFrameReceived and OnStreamingError are attached to OptiCal; it stops
        /// repeated starts from adding duplicate handlers.
        /// </summary>
        private bool _eventsHooked;
        public event PropertyChangedEventHandler PropertyChanged;
        //---------- Private properties ----------

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private StringBuilder _errMsg = new StringBuilder();
        private MetcalConfigurationManager _mcm = MetcalConfigurationManager.Instance;

        //---------- Constructor ----------
        public OptiCalControl()
        {
            InitializeComponent();
            this.DataContext = this;
            // Points OptiCal at the shared logger before any camera call in this constructor.
            OptiCal.Logger = MCLogger.Instance;
            _mcm.ChangesReverted += mcm_ChangesReverted;
            this.IsVisibleChanged += OptiCalControl_IsVisibleChanged;
            // Selects the camera whose path is stored in configuration, then announces the list
            // and selection so bindings pick them up.
            OptiCal.SelectCamera(_mcm.OptiCalCamera);
            NotifyPropertyChanged(nameof(Cameras));
            NotifyPropertyChanged(nameof(SelectedCamera));
        }

        public OptiCalControl(bool isEnabled)
            :this()
        {
            this._controlEnabled = isEnabled;
        }

        /// <summary>
        /// The error message from the control validation.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return _errMsg.ToString();
            }
        }

        public bool ControlEnabled
        {
            get
            {
                return _controlEnabled;
            }
        }

        public ObservableCollection<OptiCalCameraInfo> Cameras
        {
            get
            {
                // Builds a new collection on every read, so the list only changes on screen when
                // PropertyChanged for Cameras is raised, as RefreshCameras does.
                return new ObservableCollection<OptiCalCameraInfo>(OptiCal.AvailableCameras);
            }
        }


        private ImageSource _snapshotSource;
        public ImageSource SnapshotSource
        {
            get
            {
                return _snapshotSource;
            }
            private set
            {
                // Non-null frames are dropped while not streaming, so a frame queued through
                // BeginInvoke that lands after a stop cannot bring back a stale image; null is
                // always accepted so clearing works.
                if (!OptiCal.IsStreaming && value != null)
                {
                    // If we are not streaming, don't allow setting the snapshot source
                    return;
                }
                _snapshotSource = value;
                NotifyPropertyChanged(nameof(SnapshotSource));
            }
        }

        public OptiCalCameraInfo SelectedCamera
        {
            get
            {
                return OptiCal.Camera;
            }
            set
            {
                // The wait cursor covers stopping, reselecting and restarting the stream; the
                // finally block resets it even if a step throws.
                Mouse.OverrideCursor = Cursors.Wait;
                try
                {
                    VideoBannerText = null;
                    // Streaming is stopped before switching, and the old image is cleared by
                    // StopVideoSync.
                    if (OptiCal.IsStreaming)
                    {
                        UpdateOptiCalStreaming(false);
                    }
                    if (value != null)
                    {
                        if (!OptiCal.ReselectCamera(value))
                        {
                            VideoBannerText = L.Instance.__("CAMERA_NOT_AVAILABLE");
                            // On a failed reselect the banner names the problem, and that banner
                            // later makes DoValidation fail while OptiCal is enabled.
                            SnapshotSource = null;
                        }
                        else
                        {
                            if (OptiCal.Camera != null)
                            {
                                // The camera is stored by path, which mcm_ChangesReverted later
                                // matches against the available cameras.
                                _mcm.OptiCalCamera = OptiCal.Camera.Path;
                            }
                            // Streaming restarts only when the feature is enabled;
                            // UpdateOptiCalStreaming checks the same flag again.
                            if (!OptiCal.IsStreaming && _mcm.OptiCalEnabled)
                            {
                                UpdateOptiCalStreaming(true);
                            }
                        }
                    }
                    else
                    {
                        // No valid camera selected
                        VideoBannerText = L.Instance.__("CAMERA_NOT_AVAILABLE");
                    }
                }
                finally
                {
                    Mouse.OverrideCursor = null;
                }
                NotifyPropertyChanged(nameof(SelectedCamera));
            }
        }

        public bool OptiCalEnabled
        {
            get
            {
                return _mcm.OptiCalEnabled;
            }
            set
            {
                VideoBannerText = null;
                // An unchanged value returns early, so re-binding the same value does not restart
                // the stream or raise the enabled event.
                if (_mcm.OptiCalEnabled == value) 
                {
                    return;
                }
                // Enabling needs an API key whose format is valid; otherwise a dialog is shown and
                // the stored value stays false.
                if (value && !ValidOptiCalKey())
                {
                    MCMessageBox.ShowDialog(L.Instance.__("OPTICAL_API_KEY_NOT_VALID"), L.Instance.__("OPTICAL_API_KEY"), MBImage.MetCal);
                    return;
                }
                _mcm.OptiCalEnabled = value;
                // Disabling also clears OptiCalActive, so the active flag is never left true with
                // the feature off.
                if(!value)
                {
                    if(_mcm.OptiCalActive)
                    {
                        _mcm.OptiCalActive = false;
                    }
                }
                UpdateOptiCalStreaming(_mcm.OptiCalEnabled);
                try
                {
                    // Other parts of the program are told about the new state; a failure there is
                    // only logged, so the property change is still announced.
                    GUI.GetCommandRunner().TriggerEvent<EventOptiCalEnabledChanged>(new EventOptiCalEnabledChanged(value));
                }
                catch (Exception ex)
                {
                    MCLogger.Log(ex, true);
                }
                NotifyPropertyChanged(nameof(OptiCalEnabled));
            }
        }

        public Visibility VideoBannerVisibility
        {
            get
            {
                if (string.IsNullOrWhiteSpace(VideoBannerText))
                {
                    // Hidden rather than Collapsed keeps the banner's layout space, so the preview
                    // does not shift when a message appears.
                    return System.Windows.Visibility.Hidden;
                }
                return System.Windows.Visibility.Visible;
            }
        }

        private string _videoBannerText;
        public string VideoBannerText
        {
            get
            {
                return _videoBannerText;
            }
            set
            {
                _videoBannerText = value;
                NotifyPropertyChanged(nameof(VideoBannerText));
                // VideoBannerVisibility is derived from this text, so it is announced with it.
                NotifyPropertyChanged(nameof(VideoBannerVisibility));
            }
        }


        /// <summary>
        /// Fire-and-forget start; exceptions are caught here because an async void method has no
        /// caller to observe them.
        /// </summary>
        private async void StartVideoAsync()
        {
            try
            {
                if (!OptiCal.IsStreaming)
                {
                    await OptiCal.StartVideoAsync();
                }
            }
            catch (Exception ex)
            {
                MCLogger.Log(ex, true);
            }
        }

        /// <summary>
        /// Blocks the calling thread for at most three seconds waiting for the stop. On timeout it
        /// logs and moves on while the stop task keeps running; a stop that faults counts as
        /// finished here, because WhenAny does not rethrow.
        /// </summary>
        private void StopVideoSync()
        {
            try
            {
                var stopVideoTask = OptiCal.StopVideoAsync();
                var timeoutTask = Task.Delay(TimeSpan.FromSeconds(3));
                var completedTask = Task.WhenAny(stopVideoTask, timeoutTask).GetAwaiter().GetResult();
                if (completedTask != stopVideoTask)
                {
                    MCLogger.Log("StopVideoAsync did not complete within 3 seconds...continuing..");
                }
            }
            catch (Exception ex)
            {
                MCLogger.Log(ex, true);
            }
            finally
            {
                // The image is cleared however the stop ends, and the SnapshotSource setter always
                // accepts null.
                SnapshotSource = null;
            }
        }
        private void OnStreamingError(object sender, Exception ex)
        {
            MCLogger.Log("OptiCal streaming error (OptiCalControl): " + ex.Message, LogVerbosity.High);
            MCLogger.Log(ex, true);
            // Setting the banner makes DoValidation fail while OptiCal is enabled.
            VideoBannerText = L.Instance.__("VIDEO_STREAMING_ERROR");
        }
        private void OnFrameReceived(object sender, byte[] frameBytes)
        {
            // Frames are ignored while the control is not shown, which avoids decoding work for an
            // invisible preview.
            if (!IsVisible)
            {
                return;
            }
            // BeginInvoke queues the decode on the UI thread without blocking the thread that
            // raised the frame event.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                try
                {
                    SnapshotSource = frameBytes.BytesToBitmapImage();
                }
                catch (Exception ex)
                {
                    // A frame that cannot be decoded blanks the preview instead of leaving the
                    // previous frame shown.
                    SnapshotSource = null;
                    MCLogger.Log(ex, true);
                }
            }));
        }
        private void UpdateOptiCalStreaming(bool startVideo)
        {
            MCLogger.Log("UpdateOptiCalStreaming");
            MCLogger.Log($"  startVideo: {startVideo}", LogVerbosity.Off);
            // Starts only when both the caller asks for it and the feature is enabled; any other
            // combination takes the stop path, including a start request while disabled.
            if (_mcm.OptiCalEnabled && startVideo)
            {
                MCLogger.Log("UpdateOptiCalStreaming - Starting video...", LogVerbosity.Off);
                StartVideoAsync();
                // Handlers are attached after the start call returns at its first await; the flag
                // makes later starts skip this block.
                if (!_eventsHooked)
                {
                    MCLogger.Log("UpdateOptiCalStreaming - Hooking events...", LogVerbosity.Off);
                    OptiCal.FrameReceived += OnFrameReceived;
                    OptiCal.StreamingError += OnStreamingError;
                    _eventsHooked = true;
                }
            }
            else
            {
                MCLogger.Log("UpdateOptiCalStreaming - Stopping video...", LogVerbosity.Off);
                // Stopping clears the banner, so an old streaming error does not outlive the
                // stream.
                VideoBannerText = null;
                StopVideoSync();
                if (_eventsHooked)
                {
                    MCLogger.Log("UpdateOptiCalStreaming - Unhooking events...", LogVerbosity.Off);
                    OptiCal.FrameReceived -= OnFrameReceived;
                    OptiCal.StreamingError -= OnStreamingError;
                    _eventsHooked = false;
                }
            }
        }

        private bool ValidOptiCalKey()
        {
            // Checks only the format of the stored key, not whether the service accepts it.
            return OptiCal.IsValidApiKeyFormat(MetcalStorage.GetOptiCalApiKey());
        }

        private void RefreshUI(object sender, EventArgs e)
        {
            NotifyPropertyChanged(null);
        }
        private void mcm_ChangesReverted(object sender, EventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = Cursors.Wait;
            try
            {
                // Reselects the camera matching the restored path; with no match this sets null,
                // which shows the camera-not-available banner.
                SelectedCamera = OptiCal.AvailableCameras.FirstOrDefault(c => c.Path == _mcm.OptiCalCamera);
                // Re-applies the restored enabled flag to streaming and re-announces it, since the
                // OptiCalEnabled setter is bypassed here.
                UpdateOptiCalStreaming(_mcm.OptiCalEnabled);
                try
                {
                    GUI.GetCommandRunner().TriggerEvent<EventOptiCalEnabledChanged>(new EventOptiCalEnabledChanged(_mcm.OptiCalEnabled));
                }
                catch (Exception ex)
                {
                    MCLogger.Log(ex, true);
                }
            }
            finally
            {
                // Runs even on failure, so every binding re-reads the reverted values.
                RefreshUI(null, null);
                System.Windows.Input.Mouse.OverrideCursor = null;
            }

        }

        private void RefreshCameras()
        {
            try
            {
                System.Windows.Input.Mouse.OverrideCursor = Cursors.Wait;
                // Setting null stops streaming before the device query; reassigning the saved
                // camera reselects it and restarts streaming if enabled. If nothing was selected
                // before, the banner stays on camera-not-available.
                var _selectedCamera = SelectedCamera;
                SelectedCamera = null;
                OptiCal.QueryAvailableCameraDevices();
                SelectedCamera = _selectedCamera;
            }
            catch(Exception ex)
            {
                MCLogger.Log(ex, true);
            }
            finally
            {
                System.Windows.Input.Mouse.OverrideCursor = null;
            }
            // Raised after the query so bindings fetch the new list built by Cameras.
            NotifyPropertyChanged(nameof(Cameras));
            NotifyPropertyChanged(nameof(SelectedCamera));
        }

        #region XAML Event Handlers
        private void RefreshCameras_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            RefreshCameras();
        }

        private void OptiCalControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Showing the page refreshes devices and starts video; hiding it stops the stream and
            // unhooks the handlers.
            if (IsVisible)
            {
                RefreshCameras();
                UpdateOptiCalStreaming(true);
            }
            else
            {
                UpdateOptiCalStreaming(false);
            }
        }

        private void RefreshVideo_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            RefreshCameras();
        }

        #endregion

        #region IMetCalOptionsControl
        public bool DoValidation()
        {
            _errMsg.Clear();

            // Banner text, from a missing camera or a streaming error, only blocks saving while
            // OptiCal is enabled.
            if (OptiCalEnabled)
            {
                if(!string.IsNullOrWhiteSpace(VideoBannerText))
                {
                    _errMsg.AppendLine(VideoBannerText);
                }
            }
            return (_errMsg.Length == 0);
        }

        public void DoRestoreAfterDiscard()
        {

        }
        #endregion
    }
}
