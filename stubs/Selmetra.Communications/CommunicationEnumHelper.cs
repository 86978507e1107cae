// Stand-in for the instrument communications library (Selmetra.Communications.*, a device layer
// that is not part of this repository): handshake names to serial settings.
using System;
using System.IO.Ports;
using Selmetra.Communications.Settings;

namespace Selmetra.Communications.Helpers
{
    public static class CommunicationEnumHelper
    {
        /// <summary>
        /// Sets the handshake named by a System.IO.Ports.Handshake name (any case); "RTS" and
        /// "XON" are short for RequestToSend and XOnXOff; an unknown name means none.
        /// </summary>
        public static void ConfigureHandshakeSettings(SerialSettings settings, string handshake)
        {
            string name = (handshake ?? string.Empty).Trim();
            if (name.Equals("RTS", StringComparison.OrdinalIgnoreCase))
            {
                name = nameof(Handshake.RequestToSend);
            }
            else if (name.Equals("XON", StringComparison.OrdinalIgnoreCase))
            {
                name = nameof(Handshake.XOnXOff);
            }
            settings.Handshake = Enum.TryParse(name, true, out Handshake value) ? value : Handshake.None;
        }
    }
}
