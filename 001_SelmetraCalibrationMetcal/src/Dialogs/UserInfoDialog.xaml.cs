using System.Windows;
using Metcal.i18n;
using Selmetra.Calibration.Metcal.Interfaces;
using Fips = Selmetra.Calibration.Encryption.FIPS.Encryption;

namespace Selmetra.Calibration.Metcal.Dialogs
{
	/// <summary>
	/// Edits the names, active flag and password of the account it is given; OK writes the entries
	/// into that account and hands it back in User. A blank password keeps the stored hash.
	/// </summary>
	public partial class UserInfoDialog : Window
	{
		public UserInfoDialog(UserAccount user, IRunTimeApp app, bool isEditing)
		{
			User = user;
			InitializeComponent();
			Title = L.Instance.__(isEditing ? "Edit_User" : "Add_User");
			UserNameText.Text = user.UserName;
			FirstNameText.Text = user.FirstName;
			LastNameText.Text = user.LastName;
			ActiveCheck.IsChecked = user.Active;
		}

		public UserAccount User { get; }

		private void Ok_Click(object sender, RoutedEventArgs e)
		{
			var entered = new UserAccount
			{
				ID = User.ID,
				UserName = UserNameText.Text.Trim(),
				FirstName = FirstNameText.Text.Trim(),
				LastName = LastNameText.Text.Trim(),
				Active = ActiveCheck.IsChecked == true,
				PasswordHash = PasswordText.Password.Length > 0 ? Fips.HashPassword(PasswordText.Password, User.ID) : User.PasswordHash
			};

			if (!entered.IsUserNameValid() || !entered.IsUserValid())
			{
				MCMessageBox.ShowErrorDialog("Invalid_User", this);
				return;
			}

			User.UserName = entered.UserName;
			User.FirstName = entered.FirstName;
			User.LastName = entered.LastName;
			User.Active = entered.Active;
			User.PasswordHash = entered.PasswordHash;
			DialogResult = true;
		}
	}
}
