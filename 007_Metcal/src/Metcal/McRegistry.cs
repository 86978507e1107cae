using Metcal.Storage;

namespace Metcal
{
    /// <summary>The storage the runtime program is working with (set by Module1.mcs()).</summary>
    public static class McRegistry
    {
        public static IMetcalStorage MetcalStorage { get; set; }
    }
}
