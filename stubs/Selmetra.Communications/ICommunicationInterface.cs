// Stand-in for the instrument communications library (Selmetra.Communications.*, a device layer
// that is not part of this repository): an open-able instrument port.
using Selmetra.Communications.Settings;

namespace Selmetra.Communications.Interfaces
{
    public interface ICommunicationInterface
    {
        SerialSettings Settings { get; }
        bool IsOpen { get; }
        /// <summary>Opens the port with its settings; false when it cannot be opened.</summary>
        bool Open();
        /// <summary>Closes the port; false when it cannot be closed.</summary>
        bool Close();
    }
}
