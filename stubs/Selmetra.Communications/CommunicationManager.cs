// Stand-in for the instrument communications library (Selmetra.Calibration.Communications, a
// device layer that is not part of this repository). No GPIB board driver is present here, so no
// board is ever enumerated and there is nothing to release.
using System;

namespace Selmetra.Calibration.Communications
{
    public sealed class CommunicationManager
    {
        public static CommunicationManager Instance { get; } = new CommunicationManager();

        /// <summary>Raised when the GPIB boards are enumerated again.</summary>
        public event EventHandler GpibBoardEnumerationUpdateEvent;

        /// <summary>Releases the GPIB boards in use (none without a board driver).</summary>
        public void GpibCleanup()
        {
        }
    }

    /// <summary>The remote interface an instrument is reached through.</summary>
    public enum RemoteInterface
    {
        None,
        Gpib,
        Serial
    }
}
