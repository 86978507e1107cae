// Stand-in for the instrument communications library (Selmetra.Communications.*, a device layer
// that is not part of this repository): the serial port settings of an instrument port.
using System.IO.Ports;

namespace Selmetra.Communications.Settings
{
    public class SerialSettings
    {
        public int BaudRate { get; set; } = 9600;
        public Parity Parity { get; set; } = Parity.None;
        public int DataBits { get; set; } = 8;
        public StopBits StopBits { get; set; } = StopBits.One;
        public Handshake Handshake { get; set; } = Handshake.None;
        public bool DtrEnable { get; set; }
    }
}
