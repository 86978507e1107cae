using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Selmetra.Calibration.Metcal.Helpers;
using Selmetra.Calibration.Metcal.Interfaces;
using Metcal.i18n;
using System.Windows.Interop;
using System.ComponentModel;
using Selmetra.Calibration.Metcal.Converters;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Selmetra.Calibration.Metcal.Dialogs
{
	/// <summary>
	/// Interaction logic for ManageUsersDialog.xaml
	/// </summary>
	public partial class ManageUsersDialog : Window, INotifyPropertyChanged
	{
		IRunTimeApp _app;

		private List<UserAccount> _allUserAccounts;
		private List<UserAccount> _filteredUserAccounts;
		private UserAccount _selectedUser;
		private bool _showInactiveUsers;
		private bool _selectUserMode;
		private const int _helpTopicId = 4533;

		public event PropertyChangedEventHandler PropertyChanged;

		protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private i18nAllCaps allCaps = new i18nAllCaps();

		/// <summary>
		/// Read-only property for OK and Cancel buttons
		/// </summary>
		public Visibility OkCancelPanelVisibility { get; private set; } = Visibility.Collapsed;

		public ManageUsersDialog(IRunTimeApp app, bool selectUserMode = false)
		{
			_app = app;
			_selectUserMode = selectUserMode;

			InitializeComponent();

			DataContext = this;

			if (selectUserMode)
			{
				SetUserSelectMode();
			}
			else
			{
				this.Title = L.Instance.__("Manage_Users");
			}

			// Reload on every activation so changes made in child dialogs, such as roles or
			// imports, show up when focus returns.
			this.Activated += (sender, args) =>
			{
				// Make sure window is refreshed if we made user role changes on a different window
				LoadUserAccounts();
			};
		}
		/// <summary>
		/// Get or set the setting for if inactive users should be shown
		/// </summary>
		public bool ShowInactiveUsers
		{
			get
			{
				return _showInactiveUsers;
			}
			set
			{
				_showInactiveUsers = value;
				NotifyPropertyChanged("ShowInactiveUsers");
			}
		}

		/// <summary>
		/// Get if the current user may edit another user.
		/// </summary>
		public bool CanEditUser
		{
			get
			{
				return _selectedUser != null;
			}
		}

		/// <summary>
		/// Get if the current user may delete a user.
		/// </summary>
		public bool CanDeleteUser
		{
			get
			{
				// Make sure the selected user is not the current user or a reserved user
				return _selectedUser != null && _app.GetCurrentUserName().Equals(_selectedUser.UserName, StringComparison.InvariantCultureIgnoreCase) == false && !Enumerable.Any(UserAccount.GetReservedUserNames(), u => u.Equals(_selectedUser.UserName, StringComparison.CurrentCultureIgnoreCase));
			}
		}
		public List<UserAccount> SelectedUsers { get; private set; }
		public Visibility InactiveUserPanelVisibility { get; private set; }
		public Visibility AddRemoveUserPanelVisibility { get; private set; }
		public DataGridSelectionMode GridSelectMode { get; set; }
		public bool CanSelectOK { get { return _selectedUser != null; } }

		public string GridColActiveHeader { get { return allCaps.Convert(null, null, L.Instance.__("Active"), null).ToString(); } }
		public string GridColLastNameHeader { get { return allCaps.Convert(null, null, L.Instance.__("Last_Name"), null).ToString(); } }
		public string GridColFirstNameHeader { get { return allCaps.Convert(null, null, L.Instance.__("First_Name"), null).ToString(); } }
		public string GridColUserNameHeader { get { return allCaps.Convert(null, null, L.Instance.__("User_Name"), null).ToString(); } }
		public List<Guid> ExcludedUsers { get; set; }

		private void SetUserSelectMode()
		{
			InactiveUserPanelVisibility = Visibility.Hidden;
			OkCancelPanelVisibility = Visibility.Visible;
			AddRemoveUserPanelVisibility = Visibility.Collapsed;
			// Extended selection lets OK return several users at once through SelectedUsers.
			GridSelectMode = DataGridSelectionMode.Extended;
			NotifyPropertyChanged("InactiveUserPanelVisibility");
			NotifyPropertyChanged("OkCancelPanelVisibility");
			NotifyPropertyChanged("AddRemoveUserPanelVisibility");
			NotifyPropertyChanged("GridSelectMode");
			// The inactive toggle is hidden in this mode, so this keeps the list limited to active
			// users for the dialog's lifetime.
			ShowInactiveUsers = false;
			// Column 0 is the Active column. In select mode only active users are listed, so
			// showing the flag there would add nothing.
			UserAccounts.Columns[0].Visibility = Visibility.Collapsed;
			this.Title = L.Instance.__("SELECT_USERS");
		}

		/// <summary>
		/// Event handler for the show inactive user check box.
		/// </summary>
		private void ToggleShowInactiveUsers(object sender, RoutedEventArgs e)
		{
			ShowInactiveUsers = !ShowInactiveUsers;
			FilterUserAccounts(FilterText.Text, ShowInactiveUsers);
		}

		/// <summary>
		/// Get or set the selected user account. This will mirror the <see cref="UserAccounts"/> selected item.
		/// </summary>
		public UserAccount SelectedUser
		{
			get
			{
				return _selectedUser;
			}
			set
			{
				_selectedUser = value;

				// The Can* properties are computed from _selectedUser, so their bound buttons
				// re-evaluate only when notified here.
				NotifyPropertyChanged("SelectedUser");

				NotifyPropertyChanged("CanEditUser");
				NotifyPropertyChanged("CanDeleteUser");
				NotifyPropertyChanged("CanSelectOK");
			}
		}

		/// <summary>
		/// Updates the filtered list based on the filter text.
		/// </summary>
		public void FilterUserAccounts(string filter, bool showInactive)
		{
			// With no filter and inactive users shown, the full list is bound directly and
			// _filteredUserAccounts is left as it was.
			if (string.IsNullOrEmpty(filter) && showInactive == true)
			{
				UserAccounts.ItemsSource = _allUserAccounts;
				return;
			}

			_filteredUserAccounts = _allUserAccounts;

			if (!showInactive)
			{
				// ToList builds a new list, so filtering never removes entries from
				// _allUserAccounts.
				_filteredUserAccounts = _filteredUserAccounts.Where(u => u.Active).ToList();
			}

			if (!string.IsNullOrEmpty(filter))
			{
				// The match is a case-insensitive substring of first, last or user name. For
				// example, "smi" matches "Smith" and "jsmith".
				_filteredUserAccounts = _filteredUserAccounts.FindAll((UserAccount u) => u.FirstName.IndexOf(filter, StringComparison.InvariantCultureIgnoreCase) >= 0 ||
																		  u.LastName.IndexOf(filter, StringComparison.InvariantCultureIgnoreCase) >= 0 ||
															              u.UserName.IndexOf(filter, StringComparison.InvariantCultureIgnoreCase) >= 0).ToList();
			}

			UserAccounts.ItemsSource = _filteredUserAccounts;
		}

		/// <summary>
		/// Load the users from the database.
		/// </summary>
		private void LoadUserAccounts()
		{
			// Capture only the ID, because the reload below replaces every UserAccount object. The
			// selection is then restored by matching IDs, not references.
			var selected = this.SelectedUser?.ID ?? Guid.Empty;

			_allUserAccounts = _app.GetAllUserAccounts(true, false);
			// The "admin" account is always dropped from the list, whatever the filter or mode, so
			// it can never be selected, edited or deleted here.
			_allUserAccounts.RemoveAll(x => x.UserName.Equals("admin", StringComparison.OrdinalIgnoreCase));

			if (ExcludedUsers != null)
			{
				_allUserAccounts = _allUserAccounts.Where(x => !ExcludedUsers.Contains(x.ID)).ToList();
			}

			// The full list is assigned first and then narrowed by the current filter text and
			// inactive setting. This keeps the grid consistent with the filter after every reload.
			UserAccounts.ItemsSource = _allUserAccounts;
			FilterUserAccounts(FilterText.Text, ShowInactiveUsers);

			if (selected != Guid.Empty)
			{
				// This becomes null if the user was deleted or is now excluded or filtered out of
				// the source list. That clears the selection and disables the buttons bound to it.
				SelectedUser = _allUserAccounts.FirstOrDefault(u => u.ID == selected);
				
				if (SelectedUser != null)
				{
					UserAccounts.ScrollIntoView(SelectedUser);
				}
			}
		}

		private void Row_DoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			// The Edit button's enabled state stands in for "a user is selected". In select mode a
			// double-click does nothing.
			if (EditUser.IsEnabled==true)
			{
				if (_selectUserMode == false)
				{
					// AddEditUserAccount returns false only when the save fails. Cancel and a
					// successful save both return true. So the editor reopens until the user saves
					// successfully or cancels.
					while (AddEditUserAccount(SelectedUser) != true)
					{ }
					;

					LoadUserAccounts();
				}
			}
		}

		/// <summary>
		/// Event handler for the add button on the manage user window
		/// </summary>
		private void AddUser_Click(object sender, RoutedEventArgs e)
		{
			var user = new UserAccount { ID = Guid.NewGuid() };

			// Same retry rule as editing: a new account whose save fails reopens its editor with
			// the same ID and entered data.
			while (AddEditUserAccount(user, false) == false)
			{ }
			;

			LoadUserAccounts();
		}

		/// <summary>
		/// Add or edit a user account.
		/// </summary>
		/// <param name="user">Existing user or a new user to be created.</param>
		/// <param name="isEditing">True if user will be updated; false to create a new user.</param>
		/// <returns></returns>
		private bool AddEditUserAccount(UserAccount user, bool isEditing = true)
		{
			var dlg = new UserInfoDialog(user, _app, isEditing)
			{
				Owner = this
			};

			dlg.ShowDialog();

			// A null DialogResult, as when the dialog is closed by the window's close button,
			// counts as cancelled.
			if (dlg.DialogResult.GetValueOrDefault())
			{
				return _app.AddUpdateUserAccount(dlg.User, false);
			}
			else
			{
				// Cancelling counts as success so the caller's retry loop ends.
				return true;
			}
		}

		/// <summary>
		/// Event handler for the delete button on the manage user window
		/// </summary>
		private void DeleteUser_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			if (SelectedUser != null)
			{
				if (MCMessageBox.ShowDialog("Delete_User_Confirmation", "", MBImage.MCT_MB_IMAGE_WARNING, MBButton.MCT_MB_YESNO, MBButton.MCT_MB_NO) == MBButton.MCT_MB_YES)
				{
					var deleted = _app.DeleteUserAccount(SelectedUser.ID);
					if (deleted == true)
					{
						LoadUserAccounts();
					}
				}
			}
		}

		/// <summary>
		/// Event handler for the edit button on the manage user window
		/// </summary>
		private void EditUser_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			if (SelectedUser == null)
				return;

			while (AddEditUserAccount(SelectedUser, true) != true)
			{ }
			;


			LoadUserAccounts();
		}

		/// <summary>
		/// Event handle for the filter text field.
		/// </summary>
		private void FilterText_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
		{
			FilterUserAccounts(FilterText.Text, ShowInactiveUsers);
		}

		/// <summary>
		/// Event handler for the ok button on the manage user window
		/// </summary>
		private void OK_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			DialogResult = true;
			SelectedUsers = new List<UserAccount>();
			// Reads the grid's SelectedItems rather than SelectedUser, because SelectedUser holds
			// only one item when several rows are selected.
			foreach (UserAccount user in UserAccounts.SelectedItems) { SelectedUsers.Add(user); }
			this.Close();
		}

		/// <summary>
		/// Event handler for the cancel button on the manage user window
		/// </summary>
		private void Cancel_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Event handler for the set user roles menu item
		/// </summary>
		private void SetSecurityGroup_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			// The Roles button is enabled through CanEditUser, which requires a selected user.
			var dlg = new UsersGroupsDialog(this.SelectedUser.ID, _app)
			{
				Owner = this
			};

			dlg.ShowDialog();
		}

		/// <summary>
		/// Event handler for the import button on the manage user window
		/// </summary>
		private void Import_Click(object sender, RoutedEventArgs e)
		{
			var dlg = new ImportUsersDialog(_app)
			{
				Owner = this
			};

			dlg.ShowDialog();
		}

		private void Help_Click(object sender, EventArgs e)
		{
			var interopHelper = new WindowInteropHelper(this);
			// EnsureHandle creates the native window handle if needed, so help always gets a valid
			// owner HWND.
			interopHelper.EnsureHandle();

			_app.ShowHelp(interopHelper.Handle, _helpTopicId);
		}
	}
}
