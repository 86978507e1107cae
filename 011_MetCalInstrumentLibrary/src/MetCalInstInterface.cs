/*
 * Defines the contract each instrument type implements (a help ID, a name, initialisation, asset
 * setup, save and cancel) and fixed help-topic numbers for the instrument dialogs.
 */
using System;
using Selmetra.Calibration.Communications;

namespace MetCalInstrumentLibrary
{
    public interface I_Instrument
    {
        int HelpID { get; set; }
        String InstrumentName { get; set; }

        Boolean InitInstrumentControlData();
        void SetAssets();
        Boolean Save();
        void Cancel();
    }

    public static class Constants
    {
        #region Constants *****************************************************
        /// <summary>
        /// Each help ID is named after the dialog it serves.
        /// </summary>
        public const int HelpID_AddInstrumentDialog     = 4522;
        public const int HelpID_SystemInstrumentDialog  = 4523;
        public const int HelpID_UserConfiguredInstrumentDialog = 4524;
        public const int HelpID_ManualInstrumentDialog  = 4437;
        #endregion Constants
    }
}
