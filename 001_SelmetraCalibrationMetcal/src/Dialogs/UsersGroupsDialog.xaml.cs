using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Metcal.i18n;
using Selmetra.Calibration.Metcal.Interfaces;

namespace Selmetra.Calibration.Metcal.Dialogs
{
	/// <summary>
	/// Lists every security group with a check box that is set where the user is a member;
	/// checking or clearing a box adds the user to or removes the user from that group at once.
	/// </summary>
	public partial class UsersGroupsDialog : Window
	{
		private readonly Guid _userID;
		private readonly IRunTimeApp _app;

		public UsersGroupsDialog(Guid userID, IRunTimeApp app)
		{
			_userID = userID;
			_app = app;
			InitializeComponent();
			Title = L.Instance.__("Manage_Users");

			foreach (var group in _app.GetAllSecurityGroups(false))
			{
				var box = new CheckBox
				{
					Content = group.GroupName,
					Tag = group.ID,
					Margin = new Thickness(0, 2, 0, 2),
					IsChecked = _app.GetAllMembersForSecurityGroup(group.ID).Any(u => u.ID == _userID)
				};
				box.Checked += (s, e) => _app.AddUserToSecurityGroup((Guid)box.Tag, _userID, false);
				box.Unchecked += (s, e) => _app.RemoveUserFromSecurityGroup((Guid)box.Tag, _userID);
				Groups.Children.Add(box);
			}
		}
	}
}
