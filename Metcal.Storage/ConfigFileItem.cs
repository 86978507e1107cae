namespace Metcal.Storage
{
    /// <summary>A workstation whose configuration files are stored.</summary>
    public class ConfigFileItem
    {
        public string ComputerName { get; set; }
        public string WorkstationName { get; set; }
        public string Notes { get; set; }
    }
}
