/*
 * Exposes the OptiCal live video frame and last still image to a WPF view. The OptiCal events are
 * static; the handlers hop onto the UI dispatcher, decode the bytes and set properties that raise
 * change notifications. The constructor sets the OptiCal logger, subscribes and starts streaming
 * without awaiting. StartVideoIfActiveAsync restarts the stream on the configured camera, and
 * StopVideoAsync stops it and clears both images. Dispose unsubscribes and then stops.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using Caliburn.Micro;
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Helpers;
using Selmetra.Calibration.OptiCal;
using Selmetra.Calibration.OptiCal.Helpers;

namespace Selmetra.Metcal.Editor.Project.UI
{
    /// <summary>
    /// View model for the OptiCal video watch tool window. Subscribes to
    /// <see cref="OptiCal"/> streaming and still-image events and exposes
    /// image sources for the XAML to bind against.
    /// </summary>
    public class OptiCalVideoWatchViewModel : PropertyChangedBase, IDisposable
    {
        private ImageSource _liveFrame;
        private ImageSource _stillImage;
        /// <summary>
        /// Guards the static OptiCal events against being subscribed twice, which would run each
        /// handler twice per event.
        /// </summary>
        private bool _subscribed;

        /// <summary>
        /// Current live video frame (updated continuously during streaming).
        /// </summary>
        public ImageSource LiveFrame
        {
            get => _liveFrame;
            set
            {
                // Reference equality skips the notification when the same object is assigned
                // again, such as null on null in ClearImages.
                if (_liveFrame == value)
                    return;
                _liveFrame = value;
                NotifyOfPropertyChange(() => LiveFrame);
            }
        }

        /// <summary>
        /// Most recently captured still image.
        /// </summary>
        public ImageSource StillImage
        {
            get => _stillImage;
            set
            {
                if (_stillImage == value)
                    return;
                _stillImage = value;
                NotifyOfPropertyChange(() => StillImage);
            }
        }

        /// <summary>
        /// Creates a new instance and subscribes to OptiCal events.
        /// </summary>
        public OptiCalVideoWatchViewModel()
        {
            OptiCal.Logger = MCLogger.Instance;
            Subscribe();
            // The task is discarded; failures are caught and logged inside
            // StartVideoIfActiveAsync.
            _ = StartVideoIfActiveAsync();
        }

        private void Subscribe()
        {
            if (_subscribed)
                return;

            OptiCal.FrameReceived += OnFrameReceived;
            OptiCal.StillImageCaptured += OnStillImageCaptured;
            OptiCal.StreamingError += OnStreamingError;
            _subscribed = true;
        }

        private void Unsubscribe()
        {
            if (!_subscribed)
                return;

            OptiCal.FrameReceived -= OnFrameReceived;
            OptiCal.StillImageCaptured -= OnStillImageCaptured;
            OptiCal.StreamingError -= OnStreamingError;
            _subscribed = false;
        }

        private void ClearImages()
        {
            // Invoke runs synchronously on the UI thread; when Application.Current is null,
            // nothing is cleared.
            Application.Current?.Dispatcher.Invoke(() =>
            {
                LiveFrame = null;
                StillImage = null;
            });
        }

        /// <summary>
        /// Starts video streaming if OptiCal is active and a camera is available.
        /// </summary>
        public async Task StartVideoIfActiveAsync()
        {
            try
            {
                var mcm = MetcalConfigurationManager.Instance;

                // With OptiCal inactive, nothing is started and any images still shown are
                // cleared.
                if (!mcm.OptiCalActive)
                {
                    ClearImages();
                    return;
                }

                // Stopping a running stream first lets the restart pick up the camera currently
                // set in configuration.
                if (OptiCal.IsStreaming)
                    await OptiCal.StopVideoAsync();

                // When SelectCamera returns false, no stream starts and nothing is logged.
                if (OptiCal.SelectCamera(mcm.OptiCalCamera))
                    await OptiCal.StartVideoAsync();
            }
            catch (Exception ex)
            {
                MCLogger.Log("OptiCal Video Start Failed", LogVerbosity.Error);
                MCLogger.Log(ex, true);
            }
        }

        /// <summary>
        /// Stops video streaming.
        /// </summary>
        public async Task StopVideoAsync()
        {
            try
            {
                await OptiCal.StopVideoAsync();
            }
            catch (Exception ex)
            {
                MCLogger.Log("OptiCal Video Stop Failed", LogVerbosity.Error);
                MCLogger.Log(ex, true);
            }
            // Runs after the stop attempt even when it threw, so the images are always cleared.
            ClearImages();
        }

        private void OnFrameReceived(object sender, byte[] frameBytes)
        {
            // Any exception while dispatching or decoding a frame drops that frame silently.
            try
            {
                Application.Current?.Dispatcher.Invoke(() =>
                {
                    // The active flag is read on the UI thread when the frame is delivered, so
                    // frames arriving after OptiCal is turned off are discarded.
                    if (!MetcalConfigurationManager.Instance.OptiCalActive)
                        return;
                    LiveFrame = OptiCalHelper.BytesToBitmapImage(frameBytes);
                });
            }
            catch
            {
            }
        }

        private void OnStillImageCaptured(object sender, byte[] imageBytes)
        {
            // Unlike frame handling, decoding failures here are not caught.
            Application.Current?.Dispatcher.Invoke(() =>
            {
                StillImage = OptiCalHelper.BytesToBitmapImage(imageBytes);
            });
        }

        private void OnStreamingError(object sender, Exception e)
        {
            // Streaming errors are only logged; streaming is not stopped here.
            MCLogger.Log("OptiCal streaming error: " + e.Message);
        }

        /// <inheritdoc />
        public void Dispose()
        {
            // Unsubscribing before stopping keeps frames that arrive during shutdown from setting
            // LiveFrame again.
            Unsubscribe();
            _ = StopVideoAsync();
        }
    }
}
