/*
 * Shows a live camera feed and a captured still image from the static OptiCal API. StartVideoAsync
 * and StopVideoAsync only record the wanted state in _desiredRunning and make sure one background
 * reconciler is running. That reconciler compares the wanted state with OptiCal.IsStreaming and
 * calls StartInternalAsync or StopInternalAsync until the two match. Before exiting it re-checks
 * under _reconcileGate, so a request made in the meantime is not lost. Frame and still events are
 * marshalled through the WPF dispatcher into LiveFrame and StillImage, and the frame and error
 * handlers are attached only while streaming is being started or running.
 */
using Caliburn.Micro;
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Helpers;
using Selmetra.Calibration.OptiCal;
using Selmetra.Calibration.OptiCal.Helpers;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;

namespace Selmetra.Calibration.Metcal.ViewModels
{
    /// <summary>
    /// Video (no. 1) tab's left-hand View
    /// Happens to use the OptiCal DLC.
    /// </summary>
    public class OptiCalVideoViewModel : PropertyChangedBase
    {
        #region User Interface Supporting Properties

        private ImageSource _liveFrame;
        private ImageSource _stillImage;
        /// <summary>
        /// Static cache shared by every instance, filled lazily by NoImagePlaceholder on its first
        /// call that passes the active-camera check.
        /// </summary>
        private static ImageSource _noImagePlaceHolder;

        public OptiCalVideoViewModel()
        {
            // Subscribed once for the view model's lifetime, independent of streaming state, so a
            // captured still can arrive while video is stopped.
            OptiCal.OptiCal.StillImageCaptured += OptiCal_OnStillImageCaptured;
        }

        /// <summary>
        /// Continuously updated image (video frames)
        /// </summary>
        public ImageSource LiveFrame
        {
            get => _liveFrame;
            set
            {
                _liveFrame = value;
                NotifyOfPropertyChange(() => LiveFrame);
            }
        }

        /// <summary>
        /// Image captured when user presses capture button
        /// </summary>
        public ImageSource StillImage
        {
            // Falls back to the placeholder, which is itself null while OptiCal is inactive or
            // CameraIndex is -1, so the bound image can still be null.
            get => _stillImage ?? NoImagePlaceholder;
            set
            {
                _stillImage = value ?? NoImagePlaceholder;
                NotifyOfPropertyChange(() => StillImage);
            }
        }

        private static ImageSource NoImagePlaceholder
        {
            get
            {
                // This check runs before the cache lookup, so a placeholder that is already cached
                // is hidden again once OptiCal becomes inactive.
                if (!MetcalConfigurationManager.Instance.OptiCalActive || (OptiCal.OptiCal.CameraIndex == -1))
                {
                    return null;
                }

                if (_noImagePlaceHolder != null)
                {
                    return _noImagePlaceHolder;
                }

                // Loaded from a resource in the mcr32lib assembly through a pack URI; later calls
                // reuse this instance.
                _noImagePlaceHolder =
                    new System.Windows.Media.Imaging.BitmapImage(
                        new Uri(
                            "pack://application:,,,/mcr32lib;component/img/NoImage.png",
                            UriKind.Absolute));
                return _noImagePlaceHolder;
            }
        }
        #endregion

        public void CaptureStill()
        {
            var frameBytes = OptiCal.OptiCal.CaptureStill();
            StillImage = OptiCalHelper.BytesToBitmapImage(frameBytes);
        }

        // ---------------------------------------------------------
        // Privates
        // ---------------------------------------------------------

        private const int STATE_STOPPED = 0;
        private const int STATE_RUNNING = 1;

        private int _desiredRunning;                    // 0 = Stop, 1 = Start
        private Task _reconcileTask = Task.CompletedTask;
        private readonly object _reconcileGate = new object();

        public Task StartVideoAsync()
        {
            MCLogger.Log(nameof(StartVideoAsync));
            // Returns at once; the returned task does not reflect when, or whether, streaming
            // actually starts.
            RequestState(run: true);
            return Task.CompletedTask;
        }

