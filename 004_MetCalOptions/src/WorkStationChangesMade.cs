using System;

namespace MetCalOptions
{
    /// <summary>
    /// Raised when another workstation's configuration was taken over; ApplyChanges asks the
    /// dialog to apply the pending changes before it reloads the settings.
    /// </summary>
    public class WorkStationChangesMade : EventArgs
    {
        public WorkStationChangesMade(bool applyChanges)
        {
            ApplyChanges = applyChanges;
        }

        public bool ApplyChanges { get; }
    }
}
