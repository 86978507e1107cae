using System;

namespace Selmetra.Calibration.Metcal.Controls
{
    /// <summary>
    /// Passed to the post test dialog's handlers; a handler answers through Response (0, the
    /// default, is terminated) and the override handler also through OptiCalCorrectedValue.
    /// </summary>
    public class PostTestEventArgs : EventArgs
    {
        public int Response { get; set; }
        public string OptiCalCorrectedValue { get; set; }
        public int HelpId { get; set; }
    }
}

namespace Selmetra.Calibration.Metcal.Dialogs
{
    /// <summary>
    /// Passed to the procedure listing dialog's handlers; Response 1 means CurrentLine is set.
    /// </summary>
    public class ProcedureListingEventArgs : EventArgs
    {
        public int Response { get; set; }
        public int CurrentLine { get; set; }
        public int HelpId { get; set; }
    }
}