        public Task StopVideoAsync()
        {
            MCLogger.Log(nameof(StopVideoAsync));
            RequestState(run: false);
            // The images are cleared immediately, ahead of the background stop. BeginInvoke queues
            // the clearing without waiting when called off the UI thread.
            var dispatcher = System.Windows.Application.Current?.Dispatcher;
            if (dispatcher != null && !dispatcher.CheckAccess())
            {
                dispatcher.BeginInvoke(new System.Action(() =>
                {
                    LiveFrame = null;
                    StillImage = null;
                }));
            }
            else
            {
                LiveFrame = null;
                StillImage = null;
            }
            return Task.CompletedTask;
        }

        private void RequestState(bool run)
        {
            // The flag is written before taking the lock so a reconciler that is already running
            // picks it up on its next pass. Example: Start followed quickly by Stop launches one
            // task; the Stop only flips the flag, and after starting, the loop sees want false and
            // stops.
            Volatile.Write(ref _desiredRunning, run ? STATE_RUNNING : STATE_STOPPED);
            lock (_reconcileGate)
            {
                if (_reconcileTask.IsCompleted)
                {
                    _reconcileTask = Task.Run(ReconcileAsync);
                }
            }
        }

        private async Task ReconcileAsync()
        {
            MCLogger.Log($"{nameof(ReconcileAsync)}");

            try
            {
                while (true)
                {
                    // The wanted state is re-read on every pass so requests made during an await
                    // are honoured.
                    var want = Volatile.Read(ref _desiredRunning) == STATE_RUNNING;
                    var have = OptiCal.OptiCal.IsStreaming;

                    if (want && !have)
                    {
                        // Start exactly once; StartInternalAsync will internally re-apply camera (no-op if unchanged)
                        await StartInternalAsync().ConfigureAwait(false);

                        // If start failed (e.g., camera not available), stop trying in this pass
                        // (we'll reconcile again if desired changes later)
                        if (!OptiCal.OptiCal.IsStreaming)
                        {
                            // Clearing the task reference lets the next RequestState launch a
                            // fresh reconciler; until then, no further start is attempted.
                            lock (_reconcileGate)
                            {
                                _reconcileTask = Task.CompletedTask;
                            }
                            MCLogger.Log("OptiCalVideoViewModel reconciler: start attempt did not begin streaming; exiting loop.");
                            return;
                        }

                        // Otherwise loop to see if desired changed while starting
                        continue;
                    }

                    if (!want && have)
                    {
                        // Stop exactly once
                        await StopInternalAsync().ConfigureAwait(false);
                        // Loop to see if desired changed while stopping
                        continue;
                    }

                    // No action needed; check if someone changed desired state while we were about to exit
                    lock (_reconcileGate)
                    {
                        // RequestState writes the flag before locking. A change made after the
                        // read above is therefore caught here and triggers another pass, rather
                        // than being left with no reconciler running.
                        if (Volatile.Read(ref _desiredRunning) != (want ? STATE_RUNNING : STATE_STOPPED))
                            continue; // desired changed meanwhile → do another pass
                        // Nothing left to do and we haven't been raced; mark reconciler as finished.
                        _reconcileTask = Task.CompletedTask;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any start or stop failure ends the reconciler after logging. The wanted state is
                // kept but only acted on after the next RequestState.
                MCLogger.Log(ex, true);
                lock (_reconcileGate)
                {
                    _reconcileTask = Task.CompletedTask;
                    return;
                }
            }
        }

        private async Task StartInternalAsync()
        {
            MCLogger.Log($"{nameof(StartInternalAsync)} (reconciler: Start)");
            var configMgr = MetcalConfigurationManager.Instance;
            OptiCal.OptiCal.Logger = MCLogger.Instance;

            // Returning without streaming makes the reconciler see IsStreaming false and exit.
            if (!configMgr.OptiCalActive)
            {
                MCLogger.Log("OptiCal is not active - not starting video feed.");
                return;
            }

            // Apply current selection (idempotent: if same device, no restart)
            if (!OptiCal.OptiCal.SelectCamera(configMgr.OptiCalCamera))
            {
                MCLogger.Log(
                    $"The selected camera for OptiCal is not currently available - video feed not started (Path: {configMgr.OptiCalCamera})",
                    LogVerbosity.Warning);
                return;
            }

            // Removing before adding keeps exactly one subscription per handler across repeated
            // starts, because removing an absent handler from a C# event does nothing.
            OptiCal.OptiCal.FrameReceived -= OptiCal_OnFrameReceived;
            OptiCal.OptiCal.StreamingError -= OptiCal_OnStreamingError;
            OptiCal.OptiCal.FrameReceived += OptiCal_OnFrameReceived;
            OptiCal.OptiCal.StreamingError += OptiCal_OnStreamingError;

            try
            {
                // Re-checked so a camera that is already streaming is not started twice.
                if (!OptiCal.OptiCal.IsStreaming)
                {
                    await OptiCal.OptiCal.StartVideoAsync().ConfigureAwait(false);
                }
            }
            catch
            {
                // Ensure no dangling handlers if start fails
                OptiCal.OptiCal.FrameReceived -= OptiCal_OnFrameReceived;
                OptiCal.OptiCal.StreamingError -= OptiCal_OnStreamingError;
                throw;
            }

            // Makes the view re-read the StillImage getter, whose placeholder depends on the
            // camera selection just applied.
            NotifyOfPropertyChange(nameof(StillImage));
        }

        private async Task StopInternalAsync()
        {
            MCLogger.Log($"{nameof(StopInternalAsync)} (reconciler: Stop)");

            // Unhook regardless so we don't double-subscribe later
            try
            {
                OptiCal.OptiCal.FrameReceived -= OptiCal_OnFrameReceived;
                OptiCal.OptiCal.StreamingError -= OptiCal_OnStreamingError;
            }
            catch (Exception ex)
            {
                MCLogger.Log(ex, true);
            }

            // Only stop if streaming; else we’re idempotent
            if (OptiCal.OptiCal.IsStreaming)
            {
                // Skipped when not streaming, so a repeated stop only unhooks handlers and clears
                // images.
                await OptiCal.OptiCal.StopVideoAsync().ConfigureAwait(false);
            }

            var dispatcher = System.Windows.Application.Current?.Dispatcher;
            if (dispatcher != null && !dispatcher.CheckAccess())
            {
                // Invoke waits here, unlike StopVideoAsync's BeginInvoke, so the images are
                // cleared before the reconciler checks the state again.
                dispatcher.Invoke(new System.Action(() =>
                {
                    LiveFrame = null;
                    StillImage = null;
                }));
            }
            else
            {
                LiveFrame = null;
                StillImage = null;
            }
        }

        private void OptiCal_OnFrameReceived(object sender, byte[] frameBytes)
        {
            // Update the UI on the UI thread
            System.Windows.Application.Current?.Dispatcher.Invoke(() =>
            {
                // Invoke blocks the OptiCal thread raising the event until the frame is converted
                // on the UI thread. With no Application.Current the frame is dropped.
                LiveFrame = OptiCalHelper.BytesToBitmapImage(frameBytes);
            });
        }

        private void OptiCal_OnStillImageCaptured(object sender, byte[] imageBytes)
        {
            // Update the UI on the UI thread
            System.Windows.Application.Current?.Dispatcher.Invoke(() =>
            {
                StillImage = OptiCalHelper.BytesToBitmapImage(imageBytes);
            });
        }

        private void OptiCal_OnStreamingError(object sender, Exception e)
        {
            // Only logged; streaming state and _desiredRunning are left unchanged, so the
            // reconciler does not react to the error.
            MCLogger.Log($"OptiCal streaming error (OptiCal ViewModel): {e.Message}", LogVerbosity.Warning);
            MCLogger.Log(e, true);
        }
    }
}
