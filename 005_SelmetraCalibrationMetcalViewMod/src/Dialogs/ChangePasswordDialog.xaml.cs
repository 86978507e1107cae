using System.Windows;
using Metcal.i18n;
using Selmetra.Calibration.Metcal.Interfaces;
using Fips = Selmetra.Calibration.Encryption.FIPS.Encryption;

namespace Selmetra.Calibration.Metcal.Dialogs
{
    /// <summary>
    /// Changes the password of the account it is given through the runtime (AddUpdateUserAccount).
    /// The current password must match the stored hash; the new one must be given twice.
    /// </summary>
    public partial class ChangePasswordDialog : Window
    {
        private readonly IRunTimeApp _app;
        private readonly UserAccount _user;

        public ChangePasswordDialog(IRunTimeApp app, UserAccount user, PasswordDialogMode mode)
        {
            _app = app;
            _user = user;
            InitializeComponent();
            Title = L.Instance.__("Change_Password");
            UserNameText.Text = user.UserName;
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            if (Fips.HashPassword(CurrentPassword.Password, _user.ID) != _user.PasswordHash)
            {
                MCMessageBox.ShowErrorDialog("INVALID_PASSWORD", this);
                return;
            }

            if (NewPassword.Password.Length == 0 || NewPassword.Password != ConfirmPassword.Password)
            {
                MCMessageBox.ShowErrorDialog("PASSWORDS_DO_NOT_MATCH", this);
                return;
            }

            string oldHash = _user.PasswordHash;
            _user.PasswordHash = Fips.HashPassword(NewPassword.Password, _user.ID);
            if (!_app.AddUpdateUserAccount(_user, false))
            {
                _user.PasswordHash = oldHash;
                return;
            }

            DialogResult = true;
        }
    }
}
