// Stand-in for the camera devices the optical reading client drives (a device layer that is
// not here): no camera is found, so no camera can be selected and no video or picture is taken.
// Compiled into Selmetra.Calibration.OptiCal as the other half of the OptiCal class.
using Selmetra.Calibration.OptiCal.Constants;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Selmetra.Calibration.OptiCal
{
    public static partial class OptiCal
    {
        private static List<OptiCalCameraInfo> _cameras = new List<OptiCalCameraInfo>();

        public static event EventHandler<byte[]> FrameReceived;
        public static event EventHandler<byte[]> StillImageCaptured;
        public static event EventHandler<Exception> StreamingError;

        public static List<OptiCalCameraInfo> AvailableCameras => _cameras;

        public static OptiCalCameraInfo Camera { get; private set; }

        public static int CameraIndex { get; private set; } = OptiCalConstants.CAMERA_UNSET;

        public static bool IsStreaming { get; private set; }

        /// <summary>
        /// Lists the camera devices; none are found here.
        /// </summary>
        public static void QueryAvailableCameraDevices()
        {
            _cameras = new List<OptiCalCameraInfo>();
        }

        /// <summary>
        /// Selects the camera with this device path; false when no such camera is present.
        /// </summary>
        public static bool SelectCamera(string path)
        {
            int index = _cameras.FindIndex(c => c.Path == path);
            CameraIndex = index < 0 ? OptiCalConstants.CAMERA_UNSET : index;
            Camera = index < 0 ? null : _cameras[index];
            return Camera != null;
        }

        public static bool ReselectCamera(OptiCalCameraInfo camera)
        {
            return SelectCamera(camera?.Path);
        }

        public static Task StartVideoAsync()
        {
            if (Camera == null)
            {
                StreamingError?.Invoke(null, new OptiCalException("No camera selected"));
                return Task.CompletedTask;
            }
            IsStreaming = true;
            return Task.CompletedTask;
        }

        public static Task StopVideoAsync()
        {
            IsStreaming = false;
            return Task.CompletedTask;
        }

        /// <summary>
        /// The current frame as a picture; null without a streaming camera.
        /// </summary>
        public static byte[] CaptureStill()
        {
            return null;
        }
    }
}
