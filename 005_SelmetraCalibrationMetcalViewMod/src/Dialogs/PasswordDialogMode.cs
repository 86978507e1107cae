namespace Selmetra.Calibration.Metcal.Dialogs
{
    /// <summary>Who changes the password in ChangePasswordDialog.</summary>
    public enum PasswordDialogMode
    {
        /// <summary>The signed-in user changes their own password and must give the current one.</summary>
        LoggedInUserChangePassword
    }
}
