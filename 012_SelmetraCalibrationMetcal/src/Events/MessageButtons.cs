/*
 * Buttons a message can show, one bit per button. Combinations are bitwise ORs of those bits.
 */
namespace Selmetra.Calibration.Metcal.Events
{
    using System;


    [Flags]
    public enum MessageButtons
    {
        None = 0x0,
        Yes = 0x1,
        YesToAll = 0x2,
        No = 0x4,
        Advance = 0x8,
        Terminate = 0x10,
        Ok = 0x20,
        Cancel = 0x40,
        Custom1 = 0x80,
        Custom2 = 0x100,
        AdvanceTerminate = 0x18,
        YesNo = 0x5,
        /// <summary>
        /// 0x47 is Yes 0x1 | YesToAll 0x2 | No 0x4 | Cancel 0x40.
        /// </summary>
        YesYesToAllNoCancel = 0x47,
        YesNoTerminate = 0x15,
        OkCancel = 0x60,
        // Names callers use for the single buttons.
        NoButtons = None,
        YesButton = Yes,
        YesToAllButton = YesToAll,
        NoButton = No,
        AdvanceButton = Advance,
        TerminateButton = Terminate,
        OkButton = Ok,
        CancelButton = Cancel,
        Custom1Button = Custom1,
        Custom2Button = Custom2
    }
}
